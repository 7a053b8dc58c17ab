/*
 * Commits edits from the calibration form's text boxes into the form's calibration fields, and
 * loads a calibration file from disk. Each box's Enter key and its loss of focus both go to
 * calibration_set_data_input with that box's enum value. Text fields are copied straight into
 * their field. Numeric fields are parsed, passed to calibration_data_set_one_parameter, and then
 * redisplayed from the stored field. Opening a file copies the .cal to a .zip, extracts it to a
 * temporary folder, and reads the first extracted file as settings. After a successful read, the
 * open button redraws the form and enables upload.
 */
using System;


using System.Windows.Forms;
using System.IO;
using System.Diagnostics;



namespace Easy_Power
{
    public partial class Calibration : Form
    {
        /// <summary>
        /// Commits the one field selected by type from its text box into form state. Plain-text
        /// fields are compared with the stored string and then overwritten as typed, with no
        /// trimming, so an empty box stores an empty string. Numeric fields are parsed first. If
        /// parsing fails, the box is reset to the stored value and the method returns without
        /// calling the setter. An unknown type is only logged. Any exception raised inside,
        /// including one from the setter or a formatter, is logged and swallowed, so the UI event
        /// that called this never sees it.
        /// </summary>
        private void calibration_set_data_input(Calibration.CalibrationDataInputType type)
        {
            String temp_str = "";
            String temp_str2 = "";
            bool check = false;
            ushort temp_variable_u16;
            bool temp_data_no_change = false;
            float temp_variable_float;
            String temp_string;

            try
            {
                switch (type)
                {
                    case Calibration.CalibrationDataInputType.DEVICE_CLASS:
                        temp_str2 = textBox_device_class.Text;
                        // The box may use the decimal separator the OS culture does not expect, so
                        // GlobalVar.os_wrong_decimal_point is swapped for os_right_decimal_point
                        // before parsing. For a whole-number field like this one, any decimal
                        // point still makes the text invalid: "12.5" throws and takes the catch
                        // path below.
                        temp_str = temp_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Convert.ToUInt16 accepts only 0 to 65535. An empty box throws
                            // FormatException, and "70000" or "-1" throws OverflowException. Both
                            // are caught below.
                            temp_variable_u16 = Convert.ToUInt16(temp_str);
                        }
                        catch
                        {
                            // Invalid input is thrown away by refilling the box from
                            // calibration_device_class. Returning here skips the setter, so the
                            // stored class keeps its previous value.
                            textBox_device_class.Text = calibration_device_class.ToString();
                            return;
                        }
                        if (temp_variable_u16 == calibration_device_class)
                            temp_data_no_change = true;
                        // Integer-typed fields pass their value in the third argument with the
                        // float argument set to 0. The float-typed cases below do the reverse.
                        check = calibration_data_set_one_parameter(type, 0, temp_variable_u16, "");
                        // The box is refilled from the field after the setter, so it shows what
                        // ended up stored rather than the raw text. For example, typing "007"
                        // leaves "7" if 7 was stored.
                        textBox_device_class.Text = calibration_device_class.ToString();
                        break;
                    case Calibration.CalibrationDataInputType.DEVICE_TYPE:
                        temp_str2 = textBox_device_type.Text;
                        if (temp_str2 == calibration_device_type)
                            temp_data_no_change = true;
                        // Text fields skip calibration_data_set_one_parameter and are written
                        // directly into the form field, even when the value has not changed.
                        calibration_device_type = temp_str2;
                        break;
                    case Calibration.CalibrationDataInputType.MANUFACTURER:
                        temp_str2 = textBox_manufacturer.Text;
                        if (temp_str2 == calibration_manufacturer)
                            temp_data_no_change = true;
                        calibration_manufacturer = temp_str2;
                        break;
                    case Calibration.CalibrationDataInputType.MANUFACTURER_ADDRESS:
                        temp_str2 = textBox_manufacturer_address.Text;
                        if (temp_str2 == calibration_manufacturer_address)
                            temp_data_no_change = true;
                        calibration_manufacturer_address = temp_str2;
                        break;
                    case Calibration.CalibrationDataInputType.MANUFACTURER_ZIP:
                        temp_str2 = textBox_manufacturer_zipcode.Text;
                        if (temp_str2 == calibration_manufacturer_zip)
                            temp_data_no_change = true;
                        calibration_manufacturer_zip = temp_str2;
                        break;
                    case Calibration.CalibrationDataInputType.MANUFACTURER_PHONE:
                        temp_str2 = textBox_manufacturer_phone_number.Text;
                        if (temp_str2 == calibration_manufacturer_phone)
                            temp_data_no_change = true;
                        calibration_manufacturer_phone = temp_str2;
                        break;
                    case Calibration.CalibrationDataInputType.MANUFACTURER_WEBSITE:
                        temp_str2 = textBox_manufacturer_website.Text;
                        if (temp_str2 == calibration_manufacturer_website)
                            temp_data_no_change = true;
                        calibration_manufacturer_website = temp_str2;
                        break;
                    case Calibration.CalibrationDataInputType.NOMINAL_V:
                        temp_str2 = textBox_nominal_voltage.Text;
                        temp_str = temp_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // The text is parsed as a double under the current culture and then
                            // narrowed to float. For example, if the wrong separator were ',' and
                            // the right one '.', "12,5" would become "12.5" and then 12.5f.
                            temp_variable_float = (float)Convert.ToDouble(temp_str);
                        }
                        catch
                        {
                            // A failed parse restores the box to the stored nominal voltage,
                            // formatted with the Voltage output type, and leaves the stored value
                            // untouched.
                            temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, calibration_nominal_voltage, calibration_nominal_voltage);
                            textBox_nominal_voltage.Text = temp_string;
                            return;
                        }
                        // This compares floats for exact equality: 12.5 typed against 12.5f stored
                        // counts as unchanged, but 12.50001 does not.
                        if (temp_variable_float == calibration_nominal_voltage)
                            temp_data_no_change = true;
                        check = calibration_data_set_one_parameter(type, temp_variable_float, 0, "");
                        // Redisplaying from the stored field after the setter normalises the box,
                        // so the typed text is replaced by the formatted stored value.
                        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, calibration_nominal_voltage, calibration_nominal_voltage);
                        textBox_nominal_voltage.Text = temp_string;
                        break;
                    // Current, power and both resistance cases repeat the voltage pattern. They
                    // differ only in the text box, the stored field and the Output_Type passed for
                    // formatting.
                    case Calibration.CalibrationDataInputType.NOMINAL_A:
                        temp_str2 = textBox_nominal_current.Text;
                        temp_str = temp_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_variable_float = (float)Convert.ToDouble(temp_str);
                        }
                        catch
                        {
                            temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, calibration_nominal_current, calibration_nominal_current);
                            textBox_nominal_current.Text = temp_string;
                            return;
                        }
                        if (temp_variable_float == calibration_nominal_current)
                            temp_data_no_change = true;
                        check = calibration_data_set_one_parameter(type, temp_variable_float, 0, "");
                        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, calibration_nominal_current, calibration_nominal_current);
                        textBox_nominal_current.Text = temp_string;
                        break;
                    case Calibration.CalibrationDataInputType.NOMINAL_W:
                        temp_str2 = textBox_nominal_power.Text;
                        temp_str = temp_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_variable_float = (float)Convert.ToDouble(temp_str);
                        }
                        catch
                        {
                            temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, calibration_nominal_power, calibration_nominal_power);
                            textBox_nominal_power.Text = temp_string;
                            return;
                        }
                        if (temp_variable_float == calibration_nominal_power)
                            temp_data_no_change = true;
                        check = calibration_data_set_one_parameter(type, temp_variable_float, 0, "");
                        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, calibration_nominal_power, calibration_nominal_power);
                        textBox_nominal_power.Text = temp_string;
                        break;
                    case Calibration.CalibrationDataInputType.NOMINAL_R_MAX:
                        // Each resistance bound is parsed and set on its own; this method makes no
                        // comparison between the maximum and the minimum.
                        temp_str2 = textBox_max_internal_resistance.Text;
                        temp_str = temp_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_variable_float = (float)Convert.ToDouble(temp_str);
                        }
                        catch
                        {
                            temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, calibration_nominal_resistance_max, calibration_nominal_resistance_max);
                            textBox_max_internal_resistance.Text = temp_string;
                            return;
                        }
                        if (temp_variable_float == calibration_nominal_resistance_max)
                            temp_data_no_change = true;
                        check = calibration_data_set_one_parameter(type, temp_variable_float, 0, "");
                        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, calibration_nominal_resistance_max, calibration_nominal_resistance_max);
                        textBox_max_internal_resistance.Text = temp_string;
                        break;
                    case Calibration.CalibrationDataInputType.NOMINAL_R_MIN:
                        temp_str2 = textBox_min_internal_resistance.Text;
                        temp_str = temp_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_variable_float = (float)Convert.ToDouble(temp_str);
                        }
                        catch
                        {
                            temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, calibration_nominal_resistance_min, calibration_nominal_resistance_min);
                            textBox_min_internal_resistance.Text = temp_string;
                            return;
                        }
                        if (temp_variable_float == calibration_nominal_resistance_min)
                            temp_data_no_change = true;
                        check = calibration_data_set_one_parameter(type, temp_variable_float, 0, "");
                        temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, calibration_nominal_resistance_min, calibration_nominal_resistance_min);
                        textBox_min_internal_resistance.Text = temp_string;
                        break;
                    // Article number, serial number and user text are free text and are stored
                    // exactly as typed.
                    case Calibration.CalibrationDataInputType.ARTICLE_NUMBER:
                        temp_str2 = textBox_article_number.Text;
                        if (temp_str2 == calibration_article_number)
                            temp_data_no_change = true;
                        calibration_article_number = temp_str2;
                        break;
                    case Calibration.CalibrationDataInputType.SERIAL_NUMBER:
                        temp_str2 = textBox_serial_number.Text;
                        if (temp_str2 == calibration_serial_number)
                            temp_data_no_change = true;
                        calibration_serial_number = temp_str2;
                        break;
                    case Calibration.CalibrationDataInputType.USER_TEXT:
                        temp_str2 = textBox_user_text.Text;
                        if (temp_str2 == calibration_user_text)
                            temp_data_no_change = true;
                        calibration_user_text = temp_str2;
                        break;
                    // The three filter cases and the three adjust-time cases below follow the
                    // device-class pattern. Each does an unsigned 16-bit parse, restores the box
                    // on failure, sets the value through calibration_data_set_one_parameter, and
                    // then redisplays the stored value.
                    case Calibration.CalibrationDataInputType.DR_CSF:
                        temp_str2 = textBox_dr_current_select_filter.Text;
                        temp_str = temp_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_variable_u16 = Convert.ToUInt16(temp_str);
                        }
                        catch
                        {
                            // An out-of-range value such as 70000 lands here and simply reverts
                            // the box. No message is shown.
                            textBox_dr_current_select_filter.Text = calibration_DR_current_select_filter.ToString();
                            return;
                        }
                        if (temp_variable_u16 == calibration_DR_current_select_filter)
                            temp_data_no_change = true;
                        check = calibration_data_set_one_parameter(type, 0, temp_variable_u16, "");
                        textBox_dr_current_select_filter.Text = calibration_DR_current_select_filter.ToString();
                        break;
                    case Calibration.CalibrationDataInputType.DR_VSF:
                        temp_str2 = textBox_dr_voltage_select_filter.Text;
                        temp_str = temp_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_variable_u16 = Convert.ToUInt16(temp_str);
                        }
                        catch
                        {
                            textBox_dr_voltage_select_filter.Text = calibration_DR_voltage_select_filter.ToString();
                            return;
                        }
                        if (temp_variable_u16 == calibration_DR_voltage_select_filter)
                            temp_data_no_change = true;
                        check = calibration_data_set_one_parameter(type, 0, temp_variable_u16, "");
                        textBox_dr_voltage_select_filter.Text = calibration_DR_voltage_select_filter.ToString();
                        break;
                    case Calibration.CalibrationDataInputType.DR_PSF:
                        temp_str2 = textBox_dr_power_select_filter.Text;
                        temp_str = temp_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_variable_u16 = Convert.ToUInt16(temp_str);
                        }
                        catch
                        {
                            textBox_dr_power_select_filter.Text = calibration_DR_power_select_filter.ToString();
                            return;
                        }
                        if (temp_variable_u16 == calibration_DR_power_select_filter)
                            temp_data_no_change = true;
                        check = calibration_data_set_one_parameter(type, 0, temp_variable_u16, "");
                        textBox_dr_power_select_filter.Text = calibration_DR_power_select_filter.ToString();
                        break;
                    // The adjust-time values are whole numbers too, so a fractional entry such as
                    // "1.5" is rejected and the box reverts.
                    case Calibration.CalibrationDataInputType.DR_OVP_ADJ_TIME:
                        temp_str2 = textBox_adjustable_ovp_time.Text;
                        temp_str = temp_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_variable_u16 = Convert.ToUInt16(temp_str);
                        }
                        catch
                        {
                            textBox_adjustable_ovp_time.Text = calibration_OVP_adjust_time.ToString();
                            return;
                        }
                        if (temp_variable_u16 == calibration_OVP_adjust_time)
                            temp_data_no_change = true;
                        check = calibration_data_set_one_parameter(type, 0, temp_variable_u16, "");
                        textBox_adjustable_ovp_time.Text = calibration_OVP_adjust_time.ToString();
                        break;
                    case Calibration.CalibrationDataInputType.DR_OCP_ADJ_TIME:
                        temp_str2 = textBox_adjustable_ocp_time.Text;
                        temp_str = temp_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_variable_u16 = Convert.ToUInt16(temp_str);
                        }
                        catch
                        {
                            textBox_adjustable_ocp_time.Text = calibration_OCP_adjust_time.ToString();
                            return;
                        }
                        if (temp_variable_u16 == calibration_OCP_adjust_time)
                            temp_data_no_change = true;
                        check = calibration_data_set_one_parameter(type, 0, temp_variable_u16, "");
                        textBox_adjustable_ocp_time.Text = calibration_OCP_adjust_time.ToString();
                        break;
                    case Calibration.CalibrationDataInputType.DR_OPP_ADJ_TIME:
                        temp_str2 = textBox_adjustable_opp_time.Text;
                        temp_str = temp_str2.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_variable_u16 = Convert.ToUInt16(temp_str);
                        }
                        catch
                        {
                            textBox_adjustable_opp_time.Text = calibration_OPP_adjust_time.ToString();
                            return;
                        }
                        if (temp_variable_u16 == calibration_OPP_adjust_time)
                            temp_data_no_change = true;
                        check = calibration_data_set_one_parameter(type, 0, temp_variable_u16, "");
                        textBox_adjustable_opp_time.Text = calibration_OPP_adjust_time.ToString();
                        break;
                    // The MAC address is stored as typed. No format check is made in this method.
                    case Calibration.CalibrationDataInputType.MAC_ADDRESS:
                        temp_str2 = textBox_lan_mac_address.Text;
                        if (temp_str2 == calibration_mac_address)
                            temp_data_no_change = true;
                        calibration_mac_address = temp_str2;
                        break;
                    // Reached only for an enum value without a case above. Nothing is stored and
                    // the box is left as typed.
                    default:
                        Debug.WriteLine("### Calibration ### calibration_set_data_input() type error!");
                        break;
                }

            }
            catch
            {
                // Swallowing here keeps a failing setter or formatter from escaping into the Leave
                // or KeyDown handler. Any field assignment made before the failure stays in place.
                Debug.WriteLine("### Calibration ### calibration_set_data_input() exception!");
            }

        }

        /// <summary>
        /// This handler does nothing, so every character can be typed into the device type box,
        /// unlike the filtered nominal voltage box.
        /// </summary>
        private void textBox_device_type_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Enter commits the device type. Setting Handled and SuppressKeyPress stops the key from
        /// reaching the control, so no KeyPress event follows for it.
        /// </summary>
        private void textBox_device_type_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.DEVICE_TYPE);
            }
        }

        /// <summary>
        /// Leaving the box also commits, so a value that was typed and then tabbed away from is
        /// kept. After Enter, the later Leave commits again; by then the box already matches the
        /// stored string, so the same text is written back.
        /// </summary>
        private void textBox_device_type_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.DEVICE_TYPE);
        }

        private void textBox_manufacturer_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// The manufacturer, address, zip code, phone and website boxes each use this same pair:
        /// Enter commits without passing the key on, and Leave commits again.
        /// </summary>
        private void textBox_manufacturer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.MANUFACTURER);
            }
        }

        private void textBox_manufacturer_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.MANUFACTURER);
        }

        /// <summary>
        /// No filter is applied, so addresses can contain any character.
        /// </summary>
        private void textBox_manufacturer_address_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void textBox_manufacturer_address_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.MANUFACTURER_ADDRESS);
            }
        }

        private void textBox_manufacturer_address_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.MANUFACTURER_ADDRESS);
        }

        /// <summary>
        /// Zip codes are stored as strings, so leading zeros and letters are kept exactly as typed.
        /// </summary>
        private void textBox_manufacturer_zipcode_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void textBox_manufacturer_zipcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.MANUFACTURER_ZIP);
            }
        }

        private void textBox_manufacturer_zipcode_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.MANUFACTURER_ZIP);
        }

        private void textBox_manufacturer_phone_number_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void textBox_manufacturer_phone_number_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.MANUFACTURER_PHONE);
            }
        }

        private void textBox_manufacturer_phone_number_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.MANUFACTURER_PHONE);
        }

        private void textBox_manufacturer_website_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void textBox_manufacturer_website_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.MANUFACTURER_WEBSITE);
            }
        }

        private void textBox_manufacturer_website_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.MANUFACTURER_WEBSITE);
        }

        /// <summary>
        /// Limits typing in the nominal voltage box to control characters such as Backspace,
        /// digits, '.' and ','. Anything else, including '-', is dropped by setting Handled. Both
        /// separators are allowed because calibration_set_data_input swaps the wrong one before
        /// parsing. Pasted text does not pass through KeyPress, but it still has to survive that
        /// parse.
        /// </summary>
        private void textBox_nominal_voltage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }

        private void textBox_nominal_voltage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // After this commit the box holds the formatted stored voltage, and the later
                // Leave parses that text again.
                calibration_set_data_input(Calibration.CalibrationDataInputType.NOMINAL_V);
            }
        }

        private void textBox_nominal_voltage_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.NOMINAL_V);
        }

        /// <summary>
        /// Non-numeric text in this box is rejected by the parse in calibration_set_data_input,
        /// which restores the stored current.
        /// </summary>
        private void textBox_nominal_current_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.NOMINAL_A);
            }
        }

        private void textBox_nominal_current_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.NOMINAL_A);
        }

        private void textBox_nominal_power_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.NOMINAL_W);
            }
        }

        private void textBox_nominal_power_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.NOMINAL_W);
        }

        /// <summary>
        /// The maximum and minimum resistance boxes commit independently, so the order in which the
        /// user edits them does not matter to this code.
        /// </summary>
        private void textBox_max_internal_resistance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.NOMINAL_R_MAX);
            }
        }

        private void textBox_max_internal_resistance_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.NOMINAL_R_MAX);
        }

        private void textBox_min_internal_resistance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.NOMINAL_R_MIN);
            }
        }

        private void textBox_min_internal_resistance_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.NOMINAL_R_MIN);
        }

        /// <summary>
        /// Enter commits the article number text as typed.
        /// </summary>
        private void textBox_article_number_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.ARTICLE_NUMBER);
            }
        }

        private void textBox_article_number_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.ARTICLE_NUMBER);
        }

        /// <summary>
        /// Enter commits the serial number text as typed.
        /// </summary>
        private void textBox_serial_number_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.SERIAL_NUMBER);
            }
        }

        private void textBox_serial_number_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.SERIAL_NUMBER);
        }

        /// <summary>
        /// The DR filter boxes take whole numbers from 0 to 65535. Anything else reverts to the
        /// stored value when committed.
        /// </summary>
        private void textBox_dr_current_select_filter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.DR_CSF);
            }
        }

        private void textBox_dr_current_select_filter_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.DR_CSF);
        }

        private void textBox_dr_voltage_select_filter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.DR_VSF);
            }
        }

        private void textBox_dr_voltage_select_filter_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.DR_VSF);
        }

        private void textBox_dr_power_select_filter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.DR_PSF);
            }
        }

        private void textBox_dr_power_select_filter_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.DR_PSF);
        }

        /// <summary>
        /// The OVP, OCP and OPP adjust-time boxes share one pattern: Enter commits without passing
        /// the key on, and Leave commits again.
        /// </summary>
        private void textBox_adjustable_ovp_time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.DR_OVP_ADJ_TIME);
            }
        }

        private void textBox_adjustable_ovp_time_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.DR_OVP_ADJ_TIME);
        }

        private void textBox_adjustable_ocp_time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.DR_OCP_ADJ_TIME);
            }
        }

        private void textBox_adjustable_ocp_time_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.DR_OCP_ADJ_TIME);
        }

        private void textBox_adjustable_opp_time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.DR_OPP_ADJ_TIME);
            }
        }

        private void textBox_adjustable_opp_time_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.DR_OPP_ADJ_TIME);
        }

        /// <summary>
        /// Enter commits the MAC address text unchanged.
        /// </summary>
        private void textBox_lan_mac_address_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(Calibration.CalibrationDataInputType.MAC_ADDRESS);
            }
        }

        private void textBox_lan_mac_address_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(Calibration.CalibrationDataInputType.MAC_ADDRESS);
        }

        /// <summary>
        /// Saving is handed entirely to save_calibration_data_to_cal_file. Clicking the button
        /// moves focus off any edited box first, so that box's Leave handler has already committed
        /// its text.
        /// </summary>
        private void button_calibration_data_save_Click(object sender, EventArgs e)
        {
            save_calibration_data_to_cal_file();
        }

        /// <summary>
        /// Lets the user choose a .cal file and loads its settings. It returns true only when
        /// extraction and read_setting_from_calibration_data_ini both succeed. A cancelled dialog,
        /// a failed unzip or any exception returns false. On success the chosen path is kept in
        /// GlobalVar.calib_save_open_path, which also sets the folder the next dialog opens in.
        /// </summary>
        private bool calibration_open_cal_file_and_read_data()
        {
            bool result = false;

            try
            {
                // An empty saved path means no calibration file has been opened yet, so the dialog
                // starts in the public documents folder.
                if ("" == GlobalVar.calib_save_open_path)
                {
                    openFileDialog_calibration.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    // Clearing FileName keeps an earlier selection from being offered as the
                    // default.
                    openFileDialog_calibration.FileName = "";
                }
                else   //last time save path
                {
                    // The remembered value is a full file path, so only its folder is used as the
                    // starting directory.
                    openFileDialog_calibration.InitialDirectory = Path.GetDirectoryName(GlobalVar.calib_save_open_path);
                    openFileDialog_calibration.FileName = "";
                }

                if (openFileDialog_calibration.ShowDialog() == DialogResult.OK)
                {
                    string temp_zip_filename = openFileDialog_calibration.FileName.Replace(".cal", ".zip");
                    File.Copy(openFileDialog_calibration.FileName, temp_zip_filename, true);

                    // The extraction folder has a fixed name beside the chosen file, for example
                    // D:\cal\cal_temp_unzip_folder_xxx, so each open reuses the same location.
                    string temp_folder_name = Path.GetDirectoryName(temp_zip_filename) + "\\cal_temp_unzip_folder_xxx";

                    // The archive is protected with the password the .cal writer uses
                    // (GlobalVar.UNZIP_PSWD). Extraction failing, for example on a damaged
                    // file, returns false here.
                    bool unzip = GlobalVar.ExtractZipFile(temp_zip_filename, GlobalVar.UNZIP_PSWD, temp_folder_name);

                    if (false == unzip)
                    {
                        Debug.WriteLine("### Calibration ### Unzip fail!");
                        result = false;
                    }
                    else
                    {
                        // Only the first path returned by Directory.GetFiles is read, so the
                        // archive is expected to hold a single settings file. If nothing was
                        // extracted, files[0] throws and the outer catch returns false.
                        string[] files = Directory.GetFiles(temp_folder_name);
                        string cal_data_ini = files[0];
                        result = read_setting_from_calibration_data_ini(cal_data_ini);

                        // The path is remembered only after a successful read, so a bad file does
                        // not change where the next dialog opens.
                        if (true == result)
                            GlobalVar.calib_save_open_path = openFileDialog_calibration.FileName;
                        else
                            Debug.WriteLine("### Calibration ### Read calib file error!");
                        // The .zip copy and the extraction folder are removed whether or not the
                        // read succeeded. The recursive flag also deletes the extracted files.
                        File.Delete(temp_zip_filename);
                        Directory.Delete(temp_folder_name, true);
                    }
                }
                // Without a confirmed dialog, result keeps its initial false.
                return result;
            }
            catch
            {
                // Any failure while copying, extracting, reading or deleting ends up here and
                // reports false to the caller.
                Debug.WriteLine("### Calibration ### calibration_open_cal_file_and_read_data() exception!");
                return false;
            }
        }

        /// <summary>
        /// Loads a calibration file. Only when it was read successfully does it redraw the form
        /// from the loaded values and enable the upload button. A cancelled or failed open leaves
        /// the form and the button state as they were.
        /// </summary>
        private void button_calibration_data_open_Click(object sender, EventArgs e)
        {
            bool result = true;
            result = calibration_open_cal_file_and_read_data();
            if (true == result)
            {               
                // Redrawing is needed because the read updates the stored calibration fields, not
                // the text boxes.
                calibration_show_current_data_on_ui();  //open file and re-show again
                button_calibration_data_upload.Enabled = true;
            }

        }
    }
}
