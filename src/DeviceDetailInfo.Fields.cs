using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Easy_Power
{
    /// <summary>
    /// The state fields the DeviceDetailInfo parts read and write, grouped by the part that first
    /// uses them. Reference fields are created here; everything else starts at its default.
    /// </summary>
    public partial class DeviceDetailInfo
    {
        // used in DeviceDetailInfo.SequenceCommands.cs
        private List<int> list_seq_interval_ms = new List<int>();
        private float device_battery_simu_soc_from_dll;
        private bool _output_select;
        private List<float> list_seq_voltage = new List<float>();
        private List<float> list_seq_current = new List<float>();
        private List<float> list_seq_power = new List<float>();
        private List<float> list_seq_current_sink = new List<float>();
        private List<float> list_seq_power_sink = new List<float>();
        private List<float> list_seq_resistance_sink = new List<float>();
        private List<bool> list_seq_output = new List<bool>();
        private List<float> list_seq_resistance = new List<float>();
        private float device_battery_simu_temperature_from_dll;
        private float device_battery_simu_internal_resistance_from_dll;
        private List<bool> list_seq_output_R = new List<bool>();
        private float device_battery_simu_soh;
        private List<string> list_seq_output_str = new List<string>();
        private List<string> list_seq_output_R_str = new List<string>();
        private List<string> list_seq_descript_str = new List<string>();
        private List<string> list_seq_time_str = new List<string>();

        // used in DeviceDetailInfo.BatterySimu.cs
        private bool _Operation_Mode;
        private double[] device_battery_simu_results = new double[4];
        private float _ActualCurrent;
        private My_Timer timer_battery_simu;
        private bool _Output;
        private data_t device_battery_simu_data;
        private int device_battery_simu_time;
        private float device_battery_simu_voltage_from_dll;
        private bool device_battery_simu_charging;
        private bool battery_simu_status_running;
        private int device_battery_simu_calculation_counter;
        private float device_battery_simu_user_target_soc;
        private Stopwatch stopWatch_logging = new Stopwatch();
        private bool device_battery_simu_capacity_en;
        private float device_battery_simu_capacity;
        private int device_battery_simu_parallel_number;
        private int device_battery_simu_series_number;
        private float device_battery_simu_initial_temp;
        private float device_battery_simu_soc;
        private int device_battery_simu_type;
        private bool device_battery_simu_internal_resistance_en;
        private float device_battery_simu_internal_resistance;
        private bool _Operation_Mode_sink;
        private float device_battery_simu_user_current;
        private float device_battery_simu_ambient_temp;
        private int device_battery_simu_calculation_counter_test_mode;
        private bool device_battery_simu_target_check;
        private GlobalVar.EventBatterySimu battery_simu_start_stop_event;
        private int device_battery_simu_calculation_total_ms_test_mode;
        private bool device_battery_simu_fast;
        private uint pi_config_p_scale_uint;
        private uint pi_config_i_scale_uint;
        private bool device_battery_simu_init_ok;
        private GlobalVar.StateBatterySimu battery_simu_start_stop_state = GlobalVar.StateBatterySimu.STOPPED;
        private int device_battery_simu_calculation_total_ms;
        private uint pi_config_p_default_uint;
        private uint pi_config_i_default_uint;
        private string _ModelName = "";
        private uint pi_config_p_value_uint;
        private float pi_config_p_max_f;
        private uint pi_config_p_max_uint;
        private float pi_config_p_min_f;
        private uint pi_config_p_min_uint;
        private float pi_config_p_default_f;
        private uint pi_config_i_value_uint;
        private float pi_config_i_max_f;
        private uint pi_config_i_max_uint;
        private float pi_config_i_min_f;
        private uint pi_config_i_min_uint;
        private float pi_config_i_default_f;

        // used in DeviceDetailInfo.CalibrationIniPs2000.cs
        private CalibDataPs2k calib_data_ps2k_struct = new CalibDataPs2k();

        // used in DeviceDetailInfo.FgInitOpMode.cs
        private FgSasParameters fg_sas_struct = new FgSasParameters();
        private FgEn50530RecordResult fg_en50530_record_result_struct = new FgEn50530RecordResult();
        private FGBatteryTestStatus battery_dynamic_test_status = new FGBatteryTestStatus();
        private float fg_minimum_time_ms = 0.1f;
        private SeqLogParameter fg_auto_manual_seqlog_struct = new SeqLogParameter();
        private FGArbitraryParameters[] DinSeqSetupStruct_U = new FGArbitraryParameters[6];
        private Stopwatch stopWatch_battery_dynamic_test = new Stopwatch();
        private FGBatteryTestStatus battery_static_discharge_status = new FGBatteryTestStatus();
        private FGArbitraryParameters[] ArbSeqSetupStruct_U = new FGArbitraryParameters[99];
        private FGBatteryTestStatus battery_dynamic_discharge_status = new FGBatteryTestStatus();
        private FGBatteryTestStatus battery_static_charge_status = new FGBatteryTestStatus();
        private FGArbitraryParameters[] ArbSeqSetupStruct_I = new FGArbitraryParameters[99];
        private FGArbitraryParameters[] RampSeqSetupStruct_U = new FGArbitraryParameters[3];
        private Stopwatch stopWatch_battery_test = new Stopwatch();
        private FGArbitraryParameters SinSeqSetupStruct_U = new FGArbitraryParameters();
        private FGArbitraryParameters[] TriangleSeqSetupStruct_U = new FGArbitraryParameters[2];
        private FGArbitraryParameters[] RectangleSeqSetupStruct_U = new FGArbitraryParameters[2];
        private FGArbitraryParameters[] TrapezoidSeqSetupStruct_U = new FGArbitraryParameters[4];
        private FGArbitraryParameters[] RampSeqSetupStruct_I = new FGArbitraryParameters[3];
        private FGArbitraryParameters SinSeqSetupStruct_I = new FGArbitraryParameters();
        private FGArbitraryParameters[] TriangleSeqSetupStruct_I = new FGArbitraryParameters[2];
        private FGArbitraryParameters[] RectangleSeqSetupStruct_I = new FGArbitraryParameters[2];
        private FGArbitraryParameters[] TrapezoidSeqSetupStruct_I = new FGArbitraryParameters[4];
        private bool device_fg_setup_struct_init_done;

        // used in DeviceDetailInfo.FgWaveformLoad.cs
        private float fg_nominal;
        private float fg_static_micro_t3;
        private float fg_static_level_1;
        private float fg_static_level_2;
        private float fg_static_micro_t1;
        private float fg_static_micro_t2;
        private float[] fg_xyTable_data_temp;
        private const byte MOD_CODE_WRITE_REGISTERS = 0x10;
        private float fg_static_micro_t4;
        private const int REGS_PER_WRITE = 16;
        private bool fg_xyTable_mode_ui = true;
        private const byte MOD_MACH_ADDR = 0x00;
        private const ushort MOD_ADDR_FG_ARBITRARY_SEL_U = 851;
        private const ushort MOD_ADDR_FG_ARBITRARY_SEL_I = 852;
        private const ushort MOD_ADDR_FG_STATIC_LEVEL_1 = 863;
        private const ushort MOD_ADDR_FG_STATIC_LEVEL_2 = 864;
        private const ushort MOD_ADDR_FG_RISE_TIME_T1 = 865;
        private const ushort MOD_ADDR_FG_HOLD_TIME_T2 = 867;
        private const ushort MOD_ADDR_FG_FALL_TIME_T3 = 869;
        private const ushort MOD_ADDR_FG_HOLD_TIME_T4 = 871;
        private const ushort MOD_ADDR_FG_ACCEPT_NEW_VALUE = 862;
        private float[] fg_xyTable_iu_data = new float[4096];
        private bool fg_xyTable_iu_source_sink = true;
        private float[] fg_xyTable_ui_data = new float[4096];
        private const int FUNC_GEN_XYTABLE_DATA_SIZE = 4096;

        // used in DeviceDetailInfo.FgPvMpptLoad.cs
        private int _fg_feature_type;
        private int fg_mppt_mode = 1;
        private bool fg_table_calculate_OK_pv;
        private bool fg_table_calculate_OK_fc;
        private float[] fg_mppt4_voltage = new float[100];

        // used in DeviceDetailInfo.FgBatteryDynamic.cs
        private int fg_battery_test_event;
        private int fg_bat_dynamic_test_state = GlobalVar.DynamicTestState.IDLE;
        private int fg_bat_dynamic_test_event;
        private int fg_battery_dynamic_test_charging_discharging_accumulated_sec;
        private double fg_battery_dynamic_test_current_Ah;
        private int fg_battery_dynamic_test_timer_tick_count;
        private double fg_battery_dynamic_test_current_Wh;
        private int fg_battery_dynamic_test_rest_complete_count;
        private int fg_battery_dynamic_test_cycle_complete_count;
        private int fg_bat_dynamic_test_state_before_pause = GlobalVar.DynamicTestState.IDLE;
        private float fg_battery_dynamic_test_current_A_sum;
        private float fg_battery_dynamic_test_current_W_sum;

        // used in DeviceDetailInfo.FgBatteryTimerLog.cs
        private int fg_bat_test_mode;
        private System.Timers.Timer timer_battery;
        private System.Timers.Timer timer_battery_logging;
        private double fg_battery_static_current_Ah;
        private float _ActualPower;
        private double fg_battery_dynamic_current_Ah;
        private double fg_battery_static_charge_current_Ah;
        private float _ActualVoltage;
        private bool timer_battery_event_busy;
        private double fg_battery_static_current_Wh;
        private double fg_battery_dynamic_current_Wh;
        private double fg_battery_static_charge_current_Wh;
        private int fg_battery_static_discharge_stopwatch_total_sec;
        private int fg_battery_dynamic_discharge_stopwatch_total_sec;
        private int fg_battery_static_charge_stopwatch_total_sec;
        private bool fg_battery_test_from_pause_to_running;
        private int fg_battery_static_discharge_timer_tick_count;
        private int fg_battery_dynamic_discharge_timer_tick_count;
        private int fg_battery_static_charge_timer_tick_count;
        private float fg_battery_static_current_A_sum;
        private float fg_battery_static_current_W_sum;
        private float fg_battery_dynamic_current_A_sum;
        private float fg_battery_dynamic_current_W_sum;
        private float fg_battery_static_charge_current_A_sum;
        private float fg_battery_static_charge_current_W_sum;
        private int battery_test_status_previous;

        // used in DeviceDetailInfo.FgStartStop.cs
        private int fg_battery_test_running_status = GlobalVar.RunningStatusBat.STOPPED;
        private float fg_triangle_offset;
        private float fg_rectangle_offset;
        private float fg_triangle_amplitude;
        private float fg_rectangle_amplitude;
        private int fg_pv_sum_data_count;
        private double fg_pv_sum_actual_power;
        private float fg_pv_avg_actual_power;
        private float fg_pv_efficiency;

        // used in DeviceDetailInfo.FgCurveParams.cs
        private float fg_trapezoid_offset;
        private float fg_trapezoid_amplitude;
        private FGBatteryTestStatus battery_test_status_temp;
        private ushort[] u16Table_fc = new ushort[4096];
        private ushort[] u16Table_pv = new ushort[4096];
        private double[] dTable_fc = new double[4096];
        private double[] dTable_pv = new double[4096];
        private string fg_xyTable_file_name;

        // used in DeviceDetailInfo.FgSequenceLoad.cs
        private const int FUNC_SETUP_SOURCE8_PV = 8;
        private const int FUNC_SETUP_SOURCE9_FC = 9;
        private const int FUNC_SETUP_SOURCE14_SANDIA = 14;

        // used in DeviceDetailInfo.ReadTcpipLimits.cs
        private float _Umax;
        private float _Imax;
        private float _Pmax;
        private float _Rmax;
        private float _Imax_sink;
        private float _Pmax_sink;
        private float _Rmax_sink;
        private float _OVP;
        private float _OCP;
        private float _OPP;
        private float _OCP_sink;
        private float _OPP_sink;
        private int _Port;
        private float _OVP_output_2;
        private float _OCP_output_2;
        private float _Umax_output_2;
        private float _Imax_output_2;
        private float _Umin;
        private float _Imin;
        private float _Imin_sink;
        private int _Port_internal;
        private string _IPAddr;
        private string _DNSAddr;
        private int anyBus_connection_speed_port1;
        private int anyBus_connection_speed_port2;
        private string _NetMask;
        private string _Gateway;
        private bool _DHCP;
        private string _HostName;
        private string _DomainName;
        private bool _DHCP_internal;
        private ushort _ethernet_connect_timeout;
        private string _IPAddr_internal;
        private string _NetMask_internal;
        private string _Gateway_internal;
        private string _DNSAddr_internal;
        private string _HostName_internal;
        private string _DomainName_internal;
        private ushort _ethernet_connect_timeout_internal;

        // used in DeviceDetailInfo.StructAccessors.cs
        private FgSasTestStatus fg_sas_test_status_struct = new FgSasTestStatus();
        private int en50530_sas_elapsed_seconds_for_current_test;
        private float en50530_sas_static_ump;
        private int en50530_sas_estimated_seconds_for_current_test;
        private int en50530_sas_status_progress;
        private System.Timers.Timer fg_running_status_timer;
        private uint fg_din_en_50530_day_ui_data_index_from_device;
        private uint fg_din_en_50530_day_et_data_index_from_device;
        private uint fg_din_en_50530_day_up_data_index_from_device;
        private int fg_running_status_interval = 500;   // ms, as the device status poll

        // used in DeviceDetailInfo.En50530Efficiency.cs
        private FGPvRecordData[] en50530_sas_pv_record_data_array = new FGPvRecordData[576000];
        private List<int> AllDynamicTestRowNumberList = new List<int>();
        private List<SasStaticPercentVoltIndex> AllStaticTestSettingList = new List<SasStaticPercentVoltIndex>();
        private float en50530_sas_result_efficiency;
        private int en50530_sas_static_test_setting_list_index;
        private int en50530_sas_efficiency_every_sec_count;
        private int en50530_sas_dynamic_test_row_number_list_index;
        private FGPvRecordData[] en50530_sas_pv_record_data_array_copy = new FGPvRecordData[576000];
        private float en50530_sas_result_measure_energy;
        private int en50530_sas_pv_record_read_start_index;
        private float en50530_sas_result_calculate_energy;
        private int en50530_sas_pv_record_calculate_end_index;
        private int en50530_sas_pv_record_read_end_index;
        private int en50530_sas_pv_record_calculate_start_index;
        private bool en50530_efficiency_complete;
        private float en50530_sas_record_generating_period = 0.1f;   // the device stores one PV record every 0.1 s
        private float[,] en50530_sas_static_test_result_efficiency_array = new float[8, 3];
        private float[] en50530_sas_dynamic_test_result_efficiency_array = new float[50];
        private float[] en50530_sas_dynamic_test_result_energy_array = new float[50];

        // used in DeviceDetailInfo.ProfileSave.cs
        private List<UInt32> list_settings_uint32 = new List<UInt32>();
        private int _Off_Master_Slave;
        private float _OVD;
        private float _OCD;
        private float _OPD;
        private float _OCD_sink;
        private float _OPD_sink;
        private ushort _UCD_adjust;
        private ushort _OCD_adjust;
        private ushort _OPD_adjust;
        private ushort _UCD_adjust_sink;
        private ushort _OCD_adjust_sink;
        private ushort _OPD_adjust_sink;
        private float _UVD;
        private float _UCD;
        private float _UCD_sink;
        private bool _Voltage_Control_Speed;
        private bool _OutputAfterPFAlarm;
        private bool _OutputAfterRemote;
        private bool _Master_Slave_Share_Bus;
        private bool _OutputAfterPowerOn;
        private bool _OutputAfterOTAlarm;
        private ushort _UVD_adjust;
        private ushort _OVD_adjust;
        private bool _AnalogRem;
        private bool _VrefAnalog;
        private bool _AnalogRemAct;
        private ushort _AnalogPin14;
        private ushort _AnalogPin6;
        private ushort _AnalogPin15;
        private ushort _AnalogPin_9_10;
        private List<string> list_settings_string = new List<string>();

        // used in DeviceDetailInfo.ReadIdentity.cs
        private int anyBus_type;
        private string _MAC;
        private string _MAC_internal;
        private string _FWVersion_CAN;
        private string _ArticleNumber;

        // used in DeviceDetailInfo.ReadAllStatus.cs
        private bool anyBus_can_id_format;
        private bool anyBus_can_termination;
        private bool anyBus_can_data_len;
        private bool interface_monitor_support;
        private bool interface_monitor_activation;
        private int anyBus_connection_timeout_ms;
        private uint anyBus_can_base_id;
        private uint anyBus_can_broadcast_id;
        private uint anyBus_can_cyclic_read;
        private uint anyBus_can_cyclic_send;
        private ushort anyBus_can_cyclic_read_time_status;
        private ushort anyBus_can_cyclic_read_time_set;
        private ushort anyBus_can_cyclic_read_time_limit2;
        private ushort anyBus_can_cyclic_read_time_limit1;
        private ushort anyBus_can_cyclic_read_time_actual;
        private ushort anyBus_can_cyclic_read_time_set_sink;
        private ushort anyBus_can_cyclic_read_time_limit3_sink;
        private ushort anyBus_gpib_address;
        private ushort interface_monitor_timeout;
        private bool _Master_Slave_Bus_Termination;
        private bool _Master_Slave_Bus_Bias;
        private bool _enable_tracking;

        // used in DeviceDetailInfo.SasCommands.cs
        private byte[] StatusArray = new byte[4];
        private System.Timers.Timer Timer_SAS;
        private byte[] TempArray10 = new byte[10];
        private float en50530_sas_irradiation;
        private Stopwatch stopWatch_elapsed = new Stopwatch();
        private int _DeviceMode;
        private int en50530_sas_elapsed_seconds_for_all_tests;
        private bool _RemoteMode;
        private GlobalVar.EventSAS en50530_sas_start_stop_event;
        private byte[] AVolArray = new byte[2];
        private byte[] ACurArray = new byte[2];
        private byte[] APowArray = new byte[2];
        private bool en50530_sas_is_stopped_by_error;
        private bool _ConfigMode;
        private bool _boolError;
        private float _ActualVoltage_no_rounding;
        private float _ActualCurrent_no_rounding;
        private float _ActualPower_no_rounding;
        private int en50530_sas_estimated_seconds_for_all_tests;
        private bool _External_Sense;
        private byte[] TempArray4 = new byte[4];
        private GlobalVar.StateSAS en50530_sas_start_stop_state = GlobalVar.StateSAS.STOPPED;

        // used in DeviceDetailInfo.SasHandlers.cs
        private float fg_pv_record_calculate_energy;
        private float fg_pv_record_measure_energy;
        private float fg_pv_record_efficiency;
        private float _NominalResistanceMin;
        private float input_umpp_previous;
        private float input_impp_previous;
        private float input_irradiation_previous;
        private float input_temperature_previous;
        private float fg_pv_record_generating_period = 0.1f;   // the device stores one PV record every 0.1 s

        // used in DeviceDetailInfo.AnybusScript.cs
        private int script_cmd_index;
        private List<string> cmd_log_modbus = new List<string>();
        private List<string> cmd_log_scpi = new List<string>();
        private int script_start_stop_state;
        private My_Timer script_timer_precise;
        private int script_cmd_type;
        private List<string> script_cmd = new List<string>();
        private List<string> script_cmd_destinations = new List<string>();
        private int script_start_stop_event;
        private int script_total_cmd_line_num;
        private int script_cmd_delay;
        private List<string> script_cmd_with_comment = new List<string>();
        private ushort anyBus_profibus_id_number;
        private ushort anyBus_slave_address;
        private string anyBus_user_function_tag;
        private string anyBus_user_location_tag;
        private string anyBus_user_installation_date;
        private string anyBus_user_description;
        private string anyBus_station_name;
        private int anyBus_baudrate;
        private bool script_loop_forever;
        private long script_milliseconds_start;
        private string _UserText = "";
        private long script_milliseconds_stop;
        private int script_milliseconds_differ;
        private int _Master_Slave_Addr;
        private float _MpptUmpp;
        private float _MpptImpp;
        private float _MpptPmpp;

        // used in DeviceDetailInfo.SequenceLogging.cs
        private List<string> list_logging = new List<string>();
        private int timer_interval_left_ms;
        private My_Timer sequence_timer_precise;
        private My_Timer logging_timer_precise;
        private string logging_filename_oversize_one_file_for_each;
        private int logging_oversize_index;
        private Stopwatch sequence_stopWatch_elapsed = new Stopwatch();
        private int logging_line_number_one_file_for_each;
        private INIHelper iniHelper_seqlog;
        private float _Umax_Demo;
        private float _Imax_Demo;
        private float _Pmax_Demo;
        private float _Rmax_Demo;
        private float _Imax_sink_Demo;
        private float _Pmax_sink_Demo;
        private float _Rmax_sink_Demo;
        private List<string> sequence_file_error_list = new List<string>();
        private long sequence_milliseconds_start;
        private long sequence_milliseconds_stop;
        private int sequence_milliseconds_differ;

        // used in DeviceDetailInfo.cs
        private int multi_device_icon_index;
        private int multi_group_number;
        private string multi_group_name;
        private bool multi_select;
        private bool multi_check;
        private int multi_row_index;
        private float _PresetVoltage_Demo;
        private float _PresetCurrent_Demo;
        private float _PresetPower_Demo;
        private float _PresetResistance_Demo;
        private float _PresetCurrent_sink_Demo;
        private float _PresetPower_sink_Demo;
        private float _PresetResistance_sink_Demo;
        private bool _RemoteMode_Demo;
        private bool script_file_check_result;
        private bool device_battery_simu_time_limit_en;
        private int device_battery_simu_time_limit_hour;
        private int device_battery_simu_time_limit_min;
        private int device_battery_simu_time_limit_sec;
        private int device_battery_simu_time_limit_total;
        private string _DNSAddr_Demo;
        private string _IPAddr_Demo;
        private float _ActualCurrent_Demo;
        private uint _DeviceState_Demo;
        private uint _DeviceState2_Demo;
        private float _ActualVoltage_Demo;
        private float _ActualPower_Demo;
        private float _OVD_Demo;
        private float _OCD_Demo;
        private float _OPD_Demo;
        private float _OVP_Demo;
        private float _OCP_Demo;
        private float _OPP_Demo;
        private float _OCP_sink_Demo;
        private float _OPP_sink_Demo;
        private float _OCD_sink_Demo;
        private float _OPD_sink_Demo;
        private int _AccessMode_Demo;
        private int _DeviceMode_Demo;

        // used in DeviceDetailInfoSW_FG.cs
        private System.Timers.Timer timer_en50530_efficiency;
        private My_Timer auto_manual_timer_precise;
        private List<int> fg_auto_manual_list_seq_interval_ms = new List<int>();
        private GlobalVar.EventEn50530Efficiency en50530_efficiency_event;
        private List<float> fg_auto_manual_list_seq_voltage = new List<float>();
        private bool fg_auto_manual_sequence_cmd_error;
        private GlobalVar.StateEn50530Efficiency en50530_efficiency_state = GlobalVar.StateEn50530Efficiency.STOPPED;
        private long fg_auto_manual_sequence_milliseconds_start;
        private long fg_auto_manual_sequence_milliseconds_stop;
        private int fg_auto_manual_sequence_milliseconds_differ;

        // sequence file columns as text (DeviceDetailInfo.SequenceCommands.cs)
        private List<string> list_seq_voltage_str = new List<string>();
        private List<string> list_seq_current_str = new List<string>();
        private List<string> list_seq_power_str = new List<string>();
        private List<string> list_seq_current_str_sink = new List<string>();
        private List<string> list_seq_power_str_sink = new List<string>();
        private List<string> list_seq_resistance_str_sink = new List<string>();
        private List<string> list_seq_resistance_str = new List<string>();
    }
}
