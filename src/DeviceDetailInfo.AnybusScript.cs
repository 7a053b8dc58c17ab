/*
 * Reads device settings over Modbus RTU and loads, steps through and logs a user script of Modbus
 * and SCPI commands. Each device_read_* method sends one fixed frame through sendMOBUSCommand,
 * checks the reply, decodes it into a field of the class and returns true or false; in demo mode
 * each returns true and leaves its field unchanged. check_script_file fills three lists that stay
 * index-aligned: the command to send, its destination and the raw line.
 * script_start_stop_pause_handler then moves the script between stopped, running and paused
 * states. While running, timer_callback_script sends one line per timer tick and re-arms a new
 * one-shot timer, and every sent line and reply goes into both the Modbus and the SCPI command
 * logs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Easy_Power
{
    #region Device Detail Information

    public partial class DeviceDetailInfo
    {
        // Device Master Slave setting
        private Boolean device_read_master_slave_address_651()
        {
            // Demo mode skips the bus entirely and keeps whatever _Master_Slave_Addr already
            // holds.
            if (GlobalVar.boolDemoMode == true)
                return true;

            try
            {
                Byte[] device_send_buff = null;
                Byte[] device_recv_buff = null;

                // A short 10 ms pause is taken before this frame, as in the next two master/slave
                // reads; the Anybus reads below send without it.
                Thread.Sleep(10);
                device_send_buff = GlobalVar.ArabicNumStrToHexValue("00 03 02 8B 00 01 F4 49");
                device_recv_buff = sendMOBUSCommand(device_send_buff);
                // A missing reply or a function byte above 0x10 counts as failure; Modbus
                // exception replies set the high bit of the function code, so they land here too.
                if (device_recv_buff == null || device_recv_buff[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_master_slave_address_651() error!");
                    return false;
                }
                // The reply's value is decoded by GlobalVar.get_ushort_value and stored as an int;
                // on failure the field keeps its previous value.
                _Master_Slave_Addr = (int)GlobalVar.get_ushort_value(device_recv_buff);
                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_read_master_slave_address_651() exception!");
                return false;
            }
        }

        /// <summary>
        /// Reads the shared-bus flag with a single frame and stores it as a bool.
        /// </summary>
        private Boolean device_read_master_slave_share_bus_652()
        {
            if (GlobalVar.boolDemoMode == true)
                return true;

            try
            {
                Byte[] device_send_buff = null;
                Byte[] device_recv_buff = null;

                Thread.Sleep(10);
                // This frame uses a different function byte from the register reads around it, so
                // the reply is checked as a single status byte rather than as a 16-bit value.
                device_send_buff = GlobalVar.ArabicNumStrToHexValue("00 01 02 8C 00 01 3C 48");
                device_recv_buff = sendMOBUSCommand(device_send_buff);
                if (device_recv_buff == null || device_recv_buff[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_master_slave_share_bus_652() error!");
                    return false;
                }
                // Byte 3 is the first data byte after the address, function and byte-count bytes;
                // only 0xFF sets the flag, and any other value clears it.
                if (0xFF == device_recv_buff[3])
                    _Master_Slave_Share_Bus = true;
                else
                    _Master_Slave_Share_Bus = false;
                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_read_master_slave_share_bus_652() exception!");
                return false;
            }
        }

        /// <summary>
        /// Reads the slave count with the same send, check and decode steps as the master/slave
        /// address read.
        /// </summary>
        private Boolean device_read_master_slave_slave_number_662()
        {
            if (GlobalVar.boolDemoMode == true)
                return true;

            try
            {
                Byte[] device_send_buff = null;
                Byte[] device_recv_buff = null;

                Thread.Sleep(10);
                device_send_buff = GlobalVar.ArabicNumStrToHexValue("00 03 02 96 00 01 64 4F");
                device_recv_buff = sendMOBUSCommand(device_send_buff);
                if (device_recv_buff == null || device_recv_buff[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### device_read_master_slave_slave_number_662() error!");
                    return false;
                }
                // Stored straight from get_ushort_value with no cast, unlike _Master_Slave_Addr
                // above.
                _Slave_Number = GlobalVar.get_ushort_value(device_recv_buff);

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_read_master_slave_slave_number_662() exception!");
                return false;
            }
        }

        // Profibus user programmable
        private Boolean device_read_profibus_id_10251()
        {
            // The Anybus reads below follow the same pattern without the 10 ms pause before
            // sending.
            if (GlobalVar.boolDemoMode == true)
                return true;

            try
            {
                Byte[] device_send_buff = null;
                Byte[] device_recv_buff = null;

                device_send_buff = GlobalVar.ArabicNumStrToHexValue("00 03 28 0B 00 01 FD B9");
                device_recv_buff = sendMOBUSCommand(device_send_buff);
                if (device_recv_buff == null || device_recv_buff[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### GET_ANYBUS_PROFIBUS_ID_NUM reply error!");
                    return false;
                }
                // On an error reply or an exception, anyBus_profibus_id_number keeps its old value
                // and the method returns false.
                anyBus_profibus_id_number = GlobalVar.get_ushort_value(device_recv_buff);

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_read_profibus_id_10251() exception!");
                return false;
            }
        }

        /// <summary>
        /// Unlike the other reads, an error reply here is only logged: the field stays unchanged
        /// and the method still returns true, so only an exception yields false.
        /// </summary>
        private Boolean device_read_slave_address_10252()
        {
            if (GlobalVar.boolDemoMode == true)
                return true;

            try
            {
                Byte[] device_send_buff = null;
                Byte[] device_recv_buff = null;

                device_send_buff = GlobalVar.ArabicNumStrToHexValue("00 03 28 0C 00 01 4C 78");
                device_recv_buff = sendMOBUSCommand(device_send_buff);
                if (device_recv_buff == null || device_recv_buff[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### GET_ANYBUS_SLAVE_ADDRESS reply error!");
                }
                else
                {
                    anyBus_slave_address = GlobalVar.get_ushort_value(device_recv_buff);
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_read_slave_address_10252() exception!");
                return false;
            }

        }

        /// <summary>
        /// Reads a text field that spans several registers and decodes it as UTF-8.
        /// </summary>
        private Boolean device_read_user_function_tag_10253()
        {
            if (GlobalVar.boolDemoMode == true)
                return true;

            try
            {
                Byte[] device_send_buff = null;
                Byte[] device_recv_buff = null;

                device_send_buff = GlobalVar.ArabicNumStrToHexValue("00 03 28 0D 00 10 DD B4");
                device_recv_buff = sendMOBUSCommand(device_send_buff);
                if (device_recv_buff == null || device_recv_buff[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### GET_ANYBUS_USER_FUNCTION_TAG reply error!");
                    return false;
                }
                // Data starts at index 3, after the address, function and byte-count bytes of the
                // RTU reply.
                int startIndex = 3;
                int findIndex = GlobalVar.find_zero_byte_index(device_recv_buff);
                // The text runs from index 3 up to the index returned by find_zero_byte_index; if
                // that index were below 3, GetString would get a negative count and throw, and the
                // catch would return false.
                anyBus_user_function_tag = Encoding.UTF8.GetString(device_recv_buff, startIndex, findIndex - startIndex);

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_read_user_function_tag_10253() exception!");
                return false;
            }
        }

        /// <summary>
        /// Uses the same zero-terminated UTF-8 decoding as the function tag read, over a shorter
        /// register span.
        /// </summary>
        private Boolean device_read_user_location_tag_10269()
        {
            if (GlobalVar.boolDemoMode == true)
                return true;

            try
            {
                Byte[] device_send_buff = null;
                Byte[] device_recv_buff = null;

                device_send_buff = GlobalVar.ArabicNumStrToHexValue("00 03 28 1D 00 0B 9C 7A");
                device_recv_buff = sendMOBUSCommand(device_send_buff);
                if (device_recv_buff == null || device_recv_buff[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### GET_ANYBUS_USER_LOCATION_TAG reply error!");
                    return false;
                }
                int startIndex = 3;
                int findIndex = GlobalVar.find_zero_byte_index(device_recv_buff);
                // Everything before the zero byte becomes the tag; a zero byte right at index 3
                // yields an empty string.
                anyBus_user_location_tag = Encoding.UTF8.GetString(device_recv_buff, startIndex, findIndex - startIndex);
                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_read_user_location_tag_10269() exception!");
                return false;
            }
        }

        /// <summary>
        /// Uses the same zero-terminated UTF-8 decoding, over a longer register span.
        /// </summary>
        private Boolean device_read_user_installation_date_10280()
        {
            if (GlobalVar.boolDemoMode == true)
                return true;

            try
            {
                Byte[] device_send_buff = null;
                Byte[] device_recv_buff = null;

                device_send_buff = GlobalVar.ArabicNumStrToHexValue("00 03 28 28 00 14 CD BC");
                device_recv_buff = sendMOBUSCommand(device_send_buff);
                if (device_recv_buff == null || device_recv_buff[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### GET_ANYBUS_USER_INSTALLATION_DATE reply error!");
                    return false;
                }
                int startIndex = 3;
                int findIndex = GlobalVar.find_zero_byte_index(device_recv_buff);
                anyBus_user_installation_date = Encoding.UTF8.GetString(device_recv_buff, startIndex, findIndex - startIndex);

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_read_user_installation_date_10280() exception!");
                return false;
            }
        }

        /// <summary>
        /// Uses the same zero-terminated UTF-8 decoding for the description text.
        /// </summary>
        private Boolean device_read_user_decription_10300()
        {
            if (GlobalVar.boolDemoMode == true)
                return true;

            try
            {
                Byte[] device_send_buff = null;
                Byte[] device_recv_buff = null;

                device_send_buff = GlobalVar.ArabicNumStrToHexValue("00 03 28 3C 00 1B CD BC");
                device_recv_buff = sendMOBUSCommand(device_send_buff);
                if (device_recv_buff == null || device_recv_buff[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### GET_ANYBUS_USER_DESCRIPTION reply error!");
                    return false;
                }
                int startIndex = 3;
                int findIndex = GlobalVar.find_zero_byte_index(device_recv_buff);
                anyBus_user_description = Encoding.UTF8.GetString(device_recv_buff, startIndex, findIndex - startIndex);

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_read_user_decription_10300() exception!");
                return false;
            }

        }

        // Profinet user programmable
        private Boolean device_read_station_name_10354()
        {
            // Reads the Profinet station name with the same zero-terminated decoding, over the
            // widest register span in this file.
            if (GlobalVar.boolDemoMode == true)
                return true;

            try
            {
                Byte[] device_send_buff = null;
                Byte[] device_recv_buff = null;

                device_send_buff = GlobalVar.ArabicNumStrToHexValue("00 03 28 72 00 64 EC 4B");
                device_recv_buff = sendMOBUSCommand(device_send_buff);
                if (device_recv_buff == null || device_recv_buff[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### GET_PROFINET_STATION_NAME reply error!");
                    return false;
                }
                int startIndex = 3;
                int findIndex = GlobalVar.find_zero_byte_index(device_recv_buff);
                // The zero byte ends the name; bytes after it, including any CRC, are left out.
                anyBus_station_name = Encoding.UTF8.GetString(device_recv_buff, startIndex, findIndex - startIndex);

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_read_station_name_10354() exception!");
                return false;
            }
        }

        // Modbus RTU user programmable
        private Boolean device_read_baudrate_address_10700()
        {
            // Reads one register but keeps only one of its bytes.
            if (GlobalVar.boolDemoMode == true)
                return true;

            try
            {
                Byte[] device_send_buff = null;
                Byte[] device_recv_buff = null;

                device_send_buff = GlobalVar.ArabicNumStrToHexValue("00 03 29 CC 00 01 4D B8");
                device_recv_buff = sendMOBUSCommand(device_send_buff);
                if (device_recv_buff == null || device_recv_buff[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### GET_ANYBUS_BAUDRATE reply error!");
                    return false;
                }
                // Index 4 is the low byte of the first big-endian register (index 3 being the high
                // byte), so a value above 255 would not fit here.
                anyBus_baudrate = device_recv_buff[4];
                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_read_baudrate_address_10700() exception!");
                return false;
            }

        }

        /// <summary>
        /// Reads three consecutive registers (voltage, current and power at the MPP) and scales
        /// each from a raw value to a real value against the matching nominal rating.
        /// </summary>
        private Boolean device_read_mppt_xmpp_11007()
        {
            if (GlobalVar.boolDemoMode == true)
                return true;

            try
            {
                UInt16 dataValue = 0;
                double voltageDouble = 0.0;

                int payload = 0;
                int t = 0;
                int PDim = 0;

                Byte[] queryBuffcom = null;
                Byte[] rtu_recv_buff = null;

                queryBuffcom = GlobalVar.ArabicNumStrToHexValue("00 03 2A FF 00 03 3C 32");
                rtu_recv_buff = sendMOBUSCommand(queryBuffcom);
                if (rtu_recv_buff == null || rtu_recv_buff[1] > 0x10)
                {
                    Debug.WriteLine("### Device ### GET_MPPT_XMPP_ALL reply error!");
                    return false;
                }

                // PDim grows from 6 to 11 with t = 5, so the loop bound PDim - t is back at 6 and
                // exactly the six data bytes at indexes 3 to 8 are copied into P.
                PDim = 6;
                Byte[] P = new Byte[PDim];
                t = 5;
                PDim = PDim + t;
                for (int i = 0; i < PDim - t; i++)
                    P[i] = rtu_recv_buff[3 + i];

                // Each pair of bytes is one big-endian register: P[0..1] voltage, P[2..3] current,
                // P[4..5] power.
                PVolArray[0] = P[0];
                PVolArray[1] = P[1];
                PCurArray[0] = P[2];
                PCurArray[1] = P[3];
                PPowArray[0] = P[4];
                PPowArray[1] = P[5];

                // Reversing the shared field array puts the low byte first, the order
                // BitConverter.ToUInt16 reads on a little-endian machine; for example 0x12 0x34
                // becomes 0x34 0x12 and decodes to 0x1234 = 4660.
                System.Array.Reverse(PVolArray);
                dataValue = BitConverter.ToUInt16(PVolArray, 0);
                // The raw value goes through PercentValueToRealValue against _NominalVoltage, then
                // get_value_with_right_digit_point sets the decimal places used for voltage.
                voltageDouble = GlobalVar.PercentValueToRealValue(dataValue, _NominalVoltage);
                _MpptUmpp = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Voltage, _NominalVoltage, (float)voltageDouble);

                // The arrays are overwritten from P before each reverse, so reversing them in
                // place does not carry over between calls; voltageDouble is reused here for
                // current and below for power.
                System.Array.Reverse(PCurArray);
                dataValue = BitConverter.ToUInt16(PCurArray, 0);
                voltageDouble = GlobalVar.PercentValueToRealValue(dataValue, _NominalCurrent);
                _MpptImpp = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Current, _NominalCurrent, (float)voltageDouble);

                System.Array.Reverse(PPowArray);
                dataValue = BitConverter.ToUInt16(PPowArray, 0);
                voltageDouble = GlobalVar.PercentValueToRealValue(dataValue, _NominalPower);
                _MpptPmpp = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Power, _NominalPower, (float)voltageDouble);

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_read_mppt_xmpp_11007() exception!");
                return false;
            }
        }

        // Clear log
        public void clearModbusScpiCmdLog()
        {
            try
            {
                // Each log is cleared only if it exists, so this may run before the logs are
                // created.
                if (cmd_log_modbus != null)
                    cmd_log_modbus.Clear();
                if (cmd_log_scpi != null)
                    cmd_log_scpi.Clear();
            }
            catch
            {
                Debug.WriteLine("### Device ### clearModbusScpiCmdLog() exception!");
            }
        }

        // Script
        public int check_script_file(string file_name)
        {
            // loc, temp and temp2 hold the split of a "-->" line: temp gets the destination text
            // after the arrow and temp2 the command before it.
            int loc = 0;
            string temp = "";
            string temp2 = "";
            bool destinations = false;

            // The counter is reset before any check, so a missing or locked file also leaves it at
            // 0.
            script_total_cmd_line_num = 0;

            if (!File.Exists(file_name))
                return 0;

            /*********Check Script Locked first***********/
            FileInfo fInfo = new FileInfo(file_name);

            // A locked file is reported to the user and rejected before the three lists are
            // cleared, so the previously loaded script stays intact.
            if (GlobalVar.IsFileLocked(fInfo))
            {
                MessageBox.Show(GlobalVar.language_general_please_close_scipt_file);
                return 0;
            }
            /*********Check Script Locked first***********/

            script_cmd.Clear();
            // From here on the three lists are rebuilt together; each accepted line adds one entry
            // to each, which keeps their indexes aligned for the playback code.
            script_cmd_with_comment.Clear();
            script_cmd_destinations.Clear();
            try
            {
                StreamReader sr = new StreamReader(File.OpenRead(file_name));
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();

                    // The first empty line ends parsing; any lines after it are ignored, and the
                    // count so far is returned.
                    if (line == "")
                    {
                        Debug.WriteLine("### Device ### Script read empty line, break!");
                        break;
                    }

                    // The line's type is judged from the text before the first semicolon only.
                    string[] lineCmd = line.Split(';');
                    string atr1 = lineCmd[0];

                    script_cmd_type = GlobalVar.get_script_line_cmd_type(atr1);
                    // A type of 999 rejects the whole file and returns 0, leaving the lists partly
                    // filled; 888 marks a line that is skipped without being added or counted.
                    if (999 == script_cmd_type)
                    {
                        Debug.WriteLine("### Device ### script_cmd_type error!");
                        sr.Close();
                        return 0;
                    }
                    else if (888 == script_cmd_type)
                    {
                        script_cmd_type = 0;
                    }
                    else
                    {
                        destinations = false;
                        // For a line such as "CMD;-->DEV1;" the destination becomes "DEV1" with
                        // semicolons removed, and the command is everything before the arrow,
                        // semicolons included.
                        if (line.Contains("-->"))
                        {
                            destinations = true;
                            loc = line.IndexOf("-->");
                            temp = line.Substring(loc + 3);
                            temp2 = line.Remove(loc);
                            temp = temp.Replace(";", "");
                        }
                        int semiCountScpiLine = 0;
                        // For type 1 lines with semicolons, fields that are empty, a single space
                        // or contain "###" are not counted; for example "A;B;C;D;E;F" counts 6 and
                        // rejects the file, while "A;B;###x;" counts 2.
                        if (1 == script_cmd_type)
                        {
                            if (line.Contains(';'))
                            {
                                string[] lineA = null;
                                if (destinations)
                                    lineA = temp2.Split(';');
                                else
                                    lineA = line.Split(';');
                                foreach (string str in lineA)
                                {
                                    if ("" == str || " " == str)
                                    {
                                        continue;
                                    }
                                    if (str.Contains("###"))
                                    {
                                        continue;
                                    }
                                    semiCountScpiLine++;
                                }
                                if (semiCountScpiLine > 5)
                                {
                                    MessageBox.Show(GlobalVar.language_general_script_file_error);
                                    sr.Close();
                                    return 0;
                                }
                            }
                        }

                        // A line is counted only after passing every check, so the return value
                        // equals the number of entries added to each list.
                        script_total_cmd_line_num++;

                        if (destinations)
                        {
                            script_cmd.Add(temp2);
                            script_cmd_destinations.Add(temp);
                        }
                        else
                        {
                            // A type 0 line without a destination keeps only its first field,
                            // which drops any text after the first semicolon; other types keep the
                            // whole line.
                            if (script_cmd_type == 0)
                                script_cmd.Add(atr1);
                            else
                                script_cmd.Add(line);
                            // "ALL" is the destination marker the playback code treats as sent to
                            // every device.
                            script_cmd_destinations.Add("ALL");
                        }
                        // The raw line is kept so that WAIT lines are logged with their original
                        // text.
                        script_cmd_with_comment.Add(line);
                    }
                }

                sr.Close();
                // Any exception, including one from reading the file, returns 0, and the lists may
                // then hold a partial script.
                return script_total_cmd_line_num;
            }
            catch
            {
                Debug.WriteLine("### Device ### Parsing script file exception!");
                return 0;
            }
        }

        /// <summary>
        /// Callers set script_start_stop_event before calling; the pair of current state and event
        /// picks the handler, and an event not allowed in the current state is only logged, with no
        /// state change.
        /// </summary>
        public void script_start_stop_pause_handler()
        {
            try
            {
                switch (script_start_stop_state)
                {
                    // From stopped, start (event 0) begins at the first line and next (event 3)
                    // sends the first line alone.
                    case 0: // STOPPED state
                        switch (script_start_stop_event)
                        {
                            case 0:
                                script_start_handler();
                                break;
                            case 3:
                                script_next_handler();
                                break;
                            default:
                                Debug.WriteLine("### Device ### Script state STOPPED event error!");
                                break;
                        }
                        break;
                    // While running, pause (2), stop (1) and error (4) are accepted; start and
                    // next are ignored.
                    case 1: // RUNNING state
                        switch (script_start_stop_event)
                        {
                            case 2:
                                script_pause_handler();
                                break;
                            case 1:
                                script_stop_handler();
                                break;
                            case 4:
                                script_error_stop_handler();
                                break;
                            default:
                                Debug.WriteLine("### Device ### Script state RUNNING event error!");
                                break;
                        }
                        break;
                    // From paused, start resumes at the current index because script_start_handler
                    // only resets the index when not paused.
                    case 2: // PAUSED state
                        switch (script_start_stop_event)
                        {
                            case 0:
                                script_start_handler();
                                break;
                            case 1:
                                script_stop_handler();
                                break;
                            case 3:
                                script_next_handler();
                                break;
                            default:
                                Debug.WriteLine("### Device ### Script state PAUSED event error!");
                                break;
                        }
                        break;
                    // State 3 goes to the error stop on any event.
                    case 3:
                        script_error_stop_handler();
                        break;
                    default:
                        Debug.WriteLine("### Device ### Script state error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### script_start_stop_pause_handler() exception!");
            }
        }

        // Script events handlers: Play, Stop, Pause, Next
        private void script_start_handler()
        {
            try
            {
                // Resuming from paused keeps script_cmd_index and the logs; a start from any other
                // state rewinds to the first line and empties both logs.
                if (!(2 == script_start_stop_state))
                {
                    script_cmd_index = 0;
                    cmd_log_modbus.Clear();
                    cmd_log_scpi.Clear();
                }

                My_Timer.ElapsedTimerDelegate callback = new My_Timer.ElapsedTimerDelegate(timer_callback_script);
                // The first tick waits the base script_cmd_delay; later ticks are scheduled by
                // timer_callback_script with their own computed delays.
                script_timer_precise = new My_Timer(3, script_cmd_delay, callback);
                script_timer_precise.Start();

                // The state becomes running only after the timer has started, so an exception
                // above leaves the state unchanged.
                script_start_stop_state = 1;
            }
            catch
            {
                Debug.WriteLine("### Device ### script_start_handler() exception!");
            }
        }

        /// <summary>
        /// Runs one script line per tick: the timer is stopped on entry and a fresh one is created
        /// at the end, so ticks never overlap and each line's send time is subtracted from the next
        /// wait.
        /// </summary>
        private void timer_callback_script()
        {
            try
            {
                // If the device is no longer enabled, the script is ended through the error event;
                // in the running state that calls script_error_stop_handler.
                if (_Enable == false)
                {
                    Debug.WriteLine("### Device ### Script detects disconnection!");
                    script_timer_precise.Stop();
                    script_start_stop_event = 4; // error handler
                    script_start_stop_pause_handler();
                    return;
                }

                script_timer_precise.Stop();
                // The start time in milliseconds is taken before sending so that the command's own
                // duration can be subtracted from the next delay.
                script_milliseconds_start = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;

                bool nextCmd = true;
                // With multi-control open, a line whose destination is not "ALL" is sent only if
                // the destination text matches this device's _UserText; a skipped line still
                // advances the index and still waits.
                if (GlobalVar.multi_control_open == true)
                {
                    if ("ALL" != script_cmd_destinations[script_cmd_index])
                    {
                        if (!(GlobalVar.script_destinations_contain_usertext(script_cmd_destinations[script_cmd_index], _UserText)))
                        {
                            nextCmd = false;
                        }
                    }
                }

                if (nextCmd == true)
                {
                    send_one_script_cmd(script_cmd[script_cmd_index]);
                }

                int timer_wait_time = script_cmd_delay;
                string atr = script_cmd[script_cmd_index];
                // A WAIT line adds its number to the base delay; for example, with a delay of 100
                // and "WAIT 500" the wait is 600. Text that does not parse leaves the base delay,
                // and a value of 0 adds nothing.
                if (atr.Contains("WAIT") || atr.Contains("wait") || atr.Contains("Wait"))
                {
                    atr = atr.Replace("WAIT ", "");
                    atr = atr.Replace("wait ", "");
                    atr = atr.Replace("Wait ", "");
                    int key = 0;
                    try
                    {
                        key = Int32.Parse(atr);
                        if (key != 0)
                            timer_wait_time = script_cmd_delay + key;
                    }
                    catch
                    {
                        Debug.WriteLine("### Device ### Parsing script wait time exception!");
                    }
                }

                // After the last line, a looping script wraps to index 0; otherwise the stop event
                // ends the script and no new timer is created.
                script_cmd_index++;
                if (!(script_cmd_index < script_total_cmd_line_num))
                {
                    if (script_loop_forever)
                    {
                        script_cmd_index = 0;
                    }
                    else
                    {
                        script_timer_precise.Stop();
                        script_start_stop_event = 1; // Stop handler
                        script_start_stop_pause_handler();
                        return;
                    }
                }

                // The state is checked again because it may have changed while the command ran: if
                // stopped, the index is rewound and no timer is re-armed; if paused, the index is
                // kept for resuming.
                if (script_start_stop_state == 0)
                {
                    script_cmd_index = 0;
                    return;
                }

                if (2 == script_start_stop_state)
                    return;

                // add function time
                script_milliseconds_stop = System.DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
                script_milliseconds_differ = (int)(script_milliseconds_stop - script_milliseconds_start);
                // For example, a 600 ms wait with a send that took 150 ms leaves 450 ms; if the
                // send took 700 ms the result is -100, so the wait is clamped to 10 ms, or 3 ms in
                // update production mode.
                timer_wait_time -= script_milliseconds_differ;
                if (timer_wait_time <= 0)
                {
                    timer_wait_time = 10;

                    if (GlobalVar.update_production_mode)
                    {
                        timer_wait_time = 3;
                    }
                }

                My_Timer.ElapsedTimerDelegate callback = new My_Timer.ElapsedTimerDelegate(timer_callback_script);
                script_timer_precise = new My_Timer(3, timer_wait_time, callback);
                script_timer_precise.Start();
            }
            catch
            {
                Debug.WriteLine("### Device ### timer_callback_script() exception!");
                // After an exception the timer is stopped and no new one is created, so playback
                // halts while the state still reads running.
                script_timer_precise.Stop();
            }
        }

        /// <summary>
        /// Stops the timer, sets the state to stopped and then calls
        /// read_device_status_preset_actual; the index is rewound on the next start.
        /// </summary>
        private void script_stop_handler()
        {
            try
            {
                script_timer_precise.Stop();
                script_start_stop_state = 0;

                read_device_status_preset_actual();
            }
            catch
            {
                Debug.WriteLine("### Device ### script_stop_handler() exception!");
            }
        }

        private void script_error_stop_handler()
        {
            // Call when device kept disconnect by the script Play mode
            try
            {
                // Unlike stop and pause, this does not call read_device_status_preset_actual and
                // only resets the timer and the state.
                script_timer_precise.Stop();
                script_start_stop_state = 0;
                Debug.WriteLine("### Device ### script_error_stop_handler() stop.");
            }
            catch
            {
                Debug.WriteLine("### Device ### script_error_stop_handler() exception!");
            }
        }

        /// <summary>
        /// Keeps script_cmd_index so that a later start event resumes at the line that would have
        /// run next.
        /// </summary>
        private void script_pause_handler()
        {
            try
            {
                script_timer_precise.Stop();
                script_start_stop_state = 2;
                read_device_status_preset_actual();
            }
            catch
            {
                Debug.WriteLine("### Device ### script_pause_handler() exception!");
            }
        }

        /// <summary>
        /// Sends exactly one line and leaves the script paused, so repeated next events step
        /// through it and a start event continues from the following line.
        /// </summary>
        private void script_next_handler()
        {
            try
            {
                // Coming from stopped, stepping begins at the first line; from paused it continues
                // at the saved index.
                if (script_start_stop_state == 0)
                    script_cmd_index = 0;
                script_start_stop_state = 2;

                // The same destination filter as in timer_callback_script: a line for another
                // device is skipped but still counted as a step.
                bool nextCmd = true;
                if (GlobalVar.multi_control_open == true)
                {
                    if ("ALL" != script_cmd_destinations[script_cmd_index])
                    {
                        if (!(GlobalVar.script_destinations_contain_usertext(script_cmd_destinations[script_cmd_index], _UserText)))
                        {
                            nextCmd = false;
                        }
                    }
                }

                if (nextCmd == true)
                    send_one_script_cmd(script_cmd[script_cmd_index]);

                script_cmd_index++;
                // The index wraps to 0 after the last line whether or not looping is enabled.
                if (!(script_cmd_index < script_total_cmd_line_num))
                    script_cmd_index = 0;

                read_device_status_preset_actual();
            }
            catch
            {
                Debug.WriteLine("### Device ### script_next_handler() exception!");
            }
        }

        /// <summary>
        /// Sends one script line as either a Modbus hex frame or a SCPI string, chosen by
        /// get_script_line_cmd_type, and writes the exchange into both logs, converting it to the
        /// other log's format.
        /// </summary>
        private void send_one_script_cmd(string command_string)
        {
            try
            {
                if ("" == command_string)
                    return;

                // WAIT lines send nothing and only log the raw commented line as [NA]; the callers
                // increment script_cmd_index after this call, so the index still points at this
                // line.
                if (command_string.Contains("WAIT") || command_string.Contains("wait") || command_string.Contains("Wait"))
                {
                    script_add_scpi_wait_log(script_cmd_with_comment[script_cmd_index]);
                    script_add_modbus_wait_log(script_cmd_with_comment[script_cmd_index]);
                    return;
                }

                command_string = command_string.Trim();
                // This overwrites the shared script_cmd_type field that check_script_file also
                // sets.
                script_cmd_type = GlobalVar.get_script_line_cmd_type(command_string);
                if (script_cmd_type == 0)
                {
                    // Compact hex is spaced into pairs before conversion; for example "0103000A"
                    // becomes "01 03 00 0A " and the trailing space is then removed.
                    if (!command_string.Contains(" "))
                    {
                        command_string = System.Text.RegularExpressions.Regex.Replace(command_string, ".{2}", "$0 ");
                        command_string = command_string.Remove(command_string.Length - 1);
                    }
                    Byte[] write_buff = GlobalVar.ArabicNumStrToHexValue(command_string);
                    Byte[] read_buff = sendMOBUSCommand(write_buff);

                    // The transmit entry is logged after the send returns, so it is logged even
                    // when no reply arrives; the SCPI log gets the frame converted to ASCII text.
                    script_add_modbus_tx_log(command_string);
                    string strTemp = GlobalVar.convert_ascii_hex_to_string(command_string);
                    script_add_scpi_tx_log(strTemp);

                    if (read_buff == null)
                    {
                        return;
                    }
                    // The reply is written as lowercase two-digit hex separated by single spaces;
                    // a length of three characters per byte is enough for it.
                    StringBuilder strResult = new StringBuilder(read_buff.Length * 3);
                    for (int i = 0; i < read_buff.Length; i++)
                    {
                        strResult.AppendFormat("{0:x2}", read_buff[i]);
                        if (i != read_buff.Length - 1)
                            strResult.Append(" ");
                    }

                    script_add_modbus_rx_log(strResult.ToString());
                    strTemp = GlobalVar.convert_ascii_hex_to_string(strResult.ToString());
                    script_add_scpi_rx_log(strTemp);
                }
                else
                {
                    // The SCPI text is sent first and logged afterwards; the Modbus log gets its
                    // ASCII hex form.
                    string returnScpiString = sendSCPICommand(command_string);

                    script_add_scpi_tx_log(command_string);
                    string atr = GlobalVar.convert_string_to_ascii_hex(command_string);
                    script_add_modbus_tx_log(atr);

                    // A null reply logs only the transmitted side.
                    if (returnScpiString == null)
                        return;

                    script_add_scpi_rx_log(returnScpiString);
                    atr = GlobalVar.convert_string_to_ascii_hex(returnScpiString);
                    script_add_modbus_rx_log(atr);
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### send_one_script_cmd() exception!");
            }
        }

        private void script_add_scpi_wait_log(string aSCPI_String)
        {
            try
            {
                // Each log is capped by wiping it entirely once it reaches 3000 entries, so older
                // history is lost in one step rather than trimmed line by line.
                if (!(cmd_log_scpi.Count < 3000))
                    cmd_log_scpi.Clear();

                // Unlike the transmit and receive loggers, the wait loggers do not skip an empty
                // string.
                string strLog = DateTime.Now.ToString("dd.MM.yyyy  HH:mm:ss.fff  ") + " [NA] -  " + aSCPI_String + "\n";
                cmd_log_scpi.Add(strLog);
            }
            catch
            {
                Debug.WriteLine("### Device ### script_add_scpi_wait_log() exception!");
            }
        }

        private void script_add_modbus_wait_log(string aModBus_String)
        {
            try
            {
                if (!(cmd_log_modbus.Count < 3000))
                    cmd_log_modbus.Clear();

                string strLog = DateTime.Now.ToString("dd.MM.yyyy  HH:mm:ss.fff  ") + " [NA] -  " + aModBus_String + "\n";
                cmd_log_modbus.Add(strLog);
            }
            catch
            {
                Debug.WriteLine("### Device ### script_add_modbus_wait_log() exception!");
            }
        }

        private void script_add_scpi_tx_log(string aSCPI_String)
        {
            try
            {
                // An empty string adds nothing and does not trigger the 3000-entry clear.
                if ("" == aSCPI_String)
                    return;

                if (!(cmd_log_scpi.Count < 3000))
                    cmd_log_scpi.Clear();

                string strLog = DateTime.Now.ToString("dd.MM.yyyy  HH:mm:ss.fff  ") + " [TX] -  " + aSCPI_String + "\n";
                cmd_log_scpi.Add(strLog);
            }
            catch
            {
                Debug.WriteLine("### Device ### script_add_scpi_tx_log() exception!");
            }
        }

        private void script_add_scpi_rx_log(string aSCPI_String)
        {
            try
            {
                if ("" == aSCPI_String)
                    return;

                if (!(cmd_log_scpi.Count < 3000))
                    cmd_log_scpi.Clear();

                string strLog = DateTime.Now.ToString("dd.MM.yyyy  HH:mm:ss.fff  ") + " [RX] -  " + aSCPI_String;
                // A newline is appended only when the reply has none, so replies that already
                // carry line breaks are not doubled.
                if (!aSCPI_String.Contains("\n"))
                    strLog += "\n";
                cmd_log_scpi.Add(strLog);
            }
            catch
            {
                Debug.WriteLine("### Device ### script_add_scpi_rx_log() exception!");
            }
        }

        private void script_add_modbus_tx_log(string aModBus_String)
        {
            try
            {
                // Modbus transmit entries are uppercased so frames read the same whatever case the
                // script used.
                if (!(cmd_log_modbus.Count < 3000))
                    cmd_log_modbus.Clear();

                aModBus_String = aModBus_String.ToUpper();
                string strLog = DateTime.Now.ToString("dd.MM.yyyy  HH:mm:ss.fff  ") + " [TX] -  " + aModBus_String + "\n";
                cmd_log_modbus.Add(strLog);
            }
            catch
            {
                Debug.WriteLine("### Device ### script_add_modbus_tx_log() exception!");
            }
        }

        private void script_add_modbus_rx_log(string aModBus_String)
        {
            try
            {
                Byte[] PROBUF; ;
                Byte[] rtu_recv_buff = null;
                int DIM = 0;
                string SX = "";

                // An empty reply is ignored before any parsing or clearing.
                if ("" == aModBus_String)
                    return;

                // The hex text is parsed back to bytes only to inspect the function byte; an input
                // shorter than two bytes throws at the index below and nothing is logged.
                rtu_recv_buff = GlobalVar.ArabicNumStrToHexValue(aModBus_String);

                // When both compliance flags are set and the reply's function byte is 0x01, the
                // entry is replaced by the 6-byte form built by read_coil_convert_to_new_protocol.
                if (_modbus_compliance_support == true &&
                    _modbus_compliance_enable == true &&
                    (0x01 == rtu_recv_buff[1]))
                {
                    DIM = 6;
                    PROBUF = new Byte[DIM];
                    GlobalVar.read_coil_convert_to_new_protocol(rtu_recv_buff, PROBUF);
                    SX = GlobalVar.ByteArrayToString(PROBUF);
                    SX = SX.Trim();
                    aModBus_String = SX;
                }

                if (!(cmd_log_modbus.Count < 3000))
                    cmd_log_modbus.Clear();

                // Uppercasing here also turns the lowercase hex built by send_one_script_cmd into
                // the same case as the transmit entries.
                aModBus_String = aModBus_String.ToUpper();
                string strLog = DateTime.Now.ToString("dd.MM.yyyy  HH:mm:ss.fff  ") + " [RX] -  " + aModBus_String + "\n";
                cmd_log_modbus.Add(strLog);
            }
            catch
            {
                Debug.WriteLine("### Device ### script_add_modbus_rx_log() exception!");
            }
        }
    }
       

    #endregion
}
