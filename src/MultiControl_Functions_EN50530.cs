/*
 * Supports the multi-device EN50530 SAS test in the MultiControl form. It checks the selected
 * devices against their nominal ratings, reads a semicolon- or comma-separated dynamic profile
 * into parallel per-row lists, expands each row into timed irradiance steps, and writes one CSV
 * report per selected device. The multi_50530_sas_dynamic_* lists and
 * multi_50530_sas_dynamic_csv_file_total_line_number are shared state: the file reader fills them,
 * the step generator reads them and overwrites the duration entries, and the data grid and the
 * report print them. The reader must run before the generator, and the generator must run before
 * the grid or report show real durations. Selected devices are reached through
 * multi_50530_sas_device_index_array, whose position i matches item i of the device combo box, and
 * each method catches its own failures, logs them and returns false instead of throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        //20210610 Multi - SAS
        bool multi_50530_sas_check_input_nominal()
        {
            // Returns true only when every selected device can supply the configured values. The
            // largest static Umpp is divided by ffu_static and impp_static by ffi_static, and the
            // dynamic values are divided by their dynamic counterparts; each result is compared
            // with the device's nominal voltage or current. Example: a largest static Umpp of 500
            // V with ffu_static 0.8 needs 625 V, so a 600 V device makes the method return false.
            // With no selected device the loop never runs and the result is true; an exception
            // gives false.
            try
            {
                // Set to true as soon as any required value exceeds a nominal rating; it is never
                // cleared, and the method returns false right after the device that set it.
                bool fg_sas_range_valid = false;
                int index = 0;
                float device_nom_volt = 0.0f;
                float device_nom_current = 0.0f;
                float device_nom_power = 0.0f;

                // The static voltage check uses the largest static Umpp from
                // multi_sas_get_max_static_ump, while the dynamic check uses the single
                // umpp_dynamic value.
                float max_static_umpp = multi_sas_get_max_static_ump();

                // Float division: a zero ffu or ffi with a positive numerator gives positive
                // infinity, which exceeds any nominal rating and fails the check instead of
                // throwing.
                float static_volt = max_static_umpp / fg_sas_struct.ffu_static;
                float static_current = fg_sas_struct.impp_static / fg_sas_struct.ffi_static;
                float dynamic_volt = fg_sas_struct.umpp_dynamic / fg_sas_struct.ffu_dynamic;
                float dynamic_current = fg_sas_struct.impp_dynamic / fg_sas_struct.ffi_dynamic;

                for (int counter = 0; counter < comboBox_sas_select_device.Items.Count; counter++)
                {
                    // Maps the combo box position to the device index used by
                    // GlobalVar.mDeviceInfo; the array must hold at least as many entries as the
                    // combo box has items.
                    index = multi_50530_sas_device_index_array[counter];

                    device_nom_volt = GlobalVar.mDeviceInfo.getNominalVoltage(index);
                    device_nom_current = GlobalVar.mDeviceInfo.getNominalCurrent(index);
                    device_nom_power = GlobalVar.mDeviceInfo.getNominalPower(index);

                    // Strict greater-than, so a required value exactly equal to the nominal rating
                    // still passes.
                    if (static_volt > device_nom_volt) fg_sas_range_valid = true;
                    if (static_current > device_nom_current) fg_sas_range_valid = true;
                    if (dynamic_volt > device_nom_volt) fg_sas_range_valid = true;
                    if (dynamic_current > device_nom_current) fg_sas_range_valid = true;

                    if (fg_sas_range_valid)
                    {
                        return false;
                    }
                }

                return true;

            }
            catch
            {
                // Any exception counts as a failed check, so callers see the same false as for an
                // out-of-range value.
                Debug.WriteLine("### Multi ### multi_50530_sas_check_input_nominal() exception!");
                return false;
            }
        }

        //20210610 Multi - SAS
        bool multi_50530_sas_device_stop_by_error()
        {
            // Returns true as soon as any selected device reports is_stopped_by_error. It returns
            // false when none does, when no device is selected, or when reading a status throws.
            bool ret = false;

            try
            {
                for (int counter = 0; counter < comboBox_sas_select_device.Items.Count; counter++)
                {
                    // Status is fetched fresh from GlobalVar.mDeviceInfo for each device on every
                    // call, so the result reflects the latest stored status.
                    FgSasTestStatus status = GlobalVar.mDeviceInfo.fg_sas_get_test_status_struct(multi_50530_sas_device_index_array[counter]);

                    ret = status.is_stopped_by_error;

                    if (ret)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_device_stop_by_error() exception!");
                return false;
            }
        }



        //20210611 Multi - SAS user input
        void button_sas_create_report_Click(object sender, EventArgs e)
        {
            // Writes one CSV report per selected device into the function_gen folder under
            // USER_PUBLIC_DOC, then shows one confirmation naming that folder. Each report holds a
            // title, a device identity and firmware line, the date, an eight-row static table and
            // one dynamic row per loaded profile line.
            try
            {
                // With no selected device nothing is written and no confirmation is shown.
                if (comboBox_sas_select_device.Items.Count == 0)
                {
                    Debug.WriteLine("### Multi ### Does not check any device for test report!");
                    return;
                }

                // Report columns are always separated by semicolons, whatever separator the loaded
                // profile file used.
                string csv_seperator = ";";
                string path = "";

                string line_empty = "        ";
                string line1 = "EN50530 Test Report";
                string line2 = "EN50530 Static Test Result";
                string line3 = "EN50530 Dynamic Test Result";
                string dynamic_head = "From-To(W/m2)" + csv_seperator + "Cycles" + csv_seperator + "Ramp Up(s)" + csv_seperator + "Dwell High(s)" + csv_seperator + "Ramp Down(s)" + csv_seperator + "Dwell Low(s)" + csv_seperator + "Duration(s)" + csv_seperator + "MPPT Eff(%)" + csv_seperator + "Meas. Energy(Wh)";
                // The first cell is blank padding, so the three Umpp columns line up above the
                // Power row and the percentage rows that follow.
                string static_head = line_empty + csv_seperator + "efficiency of Umpp(max)" + csv_seperator + "efficiency of Umpp(nom)" + csv_seperator + "efficiency of Umpp(min)";
                string line_static_head = "";

                // Fixed text, appended as the last cell of every device line.
                string release_version = "EA Power Control - V2.25";
                string manufacturer = "";
                string model = "";
                string serial_number = "";
                string fw_ver_hmi = "";
                string fw_ver_ke = "";
                string fw_ver_dr = "";
                string line4 = "";
                string date_time = "";
                string timestamp = "";
                float user_max_efficiency = 0.0f;
                float user_nom_efficiency = 0.0f;
                float user_min_efficiency = 0.0f;
                string user_max_efficiency_string = "";
                string user_nom_efficiency_string = "";
                string user_min_efficiency_string = "";
                float test_max_efficiency = 0.0f;
                float test_nom_efficiency = 0.0f;
                float test_min_efficiency = 0.0f;
                string meas_max_eff = "";
                string meas_nom_eff = "";
                string meas_min_eff = "";
                string line_static_content = "";
                string from_to = "";
                string cycles = "";
                string rampUp = "";
                string dwellHigh = "";
                string rampDown = "";
                string dwellLow = "";
                string duration = "";
                string mppt_efficiency_string = "";
                string measure_energy_string = "";
                string line_dynamic_content = "";
                float eff = 0.0f;
                float energy = 0.0f;

                // Device-specific values are re-read on every pass. The dynamic profile columns
                // come from the shared lists, so every report shows the same profile rows.
                for (int counter = 0; counter < comboBox_sas_select_device.Items.Count; counter++)
                {
                    int index = multi_50530_sas_device_index_array[counter];

                    manufacturer = GlobalVar.mDeviceInfo.getManufacturer(index);
                    model = GlobalVar.mDeviceInfo.getModelName(index);
                    serial_number = GlobalVar.mDeviceInfo.getSerialNumber(index);

                    fw_ver_hmi = "(HMI): " + GlobalVar.mDeviceInfo.getFWVersion_HMI(index);
                    fw_ver_ke = "(KE): " + GlobalVar.mDeviceInfo.getFWVersion_KE(index);
                    fw_ver_dr = "(DR): " + GlobalVar.mDeviceInfo.getFWVersion_LT(index);

                    // The per-device parameter structure supplies the three static Umpp voltages
                    // for the header row and the enable flags that decide which result cells get
                    // filled.
                    FgSasParameters sas_para = GlobalVar.mDeviceInfo.fg_sas_get_parameter_structure(index);
                    user_max_efficiency = sas_para.umpp_max_static;
                    user_nom_efficiency = sas_para.umpp_nom_static;
                    user_min_efficiency = sas_para.umpp_min_static;
                    // These variables hold the static Umpp voltages, so they are passed to the
                    // formatting helper with the Voltage type and multi_50530_sas_nominal_voltage.
                    user_max_efficiency_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_50530_sas_nominal_voltage, user_max_efficiency);
                    user_nom_efficiency_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_50530_sas_nominal_voltage, user_nom_efficiency);
                    user_min_efficiency_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_50530_sas_nominal_voltage, user_min_efficiency);

                    line_static_head = "Power" + csv_seperator + user_max_efficiency_string + csv_seperator + user_nom_efficiency_string + csv_seperator + user_min_efficiency_string;

                    line4 = "Device: " + manufacturer + csv_seperator + model + csv_seperator + serial_number + csv_seperator + fw_ver_hmi + csv_seperator + fw_ver_ke + csv_seperator + fw_ver_dr + csv_seperator + release_version;
                    date_time = GlobalVar.get_date_time();

                    DateTime localDate = DateTime.Now;
                    // The timestamp runs from day to second, so two reports for the same serial
                    // number within one second map to the same path. The second one is then
                    // skipped by the existence check below.
                    timestamp = string.Format("{0:ddMMyyyy_HHmmss}", localDate);
                    // The function_gen folder is used as is, so the later File.Create call depends
                    // on it already existing; a failure there lands in the catch and ends the
                    // loop.
                    path = GlobalVar.USER_PUBLIC_DOC + "\\function_gen\\SAS_Test_Report_" + serial_number + "_" + timestamp + ".csv";

                    FgSasTestStatus sas_test_result = GlobalVar.mDeviceInfo.fg_sas_get_test_status_struct(index);

                    // An existing file is never overwritten. Only a debug line is written and the
                    // loop moves on to the next device, and the final confirmation is still shown.
                    if (!File.Exists(path))
                    {
                        // File.Create returns an open stream, which is disposed at once so the
                        // StreamWriter below can open the same path.
                        File.Create(path).Dispose();

                        using (TextWriter tw = new StreamWriter(path))
                        {
                            tw.WriteLine(line1);
                            tw.WriteLine("");            // Empty line
                            tw.WriteLine(line4);
                            tw.WriteLine(date_time);
                            tw.WriteLine("");            // Empty line

                            //Write static header and result
                            tw.WriteLine(line2);
                            tw.WriteLine(static_head);
                            tw.WriteLine(line_static_head);

                            // The static table always has eight rows, one per entry of
                            // GlobalVar.multi_50530_sas_static_percentage_array, and each row's
                            // label is that percentage followed by %.
                            for (int i = 0; i < 8; i++)
                            {
                                // Each cell starts as N/A and keeps that value unless this
                                // percentage row is enabled, that Umpp column is enabled and a
                                // real result is stored.
                                meas_max_eff = "N/A";
                                meas_nom_eff = "N/A";
                                meas_min_eff = "N/A";

                                if (sas_para.enable_percent_static[i])
                                {
                                    if (sas_para.enable_umpp_max_static)
                                    {
                                        // Columns 0, 1 and 2 of the result array hold the results
                                        // for the Umpp max, nom and min voltages of row i.
                                        test_max_efficiency = sas_test_result.static_test_result_efficiency_array[i, 0];

                                        // A stored value of 999.999 marks a cell with no measured
                                        // result, and it is written as N/A.
                                        if (999.999f != test_max_efficiency)
                                        {
                                            meas_max_eff = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, test_max_efficiency);
                                        }
                                    }

                                    if (sas_para.enable_umpp_nom_static)
                                    {
                                        test_nom_efficiency = sas_test_result.static_test_result_efficiency_array[i, 1];

                                        if (999.999f != test_nom_efficiency)
                                        {
                                            meas_nom_eff = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, test_nom_efficiency);
                                        }
                                    }

                                    if (sas_para.enable_umpp_min_static)
                                    {
                                        test_min_efficiency = sas_test_result.static_test_result_efficiency_array[i, 2];

                                        if (999.999f != test_min_efficiency)
                                        {
                                            meas_min_eff = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, test_min_efficiency);
                                        }
                                    }
                                }

                                // The row starts with the percentage label and then has the three
                                // result cells in max, nom, min order, matching static_head.
                                line_static_content = GlobalVar.multi_50530_sas_static_percentage_array[i].ToString() + "%" + csv_seperator + meas_max_eff + csv_seperator + meas_nom_eff + csv_seperator + meas_min_eff;

                                tw.WriteLine(line_static_content);
                            }

                            //Write dynamic header and result
                            tw.WriteLine();
                            tw.WriteLine(line3);
                            tw.WriteLine(dynamic_head);

                            // One row per loaded profile line. The duration is the value stored by
                            // the step generator, or 0 if the generator has not run for that line.
                            for (int i = 0; i < multi_50530_sas_dynamic_csv_file_total_line_number; i++)
                            {
                                // The range is written as From-To without spaces, unlike the grid,
                                // which uses " - ".
                                from_to = multi_50530_sas_dynamic_from_list[i].ToString() + "-" + multi_50530_sas_dynamic_to_list[i].ToString();
                                cycles = multi_50530_sas_dynamic_cycles_list[i].ToString();
                                rampUp = multi_50530_sas_dynamic_rampUp_list[i].ToString();
                                dwellHigh = multi_50530_sas_dynamic_dwellHigh_list[i].ToString();
                                rampDown = multi_50530_sas_dynamic_rampDown_list[i].ToString();
                                dwellLow = multi_50530_sas_dynamic_dwellLow_list[i].ToString();
                                duration = multi_50530_sas_dynamic_duration_list[i].ToString();

                                mppt_efficiency_string = "N/A";
                                measure_energy_string = "N/A";

                                // Results are printed only for lines enabled in this device's
                                // enable_test_dynamic; as in the static table, 999.999 is read as
                                // no value and written as N/A.
                                if (sas_para.enable_test_dynamic[i])
                                {
                                    energy = sas_test_result.dynamic_test_result_energy_array[i];
                                    eff = sas_test_result.dynamic_test_result_efficiency_array[i];

                                    if (999.999f != energy) measure_energy_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, energy);
                                    if (999.999f != eff) mppt_efficiency_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, eff);
                                }

                                line_dynamic_content = from_to + csv_seperator + cycles + csv_seperator + rampUp + csv_seperator + dwellHigh + csv_seperator + rampDown + csv_seperator + dwellLow + csv_seperator + duration + csv_seperator + mppt_efficiency_string + csv_seperator + measure_energy_string;

                                tw.WriteLine(line_dynamic_content);
                            }

                            tw.Close();
                        }
                    }
                    else
                    {
                        Debug.WriteLine("### Multi ### Test report file is already exist! " + path);
                    }
                }

                // Shown once after all devices, whether or not any file was actually written in
                // this call.
                MessageBox.Show(GlobalVar.language_fg_test_report_generate + " : " + GlobalVar.USER_PUBLIC_DOC + "\\function_gen");
            }
            catch
            {
                // An exception stops the remaining devices, and no confirmation is shown for those
                // already written.
                Debug.WriteLine("### Multi ### button_sas_create_report_Click() exception!");
            }
        }


        void button_sas_static_manual_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the manual parameter dialog modally for the currently selected device in
                // static mode (second argument true), passing the current static technology
                // choice.
                Multi_SAS_Manual sas_win = new Multi_SAS_Manual(multi_50530_sas_selected_device_index, true, fg_sas_struct.pv_tech_static);
                sas_win.ShowDialog();

                // Only when pv_tech_static is 0 are the seven static coefficients copied from the
                // device's stored parameter structure into fg_sas_struct. That way later checks
                // such as multi_50530_sas_check_input_nominal use the stored ffu_static and
                // ffi_static; for any other value fg_sas_struct is left unchanged.
                if (fg_sas_struct.pv_tech_static == 0)
                {
                    FgSasParameters sas_tmp = GlobalVar.mDeviceInfo.fg_sas_get_parameter_structure(multi_50530_sas_selected_device_index);
                    fg_sas_struct.ffu_static = sas_tmp.ffu_static;
                    fg_sas_struct.ffi_static = sas_tmp.ffi_static;
                    fg_sas_struct.cu_static = sas_tmp.cu_static;
                    fg_sas_struct.cr_static = sas_tmp.cr_static;
                    fg_sas_struct.cg_static = sas_tmp.cg_static;
                    fg_sas_struct.alpha_static = sas_tmp.alpha_static;
                    fg_sas_struct.beta_static = sas_tmp.beta_static;
                }

            }
            catch
            {
                Debug.WriteLine("### Multi ### button_sas_static_manual_Click() exception!");
            }
        }


        void button_sas_dynamic_manual_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the static handler but in dynamic mode (second argument false) with
                // pv_tech_dynamic.
                Multi_SAS_Manual sas_win = new Multi_SAS_Manual(multi_50530_sas_selected_device_index, false, fg_sas_struct.pv_tech_dynamic);
                sas_win.ShowDialog();

                // Only when pv_tech_dynamic is 0 are the seven dynamic coefficients copied back,
                // which feeds the ffu_dynamic and ffi_dynamic divisions in the nominal check.
                if (fg_sas_struct.pv_tech_dynamic == 0)
                {
                    FgSasParameters sas_tmp = GlobalVar.mDeviceInfo.fg_sas_get_parameter_structure(multi_50530_sas_selected_device_index);
                    fg_sas_struct.ffu_dynamic = sas_tmp.ffu_dynamic;
                    fg_sas_struct.ffi_dynamic = sas_tmp.ffi_dynamic;
                    fg_sas_struct.cu_dynamic = sas_tmp.cu_dynamic;
                    fg_sas_struct.cr_dynamic = sas_tmp.cr_dynamic;
                    fg_sas_struct.cg_dynamic = sas_tmp.cg_dynamic;
                    fg_sas_struct.alpha_dynamic = sas_tmp.alpha_dynamic;
                    fg_sas_struct.beta_dynamic = sas_tmp.beta_dynamic;
                }

            }
            catch
            {
                Debug.WriteLine("### Multi ### button_sas_dynamic_manual_Click() exception!");
            }
        }







        //20210618 Multi - SAS
        void multi_50530_sas_refresh_user_setting_ui_dynamic_datagridview()
        {
            // Rebuilds the dynamic table from the shared profile lists, with one row per loaded
            // line. The result columns 8 and 9 always start as N/A here.
            try
            {
                float duration = 0.0f;

                dataGridView_sas_dynamic.Rows.Clear();
                dataGridView_sas_dynamic.Refresh();
                // Turning AllowUserToAddRows on makes sure the new-row placeholder exists at
                // Rows[0], which is cloned as the template for every row. It is turned off again
                // afterwards, which removes the placeholder so users cannot add rows.
                dataGridView_sas_dynamic.AllowUserToAddRows = true;
                for (int i = 0; i < multi_50530_sas_dynamic_csv_file_total_line_number; i++)
                {
                    DataGridViewRow row = (DataGridViewRow)dataGridView_sas_dynamic.Rows[0].Clone();
                    // Column 0 shows whether the line is enabled, taken from
                    // fg_sas_struct.enable_test_dynamic, which must have at least as many entries
                    // as there are loaded lines.
                    row.Cells[0].Value = fg_sas_struct.enable_test_dynamic[i];
                    row.Cells[1].Value = multi_50530_sas_dynamic_from_list[i].ToString() + " - " + multi_50530_sas_dynamic_to_list[i].ToString();
                    row.Cells[2].Value = multi_50530_sas_dynamic_cycles_list[i].ToString();
                    row.Cells[3].Value = multi_50530_sas_dynamic_rampUp_list[i].ToString();
                    row.Cells[4].Value = multi_50530_sas_dynamic_dwellHigh_list[i].ToString();
                    row.Cells[5].Value = multi_50530_sas_dynamic_rampDown_list[i].ToString();
                    row.Cells[6].Value = multi_50530_sas_dynamic_dwellLow_list[i].ToString();
                    duration = multi_50530_sas_dynamic_duration_list[i];
                    // The duration is 0 until
                    // multi_50530_sas_dynamic_generate_setting_for_one_csv_line has stored the
                    // computed total for this line.
                    row.Cells[7].Value = duration.ToString();
                    row.Cells[8].Value = "N/A";
                    row.Cells[9].Value = "N/A";
                    dataGridView_sas_dynamic.Rows.Add(row);
                }

                dataGridView_sas_dynamic.AllowUserToAddRows = false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_refresh_user_setting_ui_dynamic_datagridview() exception!");
            }
        }





        //20210618 Multi - SAS
        string multi_50530_sas_dynamic_make_an_error_message(int index_num, string type)
        {
            string message = "";
            string i = index_num.ToString();

            // Result has the form "- " + row word + number + ": " + error text + " <" + type + ">
            // " + column word. Callers pass a 1-based row number and the localized column name.
            message = "- " + GlobalVar.language_general_row + " " + i + ": " + GlobalVar.language_general_value_error_in + " <" + type + "> " + GlobalVar.language_general_column;

            return message;
        }






        //20210618 Multi - SAS
        bool multi_50530_sas_dynamic_read_setting_from_file(string file_name)
        {
            // Loads a dynamic profile CSV into the shared per-column lists and returns true only
            // when every cell passed validation. The first line is skipped as a header, and
            // reading stops at the first empty line, at end of file, or once
            // SAS_DYNAMIC_TEST_MAX_NUM rows are kept. Each row needs at least seven fields: from,
            // to, cycles, ramp up, dwell high, ramp down and dwell low. Invalid cells are still
            // stored and only reported in a message box, so callers must act on the false result.
            bool is_error = false;
            string message = "";
            bool is_init = false;
            string csv_seperator = "";

            // Reset before anything else so that a new load never adds to the row count of an
            // earlier one.
            multi_50530_sas_dynamic_csv_file_total_line_number = 0;

            try
            {
                // The typed lists are cleared here and refilled below in row order, so index i in
                // every list refers to profile row i.
                multi_50530_sas_dynamic_from_list.Clear();
                multi_50530_sas_dynamic_to_list.Clear();
                multi_50530_sas_dynamic_cycles_list.Clear();
                multi_50530_sas_dynamic_rampUp_list.Clear();
                multi_50530_sas_dynamic_dwellHigh_list.Clear();
                multi_50530_sas_dynamic_rampDown_list.Clear();
                multi_50530_sas_dynamic_dwellLow_list.Clear();
                multi_50530_sas_dynamic_duration_list.Clear();

                List<string> listFrom = new List<string>();
                List<string> listTo = new List<string>();
                List<string> listCycles = new List<string>();
                List<string> listRampUp = new List<string>();
                List<string> listDwellHigh = new List<string>();
                List<string> listRampDown = new List<string>();
                List<string> listDwellLow = new List<string>();
                List<string> message_array = new List<string>();

                System.IO.StreamReader csv_reader = new System.IO.StreamReader(System.IO.File.OpenRead(file_name));
                // This first ReadLine consumes the header line, which is never parsed.
                string strLine = csv_reader.ReadLine();
                float temp_flo_1, temp_flo_2, temp_flo_3;
                int temp_int;

                while (!csv_reader.EndOfStream)
                {
                    strLine = csv_reader.ReadLine();

                    // An empty line ends the profile, so any later lines are ignored even if they
                    // hold data.
                    if (strLine == "")
                    {
                        Debug.WriteLine("### Multi ### SAS dynamic read empty line, break!");
                        break;
                    }

                    //The first time which is not empty string
                    if (!is_init)
                    {
                        is_init = true;

                        // The separator is decided once, from the first data line: comma when
                        // get_config_file_format returns true, otherwise semicolon. All later
                        // lines use the same separator.
                        if (GlobalVar.get_config_file_format(strLine)) csv_seperator = ",";
                        else csv_seperator = ";";
                    }

                    // A row with fewer than seven fields makes the indexing below throw, which the
                    // outer catch turns into a false result.
                    string[] values = strLine.Split(csv_seperator.ToCharArray());

                    //Check if it is comma or dot, replace it with correct symbol for decimal point
                    values[0] = values[0].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    values[1] = values[1].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    values[2] = values[2].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    values[3] = values[3].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    values[4] = values[4].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    values[5] = values[5].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    values[6] = values[6].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                    listFrom.Add(values[0]);
                    listTo.Add(values[1]);
                    listCycles.Add(values[2]);
                    listRampUp.Add(values[3]);
                    listDwellHigh.Add(values[4]);
                    listRampDown.Add(values[5]);
                    listDwellLow.Add(values[6]);

                    multi_50530_sas_dynamic_csv_file_total_line_number++;
                    // The check follows the increment, so the row that brings the count to
                    // SAS_DYNAMIC_TEST_MAX_NUM is kept and reading stops there; at most
                    // SAS_DYNAMIC_TEST_MAX_NUM rows are loaded.
                    if (multi_50530_sas_dynamic_csv_file_total_line_number >= GlobalVar.SAS_DYNAMIC_TEST_MAX_NUM)
                    {
                        Debug.WriteLine("### Multi ### Ignore lines greater than GlobalVar.SAS_DYNAMIC_TEST_MAX_NUM = {0}", GlobalVar.SAS_DYNAMIC_TEST_MAX_NUM);
                        break;
                    }
                }
                csv_reader.Close();



                // These temporaries are not reset per row. An empty cell is not parsed, so
                // whatever value the temporary already holds is appended again for that row.
                temp_flo_1 = 0.0f;
                temp_flo_2 = 0.0f;
                temp_flo_3 = 0.0f;


                // Each column is validated in its own pass. Every pass appends exactly one value
                // per row, valid or not, which keeps all lists the same length as the row count.
                for (int counter = 0; counter < multi_50530_sas_dynamic_csv_file_total_line_number; counter++)
                {
                    is_error = false;

                    try
                    {
                        if ("" != listFrom[counter])
                        {
                            temp_flo_2 = float.Parse(listFrom[counter]);
                            // To is parsed here only for the comparison; its own range check and
                            // storage happen in the next pass. A To cell that cannot be parsed
                            // therefore also flags the From column.
                            temp_flo_3 = float.Parse(listTo[counter]);

                            // From must lie between 0 and 1500 and below To. For example, From
                            // 1000 with To 200 is reported as an error in the From column.
                            if (temp_flo_2 > 1500.0f) is_error = true;
                            if (temp_flo_2 < 0.0f) is_error = true;
                            if (temp_flo_2 >= temp_flo_3) is_error = true;
                        }
                    }
                    catch
                    {
                        is_error = true;
                        Debug.WriteLine("### Multi ### Parsing listFrom exception!");
                    }

                    if (is_error)
                    {
                        message = multi_50530_sas_dynamic_make_an_error_message(counter + 1, GlobalVar.language_general_irradiation + " " + GlobalVar.language_general_from);
                        message_array.Add(message);
                    }
                    // Appended even when flagged, so the list length always equals the row count.
                    multi_50530_sas_dynamic_from_list.Add(temp_flo_2);
                }


                for (int counter = 0; counter < multi_50530_sas_dynamic_csv_file_total_line_number; counter++)
                {
                    is_error = false;

                    try
                    {
                        if ("" != listTo[counter])
                        {
                            temp_flo_1 = float.Parse(listTo[counter]);

                            // To must lie between 0 and 1500; its relation to From was already
                            // checked in the previous pass.
                            if (temp_flo_1 > 1500.0f) is_error = true;
                            if (temp_flo_1 < 0.0f) is_error = true;
                        }
                    }
                    catch
                    {
                        is_error = true;

                        Debug.WriteLine("### Multi ### Parsing listTo exception!");
                    }

                    if (is_error)
                    {
                        message = multi_50530_sas_dynamic_make_an_error_message(counter + 1, GlobalVar.language_general_irradiation + " " + GlobalVar.language_general_to);

                        message_array.Add(message);
                    }
                    multi_50530_sas_dynamic_to_list.Add(temp_flo_1);
                }


                temp_int = 0;
                for (int counter = 0; counter < multi_50530_sas_dynamic_csv_file_total_line_number; counter++)
                {
                    is_error = false;

                    try
                    {
                        if ("" != listCycles[counter])
                        {
                            // Cycles must be a whole number of at least 1. Text such as 2.5 fails
                            // int.Parse and is reported like a range error.
                            temp_int = int.Parse(listCycles[counter]);

                            if (temp_int < 1) is_error = true;
                        }
                    }
                    catch
                    {
                        is_error = true;

                        Debug.WriteLine("### Multi ### Parsing listCycles exception!");
                    }

                    if (is_error)
                    {
                        message = multi_50530_sas_dynamic_make_an_error_message(counter + 1, GlobalVar.language_general_cycles);

                        message_array.Add(message);
                    }
                    multi_50530_sas_dynamic_cycles_list.Add(temp_int);
                }


                for (int counter = 0; counter < multi_50530_sas_dynamic_csv_file_total_line_number; counter++)
                {
                    is_error = false;

                    try
                    {
                        if ("" != listRampUp[counter])
                        {
                            // Ramp up and ramp down share the range of 0 to 52428 s, while the
                            // dwell times only need to be non-negative.
                            temp_flo_1 = float.Parse(listRampUp[counter]);

                            if (temp_flo_1 > 52428.0f) is_error = true;       //Device supports max 52428s
                            if (temp_flo_1 < 0.0f) is_error = true;
                        }
                    }
                    catch
                    {
                        is_error = true;

                        Debug.WriteLine("### Multi ### Parsing listRampUp exception!");
                    }

                    if (is_error)
                    {
                        message = multi_50530_sas_dynamic_make_an_error_message(counter + 1, GlobalVar.language_general_ramp_up);

                        message_array.Add(message);
                    }
                    multi_50530_sas_dynamic_rampUp_list.Add(temp_flo_1);
                }



                for (int counter = 0; counter < multi_50530_sas_dynamic_csv_file_total_line_number; counter++)
                {
                    is_error = false;

                    try
                    {
                        if ("" != listDwellHigh[counter])
                        {
                            // No upper limit for dwell high; a large value only makes a single
                            // long step later.
                            temp_flo_1 = float.Parse(listDwellHigh[counter]);

                            if (temp_flo_1 < 0.0f) is_error = true;
                        }
                    }
                    catch
                    {
                        is_error = true;

                        Debug.WriteLine("### Multi ### Parsing listDwellHigh exception!");
                    }

                    if (is_error)
                    {
                        message = multi_50530_sas_dynamic_make_an_error_message(counter + 1, GlobalVar.language_general_dwell_high);

                        message_array.Add(message);
                    }
                    multi_50530_sas_dynamic_dwellHigh_list.Add(temp_flo_1);
                }



                for (int counter = 0; counter < multi_50530_sas_dynamic_csv_file_total_line_number; counter++)
                {
                    is_error = false;

                    try
                    {
                        if ("" != listRampDown[counter])
                        {
                            temp_flo_1 = float.Parse(listRampDown[counter]);

                            if (temp_flo_1 > 52428.0f) is_error = true;
                            if (temp_flo_1 < 0.0f) is_error = true;
                        }
                    }
                    catch
                    {
                        is_error = true;

                        Debug.WriteLine("### Multi ### Parsing listRampDown exception!");
                    }

                    if (is_error)
                    {
                        message = multi_50530_sas_dynamic_make_an_error_message(counter + 1, GlobalVar.language_general_ramp_down);

                        message_array.Add(message);
                    }
                    multi_50530_sas_dynamic_rampDown_list.Add(temp_flo_1);
                }



                for (int counter = 0; counter < multi_50530_sas_dynamic_csv_file_total_line_number; counter++)
                {
                    is_error = false;

                    try
                    {
                        if ("" != listDwellLow[counter])
                        {
                            temp_flo_1 = float.Parse(listDwellLow[counter]);

                            if (temp_flo_1 < 0.0f) is_error = true;
                        }
                    }
                    catch
                    {
                        is_error = true;

                        Debug.WriteLine("### Multi ### Parsing listDwellLow exception!");
                    }

                    if (is_error)
                    {
                        message = multi_50530_sas_dynamic_make_an_error_message(counter + 1, GlobalVar.language_general_dwell_low);

                        message_array.Add(message);
                    }
                    multi_50530_sas_dynamic_dwellLow_list.Add(temp_flo_1);
                }

                //20210618 Multi - SAS
                for (int counter = 0; counter < multi_50530_sas_dynamic_csv_file_total_line_number; counter++)
                {
                    // Every row gets a duration of 0 here.
                    // multi_50530_sas_dynamic_generate_setting_for_one_csv_line later overwrites
                    // entry i by index, which requires this placeholder to exist.
                    temp_flo_1 = 0.0f;
                    multi_50530_sas_dynamic_duration_list.Add(temp_flo_1);
                }


                // At most ten error lines are listed. Example: with 13 errors the first ten are
                // shown, plus a line giving the total of 13. With exactly 10 no total line is
                // added, because the check needs errors left over.
                if (message_array.Count != 0)
                {
                    int i = 0;
                    string messageBox = "";

                    for (int counter = 0; counter < message_array.Count; counter++)
                    {
                        messageBox = messageBox + message_array[counter] + "\r\n";
                        i++;

                        if ((i >= 10) && (i < message_array.Count))
                        {
                            messageBox = messageBox + "More errors found! Total number of errors: " + message_array.Count.ToString() + "\r\n";
                            break;
                        }
                    }

                    MessageBox.Show(messageBox);


                    // False here means the lists are filled but contain flagged values; the caller
                    // decides whether to keep them.
                    return false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi #### multi_50530_sas_dynamic_read_setting_from_file() exception!");
                return false;
            }
        }




        //20210618 Multi - SAS
        bool multi_50530_sas_dynamic_generate_setting_for_one_csv_line(int line_number_index)
        {
            // Expands profile row line_number_index into irradiance steps at 25 °C, appended to
            // GlobalVar.multi_50530_sas_dynamic_et_para_list_array[line_number_index], and stores
            // the row's total time in the duration list. The sequence is a settle step at From,
            // then for each cycle a ramp up in one-second steps, a dwell at To, a ramp down in
            // one-second steps and a dwell at From. The target list is not cleared here;
            // multi_50530_sas_dynamic_generate_setting_from_csv clears it first.
            try
            {
                float fromData, toData, rampUpData, dwellHighData, rampDownData, dwellLowData;
                int cyclesData;

                fromData = multi_50530_sas_dynamic_from_list[line_number_index];
                toData = multi_50530_sas_dynamic_to_list[line_number_index];
                cyclesData = multi_50530_sas_dynamic_cycles_list[line_number_index];
                rampUpData = multi_50530_sas_dynamic_rampUp_list[line_number_index];
                dwellHighData = multi_50530_sas_dynamic_dwellHigh_list[line_number_index];
                rampDownData = multi_50530_sas_dynamic_rampDown_list[line_number_index];
                dwellLowData = multi_50530_sas_dynamic_dwellLow_list[line_number_index];

                float total_pulse_time_s = 0.0f;
                float duration_total_test_time = rampUpData + dwellHighData + rampDownData + dwellLowData;
                // A row whose four times are all zero is rejected with a message naming the
                // 1-based line.
                if (0.0f == duration_total_test_time)
                {
                    int line_index = line_number_index + 1;
                    string msg = "SAS time error! Total time is 0! Line index = " + line_index.ToString();
                    MessageBox.Show(msg);
                    return false;
                }


                // Times are scaled to tenths of a second and truncated, and each must be a
                // multiple of 5 tenths, that is of 0.5 s. Example: 1.5 s gives 15 and passes,
                // while 1.2 s gives 12 and fails.
                int rampUp_int = (int)(rampUpData * 10.0f);
                int dwellHigh_int = (int)(dwellHighData * 10.0f);
                int rampDown_int = (int)(rampDownData * 10.0f);
                int dwellLow_int = (int)(dwellLowData * 10.0f);

                bool fg_sas_error_ignore = false;
                if ((rampUp_int % 5) != 0)
                {
                    Debug.WriteLine("### Multi #### SAS RampUp time error! line_number_index = {0}", line_number_index);
                    fg_sas_error_ignore = true;
                }
                if ((dwellHigh_int % 5) != 0)
                {
                    Debug.WriteLine("### Multi #### SAS DwellHigh time error! line_number_index = {0}", line_number_index);
                    fg_sas_error_ignore = true;
                }
                if ((rampDown_int % 5) != 0)
                {
                    Debug.WriteLine("### Multi #### SAS RampDown time error! line_number_index = {0}", line_number_index);
                    fg_sas_error_ignore = true;
                }
                if ((dwellLow_int % 5) != 0)
                {
                    Debug.WriteLine("### Multi #### SAS DwellLow time error! line_number_index = {0}", line_number_index);
                    fg_sas_error_ignore = true;
                }
                // All four times are logged first, then any misaligned one rejects the whole row
                // with a single message.
                if (fg_sas_error_ignore)
                {
                    MessageBox.Show(GlobalVar.language_fg_error_sas_dynamic_time_500ms);
                    return false;
                }


                //Append First line: SettleTime
                int index = 1;
                // Step indexes start at 1 and grow by one for every appended step across all
                // cycles. The first step holds From for settle_time_dynamic seconds, converted to
                // milliseconds.
                SasDynamicEtParameters tmp = new SasDynamicEtParameters();
                tmp.index = index; index++;
                tmp.irradition = fromData;
                tmp.temperature = 25.0f;
                tmp.dwell_time_ms = fg_sas_struct.settle_time_dynamic * 1000;
                GlobalVar.multi_50530_sas_dynamic_et_para_list_array[line_number_index].Add(tmp);
                total_pulse_time_s += fg_sas_struct.settle_time_dynamic;

                int number_of_cycles_rampUp = 0;
                float pulse_time = 0.0f;
                // diff is To minus From; validation requires From below To, so diff is positive
                // for rows that passed it.
                float diff = toData - fromData;
                float slope = 0.0f;

                float currRampUpValue = 0.0f;
                float currRampDownValue = 0.0f;

                for (int counter = 0; counter < cyclesData; counter++)
                {
                    if (rampUpData > 0.0f)
                    {
                        // slope is the irradiance change per second, and pulse_time equals
                        // rampUpData, so the ramp gets one 1000 ms step per whole second. Example:
                        // From 200, To 1000 and ramp up 2.5 s give slope 320 and steps at 520 and
                        // 840, followed by the remainder step below.
                        slope = diff / rampUpData;
                        pulse_time = diff / slope;
                        number_of_cycles_rampUp = (int)pulse_time;

                        for (int i = 1; i <= number_of_cycles_rampUp; i++)
                        {
                            tmp = new SasDynamicEtParameters();
                            tmp.index = index; index++;
                            tmp.irradition = fromData + slope * i;
                            // Holds the last whole-second value for the remainder check below; it
                            // is not reset between cycles.
                            currRampUpValue = fromData + slope * i;
                            tmp.temperature = 25.0f;
                            tmp.dwell_time_ms = 1000;
                            GlobalVar.multi_50530_sas_dynamic_et_para_list_array[line_number_index].Add(tmp);
                            total_pulse_time_s += 1.0f;
                        }

                        //append remainder timeframe
                        if (currRampUpValue < toData)
                        {
                            SasDynamicEtParameters rampUpDummy = new SasDynamicEtParameters();
                            float remain_diff = toData - currRampUpValue;
                            float remain_time_ms = remain_diff * 1000.0f / slope;
                            int remain_time_int = (int)remain_time_ms;

                            if (0 != remain_time_int)
                            {
                                rampUpDummy.index = index; index++;
                                rampUpDummy.irradition = toData;
                                rampUpDummy.temperature = 25.0f;
                                rampUpDummy.dwell_time_ms = remain_time_int;
                                GlobalVar.multi_50530_sas_dynamic_et_para_list_array[line_number_index].Add(rampUpDummy);
                                if (remain_time_int < 500) Debug.WriteLine("### Multi #### Error! UP: index = {0}, time = {1}", rampUpDummy.index, remain_time_int);
                            }
                        }
                    }
                    else Debug.WriteLine("### Multi #### Ignore rampUp calculation, rampUp time = {0}", rampUpData);

                    //Append DwellHigh
                    if (dwellHighData > 0.0f)
                    {
                        SasDynamicEtParameters tmp2 = new SasDynamicEtParameters();
                        tmp2.index = index; index++;
                        tmp2.irradition = toData;
                        tmp2.temperature = 25.0f;
                        // Dwell seconds become truncated milliseconds in one step at To; for
                        // example, 2.5 s gives a single 2500 ms step.
                        tmp2.dwell_time_ms = (int)(dwellHighData * 1000.0f);
                        GlobalVar.multi_50530_sas_dynamic_et_para_list_array[line_number_index].Add(tmp2);
                        total_pulse_time_s += dwellHighData;
                    }
                    else Debug.WriteLine("### Multi #### Ignore dwellHigh calculation, dwellHigh time = {0}", dwellHighData);


                    if (rampDownData > 0.0f)
                    {
                        // Ramp down mirrors ramp up, going from To toward From with its own slope.
                        // With To 1000, From 200 and ramp down 2.5 s, the steps are 680 and 360,
                        // then a 500 ms step at From.
                        slope = diff / rampDownData;
                        pulse_time = diff / slope;
                        number_of_cycles_rampUp = (int)pulse_time;

                        for (int i = 1; i <= number_of_cycles_rampUp; i++)
                        {
                            tmp = new SasDynamicEtParameters();
                            tmp.index = index; index++;
                            tmp.irradition = toData - slope * i;
                            currRampDownValue = toData - slope * i;
                            tmp.temperature = 25.0f;
                            tmp.dwell_time_ms = 1000;
                            GlobalVar.multi_50530_sas_dynamic_et_para_list_array[line_number_index].Add(tmp);
                            total_pulse_time_s += 1.0f;
                        }

                        //append remainder timeframe
                        if (currRampDownValue > fromData)
                        {
                            SasDynamicEtParameters rampDownDummy = new SasDynamicEtParameters();
                            float remain_diff = currRampDownValue - fromData;
                            float remain_time_ms = remain_diff * 1000.0f / slope;
                            int remain_time_int = (int)remain_time_ms;

                            if (0 != remain_time_int)
                            {
                                rampDownDummy.index = index; index++;
                                rampDownDummy.irradition = fromData;
                                rampDownDummy.temperature = 25.0f;
                                rampDownDummy.dwell_time_ms = remain_time_int;
                                GlobalVar.multi_50530_sas_dynamic_et_para_list_array[line_number_index].Add(rampDownDummy);
                                if (remain_time_int < 500) Debug.WriteLine("### Multi #### Error! DOWN: index = {0}, time = {1}", rampDownDummy.index, remain_time_int);
                            }
                        }
                    }
                    else Debug.WriteLine("### Multi #### Ignore rampDown calculation, rampDown time = {0}", rampDownData);


                    if (dwellLowData > 0.0f)
                    {
                        SasDynamicEtParameters tmp3 = new SasDynamicEtParameters();
                        tmp3.index = index; index++;
                        tmp3.irradition = fromData;
                        tmp3.temperature = 25.0f;
                        // Dwell low holds From as one step, converted to milliseconds the same way
                        // as dwell high.
                        tmp3.dwell_time_ms = (int)(dwellLowData * 1000.0f);
                        GlobalVar.multi_50530_sas_dynamic_et_para_list_array[line_number_index].Add(tmp3);
                        total_pulse_time_s += dwellLowData;
                    }
                    else Debug.WriteLine("### Multi #### Ignore dwellLow calculation, dwellLow time = {0}", dwellLowData);

                    //Some datas in csv file will cost memory, so limit the index number
                    if (GlobalVar.multi_50530_sas_dynamic_et_para_list_array[line_number_index].Count > 100000)
                    {
                        string msg = "User select csv file line index " + line_number_index.ToString() + " generates more than 100000 settings!";
                        Debug.WriteLine("### Multi #### " + msg);
                        MessageBox.Show(msg);
                        return false;
                    }
                }

                // Stored in seconds: the settle time plus one second for each whole-second ramp
                // step plus every dwell, summed over all cycles.
                multi_50530_sas_dynamic_duration_list[line_number_index] = total_pulse_time_s;


                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi #### multi_50530_sas_dynamic_generate_setting_for_one_csv_line() exception!");
                return false;
            }

        }




        //20210618 Multi - SAS
        bool multi_50530_sas_dynamic_generate_setting_from_csv()
        {
            // Rebuilds the step lists for every loaded profile row, in row order, from the lists
            // filled by multi_50530_sas_dynamic_read_setting_from_file. It returns false when
            // nothing is loaded or a row fails. Rows before the failing one stay generated, and
            // rows after it keep empty lists.
            try
            {
                bool bytes_validity;

                if (0 == multi_50530_sas_dynamic_csv_file_total_line_number)
                {
                    Debug.WriteLine("### Multi ### multi_50530_sas_dynamic_csv_file_total_line_number = 0!");
                    return false;
                }


                // Only the lists of loaded rows are cleared. This must come first because the
                // per-row generator only appends.
                for (int i = 0; i < multi_50530_sas_dynamic_csv_file_total_line_number; i++)
                    GlobalVar.multi_50530_sas_dynamic_et_para_list_array[i].Clear();




                for (int i = 0; i < multi_50530_sas_dynamic_csv_file_total_line_number; i++)
                {
                    // Processes pending UI messages between rows so the window stays responsive
                    // and a cancel action can set fg_din_en_50530_loading_cancel.
                    Application.DoEvents();
                    if (fg_din_en_50530_loading_cancel)
                    {
                        Debug.WriteLine("### Multi ### User abort SAS dynamic data loading!");
                        // Cancelling returns true, the same as success, and leaves the remaining
                        // rows without steps; to tell the two apart, read the cancel flag.
                        return true;
                    }

                    bytes_validity = multi_50530_sas_dynamic_generate_setting_for_one_csv_line(i);

                    // The first failing row stops generation; that row has already shown its own
                    // message or logged its exception.
                    if (false == bytes_validity)
                    {
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi #### multi_50530_sas_dynamic_generate_setting_from_csv() exception!");
                return false;
            }
        }

    }
}
