/*
 * Static helpers used across the program: they turn device details read from mDeviceInfo into
 * header and access-mode text, convert between strings, hex codes, byte arrays and numbers, split
 * and join time values, test license feature bits, and write or remove update files. The Modbus
 * write helpers build a frame either through mDeviceInfo or by hand (unit address 0, function
 * code, big-endian fields, then a CRC from modbus_crc16). They send it with
 * mDeviceInfo.sendMOBUSCommand and judge the reply by its function-code byte. get_device_ack_len
 * and the get_*_value readers work on that same frame layout. Every register or coil write returns
 * true at once when boolDemoMode is set. Most methods catch exceptions, write a debug line and
 * return "" or 0, so such a result can mean either a real value or a failure.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// This class is for the global variables
    /// </summary>
    partial class GlobalVar
    {
        #region "Public Function"
        /// <summary>
        /// Trims the device's user text to at most 25 characters for the application header;
        /// get_header_device_info calls this. If getUserText throws, the initial "" is returned; if
        /// it returns null, the Length check throws and the catch returns that null.
        /// </summary>
        public static string get_user_text_for_app_header(int device_index)
        {
            int max_num = 25;
            string str = "";

            try
            {
                str = mDeviceInfo.getUserText(device_index);

                if (str.Length > max_num)
                {
                    // Example: a 30-character text keeps characters 0 to 24, while a text of 25 or
                    // fewer characters passes unchanged.
                    str = str.Substring(0, max_num);
                }
                return str;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_user_text_for_app_header() exception!");
                return str;
            }
        }
        /// <summary>
        /// Same trimming as get_user_text_for_app_header with a limit of 10 characters and the same
        /// results on exceptions. Example: "Lab power supply" (16 characters) becomes "Lab power ",
        /// trailing space included.
        /// </summary>
        public static string get_user_text_10(int device_index)
        {
            int max_num = 10;
            string str = "";

            try
            {
                str = mDeviceInfo.getUserText(device_index);

                if (str.Length > max_num)
                {
                    str = str.Substring(0, max_num);
                }
                return str;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_user_text_10() exception!");
                return str;
            }
        }
        /// <summary>
        /// Get device ack length
        /// </summary>
        /// <param name="tx_data"></param>
        /// <returns></returns>
        public static int get_device_ack_len(byte[] tx_data)
        {
            // Computes the expected reply length for a request laid out as
            // create_modbus_read_command builds it: byte 1 is the function code and byte 5 the low
            // byte of the register count. When byte 1 is 1 or 3, the array must hold at least 6
            // bytes.
            int len = 0;

            if (tx_data == null)
            {
                Debug.WriteLine("### Global ### tx_data == null!");
                return 0;
            }

            // For read functions 1 and 3 the reply carries address, function code, byte count, two
            // bytes per register and a 2-byte CRC. Example: a count of 4 in byte 5 gives 4 * 2 + 3
            // + 2 = 13.
            if (tx_data[1] == 1 || tx_data[1] == 3)
            {
                int temp = tx_data[5] * 2;
                len = temp + 3 + 2; //add for "Address, Function code, Length" and 2 bytes CRC
            }
            else
            {
                // Any other function code is taken to answer with a fixed 8-byte frame: address,
                // function code, two 2-byte fields and the CRC, which is the Modbus echo form of
                // the single and multiple write replies.
                len = 8;
            }

            return len;
        }
        /// <summary>
        ///打印進度 (current/ target) *100% : SequencingForm.cs
        /// </summary>
        /// <returns></returns>
        public static int sequencing_calculate_progress_percent(int current, int target)
        {
            // Percentage of the target reached, using integer division so it rounds down. Example:
            // current 30 and target 120 give 3000 / 120 = 25; current 150 gives 125, which is
            // clamped to 100.
            int percent = 0;

            try
            {
                // A target of 0 throws DivideByZeroException here and the catch leaves percent at
                // 0. Only the upper bound is clamped, so negative inputs pass through unchanged.
                percent = (current * 100) / target;

                if (percent > 100)
                {
                    percent = 100;
                }
            }
            catch
            {
                Debug.WriteLine("### Global ### sequencing_calculate_progress_percent() exception!");
            }

            return percent;
        }
        /// <summary>
        /// Get file status (lock or not)
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static bool IsFileLocked(FileInfo file)
        {
            // Reports a file as locked when it cannot be opened for reading with FileShare.None,
            // which fails while any other handle to the file is open.
            FileStream stream = null;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                // FileNotFoundException and DirectoryNotFoundException derive from IOException, so
                // a missing file also lands here and reports true. Other exceptions, such as
                // UnauthorizedAccessException, are not caught and reach the caller.
                Debug.WriteLine("### Global ### File is already open! Exception!");
                return true;
            }
            finally
            {
                // The test handle is closed at once, so a successful check leaves the file
                // unopened and returns false.
                if (stream != null)
                {
                    stream.Close();
                }
            }

            return false;
        }
        /// <summary>
        /// Calculate hour. minute, second, ms to ms
        /// </summary>
        /// <param name="hour"></param>
        /// <param name="min"></param>
        /// <param name="sec"></param>
        /// <param name="ms"></param>
        /// <returns></returns>
        public static int calculate_time_in_ms(int hour, int min, int sec, int ms)
        {
            // Converts a duration to milliseconds in int arithmetic. Example: 1 h 2 min 3 s 4 ms
            // gives 3,600,000 + 120,000 + 3,000 + 4 = 3,723,004. Int32 holds up to 2,147,483,647,
            // which is about 596 hours.
            int time = 0;

            time = hour * 60 * 60 * 1000;
            time += min * 60 * 1000;
            time += sec * 1000;
            time += ms;

            return time;
        }
        /// <summary>
        /// Calculate hour, min to minute
        /// </summary>
        /// <param name="hour"></param>
        /// <param name="min"></param>
        /// <returns></returns>
        public static int calculate_time_in_minute(int hour, int min)
        {
            // Example: 2 hours and 15 minutes give 2 * 60 + 15 = 135 minutes. Inputs are not
            // range-checked, so minutes above 59 are simply added.
            int time = 0;

            time = hour * 60;
            time += min;

            return time;
        }
        /// <summary>
        /// Calculate min, sec and ms to ms
        /// </summary>
        /// <param name="min"></param>
        /// <param name="sec"></param>
        /// <param name="ms"></param>
        /// <returns></returns>
        public static int calculate_time_in_ms_without_hour(int min, int sec, int ms)
        {
            // Same sum as calculate_time_in_ms without the hour term. Example: 2 min 3 s 4 ms
            // gives 120,000 + 3,000 + 4 = 123,004.
            int time = 0;

            time += min * 60 * 1000;
            time += sec * 1000;
            time += ms;

            return time;
        }
        /// <summary>
        /// Get access string by access mode
        /// </summary>
        /// <param name="accessMode"></param>
        /// <returns></returns>
        public static string get_access_string(int accessMode)
        {
            // Maps the device's access-mode code to a display string built from the language
            // fields; several codes share one label and some append a bus name to the generic
            // remote label.
            string temp_str = "";

            try
            {
                switch (accessMode)
                {
                    case 0:
                        temp_str = language_general_free;
                        break;
                    case 1:
                            temp_str = language_general_local;
                        break;
                    case 2:
                            temp_str = language_general_lock;
                        break;
                    case 3:
                            temp_str = language_general_rem_usb; // Rem USB
                        break;
                    case 4:
                            temp_str = language_general_rem_analog; // Rem Analog
                        break;
                    // Codes 6 and 18 through 23 all show the same Ethernet remote label.
                    case 6:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                        temp_str = language_general_rem_eth; //Rem Eth
                        break;
                    case 8:
                        temp_str = language_general_rem_ms; // Rem MS
                        break;
                    // Cases are not in numeric order: codes 5, 7, 10, 14 to 17 and 24 to 26 each
                    // append a fixed bus name to language_general_remote.
                    case 5:
                        temp_str = language_general_remote+" Profibus"; // Remote
                        break;
                    case 7:
                        temp_str = language_general_remote + " KE"; // Remote
                        break;
                    case 10:
                        temp_str = language_general_remote + " AG IO"; // Remote
                        break;
                    case 14:
                        temp_str = language_general_remote + " HMI"; // Remote
                        break;
                    case 15:
                        temp_str = language_general_remote + " Anybus"; // Remote
                        break;
                    case 16:
                        temp_str = language_general_remote + " CAN Open"; // Remote
                        break;
                    case 17:
                        temp_str = language_general_remote + " Device Net"; // Remote
                        break;
                    case 24:
                        temp_str = language_general_remote + " GPIB"; // Remote
                        break;
                    case 25:
                        temp_str = language_general_remote + " CAN"; // Remote
                        break;
                    case 26:
                        temp_str = language_general_remote + " EtherCAT"; // Remote
                        break;
                    // Code 28 is the only one that extends the free label rather than the remote
                    // one.
                    case 28:
                        temp_str = language_general_free + " CTO";
                        break;
                    // Codes without a case, such as 9, 11 to 13 and 27, show the unknown label and
                    // write a debug line.
                    default:
                            temp_str = language_general_unknown;
                        Debug.WriteLine("### Global ### Access mode error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Global ### get_access_string() exception!");
            }
            return temp_str;
        }
        /// <summary>
        /// Convert string to ASCII hex [string -> ASCII -> HEX -> string]
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string convert_string_to_ascii_hex(string input)
        {
            // Turns each character into its hexadecimal character code followed by a space, after
            // removing line feeds. Example: "A1" becomes "41 31 ", with a trailing space. Null or
            // empty input returns "".
            string ascii_hex = "";

            if (input == null || "" == input)
            {
                return "";
            }

            try
            {
                // Only '\n' is removed; a '\r' stays and becomes "D ".
                input = input.Replace("\n", "");
                char[] converted_chs = input.ToCharArray();
                foreach (char ch in converted_chs)
                {
                    int temp = Convert.ToInt32(ch);
                    // {0:X} writes uppercase hex with no padding, so a tab (code 9) gives "9 " and
                    // a character above 0xFFF gives four digits.
                    ascii_hex = ascii_hex +
                        string.Format("{0:X}", temp) + " ";
                }
            }
            catch
            {
                Debug.WriteLine("### Global ### convert_string_to_ascii_hex() exception!");
            }
            return ascii_hex;
        }
        /// <summary>
        /// Convert ASCII hex to string
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string convert_ascii_hex_to_string(string input)
        {
            // Decodes space-separated hex codes back into text; null or empty input returns "".
            string str = "";

            if (input == null || "" == input)
            {
                return "";
            }

            try
            {
                // The first 9 and last 6 characters are dropped before splitting, so the hex codes
                // must sit between them. Input shorter than 15 characters throws here and the
                // method returns "".
                input = input.Remove(0, 9);
                input = input.Remove(input.Length - 6);
                // Splitting on a single space means doubled or trailing spaces produce an empty
                // token; Convert.ToInt32 throws on it, and the catch returns the characters
                // decoded before that token.
                string[] hex_str = input.Split(' ');
                foreach (string hex_str_item in hex_str)
                {
                    int val = Convert.ToInt32(hex_str_item, 16);
                    // Codes at or below 0x1F, the control characters, and codes at or above
                    // FEATURE_TRIAL_ON_LINE are replaced by PROFILE_OFFSET_POWER_ON before
                    // conversion.
                    if (val <= 0x1F || val >= FEATURE_TRIAL_ON_LINE)
                    {
                        val = PROFILE_OFFSET_POWER_ON;
                    }
                    // char.ConvertFromUtf32 returns two UTF-16 characters for code points above
                    // 0xFFFF and throws for surrogate values; that exception is handled like the
                    // other failures.
                    string temp_str = char.ConvertFromUtf32(val);
                    str += temp_str;
                }
            }
            catch
            {
                Debug.WriteLine("### Global ### convert_ascii_hex_to_string() exception!");
            }

            return str;
        }
        /// <summary>
        /// Get network card name
        /// </summary>
        /// <param name="remote_ip_address"></param>
        /// <returns></returns>
        public static string get_network_card_name(string remote_ip_address)
        {
            // Finds the name of the Ethernet adapter the system would use to reach
            // remote_ip_address and returns it wrapped in double quotes.
            string name = "";

            try
            {
                // Building a UdpClient with a host and port connects the socket, which sends no
                // packet but makes the system pick a route and a local address; the port only
                // completes the endpoint.
                UdpClient client = new UdpClient(remote_ip_address, 1);
                // LocalEndPoint now holds the local address chosen for that route, and the loop
                // below looks for the adapter that owns it.
                IPAddress result_ip_address = ((IPEndPoint)client.Client.LocalEndPoint).Address;
                bool found = false;

                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface ni in interfaces)
                {
                    IPInterfaceProperties ipProp = ni.GetIPProperties();
                    UnicastIPAddressInformationCollection address = ipProp.UnicastAddresses;

                    // Once a match is found, the outer loop stops at the start of the next
                    // interface.
                    if (found)
                    {
                        break;
                    }

                    int index = 0;
                    // Only NetworkInterfaceType.Ethernet adapters are checked, so a route through
                    // a wireless or other adapter type leaves name empty.
                    if (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        if (address.Count > 0)
                        {
                            foreach (UnicastIPAddressInformation addressInfo in address)
                            {
                                index++;
                                if (addressInfo.Address.Equals(result_ip_address))
                                {
                                    name = ni.Name;
                                    found = true;
                                    break;
                                }
                            }
                        }

                    }
                }//foreach (NetworkInterface ni in interfaces)
                // With no matching adapter the result is just two quote characters. On an
                // exception, name is returned without quotes, usually as "".
                name = '\"' + name + '\"';
                return name;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_network_card_name() exception!");
                return name;
            }
        }
        /// <summary>
        /// Write update file to local file
        /// </summary>
        /// <param name="update_result"></param>
        public static void write_update_result_to_file(int device_index, string update_result) 
        {
            // update_result is split on ';' and each part becomes its own log line, so "Step1:
            // OK;Step2: OK" gives two lines. The split runs before the try, so a null
            // update_result throws to the caller.
            string[] items = null;
            items = update_result.Split(';');

            // Serial number and model name are read once and written in both branches below.
            string serial_number = mDeviceInfo.getSerialNumber(device_index);
            string model_name = mDeviceInfo.getModelName(device_index);

            try
            {
                // The "update" folder under USER_PUBLIC_DOC comes with the data files (data/update).
                // Without it File.Create throws, the exception is caught, and nothing is written.
                string file_name = USER_PUBLIC_DOC +
                    "\\update\\update_log.txt";

                // A missing log file is created with the header first; an existing one only gets a
                // new block appended, so the header appears once, at the top.
                if (!File.Exists(file_name))
                {
                    // Dispose closes the handle File.Create opens, so the StreamWriter below can
                    // open the same file.
                    File.Create(file_name).Dispose();

                    using (TextWriter tw = new StreamWriter(file_name))
                    {
                        tw.WriteLine(GlobalVar.LOG_HEADER_UPDATE); //title
                        tw.WriteLine(""); //new line
                        tw.WriteLine("Date and time: " + get_date_time()); //date and time

                        tw.WriteLine("Serial number: " + serial_number);
                        tw.WriteLine("Model name: " + model_name);

                        for (int i = 0; i < items.Length; i++)
                        {
                            tw.WriteLine(items[i]);
                        }

                        tw.Close();
                    }
                }
                //記錄
                else
                {
                    // File.AppendText keeps the existing content; each new entry starts with a
                    // blank line to separate it from the previous one.
                    using (StreamWriter sw = File.AppendText(file_name))
                    {
                        sw.WriteLine(""); //new line
                        sw.WriteLine("Date and Time: " + get_date_time()); //date and time

                        sw.WriteLine("Serial number: " + serial_number);
                        sw.WriteLine("Model name: " + model_name);

                        for (int i = 0; i < items.Length; i++)
                        {
                            sw.WriteLine(items[i]);
                        }
                        sw.Close();
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Global ### write_update_result_to_file() exception!");
            }
        }
        /// <summary>
        /// Delete all upgrade fiels
        /// </summary>
        public static void delete_all_update_files()
        {
            // Removes the Update_files folder under USER_PUBLIC_DOC with everything in it; the
            // update log lives in the separate "update" folder and is not touched.
            string path = GlobalVar.USER_PUBLIC_DOC + "\\Update_files";

            if (Directory.Exists(@path))
            {
                try
                {
                    // The recursive delete throws if a file inside is open or read-only; the catch
                    // writes the message and leaves whatever had not yet been removed.
                    Directory.Delete(@path, true);
                }

                catch (System.Exception e)
                {
                    Debug.WriteLine("### Global ### exception! Delete failed: {0}", e.Message);
                }
            }
        }
        /// <summary>
        /// Update header_device_info
        /// </summary>
        /// <param name="device_index"></param>
        public static string get_header_device_info(int device_index)
        {
            // Builds the header line as model, " - ", serial number, " @" and the connection
            // point, then " / ", the user-text label and the user text.
            string strInfo = "";
            strInfo = mDeviceInfo.getModelName(device_index) + " - " + mDeviceInfo.getSerialNumber(device_index) + " @";

            // Connect type 1 shows the COM port; every other value shows the IP address from
            // getIpAddrSearch.
            if (mDeviceInfo.getConnectType(device_index) == 1)
            {
                strInfo += mDeviceInfo.getCOMPort(device_index);
            }
            else
            {
                strInfo += mDeviceInfo.getIpAddrSearch(device_index);
            }

            // The user text is cut to 25 characters by get_user_text_for_app_header and may be ""
            // if reading it failed.
            string user_text = get_user_text_for_app_header(device_index);
            
            strInfo = strInfo + " / " + GlobalVar.language_general_user_text + ": " + user_text;
            
            return strInfo;
        }
        /// <summary>
        /// Update header_devic _spec
        /// </summary>
        public static string get_header_device_spec(int device_index)
        {
            // Builds two bracketed groups: firmware versions, whose labels depend on the class ID,
            // followed by nominal voltage, current and power.
            string strCircuit = "";
            string strInfo = "";
            int classID = mDeviceInfo.getClassID(device_index);
            // Class 16 labels the KE version as DR0 and shows no LT version; class 24 adds the LT
            // version as DR1; all other classes label the three versions HMI, KE and DR.
            if (16 == classID)
            {
                strCircuit = "[HMI: " + mDeviceInfo.getFWVersion_HMI(device_index) + " - DR0: "+ mDeviceInfo.getFWVersion_KE(device_index) + "] ";
            }
            else if (24 == classID)
            {
                strCircuit = "[HMI: " + mDeviceInfo.getFWVersion_HMI(device_index) + " - DR0: " + mDeviceInfo.getFWVersion_KE(device_index) + " - DR1: " + mDeviceInfo.getFWVersion_LT(device_index) + "] ";
            }
            else
            {
                strCircuit = "[HMI: " + mDeviceInfo.getFWVersion_HMI(device_index) + " - KE: " + mDeviceInfo.getFWVersion_KE(device_index) + " - DR: " + mDeviceInfo.getFWVersion_LT(device_index) + "] ";
            }
            
            // ToString() with no arguments formats with the current culture, so any decimal mark
            // here follows the system settings rather than config_decimal_symbol.
            strInfo = "[" + mDeviceInfo.getNominalVoltage(device_index).ToString() + GlobalVar.language_general_v + " - " + mDeviceInfo.getNominalCurrent(device_index).ToString() + "A - "
                        + mDeviceInfo.getNominalPower(device_index).ToString() + GlobalVar.language_general_w + "]";
            
            // The trailing space in strCircuit separates the two groups, giving a shape like
            // "[HMI: a - KE: b - DR: c] [voltage V - current A - power W]".
            return strCircuit + strInfo;
        }
        /// <summary>
        /// Convert ms to hhmmss,zzz (SeqPi2Form.cs & SeqQccvForm.cs)
        /// </summary>
        /// <param name="total_ms"></param>
        /// <returns></returns>
        public static string convert_ms_to_time_string(int total_ms)
        {
            // Splits total_ms with the calculate_*_from_ms helpers and formats hh:mm:ss,zzz. "00"
            // and "000" pad to at least two and three digits and print more digits when a field is
            // larger.
            string time = "";

            int hour = calculate_hour_from_ms(total_ms);
            int minute = calculate_minute_from_ms(total_ms);
            int second = calculate_second_from_ms(total_ms);
            int ms = calculate_ms_from_ms(total_ms);
            time = hour.ToString("00") + ":" + minute.ToString("00") + ":" + second.ToString("00") + "," + ms.ToString("000");
            
            return time;
        }
        /// <summary>
        /// Convert ms to ddhhmmss,zzz (DeviceEventHandling.cs)
        /// </summary>
        /// <param name="total_ms"></param>
        /// <returns></returns>
        public static string convert_elapsed_ms_to_ddhhmmss(int total_ms)
        {
            // Same as convert_ms_to_time_string with a leading day field, giving dd:hh:mm:ss,zzz.
            string time = "";

            int day = calculate_day_from_ms(total_ms);
            int hour = calculate_hour_from_ms(total_ms);
            int minute = calculate_minute_from_ms(total_ms);
            int second = calculate_second_from_ms(total_ms);
            int ms = calculate_ms_from_ms(total_ms);
            time = day.ToString("00") + ":" + hour.ToString("00") + ":" + minute.ToString("00") + ":" + second.ToString("00") + "," + ms.ToString("000");
            
            return time;
        }
        /// <summary>
        /// Get file lines
        /// </summary>
        /// <param name="file_name"></param>
        /// <returns></returns>
        public static int get_file_line_number(string file_name)
        {
            // Counts lines by reading until ReadLine returns null: an empty file gives 0, and a
            // final line ending does not add an extra line. Nothing is caught, so a missing file
            // throws to the caller.
            Int32 line_number = 0;
            using (StreamReader sr = File.OpenText(file_name))
            {
                while (sr.ReadLine() != null)
                {
                    line_number++;
                }
            }
            return line_number;
        }
        /// <summary>
        /// Get support type function data
        /// </summary>
        /// <returns></returns>
        public static bool is_device_support_function_generator(int device_index)
        {
            #region  "support function generator"
            // Demo mode reports support without reading the device's support structure.
            if (boolDemoMode)
                return true;

            bool support_type = false;
            DeviceSupportFlag this_support = mDeviceInfo.device_get_support_structure(device_index);

            {
                bool fg_full_support = this_support.fg_full;
                bool fg_simple_support = this_support.fg_simple;
                bool fg_pv_support = this_support.fg_pv;
                bool fg_fc_support = this_support.fg_fc;
                bool fg_battery_supply_support = this_support.fg_battery_supply;
                bool fg_battery_load_support = this_support.fg_battery_load;
                bool fg_xy_table_support = this_support.fg_xy_table;


                // Any one of the seven function-generator flags being set is enough to report
                // support.
                if ((fg_full_support == true) | (fg_simple_support == true) | (fg_pv_support == true) | (fg_fc_support == true) | (fg_battery_supply_support == true) | (fg_battery_load_support == true) | (fg_xy_table_support == true))
                {
                    support_type = true;
                }
            }
            return support_type;
            #endregion
        }
        /// <summary>
        /// Create modbus read command: Read input
        /// </summary>
        /// <param name="function_code"></param>
        /// <param name="Modbus_address"></param>
        /// <param name="cmdbuf"></param>
        /// <returns></returns>
        public static int create_modbus_read_command(byte function_code, UInt16 Modbus_address, UInt16 reg_num, byte[] cmdbuf)
        {
            // Builds a Modbus read request into cmdbuf: unit address 0, function code, start
            // address and register count high byte first, then the CRC. Example: function 3,
            // address 0x0100 and count 2 give 00 03 01 00 00 02 followed by the CRC.
            // get_device_ack_len reads bytes 1 and 5 of this layout.
            byte cmdbuf_counter = 0;
            int buflen = 0;
            cmdbuf[buflen] = cmdbuf_counter;
            buflen++;
            cmdbuf[buflen] = function_code;
            buflen++;
            buflen = assign_UInt16(cmdbuf, Modbus_address, buflen);
            buflen = assign_UInt16(cmdbuf, reg_num, buflen);
            // modbus_crc16 gets the 6-byte frame length, and its return value replaces buflen and
            // becomes the frame length given back to the caller; cmdbuf needs room past index 5
            // for the CRC.
            buflen = modbus_crc16(cmdbuf, buflen);
            return buflen;
        }
        /// <summary>
        /// Assign unit16
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="val"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static int assign_UInt16(byte[] buf, UInt16 val, int pos)
        {
            // Writes val high byte first, the Modbus order, and returns the next free index.
            // Example: 0x1234 at pos 2 stores 0x12 at index 2 and 0x34 at index 3, then returns 4.
            // buf needs at least pos + 2 bytes.
            buf[pos] = (byte)(val >> 8);
            buf[pos + 1] = (byte)val;
            return pos + 2;
        }
        /// <summary>
        /// Area split and point symbol
        /// </summary>
        public static void set_decimal_and_separator_symbol()
        {
            // US format uses a comma as field separator and a dot as decimal mark; otherwise a
            // semicolon and a comma. The wrong/right pair gives the decimal mark to replace and
            // its replacement, the reverse of each other in both branches.
            if (config_format_us)
            {
                config_separate_symbol = ",";
                config_decimal_symbol = ".";
                config_wrong_decimal_point = ",";
                config_right_decimal_point = ".";
            }
            else
            {
                config_separate_symbol = ";";
                config_decimal_symbol = ",";
                config_wrong_decimal_point = ".";
                config_right_decimal_point = ",";
            }
        }

        public static bool get_config_file_format(string cmd_line)
        {
            // Guesses the number format of a config line; true means the comma-separator,
            // dot-decimal layout that set_decimal_and_separator_symbol selects when
            // config_format_us is true. Examples: "1.5,2.0" and "1,2" give true; "1,5;2,0" and
            // "1;2" give false. A null line throws.
            bool ret = false;
            if (cmd_line.Contains(","))
            {
                if (cmd_line.Contains("."))
                    ret = true;
                else //,
                {
                    // A comma with no dot is ambiguous, so it counts as a separator only when no
                    // semicolon is present.
                    if (cmd_line.Contains(";") == false)
                        ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Create logging file name with serial number
        /// </summary>
        /// <param name="this_logging_file_name"></param>
        /// <returns></returns>
        public static string create_logging_file_name_with_serial_num(string this_logging_file_name)
        {
            // Returns a free log path of the form directory\base_NNN plus LOG_FILE_EXTENSION, or
            // "" when no number up to 999 is free. The extension of the given name is dropped.
            string directory_name = Path.GetDirectoryName(this_logging_file_name);
            string file_name_without_ext = Path.GetFileNameWithoutExtension(this_logging_file_name);
            string new_file_name = file_name_without_ext;
            string logging_file_name_with_no_dir = "";
            Int32 t = 1;
            string num_handle = "";

            // num holds the last four characters, or the whole name when it is shorter; an empty
            // base name makes Substring(0, 1) below throw outside the try.
            string num = file_name_without_ext.Substring(Math.Max(0, file_name_without_ext.Length - 4));
            string sym_handle = num.Substring(0, 1);

            if (sym_handle == "_")
            {
                // A name already ending in "_NNN" continues from NNN + 1, so "run_007" starts at
                // "run_008". If those three characters are not a number, as in "run_abc", the
                // catch keeps t = 1 and the full name, giving "run_abc_001". Names without such a
                // suffix, like "data", start at "data_001".
                string num_tmp = file_name_without_ext.Substring(Math.Max(0, file_name_without_ext.Length - 3));
                Int32 int_num = 1;
                try
                {
                    int_num = Convert.ToInt32(num_tmp);

                    int_num += 1;

                    new_file_name = file_name_without_ext.Remove(file_name_without_ext.Length - 4);

                    t = int_num;
                }
                catch
                {
                    Debug.WriteLine("### Global ### create_logging_file_name_with_serial_num() exception! Set serial = 1");
                }
            }

            num_handle = "_" + t.ToString("000");

            logging_file_name_with_no_dir = new_file_name + num_handle + LOG_FILE_EXTENSION;

            string file_name_with_dir = directory_name + "\\" + logging_file_name_with_no_dir;
            // Each name that already exists moves the counter up by one. Example: if run_008 and
            // run_009 exist, run_010 is returned.
            while (File.Exists(file_name_with_dir))
            {
                t++;
                // Past 999 the search stops and returns "", which signals that no name was free.
                if (t > 999)
                {
                    file_name_with_dir = "";
                    return file_name_with_dir;
                }

                num_handle = "_" + t.ToString("000");

                logging_file_name_with_no_dir = new_file_name + num_handle + LOG_FILE_EXTENSION;

                file_name_with_dir = directory_name + "\\" + logging_file_name_with_no_dir;
                
            }
            return file_name_with_dir;
        }
        /// <summary>
        /// Get license status for multi control
        /// </summary>
        /// <returns></returns>
        public static bool is_license_support_multi_control()
        {
            // license_enabled_features is used as a bit mask; each of these license checks tests
            // its own bit and only when license_valid is true.
            if (license_valid == true)
            {
                if ((license_enabled_features & 0x01) != 0)  //client control
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Get license status for function generator
        /// </summary>
        /// <returns></returns>
        public static bool is_license_support_fg()
        {
            if (license_valid == true)
            {
                if ((license_enabled_features & 0x02) != 0) //function generator
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Get license status for power increase config
        /// </summary>
        /// <returns></returns>
        public static bool is_license_support_pi_config()
        {
            if (license_valid == true)
            {
                if ((license_enabled_features & 0x08) != 0) //power increase
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Get license status for Graph
        /// </summary>
        /// <returns></returns>
        public static bool is_license_support_graph()
        {
            if (license_valid == true)
            {
                if ((license_enabled_features & 0x04) != 0) //graph
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Get license status for calibration
        /// </summary>
        /// <returns></returns>
        public static bool is_license_support_calibration()
        {
            // calib_psb9k_voltage_sense_only grants calibration regardless of license_valid or the
            // feature bits.
            if (calib_psb9k_voltage_sense_only)
            {
                return true;
            }
            if (license_valid == true)
            {
                // A mask of exactly 0xFF is refused even though bit 0x10 is set in it; every other
                // mask is decided by that bit.
                if (license_enabled_features == 0xFF)
                {
                    return false;
                }

                //calib
                if ((license_enabled_features & 0x10) != 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Convert byte to ushort
        /// </summary>
        /// <param name="bytereceive"></param>
        /// <returns></returns>
        public static UInt16 get_ushort_value(byte[] bytereceive)
        {

            try
            {
                // Reads the 16-bit value at bytes 3 and 4 of a reply, after address, function code
                // and byte count. The wire order is high byte first, and reversing puts it in the
                // little-endian order BitConverter uses on x86 and x64. Example: 0x01 0x2C gives
                // 300. A reply shorter than 5 bytes throws and returns 0.
                byte[] ReceiveByte = new byte[2];
                ReceiveByte[0] = bytereceive[3];
                ReceiveByte[1] = bytereceive[4];
                Array.Reverse(ReceiveByte);
                UInt16 recv = BitConverter.ToUInt16(ReceiveByte, 0);
                return recv;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_ushort_value() exception!");
                return 0;
            }
        }
        /// <summary>
        /// Convert byte to signed 16
        /// </summary>
        /// <param name="bytereceive"></param>
        /// <returns></returns>
        public static Int16 get_int16_value(byte[] bytereceive)
        {
            try
            {
                // Same bytes as get_ushort_value read as signed, so 0xFF 0xFE gives -2.
                byte[] ReceiveByte = new byte[2];
                ReceiveByte[0] = bytereceive[3];
                ReceiveByte[1] = bytereceive[4];
                Array.Reverse(ReceiveByte);
                Int16 recv = BitConverter.ToInt16(ReceiveByte, 0);
                return recv;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_int16_value() exception!");
                return 0;
            }
        }
        /// <summary>
        /// Convert uint32
        /// </summary>
        /// <param name="bytereceive"></param>
        /// <returns></returns>
        public static UInt32 get_uint32_value(byte[] bytereceive)
        {
            try
            {
                // Bytes 3 to 6, high byte first, form one value spanning two registers. Example:
                // 00 01 00 00 gives 65,536. A reply shorter than 7 bytes returns 0, the same as a
                // real zero.
                byte[] ReceiveByte = new byte[4];
                ReceiveByte[0] = bytereceive[3];
                ReceiveByte[1] = bytereceive[4];
                ReceiveByte[2] = bytereceive[5];
                ReceiveByte[3] = bytereceive[6];
                Array.Reverse(ReceiveByte);
                UInt32 recv = BitConverter.ToUInt32(ReceiveByte, 0);
                return recv;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_uint32_value() exception!");
                return 0;
            }
        }
        /// <summary>
        /// Convert 32
        /// </summary>
        /// <param name="bytereceive"></param>
        /// <returns></returns>
        public static int get_int32_value(byte[] bytereceive)
        {
            try
            {
                // Same bytes as get_uint32_value read as signed, so FF FF FF FF gives -1.
                byte[] ReceiveByte = new byte[4];
                ReceiveByte[0] = bytereceive[3];
                ReceiveByte[1] = bytereceive[4];
                ReceiveByte[2] = bytereceive[5];
                ReceiveByte[3] = bytereceive[6];
                Array.Reverse(ReceiveByte);
                Int32 recv = BitConverter.ToInt32(ReceiveByte, 0);
                return recv;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_int32_value() exception!");
                return 0;
            }
        }
        
        /// <summary>
        /// Convert IP address text to UInt32
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static UInt32 convert_address_string_to_uint32(string address)
        {
            try
            {
                string[] address_parts = address.Split('.');

                // Each part is parsed as Int16 and cast to byte, which keeps only the low 8 bits,
                // so "300" becomes 44. Parts after the fourth are ignored.
                UInt32 temp = (byte)Convert.ToInt16(address_parts[0]);
                temp <<= 8;
                
                temp |= (byte)Convert.ToInt16(address_parts[1]);
                temp <<= 8;
                
                temp |= (byte)Convert.ToInt16(address_parts[2]);
                temp <<= 8;
                
                temp |= (byte)Convert.ToInt16(address_parts[3]);

                return temp;
            }
            catch
            {
                Debug.WriteLine("### Global ### convert_address_string_to_uint32() exception!");
                return 0;
            }
        }
        /// <summary>
        /// Convert mac string to array
        /// </summary>
        /// <param name="mac_string"></param>
        /// <param name="input_array"></param>
        public static void convert_mac_string_to_array(string mac_string, byte[] input_array)
        {
            string[] address_parts;
            try
            {
                // Expects six hex pairs joined by '-', such as "00-1A-2B-3C-4D-5E", and
                // input_array needs at least six elements. On a bad part, bytes already written
                // stay and the rest keep their old values.
                address_parts = mac_string.Split('-');

                input_array[0] = Convert.ToByte(address_parts[0], 16);
                input_array[1] = Convert.ToByte(address_parts[1], 16);
                input_array[2] = Convert.ToByte(address_parts[2], 16);
                input_array[3] = Convert.ToByte(address_parts[3], 16);
                input_array[4] = Convert.ToByte(address_parts[4], 16);
                input_array[5] = Convert.ToByte(address_parts[5], 16);
            }
            catch
            {
                Debug.WriteLine("### Global ### convert_mac_string_to_array() exception!");
            }
        }
        /// <summary>
        /// Convert hex string to uint16
        /// </summary>
        /// <param name="hex_string"></param>
        /// <returns></returns>
        public static UInt16 convert_hex_string_to_uint16(string hex_string)
        {
            try
            {
                // Removes "0x" or "0X" wherever it occurs, then parses base 16. Example: "0x1F"
                // gives 31. Values above 0xFFFF overflow and, like parse errors, return 0.
                hex_string = hex_string.Replace("0x", "");
                hex_string = hex_string.Replace("0X", "");
                UInt16 data = Convert.ToUInt16(hex_string, 16);
                return data;
            }
            catch
            {
                Debug.WriteLine("### Global ### convert_hex_string_to_uint16() exception!");
                return 0;
            }
        }
        /// <summary>
        /// Convert hex string to uint32 (FunctionGeneratorForm.cs / DevPattenDetailSettingForm.cs / SeqTransPi2Form.cs)
        /// </summary>
        /// <param name="hex_string"></param>
        /// <returns></returns>
        public static UInt32 convert_hex_string_to_uint32(string hex_string)
        {
            try
            {
                // Same as convert_hex_string_to_uint16 with the range 0 to 0xFFFFFFFF.
                hex_string = hex_string.Replace("0x", "");
                hex_string = hex_string.Replace("0X", "");
                UInt32 data = Convert.ToUInt32(hex_string, 16);
                return data;
            }
            catch
            {
                Debug.WriteLine("### Global ### convert_hex_string_to_uint32() exception!");
                return 0;
            }
        }
        /// <summary>
        /// Convert byte to UInt32
        /// </summary>
        /// <param name="bytereceive"></param>
        /// <returns></returns>
        public static UInt32 get_uint_value(byte[] bytereceive)
        {
            // Same result as get_uint32_value but without a try block, so a short or null reply
            // throws to the caller instead of returning 0.
            byte[] ReceiveByte = new byte[4];

            ReceiveByte[0] = bytereceive[3];
            ReceiveByte[1] = bytereceive[4];
            ReceiveByte[2] = bytereceive[5];
            ReceiveByte[3] = bytereceive[6];
            Array.Reverse(ReceiveByte);
            UInt32 recv = BitConverter.ToUInt32(ReceiveByte, 0);
            return recv;
        }
        /// <summary>
        /// Set arbitrary mode parameter
        /// </summary>
        /// <param name="arbitrary_para"></param>
        /// <param name="startAmp"></param>
        /// <param name="endAmp"></param>
        /// <param name="startFreq"></param>
        /// <param name="endFreq"></param>
        /// <param name="startOff"></param>
        /// <param name="endOff"></param>
        /// <param name="phase"></param>
        /// <param name="time"></param>
        /// <param name="seq_u"></param>
        /// <param name="seq_i"></param>
        /// <param name="seq_p"></param>
        public static void set_arbitrary_para(FgArbitraryGraphPara arbitrary_para,
                double startAmp,
                double endAmp,
                double startFreq,
                double endFreq,
                double startOff,
                double endOff,
                double phase,
                double time,
                double seq_u,
                double seq_i,
                double seq_p)
        {
            // Each argument goes to the matching field; in the parameter list phase comes after
            // the offsets, so positional calls must keep that order.
            arbitrary_para.startAmplitude = startAmp;
            arbitrary_para.endAmplitude = endAmp;
            arbitrary_para.startFrequency = startFreq;
            arbitrary_para.endFrequency = endFreq;
            arbitrary_para.phase = phase;
            arbitrary_para.startOffset = startOff;
            arbitrary_para.endOffset = endOff;
            arbitrary_para.time = time;
            arbitrary_para.sequence_u = seq_u;
            arbitrary_para.sequence_i = seq_i;
            arbitrary_para.sequence_p = seq_p;
        }
        /// <summary>
        /// Convert byte array to string
        /// </summary>
        /// <param name="ba"></param>
        /// <returns></returns>
        public static string ByteArrayToString(byte[] ba)
        {
            // Writes each byte as two lowercase hex digits and a space. Example: { 0x0A, 0xFF }
            // gives "0a ff ". Unlike convert_string_to_ascii_hex, digits are padded and lowercase.
            // A null array throws.
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2} ", b);
            return hex.ToString();
        }
        /// <summary>
        /// Write single coil
        /// </summary>
        /// <param name="data16"></param>
        /// <param name="modbus_addr"></param>
        /// <returns></returns>
        public static bool write_single_coil(int device_index, UInt16 data16, UInt16 modbus_addr)
        {
            try
            {
                // In demo mode nothing is sent and success is reported.
                if (boolDemoMode)
                    return true;

                byte[] cmdbuf = new byte[1024];
                int cmdlen = 0;

                // Function code 5 is the Modbus write-single-coil code. The frame is built in a
                // 1024-byte scratch buffer and then copied into an array of exactly cmdlen bytes,
                // because sendMOBUSCommand takes only the array.
                cmdlen = mDeviceInfo.createMOBUSCommand(0, 5, modbus_addr, data16, cmdbuf);

                byte[] cmd = new byte[cmdlen];
                Array.Copy(cmdbuf, 0, cmd, 0, cmdlen);

                byte[] reply = mDeviceInfo.sendMOBUSCommand(device_index, cmd);
                
                // A Modbus exception reply sets the top bit of the function code, so a byte 1
                // above 0x10, the highest function code used here, counts as a failure, as does a
                // null reply. A reply shorter than 2 bytes throws and returns false.
                if (reply == null || reply[1] > 0x10)
                {
                    Debug.WriteLine("### Global ### write_single_coil() reply error! Modbus address = {0}", modbus_addr);
                    return false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### write_single_coil() exception!");
                return false;
            }
        }
        /// <summary>
        /// Write single register
        /// </summary>
        /// <param name="data16"></param>
        /// <param name="modbus_addr"></param>
        /// <returns></returns>
        public static bool write_single_register(int device_index, UInt16 data16, UInt16 modbus_addr)
        {
            try
            {
                if (boolDemoMode)
                    return true;

                byte[] cmdbuf = new byte[1024];
                int cmdlen = 0;

                // Same flow as write_single_coil, with the preset-single-register function code.
                cmdlen = mDeviceInfo.createMOBUSCommand(0, (byte)Modbus_Function_Code.PRESET_SINGLE_REGISTERS
                                            , modbus_addr, data16, cmdbuf);

                byte[] cmd = new byte[cmdlen];
                Array.Copy(cmdbuf, 0, cmd, 0, cmdlen);

                byte[] reply = mDeviceInfo.sendMOBUSCommand(device_index, cmd);
                
                if (reply == null || reply[1] > 0x10)
                {
                    Debug.WriteLine("### Global ### write_single_register() reply error! Modbus address = {0}", modbus_addr);
                    return false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### write_single_register() exception!");
                return false;
            }
        }
        /// <summary>
        /// Write multiple register data
        /// </summary>
        /// <param name="data32"></param>
        /// <param name="modbus_addr"></param>
        /// <returns></returns>
        public static bool write_multiple_register_data_uint32(int device_index, UInt32 data32, UInt16 modbus_addr)
        {
            try
            {
                if (boolDemoMode)
                    return true;

                byte[] cmdbuf = new byte[1024];
                int cmdlen = 0;

                // A 32-bit value fills two 16-bit registers, four bytes, which is what the 4 and 2
                // passed with it describe.
                cmdlen = mDeviceInfo.createMOBUSCommand_0x10(0, (byte)Modbus_Function_Code.PRESET_MULTIPLE_REGISTERS
                                            , modbus_addr, 4, 2, data32, cmdbuf);

                byte[] cmd = new byte[cmdlen];
                Array.Copy(cmdbuf, 0, cmd, 0, cmdlen);

                byte[] reply = mDeviceInfo.sendMOBUSCommand(device_index, cmd);
                
                if (reply == null || reply[1] > 0x10)
                {
                    Debug.WriteLine("### Global ### write_multiple_register_data_uint32() reply error! Modbus address = {0}", modbus_addr);
                    return false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### write_multiple_register_data_uint32() exception!");
                return false;
            }
        }
        /// <summary>
        /// Write multiple register text
        /// </summary>
        /// <param name="modbus_addr"></param>
        /// <param name="str_text"></param>
        /// <returns></returns>
        public static bool write_multiple_register_string(int device_index, UInt16 modbus_addr, string str_text, int reg_num)
        {
            try
            {
                if (boolDemoMode)
                    return true;

                // Builds a function 16 (write multiple registers) frame by hand so the payload can
                // be text: unit 0, start address and register count high byte first, byte count,
                // data, then CRC.
                byte[] cmdbuf = new byte[512];
                byte[] cmdbuf_2 = null;
                int cmdlen = 0;

                cmdbuf[cmdlen++] = 0;
                cmdbuf[cmdlen++] = 16;

                cmdbuf[cmdlen++] = (byte)(modbus_addr >> 8);
                cmdbuf[cmdlen++] = (byte)(modbus_addr & 0xff);

                cmdbuf[cmdlen++] = (byte)(reg_num >> 8);
                cmdbuf[cmdlen++] = (byte)(reg_num & 0xff);

                // The byte-count field holds reg_num * 2 in a single byte; for example, reg_num 4
                // gives 8.
                cmdbuf[cmdlen++] = (byte)(reg_num * 2); //add register of num

                cmdbuf_2 = Encoding.Default.GetBytes(str_text);
                // The payload is exactly reg_num * 2 bytes: longer text is cut and the rest is
                // filled with zeros. Example: "ABC" with reg_num 4 gives 41 42 43 00 00 00 00 00.
                for (int i = 0; i < (reg_num*2); i++)
                {
                    if (i < str_text.Length)
                        cmdbuf[cmdlen++] = cmdbuf_2[i];
                    else
                        cmdbuf[cmdlen++] = 0x00;
                }

                // modbus_crc16 appends the CRC after the data, and its return value becomes the
                // frame length. The 512-byte buffer must fit 7 header bytes, the data and the CRC.
                cmdlen = modbus_crc16(cmdbuf, cmdlen);

                byte[] cmd = new byte[cmdlen];
                Array.Copy(cmdbuf, 0, cmd, 0, cmdlen);

                byte[] reply = mDeviceInfo.sendMOBUSCommand(device_index, cmd);
                
                if (reply == null || reply[1] > 0x10)
                {
                    Debug.WriteLine("### Global ### write_multiple_register_string() reply error! Modbus address = {0}", modbus_addr);
                    return false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### write_multiple_register_string() exception!");
                return false;
            }
        }
        /// <summary>
        /// Write multiple register array (for adjustment system configuration only)
        /// </summary>
        /// <param name="modbus_addr"></param>
        /// <param name="input_array"></param>
        /// <returns></returns>
        public static bool write_multiple_register_array(int device_index, UInt16 modbus_addr, byte[] input_array, int reg_num)
        {
            try
            {
                if (boolDemoMode)
                    return true;

                byte[] cmdbuf = new byte[512];
                int cmdlen = 0;

                cmdbuf[cmdlen++] = 0;
                cmdbuf[cmdlen++] = 16;

                cmdbuf[cmdlen++] = (byte)(modbus_addr >> 8);
                cmdbuf[cmdlen++] = (byte)(modbus_addr & 0xff);

                cmdbuf[cmdlen++] = (byte)(reg_num >> 8);
                cmdbuf[cmdlen++] = (byte)(reg_num & 0xff);

                cmdbuf[cmdlen++] = (byte)(reg_num * 2); //add register of num

                // input_array must hold at least reg_num * 2 bytes; a shorter array throws here
                // and the method returns false.
                for (int i = 0; i < (reg_num * 2); i++)
                {
                    cmdbuf[cmdlen++] = input_array[i];
                }

                cmdlen = modbus_crc16(cmdbuf, cmdlen);

                byte[] cmd = new byte[cmdlen];
                Array.Copy(cmdbuf, 0, cmd, 0, cmdlen);

                byte[] reply = mDeviceInfo.sendMOBUSCommand(device_index, cmd);
                
                if (reply == null || reply[1] > 0x10)
                {
                    Debug.WriteLine("### Global ### write_multiple_register_array() reply error! Modbus address = {0}", modbus_addr);
                    return false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### write_multiple_register_array() exception!");
                return false;
            }
        }
        /// <summary>
        /// Convert float to uint32
        /// </summary>
        /// <param name="this_data"></param>
        /// <returns></returns>
        public static UInt32 convert_float_to_uint32(float this_data)
        {
            // Returns the raw IEEE 754 bit pattern of the float as an integer. On x86 and x64,
            // GetBytes yields little-endian bytes, so index 3 is the most significant. Example:
            // 1.0f gives 0x3F800000.
            UInt32 this_data_hex = 0;
            byte[] this_bit_converter = BitConverter.GetBytes(this_data);
            this_data_hex = this_bit_converter[3];
            this_data_hex <<= 8;
            this_data_hex += this_bit_converter[2];
            this_data_hex <<= 8;
            this_data_hex += this_bit_converter[1];
            this_data_hex <<= 8;
            this_data_hex += this_bit_converter[0];
            return this_data_hex;
        }
        /// <summary>
        /// Show disconnect message
        /// </summary>
        public static void show_disconnect_message_thread(object info)
        {
            try
            {
                // The object parameter fits a ParameterizedThreadStart delegate and must be a
                // boxed int; any other value makes the cast throw, and only a debug line is
                // written. MessageBox.Show blocks this thread until the user closes the box.
                int device_index = (Int32)info;
                string str1 = GlobalVar.language_general_detect_disconnect_short + "\n";
                string str2 = get_device_information(device_index);
                MessageBox.Show(str1 + str2);
            }
            catch
            {
                Debug.WriteLine("### Global ### show_disconnect_message_thread() exception!");
            }
        }
        /// <summary>
        /// Sequence log error message
        /// </summary>
        public static void show_seq_log_error_message(int device_index)
        {
			// seq_log_error_message_is_show prevents a second box while one is open; calls made in
			// that time return at once and do not send the two commands below.
			if (seq_log_error_message_is_show)
				return;
			string err_message = get_device_error(device_index); // error message
			string str1 = language_seq_detect_err + " " + err_message + "\n";
			string str2 = get_device_information(device_index);
			seq_log_error_message_is_show = true;
			MessageBox.Show(str1 + str2);

			// After the box is closed, both commands are sent with the same value 0xFF00, and only
			// then is the flag cleared so a later error can show a box again.
			send_remote_command(device_index, 0xFF00);
			send_ack_alarm_command(device_index, 0xFF00);
			seq_log_error_message_is_show = false;
			
        }
        /// <summary>
        /// Show error input message
        /// </summary>
        public static void show_error_input_message(string message_1st, string message_symbol, string message_2nd, string message_who, string message_value)
        {
            // The message has three lines joined with Environment.NewLine: the wrong-input title,
            // then "message_1st symbol message_2nd limit", then "who limit = value".
            string text1 = message_1st + " " + message_symbol + " " + message_2nd + " " + language_settings_limit;
            string text2 = message_who + " " + language_settings_limit + " = " + message_value;

            MessageBox.Show(language_settings_wrong_input + System.Environment.NewLine
                    + text1 + System.Environment.NewLine + text2);
        }

        public static void show_message_for_input_error_against_limit(string unit, string limit_value, string max_min, string info, string device_info)
        {
            // The message has four lines: the wrong-input title, info, "max_min = limit_value
            // unit" and device_info.
            string text_1 = info;
            string text_2 = max_min + " = " + limit_value + " " + unit;
            string text_3 = device_info;

            MessageBox.Show(language_settings_wrong_input + System.Environment.NewLine
                    + text_1 + System.Environment.NewLine + text_2 + System.Environment.NewLine + text_3);
        }
        #endregion
    }
}
