using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// Common panel of the function generator: output on/off, remote, preset and protection boxes,
    /// tab change, and the helpers the feature pages call.
    /// </summary>
    public partial class FunctionGen : Form
    {
        const ushort MOD_ADDR_SET_POW = 502;

        /// <summary>
        /// Page names of tabControl1 in GlobalVar.FgFeatureType order.
        /// </summary>
        static readonly string[] fg_feature_tab_page_names =
        {
            "tabPage_sine", "tabPage_triangle", "tabPage_rectangle", "tabPage_trapezoid",
            "tabPage_din40839", "tabPage_arbitrary", "tabPage_ramp", "tabPage_xyTable", "tabPage_pvTable", "tabPage_fcTable",
            "tabPage_battery", "tabPage_sequence",
            "tabPage_mppt", "tabPage_din_en_50530", "tabPage_sandia", "tabPage_sas",
            "tabPage_logging", "tabPage_automotive"
        };

        #region Output and remote
        /// <summary>
        /// Switches the output. While an alarm set for detection is pending, the click acknowledges
        /// the alarm instead (and starts the master init when the device asks for it).
        /// </summary>
        private void button_OnOff_Click(object sender, EventArgs e)
        {
            try
            {
                bool reset_flag = false;
                uint device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
                if ((device_state & 0x3FFF8000u) != 0)
                {
                    if (GlobalVar.is_alarm_set_for_detection(device_index))
                        reset_flag = true;
                }
                if (fg_device_10000_support)
                {
                    uint device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);
                    if ((device_state_2 & 0x3u) != 0)
                    {
                        if (GlobalVar.is_alarm_set_for_detection(device_index))
                            reset_flag = true;
                    }
                }

                if (reset_flag)
                {
                    GlobalVar.send_ack_alarm_command(device_index, 0xFF00);

                    // The master needs "push to start" again after this alarm.
                    if ((device_state & 0x20000000u) != 0)
                    {
                        if (!GlobalVar.write_single_coil(device_index, 0xFF00, 654))
                            Debug.WriteLine("### FG ### Master init cmd with error reply!");
                        else
                        {
                            Settings_Master_Init initial_cmd = new Settings_Master_Init(device_index);
                            initial_cmd.ShowDialog();
                            initial_cmd.Dispose();

                            // The nominal values may change with the master init.
                            GlobalVar.mDeviceInfo.read_all_device_status(device_index);
                            labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                            GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                            fg_refresh_nominal_related_value();
                            fg_refresh_value_text_without_checking_remote();
                        }
                    }
                    return;
                }

                bool output_on = GlobalVar.mDeviceInfo.getOutput(device_index);

                if (GlobalVar.boolDemoMode)
                {
                    GlobalVar.mDeviceInfo.setOutput(device_index, !output_on);
                    return;
                }

                // Bit 0x40 of the status byte means switching from the PC is locked.
                byte[] reply = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, "00 03 01 f9 00 02 14 17");
                if (null == reply) return;
                if ((reply[3] & 0x40) == 0x40)
                {
                    MessageBox.Show(GlobalVar.language_terminal_onoff_disabled);
                    return;
                }

                ushort coil_set = 0xFF00;
                if (output_on) coil_set = 0;

                if (!GlobalVar.send_output_command(device_index, coil_set))
                    MessageBox.Show(GlobalVar.language_terminal_device_not_in_remote);
            }
            catch
            {
                Debug.WriteLine("### FG ### button_OnOff_Click() exception!");
            }
        }

        private void pictureBox_on_green_Click(object sender, EventArgs e)
        {
            button_OnOff_Click(sender, e);
        }

        private void pictureBox_off_red_Click(object sender, EventArgs e)
        {
            button_OnOff_Click(sender, e);
        }

        /// <summary>
        /// Toggles remote from the state read now; the button text follows on the next timer tick.
        /// </summary>
        private void button_remote_Click(object sender, EventArgs e)
        {
            try
            {
                if (fg_is_running)
                {
                    MessageBox.Show(GlobalVar.language_fg_please_stop_running);
                    return;
                }

                bool remote_on = GlobalVar.get_remote_on(device_index);
                ushort remote_cmd = 0xFF00;
                if (remote_on) remote_cmd = 0;

                if (!GlobalVar.send_remote_command(device_index, remote_cmd))
                    MessageBox.Show(GlobalVar.language_terminal_can_not_set_remote);

                // In demo mode no device answers, so the remote state is flipped locally.
                if (GlobalVar.boolDemoMode) GlobalVar.mDeviceInfo.setRemoteMode(device_index, !remote_on);
            }
            catch
            {
                Debug.WriteLine("### FG ### button_remote_Click() exception!");
            }
        }

        /// <summary>
        /// Takes remote control; shows a message and returns false when the device refuses.
        /// </summary>
        private bool fg_set_remote_on()
        {
            try
            {
                if (GlobalVar.boolDemoMode) return true;

                bool remote_ok = GlobalVar.send_remote_command(device_index, 0xFF00);
                if (!remote_ok)
                    MessageBox.Show(GlobalVar.language_terminal_can_not_set_remote);
                return remote_ok;
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_set_remote_on() exception!");
                return false;
            }
        }

        private void show_ack_alarm_without_led()
        {
            button_OnOff.Text = GlobalVar.language_terminal_ack_alarm;
            pictureBox_on_green.Visible = false;
            pictureBox_off_red.Visible = false;
        }

        /// <summary>
        /// Device mode 4 is output off: the button reads "on" and the red LED is lit. Modes 0 to 3
        /// (and unknown ones) show "off" with the green LED.
        /// </summary>
        private void show_on_off_with_led()
        {
            try
            {
                pictureBox_on_green.Visible = true;
                pictureBox_off_red.Visible = true;

                bool b_off = true;
                int device_mode = GlobalVar.mDeviceInfo.getDeviceMode(device_index);
                switch (device_mode)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                        b_off = true;
                        break;
                    case 4:
                        b_off = false;
                        break;
                    default:
                        Debug.WriteLine("### FG ### show_on_off_with_led() device_mode error!");
                        break;
                }

                if (b_off)
                {
                    button_OnOff.Text = GlobalVar.language_general_off;
                    pictureBox_off_red.Image = Properties.Resources.White1_Light_Icon;
                    pictureBox_on_green.Image = Properties.Resources.Green_Light_Icon;
                }
                else
                {
                    button_OnOff.Text = GlobalVar.language_general_on;
                    pictureBox_off_red.Image = Properties.Resources.Red_Light_Icon;
                    pictureBox_on_green.Image = Properties.Resources.White1_Light_Icon;
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### show_on_off_with_led() exception!");
            }
        }
        #endregion Output and remote

        #region Preset and protection boxes
        /// <summary>
        /// Lets through only control keys, digits, '.' and ','.
        /// </summary>
        private void textBox_OVP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != ','))
                e.Handled = true;
        }

        private void textBox_OCP_sink_psb_KeyPress(object sender, KeyPressEventArgs e)
        {
            textBox_OVP_KeyPress(sender, e);
        }

        private void textBox_OPP_sink_psb_KeyPress(object sender, KeyPressEventArgs e)
        {
            textBox_OVP_KeyPress(sender, e);
        }

        private void textBox_OVP_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_OVP.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command((int)GlobalVar.textbox_index.FG_OVP, true);
            }
            textBox_OVP.Focus();
        }

        private void textBox_OCP_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_OCP.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command((int)GlobalVar.textbox_index.FG_OCP, true);
            }
            textBox_OCP.Focus();
        }

        private void textBox_OPP_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_OPP.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command((int)GlobalVar.textbox_index.FG_OPP, true);
            }
            textBox_OPP.Focus();
        }

        // Leaving a box drops unsent text and shows the device's limit again.
        private void textBox_OVP_Leave(object sender, EventArgs e)
        {
            textBox_OVP.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, GlobalVar.mDeviceInfo.getOVP(device_index));
        }

        private void textBox_OCP_Leave(object sender, EventArgs e)
        {
            textBox_OCP.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, GlobalVar.mDeviceInfo.getOCP(device_index));
        }

        private void textBox_OPP_Leave(object sender, EventArgs e)
        {
            textBox_OPP.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, GlobalVar.mDeviceInfo.getOPP(device_index));
        }

        /*
         * Types: 0-3 preset U, I, P, R; 4-6 OVP, OCP, OPP.
         * PSB (negative support): 7 preset U; 8/9 I source/sink; 10/11 P source/sink; 12/13 R source/sink;
         * 4 (or 14) OVP; 5 (or 15) OCP source; 6 (or 16) OPP source; 17 OCP sink; 18 OPP sink
         * (GlobalVar.textbox_index). Presets take fg_numeric_next_value, protections the box text.
         * The focus argument is not read.
         */
        private void textbox_send_command(int type, bool focus)
        {
            ushort address = 0;
            byte[] cmd = new byte[512];
            string value = "";
            float nominal = 0;
            string preset_value = fg_numeric_next_value.ToString();

            if (fg_psb_negative_support)
            {
                switch (type)
                {
                    case 7: value = preset_value; nominal = fg_nominal_voltage; address = 500; break;
                    case 8: value = preset_value; nominal = fg_nominal_current; address = 501; break;
                    case 9: value = preset_value; nominal = fg_nominal_current; address = 499; break;
                    case 10: value = preset_value; nominal = fg_nominal_power; address = 502; break;
                    case 11: value = preset_value; nominal = fg_nominal_power; address = 498; break;
                    case 12: value = preset_value; nominal = fg_nominal_resistance; address = 503; break;
                    case 13: value = preset_value; nominal = fg_nominal_resistance; address = 504; break;
                    case 4:
                    case 14: value = textBox_OVP_psb.Text; nominal = fg_nominal_voltage; address = 550; break;
                    case 5:
                    case 15: value = textBox_OCP_source_psb.Text; nominal = fg_nominal_current; address = 553; break;
                    case 6:
                    case 16: value = textBox_OPP_source_psb.Text; nominal = fg_nominal_power; address = 556; break;
                    case 17: value = textBox_OCP_sink_psb.Text; nominal = fg_nominal_current; address = 569; break;
                    case 18: value = textBox_OPP_sink_psb.Text; nominal = fg_nominal_power; address = 570; break;
                    default:
                        Debug.WriteLine("### FG ### textbox_send_command() type error (PSB)!");
                        show_original_preset_protection(type);
                        return;
                }
            }
            else
            {
                switch (type)
                {
                    case 0: value = preset_value; nominal = fg_nominal_voltage; address = 500; break;
                    case 1: value = preset_value; nominal = fg_nominal_current; address = 501; break;
                    case 2: value = preset_value; nominal = fg_nominal_power; address = 502; break;
                    case 3: value = preset_value; nominal = fg_nominal_resistance; address = 503; break;
                    case 4: value = textBox_OVP.Text; nominal = fg_nominal_voltage; address = 550; break;
                    case 5: value = textBox_OCP.Text; nominal = fg_nominal_current; address = 553; break;
                    case 6: value = textBox_OPP.Text; nominal = fg_nominal_power; address = 556; break;
                    default:
                        Debug.WriteLine("### FG ### textbox_send_command() type error!");
                        show_original_preset_protection(type);
                        return;
                }
            }

            value = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
            if ("" == value) value = "0";

            float value_to_act = 0;
            try
            {
                value_to_act = (float)Convert.ToDouble(value);
            }
            catch
            {
                Debug.WriteLine("### FG ### User enter value exception!");
                show_original_preset_protection(type);
                return;
            }

            // A value outside the device limits is not sent; the box gets the device value back.
            if (!GlobalVar.multi_check_limit_for_new_enter_value(type, value_to_act, device_index))
            {
                show_original_preset_protection(type);
                return;
            }

            if (GlobalVar.boolDemoMode) GlobalVar.demo_mode_set_preset_value(type, value_to_act, device_index);

            try
            {
                // The register holds the value as a share of the nominal of the same quantity.
                ushort u_value = GlobalVar.RealValueToPercentValue(value_to_act, nominal);
                int cmd_length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 6, address, u_value, cmd);
                byte[] tx_string = new byte[cmd_length];
                Array.Copy(cmd, 0, tx_string, 0, cmd_length);

                byte[] byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, tx_string);
                if (byteReceive == null)
                {
                    Debug.WriteLine("### FG ### textbox_send_command() byteReceive = null!");
                    return;
                }

                if (byteReceive[1] > 0x10)
                    show_original_preset_protection(type);
                else
                {
                    // Read back, so the boxes show what the device holds now.
                    GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                    fg_refresh_preset_value_text();
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### textbox_send_command() exception!");
            }
        }

        /// <summary>
        /// Shows the device's value again in one box (types as in textbox_send_command). Change
        /// events are off while the value is written, so nothing is sent back.
        /// </summary>
        private void show_original_preset_protection(int type)
        {
            try
            {
                fg_numericupdown_event_disable();

                if (fg_psb_negative_support)
                {
                    switch (type)
                    {
                        case 7: numericUpDown_preset_voltage_psb.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(device_index); break;
                        case 8: numericUpDown_preset_current_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(device_index); break;
                        case 9: numericUpDown_preset_current_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index); break;
                        case 10: numericUpDown_preset_power_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(device_index); break;
                        case 11: numericUpDown_preset_power_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower_sink(device_index); break;
                        case 12: numericUpDown_preset_resistance_psb_src.Value = (decimal)GlobalVar.mDeviceInfo.getPresetResistance(device_index); break;
                        case 13: numericUpDown_preset_resistance_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetResistance_sink(device_index); break;
                        case 4:
                        case 14: textBox_OVP_psb.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, GlobalVar.mDeviceInfo.getOVP(device_index)); break;
                        case 5:
                        case 15: textBox_OCP_source_psb.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, GlobalVar.mDeviceInfo.getOCP(device_index)); break;
                        case 6:
                        case 16: textBox_OPP_source_psb.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, GlobalVar.mDeviceInfo.getOPP(device_index)); break;
                        case 17: textBox_OCP_sink_psb.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, GlobalVar.mDeviceInfo.getOCP_sink(device_index)); break;
                        case 18: textBox_OPP_sink_psb.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, GlobalVar.mDeviceInfo.getOPP_sink(device_index)); break;
                        default: Debug.WriteLine("### FG ### show_original_preset_protection() type error (PSB)!"); break;
                    }
                }
                else
                {
                    switch (type)
                    {
                        case 0: numericUpDown_preset_voltage.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(device_index); break;
                        case 1: numericUpDown_preset_current.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(device_index); break;
                        case 2: numericUpDown_preset_power.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(device_index); break;
                        case 3: numericUpDown_preset_resistance.Value = (decimal)GlobalVar.mDeviceInfo.getPresetResistance(device_index); break;
                        case 4: textBox_OVP.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, GlobalVar.mDeviceInfo.getOVP(device_index)); break;
                        case 5: textBox_OCP.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, GlobalVar.mDeviceInfo.getOCP(device_index)); break;
                        case 6: textBox_OPP.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, GlobalVar.mDeviceInfo.getOPP(device_index)); break;
                        default: Debug.WriteLine("### FG ### show_original_preset_protection() type error!"); break;
                    }
                }

                fg_numericupdown_event_enable();
            }
            catch
            {
                Debug.WriteLine("### FG ### show_original_preset_protection() exception!");
                fg_numericupdown_event_enable();
            }
        }

        /// <summary>
        /// Hides the preset that the running curve drives; the PSB panel hides source and sink.
        /// </summary>
        private void fg_hide_preset_when_running(GlobalVar.MultiInputType type)
        {
            try
            {
                if (fg_psb_negative_support)
                {
                    switch (type)
                    {
                        case GlobalVar.MultiInputType.P_VOL:
                            numericUpDown_preset_voltage_psb.Visible = false;
                            label_V_preset_psb.Visible = false;
                            break;
                        case GlobalVar.MultiInputType.P_CUR:
                            numericUpDown_preset_current_psb_source.Visible = false;
                            numericUpDown_preset_current_psb_sink.Visible = false;
                            label_set_current_source.Visible = false;
                            label_set_current_sink.Visible = false;
                            label_A_preset_psb.Visible = false;
                            label_A_sink_psb.Visible = false;
                            break;
                        case GlobalVar.MultiInputType.P_POW:
                            numericUpDown_preset_power_psb_source.Visible = false;
                            numericUpDown_preset_power_psb_sink.Visible = false;
                            label_set_power_source.Visible = false;
                            label_set_power_sink.Visible = false;
                            label_W_preset_psb.Visible = false;
                            label_W_sink_psb.Visible = false;
                            break;
                        case GlobalVar.MultiInputType.P_RES:
                            numericUpDown_preset_resistance_psb_src.Visible = false;
                            numericUpDown_preset_resistance_psb_sink.Visible = false;
                            label_set_resistance_source.Visible = false;
                            label_set_resistance_sink.Visible = false;
                            label_Om_preset_psb.Visible = false;
                            label_Om_sink_psb.Visible = false;
                            break;
                        default:
                            Debug.WriteLine("### FG ### fg_hide_preset_when_running() PSB error");
                            break;
                    }
                }
                else
                {
                    switch (type)
                    {
                        case GlobalVar.MultiInputType.P_VOL:
                            numericUpDown_preset_voltage.Visible = false;
                            label_V_preset.Visible = false;
                            break;
                        case GlobalVar.MultiInputType.P_CUR:
                            numericUpDown_preset_current.Visible = false;
                            label_A_preset.Visible = false;
                            break;
                        case GlobalVar.MultiInputType.P_POW:
                            numericUpDown_preset_power.Visible = false;
                            label_W_preset.Visible = false;
                            break;
                        case GlobalVar.MultiInputType.P_RES:
                            numericUpDown_preset_resistance.Visible = false;
                            label_Om_preset.Visible = false;
                            break;
                        default:
                            Debug.WriteLine("### FG ### fg_hide_preset_when_running() error");
                            break;
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_hide_preset_when_running() exception!");
            }
        }

        /// <summary>
        /// Shows all presets again after a run; resistance only in UIR mode with resistance support.
        /// </summary>
        private void fg_show_preset_when_stop_running()
        {
            try
            {
                bool show_resistance = GlobalVar.resistance_support_and_UIR(device_index);
                if (fg_psb_negative_support)
                {
                    numericUpDown_preset_voltage_psb.Visible = true;
                    numericUpDown_preset_current_psb_source.Visible = true;
                    numericUpDown_preset_current_psb_sink.Visible = true;
                    numericUpDown_preset_power_psb_source.Visible = true;
                    numericUpDown_preset_power_psb_sink.Visible = true;

                    label_V_preset_psb.Visible = true;
                    label_set_current_source.Visible = true;
                    label_set_current_sink.Visible = true;
                    label_A_preset_psb.Visible = true;
                    label_A_sink_psb.Visible = true;
                    label_set_power_source.Visible = true;
                    label_set_power_sink.Visible = true;
                    label_W_preset_psb.Visible = true;
                    label_W_sink_psb.Visible = true;

                    if (show_resistance)
                    {
                        numericUpDown_preset_resistance_psb_src.Visible = true;
                        numericUpDown_preset_resistance_psb_sink.Visible = true;
                        label_set_resistance_source.Visible = true;
                        label_set_resistance_sink.Visible = true;
                        label_Om_preset_psb.Visible = true;
                        label_Om_sink_psb.Visible = true;
                    }
                }
                else
                {
                    numericUpDown_preset_voltage.Visible = true;
                    numericUpDown_preset_current.Visible = true;
                    numericUpDown_preset_power.Visible = true;

                    label_V_preset.Visible = true;
                    label_A_preset.Visible = true;
                    label_W_preset.Visible = true;

                    if (show_resistance)
                    {
                        numericUpDown_preset_resistance.Visible = true;
                        label_Om_preset.Visible = true;
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_show_preset_when_stop_running() exception!");
            }
        }
        #endregion Preset and protection boxes

        #region Feature pages
        /// <summary>
        /// Maps the selected page to fg_feature_type and tells the device. The logging page can be
        /// opened at any time; the feature it was opened from is kept in
        /// fg_feature_type_before_logging. While running, any other page brings the running
        /// feature's page back.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignored while the first timer tick sets up the pages.
                if (timer1_first_tick) return;
                if (null == tabControl1.SelectedTab) return;

                int page_index = Array.IndexOf(fg_feature_tab_page_names, tabControl1.SelectedTab.Name);
                if (page_index < 0)
                {
                    Debug.WriteLine("### FG ### tabControl1_SelectedIndexChanged() page error!");
                    return;
                }
                GlobalVar.FgFeatureType selected_type = (GlobalVar.FgFeatureType)page_index;

                GlobalVar.FgFeatureType running_type = fg_feature_type;
                if (GlobalVar.FgFeatureType.LOGGING == fg_feature_type)
                    running_type = fg_feature_type_before_logging;

                if (GlobalVar.FgFeatureType.LOGGING == selected_type)
                {
                    if (GlobalVar.FgFeatureType.LOGGING != fg_feature_type)
                        fg_feature_type_before_logging = fg_feature_type;
                    fg_feature_type = GlobalVar.FgFeatureType.LOGGING;
                    // The device keeps the running feature until it stops.
                    if (!fg_is_running)
                        GlobalVar.mDeviceInfo.set_fg_feature_type(device_index, (int)fg_feature_type);
                    return;
                }

                if (fg_is_running)
                {
                    if (selected_type == running_type)
                        fg_feature_type = running_type;
                    else
                        tabControl1.SelectedTab = tabControl1.TabPages[fg_feature_tab_page_names[(int)running_type]];
                    return;
                }

                // UIR operation is switched off for a new feature; static discharge in CR mode
                // turns it on again below.
                if (GlobalVar.mDeviceInfo.getOperation_Mode(device_index)) fg_set_UIR_enable(false);

                fg_feature_type = selected_type;
                switch (fg_feature_type)
                {
                    case GlobalVar.FgFeatureType.SINE:
                        fg_mode_u = SinSeqSetupStruct_temp.mode_u;
                        fg_sin_set_outputType_nominal_structPointer();
                        break;
                    case GlobalVar.FgFeatureType.TRIANGLE:
                        fg_mode_u = arrayTriangleSeqSetupStruct_temp[0].mode_u;
                        fg_triangle_set_outputType_nominal_structPointer();
                        break;
                    case GlobalVar.FgFeatureType.RECTANGLE:
                        fg_mode_u = arrayRectangleSeqSetupStruct_temp[0].mode_u;
                        fg_rectangle_set_outputType_nominal_structPointer();
                        break;
                    case GlobalVar.FgFeatureType.TRAPEZOID:
                        fg_mode_u = arrayTrapezoidSeqSetupStruct_temp[0].mode_u;
                        fg_trapezoid_set_outputType_nominal_structPointer();
                        break;
                    case GlobalVar.FgFeatureType.DIN40839:
                        fg_mode_u = arrayDinSeqSetupStruct_temp[0].mode_u;
                        fg_din_set_outputType_nominal_structPointer();
                        break;
                    case GlobalVar.FgFeatureType.ARBITRARY:
                        fg_mode_u = arrayArbSeqSetupStruct_temp[0].mode_u;
                        fg_arbitrary_set_outputType_nominal_structPointer();
                        break;
                    case GlobalVar.FgFeatureType.RAMP:
                        fg_mode_u = arrayRampSeqSetupStruct_temp[0].mode_u;
                        fg_ramp_set_outputType_nominal_structPointer();
                        break;
                    case GlobalVar.FgFeatureType.XY_TABLE:
                        fg_mode_u = fg_xyTable_mode_ui;
                        break;
                    case GlobalVar.FgFeatureType.BATTERY:
                        if (0 == fg_bat_test_mode && fg_bat_static_discharge_struct.enable_cr) fg_set_UIR_enable(true);
                        if (1 == fg_bat_test_mode) fg_mode_u = false;
                        GlobalVar.mDeviceInfo.set_fg_bat_test_mode(device_index, fg_bat_test_mode);
                        break;
                    case GlobalVar.FgFeatureType.SEQUENCE:
                    case GlobalVar.FgFeatureType.MPPT:
                        break;
                    case GlobalVar.FgFeatureType.AUTOMOTIVE:
                        fg_mode_u = arrayAutoSetupStruct_U[0].mode_u;
                        break;
                    default:
                        // PV, FC, Sandia, EN 50530 and SAS drive the current.
                        fg_mode_u = false;
                        break;
                }

                GlobalVar.mDeviceInfo.set_fg_feature_type(device_index, (int)fg_feature_type);

                // The new feature must be loaded to the device before it can start.
                fg_disable_start_stop_button();
                fg_show_max_time();
            }
            catch
            {
                Debug.WriteLine("### FG ### tabControl1_SelectedIndexChanged() exception!");
            }
        }

        /// <summary>
        /// Greys the start button of the current feature (access modes without control).
        /// Battery, MPPT and SAS have no start button to change here.
        /// </summary>
        private void fg_disable_start_button()
        {
            PictureBox start_button = null;
            switch (fg_feature_type)
            {
                case GlobalVar.FgFeatureType.SINE: start_button = pictureBox_sin_start; break;
                case GlobalVar.FgFeatureType.TRIANGLE: start_button = pictureBox_triangle_start; break;
                case GlobalVar.FgFeatureType.RECTANGLE: start_button = pictureBox_rectangle_start; break;
                case GlobalVar.FgFeatureType.TRAPEZOID: start_button = pictureBox_trapezoid_start; break;
                case GlobalVar.FgFeatureType.ARBITRARY: start_button = pictureBox_arbitrary_start; break;
                case GlobalVar.FgFeatureType.RAMP: start_button = pictureBox_ramp_start; break;
                case GlobalVar.FgFeatureType.DIN40839: start_button = pictureBox_din_start; break;
                case GlobalVar.FgFeatureType.DIN_EN_50530: start_button = pictureBox_din_en_50530_start; break;
                case GlobalVar.FgFeatureType.XY_TABLE: start_button = pictureBox_xyTable_start; break;
                case GlobalVar.FgFeatureType.PV_TABLE: start_button = pictureBox_pvTable_start; break;
                case GlobalVar.FgFeatureType.SANDIA: start_button = pictureBox_sandia_start; break;
                case GlobalVar.FgFeatureType.FC_TABLE: start_button = pictureBox_fcTable_start; break;
                case GlobalVar.FgFeatureType.SEQUENCE: start_button = pictureBox_sequence_start; break;
                case GlobalVar.FgFeatureType.AUTOMOTIVE: start_button = pictureBox_auto_start; break;
                default: break;
            }
            if (null == start_button) return;

            start_button.Enabled = false;
            start_button.Image = Properties.Resources.button_play_grey_x48;
        }

        /// <summary>
        /// Shows Umpp, Impp and Pmpp of MPPT modes 1, 2 and 4 (mode 3 has no result labels).
        /// </summary>
        private void fg_mppt_refresh_xmpp_status()
        {
            try
            {
                string umpp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, GlobalVar.mDeviceInfo.getMpptUmpp(device_index));
                string impp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, GlobalVar.mDeviceInfo.getMpptImpp(device_index));
                string pmpp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, GlobalVar.mDeviceInfo.getMpptPmpp(device_index));

                if (1 == fg_mppt_mode)
                {
                    label_mppt1_umpp.Text = umpp;
                    label_mppt1_impp.Text = impp;
                    label_mppt1_pmpp.Text = pmpp;
                }
                else if (2 == fg_mppt_mode)
                {
                    label_mppt2_umpp.Text = umpp;
                    label_mppt2_impp.Text = impp;
                    label_mppt2_pmpp.Text = pmpp;
                }
                else if (4 == fg_mppt_mode)
                {
                    label_mppt4_umpp.Text = umpp;
                    label_mppt4_impp.Text = impp;
                    label_mppt4_pmpp.Text = pmpp;
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_mppt_refresh_xmpp_status() exception!");
            }
        }

        /// <summary>
        /// Longest time a step may take for the change it makes: the span over the slew rate
        /// (0.000725 of fg_nominal per ms). 0 when start and end are equal.
        /// </summary>
        private float fg_get_max_time_by_start_end(float start_f, float end_f)
        {
            if (start_f == end_f) return 0;
            float slew_rate = fg_nominal * 0.000725f;
            return (Math.Abs(end_f - start_f) / slew_rate) * 1000;
        }

        /// <summary>
        /// The same for a frequency change, at a fixed 9.3 Hz per ms.
        /// </summary>
        private float fg_get_max_time_by_start_end_frequency(float start_f, float end_f)
        {
            if (start_f == end_f) return 0;
            return (Math.Abs(end_f - start_f) / 9.3f) * 1000;
        }

        /// <summary>
        /// Fills the time range labels of the current feature: from fg_minimum_time_ms up to the
        /// limit of the current step, or 36000000 ms (10 h) when no limit applies. Class 55 keeps
        /// the labels set at load.
        /// </summary>
        private void fg_show_max_time()
        {
            float maxIout = fg_nominal * 0.000725f;
            float ms = 0;
            float temp1 = 0, temp2 = 0, temp3 = 0;
            int seq_index = 0;
            FGArbitraryParameters[] seq_array = null;

            if (55 == fg_class_id) return;

            try
            {
                string s1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_minimum_time_ms, 0);
                string s_max = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, 36000000f, 0);
                switch (fg_feature_type)
                {
                    case GlobalVar.FgFeatureType.TRIANGLE:
                        ms = arrayTriangleSeqSetupStruct_temp[0].startAmplitude / maxIout * 1000;
                        if (ms == 0) ms = 36000000;
                        label_triangle_max_time_1.Text = "(" + s1 + " - " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ms, 0) + ")";
                        label_triangle_max_time_2.Text = label_triangle_max_time_1.Text;
                        break;
                    case GlobalVar.FgFeatureType.RECTANGLE:
                        label_rectangle_max_time_1.Text = "(" + s1 + " - " + s_max + ")";
                        label_rectangle_max_time_2.Text = label_rectangle_max_time_1.Text;
                        break;
                    case GlobalVar.FgFeatureType.TRAPEZOID:
                        ms = arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude / maxIout * 1000;
                        if (ms == 0) ms = 36000000;
                        label_trapezoid_max_time_1.Text = "(" + s1 + " - " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ms, 0) + ")";
                        label_trapezoid_max_time_2.Text = label_trapezoid_max_time_1.Text;
                        label_trapezoid_max_time_3.Text = label_trapezoid_max_time_1.Text;
                        label_trapezoid_max_time_4.Text = label_trapezoid_max_time_1.Text;
                        break;
                    case GlobalVar.FgFeatureType.DIN40839:
                        // Sequences 2 and 4 hold a level, so only the upper bound is shown.
                        int din_seq = arrayDinSeqSetupStruct_temp[0].sequence_number;
                        if (2 == din_seq || 4 == din_seq)
                            label_din_max_time.Text = "(" + s_max + ")";
                        else
                        {
                            if (1 == din_seq || 3 == din_seq || 5 == din_seq)
                                ms = fg_get_max_time_by_start_end(arrayDinSeqSetupStruct_temp[din_seq - 1].startOffset, arrayDinSeqSetupStruct_temp[din_seq - 1].endOffset);
                            if (ms == 0) ms = 36000000;
                            label_din_max_time.Text = "(" + s1 + " - " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ms, 0) + ")";
                        }
                        label_din_end_time_range.Text = "(" + s1 + " - " + s_max + ")";
                        break;
                    case GlobalVar.FgFeatureType.ARBITRARY:
                    case GlobalVar.FgFeatureType.AUTOMOTIVE:
                        seq_array = (GlobalVar.FgFeatureType.ARBITRARY == fg_feature_type) ? arrayArbSeqSetupStruct_temp : arrayAutoSetupStruct_U;
                        seq_index = seq_array[0].sequence_number;
                        if (seq_index < 1) seq_index = 1;
                        seq_index--;
                        // The smallest non-zero limit of amplitude, offset and frequency counts.
                        temp1 = fg_get_max_time_by_start_end(seq_array[seq_index].startAmplitude, seq_array[seq_index].endAmplitude);
                        temp2 = fg_get_max_time_by_start_end(seq_array[seq_index].startOffset, seq_array[seq_index].endOffset);
                        temp3 = fg_get_max_time_by_start_end_frequency(seq_array[seq_index].startFrequency, seq_array[seq_index].endFrequency);
                        foreach (float limit in new float[] { temp1, temp2, temp3 })
                        {
                            if (limit != 0 && (ms == 0 || ms > limit)) ms = limit;
                        }
                        if (ms == 0) ms = 36000000;
                        string range = "(" + s1 + " - " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ms, 0) + ")";
                        if (GlobalVar.FgFeatureType.ARBITRARY == fg_feature_type) label_arbitrary_max_time.Text = range;
                        else label_auto_time_range.Text = range;
                        break;
                    case GlobalVar.FgFeatureType.RAMP:
                        ms = fg_get_max_time_by_start_end(arrayRampSeqSetupStruct_temp[0].startOffset, arrayRampSeqSetupStruct_temp[1].endOffset);
                        if (ms == 0) ms = 36000000;
                        label_ramp_max_time_1.Text = "(" + s1 + " - " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, ms, 0) + ")";
                        label_ramp_max_time_2.Text = label_ramp_max_time_1.Text;
                        break;
                    case GlobalVar.FgFeatureType.SEQUENCE:
                        label_sequence_time_range.Text = "(" + s1 + " - " + s_max + ")";
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_show_max_time() exception!");
            }
        }
        #endregion Feature pages

        #region Device modes
        /// <summary>
        /// Switches one generator mode coil. Nothing is sent in demo mode, without full FG
        /// support or in UIR operation, nor for table modes the device does not have.
        /// </summary>
        private void fg_set_op_mode(GlobalVar.FgMode mode, bool enable)
        {
            try
            {
                ushort address = 0;
                if (GlobalVar.boolDemoMode) return;
                if (!fg_support_full) return;
                if (GlobalVar.mDeviceInfo.getOperation_Mode(device_index)) return;

                switch (mode)
                {
                    case GlobalVar.FgMode.ARB_U:
                        address = 851;
                        break;
                    case GlobalVar.FgMode.ARB_I:
                        address = 852;
                        break;
                    case GlobalVar.FgMode.TABLE_UI:
                    case GlobalVar.FgMode.TABLE_IU:
                        // PSB negative and 10k devices select UI/IU through the XY mode register.
                        if (!fg_support_xy_table) return;
                        if (fg_psb_negative_support || fg_device_10000_support) return;
                        address = (ushort)((GlobalVar.FgMode.TABLE_UI == mode) ? 854 : 855);
                        break;
                    case GlobalVar.FgMode.TABLE_PV:
                        if (!fg_support_pv) return;
                        if (!fg_support_xy_table) return;
                        address = 426;
                        // PV is switched off only when its coil reads on.
                        if (!enable)
                        {
                            Thread.Sleep(20);
                            byte[] reply = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, "00 01 01 AA 00 01 DD C7");
                            if (reply[3] != 0xFF) return;
                        }
                        break;
                    default:
                        Debug.WriteLine("### FG ### fg_set_op_mode() mode error");
                        return;
                }

                ushort on_off = 0;
                if (enable) on_off = 0xFF00;

                Thread.Sleep(20);
                if (!GlobalVar.write_single_coil(device_index, on_off, address))
                    Debug.WriteLine("### FG ### fg_set_op_mode() CMD reply error! ModbusAddress = {0}", address);
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_set_op_mode() exception!");
            }
        }

        /// <summary>
        /// Writes the XY mode register (856) of PSB negative and 10k devices when it differs.
        /// </summary>
        private void fg_set_op_mode_xy_psb(GlobalVar.XyMode mode)
        {
            try
            {
                if (GlobalVar.boolDemoMode) return;

                Thread.Sleep(20);
                int data = GlobalVar.read_holding_reg_uint16("00 03 03 58 00 01 04 4C", device_index);
                if (data == (int)mode) return;

                // The XY mode does not change while UIR operation is on.
                if (GlobalVar.mDeviceInfo.getOperation_Mode(device_index)) return;

                if (fg_psb_negative_support || fg_device_10000_support)
                {
                    Thread.Sleep(20);
                    if (!GlobalVar.write_single_register(device_index, (ushort)mode, 856))
                        Debug.WriteLine("### FG ### fg_set_op_mode_xy_psb() CMD reply error! Mode = {0}", (int)mode);
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_set_op_mode_xy_psb() exception!");
            }
        }
        #endregion Device modes
    }
}
