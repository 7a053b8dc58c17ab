/*
 * Handles the SAS page of the multi-device form: parsing, range-checking and sending static
 * settings typed by the user, opening a curve window, and reloading settings and test status when
 * another device is picked. All of these methods share the form-wide fg_sas_struct as a working
 * copy of the selected device's settings, and read and write it. Changing the device runs a fixed
 * chain: nominal limits first, then the settings copy, then its controls, then status values and
 * their controls. Range checks compare against the nominal voltage, current and power of the
 * selected device and against the fill factors held in fg_sas_struct.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using static Easy_Power.GlobalVar;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Shared value-changed handler for the preset resistance box. It keeps the caret where the
        /// user was typing while the shared numeric handler processes the change. It does nothing
        /// during the first timer tick, during a grid selection change, or while another numeric
        /// change is in progress.
        /// </summary>
        private void numericUpDown_preset_resistance_psb_sink_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick) return;
                if (multi_dataGridView_SelectionChanged_busy) return;
                if (multi_numeric_value_change_busy) return;
                // Sets the busy flag so that numeric changes raised by the shared handler below
                // re-enter this method and stop at the guard above, instead of recursing.
                multi_numeric_value_change_busy = true;

                NumericUpDown aNumeric = (sender as NumericUpDown);
                // The second child control of a NumericUpDown is its edit box; its SelectionStart
                // is saved before the value is processed, because the displayed text gets
                // rewritten.
                TextBoxBase aTextBox = aNumeric.Controls[1] as TextBoxBase;
                multi_numeric_caret_position = aTextBox.SelectionStart;
                // Hands the change to the shared numeric handler with the fixed code 13, which
                // that handler uses to tell which control changed.
                multi_numericUpDown_event_handler(13);
                // Assigns the property its own value so the control redraws its text in the
                // current decimal format, then puts the caret back at the saved position.
                aNumeric.DecimalPlaces = aNumeric.DecimalPlaces;
                aNumeric.Select(multi_numeric_caret_position, 0);

                multi_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### numericUpDown_preset_resistance_psb_sink_ValueChanged() exception!");
                // Clears the busy flag on failure too; if the flag stayed set, every later numeric
                // change would be ignored by the guard.
                multi_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Opens the curve window with graph type 0. Any failure is only written to the debug
        /// output.
        /// </summary>
        private void button_sas_show_vi_Click(object sender, EventArgs e)
        {
            try
            {
                multi_50530_sas_show_graph(0);
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_sas_show_vi_Click() send CMD exception!");
            }
        }

        /// <summary>
        /// Opens the curve window with graph type 1, built from the same parameters as the other
        /// button.
        /// </summary>
        private void button_sas_show_pv_Click(object sender, EventArgs e)
        {
            try
            {
                multi_50530_sas_show_graph(1);
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_sas_show_pv_Click() send CMD exception!");
            }
        }

        /// <summary>
        /// Gathers the parameters of either the static or the dynamic setting and opens a new
        /// Graph_50530 window for the selected device. graph_type is passed through unchanged.
        /// Every value starts at 0, so a field that no branch below sets reaches the graph as 0.
        /// </summary>
        private void multi_50530_sas_show_graph(int graph_type)
        {
            int this_pv_tech = 0;
            float this_Impp = 0;
            float this_Ump = 0;
            float this_Pmpp = 0;
            float this_ffu = 0;
            float this_ffi = 0;
            float this_cu = 0;
            float this_cr = 0;
            float this_cg = 0;
            float this_alpha = 0;
            float this_beta = 0;

            try
            {
                // user_select_static chooses which parameter set is drawn. The static set takes
                // its voltage from the nominal MPP voltage, not from the max or min one.
                if (fg_sas_struct.user_select_static)
                {
                    this_pv_tech = fg_sas_struct.pv_tech_static;
                    this_Impp = fg_sas_struct.impp_static;
                    this_Ump = fg_sas_struct.umpp_nom_static;
                    // In power mode the current is derived from the stored power, e.g. Pmpp 1000
                    // and Ump 40 give Impp 1000 / 40 = 25. If Ump is 0 the division is skipped,
                    // the stored impp_static is kept and a debug line is written.
                    if (fg_sas_struct.run_static_in_power_mode)
                    {
                        this_Pmpp = fg_sas_struct.pmpp_static;
                        if (0 == this_Ump) Debug.WriteLine("### Multi ### 0 == this_Ump!");
                        else this_Impp = (this_Pmpp / this_Ump);
                    }
                }
                else
                {
                    this_pv_tech = fg_sas_struct.pv_tech_dynamic;
                    this_Impp = fg_sas_struct.impp_dynamic;
                    this_Ump = fg_sas_struct.umpp_dynamic;
                }

                // Only technology 0 takes its curve coefficients from the stored settings. Types 1
                // and 2 use fixed coefficient sets, and these match the sets loaded in
                // multi_50530_sas_refresh_user_setting_parameters.
                switch (this_pv_tech)
                {
                    case 0:     // selected user defined  
                        if (fg_sas_struct.user_select_static)
                        {
                            this_ffu = fg_sas_struct.ffu_static;
                            this_ffi = fg_sas_struct.ffi_static;
                            this_cu = fg_sas_struct.cu_static;
                            this_cr = fg_sas_struct.cr_static;
                            this_cg = fg_sas_struct.cg_static;
                            this_alpha = fg_sas_struct.alpha_static;
                            this_beta = fg_sas_struct.beta_static;
                        }
                        else
                        {
                            this_ffu = fg_sas_struct.ffu_dynamic;
                            this_ffi = fg_sas_struct.ffi_dynamic;
                            this_cu = fg_sas_struct.cu_dynamic;
                            this_cr = fg_sas_struct.cr_dynamic;
                            this_cg = fg_sas_struct.cg_dynamic;
                            this_alpha = fg_sas_struct.alpha_dynamic;
                            this_beta = fg_sas_struct.beta_dynamic;
                        }
                        break;
                    case 1:     // selected c-Si  
                        this_ffu = 0.8f;
                        this_ffi = 0.9f;
                        this_cu = 0.08593f;
                        this_cr = 0.0001088f;
                        this_cg = 0.002514f;
                        this_alpha = 0.0004f;
                        this_beta = -0.004f;
                        break;
                    case 2:     // selected CIGS  
                        this_ffu = 0.72f;
                        this_ffi = 0.8f;
                        this_cu = 0.08419f;
                        this_cr = 0.0001476f;
                        this_cg = 0.001252f;
                        this_alpha = 0.0002f;
                        this_beta = -0.002f;
                        break;
                    // An unknown technology only logs. All seven coefficients stay 0 and the
                    // window is still opened.
                    default:
                        Debug.WriteLine("### Multi Control ### multi_50530_sas_show_graph() this_pv_tech error!");
                        break;
                }

                SasGraphParameters graphStruct = new SasGraphParameters();
                graphStruct.device_index = multi_50530_sas_selected_device_index;
                graphStruct.graph_type = graph_type;
                graphStruct.pv_tech = this_pv_tech;
                graphStruct.umpp = this_Ump;
                graphStruct.impp = this_Impp;
                graphStruct.ffu = this_ffu;
                graphStruct.ffi = this_ffi;
                graphStruct.cu = this_cu;
                graphStruct.cr = this_cr;
                graphStruct.cg = this_cg;
                graphStruct.alpha = this_alpha;
                graphStruct.beta = this_beta;
                // The curve is always drawn at fixed conditions, irradiation 1000 and temperature
                // 25, whatever the stored settings say.
                graphStruct.irradiation = 1000f;
                graphStruct.temperature = 25f;
                // Each call creates a new modeless window owned by this form, so repeated clicks
                // open several windows.
                Graph_50530 frm = new Graph_50530(graphStruct);
                frm.Owner = this;
                frm.Show();
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_show_graph() exception!");
            }
        }

        /// <summary>
        /// Applies one static setting typed into its text box. It parses the text, checks the
        /// range, stores the value in fg_sas_struct, sends it to the selected device, and then
        /// reloads power and current from the device. Every text box ends up showing the stored
        /// value, so text that is rejected or cannot be parsed is replaced by the previous value.
        /// </summary>
        private void multi_50530_sas_static_set_user_input(FgSasUserInputType type)
        {
            string str = "";
            string xsstr = "";
            // pass starts true and only the float cases change it. The two integer cases and the
            // default case therefore always reach the send step below.
            bool pass = true;
            string disp_str = "";
            float set_value = 0;

            try
            {
                switch (type)
                {
                    case FgSasUserInputType.PMPP_STATIC:
                        xsstr = textBox_sas_static_pmp.Text;
                        str = xsstr.Replace(os_wrong_decimal_point, os_right_decimal_point);
                        try
                        {
                            set_value = (float)Convert.ToDouble(str);
                        }
                        catch
                        {
                            // When the text cannot be parsed, the box is reset to the stored power
                            // and the method returns at once. No message is shown, nothing is sent
                            // and nothing is reloaded.
                            disp_str = get_string_with_right_digit_point(Output_Type.Power, multi_50530_sas_nominal_power, fg_sas_struct.pmpp_static);
                            textBox_sas_static_pmp.Text = disp_str;
                            return;
                        }
                        // When the range check fails, it has already shown an out-of-range
                        // message. The stored value then stays unchanged, and the redisplay on the
                        // next lines restores it in the box.
                        pass = multi_50530_sas_static_check_input(type, set_value, 0);
                        if (pass) fg_sas_struct.pmpp_static = set_value;
                        disp_str = get_string_with_right_digit_point(Output_Type.Power, multi_50530_sas_nominal_power, fg_sas_struct.pmpp_static);
                        textBox_sas_static_pmp.Text = disp_str;
                        break;
                    case FgSasUserInputType.IMPP_STATIC:
                        xsstr = textBox_sas_static_imp.Text;
                        str = xsstr.Replace(os_wrong_decimal_point, os_right_decimal_point);
                        try
                        {
                            set_value = (float)Convert.ToDouble(str);
                        }
                        catch
                        {
                            disp_str = get_string_with_right_digit_point(Output_Type.Current, multi_50530_sas_nominal_current, fg_sas_struct.impp_static);
                            textBox_sas_static_imp.Text = disp_str;
                            return;
                        }
                        pass = multi_50530_sas_static_check_input(type, set_value, 0);
                        if (pass) fg_sas_struct.impp_static = set_value;
                        disp_str = get_string_with_right_digit_point(Output_Type.Current, multi_50530_sas_nominal_current, fg_sas_struct.impp_static);
                        textBox_sas_static_imp.Text = disp_str;
                        break;
                    case FgSasUserInputType.UMPP_MAX_STATIC:
                        xsstr = textBox_sas_static_ump_max.Text;
                        str = xsstr.Replace(os_wrong_decimal_point, os_right_decimal_point);
                        try
                        {
                            set_value = (float)Convert.ToDouble(str);
                        }
                        catch
                        {
                            // Same parse-failure path as above: the max voltage box is reset and
                            // the method returns.
                            disp_str = get_string_with_right_digit_point(Output_Type.Voltage, multi_50530_sas_nominal_voltage, fg_sas_struct.umpp_max_static);
                            textBox_sas_static_ump_max.Text = disp_str;
                            return;
                        }
                        pass = multi_50530_sas_static_check_input(type, set_value, 0);
                        if (pass) fg_sas_struct.umpp_max_static = set_value;
                        disp_str = get_string_with_right_digit_point(Output_Type.Voltage, multi_50530_sas_nominal_voltage, fg_sas_struct.umpp_max_static);
                        textBox_sas_static_ump_max.Text = disp_str;
                        // Changing any of the three MPP voltages recomputes the preset voltage
                        // from the largest of them. This runs even if the new value was rejected,
                        // and then uses the unchanged stored values.
                        multi_sas_static_set_preset_voltage_by_max_umpp();
                        break;
                    case FgSasUserInputType.UMPP_MIN_STATIC:
                        xsstr = textBox_sas_static_ump_min.Text;
                        str = xsstr.Replace(os_wrong_decimal_point, os_right_decimal_point);
                        try
                        {
                            set_value = (float)Convert.ToDouble(str);
                        }
                        catch
                        {
                            disp_str = get_string_with_right_digit_point(Output_Type.Voltage, multi_50530_sas_nominal_voltage, fg_sas_struct.umpp_min_static);
                            textBox_sas_static_ump_min.Text = disp_str;
                            return;
                        }
                        pass = multi_50530_sas_static_check_input(type, set_value, 0);
                        if (pass) fg_sas_struct.umpp_min_static = set_value;
                        disp_str = get_string_with_right_digit_point(Output_Type.Voltage, multi_50530_sas_nominal_voltage, fg_sas_struct.umpp_min_static);
                        textBox_sas_static_ump_min.Text = disp_str;
                        multi_sas_static_set_preset_voltage_by_max_umpp();
                        break;
                    case FgSasUserInputType.UMPP_NOM_STATIC:
                        xsstr = textBox_sas_static_ump_nom.Text;
                        str = xsstr.Replace(os_wrong_decimal_point, os_right_decimal_point);
                        try
                        {
                            set_value = (float)Convert.ToDouble(str);
                        }
                        catch
                        {
                            disp_str = get_string_with_right_digit_point(Output_Type.Voltage, multi_50530_sas_nominal_voltage, fg_sas_struct.umpp_nom_static);
                            textBox_sas_static_ump_nom.Text = disp_str;
                            return;
                        }
                        pass = multi_50530_sas_static_check_input(type, set_value, 0);
                        if (pass) fg_sas_struct.umpp_nom_static = set_value;
                        disp_str = get_string_with_right_digit_point(Output_Type.Voltage, multi_50530_sas_nominal_voltage, fg_sas_struct.umpp_nom_static);
                        textBox_sas_static_ump_nom.Text = disp_str;
                        multi_sas_static_set_preset_voltage_by_max_umpp();
                        break;
                    case FgSasUserInputType.SETTLE_TIME_STATIC:
                        // The settle and test time cases parse whole numbers only. Text such as
                        // 2.5 fails Convert.ToInt32 and, unlike the float cases, shows a message
                        // box before the box is reset. No range check is made, so any int,
                        // including zero or a negative value, is stored.
                        int inputvalueint = 0;
                        xsstr = textBox_sas_static_setup_time.Text;
                        str = xsstr.Replace(os_wrong_decimal_point, os_right_decimal_point);
                        try
                        {
                            inputvalueint = Convert.ToInt32(str);
                        }
                        catch
                        {
                            MessageBox.Show(language_fg_integerErr);
                            textBox_sas_static_setup_time.Text = fg_sas_struct.settle_time_static.ToString();
                            return;
                        }
                        fg_sas_struct.settle_time_static = inputvalueint;
                        textBox_sas_static_setup_time.Text = fg_sas_struct.settle_time_static.ToString();
                        break;
                    case FgSasUserInputType.TEST_TIME_STATIC:
                        int inputvalueint2 = 0;
                        xsstr = textBox_sas_static_testing_time.Text;
                        str = xsstr.Replace(os_wrong_decimal_point, os_right_decimal_point);
                        try
                        {
                            inputvalueint2 = Convert.ToInt32(str);
                        }
                        catch
                        {
                            MessageBox.Show(language_fg_integerErr);
                            textBox_sas_static_testing_time.Text = fg_sas_struct.test_time_static.ToString();
                            return;
                        }
                        fg_sas_struct.test_time_static = inputvalueint2;
                        textBox_sas_static_testing_time.Text = fg_sas_struct.test_time_static.ToString();
                        break;
                    default:
                        Debug.WriteLine("### Multi ### multi_50530_sas_static_set_user_input() error!");
                        break;
                }

                // Sends only the changed parameter to the device. The reload after it runs even
                // when pass is false, so power and current always show what the device holds after
                // this call.
                if (pass) multi_50530_sas_set_one_parameter(type, multi_50530_sas_selected_device_index);
                FgSasParameters tempstruct = mDeviceInfo.fg_sas_get_parameter_structure(multi_50530_sas_selected_device_index);
                // Power and current are reloaded together because, in power mode, the device may
                // derive one from the other; the local copy follows the device.
                fg_sas_struct.pmpp_static = tempstruct.pmpp_static;
                disp_str = get_string_with_right_digit_point(Output_Type.Power, multi_50530_sas_nominal_power, fg_sas_struct.pmpp_static);
                textBox_sas_static_pmp.Text = disp_str;
                fg_sas_struct.impp_static = tempstruct.impp_static;
                disp_str = get_string_with_right_digit_point(Output_Type.Current, multi_50530_sas_nominal_current, fg_sas_struct.impp_static);
                textBox_sas_static_imp.Text = disp_str;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_static_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Sets the preset voltage from the largest of the max, nominal and min static MPP voltages
        /// divided by the static voltage fill factor. For example, 40, 35 and 30 with ffu 0.8 give
        /// 40 / 0.8 = 50. With ffu_static 0, float division gives infinity instead of throwing, so
        /// the catch does not run.
        /// </summary>
        private void multi_sas_static_set_preset_voltage_by_max_umpp()
        {
            try
            {
                float temp_ump = fg_sas_struct.umpp_max_static;
                if (fg_sas_struct.umpp_nom_static > temp_ump) temp_ump = fg_sas_struct.umpp_nom_static;
                if (fg_sas_struct.umpp_min_static > temp_ump) temp_ump = fg_sas_struct.umpp_min_static;
                float preset_voltage = temp_ump / fg_sas_struct.ffu_static;
                fg_set_preset_voltage(preset_voltage);
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_sas_static_set_preset_voltage_by_max_umpp() exception!");
            }
        }

        /// <summary>
        /// Static voltage limit check: the value passes when it does not exceed ffu_static times
        /// the nominal voltage. For example, with ffu 0.8 and a nominal voltage of 80 the limit is
        /// 64: 64 passes and 64.1 fails. Any exception counts as a failure.
        /// </summary>
        private bool multi_50530_sas_static_check_ump_with_fill_factor(float ump_value)
        {
            try
            {
                bool pass = true;
                float umpp_calculation = fg_sas_struct.ffu_static * multi_50530_sas_nominal_voltage;
                if (ump_value > umpp_calculation) pass = false;
                return pass;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_static_check_ump_with_fill_factor() exception!");
                return false;
            }
        }

        /// <summary>
        /// Same limit as the static voltage check, but using the dynamic fill factor ffu_dynamic.
        /// With ffu 0.72 and 80 V nominal, values up to 57.6 pass.
        /// </summary>
        private bool multi_50530_sas_dynamic_check_ump_with_fill_factor(float ump_value)
        {
            try
            {
                bool pass = true;
                float umpp_calculation = fg_sas_struct.ffu_dynamic * multi_50530_sas_nominal_voltage;
                if (ump_value > umpp_calculation) pass = false;
                return pass;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_dynamic_check_ump_with_fill_factor() exception!");
                return false;
            }
        }

        /// <summary>
        /// Static current limit: the value passes up to ffi_static times the nominal current. For
        /// example, 0.9 × 40 gives 36, so 36 passes and 36.5 fails.
        /// </summary>
        private bool multi_50530_sas_static_check_imp_with_fill_factor(float imp_value)
        {
            try
            {
                bool pass = true;
                float impp_calculation = fg_sas_struct.ffi_static * multi_50530_sas_nominal_current;
                if (imp_value > impp_calculation) pass = false;
                return pass;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_static_check_imp_with_fill_factor() exception!");
                return false;
            }
        }

        /// <summary>
        /// Static power has no fill factor: any value up to and including the nominal power of the
        /// device passes. Negative values also pass here.
        /// </summary>
        private bool multi_50530_sas_static_check_pmp(float pmp_value)
        {
            try
            {
                bool pass = true;
                if (pmp_value > multi_50530_sas_nominal_power) pass = false;
                return pass;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_static_check_pmp() exception!");
                return false;
            }
        }

        /// <summary>
        /// Dynamic current limit: ffi_dynamic times the nominal current. With CIGS, 0.8 × 40 allows
        /// up to 32.
        /// </summary>
        private bool multi_50530_sas_dynamic_check_imp_with_fill_factor(float imp_value)
        {
            try
            {
                bool pass = true;
                float impp_calculation = fg_sas_struct.ffi_dynamic * multi_50530_sas_nominal_current;
                if (imp_value > impp_calculation) pass = false;
                return pass;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_dynamic_check_imp_with_fill_factor() exception!");
                return false;
            }
        }

        /// <summary>
        /// Picks the range rule for a static input type, and shows the shared out-of-range message
        /// before returning false. The three MPP voltages share one limit. Types without a rule are
        /// logged and accepted. The setup_time argument is not read.
        /// </summary>
        private bool multi_50530_sas_static_check_input(FgSasUserInputType type, float value, int setup_time)
        {
            try
            {
                switch (type)
                {
                    case FgSasUserInputType.IMPP_STATIC:
                        bool check_impp = multi_50530_sas_static_check_imp_with_fill_factor(value);
                        if (!check_impp)
                        {
                            MessageBox.Show(language_general_error_value_out_of_range);
                            return false;
                        }
                        break;
                    case FgSasUserInputType.PMPP_STATIC:
                        bool check_pmpp = multi_50530_sas_static_check_pmp(value);
                        if (!check_pmpp)
                        {
                            MessageBox.Show(language_general_error_value_out_of_range);
                            return false;
                        }
                        break;
                    case FgSasUserInputType.UMPP_MAX_STATIC:
                    case FgSasUserInputType.UMPP_NOM_STATIC:
                    case FgSasUserInputType.UMPP_MIN_STATIC:
                        bool check_umpp = multi_50530_sas_static_check_ump_with_fill_factor(value);
                        if (!check_umpp)
                        {
                            string strtemp = language_general_error_value_out_of_range;
                            MessageBox.Show(strtemp);
                            return false;
                        }
                        break;
                    default:
                        Debug.WriteLine("### Multi ### multi_50530_sas_static_check_input() error!");
                        break;
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_static_check_input() exception!");
                return false;
            }
        }

        /// <summary>
        /// Reads the selected device's nominal voltage, current and power. These are the limits the
        /// range checks use and the scale the display formatting uses, so this must run before
        /// values are checked or shown for a newly selected device.
        /// </summary>
        private void multi_50530_sas_reset_nominals()
        {
            multi_50530_sas_nominal_voltage = mDeviceInfo.getNominalVoltage(multi_50530_sas_selected_device_index);
            multi_50530_sas_nominal_current = mDeviceInfo.getNominalCurrent(multi_50530_sas_selected_device_index);
            multi_50530_sas_nominal_power = mDeviceInfo.getNominalPower(multi_50530_sas_selected_device_index);
        }

        /// <summary>
        /// Switches the SAS page to another device. The combo position is mapped through
        /// multi_50530_sas_device_index_array to a device index, so the combo order need not match
        /// the device order. The order of calls matters: the nominals come first because the
        /// formatting and checks use them, and each parameter refresh runs before its UI refresh
        /// because the UI is drawn from those fields.
        /// </summary>
        private void comboBox_sas_select_device_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;
            try
            {
                multi_50530_sas_selected_device_index = multi_50530_sas_device_index_array[comboBox_sas_select_device.SelectedIndex];
                multi_50530_sas_reset_nominals();
                multi_50530_sas_refresh_user_setting_parameters();
                multi_50530_sas_refresh_user_setting_ui();
                multi_50530_sas_refresh_device_status_parameters();
                multi_50530_sas_refresh_device_status_ui();
            }
            catch
            {
                Debug.WriteLine("### Multi ### comboBox_sas_select_device_SelectedIndexChanged() exception!");
            }
        }

        /// <summary>
        /// Copies the selected device's stored SAS settings into fg_sas_struct. For technologies 1
        /// and 2, it overwrites the coefficients with the fixed sets instead of the device's own
        /// values. For an unknown technology it only logs, and the coefficients keep whatever the
        /// previous device left.
        /// </summary>
        private void multi_50530_sas_refresh_user_setting_parameters()
        {
            try
            {
                FgSasParameters tempstruct = mDeviceInfo.fg_sas_get_parameter_structure(multi_50530_sas_selected_device_index);
                fg_sas_struct.pv_tech_static = tempstruct.pv_tech_static;
                fg_sas_struct.settle_time_static = tempstruct.settle_time_static;
                fg_sas_struct.test_time_static = tempstruct.test_time_static;
                fg_sas_struct.impp_static = tempstruct.impp_static;
                fg_sas_struct.pmpp_static = tempstruct.pmpp_static;
                fg_sas_struct.umpp_max_static = tempstruct.umpp_max_static;
                fg_sas_struct.umpp_nom_static = tempstruct.umpp_nom_static;
                fg_sas_struct.umpp_min_static = tempstruct.umpp_min_static;
                fg_sas_struct.enable_umpp_max_static = tempstruct.enable_umpp_max_static;
                fg_sas_struct.enable_umpp_nom_static = tempstruct.enable_umpp_nom_static;
                fg_sas_struct.enable_umpp_min_static = tempstruct.enable_umpp_min_static;
                // The copy loops have fixed sizes: 8 static percentage flags and 50 dynamic test
                // flags. They assume both arrays have at least that many entries. A shorter array
                // throws, and the catch then skips the remaining fields.
                for (int i = 0; i < 8; i++)
                {
                    fg_sas_struct.enable_percent_static[i] = tempstruct.enable_percent_static[i];
                }
                switch (fg_sas_struct.pv_tech_static)
                {
                    case 0:     // selected userdefined
                        fg_sas_struct.ffu_static = tempstruct.ffu_static;
                        fg_sas_struct.ffi_static = tempstruct.ffi_static;
                        fg_sas_struct.cu_static = tempstruct.cu_static;
                        fg_sas_struct.cr_static = tempstruct.cr_static;
                        fg_sas_struct.cg_static = tempstruct.cg_static;
                        fg_sas_struct.alpha_static = tempstruct.alpha_static;
                        fg_sas_struct.beta_static = tempstruct.beta_static;
                        break;
                    case 1:     // selected c-Si
                        fg_sas_struct.ffu_static = 0.8f;
                        fg_sas_struct.ffi_static = 0.9f;
                        fg_sas_struct.cu_static = 0.08593f;
                        fg_sas_struct.cr_static = 0.0001088f;
                        fg_sas_struct.cg_static = 0.002514f;
                        fg_sas_struct.alpha_static = 0.0004f;
                        fg_sas_struct.beta_static = -0.004f;
                        break;
                    case 2:     // selected CIGS
                        fg_sas_struct.ffu_static = 0.72f;
                        fg_sas_struct.ffi_static = 0.8f;
                        fg_sas_struct.cu_static = 0.08419f;
                        fg_sas_struct.cr_static = 0.0001476f;
                        fg_sas_struct.cg_static = 0.001252f;
                        fg_sas_struct.alpha_static = 0.0002f;
                        fg_sas_struct.beta_static = -0.002f;
                        break;
                    default:
                        Debug.WriteLine("### Multi Control ### multi_50530_sas_refresh_user_setting_parameters() static type error!");
                        break;
                }
                // The dynamic fields are copied the same way. The default case writes the same
                // "static type error" text, so this log line cannot tell which switch failed.
                fg_sas_struct.pv_tech_dynamic = tempstruct.pv_tech_dynamic;
                fg_sas_struct.settle_time_dynamic = tempstruct.settle_time_dynamic;
                fg_sas_struct.impp_dynamic = tempstruct.impp_dynamic;
                fg_sas_struct.umpp_dynamic = tempstruct.umpp_dynamic;
                switch (fg_sas_struct.pv_tech_dynamic)
                {
                    case 0:     // selected userdefined
                        fg_sas_struct.ffu_dynamic = tempstruct.ffu_dynamic;
                        fg_sas_struct.ffi_dynamic = tempstruct.ffi_dynamic;
                        fg_sas_struct.cu_dynamic = tempstruct.cu_dynamic;
                        fg_sas_struct.cr_dynamic = tempstruct.cr_dynamic;
                        fg_sas_struct.cg_dynamic = tempstruct.cg_dynamic;
                        fg_sas_struct.alpha_dynamic = tempstruct.alpha_dynamic;
                        fg_sas_struct.beta_dynamic = tempstruct.beta_dynamic;
                        break;
                    case 1:     // selected c-Si
                        fg_sas_struct.ffu_dynamic = 0.8f;
                        fg_sas_struct.ffi_dynamic = 0.9f;
                        fg_sas_struct.cu_dynamic = 0.08593f;
                        fg_sas_struct.cr_dynamic = 0.0001088f;
                        fg_sas_struct.cg_dynamic = 0.002514f;
                        fg_sas_struct.alpha_dynamic = 0.0004f;
                        fg_sas_struct.beta_dynamic = -0.004f;
                        break;
                    case 2:     // selected CIGS
                        fg_sas_struct.ffu_dynamic = 0.72f;
                        fg_sas_struct.ffi_dynamic = 0.8f;
                        fg_sas_struct.cu_dynamic = 0.08419f;
                        fg_sas_struct.cr_dynamic = 0.0001476f;
                        fg_sas_struct.cg_dynamic = 0.001252f;
                        fg_sas_struct.alpha_dynamic = 0.0002f;
                        fg_sas_struct.beta_dynamic = -0.002f;
                        break;
                    default:
                        Debug.WriteLine("### Multi Control ### multi_50530_sas_refresh_user_setting_parameters() static type error!");
                        break;
                }
                for (int i = 0; i < 50; i++)
                {
                    fg_sas_struct.enable_test_dynamic[i] = tempstruct.enable_test_dynamic[i];
                }
                fg_sas_struct.stop_test_by_error = tempstruct.stop_test_by_error;
                fg_sas_struct.save_raw_data = tempstruct.save_raw_data;
                fg_sas_struct.same_setting = tempstruct.same_setting;
                fg_sas_struct.run_static_in_ui_mode = tempstruct.run_static_in_ui_mode;
                fg_sas_struct.run_static_in_power_mode = tempstruct.run_static_in_power_mode;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_refresh_user_setting_parameters() exception!");
            }
        }

        /// <summary>
        /// Writes fg_sas_struct into the page's controls. The static values are formatted with the
        /// current nominal scales. Assigning SelectedIndex or Checked can raise those controls'
        /// change events while this runs. pv_tech values outside the combo's item range make the
        /// assignment throw, and the catch skips everything after it.
        /// </summary>
        private void multi_50530_sas_refresh_user_setting_ui()
        {
            try
            {
                comboBox_sas_static_pvtech.SelectedIndex = fg_sas_struct.pv_tech_static;
                textBox_sas_static_imp.Text = get_string_with_right_digit_point(Output_Type.Current, multi_50530_sas_nominal_current, fg_sas_struct.impp_static);
                textBox_sas_static_pmp.Text = get_string_with_right_digit_point(Output_Type.Power, multi_50530_sas_nominal_power, fg_sas_struct.pmpp_static);
                textBox_sas_static_ump_max.Text = get_string_with_right_digit_point(Output_Type.Voltage, multi_50530_sas_nominal_voltage, fg_sas_struct.umpp_max_static);
                textBox_sas_static_ump_min.Text = get_string_with_right_digit_point(Output_Type.Voltage, multi_50530_sas_nominal_voltage, fg_sas_struct.umpp_min_static);
                textBox_sas_static_ump_nom.Text = get_string_with_right_digit_point(Output_Type.Voltage, multi_50530_sas_nominal_voltage, fg_sas_struct.umpp_nom_static);
                textBox_sas_static_setup_time.Text = fg_sas_struct.settle_time_static.ToString();
                textBox_sas_static_testing_time.Text = fg_sas_struct.test_time_static.ToString();
                checkBox_sas_static_enable_ump_max.Checked = fg_sas_struct.enable_umpp_max_static;
                checkBox_sas_static_enable_ump_nom.Checked = fg_sas_struct.enable_umpp_nom_static;
                checkBox_sas_static_enable_ump_min.Checked = fg_sas_struct.enable_umpp_min_static;
                // Only column 0 of the first 8 static grid rows is filled, from the percentage
                // enable flags. The grid must already have at least 8 rows.
                for (int i = 0; i < 8; i++)
                {
                    DataGridViewRow row = dataGridView_sas_static.Rows[i];
                    row.Cells[0].Value = fg_sas_struct.enable_percent_static[i];
                }

                comboBox_sas_dynamic_pvtech.SelectedIndex = fg_sas_struct.pv_tech_dynamic;
                textBox_sas_dynamic_imp.Text = get_string_with_right_digit_point(Output_Type.Current, multi_50530_sas_nominal_current, fg_sas_struct.impp_dynamic);
                textBox_sas_dynamic_ump.Text = get_string_with_right_digit_point(Output_Type.Voltage, multi_50530_sas_nominal_voltage, fg_sas_struct.umpp_dynamic);
                textBox_sas_dynamic_setup_time.Text = fg_sas_struct.settle_time_dynamic.ToString();
                // The dynamic grid is filled by its own helper from the same structure.
                multi_50530_sas_refresh_user_setting_ui_dynamic_datagridview();

                checkBox_sas_stop_on_error.Checked = fg_sas_struct.stop_test_by_error;
                checkBox_sas_save_raw_data.Checked = fg_sas_struct.save_raw_data;
                checkBox_sas_same_settings.Checked = fg_sas_struct.same_setting;
                checkBox_sas_static_ui_mode.Checked = fg_sas_struct.run_static_in_ui_mode;
                checkBox_sas_static_power_mode.Checked = fg_sas_struct.run_static_in_power_mode;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_refresh_user_setting_ui() exception!");
            }
        }

        /// <summary>
        /// Reads the selected device's test status and latest record result into the form's status
        /// fields. The measured values (the _ist fields) and the calculated MPP values (the _mpp
        /// fields) are stored separately, along with efficiency. The static efficiency table is
        /// copied as 8 rows by 3 columns.
        /// </summary>
        private void multi_50530_sas_refresh_device_status_parameters()
        {
            try
            {
                FgSasTestStatus tempstruct2 = mDeviceInfo.fg_sas_get_test_status_struct(multi_50530_sas_selected_device_index);
                multi_50530_sas_status_running = tempstruct2.running;
                multi_50530_sas_status_progress = tempstruct2.progress;
                multi_50530_sas_estimated_seconds_for_all_tests = tempstruct2.estimated_seconds_for_all_tests;
                multi_50530_sas_elapsed_seconds_for_all_tests = tempstruct2.elapsed_seconds_for_all_tests;
                FgEn50530RecordResult rec_result = mDeviceInfo.fg_get_pv_record_result_structure_sw(multi_50530_sas_selected_device_index);
                multi_50530_sas_result_measure_voltage = rec_result.u_ist;
                multi_50530_sas_result_measure_current = rec_result.i_ist;
                multi_50530_sas_result_measure_power = rec_result.p_ist;
                multi_50530_sas_result_measure_energy = rec_result.energy_ist;
                multi_50530_sas_result_calculate_voltage = rec_result.u_mpp;
                multi_50530_sas_result_calculate_current = rec_result.i_mpp;
                multi_50530_sas_result_calculate_power = rec_result.p_mpp;
                multi_50530_sas_result_calculate_energy = rec_result.energy_mpp;
                multi_50530_sas_result_efficiency = rec_result.efficiency;

                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        int _i = i;
                        DataGridViewRow row = dataGridView_sas_static.Rows[_i];
                        float this_value = tempstruct2.static_test_result_efficiency_array[i, j];
                        multi_50530_sas_static_test_result_efficiency_array[i, j] = this_value;
                    }
                }
                // The dynamic result arrays are copied only up to the line count of the loaded
                // CSV, not their full length. Looking up Rows[i] throws if the dynamic grid has
                // fewer rows than that count, and the copy then stops in the catch.
                for (int i = 0; i < multi_50530_sas_dynamic_csv_file_total_line_number; i++)
                {
                    DataGridViewRow row = dataGridView_sas_dynamic.Rows[i];
                    float this_value = tempstruct2.dynamic_test_result_efficiency_array[i];
                    float this_value_2 = tempstruct2.dynamic_test_result_energy_array[i];
                    multi_50530_sas_dynamic_test_result_efficiency_array[i] = this_value;
                    multi_50530_sas_dynamic_test_result_energy_array[i] = this_value_2;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_refresh_device_status_parameters() exception!");
            }
        }
    }
}
