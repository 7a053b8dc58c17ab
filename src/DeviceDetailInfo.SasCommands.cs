/*
 * Talks to a power device over a serial link or a socket and runs a timer-driven test sequence
 * whose methods carry the en50530_sas prefix. Text commands go through sendSCPICommand, while
 * register reads and writes go through sendMOBUSCommand and the device_write_* helpers; a reply is
 * rejected when it is null or its second byte exceeds 0x10. The read methods decode replies into
 * the object's status, mode and actual-value fields. Start_SAS creates a 10 ms timer, and
 * Timer_SAS_Event dispatches on the pair en50530_sas_start_stop_state and
 * en50530_sas_start_stop_event, moving from START_TEST to CHECK_SETTING to LOAD_SETTING. Stop_SAS
 * disposes the timer and switches the run off on the device.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.Diagnostics;
using System.Timers;

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// Sends a text command and returns the reply string. In demo mode the command itself is
        /// echoed back with no I/O. Otherwise _ConnectType 1 uses mRS232 and every other value uses
        /// mSocketClient. If the chosen transport is null or throws, the exception is swallowed and
        /// the empty string is returned, so an empty string stands for both a failed and an empty
        /// reply. With debug logging on, a TX line is written before sending and an RX line after,
        /// both tagged with _SerialNumber.
        /// </summary>
        public string sendSCPICommand(string cmd)
        {
            string rxString = "";
            if (GlobalVar.boolDemoMode)
            {
                return cmd;
            }
            else
            {
                if (GlobalVar.boolDebugLogEnable) GlobalVar.mThradSafeWrite.WriteToFileThreadSafe(_SerialNumber + " TX: " + cmd, false);
                try
                {
                    if (_ConnectType == 1)
                    {
                        if (mRS232 != null)
                        {
                            rxString = mRS232.RS232sendSCPICommand(cmd);
                        }
                    }
                    else
                    {
                        if (mSocketClient != null)
                        {
                            rxString = mSocketClient.sendSCPICommand(cmd);
                        }
                    }
                }
                catch
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### sendSCPICommand() exception!");
                }
                if (GlobalVar.boolDebugLogEnable) GlobalVar.mThradSafeWrite.WriteToFileThreadSafe(_SerialNumber + " RX: " + rxString, false);
                return rxString;
            }
        }
        /// <summary>
        /// Refreshes presets, status with actual values, and OXP data in that order; each read runs
        /// whatever the previous one returned.
        /// </summary>
        public void read_device_status_preset_actual()
        {
            bool read_status_ok = read_device_preset();
            read_status_ok = device_read_status_actual();
            read_status_ok = device_read_OXP();
        }
        /// <summary>
        /// Reads the preset block and passes its data bytes to
        /// refresh_preset_source_sink_value_by_rx_bytes. Returns true in demo mode without I/O, and
        /// false on a rejected reply, a length mismatch or any exception.
        /// </summary>
        public bool read_device_preset()
        {
            if (GlobalVar.boolDemoMode) return true;
            try
            {
                Byte[] mTxArray = null;
                // The request frame is chosen in priority order: first the class 24 case with
                // _output_select false, then psb_negative, then resistance, else the default
                // frame.
                string strMOBUS = "00 03 01 f4 00 03 44 14";
                if ((24 == _ClassID) && (false == _output_select)) strMOBUS = "00 03 01 fe 00 03 64 16";
                else if (device_support_struct.psb_negative) strMOBUS = "00 03 01 f2 00 07 A5 D6";
                else if (device_support_struct.resistance) strMOBUS = "00 03 01 f4 00 04 05 D6";
                mTxArray = GlobalVar.ArabicNumStrToHexValue(strMOBUS);

                // A null reply, or one whose second byte is above 0x10, counts as failure.
                Byte[] mRxArray = sendMOBUSCommand(mTxArray);
                if ((null == mRxArray) || (mRxArray[1] > 0x10))
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### read_device_preset() reply error!");
                    return false;
                }

                // The expected data length depends only on the support flags, not on which frame
                // was sent. psb_negative is checked last, so it wins over resistance. Example:
                // resistance alone gives 8 data bytes and an expected reply of 13 bytes.
                int byte_number_58_13 = 6;
                if (device_support_struct.resistance) byte_number_58_13 = 8;
                if (device_support_struct.psb_negative) byte_number_58_13 = 14;
                byte[] tmp_m_byte_58_13 = new byte[byte_number_58_13];
                int ack_byte_number_before_data = 5;
                // The five non-data bytes are three before the data and two after it, which is why
                // the copy below starts at index 3. A reply of any other length is rejected before
                // copying, so the loop cannot run past the array.
                int ack_byte_total = byte_number_58_13 + ack_byte_number_before_data;
                if (ack_byte_total != mRxArray.Length)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### read_device_preset() ack_byte_len error!");
                    return false;
                }
                for (int i = 0; i < byte_number_58_13; i++) tmp_m_byte_58_13[i] = mRxArray[i + 3];
                refresh_preset_source_sink_value_by_rx_bytes(tmp_m_byte_58_13);
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### read_device_preset() exception!");
                return false;
            }
        }

        /// <summary>
        /// Reads the status-and-actuals block and decodes it into state, mode flags and scaled
        /// voltage, current and power. On device_10k units it also reads a second status word into
        /// _DeviceState2. Returns true in demo mode and whenever no exception is raised; a rejected
        /// reply is only logged and leaves the earlier field values in place.
        /// </summary>
        public bool device_read_status_actual()
        {
            Byte[] mTxArray = null;
            Byte[] mRxArray = null;

            int PeripheralRegisterNumber = 0;
            int ActByteNumBeforeData = 0;
            int ActByteTotal = 0;
            ushort tmp_ushort = 0;

            if (GlobalVar.boolDemoMode) return true;
            try
            {
                // The class 24 case with _output_select false uses its own frame; all other
                // devices share the default one.
                string strMOBUS = "00 03 01 f9 00 05 55 D5";
                if ((24 == _ClassID) && (false == _output_select)) strMOBUS = "00 03 02 03 00 05 75 A0";
                mTxArray = GlobalVar.ArabicNumStrToHexValue(strMOBUS);
                mRxArray = sendMOBUSCommand(mTxArray);
                if ((null == mRxArray) || (mRxArray[1] > 0x10)) System.Diagnostics.Debug.WriteLine("### Device ### GET_STATUS_ACTUAL reply error!");
                else
                {
                    PeripheralRegisterNumber = 10; ActByteNumBeforeData = 5;
                    ActByteTotal = PeripheralRegisterNumber + ActByteNumBeforeData;
                    // Ten data bytes start at reply index 3: four status bytes, then two bytes
                    // each for voltage, current and power. Only null or error replies are screened
                    // here, so a reply shorter than 13 bytes throws and ends in the catch with
                    // false.
                    for (int i = 0; i < PeripheralRegisterNumber; i++) TempArray10[i] = mRxArray[i + 3];
                    for (int i = 0; i < 4; i++) StatusArray[i] = TempArray10[i];
                    AVolArray[0] = TempArray10[4]; AVolArray[1] = TempArray10[5];
                    ACurArray[0] = TempArray10[6]; ACurArray[1] = TempArray10[7];
                    APowArray[0] = TempArray10[8]; APowArray[1] = TempArray10[9];

                    // Reversing puts the last status byte at index 0, so the word below is
                    // assembled with the first wire byte as the most significant. Example: wire
                    // bytes 00 00 0A 83 give StatusArray 83 0A 00 00 and _DeviceState 0x00000A83.
                    Array.Reverse(StatusArray);
                    uint tmpStatus = 0;
                    tmpStatus += ((uint)StatusArray[3] << 24);
                    tmpStatus += ((uint)StatusArray[2] << 16);
                    tmpStatus += ((uint)StatusArray[1] << 8);
                    tmpStatus += StatusArray[0];
                    _DeviceState = tmpStatus;

                    // Continuing the example, 0x83 gives access mode 3, config mode off (bit 0x20
                    // clear) and output on (bit 0x80 set).
                    _AccessMode = StatusArray[0] & 0x1f;
                    if ((StatusArray[0] & 0x20) != 0) _ConfigMode = true; else _ConfigMode = false;
                    if ((StatusArray[0] & 0x80) != 0) _Output = true; else _Output = false;

                    // Bits 0x06 of the second byte select modes 0 to 3. With 0x0A the masked value
                    // is 2, so the mode is 1. The check after the mapping replaces this with 4
                    // whenever output is off, so it has to stay after the mapping.
                    byte tmpMode = (byte)(StatusArray[1] & 0x06);
                    if (tmpMode == 0) _DeviceMode = 0; else if (tmpMode == 2) _DeviceMode = 1;
                    else if (tmpMode == 4) _DeviceMode = 2; else if (tmpMode == 6) _DeviceMode = 3;
                    if ((StatusArray[0] & 0x80) == 0) _DeviceMode = 4;

                    // Any nonzero third status byte counts as an error. Bit 0x08 of the second
                    // byte is remote mode, which is set in the example because 0x0A has that bit.
                    if (StatusArray[2] != 0) _boolError = true; else _boolError = false;
                    if ((StatusArray[1] & 0x08) != 0) _RemoteMode = true; else _RemoteMode = false;

                    // Sink operation and external sense bits are decoded only on psb_negative
                    // devices; on other devices those fields keep their last values.
                    if (device_support_struct.psb_negative)
                    {
                        if ((StatusArray[1] & 0x10) != 0) _Operation_Mode_sink = true; else _Operation_Mode_sink = false;
                        if ((StatusArray[1] & 0x40) != 0) _External_Sense = true; else _External_Sense = false;
                    }

                    // Each two-byte value arrives high byte first. Reversing lets BitConverter,
                    // which reads little-endian on little-endian hosts, build the right number.
                    // Example: wire bytes 64 00 become 00 64 and yield 0x6400, which is then
                    // scaled against the nominal value.
                    Array.Reverse(AVolArray);
                    tmp_ushort = BitConverter.ToUInt16(AVolArray, 0);
                    // The unscaled-for-display value is kept in the _no_rounding field. The
                    // displayed field is that value passed through
                    // get_value_with_right_digit_point with the matching nominal value. Current
                    // and power below follow the same steps.
                    _ActualVoltage_no_rounding = (float)GlobalVar.PercentValueToRealValue(tmp_ushort, Convert.ToDouble(_NominalVoltage));
                    _ActualVoltage = _ActualVoltage_no_rounding;
                    _ActualVoltage = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Voltage, _NominalVoltage, _ActualVoltage);
                    Array.Reverse(ACurArray);
                    tmp_ushort = BitConverter.ToUInt16(ACurArray, 0);
                    _ActualCurrent_no_rounding = (float)GlobalVar.PercentValueToRealValue(tmp_ushort, Convert.ToDouble(_NominalCurrent));
                    _ActualCurrent = _ActualCurrent_no_rounding;
                    _ActualCurrent = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Current, _NominalCurrent, _ActualCurrent);
                    Array.Reverse(APowArray);
                    tmp_ushort = BitConverter.ToUInt16(APowArray, 0);
                    _ActualPower_no_rounding = (float)GlobalVar.PercentValueToRealValue(tmp_ushort, Convert.ToDouble(_NominalPower));
                    _ActualPower = _ActualPower_no_rounding;
                    _ActualPower = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Power, _NominalPower, _ActualPower);
                }

                // device_10k units have a second status word, read with its own frame. A failure
                // here is only logged and does not change the return value.
                if (device_support_struct.device_10k)
                {
                    mTxArray = GlobalVar.ArabicNumStrToHexValue("00 03 01 ff 00 02 F4 16");
                    mRxArray = sendMOBUSCommand(mTxArray);
                    if ((null == mRxArray) || (mRxArray[1] > 0x10))
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### device_read_status_actual() reply error!");
                    }
                    else
                    {
                        PeripheralRegisterNumber = 4; ActByteNumBeforeData = 5;
                        ActByteTotal = PeripheralRegisterNumber + ActByteNumBeforeData;
                        // Four data bytes from index 3 are reversed and packed the same way as the
                        // first status word.
                        for (int i = 0; i < PeripheralRegisterNumber; i++) TempArray4[i] = mRxArray[i + 3];
                        for (int i = 0; i < PeripheralRegisterNumber; i++) StatusArray[i] = TempArray4[i];

                        Array.Reverse(StatusArray);
                        uint tmpStatus = 0;
                        tmpStatus += ((uint)StatusArray[3] << 24);
                        tmpStatus += ((uint)StatusArray[2] << 16);
                        tmpStatus += ((uint)StatusArray[1] << 8);
                        tmpStatus += StatusArray[0];
                        _DeviceState2 = tmpStatus;
                    }
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### device_read_status_actual() exception!");
                return false;
            }
        }

        /// <summary>
        /// Checks whether the device can still be reached. Returns true in demo mode. For
        /// _ConnectType 2 it pings _IPAddr_search; for any other type it reopens the serial port.
        /// Any exception gives false.
        /// </summary>
        public bool detect_device_exist()
        {
            if (GlobalVar.boolDemoMode) return true;

            bool detect_ok = false;

            try
            {
                if (2 == _ConnectType)
                {
                    // Sends up to two pings, each with a 100 ms timeout, a 32-byte ASCII payload
                    // and fragmentation disabled. The second ping is sent only if the first fails,
                    // so one lost reply does not report the device as gone.
                    Ping pingSender = new Ping();
                    PingOptions options = new PingOptions();
                    options.DontFragment = true;

                    string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                    byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);
                    int timeout = 100;
                    PingReply reply = pingSender.Send(_IPAddr_search, timeout, buffer, options);
                    if (reply.Status == IPStatus.Success)
                    {
                        detect_ok = true;
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### Ping fail once with " + _IPAddr_search);
                        reply = pingSender.Send(_IPAddr_search, timeout, buffer, options);
                        if (reply.Status == IPStatus.Success)
                        {
                            detect_ok = true;
                        }
                        else
                        {
                            System.Diagnostics.Debug.WriteLine("### Device ### Ping fail twice with " + _IPAddr_search);
                            detect_ok = false;
                        }
                    }
                    
                }
                else
                {
                    // The port is closed first and reopened only when a listed port name contains
                    // _COMPort. With no matching name it stays closed and false is returned.
                    Close();
                    string[] CommPortArray = ZylSoft.Serial.SerialPort.GetExistingCommPortNames();
                    for (int i = 0; i < CommPortArray.Length; i++)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### Check comport: " + CommPortArray[i]);
                        if (CommPortArray[i].Contains(_COMPort))
                        {
                            // A 300 ms pause separates the close from the reopen, and detect_ok
                            // follows the result of Open.
                            Thread.Sleep(300);
                            bool open_ok = Open();
                            if (open_ok) detect_ok = true; else detect_ok = false;
                        }
                    }
                }
                return detect_ok;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### detect_device_exist() exception!");
                return false;
            }
        }

        /// <summary>
        /// Sends the full setup in a fixed order: technology parameters, input values, simulation
        /// mode, then recording switched on through coil 12018. The order matters because the input
        /// step stores en50530_sas_static_ump and may rewrite fg_sas_struct.impp_static, and the
        /// simulation step reads both. The first failing step is logged with _index and ends the
        /// sequence with false.
        /// </summary>
        private bool en50530_sas_load_setup_to_device()
        {
            bool ok = true;
            ushort tx_ushort = 0;
            try
            {
                ok = en50530_sas_send_cmd_by_technology_mode();
                if (!ok)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_send_cmd_by_technology_mode() error! index = {0}", _index);
                    return false;
                }

                ok = en50530_sas_send_cmd_by_input_mode();
                if (!ok)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_send_cmd_by_input_mode() error! index = {0}", _index);
                    return false;
                }

                ok = en50530_sas_send_cmd_by_simulation_mode();
                if (!ok)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_send_cmd_by_simulation_mode() error! index = {0}", _index);
                    return false;
                }

                tx_ushort = 0xff00; // turn on data loggin
                ok = device_write_single_coil(tx_ushort, 12018);
                if (!ok)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### Activate recording error! index = {0}", _index);
                    return false;
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_load_setup_to_device() exception! index = {0}", _index);
                return false;
            }
        }

        /// <summary>
        /// Writes the simulation mode and its working point to the device. Register 12001 gets 2
        /// for static runs in UI mode, 1 for other static runs and 3 for dynamic runs. Each write
        /// is checked, and the first failure returns false.
        /// </summary>
        private bool en50530_sas_send_cmd_by_simulation_mode()
        {
            bool ok = true;
            ushort tx_ushort = 0;
            try
            {
                // The static-or-dynamic choice is refreshed on each call; the technology and input
                // steps make the same call.
                fg_sas_struct.user_select_static = en50530_sas_user_select_static_or_dynamic();
                if (fg_sas_struct.user_select_static)
                {
                    if (fg_sas_struct.run_static_in_ui_mode)
                    {
                        tx_ushort = 2;
                        ok = device_write_single_register(tx_ushort, 12001);
                        if (!ok) return false;

                        // Re-sends the voltage stored by the input step, then sends a current
                        // scaled by the current static setting's percentage. Example: impp_static
                        // 8.0 at 50 percent sends 4.0, converted against _NominalCurrent.
                        tx_ushort = GlobalVar.RealValueToPercentValue(en50530_sas_static_ump, _NominalVoltage);
                        ok = device_write_single_register(tx_ushort, 12050);
                        if (!ok) return false;

                        int tmpPercentage = AllStaticTestSettingList[en50530_sas_static_test_setting_list_index].percentage;
                        float tmpImpp_static = ((fg_sas_struct.impp_static * tmpPercentage) / 100.0f);
                        tx_ushort = GlobalVar.RealValueToPercentValue(tmpImpp_static, _NominalCurrent);
                        ok = device_write_single_register(tx_ushort, 12051);
                        if (!ok) return false;
                    }
                    else
                    {
                        tx_ushort = 1;
                        ok = device_write_single_register(tx_ushort, 12001);
                        if (!ok) return false;

                        // Temperature is fixed at 25.0, and the value is copied into
                        // fg_sas_test_status_struct so the status matches what was sent.
                        tx_ushort = GlobalVar.RealValueToUint16_FG_PV_T(25.0);
                        ok = device_write_single_register(tx_ushort, 12052);
                        if (!ok) return false;
                        fg_sas_test_status_struct.temperature = 25.0f;

                        int tmpPercentage = AllStaticTestSettingList[en50530_sas_static_test_setting_list_index].percentage;
                        // Irradiation is 1000 scaled by the setting's percentage; for example, 50
                        // percent gives 500.0.
                        en50530_sas_irradiation = ((1000 * tmpPercentage) / 100.0f);
                        fg_sas_test_status_struct.irradiation = en50530_sas_irradiation;
                        tx_ushort = GlobalVar.RealValueToUint16_FG_PV_E(en50530_sas_irradiation);
                        ok = device_write_single_register(tx_ushort, 12053);
                        if (!ok) return false;
                    }
                }
                else
                {
                    tx_ushort = 3;
                    ok = device_write_single_register(tx_ushort, 12001);
                    if (!ok) return false;

                    // Dynamic runs also fix temperature at 25.0. The irradiation comes from
                    // test_from_dynamic for the current enabled row, and the int cast drops the
                    // fraction, so 812.7 becomes 812.
                    tx_ushort = GlobalVar.RealValueToUint16_FG_PV_T(25.0);
                    ok = device_write_single_register(tx_ushort, 12052);
                    if (!ok) return false;
                    fg_sas_test_status_struct.temperature = 25.0f;

                    int dynamic_index = AllDynamicTestRowNumberList[en50530_sas_dynamic_test_row_number_list_index];
                    en50530_sas_irradiation = (int)fg_sas_struct.test_from_dynamic[dynamic_index];
                    fg_sas_test_status_struct.irradiation = en50530_sas_irradiation;
                    tx_ushort = GlobalVar.RealValueToUint16_FG_PV_E(en50530_sas_irradiation);
                    ok = device_write_single_register(tx_ushort, 12053);
                    if (!ok) return false;

                    // Day-trend write mode is selected for this device index before the row's
                    // table is uploaded point by point.
                    GlobalVar.set_pv_day_trend_mode_to_write(_index);
                    ok = en50530_sas_send_available_day_et_data_to_device();
                    if (!ok) return false;
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_send_cmd_by_simulation_mode() exception!");
                return false;
            }
        }

        /// <summary>
        /// Uploads the irradiation and temperature table of the current dynamic row, one point per
        /// request, with 1-based point indices. An empty table fails at once, and a stop event seen
        /// between points ends the upload with false.
        /// </summary>
        private bool en50530_sas_send_available_day_et_data_to_device()
        {
            bool ok = true;
            uint tx_data_index_ul = 0;
            ushort tx_EorU = 0;
            ushort tx_TorI = 0;
            uint tx_time_ul = 0;

            try
            {
                int dynamic_index = AllDynamicTestRowNumberList[en50530_sas_dynamic_test_row_number_list_index];
                int this_pv_day_et_data_upload_size = GlobalVar.multi_50530_sas_dynamic_et_para_list_array[dynamic_index].Count;
                if (0 == this_pv_day_et_data_upload_size)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### this_pv_day_et_data_upload_size = 0!");
                    return false;
                }

                for (int i = 0; i < this_pv_day_et_data_upload_size; i++)
                {
                    if (GlobalVar.EventSAS.STOP_TEST == en50530_sas_start_stop_event)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### -------> SAS is stopped! Break looping in en50530_sas_send_available_day_et_data_to_device()");
                        return false;
                    }
                    tx_data_index_ul = (uint)(i+1);
                    tx_EorU = GlobalVar.RealValueToUint16_FG_PV_E(GlobalVar.multi_50530_sas_dynamic_et_para_list_array[dynamic_index][i].irradition);
                    tx_TorI = GlobalVar.RealValueToUint16_FG_PV_T(GlobalVar.multi_50530_sas_dynamic_et_para_list_array[dynamic_index][i].temperature);
                    tx_time_ul = (uint)(GlobalVar.multi_50530_sas_dynamic_et_para_list_array[dynamic_index][i].dwell_time_ms);
                    // The first point's dwell time is replaced by the settle time in milliseconds:
                    // a settle time of 0 seconds becomes 500 ms, and 3 seconds becomes 3000 ms.
                    if (0 == i)
                    {
                        if (0 == fg_sas_struct.settle_time_dynamic) tx_time_ul = 500;
                        else tx_time_ul = (uint)(fg_sas_struct.settle_time_dynamic *1000);
                    }
                    
                    // A 10 ms gap comes before every point.
                    Thread.Sleep(10);
                    ok = en50530_sas_write_multiple_register_day_trend_index_data(tx_data_index_ul, tx_EorU, tx_TorI, tx_time_ul);
                    if (!ok)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_send_available_day_et_data_to_device() error!");
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_send_available_day_et_data_to_device() exception!");
                return false;
            }
        }

        /// <summary>
        /// Builds one day-trend point request into a 1024-byte scratch buffer through
        /// GlobalVar.mDeviceInfo, copies the used length into an exact-size array, and sends it. A
        /// returned length of zero means no request was built, and the method returns false.
        /// </summary>
        private bool en50530_sas_write_multiple_register_day_trend_index_data(uint data_index, ushort EorU, ushort TorI, uint time)
        {
            int retry_count_int = 0;
            byte[] mCommandArray_long = new byte[1024];
            int len_of_MOBUS_array_0x10 = GlobalVar.mDeviceInfo.createMOBUSCommand_0x10_pv_day_trend(data_index, EorU, TorI, time, mCommandArray_long);
            if (0 == len_of_MOBUS_array_0x10) return false;

            byte[] send_MOBUS_array = new byte[len_of_MOBUS_array_0x10];
            Array.Copy(mCommandArray_long, 0, send_MOBUS_array, 0, len_of_MOBUS_array_0x10);
            byte[] mRxArray = sendMOBUSCommand(send_MOBUS_array);
            // After a failed first send, up to 100 resends follow. Each waits 10 ms first and
            // another 10 ms after a failure, so one point can take 101 attempts in all. A stop
            // event checked before each resend aborts with false.
            if ((null == mRxArray) || (mRxArray[1] > 0x10))
            {
                for (int retry_count = 0; retry_count < 100; retry_count++)
                {
                    if (GlobalVar.EventSAS.STOP_TEST == en50530_sas_start_stop_event)
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### -------> SAS is stopped! Break looping in en50530_sas_write_multiple_register_day_trend_index_data()");
                        return false;
                    }
                    Thread.Sleep(10);
                    retry_count_int++;
                    mRxArray = sendMOBUSCommand(send_MOBUS_array);
                    if ((null == mRxArray) || (mRxArray[1] > 0x10))
                    {
                        System.Diagnostics.Debug.WriteLine("### Device ### Write day trend retry count = {0}", retry_count_int);
                        Thread.Sleep(10);
                    }
                    else
                    {

                        return true;
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clears coil 12017, then writes the MPP voltage and current to registers 12050 and 12051,
        /// each converted against its nominal value. Static runs take the voltage from the current
        /// static setting and store it in en50530_sas_static_ump and umpp_static for later steps.
        /// Dynamic runs use umpp_dynamic and impp_dynamic.
        /// </summary>
        private bool en50530_sas_send_cmd_by_input_mode()
        {
            bool ok = true;
            ushort tx_ushort = 0;
            try
            {
                tx_ushort = 0x0000;
                ok = device_write_single_coil(tx_ushort, 12017);
                if (!ok) return false;

                float tmpImpp_percent = 0;
                float tmpUmpp_percent = 0;

                fg_sas_struct.user_select_static = en50530_sas_user_select_static_or_dynamic();
                if (fg_sas_struct.user_select_static)
                {
                    //static mode:
                    tmpImpp_percent = fg_sas_struct.impp_static;
                    tmpUmpp_percent = AllStaticTestSettingList[en50530_sas_static_test_setting_list_index].ump;
                    en50530_sas_static_ump = tmpUmpp_percent;
                    fg_sas_struct.umpp_static = en50530_sas_static_ump;

                    // In power mode the current is power divided by voltage, and the result is
                    // written back into impp_static, which the simulation step then scales.
                    // Example: pmpp_static 400 at 40 gives 10. Because this is float division, a
                    // voltage of 0 gives an infinite or NaN current.
                    if (fg_sas_struct.run_static_in_power_mode)
                    {
                        tmpImpp_percent = (fg_sas_struct.pmpp_static / en50530_sas_static_ump);
                        fg_sas_struct.impp_static = tmpImpp_percent;
                    }
                }
                else
                {
                    //dynamic mode:
                    tmpImpp_percent = fg_sas_struct.impp_dynamic;
                    tmpUmpp_percent = fg_sas_struct.umpp_dynamic;
                }

                tx_ushort = GlobalVar.RealValueToPercentValue(tmpUmpp_percent, _NominalVoltage);
                ok = device_write_single_register(tx_ushort, 12050);
                if (!ok)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### -------> MOD_ADDR_PV_MPP_VOLTAGE_STC reply error!");
                    return false;
                }

                tx_ushort = GlobalVar.RealValueToPercentValue(tmpImpp_percent, _NominalCurrent);
                ok = device_write_single_register(tx_ushort, 12051);
                if (!ok)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### -------> MOD_ADDR_PV_MPP_CURRENT_STC reply error!");
                    return false;
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_send_cmd_by_input_mode() exception! index = {0}", _index);
                return false;
            }
        }

        /// <summary>
        /// Selects the PV technology and, only for user-defined technology, writes its seven
        /// coefficients. The values come from the static or the dynamic fields, depending on the
        /// user's choice.
        /// </summary>
        private bool en50530_sas_send_cmd_by_technology_mode()
        {
            bool ok = true;
            uint tx_uint = 0;
            ushort tx_ushort = 0;
            int pv_tech = 0;
            float FFu = 0, FFi = 0, cU = 0, cR = 0, cG = 0, alpha = 0, beta = 0;

            try
            {
                fg_sas_struct.user_select_static = en50530_sas_user_select_static_or_dynamic();
                if (fg_sas_struct.user_select_static)
                {
                    //static mode:
                    pv_tech = fg_sas_struct.pv_tech_static;
                    FFu = fg_sas_struct.ffu_static;
                    FFi = fg_sas_struct.ffi_static;
                    cU = fg_sas_struct.cu_static;
                    cR = fg_sas_struct.cr_static;
                    cG = fg_sas_struct.cg_static;
                    alpha = fg_sas_struct.alpha_static;
                    beta = fg_sas_struct.beta_static;
                }
                else
                {
                    //dynamic mode:
                    pv_tech = fg_sas_struct.pv_tech_dynamic;
                    FFu = fg_sas_struct.ffu_dynamic;
                    FFi = fg_sas_struct.ffi_dynamic;
                    cU = fg_sas_struct.cu_dynamic;
                    cR = fg_sas_struct.cr_dynamic;
                    cG = fg_sas_struct.cg_dynamic;
                    alpha = fg_sas_struct.alpha_dynamic;
                    beta = fg_sas_struct.beta_dynamic;
                }

                const float values_c_SI_single = 0.08593f;
                const float values_cr_SI_single = 0.0001088f;
                const float values_cg_SI_single = 0.002514f;
                const float values_alpha_SI_single = 0.0004f;
                const float values_beta_SI_single = -0.004f;

                const float values_c_SI_poly = 0.08419f;
                const float values_cr_SI_poly = 0.0001476f;
                const float values_cg_SI_poly = 0.001252f;
                const float values_alpha_SI_poly = 0.0002f;
                const float values_beta_SI_poly = -0.002f;

                // Technology 0 keeps the user's values, and 1 and 2 load fixed coefficient sets.
                // Any other value is logged but is still written to register 12016 below.
                switch (pv_tech)
                {
                    case 0: // user
                        //do nothing
                        break;
                    case 2: // SI_poly
                        FFu = 0.72f; FFi = 0.80f; cU = values_c_SI_poly; 
                        cR = values_cr_SI_poly; cG = values_cg_SI_poly;
                        alpha = values_alpha_SI_poly; beta = values_beta_SI_poly;
                        break;
                    case 1: // SI_single
                        FFu = 0.80f; FFi = 0.90f; cU = values_c_SI_single;
                        cR = values_cr_SI_single; cG = values_cg_SI_single;
                        alpha = values_alpha_SI_single; beta = values_beta_SI_single;
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Multi FG ### fg_din_en_50530_technology_mode error!");
                        break;
                }
                //------------------------for all three technology selection -----------------------//

                tx_ushort = (ushort)pv_tech;
                ok = device_write_single_register(tx_ushort, 12016);
                if (!ok) return false;

                // Only technology 0 sends coefficients. Each is turned into a 32-bit pattern by
                // en50530_sas_convert_float_to_uint32 and written at addresses two apart, from
                // 12034 to 12046. The first failed write stops the rest.
                if (0 == pv_tech)
                {
                    tx_uint = GlobalVar.en50530_sas_convert_float_to_uint32(FFu);
                    ok = device_write_multiple_register_data_uint32(tx_uint, 12034);
                    if (!ok) return false;

                    tx_uint = GlobalVar.en50530_sas_convert_float_to_uint32(FFi);
                    ok = device_write_multiple_register_data_uint32(tx_uint, 12036);
                    if (!ok) return false;

                    tx_uint = GlobalVar.en50530_sas_convert_float_to_uint32(alpha);
                    ok = device_write_multiple_register_data_uint32(tx_uint, 12038);
                    if (!ok) return false;

                    tx_uint = GlobalVar.en50530_sas_convert_float_to_uint32(beta);
                    ok = device_write_multiple_register_data_uint32(tx_uint, 12040);
                    if (!ok) return false;

                    tx_uint = GlobalVar.en50530_sas_convert_float_to_uint32(cU);
                    ok = device_write_multiple_register_data_uint32(tx_uint, 12042);
                    if (!ok) return false;

                    tx_uint = GlobalVar.en50530_sas_convert_float_to_uint32(cR);
                    ok = device_write_multiple_register_data_uint32(tx_uint, 12044);
                    if (!ok) return false;

                    tx_uint = GlobalVar.en50530_sas_convert_float_to_uint32(cG);
                    ok = device_write_multiple_register_data_uint32(tx_uint, 12046);
                    if (!ok) return false;
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_send_cmd_by_technology_mode() exception!");
                return false;
            }
        }

        /// <summary>
        /// Switches off the five FgMode modes in order and stops at the first failure. Modes that
        /// en50530_sas_set_op_mode skips for this device type count as success.
        /// </summary>
        private bool en50530_sas_set_all_mode_off()
        {
            bool ok = true;
            ok = en50530_sas_set_op_mode(GlobalVar.FgMode.ARB_U, false);
            if (!ok) return false;
            ok = en50530_sas_set_op_mode(GlobalVar.FgMode.ARB_I, false);
            if (!ok) return false;
            ok = en50530_sas_set_op_mode(GlobalVar.FgMode.TABLE_UI, false);
            if (!ok) return false;
            ok = en50530_sas_set_op_mode(GlobalVar.FgMode.TABLE_IU, false);
            if (!ok) return false;
            ok = en50530_sas_set_op_mode(GlobalVar.FgMode.TABLE_PV, false);
            if (!ok) return false;
            return true;
        }

        /// <summary>
        /// Writes one coil that switches a mode on (0xFF00) or off (0x0000). Nothing is sent while
        /// _Operation_Mode is set. TABLE_UI and TABLE_IU are not sent on psb_negative or device_10k
        /// devices and report success, while an unknown mode reports failure.
        /// </summary>
        private bool en50530_sas_set_op_mode(GlobalVar.FgMode mode, bool enable)
        {
            ushort addr = 0;
            ushort tx_ushort = 0;

            try
            {
                if (_Operation_Mode)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_set_op_mode(): Do not send CMD when device is in UIR mode!");
                    return false;
                }

                switch (mode)
                {
                    case GlobalVar.FgMode.ARB_U:
                        addr = 851;// 0x353;
                        break;
                    case GlobalVar.FgMode.ARB_I:
                        addr = 852;// 0x354;
                        break;
                    case GlobalVar.FgMode.TABLE_UI:
                        if ((device_support_struct.psb_negative) || device_support_struct.device_10k) return true;
                        addr = 854;// 0x356;
                        break;
                    case GlobalVar.FgMode.TABLE_IU:
                        if ((device_support_struct.psb_negative) || device_support_struct.device_10k) return true;
                        addr = 855;// 0x357;
                        break;
                    case GlobalVar.FgMode.TABLE_PV:
                        addr = 426;
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_set_op_mode() mode error!");
                        return false;
                }

                if (enable) tx_ushort = 0xFF00;
                else tx_ushort = 0x0000;

                bool rtn_b = device_write_single_coil(tx_ushort, addr);
                return rtn_b;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_set_op_mode() exception!");
                return false;
            }
        }

        /// <summary>
        /// Runs one step of the test state machine per tick. The timer is disabled on entry so that
        /// a slow handler cannot overlap the next Elapsed call, which System.Timers.Timer would
        /// otherwise raise on another thread.
        /// </summary>
        private void Timer_SAS_Event(Object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (null == Timer_SAS)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### Timer_SAS_Event() null == Timer_SAS!");
                    return;
                }
                Timer_SAS.Enabled = false;
                // When the device is disabled, the timer is left off and the sequence stops
                // ticking.
                if (!_Enable)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### Timer_SAS_Event() detects disconnect!");
                    return; 
                }

                // In STOPPED only START_TEST is handled. In RUNNING the event selects stop, stop
                // by error, monitoring, loading or checking. Unexpected pairs are logged, and the
                // timer keeps ticking.
                switch (en50530_sas_start_stop_state)
                {
                    case GlobalVar.StateSAS.STOPPED:
                        switch (en50530_sas_start_stop_event)
                        {
                            case GlobalVar.EventSAS.START_TEST:
                                en50530_sas_start_test_handler();
                                break;
                            default:
                                System.Diagnostics.Debug.WriteLine("### Timer_SAS ### State STOPPED event error!");
                                break;
                        }
                        break;
                    case GlobalVar.StateSAS.RUNNING:
                        switch (en50530_sas_start_stop_event)
                        {
                            case GlobalVar.EventSAS.STOP_TEST:
                                en50530_sas_stop_handler();
                                break;
                            case GlobalVar.EventSAS.STOP_BY_ERROR:
                                en50530_sas_stop_by_error_handler();
                                break;
                            case GlobalVar.EventSAS.DEVICE_MONITOR:
                                en50530_sas_device_monitor_handler();
                                break;
                            case GlobalVar.EventSAS.LOAD_SETTING:
                                // _FgIsLoadingCmd is true only while the load handler runs.
                                _FgIsLoadingCmd = true;
                                en50530_sas_load_setting_handler();
                                _FgIsLoadingCmd = false;
                                break;
                            case GlobalVar.EventSAS.CHECK_SETTING:
                                en50530_sas_check_setting_handler();
                                break;
                            default:
                                System.Diagnostics.Debug.WriteLine("### Timer_SAS ### State RUNNING event error!");
                                break;
                        }
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Timer_SAS ### SAS state error!");
                        break;
                }
                // Stop_SAS sets Timer_SAS to null, so a tick still running during a stop does not
                // re-enable the timer. If a handler throws, the catch below leaves the timer
                // disabled.
                if (null != Timer_SAS) Timer_SAS.Enabled = true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Timer_SAS ### Timer_SAS_Event() exception!");
            }
        }

        /// <summary>
        /// Resets result storage, starts the 10 ms timer, then posts STOPPED with START_TEST so
        /// that a tick moves the sequence to CHECK_SETTING. On an exception the timer is disabled
        /// and running is cleared.
        /// </summary>
        public bool Start_SAS()
        {
            try
            {
                en50530_sas_is_stopped_by_error = false;
                fg_sas_test_status_struct.is_stopped_by_error = en50530_sas_is_stopped_by_error;

                //Init PV measurement set
                for (uint i = 0; i < 576000; i++)
                {
                    en50530_sas_pv_record_data_array[i] = new FGPvRecordData();
                    en50530_sas_pv_record_data_array[i].index = i + 1;
                }
                
                // Static results (8 percentages by 3 operating points) and the 50 dynamic results
                // start at 999.999, in both the local arrays and the status structure. Entries
                // that are never written keep that value.
                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        en50530_sas_static_test_result_efficiency_array[i, j] = 999.999f;
                        fg_sas_test_status_struct.static_test_result_efficiency_array[i, j] = 999.999f;
                    }
                }
                for (int i = 0; i < 50; i++)
                {
                    en50530_sas_dynamic_test_result_efficiency_array[i] = 999.999f;
                    en50530_sas_dynamic_test_result_energy_array[i] = 999.999f;
                    fg_sas_test_status_struct.dynamic_test_result_efficiency_array[i] = 999.999f;
                    fg_sas_test_status_struct.dynamic_test_result_energy_array[i] = 999.999f;
                }
           
                Timer_SAS = new System.Timers.Timer();
                Timer_SAS.Interval = 10;
                Timer_SAS.Elapsed += new ElapsedEventHandler(Timer_SAS_Event);
                Timer_SAS.Enabled = true;
                // stopWatch_elapsed is created here and reset by Stop_SAS.
                stopWatch_elapsed = new Stopwatch();

                en50530_sas_status_running = true;
                fg_sas_test_status_struct.running = en50530_sas_status_running;

                en50530_sas_set_state_event(GlobalVar.StateSAS.STOPPED, GlobalVar.EventSAS.START_TEST);
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### Start_SAS() exception!");
                if (null != Timer_SAS) Timer_SAS.Enabled = false;
                en50530_sas_status_running = false;
                fg_sas_test_status_struct.running = en50530_sas_status_running;
                return false;
            }
        }

        /// <summary>
        /// Stops the timer, clears running and clears coil 12000. It then runs the final efficiency
        /// calculation and elapsed-time refresh before resetting the stopwatch. With no timer,
        /// including before any Start_SAS, it only logs and returns.
        /// </summary>
        public void Stop_SAS()
        {
            try
            {
                if (null == Timer_SAS)
                {
                    System.Diagnostics.Debug.WriteLine("### Device ### Stop_SAS() null == Timer_SAS!!");
                    return;
                }
                Timer_SAS.Enabled = false;
                // Disposing and nulling the timer also stops a tick in progress from re-enabling
                // it.
                Timer_SAS.Dispose();
                Timer_SAS = null;
                en50530_sas_status_running = false;
                fg_sas_test_status_struct.running = en50530_sas_status_running;
                ushort tx_ushort = 0x0000;
                bool ok = device_write_single_coil(tx_ushort, 12000); //stop PV
                // A failed write is only logged, and the final calculation still runs.
                if (!ok)  System.Diagnostics.Debug.WriteLine("### Device ### Stop_SAS() MOD_ADDR_PV_START cmd error!");

                device_en50530_efficiency_calculation(true);
                en50530_sas_refresh_time_elapsed();
                stopWatch_elapsed.Reset();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### Stop_SAS() exception!");
                if (null != Timer_SAS) Timer_SAS.Enabled = false;
                en50530_sas_status_running = false;
                fg_sas_test_status_struct.running = en50530_sas_status_running;
                stopWatch_elapsed.Reset();
            }
        }

        /// <summary>
        /// Moves the sequence to RUNNING with CHECK_SETTING for the next tick.
        /// </summary>
        private void en50530_sas_start_test_handler()
        {
            try
            {
                en50530_sas_set_state_event(GlobalVar.StateSAS.RUNNING, GlobalVar.EventSAS.CHECK_SETTING);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_start_test_handler() exception!");
            }
        }

        /// <summary>
        /// Rebuilds the lists of enabled static and dynamic tests, resets both list positions to 0,
        /// computes the estimated total time, and posts LOAD_SETTING.
        /// </summary>
        private void en50530_sas_check_setting_handler()
        {
            //0           1           2               x   (for i)             
            //8           8           8               x   (percentage)
            //umpp_max    umpp_nom    umpp_min        x   (for j)
            //0           1           2               x   (sas_operating_point)
            
            try
            {
                int tmp_static_percentage = 0;
                int overall = 0;
                int tmp_static_operating_point = 0;
                int tmp_static_test_setting_number = 0;

                //static
                AllStaticTestSettingList.Clear();
                en50530_sas_static_test_setting_list_index = 0;

                // Static entries are added percentage first, then in the order max, nom, min.
                // Example: percentages 0 and 2 enabled with max and min give four entries, 0 max,
                // 0 min, 2 max and 2 min, and overall keeps the percentage position.
                for (int i = 0; i < 8; i++)
                {
                    overall = i;
                    tmp_static_percentage = GlobalVar.multi_50530_sas_static_percentage_array[i];
                    //next: check all 3 operating point status 
                    if (fg_sas_struct.enable_percent_static[i])
                    {
                        if (fg_sas_struct.enable_umpp_max_static)
                        {
                            tmp_static_operating_point = 0;
                            en50530_sas_static_add_setting(tmp_static_percentage, fg_sas_struct.umpp_max_static, overall, tmp_static_operating_point);
                        }
                        if (fg_sas_struct.enable_umpp_nom_static)
                        {
                            tmp_static_operating_point = 1;
                            en50530_sas_static_add_setting(tmp_static_percentage, fg_sas_struct.umpp_nom_static, overall, tmp_static_operating_point);
                        }
                        if (fg_sas_struct.enable_umpp_min_static)
                        {
                            tmp_static_operating_point = 2;
                            en50530_sas_static_add_setting(tmp_static_percentage, fg_sas_struct.umpp_min_static, overall, tmp_static_operating_point);
                        }
                    }
                }

                //dynamic
                AllDynamicTestRowNumberList.Clear();
                en50530_sas_dynamic_test_row_number_list_index = 0;
                // Dynamic tests keep their row numbers 0 to 49. The simulation and upload steps
                // index this list with en50530_sas_dynamic_test_row_number_list_index.
                for (int i = 0; i < 50; i++)
                {
                    if (fg_sas_struct.enable_test_dynamic[i])
                    {
                        AllDynamicTestRowNumberList.Add(i);
                    }
                }

                //estimate time
                en50530_sas_estimated_seconds_for_all_tests = en50530_sas_calculate_estimated_time_for_all_tests();
                // The estimate is taken after both lists are rebuilt, and the elapsed count
                // restarts at 0. Both values are copied into the status structure.
                en50530_sas_elapsed_seconds_for_all_tests = 0;
                fg_sas_test_status_struct.estimated_seconds_for_all_tests = en50530_sas_estimated_seconds_for_all_tests;
                fg_sas_test_status_struct.elapsed_seconds_for_all_tests = en50530_sas_elapsed_seconds_for_all_tests;
                
                en50530_sas_set_state_event(GlobalVar.StateSAS.RUNNING, GlobalVar.EventSAS.LOAD_SETTING);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_check_setting_handler() exception!");
            }
        }
    }
}
