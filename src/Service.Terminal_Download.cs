/*
 * Keeps a service form in step with one power device, picked by device_index, and lets the user
 * command it. A timer, timer1_Tick, polls cached status from GlobalVar.mDeviceInfo and mirrors it
 * into labels, LED pictures and button states. It also switches the preset and protection boxes
 * between editable input mode and read-only display mode. Edits in those boxes are parsed,
 * checked, scaled against the device_nominal_* fields and sent as register writes through
 * textbox_send_command. The boxes then show either the accepted value or the cached device value
 * again. A separate set of read helpers turns raw replies into strings, floats, 16-bit values and
 * a MAC address, and button_data_download_Click uses them to fill the service_* fields and text
 * boxes.
 */
using System;
using System.Text;
using System.Windows.Forms;

using System.Diagnostics;

namespace Easy_Power
{
    public partial class Service : Form
    {
        /// <summary>
        /// Turns the on/off button into an acknowledge-alarm button by changing its caption and
        /// hiding both LED pictures. timer1_Tick chooses this when the masked state bits are set
        /// and is_alarm_set_for_detection is true. onoff_button_click_event uses the same test to
        /// send ACK_ALARM instead of toggling the output, so the caption always matches what a
        /// click does.
        /// </summary>
        private void show_ack_alarm_without_led()
        {
            button_OnOff.Text = GlobalVar.language_terminal_ack_alarm;
            pictureBox_on_green.Visible = false;
            pictureBox_off_red.Visible = false;
        }

        /// <summary>
        /// Shows both LEDs and captions the button with the action a click would take, based on the
        /// device mode read from the cached device info.
        /// </summary>
        private void show_on_off_with_led()
        {
            pictureBox_on_green.Visible = true;
            pictureBox_off_red.Visible = true;

            // The flag starts as true, so an unknown mode is logged and is still drawn as on.
            bool status_device_on = true;
            int device_mode = GlobalVar.mDeviceInfo.getDeviceMode(device_index);
            switch (device_mode)
            {
                // Modes 0 to 3 count as output on and mode 4 as off. For example, mode 2 lights
                // the green LED, turns the red one white and captions the button with the "off"
                // text.
                case 0:
                case 1:
                case 2:
                case 3:
                    status_device_on = true;
                    break;
                case 4:
                    status_device_on = false;
                    break;
                default:
                    Debug.WriteLine("### Service ### show_on_off_with_led() device_mode error!");
                    break;
            }

            // The caption names the opposite of the current state because the button toggles the
            // output.
            if (status_device_on)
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

        /// <summary>
        /// The button and both LED pictures all lead to onoff_button_click_event, so they are
        /// enabled or disabled as one group.
        /// </summary>
        private void set_on_off_button_enable(bool enable)
        {
            button_OnOff.Enabled = enable;
            pictureBox_on_green.Enabled = enable;
            pictureBox_off_red.Enabled = enable;
        }

        private void retry_this_cmd_forever()
        {
            byte[] byteReceive = null;
            int loop_count = 0;
            while (true)
            {
                loop_count++;
                byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, "00 06 01 f4 33 33 9c f0");
                if (byteReceive == null)
                {
                    Debug.WriteLine("### Service ### retry_this_cmd_forever() read NULL! loop = {0}" , loop_count);
                }
                else if (byteReceive[1] > 0x10)
                {
                    Debug.WriteLine("### Service ### retry_this_cmd_forever() read ERROR! loop = {0}", loop_count);
                }
            }
        }

        /// <summary>
        /// Disabling the timer first stops a slow pass from re-entering before it finishes, since
        /// device calls and message boxes can take longer than the interval. The timer is switched
        /// back on at the end of the normal path.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (GlobalVar.search_with_open_function)
            {
                // While search_with_open_function is set, this branch never re-enables timer1, so
                // polling stays stopped until other code turns the timer on again.
                timer1.Enabled = false;
            }
            else
            {
                timer1.Enabled = false;
                try
                {
                    // Returning here skips the re-enable at the end of the handler, so after a
                    // disconnect is reported this form stops polling. The modal message box also
                    // blocks the UI thread until the user dismisses it.
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                    {
                        label_Mode.Text = GlobalVar.language_general_off;
                        MessageBox.Show(GlobalVar.language_settings_detect_disconnect);
                        return;
                    }

                    // access
                    int device_access = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                    label_Access.Text = GlobalVar.get_access_string(device_access); // Lock / Remote
                    // Access values 0 and 1 count as not remote, so the button offers to switch
                    // remote on. Any other value counts as remote, which is the same test
                    // button_remote_Click uses to choose between REMOTE_ON and REMOTE_OFF.
                    if ((device_access == 0)||(device_access == 1))
                    {
                        button_remote.Text = GlobalVar.language_terminal_remote_on;
                    }
                    else
                    {
                        button_remote.Text = GlobalVar.language_terminal_remote_off;
                    }

                    // control_mode
                    if (GlobalVar.mDeviceInfo.getConnectType(device_index) == 1)
                    {
                        // This compares the localized label text, not the raw access code, so it
                        // only works while get_access_string returns exactly that language string.
                        // Connect type 1 is checked against the Ethernet-remote text, and every
                        // other connect type against the USB-remote text.
                        if (GlobalVar.language_general_rem_eth == label_Access.Text)
                        {
                            button_remote.Enabled = false;
                            button_OnOff.Enabled = false;
                        }
                        else
                        {
                            button_remote.Enabled = true;
                            button_OnOff.Enabled = true;
                        }
                    }
                    else
                    {
                        if (GlobalVar.language_general_rem_usb == label_Access.Text)
                        {
                            button_remote.Enabled = false;
                            button_OnOff.Enabled = false;
                        }
                        else
                        {
                            button_remote.Enabled = true;
                            button_OnOff.Enabled = true;
                        }
                    }


                    // These assignments run after the control-mode block, so they set the Enabled
                    // values that button_remote, button_OnOff and both LEDs keep for the rest of
                    // this tick.
                    if (device_access == 1)
                        button_remote.Enabled = false;
                    else
                        button_remote.Enabled = true;

                    if ((device_access == 0) || (device_access == 1))
                    {
                        set_on_off_button_enable(false);
                    }
                    else
                    {
                        set_on_off_button_enable(true);
                    }

                    label_Mode.Text = GlobalVar.get_device_mode(device_index);

                    label_Error.Text = GlobalVar.get_device_error(device_index);
                    // The boolean operation mode selects one of two language strings for the
                    // label.
                    bool status_op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);
                    if (status_op_mode) label_OP_Mode.Text = GlobalVar.language_general_uir;
                    else label_OP_Mode.Text = GlobalVar.language_general_uip;

                    // device_op_mode
                    if (terminal_previous_op_mode != status_op_mode)
                    {
                        // terminal_previous_op_mode holds the value from the previous tick, so the
                        // preset resistance is re-read only when the mode changes. For example, a
                        // change from false to true triggers one refresh, and later ticks that
                        // stay true trigger none.
                        refresh_preset_resistance();
                    }
                    terminal_previous_op_mode = status_op_mode;

                    // master_slave
                    if (service_master_slave_adv_support)
                    {
                        bool status_m_s_count_changed = GlobalVar.mDeviceInfo.getSlaveCountChange(device_index);
                        if (status_m_s_count_changed)
                        {
                            // The slave-count-changed flag is cleared only after
                            // refresh_nominal_for_master_slave reports success. A failed refresh
                            // is therefore retried on the next tick, and the header spec is
                            // rebuilt only after a successful refresh.
                            bool status_refresh_done = GlobalVar.mDeviceInfo.refresh_nominal_for_master_slave(device_index);
                            if (status_refresh_done)
                            {
                                GlobalVar.mDeviceInfo.setSlaveCountChange(device_index, false);
                                Debug.WriteLine("### Service ### Refresh the nominal values of the header");
                                labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                            }
                        }

                        bool status_m_s_enable = GlobalVar.mDeviceInfo.getMaster_Slave_Enable(device_index);
                        bool status_m_s_m = GlobalVar.mDeviceInfo.getMaster_Slave(device_index);
                        if (status_m_s_enable)
                        {
                            // With master/slave enabled, a master shows the master text and a
                            // slave shows the slave text followed by its address, so address 3
                            // gives the slave text, a space and "3". The negated else-if covers
                            // every case the first test leaves.
                            if (status_m_s_m)
                            {
                                label_MS_Mode.Text = GlobalVar.language_general_master;
                            }
                            else if (!status_m_s_m)
                            {
                                int ms_address = GlobalVar.mDeviceInfo.getMaster_Slave_Addr(device_index);
                                String str_ms_address = ms_address.ToString();
                                label_MS_Mode.Text = GlobalVar.language_general_slave + " " + str_ms_address;
                            }
                        }
                        else
                        {
                            label_MS_Mode.Text = GlobalVar.language_general_off;
                        }
                    }
                    else
                    {
                        // Devices without advanced master/slave support show the literal "N/A".
                        label_MS_Mode.Text = "N/A";
                    }

                    // error
                    UInt32 state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
                    if ((state & 0x3FFF8000u) != 0)
                    {
                        // Any set bit inside mask 0x3FFF8000 marks an error state. The acknowledge
                        // button replaces the on/off controls only when is_alarm_set_for_detection
                        // also returns true; otherwise the normal LEDs are drawn.
                        if (GlobalVar.is_alarm_set_for_detection(device_index))
                            show_ack_alarm_without_led();
                        else
                            show_on_off_with_led();
                    }
                    else
                    {
                        show_on_off_with_led();
                    }

                    // actual_resistance
                    if (service_resistance_actual_support) // read actual resistance
                    {
                        float resistance_new_act_v = GlobalVar.mDeviceInfo.getActualVoltage(device_index);
                        float resistance_new_act_i = GlobalVar.mDeviceInfo.getActualCurrent(device_index);
                        // Actual resistance is derived as voltage divided by current. For example,
                        // 24 V at 2 A gives 12, which is then formatted against
                        // device_nominal_resistance_max. Zero current is caught before the
                        // division and shown as "∞".
                        if (0 == resistance_new_act_i)
                        {
                            labActualResistance.Text = "∞";
                        }
                        else
                        {
                            float resistance_new_act = resistance_new_act_v / resistance_new_act_i;

                            string resistance_proper_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance_Actual, device_nominal_resistance_max, resistance_new_act); // show with correct format and noise filter
                            labActualResistance.Text = resistance_proper_string;
                        }
                    }

                    // apply mode
                    if (GlobalVar.mDeviceInfo.getConnectType(device_index) == 1)
                    {
                        // With connect type 1, the USB-remote access text puts the boxes into
                        // input mode; with other connect types, the Ethernet-remote text does. Any
                        // other access text leaves the form in display mode.
                        if (GlobalVar.language_general_rem_usb == label_Access.Text)
                            set_terminal_input_mode();
                        else
                            set_terminal_display_mode();
                    }
                    else
                    {
                        if (GlobalVar.language_general_rem_eth == label_Access.Text)
                            set_terminal_input_mode();
                        else
                            set_terminal_display_mode();
                    }

                    // The config mode is stored last, after every display update for this tick has
                    // run.
                    service_config_mode = GlobalVar.mDeviceInfo.getConfigMode(device_index);
                }
                catch
                {
                    // An exception skips the remaining updates for this tick. The catch does not
                    // return, so the timer is still re-enabled and the next tick tries again.
                    Debug.WriteLine("### Service Timer ### status update exception!");
                }
                timer1.Enabled = true;
            }   
        }

        /// <summary>
        /// Input mode refreshes the actual voltage, current and power labels, each formatted
        /// against its own nominal value. It then makes the preset and protection boxes editable
        /// and gives them the black-and-white background.
        /// </summary>
        private void set_terminal_input_mode()
        {
            string set_string;
            set_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, device_nominal_voltage, GlobalVar.mDeviceInfo.getActualVoltage(device_index));
            labActualVoltage.Text = set_string;
            set_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, device_nominal_current, GlobalVar.mDeviceInfo.getActualCurrent(device_index));
            labActualCurrent.Text = set_string;
            set_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, device_nominal_power, GlobalVar.mDeviceInfo.getActualPower(device_index));
            labActualPower.Text = set_string;

            set_all_input_box_readonly(false);
            set_protection_input_enable(true);
            set_black_white_backgroung();
        }

        /// <summary>
        /// Display mode reloads the presets into the boxes, refreshing resistance first when the
        /// operation-mode flag is true. It then makes the boxes read-only and disables the
        /// protection inputs, so the KeyDown handlers return early.
        /// </summary>
        private void set_terminal_display_mode()
        {
            bool status_op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);
            if (status_op_mode)
            {
                refresh_preset_resistance();
            }

            update_preset_textbox();

            set_all_input_box_readonly(true);
            set_protection_input_enable(false);
            restore_original_backgroung();
        }

        /// <summary>
        /// Releases the device when the form closes: it clears the shown flag, closes the device,
        /// then sets the active function to 9999, in that order. Demo mode skips all three steps.
        /// Any exception is logged and swallowed, so the form still closes.
        /// </summary>
        private void Service_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (GlobalVar.boolDemoMode) return;

                GlobalVar.mDeviceInfo.setIsShow(device_index, false);
                GlobalVar.mDeviceInfo.closeDevice(device_index);
                GlobalVar.mDeviceInfo.setActiveFunction(device_index, 9999);
            }
            catch
            {
                Debug.WriteLine("### Service ### Service_FormClosing() exception!");
            }
        }

        private void button_remote_Click(object sender, EventArgs e)
        {
            byte[] byteReceive = null;
            // Access values 0 and 1 mean remote is off, so the click sends REMOTE_ON; any other
            // value sends REMOTE_OFF. The button caption is not changed here, because the next
            // timer tick sets it from the access mode it reads.
            int device_access = GlobalVar.mDeviceInfo.getAccessMode(device_index);
            bool is_currently_remote = true;
            if ((device_access == 0) || (device_access == 1))
            {
                is_currently_remote = false;
            }
            else
            {
                is_currently_remote = true;
            }

            if (!is_currently_remote)
            {
                byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, GlobalVar.REMOTE_ON);
            }
            else
            {
                byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, GlobalVar.REMOTE_OFF);
            }

            // A missing reply, or a function byte above 0x10, is reported to the user as a failed
            // remote change.
            if ((byteReceive == null) || (byteReceive[1] > 0x10))
            {
                MessageBox.Show(GlobalVar.language_terminal_can_not_set_remote); // error handling
            }
        }

        /// <summary>
        /// Lets through control keys such as Backspace, digits, '.' and ','. Both separators are
        /// accepted because textbox_send_command replaces the wrong local separator with the right
        /// one before parsing.
        /// </summary>
        private void textBox_OVP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
             (e.KeyChar != '.') && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }

        private void contextMenuStrip1_ItemClicked(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Restores one box from the cached device value, for example after a rejected entry. The
        /// type numbers run 0 voltage, 1 current, 2 power, 3 resistance, 4 OVP, 5 OCP and 6 OPP,
        /// the same as in show_new_preset_protection and textbox_send_command. Each protection
        /// limit is formatted against the voltage, current or power nominal of its own kind.
        /// </summary>
        private void show_original_preset_protection(int type)
        {
            String str_value = "";
            switch (type)
            {
                case 0: // Voltage
                    str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, device_nominal_voltage, GlobalVar.mDeviceInfo.getPresetVoltage(device_index));
                    textBox_PresetVoltage.Text = str_value;
                    break;
                case 1: // Current
                    str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, device_nominal_current, GlobalVar.mDeviceInfo.getPresetCurrent(device_index));
                    textBox_PresetCurrent.Text = str_value;
                    break;
                case 2: // Power
                    str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, device_nominal_power, GlobalVar.mDeviceInfo.getPresetPower(device_index));
                    textBox_PresetPower.Text = str_value;
                    break;
                case 3: // Resistance
                    // Resistance has no direct getter here and goes through
                    // refresh_preset_resistance instead.
                    refresh_preset_resistance();
                    break;
                case 4: // OVP
                    str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, device_nominal_voltage, GlobalVar.mDeviceInfo.getOVP(device_index));
                    textBox_OVP.Text = str_value;
                    break;
                case 5: // OCP
                    str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, device_nominal_current, GlobalVar.mDeviceInfo.getOCP(device_index));
                    textBox_OCP.Text = str_value;
                    break;
                case 6: // OPP
                    str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, device_nominal_power, GlobalVar.mDeviceInfo.getOPP(device_index));
                    textBox_OPP.Text = str_value;
                    break;
                default:
                    Debug.WriteLine("### Service ### Error show_original_preset_protection()");
                    break;
            }
        }

        /// <summary>
        /// Shows the value the device just accepted, formatted with the same nominal values as
        /// show_original_preset_protection. The cached device info is not read again.
        /// </summary>
        private void show_new_preset_protection(int type, float new_value)
        {
            String str_value = "";
            switch (type)
            {
                case 0: // Voltage
                    str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, device_nominal_voltage, new_value);
                    textBox_PresetVoltage.Text = str_value;
                    break;
                case 1: // Current
                    str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, device_nominal_current, new_value);
                    textBox_PresetCurrent.Text = str_value;
                    break;
                case 2: // Power
                    str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, device_nominal_power, new_value);
                    textBox_PresetPower.Text = str_value;
                    break;
                case 3: // Resistance
                    float new_preset_resistance = new_value;
                    // A preset resistance of zero is shown as "N/A" rather than as a formatted
                    // number.
                    if (0 == new_preset_resistance)
                    {
                        textBox_PresetResistance.Text = "N/A";
                    }
                    else
                    {
                        str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, device_nominal_resistance_max, new_preset_resistance);
                        textBox_PresetResistance.Text = str_value;
                    }
                    break;
                case 4: // OVP
                    str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, device_nominal_voltage, new_value);
                    textBox_OVP.Text = str_value;
                    break;
                case 5: // OCP
                    str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, device_nominal_current, new_value);
                    textBox_OCP.Text = str_value;
                    break;
                case 6: // OPP
                    str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, device_nominal_power, new_value);
                    textBox_OPP.Text = str_value;
                    break;
                default:
                    Debug.WriteLine("### Service ### show_new_preset_protection() error");
                    break;
            }
        }

        /// <summary>
        /// Sends the edited value of one box, using the shared type numbers. The switch picks the
        /// box text, the nominal value used for scaling and the register address. The text is then
        /// normalized, parsed, checked and scaled to a percentage of the nominal, and the write is
        /// sent. When focus_disable is true, a successful write also moves focus away from the box.
        /// </summary>
        private void textbox_send_command(int type, bool focus_disable)
        {
            byte[] temp = new byte[512];
            String str_get_value = "";
            float f_nominal = 0;
            ushort address = 0;

            switch (type)
            {
                case 0: // Voltage
                    str_get_value = textBox_PresetVoltage.Text;
                    f_nominal = device_nominal_voltage;
                    address = 500;
                    // An empty box is reset to "0" on screen here, and the local copy becomes "0"
                    // after the separator replacement, so an empty entry sends zero.
                    if (("" == str_get_value)||(null == str_get_value)) textBox_PresetVoltage.Text = "0";
                    break;
                case 1: // Current
                    str_get_value = textBox_PresetCurrent.Text;
                    f_nominal = device_nominal_current;
                    address = 501;
                    if (("" == str_get_value) || (null == str_get_value)) textBox_PresetCurrent.Text = "0";
                    break;
                case 2: // Power
                    str_get_value = textBox_PresetPower.Text;
                    f_nominal = device_nominal_power;
                    address = 502;
                    if (("" == str_get_value) || (null == str_get_value)) textBox_PresetPower.Text = "0";
                    break;
                case 3: // Resistance
                    str_get_value = textBox_PresetResistance.Text;
                    f_nominal = device_nominal_resistance_max;
                    address = 503;
                    if (("" == str_get_value) || (null == str_get_value)) textBox_PresetResistance.Text = "0";
                    break;
                case 4: // OVP
                    str_get_value = textBox_OVP.Text;
                    f_nominal = device_nominal_voltage;
                    address = 550;
                    if (("" == str_get_value) || (null == str_get_value)) textBox_OVP.Text = "0";
                    break;
                case 5: // OCP
                    str_get_value = textBox_OCP.Text;
                    f_nominal = device_nominal_current;
                    address = 553;
                    if (("" == str_get_value) || (null == str_get_value)) textBox_OCP.Text = "0";
                    break;
                case 6: // OPP
                    str_get_value = textBox_OPP.Text;
                    f_nominal = device_nominal_power;
                    address = 556;
                    if (("" == str_get_value) || (null == str_get_value)) textBox_OPP.Text = "0";
                    break;
                default:
                    Debug.WriteLine("### Service ### textbox_send_command() Error!");
                    // An unknown type is logged and passed to show_original_preset_protection,
                    // which also only logs it, and nothing is sent.
                    show_original_preset_protection(type);
                    return;
            }
            str_get_value = str_get_value.Replace(wrong_dot_local, right_dot_local);
            if ((null == str_get_value) || ("" == str_get_value)) str_get_value = "0";

            float new_value = 0;
            try
            {
                // Text that still fails to parse, such as "1.2.3", restores the box from the
                // cached value and sends nothing.
                new_value = (float)Convert.ToDouble(str_get_value);
            }
            catch
            {
                Debug.WriteLine("### Service ### User enter value exception!");
                show_original_preset_protection(type);
                return;
            }
            GlobalVar.check_limit_for_new_enter_value(type, new_value, device_index); // *** check

            try
            {
                // The device receives the value as a ushort produced by RealValueToPercentValue,
                // so f_nominal must belong to the same quantity as the box. createMOBUSCommand
                // writes the frame into the 512-byte scratch buffer and returns its length. The
                // frame is then copied into an array of exactly that size, so only frame bytes are
                // sent.
                ushort percent_value = GlobalVar.RealValueToPercentValue(new_value, f_nominal);
                int byteQuantity = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 6, address, percent_value, temp);
                byte[] byteSend = new byte[byteQuantity];
                Array.Copy(temp, 0, byteSend, 0, byteQuantity);

                byte[] byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, byteSend);
                // With no reply, the box is left untouched. The typed text stays until the box
                // loses focus and its Leave handler reloads the cached preset.
                if (byteReceive == null)
                {
                    Debug.WriteLine("### Service ### textbox_send_command() byteReceive = null!");
                    return;
                }
                if (byteReceive[1] > 0x10) // device error reply
                {
                    // A rejected write puts the cached device value back in the box.
                    show_original_preset_protection(type);
                }
                else
                {
                    // Moving focus first lets the box's Leave handler reload the cached preset
                    // before the new value is written. As a result, the value just accepted is
                    // what stays on screen.
                    if (focus_disable) labDevice.Focus(); // lose the textbox focus
                    show_new_preset_protection(type, new_value);
                }
            }
            catch
            {
                // Exceptions from scaling, framing or sending are only logged, and the box keeps
                // whatever text it had.
                Debug.WriteLine("### Service ### textbox_send_command() exception!");
            }
        }

        private void textBox_PresetVoltage_KeyDown(object sender, KeyEventArgs e)
        {
            // The ReadOnly guard stops display mode from sending anything.
            if (textBox_PresetVoltage.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // prevent the "Ding-Dong" sound

                // Enter sends the voltage preset. Focus then returns to this box after every key,
                // even when a successful send has just moved it to labDevice.
                textbox_send_command(0, true); // textBox_PresetVoltage
            }

            textBox_PresetVoltage.Focus();
        }

        private void textBox_PresetCurrent_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_PresetCurrent.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // prevent the "Ding-Dong" sound

                // This follows the voltage handler, using type 1 so the current nominal and its
                // register are used.
                textbox_send_command(1, true); // textBox_PresetCurrent
            }

            textBox_PresetCurrent.Focus();
        }

        private void textBox_PresetPower_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_PresetPower.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // prevent the "Ding-Dong" sound

                // This follows the voltage handler, using type 2 for power.
                textbox_send_command(2, true); // textBox_PresetPower
            }

            textBox_PresetPower.Focus();
        }

        private void textBox_PresetResistance_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_PresetResistance.ReadOnly) return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // prevent the "Ding-Dong" sound

                // This follows the voltage handler, using type 3, which scales against
                // device_nominal_resistance_max.
                textbox_send_command(3, true); // textBox_PresetResistance
            }

            textBox_PresetResistance.Focus();
        }

        private void textBox_PresetVoltage_Leave(object sender, EventArgs e)
        {
            // Leaving the box drops any text that was not sent and shows the cached preset voltage
            // again, formatted against the nominal voltage.
            String str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, device_nominal_voltage, GlobalVar.mDeviceInfo.getPresetVoltage(device_index));
            textBox_PresetVoltage.Text = str_value;
        }

        private void textBox_PresetCurrent_Leave(object sender, EventArgs e)
        {
            // Leaving the box drops text that was not sent and shows the cached preset current
            // again.
            String str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, device_nominal_current, GlobalVar.mDeviceInfo.getPresetCurrent(device_index));
            textBox_PresetCurrent.Text = str_value;
        }

        private void textBox_PresetPower_Leave(object sender, EventArgs e)
        {
            // Leaving the box drops text that was not sent and shows the cached preset power
            // again.
            String str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, device_nominal_power, GlobalVar.mDeviceInfo.getPresetPower(device_index));
            textBox_PresetPower.Text = str_value;
        }

        private void textBox_PresetResistance_Leave(object sender, EventArgs e)
        {
            // Resistance is restored through refresh_preset_resistance, the same path
            // show_original_preset_protection uses for type 3.
            refresh_preset_resistance();
        }

        private void refresh_terminal_nominal_display()
        {
            // Both device reads run before the display calls that follow them, so the header spec,
            // the resistance box and the preset boxes are built after the reads finish. This is
            // called after the master-init dialog closes.
            GlobalVar.mDeviceInfo.read_all_device_status(device_index);
            labSpec.Text = GlobalVar.get_header_device_spec(device_index);
            GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
            refresh_preset_resistance();
            update_preset_textbox();
        }

        /// <summary>
        /// The button and both LEDs all call this method. It uses the same mask and alarm test as
        /// timer1_Tick to decide between acknowledging an alarm and toggling the output.
        /// </summary>
        private void onoff_button_click_event()
        {
            bool is_error_state = false;
            UInt32 state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
            if ((state & 0x3FFF8000u) != 0)
            {
                if (GlobalVar.is_alarm_set_for_detection(device_index))
                    is_error_state = true;
            }

            if (is_error_state)
            {
                // The reply to ACK_ALARM is not checked.
                byte[] byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, GlobalVar.ACK_ALARM);

                // remote_mode_error
                if ((state & 0x20000000u) != 0)
                {
                    // When this bit is also set in the state read before the acknowledge, a coil
                    // write is sent first. Only a good reply opens Settings_Master_Init as a modal
                    // dialog; the dialog is disposed after it closes, and then the nominal display
                    // and presets are read again.
                    ushort master_init_address = 0xFF00;
                    bool status = GlobalVar.write_single_coil(device_index, master_init_address, (ushort)(654));
                    if (!status) // Device reply error
                    {
                        Debug.WriteLine("### Service ### Master init cmd with error reply!");
                    }
                    else
                    {
                        Settings_Master_Init form_master_init = new Settings_Master_Init(device_index);
                        form_master_init.ShowDialog();
                        form_master_init.Dispose();

                        refresh_terminal_nominal_display();
                    }
                }
            }
            else
            {
                byte[] byteReceive = null;
                // The cached output flag sets the direction of the toggle: on sends DC_OUTPUT_OFF
                // and off sends DC_OUTPUT_ON.
                bool status_device_on = GlobalVar.mDeviceInfo.getOutput(device_index);
                // check key lock

                byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, GlobalVar.GET_STATUS);

                // A fresh status read gates the toggle. If bit 0x40 of byte 3 is set, a message is
                // shown and nothing is sent; a null reply is only logged and also sends nothing.
                if (byteReceive == null)
                {
                    Debug.WriteLine("### Service ### Read null status!");
                }
                else if (0x40 == (byteReceive[3] & 0x40))
                {
                    MessageBox.Show(GlobalVar.language_terminal_onoff_disabled);
                }
                else 
                {
                    if (status_device_on) // mdl_info_on == true --> turn_off
                    {
                        byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, GlobalVar.DC_OUTPUT_OFF);
                    }
                    else
                    {
                        byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, GlobalVar.DC_OUTPUT_ON);
                    }

                    // A missing reply, or a function byte above 0x10, is reported as the device
                    // not being in remote mode.
                    if ((byteReceive == null) || (byteReceive[1] > 0x10))
                    {
                        MessageBox.Show(GlobalVar.language_terminal_device_not_in_remote);
                    }
                }
            }
        }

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

        /// <summary>
        /// Reads a text register: the hex command string is turned into bytes and sent, then the
        /// reply is decoded as UTF-8 from offset 3 up to the zero byte that find_zero_byte_index
        /// locates. For example, a zero at index 8 decodes the five bytes at indexes 3 to 7. A null
        /// reply, or a zero index below 3, throws, and the method returns "".
        /// </summary>
        private String read_holding_reg_ascii_string(String command_string)
        {
            String str_float = "";
            int str_start_index = 3;
            try
            {
                byte[] byteSend = GlobalVar.ArabicNumStrToHexValue(command_string);
                byte[] byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, byteSend);
                int zero_index = GlobalVar.find_zero_byte_index(byteReceive);
                str_float = System.Text.Encoding.UTF8.GetString(byteReceive, str_start_index, (zero_index - str_start_index));
                return str_float;
            }
            catch
            {
                Debug.WriteLine("### Service ### read_holding_reg_ascii_string() exception! " + command_string);
                return str_float;
            } 
        }

        /// <summary>
        /// Reads a four-byte float nominal value and formats it with the same value as both range
        /// and value. For the resistance type, the device class is checked first.
        /// </summary>
        private String read_nominal_string(GlobalVar.Output_Type type, String command_string)
        {
            String str_string = "";
            try
            {
                // Checking
                if (GlobalVar.Output_Type.Resistance == type)
                {
                    int id = GlobalVar.mDeviceInfo.getClassID(device_index);
                    // When get_is_function_support(0, id) returns false for the device's class ID,
                    // "" is returned and no request is sent.
                    if (false == GlobalVar.get_is_function_support(0, id))
                    {
                        Debug.WriteLine("### Service ### Device does not support resistance." + command_string);
                        return str_string;
                    }
                }

                byte[] byteSend = GlobalVar.ArabicNumStrToHexValue(command_string);
                byte[] byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, byteSend);

                // Reply bytes 3 to 6 are reversed because BitConverter reads in host byte order,
                // which is little-endian on Windows PCs. For example, 42 C8 00 00 becomes 00 00 C8
                // 42, which reads as 100.0.
                byte[] temp = new byte[4];
                for (int i = 0; i < 4; i++) 
                {
                    temp[i] = byteReceive[3 + i];
                }
                Array.Reverse(temp);
                float nominal = BitConverter.ToSingle(temp, 0);

                str_string = GlobalVar.get_string_with_right_digit_point(type, nominal, nominal);
                return str_string;
            }
            catch
            {
                Debug.WriteLine("### Service ### read_nominal_string() exception! " + command_string);
                return str_string;
            }
        }

        /// <summary>
        /// Same path as read_nominal_string, but it returns the raw float. The result is 0 when
        /// resistance is unsupported or any step fails, such as a null or short reply.
        /// </summary>
        private float read_nominal_float(GlobalVar.Output_Type type, String command_string)
        {
            float nominal = 0;
            try
            {
                // Checking
                if (GlobalVar.Output_Type.Resistance == type)
                {
                    int id = GlobalVar.mDeviceInfo.getClassID(device_index);
                    if (false == GlobalVar.get_is_function_support(0, id))
                    {
                        Debug.WriteLine("### Service ### Device does not support resistance." + command_string);
                        return nominal;
                    }
                }

                byte[] byteSend = GlobalVar.ArabicNumStrToHexValue(command_string);
                byte[] byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, byteSend);

                byte[] temp = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    temp[i] = byteReceive[3 + i];
                }
                Array.Reverse(temp);
                nominal = BitConverter.ToSingle(temp, 0);
                return nominal;
            }
            catch
            {
                Debug.WriteLine("### Service ### read_nominal_float() exception! " + command_string);
                return nominal;
            }
        }

        private String read_mac_address(String command_string)
        {
            byte[] byteSend = null;
            byte[] byteReceive = null;
            String str_value = "";
            try
            {
                byteSend = GlobalVar.ArabicNumStrToHexValue(command_string);
                byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, byteSend);

                // Takes six bytes from offset 3 and writes each as two lowercase hex digits
                // followed by a hyphen. For example, 00 1a 2b 3c 4d 5e gives "00-1a-2b-3c-4d-5e".
                // Any failure returns "".
                byte[] macByte = new byte[6];
                for (int i = 0; i < 6; i++)
                {
                    macByte[i] = byteReceive[3 + i];
                }

                StringBuilder str = new StringBuilder(macByte.Length * 2);
                foreach (byte b in macByte)
                {
                    str.AppendFormat("{0:x2}", b);
                    str.AppendFormat("-");
                }
                str_value = str.ToString();
                // Every byte adds a trailing hyphen, so the last character is dropped.
                str_value = str_value.Remove(str_value.Length - 1);
            }
            catch
            {
                Debug.WriteLine("### Service ### Get MAC address exception!");
            }
            return str_value;
        }

        /// <summary>
        /// Returns the parsed 16-bit value only for a reply whose function byte is not above 0x10.
        /// A null reply, an error reply or an exception gives 0, which callers cannot tell apart
        /// from a real 0.
        /// </summary>
        private UInt16 read_holding_reg_uint16(String command_string)
        {          
            byte[] byteSend = null;
            byte[] byteReceive = null;
            UInt16 val = 0;
            try
            {
                byteSend = GlobalVar.ArabicNumStrToHexValue(command_string);
                byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, byteSend);
                if ((byteReceive == null) || (byteReceive[1] > 0x10))
                {
                    Debug.WriteLine("### Service ### read_holding_reg_uint16() reply error! " + command_string);
                }
                else
                {
                    val = GlobalVar.get_ushort_value(byteReceive);
                }
            }
            catch
            {
                Debug.WriteLine("### Service ### read_holding_reg_uint16() exception!");
            }
            return val;
        }

        /// <summary>
        /// Decodes four bytes from offset 3 in the same reversed order as read_nominal_float. A
        /// null or too-short reply throws, the exception is caught, and the method returns 0.
        /// </summary>
        private float read_holding_reg_float(String command_string)
        {
            byte[] byteSend = null;
            byte[] byteReceive = null;
            float val = 0;
            try
            {
                byteSend = GlobalVar.ArabicNumStrToHexValue(command_string);
                byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, byteSend);

                byte[] temp = new byte[4];
                for (int i = 0; i < 4; i++) temp[i] = byteReceive[3 + i];
                Array.Reverse(temp);
                val = BitConverter.ToSingle(temp, 0);
            }
            catch
            {
                Debug.WriteLine("### Service ### read_holding_reg_float() exception!");
            }
            return val;
        }

        private void button_data_download_Click(object sender, EventArgs e)
        {
            // All reads go to the device one after another on the UI thread before any box is
            // filled. Each helper catches its own failures, so a failed read leaves 0 or "" in its
            // field and the remaining reads still run.
            service_device_class = read_holding_reg_uint16(GlobalVar.GET_DEVICE_CLASS);
            service_device_type = read_holding_reg_ascii_string(GlobalVar.GET_DEVICE_TYPE);
            service_manufacturer = read_holding_reg_ascii_string(GlobalVar.GET_MANUFACTURER);
            service_manufacturer_address = read_holding_reg_ascii_string(GlobalVar.GET_MANUFACTURER_ADDRESS);
            service_manufacturer_zip = read_holding_reg_ascii_string(GlobalVar.GET_MANUFACTURER_ZIP);
            service_manufacturer_phone = read_holding_reg_ascii_string(GlobalVar.GET_MANUFACTURER_PHONE);
            service_manufacturer_website = read_holding_reg_ascii_string(GlobalVar.GET_MANUFACTURER_WEBSITE);

            service_nominal_voltage = read_nominal_float(GlobalVar.Output_Type.Voltage, GlobalVar.GET_NOMINAL_VOLTAGE);
            service_nominal_current = read_nominal_float(GlobalVar.Output_Type.Current, GlobalVar.GET_NOMINAL_CURRENT);
            service_nominal_power = read_nominal_float(GlobalVar.Output_Type.Power, GlobalVar.GET_NOMINAL_POWER);
            service_nominal_resistance_max = read_nominal_float(GlobalVar.Output_Type.Resistance, GlobalVar.GET_NOMINAL_RESISTANCE_MAX);
            service_nominal_resistance_min = read_nominal_float(GlobalVar.Output_Type.Resistance, GlobalVar.GET_NOMINAL_RESISTANCE_MIN);

            service_article_number = read_holding_reg_ascii_string(GlobalVar.GET_ARTICLE_NUM);
            service_serial_number = read_holding_reg_ascii_string(GlobalVar.GET_SERIAL_NUM);

            service_DR_current_select_filter = read_holding_reg_uint16(GlobalVar.GET_DR_SELECT_FILTER_CURRENT);
            service_DR_voltage_select_filter = read_holding_reg_uint16(GlobalVar.GET_DR_SELECT_FILTER_VOLTAGE);
            service_DR_power_select_filter = read_holding_reg_uint16(GlobalVar.GET_DR_SELECT_FILTER_POWER);

            service_OVP_adjust_time = read_holding_reg_uint16(GlobalVar.GET_ADJUST_OVP_TIME);
            service_OCP_adjust_time = read_holding_reg_uint16(GlobalVar.GET_ADJUST_OCP_TIME);
            service_OPP_adjust_time = read_holding_reg_uint16(GlobalVar.GET_ADJUST_OPP_TIME);

            service_mac_address = read_mac_address(GlobalVar.GET_MAC);

            ///////////////////////////////////////////////

            textBox_device_class.Text = service_device_class.ToString();
            textBox_device_type.Text = service_device_type;

            textBox_manufacturer.Text = service_manufacturer;
            textBox_manufacturer_address.Text = service_manufacturer_address;
            textBox_manufacturer_zipcode.Text = service_manufacturer_zip;
            textBox_manufacturer_phone_number.Text = service_manufacturer_phone;
            textBox_manufacturer_website.Text = service_manufacturer_website;

            String str_value;

            // Each nominal value is formatted using itself as the range, so its digits follow its
            // own size.
            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, service_nominal_voltage, service_nominal_voltage);
            textBox_nominal_voltage.Text = str_value;
            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, service_nominal_current, service_nominal_current);
            textBox_nominal_current.Text = str_value;
            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, service_nominal_power, service_nominal_power);
            textBox_nominal_power.Text = str_value;
            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, service_nominal_resistance_max, service_nominal_resistance_max);
            textBox_max_internal_resistance.Text = str_value;
            // The minimum resistance is formatted against the maximum, so both resistance boxes
            // use the same digit layout. When resistance is unsupported, both reads give 0.
            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, service_nominal_resistance_max, service_nominal_resistance_min);
            textBox_min_internal_resistance.Text = str_value;

            textBox_article_number.Text = service_article_number;
            textBox_serial_number.Text = service_serial_number;

            textBox_dr_current_select_filter.Text = service_DR_current_select_filter.ToString();
            textBox_dr_voltage_select_filter.Text = service_DR_voltage_select_filter.ToString();
            textBox_dr_power_select_filter.Text = service_DR_power_select_filter.ToString();

            textBox_adjustable_ovp_time.Text = service_OVP_adjust_time.ToString();
            textBox_adjustable_ocp_time.Text = service_OCP_adjust_time.ToString();
            textBox_adjustable_opp_time.Text = service_OPP_adjust_time.ToString();

            // The MAC text box shows "" when read_mac_address failed.
            textBox_lan_mac_address.Text = service_mac_address;
        }        
    }
}
