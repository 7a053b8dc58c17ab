/*
 * Creates the form's controls, suspends their layout, then configures the sine tab from resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Easy_Power {
    public partial class FunctionGen : Form
    {
        private void InitializeComponentPart2()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FunctionGen));
            this.textBox_din_en_50530_simulation_day_ui_cycle = new global::System.Windows.Forms.TextBox();
            this.label_simulation_day_ui_cycle = new global::System.Windows.Forms.Label();
            this.button_din_en_50530_simulation_day_ui_download = new global::System.Windows.Forms.Button();
            this.textBox_din_en_50530_simulation_day_ui_data_upload_size = new global::System.Windows.Forms.TextBox();
            this.label_simulation_day_ui_index = new global::System.Windows.Forms.Label();
            this.button_din_en_50530_simulation_day_ui_save = new global::System.Windows.Forms.Button();
            this.label_simulation_day_ui_A = new global::System.Windows.Forms.Label();
            this.button_din_en_50530_simulation_day_ui_open = new global::System.Windows.Forms.Button();
            this.label_simulation_day_ui_V = new global::System.Windows.Forms.Label();
            this.label_simulation_day_ui_ms = new global::System.Windows.Forms.Label();
            this.textBox_din_en_50530_simulation_day_ui_time = new global::System.Windows.Forms.TextBox();
            this.textBox_din_en_50530_simulation_day_ui_u = new global::System.Windows.Forms.TextBox();
            this.textBox_din_en_50530_simulation_day_ui_i = new global::System.Windows.Forms.TextBox();
            this.numericUpDown_din_en_50530_simulation_day_ui_index = new global::System.Windows.Forms.NumericUpDown();
            this.button_din_en_50530_simulation_show = new global::System.Windows.Forms.Button();
            this.panel_din_en_50530_simulation_day_et = new global::System.Windows.Forms.Panel();
            this.checkBox_day_et_time_unit_sec = new global::System.Windows.Forms.CheckBox();
            this.textBox_din_en_50530_simulation_day_et_cycle = new global::System.Windows.Forms.TextBox();
            this.label_simulation_day_et_cycle = new global::System.Windows.Forms.Label();
            this.button_din_en_50530_simulation_day_et_download = new global::System.Windows.Forms.Button();
            this.textBox_din_en_50530_simulation_day_et_data_upload_size = new global::System.Windows.Forms.TextBox();
            this.label_simulation_day_et_index = new global::System.Windows.Forms.Label();
            this.label_simulation_day_et_W = new global::System.Windows.Forms.Label();
            this.button_din_en_50530_simulation_day_et_save = new global::System.Windows.Forms.Button();
            this.label_simulation_day_et_C = new global::System.Windows.Forms.Label();
            this.button_din_en_50530_simulation_day_et_open = new global::System.Windows.Forms.Button();
            this.label_simulation_day_et_ms = new global::System.Windows.Forms.Label();
            this.textBox_din_en_50530_simulation_day_et_time = new global::System.Windows.Forms.TextBox();
            this.textBox_din_en_50530_simulation_day_et_e = new global::System.Windows.Forms.TextBox();
            this.textBox_din_en_50530_simulation_day_et_t = new global::System.Windows.Forms.TextBox();
            this.numericUpDown_din_en_50530_simulation_day_et_index = new global::System.Windows.Forms.NumericUpDown();
            this.comboBox_din_en_50530_simulation = new global::System.Windows.Forms.ComboBox();
            this.panel_din_en_50530_simulation_day_up = new global::System.Windows.Forms.Panel();
            this.checkBox_day_up_time_unit_sec = new global::System.Windows.Forms.CheckBox();
            this.textBox_din_en_50530_simulation_day_up_cycle = new global::System.Windows.Forms.TextBox();
            this.label_simulation_day_up_cycle = new global::System.Windows.Forms.Label();
            this.button_din_en_50530_simulation_day_up_download = new global::System.Windows.Forms.Button();
            this.textBox_din_en_50530_simulation_day_up_data_upload_size = new global::System.Windows.Forms.TextBox();
            this.label_simulation_day_up_index = new global::System.Windows.Forms.Label();
            this.button_din_en_50530_simulation_day_up_save = new global::System.Windows.Forms.Button();
            this.label_simulation_day_up_W = new global::System.Windows.Forms.Label();
            this.button_din_en_50530_simulation_day_up_open = new global::System.Windows.Forms.Button();
            this.label_simulation_day_up_V = new global::System.Windows.Forms.Label();
            this.label_simulation_day_up_ms = new global::System.Windows.Forms.Label();
            this.textBox_din_en_50530_simulation_day_up_time = new global::System.Windows.Forms.TextBox();
            this.textBox_din_en_50530_simulation_day_up_u = new global::System.Windows.Forms.TextBox();
            this.textBox_din_en_50530_simulation_day_up_p = new global::System.Windows.Forms.TextBox();
            this.numericUpDown_din_en_50530_simulation_day_up_index = new global::System.Windows.Forms.NumericUpDown();
            this.panel_din_en_50530_simulation_up = new global::System.Windows.Forms.Panel();
            this.label_simulation_up_pmpp_percent = new global::System.Windows.Forms.Label();
            this.label_simulation_up_pmpp = new global::System.Windows.Forms.Label();
            this.label_simulation_up_V = new global::System.Windows.Forms.Label();
            this.radioButton_75 = new global::System.Windows.Forms.RadioButton();
            this.textBox_din_en_50530_simulation_up_umpp = new global::System.Windows.Forms.TextBox();
            this.radioButton_50 = new global::System.Windows.Forms.RadioButton();
            this.radioButton_30 = new global::System.Windows.Forms.RadioButton();
            this.radioButton_25 = new global::System.Windows.Forms.RadioButton();
            this.radioButton_20 = new global::System.Windows.Forms.RadioButton();
            this.radioButton_10 = new global::System.Windows.Forms.RadioButton();
            this.label1 = new global::System.Windows.Forms.Label();
            this.radioButton_100 = new global::System.Windows.Forms.RadioButton();
            this.radioButton_5 = new global::System.Windows.Forms.RadioButton();
            this.label_simulation_up_actual_pmpp_value = new global::System.Windows.Forms.Label();
            this.label_simulation_up_actual_pmpp_unit = new global::System.Windows.Forms.Label();
            this.textBox_simulation_up_percent = new global::System.Windows.Forms.TextBox();
            this.label_simulation_up_rated_pmpp_value = new global::System.Windows.Forms.Label();
            this.label_simulation_up_percent_unit = new global::System.Windows.Forms.Label();
            this.label_simulation_up_rated_pmpp_unit = new global::System.Windows.Forms.Label();
            this.label_simulation_up_rated_pmpp = new global::System.Windows.Forms.Label();
            this.label_simulation_up_percent = new global::System.Windows.Forms.Label();
            this.panel_din_en_50530_simulation_et = new global::System.Windows.Forms.Panel();
            this.label_simulation_T_unit = new global::System.Windows.Forms.Label();
            this.label_simulation_E_unit = new global::System.Windows.Forms.Label();
            this.textBox_din_en_50530_simulation_t = new global::System.Windows.Forms.TextBox();
            this.textBox_din_en_50530_simulation_e = new global::System.Windows.Forms.TextBox();
            this.label_simulation_E = new global::System.Windows.Forms.Label();
            this.label_simulation_T = new global::System.Windows.Forms.Label();
            this.panel_din_en_50530_simulation_ui = new global::System.Windows.Forms.Panel();
            this.label_simulation_A = new global::System.Windows.Forms.Label();
            this.label_simulation_V = new global::System.Windows.Forms.Label();
            this.label_simulation_Umpp = new global::System.Windows.Forms.Label();
            this.label_simulation_Impp = new global::System.Windows.Forms.Label();
            this.textBox_din_en_50530_simulation_impp = new global::System.Windows.Forms.TextBox();
            this.textBox_din_en_50530_simulation_umpp = new global::System.Windows.Forms.TextBox();
            this.groupBox_din_en_step2 = new global::System.Windows.Forms.GroupBox();
            this.panel_din_en_50530_input_mpp = new global::System.Windows.Forms.Panel();
            this.label_Impp_A = new global::System.Windows.Forms.Label();
            this.label_Umpp_V = new global::System.Windows.Forms.Label();
            this.textBox_din_en_50530_input_impp = new global::System.Windows.Forms.TextBox();
            this.textBox_din_en_50530_input_umpp = new global::System.Windows.Forms.TextBox();
            this.label_Umpp = new global::System.Windows.Forms.Label();
            this.label_Impp = new global::System.Windows.Forms.Label();
            this.panel_din_en_50530_input_mpp_up = new global::System.Windows.Forms.Panel();
            this.label_Pmpp_up_W = new global::System.Windows.Forms.Label();
            this.label_Umpp_up_V = new global::System.Windows.Forms.Label();
            this.textBox_din_en_50530_input_pmpp_up = new global::System.Windows.Forms.TextBox();
            this.textBox_din_en_50530_input_umpp_up = new global::System.Windows.Forms.TextBox();
            this.label_Umpp_up = new global::System.Windows.Forms.Label();
            this.label_Pmpp_up = new global::System.Windows.Forms.Label();
            this.comboBox_din_en_50530_input = new global::System.Windows.Forms.ComboBox();
            this.panel_din_en_50530_input_ulik = new global::System.Windows.Forms.Panel();
            this.label_Isc_A = new global::System.Windows.Forms.Label();
            this.label_Uoc_V = new global::System.Windows.Forms.Label();
            this.textBox_din_en_50530_input_isc = new global::System.Windows.Forms.TextBox();
            this.textBox_din_en_50530_input_uoc = new global::System.Windows.Forms.TextBox();
            this.label_Uoc = new global::System.Windows.Forms.Label();
            this.label_Isc = new global::System.Windows.Forms.Label();
            this.groupBox_din_en_step1 = new global::System.Windows.Forms.GroupBox();
            this.button_en50530_manual = new global::System.Windows.Forms.Button();
            this.comboBox_din_en_50530_technology = new global::System.Windows.Forms.ComboBox();
            this.tabPage_sandia = new global::System.Windows.Forms.TabPage();
            this.groupBox_sandia_step4 = new global::System.Windows.Forms.GroupBox();
            this.pictureBox_sandia_stop = new global::System.Windows.Forms.PictureBox();
            this.pictureBox_sandia_start = new global::System.Windows.Forms.PictureBox();
            this.label_sandia_start = new global::System.Windows.Forms.Label();
            this.label_sandia_stop = new global::System.Windows.Forms.Label();
            this.groupBox_sandia_step3 = new global::System.Windows.Forms.GroupBox();
            this.btn_sandia_load = new global::System.Windows.Forms.Button();
            this.groupBox_sandia_step2 = new global::System.Windows.Forms.GroupBox();
            this.label_sandia_show = new global::System.Windows.Forms.Label();
            this.label_sandia_save = new global::System.Windows.Forms.Label();
            this.btn_sandia_save = new global::System.Windows.Forms.Button();
            this.btn_sandia_show = new global::System.Windows.Forms.Button();
            this.groupBox_sandia_step1 = new global::System.Windows.Forms.GroupBox();
            this.label_sandia_calculate = new global::System.Windows.Forms.Label();
            this.tabControl_sandia = new global::System.Windows.Forms.TabControl();
            this.tabPage_sandia_basic = new global::System.Windows.Forms.TabPage();
            this.textBox_sandia_ff = new global::System.Windows.Forms.TextBox();
            this.label_sandia_umpp = new global::System.Windows.Forms.Label();
            this.label_sandia_ff = new global::System.Windows.Forms.Label();
            this.label_sandia_umpp_V = new global::System.Windows.Forms.Label();
            this.label_sandia_uoc = new global::System.Windows.Forms.Label();
            this.textBox_sandia_isc = new global::System.Windows.Forms.TextBox();
            this.checkBox_sandia_use_ff = new global::System.Windows.Forms.CheckBox();
            this.label_sandia_isc_A = new global::System.Windows.Forms.Label();
            this.label_sandia_impp = new global::System.Windows.Forms.Label();
            this.label_sandia_uoc_V = new global::System.Windows.Forms.Label();
            this.textBox_sandia_impp = new global::System.Windows.Forms.TextBox();
            this.label_sandia_isc = new global::System.Windows.Forms.Label();
            this.label_sandia_impp_A = new global::System.Windows.Forms.Label();
            this.textBox_sandia_uoc = new global::System.Windows.Forms.TextBox();
            this.textBox_sandia_umpp = new global::System.Windows.Forms.TextBox();
            this.tabPage_sandia_advanced = new global::System.Windows.Forms.TabPage();
            this.button_sandia_advanced_reset = new global::System.Windows.Forms.Button();
            this.checkBox_sandia_enable_advanced = new global::System.Windows.Forms.CheckBox();
            this.textBox_sandia_beta = new global::System.Windows.Forms.TextBox();
            this.label_sandia_beta = new global::System.Windows.Forms.Label();
            this.label_sandia_irradiance_ref_W = new global::System.Windows.Forms.Label();
            this.label_sandia_irradiance_ref = new global::System.Windows.Forms.Label();
            this.label_sandia_irradiance_W = new global::System.Windows.Forms.Label();
            this.label_sandia_irradiance = new global::System.Windows.Forms.Label();
            this.label_sandia_temperature_ref_C = new global::System.Windows.Forms.Label();
            this.textBox_sandia_irradiance = new global::System.Windows.Forms.TextBox();
            this.label_sandia_temperature_C = new global::System.Windows.Forms.Label();
            this.label_sandia_temperature = new global::System.Windows.Forms.Label();
            this.textBox_sandia_temperature_ref = new global::System.Windows.Forms.TextBox();
            this.textBox_sandia_irradiance_ref = new global::System.Windows.Forms.TextBox();
            this.textBox_sandia_temperature = new global::System.Windows.Forms.TextBox();
            this.label_sandia_temperature_ref = new global::System.Windows.Forms.Label();
            this.tabPage_sandia_calculated = new global::System.Windows.Forms.TabPage();
            this.label_sandia_isc_calculated = new global::System.Windows.Forms.Label();
            this.label_sandia_ff_calculated = new global::System.Windows.Forms.Label();
            this.label_sandia_ff_calculated_text = new global::System.Windows.Forms.Label();
            this.label_sandia_uoc_calculated = new global::System.Windows.Forms.Label();
            this.label_sandia_pmpp_calculated = new global::System.Windows.Forms.Label();
            this.label_sandia_pmpp_calculated_text = new global::System.Windows.Forms.Label();
            this.label_sandia_uoc_calculated_text = new global::System.Windows.Forms.Label();
            this.label_sandia_isc_calculated_A = new global::System.Windows.Forms.Label();
            this.label_sandia_pmpp_calculated_W = new global::System.Windows.Forms.Label();
            this.label_sandia_impp_calculated = new global::System.Windows.Forms.Label();
            this.label_sandia_uoc_calculated_V = new global::System.Windows.Forms.Label();
            this.label_sandia_umpp_calculated = new global::System.Windows.Forms.Label();
            this.label_sandia_umpp_calculated_text = new global::System.Windows.Forms.Label();
            this.label_sandia_isc_calculated_text = new global::System.Windows.Forms.Label();
            this.label_sandia_umpp_calculated_V = new global::System.Windows.Forms.Label();
            this.label_sandia_impp_calculated_text = new global::System.Windows.Forms.Label();
            this.label_sandia_impp_calculated_A = new global::System.Windows.Forms.Label();
            this.btn_sandia_calculate = new global::System.Windows.Forms.Button();
            this.pictureBox_sandia = new global::System.Windows.Forms.PictureBox();
            this.tabPage_logging = new global::System.Windows.Forms.TabPage();
            this.panel_logging = new global::System.Windows.Forms.Panel();
            this.label_log_time_stamp_format_example = new global::System.Windows.Forms.Label();
            this.label_log_time_stamp_format = new global::System.Windows.Forms.Label();
            this.comboBox_log_time_stamp_format = new global::System.Windows.Forms.ComboBox();
            this.button_log_open = new global::System.Windows.Forms.Button();
            this.label_log_file_name_title = new global::System.Windows.Forms.Label();
            this.button_log_new = new global::System.Windows.Forms.Button();
            this.checkBox_stop_log_with_fg = new global::System.Windows.Forms.CheckBox();
            this.groupBox_file_action = new global::System.Windows.Forms.GroupBox();
            this.checkBox_log_overW = new global::System.Windows.Forms.CheckBox();
            this.checkBox_log_attach = new global::System.Windows.Forms.CheckBox();
            this.checkBox_start_log_with_fg = new global::System.Windows.Forms.CheckBox();
            this.label_log_file_name = new global::System.Windows.Forms.Label();
            this.label_log_mili_sec = new global::System.Windows.Forms.Label();
            this.numericUpDown_hour = new global::System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ms = new global::System.Windows.Forms.NumericUpDown();
            this.label_log_interval = new global::System.Windows.Forms.Label();
            this.label_log_sec = new global::System.Windows.Forms.Label();
            this.label_log_hour = new global::System.Windows.Forms.Label();
            this.numericUpDown_sec = new global::System.Windows.Forms.NumericUpDown();
            this.checkBox_stop_log_on_error = new global::System.Windows.Forms.CheckBox();
            this.label_log_minute = new global::System.Windows.Forms.Label();
            this.numericUpDown_min = new global::System.Windows.Forms.NumericUpDown();
            this.button_view_log = new global::System.Windows.Forms.Button();
            this.button_start_log = new global::System.Windows.Forms.Button();
            this.tabPage_automotive = new global::System.Windows.Forms.TabPage();
            this.groupBox_auto_step5 = new global::System.Windows.Forms.GroupBox();
            this.label_auto_stop = new global::System.Windows.Forms.Label();
            this.pictureBox_auto_stop = new global::System.Windows.Forms.PictureBox();
            this.pictureBox_auto_start = new global::System.Windows.Forms.PictureBox();
            this.label_auto_start = new global::System.Windows.Forms.Label();
            this.groupBox_auto_step4 = new global::System.Windows.Forms.GroupBox();
            this.button_auto_upload = new global::System.Windows.Forms.Button();
            this.groupBox_auto_step3 = new global::System.Windows.Forms.GroupBox();
            this.button_auto_show_graph = new global::System.Windows.Forms.Button();
            this.panel_auto_step3 = new global::System.Windows.Forms.Panel();
            this.textBox_auto_end_seq = new global::System.Windows.Forms.TextBox();
            this.textBox_auto_start_seq = new global::System.Windows.Forms.TextBox();
            this.label_auto_cycles_range = new global::System.Windows.Forms.Label();
            this.textBox_auto_cycles = new global::System.Windows.Forms.TextBox();
            this.label_auto_cycles = new global::System.Windows.Forms.Label();
            this.label_auto_start_seq = new global::System.Windows.Forms.Label();
            this.label_auto_end_seq = new global::System.Windows.Forms.Label();
            this.groupBox_auto_step2 = new global::System.Windows.Forms.GroupBox();
            this.button_auto_clear = new global::System.Windows.Forms.Button();
            this.button_auto_save = new global::System.Windows.Forms.Button();
            this.button_auto_open = new global::System.Windows.Forms.Button();
            this.button_auto_download = new global::System.Windows.Forms.Button();
            this.panel_auto_step2 = new global::System.Windows.Forms.Panel();
            this.label_auto_time_range = new global::System.Windows.Forms.Label();
            this.label_auto_phase_unit = new global::System.Windows.Forms.Label();
            this.label_auto_end_freq_unit = new global::System.Windows.Forms.Label();
            this.label_auto_start_freq_unit = new global::System.Windows.Forms.Label();
            this.label_auto_end_dc_unit = new global::System.Windows.Forms.Label();
            this.label_auto_start_dc_unit = new global::System.Windows.Forms.Label();
            this.label_auto_end_ac_unit = new global::System.Windows.Forms.Label();
            this.label_auto_start_ac_unit = new global::System.Windows.Forms.Label();
            this.label_auto_end_freq_range = new global::System.Windows.Forms.Label();
            this.label_auto_start_dc_range = new global::System.Windows.Forms.Label();
            this.label_auto_end_dc_range = new global::System.Windows.Forms.Label();
            this.label_auto_time_unit = new global::System.Windows.Forms.Label();
            this.label_auto_time = new global::System.Windows.Forms.Label();
            this.textBox_auto_time = new global::System.Windows.Forms.TextBox();
            this.label_auto_phase_range = new global::System.Windows.Forms.Label();
            this.label_auto_phase = new global::System.Windows.Forms.Label();
            this.textBox_auto_phase = new global::System.Windows.Forms.TextBox();
            this.label_auto_start_freq_range = new global::System.Windows.Forms.Label();
            this.label_auto_end_freq = new global::System.Windows.Forms.Label();
            this.label_auto_start_freq = new global::System.Windows.Forms.Label();
            this.label_auto_end_dc = new global::System.Windows.Forms.Label();
            this.label_auto_start_dc = new global::System.Windows.Forms.Label();
            this.textBox_auto_end_freq = new global::System.Windows.Forms.TextBox();
            this.textBox_auto_start_freq = new global::System.Windows.Forms.TextBox();
            this.textBox_auto_end_dc = new global::System.Windows.Forms.TextBox();
            this.label_auto_start_ac_range = new global::System.Windows.Forms.Label();
            this.label_auto_end_ac_range = new global::System.Windows.Forms.Label();
            this.textBox_auto_start_dc = new global::System.Windows.Forms.TextBox();
            this.textBox_auto_end_ac = new global::System.Windows.Forms.TextBox();
            this.textBox_auto_start_ac = new global::System.Windows.Forms.TextBox();
            this.label_auto_start_ac = new global::System.Windows.Forms.Label();
            this.label_auto_end_ac = new global::System.Windows.Forms.Label();
            this.numericUpDown_auto_sequence = new global::System.Windows.Forms.NumericUpDown();
            this.label_auto_sequence = new global::System.Windows.Forms.Label();
            this.groupBox_auto_step1 = new global::System.Windows.Forms.GroupBox();
            this.button_auto_calculate = new global::System.Windows.Forms.Button();
            this.comboBox_auto_voltage_range = new global::System.Windows.Forms.ComboBox();
            this.label_auto_voltage_range = new global::System.Windows.Forms.Label();
            this.comboBox_auto_test = new global::System.Windows.Forms.ComboBox();
            this.label_auto_test = new global::System.Windows.Forms.Label();
            this.label_auto_mode = new global::System.Windows.Forms.Label();
            this.comboBox_auto_mode = new global::System.Windows.Forms.ComboBox();
            this.timer1 = new global::System.Windows.Forms.Timer(this.components);
            this.panel12 = new global::System.Windows.Forms.Panel();
            this.labSpec = new global::System.Windows.Forms.Label();
            this.label_graph = new global::System.Windows.Forms.Label();
            this.labDevice = new global::System.Windows.Forms.Label();
            this.panel_set_actual_psb = new global::System.Windows.Forms.Panel();
            this.panel_resistance_psb = new global::System.Windows.Forms.Panel();
            this.numericUpDown_preset_resistance_psb_src = new global::System.Windows.Forms.NumericUpDown();
            this.numericUpDown_preset_resistance_psb_sink = new global::System.Windows.Forms.NumericUpDown();
            this.label_set_resistance_source = new global::System.Windows.Forms.Label();
            this.label_set_resistance_sink = new global::System.Windows.Forms.Label();
            this.label_Om_preset_psb = new global::System.Windows.Forms.Label();
            this.label_Om_sink_psb = new global::System.Windows.Forms.Label();
            this.label_Om_actual_psb = new global::System.Windows.Forms.Label();
            this.labActualResistance_psb = new global::System.Windows.Forms.Label();
            this.panel_power_psb = new global::System.Windows.Forms.Panel();
            this.numericUpDown_preset_power_psb_source = new global::System.Windows.Forms.NumericUpDown();
            this.numericUpDown_preset_power_psb_sink = new global::System.Windows.Forms.NumericUpDown();
            this.label_set_power_source = new global::System.Windows.Forms.Label();
            this.label_set_power_sink = new global::System.Windows.Forms.Label();
            this.label_W_preset_psb = new global::System.Windows.Forms.Label();
            this.label_W_sink_psb = new global::System.Windows.Forms.Label();
            this.label_W_actual_psb = new global::System.Windows.Forms.Label();
            this.labActualPower_psb = new global::System.Windows.Forms.Label();
            this.panel_current_psb = new global::System.Windows.Forms.Panel();
            this.numericUpDown_preset_current_psb_source = new global::System.Windows.Forms.NumericUpDown();
            this.numericUpDown_preset_current_psb_sink = new global::System.Windows.Forms.NumericUpDown();
            this.label_set_current_source = new global::System.Windows.Forms.Label();
            this.label_set_current_sink = new global::System.Windows.Forms.Label();
            this.label_A_preset_psb = new global::System.Windows.Forms.Label();
            this.label_A_sink_psb = new global::System.Windows.Forms.Label();
            this.label_A_actual_psb = new global::System.Windows.Forms.Label();
            this.labActualCurrent_psb = new global::System.Windows.Forms.Label();
            this.panel_voltage_psb = new global::System.Windows.Forms.Panel();
            this.numericUpDown_preset_voltage_psb = new global::System.Windows.Forms.NumericUpDown();
            this.label_V_preset_psb = new global::System.Windows.Forms.Label();
            this.label_V_actual_psb = new global::System.Windows.Forms.Label();
            this.labActualVoltage_psb = new global::System.Windows.Forms.Label();
            this.label_resistance_psb = new global::System.Windows.Forms.Label();
            this.label_voltage_psb = new global::System.Windows.Forms.Label();
            this.label_current_psb = new global::System.Windows.Forms.Label();
            this.label_power_psb = new global::System.Windows.Forms.Label();
            this.panel_set_actual = new global::System.Windows.Forms.Panel();
            this.panel_resistance = new global::System.Windows.Forms.Panel();
            this.numericUpDown_preset_resistance = new global::System.Windows.Forms.NumericUpDown();
            this.label_Om_preset = new global::System.Windows.Forms.Label();
            this.label_Om_actual = new global::System.Windows.Forms.Label();
            this.labActualResistance = new global::System.Windows.Forms.Label();
            this.panel_power = new global::System.Windows.Forms.Panel();
            this.numericUpDown_preset_power = new global::System.Windows.Forms.NumericUpDown();
            this.label_W_preset = new global::System.Windows.Forms.Label();
            this.label_W_actual = new global::System.Windows.Forms.Label();
            this.labActualPower = new global::System.Windows.Forms.Label();
            this.panel_current = new global::System.Windows.Forms.Panel();
            this.numericUpDown_preset_current = new global::System.Windows.Forms.NumericUpDown();
            this.label_A_preset = new global::System.Windows.Forms.Label();
            this.label_A_actual = new global::System.Windows.Forms.Label();
            this.labActualCurrent = new global::System.Windows.Forms.Label();
            this.panel_voltage = new global::System.Windows.Forms.Panel();
            this.numericUpDown_preset_voltage = new global::System.Windows.Forms.NumericUpDown();
            this.label_V_preset = new global::System.Windows.Forms.Label();
            this.label_V_actual = new global::System.Windows.Forms.Label();
            this.labActualVoltage = new global::System.Windows.Forms.Label();
            this.label_resistance_name = new global::System.Windows.Forms.Label();
            this.label_power_name = new global::System.Windows.Forms.Label();
            this.label_current_name = new global::System.Windows.Forms.Label();
            this.label_voltage_name = new global::System.Windows.Forms.Label();
            this.panel_status = new global::System.Windows.Forms.Panel();
            this.label_MS_Mode_name = new global::System.Windows.Forms.Label();
            this.label_OP_Mode_name = new global::System.Windows.Forms.Label();
            this.label_MS_Mode = new global::System.Windows.Forms.Label();
            this.label_OP_Mode = new global::System.Windows.Forms.Label();
            this.label_Error = new global::System.Windows.Forms.Label();
            this.label_Mode_name = new global::System.Windows.Forms.Label();
            this.label_Access = new global::System.Windows.Forms.Label();
            this.label_Access_name = new global::System.Windows.Forms.Label();
            this.label_Mode = new global::System.Windows.Forms.Label();
            this.label_Error_name = new global::System.Windows.Forms.Label();
            this.panel_oxp = new global::System.Windows.Forms.Panel();
            this.label_V_ovp = new global::System.Windows.Forms.Label();
            this.label_A_ocp = new global::System.Windows.Forms.Label();
            this.label_W_opp = new global::System.Windows.Forms.Label();
            this.textBox_OPP = new global::System.Windows.Forms.TextBox();
            this.label_opp = new global::System.Windows.Forms.Label();
            this.textBox_OCP = new global::System.Windows.Forms.TextBox();
            this.label_ocp = new global::System.Windows.Forms.Label();
            this.textBox_OVP = new global::System.Windows.Forms.TextBox();
            this.label_ovp = new global::System.Windows.Forms.Label();
            this.pictureBox_on_green = new global::System.Windows.Forms.PictureBox();
            this.pictureBox_off_red = new global::System.Windows.Forms.PictureBox();
            this.button_OnOff = new global::System.Windows.Forms.Button();
            this.button_remote = new global::System.Windows.Forms.Button();
            this.label_fg_state = new global::System.Windows.Forms.Label();
            this.label_func_gen_state = new global::System.Windows.Forms.Label();
            this.saveFileDialog_arbitrary = new global::System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_arbitrary = new global::System.Windows.Forms.OpenFileDialog();
            this.panel18 = new global::System.Windows.Forms.Panel();
            this.panel_config = new global::System.Windows.Forms.Panel();
            this.checkBox_fg_load_config = new global::System.Windows.Forms.CheckBox();
            this.button_load_config = new global::System.Windows.Forms.Button();
            this.button_save_config = new global::System.Windows.Forms.Button();
            this.label_configuration = new global::System.Windows.Forms.Label();
            this.saveFileDialog_config = new global::System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_config = new global::System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new global::System.ComponentModel.BackgroundWorker();
            this.panel_oxp_psb = new global::System.Windows.Forms.Panel();
            this.label_A_ocp_psb = new global::System.Windows.Forms.Label();
            this.label_W_opp_psb = new global::System.Windows.Forms.Label();
            this.textBox_OPP_source_psb = new global::System.Windows.Forms.TextBox();
            this.label_opp_psb = new global::System.Windows.Forms.Label();
            this.textBox_OCP_source_psb = new global::System.Windows.Forms.TextBox();
            this.label_ocp_psb = new global::System.Windows.Forms.Label();
            this.label_V_ovp_psb = new global::System.Windows.Forms.Label();
            this.label_sink_A_ocp_psb = new global::System.Windows.Forms.Label();
            this.label_sink_W_opp_psb = new global::System.Windows.Forms.Label();
            this.textBox_OPP_sink_psb = new global::System.Windows.Forms.TextBox();
            this.label_sink_opp_psb = new global::System.Windows.Forms.Label();
            this.textBox_OCP_sink_psb = new global::System.Windows.Forms.TextBox();
            this.label_sink_ocp_psb = new global::System.Windows.Forms.Label();
            this.textBox_OVP_psb = new global::System.Windows.Forms.TextBox();
            this.label_ovp_psb = new global::System.Windows.Forms.Label();
            this.toolTip_number_of_index_upload = new global::System.Windows.Forms.ToolTip(this.components);
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_graph)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage_sine.SuspendLayout();
            this.groupBox_sine_step5.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_sin_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_sin_start)).BeginInit();
            this.groupBox_sine_step4.SuspendLayout();
            this.groupBox_sine_step3.SuspendLayout();
            this.groupBox_sine_step2.SuspendLayout();
            this.panel_sine_step_2.SuspendLayout();
            this.groupBox_sine_step1.SuspendLayout();
            this.panel_sine_step_1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_sine)).BeginInit();
            this.tabPage_triangle.SuspendLayout();
            this.groupBox_triangle_step5.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_triangle_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_triangle_start)).BeginInit();
            this.groupBox_triangle_step4.SuspendLayout();
            this.groupBox_triangle_step3.SuspendLayout();
            this.groupBox_triangle_step2.SuspendLayout();
            this.panel_triangle_step_2.SuspendLayout();
            this.groupBox_triangle_step1.SuspendLayout();
            this.panel_triangle_step_1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_triangle)).BeginInit();
            this.tabPage_rectangle.SuspendLayout();
            this.groupBox_rectangle_step5.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_rectangle_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_rectangle_start)).BeginInit();
            this.groupBox_rectangle_step4.SuspendLayout();
            this.groupBox_rectangle_step3.SuspendLayout();
            this.groupBox_rectangle_step2.SuspendLayout();
            this.panel_rectangle_step_2.SuspendLayout();
            this.groupBox_rectangle_step1.SuspendLayout();
            this.panel_rectangle_step_1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_rectangle)).BeginInit();
            this.tabPage_trapezoid.SuspendLayout();
            this.groupBox_trapezoid_step5.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_trapezoid_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_trapezoid_start)).BeginInit();
            this.groupBox_trapezoid_step4.SuspendLayout();
            this.groupBox_trapezoid_step3.SuspendLayout();
            this.groupBox_trapezoid_step2.SuspendLayout();
            this.panel_trapezoid_step2.SuspendLayout();
            this.groupBox_trapezoid_step1.SuspendLayout();
            this.panel_trapezoid_step1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_trapezoid)).BeginInit();
            this.tabPage_din40839.SuspendLayout();
            this.groupBox_din_step5.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_din_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_din_start)).BeginInit();
            this.groupBox_din_step4.SuspendLayout();
            this.groupBox_din_step3.SuspendLayout();
            this.panel_din_step3.SuspendLayout();
            this.groupBox_din_step2.SuspendLayout();
            this.panel_din_step2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_din_sequence)).BeginInit();
            this.groupBox_din_step1.SuspendLayout();
            this.panel_din_step1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_din)).BeginInit();
            this.tabPage_arbitrary.SuspendLayout();
            this.groupBox_arbitrary_step5.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_arbitrary_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_arbitrary_start)).BeginInit();
            this.groupBox_arbitrary_step4.SuspendLayout();
            this.groupBox_arbitrary_step3.SuspendLayout();
            this.panel_arbitrary_step3.SuspendLayout();
            this.groupBox_arbitrary_step2.SuspendLayout();
            this.panel_arbitrary_step2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_arbitrary_sequence)).BeginInit();
            this.groupBox_arbitrary_step1.SuspendLayout();
            this.panel_arbitrary_step1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_arbitrary)).BeginInit();
            this.tabPage_ramp.SuspendLayout();
            this.groupBox_ramp_step5.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_ramp_start)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_ramp_stop)).BeginInit();
            this.groupBox_ramp_step4.SuspendLayout();
            this.groupBox_ramp_step3.SuspendLayout();
            this.groupBox_ramp_step2.SuspendLayout();
            this.panel_ramp_step2.SuspendLayout();
            this.groupBox_ramp_step1.SuspendLayout();
            this.panel_ramp_step1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_ramp)).BeginInit();
            this.tabPage_xyTable.SuspendLayout();
            this.groupBox_xyTable_step5.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_xyTable_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_xyTable_start)).BeginInit();
            this.groupBox_xyTable_step4.SuspendLayout();
            this.groupBox_xyTable_step3.SuspendLayout();
            this.groupBox_xyTable_step2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dataGridView_xyTable)).BeginInit();
            this.groupBox_xyTable_step1.SuspendLayout();
            this.panel_ui_table.SuspendLayout();
            this.panel_iu_source_sink.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_xyTable)).BeginInit();
            this.tabPage_pvTable.SuspendLayout();
            this.groupBox_pvTable_step4.SuspendLayout();
            this.panel_pvTable_step2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_pvTable_irradiance)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_pvTable_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_pvTable_start)).BeginInit();
            this.groupBox_pvTable_step3.SuspendLayout();
            this.groupBox_pvTable_step2.SuspendLayout();
            this.groupBox_pvTable_step1.SuspendLayout();
            this.panel_pvTable_step1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_pvTable)).BeginInit();
            this.tabPage_fcTable.SuspendLayout();
            this.groupBox_fcTable_step4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_fcTable_start)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_fcTable_stop)).BeginInit();
            this.groupBox_fcTable_step3.SuspendLayout();
            this.groupBox_fcTable_step2.SuspendLayout();
            this.groupBox_fcTable_step1.SuspendLayout();
            this.panel_fcTable_step1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_fcTable)).BeginInit();
            this.tabPage_battery.SuspendLayout();
            this.tabControl_battery.SuspendLayout();
            this.tabPage_battery_static_discharge.SuspendLayout();
            this.groupBox_bat_static_step4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_pause)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_start)).BeginInit();
            this.groupBox_bat_static_step3.SuspendLayout();
            this.panel_bat_static_discharge_step3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_static_sec)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_static_hour)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_static_min)).BeginInit();
            this.groupBox_bat_static_step2.SuspendLayout();
            this.groupBox_bat_static_step1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_discharge)).BeginInit();
            this.tabPage_battery_dynamic_discharge.SuspendLayout();
            this.groupBox_bat_dynamic_step4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_pause)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_start)).BeginInit();
            this.groupBox_bat_dynamic_step3.SuspendLayout();
            this.panel_bat_dynamic_discharge_step3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_dynamic_sec)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_dynamic_hour)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_dynamic_min)).BeginInit();
            this.groupBox_bat_dynamic_step2.SuspendLayout();
            this.groupBox_bat_dynamic_step1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_discharge)).BeginInit();
            this.tabPage_battery_static_charge.SuspendLayout();
            this.groupBox_bat_static_charge_step4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_charge_pause)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_charge_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_charge_start)).BeginInit();
            this.groupBox_bat_static_charge_step3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_static_charge_sec)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_static_charge_min)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_static_charge_hour)).BeginInit();
            this.groupBox_bat_static_charge_step2.SuspendLayout();
            this.groupBox_bat_static_charge_step1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_charge)).BeginInit();
            this.tabPage_battery_dynamic_test.SuspendLayout();
            this.groupBox_bat_dynamic_test_step2.SuspendLayout();
            this.groupBox_bat_dynamic_test_step4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_test_pause)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_test_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_test_start)).BeginInit();
            this.groupBox_bat_dynamic_test_step3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_dynamic_test_sec)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_dynamic_test_min)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_dynamic_test_hour)).BeginInit();
            this.groupBox_bat_dynamic_test_step1.SuspendLayout();
            this.tabControl_battery_dynamic_config.SuspendLayout();
            this.tabPage_charging.SuspendLayout();
            this.tabPage_discharging.SuspendLayout();
            this.tabPage_general.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_test)).BeginInit();
            this.tabPage_sequence.SuspendLayout();
            this.groupBox_sequence_step5.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_sequence_start)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_sequence_stop)).BeginInit();
            this.groupBox_sequence_step4.SuspendLayout();
            this.groupBox_sequence_step3.SuspendLayout();
            this.panel_sequence_step3.SuspendLayout();
            this.groupBox_sequence_step2.SuspendLayout();
            this.panel_sequence_step2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_sequence_sequenceNum)).BeginInit();
            this.groupBox_sequence_step1.SuspendLayout();
            this.panel_sequence_step1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_sequence)).BeginInit();
            this.tabPage_mppt.SuspendLayout();
            this.tabControl_mppt.SuspendLayout();
            this.tabPage_mppt1.SuspendLayout();
            this.groupBox_mppt1_step2.SuspendLayout();
            this.groupBox_mppt1_step3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt1_start)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt1_stop)).BeginInit();
            this.groupBox_mppt1_step1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt1)).BeginInit();
            this.tabPage_mppt2.SuspendLayout();
            this.groupBox_mppt2_step2.SuspendLayout();
            this.groupBox_mppt2_step3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt2_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt2_start)).BeginInit();
            this.groupBox_mppt2_step1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt2)).BeginInit();
            this.tabPage_mppt3.SuspendLayout();
            this.groupBox_mppt3_step2.SuspendLayout();
            this.groupBox_mppt3_step3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt3_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt3_start)).BeginInit();
            this.groupBox_mppt3_step1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt3)).BeginInit();
            this.tabPage_mppt4.SuspendLayout();
            this.groupBox_mppt4_step2.SuspendLayout();
            this.groupBox_mppt4_step3.SuspendLayout();
            this.groupBox_mppt4_step4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt4_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt4_start)).BeginInit();
            this.groupBox_mppt4_step1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_mppt4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt4)).BeginInit();
            this.tabPage_din_en_50530.SuspendLayout();
            this.groupBox_en50530_result.SuspendLayout();
            this.panel_en50530_efficiency_time.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_50530_efficiency_min)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_50530_efficiency_hour)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_50530_efficiency_sec)).BeginInit();
            this.groupBox_din_en_step5.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_din_en_50530_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_din_en_50530_start)).BeginInit();
            this.groupBox_din_en_step4.SuspendLayout();
            this.groupBox_din_en_step6.SuspendLayout();
            this.groupBox_din_en_step3.SuspendLayout();
            this.panel_din_en_50530_simulation_day_ui.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_din_en_50530_simulation_day_ui_index)).BeginInit();
            this.panel_din_en_50530_simulation_day_et.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_din_en_50530_simulation_day_et_index)).BeginInit();
            this.panel_din_en_50530_simulation_day_up.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_din_en_50530_simulation_day_up_index)).BeginInit();
            this.panel_din_en_50530_simulation_up.SuspendLayout();
            this.panel_din_en_50530_simulation_et.SuspendLayout();
            this.panel_din_en_50530_simulation_ui.SuspendLayout();
            this.groupBox_din_en_step2.SuspendLayout();
            this.panel_din_en_50530_input_mpp.SuspendLayout();
            this.panel_din_en_50530_input_mpp_up.SuspendLayout();
            this.panel_din_en_50530_input_ulik.SuspendLayout();
            this.groupBox_din_en_step1.SuspendLayout();
            this.tabPage_sandia.SuspendLayout();
            this.groupBox_sandia_step4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_sandia_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_sandia_start)).BeginInit();
            this.groupBox_sandia_step3.SuspendLayout();
            this.groupBox_sandia_step2.SuspendLayout();
            this.groupBox_sandia_step1.SuspendLayout();
            this.tabControl_sandia.SuspendLayout();
            this.tabPage_sandia_basic.SuspendLayout();
            this.tabPage_sandia_advanced.SuspendLayout();
            this.tabPage_sandia_calculated.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_sandia)).BeginInit();
            this.tabPage_logging.SuspendLayout();
            this.panel_logging.SuspendLayout();
            this.groupBox_file_action.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_hour)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ms)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_sec)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_min)).BeginInit();
            this.tabPage_automotive.SuspendLayout();
            this.groupBox_auto_step5.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_auto_stop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_auto_start)).BeginInit();
            this.groupBox_auto_step4.SuspendLayout();
            this.groupBox_auto_step3.SuspendLayout();
            this.panel_auto_step3.SuspendLayout();
            this.groupBox_auto_step2.SuspendLayout();
            this.panel_auto_step2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_auto_sequence)).BeginInit();
            this.groupBox_auto_step1.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel_set_actual_psb.SuspendLayout();
            this.panel_resistance_psb.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_resistance_psb_src)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_resistance_psb_sink)).BeginInit();
            this.panel_power_psb.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_source)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_sink)).BeginInit();
            this.panel_current_psb.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_source)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_sink)).BeginInit();
            this.panel_voltage_psb.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_voltage_psb)).BeginInit();
            this.panel_set_actual.SuspendLayout();
            this.panel_resistance.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_resistance)).BeginInit();
            this.panel_power.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power)).BeginInit();
            this.panel_current.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current)).BeginInit();
            this.panel_voltage.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_voltage)).BeginInit();
            this.panel_status.SuspendLayout();
            this.panel_oxp.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_on_green)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_off_red)).BeginInit();
            this.panel18.SuspendLayout();
            this.panel_config.SuspendLayout();
            this.panel_oxp_psb.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox_graph
            // 
            this.pictureBox_graph.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_graph, "pictureBox_graph");
            this.pictureBox_graph.Image = global::Easy_Power.Properties.Resources.Graph_2;
            this.pictureBox_graph.Name = "pictureBox_graph";
            this.pictureBox_graph.TabStop = false;
            this.pictureBox_graph.Click += new global::System.EventHandler(this.pictureBox_graph_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_sine);
            this.tabControl1.Controls.Add(this.tabPage_triangle);
            this.tabControl1.Controls.Add(this.tabPage_rectangle);
            this.tabControl1.Controls.Add(this.tabPage_trapezoid);
            this.tabControl1.Controls.Add(this.tabPage_din40839);
            this.tabControl1.Controls.Add(this.tabPage_arbitrary);
            this.tabControl1.Controls.Add(this.tabPage_ramp);
            this.tabControl1.Controls.Add(this.tabPage_xyTable);
            this.tabControl1.Controls.Add(this.tabPage_pvTable);
            this.tabControl1.Controls.Add(this.tabPage_fcTable);
            this.tabControl1.Controls.Add(this.tabPage_battery);
            this.tabControl1.Controls.Add(this.tabPage_sequence);
            this.tabControl1.Controls.Add(this.tabPage_mppt);
            this.tabControl1.Controls.Add(this.tabPage_din_en_50530);
            this.tabControl1.Controls.Add(this.tabPage_sandia);
            this.tabControl1.Controls.Add(this.tabPage_logging);
            this.tabControl1.Controls.Add(this.tabPage_automotive);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.HotTrack = true;
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new global::System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage_sine
            // 
            this.tabPage_sine.BackColor = global::System.Drawing.SystemColors.Control;
            this.tabPage_sine.Controls.Add(this.groupBox_sine_step5);
            this.tabPage_sine.Controls.Add(this.groupBox_sine_step4);
            this.tabPage_sine.Controls.Add(this.groupBox_sine_step3);
            this.tabPage_sine.Controls.Add(this.groupBox_sine_step2);
            this.tabPage_sine.Controls.Add(this.groupBox_sine_step1);
            this.tabPage_sine.Controls.Add(this.label35);
            this.tabPage_sine.Controls.Add(this.pictureBox_sine);
            resources.ApplyResources(this.tabPage_sine, "tabPage_sine");
            this.tabPage_sine.Name = "tabPage_sine";
            // 
            // groupBox_sine_step5
            // 
            this.groupBox_sine_step5.Controls.Add(this.label_stop_sine);
            this.groupBox_sine_step5.Controls.Add(this.pictureBox_sin_stop);
            this.groupBox_sine_step5.Controls.Add(this.label_start_sine);
            this.groupBox_sine_step5.Controls.Add(this.pictureBox_sin_start);
            resources.ApplyResources(this.groupBox_sine_step5, "groupBox_sine_step5");
            this.groupBox_sine_step5.Name = "groupBox_sine_step5";
            this.groupBox_sine_step5.TabStop = false;
            // 
            // label_stop_sine
            // 
            resources.ApplyResources(this.label_stop_sine, "label_stop_sine");
            this.label_stop_sine.Name = "label_stop_sine";
            // 
            // pictureBox_sin_stop
            // 
            this.pictureBox_sin_stop.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_sin_stop, "pictureBox_sin_stop");
            this.pictureBox_sin_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_sin_stop.Name = "pictureBox_sin_stop";
            this.pictureBox_sin_stop.TabStop = false;
            this.pictureBox_sin_stop.Click += new global::System.EventHandler(this.pictureBox_sin_stop_Click);
            this.pictureBox_sin_stop.MouseLeave += new global::System.EventHandler(this.pictureBox_sin_stop_MouseLeave);
            this.pictureBox_sin_stop.MouseHover += new global::System.EventHandler(this.pictureBox_sin_stop_MouseHover);
            // 
            // label_start_sine
            // 
            resources.ApplyResources(this.label_start_sine, "label_start_sine");
            this.label_start_sine.Name = "label_start_sine";
            // 
            // pictureBox_sin_start
            // 
            this.pictureBox_sin_start.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_sin_start, "pictureBox_sin_start");
            this.pictureBox_sin_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_sin_start.Name = "pictureBox_sin_start";
            this.pictureBox_sin_start.TabStop = false;
            this.pictureBox_sin_start.Click += new global::System.EventHandler(this.pictureBox_sin_start_Click);
            this.pictureBox_sin_start.MouseLeave += new global::System.EventHandler(this.pictureBox_sin_start_MouseLeave);
            this.pictureBox_sin_start.MouseHover += new global::System.EventHandler(this.pictureBox_sin_start_MouseHover);
            // 
            // groupBox_sine_step4
            // 
            this.groupBox_sine_step4.Controls.Add(this.button_sin_load);
            resources.ApplyResources(this.groupBox_sine_step4, "groupBox_sine_step4");
            this.groupBox_sine_step4.Name = "groupBox_sine_step4";
            this.groupBox_sine_step4.TabStop = false;
            // 
            // button_sin_load
            // 
            this.button_sin_load.BackColor = global::System.Drawing.SystemColors.ScrollBar;
            this.button_sin_load.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_sin_load, "button_sin_load");
            this.button_sin_load.FlatAppearance.BorderColor = global::System.Drawing.SystemColors.ScrollBar;
            this.button_sin_load.Name = "button_sin_load";
            this.button_sin_load.UseVisualStyleBackColor = false;
            this.button_sin_load.Click += new global::System.EventHandler(this.button_sin_load_Click);
            this.button_sin_load.MouseHover += new global::System.EventHandler(this.button_sin_load_MouseHover);
            // 
            // groupBox_sine_step3
            // 
            this.groupBox_sine_step3.Controls.Add(this.button_show_graph_sine);
            resources.ApplyResources(this.groupBox_sine_step3, "groupBox_sine_step3");
            this.groupBox_sine_step3.Name = "groupBox_sine_step3";
            this.groupBox_sine_step3.TabStop = false;
            // 
            // button_show_graph_sine
            // 
            resources.ApplyResources(this.button_show_graph_sine, "button_show_graph_sine");
            this.button_show_graph_sine.Name = "button_show_graph_sine";
            this.button_show_graph_sine.UseVisualStyleBackColor = true;
            this.button_show_graph_sine.Click += new global::System.EventHandler(this.button_show_graph_sine_Click);
            // 
            // groupBox_sine_step2
            // 
            this.groupBox_sine_step2.Controls.Add(this.panel_sine_step_2);
            resources.ApplyResources(this.groupBox_sine_step2, "groupBox_sine_step2");
            this.groupBox_sine_step2.Name = "groupBox_sine_step2";
            this.groupBox_sine_step2.TabStop = false;
            // 
            // panel_sine_step_2
            // 
            this.panel_sine_step_2.BackColor = global::System.Drawing.SystemColors.HighlightText;
            this.panel_sine_step_2.Controls.Add(this.label_sine_offset_range);
            this.panel_sine_step_2.Controls.Add(this.label_sine_amp_range);
            this.panel_sine_step_2.Controls.Add(this.label_sin_frequency_range);
            this.panel_sine_step_2.Controls.Add(this.textBox_sin_offset);
            this.panel_sine_step_2.Controls.Add(this.textBox_sin_amplitude);
            this.panel_sine_step_2.Controls.Add(this.textBox_sin_frequency);
            this.panel_sine_step_2.Controls.Add(this.label_sin_frequency_hz);
            this.panel_sine_step_2.Controls.Add(this.label_sin_amp_min_max);
            this.panel_sine_step_2.Controls.Add(this.label_sin_offset_min_max);
            this.panel_sine_step_2.Controls.Add(this.label_sin_frequency);
            this.panel_sine_step_2.Controls.Add(this.label_sin_offset);
            this.panel_sine_step_2.Controls.Add(this.label_sin_amplitude);
            resources.ApplyResources(this.panel_sine_step_2, "panel_sine_step_2");
            this.panel_sine_step_2.Name = "panel_sine_step_2";
            // 
            // label_sine_offset_range
            // 
            resources.ApplyResources(this.label_sine_offset_range, "label_sine_offset_range");
            this.label_sine_offset_range.Name = "label_sine_offset_range";
            // 
            // label_sine_amp_range
            // 
            resources.ApplyResources(this.label_sine_amp_range, "label_sine_amp_range");
            this.label_sine_amp_range.Name = "label_sine_amp_range";
            // 
            // label_sin_frequency_range
            // 
            resources.ApplyResources(this.label_sin_frequency_range, "label_sin_frequency_range");
            this.label_sin_frequency_range.Name = "label_sin_frequency_range";
            // 
            // textBox_sin_offset
            // 
            this.textBox_sin_offset.BackColor = global::System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sin_offset, "textBox_sin_offset");
            this.textBox_sin_offset.Name = "textBox_sin_offset";
            this.textBox_sin_offset.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.textBox_sin_offset_KeyDown);
            this.textBox_sin_offset.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.textBox_sin_offset_KeyPress);
            this.textBox_sin_offset.Leave += new global::System.EventHandler(this.textBox_sin_offset_Leave);
            // 
            // textBox_sin_amplitude
            // 
            this.textBox_sin_amplitude.BackColor = global::System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sin_amplitude, "textBox_sin_amplitude");
            this.textBox_sin_amplitude.Name = "textBox_sin_amplitude";
            this.textBox_sin_amplitude.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.textBox_sin_amplitude_KeyDown);
            this.textBox_sin_amplitude.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_sin_amplitude.Leave += new global::System.EventHandler(this.textBox_sin_amplitude_Leave);
            // 
            // textBox_sin_frequency
            // 
            this.textBox_sin_frequency.BackColor = global::System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sin_frequency, "textBox_sin_frequency");
            this.textBox_sin_frequency.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.textBox_sin_frequency.Name = "textBox_sin_frequency";
            this.textBox_sin_frequency.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.textBox_sin_frequency_KeyDown);
            this.textBox_sin_frequency.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_sin_frequency.Leave += new global::System.EventHandler(this.textBox_sin_frequency_Leave);
            // 
            // label_sin_frequency_hz
            // 
            resources.ApplyResources(this.label_sin_frequency_hz, "label_sin_frequency_hz");
            this.label_sin_frequency_hz.Name = "label_sin_frequency_hz";
            // 
            // label_sin_amp_min_max
            // 
            resources.ApplyResources(this.label_sin_amp_min_max, "label_sin_amp_min_max");
            this.label_sin_amp_min_max.Name = "label_sin_amp_min_max";
            // 
            // label_sin_offset_min_max
            // 
            resources.ApplyResources(this.label_sin_offset_min_max, "label_sin_offset_min_max");
            this.label_sin_offset_min_max.Name = "label_sin_offset_min_max";
            // 
            // label_sin_frequency
            // 
            resources.ApplyResources(this.label_sin_frequency, "label_sin_frequency");
            this.label_sin_frequency.BackColor = global::System.Drawing.Color.Transparent;
            this.label_sin_frequency.Name = "label_sin_frequency";
            // 
            // label_sin_offset
            // 
            resources.ApplyResources(this.label_sin_offset, "label_sin_offset");
            this.label_sin_offset.BackColor = global::System.Drawing.Color.Transparent;
            this.label_sin_offset.Name = "label_sin_offset";
            // 
            // label_sin_amplitude
            // 
            resources.ApplyResources(this.label_sin_amplitude, "label_sin_amplitude");
            this.label_sin_amplitude.BackColor = global::System.Drawing.Color.Transparent;
            this.label_sin_amplitude.Name = "label_sin_amplitude";
            // 
            // groupBox_sine_step1
            // 
            this.groupBox_sine_step1.Controls.Add(this.panel_sine_step_1);
            resources.ApplyResources(this.groupBox_sine_step1, "groupBox_sine_step1");
            this.groupBox_sine_step1.Name = "groupBox_sine_step1";
            this.groupBox_sine_step1.TabStop = false;
            // 
            // panel_sine_step_1
            // 
            this.panel_sine_step_1.BackColor = global::System.Drawing.SystemColors.HighlightText;
            this.panel_sine_step_1.Controls.Add(this.radioBtn_sin_mode_U);
            this.panel_sine_step_1.Controls.Add(this.radioBtn_sin_mode_I);
            resources.ApplyResources(this.panel_sine_step_1, "panel_sine_step_1");
            this.panel_sine_step_1.Name = "panel_sine_step_1";
            // 
            // radioBtn_sin_mode_U
            // 
            resources.ApplyResources(this.radioBtn_sin_mode_U, "radioBtn_sin_mode_U");
            this.radioBtn_sin_mode_U.Checked = true;
            this.radioBtn_sin_mode_U.Name = "radioBtn_sin_mode_U";
            this.radioBtn_sin_mode_U.TabStop = true;
            this.radioBtn_sin_mode_U.UseVisualStyleBackColor = true;
            this.radioBtn_sin_mode_U.CheckedChanged += new global::System.EventHandler(this.radioBtn_sin_mode_U_CheckedChanged);
            // 
            // radioBtn_sin_mode_I
            // 
            resources.ApplyResources(this.radioBtn_sin_mode_I, "radioBtn_sin_mode_I");
            this.radioBtn_sin_mode_I.Name = "radioBtn_sin_mode_I";
            this.radioBtn_sin_mode_I.UseVisualStyleBackColor = true;
            this.radioBtn_sin_mode_I.CheckedChanged += new global::System.EventHandler(this.radioBtn_sin_mode_I_CheckedChanged);
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.BackColor = global::System.Drawing.Color.Transparent;
            this.label35.Name = "label35";
            // 
            // pictureBox_sine
            // 
            this.pictureBox_sine.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_sine, "pictureBox_sine");
            this.pictureBox_sine.Image = global::Easy_Power.Properties.Resources.FG_Sine_Pic1;
            this.pictureBox_sine.Name = "pictureBox_sine";
            this.pictureBox_sine.TabStop = false;
            // 
            // tabPage_triangle
            // 
            this.tabPage_triangle.BackColor = global::System.Drawing.SystemColors.Control;
            this.tabPage_triangle.Controls.Add(this.groupBox_triangle_step5);
            this.tabPage_triangle.Controls.Add(this.groupBox_triangle_step4);
            this.tabPage_triangle.Controls.Add(this.groupBox_triangle_step3);
            this.tabPage_triangle.Controls.Add(this.groupBox_triangle_step2);
            this.tabPage_triangle.Controls.Add(this.groupBox_triangle_step1);
            this.tabPage_triangle.Controls.Add(this.pictureBox_triangle);
            resources.ApplyResources(this.tabPage_triangle, "tabPage_triangle");
            this.tabPage_triangle.Name = "tabPage_triangle";
            // 
            // groupBox_triangle_step5
            // 
            this.groupBox_triangle_step5.Controls.Add(this.label_stop_triangle);
            this.groupBox_triangle_step5.Controls.Add(this.pictureBox_triangle_stop);
            this.groupBox_triangle_step5.Controls.Add(this.pictureBox_triangle_start);
            this.groupBox_triangle_step5.Controls.Add(this.label_start_triangle);
            resources.ApplyResources(this.groupBox_triangle_step5, "groupBox_triangle_step5");
            this.groupBox_triangle_step5.Name = "groupBox_triangle_step5";
            this.groupBox_triangle_step5.TabStop = false;
            // 
            // label_stop_triangle
            // 
            resources.ApplyResources(this.label_stop_triangle, "label_stop_triangle");
            this.label_stop_triangle.Name = "label_stop_triangle";
            // 
            // pictureBox_triangle_stop
            // 
            this.pictureBox_triangle_stop.BackColor = global::System.Drawing.Color.Transparent;
        }
    }
}
