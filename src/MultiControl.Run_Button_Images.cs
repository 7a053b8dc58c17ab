/*
 * Handles edits on the battery dynamic discharge page, opens viewer windows for the XY, PV and FC
 * tables, and refreshes the start and stop picture buttons of the function generator pages. Text
 * boxes commit on Return or when they lose focus, by passing their input type to
 * fg_battery_dynamic_discharge_set_user_input. Check boxes and the hour, minute and second
 * spinners write into fg_bat_dynamic_discharge_struct, enable or disable the controls that depend
 * on them, then call fg_battery_dynamic_discharge_set_one_parameter.
 * fg_set_button_enable_and_image reads fg_feature_type and fg_is_running, so both must already be
 * current when it is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Diagnostics;
using System.Resources;



namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Commits the first time field when focus leaves the box. The same routine is used by
        /// every field here, and the TIME1 argument tells it which one to handle.
        /// </summary>
        private void textBox_bat_dynamic_time1_Leave(object sender, EventArgs e)
        {
            // The text box itself is not passed, so the shared routine has to find the value from
            // the input type alone.
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.TIME1);
        }

        /// <summary>
        /// Commits the second time field when Return is pressed. Other keys pass through untouched,
        /// so ordinary typing still edits the box.
        /// </summary>
        private void textBox_bat_dynamic_time2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the event handled and suppressing the key press stops the Return key
                // from reaching the text box as a KeyPress. The control therefore never processes
                // the Return character itself.
                e.Handled = true;
                e.SuppressKeyPress = true;
                // Pressing Return and then leaving the box runs the same commit twice, once from
                // each event. Whatever the routine does must tolerate being repeated with an
                // unchanged value.
                fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.TIME2);
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the Return handler above, so a value typed and then tabbed or
        /// clicked away from is still committed.
        /// </summary>
        private void textBox_bat_dynamic_time2_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.TIME2);
        }

        /// <summary>
        /// Return-key commit for the UDV field. It follows the same handled, suppressed and commit
        /// pattern as the time field.
        /// </summary>
        private void textBox_bat_dynamic_UDV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // Only the enum value differs from the other KeyDown handlers. Adding a new field
                // means adding a matching pair of KeyDown and Leave handlers with a new input
                // type.
                fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.UDV);
            }
        }

        /// <summary>
        /// Commits UDV on focus loss, mirroring its KeyDown handler.
        /// </summary>
        private void textBox_bat_dynamic_UDV_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.UDV);
        }

        /// <summary>
        /// Return-key commit for the discharge capacity field. The box is enabled only while the Ah
        /// limit check box is ticked (see checkBox_bat_dynamic_AhLimit_CheckedChanged), so it
        /// cannot normally take focus while that limit is off.
        /// </summary>
        private void textBox_bat_dynamic_discharge_capacity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CAPACITY);
            }
        }

        /// <summary>
        /// Focus-loss commit for the discharge capacity, paired with the handler above.
        /// </summary>
        private void textBox_bat_dynamic_discharge_capacity_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CAPACITY);
        }

        /// <summary>
        /// Turns log recording on or off and enables the log options button to match.
        /// </summary>
        private void checkBox_bat_dynamic_enableLog_CheckedChanged(object sender, EventArgs e)
        {
            // While multi_timer_first_tick is true, the handler returns before touching anything.
            // A check change in that phase leaves the struct unchanged, leaves the dependent
            // button's enabled state as it was, and sends no parameter.
            if (multi_timer_first_tick)         return;

            // The struct is written before set_one_parameter is called, so anything that call
            // reads from fg_bat_dynamic_discharge_struct already holds the new state.
            fg_bat_dynamic_discharge_struct.enable_log = checkBox_bat_dynamic_enableLog.Checked;
            // Log options are reachable only while logging is on. Unticking the box greys the
            // button out at once.
            button_bat_dynamic_options.Enabled = checkBox_bat_dynamic_enableLog.Checked;

            // ENABLE_LOG identifies which struct member changed, so only that parameter is handled
            // rather than the whole set.
            fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.ENABLE_LOG);
        }

        /// <summary>
        /// Turns the amp-hour limit on or off. The capacity entry box follows the check state, so a
        /// limit value can only be typed while the limit is active.
        /// </summary>
        private void checkBox_bat_dynamic_AhLimit_CheckedChanged(object sender, EventArgs e)
        {
            // Same first-tick guard as the log check box. State set during that phase is not
            // mirrored into the struct or the capacity box.
            if (multi_timer_first_tick) return;

            fg_bat_dynamic_discharge_struct.enable_ah_limit = checkBox_bat_dynamic_AhLimit.Checked;
            textBox_bat_dynamic_discharge_capacity.Enabled = checkBox_bat_dynamic_AhLimit.Checked;

            // Sent after the struct and the capacity box have both been updated.
            fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.ENABLE_AH_LIMIT);
        }

        /// <summary>
        /// Turns the time limit on or off. All three duration spinners are enabled or disabled
        /// together so the limit is never half editable.
        /// </summary>
        private void checkBox_bat_dynamic_timeLimit_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped during the first timer tick, like the other check box handlers.
            if (multi_timer_first_tick) return;

            fg_bat_dynamic_discharge_struct.enable_time_limit = checkBox_bat_dynamic_timeLimit.Checked;
            numericUpDown_bat_dynamic_hour.Enabled = checkBox_bat_dynamic_timeLimit.Checked;
            numericUpDown_bat_dynamic_min.Enabled = checkBox_bat_dynamic_timeLimit.Checked;
            numericUpDown_bat_dynamic_sec.Enabled = checkBox_bat_dynamic_timeLimit.Checked;

            // Only the enable flag is reported here. The duration value itself is reported
            // separately through fg_battery_dynamic_calculate_total_discharge_time when a spinner
            // changes.
            fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.ENABLE_TIME_LIMIT);
        }

        /// <summary>
        /// Converts the stored hour, minute and second into one total in seconds, stores it in
        /// time_total and reports it. It reads the struct fields rather than the spinners, so each
        /// spinner handler must write its own field before calling this.
        /// </summary>
        private void fg_battery_dynamic_calculate_total_discharge_time()
        {
            int result = 0;

            // Worked example: hour 1, minute 2, second 3 gives 3600, then 3720, then 3723 seconds.
            result = fg_bat_dynamic_discharge_struct.hour * 60 * 60;
            result += fg_bat_dynamic_discharge_struct.minute * 60;
            result += fg_bat_dynamic_discharge_struct.second;

            // time_total is rewritten on every call, so it always reflects the latest stored hour,
            // minute and second together.
            fg_bat_dynamic_discharge_struct.time_total = result;

            // DISCHARGE_TIME_TOTAL is reported after time_total is updated, so the new total is in
            // place before the call.
            fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_TIME_TOTAL);
        }

        /// <summary>
        /// Each of the three spinner handlers updates one field and then recomputes the whole
        /// total. Changing only the hour still yields a total that includes the stored minutes and
        /// seconds.
        /// </summary>
        private void numericUpDown_bat_dynamic_hour_ValueChanged(object sender, EventArgs e)
        {
            // During the first timer tick the struct is not updated and no total is computed or
            // sent.
            if (multi_timer_first_tick)         return;

            // The cast from decimal drops any fraction toward zero. With a spinner showing whole
            // numbers this just copies the displayed value.
            fg_bat_dynamic_discharge_struct.hour = (int)numericUpDown_bat_dynamic_hour.Value;
            fg_battery_dynamic_calculate_total_discharge_time();
        }

        private void numericUpDown_bat_dynamic_min_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;

            // Minutes are stored as given. A value such as 90 is not carried into hours; it simply
            // adds 5400 seconds to the total.
            fg_bat_dynamic_discharge_struct.minute = (int)numericUpDown_bat_dynamic_min.Value;
            fg_battery_dynamic_calculate_total_discharge_time();
        }

        private void numericUpDown_bat_dynamic_sec_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;

            // Seconds are stored as given and added unchanged to the total.
            fg_bat_dynamic_discharge_struct.second = (int)numericUpDown_bat_dynamic_sec.Value;
            fg_battery_dynamic_calculate_total_discharge_time();
        }

        /// <summary>
        /// Opens a non-modal window plotting the loaded XY table. It needs fg_xyTable_data_temp to
        /// have been filled beforehand.
        /// </summary>
        private void btn_xyTable_show_Click(object sender, EventArgs e)
        {
            try
            {
                FrmXYZoomScroll xyTable_frm = null;

                // With no data loaded, the user sees the localized hint and no window is created.
                if (fg_xyTable_data_temp == null)
                {
                    MessageBox.Show(GlobalVar.language_fg_load_data_for_xyTableGraph);
                    return;
                }

                // Devices with negative or 10000 support use the constructor that takes
                // fg_xyTable_iu_source_sink and an extra true. All others pass fg_xyTable_mode_ui
                // instead.
                if (fg_psb_negative_support || fg_device_10000_support)
                {
                    xyTable_frm = new FrmXYZoomScroll(selected_device_index, fg_xyTable_iu_source_sink, fg_xyTable_data_temp, true);
                }
                else
                {
                    xyTable_frm = new FrmXYZoomScroll(selected_device_index, fg_xyTable_mode_ui, fg_xyTable_data_temp);
                }

                // Setting Owner makes the viewer an owned form of this window: it stays above it
                // and is minimized and closed along with it. Show returns at once, so several
                // viewers can be open together.
                xyTable_frm.Owner = this;
                xyTable_frm.Show();
            }
            catch
            {
                Debug.WriteLine("### Multi ### btn_xyTable_show_Click() send CMD exception!");
            }
        }

        /// <summary>
        /// Opens a viewer for the PV table in dTable_pv. No null check is made here, so the table's
        /// state is left to the viewer, and a failure ends in the catch below.
        /// </summary>
        private void btn_pvTable_show_Click(object sender, EventArgs e)
        {
            try
            {
                // The four PV setup values are copied into GlobalVar statics before the viewer is
                // constructed. Anything that reads them during construction therefore sees the
                // current setup.
                GlobalVar.g_fg_pvTable_UMPP = PvTableSeqSetupStruct.umpp;
                GlobalVar.g_fg_pvTable_IMPP = PvTableSeqSetupStruct.impp;
                GlobalVar.g_fg_pvTable_UOC = PvTableSeqSetupStruct.uoc;
                GlobalVar.g_fg_pvTable_ISC = PvTableSeqSetupStruct.isc;

                // The second argument is false here, while the FC viewer passes true, so the two
                // tables go through the same form with different settings.
                FrmXYZoomScroll pvTable_frm = new FrmXYZoomScroll(selected_device_index, false, dTable_pv);

                // Owned and non-modal, the same as the XY viewer.
                pvTable_frm.Owner = this;
                pvTable_frm.Show();

            }
            catch
            {
                Debug.WriteLine("### Multi ### btn_pvTable_show_Click() send CMD exception!");
            }
        }

        /// <summary>
        /// Opens a viewer for the FC table in dTable_fc, choosing the constructor by negative
        /// support.
        /// </summary>
        private void btn_fcTable_show_Click(object sender, EventArgs e)
        {
            try
            {
                FrmXYZoomScroll fcTable_frm = null;

                // When negative support is on, the four-argument constructor is used and its last
                // argument is always true in this branch. Otherwise the three-argument form is
                // used.
                if (fg_psb_negative_support)
                {
                    fcTable_frm = new FrmXYZoomScroll(selected_device_index, true, dTable_fc, fg_psb_negative_support);
                }
                else
                {
                    fcTable_frm = new FrmXYZoomScroll(selected_device_index, true, dTable_fc);
                }

                fcTable_frm.Owner = this;
                fcTable_frm.Show();

            }
            catch
            {
                Debug.WriteLine("### Multi ### btn_fcTable_show_Click() send CMD exception!");
            }
        }

        /// <summary>
        /// Updates the start and stop picture buttons for the page chosen by fg_feature_type to
        /// match fg_is_running. While running, start is disabled with a grey play image and stop is
        /// enabled in red. While idle, start is enabled in green and stop is disabled in grey.
        /// Exactly one button of the active pair is ever enabled, and pages for other feature types
        /// are left untouched.
        /// </summary>
        private void fg_set_button_enable_and_image()
        {
            // Only the branch for the current feature type runs, so after switching features this
            // must be called again to refresh the new page.
            switch (this.fg_feature_type)
            {
                case GlobalVar.FgFeatureType.SINE:
                    {
                        // Each Enabled change is paired with an image swap, because a PictureBox
                        // does not grey itself out when disabled.
                        if (this.fg_is_running)
                        {
                            pictureBox_sin_start.Enabled = false;
                            pictureBox_sin_start.Image = Properties.Resources.button_play_grey_x48;
                            pictureBox_sin_stop.Enabled = true;
                            pictureBox_sin_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_sin_start.Enabled = true;
                            pictureBox_sin_start.Image = Properties.Resources.button_play_light_green_x48;
                            pictureBox_sin_stop.Enabled = false;
                            pictureBox_sin_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }

                        break;
                    }
                case GlobalVar.FgFeatureType.TRIANGLE:
                    {
                        if (this.fg_is_running)
                        {
                            pictureBox_triangle_start.Enabled = false;
                            pictureBox_triangle_start.Image = Properties.Resources.button_play_grey_x48;
                            pictureBox_triangle_stop.Enabled = true;
                            pictureBox_triangle_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_triangle_start.Enabled = true;
                            pictureBox_triangle_start.Image = Properties.Resources.button_play_light_green_x48;
                            pictureBox_triangle_stop.Enabled = false;
                            pictureBox_triangle_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }

                        break;
                    }
                case GlobalVar.FgFeatureType.RECTANGLE:
                    {
                        if (this.fg_is_running)
                        {
                            pictureBox_rectangle_start.Enabled = false;
                            pictureBox_rectangle_start.Image = Properties.Resources.button_play_grey_x48;
                            pictureBox_rectangle_stop.Enabled = true;
                            pictureBox_rectangle_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_rectangle_start.Enabled = true;
                            pictureBox_rectangle_start.Image = Properties.Resources.button_play_light_green_x48;
                            pictureBox_rectangle_stop.Enabled = false;
                            pictureBox_rectangle_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }

                        break;
                    }
                case GlobalVar.FgFeatureType.TRAPEZOID:
                    {
                        if (this.fg_is_running)
                        {
                            pictureBox_trapezoid_start.Enabled = false;
                            pictureBox_trapezoid_start.Image = Properties.Resources.button_play_grey_x48;
                            pictureBox_trapezoid_stop.Enabled = true;
                            pictureBox_trapezoid_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_trapezoid_start.Enabled = true;
                            pictureBox_trapezoid_start.Image = Properties.Resources.button_play_light_green_x48;
                            pictureBox_trapezoid_stop.Enabled = false;
                            pictureBox_trapezoid_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }

                        break;
                    }
                // DIN40839 follows the same two-state pattern with its own pair of picture boxes.
                case GlobalVar.FgFeatureType.DIN40839:
                    {
                        if (this.fg_is_running)
                        {
                            pictureBox_din_start.Enabled = false;
                            pictureBox_din_start.Image = Properties.Resources.button_play_grey_x48;
                            pictureBox_din_stop.Enabled = true;
                            pictureBox_din_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_din_start.Enabled = true;
                            pictureBox_din_start.Image = Properties.Resources.button_play_light_green_x48;
                            pictureBox_din_stop.Enabled = false;
                            pictureBox_din_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }

                        break;
                    }
                // Besides the start and stop pair, this case also sets the DIN EN 50530 result
                // buttons and efficiency items, so it does more than the other cases.
                case GlobalVar.FgFeatureType.DIN_EN_50530:
                    {
                        if (this.fg_is_running)
                        {
                            pictureBox_din_en_50530_start.Enabled = false;
                            pictureBox_din_en_50530_start.Image = Properties.Resources.button_play_grey_x48;
                            pictureBox_din_en_50530_stop.Enabled = true;
                            pictureBox_din_en_50530_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_din_en_50530_start.Enabled = true;
                            pictureBox_din_en_50530_start.Image = Properties.Resources.button_play_light_green_x48;
                            pictureBox_din_en_50530_stop.Enabled = false;
                            pictureBox_din_en_50530_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }

                        // Show and save are enabled whether the test is running or idle. Nothing
                        // in this method ever disables them.
                        button_din_en_50530_show.Enabled = true;
                        button_din_en_50530_save.Enabled = true;
                        // Called last, after the buttons are set, so the efficiency items are
                        // refreshed on every call for this feature type.
                        fg_en50530_efficiency_set_item_enable_and_text();

                        break;
                    }
                case GlobalVar.FgFeatureType.ARBITRARY:
                    {
                        if (this.fg_is_running)
                        {
                            pictureBox_arbitrary_start.Enabled = false;
                            pictureBox_arbitrary_start.Image = Properties.Resources.button_play_grey_x48;
                            pictureBox_arbitrary_stop.Enabled = true;
                            pictureBox_arbitrary_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_arbitrary_start.Enabled = true;
                            pictureBox_arbitrary_start.Image = Properties.Resources.button_play_light_green_x48;
                            pictureBox_arbitrary_stop.Enabled = false;
                            pictureBox_arbitrary_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }

                        break;
                    }
                case GlobalVar.FgFeatureType.RAMP:
                    {
                        if (this.fg_is_running)
                        {
                            pictureBox_ramp_start.Enabled = false;
                            pictureBox_ramp_start.Image = Properties.Resources.button_play_grey_x48;
                            pictureBox_ramp_stop.Enabled = true;
                            pictureBox_ramp_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_ramp_start.Enabled = true;
                            pictureBox_ramp_start.Image = Properties.Resources.button_play_light_green_x48;
                            pictureBox_ramp_stop.Enabled = false;
                            pictureBox_ramp_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }

                        break;
                    }
                case GlobalVar.FgFeatureType.XY_TABLE:
                    {
                        if (this.fg_is_running)
                        {
                            pictureBox_xyTable_start.Enabled = false;
                            pictureBox_xyTable_start.Image = Properties.Resources.button_play_grey_x48;
                            pictureBox_xyTable_stop.Enabled = true;
                            pictureBox_xyTable_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_xyTable_start.Enabled = true;
                            pictureBox_xyTable_start.Image = Properties.Resources.button_play_light_green_x48;
                            pictureBox_xyTable_stop.Enabled = false;
                            pictureBox_xyTable_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }

                        break;
                    }
                case GlobalVar.FgFeatureType.PV_TABLE:
                    {
                        if (this.fg_is_running)
                        {
                            pictureBox_pvTable_start.Enabled = false;
                            pictureBox_pvTable_start.Image = Properties.Resources.button_play_grey_x48;
                            pictureBox_pvTable_stop.Enabled = true;
                            pictureBox_pvTable_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_pvTable_start.Enabled = true;
                            pictureBox_pvTable_start.Image = Properties.Resources.button_play_light_green_x48;
                            pictureBox_pvTable_stop.Enabled = false;
                            pictureBox_pvTable_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }

                        break;
                    }
                case GlobalVar.FgFeatureType.SANDIA:
                    {
                        if (this.fg_is_running)
                        {
                            pictureBox_sandia_start.Enabled = false;
                            pictureBox_sandia_start.Image = Properties.Resources.button_play_grey_x48;
                            pictureBox_sandia_stop.Enabled = true;
                            pictureBox_sandia_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_sandia_start.Enabled = true;
                            pictureBox_sandia_start.Image = Properties.Resources.button_play_light_green_x48;
                            pictureBox_sandia_stop.Enabled = false;
                            pictureBox_sandia_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }

                        break;
                    }
                case GlobalVar.FgFeatureType.FC_TABLE:
                    {
                        if (this.fg_is_running)
                        {
                            pictureBox_fcTable_start.Enabled = false;
                            pictureBox_fcTable_start.Image = Properties.Resources.button_play_grey_x48;
                            pictureBox_fcTable_stop.Enabled = true;
                            pictureBox_fcTable_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_fcTable_start.Enabled = true;
                            pictureBox_fcTable_start.Image = Properties.Resources.button_play_light_green_x48;
                            pictureBox_fcTable_stop.Enabled = false;
                            pictureBox_fcTable_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }

                        break;
                    }
                // Battery tests have start, pause and stop controls, so they are delegated to
                // fg_battery_test_set_start_pause_stop_buttons instead of using the two-button
                // pattern. fg_is_running is not read in this branch.
                case GlobalVar.FgFeatureType.BATTERY:
                    {
                        fg_battery_test_set_start_pause_stop_buttons();

                        break;
                    }
                case GlobalVar.FgFeatureType.SEQUENCE:
                    {
                        if (this.fg_is_running)
                        {
                            pictureBox_sequence_start.Enabled = false;
                            pictureBox_sequence_start.Image = Properties.Resources.button_play_grey_x48;
                            pictureBox_sequence_stop.Enabled = true;
                            pictureBox_sequence_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_sequence_start.Enabled = true;
                            pictureBox_sequence_start.Image = Properties.Resources.button_play_light_green_x48;
                            pictureBox_sequence_stop.Enabled = false;
                            pictureBox_sequence_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }

                        break;
                    }
                // MPPT has four separate pages, and fg_mppt_mode (1 to 4) chooses which start and
                // stop pair is updated. The other three pairs keep whatever state they had.
                case GlobalVar.FgFeatureType.MPPT:
                    {
                        switch (fg_mppt_mode)
                        {
                            // Mode 1 drives the mppt1 pair. Modes 2 to 4 below repeat this with
                            // their own controls.
                            case 1:
                                {
                                    if (this.fg_is_running)
                                    {
                                        pictureBox_mppt1_start.Enabled = false;
                                        pictureBox_mppt1_start.Image = Properties.Resources.button_play_grey_x48;
                                        pictureBox_mppt1_stop.Enabled = true;
                                        pictureBox_mppt1_stop.Image = Properties.Resources.button_stop_light_red_x48;
                                    }
                                    else
                                    {
                                        pictureBox_mppt1_start.Enabled = true;
                                        pictureBox_mppt1_start.Image = Properties.Resources.button_play_light_green_x48;
                                        pictureBox_mppt1_stop.Enabled = false;
                                        pictureBox_mppt1_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                                    }

                                    break;
                                }
                            case 2:
                                {
                                    if (this.fg_is_running)
                                    {
                                        pictureBox_mppt2_start.Enabled = false;
                                        pictureBox_mppt2_start.Image = Properties.Resources.button_play_grey_x48;
                                        pictureBox_mppt2_stop.Enabled = true;
                                        pictureBox_mppt2_stop.Image = Properties.Resources.button_stop_light_red_x48;
                                    }
                                    else
                                    {
                                        pictureBox_mppt2_start.Enabled = true;
                                        pictureBox_mppt2_start.Image = Properties.Resources.button_play_light_green_x48;
                                        pictureBox_mppt2_stop.Enabled = false;
                                        pictureBox_mppt2_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                                    }

                                    break;
                                }
                            case 3:
                                {
                                    if (this.fg_is_running)
                                    {
                                        pictureBox_mppt3_start.Enabled = false;
                                        pictureBox_mppt3_start.Image = Properties.Resources.button_play_grey_x48;
                                        pictureBox_mppt3_stop.Enabled = true;
                                        pictureBox_mppt3_stop.Image = Properties.Resources.button_stop_light_red_x48;
                                    }
                                    else
                                    {
                                        pictureBox_mppt3_start.Enabled = true;
                                        pictureBox_mppt3_start.Image = Properties.Resources.button_play_light_green_x48;
                                        pictureBox_mppt3_stop.Enabled = false;
                                        pictureBox_mppt3_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                                    }

                                    break;
                                }
                            case 4:
                                {

                                    if (this.fg_is_running)
                                    {
                                        pictureBox_mppt4_start.Enabled = false;
                                        pictureBox_mppt4_start.Image = Properties.Resources.button_play_grey_x48;
                                        pictureBox_mppt4_stop.Enabled = true;
                                        pictureBox_mppt4_stop.Image = Properties.Resources.button_stop_light_red_x48;
                                    }
                                    else
                                    {
                                        pictureBox_mppt4_start.Enabled = true;
                                        pictureBox_mppt4_start.Image = Properties.Resources.button_play_light_green_x48;
                                        pictureBox_mppt4_stop.Enabled = false;
                                        pictureBox_mppt4_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                                    }

                                    break;
                                }
                            // Any mode outside 1 to 4 changes no control and only writes a debug
                            // line, so the MPPT buttons keep their previous state.
                            default:
                                {
                                    Debug.WriteLine("### Multi ### Set start button MPPT mode error!");
                                    break;
                                }
                        }
                        break;
                    }
                // Updates the SAS page pair with the same running and idle images as the other
                // features.
                case GlobalVar.FgFeatureType.SAS:
                    {
                        if (this.fg_is_running)
                        {
                            pictureBox_sas_start.Enabled = false;
                            pictureBox_sas_start.Image = Properties.Resources.button_play_grey_x48;
                            pictureBox_sas_stop.Enabled = true;
                            pictureBox_sas_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_sas_start.Enabled = true;
                            pictureBox_sas_start.Image = Properties.Resources.button_play_light_green_x48;
                            pictureBox_sas_stop.Enabled = false;
                            pictureBox_sas_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }

                        break;
                    }
                // Updates the automotive page pair, the last feature type with its own case.
                case GlobalVar.FgFeatureType.AUTOMOTIVE:
                    {
                        if (this.fg_is_running)
                        {
                            pictureBox_auto_start.Enabled = false;
                            pictureBox_auto_start.Image = Properties.Resources.button_play_grey_x48;
                            pictureBox_auto_stop.Enabled = true;
                            pictureBox_auto_stop.Image = Properties.Resources.button_stop_light_red_x48;
                        }
                        else
                        {
                            pictureBox_auto_start.Enabled = true;
                            pictureBox_auto_start.Image = Properties.Resources.button_play_light_green_x48;
                            pictureBox_auto_stop.Enabled = false;
                            pictureBox_auto_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                        }

                        break;
                    }
                // An unlisted feature type changes no button and only logs to debug output, so
                // each new feature needs its own case added here.
                default:
                    Debug.WriteLine("### Multi ### Multi_set_button_enable_and_image() error");
                    break;
            }
        }
    }
}
