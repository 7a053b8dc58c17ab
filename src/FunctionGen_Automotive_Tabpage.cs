/*
 * Drives the automotive tab of the function generator form. It shows, edits, validates and sends
 * the sequence settings held in arrayAutoSetupStruct_U, and it can read them back from the device.
 * Element 0 of that array also carries the tab-wide settings: selected sequence number, mode,
 * test, voltage range, cycles, and start and end sequence. The sequence fields on screen are those
 * at index sequence_number - 1, and a number below 1 is treated as 1. Textbox Enter and Leave
 * handlers funnel into fg_auto_set_user_input, which parses, checks through GlobalVar, stores,
 * redisplays and sends one parameter through GlobalVar.mDeviceInfo.fg_auto_set_one_parameter,
 * while the combo box and spinner handlers send directly and return early while timer1_first_tick
 * is set.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {

        /// <summary>
        /// Repaints every automotive field from arrayAutoSetupStruct_U for the selected sequence.
        /// Amplitudes and offsets are formatted with fg_auto_output_type and fg_nominal. Cycles and
        /// the start and end sequence numbers are always read from element 0, whichever sequence is
        /// selected. Any exception is only logged, so fields after the failing step keep their old
        /// text.
        /// </summary>
        private void fg_auto_refresh_ui_setting()
        {
            try
            {
                // A sequence number of 0 or less is forced to 1, giving array index 0. A number
                // past the array length is not clamped here, so the indexing throws and ends in
                // the catch block.
                int sq_seq_num = arrayAutoSetupStruct_U[0].sequence_number;
                if (sq_seq_num < 1) sq_seq_num = 1;
                int array_seq_index = sq_seq_num - 1;
                // Assigning the spinner raises numericUpDown_auto_sequence_ValueChanged only when
                // the value differs from the current one, and that handler calls back into this
                // method. The second pass finds the same value and stops there.
                numericUpDown_auto_sequence.Value = sq_seq_num;
                string display_str = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, fg_nominal, arrayAutoSetupStruct_U[array_seq_index].startAmplitude);
                textBox_auto_start_ac.Text = display_str;
                display_str = GlobalVar.get_string_with_right_digit_point (fg_auto_output_type, fg_nominal, arrayAutoSetupStruct_U[array_seq_index].endAmplitude );
                textBox_auto_end_ac.Text = display_str;
                display_str = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, fg_nominal, arrayAutoSetupStruct_U[array_seq_index].startOffset);
                textBox_auto_start_dc.Text = display_str;
                display_str = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, fg_nominal, arrayAutoSetupStruct_U[array_seq_index].endOffset);
                textBox_auto_end_dc.Text = display_str;
                textBox_auto_start_freq.Text = arrayAutoSetupStruct_U[array_seq_index].startFrequency.ToString();
                textBox_auto_end_freq.Text = arrayAutoSetupStruct_U[array_seq_index].endFrequency.ToString();
                textBox_auto_phase.Text = arrayAutoSetupStruct_U[array_seq_index].phase.ToString();
                // Time is formatted with the Time output type instead of fg_auto_output_type, with
                // the stored time passed as the second argument and 0.0f as the third.
                string ac_time = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayAutoSetupStruct_U[array_seq_index].time, 0.0f);
                textBox_auto_time.Text = ac_time;
                textBox_auto_cycles.Text = arrayAutoSetupStruct_U[0].cycles.ToString();
                textBox_auto_start_seq.Text = arrayAutoSetupStruct_U[0].start_sequence_num.ToString();
                textBox_auto_end_seq.Text = arrayAutoSetupStruct_U[0].end_sequence_num.ToString();
                // The range labels are built from the amplitudes and offsets of the selected
                // sequence, so they are refreshed here after the fields; fg_show_max_time is then
                // called.
                fg_auto_range_refresh();
                // max time
                fg_show_max_time();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_refresh_setting_with_data_struct() exception!");
            }
        }

        /// <summary>
        /// Rewrites the four range labels for the selected sequence. The amplitude upper limit is
        /// the smaller of half the nominal value and nominal minus the offset, floored at 0. The
        /// offset range runs from the amplitude up to nominal minus the amplitude. Example with
        /// fg_nominal 16: a start offset of 10 leaves 6, below 8, so the label reads "(0 - 6)"; a
        /// start offset of 2 leaves 14, so it caps at "(0 - 8)"; a start amplitude of 3 gives an
        /// offset range of "(3 - 13)".
        /// </summary>
        private void fg_auto_range_refresh()
        {
            try
            {
                String voltage_type = "";
                float nominal_2 = 0.0f;
                // The unit text written here is replaced by the numeric range strings further down
                // unless an exception stops the method first.
                voltage_type = GlobalVar.language_general_v;
                label_auto_start_ac_range.Text = voltage_type;
                label_auto_end_ac_range.Text = voltage_type;
                label_auto_start_dc_range.Text = voltage_type;
                label_auto_end_dc_range.Text = voltage_type;

                float start_ac_limit_high = 0;
                float end_ac_limit_high = 0;
                float var_f1 = 0;

                // Half of nominal is the highest amplitude limit shown, whatever the offset.
                nominal_2 = fg_nominal / 2.0f;

                int sq_seq_num = arrayAutoSetupStruct_U[0].sequence_number;
                if (sq_seq_num < 1) sq_seq_num = 1;
                int array_seq_index = sq_seq_num - 1;
                // Headroom left above the start offset. When it is at least nominal/2 the
                // half-nominal cap applies; otherwise the headroom itself is the limit.
                var_f1 = fg_nominal - arrayAutoSetupStruct_U[array_seq_index].startOffset;
                if (var_f1 >= nominal_2) start_ac_limit_high = nominal_2;
                else start_ac_limit_high = var_f1;
                var_f1 = fg_nominal - arrayAutoSetupStruct_U[array_seq_index].endOffset;
                if (var_f1 >= nominal_2) end_ac_limit_high = nominal_2;
                else end_ac_limit_high = var_f1;

                // The offset bounds are not clamped. An amplitude above half of nominal, such as
                // 10 with nominal 16, gives a high bound below the low bound, and the label shows
                // "(10 - 6)" as is.
                float start_dc_limit_low_tmp = arrayAutoSetupStruct_U[array_seq_index].startAmplitude;
                float start_dc_limit_high_tmp = fg_nominal - arrayAutoSetupStruct_U[array_seq_index].startAmplitude;
                float end_dc_limit_low_tmp = arrayAutoSetupStruct_U[array_seq_index].endAmplitude;
                float end_dc_limit_high_tmp = fg_nominal - arrayAutoSetupStruct_U[array_seq_index].endAmplitude;

                // An offset above nominal makes the headroom negative. For example, offset 20 with
                // nominal 16 gives -4, so the limit is reset to 0, a debug line is written, and
                // the label reads "(0 - 0)".
                if (start_ac_limit_high < 0.0f)
                {
                    Debug.WriteLine("### FG ### fg_auto_range_refresh() start_ac_limit_high < 0 !");
                    start_ac_limit_high = 0.0f;
                }
                if (end_ac_limit_high < 0.0f)
                {
                    Debug.WriteLine("### FG ### fg_auto_range_refresh() end_ac_limit_high < 0 !");
                    end_ac_limit_high = 0.0f;
                }

                // float.ToString uses the current culture, so the decimal separator in these
                // labels follows the OS setting.
                label_auto_start_ac_range.Text = "(0 - " + start_ac_limit_high.ToString() + ")";
                label_auto_end_ac_range.Text = "(0 - " + end_ac_limit_high.ToString() + ")";
                label_auto_start_dc_range.Text = "(" + start_dc_limit_low_tmp.ToString() + " - " + start_dc_limit_high_tmp.ToString() + ")";
                label_auto_end_dc_range.Text = "(" + end_dc_limit_low_tmp.ToString() + " - " + end_dc_limit_high_tmp.ToString() + ")";
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_range_refresh() exception!");
            }
        }


        /// <summary>
        /// Stores the chosen mode index in element 0 and sends only the AUTO_MODE parameter,
        /// passing the whole array. It then repopulates the test list for the new mode. While
        /// timer1_first_tick is set the event returns before anything is stored or sent.
        /// </summary>
        private void comboBox_auto_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick) return;
                arrayAutoSetupStruct_U[0].auto_mode = comboBox_auto_mode.SelectedIndex;
                GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)GlobalVar.ArbitraryUserInputType.AUTO_MODE, arrayAutoSetupStruct_U);
                fg_auto_reset_test_items();
            }
            catch
            {
                Debug.WriteLine("### FG ### comboBox_auto_mode_SelectedIndexChanged() exception!");
            }
        }

        /// <summary>
        /// Rebuilds comboBox_auto_test from slices of GlobalVar.automotive_test_items. Mode 0 uses
        /// entries 0-5, mode 1 uses entries 6-20 and mode 2 uses entries 21-38, so each mode's list
        /// starts again at index 0. Only mode 0 enables the voltage range combo. An unknown mode
        /// leaves the list empty and the range combo disabled.
        /// </summary>
        private void fg_auto_reset_test_items()
        {
            try
            {
                bool is_power_mode = false;

                // Clearing the items drops SelectedIndex to -1. Assigning a valid index below then
                // counts as a change and raises comboBox_auto_test_SelectedIndexChanged.
                comboBox_auto_test.Items.Clear();
                switch (arrayAutoSetupStruct_U[0].auto_mode)
                {
                    case 0:
                        for (int i = 0; i < 6; i++)
                            comboBox_auto_test.Items.Add(GlobalVar.automotive_test_items[i]);
                        is_power_mode = true;
                        break;
                    case 1:
                        for (int i = 0; i < 15; i++)
                            comboBox_auto_test.Items.Add(GlobalVar.automotive_test_items[i+6]);
                        break;
                    case 2:
                        for (int i = 0; i < 18; i++)
                            comboBox_auto_test.Items.Add(GlobalVar.automotive_test_items[i+6+15]);
                        break;
                    default:
                        Debug.WriteLine("### FG ### fg_auto_mode error!");
                        break;
                }
                // The index comes from GlobalVar.fg_auto_get_correct_test_index, given the mode
                // and the stored test number. The SelectedIndexChanged it triggers recomputes
                // auto_test from that index and sends it, unless timer1_first_tick is set.
                comboBox_auto_test.SelectedIndex = GlobalVar.fg_auto_get_correct_test_index(arrayAutoSetupStruct_U[0].auto_mode, arrayAutoSetupStruct_U[0].auto_test);
                comboBox_auto_voltage_range.Enabled = is_power_mode;
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_auto_reset_test_items() exception!");
            }
        }
       
        /// <summary>
        /// Converts the mode-local combo index back to a global test number by adding where the
        /// mode's slice starts (0, 6 or 21), then sends it as AUTO_TEST. Example: in mode 1 with
        /// the third entry selected (index 2), 2 + 6 = 8 is stored. If nothing is selected (-1),
        /// the stored value becomes the offset minus 1. For an unknown mode the offset stays 0 and
        /// a debug line is written.
        /// </summary>
        private void comboBox_auto_test_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick) return;

                int seletced_index = comboBox_auto_test.SelectedIndex;
                int offset_num = 0;
                switch (arrayAutoSetupStruct_U[0].auto_mode)
                {
                    case 0:
                        offset_num = 0;
                        break;
                    case 1:
                        offset_num = 6;
                        break;
                    case 2:
                        offset_num = 6 + 15;
                        break;
                    default:
                        Debug.WriteLine("### FG ### fg_auto_mode error!");
                        break;
                }
                arrayAutoSetupStruct_U[0].auto_test = seletced_index + offset_num;
                GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)GlobalVar.ArbitraryUserInputType.AUTO_TEST, arrayAutoSetupStruct_U);                
            }
            catch
            {
                Debug.WriteLine("### FG ### comboBox_auto_test_SelectedIndexChanged() exception!");
            }
        }
                
        /// <summary>
        /// Stores and sends the voltage range index. fg_auto_reset_test_items enables this combo
        /// only in mode 0.
        /// </summary>
        private void comboBox_auto_voltage_range_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick) return;
                arrayAutoSetupStruct_U[0].auto_v_range = comboBox_auto_voltage_range.SelectedIndex;
                GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)GlobalVar.ArbitraryUserInputType.AUTO_V_RANGE, arrayAutoSetupStruct_U);
            }
            catch
            {
                Debug.WriteLine("### FG ### comboBox_auto_voltage_range_SelectedIndexChanged() exception!");
            }

        }

        /// <summary>
        /// Selecting another sequence stores its 1-based number in element 0 and sends it to the
        /// device. It then repaints all fields so they show that sequence's entry at index number -
        /// 1.
        /// </summary>
        private void numericUpDown_auto_sequence_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick) return;
                arrayAutoSetupStruct_U[0].sequence_number = (int)numericUpDown_auto_sequence.Value;
                GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)GlobalVar.ArbitraryUserInputType.SEQUENCE_NUMBER, arrayAutoSetupStruct_U);
                fg_auto_refresh_ui_setting();
            }
            catch
            {
                Debug.WriteLine("### FG ### numericUpDown_auto_sequence_ValueChanged() exception!");
            }
        }

        /// <summary>
        /// Commits the one field named by type. Each case reads its textbox, replaces
        /// GlobalVar.os_wrong_decimal_point with os_right_decimal_point and parses the text; on a
        /// parse failure it restores the stored value and returns without sending. A parsed value
        /// passes through the matching GlobalVar check and is stored only if valid. The textbox is
        /// then always rewritten from the stored value, so a rejected entry reverts on screen.
        /// Sequence fields use index sequence_number - 1, while cycles and the start and end
        /// sequence live in element 0.
        /// </summary>
        private void fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType type)
        {
            string textboxStr = "";
            string numString = "";
            bool arbitraryInputValid = true;
            float valueF = 0;
            float value1F = 0;
            float value2F = 0;
            float value3F = 0;
            double valueD = 0;
            int valueI = 0;
            // no_change marks input equal to the stored value. It skips disabling the start button
            // but not the device write at the end.
            bool no_change = false;
            string display_str = "";
            try
            {
                // Same clamp as the refresh methods: a sequence number of 0 or less edits index 0.
                int sq_seq_num = arrayAutoSetupStruct_U[0].sequence_number;
                if (sq_seq_num < 1) sq_seq_num = 1;
                int array_seq_index = sq_seq_num - 1;
                switch (type)
                {
                    case (GlobalVar.ArbitraryUserInputType.START_AMPLITUDE):
                        textboxStr = textBox_auto_start_ac.Text;
                        numString = textboxStr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            valueF = (float)System.Convert.ToDouble(numString);
                        }
                        catch
                        {                            
                            display_str = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, fg_nominal, arrayAutoSetupStruct_U[array_seq_index].startAmplitude);
                            textBox_auto_start_ac.Text = display_str;
                            return;
                        }
                        // An exact float comparison: only a value that parses to the identical
                        // float counts as unchanged.
                        if (valueF == arrayAutoSetupStruct_U[array_seq_index].startAmplitude)
                            no_change = true;
                        // The check receives the new start value and the stored end amplitude,
                        // with true marking the start side, plus nominal, the negative-support
                        // flag, the device index and the whole array. Its result alone decides
                        // whether the value is kept.
                        arbitraryInputValid = GlobalVar.fg_arbitrary_check_amplitude(valueF, arrayAutoSetupStruct_U[array_seq_index].endAmplitude, true, fg_nominal, fg_psb_negative_support, device_index, arrayAutoSetupStruct_U);
                        if (arbitraryInputValid)
                        {
                            arrayAutoSetupStruct_U[array_seq_index].startAmplitude = valueF;
                            // The range labels depend on the amplitudes, so they are rebuilt only
                            // after a value is accepted.
                            fg_auto_range_refresh();

                        }
                        display_str = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, fg_nominal, arrayAutoSetupStruct_U[array_seq_index].startAmplitude);
                        textBox_auto_start_ac.Text = display_str;
                        break;
                    case (GlobalVar.ArbitraryUserInputType.END_AMPLITUDE):
                        textboxStr = textBox_auto_end_ac.Text;
                        numString = textboxStr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            valueF = (float)System.Convert.ToDouble(numString);
                        }
                        catch
                        {
                            display_str = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, fg_nominal, arrayAutoSetupStruct_U[array_seq_index].endAmplitude);
                            textBox_auto_end_ac.Text = display_str;
                            return; 
                        }
                        if (valueF == arrayAutoSetupStruct_U[array_seq_index].endAmplitude) no_change = true;
                        // Here the stored start amplitude and the new end value are checked, with
                        // false marking the end side.
                        arbitraryInputValid = GlobalVar.fg_arbitrary_check_amplitude(arrayAutoSetupStruct_U[array_seq_index].startAmplitude, valueF, false, fg_nominal, fg_psb_negative_support, device_index, arrayAutoSetupStruct_U);
                        if (arbitraryInputValid)
                        {
                            arrayAutoSetupStruct_U[array_seq_index].endAmplitude = valueF;
                            fg_auto_range_refresh();
                            
                        }
                        display_str = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, fg_nominal, arrayAutoSetupStruct_U[array_seq_index].endAmplitude);
                        textBox_auto_end_ac.Text = display_str;
                        break;

                    case (GlobalVar.ArbitraryUserInputType.START_OFFSET):
                        textboxStr = textBox_auto_start_dc.Text;
                        numString = textboxStr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try 
                        {
                            value1F = (float)System.Convert.ToDouble(numString);
                        }
                        catch
                        {
                            display_str = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, fg_nominal, arrayAutoSetupStruct_U[array_seq_index].startOffset);
                            textBox_auto_start_dc.Text = display_str;
                            return;
                        }                        
                        if (value1F == arrayAutoSetupStruct_U[array_seq_index].startOffset) no_change = true;
                        // Offsets are checked as a start/end pair in the same way as amplitudes,
                        // with true marking the start side.
                        arbitraryInputValid = GlobalVar.fg_arbitrary_check_offset(value1F, arrayAutoSetupStruct_U[array_seq_index].endOffset, true, fg_nominal, fg_psb_negative_support, device_index, arrayAutoSetupStruct_U);
                        if (arbitraryInputValid)
                        {
                            arrayAutoSetupStruct_U[array_seq_index].startOffset = value1F;
                            fg_auto_range_refresh();

                        }
                        display_str = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, fg_nominal, arrayAutoSetupStruct_U[array_seq_index].startOffset);
                        textBox_auto_start_dc.Text = display_str;
                        // When auto_seq_type is 7, an accepted start offset is copied into the end
                        // offset and shown in both boxes, keeping start and end equal. The device
                        // call at the end still uses the START_OFFSET type with the whole array,
                        // and the start-button block is skipped for this sequence type.
                        if (arbitraryInputValid && (7 == arrayAutoSetupStruct_U[0].auto_seq_type))
                        {
                            arrayAutoSetupStruct_U[array_seq_index].endOffset = value1F;
                            fg_auto_range_refresh();
                            textBox_auto_end_dc.Text = display_str;
                        }
                        break;

                    case (GlobalVar.ArbitraryUserInputType.END_OFFSET):
                        textboxStr = textBox_auto_end_dc.Text;
                        numString = textboxStr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value1F = (float)System.Convert.ToDouble(numString);
                        }
                        catch
                        {
                            display_str = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, fg_nominal, arrayAutoSetupStruct_U[array_seq_index].endOffset);
                            textBox_auto_end_dc.Text = display_str;
                            return;
                        }
                        if (value1F == arrayAutoSetupStruct_U[array_seq_index].endOffset) no_change = true;
                        // The stored start offset and the new end value are checked together, with
                        // false marking the end side.
                        arbitraryInputValid = GlobalVar.fg_arbitrary_check_offset(arrayAutoSetupStruct_U[array_seq_index].startOffset, value1F, false, fg_nominal, fg_psb_negative_support, device_index, arrayAutoSetupStruct_U);
                        if (arbitraryInputValid)
                        {
                            arrayAutoSetupStruct_U[array_seq_index].endOffset = value1F;
                            fg_auto_range_refresh();

                        }
                        display_str = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, fg_nominal, arrayAutoSetupStruct_U[array_seq_index].endOffset);
                        textBox_auto_end_dc.Text = display_str;
                        break;

                    case (GlobalVar.ArbitraryUserInputType.START_FREQUENCY):
                        textboxStr = textBox_auto_start_freq.Text;
                        numString = textboxStr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // int.TryParse acts as a gate, so frequencies must be whole numbers: "50"
                        // passes, while "50.5" fails, shows language_fg_integerErr and reverts the
                        // box. The accepted text is then converted to float for storage.
                        if (!int.TryParse(numString, out valueI))
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_auto_start_freq.Text = arrayAutoSetupStruct_U[array_seq_index].startFrequency.ToString();
                            return;
                        }
                        value1F = System.Convert.ToSingle(numString);
                        if (value1F == arrayAutoSetupStruct_U[array_seq_index].startFrequency) no_change = true;
                        // The start frequency is checked against the stored end frequency and time
                        // of the same sequence.
                        arbitraryInputValid = GlobalVar.fg_arbitrary_check_sequence_frequency_time(value1F, arrayAutoSetupStruct_U[array_seq_index].endFrequency, arrayAutoSetupStruct_U[array_seq_index].time);
                        if (arbitraryInputValid)
                            arrayAutoSetupStruct_U[array_seq_index].startFrequency = value1F;
                        textBox_auto_start_freq.Text = arrayAutoSetupStruct_U[array_seq_index].startFrequency.ToString();
                        break;

                    case (GlobalVar.ArbitraryUserInputType.END_FREQUENCY):
                        textboxStr = textBox_auto_end_freq.Text;
                        numString = textboxStr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        if (!int.TryParse(numString, out valueI))
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_auto_end_freq.Text = arrayAutoSetupStruct_U[array_seq_index].endFrequency.ToString();
                            return;
                        }
                        value1F = System.Convert.ToSingle(numString);
                        if (value1F == arrayAutoSetupStruct_U[array_seq_index].endFrequency) no_change = true;
                        // The end frequency is checked against the stored start frequency and
                        // time.
                        arbitraryInputValid = GlobalVar.fg_arbitrary_check_sequence_frequency_time(arrayAutoSetupStruct_U[array_seq_index].startFrequency, value1F, arrayAutoSetupStruct_U[array_seq_index].time);
                        if (arbitraryInputValid)
                            arrayAutoSetupStruct_U[array_seq_index].endFrequency = value1F;
                        textBox_auto_end_freq.Text = arrayAutoSetupStruct_U[array_seq_index].endFrequency.ToString();
                        break;

                    case (GlobalVar.ArbitraryUserInputType.PHASE):
                        textboxStr = textBox_auto_phase.Text;
                        numString = textboxStr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // Phase also accepts whole numbers only, and unlike the frequencies it is
                        // stored and compared as an int.
                        if (!int.TryParse(numString, out valueI))
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_auto_phase.Text = arrayAutoSetupStruct_U[array_seq_index].phase.ToString();
                            return;
                        }
                        if (valueI == arrayAutoSetupStruct_U[array_seq_index].phase) no_change = true;
                        arbitraryInputValid = GlobalVar.fg_arbitrary_check_sequence_phase(valueI);
                        if (arbitraryInputValid)
                            arrayAutoSetupStruct_U[array_seq_index].phase = valueI;
                        textBox_auto_phase.Text = arrayAutoSetupStruct_U[array_seq_index].phase.ToString();
                        break;

                    case (GlobalVar.ArbitraryUserInputType.TIME):
                        textboxStr = textBox_auto_time.Text;
                        numString = textboxStr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try 
                        {
                            // Time is parsed twice. The double goes to the validity check, while
                            // the float is what gets compared and stored.
                            value2F = System.Convert.ToSingle(numString);
                            valueD = System.Convert.ToDouble(numString);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayAutoSetupStruct_U[array_seq_index].time, 0.0f);
                            textBox_auto_time.Text = display_str;
                            return;
                        }
                        if (value2F == arrayAutoSetupStruct_U[array_seq_index].time) no_change = true;
                        // The time check receives fg_minimum_time_ms, nominal, the device index
                        // and the whole array, not only the selected entry.
                        arbitraryInputValid = GlobalVar.fg_arbitrary_check_sequence_time(valueD, fg_minimum_time_ms, fg_nominal, device_index, arrayAutoSetupStruct_U);
                        if (arbitraryInputValid)
                            arrayAutoSetupStruct_U[array_seq_index].time = value2F;
                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayAutoSetupStruct_U[array_seq_index].time, 0.0f);
                        textBox_auto_time.Text = display_str;
                        break;

                    case (GlobalVar.ArbitraryUserInputType.CYCLES):
                        int input_cycle_value = 0;
                        textboxStr = textBox_auto_cycles.Text;
                        numString = textboxStr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Convert.ToInt32 throws on fractional text such as "2.5", which shows
                            // the integer error and reverts the box to the stored cycles.
                            input_cycle_value = System.Convert.ToInt32(numString);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_auto_cycles.Text = arrayAutoSetupStruct_U[0].cycles.ToString();
                            return;
                        }
                        int sq_cycles_check = input_cycle_value;
                        if (sq_cycles_check == arrayAutoSetupStruct_U[0].cycles) no_change = true;
                        // The cycle count is tab-wide, so it is read from and written to element 0
                        // regardless of the selected sequence.
                        arbitraryInputValid = GlobalVar.fg_check_sequence_cycle_number(sq_cycles_check);
                        if (arbitraryInputValid)
                            arrayAutoSetupStruct_U[0].cycles = sq_cycles_check;
                        textBox_auto_cycles.Text = arrayAutoSetupStruct_U[0].cycles.ToString();
                        break;

                    case (GlobalVar.ArbitraryUserInputType.START_SEQUENCE):
                        int input_start_seq_value = 0;
                        textboxStr = textBox_auto_start_seq.Text;
                        numString = textboxStr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            input_start_seq_value = System.Convert.ToInt32(numString);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_auto_start_seq.Text = arrayAutoSetupStruct_U[0].start_sequence_num.ToString();
                            return;
                        }
                        int sq_start_seq_check = input_start_seq_value;
                        if (sq_start_seq_check == arrayAutoSetupStruct_U[0].start_sequence_num) no_change = true;
                        // Start and end sequence numbers are validated as a pair against
                        // sequence_number_max in element 0. Editing one is checked against the
                        // other's stored value, so an entry that would cross the other bound is
                        // rejected and reverted.
                        arbitraryInputValid = GlobalVar.fg_auto_check_start_end_sequence_number_arbitrary(sq_start_seq_check, arrayAutoSetupStruct_U[0].end_sequence_num, arrayAutoSetupStruct_U[0].sequence_number_max);
                        if (arbitraryInputValid)
                            arrayAutoSetupStruct_U[0].start_sequence_num = sq_start_seq_check;
                        textBox_auto_start_seq.Text = arrayAutoSetupStruct_U[0].start_sequence_num.ToString();
                        break;

                    case (GlobalVar.ArbitraryUserInputType.END_SEQUENCE):
                        int input_end_seq_value = 0;
                        textboxStr = textBox_auto_end_seq.Text;
                        numString = textboxStr.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            input_end_seq_value = System.Convert.ToInt32(numString);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_auto_end_seq.Text = arrayAutoSetupStruct_U[0].end_sequence_num.ToString();
                            return;
                        }
                        int sq_end_seq_check = input_end_seq_value;
                        if (sq_end_seq_check == arrayAutoSetupStruct_U[0].end_sequence_num) no_change = true;
                        // Mirror of the start case: the new end number is checked against the
                        // stored start number and the maximum.
                        arbitraryInputValid = GlobalVar.fg_auto_check_start_end_sequence_number_arbitrary(arrayAutoSetupStruct_U[0].start_sequence_num, sq_end_seq_check, arrayAutoSetupStruct_U[0].sequence_number_max);
                        if (arbitraryInputValid)
                            arrayAutoSetupStruct_U[0].end_sequence_num = sq_end_seq_check;
                        textBox_auto_end_seq.Text = arrayAutoSetupStruct_U[0].end_sequence_num.ToString();                        
                        break;

                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_set_user_input() error!");
                        break;
                }
                // After an accepted, actually changed value (and outside auto_seq_type 7), the
                // start picture button is disabled and given the grey image, and fg_show_max_time
                // is called.
                if (arbitraryInputValid && (!no_change) && (7 != arrayAutoSetupStruct_U[0].auto_seq_type))
                {
                    pictureBox_auto_start.Enabled = false;
                    pictureBox_auto_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                    fg_show_max_time();
                }
                // Every accepted value is sent, including one equal to the stored value. Pressing
                // Enter and then leaving the box therefore sends the same parameter twice.
                if (arbitraryInputValid)
                    GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)type, arrayAutoSetupStruct_U);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_set_user_input() exception!");
            }  
        }
                
        /// <summary>
        /// Enter commits the start amplitude. Handled and SuppressKeyPress stop the key here, so
        /// the TextBox never receives the matching KeyPress.
        /// </summary>
        private void textBox_auto_start_ac_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
            }
        }

        /// <summary>
        /// Leaving the box also commits, so moving focus applies an edit without Enter.
        /// </summary>
        private void textBox_auto_start_ac_Leave(object sender, EventArgs e)
        {
            fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
        }

        /// <summary>
        /// Enter and Leave on the end amplitude box follow the same pattern, each committing
        /// END_AMPLITUDE.
        /// </summary>
        private void textBox_auto_end_ac_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.END_AMPLITUDE);
            }
        }

        private void textBox_auto_end_ac_Leave(object sender, EventArgs e)
        {
            fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.END_AMPLITUDE);
        }

        /// <summary>
        /// The start offset box commits START_OFFSET. With auto_seq_type 7 this also updates the
        /// end offset.
        /// </summary>
        private void textBox_auto_start_dc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
            }
        }

        private void textBox_auto_start_dc_Leave(object sender, EventArgs e)
        {
            fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
        }

        /// <summary>
        /// The end offset box commits END_OFFSET on Enter or when focus leaves.
        /// </summary>
        private void textBox_auto_end_dc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.END_OFFSET);
            }
        }

        private void textBox_auto_end_dc_Leave(object sender, EventArgs e)
        {
            fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.END_OFFSET);
        }

        /// <summary>
        /// The start frequency box commits START_FREQUENCY. Non-integer text pops up the integer
        /// error message each time.
        /// </summary>
        private void textBox_auto_start_freq_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.START_FREQUENCY);
            }
        }

        private void textBox_auto_start_freq_Leave(object sender, EventArgs e)
        {
            fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.START_FREQUENCY);
        }

        /// <summary>
        /// The end frequency box commits END_FREQUENCY with the same whole-number rule.
        /// </summary>
        private void textBox_auto_end_freq_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.END_FREQUENCY);
            }
        }

        private void textBox_auto_end_freq_Leave(object sender, EventArgs e)
        {
            fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.END_FREQUENCY);
        }

        /// <summary>
        /// The phase box commits PHASE, which is parsed and stored as an int.
        /// </summary>
        private void textBox_auto_phase_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.PHASE);
            }
        }

        private void textBox_auto_phase_Leave(object sender, EventArgs e)
        {
            fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.PHASE);
        }

        /// <summary>
        /// The time box commits TIME. Unparseable text shows the integer error even though
        /// fractional times are accepted.
        /// </summary>
        private void textBox_auto_time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.TIME);
            }
        }

        private void textBox_auto_time_Leave(object sender, EventArgs e)
        {
            fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.TIME);
        }

        /// <summary>
        /// The cycles box commits CYCLES, a tab-wide value kept in element 0.
        /// </summary>
        private void textBox_auto_cycles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.CYCLES);
            }
        }

        private void textBox_auto_cycles_Leave(object sender, EventArgs e)
        {
            fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.CYCLES);
        }

        /// <summary>
        /// The start sequence box commits START_SEQUENCE, checked against the stored end sequence
        /// and the maximum.
        /// </summary>
        private void textBox_auto_start_seq_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.START_SEQUENCE);
            }
        }

        private void textBox_auto_start_seq_Leave(object sender, EventArgs e)
        {
            fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.START_SEQUENCE);
        }

        /// <summary>
        /// The end sequence box commits END_SEQUENCE, checked against the stored start sequence and
        /// the maximum.
        /// </summary>
        private void textBox_auto_end_seq_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.END_SEQUENCE);
            }
        }

        private void textBox_auto_end_seq_Leave(object sender, EventArgs e)
        {
            fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.END_SEQUENCE);
        }

        /// <summary>
        /// The clear button returns every sequence and the tab-wide values to their defaults.
        /// </summary>
        private void button_auto_clear_Click(object sender, EventArgs e)
        {
            fg_auto_reset_setup_setting();
        }

        /// <summary>
        /// Clears the local data via fg_auto_clear_parameter_data_struct, then sets element 0's
        /// tab-wide values: cycles to 0 and the start, end and selected sequence to 1. It asks the
        /// device to reset its automotive sequence setup and repaints the tab. The local values are
        /// set before the device call, so they are already reset if that call throws.
        /// </summary>
        private void fg_auto_reset_setup_setting()
        {
            try
            {
                fg_auto_clear_parameter_data_struct();
                arrayAutoSetupStruct_U[0].cycles = 0;
                arrayAutoSetupStruct_U[0].start_sequence_num = 1;
                arrayAutoSetupStruct_U[0].end_sequence_num = 1;
                arrayAutoSetupStruct_U[0].sequence_number = 1;
                GlobalVar.mDeviceInfo.fg_reset_sequence_setup_automotive(device_index);
                fg_auto_refresh_ui_setting();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_reset_setup_setting() exception!");
            }
        }

        /// <summary>
        /// Reads all 99 sequence entries from the device, one Modbus read per entry, into
        /// arrayAutoSetupStruct_U[0] through [98]. It returns false on the first null or error
        /// reply or on any exception, and entries read before that failure keep their new values.
        /// Only the per-sequence fields are overwritten; element 0's tab-wide values are untouched.
        /// </summary>
        private bool fg_auto_read_sequence_setup_from_device()
        {
            // command
            byte[] modbus_command = new byte[512];
            string[] str_array_data = new string[99];
            byte[] array_ac_start = new byte[4];
            byte[] array_ac_end = new byte[4];
            byte[] array_freq_start = new byte[4];
            byte[] array_freq_end = new byte[4];
            byte[] array_phase = new byte[4];
            byte[] array_dc_start = new byte[4];
            byte[] array_dc_end = new byte[4];
            byte[] array_time = new byte[4];

            // The address is advanced before each read. The first read therefore starts at 884 +
            // 16 = 900, entry i at 900 + 16 * i, and the last at 2468.
            ushort u16ItemDataStart = 884;
            // Sixteen 16-bit registers make 32 bytes, which is eight 4-byte floats per entry.
            ushort u16ItemDataLen = 16;
            int rec_full_len = 0;
            int indexCount = 32;
            byte[] one_item_reply_data = new byte[indexCount];  // reply data is 32 bytes, skip the header

            int tx_len = 0;
            byte[] command_get = null;
            byte[] get_reply_data = null;

            // var conversion
            float ACStart = 0;
            float ACEnd = 0;
            float AFreqStart = 0;
            float AFreqEnd = 0;
            int nPhase = 0;
            float DCStart = 0;
            float DCEnd = 0;
            float ATime = 0;
            try
            {
                for (int i = 0; i < 99; i++)
                {
                    u16ItemDataStart += u16ItemDataLen;
                    // Function code 3 is Modbus Read Holding Registers. The command is built in
                    // the 512-byte buffer, and only its first tx_len bytes are copied out to send.
                    tx_len = GlobalVar.create_modbus_read_command(3, u16ItemDataStart, u16ItemDataLen, modbus_command);
                    command_get = new byte[tx_len];
                    System.Array.Copy(modbus_command, 0, command_get, 0, tx_len);

                    // send
                    get_reply_data = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, command_get);
                    // Byte 1 of a Modbus reply is the function code. An exception reply sets its
                    // high bit (for example 0x83), which exceeds 16 and fails here. A reply too
                    // short for the 32 data bytes throws during the copy and returns false through
                    // the catch.
                    if ((get_reply_data == null) || (get_reply_data[1] > 16))
                    {
                        Debug.WriteLine("### FG ### Arbitrary read sequence setup reply error! seq_index = {0}", i);
                        return false;
                    }
                    // convert data, reply data save to one_item_reply_data
                    for (int j = 0; j < indexCount; j++) one_item_reply_data[j] = get_reply_data[(3 + j)];
                    // change endian
                    Array.Reverse(one_item_reply_data);
                    // slice data
                    rec_full_len = 0;
                    // Data starts at byte 3, after the address, function code and byte count.
                    // Reversing the whole 32-byte block flips each big-endian float into the
                    // little-endian order BitConverter expects on a little-endian host. It also
                    // reverses the field order, which is why time is sliced first and AC start
                    // last.
                    System.Array.Copy(one_item_reply_data, rec_full_len, array_time, 0, 4);
                    rec_full_len += 4;
                    System.Array.Copy(one_item_reply_data, rec_full_len, array_dc_end, 0, 4);
                    rec_full_len += 4;
                    System.Array.Copy(one_item_reply_data, rec_full_len, array_dc_start, 0, 4);
                    rec_full_len += 4;
                    System.Array.Copy(one_item_reply_data, rec_full_len, array_phase, 0, 4);
                    rec_full_len += 4;
                    System.Array.Copy(one_item_reply_data, rec_full_len, array_freq_end, 0, 4);
                    rec_full_len += 4;
                    System.Array.Copy(one_item_reply_data, rec_full_len, array_freq_start, 0, 4);
                    rec_full_len += 4;
                    System.Array.Copy(one_item_reply_data, rec_full_len, array_ac_end, 0, 4);
                    rec_full_len += 4;
                    System.Array.Copy(one_item_reply_data, rec_full_len, array_ac_start, 0, 4);
                    rec_full_len += 4;
                    // covert to param
                    ACStart = BitConverter.ToSingle(array_ac_start, 0);
                    ACEnd = BitConverter.ToSingle(array_ac_end, 0);
                    AFreqStart = BitConverter.ToSingle(array_freq_start, 0);
                    AFreqEnd = BitConverter.ToSingle(array_freq_end, 0);
                    // Phase arrives as a float and is truncated toward zero, so 89.9 becomes 89.
                    nPhase = (int)(BitConverter.ToSingle(array_phase, 0));
                    DCStart = BitConverter.ToSingle(array_dc_start, 0);
                    DCEnd = BitConverter.ToSingle(array_dc_end, 0);
                    ATime = BitConverter.ToSingle(array_time, 0);
                    // The raw time is divided by 1000, so 2500 becomes 2.5, and it is raised to
                    // fg_minimum_time_ms if smaller. A stored time is therefore never below that
                    // minimum.
                    ATime /= 1000.0f;
                    if (ATime < fg_minimum_time_ms) ATime = fg_minimum_time_ms;
                    arrayAutoSetupStruct_U[i].startAmplitude = ACStart;
                    arrayAutoSetupStruct_U[i].endAmplitude = ACEnd;
                    arrayAutoSetupStruct_U[i].startFrequency = AFreqStart;
                    arrayAutoSetupStruct_U[i].endFrequency = AFreqEnd;
                    arrayAutoSetupStruct_U[i].phase = nPhase;
                    arrayAutoSetupStruct_U[i].startOffset = DCStart;
                    arrayAutoSetupStruct_U[i].endOffset = DCEnd;
                    arrayAutoSetupStruct_U[i].time = ATime;
                }
                // True is returned only after all 99 entries were read and stored.
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_read_sequence_setup_from_device() exception!");
                return false;
            }
           
        }
    }
}
