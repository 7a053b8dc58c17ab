/*
 * Edits the setup of two step sequences on the multi-device form: a din sequence in
 * arrayDinSeqSetupStruct_temp and a 100-step sequence in arraySequenceSeqSetupStruct. A text box
 * commits when Enter is pressed or when focus leaves it. The commit parses the text and checks it
 * with a GlobalVar validator. It stores the value in the step chosen by element 0's
 * sequence_number and writes the stored value back into the box. Accepted values are then sent, by
 * input type, to each connected device whose grid row is checked. The 100-step table can also be
 * loaded from a text file, sending each row as it is stored, and formatted back into
 * semicolon-separated strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Easy_Power.Properties;
using System.Management;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {

        //***************************************************************************
        //
        //  In Din Setup Func
        //
        //***************************************************************************

        /// <summary>
        /// Set user input parameters and send serial data to units
        /// </summary>
        /// <param name="type">User input type</param>
        private void fg_din_set_user_input(GlobalVar.ArbitraryUserInputType type)
        {
            // Commits one field of the selected din step. fgRightInput starts true, so only a
            // failed validator turns it off. fgDataNoChange marks an entry equal to the stored
            // value. Such an entry is still sent to the devices, but it does not grey out the
            // start button or recalculate the max time.
            bool fgRightInput = true;          // input accepted
            bool fgDataNoChange = false;       // no change
        
            string rawString = "";
            string str2 = "";
            float TempSingle = 0;
            float TempSingle1 = 0;
            double TempDouble = 0;
            String output_str = "";

            try
            {
                // Element 0 also acts as the header. Its sequence_number picks the step being
                // edited, and its cycles and end_time hold settings for the whole sequence. A
                // number below 1 is treated as step 1. For example, sequence_number 3 gives array
                // index 2, and 0 gives index 0.
                int uc_din_sequence_index = arrayDinSeqSetupStruct_temp[0].sequence_number;            // 1~6, Step [1~6]
                if (uc_din_sequence_index < 1) uc_din_sequence_index = 1;
                int uc_din_sequence_index_for_array = uc_din_sequence_index - 1;                        // 0~5, Step [1~6]

                // assign nominal to structPointer, and assign to GlobalVar.mArrayFGSeqSetupStruct
                fg_din_set_outputType_nominal_structPointer();

                // Each case reads its box, swaps the decimal point and parses the text. It then
                // compares the result with the stored value, validates it, and stores it only if
                // it is valid. Finally it rewrites the box from the stored value, so a rejected
                // entry reverts to the old value on screen.
                switch (type)
                {
                    case GlobalVar.ArbitraryUserInputType.START_OFFSET:   // start offset 0~102%
                        str2 = textBox_din_offset_start.Text;
                        rawString = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            TempSingle = (float)System.Convert.ToDouble(rawString);
                        }
                        catch
                        {
                            // Text that cannot be parsed, including an empty box, is silently
                            // replaced by the stored start offset. The method then returns, so
                            // nothing is validated, greyed out or sent.
                            output_str = GlobalVar.get_string_with_right_digit_point(fg_din_output_type, multi_nominal, arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].startOffset);
                            textBox_din_offset_start.Text = output_str;
                            return;
                        }
                        // The comparison with the stored float is exact. Retyping the same number,
                        // such as "5" over a stored 5.0, counts as no change.
                        if (TempSingle == arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].startOffset) fgDataNoChange = true;
                        // The new start is validated together with this step's stored end offset
                        // and time, the nominal value, fg_minimum_time_ms and the selected device.
                        // The same start value can therefore pass for one step and fail for
                        // another.
                        fgRightInput = GlobalVar.fg_din_check_offset_time_slope(TempSingle, arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].endOffset, arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].time, multi_nominal, fg_minimum_time_ms, selected_device_index);
                        if (fgRightInput)
                        {
                            arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].startOffset = TempSingle;
                            // The U/I maximum labels are refreshed only after a successful store,
                            // never after a rejected entry.
                            fg_din_change_U_I_maximum_dispaly();
                        }
                        output_str = GlobalVar.get_string_with_right_digit_point(fg_din_output_type, multi_nominal, arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].startOffset);
                        textBox_din_offset_start.Text = output_str;
                        break;

                    case GlobalVar.ArbitraryUserInputType.END_OFFSET:     // end offset 0~102%
                        str2 = textBox_din_offset_end.Text;
                        rawString = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            TempSingle = (float)System.Convert.ToDouble(rawString);
                        }
                        catch
                        {
                            output_str = GlobalVar.get_string_with_right_digit_point(fg_din_output_type, multi_nominal, arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].endOffset);
                            textBox_din_offset_end.Text = output_str;
                            return;
                        }
                        if (TempSingle == arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].endOffset) fgDataNoChange = true;
                        // The new end offset is validated against the step's stored start offset
                        // and time, the mirror of the START_OFFSET case.
                        fgRightInput = GlobalVar.fg_din_check_offset_time_slope(arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].startOffset, TempSingle, arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].time, multi_nominal, fg_minimum_time_ms, selected_device_index);
                        if (fgRightInput)
                        {
                            arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].endOffset = TempSingle;
                            // Index 4 is step 5. When step 5 gets a new end offset, the value is
                            // copied into both offsets of index 5, so step 6 starts and ends where
                            // step 5 ends. For example, step 5 ending at 40 makes step 6 run from
                            // 40 to 40.
                            if (4 == uc_din_sequence_index_for_array)
                            {
                                arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array + 1].startOffset = TempSingle;
                                arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array + 1].endOffset = TempSingle;
                            }
                            fg_din_change_U_I_maximum_dispaly();
                        }
                        output_str = GlobalVar.get_string_with_right_digit_point(fg_din_output_type, multi_nominal, arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].endOffset);
                        textBox_din_offset_end.Text = output_str;
                        break;

                    case GlobalVar.ArbitraryUserInputType.TIME:           // int 1 ~ 1,000,000
                        str2 = textBox_din_time.Text;
                        rawString = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Both conversions run on the same text. The float is what gets
                            // stored. The double is what the END_TIME case passes to its
                            // validator. Text that cannot be read shows the integer error message
                            // and restores the stored time.
                            TempSingle1 = System.Convert.ToSingle(rawString);
                            TempDouble = System.Convert.ToDouble(rawString);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_integerErr);
                            // Time is formatted with Output_Type.Time, with the value passed
                            // second and 0 third. The offset calls pass the nominal value second
                            // and the value third.
                            output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].time, 0);
                            textBox_din_time.Text = output_str;
                            return;
                        }
                        if (TempSingle1 == arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].time) fgDataNoChange = true;
                        // A new time is validated with the step's stored start and end offsets.
                        // Whether it passes can therefore depend on those offsets as well as on
                        // the time itself.
                        fgRightInput = GlobalVar.fg_din_check_offset_time_slope(arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].startOffset, arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].endOffset, TempSingle1, multi_nominal, fg_minimum_time_ms, selected_device_index);
                        if (fgRightInput) arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].time = TempSingle1;
                        output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayDinSeqSetupStruct_temp[uc_din_sequence_index_for_array].time, 0);
                        textBox_din_time.Text = output_str;
                        break;

                    case GlobalVar.ArbitraryUserInputType.CYCLES:         // int 1 ~ 1,000,000
                        // Cycles are parsed with Convert.ToInt32, so a decimal entry such as "2.5"
                        // throws. It then gets the integer error message instead of being rounded.
                        int iCyclesNumber = 0;
                        str2 = textBox_din_cycle.Text;
                        rawString = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            iCyclesNumber = System.Convert.ToInt32(rawString);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_integerErr);
                            // Cycles are kept only in element 0, whichever step is selected. That
                            // is why the box is restored from [0] and not from the current step.
                            textBox_din_cycle.Text = arrayDinSeqSetupStruct_temp[0].cycles.ToString();            // all the same
                            return;
                        }
                        if (iCyclesNumber == arrayDinSeqSetupStruct_temp[0].cycles) fgDataNoChange = true;
                        // Cycles are validated on their own, without reference to any step's
                        // offsets or time.
                        fgRightInput = GlobalVar.fg_check_sequence_cycle_number(iCyclesNumber);
                        if (fgRightInput) arrayDinSeqSetupStruct_temp[0].cycles = iCyclesNumber;
                        textBox_din_cycle.Text = arrayDinSeqSetupStruct_temp[0].cycles.ToString();    // all the same
                        break;

                    case GlobalVar.ArbitraryUserInputType.END_TIME:        // int 1 ~ 1,000,000
                        str2 = textBox_din_endTime.Text;
                        rawString = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // END_TIME parses the text twice, like TIME. Here the double is the
                            // value checked against fg_minimum_time_ms.
                            TempSingle1 = System.Convert.ToSingle(rawString);
                            TempDouble = System.Convert.ToDouble(rawString);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_integerErr);
                            output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayDinSeqSetupStruct_temp[0].end_time, 0);
                            textBox_din_endTime.Text = output_str;
                            return;
                        }
                        if (TempSingle1 == arrayDinSeqSetupStruct_temp[0].end_time) fgDataNoChange = true;
                        fgRightInput = GlobalVar.fg_din_check_sequence_time_double(TempDouble, fg_minimum_time_ms);
                        if (fgRightInput)
                        {
                            // An accepted end time is written twice: into the header element and
                            // as the time of index 5, the last step. For example, entering 2000
                            // sets both [0].end_time and [5].time to 2000.
                            arrayDinSeqSetupStruct_temp[0].end_time = TempSingle1;        // first record "0"
                            arrayDinSeqSetupStruct_temp[5].time = TempSingle1;            // last record "five"  ( [5].time = [0].end_time )
                        }
                        output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayDinSeqSetupStruct_temp[0].end_time, 0);
                        textBox_din_endTime.Text = output_str;
                        break;

                    default:
                        // An unexpected input type is only written to the debug output. Nothing is
                        // parsed or stored for it.
                        System.Diagnostics.Debug.WriteLine("### Multi ### Multi_din_set_user_input() error!");
                        break;
                }

                // Only a valid and changed value disables the start picture box, swaps in the grey
                // play image and recalculates the max-time display.
                if (fgRightInput && (!fgDataNoChange))
                {
                    pictureBox_din_start.Enabled = false;
                    pictureBox_din_start.Image = Properties.Resources.button_play_grey_x48;
                    fg_show_max_time();
                }
                // Valid values are sent even when unchanged. Each Enter or focus loss on a valid
                // box therefore resends that parameter to the checked devices.
                if (fgRightInput)
                {
                    fg_din_set_one_sequence_parameter(type);
                }
            }
            catch
            {
                // Any exception raised during the commit, such as an index outside the array, is
                // only logged. Nothing is sent.
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_din_set_user_input() exception!");
            }
        }

        private void textBox_din_offset_start_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the box. Handled and SuppressKeyPress stop the TextBox from receiving
            // the key itself.
            if (e.KeyCode == Keys.Return)                                  // If input Enter (Return)  
            {
                e.Handled = true;                                          // === TextBox key-in suppress Enter key ===
                e.SuppressKeyPress = true;
                fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
            }
        }
        private void textBox_din_offset_start_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits it too. Pressing Enter and then tabbing away commits twice;
            // the second pass sees unchanged data and only resends.
            fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
        }

        private void textBox_din_offset_end_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the end offset in the same way as the start offset box.
            if (e.KeyCode == Keys.Return)                                  // If input Enter (Return)  
            {
                e.Handled = true;                                          // === TextBox key-in suppress Enter key ===
                e.SuppressKeyPress = true;
                fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.END_OFFSET);
            }
        }
        private void textBox_din_offset_end_Leave(object sender, EventArgs e)
        {
            // A focus loss commits the end offset, including the copy into step 6 when step 5 is
            // selected.
            fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.END_OFFSET);
        }

        private void textBox_din_time_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the din step time.
            if (e.KeyCode == Keys.Return)                                  // If input Enter (Return)  
            {
                e.Handled = true;                                          // === TextBox key-in suppress Enter key ===
                e.SuppressKeyPress = true;
                fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.TIME);
            }
        }
        private void textBox_din_time_Leave(object sender, EventArgs e)
        {
            // A focus loss commits the din step time.
            fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.TIME);
        }

        private void textBox_din_cycle_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the din cycle count, which is shared by all steps.
            if (e.KeyCode == Keys.Return)                                  // If input Enter (Return)  
            {
                e.Handled = true;                                          // === TextBox key-in suppress Enter key ===
                e.SuppressKeyPress = true;
                fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.CYCLES);
            }
        }
        private void textBox_din_cycle_Leave(object sender, EventArgs e)
        {
            // A focus loss commits the din cycle count.
            fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.CYCLES);
        }

        private void textBox_din_endTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the din end time, which also writes step 6's time.
            if (e.KeyCode == Keys.Return)                                  // If input Enter (Return)  
            {
                e.Handled = true;                                          // === TextBox key-in suppress Enter key ===
                e.SuppressKeyPress = true;
                fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.END_TIME);
            }
        }
        private void textBox_din_endTime_Leave(object sender, EventArgs e)
        {
            // A focus loss commits the din end time.
            fg_din_set_user_input(GlobalVar.ArbitraryUserInputType.END_TIME);
        }

        private void fg_din_set_tabPage_button_textbox_enable()
        {
            bool flag = true;

            // While fg_is_running is true, all five din text boxes are locked, so no field can be
            // committed during a run.
            if (fg_is_running) flag = false;

            textBox_din_offset_start.Enabled = flag;
            textBox_din_offset_end.Enabled = flag;
            textBox_din_time.Enabled = flag;
            textBox_din_cycle.Enabled = flag;
            textBox_din_endTime.Enabled = flag;
            // With multi_access_mode 1, the load button stays disabled whatever the run state. In
            // any other mode it follows the text boxes.
            if (multi_access_mode == 1)
            {
                button_din_load.Enabled = false;            // normal mode, needn't setup data from file menu
            }
            else
            {
                button_din_load.Enabled = flag;             // setup data from file menu
            }
        }

        /// <summary>
        /// Sequence change U_I display
        /// </summary>
        private void fg_sequence_change_U_I_maximum_dispaly()
        {
            // Each label shows a range from 0 up to the _102 value for volts, amps and watts.
            // These are the same limits the file loader checks rows against.
            label_sequence_V_min_max.Text = "(0 - " + multi_nominal_voltage_102.ToString() + ")";
            label_sequence_A_min_max.Text = "(0 - " + multi_nominal_current_102.ToString() + ")";
            label_sequence_W_min_max.Text = "(0 - " + multi_nominal_power_102.ToString() + ")";
        }

        /// <summary>
        /// If setup data change, or setup file load, then display.
        /// </summary>
        private void fg_sequence_refresh_sequence_setup_data_display()
        {
            try
            {
                // The raw step number goes into the NumericUpDown before the low clamp. A value
                // outside the control's Minimum..Maximum throws ArgumentOutOfRangeException, which
                // is caught below and leaves the boxes unchanged. Setting the value it already
                // holds raises no ValueChanged.
                int uc_sequence_index = arraySequenceSeqSetupStruct[0].sequence_number;              // 1~100, Step [1~100]
                numericUpDown_sequence_sequenceNum.Value = (Decimal)uc_sequence_index;
                if (uc_sequence_index < 1) uc_sequence_index = 1;
                int uc_sequence_index_for_array = uc_sequence_index - 1;                              // 0~99, Step [1~100]

                // The four values come from the step chosen by the clamped index, so a stored
                // number below 1 displays step 1.
                float sequence_t_V = (float)arraySequenceSeqSetupStruct[uc_sequence_index_for_array].voltage;
                float sequence_t_A = (float)arraySequenceSeqSetupStruct[uc_sequence_index_for_array].current;
                float sequence_t_W = (float)arraySequenceSeqSetupStruct[uc_sequence_index_for_array].power;
                float sequence_t_ms = (float)arraySequenceSeqSetupStruct[uc_sequence_index_for_array].time;

                // voltage, with digit after point "dot"
                string output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, sequence_t_V);
                // Voltage is formatted with multi_nominal_voltage. Current and power below use
                // their own nominal values.
                textBox_sequence_voltage.Text = output_str;

                // current, with digit after point "dot"
                output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, sequence_t_A);
                textBox_sequence_current.Text = output_str;

                // power, with digit after point "dot"
                output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, sequence_t_W);
                textBox_sequence_power.Text = output_str;

                // time, with digit after point "dot"
                output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, sequence_t_ms, 0);
                // Time is formatted with the value passed second and 0 third, as in the din time
                // box.
                textBox_sequence_time.Text = output_str;

                // The range labels are refreshed last, so a file load also redraws the limits.
                fg_sequence_change_U_I_maximum_dispaly();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_sequence_refresh_sequence_setup_data_display() exception!");
            }
        }

        /// <summary>
        /// Sequence num change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_sequence_sequenceNum_ValueChanged(object sender, EventArgs e)
        {
            // While multi_timer_first_tick is set, changes to the control are ignored: nothing is
            // stored, redrawn or sent.
            if (multi_timer_first_tick) return;

            // The number is stored first because the refresh reads it from element 0, and the send
            // below passes the whole array that now holds it.
            arraySequenceSeqSetupStruct[0].sequence_number = (int)numericUpDown_sequence_sequenceNum.Value;
            fg_sequence_refresh_sequence_setup_data_display();
            // The devices are told about the newly selected step, with type SEQUENCE_NUM.
            fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType.SEQUENCE_NUM);
        }

        /// <summary>
        /// Sends one parameter type of the sequence table to each connected device whose grid row
        /// is ticked.
        /// </summary>
        private void fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType type)
        {

            try
            {
                int result_index = 0;
                // Each grid row's Tag holds the device index used for the connection check and the
                // send.
                foreach (DataGridViewRow temp_result_row in dataGridView_multi.Rows)
                {
                    // The first row without a Tag ends the walk. Rows below it are not visited,
                    // even if they are tagged.
                    if (temp_result_row.Tag == null)
                    {
                        break;
                    }

                    result_index = (int)temp_result_row.Tag;

                    // Tag 9999 marks the average row, which has no device behind it.
                    if (result_index == 9999)       // Average row
                    {
                        // Average row is skipped
                    }
                    else
                    {
                        // Disconnected devices are skipped, whatever the state of their check box.
                        if (GlobalVar.mDeviceInfo.getDisconnect(result_index))     // Skip if seriew[result_index] disconnect
                        {
                            continue;                                                        // continue
                        }
                        // Send command to that device
                        if (Convert.ToBoolean(temp_result_row.Cells[0].Value) == true)     // Checked == true
                        {
                            // The whole table is passed together with the type as an int. An empty
                            // cell counts as unchecked, because Convert.ToBoolean(null) returns
                            // false.
                            GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(result_index, (int)type, arraySequenceSeqSetupStruct);
                        }
                    }
                }
            }
            catch
            {
                // An exception from one device ends the loop, so rows after it receive nothing for
                // this call.
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_sequence_set_one_sequence_parameter() exception!");
            }
        }

        private void fg_sequence_set_user_input(GlobalVar.SequenceUserInputType type)
        {
            // Commits one field of the selected sequence step or a table-wide setting. It uses the
            // same flags as the din commit: an invalid value blocks the send, and an unchanged
            // value is sent without greying out the start button.
            bool fgRightInput = true;          // fgRightInput = true;
            bool fgDataNoChange = false;       // check if data change or not


            string rawString = "";
            string str2 = "";
            float TempSingle = 0;
            float TempSingle1 = 0;
            double TempDouble = 0;
            String output_str = "";
            try
            {
                // Element 0 is the header here too: sequence_number, cycles, start_sequence_num
                // and end_sequence_num are read from and stored there. A number below 1 edits
                // index 0.
                int uc_sequence_index = arraySequenceSeqSetupStruct[0].sequence_number;         // 1~100, Step [1~100]
                if (uc_sequence_index < 1) uc_sequence_index = 1;
                int uc_sequence_index_for_array = uc_sequence_index - 1;                         // 0~99, Step [1~100]

                switch (type)
                {
                    case GlobalVar.SequenceUserInputType.VOLTAGE:
                        str2 = textBox_sequence_voltage.Text;
                        rawString = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Unparsable voltage text silently restores the stored voltage and
                            // returns, with no message box, unlike the time and number fields.
                            TempSingle = (float)System.Convert.ToDouble(rawString);
                        }
                        catch
                        {
                            output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, arraySequenceSeqSetupStruct[uc_sequence_index_for_array].voltage);
                            textBox_sequence_voltage.Text = output_str;
                            return;
                        }
                        if (TempSingle == arraySequenceSeqSetupStruct[uc_sequence_index_for_array].voltage) fgDataNoChange = true;
                        // Voltage, current and power are validated as a triple. A new voltage is
                        // checked together with the step's stored current and power against all
                        // three nominal values.
                        fgRightInput = GlobalVar.fg_sequence_check_V_A_W(TempSingle, arraySequenceSeqSetupStruct[uc_sequence_index_for_array].current, arraySequenceSeqSetupStruct[uc_sequence_index_for_array].power, multi_nominal_voltage, multi_nominal_current, multi_nominal_power);
                        if (fgRightInput) arraySequenceSeqSetupStruct[uc_sequence_index_for_array].voltage = TempSingle;
                        output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, arraySequenceSeqSetupStruct[uc_sequence_index_for_array].voltage);
                        textBox_sequence_voltage.Text = output_str;
                        break;

                    case GlobalVar.SequenceUserInputType.CURRENT:
                        str2 = textBox_sequence_current.Text;
                        rawString = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            TempSingle = (float)System.Convert.ToDouble(rawString);
                        }
                        catch
                        {
                            output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, arraySequenceSeqSetupStruct[uc_sequence_index_for_array].current);
                            textBox_sequence_current.Text = output_str;
                            return;
                        }
                        if (TempSingle == arraySequenceSeqSetupStruct[uc_sequence_index_for_array].current) fgDataNoChange = true;
                        // A new current is validated with the stored voltage and power, so an
                        // entry can fail because of the other two fields.
                        fgRightInput = GlobalVar.fg_sequence_check_V_A_W(arraySequenceSeqSetupStruct[uc_sequence_index_for_array].voltage, TempSingle, arraySequenceSeqSetupStruct[uc_sequence_index_for_array].power, multi_nominal_voltage, multi_nominal_current, multi_nominal_power);
                        if (fgRightInput) arraySequenceSeqSetupStruct[uc_sequence_index_for_array].current = TempSingle;
                        output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, arraySequenceSeqSetupStruct[uc_sequence_index_for_array].current);
                        textBox_sequence_current.Text = output_str;
                        break;

                    case GlobalVar.SequenceUserInputType.POWER:
                        str2 = textBox_sequence_power.Text;
                        rawString = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            TempSingle = (float)System.Convert.ToDouble(rawString);
                        }
                        catch
                        {
                            output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, arraySequenceSeqSetupStruct[uc_sequence_index_for_array].power);
                            textBox_sequence_power.Text = output_str;
                            return;
                        }
                        if (TempSingle == arraySequenceSeqSetupStruct[uc_sequence_index_for_array].power) fgDataNoChange = true;
                        // A new power is validated with the stored voltage and current, completing
                        // the triple check.
                        fgRightInput = GlobalVar.fg_sequence_check_V_A_W(arraySequenceSeqSetupStruct[uc_sequence_index_for_array].voltage, arraySequenceSeqSetupStruct[uc_sequence_index_for_array].current, TempSingle, multi_nominal_voltage, multi_nominal_current, multi_nominal_power);
                        if (fgRightInput) arraySequenceSeqSetupStruct[uc_sequence_index_for_array].power = TempSingle;
                        output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, arraySequenceSeqSetupStruct[uc_sequence_index_for_array].power);
                        textBox_sequence_power.Text = output_str;
                        break;

                    case GlobalVar.SequenceUserInputType.TIME:         // int 1 ~ 1,000,000
                        str2 = textBox_sequence_time.Text;
                        rawString = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Both conversions run on the same text. The float is stored, and the
                            // double is validated by fg_sequence_check_time. Unlike the din path,
                            // no minimum time is passed.
                            TempSingle1 = System.Convert.ToSingle(rawString);
                            TempDouble = System.Convert.ToDouble(rawString);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_integerErr);
                            output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arraySequenceSeqSetupStruct[uc_sequence_index_for_array].time, 0);
                            textBox_sequence_time.Text = output_str;
                            return;
                        }
                        // The exact float comparison decides the no-change case, as in the other
                        // fields.
                        if (TempSingle1 == arraySequenceSeqSetupStruct[uc_sequence_index_for_array].time) fgDataNoChange = true;
                        fgRightInput = GlobalVar.fg_sequence_check_time(TempDouble);
                        if (fgRightInput) arraySequenceSeqSetupStruct[uc_sequence_index_for_array].time = TempSingle1;
                        output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arraySequenceSeqSetupStruct[uc_sequence_index_for_array].time, 0);
                        textBox_sequence_time.Text = output_str;
                        break;

                    case GlobalVar.SequenceUserInputType.CYCLES:         // int 1 ~ 1,000,000
                        int iCyclesNumber = 0;
                        str2 = textBox_sequence_cycle.Text;
                        rawString = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // The cycle count is parsed as an integer, so decimal text gets the
                            // integer error message and restores the stored count.
                            iCyclesNumber = System.Convert.ToInt32(rawString);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_sequence_cycle.Text = arraySequenceSeqSetupStruct[0].cycles.ToString();            // all the same
                            return;
                        }
                        if (iCyclesNumber == arraySequenceSeqSetupStruct[0].cycles) fgDataNoChange = true;
                        // Cycles apply to the whole table and are kept only in element 0.
                        fgRightInput = GlobalVar.fg_check_sequence_cycle_number(iCyclesNumber);
                        if (fgRightInput) arraySequenceSeqSetupStruct[0].cycles = iCyclesNumber;
                        textBox_sequence_cycle.Text = arraySequenceSeqSetupStruct[0].cycles.ToString();            // all the same
                        break;

                    case GlobalVar.SequenceUserInputType.START_SEQUENCE:         // int 1 ~ 100
                        int iStartNumber = 0;
                        str2 = textBox_sequence_startSequence.Text;
                        rawString = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // The start sequence number must parse as an integer. Otherwise the
                            // box reverts to element 0's stored start number.
                            iStartNumber = System.Convert.ToInt32(rawString);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_sequence_startSequence.Text = arraySequenceSeqSetupStruct[0].start_sequence_num.ToString();            // all the same
                            return;
                        }
                        if (iStartNumber == arraySequenceSeqSetupStruct[0].start_sequence_num) fgDataNoChange = true;
                        // The new start number is validated together with the stored end number,
                        // so whether it passes depends on the current end.
                        fgRightInput = GlobalVar.fg_check_start_end_sequence_number(iStartNumber, arraySequenceSeqSetupStruct[0].end_sequence_num);
                        if (fgRightInput) arraySequenceSeqSetupStruct[0].start_sequence_num = iStartNumber;
                        textBox_sequence_startSequence.Text = arraySequenceSeqSetupStruct[0].start_sequence_num.ToString();            // all the same
                        break;

                    case GlobalVar.SequenceUserInputType.END_SEQUENCE:         // int 1 ~ 100
                        int iEndNumber = 0;
                        str2 = textBox_sequence_endSequence.Text;
                        rawString = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            iEndNumber = System.Convert.ToInt32(rawString);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_sequence_endSequence.Text = arraySequenceSeqSetupStruct[0].end_sequence_num.ToString();            // all the same
                            return;
                        }
                        if (iEndNumber == arraySequenceSeqSetupStruct[0].end_sequence_num) fgDataNoChange = true;
                        // The new end number is validated together with the stored start number,
                        // the mirror of the start check.
                        fgRightInput = GlobalVar.fg_check_start_end_sequence_number(arraySequenceSeqSetupStruct[0].start_sequence_num, iEndNumber);
                        if (fgRightInput) arraySequenceSeqSetupStruct[0].end_sequence_num = iEndNumber;
                        textBox_sequence_endSequence.Text = arraySequenceSeqSetupStruct[0].end_sequence_num.ToString();            // all the same
                        break;

                    default:
                        // An unexpected input type is only logged.
                        System.Diagnostics.Debug.WriteLine("### Multi ### Multi_sequence_set_user_input() error!");
                        break;
                }

                // A valid, changed value greys out the start picture box. Unlike the din commit,
                // no max-time recalculation follows.
                if (fgRightInput && (!fgDataNoChange))
                {
                    pictureBox_sequence_start.Enabled = false;
                    pictureBox_sequence_start.Image = Properties.Resources.button_play_grey_x48;
                }
                if (fgRightInput)
                {
                    // A valid value is sent to the checked devices with its own type, even when
                    // unchanged.
                    fg_sequence_set_one_sequence_parameter(type);
                }
            }
            catch
            {
                // An exception during the commit is only logged, and nothing further is sent.
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_sequence_set_user_input() exception!");
            }
        }

        private void textBox_sequence_voltage_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the step voltage and suppresses the key in the TextBox.
            if (e.KeyCode == Keys.Return)                                  // If input Enter (Return)  
            {
                e.Handled = true;                                          // === TextBox key-in suppress Enter key ===
                e.SuppressKeyPress = true;
                fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.VOLTAGE);
            }
        }
        private void textBox_sequence_voltage_Leave(object sender, EventArgs e)
        {
            // A focus loss commits the step voltage.
            fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.VOLTAGE);
        }

        private void textBox_sequence_current_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the step current.
            if (e.KeyCode == Keys.Return)                                  // If input Enter (Return)  
            {
                e.Handled = true;                                          // === TextBox key-in suppress Enter key ===
                e.SuppressKeyPress = true;
                fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.CURRENT);
            }
        }
        private void textBox_sequence_current_Leave(object sender, EventArgs e)
        {
            // A focus loss commits the step current.
            fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.CURRENT);
        }

        private void textBox_sequence_power_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the step power.
            if (e.KeyCode == Keys.Return)                                  // If input Enter (Return)  
            {
                e.Handled = true;                                          // === TextBox key-in suppress Enter key ===
                e.SuppressKeyPress = true;
                fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.POWER);
            }
        }
        private void textBox_sequence_power_Leave(object sender, EventArgs e)
        {
            // A focus loss commits the step power.
            fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.POWER);
        }

        private void textBox_sequence_time_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the step time.
            if (e.KeyCode == Keys.Return)                                  // If input Enter (Return)  
            {
                e.Handled = true;                                          // === TextBox key-in suppress Enter key ===
                e.SuppressKeyPress = true;
                fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.TIME);
            }
        }
        private void textBox_sequence_time_Leave(object sender, EventArgs e)
        {
            // A focus loss commits the step time.
            fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.TIME);
        }

        private void textBox_sequence_cycle_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the table-wide cycle count.
            if (e.KeyCode == Keys.Return)                                  // If input Enter (Return)  
            {
                e.Handled = true;                                          // === TextBox key-in suppress Enter key ===
                e.SuppressKeyPress = true;
                fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.CYCLES);
            }
        }
        private void textBox_sequence_cycle_Leave(object sender, EventArgs e)
        {
            // A focus loss commits the table-wide cycle count.
            fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.CYCLES);
        }

        private void textBox_sequence_startSequence_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the start sequence number.
            if (e.KeyCode == Keys.Return)                                  // If input Enter (Return)  
            {
                e.Handled = true;                                          // === TextBox key-in suppress Enter key ===
                e.SuppressKeyPress = true;
                fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.START_SEQUENCE);
            }
        }
        private void textBox_sequence_startSequence_Leave(object sender, EventArgs e)
        {
            // A focus loss commits the start sequence number.
            fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.START_SEQUENCE);
        }

        private void textBox_sequence_endSequence_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the end sequence number.
            if (e.KeyCode == Keys.Return)                                  // If input Enter (Return)  
            {
                e.Handled = true;                                          // === TextBox key-in suppress Enter key ===
                e.SuppressKeyPress = true;
                fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.END_SEQUENCE);
            }
        }
        private void textBox_sequence_endSequence_Leave(object sender, EventArgs e)
        {
            // A focus loss commits the end sequence number.
            fg_sequence_set_user_input(GlobalVar.SequenceUserInputType.END_SEQUENCE);
        }

        /// <summary>
        /// Read setup data from user selected txt file into setup structure array.
        /// </summary>
        /// <param name="file_name">The name of setup data file</param>
        /// <returns></returns>
        private bool fg_sequence_load_setup_from_file_to_setupStructArray(string file_name)
        {
            // Fills the 100-row table from a file, one line per row in the order volts, amps,
            // watts, time. Each accepted row is sent to the devices as soon as it is stored.
            float tempV = 0;
            float tempA = 0;
            float tempW = 0;
            float tempT = 0;

            string read_line_text = "";
            string temp_string = "";
            double TempDouble = 0;
            bool fg_First = false;

            string para_separator_temp = "";

            try
            {
                // Errors are collected across the whole file and the list is never emptied inside
                // the loop. Once any row adds an error, that row and every later row are left
                // unstored, although later rows are still checked and their errors still reported.
                List<string> listError = new List<string>();
                listError.Clear();

                StreamReader sr = new StreamReader(File.OpenRead(file_name));

                // The step number is saved because the loop sets sequence_number to each row it
                // stores, so the sends aim at that row. It is restored once the loop ends.
                int backup_sequence_num = arraySequenceSeqSetupStruct[0].sequence_number;
                // Exactly 100 lines are read. At end of file, ReadLine returns null and the Split
                // call throws. That leads to the load error message, and rows already stored stay
                // stored and sent.
                for (int count = 0; count < 100; count++)
                {
                    read_line_text = sr.ReadLine();

                    if (fg_First == false)
                    {
                        fg_First = true;
                        // Only the first line decides the separator for the whole file: a comma
                        // when get_config_file_format accepts it, otherwise a semicolon.
                        if (GlobalVar.get_config_file_format(read_line_text) == true) para_separator_temp = ",";
                        else para_separator_temp = ";";
                    }

                    // A line with fewer than four fields makes the indexing below throw, which
                    // ends the load through the catch. Fields after the fourth are ignored.
                    string[] iyr = read_line_text.Split(para_separator_temp.ToCharArray());
                
                    // Each of the four fields has its decimal point swapped before float.Parse,
                    // which reads with the current culture.
                    iyr[0] = iyr[0].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    iyr[1] = iyr[1].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    iyr[2] = iyr[2].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    iyr[3] = iyr[3].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                    tempV = float.Parse(iyr[0]);
                    tempA = float.Parse(iyr[1]);
                    tempW = float.Parse(iyr[2]);
                    tempT = float.Parse(iyr[3]);
                    TempDouble = System.Convert.ToDouble(iyr[3]);

                    // A time below 1 is raised to 1 before the range checks. For example, 0.4
                    // becomes 1.
                    if (tempT < 1) tempT = 1;           // at least 1ms
                    // A time above 36000000 is reported with the 1-based row number, so the first
                    // line is reported as row 1.
                    if (tempT > 36000000)               // max is 10 hours 
                    {
                        temp_string = fg_make_an_error_message(count + 1, GlobalVar.language_general_value_out_of_range);
                        listError.Add(temp_string);
                    }
                    if (tempT < 1)
                    {
                        temp_string = fg_make_an_error_message(count + 1, GlobalVar.language_general_value_out_of_range);
                        listError.Add(temp_string);
                    }
                    
                    // Volts, amps and watts are each compared with their _102 limit. One row can
                    // add up to three messages, one per field over its limit.
                    if (tempV > multi_nominal_voltage_102)
                    {
                        temp_string = fg_make_an_error_message(count + 1, GlobalVar.language_general_value_out_of_range);
                        listError.Add(temp_string);
                    }
                    if (tempA > multi_nominal_current_102)
                    {
                        temp_string = fg_make_an_error_message(count + 1, GlobalVar.language_general_value_out_of_range);
                        listError.Add(temp_string);
                    }
                    if (tempW > multi_nominal_power_102)
                    {
                        temp_string = fg_make_an_error_message(count + 1, GlobalVar.language_general_value_out_of_range);
                        listError.Add(temp_string);
                    }

                    // A row is stored only while no error has been recorded anywhere so far in the
                    // file.
                    if (listError.Count == 0)
                    {
                        arraySequenceSeqSetupStruct[count].voltage = tempV;
                        arraySequenceSeqSetupStruct[count].current = tempA;
                        arraySequenceSeqSetupStruct[count].power = tempW;
                        arraySequenceSeqSetupStruct[count].time = tempT;

                        // Pointing sequence_number at the stored row lets the five sends below
                        // carry that row to the devices. SEQUENCE_NUM goes first, then the four
                        // values.
                        arraySequenceSeqSetupStruct[0].sequence_number = count + 1;             // 1~100
                        fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType.SEQUENCE_NUM);
                        fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType.VOLTAGE);
                        fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType.CURRENT);
                        fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType.POWER);
                        fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType.TIME);
                    }
                }

                // The user's selected step is put back after all 100 rows, so the display and
                // later edits return to it.
                arraySequenceSeqSetupStruct[0].sequence_number = backup_sequence_num;

                // file error case
                if (listError.Count > 0)
                {
                    // The dialog receives the full error list and the file name, is shown modally,
                    // and is disposed after it closes.
                    Seq_File_Error myMessageBox = new Seq_File_Error();
                    myMessageBox.listError = listError;
                    myMessageBox.error_file_name = file_name;
                    myMessageBox.ShowDialog();
                    myMessageBox.Dispose();

                    // On the error path the reader is closed and false is returned, even though
                    // earlier rows may already be stored and sent.
                    sr.Close();
                    return false;
                }

                sr.Close();
                return true;
            }
            catch
            {
                // A missing file, a short file or a number that cannot be parsed ends here with
                // the load error message and false.
                System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_load_file_err);
                return false;
            }
        }

        /// <summary>
        /// Turns all 100 table rows into strings in arraySequenceSeqSetupString, in the same V, A,
        /// W, T order the loader reads.
        /// </summary>
        private bool fg_sequence_read_setupStructArray_to_string_array()
        {
            float tempV = 0;
            float tempA = 0;
            float tempW = 0;
            float tempT = 0;

            string read_string = "";

            for (int count = 0; count < 100; count++)
            {
                tempV = arraySequenceSeqSetupStruct[count].voltage;
                tempA = arraySequenceSeqSetupStruct[count].current;
                tempW = arraySequenceSeqSetupStruct[count].power;
                tempT = arraySequenceSeqSetupStruct[count].time;

                // ToString formats with the current culture, so the decimal separator depends on
                // the system settings.
                string strV = tempV.ToString();                 // "." or ","
                string strA = tempA.ToString();                 // "." or ","
                string strW = tempW.ToString();                 // "." or ","
                string strT = tempT.ToString();                 // "." or ","
                
                // The config decimal-point swap then replaces config_wrong_decimal_point with
                // config_right_decimal_point in each value.
                strV = strV.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                strA = strA.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                strW = strW.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                strT = strT.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                // Each value is followed by a semicolon, including the last. For example, V 12.5,
                // A 3, W 37.5 and T 1000 give 12.5;3;37.5;1000; when the point is '.'. The output
                // always uses semicolons, whereas the loader may read commas depending on the
                // first line.
                read_string = strV + ";";                       // V
                read_string = read_string + strA + ";";         // A
                read_string = read_string + strW + ";";         // W
                read_string = read_string + strT + ";";         // T
                arraySequenceSeqSetupString[count] = read_string;
            }

            // Every row is written without any check, and the result is true in every case.
            return true;
        }

    }
}
