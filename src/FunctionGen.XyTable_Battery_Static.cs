/*
 * Handles the fc table, XY table and static battery tabs of the function generator form. For the
 * fc table it runs the calculation on the device, writes its 4096 values to a text file, and
 * switches the tab's controls with the running state. For the XY table it picks the active data
 * array and nominal value, fills that array from a file, from device registers or from grid edits,
 * and shows it in a 4096-row grid. fg_xyTable_set_outputType_nominal_dataPointer must run before
 * any XY read, write or conversion, because fg_xyTable_data_temp and fg_nominal depend on it.
 * Battery text boxes go through one parser per mode, which checks, stores and reformats each value
 * and then passes the whole settings struct to the device info object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using System.Management;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Runs the fc table calculation through the device info object using u16Table_fc and
        /// dTable_fc. On success it puts the device in remote state, writes the power setpoint and
        /// reads the presets back so the form shows the device's values. The table buttons are
        /// disabled while this runs and are re-enabled on every exit, including the exception path.
        /// </summary>
        private void btn_fcTable_calculate_table_Click(object sender, EventArgs e)
        {
            try
            {
                fg_fcTable_enable_save_show_load(false);
                fg_table_calculate_OK_fc = GlobalVar.mDeviceInfo.fg_fc_table_do_calculation(device_index, u16Table_fc, dTable_fc);
                if (fg_table_calculate_OK_fc)
                {
                    // fg_remote_on is only read here, not updated. The command is sent only when
                    // the flag is false, and the 20 ms sleep separates it from the register write
                    // that follows.
                    if (!fg_remote_on)
                    {
                        GlobalVar.send_remote_command(device_index, 0xff00);
                        Thread.Sleep(20);
                    }

                    ushort hex_addr = MOD_ADDR_SET_POW;
                    // Both arguments are fg_nominal_power, so the word written is whatever
                    // RealValueToPercentValue yields for a value equal to its own nominal.
                    ushort hex_value = GlobalVar.RealValueToPercentValue(fg_nominal_power, fg_nominal_power);
                    bool written_OK = GlobalVar.write_single_register(device_index, hex_value, hex_addr);
                    // A failed write is only logged. The presets are still read back and the
                    // success message is still shown.
                    if (!written_OK)
                        Debug.WriteLine("### FG ### btn_fcTable_calculate_table_Click() MOD_ADDR_SET_POW reply error!");

                    Thread.Sleep(20);
                    // After another 20 ms pause the presets are read from the device, so the
                    // refreshed text reflects the device and not the form fields.
                    GlobalVar.mDeviceInfo.read_device_preset(device_index);
                    fg_refresh_preset_value_text();

                    MessageBox.Show(GlobalVar.language_fg_table_calculate_success);
                }
                else
                    MessageBox.Show(GlobalVar.language_fg_table_calculate_err);
                // Re-enabling happens after either message box closes. The catch below does the
                // same if anything above throws.
                fg_fcTable_enable_save_show_load(true);
            }
            catch
            {
                Debug.WriteLine("### FG ### btn_fcTable_calculate_table_Click() exception!");
                fg_fcTable_enable_save_show_load(true);
                MessageBox.Show(GlobalVar.language_fg_table_calculate_err);
            }
        }

        private void btn_fcTable_save_to_file_Click(object sender, EventArgs e)
        {
            try
            {
                string strValue = "";

                // With no earlier file name the dialog opens in the public documents folder.
                // Otherwise it opens in that file's folder, and the name is preselected only if
                // the file still exists.
                if (fg_fcTable_file_name == "")
                {
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else
                {
                    if (File.Exists(fg_fcTable_file_name))
                    {
                        saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_fcTable_file_name);
                        saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_fcTable_file_name);
                    }
                    else
                    {
                        saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_fcTable_file_name);
                        saveFileDialog_arbitrary.FileName = "";
                    }
                }

                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    // OpenFile creates or truncates the chosen file. The stream is closed at once
                    // because the file is rewritten below by path.
                    Stream myStream;
                    if ((myStream = saveFileDialog_arbitrary.OpenFile()) != null)
                        myStream.Close();
                    else
                        Debug.WriteLine("### FG ### FC table save file error!");

                    // File.Create truncates again, and its handle is disposed before StreamWriter
                    // opens the same path; an open handle would make that open fail.
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();
                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // Writes exactly 4096 lines, one per dTable_fc entry, each formatted by
                        // get_string_with_right_digit_point as a voltage against
                        // fg_nominal_voltage.
                        for (int i = 0; i < 4096; i++)
                        {
                            strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, (float)dTable_fc[i]);
                            tw.WriteLine(strValue);
                        }
                        tw.Close();
                    }
                    // The name is stored only after the write completes, so the next save starts
                    // in this folder with this name preselected.
                    fg_fcTable_file_name = saveFileDialog_arbitrary.FileName;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the dialog, file access or formatting shows the exception text,
                // and fg_fcTable_file_name keeps its earlier value.
                MessageBox.Show(ex.Message);
                Debug.WriteLine("### FG ### btn_fcTable_save_to_file_Click() exception!");
            }
        }

        /// <summary>
        /// Inputs and buttons are enabled only while fg_is_running is false. When fg_access_mode
        /// equals 1 the load button stays disabled whatever the running state.
        /// </summary>
        private void fg_fcTable_set_tabPage_button_textbox_enable()
        {
            bool temp_bool = !fg_is_running;
            textBox_fcTable_UOC.Enabled = temp_bool;
            textBox_fcTable_U2.Enabled = temp_bool;
            textBox_fcTable_I2.Enabled = temp_bool;
            textBox_fcTable_U3.Enabled = temp_bool;
            textBox_fcTable_I3.Enabled = temp_bool;
            textBox_fcTable_ISC.Enabled = temp_bool;

            btn_fcTable_calculate_table.Enabled = temp_bool;
            btn_fcTable_save_to_file.Enabled = temp_bool;
            btn_fcTable_show.Enabled = temp_bool;
            if (fg_access_mode == 1)
                button_fcTable_load.Enabled = false;
            else
                button_fcTable_load.Enabled = temp_bool;
        }

        /// <summary>
        /// Points fg_xyTable_data_temp at one of the two table arrays and sets fg_nominal to match.
        /// Because this assigns the array reference, later writes through fg_xyTable_data_temp
        /// change the chosen table itself. With fg_psb_negative_support the IU table and nominal
        /// current are used whatever fg_xyTable_mode_ui says; otherwise UI mode selects the UI
        /// table and nominal voltage.
        /// </summary>
        private void fg_xyTable_set_outputType_nominal_dataPointer()
        {
            if (fg_psb_negative_support)
            {
                fg_xyTable_data_temp = fg_xyTable_iu_data;
                fg_nominal = fg_nominal_current;
            }
            else
            {
                if (fg_xyTable_mode_ui)
                {
                    fg_xyTable_data_temp = fg_xyTable_ui_data;
                    fg_nominal = fg_nominal_voltage;
                }
                else
                {
                    fg_xyTable_data_temp = fg_xyTable_iu_data;
                    fg_nominal = fg_nominal_current;
                }
            }
        }

        /// <summary>
        /// Reads 4096 lines, parses each as a float after swapping the decimal separator, and
        /// range-checks it against fg_nominal. Only when every line passes are all values copied
        /// into the active table and true returned. Otherwise the bad rows are listed in a
        /// Seq_File_Error dialog and the table keeps its earlier contents.
        /// </summary>
        private bool fg_xyTable_load_table_from_file_to_dataArray(string file_name)
        {
            float data_temp = 0;
            string str_temp = "";
            string error_info = "";
            List<string> error_list = new List<string>();
            // data_list is a local staging array, so a file that fails part way never leaves a
            // half-loaded table.
            error_list.Clear();
            float[] data_list = new float[4096];

            // This must run first so the range checks use the matching nominal and the final copy
            // goes to the matching array.
            fg_xyTable_set_outputType_nominal_dataPointer();
            StreamReader sr = new StreamReader(File.OpenRead(file_name));
            try
            {
                for (int i = 0; i < 4096; i++)
                {
                    // A file shorter than 4096 lines returns null here, so Replace throws and the
                    // catch reports a load error. Lines after the 4096th are never read.
                    str_temp = sr.ReadLine();
                    str_temp = str_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    // float.Parse uses the current culture, which is why the separator is swapped
                    // first. Unparsable text also lands in the catch, and no row list is shown.
                    data_temp = float.Parse(str_temp);
                    if (fg_psb_negative_support)
                    {
                        // Only an upper bound against nominal is checked here; the voltage mode
                        // branch also rejects negative values.
                        if (data_temp > fg_nominal)
                        {
                            // Row numbers in messages are 1-based, matching the index column of
                            // the grid.
                            error_info = fg_make_an_error_message(i + 1, GlobalVar.language_general_value_out_of_range);
                            error_list.Add(error_info);
                        }
                    }
                    else
                    {
                        // With fg_nominal 80, an entry of -1 fails here but passes in the IU
                        // branch. An entry of 80 passes in both, because the test is strictly
                        // greater than.
                        if (fg_xyTable_mode_ui)
                        {
                            if (data_temp > fg_nominal || data_temp < 0)
                            {
                                error_info = fg_make_an_error_message(i + 1, GlobalVar.language_general_value_out_of_range);
                                error_list.Add(error_info);
                            }
                        }
                        else
                        {
                            if (data_temp > fg_nominal)
                            {
                                error_info = fg_make_an_error_message(i + 1, GlobalVar.language_general_value_out_of_range);
                                error_list.Add(error_info);
                            }
                        }
                    }

                    // Once any row has failed, later values are no longer stored, but scanning
                    // continues so every bad row is listed. The table itself is only written
                    // once the whole file has passed.
                    if (error_list.Count == 0)
                        data_list[i] = data_temp;
                }

                // All 4096 lines are scanned before this decision, so the dialog lists every
                // out-of-range row at once.
                if (error_list.Count > 0)
                {
                    // The dialog is modal and is disposed after it closes. The reader is closed
                    // here because this path returns early.
                    Seq_File_Error frmErrFile = new Seq_File_Error();
                    frmErrFile.listError = error_list;
                    frmErrFile.error_file_name = file_name;
                    frmErrFile.ShowDialog();
                    frmErrFile.Dispose();
                    sr.Close();
                    return false;
                }
                else
                {
                    // Array.Copy writes into whichever array fg_xyTable_data_temp now refers to,
                    // so the UI or IU table itself is replaced.
                    Array.Copy(data_list, fg_xyTable_data_temp, 4096);
                    sr.Close();
                    return true;
                }
            }
            catch
            {
                MessageBox.Show(GlobalVar.language_fg_load_file_err);
                sr.Close();
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the grid with 4096 rows of index, value and unit taken from the active table.
        /// The unit is "A" when fg_psb_negative_support or fg_device_10000_support is set, and
        /// otherwise follows fg_xyTable_mode_ui.
        /// </summary>
        private void fg_xyTable_refresh_datagridview()
        {
            string str_temp = "";
            if (fg_psb_negative_support || fg_device_10000_support)
                str_temp = "A";
            else
            {
                if (fg_xyTable_mode_ui)
                    str_temp = GlobalVar.language_general_v;
                else
                    str_temp = "A";
            }

            fg_xyTable_set_outputType_nominal_dataPointer();
            try
            {
                // Clearing first removes every previous row, so after a mode switch or a load the
                // grid shows only the current table.
                dataGridView_xyTable.Rows.Clear();
                dataGridView_xyTable.Refresh();

                // After Rows.Clear, allowing user rows keeps the new-row placeholder at index 0.
                // Each row below is cloned from it and so gets the grid's column cell types;
                // without the placeholder Rows[0] would throw and the catch would leave an empty
                // grid.
                dataGridView_xyTable.AllowUserToAddRows = true;
                for (int i = 0; i < 4096; i++)
                {
                    DataGridViewRow dRow = (DataGridViewRow)dataGridView_xyTable.Rows[0].Clone();
                    // Column 0 shows a 1-based index, so grid row 1 holds array element 0.
                    dRow.Cells[0].Value = (i + 1).ToString();
                    dRow.Cells[1].Value = fg_xyTable_data_temp[i].ToString();
                    dRow.Cells[2].Value = str_temp;
                    dRow.Height = 21;

                    dataGridView_xyTable.Rows.Add(dRow);
                }

                // Turning user rows off removes the placeholder, leaving exactly the 4096 table
                // rows.
                dataGridView_xyTable.AllowUserToAddRows = false;
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_xyTable_refresh_datagridview() exception!");
            }
        }

        /// <summary>
        /// Scales a raw 16-bit table word to a physical value using raw * fg_nominal * 10 / 8 /
        /// 32768. With fg_nominal 80, raw 26214 gives 26214 * 80 * 10 / 8 / 32768, about 79.999,
        /// and raw 0 gives 0. fg_nominal must already have been set by
        /// fg_xyTable_set_outputType_nominal_dataPointer.
        /// </summary>
        private float fg_xyTable_convert_uint16_to_float(ushort value_hex)
        {
            float value_float = 0;
            try
            {
                value_float = value_hex * fg_nominal * 10 / 8 / 32768f;
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_xyTable_convert_uint16_to_float() exception!");
            }

            return value_float;
        }

        /// <summary>
        /// Fetches the active XY table from the device in 256 Modbus reads of 16 registers each,
        /// 4096 values in all. Each word is converted with fg_xyTable_convert_uint16_to_float and
        /// stored through fg_xyTable_data_temp. Returns false on the first missing or rejected
        /// reply or on any exception, and the blocks already stored stay in the table.
        /// </summary>
        private bool fg_xyTable_read_data_table_from_device_to_dataArray()
        {
            byte[] reply = new byte[512];
            ushort[] read_hex_value = new ushort[16];
            float[] read_float_value = new float[16];
            ushort device_reg_start = 2584;
            ushort device_reg_quantity = 16;
            // 16 registers of two bytes each give the 32 data bytes copied out of every reply.
            int data_length = device_reg_quantity * 2;
            byte[] hex_value_buffer = new byte[data_length];
            int send_bytes = 0;
            byte[] cmd_read_block = null;
            byte[] reply_value = null;

            // Only with negative support and fg_xyTable_iu_source_sink false does reading use the
            // second register range. Every other case keeps 2584.
            if (fg_psb_negative_support)
            {
                if (!fg_xyTable_iu_source_sink)
                    device_reg_start = 40944;
            }

            try
            {
                fg_xyTable_set_outputType_nominal_dataPointer();
                for (ushort i = 0; i < 256; i++)
                {
                    // The start is advanced before each request, so block 0 is read at 2600 and
                    // block i at 2584 + 16 * (i + 1). In the second range, block 0 starts at
                    // 40960.
                    device_reg_start += device_reg_quantity;
                    // The request is built in the shared reply buffer and its length is returned.
                    // Only that many bytes are copied into a fresh array for sending.
                    send_bytes = GlobalVar.create_modbus_read_command(3, device_reg_start, device_reg_quantity, reply);
                    cmd_read_block = new byte[send_bytes];
                    Array.Copy(reply, 0, cmd_read_block, 0, send_bytes);
                    reply_value = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, cmd_read_block);
                    // In a Modbus reply the second byte is the function code, and a value above 16
                    // here is treated as an error reply. The failing block index is logged and the
                    // whole read stops.
                    if ((reply_value == null) || (reply_value[1] > 16))
                    {
                        Debug.WriteLine("### FG ### XY table read block reply error! block_index = {0}", i);
                        return false;
                    }

                    // Register data starts at byte 3, after the address, function code and byte
                    // count. The 32 bytes hold the 16 registers, each big-endian.
                    for (int j = 0; j < data_length; j++)
                        hex_value_buffer[j] = reply_value[3 + j];
                    // Reversing the whole block makes each word little-endian but also reverses
                    // the register order. Register 0, first at bytes 0 and 1, ends up at bytes 31
                    // and 30 and is decoded when k is 15.
                    Array.Reverse(hex_value_buffer);

                    for (int k = 0; k < 16; k++)
                    {
                        // In the reversed buffer the low byte is at the even index and the high
                        // byte at the odd one.
                        read_hex_value[k] = (ushort)(((hex_value_buffer[k * 2 + 1] << 8) | hex_value_buffer[k * 2 + 0]));
                        read_float_value[k] = fg_xyTable_convert_uint16_to_float(read_hex_value[k]);
                    }

                    for (int k = 0; k < 16; k++)
                    {
                        // Taking 15 - k undoes the order reversal, so read_float_value[15],
                        // register 0 of the block, lands at element i * 16.
                        fg_xyTable_data_temp[i * 16 + k] = read_float_value[15 - k];
                    }
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_xyTable_read_data_table_from_device_to_dataArray() exception!");
                return false;
            }
        }

        /// <summary>
        /// Encodes 16 table values from reg_offset into 32 bytes of buffer as big-endian words. It
        /// uses the inverse of fg_xyTable_convert_uint16_to_float: value * 8 / 10 / fg_nominal *
        /// 32768. buffer needs at least 32 bytes, and fg_nominal and the data pointer must already
        /// be selected.
        /// </summary>
        private void fg_xyTable_make_table_data_buffer(int reg_offset, byte[] buffer)
        {
            try
            {
                int data_length = 2;
                byte[] hex_data = new byte[data_length];
                ushort hex_value = 0;
                for (int i = 0; i < 16; i++)
                {
                    // The cast to ushort drops the fraction, so a round trip can shift a value
                    // slightly. With fg_nominal 80, a value of 80 gives 26214.4, is stored as
                    // 26214, and reads back as about 79.999.
                    hex_value = (ushort)(fg_xyTable_data_temp[reg_offset + i] * 8 / 10f / fg_nominal * 32768);
                    hex_data[0] = (byte)(hex_value & 0xff);
                    hex_data[1] = (byte)(hex_value >> 8);
                    Array.Reverse(hex_data); //Convert it to big endian                    
                    for (int j = 0; j < data_length; j++)
                        buffer[j + i * 2] = hex_data[j];
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_xyTable_make_table_data_buffer() exception!");
            }
        }

        /// <summary>
        /// Same rule as the fc tab: the grid and buttons are enabled only while the generator is
        /// not running, and access mode 1 keeps the load button disabled.
        /// </summary>
        private void fg_xyTable_set_tabPage_button_textbox_enable()
        {
            bool temp_bool = !fg_is_running;
            dataGridView_xyTable.Enabled = temp_bool;
            button_xyTable_get_device_data.Enabled = temp_bool;
            button_xyTable_load_from_file.Enabled = temp_bool;
            button_xyTable_save_to_file.Enabled = temp_bool;
            if (fg_access_mode == 1)
                button_xyTable_load.Enabled = false;
            else
                button_xyTable_load.Enabled = temp_bool;
        }

        /// <summary>
        /// Checks an edited value cell and stores it in the active table. Only column 1 is handled.
        /// Text that does not parse puts the stored value back in the cell, and
        /// fg_xyTable_check_user_input decides whether a parsed value replaces the stored one.
        /// Nothing is sent to the device here.
        /// </summary>
        private void dataGridView_xyTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // While timer1_first_tick is set the handler returns at once, so cell changes then
            // leave the table untouched.
            if (timer1_first_tick)
                return;

            try
            {
                if (e.ColumnIndex == 1)
                {
                    float convertedValue = 0;
                    string str_temp = "";
                    string str_temp1 = (string)dataGridView_xyTable[e.ColumnIndex, e.RowIndex].Value;
                    str_temp = str_temp1.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    try
                    {
                        convertedValue = (float)Convert.ToDouble(str_temp);
                    }
                    catch
                    {
                        // Writing the stored text back raises this event once more, this time with
                        // text that parses.
                        dataGridView_xyTable[e.ColumnIndex, e.RowIndex].Value = fg_xyTable_data_temp[e.RowIndex].ToString();
                        return;
                    }

                    // The check uses fg_nominal as left by the most recent pointer selection, so
                    // it matches the table shown only if that selection ran for the current mode.
                    bool are_parameters_OK = GlobalVar.fg_xyTable_check_user_input((float)convertedValue, fg_nominal);
                    if (are_parameters_OK)
                        fg_xyTable_data_temp[e.RowIndex] = convertedValue;
                    // The cell is rewritten from the array when its text differs, so a value rejected
                    // by the check shows the old entry again; writing the same text would raise this event again.
                    if (str_temp1 != fg_xyTable_data_temp[e.RowIndex].ToString())
                        dataGridView_xyTable[e.ColumnIndex, e.RowIndex].Value = fg_xyTable_data_temp[e.RowIndex].ToString();
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### dataGridView_xyTable_CellValueChanged() exception!");
            }
        }

        /// <summary>
        /// Copies one XY setting, chosen by type, from the form fields into XyTableSeqSetupStruct.
        /// It then passes the whole struct, with the type as an int, to the device info object. An
        /// unknown type is logged, but the unchanged struct is still sent.
        /// </summary>
        private void fg_xy_table_set_one_sequence_parameter(GlobalVar.XyTableUserInputType type)
        {
            try
            {
                switch (type)
                {
                    case GlobalVar.XyTableUserInputType.MODE_U:
                        XyTableSeqSetupStruct.mode_u = fg_xyTable_mode_ui;
                        break;

                    case GlobalVar.XyTableUserInputType.SOURCE_SINK:
                        XyTableSeqSetupStruct.source_sink = fg_xyTable_iu_source_sink;
                        break;

                    case GlobalVar.XyTableUserInputType.FILE_NAME:
                        XyTableSeqSetupStruct.file_name = fg_xyTable_file_name;
                        break;

                    default:
                        Debug.WriteLine("### FG ### fg_xy_table_set_one_sequence_parameter() error");
                        break;
                }
                GlobalVar.mDeviceInfo.fg_xy_table_set_one_sequence_parameter(device_index, (int)type, XyTableSeqSetupStruct);
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_xy_table_set_one_sequence_parameter() exception!");
            }
        }

        /// <summary>
        /// Handles a change of the UI radio button. It sets the mode flags, mirrors the IU button,
        /// redraws the grid for the new mode, greys out the start picture box and sends MODE_U.
        /// </summary>
        private void radioBtn_xyTable_ui_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick)
                return;
            // fg_mode_u is set only in this handler. It still follows the mode whichever button is
            // clicked, because the IU handler changes this button's Checked state.
            fg_xyTable_mode_ui = radioBtn_xyTable_ui.Checked;
            fg_mode_u = fg_xyTable_mode_ui;
            // Setting the partner's Checked raises its handler, which sets this button to the
            // value it already has, so the pair does not keep triggering each other.
            radioBtn_xyTable_iu.Checked = !radioBtn_xyTable_ui.Checked;

            fg_xyTable_refresh_datagridview();
            // The start control is greyed out after every mode change, and nothing in this method
            // enables it again.
            pictureBox_xyTable_start.Enabled = false;
            pictureBox_xyTable_start.Image = Properties.Resources.button_play_grey_x48;
            fg_xy_table_set_one_sequence_parameter(GlobalVar.XyTableUserInputType.MODE_U);
        }

        /// <summary>
        /// Only keeps fg_xyTable_mode_ui and the UI button in step. Changing
        /// radioBtn_xyTable_ui.Checked fires that button's handler, which does the refresh and the
        /// device update, so that work runs once per switch.
        /// </summary>
        private void radioBtn_xyTable_iu_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick)
                return;
            fg_xyTable_mode_ui = !radioBtn_xyTable_iu.Checked;
            radioBtn_xyTable_ui.Checked = !radioBtn_xyTable_iu.Checked;
        }

        /// <summary>
        /// Stores fg_xyTable_iu_source_sink from the source button, mirrors it onto the sink
        /// button, greys out the start control and sends SOURCE_SINK. The same flag also chooses
        /// the register range used when the table is read from the device.
        /// </summary>
        private void radioButton_iu_source_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick)
                return;
            fg_xyTable_iu_source_sink = radioButton_iu_source.Checked;
            radioButton_iu_sink.Checked = !radioButton_iu_source.Checked;

            pictureBox_xyTable_start.Enabled = false;
            pictureBox_xyTable_start.Image = Properties.Resources.button_play_grey_x48;
            fg_xy_table_set_one_sequence_parameter(GlobalVar.XyTableUserInputType.SOURCE_SINK);
        }

        /// <summary>
        /// Only mirrors the sink button onto the flag and the source button. The source handler
        /// then sends the setting.
        /// </summary>
        private void radioButton_iu_sink_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick)
                return;
            fg_xyTable_iu_source_sink = !radioButton_iu_sink.Checked;
            radioButton_iu_source.Checked = !radioButton_iu_sink.Checked;
        }

        /// <summary>
        /// Applies one edited discharge setting. Unparsable text or an unchanged value rewrites the
        /// box from the stored struct and returns without contacting the device. Otherwise the
        /// matching GlobalVar check runs, the value is stored only if it passes, and the box is
        /// reformatted from the struct either way, so a rejected entry shows the old value again.
        /// </summary>
        private void fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType type)
        {
            string str_temp = "";
            string str_temp1 = "";
            float value = 0;
            double dValue = 0;
            string strValue = "";
            byte[] reply = new byte[512];
            bool th_OK = true;

            try
            {
                switch (type)
                {
                    case GlobalVar.BatteryStaticUserInputType.DISCHARGE_CURRENT:
                        str_temp1 = textBox_bat_static_discharge_current.Text;
                        str_temp = str_temp1.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value = (float)Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                fg_nominal_current, fg_bat_static_discharge_struct.current);
                            textBox_bat_static_discharge_current.Text = strValue;
                            return;
                        }
                        // Exact float equality with the stored value counts as no change. This
                        // also makes the Leave that follows an Enter do nothing, because the first
                        // call already stored the value.
                        if (value == fg_bat_static_discharge_struct.current)
                        {
                            strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                fg_nominal_current, fg_bat_static_discharge_struct.current);
                            textBox_bat_static_discharge_current.Text = strValue;
                            return;
                        }
                        th_OK = GlobalVar.fg_battery_check_current(value, fg_nominal_current, fg_psb_negative_support);
                        if (th_OK)
                        {
                            fg_bat_static_discharge_struct.current = value;
                            // An accepted discharge current is also written as the sink current
                            // preset.
                            fg_set_preset_current_sink(fg_bat_static_discharge_struct.current);
                        }
                        strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                            fg_nominal_current, fg_bat_static_discharge_struct.current);
                        textBox_bat_static_discharge_current.Text = strValue;
                        break;

                    case GlobalVar.BatteryStaticUserInputType.POWER_LIMIT:
                        str_temp1 = textBox_bat_static_power_limit.Text;
                        str_temp = str_temp1.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value = (float)Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                fg_nominal_power, fg_bat_static_discharge_struct.power_limit);
                            textBox_bat_static_power_limit.Text = strValue;
                            return;
                        }
                        if (value == fg_bat_static_discharge_struct.power_limit)
                        {
                            strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                fg_nominal_power, fg_bat_static_discharge_struct.power_limit);
                            textBox_bat_static_power_limit.Text = strValue;
                            return;
                        }
                        th_OK = GlobalVar.fg_battery_check_power(value, fg_nominal_power, fg_psb_negative_support);
                        if (th_OK)
                        {
                            fg_bat_static_discharge_struct.power_limit = value;
                            // Likewise, an accepted power limit becomes the sink power preset.
                            fg_set_preset_power_sink(fg_bat_static_discharge_struct.power_limit);
                        }
                        strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                            fg_nominal_power, fg_bat_static_discharge_struct.power_limit);
                        textBox_bat_static_power_limit.Text = strValue;
                        break;

                    case GlobalVar.BatteryStaticUserInputType.DISCHARGE_RESIST:
                        str_temp1 = textBox_bat_static_discharge_resistance.Text;
                        str_temp = str_temp1.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value = (float)Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance,
                                fg_nominal_resistance, fg_bat_static_discharge_struct.resistance);
                            textBox_bat_static_discharge_resistance.Text = strValue;
                            return;
                        }
                        if (value == fg_bat_static_discharge_struct.resistance)
                        {
                            strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance,
                                fg_nominal_resistance, fg_bat_static_discharge_struct.resistance);
                            textBox_bat_static_discharge_resistance.Text = strValue;
                            return;
                        }
                        // Resistance is checked against both fg_nominal_resistance and
                        // fg_nominal_resistance_min.
                        th_OK = GlobalVar.fg_battery_check_resistance(value, fg_nominal_resistance, fg_nominal_resistance_min);
                        if (th_OK)
                            fg_bat_static_discharge_struct.resistance = value;
                        strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance,
                            fg_nominal_resistance, fg_bat_static_discharge_struct.resistance);
                        textBox_bat_static_discharge_resistance.Text = strValue;
                        // The preset resistance box for the current device type gets the same
                        // text, whether or not the new value was accepted.
                        if (fg_psb_negative_support)
                            numericUpDown_preset_resistance_psb_sink.Text = strValue;
                        else
                            numericUpDown_preset_resistance.Text = strValue;
                        break;

                    case GlobalVar.BatteryStaticUserInputType.UDV:
                        str_temp1 = textBox_bat_static_UDV.Text;
                        str_temp = str_temp1.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value = (float)Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                fg_nominal_voltage, fg_bat_static_discharge_struct.end_voltage);
                            textBox_bat_static_UDV.Text = strValue;
                            return;
                        }
                        if (value == fg_bat_static_discharge_struct.end_voltage)
                        {
                            strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                fg_nominal_voltage, fg_bat_static_discharge_struct.end_voltage);
                            textBox_bat_static_UDV.Text = strValue;
                            return;
                        }
                        // The end voltage is checked against nominal voltage only, with no
                        // negative-support flag.
                        th_OK = GlobalVar.fg_battery_check_voltage(value, fg_nominal_voltage);
                        if (th_OK)
                            fg_bat_static_discharge_struct.end_voltage = value;
                        strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                            fg_nominal_voltage, fg_bat_static_discharge_struct.end_voltage);
                        textBox_bat_static_UDV.Text = strValue;
                        break;

                    case GlobalVar.BatteryStaticUserInputType.DISCHARGE_CAPACITY:
                        str_temp1 = textBox_bat_static_discharge_capacity.Text;
                        str_temp = str_temp1.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Capacity has no range check and no unchanged test. Any parsable
                            // number is stored and shown with two decimals, so typing 2.5 shows
                            // 2.50, and because th_OK stays true the struct is always sent.
                            dValue = (float)Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            textBox_bat_static_discharge_capacity.Text = fg_bat_static_discharge_struct.capacity.ToString("f2");
                            return;
                        }
                        fg_bat_static_discharge_struct.capacity = (float)dValue;
                        textBox_bat_static_discharge_capacity.Text = fg_bat_static_discharge_struct.capacity.ToString("f2");
                        break;

                    // An unknown type is only logged. th_OK is still true, so the unchanged struct
                    // is sent with that type.
                    default:
                        Debug.WriteLine("### FG ### fg_battery_static_discharge_set_user_input() error!");
                        break;
                }

                // th_OK becomes false only after a failed range check, so rejected values do not
                // reach the device from this method.
                if (th_OK)
                    GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(device_index, (int)type, fg_bat_static_discharge_struct);
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_battery_static_discharge_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Follows the same parse, compare, check, store and reformat sequence as the discharge
        /// version, but for the charge struct and its text boxes.
        /// </summary>
        private void fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType type)
        {
            string str_temp = "";
            string str_temp1 = "";
            float value = 0;
            double dValue = 0;
            string strValue = "";
            byte[] reply = new byte[512];
            bool th_OK = true;

            try
            {
                switch (type)
                {
                    case GlobalVar.BatteryStaticChargeUserInputType.CHARGE_VOLTAGE:
                        str_temp1 = textBox_bat_static_charge_voltage.Text;
                        str_temp = str_temp1.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value = (float)Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                fg_nominal_voltage, fg_bat_static_charge_struct.voltage);
                            textBox_bat_static_charge_voltage.Text = strValue;
                            return;
                        }
                        if (value == fg_bat_static_charge_struct.voltage)
                        {
                            strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                fg_nominal_voltage, fg_bat_static_charge_struct.voltage);
                            textBox_bat_static_charge_voltage.Text = strValue;
                            return;
                        }
                        // Charge voltage uses the same voltage check as the discharge end voltage.
                        th_OK = GlobalVar.fg_battery_check_voltage(value, fg_nominal_voltage);
                        if (th_OK)
                            fg_bat_static_charge_struct.voltage = value;
                        strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                            fg_nominal_voltage, fg_bat_static_charge_struct.voltage);
                        textBox_bat_static_charge_voltage.Text = strValue;
                        break;

                    case GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CURRENT:
                        str_temp1 = textBox_bat_static_charge_current.Text;
                        str_temp = str_temp1.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value = (float)Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                fg_nominal_current, fg_bat_static_charge_struct.current);
                            textBox_bat_static_charge_current.Text = strValue;
                            return;
                        }
                        if (value == fg_bat_static_charge_struct.current)
                        {
                            strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                fg_nominal_current, fg_bat_static_charge_struct.current);
                            textBox_bat_static_charge_current.Text = strValue;
                            return;
                        }
                        th_OK = GlobalVar.fg_battery_check_current(value, fg_nominal_current, fg_psb_negative_support);
                        if (th_OK)
                        {
                            fg_bat_static_charge_struct.current = value;
                            // An accepted charge current is written through fg_set_preset_current,
                            // whereas the discharge current uses the sink preset.
                            fg_set_preset_current(fg_bat_static_charge_struct.current);
                        }
                        strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                            fg_nominal_current, fg_bat_static_charge_struct.current);
                        textBox_bat_static_charge_current.Text = strValue;
                        break;

                    case GlobalVar.BatteryStaticChargeUserInputType.CHARGE_END_CURRENT:
                        str_temp1 = textBox_bat_static_charge_end_current.Text;
                        str_temp = str_temp1.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value = (float)Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                fg_nominal_current, fg_bat_static_charge_struct.end_current);
                            textBox_bat_static_charge_end_current.Text = strValue;
                            return;
                        }
                        if (value == fg_bat_static_charge_struct.end_current)
                        {
                            strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                fg_nominal_current, fg_bat_static_charge_struct.end_current);
                            textBox_bat_static_charge_end_current.Text = strValue;
                            return;
                        }
                        // The end current is checked together with the stored charge current, so
                        // its allowed range depends on that value. This method does not recheck
                        // the end current when the charge current changes later.
                        th_OK = GlobalVar.fg_battery_check_charge_end_current(value, fg_nominal_current,
                            fg_bat_static_charge_struct.current, fg_psb_negative_support);
                        if (th_OK)
                            fg_bat_static_charge_struct.end_current = value;
                        strValue = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                            fg_nominal_current, fg_bat_static_charge_struct.end_current);
                        textBox_bat_static_charge_end_current.Text = strValue;
                        break;

                    case GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CAPACITY:
                        str_temp1 = textBox_bat_static_charge_capacity.Text;
                        str_temp = str_temp1.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // As for discharge, capacity is stored unchecked, shown with two
                            // decimals, and sent whenever it parses.
                            dValue = (float)Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            textBox_bat_static_charge_capacity.Text = fg_bat_static_charge_struct.capacity.ToString("f2");
                            return;
                        }
                        fg_bat_static_charge_struct.capacity = (float)dValue;
                        textBox_bat_static_charge_capacity.Text = fg_bat_static_charge_struct.capacity.ToString("f2");
                        break;

                    default:
                        Debug.WriteLine("### FG ### fg_battery_static_charge_set_user_input() error!");
                        break;
                }
                // Only a failed range check stops the send; capacity and unknown types always
                // reach the device.
                if (th_OK)
                    GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(device_index, (int)type, fg_bat_static_charge_struct);
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_battery_static_charge_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Pressing Enter applies the discharge current at once, the same as leaving the box. The
        /// key is marked handled so it is not processed further.
        /// </summary>
        private void textBox_bat_static_discharge_current_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; //To avoid beep sound
                fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_CURRENT);
            }
        }

        /// <summary>
        /// Leaving the box applies the value too, so an edit is not left only in the text.
        /// </summary>
        private void textBox_bat_static_discharge_current_Leave(object sender, EventArgs e)
        {
            fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_CURRENT);
        }

        private void textBox_bat_static_power_limit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; //To avoid beep sound
                fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.POWER_LIMIT);
            }
        }

        /// <summary>
        /// Applies the power limit on focus loss, matching the Enter path above.
        /// </summary>
        private void textBox_bat_static_power_limit_Leave(object sender, EventArgs e)
        {
            fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.POWER_LIMIT);
        }

        private void textBox_bat_static_discharge_resistance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; //To avoid beep sound
                fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_RESIST);
            }
        }

        private void textBox_bat_static_discharge_resistance_Leave(object sender, EventArgs e)
        {
            // Applies the resistance on focus loss, which also updates the preset resistance box.
            fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_RESIST);
        }

        private void textBox_bat_static_UDV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; //To avoid beep sound
                fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.UDV);
            }
        }

        private void textBox_bat_static_UDV_Leave(object sender, EventArgs e)
        {
            // Applies the end voltage on focus loss.
            fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.UDV);
        }

        private void textBox_bat_static_discharge_capacity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; //To avoid beep sound
                fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_CAPACITY);
            }
        }

        private void textBox_bat_static_discharge_capacity_Leave(object sender, EventArgs e)
        {
            // Applies the capacity on focus loss. Any parsable value is sent again even if it did
            // not change, because this type has no unchanged test.
            fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_CAPACITY);
        }

        /// <summary>
        /// Sends the remote command. Then, on devices with fg_resistance_support, it writes coil
        /// 409 with 0xff00 to enable or 0x0000 to disable, and records the state in fg_op_mode.
        /// </summary>
        private void fg_set_UIR_enable(bool enable)
        {
            try
            {
                ushort hex_value = 0;
                // Demo mode returns before any device traffic, leaving fg_op_mode unchanged.
                if (GlobalVar.boolDemoMode)
                    return;

                bool th_OK = GlobalVar.send_remote_command(device_index, 0xff00);
                // A failed remote command is only logged, and the coil write is still attempted.
                if (!th_OK)
                    Debug.WriteLine("### FG ### fg_set_UIR_enable() REMOTE ON error!");

                if (fg_resistance_support)
                {
                    if (enable)
                        hex_value = 0xff00;
                    else
                        hex_value = 0x0000;
                    th_OK = GlobalVar.write_single_coil(device_index, hex_value, 409);
                    if (!th_OK)
                        Debug.WriteLine("### FG ### fg_battery_static_send_UIP_UIR() CMD reply error!");
                    else
                    {
                        // fg_op_mode follows enable only after a successful coil write. After a
                        // failed write, or without resistance support, it keeps its old value.
                        if (enable)
                            fg_op_mode = true;
                        else
                            fg_op_mode = false;
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_set_UIR_enable() exception!");
            }
        }

    }
}
