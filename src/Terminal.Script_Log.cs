/*
 * Refreshes one device's Terminal form from the values held in GlobalVar.mDeviceInfo for
 * device_index: preset and protection values, which resistance controls are shown, the script
 * control buttons and the command logs, the master/slave label and the command input panel. Two
 * parallel sets of controls exist, and terminal_psb_negative_support picks the source/sink set or
 * the single set. Fields such as terminal_output_select and the script_* values are cached here
 * and then read by other methods. Event handlers return early while timer1_first_tick is set, and
 * the preset refresh wraps its value writes between the NumericUpDown event disable and enable
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace Easy_Power
{
    public partial class Terminal : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies the presets (voltage, current, power, resistance) and the OVP/OCP/OPP thresholds
        /// for device_index into the form. On PSB models it fills both the source and the sink
        /// controls; on other models it fills the single set. Presets go into NumericUpDown
        /// controls and protection thresholds into text boxes as formatted strings.
        /// </summary>
        private void terminal_refresh_preset_value_text()
        {
            //this function is used to refresh preset value from slider and device(when it is needed).

            try
            {
                // Every Value assignment below sits between this call and
                // fg_numericupdown_event_enable(), and the catch block re-enables too, so an
                // exception partway through cannot leave the events switched off.
                fg_numericupdown_event_disable();

                if (terminal_psb_negative_support)
                {
                    // NumericUpDown.Value throws ArgumentOutOfRangeException when the number is
                    // outside the control's Minimum..Maximum. That jumps to the catch, so the
                    // controls after the failing one keep their old contents.
                    numericUpDown_preset_voltage_psb.Value = Convert.ToDecimal(GlobalVar.mDeviceInfo.getPresetVoltage(device_index));
                    numericUpDown_preset_current_psb_source.Value = Convert.ToDecimal(GlobalVar.mDeviceInfo.getPresetCurrent(device_index));
                    numericUpDown_preset_current_psb_sink.Value = Convert.ToDecimal(GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index));
                    numericUpDown_preset_power_psb_source.Value = Convert.ToDecimal(GlobalVar.mDeviceInfo.getPresetPower(device_index));
                    numericUpDown_preset_power_psb_sink.Value = Convert.ToDecimal(GlobalVar.mDeviceInfo.getPresetPower_sink(device_index));

                    // A float-to-decimal cast throws OverflowException for NaN, infinity or values
                    // beyond the decimal range, which also ends up in the catch.
                    numericUpDown_preset_resistance_psb_src.Value = (decimal)GlobalVar.mDeviceInfo.getPresetResistance(device_index);
                    numericUpDown_preset_resistance_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetResistance_sink(device_index);

                    String text;

                    // The nominal value of the same quantity is passed with each reading to
                    // get_string_with_right_digit_point, which builds the displayed string from
                    // both.
                    text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, terminal_nominal_voltage, GlobalVar.mDeviceInfo.getOVP(device_index));
                    textBox_OVP_psb.Text = text;
                    text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, terminal_nominal_current, GlobalVar.mDeviceInfo.getOCP(device_index));
                    textBox_OCP_source_psb.Text = text;
                    text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, terminal_nominal_power, GlobalVar.mDeviceInfo.getOPP(device_index));
                    textBox_OPP_source_psb.Text = text;

                    // The sink OCP and OPP are formatted with the same nominal current and power
                    // as the source side, because no separate sink nominal is used.
                    text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, terminal_nominal_current, GlobalVar.mDeviceInfo.getOCP_sink(device_index));
                    textBox_OCP_sink_psb.Text = text;
                    text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, terminal_nominal_power, GlobalVar.mDeviceInfo.getOPP_sink(device_index));
                    textBox_OPP_sink_psb.Text = text;
                }
                else
                {
                    // Without negative (sink) support only one preset current is shown, so
                    // getPresetCurrent_sink and the sink power and resistance are not read in this
                    // branch.
                    numericUpDown_preset_voltage.Value = Convert.ToDecimal(GlobalVar.mDeviceInfo.getPresetVoltage(device_index));
                    numericUpDown_preset_current.Value = Convert.ToDecimal(GlobalVar.mDeviceInfo.getPresetCurrent(device_index));
                    //only PSB negative load have intelligent preset current funtion. because it need to switch source/sink.
                    numericUpDown_preset_power.Value = Convert.ToDecimal(GlobalVar.mDeviceInfo.getPresetPower(device_index));
                    numericUpDown_preset_resistance.Value = (decimal)GlobalVar.mDeviceInfo.getPresetResistance(device_index);

                    //--------------------
                    //for ELR: OVP and OCP have two sets for VS230R.
                    float tmp_ovp_value = GlobalVar.mDeviceInfo.getOVP(device_index);
                    // For class id 24, terminal_output_select false means the second output is
                    // selected, and the second OVP set is shown instead. Example: the combo is on
                    // index 1, so select is false and getOvpOutput2 is displayed; on index 0
                    // getOVP is displayed.
                    if ((24 == terminal_class_id) && (false == terminal_output_select))
                        tmp_ovp_value = GlobalVar.mDeviceInfo.getOvpOutput2(device_index);
                    String text;
                    text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, terminal_nominal_voltage, tmp_ovp_value);
                    textBox_OVP.Text = text;

                    float tmp_ocp_value = GlobalVar.mDeviceInfo.getOCP(device_index);
                    // The same output choice applies to OCP. OPP below has no second set and
                    // always comes from getOPP.
                    if ((24 == terminal_class_id) && (false == terminal_output_select))
                        tmp_ocp_value = GlobalVar.mDeviceInfo.getOcpOutput2(device_index);
                    text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, terminal_nominal_current, tmp_ocp_value);
                    textBox_OCP.Text = text;

                    text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, terminal_nominal_power, GlobalVar.mDeviceInfo.getOPP(device_index));
                    textBox_OPP.Text = text;
                }
                // Events are re-enabled only after all the assignments above have succeeded.
                fg_numericupdown_event_enable();
            }
            catch
            {
                // The exception is swallowed and only logged to the debug output, so a partial
                // refresh gives the caller no signal.
                System.Diagnostics.Debug.WriteLine("### Terminal ### terminal_refresh_preset_value_text() exception!");
                fg_numericupdown_event_enable();
            }
        }

        /// <summary>
        /// Shows or hides the preset resistance input, its ohm labels and the actual-resistance
        /// display. Only the control set that matches terminal_psb_negative_support is changed; the
        /// other set keeps its current visibility.
        /// </summary>
        private void terminal_numericUpDown_set_resistance_text_visible(bool this_resistance_visible)
        {
            //this function is used to show/hide "resistance" for user input.
            if (terminal_psb_negative_support)
            {
                // On PSB both the source and sink resistance inputs and their labels follow the
                // same flag, so they cannot be shown separately through this method.
                numericUpDown_preset_resistance_psb_src.Visible = this_resistance_visible;
                numericUpDown_preset_resistance_psb_sink.Visible = this_resistance_visible;

                label_Om_sink_psb.Visible = this_resistance_visible;
                label_Om_preset_psb.Visible = this_resistance_visible;
                labActualResistance_psb.Visible = this_resistance_visible;
                label_Om_actual_psb.Visible = this_resistance_visible;

                label_set_resistance_sink.Visible = this_resistance_visible;
                label_set_resistance_source.Visible = this_resistance_visible;
            }
            else
            {
                numericUpDown_preset_resistance.Visible = this_resistance_visible;

                label_Om_preset.Visible = this_resistance_visible;
                labActualResistance.Visible = this_resistance_visible;
                label_Om_actual.Visible = this_resistance_visible;
            }
        }

        private void Terminal_SizeChanged(object sender, System.EventArgs e)
        {
            // Size changes that arrive during the first timer tick are ignored.
            if (timer1_first_tick) //ignore timer1 check now.
                return;

            // Only a return to the Normal window state does any work; the Minimized and Maximized
            // branches are empty.
            if (this.WindowState == FormWindowState.Minimized)
            {

            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                // The input mode is reapplied from the remote/status state each time the window
                // becomes Normal.
                terminal_set_input_mode_by_remote_and_status();
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
            }

        }

        private void comboBox_output_select_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes during the first timer tick are not forwarded to the device info.
            if (timer1_first_tick) //ignore timer1 check now.
                return;

            // Index 0 maps to true; every other index, including -1 when nothing is selected, maps
            // to false. The refresh code treats false as the second output on class 24.
            if (comboBox_output_select.SelectedIndex == 0)
                terminal_output_select = true;
            else
                terminal_output_select = false;

            // The choice is stored per device in mDeviceInfo so that later reads of the output
            // selection see it.
            GlobalVar.mDeviceInfo.setOutputSelect(device_index, terminal_output_select);

            // This handler only sets the change flag and never clears it.
            terminal_output_left_right_change = true;
        }

        /// <summary>
        /// Puts the single-set preset power control and the OPP box into a read-only, recolored
        /// state for this model. Nothing here restores them, so the reverse has to be done
        /// elsewhere.
        /// </summary>
        private void set_preset_power_as_remote_off_for_ps2000()
        {
            // Controls[0] of a WinForms NumericUpDown is its up/down button child; hiding it
            // leaves only the text part visible.
            numericUpDown_preset_power.Controls[0].Visible = false;
            numericUpDown_preset_power.Visible = false;
            numericUpDown_preset_power.Visible = true;
            numericUpDown_preset_power.ReadOnly = true;
            // Read-only preset power is shown as white text on green, while the OPP box just goes
            // read-only on a light grey background.
            numericUpDown_preset_power.BackColor = Color.FromArgb(0, 190, 66);
            numericUpDown_preset_power.ForeColor = Color.White;
            textBox_OPP.ReadOnly = true;
            textBox_OPP.BackColor = Color.WhiteSmoke;
        }

        /// <summary>
        /// Rereads the script run state and command type from mDeviceInfo, acts on
        /// script_start_stop_event, and then sets the play/pause/stop/next images and the file
        /// controls to match the state.
        /// </summary>
        private void script_refresh_ui()
        {
            // It starts as true, so a state that falls into the default branch leaves the file
            // controls enabled.
            bool file_operation_state = true;   //editable true;

            try
            {
                script_start_stop_state = GlobalVar.mDeviceInfo.getScriptStartStopState(device_index);
                script_cmd_type = GlobalVar.mDeviceInfo.getScriptCmdType(device_index);

                // script_start_stop_event is not assigned here, so it has to be set before this
                // method is called. Events 0 and 3 choose the log tab, and events 1, 2 and 3
                // re-read the device and refresh the values shown.
                switch (script_start_stop_event)
                {
                    case 0:
                        {
                            // Command type 0 selects tab 1 and any other type selects tab 0.
                            // Example: type 1 (SCPI) gives tab 0.
                            if (script_cmd_type == 0) //0: MODBUS, 1: SCPI, 2: script/API
                                tabLog.SelectedIndex = 1;
                            else
                                tabLog.SelectedIndex = 0;

                            break;
                        }
                    case 1:
                        {
                            // The device is read again before the value texts are refreshed, so
                            // the display shows the state right after the script step.
                            GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                            terminal_refresh_value_text_without_checking_remote();
                            break;
                        }
                    case 2:
                        {
                            GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                            terminal_refresh_value_text_without_checking_remote();
                            break;
                        }
                    case 3:
                        {
                            // Event 3 combines what events 0 and 1 do: it selects the tab and then
                            // re-reads the device.
                            if (script_cmd_type == 0) //0: MODBUS, 1: SCPI, 2: script/API
                                tabLog.SelectedIndex = 1;
                            else
                                tabLog.SelectedIndex = 0;

                            GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                            terminal_refresh_value_text_without_checking_remote();
                            break;
                        }
                    default:
                        {
                            System.Diagnostics.Debug.WriteLine("### Terminal ### Script event error!");
                            break;
                        }
                }

                // States 0 and 2 give the same layout: start and next enabled, pause and stop
                // disabled. State 1 is the reverse and is the only state that locks the file
                // controls. Each button gets a grey image when it is disabled.
                switch (script_start_stop_state)
                {
                    case 0:
                        {
                            pictureBox_user_file_start.Enabled = true;
                            this.pictureBox_user_file_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;

                            pictureBox_user_file_pause.Enabled = false;
                            this.pictureBox_user_file_pause.Image = global::Easy_Power.Properties.Resources.button_pause_grey_x48;

                            pictureBox_user_file_stop.Enabled = false;
                            this.pictureBox_user_file_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;

                            pictureBox_user_file_next.Enabled = true;
                            this.pictureBox_user_file_next.Image = global::Easy_Power.Properties.Resources.next_black_x48;

                            file_operation_state = true;

                            break;
                        }
                    case 1:
                        {
                            pictureBox_user_file_start.Enabled = false;
                            this.pictureBox_user_file_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;

                            pictureBox_user_file_pause.Enabled = true;
                            this.pictureBox_user_file_pause.Image = global::Easy_Power.Properties.Resources.button_pause_light_black_x48;

                            pictureBox_user_file_stop.Enabled = true;
                            this.pictureBox_user_file_stop.Image = global::Easy_Power.Properties.Resources.button_stop_light_red_x48;

                            pictureBox_user_file_next.Enabled = false;
                            this.pictureBox_user_file_next.Image = global::Easy_Power.Properties.Resources.next_grey_x48;

                            file_operation_state = false;

                            break;
                        }
                    case 2:
                        {
                            pictureBox_user_file_start.Enabled = true;
                            this.pictureBox_user_file_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;

                            pictureBox_user_file_pause.Enabled = false;
                            this.pictureBox_user_file_pause.Image = global::Easy_Power.Properties.Resources.button_pause_grey_x48;

                            pictureBox_user_file_stop.Enabled = false;
                            this.pictureBox_user_file_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;

                            pictureBox_user_file_next.Enabled = true;
                            this.pictureBox_user_file_next.Image = global::Easy_Power.Properties.Resources.next_black_x48;

                            file_operation_state = true;

                            break;
                        }
                    default:
                        {
                            System.Diagnostics.Debug.WriteLine("### Terminal ### script_refresh_ui() state error!");
                            break;
                        }
                }

                // The open, edit, delay and stop-refresh controls all follow one flag, so they are
                // always enabled or disabled together.
                button_user_file_open.Enabled = file_operation_state;
                button_user_file_edit.Enabled = file_operation_state;
                numericUpDown_user_file_delay.Enabled = file_operation_state;
                checkBox_stop_refresh.Enabled = file_operation_state;

                // Scroll bars are removed from both log boxes only while the state is 1 and are
                // restored for every other value.
                if (1 == script_start_stop_state)
                {
                    richTextBox_ASCII.ScrollBars = RichTextBoxScrollBars.None;
                    richTextBox_Hex.ScrollBars = RichTextBoxScrollBars.None;
                }
                else
                {
                    richTextBox_ASCII.ScrollBars = RichTextBoxScrollBars.Both;
                    richTextBox_Hex.ScrollBars = RichTextBoxScrollBars.Both;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### script_refresh_ui() exception!");
            }
        }

        /// <summary>
        /// Rebuilds both log panes from mDeviceInfo: the MODBUS log goes into richTextBox_Hex and
        /// the SCPI log into richTextBox_ASCII. Each pane shows the last 30 entries, or all of them
        /// when show_all is true. Every entry is colored by its content, and each box is then
        /// scrolled to its end.
        /// </summary>
        private void script_show_cmd_log(bool show_all)
        {
            String cmd_1;
            String cmd_2;

            String data_equalsign;
            String data_1;
            String data_2;

            String text_tmp;

            String[] array_tmp = null;
            //-------------------
            String modbus_log_tx = "[TX] - ";
            // The same "[TX] - " and "[RX] - " markers are also used to parse the SCPI log below.
            String modbus_log_rx = "[RX] - ";

            try
            {
                script_total_cmd_line_num = GlobalVar.mDeviceInfo.getScriptTotalCmdLineNum(device_index);
                script_loop_forever = GlobalVar.mDeviceInfo.getScriptLoopForever(device_index);
                script_start_stop_state = GlobalVar.mDeviceInfo.getScriptStartStopState(device_index);
                script_cmd_index = GlobalVar.mDeviceInfo.getScriptCmdIndex(device_index);

                // The label normally shows the raw command index.
                label_user_file_current_value.Text = script_cmd_index.ToString();

                // When the index is 0, the label shows the total line count instead if the event
                // is 3, or if the event is 0 while looping forever. Example: 12 total lines, index
                // 0, event 3 shows "12"; with event 1 it shows "0".
                if (script_cmd_index == 0)
                {
                    bool show_toal_index_flag = false;
                    if (3 == script_start_stop_event)
                        show_toal_index_flag = true;
                    else if (script_start_stop_event == 0)
                    {
                        if (script_loop_forever)
                            show_toal_index_flag = true;
                    }

                    if (show_toal_index_flag)
                        label_user_file_current_value.Text = script_total_cmd_line_num.ToString();
                }

                // Both boxes are cleared and fully refilled on every call, so the cost grows with
                // the window size, and with the whole log when show_all is set.
                richTextBox_Hex.Clear();
                richTextBox_ASCII.Clear();

                ////MODBUS LOG
                int displayed_line_start;
                int displayed_line_end;

                displayed_line_start = 0;
                displayed_line_end = 0;

                //---------------------
                List<String> modbus_log_array = GlobalVar.mDeviceInfo.getCmdLogModbus(device_index);
                List<String> scpi_log_array = GlobalVar.mDeviceInfo.getCmdLogScpi(device_index);

                // Keeps at most the newest 30 entries. Example: 45 entries give start 15 and end
                // 45, so indexes 15 to 44 are shown; 20 entries give 0 to 20, so all are shown.
                if (modbus_log_array.Count <= 30)
                {
                    displayed_line_start = 0;
                    displayed_line_end = modbus_log_array.Count;
                }
                else
                {
                    displayed_line_start = modbus_log_array.Count - 30;
                    displayed_line_end = modbus_log_array.Count;
                }

                // show_all overrides the 30-entry window and shows the whole list.
                if (show_all)
                {
                    displayed_line_start = 0;
                    displayed_line_end = modbus_log_array.Count;
                }

                //------------------
                for (int i = displayed_line_start; i < displayed_line_end; i++)
                {
                    text_tmp = modbus_log_array[i];

                    // Only the exact spellings "WAIT", "wait" and "Wait" match; a mixed case such
                    // as "WaIt" falls through to the TX/RX checks. A match is appended whole in
                    // green. AppendText adds no separator, so entries are joined exactly as they
                    // are stored.
                    if (text_tmp.Contains("WAIT") || text_tmp.Contains("wait") || text_tmp.Contains("Wait"))
                    {
                        data_equalsign = text_tmp;
                        richTextBox_Hex.SelectionColor = Color.Green;
                        richTextBox_Hex.AppendText(data_equalsign);
                        continue;
                    }

                    // TX is tested before RX, so an entry that contains both markers is colored as
                    // TX.
                    if (text_tmp.Contains(modbus_log_tx))
                    {
                        // Split on the marker string gives the text before the first marker in [0]
                        // and the text up to any second marker in [1]; anything after a second
                        // marker is dropped. Example: "t0 [TX] - 01 03" shows "t0 [TX] - " in
                        // green and "01 03" in blue.
                        array_tmp = text_tmp.Split(new string[] { modbus_log_tx }, StringSplitOptions.None);

                        cmd_1 = array_tmp[0] + modbus_log_tx;
                        cmd_2 = array_tmp[1];

                        // SelectionColor set just before AppendText colors only the text appended
                        // next, so every segment needs its own color.
                        richTextBox_Hex.SelectionColor = Color.Green;
                        richTextBox_Hex.AppendText(cmd_1);
                        richTextBox_Hex.SelectionColor = Color.Blue;
                        richTextBox_Hex.AppendText(cmd_2);
                    }
                    else if (text_tmp.Contains(modbus_log_rx))
                    {
                        array_tmp = text_tmp.Split(new string[] { modbus_log_rx }, StringSplitOptions.None);

                        data_1 = array_tmp[0] + modbus_log_rx;
                        data_2 = array_tmp[1];

                        richTextBox_Hex.SelectionColor = Color.Green;
                        richTextBox_Hex.AppendText(data_1);
                        richTextBox_Hex.SelectionColor = Color.Red;
                        richTextBox_Hex.AppendText(data_2);
                    }
                    else
                    {
                        // An entry with neither a wait word nor a marker is left out of the pane
                        // and only logged to the debug output.
                        System.Diagnostics.Debug.WriteLine("### Terminal ### Script modbus log error!");
                    }
                }

                // The caret goes to the last character and the box scrolls there, so the newest
                // entry stays in view. Math.Max keeps the position at 0 when the box is empty.
                richTextBox_Hex.SelectionStart = Math.Max(0, richTextBox_Hex.TextLength - 1);
                richTextBox_Hex.ScrollToCaret();

                //-------------------
                if (scpi_log_array.Count <= 30)
                {
                    displayed_line_start = 0;
                    displayed_line_end = scpi_log_array.Count;
                }
                else
                {
                    displayed_line_start = scpi_log_array.Count - 30;
                    displayed_line_end = scpi_log_array.Count;
                }

                if (show_all)
                {
                    displayed_line_start = 0;
                    displayed_line_end = scpi_log_array.Count;
                }

                for (int i = displayed_line_start; i < displayed_line_end; i++)
                {
                    text_tmp = scpi_log_array[i];

                    if (text_tmp.Contains("WAIT") || text_tmp.Contains("wait") || text_tmp.Contains("Wait"))
                    {
                        data_equalsign = text_tmp;
                        richTextBox_ASCII.SelectionColor = Color.Green;
                        richTextBox_ASCII.AppendText(data_equalsign);
                        continue;
                    }

                    if (text_tmp.Contains(modbus_log_tx))
                    {
                        array_tmp = text_tmp.Split(new string[] { modbus_log_tx }, StringSplitOptions.None);
                        cmd_1 = array_tmp[0] + modbus_log_tx;
                        cmd_2 = array_tmp[1];
                        richTextBox_ASCII.SelectionColor = Color.Green;
                        richTextBox_ASCII.AppendText(cmd_1);
                        richTextBox_ASCII.SelectionColor = Color.Blue;
                        richTextBox_ASCII.AppendText(cmd_2);

                    }
                    else if (text_tmp.Contains(modbus_log_rx))
                    {
                        array_tmp = text_tmp.Split(new string[] { modbus_log_rx }, StringSplitOptions.None);
                        data_1 = array_tmp[0] + modbus_log_rx;
                        data_2 = array_tmp[1];

                        richTextBox_ASCII.SelectionColor = Color.Green;
                        richTextBox_ASCII.AppendText(data_1);
                        richTextBox_ASCII.SelectionColor = Color.Red;
                        richTextBox_ASCII.AppendText(data_2);
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("### Terminal ### Script scpi log error!");
                    }


                }

                // The ASCII pane is scrolled to its end the same way as the hex pane.
                richTextBox_ASCII.SelectionStart = Math.Max(0, richTextBox_ASCII.TextLength - 1);
                richTextBox_ASCII.ScrollToCaret();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### script_show_cmd_log() exception!");
            }
        }

        /// <summary>
        /// Chooses the master/slave label text from three flags. "N/A" means the feature is
        /// unsupported, the off text means it is disabled, and then terminal_ms_mode true gives
        /// master while false gives slave with the device's address. Example: slave at address 3
        /// shows the slave text followed by " 3".
        /// </summary>
        private void terminal_refresh_master_slave_status()
        {
            try
            {
                if (terminal_master_slave_adv_support)
                {
                    if (terminal_ms_enable)
                    {
                        if (terminal_ms_mode)
                            label_MS_Mode.Text = GlobalVar.language_general_master;
                        else
                        {
                            // The address is read from mDeviceInfo only in the slave case; the
                            // master label has no address.
                            int device_addr = GlobalVar.mDeviceInfo.getMaster_Slave_Addr(device_index);
                            String device_addr_string = device_addr.ToString();

                            label_MS_Mode.Text = GlobalVar.language_general_slave + " " + device_addr_string;
                        }
                    }
                    else
                        label_MS_Mode.Text = GlobalVar.language_general_off;
                }
                else
                    label_MS_Mode.Text = "N/A";
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### terminal_refresh_master_slave_status() exception!");
            }
        }

        /// <summary>
        /// The selected tab index is stored directly as terminal_cmd_type_modbus, so the tab order
        /// sets the meaning of that value.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) //ignore timer1 check now.
                return;

            // Tab index 1 is the value that hides the command panel when terminal_cmd_type is 1.
            terminal_cmd_type_modbus = tabControl1.SelectedIndex;
            terminal_check_if_show_cmd_input_button();

        }

        /// <summary>
        /// The send-command panel is hidden when terminal_cmd_type is 2, or when it is 1 and
        /// terminal_cmd_type_modbus is 1. Every other combination, including types 0 and 3, shows
        /// it.
        /// </summary>
        private void terminal_check_if_show_cmd_input_button()
        {
            try
            {
                bool panel_flag = true;
                if (1 == terminal_cmd_type) //MODBUS mode
                {
                    if (1 == terminal_cmd_type_modbus)
                        panel_flag = false;
                }
                else if (2 == terminal_cmd_type)
                {
                    panel_flag = false;
                }

                // Visible and Enabled are set together, so a hidden panel is also disabled.
                panel_send_command.Visible = panel_flag;
                panel_send_command.Enabled = panel_flag;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### terminal_check_if_show_cmd_input_button() exception!");
            }
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            // Only the command input text is cleared; the log panes are left as they are.
            txtData.Text = "";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose (disposing is true);
            // the base class is called in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
