/*
 * Edits and pushes the battery dynamic discharge settings held in fg_bat_dynamic_discharge_struct,
 * and opens chart windows for the XY, PV and FC tables. Each text box commits on Return or on
 * losing focus, and both paths call fg_battery_dynamic_discharge_set_user_input. That method
 * parses the text, skips unchanged values, validates through GlobalVar checks and stores accepted
 * values. It then rewrites the box from the stored value and sends the changed parameter to
 * GlobalVar.mDeviceInfo. A change to either discharge current also writes preset current registers
 * on the device. Check box and up-down handlers write the struct directly, unless
 * timer1_first_tick is set.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;



namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        #region battery_dynamic_discharge
        /// <summary>
        /// Every text-box case follows the same order: read the text, normalise the decimal
        /// separator, parse, return early if the value is unchanged, validate, store only when
        /// valid, then write the stored value back into the box. Rewriting the box from the struct
        /// means rejected input visibly reverts to the last accepted value.
        /// </summary>
        void fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType type)
        {
            String str = "";
            String strTemp = "";             //for TextBox's Text changed
            float value = 0;
            double doubleValue = 0;
            string buf = "";

            // res starts true and is only set false by a failed check. The push at the end
            // therefore also runs for the capacity case and the default case, which never assign
            // it.
            bool res = true;

            try
            {
                switch (type)
                {
                    case GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT1:
                        strTemp = textBox_bat_dynamic_discharge_current1.Text;
                        str = strTemp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // An empty or non-numeric box throws here, and the catch puts the
                            // formatted current1 back. It returns before the device push, so a bad
                            // entry sends nothing.
                            value = (float)Convert.ToDouble(str);
                        }
                        catch
                        {
                            buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_discharge_struct.current1);
                            textBox_bat_dynamic_discharge_current1.Text = buf;
                            return;
                        }
                        // This exact float comparison absorbs the second call that follows Return.
                        // The Return handler commits the value, and the later Leave on the same
                        // box re-parses the same text, matches here, and returns without
                        // validating or resending.
                        if (value == fg_bat_dynamic_discharge_struct.current1)
                        {
                            buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_discharge_struct.current1);
                            textBox_bat_dynamic_discharge_current1.Text = buf;
                            return;
                        }
                        // current1 is checked together with the unchanged current2 and the nominal
                        // current, so the pair is validated as a whole, not the new value alone.
                        // If the check fails, current1 keeps its old value and the box reverts to
                        // it below.
                        res = GlobalVar.fg_battery_dynamic_discharge_rectangle_check_current(value, fg_bat_dynamic_discharge_struct.current2, fg_nominal_current);
                        if (res)
                        {
                            fg_bat_dynamic_discharge_struct.current1 = value;
                            // This runs only after the struct has been updated, because
                            // fg_battery_dynamic_discharge_set_preset_current reads both currents
                            // from the struct to pick the larger one.
                            fg_battery_dynamic_discharge_set_preset_current();
                        }
                        buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_discharge_struct.current1);
                        textBox_bat_dynamic_discharge_current1.Text = buf;
                        break;
                    case GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT2:
                        strTemp = textBox_bat_dynamic_discharge_current2.Text;
                        str = strTemp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value = (float)Convert.ToDouble(str);
                        }
                        catch
                        {
                            buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_discharge_struct.current2);
                            textBox_bat_dynamic_discharge_current2.Text = buf;
                            return;
                        }
                        if (value == fg_bat_dynamic_discharge_struct.current2)
                        {
                            buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_discharge_struct.current2);
                            textBox_bat_dynamic_discharge_current2.Text = buf;
                            return;
                        }
                        // This mirrors the current1 case with the arguments reversed: the stored
                        // current1 and the candidate current2 are checked together.
                        res = GlobalVar.fg_battery_dynamic_discharge_rectangle_check_current(fg_bat_dynamic_discharge_struct.current1, value, fg_nominal_current);
                        if (res)
                        {
                            fg_bat_dynamic_discharge_struct.current2 = value;
                            fg_battery_dynamic_discharge_set_preset_current();
                        }
                        buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_bat_dynamic_discharge_struct.current2);
                        textBox_bat_dynamic_discharge_current2.Text = buf;
                        break;
                    case GlobalVar.BatteryDynamicUserInputType.POWER_LIMIT:
                        strTemp = textBox_bat_dynamic_power_limit.Text;
                        str = strTemp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value = (float)Convert.ToDouble(str);
                        }
                        catch
                        {
                            buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_bat_dynamic_discharge_struct.power_limit);
                            textBox_bat_dynamic_power_limit.Text = buf;
                            return;
                        }
                        if (value == fg_bat_dynamic_discharge_struct.power_limit)
                        {
                            buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_bat_dynamic_discharge_struct.power_limit);
                            textBox_bat_dynamic_power_limit.Text = buf;
                            return;
                        }
                        // The power check also takes fg_psb_negative_support, so the accepted
                        // range depends on whether that flag is set.
                        res = GlobalVar.fg_battery_check_power(value, fg_nominal_power, fg_psb_negative_support);
                        if (res)
                            fg_bat_dynamic_discharge_struct.power_limit = value;
                        buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_bat_dynamic_discharge_struct.power_limit);
                        textBox_bat_dynamic_power_limit.Text = buf;
                        // This is called after the box is rewritten, whether or not the check
                        // passed. When the check fails, the power_limit written is the previous
                        // accepted value.
                        fg_set_preset_power_sink(fg_bat_dynamic_discharge_struct.power_limit);
                        break;
                    case GlobalVar.BatteryDynamicUserInputType.TIME1:
                        strTemp = textBox_bat_dynamic_time1.Text;
                        str = strTemp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Time values are parsed with Convert.ToSingle, not through double,
                            // and a parse failure shows GlobalVar.language_fg_integerErr in a
                            // message box before the box is restored.
                            value = Convert.ToSingle(str);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            // For Output_Type.Time the stored time is passed as the second
                            // argument with 0 as the third, unlike the current, power and voltage
                            // cases, which pass a nominal value followed by the stored value.
                            buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_bat_dynamic_discharge_struct.time1, 0);
                            textBox_bat_dynamic_time1.Text = buf;
                            return;
                        }
                        // Unlike the other cases, an unchanged time returns without rewriting the
                        // box, so the text stays exactly as typed.
                        if (value == fg_bat_dynamic_discharge_struct.time1)
                            return;
                        // The check receives the index 1, device_index and the whole struct, so
                        // time1 is validated in the context of the other stored settings. time2
                        // uses index 2 in the same way.
                        res = GlobalVar.fg_battery_dynamic_discharge_check_time(value, 1, device_index, fg_bat_dynamic_discharge_struct);
                        if (res) fg_bat_dynamic_discharge_struct.time1 = value;
                        buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_bat_dynamic_discharge_struct.time1, 0);
                        textBox_bat_dynamic_time1.Text = buf;
                        break;
                    case GlobalVar.BatteryDynamicUserInputType.TIME2:
                        strTemp = textBox_bat_dynamic_time2.Text;
                        str = strTemp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value = Convert.ToSingle(str);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_bat_dynamic_discharge_struct.time2, 0);
                            textBox_bat_dynamic_time2.Text = buf;
                            return;
                        }
                        if (value == fg_bat_dynamic_discharge_struct.time2)
                            return;
                        res = GlobalVar.fg_battery_dynamic_discharge_check_time(value, 2, device_index, fg_bat_dynamic_discharge_struct);
                        if (res) fg_bat_dynamic_discharge_struct.time2 = value;
                        buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_bat_dynamic_discharge_struct.time2, 0);
                        textBox_bat_dynamic_time2.Text = buf;
                        break;
                    case GlobalVar.BatteryDynamicUserInputType.UDV:
                        strTemp = textBox_bat_dynamic_UDV.Text;
                        str = strTemp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            value = (float)Convert.ToDouble(str);
                        }
                        catch
                        {
                            buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_bat_dynamic_discharge_struct.end_voltage);
                            textBox_bat_dynamic_UDV.Text = buf;
                            return;
                        }
                        if (value == fg_bat_dynamic_discharge_struct.end_voltage)
                        {
                            buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_bat_dynamic_discharge_struct.end_voltage);
                            textBox_bat_dynamic_UDV.Text = buf;
                            return;
                        }
                        // The end voltage is validated against fg_nominal_voltage alone; a
                        // rejected value leaves end_voltage unchanged and the box reverts.
                        res = GlobalVar.fg_battery_check_voltage(value, fg_nominal_voltage);
                        if (res) fg_bat_dynamic_discharge_struct.end_voltage = value;
                        buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_bat_dynamic_discharge_struct.end_voltage);
                        textBox_bat_dynamic_UDV.Text = buf;
                        break;
                    case GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CAPACITY:
                        strTemp = textBox_bat_dynamic_discharge_capacity.Text;
                        str = strTemp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Capacity is parsed as a double and stored without a range check or
                            // an unchanged-value test. Every commit, including the repeat from
                            // Leave after Return, therefore reaches the device push.
                            doubleValue = Convert.ToDouble(str);
                        }
                        catch
                        {
                            // Capacity is shown with two decimals ("f2") rather than through
                            // get_string_with_right_digit_point, so entering 12.345 stores 12.345f
                            // and displays "12.35" (12.34 or 12.35 depending on how the float
                            // stores it).
                            textBox_bat_dynamic_discharge_capacity.Text = fg_bat_dynamic_discharge_struct.capacity.ToString("f2");
                            return;
                        }
                        fg_bat_dynamic_discharge_struct.capacity = (float)doubleValue;
                        textBox_bat_dynamic_discharge_capacity.Text = fg_bat_dynamic_discharge_struct.capacity.ToString("f2");
                        break;
                    default:
                        Debug.WriteLine("### FG ### fg_battery_dynamic_discharge_set_user_input() error!");
                        break;
                }

                // The enum value cast to int tells fg_battery_dynamic_discharge_set_one_parameter
                // which field of the struct changed. The whole struct is passed along with it.
                if (res)
                    GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(device_index, (int)type, fg_bat_dynamic_discharge_struct);
            }
            catch
            {
                // Any exception from the UI updates or the device call is swallowed here.
                // Debug.WriteLine is only compiled into DEBUG builds, so release builds fail
                // silently.
                Debug.WriteLine("### FG ### fg_battery_dynamic_discharge_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Writes the larger of the two discharge currents as the device's preset current, then
        /// reads the presets back and refreshes their display so the form shows what the device now
        /// holds.
        /// </summary>
        private void fg_battery_dynamic_discharge_set_preset_current()
        {
            try
            {
                // Taking the maximum means the preset covers the higher level of the two. For
                // example, current1 = 10 and current2 = 25 gives 25; when the two are equal,
                // current1 is used.
                float current = fg_bat_dynamic_discharge_struct.current1;
                if (fg_bat_dynamic_discharge_struct.current2 > fg_bat_dynamic_discharge_struct.current1)
                    current = fg_bat_dynamic_discharge_struct.current2;
                /* remote/remote sense on */
                if (!fg_remote_on)
                {
                    GlobalVar.send_remote_command(device_index, 65280);
                    // This waits 20 ms after the remote command, before any register write, and
                    // only when fg_remote_on was false.
                    Thread.Sleep(20);
                }
                /* set current */
                if (fg_psb_negative_support)
                {
                    UInt16 address = 501;
                    UInt16 dataTem = GlobalVar.RealValueToPercentValue(0, fg_nominal_current);
                    bool res = GlobalVar.write_single_register(device_index, dataTem, address);
                    // A failed write is only logged. Execution continues to the next write and the
                    // read-back, so the refreshed display shows whatever the device actually
                    // reports.
                    if (!res)
                        Debug.WriteLine("### FG ### fg_battery_dynamic_discharge_set_preset_current() MOD_ADDR_SET_CUR reply error!");
                    address = 499;
                    dataTem = GlobalVar.RealValueToPercentValue(current, fg_nominal_current);
                    res = GlobalVar.write_single_register(device_index, dataTem, address);
                    if (!res)
                        Debug.WriteLine("### FG ### fg_battery_dynamic_discharge_set_preset_current() MOD_ADDR_SET_CUR_SINK reply error!");
                }
                else
                {
                    UInt16 address = 501;
                    UInt16 dataTem = GlobalVar.RealValueToPercentValue(current, fg_nominal_current);
                    bool res = GlobalVar.write_single_register(device_index, dataTem, address);
                    if (!res)
                        Debug.WriteLine("### FG ### fg_battery_dynamic_discharge_set_preset_current() MOD_ADDR_SET_CUR reply error!");
                }
                // The preset is read back from the device before fg_refresh_preset_value_text, so
                // the display is refreshed from the read rather than from the values just written.
                GlobalVar.mDeviceInfo.read_device_preset(device_index);
                fg_refresh_preset_value_text();
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_battery_discharge_set_preset_current() exception!");
            }
        }

        private void textBox_bat_dynamic_discharge_current1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return commits here; other keys pass through to the text box unchanged.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                // Setting SuppressKeyPress stops the Return from also raising KeyPress, so the
                // text box does not process the key.
                e.SuppressKeyPress = true;
                fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT1);
            }
        }

        /// <summary>
        /// Leaving the box commits whatever was typed, so tabbing or clicking away applies the
        /// value without needing Return.
        /// </summary>
        private void textBox_bat_dynamic_discharge_current1_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT1);
        }

        private void textBox_bat_dynamic_discharge_current2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT2);
            }
        }

        private void textBox_bat_dynamic_discharge_current2_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT2);
        }

        private void textBox_bat_dynamic_power_limit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.POWER_LIMIT);
            }
        }

        private void textBox_bat_dynamic_power_limit_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.POWER_LIMIT);
        }

        private void textBox_bat_dynamic_time1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.TIME1);
            }
        }

        private void textBox_bat_dynamic_time1_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.TIME1);
        }

        private void textBox_bat_dynamic_time2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.TIME2);
            }
        }

        private void textBox_bat_dynamic_time2_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.TIME2);
        }

        private void textBox_bat_dynamic_UDV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.UDV);
            }
        }

        private void textBox_bat_dynamic_UDV_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.UDV);
        }

        private void textBox_bat_dynamic_discharge_capacity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CAPACITY);
            }
        }

        private void textBox_bat_dynamic_discharge_capacity_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_discharge_set_user_input(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CAPACITY);
        }

        /// <summary>
        /// While timer1_first_tick is set, changes to this check box update neither the struct, the
        /// options button nor the device.
        /// </summary>
        private void checkBox_bat_dynamic_enableLog_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick)
                return;

            fg_bat_dynamic_discharge_struct.enable_log = checkBox_bat_dynamic_enableLog.Checked;
            // The options button is usable only while logging is enabled, and it tracks the check
            // box on every change.
            button_bat_dynamic_options.Enabled = checkBox_bat_dynamic_enableLog.Checked;
            GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(device_index, (int)GlobalVar.BatteryDynamicUserInputType.ENABLE_LOG, fg_bat_dynamic_discharge_struct);
        }

        private void checkBox_bat_dynamic_AhLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick)
                return;

            fg_bat_dynamic_discharge_struct.enable_ah_limit = checkBox_bat_dynamic_AhLimit.Checked;
            // The capacity box is enabled only while the Ah limit is on. Its value stays in the
            // struct while disabled.
            textBox_bat_dynamic_discharge_capacity.Enabled = checkBox_bat_dynamic_AhLimit.Checked;
            GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(device_index, (int)GlobalVar.BatteryDynamicUserInputType.ENABLE_AH_LIMIT, fg_bat_dynamic_discharge_struct);
        }

        private void checkBox_bat_dynamic_timeLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick)
                return;

            fg_bat_dynamic_discharge_struct.enable_time_limit = checkBox_bat_dynamic_timeLimit.Checked;
            // All three up-downs (hours, minutes, seconds) are enabled or disabled together with
            // the time-limit check box.
            numericUpDown_bat_dynamic_hour.Enabled = checkBox_bat_dynamic_timeLimit.Checked;
            numericUpDown_bat_dynamic_min.Enabled = checkBox_bat_dynamic_timeLimit.Checked;
            numericUpDown_bat_dynamic_sec.Enabled = checkBox_bat_dynamic_timeLimit.Checked;
            GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(device_index, (int)GlobalVar.BatteryDynamicUserInputType.ENABLE_TIME_LIMIT, fg_bat_dynamic_discharge_struct);
        }

        /// <summary>
        /// Combines hour, minute and second into seconds and pushes the total as the
        /// TOTAL_DISCHARGE_TIME parameter. For example, 1 h 2 min 3 s gives 3600 + 120 + 3 = 3723.
        /// </summary>
        private void fg_battery_dynamic_calculate_total_discharge_time()
        {
            int temp = 0;
            // The total is rebuilt from all three fields on every call, so a change to any one
            // field keeps time_total consistent with the others.
            temp = fg_bat_dynamic_discharge_struct.hour * 60 * 60;
            temp += fg_bat_dynamic_discharge_struct.minute * 60;
            temp += fg_bat_dynamic_discharge_struct.second;
            fg_bat_dynamic_discharge_struct.time_total = temp;
            GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(device_index, (int)GlobalVar.BatteryDynamicUserInputType.TOTAL_DISCHARGE_TIME, fg_bat_dynamic_discharge_struct);
        }

        private void numericUpDown_bat_dynamic_hour_ValueChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick)
                return;

            // NumericUpDown.Value is a decimal; the cast to int drops any fractional part.
            fg_bat_dynamic_discharge_struct.hour = (int)numericUpDown_bat_dynamic_hour.Value;
            // Each up-down change sends the recomputed total, so changing hours, minutes and
            // seconds in turn sends three updates.
            fg_battery_dynamic_calculate_total_discharge_time();
        }

        private void numericUpDown_bat_dynamic_min_ValueChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick)
                return;

            fg_bat_dynamic_discharge_struct.minute = (int)numericUpDown_bat_dynamic_min.Value;
            fg_battery_dynamic_calculate_total_discharge_time();
        }

        private void numericUpDown_bat_dynamic_sec_ValueChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick)
                return;

            fg_bat_dynamic_discharge_struct.second = (int)numericUpDown_bat_dynamic_sec.Value;
            fg_battery_dynamic_calculate_total_discharge_time();
        }
        #endregion

        private void btn_xyTable_show_Click(object sender, EventArgs e)
        {
            try
            {
                // The form is built with the table only after the null check. If no table data is
                // loaded, the user sees GlobalVar.language_fg_load_data_for_xyTableGraph and no
                // window opens.
                FrmXYZoomScroll childForm = null;
                if (fg_xyTable_data_temp == null)
                {
                    MessageBox.Show(GlobalVar.language_fg_load_data_for_xyTableGraph);
                    return;
                }

                // Devices with negative support or fg_device_10000_support use the constructor
                // taking fg_xyTable_iu_source_sink and a true flag. Other devices pass
                // fg_xyTable_mode_ui instead.
                if (fg_psb_negative_support || fg_device_10000_support)
                    childForm = new FrmXYZoomScroll(device_index, fg_xyTable_iu_source_sink, fg_xyTable_data_temp,true);
                else
                    childForm = new FrmXYZoomScroll(device_index, fg_xyTable_mode_ui, fg_xyTable_data_temp);

                // Setting Owner ties the chart window to this form: WinForms keeps an owned form
                // above its owner and closes it when the owner closes.
                childForm.Owner = this;
                // Show is modeless, so the user can keep editing this form while the chart is
                // open.
                childForm.Show();
            }
            catch
            {
                Debug.WriteLine("### FG ### btn_xyTable_show_Click() exception!");
            }
        }

        private void btn_pvTable_show_Click(object sender, EventArgs e) {

            try
            {
                // The four setup values (umpp, impp, uoc, isc) are copied into GlobalVar before
                // the chart form is constructed, so they are already set when its constructor
                // runs.
                GlobalVar.g_fg_pvTable_UMPP = PvTableSeqSetupStruct.umpp;
                GlobalVar.g_fg_pvTable_IMPP = PvTableSeqSetupStruct.impp;
                GlobalVar.g_fg_pvTable_UOC = PvTableSeqSetupStruct.uoc;
                GlobalVar.g_fg_pvTable_ISC = PvTableSeqSetupStruct.isc;

                // The PV chart passes false as the flag and dTable_pv as its data. There is no
                // null check on the table here, unlike the XY button; an exception from the
                // constructor is caught and logged below.
                FrmXYZoomScroll childForm = new FrmXYZoomScroll(device_index, false, dTable_pv);
                childForm.Owner = this;
                childForm.Show();

        }
            catch
            {
                Debug.WriteLine("### FG ### btn_pvTable_show_Click() exception!");
            }
    }

    private void btn_fcTable_show_Click(object sender, EventArgs e) {

            try
            {
                FrmXYZoomScroll childForm = null;

                // With negative support, fg_psb_negative_support is passed as an extra argument to
                // the FC chart; otherwise the three-argument constructor is used with the same
                // dTable_fc.
                if (fg_psb_negative_support)
                    childForm = new FrmXYZoomScroll(device_index, true, dTable_fc, fg_psb_negative_support);
                else
                    childForm = new FrmXYZoomScroll(device_index, true, dTable_fc);


                childForm.Owner = this;
                childForm.Show();

            }
            catch
            {
                Debug.WriteLine("### FG ### btn_fcTable_show_Click() exception!");
            }
        }
    }
}
