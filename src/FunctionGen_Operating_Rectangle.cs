using System;
using System.Windows.Forms;
using System.Drawing;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        //------------------------------------------   Start Rectangle  ------------------------------------------
        private void fg_rectangle_change_U_I_maximum_dispaly()
        {
            // Each range limit leaves room for the other value. With nominal 40, offset 10 and
            // amplitude 20, the amplitude label shows "(0 - 30)" and the offset label "(0 - 20)".
            // In current mode with negative support, the offset label shows "(-40 - 20)" instead.
            try
            {
                String temp_str = "";
                if (arrayRectangleSeqSetupStruct_temp[0].mode_u) temp_str = GlobalVar.language_general_v;
                else temp_str = "A";
                label_rectangle_amp_range.Text = temp_str;
                label_rectangle_offset_range.Text = temp_str;
                float temp_amp_maximum = 0;
                float temp_amp_minimum = 0;
                if (fg_psb_negative_support && !(arrayRectangleSeqSetupStruct_temp[0].mode_u))
                {
                    float temp_offset_min = 0;
                    // The amplitude limit subtracts the offset, and the offset limit subtracts the
                    // amplitude stored in entry 0, so both labels must be refreshed after either
                    // value changes.
                    temp_amp_maximum = fg_nominal - arrayRectangleSeqSetupStruct_temp[1].startOffset;
                    temp_amp_minimum = fg_nominal - arrayRectangleSeqSetupStruct_temp[0].startAmplitude;
                    temp_offset_min = -fg_nominal;
                    label_rectangle_amp_min_max.Text = "(0 - " + temp_amp_maximum.ToString() + ")";
                    label_rectangle_offset_min_max.Text = "(" + temp_offset_min.ToString() + " - " + temp_amp_minimum.ToString() + ")";
                }
                else
                {
                    temp_amp_maximum = fg_nominal - arrayRectangleSeqSetupStruct_temp[1].startOffset;
                    temp_amp_minimum = fg_nominal - arrayRectangleSeqSetupStruct_temp[0].startAmplitude;
                    label_rectangle_amp_min_max.Text = "(0 - " + temp_amp_maximum.ToString() + ")";
                    label_rectangle_offset_min_max.Text = "(0 - " + temp_amp_minimum.ToString() + ")";
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_rectangle_change_U_I_maximum_dispaly() exception!");
            }
        }
        private void fg_rectangle_set_outputType_nominal_structPointer()
        {
            // The decision reads mode_u from the array that temp points to before the switch. The
            // mode handler writes the flag into both arrays, so either array gives the new mode.
            if (arrayRectangleSeqSetupStruct_temp[0].mode_u)
            {
                arrayRectangleSeqSetupStruct_temp = arrayRectangleSeqSetupStruct_U;
                fg_rectangle_output_type = GlobalVar.Output_Type.Voltage;
                fg_nominal = fg_nominal_voltage;
            }
            else
            {
                arrayRectangleSeqSetupStruct_temp = arrayRectangleSeqSetupStruct_I;
                fg_rectangle_output_type = GlobalVar.Output_Type.Current;
                fg_nominal = fg_nominal_current;
            }
        }
        private void fg_rectangle_refresh_sequence_setup_data_display()
        {
            try
            {
                fg_rectangle_set_outputType_nominal_structPointer();
                // The amplitude is derived as high level minus low level and cached with the
                // offset. For example, a high level of 30 and a low level of 10 give amplitude 20
                // and offset 10. The input method compares against these caches, so this refresh
                // must run after each mode switch.
                arrayRectangleSeqSetupStruct_temp[0].startAmplitude = arrayRectangleSeqSetupStruct_temp[0].endOffset - arrayRectangleSeqSetupStruct_temp[1].startOffset;
                fg_rectangle_amplitude = arrayRectangleSeqSetupStruct_temp[0].startAmplitude;
                fg_rectangle_offset = arrayRectangleSeqSetupStruct_temp[1].startOffset;
                String temp_str = GlobalVar.get_string_with_right_digit_point(fg_rectangle_output_type, fg_nominal, arrayRectangleSeqSetupStruct_temp[0].startAmplitude);
                textBox_rectangle_amplitude.Text = temp_str;
                temp_str = GlobalVar.get_string_with_right_digit_point(fg_rectangle_output_type, fg_nominal, arrayRectangleSeqSetupStruct_temp[1].startOffset);
                textBox_rectangle_offset.Text = temp_str;
                temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayRectangleSeqSetupStruct_temp[0].time, 0);
                textBox_rectangle_time1.Text = temp_str;
                temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayRectangleSeqSetupStruct_temp[1].time, 0);
                textBox_rectangle_time2.Text = temp_str;
                fg_rectangle_change_U_I_maximum_dispaly();
                fg_show_max_time();
            }
            catch
            {
                // An exception, such as an array with fewer than two entries, is only logged, and
                // the caches and boxes set before it keep their new values.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_rectangle_refresh_sequence_setup_data_display() exception!");
            }
        }
        private void radioBtn_rectangle_mode_U_CheckedChanged(object sender, EventArgs e)
        {
            // While timer1_first_tick is set, the handler returns, so setting the buttons then
            // does not touch the arrays or the device.
            if (timer1_first_tick)      return;
            // Both arrays get the flag, so the refresh below switches temp to the array of the new
            // mode.
            arrayRectangleSeqSetupStruct_U[0].mode_u = radioBtn_rectangle_mode_U.Checked;
            arrayRectangleSeqSetupStruct_I[0].mode_u = radioBtn_rectangle_mode_U.Checked;
            fg_mode_u = radioBtn_rectangle_mode_U.Checked;
            radioBtn_rectangle_mode_I.Checked = !radioBtn_rectangle_mode_U.Checked;
            fg_rectangle_refresh_sequence_setup_data_display();
            pictureBox_rectangle_start.Enabled = false;
            pictureBox_rectangle_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            // The fixed code 11 goes in the slot where input edits pass their input type. The
            // array sent is the one just selected by the refresh.
            GlobalVar.mDeviceInfo.fg_rectangle_set_one_sequence_parameter(device_index, 11, arrayRectangleSeqSetupStruct_temp);
        }
        private void radioBtn_rectangle_mode_I_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick)      return;
            // Only the current temp array and the U button are updated here. If U's state changes,
            // U's handler does the switch, refresh and device send.
            arrayRectangleSeqSetupStruct_temp[0].mode_u = !radioBtn_rectangle_mode_I.Checked;
            radioBtn_rectangle_mode_U.Checked = !radioBtn_rectangle_mode_I.Checked;
        }
        private void fg_rectangle_set_struct_array_for_amplitude_change()
        {
            // Only the high level in entry 0 depends on the amplitude, so entry 1 is left as it
            // is. For example, offset 10 and amplitude 25 give a high level of 35.
            arrayRectangleSeqSetupStruct_temp[0].startOffset = fg_rectangle_offset + fg_rectangle_amplitude;
            arrayRectangleSeqSetupStruct_temp[0].endOffset = fg_rectangle_offset + fg_rectangle_amplitude;
        }
        private void fg_rectangle_set_struct_array_for_offset_change()
        {
            // A new offset moves both levels. For example, offset 10 and amplitude 20 give entry 0
            // from 30 to 30 and entry 1 from 10 to 10.
            arrayRectangleSeqSetupStruct_temp[0].startOffset = fg_rectangle_offset + fg_rectangle_amplitude;
            arrayRectangleSeqSetupStruct_temp[0].endOffset = fg_rectangle_offset + fg_rectangle_amplitude;
            arrayRectangleSeqSetupStruct_temp[1].startOffset = fg_rectangle_offset;
            arrayRectangleSeqSetupStruct_temp[1].endOffset = fg_rectangle_offset;
        }
        private void fg_rectangle_set_user_input(GlobalVar.ArbitraryUserInputType type)
        {
            // happy_flag stays true unless a GlobalVar check rejects the value. For a type not
            // handled in the switch it also stays true, so the device call is still made.
            Boolean happy_flag = true; // default is true
            // enter_as_old_value marks a value equal to the stored or cached one. Such a value is
            // still sent to the device but leaves the start box as it is.
            Boolean enter_as_old_value = false; // in this case no need to return a falase to  pictureBox_rectangle_start.Enabled = false;
            String user_input_str1 = "";
            String user_input_str2 = "";
            Single inputSingle = 0;       // for Amplitude and Offset
            Single input_rectangle_offset = 0;
            Single inputSingle3 = 0;       // for both Time
            double inputDouble = 0;      // for both Time
            String fg_display_str = "";

            try
            {
                fg_rectangle_set_outputType_nominal_structPointer();
                switch (type)
                {
                    case GlobalVar.ArbitraryUserInputType.START_AMPLITUDE:
                        {
                            user_input_str2 = textBox_rectangle_amplitude.Text;
                            // Each occurrence of os_wrong_decimal_point is replaced by
                            // os_right_decimal_point before Convert parses the text with the
                            // current culture.
                            user_input_str1 = user_input_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            try { inputSingle = (Single)Convert.ToDouble(user_input_str1); }
                            catch
                            {
                                fg_display_str = GlobalVar.get_string_with_right_digit_point(fg_rectangle_output_type, fg_nominal, fg_rectangle_amplitude);
                                textBox_rectangle_amplitude.Text = fg_display_str;
                                return;
                            }
                            if (inputSingle == fg_rectangle_amplitude) enter_as_old_value = true;
                            // The new amplitude is checked against the low level stored in entry
                            // 1, with the nominal, negative support and mode.
                            happy_flag = GlobalVar.fg_rectangle_check_amplitude_offset(inputSingle, arrayRectangleSeqSetupStruct_temp[1].endOffset, fg_nominal, fg_psb_negative_support, arrayRectangleSeqSetupStruct_temp[0].mode_u);
                            if (happy_flag)
                            {
                                arrayRectangleSeqSetupStruct_temp[0].startAmplitude = inputSingle;
                                // The cache must be updated before the rebuild, because the
                                // rebuild reads fg_rectangle_amplitude rather than the array.
                                fg_rectangle_amplitude = inputSingle;
                                fg_rectangle_set_struct_array_for_amplitude_change();
                                fg_rectangle_change_U_I_maximum_dispaly();
                            }
                            // The box is rewritten from the cache, so rejected input reverts to
                            // the last accepted amplitude.
                            fg_display_str = GlobalVar.get_string_with_right_digit_point(fg_rectangle_output_type, fg_nominal, fg_rectangle_amplitude);
                            textBox_rectangle_amplitude.Text = fg_display_str;
                            break;
                        }
                    case GlobalVar.ArbitraryUserInputType.START_OFFSET:
                        {
                            user_input_str2 = textBox_rectangle_offset.Text;
                            user_input_str1 = user_input_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            try { input_rectangle_offset = (Single)Convert.ToDouble(user_input_str1); }
                            catch
                            {
                                fg_display_str = GlobalVar.get_string_with_right_digit_point(fg_rectangle_output_type, fg_nominal, fg_rectangle_offset);
                                textBox_rectangle_offset.Text = fg_display_str;
                                return;
                            }
                            if (input_rectangle_offset == fg_rectangle_offset) enter_as_old_value = true;
                            // The new offset is checked together with the cached amplitude.
                            happy_flag = GlobalVar.fg_rectangle_check_amplitude_offset(fg_rectangle_amplitude, input_rectangle_offset, fg_nominal, fg_psb_negative_support, arrayRectangleSeqSetupStruct_temp[0].mode_u);
                            if (happy_flag)
                            {
                                // Entry 1's endOffset and the cache both take the offset first.
                                // The rebuild then sets both ends of entry 1 and moves the high
                                // level of entry 0.
                                arrayRectangleSeqSetupStruct_temp[1].endOffset = input_rectangle_offset;
                                fg_rectangle_offset = input_rectangle_offset;
                                fg_rectangle_set_struct_array_for_offset_change();
                                fg_rectangle_change_U_I_maximum_dispaly();
                            }
                            fg_display_str = GlobalVar.get_string_with_right_digit_point(fg_rectangle_output_type, fg_nominal, fg_rectangle_offset);
                            textBox_rectangle_offset.Text = fg_display_str;
                            break;
                        }
                    case GlobalVar.ArbitraryUserInputType.TIME1:
                        {
                            user_input_str2 = textBox_rectangle_time1.Text;
                            user_input_str1 = user_input_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            // The text is parsed twice: the float is stored and compared, while
                            // the double goes to the time check.
                            try { inputSingle3 = Convert.ToSingle(user_input_str1); inputDouble = Convert.ToDouble(user_input_str1); }
                            catch
                            {
                                // A time that cannot be parsed shows a message, restores the
                                // stored time of entry 0 and returns without sending.
                                System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_integerErr);
                                inputDouble = (double)arrayRectangleSeqSetupStruct_temp[0].time;
                                fg_display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)inputDouble, 0);
                                textBox_rectangle_time1.Text = fg_display_str;
                                return;
                            }
                            if (inputSingle3 == arrayRectangleSeqSetupStruct_temp[0].time) enter_as_old_value = true;
                            // The check gets sequence index 1, the minimum time and the whole
                            // array. Unlike the ramp check, it is not given the nominal.
                            happy_flag = GlobalVar.fg_rectangle_check_sequence_time(inputDouble, 1, fg_minimum_time_ms, device_index, arrayRectangleSeqSetupStruct_temp);
                            if (happy_flag) arrayRectangleSeqSetupStruct_temp[0].time = inputSingle3;
                            // The box is rewritten from the stored time, so a rejected time shows
                            // the previous value.
                            inputDouble = (double)arrayRectangleSeqSetupStruct_temp[0].time;
                            fg_display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)inputDouble, 0);
                            textBox_rectangle_time1.Text = fg_display_str;
                            break;
                        }
                    case GlobalVar.ArbitraryUserInputType.TIME2:
                        {
                            user_input_str2 = textBox_rectangle_time2.Text;
                            user_input_str1 = user_input_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            try { inputSingle3 = Convert.ToSingle(user_input_str1); inputDouble = Convert.ToDouble(user_input_str1); }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_integerErr);
                                inputDouble = (double)arrayRectangleSeqSetupStruct_temp[1].time;
                                fg_display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)inputDouble, 0);
                                textBox_rectangle_time2.Text = fg_display_str;
                                return;
                            }
                            if (inputSingle3 == arrayRectangleSeqSetupStruct_temp[1].time) enter_as_old_value = true;
                            // Time 2 is checked as sequence index 2 and stored in entry 1.
                            happy_flag = GlobalVar.fg_rectangle_check_sequence_time(inputDouble, 2, fg_minimum_time_ms, device_index, arrayRectangleSeqSetupStruct_temp);
                            if (happy_flag) arrayRectangleSeqSetupStruct_temp[1].time = inputSingle3;
                            inputDouble = (double)arrayRectangleSeqSetupStruct_temp[1].time;
                            fg_display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)inputDouble, 0);
                            textBox_rectangle_time2.Text = fg_display_str;
                            break;
                        }
                    default: System.Diagnostics.Debug.WriteLine("### FG ### fg_rectangle_set_user_input() error!"); break;
                }
                // Only an accepted and changed value disables and greys the start picture box.
                if (happy_flag && !enter_as_old_value)
                {
                    pictureBox_rectangle_start.Enabled = false;
                    pictureBox_rectangle_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                }
                // Every accepted value is sent, even an unchanged one, with the input type as the
                // parameter code. Return followed by leaving the box sends the same value twice.
                if (happy_flag) GlobalVar.mDeviceInfo.fg_rectangle_set_one_sequence_parameter(device_index, (int)type, arrayRectangleSeqSetupStruct_temp);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_rectangle_set_user_input() exception!");
            }
        }
        private void textBox_rectangle_amplitude_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled and suppressing it keeps Return from being passed on to
                // the text box once the value is committed.
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_rectangle_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
            }
        }
        /// <summary>
        /// Leaving the box also commits, so typed text takes effect without pressing Return.
        /// </summary>
        private void textBox_rectangle_amplitude_Leave(object sender, EventArgs e)
        {
            fg_rectangle_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
        }
        private void textBox_rectangle_offset_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_rectangle_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
            }
        }
        private void textBox_rectangle_offset_Leave(object sender, EventArgs e)
        {
            fg_rectangle_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
        }
        private void textBox_rectangle_time1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_rectangle_set_user_input(GlobalVar.ArbitraryUserInputType.TIME1);
            }
        }
        private void textBox_rectangle_time1_Leave(object sender, EventArgs e)
        {
            fg_rectangle_set_user_input(GlobalVar.ArbitraryUserInputType.TIME1);
        }
        private void textBox_rectangle_time2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_rectangle_set_user_input(GlobalVar.ArbitraryUserInputType.TIME2);
            }
        }
        private void textBox_rectangle_time2_Leave(object sender, EventArgs e)
        {
            fg_rectangle_set_user_input(GlobalVar.ArbitraryUserInputType.TIME2);
        }
        private void fg_rectangle_set_tabPage_button_textbox_enable()
        {
            // Every setting control is disabled while fg_is_running is true. The load button stays
            // disabled whenever fg_access_mode is 1, even when the generator is stopped.
            Boolean enable_disable_setting_items = false;
            enable_disable_setting_items = !fg_is_running;
            radioBtn_rectangle_mode_U.Enabled = enable_disable_setting_items;
            radioBtn_rectangle_mode_I.Enabled = enable_disable_setting_items;
            textBox_rectangle_amplitude.Enabled = enable_disable_setting_items;
            textBox_rectangle_offset.Enabled = enable_disable_setting_items;
            textBox_rectangle_time1.Enabled = enable_disable_setting_items;
            textBox_rectangle_time2.Enabled = enable_disable_setting_items;
            if (fg_access_mode == 1) button_rectangle_load.Enabled = false;
            else button_rectangle_load.Enabled = enable_disable_setting_items;
        }
        //------------------------------------------   End Rectangle  ------------------------------------------
    }
}
