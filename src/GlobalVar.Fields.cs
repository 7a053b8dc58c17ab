using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Easy_Power
{
    partial class GlobalVar
    {
        #region Program, data folder and files
        // The program's data folder; every path below it is joined with backslashes.
        public static string USER_PUBLIC_DOC = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\Easy_Power";
        public static string APP_NAME = "Easy Power";
        public static string build_version = "2.25";   // as Main_Win's title gives it
        public static string beta_version = "1";
        public static bool beta_release = false;

        public static DeviceInfo mDeviceInfo = new DeviceInfo();
        public static ThradSafeWrite mThradSafeWrite = new ThradSafeWrite();
        public static List<string> list_cmd_log = new List<string>();
        public static List<string> list_device_icon_name = new List<string>();
        public static ListView listView_device_g;
        public static ImageList imageList_device_g;

        public static bool boolDemoMode = false;
        public static bool boolDebugLogEnable = false;
        public static string debug_log_path = "";
        public static int max_device_number = 10;
        public static int NetPort = 5025;
        public static bool boolUSBEnable = false;
        public static bool boolNETEnable = false;
        public static bool boolUSBSeatchStartUp = false;
        public static bool boolNETSeatchStartUp = false;
        public static string search_ip_start = "";
        public static string search_ip_end = "";
        public static bool search_with_open_function = false;
        public static bool search_form_closed_by_user = false;
        public static string[] COMPortList;
        public const int RESERVED_PORT_502 = 502;
        public const int RESERVED_PORT_537 = 537;
        public static int status_refresh_interval = 500;
        public static int disconnect_count_threshold = 3;
        public static int config_close_type = 0;
        public static bool device_connect_ok = false;

        // deviceclass.ini: [CLASSES] id=name;HMI;KE;LT;CAN;support and [NAMES].
        public static string[] ClassId;
        public static string[] ClassInfo;
        public static string[] ClassInfo_Name;
        public static string[] ClassInfo_HMI;
        public static string[] ClassInfo_KE;
        public static string[] ClassInfo_LT;
        public static string[] ClassInfo_CAN;
        public static string[] ClassInfo_Support;
        public static string[] Support_Device_Name;
        public static string[] Support_Dummy;
        public static bool GENERATE_APS_INI = false;
        public const int PSB10000_CLASS_ID = 66;
        public const int SUPPORT_NAME_ROW_END_NUM = 114;
        public const int CLASS_ID_EL3000B = 55;
        public const int MODEL_EL3000B = 55;

        // Language and number format.
        public static int enumLanguage = 0;
        public static bool reset_language = false;
        public static bool config_format_us = false;
        public static bool config_unit_show = false;
        public static string config_separate_symbol = ";";
        public static string config_decimal_symbol = ",";
        public static string config_wrong_decimal_point = ".";
        public static string config_right_decimal_point = ",";
        public static bool os_german_decimal_comma = false;
        public static string os_wrong_decimal_point = ",";
        public static string os_right_decimal_point = ".";
        public const string INFINITE = "∞";
        public const string NOT_SUPPORT = "N/A";

        // Start-up switches from cmd.ini.
        public static bool show_fg_warning = false;
        public static bool show_fg_warning_load = false;
        public static bool show_calibration_warning = false;
        public static bool show_feature_win = false;
        public static bool sw_update_auto_check = false;
        public static bool sw_update_user_click = false;
        public static bool dll_sw_update_available = false;
        public static bool dll_sw_update_server_ok = false;
        public static string dll_sw_version_installed = "";
        public static string dll_sw_version_latest = "";
        // Address of the update description the updater asks for.
        public static string SW_AUTO_UPDATE_HTTP_XML = "https://updates.example.com/easy_power/update.xml";

        // Windows version.
        public static int windows_major_ver;
        public static int windows_minor_ver;
        public static int windows_build_ver;
        public static string windows_ver_name = "Windows";
        public static bool detect_windows_11_or_greater = false;
        #endregion

        #region Licence
        public static bool license_valid = false;
        public static int license_enabled_features = 0;
        public static string license_customer_info = "";
        public static string licenseExpirationDate = "";
        public static License_Invalid_Type lic_invalid = License_Invalid_Type.Lic_OK;
        public static string lic_invalid_info = "";
        public static string validated_productKey = "";
        public static string validated_hardwareId = "";
        public static string validated_activationKey = "";
        // Keys of license\license.ini [LICENSE].
        public const string LICENSE_PRODUCT_KEY = "PRODUCT_KEY";
        public const string LICENSE_HW_ID = "HARDWARE_ID";
        public const string LICENSE_ACTIVATION_KEY = "ACTIVATION_KEY";
        // Key layout: 46 data bits (32 feature bits, 14 date bits) and the customer validation field.
        public const string PUBLIC_KEY = "PUBLIC_KEY_PLACEHOLDER";
        public const string ENABLED_FEATURES = "EnabledFeatures";
        public const string EXPIRED_DATE = "ExpiredDate";
        public const string VALIDATION_FIELD = "CustomerName";
        public const int VALIDATION_DATA_SIZE = 800;
        public const string VALIDATION_CONTENT = "Example Labs;Max Sample;licensing@vendor.example";
        public const int FEATURE_TRIAL_ON_LINE = 128;
        public static bool trial_license_import_result = false;
        public static string trial_license_path = "";
        // Password of the zip archives (.cal and patch files).
        public const string UNZIP_PSWD = "ZIP_PASSWORD_PLACEHOLDER";
        #endregion

        #region Profile / calibration data layout
        public const int PROFILE_OFFSET_OCD_EVENT = 37;
        public const int PROFILE_OFFSET_OPD_EVENT = 38;
        public const int PROFILE_OFFSET_OCP_LOAD_EVENT = 39;
        public const int PROFILE_OFFSET_OPP_LOAD_EVENT = 40;
        public const int PROFILE_OFFSET_OCD_LOAD_EVENT = 42;
        public const int PROFILE_OFFSET_OPD_LOAD_EVENT = 43;
        public const int PROFILE_OFFSET_PROFILE_1 = 44;
        public const int PROFILE_OFFSET_POWER_ON = 46;
        // One flag per calibration register from 710: true = unsigned 16 bit (set_calib_data_type_710).
        public static bool[] calib_data_type_uint16_710 = new bool[55];
        public static bool[] calib_data_type_uint16 = calib_data_type_uint16_710;
        #endregion

        #region Calibration
        public static int calibration_is_open = 0;
        public static bool calibration_oem_mode = false;
        public static bool calib_psb9k_voltage_sense_only = false;
        public static bool calib_basic_preset_voltage_done = false;
        public static bool calib_basic_preset_voltage_sense_done = false;
        public static bool calib_basic_preset_current_done = false;
        public static string calib_save_open_path = "";
        public static string calibration_daily_backup_file_name = "";
        public static string calibration_golden_default_file_name = "";
        // Set registers written while calibrating a PSB 9000: 500, 501, 502, 499, 498.
        public const int CALIBRATION_MOBUS_REG_CONTROL0 = 500;
        public const int CALIBRATION_MOBUS_REG_CONTROL1 = 501;
        public const int CALIBRATION_MOBUS_REG_CONTROL2 = 502;
        public const int CALIBRATION_MOBUS_REG_CONTROL4 = 499;
        public const int CALIBRATION_MOBUS_REG_CONTROL5 = 498;
        #endregion

        #region Update
        public static bool update_is_open = false;
        public static bool update_production_mode = false;
        public static string update_production_pswd = "";
        public static bool update_fw_version_refresh = false;
        public static string update_fw_path = "";
        public static string update_filename_current = "";
        public static string update_error_info_file_name = "";
        public static int update_error_code = 0;
        public static string up_progress = "";
        public static Update_Type fw_update_type = Update_Type.Update_NotDefined;
        // Marker of an update in progress (removed at start) and the flash tool's debug log.
        public static string update_open_file = USER_PUBLIC_DOC + "\\update\\update_open.txt";
        public static string update_debug_log_file = USER_PUBLIC_DOC + "\\update\\update_debug_log.txt";
        public const string LOG_HEADER_UPDATE = "Firmware update log";
        #endregion

        #region Applications
        public static bool function_generator_open = false;
        public static bool multi_control_open = false;
        public static bool pi_configurator_open = false;
        public static bool seq_log_error_message_is_show = false;
        public static int graph_index_number = 0;
        public static string trigger_type_and_value = "";
        public static string fg_config_path = "";
        public static string multi_config_path = "";
        public static string fendarex_config_path = "";
        public static string pi_config_path = "";
        public static bool load_config_when_start_fg = false;
        public static bool load_config_when_start_multi = false;
        public static bool load_config_when_start_fendarex = false;
        public static string[] config_general_info_key;
        public static string[] config_general_info_value;
        public static string[] PI_Config_VariantId;
        public static string[] PI_Config_Setting;
        public static string[] User_Cmd_Name;
        public static string[] User_Cmd_Data;
        public static string SERVICE_SAVE_OPEN_PATH = "";
        public static string cli_file_path_device_downloaded = USER_PUBLIC_DOC + "\\service\\device_data_downloaded.ini";
        public const string LOG_FILE_EXTENSION = ".csv";
        public static int SCRIPT_DELAY_MINIMUM = 10;
        public const int SCRIPT_CMD_EMPTY = 888;
        public static int multi_checked_device_count = 0;
        public static int[] multi_checked_device_index_array;
        public static List<string>[] multi_logging_onefile_list;

        // Battery simulator.
        public static bool battery_simu_test_mode = false;
        public static bool temperature_unit_degree_c = true;
        public static string temperature_unit_string = "°C";
        public static int temperature_max = 50;
        public static float temperature_max_ui = 45f;
        public static float temperature_min = -20f;
        public static float temperature_default = 23f;
        public const float BATTERY_SIMU_TEMP_MIN_C = -20f;
        public const float BATTERY_SIMU_TEMP_DEFAULT_C = 23f;
        public const float BATTERY_SIMU_TEMP_MAX_UI_C = 45f;
        public const int BATTERY_SIMU_TEMP_MAX_F = 122;
        public const float BATTERY_SIMU_TEMP_MIN_F = -4f;
        public const float BATTERY_SIMU_TEMP_DEFAULT_F = 73.4f;
        public const float BATTERY_SIMU_TEMP_MAX_UI_F = 113f;
        #endregion

        #region Function generator
        public static int automotive_test_item_count = 0;
        public static string[] automotive_test_items;
        public const int Limit_99 = 99;
        public const int Limit_4000 = 4000;
        public const int Limit_100000 = 100000;
        public const int SEQ_NUM_MAX_ARBITRARY = 99;
        public const int SEQ_DEGREE_MAX = 359;
        // Minimum slopes: full scale (or 1 Hz) within the longest sequence time of 10 h.
        public const float FG_NOMINAL_RATIO = 1f / 36000f;
        public const float FG_FREQ_TIME_SLOPE_RATIO = 1f / 36000f;
        // EN 50530: 0xCCCC (52428) is the full scale of E and T; T runs from -40 to 80.
        public const float EN_50530_RAMP_TIME_MAX = 52428f;
        public const float EN_50530_T_LOW = -40f;
        public const int FG_TABLE_REG_TOTAL_SIZE = 4096;
        public static float[] dTable_sandia = new float[FG_TABLE_REG_TOTAL_SIZE];
        public static ushort[] u16Table_sandia = new ushort[FG_TABLE_REG_TOTAL_SIZE];
        public static bool fg_table_calculate_OK_sandia = false;
        public static string fg_sandia_calculate_result_csv_file_name = USER_PUBLIC_DOC + "\\sandia_result.csv";
        public const float SANDIA_REF_BETA = -0.38f;
        public const float SANDIA_REF_TEMP = 25f;
        public static float g_fg_pvTable_UOC;
        public static float g_fg_pvTable_ISC;
        public static float g_fg_pvTable_UMPP;
        public static float g_fg_pvTable_IMPP;
        public static double timer_mppt_options_interval = 1000;
        // EN 50530 SAS: the eight static test points (% of Pmpp) and the 50 dynamic test rows.
        public const int SAS_DYNAMIC_TEST_MAX_NUM = 50;
        public static int[] multi_50530_sas_static_percentage_array = new int[8] { 5, 10, 20, 25, 30, 50, 75, 100 };
        public static List<SasDynamicEtParameters>[] multi_50530_sas_dynamic_et_para_list_array = new List<SasDynamicEtParameters>[SAS_DYNAMIC_TEST_MAX_NUM];
        #endregion

        #region Modbus
        public const byte mobus_function_code_read_coils = 1;
        public const byte MODBUS_CMD_03 = 3;
        public const byte mobus_function_code_write_single_coil = 5;
        public const byte mobus_function_code_write_single_register = 6;
        public const byte MODBUS_FUNCODE_WRITE_SINGLE = 6;
        public const byte mobus_function_code_write_multiple_register = 16;
        public const byte DATA_DEVICE_0x10 = 0x10;
        public const ushort DATA_REMOTE_ON = 0xFF00;
        public const ushort DATA_OUTPUT_ON = 0xFF00;
        public const ushort DATA_OUTPUT_OFF = 0x0000;

        // Frames (unit 0, CRC low byte first). Coils: 402 remote, 405 output, 411 alarm acknowledge.
        public const string REMOTE_ON = "00 05 01 92 FF 00 2D FA";
        public const string REMOTE_OFF = "00 05 01 92 00 00 6C 0A";
        public const string ACK_ALARM = "00 05 01 9B FF 00 FD F8";
        public static readonly byte[] DC_OUTPUT_ON = { 0x00, 0x05, 0x01, 0x95, 0xFF, 0x00, 0x9C, 0x3B };
        public static readonly byte[] DC_OUTPUT_OFF = { 0x00, 0x05, 0x01, 0x95, 0x00, 0x00, 0xDD, 0xCB };
        // Holding registers: 0 class id, text of 20 registers at 1 type, 21 manufacturer, 41 address,
        // 61 zip, 81 phone, 101 web, 131 article, 151 serial, 191/211/231 KE/HMI/LT firmware;
        // floats of 2 registers at 121/123/125/127/129 nominal U/I/P/Rmax/Rmin.
        public const string GET_DEVICE_CLASS = "00 03 00 00 00 01 85 DB";
        public const string GET_DEVICE_TYPE = "00 03 00 01 00 14 15 D4";
        public const string GET_MANUFACTURER = "00 03 00 15 00 14 55 D0";
        public const string GET_MANUFACTURER_ADDRESS = "00 03 00 29 00 14 95 DC";
        public const string GET_MANUFACTURER_ZIP = "00 03 00 3D 00 14 D5 D8";
        public const string GET_MANUFACTURER_PHONE = "00 03 00 51 00 14 15 C5";
        public const string GET_MANUFACTURER_WEBSITE = "00 03 00 65 00 14 54 0B";
        public const string GET_NOMINAL_VOLTAGE = "00 03 00 79 00 02 14 03";
        public const string GET_NOMINAL_CURRENT = "00 03 00 7B 00 02 B5 C3";
        public const string GET_NOMINAL_POWER = "00 03 00 7D 00 02 55 C2";
        public const string GET_NOMINAL_RESISTANCE_MAX = "00 03 00 7F 00 02 F4 02";
        public const string GET_NOMINAL_RESISTANCE_MIN = "00 03 00 81 00 02 95 F2";
        public const string GET_ARTICLE_NUM = "00 03 00 83 00 14 B5 FC";
        public const string GET_SERIAL_NUM = "00 03 00 97 00 14 F5 F8";
        public const string GET_FW_VER_KE = "00 03 00 BF 00 14 75 F0";
        public const string GET_FW_VER_HMI = "00 03 00 D3 00 14 B5 ED";
        public const string GET_FW_VER_LT = "00 03 00 E7 00 14 F4 23";
        // 257-259 DR select filters (current, voltage, power), 552/555/558 OVP/OCP/OPP adjust time.
        public const string GET_DR_SELECT_FILTER_CURRENT = "00 03 01 01 00 01 D5 E7";
        public const string GET_DR_SELECT_FILTER_VOLTAGE = "00 03 01 02 00 01 25 E7";
        public const string GET_DR_SELECT_FILTER_POWER = "00 03 01 03 00 01 74 27";
        public const string GET_ADJUST_OVP_TIME = "00 03 02 28 00 01 04 6B";
        public const string GET_ADJUST_OCP_TIME = "00 03 02 2B 00 01 F4 6B";
        public const string GET_ADJUST_OPP_TIME = "00 03 02 2E 00 01 E4 6A";
        // Status: 2 registers at 505 (515 for the second output of class 24).
        public const string GET_STATUS = "00 03 01 F9 00 02 14 17";
        public const string GET_STATUS_OUTPUT_2 = "00 03 02 03 00 02 34 62";
        // Adjust values of the detections (one register each).
        public const string GET_UVD_ADJ = "00 03 02 30 00 01 84 6C";
        public const string GET_OVD_ADJ = "00 03 02 32 00 01 25 AC";
        public const string GET_UCD_ADJ = "00 03 02 34 00 01 C5 AD";
        public const string GET_OCD_ADJ = "00 03 02 36 00 01 64 6D";
        public const string GET_OPD_ADJ = "00 03 02 38 00 01 05 AE";
        public const string GET_UCD_ADJ_SINK = "00 03 02 3C 00 01 44 6F";
        public const string GET_OCD_ADJ_SINK = "00 03 02 3E 00 01 E5 AF";
        public const string GET_OPD_ADJ_SINK = "00 03 02 40 00 01 85 B7";
        public const string GET_MASTER_SLAVE_INIT_STATUS = "00 03 02 8F 00 01 B5 88";
        // Measured value of the calibration (float at 690).
        public const string GET_CALIB_MEASURE = "00 03 02 B2 00 02 64 45";
        // MAC address: 3 registers at 10567.
        public const string GET_MAC = "00 03 29 47 00 03 BC 53";

        // Prepared commands of the terminal's Modbus list: labels and frames.
        public static readonly string[] MOBUS_COMMAND_STR_ARRAY =
        {
            "Read device class", "Read device type", "Read manufacturer", "Read serial number", "Read article number",
            "Read firmware version HMI", "Read firmware version KE", "Read nominal voltage", "Read nominal current",
            "Read nominal power", "Read set values", "Read status and actual values", "Remote on", "Remote off",
            "Output on", "Output off", "Acknowledge alarm"
        };
        public static readonly string[] MOBUS_COMMAND_ARRAY =
        {
            GET_DEVICE_CLASS, GET_DEVICE_TYPE, GET_MANUFACTURER, GET_SERIAL_NUM, GET_ARTICLE_NUM,
            GET_FW_VER_HMI, GET_FW_VER_KE, GET_NOMINAL_VOLTAGE, GET_NOMINAL_CURRENT,
            GET_NOMINAL_POWER, "00 03 01 F4 00 03 44 14", "00 03 01 F9 00 05 55 D5", REMOTE_ON, REMOTE_OFF,
            "00 05 01 95 FF 00 9C 3B", "00 05 01 95 00 00 DD CB", ACK_ALARM
        };

        // Bits of the device state (registers 505/506).
        public const uint STATE_ERR_SINK = 1u << 12;
        public const uint STATE_ALARM_SENSE = 1u << 14;
        public const uint STATE_ERR_ALARM = 1u << 15;
        public const uint STATE_ERR_OVP = 1u << 16;
        public const uint STATE_ERR_OCP = 1u << 17;
        public const uint STATE_ERR_OPP = 1u << 18;
        public const uint STATE_ERR_OT = 1u << 19;
        public const uint STATE_ERR_PF1 = 1u << 21;
        public const uint STATE_ERR_PF2 = 1u << 22;
        public const uint STATE_ERR_PF3 = 1u << 23;
        public const uint STATE_ERR_UVD = 1u << 24;
        public const uint STATE_ERR_OVD = 1u << 25;
        public const uint STATE_ERR_UCD = 1u << 26;
        public const uint STATE_ERR_OCD = 1u << 27;
        public const uint STATE_ERR_OPD = 1u << 28;
        public const uint STATE_ERR_MSS = 1u << 29;

        // Function generator registers and coils (the number in the name).
        public const ushort DATA_WRITE_FG_MPPT_MODE_SELECT_11000 = 11000;
        public const ushort DATA_WRITE_FG_MPPT_UOC_11001 = 11001;
        public const ushort DATA_WRITE_FG_MPPT_ISC_11002 = 11002;
        public const ushort DATA_WRITE_FG_MPPT3_UMPP_11003 = 11003;
        public const ushort DATA_WRITE_FG_MPPT3_PMPP_11005 = 11005;
        public const ushort DATA_WRITE_FG_MPPT2_DELTA_P_11006 = 11006;
        public const ushort DATA_WRITE_FG_MPPT_INTERVAL_11013 = 11013;
        public const ushort DATA_WRITE_FG_MPPT_START_11014 = 11014;
        public const ushort DATA_WRITE_FG_MPPT_END_11015 = 11015;
        public const ushort DATA_WRITE_FG_MPPT_STEP_REPETITION_11016 = 11016;
        public const ushort DATA_WRITE_FG_MPPT_BASE_11100 = 11100;
        public const ushort DATA_WRITE_FG_EN50530_SIMULATION_MODE_12001 = 12001;
        public const ushort DATA_WRITE_FG_EN50530_INTERPOLATION_ENABLE_12005 = 12005;
        public const ushort DATA_WRITE_FG_EN50530_TECHNOLOGY_SELECT_12016 = 12016;
        public const ushort DATA_WRITE_FG_EN50530_SAS_USER_DEFINE_FFU_12034 = 12034;
        public const ushort DATA_WRITE_FG_EN50530_SAS_USER_DEFINE_FFI_12036 = 12036;
        public const ushort DATA_WRITE_FG_EN50530_SAS_USER_DEFINE_ALPHA_12038 = 12038;
        public const ushort DATA_WRITE_FG_EN50530_SAS_USER_DEFINE_BETA_12040 = 12040;
        public const ushort DATA_WRITE_FG_EN50530_SAS_USER_DEFINE_Cu_12042 = 12042;
        public const ushort DATA_WRITE_FG_EN50530_SAS_USER_DEFINE_Cr_12044 = 12044;
        public const ushort DATA_WRITE_FG_EN50530_SAS_USER_DEFINE_Cg_12046 = 12046;
        public const ushort DATA_WRITE_FG_EN50530_INPUT_UOC_12048 = 12048;
        public const ushort DATA_WRITE_FG_EN50530_INPUT_ISC_12049 = 12049;
        public const ushort DATA_WRITE_FG_EN50530_INPUT_UMPP_12050 = 12050;
        public const ushort DATA_WRITE_FG_EN50530_INPUT_IMPP_12051 = 12051;
        public const ushort DATA_WRITE_FG_EN50530_SIMULATION_MPP_UMPP_12050 = 12050;
        public const ushort DATA_WRITE_FG_EN50530_SIMULATION_MPP_IMPP_12051 = 12051;
        public const ushort DATA_WRITE_FG_EN50530_SIMULATION_OFF_T_12052 = 12052;
        public const ushort DATA_WRITE_FG_EN50530_SIMULATION_OFF_E_12053 = 12053;
        #endregion

        #region Service (device data and calibration data files, same keys as the calibration files)
        public const string SERVICE_SEC_DEVICE_DATA = "Device_Data";
        public const string SERVICE_KEY_DEVICE_CLASS = "Device_Class";
        public const string SERVICE_KEY_DEVICE_TYPE = "Device_Type";
        public const string SERVICE_KEY_MANUFACTURER = "Manufacturer";
        public const string SERVICE_KEY_MANUFACTURER_ADDR = "Manufacturer_Address";
        public const string SERVICE_KEY_MANUFACTURER_ZIP = "Manufacturer_ZIP";
        public const string SERVICE_KEY_MANUFACTURER_PHONE = "Manufacturer_Phone";
        public const string SERVICE_KEY_MANUFACTURER_WEBSITE = "Manufacturer_Website";
        public const string SERVICE_KEY_NOMINAL_VOLTAGE = "Nominal_Voltage";
        public const string SERVICE_KEY_NOMINAL_CURRENT = "Nominal_Current";
        public const string SERVICE_KEY_NOMINAL_POWER = "Nominal_Power";
        public const string SERVICE_KEY_RESISTANCE_MAX = "Resistance_Max";
        public const string SERVICE_KEY_RESISTANCE_MIN = "Resistance_Min";
        public const string SERVICE_KEY_ARTICLE_NUM = "Article_Number";
        public const string SERVICE_KEY_SERIAL_NUM = "Serial_Number";
        public const string SERVICE_KEY_DR_CSF = "DR_Current_Select_Filter";
        public const string SERVICE_KEY_DR_VSF = "DR_Voltage_Select_Filter";
        public const string SERVICE_KEY_DR_PSF = "DR_Power_Select_Filter";
        public const string SERVICE_KEY_ADJUST_OVP = "Adjustable_OVP_Time";
        public const string SERVICE_KEY_ADJUST_OCP = "Adjustable_OCP_Time";
        public const string SERVICE_KEY_ADJUST_OPP = "Adjustable_OPP_Time";
        public const string SERVICE_KEY_LAN_MAC = "LAN_MAC_Address";

        public const string SERVICE_SEC_CURRENT_MONITOR = "CURRENT_MONITOR";
        public const string SERVICE_SEC_VOLTAGE_MONITOR = "VOLTAGE_MONITOR";
        public const string SERVICE_SEC_VOLTAGE_MONITOR_SE = "VOLTAGE_MONITOR_SE";
        public const string SERVICE_SEC_CURRENT_SELECT = "CURRENT_SELECT";
        public const string SERVICE_SEC_VOLTAGE_SELECT = "VOLTAGE_SELECT";
        public const string SERVICE_SEC_VOLTAGE_SELECT_SE = "VOLTAGE_SELECT_SE";
        public const string SERVICE_SEC_POWER_SELECT = "POWER_SELECT";
        public const string SERVICE_KEY_CALIB_DATA_710 = "TRESHOLD_710";
        public const string SERVICE_KEY_CALIB_DATA_711 = "OFFSET_SMALL_711";
        public const string SERVICE_KEY_CALIB_DATA_712 = "OFFSET_LARGE_712";
        public const string SERVICE_KEY_CALIB_DATA_713 = "GAIN_SMALL_713";
        public const string SERVICE_KEY_CALIB_DATA_714 = "GAIN_LARGE_714";
        public const string SERVICE_KEY_CALIB_DATA_715 = "TRESHOLD_715";
        public const string SERVICE_KEY_CALIB_DATA_716 = "OFFSET_SMALL_716";
        public const string SERVICE_KEY_CALIB_DATA_717 = "OFFSET_LARGE_717";
        public const string SERVICE_KEY_CALIB_DATA_718 = "GAIN_SMALL_718";
        public const string SERVICE_KEY_CALIB_DATA_719 = "GAIN_LARGE_719";
        public const string SERVICE_KEY_CALIB_DATA_720 = "TRESHOLD_720";
        public const string SERVICE_KEY_CALIB_DATA_721 = "OFFSET_SMALL_721";
        public const string SERVICE_KEY_CALIB_DATA_722 = "OFFSET_LARGE_722";
        public const string SERVICE_KEY_CALIB_DATA_723 = "GAIN_SMALL_723";
        public const string SERVICE_KEY_CALIB_DATA_724 = "GAIN_LARGE_724";
        public const string SERVICE_KEY_CALIB_DATA_725 = "TRESHOLD_725";
        public const string SERVICE_KEY_CALIB_DATA_726 = "OFFSET_SMALL_726";
        public const string SERVICE_KEY_CALIB_DATA_727 = "OFFSET_LARGE_727";
        public const string SERVICE_KEY_CALIB_DATA_728 = "GAIN_SMALL_728";
        public const string SERVICE_KEY_CALIB_DATA_729 = "GAIN_LARGE_729";
        public const string SERVICE_KEY_CALIB_DATA_730 = "TRESHOLD_730";
        public const string SERVICE_KEY_CALIB_DATA_731 = "OFFSET_SMALL_731";
        public const string SERVICE_KEY_CALIB_DATA_732 = "OFFSET_LARGE_732";
        public const string SERVICE_KEY_CALIB_DATA_733 = "GAIN_SMALL_733";
        public const string SERVICE_KEY_CALIB_DATA_734 = "GAIN_LARGE_734";
        public const string SERVICE_KEY_CALIB_DATA_735 = "TRESHOLD_735";
        public const string SERVICE_KEY_CALIB_DATA_736 = "OFFSET_SMALL_736";
        public const string SERVICE_KEY_CALIB_DATA_737 = "OFFSET_LARGE_737";
        public const string SERVICE_KEY_CALIB_DATA_738 = "GAIN_SMALL_738";
        public const string SERVICE_KEY_CALIB_DATA_739 = "GAIN_LARGE_739";
        public const string SERVICE_KEY_CALIB_DATA_740 = "TRESHOLD_740";
        public const string SERVICE_KEY_CALIB_DATA_741 = "OFFSET_SMALL_741";
        public const string SERVICE_KEY_CALIB_DATA_742 = "OFFSET_LARGE_742";
        public const string SERVICE_KEY_CALIB_DATA_743 = "GAIN_SMALL_743";
        public const string SERVICE_KEY_CALIB_DATA_744 = "GAIN_LARGE_744";

        public const string SERVICE_SEC_RESET_DATA_SET_1 = "RESET_DATA_SET_1";
        public const string SERVICE_SEC_RESET_DATA_SET_2 = "RESET_DATA_SET_2";
        public const string SERVICE_SEC_RESET_DATA_SET_3 = "RESET_DATA_SET_3";
        public const string SERVICE_SEC_RESET_DATA_SET_4 = "RESET_DATA_SET_4";
        public const string SERVICE_SEC_RESET_DATA_SET_5 = "RESET_DATA_SET_5";
        public const string SERVICE_KEY_RESET_UMIN_LIMIT = "UMIN_LIMIT";
        public const string SERVICE_KEY_RESET_UMAX_LIMIT = "UMAX_LIMIT";
        public const string SERVICE_KEY_RESET_IMIN_LIMIT = "IMIN_LIMIT";
        public const string SERVICE_KEY_RESET_IMAX_LIMIT = "IMAX_LIMIT";
        public const string SERVICE_KEY_RESET_PMAX_LIMIT = "PMAX_LIMIT";
        public const string SERVICE_KEY_RESET_PRESET_V = "PRESET_V";
        public const string SERVICE_KEY_RESET_PRESET_A = "PRESET_A";
        public const string SERVICE_KEY_RESET_PRESET_W = "PRESET_W";
        public const string SERVICE_KEY_RESET_OVP = "OVP";
        public const string SERVICE_KEY_RESET_OCP = "OCP";
        public const string SERVICE_KEY_RESET_OPP = "OPP";
        public const string SERVICE_KEY_RESET_UVD_VALUE = "UVD_VALUE";
        public const string SERVICE_KEY_RESET_OVD_VALUE = "OVD_VALUE";
        public const string SERVICE_KEY_RESET_UCD_VALUE = "UCD_VALUE";
        public const string SERVICE_KEY_RESET_OCD_VALUE = "OCD_VALUE";
        public const string SERVICE_KEY_RESET_OPD_VALUE = "OPD_VALUE";
        public const string SERVICE_KEY_RESET_UVD_EVENT = "UVD_EVENT";
        public const string SERVICE_KEY_RESET_OVD_EVENT = "OVD_EVENT";
        public const string SERVICE_KEY_RESET_UCD_EVENT = "UCD_EVENT";
        public const string SERVICE_KEY_RESET_OCD_EVENT = "OCD_EVENT";
        public const string SERVICE_KEY_RESET_OPD_EVENT = "OPD_EVENT";
        public const string SERVICE_KEY_RESET_SET_R_MODE_ON = "SET_R_MODE_TO_ON";
        public const string SERVICE_KEY_RESET_PRESET_R = "PRESET_R";
        public const string SERVICE_KEY_RESET_RMAX_LIMIT = "RMAX_LIMIT";
        public const string SERVICE_KEY_RESET_SET_R_MODE_OFF = "SET_R_MODE_TO_OFF";
        public const string SERVICE_KEY_RESET_USER_TEXT = "USER_TEXT";
        public const string SERVICE_KEY_RESET_DC_AFTER_PF_407 = "CONDITION_DC_AFTER_PF_407";
        public const string SERVICE_KEY_RESET_DC_AFTER_POWER_ON_408 = "CONDITION_DC_AFTER_POWER_ON_408";
        public const string SERVICE_KEY_RESET_ANA_VREF_416 = "ANA_VREF_416";
        public const string SERVICE_KEY_RESET_ANA_LEVEL_417 = "ANA_LEVEL_417";
        public const string SERVICE_KEY_RESET_ANA_ACTION_418 = "ANA_ACTION_418";
        public const string SERVICE_KEY_RESET_DC_AFTER_REMOTE_425 = "CONDITION_DC_AFTER_REMOTE_425";
        public const string SERVICE_KEY_RESET_ENABLE_MS_653 = "ENABLE_MS_653";
        public const string SERVICE_KEY_RESET_IP_ADDRESS_10502 = "IP_ADDRESS_10502";
        public const string SERVICE_KEY_RESET_SUBNET_MASK_10504 = "SUBNET_MASK_10504";
        public const string SERVICE_KEY_RESET_GATEWAY_10506 = "GATEWAY_10506";
        public const string SERVICE_KEY_RESET_HOST_NAME_10508 = "HOST_NAME_10508";
        public const string SERVICE_KEY_RESET_DOMAIN_NAME_10535 = "DOMAIN_NAME_10535";
        public const string SERVICE_KEY_RESET_DNS_1_10562 = "DNS_1_10562";
        public const string SERVICE_KEY_RESET_DNS_2_10564 = "DNS_2_10564";
        public const string SERVICE_KEY_RESET_USB_TIMEOUT_10566 = "USB_TIMEOUT_10566";
        public const string SERVICE_KEY_RESET_ETH_TIMEOUT_10573 = "ETH_TIMEOUT_10573";
        #endregion

        #region Device support flags (indexes of device_set_one_support_flag and of the support field)
        public const int DeviceSupport_RESISTANCE = 0;
        public const int DeviceSupport_MASTER_SLAVE = 1;
        public const int DeviceSupport_MASTER_SLAVE_ADVANCE = 2;
        public const int DeviceSupport_RESISTANCE_ACTUAL = 3;
        public const int DeviceSupport_LIMIT = 4;
        public const int DeviceSupport_DETECTION = 5;
        public const int DeviceSupport_ANALOG_INTERFACE = 6;
        public const int DeviceSupport_FG_FULL = 7;
        public const int DeviceSupport_FG_SIMPLE = 8;
        public const int DeviceSupport_FG_PV = 9;
        public const int DeviceSupport_FG_FC = 10;
        public const int DeviceSupport_FG_BATT_SUPPLY = 11;
        public const int DeviceSupport_FG_BATT_LOAD = 12;
        public const int DeviceSupport_FG_XY = 13;
        public const int DeviceSupport_FG_TIME = 14;
        public const int DeviceSupport_ETHERNET = 15;
        public const int DeviceSupport_FG_MPPT = 16;
        public const int DeviceSupport_OVP103 = 17;
        public const int DeviceSupport_ANYBUS = 18;
        public const int DeviceSupport_GPIB = 19;
        public const int DeviceSupport_PSB_NEGATIVE = 20;
        public const int DeviceSupport_FG_KE_XY_VER = 21;
        public const int DeviceSupport_FW_UPDATE_TYPE_HMI = 22;
        public const int DeviceSupport_FW_UPDATE_TYPE_KE = 23;
        public const int DeviceSupport_FW_UPDATE_TYPE_DR = 24;
        public const int DeviceSupport_EA10K = 25;
        public const int DeviceSupport_CALIB_REG_GROUP = 26;
        public const int DeviceSupport_CALIB_COMPONENT = 27;
        public const int DeviceSupport_CALIB_UPDATE_RESTORE = 28;
        public const int DeviceSupport_UPDATE_USB_STICK = 29;
        public const int DeviceSupport_SOURCE_SINK_BIDIR_EITHER = 30;
        public const int DeviceSupport_DC_SLOPE_CHECK_DISABLE_VER = 31;
        public const int DeviceSupport_SEMI_F47 = 32;
        public const int DeviceSupport_CONTROLLER_SPEED = 33;
        public const int DeviceSupport_OPERATION_COUNTER = 34;
        public const int DeviceSupport_OPERATION_COUNTER_SINK = 35;
        public const int DeviceSupport_EN50530 = 36;
        #endregion

        /// <summary>
        /// Checks a value typed for type code 0-18 against the device limits, as
        /// multi_check_limit_for_new_enter_value does.
        /// </summary>
        public static bool check_limit_for_new_enter_value(int type, float new_value, int device_index)
        {
            return multi_check_limit_for_new_enter_value(type, new_value, device_index);
        }
    }
}
