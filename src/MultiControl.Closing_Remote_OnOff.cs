/*
 * Handles closing the multi-device window, switching remote mode and switching output on or off
 * for the devices in dataGridView_multi, and opens or closes every device listed in
 * GlobalVar.listView_device_g. Each grid scan stops at the first row whose Tag is null and skips
 * rows tagged 9999 or reported disconnected. Remote and output commands go only to rows whose
 * first cell is true (the checkmark column), while closing turns output off on every connected
 * row. Each handler first refuses to act while an fg run or a sequence is active, then sends
 * per-device commands through GlobalVar and GlobalVar.mDeviceInfo. Exceptions are written to the
 * debug output and otherwise swallowed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Media;

using System.Diagnostics;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Hides and closes the devices in listView_device_g from item 1 onward, so item 0 is never
        /// touched; each item's Tag holds the device id. The method returns once the index passes
        /// max_device_number. For example, with a max of 4 and 7 items, items 1 to 4 are closed and
        /// item 5 logs a message and ends the method.
        /// </summary>
        private void close_all_device()
        {
            int id = 0;
            for (int i = 1; i < GlobalVar.listView_device_g.Items.Count; i++)
            {
                if (i > GlobalVar.max_device_number) { Debug.WriteLine("### Multi ### close_all_device(). Do not close devices more than {0}!", GlobalVar.max_device_number); return; }

                id = (int)GlobalVar.listView_device_g.Items[i].Tag;
                GlobalVar.mDeviceInfo.setIsShow(id, false);
                GlobalVar.mDeviceInfo.closeDevice(id);
            }
        }

        /// <summary>
        /// Covers the same item range as close_all_device and marks each device it opens as shown.
        /// A device is skipped when its connect type is NONE_OPEN or it reports disconnected. When
        /// openDevice returns false, the device is closed again and its shown flag is left
        /// unchanged.
        /// </summary>
        private void open_all_device()
        {
            int id = 0;
            for (int i = 1; i < GlobalVar.listView_device_g.Items.Count; i++)
            {
                if (i > GlobalVar.max_device_number) { Debug.WriteLine("### Multi ### open_all_device(). Do not open devices more than {0}!", GlobalVar.max_device_number); return; }

                id = (int)GlobalVar.listView_device_g.Items[i].Tag;

                if (GlobalVar.mDeviceInfo.getConnectType(id) == GlobalVar.ConnectType.NONE_OPEN)
                {
                    Debug.WriteLine("### Multi ### Device with index {0} is in use by another APP! Do not open it!", id);
                }
                else if (GlobalVar.mDeviceInfo.getDisconnect(id))
                {
                    Debug.WriteLine("### Multi ### Device dsconnected! Do not open it!");
                }
                else if (!GlobalVar.mDeviceInfo.openDevice(id))
                {
                    GlobalVar.mDeviceInfo.closeDevice(id);
                    Debug.WriteLine("### Multi ### open_all_device() open one device error!");
                }
                else GlobalVar.mDeviceInfo.setIsShow(id, true);
            }
        }

        /// <summary>
        /// Runs shutdown in a fixed order. It cancels while fg runs, optionally stops the sequence
        /// and logging, switches outputs off, resets fg modes and closes the graph. It then stops
        /// the timer, closes the devices, resets active functions, saves settings and resets fg
        /// status. If any step throws, the exception is only logged; e.Cancel stays false, so the
        /// form still closes with the remaining steps skipped.
        /// </summary>
        private void MultiControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            int device_index = 0;
            try
            {
                // ###[1]### prevent close form when fg has not finished yet
                if (fg_is_running)
                {
                    MessageBox.Show(GlobalVar.language_fg_stop_then_close);
                    // Setting e.Cancel keeps the window open until the user stops fg.
                    e.Cancel = true;
                    return;
                }

                // Both flags are read fresh at this point, so the prompt reflects what is running
                // at the moment of closing.
                sequence_is_running = multi_check_sequence_running();
                logging_is_running = multi_check_logging_running();

                // ###[4]### 
                if (sequence_is_running || logging_is_running)
                {
                    // Answering No cancels the close. Yes stops whichever of sequence and logging
                    // is running before any output is switched off.
                    if (MessageBox.Show(GlobalVar.language_multi_close_or_not, "", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        if (sequence_is_running) stop_sequencing();
                        if (logging_is_running) stop_logging();
                    }
                }

                // ###[2]### 
                foreach (DataGridViewRow dr in dataGridView_multi.Rows)
                {
                    if (dr.Tag == null) break;
                    device_index = (int)dr.Tag;

                    // disconnect
                    if (device_index == 9999) continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index)) continue;

                    // Output off goes to every connected row, checked or not, before fg modes are
                    // reset and devices are closed.
                    GlobalVar.send_output_command(device_index, 0);
                }

                multi_fg_set_all_mode_off_for_all_device();

                // ###[3]### 
                if (my_Graph_Dynamic != null) my_Graph_Dynamic.Close();

                GlobalVar.multi_control_open = false;

                // ###[5]### 
                timer1.Enabled = false;
                // timer1 is disabled and then released, so any later use of timer1 in this form
                // would see null.
                timer1 = null;

                // ###[6]### 
                close_all_device();

                // Sets active function 9999 on the same item range close_all_device covered; this
                // loop breaks once the index passes max_device_number.
                int id = 0;
                for (int i = 1; i < GlobalVar.listView_device_g.Items.Count; i++)
                {
                    if (i > GlobalVar.max_device_number) { Debug.WriteLine("### Multi ### MultiControl_FormClosing(). Do not setActiveFunction for devices more than {0}!", GlobalVar.max_device_number); break; }

                    id = (int)GlobalVar.listView_device_g.Items[i].Tag;
                    GlobalVar.mDeviceInfo.setActiveFunction(id, 9999);
                }

                // ###[7]### save config here after multi_control window closed
                // save multi config if the config file exists
                if (File.Exists(GlobalVar.multi_config_path))
                {
                    // Settings are written only when the multi config file already exists and
                    // load_config_when_start_multi is set. The config path is written to the
                    // command ini before the settings themselves.
                    if (GlobalVar.load_config_when_start_multi)
                    {
                        fg_write_config_path_to_cmd_ini();
                        fg_write_setting_to_config_file();
                        Debug.WriteLine("### Multi ### Save user settings in MultiControl_FormClosing()");
                    }
                }

                // ###[8]### FG: issue 9.7.5
                foreach (DataGridViewRow dr in dataGridView_multi.Rows)
                {
                    if (dr.Tag == null) break;
                    device_index = (int)dr.Tag;

                    // disconnect
                    if (device_index == 9999) continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index)) continue;

                    // fg status is reset only on checked rows, unlike the earlier output-off loop,
                    // which covered every connected row.
                    if (Convert.ToBoolean(dr.Cells[0].Value))
                    {
                        GlobalVar.mDeviceInfo.device_reset_fg_status(device_index);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### MultiControl_FormClosing() exception!");
            }
        }

        /// <summary>
        /// Switches remote mode on every checked, connected device. Nothing is sent while fg or a
        /// sequence is running, or when no valid device is checked.
        /// </summary>
        private void button_remote_Click(object sender, EventArgs e)
        {
            int device_index = 0;
            try
            {
                if (fg_is_running)
                {
                    MessageBox.Show(GlobalVar.language_fg_please_stop_running);
                    return;
                }

                sequence_is_running = multi_check_sequence_running();

                if (sequence_is_running)
                {
                    Debug.WriteLine("### Multi ### Ignore this while sequencing is running!");
                    return;
                }

                if (is_any_valid_device_checked() == false)
                {
                    MessageBox.Show(GlobalVar.language_multi_put_checkmark);
                    return;
                }

                bool btemp = true;
                ushort toggle = 0;

                // The value sent follows the current multi_remote_on flag: 0xFF00 while remote is
                // off and 0 while it is on. This handler never assigns multi_remote_on itself.
                if (!multi_remote_on)
                    toggle = 0xFF00;

                foreach (DataGridViewRow dr in dataGridView_multi.Rows)
                {
                    if (dr.Tag == null) break;
                    device_index = (int)dr.Tag;

                    // disconnect
                    if (device_index == 9999) continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index)) continue;

                    if (Convert.ToBoolean(dr.Cells[0].Value))
                    {
                        try
                        {
                            // If the send returns false, this device's details are shown and the
                            // loop moves to the next row. An exception in the send is logged and
                            // also skips only that row.
                            btemp = GlobalVar.send_remote_command(device_index, toggle);

                            if (!btemp)
                            {
                                remote_cmd_show_error_device_info((int)dr.Tag);
                                continue;
                            }
                        }
                        catch
                        {
                            Debug.WriteLine("### Multi ### button_remote_Click() byteReceive exception!");
                            continue;
                        }
                    }
                }

                // ###[02]### to avoid bug while demo (fast click the local/remote button)
                if (GlobalVar.boolDemoMode)
                {
                    // In demo mode the selected device's remote mode is set to the opposite of
                    // multi_remote_on.
                    GlobalVar.mDeviceInfo.setRemoteMode(selected_device_index, !multi_remote_on);
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_remote_Click() exception!");
            }
        }

        /// <summary>
        /// Builds one warning message for a device that refused the remote command. It contains the
        /// error text, model and serial number, then the COM port for USB connections or the
        /// searched IP address otherwise, followed by the user text and a closing line.
        /// </summary>
        void remote_cmd_show_error_device_info(int device_index)
        {
            // device info
            string log_str = (GlobalVar.language_multi_remote_cmd_err + "\n");
            log_str += (GlobalVar.mDeviceInfo.getModelName(device_index) + " - " + GlobalVar.mDeviceInfo.getSerialNumber(device_index) + " @");

            if (GlobalVar.mDeviceInfo.getConnectType(device_index) == GlobalVar.ConnectType.USB) log_str += GlobalVar.mDeviceInfo.getCOMPort(device_index);
            else log_str += GlobalVar.mDeviceInfo.getIpAddrSearch(device_index);

            // user text
            log_str += ("\n" + GlobalVar.language_general_user_text + ": " + GlobalVar.mDeviceInfo.getUserText(device_index) + "\n");
            log_str += GlobalVar.language_terminal_can_not_set_remote;

            // display message
            MessageBox.Show(log_str, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// The button and both LED pictures call the same handler, so clicking any of them has the
        /// same effect.
        /// </summary>
        private void button_OnOff_Click(object sender, EventArgs e)
        {
            onoff_button_click_event();
        }

        private void pictureBox_on_green_Click(object sender, EventArgs e)
        {
            onoff_button_click_event();
        }

        private void pictureBox_off_red_Click(object sender, EventArgs e)
        {
            onoff_button_click_event();
        }

        // Needed for multi control. After stop simulation in AC devices, 
        // nominal power is changed. We need to refresh the nominal display.
        void refresh_terminal_nominal_display()
        {
            // 1. Read device status.
            GlobalVar.mDeviceInfo.read_all_device_status(selected_device_index);

            // 2. Read preset and actual values
            // Read Device Preset: preset_voltage1, preset_current1, preset_power1
            // Read Actual Values: actual_u_volt, actual_i_current, actual_p_power
            GlobalVar.mDeviceInfo.read_device_status_preset_actual(selected_device_index);

            // 3. Display a new device spec info since power values are updated.
            labSpec.Text = GlobalVar.get_header_device_spec(selected_device_index);

        }

        /// <summary>
        /// Switches output for all checked, connected devices, or acknowledges an alarm instead
        /// when one is active on a device. The target state comes from button_OnOff's text, not
        /// from device readings.
        /// </summary>
        private void onoff_button_click_event()
        {
            int device_index = 0;
            byte[] reply = null;
            ushort toggle = 0;
            bool write_result = true;

            // alarm
            bool ack_alarm = false;
            uint device_state = 0;
            uint device_state2 = 0;

            // cmd
            string cmd = "";
            int classID = 0;
            bool output_output_select = true;

            try
            {
                // ###[1]### ignore while sequencing is running
                sequence_is_running = multi_check_sequence_running();

                if (sequence_is_running)
                {
                    Debug.WriteLine("### Multi ### Ignore this while sequencing is running!");
                    return;
                }

                if (is_any_valid_device_checked() == false)
                {
                    MessageBox.Show(GlobalVar.language_multi_put_checkmark);
                    return;
                }

                // ###[2]### 

                bool outputState = true; // get from button text

                // If the button shows the localized on text, outputState becomes false and step 6
                // sends 0xFF00. Any other text leaves outputState true, and 0 is sent.
                if (GlobalVar.language_general_on == button_OnOff.Text)
                {
                    outputState = false;
                }

                if (GlobalVar.boolDemoMode)
                {
                    // Demo mode only sets the selected device's output flag to the opposite of
                    // outputState and sends nothing.
                    GlobalVar.mDeviceInfo.setOutput(selected_device_index, !outputState);
                    return;
                }

                // ###[3]### 
                foreach (DataGridViewRow dr in dataGridView_multi.Rows)
                {
                    if (dr.Tag == null) break;
                    device_index = (int)dr.Tag;

                    // disconnect
                    if (device_index == 9999) continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index)) continue;

                    if (Convert.ToBoolean(dr.Cells[0].Value))
                    {
                        // ###( 4 )### alarm turn on
                        ack_alarm = false;
                        device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
                        // When any bit of this state mask is set and alarm detection is configured
                        // for the device, the click becomes an alarm acknowledge. Devices with
                        // 10000 support also check the two low bits of the second state word.
                        if ((device_state & 0x3FFF8000u) != 0)
                        {
                            if (GlobalVar.is_alarm_set_for_detection(device_index)) ack_alarm = true;
                        }

                        if (fg_device_10000_support)
                        {
                            device_state2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);
                            if ((device_state2 & 3u) != 0)
                            {
                                if (GlobalVar.is_alarm_set_for_detection(device_index)) ack_alarm = true;
                            }
                        }

                        // After the acknowledge, the row ends with continue, so its output is not
                        // switched on this click.
                        if (ack_alarm)
                        {
                            GlobalVar.send_ack_alarm_command(device_index, 0xFF00);

                            // master-init
                            if ((device_state & 0x20000000u) != 0)
                            {
                                // When this state bit is set, coil 654 is written with 0xFF00. If
                                // that write fails, the device is skipped; otherwise a modal
                                // master init dialog runs, and the nominal display is refreshed
                                // after it closes.
                                toggle = 0xFF00;
                                write_result = GlobalVar.write_single_coil(device_index, toggle, 654);

                                if (!write_result)
                                {
                                    Debug.WriteLine("### Multi ### Master init cmd with error reply!");
                                    continue;
                                }

                                // auto init slave a1
                                Settings_Master_Init mi = new Settings_Master_Init(device_index);
                                mi.ShowDialog();
                                mi.Dispose();

                                // after master init, refresh the nominal values.
                                refresh_terminal_nominal_display();
                            }
                            continue;
                        }

                        if (GlobalVar.boolDemoMode) return;

                        // A fixed status read command is used, replaced by a different one for UVD
                        // class devices whose output select is false.
                        cmd = "00 03 01 f9 00 02 14 17";
                        classID = GlobalVar.mDeviceInfo.getClassID(device_index);
                        output_output_select = GlobalVar.mDeviceInfo.getOutputSelect(device_index);
                        if (BIT_POSI_UVD == classID && !output_output_select)
                        {
                            cmd = "00 03 02 03 00 02 34 62";
                        }

                        // ###( 5.1 )### output off -> need to check bit
                        reply = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, cmd);

                        // A null reply or a second byte above 16 counts as a failed read. The
                        // message is shown and the whole handler returns, so checked rows after
                        // this one are not switched.
                        if (reply == null || reply[1] > 16)
                        {
                            Debug.WriteLine("### Multi ### Read status error!");
                            MessageBox.Show(GlobalVar.language_terminal_device_not_in_remote);
                            return;
                        }

                        // If bit 0x40 of the fourth reply byte is set, the on/off disabled message
                        // is shown. This also ends the handler for all remaining rows.
                        if (0x40 == (reply[3] & 0x40))
                        {
                            MessageBox.Show(GlobalVar.language_terminal_onoff_disabled);
                            return;
                        }

                        // ###( 6 )### output on/off
                        toggle = 0xFF00;
                        if (outputState)
                            toggle = 0;

                        write_result = GlobalVar.send_output_command(device_index, toggle);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### onoff_button_click_event() exception!");
            }
        }
    }
}
