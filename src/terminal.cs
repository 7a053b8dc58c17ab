/*
 * Shows and drives a terminal window for one power device, picked by device_index. The window
 * keeps a timestamped Modbus hex log and sends hand-built Modbus frames. timer1_Tick polls the
 * device state into terminal_* fields, and terminal_refresh_ui_by_status_change compares them with
 * the *_previous copies to update labels, buttons and LED pictures only where something changed.
 * The tick then copies the current values into the *_previous fields, so the refresh must run
 * before that copy. Free-work frames are built from the text boxes, sent through
 * GlobalVar.mDeviceInfo, and echoed to the hex and ASCII logs.
 */
#define DEBUG

using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace Easy_Power
{
    public partial class Terminal : Form
    {
        /// <summary>
        /// Adds an outgoing frame to the hex log as a green timestamp with a "[TX]" tag, followed
        /// by the frame in blue. Unlike ModBus_Rx it does not move the caret or scroll. Any
        /// exception is only written to the debug output, so a failed log entry never reaches the
        /// caller.
        /// </summary>
        private void ModBus_Tx(string aModBus_String)
        {
            try
            {
                aModBus_String = aModBus_String.ToUpper();
                // The log is cleared whenever the new frame would push it past MaxLength, so old
                // lines are dropped all at once. For example, with MaxLength 1000, 990 characters
                // already shown and a 20-character frame, the box is emptied first. Only the frame
                // length is counted, not the timestamp prefix added below.
                if (this.richTextBox_Hex.Text.Length + aModBus_String.Length > this.richTextBox_Hex.MaxLength)
                {
                    this.richTextBox_Hex.Clear();
                }

                // SelectionColor applies to text appended after it is set, so each colour must be
                // set just before its AppendText.
                richTextBox_Hex.SelectionColor = Color.Green;
                richTextBox_Hex.AppendText(DateTime.Now.ToString("dd.MM.yyyy  HH:mm:ss.fff  ") + " [TX] -  ");
                richTextBox_Hex.SelectionColor = Color.Blue;
                richTextBox_Hex.AppendText(aModBus_String + "\n");
            }
            catch
            {
                Debug.WriteLine("### Terminal ### ModBus_Tx() exception!");
            }
        }

        /// <summary>
        /// Adds an incoming frame to the hex log in red after a green "[RX]" timestamp, then
        /// scrolls to the end. When Modbus compliance is both supported and enabled and the reply
        /// is a function-1 frame, the shown text is replaced by the converted form. Exceptions,
        /// including ones from parsing or indexing a short frame, are caught and only logged to
        /// debug output.
        /// </summary>
        private void ModBus_Rx(string aModBus_String)
        {
            try
            {
                byte[] modbus_data_send = null;
                byte[] modbus_data_receive = null;
                int modbus_data_index = 0;
                string str = "";

                // Only the exact empty string takes this branch. It adds no log line and just
                // scrolls to the end. A single space, as btnFreeWorkSend_Click passes for a
                // missing reply, goes on to the parsing below.
                if ("" == aModBus_String)
                {
                    Debug.WriteLine("### Terminal ### ModBus_Rx receives nothing!");
                    this.richTextBox_Hex.SelectionStart= this.richTextBox_Hex.TextLength -1;
                    this.richTextBox_Hex.ScrollToCaret();
                    return;
                }

                if (this.richTextBox_Hex.Text.Length + aModBus_String.Length > this.richTextBox_Hex.MaxLength)
                {
                    this.richTextBox_Hex.Clear();
                }

                // The string is parsed into bytes so the function code at index 1 can be checked.
                // Index 0 holds the slave address.
                modbus_data_send = GlobalVar.ArabicNumStrToHexValue(aModBus_String);

                // Both flags are read again on every call rather than cached, so a change to the
                // device setting takes effect on the next received frame.
                terminal_modbus_compliance_support = GlobalVar.mDeviceInfo.getModbusComplianceSupport(device_index);
                terminal_modbus_compliance_enable = GlobalVar.mDeviceInfo.getModbusComplianceEnable(device_index);

                // Conversion happens only when all three conditions hold. The reply must be
                // function code 1, which Modbus uses for reading coils. The converted reply goes
                // into a fixed 6-byte buffer and is turned back into a trimmed hex string, so the
                // log shows that form instead of the raw reply.
                if (true == terminal_modbus_compliance_support && true == terminal_modbus_compliance_enable && 1 == modbus_data_send[1])
                {
                    modbus_data_index = 6;
                    modbus_data_receive = new byte[modbus_data_index];
                    GlobalVar.read_coil_convert_to_new_protocol(modbus_data_send, modbus_data_receive);
                    str = GlobalVar.ByteArrayToString(modbus_data_receive);
                    str = str.Trim();
                    aModBus_String = str;
                }

                aModBus_String = aModBus_String.ToUpper();
                richTextBox_Hex.SelectionColor = Color.Green;
                richTextBox_Hex.AppendText(DateTime.Now.ToString("dd.MM.yyyy  HH:mm:ss.fff  ") + " [RX] -  ");
                richTextBox_Hex.SelectionColor = Color.Red;
                richTextBox_Hex.AppendText(aModBus_String + "\n");

                // Putting the caret one character before the end and calling ScrollToCaret keeps
                // the newest line in view.
                this.richTextBox_Hex.SelectionStart = this.richTextBox_Hex.TextLength - 1;
                this.richTextBox_Hex.ScrollToCaret();
            }
            catch
            {
                Debug.WriteLine("### Terminal ### ModBus_Rx() exception!");
            }
        }

        /// <summary>
        /// Used when an alarm must be acknowledged. The on/off button shows the acknowledge text
        /// and both LED pictures are hidden. show_on_off_with_led makes the pictures visible again.
        /// </summary>
        private void show_ack_alarm_without_led()
        {
            button_OnOff.Text = GlobalVar.language_terminal_ack_alarm;
            pictureBox_on_green.Visible = false;
            pictureBox_off_red.Visible = false;
        }

        /// <summary>
        /// Sets the on/off button text and the two LED images from the mode number returned by
        /// getDeviceMode. Modes 0 to 3 take the first branch, mode 4 takes the second, and any
        /// other value is logged. An unknown mode keeps b_off at its initial true, so it is shown
        /// the same way as modes 0 to 3.
        /// </summary>
        private void show_on_off_with_led()
        {
            pictureBox_on_green.Visible = true;
            pictureBox_off_red.Visible = true;

            bool b_off = true;
            int device_state_mode = GlobalVar.mDeviceInfo.getDeviceMode(device_index);
            switch (device_state_mode)
            {
                case 0:
                    //no error, AC on
                    b_off = true;
                    break;
                case 1:
                    //no error, DC on
                    b_off = true;
                    break;
                case 2:
                    //no error, AC off
                    b_off = true;
                    break;
                case 3:
                    //no error, DC off
                    b_off = true;
                    break;
                case 4:
                    //error, ac/dc off
                    b_off = false;
                    break;
                default:
                    Debug.WriteLine("### Terminal ### show_on_off_with_led() device_mode error!");
                    break;
            }

            // Modes 0 to 3 show the "off" caption with the green image on pictureBox_on_green and
            // a white image on pictureBox_off_red. Mode 4 swaps them: "on" caption, red image on
            // the off picture, white on the on picture.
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

        /// <summary>
        /// Polling step for the device state. The timer is stopped while the tick runs so a slow
        /// device read cannot lead to a second tick running at the same time. It is started again
        /// at the end, including after a caught exception.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // While a search that has the open function running is in progress, the whole tick is
            // skipped and the timer is left as it is.
            if (GlobalVar.search_with_open_function) return;

            // The first tick builds the UI once. It also copies the master/slave enable and mode
            // into their *_previous fields, so the first status comparison does not treat the
            // starting values as a change and reload every device status.
            if (true == timer1_first_tick)
            {
                timer1.Enabled = false;
                terminal_init_ui();
                timer1_first_tick = false;

                if (true == terminal_master_slave_adv_support)
                {
                    terminal_ms_enable = GlobalVar.mDeviceInfo.getMaster_Slave_Enable(device_index);
                    terminal_ms_mode = GlobalVar.mDeviceInfo.getMaster_Slave(device_index);
                    terminal_ms_enable_previous = terminal_ms_enable;
                    terminal_ms_mode_previous = terminal_ms_mode;
                }
            }

            timer1.Enabled = false;
            try
            {
                // Reads every value that terminal_refresh_ui_by_status_change compares against its
                // *_previous copy. These reads must come before that call.
                terminal_remote_on = GlobalVar.get_remote_on(device_index);
                terminal_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                terminal_op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);
                terminal_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);

                // The second state word and the F47 flag are read only on devices that have
                // terminal_device_10000_support. The refresh compares them only under the same
                // flag.
                if (true == terminal_device_10000_support)
                {
                    terminal_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);
                    terminal_semi_f47_active = GlobalVar.mDeviceInfo.get_semi_f47_active(device_index);
                }

                if (true == terminal_master_slave_adv_support)
                {
                    terminal_ms_enable = GlobalVar.mDeviceInfo.getMaster_Slave_Enable(device_index);
                    terminal_ms_mode = GlobalVar.mDeviceInfo.getMaster_Slave(device_index);
                }

                terminal_refresh_ui_by_status_change();

                
                // After a disconnect the tick returns before timer1.Enabled is set back to true,
                // so polling stops for good. A running script is stopped first.
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    if(1 == script_start_stop_state)
                    {
                        terminal_user_file_stop_handler();
                    }
                    
                    return;
                }

                // The current values become the baseline for the next tick. This must follow the
                // refresh above, or no change would ever be detected.
                terminal_remote_on_previous = terminal_remote_on;
                terminal_op_mode_previous = terminal_op_mode;
                terminal_device_state_previous = terminal_device_state;
                terminal_ms_enable_previous = terminal_ms_enable;
                terminal_ms_mode_previous = terminal_ms_mode;
                terminal_accessMode_previous = terminal_accessMode;

                if (true == terminal_device_10000_support)
                {
                    terminal_device_state_2_previous = terminal_device_state_2;
                    terminal_semi_f47_active_previous = terminal_semi_f47_active;
                }

                script_start_stop_state = GlobalVar.mDeviceInfo.getScriptStartStopState(device_index);

                // Script state 1 is treated as running, so the command log display is switched
                // with script_show_cmd_log(false) on every tick while it runs. Only on the tick
                // where the state leaves 1 is the log shown again and the script UI refreshed.
                if (1 == script_start_stop_state)
                    script_show_cmd_log(false);
                else
                {
                    if (1 == script_start_stop_state_previous)
                    {
                        script_show_cmd_log(true);
                        script_refresh_ui();
                    }
                }

                script_start_stop_state_previous = script_start_stop_state;
            }
            catch
            {
                Debug.WriteLine("### Terminal Timer ### status update exception!");
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Updates only the parts of the UI whose polled value differs from its *_previous copy,
        /// then always refreshes the value texts. On disconnect it sets the mode label to the off
        /// text and shows a message box instead. Since timer1_Tick stops polling after a
        /// disconnect, the box appears once.
        /// </summary>
        private void terminal_refresh_ui_by_status_change()
        {
            try
            {
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    label_Mode.Text = GlobalVar.language_general_off;

                    MessageBox.Show(GlobalVar.language_general_detect_disconnect);
                }
                else
                {
                    if (true == terminal_master_slave_adv_support)
                    {
                        // The slave-count change flag is reset after the nominal values are read
                        // again. It therefore acts as a one-time signal: each change causes one
                        // reload and one header update.
                        bool change = GlobalVar.mDeviceInfo.getSlaveCountChange(device_index);

                        if (change)
                        {
                            GlobalVar.mDeviceInfo.read_all_nominal_values(device_index);
                            GlobalVar.mDeviceInfo.setSlaveCountChange(device_index, false);
                            labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                        }

                        // A change to either the master/slave enable or the mode reloads the
                        // preset, actual and status values, then the header, nominal-dependent
                        // values and master/slave display. check_master_init_ready runs first, but
                        // only when both are true.
                        if (terminal_ms_enable != terminal_ms_enable_previous || terminal_ms_mode != terminal_ms_mode_previous)
                        {
                            if(terminal_ms_enable && terminal_ms_mode)
                                GlobalVar.check_master_init_ready(device_index);

                            GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                            GlobalVar.mDeviceInfo.read_all_device_status(device_index);

                            labSpec.Text = GlobalVar.get_header_device_spec(device_index);

                            terminal_refresh_nominal_related_value();
                            terminal_refresh_master_slave_status();
                        }
                    }
                    else
                        label_MS_Mode.Text = "N/A";

                    //Operation Mode ui
                    if (terminal_op_mode_previous != terminal_op_mode)
                    {
                        // terminal_op_mode true shows the UIR text and false shows UIP. The mode
                        // button caption is set the opposite way: off when true and on when false.
                        if (true == terminal_op_mode) label_OP_Mode.Text = GlobalVar.language_general_uir;
                        else label_OP_Mode.Text = GlobalVar.language_general_uip;

                        // Input modes depend on both the operation mode and the remote state, so
                        // they are set again here and also when remote changes below.
                        terminal_set_input_mode_by_remote_and_status();

                        if (true == terminal_op_mode) button_Rmode_onoff.Text = GlobalVar.language_general_off;
                        else button_Rmode_onoff.Text = GlobalVar.language_general_on;
                    }

                    //Mode and error ui
                    if (this.terminal_device_state_previous != this.terminal_device_state)
                    {
                        // If any bit in the mask 0x3FFF8000 is set, the alarm path is taken. For
                        // example, a state of 0x00008000 has bit 15 set, which is inside the mask.
                        // That path shows the acknowledge button only when
                        // is_alarm_set_for_detection is true. Otherwise it falls back to the LED
                        // display.
                        if ((terminal_device_state & 0x3FFF8000u) != 0u)
                        {
                            if (GlobalVar.is_alarm_set_for_detection(device_index))
                                show_ack_alarm_without_led();
                            else
                                show_on_off_with_led();
                        }
                        else
                            show_on_off_with_led();

                        // The mode and error labels are rebuilt from the device on every state
                        // change, whichever button layout was chosen above.
                        label_Mode.Text = GlobalVar.get_device_mode(device_index);
                        label_Error.Text = GlobalVar.get_device_error(device_index);
                    }

                    if (true == terminal_device_10000_support)
                    {
                        if (this.terminal_device_state_2_previous != this.terminal_device_state_2)
                        {
                            // The second state word takes the alarm path when bit 0 or bit 1 is
                            // set. Examples are values 1, 2 and 3. It then follows the same
                            // acknowledge-or-LED choice as the first state word.
                            if ((terminal_device_state_2 & 0x00000001) > 0
                                || (terminal_device_state_2 & 0x00000002) > 0)
                            {
                                if (GlobalVar.is_alarm_set_for_detection(device_index))
                                    show_ack_alarm_without_led();
                                else
                                    show_on_off_with_led();
                            }
                            else
                                show_on_off_with_led();

                            label_Mode.Text = GlobalVar.get_device_mode(device_index);
                            label_Error.Text = GlobalVar.get_device_error(device_index);
                        }

                        // Any change of the F47 active flag, in either direction, reloads the
                        // nominal values and shows the power rating warning.
                        if(this.terminal_semi_f47_active_previous != this.terminal_semi_f47_active)
                        {
                            GlobalVar.mDeviceInfo.read_all_nominal_values(device_index);

                            MessageBox.Show(GlobalVar.language_general_warning_semi_power_rating_change);

                        }
                    }

                    //Access Mode ui
                    if (this.terminal_accessMode_previous != this.terminal_accessMode)
                    {
                        // Leaving access mode 1 enables the remote button again. Entering a mode
                        // does not disable it here.
                        if (1 == terminal_accessMode_previous)
                            button_remote.Enabled = true;

                        terminal_refresh_master_slave_status();

                        label_Access.Text = GlobalVar.get_access_string(terminal_accessMode);
                    }

                    //Remote ui
                    if (this.terminal_remote_on_previous != this.terminal_remote_on)
                    {
                        // Access mode is read again from the device instead of using the polled
                        // value, because it is shown together with the new remote state.
                        terminal_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                        label_Access.Text = GlobalVar.get_access_string(terminal_accessMode);

                        if (true == terminal_remote_on) button_remote.Text = GlobalVar.language_terminal_remote_off;
                        else button_remote.Text = GlobalVar.language_terminal_remote_on;

                        // The on/off controls are enabled only while remote is on. See
                        // terminal_set_button_on_off_enable.
                        terminal_set_button_on_off_enable();

                        terminal_set_input_mode_by_remote_and_status();
                    }

                    // Runs on every call whether or not anything changed, so measured values
                    // update on each tick while connected.
                    terminal_refresh_value_text();
                }
            }
            catch
            {
                Debug.WriteLine("### Terminal ### terminal_refresh_ui_by_status_change() exception!");
            }
        }

        /// <summary>
        /// Ties the on/off button and both LED pictures to terminal_remote_on. Callers must update
        /// that field first.
        /// </summary>
        private void terminal_set_button_on_off_enable()
        {
            button_OnOff.Enabled = terminal_remote_on;
            pictureBox_on_green.Enabled = terminal_remote_on;
            pictureBox_off_red.Enabled = terminal_remote_on;
        }

        /// <summary>
        /// Full refresh with no change checks. Every section is redrawn from the current fields and
        /// the device, and the value texts are refreshed with the remote-independent variant.
        /// Unlike the change-driven version, it always uses the LED display and never the
        /// acknowledge layout.
        /// </summary>
        private void terminal_refresh_ui_by_status()
        {
            try
            {
                terminal_refresh_master_slave_status();

                //Operation Mode ui
                if (true == terminal_op_mode) label_OP_Mode.Text = GlobalVar.language_general_uir;
                else label_OP_Mode.Text = GlobalVar.language_general_uip;

                if (true == terminal_op_mode) button_Rmode_onoff.Text = GlobalVar.language_general_off;
                else button_Rmode_onoff.Text = GlobalVar.language_general_on;

                //Mode and error ui
                show_on_off_with_led();

                label_Mode.Text = GlobalVar.get_device_mode(device_index);
                label_Error.Text = GlobalVar.get_device_error(device_index);

                // Access Mode ui
                terminal_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                label_Access.Text = GlobalVar.get_access_string(terminal_accessMode);

                // Remote ui
                if (true == terminal_remote_on) button_remote.Text = GlobalVar.language_terminal_remote_off;
                else button_remote.Text = GlobalVar.language_terminal_remote_on;


                terminal_set_button_on_off_enable();

                terminal_set_input_mode_by_remote_and_status();

                terminal_refresh_value_text_without_checking_remote();
            }
            catch
            {
                Debug.WriteLine("### Terminal ### terminal_refresh_ui_by_status() exception!");
            }

        }

        /// <summary>
        /// On close the device is marked as not shown and closed. The terminal_cmd_show flag is
        /// saved as "1" or "0" under SETUP/TERMINAL_CMD_SHOW, the active function is set to 9999,
        /// and the dynamic graph window is closed if it was opened. An exception stops the
        /// remaining steps and is only logged.
        /// </summary>
        private void Terminal_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalVar.mDeviceInfo.setIsShow(device_index, false);
                GlobalVar.mDeviceInfo.closeDevice(device_index);

                String mm = "";
                if (terminal_cmd_show) mm = "1";
                else mm = "0";
                iniReader.Write("SETUP", "TERMINAL_CMD_SHOW", mm);

                GlobalVar.mDeviceInfo.setActiveFunction(device_index, 9999);

                if (my_Graph_Dynamic != null)
                    my_Graph_Dynamic.Close();
            }
            catch
            {
                Debug.WriteLine("### Terminal ### Terminal_FormClosing() exception!");
            }
        }

        /// <summary>
        /// Copies the selected preset command into the command box. When Modbus compliance is on,
        /// the first byte is forced to 0x01 before the string is rebuilt. The result is trimmed and
        /// upper-cased.
        /// </summary>
        private void listBox_ModBus_Click(object sender, EventArgs e)
        {
            String modbus_string = "";
            byte[] send_byte = null;
            int len = 0;

            try
            {
                // The selected index picks the matching entry in MOBUS_COMMAND_ARRAY, so the list
                // items and the array must stay in the same order. With no selection the string
                // stays empty.
                if (listBox_ModBus.SelectedItem != null)
                    modbus_string = GlobalVar.MOBUS_COMMAND_ARRAY[listBox_ModBus.SelectedIndex];

                terminal_modbus_compliance_support = GlobalVar.mDeviceInfo.getModbusComplianceSupport(device_index);
                terminal_modbus_compliance_enable = GlobalVar.mDeviceInfo.getModbusComplianceEnable(device_index);

                if (terminal_modbus_compliance_support && terminal_modbus_compliance_enable)
                {
                    send_byte = GlobalVar.ArabicNumStrToHexValue(modbus_string);
                    len = send_byte.Length;
                    // Byte 0 is the slave address in a Modbus frame. It is replaced, so the CRC
                    // must be worked out again. modbus_crc16 is given the length without the two
                    // trailing CRC bytes. For example, an 8-byte frame passes 6.
                    send_byte[0] = 0x01;
                    len = GlobalVar.modbus_crc16(send_byte, len - 2);
                    modbus_string = GlobalVar.ByteArrayToString(send_byte);
                }

                modbus_string = modbus_string.Trim();
                modbus_string = modbus_string.ToUpper();

                textBox_Cmd.Text = modbus_string;
            }
            catch
            {
                Debug.WriteLine("### Terminal ### listBox_ModBus_Click() exception!");
            }
        }

        /// <summary>
        /// Changes are ignored until the first timer tick has built the UI. After that the log tab
        /// follows the selected command tab, except that class id 23 always shows log tab 1. The
        /// selected index is also stored as the command type.
        /// </summary>
        private void Tab_USB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (true == this.timer1_first_tick) return;

            this.tabLog.SelectedIndex = this.Tab_USB.SelectedIndex;

            if (23 == this.terminal_class_id) this.tabLog.SelectedIndex = 1;

            this.terminal_cmd_type = this.Tab_USB.SelectedIndex;

            terminal_check_if_show_cmd_input_button();
        }

        /// <summary>
        /// Builds a Modbus frame from the free-work fields into the 1024-byte command buffer. data
        /// is the frame length returned by the builder. The frame is sent as an upper-case,
        /// space-separated hex string. Request and reply are both written to the hex log and,
        /// decoded, to the ASCII log. On any reply the presets and actual values are read again.
        /// </summary>
        private void btnFreeWorkSend_Click(object sender, EventArgs e)
        {
            int data = 0;
            byte free_work_slave_add = 0;
            byte free_work_num_of_register = 0;
            byte free_work_function_code = 0;
            UInt16 free_work_addr, data_write;
            byte[] command = new byte[1024];
            StringBuilder builder;
            String cmd_str;
            byte[] receive_buf = null;
            String str;

            try
            {
                terminal_modbus_compliance_support = GlobalVar.mDeviceInfo.getModbusComplianceSupport(device_index);
                terminal_modbus_compliance_enable = GlobalVar.mDeviceInfo.getModbusComplianceEnable(device_index);

                // The slave address stays 0 unless Modbus compliance is both supported and
                // enabled, in which case it is 1.
                if (terminal_modbus_compliance_support && terminal_modbus_compliance_enable)
                    free_work_slave_add = 1;

                // The address is parsed as decimal and the register count as a byte (0 to 255).
                // Bad or out-of-range text throws and ends in the catch below, which shows the
                // enter-correct-data message.
                free_work_addr = Convert.ToUInt16(txtModbusAddress.Text);
                free_work_num_of_register = Convert.ToByte(txtNumberOfRegister.Text);

                switch (comboBox_FunctionCode.SelectedIndex)
                {
                    // Function code 1, which Modbus uses to read coils. free_work_num_of_register
                    // is passed as the count.
                    case 0:
                        {
                            free_work_function_code = 1;
                            data = GlobalVar.mDeviceInfo.createMOBUSCommand(free_work_slave_add, free_work_function_code,
                                                                          free_work_addr, free_work_num_of_register, command);
                            break;
                        }
                    case 1:
                        {
                            // Function code 3, which Modbus uses to read holding registers.
                            free_work_function_code = 3;
                            data = GlobalVar.mDeviceInfo.createMOBUSCommand(free_work_slave_add, free_work_function_code,
                                                                          free_work_addr, free_work_num_of_register, command);
                            break;
                        }
                    case 2:
                        {
                            // Function code 5 writes a single coil. An empty data box returns
                            // silently without a message. The data is parsed as hexadecimal, so
                            // "FF00" gives 0xFF00.
                            free_work_function_code = 5;
                            if ((txtData.Text.Length) == 0)
                            {
                                return;
                            }
                            data_write = Convert.ToUInt16(txtData.Text, 16);
                            data = GlobalVar.mDeviceInfo.createMOBUSCommand(free_work_slave_add, free_work_function_code,
                                                                          free_work_addr, data_write, command);
                            break;
                        }
                    case 3:
                        {
                            // Function code 6 writes a single register. As with code 5, empty data
                            // returns silently and the data is read as hexadecimal.
                            free_work_function_code = 6;
                            if ((txtData.Text.Length) == 0)
                            {
                                return;
                            }
                            data_write = Convert.ToUInt16(txtData.Text, 16);
                            data = GlobalVar.mDeviceInfo.createMOBUSCommand(free_work_slave_add, free_work_function_code,
                                                                          free_work_addr, data_write, command);
                            break;
                        }
                    case 4:
                        {
                            // Function code 0x10 writes multiple registers, here from the data box
                            // taken as ASCII text. The byte count passed is twice the register
                            // count, since each register holds two bytes.
                            free_work_function_code = 0x10;
                            data = GlobalVar.mDeviceInfo.createMOBUSCommand_0x10_ASCII(free_work_slave_add, free_work_function_code,
                                                                                     free_work_addr, free_work_num_of_register * 2, free_work_num_of_register, txtData.Text, command);
                            break;
                        }
                    case 5:
                        {
                            // Raw hex input needs exactly four hex characters per register and at
                            // most 100 registers. For example, 2 registers need 8 characters such
                            // as "00FF1234". Otherwise the data-length message is shown and
                            // nothing is sent.
                            bool error = false;
                            if ((txtData.Text.Length) != (free_work_num_of_register * 4)) error = true;
                            if (free_work_num_of_register > 100) error = true;

                            if (error)
                            {
                                MessageBox.Show(GlobalVar.language_terminal_data_len_ng);
                                return;
                            }

                            byte[] byteArray = GlobalVar.HexStringToByteArray(txtData.Text);
                            free_work_function_code = 0x10;
                            data = GlobalVar.mDeviceInfo.createMOBUSCommand_0x10_U8(free_work_slave_add, free_work_function_code,
                                                                                  free_work_addr, free_work_num_of_register, byteArray, command);
                            break;
                        }
                    case 6:
                        {
                            // Same length rule as the raw hex case, four characters per register.
                            // A zero return from the U16 builder means no frame was made, so
                            // nothing is sent.
                            if ((txtData.Text.Length) != (free_work_num_of_register * 4))
                            {
                                MessageBox.Show(GlobalVar.language_terminal_data_len_ng);
                                return;
                            }
                            free_work_function_code = 0x10;
                            data = GlobalVar.mDeviceInfo.createMOBUSCommand_0x10_U16(free_work_slave_add, free_work_function_code,
                                                                                   free_work_addr, free_work_num_of_register * 2, free_work_num_of_register, txtData.Text, command);
                            if (data == 0) return;
                            break;
                        }
                    case 7:
                        {
                            // Floats are entered separated by ';' and each takes two registers.
                            // For example, "1.5;2" needs a register count of 4. A trailing ';'
                            // adds an empty entry, which then fails the count check or the float
                            // parse.
                            String[] tmp_split = txtData.Text.Split(';');

                            if (free_work_num_of_register != (tmp_split.Length * 2))
                            {
                                MessageBox.Show(GlobalVar.language_terminal_register_len_ng);
                                return;
                            }

                            float[] floatData = new float[tmp_split.Length];

                            for (int i = 0; i < tmp_split.Length; i++)
                            {
                                tmp_split[i] = tmp_split[i].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                                try
                                {
                                    floatData[i] = (float)Convert.ToDouble(tmp_split[i]);
                                }
                                catch
                                {
                                    MessageBox.Show(GlobalVar.language_terminal_data_type_float_ng);
                                    return;
                                }
                            }
                            // 32 bytes hold at most eight 4-byte floats. A ninth value makes
                            // Array.Copy throw, which is caught and shows the float error message.
                            byte[] byteData = new byte[32];
                            for (int i = 0; i < tmp_split.Length;)
                            {
                                try
                                {
                                    byte[] sarray = BitConverter.GetBytes(floatData[i]);

                                    // BitConverter gives bytes in machine order. On a
                                    // little-endian machine, reversing puts the most significant
                                    // byte first, which is the byte order Modbus uses in
                                    // registers.
                                    Array.Reverse(sarray);

                                    Array.Copy(sarray, 0, byteData, (i * 4), 4);
                                    i++;
                                }
                                catch
                                {
                                    MessageBox.Show(GlobalVar.language_terminal_data_type_float_ng);
                                    return;
                                }
                            }

                            free_work_function_code = 0x10;
                            data = GlobalVar.mDeviceInfo.createMOBUSCommand_0x10_Float(free_work_slave_add, free_work_function_code,
                                                                                     free_work_addr, free_work_num_of_register * 2, free_work_num_of_register, byteData, command, tmp_split.Length);
                            if (data == 0) return;
                            break;
                        }

                    case 8:
                        {
                            // Same length check and U16 builder as the sixth option. Only the
                            // combo index differs.
                            if ((txtData.Text.Length) != (free_work_num_of_register * 4))
                            {
                                MessageBox.Show(GlobalVar.language_terminal_data_len_ng);
                                return;
                            }
                            free_work_function_code = 0x10;
                            data = GlobalVar.mDeviceInfo.createMOBUSCommand_0x10_U16(free_work_slave_add, free_work_function_code,
                                                                                   free_work_addr, free_work_num_of_register * 2, free_work_num_of_register, txtData.Text, command);
                            if (data == 0) return;

                            break;
                        }
                    default:
                        Debug.WriteLine("### Terminal ### Free work select index error!");
                        return;
                }
            }
            catch
            {
                MessageBox.Show(GlobalVar.language_terminal_enter_correct_data);
                return;
            }

            // Formats each of the data bytes as two hex digits separated by single spaces, for
            // example "01 03 00 0A 00 02". The command box then holds the exact text that is sent
            // and logged.
            builder = new System.Text.StringBuilder(data * 2);

            for (int i = 0; i < data; i++)
            {
                builder.AppendFormat("{0:x2}", command[i]);
                if (i != data - 1)
                    builder.Append(" ");
            }
            cmd_str = builder.ToString();
            cmd_str = cmd_str.ToUpper();
            textBox_Cmd.Text = cmd_str;

            // The send uses the command box text, not the byte buffer, so anything that rewrites
            // textBox_Cmd before this line changes what goes out.
            receive_buf = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, textBox_Cmd.Text);

            ModBus_Tx(textBox_Cmd.Text);

            str = GlobalVar.convert_ascii_hex_to_string(textBox_Cmd.Text);

            SCPI_Tx(str);

            if (receive_buf == null)
            {
                Debug.WriteLine("### Terminal ### btnFreeWorkSend_Click : null == bytereceive!");

                // A missing reply is logged as a single space rather than an empty string, so
                // ModBus_Rx does not take its early-return branch for it.
                ModBus_Rx(" ");
                SCPI_Rx(" ");
            }
            else
            {
                builder = new System.Text.StringBuilder(receive_buf.Length * 3);

                for (int i = 0; i < receive_buf.Length; i++)
                {
                    builder.AppendFormat("{0:x2}", receive_buf[i]);
                    if (i != receive_buf.Length - 1)
                        builder.Append(" ");
                }

                ModBus_Rx(builder.ToString());

                str = GlobalVar.convert_ascii_hex_to_string(builder.ToString());

                SCPI_Rx(str);

                // After an ASCII write (combo index 4) to address 171, the reply's function byte
                // must be 0x10 or lower. A Modbus exception reply sets the high bit, for example
                // 0x90, and so fails this test. Only a passing reply stores the text as the
                // device's user text.
                if (171 == free_work_addr)
                {
                    if (4 == comboBox_FunctionCode.SelectedIndex)
                    {
                        if (0x10 >= receive_buf[1])
                        {
                            Debug.WriteLine("### Terminal ### Free work write user text success : " + txtData.Text);
                            GlobalVar.mDeviceInfo.setUserText(device_index, txtData.Text);
                        }
                    }
                }

                // Any reply, including one for a write, causes the presets and actual values to be
                // read again, then the value texts are redrawn without the remote check.
                GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);

                terminal_refresh_value_text_without_checking_remote();
            }
        }

        /// <summary>
        /// Allows only digits and control keys such as Backspace. Setting Handled drops every other
        /// character before it reaches the box.
        /// </summary>
        private void txtSlaveaddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// A right-click on either log box opens the same context menu at the mouse position.
        /// </summary>
        private void richTextBox_Hex_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(System.Windows.Forms.Cursor.Position);
            }
        }

        /// <summary>
        /// The menu item is chosen by comparing its Text with the localized strings, so the item
        /// captions must match GlobalVar exactly. Clear empties both log boxes and the log stored
        /// by device info. Save log writes whichever log tab is visible.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.contextMenuStrip1.Hide();

            if (e.ClickedItem.Text == GlobalVar.language_terminal_clear)
            {
                this.richTextBox_Hex.Clear();
                this.richTextBox_ASCII.Clear();

                GlobalVar.mDeviceInfo.clearModbusScpiCmdLog(device_index);
            }
            else if (e.ClickedItem.Text == GlobalVar.language_general_save_log)
            {
                try
                {
                    // The save dialog starts in the public documents folder the first time. After
                    // that it starts in the folder of the last log file, and reuses its name only
                    // if that file still exists.
                    if ("" == script_log_file_name)
                    {
                        saveFileDialog_user_file.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                        saveFileDialog_user_file.FileName = "";
                    }
                    else
                    {
                        if (File.Exists(script_log_file_name) == true)
                        {
                            saveFileDialog_user_file.InitialDirectory = Path.GetDirectoryName(script_log_file_name);
                            saveFileDialog_user_file.FileName = Path.GetFileName(script_log_file_name);
                        }
                        else
                        {
                            saveFileDialog_user_file.InitialDirectory = Path.GetDirectoryName(script_log_file_name);
                            saveFileDialog_user_file.FileName = "";
                        }
                    }

                    if (saveFileDialog_user_file.ShowDialog() == DialogResult.OK)
                    {
                        Stream myStream;
                        if ((myStream = saveFileDialog_user_file.OpenFile()) != null)
                            myStream.Close();
                        else
                            Debug.WriteLine("### Terminal ### Creaet script log file error!");

                        // File.Create makes an empty file, or truncates an existing one, before
                        // SaveFile writes to it. Dispose releases the handle so SaveFile can open
                        // the file.
                        System.IO.File.Create(saveFileDialog_user_file.FileName).Dispose();

                        script_log_file_name = saveFileDialog_user_file.FileName;
                        // The chosen path is saved under TERMINAL/USER_FILE_LOG_PATH and becomes
                        // the default for the next save.
                        iniReader.Write("TERMINAL", "USER_FILE_LOG_PATH", script_log_file_name);

                        // Tab index 0 saves the ASCII log and any other index saves the hex log,
                        // both as plain text without colours.
                        if(tabLog.SelectedIndex == 0)
                        {
                            this.richTextBox_ASCII.SaveFile(script_log_file_name, RichTextBoxStreamType.PlainText);
                        }
                        else
                        {
                            this.richTextBox_Hex.SaveFile(script_log_file_name, RichTextBoxStreamType.PlainText);
                        }
                    }
                }
                catch
                {
                    Debug.WriteLine("### Terminal ### Save script log to file exception!");
                }
            }

        }

        private void richTextBox_ASCII_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(System.Windows.Forms.Cursor.Position);
            }
        }

        /// <summary>
        /// Toggles remote control. The current remote state is read fresh from the device, then
        /// 0xFF00 is sent to turn remote on if it is off, and 0x0000 to turn it off if it is on.
        /// The UI is not changed here; the next timer tick detects the change. In demo mode the
        /// remote flag is flipped directly.
        /// </summary>
        private void button_remote_Click(object sender, EventArgs e)
        {
            UInt16 remote_cmd = 0;
            terminal_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
            terminal_remote_on = GlobalVar.get_remote_on(device_index);

            if (terminal_remote_on == false)
                remote_cmd = 0xFF00;
            else
                remote_cmd = 0x0000;

            bool r_set = GlobalVar.send_remote_command(device_index, remote_cmd);
            if (r_set == false)
                MessageBox.Show(GlobalVar.language_terminal_can_not_set_remote);

            if (GlobalVar.boolDemoMode) GlobalVar.mDeviceInfo.setRemoteMode(device_index, !terminal_remote_on);
        }

        /// <summary>
        /// Allows digits, control keys, and both '.' and ',' as decimal separators. More than one
        /// separator is not blocked here.
        /// </summary>
        private void textBox_OVP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && (e.KeyChar != '.' && e.KeyChar != ',')
                )
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Puts the device's stored preset or protection value back into one input control, chosen
        /// by type. Types 7 to 18 apply when terminal_psb_negative_support is set and 0 to 6
        /// otherwise. Any other number only writes a debug line.
        /// </summary>
        private void show_original_preset_protection(int type)
        {
            String str = "";
            try
            {
                // fg_numericupdown_event_disable is called before the value is set and
                // fg_numericupdown_event_enable after it. The catch block also calls the enable
                // method, so a failure does not skip it.
                fg_numericupdown_event_disable();

                if (true == terminal_psb_negative_support)
                {
                    switch (type)
                    {
                        case 7:
                            // Setting NumericUpDown.Value outside its Minimum and Maximum throws
                            // ArgumentOutOfRangeException, which ends in the catch below.
                            numericUpDown_preset_voltage_psb.Value = (decimal)(GlobalVar.mDeviceInfo.getPresetVoltage(device_index));
                            break;
                        case 8:
                            numericUpDown_preset_current_psb_source.Value = (decimal)(GlobalVar.mDeviceInfo.getPresetCurrent(device_index));
                            break;
                        case 9:
                            numericUpDown_preset_current_psb_sink.Value = (decimal)(GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index));
                            break;
                        case 10:
                            numericUpDown_preset_power_psb_source.Value = (decimal)(GlobalVar.mDeviceInfo.getPresetPower(device_index));
                            break;
                        case 11:
                            numericUpDown_preset_power_psb_sink.Value = (decimal)(GlobalVar.mDeviceInfo.getPresetPower_sink(device_index));
                            break;
                        case 12:
                            numericUpDown_preset_resistance_psb_src.Value = (decimal)(GlobalVar.mDeviceInfo.getPresetResistance(device_index));
                            break;
                        case 13:
                            numericUpDown_preset_resistance_psb_sink.Value = (decimal)(GlobalVar.mDeviceInfo.getPresetResistance_sink(device_index));
                            break;
                        case 14:
                            // Protection values go into text boxes as strings formatted by
                            // get_string_with_right_digit_point, based on the value type and the
                            // nominal value.
                            str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                terminal_nominal_voltage,
                                GlobalVar.mDeviceInfo.getOVP(device_index));

                            textBox_OVP_psb.Text = str;
                            break;
                        case 15:
                            str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                terminal_nominal_current,
                                GlobalVar.mDeviceInfo.getOCP(device_index));

                            textBox_OCP_source_psb.Text = str;
                            break;
                        case 17:
                            str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                terminal_nominal_current,
                                GlobalVar.mDeviceInfo.getOCP_sink(device_index));

                            textBox_OCP_sink_psb.Text = str;
                            break;
                        case 16:
                            str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                terminal_nominal_power,
                                GlobalVar.mDeviceInfo.getOPP(device_index));

                            textBox_OPP_source_psb.Text = str;
                            break;
                        case 18:
                            str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                terminal_nominal_power,
                                GlobalVar.mDeviceInfo.getOPP_sink(device_index));

                            textBox_OPP_sink_psb.Text = str;
                            break;
                        default:
                            Debug.WriteLine("### Terminal ### Error show_original_preset_protection(PSB)");
                            break;
                    }
                }
                else
                {
                    switch (type)
                    {
                        case 0:
                            numericUpDown_preset_voltage.Value = (decimal)(GlobalVar.mDeviceInfo.getPresetVoltage(device_index));
                            break;
                        case 1:
                            numericUpDown_preset_current.Value = (decimal)(GlobalVar.mDeviceInfo.getPresetCurrent(device_index));
                            break;
                        case 2:
                            numericUpDown_preset_power.Value = (decimal)(GlobalVar.mDeviceInfo.getPresetPower(device_index));
                            break;
                        case 3:
                            numericUpDown_preset_resistance.Value = (decimal)(GlobalVar.mDeviceInfo.getPresetResistance(device_index));
                            break;
                        case 4:
                            // For class id 24 with terminal_output_select false, the OVP value
                            // shown comes from output 2 instead of the main output.
                            float ovp = GlobalVar.mDeviceInfo.getOVP(device_index);
                            if ((24 == this.terminal_class_id) && (false == this.terminal_output_select))
                                ovp = GlobalVar.mDeviceInfo.getOvpOutput2(device_index);

                            str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                terminal_nominal_voltage,
                                ovp);

                            textBox_OVP.Text = str;
                            break;
                        case 5:
                            // Same output-2 choice as OVP: class id 24 with terminal_output_select
                            // false shows the second output's OCP.
                            float ocp = GlobalVar.mDeviceInfo.getOCP(device_index);
                            if ((24 == this.terminal_class_id) && (false == this.terminal_output_select))
                                ocp = GlobalVar.mDeviceInfo.getOcpOutput2(device_index);

                            str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                terminal_nominal_current,
                                ocp);
                            textBox_OCP.Text = str;
                            break;
                        case 6:
                            str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                terminal_nominal_power,
                                GlobalVar.mDeviceInfo.getOPP(device_index));

                            textBox_OPP.Text = str;
                            break;
                        default:
                            Debug.WriteLine("### Terminal ### Error show_original_preset_protection()");
                            break;
                    }
                }

                fg_numericupdown_event_enable();
            }
            catch
            {
                Debug.WriteLine("### Terminal ### show_original_preset_protection() exception!");
                fg_numericupdown_event_enable();
            }
        }
    }
}
