/*
 * Handles the settings form's save, refresh and close actions, plus keystroke filters, tooltips
 * and control enabling. Saving validates input with check_user_input, opens the device, writes
 * 65280 to coil 402 (and to coil 452 for class id 24), stores the settings, closes the device and
 * then calls Close, which runs Settings_FormClosing. The save path clears ask_save_or_not first,
 * so the closing handler skips its save prompt. The closing handler then writes 0 to the same
 * coils when initial_remote_status is false, re-reads nominal values if the SEMI F47 choice
 * changed, and marks the device as no longer shown. The save, refresh and closing handlers wrap
 * their device work in openDevice and closeDevice on device_index, and call closeDevice even when
 * openDevice fails.
 */
using System;
using System.Windows.Forms;


namespace Easy_Power
{
    public partial class Settings : Form
    {
        /// <summary>
        /// The guards run in a fixed order: a disconnected device is reported first, then input is
        /// validated, and only then is the device opened. If input is invalid, the method returns
        /// before the device is ever opened. Any exception goes to the debug log and the form stays
        /// open.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            try
            {
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    MessageBox.Show(GlobalVar.language_general_detect_disconnect);
                    return;
                }
                if (!check_user_input())
                {
                    System.Diagnostics.Debug.WriteLine("### Settings ### Something is wrong with user input 1!");
                    return;
                }
                if (!GlobalVar.mDeviceInfo.openDevice(device_index))
                {
                    // closeDevice is called even after a failed open, as in the refresh and
                    // closing handlers.
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    System.Diagnostics.Debug.WriteLine("### Settings ### Can not open device for save!");
                    return;
                }

                // 65280 is 0xFF00. The closing handler writes 0 to these same coils when
                // initial_remote_status is false. Class id 24 uses coil 452 in addition to 402.
                GlobalVar.write_single_coil(device_index, 65280, 402);
                if (24 == settings_class_id)
                    GlobalVar.write_single_coil(device_index, 65280, 452);
                
                // This is cleared before Close() so that Settings_FormClosing does not ask a
                // second time whether to save.
                ask_save_or_not = false;
                save_the_settings();
                GlobalVar.mDeviceInfo.closeDevice(device_index);

                GlobalVar.sleep_with_doevent(200, 50);

                // Close raises Settings_FormClosing, which opens the device again to finish the
                // coil and F47 handling.
                Close();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### button_Save_Click() exception!");
            }
        }
        /// <summary>
        /// Turns all sixteen octet boxes on or off together: IP, subnet mask, gateway and DNS, four
        /// boxes each.
        /// </summary>
        private void enable_disable_all_address(bool enable)
        {
            try
            {
                TextBox_IP_Addr_01.Enabled = enable;
                TextBox_IP_Addr_02.Enabled = enable;
                TextBox_IP_Addr_03.Enabled = enable;
                TextBox_IP_Addr_04.Enabled = enable;
                TextBox_Subnet_Mask_01.Enabled = enable;
                TextBox_Subnet_Mask_02.Enabled = enable;
                TextBox_Subnet_Mask_03.Enabled = enable;
                TextBox_Subnet_Mask_04.Enabled = enable;
                TextBox_Gateway_01.Enabled = enable;
                TextBox_Gateway_02.Enabled = enable;
                TextBox_Gateway_03.Enabled = enable;
                TextBox_Gateway_04.Enabled = enable;
                textBox_DNS_Addr_01.Enabled = enable;
                textBox_DNS_Addr_02.Enabled = enable;
                textBox_DNS_Addr_03.Enabled = enable;
                textBox_DNS_Addr_04.Enabled = enable;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### enable_disable_all_address() exception!");
            }
        }

		/// <summary>
		/// Stores the DHCP choice with setDHCP. The manual address boxes are disabled while DHCP is
		/// on and enabled when it is off.
		/// </summary>
		private void checkBox_DHCP_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkBox_DHCP_OnOff.Checked)
                {
                    GlobalVar.mDeviceInfo.setDHCP(device_index, true);
                    enable_disable_all_address(false);
                }
                else
                {
                    GlobalVar.mDeviceInfo.setDHCP(device_index, false);
                    enable_disable_all_address(true);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### checkBox_DHCP_OnOff_CheckedChanged() exception!");
            }
        }

        private void Settings_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The flag is cleared first, so it ends up false on every return below except the
                // invalid-input cancel, which sets it back to true.
                GlobalVar.mDeviceInfo.setSettings_is_open(device_index, false);

                // A device that is not shown is left untouched: it is not opened, no coils are
                // written and F47 is not checked.
                if (!GlobalVar.mDeviceInfo.getIsShow(device_index))
                {
                    System.Diagnostics.Debug.WriteLine("### Settings ### Device is not showed?!");
                    return;
                }
                // A failed open runs the same teardown as the normal end (close, mark not shown,
                // active function 9999). The save prompt and the coil reset are skipped.
                if (!GlobalVar.mDeviceInfo.openDevice(device_index))
                {
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    GlobalVar.mDeviceInfo.setIsShow(device_index, false);
                    GlobalVar.mDeviceInfo.setActiveFunction(device_index, 9999);
                    System.Diagnostics.Debug.WriteLine("### Settings ### Can not open device for Settings_FormClosing()!");
                    return;
                }

                // save data
                if (ask_save_or_not)
                {
                    // This is reached only when the form closes without the save button, because
                    // only then is ask_save_or_not still true. Any answer other than Yes closes
                    // the form without saving.
                    MessageOkCancal message_popup = new MessageOkCancal(GlobalVar.language_settings_question_want_to_save);
                    DialogResult message_yes = message_popup.ShowDialog();
                    if (message_yes == DialogResult.Yes)
                    {
                        if (!check_user_input())
                        {
                            System.Diagnostics.Debug.WriteLine("### Settings ### Something is wrong with user input 2!");
                            // Cancelling keeps the form open with its settings-open flag restored
                            // and the device closed, so the user can correct the input and close
                            // again.
                            e.Cancel = true;
                            GlobalVar.mDeviceInfo.setSettings_is_open(device_index, true);
                            GlobalVar.mDeviceInfo.closeDevice(device_index);
                            return;
                        }
                        else
                            save_the_settings();
                    }
                }

                // The coils that the save button sets to 65280 are written back to 0 only when
                // initial_remote_status is false.
                if (!initial_remote_status)
                {
                    GlobalVar.write_single_coil(device_index, 0, 402);
                    if (24 == settings_class_id)
                        GlobalVar.write_single_coil(device_index, 0, 452);
                }

                if (settings_semi_f47_support)
                {
                    bool f47_current = false;
                    // Index 1 of comboBox_semi_f47 counts as on. When that differs from
                    // semi_f47_original, the nominal values are read again while the device is
                    // still open.
                    if (1 == comboBox_semi_f47.SelectedIndex)
                        f47_current = true;
                    if (f47_current != semi_f47_original)
                    {
                        GlobalVar.mDeviceInfo.read_all_nominal_values(device_index);
                    }
                }

                // This is the normal teardown, matching the failed-open branch above.
                GlobalVar.mDeviceInfo.closeDevice(device_index);
                GlobalVar.mDeviceInfo.setIsShow(device_index, false);
                GlobalVar.mDeviceInfo.setActiveFunction(device_index, 9999);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### Settings_FormClosing() exception!");
            }
        }
        /// <summary>
        /// Lets only digits and control keys such as Backspace through. Setting Handled discards
        /// any other keystroke.
        /// </summary>
        private void TextBox_IP_Addr_01_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void button_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                // In demo mode the method returns at once, before any device check.
                if (GlobalVar.boolDemoMode)
                    return;
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    MessageBox.Show(GlobalVar.language_general_detect_disconnect);
                    return;
                }

                if (!GlobalVar.mDeviceInfo.openDevice(device_index))
                {
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    System.Diagnostics.Debug.WriteLine("### Settings ### Can not open device for refresh!");
                    return;
                }

                // The display is refreshed only while the device is open.
                refresh_setting_display();
                GlobalVar.mDeviceInfo.closeDevice(device_index);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### button_Refresh_Click() exception!");
            }
        }
        private void textBox_OVP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Decimal fields also accept both '.' and ',' besides digits and control keys.
            if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || (e.KeyChar == '.') || (e.KeyChar == ',')))
            {
                e.Handled = true;
            }
        }

        private void textBox_UVD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || (e.KeyChar == '.') || (e.KeyChar == ',')))
            {
                e.Handled = true;
            }
        }
        private void textBox_DNS_Addr_01_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void textBox_Umin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || (e.KeyChar == '.') || (e.KeyChar == ',')))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// The OVP, OCP and OPP labels share the tooltip tt_oxp. The detection labels below use
        /// tt_xxd.
        /// </summary>
        private void label_OVP_MouseHover(object sender, EventArgs e)
        {
            tt_oxp.Show(GlobalVar.language_settings_ovp, label_OVP);
        }

        private void label_OCP_MouseHover(object sender, EventArgs e)
        {
            tt_oxp.Show(GlobalVar.language_settings_ocp, label_OCP);
        }

        private void label_OPP_MouseHover(object sender, EventArgs e)
        {
            tt_oxp.Show(GlobalVar.language_settings_opp, label_OPP);
        }

        private void label_UVD_MouseHover(object sender, EventArgs e)
        {
            tt_xxd.Show(GlobalVar.language_settings_uvd, label_UVD);
        }

        private void label_OVD_MouseHover(object sender, EventArgs e)
        {
            tt_xxd.Show(GlobalVar.language_settings_ovd, label_OVD);
        }

        private void label_UCD_MouseHover(object sender, EventArgs e)
        {
            tt_xxd.Show(GlobalVar.language_settings_ucd, label_UCD);
        }

        private void label_OCD_MouseHover(object sender, EventArgs e)
        {
            tt_xxd.Show(GlobalVar.language_settings_ocd, label_OCD);
        }

        private void label_OPD_MouseHover(object sender, EventArgs e)
        {
            tt_xxd.Show(GlobalVar.language_settings_opd, label_OPD);
        }

        /// <summary>
        /// Each flag sets Visible on one master/slave control; ms_panel controls
        /// panel_master_status.
        /// </summary>
        private void set_master_slave_info_visible(bool ms_mode, bool slave_addr, bool share_bus, bool ms_panel)
        {
            comboBox_master_slave_onoff.Visible = ms_mode;
            comboBox_MST_SLV_Addr.Visible = slave_addr;
            comboBox_share_bus_mode.Visible = share_bus;
            panel_master_status.Visible = ms_panel;
        }

        private void set_master_slave_info_enable(bool ms_mode, bool slave_addr, bool share_bus)
        {
            comboBox_master_slave_onoff.Enabled = ms_mode;
            comboBox_MST_SLV_Addr.Enabled = slave_addr;
            comboBox_share_bus_mode.Enabled = share_bus;
        }

        /// <summary>
        /// Without resistance support, or when MS_mode is not 0, the operation mode box is disabled
        /// and reset to index 0. Only MS_mode 0 with resistance support enables it, and in that
        /// case the current selection is kept.
        /// </summary>
        private void set_operation_mode_enable(int MS_mode)
        {
            if (!settings_resistance_support)
            {
                comboBox_operation_mode.Enabled = false;
                comboBox_operation_mode.SelectedIndex = 0;
            }
            else if (MS_mode == 0)
            {
                comboBox_operation_mode.Enabled = true;
            }
            else
            {
                comboBox_operation_mode.Enabled = false;
                comboBox_operation_mode.SelectedIndex = 0;
            }
        }
    }
}
