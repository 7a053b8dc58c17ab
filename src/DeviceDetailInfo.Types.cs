using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {
        /// <summary>
        /// The transport a device is reached by (DeviceInfo.addDevice's conntype): 0 a serial
        /// port found by name only, 1 USB (a COM port, RS232), 2 LAN (SocketClient), 3 a demo
        /// device.
        /// </summary>
        public enum ConnectionType { TYPE_SERIAL = 0, TYPE_USB = 1 };

        /// <summary>
        /// Which caller runs the EN 50530 efficiency calculation, given as the feature type it
        /// sets: the function generator's DIN EN 50530 page or the SAS (PV simulation) page.
        /// </summary>
        public enum Function_Type
        {
            TYPE_FG = (int)GlobalVar.FgFeatureType.DIN_EN_50530,
            TYPE_PVS = (int)GlobalVar.FgFeatureType.SAS
        };

        /// <summary>
        /// Battery test events (fg_battery_test_event, fg_bat_dynamic_test_event). 1-9 are the
        /// numbers the event switches of DeviceDetailInfo.FgBatteryDynamic/.FgBatteryTimerLog name in
        /// their comments; the stop reasons FunctionGen and MultiControl decode from stop_event are
        /// 12 (error, with its text) and 13 (end voltage).
        /// </summary>
        private enum BatteryTestEvent
        {
            BAT_EVENT_STOP_BY_PUSH_STOP_BUTTON = 1,
            BAT_EVENT_PAUSE_BY_PUSH_PAUSE_BUTTON = 2,
            BAT_EVENT_CHARGING_COMPLETE_BY_TIME = 3,
            BAT_EVENT_CHARGING_COMPLETE_BY_CURRENT = 4,
            BAT_EVENT_STOP_BY_AH_LIMIT = 7,
            BAT_EVENT_STOP_BY_TIME_LIMIT = 8,
            BAT_EVENT_STOP_BY_TEST_CYCLES = 9,
            BAT_EVENT_STOP_BY_DEVICE_ERROR = 12,
            BAT_EVENT_STOP_BY_END_VOLTAGE = 16,
            BAT_EVENT_STOP_BY_DEVICE_DISCONNECT = 15,
            BAT_EVENT_STOP_BY_UDV = 13
        };

        /// <summary>
        /// Battery test modes (fg_bat_test_mode), in the order of GlobalVar.BatteryTestMode.
        /// </summary>
        private enum BatteryTestMode { BAT_STATIC_DISCHARGER, BAT_DYNAMIC_DISCHARGER, BAT_STATIC_CHARGER, BAT_DYNAMIC_TEST };

        private enum RunningStatusType { STATUS_IDLE = 6 };

        /// <summary>
        /// One static SAS test point: the percentage and MPP voltage and its cell in the result
        /// table.
        /// </summary>
        private struct SasStaticPercentVoltIndex
        {
            public int percentage;
            public float ump;
            public int row_index;
            public int column_index;
        }

        public delegate void EventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised by disconnect_handler when the device is found gone; DeviceInfo subscribes in
        /// addDevice.
        /// </summary>
        public event EventHandler DisconnectEvent;

        // The battery model of the native fendarex library, as Battery_Simulator imports it.
        [DllImport("fendarex.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool battery_simulation_calculate(bool init, ref data_t data, [MarshalAs(UnmanagedType.LPArray)] double[] results);

        public DeviceDetailInfo()
        {
            device_support_struct = new DeviceSupportFlag();
            calib_support_struct = new CalibSupportFlag();
            calib_data_value_struct = new CalibDataValue();
            device_seqlog_struct = new SeqLogParameter();
            fg_en50530_struct = new FgEn50530Parameters();
            fg_en50530_record_result_struct_sw = new FgEn50530RecordResult();
            fg_sas_struct.setting_file_name_dynamic = "";    //default empty file name

            PVolArray = new byte[2];
            PCurArray = new byte[2];
            PPowArray = new byte[2];
            PResArray = new byte[2];
            PresetPowSinkArray = new byte[2];
            PresetCurSinkArray = new byte[2];
            PresetResSinkArray = new byte[2];

            list_fg_mppt4_user_curve_result_u = new List<float[]>();
            list_fg_mppt4_user_curve_result_i = new List<float[]>();
            list_fg_mppt4_user_curve_result_p = new List<float[]>();
        }
    }
}
