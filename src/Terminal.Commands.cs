// .NET
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;

// Easy Power namespace
namespace Easy_Power
{
    public partial class Terminal : Form
    {
        // Indication the value show on terminal is protection or not
        private void show_new_preset_protection(int type, float new_value)
        {
            // Holds the formatted text for the protection boxes; the preset boxes take a decimal
            // Value directly and never use it.
            string value = "";
            float temp = 0;

            // The catch also turns the numeric-up-down events back on. Otherwise one failed
            // assignment would leave them off for the rest of the session. For example, setting a
            // NumericUpDown.Value outside its Minimum/Maximum throws ArgumentOutOfRangeException.
            try
            {
                // Avoid infinitive trigger
                fg_numericupdown_event_disable();

                // The flag picks the type range. With negative support only types 7–18 are
                // handled; without it only types 0–6 are. A type from the other range falls to
                // default, is only logged, and leaves the controls unchanged.
                if (terminal_psb_negative_support)
                {
                    switch (type)
                    {
                        case 7:
                            // Assigning Value with events disabled updates the display without
                            // re-entering the change handler. That handler would otherwise send
                            // the same value to the device again.
                            numericUpDown_preset_voltage_psb.Value = (decimal)new_value;
                            break;
                        case 8:
                            numericUpDown_preset_current_psb_source.Value = (decimal)new_value;
                            break;
                        case 9:
                            numericUpDown_preset_current_psb_sink.Value = (decimal)new_value;
                            break;
                        case 10:
                            numericUpDown_preset_power_psb_source.Value = (decimal)new_value;
                            break;
                        case 11:
                            numericUpDown_preset_power_psb_sink.Value = (decimal)new_value;
                            break;
                        case 12:
                            // The value is copied into temp and compared with 0 there, while the
                            // non-zero branch still uses new_value.
                            temp = new_value;
                            // A resistance of exactly 0 is shown as the text "N/A" instead of a
                            // number. Value is not touched in that case, so it keeps its previous
                            // setting.
                            if (0 == temp)
                                numericUpDown_preset_resistance_psb_src.Text = "N/A";
                            else
                            {
                                numericUpDown_preset_resistance_psb_src.Value = (decimal)new_value;
                            }
                            break;
                        case 13:
                            temp = new_value;
                            if (0 == temp)
                                numericUpDown_preset_resistance_psb_sink.Text = "N/A";
                            else
                            {
                                // Same rule as the source resistance: only a non-zero sink
                                // resistance is written into Value.
                                numericUpDown_preset_resistance_psb_sink.Value = (decimal)new_value;
                            }
                            break;
                        case 14:
                            // Protection values are turned into strings by
                            // get_string_with_right_digit_point, with the matching nominal as the
                            // reference. The digit count therefore follows the device rating, not
                            // the raw float.
                            value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, terminal_nominal_voltage, new_value);
                            textBox_OVP_psb.Text = value;
                            break;
                        case 15:
                            value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, terminal_nominal_current, new_value);
                            textBox_OCP_source_psb.Text = value;
                            break;
                        // Case 17 is written before 16, but a switch matches by value, so the
                        // order of the cases has no effect.
                        case 17:
                            value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, terminal_nominal_current, new_value);
                            textBox_OCP_sink_psb.Text = value;
                            break;
                        case 16:
                            value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, terminal_nominal_power, new_value);
                            textBox_OPP_source_psb.Text = value;
                            break;
                        case 18:
                            value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, terminal_nominal_power, new_value);
                            textBox_OPP_sink_psb.Text = value;
                            break;
                        default:
                            // An unknown type is only logged. Events are still re-enabled after
                            // the switch.
                            Debug.WriteLine("### Terminal ### show_new_preset_protection(PSB) error");
                            break;
                    }
                }
                else
                {
                    switch (type)
                    {
                        case 0:
                            // Types 0–3 map one-to-one to the four preset boxes used when negative
                            // support is off.
                            numericUpDown_preset_voltage.Value = (decimal)new_value;
                            break;
                        case 1:
                            numericUpDown_preset_current.Value = (decimal)new_value;
                            break;
                        case 2:
                            numericUpDown_preset_power.Value = (decimal)new_value;
                            break;
                        case 3:
                            numericUpDown_preset_resistance.Value = (decimal)new_value;
                            break;
                        case 4:
                            // Types 4–6 fill the single OVP/OCP/OPP boxes. They use the same
                            // formatter as the negative-support layout.
                            value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, terminal_nominal_voltage, new_value);
                            textBox_OVP.Text = value;
                            break;
                        case 5:
                            value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, terminal_nominal_current, new_value);
                            textBox_OCP.Text = value;
                            break;
                        case 6:
                            value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, terminal_nominal_power, new_value);
                            textBox_OPP.Text = value;
                            break;
                        default:
                            Debug.WriteLine("### Terminal ### show_new_preset_protection() error");
                            break;
                    }
                }

                // Avoid infinitive trigger
                fg_numericupdown_event_enable();
            }
            catch
            {
                // The events are re-enabled here as well as at the end of the try. This keeps them
                // balanced even when the exception comes from a Value assignment halfway through.
                Debug.WriteLine("### Terminal ### show_new_preset_protection() exception!");
                fg_numericupdown_event_enable();
            }
        }

        /* Type 0: Preset Voltage
         * Type 1: Preset Current
         * Type 2: Preset Power
         * Type 3: Preset Resistance
         * Type 4: Enter OVP
         * Type 5: Enter OCP
         * Type 6: Enter OPP
         * 
         * Type 7:  Preset Voltage(Neg Support)
         * Type 8:  Preset Current Source
         * Type 9:  Preset Current Sink
         * Type 10: Preset Power Source
         * Type 11: Preset Power Sink
         * Type 12: Preset Resistance Source
         * Type 13: Preset Resistance Sink
         * Type 14: Enter OVP
         * Type 15: Enter OCP Source
         * Type 17: Enter OCP Sink
         * Type 16: Enter OPP Source
         * Type 18: Enter OPP Sink
        */
        private void textbox_send_command(int type, bool focus_disable)
        {
            // Register address for the write, chosen by type in the switches below. A later class
            // check may overwrite it.
            ushort address = 0;
            // Scratch buffer that createMOBUSCommand fills. Only its first cmd_length bytes are
            // sent.
            byte[] cmd = new byte[512];

            // Text form of the new value, read either from terminal_numeric_next_value or from a
            // protection textbox.
            string value = "";
            // Full-scale value used to convert the entered real value into the unsigned register
            // value.
            float nominal = 0;

            // Uses the same two type layouts as show_new_preset_protection, so a type sent here is
            // echoed back to the matching control on success.
            if (terminal_psb_negative_support)
            {
                switch (type)
                {
                    // Preset voltage
                    case 7:
                        // Preset types take their value from terminal_numeric_next_value, a field
                        // set outside this method. Protection types read the textbox text
                        // directly.
                        value = terminal_numeric_next_value.ToString();
                        nominal = terminal_nominal_voltage;
                        // Voltage uses address 500 in both layouts, so only the type number
                        // differs between them.
                        address = 500;
                        if ("" == value) value = "0";
                        break;
                    // Preset current source
                    case 8:
                        value = terminal_numeric_next_value.ToString();
                        nominal = terminal_nominal_current;
                        address = 501;
                        if ("" == value) value = "0";
                        break;
                    // Preset current sink
                    case 9:
                        value = terminal_numeric_next_value.ToString();
                        nominal = terminal_nominal_current;
                        // The sink current preset sits one register below the source current (499
                        // vs 501).
                        address = 499;
                        if ("" == value) value = "0";
                        break;
                    // Preset power source
                    case 10:
                        value = terminal_numeric_next_value.ToString();
                        nominal = terminal_nominal_power;
                        address = 502;
                        if ("" == value) value = "0";
                        break;
                    // Preset power sink
                    case 11:
                        value = terminal_numeric_next_value.ToString();
                        nominal = terminal_nominal_power;
                        // The sink power preset uses address 498, just below source power at 502.
                        address = 498;
                        if ("" == value) value = "0";
                        break;
                    // Preset resistance source
                    case 12:
                        value = terminal_numeric_next_value.ToString();
                        nominal = terminal_nominal_resistance_max;
                        address = 503;
                        if ("" == value) value = "0";
                        break;
                    // Preset resistance sink
                    case 13:
                        value = terminal_numeric_next_value.ToString();
                        nominal = terminal_nominal_resistance_max;
                        // The sink resistance uses 504, just above source resistance at 503,
                        // unlike the current and power sinks, which sit below their sources.
                        address = 504;
                        if ("" == value) value = "0";
                        break;
                    // OVP
                    case 14:
                        // Protection values come from the user-editable textbox. An empty box is
                        // later parsed as 0.
                        value = textBox_OVP_psb.Text;
                        nominal = terminal_nominal_voltage;
                        address = 550;
                        if ("" == value) value = "0";
                        break;
                    // OCP-
                    case 15:
                        value = textBox_OCP_source_psb.Text;
                        nominal = terminal_nominal_current;
                        address = 553;
                        if ("" == value) value = "0";
                        break;
                    // OCP+
                    case 17:
                        value = textBox_OCP_sink_psb.Text;
                        nominal = terminal_nominal_current;
                        // Type 17 writes to address 569 and type 18 to 570, away from the 550–556
                        // block used by the other protection registers.
                        address = 569;
                        if ("" == value) value = "0";
                        break;
                    // OPP-
                    case 16:
                        value = textBox_OPP_source_psb.Text;
                        nominal = terminal_nominal_power;
                        address = 556;
                        if ("" == value) value = "0";
                        break;
                    // OPP+
                    case 18:
                        value = textBox_OPP_sink_psb.Text;
                        nominal = terminal_nominal_power;
                        address = 570;
                        if ("" == value) value = "0";
                        break;
                    // General Error
                    default:
                        // An unknown type logs, restores the controls through
                        // show_original_preset_protection, and returns before anything is sent.
                        Debug.WriteLine("### Terminal ### textbox_send_command() Error!");
                        show_original_preset_protection(type);
                        return;
                }
            }
            else
            {
                switch (type)
                {
                    // Preset voltage
                    case 0:
                        // In the layout without negative support, type 0 uses the same address
                        // (500) and nominal as type 7 does with it.
                        value = terminal_numeric_next_value.ToString();
                        nominal = terminal_nominal_voltage;
                        address = 500;
                        if ("" == value) value = "0";
                        break;
                    // Preset current
                    case 1:
                        value = terminal_numeric_next_value.ToString();
                        nominal = terminal_nominal_current;
                        address = 501;
                        if ("" == value) value = "0";
                        break;
                    // Preset power
                    case 2:
                        value = terminal_numeric_next_value.ToString();
                        nominal = terminal_nominal_power;
                        address = 502;
                        if ("" == value) value = "0";
                        break;
                    // Preset resistance
                    case 3:
                        value = terminal_numeric_next_value.ToString();
                        nominal = terminal_nominal_resistance_max;
                        address = 503;
                        if ("" == value) value = "0";
                        break;
                    // OVP
                    case 4:
                        // These three types read the single OVP/OCP/OPP textboxes of the layout
                        // without negative support.
                        value = textBox_OVP.Text;
                        nominal = terminal_nominal_voltage;
                        address = 550;
                        if ("" == value) value = "0";
                        break;
                    // OCP
                    case 5:
                        value = textBox_OCP.Text;
                        nominal = terminal_nominal_current;
                        address = 553;
                        if ("" == value) value = "0";
                        break;
                    // OPP
                    case 6:
                        value = textBox_OPP.Text;
                        nominal = terminal_nominal_power;
                        address = 556;
                        if ("" == value) value = "0";
                        break;
                    // General Error
                    default:
                        // Same fallback as the negative-support switch: restore the display and
                        // send nothing.
                        Debug.WriteLine("### Terminal ### textbox_send_command() Error!");
                        show_original_preset_protection(type);
                        return;
                }
            }

            // EA-PS 2000 B
            if ((24 == terminal_class_id) || (16 == terminal_class_id))
            {
                // For class ids 24 and 16, types 2 (preset power) and 6 (OPP) return without
                // sending and without restoring the display. In the negative-support layout these
                // types already stopped at default.
                if (2 == type) return;
                if (6 == type) return;
            }
            // For class 24 with terminal_output_select false, the address comes from
            // convert_modbus_address_for_2000(type) instead of the switch. The nominal chosen
            // above is kept.
            if ((24 == terminal_class_id) && (!terminal_output_select))
                address = GlobalVar.convert_modbus_address_for_2000(type);

            value = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
            if ("" == value) value = "0";

            // Parsed real value. It stays 0 only if parsing fails, and in that case the method
            // returns first.
            float value_to_act = 0;
            try
            {
                value_to_act = (float)Convert.ToDouble(value);
            }
            catch
            {
                Debug.WriteLine("### Terminal ### User enter value exception!");
                show_original_preset_protection(type);     // Error case
                return;
            }

            // Check limits
            GlobalVar.multi_check_limit_for_new_enter_value(type, value_to_act, device_index);

            // Demo mode
            if (GlobalVar.boolDemoMode) GlobalVar.demo_mode_set_preset_value(type, value_to_act, device_index);

            // Send command to protocol
            try
            {
                // The real value is turned into a register value relative to the nominal chosen
                // above. Limit checking and demo handling have already run on value_to_act at this
                // point.
                ushort u_value = GlobalVar.RealValueToPercentValue(value_to_act, nominal);

                // The arguments are 0, then 6 (the Modbus function code for writing a single
                // register), then the address and the converted value. The return value is the
                // length of the frame written into cmd.
                int cmd_length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 6, address, u_value, cmd);
                // The frame is copied into an array of exactly cmd_length bytes, so the unused
                // tail of the 512-byte buffer is never sent.
                byte[] tx_string = new byte[cmd_length];
                Array.Copy(cmd, 0, tx_string, 0, cmd_length);

                // When the reply is null the method returns without touching the controls. Any
                // typed text stays until the box's Leave handler reloads the device value.
                byte[] byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, tx_string);
                if (byteReceive == null)
                {
                    Debug.WriteLine("### Terminal ### textbox_send_command() byteReceive = null!");
                    return;
                }

                // The second reply byte is the function code. A value above 0x10 is treated as an
                // error reply and the previous values are restored; otherwise the accepted value
                // is echoed to the control. A reply shorter than two bytes throws and ends in the
                // catch below.
                if (byteReceive[1] > 0x10)
                    show_original_preset_protection(type);     // Error case
                else
                    show_new_preset_protection(type, value_to_act);
            }
            catch
            {
                // Any exception while building, sending or checking the frame is only logged. The
                // controls are left as they were.
                Debug.WriteLine("### Terminal ### textbox_send_command() exception!");
            }
        }

        // User change preset or protection value
        private void textBox_OVP_KeyDown(object sender, KeyEventArgs e)
        {
            // A read-only box ignores keys here, so nothing can be sent from it.
            if (textBox_OVP.ReadOnly) return;

            // Only Enter commits. Handled and SuppressKeyPress stop the Enter from also raising
            // KeyPress and reaching the textbox as a character.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // Type 4 is the OVP entry in the layout without negative support.
                textbox_send_command(4, true);
            }
            // Focus is restored after every key, not only after Enter, so the box stays active
            // while the user types.
            textBox_OVP.Focus();
        }

        /// <summary>
        /// Same commit pattern as the OVP box, with type 5 for OCP.
        /// </summary>
        private void textBox_OCP_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_OCP.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(5, true);
            }
            textBox_OCP.Focus();
        }
        /// <summary>
        /// Same commit pattern, with type 6 for OPP. For class ids 24 and 16 this type is dropped
        /// inside textbox_send_command.
        /// </summary>
        private void textBox_OPP_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_OPP.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(6, true);
            }
            textBox_OPP.Focus();
        }

        /// <summary>
        /// Leaving the box throws away uncommitted text and reloads the device's stored OVP,
        /// formatted against the nominal voltage.
        /// </summary>
        private void textBox_OVP_Leave(object sender, EventArgs e)
        {
            float float_value = GlobalVar.mDeviceInfo.getOVP(device_index);
            // For class 24 with terminal_output_select false, the second output's OVP is shown
            // instead, matching the address switch used when sending.
            if ((24 == terminal_class_id) && (!terminal_output_select)) float_value = GlobalVar.mDeviceInfo.getOvpOutput2(device_index);

            string value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, terminal_nominal_voltage, float_value);
            textBox_OVP.Text = value;
        }
        private void textBox_OCP_Leave(object sender, EventArgs e)
        {
            // OCP follows the same rule as OVP, including the second-output case for class 24.
            float float_value = GlobalVar.mDeviceInfo.getOCP(device_index);
            if ((24 == terminal_class_id) && (!terminal_output_select)) float_value = GlobalVar.mDeviceInfo.getOcpOutput2(device_index);

            string value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, terminal_nominal_current, float_value);
            textBox_OCP.Text = value;
        }
        private void textBox_OPP_Leave(object sender, EventArgs e)
        {
            // OPP has no second-output variant here and always shows getOPP.
            string value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, terminal_nominal_power, GlobalVar.mDeviceInfo.getOPP(device_index));
            textBox_OPP.Text = value;
        }

        // Refresh terminal
        private void refresh_terminal_nominal_display()
        {
            // All device status is read first, so that the spec header and the preset/actual
            // values read next are based on fresh data.
            GlobalVar.mDeviceInfo.read_all_device_status(device_index);

            // The header text is rebuilt, since the nominal spec may have changed, for example
            // after the master-init dialog.
            labSpec.Text = GlobalVar.get_header_device_spec(device_index);

            // Refresh preset value
            GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
            // Redraws the value fields from the preset/actual data read just before.
            terminal_refresh_value_text();
        }

        // Switch output
        private void onoff_button_click_event()
        {
            // Reused for the result of each coil write sent below.
            bool value = true;

            // For detection master need to perform "push to start" firstly
            bool reset_flag = false;
            // OT EA-PSB 9000/EA-PS 2000 detection
            terminal_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
            // Any bit in this state mask, together with an alarm flagged for detection, sends the
            // click to alarm reset instead of an output toggle.
            if ((terminal_device_state & 0x3FFF8000u) != 0)
            {
                if (GlobalVar.is_alarm_set_for_detection(device_index))
                    reset_flag = true;
            }
            // OT EA-PS 10000
            if (terminal_device_10000_support)
            {
                // With 10000 support the second state word is read too; bits 0–1 lead to the same
                // alarm check.
                terminal_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);
                if ((terminal_device_state_2 & 0x3u) != 0)
                {
                    // Either state word can set reset_flag; neither path clears it.
                    if (GlobalVar.is_alarm_set_for_detection(device_index))
                        reset_flag = true;
                }
            }

            // Clear alarm
            if (reset_flag)
            {
                // Sends the alarm acknowledge with 0xff00 (the Modbus coil ON value). A click that
                // resets an alarm never toggles the output.
                GlobalVar.send_ack_alarm_command(device_index, 0xff00);

                // OT EA-PSB 9000/EA-PS 2000 detection need to perform "push to start" again
                // The reason that for sending alarm function block is because of force output on sometime
                if ((terminal_device_state & 0x20000000u) != 0)
                {
                    // Writes coil 654 ON. The master-init dialog opens only if this write is
                    // accepted.
                    ushort coil_set = 0xff00;
                    value = GlobalVar.write_single_coil(device_index, coil_set, 654);
                    if (!value)
                        Debug.WriteLine("### Terminal ### Master init cmd with error reply!");
                    else
                    {
                        // ShowDialog blocks until the dialog closes. Forms shown modally are not
                        // disposed on close, so Dispose is called explicitly before the display
                        // refresh.
                        Settings_Master_Init initial_cmd = new Settings_Master_Init(device_index);
                        initial_cmd.ShowDialog();
                        initial_cmd.Dispose();

                        // Refresh terminal display
                        refresh_terminal_nominal_display();
                    }
                }
            }
            else
            {
                // Get current output state
                bool terminal_output_state = GlobalVar.mDeviceInfo.getOutput(device_index);

                // Demo mode
                if (GlobalVar.boolDemoMode)
                {
                    // In demo mode only the cached output state is flipped; no command goes to the
                    // device.
                    GlobalVar.mDeviceInfo.setOutput(device_index, !terminal_output_state);
                    return;
                }

                //////////////////////////////////////////////////////////
                // Confirmation for switch ON
                //////////////////////////////////////////////////////////
                byte[] byteReceive;
                // A fixed read frame is sent before switching. Class 24 with
                // terminal_output_select false uses the second-output frame instead.
                string cmd = "00 03 01 f9 00 02 14 17";
                if ((24 == terminal_class_id) && (!terminal_output_select)) cmd = "00 03 02 03 00 02 34 62";
                byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, cmd);
                // When no reply comes back, the click ends silently with no toggle and no message.
                if (byteReceive == null) return;

                // Bit 0x40 in the fourth reply byte blocks switching and shows the "on/off
                // disabled" message instead.
                if ((byteReceive[3] & 0x40) == 0x40)
                {
                    MessageBox.Show(GlobalVar.language_terminal_onoff_disabled);
                    return;
                }

                // Toggle output state
                ushort coil_set = 0xff00;
                // The coil value is the inverse of the current state: 0xff00 switches on, 0
                // switches off.
                if (terminal_output_state) coil_set = 0;

                // Send command to device
                value = GlobalVar.send_output_command(device_index, coil_set);

                // Notificaiton
                if (!value)
                    MessageBox.Show(GlobalVar.language_terminal_device_not_in_remote);
            }
        }

        // Switch output
        private void button_OnOff_Click(object sender, EventArgs e)
        {
            // The button and both state pictures share one handler, so clicking either picture
            // behaves exactly like the button.
            onoff_button_click_event();
        }
        private void pictureBox_on_green_Click(object sender, EventArgs e)
        {
            // The green picture also calls the toggle, so it switches the output off when it is
            // on.
            onoff_button_click_event();
        }
        private void pictureBox_off_red_Click(object sender, EventArgs e)
        {
            // Likewise, the red picture toggles too and does not force the output on.
            onoff_button_click_event();
        }

        // Send command
        private void send_user_command()
        {
            // Any exception in either branch is only logged. In that case the display refresh at
            // the end is skipped.
            try
            {
                // Check whether string is empty
                if ("" == textBox_Cmd.Text)
                {
                    // An empty command box shows a prompt and sends nothing.
                    MessageBox.Show(GlobalVar.language_terminal_select_cmd_first);
                    return;
                }

                // Check whether string is selected or not
                // Need to clear those or will not show correct value !!!
                string result_string = richTextBox_ASCII.SelectedText;
                // Both log boxes are deselected. A leftover selection in either one would
                // otherwise affect how the new log lines are shown.
                if ("" != result_string) richTextBox_ASCII.DeselectAll();
                result_string = richTextBox_Hex.SelectedText;
                if ("" != result_string) richTextBox_Hex.DeselectAll();

                //check EA-EL 9000 B (or SCPI)
                if ((23 == terminal_class_id) || (1 == Tab_USB.SelectedIndex))
                {
                    // Convert the command
                    string temp = textBox_Cmd.Text;

                    // Arabic numbers without spaces
                    if (!temp.Contains(" "))
                    {
                        // Append spaces
                        temp = Regex.Replace(temp, ".{2}", "$0 ");

                        // Remove last appended space
                        temp = temp.Remove(temp.Length - 1);
                    }

                    // Minimum BYTEs checking
                    try
                    {
                        // This is needed or will launch exception    
                        byte[] value = GlobalVar.ArabicNumStrToHexValue(temp);
                        // Byte entry that was typed without spaces has already been split into
                        // pairs, for example "0102030405060708" becomes "01 02 03 04 05 06 07 08".
                        // Anything that converts to fewer than 8 bytes, such as "01 02 03", is
                        // rejected before sending.
                        if (value.Length < 8)
                        {
                            MessageBox.Show(GlobalVar.language_terminal_enter_correct_data);
                            return;
                        }
                    }
                    catch
                    {
                        // Text that ArabicNumStrToHexValue cannot convert gets the same "enter
                        // correct data" message as a frame that is too short.
                        MessageBox.Show(GlobalVar.language_terminal_enter_correct_data);
                        return;
                    }

                    // Send command
                    byte[] byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, temp);

                    // SCPI/ModBus protocol area
                    // TX
                    ModBus_Tx(temp);
                    // The sent bytes are logged in both panes: as hex in the ModBus pane, and
                    // converted to text for the SCPI pane.
                    string text_out = GlobalVar.convert_ascii_hex_to_string(temp);
                    SCPI_Tx(text_out);

                    // RX
                    StringBuilder sb = new StringBuilder(byteReceive.Length * 3);
                    // The reply is formatted as lowercase hex pairs separated by single spaces,
                    // with no trailing space. For example {0x01, 0xAB} gives "01 ab". A null reply
                    // throws here and is only logged.
                    for (int i = 0; i < byteReceive.Length; i++)
                    {
                        sb.AppendFormat("{0:x2}", byteReceive[i]);
                        if (i != (byteReceive.Length - 1)) sb.Append(" ");
                    }
                    string str = sb.ToString();
                    // Uppercasing uses a fixed en-US culture so the user's OS culture cannot
                    // change the result; "01 ab" becomes "01 AB" for the ModBus pane.
                    str = str.ToUpper(new CultureInfo("en-US", false));
                    ModBus_Rx(str);
                    // The SCPI pane gets the text form of the lowercase hex string built above,
                    // not the uppercased one.
                    text_out = GlobalVar.convert_ascii_hex_to_string(sb.ToString());
                    SCPI_Rx(text_out);
                }
                else // Other modules no address allowed
                {
                    // In text mode, each sent command is added to the autocomplete list and the
                    // first log tab is brought to the front.
                    cmd_autoComplete.Add(textBox_Cmd.Text);
                    tabLog.SelectedIndex = 0;

                    // Send command
                    string receive_data = GlobalVar.mDeviceInfo.sendSCPICommand(device_index, textBox_Cmd.Text);

                    // SCPI/ModBus protocol area
                    // TX
                    SCPI_Tx(textBox_Cmd.Text);
                    // This branch mirrors the hex one in reverse: the text goes to the SCPI pane
                    // and its ASCII hex to the ModBus pane, for both the sent command and the
                    // reply.
                    string str = GlobalVar.convert_string_to_ascii_hex(textBox_Cmd.Text);
                    ModBus_Tx(str);

                    // RX
                    SCPI_Rx(receive_data);
                    str = GlobalVar.convert_string_to_ascii_hex(receive_data);
                    ModBus_Rx(str);
                }

                // Refresh terminal display
                GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                // The display is refreshed after any user command, since the command may have
                // changed presets or protections on the device.
                terminal_refresh_value_text_without_checking_remote();
            }
            catch
            {
                Debug.WriteLine("### Terminal ### send_user_command() exception!");
            }
        }
        /// <summary>
        /// The Send button runs the same path as pressing Enter in the command box.
        /// </summary>
        private void button_send_Click(object sender, EventArgs e)
        {
            send_user_command();
        }
        // Send command

        // Display hide command line
        private void button_show_hide_Click(object sender, EventArgs e)
        {
            // Toggles the command area and saves the choice to the INI file, so it is kept across
            // restarts. Hiding shrinks the window by height_differ and disables the Send button.
            if (terminal_cmd_show)
            {
                terminal_cmd_show = false;
                iniReader.Write("SETUP", "TERMINAL_CMD_SHOW", "0"); // Write value to INI file
                button_show_hide.BackgroundImage = global::Easy_Power.Properties.Resources.br_down_icon_16;
                label_show_hide.Text = GlobalVar.language_terminal_show_cmd;
                this.Size = new Size(terminal_size_width, terminal_size_height - height_differ);
                button_send.Enabled = false;
            }
            else
            {
                terminal_cmd_show = true;
                // Showing the area restores the full terminal height and enables Send again.
                iniReader.Write("SETUP", "TERMINAL_CMD_SHOW", "1");
                button_show_hide.BackgroundImage = global::Easy_Power.Properties.Resources.br_up_icon_16;
                label_show_hide.Text = GlobalVar.language_terminal_hide_cmd;
                this.Size = new Size(terminal_size_width, terminal_size_height);
                button_send.Enabled = true;
            }
        }

        /// <summary>
        /// Adjusts the register count box to fit the selected function code. The guard on
        /// timer1_first_tick keeps the form setup from triggering this.
        /// </summary>
        private void comboBox_FunctionCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Filled only for index 7. Convert.ToByte throws on non-numeric text or values
                // above 255; the catch logs it and leaves the box as it was.
                byte number = 0;

                // Avoid mistrigger on terminal initial
                if (timer1_first_tick) return;

                // Do no select number of registers on conditions below
                txtNumberOfRegister.Enabled = true;
                // Indexes 0, 2 and 3 force the count to "1" and lock the box. Every other index
                // unlocks it first, through the line just above the switch.
                switch (comboBox_FunctionCode.SelectedIndex)
                {
                    // 0x03 Read holding register
                    // 0x05 Write single registers
                    // 0x06 Write multiple registers
                    case 0:
                    case 2:
                    case 3:
                        txtNumberOfRegister.Text = "1";
                        txtNumberOfRegister.Enabled = false;
                        break;
                    // 0x0f Write multiple coils
                    case 7:
                        // Index 7 raises counts below 2 to "2" and keeps larger ones. For example
                        // "1" becomes "2" and "5" stays "5".
                        number = Convert.ToByte(txtNumberOfRegister.Text);
                        if (number < 2)
                            txtNumberOfRegister.Text = "2";
                        break;
                    // Other command
                    default:
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Terminal ### comboBox_FunctionCode_SelectedIndexChanged() exception!");
            }
        }

        /// <summary>
        /// send_user_command picks hex or text handling from the selected Tab_USB page, so the
        /// command box is cleared whenever the tab is clicked.
        /// </summary>
        private void Tab_USB_Click(object sender, EventArgs e)
        {
            // Special care
            textBox_Cmd.Text = "";
        }

        // Live graph
        private void pictureBox_graph_Click(object sender, EventArgs e)
        {
            // Only one live graph window is allowed per terminal. A second click shows a message
            // while one is already open.
            if (my_Graph_Dynamic != null)
                MessageBox.Show(GlobalVar.language_graph_already_open);
            else
            {
                my_Graph_Dynamic = new Graph_Dynamic(device_index);
                // The close event clears my_Graph_Dynamic through GraphDynamicCloseEvent, which
                // allows a new graph to be opened.
                my_Graph_Dynamic.CloseEvent += new Graph_Dynamic.CloseEventHandler(GraphDynamicCloseEvent);
                my_Graph_Dynamic.Show();
            }
        }
        private void GraphDynamicCloseEvent(Object sender, CloseEventArgs e)
        {
            bool graph_close_flag = e.graph_close;
            // Clearing the reference is what lets pictureBox_graph_Click open a new window.
            my_Graph_Dynamic = null;
        }
        // Live graph

        private void textBox_Cmd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the command box sends the command even while the command area is hidden and
            // Send is disabled.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                send_user_command();
            }
        }

        /// <summary>
        /// Double-clicking sends the current text of textBox_Cmd; this handler does not read the
        /// list selection itself.
        /// </summary>
        private void listBox_SCPI_DoubleClick(object sender, EventArgs e)
        {
            send_user_command();
        }

        /// <summary>
        /// Same as the SCPI list: it sends whatever textBox_Cmd holds at that moment.
        /// </summary>
        private void listBox_ModBus_DoubleClick(object sender, EventArgs e)
        {
            send_user_command();
        }

        /// <summary>
        /// OVP entry for the negative-support layout, sent as type 14.
        /// </summary>
        private void textBox_OVP_psb_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_OVP_psb.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(14, true);
            }
            textBox_OVP_psb.Focus();
        }
        private void textBox_OVP_psb_Leave(object sender, EventArgs e)
        {
            // Unlike textBox_OVP_Leave, this has no second-output case; it always reloads getOVP.
            string value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, terminal_nominal_voltage, GlobalVar.mDeviceInfo.getOVP(device_index));
            textBox_OVP_psb.Text = value;
        }

        // User change preset or protection value
        private void textBox_OCP_source_psb_KeyDown(object sender, KeyEventArgs e)
        {
            // Source OCP entry, sent as type 15 to address 553.
            if (textBox_OCP_source_psb.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(15, true); // OCP-
            }
            textBox_OCP_source_psb.Focus();
        }
        private void textBox_OCP_source_psb_Leave(object sender, EventArgs e)
        {
            // Reloads the source OCP from getOCP, the same getter the OCP box uses in the layout
            // without negative support.
            string value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, terminal_nominal_current, GlobalVar.mDeviceInfo.getOCP(device_index));
            textBox_OCP_source_psb.Text = value;
        }

        private void textBox_OPP_source_psb_KeyDown(object sender, KeyEventArgs e)
        {
            // Source OPP entry, sent as type 16 to address 556.
            if (textBox_OPP_source_psb.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(16, true); // OPP-
            }
            textBox_OPP_source_psb.Focus();
        }
        private void textBox_OPP_source_psb_Leave(object sender, EventArgs e)
        {
            string value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, terminal_nominal_power, GlobalVar.mDeviceInfo.getOPP(device_index));
            textBox_OPP_source_psb.Text = value;
        }

        private void textBox_OCP_sink_psb_KeyDown(object sender, KeyEventArgs e)
        {
            // Sink OCP entry, sent as type 17. Its keystrokes are also filtered by the KeyPress
            // handler further down.
            if (textBox_OCP_sink_psb.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(17, true); // OCP+ 
            }
            textBox_OCP_sink_psb.Focus();
        }
        private void textBox_OCP_sink_psb_Leave(object sender, EventArgs e)
        {
            // The sink box reloads from getOCP_sink, not getOCP, matching its separate register.
            string value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, terminal_nominal_current, GlobalVar.mDeviceInfo.getOCP_sink(device_index));
            textBox_OCP_sink_psb.Text = value;
        }

        private void textBox_OPP_sink_psb_KeyDown(object sender, KeyEventArgs e)
        {
            // Sink OPP entry, sent as type 18 to address 570.
            if (textBox_OPP_sink_psb.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(18, true); // OPP+ 
            }
            textBox_OPP_sink_psb.Focus();
        }
        private void textBox_OPP_sink_psb_Leave(object sender, EventArgs e)
        {
            // Reloads the sink OPP from getOPP_sink when focus leaves the box.
            string value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, terminal_nominal_power, GlobalVar.mDeviceInfo.getOPP_sink(device_index));
            textBox_OPP_sink_psb.Text = value;
        }

        // Script/User file 
        private void button_user_file_open_Click(object sender, EventArgs e)
        {
            // Any exception, including one from the file dialog or the script check, is only
            // logged.
            try
            {
                // With no script chosen yet, the dialog opens in the public documents folder.
                // Otherwise both branches use the previous file's folder, even if that file no
                // longer exists.
                if ("" == script_file_name)
                    openFileDialog_user_file.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                else
                    if (File.Exists(script_file_name))
                    openFileDialog_user_file.InitialDirectory = Path.GetDirectoryName(script_file_name);
                else
                    openFileDialog_user_file.InitialDirectory = Path.GetDirectoryName(script_file_name);

                // FileName is cleared so the dialog does not prefill the previously chosen name.
                openFileDialog_user_file.FileName = "";
                if (openFileDialog_user_file.ShowDialog() == DialogResult.OK)
                {
                    textBox_user_file_path.Text = openFileDialog_user_file.FileName;
                    script_file_name = openFileDialog_user_file.FileName;

                    // check_script_file returns the number of command lines it accepts. Only a
                    // file with at least one line is saved to the INI file.
                    script_total_cmd_line_num = GlobalVar.mDeviceInfo.check_script_file(device_index, script_file_name);
                    label_user_file_total_value.Text = script_total_cmd_line_num.ToString();

                    // Store this file to INI file
                    if (script_total_cmd_line_num > 0)
                        iniReader.Write("TERMINAL", "USER_FILE_PATH", script_file_name); // Write value to INI file

                    // Show current line number
                    script_cmd_index = 0;
                    label_user_file_current_value.Text = script_cmd_index.ToString();
                }
            }
            catch
            {
                Debug.WriteLine("### Terminal ### button_user_file_open_Click() exception!");
            }
        }
        private void button_user_file_edit_Click(object sender, EventArgs e)
        {
            // The file must be chosen and must still exist; otherwise the same "select file"
            // message is shown in both cases.
            if ("" != script_file_name)
            {
                if (File.Exists(script_file_name))
                {
                    // Use Windows to launch file
                    System.Diagnostics.Process.Start(@"" + script_file_name);
                }
                else
                    MessageBox.Show(GlobalVar.language_terminal_please_select_user_file);
            }
            else
                MessageBox.Show(GlobalVar.language_terminal_please_select_user_file);
        }
        private void numericUpDown_user_file_delay_ValueChanged(object sender, EventArgs e)
        {
            // Avoid mistrigger on terminal initial
            if (timer1_first_tick) return;

            // The delay is cast from decimal to int, saved to the INI file, and pushed to the
            // device info used by the script runner.
            script_cmd_delay = (int)numericUpDown_user_file_delay.Value;

            // Store date to INI file
            string value = script_cmd_delay.ToString();
            iniReader.Write("TERMINAL", "USER_FILE_DELAY", value); // Write value to INI file
            GlobalVar.mDeviceInfo.setScriptCmdDelay(device_index, script_cmd_delay);
        }
        private void pictureBox_user_file_start_Click(object sender, EventArgs e)
        {
            try
            {
                // Delay and line count are re-read on every start, so edits made to the file since
                // it was opened take effect. A count of 0 returns before any event is sent.
                script_cmd_delay = (int)numericUpDown_user_file_delay.Value;
                script_total_cmd_line_num = GlobalVar.mDeviceInfo.check_script_file(device_index, script_file_name);
                label_user_file_total_value.Text = script_total_cmd_line_num.ToString();
                if (script_total_cmd_line_num == 0) return;

                // Trigger start event
                script_start_stop_event = 0;
                // The event code is stored before calling the handler, because the handler gets
                // only the device index. Codes in this file: 0 start, 2 pause, 1 stop, 3 next.
                GlobalVar.mDeviceInfo.setScriptStartStopEvent(device_index, script_start_stop_event);
                GlobalVar.mDeviceInfo.script_start_stop_pause_handler(device_index);

                // Update related UI
                script_refresh_ui();

                // Set backup state
                script_start_stop_state_previous = 1;
            }
            catch
            {
                Debug.WriteLine("### Terminal ### pictureBox_user_file_start_Click() exception!");
            }
        }
        private void pictureBox_user_file_pause_Click(object sender, EventArgs e)
        {
            // Pause sends event 2 without re-checking the file and without updating the saved
            // previous state.
            try
            {
                // Trigger pause event
                script_start_stop_event = 2;
                GlobalVar.mDeviceInfo.setScriptStartStopEvent(device_index, script_start_stop_event);
                GlobalVar.mDeviceInfo.script_start_stop_pause_handler(device_index);

                // Update related UI
                script_refresh_ui();
            }
            catch
            {
                Debug.WriteLine("### Terminal ### pictureBox_user_file_pause_Click() exception!");
            }
        }
        private void pictureBox_user_file_stop_Click(object sender, EventArgs e)
        {
            try
            {
                // Stop goes through terminal_user_file_stop_handler, which has its own try/catch
                // as well.
                terminal_user_file_stop_handler();
            }
            catch
            {
                Debug.WriteLine("### Terminal ### pictureBox_user_file_stop_Click() exception!");
            }
        }
        private void terminal_user_file_stop_handler()
        {
            try
            {
                // Trigger stop event
                script_start_stop_event = 1;
                GlobalVar.mDeviceInfo.setScriptStartStopEvent(device_index, script_start_stop_event);
                GlobalVar.mDeviceInfo.script_start_stop_pause_handler(device_index);

                // Update related UI
                script_refresh_ui();

                // Clear current line number
                script_cmd_index = 0;
                label_user_file_current_value.Text = script_cmd_index.ToString();
                GlobalVar.mDeviceInfo.setScriptCmdIndex(device_index, script_cmd_index);
            }
            catch
            {
                Debug.WriteLine("### Terminal ### terminal_user_file_stop_handler() exception!");
            }
        }

        private void button_loop_forever_Click(object sender, EventArgs e)
        {
            // Toggles endless looping, swaps the icon to match, and passes the new flag to the
            // device info. This setting is not written to the INI file.
            if (script_loop_forever)
            {
                script_loop_forever = false;
                button_user_file_loop_forever.BackgroundImage = global::Easy_Power.Properties.Resources.Replay_icon;
            }
            else
            {
                script_loop_forever = true;
                button_user_file_loop_forever.BackgroundImage = global::Easy_Power.Properties.Resources.Replay_icon_activ;
            }
            GlobalVar.mDeviceInfo.setScriptLoopForever(device_index, script_loop_forever);
        }
        private void pictureBox_user_file_start_MouseHover(object sender, EventArgs e)
        {
            // The tooltips show localized text next to the matching picture box.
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

        private void checkBox_stop_refresh_CheckedChanged(object sender, EventArgs e)
        {
            // Avoid mistrigger on terminal initial
            if (timer1_first_tick) return;

            // The stop-refresh choice is saved as "1" or "0" and passed to the device info. The
            // guard on timer1_first_tick keeps form setup from saving it.
            script_stop_refresh = checkBox_stop_refresh.Checked;

            // Store date to INI file
            string value = "0";
            if (script_stop_refresh) value = "1";
            iniReader.Write("TERMINAL", "USER_FILE_STOP_REFRESH", value); // Write value to INI file
            GlobalVar.mDeviceInfo.setScriptStopRefresh(device_index, script_stop_refresh);
        }

        private void pictureBox_user_file_next_Click(object sender, EventArgs e)
        {
            try
            {
                // Checking whether finished
                if (script_start_stop_state == 0)
                {
                    // The file is re-checked only when script_start_stop_state is 0. An empty
                    // script then stops the step before event 3 is sent.
                    script_total_cmd_line_num = GlobalVar.mDeviceInfo.check_script_file(device_index, script_file_name);
                    label_user_file_total_value.Text = script_total_cmd_line_num.ToString();
                    if (script_total_cmd_line_num == 0) return;
                }

                // Trigger next event
                script_start_stop_event = 3;
                // Event 3 advances a single line. Like start, it marks the previous state as 1.
                GlobalVar.mDeviceInfo.setScriptStartStopEvent(device_index, script_start_stop_event);
                GlobalVar.mDeviceInfo.script_start_stop_pause_handler(device_index);

                // Update related UI
                script_refresh_ui();

                // Set backup state
                script_start_stop_state_previous = 1;
            }
            catch
            {
                Debug.WriteLine("### Terminal ### pictureBox_user_file_next_Click() exception!");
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

        /// <summary>
        /// Only control characters (such as Backspace), digits, '.' and ',' get through. Both
        /// separators are allowed because textbox_send_command normalizes them, but '-' is blocked,
        /// so no sign can be typed.
        /// </summary>
        private void textBox_OCP_sink_psb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handle only digits, control characters and decimal separators.
            // Everything else will trigger a beep sound on windows :)
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.' && e.KeyChar != ',') )
                e.Handled = true;
        }

        /// <summary>
        /// Same filter for the sink OPP box. In the code shown here, only the two sink boxes have a
        /// KeyPress filter.
        /// </summary>
        private void textBox_OPP_sink_psb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handle only digits, control characters and decimal separators.
            // Everything else will trigger a beep sound on windows :)
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.' && e.KeyChar != ',') )
                e.Handled = true;
        }
    }
}
