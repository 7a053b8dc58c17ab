/*
 * Holds the general handlers of the function generator form. These cover the load-on-start
 * checkbox saved to an INI file, the battery logging options, switching off all output modes, and
 * opening one live graph window. Logging options are read from a per-device INI file, created with
 * defaults if it is missing, into four log-settings structs. When the options dialog reports
 * changes, they go into one of those structs and then to the device, one parameter at a time. The
 * graph window reference is cleared by the window's close event, and that is what allows a new
 * graph to be opened.
 */
using System;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        #region CHECKBOX
        private void checkBox_fg_load_config_CheckedChanged(object sender, EventArgs e)
        {
            // While timer1_first_tick is set, checkbox changes are ignored, so neither the global
            // flag nor the INI file is updated.
            if (timer1_first_tick) return;
            string temp = "";

            // The global flag is set before the file write, so it follows the checkbox even if the
            // INI write below throws.
            GlobalVar.load_config_when_start_fg = checkBox_fg_load_config.Checked;
            if (GlobalVar.load_config_when_start_fg) temp = "1";
            else temp = "0";

            try
            {
                // Writes "1" for checked and "0" for unchecked under section FG, key
                // LOAD_WHEN_START, in device_info\cmd.ini below USER_PUBLIC_DOC. A failure is only
                // logged.
                INIHelper iniConfigHelper = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
                iniConfigHelper.Write("FG", "LOAD_WHEN_START", temp);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FunctionGen ### checkBox_fg_load_config_CheckedChanged() exception!");
            }
        }
        #endregion //CHECKBOX

        #region BAT OPTIONS
        #region 1. Static
        private void button_bat_static_options_Click(object sender, EventArgs e)
        {
            // The third argument, 0, opens the dialog for the static page. ShowDialog blocks until
            // the dialog closes, and the dialog is disposed right after it returns.
            Battery_Log_Options my_battery_log_options = new Battery_Log_Options(device_index, fg_battery_log_options_ini_file_name, 0);
            my_battery_log_options.OptionsUpdateEvent += new Battery_Log_Options.OptionsUpdateEventHandler(BatteryOptionsUpdateEvent);
            my_battery_log_options.ShowDialog();
            my_battery_log_options.Dispose();
        }

        private void BatteryOptionsUpdateEvent(object sender, BatteryOptionsUpdatedEventArgs e)
        {
            // The struct to update is chosen from fg_bat_test_mode, not from the page number
            // passed to the dialog. In each case the file name, overwrite flag and interval are
            // copied from the event args, and then three separate parameter calls send the struct
            // to the device.
            switch (fg_bat_test_mode)
            {
                case 0:     //dis static
                    fg_bat_static_discharge_struct.log_filename = e.file_name;
                    fg_bat_static_discharge_struct.log_over_write = e.over_write;
                    fg_bat_static_discharge_struct.log_interval = e.interval;

                    GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(device_index, (int)GlobalVar.BatteryStaticParameterId.LOG_FILENAME, fg_bat_static_discharge_struct);
                    GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(device_index, (int)GlobalVar.BatteryStaticParameterId.LOG_INTERVAL, fg_bat_static_discharge_struct);
                    GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(device_index, (int)GlobalVar.BatteryStaticParameterId.LOG_OVERWRITE, fg_bat_static_discharge_struct);
                    break;
                case 1:     //dis dynamic
                    fg_bat_dynamic_discharge_struct.log_filename = e.file_name;
                    fg_bat_dynamic_discharge_struct.log_over_write = e.over_write;
                    fg_bat_dynamic_discharge_struct.log_interval = e.interval;

                    // This case passes the numeric ids 8, 9 and 10 where the other cases use named
                    // parameter ids.
                    GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(device_index, 8, fg_bat_dynamic_discharge_struct);
                    GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(device_index, 9, fg_bat_dynamic_discharge_struct);
                    GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(device_index, 10, fg_bat_dynamic_discharge_struct);
                    break;
                case 2:     //charge
                    fg_bat_static_charge_struct.log_filename = e.file_name;
                    fg_bat_static_charge_struct.log_over_write = e.over_write;
                    fg_bat_static_charge_struct.log_interval = e.interval;
                    
                    GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(device_index, (int)GlobalVar.BatteryStaticChargeParameterId.LOG_FILENAME, fg_bat_static_charge_struct);
                    GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(device_index, (int)GlobalVar.BatteryStaticChargeParameterId.LOG_INTERVAL, fg_bat_static_charge_struct);
                    GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(device_index, (int)GlobalVar.BatteryStaticChargeParameterId.LOG_OVERWRITE, fg_bat_static_charge_struct);
                    break;
                case 3:     //dyn test
                    fg_bat_dynamic_test_struct.log_filename = e.file_name;
                    fg_bat_dynamic_test_struct.log_over_write = e.over_write;
                    fg_bat_dynamic_test_struct.log_interval = e.interval;

                    GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(device_index, (int)GlobalVar.BatteryDynamicTestParameterId.LOG_FN_LEN, fg_bat_dynamic_test_struct);
                    GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(device_index, (int)GlobalVar.BatteryDynamicTestParameterId.LOG_MS, fg_bat_dynamic_test_struct);
                    GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(device_index, (int)GlobalVar.BatteryDynamicTestParameterId.LOG_OW, fg_bat_dynamic_test_struct);
                    break;
                default:
                    // For a mode outside 0 to 3, only a debug line is written; no struct or device
                    // parameter changes.
                    System.Diagnostics.Debug.WriteLine("### FG ### BatteryOptionsUpdateEvent() fg_bat_test_mode error!");
                    break;
            }
        }
        #endregion //1. Static

        #region 2. INI
        private void fg_battery_test_logging_options_load_default()
        {
            // Returns early without battery support, which leaves
            // fg_battery_log_options_ini_file_name unchanged. That name is what both options
            // dialogs receive.
            if (!fg_support_bat_load) return;

            // The per-device name is built as model, dash, serial number. For example, model
            // "ModelA" with serial "1234" gives "ModelA-1234.ini".
            string ini_file_name = GlobalVar.mDeviceInfo.getModelName(device_index) + "-" + GlobalVar.mDeviceInfo.getSerialNumber(device_index) + ".ini";            
            fg_battery_log_options_ini_file_name = GlobalVar.USER_PUBLIC_DOC + "\\function_gen\\battery_ini\\" + ini_file_name;

            // If the file is missing, it is created with default settings first, so the read below
            // always has a file to open on that path.
            if (!System.IO.File.Exists(fg_battery_log_options_ini_file_name)) GlobalVar.fg_battery_options_create_ini_with_default_setting(fg_battery_log_options_ini_file_name);
            fg_battery_options_read_setting_from_ini(fg_battery_log_options_ini_file_name);
        }

        private void fg_battery_options_read_setting_from_ini(string file_path_name)
        {
            //read setting in ini settings file
            string temp;
            // Four sections are read in turn, each giving a path, an interval and an overwrite
            // flag. Any exception inside the block skips the remaining reads, so the later structs
            // keep their previous values.
            try
            {
                iniReader_fg_battery = new INIHelper(file_path_name);

                fg_bat_static_discharge_struct.log_filename = iniReader_fg_battery.Read("Battery_Static", "Logging_Path");

                temp = iniReader_fg_battery.Read("Battery_Static", "Logging_Interval_MS");
                // When the text is not a valid integer, TryParse stores 0 in log_interval and a
                // debug line is written. For example, "abc" yields an interval of 0.
                if (!Int32.TryParse(temp, out fg_bat_static_discharge_struct.log_interval)) System.Diagnostics.Debug.WriteLine("### FG ### Read log_interval static error!");

                // Only the exact text "1" turns overwrite on; "true", "yes" or an empty value all
                // give false.
                fg_bat_static_discharge_struct.log_over_write = iniReader_fg_battery.Read("Battery_Static", "Logging_File_Overwrite").Equals("1");


                fg_bat_dynamic_discharge_struct.log_filename = iniReader_fg_battery.Read("Battery_Dynamic", "Logging_Path");

                temp = iniReader_fg_battery.Read("Battery_Dynamic", "Logging_Interval_MS");
                if (!Int32.TryParse(temp, out fg_bat_dynamic_discharge_struct.log_interval)) System.Diagnostics.Debug.WriteLine("### FG ### Read log_interval dynamic error!");

                fg_bat_dynamic_discharge_struct.log_over_write = iniReader_fg_battery.Read("Battery_Dynamic", "Logging_File_Overwrite").Equals("1");


                fg_bat_static_charge_struct.log_filename = iniReader_fg_battery.Read("Battery_Static_Charge", "Logging_Path");

                temp = iniReader_fg_battery.Read("Battery_Static_Charge", "Logging_Interval_MS");
                if (!Int32.TryParse(temp, out fg_bat_static_charge_struct.log_interval)) System.Diagnostics.Debug.WriteLine("### FG ### Read log_interval static charge error!");

                fg_bat_static_charge_struct.log_over_write = iniReader_fg_battery.Read("Battery_Static_Charge", "Logging_File_Overwrite").Equals("1");


                fg_bat_dynamic_test_struct.log_filename = iniReader_fg_battery.Read("Battery_Dynamic_Test", "Logging_Path");

                temp = iniReader_fg_battery.Read("Battery_Dynamic_Test", "Logging_Interval_MS");
                if (!Int32.TryParse(temp, out fg_bat_dynamic_test_struct.log_interval)) System.Diagnostics.Debug.WriteLine("### FG ### Read log_interval dynamic test error!");

                fg_bat_dynamic_test_struct.log_over_write = iniReader_fg_battery.Read("Battery_Dynamic_Test", "Logging_File_Overwrite").Equals("1");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_options_read_setting_from_ini() exception!");
            }
        }
        #endregion //2. INI

        #region 3. Dynamic
        private void button_bat_dynamic_options_Click(object sender, EventArgs e)
        {
            // Same as the static options button, but with page number 1. The update callback still
            // picks its struct from fg_bat_test_mode.
            Battery_Log_Options my_battery_log_options = new Battery_Log_Options(device_index, fg_battery_log_options_ini_file_name, 1);
            my_battery_log_options.OptionsUpdateEvent += new Battery_Log_Options.OptionsUpdateEventHandler(BatteryOptionsUpdateEvent);
            my_battery_log_options.ShowDialog();
            my_battery_log_options.Dispose();
        }
        #endregion //3. Dynamic
        #endregion //BAT OPTIONS

        #region GRAPH
        private void fg_set_all_mode_off()
        {
            // Each of the five arbitrary and table modes is switched off one at a time.
            fg_set_op_mode(GlobalVar.FgMode.ARB_U, false);
            fg_set_op_mode(GlobalVar.FgMode.ARB_I, false);
            fg_set_op_mode(GlobalVar.FgMode.TABLE_UI, false);
            fg_set_op_mode(GlobalVar.FgMode.TABLE_IU, false);
            fg_set_op_mode(GlobalVar.FgMode.TABLE_PV, false);
            // The XY mode is deactivated only when the device supports negative PSB or the 10000
            // option. On other devices the XY mode is not touched.
            if (fg_psb_negative_support || fg_device_10000_support) fg_set_op_mode_xy_psb(GlobalVar.XyMode.DEACTIVATED);
        }

        private void pictureBox_graph_Click(object sender, EventArgs e)
        {
            // Only one graph window is allowed at a time. A second click while it is open just
            // shows the localized notice.
            if (my_Graph_Dynamic != null)
                MessageBox.Show(GlobalVar.language_graph_already_open);
            else
            {
                my_Graph_Dynamic = new Graph_Dynamic(device_index);
                // Subscribes before Show so that the close event always clears my_Graph_Dynamic.
                // Without that reset, no new graph could be opened after the first one closes.
                my_Graph_Dynamic.CloseEvent += new Graph_Dynamic.CloseEventHandler(GraphDynamicCloseEvent);
                my_Graph_Dynamic.Show();
            }
        }
        #endregion

        #region CLOSED
        private void GraphDynamicCloseEvent(object sender, CloseEventArgs e)
        {
            Boolean b = e.graph_close; //just a total culture dummy to access e. irrelevant other than that
            // Clearing the reference re-enables pictureBox_graph_Click to create a new graph
            // window.
            my_Graph_Dynamic = null;
        }
        #endregion
    }
}
