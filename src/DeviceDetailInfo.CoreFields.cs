/*
 * Declares the state shared across the partial DeviceDetailInfo: the transport objects and polling
 * timer used by Open, Close and device_timer_event; the run and mode flags that gate polling; the
 * raw two-byte preset buffers filled from replies and the float values decoded from them; and the
 * support and calibration structures read by the calibration and feature checks.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        public int _index;

        /// <summary>
        /// Only one of these is used at a time, chosen by _ConnectType: 1 for serial, any other
        /// nonzero value for Ethernet. Close nulls it.
        /// </summary>
        private RS232 mRS232;
        private SocketClient mSocketClient;
        private System.Timers.Timer device_timer;

        private bool _Enable, _IsOpen, _FgIsRunning, _FgMpptIsRunning, _FgIsLoadingCmd, _FgIsReadingRecords, _Master_Slave, _Master_Slave_Enable;
        private ushort _Slave_Number;
        private string _SerialNumber, _FWVersion_KE, _IPAddr_search, _COMPort;
        private int _ClassID, _ConnectType, _Port_search, _AccessMode, _AccessMode_previous;

        private float _NominalResistanceMax;
        /// <summary>
        /// byteReceive holds the last reply from sendMOBUSCommand, or null. Each preset array holds
        /// two bytes that are byte-swapped in place when decoded.
        /// </summary>
        private byte[] byteReceive, PVolArray, PCurArray, PPowArray, PResArray, PresetPowSinkArray, PresetCurSinkArray, PresetResSinkArray;
        private DeviceSupportFlag device_support_struct;

        private ushort _Master_Slave_Init_Status;

        bool slave_number_change = false;
        bool settings_is_open = false;
        bool _modbus_compliance_enable = false; //The enable state of modbus function and no standby mode. modbus_compliance_support should also be true.
        bool _modbus_compliance_support = false; //The support state of the device for no-standby mode. Will not enable _modbus_compliance_enable while false.
        /// <summary>
        /// Consecutive failed preset reads in device_timer_event; reset on a successful read or
        /// when a reconnect is attempted.
        /// </summary>
        private int checkLiveCount;
        private int previous_slave_number;

        private float _PresetResistance;
        private float _NominalVoltage, _NominalCurrent;
        private float _PresetVoltage, _PresetCurrent, _PresetPower;

        private float _NominalPower, _PresetCurrent_sink, _PresetPower_sink, _PresetResistance_sink;

        private UInt32 _DeviceState, _DeviceState2;

        private bool script_stop_refresh = false;

        SeqLogParameter device_seqlog_struct;
        CalibSupportFlag calib_support_struct;
        CalibDataValue calib_data_value_struct;

        private bool en50530_sas_status_running = false;
    }
}
