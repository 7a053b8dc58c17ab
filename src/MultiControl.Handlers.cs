using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        #region Device list helpers
        /// <summary>
        /// Device indexes of the list rows, in grid order. Rows after the first untagged row, rows
        /// tagged 9999 and disconnected devices are left out; only_checked keeps the ticked rows.
        /// </summary>
        private List<int> multi_get_listed_devices(bool only_checked)
        {
            List<int> devices = new List<int>();
            foreach (DataGridViewRow row in dataGridView_multi.Rows)
            {
                if (row.Tag == null)
                    break;

                int device_index = (int)row.Tag;
                if (9999 == device_index)
                    continue;
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                    continue;
                if (only_checked && !Convert.ToBoolean(row.Cells[0].Value))
                    continue;

                devices.Add(device_index);
            }
            return devices;
        }

        private bool is_any_valid_device_checked()
        {
            try
            {
                return multi_get_listed_devices(true).Count > 0;
            }
            catch
            {
                Debug.WriteLine("### Multi ### is_any_valid_device_checked() exception!");
                return false;
            }
        }

        private bool is_this_serial_already_on_the_list(string serial_number)
        {
            try
            {
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                        continue;

                    int device_index = (int)row.Tag;
                    if (9999 == device_index)
                        continue;

                    if (GlobalVar.mDeviceInfo.getSerialNumber(device_index) == serial_number)
                        return true;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### is_this_serial_already_on_the_list() exception!");
            }
            return false;
        }

        /// <summary>
        /// Header panel: device and specification of the selected device.
        /// </summary>
        private void refresh_header_info()
        {
            try
            {
                labDevice.Text = GlobalVar.get_header_device_info(selected_device_index);
                labSpec.Text = GlobalVar.get_header_device_spec(selected_device_index);
            }
            catch
            {
                Debug.WriteLine("### Multi ### refresh_header_info() exception!");
            }
        }

        /// <summary>
        /// True while the function generator runs on any listed device.
        /// </summary>
        private bool multi_check_fg_running()
        {
            try
            {
                foreach (int device_index in multi_get_listed_devices(false))
                    if (GlobalVar.mDeviceInfo.getFgIsRunning(device_index))
                        return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_check_fg_running() exception!");
            }
            return false;
        }
        #endregion

        #region Sequencing and logging on all devices
        /// <summary>
        /// True while any listed device still runs its sequence.
        /// </summary>
        private bool multi_check_sequence_running()
        {
            try
            {
                foreach (int device_index in multi_get_listed_devices(false))
                    if (GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index).seq_is_running)
                        return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_check_sequence_running() exception!");
            }
            return false;
        }

        /// <summary>
        /// True while any listed device still logs.
        /// </summary>
        private bool multi_check_logging_running()
        {
            try
            {
                foreach (int device_index in multi_get_listed_devices(false))
                    if (GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index).log_is_running)
                        return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_check_logging_running() exception!");
            }
            return false;
        }

        /// <summary>
        /// Gives every checked device its log file: the one file for all, or its own file in the
        /// logging folder.
        /// </summary>
        private void multi_set_logging_file_for_checked_devices()
        {
            if (logging_one_file_for_all)
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Name);
            else
                multi_create_logging_file_name_for_each_device();

            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_One_File_For_All);
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Interval);
        }

        /// <summary>
        /// Sends the sequencing settings to every checked device and starts its sequence, as
        /// Sequence_Log does for one device. If one device fails to start, the ones already
        /// started are stopped again.
        /// </summary>
        private bool multi_start_sequencing()
        {
            List<int> started = new List<int>();
            try
            {
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_File_Name);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_File_Check_Result);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Repeat);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Repeat_Number);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Endless_Loop);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Stop_On_Error);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Start_With_Seq);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_With_Seq);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_On_Error);
                if (logging_start_with_seq)
                    multi_set_logging_file_for_checked_devices();

                foreach (int device_index in multi_get_listed_devices(true))
                {
                    if (!GlobalVar.mDeviceInfo.start_sequencing(device_index))
                    {
                        foreach (int started_index in started)
                            GlobalVar.mDeviceInfo.stop_sequencing(started_index);

                        MessageBox.Show(GlobalVar.language_general_start_error);
                        return false;
                    }
                    started.Add(device_index);
                }
                return started.Count > 0;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_start_sequencing() exception!");
                return false;
            }
        }

        private void multi_stop_sequencing()
        {
            try
            {
                foreach (int device_index in multi_get_listed_devices(false))
                    if (GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index).seq_is_running)
                        GlobalVar.mDeviceInfo.stop_sequencing(device_index);

                stopWatch_sequence_elapsed.Reset();
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_stop_sequencing() exception!");
            }
        }

        /// <summary>
        /// Starts logging on every checked device, as Sequence_Log does for one device.
        /// </summary>
        private bool multi_start_logging()
        {
            bool started = false;
            try
            {
                multi_set_logging_file_for_checked_devices();

                foreach (int device_index in multi_get_listed_devices(true))
                {
                    if (GlobalVar.mDeviceInfo.start_logging(device_index))
                        started = true;
                    else
                        Debug.WriteLine("### Multi ### start_logging() failed, device_index = {0}", device_index);
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_start_logging() exception!");
            }
            return started;
        }

        private void multi_stop_logging()
        {
            try
            {
                foreach (int device_index in multi_get_listed_devices(false))
                    if (GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index).log_is_running)
                        GlobalVar.mDeviceInfo.stop_logging(device_index);
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_stop_logging() exception!");
            }
        }

        /// <summary>
        /// Stops a running sequence; otherwise checks the sequence file, the log file and the
        /// checked devices as Sequence_Log does, then starts the sequence on all of them.
        /// </summary>
        private void button_start_seq_Click(object sender, EventArgs e)
        {
            try
            {
                sequence_is_running = multi_check_sequence_running();
                if (sequence_is_running)
                {
                    stop_sequencing();
                    return;
                }

                // Demo mode starts without the file and device checks.
                if (GlobalVar.boolDemoMode)
                {
                    start_sequencing();
                    return;
                }

                if (is_any_valid_device_checked() == false)
                {
                    MessageBox.Show(GlobalVar.language_multi_put_checkmark);
                    return;
                }

                if (File.Exists(sequence_file_name))
                {
                    if (GlobalVar.IsFileLocked(new FileInfo(sequence_file_name)))
                    {
                        MessageBox.Show(GlobalVar.language_seq_close_seq_file);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(GlobalVar.language_seq_select_seq_file);
                    return;
                }

                // With logging started by the sequence, its file or folder is checked up front.
                if (logging_start_with_seq)
                {
                    if (logging_one_file_for_all)
                    {
                        if (!File.Exists(logging_file_name))
                        {
                            MessageBox.Show(GlobalVar.language_seq_log_file_not_define);
                            return;
                        }
                        if (GlobalVar.IsFileLocked(new FileInfo(logging_file_name)))
                        {
                            MessageBox.Show(GlobalVar.language_seq_close_log_file);
                            return;
                        }
                    }
                    else if (!Directory.Exists(logging_folder_name))
                    {
                        MessageBox.Show(GlobalVar.language_seq_select_log_folder);
                        return;
                    }
                }

                foreach (int device_index in multi_get_listed_devices(true))
                {
                    if (GlobalVar.is_device_error(device_index) && !GlobalVar.is_detection_error_without_alarm_set(device_index))
                    {
                        MessageBox.Show(GlobalVar.language_seq_quit_by_device_err);
                        return;
                    }

                    // Bit 0x40 of the file control state refuses the start.
                    byte[] return_array = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, @"00 03 01 f9 00 02 14 17");
                    if ((return_array != null) && (return_array.Length > 3) && ((return_array[3] & 0x40) == 0x40))
                    {
                        MessageBox.Show(GlobalVar.language_terminal_onoff_disabled);
                        return;
                    }
                }

                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_One_File_For_All);
                start_sequencing();
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_start_seq_Click() exception!");
            }
        }
        #endregion

        #region Commands tab
        private string multi_device_name_for_log(int device_index)
        {
            return GlobalVar.mDeviceInfo.getModelName(device_index) + " / " + GlobalVar.get_user_text_10(device_index);
        }

        private void multi_cmd_log(RichTextBox box, int device_index, bool tx, string text)
        {
            try
            {
                if (text == null) text = "";
                if ((box.Text.Length + text.Length) > box.MaxLength)
                    box.Clear();

                box.SelectionColor = Color.Green;
                box.AppendText(DateTime.Now.ToString("dd.MM.yyyy  HH:mm:ss.fff") + "  " + multi_device_name_for_log(device_index) + (tx ? " [TX] -  " : " [RX] -  "));
                box.SelectionColor = tx ? Color.Blue : Color.Red;
                box.AppendText(text.TrimEnd('\r', '\n') + "\n");
                box.SelectionStart = Math.Max(0, box.TextLength - 1);
                box.ScrollToCaret();
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_cmd_log() exception!");
            }
        }

        /// <summary>
        /// Logs one ModBus frame and its reply in both panes, as hex and as text.
        /// </summary>
        private void multi_cmd_log_modbus(int device_index, string frame, byte[] reply)
        {
            multi_cmd_log(richTextBox_Hex, device_index, true, frame.ToUpper());
            multi_cmd_log(richTextBox_ASCII, device_index, true, GlobalVar.convert_ascii_hex_to_string(frame));

            string rx = " ";
            if (reply != null)
            {
                StringBuilder sb = new StringBuilder(reply.Length * 3);
                for (int i = 0; i < reply.Length; i++)
                {
                    sb.AppendFormat("{0:x2}", reply[i]);
                    if (i != (reply.Length - 1)) sb.Append(" ");
                }
                rx = sb.ToString().ToUpper(new CultureInfo("en-US", false));
            }
            multi_cmd_log(richTextBox_Hex, device_index, false, rx);
            multi_cmd_log(richTextBox_ASCII, device_index, false, GlobalVar.convert_ascii_hex_to_string(rx));
        }

        /// <summary>
        /// Sends the command of the command box to every checked device: as a ModBus frame on the
        /// ModBus tab (or to an EL 9000 B, class 23), otherwise as SCPI text, as Terminal does for
        /// one device.
        /// </summary>
        private void send_user_command()
        {
            try
            {
                if ("" == textBox_Cmd.Text)
                {
                    MessageBox.Show(GlobalVar.language_terminal_select_cmd_first);
                    return;
                }

                List<int> devices = multi_get_listed_devices(true);
                if (devices.Count == 0)
                {
                    MessageBox.Show(GlobalVar.language_multi_put_checkmark);
                    return;
                }

                if ("" != richTextBox_ASCII.SelectedText) richTextBox_ASCII.DeselectAll();
                if ("" != richTextBox_Hex.SelectedText) richTextBox_Hex.DeselectAll();

                // ModBus frame: hex pairs, spaces added when typed without them.
                string frame = textBox_Cmd.Text;
                if (!frame.Contains(" "))
                {
                    frame = Regex.Replace(frame, ".{2}", "$0 ");
                    frame = frame.Remove(frame.Length - 1);
                }

                bool modbus_tab = (1 == Tab_USB.SelectedIndex);
                if (!modbus_tab)
                {
                    cmd_autoComplete.Add(textBox_Cmd.Text);
                    tabLog.SelectedIndex = 0;
                }

                foreach (int device_index in devices)
                {
                    if (modbus_tab || (23 == GlobalVar.mDeviceInfo.getClassID(device_index)))
                    {
                        try
                        {
                            if (GlobalVar.ArabicNumStrToHexValue(frame).Length < 8)
                            {
                                MessageBox.Show(GlobalVar.language_terminal_enter_correct_data);
                                return;
                            }
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_terminal_enter_correct_data);
                            return;
                        }

                        byte[] reply = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, frame);
                        multi_cmd_log_modbus(device_index, frame, reply);
                    }
                    else
                    {
                        string receive_data = GlobalVar.mDeviceInfo.sendSCPICommand(device_index, textBox_Cmd.Text);

                        multi_cmd_log(richTextBox_ASCII, device_index, true, textBox_Cmd.Text);
                        multi_cmd_log(richTextBox_Hex, device_index, true, GlobalVar.convert_string_to_ascii_hex(textBox_Cmd.Text));
                        multi_cmd_log(richTextBox_ASCII, device_index, false, receive_data);
                        multi_cmd_log(richTextBox_Hex, device_index, false, GlobalVar.convert_string_to_ascii_hex(receive_data));
                    }

                    // The command may have changed the presets, so they are read again.
                    GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### send_user_command() exception!");
            }
        }

        private void button_send_Click(object sender, EventArgs e)
        {
            send_user_command();
        }

        /// <summary>
        /// Puts the chosen ModBus command into the command box. In ModBus compliance mode of the
        /// selected device the slave address is 1 and the CRC is computed again.
        /// </summary>
        private void listBox_ModBus_Click(object sender, EventArgs e)
        {
            try
            {
                if (listBox_ModBus.SelectedItem == null)
                    return;

                string modbus_string = GlobalVar.MOBUS_COMMAND_ARRAY[listBox_ModBus.SelectedIndex];

                if (GlobalVar.mDeviceInfo.getModbusComplianceSupport(selected_device_index) && GlobalVar.mDeviceInfo.getModbusComplianceEnable(selected_device_index))
                {
                    byte[] send_byte = GlobalVar.ArabicNumStrToHexValue(modbus_string);
                    send_byte[0] = 0x01;
                    GlobalVar.modbus_crc16(send_byte, send_byte.Length - 2);
                    modbus_string = GlobalVar.ByteArrayToString(send_byte);
                }

                textBox_Cmd.Text = modbus_string.Trim().ToUpper();
            }
            catch
            {
                Debug.WriteLine("### Multi ### listBox_ModBus_Click() exception!");
            }
        }

        private void comboBox_FunctionCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick) return;

                txtNumberOfRegister.Enabled = true;
                switch (comboBox_FunctionCode.SelectedIndex)
                {
                    // 0x03 read holding register, 0x05 write single coil, 0x06 write single register
                    case 0:
                    case 2:
                    case 3:
                        txtNumberOfRegister.Text = "1";
                        txtNumberOfRegister.Enabled = false;
                        break;
                    // 0x0f write multiple coils
                    case 7:
                        if (Convert.ToByte(txtNumberOfRegister.Text) < 2)
                            txtNumberOfRegister.Text = "2";
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### comboBox_FunctionCode_SelectedIndexChanged() exception!");
            }
        }

        /// <summary>
        /// Builds the ModBus frame from address, register count, function code and data (with the
        /// slave address of the selected device), shows it in the command box and sends it to every
        /// checked device, as Terminal does for one device.
        /// </summary>
        private void btnFreeWorkSend_Click(object sender, EventArgs e)
        {
            int data = 0;
            byte free_work_slave_add = 0;
            byte free_work_num_of_register = 0;
            UInt16 free_work_addr, data_write;
            byte[] command = new byte[1024];

            try
            {
                if (GlobalVar.mDeviceInfo.getModbusComplianceSupport(selected_device_index) && GlobalVar.mDeviceInfo.getModbusComplianceEnable(selected_device_index))
                    free_work_slave_add = 1;

                free_work_addr = Convert.ToUInt16(txtModbusAddress.Text);
                free_work_num_of_register = Convert.ToByte(txtNumberOfRegister.Text);

                switch (comboBox_FunctionCode.SelectedIndex)
                {
                    case 0:
                        data = GlobalVar.mDeviceInfo.createMOBUSCommand(free_work_slave_add, 1, free_work_addr, free_work_num_of_register, command);
                        break;
                    case 1:
                        data = GlobalVar.mDeviceInfo.createMOBUSCommand(free_work_slave_add, 3, free_work_addr, free_work_num_of_register, command);
                        break;
                    case 2:
                    case 3:
                        if (txtData.Text.Length == 0) return;
                        data_write = Convert.ToUInt16(txtData.Text, 16);
                        data = GlobalVar.mDeviceInfo.createMOBUSCommand(free_work_slave_add, (byte)((2 == comboBox_FunctionCode.SelectedIndex) ? 5 : 6), free_work_addr, data_write, command);
                        break;
                    case 4:
                        data = GlobalVar.mDeviceInfo.createMOBUSCommand_0x10_ASCII(free_work_slave_add, 0x10, free_work_addr, free_work_num_of_register * 2, free_work_num_of_register, txtData.Text, command);
                        break;
                    case 5:
                        if ((txtData.Text.Length != (free_work_num_of_register * 4)) || (free_work_num_of_register > 100))
                        {
                            MessageBox.Show(GlobalVar.language_terminal_data_len_ng);
                            return;
                        }
                        data = GlobalVar.mDeviceInfo.createMOBUSCommand_0x10_U8(free_work_slave_add, 0x10, free_work_addr, free_work_num_of_register, GlobalVar.HexStringToByteArray(txtData.Text), command);
                        break;
                    case 6:
                    case 8:
                        if (txtData.Text.Length != (free_work_num_of_register * 4))
                        {
                            MessageBox.Show(GlobalVar.language_terminal_data_len_ng);
                            return;
                        }
                        data = GlobalVar.mDeviceInfo.createMOBUSCommand_0x10_U16(free_work_slave_add, 0x10, free_work_addr, free_work_num_of_register * 2, free_work_num_of_register, txtData.Text, command);
                        if (data == 0) return;
                        break;
                    case 7:
                        {
                            // Each float takes two registers; the values are separated by ';'.
                            string[] tmp_split = txtData.Text.Split(';');
                            if (free_work_num_of_register != (tmp_split.Length * 2))
                            {
                                MessageBox.Show(GlobalVar.language_terminal_register_len_ng);
                                return;
                            }

                            byte[] byteData = new byte[32];
                            try
                            {
                                for (int i = 0; i < tmp_split.Length; i++)
                                {
                                    float value = (float)Convert.ToDouble(tmp_split[i].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point));
                                    byte[] sarray = BitConverter.GetBytes(value);
                                    Array.Reverse(sarray);
                                    Array.Copy(sarray, 0, byteData, (i * 4), 4);
                                }
                            }
                            catch
                            {
                                MessageBox.Show(GlobalVar.language_terminal_data_type_float_ng);
                                return;
                            }

                            data = GlobalVar.mDeviceInfo.createMOBUSCommand_0x10_Float(free_work_slave_add, 0x10, free_work_addr, free_work_num_of_register * 2, free_work_num_of_register, byteData, command, tmp_split.Length);
                            if (data == 0) return;
                            break;
                        }
                    default:
                        Debug.WriteLine("### Multi ### Free work select index error!");
                        return;
                }
            }
            catch
            {
                MessageBox.Show(GlobalVar.language_terminal_enter_correct_data);
                return;
            }

            try
            {
                StringBuilder builder = new StringBuilder(data * 3);
                for (int i = 0; i < data; i++)
                {
                    builder.AppendFormat("{0:x2}", command[i]);
                    if (i != data - 1) builder.Append(" ");
                }
                textBox_Cmd.Text = builder.ToString().ToUpper();

                foreach (int device_index in multi_get_listed_devices(true))
                {
                    byte[] receive_buf = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, textBox_Cmd.Text);
                    multi_cmd_log_modbus(device_index, textBox_Cmd.Text, receive_buf);
                    if (receive_buf == null)
                        continue;

                    // A successful ASCII write of register 171 is the device's user text.
                    if ((171 == free_work_addr) && (4 == comboBox_FunctionCode.SelectedIndex) && (0x10 >= receive_buf[1]))
                        GlobalVar.mDeviceInfo.setUserText(device_index, txtData.Text);

                    GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### btnFreeWorkSend_Click() exception!");
            }
        }

        private void txtSlaveaddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void txtModbusAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void richTextBox_Hex_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                contextMenuStrip1.Show(Cursor.Position);
        }

        private void richTextBox_ASCII_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                contextMenuStrip1.Show(Cursor.Position);
        }

        /// <summary>
        /// Log menu of the command tab: clear both panes and the command logs of the listed
        /// devices, or save the shown pane to a text file.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            contextMenuStrip1.Hide();

            if (e.ClickedItem.Text == GlobalVar.language_terminal_clear)
            {
                richTextBox_Hex.Clear();
                richTextBox_ASCII.Clear();

                foreach (int device_index in multi_get_listed_devices(false))
                    GlobalVar.mDeviceInfo.clearModbusScpiCmdLog(device_index);
            }
            else if (e.ClickedItem.Text == GlobalVar.language_general_save_log)
            {
                try
                {
                    if ("" == script_log_file_name)
                    {
                        saveFileDialog_user_file.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                        saveFileDialog_user_file.FileName = "";
                    }
                    else
                    {
                        saveFileDialog_user_file.InitialDirectory = Path.GetDirectoryName(script_log_file_name);
                        saveFileDialog_user_file.FileName = File.Exists(script_log_file_name) ? Path.GetFileName(script_log_file_name) : "";
                    }

                    if (saveFileDialog_user_file.ShowDialog() == DialogResult.OK)
                    {
                        File.Create(saveFileDialog_user_file.FileName).Dispose();

                        script_log_file_name = saveFileDialog_user_file.FileName;
                        iniReader.Write("TERMINAL", "USER_FILE_LOG_PATH", script_log_file_name);

                        if (tabLog.SelectedIndex == 0)
                            richTextBox_ASCII.SaveFile(script_log_file_name, RichTextBoxStreamType.PlainText);
                        else
                            richTextBox_Hex.SaveFile(script_log_file_name, RichTextBoxStreamType.PlainText);
                    }
                }
                catch
                {
                    Debug.WriteLine("### Multi ### Save script log to file exception!");
                }
            }
        }
        #endregion
    }
}
