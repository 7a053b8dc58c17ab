using System;
using System.Windows.Forms;
using System.Drawing;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        //--------------------------------------  Start Ramp  ---------------------------------------
        private void fg_ramp_change_U_I_maximum_dispaly()
        {
            // Sets the unit labels and the allowed-range labels. The range is symmetric about zero
            // only when negative output is supported and current mode is active; for example,
            // nominal 40 gives "(-40 - 40)", and otherwise "(0 - 40)". Any exception is only
            // logged.
            try
            {
                String temp_str = "";
                if (arrayRampSeqSetupStruct_temp[0].mode_u) temp_str = GlobalVar.language_general_v;
                else temp_str = "A";
                label_ramp_start_dc_range.Text = temp_str;
                label_ramp_end_dc_range.Text = temp_str;
                if (fg_psb_negative_support && !(arrayRampSeqSetupStruct_temp[0].mode_u))
                {
                    float temp_offset_min = -fg_nominal;
                    float temp_offset_max = fg_nominal;
                    label_ramp_dc_start_min_max.Text = "(" + temp_offset_min.ToString() + " - " + temp_offset_max.ToString() + ")";
                    label_ramp_dc_end_min_max.Text = "(" + temp_offset_min.ToString() + " - " + temp_offset_max.ToString() + ")";
                }
                else
                {
                    label_ramp_dc_start_min_max.Text = "(0 - " + fg_nominal.ToString() + ")";
                    label_ramp_dc_end_min_max.Text = "(0 - " + fg_nominal.ToString() + ")";
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_ramp_change_U_I_maximum_dispaly() exception!");
            }
        }
        private void fg_ramp_set_outputType_nominal_structPointer()
        {
            if (arrayRampSeqSetupStruct_temp[0].mode_u)
            {
                arrayRampSeqSetupStruct_temp = arrayRampSeqSetupStruct_U;
                fg_ramp_output_type = GlobalVar.Output_Type.Voltage;
                fg_nominal = fg_nominal_voltage;
            }
            else
            {
                arrayRampSeqSetupStruct_temp = arrayRampSeqSetupStruct_I;
                fg_ramp_output_type = GlobalVar.Output_Type.Current;
                fg_nominal = fg_nominal_current;
            }
        }
        private void fg_ramp_refresh_sequence_setup_data_display()
        {
            try
            {
                // The pointer and fg_nominal must be current before reading, or the values of the
                // other mode would be formatted with the wrong nominal.
                fg_ramp_set_outputType_nominal_structPointer();
                // The start level is read from entry 0 and the end level from entry 1, because
                // that is where fg_ramp_set_user_input stores them. Times 1 and 2 are the
                // durations of entries 0 and 1.
                float temp_start_offset = arrayRampSeqSetupStruct_temp[0].startOffset;
                float temp_end_offset = arrayRampSeqSetupStruct_temp[1].endOffset;
                float temp_time1 = arrayRampSeqSetupStruct_temp[0].time;
                float temp_time2 = arrayRampSeqSetupStruct_temp[1].time;
                String temp_str = GlobalVar.get_string_with_right_digit_point(fg_ramp_output_type, fg_nominal, temp_start_offset);
                textBox_ramp_startDcOffset.Text = temp_str;
                temp_str = GlobalVar.get_string_with_right_digit_point(fg_ramp_output_type, fg_nominal, temp_end_offset);
                textBox_ramp_endDcOffset.Text = temp_str;
                temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, temp_time1, 0);
                textBox_ramp_time1.Text = temp_str;
                temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, temp_time2, 0);
                textBox_ramp_time2.Text = temp_str;
                fg_ramp_change_U_I_maximum_dispaly();
                fg_show_max_time();
            }
            catch
            {
                // An exception, such as a temp array with fewer than two entries, is only logged,
                // and the boxes filled before it keep their new text.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_ramp_refresh_sequence_setup_data_display() exception!");
            }
        }
        private void radioBtn_ramp_mode_U_CheckedChanged(object sender, EventArgs e)
        {
            // While timer1_first_tick is set, the handler returns, so setting the buttons then
            // does not touch the arrays or the device.
            if (timer1_first_tick)      return;
            // Both arrays get the flag, so the pointer switch in the refresh below finds the new
            // mode whichever array temp points to now.
            arrayRampSeqSetupStruct_U[0].mode_u = radioBtn_ramp_mode_U.Checked;
            arrayRampSeqSetupStruct_I[0].mode_u = radioBtn_ramp_mode_U.Checked;
            fg_mode_u = radioBtn_ramp_mode_U.Checked;
            radioBtn_ramp_mode_I.Checked = !radioBtn_ramp_mode_U.Checked;
            fg_ramp_refresh_sequence_setup_data_display();
            // The start picture box is disabled and greyed after a mode switch, as after any
            // changed input.
            pictureBox_ramp_start.Enabled = false;
            pictureBox_ramp_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            // The array sent is the one just selected by the refresh. The fixed code 11 goes in
            // the slot where input edits pass their input type.
            GlobalVar.mDeviceInfo.fg_ramp_set_one_sequence_parameter(device_index, 11, arrayRampSeqSetupStruct_temp);
        }
        private void radioBtn_ramp_mode_I_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick)      return;
            // Only the current temp array and the U button are updated here. If U's state changes,
            // U's handler does the pointer switch, refresh and device send.
            arrayRampSeqSetupStruct_temp[0].mode_u = !radioBtn_ramp_mode_I.Checked;
            radioBtn_ramp_mode_U.Checked = !radioBtn_ramp_mode_I.Checked;
        }
        private void fg_ramp_set_struct_array_for_offset_change()
        {
            // Rebuilds all three entries from the two stored levels, so temp must have at least
            // three entries. For example, start 2 and end 10 give entry 0 from 2 to 2, entry 1
            // from 2 to 10, and entry 2 from 10 to 10.
            float start_offset = arrayRampSeqSetupStruct_temp[0].startOffset;
            float end_offset = arrayRampSeqSetupStruct_temp[1].endOffset;
            arrayRampSeqSetupStruct_temp[0].startOffset = start_offset;
            arrayRampSeqSetupStruct_temp[0].endOffset = start_offset;
            arrayRampSeqSetupStruct_temp[1].startOffset = start_offset;
            arrayRampSeqSetupStruct_temp[1].endOffset = end_offset;
            arrayRampSeqSetupStruct_temp[2].startOffset = end_offset;
            arrayRampSeqSetupStruct_temp[2].endOffset = end_offset;
        }
        private void fg_ramp_set_user_input(GlobalVar.ArbitraryUserInputType type)
        {
            // happy_flag stays true unless a GlobalVar check rejects the value. For a type not
            // handled in the switch it also stays true, so the start box is greyed and the device
            // call is still made.
            Boolean happy_flag = true; // default is true
            // enter_as_old_value marks a value equal to the stored one. Such a value is still sent
            // to the device but does not grey the start box.
            Boolean enter_as_old_value = false; // in this case no need to return a falase to  pictureBox_ramp_start.Enabled = false;
            String user_input_str1 = "";
            String user_input_str2 = "";
            Single inputSingle = 0;       // for both dc and Time
            double inputDouble = 0;      // for both Time
            String fg_display_str = "";
            
            try
            {
                fg_ramp_set_outputType_nominal_structPointer();
                switch (type)
                {
                    case GlobalVar.ArbitraryUserInputType.START_OFFSET:
                        {
                            user_input_str2 = textBox_ramp_startDcOffset.Text;
                            user_input_str1 = user_input_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            try { inputSingle = (Single)Convert.ToDouble(user_input_str1); }
                            catch
                            {
                                fg_display_str = GlobalVar.get_string_with_right_digit_point(this.fg_ramp_output_type, this.fg_nominal, this.arrayRampSeqSetupStruct_temp[0].startOffset);
                                textBox_ramp_startDcOffset.Text = fg_display_str;
                                return;
                            }
                            if (inputSingle == arrayRampSeqSetupStruct_temp[0].startOffset) enter_as_old_value = true;
                            // The check gets the new start level with the stored end level, the
                            // nominal, negative support and the mode.
                            happy_flag = GlobalVar.fg_ramp_check_offset(inputSingle, arrayRampSeqSetupStruct_temp[1].endOffset, fg_nominal, fg_psb_negative_support, arrayRampSeqSetupStruct_temp[0].mode_u);
                            if (happy_flag)
                            {
                                arrayRampSeqSetupStruct_temp[0].startOffset = inputSingle;
                                // Rebuilding the entries here spreads the new start level into
                                // entries 0 and 1.
                                fg_ramp_set_struct_array_for_offset_change();
                                fg_ramp_change_U_I_maximum_dispaly();
                            }
                            // The box is always rewritten from the stored value, so rejected input
                            // reverts to the last accepted level.
                            fg_display_str = GlobalVar.get_string_with_right_digit_point(this.fg_ramp_output_type, this.fg_nominal, this.arrayRampSeqSetupStruct_temp[0].startOffset);
                            textBox_ramp_startDcOffset.Text = fg_display_str;
                            break;
                        }
                    case GlobalVar.ArbitraryUserInputType.END_OFFSET:
                        {
                            user_input_str2 = textBox_ramp_endDcOffset.Text;
                            user_input_str1 = user_input_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            try { inputSingle = (Single)Convert.ToDouble(user_input_str1); }
                            catch
                            {
                                fg_display_str = GlobalVar.get_string_with_right_digit_point(this.fg_ramp_output_type, this.fg_nominal, this.arrayRampSeqSetupStruct_temp[1].endOffset);
                                textBox_ramp_endDcOffset.Text = fg_display_str;
                                return;
                            }
                            if (inputSingle == arrayRampSeqSetupStruct_temp[1].endOffset) enter_as_old_value = true;
                            // This check mirrors the start case, pairing the stored start level
                            // with the new end level.
                            happy_flag = GlobalVar.fg_ramp_check_offset(arrayRampSeqSetupStruct_temp[0].startOffset, inputSingle, fg_nominal, fg_psb_negative_support, arrayRampSeqSetupStruct_temp[0].mode_u);
                            if (happy_flag)
                            {
                                arrayRampSeqSetupStruct_temp[1].endOffset = inputSingle;
                                fg_ramp_set_struct_array_for_offset_change();
                                fg_ramp_change_U_I_maximum_dispaly();
                            }
                            fg_display_str = GlobalVar.get_string_with_right_digit_point(this.fg_ramp_output_type, this.fg_nominal, this.arrayRampSeqSetupStruct_temp[1].endOffset);
                            textBox_ramp_endDcOffset.Text = fg_display_str;
                            break;
                        }
                    case GlobalVar.ArbitraryUserInputType.TIME1:
                        {
                            user_input_str2 = textBox_ramp_time1.Text;
                            user_input_str1 = user_input_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            // The text is parsed twice: the float is stored and compared, while
                            // the double goes to the time check.
                            try { inputSingle = Convert.ToSingle(user_input_str1); inputDouble = Convert.ToDouble(user_input_str1); }
                            catch
                            {
                                // Unlike the offset boxes, a time that cannot be parsed shows a
                                // message before the box is restored and the method returns.
                                System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_integerErr);
                                inputDouble = (double)arrayRampSeqSetupStruct_temp[0].time;
                                fg_display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)inputDouble, 0);
                                textBox_ramp_time1.Text = fg_display_str;
                                return;
                            }
                            if (inputSingle == arrayRampSeqSetupStruct_temp[0].time) enter_as_old_value = true;
                            // The check gets sequence index 1 and the whole array, so it can weigh
                            // the new time against the other entries.
                            happy_flag = GlobalVar.fg_ramp_check_sequence_time(inputDouble, 1, fg_nominal, fg_minimum_time_ms, device_index, arrayRampSeqSetupStruct_temp);
                            if (happy_flag) arrayRampSeqSetupStruct_temp[0].time = inputSingle;
                            // The box is rewritten from the stored time, so a rejected time shows
                            // the previous value.
                            inputDouble = (double)arrayRampSeqSetupStruct_temp[0].time;
                            fg_display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)inputDouble, 0);
                            textBox_ramp_time1.Text = fg_display_str;
                            break;
                        }
                    case GlobalVar.ArbitraryUserInputType.TIME2:
                        {
                            user_input_str2 = textBox_ramp_time2.Text;
                            user_input_str1 = user_input_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            try { inputSingle = Convert.ToSingle(user_input_str1); inputDouble = Convert.ToDouble(user_input_str1); }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_integerErr);
                                inputDouble = (double)arrayRampSeqSetupStruct_temp[1].time;
                                fg_display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)inputDouble, 0);
                                textBox_ramp_time2.Text = fg_display_str;
                                return;
                            }
                            if (inputSingle == arrayRampSeqSetupStruct_temp[1].time) enter_as_old_value = true;
                            // Time 2 is checked as sequence index 2 and stored in entry 1.
                            happy_flag = GlobalVar.fg_ramp_check_sequence_time(inputDouble, 2, fg_nominal, fg_minimum_time_ms, device_index, arrayRampSeqSetupStruct_temp);
                            if (happy_flag) arrayRampSeqSetupStruct_temp[1].time = inputSingle;
                            inputDouble = (double)arrayRampSeqSetupStruct_temp[1].time;
                            fg_display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)inputDouble, 0);
                            textBox_ramp_time2.Text = fg_display_str;
                            break;
                        }
                    default: System.Diagnostics.Debug.WriteLine("### FG ### fg_ramp_set_user_input() error!"); break;
                }
                // Only an accepted and changed value disables and greys the start box and
                // refreshes the maximum-time display.
                if (happy_flag && !enter_as_old_value)
                {
                    pictureBox_ramp_start.Enabled = false;
                    pictureBox_ramp_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                    fg_show_max_time();
                }
                // Every accepted value is sent, even an unchanged one, with the input type as the
                // parameter code. Pressing Return and then leaving the box commits twice; the
                // second pass sees the stored value and only repeats the send.
                if (happy_flag) GlobalVar.mDeviceInfo.fg_ramp_set_one_sequence_parameter(device_index, (int)type, arrayRampSeqSetupStruct_temp);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_ramp_set_user_input() exception!");
            }
        }
        private void textBox_ramp_startDcOffset_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled and suppressing it keeps Return from being passed on to
                // the text box after the value is committed.
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_ramp_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
            }
        }
        /// <summary>
        /// Leaving the box commits the value as well, so typed text takes effect without pressing
        /// Return.
        /// </summary>
        private void textBox_ramp_startDcOffset_Leave(object sender, EventArgs e)
        {
            fg_ramp_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
        }
        private void textBox_ramp_endDcOffset_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_ramp_set_user_input(GlobalVar.ArbitraryUserInputType.END_OFFSET);
            }
        }
        private void textBox_ramp_endDcOffset_Leave(object sender, EventArgs e)
        {
            fg_ramp_set_user_input(GlobalVar.ArbitraryUserInputType.END_OFFSET);
        }
        private void textBox_ramp_time1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_ramp_set_user_input(GlobalVar.ArbitraryUserInputType.TIME1);
            }
        }
        private void textBox_ramp_time1_Leave(object sender, EventArgs e)
        {
            fg_ramp_set_user_input(GlobalVar.ArbitraryUserInputType.TIME1);
        }
        private void textBox_ramp_time2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_ramp_set_user_input(GlobalVar.ArbitraryUserInputType.TIME2);
            }
        }
        private void textBox_ramp_time2_Leave(object sender, EventArgs e)
        {
            fg_ramp_set_user_input(GlobalVar.ArbitraryUserInputType.TIME2);
        }
        private void fg_ramp_set_tabPage_button_textbox_enable()
        {
            // Every setting control is disabled while fg_is_running is true. The load button stays
            // disabled whenever fg_access_mode is 1, whether or not the generator is running.
            Boolean enable_disable_setting_items = false;
            enable_disable_setting_items = !fg_is_running;
            radioBtn_ramp_mode_U.Enabled = enable_disable_setting_items;
            radioBtn_ramp_mode_I.Enabled = enable_disable_setting_items;
            textBox_ramp_startDcOffset.Enabled = enable_disable_setting_items;
            textBox_ramp_endDcOffset.Enabled = enable_disable_setting_items;
            textBox_ramp_time1.Enabled = enable_disable_setting_items;
            textBox_ramp_time2.Enabled = enable_disable_setting_items;
            if (fg_access_mode == 1) button_ramp_load.Enabled = false;
            else button_ramp_load.Enabled = enable_disable_setting_items;
        }
        //----------------------------------- End Ramp -----------------------------------
    }
}
