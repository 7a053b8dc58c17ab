using System;
using System.Windows.Forms;
using System.Timers;
using System.IO.Ports;
using System.Drawing;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /* ========== Multi Rectangle ========== */

        private void radioBtn_rectangle_mode_U_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick == true) return; /* ignore the first run */

            /* Use U */
            arrayRectangleSeqSetupStruct_U[0].mode_u = radioBtn_rectangle_mode_U.Checked;
            arrayRectangleSeqSetupStruct_I[0].mode_u = radioBtn_rectangle_mode_U.Checked;
            fg_mode_u = radioBtn_rectangle_mode_U.Checked;

            /* U mode changed */
            radioBtn_rectangle_mode_I.Checked = !radioBtn_rectangle_mode_U.Checked;
            fg_rectangle_refresh_sequence_setup_data_display();

            pictureBox_rectangle_start.Enabled = false;
            pictureBox_rectangle_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;

            fg_rectangle_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.MODE_U);
        }

        private void radioBtn_rectangle_mode_I_CheckedChanged(object sender, EventArgs e)
        {
            /* ignore the first run */
            if (multi_timer_first_tick == true) return;

            arrayRectangleSeqSetupStruct_temp[0].mode_u = !radioBtn_rectangle_mode_I.Checked;
            radioBtn_rectangle_mode_U.Checked = !radioBtn_rectangle_mode_I.Checked;
        }

        void fg_rectangle_set_struct_array_for_amplitude_change()
        {
            arrayRectangleSeqSetupStruct_temp[0].startOffset = fg_rectangle_offset + fg_rectangle_amplitude;
            arrayRectangleSeqSetupStruct_temp[0].endOffset = fg_rectangle_offset + fg_rectangle_amplitude;
        }

        void fg_rectangle_set_struct_array_for_offset_change()
        {
            arrayRectangleSeqSetupStruct_temp[0].startOffset = fg_rectangle_offset + fg_rectangle_amplitude;
            arrayRectangleSeqSetupStruct_temp[0].endOffset = fg_rectangle_offset + fg_rectangle_amplitude;

            arrayRectangleSeqSetupStruct_temp[1].startOffset = fg_rectangle_offset;
            arrayRectangleSeqSetupStruct_temp[1].endOffset = fg_rectangle_offset;
        }

        void fg_rectangle_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType type)
        {
            try
            {
                int device_index = 0;

                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                    {
                        break;
                    }
                    else
                    {
                        device_index = (int)(row.Tag);
                        if (device_index == 9999) continue;

                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index) == true) continue;

                        if (Convert.ToBoolean(row.Cells[0].Value) == true)
                        {
                            GlobalVar.mDeviceInfo.fg_rectangle_set_one_sequence_parameter(device_index, (int)type, arrayRectangleSeqSetupStruct_temp);
                        }
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_rectangle_set_one_sequence_parameter() exception!");
            }
        }

        void fg_rectangle_set_user_input(GlobalVar.ArbitraryUserInputType type)
        {
            bool flag_ok = true;
            bool flag_equal = false;

            string temp_buffer = "";
            string str_orig = "";

            float temp_amplitude = 0f;
            float temp_offset = 0f;
            float temp_time = 0f;
            double temp_time_d = 0d;

            string tempText = "";

            fg_rectangle_set_outputType_nominal_structPointer();
            try
            {
                switch (type)
                {
                    case (GlobalVar.ArbitraryUserInputType.START_AMPLITUDE):
                        str_orig = textBox_rectangle_amplitude.Text;
                        temp_buffer = str_orig.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_amplitude = (float)Convert.ToDouble(temp_buffer);
                        }
                        catch
                        {
                            tempText = GlobalVar.get_string_with_right_digit_point(fg_rectangle_output_type, multi_nominal, fg_rectangle_amplitude);
                            textBox_rectangle_amplitude.Text = tempText;
                            return;
                        }

                        if (temp_amplitude == fg_rectangle_amplitude) flag_equal = true;

                        flag_ok = GlobalVar.fg_rectangle_check_amplitude_offset(temp_amplitude, fg_rectangle_offset, multi_nominal, fg_psb_negative_support, arrayRectangleSeqSetupStruct_temp[0].mode_u);
                        if (flag_ok == true)
                        {
                            fg_rectangle_amplitude = temp_amplitude;
                            arrayRectangleSeqSetupStruct_temp[0].startAmplitude = temp_amplitude;
                            fg_rectangle_set_struct_array_for_amplitude_change();
                            fg_rectangle_change_U_I_maximum_dispaly();
                        }
                        tempText = GlobalVar.get_string_with_right_digit_point(fg_rectangle_output_type, multi_nominal, fg_rectangle_amplitude);
                        textBox_rectangle_amplitude.Text = tempText;
                        break;

                    case (GlobalVar.ArbitraryUserInputType.START_OFFSET):
                        str_orig = textBox_rectangle_offset.Text;
                        temp_buffer = str_orig.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_offset = (float)Convert.ToDouble(temp_buffer);
                        }
                        catch
                        {
                            tempText = GlobalVar.get_string_with_right_digit_point(fg_rectangle_output_type, multi_nominal, fg_rectangle_offset);
                            textBox_rectangle_offset.Text = tempText;
                            return;
                        }

                        if (temp_offset == fg_rectangle_offset) flag_equal = true;

                        flag_ok = GlobalVar.fg_rectangle_check_amplitude_offset(fg_rectangle_amplitude, temp_offset, multi_nominal, fg_psb_negative_support, arrayRectangleSeqSetupStruct_temp[0].mode_u);
                        if (flag_ok == true)
                        {
                            fg_rectangle_offset = temp_offset;
                            arrayRectangleSeqSetupStruct_temp[1].endOffset = temp_offset;
                            fg_rectangle_set_struct_array_for_offset_change();
                            fg_rectangle_change_U_I_maximum_dispaly();
                        }
                        tempText = GlobalVar.get_string_with_right_digit_point(fg_rectangle_output_type, multi_nominal, fg_rectangle_offset);
                        textBox_rectangle_offset.Text = tempText;
                        break;

                    case (GlobalVar.ArbitraryUserInputType.TIME1):
                        str_orig = textBox_rectangle_time1.Text;
                        // V1.51 change textbox to localize
                        temp_buffer = str_orig.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_time = (float)Convert.ToSingle(temp_buffer);
                            temp_time_d = (double)Convert.ToDouble(temp_buffer);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            tempText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayRectangleSeqSetupStruct_temp[0].time, 0f);
                            textBox_rectangle_time1.Text = tempText;
                            return;
                        }

                        if (temp_time == arrayRectangleSeqSetupStruct_temp[0].time) flag_equal = true;

                        flag_ok = GlobalVar.fg_rectangle_check_sequence_time(temp_time_d, 1, fg_minimum_time_ms, selected_device_index, arrayRectangleSeqSetupStruct_temp);
                        if (flag_ok == true) arrayRectangleSeqSetupStruct_temp[0].time = temp_time;

                        tempText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayRectangleSeqSetupStruct_temp[0].time, 0f);
                        textBox_rectangle_time1.Text = tempText;
                        break;

                    case (GlobalVar.ArbitraryUserInputType.TIME2):
                        str_orig = textBox_rectangle_time2.Text;
                        temp_buffer = str_orig.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_time = (float)Convert.ToSingle(temp_buffer);
                            temp_time_d = (double)Convert.ToDouble(temp_buffer);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            tempText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayRectangleSeqSetupStruct_temp[1].time, 0f);
                            textBox_rectangle_time2.Text = tempText;
                            return;
                        }

                        if (temp_time == arrayRectangleSeqSetupStruct_temp[1].time) flag_equal = true;

                        flag_ok = GlobalVar.fg_rectangle_check_sequence_time(temp_time_d, 2, fg_minimum_time_ms, selected_device_index, arrayRectangleSeqSetupStruct_temp);
                        if (flag_ok == true) arrayRectangleSeqSetupStruct_temp[1].time = temp_time;

                        tempText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayRectangleSeqSetupStruct_temp[1].time, 0f);
                        textBox_rectangle_time2.Text = tempText;
                        break;

                    default:
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Multi ### Multi_rectangle_set_user_input() error!");
#endif
                        break;
                } /* switch (type) */

                if ((flag_ok == true) && (flag_equal == false))
                {
                    pictureBox_rectangle_start.Enabled = false;
                    pictureBox_rectangle_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                }

                if (flag_ok == true) fg_rectangle_set_one_sequence_parameter(type);
            } /* try */
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_rectangle_set_user_input() exception!");
            }
        }

        private void textBox_rectangle_amplitude_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_rectangle_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
            }
        }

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
        void fg_rectangle_set_tabPage_button_textbox_enable()
        {
            /* group for Up-Down */
            bool fg_enable_textbox = !fg_is_running;

            radioBtn_rectangle_mode_U.Enabled = fg_enable_textbox;
            radioBtn_rectangle_mode_I.Enabled = fg_enable_textbox;

            textBox_rectangle_amplitude.Enabled = fg_enable_textbox;
            textBox_rectangle_offset.Enabled = fg_enable_textbox;
            textBox_rectangle_time1.Enabled = fg_enable_textbox;
            textBox_rectangle_time2.Enabled = fg_enable_textbox;

            // V2.23 Load button
            if (multi_access_mode == 1)
                button_rectangle_load.Enabled = false;
            else
                button_rectangle_load.Enabled = fg_enable_textbox;
        }

        /* ========== Multi DIN ========== */

        void fg_din_change_U_I_maximum_dispaly()
        {
            // V1.57 change multi dc unit to be "0 ~ nominal " instead "0 ~40"
            // in V1.58, ch1 and ch2 equal to "0 ~ nominal"
            float max_num_ch1 = multi_nominal;
            float max_num_ch2 = multi_nominal;

            // V1.52 Change the minimum of U/I to "0"
            label_din_start.Text = "(0 - " + max_num_ch1.ToString() + ")";
            label_din_end.Text = "(0 - " + max_num_ch2.ToString() + ")";
        }

        void fg_din_refresh_sequence_setup_data_display()
        {
            try
            {
                int sequence_no = arrayDinSeqSetupStruct_temp[0].sequence_number; // 1~50
                numericUpDown_din_sequence.Value = sequence_no;

                if (sequence_no < 1) sequence_no = 1;
                int index_no = sequence_no - 1;                                      // 0~49

                string tempText = GlobalVar.get_string_with_right_digit_point(fg_din_output_type, multi_nominal, arrayDinSeqSetupStruct_temp[index_no].startOffset);
                textBox_din_offset_start.Text = tempText;
                tempText = GlobalVar.get_string_with_right_digit_point(fg_din_output_type, multi_nominal, arrayDinSeqSetupStruct_temp[index_no].endOffset);
                textBox_din_offset_end.Text = tempText;
                tempText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayDinSeqSetupStruct_temp[index_no].time, 0f);
                textBox_din_time.Text = tempText;

                textBox_din_cycle.Text = arrayDinSeqSetupStruct_temp[0].cycles.ToString();
                tempText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayDinSeqSetupStruct_temp[0].end_time, 0f);
                textBox_din_endTime.Text = tempText;

                fg_din_change_U_I_maximum_dispaly();

                fg_show_max_time();
            } /* try */
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_din_refresh_sequence_setup_data_display() exception!");
            }
        }

        private void numericUpDown_din_sequence_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick == true) return; /* ignore the first run */

            arrayDinSeqSetupStruct_temp[0].sequence_number = (int)numericUpDown_din_sequence.Value;
            fg_din_refresh_sequence_setup_data_display();
            fg_show_max_time();
            fg_din_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.SEQUENCE_NUM);
        }

        void fg_din_set_outputType_nominal_structPointer()
        {
            arrayDinSeqSetupStruct_temp = arrayDinSeqSetupStruct_U;
            fg_din_output_type = GlobalVar.Output_Type.Voltage;
            multi_nominal = multi_nominal_voltage;
        }

        void fg_din_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType type)
        {
            try
            {
                int device_index = 0;

                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                    {
                        break;
                    }
                    else
                    {
                        device_index = (int)(row.Tag);
                        if (device_index == 9999) continue;

                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index) == true) continue;

                        if (Convert.ToBoolean(row.Cells[0].Value) == true)
                        {
                            GlobalVar.mDeviceInfo.fg_din_set_one_sequence_parameter(device_index, (int)type, arrayDinSeqSetupStruct_temp);
                        }
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_din_set_one_sequence_parameter() exception!");
            }
        }

        /* ========== Multi Ramp ========== */

        void fg_ramp_change_U_I_maximum_dispaly()
        {
            string tempUnit = "";
            if (arrayRampSeqSetupStruct_temp[0].mode_u == true)
                tempUnit = GlobalVar.language_general_v;
            else
                tempUnit = "A";

            label_ramp_start_dc_range.Text = tempUnit;
            label_ramp_end_dc_range.Text = tempUnit;

            if ((fg_psb_negative_support == true) && (arrayRampSeqSetupStruct_temp[0].mode_u == false))
            {
                float multi_minus = -multi_nominal;
                float multi_plus = multi_nominal;

                label_ramp_dc_start_min_max.Text = "(" + multi_minus.ToString() + " - " + multi_plus.ToString() + ")";
                label_ramp_dc_end_min_max.Text = "(" + multi_minus.ToString() + " - " + multi_plus.ToString() + ")";
            }
            else
            {
                label_ramp_dc_start_min_max.Text = "(0 - " + multi_nominal.ToString() + ")";
                label_ramp_dc_end_min_max.Text = "(0 - " + multi_nominal.ToString() + ")";
            }
        }

        void fg_ramp_set_outputType_nominal_structPointer()
        {
            if (arrayRampSeqSetupStruct_temp[0].mode_u == true)
            {
                arrayRampSeqSetupStruct_temp = arrayRampSeqSetupStruct_U;

                fg_ramp_output_type = GlobalVar.Output_Type.Voltage;
                multi_nominal = multi_nominal_voltage;
            }
            else
            {
                arrayRampSeqSetupStruct_temp = arrayRampSeqSetupStruct_I;

                fg_ramp_output_type = GlobalVar.Output_Type.Current;
                multi_nominal = multi_nominal_current;
            }
        }

        void fg_ramp_refresh_sequence_setup_data_display()
        {
            try
            {
                fg_ramp_set_outputType_nominal_structPointer();

                float sa_offset = arrayRampSeqSetupStruct_temp[0].startOffset;
                float ea_offset = arrayRampSeqSetupStruct_temp[1].endOffset;
                float time_1 = arrayRampSeqSetupStruct_temp[0].time;
                float time_2 = arrayRampSeqSetupStruct_temp[1].time;

                string tempText = GlobalVar.get_string_with_right_digit_point(fg_ramp_output_type, multi_nominal, sa_offset);
                textBox_ramp_startDcOffset.Text = tempText;

                tempText = GlobalVar.get_string_with_right_digit_point(fg_ramp_output_type, multi_nominal, ea_offset);
                textBox_ramp_endDcOffset.Text = tempText;

                tempText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, time_1, 0f);
                textBox_ramp_time1.Text = tempText;

                tempText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, time_2, 0f);
                textBox_ramp_time2.Text = tempText;

                fg_ramp_change_U_I_maximum_dispaly();

                fg_show_max_time();
            } /* try */
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_ramp_refresh_sequence_setup_data_display() exception!");
            }
        }

        private void radioBtn_ramp_mode_U_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick == true) return; /* ignore the first run */

            arrayRampSeqSetupStruct_U[0].mode_u = radioBtn_ramp_mode_U.Checked;
            arrayRampSeqSetupStruct_I[0].mode_u = radioBtn_ramp_mode_U.Checked;
            fg_mode_u = arrayRampSeqSetupStruct_temp[0].mode_u;

            radioBtn_ramp_mode_I.Checked = !radioBtn_ramp_mode_U.Checked;
            fg_ramp_refresh_sequence_setup_data_display();

            pictureBox_ramp_start.Enabled = false;
            pictureBox_ramp_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;

            fg_ramp_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.MODE_U);
        }

        private void radioBtn_ramp_mode_I_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick == true) return;

            arrayRampSeqSetupStruct_temp[0].mode_u = !radioBtn_ramp_mode_I.Checked;
            radioBtn_ramp_mode_U.Checked = !radioBtn_ramp_mode_I.Checked;
        }

        void fg_ramp_set_struct_array_for_offset_change()
        {
            float ramp_sa_offset = arrayRampSeqSetupStruct_temp[0].startOffset;
            float ramp_ea_offset = arrayRampSeqSetupStruct_temp[1].endOffset;

            arrayRampSeqSetupStruct_temp[0].startOffset = ramp_sa_offset;
            arrayRampSeqSetupStruct_temp[0].endOffset = ramp_sa_offset;

            arrayRampSeqSetupStruct_temp[1].startOffset = ramp_sa_offset;
            arrayRampSeqSetupStruct_temp[1].endOffset = ramp_ea_offset;

            arrayRampSeqSetupStruct_temp[2].startOffset = ramp_ea_offset;
            arrayRampSeqSetupStruct_temp[2].endOffset = ramp_ea_offset;
        }

        void fg_ramp_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType type)
        {
            try
            {
                int device_index = 0;

                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                    {
                        break;
                    }
                    else
                    {
                        device_index = (int)(row.Tag);
                        if (device_index == 9999) continue;

                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index) == true) continue;

                        if (Convert.ToBoolean(row.Cells[0].Value) == true)
                        {
                            /* Only the check device will set */
                            GlobalVar.mDeviceInfo.fg_ramp_set_one_sequence_parameter(device_index, (int)type, arrayRampSeqSetupStruct_temp);
                        }
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_ramp_set_one_sequence_parameter() exception!");
            }
        }

        void fg_ramp_set_user_input(GlobalVar.ArbitraryUserInputType type)
        {
            bool flag_ok = true;
            bool flag_equal = false;

            string temp_buffer = "";
            string str_orig = "";

            float tempFloat = 0f;
            float ramp_time = 0f;
            double temp_time_d = 0d;

            string tempText = "";

            fg_ramp_set_outputType_nominal_structPointer();
            try
            {
                switch (type)
                {
                    case (GlobalVar.ArbitraryUserInputType.START_OFFSET):
                        str_orig = textBox_ramp_startDcOffset.Text;
                        temp_buffer = str_orig.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            tempFloat = (float)Convert.ToDouble(temp_buffer);
                        }
                        catch
                        {
                            tempText = GlobalVar.get_string_with_right_digit_point(fg_ramp_output_type, multi_nominal, arrayRampSeqSetupStruct_temp[0].startOffset);
                            textBox_ramp_startDcOffset.Text = tempText;
                            return;
                        }

                        if (tempFloat == arrayRampSeqSetupStruct_temp[0].startOffset) flag_equal = true;

                        flag_ok = GlobalVar.fg_ramp_check_offset(tempFloat, arrayRampSeqSetupStruct_temp[1].endOffset, multi_nominal, fg_psb_negative_support, arrayRampSeqSetupStruct_temp[0].mode_u);
                        if (flag_ok == true)
                        {
                            arrayRampSeqSetupStruct_temp[0].startOffset = tempFloat;
                            fg_ramp_set_struct_array_for_offset_change();
                            fg_ramp_change_U_I_maximum_dispaly();
                        }
                        tempText = GlobalVar.get_string_with_right_digit_point(fg_ramp_output_type, multi_nominal, arrayRampSeqSetupStruct_temp[0].startOffset);
                        textBox_ramp_startDcOffset.Text = tempText;
                        break;

                    case (GlobalVar.ArbitraryUserInputType.END_OFFSET):
                        str_orig = textBox_ramp_endDcOffset.Text;
                        temp_buffer = str_orig.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            tempFloat = (float)Convert.ToDouble(temp_buffer);
                        }
                        catch
                        {
                            tempText = GlobalVar.get_string_with_right_digit_point(fg_ramp_output_type, multi_nominal, arrayRampSeqSetupStruct_temp[1].endOffset);
                            textBox_ramp_endDcOffset.Text = tempText;
                            return;
                        }
                        if (tempFloat == arrayRampSeqSetupStruct_temp[1].endOffset) flag_equal = true;

                        flag_ok = GlobalVar.fg_ramp_check_offset(arrayRampSeqSetupStruct_temp[0].startOffset, tempFloat, multi_nominal, fg_psb_negative_support, arrayRampSeqSetupStruct_temp[0].mode_u);
                        if (flag_ok == true)
                        {
                            arrayRampSeqSetupStruct_temp[1].endOffset = tempFloat;
                            fg_ramp_set_struct_array_for_offset_change();
                            fg_ramp_change_U_I_maximum_dispaly();
                        }
                        tempText = GlobalVar.get_string_with_right_digit_point(fg_ramp_output_type, multi_nominal, arrayRampSeqSetupStruct_temp[1].endOffset);
                        textBox_ramp_endDcOffset.Text = tempText;
                        break;

                    case (GlobalVar.ArbitraryUserInputType.TIME1):
                        str_orig = textBox_ramp_time1.Text;
                        temp_buffer = str_orig.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            ramp_time = (float)Convert.ToSingle(temp_buffer);
                            temp_time_d = (double)Convert.ToDouble(temp_buffer);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            tempText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayRampSeqSetupStruct_temp[0].time, 0f);
                            textBox_ramp_time1.Text = tempText;
                            return;
                        }

                        if (ramp_time == arrayRampSeqSetupStruct_temp[0].time) flag_equal = true;

                        flag_ok = GlobalVar.fg_ramp_check_sequence_time(temp_time_d, 1, multi_nominal, fg_minimum_time_ms, selected_device_index, arrayRampSeqSetupStruct_temp);
                        if (flag_ok == true) arrayRampSeqSetupStruct_temp[0].time = ramp_time;

                        tempText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayRampSeqSetupStruct_temp[0].time, 0f);
                        textBox_ramp_time1.Text = tempText;
                        break;

                    case (GlobalVar.ArbitraryUserInputType.TIME2):
                        str_orig = textBox_ramp_time2.Text;
                        temp_buffer = str_orig.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            ramp_time = (float)Convert.ToSingle(temp_buffer);
                            temp_time_d = (double)Convert.ToDouble(temp_buffer);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            tempText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayRampSeqSetupStruct_temp[1].time, 0f);
                            textBox_ramp_time2.Text = tempText;
                            return;
                        }

                        if (ramp_time == arrayRampSeqSetupStruct_temp[1].time) flag_equal = true;

                        flag_ok = GlobalVar.fg_ramp_check_sequence_time(temp_time_d, 2, multi_nominal, fg_minimum_time_ms, selected_device_index, arrayRampSeqSetupStruct_temp);
                        if (flag_ok == true) arrayRampSeqSetupStruct_temp[1].time = ramp_time;

                        tempText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayRampSeqSetupStruct_temp[1].time, 0f);
                        textBox_ramp_time2.Text = tempText;
                        break;

                    default:
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Multi ### Multi_ramp_set_user_input() error!");
#endif
                        break;
                } /* switch (type) */

                if ((flag_ok == true) && (flag_equal == false))
                {
                    pictureBox_ramp_start.Enabled = false;
                    pictureBox_ramp_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                    fg_show_max_time();
                }

                if (flag_ok == true) fg_ramp_set_one_sequence_parameter(type);
            } /* try */
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_ramp_set_user_input() exception!");
            }
        }

        private void textBox_ramp_startDcOffset_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_ramp_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
            }
        }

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

        void fg_ramp_set_tabPage_button_textbox_enable()
        {
            /* group for Up-Down */
            bool fg_enable_textbox = !fg_is_running;

            radioBtn_ramp_mode_U.Enabled = fg_enable_textbox;
            radioBtn_ramp_mode_I.Enabled = fg_enable_textbox;

            textBox_ramp_startDcOffset.Enabled = fg_enable_textbox;
            textBox_ramp_endDcOffset.Enabled = fg_enable_textbox;
            textBox_ramp_time1.Enabled = fg_enable_textbox;
            textBox_ramp_time2.Enabled = fg_enable_textbox;

            if (multi_access_mode == 1)
                button_ramp_load.Enabled = false;
            else
                button_ramp_load.Enabled = fg_enable_textbox;
        }
    }
}
