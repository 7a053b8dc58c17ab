/*
 * Polls a set of connected power devices from a form timer and mirrors their state into this
 * multi-device window. timer1_Tick is the hub. On its first run it opens the devices, reads their
 * status and settings and builds the UI. On each later run it reads the selected device's running,
 * mode, sequence, script and logging state from GlobalVar.mDeviceInfo, refreshes the matching UI
 * and appends buffered log lines to a shared CSV file. At the end of a tick it copies the current
 * values into the *_previous fields, so the next tick and the helper methods can spot a change,
 * such as logging or the function generator stopping. The device grid carries each device index in
 * its row Tag, and every row scan here follows the same rules for null and 9999 tags.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Management;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Picks which preset inputs to hide for the current function-generator feature, by calling
        /// fg_hide_preset_when_running once per input. Sequence, battery, SAS and DIN EN 50530 hide
        /// voltage, current and power. MPPT hides voltage and current, and XY table hides only
        /// current. Any other feature hides a single input: voltage when fg_mode_u is true, current
        /// otherwise.
        /// </summary>
        private void fg_hide_preset_for_specific_feature_while_running()
        {
            if (GlobalVar.FgFeatureType.SEQUENCE == fg_feature_type)
            {
                fg_hide_preset_when_running(GlobalVar.MultiInputType.P_VOL);
                fg_hide_preset_when_running(GlobalVar.MultiInputType.P_CUR);
                fg_hide_preset_when_running(GlobalVar.MultiInputType.P_POW);
            }
            else if (GlobalVar.FgFeatureType.BATTERY == fg_feature_type)
            {
                // Battery mode clears fg_mode_u before hiding its presets, so the field reads
                // false for any code that checks it afterwards.
                fg_mode_u = false;

                fg_hide_preset_when_running(GlobalVar.MultiInputType.P_VOL);
                fg_hide_preset_when_running(GlobalVar.MultiInputType.P_CUR);
                fg_hide_preset_when_running(GlobalVar.MultiInputType.P_POW);
            }
            else if (GlobalVar.FgFeatureType.MPPT == fg_feature_type)
            {
                fg_hide_preset_when_running(GlobalVar.MultiInputType.P_VOL);
                fg_hide_preset_when_running(GlobalVar.MultiInputType.P_CUR);
            }
            else if (GlobalVar.FgFeatureType.XY_TABLE == fg_feature_type)
            {
                fg_hide_preset_when_running(GlobalVar.MultiInputType.P_CUR);
            }
            else if ((GlobalVar.FgFeatureType.SAS == fg_feature_type) || (GlobalVar.FgFeatureType.DIN_EN_50530 == fg_feature_type))
            {
                fg_hide_preset_when_running(GlobalVar.MultiInputType.P_VOL);
                fg_hide_preset_when_running(GlobalVar.MultiInputType.P_CUR);
                fg_hide_preset_when_running(GlobalVar.MultiInputType.P_POW);
            }
            else
            {
                if (fg_mode_u)
                    fg_hide_preset_when_running(GlobalVar.MultiInputType.P_VOL);
                else
                    fg_hide_preset_when_running(GlobalVar.MultiInputType.P_CUR);
            }
        }

        /// <summary>
        /// Opens or closes the SAS loading window to match the device's loading-command flag, and
        /// starts or cancels backgroundWorker1 along with it. Any exception is caught and only
        /// written to the debug output.
        /// </summary>
        private void multi_sas_show_hide_loading_winform()
        {
            try
            {
                // The flag comes from the device chosen for SAS/EN 50530
                // (multi_50530_sas_selected_device_index), not from selected_device_index.
                bool loading_cmd_flag = GlobalVar.mDeviceInfo.getFgIsLoadingCmd(multi_50530_sas_selected_device_index);

                if (loading_cmd_flag)
                {
                    // multi_sas_loading_win_is_shown makes sure the window is created and the
                    // worker started only once while the flag stays set, even though this runs on
                    // every tick.
                    if (!multi_sas_loading_win_is_shown)
                    {
                        mFunctionGen_Loading = new FunctionGen_Loading(true);
                        mFunctionGen_Loading.Show();
                        multi_sas_loading_win_is_shown = true;

                        backgroundWorker1.RunWorkerAsync();
                    }
                }
                else
                {
                    // The close path runs only when the window was opened here, so Close is never
                    // called on a window that was not shown.
                    if (multi_sas_loading_win_is_shown)
                    {
                        // CancelAsync only requests cancellation. The worker has to check for it,
                        // and the window is closed right away whether or not the worker has
                        // finished.
                        backgroundWorker1.CancelAsync();
                        mFunctionGen_Loading.Close();
                        multi_sas_loading_win_is_shown = false;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_sas_show_hide_loading_winform() exception!");
            }
        }

        /// <summary>
        /// Runs on the form's timer. Each tick turns the timer off first and turns it back on only
        /// on the normal exit paths and after a caught exception, so a slow tick cannot overlap the
        /// next one. If the method returns early because the grid has no rows, the timer stays off
        /// and polling stops.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Holds the Tag of the grid row being scanned. It is reused by every row loop below.
            int device_index = 0;
            string cmd_sequence_lastrow_time_from_device = "";
            bool seq_cmd_error = false;

            // In this mode a tick stops any running sequence and logging and then turns the timer
            // off. Nothing in this branch turns it back on, so polling ends after this tick.
            if (GlobalVar.search_with_open_function)
            {
                // Both states are read fresh from the devices here, because the fields may not
                // have been refreshed by a normal tick.
                sequence_is_running = multi_check_sequence_running();

                logging_is_running = multi_check_logging_running();

                if (sequence_is_running)
                    stop_sequencing();

                if (logging_is_running)
                    stop_logging();

                timer1.Enabled = false;
            }
            else
            {
                // Turned off before any device I/O. The later paths that turn it back on are what
                // keep polling going.
                timer1.Enabled = false;

                #region === Initial ===
                try
                {
                    // One-time setup. The flag is cleared only at the end of this block, so an
                    // exception thrown partway through makes the next tick run the whole setup
                    // again.
                    if (multi_timer_first_tick)
                    {
                        open_all_device();

                        //Read all device status for this initial
                        foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                        {
                            // A row with a null Tag ends the scan, so rows after it are not
                            // visited. A row tagged 9999 is skipped. Every grid loop in this file
                            // follows these two rules.
                            if (row.Tag == null)
                            {
                                break;
                            }

                            device_index = (int)row.Tag;

                            if (device_index == 9999)
                            {
                                continue;
                            }

                            // Status is read only from devices that are still connected.
                            // Disconnected rows keep whatever data they had.
                            if (!GlobalVar.mDeviceInfo.getDisconnect(device_index))
                                GlobalVar.mDeviceInfo.read_all_device_status(device_index);
                        }

                        // The original UVD values are saved only when battery load support is on,
                        // and they come from the selected device alone.
                        if (fg_support_bat_load)
                        {
                            multi_original_uvd = GlobalVar.mDeviceInfo.getUVD(selected_device_index);

                            multi_original_uvd_adjust = GlobalVar.mDeviceInfo.getUVD_adjust(selected_device_index);
                        }

                        // The resistance limits and the preset resistance come from the selected
                        // device, even when other devices are checked in the grid.
                        multi_nominal_resistance = GlobalVar.mDeviceInfo.getNominalResistanceMax(selected_device_index);

                        multi_nominal_resistance_min = GlobalVar.mDeviceInfo.getNominalResistanceMin(selected_device_index);

                        fg_bat_static_discharge_struct.resistance = GlobalVar.mDeviceInfo.getPresetResistance(selected_device_index);

                        // The *_previous copies are set equal to the fresh values, so the first
                        // normal tick sees no master/slave change.
                        if (fg_master_slave_adv_support)
                        {
                            multi_ms_enable = GlobalVar.mDeviceInfo.getMaster_Slave_Enable(selected_device_index);
                            multi_ms_mode = GlobalVar.mDeviceInfo.getMaster_Slave(selected_device_index);
                            multi_ms_mode_previous = multi_ms_mode;
                            multi_ms_enable_previous = multi_ms_enable;
                        }

                        // Decimal places are set before the max/min limits, and both are set
                        // before the output selection is shown or hidden, so the limits are
                        // applied with the right precision.
                        multi_numericUpDown_set_decimal_places();

                        multi_numeric_up_down_set_max_min();

                        multi_output_select_show_hide();

                        // A saved configuration is loaded only when a config path is set and the
                        // load-on-start option is on. Otherwise the settings shown come from the
                        // data already read from the device.
                        if ((GlobalVar.multi_config_path != "") && (GlobalVar.load_config_when_start_multi))
                        {
                            multi_config_load();
                        }
                        else
                        {
                            fg_read_setting_from_device_data_structure();
                        }

                        fg_init_sequence_setup_data_display();

                        multi_init_ui();

                        // A non-zero MPP voltage sets the preset voltage to input_umpp divided by
                        // ffu. For example, input_umpp 30 with ffu 0.8 gives a preset of 37.5. A
                        // zero MPP voltage leaves the preset untouched.
                        if (0.0f != fg_en50530_struct.input_umpp)
                        {
                            float u_preset = fg_en50530_struct.input_umpp / fg_en50530_struct.ffu;

                            fg_set_preset_voltage(u_preset);
                        }

                        multi_timer_first_tick = false;
                    }

                    // With an empty grid the tick returns here while the timer is still off, so no
                    // later tick runs.
                    if (this.dataGridView_multi.Rows.Count < 1)
                    {
                        Debug.WriteLine("### Multi ### timer1_Tick() No device to refresh!");
                        return;
                    }
                }
                catch
                {
                    // After a setup exception the tick still goes on to the per-tick refresh
                    // below. The first-tick flag stays set.
                    Debug.WriteLine("### Multi Timer ### start exception!");
                }
                #endregion

                try
                {
                    // Only the selected device's connection is checked. When it is gone, every
                    // running activity on this form is stopped, the device list and check boxes
                    // are updated, and the tick ends early without copying the *_previous fields.
                    if (GlobalVar.mDeviceInfo.getDisconnect(selected_device_index))
                    {
                        if (logging_is_running)
                        {
                            Debug.WriteLine("### Multi ### Stop logging for disconnection!");
                            stop_logging();
                        }

                        if (sequence_is_running)
                        {
                            Debug.WriteLine("### Multi ### Stop sequencing for disconnection!");
                            stop_sequencing();
                        }

                        if (fg_is_running)
                        {
                            Debug.WriteLine("### Multi ### Stop fg for disconnection!");
                            multi_stop_handler();
                        }

                        // A script state of 1 also gets the user-file stop handler, so no script
                        // keeps running against the lost device.
                        if (1 == script_start_stop_state)
                        {
                            multi_user_file_stop_handler();
                        }

                        multi_refresh_text_on_the_device_list();
                        multi_unchecked_disconnected_devices();
                        
                        // The timer is turned back on before the early return, so the form keeps
                        // polling and can pick the device up again.
                        timer1.Enabled = true;

                        return;
                    }

                    // This runs first, so the SAS status and any stop-on-error handling work from
                    // the fg_is_running value of the last tick, before it is read again below.
                    multi_refresh_running_status();

                    fg_is_running = GlobalVar.mDeviceInfo.getFgIsRunning(selected_device_index);

                    // With MPPT and flow control on, the running state comes from the MPPT options
                    // status instead of the plain function-generator flag read just before.
                    if ((GlobalVar.FgFeatureType.MPPT == fg_feature_type) && (fg_mppt_options_struct.flow_control))
                    {
                        fg_is_running = GlobalVar.mDeviceInfo.fg_get_mppt_options_running(selected_device_index);
                    }

                    multi_remote_on = GlobalVar.get_remote_on(selected_device_index);

                    // sequence_is_running still holds last tick's value at this point, because it
                    // is reloaded from the device only further down. While a sequence runs,
                    // remote-on is treated as off.
                    if (sequence_is_running)
                        multi_remote_on = false;

                    multi_access_mode = GlobalVar.mDeviceInfo.getAccessMode(selected_device_index);

                    multi_op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(selected_device_index);

                    multi_device_state = GlobalVar.mDeviceInfo.getDeviceState(selected_device_index);

                    // These two locals are reused for each 10k device in the two grid loops below.
                    // They are not kept between ticks.
                    bool fg_semi_active = false;
                    bool fg_semi_active_previous = false;
                    DeviceSupportFlag device = null;

                    // First pass: for each connected 10k device, read the live SEMI F47 state and
                    // store it as that device's current value in mDeviceInfo.
                    foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                    {
                        if (row.Tag == null)
                        {
                            break;
                        }

                        device_index = (int)row.Tag;

                        if (device_index == 9999)
                        {
                            continue;
                        }

                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                        {
                            continue;
                        }

                        device = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);

                        if (device.device_10k)
                        {
                            fg_semi_active = GlobalVar.mDeviceInfo.get_semi_f47_active(device_index);

                            GlobalVar.mDeviceInfo.multi_set_semi_f47_active(device_index, fg_semi_active);
                        }
                    }

                    // The second device state is read only when the form supports 10000-series
                    // devices. Otherwise multi_device_state_2 keeps its old value.
                    if (fg_device_10000_support)
                    {
                        multi_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(selected_device_index);
                    }

                    // The master/slave values are refreshed on every tick, while their *_previous
                    // copies still hold the values from the last tick.
                    if (fg_master_slave_adv_support)
                    {
                        multi_ms_enable = GlobalVar.mDeviceInfo.getMaster_Slave_Enable(selected_device_index);
                        multi_ms_mode = GlobalVar.mDeviceInfo.getMaster_Slave(selected_device_index);
                    }

                    // Runs while all *_previous fields still hold the last tick's values, because
                    // they are overwritten only after this call and the logging write.
                    multi_refresh_ui_by_status_change();

                    script_start_stop_state = GlobalVar.mDeviceInfo.getScriptStartStopState(selected_device_index);

                    // While the script state is 1 the command log is hidden. On the first tick
                    // where the state leaves 1, the log is shown again and the script UI is
                    // refreshed once.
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

                    // Saved every tick, so the transition from 1 to something else is acted on
                    // only once.
                    script_start_stop_state_previous = script_start_stop_state;

                    // Reads the sequence and logging progress from the selected device's stored
                    // structure. These values replace the form fields used by the sequence UI
                    // updates below.
                    SeqLogParameter this_para = GlobalVar.mDeviceInfo.device_get_seqlog_structure(selected_device_index);

                    sequence_is_running = this_para.seq_is_running;
                    logging_is_running = this_para.log_is_running;
                    sequence_current_cmd_index = this_para.seq_current_cmd_index;
                    sequence_current_repeat_num = this_para.seq_current_repeat_number;
                    sequence_file_total_cmd_count = this_para.seq_file_total_cmd_count;
                    cmd_sequence_lastrow_time_from_device = this_para.seq_elapsed_time; //format: "4096:26:21"
                    seq_cmd_error = this_para.seq_cmd_error;

                    if (sequence_is_running)
                    {
                        // The elapsed-time label is copied from the device only in endless-loop
                        // mode.
                        if (sequence_endless_loop)
                            label_elapse_time_number.Text = cmd_sequence_lastrow_time_from_device;

                        update_sequencing_actual_status();
                        update_actual_sequence_row_only();
                        fg_refresh_preset_value_text();
                    }
                    else
                    {
                        // On the tick where a sequence stops, the status, the active row and the
                        // buttons are refreshed once more. A command error reported by that
                        // sequence is shown through multi_show_comm_error_only_once.
                        if (sequence_is_running_previous)
                        {
                            update_sequencing_actual_status();
                            update_actual_sequence_row_only();
                            update_button_and_status();

                            sequence_is_running_previous = sequence_is_running;

                            if (seq_cmd_error)
                                multi_show_comm_error_only_once();
                        }
                    }

                    // Must run before logging_is_running_previous is updated. Otherwise it could
                    // not see a logging stop (previous true, current false) and would miss the
                    // final write.
                    multi_logging_write_one_file();

                    // These copies become the baseline for the next tick.
                    // multi_logging_write_one_file and fg_battery_test_refresh_status compare
                    // against them to find stop transitions.
                    sequence_is_running_previous = sequence_is_running;
                    logging_is_running_previous = logging_is_running;
                    multi_remote_on_previous = multi_remote_on;
                    multi_op_mode_previous = multi_op_mode;
                    multi_device_state_previous = multi_device_state;
                    fg_is_running_previous = fg_is_running;
                    multi_access_mode_previous = multi_access_mode;
                    multi_ms_enable_previous = multi_ms_enable;
                    multi_ms_mode_previous = multi_ms_mode;
                    sequence_current_cmd_index_previous = sequence_current_cmd_index;

                    // Second pass: each connected 10k device's current SEMI F47 value, stored in
                    // the first pass, is copied into its per-device previous slot, mirroring the
                    // form-level *_previous fields.
                    foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                    {
                        if (row.Tag == null)
                        {
                            break;
                        }

                        device_index = (int)row.Tag;

                        if (device_index == 9999)
                        {
                            continue;
                        }

                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                        {
                            continue;
                        }

                        device = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);

                        if (device.device_10k)
                        {
                            fg_semi_active = GlobalVar.mDeviceInfo.multi_get_semi_f47_active(device_index);

                            fg_semi_active_previous = fg_semi_active;

                            GlobalVar.mDeviceInfo.multi_set_semi_f47_active_previous(device_index, fg_semi_active_previous);
                        }
                    }

                    // The second-state baseline is updated only under the same support flag that
                    // controls reading it.
                    if (fg_device_10000_support)
                    {
                        multi_device_state_2_previous = multi_device_state_2;
                    }

                    // Normal end of a tick: polling resumes.
                    timer1.Enabled = true;
                }
                catch
                {
                    Debug.WriteLine("### Multi Timer ### timer1_Tick() exception!");
                    // The timer is turned back on after a caught exception too, so a single
                    // failing tick does not stop polling.
                    timer1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Unticks the grid row of every disconnected device and clears its multi-check flag in
        /// mDeviceInfo. Any exception is caught and written to the debug output.
        /// </summary>
        private void multi_unchecked_disconnected_devices()
        {
            try
            {
                int device_index = 0;

                foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                    {
                        break;
                    }

                    device_index = (int)row.Tag;

                    if (device_index == 9999)
                    {
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                    {
                        // Only a ticked row is changed: the grid's CellValueChanged handler calls
                        // this method again, and Mono raises that event for an unchanged value too.
                        if (Convert.ToBoolean(row.Cells[0].Value))
                            row.Cells[0].Value = false;
                        // The multi-check flag is cleared for every disconnected device, even when
                        // its row was already unticked.
                        GlobalVar.mDeviceInfo.setMultiCheck(device_index, false);
                    }
                }
                // Makes the grid's current edit cell show the values changed above.
                dataGridView_multi.RefreshEdit();
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_unchecked_disconnected_devices() exception!");
            }
        }

        /// <summary>
        /// Appends each checked device's buffered log lines to the shared one-file CSV and then
        /// empties those buffers. Rows are interleaved by line number and checked in grid order.
        /// The file rolls over to a numbered file after more than 65000 counted lines.
        /// </summary>
        private void multi_logging_write_one_file()
        {
            int device_index = 0;
            int device_index_first = 0;
            int num_of_log_list_this = 0;
            int total_log_count_this = 0;

            /*
             ### Usage of multi_logging_write_one_file ###
             Multi_Vx_xxxx.csv file is updated when:
             1: One file logging start for the first time.
             2: When more than one device is checked, for the last logging file is being longer than one line, update log file.
             3: When more than one device is checked, in the middle of logging, user click LogStop button, update log file. 
             Out of above 3 cases, user can stop logging for this time.
                
             And clear the RAM logging list for ready for next logging.

             User may logging while "go on" Sequencing.
             So one file logging can be stoped for Sequence continuing.

             Multi_Vx_xxxx.csv file can be cleared when user press "New" button.
             */

            try
            {
                bool update_file_flag = false;

                // Nothing is written unless one-file-for-all logging is on.
                if (logging_one_file_for_all) //When Multi one file overwrite mode only
                {
                    // A write happens on every tick while logging runs, so the buffers are drained
                    // tick by tick.
                    if (multi_check_logging_running())
                    {
                        update_file_flag = true;
                    }

                    // Also writes on the tick where logging has just stopped, so lines buffered
                    // before the stop still reach the file.
                    if (logging_is_running_previous)
                    {
                        if (!logging_is_running)
                        {
                            update_file_flag = true;
                        }
                    }
                }

                if (update_file_flag)
                {
                    #region === Get the first Checked Device Index to count logging list count number ===
                    // Finds the checked, connected device with the most buffered lines. Its buffer
                    // length sets how many rows are written. If no device is checked, index 0 is used.
                    foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                    {
                        if (row.Tag == null)
                        {
                            break;
                        }

                        device_index = (int)row.Tag;

                        if (device_index == 9999)
                        {
                            continue;
                        }

                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                        {
                            continue;
                        }

                        if (Convert.ToBoolean(row.Cells[0].Value))
                        {
                            // Using <= means a tie goes to the later row. For example, if A and B
                            // each hold 4 lines, B becomes device_index_first. If no checked row
                            // is found, device_index_first stays 0.
                            if (num_of_log_list_this <= GlobalVar.multi_logging_onefile_list[device_index].Count)
                            {
                                num_of_log_list_this = GlobalVar.multi_logging_onefile_list[device_index].Count;
                                device_index_first = device_index;
                            }
                        }
                    }
                    #endregion

                    // Each output row index i takes line i from every checked device in grid
                    // order. A checked buffer with fewer lines is skipped for the rows it does
                    // not have.
                    num_of_log_list_this = GlobalVar.multi_logging_onefile_list[device_index_first].Count;

                    // When the longest buffer is empty the file is not touched, but the buffers
                    // are still cleared below.
                    if (0 != num_of_log_list_this)
                    {
                        string logging_write_filename = logging_file_name;

                        //This code is for multiple device checked. But the count is same, so recount the last checked device.
                        #region === Recount when multiple devices with different line count ===
                        foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                        {
                            if (row.Tag == null)
                            {
                                break;
                            }

                            device_index = (int)row.Tag;

                            if (device_index == 9999)
                            {
                                continue;
                            }

                            if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                            {
                                continue;
                            }

                            if (Convert.ToBoolean(row.Cells[0].Value))
                            {
                                // total_log_count_this counts every checked device's lines, so
                                // with A holding 3 lines and B holding 2 it is 5, while
                                // num_of_log_list_this is 3.
                                total_log_count_this = total_log_count_this + GlobalVar.multi_logging_onefile_list[device_index].Count;

                                Debug.WriteLine("### Multi ### total_log_count_this = {0}", total_log_count_this);
                            }
                        }

                        // The running line count for the current file grows by the total number of
                        // lines about to be written this tick.
                        logging_line_number_one_file_for_all = logging_line_number_one_file_for_all + total_log_count_this;

                        // Passing 65000 starts a new numbered file. The counter restarts at this
                        // tick's line count, because those lines go into the new file.
                        if (logging_line_number_one_file_for_all > 65000)
                        {
                            logging_oversize_index++;

                            // For example, "log.csv" with index 2 becomes "log_2.csv". If the name
                            // holds no ".csv", Replace returns it unchanged and the suffix is
                            // appended instead, so "log" becomes "log_2.csv".
                            logging_filename_oversize_one_file_for_all = logging_file_name.Replace(".csv", "_" + logging_oversize_index.ToString() + ".csv");
                            if (logging_filename_oversize_one_file_for_all == logging_file_name)
                                logging_filename_oversize_one_file_for_all += "_" + logging_oversize_index.ToString() + ".csv";

                            // The numbered file is created if it is missing, and it is emptied
                            // when overwrite mode is on, before the header is written to start it.
                            if (!File.Exists(logging_filename_oversize_one_file_for_all))
                                File.Create(logging_filename_oversize_one_file_for_all).Dispose();

                            if (logging_file_overwrite) 
                                File.WriteAllText(logging_filename_oversize_one_file_for_all, string.Empty);

                            logging_line_number_one_file_for_all = total_log_count_this;

                            mult_logging_in_one_file_write_header();
                        }

                        // Once any rollover has happened, every later write goes to the newest
                        // numbered file instead of logging_file_name.
                        if (logging_oversize_index > 0)
                        {
                            logging_write_filename = logging_filename_oversize_one_file_for_all;
                        }

                        // File.AppendText creates the target if it does not exist and adds to its
                        // end.
                        using (StreamWriter sw = File.AppendText(logging_write_filename))
                        {
                            // With A holding 3 lines and B holding 2, the file gets A0, B0, A1,
                            // B1, A2.
                            for (int i = 0; i < num_of_log_list_this; i++)
                            {
                                foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                                {
                                    if (row.Tag == null)
                                    {
                                        break;
                                    }

                                    device_index = (int)row.Tag;

                                    if (device_index == 9999)
                                    {
                                        continue;
                                    }

                                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                                    {
                                        continue;
                                    }

                                    if (Convert.ToBoolean(row.Cells[0].Value) && (i < GlobalVar.multi_logging_onefile_list[device_index].Count))
                                    {
                                        sw.WriteLine(GlobalVar.multi_logging_onefile_list[device_index][i]);
                                    }
                                }
                            }
                            sw.Close();
                        }
                        #endregion
                    }

                    #region === Clear RAM logging List for all that checked devices for preparing next round logging data ===
                    // Only the buffers of checked, connected devices are cleared. An unchecked or
                    // disconnected device keeps its lines until a later tick writes them.
                    foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                    {
                        if (row.Tag == null)
                        {
                            break;
                        }

                        device_index = (int)row.Tag;

                        if (device_index == 9999)
                        {
                            continue;
                        }

                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                        {
                            continue;
                        }

                        if (Convert.ToBoolean(row.Cells[0].Value))
                        {
                            GlobalVar.multi_logging_onefile_list[device_index].Clear();
                        }
                    }
                    #endregion
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_logging_write_one_file() exception!");
            }
        }

        /// <summary>
        /// Highlights the SAS table row that the selected SAS device is testing now, choosing the
        /// static or dynamic grid from the user's static/dynamic choice. Any exception is caught
        /// and written to the debug output.
        /// </summary>
        private void multi_sas_set_active_row()
        {
            try
            {
                FgSasParameters local_sas_struct = GlobalVar.mDeviceInfo.fg_sas_get_parameter_structure(multi_50530_sas_selected_device_index);

                bool multi_sas_sequence_static = local_sas_struct.user_select_static;

                int current_testing_row_index = GlobalVar.mDeviceInfo.getEN50530SasCurrentTestingRowIndex(multi_50530_sas_selected_device_index);

                // A negative index leaves the selection and the stored previous index as they are.
                if (0 <= current_testing_row_index)
                {
                    // The grid selection is changed only when the index differs from the one
                    // stored on an earlier tick.
                    if (multi_sas_previous_row_index != current_testing_row_index)
                    {
                        if (multi_sas_sequence_static)
                        {
                            // The static table is treated as 8 rows, so any index of 8 or more
                            // selects row 7. For example, 9 selects row 7.
                            if (8 <= current_testing_row_index)
                                current_testing_row_index = 7;

                            dataGridView_sas_static.Rows[current_testing_row_index].Selected = true;
                        }
                        else
                        {
                            // In the dynamic table the index is limited to the last line of the
                            // loaded CSV. With 20 lines, index 25 selects row 19.
                            if (multi_50530_sas_dynamic_csv_file_total_line_number <= current_testing_row_index)
                                current_testing_row_index = multi_50530_sas_dynamic_csv_file_total_line_number - 1;

                            dataGridView_sas_dynamic.Rows[current_testing_row_index].Selected = true;
                        }
                    }

                    // The stored value is the limited index. If the device index stays past the
                    // limit, for example 9 against the stored 7, the selection is set again on
                    // every tick.
                    multi_sas_previous_row_index = current_testing_row_index;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_sas_set_active_row() exception!");
            }
        }

        /// <summary>
        /// Scans the device rows, then, while the function generator runs in SAS mode, refreshes
        /// the SAS device status and UI, the active test row and the loading window.
        /// </summary>
        private void multi_refresh_running_status()
        {
            bool DIN_EN_refresh_not_allowed = true;
            int current_device_index = 0;

            try
            {
                foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                    {
                        break;
                    }

                    current_device_index = (int)row.Tag;

                    // A connection type of 0 is only written to the debug output, and the scan
                    // moves on.
                    if (0 == GlobalVar.mDeviceInfo.getConnectType(current_device_index))
                    {
                        Debug.WriteLine("### Multi ### Device with index {0} is in use by another APP!", current_device_index);
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(current_device_index))
                    {
                        if (!Convert.ToBoolean(row.Cells[0].Value))
                        {
                            continue;
                        }

                        if (GlobalVar.FgFeatureType.SAS == fg_feature_type)
                        {
                            continue;
                        }
                    }
                }

                // The SAS refresh is tied to fg_is_running from the last tick, and it is limited
                // to the SAS feature.
                if (fg_is_running)
                {
                    if (GlobalVar.FgFeatureType.SAS == fg_feature_type)
                    {
                        // A stop caused by a device error is checked only while at least one SAS
                        // device still runs and the stop-on-error option is on. It then stops
                        // everything and tells the user.
                        DIN_EN_refresh_not_allowed = multi_50530_sas_at_least_one_device_running();

                        if (DIN_EN_refresh_not_allowed)
                        {
                            if (fg_sas_struct.stop_test_by_error)
                            {
                                if (multi_50530_sas_device_stop_by_error())
                                {
                                    multi_stop_handler();
                                    MessageBox.Show(GlobalVar.language_fg_error_stop_by_device);
                                }
                            }
                        }

                        // These four calls run in this order on every running SAS tick, even after
                        // multi_stop_handler has been called above.
                        multi_50530_sas_refresh_device_status_parameters();

                        multi_50530_sas_refresh_device_status_ui();

                        multi_sas_set_active_row();

                        multi_sas_show_hide_loading_winform();
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_refresh_running_status() exception!");
            }
        }

        /// <summary>
        /// Reads the battery-test status for the selected device and the current test mode, reports
        /// why a test ended, and fills the counters, elapsed time and cycle labels for that mode.
        /// Any exception is caught and written to the debug output.
        /// </summary>
        private void fg_battery_test_refresh_status()
        {
            try
            {
                string display_str = "";

                FGBatteryTestStatus status_struct = GlobalVar.mDeviceInfo.fg_battery_test_get_status_structure(selected_device_index, fg_bat_test_mode);
                
                float device_current_Asum = status_struct.current_A_sum;
                float device_current_Ah = status_struct.current_Ah;
                float device_current_Wsum = status_struct.current_W_sum;
                float device_current_Wh = status_struct.current_Wh;
                string device_battery_charge_discharge_time = status_struct.elapsed_time;
                int device_battery_charge_discharge_current_cycle_counter = status_struct.cycle_complete;
                int device_battery_charge_discharge_stop_event = status_struct.stop_event;
                string device_battery_charge_discharge_stop_error_type = status_struct.error_type;

                //if this command is just stopped by radio button, no need to print the stop_event, because user has setup it. 
                //So once button pressed, no need to MessageBox it.
                //If this command finished/stopped by itself, stop_event is printed.
                if (fg_is_running_previous & (!fg_is_running))
                {
                    // Shown only on the tick where the function generator goes from running to
                    // stopped. Each known stop code has its own message, and the error code also
                    // adds the device's error type text. Any other code is only written to the
                    // debug output.
                    switch (device_battery_charge_discharge_stop_event)
                    {
                        case 7: //BE_CHARGE_STOP_BY_AH
                            MessageBox.Show(GlobalVar.language_fg_bat_test_stop_by_ah_limit);
                            break;
                        case 8: //BE_CHARGE_STOP_BY_TIME 
                            MessageBox.Show(GlobalVar.language_fg_bat_test_stop_by_time_limit);
                            break;
                        case 14: //BE_CHARGE_STOP_END_CURRENT
                            MessageBox.Show(GlobalVar.language_fg_bat_test_stop_by_end_current_reach);
                            break;
                        case 13://BE_CHARGE_STOP_END_VOLTAGE
                            MessageBox.Show(GlobalVar.language_fg_bat_test_stop_by_end_voltage_reach);
                            break;
                        case 12: //BE_CHARGE_STOP_BY_ERROR
                            MessageBox.Show(GlobalVar.language_fg_bat_test_stop_by + " " + device_battery_charge_discharge_stop_error_type);
                            break;
                        case 9: //BE_CHARGE_STOP_BY_CYCLE
                            MessageBox.Show(GlobalVar.language_fg_bat_test_stop_by_cycles_reach);
                            break;
                        default:
                            Debug.WriteLine("### Multi ### fg_battery_test_refresh_status() stop_event error!");
                            break;
                    }
                }

                // The dynamic test state is kept in a field, as well as being used for the status
                // text below.
                fg_bat_dynamic_test_state = status_struct.dynamic_test_state;

                // Starts as the stopped text. The charge states switch it to charging and the
                // discharge states to discharging. An unknown state keeps the stopped text.
                string device_battery_charge_discharge_state = GlobalVar.language_general_stopped;

                switch (fg_bat_dynamic_test_state)
                {
                    case (int)GlobalVar.BatteryTestState.BT_CHARGE_CC:
                    case (int)GlobalVar.BatteryTestState.BT_CHARGE_CV:
                        device_battery_charge_discharge_state = GlobalVar.language_general_charging;
                        break;
                    case (int)GlobalVar.BatteryTestState.BT_DISCHARGE_CC:
                    case (int)GlobalVar.BatteryTestState.BT_DISCHARGE_CV:
                        device_battery_charge_discharge_state = GlobalVar.language_general_discharging;
                        break;
                    case (int)GlobalVar.BatteryTestState.BT_END_BY_AH:
                    case (int)GlobalVar.BatteryTestState.BT_END_BY_WH:
                        device_battery_charge_discharge_state = GlobalVar.language_general_stopped;
                        break;
                    default:
                        Debug.WriteLine("### Multi ### fg_battery_dynamic_test_refresh_capacity_energy() state error!");
                        break;
                }

                string cycle_state = device_battery_charge_discharge_state;

                // Only the labels of the active battery mode are updated, and each mode keeps its
                // own Ah and Wh fields.
                switch (fg_bat_test_mode)
                {
                    case (int)FG_BAT_MODE.BATTERY_STATIC:
                        // Truncation keeps two decimals toward zero. For example, 12.3456 Ah is
                        // stored as 12.34, and -1.239 as -1.23.
                        fg_battery_static_current_Ah = Math.Truncate(device_current_Ah * 100) / 100;
                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_static_current_Ah);
                        label_bat_static_capacity_counter.Text = display_str;

                        fg_battery_static_current_Wh = Math.Truncate(device_current_Wh * 100) / 100;
                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_static_current_Wh);
                        label_bat_static_energy_counter.Text = display_str;

                        label_bat_static_elapse_time.Text = device_battery_charge_discharge_time;
                        break;

                    case (int)FG_BAT_MODE.BATTERY_DYNAMIC:
                        fg_battery_dynamic_current_Ah = Math.Truncate(device_current_Ah * 100) / 100;
                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_dynamic_current_Ah);
                        label_bat_dynamic_capacity_counter.Text = display_str;

                        fg_battery_dynamic_current_Wh = Math.Truncate(device_current_Wh * 100) / 100;
                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_dynamic_current_Wh);
                        label_bat_dynamic_energy_counter.Text = display_str;

                        label_bat_dynamic_elapse_time.Text = device_battery_charge_discharge_time;
                        break;

                    case (int)FG_BAT_MODE.BATTERY_STATIC_CHARGE:
                        //2013-9-12, Ah
                        fg_battery_static_charge_current_Ah = Math.Truncate(device_current_Ah * 100) / 100;
                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_static_charge_current_Ah);
                        label_bat_static_charge_capacity_counter.Text = display_str;

                        //2013-9-12, Wh
                        fg_battery_static_charge_current_Wh = Math.Truncate(device_current_Wh * 100) / 100;
                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_static_charge_current_Wh);
                        label_bat_static_charge_energy_counter.Text = display_str;

                        label_bat_static_charge_elapse_time.Text = device_battery_charge_discharge_time;
                        break;

                    case (int)FG_BAT_MODE.BATTERY_DYNAMIC_TEST:
                        fg_battery_dynamic_test_current_Ah = Math.Truncate(device_current_Ah * 100) / 100;
                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_dynamic_test_current_Ah);
                        label_bat_dynamic_test_capacity_counter.Text = display_str;

                        fg_battery_dynamic_test_current_Wh = Math.Truncate(device_current_Wh * 100) / 100;
                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, (float)fg_battery_dynamic_test_current_Wh);
                        label_bat_dynamic_test_energy_counter.Text = display_str;

                        label_bat_dynamic_test_elapse_time.Text = device_battery_charge_discharge_time;

                        // The device reports completed cycles, so one is added to show the cycle
                        // in progress. For example, 2 completed out of 5 shows "3/5".
                        string show_counter = (device_battery_charge_discharge_current_cycle_counter + 1).ToString() + "/" + fg_bat_dynamic_test_struct.cycles.ToString();
                        label_bat_dynamic_test_current_cycle.Text = GlobalVar.language_general_test_cycle + ": " + show_counter;
                        label_bat_dynamic_test_status.Text = GlobalVar.language_general_status + ": " + cycle_state;
                        break;

                    default:
                        Debug.WriteLine("### Multi ### fg_battery_test_refresh_status() fg_bat_test_mode error 1!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_battery_test_refresh_status() exception!");
            }
        }
    }
}
