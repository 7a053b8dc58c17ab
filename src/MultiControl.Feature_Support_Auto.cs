/*
 * Handlers and helpers for the multi-device form. They restore SAS settings from a backup, decide
 * whether the send-command panel is shown, and pick log files or folders through dialogs. They
 * work out which function-generator tab pages a device supports, clear or apply DIN EN 50530
 * simulation data, run start and stop, and drive the auto-test combo boxes. Sequence/log and
 * auto-test changes are first written into a shared struct or array, then pushed to every checked,
 * connected device row of dataGridView_multi. Most methods catch any exception, write a Debug line
 * and go on. The combo and tab handlers do nothing while multi_timer_first_tick is true.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Management;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Copies the SAS settings back from fg_sas_struct_backup into fg_sas_struct, one field at
        /// a time, in three groups: static, dynamic, and options shared by both. An exception stops
        /// the copy where it occurs, so fields after that point keep their current values, and only
        /// a Debug line records it.
        /// </summary>
        private void multi_sas_restore_backup_settings()
        {
            try
            {
                fg_sas_struct.user_select_static = fg_sas_struct_backup.user_select_static;
                fg_sas_struct.pv_tech_static = fg_sas_struct_backup.pv_tech_static;
                fg_sas_struct.ffu_static = fg_sas_struct_backup.ffu_static;
                fg_sas_struct.ffi_static = fg_sas_struct_backup.ffi_static;
                fg_sas_struct.cu_static = fg_sas_struct_backup.cu_static;
                fg_sas_struct.cr_static = fg_sas_struct_backup.cr_static;
                fg_sas_struct.cg_static = fg_sas_struct_backup.cg_static;
                fg_sas_struct.alpha_static = fg_sas_struct_backup.alpha_static;
                fg_sas_struct.beta_static = fg_sas_struct_backup.beta_static;
                fg_sas_struct.impp_static = fg_sas_struct_backup.impp_static;
                fg_sas_struct.pmpp_static = fg_sas_struct_backup.pmpp_static;
                fg_sas_struct.umpp_max_static = fg_sas_struct_backup.umpp_max_static;
                fg_sas_struct.umpp_nom_static = fg_sas_struct_backup.umpp_nom_static;
                fg_sas_struct.umpp_min_static = fg_sas_struct_backup.umpp_min_static;
                fg_sas_struct.settle_time_static = fg_sas_struct_backup.settle_time_static;
                fg_sas_struct.test_time_static = fg_sas_struct_backup.test_time_static;
                fg_sas_struct.enable_umpp_max_static = fg_sas_struct_backup.enable_umpp_max_static;
                fg_sas_struct.enable_umpp_nom_static = fg_sas_struct_backup.enable_umpp_nom_static;
                fg_sas_struct.enable_umpp_min_static = fg_sas_struct_backup.enable_umpp_min_static;
                // Copies element by element into the existing enable_percent_static array rather
                // than assigning the backup's array reference, so the two structs never end up
                // sharing one array. The fixed count of 8 needs both arrays to hold at least 8
                // entries.
                for (int bb = 0; bb < 8; bb++)
                    fg_sas_struct.enable_percent_static[bb] = fg_sas_struct_backup.enable_percent_static[bb];

                // Dynamic group: scalar values and the settings file name first, then three
                // per-step arrays of 50 entries each.
                fg_sas_struct.pv_tech_dynamic = fg_sas_struct_backup.pv_tech_dynamic;
                fg_sas_struct.ffu_dynamic = fg_sas_struct_backup.ffu_dynamic;
                fg_sas_struct.ffi_dynamic = fg_sas_struct_backup.ffi_dynamic;
                fg_sas_struct.cu_dynamic = fg_sas_struct_backup.cu_dynamic;
                fg_sas_struct.cr_dynamic = fg_sas_struct_backup.cr_dynamic;
                fg_sas_struct.cg_dynamic = fg_sas_struct_backup.cg_dynamic;
                fg_sas_struct.alpha_dynamic = fg_sas_struct_backup.alpha_dynamic;
                fg_sas_struct.beta_dynamic = fg_sas_struct_backup.beta_dynamic;
                fg_sas_struct.impp_dynamic = fg_sas_struct_backup.impp_dynamic;
                fg_sas_struct.umpp_dynamic = fg_sas_struct_backup.umpp_dynamic;
                fg_sas_struct.settle_time_dynamic = fg_sas_struct_backup.settle_time_dynamic;
                fg_sas_struct.setting_file_name_dynamic = fg_sas_struct_backup.setting_file_name_dynamic;
                // Each of the three dynamic arrays is copied by content with a fixed bound of 50,
                // so both source and target must hold at least 50 elements.
                for (int bbc = 0; bbc < 50; bbc++)
                    fg_sas_struct.enable_test_dynamic[bbc] = fg_sas_struct_backup.enable_test_dynamic[bbc];
                for (int i = 0; i < 50; i++)
                    fg_sas_struct.test_from_dynamic[i] = fg_sas_struct_backup.test_from_dynamic[i];
                for (int ccc = 0; ccc < 50; ccc++)
                    fg_sas_struct.test_duration_dynamic[ccc] = fg_sas_struct_backup.test_duration_dynamic[ccc];

                // General options that apply to both static and dynamic runs.
                fg_sas_struct.stop_test_by_error = fg_sas_struct_backup.stop_test_by_error;
                fg_sas_struct.save_raw_data = fg_sas_struct_backup.save_raw_data;
                fg_sas_struct.same_setting = fg_sas_struct_backup.same_setting;
                fg_sas_struct.run_static_in_ui_mode = fg_sas_struct_backup.run_static_in_ui_mode;
                fg_sas_struct.run_static_in_power_mode = fg_sas_struct_backup.run_static_in_power_mode;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_sas_restore_backup_settings() exception!");
            }
        }

        /// <summary>
        /// Stores the selected tab index as the Modbus command sub-type, then recomputes whether
        /// the manual send panel is shown.
        /// </summary>
        void tabControl_cmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns before touching any state while multi_timer_first_tick is set, so a tab
            // change raised during that phase is ignored.
            if (multi_timer_first_tick)
                return;

            terminal_cmd_type_modbus = tabControl_cmd.SelectedIndex;
            terminal_check_if_show_cmd_input_button();
        }

        /// <summary>
        /// Shows and enables panel_send_command unless one of two cases applies. It is hidden for
        /// terminal_cmd_type 2, and for terminal_cmd_type 1 when terminal_cmd_type_modbus is 1. Any
        /// other combination leaves it visible. Example: type 1 with sub-type 0 shows it, type 1
        /// with sub-type 1 hides it.
        /// </summary>
        private void terminal_check_if_show_cmd_input_button()
        {
            try
            {
                bool fg_show_send_button = true;
                if (1 == terminal_cmd_type) //Modbus RS232
                {
                    if (1 == terminal_cmd_type_modbus)
                    {
                        fg_show_send_button = false;
                    }
                }
                else if (2 == terminal_cmd_type) //Modbus TCP/IP
                {
                    fg_show_send_button = false;
                }

                // Visible and Enabled are set together, so the hidden panel also cannot take
                // input.
                panel_send_command.Visible = fg_show_send_button;
                panel_send_command.Enabled = fg_show_send_button;
            }
            catch
            {
                Debug.WriteLine("### Multi ### terminal_check_if_show_cmd_input_button() exception!");
            }
        }

        /// <summary>
        /// Copies one form-level sequence or logging value into seqlog_struct, chosen by type. It
        /// then sends the whole struct, together with the type as an int, to each selected device.
        /// </summary>
        private void seqlog_set_one_parameter(GlobalVar.SeqLogParaType type)
        {
            try
            {
                switch (type)
                {
                    case GlobalVar.SeqLogParaType.Seq_File_Name:
                        seqlog_struct.seq_file_name = sequence_file_name;
                        break;
                    case GlobalVar.SeqLogParaType.Seq_Repeat:
                        seqlog_struct.seq_repeat = sequence_repeat;
                        break;
                    case GlobalVar.SeqLogParaType.Seq_Endless_Loop:
                        seqlog_struct.seq_endless_loop = sequence_endless_loop;
                        break;
                    case GlobalVar.SeqLogParaType.Seq_File_Check_Result:
                        seqlog_struct.seq_file_check_result = sequence_file_check_result;
                        break;
                    case GlobalVar.SeqLogParaType.Seq_Stop_On_Error:
                        seqlog_struct.seq_stop_on_error = sequence_stop_on_err;
                        break;
                    case GlobalVar.SeqLogParaType.Seq_Repeat_Number:
                        seqlog_struct.seq_repeat_number = sequence_repeat_num;
                        break;
                    case GlobalVar.SeqLogParaType.Log_File_Name:
                        seqlog_struct.log_file_name = logging_file_name;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Folder_Name:
                        seqlog_struct.log_folder_name = logging_folder_name;
                        break;
                    case GlobalVar.SeqLogParaType.Log_File_Overwrite:
                        seqlog_struct.log_file_overwrite = logging_file_overwrite;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Start_With_Seq:
                        seqlog_struct.log_start_with_seq = logging_start_with_seq;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Stop_With_Seq:
                        seqlog_struct.log_stop_with_seq = logging_stop_with_seq;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Stop_On_Error:
                        seqlog_struct.log_stop_on_error = logging_stop_on_error;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Interval:
                        seqlog_struct.log_interval = logging_interval;
                        break;
                    case GlobalVar.SeqLogParaType.Log_One_File_For_All:
                        seqlog_struct.log_one_file_for_all = logging_one_file_for_all;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Time_Stamp_Format:
                        seqlog_struct.log_time_stamp_format = logging_time_stamp_format;
                        break;
                    // An unknown type only logs. The device loop below still runs and sends
                    // seqlog_struct unchanged.
                    default:
                        Debug.WriteLine("### Multi ### seqlog_set_one_parameter() type error");
                        break;
                }

                // The row walk stops at the first row whose Tag is null, so later rows are never
                // visited. Rows tagged 9999 and disconnected devices are skipped. Only rows whose
                // first cell converts to true receive the parameter, and a null cell value
                // converts to false.
                int device_front_index = 0;
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (null == row.Tag)
                    {
                        break;
                    }

                    // A Tag that is not a boxed int throws here, and the catch then ends the walk
                    // for all remaining rows.
                    device_front_index = (int)row.Tag;
                    if (9999 == device_front_index)
                    {
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(device_front_index))
                    {
                        continue;
                    }

                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        GlobalVar.mDeviceInfo.seqlog_set_one_parameter(device_front_index, (int)type, seqlog_struct);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### seqlog_set_one_parameter() exception!");
            }
        }


        /// <summary>
        /// Lets the user choose where logs go. In one-file-for-all mode it opens a file dialog,
        /// otherwise a folder dialog. The result is stored only when the dialog returns OK.
        /// </summary>
        private void button_log_open_Click(object sender, EventArgs e)
        {
            try
            {
                if (logging_one_file_for_all) //One Log File for All
                {
                    // With no current name the dialog starts in GlobalVar.USER_PUBLIC_DOC.
                    // Otherwise it starts in the directory of the current file, whether or not
                    // that file still exists.
                    if (logging_file_name == "")
                    {
                        openFileDialog_log.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                        openFileDialog_log.FileName = "";
                    }
                    else
                    {
                        if (File.Exists(logging_file_name))
                        {
                            openFileDialog_log.InitialDirectory = Path.GetDirectoryName(logging_file_name);
                            openFileDialog_log.FileName = Path.GetFileName(logging_file_name);
                        }
                        else
                        {
                            openFileDialog_log.InitialDirectory = Path.GetDirectoryName(logging_file_name);
                            openFileDialog_log.FileName = "";
                        }
                    }
                    // FileName is cleared here on every path, so only the InitialDirectory chosen
                    // above stays in effect when the dialog opens.
                    openFileDialog_log.FileName = "";
                    // Cancel leaves logging_file_name unchanged, since set_logging_file_name is
                    // only called on OK.
                    if (openFileDialog_log.ShowDialog() == DialogResult.OK)
                        set_logging_file_name(openFileDialog_log.FileName);
                }
                else //Separate Log File for Each
                {
                    // The folder dialog starts at the current log folder if it exists, otherwise
                    // at GlobalVar.USER_PUBLIC_DOC.
                    if (Directory.Exists(logging_folder_name))
                        folderBrowserDialog_log.SelectedPath = logging_folder_name;
                    else
                        folderBrowserDialog_log.SelectedPath = GlobalVar.USER_PUBLIC_DOC;

                    DialogResult result = folderBrowserDialog_log.ShowDialog();
                    if (result == DialogResult.OK)
                        set_logging_folder_name(folderBrowserDialog_log.SelectedPath);
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_log_open_Click() exception!");
            }
        }


        /// <summary>
        /// Recomputes every fg_show_tabpage_* field for the given device, then tells whether that
        /// device supports the current fg_feature_type. The class ID is read before the try, so a
        /// failure there is not caught here. Any failure inside the try returns false.
        /// </summary>
        bool multi_check_selected_device_support_selected_feature(int device_index_this)
        {
            bool return_value = true;
            int class_id = GlobalVar.mDeviceInfo.getClassID(device_index_this);
            try
            {
                DeviceSupportFlag structure = GlobalVar.mDeviceInfo.device_get_support_structure(device_index_this);
                bool fg_detection = structure.detection;
                bool fg_resistance_actual = structure.resistance_actual;
                bool fg_resistance = structure.resistance;
                bool fg_master_slave = structure.master_slave;
                bool fg_function_generator_full = structure.fg_full;
                bool fg_function_generator_simple = structure.fg_simple;
                bool fg_function_generator_pv = structure.fg_pv;
                bool fg_en50530 = structure.en50530;
                bool fg_function_generator_fc = structure.fg_fc;
                bool fg_battery_supply = structure.fg_battery_supply;
                bool fg_battery_load = structure.fg_battery_load;
                bool fg_config_xy_table = structure.fg_xy_table;
                bool fg_led_driver_test = structure.fg_mppt;
                bool fg_psb_init_negative = structure.psb_negative;
                bool fg_init_10k = structure.device_10k;
                bool fg_init_limit = structure.limit;


                // All tab flags are cleared first, so nothing from a device checked earlier
                // carries over.
                fg_show_tabpage_sine = false;
                fg_show_tabpage_triangle = false;
                fg_show_tabpage_rectangle = false;
                fg_show_tabpage_trapezoid = false;
                fg_show_tabpage_din_40839 = false;
                fg_show_tabpage_din_en_50530 = false;
                fg_show_tabpage_arbitrary = false;
                fg_show_tabpage_ramp = false;
                fg_show_tabpage_xy_table = false;
                fg_show_tabpage_pv_table = false;
                fg_show_tabpage_fc_table = false;
                fg_show_tabpage_battery = false;
                fg_show_tabpage_battery_supply = false;
                fg_show_tabpage_sequence = false;
                fg_show_tabpage_mppt = false;
                // Class 55 gets a fixed set of tabs: triangle, rectangle, trapezoid, battery and
                // MPPT. Its function-generator support flags are not consulted, though the battery
                // flags below still apply.
                if (55 == class_id)
                {
                    fg_show_tabpage_triangle = true;
                    fg_show_tabpage_rectangle = true;
                    fg_show_tabpage_trapezoid = true;
                    fg_show_tabpage_battery = true;
                    fg_show_tabpage_mppt = true;
                }
                else
                {
                    // A simple function generator gets only battery, sequence and MPPT. This is
                    // the only branch that enables the sequence tab.
                    if (fg_function_generator_simple) //simple FG
                    {
                        fg_show_tabpage_battery = true;
                        fg_show_tabpage_sequence = true;
                        fg_show_tabpage_mppt = true;
                    }
                    else
                    {
                        // A full function generator always gets the seven basic waveform and ramp
                        // tabs. PV, EN 50530, FC, XY table and MPPT tabs are added only when the
                        // device reports support for them.
                        fg_show_tabpage_sine = true;
                        fg_show_tabpage_triangle = true;
                        fg_show_tabpage_rectangle = true;
                        fg_show_tabpage_trapezoid = true;
                        fg_show_tabpage_din_40839 = true;
                        fg_show_tabpage_arbitrary = true;
                        fg_show_tabpage_ramp = true;
                        if (fg_function_generator_pv)
                        {
                            fg_show_tabpage_pv_table = true;
                        }
                        if (fg_en50530)
                            fg_show_tabpage_din_en_50530 = true;
                        if (fg_function_generator_fc)
                            fg_show_tabpage_fc_table = true;
                        if (fg_config_xy_table)
                            fg_show_tabpage_xy_table = true;
                        if (fg_led_driver_test)
                            fg_show_tabpage_mppt = true;
                    }
                }

                // The battery load and supply flags are applied after the branch, so they can add
                // tabs for any device, including class 55. Example: a class 55 device reporting
                // battery supply ends up with triangle, rectangle, trapezoid, battery, MPPT and
                // battery supply.
                if (fg_battery_load)
                    fg_show_tabpage_battery = true;
                if (fg_battery_supply)
                    fg_show_tabpage_battery_supply = true;

                // Only SEQUENCE can make the result false here. Since only the simple-FG branch
                // sets the sequence tab, a class 55 or full-FG device with SEQUENCE selected
                // returns false, while every other feature returns true.
                switch (fg_feature_type)
                {
                    case GlobalVar.FgFeatureType.SINE:
                        break;
                    case GlobalVar.FgFeatureType.TRIANGLE:
                        break;
                    case GlobalVar.FgFeatureType.RECTANGLE:
                        break;
                    case GlobalVar.FgFeatureType.TRAPEZOID:
                        break;
                    case GlobalVar.FgFeatureType.DIN40839:
                        break;
                    case GlobalVar.FgFeatureType.DIN_EN_50530:
                        break;
                    case GlobalVar.FgFeatureType.ARBITRARY:
                        break;
                    case GlobalVar.FgFeatureType.RAMP:
                        break;
                    case GlobalVar.FgFeatureType.XY_TABLE:
                        break;
                    case GlobalVar.FgFeatureType.PV_TABLE:
                        break;
                    case GlobalVar.FgFeatureType.SANDIA:
                        break;
                    case GlobalVar.FgFeatureType.FC_TABLE:
                        break;
                    case GlobalVar.FgFeatureType.BATTERY:
                        break;
                    case GlobalVar.FgFeatureType.SEQUENCE:
                        if (false == fg_show_tabpage_sequence)
                        {
                            return_value = false;
                            Debug.WriteLine("### Multi ### Selected device does not support SEQUENCE feature!");
                        }
                        break;
                    case GlobalVar.FgFeatureType.MPPT:
                        break;
                    case GlobalVar.FgFeatureType.SAS: //virtual device only
                        break;
                }
                return return_value;
            }
            catch
            {
                Debug.WriteLine("### Multi #### multi_check_selected_device_support_selected_feature() exception!");
                return false;
            }
        }

        /// <summary>
        /// Resets the day-simulation arrays for the current simulation mode. Value fields are set
        /// to 0 and each time field to 500. Mode 2 resets the e/t array, mode 3 the u/i array, and
        /// mode 5 both the u/p and u/i arrays. Any other mode only logs.
        /// </summary>
        private void fg_din_en_50530_clear_day_data()
        {
            try
            {
                switch (fg_en50530_struct.simulation_mode)
                {
                    case 2:
                        // Walks a fixed 100000 entries, so each array must be at least that long.
                        // A shorter one throws part way, and the catch leaves the rest uncleared.
                        for (int i = 0; i < 100000; i++)
                        {
                            array_fg_din_en_50530_simulation_day_et[i].e = 0.0f;
                            array_fg_din_en_50530_simulation_day_et[i].t = 0.0f;
                            array_fg_din_en_50530_simulation_day_et[i].time = 500.0f;
                        }
                        break;
                    case 3:
                        for (int i = 0; i < 100000; i++)
                        {
                            array_fg_din_en_50530_simulation_day_ui[i].u = 0.0f;
                            array_fg_din_en_50530_simulation_day_ui[i].i = 0.0f;
                            array_fg_din_en_50530_simulation_day_ui[i].time = 500.0f;
                        }
                        break;
                    case 5:
                        for (int i = 0; i < 100000; i++)
                        {
                            array_fg_din_en_50530_simulation_day_up[i].u = 0.0f;
                            array_fg_din_en_50530_simulation_day_up[i].p = 0.0f;
                            array_fg_din_en_50530_simulation_day_up[i].time = 500.0f;
                            array_fg_din_en_50530_simulation_day_ui[i].u = 0.0f;
                            array_fg_din_en_50530_simulation_day_ui[i].i = 0.0f;
                            array_fg_din_en_50530_simulation_day_ui[i].time = 500.0f;
                        }
                        break;
                    default:
                        Debug.WriteLine("### Multi ### fg_din_en_50530_clear_day_data() simulation_mode error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_din_en_50530_clear_day_data() exception!");
            }
        }

        /// <summary>
        /// Applies the simulation inputs in two passes. First the pair of values for the mode is
        /// written as sequence parameters, then the same pair is sent as commands to running
        /// devices. All parameters are therefore set before any command goes out.
        /// </summary>
        void button_din_en_50530_simulation_apply_Click(object sender, EventArgs e)
        {
            try
            {
                switch (fg_en50530_struct.simulation_mode)
                {
                    // Mode 1 first passes the struct's umpp and impp through
                    // fg_din_en_50530_sync_umpp_impp before storing them as sequence parameters.
                    case 1: //PV
                        fg_din_en_50530_sync_umpp_impp(GlobalVar.DinEn50530UserInputType.Simulation_umpp, fg_en50530_struct.simulation_umpp);
                        fg_din_en_50530_sync_umpp_impp(GlobalVar.DinEn50530UserInputType.Simulation_impp, fg_en50530_struct.simulation_impp);

                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_umpp);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_impp);
                        break;
                    case 0: //e/t
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_e);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_t);
                        break;
                    case 4: //u/% Umpp
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_up_umpp);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_up_percent);
                        break;
                    // Modes 2, 3 and 5 have no case in this first switch, so they reach this
                    // default and log a mode error. The second switch then passes them without
                    // logging.
                    default:
                        Debug.WriteLine("### Multi ### button_din_en_50530_simulation_apply_Click() mode error!");
                        break;
                }

                // Sends the same pairs as the first switch, mode by mode, through
                // fg_din_en_50530_send_cmd_when_running.
                switch (fg_en50530_struct.simulation_mode)
                {
                    case 1: //PV
                        fg_din_en_50530_send_cmd_when_running(GlobalVar.DinEn50530UserInputType.Simulation_umpp);
                        fg_din_en_50530_send_cmd_when_running(GlobalVar.DinEn50530UserInputType.Simulation_impp);
                        break;
                    case 0: //e/t
                        fg_din_en_50530_send_cmd_when_running(GlobalVar.DinEn50530UserInputType.Simulation_e);
                        fg_din_en_50530_send_cmd_when_running(GlobalVar.DinEn50530UserInputType.Simulation_t);
                        break;
                    case 4: //u/% Umpp
                        fg_din_en_50530_send_cmd_when_running(GlobalVar.DinEn50530UserInputType.Simulation_up_umpp);
                        fg_din_en_50530_send_cmd_when_running(GlobalVar.DinEn50530UserInputType.Simulation_up_percent);
                        break;
                    case 2:
                    case 3:
                    case 5:
                        break;
                    default:
                        Debug.WriteLine("### Multi ### button_din_en_50530_simulation_apply_Click() mode error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_din_en_50530_simulation_apply_Click() exception!");
            }
        }

        /// <summary>
        /// Empties the terminal data text box.
        /// </summary>
        void button_delete_Click(object sender, EventArgs e)
        {
            txtData.Text = "";
        }


        /// <summary>
        /// Sends start to all devices, then does feature-specific follow-up work.
        /// </summary>
        private void multi_start_handler()
        {
            try
            {
                bool return_value = multi_send_start_to_all();
                if (GlobalVar.FgFeatureType.DIN_EN_50530 == fg_feature_type)
                {
                    // The EN 50530 stopwatch starts only when multi_send_start_to_all returned
                    // true.
                    if (return_value)
                        stopWatch_en_50530.Start();
                }
                else if(GlobalVar.FgFeatureType.MPPT == fg_feature_type)
                {
                    // For MPPT the preset of selected_device_index is read back and the preset
                    // text is refreshed, whatever the start result was.
                    GlobalVar.mDeviceInfo.read_device_preset(selected_device_index);
                    fg_refresh_preset_value_text();
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_start_handler() exception!");
            }
        }

        /// <summary>
        /// Sends stop to all devices. The result is not used for the follow-up steps below.
        /// </summary>
        private void multi_stop_handler()
        {
            try
            {
                bool return_value = multi_send_stop_to_all();

                // Stopwatch.Reset stops the EN 50530 stopwatch and zeroes its elapsed time, ready
                // for the next start.
                if (GlobalVar.FgFeatureType.DIN_EN_50530 == fg_feature_type)
                    stopWatch_en_50530.Reset();
                else if (GlobalVar.FgFeatureType.MPPT == fg_feature_type)
                {
                    GlobalVar.mDeviceInfo.read_device_preset(selected_device_index);
                    fg_refresh_preset_value_text();
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_stop_handler() exception!");
            }
        }

        /// <summary>
        /// Pushes the whole arrayAutoSetupStruct_U array, together with the changed parameter type,
        /// to each checked and connected device. It uses the same row rules as
        /// seqlog_set_one_parameter: stop at a null Tag, skip 9999 and disconnected devices.
        /// </summary>
        private void fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType type)
        {
            try
            {
                int device_front_index = 0;
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (null == row.Tag)
                    {
                        break;
                    }

                    device_front_index = (int)row.Tag;
                    if (9999 == device_front_index)
                    {
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(device_front_index))
                    {
                        continue;
                    }

                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_front_index, (int)type, arrayAutoSetupStruct_U);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_auto_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// Stores the new auto mode, sends it to the devices, then rebuilds the test list for that
        /// mode.
        /// </summary>
        void comboBox_auto_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick)
                    return;

                arrayAutoSetupStruct_U[0].auto_mode = comboBox_auto_mode.SelectedIndex;
                fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.AUTO_MODE);
                // Rebuilding sets comboBox_auto_test.SelectedIndex. When that index changes,
                // comboBox_auto_test_SelectedIndexChanged can run and push AUTO_TEST as well.
                fg_auto_reset_test_items();
            }
            catch
            {
                Debug.WriteLine("### Multi ### comboBox_auto_mode_SelectedIndexChanged() exception!");
            }
        }


        /// <summary>
        /// Refills comboBox_auto_test with the slice of GlobalVar.automotive_test_items that
        /// belongs to the current mode, selects an entry, and enables the voltage range combo only
        /// for mode 0.
        /// </summary>
        private void fg_auto_reset_test_items()
        {
            try
            {
                bool fg_enable_voltage_range = false; //VDE0126-1-1

                comboBox_auto_test.Items.Clear();
                switch (arrayAutoSetupStruct_U[0].auto_mode)
                {
                    //VDE0126-1-1
                    case 0:
                        // Mode 0 uses entries 0 to 5, and mode 1 uses entries 6 to 20.
                        for (int x = 0; x < 6; x++)
                            comboBox_auto_test.Items.Add(GlobalVar.automotive_test_items[x]);
                        fg_enable_voltage_range = true;
                        break;
                    //VDE-AR-N-14
                    case 1:
                        for (int x = 0; x < 15; x++)
                            comboBox_auto_test.Items.Add(GlobalVar.automotive_test_items[x + 6]);
                        break;
                    //OPP
                    case 2:
                        // Mode 2 starts at entry 21 (6 + 15) and takes BIT_POSI_OPP entries.
                        for (int x = 0; x < BIT_POSI_OPP; x++)
                            comboBox_auto_test.Items.Add(GlobalVar.automotive_test_items[x + 6 + 15]);
                        break;
                    // An unknown mode leaves the list empty and the voltage range combo disabled.
                    default:
                        Debug.WriteLine("### Multi ### fg_auto_mode error!");
                        break;
                }
                comboBox_auto_test.SelectedIndex = GlobalVar.fg_auto_get_correct_test_index(arrayAutoSetupStruct_U[0].auto_mode, arrayAutoSetupStruct_U[0].auto_test);
                comboBox_auto_voltage_range.Enabled = fg_enable_voltage_range;
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_auto_reset_test_items() exception!");
            }
        }

        /// <summary>
        /// Turns the list position back into a global test index by adding the offset of the
        /// current mode, then pushes AUTO_TEST to the devices.
        /// </summary>
        void comboBox_auto_test_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick)
                    return;

                int auto_test_index = comboBox_auto_test.SelectedIndex;
                int auto_test_offset = 0;
                // The offsets are 0 for mode 0, 6 for mode 1 and BIT_POSI_PF1 for mode 2. Example:
                // mode 1 with list position 2 stores auto_test 8. An unknown mode logs and keeps
                // offset 0.
                switch (arrayAutoSetupStruct_U[0].auto_mode)
                {
                    //VDE0126-1-1
                    case 0:
                        auto_test_offset = 0;
                        break;
                    //VDE-AR-N-14
                    case 1:
                        auto_test_offset = 6;
                        break;
                    //OPP
                    case 2:
                        auto_test_offset = BIT_POSI_PF1;
                        break;
                    default:
                        Debug.WriteLine("### Multi ### fg_auto_mode error!");
                        break;
                }
                arrayAutoSetupStruct_U[0].auto_test = auto_test_index + auto_test_offset;
                fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.AUTO_TEST);
            }
            catch
            {
                Debug.WriteLine("### Multi ### comboBox_auto_test_SelectedIndexChanged() exception!");
            }
        }

        /// <summary>
        /// Stores the selected voltage range index and sends it as AUTO_V_RANGE, unless
        /// multi_timer_first_tick is set.
        /// </summary>
        private void comboBox_auto_voltage_range_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick)
                    return;

                arrayAutoSetupStruct_U[0].auto_v_range = comboBox_auto_voltage_range.SelectedIndex;
                fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.AUTO_V_RANGE);
            }
            catch
            {
                Debug.WriteLine("### Multi ### comboBox_auto_voltage_range_SelectedIndexChanged() exception!");
            }
        }

        /// <summary>
        /// Runs fg_auto_do_calculation directly, with no local exception handling.
        /// </summary>
        private void button_auto_calculate_Click(object sender, EventArgs e)
        {
            fg_auto_do_calculation();
        }

    }
}
