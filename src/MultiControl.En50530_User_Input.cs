/*
 * Validates and applies one edited field of the DIN EN 50530 setup, chosen by a
 * GlobalVar.DinEn50530UserInputType value. For each field, the text box entry has its decimal
 * separator normalised, is parsed and checked by a GlobalVar validator, and is then stored in
 * fg_en50530_struct. Day-profile fields are also stored in the array element picked by the
 * matching one-based index. The box is then rewritten from the stored value, so a rejected entry
 * reverts. Some fields derive an impp value as power divided by voltage, or call sync, preset and
 * refresh helpers on the form. An accepted change disables the start picture box and passes the
 * type on to fg_din_en_50530_set_one_sequence_parameter.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices; //201902

namespace Easy_Power
{
    public partial class MultiControl : Form
    {           
        #region FG_DIN_EN_50530
        /// <summary>
        /// Handles one edited field, usually after the user commits an entry in a text box. Every
        /// case follows the same steps: read, normalise, parse, compare with the stored value,
        /// validate, store, then redisplay. A parse failure restores the box and returns at once,
        /// so nothing is stored and the sequence is not resent. A validation failure falls through
        /// to the redisplay, which puts the old value back, and the final block is skipped because
        /// check_right is false.
        /// </summary>
        private void fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType type)
        {
            #region variable
            // Starts true, so the default case, which never sets it, still passes the final
            // "accepted" test. Every handled case overwrites it with its validator's result.
            bool check_right = true;
            // Used only by the Simulation_day_up_u and Simulation_day_up_p cases, where a second
            // check on the voltage/power pair must also pass before anything is stored.
            bool check_right_2 = true;
            // Set when the parsed entry equals the stored value exactly. It only suppresses the
            // final start-button and sequence update; the value is still validated and, if valid,
            // written again.
            bool value_nothing_change = false;
            string s1_in_u = "";
            string s2_out_u = "";
            string s3_display = "";
            // f1 holds the parsed float candidate for most cases. The three time cases use t1
            // instead, because their entry may be scaled before comparison.
            float f1 = 0f;
            float f2 = 0f;
            // i1 holds parsed integer entries for the upload-size and cycle cases. i2 holds the
            // zero-based array position computed from a one-based profile index.
            int i1 = 0;
            int i2 = 0;
            // t1 is reused in two ways: as a derived impp value (power divided by voltage) that is
            // validated in place of the typed power, and as the parsed, possibly scaled, time
            // entry.
            float t1 = 0f;
            int ii1 = 0;
            #endregion

            // Any exception not caught by an inner parse handler lands in the outer catch,
            // including ones thrown by helpers or by an array index out of range. It is written to
            // debug output only, so changes already made to the struct or controls stay as they
            // are.
            try
            {
                // While the function generator is running, only the six simulation fields listed
                // below are diverted. All input and day-profile fields still go through the full
                // handling, including the final sequence update.
                bool useless_call = false;
                if (fg_is_running)
                {
                    if (GlobalVar.DinEn50530UserInputType.Simulation_umpp == type)
                        useless_call = true;
                    if (GlobalVar.DinEn50530UserInputType.Simulation_impp == type)
                        useless_call = true;
                    if (GlobalVar.DinEn50530UserInputType.Simulation_e == type)
                        useless_call = true;
                    if (GlobalVar.DinEn50530UserInputType.Simulation_t == type)
                        useless_call = true;
                    if (GlobalVar.DinEn50530UserInputType.Simulation_up_percent == type)
                        useless_call = true;
                    if (GlobalVar.DinEn50530UserInputType.Simulation_up_umpp == type)
                        useless_call = true;
                    // For a diverted field, fg_din_en_50530_set_user_input_ui_only takes over and
                    // the method returns at once. fg_en50530_struct is not touched here, and the
                    // start button and sequence parameter are left alone.
                    if (useless_call)
                    {
                        fg_din_en_50530_set_user_input_ui_only(type);
                        return;
                    }
                }

                // Each case reads one specific text box and writes one specific struct field. To
                // add a field, copy a case, then keep the parse-failure return and the final
                // redisplay from the stored value so that invalid text never remains on screen.
                switch (type)
                {
                    case GlobalVar.DinEn50530UserInputType.Input_umpp:
                        #region Input_umpp
                        s1_in_u = textBox_din_en_50530_input_umpp.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            // On a parse failure the box shows the last stored input_umpp again,
                            // formatted against multi_nominal_voltage. The early return skips the
                            // final block, so a typo never disables the start button.
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.input_umpp);
                            textBox_din_en_50530_input_umpp.Text = s3_display;
                            return;
                        }

                        // This is an exact float comparison. Typing the same number in another
                        // form, such as 12 versus 12.0, still counts as unchanged once parsed.
                        if (f1 == fg_en50530_struct.input_umpp)
                            value_nothing_change = true;

                        // Input fields are checked with GlobalVar.fg_din_en_50530_check_input_ui.
                        // It receives the type, the candidate, ffu, ffi and the form's nominal
                        // voltage and current, so the same number can be accepted or rejected
                        // depending on those.
                        check_right = GlobalVar.fg_din_en_50530_check_input_ui(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi,
                                multi_nominal_voltage, multi_nominal_current);

                        if (check_right)
                        {
                            // The struct field is written before fg_din_en_50530_sync_umpp_impp
                            // and the up-mode recalculation run, so both see the new input_umpp if
                            // they read it from the struct.
                            fg_en50530_struct.input_umpp = f1;

                            fg_din_en_50530_sync_umpp_impp(type, f1);

                            fg_din_en_50530_calculate_refresh_up_mode_setting(); //1410
                        }

                        // The redisplay always uses the struct value. If the entry was rejected,
                        // the old umpp comes back; if it was accepted, the user's text is replaced
                        // by the standard formatting from get_string_with_right_digit_point.
                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.input_umpp);
                        textBox_din_en_50530_input_umpp.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Input_impp:
                        #region Input_impp
                        // This is the current counterpart of Input_umpp. The steps are identical,
                        // but parsing falls back to input_impp and formatting uses
                        // Output_Type.Current with multi_nominal_current.
                        s1_in_u = textBox_din_en_50530_input_impp.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.input_impp);
                            textBox_din_en_50530_input_impp.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.input_impp)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_input_ui(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi,
                                multi_nominal_voltage, multi_nominal_current);

                        if (check_right)
                        {
                            // Only input_impp is written here. The related fields are left to
                            // fg_din_en_50530_sync_umpp_impp and the up-mode recalculation that
                            // follow.
                            fg_en50530_struct.input_impp = f1;

                            fg_din_en_50530_sync_umpp_impp(type, f1);

                            fg_din_en_50530_calculate_refresh_up_mode_setting();//1410
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.input_impp);
                        textBox_din_en_50530_input_impp.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Input_umpp_up:
                        #region Input_umpp_up
                        // This is the up-mode voltage entry. Unlike Input_umpp, an accepted value
                        // is mirrored into input_umpp as well, and the up-mode UI is refreshed.
                        s1_in_u = textBox_din_en_50530_input_umpp_up.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.input_umpp_up);
                            textBox_din_en_50530_input_umpp_up.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.input_umpp_up)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_input_ui(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi,
                                multi_nominal_voltage, multi_nominal_current);

                        if (check_right)
                        {
                            fg_en50530_struct.input_umpp_up = f1;

                            // Copying into input_umpp keeps the plain field equal to the up-mode
                            // field. Later code that reads input_umpp, such as the
                            // Simulation_up_percent case, then works with the same voltage.
                            fg_en50530_struct.input_umpp = f1;

                            fg_din_en_50530_sync_umpp_impp(type, f1);

                            fg_din_en_50530_calculate_refresh_up_mode_setting();//1410
                            // The up-mode UI refresh runs after the recalculation, so it displays
                            // the values just computed.
                            fg_din_en_50530_input_up_refresh_ui();//1410
                        }


                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.input_umpp_up);
                        textBox_din_en_50530_input_umpp_up.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Input_pmpp_up:
                        #region Input_pmpp_up
                        // The power entry for up mode. It is not validated as a power. Instead,
                        // the impp it implies at the current input_umpp_up is computed and that is
                        // checked.
                        s1_in_u = textBox_din_en_50530_input_pmpp_up.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_en50530_struct.input_pmpp_up);
                            textBox_din_en_50530_input_pmpp_up.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.input_pmpp_up)
                            value_nothing_change = true;

                        // The zero guard gives t1 = 0 when either operand is zero, instead of a
                        // float division by a zero voltage. For example, with f1 = 200 and
                        // input_umpp_up = 40, t1 = 5, and 5 is what the validator sees.
                        if (0f == fg_en50530_struct.input_umpp_up || 0f == f1)
                            t1 = 0f;
                        else
                            t1 = f1 / fg_en50530_struct.input_umpp_up;

                        // t1 is passed where the other input cases pass the typed value. The
                        // Input_pmpp_up type still tells the validator which field is being
                        // checked.
                        check_right = GlobalVar.fg_din_en_50530_check_input_ui(type, t1, fg_en50530_struct.ffu, fg_en50530_struct.ffi,
                                multi_nominal_voltage, multi_nominal_current);

                        if (check_right)
                        {
                            fg_en50530_struct.input_pmpp_up = f1;

                            // An accepted power is stored in both input_pmpp_up and input_pmpp.
                            // The plain input_pmpp is what Simulation_up_percent later scales.
                            fg_en50530_struct.input_pmpp = f1;

                            // input_impp is recomputed from the stored values after the write,
                            // using the same zero guard as above. With 200 and 40 this gives
                            // input_impp = 5, matching the t1 that was validated.
                            if (0f == fg_en50530_struct.input_umpp_up || 0f == fg_en50530_struct.input_pmpp_up)
                                fg_en50530_struct.input_impp = 0f;
                            else
                                fg_en50530_struct.input_impp = fg_en50530_struct.input_pmpp_up / fg_en50530_struct.input_umpp_up;

                            // Note that the power value f1, not the derived impp, is handed to the
                            // sync helper together with the Input_pmpp_up type.
                            fg_din_en_50530_sync_umpp_impp(type, f1);

                            fg_din_en_50530_calculate_refresh_up_mode_setting();//1410
                            fg_din_en_50530_input_up_refresh_ui();//1410
                        }


                        // The redisplay shows the stored power. If the derived impp failed the
                        // check, the previous power returns.
                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_en50530_struct.input_pmpp_up);
                        textBox_din_en_50530_input_pmpp_up.Text = s3_display;
                        #endregion
                        break;
                    // The open-circuit voltage entry. It is validated with the same input check as
                    // the other input fields.
                    case GlobalVar.DinEn50530UserInputType.Input_uoc:
                        #region Input_uoc
                        s1_in_u = textBox_din_en_50530_input_uoc.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.input_uoc);
                            textBox_din_en_50530_input_uoc.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.input_uoc)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_input_ui(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi,
                                multi_nominal_voltage, multi_nominal_current);

                        if (check_right)
                        {
                            fg_en50530_struct.input_uoc = f1;

                            // After storing, the accepted value is also applied as the preset
                            // voltage through fg_set_preset_voltage. This happens before the
                            // four-value sync, so the preset follows the entry directly.
                            fg_set_preset_voltage(fg_en50530_struct.input_uoc);

                            // This sync receives the type and new value, and is the only sync call
                            // made for the uoc and isc cases.
                            multi_din_en_50530_sync_uoc_umpp_isc_impp(type, f1);//1410
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.input_uoc);
                        textBox_din_en_50530_input_uoc.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Input_isc:
                        #region Input_isc
                        // This is the current counterpart of Input_uoc. Parsing falls back to
                        // input_isc, and formatting uses the current type and
                        // multi_nominal_current.
                        s1_in_u = textBox_din_en_50530_input_isc.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.input_isc);
                            textBox_din_en_50530_input_isc.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.input_isc)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_input_ui(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi,
                                multi_nominal_voltage, multi_nominal_current);

                        if (check_right)
                        {
                            fg_en50530_struct.input_isc = f1;

                            // An accepted isc is applied as the preset current before the
                            // four-value sync, in the same order as the uoc case.
                            fg_set_preset_current(fg_en50530_struct.input_isc);

                            multi_din_en_50530_sync_uoc_umpp_isc_impp(type, f1);//1410
                        }
                        
                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.input_isc);
                        textBox_din_en_50530_input_isc.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_umpp:
                        #region Simulation_umpp
                        // Simulation fields are validated by
                        // GlobalVar.fg_din_en_50530_check_simulation. It receives
                        // selected_device_index in place of the nominal values that the input
                        // check gets. This case is reached only while fg_is_running is false.
                        s1_in_u = textBox_din_en_50530_simulation_umpp.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_umpp);
                            textBox_din_en_50530_simulation_umpp.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.simulation_umpp)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);

                        if (check_right)
                        {
                            fg_en50530_struct.simulation_umpp = f1;

                            // An accepted simulation umpp is synchronised through the same
                            // fg_din_en_50530_sync_umpp_impp helper as the input fields, passing
                            // the Simulation_umpp type.
                            fg_din_en_50530_sync_umpp_impp(type, f1);
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_umpp);
                        textBox_din_en_50530_simulation_umpp.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_up_umpp:
                        #region Simulation_up_umpp
                        // This up-mode simulation voltage behaves like Simulation_umpp, but an
                        // accepted value also triggers the up-mode recalculation. Like
                        // Simulation_umpp, it is diverted while running.
                        s1_in_u = textBox_din_en_50530_simulation_up_umpp.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_up_umpp);
                            textBox_din_en_50530_simulation_up_umpp.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.simulation_up_umpp)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);

                        if (check_right)
                        {
                            fg_en50530_struct.simulation_up_umpp = f1;

                            fg_din_en_50530_sync_umpp_impp(type, f1);
                            fg_din_en_50530_calculate_refresh_up_mode_setting(); //1410
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_up_umpp);
                        textBox_din_en_50530_simulation_up_umpp.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_impp:
                        #region Simulation_impp
                        // This is the simulation current entry. It has the same handling as
                        // Simulation_umpp, with current formatting and a fallback to
                        // simulation_impp.
                        s1_in_u = textBox_din_en_50530_simulation_impp.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.simulation_impp);
                            textBox_din_en_50530_simulation_impp.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.simulation_impp)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);

                        if (check_right)
                        {
                            fg_en50530_struct.simulation_impp = f1;

                            fg_din_en_50530_sync_umpp_impp(type, f1);
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.simulation_impp);
                        textBox_din_en_50530_simulation_impp.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_e:
                        #region Simulation_e
                        // The energy and temperature simulation values are formatted with 0f as
                        // the nominal argument. An accepted value is only stored in the struct; no
                        // sync or recalculation follows.
                        s1_in_u = textBox_din_en_50530_simulation_e.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0f, fg_en50530_struct.simulation_e);
                            textBox_din_en_50530_simulation_e.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.simulation_e)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);

                        if (check_right)
                        {
                            fg_en50530_struct.simulation_e = f1;
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0f, fg_en50530_struct.simulation_e);
                        textBox_din_en_50530_simulation_e.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_t:
                        #region Simulation_t
                        // The temperature simulation value follows the same store-only pattern as
                        // Simulation_e, using Output_Type.Temperature for both the restore and the
                        // redisplay.
                        s1_in_u = textBox_din_en_50530_simulation_t.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0f, fg_en50530_struct.simulation_t);
                            textBox_din_en_50530_simulation_t.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.simulation_t)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);

                        if (check_right)
                        {
                            fg_en50530_struct.simulation_t = f1;
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0f, fg_en50530_struct.simulation_t);
                        textBox_din_en_50530_simulation_t.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_up_percent:
                        #region Simulation_up_percent
                        // A percentage for the up-mode simulation. The percentage itself is
                        // checked by fg_din_en_50530_check_simulation, and a derived impp is then
                        // stored beside it.
                        s1_in_u = textBox_simulation_up_percent.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0f, fg_en50530_struct.simulation_up_percent);
                            textBox_simulation_up_percent.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.simulation_up_percent)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);

                        if (check_right)
                        {
                            fg_en50530_struct.simulation_up_percent = f1;

                            // simulation_up_percent_impp = input_pmpp × percent / 100 /
                            // input_umpp, or 0 when either input is zero. For example, with
                            // input_pmpp = 200, percent = 50 and input_umpp = 40, this gives 200 ×
                            // 0.5 / 40 = 2.5.
                            if (0f == fg_en50530_struct.input_umpp || 0f == fg_en50530_struct.input_pmpp)
                                fg_en50530_struct.simulation_up_percent_impp = 0f;
                            else
                                fg_en50530_struct.simulation_up_percent_impp = fg_en50530_struct.input_pmpp * (fg_en50530_struct.simulation_up_percent / 100f) / fg_en50530_struct.input_umpp;
                        }

                        // The percentage box is formatted through the Temperature output type with
                        // 0f as the nominal, the same formatting the simulation temperature fields
                        // use.
                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0f, fg_en50530_struct.simulation_up_percent);
                        textBox_simulation_up_percent.Text = s3_display;

                        // The label shows input_pmpp × percent / 100 from the struct, whether or
                        // not the entry was accepted. With 200 and 50 it shows 100; after a
                        // rejection it reflects the previous percentage.
                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, (fg_en50530_struct.input_pmpp*fg_en50530_struct.simulation_up_percent)/100f);
                        label_simulation_up_actual_pmpp_value.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_ui_u:
                        #region Simulation_day_ui_u
                        // Day-profile voltage for the ui table. The value goes both into the
                        // scalar struct field and into the table row selected by
                        // simulation_day_ui_index.
                        s1_in_u = textBox_din_en_50530_simulation_day_ui_u.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_day_ui_u);
                            textBox_din_en_50530_simulation_day_ui_u.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.simulation_day_ui_u)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);

                        if (check_right)
                        {
                            fg_en50530_struct.simulation_day_ui_u = f1;
                            // The profile index is one-based: index 1 addresses element 0 of
                            // array_fg_din_en_50530_simulation_day_ui. The scalar field is written
                            // first, so it is already updated if the array write throws.
                            i2 = fg_en50530_struct.simulation_day_ui_index - 1;
                            array_fg_din_en_50530_simulation_day_ui[i2].u = f1;
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_day_ui_u);
                        textBox_din_en_50530_simulation_day_ui_u.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_ui_i:
                        #region Simulation_day_ui_i
                        // The current column of the same ui table row, using the same one-based
                        // index conversion as the voltage column.
                        s1_in_u = textBox_din_en_50530_simulation_day_ui_i.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.simulation_day_ui_i);
                            textBox_din_en_50530_simulation_day_ui_i.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.simulation_day_ui_i)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);

                        if (check_right)
                        {
                            fg_en50530_struct.simulation_day_ui_i = f1;
                            i2 = fg_en50530_struct.simulation_day_ui_index - 1;
                            array_fg_din_en_50530_simulation_day_ui[i2].i = f1;
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.simulation_day_ui_i);
                        textBox_din_en_50530_simulation_day_ui_i.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_ui_time:
                        #region Simulation_day_ui_time
                        // Time entries are parsed with Convert.ToSingle rather than through
                        // double. They are the only cases that show a message box,
                        // GlobalVar.language_fg_integerErr, when parsing fails.
                        s1_in_u = textBox_din_en_50530_simulation_day_ui_time.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            t1 = Convert.ToSingle(s2_out_u);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_integerErr);//"数值异常，请确认后重新输入！"
                            // The restore mirrors the final redisplay. The stored time is shown as
                            // is, or divided by 1000 when simulation_day_ui_time_unit_sec is set,
                            // so the box shows the same unit the user types in.
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_ui_time, 0f);
                            if(fg_en50530_struct.simulation_day_ui_time_unit_sec)
                                s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_ui_time/1000f, 0f);
                            textBox_din_en_50530_simulation_day_ui_time.Text = s3_display;
                            return;
                        }
                        // With the seconds flag set, the entry is multiplied by 1000 before
                        // comparison and storage, so the struct always holds the same scale. For
                        // example, typing 2.5 stores 2500, and the redisplay shows 2500 / 1000 =
                        // 2.5.
                        if (fg_en50530_struct.simulation_day_ui_time_unit_sec)
                            t1 *= 1000f;

                        if (t1 == fg_en50530_struct.simulation_day_ui_time)
                            value_nothing_change = true;

                        // The time check receives the already scaled value together with the unit
                        // flag. Its limits therefore apply to the stored scale, not to the number
                        // typed.
                        check_right = GlobalVar.fg_din_en_50530_check_simulation_day_time(t1, fg_en50530_struct.simulation_day_ui_time_unit_sec);

                        if (check_right)
                        {
                            fg_en50530_struct.simulation_day_ui_time = t1;
                            i2 = fg_en50530_struct.simulation_day_ui_index - 1;
                            // The scaled time is written to the row at simulation_day_ui_index −
                            // 1, next to that row's u and i values.
                            array_fg_din_en_50530_simulation_day_ui[i2].time = t1;
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_ui_time, 0f);
                        if (fg_en50530_struct.simulation_day_ui_time_unit_sec)
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_ui_time/1000f, 0f);
                        textBox_din_en_50530_simulation_day_ui_time.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_et_e:
                        #region Simulation_day_et_e
                        // Energy value of the et table row. It uses simulation_day_et_index and
                        // array_fg_din_en_50530_simulation_day_et instead of the ui index and
                        // array.
                        s1_in_u = textBox_din_en_50530_simulation_day_et_e.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0f, fg_en50530_struct.simulation_day_et_e);
                            textBox_din_en_50530_simulation_day_et_e.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.simulation_day_et_e)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);

                        if (check_right)
                        {
                            fg_en50530_struct.simulation_day_et_e = f1;
                            i2 = fg_en50530_struct.simulation_day_et_index - 1;
                            array_fg_din_en_50530_simulation_day_et[i2].e = f1;
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0f, fg_en50530_struct.simulation_day_et_e);
                        textBox_din_en_50530_simulation_day_et_e.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_et_t:
                        #region Simulation_day_et_t
                        // Temperature column of the et table row, with the same one-based index
                        // conversion as the et energy column.
                        s1_in_u = textBox_din_en_50530_simulation_day_et_t.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0f, fg_en50530_struct.simulation_day_et_t);
                            textBox_din_en_50530_simulation_day_et_t.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.simulation_day_et_t)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);

                        if (check_right)
                        {
                            fg_en50530_struct.simulation_day_et_t = f1;
                            i2 = fg_en50530_struct.simulation_day_et_index - 1;
                            array_fg_din_en_50530_simulation_day_et[i2].t = f1;
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0f, fg_en50530_struct.simulation_day_et_t);
                        textBox_din_en_50530_simulation_day_et_t.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_et_time:
                        #region Simulation_day_et_time
                        // Time column of the et table. The parse, message box and ×1000 scaling
                        // are the same as the ui time case, but they use
                        // simulation_day_et_time_unit_sec.
                        s1_in_u = textBox_din_en_50530_simulation_day_et_time.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            t1 = Convert.ToSingle(s2_out_u);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_integerErr);//"数值异常，请确认后重新输入！"
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_et_time, 0f);
                            if(fg_en50530_struct.simulation_day_et_time_unit_sec)
                                s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_et_time/1000f, 0f);
                            textBox_din_en_50530_simulation_day_et_time.Text = s3_display;
                            return;
                        }
                        if (fg_en50530_struct.simulation_day_et_time_unit_sec)
                            t1 *= 1000f;

                        if (t1 == fg_en50530_struct.simulation_day_et_time)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation_day_time(t1, fg_en50530_struct.simulation_day_et_time_unit_sec);

                        if (check_right)
                        {
                            fg_en50530_struct.simulation_day_et_time = t1;
                            i2 = fg_en50530_struct.simulation_day_et_index - 1;
                            array_fg_din_en_50530_simulation_day_et[i2].time = t1;
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_et_time, 0f);
                        if (fg_en50530_struct.simulation_day_et_time_unit_sec)
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_et_time/1000f, 0f);
                        textBox_din_en_50530_simulation_day_et_time.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_ui_upload_size:
                        #region Simulation_day_ui_upload_size
                        // Upload sizes are integers. Convert.ToInt32 rejects text with a
                        // fractional part, such as "2.5", so the box reverts to the stored size
                        // with plain ToString formatting.
                        s1_in_u = textBox_din_en_50530_simulation_day_ui_data_upload_size.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            i1 = Convert.ToInt32(s2_out_u);
                        }
                        catch
                        {
                            i1 = fg_en50530_struct.simulation_day_ui_upload_size;
                            textBox_din_en_50530_simulation_day_ui_data_upload_size.Text = i1.ToString();
                            return;
                        }

                        if (i1 == fg_en50530_struct.simulation_day_ui_upload_size)
                            value_nothing_change = true;

                        // Size and cycle are checked as a pair by
                        // fg_din_en_50530_check_simulation_upload_size_cycle. A new size is tested
                        // against the current cycle, and each cycle case tests a new cycle against
                        // the current size.
                        check_right = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle(i1, fg_en50530_struct.simulation_day_ui_cycle);

                        if (check_right)
                            fg_en50530_struct.simulation_day_ui_upload_size = i1;

                        textBox_din_en_50530_simulation_day_ui_data_upload_size.Text = fg_en50530_struct.simulation_day_ui_upload_size.ToString();
                        // The graph-button helper gets the parsed entry i1, not the stored size.
                        // It therefore runs with the typed number even when the check rejected it.
                        fg_din_en_50530_check_data_size_enable_graph_button(i1);
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_et_upload_size:
                        #region Simulation_day_et_upload_size
                        // Upload size for the et table, paired with simulation_day_et_cycle in the
                        // size/cycle check.
                        s1_in_u = textBox_din_en_50530_simulation_day_et_data_upload_size.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            i1 = Convert.ToInt32(s2_out_u);
                        }
                        catch
                        {
                            i1 = fg_en50530_struct.simulation_day_et_upload_size;
                            textBox_din_en_50530_simulation_day_et_data_upload_size.Text = i1.ToString();
                            return;
                        }

                        if (i1 == fg_en50530_struct.simulation_day_et_upload_size)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle(i1, fg_en50530_struct.simulation_day_et_cycle);

                        if (check_right)
                            fg_en50530_struct.simulation_day_et_upload_size = i1;

                        textBox_din_en_50530_simulation_day_et_data_upload_size.Text = fg_en50530_struct.simulation_day_et_upload_size.ToString();
                        fg_din_en_50530_check_data_size_enable_graph_button(i1);
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_up_upload_size:
                        #region Simulation_day_up_upload_size
                        // Upload size for the up table, paired with simulation_day_up_cycle in the
                        // size/cycle check.
                        s1_in_u = textBox_din_en_50530_simulation_day_up_data_upload_size.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            i1 = Convert.ToInt32(s2_out_u);
                        }
                        catch
                        {
                            i1 = fg_en50530_struct.simulation_day_up_upload_size;
                            textBox_din_en_50530_simulation_day_up_data_upload_size.Text = i1.ToString();
                            return;
                        }

                        if (i1 == fg_en50530_struct.simulation_day_up_upload_size)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle(i1, fg_en50530_struct.simulation_day_up_cycle);

                        if (check_right)
                            fg_en50530_struct.simulation_day_up_upload_size = i1;

                        textBox_din_en_50530_simulation_day_up_data_upload_size.Text = fg_en50530_struct.simulation_day_up_upload_size.ToString();
                        fg_din_en_50530_check_data_size_enable_graph_button(i1);
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_up_u:
                        #region Simulation_day_up_u
                        // The day-profile voltage for the up table must pass two checks. One is
                        // the generic simulation check; the other is
                        // fg_din_en_50530_check_simulation_UP_Current on the new voltage with the
                        // stored simulation_day_up_p and the device index.
                        s1_in_u = textBox_din_en_50530_simulation_day_up_u.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_day_up_u);
                            textBox_din_en_50530_simulation_day_up_u.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.simulation_day_up_u)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation(type, f1, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);

                        check_right_2 = GlobalVar.fg_din_en_50530_check_simulation_UP_Current
                            (f1, fg_en50530_struct.simulation_day_up_p, selected_device_index);

                        // Both checks must pass before anything is stored. The final block tests
                        // only check_right, so a failed second check leaves the struct unchanged
                        // but does not affect that test.
                        if (check_right && check_right_2)
                        {
                            fg_en50530_struct.simulation_day_up_u = f1;
                            // One accepted voltage is written to both the up and ui scalar fields
                            // and to both arrays. The ui array row is taken from
                            // simulation_day_up_index, so the two tables are kept row-aligned.
                            // simulation_day_ui_i is not recomputed here.
                            fg_en50530_struct.simulation_day_ui_u = f1;
                            i2 = fg_en50530_struct.simulation_day_up_index - 1;
                            array_fg_din_en_50530_simulation_day_up[i2].u = f1;
                            array_fg_din_en_50530_simulation_day_ui[i2].u = f1;
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_day_up_u);
                        textBox_din_en_50530_simulation_day_up_u.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_up_p:
                        #region Simulation_day_up_p
                        // The power entry for the up table is validated through its implied
                        // current t1 = power / voltage, the same way Input_pmpp_up works.
                        s1_in_u = textBox_din_en_50530_simulation_day_up_p.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            f1 = (float)Convert.ToDouble(s2_out_u);
                        }
                        catch
                        {
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_en50530_struct.simulation_day_up_p);
                            textBox_din_en_50530_simulation_day_up_p.Text = s3_display;
                            return;
                        }

                        if (f1 == fg_en50530_struct.simulation_day_up_p)
                            value_nothing_change = true;

                        // When the voltage or the power is zero, the division is skipped and t1 =
                        // 0. For example, with power 300 and simulation_day_up_u = 60, t1 = 5 is
                        // checked instead of 300.
                        if (0f == fg_en50530_struct.simulation_day_up_u || 0f == f1)
                            t1 = 0f;
                        else
                            t1 = f1 / fg_en50530_struct.simulation_day_up_u;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation(type, t1, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);

                        // The second check gets the stored voltage with the candidate power, which
                        // is the reverse of the Simulation_day_up_u case where the voltage is the
                        // candidate.
                        check_right_2 = GlobalVar.fg_din_en_50530_check_simulation_UP_Current
                            (fg_en50530_struct.simulation_day_up_u, f1, selected_device_index);

                        if (check_right && check_right_2)
                        {
                            fg_en50530_struct.simulation_day_up_p = f1;

                            // After storing the power, simulation_day_ui_i is recomputed as power
                            // / voltage, with the same zero guard. With 300 and 60 this stores 5,
                            // the current just validated.
                            if (0f == fg_en50530_struct.simulation_day_up_u || 0f == fg_en50530_struct.simulation_day_up_p)
                                fg_en50530_struct.simulation_day_ui_i = 0f;
                            else
                                fg_en50530_struct.simulation_day_ui_i = fg_en50530_struct.simulation_day_up_p / fg_en50530_struct.simulation_day_up_u;

                            // The up row receives the power, and the ui row at the same up index
                            // receives the derived current. This keeps the ui table consistent
                            // with the up table.
                            i2 = fg_en50530_struct.simulation_day_up_index - 1;
                            array_fg_din_en_50530_simulation_day_up[i2].p = fg_en50530_struct.simulation_day_up_p;
                            array_fg_din_en_50530_simulation_day_ui[i2].i = fg_en50530_struct.simulation_day_ui_i;
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_en50530_struct.simulation_day_up_p);
                        textBox_din_en_50530_simulation_day_up_p.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_up_time:
                        #region Simulation_day_up_time
                        // Time column of the up table, with the same parse, message box and ×1000
                        // scaling as the other two time cases, controlled by
                        // simulation_day_up_time_unit_sec.
                        s1_in_u = textBox_din_en_50530_simulation_day_up_time.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            t1 = Convert.ToSingle(s2_out_u);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_integerErr);//"数值异常，请确认后重新输入！"
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_up_time, 0f);
                            if (fg_en50530_struct.simulation_day_up_time_unit_sec)
                                s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_up_time / 1000f, 0f);
                            textBox_din_en_50530_simulation_day_up_time.Text = s3_display;
                            return;
                        }
                        if (fg_en50530_struct.simulation_day_up_time_unit_sec)
                            t1 *= 1000f;

                        if (t1 == fg_en50530_struct.simulation_day_up_time)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation_day_time(t1, fg_en50530_struct.simulation_day_up_time_unit_sec);

                        if (check_right)
                        {
                            fg_en50530_struct.simulation_day_up_time = t1;
                            i2 = fg_en50530_struct.simulation_day_up_index - 1;
                            array_fg_din_en_50530_simulation_day_up[i2].time = t1;
                        }

                        s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_up_time, 0f);
                        if (fg_en50530_struct.simulation_day_up_time_unit_sec)
                            s3_display = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_up_time / 1000f, 0f);
                        textBox_din_en_50530_simulation_day_up_time.Text = s3_display;
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_ui_cycle:
                        #region Simulation_day_ui_cycle
                        // Cycle entries are integers validated against the table's current upload
                        // size. The argument order is (size, cycle), the same as in the
                        // upload-size cases.
                        s1_in_u = textBox_din_en_50530_simulation_day_ui_cycle.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            i1 = Convert.ToInt32(s2_out_u);
                        }
                        catch
                        {
                            i1 = fg_en50530_struct.simulation_day_ui_cycle;
                            textBox_din_en_50530_simulation_day_ui_cycle.Text = i1.ToString();
                            return;
                        }

                        if (i1 == fg_en50530_struct.simulation_day_ui_cycle)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle
                            (fg_en50530_struct.simulation_day_ui_upload_size, i1);

                        if (check_right)
                            fg_en50530_struct.simulation_day_ui_cycle = i1;

                        // The box is always rewritten from the stored cycle. A rejected cycle
                        // therefore reverts, and an accepted one is shown in plain ToString form.
                        textBox_din_en_50530_simulation_day_ui_cycle.Text = fg_en50530_struct.simulation_day_ui_cycle.ToString();
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_et_cycle:
                        #region Simulation_day_et_cycle
                        // Cycle for the et table, checked against simulation_day_et_upload_size.
                        s1_in_u = textBox_din_en_50530_simulation_day_et_cycle.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            i1 = Convert.ToInt32(s2_out_u);
                        }
                        catch
                        {
                            i1 = fg_en50530_struct.simulation_day_et_cycle;
                            textBox_din_en_50530_simulation_day_et_cycle.Text = i1.ToString();
                            return;
                        }

                        if (i1 == fg_en50530_struct.simulation_day_et_cycle)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle
                            (fg_en50530_struct.simulation_day_et_upload_size, i1);

                        if (check_right)
                            fg_en50530_struct.simulation_day_et_cycle = i1;

                        textBox_din_en_50530_simulation_day_et_cycle.Text = fg_en50530_struct.simulation_day_et_cycle.ToString();
                        #endregion
                        break;
                    case GlobalVar.DinEn50530UserInputType.Simulation_day_up_cycle:
                        #region Simulation_day_up_cycle
                        // Cycle for the up table, checked against simulation_day_up_upload_size.
                        s1_in_u = textBox_din_en_50530_simulation_day_up_cycle.Text;
                        s2_out_u = s1_in_u.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            i1 = Convert.ToInt32(s2_out_u);
                        }
                        catch
                        {
                            i1 = fg_en50530_struct.simulation_day_up_cycle;
                            textBox_din_en_50530_simulation_day_up_cycle.Text = i1.ToString();
                            return;
                        }

                        if (i1 == fg_en50530_struct.simulation_day_up_cycle)
                            value_nothing_change = true;

                        check_right = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle
                            (fg_en50530_struct.simulation_day_up_upload_size, i1);

                        if (check_right)
                            fg_en50530_struct.simulation_day_up_cycle = i1;

                        textBox_din_en_50530_simulation_day_up_cycle.Text = fg_en50530_struct.simulation_day_up_cycle.ToString();
                        #endregion
                        break;
                    default:
                        // For an unhandled type only a debug line is written. check_right keeps
                        // its initial true and value_nothing_change stays false, so the final
                        // block below still runs for that type.
                        System.Diagnostics.Debug.WriteLine("### Multi ### Multi_din_en_50530_set_user_input() error!");
                        break;
                }

                // The final block runs only when the entry parsed, was accepted and differs from
                // the stored value. Parse failures have already returned, and unchanged entries
                // skip it, so the start button state and the sequence parameter are left alone.
                if (check_right && (!value_nothing_change))
                {
                    // The start picture box is disabled and given the grey play image before the
                    // sequence parameter is sent, so it cannot be clicked while the new parameter
                    // is being applied.
                    pictureBox_din_en_50530_start.Enabled = false;
                    pictureBox_din_en_50530_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;

                    // The type is passed on unchanged, so the sequence helper can decide which
                    // parameter to resend.
                    fg_din_en_50530_set_one_sequence_parameter(type);
                }
            }
            catch
            {
                // The outer catch only writes a debug line. The user gets no message, and the text
                // box may still show the raw entry if the exception came before its redisplay.
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_din_en_50530_set_user_input() exception!");
            }
        }
        #endregion
    }//public partial class MultiControl : Form
}//namespace Easy_Power
