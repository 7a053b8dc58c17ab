/*
 * Handles three tabs of the multi-device control form. The sequence tab writes its setup entries
 * to a device, and reads them back, as blocks of eight Modbus holding registers starting at
 * address 900. On the PV and FC table tabs, text box and spinner edits are parsed and validated
 * against the nominal voltage and current, stored in PvTableSeqSetupStruct or
 * FcTableSeqSetupStruct, then forwarded to the checked, connected device rows of
 * dataGridView_multi. Key and focus events feed one input routine per table, which decides whether
 * the start picture box is greyed out before calling the row walk; the PV table can also be
 * calculated on the devices into the shared u16Table_pv and dTable_pv arrays and saved as 4096
 * text lines.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace Easy_Power
{
    partial class MultiControl
    {
        /// <summary>
        /// Writes one sequence entry to a device in one Modbus write-multiple-registers request:
        /// voltage, current, power and time each fill 4 bytes of a 16-byte block, which lands in 8
        /// registers at 900 + sequence_index * 8. Returns false on a missing or exception-class
        /// reply or on any thrown exception, and true otherwise.
        /// </summary>
        private bool fg_sequence_send_sequence_setup_struct_to_device(FGSequenceParameters setup_struct, int sequence_index, int device_index)
        {
            int offset = 0;
            // Each float takes 4 bytes, so the four values go to offsets 0, 4, 8 and 12 and
            // exactly fill the 16-byte temp_buffer.
            int offset_base = 4;
            float temp_float_voltage, temp_float_current, temp_float_power, temp_float_time;
            byte[] r_buf = null;

            try
            {
                temp_float_voltage = setup_struct.voltage;
                temp_float_current = setup_struct.current;
                temp_float_power = setup_struct.power;
                temp_float_time = setup_struct.time;

                byte[] temp_buffer = new byte[16];

                //------------------------------
                fg_make_setup_data_buffer(temp_float_voltage, offset, temp_buffer);
                offset += offset_base;

                fg_make_setup_data_buffer(temp_float_current, offset, temp_buffer);
                offset += offset_base;

                fg_make_setup_data_buffer(temp_float_power, offset, temp_buffer);
                offset += offset_base;

                fg_make_setup_data_buffer(temp_float_time, offset, temp_buffer);
                offset += offset_base;

                //------------------------------
                byte[] modbus_buffer = new byte[512];
                byte[] cmd_buf = null;
                int command_length = 0;
                int data_register_length = 8;
                // Each entry owns 8 registers; for example, sequence_index 3 gives start_address
                // 24 and w_address 924 (0x039C), sent as the bytes 0x03 and 0x9C. The read routine
                // below walks the same layout.
                ushort start_address = (ushort)(sequence_index * 8);
                ushort w_address = (ushort)(900 + start_address);	// 900 + sequence_index * 8

                // Frame layout is unit id 0, function 0x10, start address high/low, register count
                // high/low, byte count (8 * 2 = 16), then the 16 data bytes: 23 bytes before the
                // checksum.
                modbus_buffer[command_length++] = 0; //dev_id;
                modbus_buffer[command_length++] = 0x10;

                modbus_buffer[command_length++] = (byte)(w_address >> 8);
                modbus_buffer[command_length++] = (byte)(w_address & 0x00FF);

                modbus_buffer[command_length++] = (byte)(data_register_length >> 8);
                modbus_buffer[command_length++] = (byte)(data_register_length & 0x00FF);
                modbus_buffer[command_length++] = (byte)(data_register_length * 2);

                for (int i = 0; i < 16; i++)
                    modbus_buffer[command_length++] = temp_buffer[i];

                // modbus_crc16 works on the first command_length bytes of modbus_buffer, and its
                // return value becomes the frame length, so only that many bytes are copied into
                // cmd_buf.
                command_length = GlobalVar.modbus_crc16(modbus_buffer, command_length);
                cmd_buf = new byte[command_length];
                Array.Copy(modbus_buffer, 0, cmd_buf, 0, command_length);

                r_buf = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, cmd_buf);

                // In Modbus an exception reply sets the top bit of the function code (0x10 becomes
                // 0x90), so any function byte above 0x10 counts as a rejected write. A reply
                // shorter than two bytes throws and ends in the catch below.
                if (r_buf == null || r_buf[1] > 0x10)
                {
                    Debug.WriteLine("### Multi ### Multi_sequence_send_sequence_setup_struct_to_device() reply error!");
                    return false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_sequence_send_sequence_setup_struct_to_device() exception!");
                return false;
            }
        }

        /// <summary>
        /// Locks the sequence inputs and file buttons while fg_is_running is set and unlocks them
        /// otherwise; the load button stays disabled whenever multi_access_mode is 1, running or
        /// not.
        /// </summary>
        private void fg_sequence_set_tabPage_button_textbox_enable()
        {
            bool enable = !fg_is_running;
            textBox_sequence_voltage.Enabled = enable;
            textBox_sequence_current.Enabled = enable;
            textBox_sequence_power.Enabled = enable;
            textBox_sequence_time.Enabled = enable;

            button_sequence_get_device_data.Enabled = enable;
            button_sequence_load_file.Enabled = enable;
            button_sequence_save_file.Enabled = enable;

            textBox_sequence_cycle.Enabled = enable;
            textBox_sequence_startSequence.Enabled = enable;
            textBox_sequence_endSequence.Enabled = enable;

            if (multi_access_mode == 1)
                button_sequence_load.Enabled = false;
            else
                button_sequence_load.Enabled = enable;
        }

        /// <summary>
        /// Reads all 100 sequence entries from selected_device_index into
        /// arraySequenceSeqSetupStruct and passes each through
        /// fg_sequence_set_one_sequence_parameter. It stops and returns false at the first bad
        /// reply, and entries read before that point stay updated.
        /// </summary>
        private bool fg_sequence_read_sequence_setup_from_device_to_setupStructArray()
        {
            byte[] modbus_buffer = new byte[512];
            string[] strBuf = new string[100];

            byte[] voltage = new byte[4];
            byte[] current = new byte[4];
            byte[] power = new byte[4];
            byte[] time = new byte[4];

            // StartAddress grows by 8 before every read, so the first read starts at 900 and entry
            // 99 at 900 + 99 * 8 = 1692, the same layout the write routine uses.
            ushort StartAddress = 892;
            ushort length = 8;
            int real_length = 16;

            byte[] tempBuf = new byte[real_length];

            int numByteReceiveModBus = 0;
            int offset = 0;

            byte[] cmd_buf = null;
            byte[] r_buf = null;

            float temp_float_voltage = 0, temp_float_current = 0, temp_float_power = 0, temp_float_time = 0;

            try
            {
                // Entry 0's sequence_number is borrowed as the index the per-parameter setter
                // works on; the user's value is saved here and put back after the loop or on a
                // reply error.
                int temp_seq_num = arraySequenceSeqSetupStruct[0].sequence_number;

                for (int seq_index = 0; seq_index < 100; seq_index++)
                {
                    StartAddress += length;

                    // Function 3 reads 8 holding registers per entry, which is 16 data bytes.
                    numByteReceiveModBus = GlobalVar.create_modbus_read_command(3, StartAddress, (ushort)length, modbus_buffer);
                    cmd_buf = new byte[numByteReceiveModBus];
                    Array.Copy(modbus_buffer, 0, cmd_buf, 0, numByteReceiveModBus);
                    r_buf = GlobalVar.mDeviceInfo.sendMOBUSCommand(selected_device_index, cmd_buf);

                    if (r_buf == null || r_buf[1] > 0x10)
                    {
                        Debug.WriteLine("### Multi ### Sequence read sequence setup reply error! seq_index = {0}", seq_index);
                        arraySequenceSeqSetupStruct[0].sequence_number = temp_seq_num;
                        return false;
                    }

                    // Data bytes start at r_buf[3], after the unit id, function code and byte
                    // count.
                    for (int i = 0; i < real_length; i++)
                        tempBuf[i] = r_buf[3 + i];

                    // Reversing the whole 16-byte block flips the field order as well as the byte
                    // order inside each 4-byte field. The field written last (time) comes first,
                    // followed by power, current and voltage, each with its bytes in reverse wire
                    // order for BitConverter.ToSingle.
                    Array.Reverse(tempBuf);

                    offset = 0;

                    Array.Copy(tempBuf, offset, time, 0, 4);
                    offset += 4;

                    Array.Copy(tempBuf, offset, power, 0, 4);
                    offset += 4;

                    Array.Copy(tempBuf, offset, current, 0, 4);
                    offset += 4;

                    Array.Copy(tempBuf, offset, voltage, 0, 4);
                    offset += 4;

                    temp_float_voltage = BitConverter.ToSingle(voltage, 0);
                    temp_float_current = BitConverter.ToSingle(current, 0);
                    temp_float_power = BitConverter.ToSingle(power, 0);
                    temp_float_time = BitConverter.ToSingle(time, 0);
                    // A time below 1 is raised to 1 before it is stored, so a reading of 0 or a
                    // negative value is kept as 1.
                    if (temp_float_time < 1)
                        temp_float_time = 1;

                    arraySequenceSeqSetupStruct[seq_index].voltage = temp_float_voltage;
                    arraySequenceSeqSetupStruct[seq_index].current = temp_float_current;
                    arraySequenceSeqSetupStruct[seq_index].power = temp_float_power;
                    arraySequenceSeqSetupStruct[seq_index].time = temp_float_time;

                    //------------------------------
                    arraySequenceSeqSetupStruct[0].sequence_number = (seq_index + 1);
                    fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType.SEQUENCE_NUM);
                    fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType.VOLTAGE);
                    fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType.CURRENT);
                    fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType.POWER);
                    fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType.TIME);
                }

                arraySequenceSeqSetupStruct[0].sequence_number = temp_seq_num;
                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_sequence_read_sequence_setup_from_device_to_setupStructArray() exception!");
                return false;
            }
        }


        //------------------------------
        // PV table
        //------------------------------
        private void fg_pv_table_set_one_sequence_parameter(GlobalVar.PVtableUserInputType type)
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
                        device_index = (int)row.Tag;
                        if (device_index == 9999)
                        {
                            continue;
                        }

                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index)) continue;

                        if (Convert.ToBoolean(row.Cells[0].Value))
                        {
                            GlobalVar.mDeviceInfo.fg_pv_table_set_one_sequence_parameter(device_index, (int)type, PvTableSeqSetupStruct);
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_pv_table_set_one_sequence_parameter() exception!");
            }
        }

        /// <summary>
        /// Applies an edit of one PV table field. Text is parsed after the decimal separator is
        /// swapped, and unparsable text is replaced by the stored value with nothing else done. A
        /// parsed value is checked together with the other three stored values against the nominal
        /// limits and stored only if accepted. The box then always shows the stored value, so a
        /// rejected entry reverts.
        /// </summary>
        private void fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType type)
        {
            string strBuf_original = "";
            string strBuf_string = "";
            bool fg_ok = true;
            float temp_float = 0;
            bool fg_need_to_calculate_table = false;
            string temp_str = "";

            try
            {
                switch (type)
                {
                    case GlobalVar.PVtableUserInputType.UOC:
                        strBuf_string = textBox_pvTable_UOC.Text;
                        strBuf_original = strBuf_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_float = (float)Convert.ToDouble(strBuf_original);
                        }
                        catch
                        {
                            temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, PvTableSeqSetupStruct.uoc);
                            textBox_pvTable_UOC.Text = temp_str;
                            return;
                        }

                        // fg_need_to_calculate_table is set when the entry equals the stored
                        // value, e.g. a stored uoc of 40 and a typed 40. A changed value leaves it
                        // false, which greys the start control below.
                        if (temp_float == PvTableSeqSetupStruct.uoc) fg_need_to_calculate_table = true;
                        fg_ok = GlobalVar.fg_pvTable_check_user_input(temp_float, PvTableSeqSetupStruct.isc, PvTableSeqSetupStruct.umpp, PvTableSeqSetupStruct.impp, multi_nominal_voltage, multi_nominal_current);
                        if (fg_ok) PvTableSeqSetupStruct.uoc = temp_float;
                        temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, PvTableSeqSetupStruct.uoc);
                        textBox_pvTable_UOC.Text = temp_str;						
                        break;
                    case GlobalVar.PVtableUserInputType.ISC:
                        strBuf_string = textBox_pvTable_ISC.Text;
                        strBuf_original = strBuf_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_float = (float)Convert.ToDouble(strBuf_original);
                        }
                        catch
                        {
                            temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, PvTableSeqSetupStruct.isc);
                            textBox_pvTable_ISC.Text = temp_str;
                            return;
                        }

                        if (temp_float == PvTableSeqSetupStruct.isc) fg_need_to_calculate_table = true;
                        fg_ok = GlobalVar.fg_pvTable_check_user_input(PvTableSeqSetupStruct.uoc, temp_float, PvTableSeqSetupStruct.umpp, PvTableSeqSetupStruct.impp, multi_nominal_voltage, multi_nominal_current);
                        if (fg_ok) PvTableSeqSetupStruct.isc = temp_float;
                        temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, PvTableSeqSetupStruct.isc);
                        textBox_pvTable_ISC.Text = temp_str;						
                        break;
                    case GlobalVar.PVtableUserInputType.UMPP:
                        strBuf_string = textBox_pvTable_UMPP.Text;
                        strBuf_original = strBuf_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_float = (float)Convert.ToDouble(strBuf_original);
                        }
                        catch
                        {
                            temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, PvTableSeqSetupStruct.umpp);
                            textBox_pvTable_UMPP.Text = temp_str;
                            return;
                        }

                        if (temp_float == PvTableSeqSetupStruct.umpp) fg_need_to_calculate_table = true;
                        fg_ok = GlobalVar.fg_pvTable_check_user_input(PvTableSeqSetupStruct.uoc, PvTableSeqSetupStruct.isc, temp_float, PvTableSeqSetupStruct.impp, multi_nominal_voltage, multi_nominal_current);
                        if (fg_ok) PvTableSeqSetupStruct.umpp = temp_float;
                        temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, PvTableSeqSetupStruct.umpp);
                        textBox_pvTable_UMPP.Text = temp_str;						
                        break;
                    case GlobalVar.PVtableUserInputType.IMPP:
                        strBuf_string = textBox_pvTable_IMPP.Text;
                        strBuf_original = strBuf_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_float = (float)Convert.ToDouble(strBuf_original);
                        }
                        catch
                        {
                            temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, PvTableSeqSetupStruct.impp);
                            textBox_pvTable_IMPP.Text = temp_str;
                            return;
                        }

                        if (temp_float == PvTableSeqSetupStruct.impp) fg_need_to_calculate_table = true;
                        fg_ok = GlobalVar.fg_pvTable_check_user_input(PvTableSeqSetupStruct.uoc, PvTableSeqSetupStruct.isc, PvTableSeqSetupStruct.umpp, temp_float, multi_nominal_voltage, multi_nominal_current);
                        if (fg_ok) PvTableSeqSetupStruct.impp = temp_float;
                        temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, PvTableSeqSetupStruct.impp);
                        textBox_pvTable_IMPP.Text = temp_str;						
                        break;
                    case GlobalVar.PVtableUserInputType.IRRADIANCE:
                        // Irradiance comes straight from the spinner with no parsing or
                        // validation, and always counts as not needing the start control greyed.
                        PvTableSeqSetupStruct.irradiance = (int)numericUpDown_pvTable_irradiance.Value;												
                        fg_need_to_calculate_table = true;
                        break;
                    // An unknown type leaves fg_ok true and the flag false, so the start control
                    // is still greyed and the type is still forwarded.
                    default:
                        Debug.WriteLine("### Multi ### Multi_pvTable_set_user_input() error!");
                        break;
                }
                if ((fg_ok) && (!fg_need_to_calculate_table))	// 當user編輯IRRADIANCE，會使fg_need_to_calculate_table = true
                {
                    // An accepted change to UOC, ISC, UMPP or IMPP disables the start control and
                    // shows the grey icon; nothing in this routine enables it again.
                    pictureBox_pvTable_start.Enabled = false;
                    pictureBox_pvTable_start.Image = Properties.Resources.button_play_grey_x48;
                }
                // Only accepted values reach the devices; a rejected one is neither stored nor
                // sent.
                if (fg_ok) fg_pv_table_set_one_sequence_parameter(type);
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_pvTable_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Enter applies the UOC edit; marking the key handled and suppressing it keeps the Return
        /// from reaching the text box. Leaving the box applies it again, and because the value then
        /// equals the stored one, that second call re-sends it without greying the start control.
        /// </summary>
        private void textBox_pvTable_UOC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.UOC);
            }
        }

        /// <summary>
        /// Focus leaving the box applies the edit, so a typed value takes effect without Enter.
        /// </summary>
        private void textBox_pvTable_UOC_Leave(object sender, EventArgs e)
        {
            fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.UOC);
        }

        /// <summary>
        /// ISC uses the same Enter and Leave handling as UOC.
        /// </summary>
        private void textBox_pvTable_ISC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.ISC);
            }
        }

        private void textBox_pvTable_ISC_Leave(object sender, EventArgs e)
        {
            fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.ISC);
        }

        /// <summary>
        /// UMPP uses the same Enter and Leave handling as UOC.
        /// </summary>
        private void textBox_pvTable_UMPP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.UMPP);
            }
        }

        private void textBox_pvTable_UMPP_Leave(object sender, EventArgs e)
        {
            fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.UMPP);
        }

        /// <summary>
        /// IMPP uses the same Enter and Leave handling as UOC.
        /// </summary>
        private void textBox_pvTable_IMPP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.IMPP);
            }
        }

        private void textBox_pvTable_IMPP_Leave(object sender, EventArgs e)
        {
            fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.IMPP);
        }

        /// <summary>
        /// Writes the irradiance as a single register at address 501, converted by
        /// RealValueToPercentValue_100, to selected_device_index only; a failed write is only
        /// logged.
        /// </summary>
        private void fg_pvTable_send_irradiance_cmd()
        {
            byte[] modbus_buffer = new byte[512];

            ushort w_address = 501;
            ushort irradiance_percent = GlobalVar.RealValueToPercentValue_100(PvTableSeqSetupStruct.irradiance);

            bool res = GlobalVar.write_single_register(selected_device_index, irradiance_percent, w_address);
            if (!res) Debug.WriteLine("### Multi ### Multi_pvTable_send_irradiance_cmd() reply error!");
        }

        /// <summary>
        /// Ignored while multi_timer_first_tick is set. Otherwise it stores the spinner value,
        /// writes it to the selected device's register, then forwards it to the checked rows.
        /// fg_pvTable_set_user_input already forwards IRRADIANCE, so checked devices receive it
        /// twice.
        /// </summary>
        private void numericUpDown_pvTable_irradiance_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;

            fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.IRRADIANCE);

            fg_pvTable_send_irradiance_cmd();

            fg_pv_table_set_one_sequence_parameter(GlobalVar.PVtableUserInputType.IRRADIANCE);
        }

        /// <summary>
        /// Enables or disables saving, showing and loading together; the calculate handler turns
        /// them off for the duration of its work.
        /// </summary>
        private void fg_pvTable_enable_save_show_load(bool enable)
        {
            btn_pvTable_save_to_file.Enabled = enable;
            btn_pvTable_show.Enabled = enable;
            button_pvTable_load.Enabled = enable;
        }

        /// <summary>
        /// Runs the PV table calculation on every checked, connected device row. Each call writes
        /// into the shared u16Table_pv and dTable_pv arrays, so the arrays end up holding the last
        /// device's result; the first failure stops the walk.
        /// </summary>
        private void btn_pvTable_calculate_table_Click(object sender, EventArgs e)
        {
            try
            {
                fg_pvTable_enable_save_show_load(false);

                int device_index = 0;
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                    {
                        break;
                    }
                    else
                    {
                        device_index = (int)row.Tag;
                        if (device_index == 9999)
                        {
                            continue;
                        }

                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index)) continue;

                        if (Convert.ToBoolean(row.Cells[0].Value))
                        {
                            fg_table_calculate_OK_pv = GlobalVar.mDeviceInfo.fg_pv_table_do_calculation(device_index, u16Table_pv, dTable_pv);
                            if (!fg_table_calculate_OK_pv)
                            {
                                break;
                            }
                        }
                    }
                }

                // If no row was processed, fg_table_calculate_OK_pv keeps its value from the
                // previous click, and the message reports that earlier outcome.
                if (!fg_table_calculate_OK_pv)
                    MessageBox.Show(GlobalVar.language_fg_table_calculate_err);
                else
                    MessageBox.Show(GlobalVar.language_fg_table_calculate_success);

                fg_pvTable_enable_save_show_load(true);
            }
            catch
            {
                Debug.WriteLine("### Multi ### btn_pvTable_calculate_table_Click() exception!");
                fg_pvTable_enable_save_show_load(true);
                MessageBox.Show(GlobalVar.language_fg_table_calculate_err);
            }
        }

        /// <summary>
        /// Saves dTable_pv as 4096 text lines, one formatted current value per line. The dialog
        /// opens in the public documents folder when no file was saved yet, on the previous file
        /// when it still exists, or in that file's folder when it no longer does.
        /// </summary>
        private void btn_pvTable_save_to_file_Click(object sender, EventArgs e)
        {
            try
            {
                string line = "";
                if ("" == fg_pvTable_file_name)
                {
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_pvTable_file_name))
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_pvTable_file_name);
                    saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_pvTable_file_name);
                }
                else
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_pvTable_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }

                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    Stream temp_Stream;
                    // OpenFile creates or opens the chosen file and the stream is closed at once.
                    // File.Create then truncates it and StreamWriter overwrites it, so lines from
                    // an earlier save are not kept.
                    if ((temp_Stream = saveFileDialog_arbitrary.OpenFile()) != null)
                        temp_Stream.Close();
                    else
                        Debug.WriteLine("### Multi ### PV table save file error!");

                    // The name is kept before writing, so the next save starts from it even if the
                    // write below fails.
                    fg_pvTable_file_name = saveFileDialog_arbitrary.FileName;
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();

					using (TextWriter fp = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {

                        // dTable_pv must hold at least 4096 entries. A shorter array throws, the
                        // catch logs it, and the file keeps only the lines written so far.
                        for (int i = 0; i < 4096; i++)
                        {
                            line = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, (float)dTable_pv[i]);
                            fp.WriteLine(line);
                        }

                        fp.Close();
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### btn_pvTable_save_to_file_Click() exception!");
            }
        }

        /// <summary>
        /// PV table counterpart of the sequence enable routine: fields and buttons follow
        /// !fg_is_running, and the load button stays disabled whenever multi_access_mode is 1.
        /// </summary>
        private void fg_pvTable_set_tabPage_button_textbox_enable()
        {
            bool enable = !fg_is_running;
            textBox_pvTable_UOC.Enabled = enable;
            textBox_pvTable_ISC.Enabled = enable;
            textBox_pvTable_UMPP.Enabled = enable;
            textBox_pvTable_IMPP.Enabled = enable;
            btn_pvTable_calculate_table.Enabled = enable;
            btn_pvTable_save_to_file.Enabled = enable;
            btn_pvTable_show.Enabled = enable;

            if (multi_access_mode == 1)
                button_pvTable_load.Enabled = false;
            else
                button_pvTable_load.Enabled = enable;
        }


        //------------------------------
        // FC table
        //------------------------------
        private void fg_fc_table_set_one_sequence_parameter(GlobalVar.FCtableUserInputType type)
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
                        device_index = (int)row.Tag;
                        if (device_index == 9999)
                        {
                            continue;
                        }

                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index)) continue;

                        if (Convert.ToBoolean(row.Cells[0].Value))
                        {
                            GlobalVar.mDeviceInfo.fg_fc_table_set_one_sequence_parameter(device_index, (int)type, FcTableSeqSetupStruct);
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_fc_table_set_one_sequence_parameter() exception!");
            }
        }

        /// <summary>
        /// Applies an edit of one of the six FC table fields the same way as the PV routine.
        /// Unparsable text reverts and returns; otherwise the candidate is checked with the other
        /// five stored values against the nominal limits and stored only if accepted. The box is
        /// then redrawn from the stored value, and there is no irradiance case.
        /// </summary>
        private void fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType type)
        {
            string strBuf_original = "";
            string strBuf_string = "";
            bool fg_ok = true;
            float temp_float = 0;
            bool fg_need_to_calculate_table = false;
            string temp_str = "";

            try
            {
                switch (type)
                {
                    case GlobalVar.FCtableUserInputType.UOC:
                        strBuf_string = textBox_fcTable_UOC.Text;
                        strBuf_original = strBuf_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_float = (float)Convert.ToDouble(strBuf_original);
                        }
                        catch
                        {
                            temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, FcTableSeqSetupStruct.uoc);
                            textBox_fcTable_UOC.Text = temp_str;
                            return;
                        }

                        // An unchanged value sets fg_need_to_calculate_table, which leaves the
                        // start control as it is; a changed, accepted value greys it below.
                        if (temp_float == FcTableSeqSetupStruct.uoc) fg_need_to_calculate_table = true;
                        fg_ok = GlobalVar.fg_fcTable_check_user_input(temp_float, FcTableSeqSetupStruct.isc, FcTableSeqSetupStruct.u2, FcTableSeqSetupStruct.i2, FcTableSeqSetupStruct.u3, FcTableSeqSetupStruct.i3, multi_nominal_voltage, multi_nominal_current);
                        if (fg_ok) FcTableSeqSetupStruct.uoc = temp_float;
                        temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, FcTableSeqSetupStruct.uoc);
                        textBox_fcTable_UOC.Text = temp_str;						
                        break;
                    case GlobalVar.FCtableUserInputType.U2:
                        strBuf_string = textBox_fcTable_U2.Text;
                        strBuf_original = strBuf_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_float = (float)Convert.ToDouble(strBuf_original);
                        }
                        catch
                        {
                            temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, FcTableSeqSetupStruct.u2);
                            textBox_fcTable_U2.Text = temp_str;
                            return;
                        }

                        if (temp_float == FcTableSeqSetupStruct.u2) fg_need_to_calculate_table = true;
                        fg_ok = GlobalVar.fg_fcTable_check_user_input(FcTableSeqSetupStruct.uoc, FcTableSeqSetupStruct.isc, temp_float, FcTableSeqSetupStruct.i2, FcTableSeqSetupStruct.u3, FcTableSeqSetupStruct.i3, multi_nominal_voltage, multi_nominal_current);
                        if (fg_ok) FcTableSeqSetupStruct.u2 = temp_float;
                        temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, FcTableSeqSetupStruct.u2);
                        textBox_fcTable_U2.Text = temp_str;						
                        break;
                    case GlobalVar.FCtableUserInputType.I2:
                        strBuf_string = textBox_fcTable_I2.Text;
                        strBuf_original = strBuf_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_float = (float)Convert.ToDouble(strBuf_original);
                        }
                        catch
                        {
                            temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, FcTableSeqSetupStruct.i2);
                            textBox_fcTable_I2.Text = temp_str;
                            return;
                        }

                        if (temp_float == FcTableSeqSetupStruct.i2) fg_need_to_calculate_table = true;
                        fg_ok = GlobalVar.fg_fcTable_check_user_input(FcTableSeqSetupStruct.uoc, FcTableSeqSetupStruct.isc, FcTableSeqSetupStruct.u2, temp_float, FcTableSeqSetupStruct.u3, FcTableSeqSetupStruct.i3, multi_nominal_voltage, multi_nominal_current);
                        if (fg_ok) FcTableSeqSetupStruct.i2 = temp_float;
                        temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, FcTableSeqSetupStruct.i2);
                        textBox_fcTable_I2.Text = temp_str;						
                        break;
                    case GlobalVar.FCtableUserInputType.U3:
                        strBuf_string = textBox_fcTable_U3.Text;
                        strBuf_original = strBuf_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_float = (float)Convert.ToDouble(strBuf_original);
                        }
                        catch
                        {
                            temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, FcTableSeqSetupStruct.u3);
                            textBox_fcTable_U3.Text = temp_str;
                            return;
                        }

                        if (temp_float == FcTableSeqSetupStruct.u3) fg_need_to_calculate_table = true;
                        fg_ok = GlobalVar.fg_fcTable_check_user_input(FcTableSeqSetupStruct.uoc, FcTableSeqSetupStruct.isc, FcTableSeqSetupStruct.u2, FcTableSeqSetupStruct.i2, temp_float, FcTableSeqSetupStruct.i3, multi_nominal_voltage, multi_nominal_current);
                        if (fg_ok) FcTableSeqSetupStruct.u3 = temp_float;
                        temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, FcTableSeqSetupStruct.u3);
                        textBox_fcTable_U3.Text = temp_str;						
                        break;
                    case GlobalVar.FCtableUserInputType.I3:
                        strBuf_string = textBox_fcTable_I3.Text;
                        strBuf_original = strBuf_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_float = (float)Convert.ToDouble(strBuf_original);
                        }
                        catch
                        {
                            temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, FcTableSeqSetupStruct.i3);
                            textBox_fcTable_I3.Text = temp_str;
                            return;
                        }

                        if (temp_float == FcTableSeqSetupStruct.i3) fg_need_to_calculate_table = true;
                        fg_ok = GlobalVar.fg_fcTable_check_user_input(FcTableSeqSetupStruct.uoc, FcTableSeqSetupStruct.isc, FcTableSeqSetupStruct.u2, FcTableSeqSetupStruct.i2, FcTableSeqSetupStruct.u3, temp_float, multi_nominal_voltage, multi_nominal_current);
                        if (fg_ok) FcTableSeqSetupStruct.i3 = temp_float;
                        temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, FcTableSeqSetupStruct.i3);
                        textBox_fcTable_I3.Text = temp_str;						
                        break;
                    case GlobalVar.FCtableUserInputType.ISC:
                        strBuf_string = textBox_fcTable_ISC.Text;
                        strBuf_original = strBuf_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_float = (float)Convert.ToDouble(strBuf_original);
                        }
                        catch
                        {
                            temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, FcTableSeqSetupStruct.isc);
                            textBox_fcTable_ISC.Text = temp_str;
                            return;
                        }
                        
                        if (temp_float == FcTableSeqSetupStruct.isc) fg_need_to_calculate_table = true;
                        fg_ok = GlobalVar.fg_fcTable_check_user_input(FcTableSeqSetupStruct.uoc, temp_float, FcTableSeqSetupStruct.u2, FcTableSeqSetupStruct.i2, FcTableSeqSetupStruct.u3, FcTableSeqSetupStruct.i3, multi_nominal_voltage, multi_nominal_current);
                        if (fg_ok) FcTableSeqSetupStruct.isc = temp_float;
                        temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, FcTableSeqSetupStruct.isc);
                        textBox_fcTable_ISC.Text = temp_str;						
                        break;
                    // An unknown type keeps fg_ok true, so the start control is greyed and the
                    // type is still forwarded.
                    default:
                        Debug.WriteLine("### Multi ### Multi_fcTable_set_user_input() error!");
                        break;
                }
                if ((fg_ok) && (!fg_need_to_calculate_table))
                {
                    pictureBox_fcTable_start.Enabled = false;
                    pictureBox_fcTable_start.Image = Properties.Resources.button_play_grey_x48;
                }
                if (fg_ok) fg_fc_table_set_one_sequence_parameter(type);
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_fcTable_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Enter applies the edit and is swallowed; Leave applies it again, which for an unchanged
        /// value only re-sends it.
        /// </summary>
        private void textBox_fcTable_UOC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.UOC);
            }
        }

        private void textBox_fcTable_UOC_Leave(object sender, EventArgs e)
        {
            fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.UOC);
        }

        /// <summary>
        /// U2 uses the same Enter and Leave handling as the FC UOC box.
        /// </summary>
        private void textBox_fcTable_U2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.U2);
            }
        }

        private void textBox_fcTable_U2_Leave(object sender, EventArgs e)
        {
            fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.U2);
        }

        /// <summary>
        /// I2 uses the same Enter and Leave handling as the FC UOC box.
        /// </summary>
        private void textBox_fcTable_I2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.I2);
            }
        }

        private void textBox_fcTable_I2_Leave(object sender, EventArgs e)
        {
            fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.I2);
        }

        /// <summary>
        /// U3 uses the same Enter and Leave handling as the FC UOC box.
        /// </summary>
        private void textBox_fcTable_U3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.U3);
            }
        }

        private void textBox_fcTable_U3_Leave(object sender, EventArgs e)
        {
            fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.U3);
        }

        /// <summary>
        /// I3 uses the same Enter and Leave handling as the FC UOC box.
        /// </summary>
        private void textBox_fcTable_I3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.I3);
            }
        }

        private void textBox_fcTable_I3_Leave(object sender, EventArgs e)
        {
            fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.I3);
        }

        /// <summary>
        /// ISC uses the same Enter and Leave handling as the FC UOC box.
        /// </summary>
        private void textBox_fcTable_ISC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.ISC);
            }
        }

        private void textBox_fcTable_ISC_Leave(object sender, EventArgs e)
        {
            fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.ISC);
        }

        /// <summary>
        /// Groups the FC save, show and load buttons the same way the PV version does.
        /// </summary>
        private void fg_fcTable_enable_save_show_load(bool enable)
        {
            btn_fcTable_save_to_file.Enabled = enable;
            btn_fcTable_show.Enabled = enable;
            button_fcTable_load.Enabled = enable;
        }
    }
}
