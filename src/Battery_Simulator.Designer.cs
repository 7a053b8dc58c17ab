namespace Easy_Power
{
    using System.Windows.Forms;

    public partial class Battery_Simulator : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Battery_Simulator));
            this.pictureBox_battery_simu_graph = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labSpec = new System.Windows.Forms.Label();
            this.label_battery_simu_graph = new System.Windows.Forms.Label();
            this.labDevice = new System.Windows.Forms.Label();
            this.panel_set_actual_psb = new System.Windows.Forms.Panel();
            this.label_battery_simu_dll_internal_resistance_unit = new System.Windows.Forms.Label();
            this.label_battery_simu_dll_temperature_unit = new System.Windows.Forms.Label();
            this.label_battery_simu_dll_internal_resistance_value = new System.Windows.Forms.Label();
            this.label_battery_simu_dll_internal_resistance = new System.Windows.Forms.Label();
            this.label_battery_simu_dll_temperature_value = new System.Windows.Forms.Label();
            this.label_battery_simu_dll_temperature = new System.Windows.Forms.Label();
            this.groupBox_start_stop = new System.Windows.Forms.GroupBox();
            this.pictureBox_battery_simu_start = new System.Windows.Forms.PictureBox();
            this.label_battery_simu_stop = new System.Windows.Forms.Label();
            this.pictureBox_battery_simu_stop = new System.Windows.Forms.PictureBox();
            this.label_battery_simu_start = new System.Windows.Forms.Label();
            this.panel_power_psb = new System.Windows.Forms.Panel();
            this.label_W_actual_psb = new System.Windows.Forms.Label();
            this.labActualPower_psb = new System.Windows.Forms.Label();
            this.label_power_psb = new System.Windows.Forms.Label();
            this.panel_current_psb = new System.Windows.Forms.Panel();
            this.label_A_actual_psb = new System.Windows.Forms.Label();
            this.labActualCurrent_psb = new System.Windows.Forms.Label();
            this.label_current_psb = new System.Windows.Forms.Label();
            this.panel_voltage_psb = new System.Windows.Forms.Panel();
            this.label_V_actual_psb = new System.Windows.Forms.Label();
            this.labActualVoltage_psb = new System.Windows.Forms.Label();
            this.label_voltage_psb = new System.Windows.Forms.Label();
            this.label_battery_simu_state = new System.Windows.Forms.Label();
            this.label_battery_simu_current_soc_percent_number = new System.Windows.Forms.Label();
            this.progressBar_battery_simu_current_soc = new System.Windows.Forms.ProgressBar();
            this.panel_status = new System.Windows.Forms.Panel();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label_MS_Mode = new System.Windows.Forms.Label();
            this.label_OP_Mode = new System.Windows.Forms.Label();
            this.label_Error = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label_Access = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label_Mode = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureBox_on_green = new System.Windows.Forms.PictureBox();
            this.pictureBox_off_red = new System.Windows.Forms.PictureBox();
            this.button_OnOff = new System.Windows.Forms.Button();
            this.button_remote = new System.Windows.Forms.Button();
            this.saveFileDialog_arbitrary = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_arbitrary = new System.Windows.Forms.OpenFileDialog();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label_logging = new System.Windows.Forms.Label();
            this.tabControl_battery_simu = new System.Windows.Forms.TabControl();
            this.tabPage_battery_simu = new System.Windows.Forms.TabPage();
            this.button_type_refresh_new = new System.Windows.Forms.Button();
            this.comboBox_battery_simu_type = new System.Windows.Forms.ComboBox();
            this.groupBox_cutoff = new System.Windows.Forms.GroupBox();
            this.checkBox_battery_simu_cutoff_upper = new System.Windows.Forms.CheckBox();
            this.checkBox_battery_simu_cutoff_current = new System.Windows.Forms.CheckBox();
            this.checkBox_battery_simu_cutoff_lower = new System.Windows.Forms.CheckBox();
            this.textBox_battery_simu_cutoff_lower = new System.Windows.Forms.TextBox();
            this.label_battery_simu_cutoff_lower_unit = new System.Windows.Forms.Label();
            this.label_battery_simu_cutoff_current_unit = new System.Windows.Forms.Label();
            this.textBox_battery_simu_cutoff_upper = new System.Windows.Forms.TextBox();
            this.label_battery_simu_cutoff_higher_unit = new System.Windows.Forms.Label();
            this.textBox_battery_simu_cutoff_current = new System.Windows.Forms.TextBox();
            this.groupBox_simulation_parameter = new System.Windows.Forms.GroupBox();
            this.label_battery_simu_time_unit = new System.Windows.Forms.Label();
            this.label_battery_simu_time = new System.Windows.Forms.Label();
            this.textBox_battery_simu_time = new System.Windows.Forms.TextBox();
            this.label_battery_simu_ambient_temp = new System.Windows.Forms.Label();
            this.label_battery_simu_ambient_temp_unit = new System.Windows.Forms.Label();
            this.textBox_battery_simu_ambient_temp = new System.Windows.Forms.TextBox();
            this.groupBox_initial_charging_state = new System.Windows.Forms.GroupBox();
            this.textBox_battery_simu_initial_soh = new System.Windows.Forms.TextBox();
            this.label_battery_simu_initial_soh_unit = new System.Windows.Forms.Label();
            this.label_battery_simu_initial_soh = new System.Windows.Forms.Label();
            this.textBox_battery_simu_initial_capacity = new System.Windows.Forms.TextBox();
            this.textBox_battery_simu_initial_soc = new System.Windows.Forms.TextBox();
            this.label_battery_simu_initial_temp = new System.Windows.Forms.Label();
            this.label_battery_simu_capacity_unit = new System.Windows.Forms.Label();
            this.label_battery_simu_initial_soc_unit = new System.Windows.Forms.Label();
            this.checkBox_battery_simu_internal_resistance = new System.Windows.Forms.CheckBox();
            this.label_battery_simu_initial_temp_unit = new System.Windows.Forms.Label();
            this.label_battery_simu_capacity = new System.Windows.Forms.Label();
            this.textBox_battery_simu_initial_temp = new System.Windows.Forms.TextBox();
            this.textBox_battery_simu_internal_resistance = new System.Windows.Forms.TextBox();
            this.label_battery_simu_initial_soc = new System.Windows.Forms.Label();
            this.label_battery_simu_internal_resistance_unit = new System.Windows.Forms.Label();
            this.button_battery_simu_init = new System.Windows.Forms.Button();
            this.label_battery_simu_type = new System.Windows.Forms.Label();
            this.groupBox_battery_layout = new System.Windows.Forms.GroupBox();
            this.textBox_battery_simu_parallels = new System.Windows.Forms.TextBox();
            this.textBox_battery_simu_series = new System.Windows.Forms.TextBox();
            this.label_battery_simu_series = new System.Windows.Forms.Label();
            this.label_battery_simu_parallel = new System.Windows.Forms.Label();
            this.tabPage_device = new System.Windows.Forms.TabPage();
            this.panel_fast_simulation = new System.Windows.Forms.Panel();
            this.checkBox_target_check = new System.Windows.Forms.CheckBox();
            this.checkBox_fast_simulation = new System.Windows.Forms.CheckBox();
            this.textBox_user_target_soc = new System.Windows.Forms.TextBox();
            this.label_test_mode_target_soc = new System.Windows.Forms.Label();
            this.label_test_mode_current = new System.Windows.Forms.Label();
            this.label_test_mode = new System.Windows.Forms.Label();
            this.textBox_user_current = new System.Windows.Forms.TextBox();
            this.button_update = new System.Windows.Forms.Button();
            this.button_settings = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_W_preset_psb = new System.Windows.Forms.Label();
            this.label_W_sink_psb = new System.Windows.Forms.Label();
            this.numericUpDown_preset_power_psb_source = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_preset_power_psb_sink = new System.Windows.Forms.NumericUpDown();
            this.label_set_power_source = new System.Windows.Forms.Label();
            this.label_set_power_sink = new System.Windows.Forms.Label();
            this.label_preset_power_psb = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_V_preset_psb = new System.Windows.Forms.Label();
            this.numericUpDown_preset_voltage_psb = new System.Windows.Forms.NumericUpDown();
            this.label_preset_voltage_psb = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_set_current_source = new System.Windows.Forms.Label();
            this.label_set_current_sink = new System.Windows.Forms.Label();
            this.label_A_preset_psb = new System.Windows.Forms.Label();
            this.label_A_sink_psb = new System.Windows.Forms.Label();
            this.numericUpDown_preset_current_psb_source = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_preset_current_psb_sink = new System.Windows.Forms.NumericUpDown();
            this.label_preset_current_psb = new System.Windows.Forms.Label();
            this.tabPage_logging = new System.Windows.Forms.TabPage();
            this.label_log_mili_sec = new System.Windows.Forms.Label();
            this.numericUpDown_ms = new System.Windows.Forms.NumericUpDown();
            this.label_log_sec = new System.Windows.Forms.Label();
            this.numericUpDown_sec = new System.Windows.Forms.NumericUpDown();
            this.label_log_minute = new System.Windows.Forms.Label();
            this.numericUpDown_min = new System.Windows.Forms.NumericUpDown();
            this.checkBox_stop_log_on_error = new System.Windows.Forms.CheckBox();
            this.label_log_hour = new System.Windows.Forms.Label();
            this.label_log_interval = new System.Windows.Forms.Label();
            this.numericUpDown_hour = new System.Windows.Forms.NumericUpDown();
            this.button_log_new = new System.Windows.Forms.Button();
            this.button_view_log = new System.Windows.Forms.Button();
            this.label_log_file_name = new System.Windows.Forms.Label();
            this.label_log_file_name_title = new System.Windows.Forms.Label();
            this.groupBox_file_action = new System.Windows.Forms.GroupBox();
            this.checkBox_log_overW = new System.Windows.Forms.CheckBox();
            this.checkBox_log_attach = new System.Windows.Forms.CheckBox();
            this.button_start_log = new System.Windows.Forms.Button();
            this.checkBox_battery_simu_load_config = new System.Windows.Forms.CheckBox();
            this.button_battery_simu_load_config = new System.Windows.Forms.Button();
            this.button_battery_simu_save_config = new System.Windows.Forms.Button();
            this.menuStrip_battery = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trialLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_header = new System.Windows.Forms.Panel();
            this._cultureManager = new Infralution.Localization.CultureManager(this.components);
            this.saveFileDialog_config = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_config = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_battery_simu_graph)).BeginInit();
            this.panel_set_actual_psb.SuspendLayout();
            this.groupBox_start_stop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_battery_simu_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_battery_simu_stop)).BeginInit();
            this.panel_power_psb.SuspendLayout();
            this.panel_current_psb.SuspendLayout();
            this.panel_voltage_psb.SuspendLayout();
            this.panel_status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_on_green)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_off_red)).BeginInit();
            this.panel18.SuspendLayout();
            this.tabControl_battery_simu.SuspendLayout();
            this.tabPage_battery_simu.SuspendLayout();
            this.groupBox_cutoff.SuspendLayout();
            this.groupBox_simulation_parameter.SuspendLayout();
            this.groupBox_initial_charging_state.SuspendLayout();
            this.groupBox_battery_layout.SuspendLayout();
            this.tabPage_device.SuspendLayout();
            this.panel_fast_simulation.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_source)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_sink)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_voltage_psb)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_source)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_sink)).BeginInit();
            this.tabPage_logging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hour)).BeginInit();
            this.groupBox_file_action.SuspendLayout();
            this.menuStrip_battery.SuspendLayout();
            this.panel_header.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox_battery_simu_graph
            // 
            this.pictureBox_battery_simu_graph.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_battery_simu_graph, "pictureBox_battery_simu_graph");
            this.pictureBox_battery_simu_graph.Image = global::Easy_Power.Properties.Resources.Graph_2;
            this.pictureBox_battery_simu_graph.Name = "pictureBox_battery_simu_graph";
            this.pictureBox_battery_simu_graph.TabStop = false;
            this.pictureBox_battery_simu_graph.Click += new System.EventHandler(this.pictureBox_graph_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labSpec
            // 
            resources.ApplyResources(this.labSpec, "labSpec");
            this.labSpec.BackColor = System.Drawing.Color.Transparent;
            this.labSpec.Name = "labSpec";
            // 
            // label_battery_simu_graph
            // 
            this.label_battery_simu_graph.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_battery_simu_graph, "label_battery_simu_graph");
            this.label_battery_simu_graph.Name = "label_battery_simu_graph";
            // 
            // labDevice
            // 
            resources.ApplyResources(this.labDevice, "labDevice");
            this.labDevice.BackColor = System.Drawing.Color.Transparent;
            this.labDevice.Name = "labDevice";
            // 
            // panel_set_actual_psb
            // 
            this.panel_set_actual_psb.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_set_actual_psb.Controls.Add(this.label_battery_simu_dll_internal_resistance_unit);
            this.panel_set_actual_psb.Controls.Add(this.label_battery_simu_dll_temperature_unit);
            this.panel_set_actual_psb.Controls.Add(this.label_battery_simu_dll_internal_resistance_value);
            this.panel_set_actual_psb.Controls.Add(this.label_battery_simu_dll_internal_resistance);
            this.panel_set_actual_psb.Controls.Add(this.label_battery_simu_dll_temperature_value);
            this.panel_set_actual_psb.Controls.Add(this.label_battery_simu_dll_temperature);
            this.panel_set_actual_psb.Controls.Add(this.groupBox_start_stop);
            this.panel_set_actual_psb.Controls.Add(this.panel_power_psb);
            this.panel_set_actual_psb.Controls.Add(this.panel_current_psb);
            this.panel_set_actual_psb.Controls.Add(this.panel_voltage_psb);
            this.panel_set_actual_psb.Controls.Add(this.label_battery_simu_state);
            this.panel_set_actual_psb.Controls.Add(this.label_battery_simu_current_soc_percent_number);
            this.panel_set_actual_psb.Controls.Add(this.progressBar_battery_simu_current_soc);
            resources.ApplyResources(this.panel_set_actual_psb, "panel_set_actual_psb");
            this.panel_set_actual_psb.Name = "panel_set_actual_psb";
            // 
            // label_battery_simu_dll_internal_resistance_unit
            // 
            resources.ApplyResources(this.label_battery_simu_dll_internal_resistance_unit, "label_battery_simu_dll_internal_resistance_unit");
            this.label_battery_simu_dll_internal_resistance_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_battery_simu_dll_internal_resistance_unit.Name = "label_battery_simu_dll_internal_resistance_unit";
            // 
            // label_battery_simu_dll_temperature_unit
            // 
            resources.ApplyResources(this.label_battery_simu_dll_temperature_unit, "label_battery_simu_dll_temperature_unit");
            this.label_battery_simu_dll_temperature_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_battery_simu_dll_temperature_unit.Name = "label_battery_simu_dll_temperature_unit";
            // 
            // label_battery_simu_dll_internal_resistance_value
            // 
            this.label_battery_simu_dll_internal_resistance_value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_battery_simu_dll_internal_resistance_value, "label_battery_simu_dll_internal_resistance_value");
            this.label_battery_simu_dll_internal_resistance_value.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_dll_internal_resistance_value.Name = "label_battery_simu_dll_internal_resistance_value";
            // 
            // label_battery_simu_dll_internal_resistance
            // 
            resources.ApplyResources(this.label_battery_simu_dll_internal_resistance, "label_battery_simu_dll_internal_resistance");
            this.label_battery_simu_dll_internal_resistance.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_dll_internal_resistance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_dll_internal_resistance.Name = "label_battery_simu_dll_internal_resistance";
            // 
            // label_battery_simu_dll_temperature_value
            // 
            this.label_battery_simu_dll_temperature_value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_battery_simu_dll_temperature_value, "label_battery_simu_dll_temperature_value");
            this.label_battery_simu_dll_temperature_value.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_dll_temperature_value.Name = "label_battery_simu_dll_temperature_value";
            // 
            // label_battery_simu_dll_temperature
            // 
            resources.ApplyResources(this.label_battery_simu_dll_temperature, "label_battery_simu_dll_temperature");
            this.label_battery_simu_dll_temperature.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_dll_temperature.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_dll_temperature.Name = "label_battery_simu_dll_temperature";
            // 
            // groupBox_start_stop
            // 
            this.groupBox_start_stop.Controls.Add(this.pictureBox_battery_simu_start);
            this.groupBox_start_stop.Controls.Add(this.label_battery_simu_stop);
            this.groupBox_start_stop.Controls.Add(this.pictureBox_battery_simu_stop);
            this.groupBox_start_stop.Controls.Add(this.label_battery_simu_start);
            resources.ApplyResources(this.groupBox_start_stop, "groupBox_start_stop");
            this.groupBox_start_stop.Name = "groupBox_start_stop";
            this.groupBox_start_stop.TabStop = false;
            // 
            // pictureBox_battery_simu_start
            // 
            this.pictureBox_battery_simu_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_battery_simu_start, "pictureBox_battery_simu_start");
            this.pictureBox_battery_simu_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_battery_simu_start.Name = "pictureBox_battery_simu_start";
            this.pictureBox_battery_simu_start.TabStop = false;
            this.pictureBox_battery_simu_start.Click += new System.EventHandler(this.pictureBox_battery_simu_start_Click);
            // 
            // label_battery_simu_stop
            // 
            resources.ApplyResources(this.label_battery_simu_stop, "label_battery_simu_stop");
            this.label_battery_simu_stop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_battery_simu_stop.Name = "label_battery_simu_stop";
            // 
            // pictureBox_battery_simu_stop
            // 
            this.pictureBox_battery_simu_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_battery_simu_stop, "pictureBox_battery_simu_stop");
            this.pictureBox_battery_simu_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_battery_simu_stop.Name = "pictureBox_battery_simu_stop";
            this.pictureBox_battery_simu_stop.TabStop = false;
            this.pictureBox_battery_simu_stop.Click += new System.EventHandler(this.pictureBox_battery_simu_stop_Click);
            // 
            // label_battery_simu_start
            // 
            resources.ApplyResources(this.label_battery_simu_start, "label_battery_simu_start");
            this.label_battery_simu_start.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_battery_simu_start.Name = "label_battery_simu_start";
            // 
            // panel_power_psb
            // 
            this.panel_power_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.panel_power_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_power_psb.Controls.Add(this.label_W_actual_psb);
            this.panel_power_psb.Controls.Add(this.labActualPower_psb);
            this.panel_power_psb.Controls.Add(this.label_power_psb);
            resources.ApplyResources(this.panel_power_psb, "panel_power_psb");
            this.panel_power_psb.Name = "panel_power_psb";
            // 
            // label_W_actual_psb
            // 
            this.label_W_actual_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_actual_psb, "label_W_actual_psb");
            this.label_W_actual_psb.ForeColor = System.Drawing.Color.White;
            this.label_W_actual_psb.Name = "label_W_actual_psb";
            // 
            // labActualPower_psb
            // 
            this.labActualPower_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualPower_psb, "labActualPower_psb");
            this.labActualPower_psb.ForeColor = System.Drawing.Color.White;
            this.labActualPower_psb.Name = "labActualPower_psb";
            // 
            // label_power_psb
            // 
            this.label_power_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_power_psb, "label_power_psb");
            this.label_power_psb.ForeColor = System.Drawing.Color.White;
            this.label_power_psb.Name = "label_power_psb";
            // 
            // panel_current_psb
            // 
            this.panel_current_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel_current_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_current_psb.Controls.Add(this.label_A_actual_psb);
            this.panel_current_psb.Controls.Add(this.labActualCurrent_psb);
            this.panel_current_psb.Controls.Add(this.label_current_psb);
            resources.ApplyResources(this.panel_current_psb, "panel_current_psb");
            this.panel_current_psb.Name = "panel_current_psb";
            // 
            // label_A_actual_psb
            // 
            this.label_A_actual_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_actual_psb, "label_A_actual_psb");
            this.label_A_actual_psb.ForeColor = System.Drawing.Color.White;
            this.label_A_actual_psb.Name = "label_A_actual_psb";
            // 
            // labActualCurrent_psb
            // 
            this.labActualCurrent_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualCurrent_psb, "labActualCurrent_psb");
            this.labActualCurrent_psb.ForeColor = System.Drawing.Color.White;
            this.labActualCurrent_psb.Name = "labActualCurrent_psb";
            // 
            // label_current_psb
            // 
            this.label_current_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_current_psb, "label_current_psb");
            this.label_current_psb.ForeColor = System.Drawing.Color.White;
            this.label_current_psb.Name = "label_current_psb";
            // 
            // panel_voltage_psb
            // 
            this.panel_voltage_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.panel_voltage_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_voltage_psb.Controls.Add(this.label_V_actual_psb);
            this.panel_voltage_psb.Controls.Add(this.labActualVoltage_psb);
            this.panel_voltage_psb.Controls.Add(this.label_voltage_psb);
            resources.ApplyResources(this.panel_voltage_psb, "panel_voltage_psb");
            this.panel_voltage_psb.Name = "panel_voltage_psb";
            // 
            // label_V_actual_psb
            // 
            this.label_V_actual_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_V_actual_psb, "label_V_actual_psb");
            this.label_V_actual_psb.ForeColor = System.Drawing.Color.White;
            this.label_V_actual_psb.Name = "label_V_actual_psb";
            // 
            // labActualVoltage_psb
            // 
            this.labActualVoltage_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualVoltage_psb, "labActualVoltage_psb");
            this.labActualVoltage_psb.ForeColor = System.Drawing.Color.White;
            this.labActualVoltage_psb.Name = "labActualVoltage_psb";
            // 
            // label_voltage_psb
            // 
            this.label_voltage_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_voltage_psb, "label_voltage_psb");
            this.label_voltage_psb.ForeColor = System.Drawing.Color.White;
            this.label_voltage_psb.Name = "label_voltage_psb";
            // 
            // label_battery_simu_state
            // 
            this.label_battery_simu_state.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_battery_simu_state, "label_battery_simu_state");
            this.label_battery_simu_state.Name = "label_battery_simu_state";
            // 
            // label_battery_simu_current_soc_percent_number
            // 
            this.label_battery_simu_current_soc_percent_number.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_battery_simu_current_soc_percent_number, "label_battery_simu_current_soc_percent_number");
            this.label_battery_simu_current_soc_percent_number.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_current_soc_percent_number.Name = "label_battery_simu_current_soc_percent_number";
            // 
            // progressBar_battery_simu_current_soc
            // 
            this.progressBar_battery_simu_current_soc.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.progressBar_battery_simu_current_soc, "progressBar_battery_simu_current_soc");
            this.progressBar_battery_simu_current_soc.Maximum = 10000;
            this.progressBar_battery_simu_current_soc.Name = "progressBar_battery_simu_current_soc";
            this.progressBar_battery_simu_current_soc.Step = 1;
            this.progressBar_battery_simu_current_soc.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_battery_simu_current_soc.Value = 10000;
            // 
            // panel_status
            // 
            this.panel_status.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_status.Controls.Add(this.label28);
            this.panel_status.Controls.Add(this.label27);
            this.panel_status.Controls.Add(this.label_MS_Mode);
            this.panel_status.Controls.Add(this.label_OP_Mode);
            this.panel_status.Controls.Add(this.label_Error);
            this.panel_status.Controls.Add(this.label13);
            this.panel_status.Controls.Add(this.label_Access);
            this.panel_status.Controls.Add(this.label14);
            this.panel_status.Controls.Add(this.label_Mode);
            this.panel_status.Controls.Add(this.label15);
            resources.ApplyResources(this.panel_status, "panel_status");
            this.panel_status.Name = "panel_status";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label28.Name = "label28";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label27.Name = "label27";
            // 
            // label_MS_Mode
            // 
            resources.ApplyResources(this.label_MS_Mode, "label_MS_Mode");
            this.label_MS_Mode.BackColor = System.Drawing.Color.Transparent;
            this.label_MS_Mode.Name = "label_MS_Mode";
            // 
            // label_OP_Mode
            // 
            resources.ApplyResources(this.label_OP_Mode, "label_OP_Mode");
            this.label_OP_Mode.BackColor = System.Drawing.Color.Transparent;
            this.label_OP_Mode.Name = "label_OP_Mode";
            // 
            // label_Error
            // 
            resources.ApplyResources(this.label_Error, "label_Error");
            this.label_Error.BackColor = System.Drawing.Color.Transparent;
            this.label_Error.Name = "label_Error";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Name = "label13";
            // 
            // label_Access
            // 
            resources.ApplyResources(this.label_Access, "label_Access");
            this.label_Access.BackColor = System.Drawing.Color.Transparent;
            this.label_Access.Name = "label_Access";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Name = "label14";
            // 
            // label_Mode
            // 
            resources.ApplyResources(this.label_Mode, "label_Mode");
            this.label_Mode.BackColor = System.Drawing.Color.Transparent;
            this.label_Mode.Name = "label_Mode";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Name = "label15";
            // 
            // pictureBox_on_green
            // 
            this.pictureBox_on_green.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_on_green.Image = global::Easy_Power.Properties.Resources.Green_Light_Icon;
            resources.ApplyResources(this.pictureBox_on_green, "pictureBox_on_green");
            this.pictureBox_on_green.Name = "pictureBox_on_green";
            this.pictureBox_on_green.TabStop = false;
            this.pictureBox_on_green.Click += new System.EventHandler(this.pictureBox_on_green_Click);
            // 
            // pictureBox_off_red
            // 
            this.pictureBox_off_red.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_off_red.Image = global::Easy_Power.Properties.Resources.Red_Light_Icon;
            resources.ApplyResources(this.pictureBox_off_red, "pictureBox_off_red");
            this.pictureBox_off_red.Name = "pictureBox_off_red";
            this.pictureBox_off_red.TabStop = false;
            this.pictureBox_off_red.Click += new System.EventHandler(this.pictureBox_off_red_Click);
            // 
            // button_OnOff
            // 
            this.button_OnOff.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_OnOff, "button_OnOff");
            this.button_OnOff.Name = "button_OnOff";
            this.button_OnOff.UseVisualStyleBackColor = false;
            this.button_OnOff.Click += new System.EventHandler(this.button_OnOff_Click);
            // 
            // button_remote
            // 
            this.button_remote.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_remote, "button_remote");
            this.button_remote.Name = "button_remote";
            this.button_remote.UseVisualStyleBackColor = false;
            this.button_remote.Click += new System.EventHandler(this.button_remote_Click);
            // 
            // saveFileDialog_arbitrary
            // 
            resources.ApplyResources(this.saveFileDialog_arbitrary, "saveFileDialog_arbitrary");
            // 
            // openFileDialog_arbitrary
            // 
            resources.ApplyResources(this.openFileDialog_arbitrary, "openFileDialog_arbitrary");
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel18.Controls.Add(this.label_logging);
            this.panel18.Controls.Add(this.tabControl_battery_simu);
            this.panel18.Controls.Add(this.checkBox_battery_simu_load_config);
            this.panel18.Controls.Add(this.button_battery_simu_load_config);
            this.panel18.Controls.Add(this.button_battery_simu_save_config);
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            // 
            // label_logging
            // 
            this.label_logging.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_logging, "label_logging");
            this.label_logging.Name = "label_logging";
            // 
            // tabControl_battery_simu
            // 
            this.tabControl_battery_simu.Controls.Add(this.tabPage_battery_simu);
            this.tabControl_battery_simu.Controls.Add(this.tabPage_device);
            this.tabControl_battery_simu.Controls.Add(this.tabPage_logging);
            this.tabControl_battery_simu.HotTrack = true;
            resources.ApplyResources(this.tabControl_battery_simu, "tabControl_battery_simu");
            this.tabControl_battery_simu.Multiline = true;
            this.tabControl_battery_simu.Name = "tabControl_battery_simu";
            this.tabControl_battery_simu.SelectedIndex = 0;
            this.tabControl_battery_simu.SelectedIndexChanged += new System.EventHandler(this.tabControl_battery_simu_SelectedIndexChanged);
            // 
            // tabPage_battery_simu
            // 
            this.tabPage_battery_simu.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tabPage_battery_simu.Controls.Add(this.button_type_refresh_new);
            this.tabPage_battery_simu.Controls.Add(this.comboBox_battery_simu_type);
            this.tabPage_battery_simu.Controls.Add(this.groupBox_cutoff);
            this.tabPage_battery_simu.Controls.Add(this.groupBox_simulation_parameter);
            this.tabPage_battery_simu.Controls.Add(this.groupBox_initial_charging_state);
            this.tabPage_battery_simu.Controls.Add(this.button_battery_simu_init);
            this.tabPage_battery_simu.Controls.Add(this.label_battery_simu_type);
            this.tabPage_battery_simu.Controls.Add(this.groupBox_battery_layout);
            resources.ApplyResources(this.tabPage_battery_simu, this.tabPage_name_battery_simu);
            this.tabPage_battery_simu.Name = this.tabPage_name_battery_simu;
            // 
            // button_type_refresh_new
            // 
            this.button_type_refresh_new.BackgroundImage = global::Easy_Power.Properties.Resources.Replay_icon;
            resources.ApplyResources(this.button_type_refresh_new, "button_type_refresh_new");
            this.button_type_refresh_new.Name = "button_type_refresh_new";
            this.button_type_refresh_new.UseVisualStyleBackColor = true;
            this.button_type_refresh_new.Click += new System.EventHandler(this.button_type_refresh_new_Click);
            // 
            // comboBox_battery_simu_type
            // 
            this.comboBox_battery_simu_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_battery_simu_type, "comboBox_battery_simu_type");
            this.comboBox_battery_simu_type.FormattingEnabled = true;
            this.comboBox_battery_simu_type.Items.AddRange(new object[] {
            resources.GetString("comboBox_battery_simu_type.Items"),
            resources.GetString("comboBox_battery_simu_type.Items1")});
            this.comboBox_battery_simu_type.Name = "comboBox_battery_simu_type";
            this.comboBox_battery_simu_type.SelectedIndexChanged += new System.EventHandler(this.comboBox_battery_simu_type_SelectedIndexChanged);
            // 
            // groupBox_cutoff
            // 
            this.groupBox_cutoff.Controls.Add(this.checkBox_battery_simu_cutoff_upper);
            this.groupBox_cutoff.Controls.Add(this.checkBox_battery_simu_cutoff_current);
            this.groupBox_cutoff.Controls.Add(this.checkBox_battery_simu_cutoff_lower);
            this.groupBox_cutoff.Controls.Add(this.textBox_battery_simu_cutoff_lower);
            this.groupBox_cutoff.Controls.Add(this.label_battery_simu_cutoff_lower_unit);
            this.groupBox_cutoff.Controls.Add(this.label_battery_simu_cutoff_current_unit);
            this.groupBox_cutoff.Controls.Add(this.textBox_battery_simu_cutoff_upper);
            this.groupBox_cutoff.Controls.Add(this.label_battery_simu_cutoff_higher_unit);
            this.groupBox_cutoff.Controls.Add(this.textBox_battery_simu_cutoff_current);
            resources.ApplyResources(this.groupBox_cutoff, "groupBox_cutoff");
            this.groupBox_cutoff.Name = "groupBox_cutoff";
            this.groupBox_cutoff.TabStop = false;
            // 
            // checkBox_battery_simu_cutoff_upper
            // 
            resources.ApplyResources(this.checkBox_battery_simu_cutoff_upper, "checkBox_battery_simu_cutoff_upper");
            this.checkBox_battery_simu_cutoff_upper.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_battery_simu_cutoff_upper.Checked = true;
            this.checkBox_battery_simu_cutoff_upper.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_battery_simu_cutoff_upper.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_battery_simu_cutoff_upper.Name = "checkBox_battery_simu_cutoff_upper";
            this.checkBox_battery_simu_cutoff_upper.UseVisualStyleBackColor = false;
            this.checkBox_battery_simu_cutoff_upper.CheckedChanged += new System.EventHandler(this.checkBox_battery_simu_cutoff_upper_CheckedChanged);
            // 
            // checkBox_battery_simu_cutoff_current
            // 
            resources.ApplyResources(this.checkBox_battery_simu_cutoff_current, "checkBox_battery_simu_cutoff_current");
            this.checkBox_battery_simu_cutoff_current.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_battery_simu_cutoff_current.Checked = true;
            this.checkBox_battery_simu_cutoff_current.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_battery_simu_cutoff_current.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_battery_simu_cutoff_current.Name = "checkBox_battery_simu_cutoff_current";
            this.checkBox_battery_simu_cutoff_current.UseVisualStyleBackColor = false;
            this.checkBox_battery_simu_cutoff_current.CheckedChanged += new System.EventHandler(this.checkBox_battery_simu_cutoff_current_CheckedChanged);
            // 
            // checkBox_battery_simu_cutoff_lower
            // 
            resources.ApplyResources(this.checkBox_battery_simu_cutoff_lower, "checkBox_battery_simu_cutoff_lower");
            this.checkBox_battery_simu_cutoff_lower.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_battery_simu_cutoff_lower.Checked = true;
            this.checkBox_battery_simu_cutoff_lower.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_battery_simu_cutoff_lower.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_battery_simu_cutoff_lower.Name = "checkBox_battery_simu_cutoff_lower";
            this.checkBox_battery_simu_cutoff_lower.UseVisualStyleBackColor = false;
            this.checkBox_battery_simu_cutoff_lower.CheckedChanged += new System.EventHandler(this.checkBox_battery_simu_cutoff_lower_CheckedChanged);
            // 
            // textBox_battery_simu_cutoff_lower
            // 
            this.textBox_battery_simu_cutoff_lower.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_battery_simu_cutoff_lower, "textBox_battery_simu_cutoff_lower");
            this.textBox_battery_simu_cutoff_lower.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_battery_simu_cutoff_lower.Name = "textBox_battery_simu_cutoff_lower";
            this.textBox_battery_simu_cutoff_lower.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_battery_simu_cutoff_lower_KeyDown);
            this.textBox_battery_simu_cutoff_lower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_battery_simu_internal_resistance_KeyPress);
            this.textBox_battery_simu_cutoff_lower.Leave += new System.EventHandler(this.textBox_battery_simu_cutoff_lower_Leave);
            // 
            // label_battery_simu_cutoff_lower_unit
            // 
            resources.ApplyResources(this.label_battery_simu_cutoff_lower_unit, "label_battery_simu_cutoff_lower_unit");
            this.label_battery_simu_cutoff_lower_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_cutoff_lower_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_battery_simu_cutoff_lower_unit.Name = "label_battery_simu_cutoff_lower_unit";
            // 
            // label_battery_simu_cutoff_current_unit
            // 
            resources.ApplyResources(this.label_battery_simu_cutoff_current_unit, "label_battery_simu_cutoff_current_unit");
            this.label_battery_simu_cutoff_current_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_cutoff_current_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_battery_simu_cutoff_current_unit.Name = "label_battery_simu_cutoff_current_unit";
            // 
            // textBox_battery_simu_cutoff_upper
            // 
            this.textBox_battery_simu_cutoff_upper.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_battery_simu_cutoff_upper, "textBox_battery_simu_cutoff_upper");
            this.textBox_battery_simu_cutoff_upper.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_battery_simu_cutoff_upper.Name = "textBox_battery_simu_cutoff_upper";
            this.textBox_battery_simu_cutoff_upper.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_battery_simu_cutoff_upper_KeyDown);
            this.textBox_battery_simu_cutoff_upper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_battery_simu_internal_resistance_KeyPress);
            this.textBox_battery_simu_cutoff_upper.Leave += new System.EventHandler(this.textBox_battery_simu_cutoff_upper_Leave);
            // 
            // label_battery_simu_cutoff_higher_unit
            // 
            resources.ApplyResources(this.label_battery_simu_cutoff_higher_unit, "label_battery_simu_cutoff_higher_unit");
            this.label_battery_simu_cutoff_higher_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_cutoff_higher_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_battery_simu_cutoff_higher_unit.Name = "label_battery_simu_cutoff_higher_unit";
            // 
            // textBox_battery_simu_cutoff_current
            // 
            this.textBox_battery_simu_cutoff_current.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_battery_simu_cutoff_current, "textBox_battery_simu_cutoff_current");
            this.textBox_battery_simu_cutoff_current.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_battery_simu_cutoff_current.Name = "textBox_battery_simu_cutoff_current";
            this.textBox_battery_simu_cutoff_current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_battery_simu_cutoff_current_KeyDown);
            this.textBox_battery_simu_cutoff_current.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_battery_simu_internal_resistance_KeyPress);
            this.textBox_battery_simu_cutoff_current.Leave += new System.EventHandler(this.textBox_battery_simu_cutoff_current_Leave);
            // 
            // groupBox_simulation_parameter
            // 
            this.groupBox_simulation_parameter.Controls.Add(this.label_battery_simu_time_unit);
            this.groupBox_simulation_parameter.Controls.Add(this.label_battery_simu_time);
            this.groupBox_simulation_parameter.Controls.Add(this.textBox_battery_simu_time);
            this.groupBox_simulation_parameter.Controls.Add(this.label_battery_simu_ambient_temp);
            this.groupBox_simulation_parameter.Controls.Add(this.label_battery_simu_ambient_temp_unit);
            this.groupBox_simulation_parameter.Controls.Add(this.textBox_battery_simu_ambient_temp);
            resources.ApplyResources(this.groupBox_simulation_parameter, "groupBox_simulation_parameter");
            this.groupBox_simulation_parameter.Name = "groupBox_simulation_parameter";
            this.groupBox_simulation_parameter.TabStop = false;
            // 
            // label_battery_simu_time_unit
            // 
            resources.ApplyResources(this.label_battery_simu_time_unit, "label_battery_simu_time_unit");
            this.label_battery_simu_time_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_time_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_battery_simu_time_unit.Name = "label_battery_simu_time_unit";
            // 
            // label_battery_simu_time
            // 
            resources.ApplyResources(this.label_battery_simu_time, "label_battery_simu_time");
            this.label_battery_simu_time.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_time.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_time.Name = "label_battery_simu_time";
            // 
            // textBox_battery_simu_time
            // 
            this.textBox_battery_simu_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_battery_simu_time, "textBox_battery_simu_time");
            this.textBox_battery_simu_time.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_battery_simu_time.Name = "textBox_battery_simu_time";
            this.textBox_battery_simu_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_battery_simu_time_KeyDown);
            this.textBox_battery_simu_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_battery_simu_time_KeyPress);
            this.textBox_battery_simu_time.Leave += new System.EventHandler(this.textBox_battery_simu_time_Leave);
            // 
            // label_battery_simu_ambient_temp
            // 
            resources.ApplyResources(this.label_battery_simu_ambient_temp, "label_battery_simu_ambient_temp");
            this.label_battery_simu_ambient_temp.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_ambient_temp.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_ambient_temp.Name = "label_battery_simu_ambient_temp";
            // 
            // label_battery_simu_ambient_temp_unit
            // 
            resources.ApplyResources(this.label_battery_simu_ambient_temp_unit, "label_battery_simu_ambient_temp_unit");
            this.label_battery_simu_ambient_temp_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_ambient_temp_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_battery_simu_ambient_temp_unit.Name = "label_battery_simu_ambient_temp_unit";
            // 
            // textBox_battery_simu_ambient_temp
            // 
            this.textBox_battery_simu_ambient_temp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_battery_simu_ambient_temp, "textBox_battery_simu_ambient_temp");
            this.textBox_battery_simu_ambient_temp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_battery_simu_ambient_temp.Name = "textBox_battery_simu_ambient_temp";
            this.textBox_battery_simu_ambient_temp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_battery_simu_ambient_temp_KeyDown);
            this.textBox_battery_simu_ambient_temp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_battery_simu_initial_temp_KeyPress);
            this.textBox_battery_simu_ambient_temp.Leave += new System.EventHandler(this.textBox_battery_simu_ambient_temp_Leave);
            // 
            // groupBox_initial_charging_state
            // 
            this.groupBox_initial_charging_state.Controls.Add(this.textBox_battery_simu_initial_soh);
            this.groupBox_initial_charging_state.Controls.Add(this.label_battery_simu_initial_soh_unit);
            this.groupBox_initial_charging_state.Controls.Add(this.label_battery_simu_initial_soh);
            this.groupBox_initial_charging_state.Controls.Add(this.textBox_battery_simu_initial_capacity);
            this.groupBox_initial_charging_state.Controls.Add(this.textBox_battery_simu_initial_soc);
            this.groupBox_initial_charging_state.Controls.Add(this.label_battery_simu_initial_temp);
            this.groupBox_initial_charging_state.Controls.Add(this.label_battery_simu_capacity_unit);
            this.groupBox_initial_charging_state.Controls.Add(this.label_battery_simu_initial_soc_unit);
            this.groupBox_initial_charging_state.Controls.Add(this.checkBox_battery_simu_internal_resistance);
            this.groupBox_initial_charging_state.Controls.Add(this.label_battery_simu_initial_temp_unit);
            this.groupBox_initial_charging_state.Controls.Add(this.label_battery_simu_capacity);
            this.groupBox_initial_charging_state.Controls.Add(this.textBox_battery_simu_initial_temp);
            this.groupBox_initial_charging_state.Controls.Add(this.textBox_battery_simu_internal_resistance);
            this.groupBox_initial_charging_state.Controls.Add(this.label_battery_simu_initial_soc);
            this.groupBox_initial_charging_state.Controls.Add(this.label_battery_simu_internal_resistance_unit);
            resources.ApplyResources(this.groupBox_initial_charging_state, "groupBox_initial_charging_state");
            this.groupBox_initial_charging_state.Name = "groupBox_initial_charging_state";
            this.groupBox_initial_charging_state.TabStop = false;
            // 
            // textBox_battery_simu_initial_soh
            // 
            this.textBox_battery_simu_initial_soh.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_battery_simu_initial_soh, "textBox_battery_simu_initial_soh");
            this.textBox_battery_simu_initial_soh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_battery_simu_initial_soh.Name = "textBox_battery_simu_initial_soh";
            this.textBox_battery_simu_initial_soh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_battery_simu_initial_soh_KeyDown);
            this.textBox_battery_simu_initial_soh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_battery_simu_internal_resistance_KeyPress);
            this.textBox_battery_simu_initial_soh.Leave += new System.EventHandler(this.textBox_battery_simu_initial_soh_Leave);
            // 
            // label_battery_simu_initial_soh_unit
            // 
            resources.ApplyResources(this.label_battery_simu_initial_soh_unit, "label_battery_simu_initial_soh_unit");
            this.label_battery_simu_initial_soh_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_initial_soh_unit.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_initial_soh_unit.Name = "label_battery_simu_initial_soh_unit";
            // 
            // label_battery_simu_initial_soh
            // 
            resources.ApplyResources(this.label_battery_simu_initial_soh, "label_battery_simu_initial_soh");
            this.label_battery_simu_initial_soh.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_initial_soh.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_initial_soh.Name = "label_battery_simu_initial_soh";
            // 
            // textBox_battery_simu_initial_capacity
            // 
            this.textBox_battery_simu_initial_capacity.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_battery_simu_initial_capacity, "textBox_battery_simu_initial_capacity");
            this.textBox_battery_simu_initial_capacity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_battery_simu_initial_capacity.Name = "textBox_battery_simu_initial_capacity";
            this.textBox_battery_simu_initial_capacity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_battery_simu_initial_capacity_KeyDown);
            this.textBox_battery_simu_initial_capacity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_battery_simu_internal_resistance_KeyPress);
            this.textBox_battery_simu_initial_capacity.Leave += new System.EventHandler(this.textBox_battery_simu_initial_capacity_Leave);
            // 
            // textBox_battery_simu_initial_soc
            // 
            this.textBox_battery_simu_initial_soc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_battery_simu_initial_soc, "textBox_battery_simu_initial_soc");
            this.textBox_battery_simu_initial_soc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_battery_simu_initial_soc.Name = "textBox_battery_simu_initial_soc";
            this.textBox_battery_simu_initial_soc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_battery_simu_initial_soc_KeyDown);
            this.textBox_battery_simu_initial_soc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_battery_simu_internal_resistance_KeyPress);
            this.textBox_battery_simu_initial_soc.Leave += new System.EventHandler(this.textBox_battery_simu_initial_soc_Leave);
            // 
            // label_battery_simu_initial_temp
            // 
            resources.ApplyResources(this.label_battery_simu_initial_temp, "label_battery_simu_initial_temp");
            this.label_battery_simu_initial_temp.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_initial_temp.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_initial_temp.Name = "label_battery_simu_initial_temp";
            // 
            // label_battery_simu_capacity_unit
            // 
            resources.ApplyResources(this.label_battery_simu_capacity_unit, "label_battery_simu_capacity_unit");
            this.label_battery_simu_capacity_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_capacity_unit.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_capacity_unit.Name = "label_battery_simu_capacity_unit";
            // 
            // label_battery_simu_initial_soc_unit
            // 
            resources.ApplyResources(this.label_battery_simu_initial_soc_unit, "label_battery_simu_initial_soc_unit");
            this.label_battery_simu_initial_soc_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_initial_soc_unit.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_initial_soc_unit.Name = "label_battery_simu_initial_soc_unit";
            // 
            // checkBox_battery_simu_internal_resistance
            // 
            resources.ApplyResources(this.checkBox_battery_simu_internal_resistance, "checkBox_battery_simu_internal_resistance");
            this.checkBox_battery_simu_internal_resistance.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_battery_simu_internal_resistance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.checkBox_battery_simu_internal_resistance.Name = "checkBox_battery_simu_internal_resistance";
            this.checkBox_battery_simu_internal_resistance.UseVisualStyleBackColor = false;
            this.checkBox_battery_simu_internal_resistance.CheckedChanged += new System.EventHandler(this.checkBox_battery_simu_internal_resistance_CheckedChanged);
            // 
            // label_battery_simu_initial_temp_unit
            // 
            resources.ApplyResources(this.label_battery_simu_initial_temp_unit, "label_battery_simu_initial_temp_unit");
            this.label_battery_simu_initial_temp_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_initial_temp_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_battery_simu_initial_temp_unit.Name = "label_battery_simu_initial_temp_unit";
            // 
            // label_battery_simu_capacity
            // 
            resources.ApplyResources(this.label_battery_simu_capacity, "label_battery_simu_capacity");
            this.label_battery_simu_capacity.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_capacity.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_capacity.Name = "label_battery_simu_capacity";
            // 
            // textBox_battery_simu_initial_temp
            // 
            this.textBox_battery_simu_initial_temp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_battery_simu_initial_temp, "textBox_battery_simu_initial_temp");
            this.textBox_battery_simu_initial_temp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_battery_simu_initial_temp.Name = "textBox_battery_simu_initial_temp";
            this.textBox_battery_simu_initial_temp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_battery_simu_initial_temp_KeyDown);
            this.textBox_battery_simu_initial_temp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_battery_simu_initial_temp_KeyPress);
            this.textBox_battery_simu_initial_temp.Leave += new System.EventHandler(this.textBox_battery_simu_initial_temp_Leave);
            // 
            // textBox_battery_simu_internal_resistance
            // 
            this.textBox_battery_simu_internal_resistance.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_battery_simu_internal_resistance, "textBox_battery_simu_internal_resistance");
            this.textBox_battery_simu_internal_resistance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_battery_simu_internal_resistance.Name = "textBox_battery_simu_internal_resistance";
            this.textBox_battery_simu_internal_resistance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_battery_simu_internal_resistance_KeyDown);
            this.textBox_battery_simu_internal_resistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_battery_simu_internal_resistance_KeyPress);
            this.textBox_battery_simu_internal_resistance.Leave += new System.EventHandler(this.textBox_battery_simu_internal_resistance_Leave);
            // 
            // label_battery_simu_initial_soc
            // 
            resources.ApplyResources(this.label_battery_simu_initial_soc, "label_battery_simu_initial_soc");
            this.label_battery_simu_initial_soc.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_initial_soc.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_initial_soc.Name = "label_battery_simu_initial_soc";
            // 
            // label_battery_simu_internal_resistance_unit
            // 
            resources.ApplyResources(this.label_battery_simu_internal_resistance_unit, "label_battery_simu_internal_resistance_unit");
            this.label_battery_simu_internal_resistance_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_internal_resistance_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_battery_simu_internal_resistance_unit.Name = "label_battery_simu_internal_resistance_unit";
            // 
            // button_battery_simu_init
            // 
            resources.ApplyResources(this.button_battery_simu_init, "button_battery_simu_init");
            this.button_battery_simu_init.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_battery_simu_init.Name = "button_battery_simu_init";
            this.button_battery_simu_init.UseVisualStyleBackColor = true;
            this.button_battery_simu_init.Click += new System.EventHandler(this.button_battery_simu_init_Click);
            // 
            // label_battery_simu_type
            // 
            resources.ApplyResources(this.label_battery_simu_type, "label_battery_simu_type");
            this.label_battery_simu_type.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_type.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_battery_simu_type.Name = "label_battery_simu_type";
            // 
            // groupBox_battery_layout
            // 
            this.groupBox_battery_layout.Controls.Add(this.textBox_battery_simu_parallels);
            this.groupBox_battery_layout.Controls.Add(this.textBox_battery_simu_series);
            this.groupBox_battery_layout.Controls.Add(this.label_battery_simu_series);
            this.groupBox_battery_layout.Controls.Add(this.label_battery_simu_parallel);
            resources.ApplyResources(this.groupBox_battery_layout, "groupBox_battery_layout");
            this.groupBox_battery_layout.Name = "groupBox_battery_layout";
            this.groupBox_battery_layout.TabStop = false;
            // 
            // textBox_battery_simu_parallels
            // 
            this.textBox_battery_simu_parallels.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_battery_simu_parallels, "textBox_battery_simu_parallels");
            this.textBox_battery_simu_parallels.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_battery_simu_parallels.Name = "textBox_battery_simu_parallels";
            this.textBox_battery_simu_parallels.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_battery_simu_parallels_KeyDown);
            this.textBox_battery_simu_parallels.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_battery_simu_internal_resistance_KeyPress);
            this.textBox_battery_simu_parallels.Leave += new System.EventHandler(this.textBox_battery_simu_parallels_Leave);
            // 
            // textBox_battery_simu_series
            // 
            this.textBox_battery_simu_series.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_battery_simu_series, "textBox_battery_simu_series");
            this.textBox_battery_simu_series.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_battery_simu_series.Name = "textBox_battery_simu_series";
            this.textBox_battery_simu_series.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_battery_simu_series_KeyDown);
            this.textBox_battery_simu_series.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_battery_simu_internal_resistance_KeyPress);
            this.textBox_battery_simu_series.Leave += new System.EventHandler(this.textBox_battery_simu_series_Leave);
            // 
            // label_battery_simu_series
            // 
            resources.ApplyResources(this.label_battery_simu_series, "label_battery_simu_series");
            this.label_battery_simu_series.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_series.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_series.Name = "label_battery_simu_series";
            // 
            // label_battery_simu_parallel
            // 
            resources.ApplyResources(this.label_battery_simu_parallel, "label_battery_simu_parallel");
            this.label_battery_simu_parallel.BackColor = System.Drawing.Color.Transparent;
            this.label_battery_simu_parallel.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_battery_simu_parallel.Name = "label_battery_simu_parallel";
            // 
            // tabPage_device
            // 
            this.tabPage_device.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tabPage_device.Controls.Add(this.panel_fast_simulation);
            this.tabPage_device.Controls.Add(this.button_update);
            this.tabPage_device.Controls.Add(this.button_settings);
            this.tabPage_device.Controls.Add(this.panel3);
            this.tabPage_device.Controls.Add(this.panel1);
            this.tabPage_device.Controls.Add(this.panel2);
            this.tabPage_device.Controls.Add(this.panel_status);
            this.tabPage_device.Controls.Add(this.button_remote);
            this.tabPage_device.Controls.Add(this.button_OnOff);
            this.tabPage_device.Controls.Add(this.pictureBox_on_green);
            this.tabPage_device.Controls.Add(this.pictureBox_off_red);
            resources.ApplyResources(this.tabPage_device, this.tabPage_name_device);
            this.tabPage_device.Name = this.tabPage_name_device;
            // 
            // panel_fast_simulation
            // 
            this.panel_fast_simulation.BackColor = System.Drawing.Color.Gold;
            this.panel_fast_simulation.Controls.Add(this.checkBox_target_check);
            this.panel_fast_simulation.Controls.Add(this.checkBox_fast_simulation);
            this.panel_fast_simulation.Controls.Add(this.textBox_user_target_soc);
            this.panel_fast_simulation.Controls.Add(this.label_test_mode_target_soc);
            this.panel_fast_simulation.Controls.Add(this.label_test_mode_current);
            this.panel_fast_simulation.Controls.Add(this.label_test_mode);
            this.panel_fast_simulation.Controls.Add(this.textBox_user_current);
            resources.ApplyResources(this.panel_fast_simulation, "panel_fast_simulation");
            this.panel_fast_simulation.Name = "panel_fast_simulation";
            // 
            // checkBox_target_check
            // 
            resources.ApplyResources(this.checkBox_target_check, "checkBox_target_check");
            this.checkBox_target_check.Checked = true;
            this.checkBox_target_check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_target_check.ForeColor = System.Drawing.SystemColors.InfoText;
            this.checkBox_target_check.Name = "checkBox_target_check";
            this.checkBox_target_check.UseVisualStyleBackColor = true;
            this.checkBox_target_check.CheckedChanged += new System.EventHandler(this.checkBox_target_check_CheckedChanged);
            // 
            // checkBox_fast_simulation
            // 
            resources.ApplyResources(this.checkBox_fast_simulation, "checkBox_fast_simulation");
            this.checkBox_fast_simulation.Checked = true;
            this.checkBox_fast_simulation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_fast_simulation.ForeColor = System.Drawing.SystemColors.InfoText;
            this.checkBox_fast_simulation.Name = "checkBox_fast_simulation";
            this.checkBox_fast_simulation.UseVisualStyleBackColor = true;
            this.checkBox_fast_simulation.CheckedChanged += new System.EventHandler(this.checkBox_fast_simulation_CheckedChanged);
            // 
            // textBox_user_target_soc
            // 
            this.textBox_user_target_soc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_user_target_soc, "textBox_user_target_soc");
            this.textBox_user_target_soc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_user_target_soc.Name = "textBox_user_target_soc";
            this.textBox_user_target_soc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_user_target_soc_KeyDown);
            this.textBox_user_target_soc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_battery_simu_internal_resistance_KeyPress);
            this.textBox_user_target_soc.Leave += new System.EventHandler(this.textBox_user_target_soc_Leave);
            // 
            // label_test_mode_target_soc
            // 
            resources.ApplyResources(this.label_test_mode_target_soc, "label_test_mode_target_soc");
            this.label_test_mode_target_soc.BackColor = System.Drawing.Color.Transparent;
            this.label_test_mode_target_soc.Name = "label_test_mode_target_soc";
            // 
            // label_test_mode_current
            // 
            resources.ApplyResources(this.label_test_mode_current, "label_test_mode_current");
            this.label_test_mode_current.BackColor = System.Drawing.Color.Transparent;
            this.label_test_mode_current.Name = "label_test_mode_current";
            // 
            // label_test_mode
            // 
            resources.ApplyResources(this.label_test_mode, "label_test_mode");
            this.label_test_mode.BackColor = System.Drawing.Color.Transparent;
            this.label_test_mode.Name = "label_test_mode";
            // 
            // textBox_user_current
            // 
            this.textBox_user_current.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_user_current, "textBox_user_current");
            this.textBox_user_current.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_user_current.Name = "textBox_user_current";
            this.textBox_user_current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_user_current_KeyDown);
            this.textBox_user_current.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_user_current_KeyPress);
            this.textBox_user_current.Leave += new System.EventHandler(this.textBox_user_current_Leave);
            // 
            // button_update
            // 
            this.button_update.BackgroundImage = global::Easy_Power.Properties.Resources.Update1;
            resources.ApplyResources(this.button_update, "button_update");
            this.button_update.Name = "button_update";
            this.button_update.UseVisualStyleBackColor = true;
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            // 
            // button_settings
            // 
            this.button_settings.BackgroundImage = global::Easy_Power.Properties.Resources.Setting_icon;
            resources.ApplyResources(this.button_settings, "button_settings");
            this.button_settings.Name = "button_settings";
            this.button_settings.UseVisualStyleBackColor = true;
            this.button_settings.Click += new System.EventHandler(this.button_settings_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label_W_preset_psb);
            this.panel3.Controls.Add(this.label_W_sink_psb);
            this.panel3.Controls.Add(this.numericUpDown_preset_power_psb_source);
            this.panel3.Controls.Add(this.numericUpDown_preset_power_psb_sink);
            this.panel3.Controls.Add(this.label_set_power_source);
            this.panel3.Controls.Add(this.label_set_power_sink);
            this.panel3.Controls.Add(this.label_preset_power_psb);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label_W_preset_psb
            // 
            this.label_W_preset_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_preset_psb, "label_W_preset_psb");
            this.label_W_preset_psb.ForeColor = System.Drawing.Color.White;
            this.label_W_preset_psb.Name = "label_W_preset_psb";
            // 
            // label_W_sink_psb
            // 
            this.label_W_sink_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_sink_psb, "label_W_sink_psb");
            this.label_W_sink_psb.ForeColor = System.Drawing.Color.White;
            this.label_W_sink_psb.Name = "label_W_sink_psb";
            // 
            // numericUpDown_preset_power_psb_source
            // 
            this.numericUpDown_preset_power_psb_source.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.numericUpDown_preset_power_psb_source.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_power_psb_source, "numericUpDown_preset_power_psb_source");
            this.numericUpDown_preset_power_psb_source.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_power_psb_source.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_power_psb_source.Name = "numericUpDown_preset_power_psb_source";
            this.numericUpDown_preset_power_psb_source.Tag = "";
            this.numericUpDown_preset_power_psb_source.ValueChanged += new System.EventHandler(this.numericUpDown_preset_power_psb_source_ValueChanged);
            // 
            // numericUpDown_preset_power_psb_sink
            // 
            this.numericUpDown_preset_power_psb_sink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.numericUpDown_preset_power_psb_sink.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_power_psb_sink, "numericUpDown_preset_power_psb_sink");
            this.numericUpDown_preset_power_psb_sink.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_power_psb_sink.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_power_psb_sink.Name = "numericUpDown_preset_power_psb_sink";
            this.numericUpDown_preset_power_psb_sink.Tag = "";
            this.numericUpDown_preset_power_psb_sink.ValueChanged += new System.EventHandler(this.numericUpDown_preset_power_psb_sink_ValueChanged);
            // 
            // label_set_power_source
            // 
            this.label_set_power_source.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_power_source, "label_set_power_source");
            this.label_set_power_source.ForeColor = System.Drawing.Color.White;
            this.label_set_power_source.Name = "label_set_power_source";
            // 
            // label_set_power_sink
            // 
            this.label_set_power_sink.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_power_sink, "label_set_power_sink");
            this.label_set_power_sink.ForeColor = System.Drawing.Color.White;
            this.label_set_power_sink.Name = "label_set_power_sink";
            // 
            // label_preset_power_psb
            // 
            this.label_preset_power_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_preset_power_psb, "label_preset_power_psb");
            this.label_preset_power_psb.ForeColor = System.Drawing.Color.White;
            this.label_preset_power_psb.Name = "label_preset_power_psb";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label_V_preset_psb);
            this.panel1.Controls.Add(this.numericUpDown_preset_voltage_psb);
            this.panel1.Controls.Add(this.label_preset_voltage_psb);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label_V_preset_psb
            // 
            this.label_V_preset_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_V_preset_psb, "label_V_preset_psb");
            this.label_V_preset_psb.ForeColor = System.Drawing.Color.White;
            this.label_V_preset_psb.Name = "label_V_preset_psb";
            // 
            // numericUpDown_preset_voltage_psb
            // 
            this.numericUpDown_preset_voltage_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.numericUpDown_preset_voltage_psb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_voltage_psb, "numericUpDown_preset_voltage_psb");
            this.numericUpDown_preset_voltage_psb.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_voltage_psb.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_voltage_psb.Name = "numericUpDown_preset_voltage_psb";
            this.numericUpDown_preset_voltage_psb.Tag = "";
            this.numericUpDown_preset_voltage_psb.ValueChanged += new System.EventHandler(this.numericUpDown_preset_voltage_psb_ValueChanged);
            // 
            // label_preset_voltage_psb
            // 
            this.label_preset_voltage_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_preset_voltage_psb, "label_preset_voltage_psb");
            this.label_preset_voltage_psb.ForeColor = System.Drawing.Color.White;
            this.label_preset_voltage_psb.Name = "label_preset_voltage_psb";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label_set_current_source);
            this.panel2.Controls.Add(this.label_set_current_sink);
            this.panel2.Controls.Add(this.label_A_preset_psb);
            this.panel2.Controls.Add(this.label_A_sink_psb);
            this.panel2.Controls.Add(this.numericUpDown_preset_current_psb_source);
            this.panel2.Controls.Add(this.numericUpDown_preset_current_psb_sink);
            this.panel2.Controls.Add(this.label_preset_current_psb);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label_set_current_source
            // 
            this.label_set_current_source.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_current_source, "label_set_current_source");
            this.label_set_current_source.ForeColor = System.Drawing.Color.White;
            this.label_set_current_source.Name = "label_set_current_source";
            // 
            // label_set_current_sink
            // 
            this.label_set_current_sink.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_current_sink, "label_set_current_sink");
            this.label_set_current_sink.ForeColor = System.Drawing.Color.White;
            this.label_set_current_sink.Name = "label_set_current_sink";
            // 
            // label_A_preset_psb
            // 
            this.label_A_preset_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_preset_psb, "label_A_preset_psb");
            this.label_A_preset_psb.ForeColor = System.Drawing.Color.White;
            this.label_A_preset_psb.Name = "label_A_preset_psb";
            // 
            // label_A_sink_psb
            // 
            this.label_A_sink_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_sink_psb, "label_A_sink_psb");
            this.label_A_sink_psb.ForeColor = System.Drawing.Color.White;
            this.label_A_sink_psb.Name = "label_A_sink_psb";
            // 
            // numericUpDown_preset_current_psb_source
            // 
            this.numericUpDown_preset_current_psb_source.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.numericUpDown_preset_current_psb_source.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_current_psb_source, "numericUpDown_preset_current_psb_source");
            this.numericUpDown_preset_current_psb_source.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_current_psb_source.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_current_psb_source.Name = "numericUpDown_preset_current_psb_source";
            this.numericUpDown_preset_current_psb_source.Tag = "";
            this.numericUpDown_preset_current_psb_source.ValueChanged += new System.EventHandler(this.numericUpDown_preset_current_psb_source_ValueChanged);
            // 
            // numericUpDown_preset_current_psb_sink
            // 
            this.numericUpDown_preset_current_psb_sink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.numericUpDown_preset_current_psb_sink.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_current_psb_sink, "numericUpDown_preset_current_psb_sink");
            this.numericUpDown_preset_current_psb_sink.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_current_psb_sink.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_current_psb_sink.Name = "numericUpDown_preset_current_psb_sink";
            this.numericUpDown_preset_current_psb_sink.Tag = "";
            this.numericUpDown_preset_current_psb_sink.ValueChanged += new System.EventHandler(this.numericUpDown_preset_current_psb_sink_ValueChanged);
            // 
            // label_preset_current_psb
            // 
            this.label_preset_current_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_preset_current_psb, "label_preset_current_psb");
            this.label_preset_current_psb.ForeColor = System.Drawing.Color.White;
            this.label_preset_current_psb.Name = "label_preset_current_psb";
            // 
            // tabPage_logging
            // 
            this.tabPage_logging.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tabPage_logging.Controls.Add(this.label_log_mili_sec);
            this.tabPage_logging.Controls.Add(this.numericUpDown_ms);
            this.tabPage_logging.Controls.Add(this.label_log_sec);
            this.tabPage_logging.Controls.Add(this.numericUpDown_sec);
            this.tabPage_logging.Controls.Add(this.label_log_minute);
            this.tabPage_logging.Controls.Add(this.numericUpDown_min);
            this.tabPage_logging.Controls.Add(this.checkBox_stop_log_on_error);
            this.tabPage_logging.Controls.Add(this.label_log_hour);
            this.tabPage_logging.Controls.Add(this.label_log_interval);
            this.tabPage_logging.Controls.Add(this.numericUpDown_hour);
            this.tabPage_logging.Controls.Add(this.button_log_new);
            this.tabPage_logging.Controls.Add(this.button_view_log);
            this.tabPage_logging.Controls.Add(this.label_log_file_name);
            this.tabPage_logging.Controls.Add(this.label_log_file_name_title);
            this.tabPage_logging.Controls.Add(this.groupBox_file_action);
            this.tabPage_logging.Controls.Add(this.button_start_log);
            resources.ApplyResources(this.tabPage_logging, this.tabPage_name_logging);
            this.tabPage_logging.Name = this.tabPage_name_logging;
            // 
            // label_log_mili_sec
            // 
            resources.ApplyResources(this.label_log_mili_sec, "label_log_mili_sec");
            this.label_log_mili_sec.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_log_mili_sec.Name = "label_log_mili_sec";
            // 
            // numericUpDown_ms
            // 
            resources.ApplyResources(this.numericUpDown_ms, "numericUpDown_ms");
            this.numericUpDown_ms.ForeColor = System.Drawing.SystemColors.InfoText;
            this.numericUpDown_ms.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_ms.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numericUpDown_ms.Name = "numericUpDown_ms";
            this.numericUpDown_ms.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDown_ms.ValueChanged += new System.EventHandler(this.numericUpDown_ms_ValueChanged);
            // 
            // label_log_sec
            // 
            resources.ApplyResources(this.label_log_sec, "label_log_sec");
            this.label_log_sec.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_log_sec.Name = "label_log_sec";
            // 
            // numericUpDown_sec
            // 
            resources.ApplyResources(this.numericUpDown_sec, "numericUpDown_sec");
            this.numericUpDown_sec.ForeColor = System.Drawing.SystemColors.InfoText;
            this.numericUpDown_sec.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown_sec.Name = "numericUpDown_sec";
            this.numericUpDown_sec.ValueChanged += new System.EventHandler(this.numericUpDown_sec_ValueChanged);
            // 
            // label_log_minute
            // 
            resources.ApplyResources(this.label_log_minute, "label_log_minute");
            this.label_log_minute.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_log_minute.Name = "label_log_minute";
            // 
            // numericUpDown_min
            // 
            resources.ApplyResources(this.numericUpDown_min, "numericUpDown_min");
            this.numericUpDown_min.ForeColor = System.Drawing.SystemColors.InfoText;
            this.numericUpDown_min.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown_min.Name = "numericUpDown_min";
            this.numericUpDown_min.ValueChanged += new System.EventHandler(this.numericUpDown_min_ValueChanged);
            // 
            // checkBox_stop_log_on_error
            // 
            resources.ApplyResources(this.checkBox_stop_log_on_error, "checkBox_stop_log_on_error");
            this.checkBox_stop_log_on_error.ForeColor = System.Drawing.SystemColors.InfoText;
            this.checkBox_stop_log_on_error.Name = "checkBox_stop_log_on_error";
            this.checkBox_stop_log_on_error.UseVisualStyleBackColor = true;
            this.checkBox_stop_log_on_error.CheckedChanged += new System.EventHandler(this.checkBox_stop_log_on_error_CheckedChanged);
            // 
            // label_log_hour
            // 
            resources.ApplyResources(this.label_log_hour, "label_log_hour");
            this.label_log_hour.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_log_hour.Name = "label_log_hour";
            // 
            // label_log_interval
            // 
            resources.ApplyResources(this.label_log_interval, "label_log_interval");
            this.label_log_interval.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_log_interval.Name = "label_log_interval";
            // 
            // numericUpDown_hour
            // 
            resources.ApplyResources(this.numericUpDown_hour, "numericUpDown_hour");
            this.numericUpDown_hour.ForeColor = System.Drawing.SystemColors.InfoText;
            this.numericUpDown_hour.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDown_hour.Name = "numericUpDown_hour";
            this.numericUpDown_hour.ValueChanged += new System.EventHandler(this.numericUpDown_hour_ValueChanged);
            // 
            // button_log_new
            // 
            resources.ApplyResources(this.button_log_new, "button_log_new");
            this.button_log_new.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_log_new.Name = "button_log_new";
            this.button_log_new.UseVisualStyleBackColor = true;
            this.button_log_new.Click += new System.EventHandler(this.button_log_new_Click);
            // 
            // button_view_log
            // 
            resources.ApplyResources(this.button_view_log, "button_view_log");
            this.button_view_log.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_view_log.Name = "button_view_log";
            this.button_view_log.UseVisualStyleBackColor = true;
            this.button_view_log.Click += new System.EventHandler(this.button_view_log_Click);
            // 
            // label_log_file_name
            // 
            this.label_log_file_name.BackColor = System.Drawing.Color.White;
            this.label_log_file_name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label_log_file_name, "label_log_file_name");
            this.label_log_file_name.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_log_file_name.Name = "label_log_file_name";
            // 
            // label_log_file_name_title
            // 
            resources.ApplyResources(this.label_log_file_name_title, "label_log_file_name_title");
            this.label_log_file_name_title.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_log_file_name_title.Name = "label_log_file_name_title";
            // 
            // groupBox_file_action
            // 
            this.groupBox_file_action.Controls.Add(this.checkBox_log_overW);
            this.groupBox_file_action.Controls.Add(this.checkBox_log_attach);
            resources.ApplyResources(this.groupBox_file_action, "groupBox_file_action");
            this.groupBox_file_action.Name = "groupBox_file_action";
            this.groupBox_file_action.TabStop = false;
            // 
            // checkBox_log_overW
            // 
            resources.ApplyResources(this.checkBox_log_overW, "checkBox_log_overW");
            this.checkBox_log_overW.Checked = true;
            this.checkBox_log_overW.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_log_overW.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_log_overW.Name = "checkBox_log_overW";
            this.checkBox_log_overW.UseVisualStyleBackColor = true;
            this.checkBox_log_overW.CheckedChanged += new System.EventHandler(this.checkBox_log_overW_CheckedChanged);
            // 
            // checkBox_log_attach
            // 
            resources.ApplyResources(this.checkBox_log_attach, "checkBox_log_attach");
            this.checkBox_log_attach.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_log_attach.Name = "checkBox_log_attach";
            this.checkBox_log_attach.UseVisualStyleBackColor = true;
            this.checkBox_log_attach.CheckedChanged += new System.EventHandler(this.checkBox_log_attach_CheckedChanged);
            // 
            // button_start_log
            // 
            resources.ApplyResources(this.button_start_log, "button_start_log");
            this.button_start_log.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_start_log.Name = "button_start_log";
            this.button_start_log.UseVisualStyleBackColor = true;
            this.button_start_log.Click += new System.EventHandler(this.button_start_log_Click);
            // 
            // checkBox_battery_simu_load_config
            // 
            resources.ApplyResources(this.checkBox_battery_simu_load_config, "checkBox_battery_simu_load_config");
            this.checkBox_battery_simu_load_config.ForeColor = System.Drawing.SystemColors.InfoText;
            this.checkBox_battery_simu_load_config.Name = "checkBox_battery_simu_load_config";
            this.checkBox_battery_simu_load_config.UseVisualStyleBackColor = true;
            this.checkBox_battery_simu_load_config.CheckedChanged += new System.EventHandler(this.checkBox_battery_simu_load_config_CheckedChanged);
            // 
            // button_battery_simu_load_config
            // 
            resources.ApplyResources(this.button_battery_simu_load_config, "button_battery_simu_load_config");
            this.button_battery_simu_load_config.Name = "button_battery_simu_load_config";
            this.button_battery_simu_load_config.UseVisualStyleBackColor = true;
            this.button_battery_simu_load_config.Click += new System.EventHandler(this.button_load_config_Click);
            // 
            // button_battery_simu_save_config
            // 
            resources.ApplyResources(this.button_battery_simu_save_config, "button_battery_simu_save_config");
            this.button_battery_simu_save_config.Name = "button_battery_simu_save_config";
            this.button_battery_simu_save_config.UseVisualStyleBackColor = true;
            this.button_battery_simu_save_config.Click += new System.EventHandler(this.button_save_config_Click);
            // 
            // menuStrip_battery
            // 
            resources.ApplyResources(this.menuStrip_battery, "menuStrip_battery");
            this.menuStrip_battery.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.configurationToolStripMenuItem,
            this.toolStripMenuItem1});
            this.menuStrip_battery.Name = "menuStrip_battery";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeToolStripMenuItem});
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            resources.ApplyResources(this.configurationToolStripMenuItem, "configurationToolStripMenuItem");
            this.configurationToolStripMenuItem.Click += new System.EventHandler(this.configurationToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.trialLicenseToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // trialLicenseToolStripMenuItem
            // 
            this.trialLicenseToolStripMenuItem.Name = "trialLicenseToolStripMenuItem";
            resources.ApplyResources(this.trialLicenseToolStripMenuItem, "trialLicenseToolStripMenuItem");
            this.trialLicenseToolStripMenuItem.Click += new System.EventHandler(this.trialLicenseToolStripMenuItem_Click);
            // 
            // panel_header
            // 
            this.panel_header.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_header.Controls.Add(this.labSpec);
            this.panel_header.Controls.Add(this.pictureBox_battery_simu_graph);
            this.panel_header.Controls.Add(this.label_battery_simu_graph);
            this.panel_header.Controls.Add(this.labDevice);
            resources.ApplyResources(this.panel_header, "panel_header");
            this.panel_header.Name = "panel_header";
            // 
            // _cultureManager
            // 
            this._cultureManager.ManagedControl = this;
            this._cultureManager.UICultureChanged += new Infralution.Localization.CultureManager.CultureChangedHandler(this._cultureManager_UICultureChanged);
            // 
            // saveFileDialog_config
            // 
            resources.ApplyResources(this.saveFileDialog_config, "saveFileDialog_config");
            // 
            // openFileDialog_config
            // 
            resources.ApplyResources(this.openFileDialog_config, "openFileDialog_config");
            // 
            // $this
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.panel_header);
            this.Controls.Add(this.panel_set_actual_psb);
            this.Controls.Add(this.panel18);
            this.Controls.Add(this.menuStrip_battery);
            this.MaximizeBox = false;
            this.Name = "Battery_Simulator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Battery_Simulator_FormClosing);
            this.Load += new System.EventHandler(this.Battery_Simulator_Load);
            this.SizeChanged += new System.EventHandler(this.Battery_Simulator_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_battery_simu_graph)).EndInit();
            this.panel_set_actual_psb.ResumeLayout(false);
            this.panel_set_actual_psb.PerformLayout();
            this.groupBox_start_stop.ResumeLayout(false);
            this.groupBox_start_stop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_battery_simu_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_battery_simu_stop)).EndInit();
            this.panel_power_psb.ResumeLayout(false);
            this.panel_current_psb.ResumeLayout(false);
            this.panel_voltage_psb.ResumeLayout(false);
            this.panel_status.ResumeLayout(false);
            this.panel_status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_on_green)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_off_red)).EndInit();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.tabControl_battery_simu.ResumeLayout(false);
            this.tabPage_battery_simu.ResumeLayout(false);
            this.tabPage_battery_simu.PerformLayout();
            this.groupBox_cutoff.ResumeLayout(false);
            this.groupBox_cutoff.PerformLayout();
            this.groupBox_simulation_parameter.ResumeLayout(false);
            this.groupBox_simulation_parameter.PerformLayout();
            this.groupBox_initial_charging_state.ResumeLayout(false);
            this.groupBox_initial_charging_state.PerformLayout();
            this.groupBox_battery_layout.ResumeLayout(false);
            this.groupBox_battery_layout.PerformLayout();
            this.tabPage_device.ResumeLayout(false);
            this.panel_fast_simulation.ResumeLayout(false);
            this.panel_fast_simulation.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_sink)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_voltage_psb)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_sink)).EndInit();
            this.tabPage_logging.ResumeLayout(false);
            this.tabPage_logging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hour)).EndInit();
            this.groupBox_file_action.ResumeLayout(false);
            this.groupBox_file_action.PerformLayout();
            this.menuStrip_battery.ResumeLayout(false);
            this.menuStrip_battery.PerformLayout();
            this.panel_header.ResumeLayout(false);
            this.panel_header.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
