/*
 * Provides shared static helpers for the application: scaling between device register values and
 * engineering units, building and checking hex byte frames with a Modbus CRC, reading per-class
 * fields from the parallel ClassId and ClassInfo_Support tables, formatting numbers, dates and
 * durations, and turning device state words into error text. Most helpers read shared GlobalVar
 * state such as mDeviceInfo, the class tables, the decimal-point strings and the language strings,
 * so that state has to be filled before they are called. The error helpers read getDeviceState
 * and, for set detection flags, send follow-up commands through mDeviceInfo.sendMOBUSCommand on
 * the calling thread. Nearly every method catches its own exceptions, writes a Debug line and
 * returns a fallback value instead of throwing. The zip extractor and the sleep loop call
 * Application.DoEvents so the Windows Forms UI keeps responding during long work.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Threading;
using System.Management;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Diagnostics;
using Microsoft.Win32;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using System.Net.NetworkInformation;
using System.IO.Ports;

namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// Fills slots 0 to 54 of calib_data_type_uint16_710 with fixed true or false flags indexed
        /// by profile offset. Slot 0 is true, and slots 1 to 35 repeat the pattern false, false,
        /// true, true, true in seven groups of five. The array must already exist with at least 55
        /// entries. An index out of range stops the run in the catch, which only logs, so every
        /// slot after the failing one keeps its old value.
        /// </summary>
        public static void set_calib_data_type_710()
        {
            try
            {
                GlobalVar.calib_data_type_uint16_710[0] = true;
                GlobalVar.calib_data_type_uint16_710[1] = false;
                GlobalVar.calib_data_type_uint16_710[2] = false;
                GlobalVar.calib_data_type_uint16_710[3] = true;
                GlobalVar.calib_data_type_uint16_710[4] = true;
                GlobalVar.calib_data_type_uint16_710[5] = true;
                GlobalVar.calib_data_type_uint16_710[6] = false;
                GlobalVar.calib_data_type_uint16_710[7] = false;
                GlobalVar.calib_data_type_uint16_710[8] = true;
                GlobalVar.calib_data_type_uint16_710[9] = true;
                GlobalVar.calib_data_type_uint16_710[10] = true;
                GlobalVar.calib_data_type_uint16_710[11] = false;
                GlobalVar.calib_data_type_uint16_710[12] = false;
                GlobalVar.calib_data_type_uint16_710[13] = true;
                GlobalVar.calib_data_type_uint16_710[14] = true;
                GlobalVar.calib_data_type_uint16_710[15] = true;
                GlobalVar.calib_data_type_uint16_710[16] = false;
                GlobalVar.calib_data_type_uint16_710[17] = false;
                GlobalVar.calib_data_type_uint16_710[18] = true;
                GlobalVar.calib_data_type_uint16_710[19] = true;
                GlobalVar.calib_data_type_uint16_710[20] = true;
                GlobalVar.calib_data_type_uint16_710[21] = false;
                GlobalVar.calib_data_type_uint16_710[22] = false;
                GlobalVar.calib_data_type_uint16_710[23] = true;
                GlobalVar.calib_data_type_uint16_710[24] = true;
                GlobalVar.calib_data_type_uint16_710[25] = true;
                GlobalVar.calib_data_type_uint16_710[26] = false;
                GlobalVar.calib_data_type_uint16_710[27] = false;
                GlobalVar.calib_data_type_uint16_710[28] = true;
                GlobalVar.calib_data_type_uint16_710[29] = true;
                GlobalVar.calib_data_type_uint16_710[30] = true;
                GlobalVar.calib_data_type_uint16_710[31] = false;
                GlobalVar.calib_data_type_uint16_710[32] = false;
                GlobalVar.calib_data_type_uint16_710[33] = true;
                GlobalVar.calib_data_type_uint16_710[34] = true;
                GlobalVar.calib_data_type_uint16_710[35] = true;
                GlobalVar.calib_data_type_uint16_710[36] = false;
                // From here on some slots are addressed through PROFILE_OFFSET_* constants instead
                // of literals; the writes happen in order, so if a named offset coincides with
                // another index the later assignment decides that slot.
                GlobalVar.calib_data_type_uint16_710[GlobalVar.PROFILE_OFFSET_OCD_EVENT] = false;
                GlobalVar.calib_data_type_uint16_710[GlobalVar.PROFILE_OFFSET_OPD_EVENT] = true;
                GlobalVar.calib_data_type_uint16_710[GlobalVar.PROFILE_OFFSET_OCP_LOAD_EVENT] = true;
                GlobalVar.calib_data_type_uint16_710[GlobalVar.PROFILE_OFFSET_OPP_LOAD_EVENT] = true;
                GlobalVar.calib_data_type_uint16_710[41] = false;
                GlobalVar.calib_data_type_uint16_710[GlobalVar.PROFILE_OFFSET_OCD_LOAD_EVENT] = false;
                GlobalVar.calib_data_type_uint16_710[GlobalVar.PROFILE_OFFSET_OPD_LOAD_EVENT] = true;
                GlobalVar.calib_data_type_uint16_710[GlobalVar.PROFILE_OFFSET_PROFILE_1] = true;
                GlobalVar.calib_data_type_uint16_710[45] = false;
                GlobalVar.calib_data_type_uint16_710[GlobalVar.PROFILE_OFFSET_POWER_ON] = false;
                GlobalVar.calib_data_type_uint16_710[47] = false;
                GlobalVar.calib_data_type_uint16_710[48] = true;
                GlobalVar.calib_data_type_uint16_710[49] = true;
                GlobalVar.calib_data_type_uint16_710[50] = false;
                GlobalVar.calib_data_type_uint16_710[51] = false;
                GlobalVar.calib_data_type_uint16_710[52] = false;
                GlobalVar.calib_data_type_uint16_710[53] = true;
                GlobalVar.calib_data_type_uint16_710[54] = true;
            }
            catch
            {
                Debug.WriteLine("### Global ### set_calib_data_type_710() exception!");
            }
        }

        /// <summary>
        /// Maps a class id to a 1-based position in list_device_icon_name by searching for the
        /// first name that contains the id's decimal text. A return of 0 means no name matched, and
        /// a match at list index i returns i + 1. Matching is by substring, so list order matters:
        /// with names {"class_12", "class_2"} and class_id 2, the first entry already contains "2"
        /// and the result is 1.
        /// </summary>
        public static int get_image_index_by_class_id(int class_id)
        {
            int result = 0;
            string id = class_id.ToString();

            for (int i=0; i<list_device_icon_name.Count; i++)
            {
                if (list_device_icon_name[i].Contains(id))
                {
                    result = i + 1;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Computes the Modbus CRC-16 over the first len bytes, starting from 0xFFFF and using the
        /// reflected polynomial 0xA001, and writes the result into data[len] and data[len + 1]. The
        /// buffer must hold at least len + 2 bytes. The return value is the new frame length, so a
        /// 6-byte request in an 8-byte array returns 8.
        /// </summary>
        public static int modbus_crc16(byte[] data, int len)
        {
            int pos;
            int i;
            UInt16 crc = 0xFFFF;
            UInt16 polynom = 0xA001;

            for (pos = 0; pos < len; pos++)
            {
                // Each byte is XORed into the low end of the register and shifted out to the right
                // one bit at a time. This is the reflected form of the algorithm, so neither the
                // input nor the output needs bit reversal.
                crc ^= data[pos];
                for (i = 0; i < 8; i++)
                {
                    if ((crc & 1) != 0)
                        crc = (UInt16)((crc >> 1) ^ polynom);
                    else
                        crc >>= 1;
                }
            }
            // The low byte is stored first, which is the order Modbus RTU frames use for the CRC.
            data[len] = (byte)(crc);
            data[len + 1] = (byte)(crc >> 8);

            return (len + 2);
        }

        /// <summary>
        /// Converts a raw register value back to engineering units, with 52428 standing for the
        /// full nominal value. For example, nominal 80 and register 26214 give 80 × 0.5 = 40.
        /// Register values above 52428 give more than nominal, up to 65535, which is about 1.25 ×
        /// nominal.
        /// </summary>
        public static double PercentValueToRealValue(UInt16 aPercentValue, double aNominalDeviceValue)
        {
            return aNominalDeviceValue * (aPercentValue / 52428.0);
        }

        public static bool is_it_german_decimal()
        {
            try
            {
                double temp = 0;
                temp = System.Convert.ToDouble("3,24");
                if (324 == temp)
                    return false;
                else
                    return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### is_it_german_decimal() exception!");
                return true;
            }
        }

        /// <summary>
        /// Inverse of PercentValueToRealValue: scales a real value so that the nominal value maps
        /// to 52428, rounding to nearest by adding 0.5 before truncating. A zero nominal returns 0
        /// rather than dividing by zero. For example, with nominal 80, a real value of 40 gives 40
        /// × 52428 / 80 + 0.5 = 26214.5, which truncates to 26214.
        /// </summary>
        public static UInt16 RealValueToPercentValue(double aRealValue, double aNominalDeviceValue)
        {
            if (0 == aNominalDeviceValue)
            {
                Debug.WriteLine("### Global ### Nominal value = 0!!");
                return 0;
            }

            // The ceiling is 125 % of nominal because 1.25 × 52428 = 65535, the largest UInt16.
            // With nominal 80 the limit is 100, so 100 still converts to 65535 and 101 saturates
            // to 65535.
            double real_value = aNominalDeviceValue * 125.0 / 100.0;
            if (aRealValue > real_value)
                return 65535;
            else
            {
                UInt16 percent = (UInt16)(aRealValue * 52428.0 / aNominalDeviceValue + 0.5);

                return percent;
            }
        }

        /// <summary>
        /// Scales a value on a fixed 0 to 1500 range onto 0 to 52428 with round-to-nearest,
        /// clamping inputs above 1500 to 52428. For example, 750 → 750 × 52428 / 1500 + 0.5 =
        /// 26214.5 → 26214.
        /// </summary>
        public static UInt16 RealValueToUint16_FG_PV_E(double aRealValue)
        {
            double real_value = 1500;

            if (aRealValue > real_value)
                return 52428;
            else
            {
                UInt16 percent = (UInt16)(aRealValue * 52428.0 / real_value + 0.5);

                return percent;
            }
        }

        /// <summary>
        /// Maps a value on the fixed range −40 to 80 onto 0 to 52428 by shifting it up by 40 and
        /// dividing by the 120-wide span, clamping values outside the range to the ends. For
        /// example, 20 → 60 × 52428 / 120 + 0.5 = 26214.5 → 26214.
        /// </summary>
        public static UInt16 RealValueToUint16_FG_PV_T(double aRealValue)
        {
            double real_value = 80;
            double real_value_low = (-40);

            if (aRealValue > real_value)
                return 52428;
            else if (aRealValue < real_value_low)
                return 0;
            else
            {
                UInt16 percent = (UInt16)(((aRealValue + 40) * 52428.0 / 120) + 0.5);

                return percent;
            }
        }

        /// <summary>
        /// Converts in the reverse direction on the 0 to 1500 scale. Register values at or above
        /// 52428 return exactly 1500. Smaller values are computed in float as 1500 × Value /
        /// EN_50530_RAMP_TIME_MAX.
        /// </summary>
        public static float Uint16ToFloat_FG_PV_E(UInt16 Value)
        {
            float real_value = 1500;
            float float_value = 0;

            if (Value >= 52428)
                return real_value;
            else
            {
                float_value = real_value * Value / EN_50530_RAMP_TIME_MAX;
                return float_value;
            }
        }

        /// <summary>
        /// Converts in the reverse direction on the 120-wide scale. Values at or above 52428 return
        /// the top value, 80. Otherwise Value is scaled as 120 × Value / EN_50530_RAMP_TIME_MAX,
        /// and EN_50530_T_LOW is then added as the lower end.
        /// </summary>
        public static float Uint16ToFloat_FG_PV_T(UInt16 Value)
        {
            float real_value = 80;
            float real_value_low = EN_50530_T_LOW;
            float float_value = 0;
            float diff = 120;            

            if (Value >= 52428)
                return real_value;
            else
            {
                float_value = diff * Value / EN_50530_RAMP_TIME_MAX;
                float_value = float_value + real_value_low;
                return float_value;
            }
        }

        /// <summary>
        /// Applies the same round-to-nearest scaling with a fixed ceiling of 100: 100 maps to
        /// 52428, 50 gives 26214.5 and truncates to 26214, and anything over 100 clamps to 52428.
        /// </summary>
        public static UInt16 RealValueToPercentValue_100(double aRealValue)
        {
            double real_value = 100;

            if (aRealValue > real_value)
                return 52428;
            else
            {
                UInt16 percent = (UInt16)(aRealValue * 52428.0 / real_value + 0.5);

                return percent;
            }
        }

        /// <summary>
        /// Parses a space-separated hex string such as "01 06 00 10" into the bytes {0x01, 0x06,
        /// 0x00, 0x10}. The array is sized by token count before parsing, so a trailing or doubled
        /// space still reserves a slot. For example, "01 06 " yields three tokens and the bytes
        /// {0x01, 0x06, 0x00}. Parsing stops at the first empty token, and all later slots stay
        /// zero.
        /// </summary>
        public static byte[] ArabicNumStrToHexValue(string aModBus_String)
        {
            try
            {
                char[] spliter = { ' ' };
                string[] result = aModBus_String.Split(spliter);
                byte[] result_value = new byte[result.Length];
                int index = 0;

                foreach (string value in result)
                {
                    if (value == "")
                        break;

                    // Each token is parsed as a 16-bit hex number and then cast to byte, keeping
                    // only the low eight bits, so "1FF" becomes 0xFF. A token that isn't hex, or
                    // that is longer than four hex digits, throws into the catch.
                    int tmp = Convert.ToInt16(value, 16);
                    result_value[index++] = (byte)tmp;
                }

                return result_value;
            }
            catch
            {
                Debug.WriteLine("### Global ### ArabicNumStrToHexValue() exception!");
                // On any failure the caller gets a one-element zero array rather than null.
                byte[] nothing = new byte[1];
                return nothing;
            }
        }

        /// <summary>
        /// Runs the same tokenising and hex parse as ArabicNumStrToHexValue only to learn whether
        /// it succeeds, and discards the bytes. It returns true when every token before the first
        /// empty one parses and false as soon as one throws.
        /// </summary>
        public static bool ArabicNumStrToHexValue_User_File_check_cmd_correct(string aModBus_String)
        {
            try
            {
                char[] spliter = { ' ' };
                string[] result = aModBus_String.Split(spliter);
                byte[] result_value = new byte[result.Length];
                int index = 0;

                foreach (string value in result)
                {
                    if (value == "")
                        break;

                    int tmp = Convert.ToInt16(value, 16);
                    result_value[index++] = (byte)tmp;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### ArabicNumStrToHexValue_User_File_check_cmd_correct() exception!");
                return false;
            }
        }

        /// <summary>
        /// Converts an unseparated hex string two characters at a time, so "0A1B" becomes {0x0A,
        /// 0x1B}. There is no catch here. A non-hex pair throws to the caller, and so does an odd
        /// length, because the last Substring asks for two characters where only one remains.
        /// </summary>
        public static byte[] HexStringToByteArray(string hexString)
        {
            byte[] convArr = new byte[(hexString.Length / 2)];
            for (int i = 0; i < hexString.Length; i += 2)
            {
                convArr[i / 2] = Convert.ToByte(hexString.Substring(i, 2), 16);
            }

            return convArr;
        }

        /// <summary>
        /// Looks up one capability flag of a device class. ClassId and ClassInfo_Support are used
        /// as parallel arrays: the first ClassId entry that parses as an integer equal to
        /// device_class_number selects the support string at the same index, which is split on ':'
        /// into fields. The method returns true only when field support_index is exactly "1". No
        /// matching class, an index past the last field, or any other exception gives false.
        /// </summary>
        public static bool get_is_function_support(int support_index, int device_class_number)
        {
            try
            {
                bool result = false;
                string support_string = "";
                int class_number = 0;

                for (int i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    // ClassId entries that are not numeric are skipped rather than treated as
                    // errors. The TryParse output overwrites class_number on every pass.
                    if (int.TryParse(GlobalVar.ClassId[i], out class_number))
                    {
                        if (class_number == device_class_number)
                        {
                            support_string = GlobalVar.ClassInfo_Support[i];
                            // For example, the support string "1:0:1" with support_index 2 splits
                            // into {"1","0","1"}, and field "1" gives true. Index 3 would throw
                            // and return false from the catch.
                            string[] split = support_string.Split(':');

                            if (split[support_index] == "1")
                                result = true;

                            break;
                        }
                    }
                }
                
                return result;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_is_function_support() exception!");
                return false;
            }
        }

        /// <summary>
        /// Reads an integer field for a class from the same parallel ClassId and ClassInfo_Support
        /// tables. Before int.TryParse, any os_wrong_decimal_point text in the field is replaced by
        /// os_right_decimal_point. A field that still doesn't parse returns 0, and a class that
        /// isn't listed also returns 0 because minimum_time starts at 0.
        /// </summary>
        public static int get_fg_minimum_time(int support_index, int device_class_number)
        {
            try
            {
                string support_string = "";
                int minimum_time = 0;
                int class_number = 0;

                for (int i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    if (int.TryParse(GlobalVar.ClassId[i], out class_number))
                    {
                        if (class_number == device_class_number)
                        {
                            support_string = GlobalVar.ClassInfo_Support[i];
                            string[] split = support_string.Split(':');
                            string value_without_split = "";
                            string value = split[support_index];

                            /* chinese decimal convert */
                            value_without_split = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                            // The early return stops the loop at once and adds a debug line that
                            // names deviceclass.ini, so the log separates a bad field from a
                            // missing class.
                            if (!int.TryParse(value_without_split, out minimum_time))
                            {
                                Debug.WriteLine("### Global ### Minimum time error in deviceclass.ini!");
                                return 0;
                            }

                            break;
                        }
                    }
                }

                return minimum_time;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_fg_minimum_time() exception!");
                return 0;
            }
        }

        /// <summary>
        /// Does the same lookup and separator replacement as get_fg_minimum_time, for the field at
        /// support_index. It returns 0 for a class that isn't listed, a field that doesn't parse,
        /// or an index out of range.
        /// </summary>
        public static int get_update_type(int support_index, int device_class_number)
        {
            try
            {
                string support_string = "";
                int arg1 = 0;
                int class_number = 0;

                for (int i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    if (int.TryParse(GlobalVar.ClassId[i], out class_number))
                    {
                        if (class_number == device_class_number)
                        {
                            support_string = GlobalVar.ClassInfo_Support[i];
                            string[] split = support_string.Split(':');
                            string value_without_split = "";
                            string value = split[support_index];

                            /* chinese decimal convert */
                            value_without_split = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                            if (!int.TryParse(value_without_split, out arg1))
                            {
                                Debug.WriteLine("### Global ### Update type convert error in deviceclass.ini!");
                                return 0;
                            }

                            break;
                        }
                    }
                }

                return arg1;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_update_type() exception!");
                return 0;
            }
        }

        /// <summary>
        /// Generic form of the integer field lookup. It returns field support_index of the class's
        /// support string as an int, with the same separator replacement and the same fallback of 0
        /// on any miss or failure.
        /// </summary>
        public static int get_int_from_device_class_ini(int support_index, int device_class_number)
        {
            try
            {
                string support_string = "";
                int arg1 = 0;
                int class_number = 0;

                for (int i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    if (int.TryParse(GlobalVar.ClassId[i], out class_number))
                    {
                        if (class_number == device_class_number)
                        {
                            support_string = GlobalVar.ClassInfo_Support[i];
                            string[] split = support_string.Split(':');
                            string value_without_split = "";
                            string value = split[support_index];

                            /* chinese decimal convert */
                            value_without_split = value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                            if (!int.TryParse(value_without_split, out arg1))
                            {
                                Debug.WriteLine("### Global ### get_int_from_device_class_ini() convert error in deviceclass.ini!");
                                return 0;
                            }

                            break;
                        }
                    }
                }

                return arg1;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_int_from_device_class_ini() exception!");
                return 0;
            }
        }

        /// <summary>
        /// Returns field support_index of the class's support string as raw text, with no separator
        /// replacement. The empty string comes back when no class matches, and also from the catch
        /// when the field index is out of range.
        /// </summary>
        public static string get_support_string(int support_index, int device_class_number)
        {
            string support_string = "";
            string result = "";
            int class_number = 0;

            try
            {
                for (int i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    if ( int.TryParse( GlobalVar.ClassId[i], out class_number ) )
                    {
                        if (class_number == device_class_number)
                        {
                            support_string = GlobalVar.ClassInfo_Support[i];
                            string[] split = support_string.Split(':');
                            
                            // For example, the support string "1:0:2.5" with support_index 2
                            // returns "2.5" unchanged, even where the culture expects a comma.
                            result = split[support_index];

                            break;
                        }
                    }
                }

                return result;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_support_string() exception!");
                return result;
            }
        }

        /// <summary>
        /// Returns the whole seconds elapsed since midnight UTC, from 0 to 86399. The count
        /// restarts at 0 each UTC midnight, so a difference taken across midnight comes out
        /// negative: a reading of 86390 followed by 5 gives −86385.
        /// </summary>
        public static int get_systime_second()
        {
            TimeSpan time = DateTime.UtcNow.TimeOfDay;
            double time_double = time.TotalSeconds;

            return (int)time_double;
        }

        /// <summary>
        /// Adds language_update_remian_time as a prefix and formats the span as h:mm:ss. In a
        /// TimeSpan custom format, h is only the hours component and whole days are dropped. So
        /// 3725 s gives "1:02:05", but 90061 s (one day plus 1:01:01) also shows "1:01:01".
        /// </summary>
        public static string FormatDurationSeconds(int seconds)
        {
            TimeSpan timeSpan = TimeSpan.FromSeconds(seconds);
            string formattedTime = "";

            // The colons are escaped with backslashes because TimeSpan custom formats reject
            // unescaped literal colons.
            formattedTime = GlobalVar.language_update_remian_time + ": " + string.Format("{0:h\\:mm\\:ss}", timeSpan);

            return formattedTime;
        }

        /// <summary>
        /// Chooses how many decimals to show for a quantity from its size, after truncating flNom
        /// to an unsigned integer. Each Output_Type has its own thresholds: a voltage of 80 gives 2
        /// and 1500 gives 1, and a current of 25.9 truncates to 25 and gives 3. Resistance never
        /// goes below 1 decimal. Types without a case return 0.
        /// </summary>
        public static int get_decimal_point(GlobalVar.Output_Type enSel, float flNom)
        {
            // The value is truncated, not rounded, so 299.9 becomes 299 and still gets 2 voltage
            // decimals.
            uint   nom =(uint)flNom;
            switch (enSel)
            {
                case GlobalVar.Output_Type.Voltage:
                    if (nom < 300)    return 2;
                    if (nom < 3000) return 1;
                    return 0;
                case GlobalVar.Output_Type.Current:
                    if (nom < 30)    return 3;
                    if (nom < 100)  return 2;
                    if (nom < 3000) return 1;
                    return 0;

                case GlobalVar.Output_Type.Power:
                case GlobalVar.Output_Type.Delta_Power:
                    if (nom < 500)  return 2;
                    if (nom < 1000) return 1;
                    return 0;

                case GlobalVar.Output_Type.Resistance:
                    if (nom < 20)    return 3;
                    if (nom < 1000) return 2;
                    return 1;

                case GlobalVar.Output_Type.Energy:
                    return 2;

                case GlobalVar.Output_Type.Resistance_Actual:
                    if (nom < 10)    return 4;
                    if (nom < 100)  return 3;
                    if (nom < 1000) return 2;
                    if (nom < 10000) return 1;
                    return 0;

                case GlobalVar.Output_Type.Temperature:
                    return 1;

                case GlobalVar.Output_Type.Resistance_Battery:
                    return 1;

                case GlobalVar.Output_Type.Capacity:
                    return 2;

                case GlobalVar.Output_Type.Energy_Raw:
                case GlobalVar.Output_Type.Power_Raw:
                    return 3;

                case GlobalVar.Output_Type.Time:
                    return 1;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Rounds flValue to the number of decimals get_decimal_point picks from flNom. Math.Round
        /// on a double rounds halves to even by default. Widening from float can also expose binary
        /// error, so 2.675f rounded to 2 places gives 2.67. Any exception returns 0.
        /// </summary>
        public static float get_value_with_right_digit_point(GlobalVar.Output_Type enSel, float flNom, float flValue)
        {
            try
            {
                float result = 0;

                int decimal_point = get_decimal_point(enSel, flNom);

                double value = Math.Round(flValue, decimal_point);
                result = (float)value;

                return result;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_value_with_right_digit_point() exception!");
                return 0;
            }
        }

        /// <summary>
        /// Builds display text for a value with a number of decimals that depends on its type. For
        /// Resistance_Actual, Delta_Power and Resistance_Battery, the count follows the value
        /// itself instead of the nominal. For example, a measured Resistance_Actual of 47.3
        /// truncates to 47, gets 3 decimals and shows "47.300". For Time, flNom is the number
        /// formatted, not flValue. Any exception returns "".
        /// </summary>
        public static string get_string_with_right_digit_point(GlobalVar.Output_Type enSel, float flNom, float flValue)
        {
            int decimal_point = 0;

            try
            {
                if (GlobalVar.Output_Type.Resistance_Actual == enSel)
                    decimal_point = get_decimal_point(enSel, flValue);
                else if (GlobalVar.Output_Type.Delta_Power == enSel)
                    decimal_point = get_decimal_point(enSel, flValue);
                else if (GlobalVar.Output_Type.Resistance_Battery == enSel)
                    decimal_point = get_decimal_point(enSel, flValue);
                else
                    decimal_point = get_decimal_point(enSel, flNom);

                // "f" plus the count forms a fixed-point format string such as "f2". It formats
                // with the current culture's decimal separator, before the replacement below.
                string strNomImage = "f" + decimal_point;
                string strActval = flValue.ToString(strNomImage);

                if (GlobalVar.Output_Type.Time == enSel)
                    strActval = flNom.ToString(strNomImage);

                // Replaces os_wrong_decimal_point with os_right_decimal_point, so the shown
                // separator follows those shared settings instead of the formatting culture.
                strActval = strActval.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                return strActval;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_string_with_right_digit_point() exception!");
                return "";
            }
        }

        /// <summary>
        /// Applies the same fixed-point formatting with the caller choosing the decimals, so 2 and
        /// 3.14159 give "3.14". No separator replacement is done here, so the current culture's
        /// separator appears in the text.
        /// </summary>
        public static string get_string_with_specific_decimal_point(int decimal_point, float flValue)
        {
            try
            {
                string strNomImage = "f" + decimal_point;                
                string strActval = flValue.ToString(strNomImage);
                
                return strActval;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_string_with_specific_decimal_point() exception!");
                return "";
            }
        }

        /// <summary>
        /// Appends one failed exchange to response_error.txt under USER_PUBLIC_DOC\device_info as
        /// two lines: "time device TX --&gt; bytes" and "time device RX &lt;-- bytes".
        /// BitConverter.ToString writes the bytes as dash-separated hex, so {0x01, 0x03} becomes
        /// "01-03", and a null array is written as NULL. The device_info folder is not created
        /// here; if it is missing the write throws and only a debug line results.
        /// </summary>
        public static void write_error_cmd_to_log(string tx_time, string rx_time, string device_name, byte[] tx_data, byte[] rx_data)
        {
            try
            {
                string document = GlobalVar.USER_PUBLIC_DOC + "\\device_info\\response_error.txt";
                string convert_byte_tx = "";
                string convert_byte_rx = "";

                if (tx_data == null)
                    convert_byte_tx = "NULL";
                else
                    convert_byte_tx = BitConverter.ToString(tx_data);

                if (rx_data == null)
                    convert_byte_rx = "NULL";
                else
                    convert_byte_rx = BitConverter.ToString(rx_data);
                
                string convert_object = "";

                // A missing file is created and closed first, so the StreamWriter then opens an
                // empty file. An existing file is opened for appending. Both branches write the
                // same two lines, so entries build up across calls.
                if (!File.Exists(document))
                {
                    File.Create(document).Dispose();
                    
                    using (TextWriter tw = new StreamWriter(document))
                    {      
                        if (tx_data == null)
                            convert_object = tx_time + " " + device_name + " TX --> " + "NULL";
                        else
                            convert_object = tx_time + " " + device_name + " TX --> " + convert_byte_tx;

                        tw.WriteLine(convert_object);

                        if (rx_data == null)
                            convert_object = rx_time + " " + device_name + " RX <-- " + "NULL";
                        else
                            convert_object = rx_time + " " + device_name + " RX <-- " + convert_byte_rx;
                        
                        tw.WriteLine(convert_object);

                        tw.Close();
                    }
                }
                else
                {
                    using (StreamWriter tw = File.AppendText(document))
                    {
                        if (tx_data == null)
                            convert_object = tx_time + " " + device_name + " TX --> " + "NULL";
                        else
                            convert_object = tx_time + " " + device_name + " TX --> " + convert_byte_tx;

                        tw.WriteLine(convert_object);

                        if (rx_data == null)
                            convert_object = rx_time + " " + device_name + " RX <-- " + "NULL";
                        else
                            convert_object = rx_time + " " + device_name + " RX <-- " + convert_byte_rx;
                        
                        tw.WriteLine(convert_object);

                        tw.Close();
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Global ### write_error_cmd_to_log() exception!");
            }
        }

        /// <summary>
        /// Turns the numeric mode from mDeviceInfo.getDeviceMode into a label: 0 is CV, 1 CR, 2 CC,
        /// 3 CP, and 4 the localized language_general_off text. Any other code, or an exception
        /// during the lookup, returns "".
        /// </summary>
        public static string get_device_mode(int device_index)
        {
            string result = "";

            try
            {
                int pos = new int();
                pos = GlobalVar.mDeviceInfo.getDeviceMode(device_index);

                switch (pos)
                {
                    case 0:
                        result = "CV";
                        break;
                    case 1:
                        result = "CR";
                        break;
                    case 2:
                        result = "CC";
                        break;
                    case 3:
                        result = "CP";
                        break;
                    case 4:
                        result = GlobalVar.language_general_off;
                        break;
                    default:
                        Debug.WriteLine("### Global ### device_mode error!");
                        break;
                }

                return result;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_device_mode() exception!");
                return result;
            }
        }

        /// <summary>
        /// Reports whether a pending fault is set to raise an alarm. If any bit of the state word
        /// falls within the mask 0xFF8000, it returns true without further checks. Otherwise, for
        /// each set detection flag (checked in the order UVD, OVD, UCD, OCD, OPD), it sends the
        /// matching GET_*_ADJ command and reads byte 4 of the reply; a value of 3 means true. Each
        /// check overwrites result, so when several flags are set the last one in that order
        /// decides.
        /// </summary>
        public static bool is_alarm_set_for_detection(int device_index)
        {
            bool result = false;
            
            int uint32_answer = 0;
            byte[] Read_Back_Answer = null;
            byte[] CMD_Array = null;

            try
            {
                DeviceSupportFlag device_support_temp = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
                bool minus_temp = device_support_temp.psb_negative;

                uint uiTemp = GlobalVar.mDeviceInfo.getDeviceState(device_index);

                bool sink = false;

                // The mask 0xFF8000 covers bits 15 to 23 of the state word, so faults in that
                // range return without any device query.
                if ((uiTemp & 0xFF8000u) != 0)
                {
                    return true;
                }

                // For psb_negative devices, the UCD, OCD and OPD checks switch to the _SINK
                // command variants when STATE_ERR_SINK is set. UVD and OVD use the same commands
                // either way.
                if (minus_temp)
                {
                    if ((uiTemp & GlobalVar.STATE_ERR_SINK) != 0)
                    {
                        Debug.WriteLine("### Global ### PSB sink error!");
                        sink = true;
                    }

                    if ((uiTemp & GlobalVar.STATE_ERR_UVD) != 0)
                    {
                        CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_UVD_ADJ);
                        Read_Back_Answer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD_Array);
                        // A null reply, or one shorter than five bytes, throws here. The catch
                        // then returns whatever result earlier checks had already set.
                        uint32_answer = Read_Back_Answer[4];
                        if (uint32_answer == 3)
                            result = true;
                        else
                            result = false;
                    }

                    if ((uiTemp & GlobalVar.STATE_ERR_OVD) != 0)
                    {
                        CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_OVD_ADJ);
                        Read_Back_Answer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD_Array);
                        uint32_answer = Read_Back_Answer[4];
                        if (uint32_answer == 3)
                            result = true;
                        else
                            result = false;
                    }

                    if ((uiTemp & GlobalVar.STATE_ERR_UCD) != 0)
                    {
                        if(sink)
                            CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_UCD_ADJ_SINK);
                        else
                            CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_UCD_ADJ);
                        Read_Back_Answer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD_Array);
                        uint32_answer = Read_Back_Answer[4];
                        if (uint32_answer == 3)
                            result = true;
                        else
                            result = false;
                    }

                    if ((uiTemp & GlobalVar.STATE_ERR_OCD) != 0)
                    {
                        if (sink)
                            CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_OCD_ADJ_SINK);
                        else
                            CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_OCD_ADJ);
                        Read_Back_Answer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD_Array);
                        uint32_answer = Read_Back_Answer[4];
                        if (uint32_answer == 3)
                            result = true;
                        else
                            result = false;
                    }

                    if ((uiTemp & GlobalVar.STATE_ERR_OPD) != 0)
                    {
                        if (sink)
                            CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_OPD_ADJ_SINK);
                        else
                            CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_OPD_ADJ);
                        Read_Back_Answer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD_Array);
                        uint32_answer = Read_Back_Answer[4];
                        if (uint32_answer == 3)
                            result = true;
                        else
                            result = false;
                    }
                }
                else
                {
                    // Devices without psb_negative always send the non-sink commands and never
                    // read the sink bit.
                    if ((uiTemp & GlobalVar.STATE_ERR_UVD) != 0)
                    {
                        CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_UVD_ADJ);
                        Read_Back_Answer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD_Array);
                        uint32_answer = Read_Back_Answer[4];
                        if (uint32_answer == 3)
                            result = true;
                        else
                            result = false;
                    }

                    if ((uiTemp & GlobalVar.STATE_ERR_OVD) != 0)
                    {
                        CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_OVD_ADJ);
                        Read_Back_Answer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD_Array);
                        uint32_answer = Read_Back_Answer[4];
                        if (uint32_answer == 3)
                            result = true;
                        else
                            result = false;
                    }

                    if ((uiTemp & GlobalVar.STATE_ERR_UCD) != 0)
                    {
                        CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_UCD_ADJ);
                        Read_Back_Answer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD_Array);
                        uint32_answer = Read_Back_Answer[4];
                        if (uint32_answer == 3)
                            result = true;
                        else
                            result = false;
                    }

                    if ((uiTemp & GlobalVar.STATE_ERR_OCD) != 0)
                    {
                        CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_OCD_ADJ);
                        Read_Back_Answer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD_Array);
                        uint32_answer = Read_Back_Answer[4];
                        if (uint32_answer == 3)
                            result = true;
                        else
                            result = false;
                    }

                    if ((uiTemp & GlobalVar.STATE_ERR_OPD) != 0)
                    {
                        CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_OPD_ADJ);
                        Read_Back_Answer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD_Array);
                        uint32_answer = Read_Back_Answer[4];
                        if (uint32_answer == 3)
                            result = true;
                        else
                            result = false;
                    }
                }
                
                return result;
            }
            catch
            {
                Debug.WriteLine("### Global ### is_alarm_set_for_detection() exception!");
                return result;
            }
        }

        /// <summary>
        /// Builds a short error code for a device in four layers, each able to overwrite the text
        /// from the one before. First, a priority chain takes the first set flag from OVP down to
        /// MSS, falling back to the localized alarm text or the localized none text. Then the sense
        /// alarm on class 23 or 29 sets "SE", and device_10k devices check getDeviceState2 for FOVP
        /// (bit 0) or SF (bit 1). Finally, each set detection flag is confirmed by querying its
        /// adjust setting.
        /// </summary>
        public static string get_device_error(int device_index)
        {
            string result = "";

            try
            {
                int uint32_answer = 0;
                byte[] Read_Back_Answer = null;
                byte[] CMD_Array = null;
                uint uiTemp = GlobalVar.mDeviceInfo.getDeviceState(device_index);

                // PF1, PF2 and PF3 all produce the same "PF" text.
                if ((uiTemp & GlobalVar.STATE_ERR_OVP) != 0)
                    result = "OVP";
                else if ((uiTemp & GlobalVar.STATE_ERR_OCP) != 0)
                    result = "OCP";
                else if ((uiTemp & GlobalVar.STATE_ERR_OPP) != 0)
                    result = "OPP";
                else if ((uiTemp & GlobalVar.STATE_ERR_OT) != 0)
                    result = "OT";
                else if ((uiTemp & GlobalVar.STATE_ERR_PF1) != 0)
                    result = "PF";
                else if ((uiTemp & GlobalVar.STATE_ERR_PF2) != 0)
                    result = "PF";
                else if ((uiTemp & GlobalVar.STATE_ERR_PF3) != 0)
                    result = "PF";
                else if ((uiTemp & GlobalVar.STATE_ERR_UVD) != 0)
                    result = "UVD";
                else if ((uiTemp & GlobalVar.STATE_ERR_OVD) != 0)
                    result = "OVD";
                else if ((uiTemp & GlobalVar.STATE_ERR_UCD) != 0)
                    result = "UCD";
                else if ((uiTemp & GlobalVar.STATE_ERR_OCD) != 0)
                    result = "OCD";
                else if ((uiTemp & GlobalVar.STATE_ERR_OPD) != 0)
                    result = "OPD";
                else if ((uiTemp & GlobalVar.STATE_ERR_MSS) != 0)
                    result = "MSS";
                else
                {
                    if ((uiTemp & GlobalVar.STATE_ERR_ALARM) != 0)
                        result = GlobalVar.language_general_alarm;
                    else
                        result = GlobalVar.language_general_none;
                }

                // This override applies only to class ids 29 and 23; for other classes the sense
                // bit leaves the earlier text unchanged.
                if ( (uiTemp & GlobalVar.STATE_ALARM_SENSE) != 0)
                {
                    int device_class_id = GlobalVar.mDeviceInfo.getClassID(device_index);
                    if (29 == device_class_id || 23 == device_class_id)
                        result = "SE";
                }

                DeviceSupportFlag device_support_temp = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
                bool support_ddd = device_support_temp.device_10k;

                if (support_ddd)
                {
                    uint high_power_alarm = GlobalVar.mDeviceInfo.getDeviceState2(device_index);

                    // When both bits are set, bit 0 wins over bit 1.
                    if ((high_power_alarm & 1u) != 0)
                        result = "FOVP";
                    else if ((high_power_alarm & 2u) != 0)
                        result = "SF";
                }

                // The detection checks run last and send a query for each set flag, replacing the
                // text only when byte 4 of the reply is 3. For example, with UVD and OCD both set
                // and both replies reading 3, the final text is "OCD", even over an earlier FOVP
                // or SE.
                if ((uiTemp & GlobalVar.STATE_ERR_UVD) != 0)
                {
                    CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_UVD_ADJ);
                    Read_Back_Answer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD_Array);
                    uint32_answer = Read_Back_Answer[4];
                    if (uint32_answer == 3)
                        result = "UVD";
                }

                if ((uiTemp & GlobalVar.STATE_ERR_OVD) != 0)
                {
                    CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_OVD_ADJ);
                    Read_Back_Answer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD_Array);
                    uint32_answer = Read_Back_Answer[4];
                    if (uint32_answer == 3)
                        result = "OVD";
                }

                if ((uiTemp & GlobalVar.STATE_ERR_UCD) != 0)
                {
                    CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_UCD_ADJ);
                    Read_Back_Answer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD_Array);
                    uint32_answer = Read_Back_Answer[4];
                    if (uint32_answer == 3)
                        result = "UCD";
                }

                if ((uiTemp & GlobalVar.STATE_ERR_OCD) != 0)
                {
                    CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_OCD_ADJ);
                    Read_Back_Answer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD_Array);
                    uint32_answer = Read_Back_Answer[4];
                    if (uint32_answer == 3)
                        result = "OCD";
                }

                if ((uiTemp & GlobalVar.STATE_ERR_OPD) != 0)
                {
                    CMD_Array = GlobalVar.ArabicNumStrToHexValue(GlobalVar.GET_OPD_ADJ);
                    Read_Back_Answer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD_Array);
                    uint32_answer = Read_Back_Answer[4];
                    if (uint32_answer == 3)
                        result = "OPD";
                }

                return result;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_device_error() exception!");
                return result;
            }
        }

        /// <summary>
        /// Returns true when the state word shows any flag that get_device_error names from OVP
        /// through MSS. It also returns true for the sense alarm on class 23 or 29, and, on
        /// device_10k devices, for bit 0 or 1 of getDeviceState2. It sends no commands, and a state
        /// with only STATE_ERR_ALARM set returns false. An exception returns true, so a failed read
        /// counts as an error.
        /// </summary>
        public static bool is_device_error(int device_index)
        {
            try
            {
                uint uiTemp = GlobalVar.mDeviceInfo.getDeviceState(device_index);

                if ((uiTemp & GlobalVar.STATE_ERR_OVP) != 0)
                    return true;
                else if ((uiTemp & GlobalVar.STATE_ERR_OCP) != 0)
                    return true;
                else if ((uiTemp & GlobalVar.STATE_ERR_OPP) != 0)
                    return true;
                else if ((uiTemp & GlobalVar.STATE_ERR_OT) != 0)
                    return true;
                else if ((uiTemp & GlobalVar.STATE_ERR_PF1) != 0)
                    return true;
                else if ((uiTemp & GlobalVar.STATE_ERR_PF2) != 0)
                    return true;
                else if ((uiTemp & GlobalVar.STATE_ERR_PF3) != 0)
                    return true;
                else if ((uiTemp & GlobalVar.STATE_ERR_UVD) != 0)
                    return true;
                else if ((uiTemp & GlobalVar.STATE_ERR_OVD) != 0)
                    return true;
                else if ((uiTemp & GlobalVar.STATE_ERR_UCD) != 0)
                    return true;
                else if ((uiTemp & GlobalVar.STATE_ERR_OCD) != 0)
                    return true;
                else if ((uiTemp & GlobalVar.STATE_ERR_OPD) != 0)
                    return true;
                else if ((uiTemp & GlobalVar.STATE_ERR_MSS) != 0)
                    return true;


                // The sense alarm counts as an error only for class ids 29 and 23.
                if ((uiTemp & GlobalVar.STATE_ALARM_SENSE) != 0)
                {
                    int device_class_id = GlobalVar.mDeviceInfo.getClassID(device_index);
                    if (29 == device_class_id || 23 == device_class_id)
                        return true;
                }

                DeviceSupportFlag device_support_temp = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
                bool support_ddd = device_support_temp.device_10k;

                if (support_ddd)
                {
                    uint high_power_alarm = GlobalVar.mDeviceInfo.getDeviceState2(device_index);

                    if ((high_power_alarm & 1u) != 0)
                        return true;
                    else if ((high_power_alarm & 2u) != 0)
                        return true;
                }


                return false;
            }
            catch
            {
                Debug.WriteLine("### Global ### is_device_error() exception!");
                return true;
            }
        }

        /// <summary>
        /// Checks only the first detection flag that is set, in the order UVD, OVD, UCD, OCD, OPD.
        /// It compares that flag's adjust value kept in mDeviceInfo (getUVD_adjust and its
        /// siblings) with 3. It returns true when the value differs from 3, and false when it
        /// equals 3 or no detection flag is set. No command is sent here. An exception counts as
        /// true.
        /// </summary>
        public static bool is_detection_error_without_alarm_set(int device_index)
        {
            try
            {
                uint uiTemp = GlobalVar.mDeviceInfo.getDeviceState(device_index);

                 if ((uiTemp & GlobalVar.STATE_ERR_UVD) != 0)
                {
                    if (3 != GlobalVar.mDeviceInfo.getUVD_adjust(device_index))
                        return true;
                }
                else if ((uiTemp & GlobalVar.STATE_ERR_OVD) != 0)
                {
                    if (3 != GlobalVar.mDeviceInfo.getOVD_adjust(device_index))
                        return true;
                }
                else if ((uiTemp & GlobalVar.STATE_ERR_UCD) != 0)
                {
                    if (3 != GlobalVar.mDeviceInfo.getUCD_adjust(device_index))
                        return true;
                  
                }
                else if ((uiTemp & GlobalVar.STATE_ERR_OCD) != 0)
                {
                    if (3 != GlobalVar.mDeviceInfo.getOCD_adjust(device_index))
                        return true;
                }
                else if ((uiTemp & GlobalVar.STATE_ERR_OPD) != 0)
                {
                    if (3 != GlobalVar.mDeviceInfo.getOPD_adjust(device_index))
                        return true;
                }

                return false;
            }
            catch
            {
                Debug.WriteLine("### Global ### is_detection_error_without_alarm_set() exception!");
                return true;
            }
        }
        
        /// <summary>
        /// Returns the local date as a two-digit day, a two-digit month and a four-digit year,
        /// joined by literal dots, in the same day-month-year order for every culture.
        /// </summary>
        public static string get_date()
        {
            string date = "";
            DateTime myDateTime = System.DateTime.Now;

            date = String.Format("{0:dd.MM.yyyy}", myDateTime);

            return date;
        }

        /// <summary>
        /// Returns the local time on a 24-hour clock with three-digit milliseconds. In .NET date
        /// formats ':' stands for the culture's time separator, so the output follows that setting.
        /// </summary>
        public static string get_time()
        {
            string date = "";
            DateTime myDateTime = System.DateTime.Now;

            date = String.Format("{0:HH:mm:ss.fff}", myDateTime);

            return date;
        }

        /// <summary>
        /// Returns the same local time as get_time without the milliseconds.
        /// </summary>
        public static string get_time_second()
        {
            string date = "";
            DateTime myDateTime = System.DateTime.Now;

            date = String.Format("{0:HH:mm:ss}", myDateTime);

            return date;
        }

        /// <summary>
        /// Returns the date and time in the same forms as get_date and get_time_second, joined by
        /// one space.
        /// </summary>
        public static string get_date_time()
        {
            string date = "";
            DateTime myDateTime = System.DateTime.Now;

            date = String.Format("{0:dd.MM.yyyy HH:mm:ss}", myDateTime);

            return date;
        }

        /// <summary>
        /// Returns whole days by integer division, so 90,061,000 ms gives 1. An int argument limits
        /// inputs to about 24.8 days.
        /// </summary>
        public static int calculate_day_from_ms(int total_ms)
        {
            int day = total_ms / 1000 / 60 / 60 / 24;

            return day;
        }

        /// <summary>
        /// Returns total whole hours, not reduced modulo 24, so 90,061,000 ms gives 25. Combined
        /// with calculate_day_from_ms, the first day is counted twice unless the caller subtracts
        /// day × 24.
        /// </summary>
        public static int calculate_hour_from_ms(int total_ms)
        {
            int hour = total_ms / 1000 / 60 / 60;

            return hour;
        }

        /// <summary>
        /// Returns the minutes within the hour: 90,061,000 ms is 90,061 s, which is 1501 min, and
        /// 1501 % 60 = 1.
        /// </summary>
        public static int calculate_minute_from_ms(int total_ms)
        {
            int minute = total_ms / 1000 / 60 % 60;

            return minute;
        }

        /// <summary>
        /// Returns the seconds within the minute: 90,061 s gives 90,061 % 60 = 1.
        /// </summary>
        public static int calculate_second_from_ms(int total_ms)
        {
            int second = total_ms / 1000 % 60;

            return second;
        }

        /// <summary>
        /// Returns the milliseconds within the second, so 1,234 gives 234. A negative input gives a
        /// negative remainder, because C# % keeps the sign of the dividend.
        /// </summary>
        public static int calculate_ms_from_ms(int total_ms)
        {
            int ms = total_ms % 1000;

            return ms;
        }

        /// <summary>
        /// Counts the entries from 0 to DeviceCount() − 1 for which mDeviceInfo.getIsShow is true.
        /// The count is rebuilt on every call.
        /// </summary>
        public static int get_show_device_number()
        {
            int num = 0;

            for (int i = 0; i < GlobalVar.mDeviceInfo.DeviceCount(); i++)
            {
                if ( GlobalVar.mDeviceInfo.getIsShow(i) )
                    num++;
            }

            return num;
        }

        /// <summary>
        /// Finds the first zero byte at index 3 or later in a reply, so {0x01, 0x03, 0x05, 0x41,
        /// 0x42, 0x00, …} gives 5. With no zero byte it returns Length − 2, the index of the
        /// second-to-last byte. An array of four bytes or fewer with no zero from index 3 also
        /// returns Length − 2, which is negative below two bytes. A null array throws and falls
        /// back to 3.
        /// </summary>
        public static int find_zero_byte_index(byte[] rx_byte)
        {
            int i = 0;
            int command_index = 3; //index 3 is CMD in answer array;
            int data_index = 3;

            try
            {
                for (i = command_index; i < rx_byte.Length; i++)
                {
                    if (0 == rx_byte[i])
                    {
                        data_index = i;
                        return data_index;
                    }
                }

                return (rx_byte.Length - 2);
            }
            catch
            {
                Debug.WriteLine("### Global ### find_zero_byte_index() exception!");
                return 3; //fall back on wrong position
            }
        }

        /// <summary>
        /// Extracts every file entry of a zip archive into outFolder with SharpZipLib, using
        /// password when one is given. It returns false after showing language_update_file_err when
        /// the archive can't be parsed or an entry can't be opened, and true once all entries are
        /// written. Exceptions from opening the archive file or creating an output file are not
        /// caught, so they reach the caller while the finally block still closes zf.
        /// </summary>
        public static bool ExtractZipFile(string archiveFilenameIn, string password, string outFolder)
        {
            ZipFile zf = null;

            try
            {
                FileStream fs = File.OpenRead(archiveFilenameIn);

                try
                {
                    zf = new ZipFile(fs);
                }
                catch
                {
                    Debug.WriteLine("### Global ### ExtractZipFile() exception 1! Please select correct file!");
                    MessageBox.Show(GlobalVar.language_update_file_err);

                    if (null != zf)
                    {
                        zf.IsStreamOwner = true; // Makes close also shut the underlying stream
                        zf.Close(); // Ensure we release resources
                    }

                    return false;
                }

                // A null or empty password leaves the archive's password setting as it is.
                if (!String.IsNullOrEmpty(password))
                    zf.Password = password;

                foreach (ZipEntry zipEntry in zf)
                {
                    // Pumps the UI message queue once per entry so the window keeps repainting
                    // during long extractions. Other UI event handlers can run re-entrantly at
                    // this point.
                    Application.DoEvents();

                    if (!zipEntry.IsFile)
                    {
                        // Ignore directories
                        continue;
                    }
                    String entryFileName = zipEntry.Name;

                    Stream zipStream;
                    // FG_TABLE_REG_TOTAL_SIZE sets only the size of each copy chunk, not a limit
                    // on entry size.
                    byte[] buffer = new byte[FG_TABLE_REG_TOTAL_SIZE];

                    try
                    {
                        zipStream = zf.GetInputStream(zipEntry);
                    }
                    catch
                    {
                        Debug.WriteLine("### Global ### ExtractZipFile() exception 2! Please select correct file!");
                        MessageBox.Show(GlobalVar.language_update_file_err);

                        if (null != zf)
                        {
                            zf.IsStreamOwner = true; // Makes close also shut the underlying stream
                            zf.Close(); // Ensure we release resources
                        }

                        return false;
                    }

                    // Manipulate the output filename here as desired.
                    String fullZipToPath = System.IO.Path.Combine(outFolder, entryFileName);

                    // Skip entries that would be written outside the target folder
                    string targetRoot = Path.GetFullPath(String.IsNullOrEmpty(outFolder) ? "." : outFolder);
                    // The trailing separator stops a sibling folder with the same prefix from
                    // passing: with the root ending in \out\, a path in \outside\ fails the check.
                    // The comparison ignores case, as Windows file names do.
                    if (!targetRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        targetRoot += Path.DirectorySeparatorChar;
                    // An entry such as ..\a.bin resolves above outFolder and is skipped without a
                    // message, and the method still returns true.
                    if (!Path.GetFullPath(fullZipToPath).StartsWith(targetRoot, StringComparison.OrdinalIgnoreCase))
                        continue;

                    string directoryName = Path.GetDirectoryName(fullZipToPath);

                    // Creates any nested folders an entry name carries, so sub\a.bin needs
                    // outFolder\sub first. CreateDirectory does nothing if the folder already
                    // exists.
                    if (directoryName.Length > 0)
                        Directory.CreateDirectory(directoryName);

                    // Unzip file in buffered chunks. This is just as fast as unpacking to a buffer the full size
                    // of the file, but does not waste memory.
                    // The "using" will close the stream even if an exception occurs.
                    using (FileStream streamWriter = File.Create(fullZipToPath))
                    {
                        // File.Create truncates an existing file, so earlier files at the same
                        // path are overwritten.
                        StreamUtils.Copy(zipStream, streamWriter, buffer);
                    }
                }
            }
            finally
            {
                if (null != zf)
                {
                    zf.IsStreamOwner = true; // Makes close also shut the underlying stream
                    zf.Close(); // Ensure we release resources
                }
            }

            return true;
        }

        /// <summary>
        /// Waits about total_ms while keeping the UI responsive, sleeping check_interval ms on each
        /// pass and then calling Application.DoEvents. The total is rounded up to whole intervals,
        /// so 250 ms with 100 ms steps runs three passes, or 300 ms. check_interval must be
        /// positive; with 0, count never drops and the loop does not end.
        /// </summary>
        public static void sleep_with_doevent(int total_ms, int check_interval)
        {
            int count = total_ms;

            while (count > 0)
            {
                count = count - check_interval;
                Thread.Sleep(check_interval);
                Application.DoEvents();
            }
        }
    }
}
