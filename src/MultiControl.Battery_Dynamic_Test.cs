/*
 * Edits the parameters of a battery dynamic test on the multi-device form and sends them to the
 * selected devices. Text boxes, a combo box, check boxes and numeric spinners each change one
 * field of fg_bat_dynamic_test_struct, then call fg_battery_dynamic_test_set_one_parameter, which
 * sends that field to every ticked, connected device row in dataGridView_multi through
 * GlobalVar.mDeviceInfo. Text entries first go through fg_battery_dynamic_test_set_user_input,
 * which parses the box, range-checks the value with GlobalVar helpers, stores it and rewrites the
 * box from the struct. Control handlers do nothing while multi_timer_first_tick is set. The start
 * click checks the devices, commits the text fields, checks them against the nominals, sets remote
 * and output state, and then hands over to the shared start handler; pause and stop clicks go to
 * shared handlers too.
 */
namespace Easy_Power {
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Easy_Power.Properties;
    
    public partial class MultiControl : Form {
        #region >>>>>>>>> BatteryDynamicTest <<<<<<<<

        #region SUB

        // PictureBox Button: global
        private void pictureBox_bat_static_charge_pause_Click(object sender, EventArgs e) {
            // The picture box only supplies the click; pause behaviour is in
            // fg_battery_test_pause_click_handler.
            fg_battery_test_pause_click_handler();
        }

        private void pictureBox_bat_static_charge_pause_MouseHover(object sender, EventArgs e) {
            // Hover highlighting applies only while a test runs; when idle the image set elsewhere
            // is left alone.
            if (fg_is_running == false) return;
            pictureBox_bat_static_charge_pause.Image = (Image)Resources.button_pause_black_x48;
        }

        private void pictureBox_bat_static_charge_pause_MouseLeave(object sender, EventArgs e) {
            // Restores the lighter pause image under the same running-only rule as the hover
            // handler, so the two always switch as a pair.
            if (fg_is_running == false) return;
            pictureBox_bat_static_charge_pause.Image = (Image)Resources.button_pause_light_black_x48;
        }

        private void pictureBox_bat_static_charge_stop_Click(object sender, EventArgs e) {
            // Stop behaviour is in fg_battery_test_stop_click_handler; this handler only forwards
            // the click.
            fg_battery_test_stop_click_handler();
        }

        private void pictureBox_bat_static_charge_stop_MouseHover(object sender, EventArgs e) {
            // The stop image also reacts when fg_battery_test_running_status is 5 even though
            // fg_is_running is false, so stop stays highlighted in that state as well.
            if (fg_is_running == false && fg_battery_test_running_status != 5) return;
            pictureBox_bat_static_charge_stop.Image = (Image)Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_bat_static_charge_stop_MouseLeave(object sender, EventArgs e) {
            // Uses the same condition as the hover handler, so the solid and light stop images
            // switch only in those two states.
            if (fg_is_running == false && fg_battery_test_running_status != 5) return;
            pictureBox_bat_static_charge_stop.Image = (Image)Resources.button_stop_light_red_x48;
        }

        // ### Dynamic Physical Parameter User Input by fg_battery_dynamic_test_set_one_parameter() and fg_battery_dynamic_test_set_user_input() ###

        private void fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType type) {
            // Sends the field chosen by type to each device whose row is ticked in column 0. The
            // enum is passed as its int value together with the whole struct. Rows tagged 9999 and
            // devices that GlobalVar.mDeviceInfo reports as disconnected are skipped.
            try {
                int device_ID = 0;

                foreach (DataGridViewRow row in dataGridView_multi.Rows) {
                    // Rows are scanned in order and the loop stops at the first row with no Tag,
                    // so ticked rows after an untagged row are never reached.
                    if (row.Tag == null) break;
                    device_ID = (int)row.Tag;
                    if (device_ID == 9999) continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_ID)) continue;
                    // Convert.ToBoolean turns a null cell value into false, so a row whose check
                    // cell was never set counts as unticked.
                    if (Convert.ToBoolean(row.Cells[0].Value) == true) {
                        GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(device_ID, (int)type, fg_bat_dynamic_test_struct);
                    }
                }
            } catch {
                // Any exception, such as a Tag that is not an int, ends the loop; devices in later
                // rows are not updated and only a debug line is written.
                Debug.WriteLine("### Multi ### fg_battery_dynamic_test_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// Commits one text box. The text is normalised, parsed and compared with the stored value,
        /// and if it has changed it goes through the matching GlobalVar check before it is stored.
        /// On every path the box is rewritten from the struct, or left as it was for an unchanged
        /// integer, so a rejected entry snaps back to the last accepted value. The devices get the
        /// new value only when the switch ends with break and param_is_ok is still true.
        /// </summary>
        private void fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType type) {
            String str1 = "";
            String str2 = "";

            float data_float = 0;
            double data_gouble = 0;
            int data_int = 0;
            String str_data = "";

            Byte[] device_info = new byte[512];

            // Starts true, so branches with no check, CAPACITY and the default branch, still reach
            // the device push after the switch.
            Boolean param_is_ok = true;

            try {
                switch(type) {
                case GlobalVar.BatteryDynamicTestUserInputType.CHARGE_END_CURRENT:
                    str2 = textBox_bat_dynamic_test_charge_end_current.Text;
                    // Replaces GlobalVar.os_wrong_decimal_point with os_right_decimal_point, so a
                    // number typed with either separator parses under the current culture.
                    str1 = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    try {
                        // The text is parsed as a double and narrowed to Single to match the float
                        // fields of the struct, so the equality test below compares values of the
                        // same type.
                        data_float = (Single)Convert.ToDouble(str1);
                    } catch {
                        str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_dynamic_test_struct.charge_end_current);
                        textBox_bat_dynamic_test_charge_end_current.Text = str_data;
                        return;
                    }
                    // An unchanged value is only reformatted and the method returns early, so
                    // leaving an unedited box does not resend the parameter.
                    if (data_float == fg_bat_dynamic_test_struct.charge_end_current) {
                        str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_dynamic_test_struct.charge_end_current);
                        textBox_bat_dynamic_test_charge_end_current.Text = str_data;
                        return;
                    }
                    // The check takes the nominal current and fg_psb_negative_support. On
                    // rejection the struct keeps its old value, the box shows it again, and
                    // param_is_ok false stops the push after the switch.
                    param_is_ok = GlobalVar.fg_battery_check_current(data_float, multi_nominal_current, fg_psb_negative_support);
                    if (param_is_ok) fg_bat_dynamic_test_struct.charge_end_current = data_float;
                    str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_dynamic_test_struct.charge_end_current);
                    textBox_bat_dynamic_test_charge_end_current.Text = str_data;
                    break;
                // Charge voltage follows the same parse, compare, check and rewrite steps, but
                // formats as a voltage against multi_nominal_voltage.
                case GlobalVar.BatteryDynamicTestUserInputType.CHARGE_VOLTAGE:
                    str2 = textBox_bat_dynamic_test_charge_voltage.Text;
                    str1 = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    try {
                        data_float = (Single)Convert.ToDouble(str1);
                    } catch {
                        str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_dynamic_test_struct.charge_voltage);
                        textBox_bat_dynamic_test_charge_voltage.Text = str_data;
                        return;
                    }
                    if (data_float == fg_bat_dynamic_test_struct.charge_voltage) {
                        str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_dynamic_test_struct.charge_voltage);
                        textBox_bat_dynamic_test_charge_voltage.Text = str_data;
                        return;
                    }
                    // The voltage check gets only the nominal voltage, unlike the current check,
                    // which also gets the negative-support flag.
                    param_is_ok = GlobalVar.fg_battery_check_voltage(data_float, multi_nominal_voltage);
                    if (param_is_ok) fg_bat_dynamic_test_struct.charge_voltage = data_float;
                    str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_dynamic_test_struct.charge_voltage);
                    textBox_bat_dynamic_test_charge_voltage.Text = str_data;
                    break;
                // Charge current follows the same steps and uses the same current check as the
                // charge end current.
                case GlobalVar.BatteryDynamicTestUserInputType.CHARGE_CURRENT:
                    str2 = textBox_bat_dynamic_test_charge_current.Text;
                    str1 = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    try {
                        data_float = (Single)Convert.ToDouble(str1);
                    } catch {
                        str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_dynamic_test_struct.charge_current);
                        textBox_bat_dynamic_test_charge_current.Text = str_data;
                        return;
                    }
                    if (data_float == fg_bat_dynamic_test_struct.charge_current) {
                        str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_dynamic_test_struct.charge_current);
                        textBox_bat_dynamic_test_charge_current.Text = str_data;
                        return;
                    }
                    param_is_ok = GlobalVar.fg_battery_check_current(data_float, multi_nominal_current, fg_psb_negative_support);
                    if (param_is_ok) fg_bat_dynamic_test_struct.charge_current = data_float;
                    str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_dynamic_test_struct.charge_current);
                    textBox_bat_dynamic_test_charge_current.Text = str_data;
                    break;
                // Integer time field. It uses its own parse and check path and has no number
                // formatting.
                case GlobalVar.BatteryDynamicTestUserInputType.CHARGE_TIME1:
                    str2 = textBox_bat_dynamic_test_charge_time1.Text;
                    str1 = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    try {
                        // A fractional entry such as "1.5" makes Convert.ToInt32 throw. The
                        // integer error text is shown and the stored time is put back.
                        data_int = Convert.ToInt32(str1);
                    } catch {
                        MessageBox.Show(GlobalVar.language_fg_integerErr);
                        textBox_bat_dynamic_test_charge_time1.Text = fg_bat_dynamic_test_struct.charge_time.ToString();
                        return;
                    }
                    // An unchanged integer returns without rewriting the box, so the typed text
                    // stays as it is; for example "010" stays in the box while 10 is stored.
                    if (data_int == fg_bat_dynamic_test_struct.charge_time) return;
                    // The time check gets field selector 1, selected_device_index and
                    // fg_bat_dynamic_discharge_struct.
                    param_is_ok = GlobalVar.fg_battery_dynamic_discharge_check_time(data_int, 1, selected_device_index, fg_bat_dynamic_discharge_struct);
                    if (param_is_ok) fg_bat_dynamic_test_struct.charge_time = data_int;
                    textBox_bat_dynamic_test_charge_time1.Text = fg_bat_dynamic_test_struct.charge_time.ToString();
                    break;
                // Discharge end voltage uses the same voltage check and formatting as the charge
                // voltage.
                case GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_END_VOLTAGE:
                    str2 = textBox_bat_dynamic_test_discharge_end_voltage.Text;
                    str1 = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    try {
                        data_float = (Single)Convert.ToDouble(str1);
                    } catch {
                        str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_dynamic_test_struct.discharge_end_voltage);
                        textBox_bat_dynamic_test_discharge_end_voltage.Text = str_data;
                        return;
                    }
                    if (data_float == fg_bat_dynamic_test_struct.discharge_end_voltage) {
                        str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_dynamic_test_struct.discharge_end_voltage);
                        textBox_bat_dynamic_test_discharge_end_voltage.Text = str_data;
                        return;
                    }
                    param_is_ok = GlobalVar.fg_battery_check_voltage(data_float, multi_nominal_voltage);
                    if (param_is_ok) fg_bat_dynamic_test_struct.discharge_end_voltage = data_float;
                    str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_dynamic_test_struct.discharge_end_voltage);
                    textBox_bat_dynamic_test_discharge_end_voltage.Text = str_data;
                    break;
                // Discharge current uses the same current check as both charge currents.
                case GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_CURRENT:
                    str2 = textBox_bat_dynamic_test_discharge_current.Text;
                    str1 = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    try {
                        data_float = (Single)Convert.ToDouble(str1);
                    } catch {
                        str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_dynamic_test_struct.discharge_current);
                        textBox_bat_dynamic_test_discharge_current.Text = str_data;
                        return;
                    }
                    if (data_float == fg_bat_dynamic_test_struct.discharge_current) {
                        str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_dynamic_test_struct.discharge_current);
                        textBox_bat_dynamic_test_discharge_current.Text = str_data;
                        return;
                    }
                    param_is_ok = GlobalVar.fg_battery_check_current(data_float, multi_nominal_current, fg_psb_negative_support);
                    if (param_is_ok) fg_bat_dynamic_test_struct.discharge_current = data_float;
                    str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_dynamic_test_struct.discharge_current);
                    textBox_bat_dynamic_test_discharge_current.Text = str_data;
                    break;
                // Same integer path as charge time, but the time check gets selector 2.
                case GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_TIME2:
                    str2 = textBox_bat_dynamic_test_discharge_time2.Text;
                    str1 = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    try {
                        data_int = Convert.ToInt32(str1);
                    } catch {
                        MessageBox.Show(GlobalVar.language_fg_integerErr);
                        textBox_bat_dynamic_test_discharge_time2.Text = fg_bat_dynamic_test_struct.discharge_time.ToString();
                        return;
                    }
                    if (data_int == fg_bat_dynamic_test_struct.discharge_time) return;
                    param_is_ok = GlobalVar.fg_battery_dynamic_discharge_check_time(data_int, 2, selected_device_index, fg_bat_dynamic_discharge_struct);
                    if (param_is_ok) fg_bat_dynamic_test_struct.discharge_time = data_int;
                    textBox_bat_dynamic_test_discharge_time2.Text = fg_bat_dynamic_test_struct.discharge_time.ToString();
                    break;
                // data_temp is declared inside the case, so it exists only in this branch.
                case GlobalVar.BatteryDynamicTestUserInputType.TEST_CYCLES:
                    Int32 data_temp = 0;

                    str2 = textBox_bat_dynamic_test_cycles.Text;
                    str1 = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    try {
                        data_temp = (Int32)Convert.ToInt32(str1);
                    } catch {
                        MessageBox.Show(GlobalVar.language_fg_integerErr);
                        textBox_bat_dynamic_test_cycles.Text = fg_bat_dynamic_test_struct.cycles.ToString();
                        return;
                    }
                    if (data_temp == fg_bat_dynamic_test_struct.cycles) return;
                    // The cycle count has its own checker and takes no nominal values.
                    param_is_ok = GlobalVar.fg_check_battery_dynamic_test_cycle_number(data_temp);
                    if (param_is_ok) fg_bat_dynamic_test_struct.cycles = data_temp;
                    textBox_bat_dynamic_test_cycles.Text = fg_bat_dynamic_test_struct.cycles.ToString();
                    break;
                // Rest time 1 is checked with selector 1, the same selector as charge time.
                case GlobalVar.BatteryDynamicTestUserInputType.REST_TIME1:
                    str2 = textBox_bat_dynamic_test_rest_time1.Text;
                    str1 = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    try {
                        data_int = Convert.ToInt32(str1);
                    } catch {
                        MessageBox.Show(GlobalVar.language_fg_integerErr);
                        textBox_bat_dynamic_test_rest_time1.Text = fg_bat_dynamic_test_struct.rest_time1.ToString();
                        return;
                    }
                    if (data_int == fg_bat_dynamic_test_struct.rest_time1) return;
                    param_is_ok = GlobalVar.fg_battery_dynamic_discharge_check_time(data_int, 1, selected_device_index, fg_bat_dynamic_discharge_struct);
                    if (param_is_ok) fg_bat_dynamic_test_struct.rest_time1 = data_int;
                    textBox_bat_dynamic_test_rest_time1.Text = fg_bat_dynamic_test_struct.rest_time1.ToString();
                    break;
                // Rest time 2 is checked with selector 2, the same selector as discharge time.
                case GlobalVar.BatteryDynamicTestUserInputType.REST_TIME2:
                    str2 = textBox_bat_dynamic_test_rest_time2.Text;
                    str1 = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    try {
                        data_int = Convert.ToInt32(str1);
                    } catch {
                        MessageBox.Show(GlobalVar.language_fg_integerErr);
                        textBox_bat_dynamic_test_rest_time2.Text = fg_bat_dynamic_test_struct.rest_time2.ToString();
                        return;
                    }
                    if (data_int == fg_bat_dynamic_test_struct.rest_time2) return;
                    param_is_ok = GlobalVar.fg_battery_dynamic_discharge_check_time(data_int, 2, selected_device_index, fg_bat_dynamic_discharge_struct);
                    if (param_is_ok) fg_bat_dynamic_test_struct.rest_time2 = data_int;
                    textBox_bat_dynamic_test_rest_time2.Text = fg_bat_dynamic_test_struct.rest_time2.ToString();
                    break;
                // Capacity is stored with no range check and no equality test, so any parsable
                // value is kept. Because param_is_ok stays true, it is sent to the devices on
                // every commit, even when unchanged.
                case GlobalVar.BatteryDynamicTestUserInputType.CAPACITY:
                    str2 = textBox_bat_dynamic_test_capacity.Text;
                    str1 = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    try {
                        data_gouble = Convert.ToDouble(str1);
                    } catch {
                        // Unparsable text restores the stored capacity with two decimals ("f2"),
                        // for example 12.5 shows as "12.50". No message box is shown here, unlike
                        // the integer fields.
                        textBox_bat_dynamic_test_capacity.Text = fg_bat_dynamic_test_struct.capacity.ToString("f2");
                        return;
                    }
                    fg_bat_dynamic_test_struct.capacity = (Single)data_gouble;
                    textBox_bat_dynamic_test_capacity.Text = fg_bat_dynamic_test_struct.capacity.ToString("f2");
                    break;
                // Charge power is formatted as a power against multi_nominal_power.
                case GlobalVar.BatteryDynamicTestUserInputType.CHARGE_POWER:
                    str2 = textBox_bat_dynamic_test_charge_power.Text;
                    str1 = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    try {
                        data_float = (Single)Convert.ToDouble(str1);
                    } catch {
                        str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_dynamic_test_struct.charge_power);
                        textBox_bat_dynamic_test_charge_power.Text = str_data;
                        return;
                    }
                    if (data_float == fg_bat_dynamic_test_struct.charge_power) {
                        str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_dynamic_test_struct.charge_power);
                        textBox_bat_dynamic_test_charge_power.Text = str_data;
                        return;
                    }
                    // The check also gets the stored charge voltage and charge current, so whether
                    // a power is accepted can depend on those two fields as they stand at this
                    // moment.
                    param_is_ok = GlobalVar.fg_battery_check_power_for_constant_power(data_float, multi_nominal_power, fg_bat_dynamic_test_struct.charge_voltage, fg_bat_dynamic_test_struct.charge_current);
                    if (param_is_ok) fg_bat_dynamic_test_struct.charge_power = data_float;
                    str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_dynamic_test_struct.charge_power);
                    textBox_bat_dynamic_test_charge_power.Text = str_data;
                    break;
                // Discharge power uses a different check from charge power: it gets only the
                // nominal power and the negative-support flag.
                case GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_POWER:
                    str2 = textBox_bat_dynamic_test_discharge_power.Text;
                    str1 = str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    try {
                        data_float = (Single)Convert.ToDouble(str1);
                    } catch {
                        str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_dynamic_test_struct.discharge_power);
                        textBox_bat_dynamic_test_discharge_power.Text = str_data;
                        return;
                    }
                    if (data_float == fg_bat_dynamic_test_struct.discharge_power) {
                        str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_dynamic_test_struct.discharge_power);
                        textBox_bat_dynamic_test_discharge_power.Text = str_data;
                        return;
                    }
                    param_is_ok = GlobalVar.fg_battery_check_power(data_float, multi_nominal_power, fg_psb_negative_support);
                    if (param_is_ok) fg_bat_dynamic_test_struct.discharge_power = data_float;
                    str_data = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_dynamic_test_struct.discharge_power);
                    textBox_bat_dynamic_test_discharge_power.Text = str_data;
                    break;
                default:
                    // Only a debug line is written; param_is_ok is still true, so the push below
                    // still runs with this type.
                    Debug.WriteLine("### Multi ### Multi_battery_dynamic_test_set_user_input() type error!");
                    break;
                }
                // Only branches that end with break reach this point. Parse failures and unchanged
                // values return before it, and a failed check sets param_is_ok false, so none of
                // these reach the devices.
                if (param_is_ok) {
                    fg_battery_dynamic_test_set_one_parameter(type);
                }
            } catch {
                // Exceptions from the GlobalVar helpers or from the device push end here, with
                // only a debug line written.
                Debug.WriteLine("### Multi ### Multi_battery_dynamic_test_set_user_input() exception!");
            }
        }

        // TextBox: charge end current

        private void textBox_bat_dynamic_test_charge_end_current_KeyDown(object sender, KeyEventArgs e) {
            // Enter commits the entry. Marking the key handled and suppressing the key press stops
            // the Enter from also reaching KeyPress and the text box.
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_END_CURRENT);
        }

        private void textBox_bat_dynamic_test_charge_end_current_KeyPress(object sender, KeyPressEventArgs e) {
            // Lets through control keys, digits, '.' and ','; any other character, including '-',
            // is dropped, so this box cannot get a negative value by typing.
            if (Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == ',') { }
            else e.Handled = true;
        }

        private void textBox_bat_dynamic_test_charge_end_current_Leave(object sender, EventArgs e) {
            // Leaving the box also commits, so Tab or a click elsewhere applies the value. If
            // Enter has already committed it, the equality test makes this second call return
            // early.
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_END_CURRENT);
        }

        // TextBox: charge voltage

        private void textBox_bat_dynamic_test_charge_voltage_KeyDown(object sender, KeyEventArgs e) {
            // Same Enter-to-commit pattern as the charge end current box. This box has no key
            // filter, so typed characters reach the text unchanged and are only caught when
            // parsing.
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_VOLTAGE);
        }

        private void textBox_bat_dynamic_test_charge_voltage_Leave(object sender, EventArgs e) {
            // Commits when focus leaves, like every text box on this page.
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_VOLTAGE);
        }

        // TextBox: charge current

        private void textBox_bat_dynamic_test_charge_current_KeyDown(object sender, KeyEventArgs e) {
            // Enter commits the charge current through the shared input method.
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_CURRENT);
        }

        private void textBox_bat_dynamic_test_charge_current_Leave(object sender, EventArgs e) {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_CURRENT);
        }

        // TextBox: charge time

        private void textBox_bat_dynamic_test_charge_time1_KeyDown(object sender, KeyEventArgs e) {
            // Enter commits charge time; a non-integer entry shows the integer error text from the
            // input method.
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_TIME1);
        }

        private void textBox_bat_dynamic_test_charge_time1_Leave(object sender, EventArgs e) {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_TIME1);
        }

        // TextBox: discharge end voltage

        private void textBox_bat_dynamic_test_discharge_end_voltage_KeyDown(object sender, KeyEventArgs e) {
            // Enter commits the discharge end voltage.
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_END_VOLTAGE);
        }

        private void textBox_bat_dynamic_test_discharge_end_voltage_Leave(object sender, EventArgs e) {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_END_VOLTAGE);
        }

        // TextBox: discharge current

        private void textBox_bat_dynamic_test_discharge_current_KeyDown(object sender, KeyEventArgs e) {
            // Enter commits the discharge current.
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_CURRENT);
        }

        private void textBox_bat_dynamic_test_discharge_current_Leave(object sender, EventArgs e) {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_CURRENT);
        }

        // TextBox: discharge time

        private void textBox_bat_dynamic_test_discharge_time2_KeyDown(object sender, KeyEventArgs e) {
            // Enter commits discharge time; a non-integer entry shows the integer error text.
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_TIME2);
        }

        private void textBox_bat_dynamic_test_discharge_time2_Leave(object sender, EventArgs e) {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_TIME2);
        }

        // TextBox: test cycles

        private void textBox_bat_dynamic_test_cycles_KeyDown(object sender, KeyEventArgs e) {
            // Enter commits the cycle count.
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.TEST_CYCLES);
        }

        private void textBox_bat_dynamic_test_cycles_Leave(object sender, EventArgs e) {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.TEST_CYCLES);
        }

        // on TextBox: capacity

        private void textBox_bat_dynamic_test_capacity_KeyDown(object sender, KeyEventArgs e) {
            // Enter commits capacity, which is resent to the devices on each commit because it has
            // no equality test.
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CAPACITY);
        }

        private void textBox_bat_dynamic_test_capacity_Leave(object sender, EventArgs e) {
            // Leaving the box resends capacity even when the text is unchanged.
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CAPACITY);
        }

        // ### Dynamic Physical Parameter GUI

        // on ComboBox: Start With

        private void comboBox_bat_dynamic_test_start_with_charge_SelectedIndexChanged(object sender, EventArgs e) {
            // While multi_timer_first_tick is set the change is ignored, so setting the control
            // from code at that time does not change the struct or reach the devices.
            if (multi_timer_first_tick) return;
            // Index 0 sets start_with_charge true; every other index sets it false.
            if (comboBox_bat_dynamic_test_start_with_charge.SelectedIndex == 0)
                fg_bat_dynamic_test_struct.start_with_charge = true;
            else
                fg_bat_dynamic_test_struct.start_with_charge = false;
            fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.START_WITH_CHARGE);
        }

        // on CheckBox: LogOuput

        private void checkBox_bat_dynamic_test_enableLog_CheckedChanged(object sender, EventArgs e) {
            if (multi_timer_first_tick) return;
            fg_bat_dynamic_test_struct.enable_log = checkBox_bat_dynamic_test_enableLog.Checked;
            // The options button is enabled only while logging is on, and it follows the check box
            // on every change.
            button_bat_dynamic_test_options.Enabled = checkBox_bat_dynamic_test_enableLog.Checked;
            fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.ENABLE_LOG);
        }

        // on Button: Options

        private void button_bat_dynamic_test_options_Click(object sender, EventArgs e) {
            try {
                // The dialog gets the selected device index, the log options ini file name and the
                // value 3. Its OptionsUpdateEvent is wired to BatteryOptionsUpdateEvent before the
                // dialog opens, so updates made inside it reach this form.
                Battery_Log_Options frmBatteryLogOptions = new Battery_Log_Options(selected_device_index, fg_battery_log_options_ini_file_name, 3);
                frmBatteryLogOptions.OptionsUpdateEvent +=
                    new Battery_Log_Options.OptionsUpdateEventHandler(BatteryOptionsUpdateEvent);
                frmBatteryLogOptions.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here after the modal call returns.
                frmBatteryLogOptions.Dispose();
            } catch {
                Debug.WriteLine("### Multi ### button_bat_dynamic_test_options_Click() exception!");
            }
        }

        // on CheckBox: AH Limit

        private void checkBox_bat_dynamic_test_AhLimit_CheckedChanged(object sender, EventArgs e) {
            if (multi_timer_first_tick) return;
            fg_bat_dynamic_test_struct.enable_ah_limit = checkBox_bat_dynamic_test_AhLimit.Checked;
            // The capacity box is editable only while the Ah limit is on.
            textBox_bat_dynamic_test_capacity.Enabled = checkBox_bat_dynamic_test_AhLimit.Checked;
            fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.ENABLE_AH_LIMIT);
        }

        // on CheckBox: time Limit

        private void checkBox_bat_dynamic_test_timeLimit_CheckedChanged(object sender, EventArgs e) {
            if (multi_timer_first_tick) return;
            fg_bat_dynamic_test_struct.enable_time_limit = checkBox_bat_dynamic_test_timeLimit.Checked;
            // All three time spinners are enabled or disabled together with the time-limit check
            // box.
            numericUpDown_bat_dynamic_test_hour.Enabled = checkBox_bat_dynamic_test_timeLimit.Checked;
            numericUpDown_bat_dynamic_test_min.Enabled = checkBox_bat_dynamic_test_timeLimit.Checked;
            numericUpDown_bat_dynamic_test_sec.Enabled = checkBox_bat_dynamic_test_timeLimit.Checked;
            fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.ENABLE_TIME_LIMIT);
        }

        /// <summary>
        /// Commits each listed text field in turn, so values typed but not yet committed are
        /// applied. Each call reads its own box, and fields whose value has not changed return
        /// early, apart from CAPACITY, which is resent on every refresh.
        /// </summary>
        private void refresh_bat_dynamic_test_settings() {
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

        // ### Dynamic Physical Parameter GUI: calculate total time

        private void fg_battery_dynamic_test_calculate_total_time() {
            try {
                int total_time = 0;

                // Converts the three spinner fields to seconds; for example 1 h 2 min 3 s gives
                // 3600 + 120 + 3 = 3723.
                total_time = fg_bat_dynamic_test_struct.hour * 60 * 60;
                total_time += fg_bat_dynamic_test_struct.minute * 60;
                total_time += fg_bat_dynamic_test_struct.second;

                fg_bat_dynamic_test_struct.time_total = total_time;

                // Only time_total is sent to the devices; the hour, minute and second fields stay
                // in the struct.
                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.TEST_TIME_TOTAL);
            } catch {
                Debug.WriteLine("### Multi ### fg_battery_dynamic_test_calculate_total_time() exception!");
            }
        }

        // on NumericUpDown: hour

        private void numericUpDown_bat_dynamic_test_hour_ValueChanged(object sender, EventArgs e) {
            if (multi_timer_first_tick) return;
            // The spinner's decimal Value is truncated to int before it is stored, and the total
            // is recalculated from all three fields.
            fg_bat_dynamic_test_struct.hour = (int)numericUpDown_bat_dynamic_test_hour.Value;
            fg_battery_dynamic_test_calculate_total_time();
        }

        // on NumericUpDown: min

        private void numericUpDown_bat_dynamic_test_min_ValueChanged(object sender, EventArgs e) {
            if (multi_timer_first_tick) return;
            // Same as the hour spinner: store the minute, then rebuild and send the total.
            fg_bat_dynamic_test_struct.minute = (int)numericUpDown_bat_dynamic_test_min.Value;
            fg_battery_dynamic_test_calculate_total_time();
        }

        // on NumericUpDown: sec

        private void numericUpDown_bat_dynamic_test_sec_ValueChanged(object sender, EventArgs e) {
            if (multi_timer_first_tick) return;
            // Same as the hour spinner: store the second, then rebuild and send the total.
            fg_bat_dynamic_test_struct.second = (int)numericUpDown_bat_dynamic_test_sec.Value;
            fg_battery_dynamic_test_calculate_total_time();
        }

        private void pictureBox_bat_dynamic_test_start_Click(object sender, EventArgs e) {
            // Returns before anything changes if the device check fails.
            Boolean param_valid = multi_fg_check_device_valid_and_support();
            if (param_valid == false) return;

            // Commits pending text entries first, so the nominal check below sees what the user
            // typed rather than older stored values.
            refresh_bat_dynamic_test_settings();

            // A failed nominal check stops the start after the refresh has already stored and sent
            // any accepted changes.
            param_valid = multi_fg_check_input_with_nominal();
            if (param_valid == false) return;

            // Remote state is set with 65280 and output state with 0 for all checked devices
            // before the shared start handler runs.
            Boolean b = multi_remote_on_off_for_all_checked_devices(65280);
            Boolean a = multi_output_on_off_for_all_checked_devices(0);
            fg_battery_test_start_click_handler();
        }

        private void pictureBox_bat_dynamic_test_start_MouseHover(object sender, EventArgs e) {
            // Highlights only while idle, the opposite of the pause button, since start is usable
            // only when no test is running.
            if (fg_is_running == true) return;
            pictureBox_bat_dynamic_test_start.Image = (Image)Resources.button_play_solid_green_x48;
        }

        #endregion
        #endregion
    }
}
