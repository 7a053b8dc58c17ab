/*
 * Manages the XY table page in multi-device mode. A 4096-entry float table can be loaded from a
 * text file, read from the selected device in 256 blocks of 16 registers, edited in
 * dataGridView_xyTable, or packed into 16-register write buffers.
 * fg_xyTable_set_outputType_nominal_dataPointer runs first in these paths. It points
 * fg_xyTable_data_temp at the UI or IU table and sets multi_nominal, which both the range checks
 * and the raw-value scaling use. Radio button handlers switch between UI and IU mode and between
 * source and sink, then send the setting to checked, connected device rows through
 * fg_xy_table_set_one_sequence_parameter.
 */
using System;
using System.Collections.Generic; //List<>
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;


//-----------------Multi_xyTable----for protocol B sr protocol C------------------------------

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        //---for multi-mode-----------------------
        private void fg_xyTable_set_outputType_nominal_dataPointer()
        {
            // With fg_psb_negative_support set, the IU table and nominal current are used
            // regardless of fg_xyTable_mode_ui.
            if (fg_psb_negative_support)
            {
                // Arrays are reference types, so fg_xyTable_data_temp becomes an alias of
                // fg_xyTable_iu_data and every later write through it changes that table.
                fg_xyTable_data_temp = fg_xyTable_iu_data;
                multi_nominal = multi_nominal_current;
            }
            else
            {
                // Without PSB negative support the UI mode flag picks the voltage table and
                // nominal voltage; otherwise the current table and nominal current are used.
                if (fg_xyTable_mode_ui)
                {
                    fg_xyTable_data_temp = fg_xyTable_ui_data;
                    multi_nominal = multi_nominal_voltage;
                }
                else
                {
                    fg_xyTable_data_temp = fg_xyTable_iu_data;
                    multi_nominal = multi_nominal_current;
                }
            }
        }

        //---for multi-mode-----------------------
        private bool fg_xyTable_load_table_from_file_to_dataArray(string file_name)
        {
            float data_temp = 0;
            string str_temp = "";
            string error_str = "";
            List<string> err_data_list = new List<string>();
            err_data_list.Clear();
            // Values are parsed into this local buffer first, so the active table is only replaced
            // when the whole file passes.
            float[] data_list = new float[4096];

            fg_xyTable_set_outputType_nominal_dataPointer();

            // Exceptions from opening the file are outside the try below and reach the caller.
            var stream = File.OpenRead(file_name);
            var rd = new StreamReader(stream);

            try
            {
                // The file must supply 4096 lines; on a shorter file ReadLine returns null, the
                // Replace call throws, and the catch reports a load error.
                for (int k = 0; k < 4096; k++)
                {
                    str_temp = rd.ReadLine();
                    str_temp = str_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    data_temp = float.Parse(str_temp);

                    //---exceed rated value--
                    if (fg_psb_negative_support)
                    {
                        // All three branches compare against the same multi_nominal, which was
                        // already set for the active mode; the voltage mode branch also rejects
                        // negative values.
                        if (data_temp > multi_nominal)
                        {
                            error_str = fg_make_an_error_message(k + 1, GlobalVar.language_general_value_out_of_range);
                            err_data_list.Add(error_str);
                        }
                    }
                    else
                    {
                        if (fg_xyTable_mode_ui)
                        {
                            if (data_temp > multi_nominal || data_temp < 0)
                            {
                                error_str = fg_make_an_error_message(k + 1, GlobalVar.language_general_value_out_of_range);
                                err_data_list.Add(error_str);
                            }
                        }
                        else
                        {
                            if (data_temp > multi_nominal)
                            {
                                error_str = fg_make_an_error_message(k + 1, GlobalVar.language_general_value_out_of_range);
                                err_data_list.Add(error_str);
                            }
                        }
                    }
                    //-----------------------

                    if (err_data_list.Count == 0)
                        data_list[k] = data_temp;
                }

                // All out-of-range lines are shown together in a Seq_File_Error dialog with the
                // file name, and the table is left unchanged.
                if (err_data_list.Count > 0)
                {
                    Seq_File_Error ftp = new Seq_File_Error();
                    ftp.listError = err_data_list;
                    ftp.error_file_name = file_name;
                    ftp.ShowDialog();
                    ftp.Dispose();

                    rd.Close();
                    return false;
                }

                // Only now are all 4096 values copied into whichever table fg_xyTable_data_temp
                // points at.
                Array.Copy(data_list, fg_xyTable_data_temp, 4096);
                rd.Close();
                return true;
            }
            catch
            {
                MessageBox.Show(GlobalVar.language_fg_load_file_err);
                rd.Close();
                return false;
            }
        }

        //---for multi-mode-----------------------
        private void fg_xyTable_refresh_datagridview()
        {
            // The unit column shows "A" with PSB negative support, with fg_device_10000_support,
            // or in IU mode; only UI mode without either flag shows the localized volt text.
            string un_str = "";
            if (fg_psb_negative_support || fg_device_10000_support)
                un_str = "A";
            else
            {
                if (fg_xyTable_mode_ui)
                    un_str = GlobalVar.language_general_v;
                else
                    un_str = "A";
            }

            // The table and nominal are selected again so the grid shows the data matching the
            // current mode.
            fg_xyTable_set_outputType_nominal_dataPointer();

            try
            {
                dataGridView_xyTable.Rows.Clear();
                dataGridView_xyTable.Refresh();

                // Temporarily allow the new row so that it can be cloned as a template
                dataGridView_xyTable.AllowUserToAddRows = true;

                //-----16--md----
                for (int j = 0; j < 4096; j++)
                {
                    // Each row is cloned from the new-row placeholder and then filled with the
                    // 1-based index, the value and the unit.
                    DataGridViewRow row = (DataGridViewRow)dataGridView_xyTable.Rows[0].Clone();
                    row.Cells[0].Value = (j + 1).ToString();
                    row.Cells[1].Value = fg_xyTable_data_temp[j].ToString();
                    row.Cells[2].Value = un_str;
                    row.Height = BIT_POSI_PF1;
                    dataGridView_xyTable.Rows.Add(row);
                }

                // Turning AllowUserToAddRows off again removes the placeholder, so the grid holds
                // exactly 4096 rows.
                dataGridView_xyTable.AllowUserToAddRows = false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_xyTable_refresh_datagridview() exception!");
            }
        }

        //---for multi-mode-----------------------
        private float fg_xyTable_convert_uint16_to_float(ushort value_hex)
        {
            float value_float = 0;

            // Raw values scale linearly with 0.8 × 32768 standing for nominal: with multi_nominal
            // 80, raw 26214 gives 26214 × 80 × 10 / 8 / 32768 ≈ 80.0.
            value_float = value_hex * multi_nominal * 10F / 8 / (32768F);

            return value_float;
        }

        //---for multi-mode-----------------------
        private bool fg_xyTable_read_data_table_from_device_to_dataArray()
        {
            byte[] data_buffer = new byte[512];
            ushort[] value_hex = new ushort[16];
            float[] value_float = new float[16];

            ushort start_reg = 2584;
            ushort len_of_reg = 16;

            int len_of_resp_block = 2 * len_of_reg;  //bytes

            byte[] resp_block_buf = new byte[len_of_resp_block];
            int send_mobus_len = 0;
            byte[] send_block = null;
            byte[] response_block = null;

            //--------------20160331--for PSB NEG-----
            if (fg_psb_negative_support && !fg_xyTable_iu_source_sink)
            {
                // With PSB negative support in sink mode the blocks are read from base 40944
                // instead of 2584.
                start_reg = 40944;
            }

            try
            {
                fg_xyTable_set_outputType_nominal_dataPointer();

                for (int k = 0; k < 256; k++)  //use eeprom table
                {
                    // start_reg is advanced before each read, so with the default base the first
                    // block starts at 2600 and block k at base + 16 × (k + 1).
                    start_reg = (ushort)(start_reg + len_of_reg);

                    send_mobus_len = GlobalVar.create_modbus_read_command(3, start_reg, len_of_reg, data_buffer);
                    send_block = new byte[send_mobus_len];
                    System.Array.Copy(data_buffer, 0, send_block, 0, send_mobus_len);

                    response_block = GlobalVar.mDeviceInfo.sendMOBUSCommand(selected_device_index, send_block);
                    // A null reply or a second byte above 16 aborts the whole read; entries
                    // already filled from earlier blocks stay in the table.
                    if ((response_block == null) || response_block[1] > 16)
                    {
                        Debug.WriteLine("### Multi ### XY table read block reply error! block_index = {0}", k);
                        return false;
                    }

                    //--------parse data--------------------------
                    for (int j = 0; j < len_of_resp_block; j++)
                        resp_block_buf[j] = response_block[3 + j];

                    // Reversing the 32 payload bytes, copied from response_block[3] on, puts
                    // register 15's low byte at index 0 and its high byte at index 1, so pair j
                    // then decodes as register 15 − j.
                    Array.Reverse(resp_block_buf);

                    // The reversed copy into the table below undoes this, so register j of block k
                    // lands at fg_xyTable_data_temp[16k + j].
                    for (int j = 0; j < len_of_reg; j++)
                    {
                        value_hex[j] = (UInt16)((resp_block_buf[(j * 2) + 1] << 8) | resp_block_buf[j * 2]);
                        value_float[j] = fg_xyTable_convert_uint16_to_float(value_hex[j]);
                    }

                    //---reverse order----
                    for (int j = 0; j < len_of_reg; j++)
                        fg_xyTable_data_temp[(k * len_of_reg) + j] = value_float[(len_of_reg - 1) - j];
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_xyTable_read_data_table_from_device_to_dataArray() exception!");
                return false;
            }
        }

        //---for multi-mode-----------------------
        private void fg_xyTable_make_table_data_buffer(int reg_offset, byte[] buffer)
        {
            int bytes = 2;  //2bytes
            byte[] temp_array = new byte[bytes];
            ushort temp = 0;

            for (int i = 0; i < 16; i++)
            {
                // This is the inverse of the read scaling: 80 with nominal 80 gives 80 × 8 / 10 /
                // 80 × 32768 = 26214.4, truncated to 26214.
                temp = (ushort)(fg_xyTable_data_temp[reg_offset + i] * 8F / 10 / multi_nominal * (32768F));

                temp_array[0] = (byte)(temp & 0xFF);
                temp_array[1] = (byte)(temp >> 8);

                // Swapping the two bytes writes each value high byte first at offset 2i; buffer
                // needs at least 32 bytes and reg_offset + 16 must stay within the table.
                Array.Reverse(temp_array);
                for (int k = 0; k < bytes; k++)
                    buffer[k + (i * bytes)] = temp_array[k];
            }
        }

        //---for multi-mode-----------------------
        private void fg_xyTable_set_tabPage_button_textbox_enable()
        {
            bool fg_table_ok = !fg_is_running;

            dataGridView_xyTable.Enabled = fg_table_ok;
            button_xyTable_get_device_data.Enabled = fg_table_ok;
            button_xyTable_load_from_file.Enabled = fg_table_ok;
            button_xyTable_save_to_file.Enabled = fg_table_ok;

            // With multi_access_mode 1 the load button stays disabled whatever the running state.
            if (multi_access_mode == 1)
                button_xyTable_load.Enabled = false;
            else
                button_xyTable_load.Enabled = fg_table_ok;

        }
        //---End---------for multi-------------

        //---------------fg_only_used_in_single_mode----------------
        private void dataGridView_xyTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // While multi_timer_first_tick is set, grid edits are ignored and the table is not
            // touched.
            if (multi_timer_first_tick)
                return;

            try
            {
                // Only column 1, the value column, is processed; edits to the index or unit cells
                // are ignored.
                if (1 == e.ColumnIndex)
                {
                    float data_temp = 0;
                    string input_str = "";

                    // The cell value is cast to string; a non-string value throws and is only
                    // logged.
                    string val = (string)dataGridView_xyTable[e.ColumnIndex, e.RowIndex].Value;
                    input_str = val.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                    try
                    {
                        data_temp = (float)Convert.ToDouble(input_str);
                    }
                    catch
                    {
                        // Unparsable text is replaced with the stored value and the table is left
                        // unchanged.
                        dataGridView_xyTable[e.ColumnIndex, e.RowIndex].Value = fg_xyTable_data_temp[e.RowIndex].ToString();
                        return;
                    }

                    // The value is checked against multi_nominal as last set by
                    // fg_xyTable_set_outputType_nominal_dataPointer; a rejected value keeps the
                    // old entry.
                    bool ok = GlobalVar.fg_xyTable_check_user_input(data_temp, multi_nominal);
                    if (ok)
                        fg_xyTable_data_temp[e.RowIndex] = data_temp;

                    // The cell is rewritten with the stored value when its text differs, so the grid
                    // shows what the table actually holds; writing the same text would raise this event again.
                    if (val != fg_xyTable_data_temp[e.RowIndex].ToString())
                        dataGridView_xyTable[e.ColumnIndex, e.RowIndex].Value = fg_xyTable_data_temp[e.RowIndex].ToString();
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### dataGridView_xyTable_CellValueChanged() exception!");
            }
        }

        //****multi_mode*********************************
        private void fg_xy_table_set_one_sequence_parameter(GlobalVar.XyTableUserInputType type)
        {
            try
            {
                // Only the field named by type is copied into XyTableSeqSetupStruct; the other
                // fields keep their earlier values when the whole struct is sent below.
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
                        Debug.WriteLine("### Multi ### fg_xy_table_set_one_sequence_parameter() error");
                        break;
                }

                int dev_index = 0;
                // Same row filter as the other broadcasts: stop at the first untagged row, skip
                // 9999 and disconnected devices, act only on checked rows.
                foreach (DataGridViewRow item in dataGridView_multi.Rows)
                {
                    if (item.Tag == null)
                    {
                        break;
                    }

                    dev_index = (int)item.Tag;

                    if (dev_index == 9999)
                    {
                        //Group_that_cannot_set_checkbox
                    }
                    else
                    {
                        //-------If device is disconnected------------
                        if (GlobalVar.mDeviceInfo.getDisconnect(dev_index))
                        {
                            continue;
                        }
                        //-------------End_check----------------------

                        if (Convert.ToBoolean(item.Cells[0].Value) == true)
                        {
                            GlobalVar.mDeviceInfo.fg_xy_table_set_one_sequence_parameter(dev_index, (int)type, XyTableSeqSetupStruct);
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_xy_table_set_one_sequence_parameter() exception!");
            }
        }

        //************************************************
        private void radioBtn_xyTable_ui_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            fg_xyTable_mode_ui = radioBtn_xyTable_ui.Checked;
            // fg_mode_u is kept equal to the new table mode.
            fg_mode_u = fg_xyTable_mode_ui;

            // Flipping the IU button raises its handler, which only sets the flag again and writes
            // back the value this button already has, so no further event follows.
            radioBtn_xyTable_iu.Checked = !radioBtn_xyTable_ui.Checked;
            fg_xyTable_refresh_datagridview();

            // After a mode change the start button is greyed out and disabled.
            pictureBox_xyTable_start.Enabled = false;
            pictureBox_xyTable_start.Image = Properties.Resources.button_play_grey_x48;

            fg_xy_table_set_one_sequence_parameter(GlobalVar.XyTableUserInputType.MODE_U);
        }

        private void radioBtn_xyTable_iu_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            // This handler neither refreshes nor broadcasts; setting radioBtn_xyTable_ui below
            // raises its CheckedChanged when the value changes, and that handler does both.
            fg_xyTable_mode_ui = !radioBtn_xyTable_iu.Checked;

            radioBtn_xyTable_ui.Checked = !radioBtn_xyTable_iu.Checked;
        }


        /***multi_mode***********************************/
        private void radioButton_iu_source_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            // Source and sink work like the UI/IU pair: this handler sets the flag, greys the
            // start button and broadcasts, while the sink handler only sets the flag and flips
            // this button.
            fg_xyTable_iu_source_sink = radioButton_iu_source.Checked;

            radioButton_iu_sink.Checked = !radioButton_iu_source.Checked;

            pictureBox_xyTable_start.Enabled = false;
            pictureBox_xyTable_start.Image = Properties.Resources.button_play_grey_x48;

            fg_xy_table_set_one_sequence_parameter(GlobalVar.XyTableUserInputType.SOURCE_SINK);
        }

        private void radioButton_iu_sink_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            // Flipping the source button here raises its handler, which performs the broadcast.
            fg_xyTable_iu_source_sink = !radioButton_iu_sink.Checked;

            radioButton_iu_source.Checked = !radioButton_iu_sink.Checked;
        }
    }
}
