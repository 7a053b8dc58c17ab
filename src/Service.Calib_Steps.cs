/*
 * Event handlers of the Service form step a device through calibration levels and edit its
 * protection limits. Levels are stored zero-based and shown as P1 to P6. Previous and Next write
 * the new level to register 706 before the UI is refreshed. Next first checks output state,
 * regulation mode and load, then sends a measured value to register 690, may read it back, and at
 * some levels writes a calibration index to register 708. The last step turns the output off and
 * locks the panel. Defining DEBUG here keeps this file's Debug.WriteLine calls compiled in every
 * build configuration.
 */
#define DEBUG
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class Service : Form
    {
        /// <summary>
        /// Level selection itself is handled by set_calib_level_by_user_select; this handler only
        /// forwards the change.
        /// </summary>
        private void comboBox_calibration_level_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_calib_level_by_user_select();
        }

        private void textBox_calib_measured_value_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through control keys such as Backspace, digits and both decimal separators.
            // Either separator is accepted because the Next handler swaps wrong_dot_local for
            // right_dot_local before parsing. Text that still fails to parse is caught there.
            if (!char.IsControl(e.KeyChar)
                 && !char.IsDigit(e.KeyChar)
                 && (e.KeyChar != '.') && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }

        private void textBox_calib_measured_value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled and suppressing it stops the Enter key from reaching the
                // text box, then the typed value is submitted as the calibration measured value.
                e.Handled = true;
                e.SuppressKeyPress = true;
                service_set_device_calibration_input(ServiceDeviceCalibInputType.CALIB_MEASURED_VALUE);
            }
        }

        private void textBox_calib_measured_value_Leave(object sender, EventArgs e)
        {
        }

        #region ================================== service calibration page #1 button click handler begin ====================================//

        /// <summary>
        /// Going back is refused at P1, P5 and P6 (levels 0, 4, 5). P3 returns to P1, skipping P2,
        /// and any other level steps down by one; for example level 3 (P4) becomes 2 (P3). The UI
        /// is refreshed only after the register write succeeds, and any exception is only logged.
        /// </summary>
        private void button_calib_previous_Click(object sender, EventArgs e)
        {
            try
            {
                bool previous_level_is_n_A = false;
                if (service_device_calib_level == 0) previous_level_is_n_A = true;
                else if (4 == service_device_calib_level) previous_level_is_n_A = true;
                else if (5 == service_device_calib_level) previous_level_is_n_A = true;

                if (previous_level_is_n_A)
                {
                    Debug.WriteLine("### Service ### Can not go to previous level for level P{0}!", (service_device_calib_level + 1));
                    MessageBox.Show("Going back to previous level is not allowed!");
                    return;
                }

                // Level 0 was rejected above, so this subtraction cannot wrap around the ushort
                // range.
                ushort previous_level = (ushort)(service_device_calib_level - 1);
                if (2 == service_device_calib_level)
                {
                    Debug.WriteLine("### Service ### Set previous level P1 for P3!");
                    previous_level = 0;
                }
                Debug.WriteLine("### Service ### Go back to previous level P{0}, value = {1}", previous_level + 1, previous_level);

                bool ret;
                ret = GlobalVar.write_single_register(device_index, previous_level, 706);
                if (!ret)
                {
                    Debug.WriteLine("### Service ### Go back to previous level error! previous_level = {0}", previous_level);
                    MessageBox.Show("Error occurs when setting calibration level!");
                    return;
                }

                service_set_calib_voltage_level_and_refresh_ui(previous_level);
            }
            catch
            {
                Debug.WriteLine("### Service ### button_calib_previous_Click() exception!");
            }
        }

        /// <summary>
        /// Returns the live unrounded reading for the quantity being calibrated: 0 gives voltage, 1
        /// current, 2 power. Any other selector value returns 0.
        /// </summary>
        private float service_read_actual_value_no_rounding()
        {
            float retvalue = 0f;
            if (service_device_calib_V_A_W == 0)
            {
                retvalue = GlobalVar.mDeviceInfo.getActualVoltage_no_rounding(device_index);
                return retvalue;
            }
            else if (1 == service_device_calib_V_A_W)
            {
                retvalue = GlobalVar.mDeviceInfo.getActualCurrent_no_rounding(device_index);
                return retvalue;
            }
            else if (2 == service_device_calib_V_A_W)
            {
                retvalue = GlobalVar.mDeviceInfo.getActualPower_no_rounding(device_index);
                return retvalue;
            }

            return retvalue;
        }

        private void button_calib_next_Click(object sender, EventArgs e)
        {
            bool exception_happened = false;
            try
            {
                // The step proceeds only when the on/off button text equals the language "off"
                // string; any other text aborts with the output-On message.
                if (GlobalVar.language_general_off != button_OnOff.Text)
                {
                    Debug.WriteLine("### Service ### Device output mode must be On!");
                    MessageBox.Show("Please make sure the device output mode is On!");
                    return;
                }

                // The mode label must read CV, CC or CP to match the quantity being calibrated.
                // With a selector outside 0..2 the target stays empty and matches only an empty
                // label.
                string target_mode = "";
                if (service_device_calib_V_A_W == 0) target_mode = "CV";
                else if (1 == service_device_calib_V_A_W) target_mode = "CC";
                else if (2 == service_device_calib_V_A_W) target_mode = "CP";
                if (target_mode != label_Mode.Text)
                {
                    string mess = "Please make sure the device is in " + target_mode + " mode!";
                    Debug.WriteLine("### Service ### " + mess);
                    MessageBox.Show(mess);
                    return;
                }

                // The load check uses the other quantity: voltage calibration checks current,
                // current calibration checks voltage, and power calibration checks power, each
                // against its nominal value.
                float max_supply_limit = 0;
                float max_actual_value = 0;
                string max_label_text = "";
                if (service_device_calib_V_A_W == 0)
                {
                    max_supply_limit = device_nominal_current;
                    max_actual_value = GlobalVar.mDeviceInfo.getActualCurrent(device_index);
                    max_label_text = GlobalVar.language_general_current;
                }
                else if (1 == service_device_calib_V_A_W)
                {
                    max_supply_limit = device_nominal_voltage;
                    max_actual_value = GlobalVar.mDeviceInfo.getActualVoltage(device_index);
                    max_label_text = GlobalVar.language_general_voltage;
                }
                else if (2 == service_device_calib_V_A_W)
                {
                    max_supply_limit = device_nominal_power;
                    max_actual_value = GlobalVar.mDeviceInfo.getActualPower(device_index);
                    max_label_text = GlobalVar.language_general_power;
                }

                float _1_percent = max_supply_limit / 100;
                float _10_percent = (max_supply_limit * 10) / 100;
                // The bounds are inclusive. Example: nominal current 10 A gives 0.1 A and 1.0 A,
                // so 0.5 A passes and 1.2 A is rejected.
                if ((max_actual_value < _1_percent) || (max_actual_value > _10_percent))
                {
                    string mess = "Please make sure the actual " + max_label_text + " is between 1% ~ 10% nominal!";
                    Debug.WriteLine(mess);
                    MessageBox.Show(mess);
                    return;
                }

                float measured_value = 0f;
                // Manual mode parses the text box. On a parse failure the box reverts to the
                // buffered value and the flag is set, so the range check below aborts even though
                // measured_value is still 0.
                if (service_device_calib_preset_actual == 0) //mannual
                {
                    float _value = 0f;
                    string _value_string = "";
                    string _get_text = textBox_calib_measured_value.Text;
                    _value_string = _get_text.Replace(wrong_dot_local, right_dot_local);
                    try
                    {
                        _value = (float)Convert.ToDouble(_value_string);
                        measured_value = _value;                        
                    }
                    catch
                    {
                        //wrong value format, reload value from buffer
                        textBox_calib_measured_value.Text = service_device_calib_measured_value.ToString();
                        Debug.WriteLine("### Service ### Next button convert measured value exception!");
                        exception_happened = true;
                    }                
                }
                else //automatic
                {
                    // Automatic mode takes the live unrounded reading of the calibrated quantity
                    // instead of the typed value.
                    measured_value = service_read_actual_value_no_rounding();
                }

                // Both a value out of range and a parse failure end here with the same message.
                // The text box is reset to the buffered measured value.
                bool measured_value_range_ok = service_device_calib_check_measured_value(service_device_calib_V_A_W, measured_value);
                if (!measured_value_range_ok || exception_happened)
                {
                    Debug.WriteLine("### Service ### Measured value is out of range!");
                    MessageBox.Show("Measured value is out of range!");
                    textBox_calib_measured_value.Text = service_device_calib_measured_value.ToString();
                    return;
                }

                Debug.WriteLine("### Service ### Send measured value {0} to device", measured_value);
                // The float is converted by GlobalVar.convert_float_to_uint32 and written as a
                // 32-bit value starting at register 690. If the write fails,
                // service_start_calibration is called before returning.
                UInt32 measured_value_uint32 = GlobalVar.convert_float_to_uint32(measured_value);
                bool ret;
                ret = GlobalVar.write_multiple_register_data_uint32(device_index, measured_value_uint32, 690);
                if (!ret)
                {
                    Debug.WriteLine("### Service ### Set measured value to device failed 1!");
                    MessageBox.Show("Error occurs when setting measured value!");
                    service_start_calibration();
                    return;
                }

                // Readback runs only when the checkbox is ticked, and is skipped at P5 and P6
                // (levels 4 and 5).
                if (service_read_measured_value)
                {
                    if (4 == service_device_calib_level)
                    {
                    }
                    else if (5 == service_device_calib_level)
                    {
                    }
                    else
                    {
                        // Waits 100 ms while still pumping UI events, giving the device time
                        // before the value is queried.
                        GlobalVar.sleep_with_doevent(100, 50);
                        byte[] readback_MOD_BUS_command_value = null;
                        byte[] sendMODBUSCommandrData = null;
                        readback_MOD_BUS_command_value = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_CALIB_MEASURE);
                        sendMODBUSCommandrData = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, readback_MOD_BUS_command_value);

                        byte[] bytes_value = new byte[4];
                        for (int i = 0; i < 4; i++)
                        {
                            // The float occupies response bytes 3 to 6. If the response is null or
                            // shorter, the indexing throws and the outer catch only logs it.
                            bytes_value[i] = sendMODBUSCommandrData[3 + i];
                        }

                        // Modbus sends data big-endian, and the bytes are reversed into the order
                        // BitConverter reads on a little-endian host.
                        Array.Reverse(bytes_value);
                        float readback_measured_value = BitConverter.ToSingle(bytes_value, 0);
                        Debug.WriteLine("### Service ### Read measured {0} from device", readback_measured_value);
                        // Exact float equality is required, so any difference between sent and
                        // read-back values stops before the level changes.
                        if (measured_value != readback_measured_value)
                        {
                            Debug.WriteLine("### Service ### Set measured value to device failed 2!");
                            MessageBox.Show("Error occurs when setting measured value!");
                            return;
                        }
                    }
                }

                // The calibration index is written to register 708 only at P2, P4 and P5 (levels
                // 1, 3, 4).
                bool _set_device_calib_index = false;
                if (1 == service_device_calib_level) _set_device_calib_index = true;
                if (3 == service_device_calib_level) _set_device_calib_index = true;
                if (4 == service_device_calib_level) _set_device_calib_index = true;
                if (_set_device_calib_index)
                {
                    ret = GlobalVar.write_single_register(device_index, service_device_calib_index, 708);
                    Debug.WriteLine("### Service ### Set Calibration index to {0}", service_device_calib_index);
                }

                // P6 always ends the calibration. In manual mode it ends at P4 or later, so manual
                // runs P1 to P4 and automatic runs P1 to P6. Example: at level 3, manual
                // completes, while automatic writes level 4.
                bool go_to_next_level = true;
                if (service_device_calib_level >= 5)
                {
                    go_to_next_level = false;
                    Debug.WriteLine("### Service ### Calibration complete at P6.");
                }
                else
                {
                    if (service_device_calib_preset_actual == 0)
                    {
                        if (service_device_calib_level >= 3)
                        {
                            go_to_next_level = false;
                            Debug.WriteLine("### Service ### Calibration complete at P4.");
                        }
                    }
                }

                if (go_to_next_level)
                {
                    //go to next
                    ushort next_level = (ushort)(service_device_calib_level + 1);
                    Debug.WriteLine("### Service ### Set next level to P{0}, value = {1}", next_level + 1, next_level);
                    ret = GlobalVar.write_single_register(device_index, next_level, 706);
                    if (!ret)
                    {
                        Debug.WriteLine("### Service ### Set next_level error! next_level = {0}", next_level);
                        MessageBox.Show("Error occurs when setting calibration level!");
                    }
                    else
                    {
                        service_set_calib_voltage_level_and_refresh_ui(next_level);
                    }

                    // The wait runs after every non-final step, including when writing the next
                    // level failed.
                    wait_5sec_disable_buttons_set_measured_value();
                }
                else
                {
                    service_calibration_complete_handler();
                }
            }
            catch
            {
                Debug.WriteLine("### Service ### button_calib_next_Click() exception!");
            }
        }

        /// <summary>
        /// Sends the DC output-off command and ignores its response. It then disables the
        /// calibration panel, so no further Next or Previous clicks can act until it is re-enabled.
        /// </summary>
        private void service_calibration_complete_handler()
        {
            byte[] readback_MOD_BUS_command_value = null;
            byte[] sendMODBUSCommandrData = null;
            readback_MOD_BUS_command_value = GlobalVar.DC_OUTPUT_OFF;
            sendMODBUSCommandrData = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, readback_MOD_BUS_command_value);

            panel_calib.Enabled = false;
            MessageBox.Show("Calibration complete!");
        }

        /// <summary>
        /// Clears the measured value and refreshes the preset box after 200 ms. It then disables
        /// the Start button and the panel for 5 seconds while UI events keep being processed, and
        /// re-enables both afterwards.
        /// </summary>
        private void wait_5sec_disable_buttons_set_measured_value()
        {
            textBox_calib_measured_value.Text = "";
            GlobalVar.sleep_with_doevent(200, 50);
            update_preset_textbox();
            button_calib_start.Enabled = false;
            panel_calib.Enabled = false;
            GlobalVar.sleep_with_doevent(5000, 50);
            button_calib_start.Enabled = true;
            panel_calib.Enabled = true;

            //because the DUT may drop the voltage, so we refresh the voltage again
            if (1 == service_device_calib_preset_actual)
            {
                float actual_value_no_rounding = service_read_actual_value_no_rounding();
                textBox_calib_measured_value.Text = actual_value_no_rounding.ToString();
            }
        }

        private void checkBox_read_measured_CheckedChanged(object sender, EventArgs e)
        {
            // The Next handler reads this flag to decide whether to read back the measured value
            // from the device.
            service_read_measured_value = checkBox_read_measured.Checked;
            Debug.WriteLine("### Service ### service_read_measured_value = {0}", service_read_measured_value);
        }

        #endregion
        // ================================== service calibration page #1 button click handler end ====================================//              
       
        // ================================== service calibration page #2 button click handler begin ====================================// 

        private void textBox_OVP_KeyDown(object sender, KeyEventArgs e)
        {
            // A read-only box ignores all keys. Enter sends the value with command index 4, the
            // index this form uses for OVP, and focus stays on the box after any key.
            if (textBox_OVP.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(4, true);
            }
            textBox_OVP.Focus();
        }

        private void textBox_OVP_Leave(object sender, EventArgs e)
        {
            // Leaving the box discards unsent edits. The text is reloaded from the device's OVP
            // value, formatted with the digits that suit the nominal voltage.
            string str_volatage_from_device = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, device_nominal_voltage, GlobalVar.mDeviceInfo.getOVP(device_index));
            textBox_OVP.Text = str_volatage_from_device;
        }

        private void textBox_OCP_KeyDown(object sender, KeyEventArgs e)
        {
            // Same handling as OVP, using command index 5 for OCP.
            if (textBox_OCP.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(5, true);
            }
            textBox_OCP.Focus();
        }

        private void textBox_OCP_Leave(object sender, EventArgs e)
        {
            // Restores the OCP text from the device value, formatted against the nominal current.
            string str_current_from_device = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, device_nominal_current, GlobalVar.mDeviceInfo.getOCP(device_index));
            textBox_OCP.Text = str_current_from_device;
        }

        private void textBox_OPP_KeyDown(object sender, KeyEventArgs e)
        {
            // Same handling as OVP, using command index 6 for OPP.
            if (textBox_OPP.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;                
                textbox_send_command(6, true);
            }
            textBox_OPP.Focus();
        }

        private void textBox_OPP_Leave(object sender, EventArgs e)
        {
            // Restores the OPP text from the device value, formatted against the nominal power.
            string str_power_from_device = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, device_nominal_power, GlobalVar.mDeviceInfo.getOPP(device_index));
            textBox_OPP.Text = str_power_from_device;
        }

        // ================================== service calibration page #2 button click handler end ====================================//


        // ================================== service calibration page #4 button click handler begin ====================================//      

        private void comboBox_calib_data_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All seven panels are hidden first so that at most one is visible. Index -1 (no
            // selection) or an index above 6 leaves all of them hidden and logs an error.
            service_calib_data_type = comboBox_calib_data_type.SelectedIndex;

            panel_current_monitor.Visible = false;
            panel_voltage_monitor.Visible = false;
            panel_voltage_monitor_se.Visible = false;

            panel_current_select.Visible = false;
            panel_voltage_select.Visible = false;
            panel_voltage_select_se.Visible = false;
            panel_power_select.Visible = false;

            switch (service_calib_data_type)
            {
                case 0:
                    panel_current_monitor.Visible = true;                    
                    break;
                case 1:
                    panel_voltage_monitor.Visible = true;                    
                    break;
                case 2:
                    panel_voltage_monitor_se.Visible = true;
                    break;
                case 3:
                    panel_current_select.Visible = true;                    
                    break;
                case 4:
                    panel_voltage_select.Visible = true;                    
                    break;
                case 5:
                    panel_voltage_select_se.Visible = true;
                    break;
                case 6:
                    panel_power_select.Visible = true;                    
                    break;
                default:
                    Debug.WriteLine("### Service ### comboBox_calib_data_type_SelectedIndexChanged() type error!");
                    break;
            }
        }

        private void button_refresh_Click(object sender, EventArgs e)
        {
            // Fills the measured value box with the live unrounded reading for the current
            // quantity, whatever the manual/automatic setting.
            float actual_value_no_rounding = service_read_actual_value_no_rounding();
            textBox_calib_measured_value.Text = actual_value_no_rounding.ToString();
        }       

        // ================================== service calibration page #4 button click handler end ====================================//                    
        
        protected override void Dispose(bool disposing)
        {
            // Designer-managed components are released only on explicit disposal, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
