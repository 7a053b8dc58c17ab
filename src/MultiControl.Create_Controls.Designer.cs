using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
 
namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Creates controls before suspending layout; each BeginInit or SuspendLayout needs a
        /// matching EndInit or ResumeLayout.
        /// </summary>
        private void InitializeComponentPart2()
        {
            label_mppt2_impp_title = new System.Windows.Forms.Label();
            label_stop_mppt2 = new System.Windows.Forms.Label();
            label_mppt2_impp = new System.Windows.Forms.Label();
            pictureBox_mppt2_start = new System.Windows.Forms.PictureBox();
            label_mppt2_pmpp_title = new System.Windows.Forms.Label();
            label_start_mppt2 = new System.Windows.Forms.Label();
            label_mppt2_pmpp = new System.Windows.Forms.Label();
            groupBox_mppt2_step_1 = new System.Windows.Forms.GroupBox();
            label_mppt2_delta_p_W = new System.Windows.Forms.Label();
            label_mppt2_delta_p_range = new System.Windows.Forms.Label();
            label_mppt2_uoc = new System.Windows.Forms.Label();
            textBox_mppt2_delta_p = new System.Windows.Forms.TextBox();
            textBox_mppt2_interval = new System.Windows.Forms.TextBox();
            label_mppt2_delta_p = new System.Windows.Forms.Label();
            label_mppt2_interval = new System.Windows.Forms.Label();
            label_mppt2_isc_A = new System.Windows.Forms.Label();
            label_mppt2_interval_ms = new System.Windows.Forms.Label();
            label_mppt2_isc_min_max = new System.Windows.Forms.Label();
            label_mppt2_interval_range = new System.Windows.Forms.Label();
            textBox_mppt2_isc = new System.Windows.Forms.TextBox();
            textBox_mppt2_uoc = new System.Windows.Forms.TextBox();
            label_mppt2_isc = new System.Windows.Forms.Label();
            label_mppt2_uoc_min_max = new System.Windows.Forms.Label();
            label_mppt2_uoc_V = new System.Windows.Forms.Label();
            pictureBox_mppt2 = new System.Windows.Forms.PictureBox();
            // 
            // tabPage_mppt3
            // 
            tabPage_mppt3 = new System.Windows.Forms.TabPage();
            // 
            // groupBox_mppt3_step_2
            // 
            groupBox_mppt3_step_2 = new System.Windows.Forms.GroupBox();
            // 
            // button_load_mppt3
            // 
            button_load_mppt3 = new System.Windows.Forms.Button();
            // 
            // groupBox_mppt3_step_3
            // 
            groupBox_mppt3_step_3 = new System.Windows.Forms.GroupBox();
            // 
            // pictureBox_mppt3_stop
            // 
            pictureBox_mppt3_stop = new System.Windows.Forms.PictureBox();
            // 
            // label_stop_mppt3
            // 
            label_stop_mppt3 = new System.Windows.Forms.Label();
            // 
            // pictureBox_mppt3_start
            // 
            pictureBox_mppt3_start = new System.Windows.Forms.PictureBox();
            // 
            // label_start_mppt3
            // 
            label_start_mppt3 = new System.Windows.Forms.Label();
            // 
            // groupBox_mppt3_step_1
            // 
            groupBox_mppt3_step_1 = new System.Windows.Forms.GroupBox();
            // 
            // label_multi_fg_mppt3_uoc
            // 
            label_multi_fg_mppt3_uoc = new System.Windows.Forms.Label();
            // 
            // label_mppt3_uoc
            // 
            label_mppt3_uoc = new System.Windows.Forms.Label();
            // 
            // label_mppt3_pmpp
            // 
            label_mppt3_pmpp = new System.Windows.Forms.Label();
            // 
            // label_mppt3_uoc_min_max
            // 
            label_mppt3_uoc_min_max = new System.Windows.Forms.Label();
            // 
            // label_mppt3_umpp_V
            // 
            label_mppt3_umpp_V = new System.Windows.Forms.Label();
            // 
            // textBox_mppt3_pmpp
            // 
            textBox_mppt3_pmpp = new System.Windows.Forms.TextBox();
            // 
            // textBox_mppt3_uoc
            // 
            textBox_mppt3_uoc = new System.Windows.Forms.TextBox();
            // 
            // label_mppt3_umpp_min_max
            // 
            label_mppt3_umpp_min_max = new System.Windows.Forms.Label();
            // 
            // label_mppt3_pmpp_min_max
            // 
            label_mppt3_pmpp_min_max = new System.Windows.Forms.Label();
            // 
            // textBox_mppt3_umpp
            // 
            textBox_mppt3_umpp = new System.Windows.Forms.TextBox();
            // 
            // label_mppt3_isc_A
            // 
            label_mppt3_isc_A = new System.Windows.Forms.Label();
            // 
            // label_mppt3_pmpp_W
            // 
            label_mppt3_pmpp_W = new System.Windows.Forms.Label();
            // 
            // label_mppt3_umpp
            // 
            label_mppt3_umpp = new System.Windows.Forms.Label();
            // 
            // label_mppt3_isc_min_max
            // 
            label_mppt3_isc_min_max = new System.Windows.Forms.Label();
            // 
            // label_mppt3_delta_p
            // 
            label_mppt3_delta_p = new System.Windows.Forms.Label();
            // 
            // label_mppt3_interval_range
            // 
            label_mppt3_interval_range = new System.Windows.Forms.Label();
            // 
            // textBox_mppt3_isc
            // 
            textBox_mppt3_isc = new System.Windows.Forms.TextBox();
            // 
            // textBox_mppt3_delta_p
            // 
            textBox_mppt3_delta_p = new System.Windows.Forms.TextBox();
            // 
            // label_mppt3_interval_ms
            // 
            label_mppt3_interval_ms = new System.Windows.Forms.Label();
            // 
            // label_mppt3_isc
            // 
            label_mppt3_isc = new System.Windows.Forms.Label();
            // 
            // label_mppt3_delta_p_range
            // 
            label_mppt3_delta_p_range = new System.Windows.Forms.Label();
            // 
            // textBox_mppt3_interval
            // 
            textBox_mppt3_interval = new System.Windows.Forms.TextBox();
            // 
            // label_mppt3_interval
            // 
            label_mppt3_interval = new System.Windows.Forms.Label();
            // 
            // label_mppt3_delta_p_W
            // 
            label_mppt3_delta_p_W = new System.Windows.Forms.Label();
            // 
            // pictureBox_mppt3
            // 
            pictureBox_mppt3 = new System.Windows.Forms.PictureBox();
            // 
            // tabPage_mppt4
            // 
            tabPage_mppt4 = new System.Windows.Forms.TabPage();
            // 
            // groupBox_mppt4_step_3
            // 
            groupBox_mppt4_step_3 = new System.Windows.Forms.GroupBox();
            // 
            // button_load_mppt4
            // 
            button_load_mppt4 = new System.Windows.Forms.Button();
            // 
            // groupBox_mppt4_step_2
            // 
            groupBox_mppt4_step_2 = new System.Windows.Forms.GroupBox();
            // 
            // label_mppt4_repetition_range
            // 
            label_mppt4_repetition_range = new System.Windows.Forms.Label();
            // 
            // label_mppt4_interval
            // 
            label_mppt4_interval = new System.Windows.Forms.Label();
            // 
            // textBox_mppt4_repetition
            // 
            textBox_mppt4_repetition = new System.Windows.Forms.TextBox();
            // 
            // textBox_mppt4_interval
            // 
            textBox_mppt4_interval = new System.Windows.Forms.TextBox();
            // 
            // label_mppt4_repetition
            // 
            label_mppt4_repetition = new System.Windows.Forms.Label();
            // 
            // label_mppt4_interval_ms
            // 
            label_mppt4_interval_ms = new System.Windows.Forms.Label();
            // 
            // label_mppt4_end_range
            // 
            label_mppt4_end_range = new System.Windows.Forms.Label();
            // 
            // label_mppt4_interval_range
            // 
            label_mppt4_interval_range = new System.Windows.Forms.Label();
            // 
            // textBox_mppt4_end
            // 
            textBox_mppt4_end = new System.Windows.Forms.TextBox();
            // 
            // label_mppt4_start
            // 
            label_mppt4_start = new System.Windows.Forms.Label();
            // 
            // label_mppt4_end
            // 
            label_mppt4_end = new System.Windows.Forms.Label();
            // 
            // textBox_mppt4_start
            // 
            textBox_mppt4_start = new System.Windows.Forms.TextBox();
            // 
            // label_mppt4_start_range
            // 
            label_mppt4_start_range = new System.Windows.Forms.Label();
            // 
            // groupBox_mppt4_step_1
            // 
            groupBox_mppt4_step_1 = new System.Windows.Forms.GroupBox();
            // 
            // labellabel_mppt4_colon
            // 
            labellabel_mppt4_colon = new System.Windows.Forms.Label();
            // 
            // button_mppt4_save_to_file
            // 
            button_mppt4_save_to_file = new System.Windows.Forms.Button();
            // 
            // button_mppt4_load_from_file
            // 
            button_mppt4_load_from_file = new System.Windows.Forms.Button();
            // 
            // numericUpDown_mppt4
            // 
            numericUpDown_mppt4 = new System.Windows.Forms.NumericUpDown();
            // 
            // label_mppt4_voltage_V
            // 
            label_mppt4_voltage_V = new System.Windows.Forms.Label();
            // 
            // button_mppt4_get_device_data
            // 
            button_mppt4_get_device_data = new System.Windows.Forms.Button();
            // 
            // label_mppt4_voltage_U
            // 
            label_mppt4_voltage_U = new System.Windows.Forms.Label();
            // 
            // label_mppt4_voltage_range
            // 
            label_mppt4_voltage_range = new System.Windows.Forms.Label();
            // 
            // textBox_mppt4_voltage
            // 
            textBox_mppt4_voltage = new System.Windows.Forms.TextBox();
            // 
            // groupBox_mppt4_step_4
            // 
            groupBox_mppt4_step_4 = new System.Windows.Forms.GroupBox();
            // 
            // label_mppt4_pmpp_W
            // 
            label_mppt4_pmpp_W = new System.Windows.Forms.Label();
            // 
            // pictureBox_mppt4_start
            // 
            pictureBox_mppt4_start = new System.Windows.Forms.PictureBox();
            // 
            // label_mppt4_umpp_title
            // 
            label_mppt4_umpp_title = new System.Windows.Forms.Label();
            // 
            // button_mppt4_save
            // 
            button_mppt4_save = new System.Windows.Forms.Button();
            // 
            // pictureBox_mppt4_stop
            // 
            pictureBox_mppt4_stop = new System.Windows.Forms.PictureBox();
            // 
            // label_mppt4_umpp
            // 
            label_mppt4_umpp = new System.Windows.Forms.Label();
            // 
            // label_mppt4_impp_A
            // 
            label_mppt4_impp_A = new System.Windows.Forms.Label();
            // 
            // label_mppt4_pmpp_save_result
            // 
            label_mppt4_pmpp_save_result = new System.Windows.Forms.Label();
            // 
            // label_stop_mppt4
            // 
            label_stop_mppt4 = new System.Windows.Forms.Label();
            // 
            // label_mppt4_impp_title
            // 
            label_mppt4_impp_title = new System.Windows.Forms.Label();
            // 
            // label_mppt4_pmpp
            // 
            label_mppt4_pmpp = new System.Windows.Forms.Label();
            // 
            // button_mppt4_show
            // 
            button_mppt4_show = new System.Windows.Forms.Button();
            // 
            // label_mppt4_impp
            // 
            label_mppt4_impp = new System.Windows.Forms.Label();
            // 
            // label_start_mppt4
            // 
            label_start_mppt4 = new System.Windows.Forms.Label();
            // 
            // label_mppt4_pmpp_show_result
            // 
            label_mppt4_pmpp_show_result = new System.Windows.Forms.Label();
            // 
            // label_mppt4_umpp_V
            // 
            label_mppt4_umpp_V = new System.Windows.Forms.Label();
            // 
            // label_mppt4_pmpp_title
            // 
            label_mppt4_pmpp_title = new System.Windows.Forms.Label();
            // 
            // pictureBox_mppt4
            // 
            pictureBox_mppt4 = new System.Windows.Forms.PictureBox();
            // 
            // tabPage_mppt_options
            // 
            tabPage_mppt_options = new System.Windows.Forms.TabPage();
            // 
            // groupBox_mppt_options_part_2
            // 
            groupBox_mppt_options_part_2 = new System.Windows.Forms.GroupBox();
            // 
            // label_mppt_options_delay_logging_ms
            // 
            label_mppt_options_delay_logging_ms = new System.Windows.Forms.Label();
            // 
            // label_mppt_options_delay_logging
            // 
            label_mppt_options_delay_logging = new System.Windows.Forms.Label();
            // 
            // textBox_delay_before_log
            // 
            textBox_delay_before_log = new System.Windows.Forms.TextBox();
            // 
            // checkBox_disable_logging_when_mppt4
            // 
            checkBox_disable_logging_when_mppt4 = new System.Windows.Forms.CheckBox();
            // 
            // buttonl_mppt_options_open_file
            // 
            buttonl_mppt_options_open_file = new System.Windows.Forms.Button();
            // 
            // label_mppt_options_file_path_display
            // 
            label_mppt_options_file_path_display = new System.Windows.Forms.Label();
            // 
            // checkBox_mppt_options_save
            // 
            checkBox_mppt_options_save = new System.Windows.Forms.CheckBox();
            // 
            // label_mppt_options_file_path
            // 
            label_mppt_options_file_path = new System.Windows.Forms.Label();
            // 
            // groupBox_mppt_options_part_1
            // 
            groupBox_mppt_options_part_1 = new System.Windows.Forms.GroupBox();
            // 
            // label_mppt_options_stop_time
            // 
            label_mppt_options_stop_time = new System.Windows.Forms.Label();
            // 
            // checkBox_mppt_options_flow_control_enable
            // 
            checkBox_mppt_options_flow_control_enable = new System.Windows.Forms.CheckBox();
            // 
            // checkBox_enable_night_shift
            // 
            checkBox_enable_night_shift = new System.Windows.Forms.CheckBox();
            // 
            // label_mppt_options_stop_time_m
            // 
            label_mppt_options_stop_time_m = new System.Windows.Forms.Label();
            // 
            // comboBox_mppt_options_mode2
            // 
            comboBox_mppt_options_mode2 = new System.Windows.Forms.ComboBox();
            // 
            // label_mppt_options_mode2
            // 
            label_mppt_options_mode2 = new System.Windows.Forms.Label();
            // 
            // numericUpDown_mppt_options_start_time_hour
            // 
            numericUpDown_mppt_options_start_time_hour = new System.Windows.Forms.NumericUpDown();
            // 
            // comboBox_mppt_options_mode1
            // 
            comboBox_mppt_options_mode1 = new System.Windows.Forms.ComboBox();
            // 
            // label_mppt_options_start_time_h
            // 
            label_mppt_options_start_time_h = new System.Windows.Forms.Label();
            // 
            // label_mppt_options_mode1
            // 
            label_mppt_options_mode1 = new System.Windows.Forms.Label();
            // 
            // label_mppt_options_active_time_mode1
            // 
            label_mppt_options_active_time_mode1 = new System.Windows.Forms.Label();
            // 
            // label_mppt_options_start_time
            // 
            label_mppt_options_start_time = new System.Windows.Forms.Label();
            // 
            // numericUpDown_mppt_options_mode1_hour
            // 
            numericUpDown_mppt_options_mode1_hour = new System.Windows.Forms.NumericUpDown();
            // 
            // numericUpDown_mppt_options_start_time_minute
            // 
            numericUpDown_mppt_options_start_time_minute = new System.Windows.Forms.NumericUpDown();
            // 
            // label_mppt_options_active_time_mode1_m
            // 
            label_mppt_options_active_time_mode1_m = new System.Windows.Forms.Label();
            // 
            // label_mppt_options_active_time_mode1_h
            // 
            label_mppt_options_active_time_mode1_h = new System.Windows.Forms.Label();
            // 
            // numericUpDown_mppt_options_stop_time_minute
            // 
            numericUpDown_mppt_options_stop_time_minute = new System.Windows.Forms.NumericUpDown();
            // 
            // numericUpDown_mppt_options_mode1_minute
            // 
            numericUpDown_mppt_options_mode1_minute = new System.Windows.Forms.NumericUpDown();
            // 
            // numericUpDown_mppt_options_stop_time_hour
            // 
            numericUpDown_mppt_options_stop_time_hour = new System.Windows.Forms.NumericUpDown();
            // 
            // label_mppt_options_stop_time_h
            // 
            label_mppt_options_stop_time_h = new System.Windows.Forms.Label();
            // 
            // label_mppt_options_start_time_m
            // 
            label_mppt_options_start_time_m = new System.Windows.Forms.Label();
            // 
            // tabPage_din_en_50530
            // 
            tabPage_din_en_50530 = new System.Windows.Forms.TabPage();
            // 
            // button_din_en_50530_simulation_show_day_index
            // 
            button_din_en_50530_simulation_show_day_index = new System.Windows.Forms.Button();
            // 
            // groupBox_control
            // 
            groupBox_control = new System.Windows.Forms.GroupBox();
            // 
            // pictureBox_din_en_50530_stop
            // 
            pictureBox_din_en_50530_stop = new System.Windows.Forms.PictureBox();
            // 
            // checkBox_start_stop_efficiency_by_user
            // 
            checkBox_start_stop_efficiency_by_user = new System.Windows.Forms.CheckBox();
            // 
            // pictureBox_din_en_50530_start
            // 
            pictureBox_din_en_50530_start = new System.Windows.Forms.PictureBox();
            // 
            // label_start_din_en_50530
            // 
            label_start_din_en_50530 = new System.Windows.Forms.Label();
            // 
            // label_stop_din_en_50530
            // 
            label_stop_din_en_50530 = new System.Windows.Forms.Label();
            // 
            // groupBox_en50530_result
            // 
            groupBox_en50530_result = new System.Windows.Forms.GroupBox();
            // 
            // panel_en50530_efficiency_time
            // 
            panel_en50530_efficiency_time = new System.Windows.Forms.Panel();
            // 
            // label_50530_efficiency_min
            // 
            label_50530_efficiency_min = new System.Windows.Forms.Label();
            // 
            // label_50530_efficiency_hour
            // 
            label_50530_efficiency_hour = new System.Windows.Forms.Label();
            // 
            // numericUpDown_50530_efficiency_min
            // 
            numericUpDown_50530_efficiency_min = new System.Windows.Forms.NumericUpDown();
            // 
            // numericUpDown_50530_efficiency_hour
            // 
            numericUpDown_50530_efficiency_hour = new System.Windows.Forms.NumericUpDown();
            // 
            // label_50530_efficiency_sec
            // 
            label_50530_efficiency_sec = new System.Windows.Forms.Label();
            // 
            // numericUpDown_50530_efficiency_sec
            // 
            numericUpDown_50530_efficiency_sec = new System.Windows.Forms.NumericUpDown();
            // 
            // button_din_en_50530_start_eff
            // 
            button_din_en_50530_start_eff = new System.Windows.Forms.Button();
            // 
            // label_en50530_efficiency_unit
            // 
            label_en50530_efficiency_unit = new System.Windows.Forms.Label();
            // 
            // label_en50530_efficiency_value
            // 
            label_en50530_efficiency_value = new System.Windows.Forms.Label();
            // 
            // label_en50530_efficiency
            // 
            label_en50530_efficiency = new System.Windows.Forms.Label();
            // 
            // label_en50530_calculate_E_unit
            // 
            label_en50530_calculate_E_unit = new System.Windows.Forms.Label();
            // 
            // label_en50530_calculate_W_unit
            // 
            label_en50530_calculate_W_unit = new System.Windows.Forms.Label();
            // 
            // label_en50530_calculate_A_unit
            // 
            label_en50530_calculate_A_unit = new System.Windows.Forms.Label();
            // 
            // label_en50530_calculate_V_unit
            // 
            label_en50530_calculate_V_unit = new System.Windows.Forms.Label();
            // 
            // label_en50530_measure_E_unit
            // 
            label_en50530_measure_E_unit = new System.Windows.Forms.Label();
            // 
            // label_en50530_measure_W_unit
            // 
            label_en50530_measure_W_unit = new System.Windows.Forms.Label();
            // 
            // label_en50530_measure_A_unit
            // 
            label_en50530_measure_A_unit = new System.Windows.Forms.Label();
            // 
            // label_en50530_measure_V_unit
            // 
            label_en50530_measure_V_unit = new System.Windows.Forms.Label();
            // 
            // label_en50530_calculate_E_value
            // 
            label_en50530_calculate_E_value = new System.Windows.Forms.Label();
            // 
            // label_en50530_calculate_W_value
            // 
            label_en50530_calculate_W_value = new System.Windows.Forms.Label();
            // 
            // label_en50530_calculate_A_value
            // 
            label_en50530_calculate_A_value = new System.Windows.Forms.Label();
            // 
            // label_en50530_calculate_V_value
            // 
            label_en50530_calculate_V_value = new System.Windows.Forms.Label();
            // 
            // label_en50530_measure_E_value
            // 
            label_en50530_measure_E_value = new System.Windows.Forms.Label();
            // 
            // label_en50530_measure_W_value
            // 
            label_en50530_measure_W_value = new System.Windows.Forms.Label();
            // 
            // label_en50530_measure_A_value
            // 
            label_en50530_measure_A_value = new System.Windows.Forms.Label();
            // 
            // label_en50530_measure_V_value
            // 
            label_en50530_measure_V_value = new System.Windows.Forms.Label();
            // 
            // label_en50530_calculate_E
            // 
            label_en50530_calculate_E = new System.Windows.Forms.Label();
            // 
            // label_en50530_calculate_W
            // 
            label_en50530_calculate_W = new System.Windows.Forms.Label();
            // 
            // label_en50530_calculate_A
            // 
            label_en50530_calculate_A = new System.Windows.Forms.Label();
            // 
            // label_en50530_calculate_V
            // 
            label_en50530_calculate_V = new System.Windows.Forms.Label();
            // 
            // label_en50530_measure_E
            // 
            label_en50530_measure_E = new System.Windows.Forms.Label();
            // 
            // label_en50530_measure_W
            // 
            label_en50530_measure_W = new System.Windows.Forms.Label();
            // 
            // label_en50530_measure_A
            // 
            label_en50530_measure_A = new System.Windows.Forms.Label();
            // 
            // label_en50530_measure_V
            // 
            label_en50530_measure_V = new System.Windows.Forms.Label();
            // 
            // button_din_en_50530_show_pv
            // 
            button_din_en_50530_show_pv = new System.Windows.Forms.Button();
            // 
            // groupBox_upload_data
            // 
            groupBox_upload_data = new System.Windows.Forms.GroupBox();
            // 
            // checkBox_din_en_50530_enable_interpolation
            // 
            checkBox_din_en_50530_enable_interpolation = new System.Windows.Forms.CheckBox();
            // 
            // button_din_en_50530_load
            // 
            button_din_en_50530_load = new System.Windows.Forms.Button();
            // 
            // button_din_en_50530_show_vi
            // 
            button_din_en_50530_show_vi = new System.Windows.Forms.Button();
            // 
            // groupBox_technology_mode
            // 
            groupBox_technology_mode = new System.Windows.Forms.GroupBox();
            // 
            // button_en50530_manual
            // 
            button_en50530_manual = new System.Windows.Forms.Button();
            // 
            // comboBox_din_en_50530_technology
            // 
            comboBox_din_en_50530_technology = new System.Windows.Forms.ComboBox();
            // 
            // groupBox_control_setup
            // 
            groupBox_control_setup = new System.Windows.Forms.GroupBox();
            // 
            // label_en50530_elapsed_time_value
            // 
            label_en50530_elapsed_time_value = new System.Windows.Forms.Label();
            // 
            // label_en50530_elapsed_time
            // 
            label_en50530_elapsed_time = new System.Windows.Forms.Label();
            // 
            // label_record_counter_number
            // 
            label_record_counter_number = new System.Windows.Forms.Label();
            // 
            // label_record_counter
            // 
            label_record_counter = new System.Windows.Forms.Label();
            // 
            // label_control_setup_save
            // 
            label_control_setup_save = new System.Windows.Forms.Label();
            // 
            // button_din_en_50530_save
            // 
            button_din_en_50530_save = new System.Windows.Forms.Button();
            // 
            // label_control_setup_show
            // 
            label_control_setup_show = new System.Windows.Forms.Label();
            // 
            // button_din_en_50530_show
            // 
            button_din_en_50530_show = new System.Windows.Forms.Button();
            // 
            // groupBox_simulation_mode
            // 
            groupBox_simulation_mode = new System.Windows.Forms.GroupBox();
            // 
            // panel_din_en_50530_simulation_day_up
            // 
            panel_din_en_50530_simulation_day_up = new System.Windows.Forms.Panel();
            // 
            // checkBox_day_up_time_unit_sec
            // 
            checkBox_day_up_time_unit_sec = new System.Windows.Forms.CheckBox();
            // 
            // textBox_din_en_50530_simulation_day_up_cycle
            // 
            textBox_din_en_50530_simulation_day_up_cycle = new System.Windows.Forms.TextBox();
            // 
            // label_simulation_day_up_cycle
            // 
            label_simulation_day_up_cycle = new System.Windows.Forms.Label();
            // 
            // button_din_en_50530_simulation_day_up_download
            // 
            button_din_en_50530_simulation_day_up_download = new System.Windows.Forms.Button();
            // 
            // textBox_din_en_50530_simulation_day_up_data_upload_size
            // 
            textBox_din_en_50530_simulation_day_up_data_upload_size = new System.Windows.Forms.TextBox();
            // 
            // label_simulation_day_up_index
            // 
            label_simulation_day_up_index = new System.Windows.Forms.Label();
            // 
            // button_din_en_50530_simulation_day_up_save
            // 
            button_din_en_50530_simulation_day_up_save = new System.Windows.Forms.Button();
            // 
            // label_simulation_day_up_W
            // 
            label_simulation_day_up_W = new System.Windows.Forms.Label();
            // 
            // button_din_en_50530_simulation_day_up_open
            // 
            button_din_en_50530_simulation_day_up_open = new System.Windows.Forms.Button();
            // 
            // label_simulation_day_up_V
            // 
            label_simulation_day_up_V = new System.Windows.Forms.Label();
            // 
            // label_simulation_day_up_ms
            // 
            label_simulation_day_up_ms = new System.Windows.Forms.Label();
            // 
            // textBox_din_en_50530_simulation_day_up_time
            // 
            textBox_din_en_50530_simulation_day_up_time = new System.Windows.Forms.TextBox();
            // 
            // textBox_din_en_50530_simulation_day_up_u
            // 
            textBox_din_en_50530_simulation_day_up_u = new System.Windows.Forms.TextBox();
            // 
            // textBox_din_en_50530_simulation_day_up_p
            // 
            textBox_din_en_50530_simulation_day_up_p = new System.Windows.Forms.TextBox();
            // 
            // numericUpDown_din_en_50530_simulation_day_up_index
            // 
            numericUpDown_din_en_50530_simulation_day_up_index = new System.Windows.Forms.NumericUpDown();
            // 
            // panel_din_en_50530_simulation_day_ui
            // 
            panel_din_en_50530_simulation_day_ui = new System.Windows.Forms.Panel();
            // 
            // checkBox_day_ui_time_unit_sec
            // 
            checkBox_day_ui_time_unit_sec = new System.Windows.Forms.CheckBox();
            // 
            // textBox_din_en_50530_simulation_day_ui_cycle
            // 
            textBox_din_en_50530_simulation_day_ui_cycle = new System.Windows.Forms.TextBox();
            // 
            // label_simulation_day_ui_cycle
            // 
            label_simulation_day_ui_cycle = new System.Windows.Forms.Label();
            // 
            // button_din_en_50530_simulation_day_ui_download
            // 
            button_din_en_50530_simulation_day_ui_download = new System.Windows.Forms.Button();
            // 
            // textBox_din_en_50530_simulation_day_ui_data_upload_size
            // 
            textBox_din_en_50530_simulation_day_ui_data_upload_size = new System.Windows.Forms.TextBox();
            // 
            // label_simulation_day_ui_index
            // 
            label_simulation_day_ui_index = new System.Windows.Forms.Label();
            // 
            // button_din_en_50530_simulation_day_ui_save
            // 
            button_din_en_50530_simulation_day_ui_save = new System.Windows.Forms.Button();
            // 
            // label_simulation_day_ui_A
            // 
            label_simulation_day_ui_A = new System.Windows.Forms.Label();
            // 
            // button_din_en_50530_simulation_day_ui_open
            // 
            button_din_en_50530_simulation_day_ui_open = new System.Windows.Forms.Button();
            // 
            // label_simulation_day_ui_V
            // 
            label_simulation_day_ui_V = new System.Windows.Forms.Label();
            // 
            // label_simulation_day_ui_ms
            // 
            label_simulation_day_ui_ms = new System.Windows.Forms.Label();
            // 
            // textBox_din_en_50530_simulation_day_ui_time
            // 
            textBox_din_en_50530_simulation_day_ui_time = new System.Windows.Forms.TextBox();
            // 
            // textBox_din_en_50530_simulation_day_ui_u
            // 
            textBox_din_en_50530_simulation_day_ui_u = new System.Windows.Forms.TextBox();
            // 
            // textBox_din_en_50530_simulation_day_ui_i
            // 
            textBox_din_en_50530_simulation_day_ui_i = new System.Windows.Forms.TextBox();
            // 
            // numericUpDown_din_en_50530_simulation_day_ui_index
            // 
            numericUpDown_din_en_50530_simulation_day_ui_index = new System.Windows.Forms.NumericUpDown();
            // 
            // button_din_en_50530_simulation_apply
            // 
            button_din_en_50530_simulation_apply = new System.Windows.Forms.Button();
            // 
            // button_din_en_50530_simulation_show
            // 
            button_din_en_50530_simulation_show = new System.Windows.Forms.Button();
            // 
            // panel_din_en_50530_simulation_day_et
            // 
            panel_din_en_50530_simulation_day_et = new System.Windows.Forms.Panel();
            // 
            // checkBox_day_et_time_unit_sec
            // 
            checkBox_day_et_time_unit_sec = new System.Windows.Forms.CheckBox();
            // 
            // textBox_din_en_50530_simulation_day_et_cycle
            // 
            textBox_din_en_50530_simulation_day_et_cycle = new System.Windows.Forms.TextBox();
            // 
            // label_simulation_day_et_cycle
            // 
            label_simulation_day_et_cycle = new System.Windows.Forms.Label();
            // 
            // button_din_en_50530_simulation_day_et_download
            // 
            button_din_en_50530_simulation_day_et_download = new System.Windows.Forms.Button();
            // 
            // textBox_din_en_50530_simulation_day_et_data_upload_size
            // 
            textBox_din_en_50530_simulation_day_et_data_upload_size = new System.Windows.Forms.TextBox();
            // 
            // label_simulation_day_et_index
            // 
            label_simulation_day_et_index = new System.Windows.Forms.Label();
            // 
            // label_simulation_day_et_W
            // 
            label_simulation_day_et_W = new System.Windows.Forms.Label();
            // 
            // button_din_en_50530_simulation_day_et_save
            // 
            button_din_en_50530_simulation_day_et_save = new System.Windows.Forms.Button();
            // 
            // label_simulation_day_et_C
            // 
            label_simulation_day_et_C = new System.Windows.Forms.Label();
            // 
            // button_din_en_50530_simulation_day_et_open
            // 
            button_din_en_50530_simulation_day_et_open = new System.Windows.Forms.Button();
            // 
            // label_simulation_day_et_ms
            // 
            label_simulation_day_et_ms = new System.Windows.Forms.Label();
            // 
            // textBox_din_en_50530_simulation_day_et_time
            // 
            textBox_din_en_50530_simulation_day_et_time = new System.Windows.Forms.TextBox();
            // 
            // textBox_din_en_50530_simulation_day_et_e
            // 
            textBox_din_en_50530_simulation_day_et_e = new System.Windows.Forms.TextBox();
            // 
            // textBox_din_en_50530_simulation_day_et_t
            // 
            textBox_din_en_50530_simulation_day_et_t = new System.Windows.Forms.TextBox();
            // 
            // numericUpDown_din_en_50530_simulation_day_et_index
            // 
            numericUpDown_din_en_50530_simulation_day_et_index = new System.Windows.Forms.NumericUpDown();
            // 
            // panel_din_en_50530_simulation_up
            // 
            panel_din_en_50530_simulation_up = new System.Windows.Forms.Panel();
            // 
            // label_simulation_up_pmpp_percent
            // 
            label_simulation_up_pmpp_percent = new System.Windows.Forms.Label();
            // 
            // label_simulation_up_pmpp
            // 
            label_simulation_up_pmpp = new System.Windows.Forms.Label();
            // 
            // label_simulation_up_V
            // 
            label_simulation_up_V = new System.Windows.Forms.Label();
            // 
            // textBox_din_en_50530_simulation_up_umpp
            // 
            textBox_din_en_50530_simulation_up_umpp = new System.Windows.Forms.TextBox();
            // 
            // radioButton_75
            // 
            radioButton_75 = new System.Windows.Forms.RadioButton();
            // 
            // radioButton_50
            // 
            radioButton_50 = new System.Windows.Forms.RadioButton();
            // 
            // radioButton_30
            // 
            radioButton_30 = new System.Windows.Forms.RadioButton();
            // 
            // radioButton_25
            // 
            radioButton_25 = new System.Windows.Forms.RadioButton();
            // 
            // radioButton_20
            // 
            radioButton_20 = new System.Windows.Forms.RadioButton();
            // 
            // radioButton_10
            // 
            radioButton_10 = new System.Windows.Forms.RadioButton();
            // 
            // label1
            // 
            label1 = new System.Windows.Forms.Label();
            // 
            // radioButton_100
            // 
            radioButton_100 = new System.Windows.Forms.RadioButton();
            // 
            // radioButton_5
            // 
            radioButton_5 = new System.Windows.Forms.RadioButton();
            // 
            // label_simulation_up_actual_pmpp_value
            // 
            label_simulation_up_actual_pmpp_value = new System.Windows.Forms.Label();
            // 
            // label_simulation_up_actual_pmpp_unit
            // 
            label_simulation_up_actual_pmpp_unit = new System.Windows.Forms.Label();
            // 
            // textBox_simulation_up_percent
            // 
            textBox_simulation_up_percent = new System.Windows.Forms.TextBox();
            // 
            // label_simulation_up_rated_pmpp_value
            // 
            label_simulation_up_rated_pmpp_value = new System.Windows.Forms.Label();
            // 
            // label_simulation_up_percent_unit
            // 
            label_simulation_up_percent_unit = new System.Windows.Forms.Label();
            // 
            // label_simulation_up_rated_pmpp_unit
            // 
            label_simulation_up_rated_pmpp_unit = new System.Windows.Forms.Label();
            // 
            // label_simulation_up_rated_pmpp
            // 
            label_simulation_up_rated_pmpp = new System.Windows.Forms.Label();
            // 
            // label_simulation_up_percent
            // 
            label_simulation_up_percent = new System.Windows.Forms.Label();
            // 
            // comboBox_din_en_50530_simulation
            // 
            comboBox_din_en_50530_simulation = new System.Windows.Forms.ComboBox();
            // 
            // panel_din_en_50530_simulation_ui
            // 
            panel_din_en_50530_simulation_ui = new System.Windows.Forms.Panel();
            // 
            // label_simulation_A
            // 
            label_simulation_A = new System.Windows.Forms.Label();
            // 
            // label_simulation_V
            // 
            label_simulation_V = new System.Windows.Forms.Label();
            // 
            // label_simulation_Umpp
            // 
            label_simulation_Umpp = new System.Windows.Forms.Label();
            // 
            // label_simulation_Impp
            // 
            label_simulation_Impp = new System.Windows.Forms.Label();
            // 
            // textBox_din_en_50530_simulation_impp
            // 
            textBox_din_en_50530_simulation_impp = new System.Windows.Forms.TextBox();
            // 
            // textBox_din_en_50530_simulation_umpp
            // 
            textBox_din_en_50530_simulation_umpp = new System.Windows.Forms.TextBox();
            // 
            // panel_din_en_50530_simulation_et
            // 
            panel_din_en_50530_simulation_et = new System.Windows.Forms.Panel();
            // 
            // label_simulation_T_unit
            // 
            label_simulation_T_unit = new System.Windows.Forms.Label();
            // 
            // label_simulation_E_unit
            // 
            label_simulation_E_unit = new System.Windows.Forms.Label();
            // 
            // textBox_din_en_50530_simulation_t
            // 
            textBox_din_en_50530_simulation_t = new System.Windows.Forms.TextBox();
            // 
            // textBox_din_en_50530_simulation_e
            // 
            textBox_din_en_50530_simulation_e = new System.Windows.Forms.TextBox();
            // 
            // label_simulation_E
            // 
            label_simulation_E = new System.Windows.Forms.Label();
            // 
            // label_simulation_T
            // 
            label_simulation_T = new System.Windows.Forms.Label();
            // 
            // groupBox_input_mode
            // 
            groupBox_input_mode = new System.Windows.Forms.GroupBox();
            // 
            // panel_din_en_50530_input_ulik
            // 
            panel_din_en_50530_input_ulik = new System.Windows.Forms.Panel();
            // 
            // label_Isc_A
            // 
            label_Isc_A = new System.Windows.Forms.Label();
            // 
            // label_Uoc_V
            // 
            label_Uoc_V = new System.Windows.Forms.Label();
            // 
            // textBox_din_en_50530_input_isc
            // 
            textBox_din_en_50530_input_isc = new System.Windows.Forms.TextBox();
            // 
            // textBox_din_en_50530_input_uoc
            // 
            textBox_din_en_50530_input_uoc = new System.Windows.Forms.TextBox();
            // 
            // label_Uoc
            // 
            label_Uoc = new System.Windows.Forms.Label();
            // 
            // label_Isc
            // 
            label_Isc = new System.Windows.Forms.Label();
            // 
            // panel_din_en_50530_input_mpp_up
            // 
            panel_din_en_50530_input_mpp_up = new System.Windows.Forms.Panel();
            // 
            // label_Pmpp_up_W
            // 
            label_Pmpp_up_W = new System.Windows.Forms.Label();
            // 
            // label_Umpp_up_V
            // 
            label_Umpp_up_V = new System.Windows.Forms.Label();
            // 
            // textBox_din_en_50530_input_pmpp_up
            // 
            textBox_din_en_50530_input_pmpp_up = new System.Windows.Forms.TextBox();
            // 
            // textBox_din_en_50530_input_umpp_up
            // 
            textBox_din_en_50530_input_umpp_up = new System.Windows.Forms.TextBox();
            // 
            // label_Umpp_up
            // 
            label_Umpp_up = new System.Windows.Forms.Label();
            // 
            // label_Pmpp_up
            // 
            label_Pmpp_up = new System.Windows.Forms.Label();
            // 
            // panel_din_en_50530_input_mpp
            // 
            panel_din_en_50530_input_mpp = new System.Windows.Forms.Panel();
            // 
            // label_Impp_A
            // 
            label_Impp_A = new System.Windows.Forms.Label();
            // 
            // label_Umpp_V
            // 
            label_Umpp_V = new System.Windows.Forms.Label();
            // 
            // textBox_din_en_50530_input_impp
            // 
            textBox_din_en_50530_input_impp = new System.Windows.Forms.TextBox();
            // 
            // textBox_din_en_50530_input_umpp
            // 
            textBox_din_en_50530_input_umpp = new System.Windows.Forms.TextBox();
            // 
            // label_Umpp
            // 
            label_Umpp = new System.Windows.Forms.Label();
            // 
            // label_Impp
            // 
            label_Impp = new System.Windows.Forms.Label();
            // 
            // comboBox_din_en_50530_input
            // 
            comboBox_din_en_50530_input = new System.Windows.Forms.ComboBox();
            // 
            // tabPage_sandia
            // 
            tabPage_sandia = new System.Windows.Forms.TabPage();
            // 
            // groupBox_sandia_step4
            // 
            groupBox_sandia_step4 = new System.Windows.Forms.GroupBox();
            // 
            // pictureBox_sandia_stop
            // 
            pictureBox_sandia_stop = new System.Windows.Forms.PictureBox();
            // 
            // pictureBox_sandia_start
            // 
            pictureBox_sandia_start = new System.Windows.Forms.PictureBox();
            // 
            // label_sandia_start
            // 
            label_sandia_start = new System.Windows.Forms.Label();
            // 
            // label_sandia_stop
            // 
            label_sandia_stop = new System.Windows.Forms.Label();
            // 
            // groupBox_sandia_step3
            // 
            groupBox_sandia_step3 = new System.Windows.Forms.GroupBox();
            // 
            // btn_sandia_load
            // 
            btn_sandia_load = new System.Windows.Forms.Button();
            // 
            // groupBox_sandia_step2
            // 
            groupBox_sandia_step2 = new System.Windows.Forms.GroupBox();
            // 
            // label_sandia_show
            // 
            label_sandia_show = new System.Windows.Forms.Label();
            // 
            // label_sandia_save
            // 
            label_sandia_save = new System.Windows.Forms.Label();
            // 
            // btn_sandia_save
            // 
            btn_sandia_save = new System.Windows.Forms.Button();
            // 
            // btn_sandia_show
            // 
            btn_sandia_show = new System.Windows.Forms.Button();
            // 
            // groupBox_sandia_step1
            // 
            groupBox_sandia_step1 = new System.Windows.Forms.GroupBox();
            // 
            // label_sandia_calculate
            // 
            label_sandia_calculate = new System.Windows.Forms.Label();
            // 
            // tabControl_sandia
            // 
            tabControl_sandia = new System.Windows.Forms.TabControl();
            // 
            // tabPage_sandia_basic
            // 
            tabPage_sandia_basic = new System.Windows.Forms.TabPage();
            // 
            // textBox_sandia_ff
            // 
            textBox_sandia_ff = new System.Windows.Forms.TextBox();
            // 
            // label_sandia_umpp
            // 
            label_sandia_umpp = new System.Windows.Forms.Label();
            // 
            // label_sandia_ff
            // 
            label_sandia_ff = new System.Windows.Forms.Label();
            // 
            // label_sandia_umpp_V
            // 
            label_sandia_umpp_V = new System.Windows.Forms.Label();
            // 
            // label_sandia_uoc
            // 
            label_sandia_uoc = new System.Windows.Forms.Label();
            // 
            // textBox_sandia_isc
            // 
            textBox_sandia_isc = new System.Windows.Forms.TextBox();
            // 
            // checkBox_sandia_use_ff
            // 
            checkBox_sandia_use_ff = new System.Windows.Forms.CheckBox();
            // 
            // label_sandia_isc_A
            // 
            label_sandia_isc_A = new System.Windows.Forms.Label();
            // 
            // label_sandia_impp
            // 
            label_sandia_impp = new System.Windows.Forms.Label();
            // 
            // label_sandia_uoc_V
            // 
            label_sandia_uoc_V = new System.Windows.Forms.Label();
            // 
            // textBox_sandia_impp
            // 
            textBox_sandia_impp = new System.Windows.Forms.TextBox();
            // 
            // label_sandia_isc
            // 
            label_sandia_isc = new System.Windows.Forms.Label();
            // 
            // label_sandia_impp_A
            // 
            label_sandia_impp_A = new System.Windows.Forms.Label();
            // 
            // textBox_sandia_uoc
            // 
            textBox_sandia_uoc = new System.Windows.Forms.TextBox();
            // 
            // textBox_sandia_umpp
            // 
            textBox_sandia_umpp = new System.Windows.Forms.TextBox();
            // 
            // tabPage_sandia_advanced
            // 
            tabPage_sandia_advanced = new System.Windows.Forms.TabPage();
            // 
            // button_sandia_advanced_reset
            // 
            button_sandia_advanced_reset = new System.Windows.Forms.Button();
            // 
            // checkBox_sandia_enable_advanced
            // 
            checkBox_sandia_enable_advanced = new System.Windows.Forms.CheckBox();
            // 
            // textBox_sandia_beta
            // 
            textBox_sandia_beta = new System.Windows.Forms.TextBox();
            // 
            // label_sandia_beta
            // 
            label_sandia_beta = new System.Windows.Forms.Label();
            // 
            // label_sandia_irradiance_ref_W
            // 
            label_sandia_irradiance_ref_W = new System.Windows.Forms.Label();
            // 
            // label_sandia_irradiance_ref
            // 
            label_sandia_irradiance_ref = new System.Windows.Forms.Label();
            // 
            // label_sandia_irradiance_W
            // 
            label_sandia_irradiance_W = new System.Windows.Forms.Label();
            // 
            // label_sandia_irradiance
            // 
            label_sandia_irradiance = new System.Windows.Forms.Label();
            // 
            // label_sandia_temperature_ref_C
            // 
            label_sandia_temperature_ref_C = new System.Windows.Forms.Label();
            // 
            // textBox_sandia_irradiance
            // 
            textBox_sandia_irradiance = new System.Windows.Forms.TextBox();
            // 
            // label_sandia_temperature_C
            // 
            label_sandia_temperature_C = new System.Windows.Forms.Label();
            // 
            // label_sandia_temperature
            // 
            label_sandia_temperature = new System.Windows.Forms.Label();
            // 
            // textBox_sandia_temperature_ref
            // 
            textBox_sandia_temperature_ref = new System.Windows.Forms.TextBox();
            // 
            // textBox_sandia_irradiance_ref
            // 
            textBox_sandia_irradiance_ref = new System.Windows.Forms.TextBox();
            // 
            // textBox_sandia_temperature
            // 
            textBox_sandia_temperature = new System.Windows.Forms.TextBox();
            // 
            // label_sandia_temperature_ref
            // 
            label_sandia_temperature_ref = new System.Windows.Forms.Label();
            // 
            // tabPage_sandia_calculated
            // 
            tabPage_sandia_calculated = new System.Windows.Forms.TabPage();
            // 
            // label_sandia_isc_calculated
            // 
            label_sandia_isc_calculated = new System.Windows.Forms.Label();
            // 
            // label_sandia_ff_calculated
            // 
            label_sandia_ff_calculated = new System.Windows.Forms.Label();
            // 
            // label_sandia_ff_calculated_text
            // 
            label_sandia_ff_calculated_text = new System.Windows.Forms.Label();
            // 
            // label_sandia_uoc_calculated
            // 
            label_sandia_uoc_calculated = new System.Windows.Forms.Label();
            // 
            // label_sandia_pmpp_calculated
            // 
            label_sandia_pmpp_calculated = new System.Windows.Forms.Label();
            // 
            // label_sandia_pmpp_calculated_text
            // 
            label_sandia_pmpp_calculated_text = new System.Windows.Forms.Label();
            // 
            // label_sandia_uoc_calculated_text
            // 
            label_sandia_uoc_calculated_text = new System.Windows.Forms.Label();
            // 
            // label_sandia_isc_calculated_A
            // 
            label_sandia_isc_calculated_A = new System.Windows.Forms.Label();
            // 
            // label_sandia_pmpp_calculated_W
            // 
            label_sandia_pmpp_calculated_W = new System.Windows.Forms.Label();
            // 
            // label_sandia_impp_calculated
            // 
            label_sandia_impp_calculated = new System.Windows.Forms.Label();
            // 
            // label_sandia_uoc_calculated_V
            // 
            label_sandia_uoc_calculated_V = new System.Windows.Forms.Label();
            // 
            // label_sandia_umpp_calculated
            // 
            label_sandia_umpp_calculated = new System.Windows.Forms.Label();
            // 
            // label_sandia_umpp_calculated_text
            // 
            label_sandia_umpp_calculated_text = new System.Windows.Forms.Label();
            // 
            // label_sandia_isc_calculated_text
            // 
            label_sandia_isc_calculated_text = new System.Windows.Forms.Label();
            // 
            // label_sandia_umpp_calculated_V
            // 
            label_sandia_umpp_calculated_V = new System.Windows.Forms.Label();
            // 
            // label_sandia_impp_calculated_text
            // 
            label_sandia_impp_calculated_text = new System.Windows.Forms.Label();
            // 
            // label_sandia_impp_calculated_A
            // 
            label_sandia_impp_calculated_A = new System.Windows.Forms.Label();
            // 
            // btn_sandia_calculate
            // 
            btn_sandia_calculate = new System.Windows.Forms.Button();
            // 
            // pictureBox_sandia
            // 
            pictureBox_sandia = new System.Windows.Forms.PictureBox();
            // 
            // tabPage_sas
            // 
            tabPage_sas = new System.Windows.Forms.TabPage();
            // 
            // groupBox_sas_control
            // 
            groupBox_sas_control = new System.Windows.Forms.GroupBox();
            // 
            // button_sas_create_report
            // 
            button_sas_create_report = new System.Windows.Forms.Button();
            // 
            // pictureBox_sas_start
            // 
            pictureBox_sas_start = new System.Windows.Forms.PictureBox();
            // 
            // label_sas_start
            // 
            label_sas_start = new System.Windows.Forms.Label();
            // 
            // label_sas_stop
            // 
            label_sas_stop = new System.Windows.Forms.Label();
            // 
            // pictureBox_sas_stop
            // 
            pictureBox_sas_stop = new System.Windows.Forms.PictureBox();
            // 
            // groupBox_sas_result
            // 
            groupBox_sas_result = new System.Windows.Forms.GroupBox();
            // 
            // label_sas_efficiency_unit
            // 
            label_sas_efficiency_unit = new System.Windows.Forms.Label();
            // 
            // label_sas_efficiency_value
            // 
            label_sas_efficiency_value = new System.Windows.Forms.Label();
            // 
            // label_sas_efficiency
            // 
            label_sas_efficiency = new System.Windows.Forms.Label();
            // 
            // label_sas_calculate_E_unit
            // 
            label_sas_calculate_E_unit = new System.Windows.Forms.Label();
            // 
            // label_sas_calculate_W_unit
            // 
            label_sas_calculate_W_unit = new System.Windows.Forms.Label();
            // 
            // label_sas_calculate_A_unit
            // 
            label_sas_calculate_A_unit = new System.Windows.Forms.Label();
            // 
            // label_sas_calculate_V_unit
            // 
            label_sas_calculate_V_unit = new System.Windows.Forms.Label();
            // 
            // label_sas_measure_E_unit
            // 
            label_sas_measure_E_unit = new System.Windows.Forms.Label();
            // 
            // label_sas_measure_W_unit
            // 
            label_sas_measure_W_unit = new System.Windows.Forms.Label();
            // 
            // label_sas_measure_A_unit
            // 
            label_sas_measure_A_unit = new System.Windows.Forms.Label();
            // 
            // label_sas_measure_V_unit
            // 
            label_sas_measure_V_unit = new System.Windows.Forms.Label();
            // 
            // label_sas_calculate_E_value
            // 
            label_sas_calculate_E_value = new System.Windows.Forms.Label();
            // 
            // label_sas_calculate_W_value
            // 
            label_sas_calculate_W_value = new System.Windows.Forms.Label();
            // 
            // label_sas_calculate_A_value
            // 
            label_sas_calculate_A_value = new System.Windows.Forms.Label();
            // 
            // label_sas_calculate_V_value
            // 
            label_sas_calculate_V_value = new System.Windows.Forms.Label();
            // 
            // label_sas_measure_E_value
            // 
            label_sas_measure_E_value = new System.Windows.Forms.Label();
            // 
            // label_sas_measure_W_value
            // 
            label_sas_measure_W_value = new System.Windows.Forms.Label();
            // 
            // label_sas_measure_A_value
            // 
            label_sas_measure_A_value = new System.Windows.Forms.Label();
            // 
            // label_sas_measure_V_value
            // 
            label_sas_measure_V_value = new System.Windows.Forms.Label();
            // 
            // label_sas_calculate_E
            // 
            label_sas_calculate_E = new System.Windows.Forms.Label();
            // 
            // label_sas_calculate_W
            // 
            label_sas_calculate_W = new System.Windows.Forms.Label();
            // 
            // label_sas_calculate_A
            // 
            label_sas_calculate_A = new System.Windows.Forms.Label();
            // 
            // label_sas_calculate_V
            // 
            label_sas_calculate_V = new System.Windows.Forms.Label();
            // 
            // label_sas_measure_E
            // 
            label_sas_measure_E = new System.Windows.Forms.Label();
            // 
            // label_sas_measure_W
            // 
            label_sas_measure_W = new System.Windows.Forms.Label();
            // 
            // label_sas_measure_A
            // 
            label_sas_measure_A = new System.Windows.Forms.Label();
            // 
            // label_sas_measure_V
            // 
            label_sas_measure_V = new System.Windows.Forms.Label();
            // 
            // groupBox_sas_status
            // 
            groupBox_sas_status = new System.Windows.Forms.GroupBox();
            // 
            // label_sas_status_value
            // 
            label_sas_status_value = new System.Windows.Forms.Label();
            // 
            // label_sas_elapsed_time_value
            // 
            label_sas_elapsed_time_value = new System.Windows.Forms.Label();
            // 
            // label_sas_estimated_time_value
            // 
            label_sas_estimated_time_value = new System.Windows.Forms.Label();
            // 
            // progressBar_sas
            // 
            progressBar_sas = new System.Windows.Forms.ProgressBar();
            // 
            // label_sas_progress
            // 
            label_sas_progress = new System.Windows.Forms.Label();
            // 
            // label_sas_status
            // 
            label_sas_status = new System.Windows.Forms.Label();
            // 
            // label_sas_elapsed_time
            // 
            label_sas_elapsed_time = new System.Windows.Forms.Label();
            // 
            // label_sas_estimated_time
            // 
            label_sas_estimated_time = new System.Windows.Forms.Label();
            // 
            // button_sas_show_efficiency
            // 
            button_sas_show_efficiency = new System.Windows.Forms.Button();
            // 
            // button_sas_show_pv
            // 
            button_sas_show_pv = new System.Windows.Forms.Button();
            // 
            // button_sas_show_vi
            // 
            button_sas_show_vi = new System.Windows.Forms.Button();
            // 
            // comboBox_sas_select_device
            // 
            comboBox_sas_select_device = new System.Windows.Forms.ComboBox();
            // 
            // tabControl_sas
            // 
            tabControl_sas = new System.Windows.Forms.TabControl();
            // 
            // tabPage_sas_static
            // 
            tabPage_sas_static = new System.Windows.Forms.TabPage();
            // 
            // label_sas_static_pmp_unit
            // 
            label_sas_static_pmp_unit = new System.Windows.Forms.Label();
            // 
            // label_sas_static_testing_time_unit
            // 
            label_sas_static_testing_time_unit = new System.Windows.Forms.Label();
            // 
            // textBox_sas_static_testing_time
            // 
            textBox_sas_static_testing_time = new System.Windows.Forms.TextBox();
            // 
            // label_sas_static_testing_time
            // 
            label_sas_static_testing_time = new System.Windows.Forms.Label();
            // 
            // label_sas_static_imp_unit
            // 
            label_sas_static_imp_unit = new System.Windows.Forms.Label();
            // 
            // textBox_sas_static_pmp
            // 
            textBox_sas_static_pmp = new System.Windows.Forms.TextBox();
            // 
            // label_sas_static_pmp
            // 
            label_sas_static_pmp = new System.Windows.Forms.Label();
            // 
            // label_sas_static_setup_time_unit
            // 
            label_sas_static_setup_time_unit = new System.Windows.Forms.Label();
            // 
            // label_sas_static_ump_max_unit
            // 
            label_sas_static_ump_max_unit = new System.Windows.Forms.Label();
            // 
            // label_sas_static_ump_nom_unit
            // 
            label_sas_static_ump_nom_unit = new System.Windows.Forms.Label();
            // 
            // label_sas_static_ump_min_unit
            // 
            label_sas_static_ump_min_unit = new System.Windows.Forms.Label();
            // 
            // button_sas_static_manual
            // 
            button_sas_static_manual = new System.Windows.Forms.Button();
            // 
            // checkBox_sas_static_enable_ump_min
            // 
            checkBox_sas_static_enable_ump_min = new System.Windows.Forms.CheckBox();
            // 
            // checkBox_sas_static_enable_ump_nom
            // 
            checkBox_sas_static_enable_ump_nom = new System.Windows.Forms.CheckBox();
            // 
            // checkBox_sas_static_enable_ump_max
            // 
            checkBox_sas_static_enable_ump_max = new System.Windows.Forms.CheckBox();
            // 
            // textBox_sas_static_ump_min
            // 
            textBox_sas_static_ump_min = new System.Windows.Forms.TextBox();
            // 
            // textBox_sas_static_ump_nom
            // 
            textBox_sas_static_ump_nom = new System.Windows.Forms.TextBox();
            // 
            // textBox_sas_static_ump_max
            // 
            textBox_sas_static_ump_max = new System.Windows.Forms.TextBox();
            // 
            // textBox_sas_static_imp
            // 
            textBox_sas_static_imp = new System.Windows.Forms.TextBox();
            // 
            // textBox_sas_static_setup_time
            // 
            textBox_sas_static_setup_time = new System.Windows.Forms.TextBox();
            // 
            // comboBox_sas_static_pvtech
            // 
            comboBox_sas_static_pvtech = new System.Windows.Forms.ComboBox();
            // 
            // label_sas_static_pvtech
            // 
            label_sas_static_pvtech = new System.Windows.Forms.Label();
            // 
            // label_sas_static_setup_time
            // 
            label_sas_static_setup_time = new System.Windows.Forms.Label();
            // 
            // label_sas_static_ump_min
            // 
            label_sas_static_ump_min = new System.Windows.Forms.Label();
            // 
            // label_sas_static_ump_nom
            // 
            label_sas_static_ump_nom = new System.Windows.Forms.Label();
            // 
            // label_sas_static_ump_max
            // 
            label_sas_static_ump_max = new System.Windows.Forms.Label();
            // 
            // label_sas_static_imp
            // 
            label_sas_static_imp = new System.Windows.Forms.Label();
            // 
            // checkBox_sas_static_select_all_percentage
            // 
            checkBox_sas_static_select_all_percentage = new System.Windows.Forms.CheckBox();
            // 
            // dataGridView_sas_static
            // 
            dataGridView_sas_static = new System.Windows.Forms.DataGridView();
            // 
            // dataGridViewCheckBoxColumn2
            // 
            dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            // 
            // Voltage
            // 
            Voltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // 
            // tabPage_sas_dynamic
            // 
            tabPage_sas_dynamic = new System.Windows.Forms.TabPage();
            // 
            // groupBox74
            // 
            groupBox74 = new System.Windows.Forms.GroupBox();
            // 
            // label12
            // 
            label12 = new System.Windows.Forms.Label();
            // 
            // button_sas_dynamic_upload
            // 
            button_sas_dynamic_upload = new System.Windows.Forms.Button();
            // 
            // label_sas_dynamic_imp_unit
            // 
            label_sas_dynamic_imp_unit = new System.Windows.Forms.Label();
            // 
            // label_sas_dynamic_setup_time_unit
            // 
            label_sas_dynamic_setup_time_unit = new System.Windows.Forms.Label();
            // 
            // label_sas_dynamic_ump_unit
            // 
            label_sas_dynamic_ump_unit = new System.Windows.Forms.Label();
            // 
            // button_sas_dynamic_manual
            // 
            button_sas_dynamic_manual = new System.Windows.Forms.Button();
            // 
            // dataGridView_sas_dynamic
            // 
            dataGridView_sas_dynamic = new System.Windows.Forms.DataGridView();
            // 
            // Column_enable
            // 
            Column_enable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            // 
            // Column_from_to
            // 
            Column_from_to = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // 
            // Column_cycles
            // 
            Column_cycles = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // 
            // Column_ramp_up
            // 
            Column_ramp_up = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // 
            // Column_dwell_high
            // 
            Column_dwell_high = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // 
            // Column_ramp_down
            // 
            Column_ramp_down = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // 
            // Column_dwell_low
            // 
            Column_dwell_low = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // 
            // Column_duration
            // 
            Column_duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // 
            // Column_mppt_efficiency
            // 
            Column_mppt_efficiency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // 
            // Column_measure_energy
            // 
            Column_measure_energy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // 
            // textBox_sas_dynamic_ump
            // 
            textBox_sas_dynamic_ump = new System.Windows.Forms.TextBox();
            // 
            // textBox_sas_dynamic_imp
            // 
            textBox_sas_dynamic_imp = new System.Windows.Forms.TextBox();
            // 
            // textBox_sas_dynamic_setup_time
            // 
            textBox_sas_dynamic_setup_time = new System.Windows.Forms.TextBox();
            // 
            // comboBox_sas_dynamic_pvtech
            // 
            comboBox_sas_dynamic_pvtech = new System.Windows.Forms.ComboBox();
            // 
            // label_sas_dynamic_pvtech
            // 
            label_sas_dynamic_pvtech = new System.Windows.Forms.Label();
            // 
            // label_sas_dynamic_ump
            // 
            label_sas_dynamic_ump = new System.Windows.Forms.Label();
            // 
            // label_sas_dynamic_setup_time
            // 
            label_sas_dynamic_setup_time = new System.Windows.Forms.Label();
            // 
            // label_sas_dynamic_imp
            // 
            label_sas_dynamic_imp = new System.Windows.Forms.Label();
            // 
            // checkBox_sas_dynamic_select_all
            // 
            checkBox_sas_dynamic_select_all = new System.Windows.Forms.CheckBox();
            // 
            // tabPage_sas_options
            // 
            tabPage_sas_options = new System.Windows.Forms.TabPage();
            // 
            // checkBox_sas_static_power_mode
            // 
            checkBox_sas_static_power_mode = new System.Windows.Forms.CheckBox();
            // 
            // checkBox_sas_static_ui_mode
            // 
            checkBox_sas_static_ui_mode = new System.Windows.Forms.CheckBox();
            // 
            // checkBox_sas_same_settings
            // 
            checkBox_sas_same_settings = new System.Windows.Forms.CheckBox();
            // 
            // checkBox_sas_save_raw_data
            // 
            checkBox_sas_save_raw_data = new System.Windows.Forms.CheckBox();
            // 
            // checkBox_sas_stop_on_error
            // 
            checkBox_sas_stop_on_error = new System.Windows.Forms.CheckBox();
            // 
            // tabPage_automotive
            // 
            tabPage_automotive = new System.Windows.Forms.TabPage();
            // 
            // groupBox_auto_step5
            // 
            groupBox_auto_step5 = new System.Windows.Forms.GroupBox();
            // 
            // label_auto_stop
            // 
            label_auto_stop = new System.Windows.Forms.Label();
            // 
            // pictureBox_auto_stop
            // 
            pictureBox_auto_stop = new System.Windows.Forms.PictureBox();
            // 
            // pictureBox_auto_start
            // 
            pictureBox_auto_start = new System.Windows.Forms.PictureBox();
            // 
            // label_auto_start
            // 
            label_auto_start = new System.Windows.Forms.Label();
            // 
            // groupBox_auto_step4
            // 
            groupBox_auto_step4 = new System.Windows.Forms.GroupBox();
            // 
            // button_auto_upload
            // 
            button_auto_upload = new System.Windows.Forms.Button();
            // 
            // groupBox_auto_step3
            // 
            groupBox_auto_step3 = new System.Windows.Forms.GroupBox();
            // 
            // button_auto_show_graph
            // 
            button_auto_show_graph = new System.Windows.Forms.Button();
            // 
            // panel_auto_step3
            // 
            panel_auto_step3 = new System.Windows.Forms.Panel();
            // 
            // textBox_auto_end_seq
            // 
            textBox_auto_end_seq = new System.Windows.Forms.TextBox();
            // 
            // textBox_auto_start_seq
            // 
            textBox_auto_start_seq = new System.Windows.Forms.TextBox();
            // 
            // label_auto_cycles_range
            // 
            label_auto_cycles_range = new System.Windows.Forms.Label();
            // 
            // textBox_auto_cycles
            // 
            textBox_auto_cycles = new System.Windows.Forms.TextBox();
            // 
            // label_auto_cycles
            // 
            label_auto_cycles = new System.Windows.Forms.Label();
            // 
            // label_auto_start_seq
            // 
            label_auto_start_seq = new System.Windows.Forms.Label();
            // 
            // label_auto_end_seq
            // 
            label_auto_end_seq = new System.Windows.Forms.Label();
            // 
            // groupBox_auto_step2
            // 
            groupBox_auto_step2 = new System.Windows.Forms.GroupBox();
            // 
            // button_auto_clear
            // 
            button_auto_clear = new System.Windows.Forms.Button();
            // 
            // button_auto_save
            // 
            button_auto_save = new System.Windows.Forms.Button();
            // 
            // button_auto_open
            // 
            button_auto_open = new System.Windows.Forms.Button();
            // 
            // button_auto_download
            // 
            button_auto_download = new System.Windows.Forms.Button();
            // 
            // panel_auto_step2
            // 
            panel_auto_step2 = new System.Windows.Forms.Panel();
            // 
            // label_auto_time_range
            // 
            label_auto_time_range = new System.Windows.Forms.Label();
            // 
            // label_auto_phase_unit
            // 
            label_auto_phase_unit = new System.Windows.Forms.Label();
            // 
            // label_auto_end_freq_unit
            // 
            label_auto_end_freq_unit = new System.Windows.Forms.Label();
            // 
            // label_auto_start_freq_unit
            // 
            label_auto_start_freq_unit = new System.Windows.Forms.Label();
            // 
            // label_auto_end_dc_unit
            // 
            label_auto_end_dc_unit = new System.Windows.Forms.Label();
            // 
            // label_auto_start_dc_unit
            // 
            label_auto_start_dc_unit = new System.Windows.Forms.Label();
            // 
            // label_auto_end_ac_unit
            // 
            label_auto_end_ac_unit = new System.Windows.Forms.Label();
            // 
            // label_auto_start_ac_unit
            // 
            label_auto_start_ac_unit = new System.Windows.Forms.Label();
            // 
            // label_auto_end_freq_range
            // 
            label_auto_end_freq_range = new System.Windows.Forms.Label();
            // 
            // label_auto_start_dc_range
            // 
            label_auto_start_dc_range = new System.Windows.Forms.Label();
            // 
            // label_auto_end_dc_range
            // 
            label_auto_end_dc_range = new System.Windows.Forms.Label();
            // 
            // label_auto_time_unit
            // 
            label_auto_time_unit = new System.Windows.Forms.Label();
            // 
            // label_auto_time
            // 
            label_auto_time = new System.Windows.Forms.Label();
            // 
            // textBox_auto_time
            // 
            textBox_auto_time = new System.Windows.Forms.TextBox();
            // 
            // label_auto_phase_range
            // 
            label_auto_phase_range = new System.Windows.Forms.Label();
            // 
            // label_auto_phase
            // 
            label_auto_phase = new System.Windows.Forms.Label();
            // 
            // textBox_auto_phase
            // 
            textBox_auto_phase = new System.Windows.Forms.TextBox();
            // 
            // label_auto_start_freq_range
            // 
            label_auto_start_freq_range = new System.Windows.Forms.Label();
            // 
            // label_auto_end_freq
            // 
            label_auto_end_freq = new System.Windows.Forms.Label();
            // 
            // label_auto_start_freq
            // 
            label_auto_start_freq = new System.Windows.Forms.Label();
            // 
            // label_auto_end_dc
            // 
            label_auto_end_dc = new System.Windows.Forms.Label();
            // 
            // label_auto_start_dc
            // 
            label_auto_start_dc = new System.Windows.Forms.Label();
            // 
            // textBox_auto_end_freq
            // 
            textBox_auto_end_freq = new System.Windows.Forms.TextBox();
            // 
            // textBox_auto_start_freq
            // 
            textBox_auto_start_freq = new System.Windows.Forms.TextBox();
            // 
            // textBox_auto_end_dc
            // 
            textBox_auto_end_dc = new System.Windows.Forms.TextBox();
            // 
            // label_auto_start_ac_range
            // 
            label_auto_start_ac_range = new System.Windows.Forms.Label();
            // 
            // label_auto_end_ac_range
            // 
            label_auto_end_ac_range = new System.Windows.Forms.Label();
            // 
            // textBox_auto_start_dc
            // 
            textBox_auto_start_dc = new System.Windows.Forms.TextBox();
            // 
            // textBox_auto_end_ac
            // 
            textBox_auto_end_ac = new System.Windows.Forms.TextBox();
            // 
            // textBox_auto_start_ac
            // 
            textBox_auto_start_ac = new System.Windows.Forms.TextBox();
            // 
            // label_auto_start_ac
            // 
            label_auto_start_ac = new System.Windows.Forms.Label();
            // 
            // label_auto_end_ac
            // 
            label_auto_end_ac = new System.Windows.Forms.Label();
            // 
            // numericUpDown_auto_sequence
            // 
            numericUpDown_auto_sequence = new System.Windows.Forms.NumericUpDown();
            // 
            // label_auto_sequence
            // 
            label_auto_sequence = new System.Windows.Forms.Label();
            // 
            // groupBox_auto_step1
            // 
            groupBox_auto_step1 = new System.Windows.Forms.GroupBox();
            // 
            // button_auto_calculate
            // 
            button_auto_calculate = new System.Windows.Forms.Button();
            // 
            // comboBox_auto_voltage_range
            // 
            comboBox_auto_voltage_range = new System.Windows.Forms.ComboBox();
            // 
            // label_auto_voltage_range
            // 
            label_auto_voltage_range = new System.Windows.Forms.Label();
            // 
            // comboBox_auto_test
            // 
            comboBox_auto_test = new System.Windows.Forms.ComboBox();
            // 
            // label_auto_test
            // 
            label_auto_test = new System.Windows.Forms.Label();
            // 
            // label_auto_mode
            // 
            label_auto_mode = new System.Windows.Forms.Label();
            // 
            // comboBox_auto_mode
            // 
            comboBox_auto_mode = new System.Windows.Forms.ComboBox();
            // 
            // label_func_gen_state
            // 
            label_func_gen_state = new System.Windows.Forms.Label();
            // 
            // panel_header
            // 
            panel_header = new System.Windows.Forms.Panel();
            // 
            // label_graph
            // 
            label_graph = new System.Windows.Forms.Label();
            // 
            // pictureBox_graph
            // 
            pictureBox_graph = new System.Windows.Forms.PictureBox();
            // 
            // labSpec
            // 
            labSpec = new System.Windows.Forms.Label();
            // 
            // labDevice
            // 
            labDevice = new System.Windows.Forms.Label();
            // 
            // panel_preset_psb
            // 
            panel_preset_psb = new System.Windows.Forms.Panel();
            // 
            // panel_preset_resistance_psb
            // 
            panel_preset_resistance_psb = new System.Windows.Forms.Panel();
            // 
            // numericUpDown_preset_resistance_psb_src
            // 
            numericUpDown_preset_resistance_psb_src = new System.Windows.Forms.NumericUpDown();
            // 
            // numericUpDown_preset_resistance_psb_sink
            // 
            numericUpDown_preset_resistance_psb_sink = new System.Windows.Forms.NumericUpDown();
            // 
            // label_set_resistance_psb
            // 
            label_set_resistance_psb = new System.Windows.Forms.Label();
            // 
            // label_set_resistance_psb_sink
            // 
            label_set_resistance_psb_sink = new System.Windows.Forms.Label();
            // 
            // label_Om_preset_psb
            // 
            label_Om_preset_psb = new System.Windows.Forms.Label();
            // 
            // label_Om_preset_psb_sink
            // 
            label_Om_preset_psb_sink = new System.Windows.Forms.Label();
            // 
            // label_Om_actual_psb
            // 
            label_Om_actual_psb = new System.Windows.Forms.Label();
            // 
            // labActualResistance_psb
            // 
            labActualResistance_psb = new System.Windows.Forms.Label();
            // 
            // panel_preset_power_psb
            // 
            panel_preset_power_psb = new System.Windows.Forms.Panel();
            // 
            // numericUpDown_preset_power_psb_source
            // 
            numericUpDown_preset_power_psb_source = new System.Windows.Forms.NumericUpDown();
            // 
            // numericUpDown_preset_power_psb_sink
            // 
            numericUpDown_preset_power_psb_sink = new System.Windows.Forms.NumericUpDown();
            // 
            // label_set_power_psb
            // 
            label_set_power_psb = new System.Windows.Forms.Label();
            // 
            // label_set_power_psb_sink
            // 
            label_set_power_psb_sink = new System.Windows.Forms.Label();
            // 
            // label_W_preset_psb
            // 
            label_W_preset_psb = new System.Windows.Forms.Label();
            // 
            // label_W_preset_psb_sink
            // 
            label_W_preset_psb_sink = new System.Windows.Forms.Label();
            // 
            // label_W_actual_psb
            // 
            label_W_actual_psb = new System.Windows.Forms.Label();
            // 
            // labActualPower_psb
            // 
            labActualPower_psb = new System.Windows.Forms.Label();
            // 
            // panel_preset_current_psb
            // 
            panel_preset_current_psb = new System.Windows.Forms.Panel();
            // 
            // numericUpDown_preset_current_psb_source
            // 
            numericUpDown_preset_current_psb_source = new System.Windows.Forms.NumericUpDown();
            // 
            // numericUpDown_preset_current_psb_sink
            // 
            numericUpDown_preset_current_psb_sink = new System.Windows.Forms.NumericUpDown();
            // 
            // label_set_current_psb
            // 
            label_set_current_psb = new System.Windows.Forms.Label();
            // 
            // label_set_current_psb_sink
            // 
            label_set_current_psb_sink = new System.Windows.Forms.Label();
            // 
            // label_A_preset_psb
            // 
            label_A_preset_psb = new System.Windows.Forms.Label();
            // 
            // label_A_preset_psb_sink
            // 
            label_A_preset_psb_sink = new System.Windows.Forms.Label();
            // 
            // label_A_actual_psb
            // 
            label_A_actual_psb = new System.Windows.Forms.Label();
            // 
            // labActualCurrent_psb
            // 
            labActualCurrent_psb = new System.Windows.Forms.Label();
            // 
            // panel_preset_voltage_psb
            // 
            panel_preset_voltage_psb = new System.Windows.Forms.Panel();
            // 
            // numericUpDown_preset_voltage_psb
            // 
            numericUpDown_preset_voltage_psb = new System.Windows.Forms.NumericUpDown();
            // 
            // label_V_preset_psb
            // 
            label_V_preset_psb = new System.Windows.Forms.Label();
            // 
            // label_V_actual_psb
            // 
            label_V_actual_psb = new System.Windows.Forms.Label();
            // 
            // labActualVoltage_psb
            // 
            labActualVoltage_psb = new System.Windows.Forms.Label();
            // 
            // label_resistance_name_psb
            // 
            label_resistance_name_psb = new System.Windows.Forms.Label();
            // 
            // label_power_name_psb
            // 
            label_power_name_psb = new System.Windows.Forms.Label();
            // 
            // label_current_name_psb
            // 
            label_current_name_psb = new System.Windows.Forms.Label();
            // 
            // label_voltage_name_psb
            // 
            label_voltage_name_psb = new System.Windows.Forms.Label();
            // 
            // panel_preset
            // 
            panel_preset = new System.Windows.Forms.Panel();
            // 
            // panel_resistance
            // 
            panel_resistance = new System.Windows.Forms.Panel();
            // 
            // comboBox_output_select
            // 
            comboBox_output_select = new System.Windows.Forms.ComboBox();
            // 
            // numericUpDown_preset_resistance
            // 
            numericUpDown_preset_resistance = new System.Windows.Forms.NumericUpDown();
            // 
            // label_Om_preset
            // 
            label_Om_preset = new System.Windows.Forms.Label();
            // 
            // label_Om_actual
            // 
            label_Om_actual = new System.Windows.Forms.Label();
            // 
            // labActualResistance
            // 
            labActualResistance = new System.Windows.Forms.Label();
            // 
            // panel_power
            // 
            panel_power = new System.Windows.Forms.Panel();
            // 
            // numericUpDown_preset_power
            // 
            numericUpDown_preset_power = new System.Windows.Forms.NumericUpDown();
            // 
            // label_W_preset
            // 
            label_W_preset = new System.Windows.Forms.Label();
            // 
            // label_W_actual
            // 
            label_W_actual = new System.Windows.Forms.Label();
            // 
            // labActualPower
            // 
            labActualPower = new System.Windows.Forms.Label();
            // 
            // panel_current
            // 
            panel_current = new System.Windows.Forms.Panel();
            // 
            // numericUpDown_preset_current
            // 
            numericUpDown_preset_current = new System.Windows.Forms.NumericUpDown();
            // 
            // label_A_preset
            // 
            label_A_preset = new System.Windows.Forms.Label();
            // 
            // label_A_actual
            // 
            label_A_actual = new System.Windows.Forms.Label();
            // 
            // labActualCurrent
            // 
            labActualCurrent = new System.Windows.Forms.Label();
            // 
            // panel_voltage
            // 
            panel_voltage = new System.Windows.Forms.Panel();
            // 
            // numericUpDown_preset_voltage
            // 
            numericUpDown_preset_voltage = new System.Windows.Forms.NumericUpDown();
            // 
            // label_V_preset
            // 
            label_V_preset = new System.Windows.Forms.Label();
            // 
            // label_V_actual
            // 
            label_V_actual = new System.Windows.Forms.Label();
            // 
            // labActualVoltage
            // 
            labActualVoltage = new System.Windows.Forms.Label();
            // 
            // label_resistance_name
            // 
            label_resistance_name = new System.Windows.Forms.Label();
            // 
            // label_power_name
            // 
            label_power_name = new System.Windows.Forms.Label();
            // 
            // label_current_name
            // 
            label_current_name = new System.Windows.Forms.Label();
            // 
            // label_voltage_name
            // 
            label_voltage_name = new System.Windows.Forms.Label();
            // 
            // panel_status
            // 
            panel_status = new System.Windows.Forms.Panel();
            // 
            // label_ms_mode_name
            // 
            label_ms_mode_name = new System.Windows.Forms.Label();
            // 
            // label_MS_Mode
            // 
            label_MS_Mode = new System.Windows.Forms.Label();
            // 
            // label_op_mode_name
            // 
            label_op_mode_name = new System.Windows.Forms.Label();
            // 
            // label_OP_Mode
            // 
            label_OP_Mode = new System.Windows.Forms.Label();
            // 
            // label_Error
            // 
            label_Error = new System.Windows.Forms.Label();
            // 
            // label_mode_name
            // 
            label_mode_name = new System.Windows.Forms.Label();
            // 
            // label_Access
            // 
            label_Access = new System.Windows.Forms.Label();
            // 
            // label_access_name
            // 
            label_access_name = new System.Windows.Forms.Label();
            // 
            // label_Mode
            // 
            label_Mode = new System.Windows.Forms.Label();
            // 
            // label_alarm_name
            // 
            label_alarm_name = new System.Windows.Forms.Label();
            // 
            // panel_protection
            // 
            panel_protection = new System.Windows.Forms.Panel();
            // 
            // label_V_ovp
            // 
            label_V_ovp = new System.Windows.Forms.Label();
            // 
            // label_A_ocp
            // 
            label_A_ocp = new System.Windows.Forms.Label();
            // 
            // label_W_opp
            // 
            label_W_opp = new System.Windows.Forms.Label();
            // 
            // textBox_OPP
            // 
            textBox_OPP = new System.Windows.Forms.TextBox();
            // 
            // label_opp
            // 
            label_opp = new System.Windows.Forms.Label();
            // 
            // textBox_OCP
            // 
            textBox_OCP = new System.Windows.Forms.TextBox();
            // 
            // label_ocp
            // 
            label_ocp = new System.Windows.Forms.Label();
            // 
            // textBox_OVP
            // 
            textBox_OVP = new System.Windows.Forms.TextBox();
            // 
            // label_ovp
            // 
            label_ovp = new System.Windows.Forms.Label();
            // 
            // button_OnOff
            // 
            button_OnOff = new System.Windows.Forms.Button();
            // 
            // button_remote
            // 
            button_remote = new System.Windows.Forms.Button();
            // 
            // panel_group
            // 
            panel_group = new System.Windows.Forms.Panel();
            // 
            // textBox_group4
            // 
            textBox_group4 = new System.Windows.Forms.TextBox();
            // 
            // textBox_group3
            // 
            textBox_group3 = new System.Windows.Forms.TextBox();
            // 
            // textBox_group2
            // 
            textBox_group2 = new System.Windows.Forms.TextBox();
            // 
            // button_group4
            // 
            button_group4 = new System.Windows.Forms.Button();
            // 
            // textBox_group1
            // 
            textBox_group1 = new System.Windows.Forms.TextBox();
            // 
            // button_reset
            // 
            button_reset = new System.Windows.Forms.Button();
            // 
            // button_group3
            // 
            button_group3 = new System.Windows.Forms.Button();
            // 
            // button_group2
            // 
            button_group2 = new System.Windows.Forms.Button();
            // 
            // button_group1
            // 
            button_group1 = new System.Windows.Forms.Button();
            // 
            // label_group_select
            // 
            label_group_select = new System.Windows.Forms.Label();
            // 
            // panel_config
            // 
            panel_config = new System.Windows.Forms.Panel();
            // 
            // checkBox_load_config
            // 
            checkBox_load_config = new System.Windows.Forms.CheckBox();
            // 
            // button_config_load
            // 
            button_config_load = new System.Windows.Forms.Button();
            // 
            // button_config_save
            // 
            button_config_save = new System.Windows.Forms.Button();
            // 
            // label_configuration
            // 
            label_configuration = new System.Windows.Forms.Label();
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            // 
            // pictureBox_on_green
            // 
            pictureBox_on_green = new System.Windows.Forms.PictureBox();
            // 
            // pictureBox_off_red
            // 
            pictureBox_off_red = new System.Windows.Forms.PictureBox();
            // 
            // saveFileDialog_save_config
            // 
            saveFileDialog_save_config = new System.Windows.Forms.SaveFileDialog();
            // 
            // openFileDialog_load_config
            // 
            openFileDialog_load_config = new System.Windows.Forms.OpenFileDialog();
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            // 
            // openFileDialog_seq
            // 
            openFileDialog_seq = new System.Windows.Forms.OpenFileDialog();
            // 
            // saveFileDialog_log
            // 
            saveFileDialog_log = new System.Windows.Forms.SaveFileDialog();
            // 
            // openFileDialog_log
            // 
            openFileDialog_log = new System.Windows.Forms.OpenFileDialog();
            // 
            // folderBrowserDialog_log
            // 
            folderBrowserDialog_log = new System.Windows.Forms.FolderBrowserDialog();
            // 
            // saveFileDialog_arbitrary
            // 
            saveFileDialog_arbitrary = new System.Windows.Forms.SaveFileDialog();
            // 
            // openFileDialog_arbitrary
            // 
            openFileDialog_arbitrary = new System.Windows.Forms.OpenFileDialog();
            // 
            // backgroundWorker1
            // 
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            // 
            // openFileDialog_user_file
            // 
            openFileDialog_user_file = new System.Windows.Forms.OpenFileDialog();
            // 
            // saveFileDialog_user_file
            // 
            saveFileDialog_user_file = new System.Windows.Forms.SaveFileDialog();
            // 
            // panel_protection_psb
            // 
            panel_protection_psb = new System.Windows.Forms.Panel();
            // 
            // label_A_ocp_psb
            // 
            label_A_ocp_psb = new System.Windows.Forms.Label();
            // 
            // label_W_opp_psb
            // 
            label_W_opp_psb = new System.Windows.Forms.Label();
            // 
            // textBox_OPP_psb
            // 
            textBox_OPP_psb = new System.Windows.Forms.TextBox();
            // 
            // label_opp_psb
            // 
            label_opp_psb = new System.Windows.Forms.Label();
            // 
            // textBox_OCP_psb
            // 
            textBox_OCP_psb = new System.Windows.Forms.TextBox();
            // 
            // label_ocp_psb
            // 
            label_ocp_psb = new System.Windows.Forms.Label();
            // 
            // label_V_ovp_psb
            // 
            label_V_ovp_psb = new System.Windows.Forms.Label();
            // 
            // label_A_ocp_psb_sink
            // 
            label_A_ocp_psb_sink = new System.Windows.Forms.Label();
            // 
            // label_W_opp_psb_sink
            // 
            label_W_opp_psb_sink = new System.Windows.Forms.Label();
            // 
            // textBox_OPP_psb_sink
            // 
            textBox_OPP_psb_sink = new System.Windows.Forms.TextBox();
            // 
            // label_opp_psb_sink
            // 
            label_opp_psb_sink = new System.Windows.Forms.Label();
            // 
            // textBox_OCP_psb_sink
            // 
            textBox_OCP_psb_sink = new System.Windows.Forms.TextBox();
            // 
            // label_ocp_psb_sink
            // 
            label_ocp_psb_sink = new System.Windows.Forms.Label();
            // 
            // textBox_OVP_psb
            // 
            textBox_OVP_psb = new System.Windows.Forms.TextBox();
            // 
            // label_ovp_psb
            // 
            label_ovp_psb = new System.Windows.Forms.Label();
            // 
            // toolTip_number_of_index_upload
            // 
            toolTip_number_of_index_upload = new System.Windows.Forms.ToolTip(components);
            // 
            // toolTip_sas_select_device
            // 
            toolTip_sas_select_device = new System.Windows.Forms.ToolTip(components);
            tabControl_multi.SuspendLayout();
            tabPage_Devices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridView_multi)).BeginInit();
            tabPage_Commands.SuspendLayout();
            panel_send_command.SuspendLayout();
            tabLog.SuspendLayout();
            ASCII.SuspendLayout();
            Hex.SuspendLayout();
            Tab_USB.SuspendLayout();
            tabPage_SCPI.SuspendLayout();
            tabPage_MOD.SuspendLayout();
            tabControl_cmd.SuspendLayout();
            tabPage6.SuspendLayout();
            tabPage_custom_cmd.SuspendLayout();
            tabPage_UserFile.SuspendLayout();
            groupBox_script_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_user_file_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_user_file_next)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_user_file_pause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_user_file_stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_user_file_delay)).BeginInit();
            groupBox_file.SuspendLayout();
            tabPage_Sequencing.SuspendLayout();
            panel_seq_options.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_repeat)).BeginInit();
            panel_sequence_row_psb.SuspendLayout();
            panel_sequence_row.SuspendLayout();
            tabPage_Logging.SuspendLayout();
            panel_log_options.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_hour)).BeginInit();
            groupBox_file_mode.SuspendLayout();
            groupBox_file_action.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_ms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_sec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_min)).BeginInit();
            tabPage_FG.SuspendLayout();
            tabControl_FG.SuspendLayout();
            tabPage_sine.SuspendLayout();
            groupBox_sin_step_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_sin_stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_sin_start)).BeginInit();
            groupBox_sin_step_4.SuspendLayout();
            groupBox_sin_step_3.SuspendLayout();
            groupBox_sin_step_2.SuspendLayout();
            panel_sine_step2.SuspendLayout();
            groupBox_sin_step_1.SuspendLayout();
            panel_sine_step_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_sine)).BeginInit();
            tabPage_triangle.SuspendLayout();
            groupBox_triangle_step_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_triangle_stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_triangle_start)).BeginInit();
            groupBox_triangle_step_4.SuspendLayout();
            groupBox_triangle_step_3.SuspendLayout();
            groupBox_triangle_step_2.SuspendLayout();
            panel_triangle_step_2.SuspendLayout();
            groupBox_triangle_step_1.SuspendLayout();
            panel_triangle_step_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_triangle)).BeginInit();
            tabPage_rectangle.SuspendLayout();
            groupBox_rectangle_step_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_rectangle_stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_rectangle_start)).BeginInit();
            groupBox_rectangle_step_4.SuspendLayout();
            groupBox_rectangle_step_3.SuspendLayout();
            groupBox_rectangle_step_2.SuspendLayout();
            panel_rectangle_step_2.SuspendLayout();
            groupBox_rectangle_step_1.SuspendLayout();
            panel_rectangle_step_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_rectangle)).BeginInit();
            tabPage_trapezoid.SuspendLayout();
            groupBox_trapezoid_step_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_trapezoid_stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_trapezoid_start)).BeginInit();
            groupBox_trapezoid_step_4.SuspendLayout();
            groupBox_trapezoid_step_3.SuspendLayout();
            groupBox_trapezoid_step_2.SuspendLayout();
            panel_trapezoid_step_2.SuspendLayout();
            groupBox_trapezoid_step_1.SuspendLayout();
            panel_trapezoid_step_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_trapezoid)).BeginInit();
            tabPage_din40839.SuspendLayout();
            groupBox_din_step_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_din_stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_din_start)).BeginInit();
            groupBox_din_step_4.SuspendLayout();
            groupBox_din_step_3.SuspendLayout();
            panel_din_step_3.SuspendLayout();
            groupBox_din_step_2.SuspendLayout();
            panel_din_step_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_din_sequence)).BeginInit();
            groupBox_din_step_1.SuspendLayout();
            panel_din_step_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_din)).BeginInit();
            tabPage_arbitrary.SuspendLayout();
            groupBox_arbitrary_step_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_arbitrary_stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_arbitrary_start)).BeginInit();
            groupBox_arbitrary_step_4.SuspendLayout();
            groupBox_arbitrary_step_3.SuspendLayout();
            panel_arbitrary_step_3.SuspendLayout();
            groupBox_arbitrary_step_2.SuspendLayout();
            panel_arbitrary_step_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_arbitrary_sequence)).BeginInit();
            groupBox_arbitrary_step_1.SuspendLayout();
            panel_arbitrary_step_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_arbitrary)).BeginInit();
            tabPage_ramp.SuspendLayout();
            groupBox_ramp_step_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_ramp_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_ramp_stop)).BeginInit();
            groupBox_ramp_step_4.SuspendLayout();
            groupBox_ramp_step_3.SuspendLayout();
            groupBox_ramp_step_2.SuspendLayout();
            panel_ramp_step_2.SuspendLayout();
            groupBox_ramp_step_1.SuspendLayout();
            panel_ramp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_ramp)).BeginInit();
            tabPage_xyTable.SuspendLayout();
            groupBox_xyTable_step_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_xyTable_stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_xyTable_start)).BeginInit();
            groupBox_xyTable_step_4.SuspendLayout();
            groupBox_xyTable_step_3.SuspendLayout();
            groupBox_xyTable_step_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridView_xyTable)).BeginInit();
            groupBox_xyTable_step_1.SuspendLayout();
            panel_iu_source_sink.SuspendLayout();
            panel_ui_table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_xyTable)).BeginInit();
            tabPage_pvTable.SuspendLayout();
            groupBox_pvTable_step_4.SuspendLayout();
            panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_pvTable_irradiance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_pvTable_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_pvTable_stop)).BeginInit();
            groupBox_pvTable_step_3.SuspendLayout();
            groupBox_pvTable_step_2.SuspendLayout();
            groupBox_pvTable_step_1.SuspendLayout();
            panel_pv_table_step_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_pvTable)).BeginInit();
            tabPage_fcTable.SuspendLayout();
            groupBox_fcTable_step_4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_fcTable_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_fcTable_stop)).BeginInit();
            groupBox_fcTable_step_3.SuspendLayout();
            groupBox_fcTable_step_2.SuspendLayout();
            groupBox_fcTable_step_1.SuspendLayout();
            panel_fcTable_step_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_fcTable)).BeginInit();
            tabPage_battery.SuspendLayout();
            tabControl_battery.SuspendLayout();
            tabPage_battery_static_discharge.SuspendLayout();
            groupBox_bat_static_step4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_bat_static_pause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_bat_static_stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_bat_static_start)).BeginInit();
            groupBox_bat_static_step3.SuspendLayout();
            panel_bat_static_discharge_step3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_bat_static_sec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_bat_static_hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_bat_static_min)).BeginInit();
            groupBox_bat_static_step2.SuspendLayout();
            groupBox_bat_static_step1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_bat_static_discharge)).BeginInit();
            tabPage_battery_dynamic_discharge.SuspendLayout();
            groupBox_bat_dynamic_step4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_bat_dynamic_pause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_bat_dynamic_stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_bat_dynamic_start)).BeginInit();
            groupBox_bat_dynamic_step3.SuspendLayout();
            panel_bat_dynamic_discharge_step3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_bat_dynamic_sec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_bat_dynamic_hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_bat_dynamic_min)).BeginInit();
            groupBox_bat_dynamic_step2.SuspendLayout();
            groupBox_bat_dynamic_step1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_bat_dynamic_discharge)).BeginInit();
            tabPage_battery_static_charge.SuspendLayout();
            groupBox_bat_static_charge_step4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_bat_static_charge_pause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_bat_static_charge_stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_bat_static_charge_start)).BeginInit();
            groupBox_bat_static_charge_step3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_bat_static_charge_sec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_bat_static_charge_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_bat_static_charge_hour)).BeginInit();
            groupBox_bat_static_charge_step2.SuspendLayout();
            groupBox_bat_static_charge_step1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_bat_static_charge)).BeginInit();
        }
    }
}
