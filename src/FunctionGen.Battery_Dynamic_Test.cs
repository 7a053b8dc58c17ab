/*
 * Handles the Battery Dynamic Test tab of the form by turning user edits into entries of
 * fg_bat_dynamic_test_struct and sending each changed entry to the device through
 * GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter. Every text box commits through
 * one shared method, either on Enter or on losing focus. That method parses the text, checks its
 * range with a GlobalVar helper, stores the value and rewrites the box from the stored value.
 * Check boxes, the combo box and the hour/minute/second up-downs write straight into the same
 * struct, and the time parts are summed into one total. Each of those handlers does nothing while
 * timer1_first_tick is set. The start, pause and stop picture boxes pass their clicks to the
 * shared battery test handlers, and the start click commits all pending text first.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
         #region Battery Dynamic Test

        /// <summary>
        /// Commits one text field, chosen by type, in four steps. It reads the box and parses it;
        /// when parsing fails it restores the stored value and returns. An unchanged value is only
        /// redisplayed. A new value is validated and stored only when the check passes. Each float
        /// case then rewrites its box from the stored field, so a rejected entry shows the previous
        /// value again. The device is updated once, after the switch, and only when no case
        /// returned early and result is still true.
        /// </summary>
        private void fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType type)
        {
            string source = "";
            string temp = "";
            float value_float = 0f;
            double dvalue = 0.0d;
            int value = 0;
            string str_value = "";

            byte[] readbuf = new byte[512];
            // result stays true in any case that runs no range check (capacity, and the default
            // branch), so those reach the device write below. A failed check sets it to false and
            // blocks the write.
            bool result = true;

            try
            {
                switch (type)
                {
                    case GlobalVar.BatteryDynamicTestUserInputType.CHARGE_END_CURRENT:
                        temp = textBox_bat_dynamic_test_charge_end_current.Text;
                        source = temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value_float = (float)Convert.ToDouble(source);
                        } catch
                        {
                            // On a parse failure the box gets back the stored value, formatted by
                            // get_string_with_right_digit_point for a current with the device's
                            // nominal current. The return skips the device write, so bad text
                            // sends nothing.
                            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_test_struct.charge_end_current);
                            textBox_bat_dynamic_test_charge_end_current.Text = str_value;
                            return;
                        }

                        // This is an exact float comparison of the parsed text with the stored
                        // value. When they are equal, the box is only reformatted and the method
                        // returns before the device write, so an unchanged value is not resent.
                        if (value_float == fg_bat_dynamic_test_struct.charge_end_current)
                        {
                            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_test_struct.charge_end_current);
                            textBox_bat_dynamic_test_charge_end_current.Text = str_value;
                            return;
                        }

                        // The current check gets the nominal current and the
                        // fg_psb_negative_support flag. When it returns false, the stored field
                        // keeps its old value, the box below shows that old value, and result
                        // blocks the send.
                        result = GlobalVar.fg_battery_check_current(value_float, fg_nominal_current, fg_psb_negative_support);
                        if (result)
                            fg_bat_dynamic_test_struct.charge_end_current = value_float;

                        // The box is rebuilt from the struct field and not from the typed text.
                        // That way it always shows the committed value in the common format,
                        // whether or not the check passed.
                        str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_test_struct.charge_end_current);
                        textBox_bat_dynamic_test_charge_end_current.Text = str_value;
                        break;

                    case GlobalVar.BatteryDynamicTestUserInputType.CHARGE_VOLTAGE:
                        temp = textBox_bat_dynamic_test_charge_voltage.Text;
                        source = temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value_float = (float)Convert.ToDouble(source);
                        } catch
                        {
                            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_bat_dynamic_test_struct.charge_voltage);
                            textBox_bat_dynamic_test_charge_voltage.Text = str_value;
                            return;
                        }

                        if (value_float == fg_bat_dynamic_test_struct.charge_voltage)
                        {
                            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_bat_dynamic_test_struct.charge_voltage);
                            textBox_bat_dynamic_test_charge_voltage.Text = str_value;
                            return;
                        }

                        // The voltage check takes only the nominal voltage. It gets no
                        // negative-support flag, unlike the current checks.
                        result = GlobalVar.fg_battery_check_voltage(value_float, fg_nominal_voltage);
                        if (result)
                            fg_bat_dynamic_test_struct.charge_voltage = value_float;

                        str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_bat_dynamic_test_struct.charge_voltage);
                        textBox_bat_dynamic_test_charge_voltage.Text = str_value;
                        break;

                    case GlobalVar.BatteryDynamicTestUserInputType.CHARGE_CURRENT:
                        temp = textBox_bat_dynamic_test_charge_current.Text;
                        source = temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value_float = (float)Convert.ToDouble(source);
                        } catch
                        {
                            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_test_struct.charge_current);
                            textBox_bat_dynamic_test_charge_current.Text = str_value;
                            return;
                        }

                        if (value_float == fg_bat_dynamic_test_struct.charge_current)
                        {
                            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_test_struct.charge_current);
                            textBox_bat_dynamic_test_charge_current.Text = str_value;
                            return;
                        }

                        result = GlobalVar.fg_battery_check_current(value_float, fg_nominal_current, fg_psb_negative_support);
                        if (result)
                            fg_bat_dynamic_test_struct.charge_current = value_float;

                        str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_test_struct.charge_current);
                        textBox_bat_dynamic_test_charge_current.Text = str_value;
                        break;

                    case GlobalVar.BatteryDynamicTestUserInputType.CHARGE_TIME1:
                        temp = textBox_bat_dynamic_test_charge_time1.Text;
                        source = temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Convert.ToInt32 accepts whole numbers only. For example, "1.5"
                            // throws here and the user gets the language_fg_integerErr message
                            // box, unlike the float fields, which restore the box silently.
                            value = Convert.ToInt32(source);
                        } catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            // An integer field is restored with plain ToString, without the digit
                            // formatting used for the voltage, current and power boxes.
                            textBox_bat_dynamic_test_charge_time1.Text = fg_bat_dynamic_test_struct.charge_time.ToString();
                            return;
                        }

                        // Unlike the float cases, an unchanged integer returns without rewriting
                        // the box. For example, " 30 " parses as 30, and if 30 is already stored
                        // the box keeps its spaces.
                        if (value == fg_bat_dynamic_test_struct.charge_time)
                            return;

                        // A time is checked with selector 1, device_index and
                        // fg_bat_dynamic_discharge_struct. Charge time and rest time 1 pass
                        // selector 1; discharge time and rest time 2 pass selector 2.
                        result = GlobalVar.fg_battery_dynamic_discharge_check_time(value, 1, device_index, fg_bat_dynamic_discharge_struct);
                        if (result)
                            fg_bat_dynamic_test_struct.charge_time = value;

                        textBox_bat_dynamic_test_charge_time1.Text = fg_bat_dynamic_test_struct.charge_time.ToString();
                        break;

                    case GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_END_VOLTAGE:
                        temp = textBox_bat_dynamic_test_discharge_end_voltage.Text;
                        source = temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value_float = (float)Convert.ToDouble(source);
                        } catch
                        {
                            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_bat_dynamic_test_struct.discharge_end_voltage);
                            textBox_bat_dynamic_test_discharge_end_voltage.Text = str_value;
                            return;
                        }

                        if (value_float == fg_bat_dynamic_test_struct.discharge_end_voltage)
                        {
                            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_bat_dynamic_test_struct.discharge_end_voltage);
                            textBox_bat_dynamic_test_discharge_end_voltage.Text = str_value;
                            return;
                        }

                        result = GlobalVar.fg_battery_check_voltage(value_float, fg_nominal_voltage);
                        if (result)
                            fg_bat_dynamic_test_struct.discharge_end_voltage = value_float;

                        str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_bat_dynamic_test_struct.discharge_end_voltage);
                        textBox_bat_dynamic_test_discharge_end_voltage.Text = str_value;
                        break;

                    case GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_CURRENT:
                        temp = textBox_bat_dynamic_test_discharge_current.Text;
                        source = temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value_float = (float)Convert.ToDouble(source);
                        } catch
                        {
                            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_test_struct.discharge_current);
                            textBox_bat_dynamic_test_discharge_current.Text = str_value;
                            return;
                        }

                        if (value_float == fg_bat_dynamic_test_struct.discharge_current)
                        {
                            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_test_struct.discharge_current);
                            textBox_bat_dynamic_test_discharge_current.Text = str_value;
                            return;
                        }

                        result = GlobalVar.fg_battery_check_current(value_float, fg_nominal_current, fg_psb_negative_support);
                        if (result)
                            fg_bat_dynamic_test_struct.discharge_current = value_float;

                        str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_test_struct.discharge_current);
                        textBox_bat_dynamic_test_discharge_current.Text = str_value;
                        break;

                    case GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_TIME2:
                        temp = textBox_bat_dynamic_test_discharge_time2.Text;
                        source = temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value = Convert.ToInt32(source);
                        } catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_bat_dynamic_test_discharge_time2.Text = fg_bat_dynamic_test_struct.discharge_time.ToString();
                            return;
                        }

                        if (value == fg_bat_dynamic_test_struct.discharge_time)
                            return;

                        // Selector 2 is the same one rest time 2 uses below.
                        result = GlobalVar.fg_battery_dynamic_discharge_check_time(value, 2, device_index, fg_bat_dynamic_discharge_struct);
                        if (result)
                            fg_bat_dynamic_test_struct.discharge_time = value;

                        textBox_bat_dynamic_test_discharge_time2.Text = fg_bat_dynamic_test_struct.discharge_time.ToString();
                        break;

                    case GlobalVar.BatteryDynamicTestUserInputType.TEST_CYCLES:
                        // cycle_temp is declared inside this case, but a switch shares one scope
                        // across its sections, so no other case can declare that name.
                        int cycle_temp = 0;
                        temp = textBox_bat_dynamic_test_cycles.Text;
                        source = temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            cycle_temp = Convert.ToInt32(source);
                        } catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_bat_dynamic_test_cycles.Text = fg_bat_dynamic_test_struct.cycles.ToString();
                            return;
                        }

                        if (cycle_temp == fg_bat_dynamic_test_struct.cycles)
                            return;

                        // The cycle count is checked by fg_check_battery_dynamic_test_cycle_number
                        // alone, with no device index or nominal ratings.
                        result = GlobalVar.fg_check_battery_dynamic_test_cycle_number(cycle_temp);
                        if (result)
                            fg_bat_dynamic_test_struct.cycles = cycle_temp;

                        textBox_bat_dynamic_test_cycles.Text = fg_bat_dynamic_test_struct.cycles.ToString();
                        break;

                    case GlobalVar.BatteryDynamicTestUserInputType.REST_TIME1:
                        temp = textBox_bat_dynamic_test_rest_time1.Text;
                        source = temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value = Convert.ToInt32(source);
                        } catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_bat_dynamic_test_rest_time1.Text = fg_bat_dynamic_test_struct.rest_time1.ToString();
                            return;
                        }

                        if (value == fg_bat_dynamic_test_struct.rest_time1)
                            return;

                        result = GlobalVar.fg_battery_dynamic_discharge_check_time(value, 1, device_index, fg_bat_dynamic_discharge_struct);
                        if (result)
                            fg_bat_dynamic_test_struct.rest_time1 = value;

                        textBox_bat_dynamic_test_rest_time1.Text = fg_bat_dynamic_test_struct.rest_time1.ToString();
                        break;

                    case GlobalVar.BatteryDynamicTestUserInputType.REST_TIME2:
                        temp = textBox_bat_dynamic_test_rest_time2.Text;
                        source = temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value = Convert.ToInt32(source);
                        } catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_bat_dynamic_test_rest_time2.Text = fg_bat_dynamic_test_struct.rest_time2.ToString();
                            return;
                        }

                        if (value == fg_bat_dynamic_test_struct.rest_time2)
                            return;

                        // Uses the same selector 2 as the discharge time.
                        result = GlobalVar.fg_battery_dynamic_discharge_check_time(value, 2, device_index, fg_bat_dynamic_discharge_struct);
                        if (result)
                            fg_bat_dynamic_test_struct.rest_time2 = value;

                        textBox_bat_dynamic_test_rest_time2.Text = fg_bat_dynamic_test_struct.rest_time2.ToString();
                        break;

                    case GlobalVar.BatteryDynamicTestUserInputType.CAPACITY:
                        temp = textBox_bat_dynamic_test_capacity.Text;
                        source = temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Capacity has no range check and no equal-value shortcut. Any number
                            // that parses is stored, and because result stays true it is sent
                            // again even when unchanged.
                            dvalue = Convert.ToDouble(source);
                        } catch
                        {
                            // On a parse failure the stored capacity is shown with two decimals
                            // and no message box appears.
                            textBox_bat_dynamic_test_capacity.Text = fg_bat_dynamic_test_struct.capacity.ToString("f2");
                            return;
                        }
                        fg_bat_dynamic_test_struct.capacity = (float)dvalue;

                        // Formatting with "f2" shows, for example, an entry of "12.3" as "12.30".
                        textBox_bat_dynamic_test_capacity.Text = fg_bat_dynamic_test_struct.capacity.ToString("f2");
                        break;

                    case GlobalVar.BatteryDynamicTestUserInputType.CHARGE_POWER:
                        temp = textBox_bat_dynamic_test_charge_power.Text;
                        source = temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value_float = (float)Convert.ToDouble(source);
                        } catch
                        {
                            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_bat_dynamic_test_struct.charge_power);
                            textBox_bat_dynamic_test_charge_power.Text = str_value;
                            return;
                        }

                        if (value_float == fg_bat_dynamic_test_struct.charge_power)
                        {
                            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_bat_dynamic_test_struct.charge_power);
                            textBox_bat_dynamic_test_charge_power.Text = str_value;
                            return;
                        }

                        // Charge power is checked against the nominal power and the charge voltage
                        // and charge current currently in the struct. A power committed before
                        // those two are committed is therefore judged against their earlier
                        // values.
                        result = GlobalVar.fg_battery_check_power_for_constant_power(value_float, fg_nominal_power, fg_bat_dynamic_test_struct.charge_voltage, fg_bat_dynamic_test_struct.charge_current);
                        if (result)
                            fg_bat_dynamic_test_struct.charge_power = value_float;

                        str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_bat_dynamic_test_struct.charge_power);
                        textBox_bat_dynamic_test_charge_power.Text = str_value;
                        break;

                    case GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_POWER:
                        temp = textBox_bat_dynamic_test_discharge_power.Text;
                        source = temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value_float = (float)Convert.ToDouble(source);
                        } catch
                        {
                            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_bat_dynamic_test_struct.discharge_power);
                            textBox_bat_dynamic_test_discharge_power.Text = str_value;
                            return;
                        }

                        if (value_float == fg_bat_dynamic_test_struct.discharge_power)
                        {
                            str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_bat_dynamic_test_struct.discharge_power);
                            textBox_bat_dynamic_test_discharge_power.Text = str_value;
                            return;
                        }

                        // Discharge power uses the plain power check with the negative-support
                        // flag, not the check that uses voltage and current.
                        result = GlobalVar.fg_battery_check_power(value_float, fg_nominal_power, fg_psb_negative_support);
                        if (result)
                            fg_bat_dynamic_test_struct.discharge_power = value_float;

                        str_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_bat_dynamic_test_struct.discharge_power);
                        textBox_bat_dynamic_test_discharge_power.Text = str_value;
                        break;

                    default:
                        // An unknown type is only written to debug output. result is still true at
                        // that point, so the device write below still runs with that type.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_dynamic_test_set_user_input() type error!");
                        break;
                }

                // Passes the whole struct together with the type cast to int as the parameter
                // number. The name suggests the device layer takes only that one entry from it,
                // but the shown code does not confirm this.
                if (result)
                    GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(device_index, (int)type, fg_bat_dynamic_test_struct);
            } catch
            {
                // Any exception in parsing, checking or the device write is written to debug
                // output and swallowed. The struct keeps whatever was stored before the failure.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_dynamic_test_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Enter commits the field. Setting Handled and SuppressKeyPress keeps the key from going
        /// on to KeyPress, so the single-line box does not react to it. The other KeyDown handlers
        /// here follow the same pattern.
        /// </summary>
        private void textBox_bat_dynamic_test_charge_end_current_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_END_CURRENT);
            }
        }

        /// <summary>
        /// Losing focus also commits, so text that is typed and then tabbed away from is applied.
        /// After an Enter commit, this call finds an equal value and sends nothing more.
        /// </summary>
        private void textBox_bat_dynamic_test_charge_end_current_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_END_CURRENT);
        }

        private void textBox_bat_dynamic_test_charge_voltage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_VOLTAGE);
            }
        }

        private void textBox_bat_dynamic_test_charge_voltage_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_VOLTAGE);
        }

        private void textBox_bat_dynamic_test_charge_current_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_CURRENT);
            }
        }

        private void textBox_bat_dynamic_test_charge_current_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_CURRENT);
        }

        private void textBox_bat_dynamic_test_charge_time1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_TIME1);
            }
        }

        private void textBox_bat_dynamic_test_charge_time1_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_TIME1);
        }

        private void textBox_bat_dynamic_test_discharge_end_voltage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_END_VOLTAGE);
            }
        }

        private void textBox_bat_dynamic_test_discharge_end_voltage_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_END_VOLTAGE);
        }

        private void textBox_bat_dynamic_test_discharge_current_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_CURRENT);
            }
        }

        private void textBox_bat_dynamic_test_discharge_current_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_CURRENT);
        }

        private void textBox_bat_dynamic_test_discharge_time2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_TIME2);
            }
        }

        private void textBox_bat_dynamic_test_discharge_time2_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_TIME2);
        }

        private void textBox_bat_dynamic_test_cycles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.TEST_CYCLES);
            }
        }

        private void textBox_bat_dynamic_test_cycles_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.TEST_CYCLES);
        }

        /// <summary>
        /// This box is enabled only while the Ah-limit check box is ticked (see its handler below).
        /// Enter still commits through the same capacity case.
        /// </summary>
        private void textBox_bat_dynamic_test_capacity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CAPACITY);
            }
        }

        private void textBox_bat_dynamic_test_capacity_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CAPACITY);
        }

        /// <summary>
        /// While timer1_first_tick is set, changes to this check box are neither stored nor sent.
        /// Otherwise the state is copied into the struct, the log options button is enabled to
        /// match, and only the ENABLE_LOG entry is pushed.
        /// </summary>
        private void checkBox_bat_dynamic_test_enableLog_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;
            fg_bat_dynamic_test_struct.enable_log = checkBox_bat_dynamic_test_enableLog.Checked;
            button_bat_dynamic_test_options.Enabled = checkBox_bat_dynamic_test_enableLog.Checked;
            GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(device_index, (int)GlobalVar.BatteryDynamicTestUserInputType.ENABLE_LOG, fg_bat_dynamic_test_struct);
        }

        /// <summary>
        /// Ticking the Ah limit also enables the capacity box, so capacity can be edited only while
        /// the limit is on.
        /// </summary>
        private void checkBox_bat_dynamic_test_AhLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;
            fg_bat_dynamic_test_struct.enable_ah_limit = checkBox_bat_dynamic_test_AhLimit.Checked;
            textBox_bat_dynamic_test_capacity.Enabled = checkBox_bat_dynamic_test_AhLimit.Checked;
            GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(device_index, (int)GlobalVar.BatteryDynamicTestUserInputType.ENABLE_AH_LIMIT, fg_bat_dynamic_test_struct);
        }

        /// <summary>
        /// The time-limit check box enables or disables all three hour/minute/second up-downs
        /// together, then sends the ENABLE_TIME_LIMIT entry.
        /// </summary>
        private void checkBox_bat_dynamic_test_timeLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;
            fg_bat_dynamic_test_struct.enable_time_limit = checkBox_bat_dynamic_test_timeLimit.Checked;
            numericUpDown_bat_dynamic_test_hour.Enabled = checkBox_bat_dynamic_test_timeLimit.Checked;
            numericUpDown_bat_dynamic_test_min.Enabled = checkBox_bat_dynamic_test_timeLimit.Checked;
            numericUpDown_bat_dynamic_test_sec.Enabled = checkBox_bat_dynamic_test_timeLimit.Checked;
            GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(device_index, (int)GlobalVar.BatteryDynamicTestUserInputType.ENABLE_TIME_LIMIT, fg_bat_dynamic_test_struct);
        }

        /// <summary>
        /// Opens the log options dialog modally for this device. Any exception while it is created
        /// or shown is logged and ignored.
        /// </summary>
        private void button_bat_dynamic_test_options_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives the device index, the options ini file name and the literal
                // 3.
                Battery_Log_Options Frm4 = new Battery_Log_Options(device_index, fg_battery_log_options_ini_file_name, 3);
                // The update handler is attached before ShowDialog so that updates raised while
                // the dialog is open reach BatteryOptionsUpdateEvent.
                Frm4.OptionsUpdateEvent += new Battery_Log_Options.OptionsUpdateEventHandler(BatteryOptionsUpdateEvent);
                Frm4.ShowDialog();
                // A form shown with ShowDialog is hidden, not disposed, when closed, so it is
                // disposed here after it returns.
                Frm4.Dispose();
            } catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### button_bat_dynamic_test_options_Click() exception!");
            }
        }

        /// <summary>
        /// Converts hour, minute and second to one count of seconds. For example, 1 h 2 min 3 s
        /// gives 3600 + 120 + 3 = 3723. Only the TIME_TOTAL entry is sent, never the separate
        /// parts.
        /// </summary>
        private void fg_battery_dynamic_test_calculate_total_time()
        {
            try
            {

                int total_time_sec = 0;

                total_time_sec = fg_bat_dynamic_test_struct.hour * 60 * 60;
                total_time_sec += fg_bat_dynamic_test_struct.minute * 60;
                total_time_sec += fg_bat_dynamic_test_struct.second;

                fg_bat_dynamic_test_struct.time_total = total_time_sec;
                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(device_index, (int)GlobalVar.BatteryDynamicTestUserInputType.TIME_TOTAL, fg_bat_dynamic_test_struct);

            } catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_dynamic_test_calculate_total_time() exception!");

            }
        
        }

        /// <summary>
        /// Each up-down stores its own part and then recomputes the total, so the total always
        /// reflects all three current parts. The decimal Value is cast to int, dropping any
        /// fraction.
        /// </summary>
        private void numericUpDown_bat_dynamic_test_hour_ValueChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;
            fg_bat_dynamic_test_struct.hour = (int)numericUpDown_bat_dynamic_test_hour.Value;
            fg_battery_dynamic_test_calculate_total_time();
        }

        private void numericUpDown_bat_dynamic_test_min_ValueChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;
            fg_bat_dynamic_test_struct.minute = (int)numericUpDown_bat_dynamic_test_min.Value;
            fg_battery_dynamic_test_calculate_total_time();
        }

        private void numericUpDown_bat_dynamic_test_sec_ValueChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;
            fg_bat_dynamic_test_struct.second = (int)numericUpDown_bat_dynamic_test_sec.Value;
            fg_battery_dynamic_test_calculate_total_time();
        }

        /// <summary>
        /// Runs each text field through the commit method as if Enter had been pressed in it, so
        /// text still sitting in a box gets validated, stored and sent. The two power boxes are not
        /// in this sequence.
        /// </summary>
        private void refresh_bat_dynamic_test_settings()
        {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_END_CURRENT);
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_VOLTAGE);
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_CURRENT);
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_TIME1);
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_END_VOLTAGE);
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_CURRENT);
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_TIME2);
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.TEST_CYCLES);
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CAPACITY);
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.REST_TIME1);
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.REST_TIME2);
        }

        /// <summary>
        /// Clicking a PictureBox does not take focus, so the Leave commit of the box being edited
        /// may not have run. Refreshing first applies that text before the shared start handler
        /// runs.
        /// </summary>
        private void pictureBox_bat_dynamic_test_start_Click(object sender, EventArgs e)
        {
            refresh_bat_dynamic_test_settings();
            fg_battery_test_start_click_handler();
        }

        /// <summary>
        /// The highlight image is shown only while nothing is running. During a run, hovering
        /// leaves whatever image is already set.
        /// </summary>
        private void pictureBox_bat_dynamic_test_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running == true)
            {
                return;
            } else {
                pictureBox_bat_dynamic_test_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
            }
        }

        /// <summary>
        /// Restores the light image on leave, under the same not-running condition as the hover
        /// highlight.
        /// </summary>
        private void pictureBox_bat_dynamic_test_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running == true)
            {
                return;
            } else {
                pictureBox_bat_dynamic_test_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
            }
        }

        private void pictureBox_bat_dynamic_test_pause_Click(object sender, EventArgs e)
        {
            fg_battery_test_pause_click_handler();
        }

        /// <summary>
        /// The pause button is highlighted only while a test is running, the opposite condition to
        /// the start button.
        /// </summary>
        private void pictureBox_bat_dynamic_test_pause_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running == false)
            {
                return;
            } else {
                pictureBox_bat_dynamic_test_pause.Image = Easy_Power.Properties.Resources.button_pause_black_x48;
            }
        }

        /// <summary>
        /// Leave restores the light pause image, again only while running.
        /// </summary>
        private void pictureBox_bat_dynamic_test_pause_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running == false)
            {
                return;
            } else {
                pictureBox_bat_dynamic_test_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;
            }
        }

        private void pictureBox_bat_dynamic_test_stop_Click(object sender, EventArgs e)
        {
            fg_battery_test_stop_click_handler();
        }

        /// <summary>
        /// The stop button reacts to hover while running and also after the test reports
        /// RUNNING_FINISHED, so it stays highlightable when a test has ended.
        /// </summary>
        private void pictureBox_bat_dynamic_test_stop_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running == true || fg_battery_test_running_status == (int)GlobalVar.BatteryTestRunningStatus.RUNNING_FINISHED)
            {
                pictureBox_bat_dynamic_test_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
            }
        }

        /// <summary>
        /// Uses the same condition as the hover, so the solid and light stop images toggle as a
        /// pair.
        /// </summary>
        private void pictureBox_bat_dynamic_test_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running == true || fg_battery_test_running_status == (int)GlobalVar.BatteryTestRunningStatus.RUNNING_FINISHED)
            {
                pictureBox_bat_dynamic_test_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
            }
        }

        /// <summary>
        /// Index 0 means the test starts with charging. Every other index stores false. Only the
        /// START_WITH_CHARGE entry is sent.
        /// </summary>
        private void comboBox_bat_dynamic_test_start_with_charge_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;
            if (comboBox_bat_dynamic_test_start_with_charge.SelectedIndex == 0)
                fg_bat_dynamic_test_struct.start_with_charge = true;
            else
                fg_bat_dynamic_test_struct.start_with_charge = false;
            GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(device_index, (int)GlobalVar.BatteryDynamicTestUserInputType.START_WITH_CHARGE, fg_bat_dynamic_test_struct);
        }

        /// <summary>
        /// Same Enter commit as the other boxes, for rest time 1. It is checked with selector 1,
        /// like the charge time.
        /// </summary>
        private void textBox_bat_dynamic_test_rest_time1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.REST_TIME1);
            }
        }

        private void textBox_bat_dynamic_test_rest_time1_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.REST_TIME1);
        }

        /// <summary>
        /// Enter commits rest time 2, which is checked with selector 2 like the discharge time.
        /// </summary>
        private void textBox_bat_dynamic_test_rest_time2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.REST_TIME2);
            }
        }

        #endregion

    }
}
