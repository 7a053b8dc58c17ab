/*
 * Handles the battery static-discharge settings panel in multi-device mode. Each text box commits
 * on Return or on focus loss through fg_battery_static_discharge_set_user_input. That method
 * parses the text, checks it against the nominal ratings and stores it in
 * fg_bat_static_discharge_struct. It then rewrites the box and pushes that one parameter to the
 * checked, connected device rows of dataGridView_multi. Checkbox handlers update the struct,
 * enable or disable the related inputs and broadcast the matching ENABLE_* type. The CR checkbox
 * also switches each device's resistance operation through fg_set_UIR_enable, and every checkbox
 * handler does nothing while multi_timer_first_tick is set.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        //****multi_mode*********************************
        private void fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType type)
        {
            // Any exception from the grid walk or the device call is caught and only logged, so
            // devices in rows after the failing one are not updated.
            try
            {
                int dev_index = 0;
                foreach (DataGridViewRow item in dataGridView_multi.Rows)
                {
                    // The first row without a Tag ends the walk, so rows below it are never sent
                    // the parameter; the Tag of every other row holds a device index.
                    if (item.Tag == null)
                    {
                        break;
                    }

                    dev_index = (int)item.Tag;

                    // Rows tagged 9999 are skipped without sending anything.
                    if (dev_index == 9999)
                    {
                        //Group_that_cannot_set_checkbox
                    }
                    else
                    {
                        //-------If device is disconnected------------
                        if (GlobalVar.mDeviceInfo.getDisconnect(dev_index))
                        {
                            // A disconnected device is skipped even when its checkbox is ticked.
                            continue;
                        }
                        //-------------End_check----------------------

                        if (Convert.ToBoolean(item.Cells[0].Value) == true)
                        {
                            // Only rows whose first cell is checked get the call; the whole struct
                            // is passed together with the type as an int, leaving the device layer
                            // to pick which field to send.
                            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(dev_index, (int)type, fg_bat_static_discharge_struct);
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_battery_static_discharge_set_one_parameter() exception!");
            }
        }

        //************************************************
        private void fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType type)
        {
            string tmpNString = "";
            string temp_str = "";
            float data_temp = 0;
            string get_str = "";

            byte[] rev_buffer = new byte[512];
            // ok starts true so that cases without a range check, such as capacity, still reach
            // the broadcast after the switch.
            bool ok = true;

            try
            {
                // Each case follows the same steps: read the box, swap the decimal separator,
                // parse, compare with the stored value, validate, store, then rewrite the box.
                switch (type)
                {
                    case GlobalVar.BatteryStaticUserInputType.DISCHARGE_CURRENT:
                        temp_str = textBox_bat_static_discharge_current.Text;
                        tmpNString = temp_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            data_temp = (float)Convert.ToDouble(tmpNString);
                        }
                        catch
                        {
                            // On unparsable text the box is restored from the stored current and
                            // the method returns, so nothing is sent to any device.
                            get_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_discharge_struct.current);
                            textBox_bat_static_discharge_current.Text = get_str;
                            return;
                        }

                        // An unchanged value only reformats the box and returns without
                        // broadcasting; this keeps the Leave that follows an Enter from sending
                        // the same current a second time.
                        if (data_temp == fg_bat_static_discharge_struct.current)
                        {
                            get_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_discharge_struct.current);
                            textBox_bat_static_discharge_current.Text = get_str;
                            return;
                        }

                        // A rejected value leaves the struct untouched and sets ok to false, which
                        // also blocks the broadcast after the switch.
                        ok = GlobalVar.fg_battery_check_current(data_temp, multi_nominal_current, fg_psb_negative_support);
                        if (ok)
                        {
                            fg_bat_static_discharge_struct.current = data_temp;
                            // An accepted current is also copied into the sink current preset.
                            fg_set_preset_current_sink(fg_bat_static_discharge_struct.current);
                        }

                        // The box is always rewritten from the struct, so after a rejected entry
                        // it shows the previous valid current again.
                        get_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_discharge_struct.current);
                        textBox_bat_static_discharge_current.Text = get_str;
                        break;

                    case GlobalVar.BatteryStaticUserInputType.POWER_LIMIT:
                        temp_str = textBox_bat_static_power_limit.Text;
                        tmpNString = temp_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            data_temp = (float)Convert.ToDouble(tmpNString);
                        }
                        catch
                        {
                            get_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_static_discharge_struct.power_limit);
                            textBox_bat_static_power_limit.Text = get_str;
                            return;
                        }

                        if (data_temp == fg_bat_static_discharge_struct.power_limit)
                        {
                            get_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_static_discharge_struct.power_limit);
                            textBox_bat_static_power_limit.Text = get_str;
                            return;
                        }

                        // Power follows the same steps as current, checked against
                        // multi_nominal_power and mirrored into the sink power preset.
                        ok = GlobalVar.fg_battery_check_power(data_temp, multi_nominal_power, fg_psb_negative_support);
                        if (ok)
                        {
                            fg_bat_static_discharge_struct.power_limit = data_temp;
                            fg_set_preset_power_sink(fg_bat_static_discharge_struct.power_limit);
                        }

                        get_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_static_discharge_struct.power_limit);
                        textBox_bat_static_power_limit.Text = get_str;
                        break;

                    case GlobalVar.BatteryStaticUserInputType.DISCHARGE_RESIST:
                        temp_str = textBox_bat_static_discharge_resistance.Text;
                        tmpNString = temp_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            data_temp = (float)Convert.ToDouble(tmpNString);
                        }
                        catch
                        {
                            get_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, multi_nominal_resistance, fg_bat_static_discharge_struct.resistance);
                            textBox_bat_static_discharge_resistance.Text = get_str;
                            return;
                        }

                        if (data_temp == fg_bat_static_discharge_struct.resistance)
                        {
                            get_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, multi_nominal_resistance, fg_bat_static_discharge_struct.resistance);
                            textBox_bat_static_discharge_resistance.Text = get_str;
                            return;
                        }

                        // Resistance is checked against both multi_nominal_resistance and
                        // multi_nominal_resistance_min; unlike current and power, no preset setter
                        // is called.
                        ok = GlobalVar.fg_battery_check_resistance(data_temp, multi_nominal_resistance, multi_nominal_resistance_min);
                        if (ok)
                            fg_bat_static_discharge_struct.resistance = data_temp;

                        get_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, multi_nominal_resistance, fg_bat_static_discharge_struct.resistance);
                        textBox_bat_static_discharge_resistance.Text = get_str;

                        // The formatted text is copied into the resistance preset control, the PSB
                        // sink one when fg_psb_negative_support is set; this also runs after a
                        // rejected entry, so the preset then shows the old value.
                        if (fg_psb_negative_support)
                            numericUpDown_preset_resistance_psb_sink.Text = get_str;
                        else
                            numericUpDown_preset_resistance.Text = get_str;
                        break;

                    case GlobalVar.BatteryStaticUserInputType.UDV:
                        temp_str = textBox_bat_static_UDV.Text;
                        tmpNString = temp_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            data_temp = (float)Convert.ToDouble(tmpNString);
                        }
                        catch
                        {
                            get_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_static_discharge_struct.end_voltage);
                            textBox_bat_static_UDV.Text = get_str;
                            return;
                        }

                        if (data_temp == fg_bat_static_discharge_struct.end_voltage)
                        {
                            get_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_static_discharge_struct.end_voltage);
                            textBox_bat_static_UDV.Text = get_str;
                            return;
                        }

                        // The end voltage is validated only against multi_nominal_voltage.
                        ok = GlobalVar.fg_battery_check_voltage(data_temp, multi_nominal_voltage);
                        if (ok)
                            fg_bat_static_discharge_struct.end_voltage = data_temp;

                        get_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_static_discharge_struct.end_voltage);
                        textBox_bat_static_UDV.Text = get_str;
                        break;

                    case GlobalVar.BatteryStaticUserInputType.DISCHARGE_CAPACITY:
                        temp_str = textBox_bat_static_discharge_capacity.Text;
                        tmpNString = temp_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            data_temp = (float)Convert.ToDouble(tmpNString);
                        }
                        catch
                        {
                            // Capacity is shown with two decimals, for example 12.5 as "12.50",
                            // instead of the nominal-based formatting used by the other fields.
                            textBox_bat_static_discharge_capacity.Text = fg_bat_static_discharge_struct.capacity.ToString("f2");
                            return;
                        }

                        // Capacity has no range check and no equality test, so every parsable
                        // entry is stored and broadcast, including the repeat caused by the Leave
                        // after an Enter.
                        fg_bat_static_discharge_struct.capacity = data_temp;
                        textBox_bat_static_discharge_capacity.Text = fg_bat_static_discharge_struct.capacity.ToString("f2");
                        break;

                    default:
                        Debug.WriteLine("### Multi ### fg_battery_static_discharge_set_user_input() error!");
                        break;
                }

                // The broadcast runs only when the case did not return early and validation
                // passed.
                if (ok)
                    fg_battery_static_discharge_set_one_parameter(type);
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_battery_static_discharge_set_user_input() exception!");
            }
        }

        //************************************************
        private void textBox_bat_static_discharge_current_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return commits the entry; Handled and SuppressKeyPress stop the key from being
            // processed further by the text box.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_CURRENT);
            }
        }

        private void textBox_bat_static_discharge_current_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits as well, so a value is applied even when the user tabs or
            // clicks away without pressing Return.
            fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_CURRENT);
        }

        /// <summary>
        /// The remaining KeyDown and Leave pairs repeat this pattern for power limit, resistance,
        /// end voltage and capacity.
        /// </summary>
        private void textBox_bat_static_power_limit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.POWER_LIMIT);
            }
        }

        private void textBox_bat_static_power_limit_Leave(object sender, EventArgs e)
        {
            fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.POWER_LIMIT);
        }

        private void textBox_bat_static_discharge_resistance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_RESIST);
            }
        }

        private void textBox_bat_static_discharge_resistance_Leave(object sender, EventArgs e)
        {
            fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_RESIST);
        }

        private void textBox_bat_static_UDV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.UDV);
            }
        }

        private void textBox_bat_static_UDV_Leave(object sender, EventArgs e)
        {
            fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.UDV);
        }

        private void textBox_bat_static_discharge_capacity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_CAPACITY);
            }
        }

        private void textBox_bat_static_discharge_capacity_Leave(object sender, EventArgs e)
        {
            fg_battery_static_discharge_set_user_input(GlobalVar.BatteryStaticUserInputType.DISCHARGE_CAPACITY);
        }


        //----Add_UIR_control-----------
        private void fg_set_UIR_enable(bool enable, int device_index_this)
        {
            // In demo mode nothing is sent and no state changes.
            if (GlobalVar.boolDemoMode)
                return;

            ushort do_cmd = 0;
            bool fg_do_cmd_OK = true;

            // The support flags of this one device decide whether anything is sent; a device
            // without resistance support is left unchanged.
            DeviceSupportFlag device_support = GlobalVar.mDeviceInfo.device_get_support_structure(device_index_this);

            bool fg_device_support_resist = device_support.resistance;

            if (fg_device_support_resist)
            {
                // The remote command is sent first; a failure is only logged and the coil write is
                // still attempted.
                fg_do_cmd_OK = GlobalVar.send_remote_command(device_index_this, 65280);
                if (!fg_do_cmd_OK)
                    Debug.WriteLine("### Multi ### Multi_set_UIR_enable() MOD_ADDR_ENABLE_REMOTE reply error!");

                // Enable writes 65280 to the coil and disable writes 0.
                if (enable)
                    do_cmd = 65280;
                else
                    do_cmd = 0;

                //---write coil-----------------------
                fg_do_cmd_OK = GlobalVar.write_single_coil(device_index_this, do_cmd, 409);
                // Local state changes only after a successful coil write, so a failed write leaves
                // multi_op_mode and the device info as they were.
                if (!fg_do_cmd_OK)
                    Debug.WriteLine("### Multi ### Multi_set_UIR_enable() MOD_ADDR_OPERATION_MODE reply error!");
                else
                {
                    // multi_op_mode tracks only the selected device; other devices record the mode
                    // just in GlobalVar.mDeviceInfo.
                    if (device_index_this == selected_device_index)
                        multi_op_mode = enable;

                    GlobalVar.mDeviceInfo.setOperation_Mode(device_index_this, enable);
                }
            }
        }

        //------------------------------------------
        private void checkBox_bat_static_CRmode_CheckedChanged(object sender, EventArgs e)
        {
            // While multi_timer_first_tick is set the handler returns at once, so the checkbox can
            // change without touching the struct or any device.
            if (multi_timer_first_tick)
                return;

            fg_bat_static_discharge_struct.enable_cr = checkBox_bat_static_CRmode.Checked;
            textBox_bat_static_discharge_resistance.Enabled = checkBox_bat_static_CRmode.Checked;

            //--CR_on_off-----
            string disp_str = GlobalVar.language_general_off;
            // With CR off the box shows the localized off text; with CR on it shows the resistance
            // through plain ToString, without the nominal-based formatting used in set_user_input.
            if (fg_bat_static_discharge_struct.enable_cr)
                disp_str = fg_bat_static_discharge_struct.resistance.ToString();

            textBox_bat_static_discharge_resistance.Text = disp_str;

            //---set_multi_battery---------------
            int dev_index = 0;
            // Same row filter as fg_battery_static_discharge_set_one_parameter: stop at the first
            // untagged row, skip 9999 and disconnected devices, act only on checked rows.
            foreach (DataGridViewRow item in dataGridView_multi.Rows)
            {
                if (item.Tag == null)
                {
                    break;
                }

                dev_index = (int)item.Tag;

                if (dev_index == 9999)
                {
                    //Group_that_cannot_set_checkbox
                }
                else
                {
                    //-------If device is disconnected------------
                    if (GlobalVar.mDeviceInfo.getDisconnect(dev_index))
                    {
                        continue;
                    }
                    //-------------End_check----------------------

                    if (Convert.ToBoolean(item.Cells[0].Value) == true)
                    {
                        // Each device's resistance operation mode is switched before the ENABLE_CR
                        // parameter is broadcast below.
                        fg_set_UIR_enable(fg_bat_static_discharge_struct.enable_cr, dev_index);
                    }
                }
            }

            //------------------------------
            fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.ENABLE_CR);
        }

        private void checkBox_bat_static_enableLog_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            fg_bat_static_discharge_struct.enable_log = checkBox_bat_static_enableLog.Checked;
            // The options button is usable only while logging is enabled.
            button_bat_static_options.Enabled = checkBox_bat_static_enableLog.Checked;

            fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.ENABLE_LOG);
        }

        private void checkBox_bat_static_AhLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            fg_bat_static_discharge_struct.enable_ah_limit = checkBox_bat_static_AhLimit.Checked;

            // The capacity box is editable only while the Ah limit is on.
            textBox_bat_static_discharge_capacity.Enabled = checkBox_bat_static_AhLimit.Checked;

            fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.ENABLE_AH_LIMIT);
        }

        private void checkBox_bat_static_timeLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            fg_bat_static_discharge_struct.enable_time_limit = checkBox_bat_static_timeLimit.Checked;

            // Hour, minute and second fields are enabled and disabled together with the time
            // limit.
            numericUpDown_bat_static_hour.Enabled = checkBox_bat_static_timeLimit.Checked;
            numericUpDown_bat_static_min.Enabled = checkBox_bat_static_timeLimit.Checked;
            numericUpDown_bat_static_sec.Enabled = checkBox_bat_static_timeLimit.Checked;

            fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.ENABLE_TIME_LIMIT);
        }
    }
}
