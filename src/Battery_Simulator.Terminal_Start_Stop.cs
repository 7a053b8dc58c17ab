/*
 * Drives the terminal part of the battery simulator window for the device at device_index: it
 * copies device state (remote, access, mode, error, output LEDs, charge or discharge status) into
 * labels and buttons, and turns clicks and NumericUpDown edits into Modbus writes. A preset edit
 * runs from a ValueChanged handler through battery_simu_numericUpDown_event_handler, which works
 * out the next value, into textbox_send_command, which writes the register and then shows either
 * the accepted value or the stored one. Stop saves the source and sink presets in
 * battery_simu_previous_preset_current_ps and _el and ramps the currents to zero. Start writes
 * those saved presets back before it switches the output on.
 */
#region "Battery Simulator and Ramp"

using System;
using System.Windows.Forms;
using System.Threading;


namespace Easy_Power
{
    public partial class Battery_Simulator : Form
    {
        #region "Battery Simulator"

        // New Battery Simulator 
        #region "Battery Simulator New System 2020"
        void battery_simu_set_battery_status_text()
        {
            // Builds the status text in three layers, and each later layer overrides the earlier
            // one. First comes the charging flag, then idle when the device reports an actual
            // current of exactly zero, then, in test mode, the sign of battery_simu_user_current.
            // Example: with test mode on, a user current of -2.5 and a device current of 0, the
            // result is discharging, because the test-mode branch runs last.
            string battery_status_string = "";
            float actual_current = GlobalVar.mDeviceInfo.getActualCurrent(device_index);

            if (battery_simu_charging)
                battery_status_string = GlobalVar.language_bs_charging;            
            else
                battery_status_string = GlobalVar.language_bs_discharging;
            // 1st: According to last issue key to set the battery status text;
            if (0 == actual_current)
                battery_status_string = GlobalVar.language_bs_idle;
            // 2nd: Overwrite by the user defined current in test mode.
            if (GlobalVar.battery_simu_test_mode)
            {
                if (0 == battery_simu_user_current) 
                {   battery_status_string = GlobalVar.language_bs_idle; }
                else if (battery_simu_user_current > 0)
                {   battery_status_string = GlobalVar.language_bs_charging; }
                else
                {
                    battery_status_string = GlobalVar.language_bs_discharging;
                }
            }           
            label_battery_simu_state.Text = GlobalVar.language_bs_simulation_state + ": " + battery_status_string;
        }

        /// <summary>
        /// Rebuilds the terminal area from device info in this order: master/slave state, the UIR
        /// or UIP label, output LEDs, mode, error and access text, the remote button, then the
        /// enable state, the input mode and the value texts. An exception in any step is logged and
        /// the steps after it are skipped, so those later controls keep their old values.
        /// </summary>
        void battery_simu_refresh_terminal_ui_by_status()
        {
            try
            {
                // 1. Master Slave Status
                battery_simu_refresh_master_slave_status();
                if (battery_simu_op_mode)
                    label_OP_Mode.Text = GlobalVar.language_general_uir;
                else
                    label_OP_Mode.Text = GlobalVar.language_general_uip;
                // Runs before the mode and error labels. It also makes both LED pictures visible
                // again after show_ack_alarm_without_led has hidden them.
                show_on_off_with_led();
                label_Mode.Text = GlobalVar.get_device_mode(device_index);
                label_Error.Text = GlobalVar.get_device_error(device_index);
                // The access mode is cached in battery_simu_accessMode. When it is 1, the remote
                // button below is disabled, so the user cannot switch a locally controlled device
                // to remote from this window.
                battery_simu_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                label_Access.Text = GlobalVar.get_access_string(battery_simu_accessMode);

                // 3. Remote and ON/OFF button status
                battery_simu_remote_on = GlobalVar.get_remote_on(device_index);
                // The caption offers the opposite action: while remote is on, the button reads
                // "remote off".
                if (battery_simu_remote_on) button_remote.Text = GlobalVar.language_terminal_remote_off;
                else button_remote.Text = GlobalVar.language_terminal_remote_on;
                if (battery_simu_accessMode == 1) // LOCAL
                    button_remote.Enabled = false;
                else button_remote.Enabled = true;
                // The on/off button and both LED pictures can be clicked only while remote is on.
                // onoff_button_click_event still checks the device's GET_STATUS reply on its own
                // before it toggles.
                button_OnOff.Enabled = battery_simu_remote_on;
                pictureBox_on_green.Enabled = battery_simu_remote_on;
                pictureBox_off_red.Enabled = battery_simu_remote_on;

                // 4. Enable or disable items by battery_simu_is_running and battery_simu_remote_on
                battery_simu_enable_ui_items_by_running_and_remote_status();
                battery_simu_set_input_mode_by_remote_and_status();
                battery_simu_refresh_value_text_without_checking_remote();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_refresh_terminal_ui_by_status() exception!");
            }
        }

        /// <summary>
        /// Replaces the on/off caption with an acknowledge-alarm caption and hides both LEDs.
        /// show_on_off_with_led restores the caption and makes the LEDs visible again.
        /// </summary>
        void show_ack_alarm_without_led()
        {
            try
            {
                button_OnOff.Text = GlobalVar.language_terminal_ack_alarm;
                pictureBox_on_green.Visible = false;
                pictureBox_off_red.Visible = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### show_ack_alarm_without_led() exception!");
            }
        }

        /// <summary>
        /// Maps the device mode to the button caption and the LED images. Modes 0 to 3 light the
        /// green LED and set the caption to "off". Mode 4 lights the red LED and sets the caption
        /// to "on". Any other mode is logged and then takes the green branch, because
        /// error_not_show keeps its initial value of true.
        /// </summary>
        void show_on_off_with_led()
        {
            try
            {
                bool error_not_show = true;
                pictureBox_on_green.Visible = true;
                pictureBox_off_red.Visible = true;

                int device_mode = GlobalVar.mDeviceInfo.getDeviceMode(device_index);
                switch (device_mode)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                            error_not_show = true;
                            break;
                    case 4:
                            error_not_show = false;
                            break;
                    default: System.Diagnostics.Debug.WriteLine("### Bat Simu ### show_on_off_with_led() device_mode error!"); break;
                }
                if (error_not_show)
                {
                    button_OnOff.Text = GlobalVar.language_general_off;
                    pictureBox_off_red.Image = (System.Drawing.Image)Properties.Resources.White1_Light_Icon;
                    pictureBox_on_green.Image = (System.Drawing.Image)Properties.Resources.Green_Light_Icon;
                }
                else
                {
                    button_OnOff.Text = GlobalVar.language_general_on;
                    pictureBox_off_red.Image = (System.Drawing.Image)Properties.Resources.Red_Light_Icon;
                    pictureBox_on_green.Image = (System.Drawing.Image)Properties.Resources.White1_Light_Icon;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### show_on_off_with_led() exception!");
            }
        }

        /// <summary>
        /// Toggles remote control. It reads the live remote state and then sends 0xFF00 to turn
        /// remote on when it is off, or 0x0000 to turn it off, which is the Modbus coil on/off
        /// convention. In demo mode or without a connection it returns silently. While
        /// battery_simu_is_running is true it only shows a message. The button caption is not
        /// changed here; battery_simu_refresh_terminal_ui_by_status sets it from the device's
        /// remote state.
        /// </summary>
        private void button_remote_Click(object sender, EventArgs e)
        {
            // import USB(RS232) MOBUS RC command
            ushort rc_command = 0;

            try
            {
                if (GlobalVar.boolDemoMode) return;
                if (false == GlobalVar.device_connect_ok) return;
                if (battery_simu_is_running)
                {
                    MessageBox.Show(GlobalVar.language_bs_please_stop_first);
                    return;
                }                    
                battery_simu_remote_on = GlobalVar.get_remote_on(device_index);
                battery_simu_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                if (false == battery_simu_remote_on)
                    rc_command = 0xFF00;
                else rc_command = 0x0000;
                // A failure is reported to the user only; nothing in this form changes in either
                // case.
                bool return_ok = GlobalVar.send_remote_command(device_index, rc_command);
                if (!return_ok)
                    MessageBox.Show(GlobalVar.language_terminal_can_not_set_remote);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### button_remote_Click() exception!");
            }
        }

        /// <summary>
        /// The button and both LED pictures share one handler, so all three act the same way.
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

        /// <summary>
        /// Acts as acknowledge-alarm when an alarm is pending, and as an output toggle otherwise.
        /// On the alarm path it sends ACK; only when the isolation bit is set does it also write
        /// coil 0x352 and, if that succeeds, open Settings_Master_Init modally and re-read the
        /// device. On the toggle path it first checks permission through a GET_STATUS query, waits
        /// 100 ms, then sends the output command opposite to the current output state.
        /// </summary>
        private void onoff_button_click_event()
        {
            try
            {
                // 0. Demo mode check
                if (GlobalVar.boolDemoMode) return;
                // As in button_remote_Click, nothing happens in demo mode or without a device
                // connection.
                if (false == GlobalVar.device_connect_ok) return;
                bool return_ok = true;

                // 1. Check if there is "alarm issued" or not:
                battery_simu_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
                bool b_alarm_issued_or_isolation = false;
                // Any bit in this mask counts as an alarm, but only when
                // is_alarm_set_for_detection also returns true. A set bit with detection off
                // leaves the click on the toggle path.
                if ((battery_simu_device_state & (uint)0x3FFF8000) != 0)
                {
                    // 1-1 Not apply for "output_wire_break_isolation" alarm!
                    if (GlobalVar.is_alarm_set_for_detection(device_index))
                        b_alarm_issued_or_isolation = true;
                }
                // 1-2 10000 series system alarm related        
                if (battery_simu_device_10000_support)
                {
                    // On devices flagged battery_simu_device_10000_support, the two lowest bits of
                    // the second state word also count as alarms, under the same detection check.
                    battery_simu_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);
                    if ((battery_simu_device_state_2 & 0x0003) != 0)
                    {
                        if (GlobalVar.is_alarm_set_for_detection(device_index))
                            b_alarm_issued_or_isolation = true;
                    }
                }

                // 1-3 we send ACK and do nothing else here.
                if (b_alarm_issued_or_isolation)
                {
                    // The ACK result is not checked. The isolation test below reuses the state
                    // word read at the start instead of reading it again.
                    GlobalVar.send_ack_alarm_command(device_index, 0xFF00);
                    // 1-4 send command to release isolation
                    if ((battery_simu_device_state & (uint)0x20000000) != 0)
                    {
                        // Only when it is an isolation alarm, we send master isolation release command.
                        ushort releaseUint16 = 0xFF00;
                        // 0xFF00 is the Modbus coil "on" value. The dialog and the display refresh
                        // run only when this write reports success; a failed write is only logged.
                        return_ok = GlobalVar.write_single_coil(device_index, releaseUint16, 0x352);
                        if (!return_ok)
                        {
                            System.Diagnostics.Debug.WriteLine("### Bat Simu ### Master init cmd with error reply!");
                        }
                        else
                        {   // Release OK:
                            Settings_Master_Init masterInit = new Settings_Master_Init(device_index);
                            // ShowDialog blocks until the user closes the dialog. After that the
                            // dialog is disposed and the nominal display is re-read from the
                            // device.
                            masterInit.ShowDialog();
                            masterInit.Dispose();
                            // Refresh Value.
                            refresh_terminal_nominal_display();
                        }
                    }
                }
                else
                {
                    // 2. No alarm, then we can send ON/OFF command;  
                    // We must check GET STATUS to see if there is a permission to set remote on off.
                    byte[] rec = null;
                    // Sends a fixed, pre-built command string. A missing reply, or a function byte
                    // above 0x10, counts as an error, and the toggle is refused. Modbus exception
                    // replies carry the function code with its high bit set, so they also fall
                    // above 0x10.
                    rec = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, "00 03 01 f9 00 02 14 17");
                    if (rec == null || rec[1] > 0x10)
                    {
                        System.Diagnostics.Debug.WriteLine("### Bat Simu ### GET_STATUS error!");
                        MessageBox.Show(GlobalVar.language_terminal_device_not_in_remote);
                        return;
                    }
                    // Byte 3 of the reply holds the state bits. When bit 0x40 is set, the toggle
                    // is refused with a message and no output command is sent.
                    byte device_state = rec[3];
                    if (0x40 == (device_state & 0x40))    // Rc pulled to high 
                    {
                        MessageBox.Show(GlobalVar.language_terminal_onoff_disabled);
                        return;
                    }
                    // After the pause, getOutput decides the command: an output that is on gets 0
                    // (off), and an output that is off gets 0xFF00 (on).
                    System.Threading.Thread.Sleep(100);
                    bool on_before = GlobalVar.mDeviceInfo.getOutput(device_index);
                    if (on_before) GlobalVar.send_output_command(device_index, 0);
                    else GlobalVar.send_output_command(device_index, 0xFF00);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### onoff_button_click_event() exception!");
            }
        }

        /// <summary>
        /// Re-reads all device status, the spec header and the preset and actual values, then
        /// refreshes the value texts. Through battery_simu_refresh_value_text, the preset controls
        /// are rewritten only while remote is off.
        /// </summary>
        void refresh_terminal_nominal_display()
        {
            try
            {
                // 1. refresh power system setup information box;
                GlobalVar.mDeviceInfo.read_all_device_status(device_index);
                // 2. refresh string memory (device_spec)
                labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                battery_simu_refresh_value_text();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### refresh_terminal_nominal_display() exception!");
            }
        }

        /// <summary>
        /// Writes one preset to the device. type selects the nominal value and the register: 7 is
        /// voltage at 500, 8 is source current at 501, 9 is sink current at 499, 10 is source power
        /// at 502, and 11 is sink power at 498. The value always comes from
        /// battery_simu_numeric_next_value, which battery_simu_numericUpDown_event_handler sets
        /// just before the call, so calling this without that step sends an old value. Any other
        /// type is logged, and the control is reset to the device's value.
        /// </summary>
        void textbox_send_command(int type, bool focus_disable)
        {
            byte[] sendData = new byte[512];
            string valueString = "";
            float valueNominal = 0;
            ushort valueAddress = 0;
            if (GlobalVar.boolDemoMode) return;
            if (false == GlobalVar.device_connect_ok) return;

            switch (type)
            {
                case 7:
                    valueString = battery_simu_numeric_next_value.ToString();
                    valueNominal = battery_simu_nominal_voltage;
                    valueAddress = 500;
                    if ("" == valueString) valueString = "0";
                    break;
                case 8:
                    valueString = battery_simu_numeric_next_value.ToString();
                    valueNominal = battery_simu_nominal_current;
                    valueAddress = 501;
                    if ("" == valueString) valueString = "0";
                    break;
                case 9:                    
                    valueString = battery_simu_numeric_next_value.ToString();
                    valueNominal = battery_simu_nominal_current;
                    valueAddress = 499;
                    if ("" == valueString) valueString = "0";
                    break;
                case 10:
                    valueString = battery_simu_numeric_next_value.ToString();
                    valueNominal = battery_simu_nominal_power;
                    valueAddress = 502;
                    if ("" == valueString) valueString = "0";
                    break;
                case 11:
                    valueString = battery_simu_numeric_next_value.ToString();
                    valueNominal = battery_simu_nominal_power;
                    valueAddress = 498;
                    if ("" == valueString) valueString = "0";
                    break;
                default:
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### textbox_send_command(PSB) type Error!");
                    show_original_preset_protection(type);
                    return;
            }
            // Do replace
            valueString = valueString.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
            if ("" == valueString) valueString = "0";
            // Check safety value problem
            float valueFloat = 0;
            try
            {
                valueFloat = (float)Convert.ToDouble(valueString);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### User enter value exception!");
                show_original_preset_protection(type);
                return;
            }          
            GlobalVar.multi_check_limit_for_new_enter_value(type, valueFloat, device_index);
            // Save previous preset value if it is > 0
            if (valueFloat > 0)
            {
                // Only positive values get here. Source (8) and sink (9) currents are kept as the
                // previous presets that battery_simu_send_start_cmd_new writes back before output
                // on, so entering 0 leaves the saved start current unchanged.
                if (8 == type)
                    battery_simu_previous_preset_current_ps = valueFloat;
                else if (9 == type)
                    battery_simu_previous_preset_current_el = valueFloat;
            }
            // 3. value check finish, we send command now
            try
            {
                // The real value is converted to device steps relative to its nominal value, then
                // packed into a function 6 (write single register) command for valueAddress.
                ushort valuePercentUint16 = GlobalVar.RealValueToPercentValue(valueFloat, valueNominal);
                // createMOBUSCommand fills the 512-byte scratch buffer and returns the command
                // length; only that many bytes are copied and sent.
                int command_length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 6, valueAddress, valuePercentUint16, sendData);
                byte[] sendData2 = new byte[command_length];
                System.Array.Copy(sendData, 0, sendData2, 0, command_length);
                byte[] byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, sendData2);
                // With no reply, the control keeps whatever value the user left in it; it is
                // neither confirmed nor reset.
                if (byteReceive == null)
                {
                    // 3.0 Received nothing from Device.
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### textbox_send_command() byteReceive = null!");
                    return;
                }
                // A function byte above 0x10 marks a rejected write, so the control is reset to
                // the preset stored in device info. Otherwise the control shows the value that was
                // just sent.
                if (byteReceive[1] > 0x10)
                {
                    // Set Value Error, Show Original Value and return;                    
                    show_original_preset_protection(type);
                }
                else
                {
                    show_new_preset_protection(type, valueFloat);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### textbox_send_command() exception!");
            }            
        }

        /// <summary>
        /// This function only use for numericupdown show preset protections!
        /// </summary>
        /// <param name="type"></param>
        void show_original_preset_protection(int type)
        {
            try
            {
                // Events are detached so that setting Value does not call the ValueChanged
                // handlers and send the value straight back to the device. They are reattached on
                // both the normal and the exception path. Each disable must be matched by exactly
                // one enable, because each extra enable adds another subscription, and the handler
                // would then run more than once per change.
                fg_numericupdown_event_disable();
                switch (type)
                {
                    case 7:
                        // Setting Value outside the control's Minimum to Maximum range throws
                        // ArgumentOutOfRangeException. The catch below then reattaches the events
                        // and leaves the control unchanged.
                        numericUpDown_preset_voltage_psb.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                        break;
                    case 8:
                        numericUpDown_preset_current_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                        break;
                    case 9:
                        numericUpDown_preset_current_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index);
                        break;
                    case 10:
                        numericUpDown_preset_power_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(device_index);
                        break;
                    case 11:
                        numericUpDown_preset_power_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower_sink(device_index);
                        break;
                    default: System.Diagnostics.Debug.WriteLine("### Bat Simu ### show_original_preset_protection(PSB) type error!"); break;
                }
                fg_numericupdown_event_enable();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### show_original_preset_protection() exception!");
                fg_numericupdown_event_enable();
            }
        }

        // This function only use for numericupdown show preset protections!
        void show_new_preset_protection(int type, float new_value)
        {
            try
            {
                fg_numericupdown_event_disable();
                switch (type)
                {
                    // Uses the same type-to-control mapping as show_original_preset_protection,
                    // but shows the value just accepted instead of re-reading device info.
                    case 7: numericUpDown_preset_voltage_psb.Value = (decimal)new_value; break;
                    case 8: numericUpDown_preset_current_psb_source.Value = (decimal)new_value; break;
                    case 9: numericUpDown_preset_current_psb_sink.Value = (decimal)new_value; break;
                    case 10: numericUpDown_preset_power_psb_source.Value = (decimal)new_value; break;
                    case 11: numericUpDown_preset_power_psb_sink.Value = (decimal)new_value; break;
                    default: System.Diagnostics.Debug.WriteLine("### Bat Simu ### show_new_preset_protection(PSB) error"); break;
                }
                fg_numericupdown_event_enable();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### show_new_preset_protection() exception!");
                fg_numericupdown_event_enable();
            }
        }

        /// <summary>
        /// Start sequence, in order: remote on; the saved source current to register 501; the saved
        /// sink current to 499; the first simulated voltage to 500; output on; then
        /// Start_Battery_Simu, and battery_simu_is_running is set to true. A failed current write
        /// is only logged. A failed remote, voltage or output command returns false before the
        /// simulation is marked running. Each step is followed by a 50 ms pause.
        /// </summary>
        bool battery_simu_send_start_cmd_new()
        {
            try
            {
                byte[] sendData = new byte[512];
                bool return_ok;
                byte[] rec_data = null;
                ushort actual_adjust_steps = 0;
                // 1. RC must be enabled first
                return_ok = GlobalVar.send_remote_command(device_index, 0xFF00);
                if (!return_ok) return false;
                Thread.Sleep(50);
                // 2. We set positive current to device first;
                actual_adjust_steps = GlobalVar.RealValueToPercentValue(battery_simu_previous_preset_current_ps, battery_simu_nominal_current);
                return_ok = GlobalVar.write_single_register(device_index, actual_adjust_steps, 501);
                if (!return_ok)
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### Start: Send CMD MOD_ADDR_SET_CUR error!");
                Thread.Sleep(50);
                // 3. We set negative current to device first;   
                actual_adjust_steps = GlobalVar.RealValueToPercentValue(battery_simu_previous_preset_current_el, battery_simu_nominal_current);
                return_ok = GlobalVar.write_single_register(device_index, actual_adjust_steps, 499);
                if (!return_ok)
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### Start Send CMD MOD_ADDR_SET_CUR_SINK error!");
                Thread.Sleep(50);
                // 4. Set preset voltage to ps.
                float first_voltage = GlobalVar.mDeviceInfo.battery_simu_device_get_first_voltage(device_index);
                float nominal_voltage = battery_simu_nominal_voltage;

                ushort USER_SET_ADDR = 500;
                actual_adjust_steps = GlobalVar.RealValueToPercentValue(first_voltage, nominal_voltage);
                int command_length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 6, USER_SET_ADDR, actual_adjust_steps, sendData);
                byte[] sendData2 = new byte[command_length];
                System.Array.Copy(sendData, 0, sendData2, 0, command_length);
                rec_data = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, sendData2);
                // When the voltage write fails, remote stays on, the output is not switched on,
                // and false is returned.
                if (rec_data == null || rec_data[1] > 0x10)
                {
                    // 4.1 Setting error, do nothing;
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### First MOD_ADDR_SET_VOL byteReceive = null!");
                    return false;
                }
                else
                {   // Wait 50ms
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### Set preset voltage to {0} before output on.", first_voltage);
                    Thread.Sleep(50);
                }
                // 5. Then we send output on command now.
                return_ok = GlobalVar.send_output_command(device_index, 0xFF00);
                if (!return_ok)
                {
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### Start: DC_OUTPUT_ON CMD reply error!");
                    return false;
                }
                // Once battery_simu_is_running is true, the remote button refuses to toggle, and
                // the voltage preset handler ignores changes.
                GlobalVar.mDeviceInfo.Start_Battery_Simu(device_index);
                battery_simu_is_running = true;
                label_battery_simu_state.Focus();
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_send_start_cmd_new() exception!");
                return false;
            }
        }

        /// <summary>
        /// Stop sequence, in order: remote on; save the current source and sink presets; ramp both
        /// currents down; write an explicit zero to each register; output off; then
        /// Stop_Battery_Simu, and battery_simu_is_running is cleared. Write failures are only
        /// logged, so the method returns true unless an exception is thrown.
        /// </summary>
        bool battery_simu_send_stop_cmd_new()
        {
            try
            {
                ushort actual_adjust_steps = 0;
                // Remote is switched on first, as in the start sequence. A failure here is only
                // logged, and the ramp still runs.
                bool return_ok = GlobalVar.send_remote_command(device_index, 0xFF00);
                if (!return_ok) System.Diagnostics.Debug.WriteLine("### Bat Simu ### Stop remote on error!");
                Thread.Sleep(20);             
                // 1-1 Set positive current to device first;      
                float low_current=  GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                float low_current_el = GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index);

                // Ramp the currents down in 20 steps.
                float step_low = low_current / 20.0f;
                // Each step is one twentieth of the starting preset. Example: a source preset of
                // 10 A gives a step of 0.5, so the loop writes 9.5, 9.0 and so on down to 0.5 (19
                // writes), and exits when the value reaches 0. A sink preset of 4 A steps down by
                // 0.2 in the same passes. With a source preset of 0 the loop is skipped, and only
                // the zero writes below run.
                float step_low_el = low_current_el / 20.0f;
                float new_current_ps = low_current - step_low;
                float new_current_el = low_current_el - step_low_el;
                // Save previous preset value
                battery_simu_previous_preset_current_ps = low_current;
                // Both presets are saved before the ramp, so the next start restores the values
                // the user had, not the zeros written here.
                battery_simu_previous_preset_current_el = low_current_el;
                // Only the source current controls when the loop ends. The sink current is stepped
                // down in the same passes.
                while (new_current_ps > 0)
                {
                    actual_adjust_steps = GlobalVar.RealValueToPercentValue(new_current_ps, battery_simu_nominal_current);
                    return_ok = GlobalVar.write_single_register(device_index, actual_adjust_steps, 501);
                    if (!return_ok)
                        System.Diagnostics.Debug.WriteLine("### Bat Simu ### Stop: Send CMD MOD_ADDR_SET_CUR error!");
                    Thread.Sleep(20);
                    // 1-2 Set negative current to device first;   
                    actual_adjust_steps = GlobalVar.RealValueToPercentValue(new_current_el, battery_simu_nominal_current);
                    return_ok = GlobalVar.write_single_register(device_index, actual_adjust_steps, 499);
                    if (!return_ok)
                        System.Diagnostics.Debug.WriteLine("### Bat Simu ### Stop Send CMD MOD_ADDR_SET_CUR_SINK error!");
                    Thread.Sleep(20);                    
                    new_current_ps -= step_low;
                    new_current_el -= step_low_el;
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### Stop: new_current_el = {0}", new_current_el);
                }
                // The loop's last write is one step above zero, so zero is written to both
                // registers here before output off.
                new_current_ps = 0; new_current_el = 0;
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### Stop: new_current_el = {0}", new_current_el);
                actual_adjust_steps = GlobalVar.RealValueToPercentValue(new_current_ps, battery_simu_nominal_current);
                return_ok = GlobalVar.write_single_register(device_index, actual_adjust_steps, 501);
                if (!return_ok)
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### Stop: Send CMD MOD_ADDR_SET_CUR error!");
                Thread.Sleep(20);
                // 1-2 Set negative current to device first;   
                actual_adjust_steps = GlobalVar.RealValueToPercentValue(new_current_el, battery_simu_nominal_current);
                return_ok = GlobalVar.write_single_register(device_index, actual_adjust_steps, 499);
                if (!return_ok)
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### Stop Send CMD MOD_ADDR_SET_CUR_SINK error!");
                Thread.Sleep(20);
                // 2 Send output off command. 
                return_ok = GlobalVar.send_output_command(device_index, 0x0000);
                // Stop_Battery_Simu and clearing the running flag happen whether or not output off
                // succeeded.
                if (!return_ok) System.Diagnostics.Debug.WriteLine("### Bat Simu ### Stop output off error!");
                // 3 Batter simulator: Internal process:
                GlobalVar.mDeviceInfo.Stop_Battery_Simu(device_index);
                battery_simu_is_running = false;
                label_battery_simu_state.Focus();
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_send_stop_cmd_new() exception!");
                return false;
            }
        }

        /// <summary>
        /// Copies the checkbox state into GlobalVar.load_config_when_start_fendarex and saves it as
        /// "1" or "0" under SETUP/LOAD_WHEN_START in cmd.ini, in the device_info folder under
        /// USER_PUBLIC_DOC. The in-memory flag is set first, so it changes even if the INI write
        /// throws.
        /// </summary>
        private void checkBox_battery_simu_load_config_CheckedChanged(object sender, EventArgs e)
        {
            string cmd_saved = "";

            GlobalVar.load_config_when_start_fendarex = checkBox_battery_simu_load_config.Checked;
            if (GlobalVar.load_config_when_start_fendarex)
                cmd_saved = "1";
            else
                cmd_saved = "0";
            // save Load_configuration.
            try
            {
                INIHelper iniHelp = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
                iniHelp.Write("SETUP", "LOAD_WHEN_START", cmd_saved);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### checkBox_battery_simu_load_config_CheckedChanged() exception!");
            }
        }

        /// <summary>
        /// Allows only one graph window at a time. my_Graph_Battery_Simu is non-null while the
        /// window is open, and Graph_Battery_Simu_Close_Event clears it so that the next click can
        /// open a new window.
        /// </summary>
        private void pictureBox_graph_Click(object sender, EventArgs e)
        {
            try
            {
                if (my_Graph_Battery_Simu != null)
                    MessageBox.Show(GlobalVar.language_graph_already_open);
                else
                {
                    my_Graph_Battery_Simu = new Graph_Battery_Simu(device_index, battery_simu_battery_type);
                    my_Graph_Battery_Simu.CloseEvent += new Graph_Battery_Simu.CloseEventHandler(Graph_Battery_Simu_Close_Event);
                    my_Graph_Battery_Simu.Show();
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### pictureBox_graph_Click() exception!");
            }            
        }

        /// <summary>
        /// Clears the window reference whatever e.graph_close holds.
        /// </summary>
        private void Graph_Battery_Simu_Close_Event(object sender, CloseEventArgs e)
        {
            bool Flag = e.graph_close;
            my_Graph_Battery_Simu = null;            
        }
       

        #region new numericupdown events
        /// <summary>
        /// Works out the next preset value from a NumericUpDown change and sends it. It does
        /// nothing when config_close_type is 2 or remote is off. The control's Value is compared
        /// with the parsed text: a Value above the text is taken as an up-arrow click and a Value
        /// below as a down-arrow click. Equal values, or text that holds the wrong decimal
        /// separator, count as typed entry.
        /// </summary>
        private void battery_simu_numericUpDown_event_handler(int type)
        {
            try
            {
                decimal display_value = 0;
                decimal display_value_change = 0;
                decimal valueNext = 0;
                string sValue = "";
                Decimal valueTyped = 0, mMax = 0, mMin = 0;
                if (2 == GlobalVar.config_close_type) return;
                if (false == battery_simu_remote_on) return;
                switch (type)
                {
                    case 7:
                        sValue = numericUpDown_preset_voltage_psb.Text;
                        display_value = numericUpDown_preset_voltage_psb.Value;
                        mMax = numericUpDown_preset_voltage_psb.Maximum;
                        mMin = numericUpDown_preset_voltage_psb.Minimum;
                        break;
                    case 8:
                        sValue = numericUpDown_preset_current_psb_source.Text;
                        display_value = numericUpDown_preset_current_psb_source.Value;
                        mMax = numericUpDown_preset_current_psb_source.Maximum;
                        mMin = numericUpDown_preset_current_psb_source.Minimum;
                        break;
                    case 9:
                        sValue = numericUpDown_preset_current_psb_sink.Text;
                        display_value = numericUpDown_preset_current_psb_sink.Value;
                        mMax = numericUpDown_preset_current_psb_sink.Maximum;
                        mMin = numericUpDown_preset_current_psb_sink.Minimum;
                        break;
                    case 10:
                        sValue = numericUpDown_preset_power_psb_source.Text;
                        display_value = numericUpDown_preset_power_psb_source.Value;
                        mMax = numericUpDown_preset_power_psb_source.Maximum;
                        mMin = numericUpDown_preset_power_psb_source.Minimum;
                        break;
                    case 11:
                        sValue = numericUpDown_preset_power_psb_sink.Text;
                        display_value = numericUpDown_preset_power_psb_sink.Value;
                        mMax = numericUpDown_preset_power_psb_sink.Maximum;
                        mMin = numericUpDown_preset_power_psb_sink.Minimum;
                        break;
                    default: System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_numericUpDown_event_handler() type error psb"); break;
                }

                // Text that holds the wrong separator counts as typed input. The separator is
                // swapped before Convert.ToDecimal so the text parses under the current culture.
                // Unparsable text throws into the catch, and nothing is sent.
                bool isUserTyped = sValue.Contains(GlobalVar.os_wrong_decimal_point);
                sValue = sValue.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                valueTyped = Convert.ToDecimal(sValue);
                if (false == battery_simu_remote_on)
                {
                    battery_simu_refresh_preset_value_text();
                    return;
                }
                //此处为判断是不是+-触发
                if (display_value > valueTyped) battery_simu_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Up;
                if (display_value < valueTyped) battery_simu_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Down;
                if (display_value == valueTyped) battery_simu_numeric_event_type = GlobalVar.Up_Down_Event_Type.Enter_text;
                if (isUserTyped) battery_simu_numeric_event_type = GlobalVar.Up_Down_Event_Type.Enter_text;
                //此处进行numericUpDown界面变化和值的设置
                if (battery_simu_numeric_event_type == GlobalVar.Up_Down_Event_Type.Click_Up)
                {
                    // The step comes from numeric_get_up_down_increment, based on the text and the
                    // caret position. It is added to the text value, not to Value, and the sum is
                    // capped at Maximum. Example: text 12.00 with a step of 0.01 gives 12.01.
                    display_value_change = GlobalVar.numeric_get_up_down_increment(sValue, battery_simu_numeric_caret_position);
                    valueNext = valueTyped + display_value_change;
                    if (valueNext > mMax)
                        valueNext = mMax;
                    battery_simu_numeric_next_value = valueNext;
                    // Adjust caret position before value changed;
                    bool overflow = GlobalVar.numeric_up_down_digit_increase(valueTyped, valueNext);
                    if (overflow)
                    {
                        // 修正第一个小数点前，进位后仍然保持一个数字。
                        if (battery_simu_numeric_caret_position == 0)
                            battery_simu_numeric_caret_position += 2;
                        else battery_simu_numeric_caret_position++;
                    }
                }
                else if (GlobalVar.Up_Down_Event_Type.Click_Down == battery_simu_numeric_event_type)
                {
                    // Down mirrors up. The same increment is subtracted and the result is floored
                    // at Minimum. The caret moves left by one only when it is past position 0 and
                    // numeric_up_down_digit_decrease returns true.
                    display_value_change = GlobalVar.numeric_get_up_down_increment(sValue, battery_simu_numeric_caret_position);
                    valueNext = valueTyped - display_value_change;
                    if (valueNext < mMin) valueNext = mMin;
                    battery_simu_numeric_next_value = valueNext;
                    if (battery_simu_numeric_caret_position > 0)
                    {
                        bool overflow = GlobalVar.numeric_up_down_digit_decrease(valueTyped, valueNext);
                        if (overflow) battery_simu_numeric_caret_position--;
                    }
                }
                else if (GlobalVar.Up_Down_Event_Type.Enter_text == battery_simu_numeric_event_type)
                {
                    // Typed entry is sent as parsed, with no clamping in this method.
                    battery_simu_numeric_next_value = valueTyped;
                }
                textbox_send_command(type, true);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_numericUpDown_event_handler() exception!");
            }
        }

        /// <summary>
        /// Always rewrites the preset controls, even under remote.
        /// battery_simu_refresh_terminal_ui_by_status calls this version.
        /// </summary>
        private void battery_simu_refresh_value_text_without_checking_remote()
        {
            battery_simu_refresh_actual_value_text();
            battery_simu_refresh_preset_value_text();            
        }

        /// <summary>
        /// Unlike the version above, this rewrites the preset controls only while remote is off, so
        /// values the user is editing under remote are not overwritten by this refresh.
        /// </summary>
        private void battery_simu_refresh_value_text()
        {
            battery_simu_refresh_actual_value_text();
            if (false == battery_simu_remote_on)
                battery_simu_refresh_preset_value_text();
        }

        void battery_simu_refresh_actual_value_text()
        {
            try
            {
                labActualVoltage_psb.Text = GlobalVar.get_actual_voltage_string(device_index);
                labActualCurrent_psb.Text = GlobalVar.get_actual_current_psb_string(device_index);
                labActualPower_psb.Text = GlobalVar.get_actual_power_psb_string(device_index);
                // In test mode the current label shows battery_simu_user_current, formatted
                // against the nominal current, instead of the device's reading. Voltage and power
                // still come from the device.
                if (GlobalVar.battery_simu_test_mode)
                    labActualCurrent_psb.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, battery_simu_nominal_current, battery_simu_user_current);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_refresh_actual_value_text() exception!");
            }
        }

        /// <summary>
        /// Detaches the five preset ValueChanged handlers. Removing a handler that is not attached
        /// does nothing in C#, so calling this twice is harmless.
        /// </summary>
        void fg_numericupdown_event_disable()
        {
            try
            {
                numericUpDown_preset_voltage_psb.ValueChanged -= new EventHandler(numericUpDown_preset_voltage_psb_ValueChanged);
                numericUpDown_preset_current_psb_source.ValueChanged -= new EventHandler(numericUpDown_preset_current_psb_source_ValueChanged);
                numericUpDown_preset_current_psb_sink.ValueChanged -= new EventHandler(numericUpDown_preset_current_psb_sink_ValueChanged);
                numericUpDown_preset_power_psb_source.ValueChanged -= new EventHandler(numericUpDown_preset_power_psb_source_ValueChanged);
                numericUpDown_preset_power_psb_sink.ValueChanged -= new EventHandler(numericUpDown_preset_power_psb_sink_ValueChanged);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### fg_numericupdown_event_disable() exception!");
            }
        }

        /// <summary>
        /// Each call adds one subscription per control, so it must follow exactly one call to
        /// fg_numericupdown_event_disable.
        /// </summary>
        void fg_numericupdown_event_enable()
        {
            try
            {
                numericUpDown_preset_voltage_psb.ValueChanged += new EventHandler(numericUpDown_preset_voltage_psb_ValueChanged);
                numericUpDown_preset_current_psb_source.ValueChanged += new EventHandler(numericUpDown_preset_current_psb_source_ValueChanged);
                numericUpDown_preset_current_psb_sink.ValueChanged += new EventHandler(numericUpDown_preset_current_psb_sink_ValueChanged);
                numericUpDown_preset_power_psb_source.ValueChanged += new EventHandler(numericUpDown_preset_power_psb_source_ValueChanged);
                numericUpDown_preset_power_psb_sink.ValueChanged += new EventHandler(numericUpDown_preset_power_psb_sink_ValueChanged);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### fg_numericupdown_event_enable() exception!");
            }
        }

        /// <summary>
        /// Loads all five presets from device info into the controls with events detached. If one
        /// assignment throws, the controls after it keep their old values, and the catch reattaches
        /// the events.
        /// </summary>
        void battery_simu_refresh_preset_value_text()
        {
            try
            {
                fg_numericupdown_event_disable();
                //psb
                numericUpDown_preset_voltage_psb.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                numericUpDown_preset_current_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                numericUpDown_preset_current_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index);
                numericUpDown_preset_power_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(device_index);
                numericUpDown_preset_power_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower_sink(device_index);
                fg_numericupdown_event_enable();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_refresh_preset_value_text() exception!");
                fg_numericupdown_event_enable();
            }
        }
        
        /// <summary>
        /// Handles voltage preset changes. It ignores changes while the simulation runs, which the
        /// current handlers below do not check, and while another change is being handled, through
        /// battery_simu_numeric_value_change_busy. Controls[1] of a NumericUpDown is its edit box,
        /// and its SelectionStart is saved as the caret position that sets the step size.
        /// Afterwards, DecimalPlaces is reassigned to itself so the control reformats its text, and
        /// the caret is put back.
        /// </summary>
        private void numericUpDown_preset_voltage_psb_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (battery_simu_is_running) return;
                if (battery_simu_numeric_value_change_busy) return;
                battery_simu_numeric_value_change_busy = true;
                NumericUpDown numericUpDown = sender as NumericUpDown;
                TextBoxBase textbox = numericUpDown.Controls[1] as TextBoxBase;
                battery_simu_numeric_caret_position = textbox.SelectionStart;
                battery_simu_numericUpDown_event_handler(7);
                numericUpDown.DecimalPlaces = numericUpDown.DecimalPlaces;
                numericUpDown.Select(battery_simu_numeric_caret_position, 0);
                // The busy flag is cleared on both paths. If it stayed set, the three preset
                // handlers would ignore every later change.
                battery_simu_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### numericUpDown_preset_voltage_psb_ValueChanged() exception!");
                battery_simu_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Follows the same steps as the voltage handler, for the sink current (type 9). A positive
        /// value sent here becomes battery_simu_previous_preset_current_el.
        /// </summary>
        private void numericUpDown_preset_current_psb_sink_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (battery_simu_numeric_value_change_busy) return;
                battery_simu_numeric_value_change_busy = true;
                NumericUpDown numericUpDown = sender as NumericUpDown;
                TextBoxBase textbox = numericUpDown.Controls[1] as TextBoxBase;
                battery_simu_numeric_caret_position = textbox.SelectionStart;
                battery_simu_numericUpDown_event_handler(9);
                numericUpDown.DecimalPlaces = numericUpDown.DecimalPlaces;
                numericUpDown.Select(battery_simu_numeric_caret_position, 0);
                battery_simu_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### numericUpDown_preset_current_psb_sink_ValueChanged() exception!");
                battery_simu_numeric_value_change_busy = false;
            }
        }    

        /// <summary>
        /// Follows the same steps for the source current (type 8). A positive value sent here
        /// becomes battery_simu_previous_preset_current_ps.
        /// </summary>
        private void numericUpDown_preset_current_psb_source_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (battery_simu_numeric_value_change_busy) return;
                battery_simu_numeric_value_change_busy = true;
                NumericUpDown numericUpDown = sender as NumericUpDown;
                TextBoxBase textbox = numericUpDown.Controls[1] as TextBoxBase;
                battery_simu_numeric_caret_position = textbox.SelectionStart;
                battery_simu_numericUpDown_event_handler(8);
                numericUpDown.DecimalPlaces = numericUpDown.DecimalPlaces;
                numericUpDown.Select(battery_simu_numeric_caret_position, 0);
                battery_simu_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### numericUpDown_preset_current_psb_source_ValueChanged() exception!");
                battery_simu_numeric_value_change_busy = false;
            }
        }


        #endregion

        #endregion "Battery Simulator New System"

        #endregion "Battery Simulator"
    }
}
#endregion
