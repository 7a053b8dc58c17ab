using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// Automotive tab of the multi control window: input boxes, file, device and graph buttons.
    /// It follows the FunctionGen automotive tab; settings go to every checked device through
    /// fg_auto_set_one_parameter, reads come from the selected device.
    /// </summary>
    public partial class MultiControl : Form
    {
        #region Automotive input boxes
        /// <summary>
        /// Checks the value typed into one automotive box against the current step (entry
        /// sequence_number - 1; cycles and start/end sequence live in entry 0), stores it, shows it
        /// again and sends it to every checked device.
        /// </summary>
        private void fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType type)
        {
            bool input_valid = true;
            bool no_change = false;
            try
            {
                int sq_seq_num = arrayAutoSetupStruct_U[0].sequence_number;
                if (sq_seq_num < 1) sq_seq_num = 1;
                FGArbitraryParameters step = arrayAutoSetupStruct_U[sq_seq_num - 1];
                FGArbitraryParameters first = arrayAutoSetupStruct_U[0];

                switch (type)
                {
                    case GlobalVar.ArbitraryUserInputType.START_AMPLITUDE:
                    case GlobalVar.ArbitraryUserInputType.END_AMPLITUDE:
                    case GlobalVar.ArbitraryUserInputType.START_OFFSET:
                    case GlobalVar.ArbitraryUserInputType.END_OFFSET:
                        {
                            bool start = (GlobalVar.ArbitraryUserInputType.START_AMPLITUDE == type) || (GlobalVar.ArbitraryUserInputType.START_OFFSET == type);
                            bool amplitude = (GlobalVar.ArbitraryUserInputType.START_AMPLITUDE == type) || (GlobalVar.ArbitraryUserInputType.END_AMPLITUDE == type);
                            TextBox box = amplitude ? (start ? textBox_auto_start_ac : textBox_auto_end_ac) : (start ? textBox_auto_start_dc : textBox_auto_end_dc);
                            float old_value = amplitude ? (start ? step.startAmplitude : step.endAmplitude) : (start ? step.startOffset : step.endOffset);
                            float value;
                            try
                            {
                                value = (float)Convert.ToDouble(box.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point));
                            }
                            catch
                            {
                                box.Text = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, multi_nominal, old_value);
                                return;
                            }
                            if (value == old_value) no_change = true;

                            if (amplitude)
                                input_valid = GlobalVar.fg_arbitrary_check_amplitude(start ? value : step.startAmplitude, start ? step.endAmplitude : value, start, multi_nominal, fg_psb_negative_support, selected_device_index, arrayAutoSetupStruct_U);
                            else
                                input_valid = GlobalVar.fg_arbitrary_check_offset(start ? value : step.startOffset, start ? step.endOffset : value, start, multi_nominal, fg_psb_negative_support, selected_device_index, arrayAutoSetupStruct_U);

                            if (input_valid)
                            {
                                if (amplitude && start) step.startAmplitude = value;
                                else if (amplitude) step.endAmplitude = value;
                                else if (start) step.startOffset = value;
                                else step.endOffset = value;

                                // In a manual user sequence the end offset follows the start offset.
                                if (!amplitude && start && (7 == first.auto_seq_type))
                                    step.endOffset = value;
                                fg_auto_range_refresh();
                            }
                            box.Text = GlobalVar.get_string_with_right_digit_point(fg_auto_output_type, multi_nominal, amplitude ? (start ? step.startAmplitude : step.endAmplitude) : (start ? step.startOffset : step.endOffset));
                            if (!amplitude && start && (7 == first.auto_seq_type))
                                textBox_auto_end_dc.Text = box.Text;
                            break;
                        }

                    case GlobalVar.ArbitraryUserInputType.START_FREQUENCY:
                    case GlobalVar.ArbitraryUserInputType.END_FREQUENCY:
                        {
                            bool start = (GlobalVar.ArbitraryUserInputType.START_FREQUENCY == type);
                            TextBox box = start ? textBox_auto_start_freq : textBox_auto_end_freq;
                            float old_value = start ? step.startFrequency : step.endFrequency;
                            int value_i;
                            if (!int.TryParse(box.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point), out value_i))
                            {
                                MessageBox.Show(GlobalVar.language_fg_integerErr);
                                box.Text = old_value.ToString();
                                return;
                            }
                            float value = value_i;
                            if (value == old_value) no_change = true;
                            input_valid = GlobalVar.fg_arbitrary_check_sequence_frequency_time(start ? value : step.startFrequency, start ? step.endFrequency : value, step.time);
                            if (input_valid)
                            {
                                if (start) step.startFrequency = value;
                                else step.endFrequency = value;
                            }
                            box.Text = (start ? step.startFrequency : step.endFrequency).ToString();
                            break;
                        }

                    case GlobalVar.ArbitraryUserInputType.PHASE:
                        {
                            int value_i;
                            if (!int.TryParse(textBox_auto_phase.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point), out value_i))
                            {
                                MessageBox.Show(GlobalVar.language_fg_integerErr);
                                textBox_auto_phase.Text = step.phase.ToString();
                                return;
                            }
                            if (value_i == step.phase) no_change = true;
                            input_valid = GlobalVar.fg_arbitrary_check_sequence_phase(value_i);
                            if (input_valid)
                                step.phase = value_i;
                            textBox_auto_phase.Text = step.phase.ToString();
                            break;
                        }

                    case GlobalVar.ArbitraryUserInputType.TIME:
                        {
                            float value;
                            double value_d;
                            try
                            {
                                string num_string = textBox_auto_time.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                value = Convert.ToSingle(num_string);
                                value_d = Convert.ToDouble(num_string);
                            }
                            catch
                            {
                                MessageBox.Show(GlobalVar.language_fg_integerErr);
                                textBox_auto_time.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, step.time, 0.0f);
                                return;
                            }
                            if (value == step.time) no_change = true;
                            input_valid = GlobalVar.fg_arbitrary_check_sequence_time(value_d, fg_minimum_time_ms, multi_nominal, selected_device_index, arrayAutoSetupStruct_U);
                            if (input_valid)
                                step.time = value;
                            textBox_auto_time.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, step.time, 0.0f);
                            break;
                        }

                    case GlobalVar.ArbitraryUserInputType.CYCLES:
                    case GlobalVar.ArbitraryUserInputType.START_SEQUENCE:
                    case GlobalVar.ArbitraryUserInputType.END_SEQUENCE:
                        {
                            TextBox box = (GlobalVar.ArbitraryUserInputType.CYCLES == type) ? textBox_auto_cycles :
                                          (GlobalVar.ArbitraryUserInputType.START_SEQUENCE == type) ? textBox_auto_start_seq : textBox_auto_end_seq;
                            int old_value = (GlobalVar.ArbitraryUserInputType.CYCLES == type) ? first.cycles :
                                            (GlobalVar.ArbitraryUserInputType.START_SEQUENCE == type) ? first.start_sequence_num : first.end_sequence_num;
                            int value;
                            try
                            {
                                value = Convert.ToInt32(box.Text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point));
                            }
                            catch
                            {
                                MessageBox.Show(GlobalVar.language_fg_integerErr);
                                box.Text = old_value.ToString();
                                return;
                            }
                            if (value == old_value) no_change = true;

                            if (GlobalVar.ArbitraryUserInputType.CYCLES == type)
                            {
                                input_valid = GlobalVar.fg_check_sequence_cycle_number(value);
                                if (input_valid) first.cycles = value;
                                box.Text = first.cycles.ToString();
                            }
                            else if (GlobalVar.ArbitraryUserInputType.START_SEQUENCE == type)
                            {
                                input_valid = GlobalVar.fg_auto_check_start_end_sequence_number_arbitrary(value, first.end_sequence_num, first.sequence_number_max);
                                if (input_valid) first.start_sequence_num = value;
                                box.Text = first.start_sequence_num.ToString();
                            }
                            else
                            {
                                input_valid = GlobalVar.fg_auto_check_start_end_sequence_number_arbitrary(first.start_sequence_num, value, first.sequence_number_max);
                                if (input_valid) first.end_sequence_num = value;
                                box.Text = first.end_sequence_num.ToString();
                            }
                            break;
                        }

                    default:
                        Debug.WriteLine("### Multi ### fg_auto_set_user_input() error!");
                        return;
                }

                // A real change needs a new calculation/upload before the start, except for the
                // manual user sequence.
                if (input_valid && (!no_change) && (7 != first.auto_seq_type))
                {
                    pictureBox_auto_start.Enabled = false;
                    pictureBox_auto_start.Image = Properties.Resources.button_play_grey_x48;
                    fg_show_max_time();
                }

                if (input_valid)
                    fg_auto_set_one_parameter(type);
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_auto_set_user_input() exception!");
            }
        }

        private void fg_auto_input_key_down(KeyEventArgs e, GlobalVar.ArbitraryUserInputType type)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_auto_set_user_input(type);
            }
        }

        private void textBox_auto_start_ac_KeyDown(object sender, KeyEventArgs e) { fg_auto_input_key_down(e, GlobalVar.ArbitraryUserInputType.START_AMPLITUDE); }
        private void textBox_auto_start_ac_Leave(object sender, EventArgs e) { fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE); }
        private void textBox_auto_end_ac_KeyDown(object sender, KeyEventArgs e) { fg_auto_input_key_down(e, GlobalVar.ArbitraryUserInputType.END_AMPLITUDE); }
        private void textBox_auto_end_ac_Leave(object sender, EventArgs e) { fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.END_AMPLITUDE); }
        private void textBox_auto_start_dc_KeyDown(object sender, KeyEventArgs e) { fg_auto_input_key_down(e, GlobalVar.ArbitraryUserInputType.START_OFFSET); }
        private void textBox_auto_start_dc_Leave(object sender, EventArgs e) { fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET); }
        private void textBox_auto_end_dc_KeyDown(object sender, KeyEventArgs e) { fg_auto_input_key_down(e, GlobalVar.ArbitraryUserInputType.END_OFFSET); }
        private void textBox_auto_end_dc_Leave(object sender, EventArgs e) { fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.END_OFFSET); }
        private void textBox_auto_start_freq_KeyDown(object sender, KeyEventArgs e) { fg_auto_input_key_down(e, GlobalVar.ArbitraryUserInputType.START_FREQUENCY); }
        private void textBox_auto_start_freq_Leave(object sender, EventArgs e) { fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.START_FREQUENCY); }
        private void textBox_auto_end_freq_KeyDown(object sender, KeyEventArgs e) { fg_auto_input_key_down(e, GlobalVar.ArbitraryUserInputType.END_FREQUENCY); }
        private void textBox_auto_end_freq_Leave(object sender, EventArgs e) { fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.END_FREQUENCY); }
        private void textBox_auto_phase_KeyDown(object sender, KeyEventArgs e) { fg_auto_input_key_down(e, GlobalVar.ArbitraryUserInputType.PHASE); }
        private void textBox_auto_phase_Leave(object sender, EventArgs e) { fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.PHASE); }
        private void textBox_auto_time_KeyDown(object sender, KeyEventArgs e) { fg_auto_input_key_down(e, GlobalVar.ArbitraryUserInputType.TIME); }
        private void textBox_auto_time_Leave(object sender, EventArgs e) { fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.TIME); }
        private void textBox_auto_cycles_KeyDown(object sender, KeyEventArgs e) { fg_auto_input_key_down(e, GlobalVar.ArbitraryUserInputType.CYCLES); }
        private void textBox_auto_cycles_Leave(object sender, EventArgs e) { fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.CYCLES); }
        private void textBox_auto_start_seq_KeyDown(object sender, KeyEventArgs e) { fg_auto_input_key_down(e, GlobalVar.ArbitraryUserInputType.START_SEQUENCE); }
        private void textBox_auto_start_seq_Leave(object sender, EventArgs e) { fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.START_SEQUENCE); }
        private void textBox_auto_end_seq_KeyDown(object sender, KeyEventArgs e) { fg_auto_input_key_down(e, GlobalVar.ArbitraryUserInputType.END_SEQUENCE); }
        private void textBox_auto_end_seq_Leave(object sender, EventArgs e) { fg_auto_set_user_input(GlobalVar.ArbitraryUserInputType.END_SEQUENCE); }
        #endregion

        #region Automotive buttons
        private void button_auto_clear_Click(object sender, EventArgs e)
        {
            fg_auto_reset_setup_setting();
        }

        /// <summary>
        /// Clears the steps (one cycle of step 1) here and on every checked device.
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
                foreach (int device_index in multi_get_listed_devices(true))
                    GlobalVar.mDeviceInfo.fg_reset_sequence_setup_automotive(device_index);
                fg_auto_refresh_ui_setting();
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_auto_reset_setup_setting() exception!");
            }
        }

        /// <summary>
        /// Reads the 99 steps of the selected device (registers 900 + 16 * step, 8 floats each,
        /// time in us) into the automotive setup.
        /// </summary>
        private bool fg_auto_read_sequence_setup_from_device()
        {
            byte[] modbus_command = new byte[512];
            byte[] one_item_reply_data = new byte[32];
            ushort item_data_start = 884;
            const ushort item_data_len = 16;
            try
            {
                for (int i = 0; i < 99; i++)
                {
                    item_data_start += item_data_len;
                    int tx_len = GlobalVar.create_modbus_read_command(3, item_data_start, item_data_len, modbus_command);
                    byte[] command_get = new byte[tx_len];
                    Array.Copy(modbus_command, 0, command_get, 0, tx_len);

                    byte[] reply = GlobalVar.mDeviceInfo.sendMOBUSCommand(selected_device_index, command_get);
                    if ((reply == null) || (reply[1] > 16))
                    {
                        Debug.WriteLine("### Multi ### Automotive read sequence setup reply error! seq_index = {0}", i);
                        return false;
                    }

                    // The reversed reply holds, 4 bytes each: time, end offset, start offset,
                    // phase, end frequency, start frequency, end amplitude, start amplitude.
                    Array.Copy(reply, 3, one_item_reply_data, 0, 32);
                    Array.Reverse(one_item_reply_data);

                    float time = BitConverter.ToSingle(one_item_reply_data, 0) / 1000.0f;
                    if (time < fg_minimum_time_ms) time = fg_minimum_time_ms;

                    FGArbitraryParameters step = arrayAutoSetupStruct_U[i];
                    step.time = time;
                    step.endOffset = BitConverter.ToSingle(one_item_reply_data, 4);
                    step.startOffset = BitConverter.ToSingle(one_item_reply_data, 8);
                    step.phase = (int)BitConverter.ToSingle(one_item_reply_data, 12);
                    step.endFrequency = BitConverter.ToSingle(one_item_reply_data, 16);
                    step.startFrequency = BitConverter.ToSingle(one_item_reply_data, 20);
                    step.endAmplitude = BitConverter.ToSingle(one_item_reply_data, 24);
                    step.startAmplitude = BitConverter.ToSingle(one_item_reply_data, 28);
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_auto_read_sequence_setup_from_device() exception!");
                return false;
            }
        }

        private void button_auto_download_Click(object sender, EventArgs e)
        {
            try
            {
                if (GlobalVar.boolDemoMode)
                    return;
                button_auto_download.Enabled = false;
                bool ret = fg_auto_read_sequence_setup_from_device();
                fg_show_message_after_downloading(ret);
                button_auto_download.Enabled = true;
                if (ret)
                    fg_auto_refresh_ui_setting();
                fg_auto_sync_settings_to_driver_level();
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_auto_download_Click() exception!");
            }
        }

        /// <summary>
        /// Loads the steps from a setup file: one line a step, 8 values separated by ';' or ','
        /// (amplitude start/end, frequency start/end, phase, offset start/end, time in us). More
        /// than 100 lines make a manual user sequence of up to 4000 points.
        /// </summary>
        private bool fg_auto_load_setup_from_file(string file_name)
        {
            try
            {
                string[] lines = File.ReadLines(file_name).Take(4000).ToArray();
                int file_line_number = lines.Length;
                string delimiter = (file_line_number > 0 && GlobalVar.get_config_file_format(lines[0])) ? "," : ";";
                List<string> errorList = new List<string>();

                for (int i = 0; i < file_line_number; i++)
                {
                    string[] v = lines[i].Split(delimiter.ToCharArray());
                    for (int k = 0; k < 8; k++)
                        v[k] = v[k].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                    float startAmplitude = float.Parse(v[0]);
                    float endAmplitude = float.Parse(v[1]);
                    float startFrequency = float.Parse(v[2]);
                    float endFrequency = float.Parse(v[3]);
                    int phase = int.Parse(v[4]);
                    float startOffset = float.Parse(v[5]);
                    float endOffset = float.Parse(v[6]);
                    float time = (float)(Convert.ToDouble(v[7]) / 1000);
                    if (time < fg_minimum_time_ms)
                        time = fg_minimum_time_ms;

                    if (startAmplitude == 0 && endAmplitude == 0 && startFrequency == 0 && endFrequency == 0 && phase == 0 && startOffset == 0 && endOffset == 0 && time == 0)
                        continue;

                    if (time > 36000000)
                        errorList.Add(fg_make_an_error_message(i + 1, GlobalVar.language_general_value_out_of_range));
                    if (startAmplitude + startOffset > multi_nominal)
                        errorList.Add(fg_make_an_error_message(i + 1, GlobalVar.language_fg_greaterErr_startAmpPlusOff_nom));
                    if (endAmplitude + endOffset > multi_nominal)
                        errorList.Add(fg_make_an_error_message(i + 1, GlobalVar.language_fg_greaterErr_ampPlusOff_nom));
                    if (startAmplitude > startOffset)
                        errorList.Add(fg_make_an_error_message(i + 1, GlobalVar.language_fg_greaterErr_startAmp_offset));
                    if (endAmplitude > endOffset)
                        errorList.Add(fg_make_an_error_message(i + 1, GlobalVar.language_fg_greaterErr_endAmp_offset));
                    if (phase > 359)
                        errorList.Add(fg_make_an_error_message(i + 1, GlobalVar.language_fg_greaterErr_phase_359));
                    if (startFrequency > 10000 || endFrequency > 10000)
                        errorList.Add(fg_make_an_error_message(i + 1, GlobalVar.language_fg_greaterErr_freq_10000));

                    // Slopes: amplitude and offset must change by at least 0.000725 * nominal,
                    // frequency by at least 9.3, per 1/1000 of the step time.
                    float real_amp_delta = time / 1000;
                    float min_slope = multi_nominal * 0.000725f;
                    float delta = Math.Abs(endAmplitude - startAmplitude);
                    if (delta > 0 && delta / real_amp_delta < min_slope)
                        errorList.Add(fg_make_an_error_message(i + 1, GlobalVar.language_fg_slope_err_ac));
                    delta = Math.Abs(endOffset - startOffset);
                    if (delta > 0 && delta / real_amp_delta < min_slope)
                        errorList.Add(fg_make_an_error_message(i + 1, GlobalVar.language_fg_slope_err_dc));
                    delta = Math.Abs(endFrequency - startFrequency);
                    if (delta > 0 && delta / real_amp_delta < 9.3f)
                        errorList.Add(fg_make_an_error_message(i + 1, GlobalVar.language_fg_slope_err_freq));

                    if (errorList.Count == 0)
                    {
                        FGArbitraryParameters step = arrayAutoSetupStruct_U[i];
                        step.startAmplitude = startAmplitude;
                        step.endAmplitude = endAmplitude;
                        step.startFrequency = startFrequency;
                        step.endFrequency = endFrequency;
                        step.phase = phase;
                        step.startOffset = startOffset;
                        step.endOffset = endOffset;
                        step.time = time;
                    }
                }

                if (errorList.Count > 0)
                {
                    Seq_File_Error p = new Seq_File_Error();
                    p.listError = errorList;
                    p.error_file_name = file_name;
                    p.ShowDialog();
                    p.Dispose();
                    return false;
                }

                if (file_line_number > 100)
                {
                    numericUpDown_auto_sequence.Maximum = 4000;
                    arrayAutoSetupStruct_U[0].auto_seq_type = (int)GlobalVar.Control_SeqKind.UserSequenceForManual;
                    fg_auto_user_seq_count = file_line_number;
                }
                else
                {
                    numericUpDown_auto_sequence.Maximum = 100;
                    arrayAutoSetupStruct_U[0].auto_seq_type = (int)GlobalVar.Control_SeqKind.ArbitrarySequence;
                }
                fg_auto_disable_items_for_manual_mode();

                arrayAutoSetupStruct_U[0].sequence_number = file_line_number;
                arrayAutoSetupStruct_U[0].sequence_number_max = file_line_number;
                arrayAutoSetupStruct_U[0].end_sequence_num = file_line_number;
                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_auto_load_setup_from_file() exception!");
                MessageBox.Show(GlobalVar.language_fg_load_file_err);
                return false;
            }
        }

        private void button_auto_open_Click(object sender, EventArgs e)
        {
            try
            {
                if ("" == fg_auto_file_name)
                {
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_auto_file_name);
                    openFileDialog_arbitrary.FileName = File.Exists(fg_auto_file_name) ? Path.GetFileName(fg_auto_file_name) : "";
                }

                if (openFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    if (fg_auto_load_setup_from_file(openFileDialog_arbitrary.FileName))
                    {
                        fg_auto_refresh_ui_setting();
                        fg_auto_sync_settings_to_driver_level();
                    }
                    fg_auto_file_name = openFileDialog_arbitrary.FileName;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_auto_open_Click() exception!");
            }
        }

        /// <summary>
        /// One line a step in the file format of fg_auto_load_setup_from_file, ';' separated:
        /// a line for each step (99 with no file loaded or profile calculated), or the points of
        /// a manual user sequence.
        /// </summary>
        private int fg_auto_write_setup_to_string_array()
        {
            int count = arrayAutoSetupStruct_U[0].sequence_number_max;
            if (count < 1) count = 99;
            if ((int)GlobalVar.Control_SeqKind.UserSequenceForManual == arrayAutoSetupStruct_U[0].auto_seq_type)
                count = fg_auto_user_seq_count;

            for (int i = 0; i < count; i++)
            {
                FGArbitraryParameters step = arrayAutoSetupStruct_U[i];
                string[] values = {
                    step.startAmplitude.ToString(), step.endAmplitude.ToString(),
                    step.startFrequency.ToString(), step.endFrequency.ToString(),
                    step.phase.ToString(),
                    step.startOffset.ToString(), step.endOffset.ToString(),
                    (step.time * 1000).ToString("0") };
                for (int k = 0; k < values.Length; k++)
                    values[k] = values[k].Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                arrayAutoSetupString[i] = string.Join(";", values);
            }
            return count;
        }

        private void button_auto_save_Click(object sender, EventArgs e)
        {
            try
            {
                if ("" == fg_auto_file_name)
                {
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_auto_file_name);
                    saveFileDialog_arbitrary.FileName = File.Exists(fg_auto_file_name) ? Path.GetFileName(fg_auto_file_name) : "";
                }

                if (DialogResult.OK == saveFileDialog_arbitrary.ShowDialog())
                {
                    fg_auto_file_name = saveFileDialog_arbitrary.FileName;
                    int count = fg_auto_write_setup_to_string_array();

                    using (TextWriter tw = new StreamWriter(File.Create(fg_auto_file_name)))
                    {
                        for (int i = 0; i < count; i++)
                            tw.WriteLine(arrayAutoSetupString[i]);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_auto_save_Click() exception!");
            }
        }

        private void button_auto_show_graph_Click(object sender, EventArgs e)
        {
            List<FgArbitraryGraphPara> p = new List<FgArbitraryGraphPara>();
            try
            {
                for (int i = arrayAutoSetupStruct_U[0].start_sequence_num - 1; i <= arrayAutoSetupStruct_U[0].end_sequence_num - 1; i++)
                {
                    FGArbitraryParameters step = arrayAutoSetupStruct_U[i];
                    FgArbitraryGraphPara l = new FgArbitraryGraphPara();
                    GlobalVar.set_arbitrary_para(l, step.startAmplitude, step.endAmplitude, step.startFrequency, step.endFrequency, step.startOffset, step.endOffset, step.phase, step.time, 0, 0, 0);
                    p.Add(l);
                }

                FrmXYZoomScroll tmpForm = new FrmXYZoomScroll(selected_device_index, arrayAutoSetupStruct_U[0].mode_u, p, tabPage_automotive.Text);
                tmpForm.Owner = this;
                tmpForm.Show();
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_auto_show_graph_Click() exception!");
            }
        }

        /// <summary>
        /// Loads the setup to every checked device; a manual user sequence needs no sequence setup.
        /// </summary>
        private void button_auto_upload_Click(object sender, EventArgs e)
        {
            try
            {
                button_auto_upload.Enabled = false;
                if ((int)GlobalVar.Control_SeqKind.UserSequenceForManual == arrayAutoSetupStruct_U[0].auto_seq_type)
                    fg_refresh_ui_after_loading(true);
                else
                    multi_load_setup_to_all();
                button_auto_upload.Enabled = true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_auto_upload_Click() exception!");
            }
        }

        private void pictureBox_auto_start_Click(object sender, EventArgs e)
        {
            multi_start_handler();
        }

        private void pictureBox_auto_stop_Click(object sender, EventArgs e)
        {
            multi_stop_handler();
        }

        private void fg_auto_set_tabPage_button_textbox_enable()
        {
            try
            {
                bool enable = (!fg_is_running);
                textBox_auto_start_ac.Enabled = enable;
                textBox_auto_end_ac.Enabled = enable;
                textBox_auto_start_dc.Enabled = enable;
                textBox_auto_end_dc.Enabled = enable;
                textBox_auto_start_freq.Enabled = enable;
                textBox_auto_end_freq.Enabled = enable;
                textBox_auto_phase.Enabled = enable;
                textBox_auto_time.Enabled = enable;
                button_auto_download.Enabled = enable;
                button_auto_open.Enabled = enable;
                button_auto_save.Enabled = enable;
                button_auto_clear.Enabled = enable;
                textBox_auto_cycles.Enabled = enable;
                textBox_auto_start_seq.Enabled = enable;
                textBox_auto_end_seq.Enabled = enable;
                // Access mode 1 is observer mode, which never uploads.
                button_auto_upload.Enabled = (multi_access_mode == 1) ? false : enable;

                if ((int)GlobalVar.Control_SeqKind.UserSequenceForManual == arrayAutoSetupStruct_U[0].auto_seq_type)
                {
                    button_auto_download.Enabled = false;
                    button_auto_upload.Enabled = false;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_auto_set_tabPage_button_textbox_enable() exception!");
            }
        }
        #endregion
    }
}
