/*
 * Runs the Sandia tab of the function generator form. Edits in text boxes and check boxes are
 * parsed and validated by GlobalVar checkers, then stored in fg_sandia_struct. Each accepted
 * change is recalculated locally by fg_sandia_calculate_result and passed to the device's sequence
 * store through fg_sandia_set_one_sequence_parameter, keyed by an FgSandiaUserInputType value. The
 * Calculate button has the device info object run the full calculation, reads the resulting CSV
 * file back, and copies calculated_umpp, calculated_impp, calculated_uoc and calculated_isc into
 * the global pvTable fields. The check box and resize handlers return at once while
 * timer1_first_tick is set, so filling the controls at startup does not trigger recalculation or
 * storage. Two helpers set the visibility of the resistance controls and re-apply state when the
 * window returns to normal size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using Easy_Power.Properties;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Shows or hides the resistance preset and actual-value controls. Which set it touches
        /// depends on fg_psb_negative_support: when it is true, the paired source/sink boxes, their
        /// unit labels and the set-resistance captions; otherwise, the single preset box and its
        /// labels. The set that is not selected is left as it is, so callers that switch
        /// fg_psb_negative_support must hide the old set themselves.
        /// </summary>
        private void fg_numericUpDown_set_resistance_text_visible(bool this_resistance_visible)
        {
            if (fg_psb_negative_support == true)
            {
                numericUpDown_preset_resistance_psb_src.Visible = this_resistance_visible;
                numericUpDown_preset_resistance_psb_sink.Visible = this_resistance_visible;
                label_Om_sink_psb.Visible = this_resistance_visible;
                label_Om_preset_psb.Visible = this_resistance_visible;
                labActualResistance_psb.Visible = this_resistance_visible;
                label_Om_actual_psb.Visible = this_resistance_visible;

                label_set_resistance_sink.Visible = this_resistance_visible;
                label_set_resistance_source.Visible = this_resistance_visible;
            }
            else
            {
                numericUpDown_preset_resistance.Visible = this_resistance_visible;
                label_Om_preset.Visible = this_resistance_visible;
                labActualResistance.Visible = this_resistance_visible;
                label_Om_actual.Visible = this_resistance_visible;
            }
        }

        /// <summary>
        /// Re-applies the input mode only when the window returns to Normal, because control state
        /// may need refreshing after a minimize or maximize. Minimized and Maximized do nothing.
        /// </summary>
        private void FunctionGen_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Resize events fired while the form is still being set up on the first timer tick
                // are ignored, so that remote/status logic does not run before the controls hold
                // their values.
                if (timer1_first_tick)
                {
                    return;
                }
                switch (WindowState)
                {
                    case FormWindowState.Minimized:
                        break;
                    case FormWindowState.Normal:
                        fg_set_input_mode_by_remote_and_status();
                        // While the generator is running, presets for the active feature must stay
                        // hidden, so this is applied again after
                        // fg_set_input_mode_by_remote_and_status, which may have made them
                        // visible.
                        if (fg_is_running)
                            fg_hide_preset_for_specific_feature_while_running();
                        break;
                    case FormWindowState.Maximized:
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### FunctionGen_SizeChanged() exception!");
            }
        }

        /// <summary>
        /// Five inputs follow the single enable_advanced flag: both reference values, irradiance,
        /// temperature and beta. The umpp, impp, uoc, isc and ff boxes are handled separately by
        /// fg_sandia_enable_uoc_isc_ff.
        /// </summary>
        private void fg_sandia_enable_advanced_parameters()
        {
            textBox_sandia_irradiance_ref.Enabled = fg_sandia_struct.enable_advanced;
            textBox_sandia_temperature_ref.Enabled = fg_sandia_struct.enable_advanced;
            textBox_sandia_irradiance.Enabled = fg_sandia_struct.enable_advanced;
            textBox_sandia_temperature.Enabled = fg_sandia_struct.enable_advanced;
            textBox_sandia_beta.Enabled = fg_sandia_struct.enable_advanced;
        }

        private void checkBox_sandia_enable_advanced_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the handler while checkBox_sandia_enable_advanced is being set from stored
                // data during startup, so loading a state does not recalculate it or write it back
                // to the device.
                if (timer1_first_tick)
                {
                    return;
                }

                // The struct flag has to be set before fg_sandia_calculate_result runs, because
                // that method chooses between the advanced and simple formulas by reading
                // enable_advanced.
                fg_sandia_struct.enable_advanced = checkBox_sandia_enable_advanced.Checked;
                fg_sandia_enable_advanced_parameters();
                fg_sandia_calculate_result();
                // Only the ENABLE_ADVANCED entry is written here. The calculated values were
                // already stored by fg_sandia_calculate_result just above.
                GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index, (int)GlobalVar.FgSandiaUserInputType.ENABLE_ADVANCED, fg_sandia_struct);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### checkBox_sandia_enable_advanced_CheckedChanged() exception!");
            }
        }

        /// <summary>
        /// Has the device info object compute the Sandia table for this device_index and records
        /// the outcome in GlobalVar.fg_table_calculate_OK_sandia, which other code can read. On
        /// success it enables Show and Save, refreshes uoc/isc from the result file when use_ff is
        /// set, loads the CSV data and copies the calculated values into the global pvTable fields.
        /// On failure it only reports a parameter error.
        /// </summary>
        private void btn_sandia_calculate_Click(object sender, EventArgs e)
        {
            try
            {
                // Keeps the original caption so the button can be set back after the temporary
                // "calculating..." text.
                string text = btn_sandia_calculate.Text;
                btn_sandia_calculate.Text = GlobalVar.language_general_calculating + "...";
                GlobalVar.fg_table_calculate_OK_sandia = GlobalVar.mDeviceInfo.fg_sandia_do_calculation(device_index);
                if (GlobalVar.fg_table_calculate_OK_sandia)
                {
                    btn_sandia_show.Enabled = true;
                    btn_sandia_save.Enabled = true;

                    // In use_ff mode, uoc and isc come from the calculated file rather than from
                    // user entry. This step must come before the pvTable copies below, because it
                    // overwrites calculated_uoc and calculated_isc.
                    if(fg_sandia_struct.use_ff)
                        fg_sandia_get_uoc_isc_from_csv_file();

                    // Fills the chart data from the same result file, scaled with
                    // fg_nominal_current. A false return is only written to the debug output; the
                    // success message is still shown.
                    bool readRet = GlobalVar.fg_sandia_read_csv_file_for_data(GlobalVar.fg_sandia_calculate_result_csv_file_name, fg_nominal_current);
                    if(!readRet)
                    {
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_sandia_read_csv_file_for_data() error!");
                    }
                    // These four globals take a snapshot of the struct after any use_ff update, so
                    // they match the table that was just calculated.
                    GlobalVar.g_fg_pvTable_UMPP = fg_sandia_struct.calculated_umpp;
                    GlobalVar.g_fg_pvTable_IMPP = fg_sandia_struct.calculated_impp;
                    GlobalVar.g_fg_pvTable_UOC = fg_sandia_struct.calculated_uoc;
                    GlobalVar.g_fg_pvTable_ISC = fg_sandia_struct.calculated_isc;

                    MessageBox.Show(GlobalVar.language_fg_table_calculate_success);
                }
                else
                    MessageBox.Show(GlobalVar.language_fg_error_parameter);
                btn_sandia_calculate.Text = text;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### btn_sandia_calculate_Click() exception!");
            }
        }

        /// <summary>
        /// Opens a chart window over GlobalVar.dTable_sandia, the data loaded by the Calculate
        /// button. With Owner set to this form, WinForms keeps the window above the form and
        /// minimizes and closes it together with the form. Show is non-modal, so several windows
        /// can be open at once.
        /// </summary>
        private void btn_sandia_show_Click(object sender, EventArgs e)
        {
            try
            {
                FrmXYZoomScroll frmXyZoomScroll = new FrmXYZoomScroll(device_index, false, GlobalVar.dTable_sandia);
                frmXyZoomScroll.Owner = this;
                frmXyZoomScroll.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### btn_fcTable_show_Click() exception!");
            }
        }

        /// <summary>
        /// Reads the first line of the calculation result file, takes its first field as isc, and
        /// derives uoc from the calculated mpp values and fill factor. It then writes isc, uoc and
        /// ff into the struct, the device sequence store and the text boxes and labels. It returns
        /// false if the file is missing (after a message box) or on any exception, including a
        /// number that cannot be parsed.
        /// </summary>
        private bool fg_sandia_get_uoc_isc_from_csv_file()
        {
            float isc = 0;
            float uoc = 0;

            // This local always starts as false, so the separator is chosen once on every call
            // from the file's own first line.
            bool first_line_handling = false;
            string decimal_point = "";

            try
            {
                if (!File.Exists(GlobalVar.fg_sandia_calculate_result_csv_file_name))
                {
                    MessageBox.Show(GlobalVar.language_fg_load_file_err);
                    return false; // error
                }

                string first_line;
                // Only the first line is read; the using block closes the file right after
                // ReadLine.
                using (StreamReader reader = new System.IO.StreamReader(File.OpenRead(GlobalVar.fg_sandia_calculate_result_csv_file_name)))
                    first_line = reader.ReadLine();
                if (first_line_handling == false)
                {
                    first_line_handling = true;
                    // Despite the variable's name, this string is used as the field separator in
                    // the Split below. get_config_file_format decides whether the line is
                    // comma-separated; otherwise a semicolon is assumed.
                    if (GlobalVar.get_config_file_format(first_line))
                        decimal_point = ",";
                    else
                        decimal_point = ";";
                }
                string[] pmp_current = first_line.Split(decimal_point.ToCharArray());
                // Only the first field is normalised to the operating system's decimal point,
                // because it is the only field parsed here.
                pmp_current[0] = pmp_current[0].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                
                isc = float.Parse(pmp_current[0]);
                // Fill factor rearranged for uoc, that is uoc = umpp * impp / isc / ff. Example:
                // calculated_umpp 30, calculated_impp 8, isc 8.8, calculated_ff 0.75 gives 240 /
                // 8.8 = 27.27, then / 0.75 = 36.36. This is float arithmetic, so an isc or ff of
                // zero gives Infinity or NaN rather than an exception.
                uoc = ((fg_sandia_struct.calculated_umpp * fg_sandia_struct.calculated_impp) / isc) / fg_sandia_struct.calculated_ff;
                // The user-facing uoc/isc are overwritten only in use_ff mode, where their text
                // boxes are disabled. The calculated_ fields below are updated in both modes.
                if (fg_sandia_struct.use_ff)
                {
                    fg_sandia_struct.uoc = uoc;
                    fg_sandia_struct.isc = isc;
                }
                fg_sandia_struct.calculated_uoc = uoc;
                fg_sandia_struct.calculated_isc = isc;
                // The entered ff is replaced by the calculated one, so the text box and the device
                // store show the value that was actually used.
                fg_sandia_struct.ff = fg_sandia_struct.calculated_ff;
                textBox_sandia_ff.Text = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.calculated_ff);

                // Three separate writes, because the sequence store takes one parameter type per
                // call and reads the value for that type from the whole struct.
                GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index, (int)GlobalVar.FgSandiaUserInputType.FF, fg_sandia_struct);
                GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index, (int)GlobalVar.FgSandiaUserInputType.ISC, fg_sandia_struct);
                GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index, (int)GlobalVar.FgSandiaUserInputType.UOC, fg_sandia_struct);

                // The entered uoc/isc boxes and the calculated labels are refreshed separately,
                // because the boxes show the user fields and the labels show the calculated_
                // fields.
                string textoutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_sandia_struct.uoc);
                textBox_sandia_uoc.Text = textoutput;

                textoutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_sandia_struct.isc);
                textBox_sandia_isc.Text = textoutput;

                textoutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_sandia_struct.calculated_uoc);
                label_sandia_uoc_calculated.Text = textoutput;

                textoutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_sandia_struct.calculated_isc);
                label_sandia_isc_calculated.Text = textoutput;

                return true; // success
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_sandia_get_uoc_isc_from_csv_file() exception!");
                return false; // error
            }
        }

        /// <summary>
        /// please refer to function of fg_en50530_set_user_input
        /// note: TEMPERA and IRRAD are different with din50530
        /// </summary>
        private void fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType type)
        {
            // Commits one edited Sandia value, chosen by type. Every case follows the same steps:
            // read the box, normalise the decimal point, parse, compare with the stored value,
            // validate, store if valid, and write the stored value back to the box. Because of
            // that last write, a rejected value makes the box show the previous value again.
            // Afterwards the results are recalculated only if the value was valid and actually
            // changed, while a valid value is stored on the device even if it did not change.
            // Enter followed by losing focus therefore calls this twice, and the second call only
            // stores the same value again.
            string textinput = "";
            string textrealinput = "";
            // Stays true unless a case's checker rejects the value. The default case does not
            // change it.
            bool valid_setting = true; // default yes
            float realinput = 0;
            // Set when the parsed value equals the stored float exactly. In that case the method
            // skips recalculating and re-greying the start button.
            bool original_value_same = false;
            string textOutput = "";

            try
            {
                switch (type)
                {
                    case GlobalVar.FgSandiaUserInputType.UMPP:
                        textrealinput = textBox_sandia_umpp.Text;
                        textinput = textrealinput.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // A parse failure, such as an empty box or text like "1.2.3", restores the
                        // previous umpp text and returns. Nothing is recalculated or stored. The
                        // same pattern is used in every case below.
                        try
                        {
                            realinput = (float)System.Convert.ToDouble(textinput);
                        }
                        catch
                        {
                            textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_sandia_struct.umpp);
                            textBox_sandia_umpp.Text = textOutput;
                            return;
                        }
                        if (realinput == fg_sandia_struct.umpp)
                            original_value_same = true;

                        // The check for umpp also depends on the current uoc and on use_ff, so
                        // whether umpp is accepted can depend on what was entered earlier for uoc.
                        valid_setting = GlobalVar.fg_sandia_check_user_input_umpp(realinput, fg_nominal_voltage, fg_sandia_struct.uoc, fg_sandia_struct.use_ff);
                        if (valid_setting == true)
                            fg_sandia_struct.umpp = realinput;

                        textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_sandia_struct.umpp);
                        textBox_sandia_umpp.Text = textOutput;
                        break;
                    case GlobalVar.FgSandiaUserInputType.IMPP:
                        textrealinput = textBox_sandia_impp.Text;
                        textinput = textrealinput.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            realinput = (float)System.Convert.ToDouble(textinput);
                        }
                        catch
                        {
                            textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_sandia_struct.impp);
                            textBox_sandia_impp.Text = textOutput;
                            return;
                        }
                        if (realinput == fg_sandia_struct.impp)
                            original_value_same = true;

                        // The check for impp uses the stored isc and use_ff, mirroring the umpp
                        // case with current values.
                        valid_setting = GlobalVar.fg_sandia_check_user_input_impp(realinput, fg_nominal_current, fg_sandia_struct.isc, fg_sandia_struct.use_ff);
                        if (valid_setting == true)
                            fg_sandia_struct.impp = realinput;

                        textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_sandia_struct.impp);
                        textBox_sandia_impp.Text = textOutput;
                        break;
                    case GlobalVar.FgSandiaUserInputType.UOC:
                        textrealinput = textBox_sandia_uoc.Text;
                        textinput = textrealinput.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            realinput = (float)System.Convert.ToDouble(textinput);
                        }
                        catch
                        {
                            textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_sandia_struct.uoc);
                            textBox_sandia_uoc.Text = textOutput;
                            return;
                        }
                        if (realinput == fg_sandia_struct.uoc)
                            original_value_same = true;

                        // uoc is checked against the stored umpp, so lowering uoc below an
                        // accepted umpp can be refused, depending on the checker.
                        valid_setting = GlobalVar.fg_sandia_check_user_input_uoc(realinput, fg_nominal_voltage, fg_sandia_struct.umpp);
                        if (valid_setting == true)
                            fg_sandia_struct.uoc = realinput;

                        textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_sandia_struct.uoc);
                        textBox_sandia_uoc.Text = textOutput;
                        break;
                    case GlobalVar.FgSandiaUserInputType.ISC:
                        textrealinput = textBox_sandia_isc.Text;
                        textinput = textrealinput.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            realinput = (float)System.Convert.ToDouble(textinput);
                        }
                        catch
                        {
                            textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_sandia_struct.isc);
                            textBox_sandia_isc.Text = textOutput;
                            return;
                        }
                        if (realinput == fg_sandia_struct.isc)
                            original_value_same = true;

                        // isc is checked against the stored impp, in the same way that uoc is
                        // checked against umpp.
                        valid_setting = GlobalVar.fg_sandia_check_user_input_isc(realinput, fg_nominal_current, fg_sandia_struct.impp);
                        if (valid_setting == true)
                            fg_sandia_struct.isc = realinput;

                        textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_sandia_struct.isc);
                        textBox_sandia_isc.Text = textOutput;
                        break;
                    case GlobalVar.FgSandiaUserInputType.FF:
                        textrealinput = textBox_sandia_ff.Text;
                        textinput = textrealinput.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            realinput = (float)System.Convert.ToDouble(textinput);
                        }
                        catch
                        {
                            // ff and beta are shown with a fixed seven decimals, not with the
                            // nominal-based digit rule used for voltages and currents.
                            textOutput = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.ff);
                            textBox_sandia_ff.Text = textOutput;
                            return;
                        }
                        if (realinput == fg_sandia_struct.ff)
                            original_value_same = true;

                        // ff uses the DIN EN 50530 manual-input checker with the FFu type instead
                        // of a Sandia-specific check.
                        valid_setting = GlobalVar.fg_din_en_50530_check_manually_input(GlobalVar.DinEn50530UserInputType.FFu, realinput);
                        if (valid_setting == true)
                            fg_sandia_struct.ff = realinput;

                        textOutput = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.ff);
                        textBox_sandia_ff.Text = textOutput;
                        break;
                    case GlobalVar.FgSandiaUserInputType.BETA:
                        textrealinput = textBox_sandia_beta.Text;
                        textinput = textrealinput.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            realinput = (float)System.Convert.ToDouble(textinput);
                        }
                        catch
                        {
                            textOutput = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.beta);
                            textBox_sandia_beta.Text = textOutput;
                            return;
                        }
                        if (realinput == fg_sandia_struct.beta)
                            original_value_same = true;

                        // beta is validated by the same DIN EN 50530 checker with its Beta type.
                        // Its KeyPress filter also allows '-', so negative coefficients can be
                        // typed.
                        valid_setting = GlobalVar.fg_din_en_50530_check_manually_input(GlobalVar.DinEn50530UserInputType.Beta, realinput);
                        if (valid_setting == true)
                            fg_sandia_struct.beta = realinput;

                        textOutput = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.beta);
                        textBox_sandia_beta.Text = textOutput;
                        break;
                    case GlobalVar.FgSandiaUserInputType.IRRAD:
                        textrealinput = textBox_sandia_irradiance.Text;
                        textinput = textrealinput.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            realinput = (float)System.Convert.ToDouble(textinput);
                        }
                        catch
                        {
                            // Irradiance is formatted as the Energy output type with a nominal
                            // value of 0, so its digits do not depend on the device's ratings.
                            textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_sandia_struct.irradiance);
                            textBox_sandia_irradiance.Text = textOutput;
                            return;
                        }
                        if (realinput == fg_sandia_struct.irradiance)
                            original_value_same = true;

                        // The new irradiance is checked together with the stored irradiance_ref.
                        // IRRAD_REF makes the same check with the two arguments reversed.
                        valid_setting = GlobalVar.fg_sandia_check_user_input_irradiance(realinput, fg_sandia_struct.irradiance_ref);
                        if (valid_setting == true)
                            fg_sandia_struct.irradiance = realinput;

                        textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_sandia_struct.irradiance);
                        textBox_sandia_irradiance.Text = textOutput;
                        break;
                    case GlobalVar.FgSandiaUserInputType.TEMPERA:
                        textrealinput = textBox_sandia_temperature.Text;
                        textinput = textrealinput.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            realinput = (float)System.Convert.ToDouble(textinput);
                        }
                        catch
                        {
                            // Temperatures are formatted as the Temperature type with a nominal
                            // value of 0.
                            textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_sandia_struct.temperature);
                            textBox_sandia_temperature.Text = textOutput;
                            return;
                        }
                        if (realinput == fg_sandia_struct.temperature)
                            original_value_same = true;

                        // Temperature uses the EN 50530 simulation check with the
                        // Simulation_day_et_t type and that standard's ffu/ffi values from
                        // fg_en50530_struct.
                        valid_setting = GlobalVar.fg_din_en_50530_check_simulation(GlobalVar.DinEn50530UserInputType.Simulation_day_et_t, realinput, fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (valid_setting == true)
                            fg_sandia_struct.temperature = realinput;

                        textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_sandia_struct.temperature);
                        textBox_sandia_temperature.Text = textOutput;
                        break;
                    case GlobalVar.FgSandiaUserInputType.IRRAD_REF:
                        textrealinput = textBox_sandia_irradiance_ref.Text;
                        textinput = textrealinput.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            realinput = (float)System.Convert.ToDouble(textinput);
                        }
                        catch
                        {
                            textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_sandia_struct.irradiance_ref);
                            textBox_sandia_irradiance_ref.Text = textOutput;
                            return;
                        }
                        if (realinput == fg_sandia_struct.irradiance_ref)
                            original_value_same = true;

                        // Two checks must both pass: first the stored irradiance must be
                        // consistent with the new reference, then the reference itself must pass
                        // the EN 50530 Simulation_day_et_e check.
                        valid_setting = GlobalVar.fg_sandia_check_user_input_irradiance(fg_sandia_struct.irradiance, realinput);
                        if (valid_setting == true)
                            valid_setting = GlobalVar.fg_din_en_50530_check_simulation(GlobalVar.DinEn50530UserInputType.Simulation_day_et_e, realinput, fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (valid_setting == true)
                            fg_sandia_struct.irradiance_ref = realinput;

                        textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_sandia_struct.irradiance_ref);
                        textBox_sandia_irradiance_ref.Text = textOutput;
                        break;
                    case GlobalVar.FgSandiaUserInputType.TEMPERA_REF:
                        textrealinput = textBox_sandia_temperature_ref.Text;
                        textinput = textrealinput.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            realinput = (float)System.Convert.ToDouble(textinput);
                        }
                        catch
                        {
                            textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_sandia_struct.temperature_ref);
                            textBox_sandia_temperature_ref.Text = textOutput;
                            return;
                        }
                        if (realinput == fg_sandia_struct.temperature_ref)
                            original_value_same = true;

                        // The reference temperature uses the same Simulation_day_et_t check as the
                        // working temperature.
                        valid_setting = GlobalVar.fg_din_en_50530_check_simulation(GlobalVar.DinEn50530UserInputType.Simulation_day_et_t, realinput, fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (valid_setting == true)
                            fg_sandia_struct.temperature_ref = realinput;

                        textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_sandia_struct.temperature_ref);
                        textBox_sandia_temperature_ref.Text = textOutput;
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_sandia_set_user_input() error!");
                        break;
                }

                // A real change greys out and disables the start picture box before recalculating.
                // The device is expected to run Calculate again before a new start, and enabling
                // start again is left to other code.
                if (valid_setting == true && original_value_same == false)
                {
                    pictureBox_sandia_start.Enabled = false;
                    pictureBox_sandia_start.Image = Resources.button_play_grey_x48;

                    fg_sandia_calculate_result();
                }

                // The (int)type cast depends on the FgSandiaUserInputType values matching the
                // parameter indices used by the sequence store.
                if (valid_setting == true)
                    GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index, (int)type, fg_sandia_struct);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_sandia_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Lets through control keys (backspace, clipboard shortcuts), digits and both decimal
        /// separators, so either locale's decimal point can be typed. The parser later converts it
        /// with os_wrong_decimal_point / os_right_decimal_point.
        /// </summary>
        private void textBox_sandia_umpp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
            && !char.IsDigit(e.KeyChar)
            && e.KeyChar != '.' && e.KeyChar != ',')
                e.Handled = true;
        }

        /// <summary>
        /// Same filter as the umpp box plus '-', because beta can be negative. '-' is accepted at
        /// any position, so text like "1-2" fails parsing and is reverted on commit.
        /// </summary>
        private void textBox_sandia_beta_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
            && !char.IsDigit(e.KeyChar)
            && e.KeyChar != '.' && e.KeyChar != ',' && e.KeyChar != '-')
            {
                e.Handled = true; // not right key and stop key input
            }
        }

        /// <summary>
        /// Enter commits at once. Handled plus SuppressKeyPress keep the key from reaching the
        /// single-line box, which would beep. The other KeyDown handlers below use the same steps
        /// for their own type.
        /// </summary>
        private void textBox_sandia_umpp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true; // no 'Ding' sound
                e.SuppressKeyPress = true; // no 'Ding' sound
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.UMPP);
            }
        }

        /// <summary>
        /// Losing focus commits as well, so tabbing away applies the value just as Enter does.
        /// </summary>
        private void textBox_sandia_umpp_Leave(object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.UMPP);
        }

        private void textBox_sandia_impp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true; // no 'Ding' sound
                e.SuppressKeyPress = true; // no 'Ding' sound
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.IMPP);
            }
        }

        private void textBox_sandia_impp_Leave(object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.IMPP);
        }

        private void textBox_sandia_uoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true; // no 'Ding' sound
                e.SuppressKeyPress = true; // no 'Ding' sound
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.UOC);
            }
        }
        /// <summary>
        /// Commits uoc on focus loss. The box is disabled in use_ff mode, so this only applies when
        /// uoc is entered by hand.
        /// </summary>
        private void textBox_sandia_uoc_Leave(object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.UOC);
        }

        private void textBox_sandia_isc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true; // no 'Ding' sound
                e.SuppressKeyPress = true; // no 'Ding' sound
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.ISC);
            }
        }

        /// <summary>
        /// Commits isc on focus loss. Like uoc, it is editable only when use_ff is off.
        /// </summary>
        private void textBox_sandia_isc_Leave(object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.ISC);
        }

        private void textBox_sandia_ff_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true; // no 'Ding' sound
                e.SuppressKeyPress = true; // no 'Ding' sound
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.FF);
            }
        }

        /// <summary>
        /// Commits ff on focus loss. The ff box is enabled only in use_ff mode.
        /// </summary>
        private void textBox_sandia_ff_Leave(object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.FF);
        }

        private void textBox_sandia_beta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true; // no 'Ding' sound
                e.SuppressKeyPress = true; // no 'Ding' sound
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.BETA);
            }
        }

        private void textBox_sandia_beta_Leave(object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.BETA);
        }

        private void textBox_sandia_irradiance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true; // no 'Ding' sound
                e.SuppressKeyPress = true; // no 'Ding' sound
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.IRRAD);
            }
        }

        /// <summary>
        /// Commits irradiance on focus loss. The box is enabled only when advanced parameters are
        /// on.
        /// </summary>
        private void textBox_sandia_irradiance_Leave(object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.IRRAD);
        }

        private void textBox_sandia_temperature_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true; // no 'Ding' sound
                e.SuppressKeyPress = true; // no 'Ding' sound
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.TEMPERA);
            }
        }

        private void textBox_sandia_temperature_Leave(object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.TEMPERA);
        }

        private void textBox_sandia_irradiance_ref_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true; // no 'Ding' sound
                e.SuppressKeyPress = true; // no 'Ding' sound
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.IRRAD_REF);
            }
        }

        private void textBox_sandia_irradiance_ref_Leave(object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.IRRAD_REF);
        }

        private void textBox_sandia_temperature_ref_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true; // no 'Ding' sound
                e.SuppressKeyPress = true; // no 'Ding' sound
                fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.TEMPERA_REF);
            }
        }

        private void textBox_sandia_temperature_ref_Leave(object sender, EventArgs e)
        {
            fg_sandia_set_user_input(GlobalVar.FgSandiaUserInputType.TEMPERA_REF);
        }

        /// <summary>
        /// Switches between two ways of working: typing uoc/isc, which derives ff, or typing ff,
        /// which derives uoc/isc. The steps mirror the advanced check box: skip during startup,
        /// update the struct first, toggle the editable boxes, recalculate, then store USE_FF.
        /// </summary>
        private void checkBox_sandia_use_ff_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick)
            {
                return;
            }
            fg_sandia_struct.use_ff = checkBox_sandia_use_ff.Checked;
            fg_sandia_enable_uoc_isc_ff();
            fg_sandia_calculate_result();
            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index, (int)GlobalVar.FgSandiaUserInputType.USE_FF, fg_sandia_struct);
        }

        /// <summary>
        /// Derives calculated umpp, impp, pmpp, ff, uoc and isc from the struct's inputs, writes
        /// them back into the struct as floats, shows them in the labels and stores each one on the
        /// device. All intermediate maths is done in double. Any exception is written to the debug
        /// output and leaves the struct and labels as they were.
        /// </summary>
        private void fg_sandia_calculate_result()
        {
            try
            {
                double beta, irradiance_ref, temperature_ref, irradiance, temperature;
                double umpp, impp;
                double x;
                double pmpp = 0, calculated_impp = 0, calculated_umpp = 0;
                double calculated_uoc = 0, calculated_isc = 0, calculated_ff = 0;

                beta = System.Convert.ToDouble(fg_sandia_struct.beta);
                irradiance_ref = System.Convert.ToDouble(fg_sandia_struct.irradiance_ref);
                temperature_ref = System.Convert.ToDouble(fg_sandia_struct.temperature_ref);
                irradiance = System.Convert.ToDouble(fg_sandia_struct.irradiance);
                temperature = System.Convert.ToDouble(fg_sandia_struct.temperature);
                umpp = System.Convert.ToDouble(fg_sandia_struct.umpp);
                impp = System.Convert.ToDouble(fg_sandia_struct.impp);

                x = umpp * impp;
                // Starts from the entered ff. It is kept in use_ff mode and replaced by a derived
                // value otherwise.
                calculated_ff = System.Convert.ToDouble(fg_sandia_struct.ff);

                // Advanced mode: pmpp = umpp * impp * irradiance / irradiance_ref * (1 + beta/100
                // * (temperature - temperature_ref)), so beta is treated as a percentage per
                // degree. umpp is scaled by ln(irradiance)/ln(irradiance_ref) and the same
                // temperature factor, and impp = pmpp / umpp. Example: 30 x 8, irradiance 800, ref
                // 1000, beta -0.4, 45 vs 25: factor 0.92, pmpp = 240 * 0.8 * 0.92 = 176.64, umpp =
                // 30 * 6.6846/6.9078 * 0.92 = 26.708, impp = 6.614. An irradiance of 1 makes the
                // log zero; zero or negative values give infinite or NaN results in double, not
                // exceptions.
                if (fg_sandia_struct.enable_advanced)
                {
/******************************************************************************/
/* advanced parameters which could help users not be professional in solar    */
/******************************************************************************/
                    // calculated pmpp = umpp * impp * (irradiance / irradiance_ref) * [1 + beta] * (temperature - temperature_ref)
                    pmpp = System.Math.Round((x * irradiance / irradiance_ref * (1 + ((beta / 100) * (temperature - temperature_ref)))), 3);

                    // calculated umpp = umpp * ln(irradiance) / ln(irradiance_ref) * [1 + beta] * (temperature - temperature_ref)
                    calculated_umpp = System.Math.Round((umpp * System.Math.Log(irradiance) / System.Math.Log(irradiance_ref) * (1 + ((beta / 100) * (temperature - temperature_ref)))), 3);
                    // calculated impp = pmpp / umpp
                    calculated_impp = System.Math.Round((pmpp / calculated_umpp), 3);
                }
                else
                {
/******************************************************************************/
/* simple mode only with umpp impp                                            */
/******************************************************************************/
                    pmpp = x;
                    // Simple mode passes the entered umpp and impp through unchanged, and pmpp is
                    // just their product.
                    calculated_impp = impp;
                    calculated_umpp = umpp;
                }

                if (fg_sandia_struct.use_ff)
                {
                    // In use_ff mode isc is set to a fixed 1.1 times the calculated impp. Then uoc
                    // comes from the fill factor using the entered umpp and impp, not the
                    // calculated ones. Example: 30 and 8, ff 0.75 gives isc 8.8 and uoc = 240 /
                    // 8.8 / 0.75 = 36.36. In advanced mode uoc is further scaled by irradiance /
                    // irradiance_ref, for example 0.8 gives 29.09.
                    calculated_isc = calculated_impp * 1.1f; // fixed factor
                    if (fg_sandia_struct.enable_advanced)
                        calculated_uoc = (umpp * impp / calculated_isc / fg_sandia_struct.ff) * (fg_sandia_struct.irradiance / fg_sandia_struct.irradiance_ref);
                    else
                        calculated_uoc = (umpp * impp / calculated_isc / fg_sandia_struct.ff);
                }
                else
                {
                    // With use_ff off, uoc and isc are taken as entered and ff is derived and
                    // rounded to four places. Example: 240 / (36 * 9) = 0.7407. A uoc or isc of
                    // zero gives Infinity or NaN.
                    calculated_uoc = System.Convert.ToDouble(fg_sandia_struct.uoc);
                    calculated_isc = System.Convert.ToDouble(fg_sandia_struct.isc);
                    calculated_ff = System.Convert.ToDouble(System.Math.Round(umpp * impp / (calculated_uoc * calculated_isc), 4));
                }
                // The results are narrowed to float because fg_sandia_struct holds floats.
                // Rounding to three or four places happens before this conversion.
                fg_sandia_struct.calculated_umpp = (float)calculated_umpp;
                fg_sandia_struct.calculated_impp = (float)calculated_impp;
                fg_sandia_struct.calculated_pmpp = (float)pmpp;
                fg_sandia_struct.calculated_ff = (float)calculated_ff;
                fg_sandia_struct.calculated_uoc = (float)calculated_uoc;
                fg_sandia_struct.calculated_isc = (float)calculated_isc;
                string textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_sandia_struct.calculated_umpp);
                label_sandia_umpp_calculated.Text = textOutput;

                textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_sandia_struct.calculated_impp);
                label_sandia_impp_calculated.Text = textOutput;

                // pmpp is formatted against fg_nominal_power, while the voltage and current labels
                // use their own nominal values.
                textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_sandia_struct.calculated_pmpp);
                label_sandia_pmpp_calculated.Text = textOutput;

                textOutput = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.calculated_ff);
                label_sandia_ff_calculated.Text = textOutput;

                textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_sandia_struct.calculated_uoc);
                label_sandia_uoc_calculated.Text = textOutput;

                textOutput = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_sandia_struct.calculated_isc);
                label_sandia_isc_calculated.Text = textOutput;

                // add for fg sequence store
                GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index, (int)GlobalVar.FgSandiaUserInputType.CALCULATED_UMPP, fg_sandia_struct);
                GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index, (int)GlobalVar.FgSandiaUserInputType.CALCULATED_IMPP, fg_sandia_struct);
                GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index, (int)GlobalVar.FgSandiaUserInputType.CALCULATED_PMPP, fg_sandia_struct);
                GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index, (int)GlobalVar.FgSandiaUserInputType.CALCULATED_FF, fg_sandia_struct);
                GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index, (int)GlobalVar.FgSandiaUserInputType.CALCULATED_UOC, fg_sandia_struct);
                GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index, (int)GlobalVar.FgSandiaUserInputType.CALCULATED_ISC, fg_sandia_struct);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_sandia_calculate_result() exception!");
            }
        }

        /// <summary>
        /// Sets the editable boxes by use_ff: when it is true, only ff can be edited and uoc/isc
        /// are derived; when it is false, uoc and isc are editable and ff is derived. Exactly one
        /// of the two sides is editable at any time.
        /// </summary>
        private void fg_sandia_enable_uoc_isc_ff()
        {
            textBox_sandia_uoc.Enabled = !fg_sandia_struct.use_ff;
            textBox_sandia_isc.Enabled = !fg_sandia_struct.use_ff;
            textBox_sandia_ff.Enabled = fg_sandia_struct.use_ff;            
        }

        /// <summary>
        /// Start and stop go to the form-wide handlers used by every function generator tab. The
        /// start picture box may have been disabled by fg_sandia_set_user_input until Calculate
        /// runs again.
        /// </summary>
        private void pictureBox_sandia_start_Click(object sender, EventArgs e)
        {
            fg_start_handler();
        }

        private void pictureBox_sandia_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }

        // load
        private void btn_sandia_load_Click(object sender, EventArgs e)
        {
            // The button is disabled while the setup is sent to the device and enabled again
            // afterwards, whether or not the load succeeded.
            btn_sandia_load.Enabled = false;
            bool load_setup_ok = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            // The UI is refreshed with the load result in both cases, so the refresh routine can
            // show success or failure.
            fg_refresh_ui_after_loading(load_setup_ok);
            if(load_setup_ok)
                fg_set_preset_voltage(fg_sandia_struct.uoc);
            btn_sandia_load.Enabled = true;
        }
    } // public partial class FunctionGen : Form
} // namespace Easy_Power
