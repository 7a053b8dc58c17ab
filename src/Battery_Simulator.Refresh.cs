/*
 * Loads battery-simulation and logging settings from an INI file, copies them into the form's
 * controls and into the device's simulation settings, and polls the device on a timer while a
 * simulation runs. The config reader fills the battery_simu_* and logging_* fields.
 * battery_simu_refresh_ui_display copies those fields into controls, and
 * battery_simu_refresh_device_setting hands them to GlobalVar.mDeviceInfo, dividing SOC and SOH by
 * 100. On each timer1 tick during a run, the handler reads the model's SOC, voltage, temperature
 * and resistance back, updates the labels and stops the simulation on the first limit or device
 * error it meets. Every connected tick then re-reads the device state and lets
 * battery_simu_refresh_ui_by_status_change redraw what differs from the *_previous fields, which
 * the tick saves last. Each method catches every exception and writes a Debug line instead of
 * rethrowing.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class Battery_Simulator : Form
    {
        /// <summary>
        /// Reads the Battery_Simu section and then the Logging section of the INI file into this
        /// form's fields. It returns true only when every value parsed and
        /// battery_simu_check_config_input accepted the battery values. Any exception lands in the
        /// catch and returns false. Fields assigned before the failing line keep their new values,
        /// so a false result can leave the form partly updated.
        /// </summary>
        private Boolean battery_simu_read_setting_from_config_file(string file_path_name)
        {
            string value = "";
            Boolean check_ok = true;

            try
            {
                // iniReader_config is a field, so the reader created here stays assigned to this
                // file after the method returns.
                iniReader_config = new INIHelper(file_path_name);

                // Cell_Type decides whether the battery block runs at all. If it reads back as an
                // empty string, no battery field is touched and only the Logging section below is
                // loaded.
                value = iniReader_config.Read("Battery_Simu", "Cell_Type");
                if(value != "")
                { 
                    // Every numeric entry goes through the same Replace before parsing, which
                    // swaps GlobalVar.os_wrong_decimal_point for os_right_decimal_point so the
                    // text suits the parser's decimal separator. Parse is used rather than
                    // TryParse, so an empty or malformed entry throws and the method returns
                    // false.
                    value = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    battery_simu_battery_type = Int32.Parse(value);

                    value = iniReader_config.Read("Battery_Simu", "Series");
                    value = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    battery_simu_series_number = Int32.Parse(value);

                    value = iniReader_config.Read("Battery_Simu", "Parallel");
                    value = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    battery_simu_parallel_number = Int32.Parse(value);

                    // Only the exact string "1" selects Celsius. An empty, missing or any other
                    // value gives Fahrenheit. The flag lives in GlobalVar, so the choice applies
                    // beyond this form.
                    GlobalVar.temperature_unit_degree_c = (iniReader_config.Read("Battery_Simu", "Temperature_Unit").Equals("1")); // 0 : F, 1 : C
                    // Runs right after the unit flag changes and before any temperature value
                    // below is parsed.
                    GlobalVar.battery_simu_temperature_unit_reset();

                    // The chosen unit is also written to cmd.ini in the public documents
                    // device_info folder, in section SETUP, key TEMP_UNIT_C, as "1" for Celsius
                    // and "0" for Fahrenheit.
                    INIHelper cmd_ini_reader = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
                    if (GlobalVar.temperature_unit_degree_c) value = "1";
                    else value = "0";
                    cmd_ini_reader.Write("SETUP", "TEMP_UNIT_C", value);

                    // SOC is stored exactly as parsed. battery_simu_refresh_device_setting later
                    // divides it by 100, so a value of 80 read here reaches the device as 0.8.
                    value = iniReader_config.Read("Battery_Simu", "Soc");
                    value = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    battery_simu_soc = float.Parse(value);

                    value = iniReader_config.Read("Battery_Simu", "Capacity");
                    value = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    battery_simu_capacity = float.Parse(value);

                    value = iniReader_config.Read("Battery_Simu", "Initial_Temperature");
                    value = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    battery_simu_initial_temp = float.Parse(value);

                    // As with the other enable flags, only "1" enables. The resistance value on
                    // the next lines is parsed whether or not the flag is set, so it must still be
                    // a valid number when disabled.
                    battery_simu_internal_resistance_enable = (iniReader_config.Read("Battery_Simu", "Internal_Resistance_Enable").Equals("1"));
                    value = iniReader_config.Read("Battery_Simu", "Internal_Resistance");
                    value = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    battery_simu_internal_resistance = float.Parse(value);

                    value = iniReader_config.Read("Battery_Simu", "Ambient_Temperature");
                    value = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    battery_simu_ambient_temp = float.Parse(value);

                    // Three independent flags, each true only for "1". timer1_Tick tests each flag
                    // before it compares against the matching cutoff value parsed below.
                    battery_simu_cutoff_current_enable = (iniReader_config.Read("Battery_Simu", "Cutoff_Current_Enable").Equals("1"));
                    battery_simu_cutoff_lower_enable = (iniReader_config.Read("Battery_Simu", "Cutoff_Lower_Enable").Equals("1"));
                    battery_simu_cutoff_upper_enable = (iniReader_config.Read("Battery_Simu", "Cutoff_Upper_Enable").Equals("1"));

                    // The cutoffs are stored unscaled. timer1_Tick multiplies the two voltage
                    // cutoffs by battery_simu_series_number and the current cutoff by
                    // battery_simu_parallel_number before comparing.
                    value = iniReader_config.Read("Battery_Simu", "Cutoff_Current");
                    value = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    battery_simu_cutoff_current = float.Parse(value);

                    value = iniReader_config.Read("Battery_Simu", "Cutoff_Lower");
                    value = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    battery_simu_cutoff_lower = float.Parse(value);

                    value = iniReader_config.Read("Battery_Simu", "Cutoff_Upper");
                    value = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    battery_simu_cutoff_upper = float.Parse(value);

                    // SOH, like SOC, is divided by 100 when sent to the device.
                    value = iniReader_config.Read("Battery_Simu", "Soh");
                    value = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    battery_simu_soh = float.Parse(value);

                    // Validation runs only after every battery field is parsed. A rejection
                    // returns false before the Logging section is read, so the logging fields keep
                    // their earlier values in that case.
                    check_ok = battery_simu_check_config_input();
                    if (check_ok == false) return false;
                }

                // The Logging section is read whether or not the battery block above ran.
                logging_file_name = iniReader_config.Read("Logging", "Logging_Path");

                string logging_interval_ini = iniReader_config.Read("Logging", "Logging_Interval_MS");
                // Int32.TryParse sets logging_interval to 0 when the text is empty or not a whole
                // number. A bad entry does not abort loading; it only writes a Debug line, and
                // loading goes on with an interval of 0.
                if (!Int32.TryParse(logging_interval_ini, out logging_interval))
                    Debug.WriteLine("### Bat Simu ### Read log_interval error!");

                // Receives whatever value TryParse left, so a bad entry is passed on here as 0.
                set_hour_min_sec_ms(logging_interval);

                // Both logging booleans follow the same rule: true only for "1".
                logging_file_overwrite = (iniReader_config.Read("Logging", "Logging_File_Overwrite").Equals("1"));
                logging_stop_on_error = (iniReader_config.Read("Logging", "Stop_Log_On_Error").Equals("1"));

                // The four seqlog_set_one_parameter calls, one per SeqLogParaType, come after all
                // four logging fields are assigned.
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Name);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Interval);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Overwrite);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_On_Error);
                return true;
            }
            catch
            {
                Debug.WriteLine("### Bat Simu #### battery_simu_read_setting_from_config_file() exception!");
                return false;
            }
        }

        /// <summary>
        /// Copies the current field values into the form's controls, labels and window title. Any
        /// exception is swallowed. A control that rejects its value stops every later control from
        /// being updated, for example a ProgressBar or NumericUpDown given a value outside its
        /// Minimum to Maximum range.
        /// </summary>
        private void battery_simu_refresh_ui_display()
        {
            string text_value = "";
            try
            {
                // The cell type combo box is set only while the license is valid. A
                // battery_simu_battery_type of 2 selects the second entry, and any other value
                // selects the first.
                if(battery_simu_license_ok)
                {
                    if(battery_simu_battery_type == 2)
                        comboBox_battery_simu_type.SelectedIndex = 1;
                    else
                        comboBox_battery_simu_type.SelectedIndex = 0;
                }
                // The trial license menu item is enabled only while no valid license is present.
                trialLicenseToolStripMenuItem.Enabled = !battery_simu_license_ok;

                textBox_battery_simu_series.Text = battery_simu_series_number.ToString();
                textBox_battery_simu_parallels.Text = battery_simu_parallel_number.ToString();

                // The SOC string is formatted once and reused for the initial SOC text box and the
                // current SOC label, so both show the same text.
                text_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Capacity, 0, battery_simu_soc);
                textBox_battery_simu_initial_soc.Text = text_value;
                
                double display_soc_value = Math.Round(battery_simu_soc * 100);
                progressBar_battery_simu_current_soc.Value = (int)display_soc_value;
                label_battery_simu_current_soc_percent_number.Text = GlobalVar.language_bs_battery_soc + ": " + text_value + " %";
                label_battery_simu_state.Text = GlobalVar.language_bs_simulation_state + ": " + GlobalVar.language_fg_stopped;

                text_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, battery_simu_soh);
                textBox_battery_simu_initial_soh.Text = text_value;

                text_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Capacity, 0, battery_simu_capacity);
                textBox_battery_simu_initial_capacity.Text = text_value;

                // The initial temperature also goes into the model temperature label, so that
                // label has a value before a running simulation writes its own.
                text_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, battery_simu_initial_temp);
                textBox_battery_simu_initial_temp.Text = text_value;
                label_battery_simu_dll_temperature_value.Text = text_value;

                checkBox_battery_simu_internal_resistance.Checked = battery_simu_internal_resistance_enable;
                // The resistance text is shared the same way between the editable box and the
                // model resistance label.
                text_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance_Battery, 0, battery_simu_internal_resistance);
                textBox_battery_simu_internal_resistance.Text = text_value;
                label_battery_simu_dll_internal_resistance_value.Text = text_value;

                text_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, battery_simu_ambient_temp);
                textBox_battery_simu_ambient_temp.Text = text_value;

                checkBox_battery_simu_cutoff_current.Checked = battery_simu_cutoff_current_enable;
                checkBox_battery_simu_cutoff_lower.Checked = battery_simu_cutoff_lower_enable;
                checkBox_battery_simu_cutoff_upper.Checked = battery_simu_cutoff_upper_enable;

                // Unlike the other fields, the three cutoff values are formatted with the nominal
                // current or nominal voltage as the second argument instead of 0.
                text_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, battery_simu_nominal_current, battery_simu_cutoff_current);
                textBox_battery_simu_cutoff_current.Text = text_value;

                text_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, battery_simu_nominal_voltage, battery_simu_cutoff_lower);
                textBox_battery_simu_cutoff_lower.Text = text_value;

                text_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, battery_simu_nominal_voltage, battery_simu_cutoff_upper);
                textBox_battery_simu_cutoff_upper.Text = text_value;

                label_log_file_name.Text = logging_file_name;
                // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside the
                // control's range. The refresh would then end at that box, leaving the remaining
                // controls and the title unchanged.
                numericUpDown_hour.Value = (decimal)logging_interval_hour;
                numericUpDown_min.Value = (decimal)logging_interval_min;
                numericUpDown_sec.Value = (decimal)logging_interval_sec;
                numericUpDown_ms.Value = (decimal)logging_interval_ms;

                checkBox_stop_log_on_error.Checked = logging_stop_on_error;
                checkBox_log_overW.Checked = logging_file_overwrite;
                // The overwrite and attach check boxes are always set as opposites of each other.
                checkBox_log_attach.Checked = !logging_file_overwrite;

                // Runs after the logging fields have been placed in their controls.
                update_logging_button_and_status();

                // The three unit labels are refreshed on every call, so they follow the unit
                // chosen when the config was loaded.
                label_battery_simu_initial_temp_unit.Text = GlobalVar.temperature_unit_string;
                label_battery_simu_dll_temperature_unit.Text = GlobalVar.temperature_unit_string;
                label_battery_simu_ambient_temp_unit.Text = GlobalVar.temperature_unit_string;

                labDevice.Text = GlobalVar.get_header_device_info(device_index);
                labSpec.Text = GlobalVar.get_header_device_spec(device_index);

                // battery_simu_dongle_support_battery_type picks the license text. 0, 1 and 2 map
                // to the full, lithium and lead-acid license strings, 64 maps to the trial
                // license, and any other value maps to the no-license string.
                string title_str = "";
                // license info
                switch(battery_simu_dongle_support_battery_type)
                {
                    case 0:
                        title_str = GlobalVar.language_bs_full_license;
                        break;
                    case 1:
                        title_str = GlobalVar.language_bs_lithium_license;
                        break;
                    case 2:
                        title_str = GlobalVar.language_bs_leadacid_license;
                        break;
                    case 64:
                        title_str = GlobalVar.language_general_trial_license;
                        break;
                    default:
                        title_str = GlobalVar.language_bs_no_license;
                        break;
                }
                // The title is rebuilt from scratch on each call, so the beta suffix on the next
                // line is appended once, not once per refresh.
                this.Text = "DRASANEX Power Control - V2.25 - " + title_str;
                if (GlobalVar.beta_release) this.Text += " - B012";
            }
            catch
            {
                Debug.WriteLine("### Bat Simu #### battery_simu_refresh_ui_display() exception!");
            }
        }
        /// <summary>
        /// Hands the form's battery settings to GlobalVar.mDeviceInfo for device_index. SOC and SOH
        /// are divided by 100, so 80 becomes 0.8. Counts, capacity and resistance pass through
        /// unchanged, and the two temperature helpers run last. An exception in any setter skips
        /// the setters after it and is only logged.
        /// </summary>
        private void battery_simu_refresh_device_setting()
        {
            try
            {
                GlobalVar.mDeviceInfo.setBatterySimuCellType(device_index, battery_simu_battery_type);
                GlobalVar.mDeviceInfo.setBatterySimuSeriesNum(device_index, battery_simu_series_number);
                GlobalVar.mDeviceInfo.setBatterySimuParallelNum(device_index, battery_simu_parallel_number);
                GlobalVar.mDeviceInfo.setBatterySimuTime(device_index, battery_simu_time);
                // Example of the scaling: battery_simu_soc 45 is sent as 0.45, and timer1_Tick
                // multiplies the model's reply by 100 to get back to 45.
                GlobalVar.mDeviceInfo.setBatterySimuSoc(device_index, battery_simu_soc / 100);
                GlobalVar.mDeviceInfo.setBatterySimuSoh(device_index, battery_simu_soh / 100);
                GlobalVar.mDeviceInfo.setBatterySimuCapacity(device_index, battery_simu_capacity);
                GlobalVar.mDeviceInfo.setBatterySimuInternalResistanceEn(device_index, battery_simu_internal_resistance_enable);
                GlobalVar.mDeviceInfo.setBatterySimuInternalResistance(device_index, battery_simu_internal_resistance);
                battery_simu_temperature_set_dll_initial();
                battery_simu_temperature_set_dll_ambient();
                
            }
            catch
            {
                Debug.WriteLine("### Bat Simu #### battery_simu_refresh_device_setting() exception!");
            }
        }

        /// <summary>
        /// Timer handler that drives all polling. The first tick does one-time setup. After that,
        /// each connected tick checks for a disconnect, checks limits while a simulation runs,
        /// refreshes state and UI, and saves the *_previous fields for the next comparison.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Local and reset every tick. It holds the calculation counter read from the device on
            // this tick.
            int battery_simu_calculation_counter = 0;
            string value_str = "";
            try
            {
                // The first-tick block runs once, even without a connection, so the terminal UI
                // shows the start-up state. Device values are read in it only when connected.
                if (timer1_first_tick)
                {
                    labDevice.Focus();
                    timer1_first_tick = false;

                    if (GlobalVar.device_connect_ok)
                    {
                        battery_simu_remote_on = GlobalVar.get_remote_on(device_index);
                        battery_simu_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                        battery_simu_op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);
                        battery_simu_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
                        if (battery_simu_device_10000_support)
                            battery_simu_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);
                    }
                    battery_simu_refresh_terminal_ui_by_status();
                }

                // This return comes before the timer is disabled, so while not connected the timer
                // keeps firing and every tick ends here.
                if (!GlobalVar.device_connect_ok) return;

                // The timer is paused while the tick runs, so a slow device read or a modal
                // MessageBox cannot start another tick. Each early return below has to re-enable
                // it, or polling stops. The disconnect path leaves it disabled on purpose.
                timer1.Enabled = false;

                // On disconnect the timer is not re-enabled, so this is the last polling tick.
                // battery_simu_disconnect_handler also clears GlobalVar.device_connect_ok.
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    battery_simu_disconnect_handler();
                    return;
                }

                if (battery_simu_is_running)
                {
                    // The license is checked again on every running tick, so a license that goes
                    // invalid mid-run stops the simulation on the next tick.
                    battery_simu_license_ok = battery_simulation_dongle();
                    if (!battery_simu_license_ok)
                    {
                        battery_simu_stop_handler();
                        // The timer is re-enabled only after the modal message is closed, so no
                        // tick runs while it is shown.
                        MessageBox.Show(GlobalVar.language_bs_license_not_valid);
                        timer1.Enabled = true;
                        return;
                    }

                    // The charging flag selects which of the SOC and maximum-current checks below
                    // can apply.
                    battery_simu_charging = GlobalVar.mDeviceInfo.getBatterySimuCharging(device_index);

                    float this_actual_current = GlobalVar.mDeviceInfo.getActualCurrent(device_index);
                    // In test mode the measured current is replaced by battery_simu_user_current,
                    // and every current check below then uses that user value.
                    if (GlobalVar.battery_simu_test_mode)
                        this_actual_current = battery_simu_user_current;

                    // The model returns SOC as a fraction, and it is multiplied by 100 here, the
                    // inverse of the division in battery_simu_refresh_device_setting. For example,
                    // 0.45 becomes 45.
                    battery_simu_soc_from_dll = GlobalVar.mDeviceInfo.getBatterySimuSocFromDll(device_index) * 100;
                    battery_simu_voltage_from_dll = GlobalVar.mDeviceInfo.getBatterySimuVoltageFromDll(device_index);
                    battery_simu_temperature_from_dll = GlobalVar.mDeviceInfo.getBatterySimuTemperatureFromDll(device_index);
                    battery_simu_internal_resistance_from_dll = GlobalVar.mDeviceInfo.getBatterySimuInternalResistanceFromDll(device_index);
                    // When the unit is Fahrenheit the model temperature is converted, and the
                    // label and the temperature_max/temperature_min checks below use the converted
                    // value.
                    if (GlobalVar.temperature_unit_degree_c == false)
                        battery_simu_temperature_from_dll = GlobalVar.battery_simu_temperature_unit_convert_c_to_f(battery_simu_temperature_from_dll);

                    double display_soc_value_bs = Math.Round(battery_simu_soc_from_dll * 100);
                    progressBar_battery_simu_current_soc.Value = (int)display_soc_value_bs;

                    value_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Capacity, 0, battery_simu_soc_from_dll);
                    label_battery_simu_current_soc_percent_number.Text = GlobalVar.language_bs_battery_soc + ": " + value_str + " %";
                    label_battery_simu_state.Text = GlobalVar.language_bs_simulation_state + ": " + GlobalVar.language_fg_stopped;

                    value_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, battery_simu_temperature_from_dll);
                    label_battery_simu_dll_temperature_value.Text = value_str;

                    value_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance_Battery, 0, battery_simu_internal_resistance_from_dll);
                    label_battery_simu_dll_internal_resistance_value.Text = value_str;

                    // A counter of 0 skips all the stop checks for this tick, so only the display
                    // updates above take effect.
                    battery_simu_calculation_counter = GlobalVar.mDeviceInfo.getBatterySimuCalculationCounter(device_index);
                    if (battery_simu_calculation_counter != 0)
                    {
                        Debug.WriteLine("### Bat Simu ### SOC = {0}, V = {1}, R = {2}, T = {3}, A = {4}", battery_simu_soc_from_dll, battery_simu_voltage_from_dll, battery_simu_internal_resistance_from_dll, battery_simu_temperature_from_dll, this_actual_current);

                        // The configured limits are scaled to the whole pack: voltage cutoffs by
                        // the series count and current limits by the parallel count. A lower
                        // cutoff of 2.5 with 4 in series gives 10.0, and a current cutoff of 0.5
                        // with 3 in parallel gives 1.5.
                        float exact_cutoff_lower = (battery_simu_cutoff_lower * battery_simu_series_number);
                        float exact_cutoff_upper = (battery_simu_cutoff_upper * battery_simu_series_number);
                        float exact_cutoff_current = (battery_simu_cutoff_current * battery_simu_parallel_number);
                        float exact_charge_current_max = (battery_simu_charge_current_max * battery_simu_parallel_number);
                        float exact_discharge_current_max = (battery_simu_discharge_current_max * battery_simu_parallel_number);

                        // Fetched once, before the chain, and used by both the first branch's
                        // Debug line and the device error branch.
                        string error_str = GlobalVar.get_device_error(device_index);

                        // The state is re-read just before the checks, so the decision uses the
                        // latest value rather than the one read on the first tick or the previous
                        // tick.
                        battery_simu_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
                        // The checks form a single else-if chain, so at most one stop reason fires
                        // per tick, and the order decides which. The chain checks device state
                        // bits first, then any device error text, then the enabled cutoffs, zero
                        // SOC, charge and discharge maxima, nominal limits and the temperature
                        // range.
                        if ((battery_simu_device_state & 0x3FFF8000) != 0)
                        {
                            // The label starts as "UVD", and the bits below are tested in order,
                            // with the first set bit winning. A state with both 0x00020000 and
                            // 0x08000000 set shows "OCP". A bit inside the mask that none of the
                            // lines below tests leaves "UVD".
                            string header_str = "UVD";
                            if ((battery_simu_device_state & 0x00010000) != 0) header_str = "OVP";
                            else if ((battery_simu_device_state & 0x00020000) != 0) header_str = "OCP";
                            else if ((battery_simu_device_state & 0x00040000) != 0) header_str = "OPP";
                            else if ((battery_simu_device_state & 0x01000000) != 0) header_str = "UVD";
                            else if ((battery_simu_device_state & 0x02000000) != 0) header_str = "OVD";
                            else if ((battery_simu_device_state & 0x04000000) != 0) header_str = "UCD";
                            else if ((battery_simu_device_state & 0x08000000) != 0) header_str = "OCD";
                            else if ((battery_simu_device_state & 0x10000000) != 0) header_str = "OPD";

                            battery_simu_stop_handler();
                            Debug.WriteLine("### Bat Simu ### Stop simulation by OXX " + error_str);
                            MessageBox.Show(GlobalVar.language_bs_stop_by_device_error + " " + header_str, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Sent after the user closes the message. This branch is the only one
                            // in the chain that sends an acknowledge command.
                            GlobalVar.send_ack_alarm_command(device_index, 0xFF00);
                        }
                        else if (GlobalVar.language_general_none != error_str)
                        {
                            // Reached when the state bits are clear but get_device_error returned
                            // text other than GlobalVar.language_general_none. The comparison
                            // relies on that exact string meaning no error.
                            Debug.WriteLine("### Bat Simu ### Stop simulation by device error " + error_str);
                            battery_simu_stop_handler();
                            MessageBox.Show(GlobalVar.language_bs_stop_by_device_error + " " + error_str, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if ((battery_simu_cutoff_lower_enable == true) && battery_simu_voltage_from_dll <= exact_cutoff_lower)
                        {
                            // The lower cutoff is inclusive. With a scaled limit of 10.0, a model
                            // voltage of exactly 10.0 stops the simulation.
                            Debug.WriteLine("### Bat Simu ### battery_simu_voltage_from_dll = {0}, exact_cutoff_lower = {1}", battery_simu_voltage_from_dll, exact_cutoff_lower);
                            battery_simu_stop_handler();
                            MessageBox.Show(GlobalVar.language_bs_stop_by_cutoff_lower + " : "+ exact_cutoff_lower.ToString() + " " + GlobalVar.language_general_v);
                        }
                        else if ((battery_simu_cutoff_upper_enable == true) && battery_simu_voltage_from_dll >= exact_cutoff_upper)
                        {
                            // The upper cutoff is also inclusive: a voltage equal to the scaled
                            // limit stops.
                            Debug.WriteLine("### Bat Simu ### battery_simu_voltage_from_dll = {0}, exact_cutoff_upper = {1}", battery_simu_voltage_from_dll, exact_cutoff_upper);
                            battery_simu_stop_handler();
                            MessageBox.Show(GlobalVar.language_bs_stop_by_cutoff_upper + " : " + exact_cutoff_upper.ToString() + " " + GlobalVar.language_general_v);
                        }
                        else if ((battery_simu_cutoff_current_enable == true) && this_actual_current >= exact_cutoff_current)
                        {
                            // The current cutoff compares this_actual_current against the
                            // parallel-scaled value and is inclusive, so a current equal to the
                            // limit stops.
                            Debug.WriteLine("### Bat Simu ### this_actual_current = {0}, exact_cutoff_current = {1}", this_actual_current, exact_cutoff_current);
                            battery_simu_stop_handler();
                            MessageBox.Show(GlobalVar.language_bs_stop_by_cutoff_current + " : " + exact_cutoff_current.ToString() + " A");
                        }
                        else if (battery_simu_soc_from_dll <= 0 && battery_simu_charging == false)
                        {
                            // Reached only when SOC is 0 or below and the model is not charging. A
                            // 0 % reading while charging falls through to the later checks.
                            battery_simu_stop_handler();
                            MessageBox.Show(GlobalVar.language_bs_stop_by_soc + " 0 %!");
                        }
                        else if (battery_simu_charging == true && this_actual_current > exact_charge_current_max)
                        {
                            // The charge and discharge maxima use a strict greater-than against
                            // the parallel-scaled value. The message text shows
                            // battery_simu_charge_current_max as configured.
                            Debug.WriteLine("### Bat Simu ### actual current = {0}, charge current max = {1}", this_actual_current, exact_charge_current_max);
                            battery_simu_stop_handler();
                            MessageBox.Show(GlobalVar.language_bs_stop_by_max_charge_current + " : " + battery_simu_charge_current_max.ToString() + " A");
                        }
                        else if (battery_simu_charging == false && this_actual_current > exact_discharge_current_max)
                        {
                            // The discharge branch mirrors the charge branch and applies only
                            // while not charging.
                            Debug.WriteLine("### Bat Simu ### actual current = {0}, discharge current max = {1}", this_actual_current, exact_discharge_current_max);
                            battery_simu_stop_handler();
                            MessageBox.Show(GlobalVar.language_bs_stop_by_max_discharge_current + " : " + battery_simu_discharge_current_max.ToString() + " A");
                        }
                        else if (this_actual_current > battery_simu_nominal_current)
                        {
                            // The nominal current check uses battery_simu_nominal_current with no
                            // series or parallel scaling and a strict greater-than.
                            Debug.WriteLine("### Bat Simu ### actual current = {0}, nominal current = {1}", this_actual_current, battery_simu_nominal_current);
                            battery_simu_stop_handler();
                            MessageBox.Show(GlobalVar.language_bs_stop_by_nominal + " : " + battery_simu_nominal_current.ToString() + " A");
                        }
                        else if (battery_simu_voltage_from_dll > battery_simu_nominal_voltage)
                        {
                            // The nominal voltage check likewise compares the model voltage
                            // directly with battery_simu_nominal_voltage, so a value equal to the
                            // nominal passes.
                            Debug.WriteLine("### Bat Simu ### battery_simu_voltage_from_dll = {0}, nominal voltage = {1}", battery_simu_voltage_from_dll, battery_simu_nominal_voltage);
                            battery_simu_stop_handler();
                            MessageBox.Show(GlobalVar.language_bs_stop_by_nominal + " : " + battery_simu_nominal_voltage.ToString() + " " + GlobalVar.language_general_v);
                        }
                        else if (battery_simu_temperature_from_dll > GlobalVar.temperature_max)
                        {
                            // Both temperature bounds are strict, so a reading equal to
                            // temperature_max or temperature_min does not stop the run.
                            Debug.WriteLine("### Bat Simu ### dll temp = {0}, max temp = {1}", battery_simu_temperature_from_dll, GlobalVar.temperature_max);
                            battery_simu_stop_handler();
                            MessageBox.Show(GlobalVar.language_bs_stop_by_max_temperature + " : " + GlobalVar.temperature_max.ToString() + GlobalVar.temperature_unit_string);
                        }
                        else if (battery_simu_temperature_from_dll < GlobalVar.temperature_min)
                        {
                            // The message shows GlobalVar.temperature_min followed by the current
                            // unit string.
                            Debug.WriteLine("### Bat Simu ### dll temp = {0}, min temp = {1}", battery_simu_temperature_from_dll, GlobalVar.temperature_min);
                            battery_simu_stop_handler();
                            MessageBox.Show(GlobalVar.language_bs_stop_by_min_temperature + " : " + GlobalVar.temperature_min.ToString() + GlobalVar.temperature_unit_string);
                        }
                    }
                }
                // Runs on every connected tick, running or not. It may call
                // battery_simu_stop_handler when the device reports the simulation stopped, so
                // battery_simu_is_running can change here before the UI refresh below.
                battery_simu_refresh_running_status();
                // Reading the state again here means battery_simu_refresh_ui_by_status_change
                // compares this tick's values, including any change made by a stop handler above.
                battery_simu_remote_on = GlobalVar.get_remote_on(device_index);
                battery_simu_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                battery_simu_op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);
                battery_simu_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
                if (battery_simu_device_10000_support) battery_simu_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);
                if (battery_simu_master_slave_adv_support) battery_simu_ms_enable = GlobalVar.mDeviceInfo.getMaster_Slave_Enable(device_index);
                if (battery_simu_master_slave_adv_support) battery_simu_ms_mode = GlobalVar.mDeviceInfo.getMaster_Slave(device_index);

                // Must run before the *_previous assignments below, because it compares each field
                // with its previous copy. In the other order every comparison would see no change
                // and nothing would be redrawn.
                battery_simu_refresh_ui_by_status_change();

                // Saving the current values here makes each change trigger its UI update once, on
                // the tick where it first appears.
                battery_simu_remote_on_previous = battery_simu_remote_on;
                battery_simu_op_mode_previous = battery_simu_op_mode;
                battery_simu_device_state_previous = battery_simu_device_state;
                battery_simu_is_running_previous = battery_simu_is_running;
                battery_simu_ms_enable_previous = battery_simu_ms_enable;
                battery_simu_ms_mode_previous = battery_simu_ms_mode;
                battery_simu_accessMode_previous = battery_simu_accessMode;
                // Re-enabled at the end of a normal tick so polling continues.
                timer1.Enabled = true;
            }
            catch
            {
                // The catch also re-enables the timer, so an exception thrown after the pause does
                // not stop polling.
                Debug.WriteLine("### Bat Simu ### timer1_Tick() exception!");
                timer1.Enabled = true;
            }
        }
        /// <summary>
        /// Handles a lost connection by disabling the simulation tab and the start and stop images,
        /// refreshing the terminal area and then showing a modal message. The timer is not
        /// re-enabled here, so polling stays stopped.
        /// </summary>
        private void battery_simu_disconnect_handler()
        {
            try 
            {
                // Cleared first. Ticks then return at the connection check, and
                // battery_simu_refresh_ui_by_status_change no longer shows its own disconnect
                // message.
                GlobalVar.device_connect_ok = false;
                tabControl_battery_simu.Enabled = false;
                pictureBox_battery_simu_start.Enabled = false;
                pictureBox_battery_simu_stop.Enabled = false;
                battery_simu_refresh_terminal_ui_by_status();
                label_Mode.Text = GlobalVar.language_general_off;
                MessageBox.Show(GlobalVar.language_general_detect_disconnect);
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_disconnect_handler() exception!");
            }
        }
        /// <summary>
        /// Reads access mode, remote state, operation mode, device state and the master/slave
        /// values into fields, updating the access label on the way. While a simulation runs, it
        /// also stops it when the device reports the simulation is no longer running. Exceptions
        /// are only logged.
        /// </summary>
        private void battery_simu_refresh_running_status()
        {
            // Declared but not used by the shown statements.
            byte[] data_rx = new byte[512];
            Boolean process_result = true;
            try
            {
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    // On disconnect only these two flags are cleared, directly and without
                    // battery_simu_stop_handler, and no further values are read.
                    battery_simu_is_running = false;
                    battery_simu_remote_on = false;
                    return;
                }

                battery_simu_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                label_Access.Text = GlobalVar.get_access_string(battery_simu_accessMode);

                battery_simu_remote_on = GlobalVar.get_remote_on(device_index);

                battery_simu_op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);

                battery_simu_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
                // The second state word is read only when battery_simu_device_10000_support is
                // set, and the same guard applies everywhere battery_simu_device_state_2 is read
                // or compared.
                if (battery_simu_device_10000_support) battery_simu_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);

                if (battery_simu_master_slave_adv_support)
                {
                    battery_simu_ms_enable = GlobalVar.mDeviceInfo.getMaster_Slave_Enable(device_index);
                    battery_simu_ms_mode = GlobalVar.mDeviceInfo.getMaster_Slave(device_index);
                }

                if (battery_simu_is_running)
                {
                    // The device is asked only while the form believes a simulation is running. A
                    // false reply stops it through the normal stop handler.
                    process_result = GlobalVar.mDeviceInfo.getBatterySimuStatusRunning(device_index);
                    if (process_result == false)
                    {
                        Debug.WriteLine("### Bat Simu ### battery_simu_refresh_running_status() detects device stop!");
                        battery_simu_stop_handler();
                        // The extra message appears only in test mode. Outside test mode the stop
                        // is recorded only in the Debug output.
                        if (GlobalVar.battery_simu_test_mode)
                            MessageBox.Show("Test mode: Detect stop from device!");
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_refresh_running_status() exception!");
            }
        }
        /// <summary>
        /// Redraws the parts of the form whose backing field differs from its *_previous copy that
        /// timer1_Tick saved on the last tick. The value text is refreshed on every connected call
        /// regardless. On disconnect it only resets the terminal area and mode label.
        /// </summary>
        private void battery_simu_refresh_ui_by_status_change()
        {
            try
            {
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    battery_simu_refresh_terminal_ui_by_status();
                    label_Mode.Text = GlobalVar.language_general_off;

                    // The message appears only while GlobalVar.device_connect_ok is still true.
                    // Once battery_simu_disconnect_handler has cleared the flag, this path stays
                    // silent, so the notice is not repeated.
                    if (GlobalVar.device_connect_ok)
                        MessageBox.Show(GlobalVar.language_general_detect_disconnect);
                }
                else
                {
                    if (battery_simu_master_slave_adv_support)
                    {
                        // In this block the slave-count flag is cleared right after the nominal
                        // values are re-read, whatever that read returned. The later block clears
                        // it only when read_all_nominal_values returns true.
                        Boolean slave_count_change = GlobalVar.mDeviceInfo.getSlaveCountChange(device_index);
                        if (slave_count_change == true)
                        {
                            GlobalVar.mDeviceInfo.read_all_nominal_values(device_index);
                            GlobalVar.mDeviceInfo.setSlaveCountChange(device_index, false);
                            labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                        }

                        if ((battery_simu_ms_enable != battery_simu_ms_enable_previous) || (battery_simu_ms_mode != battery_simu_ms_mode_previous))
                        {
                            battery_simu_refresh_master_slave_status();
                        }
                    }
                    else
                        label_MS_Mode.Text = "N/A";

                    battery_simu_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                    label_Access.Text = GlobalVar.get_access_string(battery_simu_accessMode);

                    // The button is re-enabled only when the access mode changes away from 1. A
                    // change between other values leaves it as it was.
                    if (battery_simu_accessMode_previous != battery_simu_accessMode)
                    {
                        if (battery_simu_accessMode_previous == 1)
                        {
                            label_Access.Text = GlobalVar.get_access_string(battery_simu_accessMode);
                            button_remote.Enabled = true;
                        }
                    }

                    if (battery_simu_device_10000_support)
                    {
                        if (battery_simu_device_state_2_previous != battery_simu_device_state_2)
                        {
                            // If either of the two lowest bits of the second state word is set,
                            // the alarm display is shown when GlobalVar.is_alarm_set_for_detection
                            // is true. In every other case the on/off display with LED is used.
                            if ((battery_simu_device_state_2 & 3) != 0)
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
                    }

                    // A second access-mode change check, which also refreshes the master/slave
                    // status and the access label.
                    if (battery_simu_accessMode_previous != battery_simu_accessMode)
                    {
                        if (battery_simu_accessMode_previous == 1)
                            button_remote.Enabled = true;

                        battery_simu_refresh_master_slave_status();
                        label_Access.Text = GlobalVar.get_access_string(battery_simu_accessMode);
                    }

                    if (battery_simu_remote_on_previous != battery_simu_remote_on)
                    {
                        // The button shows the opposite action: while remote is on it carries the
                        // remote-off text, and while remote is off it carries the remote-on text.
                        if (battery_simu_remote_on)
                            button_remote.Text = GlobalVar.language_terminal_remote_off;
                        else
                            button_remote.Text = GlobalVar.language_terminal_remote_on;

                        battery_simu_enable_ui_items_by_running_and_remote_status();
                        battery_simu_set_input_mode_by_remote_and_status();
                    }

                    // A true operation mode shows the UIR label, and false shows the UIP label.
                    // The input mode is then reapplied for the new mode.
                    if (battery_simu_op_mode_previous != battery_simu_op_mode)
                    {
                        if (battery_simu_op_mode == true)
                            label_OP_Mode.Text = GlobalVar.language_general_uir;
                        else
                            label_OP_Mode.Text = GlobalVar.language_general_uip;

                        battery_simu_set_input_mode_by_remote_and_status();
                    }

                    if (battery_simu_device_state_previous != battery_simu_device_state)
                    {
                        // Same choice as the second state word above, but on
                        // battery_simu_device_state and its wider mask. Mode and error labels are
                        // refreshed after either display choice.
                        if ((battery_simu_device_state & 0x3FFF8000) != 0)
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

                    // Runs on every connected call, not only when a field changed.
                    battery_simu_refresh_value_text();

                    if (battery_simu_master_slave_adv_support)
                    {
                        Boolean slave_count_change = GlobalVar.mDeviceInfo.getSlaveCountChange(device_index);
                        if (slave_count_change == true)
                        {
                            // Here the flag is cleared and the spec label updated only when the
                            // re-read succeeds. A failed read leaves the flag set, so it is tried
                            // again on the next tick.
                            Boolean process_result = GlobalVar.mDeviceInfo.read_all_nominal_values(device_index);
                            if (process_result == true)
                            {
                                GlobalVar.mDeviceInfo.setSlaveCountChange(device_index, false);
                                labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                            }
                        }

                        if ((battery_simu_ms_enable != battery_simu_ms_enable_previous) || (battery_simu_ms_mode != battery_simu_ms_mode_previous))
                        {
                            if (battery_simu_ms_enable)
                            {
                                if (battery_simu_ms_mode)
                                    label_MS_Mode.Text = GlobalVar.language_general_master;
                                else
                                {
                                    // A slave shows its address after the slave text. Address 3
                                    // gives the slave string followed by " 3".
                                    int ms_addr = GlobalVar.mDeviceInfo.getMaster_Slave_Addr(device_index);
                                    string str_ms_addr = ms_addr.ToString();
                                    label_MS_Mode.Text = GlobalVar.language_general_slave + " " + str_ms_addr;
                                }
                            }
                            else
                                label_MS_Mode.Text = GlobalVar.language_general_off;
                        }
                    }
                    else
                        label_MS_Mode.Text = "N/A";

                    if (battery_simu_is_running_previous != battery_simu_is_running)
                        battery_simu_enable_ui_items_by_running_and_remote_status();

                    if (battery_simu_is_running)
                    {
                        // While running, counter steps 0, 1, 2 and wraps back to 0. It is not
                        // reset here when the simulation stops.
                        counter++;
                        if (counter == 3) counter = 0;

                        battery_simu_set_battery_status_text();
                        battery_simu_refresh_preset_value_text();
                    }

                    // Only on the tick where the running flag goes from true to false are the
                    // start and stop buttons reset with (true, false).
                    if (battery_simu_is_running_previous && !battery_simu_is_running)
                        battery_simu_set_start_stop_button_enable_and_image(true, false);
                }
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_refresh_ui_by_status_change() exception!");
            }
        }
    }
}
