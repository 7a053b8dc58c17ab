/*
 * Handles the per-device side of the multi-device form. It loads the selected device's capability
 * flags and nominal ratings into form fields, builds the right-click menu on the device grid and
 * carries out its choices, and manages four device groups. Menu actions work either on the one row
 * that was right-clicked, whose tag and index the MouseUp handler stores before the menu opens, or
 * on every row ticked in column 0. Group membership is a number per device tag in
 * GlobalVar.mDeviceInfo, mirrored as "G1" to "G4" text in grid column 2. Every grid walk stops at
 * the first row without a Tag, and most also skip rows tagged 9999 or flagged disconnected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Management;

namespace Easy_Power
{
    public partial class MultiControl : System.Windows.Forms.Form
    {
        #region multi_fg_reset_nominal_and_support_flag : reset each device support/nominal value

        /// <summary>
        /// Copies the flags and ratings of the device at selected_device_index into form fields
        /// that other parts of the form read. If any lookup throws, the exception is only logged,
        /// so fields set before the failure keep their new values and fields after it keep their
        /// old ones.
        /// </summary>
        private void multi_fg_reset_nominal_and_support_flag()
        {
            try
            {
                // One support structure is fetched and read field by field, and
                // seqlog_resistance_support receives the same resistance flag as
                // fg_resistance_support.
                DeviceSupportFlag mFlag = GlobalVar.mDeviceInfo.device_get_support_structure(selected_device_index);
                fg_resistance_actual_support = mFlag.resistance_actual;
                fg_resistance_support = mFlag.resistance;
                fg_master_slave_adv_support = mFlag.master_slave_advance;
                fg_support_bat_supply = mFlag.fg_battery_supply;
                fg_support_bat_load = mFlag.fg_battery_load;
                fg_psb_negative_support = mFlag.psb_negative;
                fg_device_10000_support = mFlag.device_10k;
                seqlog_resistance_support = mFlag.resistance;

                // Both multi_nominal and multi_nominal_voltage are loaded from the nominal
                // voltage, so they hold the same number after this call.
                multi_nominal = GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index);
                multi_nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index);
                multi_nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(selected_device_index);
                multi_nominal_power = GlobalVar.mDeviceInfo.getNominalPower(selected_device_index);
                // Resistance has an upper and a lower nominal bound; only the upper bound gets a
                // 102 percent copy below.
                multi_nominal_resistance = GlobalVar.mDeviceInfo.getNominalResistanceMax(selected_device_index);
                multi_nominal_resistance_min = GlobalVar.mDeviceInfo.getNominalResistanceMin(selected_device_index);

                // Each *_102 field is its nominal value raised by 2 percent in float arithmetic: a
                // nominal voltage of 80 gives 80 * 102 / 100 = 81.6, and a nominal of 0 stays 0.
                multi_nominal_voltage_102 = multi_nominal_voltage * 102.0F / 100;
                multi_nominal_current_102 = multi_nominal_current * 102.0F / 100;
                multi_nominal_power_102 = multi_nominal_power * 102.0F / 100;
                multi_nominal_resistance_102 = multi_nominal_resistance * 102.0F / 100;

                multi_class_id = GlobalVar.mDeviceInfo.getClassID(selected_device_index);
                multi_access_mode = GlobalVar.mDeviceInfo.getAccessMode(selected_device_index);

                // The remote state comes from GlobalVar rather than the device info store, and the
                // check below can still override it.
                multi_remote_on = GlobalVar.get_remote_on(selected_device_index);

                // Force remote off to prevent unexpected toggling
                if (sequence_is_running) multi_remote_on = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_fg_reset_nominal_and_support_flag() exception!");
            }
        }
        #endregion

        #region fg_init_feature_type: Value per device
        /// <summary>
        /// Sets the form's feature type to SINE and writes that same value to every listed,
        /// connected device, so the devices and the form field start out in agreement.
        /// </summary>
        private void fg_init_feature_type()
        {
            try
            {
                int mDeviceTag = 0;

                // Initialize as SINE for all devices
                fg_feature_type = GlobalVar.FgFeatureType.SINE;

                // Rows are visited from top to bottom; the first row whose Tag is null ends the
                // loop, so no row below it is touched.
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                        break;

                    // The row Tag holds the device index that keys GlobalVar.mDeviceInfo. A Tag
                    // that is not a boxed int makes this cast throw, and the catch only logs it,
                    // leaving the remaining rows unvisited.
                    mDeviceTag = (int)row.Tag;

                    // Rows tagged 9999 are skipped and get no feature type.
                    if (mDeviceTag == 9999)
                        continue;

                    // Disconnected devices are skipped and keep whatever feature type they held
                    // before.
                    if (GlobalVar.mDeviceInfo.getDisconnect(mDeviceTag))
                        continue;

                    // The enum is stored through its integer value.
                    GlobalVar.mDeviceInfo.set_fg_feature_type(mDeviceTag, (int)fg_feature_type);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_init_feature_type() exception!");
            }
        }
        #endregion

        //----------------------------------------------------------------------------------------
        // Right click to open menu
        //----------------------------------------------------------------------------------------
        private void dataGridView_multi_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Builds a fresh context menu on each right mouse release over the grid; releases of
            // other buttons fall through without doing anything.
            try
            {
                // While a sequence or the function generator is running, no menu is built, so none
                // of the menu actions can be started from here.
                if (multi_check_sequence_running() || multi_check_fg_running())
                {
                    System.Diagnostics.Debug.WriteLine("### Multi ### Ignore right click when function is running.");
                    return;
                }

                if (e.Button == MouseButtons.Right)
                {
                    // The row's Tag and index go into fields because the Click handlers run later
                    // and read these fields rather than the menu sender. If the click lands
                    // outside any row, HitTest gives row index -1, the Rows lookup throws, the
                    // catch logs it and no menu appears.
                    DataGridView.HitTestInfo hit = dataGridView_multi.HitTest(e.X, e.Y);
                    device_index_right_click = (int)dataGridView_multi.Rows[hit.RowIndex].Tag;
                    row_index_right_click = hit.RowIndex;

                    // Because a new ContextMenu is built each time, group labels and start/stop
                    // captions always match the current text boxes and buttons.
                    ContextMenu menu_multi = new ContextMenu();

                    // The "open in" submenu holds a single entry, which opens the settings dialog
                    // for the clicked device.
                    MenuItem item_open = new MenuItem(GlobalVar.language_multi_open_in);
                    MenuItem item_settings = new MenuItem(GlobalVar.language_general_settings);
                    item_open.MenuItems.Add(item_settings);
                    item_settings.Click += new System.EventHandler(item_settings_Click);

                    // This group submenu changes only the right-clicked row, whether or not that
                    // row is ticked.
                    MenuItem item_group = new MenuItem(GlobalVar.language_multi_set_group);

                    MenuItem item_none = new MenuItem(GlobalVar.language_multi_none);
                    item_group.MenuItems.Add(item_none);
                    item_none.Click += new System.EventHandler(item_none_Click);

                    // Each label joins the fixed group id with the user-edited name as it reads
                    // when the menu opens, so renaming a group changes the labels on the next
                    // right click.
                    MenuItem item_G1 = new MenuItem("G1 : " + textBox_group1.Text);
                    item_group.MenuItems.Add(item_G1);
                    item_G1.Click += new System.EventHandler(item_G1_Click);

                    MenuItem item_G2 = new MenuItem("G2 : " + textBox_group2.Text);
                    item_group.MenuItems.Add(item_G2);
                    item_G2.Click += new System.EventHandler(item_G2_Click);

                    MenuItem item_G3 = new MenuItem("G3 : " + textBox_group3.Text);
                    item_group.MenuItems.Add(item_G3);
                    item_G3.Click += new System.EventHandler(item_G3_Click);

                    MenuItem item_G4 = new MenuItem("G4 : " + textBox_group4.Text);
                    item_group.MenuItems.Add(item_G4);
                    item_G4.Click += new System.EventHandler(item_G4_Click);

                    // The send-command submenu holds only the alarm acknowledge entry.
                    MenuItem item_send_command = new MenuItem(GlobalVar.language_multi_send_command);
                    MenuItem item_Ack = new MenuItem(GlobalVar.language_multi_ack_alarm);
                    item_send_command.MenuItems.Add(item_Ack);
                    item_Ack.Click += new System.EventHandler(item_Ack_Click);

                    // This second group submenu applies the chosen group to every ticked row
                    // instead of the clicked row.
                    MenuItem item_group_checked = new MenuItem(GlobalVar.language_multi_set_group_for_all);
                    MenuItem item_none_chked = new MenuItem(GlobalVar.language_multi_none);
                    item_group_checked.MenuItems.Add(item_none_chked);
                    item_none_chked.Click += new System.EventHandler(item_none_chked_Click);

                    MenuItem item_G1_checked = new MenuItem("G1 : " + textBox_group1.Text);
                    item_group_checked.MenuItems.Add(item_G1_checked);
                    item_G1_checked.Click += new System.EventHandler(item_G1_chked_Click);

                    MenuItem item_G2_checked = new MenuItem("G2 : " + textBox_group2.Text);
                    item_group_checked.MenuItems.Add(item_G2_checked);
                    item_G2_checked.Click += new System.EventHandler(item_G2_chked_Click);

                    MenuItem item_G3_checked = new MenuItem("G3 : " + textBox_group3.Text);
                    item_group_checked.MenuItems.Add(item_G3_checked);
                    item_G3_checked.Click += new System.EventHandler(item_G3_chked_Click);

                    MenuItem item_G4_checked = new MenuItem("G4 : " + textBox_group4.Text);
                    item_group_checked.MenuItems.Add(item_G4_checked);
                    item_G4_checked.Click += new System.EventHandler(item_G4_chked_Click);

                    // Copies the clicked device's preset values to all ticked devices; see
                    // item_cmd_set_Click.
                    MenuItem item_cmd_set = new MenuItem(GlobalVar.language_multi_set_value_for_all);
                    item_cmd_set.Click += new System.EventHandler(item_cmd_set_Click);

                    MenuItem item_try_connect = new MenuItem(GlobalVar.language_multi_try_connect);
                    item_try_connect.Click += new System.EventHandler(item_try_connect_Click);

                    // The caption is copied from the sequence button, so it reads as start or stop
                    // to match that button, and clicking it runs the button's own handler.
                    string menu_text = button_start_seq.Text +
                            " " + GlobalVar.language_multi_for_all;
                    MenuItem item_sequencing_start_stop = new MenuItem(menu_text);
                    item_sequencing_start_stop.Click += new System.EventHandler(item_sequencing_start_stop_Click);

                    // The logging entry takes its caption from the logging button in the same way.
                    menu_text = button_start_log.Text +
                            " " + GlobalVar.language_multi_for_all;
                    MenuItem item_logging_start_stop = new MenuItem(menu_text);
                    item_logging_start_stop.Click += new System.EventHandler(item_logging_start_stop_Click);

                    // This array fixes the order of the top-level entries; the submenus were
                    // filled above.
                    menu_multi.MenuItems.AddRange(new MenuItem[] { item_open, item_group, item_send_command, item_group_checked, item_cmd_set, item_try_connect, item_sequencing_start_stop, item_logging_start_stop });
                    // The menu is shown relative to the grid at the mouse position carried by the
                    // event.
                    menu_multi.Show((System.Windows.Forms.Control)sender, e.Location);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### dataGridView_multi_MouseUp() exception!");
            }
        }

        /// <summary>
        /// Reconnects the right-clicked device only if it is flagged as disconnected; for a
        /// connected device it writes a debug line and returns.
        /// </summary>
        private void item_try_connect_Click(object sender, EventArgs e)
        {
            try
            {
                bool re_try = GlobalVar.mDeviceInfo.getDisconnect(device_index_right_click);
                if (!re_try)
                {
                    System.Diagnostics.Debug.WriteLine("### Multi ### Device is connected!");
                    return;
                }

                // When openDevice returns false, the disconnect flag stays set and the row keeps
                // its current styling.
                if (!GlobalVar.mDeviceInfo.openDevice(device_index_right_click))
                {
                    MessageBox.Show(GlobalVar.language_multi_can_not_connect);
                    return;
                }

                // The disconnect flag is cleared only after a successful open, and then the row
                // text is turned black.
                GlobalVar.mDeviceInfo.setDisconnect(device_index_right_click, false);
                dataGridView_multi.Rows[row_index_right_click].DefaultCellStyle.ForeColor = Color.Black;

                string mPortNum = "";
                // Connect type 1 shows the COM port in column 6; every other connect type shows
                // the address from getIpAddrSearch.
                if (GlobalVar.mDeviceInfo.getConnectType(device_index_right_click) == 1)
                {
                    mPortNum = GlobalVar.mDeviceInfo.getCOMPort(device_index_right_click);
                }
                else
                {
                    mPortNum = GlobalVar.mDeviceInfo.getIpAddrSearch(device_index_right_click);
                }
                dataGridView_multi.Rows[row_index_right_click].Cells[6].Value = mPortNum;
            }
            catch
            {
                // Any exception during reconnection shows the same message as a failed open, so
                // the user sees no difference between the two.
                MessageBox.Show(GlobalVar.language_multi_can_not_connect);
            }
        }

        /// <summary>
        /// Removes every ticked, connected device from its group by storing 0 and writing an empty
        /// group cell in column 2.
        /// </summary>
        private void item_none_chked_Click(object sender, EventArgs e)
        {
            int mDeviceTag = 0;
            int mGroupNum = 0;
            string mGroupName = "";

            try
            {
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                        break;

                    // Convert.ToBoolean turns a null cell value into false, so a row whose
                    // checkbox was never touched counts as unticked.
                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        mDeviceTag = (int)row.Tag;

                        // The checks run in this order: ticked, then 9999 tag, then disconnected.
                        // A ticked device that is disconnected keeps its old group in both the
                        // store and the grid.
                        if (mDeviceTag == 9999)
                            continue;

                        if (GlobalVar.mDeviceInfo.getDisconnect(mDeviceTag))
                            continue;

                        // The store is updated before the cell, so if setMultiGroupNumber throws,
                        // the cell keeps its old label and the catch ends the whole walk.
                        GlobalVar.mDeviceInfo.setMultiGroupNumber(mDeviceTag, mGroupNum);
                        row.Cells[2].Value = mGroupName;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### item_none_chked_Click() exception!");
            }
        }

        /// <summary>
        /// Same walk as the "none" handler but assigns group 1; the cell text "G1" is built from
        /// the number, so the store and the grid stay in step.
        /// </summary>
        private void item_G1_chked_Click(object sender, EventArgs e)
        {
            int mDeviceTag = 0;
            int mGroupNum = 1;
            string mGroupName = "G" + mGroupNum.ToString();

            try
            {
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                        break;

                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        mDeviceTag = (int)row.Tag;

                        if (mDeviceTag == 9999)
                            continue;

                        if (GlobalVar.mDeviceInfo.getDisconnect(mDeviceTag))
                            continue;

                        // Unticked rows are left alone, so devices not ticked keep their current
                        // group.
                        GlobalVar.mDeviceInfo.setMultiGroupNumber(mDeviceTag, mGroupNum);
                        row.Cells[2].Value = mGroupName;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### item_G1_chked_Click() exception!");
            }
        }

        /// <summary>
        /// Group 2 form of the same walk; only the number and the label differ.
        /// </summary>
        private void item_G2_chked_Click(object sender, EventArgs e)
        {
            int mDeviceTag = 0;
            int mGroupNum = 2;
            string mGroupName = "G" + mGroupNum.ToString();

            try
            {
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                        break;

                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        mDeviceTag = (int)row.Tag;

                        if (mDeviceTag == 9999)
                            continue;

                        if (GlobalVar.mDeviceInfo.getDisconnect(mDeviceTag))
                            continue;

                        // A device holds one group number in the store, so assigning group 2
                        // replaces any group it had before.
                        GlobalVar.mDeviceInfo.setMultiGroupNumber(mDeviceTag, mGroupNum);
                        row.Cells[2].Value = mGroupName;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### item_G2_chked_Click() exception!");
            }
        }

        /// <summary>
        /// Group 3 form of the same walk.
        /// </summary>
        private void item_G3_chked_Click(object sender, EventArgs e)
        {
            int mDeviceTag = 0;
            int mGroupNum = 3;
            string mGroupName = "G" + mGroupNum.ToString();

            try
            {
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                        break;

                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        mDeviceTag = (int)row.Tag;

                        if (mDeviceTag == 9999)
                            continue;

                        if (GlobalVar.mDeviceInfo.getDisconnect(mDeviceTag))
                            continue;

                        GlobalVar.mDeviceInfo.setMultiGroupNumber(mDeviceTag, mGroupNum);
                        row.Cells[2].Value = mGroupName;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### item_G3_chked_Click() exception!");
            }
        }

        /// <summary>
        /// Group 4 form of the same walk.
        /// </summary>
        private void item_G4_chked_Click(object sender, EventArgs e)
        {
            int mDeviceTag = 0;
            int mGroupNum = 4;
            string mGroupName = "G" + mGroupNum.ToString();

            try
            {
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                        break;

                    // Selected group by checkbox
                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        mDeviceTag = (int)row.Tag;

                        if (mDeviceTag == 9999)
                            continue;

                        if (GlobalVar.mDeviceInfo.getDisconnect(mDeviceTag))
                            continue;

                        GlobalVar.mDeviceInfo.setMultiGroupNumber(mDeviceTag, mGroupNum);
                        row.Cells[2].Value = mGroupName;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### item_G4_chked_Click() exception!");
            }
        }

        /// <summary>
        /// Writes the right-clicked device's preset voltage, current, power and resistance to every
        /// ticked, connected device. The presets come from that one device, but each target
        /// converts them against its own nominal ratings, so the same real value can give different
        /// percent values on devices with different ratings.
        /// </summary>
        private void item_cmd_set_Click(object sender, EventArgs e)
        {
            try
            {
                float volt = GlobalVar.mDeviceInfo.getPresetVoltage(device_index_right_click);
                float curr = GlobalVar.mDeviceInfo.getPresetCurrent(device_index_right_click);
                float power = GlobalVar.mDeviceInfo.getPresetPower(device_index_right_click);
                float resistance = GlobalVar.mDeviceInfo.getPresetResistance(device_index_right_click);

                float volt_nominal = 0;
                float curr_nominal = 0;
                float power_nominal = 0;
                float resistance_nominal = 0;

                // Each quantity has its own fixed command value, 500 to 503, which is passed with
                // the converted value to write_single_register.
                ushort cmd_value_volt = 0x01F4;         // 500
                ushort cmd_value_curr = 0x01F5;         // 501
                ushort cmd_value_power = 0x01F6;        // 502
                ushort cmd_value_resistance = 0x01F7;   // 503

                byte[] values = new byte[512];
                int mDeviceTag = 0;
                ushort mPercentValue = 0;

                bool wr_ok = true;
                bool support_resistance = false;

                // The walk follows the rules used elsewhere in this file: stop at the first
                // untagged row, and skip unticked rows, 9999 rows and disconnected devices.
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                        break;

                    // Selected group by checkbox
                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        mDeviceTag = (int)row.Tag;

                        if (mDeviceTag == 9999)
                            continue;

                        if (GlobalVar.mDeviceInfo.getDisconnect(mDeviceTag))
                            continue;

                        // Nominal ratings are read again for each target device inside the loop
                        // rather than once from the clicked device.
                        volt_nominal = GlobalVar.mDeviceInfo.getNominalVoltage(mDeviceTag);
                        curr_nominal = GlobalVar.mDeviceInfo.getNominalCurrent(mDeviceTag);
                        power_nominal = GlobalVar.mDeviceInfo.getNominalPower(mDeviceTag);
                        resistance_nominal = GlobalVar.mDeviceInfo.getNominalResistanceMax(mDeviceTag);

                        // Voltage
                        mPercentValue = GlobalVar.RealValueToPercentValue(volt, volt_nominal);
                        // Voltage, current and power are written in that order to every target
                        // whatever the earlier writes returned; only an exception stops the loop,
                        // and it also stops all rows after it.
                        wr_ok = GlobalVar.write_single_register(mDeviceTag, mPercentValue, cmd_value_volt);

                        // Current
                        mPercentValue = GlobalVar.RealValueToPercentValue(curr, curr_nominal);
                        wr_ok = GlobalVar.write_single_register(mDeviceTag, mPercentValue, cmd_value_curr);

                        // Power
                        mPercentValue = GlobalVar.RealValueToPercentValue(power, power_nominal);
                        wr_ok = GlobalVar.write_single_register(mDeviceTag, mPercentValue, cmd_value_power);

                        // Resistance
                        DeviceSupportFlag mSupFlags = GlobalVar.mDeviceInfo.device_get_support_structure(mDeviceTag);
                        support_resistance = mSupFlags.resistance;

                        // For a device without resistance support, continue moves to the next row
                        // after the first three writes have been sent.
                        if (!support_resistance)
                            continue;

                        mPercentValue = GlobalVar.RealValueToPercentValue(resistance, resistance_nominal);
                        wr_ok = GlobalVar.write_single_register(mDeviceTag, mPercentValue, cmd_value_resistance);
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### item_cmd_set_Click() exception!");
            }
        }

        /// <summary>
        /// Opens the settings dialog for the right-clicked device, unless a sequence is running;
        /// the check also refreshes the sequence_is_running field.
        /// </summary>
        private void item_settings_Click(object sender, EventArgs e)
        {
            sequence_is_running = multi_check_sequence_running();
            if (sequence_is_running)
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### Ignore this while sequencing is running!");
            }
            else
            {
                // The timer is stopped before the devices are closed and restarted only after they
                // are reopened, so no tick runs while the devices are closed around the modal
                // dialog.
                timer1.Enabled = false;
                close_all_device();

                mSettings = new Settings(device_index_right_click);
                // ShowDialog blocks until the dialog closes. A form shown modally is not disposed
                // when it closes, so Dispose is called here.
                mSettings.ShowDialog();
                mSettings.Dispose();

                open_all_device();
                timer1.Enabled = true;

                // The device's user text may have changed in the dialog, so column 5 is reloaded
                // from the store.
                string mDeviceName = GlobalVar.mDeviceInfo.getUserText(device_index_right_click);
                dataGridView_multi.Rows[row_index_right_click].Cells[5].Value = mDeviceName;

                // The header shows only the selected device, so it is refreshed only when the
                // edited device is that device.
                if (device_index_right_click == selected_device_index)
                    refresh_header_info();

                refresh_protection_status(device_index_right_click);
            }
        }

        /// <summary>
        /// Removes only the right-clicked device from its group; group 0 is shown as an empty cell
        /// rather than as "G0".
        /// </summary>
        private void item_none_Click(object sender, EventArgs e)
        {
            // 0 : none
            int mGroupNum = 0;
            string mGroupName = "";

            GlobalVar.mDeviceInfo.setMultiGroupNumber(device_index_right_click, mGroupNum);

            dataGridView_multi.Rows[row_index_right_click].Cells[2].Value = mGroupName;
        }

        /// <summary>
        /// Hands off to the sequence button's click handler, so this menu entry follows exactly the
        /// same rules as the button.
        /// </summary>
        private void item_sequencing_start_stop_Click(object sender, EventArgs e)
        {
            button_start_seq_Click(sender, e);
        }

        /// <summary>
        /// Hands off to the logging button's click handler in the same way.
        /// </summary>
        private void item_logging_start_stop_Click(object sender, EventArgs e)
        {
            button_start_log_Click(sender, e);
        }

        /// <summary>
        /// Puts only the right-clicked device into group 1, ignoring checkboxes and the disconnect
        /// flag, both of which the "for all" handlers check.
        /// </summary>
        private void item_G1_Click(object sender, EventArgs e)
        {
            int mGroupNum = 1;
            string mGroupName = "G" + mGroupNum.ToString();

            GlobalVar.mDeviceInfo.setMultiGroupNumber(device_index_right_click, mGroupNum);

            dataGridView_multi.Rows[row_index_right_click].Cells[2].Value = mGroupName;
        }

        /// <summary>
        /// Group 2 form of the single-row assignment.
        /// </summary>
        private void item_G2_Click(object sender, EventArgs e)
        {
            int mGroupNum = 2;
            string mGroupName = "G" + mGroupNum.ToString();

            GlobalVar.mDeviceInfo.setMultiGroupNumber(device_index_right_click, mGroupNum);

            dataGridView_multi.Rows[row_index_right_click].Cells[2].Value = mGroupName;
        }

        /// <summary>
        /// Group 3 form of the single-row assignment.
        /// </summary>
        private void item_G3_Click(object sender, EventArgs e)
        {
            int mGroupNum = 3;
            string mGroupName = "G" + mGroupNum.ToString();

            GlobalVar.mDeviceInfo.setMultiGroupNumber(device_index_right_click, mGroupNum);

            dataGridView_multi.Rows[row_index_right_click].Cells[2].Value = mGroupName;
        }

        /// <summary>
        /// Group 4 form of the single-row assignment.
        /// </summary>
        private void item_G4_Click(object sender, EventArgs e)
        {
            int mGroupNum = 4;
            string mGroupName = "G" + mGroupNum.ToString();

            GlobalVar.mDeviceInfo.setMultiGroupNumber(device_index_right_click, mGroupNum);

            dataGridView_multi.Rows[row_index_right_click].Cells[2].Value = mGroupName;
        }

        private void item_Ack_Click(object sender, EventArgs e)
        {
            // Sends the alarm acknowledge command to the right-clicked device with the fixed value
            // 0xFF00; this handler checks neither the disconnect flag nor any running state.
            GlobalVar.send_ack_alarm_command(device_index_right_click, 0xFF00);
        }

        //----------------------------------------------------------------------------------------
        // Group name
        //----------------------------------------------------------------------------------------

        private void write_new_name_to_group_N(int group_num, string new_name)
        {
            int mDeviceTag = 0;
            int mGroupNum = 0;

            try
            {
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                        break;

                    mDeviceTag = (int)row.Tag;

                    if (mDeviceTag == 9999)
                        continue;

                    if (GlobalVar.mDeviceInfo.getDisconnect(mDeviceTag))
                        continue;

                    // The group number is read from the store, not from the text in column 2.
                    mGroupNum = GlobalVar.mDeviceInfo.getMultiGroupNumber(mDeviceTag);

                    if (mGroupNum == group_num)
                    {
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### write_new_name_to_group_N() exception!");
            }
        }

        // G1 double click to edit name
        private void textBox_group1_DoubleClick(object sender, System.EventArgs e)
        {
            // A double click unlocks the group 1 name for editing, and the white background marks
            // the box as editable.
            textBox_group1.ReadOnly = false;
            textBox_group1.BackColor = Color.White;
        }

        // G1 right click to edit name
        private void textBox_group1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A right button release also unlocks the box; releases of other buttons change
            // nothing.
            if (e.Button == MouseButtons.Right)
            {
                textBox_group1.ReadOnly = false;
                textBox_group1.BackColor = Color.White;
            }
        }

        // G1 key down
        private void textBox_group1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return ends editing: it locks the box, restores the protection panel's background
            // color, moves focus to the parent and passes the new name on.
            if (e.KeyCode == Keys.Return)
            {
                textBox_group1.ReadOnly = true;
                textBox_group1.BackColor = panel_protection.BackColor;
                textBox_group1.Parent.Focus();
                // The new name shows in the right-click menu labels the next time that menu is
                // built.
                write_new_name_to_group_N(1, textBox_group1.Text);
            }
        }

        // G1 lose focus
        private void textBox_group1_Leave(object sender, System.EventArgs e)
        {
            // Leave covers ending an edit by tabbing or clicking elsewhere without pressing
            // Return, and does the same locking and name call.
            textBox_group1.ReadOnly = true;
            textBox_group1.BackColor = panel_protection.BackColor;
            write_new_name_to_group_N(1, textBox_group1.Text);
        }

        // G2 double click to edit name
        private void textBox_group2_DoubleClick(object sender, System.EventArgs e)
        {
            // Group 2 name box, unlocked the same way as group 1.
            textBox_group2.ReadOnly = false;
            textBox_group2.BackColor = Color.White;
        }

        // G2 right click to edit name
        private void textBox_group2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                textBox_group2.ReadOnly = false;
                textBox_group2.BackColor = Color.White;
            }
        }

        // G2 key down
        private void textBox_group2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return for group 2 locks the box and passes 2 with the new text.
            if (e.KeyCode == Keys.Return)
            {
                textBox_group2.ReadOnly = true;
                textBox_group2.BackColor = panel_protection.BackColor;
                textBox_group2.Parent.Focus();
                write_new_name_to_group_N(2, textBox_group2.Text);
            }
        }

        // G2 lose focus
        private void textBox_group2_Leave(object sender, System.EventArgs e)
        {
            // Leaving the group 2 box finishes the edit as Return does.
            textBox_group2.ReadOnly = true;
            textBox_group2.BackColor = panel_protection.BackColor;
            write_new_name_to_group_N(2, textBox_group2.Text);
        }

        // G3 double click to edit name
        private void textBox_group3_DoubleClick(object sender, System.EventArgs e)
        {
            // Group 3 name box, unlocked the same way.
            textBox_group3.ReadOnly = false;
            textBox_group3.BackColor = Color.White;
        }

        // G3 right click to edit name
        private void textBox_group3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                textBox_group3.ReadOnly = false;
                textBox_group3.BackColor = Color.White;
            }
        }

        // G3 key down
        private void textBox_group3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return for group 3 locks the box and passes 3 with the new text.
            if (e.KeyCode == Keys.Return)
            {
                textBox_group3.ReadOnly = true;
                textBox_group3.BackColor = panel_protection.BackColor;
                textBox_group3.Parent.Focus();
                write_new_name_to_group_N(3, textBox_group3.Text);
            }
        }

        // G3 lose focus
        private void textBox_group3_Leave(object sender, System.EventArgs e)
        {
            // Leaving the group 3 box finishes the edit.
            textBox_group3.ReadOnly = true;
            textBox_group3.BackColor = panel_protection.BackColor;
            write_new_name_to_group_N(3, textBox_group3.Text);
        }

        // G4 double click to edit name
        private void textBox_group4_DoubleClick(object sender, System.EventArgs e)
        {
            // Group 4 name box, unlocked the same way.
            textBox_group4.ReadOnly = false;
            textBox_group4.BackColor = Color.White;
        }

        // G4 right click to edit name
        private void textBox_group4_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                textBox_group4.ReadOnly = false;
                textBox_group4.BackColor = Color.White;
            }
        }

        // G4 key down
        private void textBox_group4_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return for group 4 locks the box and passes 4 with the new text.
            if (e.KeyCode == Keys.Return)
            {
                textBox_group4.ReadOnly = true;
                textBox_group4.BackColor = panel_protection.BackColor;
                textBox_group4.Parent.Focus();
                write_new_name_to_group_N(4, textBox_group4.Text);
            }
        }

        // G4 lose focus
        private void textBox_group4_Leave(object sender, System.EventArgs e)
        {
            // Leaving the group 4 box finishes the edit.
            textBox_group4.ReadOnly = true;
            textBox_group4.BackColor = panel_protection.BackColor;
            write_new_name_to_group_N(4, textBox_group4.Text);
        }

        /// <summary>
        /// Ticks every connected device row in group_num and selects the first such row. Rows
        /// outside the group keep their tick, so several groups can be ticked at once. There is no
        /// try/catch here, so an exception reaches the calling button handler.
        /// </summary>
        private void check_all_devices_in_group_N(int group_num)
        {
            bool select_flag = false;
            int mDeviceTag = 0;
            int mGroupNum = 0;

            foreach (DataGridViewRow row in dataGridView_multi.Rows)
            {
                if (row.Tag == null)
                    break;

                mDeviceTag = (int)row.Tag;

                if (mDeviceTag == 9999)
                    continue;

                if (GlobalVar.mDeviceInfo.getDisconnect(mDeviceTag))
                    continue;

                // The group number is taken from the store by row Tag, so it does not depend on
                // the text in column 2.
                mGroupNum = GlobalVar.mDeviceInfo.getMultiGroupNumber((int)row.Tag);

                if (group_num == mGroupNum)
                {
                    row.Cells[0].Value = true;

                    // select_flag makes sure that only the first matching row is set as selected.
                    if(select_flag == false)
                    {
                        select_flag = true;
                        row.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the ticking walk: it unticks group members, leaves devices of other groups
        /// ticked, and also selects the first matching row.
        /// </summary>
        private void uncheck_all_devices_in_group_N(int group_num)
        {
            bool select_flag = false;
            int mDeviceTag = 0;
            int mGroupNum = 0;

            foreach (DataGridViewRow row in dataGridView_multi.Rows)
            {
                if (row.Tag == null)
                    break;

                mDeviceTag = (int)row.Tag;

                if (mDeviceTag == 9999)
                    continue;

                if (GlobalVar.mDeviceInfo.getDisconnect(mDeviceTag))
                    continue;

                mGroupNum = GlobalVar.mDeviceInfo.getMultiGroupNumber((int)row.Tag);

                if (group_num == mGroupNum)
                {
                    row.Cells[0].Value = false;

                    if (select_flag == false)
                    {
                        select_flag = true;
                        row.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Unticks every row down to the first untagged one, including 9999 rows and disconnected
        /// rows, which the group walks skip.
        /// </summary>
        private void uncheck_all_device()
        {
            try
            {
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                        break;

                    if (Convert.ToBoolean(row.Cells[0].Value))
                        row.Cells[0].Value = false;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### uncheck_all_device() exception!");
            }
        }

        /// <summary>
        /// Clears the four group toggle flags so that the next click on any group button selects
        /// the group.
        /// </summary>
        private void reset_group_flags()
        {
            multi_select_group_1 = false;
            multi_select_group_2 = false;
            multi_select_group_3 = false;
            multi_select_group_4 = false;
        }

        private void reset_group_button_back_color()
        {
            // The buttons take button_remote's color, the same color a group button gets when it
            // is deselected.
            this.button_group1.BackColor = this.button_remote.BackColor;
            this.button_group2.BackColor = this.button_remote.BackColor;
            this.button_group3.BackColor = this.button_remote.BackColor;
            this.button_group4.BackColor = this.button_remote.BackColor;
        }

        /// <summary>
        /// All four group names go back to the default language text.
        /// </summary>
        private void reset_group_names()
        {
            this.textBox_group1.Text = GlobalVar.language_multi_default;
            this.textBox_group2.Text = GlobalVar.language_multi_default;
            this.textBox_group3.Text = GlobalVar.language_multi_default;
            this.textBox_group4.Text = GlobalVar.language_multi_default;
        }

        /// <summary>
        /// Stores group 0 for devices listed in the shared device list view, starting at item 1 so
        /// that item 0 is never touched, and returning once the index exceeds max_device_number.
        /// With max_device_number 4 and 10 items, items 1 to 4 are reset.
        /// </summary>
        private void reset_all_device_group_number()
        {
            for (int index = 1; index < GlobalVar.listView_device_g.Items.Count; index++)
            {
                if (index > GlobalVar.max_device_number)
                    return;

                int mDeviceTag = (int)GlobalVar.listView_device_g.Items[index].Tag;
                GlobalVar.mDeviceInfo.setMultiGroupNumber(mDeviceTag, 0);
            }
        }

        /// <summary>
        /// Clears the group text in column 2 on every tagged row without touching the store.
        /// </summary>
        private void reset_group_name_column()
        {
            foreach (DataGridViewRow row in dataGridView_multi.Rows)
            {
                if (row.Tag == null)
                    break;

                row.Cells[2].Value = "";
            }
        }

        /// <summary>
        /// Full reset: flags, button colors and names first, then the stored group numbers from the
        /// device list, the grid's group column and finally all checkboxes.
        /// </summary>
        private void reset_all_group()
        {
            reset_group_flags();
            reset_group_button_back_color();
            reset_group_names();
            reset_all_device_group_number();
            reset_group_name_column();
            uncheck_all_device();
        }

        /// <summary>
        /// Toggles group 1. The first click ticks all members and turns the button light blue; the
        /// next click unticks them and restores the button color. Demo mode ignores the click
        /// entirely.
        /// </summary>
        private void button_group1_Click(object sender, EventArgs e)
        {
            const int group_1 = 1;

            if (GlobalVar.boolDemoMode)
                return;

            // While a sequence runs, an already selected group can be deselected but an unselected
            // group cannot be selected.
            sequence_is_running = multi_check_sequence_running();
            if (sequence_is_running)
            {
                if (multi_select_group_1 == false)
                {
                    System.Diagnostics.Debug.WriteLine("### Multi ### Ignore this while sequencing is running!");
                    return;
                }
            }

            // multi_select_group_1 alone decides the direction, so the flag and the button color
            // must change together to stay in step.
            if (multi_select_group_1)
            {
                multi_select_group_1 = false;
                this.button_group1.BackColor = this.button_remote.BackColor;
                uncheck_all_devices_in_group_N(group_1);
            }
            else
            {
                multi_select_group_1 = true;
                this.button_group1.BackColor = Color.LightBlue;     // Select group 1
                check_all_devices_in_group_N(group_1);
            }
        }

        /// <summary>
        /// Group 2 toggle, same rules as group 1.
        /// </summary>
        private void button_group2_Click(object sender, EventArgs e)
        {
            const int group_2 = 2;

            if (GlobalVar.boolDemoMode)
                return;

            sequence_is_running = multi_check_sequence_running();
            if (sequence_is_running)
            {
                if (multi_select_group_2 == false)
                {
                    System.Diagnostics.Debug.WriteLine("### Multi ### Ignore this while sequencing is running!");
                    return;
                }
            }

            if (multi_select_group_2)
            {
                multi_select_group_2 = false;
                this.button_group2.BackColor = this.button_remote.BackColor;
                uncheck_all_devices_in_group_N(group_2);
            }
            else
            {
                multi_select_group_2 = true;
                this.button_group2.BackColor = Color.LightBlue;     // Select group 2
                check_all_devices_in_group_N(group_2);
            }
        }

        /// <summary>
        /// Group 3 toggle, same rules as group 1.
        /// </summary>
        private void button_group3_Click(object sender, EventArgs e)
        {
            const int group_3 = 3;

            if (GlobalVar.boolDemoMode)
                return;

            sequence_is_running = multi_check_sequence_running();
            if (sequence_is_running)
            {
                if (multi_select_group_3 == false)
                {
                    System.Diagnostics.Debug.WriteLine("### Multi ### Ignore this while sequencing is running!");
                    return;
                }
            }

            if (multi_select_group_3)
            {
                multi_select_group_3 = false;
                this.button_group3.BackColor = this.button_remote.BackColor;
                uncheck_all_devices_in_group_N(group_3);
            }
            else
            {
                multi_select_group_3 = true;
                this.button_group3.BackColor = Color.LightBlue;     // Select group 3
                check_all_devices_in_group_N(group_3);
            }
        }

        /// <summary>
        /// Group 4 toggle, same rules as group 1.
        /// </summary>
        private void button_group4_Click(object sender, EventArgs e)
        {
            const int group_4 = 4;

            if (GlobalVar.boolDemoMode)
                return;

            sequence_is_running = multi_check_sequence_running();
            if (sequence_is_running)
            {
                if (multi_select_group_4 == false)
                {
                    System.Diagnostics.Debug.WriteLine("### Multi ### Ignore this while sequencing is running!");
                    return;
                }
            }

            if (multi_select_group_4)
            {
                multi_select_group_4 = false;
                this.button_group4.BackColor = this.button_remote.BackColor;
                uncheck_all_devices_in_group_N(group_4);
            }
            else
            {
                multi_select_group_4 = true;
                this.button_group4.BackColor = Color.LightBlue;     // Select group 4
                check_all_devices_in_group_N(group_4);
            }
        }

        private void button_reset_Click(object sender, EventArgs e)
        {
            // Reset is refused while a sequence runs; unlike the group buttons, demo mode is not
            // checked here.
            sequence_is_running = multi_check_sequence_running();
            if (sequence_is_running)
                return;

            reset_all_group();
        }

        //----------------------------------------------------------------------------------------
        // Delete row with left click
        //----------------------------------------------------------------------------------------
        private void dataGridView_multi_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row is deleted by clicking column 14; clicks on the header row, whose index is -1,
            // are ignored.
            try
            {
                // The column comes from CurrentCell while the row comes from the event arguments.
                if (this.dataGridView_multi.CurrentCell.ColumnIndex.Equals(14)
                    && !(e.RowIndex == -1))
                {
                    // Deletion is refused while a sequence, logging, the function generator or a
                    // script is active, where a nonzero script state counts as active.
                    sequence_is_running = multi_check_sequence_running();
                    if (sequence_is_running)
                        return;

                    if (logging_is_running)
                        return;

                    if (fg_is_running)
                        return;

                    if (script_start_stop_state != 0)
                        return;

                    delete_one_row_from_list(e.RowIndex);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### dataGridView_multi_CellClick() exception!");
            }
        }

        /// <summary>
        /// Removes one device row. A real, connected device is first sent the remote command with
        /// value 0, then it is hidden and closed in the store, the grid row is removed, and
        /// reset_multi_row_index renumbers the remaining rows.
        /// </summary>
        private void delete_one_row_from_list(int row_index)
        {
            try
            {
                // The timer stays off while the row is removed so a tick cannot read the grid
                // mid-change. If any step throws, the catch turns the timer back on.
                timer1.Enabled = false;
                int mDeviceTag = (int)dataGridView_multi.Rows[row_index].Tag;

                // Rows tagged 9999 and disconnected devices get no command sent before removal.
                if (mDeviceTag != 9999)
                {
                    if (!GlobalVar.mDeviceInfo.getDisconnect(mDeviceTag))
                    {
                        GlobalVar.send_remote_command(mDeviceTag, 0);
                    }
                }

                // setIsShow and closeDevice run for every tag, including 9999.
                GlobalVar.mDeviceInfo.setIsShow(mDeviceTag, false);
                GlobalVar.mDeviceInfo.closeDevice(mDeviceTag);
                this.dataGridView_multi.Rows.Remove(dataGridView_multi.Rows[selected_row_index]);

                reset_multi_row_index();
                timer1.Enabled = true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### delete_one_row_from_list() exception!");
                timer1.Enabled = true;
            }
        }
        //----------------------------------------------------------------------------------------

    }
}
