/*
 * Handles saving and loading the MPPT 4 user curve, showing the MPPT user curve result, the hover
 * images of the MPPT start and stop picture boxes, and the checks run on the selected devices
 * before a waveform setup is used. The curve is the 100-value fg_mppt4_voltage array, written one
 * value per line and replaced only when a whole file passes. Each check walks dataGridView_multi
 * the same way: stop at the first untagged row, skip the 9999 tag and disconnected devices, and
 * test only rows whose first cell is checked. The checks return false on the first failing device,
 * usually after a message box, and any exception also gives false.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Management;
using System.Threading;
using Microsoft.VisualBasic;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Lets the user pick a target file and writes the 100 MPPT 4 curve values to it, one per
        /// line. The dialog's start folder and name come from the stored file name: public
        /// documents when none is stored, its folder and name when the file still exists, and only
        /// its folder when the file is gone.
        /// </summary>
        private void button_mppt4_save_to_file_Click(object sender, EventArgs e)
        {
            // Kept so the catch can put the stored name back when writing fails.
            string previous_file_name = fg_mppt4_user_curve_voltage_value_file_name;
            try
            {
                string str1 = "";
                if ("" == fg_mppt4_user_curve_voltage_value_file_name)
                {
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_mppt4_user_curve_voltage_value_file_name))
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_mppt4_user_curve_voltage_value_file_name);
                    saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_mppt4_user_curve_voltage_value_file_name);
                }
                else
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_mppt4_user_curve_voltage_value_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }

                // Cancelling leaves both the file and the stored name untouched.
                if (saveFileDialog_arbitrary.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Stream stream;
                    // OpenFile creates or opens the chosen file, and the stream is closed at once
                    // because the file is rewritten by path below; a null stream is only logged.
                    if ((stream = saveFileDialog_arbitrary.OpenFile()) != null)
                        stream.Close();
                    else
                        Debug.WriteLine("### Multi ### MPPT 4 user curve voltage save file error!");

                    // The name is remembered before writing; the catch puts the previous one back
                    // if the write below throws.
                    fg_mppt4_user_curve_voltage_value_file_name = saveFileDialog_arbitrary.FileName;
                    // File.Create empties any earlier content, and its handle is disposed before
                    // the StreamWriter opens the same path, so the two never hold the file at the
                    // same time.
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();
                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // Exactly 100 lines are written, matching the 100 lines the loader reads
                        // back; each value is formatted by ToString with the current culture's
                        // number format.
                        for (int i = 0; i < 100; i++)
                        {
                            str1 = fg_mppt4_voltage[i].ToString();
                            tw.WriteLine(str1);
                        }
                        tw.Close();
                    }

                }
            }
            catch (Exception ex)
            {
                // Failures in the dialog or the write, such as a locked or read-only target, end
                // here; the previous name is restored and the exception text is shown.
                Debug.WriteLine("### Multi ### button_mppt4_save_to_file_Click() exception!");
                fg_mppt4_user_curve_voltage_value_file_name = previous_file_name;
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Reads 100 lines from file_name as MPPT 4 curve values and copies them into
        /// fg_mppt4_voltage, returning true, only if every line parses and none is above
        /// multi_nominal_voltage. Out-of-range lines are collected and shown together in a
        /// Seq_File_Error dialog. A parse error or a file with fewer than 100 lines ends in the
        /// general load error message instead. Whenever false is returned, the live array keeps its
        /// previous values.
        /// </summary>
        private bool fg_mppt4_load_user_curve_voltage_from_file(string file_name)
        {
            float tempFloat = 0.0f;
            string strLine = "";
            string strErrLine = "";
            List<string> loadArbRepeatedErrors = new List<string>();
            loadArbRepeatedErrors.Clear();
            // Staging buffer, so a rejected file never leaves fg_mppt4_voltage partly overwritten.
            float[] tempVoltage = new float[100];

            // Opened outside the try, so a missing or unreadable file throws to the caller instead
            // of reaching the catch below; button_mppt4_load_from_file_Click catches it.
            StreamReader sr = new StreamReader(File.OpenRead(file_name));

            try
            {
                for (int i = 0; i < 100; i++)
                {
                    // ReadLine returns null once the file runs out, and the Replace call then
                    // throws, which sends files shorter than 100 lines to the catch; lines after
                    // the hundredth are never read.
                    strLine = sr.ReadLine();
                    // Replaces the os_wrong_decimal_point text with os_right_decimal_point before
                    // parsing; a line that still fails float.Parse throws into the catch.
                    strLine = strLine.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    tempFloat = float.Parse(strLine);

                    // Only the upper bound is compared, so negative values pass. The reported line
                    // number is one-based. Example: with multi_nominal_voltage at 60, a line of
                    // 61.5 adds an error, while 60 itself passes.
                    if (tempFloat > multi_nominal_voltage) // Value out of range
                    {
                        strErrLine = fg_make_an_error_message(i + 1, GlobalVar.language_general_value_out_of_range);
                        loadArbRepeatedErrors.Add(strErrLine);
                    }

                    // After the first error, later values are no longer staged, but reading
                    // continues so that every out-of-range line gets listed. A parse failure
                    // further down still jumps to the catch, and the collected list is then never
                    // shown.
                    if (loadArbRepeatedErrors.Count == 0) // No error
                    {
                        tempVoltage[i] = tempFloat;
                    }
                }

                if (loadArbRepeatedErrors.Count > 0)
                {
                    // The error dialog is modal; it is disposed after it closes, and the reader is
                    // closed before returning false.
                    Seq_File_Error seq_file_error = new Seq_File_Error();
                    seq_file_error.listError = loadArbRepeatedErrors;
                    seq_file_error.error_file_name = file_name;
                    seq_file_error.ShowDialog();
                    seq_file_error.Dispose();

                    sr.Close();
                    return false;
                }

                // Reached only when all 100 values passed, so the whole curve is replaced in one
                // step.
                for (int i = 0; i < 100; i++)
                    fg_mppt4_voltage[i] = tempVoltage[i];

                sr.Close();
                return true;
            }
            catch
            {
                // Parse failures, null lines and read errors all end here with the same message
                // and a false result.
                MessageBox.Show(GlobalVar.language_fg_load_file_err);
                sr.Close();
                return false;
            }
        }

        /// <summary>
        /// Lets the user choose a curve file, using the same start-folder rules as the save button,
        /// and loads it through fg_mppt4_load_user_curve_voltage_from_file.
        /// </summary>
        private void button_mppt4_load_from_file_Click(object sender, EventArgs e)
        {
            try
            {
                if ("" == fg_mppt4_user_curve_voltage_value_file_name)
                {
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_mppt4_user_curve_voltage_value_file_name))
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_mppt4_user_curve_voltage_value_file_name);
                    openFileDialog_arbitrary.FileName = Path.GetFileName(fg_mppt4_user_curve_voltage_value_file_name);
                }
                else
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_mppt4_user_curve_voltage_value_file_name);
                    openFileDialog_arbitrary.FileName = "";
                }

                if (openFileDialog_arbitrary.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    bool ret = fg_mppt4_load_user_curve_voltage_from_file(openFileDialog_arbitrary.FileName);
                    // The display is refreshed and the file name is remembered only after a
                    // successful load; on failure, both the curve and the stored name stay as they
                    // were.
                    if (ret)
                    {
                        fg_mppt4_refresh_user_curve_voltage_display();
                        fg_mppt4_user_curve_voltage_value_file_name = openFileDialog_arbitrary.FileName;
                    }
                }
            }
            catch
            {
                // Exceptions from the dialog, or from opening the file (which the loader lets
                // through), are only logged here; the user sees no message.
                Debug.WriteLine("### Multi ### button_mppt4_load_from_file_Click() exception!");
            }

        }

        /// <summary>
        /// Reads the MPPT user curve result and, when the read reports success, opens it in an XY
        /// plot window.
        /// </summary>
        private void button_mppt4_show_Click(object sender, EventArgs e)
        {
            // The loading flag is set before the 50 ms pause and the read, and it is cleared again
            // once the read returns, whatever its result.
            multi_set_fg_is_loading_cmd(true);
            Thread.Sleep(50);
            bool ret = fg_mppt4_read_user_curve_result();
            multi_set_fg_is_loading_cmd(false);
            if (ret)
            {
                // selected_device_index here is the form's member, because this method declares no
                // local of that name; the u, i and p result members are passed along with it.
                FrmXYZoomScroll tmpForm = new FrmXYZoomScroll(selected_device_index, fg_mppt4_user_curve_result_u_selected, fg_mppt4_user_curve_result_i_selected, fg_mppt4_user_curve_result_p_selected);
                // With Owner set, the plot window stays above this form and closes when this form
                // closes; Show keeps it modeless, so each click opens another window.
                tmpForm.Owner = this;
                tmpForm.Show();
            }
        }

        /// <summary>
        /// Start picture boxes switch between the solid and light green images only while
        /// fg_is_running is false; during a run the start icon keeps whatever image it had.
        /// </summary>
        private void pictureBox_mppt1_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) return;
            pictureBox_mppt1_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_mppt1_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) return;
            pictureBox_mppt1_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// Stop picture boxes follow the opposite rule and react to hover only while fg_is_running
        /// is true, so only the control that can be used at that moment highlights.
        /// </summary>
        private void pictureBox_mppt1_stop_MouseHover(object sender, EventArgs e)
        {
            if (!fg_is_running) return;
            pictureBox_mppt1_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_mppt1_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!fg_is_running) return;
            pictureBox_mppt1_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }

        /// <summary>
        /// Same hover rules as above, for the MPPT 2 start and stop images.
        /// </summary>
        private void pictureBox_mppt2_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) return;
            pictureBox_mppt2_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_mppt2_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) return;
            pictureBox_mppt2_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        private void pictureBox_mppt2_stop_MouseHover(object sender, EventArgs e)
        {
            if (!fg_is_running) return;
            pictureBox_mppt2_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_mppt2_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!fg_is_running) return;
            pictureBox_mppt2_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }

        /// <summary>
        /// Same hover rules as above, for the MPPT 3 start and stop images.
        /// </summary>
        private void pictureBox_mppt3_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) return;
            pictureBox_mppt3_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_mppt3_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) return;
            pictureBox_mppt3_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }
        private void pictureBox_mppt3_stop_MouseHover(object sender, EventArgs e)
        {
            if (!fg_is_running) return;
            pictureBox_mppt3_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_mppt3_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!fg_is_running) return;
            pictureBox_mppt3_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }

        /// <summary>
        /// Same hover rules as above, for the MPPT 4 start and stop images.
        /// </summary>
        private void pictureBox_mppt4_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) return;
            pictureBox_mppt4_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_mppt4_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) return;
            pictureBox_mppt4_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        private void pictureBox_mppt4_stop_MouseHover(object sender, EventArgs e)
        {
            if (!fg_is_running) return;
            pictureBox_mppt4_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_mppt4_stop_MouseLeave(object sender, EventArgs e)
        {
            if (!fg_is_running) return;
            pictureBox_mppt4_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }

        /// <summary>
        /// Returns true when every checked, connected device in the grid can run the feature in
        /// fg_feature_type. For each device it rebuilds a set of feature flags from the device's
        /// support structure and class ID, then tests only the selected feature. The first device
        /// that has neither fg_simple nor fg_full, or that lacks the feature, makes it return
        /// false. That device's description is left in multi_non_support_device_info for the
        /// caller's message.
        /// </summary>
        private bool multi_check_if_selected_devices_support_selected_fg_function()
        {
            bool temp_support_fg_full = false;
            bool temp_support_fg_simple = false;
            bool temp_support_fg_pv = false;
            bool temp_support_en50530 = false;
            bool temp_support_fg_fc = false;
            bool temp_support_fg_battery_supply = false;
            bool temp_support_fg_battery_load = false;
            bool temp_support_fg_xy_table = false;
            bool temp_support_fg_mppt = false;
            int temp_source_sink_bidir_either = 0;

            bool feature_sine = false;
            bool feature_triangle = false;
            bool feature_rectangle = false;
            bool feature_trapezoid = false;
            bool feature_din40839 = false;
            bool feature_arbitrary = false;
            bool feature_ramp = false;
            bool feature_xy_table = false;
            bool feature_pv_table = false;
            bool feature_fc_table = false;
            bool feature_battery = false;
            bool feature_sequence = false;
            bool feature_mppt = false;
            bool feature_din_en50530 = false;
            bool feature_sandia = false;
            bool feature_sas = false;
            bool feature_automotive = false;

            // This local hides the form's member of the same name inside this method.
            int selected_device_index = 0;

            try
            {
                foreach (DataGridViewRow dgr in dataGridView_multi.Rows)
                {
                    // The first row without a Tag ends the scan, so any rows after it are never
                    // checked.
                    if (dgr.Tag == null) break;

                    selected_device_index = (int)dgr.Tag;
                    // Rows tagged 9999 and disconnected devices are skipped and do not affect the
                    // result.
                    if (selected_device_index == 9999) continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(selected_device_index)) continue;

                    // Convert.ToBoolean turns a null check box value into false, so such rows
                    // count as not selected.
                    if (Convert.ToBoolean(dgr.Cells[0].Value) == true)      // Device selected
                    {
                        DeviceSupportFlag tempDeviceSupportFlag = GlobalVar.mDeviceInfo.device_get_support_structure(selected_device_index);
                        temp_support_fg_full = tempDeviceSupportFlag.fg_full;
                        temp_support_fg_simple = tempDeviceSupportFlag.fg_simple;
                        temp_support_fg_pv = tempDeviceSupportFlag.fg_pv;
                        temp_support_en50530 = tempDeviceSupportFlag.en50530;
                        temp_support_fg_fc = tempDeviceSupportFlag.fg_fc;
                        temp_support_fg_battery_supply = tempDeviceSupportFlag.fg_battery_supply;
                        temp_support_fg_battery_load = tempDeviceSupportFlag.fg_battery_load;
                        temp_support_fg_xy_table = tempDeviceSupportFlag.fg_xy_table;
                        temp_support_fg_mppt = tempDeviceSupportFlag.fg_mppt;
                        temp_source_sink_bidir_either = tempDeviceSupportFlag.source_sink_bidir_either;

                        // The flags are cleared for every device, so one device's features never
                        // carry over to the next.
                        feature_sine = false;
                        feature_triangle = false;
                        feature_rectangle = false;
                        feature_trapezoid = false;
                        feature_din40839 = false;
                        feature_arbitrary = false;
                        feature_ramp = false;
                        feature_xy_table = false;
                        feature_pv_table = false;
                        feature_fc_table = false;
                        feature_battery = false;
                        feature_sequence = false;
                        feature_mppt = false;
                        feature_din_en50530 = false;
                        feature_sandia = false;
                        feature_sas = false;
                        feature_automotive = false;

                        // Set before any test, so on every false return below it describes the
                        // device that failed; after a true result it holds the last device
                        // checked.
                        multi_non_support_device_info = GlobalVar.get_device_information(selected_device_index);
                        if ((false == temp_support_fg_simple) && (false == temp_support_fg_full)) // If the device doesn't support funtion generator
                            return false;
                        // Class ID 55 is tested before fg_simple. Such a device gets only
                        // triangle, rectangle, trapezoid, battery and MPPT from its class, and its
                        // other flags count only through the automotive rule below.
                        if (GlobalVar.mDeviceInfo.getClassID(selected_device_index) == 55)
                        {
                            feature_triangle = true;
                            feature_rectangle = true;
                            feature_trapezoid = true;
                            feature_battery = true;
                            feature_mppt = true;                     
                        }
                        else if (temp_support_fg_simple)
                        {
                            feature_battery = true;
                            feature_sequence = true;
                            feature_mppt = true;                     
                        }
                        else
                        {
                            feature_sine = true;
                            feature_triangle = true;
                            feature_rectangle = true;
                            feature_trapezoid = true;
                            feature_din40839 = true;
                            feature_arbitrary = true;
                            feature_ramp = true;

                            if (temp_support_fg_pv) // If the device supports PV simulator
                            {
                                feature_pv_table = true;
                                feature_sandia = true;
                            }
                            if (temp_support_en50530)
                            {
                                feature_din_en50530 = true;
                                feature_sas = true;
                            }
                            if (temp_support_fg_fc)
                                feature_fc_table = true;
                            if (temp_support_fg_xy_table)
                                feature_xy_table = true;
                            if (temp_support_fg_mppt)
                            {
                                feature_mppt = true;
                            }
                        }
                        // Battery load support turns on battery for any device, including fg_full
                        // devices that would otherwise lack it.
                        if (temp_support_fg_battery_load)
                            feature_battery = true;

                        // Automotive needs fg_full and a source_sink_bidir_either value of 0 or 2;
                        // any other value, such as 1, leaves it off. Example: a class 55 device
                        // with fg_full and value 2 still gets automotive.
                        if ((temp_source_sink_bidir_either == 0) || (temp_source_sink_bidir_either == 2))
                        {
                            if (temp_support_fg_full)
                                feature_automotive = true;
                        }

                        switch (fg_feature_type)
                        {
                            case GlobalVar.FgFeatureType.SINE:
                                if (!feature_sine) return false;
                                break;
                            case GlobalVar.FgFeatureType.TRIANGLE:
                                if (!feature_triangle) return false;
                                break;
                            case GlobalVar.FgFeatureType.RECTANGLE:
                                if (!feature_rectangle) return false;
                                break;
                            case GlobalVar.FgFeatureType.TRAPEZOID:
                                if (!feature_trapezoid) return false;
                                break;
                            case GlobalVar.FgFeatureType.DIN40839:
                                if (!feature_din40839) return false;
                                break;
                            case GlobalVar.FgFeatureType.ARBITRARY:
                                if (!feature_arbitrary) return false;
                                break;
                            case GlobalVar.FgFeatureType.RAMP:
                                if (!feature_ramp) return false;
                                break;
                            case GlobalVar.FgFeatureType.XY_TABLE:
                                if (!feature_xy_table) return false;
                                break;
                            case GlobalVar.FgFeatureType.PV_TABLE:
                                if (!feature_pv_table) return false;
                                break;
                            case GlobalVar.FgFeatureType.FC_TABLE:
                                if (!feature_fc_table) return false;
                                break;
                            case GlobalVar.FgFeatureType.BATTERY:
                                if (!feature_battery) return false;
                                // Battery test modes 0 and 1 need only the battery feature, while
                                // modes 2 and 3 also need fg_battery_supply. Any other mode number
                                // is logged and accepted.
                                switch (fg_bat_test_mode)
                                {
                                    case 0:
                                    case 1:
                                        break;
                                    case 2:
                                    case 3:
                                        if (!temp_support_fg_battery_supply) return false;
                                        break;
                                    default:
                                        Debug.WriteLine("### Multi ### multi_check_if_selected_devices_support_selected_fg_function() fg_bat_test_mode error!");
                                        break;
                                }
                                break;
                            case GlobalVar.FgFeatureType.SEQUENCE:
                                if (!feature_sequence) return false;
                                break;
                            case GlobalVar.FgFeatureType.MPPT:
                                if (!feature_mppt) return false;
                                break;
                            case GlobalVar.FgFeatureType.DIN_EN_50530:
                                if (!feature_din_en50530) return false;
                                break;
                            case GlobalVar.FgFeatureType.SANDIA:
                                if (!feature_sandia) return false;
                                break;
                            case GlobalVar.FgFeatureType.SAS:
                                if (!feature_sas) return false;
                                break;
                            case GlobalVar.FgFeatureType.AUTOMOTIVE:
                                if (!feature_automotive) return false;
                                break;
                            // An unknown feature type is logged and does not fail the check.
                            default:
                                Debug.WriteLine("### Multi ### multi_check_if_selected_devices_support_selected_fg_function() type error!");
                                break;
                        }

                    }
                }

                // Also reached when no row is checked or the grid is empty, so a true result alone
                // does not prove a device was tested; multi_fg_check_device_valid_and_support
                // tests for that first.
                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_check_if_selected_devices_support_selected_fg_function() exception!");
                // Any exception, for example a Tag that does not unbox to int, fails the whole
                // check.
                return false;
            }
        }

        /// <summary>
        /// Runs the two pre-checks in order: at least one valid device must be checked, then every
        /// checked device must support the selected feature. Each failure shows its own message and
        /// returns false.
        /// </summary>
        private bool multi_fg_check_device_valid_and_support()
        {
            try
            {
                if (!is_any_valid_device_checked())
                {
                    MessageBox.Show(GlobalVar.language_multi_put_checkmark);
                    return false;
                }

                if (!multi_check_if_selected_devices_support_selected_fg_function())
                {
                    // multi_non_support_device_info was set by the support check to the failing
                    // device, and it is shown below the general text.
                    string tempStr = GlobalVar.language_multi_fg_selected_device_not_support + "\n";
                    MessageBox.Show(tempStr + multi_non_support_device_info);
                    return false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_fg_check_valid_and_support() exception!");
                return false;
            }
        }

        private bool multi_fg_check_input_with_nominal_sine()
        {
            bool psb_negative = true;

            float Vnom_half = 0.0f;
            float Amplitude_start = 0.0f;
            float Amplitude_end = 0.0f;
            float Offset_start = 0.0f;
            float Offset_end = 0.0f;
            float Render_time = 0.0f;
            int selected_device_index = 0;

            try
            {
                foreach (DataGridViewRow dgr in dataGridView_multi.Rows)
                {
                    if (dgr.Tag == null) break;

                    selected_device_index = (int)dgr.Tag;
                    if (selected_device_index == 9999) continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(selected_device_index)) continue;

                    if (Convert.ToBoolean(dgr.Cells[0].Value) == true)      // Device selected
                    {
                        // These calls fetch the nominal voltage and current. Offset_start ends up
                        // holding the nominal used for every limit, and Offset_end holds the
                        // nominal current until it is reused as the upper offset bound.
                        Vnom_half = GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index);
                        Offset_start = GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index);
                        Offset_end = GlobalVar.mDeviceInfo.getNominalCurrent(selected_device_index);
                        DeviceSupportFlag tempDeviceSupportFlag = GlobalVar.mDeviceInfo.device_get_support_structure(selected_device_index);
                        psb_negative = tempDeviceSupportFlag.psb_negative;

                        if (SinSeqSetupStruct_temp.mode_u == false) // mode i
                            Offset_start = Offset_end;

                        // Example: a nominal of 80 gives an amplitude limit of 40, so an amplitude
                        // of 45 fails here.
                        Vnom_half = Offset_start / 2.0f;

                        if (SinSeqSetupStruct_temp.startAmplitude > Vnom_half)  // Check maximum limit 
                        {
                            MessageBox.Show(GlobalVar.language_fg_greaterErr_amp_nom50);
                            return false;
                        }

                        // Example: amplitude 30 and offset 55 add up to 85, which is above a
                        // nominal of 80, so the check fails.
                        if ((SinSeqSetupStruct_temp.startAmplitude + SinSeqSetupStruct_temp.startOffset) > Offset_start)  // Check maximum limit 
                        {
                            MessageBox.Show(GlobalVar.language_fg_greaterErr_ampPlusOff_nom);
                            return false;
                        }

                        if (psb_negative && (!SinSeqSetupStruct_temp.mode_u)) // PSB supporets negative and it is mode i
                            continue;

                        // When the amplitude exceeds the offset, twice the amplitude is compared
                        // with the nominal. Example: amplitude 30 and offset 20 at a nominal of 80
                        // give 60, which passes here, and the offset test below then rejects the
                        // pair.
                        if (SinSeqSetupStruct_temp.startAmplitude > SinSeqSetupStruct_temp.startOffset) // If amp is more than offset
                        {
                            Amplitude_start = SinSeqSetupStruct_temp.startAmplitude;

                            if ((SinSeqSetupStruct_temp.startAmplitude + Amplitude_start) > Offset_start)
                            {
                                {
                                    MessageBox.Show(GlobalVar.language_fg_greaterErr_startAmp_offset);
                                    return false;
                                }
                            }
                        }

                        Amplitude_start = SinSeqSetupStruct_temp.startAmplitude;
                        // The upper offset bound is the nominal minus the amplitude. Example: a
                        // nominal of 80 with amplitude 30 allows offsets from 30 to 50, so offset
                        // 40 passes and offset 20 fails the lower test.
                        Offset_end = Offset_start - SinSeqSetupStruct_temp.startAmplitude;

                        if (SinSeqSetupStruct_temp.startOffset < Amplitude_start)
                        {
                            MessageBox.Show(GlobalVar.language_fg_smallerErr_offset_amp);
                            return false;
                        }

                        if (SinSeqSetupStruct_temp.startOffset > Offset_end)
                        {
                            MessageBox.Show(GlobalVar.language_fg_greaterErr_offset_nomAmpDiff);
                            return false;
                        }
                    }
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_fg_check_range_with_nominal_sine() exception!");
                return false;
            }
        }

        /// <summary>
        /// Checks the triangle setup against each checked device's nominal, chosen by entry 0's
        /// mode_u. The peak, entry 0's startOffset plus startAmplitude, must not exceed the
        /// nominal. The rise from offset to peak over entry 0's time and the fall back over entry
        /// 1's time then go to multi_fg_check_slope_start_end_with_time, and a false result from it
        /// ends the check with false.
        /// </summary>
        private bool multi_fg_check_input_with_nominal_triangle()
        {
            float Vnom = 0.0f;
            float Amplitude_temp = 0.0f;
            float Offset_temp_start = 0.0f;
            float Offset_temp_end = 0.0f;
            float sub_time_width = 0.0f;

            bool slope_check_result = true;
            int selected_device_index = 0;

            try
            {
                foreach (DataGridViewRow dgr in dataGridView_multi.Rows)
                {
                    if (dgr.Tag == null) break;

                    selected_device_index = (int)dgr.Tag;
                    if (selected_device_index == 9999) continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(selected_device_index)) continue;

                    if (Convert.ToBoolean(dgr.Cells[0].Value) == true)      // Device selected
                    {
                        Vnom = GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index);
                        Amplitude_temp = GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index);
                        // sub_time_width holds the nominal current, which becomes the limit when
                        // mode_u is false.
                        sub_time_width = GlobalVar.mDeviceInfo.getNominalCurrent(selected_device_index);

                        if (arrayTriangleSeqSetupStruct_temp[0].mode_u == false)
                            Vnom = sub_time_width;

                        // Example: with a nominal of 60, offset 10 and amplitude 45 give a peak of
                        // 55 and pass, while amplitude 55 would give 65 and fail.
                        if ((arrayTriangleSeqSetupStruct_temp[0].startAmplitude + arrayTriangleSeqSetupStruct_temp[0].startOffset) > Vnom)  // Check maximum limit 
                        {
                            MessageBox.Show(GlobalVar.language_fg_greaterErr_ampPlusOff_nom);
                            return false;
                        }

                        Offset_temp_start = arrayTriangleSeqSetupStruct_temp[0].startOffset;
                        Offset_temp_end = arrayTriangleSeqSetupStruct_temp[0].startOffset + arrayTriangleSeqSetupStruct_temp[0].startAmplitude;

                        slope_check_result = multi_fg_check_slope_start_end_with_time(Offset_temp_start, Offset_temp_end, arrayTriangleSeqSetupStruct_temp[0].time, Vnom);
                        if (!slope_check_result) return false;

                        Offset_temp_start = arrayTriangleSeqSetupStruct_temp[0].startOffset + arrayTriangleSeqSetupStruct_temp[0].startAmplitude;
                        Offset_temp_end = arrayTriangleSeqSetupStruct_temp[0].startOffset;

                        // Both slopes use entry 0's offset and amplitude; only the time of the
                        // falling edge comes from entry 1.
                        slope_check_result = multi_fg_check_slope_start_end_with_time(Offset_temp_start, Offset_temp_end, arrayTriangleSeqSetupStruct_temp[1].time, Vnom);
                        if (!slope_check_result) return false;
                    }
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal_triangle() exception!");
                return false;
            }
        }

        /// <summary>
        /// Checks the rectangle setup: entry 0's startAmplitude plus entry 1's startOffset must
        /// stay within the nominal voltage, or within the nominal current when entry 0's mode_u is
        /// false. No slope check is made here.
        /// </summary>
        private bool multi_fg_check_input_with_nominal_rectangle()
        {
            float Vnom = 0.0f;
            float Amplitude_temp = 0.0f;
            float Current_temp = 0.0f;
            int selected_device_index = 0;

            try
            {
                foreach (DataGridViewRow dgr in dataGridView_multi.Rows)
                {
                    if (dgr.Tag == null) break;

                    selected_device_index = (int)dgr.Tag;
                    if (selected_device_index == 9999) continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(selected_device_index)) continue;

                    if (Convert.ToBoolean(dgr.Cells[0].Value) == true)      // Device selected
                    {
                        Vnom = GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index);
                        Amplitude_temp = GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index);
                        Current_temp = GlobalVar.mDeviceInfo.getNominalCurrent(selected_device_index);
                        if (arrayRectangleSeqSetupStruct_temp[0].mode_u == false)
                            Vnom = Current_temp;

                        if ((arrayRectangleSeqSetupStruct_temp[0].startAmplitude + arrayRectangleSeqSetupStruct_temp[1].startOffset) > Vnom)  // Check maximum limit 
                        {
                            MessageBox.Show(GlobalVar.language_fg_greaterErr_ampPlusOff_nom);
                            return false;
                        }
                    }
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal_rectangle() exception!");
                return false;
            }

        }

        /// <summary>
        /// Checks the trapezoid setup. Entry 0's amplitude plus offset must stay within the
        /// nominal, chosen by entry 0's mode_u. Then a change from entry 0's startAmplitude down to
        /// zero is slope-checked twice, once over entry 0's time and once over entry 2's time;
        /// entry 1's time is not checked here.
        /// </summary>
        private bool multi_fg_check_input_with_nominal_trapzoid()
        {
            float Vnom = 0.0f;
            float Amplitude_temp = 0.0f;
            float Current_temp = 0.0f;
            int selected_device_index = 0;

            try
            {

                foreach (DataGridViewRow dgr in dataGridView_multi.Rows)
                {
                    if (dgr.Tag == null) break;

                    selected_device_index = (int)dgr.Tag;
                    if (selected_device_index == 9999) continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(selected_device_index)) continue;

                    if (Convert.ToBoolean(dgr.Cells[0].Value) == true)      // Device selected
                    {
                        Vnom = GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index);
                        Amplitude_temp = GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index);
                        Current_temp = GlobalVar.mDeviceInfo.getNominalCurrent(selected_device_index);

                        if (arrayTrapezoidSeqSetupStruct_temp[0].mode_u == false)
                            Vnom = Current_temp;

                        if ((arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude + arrayTrapezoidSeqSetupStruct_temp[0].startOffset) > Vnom)  // Check maximum limit 
                        {
                            MessageBox.Show(GlobalVar.language_fg_greaterErr_ampPlusOff_nom);
                            return false;
                        }

                        if (!multi_fg_check_slope_start_end_with_time(arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude, 0.0f, arrayTrapezoidSeqSetupStruct_temp[0].time, Vnom))
                            return false;
                        if (!multi_fg_check_slope_start_end_with_time(arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude, 0.0f, arrayTrapezoidSeqSetupStruct_temp[2].time, Vnom))
                            return false;
                    }
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal_trapzoid() exception!");
                return false;
            }
        }

        /// <summary>
        /// Checks the setup in arrayDinSeqSetupStruct_temp against each checked device's nominal,
        /// chosen by entry 0's mode_u. For each of entries 0 to 4, the change from start offset to
        /// end offset is slope-checked over that entry's time, and both offsets must not exceed the
        /// nominal.
        /// </summary>
        private bool multi_fg_check_input_with_nominal_din()
        {
            float Vnom = 0.0f;
            float Amplitude_temp = 0.0f;
            float Offset_temp_start = 0.0f;
            float Offset_temp_end = 0.0f;
            float sub_time_width = 0.0f;
            bool slope_check_result = true;
            int selected_device_index = 0;

            try
            {
                foreach (DataGridViewRow dgr in dataGridView_multi.Rows)
                {
                    if (dgr.Tag == null) break;

                    selected_device_index = (int)dgr.Tag;
                    if (selected_device_index == 9999) continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(selected_device_index)) continue;

                    if (Convert.ToBoolean(dgr.Cells[0].Value) == true)      // Device selected
                    {
                        Vnom = GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index);
                        Amplitude_temp = GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index);
                        sub_time_width = GlobalVar.mDeviceInfo.getNominalCurrent(selected_device_index);
                        if (arrayDinSeqSetupStruct_temp[0].mode_u == false)
                            Vnom = sub_time_width;

                        // The loop is fixed at five entries, so the array must hold at least five;
                        // a shorter array throws, and the catch returns false.
                        for (int i = 0; i <= 4; i++)
                        {
                            Offset_temp_start = arrayDinSeqSetupStruct_temp[i].startOffset;
                            Offset_temp_end = arrayDinSeqSetupStruct_temp[i].endOffset;

                            // The slope check runs before the range checks, so a segment that
                            // fails both is stopped by the slope check first.
                            slope_check_result = multi_fg_check_slope_start_end_with_time(Offset_temp_start, Offset_temp_end, arrayDinSeqSetupStruct_temp[i].time, Vnom);
                            if (!slope_check_result) return false;

                            // Only the upper bound is checked; negative offsets are not rejected
                            // here.
                            if (Offset_temp_start > Vnom) // Check value range of start point
                            {
                                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                                return false;
                            }

                            if (Offset_temp_end > Vnom) // Check value range of end point
                            {
                                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                                return false;
                            }
                        }
                    }
                }

                return true;

            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal_din() exception!");
                return false;
            }
        }

        private bool multi_fg_check_input_with_nominal_din_en_50530()
        {
            float Vnom = 0.0f;
            float Inom = 0.0f;
            int selected_device_index = 0;

            try
            {
                foreach (DataGridViewRow dgr in dataGridView_multi.Rows)
                {
                    if (dgr.Tag == null) break;

                    selected_device_index = (int)dgr.Tag;
                    if (selected_device_index == 9999) continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(selected_device_index)) continue;

                    if (Convert.ToBoolean(dgr.Cells[0].Value) == true)      // Device selected
                    {
                        Vnom = GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index);
                        Inom = GlobalVar.mDeviceInfo.getNominalCurrent(selected_device_index);

                        // Example: with a nominal of 500 V and 20 A, input_uoc at 510 fails here
                        // even if input_umpp is 400.
                        if ((fg_en50530_struct.input_umpp > Vnom) || (fg_en50530_struct.input_uoc > Vnom)) // Check value range 
                        {
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                            return false;
                        }

                        if ((fg_en50530_struct.input_impp > Inom) || (fg_en50530_struct.input_isc > Inom)) // Check value range 
                        {
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                            return false;
                        }
                    }
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal_din_en_50530() exception!");
                return false;
            }
        }

        private bool multi_fg_check_input_with_nominal_arbitrary()
        {
            bool psb_negative = true;

            float Vnom = 0.0f;
            float Amplitude_temp = 0.0f;
            float Amplitude_temp_start = 0.0f;
            float Amplitude_temp_end = 0.0f;
            float Offset_temp_start = 0.0f;
            float Offset_temp_end = 0.0f;
            float Render_time = 0.0f;

            float Amplitude_check_temp;
            float Offset_check_temp;
            float Offset_check_start;
            float Offset_check_end;
            float half_Vnom = 0.0f;
            int selected_device_index = 0;

            bool slope_check_result = true;

            try
            {
                foreach (DataGridViewRow dgr in dataGridView_multi.Rows)
                {
                    if (dgr.Tag == null) break;

                    selected_device_index = (int)dgr.Tag;
                    if (selected_device_index == 9999) continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(selected_device_index)) continue;

                    if (Convert.ToBoolean(dgr.Cells[0].Value) == true)      // Device selected
                    {
                        Vnom = GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index);
                        Amplitude_temp = GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index);
                        Offset_temp_end = GlobalVar.mDeviceInfo.getNominalCurrent(selected_device_index);
                        if (arrayArbSeqSetupStruct_temp[0].mode_u == false)
                            Vnom = Offset_temp_end;
                        half_Vnom = Vnom / 2.0f;
                        DeviceSupportFlag tempDeviceSupportFlag = GlobalVar.mDeviceInfo.device_get_support_structure(selected_device_index);
                        psb_negative = tempDeviceSupportFlag.psb_negative;
                        // The one-based sequence numbers become array indices by subtracting one,
                        // so 1 to 3 checks entries 0, 1 and 2. A start number of 0 gives index -1,
                        // which throws and ends in false, and a start above the end checks
                        // nothing.
                        for (int i = arrayArbSeqSetupStruct_temp[0].start_sequence_num - 1; i <= arrayArbSeqSetupStruct_temp[0].end_sequence_num - 1; i++)
                        {
                            Amplitude_temp_start = arrayArbSeqSetupStruct_temp[i].startAmplitude;
                            Amplitude_temp_end = arrayArbSeqSetupStruct_temp[i].endAmplitude;
                            Offset_temp_start = arrayArbSeqSetupStruct_temp[i].startOffset;
                            Offset_temp_end = arrayArbSeqSetupStruct_temp[i].endOffset;
                            Render_time = arrayArbSeqSetupStruct_temp[i].time;

                            // Example: with a nominal of 60 the limit is 30, so an end amplitude
                            // of 31 fails even when the start amplitude is within range.
                            if ((Amplitude_temp_start > half_Vnom) || (Amplitude_temp_end > half_Vnom)) // Check maximum limit
                            {
                                MessageBox.Show(GlobalVar.language_fg_greaterErr_amp_nom50);
                                return false;
                            }

                            slope_check_result = multi_fg_check_slope_start_end_with_time(Amplitude_temp_start, Amplitude_temp_end, Render_time, Vnom);
                            if (!slope_check_result) return false;

                            if ((Amplitude_temp_start + Offset_temp_start) > Vnom) // Check maximum limit 
                            {
                                MessageBox.Show(GlobalVar.language_fg_greaterErr_startAmp_offset);
                                return false;
                            }

                            if (!(psb_negative && (!arrayArbSeqSetupStruct_temp[0].mode_u))) // Skipped when PSB supports negative and it is mode i
                            {
                                if (Amplitude_temp_start > Offset_temp_start) // If amp is more than offset
                                {
                                    Amplitude_check_temp = Amplitude_temp_start;

                                    if ((Amplitude_temp_start + Amplitude_check_temp) > Vnom)
                                    {
                                        MessageBox.Show(GlobalVar.language_fg_greaterErr_startAmp_offset);
                                        return false;
                                    }
                                }
                            }

                            if ((Amplitude_temp_end + Offset_temp_end) > Vnom) // Check maximum limit 
                            {
                                MessageBox.Show(GlobalVar.language_fg_greaterErr_ampPlusOff_nom);
                                return false;
                            }

                            if (psb_negative && (!arrayArbSeqSetupStruct_temp[0].mode_u)) // PSB supporets negative and it is mode i
                                continue;

                            if (Amplitude_temp_end > Offset_temp_end) // If amp is more than offset
                            {
                                Amplitude_check_temp = Amplitude_temp_end;

                                if ((Amplitude_temp_end + Amplitude_check_temp) > Vnom)
                                {
                                    MessageBox.Show(GlobalVar.language_fg_greaterErr_endAmp_offset);
                                    return false;
                                }
                            }

                            slope_check_result = multi_fg_check_slope_start_end_with_time(Offset_temp_start, Offset_temp_end, Render_time, Vnom);
                            if (!slope_check_result) return false;

                            // Each offset must be at least its amplitude and at most the nominal
                            // minus that amplitude; these four returns give false without showing
                            // a message box. Example: with a nominal of 60 and amplitude 10,
                            // offset 5 fails and offset 20 passes.
                            Offset_check_temp = Offset_temp_start;
                            Offset_check_start = Amplitude_temp_start;
                            Offset_check_end = Vnom - Amplitude_temp_start;

                            if (Offset_check_temp < Offset_check_start) return false;
                            if (Offset_check_temp > Offset_check_end) return false;

                            Offset_check_temp = Offset_temp_end;
                            Offset_check_start = Amplitude_temp_end;
                            Offset_check_end = Vnom - Amplitude_temp_end;

                            if (Offset_check_temp < Offset_check_start) return false;
                            if (Offset_check_temp > Offset_check_end) return false;
                        }
                    }
                }

                return true;

            }
            catch
            {
                // Index errors from the sequence range, and any other exception, end here as
                // false.
                Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal_arbitrary() exception!");
                return false;
            }
        }
    }
}
