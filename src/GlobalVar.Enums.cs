namespace Easy_Power
{
    partial class GlobalVar
    {
        // Parameter ids of the function generator setters (DeviceDetailInfo fg_*_set_one_*). The
        // numbers are the case labels of those setters, which follow ArbitraryUserInputType:
        // 0/1 start/end amplitude, 2/3 start/end offset, 4/5 start/end frequency, 6 phase, 7 time,
        // 8 cycles, 9/10 start/end sequence, 11 U/I mode, 12 sequence number, 13-16 time 1-4,
        // 17 end time, 18-21 automotive mode/test/range/sequence type, 22 whole struct.
        public enum SinSeqParaType { START_AMPLITUDE = 0, START_OFFSET = 2, START_FREQUENCY = 4, OUTPUT_V = 11 }
        public enum TriangleSeqParaType { START_AMPLITUDE = 0, START_OFFSET = 2, OUTPUT_V = 11, START_TIME = 13, END_TIME = 14 }
        public enum RectangleSeqParaType { START_AMPLITUDE = 0, START_OFFSET = 2, OUTPUT_V = 11, START_TIME = 13, END_TIME = 14 }
        public enum TrapezoidSeqParaType { START_AMPLITUDE = 0, START_OFFSET = 2, OUTPUT_V = 11, START_TIME = 13, STAGE2_TIME = 14, STAGE3_TIME = 15, STAGE4_TIME = 16 }
        public enum RampSeqParaType { START_OFFSET = 2, STEADY_STATE_OFFSET = 3, OUTPUT_V = 11, START_TIME = 13, STEADY_STATE_TIME = 14 }
        public enum ArbitraryParaType { MODE_U = 11 }
        public enum ArbSeqParaType
        {
            START_AMPLITUDE = 0, END_AMPLITUDE = 1, START_OFFSET = 2, END_OFFSET = 3, START_FREQUENCY = 4, END_FREQUENCY = 5,
            PHASE = 6, TIME = 7, CYCLES = 8, SEQUENCE_START_NUM = 9, SEQUENCE_END_NUM = 10, OUTPUT_V = 11, SEQUENCE_SELECTION = 12
        }
        // Fields of another arbitrary layout: only the sequence number, repetition (cycles) and
        // delay (time) have a counterpart in the setter; the others (24-29) have none.
        public enum ArbUserInputType { DELAY = 7, REPETITION = 8, SEQUENCE_NUMBER = 12, STEP_NUMBER = 24, VOLTAGE, CURRENT, RESISTOR, POWER, RAMP }
        // DIN 40839 (fg_din_set_one_sequence_parameter).
        public enum AutoSeqParaType { START_OFFSET = 2, END_OFFSET = 3, TIME = 7, CYCLES = 8, SEQUENCE_NUMBER = 12, END_TIME = 17 }
        // Automotive (fg_auto_set_one_parameter).
        public enum AutoParaType
        {
            CYCLES = 8, CLIENT_FILE_START_OFFSET = 9, CLIENT_FILE_END_OFFSET = 10, CLIENT_FILE_SEQUENCE_NUMBER = 12,
            CLIENT_FILE_CLIENT_MODE = 18, CLIENT_FILE_CLIENT_TEST = 19, CLIENT_FILE_CLIENT_V_RANGE = 20
        }
        public enum EaAutoParaType
        {
            Auto_Start_Ac = 0, Auto_End_Ac = 1, Auto_Start_Frequency = 4, Auto_End_Frequency = 5, Auto_End_Sequence_Num = 10,
            Auto_Sequence_Number = 12, Cycles_Sequence_Num = 12, Auto_Mode = 18, Auto_Sequence_Type = 21, Read_From_EA = 22
        }
        // Values of auto_seq_type: 6 arbitrary sequence, 7 manual (user) sequence run by the local timer.
        public enum Control_SeqKind { ArbitrarySequence = 6, UserSequenceForManual = 7 }
        public enum AutoSeqType { SEQUENCING = 7 }
        public enum PvTableSeqParaType { UOC, ISC, UMPP, IMPP, IRRADIANCE }
        public enum FcTableSeqParaType { UOC, U2, I2, U3, I3, ISC }
        // fg_sequence_set_one_sequence_parameter: the file gives the number of points (7).
        public enum SequenceSeqParaType { CYCLES = 4, NUMBER_START = 5, NUMBER_END = 6, FILE_NAME = 7 }
        public enum SandiaSeqParaType
        {
            UMPP, IMPP, UOC, ISC, FILL_FACTOR, BETA, IRRADIANCE, TEMPERATURE, IRRADIANCE_REF, TEMPERATURE_REF,
            ENABLE_ADAVANCED = 16, USE_FF = 17
        }
        // Passed to an int parameter without a cast.
        public static class SandiaProgParameterType
        {
            public const int SANDIA_BETA = 5, SANDIA_IRRADIANCE = 6, SANDIA_TEMPERATURE = 7, SANDIA_IRRADIANCE_REF = 8, SANDIA_TEMPERATURE_REF = 9;
        }
        public enum Mppt1ParaType { UOC, ISC, INTERVAL }
        public enum Mppt2ParaType { UOC, ISC, INTERVAL, DELTA_P }
        public enum Mppt3ParaType { UOC, UMPP, PMPP, ISC, INTERVAL, DELTA_P }
        public enum Mppt4ParaType { INTERVAL = 1, START, END, REPEAT }
        public enum XyTableUserInputType { MODE_U, SOURCE_SINK, FILE_NAME }
        // Value of the XY mode register 856.
        public enum XyMode { DEACTIVATED, IU_SOURCE, IU_SINK, FUEL_CELL }

        // Battery tests (numbers of BatteryStatic/StaticCharge/Dynamic/DynamicTestUserInputType).
        public enum BatteryStaticParaType
        {
            CURRENT = 0, POWER_LIMIT = 1, RESITANCE = 2, END_VOLTAGE = 3, DIS_CAPACITY = 4, ENABLE_CR = 5,
            ENABLE_DIS_CAPACITY = 10, ENABLE_DIS_TIME = 11, TEST_HOUR = 12, TEST_MIN = 12,
            VOLTAGE = 0, END_CURRENT = 2
        }
        public enum BatteryDynamicParaType
        {
            CURRENT1 = 0, CURRENT2 = 1, POWER_LIMIT = 2, TIME1 = 3, TIME2 = 4, END_VOLTAGE = 5, DIS_CAPACITY = 6,
            ENABLE_DIS_CAPACITY = 11, ENABLE_DIS_TIME = 12, TEST_HOUR = 13, TEST_MIN = 13
        }
        public enum BatteryDynamicTestParaType
        {
            CHARGE_END_CURRENT, CHARGE_VOLTAGE, CHARGE_CURRENT, CHARGE_TIME, CHARGE_POWER, CHARGE_ENABLE_CP,
            DISCHARGE_END_VOLTAGE, DISCHARGE_CURRENT, DISCHARGE_TIME, DISCHARGE_POWER, DISCHARGE_ENABLE_CP,
            CYCLES, REST_TIME1, REST_TIME2, ENABLE_LOG, ENABLE_CAPACITY = 18, ENABLE_TIME_LIMIT = 19,
            ENABLE_TOTAL_TIME = 20, CAPACITY = 21, CHARGE_START_WITH_CHARGE = 22
        }
        public enum BatteryDynamicTestProperty { CHARGE_ENABLE_CP = 5, DISCHARGE_ENABLE_CP = 10 }
        public enum BatteryStaticParameterId { LOG_FILENAME = 7, LOG_OVERWRITE = 8, LOG_INTERVAL = 9 }
        public enum BatteryStaticChargeParameterId { LOG_FILENAME = 5, LOG_OVERWRITE = 6, LOG_INTERVAL = 7 }
        public enum BatteryDynamicTestParameterId { LOG_FN_LEN = 15, LOG_OW = 16, LOG_MS = 17 }
        // Static charge parameters, passed to an int parameter without a cast.
        public static class BatteryParameterType
        {
            public const int PAR_ENABLE_LOG = 4, PAR_ENABLE_AH_LIMIT = 8, PAR_ENABLE_TOTAL_TIME_LIMIT = 9, PAR_TOTAL_TIME = 10;
        }
        // Test mode (fg_bat_test_mode) as BatteryTestMode.
        public static class BatCapMode
        {
            public const int CAPACITY_STATIC = 0, CAPACITY_DYNAMIC = 1, CHARGE_STATIC = 2, DYNAMIC_TEST = 3;
        }
        public enum FGBatteryTestMode { BAT_STATIC_DISCHARGE, BAT_DYNAMIC_DISCHARGE, BAT_STATIC_CHARGE, BAT_DYNAMIC_TEST }
        // Running status of a battery test (StateBatteryTest: 4 running, 5 paused, 6 stopped).
        public static class RunningStatusBat
        {
            public const int RUNNING = 4, PAUSED = 5, STOPPED = 6;
        }
        public enum FGBatteryTestRunningStatus { STATUS_IDLE = 4, STATUS_IS_RUNNING = 5, STATUS_FINISHED = 6 }
        public enum BatteryTestRunningStatus { RUNNING_FINISHED = 5 }
        // State of the dynamic test (StateBatteryTest).
        public static class DynamicTestState
        {
            public const int DYNAMIC_TEST_STATE_CHARGING = 0, DYNAMIC_TEST_STATE_REST_TIME_UP = 1, DYNAMIC_TEST_STATE_DISCHARGING = 2,
                DYNAMIC_TEST_STATE_DISCHARGING_REST = 3, DYNAMIC_TEST_STATE_PAUSED = 5, DYNAMIC_TEST_STATE_STOPPED = 6,
                CAP_DIS = 2, W_DIS = 3, PAUSED = 5, IDLE = 6;
        }
        public enum BatteryTestState { BT_CHARGE_CC = 0, BT_CHARGE_CV = 1, BT_DISCHARGE_CC = 2, BT_DISCHARGE_CV = 3, BT_END_BY_AH = 5, BT_END_BY_WH = 6 }
        // Battery test events, numbered as EventBatteryTest (0 start, 1 stop, 2 pause, 3-16 stop reasons).
        public static class TestEventBat
        {
            public const int LOG_START = 0, LOG_STOP = 1, LOG_PAUSE = 2, BAT_TIME = 4, BAT_V = 13, BAT_DYNAMIC_W = 6,
                BAT_CAP_1 = 7, TIMESET_STOP = 8, BAT_DYNAMIC_CAP = 9, IDLE_STOP = 12, BAT_DYNAMIC_3_CAP = 16, BAT_I = 14,
                STOP_WITH_DEVICE = 15;
        }
        public static class TestEventBatDynamic
        {
            public const int LOG_START = 0, LOG_PAUSE = 2, TIMESET_STOP = 8;
        }
        public enum Battery_Type { Lithium = 1, Lead_Acid = 2 }

        // EN 50530 (fg_en50530_set_one_parameter, numbered as DinEn50530UserInputType); save-file
        // settings (50-56) and the day update ratio (57) have no field in the setter.
        public enum DinEn50530ParaType
        {
            SIMULATION_DAY_UI_TIME = 26, SIMULATION_DAY_UI_FILE = 27, SIMULATION_DAY_UI_STEP_CYCLES = 29, SIMULATION_DAY_UI_CYCLES = 29,
            SIMULATION_DAY_ET_TIME = 33, SIMULATION_DAY_ET_FILE = 34, SIMULATION_DAY_ET_STEP_CYCLES = 36,
            SIMULATION_DAY_UP_TIME = 40, SIMULATION_DAY_UP_FILE = 41, SIMULATION_DAY_UP_STEP_CYCLES = 43, SIMULATION_DAY_UP_CYCLES = 43,
            ENABLE_INTERPOLATION = 44, EFFICIENCY_TIME_TOTAL = 45, START_STOP_EFFICIENCY_BY_USER = 46,
            SIMULATION_DAY_UI_TIME_UNIT_SEC = 47, SIMULATION_DAY_ET_TIME_UNIT_SEC = 48, SIMULATION_DAY_UP_TIME_UNIT_SEC = 49,
            SAVE_FILE_AUTO_SAVE_MODE = 50, SAVE_FILE, SAVE_FILE_NAME, SAVE_FILE_SAMPLING_INTERVAL_CYCLES, SAVE_FILE_SAMPLING_ENABLE_INTERVAL_TIME,
            SAVE_FILE_SAMPLING_INTERVAL_TIME, SAVE_FILE_SAMPLING_INTERVAL_RAMP_VOLTAGE, SIMULATION_DAY_UPDATE_MODE_STEP_RATIO
        }
        public enum DinEn50530Property { SIMULATION_UP_PERCENT = 20, SIMULATION_DAY_UP_INDEX = 37, ENABLE_INTERPOLATION = 44 }
        public enum FgEn50530ParaType
        {
            Set_Day_UI_Upload_Size = 27, Set_Day_UI_Download_Size = 28, Set_Day_UI_Cycle = 29,
            Set_Day_ET_Upload_Size = 34, Set_Day_ET_Download_Size = 35, Set_Day_ET_Cycle = 36,
            Set_Day_UP_Upload_Size = 41, Set_Day_UP_Download_Size = 42, Set_Day_UP_Cycle = 43
        }
        // Passed to an int parameter without a cast; selecting a day point sets its index.
        public static class FG_EN50530_PARA
        {
            public const int Simulation_day_ui_setup_all = 23, Simulation_day_ui_download_size = 28,
                Simulation_day_et_setup_all = 30, Simulation_day_et_download_size = 35;
        }
        // Simulation modes (EN50530_Simulation_Mode: 0 ET, 1 UI, 2 day ET, 3 day UI, 4 UP, 5 day UP).
        public enum DinEn50530SimulationType { et = 0, ui = 1, day_et = 2, day_ui = 3, up = 4, day_up = 5, Simulation_et = 2, Simulation_ui = 3, Simulation_up = 5 }
        public enum DinEn50530SimulationMode
        {
            Manual_ET = 0, Manual_User = 1, Day_Trend_ET = 2, ET_KURVE = 2, User_Defined_UI = 3, UI_KURVE = 3,
            Manual_UP = 4, UMPP = 4, Umpp_Impp_UP = 5, UP_KURVE = 5
        }
        public enum SimulationMode
        {
            Simulation_Mode_ET = 0, Simulation_Mode_UI = 1, Simulation_Mode_Day_ET = 2, Simulation_Day_ET = 2,
            Simulation_Mode_Day_UI = 3, Simulation_Day_UI = 3, Simulation_Mode_UP = 4, Simulation_Mode_Day_UP = 5, Simulation_Day_UP = 5
        }
        public enum EN50530Mode { Day_Et = 2, Day_Ui = 3, Day_UP = 5 }
        // Compared with simulation_mode (an int): apply button in modes 0, 1, 4, day windows in 3, 2, 5.
        public static class FgModeEnum
        {
            public const int NONE = 0, UI = 1, MPPT = 2, ET = 3, PV = 4, UP = 5;
        }
        public enum DinEn50530InputModeType { mpp = 0 }

        // MPPT mode (fg_mppt_mode, as MpptMode; 4 is the ramp/xMPP mode).
        public static class FgMpptMode
        {
            public const int MPPT1 = 1, MPPT2 = 2, MPPT3 = 3, MPPT4 = 4;
        }
        public static class MpptEnum
        {
            public const int RAMP = 4;
        }
        public enum RegAddrMpptMode { MOD_ADDR_MPPT_MODE = 11000 }

        // Function generator type as FgFeatureType (fg_feature_type).
        public enum FgType
        {
            SIN, TRIANGLE, RECTANGLE, TRAPEZOID, DIN, ARB, RAMP, XY, PV, FUEL_CELL, BMS, DCSEQUENCE, MPPT,
            STATIC_EUROPEAN, PV_SANDIA, HARMONIC, INTERHARMONIC = 17
        }
        // Saved SELECTED_TABPAGE, written as (int)fg_feature_type.
        public enum FG_Selected_TabPage
        {
            SINE, TRIANGLE, RECTANGLE, TRAPEZOID, DIN, ARBITRARY, RAMP, XY_TABLE, PV_TABLE, FC_TABLE, BATTERY,
            SEQUENCE, MPPT, DIN_EN_50530, SANDIA, SAS, LOGGING, AUTOMOTIVE
        }
        // Step of the sequence time checks (time_index 1..4).
        public enum RectangleStep { FIRST = 1, SECOND }
        public enum TriangleStep { FIRST = 1, SECOND }
        public enum TrapezoidStep { FIRST = 1, SECOND, THIRD, FOURTH }
        public enum RampStep { FIRST = 1, SECOND }
        // Type codes of textbox_send_command (MultiInputType: 4-6 OVP/OCP/OPP, 17/18 sink OCP/OPP).
        public enum textbox_index { FG_OVP = 4, FG_OCP = 5, FG_OPP = 6, FG_OCP_SINK = 17, FG_OPP_SINK = 18 }

        // Script (user file) event and state (DeviceDetailInfo script_start_stop_*).
        public enum Script_Start_Stop_Event { START = 0, STOP_FINISH = 1, PAUSE = 2, NEXT = 3 }
        public enum Script_Start_Stop_State { READY = 0, RUNNING = 1, PAUSE = 2, FINISH = 3 }

        // Multi control grid columns and access mode.
        public enum DataGridViewMulti { DataGridViewMulti_Check = 0 }
        public enum ColumnMultiPosition { CHECKED = 0 }
        public enum Selected_Item_Index { Slave_Select = 0 }
        public enum Multi_Winform_Access_Control { READ_ONLY = 1 }
        public static class AccessMode
        {
            public const int REMOTE = 1, AccessMode_Show = 1;
        }
        public enum Device_Access_Mode { Buffered_Analogue = 4 }
        // Connection type of a device: 0 none, 1 USB, 2 LAN.
        public static class ConnectType
        {
            public const int NONE_OPEN = 0, USB = 1;
        }
        public enum device_connect_type { USB = 1 }
        public enum Output_Select_id { HIGH = 0, LOW = 1 }
        // Type codes 0-6 (preset V, I, P, R, OVP, OCP, OPP) mapped to the second output of class 24.
        public enum Param_Type { Limit_Current = 0, Limit_Power = 1, Limit_Voltage = 2, SAS_Max_Power = 4, OCP = 5, OPP = 6 }
        public enum numeric_up_down_type
        {
            NUMERIC_UP_DOWN_TYPE_0 = 0, NUMERIC_UP_DOWN_TYPE_1 = 1, NUMERIC_UP_DOWN_TYPE_2 = 2, NUMERIC_UP_DOWN_TYPE_7 = 7,
            NUMERIC_UP_DOWN_TYPE_8 = 8, NUMERIC_UP_DOWN_TYPE_9 = 9, NUMERIC_UP_DOWN_TYPE_10 = 10, NUMERIC_UP_DOWN_TYPE_11 = 11
        }
        public enum Update_State_Error { Read_Status_Error = 20, Read_Status_Interface_Error = 21 }
        // Support flag index of get_is_function_support (DeviceSupport_RESISTANCE).
        public static class Function_Type
        {
            public const int Typ_Resistance = 0;
        }

        // Modbus.
        public enum Modbus_Function_Code { PRESET_SINGLE_REGISTERS = 6, PRESET_MULTIPLE_REGISTERS = 16 }
        public enum ModbusFunctionCode { READ_HOLDING = 3 }
        public enum ModbusDataAddr { COIL_RESISTANCE_ENABLE = 409 }

        // Profile file settings (enumLanguage, _Off_Master_Slave, _controller_speed).
        public static class enum_language
        {
            public const int ENGLISH = 0, JAPAN = 1, ENGLISH_JAPAN = 2, JAPAN_ENGLISH = 3, CHINA = 4, ENGLISH_JAPAN_CHINA = 5, ENGLISH_CHINA_JAPAN = 6;
        }
        // Numbers of enumLanguage (LanguageType); the program has no Japanese or Italian texts.
        public static class Language
        {
            public const int English = 0, Chinese = 1, German = 2, Russian = 3, Japanese = 7, Italian = 8;
        }
        public enum enumMoreMachine { OFF, MASTER, SLAVE }
        public enum enumControllerSpeed { NORMAL, MFAST, FAST }
    }
}
