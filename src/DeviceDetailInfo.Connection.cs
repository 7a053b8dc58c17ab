/*
 * Manages one device's transport and its background polling. Open connects over RS232 or a socket
 * depending on _ConnectType and starts a System.Timers.Timer. The timer's handler,
 * device_timer_event, reads presets, status and protections, counts failed reads and, past a
 * threshold, either reconnects or hands off to disconnect_handler. Every Modbus frame passes
 * through sendMOBUSCommand, which may rewrite the address byte and CRC for compliance mode, picks
 * the transport call, validates the reply with check_ack_correct and tracks the compliance enable
 * state. Preset bytes are decoded by refresh_preset_source_sink_value_by_rx_bytes into the preset
 * float fields, and demo mode short-circuits opening, closing and sending.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics;
using System.Threading;
#pragma warning disable 1591

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// Returns true only when the transport connects, or always in demo mode, where nothing is
        /// opened. _ConnectType 0 returns false, 1 opens mRS232 on _COMPort, and any other value
        /// opens mSocketClient on _IPAddr_search and _Port_search. A failed attempt nulls the
        /// transport it created, and an exception sets _IsOpen false and returns false.
        /// </summary>
        public bool Open()
        {
            bool ret = false;

            if (GlobalVar.boolDemoMode)
            {
                _IsOpen = true;
                return true;
            }

            try
            {
                if (_ConnectType == 0)
                    return false;

                //RS232
                if (_ConnectType == 1) 
                {
                    mRS232 = new RS232();
                    ret = mRS232.open(_COMPort);
                }
                else //Ethernet
                {
                    mSocketClient = new SocketClient();
                    ret = mSocketClient.Connect(_IPAddr_search, _Port_search );
                }

                // No timer is started on failure, so nothing polls a device that did not connect.
                if (ret == false)
                {
                    _IsOpen = false;
                    if (_ConnectType == 1)
                    {
                        mRS232 = null;
                        Debug.WriteLine("### Device ### RS232 open() error");
                    }
                    else
                    {
                        mSocketClient = null;
                        Debug.WriteLine("### Device ### Ethernet open() error");
                    }
                }
                else
                {
                    // The polling timer is not started while a firmware update or the settings are
                    // open, matching Close, which leaves the timer alone in that state. An
                    // existing timer is disabled and disposed before a new one replaces it, so the
                    // old timer stops raising device_timer_event.
                    if (!GlobalVar.update_is_open && !settings_is_open)
                    {
                        if (device_timer != null)
                        {
                            device_timer.Enabled = false;
                            device_timer.Dispose();
                        }
                        device_timer = new System.Timers.Timer();
                        device_timer.Interval = GlobalVar.status_refresh_interval;
                        device_timer.Elapsed += new System.Timers.ElapsedEventHandler(device_timer_event);
                        device_timer.Enabled = true;
                    }
                    _IsOpen = true;
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### Open() exception!");
                _IsOpen = false;
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Releases the transport and marks the device closed; in demo mode only _IsOpen changes.
        /// With _ConnectType 0 it returns before anything is touched, and on an exception _IsOpen
        /// keeps its previous value.
        /// </summary>
        public void Close()
        {
            if (GlobalVar.boolDemoMode)
            {
                _IsOpen = false;
                return;
            }

            try
            {
                if (_ConnectType == 0)
                    return;

                // The timer is disposed and nulled here, so a tick that starts afterwards sees
                // null and returns, and only a later Open creates a new one.
                if (!GlobalVar.update_is_open && !settings_is_open)
                {
                    if (device_timer != null)
                    {
                        device_timer.Enabled = false;
                        device_timer.Dispose();
                        device_timer = null;
                    }
                }

                Thread.Sleep(10);
                if (GlobalVar.boolDebugLogEnable)
                    GlobalVar.mThradSafeWrite.WriteToFileThreadSafe("Close", true);

                if (_ConnectType == 1)
                {
                    if (mRS232 != null)
                    {
                        mRS232.close();
                        mRS232 = null;
                    }
                }
                else
                {
                    if (mSocketClient != null)
                    {
                        mSocketClient.Disconnect();
                        mSocketClient = null;
                    }
                }
                _IsOpen = false;
            }
            catch
            {
                Debug.WriteLine("### Device ### Close() exception!");
            }
        }

        /// <summary>
        /// Order matters. Close runs first so the timer and transport are gone before the state is
        /// cleared. _Enable false then makes sendMOBUSCommand return null for any further call, and
        /// DisconnectEvent is raised last, when the device already reads as disconnected.
        /// </summary>
        private void disconnect_handler()
        {
            Debug.WriteLine("### Device ### disconnect_handler()");
            Close();
            _Enable = false;
            _DeviceState = 0;
            _DeviceState2 = 0;
            checkLiveCount = 0;
            _Disconnect = true;
            if (DisconnectEvent != null)
                DisconnectEvent(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// Decodes one two-byte preset into its float field. Array.Reverse swaps the received
        /// big-endian bytes in place so BitConverter reads them correctly on a little-endian host:
        /// bytes 0x12 0x34 become 0x34 0x12 and ToUInt16 gives 0x1234. That raw value is scaled
        /// against the matching nominal (resistance uses _NominalResistanceMax) by
        /// PercentValueToRealValue, then rounded to the display digits. Because the swap is in
        /// place, each call needs freshly filled bytes; a second call on the same array decodes the
        /// swapped order.
        /// </summary>
        private void refresh_preset_source_sink_VAWR(GlobalVar.Preset_Source_Sink_VAWR type)
        {
            double percent_value = 0;
            UInt16 percent_int_value = 0;

            switch (type)
            {
                case GlobalVar.Preset_Source_Sink_VAWR.Preset_Voltage_Source:
                    Array.Reverse(PVolArray);
                    percent_int_value = BitConverter.ToUInt16(PVolArray, 0);
                    percent_value = GlobalVar.PercentValueToRealValue(percent_int_value, _NominalVoltage);
                    _PresetVoltage = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Voltage, _NominalVoltage, (float)percent_value);
                    _PresetVoltage = truncate_unnecessary_decimal(_PresetVoltage, GlobalVar.Output_Type.Voltage, _NominalVoltage);
                    break;
                case GlobalVar.Preset_Source_Sink_VAWR.Preset_Current_Source:
                    Array.Reverse(PCurArray);
                    percent_int_value = BitConverter.ToUInt16(PCurArray, 0);
                    percent_value = GlobalVar.PercentValueToRealValue(percent_int_value, _NominalCurrent);
                    _PresetCurrent = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Current, _NominalCurrent, (float)percent_value);
                    _PresetCurrent = truncate_unnecessary_decimal(_PresetCurrent, GlobalVar.Output_Type.Current, _NominalCurrent);
                    break;
                case GlobalVar.Preset_Source_Sink_VAWR.Preset_Power_Source:
                    Array.Reverse(PPowArray);
                    percent_int_value = BitConverter.ToUInt16(PPowArray, 0);
                    percent_value = GlobalVar.PercentValueToRealValue(percent_int_value, _NominalPower);
                    _PresetPower = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Power, _NominalPower, (float)percent_value);
                    _PresetPower = truncate_unnecessary_decimal(_PresetPower, GlobalVar.Output_Type.Power, _NominalPower);
                    break;
                case GlobalVar.Preset_Source_Sink_VAWR.Preset_Resistance_Source:
                    Array.Reverse(PResArray);
                    percent_int_value = BitConverter.ToUInt16(PResArray, 0);
                    percent_value = GlobalVar.PercentValueToRealValue(percent_int_value, _NominalResistanceMax);
                    _PresetResistance = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Resistance, _NominalResistanceMax, (float)percent_value);
                    _PresetResistance = truncate_unnecessary_decimal(_PresetResistance, GlobalVar.Output_Type.Resistance, _NominalResistanceMax);
                    break;
                case GlobalVar.Preset_Source_Sink_VAWR.Preset_Power_Sink:
                    Array.Reverse(PresetPowSinkArray);
                    percent_int_value = BitConverter.ToUInt16(PresetPowSinkArray, 0);
                    percent_value = GlobalVar.PercentValueToRealValue(percent_int_value, _NominalPower);
                    _PresetPower_sink = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Power, _NominalPower, (float)percent_value);
                    _PresetPower_sink = truncate_unnecessary_decimal(_PresetPower_sink, GlobalVar.Output_Type.Power, _NominalPower);
                    break;
                case GlobalVar.Preset_Source_Sink_VAWR.Preset_Current_Sink:
                    Array.Reverse(PresetCurSinkArray);
                    percent_int_value = BitConverter.ToUInt16(PresetCurSinkArray, 0);
                    percent_value = GlobalVar.PercentValueToRealValue(percent_int_value, _NominalCurrent);
                    _PresetCurrent_sink = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Current, _NominalCurrent, (float)percent_value);
                    _PresetCurrent_sink = truncate_unnecessary_decimal(_PresetCurrent_sink, GlobalVar.Output_Type.Current, _NominalCurrent);
                    break;
                case GlobalVar.Preset_Source_Sink_VAWR.Preset_Resistance_Sink:
                    Array.Reverse(PresetResSinkArray);
                    percent_int_value = BitConverter.ToUInt16(PresetResSinkArray, 0);
                    percent_value = GlobalVar.PercentValueToRealValue(percent_int_value, _NominalResistanceMax);
                    _PresetResistance_sink = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Resistance, _NominalResistanceMax, (float)percent_value);
                    _PresetResistance_sink = truncate_unnecessary_decimal(_PresetResistance_sink, GlobalVar.Output_Type.Resistance, _NominalResistanceMax);
                    break;
                default:
                    Debug.WriteLine("### Device ### set_preset_source_sink_VAWR() type error");
                    break;
            }
        }

        /// <summary>
        /// Copies received preset bytes into the per-quantity arrays and decodes each one. With
        /// psb_negative the layout is 14 bytes: sink power, sink current, voltage, current, power,
        /// resistance, sink resistance. Without it, the layout is voltage, current, power and, only
        /// when resistance is supported, resistance. Temp1Array must therefore hold at least 14, 8
        /// or 6 bytes. Each decode runs right after its fill, which the in-place swap in
        /// refresh_preset_source_sink_VAWR needs.
        /// </summary>
        private void refresh_preset_source_sink_value_by_rx_bytes(byte[] Temp1Array)
        {
            if (device_support_struct.psb_negative)
            {
                PresetPowSinkArray[0] = Temp1Array[0];
                PresetPowSinkArray[1] = Temp1Array[1];
                PresetCurSinkArray[0] = Temp1Array[2];
                PresetCurSinkArray[1] = Temp1Array[3];
                PVolArray[0] = Temp1Array[4];
                PVolArray[1] = Temp1Array[5];
                PCurArray[0] = Temp1Array[6];
                PCurArray[1] = Temp1Array[7];
                PPowArray[0] = Temp1Array[8];
                PPowArray[1] = Temp1Array[9];
                PResArray[0] = Temp1Array[10];
                PResArray[1] = Temp1Array[11];
                PresetResSinkArray[0] = Temp1Array[12];
                PresetResSinkArray[1] = Temp1Array[13];

                refresh_preset_source_sink_VAWR(GlobalVar.Preset_Source_Sink_VAWR.Preset_Voltage_Source);
                refresh_preset_source_sink_VAWR(GlobalVar.Preset_Source_Sink_VAWR.Preset_Current_Source);
                refresh_preset_source_sink_VAWR(GlobalVar.Preset_Source_Sink_VAWR.Preset_Power_Source);
                refresh_preset_source_sink_VAWR(GlobalVar.Preset_Source_Sink_VAWR.Preset_Resistance_Source);
                refresh_preset_source_sink_VAWR(GlobalVar.Preset_Source_Sink_VAWR.Preset_Current_Sink);
                refresh_preset_source_sink_VAWR(GlobalVar.Preset_Source_Sink_VAWR.Preset_Power_Sink);
                refresh_preset_source_sink_VAWR(GlobalVar.Preset_Source_Sink_VAWR.Preset_Resistance_Sink);
            }
            else
            {
                PVolArray[0] = Temp1Array[0];
                PVolArray[1] = Temp1Array[1];
                PCurArray[0] = Temp1Array[2];
                PCurArray[1] = Temp1Array[3];
                PPowArray[0] = Temp1Array[4];
                PPowArray[1] = Temp1Array[5];
                if (device_support_struct.resistance)
                {
                    PResArray[0] = Temp1Array[6];
                    PResArray[1] = Temp1Array[7];
                }
                refresh_preset_source_sink_VAWR(GlobalVar.Preset_Source_Sink_VAWR.Preset_Voltage_Source);
                refresh_preset_source_sink_VAWR(GlobalVar.Preset_Source_Sink_VAWR.Preset_Current_Source);
                refresh_preset_source_sink_VAWR(GlobalVar.Preset_Source_Sink_VAWR.Preset_Power_Source);
                if (device_support_struct.resistance)
                    refresh_preset_source_sink_VAWR(GlobalVar.Preset_Source_Sink_VAWR.Preset_Resistance_Source);
            }
        }

        /// <summary>
        /// Polling tick, raised by System.Timers.Timer on a pool thread. The early guards return
        /// without touching the timer, so it keeps ticking; only a tick that sees _Enable false
        /// disables it. Past the guards the timer is disabled during the work so ticks do not
        /// overlap. The normal exit paths re-enable it, unless the device was disconnected or
        /// Modbus was found disabled.
        /// </summary>
        private void device_timer_event(Object source, System.Timers.ElapsedEventArgs e)
        {
            bool ret = true;
            try
            {
                if (device_timer == null)
                {
                    Debug.WriteLine("### Device ### Timer is null!");
                    return;
                }

                if (!_Enable)
                {
                    Debug.WriteLine("### Device ### Timer detects disconnection!");
                    device_timer.Enabled = false;
                    return;
                }

                if (_ConnectType == 0)
                {
                    Debug.WriteLine("### Device ### Timer detects unknown interface!");
                    return;
                }
                
                //User is executing a script and it is stopping. 
                if (script_stop_refresh)
                    return;

                // While any of these flags is set, or in demo mode, the tick does nothing but
                // leaves the timer running, so polling resumes by itself once they clear.
                if (GlobalVar.update_is_open || GlobalVar.search_with_open_function || settings_is_open || _FgIsLoadingCmd || _FgIsReadingRecords)
                    return;

                if (GlobalVar.boolDemoMode )
                    return;

                device_timer.Enabled = false;
                ret = read_device_preset();
                
                // Failed preset reads are counted. Below GlobalVar.disconnect_count_threshold the
                // timer is re-enabled and the next tick retries; with a threshold of 3, the first
                // two failures only re-enable and the third checks whether the device still
                // exists.
                if (!ret)
                {
                    Debug.WriteLine("### Device ### checkLiveCount = {0}", checkLiveCount);
                    checkLiveCount = checkLiveCount + 1;
                    if (checkLiveCount >= GlobalVar.disconnect_count_threshold)
                    {
                        // detect_device_exist separates a real disconnection from a recoverable
                        // one. The recoverable path reopens the transport with Close, a 300 ms
                        // pause and Open. Because Close disposes the timer and Open starts a new
                        // enabled one, this path needs no re-enable of its own.
                        if (detect_device_exist() == false)
                        {
                            disconnect_handler();
                        }
                        else
                        {
                            //1. In some cases such as Modbus stress or heavy loading, the connection can be lost. And it should re-try to Close() and then Open() to recover the device.
                            Debug.WriteLine("### Device ### False alarm for disconnect by device with index {0}!", _index);
                            checkLiveCount = 0;
                            Debug.WriteLine("### Device ### ------------> Close()");
                            Close();
                            Thread.Sleep(300);
                            Debug.WriteLine("### Device ### ------------> Open()");
                            ret = Open();
                            if (ret == false)
                            {
                                disconnect_handler();
                                return;
                            }
                            Debug.WriteLine("### Device ### ------------> Reset Done!");
                            //2. Stop the device timer if the device has protocol disable by user.
                            string ans = "";
                            // Asked in SCPI directly on the transport, because with Modbus
                            // disabled the Modbus reads that drive the timer would keep failing. A
                            // reply containing DISABLE stops the new timer and clears the counter.
                            string txData = "SYSTEM:COMMUNICATE:PROTOCOL:MODBUS:ENABLE?";
                            if (_ConnectType == 1)
                                ans = mRS232.RS232sendSCPICommand(txData);
                            else
                                ans = mSocketClient.sendSCPICommand(txData);
                            if(ans.Contains("DISABLE"))
                            {
                                Debug.WriteLine("### Device ### Close device timer for Modbus protocol is disabled!");
                                device_timer.Enabled = false;
                                checkLiveCount = 0;
                            }
                        }
                    }
                    else
                        device_timer.Enabled = true;
                    return;
                }

                // A successful preset read clears the failure count and saves the previous
                // _AccessMode, so a change can be detected after the status read.
                checkLiveCount = 0;
                _AccessMode_previous = _AccessMode;
            
                // Only preset read failures count toward disconnection; a failed status read just
                // re-enables the timer for the next tick.
                ret = device_read_status_actual();
                if (!ret)
                {
                    Debug.WriteLine("### Device ### device_read_status_actual() error!");
                    if (device_timer != null)
                        device_timer.Enabled = true;
                    else
                        Debug.WriteLine("### Device ### timer is closed 2!");

                    return;
                }

                //AccessMode is changed from previous. done.
                if (_AccessMode_previous != _AccessMode)
                {
                    // After an access mode change, the master-slave address at 651 is reread only
                    // for devices that support master_slave, have it enabled and have
                    // _Master_Slave false.
                    if (device_support_struct.master_slave)
                    {
                        if (_Master_Slave_Enable)
                        {
                            if (!_Master_Slave)
                                device_read_master_slave_address_651();
                        }
                    }
                }

                // Protection and control-status reads are skipped while a sequence, a log, the
                // EN50530 SAS run or the function generator is running, or while calibration is
                // open. During a sequence only control status 400 is read, and only for
                // resistance-capable devices.
                if (!device_seqlog_struct.seq_is_running && !device_seqlog_struct.log_is_running && !en50530_sas_status_running && !_FgIsRunning && GlobalVar.calibration_is_open < 1)
                {
                    ret = device_read_OXP();
                    if (!ret)
                    {
                        Debug.WriteLine("### Device ### device_read_OXP() error!");
                        if (device_timer != null)
                            device_timer.Enabled = true;
                        else
                            Debug.WriteLine("### Device ### timer is closed 3!");

                        return;
                    }

                    // Control status 400 is read for resistance or advanced master-slave devices.
                    // After a successful read, advanced master-slave devices reread the address
                    // when enabled and _Master_Slave is true.
                    if (device_support_struct.resistance || device_support_struct.master_slave_advance)
                    {
                        ret = device_read_control_status_400();
                        if (ret)
                        {
                            if (device_support_struct.master_slave_advance)
                            {
                                if (_Master_Slave_Enable && _Master_Slave)
                                    device_read_master_slave_address_651();

                                // A _Master_Slave_Init_Status of 0xFFFF triggers a read of the
                                // slave count. slave_number_change is set when the count differs
                                // from the previous tick and is not cleared here.
                                if (0xFFFF == _Master_Slave_Init_Status)
                                    device_read_master_slave_slave_number_662();

                                if (previous_slave_number != _Slave_Number)
                                    slave_number_change = true;
                                previous_slave_number = _Slave_Number;
                            }
                        }
                    }
                }
                else if (device_seqlog_struct.seq_is_running)
                {
                    if (device_support_struct.resistance)
                        device_read_control_status_400();
                }

                // MPPT results are read on each tick that gets this far while _FgMpptIsRunning,
                // independently of the block above.
                if (_FgMpptIsRunning)
                    device_read_mppt_xmpp_11007();

                //Done.
                _Enable = true;

                if (device_timer != null)
                    device_timer.Enabled = true;
                else
                    Debug.WriteLine("### Device ### timer is closed 4!");
            }
            catch
            {
                Debug.WriteLine("### Device ### device_timer_event() exception!");
            }
        }
        
        /// <summary>
        /// Always returns true; the results of both nominal reads are not consulted.
        /// </summary>
        public bool read_all_nominal_values()
        {
            device_read_nominal_value();
            device_read_nominal_resistance_value();
            return true;
        }

        /// <summary>
        /// Sends one Modbus frame and returns the validated reply. It returns null when the device
        /// is disabled, the transport throws or the reply fails check_ack_correct, and in demo mode
        /// it returns the request itself. The reply is also kept in byteReceive, a single field
        /// shared by every caller.
        /// </summary>
        public byte[] sendMOBUSCommand(byte[] Cmp_TxData)
        {
            try
            {
                if (GlobalVar.boolDemoMode)
                    return Cmp_TxData;

                //Done.
                if (!_Enable)
                {
                    byteReceive = null;
                    return byteReceive;
                }

                //Add Log Tx.
                if (GlobalVar.boolDebugLogEnable)
                {
                    string log_text = GlobalVar.ByteArrayToString(Cmp_TxData);
                    GlobalVar.mThradSafeWrite.WriteToFileThreadSafe(_SerialNumber + " TX: " + log_text, false);
                }

                //If _modbus_compliance_support == false, modbus_compliance_flag is always false.
                if (_modbus_compliance_support && _modbus_compliance_enable)
                {
                    if (GlobalVar.update_is_open) //Firmware update mode. Do not add 0x01, for unique firmware update commands.
                    {
                        if (0x00 != Cmp_TxData[0] && 0x01 != Cmp_TxData[0])
                        {
                            Debug.WriteLine("### Device ### An update SCPI CMD. Do not replace first byte with 0x01!");
                            for (int index_l = 0; index_l < Cmp_TxData.Length; index_l++)
                                Debug.WriteLine("### Device ### Cmp_TxData[{0}] = 0x{1:X}", index_l, Cmp_TxData[index_l]);
                        }
                        else
                        {
                            // In compliance mode the first byte is forced to 0x01, and
                            // modbus_crc16 rewrites the last two bytes with the new CRC. Both
                            // changes are made in place, so the caller's array is modified.
                            Cmp_TxData[0] = 0x01;
                            int length_l = Cmp_TxData.Length;
                            length_l = GlobalVar.modbus_crc16(Cmp_TxData, length_l - 2);
                        }
                    }
                    else //Normal work mode.
                    {
                        Cmp_TxData[0] = 0x01;
                        int length_l = Cmp_TxData.Length;
                        length_l = GlobalVar.modbus_crc16(Cmp_TxData, length_l - 2);
                    }
                }
                
                if (_ConnectType == 1)
                {
                    try
                    {
                        // Under compliance mode a read-coils request (function 0x01) uses the
                        // transport's NewReadCoil variant; every other request uses the plain
                        // send.
                        if (_modbus_compliance_support && _modbus_compliance_enable && Cmp_TxData[1] == 0x01)
                            byteReceive = mRS232.RS232sendMOBUSCommand_NewReadCoil(Cmp_TxData);
                        else
                            byteReceive = mRS232.RS232sendMOBUSCommand(Cmp_TxData);
                    }
                    catch
                    {
                        Debug.WriteLine("### Device ### mRS232.RS232sendMOBUSCommand() exception!");
                        byteReceive = null;
                        return byteReceive;
                    }
                }
                else
                {
                    try
                    {
                        if (_modbus_compliance_support && _modbus_compliance_enable && Cmp_TxData[1] == 0x01)
                            byteReceive = mSocketClient.sendMOBUSCommand_NewReadCoil(Cmp_TxData);
                        else
                            byteReceive = mSocketClient.sendMOBUSCommand(Cmp_TxData);
                    }
                    catch
                    {
                        Debug.WriteLine("### Device ### mSocketClient.RS232sendMOBUSCommand() exception!");
                        byteReceive = null;
                        return byteReceive;
                    }
                }
                
                //Add Log Rx.
                if (GlobalVar.boolDebugLogEnable && (byteReceive != null))
                {
                    string log_text = GlobalVar.ByteArrayToString(byteReceive);
                    GlobalVar.mThradSafeWrite.WriteToFileThreadSafe(_SerialNumber + " RX: " + log_text, false);
                }

                // check_ack_correct passes device exception replies as correct, so byteReceive may
                // be an exception frame. Only failed CRC, echo or length checks turn it into null.
                bool ack_ok = check_ack_correct(" ", " ", Cmp_TxData, byteReceive);
                if (!ack_ok)
                    byteReceive = null;
                
                //Record the compliance_flag.
                if (0x05 == Cmp_TxData[1] && 0x27 == Cmp_TxData[2] && 0x1D == Cmp_TxData[3])
                {
                    if (ack_ok)
                    {
                        if (byteReceive[1] <= 0x10)
                        {
                            if (0xFF == Cmp_TxData[4])
                                _modbus_compliance_enable = true;
                            else
                                _modbus_compliance_enable = false;
                            Debug.WriteLine("### Device ### Set _modbus_compliance_enable to {0}", _modbus_compliance_enable);
                        }
                    }
                }
                return byteReceive;

            }
            catch
            {
                Debug.WriteLine("### Device ### sendMOBUSCommand() exception!");
                byteReceive = null;
                return byteReceive;
            }
        }

        /// <summary>
        /// Treats a function byte above 0x10 as a device exception reply. The request codes that
        /// reach this method are 0x01, 0x03, 0x05, 0x06 and 0x10, so any higher byte is an
        /// exception. It logs the code in rx_data[2] and returns false; otherwise it returns true.
        /// </summary>
        private bool check_error_response(byte[] rx_data)
        {
            //1. Check Error
            if (rx_data[1] > 0x10)
            {
                UInt32 nError = rx_data[2];
                switch (nError)
                {
                    case 0x01:
                        Debug.WriteLine("### Device ### Wrong Function Code!");
                        break;
                    case 0x02:
                        Debug.WriteLine("### Device ### Invalid Address!");
                        break;
                    case 0x03:
                        Debug.WriteLine("### Device ### Wrong Data or data length!");
                        break;
                    case 0x04:
                        Debug.WriteLine("### Device ### Command could not be executed!");
                        break;
                    case 0x05:
                        Debug.WriteLine("### Device ### CRC16 checksum error!");
                        break;
                    case 0x07:
                        Debug.WriteLine("### Device ### Access denied!");
                        break;
                    case 0x17:
                        Debug.WriteLine("### Device ### Device in local!");
                        break;
                    default:
                        Debug.WriteLine("### Device ### Unknown Error! error_code = {0}", nError);
                        break;
                }
                
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates a reply against its request in three stages: the CRC over all but the last two
        /// bytes, a device exception check, then an echo or length check chosen by the request's
        /// function code. tx_time and rx_time are not used. Any exception, including indexing a
        /// too-short array, returns false.
        /// </summary>
        private bool check_ack_correct(string tx_time, string rx_time, byte[] tx_data, byte[] rx_data)
        {
            try
            {
                if (tx_data == null)
                {
                    Debug.WriteLine("### Device ### TX null! CMD reg address = {0:X} {1:X}", tx_data[2], tx_data[3]);
                    return false;
                }

                if (rx_data == null)
                {
                    Debug.WriteLine("### Device ### RX null! CMD reg address = {0:X} {1:X}", tx_data[2], tx_data[3]);
                    return false;
                }

                if (rx_data.Length == 0)
                {
                    Debug.WriteLine("### Device ### RX 0 byte! CMD reg address = {0:X} {1:X}", tx_data[2], tx_data[3]);
                    return false;
                }
                
                // The CRC is recomputed into a 512-byte scratch buffer, where modbus_crc16 places
                // it just past the copied bytes, and compared with the reply's last two bytes. A
                // reply shorter than two bytes gives a negative length, and the exception from
                // Array.Copy becomes false.
                byte[] buffer = new byte[512];
                int crc_check = 0;
                int rx_check_length_offset = rx_data.Length - 2;
                try
                {
                    Array.Copy(rx_data, buffer, rx_check_length_offset);
                    crc_check = GlobalVar.modbus_crc16(buffer, rx_check_length_offset);
                    if (rx_data[rx_check_length_offset] != buffer[rx_check_length_offset] || rx_data[rx_check_length_offset + 1] != buffer[rx_check_length_offset + 1])
                    {
                        Debug.WriteLine("### Device ### Checksum error!");
                        return false;
                    }
                }
                catch
                {
                    Debug.WriteLine("### Device ### Checksum exception!");
                    return false;
                }

                //WRITE
                if ((tx_data[1] == 0x05) || (tx_data[1] == 0x06) || (tx_data[1] == 0x10))
                {
                    //A. Check if there is an error response
                    if (!check_error_response(rx_data))
                    {
                        Debug.WriteLine("### Device ### WRITE error reg address = {0:X} {1:X}", tx_data[2], tx_data[3]);
                        return true; //Even error response from device, be true.
                    }

                    //B. Check if the response command is the same as requested command.
                    byte[] tx_data_compare = new byte[6];
                    byte[] rx_data_compare = new byte[6];

                    Array.Copy(tx_data, tx_data_compare, 6);
                    Array.Copy(rx_data, rx_data_compare, 6);

                    if (!tx_data_compare.SequenceEqual(rx_data_compare))
                    {
                        Debug.WriteLine("### Device ### Write Ack Error!");
                        return false;
                    }
                }
                else if ((tx_data[1] == 0x01) || (tx_data[1] == 0x03))
                {
                    //A. Check if there is an error response
                    if (!check_error_response(rx_data))
                    {
                        Debug.WriteLine("### Device ### READ error reg address = {0:X} {1:X}", tx_data[2], tx_data[3]);
                        return true; //Even error response from device, be true.
                    }

                    //B. Check if the response command is the same as requested command.
                    if (tx_data[0] != rx_data[0]  || tx_data[1] != rx_data[1])
                    {
                        Debug.WriteLine("### Device ### Read CMD header bytes error!");
                        return false;
                    }

                    int tx_length = tx_data[5] * 2;
                    int rx_length = (int)rx_data[2];
                    if (tx_length != rx_length)
                    {
                        Debug.WriteLine("### Device ### Read CMD ack length error!");
                        return false;
                    }
                }
                else
                {
                    Debug.WriteLine("### Device ### Modbus TX CMD function code error!");
                    return false;
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### check_ack_correct() exception!");
                return false;
            }
        }
    }
}
