/*
 * Takes one edited DIN EN 50530 setting from its text box, parses and validates it, stores it in
 * the shared fg_en50530_struct (and, for day-profile steps, in the matching step array), and
 * writes the stored value back to the box. A single method switches on the input type. Each case
 * reads its own box and reverts it if the text does not parse. Otherwise it asks a GlobalVar
 * checker whether the value is allowed, and on success stores it and calls the sync or
 * recalculation helpers that update dependent fields. After the switch, an accepted value that
 * differs from the stored one disables the start button and sends the whole struct to the device.
 * While the generator is running, six simulation types go to a UI-only path instead.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Every case follows the same contract. If the text fails to parse, the box is refilled
        /// from the struct and the method returns before any validation or device write. If it
        /// parses, the box is always rewritten from the struct after validation, so a rejected
        /// value snaps back to the last accepted one. The struct fields, not the boxes, are what
        /// the rest of the code and the device receive.
        /// </summary>
        private void fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType type)
        {
            // Holds the checker result for the chosen case. It starts true, and the device write
            // at the end requires it to still be true.
            bool ret = true;
            // Only the Simulation_day_up_u and Simulation_day_up_p cases assign this. Everywhere
            // else it stays true and has no effect.
            bool sc_read_back = true;
            // Set when the parsed value equals the stored one. True here suppresses the device
            // write at the end. Re-committing an unchanged box therefore sends nothing, although
            // the store-and-sync steps of the case still run.
            bool send_message = false;
            string str_remove_mark;
            string str_original;
            string str_show;
            // value receives float fields, value_int receives the integer upload sizes and cycles,
            // and value_2 receives a derived current that the power cases validate in place of the
            // typed power.
            float value = 0f;
            int value_int = 0;
            float value_2 = 0f;
            // Array slot for day-profile steps: the struct's 1-based step number minus one.
            int index;
            // An exception not caught by a per-case parse guard lands in the outer catch at the
            // bottom. This includes an out-of-range step index or an exception from a helper. It
            // is only logged, and it skips the remaining text-box refresh and the device write.
            try
            {
                bool is_simulation = false;
                // While running, the six types tested below are handed to
                // fg_din_en_50530_set_user_input_ui_only and nothing else in this method runs for
                // them. Every other type still takes the full path while running. That includes
                // all day-profile, upload-size and cycle types, which can still end in a device
                // write.
                if (fg_is_running)
                {
                    if (GlobalVar.DinEn50530UserInputType.Simulation_umpp == type) is_simulation = true;
                    if (GlobalVar.DinEn50530UserInputType.Simulation_impp == type) is_simulation = true;
                    if (GlobalVar.DinEn50530UserInputType.Simulation_e == type) is_simulation = true;
                    if (GlobalVar.DinEn50530UserInputType.Simulation_t == type) is_simulation = true;
                    if (GlobalVar.DinEn50530UserInputType.Simulation_up_percent == type) is_simulation = true;
                    if (GlobalVar.DinEn50530UserInputType.Simulation_up_umpp == type) is_simulation = true;
                    if (is_simulation) { fg_din_en_50530_set_user_input_ui_only(type); return; }
                }
                // Each case reads exactly one box and touches only the fields listed in it. The
                // cases are independent, so a new input type needs its own case here.
                switch (type)
                {
                    // Input_umpp is the pattern the simpler cases share. Example: the box holds
                    // "36.5" after decimal normalization, which parses to 36.5f. If input_umpp is
                    // already 36.5 the write is suppressed. Otherwise the value goes to the input
                    // checker with ffu, ffi and the nominal voltage and current.
                    case GlobalVar.DinEn50530UserInputType.Input_umpp:
                        str_show = textBox_din_en_50530_input_umpp.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // The double is narrowed to float because every stored field is float. On
                        // failure the box is refilled from input_umpp using voltage formatting
                        // with fg_nominal_voltage. The return then leaves ret, send_message and
                        // the start button untouched.
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.input_umpp); textBox_din_en_50530_input_umpp.Text = str_original; return; }
                        // This is exact float equality, so any difference, even in the last digit,
                        // counts as a change and triggers a send.
                        if (value == fg_en50530_struct.input_umpp) send_message = true;
                        // The input checker is given ffu, ffi and the nominal voltage and current.
                        // It decides acceptance alone; this method applies no range of its own.
                        ret = GlobalVar.fg_din_en_50530_check_input_ui(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi,
                                                                       fg_nominal_voltage, fg_nominal_current);
                        // The new voltage is stored first. Then the umpp/impp sync helper runs,
                        // then the up-mode settings are recalculated, in that order.
                        if (ret)
                        {
                            fg_en50530_struct.input_umpp = value;
                            fg_din_en_50530_sync_umpp_impp(type, value);
                            fg_din_en_50530_calculate_refresh_up_mode_setting();
                        }
                        // This runs whether or not the value was accepted, so the box always ends
                        // up showing the stored input_umpp.
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.input_umpp);
                        textBox_din_en_50530_input_umpp.Text = str_original;
                        break;
                    // Input_impp mirrors Input_umpp for the MPP current, using current formatting
                    // with fg_nominal_current and the same checker.
                    case GlobalVar.DinEn50530UserInputType.Input_impp:
                        str_show = textBox_din_en_50530_input_impp.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.input_impp); textBox_din_en_50530_input_impp.Text = str_original; return; }
                        if (value == fg_en50530_struct.input_impp) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_input_ui(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi,
                                                                       fg_nominal_voltage, fg_nominal_current);
                        if (ret)
                        {
                            fg_en50530_struct.input_impp = value;
                            fg_din_en_50530_sync_umpp_impp(type, value);
                            fg_din_en_50530_calculate_refresh_up_mode_setting();
                        }
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.input_impp);
                        textBox_din_en_50530_input_impp.Text = str_original;
                        break;
                    // Input_umpp_up is the voltage entered on the up-mode panel. On acceptance it
                    // is written to both input_umpp_up and input_umpp, so both views share one MPP
                    // voltage. The up-mode panel is refreshed last.
                    case GlobalVar.DinEn50530UserInputType.Input_umpp_up:
                        str_show = textBox_din_en_50530_input_umpp_up.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.input_umpp_up); textBox_din_en_50530_input_umpp_up.Text = str_original; return; }
                        if (value == fg_en50530_struct.input_umpp_up) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_input_ui(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi,
                                                                       fg_nominal_voltage, fg_nominal_current);
                        if (ret)
                        {
                            fg_en50530_struct.input_umpp_up = value;
                            // Keeps input_umpp equal to the up-mode voltage. Later cases, such as
                            // Simulation_up_percent, read input_umpp rather than input_umpp_up.
                            fg_en50530_struct.input_umpp = value;
                            fg_din_en_50530_sync_umpp_impp(type, value);
                            fg_din_en_50530_calculate_refresh_up_mode_setting();
                            fg_din_en_50530_input_up_refresh_ui();      // update input UI based on *_up or *_ui selection
                        }
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.input_umpp_up);
                        textBox_din_en_50530_input_umpp_up.Text = str_original;
                        break;
                    // Input_pmpp_up: the user types power, but the checker receives the implied
                    // current. Example: 200 typed with input_umpp_up = 40 gives value_2 = 200 / 40
                    // = 5, and 5 is what gets checked. If input_umpp_up is 0 the division is
                    // skipped and 0 is checked.
                    case GlobalVar.DinEn50530UserInputType.Input_pmpp_up:
                        str_show = textBox_din_en_50530_input_pmpp_up.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_en50530_struct.input_pmpp_up); textBox_din_en_50530_input_pmpp_up.Text = str_original; return; }
                        // The unchanged test compares the typed power itself, not value_2.
                        if (value == fg_en50530_struct.input_pmpp_up) send_message = true;
                        if (0 == fg_en50530_struct.input_umpp_up)
                            value_2 = 0;
                        else
                            value_2 = value / fg_en50530_struct.input_umpp_up;
                        // The type passed is still Input_pmpp_up, while the value passed is the
                        // current from value_2.
                        ret = GlobalVar.fg_din_en_50530_check_input_ui(type, value_2,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi,
                                                                       fg_nominal_voltage, fg_nominal_current);
                        if (ret)
                        {
                            // Accepted power goes to both input_pmpp_up and input_pmpp. input_impp
                            // is then recomputed as power over voltage, or forced to 0 when either
                            // is 0 so no division by zero occurs. Example: 200 / 40 stores
                            // input_impp = 5.
                            fg_en50530_struct.input_pmpp_up = value;
                            fg_en50530_struct.input_pmpp = value;
                            if (0 == fg_en50530_struct.input_umpp_up || 0 == fg_en50530_struct.input_pmpp_up)
                                fg_en50530_struct.input_impp = 0;
                            else
                                fg_en50530_struct.input_impp = fg_en50530_struct.input_pmpp_up / fg_en50530_struct.input_umpp_up;
                            // The sync helper receives the typed power (value), not value_2,
                            // together with the Input_pmpp_up type.
                            fg_din_en_50530_sync_umpp_impp(type, value);
                            fg_din_en_50530_calculate_refresh_up_mode_setting();
                            fg_din_en_50530_input_up_refresh_ui();      // update input UI based on *_up or *_ui selection
                        }
                        // Power fields are formatted with Output_Type.Power and fg_nominal_power.
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_en50530_struct.input_pmpp_up);
                        textBox_din_en_50530_input_pmpp_up.Text = str_original;
                        break;
                    // Input_uoc: on acceptance the value is stored, pushed to the generator as the
                    // preset voltage, and then the combined uoc/umpp/isc/impp sync runs. Unlike
                    // the MPP cases, no up-mode recalculation follows.
                    case GlobalVar.DinEn50530UserInputType.Input_uoc:
                        str_show = textBox_din_en_50530_input_uoc.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.input_uoc); textBox_din_en_50530_input_uoc.Text = str_original; return; }
                        if (value == fg_en50530_struct.input_uoc) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_input_ui(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi,
                                                                       fg_nominal_voltage, fg_nominal_current);
                        if (ret)
                        {
                            fg_en50530_struct.input_uoc = value;
                            // The preset is set from the stored field right after it is written
                            // and before the sync call.
                            fg_set_preset_voltage(fg_en50530_struct.input_uoc);
                            fg_din_en_50530_sync_uoc_umpp_isc_impp(type, value);
                        }
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.input_uoc);
                        textBox_din_en_50530_input_uoc.Text = str_original;
                        break;
                    // Input_isc mirrors Input_uoc for current. An accepted value becomes the
                    // preset current through fg_set_preset_current before the same combined sync.
                    case GlobalVar.DinEn50530UserInputType.Input_isc:
                        str_show = textBox_din_en_50530_input_isc.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.input_isc); textBox_din_en_50530_input_isc.Text = str_original; return; }
                        if (value == fg_en50530_struct.input_isc) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_input_ui(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi,
                                                                       fg_nominal_voltage, fg_nominal_current);
                        if (ret)
                        {
                            fg_en50530_struct.input_isc = value;
                            fg_set_preset_current(fg_en50530_struct.input_isc);
                            fg_din_en_50530_sync_uoc_umpp_isc_impp(type, value);
                        }
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.input_isc);
                        textBox_din_en_50530_input_isc.Text = str_original;
                        break;
                    // The simulation cases call fg_din_en_50530_check_simulation. It is passed
                    // ffu, ffi and device_index instead of the nominal voltage and current that
                    // the input checker receives.
                    case GlobalVar.DinEn50530UserInputType.Simulation_umpp:
                        str_show = textBox_din_en_50530_simulation_umpp.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_umpp); textBox_din_en_50530_simulation_umpp.Text = str_original; return; }
                        if (value == fg_en50530_struct.simulation_umpp) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (ret)
                        {
                            fg_en50530_struct.simulation_umpp = value;
                            // On acceptance the simulated MPP voltage also goes through the
                            // umpp/impp sync helper, with Simulation_umpp as the type. No up-mode
                            // recalculation follows here.
                            fg_din_en_50530_sync_umpp_impp(type, value);
                        }
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_umpp);
                        textBox_din_en_50530_simulation_umpp.Text = str_original;
                        break;
                    // Simulation_up_umpp works like Simulation_umpp, except that an accepted value
                    // also triggers the up-mode settings recalculation after the sync.
                    case GlobalVar.DinEn50530UserInputType.Simulation_up_umpp:
                        str_show = textBox_din_en_50530_simulation_up_umpp.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_up_umpp); textBox_din_en_50530_simulation_up_umpp.Text = str_original; return; }
                        if (value == fg_en50530_struct.simulation_up_umpp) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (ret)
                        {
                            fg_en50530_struct.simulation_up_umpp = value;
                            fg_din_en_50530_sync_umpp_impp(type, value);
                            fg_din_en_50530_calculate_refresh_up_mode_setting();
                        }
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_up_umpp);
                        textBox_din_en_50530_simulation_up_umpp.Text = str_original;
                        break;
                    // Simulation_impp mirrors Simulation_umpp for the simulated MPP current, with
                    // current formatting.
                    case GlobalVar.DinEn50530UserInputType.Simulation_impp:
                        str_show = textBox_din_en_50530_simulation_impp.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.simulation_impp); textBox_din_en_50530_simulation_impp.Text = str_original; return; }
                        if (value == fg_en50530_struct.simulation_impp) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (ret)
                        {
                            fg_en50530_struct.simulation_impp = value;
                            fg_din_en_50530_sync_umpp_impp(type, value);
                        }
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.simulation_impp);
                        textBox_din_en_50530_simulation_impp.Text = str_original;
                        break;
                    // Simulation_e is only stored, with no sync or dependent field. Energy
                    // formatting is given 0 in the place where the voltage and current calls pass
                    // a nominal value.
                    case GlobalVar.DinEn50530UserInputType.Simulation_e:
                        str_show = textBox_din_en_50530_simulation_e.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_en50530_struct.simulation_e); textBox_din_en_50530_simulation_e.Text = str_original; return; }
                        if (value == fg_en50530_struct.simulation_e) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (ret) fg_en50530_struct.simulation_e = value;
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_en50530_struct.simulation_e);
                        textBox_din_en_50530_simulation_e.Text = str_original;
                        break;
                    // Simulation_t has the same shape as Simulation_e, using Temperature
                    // formatting with 0.
                    case GlobalVar.DinEn50530UserInputType.Simulation_t:
                        str_show = textBox_din_en_50530_simulation_t.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_t); textBox_din_en_50530_simulation_t.Text = str_original; return; }
                        if (value == fg_en50530_struct.simulation_t) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (ret) fg_en50530_struct.simulation_t = value;
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_t);
                        textBox_din_en_50530_simulation_t.Text = str_original;
                        break;
                    // Simulation_up_percent is a percentage of input_pmpp. On acceptance the
                    // matching current is derived as input_pmpp × percent / 100 / input_umpp.
                    // Example: input_pmpp 1000, percent 50 and input_umpp 40 give 1000 × 0.5 / 40
                    // = 12.5, stored in simulation_up_percent_impp. A 0 power or 0 voltage stores
                    // 0 instead.
                    case GlobalVar.DinEn50530UserInputType.Simulation_up_percent:
                        str_show = textBox_simulation_up_percent.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_up_percent); textBox_simulation_up_percent.Text = str_original; return; }
                        if (value == fg_en50530_struct.simulation_up_percent) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (ret)
                        {
                            fg_en50530_struct.simulation_up_percent = value;
                            // This derivation uses the input_pmpp and input_umpp fields, which the
                            // Input_pmpp_up and Input_umpp_up cases keep equal to their *_up
                            // counterparts.
                            if (0 == fg_en50530_struct.input_umpp || 0 == fg_en50530_struct.input_pmpp)
                                fg_en50530_struct.simulation_up_percent_impp = 0;
                            else
                                fg_en50530_struct.simulation_up_percent_impp = fg_en50530_struct.input_pmpp * (fg_en50530_struct.simulation_up_percent / 100f) / fg_en50530_struct.input_umpp;
                        }
                        // The percentage box is formatted with the Temperature output type and 0,
                        // the same call the temperature fields use.
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_up_percent);
                        textBox_simulation_up_percent.Text = str_original;
                        // The actual-power label is recomputed from the stored percentage on every
                        // pass, accepted or rejected. Example: input_pmpp 1000 and a stored
                        // percent of 50 show 1000 × 50 / 100 = 500 with power formatting.
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_en50530_struct.input_pmpp * fg_en50530_struct.simulation_up_percent / 100f);
                        label_simulation_up_actual_pmpp_value.Text = str_original;      // always refresh actual up pmpp
                        break;
                    // Simulation_day_ui_u edits the voltage of the currently selected step of the
                    // UI day profile. On acceptance both the scalar field and the array element
                    // for that step receive the value.
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_ui_u:
                        str_show = textBox_din_en_50530_simulation_day_ui_u.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_day_ui_u); textBox_din_en_50530_simulation_day_ui_u.Text = str_original; return; }
                        if (value == fg_en50530_struct.simulation_day_ui_u) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (ret)
                        {
                            fg_en50530_struct.simulation_day_ui_u = value;
                            // The step number must be at least 1 here, because element 0 holds
                            // step 1. Unlike the UP-profile voltage case below, no clamp is
                            // applied.
                            index = fg_en50530_struct.simulation_day_ui_index - 1;      // start from 1
                            array_fg_din_en_50530_simulation_day_ui[index].u = value;
                        }
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_day_ui_u);
                        textBox_din_en_50530_simulation_day_ui_u.Text = str_original;
                        break;
                    // Simulation_day_ui_i handles the step current in the same way as the voltage
                    // case above, with current formatting.
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_ui_i:
                        str_show = textBox_din_en_50530_simulation_day_ui_i.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.simulation_day_ui_i); textBox_din_en_50530_simulation_day_ui_i.Text = str_original; return; }
                        if (value == fg_en50530_struct.simulation_day_ui_i) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (ret)
                        {
                            fg_en50530_struct.simulation_day_ui_i = value;
                            index = fg_en50530_struct.simulation_day_ui_index - 1;      // start from 1
                            array_fg_din_en_50530_simulation_day_ui[index].i = value;
                        }
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.simulation_day_ui_i);
                        textBox_din_en_50530_simulation_day_ui_i.Text = str_original;
                        break;
                    // Simulation_day_ui_time parses with Convert.ToSingle. Unlike the other float
                    // cases, a parse failure also shows the language_fg_integerErr message box
                    // before reverting.
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_ui_time:
                        str_show = textBox_din_en_50530_simulation_day_ui_time.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToSingle(str_remove_mark); }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            value = fg_en50530_struct.simulation_day_ui_time;
                            // For Time formatting the value is the second argument and 0 the
                            // third, the reverse of the voltage and current calls. When the
                            // seconds flag is set, the stored value is divided by 1000 before
                            // display.
                            str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, value, 0);
                            if (true == fg_en50530_struct.simulation_day_ui_time_unit_sec)
                                str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_ui_time / 1000f, 0);
                            textBox_din_en_50530_simulation_day_ui_time.Text = str_original;
                            return;
                        }
                        // The stored time is always in thousandths of a second, so the typed
                        // number is scaled when the seconds unit is selected. Example: 2.5 typed
                        // in seconds becomes 2500, is compared and stored as 2500, and is shown
                        // again as 2500 / 1000 = 2.5. Scaling before the equality test keeps both
                        // sides in the same unit.
                        if (true == fg_en50530_struct.simulation_day_ui_time_unit_sec) value = value * 1000f;
                        if (value == fg_en50530_struct.simulation_day_ui_time) send_message = true;
                        // The day-time checker takes the already scaled value plus the unit flag,
                        // and no input type.
                        ret = GlobalVar.fg_din_en_50530_check_simulation_day_time(value, fg_en50530_struct.simulation_day_ui_time_unit_sec);
                        if (ret)
                        {
                            fg_en50530_struct.simulation_day_ui_time = value;
                            index = fg_en50530_struct.simulation_day_ui_index - 1;      // start from 1
                            array_fg_din_en_50530_simulation_day_ui[index].time = value;
                        }
                        // Display follows the same rule as the catch path: the raw stored number,
                        // or that number divided by 1000 when the seconds flag is set.
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_ui_time, 0);
                        if (true == fg_en50530_struct.simulation_day_ui_time_unit_sec)
                            str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_ui_time / 1000f, 0);
                        textBox_din_en_50530_simulation_day_ui_time.Text = str_original;
                        break;
                    // Simulation_day_et_e is the energy of the selected step of the ET day
                    // profile. It is stored in the scalar and in
                    // array_fg_din_en_50530_simulation_day_et at simulation_day_et_index - 1, and
                    // needs a step number of at least 1.
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_et_e:
                        str_show = textBox_din_en_50530_simulation_day_et_e.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_en50530_struct.simulation_day_et_e); textBox_din_en_50530_simulation_day_et_e.Text = str_original; return; }
                        if (value == fg_en50530_struct.simulation_day_et_e) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (ret)
                        {
                            fg_en50530_struct.simulation_day_et_e = value;
                            index = fg_en50530_struct.simulation_day_et_index - 1;      // start from 1
                            array_fg_din_en_50530_simulation_day_et[index].e = value;
                        }
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_en50530_struct.simulation_day_et_e);
                        textBox_din_en_50530_simulation_day_et_e.Text = str_original;
                        break;
                    // Simulation_day_et_t is the temperature of the same ET step, stored in the
                    // scalar and in the step's t member.
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_et_t:
                        str_show = textBox_din_en_50530_simulation_day_et_t.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_day_et_t); textBox_din_en_50530_simulation_day_et_t.Text = str_original; return; }
                        if (value == fg_en50530_struct.simulation_day_et_t) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        if (ret)
                        {
                            fg_en50530_struct.simulation_day_et_t = value;
                            index = fg_en50530_struct.simulation_day_et_index - 1;      // start from 1
                            array_fg_din_en_50530_simulation_day_et[index].t = value;
                        }
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_day_et_t);
                        textBox_din_en_50530_simulation_day_et_t.Text = str_original;
                        break;
                    // Simulation_day_et_time uses the same parse, message box, unit scaling and
                    // display rules as the UI-profile time, driven by
                    // simulation_day_et_time_unit_sec.
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_et_time:
                        str_show = textBox_din_en_50530_simulation_day_et_time.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToSingle(str_remove_mark); }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            value = fg_en50530_struct.simulation_day_et_time;
                            str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, value, 0);
                            if (true == fg_en50530_struct.simulation_day_et_time_unit_sec)
                                str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_et_time / 1000f, 0);
                            textBox_din_en_50530_simulation_day_et_time.Text = str_original;
                            return;
                        }
                        // Example: 10 typed with the seconds flag set is stored as 10000. Without
                        // the flag, 10 is stored as 10.
                        if (true == fg_en50530_struct.simulation_day_et_time_unit_sec) value = value * 1000f;
                        if (value == fg_en50530_struct.simulation_day_et_time) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation_day_time(value, fg_en50530_struct.simulation_day_et_time_unit_sec);
                        if (ret)
                        {
                            fg_en50530_struct.simulation_day_et_time = value;
                            index = fg_en50530_struct.simulation_day_et_index - 1;      // start from 1
                            array_fg_din_en_50530_simulation_day_et[index].time = value;
                        }
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_et_time, 0);
                        if (true == fg_en50530_struct.simulation_day_et_time_unit_sec)
                            str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_et_time / 1000f, 0);
                        textBox_din_en_50530_simulation_day_et_time.Text = str_original;
                        break;
                    // Upload sizes are parsed with Convert.ToInt32, so fractional, empty or
                    // non-numeric text reverts the box to the stored count without any message.
                    // The checker validates the new size together with the stored cycle of the
                    // same profile.
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_ui_upload_size:
                        str_show = textBox_din_en_50530_simulation_day_ui_data_upload_size.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value_int = (int)Convert.ToInt32(str_remove_mark); }
                        catch { value_int = fg_en50530_struct.simulation_day_ui_upload_size; textBox_din_en_50530_simulation_day_ui_data_upload_size.Text = value_int.ToString(); return; }
                        if (value_int == fg_en50530_struct.simulation_day_ui_upload_size) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle(value_int, fg_en50530_struct.simulation_day_ui_cycle);
                        if (ret) fg_en50530_struct.simulation_day_ui_upload_size = value_int;
                        // The box shows the stored size, so a rejected size reverts here.
                        textBox_din_en_50530_simulation_day_ui_data_upload_size.Text = fg_en50530_struct.simulation_day_ui_upload_size.ToString();
                        // The graph-button check is given the typed value_int whether or not the
                        // size was accepted.
                        fg_din_en_50530_check_data_size_enable_graph_button(value_int);
                        break;
                    // ET-profile variant of the upload-size case, validated against
                    // simulation_day_et_cycle.
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_et_upload_size:
                        str_show = textBox_din_en_50530_simulation_day_et_data_upload_size.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value_int = (int)Convert.ToInt32(str_remove_mark); }
                        catch { value_int = fg_en50530_struct.simulation_day_et_upload_size; textBox_din_en_50530_simulation_day_et_data_upload_size.Text = value_int.ToString(); return; }
                        if (value_int == fg_en50530_struct.simulation_day_et_upload_size) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle(value_int, fg_en50530_struct.simulation_day_et_cycle);
                        if (ret) fg_en50530_struct.simulation_day_et_upload_size = value_int;
                        textBox_din_en_50530_simulation_day_et_data_upload_size.Text = fg_en50530_struct.simulation_day_et_upload_size.ToString();
                        fg_din_en_50530_check_data_size_enable_graph_button(value_int);
                        break;
                    // UP-profile variant of the upload-size case, validated against
                    // simulation_day_up_cycle.
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_up_upload_size:
                        str_show = textBox_din_en_50530_simulation_day_up_data_upload_size.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value_int = (int)Convert.ToInt32(str_remove_mark); }
                        catch { value_int = fg_en50530_struct.simulation_day_up_upload_size; textBox_din_en_50530_simulation_day_up_data_upload_size.Text = value_int.ToString(); return; }
                        if (value_int == fg_en50530_struct.simulation_day_up_upload_size) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle(value_int, fg_en50530_struct.simulation_day_up_cycle);
                        if (ret) fg_en50530_struct.simulation_day_up_upload_size = value_int;
                        textBox_din_en_50530_simulation_day_up_data_upload_size.Text = fg_en50530_struct.simulation_day_up_upload_size.ToString();
                        fg_din_en_50530_check_data_size_enable_graph_button(value_int);
                        break;
                    // Simulation_day_up_u must pass two checks. One is the general simulation
                    // check on the voltage. The other is
                    // fg_din_en_50530_check_simulation_UP_Current, given the new voltage together
                    // with the stored step power simulation_day_up_p.
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_up_u:
                        str_show = textBox_din_en_50530_simulation_day_up_u.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_day_up_u); textBox_din_en_50530_simulation_day_up_u.Text = str_original; return; }
                        if (value == fg_en50530_struct.simulation_day_up_u) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation(type, value,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        sc_read_back = GlobalVar.fg_din_en_50530_check_simulation_UP_Current(value, fg_en50530_struct.simulation_day_up_p, device_index);        // check
                        // Both results must be true to accept. A rejection from either reverts the
                        // box and also blocks the device write, because ret or sc_read_back stays
                        // false.
                        if (ret && sc_read_back)
                        {
                            // The accepted voltage is written to both the UP-profile and the
                            // UI-profile scalars.
                            fg_en50530_struct.simulation_day_up_u = value;
                            fg_en50530_struct.simulation_day_ui_u = value;                              // model part as it is, set the tab_ui to up's value
                            index = fg_en50530_struct.simulation_day_up_index - 1;      // start from 1
                            // A step number of 0 or less is clamped to element 0. The same element
                            // is then written in both the UP and UI arrays, which keeps the two
                            // step tables aligned for this step.
                            if (index < 0) index = 0;
                            array_fg_din_en_50530_simulation_day_up[index].u = value;
                            array_fg_din_en_50530_simulation_day_ui[index].u = value;
                        }
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_day_up_u);
                        textBox_din_en_50530_simulation_day_up_u.Text = str_original;
                        break;
                    // Simulation_day_up_p: the typed power is validated as the current it implies
                    // over the stored step voltage. Example: 300 with simulation_day_up_u 60 gives
                    // value_2 = 5. A 0 voltage or 0 power gives 0. The second check then gets the
                    // stored voltage with the new power.
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_up_p:
                        str_show = textBox_din_en_50530_simulation_day_up_p.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToDouble(str_remove_mark); }
                        catch { str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_en50530_struct.simulation_day_up_p); textBox_din_en_50530_simulation_day_up_p.Text = str_original; return; }
                        if (value == fg_en50530_struct.simulation_day_up_p) send_message = true;
                        if (0 == fg_en50530_struct.simulation_day_up_u || 0 == value) value_2 = 0; else value_2 = value / fg_en50530_struct.simulation_day_up_u;
                        ret = GlobalVar.fg_din_en_50530_check_simulation(type, value_2,
                                                                       fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                        sc_read_back = GlobalVar.fg_din_en_50530_check_simulation_UP_Current(fg_en50530_struct.simulation_day_up_u, value, device_index);        // check
                        if (ret && sc_read_back)
                        {
                            fg_en50530_struct.simulation_day_up_p = value;
                            // On acceptance the UI-profile current becomes power over voltage, or
                            // 0 when either is 0. Example: 300 / 60 stores simulation_day_ui_i =
                            // 5.
                            if (0 == fg_en50530_struct.simulation_day_up_u || 0 == fg_en50530_struct.simulation_day_up_p) fg_en50530_struct.simulation_day_ui_i = 0;
                            else fg_en50530_struct.simulation_day_ui_i = fg_en50530_struct.simulation_day_up_p / fg_en50530_struct.simulation_day_up_u;
                            // The UP-profile step index is used for both arrays. This case has no
                            // clamp, so the step number must be at least 1.
                            index = fg_en50530_struct.simulation_day_up_index - 1;      // start from 1
                            array_fg_din_en_50530_simulation_day_up[index].p = fg_en50530_struct.simulation_day_up_p;
                            array_fg_din_en_50530_simulation_day_ui[index].i = fg_en50530_struct.simulation_day_ui_i;       // model part as it is, calculate the tab_ui to up's value
                        }
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_en50530_struct.simulation_day_up_p);
                        textBox_din_en_50530_simulation_day_up_p.Text = str_original;
                        break;
                    // Simulation_day_up_time uses the same time handling as the other profiles,
                    // driven by simulation_day_up_time_unit_sec, and writes the step's time
                    // member.
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_up_time:
                        str_show = textBox_din_en_50530_simulation_day_up_time.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value = (float)Convert.ToSingle(str_remove_mark); }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            value = fg_en50530_struct.simulation_day_up_time;
                            str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, value, 0);
                            if (true == fg_en50530_struct.simulation_day_up_time_unit_sec)
                                str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_up_time / 1000f, 0);
                            textBox_din_en_50530_simulation_day_up_time.Text = str_original;
                            return;
                        }
                        if (true == fg_en50530_struct.simulation_day_up_time_unit_sec) value = value * 1000f;
                        if (value == fg_en50530_struct.simulation_day_up_time) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation_day_time(value, fg_en50530_struct.simulation_day_up_time_unit_sec);
                        if (ret)
                        {
                            fg_en50530_struct.simulation_day_up_time = value;
                            index = fg_en50530_struct.simulation_day_up_index - 1;      // start from 1
                            array_fg_din_en_50530_simulation_day_up[index].time = value;
                        }
                        str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_up_time, 0);
                        if (true == fg_en50530_struct.simulation_day_up_time_unit_sec)
                            str_original = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_up_time / 1000f, 0);
                        textBox_din_en_50530_simulation_day_up_time.Text = str_original;
                        break;
                    // Cycle cases call the same size/cycle checker with the stored upload size and
                    // the new cycle. Whichever of the pair is edited, the two are validated
                    // together. Integer parsing reverts silently as in the upload-size cases.
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_ui_cycle:
                        str_show = textBox_din_en_50530_simulation_day_ui_cycle.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value_int = (int)Convert.ToInt32(str_remove_mark); }
                        catch { value_int = fg_en50530_struct.simulation_day_ui_cycle; textBox_din_en_50530_simulation_day_ui_cycle.Text = value_int.ToString(); return; }
                        if (value_int == fg_en50530_struct.simulation_day_ui_cycle) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle(fg_en50530_struct.simulation_day_ui_upload_size, value_int);
                        if (ret) fg_en50530_struct.simulation_day_ui_cycle = value_int;
                        textBox_din_en_50530_simulation_day_ui_cycle.Text = fg_en50530_struct.simulation_day_ui_cycle.ToString();
                        break;
                    // ET-profile cycle, validated against simulation_day_et_upload_size.
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_et_cycle:
                        str_show = textBox_din_en_50530_simulation_day_et_cycle.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value_int = (int)Convert.ToInt32(str_remove_mark); }
                        catch { value_int = fg_en50530_struct.simulation_day_et_cycle; textBox_din_en_50530_simulation_day_et_cycle.Text = value_int.ToString(); return; }
                        if (value_int == fg_en50530_struct.simulation_day_et_cycle) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle(fg_en50530_struct.simulation_day_et_upload_size, value_int);
                        if (ret) fg_en50530_struct.simulation_day_et_cycle = value_int;
                        textBox_din_en_50530_simulation_day_et_cycle.Text = fg_en50530_struct.simulation_day_et_cycle.ToString();
                        break;
                    // UP-profile cycle, validated against simulation_day_up_upload_size.
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_up_cycle:
                        str_show = textBox_din_en_50530_simulation_day_up_cycle.Text;
                        str_remove_mark = str_show.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { value_int = (int)Convert.ToInt32(str_remove_mark); }
                        catch { value_int = fg_en50530_struct.simulation_day_up_cycle; textBox_din_en_50530_simulation_day_up_cycle.Text = value_int.ToString(); return; }
                        if (value_int == fg_en50530_struct.simulation_day_up_cycle) send_message = true;
                        ret = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle(fg_en50530_struct.simulation_day_up_upload_size, value_int);
                        if (ret) fg_en50530_struct.simulation_day_up_cycle = value_int;
                        textBox_din_en_50530_simulation_day_up_cycle.Text = fg_en50530_struct.simulation_day_up_cycle.ToString();
                        break;
                    // Unlisted types only write a debug line; no text box or struct field is
                    // touched.
                    default:
                        Debug.WriteLine("### FG ### fg_din_en_50530_set_user_input() error!");
                        break;
                }
                // The device write needs an accepted value that differs from the stored one. Parse
                // failures returned earlier and never reach this point.
                if (ret && !send_message)
                {
                    // After a changed parameter is sent, the start picture box is disabled and
                    // shows the grey play image. Nothing in this method re-enables it.
                    pictureBox_din_en_50530_start.Enabled = false;
                    pictureBox_din_en_50530_start.Image = Properties.Resources.button_play_grey_x48;
                    // The whole fg_en50530_struct is passed with the input type cast to int.
                    // Dependent fields updated above, such as input_impp derived from power or a
                    // day-profile current, therefore travel with the one edited value.
                    GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)type, fg_en50530_struct);
                }
            }
            catch { Debug.WriteLine("### FG ### fg_din_en_50530_set_user_input() exception!"); }
        }
    }
}
