/*
 * Commits what the user types into the service form's text boxes to the form's service_* fields,
 * and saves or opens calibration data files. Each box's Enter key and its Leave event both call
 * service_set_data_input with that box's ServiceDataInputType. Free-text entries are copied
 * straight into their field. Numeric entries are parsed and passed to
 * service_data_set_one_parameter, and the box is then rewritten from the stored field. A numeric
 * entry that fails to parse leaves the field unchanged and puts the stored value back in the box.
 * The save and open buttons share GlobalVar.SERVICE_SAVE_OPEN_PATH, which picks each dialog's
 * start folder and changes only after a file is created or read successfully.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Service : Form
    {
        #region service functions
        /// <summary>
        /// Commits the box chosen by type. Every numeric case follows one pattern: read the box,
        /// swap the separator, and parse. If the parse throws, the box is restored from the stored
        /// field and the method returns. Otherwise the entry is compared with the stored field,
        /// handed to service_data_set_one_parameter, and the box is redisplayed from the field.
        /// Unsigned cases pass the number in the ushort argument with 0f; float cases pass it in
        /// the float argument with 0. Text cases assign the field directly and never call that
        /// setter.
        /// </summary>
        private void service_set_data_input(ServiceDataInputType type)
        {
            // Scratch values shared by every case. Only the parsing cases use str, str_input and
            // the number variables, and each of those cases sets them before reading them.
            string str = "";
            string str_input = "";
            ushort data_input_us = 0;
            bool same_value_flag = false;
            float data_input_fs = 0f;
            string right_string = "";

            // The outer catch covers failures outside the parse blocks, such as an exception from
            // service_data_set_one_parameter or the formatting helper. It only logs, and because
            // the redisplay after the setter is then skipped, the box keeps whatever text it held
            // at that moment.
            try
            {
                switch (type)
                {
                    case ServiceDataInputType.DEVICE_CLASS:
                        {
                            #region Device Class

                            // Device class arrives as text and must become a ushort before it
                            // reaches the setter.
                            str_input = textBox_device_class.Text;

                            // 先换掉非法的小数点
                            str = str_input.Replace(wrong_dot_local, right_dot_local);

                            try
                            {
                                // "12" parses to 12. "70000" exceeds 65535 and "-1" is below zero,
                                // so both throw OverflowException. An empty box or "1.5" throws
                                // FormatException, since an integer parse takes no separator.
                                // Every one of these lands in the catch below.
                                data_input_us = Convert.ToUInt16(str);
                            }
                            catch
                            {
                                // A rejected entry is replaced by the stored value, and returning
                                // here skips the setter, so the field stays as it was.
                                textBox_device_class.Text = service_device_class.ToString();
                                return;
                            }

                            // Compared before the setter runs, so the flag reflects the value
                            // stored before this edit.
                            if (data_input_us == service_device_class)
                            {
                                same_value_flag = true;
                            }

                            // The number travels in the ushort argument, with 0f and an empty
                            // string filling the other two.
                            service_data_set_one_parameter(type, 0f, data_input_us, "");

                            // Rewritten from service_device_class after the call, so the box shows
                            // the stored field rather than the raw text. For example, "007" comes
                            // back as "7" if the setter stores 7.
                            textBox_device_class.Text = service_device_class.ToString();

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.DEVICE_TYPE:
                        {
                            #region Device Type

                            // Free-text field: the text is stored exactly as typed, including an
                            // empty box or surrounding spaces, and it does not pass through
                            // service_data_set_one_parameter.
                            string text_string = textBox_device_type.Text;

                            if (text_string == service_device_type)
                            {
                                same_value_flag = true;
                            }

                            // Assigned even when equal; the field then simply keeps the same
                            // string.
                            service_device_type = text_string;

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.MANUFACTURER:
                        {
                            #region Manufacturer

                            // Manufacturer follows the same free-text path as device type.
                            string manu = textBox_manufacturer.Text;

                            if (manu == service_manufacturer)
                            {
                                same_value_flag = true;
                            }

                            service_manufacturer = manu;

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.MANUFACTURER_ADDRESS:
                        {
                            #region Manufacturer Address

                            // The address is stored with any leading or trailing spaces the user
                            // typed.
                            string manu_address = textBox_manufacturer_address.Text;

                            if (manu_address == service_manufacturer_address)
                            {
                                same_value_flag = true;
                            }

                            service_manufacturer_address = manu_address;

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.MANUFACTURER_ZIP:
                        {
                            #region Manufacturer ZIP

                            // The ZIP code is kept as a string, so leading zeros such as 01234
                            // survive.
                            string manu_zip = textBox_manufacturer_zipcode.Text;

                            if (manu_zip == service_manufacturer_zip)
                            {
                                same_value_flag = true;
                            }

                            service_manufacturer_zip = manu_zip;

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.MANUFACTURER_PHONE:
                        {
                            #region Manufacturer Phone

                            // Phone numbers stay text too, so a leading "+" and inner spaces are
                            // kept as typed.
                            string manu_phone = textBox_manufacturer_phone_number.Text;

                            if (manu_phone == service_manufacturer_phone)
                            {
                                same_value_flag = true;
                            }

                            service_manufacturer_phone = manu_phone;

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.MANUFACTURER_WEBSITE:
                        {
                            #region Manufacturer Website
                            // The website text is stored as typed; nothing in this case parses it.
                            string manu_website = textBox_manufacturer_website.Text;

                            if (manu_website == service_manufacturer_website)
                            {
                                same_value_flag = true;
                            }

                            service_manufacturer_website = manu_website;

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.NOMINAL_V:
                        {
                            #region Nominal Voltage

                            str_input = textBox_nominal_voltage.Text;

                            // 先换掉非法的小数点
                            str = str_input.Replace(wrong_dot_local, right_dot_local);

                            try
                            {
                                // A value beyond float range, such as 1e40, still parses as a
                                // double and becomes float infinity in the cast. That raises no
                                // exception, so it goes on to the setter.
                                data_input_fs = (float)Convert.ToDouble(str);
                            }
                            catch
                            {
                                // On a bad entry, the box gets the stored voltage back, formatted
                                // by GlobalVar.get_string_with_right_digit_point from the voltage
                                // output type, device_nominal_voltage and service_nominal_voltage.
                                right_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, device_nominal_voltage, service_nominal_voltage);
                                textBox_nominal_voltage.Text = right_string;
                                return;
                            }

                            // Exact float equality. Retyping the shown text matches only if that
                            // text parses back to the stored float; if the display rounds a stored
                            // 12.345 to 12.35, the retyped value compares unequal.
                            if (data_input_fs == service_nominal_voltage)
                            {
                                same_value_flag = true;
                            }

                            // The number travels in the float argument, with 0 for the ushort and
                            // an empty string.
                            service_data_set_one_parameter(type, data_input_fs, 0, "");

                            // Formatting runs after the setter, so the box reflects the field as
                            // the setter left it rather than the text the user entered.
                            right_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, device_nominal_voltage, service_nominal_voltage);
                            textBox_nominal_voltage.Text = right_string;

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.NOMINAL_A:
                        {
                            #region Nominal Current
                            // Same steps as nominal voltage, using the current output type,
                            // device_nominal_current and service_nominal_current.
                            str_input = textBox_nominal_current.Text;

                            // 先换掉非法的小数点
                            str = str_input.Replace(wrong_dot_local, right_dot_local);

                            try
                            {
                                data_input_fs = (float)Convert.ToDouble(str);
                            }
                            catch
                            {
                                // A bad entry restores the stored current, formatted with the
                                // current output type.
                                right_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, device_nominal_current, service_nominal_current);
                                textBox_nominal_current.Text = right_string;
                                return;
                            }

                            if (data_input_fs == service_nominal_current)
                            {
                                same_value_flag = true;
                            }

                            service_data_set_one_parameter(type, data_input_fs, 0, "");

                            right_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, device_nominal_current, service_nominal_current);
                            textBox_nominal_current.Text = right_string;

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.NOMINAL_W:
                        {
                            #region Nominal Power

                            // Nominal power repeats the float pattern with the power output type
                            // and the power fields.
                            str_input = textBox_nominal_power.Text;

                            // 先换掉非法的小数点
                            str = str_input.Replace(wrong_dot_local, right_dot_local);

                            try
                            {
                                data_input_fs = (float)Convert.ToDouble(str);
                            }
                            catch
                            {
                                right_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, device_nominal_power, service_nominal_power);
                                textBox_nominal_power.Text = right_string;
                                return;
                            }

                            // Exact float comparison here too: "100" and "100.0" parse to the same
                            // float and both match a stored 100.
                            if (data_input_fs == service_nominal_power)
                            {
                                same_value_flag = true;
                            }

                            service_data_set_one_parameter(type, data_input_fs, 0, "");

                            right_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, device_nominal_power, service_nominal_power);
                            textBox_nominal_power.Text = right_string;

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.NOMINAL_R_MAX:
                        {
                            #region Internal Nominal Resistance Max

                            // Maximum internal resistance uses the resistance output type together
                            // with device_nominal_resistance_max.
                            str_input = textBox_max_internal_resistance.Text;

                            // 先换掉非法的小数点
                            str = str_input.Replace(wrong_dot_local, right_dot_local);

                            try
                            {
                                data_input_fs = (float)Convert.ToDouble(str);
                            }
                            catch
                            {
                                right_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, device_nominal_resistance_max, service_nominal_resistance_max);
                                textBox_max_internal_resistance.Text = right_string;
                                return;
                            }

                            if (data_input_fs == service_nominal_resistance_max)
                            {
                                same_value_flag = true;
                            }

                            // The maximum is set on its own; nothing in this method checks it
                            // against the minimum.
                            service_data_set_one_parameter(type, data_input_fs, 0, "");

                            right_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, device_nominal_resistance_max, service_nominal_resistance_max);
                            textBox_max_internal_resistance.Text = right_string;

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.NOMINAL_R_MIN:
                        {
                            #region Internal Nominal Resistance Min

                            // The minimum mirrors the maximum, using device_nominal_resistance_min
                            // and service_nominal_resistance_min.
                            str_input = textBox_min_internal_resistance.Text;

                            // 先换掉非法的小数点
                            str = str_input.Replace(wrong_dot_local, right_dot_local);

                            try
                            {
                                data_input_fs = (float)Convert.ToDouble(str);
                            }
                            catch
                            {
                                right_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, device_nominal_resistance_min, service_nominal_resistance_min);
                                textBox_min_internal_resistance.Text = right_string;
                                return;
                            }

                            if (data_input_fs == service_nominal_resistance_min)
                            {
                                same_value_flag = true;
                            }

                            service_data_set_one_parameter(type, data_input_fs, 0, "");

                            right_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, device_nominal_resistance_min, service_nominal_resistance_min);
                            textBox_min_internal_resistance.Text = right_string;

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.ARTICLE_NUMBER:
                        {
                            #region Article Number

                            // The article number is stored as text, so an entry like 00A-12 keeps
                            // its exact form.
                            string arti_num = textBox_article_number.Text;

                            if (arti_num == service_article_number)
                            {
                                same_value_flag = true;
                            }

                            service_article_number = arti_num;

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.SERIAL_NUMBER:
                        {
                            #region Serial Number

                            // The serial number is stored as typed, like the article number.
                            string seri_num = textBox_serial_number.Text;

                            if (seri_num == service_serial_number)
                            {
                                same_value_flag = true;
                            }

                            service_serial_number = seri_num;

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.DR_CSF:
                        {
                            #region Current Select Filter

                            // Uses the same ushort pattern as device class, checked against
                            // service_DR_current_select_filter. Anything outside 0 to 65535 is
                            // reset.
                            str_input = textBox_dr_current_select_filter.Text;

                            // 先换掉非法的小数点
                            str = str_input.Replace(wrong_dot_local, right_dot_local);

                            try
                            {
                                data_input_us = Convert.ToUInt16(str);
                            }
                            catch
                            {
                                textBox_dr_current_select_filter.Text = service_DR_current_select_filter.ToString();
                                return;
                            }

                            if (data_input_us == service_DR_current_select_filter)
                            {
                                same_value_flag = true;
                            }

                            service_data_set_one_parameter(type, 0f, data_input_us, "");

                            textBox_dr_current_select_filter.Text = service_DR_current_select_filter.ToString();

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.DR_VSF:
                        {
                            #region Voltage Select Filter

                            // Voltage select filter: the same ushort steps, using
                            // service_DR_voltage_select_filter.
                            str_input = textBox_dr_voltage_select_filter.Text;

                            // 先换掉非法的小数点
                            str = str_input.Replace(wrong_dot_local, right_dot_local);

                            try
                            {
                                data_input_us = Convert.ToUInt16(str);
                            }
                            catch
                            {
                                textBox_dr_voltage_select_filter.Text = service_DR_voltage_select_filter.ToString();
                                return;
                            }

                            if (data_input_us == service_DR_voltage_select_filter)
                            {
                                same_value_flag = true;
                            }

                            service_data_set_one_parameter(type, 0f, data_input_us, "");

                            textBox_dr_voltage_select_filter.Text = service_DR_voltage_select_filter.ToString();

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.DR_PSF:
                        {
                            #region Power Select Filter

                            // Power select filter: the same ushort steps, using
                            // service_DR_power_select_filter.
                            str_input = textBox_dr_power_select_filter.Text;

                            // 先换掉非法的小数点
                            str = str_input.Replace(wrong_dot_local, right_dot_local);

                            try
                            {
                                data_input_us = Convert.ToUInt16(str);
                            }
                            catch
                            {
                                textBox_dr_power_select_filter.Text = service_DR_power_select_filter.ToString();
                                return;
                            }

                            if (data_input_us == service_DR_power_select_filter)
                            {
                                same_value_flag = true;
                            }

                            service_data_set_one_parameter(type, 0f, data_input_us, "");

                            textBox_dr_power_select_filter.Text = service_DR_power_select_filter.ToString();

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.DR_OVP_ADJ_TIME:
                        {
                            #region OVP adjust time

                            // The adjust times are ushort values, so 0 to 65535 is accepted. A
                            // fractional entry such as 1.5 fails the integer parse, and the box
                            // returns to service_OVP_adjust_time.
                            str_input = textBox_adjustable_ovp_time.Text;

                            // 先换掉非法的小数点
                            str = str_input.Replace(wrong_dot_local, right_dot_local);

                            try
                            {
                                data_input_us = Convert.ToUInt16(str);
                            }
                            catch
                            {
                                textBox_adjustable_ovp_time.Text = service_OVP_adjust_time.ToString();
                                return;
                            }

                            if (data_input_us == service_OVP_adjust_time)
                            {
                                same_value_flag = true;
                            }

                            service_data_set_one_parameter(type, 0f, data_input_us, "");

                            textBox_adjustable_ovp_time.Text = service_OVP_adjust_time.ToString();

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.DR_OCP_ADJ_TIME:
                        {
                            #region OCP adjust time

                            // OCP adjust time follows the OVP steps with service_OCP_adjust_time.
                            str_input = textBox_adjustable_ocp_time.Text;

                            // 先换掉非法的小数点
                            str = str_input.Replace(wrong_dot_local, right_dot_local);

                            try
                            {
                                data_input_us = Convert.ToUInt16(str);
                            }
                            catch
                            {
                                textBox_adjustable_ocp_time.Text = service_OCP_adjust_time.ToString();
                                return;
                            }

                            if (data_input_us == service_OCP_adjust_time)
                            {
                                same_value_flag = true;
                            }

                            service_data_set_one_parameter(type, 0f, data_input_us, "");

                            textBox_adjustable_ocp_time.Text = service_OCP_adjust_time.ToString();

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.DR_OPP_ADJ_TIME:
                        {
                            #region OPP adjust time

                            // OPP adjust time follows the OVP steps with service_OPP_adjust_time.
                            str_input = textBox_adjustable_opp_time.Text;

                            // 先换掉非法的小数点
                            str = str_input.Replace(wrong_dot_local, right_dot_local);

                            try
                            {
                                data_input_us = Convert.ToUInt16(str);
                            }
                            catch
                            {
                                textBox_adjustable_opp_time.Text = service_OPP_adjust_time.ToString();
                                return;
                            }

                            if (data_input_us == service_OPP_adjust_time)
                            {
                                same_value_flag = true;
                            }

                            service_data_set_one_parameter(type, 0f, data_input_us, "");

                            textBox_adjustable_opp_time.Text = service_OPP_adjust_time.ToString();

                            #endregion
                        }
                        break;
                    case ServiceDataInputType.MAC_ADDRESS:
                        {
                            #region MAC Address
                            // The MAC address is stored as a raw string with no parsing, unlike
                            // the numeric boxes.
                            string mac_add = textBox_lan_mac_address.Text;

                            if (mac_add == service_mac_address)
                            {
                                same_value_flag = true;
                            }
                            service_mac_address = mac_add;

                            #endregion
                        }
                        break;
                    // A type without a case here only logs; no box or field changes.
                    default:
                        Debug.WriteLine("### Service ### service_set_data_input() type error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Service ### service_set_data_input() exception!");
            }
        }
        #endregion


        #region textBox_device_type
        /// <summary>
        /// Empty, so every key reaches the box; committing happens in KeyDown and Leave.
        /// </summary>
        private void textBox_device_type_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Enter commits the entry. Handled and SuppressKeyPress keep the key from reaching the box
        /// as a character, so no KeyPress follows and the single-line box does not beep.
        /// </summary>
        private void textBox_device_type_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.DEVICE_TYPE);
            }
        }

        /// <summary>
        /// Leaving the box commits too. After an Enter commit, leaving stores the same string once
        /// more.
        /// </summary>
        private void textBox_device_type_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.DEVICE_TYPE);
        }
        #endregion

        #region textBox_manufacturer
        /// <summary>
        /// Empty like the device type handler, so any key reaches the manufacturer box.
        /// </summary>
        private void textBox_manufacturer_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Enter is handled the same way as in the device type box, but commits the manufacturer
        /// field.
        /// </summary>
        private void textBox_manufacturer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.MANUFACTURER);
            }
        }

        private void textBox_manufacturer_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.MANUFACTURER);
        }

        #endregion

        #region textBox_manufacturer_address
        private void textBox_manufacturer_address_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Enter commits the address without inserting a character into the box.
        /// </summary>
        private void textBox_manufacturer_address_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.MANUFACTURER_ADDRESS);
            }
        }

        private void textBox_manufacturer_address_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.MANUFACTURER_ADDRESS);
        }
        #endregion

        #region textBox_manufacturer_zipcode
        private void textBox_manufacturer_zipcode_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Enter commits the ZIP code; Leave below commits it as well.
        /// </summary>
        private void textBox_manufacturer_zipcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.MANUFACTURER_ZIP);
            }
        }

        private void textBox_manufacturer_zipcode_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.MANUFACTURER_ZIP);
        }
        #endregion

        #region textBox_manufacturer_phone_number
        private void textBox_manufacturer_phone_number_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Enter commits the phone number without a character reaching the box.
        /// </summary>
        private void textBox_manufacturer_phone_number_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.MANUFACTURER_PHONE);
            }
        }

        private void textBox_manufacturer_phone_number_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.MANUFACTURER_PHONE);
        }

        #endregion

        #region textBox_manufacturer_website
        private void textBox_manufacturer_website_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Enter commits the website text; the key itself is swallowed.
        /// </summary>
        private void textBox_manufacturer_website_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.MANUFACTURER_WEBSITE);
            }
        }

        private void textBox_manufacturer_website_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.MANUFACTURER_WEBSITE);
        }

        #endregion

        #region textBox_nominal_voltage
        private void textBox_nominal_voltage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through control keys such as backspace and Ctrl shortcuts, digits, "." and ",".
            // The swap in service_set_data_input then turns wrong_dot_local into right_dot_local.
            // A minus sign or a letter is dropped, so a negative value cannot be typed, though
            // pasted text is not filtered here.
            if ((!char.IsControl(e.KeyChar))
                   && (!char.IsDigit(e.KeyChar))
                   && (e.KeyChar != '.')
                   && (e.KeyChar != ','))
            {
                // 当前按键无效, 过滤掉该按键.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter parses and commits the voltage, then the box shows the formatted stored value.
        /// </summary>
        private void textBox_nominal_voltage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.NOMINAL_V);
            }
        }

        /// <summary>
        /// After an Enter commit, leaving runs the parse again on the redisplayed text, which
        /// normally reproduces the stored value.
        /// </summary>
        private void textBox_nominal_voltage_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.NOMINAL_V);
        }

        #endregion

        #region textBox_nominal_current
        /// <summary>
        /// Enter commits the nominal current through the float path.
        /// </summary>
        private void textBox_nominal_current_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.NOMINAL_A);
            }
        }

        /// <summary>
        /// Leaving commits the current too, so clicking elsewhere applies the entry without
        /// pressing Enter.
        /// </summary>
        private void textBox_nominal_current_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.NOMINAL_A);
        }

        #endregion

        #region textBox_nominal_power
        /// <summary>
        /// Enter commits the nominal power through the float path.
        /// </summary>
        private void textBox_nominal_power_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.NOMINAL_W);
            }
        }

        private void textBox_nominal_power_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.NOMINAL_W);
        }

        #endregion

        #region textBox_max_internal_resistance
        /// <summary>
        /// Enter commits the maximum internal resistance.
        /// </summary>
        private void textBox_max_internal_resistance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.NOMINAL_R_MAX);
            }
        }

        private void textBox_max_internal_resistance_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.NOMINAL_R_MAX);
        }

        #endregion

        #region textBox_min_internal_resistance
        /// <summary>
        /// Enter commits the minimum internal resistance.
        /// </summary>
        private void textBox_min_internal_resistance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.NOMINAL_R_MIN);
            }
        }

        private void textBox_min_internal_resistance_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.NOMINAL_R_MIN);
        }

        #endregion

        #region textBox_article_number
        /// <summary>
        /// Enter stores the article number text directly.
        /// </summary>
        private void textBox_article_number_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.ARTICLE_NUMBER);
            }
        }

        private void textBox_article_number_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.ARTICLE_NUMBER);
        }

        #endregion

        #region textBox_serial_number
        /// <summary>
        /// Enter stores the serial number text directly.
        /// </summary>
        private void textBox_serial_number_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.SERIAL_NUMBER);
            }
        }

        private void textBox_serial_number_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.SERIAL_NUMBER);
        }

        #endregion

        #region textBox_dr_current_select_filter
        /// <summary>
        /// Enter parses the current select filter as a ushort.
        /// </summary>
        private void textBox_dr_current_select_filter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.DR_CSF);
            }
        }

        private void textBox_dr_current_select_filter_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.DR_CSF);
        }

        #endregion

        #region textBox_dr_voltage_select_filter
        private void textBox_dr_voltage_select_filter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.DR_VSF);
            }
        }

        private void textBox_dr_voltage_select_filter_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.DR_VSF);
        }

        #endregion

        #region textBox_dr_power_select_filter
        private void textBox_dr_power_select_filter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.DR_PSF);
            }
        }

        private void textBox_dr_power_select_filter_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.DR_PSF);
        }

        #endregion

        #region textBox_adjustable_ovp_time
        /// <summary>
        /// Enter parses the OVP adjust time as a ushort.
        /// </summary>
        private void textBox_adjustable_ovp_time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.DR_OVP_ADJ_TIME);
            }
        }

        private void textBox_adjustable_ovp_time_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.DR_OVP_ADJ_TIME);
        }

        #endregion

        #region textBox_adjustable_ocp_time
        private void textBox_adjustable_ocp_time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.DR_OCP_ADJ_TIME);
            }
        }

        private void textBox_adjustable_ocp_time_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.DR_OCP_ADJ_TIME);
        }

        #endregion

        #region textBox_adjustable_opp_time
        private void textBox_adjustable_opp_time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.DR_OPP_ADJ_TIME);
            }
        }

        private void textBox_adjustable_opp_time_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.DR_OPP_ADJ_TIME);
        }

        #endregion

        #region textBox_lan_mac_address
        /// <summary>
        /// Enter stores the MAC address text.
        /// </summary>
        private void textBox_lan_mac_address_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_data_input(ServiceDataInputType.MAC_ADDRESS);
            }
        }

        private void textBox_lan_mac_address_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.MAC_ADDRESS);
        }

        #endregion

        #region button_calibration_data_save
        /// <summary>
        /// Asks for a target file, creates it empty, remembers its path, and then writes the path
        /// and the calibration data through the two ini writers.
        /// </summary>
        private void button_calibration_data_save_Click(object sender, EventArgs e)
        {
            try
            {
                // 区分第一次和之后的打开保存操作
                if ("" == GlobalVar.SERVICE_SAVE_OPEN_PATH)
                {
                    // Nothing saved or opened yet: start in the public documents folder with an
                    // empty name.
                    saveFileDialog_service.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_service.FileName = "";
                }
                else
                {
                    // If the remembered file still exists, start in its folder with
                    // service_file_name_calibration_data prefilled. If it is gone, keep the folder
                    // but clear the name.
                    if (File.Exists(GlobalVar.SERVICE_SAVE_OPEN_PATH))
                    {
                        saveFileDialog_service.InitialDirectory = Path.GetDirectoryName(GlobalVar.SERVICE_SAVE_OPEN_PATH);
                        saveFileDialog_service.FileName = service_file_name_calibration_data;
                    }
                    else
                    {
                        saveFileDialog_service.InitialDirectory = Path.GetDirectoryName(GlobalVar.SERVICE_SAVE_OPEN_PATH);
                        saveFileDialog_service.FileName = "";
                    }
                }

                // 按了OK键时
                if (saveFileDialog_service.ShowDialog() == DialogResult.OK)
                {
                    Stream myStream;
                    // OpenFile creates or overwrites the chosen file. The stream is closed at once
                    // so that no handle is left open on it.
                    if ((myStream = saveFileDialog_service.OpenFile()) != null)
                    {
                        myStream.Close();
                    }
                    else
                    {
                        Debug.WriteLine("### Service ### Creaet save file error!");
                    }

                    // File.Create truncates the file to zero length again, and Dispose releases
                    // its handle, so the ini writers start from an empty file that no handle still
                    // locks.
                    File.Create(saveFileDialog_service.FileName).Dispose();

                    // Remembered before the writers run, so the path is kept even if a writer then
                    // throws. It also sets both dialogs' start folder next time.
                    GlobalVar.SERVICE_SAVE_OPEN_PATH = saveFileDialog_service.FileName;

                    // 写数据
                    write_service_path_to_cmd_ini();
                    write_service_calibration_data_to_ini();
                }
            }
            catch
            {
                // Any failure, such as File.Create refusing a read-only or locked file, only logs.
                // If the failure comes before the path is stored, the remembered path stays as it
                // was.
                Debug.WriteLine("### Service ### button_data_save_Click() exception!");
            }
        }

        #endregion

        #region button_data_open
        /// <summary>
        /// Lets the user pick a calibration file and loads it with
        /// read_setting_from_calibration_data_ini, remembering the path only when that call returns
        /// true.
        /// </summary>
        private void button_calibration_data_open_Click(object sender, EventArgs e)
        {
            // Starts true but is overwritten by the reader's result before it is tested.
            bool open_calibration_data_flag = true;
            try
            {
                // The dialog starts in the folder of the last saved or opened file, or in the
                // public documents folder before any. The name is cleared so the user always
                // chooses one.
                openFileDialog_service.InitialDirectory = ("" == GlobalVar.SERVICE_SAVE_OPEN_PATH) ? GlobalVar.USER_PUBLIC_DOC : Path.GetDirectoryName(GlobalVar.SERVICE_SAVE_OPEN_PATH);
                openFileDialog_service.FileName = "";

                // Cancel leaves the path and all settings as they were.
                if (openFileDialog_service.ShowDialog() == DialogResult.OK)
                {
                    open_calibration_data_flag = read_setting_from_calibration_data_ini(openFileDialog_service.FileName);
                    if (open_calibration_data_flag)
                    {
                        // The path changes only on a successful read, so a file that failed to
                        // load does not become the next dialog's start folder.
                        GlobalVar.SERVICE_SAVE_OPEN_PATH = openFileDialog_service.FileName;
                    }
                    else
                    {
                        // A false result shows GlobalVar.language_service_can_not_open_file. An
                        // exception from the reader goes to the catch below instead and shows
                        // nothing.
                        MessageBox.Show(GlobalVar.language_service_can_not_open_file);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Service ### button_calibration_data_open_Click() exception!");
            }
        }
        #endregion
    }
}
