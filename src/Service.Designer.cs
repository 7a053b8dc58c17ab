namespace Easy_Power
{
    partial class Service
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Easy_Power.Service));
            this.label_Error = new System.Windows.Forms.Label();
            this.label_Access = new System.Windows.Forms.Label();
            this.label_Mode = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.labActualPower = new System.Windows.Forms.Label();
            this.labActualVoltage = new System.Windows.Forms.Label();
            this.label_voltage_name = new System.Windows.Forms.Label();
            this.labActualCurrent = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel12 = new System.Windows.Forms.Panel();
            this.labSpec = new System.Windows.Forms.Label();
            this.labDevice = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_resistance = new System.Windows.Forms.Panel();
            this.label_Om_preset = new System.Windows.Forms.Label();
            this.label_Om_actual = new System.Windows.Forms.Label();
            this.labActualResistance = new System.Windows.Forms.Label();
            this.textBox_PresetResistance = new System.Windows.Forms.TextBox();
            this.panel_power = new System.Windows.Forms.Panel();
            this.label_W_preset = new System.Windows.Forms.Label();
            this.label_W_actual = new System.Windows.Forms.Label();
            this.textBox_PresetPower = new System.Windows.Forms.TextBox();
            this.panel_current = new System.Windows.Forms.Panel();
            this.label_A_preset = new System.Windows.Forms.Label();
            this.label_A_actual = new System.Windows.Forms.Label();
            this.textBox_PresetCurrent = new System.Windows.Forms.TextBox();
            this.panel_voltage = new System.Windows.Forms.Panel();
            this.textBox_PresetVoltage = new System.Windows.Forms.TextBox();
            this.label_V_preset = new System.Windows.Forms.Label();
            this.label_V_actual = new System.Windows.Forms.Label();
            this.label_resistance_name = new System.Windows.Forms.Label();
            this.label_power_name = new System.Windows.Forms.Label();
            this.label_current_name = new System.Windows.Forms.Label();
            this.panel_status = new System.Windows.Forms.Panel();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label_MS_Mode = new System.Windows.Forms.Label();
            this.label_OP_Mode = new System.Windows.Forms.Label();
            this.button_remote = new System.Windows.Forms.Button();
            this.button_OnOff = new System.Windows.Forms.Button();
            this.panel_command = new System.Windows.Forms.Panel();
            this.tabControl_service = new System.Windows.Forms.TabControl();
            this.tabPage_data = new System.Windows.Forms.TabPage();
            this.button_set_default = new System.Windows.Forms.Button();
            this.textBox_device_class = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_lan_mac_address = new System.Windows.Forms.TextBox();
            this.textBox_adjustable_opp_time = new System.Windows.Forms.TextBox();
            this.textBox_adjustable_ocp_time = new System.Windows.Forms.TextBox();
            this.textBox_adjustable_ovp_time = new System.Windows.Forms.TextBox();
            this.label_lan_mac_address = new System.Windows.Forms.Label();
            this.label_adjustable_opp_time = new System.Windows.Forms.Label();
            this.label_adjustable_ocp_time = new System.Windows.Forms.Label();
            this.label_adjustable_ovp_time = new System.Windows.Forms.Label();
            this.textBox_dr_power_select_filter = new System.Windows.Forms.TextBox();
            this.textBox_dr_voltage_select_filter = new System.Windows.Forms.TextBox();
            this.textBox_dr_current_select_filter = new System.Windows.Forms.TextBox();
            this.label_dr_power_select_filter = new System.Windows.Forms.Label();
            this.label_dr_voltage_select_filter = new System.Windows.Forms.Label();
            this.label_dr_current_select_filter = new System.Windows.Forms.Label();
            this.textBox_serial_number = new System.Windows.Forms.TextBox();
            this.textBox_article_number = new System.Windows.Forms.TextBox();
            this.label_serial_number = new System.Windows.Forms.Label();
            this.label_article_number = new System.Windows.Forms.Label();
            this.textBox_min_internal_resistance = new System.Windows.Forms.TextBox();
            this.textBox_max_internal_resistance = new System.Windows.Forms.TextBox();
            this.label_min_internal_resistance = new System.Windows.Forms.Label();
            this.label_max_internal_resistance = new System.Windows.Forms.Label();
            this.textBox_nominal_power = new System.Windows.Forms.TextBox();
            this.textBox_nominal_current = new System.Windows.Forms.TextBox();
            this.textBox_nominal_voltage = new System.Windows.Forms.TextBox();
            this.label_nominal_power = new System.Windows.Forms.Label();
            this.label_nominal_current = new System.Windows.Forms.Label();
            this.label_nominal_voltage = new System.Windows.Forms.Label();
            this.textBox_manufacturer_website = new System.Windows.Forms.TextBox();
            this.label_manufacturer_website = new System.Windows.Forms.Label();
            this.textBox_manufacturer_phone_number = new System.Windows.Forms.TextBox();
            this.textBox_manufacturer_zipcode = new System.Windows.Forms.TextBox();
            this.label_manufacturer_zipcode = new System.Windows.Forms.Label();
            this.textBox_manufacturer_address = new System.Windows.Forms.TextBox();
            this.label_manufacturer_address = new System.Windows.Forms.Label();
            this.textBox_manufacturer = new System.Windows.Forms.TextBox();
            this.label_menufacturer = new System.Windows.Forms.Label();
            this.label_device_type = new System.Windows.Forms.Label();
            this.textBox_device_type = new System.Windows.Forms.TextBox();
            this.label_manufacturer_phone_number = new System.Windows.Forms.Label();
            this.label_device_class = new System.Windows.Forms.Label();
            this.label_data_open = new System.Windows.Forms.Label();
            this.button_data_open = new System.Windows.Forms.Button();
            this.label_data_upload = new System.Windows.Forms.Label();
            this.button_data_upload = new System.Windows.Forms.Button();
            this.label_data_save = new System.Windows.Forms.Label();
            this.button_data_save = new System.Windows.Forms.Button();
            this.label_data_download = new System.Windows.Forms.Label();
            this.button_data_download = new System.Windows.Forms.Button();
            this.tabPage_calibration_data = new System.Windows.Forms.TabPage();
            this.panel_power_select = new System.Windows.Forms.Panel();
            this.label_power_select = new System.Windows.Forms.Label();
            this.textBox_calib_740 = new System.Windows.Forms.TextBox();
            this.label_threshold_740 = new System.Windows.Forms.Label();
            this.textBox_calib_741 = new System.Windows.Forms.TextBox();
            this.label_offset_small_741 = new System.Windows.Forms.Label();
            this.label_offset_large_742 = new System.Windows.Forms.Label();
            this.label_gain_small_743 = new System.Windows.Forms.Label();
            this.label_gain_large_744 = new System.Windows.Forms.Label();
            this.textBox_calib_742 = new System.Windows.Forms.TextBox();
            this.textBox_calib_744 = new System.Windows.Forms.TextBox();
            this.textBox_calib_743 = new System.Windows.Forms.TextBox();
            this.panel_voltage_select_se = new System.Windows.Forms.Panel();
            this.label_voltage_select_se = new System.Windows.Forms.Label();
            this.textBox_calib_735 = new System.Windows.Forms.TextBox();
            this.label_threshold_735 = new System.Windows.Forms.Label();
            this.textBox_calib_736 = new System.Windows.Forms.TextBox();
            this.label_offset_small_736 = new System.Windows.Forms.Label();
            this.label_offset_large_737 = new System.Windows.Forms.Label();
            this.label_gain_small_738 = new System.Windows.Forms.Label();
            this.label_gain_large_739 = new System.Windows.Forms.Label();
            this.textBox_calib_739 = new System.Windows.Forms.TextBox();
            this.textBox_calib_737 = new System.Windows.Forms.TextBox();
            this.textBox_calib_738 = new System.Windows.Forms.TextBox();
            this.panel_voltage_select = new System.Windows.Forms.Panel();
            this.label_voltage_select = new System.Windows.Forms.Label();
            this.textBox_calib_730 = new System.Windows.Forms.TextBox();
            this.label_threshold_730 = new System.Windows.Forms.Label();
            this.textBox_calib_731 = new System.Windows.Forms.TextBox();
            this.label_offset_small_731 = new System.Windows.Forms.Label();
            this.label_offset_large_732 = new System.Windows.Forms.Label();
            this.label_gain_small_733 = new System.Windows.Forms.Label();
            this.label_gain_large_734 = new System.Windows.Forms.Label();
            this.textBox_calib_732 = new System.Windows.Forms.TextBox();
            this.textBox_calib_733 = new System.Windows.Forms.TextBox();
            this.textBox_calib_734 = new System.Windows.Forms.TextBox();
            this.panel_current_select = new System.Windows.Forms.Panel();
            this.label_current_select = new System.Windows.Forms.Label();
            this.textBox_calib_725 = new System.Windows.Forms.TextBox();
            this.label_threshold_725 = new System.Windows.Forms.Label();
            this.textBox_calib_726 = new System.Windows.Forms.TextBox();
            this.label_offset_small_726 = new System.Windows.Forms.Label();
            this.label_offset_large_727 = new System.Windows.Forms.Label();
            this.label_gain_small_728 = new System.Windows.Forms.Label();
            this.label_gain_large_729 = new System.Windows.Forms.Label();
            this.textBox_calib_727 = new System.Windows.Forms.TextBox();
            this.textBox_calib_728 = new System.Windows.Forms.TextBox();
            this.textBox_calib_729 = new System.Windows.Forms.TextBox();
            this.panel_voltage_monitor_se = new System.Windows.Forms.Panel();
            this.label_voltage_monitor_se = new System.Windows.Forms.Label();
            this.textBox_calib_720 = new System.Windows.Forms.TextBox();
            this.label_threshold_720 = new System.Windows.Forms.Label();
            this.textBox_calib_721 = new System.Windows.Forms.TextBox();
            this.label_offset_small_721 = new System.Windows.Forms.Label();
            this.label_offset_large_722 = new System.Windows.Forms.Label();
            this.label_gain_small_723 = new System.Windows.Forms.Label();
            this.label_gain_large_724 = new System.Windows.Forms.Label();
            this.textBox_calib_722 = new System.Windows.Forms.TextBox();
            this.textBox_calib_723 = new System.Windows.Forms.TextBox();
            this.textBox_calib_724 = new System.Windows.Forms.TextBox();
            this.panel_voltage_monitor = new System.Windows.Forms.Panel();
            this.label_voltage_monitor = new System.Windows.Forms.Label();
            this.textBox_calib_715 = new System.Windows.Forms.TextBox();
            this.label_threshold_715 = new System.Windows.Forms.Label();
            this.textBox_calib_716 = new System.Windows.Forms.TextBox();
            this.label_offset_small_716 = new System.Windows.Forms.Label();
            this.label_offset_large_717 = new System.Windows.Forms.Label();
            this.label_gain_small_718 = new System.Windows.Forms.Label();
            this.label_gain_large_719 = new System.Windows.Forms.Label();
            this.textBox_calib_717 = new System.Windows.Forms.TextBox();
            this.textBox_calib_718 = new System.Windows.Forms.TextBox();
            this.textBox_calib_719 = new System.Windows.Forms.TextBox();
            this.panel_current_monitor = new System.Windows.Forms.Panel();
            this.label_current_monitor = new System.Windows.Forms.Label();
            this.textBox_calib_714 = new System.Windows.Forms.TextBox();
            this.textBox_calib_713 = new System.Windows.Forms.TextBox();
            this.textBox_calib_712 = new System.Windows.Forms.TextBox();
            this.label_gain_large_714 = new System.Windows.Forms.Label();
            this.label_gain_small_713 = new System.Windows.Forms.Label();
            this.label_offset_large_712 = new System.Windows.Forms.Label();
            this.label_offset_small_711 = new System.Windows.Forms.Label();
            this.textBox_calib_711 = new System.Windows.Forms.TextBox();
            this.label_threshold_710 = new System.Windows.Forms.Label();
            this.textBox_calib_710 = new System.Windows.Forms.TextBox();
            this.label_calib_data_type = new System.Windows.Forms.Label();
            this.comboBox_calib_data_type = new System.Windows.Forms.ComboBox();
            this.label_calibration_data_open = new System.Windows.Forms.Label();
            this.button_calibration_data_open = new System.Windows.Forms.Button();
            this.label_calibration_data_upload = new System.Windows.Forms.Label();
            this.button_calibration_data_upload = new System.Windows.Forms.Button();
            this.label_calibration_data_save = new System.Windows.Forms.Label();
            this.button_calibration_data_save = new System.Windows.Forms.Button();
            this.label_calibration_data_download = new System.Windows.Forms.Label();
            this.button_calibration_data_download = new System.Windows.Forms.Button();
            this.tabPage_calibration = new System.Windows.Forms.TabPage();
            this.checkBox_read_measured = new System.Windows.Forms.CheckBox();
            this.button_calibration_save = new System.Windows.Forms.Button();
            this.button_calib_start = new System.Windows.Forms.Button();
            this.panel_calib = new System.Windows.Forms.Panel();
            this.button_refresh = new System.Windows.Forms.Button();
            this.label_calib_voltage = new System.Windows.Forms.Label();
            this.button_calib_previous = new System.Windows.Forms.Button();
            this.button_calib_next = new System.Windows.Forms.Button();
            this.label_calib_measured_value = new System.Windows.Forms.Label();
            this.textBox_calib_measured_value = new System.Windows.Forms.TextBox();
            this.comboBox_calibration_index = new System.Windows.Forms.ComboBox();
            this.comboBox_calibration_level = new System.Windows.Forms.ComboBox();
            this.comboBox_disable_range_checking = new System.Windows.Forms.ComboBox();
            this.label_calibration_index = new System.Windows.Forms.Label();
            this.label_calibration_level = new System.Windows.Forms.Label();
            this.label_calibration_count = new System.Windows.Forms.Label();
            this.textBox_calibration_count = new System.Windows.Forms.TextBox();
            this.label_calibration_date = new System.Windows.Forms.Label();
            this.textBox_calibration_date = new System.Windows.Forms.TextBox();
            this.label_disable_range_checking = new System.Windows.Forms.Label();
            this.label_calibration_download = new System.Windows.Forms.Label();
            this.button_calibration_download = new System.Windows.Forms.Button();
            this.pictureBox_on_green = new System.Windows.Forms.PictureBox();
            this.pictureBox_off_red = new System.Windows.Forms.PictureBox();
            this.saveFileDialog_service = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_service = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog_service_ini = new System.Windows.Forms.OpenFileDialog();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label_V_ovp = new System.Windows.Forms.Label();
            this.label_A_ocp = new System.Windows.Forms.Label();
            this.label_W_opp = new System.Windows.Forms.Label();
            this.textBox_OPP = new System.Windows.Forms.TextBox();
            this.label_opp = new System.Windows.Forms.Label();
            this.textBox_OCP = new System.Windows.Forms.TextBox();
            this.label_ocp = new System.Windows.Forms.Label();
            this.textBox_OVP = new System.Windows.Forms.TextBox();
            this.label_ovp = new System.Windows.Forms.Label();
            this.panel12.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_resistance.SuspendLayout();
            this.panel_power.SuspendLayout();
            this.panel_current.SuspendLayout();
            this.panel_voltage.SuspendLayout();
            this.panel_status.SuspendLayout();
            this.panel_command.SuspendLayout();
            this.tabControl_service.SuspendLayout();
            this.tabPage_data.SuspendLayout();
            this.tabPage_calibration_data.SuspendLayout();
            this.panel_power_select.SuspendLayout();
            this.panel_voltage_select_se.SuspendLayout();
            this.panel_voltage_select.SuspendLayout();
            this.panel_current_select.SuspendLayout();
            this.panel_voltage_monitor_se.SuspendLayout();
            this.panel_voltage_monitor.SuspendLayout();
            this.panel_current_monitor.SuspendLayout();
            this.tabPage_calibration.SuspendLayout();
            this.panel_calib.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_on_green)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_off_red)).BeginInit();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Error
            // 
            resources.ApplyResources(this.label_Error, "label_Error");
            this.label_Error.BackColor = System.Drawing.Color.Transparent;
            this.label_Error.Name = "label_Error";
            // 
            // label_Access
            // 
            resources.ApplyResources(this.label_Access, "label_Access");
            this.label_Access.BackColor = System.Drawing.Color.Transparent;
            this.label_Access.Name = "label_Access";
            // 
            // label_Mode
            // 
            resources.ApplyResources(this.label_Mode, "label_Mode");
            this.label_Mode.BackColor = System.Drawing.Color.Transparent;
            this.label_Mode.Name = "label_Mode";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Name = "label15";
            // 
            // labActualPower
            // 
            this.labActualPower.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualPower, "labActualPower");
            this.labActualPower.ForeColor = System.Drawing.Color.White;
            this.labActualPower.Name = "labActualPower";
            // 
            // labActualVoltage
            // 
            this.labActualVoltage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualVoltage, "labActualVoltage");
            this.labActualVoltage.ForeColor = System.Drawing.Color.White;
            this.labActualVoltage.Name = "labActualVoltage";
            // 
            // label_voltage_name
            // 
            resources.ApplyResources(this.label_voltage_name, "label_voltage_name");
            this.label_voltage_name.BackColor = System.Drawing.Color.Transparent;
            this.label_voltage_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_voltage_name.Name = "label_voltage_name";
            // 
            // labActualCurrent
            // 
            this.labActualCurrent.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualCurrent, "labActualCurrent");
            this.labActualCurrent.ForeColor = System.Drawing.Color.White;
            this.labActualCurrent.Name = "labActualCurrent";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel12.Controls.Add(this.labSpec);
            this.panel12.Controls.Add(this.labDevice);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // labSpec
            // 
            resources.ApplyResources(this.labSpec, "labSpec");
            this.labSpec.BackColor = System.Drawing.Color.Transparent;
            this.labSpec.Name = "labSpec";
            // 
            // labDevice
            // 
            resources.ApplyResources(this.labDevice, "labDevice");
            this.labDevice.BackColor = System.Drawing.Color.Transparent;
            this.labDevice.Name = "labDevice";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel1.Controls.Add(this.panel_resistance);
            this.panel1.Controls.Add(this.panel_power);
            this.panel1.Controls.Add(this.panel_current);
            this.panel1.Controls.Add(this.panel_voltage);
            this.panel1.Controls.Add(this.label_resistance_name);
            this.panel1.Controls.Add(this.label_power_name);
            this.panel1.Controls.Add(this.label_current_name);
            this.panel1.Controls.Add(this.label_voltage_name);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel_resistance
            // 
            this.panel_resistance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(113)))), ((int)(((byte)(49)))));
            this.panel_resistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_resistance.Controls.Add(this.label_Om_preset);
            this.panel_resistance.Controls.Add(this.label_Om_actual);
            this.panel_resistance.Controls.Add(this.labActualResistance);
            this.panel_resistance.Controls.Add(this.textBox_PresetResistance);
            resources.ApplyResources(this.panel_resistance, "panel_resistance");
            this.panel_resistance.Name = "panel_resistance";
            // 
            // label_Om_preset
            // 
            this.label_Om_preset.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Om_preset, "label_Om_preset");
            this.label_Om_preset.ForeColor = System.Drawing.Color.White;
            this.label_Om_preset.Name = "label_Om_preset";
            // 
            // label_Om_actual
            // 
            this.label_Om_actual.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Om_actual, "label_Om_actual");
            this.label_Om_actual.ForeColor = System.Drawing.Color.White;
            this.label_Om_actual.Name = "label_Om_actual";
            // 
            // labActualResistance
            // 
            this.labActualResistance.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualResistance, "labActualResistance");
            this.labActualResistance.ForeColor = System.Drawing.Color.White;
            this.labActualResistance.Name = "labActualResistance";
            // 
            // textBox_PresetResistance
            // 
            this.textBox_PresetResistance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(113)))), ((int)(((byte)(49)))));
            this.textBox_PresetResistance.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_PresetResistance, "textBox_PresetResistance");
            this.textBox_PresetResistance.ForeColor = System.Drawing.Color.White;
            this.textBox_PresetResistance.Name = "textBox_PresetResistance";
            this.textBox_PresetResistance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_PresetResistance_KeyDown);
            this.textBox_PresetResistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_PresetResistance.Leave += new System.EventHandler(this.textBox_PresetResistance_Leave);
            // 
            // panel_power
            // 
            this.panel_power.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.panel_power.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_power.Controls.Add(this.label_W_preset);
            this.panel_power.Controls.Add(this.label_W_actual);
            this.panel_power.Controls.Add(this.labActualPower);
            this.panel_power.Controls.Add(this.textBox_PresetPower);
            resources.ApplyResources(this.panel_power, "panel_power");
            this.panel_power.Name = "panel_power";
            // 
            // label_W_preset
            // 
            this.label_W_preset.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_preset, "label_W_preset");
            this.label_W_preset.ForeColor = System.Drawing.Color.White;
            this.label_W_preset.Name = "label_W_preset";
            // 
            // label_W_actual
            // 
            this.label_W_actual.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_actual, "label_W_actual");
            this.label_W_actual.ForeColor = System.Drawing.Color.White;
            this.label_W_actual.Name = "label_W_actual";
            // 
            // textBox_PresetPower
            // 
            this.textBox_PresetPower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.textBox_PresetPower.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_PresetPower, "textBox_PresetPower");
            this.textBox_PresetPower.ForeColor = System.Drawing.Color.White;
            this.textBox_PresetPower.Name = "textBox_PresetPower";
            this.textBox_PresetPower.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_PresetPower_KeyDown);
            this.textBox_PresetPower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_PresetPower.Leave += new System.EventHandler(this.textBox_PresetPower_Leave);
            // 
            // panel_current
            // 
            this.panel_current.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel_current.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_current.Controls.Add(this.label_A_preset);
            this.panel_current.Controls.Add(this.label_A_actual);
            this.panel_current.Controls.Add(this.labActualCurrent);
            this.panel_current.Controls.Add(this.textBox_PresetCurrent);
            resources.ApplyResources(this.panel_current, "panel_current");
            this.panel_current.Name = "panel_current";
            // 
            // label_A_preset
            // 
            this.label_A_preset.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_preset, "label_A_preset");
            this.label_A_preset.ForeColor = System.Drawing.Color.White;
            this.label_A_preset.Name = "label_A_preset";
            // 
            // label_A_actual
            // 
            this.label_A_actual.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_actual, "label_A_actual");
            this.label_A_actual.ForeColor = System.Drawing.Color.White;
            this.label_A_actual.Name = "label_A_actual";
            // 
            // textBox_PresetCurrent
            // 
            this.textBox_PresetCurrent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textBox_PresetCurrent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_PresetCurrent, "textBox_PresetCurrent");
            this.textBox_PresetCurrent.ForeColor = System.Drawing.Color.White;
            this.textBox_PresetCurrent.Name = "textBox_PresetCurrent";
            this.textBox_PresetCurrent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_PresetCurrent_KeyDown);
            this.textBox_PresetCurrent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_PresetCurrent.Leave += new System.EventHandler(this.textBox_PresetCurrent_Leave);
            // 
            // panel_voltage
            // 
            this.panel_voltage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.panel_voltage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_voltage.Controls.Add(this.textBox_PresetVoltage);
            this.panel_voltage.Controls.Add(this.label_V_preset);
            this.panel_voltage.Controls.Add(this.label_V_actual);
            this.panel_voltage.Controls.Add(this.labActualVoltage);
            resources.ApplyResources(this.panel_voltage, "panel_voltage");
            this.panel_voltage.Name = "panel_voltage";
            // 
            // textBox_PresetVoltage
            // 
            this.textBox_PresetVoltage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.textBox_PresetVoltage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_PresetVoltage, "textBox_PresetVoltage");
            this.textBox_PresetVoltage.ForeColor = System.Drawing.Color.White;
            this.textBox_PresetVoltage.Name = "textBox_PresetVoltage";
            this.textBox_PresetVoltage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_PresetVoltage_KeyDown);
            this.textBox_PresetVoltage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_PresetVoltage.Leave += new System.EventHandler(this.textBox_PresetVoltage_Leave);
            // 
            // label_V_preset
            // 
            this.label_V_preset.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_V_preset, "label_V_preset");
            this.label_V_preset.ForeColor = System.Drawing.Color.White;
            this.label_V_preset.Name = "label_V_preset";
            // 
            // label_V_actual
            // 
            this.label_V_actual.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_V_actual, "label_V_actual");
            this.label_V_actual.ForeColor = System.Drawing.Color.White;
            this.label_V_actual.Name = "label_V_actual";
            // 
            // label_resistance_name
            // 
            resources.ApplyResources(this.label_resistance_name, "label_resistance_name");
            this.label_resistance_name.BackColor = System.Drawing.Color.Transparent;
            this.label_resistance_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_resistance_name.Name = "label_resistance_name";
            // 
            // label_power_name
            // 
            resources.ApplyResources(this.label_power_name, "label_power_name");
            this.label_power_name.BackColor = System.Drawing.Color.Transparent;
            this.label_power_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_power_name.Name = "label_power_name";
            // 
            // label_current_name
            // 
            resources.ApplyResources(this.label_current_name, "label_current_name");
            this.label_current_name.BackColor = System.Drawing.Color.Transparent;
            this.label_current_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_current_name.Name = "label_current_name";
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
            // button_remote
            // 
            this.button_remote.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_remote, "button_remote");
            this.button_remote.Name = "button_remote";
            this.button_remote.UseVisualStyleBackColor = false;
            this.button_remote.Click += new System.EventHandler(this.button_remote_Click);
            // 
            // button_OnOff
            // 
            this.button_OnOff.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_OnOff, "button_OnOff");
            this.button_OnOff.Name = "button_OnOff";
            this.button_OnOff.UseVisualStyleBackColor = false;
            this.button_OnOff.Click += new System.EventHandler(this.button_OnOff_Click);
            // 
            // panel_command
            // 
            this.panel_command.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_command.Controls.Add(this.tabControl_service);
            resources.ApplyResources(this.panel_command, "panel_command");
            this.panel_command.Name = "panel_command";
            // 
            // tabControl_service
            // 
            this.tabControl_service.Controls.Add(this.tabPage_data);
            this.tabControl_service.Controls.Add(this.tabPage_calibration_data);
            this.tabControl_service.Controls.Add(this.tabPage_calibration);
            resources.ApplyResources(this.tabControl_service, "tabControl_service");
            this.tabControl_service.Name = "tabControl_service";
            this.tabControl_service.SelectedIndex = 0;
            // 
            // tabPage_data
            // 
            this.tabPage_data.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tabPage_data.Controls.Add(this.button_set_default);
            this.tabPage_data.Controls.Add(this.textBox_device_class);
            this.tabPage_data.Controls.Add(this.label1);
            this.tabPage_data.Controls.Add(this.textBox_lan_mac_address);
            this.tabPage_data.Controls.Add(this.textBox_adjustable_opp_time);
            this.tabPage_data.Controls.Add(this.textBox_adjustable_ocp_time);
            this.tabPage_data.Controls.Add(this.textBox_adjustable_ovp_time);
            this.tabPage_data.Controls.Add(this.label_lan_mac_address);
            this.tabPage_data.Controls.Add(this.label_adjustable_opp_time);
            this.tabPage_data.Controls.Add(this.label_adjustable_ocp_time);
            this.tabPage_data.Controls.Add(this.label_adjustable_ovp_time);
            this.tabPage_data.Controls.Add(this.textBox_dr_power_select_filter);
            this.tabPage_data.Controls.Add(this.textBox_dr_voltage_select_filter);
            this.tabPage_data.Controls.Add(this.textBox_dr_current_select_filter);
            this.tabPage_data.Controls.Add(this.label_dr_power_select_filter);
            this.tabPage_data.Controls.Add(this.label_dr_voltage_select_filter);
            this.tabPage_data.Controls.Add(this.label_dr_current_select_filter);
            this.tabPage_data.Controls.Add(this.textBox_serial_number);
            this.tabPage_data.Controls.Add(this.textBox_article_number);
            this.tabPage_data.Controls.Add(this.label_serial_number);
            this.tabPage_data.Controls.Add(this.label_article_number);
            this.tabPage_data.Controls.Add(this.textBox_min_internal_resistance);
            this.tabPage_data.Controls.Add(this.textBox_max_internal_resistance);
            this.tabPage_data.Controls.Add(this.label_min_internal_resistance);
            this.tabPage_data.Controls.Add(this.label_max_internal_resistance);
            this.tabPage_data.Controls.Add(this.textBox_nominal_power);
            this.tabPage_data.Controls.Add(this.textBox_nominal_current);
            this.tabPage_data.Controls.Add(this.textBox_nominal_voltage);
            this.tabPage_data.Controls.Add(this.label_nominal_power);
            this.tabPage_data.Controls.Add(this.label_nominal_current);
            this.tabPage_data.Controls.Add(this.label_nominal_voltage);
            this.tabPage_data.Controls.Add(this.textBox_manufacturer_website);
            this.tabPage_data.Controls.Add(this.label_manufacturer_website);
            this.tabPage_data.Controls.Add(this.textBox_manufacturer_phone_number);
            this.tabPage_data.Controls.Add(this.textBox_manufacturer_zipcode);
            this.tabPage_data.Controls.Add(this.label_manufacturer_zipcode);
            this.tabPage_data.Controls.Add(this.textBox_manufacturer_address);
            this.tabPage_data.Controls.Add(this.label_manufacturer_address);
            this.tabPage_data.Controls.Add(this.textBox_manufacturer);
            this.tabPage_data.Controls.Add(this.label_menufacturer);
            this.tabPage_data.Controls.Add(this.label_device_type);
            this.tabPage_data.Controls.Add(this.textBox_device_type);
            this.tabPage_data.Controls.Add(this.label_manufacturer_phone_number);
            this.tabPage_data.Controls.Add(this.label_device_class);
            this.tabPage_data.Controls.Add(this.label_data_open);
            this.tabPage_data.Controls.Add(this.button_data_open);
            this.tabPage_data.Controls.Add(this.label_data_upload);
            this.tabPage_data.Controls.Add(this.button_data_upload);
            this.tabPage_data.Controls.Add(this.label_data_save);
            this.tabPage_data.Controls.Add(this.button_data_save);
            this.tabPage_data.Controls.Add(this.label_data_download);
            this.tabPage_data.Controls.Add(this.button_data_download);
            resources.ApplyResources(this.tabPage_data, "tabPage_data");
            this.tabPage_data.Name = "tabPage_data";
            // 
            // button_set_default
            // 
            this.button_set_default.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_set_default, "button_set_default");
            this.button_set_default.Name = "button_set_default";
            this.button_set_default.UseVisualStyleBackColor = false;
            this.button_set_default.Click += new System.EventHandler(this.button_set_default_Click);
            // 
            // textBox_device_class
            // 
            this.textBox_device_class.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_device_class, "textBox_device_class");
            this.textBox_device_class.Name = "textBox_device_class";
            this.textBox_device_class.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_device_class_KeyDown);
            this.textBox_device_class.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_class_KeyPress);
            this.textBox_device_class.Leave += new System.EventHandler(this.textBox_device_class_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox_lan_mac_address
            // 
            this.textBox_lan_mac_address.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_lan_mac_address, "textBox_lan_mac_address");
            this.textBox_lan_mac_address.Name = "textBox_lan_mac_address";
            this.textBox_lan_mac_address.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_lan_mac_address_KeyDown);
            this.textBox_lan_mac_address.Leave += new System.EventHandler(this.textBox_lan_mac_address_Leave);
            // 
            // textBox_adjustable_opp_time
            // 
            this.textBox_adjustable_opp_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_adjustable_opp_time, "textBox_adjustable_opp_time");
            this.textBox_adjustable_opp_time.Name = "textBox_adjustable_opp_time";
            this.textBox_adjustable_opp_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_adjustable_opp_time_KeyDown);
            this.textBox_adjustable_opp_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_class_KeyPress);
            this.textBox_adjustable_opp_time.Leave += new System.EventHandler(this.textBox_adjustable_opp_time_Leave);
            // 
            // textBox_adjustable_ocp_time
            // 
            this.textBox_adjustable_ocp_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_adjustable_ocp_time, "textBox_adjustable_ocp_time");
            this.textBox_adjustable_ocp_time.Name = "textBox_adjustable_ocp_time";
            this.textBox_adjustable_ocp_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_adjustable_ocp_time_KeyDown);
            this.textBox_adjustable_ocp_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_class_KeyPress);
            this.textBox_adjustable_ocp_time.Leave += new System.EventHandler(this.textBox_adjustable_ocp_time_Leave);
            // 
            // textBox_adjustable_ovp_time
            // 
            this.textBox_adjustable_ovp_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_adjustable_ovp_time, "textBox_adjustable_ovp_time");
            this.textBox_adjustable_ovp_time.Name = "textBox_adjustable_ovp_time";
            this.textBox_adjustable_ovp_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_adjustable_ovp_time_KeyDown);
            this.textBox_adjustable_ovp_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_class_KeyPress);
            this.textBox_adjustable_ovp_time.Leave += new System.EventHandler(this.textBox_adjustable_ovp_time_Leave);
            // 
            // label_lan_mac_address
            // 
            resources.ApplyResources(this.label_lan_mac_address, "label_lan_mac_address");
            this.label_lan_mac_address.Name = "label_lan_mac_address";
            // 
            // label_adjustable_opp_time
            // 
            resources.ApplyResources(this.label_adjustable_opp_time, "label_adjustable_opp_time");
            this.label_adjustable_opp_time.Name = "label_adjustable_opp_time";
            // 
            // label_adjustable_ocp_time
            // 
            resources.ApplyResources(this.label_adjustable_ocp_time, "label_adjustable_ocp_time");
            this.label_adjustable_ocp_time.Name = "label_adjustable_ocp_time";
            // 
            // label_adjustable_ovp_time
            // 
            resources.ApplyResources(this.label_adjustable_ovp_time, "label_adjustable_ovp_time");
            this.label_adjustable_ovp_time.Name = "label_adjustable_ovp_time";
            // 
            // textBox_dr_power_select_filter
            // 
            this.textBox_dr_power_select_filter.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_dr_power_select_filter, "textBox_dr_power_select_filter");
            this.textBox_dr_power_select_filter.Name = "textBox_dr_power_select_filter";
            this.textBox_dr_power_select_filter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_dr_power_select_filter_KeyDown);
            this.textBox_dr_power_select_filter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_class_KeyPress);
            this.textBox_dr_power_select_filter.Leave += new System.EventHandler(this.textBox_dr_power_select_filter_Leave);
            // 
            // textBox_dr_voltage_select_filter
            // 
            this.textBox_dr_voltage_select_filter.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_dr_voltage_select_filter, "textBox_dr_voltage_select_filter");
            this.textBox_dr_voltage_select_filter.Name = "textBox_dr_voltage_select_filter";
            this.textBox_dr_voltage_select_filter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_dr_voltage_select_filter_KeyDown);
            this.textBox_dr_voltage_select_filter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_class_KeyPress);
            this.textBox_dr_voltage_select_filter.Leave += new System.EventHandler(this.textBox_dr_voltage_select_filter_Leave);
            // 
            // textBox_dr_current_select_filter
            // 
            this.textBox_dr_current_select_filter.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_dr_current_select_filter, "textBox_dr_current_select_filter");
            this.textBox_dr_current_select_filter.Name = "textBox_dr_current_select_filter";
            this.textBox_dr_current_select_filter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_dr_current_select_filter_KeyDown);
            this.textBox_dr_current_select_filter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_class_KeyPress);
            this.textBox_dr_current_select_filter.Leave += new System.EventHandler(this.textBox_dr_current_select_filter_Leave);
            // 
            // label_dr_power_select_filter
            // 
            resources.ApplyResources(this.label_dr_power_select_filter, "label_dr_power_select_filter");
            this.label_dr_power_select_filter.Name = "label_dr_power_select_filter";
            // 
            // label_dr_voltage_select_filter
            // 
            resources.ApplyResources(this.label_dr_voltage_select_filter, "label_dr_voltage_select_filter");
            this.label_dr_voltage_select_filter.Name = "label_dr_voltage_select_filter";
            // 
            // label_dr_current_select_filter
            // 
            resources.ApplyResources(this.label_dr_current_select_filter, "label_dr_current_select_filter");
            this.label_dr_current_select_filter.Name = "label_dr_current_select_filter";
            // 
            // textBox_serial_number
            // 
            this.textBox_serial_number.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_serial_number, "textBox_serial_number");
            this.textBox_serial_number.Name = "textBox_serial_number";
            this.textBox_serial_number.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_serial_number_KeyDown);
            this.textBox_serial_number.Leave += new System.EventHandler(this.textBox_serial_number_Leave);
            // 
            // textBox_article_number
            // 
            this.textBox_article_number.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_article_number, "textBox_article_number");
            this.textBox_article_number.Name = "textBox_article_number";
            this.textBox_article_number.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_article_number_KeyDown);
            this.textBox_article_number.Leave += new System.EventHandler(this.textBox_article_number_Leave);
            // 
            // label_serial_number
            // 
            resources.ApplyResources(this.label_serial_number, "label_serial_number");
            this.label_serial_number.Name = "label_serial_number";
            // 
            // label_article_number
            // 
            resources.ApplyResources(this.label_article_number, "label_article_number");
            this.label_article_number.Name = "label_article_number";
            // 
            // textBox_min_internal_resistance
            // 
            this.textBox_min_internal_resistance.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_min_internal_resistance, "textBox_min_internal_resistance");
            this.textBox_min_internal_resistance.Name = "textBox_min_internal_resistance";
            this.textBox_min_internal_resistance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_min_internal_resistance_KeyDown);
            this.textBox_min_internal_resistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_nominal_voltage_KeyPress);
            this.textBox_min_internal_resistance.Leave += new System.EventHandler(this.textBox_min_internal_resistance_Leave);
            // 
            // textBox_max_internal_resistance
            // 
            this.textBox_max_internal_resistance.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_max_internal_resistance, "textBox_max_internal_resistance");
            this.textBox_max_internal_resistance.Name = "textBox_max_internal_resistance";
            this.textBox_max_internal_resistance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_max_internal_resistance_KeyDown);
            this.textBox_max_internal_resistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_nominal_voltage_KeyPress);
            this.textBox_max_internal_resistance.Leave += new System.EventHandler(this.textBox_max_internal_resistance_Leave);
            // 
            // label_min_internal_resistance
            // 
            resources.ApplyResources(this.label_min_internal_resistance, "label_min_internal_resistance");
            this.label_min_internal_resistance.Name = "label_min_internal_resistance";
            // 
            // label_max_internal_resistance
            // 
            resources.ApplyResources(this.label_max_internal_resistance, "label_max_internal_resistance");
            this.label_max_internal_resistance.Name = "label_max_internal_resistance";
            // 
            // textBox_nominal_power
            // 
            this.textBox_nominal_power.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_nominal_power, "textBox_nominal_power");
            this.textBox_nominal_power.Name = "textBox_nominal_power";
            this.textBox_nominal_power.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_nominal_power_KeyDown);
            this.textBox_nominal_power.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_nominal_voltage_KeyPress);
            this.textBox_nominal_power.Leave += new System.EventHandler(this.textBox_nominal_power_Leave);
            // 
            // textBox_nominal_current
            // 
            this.textBox_nominal_current.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_nominal_current, "textBox_nominal_current");
            this.textBox_nominal_current.Name = "textBox_nominal_current";
            this.textBox_nominal_current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_nominal_current_KeyDown);
            this.textBox_nominal_current.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_nominal_voltage_KeyPress);
            this.textBox_nominal_current.Leave += new System.EventHandler(this.textBox_nominal_current_Leave);
            // 
            // textBox_nominal_voltage
            // 
            this.textBox_nominal_voltage.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_nominal_voltage, "textBox_nominal_voltage");
            this.textBox_nominal_voltage.Name = "textBox_nominal_voltage";
            this.textBox_nominal_voltage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_nominal_voltage_KeyDown);
            this.textBox_nominal_voltage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_nominal_voltage_KeyPress);
            this.textBox_nominal_voltage.Leave += new System.EventHandler(this.textBox_nominal_voltage_Leave);
            // 
            // label_nominal_power
            // 
            resources.ApplyResources(this.label_nominal_power, "label_nominal_power");
            this.label_nominal_power.Name = "label_nominal_power";
            // 
            // label_nominal_current
            // 
            resources.ApplyResources(this.label_nominal_current, "label_nominal_current");
            this.label_nominal_current.Name = "label_nominal_current";
            // 
            // label_nominal_voltage
            // 
            resources.ApplyResources(this.label_nominal_voltage, "label_nominal_voltage");
            this.label_nominal_voltage.Name = "label_nominal_voltage";
            // 
            // textBox_manufacturer_website
            // 
            this.textBox_manufacturer_website.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_manufacturer_website, "textBox_manufacturer_website");
            this.textBox_manufacturer_website.Name = "textBox_manufacturer_website";
            this.textBox_manufacturer_website.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_manufacturer_website_KeyDown);
            this.textBox_manufacturer_website.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_manufacturer_website_KeyPress);
            this.textBox_manufacturer_website.Leave += new System.EventHandler(this.textBox_manufacturer_website_Leave);
            // 
            // label_manufacturer_website
            // 
            resources.ApplyResources(this.label_manufacturer_website, "label_manufacturer_website");
            this.label_manufacturer_website.Name = "label_manufacturer_website";
            // 
            // textBox_manufacturer_phone_number
            // 
            this.textBox_manufacturer_phone_number.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_manufacturer_phone_number, "textBox_manufacturer_phone_number");
            this.textBox_manufacturer_phone_number.Name = "textBox_manufacturer_phone_number";
            this.textBox_manufacturer_phone_number.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_manufacturer_phone_number_KeyDown);
            this.textBox_manufacturer_phone_number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_manufacturer_phone_number_KeyPress);
            this.textBox_manufacturer_phone_number.Leave += new System.EventHandler(this.textBox_manufacturer_phone_number_Leave);
            // 
            // textBox_manufacturer_zipcode
            // 
            this.textBox_manufacturer_zipcode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_manufacturer_zipcode, "textBox_manufacturer_zipcode");
            this.textBox_manufacturer_zipcode.Name = "textBox_manufacturer_zipcode";
            this.textBox_manufacturer_zipcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_manufacturer_zipcode_KeyDown);
            this.textBox_manufacturer_zipcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_manufacturer_zipcode_KeyPress);
            this.textBox_manufacturer_zipcode.Leave += new System.EventHandler(this.textBox_manufacturer_zipcode_Leave);
            // 
            // label_manufacturer_zipcode
            // 
            resources.ApplyResources(this.label_manufacturer_zipcode, "label_manufacturer_zipcode");
            this.label_manufacturer_zipcode.Name = "label_manufacturer_zipcode";
            // 
            // textBox_manufacturer_address
            // 
            this.textBox_manufacturer_address.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_manufacturer_address, "textBox_manufacturer_address");
            this.textBox_manufacturer_address.Name = "textBox_manufacturer_address";
            this.textBox_manufacturer_address.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_manufacturer_address_KeyDown);
            this.textBox_manufacturer_address.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_manufacturer_address_KeyPress);
            this.textBox_manufacturer_address.Leave += new System.EventHandler(this.textBox_manufacturer_address_Leave);
            // 
            // label_manufacturer_address
            // 
            resources.ApplyResources(this.label_manufacturer_address, "label_manufacturer_address");
            this.label_manufacturer_address.Name = "label_manufacturer_address";
            // 
            // textBox_manufacturer
            // 
            this.textBox_manufacturer.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_manufacturer, "textBox_manufacturer");
            this.textBox_manufacturer.Name = "textBox_manufacturer";
            this.textBox_manufacturer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_manufacturer_KeyDown);
            this.textBox_manufacturer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_manufacturer_KeyPress);
            this.textBox_manufacturer.Leave += new System.EventHandler(this.textBox_manufacturer_Leave);
            // 
            // label_menufacturer
            // 
            resources.ApplyResources(this.label_menufacturer, "label_menufacturer");
            this.label_menufacturer.Name = "label_menufacturer";
            // 
            // label_device_type
            // 
            resources.ApplyResources(this.label_device_type, "label_device_type");
            this.label_device_type.Name = "label_device_type";
            // 
            // textBox_device_type
            // 
            this.textBox_device_type.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_device_type, "textBox_device_type");
            this.textBox_device_type.Name = "textBox_device_type";
            this.textBox_device_type.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_device_type_KeyDown);
            this.textBox_device_type.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_type_KeyPress);
            this.textBox_device_type.Leave += new System.EventHandler(this.textBox_device_type_Leave);
            // 
            // label_manufacturer_phone_number
            // 
            resources.ApplyResources(this.label_manufacturer_phone_number, "label_manufacturer_phone_number");
            this.label_manufacturer_phone_number.Name = "label_manufacturer_phone_number";
            // 
            // label_device_class
            // 
            resources.ApplyResources(this.label_device_class, "label_device_class");
            this.label_device_class.Name = "label_device_class";
            // 
            // label_data_open
            // 
            resources.ApplyResources(this.label_data_open, "label_data_open");
            this.label_data_open.Name = "label_data_open";
            // 
            // button_data_open
            // 
            this.button_data_open.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_open.BackgroundImage = global::Easy_Power.Properties.Resources.Open_Icon_WIN;
            resources.ApplyResources(this.button_data_open, "button_data_open");
            this.button_data_open.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_open.Name = "button_data_open";
            this.button_data_open.UseVisualStyleBackColor = false;
            this.button_data_open.Click += new System.EventHandler(this.button_data_open_Click);
            // 
            // label_data_upload
            // 
            resources.ApplyResources(this.label_data_upload, "label_data_upload");
            this.label_data_upload.Name = "label_data_upload";
            // 
            // button_data_upload
            // 
            this.button_data_upload.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_upload.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_data_upload, "button_data_upload");
            this.button_data_upload.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_upload.Name = "button_data_upload";
            this.button_data_upload.UseVisualStyleBackColor = false;
            this.button_data_upload.Click += new System.EventHandler(this.button_data_upload_Click);
            // 
            // label_data_save
            // 
            resources.ApplyResources(this.label_data_save, "label_data_save");
            this.label_data_save.Name = "label_data_save";
            // 
            // button_data_save
            // 
            this.button_data_save.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_save.BackgroundImage = global::Easy_Power.Properties.Resources.Save_Data_WIN;
            resources.ApplyResources(this.button_data_save, "button_data_save");
            this.button_data_save.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_save.Name = "button_data_save";
            this.button_data_save.UseVisualStyleBackColor = false;
            this.button_data_save.Click += new System.EventHandler(this.button_data_save_Click);
            // 
            // label_data_download
            // 
            resources.ApplyResources(this.label_data_download, "label_data_download");
            this.label_data_download.Name = "label_data_download";
            // 
            // button_data_download
            // 
            this.button_data_download.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_download.BackgroundImage = global::Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_data_download, "button_data_download");
            this.button_data_download.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_data_download.Name = "button_data_download";
            this.button_data_download.UseVisualStyleBackColor = false;
            this.button_data_download.Click += new System.EventHandler(this.button_data_download_Click);
            // 
            // tabPage_calibration_data
            // 
            this.tabPage_calibration_data.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tabPage_calibration_data.Controls.Add(this.panel_power_select);
            this.tabPage_calibration_data.Controls.Add(this.panel_voltage_select_se);
            this.tabPage_calibration_data.Controls.Add(this.panel_voltage_select);
            this.tabPage_calibration_data.Controls.Add(this.panel_current_select);
            this.tabPage_calibration_data.Controls.Add(this.panel_voltage_monitor_se);
            this.tabPage_calibration_data.Controls.Add(this.panel_voltage_monitor);
            this.tabPage_calibration_data.Controls.Add(this.panel_current_monitor);
            this.tabPage_calibration_data.Controls.Add(this.label_calib_data_type);
            this.tabPage_calibration_data.Controls.Add(this.comboBox_calib_data_type);
            this.tabPage_calibration_data.Controls.Add(this.label_calibration_data_open);
            this.tabPage_calibration_data.Controls.Add(this.button_calibration_data_open);
            this.tabPage_calibration_data.Controls.Add(this.label_calibration_data_upload);
            this.tabPage_calibration_data.Controls.Add(this.button_calibration_data_upload);
            this.tabPage_calibration_data.Controls.Add(this.label_calibration_data_save);
            this.tabPage_calibration_data.Controls.Add(this.button_calibration_data_save);
            this.tabPage_calibration_data.Controls.Add(this.label_calibration_data_download);
            this.tabPage_calibration_data.Controls.Add(this.button_calibration_data_download);
            resources.ApplyResources(this.tabPage_calibration_data, "tabPage_calibration_data");
            this.tabPage_calibration_data.Name = "tabPage_calibration_data";
            // 
            // panel_power_select
            // 
            this.panel_power_select.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_power_select.Controls.Add(this.label_power_select);
            this.panel_power_select.Controls.Add(this.textBox_calib_740);
            this.panel_power_select.Controls.Add(this.label_threshold_740);
            this.panel_power_select.Controls.Add(this.textBox_calib_741);
            this.panel_power_select.Controls.Add(this.label_offset_small_741);
            this.panel_power_select.Controls.Add(this.label_offset_large_742);
            this.panel_power_select.Controls.Add(this.label_gain_small_743);
            this.panel_power_select.Controls.Add(this.label_gain_large_744);
            this.panel_power_select.Controls.Add(this.textBox_calib_742);
            this.panel_power_select.Controls.Add(this.textBox_calib_744);
            this.panel_power_select.Controls.Add(this.textBox_calib_743);
            resources.ApplyResources(this.panel_power_select, "panel_power_select");
            this.panel_power_select.Name = "panel_power_select";
            // 
            // label_power_select
            // 
            resources.ApplyResources(this.label_power_select, "label_power_select");
            this.label_power_select.Name = "label_power_select";
            // 
            // textBox_calib_740
            // 
            this.textBox_calib_740.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_740, "textBox_calib_740");
            this.textBox_calib_740.Name = "textBox_calib_740";
            this.textBox_calib_740.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_740_KeyDown);
            this.textBox_calib_740.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_740.Leave += new System.EventHandler(this.textBox_calib_740_Leave);
            // 
            // label_threshold_740
            // 
            resources.ApplyResources(this.label_threshold_740, "label_threshold_740");
            this.label_threshold_740.Name = "label_threshold_740";
            // 
            // textBox_calib_741
            // 
            this.textBox_calib_741.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_741, "textBox_calib_741");
            this.textBox_calib_741.Name = "textBox_calib_741";
            this.textBox_calib_741.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_741_KeyDown);
            this.textBox_calib_741.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_741.Leave += new System.EventHandler(this.textBox_calib_741_Leave);
            // 
            // label_offset_small_741
            // 
            resources.ApplyResources(this.label_offset_small_741, "label_offset_small_741");
            this.label_offset_small_741.Name = "label_offset_small_741";
            // 
            // label_offset_large_742
            // 
            resources.ApplyResources(this.label_offset_large_742, "label_offset_large_742");
            this.label_offset_large_742.Name = "label_offset_large_742";
            // 
            // label_gain_small_743
            // 
            resources.ApplyResources(this.label_gain_small_743, "label_gain_small_743");
            this.label_gain_small_743.Name = "label_gain_small_743";
            // 
            // label_gain_large_744
            // 
            resources.ApplyResources(this.label_gain_large_744, "label_gain_large_744");
            this.label_gain_large_744.Name = "label_gain_large_744";
            // 
            // textBox_calib_742
            // 
            this.textBox_calib_742.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_742, "textBox_calib_742");
            this.textBox_calib_742.Name = "textBox_calib_742";
            this.textBox_calib_742.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_742_KeyDown);
            this.textBox_calib_742.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_742.Leave += new System.EventHandler(this.textBox_calib_742_Leave);
            // 
            // textBox_calib_744
            // 
            this.textBox_calib_744.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_744, "textBox_calib_744");
            this.textBox_calib_744.Name = "textBox_calib_744";
            this.textBox_calib_744.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_744_KeyDown);
            this.textBox_calib_744.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_744.Leave += new System.EventHandler(this.textBox_calib_744_Leave);
            // 
            // textBox_calib_743
            // 
            this.textBox_calib_743.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_743, "textBox_calib_743");
            this.textBox_calib_743.Name = "textBox_calib_743";
            this.textBox_calib_743.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_743_KeyDown);
            this.textBox_calib_743.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_743.Leave += new System.EventHandler(this.textBox_calib_743_Leave);
            // 
            // panel_voltage_select_se
            // 
            this.panel_voltage_select_se.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_voltage_select_se.Controls.Add(this.label_voltage_select_se);
            this.panel_voltage_select_se.Controls.Add(this.textBox_calib_735);
            this.panel_voltage_select_se.Controls.Add(this.label_threshold_735);
            this.panel_voltage_select_se.Controls.Add(this.textBox_calib_736);
            this.panel_voltage_select_se.Controls.Add(this.label_offset_small_736);
            this.panel_voltage_select_se.Controls.Add(this.label_offset_large_737);
            this.panel_voltage_select_se.Controls.Add(this.label_gain_small_738);
            this.panel_voltage_select_se.Controls.Add(this.label_gain_large_739);
            this.panel_voltage_select_se.Controls.Add(this.textBox_calib_739);
            this.panel_voltage_select_se.Controls.Add(this.textBox_calib_737);
            this.panel_voltage_select_se.Controls.Add(this.textBox_calib_738);
            resources.ApplyResources(this.panel_voltage_select_se, "panel_voltage_select_se");
            this.panel_voltage_select_se.Name = "panel_voltage_select_se";
            // 
            // label_voltage_select_se
            // 
            resources.ApplyResources(this.label_voltage_select_se, "label_voltage_select_se");
            this.label_voltage_select_se.Name = "label_voltage_select_se";
            // 
            // textBox_calib_735
            // 
            this.textBox_calib_735.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_735, "textBox_calib_735");
            this.textBox_calib_735.Name = "textBox_calib_735";
            this.textBox_calib_735.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_735_KeyDown);
            this.textBox_calib_735.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_735.Leave += new System.EventHandler(this.textBox_calib_735_Leave);
            // 
            // label_threshold_735
            // 
            resources.ApplyResources(this.label_threshold_735, "label_threshold_735");
            this.label_threshold_735.Name = "label_threshold_735";
            // 
            // textBox_calib_736
            // 
            this.textBox_calib_736.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_736, "textBox_calib_736");
            this.textBox_calib_736.Name = "textBox_calib_736";
            this.textBox_calib_736.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_736_KeyDown);
            this.textBox_calib_736.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_736.Leave += new System.EventHandler(this.textBox_calib_736_Leave);
            // 
            // label_offset_small_736
            // 
            resources.ApplyResources(this.label_offset_small_736, "label_offset_small_736");
            this.label_offset_small_736.Name = "label_offset_small_736";
            // 
            // label_offset_large_737
            // 
            resources.ApplyResources(this.label_offset_large_737, "label_offset_large_737");
            this.label_offset_large_737.Name = "label_offset_large_737";
            // 
            // label_gain_small_738
            // 
            resources.ApplyResources(this.label_gain_small_738, "label_gain_small_738");
            this.label_gain_small_738.Name = "label_gain_small_738";
            // 
            // label_gain_large_739
            // 
            resources.ApplyResources(this.label_gain_large_739, "label_gain_large_739");
            this.label_gain_large_739.Name = "label_gain_large_739";
            // 
            // textBox_calib_739
            // 
            this.textBox_calib_739.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_739, "textBox_calib_739");
            this.textBox_calib_739.Name = "textBox_calib_739";
            this.textBox_calib_739.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_739_KeyDown);
            this.textBox_calib_739.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_739.Leave += new System.EventHandler(this.textBox_calib_739_Leave);
            // 
            // textBox_calib_737
            // 
            this.textBox_calib_737.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_737, "textBox_calib_737");
            this.textBox_calib_737.Name = "textBox_calib_737";
            this.textBox_calib_737.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_737_KeyDown);
            this.textBox_calib_737.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_737.Leave += new System.EventHandler(this.textBox_calib_737_Leave);
            // 
            // textBox_calib_738
            // 
            this.textBox_calib_738.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_738, "textBox_calib_738");
            this.textBox_calib_738.Name = "textBox_calib_738";
            this.textBox_calib_738.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_738_KeyDown);
            this.textBox_calib_738.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_738.Leave += new System.EventHandler(this.textBox_calib_738_Leave);
            // 
            // panel_voltage_select
            // 
            this.panel_voltage_select.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_voltage_select.Controls.Add(this.label_voltage_select);
            this.panel_voltage_select.Controls.Add(this.textBox_calib_730);
            this.panel_voltage_select.Controls.Add(this.label_threshold_730);
            this.panel_voltage_select.Controls.Add(this.textBox_calib_731);
            this.panel_voltage_select.Controls.Add(this.label_offset_small_731);
            this.panel_voltage_select.Controls.Add(this.label_offset_large_732);
            this.panel_voltage_select.Controls.Add(this.label_gain_small_733);
            this.panel_voltage_select.Controls.Add(this.label_gain_large_734);
            this.panel_voltage_select.Controls.Add(this.textBox_calib_732);
            this.panel_voltage_select.Controls.Add(this.textBox_calib_733);
            this.panel_voltage_select.Controls.Add(this.textBox_calib_734);
            resources.ApplyResources(this.panel_voltage_select, "panel_voltage_select");
            this.panel_voltage_select.Name = "panel_voltage_select";
            // 
            // label_voltage_select
            // 
            resources.ApplyResources(this.label_voltage_select, "label_voltage_select");
            this.label_voltage_select.Name = "label_voltage_select";
            // 
            // textBox_calib_730
            // 
            this.textBox_calib_730.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_730, "textBox_calib_730");
            this.textBox_calib_730.Name = "textBox_calib_730";
            this.textBox_calib_730.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_730_KeyDown);
            this.textBox_calib_730.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_730.Leave += new System.EventHandler(this.textBox_calib_730_Leave);
            // 
            // label_threshold_730
            // 
            resources.ApplyResources(this.label_threshold_730, "label_threshold_730");
            this.label_threshold_730.Name = "label_threshold_730";
            // 
            // textBox_calib_731
            // 
            this.textBox_calib_731.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_731, "textBox_calib_731");
            this.textBox_calib_731.Name = "textBox_calib_731";
            this.textBox_calib_731.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_731_KeyDown);
            this.textBox_calib_731.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_731.Leave += new System.EventHandler(this.textBox_calib_731_Leave);
            // 
            // label_offset_small_731
            // 
            resources.ApplyResources(this.label_offset_small_731, "label_offset_small_731");
            this.label_offset_small_731.Name = "label_offset_small_731";
            // 
            // label_offset_large_732
            // 
            resources.ApplyResources(this.label_offset_large_732, "label_offset_large_732");
            this.label_offset_large_732.Name = "label_offset_large_732";
            // 
            // label_gain_small_733
            // 
            resources.ApplyResources(this.label_gain_small_733, "label_gain_small_733");
            this.label_gain_small_733.Name = "label_gain_small_733";
            // 
            // label_gain_large_734
            // 
            resources.ApplyResources(this.label_gain_large_734, "label_gain_large_734");
            this.label_gain_large_734.Name = "label_gain_large_734";
            // 
            // textBox_calib_732
            // 
            this.textBox_calib_732.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_732, "textBox_calib_732");
            this.textBox_calib_732.Name = "textBox_calib_732";
            this.textBox_calib_732.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_732_KeyDown);
            this.textBox_calib_732.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_732.Leave += new System.EventHandler(this.textBox_calib_732_Leave);
            // 
            // textBox_calib_733
            // 
            this.textBox_calib_733.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_733, "textBox_calib_733");
            this.textBox_calib_733.Name = "textBox_calib_733";
            this.textBox_calib_733.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_733_KeyDown);
            this.textBox_calib_733.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_733.Leave += new System.EventHandler(this.textBox_calib_733_Leave);
            // 
            // textBox_calib_734
            // 
            this.textBox_calib_734.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_734, "textBox_calib_734");
            this.textBox_calib_734.Name = "textBox_calib_734";
            this.textBox_calib_734.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_734_KeyDown);
            this.textBox_calib_734.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_734.Leave += new System.EventHandler(this.textBox_calib_734_Leave);
            // 
            // panel_current_select
            // 
            this.panel_current_select.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_current_select.Controls.Add(this.label_current_select);
            this.panel_current_select.Controls.Add(this.textBox_calib_725);
            this.panel_current_select.Controls.Add(this.label_threshold_725);
            this.panel_current_select.Controls.Add(this.textBox_calib_726);
            this.panel_current_select.Controls.Add(this.label_offset_small_726);
            this.panel_current_select.Controls.Add(this.label_offset_large_727);
            this.panel_current_select.Controls.Add(this.label_gain_small_728);
            this.panel_current_select.Controls.Add(this.label_gain_large_729);
            this.panel_current_select.Controls.Add(this.textBox_calib_727);
            this.panel_current_select.Controls.Add(this.textBox_calib_728);
            this.panel_current_select.Controls.Add(this.textBox_calib_729);
            resources.ApplyResources(this.panel_current_select, "panel_current_select");
            this.panel_current_select.Name = "panel_current_select";
            // 
            // label_current_select
            // 
            resources.ApplyResources(this.label_current_select, "label_current_select");
            this.label_current_select.Name = "label_current_select";
            // 
            // textBox_calib_725
            // 
            this.textBox_calib_725.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_725, "textBox_calib_725");
            this.textBox_calib_725.Name = "textBox_calib_725";
            this.textBox_calib_725.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_725_KeyDown);
            this.textBox_calib_725.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_725.Leave += new System.EventHandler(this.textBox_calib_725_Leave);
            // 
            // label_threshold_725
            // 
            resources.ApplyResources(this.label_threshold_725, "label_threshold_725");
            this.label_threshold_725.Name = "label_threshold_725";
            // 
            // textBox_calib_726
            // 
            this.textBox_calib_726.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_726, "textBox_calib_726");
            this.textBox_calib_726.Name = "textBox_calib_726";
            this.textBox_calib_726.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_726_KeyDown);
            this.textBox_calib_726.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_726.Leave += new System.EventHandler(this.textBox_calib_726_Leave);
            // 
            // label_offset_small_726
            // 
            resources.ApplyResources(this.label_offset_small_726, "label_offset_small_726");
            this.label_offset_small_726.Name = "label_offset_small_726";
            // 
            // label_offset_large_727
            // 
            resources.ApplyResources(this.label_offset_large_727, "label_offset_large_727");
            this.label_offset_large_727.Name = "label_offset_large_727";
            // 
            // label_gain_small_728
            // 
            resources.ApplyResources(this.label_gain_small_728, "label_gain_small_728");
            this.label_gain_small_728.Name = "label_gain_small_728";
            // 
            // label_gain_large_729
            // 
            resources.ApplyResources(this.label_gain_large_729, "label_gain_large_729");
            this.label_gain_large_729.Name = "label_gain_large_729";
            // 
            // textBox_calib_727
            // 
            this.textBox_calib_727.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_727, "textBox_calib_727");
            this.textBox_calib_727.Name = "textBox_calib_727";
            this.textBox_calib_727.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_727_KeyDown);
            this.textBox_calib_727.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_727.Leave += new System.EventHandler(this.textBox_calib_727_Leave);
            // 
            // textBox_calib_728
            // 
            this.textBox_calib_728.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_728, "textBox_calib_728");
            this.textBox_calib_728.Name = "textBox_calib_728";
            this.textBox_calib_728.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_728_KeyDown);
            this.textBox_calib_728.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_728.Leave += new System.EventHandler(this.textBox_calib_728_Leave);
            // 
            // textBox_calib_729
            // 
            this.textBox_calib_729.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_729, "textBox_calib_729");
            this.textBox_calib_729.Name = "textBox_calib_729";
            this.textBox_calib_729.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_729_KeyDown);
            this.textBox_calib_729.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_729.Leave += new System.EventHandler(this.textBox_calib_729_Leave);
            // 
            // panel_voltage_monitor_se
            // 
            this.panel_voltage_monitor_se.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_voltage_monitor_se.Controls.Add(this.label_voltage_monitor_se);
            this.panel_voltage_monitor_se.Controls.Add(this.textBox_calib_720);
            this.panel_voltage_monitor_se.Controls.Add(this.label_threshold_720);
            this.panel_voltage_monitor_se.Controls.Add(this.textBox_calib_721);
            this.panel_voltage_monitor_se.Controls.Add(this.label_offset_small_721);
            this.panel_voltage_monitor_se.Controls.Add(this.label_offset_large_722);
            this.panel_voltage_monitor_se.Controls.Add(this.label_gain_small_723);
            this.panel_voltage_monitor_se.Controls.Add(this.label_gain_large_724);
            this.panel_voltage_monitor_se.Controls.Add(this.textBox_calib_722);
            this.panel_voltage_monitor_se.Controls.Add(this.textBox_calib_723);
            this.panel_voltage_monitor_se.Controls.Add(this.textBox_calib_724);
            resources.ApplyResources(this.panel_voltage_monitor_se, "panel_voltage_monitor_se");
            this.panel_voltage_monitor_se.Name = "panel_voltage_monitor_se";
            // 
            // label_voltage_monitor_se
            // 
            resources.ApplyResources(this.label_voltage_monitor_se, "label_voltage_monitor_se");
            this.label_voltage_monitor_se.Name = "label_voltage_monitor_se";
            // 
            // textBox_calib_720
            // 
            this.textBox_calib_720.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_720, "textBox_calib_720");
            this.textBox_calib_720.Name = "textBox_calib_720";
            this.textBox_calib_720.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_720_KeyDown);
            this.textBox_calib_720.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_720.Leave += new System.EventHandler(this.textBox_calib_720_Leave);
            // 
            // label_threshold_720
            // 
            resources.ApplyResources(this.label_threshold_720, "label_threshold_720");
            this.label_threshold_720.Name = "label_threshold_720";
            // 
            // textBox_calib_721
            // 
            this.textBox_calib_721.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_721, "textBox_calib_721");
            this.textBox_calib_721.Name = "textBox_calib_721";
            this.textBox_calib_721.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_721_KeyDown);
            this.textBox_calib_721.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_721.Leave += new System.EventHandler(this.textBox_calib_721_Leave);
            // 
            // label_offset_small_721
            // 
            resources.ApplyResources(this.label_offset_small_721, "label_offset_small_721");
            this.label_offset_small_721.Name = "label_offset_small_721";
            // 
            // label_offset_large_722
            // 
            resources.ApplyResources(this.label_offset_large_722, "label_offset_large_722");
            this.label_offset_large_722.Name = "label_offset_large_722";
            // 
            // label_gain_small_723
            // 
            resources.ApplyResources(this.label_gain_small_723, "label_gain_small_723");
            this.label_gain_small_723.Name = "label_gain_small_723";
            // 
            // label_gain_large_724
            // 
            resources.ApplyResources(this.label_gain_large_724, "label_gain_large_724");
            this.label_gain_large_724.Name = "label_gain_large_724";
            // 
            // textBox_calib_722
            // 
            this.textBox_calib_722.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_722, "textBox_calib_722");
            this.textBox_calib_722.Name = "textBox_calib_722";
            this.textBox_calib_722.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_722_KeyDown);
            this.textBox_calib_722.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_722.Leave += new System.EventHandler(this.textBox_calib_722_Leave);
            // 
            // textBox_calib_723
            // 
            this.textBox_calib_723.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_723, "textBox_calib_723");
            this.textBox_calib_723.Name = "textBox_calib_723";
            this.textBox_calib_723.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_723_KeyDown);
            this.textBox_calib_723.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_723.Leave += new System.EventHandler(this.textBox_calib_723_Leave);
            // 
            // textBox_calib_724
            // 
            this.textBox_calib_724.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_724, "textBox_calib_724");
            this.textBox_calib_724.Name = "textBox_calib_724";
            this.textBox_calib_724.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_724_KeyDown);
            this.textBox_calib_724.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_724.Leave += new System.EventHandler(this.textBox_calib_724_Leave);
            // 
            // panel_voltage_monitor
            // 
            this.panel_voltage_monitor.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_voltage_monitor.Controls.Add(this.label_voltage_monitor);
            this.panel_voltage_monitor.Controls.Add(this.textBox_calib_715);
            this.panel_voltage_monitor.Controls.Add(this.label_threshold_715);
            this.panel_voltage_monitor.Controls.Add(this.textBox_calib_716);
            this.panel_voltage_monitor.Controls.Add(this.label_offset_small_716);
            this.panel_voltage_monitor.Controls.Add(this.label_offset_large_717);
            this.panel_voltage_monitor.Controls.Add(this.label_gain_small_718);
            this.panel_voltage_monitor.Controls.Add(this.label_gain_large_719);
            this.panel_voltage_monitor.Controls.Add(this.textBox_calib_717);
            this.panel_voltage_monitor.Controls.Add(this.textBox_calib_718);
            this.panel_voltage_monitor.Controls.Add(this.textBox_calib_719);
            resources.ApplyResources(this.panel_voltage_monitor, "panel_voltage_monitor");
            this.panel_voltage_monitor.Name = "panel_voltage_monitor";
            // 
            // label_voltage_monitor
            // 
            resources.ApplyResources(this.label_voltage_monitor, "label_voltage_monitor");
            this.label_voltage_monitor.Name = "label_voltage_monitor";
            // 
            // textBox_calib_715
            // 
            this.textBox_calib_715.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_715, "textBox_calib_715");
            this.textBox_calib_715.Name = "textBox_calib_715";
            this.textBox_calib_715.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_715_KeyDown);
            this.textBox_calib_715.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_715.Leave += new System.EventHandler(this.textBox_calib_715_Leave);
            // 
            // label_threshold_715
            // 
            resources.ApplyResources(this.label_threshold_715, "label_threshold_715");
            this.label_threshold_715.Name = "label_threshold_715";
            // 
            // textBox_calib_716
            // 
            this.textBox_calib_716.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_716, "textBox_calib_716");
            this.textBox_calib_716.Name = "textBox_calib_716";
            this.textBox_calib_716.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_716_KeyDown);
            this.textBox_calib_716.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_716.Leave += new System.EventHandler(this.textBox_calib_716_Leave);
            // 
            // label_offset_small_716
            // 
            resources.ApplyResources(this.label_offset_small_716, "label_offset_small_716");
            this.label_offset_small_716.Name = "label_offset_small_716";
            // 
            // label_offset_large_717
            // 
            resources.ApplyResources(this.label_offset_large_717, "label_offset_large_717");
            this.label_offset_large_717.Name = "label_offset_large_717";
            // 
            // label_gain_small_718
            // 
            resources.ApplyResources(this.label_gain_small_718, "label_gain_small_718");
            this.label_gain_small_718.Name = "label_gain_small_718";
            // 
            // label_gain_large_719
            // 
            resources.ApplyResources(this.label_gain_large_719, "label_gain_large_719");
            this.label_gain_large_719.Name = "label_gain_large_719";
            // 
            // textBox_calib_717
            // 
            this.textBox_calib_717.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_717, "textBox_calib_717");
            this.textBox_calib_717.Name = "textBox_calib_717";
            this.textBox_calib_717.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_717_KeyDown);
            this.textBox_calib_717.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_717.Leave += new System.EventHandler(this.textBox_calib_717_Leave);
            // 
            // textBox_calib_718
            // 
            this.textBox_calib_718.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_718, "textBox_calib_718");
            this.textBox_calib_718.Name = "textBox_calib_718";
            this.textBox_calib_718.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_718_KeyDown);
            this.textBox_calib_718.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_718.Leave += new System.EventHandler(this.textBox_calib_718_Leave);
            // 
            // textBox_calib_719
            // 
            this.textBox_calib_719.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_719, "textBox_calib_719");
            this.textBox_calib_719.Name = "textBox_calib_719";
            this.textBox_calib_719.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_719_KeyDown);
            this.textBox_calib_719.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_719.Leave += new System.EventHandler(this.textBox_calib_719_Leave);
            // 
            // panel_current_monitor
            // 
            this.panel_current_monitor.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_current_monitor.Controls.Add(this.label_current_monitor);
            this.panel_current_monitor.Controls.Add(this.textBox_calib_714);
            this.panel_current_monitor.Controls.Add(this.textBox_calib_713);
            this.panel_current_monitor.Controls.Add(this.textBox_calib_712);
            this.panel_current_monitor.Controls.Add(this.label_gain_large_714);
            this.panel_current_monitor.Controls.Add(this.label_gain_small_713);
            this.panel_current_monitor.Controls.Add(this.label_offset_large_712);
            this.panel_current_monitor.Controls.Add(this.label_offset_small_711);
            this.panel_current_monitor.Controls.Add(this.textBox_calib_711);
            this.panel_current_monitor.Controls.Add(this.label_threshold_710);
            this.panel_current_monitor.Controls.Add(this.textBox_calib_710);
            resources.ApplyResources(this.panel_current_monitor, "panel_current_monitor");
            this.panel_current_monitor.Name = "panel_current_monitor";
            // 
            // label_current_monitor
            // 
            resources.ApplyResources(this.label_current_monitor, "label_current_monitor");
            this.label_current_monitor.Name = "label_current_monitor";
            // 
            // textBox_calib_714
            // 
            this.textBox_calib_714.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_714, "textBox_calib_714");
            this.textBox_calib_714.Name = "textBox_calib_714";
            this.textBox_calib_714.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_714_KeyDown);
            this.textBox_calib_714.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_714.Leave += new System.EventHandler(this.textBox_calib_714_Leave);
            // 
            // textBox_calib_713
            // 
            this.textBox_calib_713.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_713, "textBox_calib_713");
            this.textBox_calib_713.Name = "textBox_calib_713";
            this.textBox_calib_713.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_713_KeyDown);
            this.textBox_calib_713.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_713.Leave += new System.EventHandler(this.textBox_calib_713_Leave);
            // 
            // textBox_calib_712
            // 
            this.textBox_calib_712.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_712, "textBox_calib_712");
            this.textBox_calib_712.Name = "textBox_calib_712";
            this.textBox_calib_712.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_712_KeyDown);
            this.textBox_calib_712.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_712.Leave += new System.EventHandler(this.textBox_calib_712_Leave);
            // 
            // label_gain_large_714
            // 
            resources.ApplyResources(this.label_gain_large_714, "label_gain_large_714");
            this.label_gain_large_714.Name = "label_gain_large_714";
            // 
            // label_gain_small_713
            // 
            resources.ApplyResources(this.label_gain_small_713, "label_gain_small_713");
            this.label_gain_small_713.Name = "label_gain_small_713";
            // 
            // label_offset_large_712
            // 
            resources.ApplyResources(this.label_offset_large_712, "label_offset_large_712");
            this.label_offset_large_712.Name = "label_offset_large_712";
            // 
            // label_offset_small_711
            // 
            resources.ApplyResources(this.label_offset_small_711, "label_offset_small_711");
            this.label_offset_small_711.Name = "label_offset_small_711";
            // 
            // textBox_calib_711
            // 
            this.textBox_calib_711.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_711, "textBox_calib_711");
            this.textBox_calib_711.Name = "textBox_calib_711";
            this.textBox_calib_711.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_711_KeyDown);
            this.textBox_calib_711.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_711.Leave += new System.EventHandler(this.textBox_calib_711_Leave);
            // 
            // label_threshold_710
            // 
            resources.ApplyResources(this.label_threshold_710, "label_threshold_710");
            this.label_threshold_710.Name = "label_threshold_710";
            // 
            // textBox_calib_710
            // 
            this.textBox_calib_710.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_710, "textBox_calib_710");
            this.textBox_calib_710.Name = "textBox_calib_710";
            this.textBox_calib_710.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_710_KeyDown);
            this.textBox_calib_710.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_710.Leave += new System.EventHandler(this.textBox_calib_710_Leave);
            // 
            // label_calib_data_type
            // 
            resources.ApplyResources(this.label_calib_data_type, "label_calib_data_type");
            this.label_calib_data_type.Name = "label_calib_data_type";
            // 
            // comboBox_calib_data_type
            // 
            this.comboBox_calib_data_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_calib_data_type, "comboBox_calib_data_type");
            this.comboBox_calib_data_type.FormattingEnabled = true;
            this.comboBox_calib_data_type.Items.AddRange(new object[] {
            resources.GetString("comboBox_calib_data_type.Items"),
            resources.GetString("comboBox_calib_data_type.Items1"),
            resources.GetString("comboBox_calib_data_type.Items2"),
            resources.GetString("comboBox_calib_data_type.Items3"),
            resources.GetString("comboBox_calib_data_type.Items4"),
            resources.GetString("comboBox_calib_data_type.Items5"),
            resources.GetString("comboBox_calib_data_type.Items6")});
            this.comboBox_calib_data_type.Name = "comboBox_calib_data_type";
            this.comboBox_calib_data_type.SelectedIndexChanged += new System.EventHandler(this.comboBox_calib_data_type_SelectedIndexChanged);
            // 
            // label_calibration_data_open
            // 
            resources.ApplyResources(this.label_calibration_data_open, "label_calibration_data_open");
            this.label_calibration_data_open.Name = "label_calibration_data_open";
            // 
            // button_calibration_data_open
            // 
            this.button_calibration_data_open.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_open.BackgroundImage = global::Easy_Power.Properties.Resources.Open_Icon_WIN;
            resources.ApplyResources(this.button_calibration_data_open, "button_calibration_data_open");
            this.button_calibration_data_open.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_open.Name = "button_calibration_data_open";
            this.button_calibration_data_open.UseVisualStyleBackColor = false;
            this.button_calibration_data_open.Click += new System.EventHandler(this.button_calibration_data_open_Click);
            // 
            // label_calibration_data_upload
            // 
            resources.ApplyResources(this.label_calibration_data_upload, "label_calibration_data_upload");
            this.label_calibration_data_upload.Name = "label_calibration_data_upload";
            // 
            // button_calibration_data_upload
            // 
            this.button_calibration_data_upload.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_upload.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_calibration_data_upload, "button_calibration_data_upload");
            this.button_calibration_data_upload.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_upload.Name = "button_calibration_data_upload";
            this.button_calibration_data_upload.UseVisualStyleBackColor = false;
            this.button_calibration_data_upload.Click += new System.EventHandler(this.button_calibration_data_upload_Click);
            // 
            // label_calibration_data_save
            // 
            resources.ApplyResources(this.label_calibration_data_save, "label_calibration_data_save");
            this.label_calibration_data_save.Name = "label_calibration_data_save";
            // 
            // button_calibration_data_save
            // 
            this.button_calibration_data_save.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_save.BackgroundImage = global::Easy_Power.Properties.Resources.Save_Data_WIN;
            resources.ApplyResources(this.button_calibration_data_save, "button_calibration_data_save");
            this.button_calibration_data_save.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_save.Name = "button_calibration_data_save";
            this.button_calibration_data_save.UseVisualStyleBackColor = false;
            this.button_calibration_data_save.Click += new System.EventHandler(this.button_calibration_data_save_Click);
            // 
            // label_calibration_data_download
            // 
            resources.ApplyResources(this.label_calibration_data_download, "label_calibration_data_download");
            this.label_calibration_data_download.Name = "label_calibration_data_download";
            // 
            // button_calibration_data_download
            // 
            this.button_calibration_data_download.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_download.BackgroundImage = global::Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_calibration_data_download, "button_calibration_data_download");
            this.button_calibration_data_download.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_data_download.Name = "button_calibration_data_download";
            this.button_calibration_data_download.UseVisualStyleBackColor = false;
            this.button_calibration_data_download.Click += new System.EventHandler(this.button_calibration_data_download_Click);
            // 
            // tabPage_calibration
            // 
            this.tabPage_calibration.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tabPage_calibration.Controls.Add(this.checkBox_read_measured);
            this.tabPage_calibration.Controls.Add(this.button_calibration_save);
            this.tabPage_calibration.Controls.Add(this.button_calib_start);
            this.tabPage_calibration.Controls.Add(this.panel_calib);
            this.tabPage_calibration.Controls.Add(this.comboBox_calibration_index);
            this.tabPage_calibration.Controls.Add(this.comboBox_calibration_level);
            this.tabPage_calibration.Controls.Add(this.comboBox_disable_range_checking);
            this.tabPage_calibration.Controls.Add(this.label_calibration_index);
            this.tabPage_calibration.Controls.Add(this.label_calibration_level);
            this.tabPage_calibration.Controls.Add(this.label_calibration_count);
            this.tabPage_calibration.Controls.Add(this.textBox_calibration_count);
            this.tabPage_calibration.Controls.Add(this.label_calibration_date);
            this.tabPage_calibration.Controls.Add(this.textBox_calibration_date);
            this.tabPage_calibration.Controls.Add(this.label_disable_range_checking);
            this.tabPage_calibration.Controls.Add(this.label_calibration_download);
            this.tabPage_calibration.Controls.Add(this.button_calibration_download);
            resources.ApplyResources(this.tabPage_calibration, "tabPage_calibration");
            this.tabPage_calibration.Name = "tabPage_calibration";
            // 
            // checkBox_read_measured
            // 
            resources.ApplyResources(this.checkBox_read_measured, "checkBox_read_measured");
            this.checkBox_read_measured.Name = "checkBox_read_measured";
            this.checkBox_read_measured.UseVisualStyleBackColor = true;
            this.checkBox_read_measured.CheckedChanged += new System.EventHandler(this.checkBox_read_measured_CheckedChanged);
            // 
            // button_calibration_save
            // 
            this.button_calibration_save.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_calibration_save, "button_calibration_save");
            this.button_calibration_save.Name = "button_calibration_save";
            this.button_calibration_save.UseVisualStyleBackColor = false;
            this.button_calibration_save.Click += new System.EventHandler(this.button_calibration_save_Click);
            // 
            // button_calib_start
            // 
            this.button_calib_start.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_calib_start, "button_calib_start");
            this.button_calib_start.Name = "button_calib_start";
            this.button_calib_start.UseVisualStyleBackColor = false;
            this.button_calib_start.Click += new System.EventHandler(this.button_calib_start_Click);
            // 
            // panel_calib
            // 
            this.panel_calib.BackColor = System.Drawing.SystemColors.Window;
            this.panel_calib.Controls.Add(this.button_refresh);
            this.panel_calib.Controls.Add(this.label_calib_voltage);
            this.panel_calib.Controls.Add(this.button_calib_previous);
            this.panel_calib.Controls.Add(this.button_calib_next);
            this.panel_calib.Controls.Add(this.label_calib_measured_value);
            this.panel_calib.Controls.Add(this.textBox_calib_measured_value);
            resources.ApplyResources(this.panel_calib, "panel_calib");
            this.panel_calib.Name = "panel_calib";
            // 
            // button_refresh
            // 
            this.button_refresh.BackColor = System.Drawing.Color.Transparent;
            this.button_refresh.BackgroundImage = global::Easy_Power.Properties.Resources.icon_refresh_128;
            resources.ApplyResources(this.button_refresh, "button_refresh");
            this.button_refresh.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_refresh.Name = "button_refresh";
            this.button_refresh.UseVisualStyleBackColor = false;
            this.button_refresh.Click += new System.EventHandler(this.button_refresh_Click);
            // 
            // label_calib_voltage
            // 
            resources.ApplyResources(this.label_calib_voltage, "label_calib_voltage");
            this.label_calib_voltage.Name = "label_calib_voltage";
            // 
            // button_calib_previous
            // 
            this.button_calib_previous.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_calib_previous, "button_calib_previous");
            this.button_calib_previous.Name = "button_calib_previous";
            this.button_calib_previous.UseVisualStyleBackColor = false;
            this.button_calib_previous.Click += new System.EventHandler(this.button_calib_previous_Click);
            // 
            // button_calib_next
            // 
            this.button_calib_next.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_calib_next, "button_calib_next");
            this.button_calib_next.Name = "button_calib_next";
            this.button_calib_next.UseVisualStyleBackColor = false;
            this.button_calib_next.Click += new System.EventHandler(this.button_calib_next_Click);
            // 
            // label_calib_measured_value
            // 
            resources.ApplyResources(this.label_calib_measured_value, "label_calib_measured_value");
            this.label_calib_measured_value.Name = "label_calib_measured_value";
            // 
            // textBox_calib_measured_value
            // 
            this.textBox_calib_measured_value.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_measured_value, "textBox_calib_measured_value");
            this.textBox_calib_measured_value.Name = "textBox_calib_measured_value";
            this.textBox_calib_measured_value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_measured_value_KeyDown);
            this.textBox_calib_measured_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_measured_value_KeyPress);
            this.textBox_calib_measured_value.Leave += new System.EventHandler(this.textBox_calib_measured_value_Leave);
            // 
            // comboBox_calibration_index
            // 
            this.comboBox_calibration_index.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_calibration_index, "comboBox_calibration_index");
            this.comboBox_calibration_index.FormattingEnabled = true;
            this.comboBox_calibration_index.Items.AddRange(new object[] {
            resources.GetString("comboBox_calibration_index.Items"),
            resources.GetString("comboBox_calibration_index.Items1"),
            resources.GetString("comboBox_calibration_index.Items2"),
            resources.GetString("comboBox_calibration_index.Items3"),
            resources.GetString("comboBox_calibration_index.Items4"),
            resources.GetString("comboBox_calibration_index.Items5"),
            resources.GetString("comboBox_calibration_index.Items6")});
            this.comboBox_calibration_index.Name = "comboBox_calibration_index";
            this.comboBox_calibration_index.SelectedIndexChanged += new System.EventHandler(this.comboBox_calibration_index_SelectedIndexChanged);
            // 
            // comboBox_calibration_level
            // 
            this.comboBox_calibration_level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_calibration_level, "comboBox_calibration_level");
            this.comboBox_calibration_level.FormattingEnabled = true;
            this.comboBox_calibration_level.Items.AddRange(new object[] {
            resources.GetString("comboBox_calibration_level.Items"),
            resources.GetString("comboBox_calibration_level.Items1"),
            resources.GetString("comboBox_calibration_level.Items2"),
            resources.GetString("comboBox_calibration_level.Items3")});
            this.comboBox_calibration_level.Name = "comboBox_calibration_level";
            this.comboBox_calibration_level.SelectedIndexChanged += new System.EventHandler(this.comboBox_calibration_level_SelectedIndexChanged);
            // 
            // comboBox_disable_range_checking
            // 
            this.comboBox_disable_range_checking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_disable_range_checking, "comboBox_disable_range_checking");
            this.comboBox_disable_range_checking.FormattingEnabled = true;
            this.comboBox_disable_range_checking.Items.AddRange(new object[] {
            resources.GetString("comboBox_disable_range_checking.Items"),
            resources.GetString("comboBox_disable_range_checking.Items1")});
            this.comboBox_disable_range_checking.Name = "comboBox_disable_range_checking";
            this.comboBox_disable_range_checking.SelectedIndexChanged += new System.EventHandler(this.comboBox_disable_range_checking_SelectedIndexChanged);
            // 
            // label_calibration_index
            // 
            resources.ApplyResources(this.label_calibration_index, "label_calibration_index");
            this.label_calibration_index.Name = "label_calibration_index";
            // 
            // label_calibration_level
            // 
            resources.ApplyResources(this.label_calibration_level, "label_calibration_level");
            this.label_calibration_level.Name = "label_calibration_level";
            // 
            // label_calibration_count
            // 
            resources.ApplyResources(this.label_calibration_count, "label_calibration_count");
            this.label_calibration_count.Name = "label_calibration_count";
            // 
            // textBox_calibration_count
            // 
            this.textBox_calibration_count.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calibration_count, "textBox_calibration_count");
            this.textBox_calibration_count.Name = "textBox_calibration_count";
            this.textBox_calibration_count.ReadOnly = true;
            // 
            // label_calibration_date
            // 
            resources.ApplyResources(this.label_calibration_date, "label_calibration_date");
            this.label_calibration_date.Name = "label_calibration_date";
            // 
            // textBox_calibration_date
            // 
            this.textBox_calibration_date.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calibration_date, "textBox_calibration_date");
            this.textBox_calibration_date.Name = "textBox_calibration_date";
            this.textBox_calibration_date.ReadOnly = true;
            // 
            // label_disable_range_checking
            // 
            resources.ApplyResources(this.label_disable_range_checking, "label_disable_range_checking");
            this.label_disable_range_checking.Name = "label_disable_range_checking";
            // 
            // label_calibration_download
            // 
            resources.ApplyResources(this.label_calibration_download, "label_calibration_download");
            this.label_calibration_download.Name = "label_calibration_download";
            // 
            // button_calibration_download
            // 
            this.button_calibration_download.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_download.BackgroundImage = global::Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_calibration_download, "button_calibration_download");
            this.button_calibration_download.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_calibration_download.Name = "button_calibration_download";
            this.button_calibration_download.UseVisualStyleBackColor = false;
            this.button_calibration_download.Click += new System.EventHandler(this.button_calibration_download_Click);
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
            // saveFileDialog_service
            // 
            resources.ApplyResources(this.saveFileDialog_service, "saveFileDialog_service");
            // 
            // openFileDialog_service
            // 
            this.openFileDialog_service.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog_service, "openFileDialog_service");
            // 
            // openFileDialog_service_ini
            // 
            this.openFileDialog_service_ini.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog_service_ini, "openFileDialog_service_ini");
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel7.Controls.Add(this.label_V_ovp);
            this.panel7.Controls.Add(this.label_A_ocp);
            this.panel7.Controls.Add(this.label_W_opp);
            this.panel7.Controls.Add(this.textBox_OPP);
            this.panel7.Controls.Add(this.label_opp);
            this.panel7.Controls.Add(this.textBox_OCP);
            this.panel7.Controls.Add(this.label_ocp);
            this.panel7.Controls.Add(this.textBox_OVP);
            this.panel7.Controls.Add(this.label_ovp);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // label_V_ovp
            // 
            resources.ApplyResources(this.label_V_ovp, "label_V_ovp");
            this.label_V_ovp.Name = "label_V_ovp";
            // 
            // label_A_ocp
            // 
            resources.ApplyResources(this.label_A_ocp, "label_A_ocp");
            this.label_A_ocp.Name = "label_A_ocp";
            // 
            // label_W_opp
            // 
            resources.ApplyResources(this.label_W_opp, "label_W_opp");
            this.label_W_opp.Name = "label_W_opp";
            // 
            // textBox_OPP
            // 
            this.textBox_OPP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_OPP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OPP, "textBox_OPP");
            this.textBox_OPP.ForeColor = System.Drawing.Color.Black;
            this.textBox_OPP.Name = "textBox_OPP";
            this.textBox_OPP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OPP_KeyDown);
            this.textBox_OPP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OPP.Leave += new System.EventHandler(this.textBox_OPP_Leave);
            // 
            // label_opp
            // 
            resources.ApplyResources(this.label_opp, "label_opp");
            this.label_opp.BackColor = System.Drawing.Color.Transparent;
            this.label_opp.Name = "label_opp";
            // 
            // textBox_OCP
            // 
            this.textBox_OCP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_OCP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OCP, "textBox_OCP");
            this.textBox_OCP.ForeColor = System.Drawing.Color.Black;
            this.textBox_OCP.Name = "textBox_OCP";
            this.textBox_OCP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OCP_KeyDown);
            this.textBox_OCP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OCP.Leave += new System.EventHandler(this.textBox_OCP_Leave);
            // 
            // label_ocp
            // 
            resources.ApplyResources(this.label_ocp, "label_ocp");
            this.label_ocp.BackColor = System.Drawing.Color.Transparent;
            this.label_ocp.Name = "label_ocp";
            // 
            // textBox_OVP
            // 
            this.textBox_OVP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_OVP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OVP, "textBox_OVP");
            this.textBox_OVP.ForeColor = System.Drawing.Color.Black;
            this.textBox_OVP.Name = "textBox_OVP";
            this.textBox_OVP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OVP_KeyDown);
            this.textBox_OVP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OVP.Leave += new System.EventHandler(this.textBox_OVP_Leave);
            // 
            // label_ovp
            // 
            resources.ApplyResources(this.label_ovp, "label_ovp");
            this.label_ovp.BackColor = System.Drawing.Color.Transparent;
            this.label_ovp.Name = "label_ovp";
            // 
            // Service
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.pictureBox_on_green);
            this.Controls.Add(this.pictureBox_off_red);
            this.Controls.Add(this.button_OnOff);
            this.Controls.Add(this.panel_command);
            this.Controls.Add(this.button_remote);
            this.Controls.Add(this.panel_status);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel12);
            this.MaximizeBox = false;
            this.Name = "Service";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Service_FormClosing);
            this.Load += new System.EventHandler(this.Service_Load);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel_resistance.ResumeLayout(false);
            this.panel_resistance.PerformLayout();
            this.panel_power.ResumeLayout(false);
            this.panel_power.PerformLayout();
            this.panel_current.ResumeLayout(false);
            this.panel_current.PerformLayout();
            this.panel_voltage.ResumeLayout(false);
            this.panel_voltage.PerformLayout();
            this.panel_status.ResumeLayout(false);
            this.panel_status.PerformLayout();
            this.panel_command.ResumeLayout(false);
            this.tabControl_service.ResumeLayout(false);
            this.tabPage_data.ResumeLayout(false);
            this.tabPage_data.PerformLayout();
            this.tabPage_calibration_data.ResumeLayout(false);
            this.panel_power_select.ResumeLayout(false);
            this.panel_power_select.PerformLayout();
            this.panel_voltage_select_se.ResumeLayout(false);
            this.panel_voltage_select_se.PerformLayout();
            this.panel_voltage_select.ResumeLayout(false);
            this.panel_voltage_select.PerformLayout();
            this.panel_current_select.ResumeLayout(false);
            this.panel_current_select.PerformLayout();
            this.panel_voltage_monitor_se.ResumeLayout(false);
            this.panel_voltage_monitor_se.PerformLayout();
            this.panel_voltage_monitor.ResumeLayout(false);
            this.panel_voltage_monitor.PerformLayout();
            this.panel_current_monitor.ResumeLayout(false);
            this.panel_current_monitor.PerformLayout();
            this.tabPage_calibration.ResumeLayout(false);
            this.tabPage_calibration.PerformLayout();
            this.panel_calib.ResumeLayout(false);
            this.panel_calib.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_on_green)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_off_red)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);

        }


    }
}
