/*
 * Downloads a day of U/I points from the selected device into a local table, opens the record
 * viewer, runs user script files and edits MPPT options. For scripts, it opens a file, checks its
 * destinations, and handles start, pause, next, stop, loop, delay and stop-refresh. Most script
 * and setting handlers walk dataGridView_multi the same way: they scan rows up to the first row
 * without a Tag, skip rows tagged 9999 and disconnected devices, and push a value through
 * GlobalVar.mDeviceInfo only to rows whose first cell is checked. The day download must set trend
 * read mode and read the point count before its loop. For each point it writes the 1-based index,
 * then reads the point back until the echoed index matches. Handlers guarded by
 * multi_timer_first_tick do nothing while that flag is set, so no ini value or device setting is
 * written then.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;

using System.Collections.Generic;
using Microsoft.Win32;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Downloads every stored day point from selected_device_index into
        /// array_fg_din_en_50530_simulation_day_ui, behind a loading window that can be cancelled.
        /// It first switches remote mode for all checked devices, then reads the point count,
        /// clears local day data and loops over indices 1..count. After full success the upload
        /// size and the device-level copy use the final index; after cancel, a failed index write
        /// or a read timeout they use one less. Any exception shows the timeout text, hides the
        /// window and clears the loading flag without copying anything.
        /// </summary>
        private void button_din_en_50530_simulation_day_ui_download_Click(object sender, EventArgs e)
        {
            // Demo mode has no device to talk to, so the download does nothing.
            if (GlobalVar.boolDemoMode)
                return;

            byte[] byteSend = null;
            byte[] byte_24 = null;
            byte[] byteRet = null;

            // fg_write_ok, fg_is_time_out and the cancel flag together choose the final branch
            // after the loop.
            bool fg_write_ok = true;
            bool fg_is_time_out = false;
            // index holds the last 1-based point index written to the device; after the loop it
            // decides how many points are kept.
            uint index = 0x00;
            // device_index receives the index echoed back in a read reply, compared with index to
            // confirm the reply belongs to the request.
            uint device_index = 0x00;

            uint time = 0;
            ushort ushort_i;
            ushort ushort_u;
            double double_i, double_u;
            float float_i, float_u;

            try
            {
                // turn all selected device's remote on/off MOD_ADDR_RW_REMOTE_MODE: to 0xff00
                bool result = multi_remote_on_off_for_all_checked_devices(0xff00);
                // If the remote switch fails, nothing is read and no local data is cleared.
                if (result == false)
                    return;

                // Short pause between the remote switch and the next request to the device.
                Thread.Sleep(10);

                // Puts the selected device into day trend reading before the count request that
                // follows.
                GlobalVar.set_pv_day_trend_mode_to_read(selected_device_index);

                //  let's read fg day data size MOD_ADDR_PV_DAY_TREND_SIZE
                byteSend = GlobalVar.ArabicNumStrToHexValue("00 03 2F 17 00 02 7D 0A");
                // Only the selected device is queried here; other checked devices are not read.
                byteRet = GlobalVar.mDeviceInfo.sendMOBUSCommand(selected_device_index, byteSend);
                // A null reply or a byte at offset 1 above 0x10 counts as an error reply, and the
                // download ends before any local data is cleared.
                if (byteRet == null || byteRet[1] > 0x10)
                {
                    Debug.WriteLine("### Multi ### button_din_en_50530_simulation_day_ui_download_Click(GET_FG_PV_DAY_DATA_COUNT) reply error!");
                    return;
                }

                // convert data
                byte[] temp32 = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    // The four count bytes start at offset 3 of the reply, most significant first.
                    temp32[i] = byteRet[3 + i];
                }
                // Reversing makes the big-endian bytes suit BitConverter on a little-endian host;
                // for example 00 00 01 2C becomes a count of 300.
                Array.Reverse(temp32);
                fg_din_en_50530_simulation_day_ui_data_download_size = BitConverter.ToInt32(temp32, 0);

                // A zero count returns early and leaves the existing local day data untouched.
                if (fg_din_en_50530_simulation_day_ui_data_download_size == 0)
                {
                    Debug.WriteLine("### Multi ### There is no day UI data in device!");
                    return;
                }

                // clear all day data in software
                fg_din_en_50530_clear_day_data();

                // The loading flag stays true until the end of the try block or the catch,
                // whichever runs.
                fg_din_en_50530_day_ui_loading = true;
                // reset show index in multi level
                fg_din_en_50530_day_ui_data_loading_index = 0;
                // The loading index lives both in this form and per device in mDeviceInfo, so both
                // copies are reset together.
                GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_ui_data_loading_index(selected_device_index, fg_din_en_50530_day_ui_data_loading_index);
                fg_din_en_50530_loading_cancel = false;
                GlobalVar.mDeviceInfo.fg_set_din_en_50530_loading_cancel(selected_device_index, fg_din_en_50530_loading_cancel);
                // The window is sized with the total point count read above.
                fg_pv_show_loading_window(true, (uint)fg_din_en_50530_simulation_day_ui_data_download_size);

                // start downloading...
                for (uint n = 0; n < fg_din_en_50530_simulation_day_ui_data_download_size; n++)
                {
                    // Short delay before each index write to pace the requests.
                    Thread.Sleep(10);

                    // sent index for data command
                    index = n + 1; // fg index is 1-base
                    // Each point is fetched by first writing its 1-based index as a 32-bit value,
                    // passing 12008, and only then reading the data block.
                    fg_write_ok = GlobalVar.write_multiple_register_data_uint32(selected_device_index, index, 12008);
                    if (!fg_write_ok)
                    {
                        Debug.WriteLine("### Multi ### Set MOD_ADDR_PV_DAY_TREND_INDEX error!");
                        MessageBox.Show(GlobalVar.language_fg_err_set_index);
                        // A failed write ends the loop while index still holds the unwritten
                        // point, so the final copy keeps index - 1 points.
                        break;
                    }

                    // update loading index 
                    fg_din_en_50530_day_ui_data_loading_index = (int)index;
                    // Updated only after a successful write, so progress never counts a point
                    // whose index was not set.
                    GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_ui_data_loading_index(selected_device_index, fg_din_en_50530_day_ui_data_loading_index);

                    // Pending window messages are processed here, so the cancel flag checked next
                    // can change while this loop runs.
                    Application.DoEvents();

                    if (fg_din_en_50530_loading_cancel)
                    {
                        // inform user we canecled
                        MessageBox.Show(GlobalVar.language_general_data_load_cancel + " " + (index - 1).ToString() + " " + GlobalVar.language_general_index_read + ".");
                        // The count shown is index - 1 because the current index was written but
                        // its data not read; for example cancel at index 120 reports 119.
                        break;
                    }

                    // read i,v data
                    byte_24 = GlobalVar.ArabicNumStrToHexValue("00 03 2E EA 00 06 EC C5");
                    // The same fixed request frame is sent for every point; which point comes back
                    // depends only on the index written above.
                    byteRet = GlobalVar.mDeviceInfo.sendMOBUSCommand(selected_device_index, byte_24);
                    // The retry path runs when the first read fails or its embedded index is
                    // not the one just written.
                    if (byteRet == null || byteRet[1] > 0x10
                        || ((uint)((byteRet[3] << 24) | (byteRet[4] << 16) | (byteRet[5] << 8) | byteRet[6]) != index))
                    {
                        // Up to 100 (0x64) more reads, 10 ms apart; an error reply just uses up
                        // one attempt.
                        for (int retry_count = 0; retry_count < 0x64; retry_count++)
                        {
                            Thread.Sleep(10);
                            // The request is repeated as is; the index is not written again
                            // between attempts.
                            byteRet = GlobalVar.mDeviceInfo.sendMOBUSCommand(selected_device_index, byte_24);
                            if (byteRet == null || byteRet[1] > 0x10)
                            {
                                Debug.WriteLine("### Multi ### retry count = {0}!", retry_count);
                                continue;
                            }

                            // convert data
                            byte[] value = new byte[12];
                            for (int i = 0; i < 12; i++)
                            {
                                value[i] = byteRet[3 + i];
                            }
                            Array.Reverse(value);
                            // After reversing the 12 bytes, the index that came first in the reply
                            // sits at offset 8.
                            device_index = BitConverter.ToUInt32(value, 8);
                            // A matching index leaves byteRet holding the reply that is decoded
                            // below.
                            if (index == device_index)
                                break;
                            // Only a valid reply on the last attempt whose index still differs
                            // sets the timeout flag and shows the timeout message.
                            if ((0x64 - 1) == retry_count)
                            {
                                fg_is_time_out = true;
                                MessageBox.Show(GlobalVar.language_fg_err_read_data_timeout);
                            }

                        }
                    }

                    // On timeout nothing is stored for this index and the loop ends.
                    if (fg_is_time_out)
                    {
                        // if read index returned error, we finialize downloading
                        break;
                    }

                    // read data success, convert data by index
                    // 4-byte index
                    // 2-byte U
                    // 2-byte I
                    // 4-byte time
                    //-------------------------------------
                    byte[] temp = new byte[12];
                    for (int i = 0; i < 12; i++)
                    {
                        temp[i] = byteRet[3 + i];
                    }
                    Array.Reverse(temp);

                    time = BitConverter.ToUInt32(temp, 0);
                    ushort_i = BitConverter.ToUInt16(temp, 4);
                    ushort_u = BitConverter.ToUInt16(temp, 6);

                    // translate AD to float value
                    double_u = GlobalVar.PercentValueToRealValue(ushort_u, multi_nominal_voltage);
                    // The U value scaled against multi_nominal_voltage goes through
                    // get_value_with_right_digit_point as a voltage; the two current lines repeat
                    // this with multi_nominal_current.
                    float_u = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, (float)double_u);
                    double_i = GlobalVar.PercentValueToRealValue(ushort_i, multi_nominal_current);
                    float_i = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, (float)double_i);

                    // update to table data  
                    device_index = BitConverter.ToUInt32(temp, 8);
                    // Device index n is stored at slot n - 1, so the table stays 0-based while
                    // device indices start at 1; time is kept as a float.
                    array_fg_din_en_50530_simulation_day_ui[(int)index - 1].u = float_u;
                    array_fg_din_en_50530_simulation_day_ui[(int)index - 1].i = float_i;
                    array_fg_din_en_50530_simulation_day_ui[(int)index - 1].time = (float)time;

                } // END_OF for loop
                // The loading window is hidden on every exit from the loop that does not throw.
                fg_pv_show_loading_window(false, (uint)fg_din_en_50530_simulation_day_ui_data_download_size);

                // All three conditions must hold for a full download, and then index equals the
                // point count read at the start.
                if (fg_din_en_50530_loading_cancel == false && fg_write_ok && !fg_is_time_out)
                {   // loading success, reset upload size, copy to dev
                    // Example: with 300 points and no error, index ends at 300 and both calls
                    // below receive 300.
                    fg_din_en_50530_reset_cycles_set_upload_size((int)index);
                    fg_en50530_copy_day_setting_to_device_level_after_download((int)index);
                    MessageBox.Show(GlobalVar.language_fg_download_data_success);
                }
                else
                {// if you pushed cancel button or reading stopped, we need to copy applied data to device
                    // After cancel or a failed read the current index was never stored, so one fewer point is kept.
                    fg_din_en_50530_reset_cycles_set_upload_size((int)index - 1);
                    fg_en50530_copy_day_setting_to_device_level_after_download((int)index - 1);
                }

                // Cleared here and in the catch; the early returns before the loop never set it.
                fg_din_en_50530_day_ui_loading = false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_din_en_50530_simulation_day_ui_download_Click() exception!");

                // Every exception, including one raised by a short reply, is reported with the
                // read timeout text.
                MessageBox.Show(GlobalVar.language_fg_err_read_data_timeout);
                fg_pv_show_loading_window(false, (uint)fg_din_en_50530_simulation_day_ui_data_download_size);

                fg_din_en_50530_day_ui_loading = false;
            }
        }

        /// <summary>
        /// Opens an FrmXYZoomScroll window on fg_pv_record_data_array for the selected device when
        /// at least one record exists.
        /// </summary>
        private void button_din_en_50530_show_Click(object sender, EventArgs e)
        {
            try
            {
                if (fg_pv_record_count_total == 0)
                {
                    Debug.WriteLine("### Multi ### Multi_pv_record_count = 0!");
                    return;
                }

                // correct record count
                fg_pv_record_count_device = fg_pv_record_count_total;
                // Totals above 576000 are wrapped with a modulo, e.g. 600000 becomes 24000, while
                // 576000 itself is kept.
                if (fg_pv_record_count_device > 576000u)
                {
                    fg_pv_record_count_device = fg_pv_record_count_device % 576000u;
                }

                FrmXYZoomScroll newForm = new FrmXYZoomScroll(selected_device_index, fg_pv_record_data_array, fg_pv_record_count_device);
                // As an owned form the viewer stays above this form and closes with it; Show opens
                // it without blocking.
                newForm.Owner = this;
                newForm.Show();
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_din_en_50530_show_Click() exception!");
            }
        }

        /// <summary>
        /// Leaving the box and pressing Return both commit the ET upload size through the same
        /// fg_din_en_50530_set_user_input call.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_et_data_upload_size_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_upload_size);
        }

        private void textBox_din_en_50530_simulation_day_et_data_upload_size_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled keeps Return from reaching the form's default handling.
                e.Handled = true;
                e.SuppressKeyPress = true; // Stops 'ding' sound
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_upload_size);
            }
        }

        /// <summary>
        /// The same pair of commit triggers as the ET box, here for the UI upload size.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_ui_data_upload_size_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_upload_size);
        }

        private void textBox_din_en_50530_simulation_day_ui_data_upload_size_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // Stops 'ding' sound
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_upload_size);
            }
        }

        /// <summary>
        /// The hover handlers below each show one localized text in tt_fg_load beside the control
        /// they belong to.
        /// </summary>
        private void button_din_en_50530_simulation_day_ui_download_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_download_data_from_device, button_din_en_50530_simulation_day_ui_download);
        }

        private void button_din_en_50530_simulation_day_ui_open_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_load_data_from_file, button_din_en_50530_simulation_day_ui_open);
        }

        private void button_din_en_50530_simulation_day_ui_save_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_save_data_to_file, button_din_en_50530_simulation_day_ui_save);
        }

        private void button_load_mppt1_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_load_mppt1);
        }

        private void button_load_mppt2_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_load_mppt2);
        }

        private void button_load_mppt3_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_load_mppt3);
        }

        private void button_load_mppt4_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_load_mppt4);
        }

        private void button_mppt4_get_device_data_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_download_data_from_device, button_mppt4_get_device_data);
        }

        private void button_mppt4_load_from_file_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_load_data_from_file, button_mppt4_load_from_file);
        }

        private void button_mppt4_save_to_file_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_save_data_to_file, button_mppt4_save_to_file);
        }

        private void button_din_en_50530_simulation_day_et_download_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_download_data_from_device, button_din_en_50530_simulation_day_et_download);
        }

        private void button_din_en_50530_simulation_day_et_open_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_load_data_from_file, button_din_en_50530_simulation_day_et_open);
        }

        private void button_din_en_50530_simulation_day_et_save_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_save_data_to_file, button_din_en_50530_simulation_day_et_save);
        }

        /// <summary>
        /// Lets the user pick a script file and counts its command lines for each checked device.
        /// It then checks the file's destinations against the devices' user texts, sets the
        /// start/stop state and resets the command index to 0.
        /// </summary>
        private void button_user_file_open_Click(object sender, EventArgs e)
        {
            try
            {
                // start in the folder of the last file
                if ("" == script_file_name)
                    openFileDialog_user_file.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                else if (File.Exists(script_file_name))
                    openFileDialog_user_file.InitialDirectory = Path.GetDirectoryName(script_file_name);
                else
                    openFileDialog_user_file.InitialDirectory = Path.GetDirectoryName(script_file_name);

                // Clearing the name keeps the previous file from being preselected in the dialog.
                openFileDialog_user_file.FileName = "";

                // show open file dialog
                if (openFileDialog_user_file.ShowDialog() == DialogResult.OK)
                {
                    textBox_user_file_path.Text = openFileDialog_user_file.FileName;
                    script_file_name = openFileDialog_user_file.FileName;

                    // send the total user file number to device
                    int id = 0;
                    foreach (DataGridViewRow user_row in this.dataGridView_multi.Rows)
                    {
                        if (user_row.Tag == null)
                            break;

                        id = (int)user_row.Tag;
                        if (id == 9999)
                            continue;

                        // skip disconnected device
                        if (GlobalVar.mDeviceInfo.getDisconnect(id)) // disconnect to upload
                            continue;

                        if (Convert.ToBoolean(user_row.Cells[0].Value) == true)
                        {
                            // The first zero count stops the scan, so the total label then shows
                            // zero even if earlier devices counted lines.
                            script_total_cmd_line_num = GlobalVar.mDeviceInfo.check_script_file(id, script_file_name);

                            if (script_total_cmd_line_num == 0)
                                break;
                        }
                    }

                    // The destination check runs even when the count is zero, so the state set
                    // below reflects it either way.
                    bool check_dstusertext_ok = multi_script_check_destination_usertext(script_file_name);

                    // show total number
                    label_user_file_total_value.Text = script_total_cmd_line_num.ToString();

                    // record file path
                    if (script_total_cmd_line_num > 0)
                        iniReader.Write("TERMINAL", "USER_FILE_PATH", script_file_name);

                    // start or stop state, user file path changes
                    if (check_dstusertext_ok == false)
                        script_start_stop_state = 3; // device is wrong
                    else
                        script_start_stop_state = 0; // start

                    // Only selected_device_index gets the new state, while line counts were taken
                    // for every checked device.
                    GlobalVar.mDeviceInfo.setScriptStartStopState(selected_device_index, script_start_stop_state);
                    script_refresh_ui(); // show ui
                   
                    // reset script_cmd_index
                    script_cmd_index = 0;
                    label_user_file_current_value.Text = script_cmd_index.ToString();
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_user_file_open_Click() exception!");
            }
        }

        // check all selected device, all r on destination addr, the value in user text must not be 0xffff
        private bool multi_script_check_destination_usertext(string file_name)
        {
            // Reads the file line by line up to its end or the first empty line. A line holding
            // "-->" passes only if some checked, connected device has a non-empty user text that
            // script_destinations_contain_usertext finds in the text after the separator; a line
            // without it passes. The first failing line shows an error and stops the scan. The
            // result is that of the last line examined, so a missing file, an empty file or an
            // empty first line yields false.
            bool cmd_separator_exist = false;
            bool dstaddr_usr_text_ok = false;
            int separator_index = 0;
            string m_dest = "";
            string m_line = "";
            string temp = "";

            int tag = 0;

            try
            {
                if (false == File.Exists(file_name))
                    return false;

                // clear old destinations array
                script_cmd_destinations.Clear();

                // step1: check separator "-->" exist in script
                StreamReader m_reader = new StreamReader(File.OpenRead(file_name));
                while (!m_reader.EndOfStream)
                {
                    string m_str = m_reader.ReadLine();
                    if (m_str == "")
                    {
                        Debug.WriteLine("### Multi ### Script read empty line, break!");
                        // Reading ends at the first empty line, so any lines after it are not
                        // checked.
                        break;
                    }

                    // Both flags are reset for each line, so the returned value describes only the
                    // last line examined.
                    cmd_separator_exist = false;
                    dstaddr_usr_text_ok = false;

                    // line format check
                    if (m_str.Contains("-->"))
                    {
                        cmd_separator_exist = true;
                        // Example: for "A-->B" the separator is at 1, so the destination is "B"
                        // and the command part is "A".
                        separator_index = m_str.IndexOf("-->");
                        m_dest = m_str.Substring(separator_index + 3); // destination 
                        m_line = m_str.Remove(separator_index);  // line 
                    }


                    if (true == cmd_separator_exist)
                    { // step2: check all destinations, if all of them is 0xFFFF(not exist) retrun false
                        foreach (DataGridViewRow device_row in this.dataGridView_multi.Rows)
                        {
                            if (device_row.Tag == null)
                                break;
                            tag = (int)device_row.Tag;

                            if (tag == 9999)
                                continue;

                            // skip disconnected device
                            if (GlobalVar.mDeviceInfo.getDisconnect(tag))
                                continue;

                            if (true == Convert.ToBoolean(device_row.Cells[0].Value))
                            {
                                temp = GlobalVar.mDeviceInfo.getUserText(tag);

                                // A device with an empty user text can never satisfy a
                                // destination.
                                if( "" != temp ){
                                    if (GlobalVar.script_destinations_contain_usertext(m_dest, temp))
                                        dstaddr_usr_text_ok = true;
                                }
                            }
                        } // next selected device
                    }
                    else
                    {
                        // Lines without a separator are accepted without consulting any device.
                        dstaddr_usr_text_ok = true;
                    }

                    if (false == dstaddr_usr_text_ok)
                    {
                        Debug.WriteLine("### Multi ### Usertext in the script file is not correct!");
                        MessageBox.Show(GlobalVar.language_general_script_usertext_error);
                        break;
                    }

                } // END OF while (!m_reader.EndOfStream)
                // The reader is closed on both ways out of the loop, end of stream or break.
                m_reader.Close();


                return dstaddr_usr_text_ok;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_script_check_destination_usertext() exception!");
                return false;
            }
        }

        /// <summary>
        /// Passes the script file to Process.Start only when a name is set and the file exists;
        /// otherwise asks the user to select one.
        /// </summary>
        private void button_user_file_edit_Click(object sender, EventArgs e)
        {
            if ("" != script_file_name && true == File.Exists(script_file_name))
                System.Diagnostics.Process.Start(script_file_name);
            else
                MessageBox.Show(GlobalVar.language_terminal_please_select_user_file);
        }

        /// <summary>
        /// Stores the new delay in the ini file under TERMINAL/USER_FILE_DELAY and then sends it to
        /// every checked, connected device.
        /// </summary>
        private void numericUpDown_user_file_delay_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick)
                    return;

                script_cmd_delay = (int)numericUpDown_user_file_delay.Value;
                string s_temp = script_cmd_delay.ToString();

                iniReader.Write("TERMINAL", "USER_FILE_DELAY", s_temp);

                // inform all selected device
                int id = 0;
                foreach (DataGridViewRow user_row in this.dataGridView_multi.Rows)
                {
                    if (user_row.Tag == null)
                        break;

                    id = (int)user_row.Tag;
                    if (id == 9999)
                        continue;

                    // skip disconnected device
                    if (GlobalVar.mDeviceInfo.getDisconnect(id))
                        continue;

                    if (Convert.ToBoolean(user_row.Cells[0].Value) == true)
                    {
                        // send script delay to device
                        GlobalVar.mDeviceInfo.setScriptCmdDelay(id, script_cmd_delay);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### numericUpDown_user_file_delay_ValueChanged() exception!");
            }
        }


        /// <summary>
        /// Starts the script with event 0 on all checked, connected devices. A valid device must be
        /// checked, no sequence or logging may be running, and the file must have at least one
        /// command line.
        /// </summary>
        private void pictureBox_user_file_start_Click(object sender, EventArgs e)
        {
            try
            {
                if (!is_any_valid_device_checked())
                {
                    MessageBox.Show(GlobalVar.language_multi_put_checkmark);
                    return;
                }

                // seq/log running prohibits user file cmd
                sequence_is_running = multi_check_sequence_running();
                // Both running states are refreshed into form fields before the check that uses
                // them.
                logging_is_running = multi_check_logging_running();
                if (sequence_is_running || logging_is_running)
                {
                    Debug.WriteLine("### Multi ### Ignore user file cmd when seq/log is running.");
                    return;
                }

                script_cmd_delay = (int)numericUpDown_user_file_delay.Value;

                // check script file correct or not, and inform all selected device
                script_total_cmd_line_num = GlobalVar.mDeviceInfo.check_script_file(selected_device_index, script_file_name);
                // show total number
                label_user_file_total_value.Text = script_total_cmd_line_num.ToString();
                // This count comes only from selected_device_index; zero stops before any device
                // is told to start.
                if (script_total_cmd_line_num == 0)
                    return;

                script_start_stop_event = 0;

                int id = 0;
                foreach (DataGridViewRow user_row in this.dataGridView_multi.Rows)
                {
                    if (user_row.Tag == null)
                        break;

                    id = (int)user_row.Tag;
                    if (id == 9999)
                        continue;

                    // skip disconnected device
                    if (GlobalVar.mDeviceInfo.getDisconnect(id))
                        continue;

                    if (Convert.ToBoolean(user_row.Cells[0].Value) == true)
                    {
                        // Each device first gets the event code and then its handler call; the
                        // same pair is used for pause (2), stop (1) and next (3).
                        GlobalVar.mDeviceInfo.setScriptStartStopEvent(id, script_start_stop_event);
                        GlobalVar.mDeviceInfo.script_start_stop_pause_handler(id);
                        Debug.WriteLine("### Multi ### -------> script_start_stop_pause_handler() ");
                    }
                }

                script_refresh_ui();
                // Set after the UI refresh, the same as in the next-step handler.
                script_start_stop_state_previous = 1;
            }
            catch
            {
                Debug.WriteLine("### Multi ### pictureBox_user_file_start_Click() exception!");
            }
        }

        /// <summary>
        /// Pauses the script on checked, connected devices by sending event 2; no file check or
        /// run-state check is done first.
        /// </summary>
        private void pictureBox_user_file_pause_Click(object sender, EventArgs e)
        {
            try
            {
                script_start_stop_event = 2;

                int id = 0;
                foreach (DataGridViewRow user_row in this.dataGridView_multi.Rows)
                {
                    if (user_row.Tag == null)
                        break;

                    id = (int)user_row.Tag;
                    if (id == 9999)
                        continue;

                    // skip disconnected device
                    if (GlobalVar.mDeviceInfo.getDisconnect(id))
                        continue;

                    if (Convert.ToBoolean(user_row.Cells[0].Value) == true)
                    {
                        GlobalVar.mDeviceInfo.setScriptStartStopEvent(id, script_start_stop_event);
                        GlobalVar.mDeviceInfo.script_start_stop_pause_handler(id);
                    }
                }

                script_refresh_ui();
            }
            catch
            {
                Debug.WriteLine("### Multi ### pictureBox_user_file_pause_Click() exception!");
            }
        }

        /// <summary>
        /// Delegates to multi_user_file_stop_handler, which also catches its own exceptions.
        /// </summary>
        private void pictureBox_user_file_stop_Click(object sender, EventArgs e)
        {
            try
            {
                multi_user_file_stop_handler();
            }
            catch
            {
                Debug.WriteLine("### Multi ### pictureBox_user_file_stop_Click() exception!");
            }
        }

        /// <summary>
        /// Stops the script with event 1 and resets the command index to 0, both in the label and
        /// on each checked, connected device right after its handler call.
        /// </summary>
        private void multi_user_file_stop_handler()
        {
            try
            {
                script_cmd_index = 0;
                label_user_file_current_value.Text = script_cmd_index.ToString();
                script_start_stop_event = 1;

                int id = 0;
                foreach (DataGridViewRow user_row in this.dataGridView_multi.Rows)
                {
                    if (user_row.Tag == null)
                        break;

                    id = (int)user_row.Tag;
                    if (id == 9999)
                        continue;

                    // skip disconnected device
                    if (GlobalVar.mDeviceInfo.getDisconnect(id))
                        continue;

                    if (Convert.ToBoolean(user_row.Cells[0].Value) == true)
                    {
                        GlobalVar.mDeviceInfo.setScriptStartStopEvent(id, script_start_stop_event);
                        GlobalVar.mDeviceInfo.script_start_stop_pause_handler(id);
                        GlobalVar.mDeviceInfo.setScriptCmdIndex(id, script_cmd_index);
                    }
                }

                script_refresh_ui();
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_user_file_stop_handler() exception!");
            }
        }

        /// <summary>
        /// Toggles script_loop_forever and its button icon, then sends the new value to checked,
        /// connected devices; the local toggle happens even when no device is checked.
        /// </summary>
        private void button_user_file_loop_forever_Click(object sender, EventArgs e)
        {
            try
            {
                if (script_loop_forever)
                {
                    script_loop_forever = false;
                    button_user_file_loop_forever.BackgroundImage = Properties.Resources.Replay_icon;
                }
                else
                {
                    script_loop_forever = true;
                    button_user_file_loop_forever.BackgroundImage = Properties.Resources.Replay_icon_activ;
                }

                int id = 0;
                foreach (DataGridViewRow user_row in this.dataGridView_multi.Rows)
                {
                    if (user_row.Tag == null)
                        break;

                    id = (int)user_row.Tag;
                    if (id == 9999)
                        continue;

                    // skip disconnected device
                    if (GlobalVar.mDeviceInfo.getDisconnect(id))
                        continue;

                    if (Convert.ToBoolean(user_row.Cells[0].Value) == true)
                    {
                        GlobalVar.mDeviceInfo.setScriptLoopForever(id, script_loop_forever);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_user_file_loop_forever_Click() exception!");
            }
        }

        /// <summary>
        /// The script button tooltips use tt_script rather than tt_fg_load.
        /// </summary>
        private void pictureBox_user_file_start_MouseHover(object sender, EventArgs e)
        {
            tt_script.Show(GlobalVar.language_general_start, pictureBox_user_file_start);
        }

        private void pictureBox_user_file_pause_MouseHover(object sender, EventArgs e)
        {
            tt_script.Show(GlobalVar.language_general_pause, pictureBox_user_file_pause);
        }

        private void pictureBox_user_file_stop_MouseHover(object sender, EventArgs e)
        {
            tt_script.Show(GlobalVar.language_general_stop, pictureBox_user_file_stop);    
        }

        // MPPT options
        private void checkBox_mppt_options_flow_control_enable_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            // Each MPPT option handler copies its control's value into fg_mppt_options_struct and
            // then sends just that parameter by its MpptOptionsUserInputType.
            fg_mppt_options_struct.flow_control = checkBox_mppt_options_flow_control_enable.Checked;
            fg_mppt_options_set_one_parameter(GlobalVar.MpptOptionsUserInputType.FLOW_CONTROL);
        }

        private void comboBox_mppt_options_mode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            // SelectedIndex is stored as is, so -1 is stored when nothing is selected.
            fg_mppt_options_struct.step1 = comboBox_mppt_options_mode1.SelectedIndex;
            fg_mppt_options_set_one_parameter(GlobalVar.MpptOptionsUserInputType.STEP1);
        }

        private void comboBox_mppt_options_mode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            fg_mppt_options_struct.step2 = comboBox_mppt_options_mode2.SelectedIndex;
            fg_mppt_options_set_one_parameter(GlobalVar.MpptOptionsUserInputType.STEP2);
        }

        private void checkBox_mppt_options_save_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            fg_mppt_options_struct.mpp4_auto_save = checkBox_mppt_options_save.Checked;
            fg_mppt_options_set_one_parameter(GlobalVar.MpptOptionsUserInputType.MPP4_AUTO_SAVE);
        }

        /// <summary>
        /// step1_period is in minutes. Only a period with zero hours and under one minute is raised
        /// to 1: 0 h 0 min becomes 1 min, while 1 h 0 min (60) is kept. STEP1_PERIOD is sent in
        /// every case.
        /// </summary>
        private void fg_mppt_options_check_minute_minimum()
        {
            int step1_period = fg_mppt_options_struct.step1_period;
            int step1_h = step1_period / 60;
            int step1_m = step1_period % 60;

            // check minute minimum
            if (step1_h == 0)
            {
                if (step1_m < 1)
                {
                    // Setting the minute control raises its ValueChanged, which rebuilds the
                    // period as hours*60 + 1 and runs this check again before the field below is
                    // set.
                    numericUpDown_mppt_options_mode1_minute.Value = 1;
                    fg_mppt_options_struct.step1_period = 1;
                }
            }

            fg_mppt_options_set_one_parameter(GlobalVar.MpptOptionsUserInputType.STEP1_PERIOD);
        }

        
        private void numericUpDown_mppt_options_mode1_hour_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace reach the control, so a minus sign or
            // a decimal separator cannot be typed.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void numericUpDown_mppt_options_mode1_hour_KeyUp(object sender, KeyEventArgs e)
        {
            // clamp to maximum
            if (numericUpDown_mppt_options_mode1_hour.Value > numericUpDown_mppt_options_mode1_hour.Maximum)
            {
                numericUpDown_mppt_options_mode1_hour.Value = numericUpDown_mppt_options_mode1_hour.Maximum;
            }
        }

        private void numericUpDown_mppt_options_mode1_hour_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            // Both controls are read so the period is rebuilt in minutes; e.g. 2 h 15 min gives
            // 135.
            int step1_time_h = (int)numericUpDown_mppt_options_mode1_hour.Value;
            int step1_time_m = (int)numericUpDown_mppt_options_mode1_minute.Value;

            fg_mppt_options_struct.step1_period = (step1_time_h * 60) + step1_time_m;

            fg_mppt_options_check_minute_minimum();
        }

        private void numericUpDown_mppt_options_mode1_minute_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void numericUpDown_mppt_options_mode1_minute_KeyUp(object sender, KeyEventArgs e)
        {
            // clamp to maximum
            if (numericUpDown_mppt_options_mode1_minute.Value > numericUpDown_mppt_options_mode1_minute.Maximum)
            {
                numericUpDown_mppt_options_mode1_minute.Value = numericUpDown_mppt_options_mode1_minute.Maximum;
            }
        }

        private void numericUpDown_mppt_options_mode1_minute_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            int step1_time_h = (int)numericUpDown_mppt_options_mode1_hour.Value;
            int step1_time_m = (int)numericUpDown_mppt_options_mode1_minute.Value;

            fg_mppt_options_struct.step1_period = (step1_time_h * 60) + step1_time_m;

            // check minute minimum
            fg_mppt_options_check_minute_minimum();
        }

        /// <summary>
        /// Lets the user choose the result folder, starting from the stored folder if it exists and
        /// from the public documents folder otherwise. On OK the path is stored, shown and sent as
        /// MPP4_RESULT_FOLDER.
        /// </summary>
        private void buttonl_mppt_options_open_file_Click(object sender, EventArgs e)
        {
            // start in the last result folder
            if (Directory.Exists(fg_mppt_options_struct.mpp4_result_folder))
                folderBrowserDialog_log.SelectedPath = fg_mppt_options_struct.mpp4_result_folder;
            else
                folderBrowserDialog_log.SelectedPath = GlobalVar.USER_PUBLIC_DOC;

            DialogResult result = folderBrowserDialog_log.ShowDialog();
            if (result == DialogResult.OK)
            {
                fg_mppt_options_struct.mpp4_result_folder =  folderBrowserDialog_log.SelectedPath;
                label_mppt_options_file_path_display.Text = folderBrowserDialog_log.SelectedPath;
                fg_mppt_options_set_one_parameter(GlobalVar.MpptOptionsUserInputType.MPP4_RESULT_FOLDER);
            }
        }

        /// <summary>
        /// Stores the stop-refresh flag as "1" or "0" under TERMINAL/USER_FILE_STOP_REFRESH and
        /// sends it to checked, connected devices.
        /// </summary>
        private void checkBox_stop_refresh_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick)
                    return;

                script_stop_refresh = checkBox_stop_refresh.Checked;

                string s1 = "0";
                if (script_stop_refresh)
                    s1 = "1";
                iniReader.Write("TERMINAL", "USER_FILE_STOP_REFRESH", s1);

                // inform all selected device
                int id = 0;
                foreach (DataGridViewRow user_row in this.dataGridView_multi.Rows)
                {
                    if (user_row.Tag == null)
                        break;

                    id = (int)user_row.Tag;
                    if (id == 9999)
                        continue;

                    // skip disconnected device
                    if (GlobalVar.mDeviceInfo.getDisconnect(id))
                        continue;

                    if (Convert.ToBoolean(user_row.Cells[0].Value) == true)
                    {                        
                        // send stop refresh setting to device
                        GlobalVar.mDeviceInfo.setScriptStopRefresh(id, script_stop_refresh);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### checkBox_stop_refresh_CheckedChanged() exception!");
            }
        }

        /// <summary>
        /// Sends event 3 to checked, connected devices. The script file is counted again only when
        /// script_start_stop_state is 0, and a zero count stops before any device is told.
        /// </summary>
        private void pictureBox_user_file_next_Click(object sender, EventArgs e)
        {
            try
            {
                if (GlobalVar.boolDemoMode)
                    return;

                // check script file correct or not, and inform all selected device
                if (script_start_stop_state == 0)
                {
                    script_total_cmd_line_num = GlobalVar.mDeviceInfo.check_script_file(selected_device_index, script_file_name);
                    // show total number
                    label_user_file_total_value.Text = script_total_cmd_line_num.ToString();
                    if (script_total_cmd_line_num == 0)
                        return;
                }

                script_start_stop_event = 3;
                int id = 0;
                foreach (DataGridViewRow user_row in this.dataGridView_multi.Rows)
                {
                    if (user_row.Tag == null)
                        break;

                    id = (int)user_row.Tag;
                    if (id == 9999)
                        continue;

                    // skip disconnected device
                    if (GlobalVar.mDeviceInfo.getDisconnect(id))
                        continue;

                    if (Convert.ToBoolean(user_row.Cells[0].Value) == true)
                    {
                        GlobalVar.mDeviceInfo.setScriptStartStopEvent(id, script_start_stop_event);
                        GlobalVar.mDeviceInfo.script_start_stop_pause_handler(id);
                    }
                }

                script_refresh_ui();
                script_start_stop_state_previous = 1;
            }
            catch
            {
                Debug.WriteLine("### Multi ### pictureBox_user_file_next_Click() exception!");
            }
        }

        private void pictureBox_user_file_next_MouseHover(object sender, EventArgs e)
        {
            tt_script.Show(GlobalVar.language_general_next, pictureBox_user_file_next);
        }

        private void button_user_file_loop_forever_MouseHover(object sender, EventArgs e)
        {
            tt_script.Show(GlobalVar.language_general_repeat, button_user_file_loop_forever);
        }


    } // END_OF public partial class MultiControl : Form
} // END_OF namespace Easy_Power
