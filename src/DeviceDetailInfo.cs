/*
 * Holds per-device state: connection addresses, nominal ratings, bus and CAN settings, actual and
 * preset readings, script and sequence state, battery simulation settings, function-generator
 * parameter structures and operation counters. Most members are plain get/set pairs over private
 * fields, with no validation, locking or change notification, so whatever a caller stores is
 * returned unchanged. The getters for live values, presets, device state, access mode, device
 * mode, DNS, IP and remote mode read GlobalVar.boolDemoMode on every call and return a separate
 * _Demo field when it is set. Several setters copy into those demo fields only while demo mode is
 * on. Lists and arrays are handed out by reference, so callers edit the stored collections in
 * place, and one private helper turns a two-byte big-endian field of a received frame into a
 * scaled float.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Easy_Power
{
    /// <summary>
    /// DeviceDetailInfo stores all informations read from or will be passed to a single device.
    /// The attributes of every spceific device should be initialized here and cleared after the application closed the device.
    /// </summary>
    public partial class DeviceDetailInfo
    {
        #region "set/get IP address for network connection(not include search port)" 
        /// <summary>
        /// Host name and domain name are stored exactly as passed, with no format check, so null or
        /// empty strings are kept and later returned as they are.
        /// </summary>
        public void setHostName(string s)
        {
            _HostName = s; 
        }
        public void setDomainName(string s)
        {
            _DomainName = s;
        }
        /// <summary>
        /// The COM port name is a plain string field and does not depend on demo mode, unlike the
        /// IP and DNS getters below.
        /// </summary>
        public void setCOMPort(string s)
        {
            _COMPort = s;
        }
        /// <summary>
        /// Returns the stored port name unchanged, including null if setCOMPort was never called
        /// with a value.
        /// </summary>
        public string getCOMPort()
        {
            return _COMPort;
        }
        /// <summary>
        /// Sets the search address and search port in one call. setIpAddrSearch and setPortSearch
        /// each change only one of the pair, so a caller switching both should use this method to
        /// avoid leaving the pair half updated between calls.
        /// </summary>
        public void set_IP_port_search(string s, int port)
        {
            _IPAddr_search = s;
            _Port_search = port;
        }
        /// <summary>
        /// Returns _Port_search, which is a separate field from _Port; setPort does not affect this
        /// value.
        /// </summary>
        public int getPortSearch()
        {
            return _Port_search;
        }
        public void setPortSearch(int port)
        {
            _Port_search = port;
        }
        /// <summary>
        /// Writes _Port only. The search port kept by set_IP_port_search and setPortSearch is left
        /// untouched, so the two ports can differ.
        /// </summary>
        public void setPort(int port)
        {
            _Port = port;
        }
        /// <summary>
        /// Net mask and gateway are stored as strings with no parsing or range check, and they have
        /// no demo copies.
        /// </summary>
        public void setNetMask(string s)
        {
            _NetMask = s;
        }
        public void setGateway(string s)
        {
            _Gateway = s;
        }
        /// <summary>
        /// Writes only the live field _IPAddr. While demo mode is on, getIP reads _IPAddr_Demo
        /// instead, so an address set here is not visible through getIP until demo mode is switched
        /// off.
        /// </summary>
        public void setIP(string s)
        {
            _IPAddr = s;
        }
        /// <summary>
        /// Writes only the live field _DNSAddr, so getDNS shows it only when demo mode is off.
        /// </summary>
        public void setDNS(string s)
        {
            _DNSAddr = s;
        }
        /// <summary>
        /// The demo flag is checked on every call, so toggling GlobalVar.boolDemoMode changes the
        /// result without any setter running.
        /// </summary>
        public string getDNS()
        {
            if (GlobalVar.boolDemoMode)
                return _DNSAddr_Demo;
            else
                return _DNSAddr;
        }
        /// <summary>
        /// Example: after setIP with an address while demo mode is on, getIP still returns
        /// _IPAddr_Demo. Once demo mode is switched off, the same call returns the address that was
        /// set.
        /// </summary>
        public string getIP()
        {
            if (GlobalVar.boolDemoMode)
                return _IPAddr_Demo;
            else
                return _IPAddr;
        }
        #endregion
        #region "nominal infos"
        /**
         * Nominal Voltage, Nominal Power, Nominal Current, Nominal Resitance Min/Max
         * */
        public void setIpAddrSearch(string s)
        {
            // Changes only the search address. The search port set through set_IP_port_search
            // keeps its previous value.
            _IPAddr_search = s;
        }
        public string getIpAddrSearch()
        {
            // Returns the search address, which is separate from the connection address returned
            // by getIP and is not switched by demo mode.
            return _IPAddr_search;
        }
        /// <summary>
        /// Always stores the live nominal voltage and, in demo mode only, also sets _Umax_Demo.
        /// Example: in demo mode, setNominalVoltage(80) leaves both fields at 80. Outside demo
        /// mode, _Umax_Demo keeps whatever it held before.
        /// </summary>
        public void setNominalVoltage(float f)
        {
            _NominalVoltage = f;
            if (GlobalVar.boolDemoMode == true)
                _Umax_Demo = f;
        }
        /// <summary>
        /// The nominal getters always read the live fields, even in demo mode. The demo copies
        /// written by the setters are not returned by these getters.
        /// </summary>
        public float getNominalVoltage()
        {
            return _NominalVoltage;
        }
        /// <summary>
        /// In demo mode the nominal power is copied into both the source and the sink demo limits,
        /// so the two demo limits start equal after this call.
        /// </summary>
        public void setNominalPower(float f)
        {
            _NominalPower = f;
            if (GlobalVar.boolDemoMode == true)
            {
                _Pmax_Demo = f;
                _Pmax_sink_Demo = f;
            }
        }
        public float getNominalPower()
        {
            return _NominalPower;
        }
        /// <summary>
        /// As with power, the nominal current feeds both _Imax_Demo and _Imax_sink_Demo while demo
        /// mode is on. Outside demo mode only the live field changes.
        /// </summary>
        public void setNominalCurrent(float f)
        {
            _NominalCurrent = f;
            if (GlobalVar.boolDemoMode == true)
            {
                _Imax_Demo = f;
                _Imax_sink_Demo = f;
            }
        }
        public float getNominalCurrent()
        {
            return _NominalCurrent;
        }
        /// <summary>
        /// The maximum resistance is mirrored into the source and sink demo limits in demo mode. No
        /// check is made that it is above the stored minimum.
        /// </summary>
        public void setNominalResistanceMax(float f)
        {
            _NominalResistanceMax = f;
            if (GlobalVar.boolDemoMode == true)
            {
                _Rmax_Demo = f;
                _Rmax_sink_Demo = f;
            }
        }
        public float getNominalResistanceMax()
        {
            return _NominalResistanceMax;
        }
        /// <summary>
        /// Unlike the other nominal setters, the minimum resistance has no demo counterpart and is
        /// stored only in the live field, whatever the mode.
        /// </summary>
        public void setNominalResistanceMin(float f)
        {
            _NominalResistanceMin = f;
        }
        public float getNominalResistanceMin()
        {
            return _NominalResistanceMin;
        }
        #endregion

        #region "settings for AnyBus and CAN settings"
        /// <summary>
        /// The anyBus_* string accessors store text exactly as passed. None of them trims the text,
        /// checks its length or rejects null.
        /// </summary>
        public void setAnyBusProfinetStationName(string text)
        {
            anyBus_station_name = text;
        }
        public string getAnyBusProfinetStationName()
        {
            return anyBus_station_name;
        }
        public void setAnyBusUserDescription(string text)
        {
            anyBus_user_description = text;
        }
        public string getAnyBusUserDescription()
        {
            return anyBus_user_description;
        }
        /// <summary>
        /// The installation date is held as a string with no parsing, so any format the caller
        /// supplies is returned unchanged.
        /// </summary>
        public void setAnyBusUserInstallationDate(string date)
        {
            anyBus_user_installation_date = date;
        }
        public string getAnyBusUserInstallationDate()
        {
            return anyBus_user_installation_date;
        }
        public void setAnyBusUserFunctionTag(string tag)
        {
            anyBus_user_function_tag = tag;
        }
        public string getAnyBusUserFunctionTag()
        {
            return anyBus_user_function_tag;
        }
        public void setAnyBusUserLocationTag(string tag)
        {
            anyBus_user_location_tag = tag;
        }
        public string getAnyBusUserLocationTag()
        {
            return anyBus_user_location_tag;
        }
        /// <summary>
        /// Connection speeds for the two ports are separate int fields. No check ties them to each
        /// other or to a fixed set of values.
        /// </summary>
        public int getAnyBusConnectionSpeedPort1()
        {
            return anyBus_connection_speed_port1;
        }
        public void setAnyBusConnectionSpeedPort1(int speed)
        {
            anyBus_connection_speed_port1 = speed;
        }
        public int getAnyBusConnectionSpeedPort2()
        {
            return anyBus_connection_speed_port2;
        }
        public void setAnyBusConnectionSpeedPort2(int speed)
        {
            anyBus_connection_speed_port2 = speed;
        }
        /// <summary>
        /// The address and id number fields are ushort, so the type alone bounds them to 0 through
        /// 65535. Any narrower range a bus allows is not enforced here.
        /// </summary>
        public void setAnyBusGpibAddress(ushort address)
        {
            anyBus_gpib_address = address;
        }
        public ushort getAnyBusGpibAddress()
        {
            return anyBus_gpib_address;
        }
        public void setAnyBusProfibusIdNumber(ushort num)
        {
            anyBus_profibus_id_number = num;
        }
        public ushort getAnyBusProfibusIdNumber()
        {
            return anyBus_profibus_id_number;
        }
        public void setAnyBusSlaveAddress(ushort addr)
        {
            anyBus_slave_address = addr;
        }
        public ushort getAnyBusSlaveAddress()
        {
            return anyBus_slave_address;
        }
        /// <summary>
        /// The cyclic read time limits are ushort values stored without any check that limit1,
        /// limit2, the set value and the actual value are in order.
        /// </summary>
        public void setAnyBusCanCyclicReadTimeLimit1(ushort limit)
        {
            anyBus_can_cyclic_read_time_limit1 = limit;
        }
        public ushort getAnyBusCanCyclicReadTimeLimit1()
        {
            return anyBus_can_cyclic_read_time_limit1;
        }
        public void setAnyBusCanCyclicReadTimeLimit2(ushort limit)
        {
            anyBus_can_cyclic_read_time_limit2 = limit;
        }
        public ushort getAnyBusCanCyclicReadTimeLimit2()
        {
            return anyBus_can_cyclic_read_time_limit2;
        }
        /// <summary>
        /// The actual time is stored like any other field. Nothing here derives it from the limits
        /// or the set value.
        /// </summary>
        public void setAnyBusCanCyclicReadTimeActual(ushort actual)
        {
            anyBus_can_cyclic_read_time_actual = actual;
        }
        public ushort getAnyBusCanCyclicReadTimeActual()
        {
            return anyBus_can_cyclic_read_time_actual;
        }
        public void setAnyBusCanCyclicReadTimeSet(ushort set)
        {
            anyBus_can_cyclic_read_time_set = set;
        }
        public ushort getAnyBusCanCyclicReadTimeSet()
        {
            return anyBus_can_cyclic_read_time_set;
        }
        /// <summary>
        /// The sink variants are separate fields from the source ones, so setting the sink value
        /// leaves anyBus_can_cyclic_read_time_set as it was.
        /// </summary>
        public void setAnyBusCanCyclicReadTimeSetSink(ushort set)
        {
            anyBus_can_cyclic_read_time_set_sink = set;
        }
        public ushort getAnyBusCanCyclicReadTimeSetSink()
        {
            return anyBus_can_cyclic_read_time_set_sink;
        }
        public void setAnyBusCanCyclicReadTimeLimit3Sink(ushort set)
        {
            anyBus_can_cyclic_read_time_limit3_sink = set;
        }
        public ushort getAnyBusCanCyclicReadTimeLimit3Sink()
        {
            return anyBus_can_cyclic_read_time_limit3_sink;
        }
        /// <summary>
        /// The status is kept as a raw ushort. It is not interpreted here.
        /// </summary>
        public void setAnyBusCanCyclicReadTimeStatus(ushort status)
        {
            anyBus_can_cyclic_read_time_status = status;
        }
        public ushort getAnyBusCanCyclicReadTimeStatus()
        {
            return anyBus_can_cyclic_read_time_status;
        }
        /// <summary>
        /// The cyclic send and read identifiers are held as uint, with no range check against any
        /// identifier width.
        /// </summary>
        public void setAnyBusCanCyclicSend(uint id)
        {
            anyBus_can_cyclic_send = id;
        }
        public uint getAnyBusCanCyclicSend()
        {
            return anyBus_can_cyclic_send;
        }
        public void setAnyBusCanCyclicRead(uint id)
        {
            anyBus_can_cyclic_read = id;
        }
        public uint getAnyBusCanCyclicRead()
        {
            return anyBus_can_cyclic_read;
        }
        /// <summary>
        /// The broadcast id and base id are independent uint fields. Nothing here computes one from
        /// the other.
        /// </summary>
        public void setAnyBusCanBroadcastId(uint id)
        {
            anyBus_can_broadcast_id = id;
        }
        public uint getAnyBusCanBroadcastId()
        {
            return anyBus_can_broadcast_id;
        }
        public void setAnyBusCanBaseId(uint base_id)
        {
            anyBus_can_base_id = base_id;
        }
        public uint getAnyBusCanBaseId()
        {
            return anyBus_can_base_id;
        }
        /// <summary>
        /// This is a bool flag, not a byte count, so callers get only true or false back.
        /// </summary>
        public bool getAnyBusCanDataLen()
        {
            return anyBus_can_data_len;
        }
        public void setAnyBusCanDataLen(bool on)
        {
            anyBus_can_data_len = on;
        }
        /// <summary>
        /// The bus type and baudrate are plain ints with no check against a list of allowed values,
        /// so zero or negative values are accepted.
        /// </summary>
        public void setAnyBusType(int type)
        {
            anyBus_type = type;
        }
        public int getAnyBusType()
        {
            return anyBus_type;
        }
        public void setAnyBusBaudrate(int baud)
        {
            anyBus_baudrate = baud;
        }
        public int getAnyBusBaudrate()
        {
            return anyBus_baudrate;
        }
        /// <summary>
        /// Zero or negative timeouts are stored unchanged. Any meaning given to them is left to the
        /// caller.
        /// </summary>
        public void setAnyBusConnectionTimeoutMs(int ms)
        {
            anyBus_connection_timeout_ms = ms;
        }
        public int getAnyBusConnectionTimeoutMs()
        {
            return anyBus_connection_timeout_ms;
        }
        /// <summary>
        /// The id format and termination are two independent bool flags.
        /// </summary>
        public void setAnyBusCanIdFormat(bool format)
        {
            anyBus_can_id_format = format;
        }
        public bool getAnyBusCanIdFormat()
        {
            return anyBus_can_id_format;
        }
        public void setAnyBusCanTermination(bool on)
        {
            anyBus_can_termination = on;
        }
        public bool getAnyBusCanTermination()
        {
            return anyBus_can_termination;
        }
        #endregion

        #region "set/get actual values & preset values (demo mode included)"
        /// <summary>
        /// Returns _ActualCurrent_Demo in demo mode. Because setBatterySimuUserCurrent writes
        /// _ActualCurrent, a current set that way shows up here only when demo mode is off.
        /// </summary>
        public float getActualCurrent()
        {
            if (GlobalVar.boolDemoMode)
                return _ActualCurrent_Demo;
            else
                return _ActualCurrent;
        }
        /// <summary>
        /// The device state words are uint values switched between live and demo fields by the demo
        /// flag. They are returned as raw values without any decoding.
        /// </summary>
        public uint getDeviceState()
        {
            if (GlobalVar.boolDemoMode)
                return _DeviceState_Demo;
            else
                return _DeviceState;
        }
        /// <summary>
        /// The second state word follows the same demo switch as getDeviceState, so both words
        /// always come from the same mode within one call pair, unless demo mode is toggled between
        /// the two calls.
        /// </summary>
        public uint getDeviceState2()
        {
            if (GlobalVar.boolDemoMode)
                return _DeviceState2_Demo;
            else
                return _DeviceState2;
        }
        /// <summary>
        /// The multi_* accessors hold an icon index, a group number and name, select and check
        /// flags, and a row index for this device. None is range checked, so a row index of -1 is
        /// stored as is.
        /// </summary>
        public int getMultiDeviceIconIndex()
        {
            return multi_device_icon_index;
        }
        public void setMultiDeviceIconIndex(int index)
        {
            multi_device_icon_index = index;
        }
        public int getMultiGroupNumber()
        {
            return multi_group_number;
        }
        public void setMultiGroupNumber(int number)
        {
            multi_group_number = number;
        }
        public string getMultiGroupName()
        {
            return multi_group_name;
        }
        public void setMultiGroupName(string name)
        {
            multi_group_name = name;
        }
        /// <summary>
        /// The select and check flags are independent, so a device can be checked without being
        /// selected, and the reverse.
        /// </summary>
        public bool getMultiSelect()
        {
            return multi_select;
        }
        public void setMultiSelect(bool select)
        {
            multi_select = select;
        }
        public bool getMultiCheck()
        {
            return multi_check;
        }
        public void setMultiCheck(bool check)
        {
            multi_check = check;
        }
        public int getMultiRowIndex()
        {
            return multi_row_index;
        }
        public void setMultiRowIndex(int index)
        {
            multi_row_index = index;
        }
        /// <summary>
        /// The no_rounding getters do not consult demo mode. In demo mode they still return the
        /// live fields, while getActualVoltage and its siblings return the demo values.
        /// </summary>
        public float getActualVoltage_no_rounding()
        {
            return _ActualVoltage_no_rounding;
        }
        public float getActualCurrent_no_rounding()
        {
            return _ActualCurrent_no_rounding;
        }
        public float getActualPower_no_rounding()
        {
            return _ActualPower_no_rounding;
        }
        /// <summary>
        /// Chooses between the live and demo voltage on each call. The demo value is returned even
        /// if it was never set, in which case it holds its initial field value.
        /// </summary>
        public float getActualVoltage()
        {
            if (GlobalVar.boolDemoMode)
                return _ActualVoltage_Demo;
            else
                return _ActualVoltage;
        }
        /// <summary>
        /// The power follows the same demo switch as voltage and current. Nothing here computes it
        /// from voltage times current.
        /// </summary>
        public float getActualPower()
        {
            if (GlobalVar.boolDemoMode)
                return _ActualPower_Demo;
            else
                return _ActualPower;
        }
        /// <summary>
        /// Preset getters return the demo preset in demo mode, which is what setPresetVoltageDemo
        /// and the other demo setters write.
        /// </summary>
        public float getPresetVoltage()
        {
            if (GlobalVar.boolDemoMode)
                return _PresetVoltage_Demo;
            else
                return _PresetVoltage;
        }
        public float getPresetCurrent()
        {
            if (GlobalVar.boolDemoMode)
                return _PresetCurrent_Demo;
            else
                return _PresetCurrent;
        }
        public float getPresetPower()
        {
            if (GlobalVar.boolDemoMode)
                return _PresetPower_Demo;
            else
                return _PresetPower;
        }
        public float getPresetResistance()
        {
            if (GlobalVar.boolDemoMode)
                return _PresetResistance_Demo;
            else
                return _PresetResistance;
        }
        /// <summary>
        /// The sink presets are separate fields from the source presets and switch on the same demo
        /// flag.
        /// </summary>
        public float getPresetCurrent_sink()
        {
            if (GlobalVar.boolDemoMode)
                return _PresetCurrent_sink_Demo;
            else
                return _PresetCurrent_sink;
        }
        public float getPresetPower_sink()
        {
            if (GlobalVar.boolDemoMode)
                return _PresetPower_sink_Demo;
            else
                return _PresetPower_sink;
        }
        public float getPresetResistance_sink()
        {
            if (GlobalVar.boolDemoMode)
                return _PresetResistance_sink_Demo;
            else
                return _PresetResistance_sink;
        }
        /// <summary>
        /// The demo preset setters write only the _Demo fields, whatever the current mode. The
        /// values show through the preset getters once demo mode is on, and the live presets stay
        /// as they were.
        /// </summary>
        public void setPresetVoltageDemo(float f)
        {
            _PresetVoltage_Demo = f;
        }
        public void setPresetCurrentDemo(float f)
        {
            _PresetCurrent_Demo = f;
        }
        public void setPresetPowerDemo(float f)
        {
            _PresetPower_Demo = f;
        }
        public void setPresetResistanceDemo(float f)
        {
            _PresetResistance_Demo = f;
        }
        public void setPresetCurrentSinkDemo(float f)
        {
            _PresetCurrent_sink_Demo = f;
        }
        public void setPresetPowerSinkDemo(float f)
        {
            _PresetPower_sink_Demo = f;
        }
        public void setPresetResistanceSinkDemo(float f)
        {
            _PresetResistance_sink_Demo = f;
        }
        /// <summary>
        /// These write the demo threshold fields directly, with no check that a threshold lies
        /// above the matching preset or below the nominal value.
        /// </summary>
        public void setOvdDemo(float f)
        {
            _OVD_Demo = f;
        }
        public void setOcdDemo(float f)
        {
            _OCD_Demo = f;
        }
        public void setOpdDemo(float f)
        {
            _OPD_Demo = f;
        }
        public void setOvpDemo(float f)
        {
            _OVP_Demo = f;
        }
        public void setOcpDemo(float f)
        {
            _OCP_Demo = f;
        }
        public void setOppDemo(float f)
        {
            _OPP_Demo = f;
        }
        /// <summary>
        /// The sink thresholds are separate fields from the source ones, so each must be set on its
        /// own.
        /// </summary>
        public void setOcpSinkDemo(float f)
        {
            _OCP_sink_Demo = f;
        }
        public void setOppSinkDemo(float f)
        {
            _OPP_sink_Demo = f;
        }
        public void setOcdSinkDemo(float f)
        {
            _OCD_sink_Demo = f;
        }
        public void setOpdSinkDemo(float f)
        {
            _OPD_sink_Demo = f;
        }
        #endregion

        #region "set/get device modes"
        /**
         * attributes: Access Mode, Config Mode, Device Mode, Error, Remote Mode
         * */
        public int getAccessMode()
        {
            // The access mode is returned as a raw int from the live or demo field, depending on
            // the demo flag.
            if (GlobalVar.boolDemoMode)
                return _AccessMode_Demo;
            else
                return _AccessMode;
        }
        /// <summary>
        /// Not switched by demo mode: _ConfigMode is returned in both modes.
        /// </summary>
        public bool getConfigMode()
        {
            return _ConfigMode;
        }
        /// <summary>
        /// The device mode follows the demo flag like the access mode. The int is returned without
        /// interpretation.
        /// </summary>
        public int getDeviceMode()
        {
            if (GlobalVar.boolDemoMode)
                return _DeviceMode_Demo;
            else
                return _DeviceMode;
        }
        /// <summary>
        /// The error flag has no demo variant, so in demo mode it still reports the live field.
        /// </summary>
        public bool getError()
        {
            return _boolError;
        }
        /// <summary>
        /// Always stores the live flag and copies it into the demo flag only in demo mode. Example:
        /// with demo mode on, setRemoteMode(true) makes getRemoteMode return true. With demo mode
        /// off, the demo flag keeps its old value and is returned again if demo mode is switched
        /// back on.
        /// </summary>
        public void setRemoteMode(bool b)
        {
            _RemoteMode = b;
            if (GlobalVar.boolDemoMode)
                _RemoteMode_Demo = b;
        }
        /// <summary>
        /// Reads whichever field matches the current demo flag, so the result can change when only
        /// the mode changes.
        /// </summary>
        public bool getRemoteMode()
        {
            if (GlobalVar.boolDemoMode)
                return _RemoteMode_Demo;
            else
                return _RemoteMode;
        }
        /// <summary>
        /// The monitor timeout is a UInt16, so values above 65535 cannot be stored. No minimum is
        /// enforced.
        /// </summary>
        public void set_interface_monitor_timeout(UInt16 ui16)
        {
            interface_monitor_timeout = ui16;
        }
        public UInt16 get_interface_monitor_timeout()
        {
            return interface_monitor_timeout;
        }
        /// <summary>
        /// The activation and support flags are stored independently, and nothing here prevents
        /// activation being true while support is false.
        /// </summary>
        public void set_interface_monitor_activation(bool b)
        {
            interface_monitor_activation = b;
        }
        public bool get_interface_monitor_activation()
        {
            return interface_monitor_activation;
        }
        public void set_interface_monitor_support(bool b)
        {
            interface_monitor_support = b;
        }
        public bool get_interface_monitor_support()
        {
            return interface_monitor_support;
        }
        /// <summary>
        /// Reports _IsOpen. This section only reads the field and never changes it.
        /// </summary>
        public bool getIsOpen()
        {
            return _IsOpen;
        }
        #endregion

        #region "attributes for Script"
        /// <summary>
        /// The script accessors hold plain flags and counters for a running script. None of them
        /// acts on the script itself.
        /// </summary>
        public bool getScriptFileCheckResult()
        {
            return script_file_check_result;
        }
        public void setScriptFileCheckResult(bool b)
        {
            script_file_check_result = b;
        }
        /// <summary>
        /// The loop-forever and stop-refresh flags are independent booleans with no effect inside
        /// this class.
        /// </summary>
        public bool getScriptLoopForever()
        {
            return script_loop_forever;
        }
        public void setScriptLoopForever(bool b)
        {
            script_loop_forever = b;
        }
        public bool getScriptStopRefresh()
        {
            return script_stop_refresh;
        }
        public void setScriptStopRefresh(bool b)
        {
            script_stop_refresh = b;
        }
        /// <summary>
        /// The start/stop event and state are raw ints. No value set is enforced, so any int is
        /// accepted.
        /// </summary>
        public int getScriptStartStopEvent()
        {
            return script_start_stop_event;
        }
        public void setScriptStartStopEvent(int i)
        {
            script_start_stop_event = i;
        }
        public int getScriptStartStopState()
        {
            return script_start_stop_state;
        }
        public void setScriptStartStopState(int i)
        {
            script_start_stop_state = i;
        }
        public int getScriptCmdType()                                                           /* Cmd 类型：MODBUS, SCPI, Sequence */
        {
            return script_cmd_type;
        }
        public void setScriptCmdType(int i)
        {
            script_cmd_type = i;
        }
        /// <summary>
        /// The delay is stored as passed, with no lower bound, so zero or negative values are kept.
        /// </summary>
        public int getScriptCmdDelay()                                                          /* Cmd Delay, ms */
        {
            return script_cmd_delay;
        }
        public void setScriptCmdDelay(int i)
        {
            script_cmd_delay = i;
        }
        /// <summary>
        /// The command index is not bounds-checked against getScriptTotalCmdLineNum. The index and
        /// the count are independent fields.
        /// </summary>
        public int getScriptCmdIndex()
        {
            return script_cmd_index;
        }
        public void setScriptCmdIndex(int i)
        {
            script_cmd_index = i;
        }
        /// <summary>
        /// Only read access to the total line count is provided here.
        /// </summary>
        public int getScriptTotalCmdLineNum()
        {
            return script_total_cmd_line_num;
        }
        /// <summary>
        /// The command logs are returned as the stored List objects, so entries a caller adds or
        /// clears change the log kept by this device.
        /// </summary>
        public List<string> getCmdLogModbus()
        {
            return cmd_log_modbus;
        }
        public List<string> getCmdLogScpi()
        {
            return cmd_log_scpi;
        }
        #endregion

        #region "set/get Sequence parameters"
        /// <summary>
        /// Each sequence getter returns the stored List itself, so callers add or remove entries in
        /// place. The lists are separate objects and nothing here keeps their lengths equal, so a
        /// caller walking them by a shared index must keep them in step.
        /// </summary>
        public List<float> getSequenceResistanceList()
        {
            return list_seq_resistance;
        }
        public List<float> getSequenceResistanceSinkList()
        {
            return list_seq_resistance_sink;
        }
        /// <summary>
        /// The string lists sit beside the float lists as separate collections. Nothing converts
        /// between a string entry and the matching numeric entry.
        /// </summary>
        public List<string> getSequenceOutputRList()
        {
            return list_seq_output_R_str;
        }
        public List<string> getSequenceDescriptList()
        {
            return list_seq_descript_str;
        }
        public List<string> getSequenceOutputList()
        {
            return list_seq_output_str;
        }
        public List<string> getSequenceTimeList()
        {
            return list_seq_time_str;
        }
        public List<float> getSequenceVoltageList()
        {
            return list_seq_voltage;
        }
        public List<float> getSequenceCurrentList()
        {
            return list_seq_current;
        }
        public List<float> getSequencePowerList()
        {
            return list_seq_power;
        }
        public List<float> getSequenceCurrentSinkList()
        {
            return list_seq_current_sink;
        }
        public List<float> getSequencePowerSinkList()
        {
            return list_seq_power_sink;
        }
        /// <summary>
        /// The interval list holds ints. Negative or zero intervals are not rejected here.
        /// </summary>
        public List<int> getSequenceIntervalList()
        {
            return list_seq_interval_ms;
        }
        #endregion

        #region "attributes for Battery Simulation mode"
        /// <summary>
        /// The cell type, series count and parallel count are plain ints. Zero or negative counts
        /// are stored without complaint.
        /// </summary>
        public int getBatterySimuCellType()
        {
            return device_battery_simu_type;
        }
        public void setBatterySimuCellType(int value)
        {
            device_battery_simu_type = value;
        }
        public int getBatterySimuSeriesNum()
        {
            return device_battery_simu_series_number;
        }
        public void setBatterySimuSeriesNum(int value)
        {
            device_battery_simu_series_number = value;
        }
        public int getBatterySimuParallelNum()
        {
            return device_battery_simu_parallel_number;
        }
        public void setBatterySimuParallelNum(int value)
        {
            device_battery_simu_parallel_number = value;
        }
        /// <summary>
        /// The state of charge and state of health are floats stored without clamping to any range.
        /// </summary>
        public float getBatterySimuSoc()
        {
            return device_battery_simu_soc;
        }
        public void setBatterySimuSoc(float value)
        {
            device_battery_simu_soc = value;
        }
        public float getBatterySimuSoh()
        {
            return device_battery_simu_soh;
        }
        public void setBatterySimuSoh(float f)
        {
            device_battery_simu_soh = f;
        }
        /// <summary>
        /// The *FromDll values are kept apart from the user-entered values, so getBatterySimuSoc
        /// and getBatterySimuSocFromDll can return different numbers at the same time.
        /// </summary>
        public float getBatterySimuSocFromDll()
        {
            return device_battery_simu_soc_from_dll;
        }
        public void setBatterySimuSocFromDll(float value)
        {
            device_battery_simu_soc_from_dll = value;
        }
        /// <summary>
        /// The calculation counter is a plain int that is never incremented here. Callers set it,
        /// and an int can overflow if a caller keeps adding to it.
        /// </summary>
        public int getBatterySimuCalculationCounter()
        {
            return device_battery_simu_calculation_counter;
        }
        public void setBatterySimuCalculationCounter(int value)
        {
            device_battery_simu_calculation_counter = value;
        }
        public float getBatterySimuVoltageFromDll()
        {
            return device_battery_simu_voltage_from_dll;
        }
        public void setBatterySimuVoltageFromDll(float value)
        {
            device_battery_simu_voltage_from_dll = value;
        }
        public float getBatterySimuTemperatureFromDll()
        {
            return device_battery_simu_temperature_from_dll;
        }
        public void setBatterySimuTemperatureFromDll(float value)
        {
            device_battery_simu_temperature_from_dll = value;
        }
        public float getBatterySimuInternalResistanceFromDll()
        {
            return device_battery_simu_internal_resistance_from_dll;
        }
        public void setBatterySimuInternalResistanceFromDll(float value)
        {
            device_battery_simu_internal_resistance_from_dll = value;
        }
        /// <summary>
        /// This flag is stored independently of the capacity value itself. Setting one does not
        /// change the other.
        /// </summary>
        public bool getBatterySimuCapacityEn()
        {
            return device_battery_simu_capacity_en;
        }
        public void setBatterySimuCapacityEn(bool value)
        {
            device_battery_simu_capacity_en = value;
        }
        public float getBatterySimuUserCurrent()
        {
            return device_battery_simu_user_current;
        }
        /// <summary>
        /// Besides storing the user current, this also overwrites _ActualCurrent. Example:
        /// setBatterySimuUserCurrent(5) makes getActualCurrent return 5 when demo mode is off. In
        /// demo mode, getActualCurrent still returns _ActualCurrent_Demo.
        /// </summary>
        public void setBatterySimuUserCurrent(float value)
        {
            device_battery_simu_user_current = value;
            _ActualCurrent = value;                // 用于在窗体显示电流值
        }
        public float getBatterySimuUserTargetSoc()
        {
            return device_battery_simu_user_target_soc;
        }
        /// <summary>
        /// The target state of charge is not compared against the current one here. Any float is
        /// accepted.
        /// </summary>
        public void setBatterySimuUserTargetSoc(float f)
        {
            device_battery_simu_user_target_soc = f;
        }
        /// <summary>
        /// The internal-resistance enable flag is separate from the resistance values stored
        /// further down.
        /// </summary>
        public bool getBatterySimuInternalResistanceEn()
        {
            return device_battery_simu_internal_resistance_en;
        }
        public void setBatterySimuInternalResistanceEn(bool value)
        {
            device_battery_simu_internal_resistance_en = value;
        }
        /// <summary>
        /// The charging, fast and target-check flags are three independent booleans with no mutual
        /// exclusion.
        /// </summary>
        public bool getBatterySimuCharging()
        {
            return device_battery_simu_charging;
        }
        public void setBatterySimuCharging(bool value)
        {
            device_battery_simu_charging = value;
        }
        public bool getBatterySimuFast()
        {
            return device_battery_simu_fast;
        }
        public void setBatterySimuFast(bool b)
        {
            device_battery_simu_fast = b;
        }
        public bool getBatterySimuTargetCheck()
        {
            return device_battery_simu_target_check;
        }
        public void setBatterySimuTargetCheck(bool b)
        {
            device_battery_simu_target_check = b;
        }
        /// <summary>
        /// The time limit enable does not clear or check the hour, minute, second or total fields.
        /// </summary>
        public bool getBatterySimuTimeLimitEn()
        {
            return device_battery_simu_time_limit_en;
        }
        public void setBatterySimuTimeLimitEn(bool value)
        {
            device_battery_simu_time_limit_en = value;
        }
        /// <summary>
        /// The hour, minute and second parts are stored separately. None is range-checked, so a
        /// minute value of 75 is kept as 75.
        /// </summary>
        public Int32 getBatterySimuTimeLimitHour()
        {
            return device_battery_simu_time_limit_hour;
        }
        public void setBatterySimuTimeLimitHour(int value)
        {
            device_battery_simu_time_limit_hour = value;
        }
        public Int32 getBatterySimuTimeLimitMin()
        {
            return device_battery_simu_time_limit_min;
        }
        public void setBatterySimuTimeLimitMin(int value)
        {
            device_battery_simu_time_limit_min = value;
        }
        public Int32 getBatterySimuTimeLimitSec()
        {
            return device_battery_simu_time_limit_sec;
        }
        public void setBatterySimuTimeLimitSec(int value)
        {
            device_battery_simu_time_limit_sec = value;
        }
        /// <summary>
        /// The total is a separate field, and nothing here recomputes it from the hour, minute and
        /// second parts. A caller changing either side must update the other itself.
        /// </summary>
        public int getBatterySimuTimeLimitTotal()
        {
            return device_battery_simu_time_limit_total;
        }
        public void setBatterySimuTimeLimitTotal(int value)
        {
            device_battery_simu_time_limit_total = value;
        }
        /// <summary>
        /// The capacity, temperatures, internal resistance and time are plain fields, with no units
        /// or limits enforced by this class.
        /// </summary>
        public float getBatterySimuCapacity()
        {
            return device_battery_simu_capacity;
        }
        public void setBatterySimuCapacity(float value)
        {
            device_battery_simu_capacity = value;
        }
        public float getBatterySimuInitialTemp()
        {
            return device_battery_simu_initial_temp;
        }
        public void setBatterySimuInitialTemp(float value)
        {
            device_battery_simu_initial_temp = value;
        }
        public float getBatterySimuInternalResistance()
        {
            return device_battery_simu_internal_resistance;
        }
        public void setBatterySimuInternalResistance(float value)
        {
            device_battery_simu_internal_resistance = value;
        }
        public int getBatterySimuTime()
        {
            return device_battery_simu_time;
        }
        public void setBatterySimuTime(int value)
        {
            device_battery_simu_time = value;
        }
        public float getBatterySimuAmbientTemp()
        {
            return device_battery_simu_ambient_temp;
        }
        public void setBatterySimuAmbientTemp(float value)
        {
            device_battery_simu_ambient_temp = value;
        }
        /// <summary>
        /// The running status is only a stored flag. Setting it does not start or stop anything.
        /// </summary>
        public bool getBatterySimuStatusRunning()
        {
            return battery_simu_status_running;
        }
        public void setBatterySimuStatusRunning(bool value)
        {
            battery_simu_status_running = value;
        }
        #endregion

        /// <summary>
        /// this method converts a byte pair into a float value
        /// </summary>
        /// <param name="bytereceive">received frame, bytes 3 and 4 hold the value in big endian</param>
        /// <param name="nominal">nominal value</param>
        /// <returns></returns>
        private float get_ushort_to_float_value(byte[] bytereceive, double nominal)
        {
            // Reads the value from bytes 3 and 4 of the frame, treating byte 3 as the high byte,
            // and scales it with GlobalVar.PercentValueToRealValue against the nominal value. A
            // return of 0.0f can mean a null frame, a failed read or a genuine zero reading.
            try
            {
                // A null frame is logged and answered with 0 rather than an exception, so callers
                // never see a null error from this method.
                if (bytereceive == null)
                {
                    Debug.WriteLine("### Device ### get_ushort_to_float_value() receive null!");
                    return 0.0f;
                }
                // Example: with byte 3 = 0x12 and byte 4 = 0x34, the copy is {0x12, 0x34}.
                // Reversing it gives {0x34, 0x12}, which BitConverter reads on a little-endian
                // machine as 0x1234 = 4660.
                byte[] bytevalue = new byte[2];
                bytevalue[0] = bytereceive[3];                          // bytevalue是每一组电压或电流反映的值
                bytevalue[1] = bytereceive[4];
                // BitConverter uses the host byte order, so the reversal makes the big-endian wire
                // value come out right on a little-endian host.
                Array.Reverse(bytevalue);
                UInt16 ushortvalue = BitConverter.ToUInt16(bytevalue, 0);
                double d = GlobalVar.PercentValueToRealValue(ushortvalue, nominal);
                return (float)d;
            }
            catch
            {
                // A frame shorter than five bytes throws on the index read and ends here, also
                // returning 0. Every exception in the block is caught the same way.
                Debug.WriteLine("### Device ### get_ushort_to_float_value() exception!");
                return 0.0f;
            }
        }

        #region "FG 通用方法"
        /// <summary>
        /// The mode-U flag starts true, as set where the field is declared further down, and is a
        /// plain bool with no side effects.
        /// </summary>
        public bool fg_get_mode_u()
        {
            return fg_mode_u;
        }
        public void fg_set_mode_u(bool b)
        {
            fg_mode_u = b;
        }
        #endregion

        #region DIN EN 50530

        #region 方法声明区
        /// <summary>
        /// The cancel flag is only stored here. Any loading loop that checks it must read it
        /// through the getter.
        /// </summary>
        public bool fg_get_din_en_50530_loading_cancel()
        {
            return fg_din_en_50530_loading_cancel;
        }
        public void fg_set_din_en_50530_loading_cancel(bool b)
        {
            fg_din_en_50530_loading_cancel = b;
        }
        /// <summary>
        /// The ui, et and up tables each have their own loading index, so loading one table does
        /// not move the index of another.
        /// </summary>
        public int fg_get_din_en_50530_day_ui_data_loading_index()
        {
            return fg_din_en_50530_day_ui_data_loading_index;
        }
        public int fg_get_din_en_50530_day_et_data_loading_index()
        {
            return fg_din_en_50530_day_et_data_loading_index;
        }
        public int fg_get_din_en_50530_day_up_data_loading_index()
        {
            return fg_din_en_50530_day_up_data_loading_index;
        }
        public void fg_set_din_en_50530_day_ui_data_loading_index(int i)
        {
            fg_din_en_50530_day_ui_data_loading_index = i;
        }
        public void fg_set_din_en_50530_day_et_data_loading_index(int i)
        {
            fg_din_en_50530_day_et_data_loading_index = i;
        }
        public void fg_set_din_en_50530_day_up_data_loading_index(int i)
        {
            fg_din_en_50530_day_up_data_loading_index = i;
        }
        /// <summary>
        /// The form-open flags are stored per table and are independent of the loading indexes.
        /// </summary>
        public void fg_set_din_en_50530_day_ui_index_form_open(bool b)
        {
            fg_din_en_50530_day_ui_index_form_open = b;
        }
        public bool fg_get_din_en_50530_day_ui_index_form_open()
        {
            return fg_din_en_50530_day_ui_index_form_open;
        }
        public void fg_set_din_en_50530_day_et_index_form_open(bool b)
        {
            fg_din_en_50530_day_et_index_form_open = b;
        }
        public bool fg_get_din_en_50530_day_et_index_form_open()
        {
            return fg_din_en_50530_day_et_index_form_open;
        }
        public void fg_set_din_en_50530_day_up_index_form_open(bool b)
        {
            fg_din_en_50530_day_up_index_form_open = b;
        }
        public bool fg_get_din_en_50530_day_up_index_form_open()
        {
            return fg_din_en_50530_day_up_index_form_open;
        }
        #endregion

        #region 变量定义区
        /// <summary>
        /// All DIN-EN-50530 flags start false and all indexes start at 0 for each new instance.
        /// </summary>
        private bool fg_din_en_50530_loading_cancel = false;

        private int fg_din_en_50530_day_ui_data_loading_index = 0;                  /* 确认当次的加载操作针对哪个表格 */
        private int fg_din_en_50530_day_et_data_loading_index = 0;
        private int fg_din_en_50530_day_up_data_loading_index = 0;
        private bool fg_din_en_50530_day_ui_index_form_open = false;
        private bool fg_din_en_50530_day_et_index_form_open = false;
        private bool fg_din_en_50530_day_up_index_form_open = false;
        #endregion

        #endregion

        #region MPPT
        #region 方法声明区
        /// <summary>
        /// MPPT
        /// </summary>
        /// <returns></returns>
        public bool fg_get_mppt_options_running()
        {
            // The running flag starts false and is separate from the state returned by
            // fg_get_mppt_options_state. Nothing here keeps the two in agreement.
            return mppt_options_running;
        }
        public void fg_set_mppt_options_running(bool b)
        {
            mppt_options_running = b;
        }
        /// <summary>
        /// Casts the stored state to int, so callers compare against numbers rather than the enum
        /// type.
        /// </summary>
        public int fg_get_mppt_options_state()
        {
            // GlobalVar.StateMpptOptions is exposed as its ordinal: RUNNING_MPPT3 = 0, RUNNING_MPPT4 = 1,
            // PAUSED = 2, STOPPED = 3.
            return (int)mppt_options_state;
        }
        #endregion

        #region 变量定义区
        /* MPPT */
        private bool mppt_options_running = false;
        #endregion
        #endregion

        #region "Arbitrary Data Structure"
        /// <summary>
        /// struct (data structure) used for storing data
        /// </summary>
        private FGArbitraryParameters SinSeqSetupStruct_temp = new FGArbitraryParameters();

        /// <summary>
        /// Both slots of each two-element array are created at construction, so callers can index 0
        /// or 1 without a null check.
        /// </summary>
        private FGArbitraryParameters[] TriangleSeqSetupStruct_temp  /* Struct data type here uses two array, one for U, one for I */
             = new FGArbitraryParameters[2] { new FGArbitraryParameters(), new FGArbitraryParameters() };

        /// <summary>
        /// The rectangle, trapezoid, din and ramp arrays follow the same two-slot layout as the
        /// triangle array, each with its own separate instances.
        /// </summary>
        private FGArbitraryParameters[] RectangleSeqSetupStruct_temp
             = new FGArbitraryParameters[2] { new FGArbitraryParameters(), new FGArbitraryParameters() };

        private FGArbitraryParameters[] TrapezoidSeqSetupStruct_temp
             = new FGArbitraryParameters[2] { new FGArbitraryParameters(), new FGArbitraryParameters() };

        private FGArbitraryParameters[] DinSeqSetupStruct_temp
             = new FGArbitraryParameters[2] { new FGArbitraryParameters(), new FGArbitraryParameters() };

        private FGArbitraryParameters[] RampSeqSetupStruct_temp
             = new FGArbitraryParameters[2] { new FGArbitraryParameters(), new FGArbitraryParameters() };

        /// <summary>
        /// 将sin参数数据传递到GUI
        /// </summary>
        /// <returns></returns>
        public FGArbitraryParameters fg_get_sine_parameter_data_struct()
        {
            // Returns the single sine structure held in the field, unlike the other shapes, which
            // use two-element arrays.
            return SinSeqSetupStruct_temp;
        }

        /// <summary>
        /// 将triangle, rectangle, trapezoid, din (半正弦), ramp参数数据传递到GUI
        /// </summary>
        /// <returns></returns>
        public FGArbitraryParameters[] fg_get_triangle_parameter_data_struct()
        {
            // The array getters return the stored arrays themselves, so writes through them are
            // seen by every later caller of the same getter.
            return TriangleSeqSetupStruct_temp;
        }
        public FGArbitraryParameters[] fg_get_rectangle_parameter_data_struct()
        {
            return RectangleSeqSetupStruct_temp;
        }
        public FGArbitraryParameters[] fg_get_trapezoid_parameter_data_struct()
        {
            return TrapezoidSeqSetupStruct_temp;
        }
        public FGArbitraryParameters[] fg_get_din_parameter_data_struct()
        {
            return DinSeqSetupStruct_temp;
        }
        public FGArbitraryParameters[] fg_get_ramp_parameter_data_struct()
        {
            return RampSeqSetupStruct_temp;
        }
        #endregion

        #region "PV Data Structure"
        /// <summary>
        /// One PV parameter structure is created per device instance at construction.
        /// </summary>
        private FgPvParameters PvTableSeqSetupStruct = new FgPvParameters();

        public FgPvParameters fg_get_pv_parameter_data_struct()
        {
            return PvTableSeqSetupStruct;
        }

        #endregion

        #region "FC Data Structure"
        /// <summary>
        /// One FC parameter structure is created per device instance at construction.
        /// </summary>
        private FgFcParameters FcTableSeqSetupStruct = new FgFcParameters();

        public FgFcParameters fg_get_fc_parameter_data_struct()
        {
            return FcTableSeqSetupStruct;
        }

        #endregion

        #region "Arb Struct"
        /// <summary>
        /// The arbitrary-waveform array has the same two-slot layout as the shape arrays above, and
        /// its getter returns the stored array.
        /// </summary>
        private FGArbitraryParameters[] ArbSeqSetupStruct_temp
             = new FGArbitraryParameters[2] { new FGArbitraryParameters(), new FGArbitraryParameters() };
        public FGArbitraryParameters[] fg_get_arbitrary_parameter_data_struct()
        {
            return ArbSeqSetupStruct_temp;
        }

        #endregion

        #region "Battery Data Structure"

        #region "Battery Static Discharge"
        /// <summary>
        /// Each battery mode has its own structure, created at construction, so settings for static
        /// discharge do not share storage with the other modes.
        /// </summary>
        private FgBatteryStaticDischargeParameters fg_bat_static_discharge_struct = new FgBatteryStaticDischargeParameters();
        public FgBatteryStaticDischargeParameters fg_get_bat_static_discharge_parameter_data_struct()
        {
            return fg_bat_static_discharge_struct;
        }
        #endregion

        #region "Battery Dynamic Discharge"
        /// <summary>
        /// The dynamic discharge structure is separate from the static one and is returned by its
        /// own getter.
        /// </summary>
        private FgBatteryDynamicDischargeParameters fg_bat_dynamic_discharge_struct = new FgBatteryDynamicDischargeParameters();
        public FgBatteryDynamicDischargeParameters fg_get_bat_dynamic_discharge_parameter_data_struct()
        {
            return fg_bat_dynamic_discharge_struct;
        }
        #endregion

        #region "Battery Static Charge"
        /// <summary>
        /// The static charge structure is created at construction like the discharge ones.
        /// </summary>
        private FgBatteryStaticChargeParameters fg_bat_static_charge_struct = new FgBatteryStaticChargeParameters();
        public FgBatteryStaticChargeParameters fg_get_bat_static_charge_parameter_data_struct()
        {
            return fg_bat_static_charge_struct;
        }
        #endregion

        #region "Battery Dynamic Test"
        /// <summary>
        /// The dynamic test structure is the fourth, independent battery structure.
        /// </summary>
        private FgBatteryDynamicTestParameters fg_bat_dynamic_test_struct = new FgBatteryDynamicTestParameters();
        public FgBatteryDynamicTestParameters fg_get_bat_dynamic_test_parameter_data_struct()
        {
            return fg_bat_dynamic_test_struct;
        }
        #endregion

        #endregion

        #region "Sequence Data Struct"
        /// <summary>
        /// The sequence table: 100 entries, created by fg_init_sequence_setup_struct.
        /// </summary>
        private FGSequenceParameters[] SequenceSeqSetupStruct = new FGSequenceParameters[100];

        /// <summary>
        /// Returns the 100-slot array itself, so filling or editing slots through this reference
        /// changes the table held by the device.
        /// </summary>
        public FGSequenceParameters[] fg_get_sequence_parameter_data_struct()
        {
            return SequenceSeqSetupStruct;
        }
        #endregion

        #region "Mppt Data Structure"
        /// <summary>
        /// MPPT1 数据结构体
        /// </summary>
        private FgMppt1Parameters fg_mppt1_struct = new FgMppt1Parameters();
        /// <summary>
        /// Each MPPT variant and the options block have their own structure created at
        /// construction. Changing one does not touch the others.
        /// </summary>
        public FgMppt1Parameters fg_get_mppt1_parameter_data_struct()
        {
            return fg_mppt1_struct;
        }

        /// <summary>
        /// MPPT2 数据结构体
        /// </summary>
        private FgMppt2Parameters fg_mppt2_struct = new FgMppt2Parameters();
        public FgMppt2Parameters fg_get_mppt2_parameter_data_struct()
        {
            return fg_mppt2_struct;
        }

        /// <summary>
        /// MPPT3 数据结构体
        /// </summary>
        private FgMppt3Parameters fg_mppt3_struct = new FgMppt3Parameters();
        public FgMppt3Parameters fg_get_mppt3_parameter_data_struct()
        {
            return fg_mppt3_struct;
        }

        /// <summary>
        /// MPPT4 数据结构体
        /// </summary>
        private FgMppt4Parameters fg_mppt4_struct = new FgMppt4Parameters();
        public FgMppt4Parameters fg_get_mppt4_parameter_data_struct()
        {
            return fg_mppt4_struct;
        }

        /// <summary>
        /// MPPT Options 数据结构体
        /// </summary>
        private FgMpptOptionsParameters fg_mppt_options_struct = new FgMpptOptionsParameters();
        public FgMpptOptionsParameters fg_get_mppt_options_parameter_data_struct()
        {
            return fg_mppt_options_struct;
        }
        #endregion

        #region "Sandia Data Structure"
        /// <summary>
        /// One Sandia structure is created per instance at construction.
        /// </summary>
        private FgSandiaParameters fg_sandia_struct = new FgSandiaParameters();

        public FgSandiaParameters fg_get_sandia_parameter_data_struct()
        {
            return fg_sandia_struct;
        }
        #endregion

        #region "Automotive Data Structure"
        /// <summary>
        /// The automotive sequence: up to 4000 points, created by fg_init_sequence_setup_struct.
        /// </summary>
        private FGArbitraryParameters[] AutoSetupStruct_U
            = new FGArbitraryParameters[4000];

        /// <summary>
        /// Returns the 4000-slot array itself, so callers fill and read the automotive points
        /// through the same storage.
        /// </summary>
        public FGArbitraryParameters[] fg_get_automotive_parameter_data_struct()
        {
            return AutoSetupStruct_U;
        }
        #endregion

        #region "DIN-EN-50530专用 Adaptor"

        #region 方法声明区
        /// <summary>
        /// 获取DIN-EN-50530 UI表格数组的内存地址
        /// </summary>
        /// <returns></returns>
        public FgSimulationDayUi[] fg_din_en_50530_get_simulation_day_ui_array()
        {
            // These getters return the large stored arrays directly, so loaders write rows in
            // place instead of copying them.
            return array_fg_din_en_50530_simulation_day_ui;
        }

        /// <summary>
        /// 获取DIN-EN-50530 ET表格数组的内存地址
        /// </summary>
        /// <returns></returns>
        public FgSimulationDayEt[] fg_din_en_50530_get_simulation_day_et_array()
        {
            return array_fg_din_en_50530_simulation_day_et;
        }

        /// <summary>
        /// 获取DIN-EN-50530 UP表格数组的内存地址
        /// </summary>
        /// <returns></returns>
        public FgSimulationDayUp[] fg_din_en_50530_get_simulation_day_up_array()
        {
            return array_fg_din_en_50530_simulation_day_up;
        }

        #endregion

        #region 变量定义区
        /* DIN-EN-50530专用 Adaptor */
        private FgSimulationDayUi[] array_fg_din_en_50530_simulation_day_ui = new FgSimulationDayUi[100000];
        /// <summary>
        /// Each of the three arrays has 100000 slots allocated when the instance is constructed,
        /// whether or not these tables are ever used.
        /// </summary>
        private FgSimulationDayEt[] array_fg_din_en_50530_simulation_day_et = new FgSimulationDayEt[100000];
        private FgSimulationDayUp[] array_fg_din_en_50530_simulation_day_up = new FgSimulationDayUp[100000];

        #endregion

        #endregion

        #region "FG EN50530 Struct"
        /// <summary>
        /// The efficiency calculation structure is created at construction and returned by its
        /// getter.
        /// </summary>
        private FgEn50530Parameters fg_en50530_efficiency_calculate_struct = new FgEn50530Parameters();

        public FgEn50530Parameters fg_en50530_get_efficiency_calculate_struct()
        {
            return fg_en50530_efficiency_calculate_struct;
        }
        #endregion

        #region "Semi F47 定义 get set方法"
        /// <summary>
        /// The Semi F47 flag starts false and is a plain stored bool.
        /// </summary>
        private bool _Semi_F47 = false;
        public bool get_Semi_F47()
        {
            return _Semi_F47;
        }
        public void set_Semi_F47(bool b)
        {
            _Semi_F47 = b;
        }
        #endregion

        #region "Regulating speed 调节速度 # 0x158"
        /// <summary>
        /// The controller speed starts at 16 until set_controller_speed overwrites it. Any UInt16
        /// value is accepted.
        /// </summary>
        private UInt16 _controller_speed = 16;

        public UInt16 get_controller_speed()
        {
            return _controller_speed;
        }

        public void set_controller_speed(UInt16 value)
        {
            _controller_speed = value;
        }
        #endregion

        #region "FG mode U"
        /// <summary>
        /// The mode-U flag defaults to true, the value fg_get_mode_u returns until fg_set_mode_u
        /// changes it.
        /// </summary>
        private bool fg_mode_u = true;
        #endregion

        #region "Operation Counter Overview # 0x172 ~ 0x17F"
        /// <summary>
        /// The counter fields have no access modifier and are therefore private. Days, hours and
        /// minutes are separate UInt16 values that are never combined or normalized here.
        /// </summary>
        UInt16 _operation_counter_total_days = 0;
        UInt16 _operation_counter_total_hours = 0;
        UInt16 _operation_counter_total_minutes = 0;
        UInt16 _operation_counter_dc_on_days = 0;
        UInt16 _operation_counter_dc_on_hours = 0;
        UInt16 _operation_counter_dc_on_minutes = 0;
        UInt16 _operation_counter_dc_off_days = 0;
        UInt16 _operation_counter_dc_off_hours = 0;
        UInt16 _operation_counter_dc_off_minutes = 0;
        /// <summary>
        /// The energy and charge counters are floats that start at 0. Nothing here accumulates
        /// them, as callers overwrite them through the setters.
        /// </summary>
        float _operation_counter_kWh = 0.0f;
        float _operation_counter_Ah = 0.0f;

        /* 电池模拟 */
        float _operation_counter_kWh_sink = 0.0f;
        /// <summary>
        /// The sink counters are kept apart from the source kWh and Ah counters.
        /// </summary>
        float _operation_counter_Ah_sink = 0.0f;                      // Sink模式的相关参数




        /// <summary>
        /// The counter setters store each part as given, so an hours value above 23 is not carried
        /// into days.
        /// </summary>
        public UInt16 get_operation_counter_total_days()
        {
            return _operation_counter_total_days;
        }
        public void set_operation_counter_total_days(UInt16 value)
        {
            _operation_counter_total_days = value;
        }
        public UInt16 get_operation_counter_total_hours()
        {
            return _operation_counter_total_hours;
        }
        public void set_operation_counter_total_hours(UInt16 value)
        {
            _operation_counter_total_hours = value;
        }
        public UInt16 get_operation_counter_total_minutes()
        {
            return _operation_counter_total_minutes;
        }
        public void set_operation_counter_total_minutes(UInt16 value)
        {
            _operation_counter_total_minutes = value;
        }
        /// <summary>
        /// The DC-on counters are independent of the total counters. Nothing checks that on-time
        /// stays at or below the total.
        /// </summary>
        public UInt16 get_operation_counter_dc_on_days()
        {
            return _operation_counter_dc_on_days;
        }
        public void set_operation_counter_dc_on_days(UInt16 value)
        {
            _operation_counter_dc_on_days = value;
        }

        public UInt16 get_operation_counter_dc_on_hours()
        {
            return _operation_counter_dc_on_hours;
        }
        public void set_operation_counter_dc_on_hours(UInt16 value)
        {
            _operation_counter_dc_on_hours = value;
        }

        public UInt16 get_operation_counter_dc_on_minutes()
        {
            return _operation_counter_dc_on_minutes;
        }
        public void set_operation_counter_dc_on_minutes(UInt16 value)
        {
            _operation_counter_dc_on_minutes = value;
        }

        /// <summary>
        /// The DC-off counters are likewise independent of both the total and the DC-on counters.
        /// </summary>
        public UInt16 get_operation_counter_dc_off_days()
        {
            return _operation_counter_dc_off_days;
        }
        public void set_operation_counter_dc_off_days(UInt16 value)
        {
            _operation_counter_dc_off_days = value;
        }

        public UInt16 get_operation_counter_dc_off_hours()
        {
            return _operation_counter_dc_off_hours;
        }
        public void set_operation_counter_dc_off_hours(UInt16 value)
        {
            _operation_counter_dc_off_hours = value;
        }

        public UInt16 get_operation_counter_dc_off_minutes()
        {
            return _operation_counter_dc_off_minutes;
        }
        public void set_operation_counter_dc_off_minutes(UInt16 value)
        {
            _operation_counter_dc_off_minutes = value;
        }

        /// <summary>
        /// Returns the source energy counter exactly as last set.
        /// </summary>
        public float get_operation_counter_kWh()
        {
            return _operation_counter_kWh;
        }
        public void set_operation_counter_kWh(float f)
        {
            _operation_counter_kWh = f;
        }

        public float get_operation_counter_Ah()
        {
            return _operation_counter_Ah;
        }
        public void set_operation_counter_Ah(float f)
        {
            _operation_counter_Ah = f;
        }

        /// <summary>
        /// The sink energy and charge accessors read and write only the sink fields, leaving the
        /// source counters unchanged.
        /// </summary>
        public float get_operation_counter_kWh_sink()
        {
            return _operation_counter_kWh_sink;
        }
        public void set_operation_counter_kWh_sink(float f)
        {
            _operation_counter_kWh_sink = f;
        }

        public float get_operation_counter_Ah_sink()
        {
            return _operation_counter_Ah_sink;
        }
        public void set_operation_counter_Ah_sink(float f)
        {
            _operation_counter_Ah_sink = f;
        }
        #endregion
    }
}
