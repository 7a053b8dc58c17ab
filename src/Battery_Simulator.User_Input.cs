/*
 * Handles the battery simulator form's text boxes for pack and simulation settings: it commits a
 * typed value, checks it against a range, and writes it back to the box. The Enter-key and
 * focus-leave handlers all call battery_simu_set_user_input with the field's enum value. That
 * method parses the box text after swapping GlobalVar.os_wrong_decimal_point for
 * GlobalVar.os_right_decimal_point. It then checks the value with battery_simu_check_user_input,
 * stores it through battery_simu_set_one_parameter, and refreshes the box from the stored field.
 * Range limits for the two cutoff voltages come from battery_simu_check_cutoff_lower_upper, and
 * several limits depend on battery_simu_battery_type.
 */
using System;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// 電池模擬器相關
    /// </summary>
    public partial class Battery_Simulator : Form
    {
        /// <summary>
        /// 按下enter設定電池模擬器使用設定
        /// </summary>
        private void textBox_battery_simu_time_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter commits the value here, so editing keys and other keystrokes behave as
            // usual while the box still has focus.
            if (e.KeyCode == Keys.Return)
            {
                // Setting both flags stops the Enter key from reaching the TextBox, so no beep
                // sounds and nothing is inserted. The value is committed right away without
                // waiting for focus to move.
                e.Handled = true;
                e.SuppressKeyPress = true; // Do not send the key to the control
                // If focus later leaves the box, the Leave handler calls the same setter again;
                // for the series count the second call returns early because the parsed value now
                // equals battery_simu_series_number.
                battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Simu_time);
            }
        }
        /// <summary>
        /// Leaving the box commits the value just as Enter does. The user can Tab or click away to
        /// apply a value without pressing Enter.
        /// </summary>
        private void textBox_battery_simu_time_Leave(object sender, EventArgs e)
        {
            battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Simu_time);
        }
        /// <summary>
        /// Same Enter-to-commit pattern as the simulation time box, routed to the
        /// Internal_resistance branch of the setter.
        /// </summary>
        private void textBox_battery_simu_internal_resistance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // Do not send the key to the control
                battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Internal_resistance);
            }
        }
        private void textBox_battery_simu_internal_resistance_Leave(object sender, EventArgs e)
        {
            battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Internal_resistance);
        }
        /// <summary>
        /// Filters keystrokes as they are typed, so only numeric-looking text reaches the setter
        /// for the internal resistance box.
        /// </summary>
        private void textBox_battery_simu_internal_resistance_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass, along with digits and both '.' and ','.
            // Either separator is allowed because the setter later replaces
            // GlobalVar.os_wrong_decimal_point with the right one before parsing. Any other
            // character is marked handled and never appears in the box. Text can still hold
            // something like "1.2.3", which fails parsing in the setter.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                (e.KeyChar != '.') && (e.KeyChar != ','))
                e.Handled = true;
        }
        /// <summary>
        /// Enter commits the series count; the setter parses it as an integer and shows an error
        /// box for non-integer text.
        /// </summary>
        private void textBox_battery_simu_series_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // Do not send the key to the control
                battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Series);
            }
        }
        /// <summary>
        /// Focus leaving the series box applies the count through the same integer parse and range
        /// check as Enter.
        /// </summary>
        private void textBox_battery_simu_series_Leave(object sender, EventArgs e)
        {
            battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Series);
        }
        /// <summary>
        /// Enter commits the parallel count through the integer branch of the setter.
        /// </summary>
        private void textBox_battery_simu_parallels_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // Do not send the key to the control
                battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Parallels);
            }
        }
        /// <summary>
        /// Focus leaving the parallels box applies the value through the same integer parse and
        /// range check.
        /// </summary>
        private void textBox_battery_simu_parallels_Leave(object sender, EventArgs e)
        {
            battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Parallels);
        }
        /// <summary>
        /// Enter commits the lower cutoff voltage. Its setter branch has no unchanged-value
        /// shortcut, so the range check runs every time.
        /// </summary>
        private void textBox_battery_simu_cutoff_lower_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // Do not send the key to the control
                battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Cutoff_lower);
            }
        }
        /// <summary>
        /// Leaving the lower cutoff box re-runs parse, range check and reformat even when the value
        /// is unchanged.
        /// </summary>
        private void textBox_battery_simu_cutoff_lower_Leave(object sender, EventArgs e)
        {
            battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Cutoff_lower);
        }
        /// <summary>
        /// Enter commits the upper cutoff voltage. It is checked against the battery-type range and
        /// against the series count times the value.
        /// </summary>
        private void textBox_battery_simu_cutoff_upper_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // Do not send the key to the control
                battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Cutoff_upper);
            }
        }
        /// <summary>
        /// Leaving the upper cutoff box re-runs the same range and series-product checks as Enter.
        /// </summary>
        private void textBox_battery_simu_cutoff_upper_Leave(object sender, EventArgs e)
        {
            battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Cutoff_upper);
        }
        /// <summary>
        /// Enter commits the cutoff current. When it is accepted, the setter also calls
        /// battery_simu_set_cutoff_current_as_ocp.
        /// </summary>
        private void textBox_battery_simu_cutoff_current_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // Do not send the key to the control
                battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Cutoff_current);
            }
        }
        /// <summary>
        /// Leaving the cutoff current box repeats the check, store and OCP update path used for
        /// Enter.
        /// </summary>
        private void textBox_battery_simu_cutoff_current_Leave(object sender, EventArgs e)
        {
            battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Cutoff_current);
        }
        /// <summary>
        /// Enter commits the initial SOC, which the check rejects only when it is above 100.
        /// </summary>
        private void textBox_battery_simu_initial_soc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // Do not send the key to the control
                battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Initial_soc);
            }
        }
        /// <summary>
        /// Leaving the initial SOC box applies it through the same above-100 check used for Enter.
        /// </summary>
        private void textBox_battery_simu_initial_soc_Leave(object sender, EventArgs e)
        {
            battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Initial_soc);
        }
        /// <summary>
        /// Enter commits the initial capacity, whose allowed range depends on
        /// battery_simu_battery_type.
        /// </summary>
        private void textBox_battery_simu_initial_capacity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // Do not send the key to the control
                battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Initial_capacity);
            }
        }
        /// <summary>
        /// Leaving the initial capacity box applies the same battery-type capacity range check as
        /// Enter.
        /// </summary>
        private void textBox_battery_simu_initial_capacity_Leave(object sender, EventArgs e)
        {
            battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Initial_capacity);
        }

        /// <summary>
        /// 設定電池模擬器使用設定
        /// </summary>
        private void battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType type)
        {
            // tmpData2 holds the raw box text and tmpData1 the copy with the decimal separator
            // swapped; both are reused by every branch.
            string tmpData1 = "";
            string tmpData2 = "";
            bool result;
            string outputString_temp;
            float input_value;

            // The outer try catches anything the inner parse handlers do not, such as an exception
            // from the parameter setter or a UI call. It writes a Debug line and swallows the
            // error, so the caller's event never sees an exception.
            try
            {
                // Each case follows the same order: read the box, normalise the separator, parse,
                // then return on parse failure after restoring the stored value. Next, skip if
                // unchanged, range-check, store if valid, and rewrite the box from the stored
                // field. Integer fields show an error box on bad text, while float fields silently
                // restore the previous value.
                switch (type)
                {
                    // Series count is an integer field, so any fractional or non-numeric text is
                    // rejected at the parse step.
                    case GlobalVar.BatterySimuUserInputType.Series:
                        int series_number_input = 0;
                        tmpData2 = textBox_battery_simu_series.Text;
                        // The separator swap matters even for integers: "3,5" becomes "3.5" when
                        // the wrong separator is ',', and Convert.ToInt32 then throws
                        // FormatException, so the user sees the integer error message.
                        tmpData1 = tmpData2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Convert.ToInt32(string) throws for empty text, non-digits, fractions
                            // and values outside the int range. All of these land in the catch
                            // below.
                            series_number_input = Convert.ToInt32(tmpData1);
                        }
                        catch
                        {
                            // On a parse failure the box is reset to the stored count and the
                            // method returns before any range check, store or button update
                            // happens.
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            series_number_input = battery_simu_series_number;
                            textBox_battery_simu_series.Text = series_number_input.ToString();
                            return;
                        }
                        // Exact match with the stored count ends here, so re-committing an
                        // unchanged value, for example Enter followed by Leave, neither re-checks
                        // nor disables the start/stop button.
                        if (series_number_input == battery_simu_series_number) return;

                        //檢查user輸入是否超過限制
                        result = battery_simu_check_user_input(type, series_number_input);
                        // The count is passed in the third, integer position with 0 in the float
                        // position; an out-of-range count skips this store and leaves the old
                        // field value in place.
                        if (result) battery_simu_set_one_parameter(type, 0, series_number_input);
                        // The box is refreshed from the field rather than from the input. A
                        // rejected entry such as 500 reverts to the previous count, and an
                        // accepted one shows what the setter stored.
                        textBox_battery_simu_series.Text = battery_simu_series_number.ToString();

                        // This runs after every changed entry, whether the check passed or failed.
                        battery_simu_set_start_stop_button_enable_and_image(false, false);
                        break;
                    // Parallel count follows the same integer path as Series, but its range check
                    // is only 1 to 400 with no voltage cross-check.
                    case GlobalVar.BatterySimuUserInputType.Parallels:
                        int parallel_number_input = 0;
                        tmpData2 = textBox_battery_simu_parallels.Text;
                        tmpData1 = tmpData2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            parallel_number_input = Convert.ToInt32(tmpData1);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            parallel_number_input = battery_simu_parallel_number;
                            textBox_battery_simu_parallels.Text = parallel_number_input.ToString();
                            return;
                        }
                        if (parallel_number_input == battery_simu_parallel_number) return;

                        //檢查user輸入是否超過限制
                        result = battery_simu_check_user_input(type, parallel_number_input);
                        if (result) battery_simu_set_one_parameter(type, 0, parallel_number_input);
                        textBox_battery_simu_parallels.Text = battery_simu_parallel_number.ToString();

                        battery_simu_set_start_stop_button_enable_and_image(false, false);
                        break;
                    // Initial temperature is parsed as a double and narrowed to float. Any parse
                    // error silently restores the formatted stored value without a message box.
                    case GlobalVar.BatterySimuUserInputType.Initial_temp:
                        input_value = 0;
                        tmpData2 = textBox_battery_simu_initial_temp.Text;
                        tmpData1 = tmpData2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            input_value = (float)Convert.ToDouble(tmpData1);
                        }
                        catch
                        {
                            // The fallback text is built by
                            // GlobalVar.get_string_with_right_digit_point with the Temperature
                            // output type and 0 as its second argument. The box therefore shows
                            // the stored temperature in the same format as on success.
                            outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, battery_simu_initial_temp);
                            textBox_battery_simu_initial_temp.Text = outputString_temp;
                            return;
                        }
                        // Float equality is exact. Typing "25.0" when 25 is stored returns here
                        // without reformatting the box, so the typed text stays as entered.
                        if (input_value == battery_simu_initial_temp) return;

                        //檢查user輸入是否超過限制
                        result = battery_simu_check_user_input(type, input_value);
                        // Initial temperature is range-checked against GlobalVar.temperature_min
                        // and GlobalVar.temperature_max_ui.
                        if (result)
                        {
                            battery_simu_set_one_parameter(type, input_value, 0);
                        }
                        outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, battery_simu_initial_temp);
                        textBox_battery_simu_initial_temp.Text = outputString_temp;
                        // The same formatted string also updates
                        // label_battery_simu_dll_temperature_value, keeping that label in step
                        // with the box.
                        label_battery_simu_dll_temperature_value.Text = outputString_temp;

                        // The start/stop button update runs for accepted and rejected temperatures
                        // alike, once the value differs from the stored one.
                        battery_simu_set_start_stop_button_enable_and_image(false, false);
                        break;
                    // Ambient temperature follows the Initial_temp path, but its upper limit is
                    // GlobalVar.temperature_max, and no extra label is updated.
                    case GlobalVar.BatterySimuUserInputType.Ambient_temp:
                        input_value = 0;
                        tmpData2 = textBox_battery_simu_ambient_temp.Text;
                        tmpData1 = tmpData2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            input_value = (float)Convert.ToDouble(tmpData1);
                        }
                        catch
                        {
                            outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, battery_simu_ambient_temp);
                            textBox_battery_simu_ambient_temp.Text = outputString_temp;
                            return;
                        }
                        if (input_value == battery_simu_ambient_temp) return;

                        //檢查user輸入是否超過限制
                        result = battery_simu_check_user_input(type, input_value);
                        if (result)
                        {
                            battery_simu_set_one_parameter(type, input_value, 0);
                        }
                        outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, battery_simu_ambient_temp);
                        textBox_battery_simu_ambient_temp.Text = outputString_temp;

                        battery_simu_set_start_stop_button_enable_and_image(false, false);
                        break;
                    // Simulation time is an integer field handled like Series: a non-integer entry
                    // shows GlobalVar.language_fg_integerErr and restores battery_simu_time.
                    case GlobalVar.BatterySimuUserInputType.Simu_time:
                        int simu_time_input = 0;
                        tmpData2 = textBox_battery_simu_time.Text;
                        tmpData1 = tmpData2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // A fractional entry like "15.5" throws here instead of being rounded.
                            // Only whole numbers reach the 10 to 200 range check.
                            simu_time_input = Convert.ToInt32(tmpData1);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            simu_time_input = battery_simu_time;
                            textBox_battery_simu_time.Text = simu_time_input.ToString();
                            return;
                        }
                        // An unchanged time returns early, so the button state is not touched.
                        if (simu_time_input == battery_simu_time) return;

                        //檢查user輸入是否超過限制
                        result = battery_simu_check_user_input(type, simu_time_input);
                        if (result) battery_simu_set_one_parameter(type, 0, simu_time_input);
                        // The local is overwritten with the field so the box shows the stored
                        // time. If the check rejected, for example, 300, the box reverts to the
                        // previous time.
                        simu_time_input = battery_simu_time;
                        textBox_battery_simu_time.Text = simu_time_input.ToString();

                        battery_simu_set_start_stop_button_enable_and_image(false, false);
                        break;
                    // Internal resistance parses as float. Its limits come from
                    // battery_simu_battery_type, and a parse failure restores the box using the
                    // Resistance_Battery output format.
                    case GlobalVar.BatterySimuUserInputType.Internal_resistance:
                        input_value = 0;
                        tmpData2 = textBox_battery_simu_internal_resistance.Text;
                        tmpData1 = tmpData2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            input_value = (float)Convert.ToDouble(tmpData1);
                        }
                        catch
                        {
                            outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance_Battery, 0, battery_simu_internal_resistance);
                            textBox_battery_simu_internal_resistance.Text = outputString_temp;
                            return;
                        }
                        if (input_value == battery_simu_internal_resistance) return;

                        //檢查user輸入是否超過限制
                        result = battery_simu_check_user_input(type, input_value);
                        if (result)
                        {
                            battery_simu_set_one_parameter(type, input_value, 0);
                        }
                        outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance_Battery, 0, battery_simu_internal_resistance);
                        textBox_battery_simu_internal_resistance.Text = outputString_temp;
                        // The formatted resistance is also copied to
                        // label_battery_simu_dll_internal_resistance_value, alongside the input
                        // box.
                        label_battery_simu_dll_internal_resistance_value.Text = outputString_temp;

                        battery_simu_set_start_stop_button_enable_and_image(false, false);
                        break;
                    // Initial SOC is a float. It is compared against battery_simu_soc and
                    // formatted with the Capacity output type, both on restore and on refresh.
                    case GlobalVar.BatterySimuUserInputType.Initial_soc:
                        input_value = 0;
                        tmpData2 = textBox_battery_simu_initial_soc.Text;
                        tmpData1 = tmpData2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            input_value = (float)Convert.ToDouble(tmpData1);
                        }
                        catch
                        {
                            // On parse failure the box shows the stored SOC and the method returns
                            // without a message box.
                            outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Capacity, 0, battery_simu_soc);
                            textBox_battery_simu_initial_soc.Text = outputString_temp;
                            return;
                        }
                        if (input_value == battery_simu_soc) return;

                        //檢查user輸入是否超過限制
                        result = battery_simu_check_user_input(type, input_value);
                        if (result)
                        {
                            battery_simu_set_one_parameter(type, input_value, 0);
                        }
                        outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Capacity, 0, battery_simu_soc);
                        textBox_battery_simu_initial_soc.Text = outputString_temp;

                        battery_simu_set_start_stop_button_enable_and_image(false, false);
                        break;
                    // Initial SOH is a float stored in battery_simu_soh. The check accepts only
                    // values from 70 to 100.
                    case GlobalVar.BatterySimuUserInputType.Initial_soh:
                        input_value = 0;
                        tmpData2 = textBox_battery_simu_initial_soh.Text;
                        tmpData1 = tmpData2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            input_value = (float)Convert.ToDouble(tmpData1);
                        }
                        catch
                        {
                            // The restore path formats the stored SOH using the Temperature output
                            // type with 0 as the second argument, the same call as the refresh
                            // below.
                            outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, battery_simu_soh);
                            textBox_battery_simu_initial_soh.Text = outputString_temp;
                            return;
                        }
                        if (input_value == battery_simu_soh) return;

                        //檢查user輸入是否超過限制
                        result = battery_simu_check_user_input(type, input_value);
                        if (result)
                        {
                            battery_simu_set_one_parameter(type, input_value, 0);
                        }
                        outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, battery_simu_soh);
                        textBox_battery_simu_initial_soh.Text = outputString_temp;

                        battery_simu_set_start_stop_button_enable_and_image(false, false);
                        break;
                    // Initial capacity is a float whose limits depend on
                    // battery_simu_battery_type. It is formatted with the Capacity output type.
                    case GlobalVar.BatterySimuUserInputType.Initial_capacity:
                        input_value = 0;
                        tmpData2 = textBox_battery_simu_initial_capacity.Text;
                        tmpData1 = tmpData2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            input_value = (float)Convert.ToDouble(tmpData1);
                        }
                        catch
                        {
                            outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Capacity, 0, battery_simu_capacity);
                            textBox_battery_simu_initial_capacity.Text = outputString_temp;
                            return;
                        }
                        if (input_value == battery_simu_capacity) return;

                        //檢查user輸入是否超過限制
                        result = battery_simu_check_user_input(type, input_value);
                        if (result)
                        {
                            battery_simu_set_one_parameter(type, input_value, 0);
                        }
                        outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Capacity, 0, battery_simu_capacity);
                        textBox_battery_simu_initial_capacity.Text = outputString_temp;

                        battery_simu_set_start_stop_button_enable_and_image(false, false);
                        break;
                    // The cutoff voltage cases have no unchanged-value return, so every commit
                    // re-runs the range check and may show its error box again. They also never
                    // touch the start/stop button.
                    case GlobalVar.BatterySimuUserInputType.Cutoff_lower:
                        input_value = 0;
                        tmpData2 = textBox_battery_simu_cutoff_lower.Text;
                        tmpData1 = tmpData2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            input_value = (float)Convert.ToDouble(tmpData1);
                        }
                        catch
                        {
                            // Voltage formatting passes battery_simu_nominal_voltage as the second
                            // argument to get_string_with_right_digit_point, where the temperature
                            // cases pass 0.
                            outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, battery_simu_nominal_voltage, battery_simu_cutoff_lower);
                            textBox_battery_simu_cutoff_lower.Text = outputString_temp;
                            return;
                        }

                        //檢查user輸入是否超過限制
                        result = battery_simu_check_user_input(type, input_value);
                        // Range limits come from battery_simu_check_cutoff_lower_upper for the
                        // current battery type. For type 1, 3.0 is accepted and 2.5 is rejected.
                        if (result)
                        {
                            battery_simu_set_one_parameter(type, input_value, 0);
                        }
                        outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, battery_simu_nominal_voltage, battery_simu_cutoff_lower);
                        textBox_battery_simu_cutoff_lower.Text = outputString_temp;
                        break;
                    // The upper cutoff path matches the lower one, but the check also multiplies
                    // the series count by the new value and compares it with the nominal voltage.
                    case GlobalVar.BatterySimuUserInputType.Cutoff_upper:
                        input_value = 0;
                        tmpData2 = textBox_battery_simu_cutoff_upper.Text;
                        tmpData1 = tmpData2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            input_value = (float)Convert.ToDouble(tmpData1);
                        }
                        catch
                        {
                            outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, battery_simu_nominal_voltage, battery_simu_cutoff_upper);
                            textBox_battery_simu_cutoff_upper.Text = outputString_temp;
                            return;
                        }

                        //檢查user輸入是否超過限制
                        result = battery_simu_check_user_input(type, input_value);
                        if (result)
                        {
                            battery_simu_set_one_parameter(type, input_value, 0);
                        }
                        outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, battery_simu_nominal_voltage, battery_simu_cutoff_upper);
                        textBox_battery_simu_cutoff_upper.Text = outputString_temp;
                        break;
                    // Cutoff current is formatted with battery_simu_nominal_current and checked
                    // against battery_simu_nominal_current_110. Like the voltages, it has no
                    // unchanged-value shortcut.
                    case GlobalVar.BatterySimuUserInputType.Cutoff_current:
                        input_value = 0;
                        tmpData2 = textBox_battery_simu_cutoff_current.Text;
                        tmpData1 = tmpData2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            input_value = (float)Convert.ToDouble(tmpData1);
                        }
                        catch
                        {
                            outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, battery_simu_nominal_current, battery_simu_cutoff_current);
                            textBox_battery_simu_cutoff_current.Text = outputString_temp;
                            return;
                        }

                        //檢查user輸入是否超過限制
                        result = battery_simu_check_user_input(type, input_value);
                        if (result)
                        {
                            battery_simu_set_one_parameter(type, input_value, 0);
                            // Only after a successful store is the cutoff current also pushed
                            // through battery_simu_set_cutoff_current_as_ocp. A rejected value
                            // leaves that setting untouched.
                            battery_simu_set_cutoff_current_as_ocp();
                        }
                        outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, battery_simu_nominal_current, battery_simu_cutoff_current);
                        textBox_battery_simu_cutoff_current.Text = outputString_temp;
                        break;
                    // User current has no range check in this method: any parseable number goes
                    // straight to battery_simu_set_one_parameter.
                    case GlobalVar.BatterySimuUserInputType.User_current:
                        input_value = 0;
                        tmpData2 = textBox_user_current.Text;
                        tmpData1 = tmpData2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            input_value = (float)Convert.ToDouble(tmpData1);
                        }
                        catch
                        {
                            outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, battery_simu_nominal_current, battery_simu_user_current);
                            textBox_user_current.Text = outputString_temp;
                            return;
                        }

                        // The box is then rewritten from battery_simu_user_current, so it shows
                        // whatever the setter stored.
                        battery_simu_set_one_parameter(type, input_value, 0);
                        outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, battery_simu_nominal_current, battery_simu_user_current);
                        textBox_user_current.Text = outputString_temp;
                        break;
                    // Target SOC shares the Initial_soc rule in the check, rejecting only values
                    // above 100. It is formatted with the Temperature output type and 0.
                    case GlobalVar.BatterySimuUserInputType.User_target_soc:
                        input_value = 0;
                        tmpData2 = textBox_user_target_soc.Text;
                        tmpData1 = tmpData2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            input_value = (float)Convert.ToDouble(tmpData1);
                        }
                        catch
                        {
                            outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, battery_simu_user_target_soc);
                            textBox_user_target_soc.Text = outputString_temp;
                            return;
                        }

                        //檢查user輸入是否超過限制
                        result = battery_simu_check_user_input(type, input_value);
                        // A rejected target leaves battery_simu_user_target_soc unchanged, and the
                        // refresh below puts that stored value back in the box.
                        if (result) battery_simu_set_one_parameter(type, input_value, 0);
                        outputString_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, battery_simu_user_target_soc);
                        textBox_user_target_soc.Text = outputString_temp;
                        break;
                    // Enum values with no case here, for example if a new input type is added
                    // without a branch, only write a Debug line and change nothing.
                    default:
                        System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_set_user_input() error!");
                        break;
                }
            }
            catch
            {
                // Swallowed exceptions leave the box text and stored fields in whatever state they
                // had reached when the exception was thrown.
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_set_user_input() exception!");
            }
        }


        /// <summary>
        /// 檢查user輸入是否在範圍內
        /// </summary>
        private bool battery_simu_check_user_input(GlobalVar.BatterySimuUserInputType type, float value)
        {
            // ret is only used to carry the cutoff helper's result. Every other case either
            // returns false directly or falls through to the final return true.
            bool ret = true;
            try
            {
                // Each failing case shows a modal MessageBox with the out-of-range text and
                // returns false. The caller uses that false to skip storing, so the UI revert and
                // the error message both come from this method and its caller.
                switch (type)
                {
                    case GlobalVar.BatterySimuUserInputType.Series:
                        // Both ends are inclusive: 1 and 400 pass, while 0 and 401 fail. The
                        // message lists the maximum before the minimum.
                        if (value < 1 || value > 400)
                        {
                            string str = " " + GlobalVar.language_general_maximum + " = " + 400.ToString() +
                                ", " + GlobalVar.language_general_minimum + " = " + 1.ToString();
                            string strFinal = GlobalVar.language_general_error_value_out_of_range + " : " + str;
                            MessageBox.Show(strFinal);
                            return false;
                        }
                        // When battery_simu_cutoff_upper_enable is set, a new series count is also
                        // checked against the upper cutoff already stored.
                        if (battery_simu_cutoff_upper_enable)
                        {
                            // Here the new count multiplies the stored battery_simu_cutoff_upper.
                            // With 12 series and 4.2 stored the product is 50.4, so a nominal
                            // voltage of 48 rejects the count.
                            float per_cell_upper_voltage = ((float)value) * battery_simu_cutoff_upper;
                            if (per_cell_upper_voltage > battery_simu_nominal_voltage)
                            {
                                MessageBox.Show(GlobalVar.language_bs_upper_cutoff_nominal_error);
                                return false;
                            }
                        }
                        break;
                    // Parallel count uses the same inclusive 1 to 400 limits as Series.
                    case GlobalVar.BatterySimuUserInputType.Parallels:
                        if (value < 1 || value > 400)
                        {
                            string str = " " + GlobalVar.language_general_maximum + " = " + 400.ToString() +
                                ", " + GlobalVar.language_general_minimum + " = " + 1.ToString();
                            string strFinal = GlobalVar.language_general_error_value_out_of_range + " : " + str;
                            MessageBox.Show(strFinal);
                            return false;
                        }
                        break;
                    case GlobalVar.BatterySimuUserInputType.Initial_temp:
                        // The initial temperature upper bound is GlobalVar.temperature_max_ui,
                        // which differs from the ambient case's GlobalVar.temperature_max. The
                        // message appends GlobalVar.temperature_unit_string to both limits.
                        if (value < GlobalVar.temperature_min || value > GlobalVar.temperature_max_ui)
                        {
                            string str = " " + GlobalVar.language_general_maximum + " = " + GlobalVar.temperature_max_ui.ToString() + GlobalVar.temperature_unit_string +
                                ", " + GlobalVar.language_general_minimum + " = " + GlobalVar.temperature_min.ToString() + GlobalVar.temperature_unit_string;
                            string strFinal = GlobalVar.language_general_error_value_out_of_range + " : " + str;
                            MessageBox.Show(strFinal);
                            return false;
                        }
                        break;
                    case GlobalVar.BatterySimuUserInputType.Ambient_temp:
                        // Ambient temperature shares the minimum with initial temperature but uses
                        // GlobalVar.temperature_max as its maximum.
                        if (value < GlobalVar.temperature_min || value > GlobalVar.temperature_max)
                        {
                            string str = " " + GlobalVar.language_general_maximum + " = " + GlobalVar.temperature_max.ToString() + GlobalVar.temperature_unit_string +
                                ", " + GlobalVar.language_general_minimum + " = " + GlobalVar.temperature_min.ToString() + GlobalVar.temperature_unit_string;
                            string strFinal = GlobalVar.language_general_error_value_out_of_range + " : " + str;
                            MessageBox.Show(strFinal);
                            return false;
                        }
                        break;
                    case GlobalVar.BatterySimuUserInputType.Simu_time:
                        // Simulation time must be 10 to 200 inclusive. The caller has already
                        // ensured it is a whole number.
                        if (value < 10 || value > 200)
                        {
                            string str = " " + GlobalVar.language_general_maximum + " = " + 200.ToString() +
                                ", " + GlobalVar.language_general_minimum + " = " + 10.ToString();
                            string strFinal = GlobalVar.language_general_error_value_out_of_range + " : " + str;
                            MessageBox.Show(strFinal);
                            return false;
                        }
                        break;
                    case GlobalVar.BatterySimuUserInputType.Internal_resistance:
                        // Limits start at 0 so an unknown battery type falls through to a
                        // comparison against 0 and 0.
                        float value_min = 0;
                        float value_max = 0;
                        // Type 1 allows 1000 to 2000 and type 2 allows 3000 to 6000. The error
                        // message labels these limits with GlobalVar.language_general_uOhm.
                        switch (battery_simu_battery_type)
                        {
                            case 1:
                                value_min = 1000;
                                value_max = 2000;
                                break;
                            case 2:
                                value_min = 3000;
                                value_max = 6000;
                                break;
                            default:
                                System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_check_user_input() type error R!");
                                break;
                        }
                        // With an unrecognised battery type both limits stay 0, so only exactly 0
                        // passes and any other value shows a range of 0 to 0.
                        if (value < value_min || value > value_max)
                        {
                            string str = " " + GlobalVar.language_general_maximum + " = " + value_max.ToString() + GlobalVar.language_general_uOhm +
                                ", " + GlobalVar.language_general_minimum + " = " + value_min.ToString() + GlobalVar.language_general_uOhm;
                            string strFinal = GlobalVar.language_general_error_value_out_of_range + " : " + str;
                            MessageBox.Show(strFinal);
                            return false;
                        }
                        break;
                    case GlobalVar.BatterySimuUserInputType.Cutoff_lower:
                        // The lower cutoff only needs the shared battery-type voltage range. The
                        // helper shows its own message, so this case just returns its result.
                        ret = battery_simu_check_cutoff_lower_upper(value);
                        if (ret == false) return false;
                        break;
                    case GlobalVar.BatterySimuUserInputType.Cutoff_upper:
                        ret = battery_simu_check_cutoff_lower_upper(value);
                        if (ret == false) return false;
                        // After the range check, the upper cutoff is also tested against the
                        // series count when battery_simu_cutoff_upper_enable is true.
                        if (battery_simu_cutoff_upper_enable)
                        {
                            // This mirrors the Series case with the roles swapped: the stored
                            // series count times the new upper cutoff. For example, 10 series ×
                            // 4.0 = 40 passes against a nominal 48, while 4.2 with 12 series gives
                            // 50.4 and fails.
                            float per_cell_upper_voltage = ((float)battery_simu_series_number) * value;
                            if (per_cell_upper_voltage > battery_simu_nominal_voltage)
                            {
                                MessageBox.Show(GlobalVar.language_bs_upper_cutoff_nominal_error);
                                return false;
                            }
                        }
                        break;
                    case GlobalVar.BatterySimuUserInputType.Cutoff_current:
                        // Values above battery_simu_nominal_current_110 are rejected, and the
                        // message shows only the maximum with an "A" suffix. Any value at or below
                        // it passes here.
                        if (value > battery_simu_nominal_current_110)
                        {
                            string str = " " + GlobalVar.language_general_maximum + " = " + battery_simu_nominal_current_110.ToString() + "A";
                            string strFinal = GlobalVar.language_general_error_value_out_of_range + " : " + str;
                            MessageBox.Show(strFinal);
                            return false;
                        }
                        break;
                    // Both SOC inputs share this case. Values above 100 fail, and the message
                    // shows only the maximum.
                    case GlobalVar.BatterySimuUserInputType.Initial_soc:
                    case GlobalVar.BatterySimuUserInputType.User_target_soc:
                        if (value > 100)
                        {
                            string str = " " + GlobalVar.language_general_maximum + " = " + 100.ToString();
                            string strFinal = GlobalVar.language_general_error_value_out_of_range + " : " + str;
                            MessageBox.Show(strFinal);
                            return false;
                        }
                        break;
                    // SOH is checked in two steps: above 100 fails first, then below 70, each with
                    // a message naming only the limit that was broken.
                    case GlobalVar.BatterySimuUserInputType.Initial_soh:
                        if (value > 100)
                        {
                            string str = " " + GlobalVar.language_general_maximum + " = " + 100.ToString();
                            string strFinal = GlobalVar.language_general_error_value_out_of_range + " : " + str;
                            MessageBox.Show(strFinal);
                            return false;
                        }
                        if (value < 70)
                        {
                            string str = " " + GlobalVar.language_general_minimum + " = " + 70.ToString();
                            string strFinal = GlobalVar.language_general_error_value_out_of_range + " : " + str;
                            MessageBox.Show(strFinal);
                            return false;
                        }
                        break;
                    case GlobalVar.BatterySimuUserInputType.Initial_capacity:
                        float capacity_max = 0;
                        float capacity_min = 0;
                        // Type 1 allows 20 to 80 and type 2 allows 35 to 140. An unrecognised type
                        // leaves both limits at 0, as in the resistance case.
                        switch (battery_simu_battery_type)
                        {
                            case 1:
                                capacity_max = 80;
                                capacity_min = 20;
                                break;
                            case 2:
                                capacity_max = 140;
                                capacity_min = 35;
                                break;
                            default:
                                System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_check_user_input() type error!");
                                break;
                        }
                        // The range is inclusive at both ends. With type 1, 20 and 80 pass, while
                        // 19.9 and 80.1 fail.
                        if (value < capacity_min || value > capacity_max)
                        {
                            string str = " " + GlobalVar.language_general_maximum + " = " + capacity_max.ToString() + GlobalVar.language_general_ah +
                                ", " + GlobalVar.language_general_minimum + " = " + capacity_min.ToString() + GlobalVar.language_general_ah;
                            string strFinal = GlobalVar.language_general_error_value_out_of_range + " : " + str;
                            MessageBox.Show(strFinal);
                            return false;
                        }
                        break;
                    // Types without a case, including User_current, pass the check because the
                    // switch ends in the return true below.
                    default:
                        System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_check_user_input() type error!");
                        break;
                }
                // Reached only when no case returned false, so this is the single success exit.
                return true;
            }
            catch
            {
                // An exception counts as a failed check, so the caller keeps the previous value.
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_check_user_input() exception!");
                return false;
            }
        }
        /// <summary>
        /// Shared range check for both cutoff voltages. It returns true when the value lies within
        /// the battery type's limits, and otherwise shows a message and returns false.
        /// </summary>
        private bool battery_simu_check_cutoff_lower_upper(float cutoff_value)
        {
            try
            {
                // Both limits default to 0. With an unrecognised battery type, every cutoff except
                // exactly 0 fails.
                float cutoff_min = 0;
                float cutoff_max = 0;
                // Type 1 limits cutoffs to 2.75 to 4.2 and type 2 to 10.5 to 16. The same limits
                // apply to both the lower and the upper cutoff.
                switch (battery_simu_battery_type)
                {
                    case 1:
                        cutoff_min = 2.75f;
                        cutoff_max = 4.2f;
                        break;
                    case 2:
                        cutoff_min = 10.5f;
                        cutoff_max = 16;
                        break;
                    // The Debug text names Cutoff_lower even when this is called for the upper
                    // cutoff.
                    default:
                        System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_check_user_input() Cutoff_lower type error!");
                        break;
                }
                // Both ends are inclusive. For type 1, 4.2 passes and 4.3 fails, and the message
                // then reads maximum 4.2 and minimum 2.75, each followed by
                // GlobalVar.language_general_v.
                if (cutoff_value < cutoff_min || cutoff_value > cutoff_max)
                {
                    string str = " " + GlobalVar.language_general_maximum + " = " + cutoff_max.ToString() + GlobalVar.language_general_v +
                        ", " + GlobalVar.language_general_minimum + " = " + cutoff_min.ToString() + GlobalVar.language_general_v;
                    string strFinal = GlobalVar.language_general_error_value_out_of_range + " : " + str;
                    MessageBox.Show(strFinal);
                    return false;
                }
                // This only checks the range. The upper cutoff's series-count check is done by the
                // caller after this returns true.
                return true;
            }
            catch
            {
                // Any exception here counts as an invalid cutoff, so the caller's case returns
                // false and the value is not stored.
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_check_cutoff_lower_upper() exception!");
                return false;
            }
        }
    }
}
