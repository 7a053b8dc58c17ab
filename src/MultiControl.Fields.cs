using System.Collections.Generic;
using System.Windows.Forms;
using ElektroAutomatik.EA10000;

namespace Easy_Power
{
    /// <summary>
    /// Constructor and state of the multi control window. The fg_* state follows FunctionGen,
    /// the sequence/logging state follows Sequence_Log and the command state follows Terminal;
    /// here it applies to every checked device of the list.
    /// </summary>
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Test modes of the battery tab, in the order of GlobalVar.FGBatteryTestMode.
        /// </summary>
        enum FG_BAT_MODE { BATTERY_STATIC = 0, BATTERY_DYNAMIC = 1, BATTERY_STATIC_CHARGE = 2, BATTERY_DYNAMIC_TEST = 3 };

        /// <summary>
        /// Row tag of a list row that holds no device.
        /// </summary>
        enum DeviceLevelType { LEV_9999 = 9999 };

        /// <summary>
        /// Argument of multi_remote_on_off_for_all_checked_devices (0xFF00 switches remote on).
        /// </summary>
        enum Remote { Off = 0x0000 };

        /// <summary>
        /// index is the device the window was opened from; start_by_double_click is true when it
        /// was opened from the multi control icon, false when opened for that one device, which is
        /// then added to the list even if the loaded configuration does not name it.
        /// </summary>
        public MultiControl(int index, bool double_click)
        {
            InitializeComponent();
            user_select_device_index = index;
            start_by_double_click = double_click;
        }

        int user_select_device_index = 0;
        bool start_by_double_click = true;

        // Device list
        CheckBox cbHeader = null;
        int device_index_right_click = 0;
        int row_index_right_click = 0;
        int selected_row_index = 0;
        bool multi_dataGridView_SelectionChanged_busy = false;
        bool multi_select_group_1 = false;
        bool multi_select_group_2 = false;
        bool multi_select_group_3 = false;
        bool multi_select_group_4 = false;
        bool multi_comm_error_is_showed = false;
        string multi_non_support_device_info = "";
        List<string>[] record_list_array = new List<string>[GlobalVar.max_device_number];

        // Selected device status
        int multi_class_id = 0;
        float multi_nominal = 0;
        float multi_nominal_resistance = 0;
        float multi_nominal_resistance_min = 0;
        float multi_nominal_voltage_102 = 0;
        float multi_nominal_current_102 = 0;
        float multi_nominal_power_102 = 0;
        float multi_nominal_resistance_102 = 0;
        bool multi_remote_on = false;
        bool multi_remote_on_previous = false;
        bool multi_op_mode = false;
        bool multi_op_mode_previous = false;
        uint multi_device_state = 0;
        uint multi_device_state_previous = 0;
        uint multi_device_state_2 = 0;
        uint multi_device_state_2_previous = 0;
        bool multi_ms_enable = false;
        bool multi_ms_enable_previous = false;
        bool multi_ms_mode = false;
        bool multi_ms_mode_previous = false;
        int multi_access_mode_previous = 0;
        bool multi_output_select = true;
        bool multi_output_left_right_change = false;
        float multi_original_uvd = 0;
        ushort multi_original_uvd_adjust = 0;

        GlobalVar.Up_Down_Event_Type multi_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Up;
        bool multi_numeric_value_change_busy = false;
        int multi_numeric_caret_position = 0;
        decimal multi_numeric_next_value = 0;

        ushort counter = 2;
        string[] DotsArray = { ".", "..", "..." };

        Button button_Rmode_onoff = new Button();
        Label label_seq_log_status = new Label();
        Graph_Dynamic my_Graph_Dynamic = null;

        // Configuration file
        bool multi_config_read_ok = false;
        int multi_config_total_count = 0;
        List<string> list_multi_conf_serial = new List<string>();
        List<float> list_multi_conf_preset_V = new List<float>();
        List<float> list_multi_conf_preset_A = new List<float>();
        List<float> list_multi_conf_preset_W = new List<float>();
        List<float> list_multi_conf_preset_R = new List<float>();
        List<float> list_multi_conf_OVP = new List<float>();
        List<float> list_multi_conf_OCP = new List<float>();
        List<float> list_multi_conf_OPP = new List<float>();
        List<int> list_multi_conf_group_num = new List<int>();
        List<bool> list_multi_conf_select = new List<bool>();
        List<bool> list_multi_conf_check = new List<bool>();
        List<bool> list_multi_conf_remote = new List<bool>();
        List<int> list_multi_conf_row_id = new List<int>();
        List<int> list_multi_conf_class_id = new List<int>();
        List<int> list_multi_conf_device_icon_id = new List<int>();
        List<string> list_multi_conf_user_text = new List<string>();
        List<string> list_multi_conf_model_name = new List<string>();

        List<int> list_sas_static_pv_tech = new List<int>();
        List<float> list_sas_static_imp = new List<float>();
        List<float> list_sas_static_pmp = new List<float>();
        List<float> list_sas_static_ump_max = new List<float>();
        List<float> list_sas_static_ump_nom = new List<float>();
        List<float> list_sas_static_ump_min = new List<float>();
        List<int> list_sas_static_settling_time = new List<int>();
        List<int> list_sas_static_testing_time = new List<int>();
        List<bool> list_sas_static_test_enable_ump_max = new List<bool>();
        List<bool> list_sas_static_test_enable_ump_nom = new List<bool>();
        List<bool> list_sas_static_test_enable_ump_min = new List<bool>();
        List<string> list_sas_static_test_percentage_enable = new List<string>();
        List<float> list_sas_static_ffu = new List<float>();
        List<float> list_sas_static_ffi = new List<float>();
        List<float> list_sas_static_cu = new List<float>();
        List<float> list_sas_static_cr = new List<float>();
        List<float> list_sas_static_cg = new List<float>();
        List<float> list_sas_static_alpha = new List<float>();
        List<float> list_sas_static_beta = new List<float>();
        List<int> list_sas_dynamic_pv_tech = new List<int>();
        List<float> list_sas_dynamic_imp = new List<float>();
        List<float> list_sas_dynamic_ump = new List<float>();
        List<int> list_sas_dynamic_settling_time = new List<int>();
        List<float> list_sas_dynamic_ffu = new List<float>();
        List<float> list_sas_dynamic_ffi = new List<float>();
        List<float> list_sas_dynamic_cu = new List<float>();
        List<float> list_sas_dynamic_cr = new List<float>();
        List<float> list_sas_dynamic_cg = new List<float>();
        List<float> list_sas_dynamic_alpha = new List<float>();
        List<float> list_sas_dynamic_beta = new List<float>();
        List<string> list_sas_dynamic_test_enable = new List<string>();
        List<bool> list_sas_stop_on_err = new List<bool>();
        List<bool> list_sas_save_raw_data = new List<bool>();
        List<bool> list_sas_same_settings = new List<bool>();
        List<bool> list_sas_run_static_ui_mode = new List<bool>();
        List<bool> list_sas_run_static_power_mode = new List<bool>();

        // Commands tab
        AutoCompleteStringCollection cmd_autoComplete = new AutoCompleteStringCollection();
        int terminal_cmd_type = 1;
        int terminal_cmd_type_modbus = 0;
        int script_start_stop_state_previous = 0;
        int script_start_stop_state = 0;
        int script_start_stop_event = 0;
        int script_cmd_index = 0;
        int script_cmd_type = 0;
        int script_total_cmd_line_num = 0;
        int script_cmd_delay = 50;
        bool script_loop_forever = false;
        bool script_stop_refresh = false;
        string script_file_name = "";
        string script_log_file_name = "";
        List<string> script_cmd_destinations = new List<string>();
        ToolTip tt_script = new ToolTip();

        // Sequencing and logging
        SeqLogParameter seqlog_struct = new SeqLogParameter();
        string seqlog_ini_file_name = "";
        bool seqlog_resistance_support = false;
        string sequence_file_name = "";
        bool sequence_file_check_result = false;
        bool sequence_repeat = false;
        int sequence_repeat_num = 1;
        bool sequence_endless_loop = false;
        bool sequence_stop_on_err = false;
        bool sequence_file_with_R = false;
        bool sequence_is_running = false;
        bool sequence_is_running_previous = false;
        int sequence_current_cmd_index = 0;
        int sequence_current_cmd_index_previous = 0;
        int sequence_file_total_cmd_count = 0;
        int sequence_current_repeat_num = 0;
        int sequence_remaining_time_ms = 0;
        ToolTip tt_stop_seq = new ToolTip();

        string logging_file_name = "";
        string logging_folder_name = "";
        bool logging_file_overwrite = true;
        bool logging_stop_on_error = true;
        bool logging_start_with_seq = false;
        bool logging_stop_with_seq = false;
        bool logging_one_file_for_all = false;
        bool logging_is_running = false;
        bool logging_is_running_previous = false;
        int logging_interval = 500;
        int logging_interval_hour = 0;
        int logging_interval_min = 0;
        int logging_interval_sec = 0;
        int logging_interval_ms = 500;
        int logging_time_stamp_format = 0;
        int logging_line_number_one_file_for_all = 0;
        int logging_oversize_index = 0;
        string logging_filename_oversize_one_file_for_all = "";

        // Function generator
        GlobalVar.FgFeatureType fg_feature_type = GlobalVar.FgFeatureType.SINE;

        bool fg_resistance_actual_support = false;
        bool fg_resistance_support = false;
        bool fg_master_slave_adv_support = false;
        bool fg_support_bat_supply = true;
        bool fg_support_bat_load = true;
        bool fg_psb_negative_support = false;
        bool fg_device_10000_support = false;

        bool fg_show_tabpage_sine = false;
        bool fg_show_tabpage_triangle = false;
        bool fg_show_tabpage_rectangle = false;
        bool fg_show_tabpage_trapezoid = false;
        bool fg_show_tabpage_din_40839 = false;
        bool fg_show_tabpage_din_en_50530 = false;
        bool fg_show_tabpage_arbitrary = false;
        bool fg_show_tabpage_ramp = false;
        bool fg_show_tabpage_xy_table = false;
        bool fg_show_tabpage_pv_table = false;
        bool fg_show_tabpage_fc_table = false;
        bool fg_show_tabpage_battery = false;
        bool fg_show_tabpage_battery_supply = false;
        bool fg_show_tabpage_sequence = false;
        bool fg_show_tabpage_mppt = false;

        bool fg_is_running_previous = false;
        bool fg_mode_u = true;

        float fg_minimum_time_ms = 0.1f;
        int fg_minimum_time_us = 0;

        int decimal_point_voltage = 2;
        int decimal_point_current = 2;
        int decimal_point_power = 2;
        int decimal_point_resistance = 2;

        GlobalVar.Output_Type fg_sin_output_type = GlobalVar.Output_Type.Voltage;
        FGArbitraryParameters SinSeqSetupStruct_U = new FGArbitraryParameters();
        FGArbitraryParameters SinSeqSetupStruct_I = new FGArbitraryParameters();
        FGArbitraryParameters SinSeqSetupStruct_temp = null;

        GlobalVar.Output_Type fg_triangle_output_type = GlobalVar.Output_Type.Voltage;
        FGArbitraryParameters[] arrayTriangleSeqSetupStruct_U = new FGArbitraryParameters[2];
        FGArbitraryParameters[] arrayTriangleSeqSetupStruct_I = new FGArbitraryParameters[2];
        FGArbitraryParameters[] arrayTriangleSeqSetupStruct_temp = null;
        float fg_triangle_amplitude = 0;
        float fg_triangle_offset = 0;

        GlobalVar.Output_Type fg_rectangle_output_type = GlobalVar.Output_Type.Voltage;
        FGArbitraryParameters[] arrayRectangleSeqSetupStruct_U = new FGArbitraryParameters[2];
        FGArbitraryParameters[] arrayRectangleSeqSetupStruct_I = new FGArbitraryParameters[2];
        FGArbitraryParameters[] arrayRectangleSeqSetupStruct_temp = null;
        float fg_rectangle_amplitude = 0;
        float fg_rectangle_offset = 0;

        GlobalVar.Output_Type fg_trapezoid_output_type = GlobalVar.Output_Type.Voltage;
        FGArbitraryParameters[] arrayTrapezoidSeqSetupStruct_U = new FGArbitraryParameters[4];
        FGArbitraryParameters[] arrayTrapezoidSeqSetupStruct_I = new FGArbitraryParameters[4];
        FGArbitraryParameters[] arrayTrapezoidSeqSetupStruct_temp = null;
        float fg_trapezoid_amplitude = 0;
        float fg_trapezoid_offset = 0;

        GlobalVar.Output_Type fg_din_output_type = GlobalVar.Output_Type.Voltage;
        FGArbitraryParameters[] arrayDinSeqSetupStruct_U = new FGArbitraryParameters[6];
        FGArbitraryParameters[] arrayDinSeqSetupStruct_temp = null;

        FGArbitraryParameters[] arrayArbSeqSetupStruct_U = new FGArbitraryParameters[99];
        FGArbitraryParameters[] arrayArbSeqSetupStruct_I = new FGArbitraryParameters[99];
        FGArbitraryParameters[] arrayArbSeqSetupStruct_temp = null;
        string[] arrayArbSeqSetupString = new string[99];
        string fg_arbitrary_file_name = "";
        GlobalVar.Output_Type fg_arbitrary_output_type = GlobalVar.Output_Type.Voltage;

        GlobalVar.Output_Type fg_ramp_output_type = GlobalVar.Output_Type.Voltage;
        FGArbitraryParameters[] arrayRampSeqSetupStruct_U = new FGArbitraryParameters[3];
        FGArbitraryParameters[] arrayRampSeqSetupStruct_I = new FGArbitraryParameters[3];
        FGArbitraryParameters[] arrayRampSeqSetupStruct_temp = null;

        FGArbitraryParameters XyTableSeqSetupStruct = new FGArbitraryParameters();
        bool fg_xyTable_iu_source_sink = true;
        bool fg_xyTable_mode_ui = true;
        float[] fg_xyTable_ui_data = new float[4096];
        float[] fg_xyTable_iu_data = new float[4096];

        FgPvParameters PvTableSeqSetupStruct = new FgPvParameters();
        ushort[] u16Table_pv = new ushort[4096];
        double[] dTable_pv = new double[4096];
        bool fg_table_calculate_OK_pv = false;
        string fg_pvTable_file_name = "";

        FgFcParameters FcTableSeqSetupStruct = new FgFcParameters();
        ushort[] u16Table_fc = new ushort[4096];
        double[] dTable_fc = new double[4096];
        bool fg_table_calculate_OK_fc = false;
        string fg_fcTable_file_name = "";

        FgBatteryStaticDischargeParameters fg_bat_static_discharge_struct = new FgBatteryStaticDischargeParameters();
        int fg_bat_test_mode = 0;
        double fg_battery_static_current_Ah = 0;
        double fg_battery_static_current_Wh = 0;
        FgBatteryDynamicDischargeParameters fg_bat_dynamic_discharge_struct = new FgBatteryDynamicDischargeParameters();
        double fg_battery_dynamic_current_Ah = 0;
        double fg_battery_dynamic_current_Wh = 0;
        string fg_battery_log_options_ini_file_name = "";
        int fg_battery_test_running_status = 6;
        FgBatteryStaticChargeParameters fg_bat_static_charge_struct = new FgBatteryStaticChargeParameters();
        double fg_battery_static_charge_current_Ah = 0;
        double fg_battery_static_charge_current_Wh = 0;
        FgBatteryDynamicTestParameters fg_bat_dynamic_test_struct = new FgBatteryDynamicTestParameters();
        double fg_battery_dynamic_test_current_Ah = 0;
        double fg_battery_dynamic_test_current_Wh = 0;
        int fg_bat_dynamic_test_state = 6;

        FGSequenceParameters[] arraySequenceSeqSetupStruct = new FGSequenceParameters[100];

        FgMppt4Parameters fg_mppt4_struct = new FgMppt4Parameters();
        FgMpptOptionsParameters fg_mppt_options_struct = new FgMpptOptionsParameters();
        float[] fg_mppt4_voltage = new float[100];
        float[] fg_mppt4_user_curve_result_u_selected = new float[100];
        float[] fg_mppt4_user_curve_result_i_selected = new float[100];
        float[] fg_mppt4_user_curve_result_p_selected = new float[100];
        List<float[]> list_fg_mppt4_user_curve_result_u = new List<float[]>();
        List<float[]> list_fg_mppt4_user_curve_result_i = new List<float[]>();
        List<float[]> list_fg_mppt4_user_curve_result_p = new List<float[]>();
        string fg_mppt4_user_curve_result_file_name = "";
        string fg_mppt4_user_curve_voltage_value_file_name = "";

        bool fg_din_en_50530_enable_record = true;
        string fg_din_en_50530_simulation_day_ui_file_name = "";
        string[] array_din_en_50530_simulation_day_ui_setup_string = new string[100000];
        string fg_din_en_50530_simulation_day_et_file_name = "";
        string[] array_din_en_50530_simulation_day_et_setup_string = new string[100000];
        string fg_din_en_50530_simulation_day_up_file_name = "";
        string[] array_din_en_50530_simulation_day_up_setup_string = new string[100000];
        int fg_din_en_50530_simulation_day_ui_data_download_size = 0;
        int fg_din_en_50530_simulation_day_up_data_download_size = 0;

        int fg_50530_config_selected_tabpage = 0;
        float fg_50530_config_preset_v = 0;
        float fg_50530_config_preset_a_ps = 0;
        float fg_50530_config_preset_a_el = 0;
        float fg_50530_config_preset_w_ps = 0;
        float fg_50530_config_preset_w_el = 0;
        float fg_50530_config_preset_r_ps = 0;
        float fg_50530_config_preset_r_el = 0;

        float fg_50530_result_measure_voltage = 0;
        float fg_50530_result_measure_current = 0;
        float fg_50530_result_measure_power = 0;
        float fg_50530_result_measure_energy = 0;
        float fg_50530_result_calculate_voltage = 0;
        float fg_50530_result_calculate_current = 0;
        float fg_50530_result_calculate_power = 0;
        float fg_50530_result_calculate_energy = 0;
        float fg_50530_result_efficiency = 0;

        bool fg_50530_efficiency_running = false;
        bool fg_50530_efficiency_running_previous = false;
        int fg_50530_efficiency_hour = 0;
        int fg_50530_efficiency_min = 0;
        int fg_50530_efficiency_sec = 0;

        FgSandiaParameters fg_sandia_struct = new FgSandiaParameters();
        string fg_sandia_user_save_csv_file_name = "";

        // Automotive
        FGArbitraryParameters[] arrayAutoSetupStruct_U = new FGArbitraryParameters[4000];
        string[] arrayAutoSetupString = new string[4000];
        GlobalVar.Output_Type fg_auto_output_type = GlobalVar.Output_Type.Voltage;
        AutomotiveOutput fg_auto_dll_output = new AutomotiveOutput();
        AutomotiveInput fg_auto_dll_input = new AutomotiveInput();
        bool fg_auto_voltage_greater_than_nominal = false;
        string fg_auto_file_name = "";
        int fg_auto_user_seq_count = 1;

        // EN 50530 SAS
        FgSasParameters fg_sas_struct = new FgSasParameters();
        FgSasParameters fg_sas_struct_backup = new FgSasParameters();
        int[] multi_50530_sas_device_index_array = new int[GlobalVar.max_device_number];
        int multi_50530_sas_selected_device_index = 0;
        float multi_50530_sas_nominal_voltage = 0;
        float multi_50530_sas_nominal_current = 0;
        float multi_50530_sas_nominal_power = 0;
        bool multi_50530_sas_status_running = false;
        int multi_50530_sas_status_progress = 0;
        int multi_50530_sas_estimated_seconds_for_all_tests = 0;
        int multi_50530_sas_elapsed_seconds_for_all_tests = 0;
        float multi_50530_sas_result_measure_voltage = 0;
        float multi_50530_sas_result_measure_current = 0;
        float multi_50530_sas_result_measure_power = 0;
        float multi_50530_sas_result_measure_energy = 0;
        float multi_50530_sas_result_calculate_voltage = 0;
        float multi_50530_sas_result_calculate_current = 0;
        float multi_50530_sas_result_calculate_power = 0;
        float multi_50530_sas_result_calculate_energy = 0;
        float multi_50530_sas_result_efficiency = 0;
        float[,] multi_50530_sas_static_test_result_efficiency_array = new float[8, 3];
        float[] multi_50530_sas_dynamic_test_result_efficiency_array = new float[50];
        float[] multi_50530_sas_dynamic_test_result_energy_array = new float[50];
        int multi_50530_sas_dynamic_csv_file_total_line_number = 0;
        List<float> multi_50530_sas_dynamic_from_list = new List<float>();
        List<float> multi_50530_sas_dynamic_to_list = new List<float>();
        List<int> multi_50530_sas_dynamic_cycles_list = new List<int>();
        List<float> multi_50530_sas_dynamic_rampUp_list = new List<float>();
        List<float> multi_50530_sas_dynamic_dwellHigh_list = new List<float>();
        List<float> multi_50530_sas_dynamic_rampDown_list = new List<float>();
        List<float> multi_50530_sas_dynamic_dwellLow_list = new List<float>();
        List<float> multi_50530_sas_dynamic_duration_list = new List<float>();
        int multi_sas_previous_row_index = 999;
        bool multi_sas_loading_win_is_shown = false;
    }
}
