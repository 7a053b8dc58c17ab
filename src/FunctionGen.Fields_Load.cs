/*
 * Holds the per-window state of a function-generator form bound to one device index, and prepares
 * that form when it loads. The Load handler reads the device's class id and support flags and sets
 * captions and labels. It then derives the 102 % preset limits and decimal places, chooses which
 * table panels to show, and runs the init helpers. After that it opens the device, reads its
 * status, sends a remote command, builds the resistance-mode button in code and finally enables
 * timer1. The PSB flag must be stored before fg_refresh_nominal_related_value runs, because that
 * method picks its target controls by that flag. The runtime button's click handler sends the
 * remote command again and then writes one coil, whose value depends on fg_op_mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using ElektroAutomatik.EA10000;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Both feature-type fields start as SINE, and nothing here keeps them in step; the second
        /// is a separate value that Load does not touch.
        /// </summary>
        GlobalVar.FgFeatureType fg_feature_type = GlobalVar.FgFeatureType.SINE;
        GlobalVar.FgFeatureType fg_feature_type_before_logging = GlobalVar.FgFeatureType.SINE;

        ToolTip tt_fg_load = new ToolTip();

        GlobalVar.Up_Down_Event_Type fg_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Up;

        /// <summary>
        /// Starts null, and Load does not create it, so any code using it must handle the null
        /// case.
        /// </summary>
        Graph_Dynamic my_Graph_Dynamic = null;

        //20160721 support resistance actual +
        bool fg_resistance_actual_support = false;
        //20160711 support resistance
        bool fg_resistance_support = false;
        //20160711 support master slave
        bool fg_master_slave_adv_support = false;

        /// <summary>
        /// All nine feature support flags default to true, but Load overwrites each of them from
        /// the device's DeviceSupportFlag, so these defaults only apply before Load has run.
        /// </summary>
        bool fg_support_full = true;
        bool fg_support_simple = true;
        bool fg_support_pv = true;
        bool fg_support_en50530 = true;
        bool fg_support_fc = true;
        bool fg_support_bat_supply = true;
        bool fg_support_bat_load = true;
        bool fg_support_xy_table = true;
        bool fg_support_mppt = true;

        /// <summary>
        /// Both start false and are replaced in Load; if either becomes true, Load offers only the
        /// I-U table and hides the U-I table panel.
        /// </summary>
        bool fg_psb_negative_support = false;
        bool fg_device_10000_support = false;

        /// <summary>
        /// Copied as an integer from support_flag.source_sink_bidir_either during Load; its values
        /// are taken as given by the device info.
        /// </summary>
        int fg_source_sink_bidir_either = 0;

        /// <summary>
        /// The tab visibility flags all start false, and Load does not assign any of them directly.
        /// </summary>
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

        //Project 10k
        bool fg_show_tabpage_automotive = false;

        /// <summary>
        /// Each *_previous field keeps an earlier copy of its partner next to the current value; of
        /// these pairs, Load only initialises the semi-F47 one, setting both halves to the same
        /// reading.
        /// </summary>
        bool fg_is_running = false;
        bool fg_is_running_previous = false;

        bool fg_mode_u = true;
        bool fg_op_mode_previous = false;

        bool logging_file_overwrite = true;
        bool logging_stop_on_error = true;
        bool logging_start_with_fg = false;
        bool logging_stop_with_fg = false;

        bool timer1_first_tick = true;
        /// <summary>
        /// button_Rmode_onoff_Click reads this flag to choose the coil value: true writes 0, false
        /// writes 0xFF00; neither Load nor that handler changes it.
        /// </summary>
        bool fg_op_mode = false;

        bool fg_remote_on = false;
        bool fg_remote_on_previous = false;

        bool fg_numeric_value_change_busy = false;

        bool fg_ms_enable = false;
        bool fg_ms_enable_previous = false;

        bool fg_ms_mode = false;
        bool fg_ms_mode_previous = false;

        //FG Tab config get status
        bool fg_config_read_ok = false;

        bool logging_is_running = false;

        /// <summary>
        /// Filled by fg_refresh_nominal_related_value with the nominal voltage, so it equals
        /// fg_nominal_voltage after a refresh.
        /// </summary>
        float fg_nominal = 0;

        float fg_nominal_voltage = 0;
        float fg_nominal_current = 0;
        float fg_nominal_power = 0;

        //20160711 resistance
        float fg_nominal_resistance = 0;
        /// <summary>
        /// Minimum and maximum nominal resistance are read separately; only the maximum feeds the
        /// 102 % limit below.
        /// </summary>
        float fg_nominal_resistance_min = 0;

        /// <summary>
        /// 102 % copies of the nominal values, computed on every refresh and used as the upper
        /// limits of the preset inputs.
        /// </summary>
        float fg_nominal_voltage_102 = 0;
        float fg_nominal_current_102 = 0;
        float fg_nominal_power_102 = 0;

        float fg_nominal_resistance_102 = 0;

        /// <summary>
        /// The 0.1 ms default is replaced in Load by the device's minimum time in microseconds
        /// divided by 1000f, e.g. 250 us becomes 0.25 ms; the float divisor keeps the fraction that
        /// integer division would drop.
        /// </summary>
        float fg_minimum_time_ms = 0.1f;
        int fg_minimum_time_us = 0;

        int fg_access_mode = 0;
        int fg_access_mode_previous = 0;

        /// <summary>
        /// The defaults agree with each other: the split fields give 0 h, 0 min, 0 s and 500 ms,
        /// and logging_interval is also 500.
        /// </summary>
        int logging_interval = 500;
        int logging_interval_hour = 0;
        int logging_interval_min = 0;
        int logging_interval_sec = 0;
        int logging_interval_ms = 500;

        int fg_numeric_caret_position = 0;

        //20150713 use device class id to get/set fg and xy table info
        int fg_class_id = 0; //default constructor = 0

        //20210804 Logging format
        int logging_time_stamp_format = 0;

        uint fg_device_state = 0;
        uint fg_device_state_previous = 0;

        //Device State 2, support semi-f47
        uint fg_device_state_2 = 0;
        /// <summary>
        /// Stored alongside fg_device_state_2 as an earlier copy; both start at 0.
        /// </summary>
        uint fg_device_state_2_previous = 0;

        /// <summary>
        /// Load reads the current semi-F47 state and copies it into the previous field, so the pair
        /// starts equal after loading.
        /// </summary>
        bool fg_semi_f47_active = false;
        bool fg_semi_f47_active_previous = false;

        ushort counter = 2;

        /// <summary>
        /// Holds one, two and three dots at indexes 0 to 2.
        /// </summary>
        string[] DotsArray = { ".", "..", "..." };

        string logging_file_name = "";

        string seqlog_ini_file_name = "";

        //20160329
        bool logging_one_file_for_all = false;

        decimal fg_numeric_next_value = 0;

        #region "Sine setup parameters"

        GlobalVar.Output_Type fg_sin_output_type = GlobalVar.Output_Type.Voltage;

        /// <summary>
        /// Separate voltage and current parameter sets are kept per waveform; each _temp reference
        /// here and below starts null and is not assigned in this file.
        /// </summary>
        FGArbitraryParameters SinSeqSetupStruct_U = new FGArbitraryParameters();
        FGArbitraryParameters SinSeqSetupStruct_I = new FGArbitraryParameters();
        FGArbitraryParameters SinSeqSetupStruct_temp = null;

        #endregion

        #region "Triangle setup parameters"

        GlobalVar.Output_Type fg_triangle_output_type = GlobalVar.Output_Type.Voltage;

        /// <summary>
        /// The triangle and rectangle setups each hold two entries per output type.
        /// </summary>
        FGArbitraryParameters[] arrayTriangleSeqSetupStruct_U = new FGArbitraryParameters[2];
        FGArbitraryParameters[] arrayTriangleSeqSetupStruct_I = new FGArbitraryParameters[2];
        FGArbitraryParameters[] arrayTriangleSeqSetupStruct_temp = null;

        float fg_triangle_amplitude = 0;
        float fg_triangle_offset = 0;

        #endregion

        #region "Rectangle setup parameters"

        GlobalVar.Output_Type fg_rectangle_output_type = GlobalVar.Output_Type.Voltage;

        FGArbitraryParameters[] arrayRectangleSeqSetupStruct_U = new FGArbitraryParameters[2];
        FGArbitraryParameters[] arrayRectangleSeqSetupStruct_I = new FGArbitraryParameters[2];
        FGArbitraryParameters[] arrayRectangleSeqSetupStruct_temp = null;

        float fg_rectangle_amplitude = 0;
        float fg_rectangle_offset = 0;

        #endregion

        #region "Trapezoid setup parameters"

        GlobalVar.Output_Type fg_trapezoid_output_type = GlobalVar.Output_Type.Voltage;

        /// <summary>
        /// The trapezoid setup holds four entries per output type.
        /// </summary>
        FGArbitraryParameters[] arrayTrapezoidSeqSetupStruct_U = new FGArbitraryParameters[4];
        FGArbitraryParameters[] arrayTrapezoidSeqSetupStruct_I = new FGArbitraryParameters[4];
        FGArbitraryParameters[] arrayTrapezoidSeqSetupStruct_temp = null;

        float fg_trapezoid_amplitude = 0;
        float fg_trapezoid_offset = 0;

        #endregion

        #region "Din 40839 setup parameters"

        GlobalVar.Output_Type fg_din_output_type = GlobalVar.Output_Type.Voltage;

        /// <summary>
        /// The DIN 40839 setup has six entries and, unlike the other waveforms, only a voltage
        /// array.
        /// </summary>
        FGArbitraryParameters[] arrayDinSeqSetupStruct_U = new FGArbitraryParameters[6];
        FGArbitraryParameters[] arrayDinSeqSetupStruct_temp = null;

        #endregion

        #region "Arbitrary setup parameters"

        /// <summary>
        /// The arbitrary setup has 99 entries per output type, with a string array of the same
        /// length beside them.
        /// </summary>
        FGArbitraryParameters[] arrayArbSeqSetupStruct_U = new FGArbitraryParameters[99];
        FGArbitraryParameters[] arrayArbSeqSetupStruct_I = new FGArbitraryParameters[99];
        FGArbitraryParameters[] arrayArbSeqSetupStruct_temp = null;

        string[] arrayArbSeqSetupString = new string[99];

        string fg_arbitrary_file_name = "";

        GlobalVar.Output_Type fg_arbitrary_output_type = GlobalVar.Output_Type.Voltage;

        #endregion

        #region "Ramp setup parameters"

        GlobalVar.Output_Type fg_ramp_output_type = GlobalVar.Output_Type.Voltage;

        /// <summary>
        /// The ramp setup holds three entries per output type.
        /// </summary>
        FGArbitraryParameters[] arrayRampSeqSetupStruct_U = new FGArbitraryParameters[3];
        FGArbitraryParameters[] arrayRampSeqSetupStruct_I = new FGArbitraryParameters[3];
        FGArbitraryParameters[] arrayRampSeqSetupStruct_temp = null;

        #endregion

        #region "XY table setup parameters"

        FGArbitraryParameters XyTableSeqSetupStruct = new FGArbitraryParameters();

        bool fg_xyTable_iu_source_sink = true;
        bool fg_xyTable_mode_ui = true;

        string fg_xyTable_file_name = "";

        /// <summary>
        /// The U-I and I-U tables hold 4096 floats each; fg_xyTable_iu_source_sink may be forced in
        /// Load by the device class id.
        /// </summary>
        float[] fg_xyTable_ui_data = new float[4096];
        float[] fg_xyTable_iu_data = new float[4096];
        float[] fg_xyTable_data_temp = null;

        #endregion

        #region "PV table setup parameters"

        FgPvParameters PvTableSeqSetupStruct = new FgPvParameters();

        /// <summary>
        /// The PV table is kept in two parallel 4096-entry forms, 16-bit and double; the FC table
        /// below uses the same layout.
        /// </summary>
        ushort[] u16Table_pv = new ushort[4096];
        double[] dTable_pv = new double[4096];

        bool fg_table_calculate_OK_pv = false;

        string fg_pvTable_file_name = "";

        bool fg_pv_record_downloading = false;
        int fg_pv_record_current_count = 0;

        #endregion

        #region "FC table setup parameters"

        FgFcParameters FcTableSeqSetupStruct = new FgFcParameters();

        ushort[] u16Table_fc = new ushort[4096];
        double[] dTable_fc = new double[4096];

        bool fg_table_calculate_OK_fc = false;

        string fg_fcTable_file_name = "";

        #endregion

        #region "Battery static parameters"

        FgBatteryStaticDischargeParameters fg_bat_static_discharge_struct = new FgBatteryStaticDischargeParameters();

        //0 discharge mode; 1 charge mode
        int fg_bat_test_mode = 0;

        double fg_battery_static_current_Ah = 0;
        double fg_battery_static_current_Wh = 0;

        FgBatteryDynamicDischargeParameters fg_bat_dynamic_discharge_struct = new FgBatteryDynamicDischargeParameters();

        double fg_battery_dynamic_current_Ah = 0;
        double fg_battery_dynamic_current_Wh = 0;

        string fg_battery_log_options_ini_file_name = "";

        //20160126 Battery Dynamic test status
        int fg_battery_test_running_status = 6;

        FgBatteryStaticChargeParameters fg_bat_static_charge_struct = new FgBatteryStaticChargeParameters();

        double fg_battery_static_charge_current_Ah = 0;
        double fg_battery_static_charge_current_Wh = 0;

        FgBatteryDynamicTestParameters fg_bat_dynamic_test_struct = new FgBatteryDynamicTestParameters();

        double fg_battery_dynamic_test_current_Ah = 0;
        double fg_battery_dynamic_test_current_Wh = 0;

        int fg_bat_dynamic_test_state = 6;

        #endregion

        #region "Sequence parameters list"

        /// <summary>
        /// The sequence list holds 100 parameter entries and 100 strings.
        /// </summary>
        FGSequenceParameters[] arraySequenceSeqSetupStruct = new FGSequenceParameters[100];
        string[] arraySequenceSeqSetupString = new string[100];

        string fg_sequence_file_name = "";

        #endregion

        #region "MPPT parameters list"

        FgMppt1Parameters fg_mppt1_struct = new FgMppt1Parameters();
        FgMppt2Parameters fg_mppt2_struct = new FgMppt2Parameters();
        FgMppt3Parameters fg_mppt3_struct = new FgMppt3Parameters();
        FgMppt4Parameters fg_mppt4_struct = new FgMppt4Parameters();

        int fg_mppt_mode = 1;

        float[] fg_mppt4_voltage = new float[100];
        float[] fg_mppt4_user_curve_result_u = new float[100];
        float[] fg_mppt4_user_curve_result_i = new float[100];
        float[] fg_mppt4_user_curve_result_p = new float[100];

        string fg_mppt4_user_curve_result_file_name = "";
        string fg_mppt4_user_curve_voltage_value_file_name = "";

        #endregion

        #region "Din EN 50530 simulation parameters"

        FgEn50530Parameters fg_en50530_struct = new FgEn50530Parameters();

        bool fg_din_en_50530_enable_record = true;

        string fg_din_en_50530_simulation_day_ui_file_name = "";
        /// <summary>
        /// Each of the three simulation-day inputs has a 100000-entry string array and a
        /// 100000-entry typed array, so every window instance allocates six such arrays at
        /// construction, whether or not EN 50530 is supported.
        /// </summary>
        string[] array_din_en_50530_simulation_day_ui_setup_string = new string[100000];
        string fg_din_en_50530_simulation_day_et_file_name = "";
        string[] array_din_en_50530_simulation_day_et_setup_string = new string[100000];
        string fg_din_en_50530_simulation_day_up_file_name = "";
        string[] array_din_en_50530_simulation_day_up_setup_string = new string[100000];

        FgSimulationDayUi[] array_fg_din_en_50530_simulation_day_ui = new FgSimulationDayUi[100000];
        FgSimulationDayEt[] array_fg_din_en_50530_simulation_day_et = new FgSimulationDayEt[100000];
        FgSimulationDayUp[] array_fg_din_en_50530_simulation_day_up = new FgSimulationDayUp[100000];

        bool fg_din_en_50530_day_ui_loading = false;
        bool fg_din_en_50530_day_et_loading = false;
        bool fg_din_en_50530_day_up_loading = false;

        int fg_din_en_50530_day_ui_data_loading_index = 0;
        int fg_din_en_50530_day_et_data_loading_index = 0;
        int fg_din_en_50530_day_up_data_loading_index = 0;

        //20160330
        string fg_din_en_50530_save_file_name = "";
        //20160419
        FGPvRecordData[] fg_pv_record_data_array = null;

        //20160422
        uint fg_pv_record_count_total = 0;
        /// <summary>
        /// Total and device record counts are kept separately, both as unsigned values starting at
        /// 0.
        /// </summary>
        uint fg_pv_record_count_device = 0;

        bool fg_din_en_50530_loading_cancel = false;
        //20160511
        int fg_50530_config_selected_tabpage = 0;

        //20170109
        float fg_50530_config_preset_v = 0;
        /// <summary>
        /// Preset values are held separately for the PS and EL sides of current, power and
        /// resistance, while voltage has a single value.
        /// </summary>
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

        //Download data pted definition
        //Simulation Day UI
        int fg_din_en_50530_simulation_day_ui_data_download_size = 0;
        int fg_din_en_50530_simulation_day_et_data_download_size = 0;
        int fg_din_en_50530_simulation_day_up_data_download_size = 0;

        bool fg_50530_efficiency_running = false;
        bool fg_50530_efficiency_running_previous = false;

        int fg_50530_efficiency_hour = 0;
        int fg_50530_efficiency_min = 0;
        int fg_50530_efficiency_sec = 0;

        #endregion

        #region "Sandia PV Array Parameters"

        FgSandiaParameters fg_sandia_struct = new FgSandiaParameters();

        string fg_sandia_user_save_csv_file_name = "";

        #endregion

        //20140319 apply service id 61152 to fix the huge amount of data displayed with extremely small Energy values (DIN)
        //decimal
        int decimal_point_voltage = 2;
        /// <summary>
        /// These default to 2 decimal places, but fg_refresh_nominal_related_value recomputes each
        /// one from its nominal value.
        /// </summary>
        int decimal_point_current = 2;
        int decimal_point_power = 2;
        int decimal_point_resistance = 2;

        #region "Custom Sequence Log Time"

        SeqLogParameter seqlog_struct = new SeqLogParameter();
        /// <summary>
        /// The custom sequence-log setup holds 4000 parameter entries and 4000 strings.
        /// </summary>
        FGArbitraryParameters[] arrayAutoSetupStruct_U = new FGArbitraryParameters[4000];

        string[] arrayAutoSetupString = new string[4000];

        #endregion


        #region "Project 10k"

        GlobalVar.Output_Type fg_auto_output_type = GlobalVar.Output_Type.Voltage;

        AutomotiveOutput fg_auto_dll_output = new AutomotiveOutput();
        AutomotiveInput fg_auto_dll_input = new AutomotiveInput();

        bool fg_auto_voltage_greater_than_nominal = false;

        /// <summary>
        /// Created with the form, but its text, size, colours and click handler are set, and it is
        /// added to Controls, only in Load.
        /// </summary>
        Button button_Rmode_onoff = new Button();

        string fg_auto_file_name = "";

        //User Sequence
        int fg_auto_user_seq_count = 1;
        #endregion "Project 10k"

        /// <summary>
        /// Designer-style component container; it stays null unless InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent builds the designer controls first, and device_index is stored
        /// afterwards. That is enough, because the Load handler reads device_index first and only
        /// runs once the form is shown.
        /// </summary>
        public FunctionGen(int index)
        {
            InitializeComponent();
            device_index = index;
        }

        private void FunctionGen_Load(object sender, EventArgs e)
        {
            // Any exception below is caught and only written to debug output; the remaining steps,
            // including enabling timer1, are then skipped.
            try
            {
                // The class id is read first because later branches depend on it: ids 68 and 67
                // fix the I-U direction, and id 55 lowers the maximum time.
                fg_class_id = GlobalVar.mDeviceInfo.getClassID(device_index);

                string title_function = GlobalVar.language_general_function_gen;
                string title_version = " - V2.25";
                // The caption is built from a fixed prefix, the version, an optional beta suffix
                // and the localized function name; production mode adds one more suffix.
                if (GlobalVar.beta_release)
                    title_version += " - B012";
                this.Text = "Contoso Power Control" + title_version + " - " + title_function;

                if (GlobalVar.update_production_mode)
                {
                    this.Text = this.Text + " - " + GlobalVar.language_production_mode;
                }

                // This is set before the device is opened, so it is already true if the open fails
                // and the form closes further down.
                GlobalVar.function_generator_open = true;

                // Every support field above is copied from this single structure, so a new support
                // flag must be added here as well.
                DeviceSupportFlag support_flag = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
                fg_resistance_actual_support = support_flag.resistance_actual;
                fg_resistance_support = support_flag.resistance;
                fg_master_slave_adv_support = support_flag.master_slave_advance;
                fg_support_full = support_flag.fg_full;
                fg_support_simple = support_flag.fg_simple;
                fg_support_pv = support_flag.fg_pv;
                fg_support_en50530 = support_flag.en50530;
                fg_support_fc = support_flag.fg_fc;
                fg_support_bat_supply = support_flag.fg_battery_supply;
                fg_support_bat_load = support_flag.fg_battery_load;
                fg_support_xy_table = support_flag.fg_xy_table;
                fg_support_mppt = support_flag.fg_mppt;
                fg_psb_negative_support = support_flag.psb_negative;
                fg_device_10000_support = support_flag.device_10k;
                fg_minimum_time_us = support_flag.fg_min_time;
                // Float division; for example 500 us gives 0.5 ms.
                fg_minimum_time_ms = fg_minimum_time_us / 1000f;
                fg_source_sink_bidir_either = support_flag.source_sink_bidir_either;

                toolTip_number_of_index_upload.SetToolTip(textBox_din_en_50530_simulation_day_et_data_upload_size, GlobalVar.language_fg_number_index_upload);
                toolTip_number_of_index_upload.SetToolTip(textBox_din_en_50530_simulation_day_ui_data_upload_size, GlobalVar.language_fg_number_index_upload);

                // All start and stop labels share the same two localized strings.
                label_start_sine.Text = GlobalVar.language_general_start;
                label_start_triangle.Text = GlobalVar.language_general_start;
                label_start_rectangle.Text = GlobalVar.language_general_start;
                label_start_trapezoid.Text = GlobalVar.language_general_start;
                label_start_din.Text = GlobalVar.language_general_start;
                label_start_arbitrary.Text = GlobalVar.language_general_start;
                label_start_ramp.Text = GlobalVar.language_general_start;
                label_start_xyTable.Text = GlobalVar.language_general_start;
                label_start_pvTable.Text = GlobalVar.language_general_start;
                label_start_din_en_50530.Text = GlobalVar.language_general_start;
                label_start_fcTable.Text = GlobalVar.language_general_start;
                label_bat_static_start.Text = GlobalVar.language_general_start;
                label_bat_dynamic_start.Text = GlobalVar.language_general_start;
                label_start_sequence.Text = GlobalVar.language_general_start;
                label_start_mppt1.Text = GlobalVar.language_general_start;
                label_start_mppt2.Text = GlobalVar.language_general_start;
                label_start_mppt3.Text = GlobalVar.language_general_start;
                label_start_mppt4.Text = GlobalVar.language_general_start;

                label_stop_sine.Text = GlobalVar.language_general_stop;
                label_stop_triangle.Text = GlobalVar.language_general_stop;
                label_stop_rectangle.Text = GlobalVar.language_general_stop;
                label_stop_trapezoid.Text = GlobalVar.language_general_stop;
                label_stop_din.Text = GlobalVar.language_general_stop;
                label_stop_arbitrary.Text = GlobalVar.language_general_stop;
                label_stop_ramp.Text = GlobalVar.language_general_stop;
                label_stop_xyTable.Text = GlobalVar.language_general_stop;
                label_stop_pvTable.Text = GlobalVar.language_general_stop;
                label_stop_din_en_50530.Text = GlobalVar.language_general_stop;
                label_stop_fcTable.Text = GlobalVar.language_general_stop;
                label_bat_static_stop.Text = GlobalVar.language_general_stop;
                label_bat_dynamic_stop.Text = GlobalVar.language_general_stop;
                label_stop_sequence.Text = GlobalVar.language_general_stop;
                label_stop_mppt1.Text = GlobalVar.language_general_stop;
                label_stop_mppt2.Text = GlobalVar.language_general_stop;
                label_stop_mppt3.Text = GlobalVar.language_general_stop;
                label_stop_mppt4.Text = GlobalVar.language_general_stop;

                // This must follow the assignment of fg_psb_negative_support above, because the
                // method chooses between the PSB and the standard preset controls by that flag.
                fg_refresh_nominal_related_value();

                label_V_actual.Text = GlobalVar.language_general_v;
                label_V_preset.Text = GlobalVar.language_general_v;
                label_W_actual.Text = GlobalVar.language_general_w;
                label_W_preset.Text = GlobalVar.language_general_w;
                label_V_ovp.Text = GlobalVar.language_general_v;
                label_W_opp.Text = GlobalVar.language_general_w;

                labDevice.Text = GlobalVar.get_header_device_info(device_index);
                labSpec.Text = GlobalVar.get_header_device_spec(device_index);

                // The graph label and picture are both shown and enabled if either the
                // multi-control or the graph license is present.
                bool multi_control_support = GlobalVar.is_license_support_multi_control();
                bool graph_support = GlobalVar.is_license_support_graph();
                label_graph.Visible = multi_control_support || graph_support;
                label_graph.Enabled = multi_control_support || graph_support;
                pictureBox_graph.Visible = multi_control_support || graph_support;
                pictureBox_graph.Enabled = multi_control_support || graph_support;

                // By default the U-I table stays available and the I-U direction stays selectable.
                bool iu_table_only = false;
                bool iu_source_sink_selectable = true;

                // A PSB-negative or 10k device gets only the I-U table.
                if (fg_psb_negative_support || fg_device_10000_support)
                    iu_table_only = true;

                // Class 68 fixes the direction to source and class 67 to sink, with the choice
                // locked in both cases; any other id keeps the current value, true by default, and
                // leaves the choice open.
                if (68 == fg_class_id)
                {
                    iu_source_sink_selectable = false;
                    fg_xyTable_iu_source_sink = true;
                }
                else if (67 == fg_class_id)
                {
                    iu_source_sink_selectable = false;
                    fg_xyTable_iu_source_sink = false;
                }

                // These helpers run before the device is opened, so they also run when the open
                // fails and the form closes.
                fg_init_sequence_setup_struct();
                fg_init_feature_type();
                fg_remove_non_support_tab_pages();
                fg_battery_test_logging_options_load_default();

                // The maximum time is 36000000 by default and 6000000 for class 55; the labels
                // show it in parentheses, e.g. "(36000000)".
                int max_time = 36000000;
                if (55 == fg_class_id)
                    max_time = 6000000;

                string max_time_text = "(" + max_time.ToString() + ")";
                label_triangle_max_time_1.Text = max_time_text;
                label_triangle_max_time_2.Text = max_time_text;
                label_rectangle_max_time_1.Text = max_time_text;
                label_rectangle_max_time_2.Text = max_time_text;
                label_trapezoid_max_time_1.Text = max_time_text;
                label_trapezoid_max_time_2.Text = max_time_text;
                label_trapezoid_max_time_3.Text = max_time_text;
                label_trapezoid_max_time_4.Text = max_time_text;

                // Exactly one of the two panel sets, PSB or standard, is visible, matching the
                // control set that fg_refresh_nominal_related_value configured.
                panel_set_actual_psb.Visible = fg_psb_negative_support;
                panel_oxp_psb.Visible = fg_psb_negative_support;
                panel_set_actual.Visible = !fg_psb_negative_support;
                panel_oxp.Visible = !fg_psb_negative_support;

                // iu_table_only drives the two table panels in opposite directions, so one of them
                // is always visible. The source/sink panel can be visible yet disabled: class 68
                // on a PSB device shows a fixed Source choice.
                panel_ui_table.Enabled = !iu_table_only;
                panel_ui_table.Visible = !iu_table_only;
                panel_iu_source_sink.Enabled = iu_source_sink_selectable;
                panel_iu_source_sink.Visible = iu_table_only;
                radioButton_iu_source.Checked = fg_xyTable_iu_source_sink;
                radioButton_iu_sink.Checked = !fg_xyTable_iu_source_sink;

                // When GlobalVar.enumLanguage is 1, the smaller-font routine is applied after the
                // labels have their text.
                if (1 == GlobalVar.enumLanguage)
                    fg_set_smaller_font_size_for_chinese();

                // If the open fails, the handler closes the device, closes the form, logs, shows a
                // message and returns. setIsShow, the status reads, the remote command and timer1
                // are then all skipped.
                if (!GlobalVar.mDeviceInfo.openDevice(device_index))
                {
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    Close();
                    Debug.WriteLine("### FG ### Can not open device! Close FG window!");
                    MessageBox.Show(GlobalVar.language_multi_can_not_connect);
                    return;
                }

                GlobalVar.mDeviceInfo.setIsShow(device_index, true);

                // The sequence-log defaults and the logging settings are set up only after the
                // device has opened successfully.
                seqlog_load_default();
                fg_logging_setting_refresh();

                // All device status, and then the preset and actual values, are read before the
                // remote command is sent.
                GlobalVar.mDeviceInfo.read_all_device_status(device_index);
                GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);

                // A failed remote command is only logged, and loading continues with the rest of
                // the setup.
                bool remote_ok = GlobalVar.send_remote_command(device_index, 0xFF00);
                if (!remote_ok)
                    Debug.WriteLine("### FG ### FunctionGen_Load() REMOTE ON error!");

                // The handler is attached once per Load. The button sits at a fixed pixel
                // position, and BringToFront keeps it above any designer control in the same spot.
                button_Rmode_onoff.Click += new EventHandler(button_Rmode_onoff_Click);
                button_Rmode_onoff.Text = GlobalVar.language_general_off;
                button_Rmode_onoff.Location = new Point(543, 76);
                button_Rmode_onoff.Size = new Size(48, 25);
                button_Rmode_onoff.BackColor = Color.FromArgb(173, 113, 49);
                button_Rmode_onoff.ForeColor = Color.White;
                Font button_font = new Font("Calibri", 10f, FontStyle.Regular);
                button_Rmode_onoff.Font = button_font;
                button_Rmode_onoff.FlatStyle = FlatStyle.Flat;
                button_Rmode_onoff.FlatAppearance.BorderSize = 0;
                button_Rmode_onoff.FlatAppearance.BorderColor = Color.FromArgb(173, 113, 49);
                this.Controls.Add(button_Rmode_onoff);
                button_Rmode_onoff.BringToFront();

                // Without resistance support the button is hidden and disabled; otherwise it keeps
                // the default visible state.
                if (!fg_resistance_support)
                {
                    button_Rmode_onoff.Visible = false;
                    button_Rmode_onoff.Enabled = false;
                }

                // Demo mode disables the whole config panel.
                if (GlobalVar.boolDemoMode)
                    panel_config.Enabled = false;

                fg_semi_f47_active = GlobalVar.mDeviceInfo.get_semi_f47_active(device_index);
                fg_semi_f47_active_previous = fg_semi_f47_active;

                // The advanced Sandia tab is always removed, whatever the device supports.
                tabControl_sandia.TabPages.Remove(tabPage_sandia_advanced);

                // The stopwatch is created fresh here and is not started.
                stopWatch_en_50530 = new Stopwatch();

                // The combo index and the example label come from the same format value, 0 on
                // first load, so they match.
                comboBox_log_time_stamp_format.SelectedIndex = logging_time_stamp_format;
                label_log_time_stamp_format_example.Text = GlobalVar.get_log_time_stamp_format_example(logging_time_stamp_format);

                if (GlobalVar.update_production_mode)
                {
                    label_device_counter.Visible = true;
                    label_device_counter_number.Visible = true;
                }

                // The timer is enabled last, so none of the earlier return paths or exceptions
                // start it from here.
                timer1.Enabled = true;
            }
            catch
            {
                Debug.WriteLine("### FG ### FunctionGen_Load() exception!");
            }
        }

        private void fg_refresh_nominal_related_value()
        {
            try
            {
                // fg_nominal is set from the same voltage call as fg_nominal_voltage on the next
                // line.
                fg_nominal = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);

                fg_nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
                fg_nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
                fg_nominal_power = GlobalVar.mDeviceInfo.getNominalPower(device_index);
                fg_nominal_resistance = GlobalVar.mDeviceInfo.getNominalResistanceMax(device_index);
                fg_nominal_resistance_min = GlobalVar.mDeviceInfo.getNominalResistanceMin(device_index);

                // Each limit is 102 % of its nominal value, e.g. 80 V becomes 81.6 V and 200 A
                // becomes 204 A.
                fg_nominal_voltage_102 = fg_nominal_voltage * 102f / 100f;
                fg_nominal_current_102 = fg_nominal_current * 102f / 100f;
                fg_nominal_power_102 = fg_nominal_power * 102f / 100f;
                fg_nominal_resistance_102 = fg_nominal_resistance * 102f / 100f;

                // Decimal places per quantity come from its nominal value through
                // GlobalVar.get_decimal_point, and each set of preset inputs takes them.
                decimal_point_voltage = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage);
                decimal_point_current = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Current, fg_nominal_current);
                decimal_point_power = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Power, fg_nominal_power);
                decimal_point_resistance = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Resistance, fg_nominal_resistance);

                // Only one control set receives decimal places. The PSB set has separate source
                // and sink inputs for current, power and resistance, while voltage has a single
                // input.
                if (fg_psb_negative_support)
                {
                    numericUpDown_preset_voltage_psb.DecimalPlaces = decimal_point_voltage;
                    numericUpDown_preset_current_psb_source.DecimalPlaces = decimal_point_current;
                    numericUpDown_preset_current_psb_sink.DecimalPlaces = decimal_point_current;
                    numericUpDown_preset_power_psb_source.DecimalPlaces = decimal_point_power;
                    numericUpDown_preset_power_psb_sink.DecimalPlaces = decimal_point_power;
                    numericUpDown_preset_resistance_psb_src.DecimalPlaces = decimal_point_resistance;
                    numericUpDown_preset_resistance_psb_sink.DecimalPlaces = decimal_point_resistance;
                }
                else
                {
                    numericUpDown_preset_voltage.DecimalPlaces = decimal_point_voltage;
                    numericUpDown_preset_current.DecimalPlaces = decimal_point_current;
                    numericUpDown_preset_power.DecimalPlaces = decimal_point_power;
                    numericUpDown_preset_resistance.DecimalPlaces = decimal_point_resistance;
                }

                // Source and sink limits both come from the same 102 % values, with minimums of 0
                // for voltage and current; the float-to-decimal cast keeps at most seven
                // significant digits.
                decimal voltage_min = 0;
                decimal voltage_max = (decimal)fg_nominal_voltage_102;
                decimal current_source_min = 0;
                decimal current_source_max = (decimal)fg_nominal_current_102;
                decimal power_source_max = (decimal)fg_nominal_power_102;
                decimal resistance_source_max = (decimal)fg_nominal_resistance_102;
                decimal current_sink_min = 0;
                decimal current_sink_max = (decimal)fg_nominal_current_102;
                decimal power_sink_max = (decimal)fg_nominal_power_102;
                decimal resistance_sink_max = (decimal)fg_nominal_resistance_102;

                // Power and resistance get only a Maximum, so their Minimum stays as it was. If a
                // new Maximum is below a control's current Value, NumericUpDown lowers Value to
                // match.
                if (fg_psb_negative_support)
                {
                    numericUpDown_preset_voltage_psb.Maximum = voltage_max;
                    numericUpDown_preset_voltage_psb.Minimum = voltage_min;
                    numericUpDown_preset_current_psb_source.Maximum = current_source_max;
                    numericUpDown_preset_current_psb_source.Minimum = current_source_min;
                    numericUpDown_preset_current_psb_sink.Maximum = current_sink_max;
                    numericUpDown_preset_current_psb_sink.Minimum = current_sink_min;
                    numericUpDown_preset_power_psb_source.Maximum = power_source_max;
                    numericUpDown_preset_power_psb_sink.Maximum = power_sink_max;
                    numericUpDown_preset_resistance_psb_src.Maximum = resistance_source_max;
                    numericUpDown_preset_resistance_psb_sink.Maximum = resistance_sink_max;
                }
                else
                {
                    numericUpDown_preset_voltage.Maximum = voltage_max;
                    numericUpDown_preset_voltage.Minimum = voltage_min;
                    numericUpDown_preset_current.Maximum = current_source_max;
                    numericUpDown_preset_current.Minimum = current_source_min;
                    numericUpDown_preset_power.Maximum = power_source_max;
                    numericUpDown_preset_resistance.Maximum = resistance_source_max;
                }
            }
            catch
            {
                // On an exception, fields and controls keep whatever values were set before the
                // step that failed.
                Debug.WriteLine("### FG ### fg_refresh_nominal_related_value() exception!");
            }
        }

        private void button_Rmode_onoff_Click(object sender, EventArgs e)
        {
            // The handler sends the same remote command that Load sends, without checking the
            // result, and then blocks the UI thread for 20 ms before writing the coil.
            GlobalVar.send_remote_command(device_index, 0xFF00);
            Thread.Sleep(20);

            // The coil value is the inverse of fg_op_mode: true writes 0 and false writes 0xFF00.
            ushort coil_value = 0;
            if (fg_op_mode)
                coil_value = 0;
            else
                coil_value = 0xFF00;

            // A failed write is only logged. The handler does not update fg_op_mode itself, so
            // repeated clicks write the same value while that flag is unchanged.
            bool write_ok = GlobalVar.write_single_coil(device_index, coil_value, 409);
            if (!write_ok)
                Debug.WriteLine("### FG ### MOD_ADDR_OPERATION_MODE reply error!");
        }
    }
}
