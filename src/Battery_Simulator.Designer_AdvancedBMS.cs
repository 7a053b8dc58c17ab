/*
 * Handles the battery simulator form's user actions for one device, the one selected by
 * device_index. One path stores simulation parameters in the form's battery_simu_* fields and
 * forwards most of them to GlobalVar.mDeviceInfo. Another runs the simulation itself: init enables
 * the start picture, start greys start and lights stop, and stop reverses that while timing the
 * run. The logging handlers choose or create the log file, toggle the device's sequence log, and
 * save the interval and flags to the INI file before pushing them with seqlog_set_one_parameter.
 * Most handlers catch all exceptions and only write a Debug line, so failures never reach the
 * user.
 */
namespace Easy_Power {
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    public partial class Battery_Simulator : Form {

        /// <summary>
        /// Applies one user-entered simulation value selected by type. A float setting reads
        /// value_f and an integer setting reads value_i; the other argument is ignored. The value
        /// is always stored in its battery_simu_* field first, and most cases then push it to
        /// mDeviceInfo for device_index. Any exception from the device layer or the UI is swallowed
        /// after a Debug line, so the field may already hold the new value even when the device
        /// never received it.
        /// </summary>
        private void battery_simu_set_one_parameter(GlobalVar.BatterySimuUserInputType type, float value_f, int value_i)
        {

            Double num = 0;
            string num_string = "";

            try
            {
                // Series, parallels and simulation time take value_i; all other cases take
                // value_f.
                switch (type)
                {
                    case GlobalVar.BatterySimuUserInputType.Series:
                        battery_simu_series_number = value_i;
                        GlobalVar.mDeviceInfo.setBatterySimuSeriesNum(device_index, battery_simu_series_number);
                        break;
                    case GlobalVar.BatterySimuUserInputType.Parallels:
                        battery_simu_parallel_number = value_i;
                        GlobalVar.mDeviceInfo.setBatterySimuParallelNum(device_index, battery_simu_parallel_number);
                        break;
                    case GlobalVar.BatterySimuUserInputType.Initial_temp:
                        battery_simu_initial_temp = value_f;
                        // Temperatures are not sent directly; the helper converts them to Celsius
                        // first when the UI works in Fahrenheit.
                        battery_simu_temperature_set_dll_initial();
                        break;
                    case GlobalVar.BatterySimuUserInputType.Ambient_temp:
                        battery_simu_ambient_temp = value_f;
                        battery_simu_temperature_set_dll_ambient();
                        break;
                    case GlobalVar.BatterySimuUserInputType.Simu_time:
                        battery_simu_time = value_i;
                        GlobalVar.mDeviceInfo.setBatterySimuTime(device_index, battery_simu_time);
                        break;
                    case GlobalVar.BatterySimuUserInputType.Internal_resistance:
                        battery_simu_internal_resistance = value_f;
                        GlobalVar.mDeviceInfo.setBatterySimuInternalResistance(device_index, battery_simu_internal_resistance);
                        break;
                    // The three cutoff values are only kept in this form's fields; no device call
                    // is made here.
                    case GlobalVar.BatterySimuUserInputType.Cutoff_lower:
                        battery_simu_cutoff_lower = value_f;
                        break;
                    case GlobalVar.BatterySimuUserInputType.Cutoff_upper:
                        battery_simu_cutoff_upper = value_f;
                        break;
                    case GlobalVar.BatterySimuUserInputType.Cutoff_current:
                        battery_simu_cutoff_current = value_f;
                        break;
                    case GlobalVar.BatterySimuUserInputType.Initial_soc:
                        // SOC is held in percent locally but sent to both SOC setters as a
                        // fraction. For example, 50 becomes 0.5.
                        battery_simu_soc = value_f;
                        GlobalVar.mDeviceInfo.setBatterySimuSoc(device_index, battery_simu_soc / 100);
                        GlobalVar.mDeviceInfo.setBatterySimuSocFromDll(device_index, battery_simu_soc / 100);
                        // The progress bar works in hundredths of a percent: SOC 50 gives
                        // Math.Round(5000) = 5000. The progress bar throws if the value is outside
                        // its Minimum..Maximum, and the catch below absorbs that.
                        num = System.Math.Round(battery_simu_soc * 100);
                        progressBar_battery_simu_current_soc.Value = (int)num;
                        num_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Capacity, 0, battery_simu_soc);
                        label_battery_simu_current_soc_percent_number.Text = GlobalVar.language_bs_battery_soc + ": " + num_string + " %";
                        break;
                    case GlobalVar.BatterySimuUserInputType.Initial_soh:
                        // SOH follows the same percent-to-fraction rule as SOC; 80 is sent as 0.8.
                        battery_simu_soh = value_f;
                        GlobalVar.mDeviceInfo.setBatterySimuSoh(device_index, battery_simu_soh / 100);
                        break;
                    case GlobalVar.BatterySimuUserInputType.Initial_capacity:
                        battery_simu_capacity = value_f;
                        GlobalVar.mDeviceInfo.setBatterySimuCapacity(device_index, battery_simu_capacity);
                        // Capacity counts as enabled unless it matches the value listed for the
                        // current battery type.
                        battery_simu_capacity_enable = true;
                        // For type 1 a capacity of exactly 40, and for type 2 exactly 70, clears
                        // the enable flag. Any other type only logs and leaves the flag true.
                        switch (battery_simu_battery_type)
                        {
                            case 1:
                                if (battery_simu_capacity == 40) battery_simu_capacity_enable = false;
                                break;
                            case 2:
                                if (battery_simu_capacity == 70) battery_simu_capacity_enable = false;
                                break;
                            default:
                                Debug.WriteLine("### Bat Simu ### numericUpDown_battery_simu_capacity_ValueChanged() type error!");
                                break;
                        }
                        GlobalVar.mDeviceInfo.setBatterySimuCapacityEn(device_index, battery_simu_capacity_enable);
                        break;
                    case GlobalVar.BatterySimuUserInputType.User_current:
                        // User current and target SOC are forwarded unchanged, with no percent
                        // scaling.
                        battery_simu_user_current = value_f;
                        GlobalVar.mDeviceInfo.setBatterySimuUserCurrent(device_index, battery_simu_user_current);
                        break;
                    case GlobalVar.BatterySimuUserInputType.User_target_soc:
                        battery_simu_user_target_soc = value_f;
                        GlobalVar.mDeviceInfo.setBatterySimuUserTargetSoc(device_index, battery_simu_user_target_soc);
                        break;                        
                    default:
                        Debug.WriteLine("### Bat Simu ### battery_simu_set_one_parameter() type error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// Wraps the start handler so a click can never raise an exception to the form.
        /// </summary>
        private void pictureBox_battery_simu_start_Click(object sender, EventArgs e)
        {
            try
            {
                battery_simu_start_handler();
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### pictureBox_battery_simu_start_Click() exception!");
            }
        }

        private void pictureBox_battery_simu_stop_Click(object sender, EventArgs e)
        {
            try
            {
                battery_simu_stop_handler();
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### pictureBox_battery_simu_stop_Click() exception!");
            }
        }

        /// <summary>
        /// Sets the start and stop pictures together so that each one's Enabled state and its
        /// coloured or grey image stay in step.
        /// </summary>
        private void battery_simu_set_start_stop_button_enable_and_image(Boolean start_enable, Boolean stop_enable)
        {
            // In demo mode or without a connected device nothing changes, so the pictures keep
            // whatever state they had.
            if (GlobalVar.boolDemoMode) return;
            if (GlobalVar.device_connect_ok == false) return;

            try
            {
                if (start_enable)
                {
                    pictureBox_battery_simu_start.Enabled = true;
                    pictureBox_battery_simu_start.Image = Properties.Resources.button_play_light_green_x48;
                }
                else
                {
                    pictureBox_battery_simu_start.Enabled = false;
                    pictureBox_battery_simu_start.Image = Properties.Resources.button_play_grey_x48;
                }

                if (stop_enable)
                {
                    pictureBox_battery_simu_stop.Enabled = true;
                    pictureBox_battery_simu_stop.Image = Properties.Resources.button_stop_light_red_x48;
                }
                else
                {
                    pictureBox_battery_simu_stop.Enabled = false;
                    pictureBox_battery_simu_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
                }
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_set_start_stop_button_enable_and_image() exception!");
            }
        }

        /// <summary>
        /// Re-sends the stored SOC and SOH before asking the device layer to initialise. On success
        /// only the start picture is enabled; on failure the buttons are left as they were.
        /// </summary>
        private void button_battery_simu_init_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing the current fields back through battery_simu_set_one_parameter makes the
                // device receive the fractional SOC and SOH again and refreshes the SOC progress
                // bar and label.
                battery_simu_set_one_parameter(GlobalVar.BatterySimuUserInputType.Initial_soc, battery_simu_soc, 0);
                battery_simu_set_one_parameter(GlobalVar.BatterySimuUserInputType.Initial_soh, battery_simu_soh, 0);
                battery_simu_init_ok = GlobalVar.mDeviceInfo.battery_simu_init(device_index);
                if (battery_simu_init_ok)
                {
                    battery_simu_set_start_stop_button_enable_and_image(true, false);
                    MessageBox.Show(GlobalVar.language_bs_init_success);
                }
                else
                    MessageBox.Show(GlobalVar.language_bs_init_fail);
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### button_battery_simu_init_Click() exception!");
            }
        }



        /// <summary>
        /// Toggles logging: it stops a running log and otherwise starts one, after checks that each
        /// return early with a message.
        /// </summary>
        private void button_start_log_Click(object sender, EventArgs e)
        {
            try
            {
                if (GlobalVar.boolDemoMode) return;
                if (GlobalVar.device_connect_ok == false) return;

                // A device that has reported a disconnect cannot start or stop logging from here.
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    MessageBox.Show(GlobalVar.language_general_detect_disconnect);
                    return;
                }
                
                // An existing file held open by another process is refused so that logging never
                // targets a file it cannot write.
                if (System.IO.File.Exists(logging_file_name)) // log file exists
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(logging_file_name);
                    if (GlobalVar.IsFileLocked(fi))// is locked by other process? like Excel
                    {
                        MessageBox.Show(GlobalVar.language_seq_close_log_file);
                        return;
                    }
                }
                else // log file does not exists
                {
                    Debug.WriteLine("### Bat Simu ### Log file does not exist!");
                    // A missing log file is recreated empty at the same path. If that fails, the
                    // user is asked to pick a file and nothing is toggled.
                    try // try to create an empty log file
                    {
                        System.IO.File.Create(logging_file_name).Dispose();
                        using (System.IO.TextWriter tw = new System.IO.StreamWriter(logging_file_name))
                        {
                            tw.Close();
                        }
                    }
                    catch
                    {
                        Debug.WriteLine("### Bat Simu ### Create log file again exception!");
                        MessageBox.Show(GlobalVar.language_seq_select_log_file);
                        return;
                    }
                }

                // The device-error check applies only when logging is idle, so a running log can
                // still be stopped while the device reports an error. An error is tolerated only
                // when is_detection_error_without_alarm_set says so.
                if (!GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index).log_is_running && GlobalVar.is_device_error(device_index))
                {
                    bool can_log = GlobalVar.is_detection_error_without_alarm_set(device_index);
                    if (!can_log)
                    {
                        MessageBox.Show(GlobalVar.language_log_quit_by_device_err);
                        return;
                    }
                }

                SeqLogParameter temp_logging_context = new SeqLogParameter();
                temp_logging_context = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);
                // The running flag is read back from the device's sequence-log structure rather
                // than trusted from the form, so the toggle follows the device's real state.
                logging_is_running = temp_logging_context.log_is_running;

                if (logging_is_running == false)
                    start_logging();
                else
                    stop_logging();
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### button_start_log_Click() exception!");
            }
        }

        /// <summary>
        /// Rebuilds the enabled state of the three log buttons and the status label from the
        /// device's log_is_running flag.
        /// </summary>
        private void update_logging_button_and_status()
        {
            try
            {
                Boolean log_new_en = false;
                Boolean log_start_en = false;
                Boolean log_view_en = false;

                SeqLogParameter temp_logging_context = new SeqLogParameter();
                temp_logging_context = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);
                logging_is_running = temp_logging_context.log_is_running;

                // While logging runs, only the start/stop button stays enabled so it can act as
                // stop; choosing a new file or viewing the log is blocked.
                if (logging_is_running == true)
                {
                    log_new_en = false;
                    log_start_en = true;
                    log_view_en = false;
                    label_logging.Text = GlobalVar.language_log_is_running;
                }
                else
                {
                    // When idle, a new file can always be chosen, but start and view need the
                    // configured file to exist on disk.
                    log_new_en = true;
                    if (System.IO.File.Exists(logging_file_name))
                    {
                        log_start_en = true;
                        log_view_en = true;
                    }
                    label_logging.Text = GlobalVar.language_log_stopped;
                }

                button_log_new.Enabled = log_new_en;
                button_start_log.Enabled = log_start_en;
                button_view_log.Enabled = log_view_en;
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### update_logging_button_and_status() exception!");
            }

        }

        /// <summary>
        /// Asks the device layer to stop, then restores the button caption to the start text before
        /// the button states are recomputed.
        /// </summary>
        private void stop_logging()
        {
            try
            {
                GlobalVar.mDeviceInfo.stop_logging_fendarex(device_index);
                button_start_log.Text = GlobalVar.language_log_start;
                update_logging_button_and_status();
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### stop_logging() exception!");
            }
        }

        /// <summary>
        /// Starts device logging only if three guards pass, then switches the button caption to the
        /// stop text.
        /// </summary>
        private void start_logging()
        {
            try
            {
                // The button caption doubles as a running marker: if it already shows the stop
                // text, logging is treated as running.
                if (GlobalVar.language_log_stop == button_start_log.Text)
                {
                    Debug.WriteLine("### Bat Simu ### Logging is already runnung!");
                    return;
                }

                if (button_start_log.Enabled == false)
                {
                    Debug.WriteLine("### Bat Simu ### Logging file is not available!");
                    return;
                }

                // The combined interval is in milliseconds and must be at least 100.
                // check_milisec_minimum keeps it there.
                if (logging_interval < 100)
                {
                    Debug.WriteLine("### Bat Simu ### Logging interval is smaller than minimum!");
                    return;
                }

                // The caption changes only when the device layer reports a successful start, so a
                // failed start leaves the button showing start.
                Boolean bool_return = GlobalVar.mDeviceInfo.start_logging_fendarex(device_index);
                if (bool_return == false) return;
                button_start_log.Text = GlobalVar.language_log_stop;
                update_logging_button_and_status();
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### start_logging() exception!");
            }
        }

        /// <summary>
        /// Normalises the logging interval after any of the four time fields changes, then saves it
        /// to the INI file and pushes it to the device.
        /// </summary>
        private void check_milisec_minimum()
        {
            try
            {
                // Milliseconds are rounded to the nearest multiple of 100. For example, 250 gives
                // (300 / 100) * 100 = 300, and 149 gives 199 / 100 = 1, so 100.
                if (logging_interval_ms % 100 != 0)
                {
                    Debug.WriteLine("### Bat Simu ### Set it N x 100 ms!");
                    logging_interval_ms = ((int)(logging_interval_ms + 50) / 100) * 100;
                    // Writing a different Value raises numericUpDown_ms_ValueChanged again, which
                    // re-enters this method. The second pass finds a multiple of 100 and does not
                    // round again.
                    numericUpDown_ms.Value = logging_interval_ms;
                }

                // Only when hours, minutes and seconds are all zero is a 100 ms floor applied. For
                // example, 40 ms rounds to 0 and is then raised to 100, so the total interval is
                // never below 100 ms.
                if ((logging_interval_hour == 0) && (logging_interval_min == 0) && (logging_interval_sec == 0))
                {
                    if (logging_interval_ms < 100)
                    {
                        numericUpDown_ms.Value = new decimal(100);
                        logging_interval_ms = 100;
                    }
                }

                // The total in milliseconds is what gets saved under Logging_Interval_MS and what
                // start_logging compares against 100.
                logging_interval = GlobalVar.calculate_time_in_ms(logging_interval_hour, logging_interval_min, logging_interval_sec, logging_interval_ms);
                String strTemp = logging_interval.ToString();

                INIHelper ini_save_context = new INIHelper(ini_file_name);
                ini_save_context.Write("Logging", "Logging_Interval_MS", strTemp);

                // The INI write comes first, so the saved setting is updated even if pushing it to
                // the device fails.
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Interval);
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### check_milisec_minimum() exception!");
            }
        }

        /// <summary>
        /// Each of the four interval controls copies its value into its field and runs the same
        /// normalisation, so the total is recomputed from all four fields every time.
        /// </summary>
        private void numericUpDown_hour_ValueChanged(object sender, EventArgs e)
        {
            logging_interval_hour = (int)numericUpDown_hour.Value;
            check_milisec_minimum();
        }

        private void numericUpDown_min_ValueChanged(object sender, EventArgs e)
        {
            logging_interval_min = (int)numericUpDown_min.Value;
            check_milisec_minimum();
        }

        private void numericUpDown_sec_ValueChanged(object sender, EventArgs e)
        {
            logging_interval_sec = (int)numericUpDown_sec.Value;
            check_milisec_minimum();
        }

        private void numericUpDown_ms_ValueChanged(object sender, EventArgs e)
        {
            logging_interval_ms = (int)numericUpDown_ms.Value;
            check_milisec_minimum();
        }

        /// <summary>
        /// Saves the stop-on-error choice as "1" or "0" in the INI file and forwards it to the
        /// sequence-log settings.
        /// </summary>
        private void checkBox_stop_log_on_error_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                logging_stop_on_error = checkBox_stop_log_on_error.Checked;
                String strTemp = "";
                if (logging_stop_on_error) strTemp = "1"; else strTemp = "0";

                INIHelper ini_save_context = new INIHelper(ini_file_name);
                ini_save_context.Write("Logging", "Stop_Log_On_Error", strTemp);

                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_On_Error);
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### checkBox_stop_log_on_error_CheckedChanged() exception!");
            }
        }

        /// <summary>
        /// The overwrite and append boxes are kept as opposites. Only this handler saves the choice
        /// to the INI file and sends it to the device.
        /// </summary>
        private void checkBox_log_overW_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing the append box raises its own handler, which sets this box back to the
                // value it already holds. Because that is no change, no further event fires and
                // the pair settles after one round.
                checkBox_log_attach.Checked = !(checkBox_log_overW.Checked);
                logging_file_overwrite = checkBox_log_overW.Checked;
                String strTemp = "";
                if (logging_file_overwrite) strTemp = "1"; else strTemp = "0";

                INIHelper ini_save_context = new INIHelper(ini_file_name);
                ini_save_context.Write("Logging", "Logging_File_Overwrite", strTemp);

                Debug.WriteLine("### Bat Simu ### checkBox_log_overW_CheckedChanged()");
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Overwrite);
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### checkBox_log_overW_CheckedChanged() exception!");
            }
        }

        /// <summary>
        /// Mirrors the append box onto the overwrite box. When that actually flips the overwrite
        /// box, its handler runs and does the saving and device update.
        /// </summary>
        private void checkBox_log_attach_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                checkBox_log_overW.Checked = !(checkBox_log_attach.Checked);
                logging_file_overwrite = checkBox_log_overW.Checked;
                Debug.WriteLine("### Bat Simu ### checkBox_log_attach_CheckedChanged()");
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### checkBox_log_attach_CheckedChanged() exception!");
            }
        }


        /// <summary>
        /// Lets the user pick a new log file, leaves it created and empty on disk, and makes it the
        /// configured log file.
        /// </summary>
        private void button_log_new_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog starts in the public documents folder when no file is set yet. It
                // starts in the current file's folder otherwise, pre-filling the name only if that
                // file still exists.
                if ("" == logging_file_name)
                {
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (System.IO.File.Exists(logging_file_name))
                {
                    saveFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(logging_file_name);
                    saveFileDialog_arbitrary.FileName = System.IO.Path.GetFileName(logging_file_name);
                }
                else
                {
                    saveFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(logging_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }


                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    System.IO.Stream temp_stream;
                    // OpenFile on the save dialog creates or opens the chosen file; the stream is
                    // closed at once because only the file's existence is needed.
                    if ((temp_stream = saveFileDialog_arbitrary.OpenFile()) != null)
                        temp_stream.Close();
                    else
                        Debug.WriteLine("### Bat Simu ### Creaet log file error!");

                    // File.Create truncates the file and the StreamWriter is closed without
                    // writing, so the chosen file ends up empty even if it existed before.
                    System.IO.File.Create(saveFileDialog_arbitrary.FileName).Dispose();
                    using (System.IO.TextWriter tw = new System.IO.StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        tw.Close();
                    }

                    // Start and view follow whether the file is now on disk. The path is then
                    // saved to the INI file and sent to the sequence-log settings.
                    button_start_log.Enabled = System.IO.File.Exists(saveFileDialog_arbitrary.FileName);
                    button_view_log.Enabled = button_start_log.Enabled;
                    set_logging_file_name(saveFileDialog_arbitrary.FileName);
                    seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Name);
                }
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### button_log_new_Click() exception!");
            }
        }

        /// <summary>
        /// Passes the log path to Process.Start, which opens it with the program associated with
        /// its extension. An empty or missing path only shows a message.
        /// </summary>
        private void button_view_log_Click(object sender, EventArgs e)
        {
            try
            {
                if ("" != logging_file_name && System.IO.File.Exists(logging_file_name))
                    System.Diagnostics.Process.Start(logging_file_name);
                else
                    MessageBox.Show(GlobalVar.language_seq_select_log_file);
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### button_view_log_Click() exception!");
            }
        }

        /// <summary>
        /// Records which tab the user chose in battery_simu_feature_type, which other handlers
        /// read.
        /// </summary>
        private void tabControl_battery_simu_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Tab changes are ignored until the first timer tick has finished, so setup-time
                // selection changes do not switch the feature type.
                if (timer1_first_tick == true)
                {
                    Debug.WriteLine("### Bat Simu ### tabControl_SelectedIndexChanged() timer1_first_tick is not done. Ignored!");
                    return;
                }
                if (tabControl_battery_simu.SelectedTab == tabControl_battery_simu.TabPages[tabPage_name_battery_simu])
                {
                    battery_simu_feature_type = GlobalVar.BatterySimuFeatureType.Battery_Simu;
                    Debug.WriteLine("### Bat Simu ### User selct BS");
                }
                else if (tabControl_battery_simu.SelectedTab == tabControl_battery_simu.TabPages[tabPage_name_device])
                {
                    battery_simu_feature_type = GlobalVar.BatterySimuFeatureType.Device;
                    // Only the device tab refreshes the input mode from the remote state and
                    // status when it is selected.
                    battery_simu_set_input_mode_by_remote_and_status();
                    Debug.WriteLine("### Bat Simu ### User selct device");
                }
                else if (tabControl_battery_simu.SelectedTab == tabControl_battery_simu.TabPages[tabPage_name_logging])
                {
                    battery_simu_feature_type = GlobalVar.BatterySimuFeatureType.Logging;
                    Debug.WriteLine("### Bat Simu ### User selct Logging");
                }
                else
                {
                    Debug.WriteLine("### Bat Simu ### SelectedIndexChanged() type error!");
                }
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### tabControl_battery_simu_SelectedIndexChanged() exception!");
            }
        }

        /// <summary>
        /// Starts a simulation only with a connected device and a valid dongle license. After the
        /// start command succeeds, it swaps the buttons, starts timing and updates the input mode.
        /// </summary>
        private void battery_simu_start_handler()
        {
            try
            {
                if (GlobalVar.device_connect_ok == false)
                {
                    MessageBox.Show(GlobalVar.language_bs_no_device_connected);
                    return;
                }

                // The license result is kept in battery_simu_license_ok and re-checked on every
                // start.
                battery_simu_license_ok = battery_simulation_dongle();
                if (battery_simu_license_ok == false)
                {
                    MessageBox.Show(GlobalVar.language_bs_license_not_valid);
                    return;
                }

                // If the start command fails, the buttons stay as they were and the stopwatch does
                // not start.
                Boolean bool_return = battery_simu_send_start_cmd_new();
                if (bool_return == false) return;

                battery_simu_set_start_stop_button_enable_and_image(false, true);

                battery_simu_stopWatch.Start();

                battery_simu_set_input_mode_by_remote_and_status();
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_start_handler() exception!");
            }

        }

        /// <summary>
        /// Stops the simulation and resets the buttons to start-enabled even when the stop command
        /// reports failure, so the user can always try again.
        /// </summary>
        private void battery_simu_stop_handler()
        {
            try
            {
                Boolean bool_return = battery_simu_send_stop_cmd_new();
                if (bool_return == false)
                    Debug.WriteLine("### Bat Simu ### battery_simu_stop_handler() error!!!");

                battery_simu_set_start_stop_button_enable_and_image(true, false);

                TimeSpan battery_simu_ts = battery_simu_stopWatch.Elapsed;
                // Elapsed time is logged as days:hours:minutes:seconds with two digits each. For
                // example, 1 day, 2 h, 3 min and 4 s gives "01:02:03:04".
                string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}:{3:00}", battery_simu_ts.Days, battery_simu_ts.Hours, battery_simu_ts.Minutes, battery_simu_ts.Seconds);
                Debug.WriteLine("### Bat Simu ### Total test time = " + elapsedTime);
                // Resetting clears the elapsed time, so the next start measures from zero.
                battery_simu_stopWatch.Reset();

                // After the run, the terminal UI is refreshed from the device status.
                battery_simu_refresh_terminal_ui_by_status();
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_stop_handler() exception!");
            }
        }


        private void _cultureManager_UICultureChanged(System.Globalization.CultureInfo newCulture)
        {
            UpdateLanguage();
        }


        private void UpdateLanguage()
        {
            System.Globalization.CultureInfo ci = Infralution.Localization.CultureManager.ApplicationUICulture;
        }

        /// <summary>
        /// Only a restore to Normal size while the device tab is active re-applies the input mode;
        /// minimise and maximise do nothing.
        /// </summary>
        private void Battery_Simulator_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                if (GlobalVar.BatterySimuFeatureType.Device == battery_simu_feature_type)
                    battery_simu_set_input_mode_by_remote_and_status();
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
            }
        }

        /// <summary>
        /// The cutoff check boxes only mirror their state into a field and enable the matching text
        /// box; nothing is sent to the device here.
        /// </summary>
        private void checkBox_battery_simu_cutoff_current_CheckedChanged(object sender, EventArgs e)
        {
            battery_simu_cutoff_current_enable = checkBox_battery_simu_cutoff_current.Checked;
            textBox_battery_simu_cutoff_current.Enabled = battery_simu_cutoff_current_enable;
        }

        private void checkBox_battery_simu_cutoff_lower_CheckedChanged(object sender, EventArgs e)
        {
            battery_simu_cutoff_lower_enable = checkBox_battery_simu_cutoff_lower.Checked;
            textBox_battery_simu_cutoff_lower.Enabled = battery_simu_cutoff_lower_enable;
        }

        private void checkBox_battery_simu_cutoff_upper_CheckedChanged(object sender, EventArgs e)
        {
            battery_simu_cutoff_upper_enable = checkBox_battery_simu_cutoff_upper.Checked;
            textBox_battery_simu_cutoff_upper.Enabled = battery_simu_cutoff_upper_enable;
            Debug.WriteLine("### Bat Simu ### cutoff_upper_enable = {0}", battery_simu_cutoff_upper_enable);
        }

        /// <summary>
        /// Unlike the cutoff boxes, the internal-resistance flag is pushed straight to the device.
        /// Turning it on also resets SOC, SOH and initial temperature and locks their inputs.
        /// </summary>
        private void checkBox_battery_simu_internal_resistance_CheckedChanged(object sender, EventArgs e)
        {
            battery_simu_internal_resistance_enable = checkBox_battery_simu_internal_resistance.Checked;
            textBox_battery_simu_internal_resistance.Enabled = battery_simu_internal_resistance_enable;
            GlobalVar.mDeviceInfo.setBatterySimuInternalResistanceEn(device_index, battery_simu_internal_resistance_enable);

            if (battery_simu_internal_resistance_enable == true)
            {

                // SOC and SOH go to 100 percent through battery_simu_set_one_parameter, so the
                // device and the SOC progress bar update as well as the text boxes.
                battery_simu_set_one_parameter(GlobalVar.BatterySimuUserInputType.Initial_soc, 100, 0);
                String strTemp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Capacity, 0, battery_simu_soc);
                textBox_battery_simu_initial_soc.Text = strTemp;

                battery_simu_set_one_parameter(GlobalVar.BatterySimuUserInputType.Initial_soh, 100, 0);
                strTemp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, battery_simu_soh);
                textBox_battery_simu_initial_soh.Text = strTemp;

                // 23 °C and 73.4 °F are the same temperature (23 × 9/5 + 32 = 73.4), chosen to
                // match the unit the UI works in.
                float temp_float = 23;
                if (GlobalVar.temperature_unit_degree_c == false)
                    temp_float = 73.4F;

                battery_simu_set_one_parameter(GlobalVar.BatterySimuUserInputType.Initial_temp, temp_float, 0);
                strTemp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, battery_simu_initial_temp);
                textBox_battery_simu_initial_temp.Text = strTemp;
                label_battery_simu_dll_temperature_value.Text = strTemp;

                textBox_battery_simu_initial_soc.Enabled = false;
                textBox_battery_simu_initial_temp.Enabled = false;

                // Both start and stop are greyed after this reset. The normal path back to
                // start-enabled is a successful init.
                battery_simu_set_start_stop_button_enable_and_image(false, false);

            }
            else
            {
                // Turning internal resistance off only unlocks the two inputs and leaves their
                // values as they are.
                textBox_battery_simu_initial_soc.Enabled = true;
                textBox_battery_simu_initial_temp.Enabled = true;
            }
        }

        /// <summary>
        /// Enter commits the typed user current at once, the same way leaving the box does.
        /// </summary>
        private void textBox_user_current_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.Handled = true;
                // SuppressKeyPress keeps the Enter key from reaching KeyPress and the text box
                // itself.
                e.SuppressKeyPress = true;
                battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.User_current);
            }

        }

        /// <summary>
        /// Filters keystrokes to digits, control keys, '.', ',' and '-'. This only limits the
        /// characters allowed, not their order, so text such as "1-2" can still be typed.
        /// </summary>
        private void textBox_user_current_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && (e.KeyChar != '.')
                && (e.KeyChar != ',')
                && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the box commits the current as well, so the value is applied even without
        /// pressing Enter.
        /// </summary>
        private void textBox_user_current_Leave(object sender, EventArgs e)
        {
            battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.User_current);
        }

        /// <summary>
        /// Opens the device settings dialog while simulation is idle. The timer is stopped and the
        /// device closed for the duration, then the device is reopened.
        /// </summary>
        private void button_settings_Click(object sender, EventArgs e)
        {
            try
            {
                if (battery_simu_is_running)
                {
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### Ignore settings while battery simulation is running!");
                    return;
                }

                // Stopping the timer and closing the device before the dialog keeps the timer's
                // polling away from the device while settings are shown.
                timer1.Enabled = false;
                GlobalVar.mDeviceInfo.closeDevice(device_index);
                System.Threading.Thread.Sleep(100);
                // ShowDialog blocks until the user closes the dialog, so the reopen below happens
                // only afterwards.
                mSettings = new Settings(device_index);
                mSettings.ShowDialog();
                mSettings.Dispose();
                System.Threading.Thread.Sleep(100);

                /* open port again after settings */
                if (!GlobalVar.mDeviceInfo.openDevice(device_index))
                {
                    // A failed reopen is closed again to leave the device in a known closed state.
                    // The timer is re-enabled either way.
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### Settings open device error!");
                }
                timer1.Enabled = true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### button_settings_Click() exception!");
            }

        }

        private void button_update_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reports whether the device's class ID appears in GlobalVar.ClassId. For a match, it also
        /// fills three global ClassInfo arrays from the matching ClassInfo entry.
        /// </summary>
        private Boolean IsDeviceSupported()
        {
            Boolean device_is_supported = false;
            try
            {
                int dev_class_id = GlobalVar.mDeviceInfo.getClassID(device_index);
                // The loop does not stop at a match, so if several entries parse to the same ID,
                // the last one's fields win.
                for (int i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    int temp_int = 0;
                    String str_class = null;
                    String[] substrings = new String[5];
                    // ClassId entries that do not parse as integers are skipped rather than
                    // treated as errors.
                    if (int.TryParse(GlobalVar.ClassId[i], out temp_int) == true)
                    {
                        if (dev_class_id == temp_int)
                        {
                            device_is_supported = true;
                            str_class = GlobalVar.ClassInfo[i];
                            // The entry is split on ';' and fields 1 to 3 are split on ':'. An
                            // entry with fewer than four fields throws here, but
                            // device_is_supported is already true, so the method still returns
                            // true.
                            substrings = str_class.Split(new Char[] { ';' });
                            GlobalVar.ClassInfo_HMI = substrings[1].Split(new Char[] { ':' });
                            GlobalVar.ClassInfo_KE = substrings[2].Split(new Char[] { ':' });
                            GlobalVar.ClassInfo_LT = substrings[3].Split(new Char[] { ':' });
                        }
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### IsDeviceSupported() exception!");
            }
            return device_is_supported;
        }

        /// <summary>
        /// Checks whether the device may be updated. It opens the device, refuses if the master
        /// check fails or remote mode cannot be set, and closes the device again on every path that
        /// returns normally.
        /// </summary>
        private Boolean update_check_master_and_open()
        {
            try
            {
                // If the device cannot be opened, it is closed anyway and the check fails before
                // it is marked as shown.
                if (GlobalVar.mDeviceInfo.openDevice(device_index) == false)
                {
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    return false;
                }
                GlobalVar.mDeviceInfo.setIsShow(device_index, true);
                if (battery_simu_master_slave_adv_support)
                {
                    Byte[] read_buffer = null;
                    // The master check runs only when advanced master/slave support is on. It
                    // sends the given Modbus frame and inspects the reply.
                    read_buffer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, "00 03 01 90 00 02 C4 0B");
                    // The update is refused when the two low bits of reply byte 4 are both set.
                    // The device is then closed and unmarked before returning.
                    if (3 == (read_buffer[4] & 0x3))
                    {
                        MessageBox.Show(GlobalVar.language_main_update_not_ok_by_master);
                        GlobalVar.mDeviceInfo.closeDevice(device_index);
                        GlobalVar.mDeviceInfo.setIsShow(device_index, false);
                        return false;
                    }
                }
                // The remote-mode probe runs while the device is still open, and its result is
                // returned only after closing.
                Boolean bool_return = device_can_be_set_in_remote();
                GlobalVar.mDeviceInfo.closeDevice(device_index);
                GlobalVar.mDeviceInfo.setIsShow(device_index, false);
                if (bool_return == false)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### update_check_master_and_open() exception!");
                return false;
            }
        }

        /// <summary>
        /// Probes whether the device accepts a remote command. It sends 0xff00 and, if that
        /// succeeds, follows with 0; failure shows a message and returns false.
        /// </summary>
        private Boolean device_can_be_set_in_remote()
        {
            Boolean boolReturn = true;
            try
            {
                // The result of the second command is not checked, so the method reports only
                // whether the first one worked.
                boolReturn = GlobalVar.send_remote_command(device_index, 0xff00);
                if (boolReturn == false)
                {
                    MessageBox.Show(GlobalVar.language_terminal_can_not_set_remote);
                    boolReturn = false;
                }
                else
                    GlobalVar.send_remote_command(device_index, 0);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### device_can_be_set_in_remote() exception!");
                boolReturn = false;
            }
            return boolReturn;
        }

        /// <summary>
        /// Lets the user pick an existing log file and makes it the configured log. Start and view
        /// are enabled only if the picked file exists.
        /// </summary>
        private void button_open_Click(object sender, EventArgs e)
        {
            try
            {
                // The starting folder follows the same rules as button_log_new_Click, based on the
                // current log path.
                if ("" == logging_file_name)
                {
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else if (System.IO.File.Exists(logging_file_name))
                {
                    openFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(logging_file_name);
                    openFileDialog_arbitrary.FileName = System.IO.Path.GetFileName(logging_file_name);
                }
                else
                {
                    openFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(logging_file_name);
                    openFileDialog_arbitrary.FileName = "";
                }


                openFileDialog_arbitrary.FileName = "";
                if (openFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    button_start_log.Enabled = System.IO.File.Exists(openFileDialog_arbitrary.FileName);
                    button_view_log.Enabled = button_start_log.Enabled;
                    set_logging_file_name(openFileDialog_arbitrary.FileName);
                }
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### button_log_open_Click() exception!");
            }
        }

        /// <summary>
        /// Shows only the file's name in the label but keeps the full path in logging_file_name and
        /// saves it to the INI file under Logging_Path.
        /// </summary>
        private void set_logging_file_name(String file_name)
        {
            label_log_file_name.Text = System.IO.Path.GetFileName(file_name);
            logging_file_name = file_name;
            iniReader_ini.Write("Logging", "Logging_Path", logging_file_name);
        }


        /*--------- handler of battery simulation generate/temperature start ---------*/
        private void battery_simu_temperature_set_dll_initial()
        {
            // The device always receives Celsius. When the UI works in Fahrenheit, the stored
            // value is converted by battery_simu_temperature_unit_convert_f_to_c, while the field
            // keeps the value as the user entered it.
            float temp_c = battery_simu_initial_temp;
            try
            {
                if (!GlobalVar.temperature_unit_degree_c)
                    temp_c = GlobalVar.battery_simu_temperature_unit_convert_f_to_c(battery_simu_initial_temp);
                GlobalVar.mDeviceInfo.setBatterySimuInitialTemp(device_index, temp_c);
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_temperature_set_dll_initial() exception!");
            }

        }

        /// <summary>
        /// Same unit handling as the initial temperature, applied to the ambient temperature.
        /// </summary>
        private void battery_simu_temperature_set_dll_ambient()
        {
            float temp_c = battery_simu_ambient_temp;
            try
            {
                if (!GlobalVar.temperature_unit_degree_c)
                    temp_c = GlobalVar.battery_simu_temperature_unit_convert_f_to_c(battery_simu_ambient_temp);
                GlobalVar.mDeviceInfo.setBatterySimuAmbientTemp(device_index, temp_c);
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_temperature_set_dll_ambient() exception!");
            }
        }

        /*--------- handler of battery simulation generate/temperature stop ---------*/


    }
}
