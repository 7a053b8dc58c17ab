/*
 * Keeps the battery-test tabs of the FunctionGen form in step with the device. The checkbox and
 * up-down handlers copy each edit into fg_bat_static_discharge_struct and then send the whole
 * struct through GlobalVar.mDeviceInfo with a numeric argument that differs per handler. The hour,
 * minute and second handlers first fold the three time fields into a total in seconds.
 * fg_battery_test_refresh_status and fg_battery_test_set_start_pause_stop_buttons each fetch a
 * status structure for device_index and fg_bat_test_mode: the first fills the capacity, energy,
 * time and cycle labels and reports why a test ended, and the second enables or greys out panels,
 * tab pages and the start/pause/stop images. The tab-change handler sets fg_bat_test_mode, and
 * every other method here reads it to pick which of the four tabs' controls to touch, while each
 * event handler does nothing as long as timer1_first_tick is set.
 */
using System;
using System.Media;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// The constant-resistance option is kept in three places at once: the struct flag, the
        /// resistance textbox and the device. While the option is off, the box shows
        /// GlobalVar.language_general_off instead of a number. Turning it back on writes the
        /// struct's stored resistance into the box, so that stored value is what reappears.
        /// </summary>
        private void checkBox_bat_static_CRmode_CheckedChanged(object sender, EventArgs e)
        {
            //Avoid fire the event when enter the tab
            if(timer1_first_tick)
                return;

            // The struct is updated before anything else because the device call at the end sends
            // the whole struct, not just this flag.
            fg_bat_static_discharge_struct.enable_cr = checkBox_bat_static_CRmode.Checked;

            //Disable resistance textbox when uncheck and enable when check
            textBox_bat_static_discharge_resistance.Enabled = fg_bat_static_discharge_struct.enable_cr;
            // temp defaults to the localized "off" text and is replaced only when the option is
            // on. The box therefore never shows a stale number while disabled.
            string temp = GlobalVar.language_general_off;

            //Show resistance value
            if (fg_bat_static_discharge_struct.enable_cr)
                temp = (fg_bat_static_discharge_struct.resistance).ToString();
            // The text is written after Enabled is set, so a disabled box still displays the off
            // text rather than being left blank.
            textBox_bat_static_discharge_resistance.Text = temp;

            //Set battery test parameters
            fg_set_UIR_enable(fg_bat_static_discharge_struct.enable_cr);
            // The full struct is sent with 5 as the second argument. Each handler in this file
            // passes its own number (5, 6, 10, 11, 12), so a copied handler must get its own
            // argument.
            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(device_index, 5, fg_bat_static_discharge_struct);
        }

        /// <summary>
        /// Turning logging on or off also locks or unlocks the log options button. The options can
        /// therefore only be opened while enable_log is true.
        /// </summary>
        private void checkBox_bat_static_enableLog_CheckedChanged(object sender, EventArgs e)
        {
            //Avoid fire the event when enter the tab
            if (timer1_first_tick)
                return;

            // Same order as the CR handler: store the flag, adjust the dependent control, then
            // send the whole struct with argument 6.
            fg_bat_static_discharge_struct.enable_log = checkBox_bat_static_enableLog.Checked;

            button_bat_static_options.Enabled = fg_bat_static_discharge_struct.enable_log; //for log options

            //Set battery test parameters
            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(device_index, 6, fg_bat_static_discharge_struct);
        }

        /// <summary>
        /// Only the enable flag changes here. The capacity textbox becomes editable while the limit
        /// is on, and its value is neither read nor resent by this handler; the struct goes out
        /// with argument 10.
        /// </summary>
        private void checkBox_bat_static_AhLimit_CheckedChanged(object sender, EventArgs e)
        {
            //Avoid fire the event when enter the tab
            if (timer1_first_tick)
                return;

            fg_bat_static_discharge_struct.enable_ah_limit = checkBox_bat_static_AhLimit.Checked;

            //Disable Ah limit textbox when uncheck and enable when check
            textBox_bat_static_discharge_capacity.Enabled = fg_bat_static_discharge_struct.enable_ah_limit;

            //Set battery test parameters
            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(device_index, 10, fg_bat_static_discharge_struct);
        }

        /// <summary>
        /// The three up-downs take Checked straight from the checkbox rather than from the struct,
        /// which holds the same value because it was just copied. Disabling them does not clear
        /// hour, minute, second or time_total in the struct.
        /// </summary>
        private void checkBox_bat_static_timeLimit_CheckedChanged(object sender, EventArgs e)
        {
            //Avoid fire the event when enter the tab
            if (timer1_first_tick)
                return;

            fg_bat_static_discharge_struct.enable_time_limit = checkBox_bat_static_timeLimit.Checked;

            //Disable time limit numeric up_down controllers when uncheck and enable when check
            numericUpDown_bat_static_hour.Enabled = checkBox_bat_static_timeLimit.Checked;
            // Minutes and seconds follow the same rule as hours, so all three time controls are
            // always enabled or disabled together.
            numericUpDown_bat_static_min.Enabled = checkBox_bat_static_timeLimit.Checked;
            numericUpDown_bat_static_sec.Enabled = checkBox_bat_static_timeLimit.Checked;

            //Set battery test parameters
            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(device_index, 11, fg_bat_static_discharge_struct);
        }

        // Refresh elapsed time and capacity from device
        private void fg_battery_test_refresh_status()
        {
            // temp is reused for every formatted label value below and is only assigned inside the
            // mode switch.
            string temp = "";

            //Refresh state
            try
            {
                // Everything below depends on this structure. If the fetch throws, or yields null
                // so that the first field access fails, the catch at the end logs it and the
                // labels keep their previous text.
                FGBatteryTestStatus FgTestStatus = null;
                // Status is requested for the current fg_bat_test_mode, so the fields read here
                // belong to the tab last chosen in tabControl_battery_SelectedIndexChanged.
                FgTestStatus = GlobalVar.mDeviceInfo.fg_battery_test_get_status_structure(device_index, fg_bat_test_mode);
                float current_Ah = FgTestStatus.current_A_sum;
                // Only the *_less_decimal copies feed the labels below, while elapsed_time is
                // shown exactly as received.
                float current_Ah_less_decimal = FgTestStatus.current_Ah;
                float current_Wh = FgTestStatus.current_W_sum;
                float current_Wh_less_decimal = FgTestStatus.current_Wh;
                string elapsed_time = FgTestStatus.elapsed_time;
                int complete_cycle = FgTestStatus.cycle_complete;
                // stop_event and error_type are used only on the refresh that detects the end of a
                // test.
                int stop_event = FgTestStatus.stop_event;
                string stop_error = FgTestStatus.error_type;

                // The popup fires only on a refresh where the previous running flag is true and
                // the current one is false. Neither flag is written in this method, so how they
                // are updated decides whether the message appears once per stop.
                if (fg_is_running_previous && !fg_is_running)
                {
                    // stop_event selects a localized message. MessageBox.Show is modal, so the
                    // label updates further down wait until the user closes the box.
                    switch (stop_event)
                    {
                        case 7:
                            // Each of these cases shows a fixed localized sentence with no extra
                            // detail from the device.
                            MessageBox.Show(GlobalVar.language_fg_bat_test_stop_by_ah_limit);
                            break;
                        case 8:
                            MessageBox.Show(GlobalVar.language_fg_bat_test_stop_by_time_limit);
                            break;
                        case 14:
                            MessageBox.Show(GlobalVar.language_fg_bat_test_stop_by_end_current_reach);
                            break;
                        case 13:
                            MessageBox.Show(GlobalVar.language_fg_bat_test_stop_by_end_voltage_reach);
                            break;
                        case 12:
                            // Only case 12 adds detail. The device-supplied error_type is appended
                            // after a single space to the generic stop-by prefix.
                            MessageBox.Show(GlobalVar.language_fg_bat_test_stop_by + " " + stop_error);
                            break;
                        case 9:
                            MessageBox.Show(GlobalVar.language_fg_bat_test_stop_by_cycles_reach);
                            break;
                        //Stop by user is ignored, maybe local mode
                        default:
                            // Any stop_event without a case, including a stop by the user, gives
                            // no popup and only a debug line.
                            System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_test_refresh_status() stop_event error!");
                            break;
                    }
                }

                //Get dynamic test state
                fg_bat_dynamic_test_state = FgTestStatus.dynamic_test_state;
                // The default is the stopped text, so an unmapped state such as 4 logs a debug
                // line and still displays as stopped.
                string dynamic_state = GlobalVar.language_general_stopped;
                // States come in pairs: 0 or 1 map to charging, 2 or 3 to discharging, and 5 or 6
                // to stopped. fg_bat_dynamic_test_state is stored for every mode, but the word is
                // shown only in mode 3.
                switch (fg_bat_dynamic_test_state)
                {
                    case 0:
                    case 1:
                        dynamic_state = GlobalVar.language_general_charging;
                        break;
                    case 2:
                    case 3:
                        dynamic_state = GlobalVar.language_general_discharging;
                        break;
                    case 5:
                    case 6:
                        dynamic_state = GlobalVar.language_general_stopped;
                        break;
                    default:
                        // The debug text names another method; it is only a log line and does not
                        // affect the displayed state.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_dynamic_test_refresh_capacity_energy() state error!");
                        break;
                }

                //Refresh elapsed time, discharge energy from power supply
                switch(fg_bat_test_mode)
                {
                    //Static discharge
                    case 0:
                        // Values are cut to two decimals, not rounded: 1.239 Ah becomes 123.9,
                        // truncates to 123 and is stored as 1.23. Math.Truncate goes toward zero,
                        // so -1.239 gives -1.23. The cut value is kept in a form field as well as
                        // displayed.
                        fg_battery_static_current_Ah = Math.Truncate(current_Ah_less_decimal * 100) / 100;
                        // Capacity and energy both use the Energy output type with 0 as the second
                        // argument, so the digits shown come from GlobalVar's formatter after the
                        // two-decimal cut.
                        temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_static_current_Ah);
                        label_bat_static_capacity_counter.Text = temp;

                        fg_battery_static_current_Wh = Math.Truncate(current_Wh_less_decimal * 100) / 100;
                        // Energy in Wh gets the same truncate-then-format treatment as capacity,
                        // into its own field and label.
                        temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_static_current_Wh);
                        label_bat_static_energy_counter.Text = temp;

                        // The device's elapsed-time string goes to the label unchanged, with no
                        // parsing or local formatting.
                        label_bat_static_elapse_time.Text = elapsed_time;
                        break;
                    //Dynamic discharge
                    case 1:
                        // Mode 1 repeats the mode 0 steps but writes the dynamic discharge fields
                        // and labels.
                        fg_battery_dynamic_current_Ah = Math.Truncate(current_Ah_less_decimal * 100) / 100;
                        temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_dynamic_current_Ah);
                        label_bat_dynamic_capacity_counter.Text = temp;

                        fg_battery_dynamic_current_Wh = Math.Truncate(current_Wh_less_decimal * 100) / 100;
                        temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_dynamic_current_Wh);
                        label_bat_dynamic_energy_counter.Text = temp;

                        // Each mode writes only its own tab's labels, so the other tabs keep
                        // whatever they last showed.
                        label_bat_dynamic_elapse_time.Text = elapsed_time;
                        break;
                    //Battery supply function support
                    case 2:
                        // Mode 2 writes the static charge tab's fields and labels with the same
                        // two-decimal truncation.
                        fg_battery_static_charge_current_Ah = Math.Truncate(current_Ah_less_decimal * 100) / 100;
                        temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_static_charge_current_Ah);
                        label_bat_static_charge_capacity_counter.Text = temp;

                        fg_battery_static_charge_current_Wh = Math.Truncate(current_Wh_less_decimal * 100) / 100;
                        temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_static_charge_current_Wh);
                        label_bat_static_charge_energy_counter.Text = temp;

                        // As in the other modes, elapsed time is shown verbatim on the static
                        // charge tab.
                        label_bat_static_charge_elapse_time.Text = elapsed_time;
                        break;
                    //Dynamic test support
                    case 3:
                        // Mode 3 writes the dynamic test tab's capacity and energy, then adds the
                        // cycle and state lines that only this mode has.
                        fg_battery_dynamic_test_current_Ah = Math.Truncate(current_Ah_less_decimal * 100) / 100;
                        temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_dynamic_test_current_Ah);
                        label_bat_dynamic_test_capacity_counter.Text = temp;

                        fg_battery_dynamic_test_current_Wh = Math.Truncate(current_Wh_less_decimal * 100) / 100;
                        temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_dynamic_test_current_Wh);
                        label_bat_dynamic_test_energy_counter.Text = temp;

                        // The elapsed time on the dynamic test tab comes from the same status
                        // string as in the other modes.
                        label_bat_dynamic_test_elapse_time.Text = elapsed_time;

                        //Display information
                        string temp_cycle = (complete_cycle + 1).ToString() + "/" + fg_bat_dynamic_test_struct.cycles.ToString();
                        // The label shows the cycle in progress, not the count finished. With 2
                        // complete cycles and fg_bat_dynamic_test_struct.cycles set to 5 it reads
                        // "3/5". The total comes from the local struct, not from the device
                        // status.
                        label_bat_dynamic_test_current_cycle.Text = GlobalVar.language_general_test_cycle + ": " + temp_cycle;
                        // This line shows the charging, discharging or stopped word chosen from
                        // fg_bat_dynamic_test_state above.
                        label_bat_dynamic_test_status.Text = GlobalVar.language_general_status + ": " + dynamic_state;
                        break;
                    default:
                        // A mode outside 0 to 3 updates no label. Only the stop popup and the
                        // stored dynamic state have taken effect.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_test_refresh_status() fg_bat_test_mode error 1!");
                        break;
                }
            }
            catch
            {
                // Any exception is logged and dropped. Labels set before it keep their new text,
                // and those after it keep their old text.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_test_refresh_status() exception!");
            }
        }

        /// <summary>
        /// Hour, minute and second are combined into seconds and sent with argument 12. For
        /// example, 1 h 2 min 3 s gives 3600 + 120 + 3 = 3723. Each up-down handler stores only its
        /// own field before calling this, so the other two fields must already hold current values.
        /// </summary>
        private void fg_battery_static_calculate_total_discharge_time()
        {
            int total_time = 0;
            //Calculate total time
            total_time = fg_bat_static_discharge_struct.hour * 60 * 60;
            total_time += fg_bat_static_discharge_struct.minute * 60;
            total_time += fg_bat_static_discharge_struct.second;
            // time_total is written into the struct before the send because the device call passes
            // the whole struct.
            fg_bat_static_discharge_struct.time_total = total_time;

            //Notify the device with new total time
            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(device_index, 12, fg_bat_static_discharge_struct);
        }

        private void numericUpDown_bat_static_hour_ValueChanged(object sender, EventArgs e)
        {
            //Avoid fire the event when enter the tab
            if (timer1_first_tick)
                return;

            // The decimal Value is cast to int, which drops any fraction, and then the total is
            // recomputed from all three fields.
            fg_bat_static_discharge_struct.hour = (int)numericUpDown_bat_static_hour.Value;

            //Calculate and notify device of new total time
            fg_battery_static_calculate_total_discharge_time();
        }

        private void numericUpDown_bat_static_min_ValueChanged(object sender, EventArgs e)
        {
            //Avoid fire the event when enter the tab
            if (timer1_first_tick)
                return;

            // Minutes are not carried into hours: 75 minutes simply adds 75 × 60 = 4500 seconds to
            // the total.
            fg_bat_static_discharge_struct.minute = (int)numericUpDown_bat_static_min.Value;

            //Calculate and notify device of new total time
            fg_battery_static_calculate_total_discharge_time();
        }

        private void numericUpDown_bat_static_sec_ValueChanged(object sender, EventArgs e)
        {
            //Avoid fire the event when enter the tab
            if (timer1_first_tick)
                return;

            // Seconds are added unscaled, so the total changes by exactly the difference between
            // the new and old value.
            fg_bat_static_discharge_struct.second = (int)numericUpDown_bat_static_sec.Value;

            //Calculate and notify device of new total time
            fg_battery_static_calculate_total_discharge_time();
        }

        /// <summary>
        /// The device's running status decides which settings and controls are usable. A first pass
        /// sets the step groups of all four tabs. A second pass sets tab pages and the
        /// start/pause/stop images for the current mode only, and fg_refresh_preset_value_text runs
        /// last.
        /// </summary>
        private void fg_battery_test_set_start_pause_stop_buttons()
        {
            try
            {
                //Battery discharge running status
                FGBatteryTestStatus FgTestStatus = null;
                FgTestStatus = GlobalVar.mDeviceInfo.fg_battery_test_get_status_structure(device_index, fg_bat_test_mode);
                // The status is stored in a form field, so the last value read here stays
                // available after the call.
                fg_battery_test_running_status = FgTestStatus.running_status;

                //Set panel display
                if (5 == fg_battery_test_running_status)
                {
                    //All disable
                    groupBox_bat_static_step1.Enabled = false;
                    // Status 5 locks every step group on all four tabs, whatever fg_is_running
                    // says.
                    groupBox_bat_static_step2.Enabled = false;
                    panel_bat_static_discharge_step3.Enabled = false;
                    groupBox_bat_dynamic_step1.Enabled = false;
                    groupBox_bat_dynamic_step2.Enabled = false;
                    panel_bat_dynamic_discharge_step3.Enabled = false;
                    groupBox_bat_static_charge_step1.Enabled = false;
                    groupBox_bat_static_charge_step2.Enabled = false;
                    groupBox_bat_static_charge_step3.Enabled = false;
                    groupBox_bat_dynamic_test_step1.Enabled = false;
                    groupBox_bat_dynamic_test_step2.Enabled = false;
                    groupBox_bat_dynamic_test_step3.Enabled = false;
                }
                else
                {
                    //Settings can be edit when stopped
                    groupBox_bat_static_step1.Enabled = !fg_is_running;
                    // For any status other than 5, the groups follow fg_is_running rather than the
                    // status just read, so they are editable exactly when fg_is_running is false.
                    groupBox_bat_static_step2.Enabled = !fg_is_running;
                    panel_bat_static_discharge_step3.Enabled = !fg_is_running;
                    groupBox_bat_dynamic_step1.Enabled = !fg_is_running;
                    groupBox_bat_dynamic_step2.Enabled = !fg_is_running;
                    panel_bat_dynamic_discharge_step3.Enabled = !fg_is_running;
                    groupBox_bat_static_charge_step1.Enabled = !fg_is_running;
                    groupBox_bat_static_charge_step2.Enabled = !fg_is_running;
                    groupBox_bat_static_charge_step3.Enabled = !fg_is_running;
                    groupBox_bat_dynamic_test_step1.Enabled = !fg_is_running;
                    groupBox_bat_dynamic_test_step2.Enabled = !fg_is_running;
                    groupBox_bat_dynamic_test_step3.Enabled = !fg_is_running;
                }

                // Statuses 4, 5 and 6 each have a branch. Any other value only logs, leaves tabs
                // and buttons as they were, and still reaches fg_refresh_preset_value_text.
                switch (fg_battery_test_running_status)
                {
                    //Running
                    case 4:
                        //Disable tabControl while running
                        tabControl_battery.TabPages["tabPage_battery_static_discharge"].Enabled = false;
                        // All pages are disabled first and the current mode's page is re-enabled
                        // in the inner switch, which leaves only the running test's page usable.
                        // The two extra pages are guarded by fg_show_tabpage_battery_supply,
                        // because a key lookup for a page that is not present yields null. The
                        // Enabled assignment would then throw and skip the rest of the method.
                        tabControl_battery.TabPages["tabPage_battery_dynamic_discharge"].Enabled = false;

                        //Battery supply function support
                        if (fg_show_tabpage_battery_supply)
                            tabControl_battery.TabPages["tabPage_battery_static_charge"].Enabled = false;

                        //Dynamic test support
                        if (fg_show_tabpage_battery_supply)
                            tabControl_battery.TabPages["tabPage_battery_dynamic_test"].Enabled = false;

                        // While running, start is greyed and disabled and pause and stop are lit
                        // and enabled, on the current mode's tab only.
                        switch (fg_bat_test_mode)
                        {
                            case 0:
                                tabControl_battery.TabPages["tabPage_battery_static_discharge"].Enabled = true;

                                pictureBox_bat_static_start.Enabled = false;
                                pictureBox_bat_static_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;

                                pictureBox_bat_static_pause.Enabled = true;
                                pictureBox_bat_static_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;

                                pictureBox_bat_static_stop.Enabled = true;
                                pictureBox_bat_static_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
                                // The other tabs' images are not touched in this branch; only
                                // their pages were disabled above.
                                break;
                            case 1:
                                tabControl_battery.TabPages["tabPage_battery_dynamic_discharge"].Enabled = true;

                                pictureBox_bat_dynamic_start.Enabled = false;
                                pictureBox_bat_dynamic_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;

                                pictureBox_bat_dynamic_pause.Enabled = true;
                                pictureBox_bat_dynamic_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;

                                pictureBox_bat_dynamic_stop.Enabled = true;
                                pictureBox_bat_dynamic_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
                                break;
                            //Battery supply function support
                            case 2:
                                // Re-enabling the charge page uses the same guard as the disabling
                                // step, so a hidden page is never looked up.
                                if (fg_show_tabpage_battery_supply)
                                    tabControl_battery.TabPages["tabPage_battery_static_charge"].Enabled = true;

                                pictureBox_bat_static_charge_start.Enabled = false;
                                pictureBox_bat_static_charge_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;

                                pictureBox_bat_static_charge_pause.Enabled = true;
                                pictureBox_bat_static_charge_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;

                                pictureBox_bat_static_charge_stop.Enabled = true;
                                pictureBox_bat_static_charge_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
                                break;
                            //Dynamic test support
                            case 3:
                                // The dynamic test page shares the battery supply flag with the
                                // charge page, so both pages are present or absent together.
                                if (fg_show_tabpage_battery_supply)
                                    tabControl_battery.TabPages["tabPage_battery_dynamic_test"].Enabled = true;

                                pictureBox_bat_dynamic_test_start.Enabled = false;
                                pictureBox_bat_dynamic_test_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;

                                pictureBox_bat_dynamic_test_pause.Enabled = true;
                                pictureBox_bat_dynamic_test_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;

                                pictureBox_bat_dynamic_test_stop.Enabled = true;
                                pictureBox_bat_dynamic_test_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
                                break;
                            default:
                                System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_test_set_start_pause_stop_buttons() fg_bat_test_mode error 1!");
                                break;
                        }
                        break;
                    //Enable all tabs when stopped
                    case 6:
                        // The stopped status re-enables every page, with the same guard on the two
                        // extra pages.
                        tabControl_battery.TabPages["tabPage_battery_static_discharge"].Enabled = true;
                        tabControl_battery.TabPages["tabPage_battery_dynamic_discharge"].Enabled = true;

                        //Battery supply function support
                        if (fg_show_tabpage_battery_supply)
                            tabControl_battery.TabPages["tabPage_battery_static_charge"].Enabled = true;
                        //Dynamic test support
                        if (fg_show_tabpage_battery_supply)
                            tabControl_battery.TabPages["tabPage_battery_dynamic_test"].Enabled = true;

                        // When stopped, pause and stop are always greyed and disabled. Start is
                        // enabled in green unless fg_access_mode is 1, in which case it is greyed
                        // as well.
                        switch (fg_bat_test_mode)
                        {
                            case 0:
                                //Local mode
                                if (1 == fg_access_mode)
                                {
                                    // With fg_access_mode 1, all three buttons of this tab end up
                                    // disabled.
                                    pictureBox_bat_static_start.Enabled = false;
                                    pictureBox_bat_static_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                                }
                                else
                                {
                                    pictureBox_bat_static_start.Enabled = true;
                                    pictureBox_bat_static_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                                }
                                pictureBox_bat_static_pause.Enabled = false;
                                pictureBox_bat_static_pause.Image = Easy_Power.Properties.Resources.button_pause_grey_x48;

                                pictureBox_bat_static_stop.Enabled = false;
                                pictureBox_bat_static_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                                break;
                            case 1:
                                // The same access-mode rule applies to the dynamic discharge tab.
                                if (1 == fg_access_mode)
                                {
                                    pictureBox_bat_dynamic_start.Enabled = false;
                                    pictureBox_bat_dynamic_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                                }
                                else
                                {
                                    pictureBox_bat_dynamic_start.Enabled = true;
                                    pictureBox_bat_dynamic_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                                }
                                pictureBox_bat_dynamic_pause.Enabled = false;
                                pictureBox_bat_dynamic_pause.Image = Easy_Power.Properties.Resources.button_pause_grey_x48;

                                pictureBox_bat_dynamic_stop.Enabled = false;
                                pictureBox_bat_dynamic_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                                break;
                            //Battery supply function support
                            case 2:
                                // The same access-mode rule applies to the static charge tab.
                                if (1 == fg_access_mode)
                                {
                                    pictureBox_bat_static_charge_start.Enabled = false;
                                    pictureBox_bat_static_charge_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                                }
                                else
                                {
                                    pictureBox_bat_static_charge_start.Enabled = true;
                                    pictureBox_bat_static_charge_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                                }
                                pictureBox_bat_static_charge_pause.Enabled = false;
                                pictureBox_bat_static_charge_pause.Image = Easy_Power.Properties.Resources.button_pause_grey_x48;

                                pictureBox_bat_static_charge_stop.Enabled = false;
                                pictureBox_bat_static_charge_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                                break;
                            //Dynamic test support
                            case 3:
                                // The same access-mode rule applies to the dynamic test tab.
                                if (1 == fg_access_mode)
                                {
                                    pictureBox_bat_dynamic_test_start.Enabled = false;
                                    pictureBox_bat_dynamic_test_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                                }
                                else
                                {
                                    pictureBox_bat_dynamic_test_start.Enabled = true;
                                    pictureBox_bat_dynamic_test_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                                }
                                pictureBox_bat_dynamic_test_pause.Enabled = false;
                                pictureBox_bat_dynamic_test_pause.Image = Easy_Power.Properties.Resources.button_pause_grey_x48;

                                pictureBox_bat_dynamic_test_stop.Enabled = false;
                                pictureBox_bat_dynamic_test_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                                break;
                            default:
                                System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_test_set_start_pause_stop_buttons() fg_bat_test_mode error 2!");
                                break;
                        }
                        break;
                    //Switch start, stop buttons when paused
                    case 5:
                        // Paused enables and lights start and stop and greys pause, regardless of
                        // fg_access_mode. Tab page enablement is left as the previous branches set
                        // it.
                        switch (fg_bat_test_mode)
                        {
                            case 0:
                                pictureBox_bat_static_start.Enabled = true;
                                pictureBox_bat_static_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                                pictureBox_bat_static_pause.Enabled = false;
                                pictureBox_bat_static_pause.Image = Easy_Power.Properties.Resources.button_pause_grey_x48;
                                // Stop stays red while paused, so a paused test can still be
                                // ended.
                                pictureBox_bat_static_stop.Enabled = true;
                                pictureBox_bat_static_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
                                break;
                            case 1:
                                pictureBox_bat_dynamic_start.Enabled = true;
                                pictureBox_bat_dynamic_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                                pictureBox_bat_dynamic_pause.Enabled = false;
                                pictureBox_bat_dynamic_pause.Image = Easy_Power.Properties.Resources.button_pause_grey_x48;
                                pictureBox_bat_dynamic_stop.Enabled = true;
                                pictureBox_bat_dynamic_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
                                break;
                            //Battery supply function support
                            case 2:
                                pictureBox_bat_static_charge_start.Enabled = true;
                                pictureBox_bat_static_charge_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                                pictureBox_bat_static_charge_pause.Enabled = false;
                                pictureBox_bat_static_charge_pause.Image = Easy_Power.Properties.Resources.button_pause_grey_x48;
                                pictureBox_bat_static_charge_stop.Enabled = true;
                                pictureBox_bat_static_charge_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
                                break;
                            //Dynamic test support
                            case 3:
                                pictureBox_bat_dynamic_test_start.Enabled = true;
                                pictureBox_bat_dynamic_test_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                                pictureBox_bat_dynamic_test_pause.Enabled = false;
                                pictureBox_bat_dynamic_test_pause.Image = Easy_Power.Properties.Resources.button_pause_grey_x48;
                                pictureBox_bat_dynamic_test_stop.Enabled = true;
                                pictureBox_bat_dynamic_test_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
                                break;
                            default:
                                // An unknown mode still falls through to the paused state text
                                // below.
                                System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_test_set_start_pause_stop_buttons() fg_bat_test_mode error 3!");
                                break;
                        }
                        // Only the paused branch writes label_func_gen_state; the running and
                        // stopped branches leave it unchanged.
                        label_func_gen_state.Text = GlobalVar.language_fg_paused;
                        break;
                    default:
                        // A status other than 4, 5 or 6 changes neither tab pages nor buttons.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_test_set_start_pause_stop_buttons() fg_bat_test_mode error 4!");
                        break;
                }
                // This runs for every status once the switch finishes, but not if an exception was
                // thrown earlier.
                fg_refresh_preset_value_text();
            }
            catch
            {
                // Controls already changed before an exception stay changed; the rest keep their
                // former state.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_test_set_start_pause_stop_buttons() exception!");
            }
        }

        /// <summary>
        /// Switching tabs decides fg_bat_test_mode, which the refresh and button methods read on
        /// their next call.
        /// </summary>
        private void tabControl_battery_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Avoid fire the event when enter the tab
            if (timer1_first_tick)
                return;

            try
            {
                //Keep the tab of the running test selected
                if (fg_is_running)
                {
                    // While a test runs, the selection is forced back to that test's tab and the
                    // method returns without contacting the device. Setting SelectedTab raises
                    // this event again, and the re-entrant call takes the same branch with the tab
                    // already selected.
                    switch (fg_bat_test_mode)
                    {
                        case 0:
                            // Each mode maps to its fixed page key, the same keys used by the
                            // other methods here.
                            tabControl_battery.SelectedTab = tabControl_battery.TabPages["tabPage_battery_static_discharge"];
                            break;
                        case 1:
                            tabControl_battery.SelectedTab = tabControl_battery.TabPages["tabPage_battery_dynamic_discharge"];
                            break;
                        case 2:
                            tabControl_battery.SelectedTab = tabControl_battery.TabPages["tabPage_battery_static_charge"];
                            break;
                        case 3:
                            tabControl_battery.SelectedTab = tabControl_battery.TabPages["tabPage_battery_dynamic_test"];
                            break;
                        default:
                            // An unknown mode leaves the user's selection in place, but the method
                            // still returns without changing the mode.
                            System.Diagnostics.Debug.WriteLine("### FG ### tabControl_battery_SelectedIndexChanged() fg_is_running mode error!");
                            break;
                    }
                    return;
                }

                // Pages are matched by reference against each key lookup. If none matches,
                // fg_bat_test_mode keeps its previous value, and that value is still sent below.
                if (tabControl_battery.SelectedTab == tabControl_battery.TabPages["tabPage_battery_static_discharge"])
                    fg_bat_test_mode = 0;
                else if (tabControl_battery.SelectedTab == tabControl_battery.TabPages["tabPage_battery_dynamic_discharge"])
                    fg_bat_test_mode = 1;
                else if (tabControl_battery.SelectedTab == tabControl_battery.TabPages["tabPage_battery_static_charge"])
                    fg_bat_test_mode = 2;
                else if (tabControl_battery.SelectedTab == tabControl_battery.TabPages["tabPage_battery_dynamic_test"])
                    fg_bat_test_mode = 3;
                else
                    System.Diagnostics.Debug.WriteLine("### FG ### tabControl_battery_SelectedIndexChanged() fg_bat_test_mode error!");

                //Set battery test mode, force to stop battery test
                GlobalVar.mDeviceInfo.set_fg_bat_test_mode(device_index, fg_bat_test_mode);
                // The device call comes first, so if it throws, fg_disable_start_stop_button is
                // skipped and only the debug line is written.
                fg_disable_start_stop_button();
            }
            catch
            {
                // A failure here leaves fg_bat_test_mode as already assigned even if the device
                // was not told.
                System.Diagnostics.Debug.WriteLine("### FG ### tabControl_battery_SelectedIndexChanged() exception!");
            }
        }
    }
}
