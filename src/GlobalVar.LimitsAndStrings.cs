/*
 * Checks user-entered setpoints against per-device limits, turns preset and measured readings into
 * display strings, and validates function-generator settings (sine, triangle and rectangle
 * amplitude, offset, frequency, step time and slope), plus a few small helpers for script lines,
 * numeric up-down steps, bit conversion, time sums and a default INI file. Nearly every method
 * reads device data through the shared mDeviceInfo, keyed by device_index. The validators show a
 * MessageBox with a language string and return false, so the caller can refuse the value. Most
 * methods catch exceptions, log them with Debug.WriteLine and return a fallback: false, 0, "" or
 * NOT_SUPPORT.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.IO;


namespace Easy_Power
{
    partial class GlobalVar
    {
        /*
         *  Booth User Interface Value Check for a New Enter Value
         * 
         *      type:           user interface type
         *      new_value:      new interface value entered by user
         * 
         *      max_u:          maximum voltage
         *      min_u:          minimum voltage
         *      max_i:          maximum current
         *      min_i           minimum current
         * 
         */
        public static bool multi_check_limit_for_new_enter_value(int type, float new_value, int device_index)
        {
            // Stays true unless a checked bound fails, so types with no checks (4 to 6, 14 to 18)
            // and unknown types return true.
            bool check = true;

            // Any exception from the device queries or from showing a message goes to the catch,
            // which returns false, so the caller treats the value as rejected.
            try
            {
                float min_u = 0.0f;
                // These default bounds apply when the device has no limit support: zero up to 102
                // % of nominal. For example, a nominal of 80 V gives 80 * 102 / 100 = 81.6 V, so
                // 81.6 passes and 81.7 fails.
                float max_u = (mDeviceInfo.getNominalVoltage(device_index) * 102) / 100;

                float min_i = 0.0f;
                float max_i = (mDeviceInfo.getNominalCurrent(device_index) * 102) / 100;

                // Power and resistance get the same 102 % headroom but no lower bound, so their
                // cases test only the maximum.
                float max_power = (mDeviceInfo.getNominalPower(device_index) * 102) / 100;
                float max_resistance = (mDeviceInfo.getNominalResistanceMax(device_index) * 102) / 100;

                // The limit flag decides whether the device's own limits replace the 102 %
                // defaults.
                DeviceSupportFlag support_flag = mDeviceInfo.device_get_support_structure(device_index);
                bool limit_support = support_flag.limit;
                bool psb_negative_support = support_flag.psb_negative;

                /*
                 *  Support limit function? 
                 */
                if (limit_support)
                {
                    // With limit support the device-reported Umin/Umax, Imin/Imax, Pmax and Rmax
                    // replace the defaults completely, so the lower bound may be above zero.
                    min_u = mDeviceInfo.getUmin(device_index);
                    max_u = mDeviceInfo.getUmax(device_index);

                    min_i = mDeviceInfo.getImin(device_index);
                    max_i = mDeviceInfo.getImax(device_index);

                    max_power = mDeviceInfo.getPmax(device_index);
                    max_resistance = mDeviceInfo.getRmax(device_index);
                }

                // The sink bounds are read whether or not the limit flag is set. Only cases 9, 11
                // and 13 use them.
                float min_i_sink = mDeviceInfo.getImin_sink(device_index);
                float max_i_sink = mDeviceInfo.getImax_sink(device_index);
                float max_power_sink = mDeviceInfo.getPmax_sink(device_index);
                float max_resistance_sink = mDeviceInfo.getRmax_sink(device_index);

                //  Header string with device info
                String title_txt = get_header_device_info(device_index);

                //  Booth
                bool mIgnore = multi_ignore_this_case(type, device_index);
                // A case that multi_ignore_this_case marks for skipping returns false with no
                // dialog, so the caller cannot tell it apart from a rejected value by the result
                // alone.
                if (mIgnore)
                {
                    System.Diagnostics.Debug.WriteLine("### Global ### multi_check_limit_for_new_enter_value() ignore this case {0}", type);

                    return false;
                }

                // type says which quantity new_value holds. Each checked case compares it to the
                // matching bound and, on failure, shows a dialog with the unit, the limit value,
                // the limit kind, the error text and the device header.
                switch (type)
                {
                    case 0: //  Voltage Preset
                        // The comparison is strict: a value equal to the minimum or maximum
                        // passes, and only values beyond it fail.
                        if (min_u > new_value)
                        {
                            // Arguments in order: unit label, limit value as text, minimum or
                            // maximum label, error text, and the device header as title.
                            show_message_for_input_error_against_limit(GlobalVar.language_general_v,
                                min_u.ToString(), GlobalVar.language_general_limit_minimum, GlobalVar.language_general_error_smaller_limit_min, title_txt);
                            check = false;
                        }
                        // The minimum and maximum checks are separate ifs, so both run for every
                        // value, and each failure shows its own dialog.
                        if (max_u < new_value)
                        {
                            show_message_for_input_error_against_limit(GlobalVar.language_general_v,
                                max_u.ToString(), GlobalVar.language_general_limit_maximum, GlobalVar.language_general_error_greater_limit_max, title_txt);
                            check = false;
                        }
                        break;

                    case 1: //  Current Preset (Source Mode)
                        if (min_i > new_value)
                        {
                            // The ampere unit is passed as a literal rather than as a language
                            // string.
                            show_message_for_input_error_against_limit("A",
                                min_i.ToString(), GlobalVar.language_general_limit_minimum, GlobalVar.language_general_error_smaller_limit_min, title_txt);
                            check = false;
                        }
                        if (max_i < new_value)
                        {
                            show_message_for_input_error_against_limit("A",
                                max_i.ToString(), GlobalVar.language_general_limit_maximum, GlobalVar.language_general_error_greater_limit_max, title_txt);
                            check = false;
                        }
                        break;

                    case 2: //  Power Preset
                        // Power has only an upper bound here, so zero or negative entries pass.
                        if (max_power < new_value)
                        {
                            show_message_for_input_error_against_limit(GlobalVar.language_general_w,
                                max_power.ToString(), GlobalVar.language_general_limit_maximum, GlobalVar.language_general_error_greater_limit_max, title_txt);
                            check = false;
                        }
                        break;

                    case 3: //  Resistance Preset
                        if (max_resistance < new_value)
                        {
                            show_message_for_input_error_against_limit("Ω",
                                max_resistance.ToString(), GlobalVar.language_general_limit_maximum, GlobalVar.language_general_error_greater_limit_max, title_txt);
                            check = false;
                        }
                        break;

                    // Cases 4 to 6 accept any value and leave check true.
                    case 4: //  Over Function (Mode)
                        break;

                    case 5: //  Voltage Low Level (Only for UIR Mode)
                        break;

                    case 6: //  Voltage High Level (Only for UIR Mode)
                        break;

                    // Sink voltage is checked against the same min_u/max_u as the source voltage
                    // preset in case 0.
                    case 7: //  Voltage Preset (Sink Mode)
                        if (min_u > new_value)
                        {
                            show_message_for_input_error_against_limit(GlobalVar.language_general_v,
                                                            min_u.ToString(), GlobalVar.language_general_limit_minimum, GlobalVar.language_general_error_smaller_limit_min, title_txt);
                            check = false;
                        }
                        if (max_u < new_value)
                        {
                            show_message_for_input_error_against_limit(GlobalVar.language_general_v,
                                                            max_u.ToString(), GlobalVar.language_general_limit_maximum, GlobalVar.language_general_error_greater_limit_max, title_txt);
                            check = false;
                        }
                        break;
                    // Case 8 uses the source current bounds min_i/max_i, while case 9 below uses
                    // the sink bounds.
                    case 8: //  Current Preset (Sink Mode)
                        if (min_i > new_value)
                        {
                            show_message_for_input_error_against_limit("A",
                                 min_i.ToString(), GlobalVar.language_general_limit_minimum, GlobalVar.language_general_error_smaller_limit_min, title_txt);
                            check = false;
                        }
                        if (max_i < new_value)
                        {
                            show_message_for_input_error_against_limit("A",
                                max_i.ToString(), GlobalVar.language_general_limit_maximum, GlobalVar.language_general_error_greater_limit_max, title_txt);
                            check = false;
                        }
                        break;
                    // Compared with getImin_sink/getImax_sink, which were read without regard to
                    // the limit flag.
                    case 9: //  Current Preset (Sink Mode)
                        if (min_i_sink > new_value)
                        {
                            show_message_for_input_error_against_limit("A",
                                 min_i_sink.ToString(), GlobalVar.language_general_limit_minimum, GlobalVar.language_general_error_smaller_limit_min, title_txt);
                            check = false;
                        }
                        if (max_i_sink < new_value)
                        {
                            show_message_for_input_error_against_limit("A",
                                max_i_sink.ToString(), GlobalVar.language_general_limit_maximum, GlobalVar.language_general_error_greater_limit_max, title_txt);
                            check = false;
                        }
                        break;
                    // Case 10 compares against max_power (default or Pmax), while case 11 uses the
                    // sink power limit.
                    case 10: //  Power Preset (Sink Mode)
                        if (max_power < new_value)
                        {
                            show_message_for_input_error_against_limit(GlobalVar.language_general_w,
                                max_power.ToString(), GlobalVar.language_general_limit_maximum, GlobalVar.language_general_error_greater_limit_max, title_txt);
                            check = false;
                        }
                        break;

                    case 11: //  Power Preset (Sink Mode)
                        if (max_power_sink < new_value)
                        {
                            show_message_for_input_error_against_limit(GlobalVar.language_general_w,
                                max_power_sink.ToString(), GlobalVar.language_general_limit_maximum, GlobalVar.language_general_error_greater_limit_max, title_txt);
                            check = false;
                        }
                        break;

                    // Case 12 uses max_resistance, while case 13 uses the sink resistance limit.
                    case 12: //  Resistance Preset (Sink Mode)
                        if (max_resistance < new_value)
                        {
                            show_message_for_input_error_against_limit("Ω",
                                max_resistance.ToString(), GlobalVar.language_general_limit_maximum, GlobalVar.language_general_error_greater_limit_max, title_txt);
                            check = false;
                        }
                        break;

                    case 13: //  Resistance Preset (Sink Mode)
                        if (max_resistance_sink < new_value)
                        {
                            show_message_for_input_error_against_limit("Ω",
                                max_resistance_sink.ToString(), GlobalVar.language_general_limit_maximum, GlobalVar.language_general_error_greater_limit_max, title_txt);
                            check = false;
                        }
                        break;

                    // The limit-entry cases 14 to 18 accept any value unchecked.
                    case 14: //  Limit Minimum Voltage
                        break;

                    case 15: //  Limit Maximum Voltage
                        break;

                    case 16: //  Limit Minimum Voltage
                        break;

                    case 17: //  Limit Maximum Voltage
                        break;

                    case 18: //  Over Function (Protection)
                        break;

                    // An unknown type is only logged; check remains true, so the method returns
                    // true.
                    default:
                        System.Diagnostics.Debug.WriteLine("### Global ### multi_check_limit_for_new_enter_value() type error");
                        break;
                }
                return check;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### multi_check_limit_for_new_enter_value() exception!");
                return false;
            }
        }

        /*
         *  Check Time for EL3000B
         */
        public static bool fg_check_time_for_EL3000B_ms(double time1, double time2, double time3, double time4, int index)
        {
            // index 1 to 4 picks which of the four times is being edited. Any other index leaves
            // current_time at 0, which the zero check then rejects.
            double current_time = 0;

            if (1 == index) current_time = time1;
            if (2 == index) current_time = time2;
            if (3 == index) current_time = time3;
            if (4 == index) current_time = time4;

            double temp_time = current_time;
            float startF = Convert.ToSingle(temp_time);
            float time_ms_check_f = Convert.ToSingle(current_time);

            // One ceiling applies both to the edited time alone and to the sum of all four times.
            double max_time = 6000000;

            // A selected time of exactly zero is rejected with the generic out-of-range message.
            if (0 == current_time)
            {
                MessageBox.Show(GlobalVar.language_general_value_out_of_range);

                return false;
            }

            if (0 != current_time)
            {
                // The edited time alone must not exceed the ceiling.
                if (temp_time > max_time)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);

                    return false;
                }
            }

            // The sum includes the times that are not being edited. For example, t1 = 4,000,000
            // and t3 = 2,500,000 give 6,500,000, which is rejected even though each value fits on
            // its own.
            double all_time_add = time1 + time2 + time3 + time4;
            if (all_time_add > max_time)
            {
                MessageBox.Show(GlobalVar.language_general_value_out_of_range);

                return false;
            }
            return true;
        }

        //  Read bytes and convert to a character string
        public static string ASCII8ToString(Byte[] ASCIIData)
        {
            // ISO-8859-1 maps each byte 0 to 255 to the character with the same code, so every
            // byte becomes exactly one character.
            Encoding ISO = Encoding.GetEncoding("iso-8859-1");

            return ISO.GetString(ASCIIData);
        }

        /*  Get Command type from the line input
         *  
         *      0           source mode command
         *      1           sink mode command
         */
        public static int get_script_line_cmd_type(String cmd_line)
        {
            // Possible results: 0 for a source line, 1 for a sink line, 2 for a WAIT line, 999 for
            // a malformed line or an exception, and SCRIPT_CMD_EMPTY for an empty string.
            Int32 type = 0;

            try
            {
                // Only the exact empty string takes this path. A null line fails at the indexer
                // below, and the catch turns that into 999.
                if (cmd_line == "")
                {
                    System.Diagnostics.Debug.WriteLine("### Global ### get_script_line_cmd_type() empty line!");
                    return SCRIPT_CMD_EMPTY;
                }

                // The first character decides between source and sink unless the line is a WAIT
                // command.
                String first_digit = cmd_line[0].ToString();

                //  Select sink or source mode
                if (cmd_line.Contains("WAIT") || cmd_line.Contains("wait") || cmd_line.Contains("Wait"))
                {
                    type = 2;
                }
                else if (first_digit == "0")
                {
                    // A line starting with "0" is source type. Any other first character, even a
                    // space, gives type 1.
                    type = 0;
                }
                else type = 1;

                //  Check script command
                if (1 == type)
                {
                    // Only type 1 lines get the length check. A line of three characters or fewer,
                    // such as "1AB" or a single space, becomes 999, while type 0 lines of any
                    // length pass.
                    if (cmd_line.Length <= 3)
                    {
                        System.Diagnostics.Debug.WriteLine("### Global ### Wrong script SCPI command: " + cmd_line);
                        type = 999;
                    }
                }

                return type;
            }
            catch
            {
                // On the exception path a user-file error dialog is shown as well as the log
                // entry.
                System.Diagnostics.Debug.WriteLine("### Global ### get_script_line_cmd_type() exception!");
                MessageBox.Show(language_terminal_user_file_error);
                return 999;
            }
        }

        /// <summary>
        /// Finds the device's class ID in the parallel ClassId and ClassInfo arrays. It splits the
        /// matching ClassInfo entry on ';', splits its second field on ':' into the shared
        /// ClassInfo_HMI, and returns true only when the fourth of those fields is "1".
        /// </summary>
        public static bool is_it_HMI_external_flash(int device_index)
        {
            int classID = mDeviceInfo.getClassID(device_index);

            string device_class_id_str = null;
            string[] device_info_array;

            // The loop does not stop at a match, so if several entries have the same ID the last
            // one wins. ClassId entries that do not parse as integers are skipped.
            for (int i = 0; i < ClassId.Length; i++)
            {
                int class_id_temp = 0;

                device_class_id_str = null;

                device_info_array = new string[5];

                if (Int32.TryParse(ClassId[i], out class_id_temp))
                {
                    if (classID == class_id_temp)
                    {
                        device_class_id_str = ClassInfo[i];
                        device_info_array = device_class_id_str.Split(';');

                        // Writes the shared static ClassInfo_HMI, so later readers see this
                        // device's fields. If nothing matches, the array keeps what an earlier
                        // call left in it.
                        ClassInfo_HMI = device_info_array[1].Split(':');
                    }
                }
            }

            // This method has no try block, so an index or null exception here reaches the caller.
            String external_flash_value = ClassInfo_HMI[3];

            // Only the exact string "1" counts as true. Any other text, such as "01" or " 1",
            // gives false.
            if ("1" == external_flash_value) return true;
            return false;
        }

        /// <summary>
        /// Compares the lengths of the default decimal strings. Decimal keeps its scale, so 9.9 to
        /// 10.0 gives "9.9" (3) and "10.0" (4), and the result is true. A leading minus sign also
        /// counts toward the length.
        /// </summary>
        public static bool numeric_up_down_digit_increase(decimal previous_value, decimal next_value)
        {
            String next_value_str = next_value.ToString();
            String previous_value_str = previous_value.ToString();

            int next_length = next_value_str.Length;
            int previous_length = previous_value_str.Length;

            if (next_length > previous_length) return true;
            return false;
        }

        /// <summary>
        /// Mirror of the increase check. Going from 10.0 to 9.9 shortens the text from 4 to 3
        /// characters, so the result is true.
        /// </summary>
        public static bool numeric_up_down_digit_decrease(decimal previous_value, decimal next_value)
        {
            String next_value_str = next_value.ToString();
            String previous_value_str = previous_value.ToString();

            int next_length = next_value_str.Length;
            int previous_length = previous_value_str.Length;

            if (next_length < previous_length) return true;
            return false;
        }

        /// <summary>
        /// Returns the step for the digit at the caret as digit_value raised to digit_pos: a power
        /// of ten on the integer side, a power of 0.1 after the separator.
        /// </summary>
        public static decimal numeric_get_up_down_increment(String value_text, int terminal_caret_position)
        {
            // The start value of 1 is also the result when digit_pos stays 0 and on any exception.
            decimal result = decimal.One;
            Int32 digit_pos = 0;
            decimal digit_value = (decimal) 10;

            try
            {
                // The conversion serves only to check the text. Non-numeric text throws under the
                // current culture and goes to the catch, which returns 1.
                decimal temp_decimal = Convert.ToDecimal(value_text);
                int length = value_text.Length;
                String mStr = value_text;

                String find_str = ".";
                bool found_dot_str = mStr.Contains(".");

                //  In case of there is no "." this is depends system setting
                String find_str2 = ",";
                // If a comma is present, its position is used as the separator, even when the text
                // also contains a dot.
                bool found_dot_str2 = mStr.Contains(",");

                if (found_dot_str2)
                {
                    find_str = find_str2;
                    found_dot_str = found_dot_str2;
                }

                //  In some cases, there is no ",", "."
                //  It should be use length
                if (found_dot_str)
                {
                    // Positions are counted from the first separator. A leading minus sign counts
                    // as a character in these positions.
                    int index_dot = mStr.IndexOf(find_str);

                    // Caret 0 or 1 selects the leading digit. For "123.45" the separator is at 3,
                    // so digit_pos is 2 and the step is 100. For ".5" digit_pos is -1, the loop
                    // never runs and the result is 1.
                    if (0 == terminal_caret_position || 1 == terminal_caret_position)
                    {
                        digit_pos = index_dot - 1;
                        digit_value = (decimal) 10;
                    }
                    else if (terminal_caret_position > index_dot)
                    {
                        // Caret after the separator selects a fractional step. For "123.45", caret
                        // 5 gives 5 - 3 - 1 = 1, so 0.1; caret 6 gives 0.01; caret 4 gives 0, so
                        // 1.
                        digit_pos = terminal_caret_position - index_dot - 1;
                        digit_value = (decimal) 0.1;
                    }
                    else if (terminal_caret_position < index_dot)
                    {
                        // Caret before the separator: for "123.45", caret 2 gives 3 - 2 = 1, so a
                        // step of 10.
                        digit_pos = (index_dot) - terminal_caret_position;
                        digit_value = (decimal) 10;
                    }
                    else
                    {
                        // Caret exactly at the separator index gives the units step of 1.
                        digit_pos = 0;
                        digit_value = decimal.One;
                    }
                }
                else
                {
                    if (0 == terminal_caret_position || 1 == terminal_caret_position)
                    {
                        // With no separator, caret 0 or 1 selects the leading digit. For "1234",
                        // digit_pos is 3, so the step is 1000.
                        digit_pos = length - 1;
                        digit_value = (decimal) 10;
                    }
                    else if (terminal_caret_position > length)
                    {
                        // Caret past the end is only logged. digit_pos stays 0, so the step is 1.
                        System.Diagnostics.Debug.WriteLine("### Global ### terminal_get_up_down_increment() error!");
                    }
                    else if (terminal_caret_position < length)
                    {
                        // For "1234", caret 2 gives 4 - 2 = 2, so 100; caret 3 gives 10. Caret 4,
                        // equal to the length, falls to the else branch and gives 1.
                        digit_pos = (length) - terminal_caret_position;
                        digit_value = (decimal) 10;
                    }
                    else
                    {
                        digit_pos = 0;
                        digit_value = decimal.One;
                    }
                }

                // Repeated multiplication: digit_pos 2 with digit_value 0.1 gives 1 * 0.1 * 0.1 =
                // 0.01.
                for (int loop = 0; loop < digit_pos; loop++) result = result * digit_value;

                return result;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### numeric_get_up_down_increment() exception!");
                return result;
            }
        }

        //  Check resistance support with mode 
        public static bool resistance_support_and_UIR(int device_index)
        {
            try
            {
                //  Check UIR mode with resistance support or not
                DeviceSupportFlag support_flag = mDeviceInfo.device_get_support_structure(device_index);
                // Both the resistance support flag and getOperation_Mode must be true. An
                // exception gives false.
                bool resistance_support = support_flag.resistance;
                bool mode = mDeviceInfo.getOperation_Mode(device_index);

                if (resistance_support && mode) return true;

                return false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### resistance_support_and_UIR() exception!");
                return false;
            }
        }

        //  Convert float data type to uint32 one
        public static UInt32 en50530_sas_convert_float_to_uint32(float this_float)
        {
            // Returns the raw IEEE 754 bit pattern of the float, not its numeric value cast to an
            // integer. For example, 1.0f gives 0x3F800000. An exception gives 0.
            UInt32 result = 0x0;

            try
            {
                int loops = 4;
                Byte[] data = new Byte[loops];
                // GetBytes and ToUInt32 use the same platform byte order, so the round trip keeps
                // the bit pattern. All four bytes of the float are copied.
                Byte[] to_be_converted = BitConverter.GetBytes(this_float);

                for (int i = 0; i < loops; i++)
                    data[i] = to_be_converted[i];

                result = BitConverter.ToUInt32(data, 0);

                return result;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### en50530_sas_convert_float_to_uint32() exception!");
                return 0;
            }
        }

        //  Preset Current String
        public static string get_preset_current_psb_sink_string(int device_index)
        {
            // Returns "" if a device query or the formatter throws.
            String current_string = "";
            try
            {
                float nominal_current = mDeviceInfo.getNominalCurrent(device_index);
                float nominal_current_sink = mDeviceInfo.getPresetCurrent_sink(device_index);

                // The nominal current goes to the shared formatter along with the sink preset, so
                // sink presets are formatted against the same nominal as source values.
                current_string = get_string_with_right_digit_point(Output_Type.Current, nominal_current, nominal_current_sink);
                return current_string;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### get_preset_current_psb_sink_string() exception!");
                return current_string;
            }
        }

        public static string get_actual_current_psb_string(int device_index)
        {
            String current_string = "";
            try
            {
                //  Sink mode
                bool mode = mDeviceInfo.getOperation_Mode_sink(device_index);
                float nominal_current = mDeviceInfo.getNominalCurrent(device_index);
                float actual_current = mDeviceInfo.getActualCurrent(device_index);

                // In sink mode the reading's sign is flipped before formatting, so -12.5 shows as
                // 12.5 and 12.5 shows as -12.5. Source mode shows it unchanged.
                if (mode)
                {
                    float sink_current = actual_current * -1;
                    current_string = get_string_with_right_digit_point(Output_Type.Current, nominal_current, sink_current);
                }
                else
                {
                    current_string = get_string_with_right_digit_point(Output_Type.Current, nominal_current, actual_current);
                }

                return current_string;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### get_actual_current_psb_string() exception!");
                return current_string;
            }
        }

        public static string get_preset_power_psb_sink_string(int device_index)
        {
            String power_string = "";
            try
            {
                float nominal_power = mDeviceInfo.getNominalPower(device_index);

                float set_power_sink = mDeviceInfo.getPresetPower_sink(device_index);

                // Sink power preset, formatted against the device's nominal power. "" on
                // exception.
                power_string = get_string_with_right_digit_point(Output_Type.Power, nominal_power, set_power_sink);
                return power_string;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### get_preset_power_psb_sink_string() exception!");
                return power_string;
            }
        }

        public static string get_actual_power_psb_string(int device_index)
        {
            String power_string = "";

            try
            {
                //  Sink mode
                bool mode = mDeviceInfo.getOperation_Mode_sink(device_index);
                float nominal_power = mDeviceInfo.getNominalPower(device_index);
                float actual_power = mDeviceInfo.getActualPower(device_index);

                // Sink mode flips the sign of the actual power, the same way as the current string
                // above.
                if (mode)
                {
                    float sink_power = actual_power * -1;
                    power_string = get_string_with_right_digit_point(Output_Type.Power, nominal_power, sink_power);
                }
                else
                {
                    power_string = get_string_with_right_digit_point(Output_Type.Power, nominal_power, actual_power);
                }

                return power_string;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### get_actual_power_psb_string() exception!");
                return power_string;
            }
        }

        public static string get_preset_resistance_psb_sink_string(int device_index)
        {
            // NOT_SUPPORT is returned when the resistance flag is false, when getOperation_Mode is
            // false, or on an exception.
            String resistance_string = NOT_SUPPORT;

            try
            {
                //  Check Support Flag of Resistance (Sink)
                DeviceSupportFlag support_flag = mDeviceInfo.device_get_support_structure(device_index);
                bool resistance_support = support_flag.resistance;

                float nominal_resistance = mDeviceInfo.getNominalResistanceMax(device_index);

                if (resistance_support)
                {
                    // The sink preset is read only after the support flag check passes, and it is
                    // formatted only when getOperation_Mode is also true.
                    float set_resistance_sink = mDeviceInfo.getPresetResistance_sink(device_index);

                    if (mDeviceInfo.getOperation_Mode(device_index))
                    {
                        resistance_string = get_string_with_right_digit_point(Output_Type.Resistance, nominal_resistance, set_resistance_sink);
                    }
                }

                return resistance_string;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### get_preset_resistance_psb_sink_string() exception!");
                return resistance_string;
            }
        }

        public static string get_actual_resistance_psb_string(int device_index)
        {
            String resistance_string = NOT_SUPPORT;

            try
            {
                //  Check Support Flag of Resistance (Sink)
                DeviceSupportFlag support_flag = mDeviceInfo.device_get_support_structure(device_index);
                // Measured resistance uses the resistance_actual flag, not the resistance flag
                // used for presets.
                bool resistance_support = support_flag.resistance_actual;

                float nominal_resistance = mDeviceInfo.getNominalResistanceMax(device_index);

                if (resistance_support)
                {
                    //  Only UIR mode can support this function
                    if (mDeviceInfo.getOperation_Mode(device_index))
                    {
                        float actual_voltage = mDeviceInfo.getActualVoltage(device_index);
                        float preset_voltage = mDeviceInfo.getPresetVoltage(device_index);
                        float actual_current = mDeviceInfo.getActualCurrent(device_index);
                        float actual_resistance = 0;

                        // Zero current gives the INFINITE text instead of a division. A float
                        // division by zero would give Infinity or NaN rather than throw.
                        if (0 == actual_current) resistance_string = INFINITE;
                        else
                        {
                            //  Sink mode
                            bool mode = mDeviceInfo.getOperation_Mode_sink(device_index);

                            //  Sink mode and Preset Voltage
                            if (mode)
                            {
                                // Sink mode: with a nonzero preset at or below the measured
                                // voltage, only the part above the preset counts. For example, 50
                                // V measured, 40 V preset and 2 A give (50 - 40) / 2 = 5.
                                // Otherwise the plain ratio is used: 50 / 2 = 25.
                                if (0 != preset_voltage && preset_voltage <= actual_voltage)
                                    actual_resistance = ((actual_voltage - preset_voltage) / actual_current);
                                else
                                    actual_resistance = (actual_voltage / actual_current);
                            }
                            else
                            {
                                // Source mode: with a nonzero preset at or above the measured
                                // voltage, the gap below the preset is used. For example, 40 V
                                // preset, 30 V measured and 2 A give (40 - 30) / 2 = 5. Otherwise
                                // the result is V / I.
                                if (0 != preset_voltage && actual_voltage <= preset_voltage)
                                    actual_resistance = ((preset_voltage - actual_voltage) / actual_current);
                                else
                                    actual_resistance = (actual_voltage / actual_current);
                            }

                            // Formatted as Resistance_Actual, unlike get_actual_resistance_string,
                            // which uses Resistance.
                            resistance_string = get_string_with_right_digit_point(Output_Type.Resistance_Actual, nominal_resistance, actual_resistance);
                        }
                    }
                }

                return resistance_string;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### get_actual_resistance_psb_string() exception!");
                return resistance_string;
            }
        }

        public static string get_preset_voltage_string(int device_index)
        {
            String voltage_string = "";

            try
            {
                float nominal_voltage = mDeviceInfo.getNominalVoltage(device_index);
                float set_voltage = mDeviceInfo.getPresetVoltage(device_index);

                // Preset voltage formatted against nominal voltage. "" on exception.
                voltage_string = get_string_with_right_digit_point(Output_Type.Voltage, nominal_voltage, set_voltage);
                return voltage_string;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### get_preset_voltage_string() exception!");
                return voltage_string;
            }
        }

        public static string get_actual_voltage_string(int device_index)
        {
            String voltage_string = "";

            try
            {
                float nominal_voltage = mDeviceInfo.getNominalVoltage(device_index);
                float actual_voltage = mDeviceInfo.getActualVoltage(device_index);

                // Measured voltage formatted with the same nominal reference as the preset, so
                // both share one format.
                voltage_string = get_string_with_right_digit_point(Output_Type.Voltage, nominal_voltage, actual_voltage);
                return voltage_string;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### get_actual_voltage_string() exception!");
                return voltage_string;
            }
        }

        public static string get_preset_current_string(int device_index)
        {
            String current_string = "";
            try
            {
                float nominal_current = mDeviceInfo.getNominalCurrent(device_index);
                float nominal_current_preset = mDeviceInfo.getPresetCurrent(device_index);

                // Source-side current preset, formatted against nominal current. Unlike the PSB
                // variant, no sign handling is done.
                current_string = get_string_with_right_digit_point(Output_Type.Current, nominal_current, nominal_current_preset);
                
                return current_string;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### get_preset_current_string() exception!");
                return current_string;
            }
        }

        public static string get_actual_current_string(int device_index)
        {
            String current_string = "";
            try
            {
                float nominal_current = mDeviceInfo.getNominalCurrent(device_index);
                float actual_current = mDeviceInfo.getActualCurrent(device_index);

                // Measured current shown as read, with no sign flip, unlike
                // get_actual_current_psb_string.
                current_string = get_string_with_right_digit_point(Output_Type.Current, nominal_current, actual_current);
                return current_string;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### get_actual_current_string() exception!");
                return current_string;
            }
        }

        public static string get_preset_power_string(int device_index)
        {
            String power_string = "";

            try
            {
                float nominal_power = mDeviceInfo.getNominalPower(device_index);
                float set_power = mDeviceInfo.getPresetPower(device_index);

                // Source-side power preset formatted against nominal power. "" on exception.
                power_string = get_string_with_right_digit_point(Output_Type.Power, nominal_power, set_power);
                return power_string;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### get_preset_power_string() exception!");
                return power_string;
            }
        }

        public static string get_actual_power_string(int device_index)
        {
            String power_string = "";

            try
            {
                float nominal_power = mDeviceInfo.getNominalPower(device_index);
                float actual_power = mDeviceInfo.getActualPower(device_index);

                // Measured power shown as read, with no sign change.
                power_string = get_string_with_right_digit_point(Output_Type.Power, nominal_power, actual_power);
                return power_string;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### get_actual_power_string() exception!");
                return power_string;
            }
        }

        public static string get_preset_resistance_string(int device_index)
        {
            String resistance_string = NOT_SUPPORT;

            try
            {
                //  Check Support Flag of Resistance
                DeviceSupportFlag support_flag = mDeviceInfo.device_get_support_structure(device_index);
                bool resistance_support = support_flag.resistance;

                float nominal_resistance = mDeviceInfo.getNominalResistanceMax(device_index);
                // The preset is read before the flag check, so a query failure here returns
                // NOT_SUPPORT even for a device without resistance support.
                float set_resistance = mDeviceInfo.getPresetResistance(device_index);

                if (resistance_support)
                {
                    if (mDeviceInfo.getOperation_Mode(device_index))
                    {
                        // Formatted only when both the support flag and getOperation_Mode are
                        // true.
                        resistance_string = get_string_with_right_digit_point(Output_Type.Resistance, nominal_resistance, set_resistance);
                    }
                }

                return resistance_string;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### get_preset_resistance_string() exception!");
                return resistance_string;
            }
        }

        public static string get_actual_resistance_string(int device_index)
        {
            String resistance_string = NOT_SUPPORT;

            try
            {
                //  Check Support Flag of Resistance
                DeviceSupportFlag support_flag = mDeviceInfo.device_get_support_structure(device_index);
                bool resistance_support = support_flag.resistance_actual;

                float nominal_resistance = mDeviceInfo.getNominalResistanceMax(device_index);

                if (resistance_support)
                {
                    //  Only UIR mode can support this function
                    if (mDeviceInfo.getOperation_Mode(device_index))
                    {
                        float actual_voltage = mDeviceInfo.getActualVoltage(device_index);
                        float actual_current = mDeviceInfo.getActualCurrent(device_index);

                        // Zero current shows INFINITE. Any other current gives plain V / I: 24 V
                        // at 2 A gives 12.
                        if (0 == actual_current) resistance_string = INFINITE;
                        else
                        {
                            float actual_resistance = (actual_voltage / actual_current);
                            resistance_string = get_string_with_right_digit_point(Output_Type.Resistance, nominal_resistance, actual_resistance);
                        }
                    }
                }

                return resistance_string;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### get_actual_resistance_string() exception!");
                return resistance_string;
            }
        }

        /*
         *  Total Seconds, Concert (Hour & Min & Sec => seconds)
         */
        public static int calculate_total_seconds(int hour, int min, int sec)
        {
            int total_seconds = 0;

            try
            {
                // Hours, minutes and seconds are added as given, with no range check. For example,
                // 1 h 2 min 3 s gives 3600 + 120 + 3 = 3723.
                total_seconds = hour * 60 * 60;
                total_seconds += (min * 60);
                total_seconds += (sec);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### calculate_total_seconds() exception!");
            }

            return total_seconds;
        }

        /* 
         *  Create INI Config File
         */
        public static void fg_battery_options_create_ini_with_default_setting(string file_path_name)
        {
            // Each section has the same layout: header, empty Logging_Path, a 500 ms interval,
            // overwrite enabled, and a blank separator line.
            string [] sec_static = {
                                        "[Battery_Static]",
                                        "Logging_Path=",
                                        "Logging_Interval_MS=500",
                                        "Logging_File_Overwrite=1",
                                        ""
                                   };
            string [] sec_dynamic = {
                                        "[Battery_Dynamic]",
                                        "Logging_Path=",
                                        "Logging_Interval_MS=500",
                                        "Logging_File_Overwrite=1",
                                        ""
                                    };
            string [] sec_static_charge = {
                                        "[Battery_Static_Charge]",
                                        "Logging_Path=",
                                        "Logging_Interval_MS=500",
                                        "Logging_File_Overwrite=1",
                                        ""
                                   };
            string [] sec_dynamic_test = {
                                        "[Battery_Dynamic_Test]",
                                        "Logging_Path=",
                                        "Logging_Interval_MS=500",
                                        "Logging_File_Overwrite=1",
                                        ""
                                    };

            try
            {
                // Makes sure the battery_ini folder under USER_PUBLIC_DOC exists. A failure is
                // only logged, and the file write below is still attempted at file_path_name,
                // which need not be inside this folder.
                string ini_folder_path = GlobalVar.USER_PUBLIC_DOC + "\\function_gen\\battery_ini";
                if (!Directory.Exists(ini_folder_path))
                {
                    DirectoryInfo di1 = Directory.CreateDirectory(ini_folder_path);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("### Global ### ini_folder_path exception! {0}", e.ToString());
            }

            try
            {
                // File.Create creates the file or truncates it to zero length. Disposing it
                // releases the handle before the StreamWriter opens the same path, which
                // overwrites any existing content.
                File.Create(file_path_name).Dispose();
                using (TextWriter tw = new StreamWriter(file_path_name))
                {
                    // Sections are written in a fixed order: static, dynamic, static charge,
                    // dynamic test. Each ends with its blank line.
                    tw.WriteLine(sec_static[0]);
                    tw.WriteLine(sec_static[1]);
                    tw.WriteLine(sec_static[2]);
                    tw.WriteLine(sec_static[3]);
                    tw.WriteLine(sec_static[4]);

                    tw.WriteLine(sec_dynamic[0]);
                    tw.WriteLine(sec_dynamic[1]);
                    tw.WriteLine(sec_dynamic[2]);
                    tw.WriteLine(sec_dynamic[3]);
                    tw.WriteLine(sec_dynamic[4]);

                    tw.WriteLine(sec_static_charge[0]);
                    tw.WriteLine(sec_static_charge[1]);
                    tw.WriteLine(sec_static_charge[2]);
                    tw.WriteLine(sec_static_charge[3]);
                    tw.WriteLine(sec_static_charge[4]);

                    tw.WriteLine(sec_dynamic_test[0]);
                    tw.WriteLine(sec_dynamic_test[1]);
                    tw.WriteLine(sec_dynamic_test[2]);
                    tw.WriteLine(sec_dynamic_test[3]);
                    tw.WriteLine(sec_dynamic_test[4]);

                    tw.Close();
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_battery_options_create_ini_with_default_setting() exception!");
            }
        }

        public static bool fg_sine_check_amplitude(float amplitude, float fg_nominal, bool fg_psb_negative_support, FGArbitraryParameters sine_struct)
        {
            float amplitude_limit = 0;

            try
            {
                // Half of nominal is the amplitude ceiling in U mode only.
                amplitude_limit = (fg_nominal / 2);

                //  Source mode
                if (!sine_struct.mode_u)
                {
                    // When mode_u is false, amplitude may reach the full nominal, and offset plus
                    // or minus amplitude must stay within ±nominal.
                    if (amplitude > fg_nominal)
                    {
                        MessageBox.Show(language_general_value_out_of_range);

                        return false;
                    }

                    // With nominal 80 and amplitude 30, offset 60 gives a peak of 90, which is
                    // rejected, and offset -60 gives a trough of -90, which is also rejected.
                    // Offset 40 passes with a 70 peak and a 10 trough.
                    if ((amplitude + sine_struct.startOffset) > fg_nominal || ((sine_struct.startOffset - amplitude) < -fg_nominal))
                    {
                        MessageBox.Show(language_fg_outOfRangeErr_offset_amp);
                        return false;
                    }
                }
                else
                {
                    // In U mode the amplitude may be at most half of nominal: 40 for a nominal of
                    // 80.
                    if (amplitude > amplitude_limit)
                    {
                        MessageBox.Show(language_fg_greaterErr_amp_nom50);
                        return false;
                    }

                    // Peak = amplitude + stored offset must not exceed nominal: amplitude 30 with
                    // offset 60 fails against 80.
                    if ((amplitude + sine_struct.startOffset) > fg_nominal)
                    {
                        MessageBox.Show(language_fg_greaterErr_ampPlusOff_nom);
                        return false;
                    }

                    if (amplitude > sine_struct.startOffset)
                    {
                        float temp_amplitude = amplitude;

                        if ((amplitude + temp_amplitude) > fg_nominal)
                        {
                            MessageBox.Show(language_fg_greaterErr_startAmp_offset);
                            return false;
                        }
                    }

                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_sine_check_amplitude() exception!");
                return false;
            }
        }

        public static bool fg_sine_check_offset(float offset, float fg_nominal, bool fg_psb_negative_support, FGArbitraryParameters sine_struct)
        {
            float min = 0;
            float max = 0;

            try
            {
                //  Source mode
                if (fg_psb_negative_support && !sine_struct.mode_u)
                {
                    // With negative support and mode_u false, offset must lie in [amp - nominal,
                    // nominal - amp]. For nominal 80 and stored amplitude 30, that range is [-50,
                    // 50]. The amplitude comes from sine_struct, not from a parameter.
                    min = sine_struct.startAmplitude - fg_nominal;
                    max = fg_nominal - sine_struct.startAmplitude;

                    if (offset < min || offset > max)
                    {
                        MessageBox.Show(language_fg_outOfRangeErr_offset_amp);
                        return false;
                    }
                }
                else
                {
                    // Otherwise offset must lie in [amp, nominal - amp], which keeps the trough at
                    // or above zero and the peak at or below nominal. For 80 and 30 that range is
                    // [30, 50]. If the amplitude is above half of nominal, for example 50, the
                    // range is [50, 30] and every offset fails one of the two checks.
                    min = sine_struct.startAmplitude;
                    max = fg_nominal - sine_struct.startAmplitude;

                    if (offset < min)
                    {
                        MessageBox.Show(language_fg_smallerErr_offset_amp);
                        return false;
                    }

                    if (offset > max)
                    {
                        MessageBox.Show(language_fg_greaterErr_offset_nomAmpDiff);
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_sine_check_offset() exception!");
                return false;
            }
        }

        public static bool fg_sine_check_frequency(float frequence)
        {
            try
            {
                // Valid frequencies run from 1 to 10000 inclusive: 10000 passes, 10000.5 and 0.5
                // fail.
                if (frequence > 10000)
                {
                    MessageBox.Show(language_fg_greaterErr_freq_10000);
                    return false;
                }

                if (frequence < 1)
                {
                    MessageBox.Show(language_fg_smallerErr_freq_1);
                    return false;
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_sine_check_frequency() exception!");
                return false;
            }
        }

        public static bool fg_triangle_check_amplitude_offset(float amplitude, float offset, float fg_nominal, bool fg_psb_negative_support, bool fg_triangle_mode_u)
        {
            try
            {
                /*
                 *  Source mode with negative support
                 */
                if (fg_psb_negative_support && !fg_triangle_mode_u)
                {
                    // With negative support and mode_u false: offset within ±nominal, amplitude up
                    // to twice nominal, and amplitude + offset at most nominal. For nominal 80,
                    // offset -40 with amplitude 100 reaches 60 and passes.
                    if (offset > fg_nominal || offset < -fg_nominal)
                    {
                        MessageBox.Show(language_fg_outOfRangeErr_offset_amp);
                        return false;
                    }

                    if (amplitude > (fg_nominal * 2))
                    {
                        MessageBox.Show(language_fg_outOfRangeErr_offset_amp);
                        return false;
                    }

                    if ((amplitude + offset) > fg_nominal)
                    {
                        MessageBox.Show(language_fg_outOfRangeErr_offset_amp);
                        return false;
                    }
                }
                else
                {
                    // In every other combination only amplitude + offset is checked against
                    // nominal.
                    if ((amplitude + offset) > fg_nominal)
                    {
                        MessageBox.Show(language_fg_greaterErr_ampPlusOff_nom);
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_triangle_check_amplitude_offset() exception!");
                return false;
            }
        }

        public static bool fg_triangle_check_sequence_time(double time, int time_index, float fg_nominal, float fg_minimum_time_ms, int device_index, FGArbitraryParameters[] triangle_struct_array)
        {
            try
            {
                double current_time_temp = time;
                // 36000 multiplied by 1000, matching the 1 to 36000 range in milliseconds that the
                // slope check divides back to seconds.
                double max_time = 36000 * 1000;

                float temp_time = Convert.ToSingle( current_time_temp );
                float time_ms_check_f = Convert.ToSingle(time);

                bool slope_support = false;

                float startF = 0;
                float endF = 0;
                
                bool slope_pass = true;

                /*
                 *  EL3000 time2 EL3000 time 1
                 */
                if ( GlobalVar.CLASS_ID_EL3000B == mDeviceInfo.getClassID(device_index) )
                {
                    // EL3000B devices use the two stored step times as t1 and t3, with t2 and t4
                    // fixed at 0. The time being edited replaces its own slot before the four-time
                    // check.
                    double t1 = triangle_struct_array[ 0 ].time;
                    double t2 = 0;
                    double t3 = triangle_struct_array[ 1 ].time;
                    double t4 = 0;

                    int index = time_index;
                    if ( 1 == time_index ) t1 = time;
                    if ( 2 == time_index )
                    {
                        t3 = time;
                        // Edit index 2 is mapped to 3 so that fg_check_time_for_EL3000B_ms picks
                        // t3. For example, struct[0].time 1000 and a new time of 1500 check 1500
                        // alone and the sum 2500 against its ceiling.
                        index = 3;
                    }

                    slope_pass = fg_check_time_for_EL3000B_ms( t1, t2, t3, t4, index );
                    return slope_pass;
                }

                //  Check minimum value
                if (0 == time)
                {
                    // For all other devices, zero, anything above max_time, and anything below the
                    // device's minimum step time are rejected, in that order.
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                //  Check time between 1 - 36000
                if (time > max_time)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                //  Check support or not for minimum ms time
                if (time_ms_check_f < fg_minimum_time_ms)
                {
                    MessageBox.Show(language_general_value_out_of_range);
                    return false;
                }

                if (1 == time_index)
                {
                    // Step 1 rises from offset to offset + amplitude, and step 2 falls back again.
                    // Both use the new time in the slope check. For offset 10, amplitude 20 and
                    // 1000 ms, the change is 20 per second.
                    startF = triangle_struct_array[0].startOffset;
                    endF = (triangle_struct_array[0].startOffset + triangle_struct_array[0].startAmplitude);
                    slope_pass = fg_check_offset_slope_start_end_with_time(startF, endF, time_ms_check_f, fg_nominal, device_index);
                }
                else if (2 == time_index)
                {
                    startF = (triangle_struct_array[0].startOffset + triangle_struct_array[0].startAmplitude);
                    endF = (triangle_struct_array[0].startOffset);
                    slope_pass = fg_check_offset_slope_start_end_with_time(startF, endF, time_ms_check_f, fg_nominal, device_index);
                }

                // A time_index other than 1 or 2 leaves slope_pass true, so only the range checks
                // apply.
                if (!slope_pass) return false;
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_triangle_check_sequence_time() exception!");
                return false;
            }
        }

        public static bool fg_check_slope_start_end_with_time(float start_f, float end_f, float time_f, float fg_nominal, int device_index)
        {
            float start_end_f = 0;
            // The required rate is nominal times FG_NOMINAL_RATIO, per second, because time_f is
            // divided by 1000 below.
            float min_ratio = (fg_nominal) * FG_NOMINAL_RATIO;
            float actual_ratio = 0;

            float time_s = time_f / 1000;

            // The EL3000B check runs before the try, so an exception from getClassID reaches the
            // caller.
            if (GlobalVar.CLASS_ID_EL3000B == mDeviceInfo.getClassID(device_index)) return true;

            try
            {
                // Equal start and end values have no slope and always pass.
                if (start_f == end_f) return true;

                if (start_f > end_f) start_end_f = start_f - end_f;
                else start_end_f = end_f - start_f;

                // Rate = |end - start| / seconds. Start 0, end 40 and 2000 ms give 20 per second,
                // which fails if that is below nominal * FG_NOMINAL_RATIO. A zero time gives
                // infinity in float division and passes.
                actual_ratio = start_end_f / time_s;
                if (actual_ratio < min_ratio)
                {
                    MessageBox.Show(language_fg_nominal_slope_err);
                    return false;
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_check_slope_start_end_with_time() exception!");
                return false;
            }
        }

        public static bool fg_check_offset_slope_start_end_with_time(float start_f, float end_f, float time_f, float fg_nominal, int device_index)
        {
            float start_end_f = 0;
            float min_ratio = (fg_nominal) * FG_NOMINAL_RATIO;
            float actual_ratio = 0;

            float time_s = time_f / 1000;

            /*
             *  dC Loaded dynamic support slope check disable function
             */
            bool dc_slope_check_timeout = mDeviceInfo.get_dc_slope_check_disable(device_index);
            // A device that reports slope checking disabled passes at once. This and the EL3000B
            // test run outside the try, so their exceptions reach the caller.
            if (dc_slope_check_timeout) return true;

            //  EL3000B
            if (GlobalVar.CLASS_ID_EL3000B == mDeviceInfo.getClassID(device_index)) return true;

            try
            {
                if (start_f == end_f) return true;

                if (start_f > end_f) start_end_f = start_f - end_f;
                else start_end_f = end_f - start_f;

                // Same rate rule as fg_check_slope_start_end_with_time: the absolute change
                // divided by seconds must reach nominal * FG_NOMINAL_RATIO.
                actual_ratio = start_end_f / time_s;
                if (actual_ratio < min_ratio)
                {
                    MessageBox.Show(language_fg_nominal_slope_err);
                    return false;
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_check_offset_slope_start_end_with_time() exception!");
                return false;
            }
        }

        public static bool fg_rectangle_check_amplitude_offset(float amplitude, float offset, float fg_nominal, bool fg_psb_negative_support, bool fg_rectangle_mode_u)
        {
            try
            {
                /*
                 * Source mode with negative support
                 */
                if (fg_psb_negative_support && !fg_rectangle_mode_u)
                {
                    // Same rules as the triangle check. With negative support and mode_u false,
                    // offset stays within ±nominal, amplitude up to twice nominal, and amplitude +
                    // offset at most nominal.
                    if (offset > fg_nominal || offset < -fg_nominal)
                    {
                        MessageBox.Show(language_fg_outOfRangeErr_offset_amp);
                        return false;
                    }

                    if (amplitude > (fg_nominal * 2))
                    {
                        MessageBox.Show(language_fg_outOfRangeErr_offset_amp);
                        return false;
                    }

                    if ((amplitude + offset) > fg_nominal)
                    {
                        MessageBox.Show(language_fg_outOfRangeErr_offset_amp);
                        return false;
                    }
                }
                else
                {
                    // In every other combination only amplitude + offset is checked against
                    // nominal. With nominal 80, amplitude 50 and offset 40, the sum of 90 is
                    // rejected.
                    if ((amplitude + offset) > fg_nominal)
                    {
                        MessageBox.Show(language_fg_greaterErr_ampPlusOff_nom);
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Global ### fg_rectangle_check_amplitude_offset() exception!");
                return false;
            }
        }
    }
}
