/*
 * Event handlers and helpers of the multi-device form that start, pause and stop battery tests,
 * keep their logging options, open a live graph, and move arbitrary, XY-table and sequence setups
 * between the form, files and the devices. Several methods walk the rows of dataGridView_multi
 * with the same filter: the scan stops at the first row with no Tag, skips rows tagged 9999 and
 * disconnected devices, and acts only on rows whose CHECKED cell is true. The battery start
 * handlers run a fixed order of checks, output shutdown, settings refresh and start, while the
 * hover handlers swap button images depending on fg_is_running. Logging options flow from a
 * per-device INI file into the four battery setting structs, and from the options dialog back
 * through BatteryOptionsUpdateEvent. The load dialogs share openFileDialog_arbitrary and choose
 * their start folder from the last file name used.
 */
using System;
using System.IO; //FileNotFoundException
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics; // using for Debug.WriteLine
using Microsoft.Win32; // for registry operation


namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Starts a static battery discharge test on the checked devices. Each step runs only if
        /// the checks before it passed, and the final start handler is the same one the dynamic
        /// start button calls.
        /// </summary>
        private void pictureBox_bat_static_start_Click(object sender, EventArgs e)
        {
            // Check device valid and support.
            bool ret = multi_fg_check_device_valid_and_support();
            // A failed device check ends the click before any command is sent, so outputs, remote
            // state and settings stay as they were.
            if (false == ret)
                return;

            // For some device has 300W_max, need to pre-check power value first!
            ret = multi_fg_check_input_with_nominal();
            // A failed nominal check also returns early, so a power value out of range never
            // reaches the output shutdown or the settings refresh below.
            if (false == ret)
                return;

            // Turn off OUTPUT 1/2/3 before refresh setting, add 2015-12-15.
            /* Why need to turn off OUTPUT 1/2/3 before setting? */
            /* Because BATTERY function may be last setting type of ARBITRARY! */
            /* Must to turn off remote bit of BATTERY, ex. can not turn off U/I_Active if bit3 is 1...bit7 is 0. */
            ret = multi_remote_on_off_for_all_checked_devices(0xFF00); // remote on
            // The results of the remote and output calls are assigned to ret and then overwritten
            // without being read, so the refresh and start below run whatever these calls report.
            ret = multi_output_on_off_for_all_checked_devices(0x00);

            // Refresh fg_bat_static_discharge_struct.
            refresh_bat_static_settings();
            // Start sending arbitrary parameter and run.
            fg_battery_test_start_click_handler();
        }
        /// <summary>
        /// The solid green hover image appears only while no test runs, so during a run the start
        /// button keeps its current image.
        /// </summary>
        private void pictureBox_bat_static_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running)
                return;

            this.pictureBox_bat_static_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Restores the light green image on leave under the same fg_is_running guard, so hover and
        /// leave together never change the image during a run.
        /// </summary>
        private void pictureBox_bat_static_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running)
                return;

            this.pictureBox_bat_static_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// Pause goes to the shared handler; the static and dynamic pause buttons call the same
        /// method.
        /// </summary>
        private void pictureBox_bat_static_pause_Click(object sender, EventArgs e)
        {
            fg_battery_test_pause_click_handler();
        }
        /// <summary>
        /// Pause hover feedback appears only while a test runs, the opposite guard to the start
        /// button.
        /// </summary>
        private void pictureBox_bat_static_pause_MouseHover(object sender, EventArgs e)
        {
            if (false == fg_is_running)
                return;

            this.pictureBox_bat_static_pause.Image = Easy_Power.Properties.Resources.button_pause_black_x48;
        }

        /// <summary>
        /// Restores the light pause image under the same guard as the hover handler, so the two
        /// stay paired.
        /// </summary>
        private void pictureBox_bat_static_pause_MouseLeave(object sender, EventArgs e)
        {
            if (false == fg_is_running)
                return;

            this.pictureBox_bat_static_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;
        }

        /// <summary>
        /// Stop goes to the shared handler, also used by the dynamic stop button.
        /// </summary>
        private void pictureBox_bat_static_stop_Click(object sender, EventArgs e)
        {
            fg_battery_test_stop_click_handler();
        }
        private void pictureBox_bat_static_stop_MouseHover(object sender, EventArgs e)
        {
            // The stop image reacts when a test is running or when fg_battery_test_running_status
            // is 5. The hover is ignored only when both are false, so stop keeps its hover
            // feedback in that status even though fg_is_running is false.
            if ((fg_is_running == false) && (fg_battery_test_running_status != 5))
                return;

            this.pictureBox_bat_static_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_bat_static_stop_MouseLeave(object sender, EventArgs e)
        {
            // Uses the same two-part condition as the hover handler, so the solid and light images
            // switch under identical rules.
            if ((fg_is_running == false) && (fg_battery_test_running_status != 5))
                return;

            this.pictureBox_bat_static_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }


        /***************************** BATTERY_Dynamic *****************************/
        private void refresh_bat_dynamic_settings()
        {
            // Pushes the seven dynamic-discharge inputs through the shared setter in this fixed
            // order: current 1, current 2, power limit, time 1, time 2, UDV, then discharge
            // capacity.
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT1);
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT2);
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.POWER_LIMIT);
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.TIME1);
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.TIME2);
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.UDV);
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CAPACITY);
        }

        /* add 2016-06-15, for multi-control mode, auto swich to U_Active mode */
        private void pictureBox_bat_dynamic_start_Click(object sender, EventArgs e)
        {
            // Check device valid and support.
            bool ret = multi_fg_check_device_valid_and_support();
            // Runs the same sequence as the static start button. The only difference is that the
            // dynamic settings are refreshed instead of the static ones before the shared start
            // handler runs.
            if (false == ret)
                return;

            // For some device has 300W_max, need to pre-check power value first!
            ret = multi_fg_check_input_with_nominal();
            if (false == ret)
                return;

            // Turn off OUTPUT 1/2/3 before refresh setting, add 2015-12-15.
            /* Why need to turn off OUTPUT 1/2/3 before setting? */
            /* Because BATTERY function may be last setting type of ARBITRARY! */
            /* Must to turn off remote bit of BATTERY, ex. can not turn off U/I_Active if bit3 is 1...bit7 is 0. */
            ret = multi_remote_on_off_for_all_checked_devices(0xFF00); // remote on
            ret = multi_output_on_off_for_all_checked_devices(0x00);

            // The dynamic settings are refreshed after the outputs are switched off, in the same
            // position the static refresh takes in the static start handler.
            refresh_bat_dynamic_settings();
            // Start sending arbitrary parameter and run.
            fg_battery_test_start_click_handler();
        }

        private void pictureBox_bat_dynamic_start_MouseHover(object sender, EventArgs e)
        {
            // Uses the same fg_is_running guard as the static start button, so both start buttons
            // behave alike during a run.
            if (fg_is_running)
                return;

            this.pictureBox_bat_dynamic_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_bat_dynamic_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running)
                return;

            this.pictureBox_bat_dynamic_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        private void pictureBox_bat_dynamic_pause_Click(object sender, EventArgs e)
        {
            fg_battery_test_pause_click_handler();
        }
        private void pictureBox_bat_dynamic_pause_MouseHover(object sender, EventArgs e)
        {
            // Pause hover feedback appears only while a test is running, as for the static pause
            // button.
            if (false == fg_is_running)
                return;

            this.pictureBox_bat_dynamic_pause.Image = Easy_Power.Properties.Resources.button_pause_black_x48;
        }

        private void pictureBox_bat_dynamic_pause_MouseLeave(object sender, EventArgs e)
        {
            if (false == fg_is_running)
                return;

            this.pictureBox_bat_dynamic_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;
        }

        private void pictureBox_bat_dynamic_stop_Click(object sender, EventArgs e)
        {
            fg_battery_test_stop_click_handler();
        }
        private void pictureBox_bat_dynamic_stop_MouseHover(object sender, EventArgs e)
        {
            // Uses the same stop condition as the static stop button: a running test or running
            // status 5.
            if ((fg_is_running == false) && (fg_battery_test_running_status != 5))
                return;

            this.pictureBox_bat_dynamic_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_bat_dynamic_stop_MouseLeave(object sender, EventArgs e)
        {
            if ((fg_is_running == false) && (fg_battery_test_running_status != 5))
                return;

            this.pictureBox_bat_dynamic_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }


        /***************************** Logging Settings *****************************/
        private void button_bat_static_options_Click(object sender, EventArgs e)
        {
            // Opens the logging options dialog modally for the selected device and its INI file.
            // It passes 0 as the last argument, where the dynamic options button passes 1.
            Battery_Log_Options battery_options = new Battery_Log_Options(selected_device_index, fg_battery_log_options_ini_file_name, 0);
            // The handler is attached before ShowDialog, so any update the dialog raises while
            // open reaches BatteryOptionsUpdateEvent.
            battery_options.OptionsUpdateEvent += new Battery_Log_Options.OptionsUpdateEventHandler(BatteryOptionsUpdateEvent);
            battery_options.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so Dispose releases it
            // once the modal call returns.
            battery_options.Dispose();
        }
        /// <summary>
        /// Copies the dialog's file name, overwrite flag and interval into the settings struct
        /// chosen by fg_bat_test_mode, then sends those three values through that mode's own
        /// setter. The modes map as follows: 0 is static discharge, 1 is dynamic discharge, 2 is
        /// static charge and 3 is dynamic test. Any other value only writes a debug line and
        /// changes no struct.
        /// </summary>
        private void BatteryOptionsUpdateEvent(object sender, BatteryOptionsUpdatedEventArgs e)
        {
            switch (fg_bat_test_mode)
            {
                case 0:
                    fg_bat_static_discharge_struct.log_filename = e.file_name;
                    fg_bat_static_discharge_struct.log_over_write = e.over_write;
                    fg_bat_static_discharge_struct.log_interval = e.interval;
                    // In every mode, all three struct fields are assigned before the first setter
                    // call, and the setters follow in the order file name, overwrite, interval.
                    fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.LOG_FILENAME);
                    fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.LOG_OVERWRITE);
                    fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.LOG_INTERVAL);
                    break;
                case 1:
                    fg_bat_dynamic_discharge_struct.log_filename = e.file_name;
                    fg_bat_dynamic_discharge_struct.log_over_write = e.over_write;
                    fg_bat_dynamic_discharge_struct.log_interval = e.interval;
                    fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.LOG_FILENAME);
                    fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.LOG_OVERWRITE);
                    fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.LOG_INTERVAL);
                    break;
                case 2:
                    fg_bat_static_charge_struct.log_filename = e.file_name;
                    fg_bat_static_charge_struct.log_over_write = e.over_write;
                    fg_bat_static_charge_struct.log_interval = e.interval;
                    fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType.LOG_FILENAME);
                    fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType.LOG_OVERWRITE);
                    fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType.LOG_INTERVAL);
                    break;
                case 3:
                    fg_bat_dynamic_test_struct.log_filename = e.file_name;
                    fg_bat_dynamic_test_struct.log_over_write = e.over_write;
                    fg_bat_dynamic_test_struct.log_interval = e.interval;
                    fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.LOG_FILENAME);
                    fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.LOG_OVERWRITE);
                    fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.LOG_INTERVAL);
                    break;
                default:
                    Debug.WriteLine("### Multi ### BatteryOptionsUpdateEvent() fg_bat_test_mode error!");
                    break;
            }
        }

        /// <summary>
        /// Builds the per-device options path as the model name, a dash, the serial number and
        /// ".ini", inside function_gen\battery_ini under the public documents folder. For model
        /// "M1" and serial "42" the file is M1-42.ini. When the file does not exist it is first
        /// created with default settings, so the read below starts from defaults on first use.
        /// </summary>
        private void fg_battery_test_logging_options_load_default()
        {
            string file_name = GlobalVar.mDeviceInfo.getModelName(selected_device_index) + "-" + GlobalVar.mDeviceInfo.getSerialNumber(selected_device_index) + ".ini";
            // The full path is kept in a field because both options buttons pass it to the dialog.
            fg_battery_log_options_ini_file_name = GlobalVar.USER_PUBLIC_DOC + "\\function_gen\\battery_ini\\" + file_name;
            if (!File.Exists(fg_battery_log_options_ini_file_name))
                GlobalVar.fg_battery_options_create_ini_with_default_setting(fg_battery_log_options_ini_file_name);

            fg_battery_options_read_setting_from_ini(fg_battery_log_options_ini_file_name);
        }

        /// <summary>
        /// Reads four INI groups into the four settings structs, in this order: Battery_Static into
        /// static discharge, Battery_Dynamic into dynamic discharge, Battery_Static_Charge into
        /// static charge, and Battery_Dynamic_Test into dynamic test. Each group supplies a path,
        /// an interval in milliseconds and an overwrite flag. An exception stops the read where it
        /// occurs; values read before it keep their new contents, and later ones keep their old
        /// contents.
        /// </summary>
        private void fg_battery_options_read_setting_from_ini(string file_path_name)
        {
            try
            {
                // The reader is stored in the iniReader_fg_battery field rather than a local, and
                // replaces any earlier instance.
                iniReader_fg_battery = new INIHelper(file_path_name);

                /* "Battery_Static" group */
                // get "Logging_Path" key
                fg_bat_static_discharge_struct.log_filename = iniReader_fg_battery.Read("Battery_Static", "Logging_Path");
                // get "Logging_Interval_MS" key
                string temp_string = iniReader_fg_battery.Read("Battery_Static", "Logging_Interval_MS");
                // int.TryParse writes 0 into log_interval when the text is empty or not a whole
                // number, so a bad entry yields a zero interval as well as the debug line. For
                // example, "250" gives 250 and "abc" gives 0.
                if (!int.TryParse(temp_string, out fg_bat_static_discharge_struct.log_interval))
                    Debug.WriteLine("### Multi ### Read log_interval static error!");
                // get "Logging_File_Overwrite" key
                fg_bat_static_discharge_struct.log_over_write = (iniReader_fg_battery.Read("Battery_Static", "Logging_File_Overwrite").Equals("1"));

                /* "Battery_Dynamic" group */
                // get "Logging_Path" key
                fg_bat_dynamic_discharge_struct.log_filename = iniReader_fg_battery.Read("Battery_Dynamic", "Logging_Path");
                // get "Logging_Interval_MS" key
                temp_string = iniReader_fg_battery.Read("Battery_Dynamic", "Logging_Interval_MS");
                // Follows the same rule as the static group: an unparsable interval becomes 0 in
                // the dynamic discharge struct.
                if (!int.TryParse(temp_string, out fg_bat_dynamic_discharge_struct.log_interval))
                    Debug.WriteLine("### Multi ### Read log_interval dynamic error!");
                // get "Logging_File_Overwrite" key
                fg_bat_dynamic_discharge_struct.log_over_write = (iniReader_fg_battery.Read("Battery_Dynamic", "Logging_File_Overwrite").Equals("1"));

                /* "Battery_Static_Charge" group */
                // get "Logging_Path" key
                fg_bat_static_charge_struct.log_filename = iniReader_fg_battery.Read("Battery_Static_Charge", "Logging_Path");
                // get "Logging_Interval_MS" key
                temp_string = iniReader_fg_battery.Read("Battery_Static_Charge", "Logging_Interval_MS");
                // Follows the same zero-on-failure rule, here for the static charge struct.
                if (!int.TryParse(temp_string, out fg_bat_static_charge_struct.log_interval))
                    Debug.WriteLine("### Multi ### Read log_interval static charge error!");
                // get "Logging_File_Overwrite" key
                fg_bat_static_charge_struct.log_over_write = (iniReader_fg_battery.Read("Battery_Static_Charge", "Logging_File_Overwrite").Equals("1"));

                /* "Battery_Dynamic_Test" group */
                // get "Logging_Path" key
                fg_bat_dynamic_test_struct.log_filename = iniReader_fg_battery.Read("Battery_Dynamic_Test", "Logging_Path");
                // get "Logging_Interval_MS" key
                temp_string = iniReader_fg_battery.Read("Battery_Dynamic_Test", "Logging_Interval_MS");
                // Follows the same zero-on-failure rule, here for the dynamic test struct, which
                // is the last value filled before the overwrite flag.
                if (!int.TryParse(temp_string, out fg_bat_dynamic_test_struct.log_interval))
                    Debug.WriteLine("### Multi ### Read log_interval dynamic test error!");
                // get "Logging_File_Overwrite" key
                fg_bat_dynamic_test_struct.log_over_write = (iniReader_fg_battery.Read("Battery_Dynamic_Test", "Logging_File_Overwrite").Equals("1"));
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_battery_options_read_setting_from_ini() exception!");
            }
        }

        /// <summary>
        /// Uses the same dialog as the static options button, with 1 instead of 0 as the last
        /// argument. Both buttons share the INI path and the update handler.
        /// </summary>
        private void button_bat_dynamic_options_Click(object sender, EventArgs e)
        {
            Battery_Log_Options battery_options = new Battery_Log_Options(selected_device_index, fg_battery_log_options_ini_file_name, 1);
            battery_options.OptionsUpdateEvent += new Battery_Log_Options.OptionsUpdateEventHandler(BatteryOptionsUpdateEvent);
            battery_options.ShowDialog();
            battery_options.Dispose();
        }

        private void multi_fg_set_all_mode_off_for_all_device()
        {
            multi_fg_set_op_mode_for_all_devices(GlobalVar.FgMode.ARB_U, false);
            multi_fg_set_op_mode_for_all_devices(GlobalVar.FgMode.ARB_I, false);
            multi_fg_set_op_mode_for_all_devices(GlobalVar.FgMode.TABLE_UI, false);
            multi_fg_set_op_mode_for_all_devices(GlobalVar.FgMode.TABLE_IU, false);
            multi_fg_set_op_mode_for_all_devices(GlobalVar.FgMode.TABLE_PV, false);
            if (fg_psb_negative_support || fg_device_10000_support)
                multi_fg_set_op_mode_xy_psb_for_all_devices(GlobalVar.XyMode.DEACTIVATED);
        }






        //#################################################################################################
        private void pictureBox_graph_Click(object sender, EventArgs e)
        {
            // Opens at most one live graph window; a non-null my_Graph_Dynamic means one is
            // already open, so the click only shows a message. Otherwise the checked-device list
            // is rebuilt, and the graph is bound to the first checked device in grid order, with
            // true as its second argument.
            try
            {
                if (null != my_Graph_Dynamic)
                {
                    MessageBox.Show(GlobalVar.language_graph_already_open);
                    return;
                }

                // The list is rebuilt on every click, so checkmarks changed since the last scan
                // are taken into account; with none checked, no window opens.
                multi_set_checked_device_count_array();
                if (GlobalVar.multi_checked_device_count == 0)
                {
                    MessageBox.Show(GlobalVar.language_multi_put_checkmark);
                    return;
                }

                my_Graph_Dynamic = new Graph_Dynamic(GlobalVar.multi_checked_device_index_array[0], true);
                // The close handler clears my_Graph_Dynamic. Without it the "already open" message
                // would keep appearing after the window closed.
                my_Graph_Dynamic.CloseEvent += new Graph_Dynamic.CloseEventHandler(GraphDynamicCloseEvent);
                my_Graph_Dynamic.Show();
            }
            catch
            {
                Debug.WriteLine("### Multi ### pictureBox_graph_Click() exception!");
            }
        }

        /// <summary>
        /// Rebuilds GlobalVar.multi_checked_device_index_array and multi_checked_device_count from
        /// the grid. Example: rows tagged 3, 9999, 5 and 7, with 5 disconnected and 3 and 7
        /// checked, give the array [3, 7, 0, ...] and a count of 2. An untagged row placed before 7
        /// would end the scan and leave a count of 1.
        /// </summary>
        private void multi_set_checked_device_count_array()
        {
            try
            {
                GlobalVar.multi_checked_device_count = 0;
                // Zeroing all max_device_number slots first keeps indexes from an earlier, longer
                // scan out of the tail of the array.
                for (int x = 0; x < GlobalVar.max_device_number; x++)
                    GlobalVar.multi_checked_device_index_array[x] = 0;
                int device_index = 0;
                foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                {
                    // The first row without a Tag ends the scan, so rows after it are never
                    // considered, even if they are tagged.
                    if ( null == row.Tag )
                        break;

                    device_index = ((int)row.Tag);
                    if ( 9999 == device_index ) // check if device is 9999(USB_SIM), skip it and to next device.
                        continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index)) // check if device is disconnect, skip it and to next device.
                        continue;

                    // Convert.ToBoolean returns false for a null cell value, so an untouched
                    // checkbox counts as unchecked.
                    if ((Convert.ToBoolean(row.Cells[(int)GlobalVar.ColumnMultiPosition.CHECKED].Value))) // CBX checkbox is checked.
                    {
                        // Devices are stored in grid order; the count is both the number found so
                        // far and the next free slot. An exception midway leaves the partial
                        // result in place.
                        GlobalVar.multi_checked_device_index_array[GlobalVar.multi_checked_device_count] = device_index;
                        GlobalVar.multi_checked_device_count++;
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_set_checked_device_count_array() exception!");
            }
        }

        private void GraphDynamicCloseEvent(object sender, CloseEventArgs e)
        {
            bool graph_close = e.graph_close;
            // Clearing the field lets pictureBox_graph_Click open a new graph the next time it
            // runs.
            my_Graph_Dynamic = null;
        }
        //#################################################################################################






        private void multi_set_fg_is_loading_cmd(bool loading)
        {
            // Shows or clears the uploading label first, then sets the same loading flag on every
            // checked, connected device using the shared row filter. An exception during the scan
            // stops the marking, and devices already reached keep the new flag.
            multi_fg_show_uploading_text(loading);

            try
            {
                int device_index = 0;
                foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                {
                    if (null == row.Tag)
                        break;

                    device_index = ((int)row.Tag);
                    if (9999 == device_index) // check if device is 9999(USB_SIM), skip it and to next device.
                        continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index)) // check if device is disconnect, skip it and to next device.
                        continue;

                    if ((Convert.ToBoolean(row.Cells[(int)GlobalVar.ColumnMultiPosition.CHECKED].Value))) // CBX checkbox is checked.
                        GlobalVar.mDeviceInfo.setFgIsLoadingCmd(device_index, loading);
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_set_fg_is_loading_cmd() exception!");
            }
        }

        /// <summary>
        /// Sets the uploading label of the current fg_feature_type to the localized uploading text,
        /// or to an empty string when loading is false, which clears it. DIN_EN_50530, BATTERY,
        /// MPPT, SANDIA and SAS have no label here, so they only reach DoEvents; an unknown type
        /// writes a debug line.
        /// </summary>
        private void multi_fg_show_uploading_text(bool loading)
        {
            string text = "";
            if (loading)
                text = GlobalVar.language_multi_fg_uploading;

            switch (fg_feature_type)
            {
                case GlobalVar.FgFeatureType.SINE:
                    this.label_sine_uploading.Text = text;
                    break;
                case GlobalVar.FgFeatureType.TRIANGLE:
                    this.label_triangle_uploading.Text = text;
                    break;
                case GlobalVar.FgFeatureType.RECTANGLE:
                    this.label_rectangle_uploading.Text = text;
                    break;
                case GlobalVar.FgFeatureType.TRAPEZOID:
                    this.label_trapzoid_uploading.Text = text;
                    break;
                case GlobalVar.FgFeatureType.DIN40839:
                    this.label_din_uploading.Text = text;
                    break;
                case GlobalVar.FgFeatureType.DIN_EN_50530:
                    break;
                case GlobalVar.FgFeatureType.ARBITRARY:
                    this.label_arbitrary_uploading.Text = text;
                    break;
                case GlobalVar.FgFeatureType.RAMP:
                    this.label_ramp_uploading.Text = text;
                    break;
                case GlobalVar.FgFeatureType.XY_TABLE:
                    this.label_xyTable_uploading.Text = text;
                    break;
                case GlobalVar.FgFeatureType.PV_TABLE:
                    this.label_pvTable_uploading.Text = text;
                    break;
                case GlobalVar.FgFeatureType.FC_TABLE:
                    this.label_fcTable_uploading.Text = text;
                    break;
                case GlobalVar.FgFeatureType.BATTERY:
                    break;
                case GlobalVar.FgFeatureType.SEQUENCE:
                    this.label_sequence_uploading.Text = text;
                    break;
                case GlobalVar.FgFeatureType.MPPT:
                case GlobalVar.FgFeatureType.SANDIA:
                case GlobalVar.FgFeatureType.SAS:
                    break;
                default:
                    Debug.WriteLine("### Multi ### multi_fg_show_uploading_text() fg_feature_type error!");
                    break;
            }
            // DoEvents lets the form process pending messages, including the repaint of the new
            // label text, before the caller continues.
            Application.DoEvents();
        }


        /// <summary>
        /// Disabling the button around the load keeps it from being clicked again while the load
        /// runs. The mppt2 and mppt3 handlers differ only in which button they toggle.
        /// </summary>
        private void button_load_mppt1_Click(object sender, EventArgs e)
        {
            // When loading, disable button.

            this.button_load_mppt1.Enabled = false;
            multi_load_setup_to_all(); // this fuction has task.delay() include.
            this.button_load_mppt1.Enabled = true;
        }

        private void button_load_mppt2_Click(object sender, EventArgs e)
        {
            // When loading, disable button.

            this.button_load_mppt2.Enabled = false;
            multi_load_setup_to_all(); // this fuction has task.delay() include.
            this.button_load_mppt2.Enabled = true;
        }
        private void button_load_mppt3_Click(object sender, EventArgs e)
        {
            // When loading, disable button.

            this.button_load_mppt3.Enabled = false;
            multi_load_setup_to_all(); // this fuction has task.delay() include.
            this.button_load_mppt3.Enabled = true;
        }
        /// <summary>
        /// Unlike the other three load buttons, this one first copies fg_mppt4_voltage into the
        /// device-level data of each checked, connected device, using the shared row filter. The
        /// shared load runs only after every device has been updated.
        /// </summary>
        private void button_load_mppt4_Click(object sender, EventArgs e)
        {
            // When loading, disable button.

            this.button_load_mppt4.Enabled = false;

            // Save UI(MPPT4) to class variables.
            int device_index = 0;
            foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
            {
                if (null == row.Tag)
                    break;

                device_index = ((int)row.Tag);
                if (9999 == device_index) // check if device is 9999(USB_SIM), skip it and to next device.
                    continue;
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index)) // check if device is disconnect, skip it and to next device.
                    continue;

                if ((Convert.ToBoolean(row.Cells[(int)GlobalVar.ColumnMultiPosition.CHECKED].Value))) // CBX checkbox is checked.
                    GlobalVar.mDeviceInfo.fg_mppt4_copy_voltage_data_to_device_level(device_index, fg_mppt4_voltage);
            }
            multi_load_setup_to_all(); // this fuction has task.delay() include.

            this.button_load_mppt4.Enabled = true;
        }

        /***************************** Arbitrary *****************************/
        private void button_get_device_data_Click(object sender, EventArgs e)
        {
            // Demo mode ignores the click, leaving the button enabled and the display unchanged.
            if (GlobalVar.boolDemoMode)
                return;

            this.button_get_device_data.Enabled = false;
            // The read result controls two things: which message fg_show_message_after_downloading
            // shows, and whether the sequence display is refreshed. A failed read leaves the
            // displayed sequences as they were.
            bool ret = fg_arbitrary_read_sequence_setup_from_device_to_setupStructArray();
            fg_show_message_after_downloading(ret);
            if (ret)
                fg_arbitrary_refresh_sequence_setup_data_display();
            this.button_get_device_data.Enabled = true;

            // The U/I maximum display and the maximum time are refreshed after the button is
            // re-enabled, whether or not the read succeeded.
            fg_arbitrary_change_U_I_maximum_dispaly();
            fg_show_max_time();
        }

        private void button_get_device_data_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_download_data_from_device, this.button_get_device_data);
        }

        /***************************** XY_TABLE *****************************/
        private void button_xyTable_get_device_data_Click(object sender, EventArgs e)
        {
            // The XY download also requires the device check that the arbitrary and sequence
            // downloads do not make. A failed check returns before the button is disabled.
            if (GlobalVar.boolDemoMode)
                return;

            bool ret = false;
            bool ret0 = multi_fg_check_device_valid_and_support();
            if (false == ret0)
                return;

            this.button_xyTable_get_device_data.Enabled = false;
            ret = fg_xyTable_read_data_table_from_device_to_dataArray();
            fg_show_message_after_downloading(ret);
            if (ret)
            {
                fg_xyTable_refresh_datagridview();
                // The show button is enabled only after a successful read; a failed read leaves
                // its state unchanged.
                btn_xyTable_show.Enabled = true;
            }
            this.button_xyTable_get_device_data.Enabled = true;
        }

        private void button_xyTable_get_device_data_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_download_data_from_device, this.button_xyTable_get_device_data);
        }

        /***************************** Sequence *****************************/
        private void button_sequence_get_device_data_Click(object sender, EventArgs e)
        {
            // Demo mode ignores the click here too.
            if (GlobalVar.boolDemoMode)
                return;

            this.button_sequence_get_device_data.Enabled = false;
            // As with the arbitrary download, success refreshes the display and failure only shows
            // the message.
            bool ret = fg_sequence_read_sequence_setup_from_device_to_setupStructArray();
            fg_show_message_after_downloading(ret);
            if (ret)
                fg_sequence_refresh_sequence_setup_data_display();
            this.button_sequence_get_device_data.Enabled = true;
        }

        private void button_sequence_get_device_data_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_download_data_from_device, this.button_sequence_get_device_data);
        }

        /***************************** Arbitrary *****************************/
        /* add 2016-06-02 */
        private void button_load_from_file_Click(object sender, EventArgs e)
        {
            try
            {
                // Chooses the dialog's start folder in three cases. With no previous file, it
                // opens in the public documents folder with an empty name. With an existing file,
                // it opens in that file's folder with the name filled in. With a remembered file
                // that no longer exists, it opens in that file's folder with an empty name.
                if ("" == fg_arbitrary_file_name)
                {
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_arbitrary_file_name))
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_arbitrary_file_name);
                    openFileDialog_arbitrary.FileName = Path.GetFileName(fg_arbitrary_file_name);
                }
                else // file different
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_arbitrary_file_name);
                    openFileDialog_arbitrary.FileName = "";
                }

                if (openFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fi = new FileInfo(openFileDialog_arbitrary.FileName);
                    // A file held open elsewhere is refused with a message before any parsing, and
                    // fg_arbitrary_file_name stays unchanged.
                    if (GlobalVar.IsFileLocked(fi))
                    {
                        MessageBox.Show(GlobalVar.language_general_please_close_file);
                        return;
                    }

                    // Load setup from file to all device.
                    bool ret = fg_arbitrary_load_setup_from_file_to_setupStructArray(openFileDialog_arbitrary.FileName);
                    // On success the display, the U/I limits and the maximum time are refreshed,
                    // and the loaded values are pushed to the device level.
                    if (ret)
                    {
                        fg_arbitrary_refresh_sequence_setup_data_display();
                        fg_arbitrary_change_U_I_maximum_dispaly();
                        fg_show_max_time();

                        // Sync settings of sequence_number_1 to driver level.
                        fg_arbitrary_sync_settings_to_driver_level();
                    }
                    // The chosen name is stored even when the load fails, so the next dialog opens
                    // on this file.
                    fg_arbitrary_file_name = openFileDialog_arbitrary.FileName;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_load_from_file_Click() exception!");
            }
        }

        /// <summary>
        /// Walks sequence numbers 1 to 99. For each number x, it writes x into element 0 of
        /// arrayArbSeqSetupStruct_temp and applies it through
        /// fg_arbitrary_set_one_sequence_parameter, then calls the device-level setter with indexes
        /// 0 to 7 for each checked, connected device. With 3 checked devices, that is 99 × 3 × 8 =
        /// 2376 device-level calls. The sequence number held before the call is saved and restored
        /// at the end.
        /// </summary>
        private void fg_arbitrary_sync_settings_to_driver_level()
        {
            try
            {
                int device_index = 0;
                // The value is saved here because every pass of the loop overwrites element 0's
                // sequence_number.
                int temp_sequence_number = arrayArbSeqSetupStruct_temp[0].sequence_number;
                for (int x = 1; x <= 99; x++)
                {
                    // Set sequence_num to one parameter.
                    arrayArbSeqSetupStruct_temp[0].sequence_number = x;
                    fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.SEQUENCE_NUM);

                    // Set other parameters.
                    device_index = 0;
                    foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                    {
                        if (null == row.Tag)
                            break;

                        device_index = ((int)row.Tag);
                        if (9999 == device_index) // check if device is 9999(USB_SIM), skip it and to next device.
                            continue;
                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index)) // check if device is disconnect, skip it and to next device.
                            continue;

                        if ((Convert.ToBoolean(row.Cells[(int)GlobalVar.ColumnMultiPosition.CHECKED].Value))) // CBX checkbox is checked.
                        {
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, 0, arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, 1, arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, 2, arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, 3, arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, 4, arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, 5, arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, 6, arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, 7, arrayArbSeqSetupStruct_temp);
                        }
                    }
                }

                // Sync back sequence_num to driver level.
                arrayArbSeqSetupStruct_temp[0].sequence_number = temp_sequence_number;
                // If an exception occurs inside the loop this restore is skipped, and element 0
                // keeps the last sequence number reached.
                fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.SEQUENCE_NUM);
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_arbitrary_sync_settings_to_driver_level() exception!");
            }
        }

        private void button_load_from_file_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_load_data_from_file, this.button_load_from_file);
        }


        /***************************** XY_TABLE *****************************/
        /* add 2017-03-31 */
        private void button_xyTable_load_from_file_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same three-case start folder rule as the arbitrary loader. Unlike it,
                // this handler makes no locked-file check, and it updates fg_xyTable_file_name and
                // sends it through the FILE_NAME setter only when the table loaded.
                if ("" == fg_xyTable_file_name)
                {
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_xyTable_file_name))
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_xyTable_file_name);
                    openFileDialog_arbitrary.FileName = Path.GetFileName(fg_xyTable_file_name);
                }
                else // file different
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_xyTable_file_name);
                    openFileDialog_arbitrary.FileName = "";
                }

                if (openFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    bool ret = fg_xyTable_load_table_from_file_to_dataArray(openFileDialog_arbitrary.FileName);
                    if (ret)
                    {
                        fg_xyTable_refresh_datagridview();
                        btn_xyTable_show.Enabled = true;
                        // The name is stored before the FILE_NAME setter is called.
                        fg_xyTable_file_name = openFileDialog_arbitrary.FileName;
                        fg_xy_table_set_one_sequence_parameter(GlobalVar.XyTableUserInputType.FILE_NAME);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_xyTable_load_from_file_Click() exception!");
            }
        }

        private void button_xyTable_load_from_file_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_load_data_from_file, this.button_xyTable_load_from_file);
        }





        /***************************** Sequence *****************************/
        /* add 2016-10-12 */
        private void button_sequence_load_file_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same start folder rule. Like the arbitrary loader, it records the
                // chosen file name even if loading fails, but it only refreshes the sequence
                // display and makes no device-level sync call here.
                if ("" == fg_sequence_file_name)
                {
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_sequence_file_name))
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_sequence_file_name);
                    openFileDialog_arbitrary.FileName = Path.GetFileName(fg_sequence_file_name);
                }
                else // file different
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_sequence_file_name);
                    openFileDialog_arbitrary.FileName = "";
                }

                if (openFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    // Load setup from file to all device.
                    bool ret = fg_sequence_load_setup_from_file_to_setupStructArray(openFileDialog_arbitrary.FileName);
                    if (ret)
                        fg_sequence_refresh_sequence_setup_data_display();
                    fg_sequence_file_name = openFileDialog_arbitrary.FileName;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_sequence_load_file_Click() exception!");
            }
        }

        private void button_sequence_load_file_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_load_data_from_file, this.button_sequence_load_file);
        }


        /* add 2016-06-02 */
        private void button_save_to_file_Click(object sender, EventArgs e)
        {
            // previous_file_name lets the catch block restore fg_arbitrary_file_name, because the
            // name is replaced before the file is written.
            string line = "";
            string previous_file_name = fg_arbitrary_file_name;
            try
            {
                // Uses the same three-case start folder rule as the arbitrary loader, applied to
                // the save dialog.
                if ("" == fg_arbitrary_file_name)
                {
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_arbitrary_file_name))
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_arbitrary_file_name);
                    saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_arbitrary_file_name);
                }
                else // file different
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_arbitrary_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }

                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    Stream myStream;

                    // OpenFile creates or opens the chosen file through the dialog, and the stream
                    // is closed at once, so the writes below open the path on their own.
                    if ((myStream = saveFileDialog_arbitrary.OpenFile()) != null)
                    {
                        myStream.Close();
                    }
                    else
                    {
                        Debug.WriteLine("### Multi ### Save csv file error!");
                    }

                    // The name is recorded before writing; if a step below fails, the catch block
                    // puts the previous name back.
                    fg_arbitrary_file_name = saveFileDialog_arbitrary.FileName;
                    // Fills arrayArbSeqSetupString from the setup structs, and the loop below
                    // writes its first 99 entries.
                    fg_arbitrary_read_setupStructArray_to_string_array();
                    // File.Create empties an existing file, and Dispose releases its handle so the
                    // StreamWriter can open the same path.
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();
                    using (TextWriter writer = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // Writes exactly 99 lines, one per entry in index order; a null entry is
                        // written as an empty line.
                        for (int x = 0; x < 99; x++)
                        {
                            line = arrayArbSeqSetupString[x];
                            writer.WriteLine(line);
                        }
                        writer.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in dialog setup, string building or writing restores the previous file
                // name and shows the exception message to the user.
                Debug.WriteLine("### Multi ### button_save_to_file_Click() exception!");
                fg_arbitrary_file_name = previous_file_name;
                MessageBox.Show(ex.Message);
            }
        }
        private void button_save_to_file_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_save_data_to_file, this.button_save_to_file);
        }
    } // end of class MultiControl : Form
} // end of namespace Easy_Power
