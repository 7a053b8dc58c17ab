/*
 * Handles the Sandia tab of the multi-device form: it takes the panel parameters typed into text
 * boxes, checks them, computes the derived operating point, and sends both to every selected
 * device. Every value lives in the shared fg_sandia_struct. An Enter key or a focus loss commits a
 * text box through fg_sandia_set_user_input, which parses, checks, stores and reformats the value.
 * A changed value triggers fg_sandia_calculate_result, and each stored value is then pushed to the
 * devices by fg_sandia_set_one_parameter. The file also swaps the hover images of the battery test
 * start, pause and stop buttons according to the running state.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class MultiControl :Form
    {
        /// <summary>
        /// Restores the light green play image only when no test is running; while running, the
        /// image is left as it is.
        /// </summary>
        private void pictureBox_bat_dynamic_test_start_MouseLeave(Object sender, EventArgs e)
        {
            if (fg_is_running == true)
            {
                // Do nothing
            }
            else
            {
                pictureBox_bat_dynamic_test_start.Image = Properties.Resources.button_play_light_green_x48;
            }
        }

        private void pictureBox_bat_dynamic_test_pause_Click(Object sender, EventArgs e)
        {
            fg_battery_test_pause_click_handler();
        }

        /// <summary>
        /// The darker pause image appears only while fg_is_running is true; when idle, hovering
        /// leaves the image unchanged.
        /// </summary>
        private void pictureBox_bat_dynamic_test_pause_MouseHover(Object sender, EventArgs e)
        {
            if (fg_is_running == false)
            {
                // Do nothing
            }
            else
            {
                pictureBox_bat_dynamic_test_pause.Image = Properties.Resources.button_pause_black_x48;
            }
        }

        /// <summary>
        /// Mirrors the hover handler with the same running condition, so a hover and leave pair
        /// while idle changes nothing.
        /// </summary>
        private void pictureBox_bat_dynamic_test_pause_MouseLeave(Object sender, EventArgs e)
        {
            if (fg_is_running == false)
            {
                // Do nothing
            }
            else
            {
                pictureBox_bat_dynamic_test_pause.Image = Properties.Resources.button_pause_light_black_x48;
            }
        }

        private void pictureBox_bat_dynamic_test_stop_Click(Object sender, EventArgs e)
        {
            fg_battery_test_stop_click_handler();
        }

        /// <summary>
        /// The stop icon reacts while running or while fg_battery_test_running_status equals 5, so
        /// it can still highlight when fg_is_running is already false.
        /// </summary>
        private void pictureBox_bat_dynamic_test_stop_MouseHover(Object sender, EventArgs e)
        {
            if ((fg_is_running == true) || (5 == fg_battery_test_running_status))
            {
                pictureBox_bat_dynamic_test_stop.Image = Properties.Resources.button_stop_solid_red_x48;
            }
        }

        /// <summary>
        /// Uses exactly the same condition as the hover handler; if the two differ, the icon can
        /// stay on the solid red image.
        /// </summary>
        private void pictureBox_bat_dynamic_test_stop_MouseLeave(Object sender, EventArgs e)
        {
            if ((fg_is_running == true) || (5 == fg_battery_test_running_status))
            {
                pictureBox_bat_dynamic_test_stop.Image = Properties.Resources.button_stop_light_red_x48;
            }
        }

        /// <summary>
        /// Checks the Sandia values against every checked, connected device row: uoc must not
        /// exceed that device's nominal voltage and isc must not exceed its nominal current, and
        /// uoc &gt;= umpp and isc &gt;= impp must hold. It shows a message and returns false at the
        /// first failure, and returns true when every row passes or no row is checked. For example,
        /// uoc 50 against a device with nominal voltage 40 fails on the first test.
        /// </summary>
        private bool multi_fg_check_input_with_nominal_sandia()
        {
            float v_nominal_voltage = 0f;
            float v_nominal_current = 0f;
            int v_index = 0;
            try
            {
                // The first row with a null Tag ends the scan, so rows after it are never checked.
                foreach (DataGridViewRow v_row in dataGridView_multi.Rows)
                {
                    if (null == v_row.Tag)
                    {
                        break;
                    }
                    // A Tag that is not a boxed int throws here, and the catch turns that into a
                    // false result.
                    v_index = (int)v_row.Tag;
                    if (9999 == v_index)
                    {
                        // Not device
                        continue;
                    }
                    // Disconnected devices are skipped, so their nominal limits cannot block the
                    // check.
                    if (GlobalVar.mDeviceInfo.getDisconnect(v_index)) { continue; }
                    // Cell 0 holds the selection check box; Convert.ToBoolean returns false for a
                    // null cell value, so an unset cell counts as unselected.
                    if (Convert.ToBoolean(v_row.Cells[0].Value))
                    {
                        v_nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(v_index);
                        v_nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(v_index);
                        if (fg_sandia_struct.uoc > v_nominal_voltage)
                        {
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                            return false;
                        }
                        if (fg_sandia_struct.isc > v_nominal_current)
                        {
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                            return false;
                        }
                        // These two tests do not depend on the device, yet they run inside the
                        // loop, so they are only made when at least one checked, connected row
                        // exists.
                        if (fg_sandia_struct.uoc < fg_sandia_struct.umpp)
                        {
                            MessageBox.Show(GlobalVar.language_fg_smallerErr_uoc_umpp);
                            return false;
                        }
                        if (fg_sandia_struct.isc < fg_sandia_struct.impp)
                        {
                            MessageBox.Show(GlobalVar.language_fg_smallerErr_isc_impp);
                            return false;
                        }
                    }
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal_sandia() exception!");
                return false;
            }
        }

        /// <summary>
        /// Enables all Sandia inputs and buttons when no test runs and disables them while one
        /// does. Every text box gets the same state, regardless of use_ff or enable_advanced, so
        /// this overwrites the per-mode enabling set by fg_sandia_enable_uoc_isc_ff and
        /// fg_sandia_enable_advanced_parameters.
        /// </summary>
        private void fg_sandia_set_tabPage_button_textbox_enable()
        {
            bool v_enabled = !fg_is_running;
            textBox_sandia_umpp.Enabled = v_enabled;
            textBox_sandia_impp.Enabled = v_enabled;
            textBox_sandia_uoc.Enabled = v_enabled;
            textBox_sandia_isc.Enabled = v_enabled;
            textBox_sandia_ff.Enabled = v_enabled;
            textBox_sandia_beta.Enabled = v_enabled;
            textBox_sandia_irradiance.Enabled = v_enabled;
            textBox_sandia_temperature.Enabled = v_enabled;
            textBox_sandia_irradiance_ref.Enabled = v_enabled;
            textBox_sandia_temperature_ref.Enabled = v_enabled;
            checkBox_sandia_use_ff.Enabled = v_enabled;
            checkBox_sandia_enable_advanced.Enabled = v_enabled;
            btn_sandia_calculate.Enabled = v_enabled;
            btn_sandia_save.Enabled = v_enabled;
            btn_sandia_show.Enabled = v_enabled;
            // In AccessMode_Show the load button stays disabled whatever the running state is.
            if (multi_access_mode == GlobalVar.AccessMode.AccessMode_Show)
            {
                btn_sandia_load.Enabled = false;
            }
            else
            {
                btn_sandia_load.Enabled = v_enabled;
            }
        }

        /// <summary>
        /// Reads the first field of the first line of the calculation result CSV as Isc and derives
        /// Uoc as calculated_umpp * calculated_impp / Isc / calculated_ff. For example, 30 V, 8 A,
        /// FF 0.75 and Isc 8.8 give 240 / 8.8 / 0.75 = 36.36 V. It stores the results, sends UOC,
        /// ISC and FF to the devices, and refreshes the text boxes and labels. It returns false if
        /// the file is missing or any step throws.
        /// </summary>
        private bool fg_sandia_get_uoc_isc_from_csv_file()
        {
            float v_isc = 0f;
            float v_uoc = 0f;
            // This flag is local and starts false, so the separator block below always runs
            // exactly once, for the single line read.
            bool v_is_first_readline = false;
            string v_separator = "";
            try
            {
                if (System.IO.File.Exists(GlobalVar.fg_sandia_calculate_result_csv_file_name) == false)
                {
                    MessageBox.Show(GlobalVar.language_fg_load_file_err);
                    return false;
                }
                string v_records;
                // Only the first line is read, and the stream is closed before any parsing.
                using (StreamReader v_streamReader = new StreamReader(System.IO.File.OpenRead(GlobalVar.fg_sandia_calculate_result_csv_file_name)))
                {
                    // An empty file makes this null, and the code below then throws, so the method
                    // ends in the catch and returns false.
                    v_records = v_streamReader.ReadLine();
                }
                if (v_is_first_readline == false)
                {
                    v_is_first_readline = true;
                    // GlobalVar.get_config_file_format decides from the line itself whether fields
                    // are separated by commas; otherwise semicolons are used.
                    if (GlobalVar.get_config_file_format(v_records))
                    {
                        v_separator = ",";
                    }
                    else
                    {
                        v_separator = ";";
                    }
                }
                string[] v_data_lines = v_records.Split(v_separator.ToCharArray());
                // Only the first field is normalised and parsed; the other fields on the line are
                // ignored.
                v_data_lines[0] = v_data_lines[0].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                // float.Parse follows the current culture; text it cannot parse lands in the catch
                // and returns false.
                v_isc = float.Parse(v_data_lines[0]);
                // This is float arithmetic, so an Isc or calculated_ff of zero gives Infinity or
                // NaN instead of throwing, and that value is then stored and shown.
                v_uoc = (fg_sandia_struct.calculated_umpp * fg_sandia_struct.calculated_impp) / v_isc / fg_sandia_struct.calculated_ff;
                // The working uoc and isc are replaced only in use_ff mode; otherwise the user's
                // values stay and only the calculated copies change.
                if (fg_sandia_struct.use_ff == true)
                {
                    fg_sandia_struct.uoc = v_uoc;
                    fg_sandia_struct.isc = v_isc;
                }
                fg_sandia_struct.calculated_uoc = v_uoc;
                fg_sandia_struct.calculated_isc = v_isc;
                // ff takes the calculated value whether or not use_ff is set.
                fg_sandia_struct.ff = fg_sandia_struct.calculated_ff;
                textBox_sandia_ff.Text = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.calculated_ff);
                // These pushes come after the struct updates, because fg_sandia_set_one_parameter
                // sends the whole struct as it is now.
                fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.UOC);
                fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.ISC);
                fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.FF);
                // The text boxes show the working uoc and isc, while the labels show the
                // calculated ones; outside use_ff mode the two can differ.
                string v_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_sandia_struct.uoc);
                textBox_sandia_uoc.Text = v_str;
                v_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_sandia_struct.isc);
                textBox_sandia_isc.Text = v_str;
                v_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_sandia_struct.calculated_uoc);
                label_sandia_uoc_calculated.Text = v_str;
                v_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_sandia_struct.calculated_isc);
                label_sandia_isc_calculated.Text = v_str;
                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_sandia_get_uoc_isc_from_csv_file() exception!");
                return false;
            }
        }

        /// <summary>
        /// Sends one parameter, selected by the enum cast to int, to every checked, connected
        /// device row, passing the whole fg_sandia_struct. Rows are filtered exactly as in
        /// multi_fg_check_input_with_nominal_sandia. An exception at one row stops the loop, so the
        /// remaining rows get nothing, and only a debug line records it.
        /// </summary>
        private void fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType type)
        {
            try
            {
                int v_index = 0;
                foreach (DataGridViewRow v_row in dataGridView_multi.Rows)
                {
                    if (null == v_row.Tag)
                    {
                        break;
                    }
                    v_index = (int)v_row.Tag;
                    if (9999 == v_index)
                    {
                        // Not device
                        continue;
                    }
                    if (GlobalVar.mDeviceInfo.getDisconnect(v_index)) { continue; }
                    if (Convert.ToBoolean(v_row.Cells[0].Value))
                    {
                        GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(v_index, (int)type, fg_sandia_struct);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_sandia_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// Commits one text box into fg_sandia_struct. Each case normalises the decimal separator
        /// and parses the text. Text that cannot be parsed restores the box from the stored value
        /// and returns before any recalculation or push. Parsed text is checked by a GlobalVar rule
        /// and stored only if the check passes. The box is then rewritten from the stored value, so
        /// rejected input visibly reverts. After the switch, a valid value that differs from the
        /// stored one greys out the start button and triggers a recalculation, and every valid
        /// value is pushed to the devices.
        /// </summary>
        private void fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType type)
        {
            string v_original_str = "";
            string v_new_str = "";
            // Starts true, so a type that reaches the default branch still counts as valid and not
            // the same, and still triggers the recalculation and push below.
            bool v_checked_value = true;
            float v_value = 0f;
            bool v_value_the_same = false;
            string v_output_str = "";
            try
            {
                switch (type)
                {
                    case GlobalVar.FgSandiaUserInputType.UMPP:
                        v_new_str = textBox_sandia_umpp.Text;
                        // Swaps GlobalVar.os_wrong_decimal_point for os_right_decimal_point, so
                        // text typed with the other separator still parses.
                        v_original_str = v_new_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            v_value = (float)Convert.ToDouble(v_original_str);
                        }
                        catch
                        {
                            v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_sandia_struct.umpp);
                            textBox_sandia_umpp.Text = v_output_str; // Roll back
                            return;
                        }
                        // Exact float equality; it only decides whether the recalculation can be
                        // skipped, not whether the value is pushed.
                        if (v_value == fg_sandia_struct.umpp) { v_value_the_same = true; }
                        // The umpp rule receives the nominal voltage, the current uoc and the
                        // use_ff flag; what it accepts is defined in GlobalVar.
                        v_checked_value = GlobalVar.fg_sandia_check_user_input_umpp(v_value, multi_nominal_voltage, fg_sandia_struct.uoc, fg_sandia_struct.use_ff);
                        if (v_checked_value)
                        {
                            fg_sandia_struct.umpp = v_value;
                        }
                        // Rewritten from the struct in both outcomes: an accepted value is
                        // reformatted, and a rejected one is replaced by the previous value.
                        v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_sandia_struct.umpp);
                        textBox_sandia_umpp.Text = v_output_str;
                        break;
                    case GlobalVar.FgSandiaUserInputType.IMPP:
                        v_new_str = textBox_sandia_impp.Text;
                        v_original_str = v_new_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            v_value = (float)Convert.ToDouble(v_original_str);
                        }
                        catch
                        {
                            v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_sandia_struct.impp);
                            textBox_sandia_impp.Text = v_output_str; // Roll back
                            return;
                        }
                        if (v_value == fg_sandia_struct.impp) { v_value_the_same = true; }
                        // Same pattern as umpp, checked against the nominal current, the current
                        // isc and use_ff.
                        v_checked_value = GlobalVar.fg_sandia_check_user_input_impp(v_value, multi_nominal_current, fg_sandia_struct.isc, fg_sandia_struct.use_ff);
                        if (v_checked_value)
                        {
                            fg_sandia_struct.impp = v_value;
                        }
                        v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_sandia_struct.impp);
                        textBox_sandia_impp.Text = v_output_str;
                        break;
                    case GlobalVar.FgSandiaUserInputType.UOC:
                        v_new_str = textBox_sandia_uoc.Text;
                        v_original_str = v_new_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            v_value = (float)Convert.ToDouble(v_original_str);
                        }
                        catch
                        {
                            v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_sandia_struct.uoc);
                            textBox_sandia_uoc.Text = v_output_str; // Roll back
                            return;
                        }
                        if (v_value == fg_sandia_struct.uoc) { v_value_the_same = true; }
                        // Unlike umpp, the uoc rule does not get use_ff; it compares against the
                        // nominal voltage and the stored umpp.
                        v_checked_value = GlobalVar.fg_sandia_check_user_input_uoc(v_value, multi_nominal_voltage, fg_sandia_struct.umpp);
                        if (v_checked_value)
                        {
                            fg_sandia_struct.uoc = v_value;
                        }
                        v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_sandia_struct.uoc);
                        textBox_sandia_uoc.Text = v_output_str;
                        break;
                    case GlobalVar.FgSandiaUserInputType.ISC:
                        v_new_str = textBox_sandia_isc.Text;
                        v_original_str = v_new_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            v_value = (float)Convert.ToDouble(v_original_str);
                        }
                        catch
                        {
                            v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_sandia_struct.isc);
                            textBox_sandia_isc.Text = v_output_str; // Roll back
                            return;
                        }
                        if (v_value == fg_sandia_struct.isc) { v_value_the_same = true; }
                        // Checked against the nominal current and the stored impp, so lowering isc
                        // below impp is rejected here, and the value reverts.
                        v_checked_value = GlobalVar.fg_sandia_check_user_input_isc(v_value, multi_nominal_current, fg_sandia_struct.impp);
                        if (v_checked_value)
                        {
                            fg_sandia_struct.isc = v_value;
                        }
                        v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_sandia_struct.isc);
                        textBox_sandia_isc.Text = v_output_str;
                        break;
                    case GlobalVar.FgSandiaUserInputType.FF:
                        v_new_str = textBox_sandia_ff.Text;
                        v_original_str = v_new_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            v_value = (float)Convert.ToDouble(v_original_str);
                        }
                        catch
                        {
                            // FF and beta are formatted through
                            // get_string_with_specific_decimal_point with 7, not with the
                            // unit-based formatter used for voltages and currents.
                            v_output_str = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.ff);
                            textBox_sandia_ff.Text = v_output_str; // Roll back
                            return;
                        }
                        if (v_value == fg_sandia_struct.ff) { v_value_the_same = true; }
                        v_checked_value = GlobalVar.fg_din_en_50530_check_manually_input(GlobalVar.DinEn50530UserInputType.FFu, v_value);  // Use DIN EN 50530 setting to find that fg_sandia_struct.ff >= 0.6 for ensuring range (0~1)
                        if (v_checked_value)
                        {
                            fg_sandia_struct.ff = v_value;
                        }
                        v_output_str = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.ff);
                        textBox_sandia_ff.Text = v_output_str;
                        break;
                    case GlobalVar.FgSandiaUserInputType.BETA:
                        v_new_str = textBox_sandia_beta.Text;
                        v_original_str = v_new_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            v_value = (float)Convert.ToDouble(v_original_str);
                        }
                        catch
                        {
                            v_output_str = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.beta);
                            textBox_sandia_beta.Text = v_output_str; // Roll back
                            return;
                        }
                        if (v_value == fg_sandia_struct.beta) { v_value_the_same = true; }
                        // Beta uses the Beta rule of the DIN EN 50530 checker rather than a
                        // Sandia-specific check.
                        v_checked_value = GlobalVar.fg_din_en_50530_check_manually_input(GlobalVar.DinEn50530UserInputType.Beta, v_value);
                        if (v_checked_value)
                        {
                            fg_sandia_struct.beta = v_value;
                        }
                        v_output_str = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.beta);
                        textBox_sandia_beta.Text = v_output_str;
                        break;
                    case GlobalVar.FgSandiaUserInputType.IRRAD:
                        v_new_str = textBox_sandia_irradiance.Text;
                        v_original_str = v_new_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            v_value = (float)Convert.ToDouble(v_original_str);
                        }
                        catch
                        {
                            // Irradiance is formatted as the Energy output type with a nominal
                            // value of 0.
                            v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_sandia_struct.irradiance);
                            textBox_sandia_irradiance.Text = v_output_str; // Roll back
                            return;
                        }
                        if (v_value == fg_sandia_struct.irradiance) { v_value_the_same = true; }
                        // The new irradiance is checked as a pair with the stored irradiance_ref;
                        // the IRRAD_REF case calls the same rule with the arguments in the same
                        // order.
                        v_checked_value = GlobalVar.fg_sandia_check_user_input_irradiance(v_value, fg_sandia_struct.irradiance_ref);
                        if (v_checked_value)
                        {
                            fg_sandia_struct.irradiance = v_value;
                        }
                        v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_sandia_struct.irradiance);
                        textBox_sandia_irradiance.Text = v_output_str;
                        break;
                    case GlobalVar.FgSandiaUserInputType.TEMPERA:
                        v_new_str = textBox_sandia_temperature.Text;
                        v_original_str = v_new_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            v_value = (float)Convert.ToDouble(v_original_str);
                        }
                        catch
                        {
                            v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_sandia_struct.temperature);
                            textBox_sandia_temperature.Text = v_output_str; // Roll back
                            return;
                        }
                        if (v_value == fg_sandia_struct.temperature) { v_value_the_same = true; }

                        // [USE: Sequence SAVE CSV/Show (Guided by DIN EN 50530)]
                        // Guided by DIN EN 50530
                        v_checked_value = GlobalVar.fg_din_en_50530_check_simulation(GlobalVar.DinEn50530UserInputType.Simulation_day_et_t, v_value, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);

                        // The temperature check uses fg_en50530_struct.ffu and ffi and
                        // selected_device_index, not the Sandia struct or the checked rows, so it
                        // depends on state from the EN 50530 tab.
                        if (v_checked_value)
                        {
                            fg_sandia_struct.temperature = v_value;
                        }
                        v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_sandia_struct.temperature);
                        textBox_sandia_temperature.Text = v_output_str;
                        break;
                    case GlobalVar.FgSandiaUserInputType.IRRAD_REF:
                        v_new_str = textBox_sandia_irradiance_ref.Text;
                        v_original_str = v_new_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            v_value = (float)Convert.ToDouble(v_original_str);
                        }
                        catch
                        {
                            v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_sandia_struct.irradiance_ref);
                            textBox_sandia_irradiance_ref.Text = v_output_str; // Roll back
                            return;
                        }
                        if (v_value == fg_sandia_struct.irradiance_ref) { v_value_the_same = true; }
                        // The reference irradiance must pass two checks in turn: the pair rule
                        // with the stored irradiance, and only then the simulation rule.
                        v_checked_value = GlobalVar.fg_sandia_check_user_input_irradiance(fg_sandia_struct.irradiance, v_value);
                        if (v_checked_value)
                        {
                            // [USE: Sequence SAVE CSV/Show (Guided by DIN EN 50530)]
                            // Guided by DIN EN 50530
                            v_checked_value = GlobalVar.fg_din_en_50530_check_simulation(GlobalVar.DinEn50530UserInputType.Simulation_day_et_e, v_value, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);
                        }
                        if (v_checked_value)
                        {
                            fg_sandia_struct.irradiance_ref = v_value;
                        }
                        v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_sandia_struct.irradiance_ref);
                        textBox_sandia_irradiance_ref.Text = v_output_str;
                        break;
                    case GlobalVar.FgSandiaUserInputType.TEMPERA_REF:
                        v_new_str = textBox_sandia_temperature_ref.Text;
                        v_original_str = v_new_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            v_value = (float)Convert.ToDouble(v_original_str);
                        }
                        catch
                        {
                            v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_sandia_struct.temperature_ref);
                            textBox_sandia_temperature_ref.Text = v_output_str; // Roll back
                            return;
                        }
                        // The reference temperature is checked with the same Simulation_day_et_t
                        // rule as the working temperature.
                        if (v_value == fg_sandia_struct.temperature_ref) { v_value_the_same = true; }

                        // [USE: Sequence SAVE CSV/Show (Guided by DIN EN 50530)]
                        // Guided by DIN EN 50530
                        v_checked_value = GlobalVar.fg_din_en_50530_check_simulation(GlobalVar.DinEn50530UserInputType.Simulation_day_et_t, v_value, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);

                        if (v_checked_value)
                        {
                            fg_sandia_struct.temperature_ref = v_value;
                        }
                        v_output_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_sandia_struct.temperature_ref);
                        textBox_sandia_temperature_ref.Text = v_output_str;
                        break;
                    default:
                        Debug.WriteLine("### Multi ### fg_sandia_set_user_input() error!");
                        break;
                }
                // The start button is greyed and disabled here but not re-enabled in this method,
                // so after any real change it stays off until other code enables it.
                if (v_checked_value && (!v_value_the_same))
                {
                    pictureBox_sandia_start.Enabled = false;
                    pictureBox_sandia_start.Image = Properties.Resources.button_play_grey_x48;
                    // The recalculation pushes the six calculated values before the edited input
                    // itself is pushed below.
                    fg_sandia_calculate_result();
                }
                // Also runs when the value is unchanged, so committing the same text again still
                // resends it to the devices.
                if (v_checked_value)
                {
                    fg_sandia_set_one_parameter(type);
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_sandia_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Derives the operating point from the entered values. In advanced mode, with factor k = 1
        /// + beta/100 * (T - Tref): Pmpp_cal = Pmpp * G/Gref * k, Umpp_cal = Umpp * ln G / ln Gref
        /// * k, and Impp_cal = Pmpp_cal / Umpp_cal, each rounded to 3 decimals. Otherwise the
        /// inputs pass through unchanged. The results are stored as floats, shown in the labels and
        /// sent to the devices.
        /// </summary>
        private void fg_sandia_calculate_result()
        {
            try
            {
                double v_beta = (double)Convert.ToDouble(fg_sandia_struct.beta);
                double v_irradiance_ref = (double)Convert.ToDouble(fg_sandia_struct.irradiance_ref);
                double v_temperature_ref = (double)Convert.ToDouble(fg_sandia_struct.temperature_ref);
                double v_irradiance = (double)Convert.ToDouble(fg_sandia_struct.irradiance);
                double v_temperature = (double)Convert.ToDouble(fg_sandia_struct.temperature);
                double v_umpp = (double)Convert.ToDouble(fg_sandia_struct.umpp);
                double v_impp = (double)Convert.ToDouble(fg_sandia_struct.impp);
                double v_uoc, v_isc, v_ff;
                double v_pmpp_cal, v_impp_cal, v_umpp_cal;
                double v_pmpp = v_umpp * v_impp;
                v_ff = (double)Convert.ToDouble(fg_sandia_struct.ff);
                if (fg_sandia_struct.enable_advanced == true)
                {
                    // Example: 30 V and 8 A (240 W), G 800, Gref 1000, beta -0.4, T 45, Tref 25
                    // give k = 0.92 and 240 * 0.8 * 0.92 = 176.64 W.
                    v_pmpp_cal = Math.Round(v_pmpp * v_irradiance / v_irradiance_ref * (1 + v_beta / 100 * (v_temperature - v_temperature_ref)), 3);
                    // Continuing the example: ln 800 / ln 1000 = 0.96769, so 30 * 0.96769 * 0.92 =
                    // 26.708 V. A Gref of 1 makes the denominator zero and gives an infinite or
                    // NaN result, not an exception.
                    v_umpp_cal = Math.Round((v_umpp * Math.Log(v_irradiance) / Math.Log(v_irradiance_ref)) * (1 + v_beta / 100 * (v_temperature - v_temperature_ref)), 3);
                    // Continuing the example: 176.64 / 26.708 = 6.614 A.
                    v_impp_cal = Math.Round(v_pmpp_cal / v_umpp_cal, 3);
                }
                else
                {
                    v_pmpp_cal = v_pmpp;
                    v_impp_cal = v_impp;
                    v_umpp_cal = v_umpp;
                }
                if (fg_sandia_struct.use_ff == true)
                {
                    // Isc is 110% of the calculated Impp. 1.10f is a float literal widened to
                    // double, so the factor is about 1.1000000238 rather than exactly 1.1.
                    v_isc = v_impp_cal * 1.10f;
                    if (fg_sandia_struct.enable_advanced == true)
                    {
                        // Uses the entered umpp and impp, not the calculated ones, and v_ff keeps
                        // the entered ff. Non-advanced example: 30 V, 8 A and ff 0.75 give Isc
                        // about 8.8 and Uoc = 240 / 8.8 / 0.75 = 36.364.
                        v_uoc = (v_umpp * v_impp) / v_isc / fg_sandia_struct.ff * (fg_sandia_struct.irradiance / fg_sandia_struct.irradiance_ref);
                    }
                    else
                    {
                        v_uoc = (v_umpp * v_impp) / v_isc / fg_sandia_struct.ff;
                    }
                }
                else
                {
                    v_uoc = (double)Convert.ToDouble(fg_sandia_struct.uoc);
                    v_isc = (double)Convert.ToDouble(fg_sandia_struct.isc);
                    // FF is derived from the entered values and rounded to 4 decimals: 240 / (37 *
                    // 8.7) = 0.745573, stored as 0.7456. A uoc or isc of zero yields Infinity
                    // rather than an exception.
                    v_ff = (double)Convert.ToDouble(Math.Round((v_umpp * v_impp) / (v_uoc * v_isc), 4));
                }
                // All six results are written back before any label or device update, because the
                // pushes below read them from the struct.
                fg_sandia_struct.calculated_umpp = (float)v_umpp_cal;
                fg_sandia_struct.calculated_impp = (float)v_impp_cal;
                fg_sandia_struct.calculated_pmpp = (float)v_pmpp_cal;
                fg_sandia_struct.calculated_ff = (float)v_ff;
                fg_sandia_struct.calculated_uoc = (float)v_uoc;
                fg_sandia_struct.calculated_isc = (float)v_isc;
                string v_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_sandia_struct.calculated_umpp);
                label_sandia_umpp_calculated.Text = v_str;
                v_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_sandia_struct.calculated_impp);
                label_sandia_impp_calculated.Text = v_str;
                v_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_sandia_struct.calculated_pmpp);
                label_sandia_pmpp_calculated.Text = v_str;
                v_str = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.calculated_ff);
                label_sandia_ff_calculated.Text = v_str;
                v_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_sandia_struct.calculated_uoc);
                label_sandia_uoc_calculated.Text = v_str;
                v_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_sandia_struct.calculated_isc);
                label_sandia_isc_calculated.Text = v_str;
                // Each calculated value is sent separately, in this order, to every checked,
                // connected device.
                fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.CALCULATED_UOC);
                fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.CALCULATED_ISC);
                fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.CALCULATED_UMPP);
                fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.CALCULATED_IMPP);
                fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.CALCULATED_PMPP);
                fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.CALCULATED_FF);
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_sandia_calculate_result() exception!");
            }
        }

        /// <summary>
        /// With use_ff set, Uoc and Isc are computed, so their boxes are disabled and the FF box is
        /// enabled; without it, the reverse.
        /// </summary>
        private void fg_sandia_enable_uoc_isc_ff()
        {
            textBox_sandia_uoc.Enabled = !((fg_sandia_struct.use_ff == true) ? true : false);
            textBox_sandia_isc.Enabled = !((fg_sandia_struct.use_ff == true) ? true : false);
            textBox_sandia_ff.Enabled = (fg_sandia_struct.use_ff == true) ? true : false;
        }

        /// <summary>
        /// The five advanced inputs follow enable_advanced directly; the outputs only use them when
        /// that flag is set.
        /// </summary>
        private void fg_sandia_enable_advanced_parameters()
        {
            textBox_sandia_irradiance_ref.Enabled = fg_sandia_struct.enable_advanced;
            textBox_sandia_temperature_ref.Enabled = fg_sandia_struct.enable_advanced;
            textBox_sandia_irradiance.Enabled = fg_sandia_struct.enable_advanced;
            textBox_sandia_temperature.Enabled = fg_sandia_struct.enable_advanced;
            textBox_sandia_beta.Enabled = fg_sandia_struct.enable_advanced;
        }

        #region "Textbox"
        /// <summary>
        /// Lets through control keys, digits, '.' and ','. Repeated separators are not blocked, so
        /// text like "1,2,3" reaches the parser and is rolled back there.
        /// </summary>
        private void textBox_sandia_uoc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only allow control (like backspace) and numbers
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                e.KeyChar != '.' && e.KeyChar != ',')
                e.Handled = true;
        }

        /// <summary>
        /// Also allows '-', so beta can be negative; the minus can be typed anywhere, and a
        /// misplaced one fails parsing and reverts.
        /// </summary>
        private void textBox_sandia_beta_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only allow control (like backspace) and numbers
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                e.KeyChar != '.' && e.KeyChar != ',' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter commits the value; SuppressKeyPress stops the Return key from also producing a
        /// KeyPress on the text box.
        /// </summary>
        private void textBox_sandia_uoc_KeyDown(object sender, KeyEventArgs e)
        {
            // Check if the Enter is pressed
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.UOC);
            }
        }

        /// <summary>
        /// Pressing Enter and then leaving commits twice; the second pass finds the value
        /// unchanged, skips recalculation, but pushes it again.
        /// </summary>
        private void textBox_sandia_uoc_Leave(Object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.UOC);
        }

        private void textBox_sandia_isc_KeyDown(object sender, KeyEventArgs e)
        {
            // Check if the Enter is pressed
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.ISC);
            }
        }

        private void textBox_sandia_isc_Leave(Object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.ISC);
        }

        /// <summary>
        /// Same Enter-to-commit pattern as the Uoc box, committing Umpp.
        /// </summary>
        private void textBox_sandia_umpp_KeyDown(object sender, KeyEventArgs e)
        {
            // Check if the Enter is pressed
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.UMPP);
            }
        }

        private void textBox_sandia_umpp_Leave(Object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.UMPP);
        }

        private void textBox_sandia_impp_KeyDown(object sender, KeyEventArgs e)
        {
            // Check if the Enter is pressed
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.IMPP);
            }
        }

        private void textBox_sandia_impp_Leave(Object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.IMPP);
        }

        private void textBox_sandia_ff_KeyDown(object sender, KeyEventArgs e)
        {
            // Check if the Enter is pressed
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.FF);
            }
        }

        private void textBox_sandia_ff_Leave(Object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.FF);
        }

        /// <summary>
        /// Same Enter-to-commit pattern, for the reference irradiance, which runs its two-stage
        /// check.
        /// </summary>
        private void textBox_sandia_irradiance_ref_KeyDown(object sender, KeyEventArgs e)
        {
            // Check if the Enter is pressed
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.IRRAD_REF);
            }
        }

        private void textBox_sandia_irradiance_ref_Leave(Object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.IRRAD_REF);
        }

        private void textBox_sandia_temperature_ref_KeyDown(object sender, KeyEventArgs e)
        {
            // Check if the Enter is pressed
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.TEMPERA_REF);
            }
        }

        private void textBox_sandia_temperature_ref_Leave(Object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.TEMPERA_REF);
        }

        private void textBox_sandia_irradiance_KeyDown(object sender, KeyEventArgs e)
        {
            // Check if the Enter is pressed
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.IRRAD);
            }
        }

        private void textBox_sandia_irradiance_Leave(Object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.IRRAD);
        }

        /// <summary>
        /// Same Enter-to-commit pattern, for the working temperature.
        /// </summary>
        private void textBox_sandia_temperature_KeyDown(object sender, KeyEventArgs e)
        {
            // Check if the Enter is pressed
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.TEMPERA);
            }
        }

        private void textBox_sandia_temperature_Leave(Object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.TEMPERA);
        }

        private void textBox_sandia_beta_KeyDown(object sender, KeyEventArgs e)
        {
            // Check if the Enter is pressed
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.BETA);
            }
        }

        private void textBox_sandia_beta_Leave(Object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.BETA);
        }
        #endregion
        #region "CheckBox"
        /// <summary>
        /// Toggles between entering Uoc and Isc and deriving them from FF, refreshes the enabled
        /// boxes and recomputes. The recalculation sends the calculated values before USE_FF itself
        /// is pushed.
        /// </summary>
        private void checkBox_sandia_use_ff_CheckedChanged(Object sender, EventArgs e)
        {
            // While this guard returns, the struct keeps its old use_ff even though the check box
            // already shows the new state.
            if (multi_timer_first_tick == true) { return; } // [DEBUG] Avoid was triggered by being called from Custom Close Form(); fg_controller_full.ClearData() to clear all grid
            fg_sandia_struct.use_ff = checkBox_sandia_use_ff.Checked;
            fg_sandia_enable_uoc_isc_ff();
            fg_sandia_calculate_result();
            fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.USE_FF);
        }

        /// <summary>
        /// Switches the irradiance and temperature correction on or off; the recalculation runs
        /// first, so devices get the new calculated values before ENABLE_ADVANCED.
        /// </summary>
        private void checkBox_sandia_enable_advanced_CheckedChanged(Object sender, EventArgs e)
        {
            // The same first-tick guard as the use_ff check box; a change during it is not stored
            // in fg_sandia_struct.
            if (multi_timer_first_tick == true) { return; }
            fg_sandia_struct.enable_advanced = checkBox_sandia_enable_advanced.Checked;
            fg_sandia_enable_advanced_parameters();
            fg_sandia_calculate_result();
            fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.ENABLE_ADVANCED);
        }
        #endregion
    }
}
