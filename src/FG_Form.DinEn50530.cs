/*
 * Keeps the DIN EN 50530 text boxes and labels of this form consistent with the shared
 * fg_en50530_struct. The sync method mirrors an accepted value between the input side and the
 * simulation side. For umpp it also sets the preset voltage, and for simulation-side edits it
 * sends a single parameter to the device. The UP refresh recomputes rated power, actual power, UP
 * impp and UP umpp, but only when simulation_mode is 4. The UI-only setter parses one text box,
 * validates it with GlobalVar.fg_din_en_50530_check_simulation and stores it only if accepted,
 * then rewrites that box from the struct so rejected text reverts. All three methods catch every
 * exception and only write a debug line.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Synchronize umpp / impp between input and simulation
        /// </summary>
        /// <param name="type">DinEn50530UserInputType type of user input</param>
        /// <param name="value_f">user set value</param>
        private void fg_din_en_50530_sync_umpp_impp(GlobalVar.DinEn50530UserInputType type, float value_f)
        {
            // Only the switch cases below fill these locals; the default case leaves them unused.
            string tmp_str = "";
            float value_volt = 0;

            try
            {
                // Input_* cases copy a user input into the simulation fields; Simulation_* cases
                // copy a simulation edit back into the input fields, which are then pushed to the
                // device.
                switch (type)
                {
                    case GlobalVar.DinEn50530UserInputType.Input_umpp:
                    case GlobalVar.DinEn50530UserInputType.Input_umpp_up:
                        // value_f is stored as is; it was validated by the caller if at all.
                        fg_en50530_struct.simulation_umpp = value_f;

                        // The text is formatted against fg_nominal_voltage, the same rule used
                        // whenever umpp is shown, so the box matches what the UI setter writes.
                        tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_umpp);
                        textBox_din_en_50530_simulation_umpp.Text = tmp_str;

                        // ffu scales the umpp into the preset voltage, e.g. umpp 400 with ffu 2
                        // gives a preset of 200.
                        value_volt = value_f / fg_en50530_struct.ffu;
                        fg_set_preset_voltage(value_volt);
                        break;
                    // An impp change only mirrors the value into the simulation field; unlike
                    // umpp, no preset is set.
                    case GlobalVar.DinEn50530UserInputType.Input_impp:
                        fg_en50530_struct.simulation_impp = value_f;

                        tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.simulation_impp);
                        textBox_din_en_50530_simulation_impp.Text = tmp_str;
                        break;
                    // Here value_f is ignored: simulation impp is derived as power over voltage,
                    // e.g. 1000 / 400 gives 2.5. If either stored UP input is zero, the result is
                    // 0, which avoids a division by zero.
                    case GlobalVar.DinEn50530UserInputType.Input_pmpp_up:
                        if ((0 == fg_en50530_struct.input_umpp_up) || (0 == fg_en50530_struct.input_pmpp_up))
                            fg_en50530_struct.simulation_impp = 0;
                        else
                            fg_en50530_struct.simulation_impp = fg_en50530_struct.input_pmpp_up / fg_en50530_struct.input_umpp_up;

                        tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.simulation_impp);
                        textBox_din_en_50530_simulation_impp.Text = tmp_str;
                        break;
                    // Parameter id 10 is sent together with the whole struct after input_umpp is
                    // updated, so the device sees the new value.
                    case GlobalVar.DinEn50530UserInputType.Simulation_umpp:
                        fg_en50530_struct.input_umpp = value_f;
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 10, fg_en50530_struct);

                        tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.input_umpp);
                        textBox_din_en_50530_input_umpp.Text = tmp_str;

                        // Same ffu scaling as the Input_umpp case, so both directions end with an
                        // identical preset voltage.
                        value_volt = value_f / fg_en50530_struct.ffu;
                        fg_set_preset_voltage(value_volt);
                        break;
                    // This case does the same as Simulation_umpp: the UP-mode umpp also lands in
                    // input_umpp and parameter 10.
                    case GlobalVar.DinEn50530UserInputType.Simulation_up_umpp:
                        fg_en50530_struct.input_umpp = value_f;
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 10, fg_en50530_struct);

                        tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.input_umpp);
                        textBox_din_en_50530_input_umpp.Text = tmp_str;

                        value_volt = value_f / fg_en50530_struct.ffu;
                        fg_set_preset_voltage(value_volt);
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_impp:
                        fg_en50530_struct.input_impp = value_f;
                        // Parameter id 11 carries impp; the text box is written only after the
                        // device call returns without throwing.
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 11, fg_en50530_struct);
                        tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.input_impp);
                        textBox_din_en_50530_input_impp.Text = tmp_str;
                        break;
                    default:
                        Debug.WriteLine("### FG ### fg_din_en_50530_sync_umpp_impp() type error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_din_en_50530_sync_umpp_impp() exception!");
            }
        }

        /// <summary>
        /// Refresh all panels when parameters changed in UP simulation mode in DIN EN 50530 simulation.
        /// </summary>
        private void fg_din_en_50530_calculate_refresh_up_mode_setting()
        {
            try
            {
                // Any simulation_mode other than 4 returns at once and leaves all UP panels
                // untouched.
                if (4 != fg_en50530_struct.simulation_mode)
                    return;

                string tmp_str;

                // refresh rated pmpp
                fg_en50530_struct.input_pmpp = fg_en50530_struct.input_umpp * fg_en50530_struct.input_impp;
                label_simulation_up_rated_pmpp_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_en50530_struct.input_pmpp);
                // refresh actual pmpp
                tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_en50530_struct.input_pmpp * fg_en50530_struct.simulation_up_percent / 100);
                label_simulation_up_actual_pmpp_value.Text = tmp_str;

                // refresh actual impp
                if ((0 == fg_en50530_struct.input_umpp) || (0 == fg_en50530_struct.input_pmpp))
                    fg_en50530_struct.simulation_up_percent_impp = 0;
                else
                    fg_en50530_struct.simulation_up_percent_impp = fg_en50530_struct.input_pmpp * (fg_en50530_struct.simulation_up_percent / 100) / fg_en50530_struct.input_umpp;

                // refresh up umpp
                fg_en50530_struct.simulation_up_umpp = fg_en50530_struct.input_umpp;
                tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_up_umpp);
                textBox_din_en_50530_simulation_up_umpp.Text = tmp_str;
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_din_en_50530_calculate_refresh_up_mode_setting() exception!");
            }
        }

        /// <summary>
        /// Restore the previous values when user numeric input parameters are not following the rules.<br/>
        /// Set to user input values when user numeric input parameters are valid.
        /// </summary>
        private void fg_din_en_50530_set_user_input_ui_only(GlobalVar.DinEn50530UserInputType type)
        {
            try
            {
                bool isok = true;
                string value_str = "";
                string textbox_str = "";
                string tmp_str = "";
                float value_f = 0;

                // Each case follows the same steps: read, parse, validate, store if accepted, then
                // rewrite the box. This method neither calls the device nor sets a preset.
                switch (type)
                {
                    case GlobalVar.DinEn50530UserInputType.Simulation_umpp:
                        textbox_str = textBox_din_en_50530_simulation_umpp.Text;
                        value_str = textbox_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Text that does not parse, including an empty box, throws here.
                            value_f = (float)Convert.ToDouble(value_str);
                        }
                        catch
                        {
                            // On a parse failure the box is restored from the struct and the
                            // method returns, so the stored value stays unchanged.
                            tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_umpp);
                            textBox_din_en_50530_simulation_umpp.Text = tmp_str;
                            return;
                        }

                        // Validation receives ffu, ffi and device_index, so whether a value is
                        // accepted can depend on the scaling factors and the selected device.
                        isok = GlobalVar.fg_din_en_50530_check_simulation(type, value_f, fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (isok)
                        {
                            fg_en50530_struct.simulation_umpp = value_f;
                        }
                        // The box is rewritten in both outcomes. An accepted value shows in
                        // normalized format, and a rejected one reverts to the previous stored
                        // value.
                        tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_umpp);
                        textBox_din_en_50530_simulation_umpp.Text = tmp_str;
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_impp:
                        textbox_str = textBox_din_en_50530_simulation_impp.Text;
                        value_str = textbox_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value_f = (float)Convert.ToDouble(value_str);
                        }
                        catch
                        {
                            tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.simulation_impp);
                            textBox_din_en_50530_simulation_impp.Text = tmp_str;
                            return;
                        }

                        // Same check as umpp; rejection keeps the old simulation_impp.
                        isok = GlobalVar.fg_din_en_50530_check_simulation(type, value_f, fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (isok)
                        {
                            fg_en50530_struct.simulation_impp = value_f;
                        }
                        tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.simulation_impp);
                        textBox_din_en_50530_simulation_impp.Text = tmp_str;
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_e:
                        textbox_str = textBox_din_en_50530_simulation_e.Text;
                        value_str = textbox_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value_f = (float)Convert.ToDouble(value_str);
                        }
                        catch
                        {
                            // Energy is formatted with a nominal of 0, unlike voltage and current,
                            // which use their nominal values.
                            tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_en50530_struct.simulation_e);
                            textBox_din_en_50530_simulation_e.Text = tmp_str;
                            return;
                        }

                        isok = GlobalVar.fg_din_en_50530_check_simulation(type, value_f, fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (isok) fg_en50530_struct.simulation_e = value_f;

                        tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_en50530_struct.simulation_e);
                        textBox_din_en_50530_simulation_e.Text = tmp_str;
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_t:
                        textbox_str = textBox_din_en_50530_simulation_t.Text;
                        value_str = textbox_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value_f = (float)Convert.ToDouble(value_str);
                        }
                        catch
                        {
                            // Temperature also uses a nominal of 0 when restoring after a parse
                            // failure.
                            tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_t);
                            textBox_din_en_50530_simulation_t.Text = tmp_str;
                            return;
                        }

                        isok = GlobalVar.fg_din_en_50530_check_simulation(type, value_f, fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (isok) fg_en50530_struct.simulation_t = value_f;

                        tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_t);
                        textBox_din_en_50530_simulation_t.Text = tmp_str;
                        break;
                    // The UP umpp is validated and stored like the plain umpp, but nothing here
                    // copies it to input_umpp.
                    case GlobalVar.DinEn50530UserInputType.Simulation_up_umpp:
                        textbox_str = textBox_din_en_50530_simulation_up_umpp.Text;
                        value_str = textbox_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value_f = (float)Convert.ToDouble(value_str);
                        }
                        catch
                        {
                            tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_up_umpp);
                            textBox_din_en_50530_simulation_up_umpp.Text = tmp_str;
                            return;
                        }

                        isok = GlobalVar.fg_din_en_50530_check_simulation(type, value_f, fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (isok)
                        {
                            fg_en50530_struct.simulation_up_umpp = value_f;
                        }
                        tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_up_umpp);
                        textBox_din_en_50530_simulation_up_umpp.Text = tmp_str;
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_up_percent:
                        textbox_str = textBox_simulation_up_percent.Text;
                        value_str = textbox_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value_f = (float)Convert.ToDouble(value_str);
                        }
                        catch
                        {
                            // The percentage is formatted through the Temperature output type with
                            // a nominal of 0, both here and after validation.
                            tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_up_percent);
                            textBox_simulation_up_percent.Text = tmp_str;
                            return;
                        }

                        isok = GlobalVar.fg_din_en_50530_check_simulation(type, value_f, fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (isok)
                        {
                            // The UP impp is recomputed only when the new percentage is accepted.
                            // This formula must stay the same as in the UP refresh method so both
                            // paths agree.
                            fg_en50530_struct.simulation_up_percent = value_f;

                            // refresh impp in UP condition
                            if ((0 == fg_en50530_struct.input_umpp) || (0 == fg_en50530_struct.input_pmpp))
                                fg_en50530_struct.simulation_up_percent_impp = 0;
                            else
                                fg_en50530_struct.simulation_up_percent_impp = fg_en50530_struct.input_pmpp * (fg_en50530_struct.simulation_up_percent / 100) / fg_en50530_struct.input_umpp;
                        }

                        // The box is rewritten from the stored percent, so a rejected entry
                        // reverts.
                        tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_up_percent);
                        textBox_simulation_up_percent.Text = tmp_str;

                        // The actual pmpp label is refreshed even on rejection; it then shows the
                        // unchanged stored percent, e.g. 1000 * 80 / 100 = 800.
                        tmp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_en50530_struct.input_pmpp * fg_en50530_struct.simulation_up_percent / 100);
                        label_simulation_up_actual_pmpp_value.Text = tmp_str;
                        break;
                    // An unhandled type changes no fields and no boxes; it only logs.
                    default:
                        Debug.WriteLine("### FG ### fg_din_en_50530_set_user_input_ui_only() type error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_din_en_50530_set_user_input_ui_only() exception!");
            }
        }
    }
}
