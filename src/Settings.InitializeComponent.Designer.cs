namespace Easy_Power
{
partial class Settings
{
	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
		        private void InitializeComponent()
{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            this.txtUserText = new System.Windows.Forms.TextBox();
            this.comboBox_OPD_adjust = new System.Windows.Forms.ComboBox();
            this.label_W_opd = new System.Windows.Forms.Label();
            this.textBox_OPD = new System.Windows.Forms.TextBox();
            this.label_OPD = new System.Windows.Forms.Label();
            this.comboBox_UCD_adjust = new System.Windows.Forms.ComboBox();
            this.label_A_ucd = new System.Windows.Forms.Label();
            this.textBox_UCD = new System.Windows.Forms.TextBox();
            this.label_UCD = new System.Windows.Forms.Label();
            this.comboBox_OCD_adjust = new System.Windows.Forms.ComboBox();
            this.label_A_ocd = new System.Windows.Forms.Label();
            this.textBox_OCD = new System.Windows.Forms.TextBox();
            this.label_OCD = new System.Windows.Forms.Label();
            this.comboBox_OVD_adjust = new System.Windows.Forms.ComboBox();
            this.label_V_ovd = new System.Windows.Forms.Label();
            this.textBox_OVD = new System.Windows.Forms.TextBox();
            this.label_OVD = new System.Windows.Forms.Label();
            this.comboBox_UVD_adjust = new System.Windows.Forms.ComboBox();
            this.label_V_uvd = new System.Windows.Forms.Label();
            this.textBox_UVD = new System.Windows.Forms.TextBox();
            this.label_UVD = new System.Windows.Forms.Label();
            this.label_detection = new System.Windows.Forms.Label();
            this.label_protection = new System.Windows.Forms.Label();
            this.label_V_ovp = new System.Windows.Forms.Label();
            this.textBox_OVP = new System.Windows.Forms.TextBox();
            this.label_OVP = new System.Windows.Forms.Label();
            this.textBox_OCP = new System.Windows.Forms.TextBox();
            this.label_A_ocp = new System.Windows.Forms.Label();
            this.label_OCP = new System.Windows.Forms.Label();
            this.label_W_opp = new System.Windows.Forms.Label();
            this.textBox_OPP = new System.Windows.Forms.TextBox();
            this.label_OPP = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Save = new System.Windows.Forms.Button();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.button_Refresh = new System.Windows.Forms.Button();
            this.labSpec = new System.Windows.Forms.Label();
            this.panel_device_info = new System.Windows.Forms.Panel();
            this.labDevice = new System.Windows.Forms.Label();
            this.TextBox_IP_Addr_04 = new System.Windows.Forms.TextBox();
            this.label_IP_Adder = new System.Windows.Forms.Label();
            this.TextBox_IP_Addr_01 = new System.Windows.Forms.TextBox();
            this.label_DHCP = new System.Windows.Forms.Label();
            this.TextBox_IP_Addr_03 = new System.Windows.Forms.TextBox();
            this.checkBox_DHCP_OnOff = new System.Windows.Forms.CheckBox();
            this.label_IP_Addr_dot1 = new System.Windows.Forms.Label();
            this.label_port = new System.Windows.Forms.Label();
            this.TextBox_IP_Addr_02 = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.label_IP_Addr_dot2 = new System.Windows.Forms.Label();
            this.label_gateway = new System.Windows.Forms.Label();
            this.label_IP_Addr_dot3 = new System.Windows.Forms.Label();
            this.TextBox_Gateway_03 = new System.Windows.Forms.TextBox();
            this.TextBox_Gateway_02 = new System.Windows.Forms.TextBox();
            this.label_Subnet_mask_dot3 = new System.Windows.Forms.Label();
            this.TextBox_Gateway_04 = new System.Windows.Forms.TextBox();
            this.TextBox_Subnet_Mask_01 = new System.Windows.Forms.TextBox();
            this.label_Gateway_Dot2 = new System.Windows.Forms.Label();
            this.label_Subnet_mask_dot1 = new System.Windows.Forms.Label();
            this.label_Gateway_Dot1 = new System.Windows.Forms.Label();
            this.label_Subnet_mask_dot2 = new System.Windows.Forms.Label();
            this.TextBox_Gateway_01 = new System.Windows.Forms.TextBox();
            this.TextBox_Subnet_Mask_04 = new System.Windows.Forms.TextBox();
            this.label_Gateway_Dot3 = new System.Windows.Forms.Label();
            this.TextBox_Subnet_Mask_02 = new System.Windows.Forms.TextBox();
            this.label_Subnet_mask = new System.Windows.Forms.Label();
            this.TextBox_Subnet_Mask_03 = new System.Windows.Forms.TextBox();
            this.label_ethernet = new System.Windows.Forms.Label();
            this.comboBox_MST_SLV_Addr = new System.Windows.Forms.ComboBox();
            this.comboBox_share_bus_mode = new System.Windows.Forms.ComboBox();
            this.label_master_slave_address = new System.Windows.Forms.Label();
            this.label_share_bus_mode = new System.Windows.Forms.Label();
            this.label_MST_SLV = new System.Windows.Forms.Label();
            this.label_other = new System.Windows.Forms.Label();
            this.label_Output_after_Pow_On = new System.Windows.Forms.Label();
            this.label_user_text = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Ethernet_interface = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBox_timeout_deactivate = new System.Windows.Forms.CheckBox();
            this.comboBox_connection_speed_port2 = new System.Windows.Forms.ComboBox();
            this.label_connect_speed_port_2 = new System.Windows.Forms.Label();
            this.comboBox_connection_speed_port1 = new System.Windows.Forms.ComboBox();
            this.label_connect_speed_port_1 = new System.Windows.Forms.Label();
            this.TextBox_connect_tmeout = new System.Windows.Forms.TextBox();
            this.label_connect_timeout = new System.Windows.Forms.Label();
            this.textBox_MAC = new System.Windows.Forms.TextBox();
            this.label_MAC_addr = new System.Windows.Forms.Label();
            this.textBox_domain_name = new System.Windows.Forms.TextBox();
            this.label_domain_name = new System.Windows.Forms.Label();
            this.textBox_hostname = new System.Windows.Forms.TextBox();
            this.label_hostname = new System.Windows.Forms.Label();
            this.label_DNS_Dot3 = new System.Windows.Forms.Label();
            this.label_DNS_Dot2 = new System.Windows.Forms.Label();
            this.textBox_DNS_Addr_02 = new System.Windows.Forms.TextBox();
            this.textBox_DNS_Addr_04 = new System.Windows.Forms.TextBox();
            this.label_DNS_Dot1 = new System.Windows.Forms.Label();
            this.textBox_DNS_Addr_01 = new System.Windows.Forms.TextBox();
            this.textBox_DNS_Addr_03 = new System.Windows.Forms.TextBox();
            this.label_DNS_address = new System.Windows.Forms.Label();
            this.Analog_interface = new System.Windows.Forms.TabPage();
            this.comboBox_Analog_Interface_pin_9_10 = new System.Windows.Forms.ComboBox();
            this.label_Analog_Interface_pin_9_10 = new System.Windows.Forms.Label();
            this.comboBox_Analog_Interface_pin15 = new System.Windows.Forms.ComboBox();
            this.label_Analog_Interface_pin15 = new System.Windows.Forms.Label();
            this.comboBox_Analog_Interface_pin14 = new System.Windows.Forms.ComboBox();
            this.label_Analog_Interface_pin14 = new System.Windows.Forms.Label();
            this.comboBox_Analog_Interface_pin6 = new System.Windows.Forms.ComboBox();
            this.label_Analog_Interface_pin6 = new System.Windows.Forms.Label();
            this.label_Analog = new System.Windows.Forms.Label();
            this.comboBox_Analog_Interface_Rem_action = new System.Windows.Forms.ComboBox();
            this.label_Analog_Interface_Rem_action = new System.Windows.Forms.Label();
            this.comboBox_Analog_Interface_Rem = new System.Windows.Forms.ComboBox();
            this.label_Analog_Interface_range_rem = new System.Windows.Forms.Label();
            this.comboBox_Analog_Interface = new System.Windows.Forms.ComboBox();
            this.label_Analog_Interface_range = new System.Windows.Forms.Label();
            this.Master_Slave = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_bus_bias = new System.Windows.Forms.Label();
            this.comboBox_bus_bias = new System.Windows.Forms.ComboBox();
            this.label_bus_termination = new System.Windows.Forms.Label();
            this.comboBox_bus_termination = new System.Windows.Forms.ComboBox();
            this.panel_master_status = new System.Windows.Forms.Panel();
            this.textBox_slave_detected = new System.Windows.Forms.TextBox();
            this.button_init = new System.Windows.Forms.Button();
            this.label_nom_power = new System.Windows.Forms.Label();
            this.label_nom_current = new System.Windows.Forms.Label();
            this.label_nom_voltage = new System.Windows.Forms.Label();
            this.label_slave_num = new System.Windows.Forms.Label();
            this.label_master_init_state = new System.Windows.Forms.Label();
            this.label_nominal_power = new System.Windows.Forms.Label();
            this.label_nominal_current = new System.Windows.Forms.Label();
            this.label_nominal_voltage = new System.Windows.Forms.Label();
            this.label_system_nominal = new System.Windows.Forms.Label();
            this.label_detected_slaves = new System.Windows.Forms.Label();
            this.label_slave_number = new System.Windows.Forms.Label();
            this.label_init_state = new System.Windows.Forms.Label();
            this.comboBox_master_slave_onoff = new System.Windows.Forms.ComboBox();
            this.label_master_slave_mode = new System.Windows.Forms.Label();
            this.Protection = new System.Windows.Forms.TabPage();
            this.label_V_ovp_right = new System.Windows.Forms.Label();
            this.textBox_OVP_right = new System.Windows.Forms.TextBox();
            this.label_A_ocp_right = new System.Windows.Forms.Label();
            this.textBox_OCP_right = new System.Windows.Forms.TextBox();
            this.label_W_opp_sink = new System.Windows.Forms.Label();
            this.label_OPP_sink = new System.Windows.Forms.Label();
            this.textBox_OPP_sink = new System.Windows.Forms.TextBox();
            this.label_A_ocp_sink = new System.Windows.Forms.Label();
            this.label_OCP_sink = new System.Windows.Forms.Label();
            this.textBox_OCP_sink = new System.Windows.Forms.TextBox();
            this.Detection = new System.Windows.Forms.TabPage();
            this.comboBox_OPD_adjust_sink = new System.Windows.Forms.ComboBox();
            this.label_W_opd_sink = new System.Windows.Forms.Label();
            this.textBox_OPD_sink = new System.Windows.Forms.TextBox();
            this.label_OPD_sink = new System.Windows.Forms.Label();
            this.comboBox_OCD_adjust_sink = new System.Windows.Forms.ComboBox();
            this.label_A_ocd_sink = new System.Windows.Forms.Label();
            this.textBox_OCD_sink = new System.Windows.Forms.TextBox();
            this.label_OCD_sink = new System.Windows.Forms.Label();
            this.comboBox_UCD_adjust_sink = new System.Windows.Forms.ComboBox();
            this.label_A_ucd_sink = new System.Windows.Forms.Label();
            this.textBox_UCD_sink = new System.Windows.Forms.TextBox();
            this.label_UCD_sink = new System.Windows.Forms.Label();
            this.Communication = new System.Windows.Forms.TabPage();
            this.checkBox_interface_monitor_activation = new System.Windows.Forms.CheckBox();
            this.label_interface_monitor_activation = new System.Windows.Forms.Label();
            this.textBox_interface_monitor_timeout = new System.Windows.Forms.TextBox();
            this.label_interface_monitor_timeout = new System.Windows.Forms.Label();
            this.comboBox_modbus_compliance = new System.Windows.Forms.ComboBox();
            this.textBox_connection_timeout_ms = new System.Windows.Forms.TextBox();
            this.label_connect_timeout_ms = new System.Windows.Forms.Label();
            this.label_modbus_compliance = new System.Windows.Forms.Label();
            this.label_communication = new System.Windows.Forms.Label();
            this.Limits = new System.Windows.Forms.TabPage();
            this.button_reset_limit = new System.Windows.Forms.Button();
            this.label_A_imax_right = new System.Windows.Forms.Label();
            this.textBox_Imax_right = new System.Windows.Forms.TextBox();
            this.label_V_umax_right = new System.Windows.Forms.Label();
            this.textBox_Umax_right = new System.Windows.Forms.TextBox();
            this.label_O_Rmax_sink = new System.Windows.Forms.Label();
            this.textBox_Rmax_sink = new System.Windows.Forms.TextBox();
            this.label_Rmax_sink = new System.Windows.Forms.Label();
            this.label_W_Pmax_sink = new System.Windows.Forms.Label();
            this.textBox_Pmax_sink = new System.Windows.Forms.TextBox();
            this.label_Pmax_sink = new System.Windows.Forms.Label();
            this.label_A_Imax_sink = new System.Windows.Forms.Label();
            this.textBox_Imax_sink = new System.Windows.Forms.TextBox();
            this.label_Imax_sink = new System.Windows.Forms.Label();
            this.label_A_Imin_sink = new System.Windows.Forms.Label();
            this.textBox_Imin_sink = new System.Windows.Forms.TextBox();
            this.label_Imin_sink = new System.Windows.Forms.Label();
            this.label_O_rmax = new System.Windows.Forms.Label();
            this.textBox_Rmax = new System.Windows.Forms.TextBox();
            this.label_Rmax = new System.Windows.Forms.Label();
            this.label_W_pmax = new System.Windows.Forms.Label();
            this.textBox_Pmax = new System.Windows.Forms.TextBox();
            this.label_Pmax = new System.Windows.Forms.Label();
            this.label_A_imax = new System.Windows.Forms.Label();
            this.textBox_Imax = new System.Windows.Forms.TextBox();
            this.label_Imax = new System.Windows.Forms.Label();
            this.label_A_imin = new System.Windows.Forms.Label();
            this.textBox_Imin = new System.Windows.Forms.TextBox();
            this.label_Imin = new System.Windows.Forms.Label();
            this.label_V_umax = new System.Windows.Forms.Label();
            this.textBox_Umax = new System.Windows.Forms.TextBox();
            this.label_Umax = new System.Windows.Forms.Label();
            this.label_V_umin = new System.Windows.Forms.Label();
            this.textBox_Umin = new System.Windows.Forms.TextBox();
            this.label_Umin = new System.Windows.Forms.Label();
            this.label_limits = new System.Windows.Forms.Label();
            this.Other = new System.Windows.Forms.TabPage();
            this.button_profile_load = new System.Windows.Forms.Button();
            this.button_profile_save = new System.Windows.Forms.Button();
            this.label_profile = new System.Windows.Forms.Label();
            this.comboBox_controller_speed = new System.Windows.Forms.ComboBox();
            this.label_controller_speed = new System.Windows.Forms.Label();
            this.comboBox_semi_f47 = new System.Windows.Forms.ComboBox();
            this.label_semi_f47 = new System.Windows.Forms.Label();
            this.checkBox_enable_tracking = new System.Windows.Forms.CheckBox();
            this.label_enable_tracking = new System.Windows.Forms.Label();
            this.label_reset_default = new System.Windows.Forms.Label();
            this.button_reset_default = new System.Windows.Forms.Button();
            this.comboBox_Output_after_OT_alarm = new System.Windows.Forms.ComboBox();
            this.label_Output_after_OT_alarm = new System.Windows.Forms.Label();
            this.comboBox_Output_after_remote = new System.Windows.Forms.ComboBox();
            this.label_Output_after_remote = new System.Windows.Forms.Label();
            this.comboBox_voltage_controller = new System.Windows.Forms.ComboBox();
            this.label_voltage_controller = new System.Windows.Forms.Label();
            this.comboBox_Output_after_Pow_On = new System.Windows.Forms.ComboBox();
            this.comboBox_operation_mode = new System.Windows.Forms.ComboBox();
            this.label_enable_r_mode = new System.Windows.Forms.Label();
            this.comboBox_Output_after_PF_alarm = new System.Windows.Forms.ComboBox();
            this.label_Output_after_PF_alarm = new System.Windows.Forms.Label();
            this.CAN_interface = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox_can_timing = new System.Windows.Forms.GroupBox();
            this.textBox_can_cyclic_read_time_set_sink = new System.Windows.Forms.TextBox();
            this.label_can_cyclic_read_time_set_sink = new System.Windows.Forms.Label();
            this.textBox_can_cyclic_read_time_limit3_sink = new System.Windows.Forms.TextBox();
            this.label_can_cyclic_read_time_limit3_sink = new System.Windows.Forms.Label();
            this.label_can_cyclic_read_time_actual = new System.Windows.Forms.Label();
            this.label_can_cyclic_read_time_status = new System.Windows.Forms.Label();
            this.textBox_can_cyclic_read_time_status = new System.Windows.Forms.TextBox();
            this.textBox_can_cyclic_read_time_set = new System.Windows.Forms.TextBox();
            this.textBox_can_cyclic_read_time_actual = new System.Windows.Forms.TextBox();
            this.label_can_cyclic_read_time_set = new System.Windows.Forms.Label();
            this.textBox_can_cyclic_read_time_limit1 = new System.Windows.Forms.TextBox();
            this.label_can_cyclic_read_time_limit2 = new System.Windows.Forms.Label();
            this.label_can_cyclic_read_time_limit1 = new System.Windows.Forms.Label();
            this.textBox_can_cyclic_read_time_limit2 = new System.Windows.Forms.TextBox();
            this.groupBox_can_id = new System.Windows.Forms.GroupBox();
            this.btn_format_can_cyclic_read = new System.Windows.Forms.Button();
            this.btn_format_can_cyclic_send = new System.Windows.Forms.Button();
            this.btn_format_can_base_id = new System.Windows.Forms.Button();
            this.btn_format_can_broadcast_id = new System.Windows.Forms.Button();
            this.textBox_can_base_id = new System.Windows.Forms.TextBox();
            this.label_can_cyclic_read_id = new System.Windows.Forms.Label();
            this.textBox_can_cyclic_read = new System.Windows.Forms.TextBox();
            this.textBox_can_cyclic_send = new System.Windows.Forms.TextBox();
            this.label_can_cyclic_send_id = new System.Windows.Forms.Label();
            this.label_can_broadcast_id = new System.Windows.Forms.Label();
            this.textBox_can_broadcast_id = new System.Windows.Forms.TextBox();
            this.label_can_base_id = new System.Windows.Forms.Label();
            this.groupBox_can_communication = new System.Windows.Forms.GroupBox();
            this.comboBox_can_data_len = new System.Windows.Forms.ComboBox();
            this.comboBox_can_baudrate = new System.Windows.Forms.ComboBox();
            this.label_can_baudrate = new System.Windows.Forms.Label();
            this.label_can_data_len = new System.Windows.Forms.Label();
            this.comboBox_can_termination = new System.Windows.Forms.ComboBox();
            this.label_can_termination = new System.Windows.Forms.Label();
            this.comboBox_can_id_format = new System.Windows.Forms.ComboBox();
            this.label_can_id_format = new System.Windows.Forms.Label();
            this.label_CAN_interface = new System.Windows.Forms.Label();
            this.RS232_interface = new System.Windows.Forms.TabPage();
            this.label_rs232_interface = new System.Windows.Forms.Label();
            this.comboBox_rs232_baudrate = new System.Windows.Forms.ComboBox();
            this.label_rs232_baudrate = new System.Windows.Forms.Label();
            this.Profinet_interface = new System.Windows.Forms.TabPage();
            this.textBox_profinet_station_name = new System.Windows.Forms.TextBox();
            this.label_profinet_interface = new System.Windows.Forms.Label();
            this.label_profinet_install_date = new System.Windows.Forms.Label();
            this.label_profinet_function = new System.Windows.Forms.Label();
            this.textBox_profinet_function_tag = new System.Windows.Forms.TextBox();
            this.textBox_profinet_description = new System.Windows.Forms.TextBox();
            this.label_profinet_description = new System.Windows.Forms.Label();
            this.labellabel_profinet_station_name = new System.Windows.Forms.Label();
            this.label_profinet_location = new System.Windows.Forms.Label();
            this.textBox_profinet_installation_date = new System.Windows.Forms.TextBox();
            this.textBox_profinet_location_tag = new System.Windows.Forms.TextBox();
            this.GPIB_interface = new System.Windows.Forms.TabPage();
            this.textBox_gpib_address = new System.Windows.Forms.TextBox();
            this.label_gpib_interface = new System.Windows.Forms.Label();
            this.label_gpib_address = new System.Windows.Forms.Label();
            this.CANopen_interface = new System.Windows.Forms.TabPage();
            this.textBox_canopen_slave_address = new System.Windows.Forms.TextBox();
            this.label_canopen_node_address = new System.Windows.Forms.Label();
            this.label_canopen_interface = new System.Windows.Forms.Label();
            this.comboBox_canopen_baudrate = new System.Windows.Forms.ComboBox();
            this.label_canopen_baudrate = new System.Windows.Forms.Label();
            this.Profibus_interface = new System.Windows.Forms.TabPage();
            this.textBox_profibus_slave_address = new System.Windows.Forms.TextBox();
            this.label_profibus_slave_address = new System.Windows.Forms.Label();
            this.textBox_profibus_id_number = new System.Windows.Forms.TextBox();
            this.label_profibus_id_number = new System.Windows.Forms.Label();
            this.label_profibus_interface = new System.Windows.Forms.Label();
            this.label_profibus_install_date = new System.Windows.Forms.Label();
            this.label_profibus_function = new System.Windows.Forms.Label();
            this.textBox_profibus_function_tag = new System.Windows.Forms.TextBox();
            this.textBox_profibus_description = new System.Windows.Forms.TextBox();
            this.label_profibus_description = new System.Windows.Forms.Label();
            this.label_profibus_location = new System.Windows.Forms.Label();
            this.textBox_profibus_installation_date = new System.Windows.Forms.TextBox();
            this.textBox_profibus_location_tag = new System.Windows.Forms.TextBox();
            this.Internal_ethernet_interface = new System.Windows.Forms.TabPage();
            this.checkBox_timeout_deactivate_internal = new System.Windows.Forms.CheckBox();
            this.TextBox_IP_Addr_01_internal = new System.Windows.Forms.TextBox();
            this.label_ethernet_internal = new System.Windows.Forms.Label();
            this.label_IP_Adder_internal = new System.Windows.Forms.Label();
            this.label_Subnet_mask_internal = new System.Windows.Forms.Label();
            this.TextBox_connect_tmeout_internal = new System.Windows.Forms.TextBox();
            this.label_gateway_internal = new System.Windows.Forms.Label();
            this.label_connect_timeout_internal = new System.Windows.Forms.Label();
            this.TextBox_IP_Addr_03_internal = new System.Windows.Forms.TextBox();
            this.label_port_internal = new System.Windows.Forms.Label();
            this.label_IP_Addr_dot1_internal = new System.Windows.Forms.Label();
            this.textBox_port_internal = new System.Windows.Forms.TextBox();
            this.TextBox_IP_Addr_04_internal = new System.Windows.Forms.TextBox();
            this.checkBox_DHCP_OnOff_internal = new System.Windows.Forms.CheckBox();
            this.TextBox_IP_Addr_02_internal = new System.Windows.Forms.TextBox();
            this.label_DHCP_internal = new System.Windows.Forms.Label();
            this.label_IP_Addr_dot2_internal = new System.Windows.Forms.Label();
            this.textBox_MAC_internal = new System.Windows.Forms.TextBox();
            this.label_IP_Addr_dot3_internal = new System.Windows.Forms.Label();
            this.label_MAC_addr_internal = new System.Windows.Forms.Label();
            this.TextBox_Gateway_03_internal = new System.Windows.Forms.TextBox();
            this.textBox_domain_name_internal = new System.Windows.Forms.TextBox();
            this.TextBox_Gateway_02_internal = new System.Windows.Forms.TextBox();
            this.label_domain_name_internal = new System.Windows.Forms.Label();
            this.label_Subnet_mask_dot3_internal = new System.Windows.Forms.Label();
            this.textBox_hostname_internal = new System.Windows.Forms.TextBox();
            this.TextBox_Gateway_04_internal = new System.Windows.Forms.TextBox();
            this.label_hostname_internal = new System.Windows.Forms.Label();
            this.label_Gateway_Dot2_internal = new System.Windows.Forms.Label();
            this.label_DNS_Dot3_internal = new System.Windows.Forms.Label();
            this.label_Subnet_mask_dot1_internal = new System.Windows.Forms.Label();
            this.label_DNS_Dot2_internal = new System.Windows.Forms.Label();
            this.label_Gateway_Dot1_internal = new System.Windows.Forms.Label();
            this.textBox_DNS_Addr_02_internal = new System.Windows.Forms.TextBox();
            this.label_Subnet_mask_dot2_internal = new System.Windows.Forms.Label();
            this.textBox_DNS_Addr_04_internal = new System.Windows.Forms.TextBox();
            this.TextBox_Gateway_01_internal = new System.Windows.Forms.TextBox();
            this.label_DNS_Dot1_internal = new System.Windows.Forms.Label();
            this.TextBox_Subnet_Mask_04_internal = new System.Windows.Forms.TextBox();
            this.textBox_DNS_Addr_01_internal = new System.Windows.Forms.TextBox();
            this.label_Gateway_Dot3_internal = new System.Windows.Forms.Label();
            this.textBox_DNS_Addr_03_internal = new System.Windows.Forms.TextBox();
            this.TextBox_Subnet_Mask_02_internal = new System.Windows.Forms.TextBox();
            this.label_DNS_address_internal = new System.Windows.Forms.Label();
            this.TextBox_Subnet_Mask_03_internal = new System.Windows.Forms.TextBox();
            this.TextBox_Subnet_Mask_01_internal = new System.Windows.Forms.TextBox();
            this.openFileDialog_profile = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_profile = new System.Windows.Forms.SaveFileDialog();
            this.panel_buttons.SuspendLayout();
            this.panel_device_info.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.Ethernet_interface.SuspendLayout();
            this.panel3.SuspendLayout();
            this.Analog_interface.SuspendLayout();
            this.Master_Slave.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_master_status.SuspendLayout();
            this.Protection.SuspendLayout();
            this.Detection.SuspendLayout();
            this.Communication.SuspendLayout();
            this.Limits.SuspendLayout();
            this.Other.SuspendLayout();
            this.CAN_interface.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox_can_timing.SuspendLayout();
            this.groupBox_can_id.SuspendLayout();
            this.groupBox_can_communication.SuspendLayout();
            this.RS232_interface.SuspendLayout();
            this.Profinet_interface.SuspendLayout();
            this.GPIB_interface.SuspendLayout();
            this.CANopen_interface.SuspendLayout();
            this.Profibus_interface.SuspendLayout();
            this.Internal_ethernet_interface.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtUserText
            // 
            resources.ApplyResources(this.txtUserText, "txtUserText");
            this.txtUserText.Name = "txtUserText";
            // 
            // comboBox_OPD_adjust
            // 
            this.comboBox_OPD_adjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_OPD_adjust, "comboBox_OPD_adjust");
            this.comboBox_OPD_adjust.FormattingEnabled = true;
            this.comboBox_OPD_adjust.Items.AddRange(new object[] {
            resources.GetString("comboBox_OPD_adjust.Items"),
            resources.GetString("comboBox_OPD_adjust.Items1"),
            resources.GetString("comboBox_OPD_adjust.Items2"),
            resources.GetString("comboBox_OPD_adjust.Items3")});
            this.comboBox_OPD_adjust.Name = "comboBox_OPD_adjust";
            // 
            // label_W_opd
            // 
            resources.ApplyResources(this.label_W_opd, "label_W_opd");
            this.label_W_opd.Name = "label_W_opd";
            // 
            // textBox_OPD
            // 
            resources.ApplyResources(this.textBox_OPD, "textBox_OPD");
            this.textBox_OPD.Name = "textBox_OPD";
            this.textBox_OPD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OPD_KeyDown);
            this.textBox_OPD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_UVD_KeyPress);
            this.textBox_OPD.Leave += new System.EventHandler(this.textBox_OPD_Leave);
            // 
            // label_OPD
            // 
            resources.ApplyResources(this.label_OPD, "label_OPD");
            this.label_OPD.Name = "label_OPD";
            this.label_OPD.MouseHover += new System.EventHandler(this.label_OPD_MouseHover);
            // 
            // comboBox_UCD_adjust
            // 
            this.comboBox_UCD_adjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_UCD_adjust, "comboBox_UCD_adjust");
            this.comboBox_UCD_adjust.FormattingEnabled = true;
            this.comboBox_UCD_adjust.Items.AddRange(new object[] {
            resources.GetString("comboBox_UCD_adjust.Items"),
            resources.GetString("comboBox_UCD_adjust.Items1"),
            resources.GetString("comboBox_UCD_adjust.Items2"),
            resources.GetString("comboBox_UCD_adjust.Items3")});
            this.comboBox_UCD_adjust.Name = "comboBox_UCD_adjust";
            // 
            // label_A_ucd
            // 
            resources.ApplyResources(this.label_A_ucd, "label_A_ucd");
            this.label_A_ucd.Name = "label_A_ucd";
            // 
            // textBox_UCD
            // 
            resources.ApplyResources(this.textBox_UCD, "textBox_UCD");
            this.textBox_UCD.Name = "textBox_UCD";
            this.textBox_UCD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_UCD_KeyDown);
            this.textBox_UCD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_UVD_KeyPress);
            this.textBox_UCD.Leave += new System.EventHandler(this.textBox_UCD_Leave);
            // 
            // label_UCD
            // 
            resources.ApplyResources(this.label_UCD, "label_UCD");
            this.label_UCD.Name = "label_UCD";
            this.label_UCD.MouseHover += new System.EventHandler(this.label_UCD_MouseHover);
            // 
            // comboBox_OCD_adjust
            // 
            this.comboBox_OCD_adjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_OCD_adjust, "comboBox_OCD_adjust");
            this.comboBox_OCD_adjust.FormattingEnabled = true;
            this.comboBox_OCD_adjust.Items.AddRange(new object[] {
            resources.GetString("comboBox_OCD_adjust.Items"),
            resources.GetString("comboBox_OCD_adjust.Items1"),
            resources.GetString("comboBox_OCD_adjust.Items2"),
            resources.GetString("comboBox_OCD_adjust.Items3")});
            this.comboBox_OCD_adjust.Name = "comboBox_OCD_adjust";
            // 
            // label_A_ocd
            // 
            resources.ApplyResources(this.label_A_ocd, "label_A_ocd");
            this.label_A_ocd.Name = "label_A_ocd";
            // 
            // textBox_OCD
            // 
            resources.ApplyResources(this.textBox_OCD, "textBox_OCD");
            this.textBox_OCD.Name = "textBox_OCD";
            this.textBox_OCD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OCD_KeyDown);
            this.textBox_OCD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_UVD_KeyPress);
            this.textBox_OCD.Leave += new System.EventHandler(this.textBox_OCD_Leave);
            // 
            // label_OCD
            // 
            resources.ApplyResources(this.label_OCD, "label_OCD");
            this.label_OCD.Name = "label_OCD";
            this.label_OCD.MouseHover += new System.EventHandler(this.label_OCD_MouseHover);
            // 
            // comboBox_OVD_adjust
            // 
            this.comboBox_OVD_adjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_OVD_adjust, "comboBox_OVD_adjust");
            this.comboBox_OVD_adjust.FormattingEnabled = true;
            this.comboBox_OVD_adjust.Items.AddRange(new object[] {
            resources.GetString("comboBox_OVD_adjust.Items"),
            resources.GetString("comboBox_OVD_adjust.Items1"),
            resources.GetString("comboBox_OVD_adjust.Items2"),
            resources.GetString("comboBox_OVD_adjust.Items3")});
            this.comboBox_OVD_adjust.Name = "comboBox_OVD_adjust";
            // 
            // label_V_ovd
            // 
            resources.ApplyResources(this.label_V_ovd, "label_V_ovd");
            this.label_V_ovd.Name = "label_V_ovd";
            // 
            // textBox_OVD
            // 
            resources.ApplyResources(this.textBox_OVD, "textBox_OVD");
            this.textBox_OVD.Name = "textBox_OVD";
            this.textBox_OVD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OVD_KeyDown);
            this.textBox_OVD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_UVD_KeyPress);
            this.textBox_OVD.Leave += new System.EventHandler(this.textBox_OVD_Leave);
            // 
            // label_OVD
            // 
            resources.ApplyResources(this.label_OVD, "label_OVD");
            this.label_OVD.Name = "label_OVD";
            this.label_OVD.MouseHover += new System.EventHandler(this.label_OVD_MouseHover);
            // 
            // comboBox_UVD_adjust
            // 
            this.comboBox_UVD_adjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_UVD_adjust, "comboBox_UVD_adjust");
            this.comboBox_UVD_adjust.FormattingEnabled = true;
            this.comboBox_UVD_adjust.Items.AddRange(new object[] {
            resources.GetString("comboBox_UVD_adjust.Items"),
            resources.GetString("comboBox_UVD_adjust.Items1"),
            resources.GetString("comboBox_UVD_adjust.Items2"),
            resources.GetString("comboBox_UVD_adjust.Items3")});
            this.comboBox_UVD_adjust.Name = "comboBox_UVD_adjust";
            // 
            // label_V_uvd
            // 
            resources.ApplyResources(this.label_V_uvd, "label_V_uvd");
            this.label_V_uvd.Name = "label_V_uvd";
            // 
            // textBox_UVD
            // 
            resources.ApplyResources(this.textBox_UVD, "textBox_UVD");
            this.textBox_UVD.Name = "textBox_UVD";
            this.textBox_UVD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_UVD_KeyDown);
            this.textBox_UVD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_UVD_KeyPress);
            this.textBox_UVD.Leave += new System.EventHandler(this.textBox_UVD_Leave);
            // 
            // label_UVD
            // 
            resources.ApplyResources(this.label_UVD, "label_UVD");
            this.label_UVD.Name = "label_UVD";
            this.label_UVD.MouseHover += new System.EventHandler(this.label_UVD_MouseHover);
            // 
            // label_detection
            // 
            resources.ApplyResources(this.label_detection, "label_detection");
            this.label_detection.ForeColor = System.Drawing.Color.Black;
            this.label_detection.Name = "label_detection";
            // 
            // label_protection
            // 
            resources.ApplyResources(this.label_protection, "label_protection");
            this.label_protection.ForeColor = System.Drawing.Color.Black;
            this.label_protection.Name = "label_protection";
            // 
            // label_V_ovp
            // 
            resources.ApplyResources(this.label_V_ovp, "label_V_ovp");
            this.label_V_ovp.Name = "label_V_ovp";
            // 
            // textBox_OVP
            // 
            this.textBox_OVP.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBox_OVP, "textBox_OVP");
            this.textBox_OVP.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_OVP.Name = "textBox_OVP";
            this.textBox_OVP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OVP_KeyDown);
            this.textBox_OVP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OVP.Leave += new System.EventHandler(this.textBox_OVP_Leave);
            // 
            // label_OVP
            // 
            resources.ApplyResources(this.label_OVP, "label_OVP");
            this.label_OVP.Name = "label_OVP";
            this.label_OVP.MouseHover += new System.EventHandler(this.label_OVP_MouseHover);
            // 
            // textBox_OCP
            // 
            resources.ApplyResources(this.textBox_OCP, "textBox_OCP");
            this.textBox_OCP.Name = "textBox_OCP";
            this.textBox_OCP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OCP_KeyDown);
            this.textBox_OCP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OCP.Leave += new System.EventHandler(this.textBox_OCP_Leave);
            // 
            // label_A_ocp
            // 
            resources.ApplyResources(this.label_A_ocp, "label_A_ocp");
            this.label_A_ocp.Name = "label_A_ocp";
            // 
            // label_OCP
            // 
            resources.ApplyResources(this.label_OCP, "label_OCP");
            this.label_OCP.Name = "label_OCP";
            this.label_OCP.MouseHover += new System.EventHandler(this.label_OCP_MouseHover);
            // 
            // label_W_opp
            // 
            resources.ApplyResources(this.label_W_opp, "label_W_opp");
            this.label_W_opp.Name = "label_W_opp";
            // 
            // textBox_OPP
            // 
            resources.ApplyResources(this.textBox_OPP, "textBox_OPP");
            this.textBox_OPP.Name = "textBox_OPP";
            this.textBox_OPP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OPP_KeyDown);
            this.textBox_OPP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OPP.Leave += new System.EventHandler(this.textBox_OPP_Leave);
            // 
            // label_OPP
            // 
            resources.ApplyResources(this.label_OPP, "label_OPP");
            this.label_OPP.Name = "label_OPP";
            this.label_OPP.MouseHover += new System.EventHandler(this.label_OPP_MouseHover);
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_Save
            // 
            this.button_Save.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_Save, "button_Save");
            this.button_Save.Name = "button_Save";
            this.button_Save.UseVisualStyleBackColor = false;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // panel_buttons
            // 
            this.panel_buttons.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_buttons.Controls.Add(this.button_Cancel);
            this.panel_buttons.Controls.Add(this.button_Save);
            this.panel_buttons.Controls.Add(this.button_Refresh);
            resources.ApplyResources(this.panel_buttons, "panel_buttons");
            this.panel_buttons.Name = "panel_buttons";
            // 
            // button_Refresh
            // 
            this.button_Refresh.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_Refresh, "button_Refresh");
            this.button_Refresh.Name = "button_Refresh";
            this.button_Refresh.UseVisualStyleBackColor = false;
            this.button_Refresh.Click += new System.EventHandler(this.button_Refresh_Click);
            // 
            // labSpec
            // 
            resources.ApplyResources(this.labSpec, "labSpec");
            this.labSpec.Name = "labSpec";
            // 
            // panel_device_info
            // 
            this.panel_device_info.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_device_info.Controls.Add(this.labSpec);
            this.panel_device_info.Controls.Add(this.labDevice);
            resources.ApplyResources(this.panel_device_info, "panel_device_info");
            this.panel_device_info.Name = "panel_device_info";
            // 
            // labDevice
            // 
            resources.ApplyResources(this.labDevice, "labDevice");
            this.labDevice.Name = "labDevice";
            // 
            // TextBox_IP_Addr_04
            // 
            this.TextBox_IP_Addr_04.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_IP_Addr_04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_IP_Addr_04, "TextBox_IP_Addr_04");
            this.TextBox_IP_Addr_04.Name = "TextBox_IP_Addr_04";
            this.TextBox_IP_Addr_04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_IP_Addr_01_KeyPress);
            // 
            // label_IP_Adder
            // 
            resources.ApplyResources(this.label_IP_Adder, "label_IP_Adder");
            this.label_IP_Adder.Name = "label_IP_Adder";
            // 
            // TextBox_IP_Addr_01
            // 
            this.TextBox_IP_Addr_01.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_IP_Addr_01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_IP_Addr_01, "TextBox_IP_Addr_01");
            this.TextBox_IP_Addr_01.Name = "TextBox_IP_Addr_01";
            this.TextBox_IP_Addr_01.TextChanged += new System.EventHandler(this.TextBox_IP_Addr_01_TextChanged);
            this.TextBox_IP_Addr_01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_IP_Addr_01_KeyPress);
            // 
            // label_DHCP
            // 
            resources.ApplyResources(this.label_DHCP, "label_DHCP");
            this.label_DHCP.Name = "label_DHCP";
            // 
            // TextBox_IP_Addr_03
            // 
            this.TextBox_IP_Addr_03.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_IP_Addr_03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_IP_Addr_03, "TextBox_IP_Addr_03");
            this.TextBox_IP_Addr_03.Name = "TextBox_IP_Addr_03";
            this.TextBox_IP_Addr_03.TextChanged += new System.EventHandler(this.TextBox_IP_Addr_03_TextChanged);
            this.TextBox_IP_Addr_03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_IP_Addr_01_KeyPress);
            // 
            // checkBox_DHCP_OnOff
            // 
            resources.ApplyResources(this.checkBox_DHCP_OnOff, "checkBox_DHCP_OnOff");
            this.checkBox_DHCP_OnOff.Name = "checkBox_DHCP_OnOff";
            this.checkBox_DHCP_OnOff.UseVisualStyleBackColor = true;
            this.checkBox_DHCP_OnOff.CheckedChanged += new System.EventHandler(this.checkBox_DHCP_OnOff_CheckedChanged);
            // 
            // label_IP_Addr_dot1
            // 
            resources.ApplyResources(this.label_IP_Addr_dot1, "label_IP_Addr_dot1");
            this.label_IP_Addr_dot1.Name = "label_IP_Addr_dot1";
            // 
            // label_port
            // 
            resources.ApplyResources(this.label_port, "label_port");
            this.label_port.Name = "label_port";
            // 
            // TextBox_IP_Addr_02
            // 
            this.TextBox_IP_Addr_02.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_IP_Addr_02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_IP_Addr_02, "TextBox_IP_Addr_02");
            this.TextBox_IP_Addr_02.Name = "TextBox_IP_Addr_02";
            this.TextBox_IP_Addr_02.TextChanged += new System.EventHandler(this.TextBox_IP_Addr_02_TextChanged);
            this.TextBox_IP_Addr_02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_IP_Addr_01_KeyPress);
            // 
            // txtPort
            // 
            this.txtPort.BackColor = System.Drawing.SystemColors.Window;
            this.txtPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtPort, "txtPort");
            this.txtPort.Name = "txtPort";
            this.txtPort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPort_KeyDown);
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            this.txtPort.Leave += new System.EventHandler(this.txtPort_Leave);
            // 
            // label_IP_Addr_dot2
            // 
            resources.ApplyResources(this.label_IP_Addr_dot2, "label_IP_Addr_dot2");
            this.label_IP_Addr_dot2.Name = "label_IP_Addr_dot2";
            // 
            // label_gateway
            // 
            resources.ApplyResources(this.label_gateway, "label_gateway");
            this.label_gateway.Name = "label_gateway";
            // 
            // label_IP_Addr_dot3
            // 
            resources.ApplyResources(this.label_IP_Addr_dot3, "label_IP_Addr_dot3");
            this.label_IP_Addr_dot3.Name = "label_IP_Addr_dot3";
            // 
            // TextBox_Gateway_03
            // 
            this.TextBox_Gateway_03.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Gateway_03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Gateway_03, "TextBox_Gateway_03");
            this.TextBox_Gateway_03.Name = "TextBox_Gateway_03";
            this.TextBox_Gateway_03.TextChanged += new System.EventHandler(this.TextBox_Gateway_03_TextChanged);
            this.TextBox_Gateway_03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_IP_Addr_01_KeyPress);
            // 
            // TextBox_Gateway_02
            // 
            this.TextBox_Gateway_02.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Gateway_02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Gateway_02, "TextBox_Gateway_02");
            this.TextBox_Gateway_02.Name = "TextBox_Gateway_02";
            this.TextBox_Gateway_02.TextChanged += new System.EventHandler(this.TextBox_Gateway_02_TextChanged);
            this.TextBox_Gateway_02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_IP_Addr_01_KeyPress);
            // 
            // label_Subnet_mask_dot3
            // 
            resources.ApplyResources(this.label_Subnet_mask_dot3, "label_Subnet_mask_dot3");
            this.label_Subnet_mask_dot3.Name = "label_Subnet_mask_dot3";
            // 
            // TextBox_Gateway_04
            // 
            this.TextBox_Gateway_04.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Gateway_04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Gateway_04, "TextBox_Gateway_04");
            this.TextBox_Gateway_04.Name = "TextBox_Gateway_04";
            this.TextBox_Gateway_04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_IP_Addr_01_KeyPress);
            // 
            // TextBox_Subnet_Mask_01
            // 
            this.TextBox_Subnet_Mask_01.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Subnet_Mask_01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Subnet_Mask_01, "TextBox_Subnet_Mask_01");
            this.TextBox_Subnet_Mask_01.Name = "TextBox_Subnet_Mask_01";
            this.TextBox_Subnet_Mask_01.TextChanged += new System.EventHandler(this.TextBox_Subnet_Mask_01_TextChanged);
            this.TextBox_Subnet_Mask_01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_IP_Addr_01_KeyPress);
            // 
            // label_Gateway_Dot2
            // 
            resources.ApplyResources(this.label_Gateway_Dot2, "label_Gateway_Dot2");
            this.label_Gateway_Dot2.Name = "label_Gateway_Dot2";
            // 
            // label_Subnet_mask_dot1
            // 
            resources.ApplyResources(this.label_Subnet_mask_dot1, "label_Subnet_mask_dot1");
            this.label_Subnet_mask_dot1.Name = "label_Subnet_mask_dot1";
            // 
            // label_Gateway_Dot1
            // 
            resources.ApplyResources(this.label_Gateway_Dot1, "label_Gateway_Dot1");
            this.label_Gateway_Dot1.Name = "label_Gateway_Dot1";
            // 
            // label_Subnet_mask_dot2
            // 
            resources.ApplyResources(this.label_Subnet_mask_dot2, "label_Subnet_mask_dot2");
            this.label_Subnet_mask_dot2.Name = "label_Subnet_mask_dot2";
            // 
            // TextBox_Gateway_01
            // 
            this.TextBox_Gateway_01.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Gateway_01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Gateway_01, "TextBox_Gateway_01");
            this.TextBox_Gateway_01.Name = "TextBox_Gateway_01";
            this.TextBox_Gateway_01.TextChanged += new System.EventHandler(this.TextBox_Gateway_01_TextChanged);
            this.TextBox_Gateway_01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_IP_Addr_01_KeyPress);
            // 
            // TextBox_Subnet_Mask_04
            // 
            this.TextBox_Subnet_Mask_04.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Subnet_Mask_04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Subnet_Mask_04, "TextBox_Subnet_Mask_04");
            this.TextBox_Subnet_Mask_04.Name = "TextBox_Subnet_Mask_04";
            this.TextBox_Subnet_Mask_04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_IP_Addr_01_KeyPress);
            // 
            // label_Gateway_Dot3
            // 
            resources.ApplyResources(this.label_Gateway_Dot3, "label_Gateway_Dot3");
            this.label_Gateway_Dot3.Name = "label_Gateway_Dot3";
            // 
            // TextBox_Subnet_Mask_02
            // 
            this.TextBox_Subnet_Mask_02.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Subnet_Mask_02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Subnet_Mask_02, "TextBox_Subnet_Mask_02");
            this.TextBox_Subnet_Mask_02.Name = "TextBox_Subnet_Mask_02";
            this.TextBox_Subnet_Mask_02.TextChanged += new System.EventHandler(this.TextBox_Subnet_Mask_02_TextChanged);
            this.TextBox_Subnet_Mask_02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_IP_Addr_01_KeyPress);
            // 
            // label_Subnet_mask
            // 
            resources.ApplyResources(this.label_Subnet_mask, "label_Subnet_mask");
            this.label_Subnet_mask.Name = "label_Subnet_mask";
            // 
            // TextBox_Subnet_Mask_03
            // 
            this.TextBox_Subnet_Mask_03.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Subnet_Mask_03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Subnet_Mask_03, "TextBox_Subnet_Mask_03");
            this.TextBox_Subnet_Mask_03.Name = "TextBox_Subnet_Mask_03";
            this.TextBox_Subnet_Mask_03.TextChanged += new System.EventHandler(this.TextBox_Subnet_Mask_03_TextChanged);
            this.TextBox_Subnet_Mask_03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_IP_Addr_01_KeyPress);
            // 
            // label_ethernet
            // 
            resources.ApplyResources(this.label_ethernet, "label_ethernet");
            this.label_ethernet.ForeColor = System.Drawing.Color.Black;
            this.label_ethernet.Name = "label_ethernet";
            // 
            // comboBox_MST_SLV_Addr
            // 
            this.comboBox_MST_SLV_Addr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_MST_SLV_Addr, "comboBox_MST_SLV_Addr");
            this.comboBox_MST_SLV_Addr.FormattingEnabled = true;
            this.comboBox_MST_SLV_Addr.Items.AddRange(new object[] {
            resources.GetString("comboBox_MST_SLV_Addr.Items"),
            resources.GetString("comboBox_MST_SLV_Addr.Items1"),
            resources.GetString("comboBox_MST_SLV_Addr.Items2"),
            resources.GetString("comboBox_MST_SLV_Addr.Items3"),
            resources.GetString("comboBox_MST_SLV_Addr.Items4"),
            resources.GetString("comboBox_MST_SLV_Addr.Items5"),
            resources.GetString("comboBox_MST_SLV_Addr.Items6"),
            resources.GetString("comboBox_MST_SLV_Addr.Items7"),
            resources.GetString("comboBox_MST_SLV_Addr.Items8"),
            resources.GetString("comboBox_MST_SLV_Addr.Items9"),
            resources.GetString("comboBox_MST_SLV_Addr.Items10"),
            resources.GetString("comboBox_MST_SLV_Addr.Items11"),
            resources.GetString("comboBox_MST_SLV_Addr.Items12"),
            resources.GetString("comboBox_MST_SLV_Addr.Items13"),
            resources.GetString("comboBox_MST_SLV_Addr.Items14")});
            this.comboBox_MST_SLV_Addr.Name = "comboBox_MST_SLV_Addr";
            // 
            // comboBox_share_bus_mode
            // 
            this.comboBox_share_bus_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_share_bus_mode, "comboBox_share_bus_mode");
            this.comboBox_share_bus_mode.FormattingEnabled = true;
            this.comboBox_share_bus_mode.Items.AddRange(new object[] {
            resources.GetString("comboBox_share_bus_mode.Items"),
            resources.GetString("comboBox_share_bus_mode.Items1")});
            this.comboBox_share_bus_mode.Name = "comboBox_share_bus_mode";
            // 
            // label_master_slave_address
            // 
            resources.ApplyResources(this.label_master_slave_address, "label_master_slave_address");
            this.label_master_slave_address.Name = "label_master_slave_address";
            // 
            // label_share_bus_mode
            // 
            resources.ApplyResources(this.label_share_bus_mode, "label_share_bus_mode");
            this.label_share_bus_mode.Name = "label_share_bus_mode";
            // 
            // label_MST_SLV
            // 
            resources.ApplyResources(this.label_MST_SLV, "label_MST_SLV");
            this.label_MST_SLV.ForeColor = System.Drawing.Color.Black;
            this.label_MST_SLV.Name = "label_MST_SLV";
            // 
            // label_other
            // 
            resources.ApplyResources(this.label_other, "label_other");
            this.label_other.ForeColor = System.Drawing.Color.Black;
            this.label_other.Name = "label_other";
            // 
            // label_Output_after_Pow_On
            // 
            resources.ApplyResources(this.label_Output_after_Pow_On, "label_Output_after_Pow_On");
            this.label_Output_after_Pow_On.Name = "label_Output_after_Pow_On";
            // 
            // label_user_text
            // 
            resources.ApplyResources(this.label_user_text, "label_user_text");
            this.label_user_text.Name = "label_user_text";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.Ethernet_interface);
            this.tabControl1.Controls.Add(this.Analog_interface);
            this.tabControl1.Controls.Add(this.Master_Slave);
            this.tabControl1.Controls.Add(this.Protection);
            this.tabControl1.Controls.Add(this.Detection);
            this.tabControl1.Controls.Add(this.Communication);
            this.tabControl1.Controls.Add(this.Limits);
            this.tabControl1.Controls.Add(this.Other);
            this.tabControl1.Controls.Add(this.CAN_interface);
            this.tabControl1.Controls.Add(this.RS232_interface);
            this.tabControl1.Controls.Add(this.Profinet_interface);
            this.tabControl1.Controls.Add(this.GPIB_interface);
            this.tabControl1.Controls.Add(this.CANopen_interface);
            this.tabControl1.Controls.Add(this.Profibus_interface);
            this.tabControl1.Controls.Add(this.Internal_ethernet_interface);
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.HotTrack = true;
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // Ethernet_interface
            // 
            this.Ethernet_interface.BackColor = System.Drawing.SystemColors.Window;
            this.Ethernet_interface.Controls.Add(this.panel3);
            resources.ApplyResources(this.Ethernet_interface, "Ethernet_interface");
            this.Ethernet_interface.Name = "Ethernet_interface";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.checkBox_timeout_deactivate);
            this.panel3.Controls.Add(this.comboBox_connection_speed_port2);
            this.panel3.Controls.Add(this.TextBox_IP_Addr_01);
            this.panel3.Controls.Add(this.label_connect_speed_port_2);
            this.panel3.Controls.Add(this.label_ethernet);
            this.panel3.Controls.Add(this.comboBox_connection_speed_port1);
            this.panel3.Controls.Add(this.label_IP_Adder);
            this.panel3.Controls.Add(this.label_connect_speed_port_1);
            this.panel3.Controls.Add(this.label_Subnet_mask);
            this.panel3.Controls.Add(this.TextBox_connect_tmeout);
            this.panel3.Controls.Add(this.label_gateway);
            this.panel3.Controls.Add(this.label_connect_timeout);
            this.panel3.Controls.Add(this.TextBox_IP_Addr_03);
            this.panel3.Controls.Add(this.label_port);
            this.panel3.Controls.Add(this.label_IP_Addr_dot1);
            this.panel3.Controls.Add(this.txtPort);
            this.panel3.Controls.Add(this.TextBox_IP_Addr_04);
            this.panel3.Controls.Add(this.checkBox_DHCP_OnOff);
            this.panel3.Controls.Add(this.TextBox_IP_Addr_02);
            this.panel3.Controls.Add(this.label_DHCP);
            this.panel3.Controls.Add(this.label_IP_Addr_dot2);
            this.panel3.Controls.Add(this.textBox_MAC);
            this.panel3.Controls.Add(this.label_IP_Addr_dot3);
            this.panel3.Controls.Add(this.label_MAC_addr);
            this.panel3.Controls.Add(this.TextBox_Gateway_03);
            this.panel3.Controls.Add(this.textBox_domain_name);
            this.panel3.Controls.Add(this.TextBox_Gateway_02);
            this.panel3.Controls.Add(this.label_domain_name);
            this.panel3.Controls.Add(this.label_Subnet_mask_dot3);
            this.panel3.Controls.Add(this.textBox_hostname);
            this.panel3.Controls.Add(this.TextBox_Gateway_04);
            this.panel3.Controls.Add(this.label_hostname);
            this.panel3.Controls.Add(this.label_Gateway_Dot2);
            this.panel3.Controls.Add(this.label_DNS_Dot3);
            this.panel3.Controls.Add(this.label_Subnet_mask_dot1);
            this.panel3.Controls.Add(this.label_DNS_Dot2);
            this.panel3.Controls.Add(this.label_Gateway_Dot1);
            this.panel3.Controls.Add(this.textBox_DNS_Addr_02);
            this.panel3.Controls.Add(this.label_Subnet_mask_dot2);
            this.panel3.Controls.Add(this.textBox_DNS_Addr_04);
            this.panel3.Controls.Add(this.TextBox_Gateway_01);
            this.panel3.Controls.Add(this.label_DNS_Dot1);
            this.panel3.Controls.Add(this.TextBox_Subnet_Mask_04);
            this.panel3.Controls.Add(this.textBox_DNS_Addr_01);
            this.panel3.Controls.Add(this.label_Gateway_Dot3);
            this.panel3.Controls.Add(this.textBox_DNS_Addr_03);
            this.panel3.Controls.Add(this.TextBox_Subnet_Mask_02);
            this.panel3.Controls.Add(this.label_DNS_address);
            this.panel3.Controls.Add(this.TextBox_Subnet_Mask_03);
            this.panel3.Controls.Add(this.TextBox_Subnet_Mask_01);
            this.panel3.Name = "panel3";
            // 
            // checkBox_timeout_deactivate
            // 
            resources.ApplyResources(this.checkBox_timeout_deactivate, "checkBox_timeout_deactivate");
            this.checkBox_timeout_deactivate.Name = "checkBox_timeout_deactivate";
            this.checkBox_timeout_deactivate.UseVisualStyleBackColor = true;
            this.checkBox_timeout_deactivate.CheckedChanged += new System.EventHandler(this.checkBox_timeout_deactivate_CheckedChanged);
            // 
            // comboBox_connection_speed_port2
            // 
            this.comboBox_connection_speed_port2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_connection_speed_port2, "comboBox_connection_speed_port2");
            this.comboBox_connection_speed_port2.FormattingEnabled = true;
            this.comboBox_connection_speed_port2.Items.AddRange(new object[] {
            resources.GetString("comboBox_connection_speed_port2.Items"),
            resources.GetString("comboBox_connection_speed_port2.Items1"),
            resources.GetString("comboBox_connection_speed_port2.Items2"),
            resources.GetString("comboBox_connection_speed_port2.Items3"),
            resources.GetString("comboBox_connection_speed_port2.Items4")});
            this.comboBox_connection_speed_port2.Name = "comboBox_connection_speed_port2";
            // 
            // label_connect_speed_port_2
            // 
            resources.ApplyResources(this.label_connect_speed_port_2, "label_connect_speed_port_2");
            this.label_connect_speed_port_2.Name = "label_connect_speed_port_2";
            // 
            // comboBox_connection_speed_port1
            // 
            this.comboBox_connection_speed_port1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_connection_speed_port1, "comboBox_connection_speed_port1");
            this.comboBox_connection_speed_port1.FormattingEnabled = true;
            this.comboBox_connection_speed_port1.Items.AddRange(new object[] {
            resources.GetString("comboBox_connection_speed_port1.Items"),
            resources.GetString("comboBox_connection_speed_port1.Items1"),
            resources.GetString("comboBox_connection_speed_port1.Items2"),
            resources.GetString("comboBox_connection_speed_port1.Items3"),
            resources.GetString("comboBox_connection_speed_port1.Items4")});
            this.comboBox_connection_speed_port1.Name = "comboBox_connection_speed_port1";
            // 
            // label_connect_speed_port_1
            // 
            resources.ApplyResources(this.label_connect_speed_port_1, "label_connect_speed_port_1");
            this.label_connect_speed_port_1.Name = "label_connect_speed_port_1";
            // 
            // TextBox_connect_tmeout
            // 
            this.TextBox_connect_tmeout.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_connect_tmeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_connect_tmeout, "TextBox_connect_tmeout");
            this.TextBox_connect_tmeout.Name = "TextBox_connect_tmeout";
            // 
            // label_connect_timeout
            // 
            resources.ApplyResources(this.label_connect_timeout, "label_connect_timeout");
            this.label_connect_timeout.Name = "label_connect_timeout";
            // 
            // textBox_MAC
            // 
            resources.ApplyResources(this.textBox_MAC, "textBox_MAC");
            this.textBox_MAC.Name = "textBox_MAC";
            this.textBox_MAC.ReadOnly = true;
            // 
            // label_MAC_addr
            // 
            resources.ApplyResources(this.label_MAC_addr, "label_MAC_addr");
            this.label_MAC_addr.Name = "label_MAC_addr";
            // 
            // textBox_domain_name
            // 
            resources.ApplyResources(this.textBox_domain_name, "textBox_domain_name");
            this.textBox_domain_name.Name = "textBox_domain_name";
            // 
            // label_domain_name
            // 
            resources.ApplyResources(this.label_domain_name, "label_domain_name");
            this.label_domain_name.Name = "label_domain_name";
            // 
            // textBox_hostname
            // 
            resources.ApplyResources(this.textBox_hostname, "textBox_hostname");
            this.textBox_hostname.Name = "textBox_hostname";
            // 
            // label_hostname
            // 
            resources.ApplyResources(this.label_hostname, "label_hostname");
            this.label_hostname.Name = "label_hostname";
            // 
            // label_DNS_Dot3
            // 
            resources.ApplyResources(this.label_DNS_Dot3, "label_DNS_Dot3");
            this.label_DNS_Dot3.Name = "label_DNS_Dot3";
            // 
            // label_DNS_Dot2
            // 
            resources.ApplyResources(this.label_DNS_Dot2, "label_DNS_Dot2");
            this.label_DNS_Dot2.Name = "label_DNS_Dot2";
            // 
            // textBox_DNS_Addr_02
            // 
            this.textBox_DNS_Addr_02.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_DNS_Addr_02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_DNS_Addr_02, "textBox_DNS_Addr_02");
            this.textBox_DNS_Addr_02.Name = "textBox_DNS_Addr_02";
            this.textBox_DNS_Addr_02.TextChanged += new System.EventHandler(this.textBox_DNS_Addr_02_TextChanged);
            this.textBox_DNS_Addr_02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_DNS_Addr_01_KeyPress);
            // 
            // textBox_DNS_Addr_04
            // 
            this.textBox_DNS_Addr_04.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_DNS_Addr_04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_DNS_Addr_04, "textBox_DNS_Addr_04");
            this.textBox_DNS_Addr_04.Name = "textBox_DNS_Addr_04";
            this.textBox_DNS_Addr_04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_DNS_Addr_01_KeyPress);
            // 
            // label_DNS_Dot1
            // 
            resources.ApplyResources(this.label_DNS_Dot1, "label_DNS_Dot1");
            this.label_DNS_Dot1.Name = "label_DNS_Dot1";
            // 
            // textBox_DNS_Addr_01
            // 
            this.textBox_DNS_Addr_01.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_DNS_Addr_01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_DNS_Addr_01, "textBox_DNS_Addr_01");
            this.textBox_DNS_Addr_01.Name = "textBox_DNS_Addr_01";
            this.textBox_DNS_Addr_01.TextChanged += new System.EventHandler(this.textBox_DNS_Addr_01_TextChanged);
            this.textBox_DNS_Addr_01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_DNS_Addr_01_KeyPress);
            // 
            // textBox_DNS_Addr_03
            // 
            this.textBox_DNS_Addr_03.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_DNS_Addr_03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_DNS_Addr_03, "textBox_DNS_Addr_03");
            this.textBox_DNS_Addr_03.Name = "textBox_DNS_Addr_03";
            this.textBox_DNS_Addr_03.TextChanged += new System.EventHandler(this.textBox_DNS_Addr_03_TextChanged);
            this.textBox_DNS_Addr_03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_DNS_Addr_01_KeyPress);
            // 
            // label_DNS_address
            // 
            resources.ApplyResources(this.label_DNS_address, "label_DNS_address");
            this.label_DNS_address.Name = "label_DNS_address";
            // 
            // Analog_interface
            // 
            this.Analog_interface.Controls.Add(this.comboBox_Analog_Interface_pin_9_10);
            this.Analog_interface.Controls.Add(this.label_Analog_Interface_pin_9_10);
            this.Analog_interface.Controls.Add(this.comboBox_Analog_Interface_pin15);
            this.Analog_interface.Controls.Add(this.label_Analog_Interface_pin15);
            this.Analog_interface.Controls.Add(this.comboBox_Analog_Interface_pin14);
            this.Analog_interface.Controls.Add(this.label_Analog_Interface_pin14);
            this.Analog_interface.Controls.Add(this.comboBox_Analog_Interface_pin6);
            this.Analog_interface.Controls.Add(this.label_Analog_Interface_pin6);
            this.Analog_interface.Controls.Add(this.label_Analog);
            this.Analog_interface.Controls.Add(this.comboBox_Analog_Interface_Rem_action);
            this.Analog_interface.Controls.Add(this.label_Analog_Interface_Rem_action);
            this.Analog_interface.Controls.Add(this.comboBox_Analog_Interface_Rem);
            this.Analog_interface.Controls.Add(this.label_Analog_Interface_range_rem);
            this.Analog_interface.Controls.Add(this.comboBox_Analog_Interface);
            this.Analog_interface.Controls.Add(this.label_Analog_Interface_range);
            resources.ApplyResources(this.Analog_interface, "Analog_interface");
            this.Analog_interface.Name = "Analog_interface";
            this.Analog_interface.UseVisualStyleBackColor = true;
            // 
            // comboBox_Analog_Interface_pin_9_10
            // 
            this.comboBox_Analog_Interface_pin_9_10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Analog_Interface_pin_9_10, "comboBox_Analog_Interface_pin_9_10");
            this.comboBox_Analog_Interface_pin_9_10.FormattingEnabled = true;
            this.comboBox_Analog_Interface_pin_9_10.Items.AddRange(new object[] {
            resources.GetString("comboBox_Analog_Interface_pin_9_10.Items"),
            resources.GetString("comboBox_Analog_Interface_pin_9_10.Items1"),
            resources.GetString("comboBox_Analog_Interface_pin_9_10.Items2"),
            resources.GetString("comboBox_Analog_Interface_pin_9_10.Items3"),
            resources.GetString("comboBox_Analog_Interface_pin_9_10.Items4"),
            resources.GetString("comboBox_Analog_Interface_pin_9_10.Items5")});
            this.comboBox_Analog_Interface_pin_9_10.Name = "comboBox_Analog_Interface_pin_9_10";
            // 
            // label_Analog_Interface_pin_9_10
            // 
            resources.ApplyResources(this.label_Analog_Interface_pin_9_10, "label_Analog_Interface_pin_9_10");
            this.label_Analog_Interface_pin_9_10.Name = "label_Analog_Interface_pin_9_10";
            // 
            // comboBox_Analog_Interface_pin15
            // 
            this.comboBox_Analog_Interface_pin15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Analog_Interface_pin15, "comboBox_Analog_Interface_pin15");
            this.comboBox_Analog_Interface_pin15.FormattingEnabled = true;
            this.comboBox_Analog_Interface_pin15.Items.AddRange(new object[] {
            resources.GetString("comboBox_Analog_Interface_pin15.Items"),
            resources.GetString("comboBox_Analog_Interface_pin15.Items1")});
            this.comboBox_Analog_Interface_pin15.Name = "comboBox_Analog_Interface_pin15";
            // 
            // label_Analog_Interface_pin15
            // 
            resources.ApplyResources(this.label_Analog_Interface_pin15, "label_Analog_Interface_pin15");
            this.label_Analog_Interface_pin15.Name = "label_Analog_Interface_pin15";
            // 
            // comboBox_Analog_Interface_pin14
            // 
            this.comboBox_Analog_Interface_pin14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Analog_Interface_pin14, "comboBox_Analog_Interface_pin14");
            this.comboBox_Analog_Interface_pin14.FormattingEnabled = true;
            this.comboBox_Analog_Interface_pin14.Items.AddRange(new object[] {
            resources.GetString("comboBox_Analog_Interface_pin14.Items"),
            resources.GetString("comboBox_Analog_Interface_pin14.Items1"),
            resources.GetString("comboBox_Analog_Interface_pin14.Items2"),
            resources.GetString("comboBox_Analog_Interface_pin14.Items3"),
            resources.GetString("comboBox_Analog_Interface_pin14.Items4"),
            resources.GetString("comboBox_Analog_Interface_pin14.Items5"),
            resources.GetString("comboBox_Analog_Interface_pin14.Items6")});
            this.comboBox_Analog_Interface_pin14.Name = "comboBox_Analog_Interface_pin14";
            // 
            // label_Analog_Interface_pin14
            // 
            resources.ApplyResources(this.label_Analog_Interface_pin14, "label_Analog_Interface_pin14");
            this.label_Analog_Interface_pin14.Name = "label_Analog_Interface_pin14";
            // 
            // comboBox_Analog_Interface_pin6
            // 
            this.comboBox_Analog_Interface_pin6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Analog_Interface_pin6, "comboBox_Analog_Interface_pin6");
            this.comboBox_Analog_Interface_pin6.FormattingEnabled = true;
            this.comboBox_Analog_Interface_pin6.Items.AddRange(new object[] {
            resources.GetString("comboBox_Analog_Interface_pin6.Items"),
            resources.GetString("comboBox_Analog_Interface_pin6.Items1"),
            resources.GetString("comboBox_Analog_Interface_pin6.Items2")});
            this.comboBox_Analog_Interface_pin6.Name = "comboBox_Analog_Interface_pin6";
            // 
            // label_Analog_Interface_pin6
            // 
            resources.ApplyResources(this.label_Analog_Interface_pin6, "label_Analog_Interface_pin6");
            this.label_Analog_Interface_pin6.Name = "label_Analog_Interface_pin6";
            // 
            // label_Analog
            // 
            resources.ApplyResources(this.label_Analog, "label_Analog");
            this.label_Analog.ForeColor = System.Drawing.Color.Black;
            this.label_Analog.Name = "label_Analog";
            // 
            // comboBox_Analog_Interface_Rem_action
            // 
            this.comboBox_Analog_Interface_Rem_action.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Analog_Interface_Rem_action, "comboBox_Analog_Interface_Rem_action");
            this.comboBox_Analog_Interface_Rem_action.FormattingEnabled = true;
            this.comboBox_Analog_Interface_Rem_action.Items.AddRange(new object[] {
            resources.GetString("comboBox_Analog_Interface_Rem_action.Items"),
            resources.GetString("comboBox_Analog_Interface_Rem_action.Items1")});
            this.comboBox_Analog_Interface_Rem_action.Name = "comboBox_Analog_Interface_Rem_action";
            // 
            // label_Analog_Interface_Rem_action
            // 
            resources.ApplyResources(this.label_Analog_Interface_Rem_action, "label_Analog_Interface_Rem_action");
            this.label_Analog_Interface_Rem_action.Name = "label_Analog_Interface_Rem_action";
            // 
            // comboBox_Analog_Interface_Rem
            // 
            this.comboBox_Analog_Interface_Rem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Analog_Interface_Rem, "comboBox_Analog_Interface_Rem");
            this.comboBox_Analog_Interface_Rem.FormattingEnabled = true;
            this.comboBox_Analog_Interface_Rem.Items.AddRange(new object[] {
            resources.GetString("comboBox_Analog_Interface_Rem.Items"),
            resources.GetString("comboBox_Analog_Interface_Rem.Items1")});
            this.comboBox_Analog_Interface_Rem.Name = "comboBox_Analog_Interface_Rem";
            // 
            // label_Analog_Interface_range_rem
            // 
            resources.ApplyResources(this.label_Analog_Interface_range_rem, "label_Analog_Interface_range_rem");
            this.label_Analog_Interface_range_rem.Name = "label_Analog_Interface_range_rem";
            // 
            // comboBox_Analog_Interface
            // 
            this.comboBox_Analog_Interface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Analog_Interface, "comboBox_Analog_Interface");
            this.comboBox_Analog_Interface.FormattingEnabled = true;
            this.comboBox_Analog_Interface.Items.AddRange(new object[] {
            resources.GetString("comboBox_Analog_Interface.Items"),
            resources.GetString("comboBox_Analog_Interface.Items1")});
            this.comboBox_Analog_Interface.Name = "comboBox_Analog_Interface";
            // 
            // label_Analog_Interface_range
            // 
            resources.ApplyResources(this.label_Analog_Interface_range, "label_Analog_Interface_range");
            this.label_Analog_Interface_range.Name = "label_Analog_Interface_range";
            // 
            // Master_Slave
            // 
            this.Master_Slave.Controls.Add(this.panel1);
            resources.ApplyResources(this.Master_Slave, "Master_Slave");
            this.Master_Slave.Name = "Master_Slave";
            this.Master_Slave.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label_bus_bias);
            this.panel1.Controls.Add(this.comboBox_bus_bias);
            this.panel1.Controls.Add(this.label_bus_termination);
            this.panel1.Controls.Add(this.comboBox_bus_termination);
            this.panel1.Controls.Add(this.panel_master_status);
            this.panel1.Controls.Add(this.label_MST_SLV);
            this.panel1.Controls.Add(this.comboBox_master_slave_onoff);
            this.panel1.Controls.Add(this.comboBox_MST_SLV_Addr);
            this.panel1.Controls.Add(this.label_master_slave_mode);
            this.panel1.Controls.Add(this.label_master_slave_address);
            this.panel1.Controls.Add(this.label_share_bus_mode);
            this.panel1.Controls.Add(this.comboBox_share_bus_mode);
            this.panel1.Name = "panel1";
            // 
            // label_bus_bias
            // 
            resources.ApplyResources(this.label_bus_bias, "label_bus_bias");
            this.label_bus_bias.Name = "label_bus_bias";
            // 
            // comboBox_bus_bias
            // 
            this.comboBox_bus_bias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_bus_bias, "comboBox_bus_bias");
            this.comboBox_bus_bias.FormattingEnabled = true;
            this.comboBox_bus_bias.Items.AddRange(new object[] {
            resources.GetString("comboBox_bus_bias.Items"),
            resources.GetString("comboBox_bus_bias.Items1")});
            this.comboBox_bus_bias.Name = "comboBox_bus_bias";
            // 
            // label_bus_termination
            // 
            resources.ApplyResources(this.label_bus_termination, "label_bus_termination");
            this.label_bus_termination.Name = "label_bus_termination";
            // 
            // comboBox_bus_termination
            // 
            this.comboBox_bus_termination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_bus_termination, "comboBox_bus_termination");
            this.comboBox_bus_termination.FormattingEnabled = true;
            this.comboBox_bus_termination.Items.AddRange(new object[] {
            resources.GetString("comboBox_bus_termination.Items"),
            resources.GetString("comboBox_bus_termination.Items1")});
            this.comboBox_bus_termination.Name = "comboBox_bus_termination";
            // 
            // panel_master_status
            // 
            this.panel_master_status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_master_status.Controls.Add(this.textBox_slave_detected);
            this.panel_master_status.Controls.Add(this.button_init);
            this.panel_master_status.Controls.Add(this.label_nom_power);
            this.panel_master_status.Controls.Add(this.label_nom_current);
            this.panel_master_status.Controls.Add(this.label_nom_voltage);
            this.panel_master_status.Controls.Add(this.label_slave_num);
            this.panel_master_status.Controls.Add(this.label_master_init_state);
            this.panel_master_status.Controls.Add(this.label_nominal_power);
            this.panel_master_status.Controls.Add(this.label_nominal_current);
            this.panel_master_status.Controls.Add(this.label_nominal_voltage);
            this.panel_master_status.Controls.Add(this.label_system_nominal);
            this.panel_master_status.Controls.Add(this.label_detected_slaves);
            this.panel_master_status.Controls.Add(this.label_slave_number);
            this.panel_master_status.Controls.Add(this.label_init_state);
            resources.ApplyResources(this.panel_master_status, "panel_master_status");
            this.panel_master_status.Name = "panel_master_status";
            // 
            // textBox_slave_detected
            // 
            this.textBox_slave_detected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_slave_detected, "textBox_slave_detected");
            this.textBox_slave_detected.Name = "textBox_slave_detected";
            this.textBox_slave_detected.ReadOnly = true;
            // 
            // button_init
            // 
            this.button_init.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_init, "button_init");
            this.button_init.Name = "button_init";
            this.button_init.UseVisualStyleBackColor = false;
            this.button_init.Click += new System.EventHandler(this.button_init_Click);
            // 
            // label_nom_power
            // 
            this.label_nom_power.BackColor = System.Drawing.SystemColors.Control;
            this.label_nom_power.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_nom_power, "label_nom_power");
            this.label_nom_power.Name = "label_nom_power";
            // 
            // label_nom_current
            // 
            this.label_nom_current.BackColor = System.Drawing.SystemColors.Control;
            this.label_nom_current.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_nom_current, "label_nom_current");
            this.label_nom_current.Name = "label_nom_current";
            // 
            // label_nom_voltage
            // 
            this.label_nom_voltage.BackColor = System.Drawing.SystemColors.Control;
            this.label_nom_voltage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_nom_voltage, "label_nom_voltage");
            this.label_nom_voltage.Name = "label_nom_voltage";
            // 
            // label_slave_num
            // 
            this.label_slave_num.BackColor = System.Drawing.SystemColors.Control;
            this.label_slave_num.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_slave_num, "label_slave_num");
            this.label_slave_num.Name = "label_slave_num";
            // 
            // label_master_init_state
            // 
            this.label_master_init_state.BackColor = System.Drawing.SystemColors.Control;
            this.label_master_init_state.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_master_init_state, "label_master_init_state");
            this.label_master_init_state.Name = "label_master_init_state";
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
            // label_system_nominal
            // 
            resources.ApplyResources(this.label_system_nominal, "label_system_nominal");
            this.label_system_nominal.Name = "label_system_nominal";
            // 
            // label_detected_slaves
            // 
            resources.ApplyResources(this.label_detected_slaves, "label_detected_slaves");
            this.label_detected_slaves.Name = "label_detected_slaves";
            // 
            // label_slave_number
            // 
            resources.ApplyResources(this.label_slave_number, "label_slave_number");
            this.label_slave_number.Name = "label_slave_number";
            // 
            // label_init_state
            // 
            resources.ApplyResources(this.label_init_state, "label_init_state");
            this.label_init_state.Name = "label_init_state";
            // 
            // comboBox_master_slave_onoff
            // 
            this.comboBox_master_slave_onoff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_master_slave_onoff, "comboBox_master_slave_onoff");
            this.comboBox_master_slave_onoff.FormattingEnabled = true;
            this.comboBox_master_slave_onoff.Items.AddRange(new object[] {
            resources.GetString("comboBox_master_slave_onoff.Items"),
            resources.GetString("comboBox_master_slave_onoff.Items1"),
            resources.GetString("comboBox_master_slave_onoff.Items2")});
            this.comboBox_master_slave_onoff.Name = "comboBox_master_slave_onoff";
            this.comboBox_master_slave_onoff.SelectedIndexChanged += new System.EventHandler(this.comboBox_master_slave_onoff_SelectedIndexChanged);
            // 
            // label_master_slave_mode
            // 
            resources.ApplyResources(this.label_master_slave_mode, "label_master_slave_mode");
            this.label_master_slave_mode.Name = "label_master_slave_mode";
            // 
            // Protection
            // 
            this.Protection.Controls.Add(this.label_V_ovp_right);
            this.Protection.Controls.Add(this.textBox_OVP_right);
            this.Protection.Controls.Add(this.label_A_ocp_right);
            this.Protection.Controls.Add(this.textBox_OCP_right);
            this.Protection.Controls.Add(this.label_W_opp_sink);
            this.Protection.Controls.Add(this.label_OPP_sink);
            this.Protection.Controls.Add(this.textBox_OPP_sink);
            this.Protection.Controls.Add(this.label_A_ocp_sink);
            this.Protection.Controls.Add(this.label_OCP_sink);
            this.Protection.Controls.Add(this.textBox_OCP_sink);
            this.Protection.Controls.Add(this.label_W_opp);
            this.Protection.Controls.Add(this.label_OPP);
            this.Protection.Controls.Add(this.textBox_OPP);
            this.Protection.Controls.Add(this.label_A_ocp);
            this.Protection.Controls.Add(this.label_OCP);
            this.Protection.Controls.Add(this.textBox_OCP);
            this.Protection.Controls.Add(this.label_V_ovp);
            this.Protection.Controls.Add(this.textBox_OVP);
            this.Protection.Controls.Add(this.label_OVP);
            this.Protection.Controls.Add(this.label_protection);
            resources.ApplyResources(this.Protection, "Protection");
            this.Protection.Name = "Protection";
            this.Protection.UseVisualStyleBackColor = true;
            // 
            // label_V_ovp_right
            // 
            resources.ApplyResources(this.label_V_ovp_right, "label_V_ovp_right");
            this.label_V_ovp_right.Name = "label_V_ovp_right";
            // 
            // textBox_OVP_right
            // 
            this.textBox_OVP_right.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBox_OVP_right, "textBox_OVP_right");
            this.textBox_OVP_right.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_OVP_right.Name = "textBox_OVP_right";
            this.textBox_OVP_right.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OVP_right_KeyDown);
            this.textBox_OVP_right.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OVP_right.Leave += new System.EventHandler(this.textBox_OVP_right_Leave);
            // 
            // label_A_ocp_right
            // 
            resources.ApplyResources(this.label_A_ocp_right, "label_A_ocp_right");
            this.label_A_ocp_right.Name = "label_A_ocp_right";
            // 
            // textBox_OCP_right
            // 
            resources.ApplyResources(this.textBox_OCP_right, "textBox_OCP_right");
            this.textBox_OCP_right.Name = "textBox_OCP_right";
            this.textBox_OCP_right.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OCP_right_KeyDown);
            this.textBox_OCP_right.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OCP_right.Leave += new System.EventHandler(this.textBox_OCP_right_Leave);
            // 
            // label_W_opp_sink
            // 
            resources.ApplyResources(this.label_W_opp_sink, "label_W_opp_sink");
            this.label_W_opp_sink.Name = "label_W_opp_sink";
            // 
            // label_OPP_sink
            // 
            resources.ApplyResources(this.label_OPP_sink, "label_OPP_sink");
            this.label_OPP_sink.Name = "label_OPP_sink";
            // 
            // textBox_OPP_sink
            // 
            resources.ApplyResources(this.textBox_OPP_sink, "textBox_OPP_sink");
            this.textBox_OPP_sink.Name = "textBox_OPP_sink";
            this.textBox_OPP_sink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OPP_sink_KeyDown);
            this.textBox_OPP_sink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OPP_sink.Leave += new System.EventHandler(this.textBox_OPP_sink_Leave);
            // 
            // label_A_ocp_sink
            // 
            resources.ApplyResources(this.label_A_ocp_sink, "label_A_ocp_sink");
            this.label_A_ocp_sink.Name = "label_A_ocp_sink";
            // 
            // label_OCP_sink
            // 
            resources.ApplyResources(this.label_OCP_sink, "label_OCP_sink");
            this.label_OCP_sink.Name = "label_OCP_sink";
            // 
            // textBox_OCP_sink
            // 
            resources.ApplyResources(this.textBox_OCP_sink, "textBox_OCP_sink");
            this.textBox_OCP_sink.Name = "textBox_OCP_sink";
            this.textBox_OCP_sink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OCP_sink_KeyDown);
            this.textBox_OCP_sink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OCP_sink.Leave += new System.EventHandler(this.textBox_OCP_sink_Leave);
            // 
            // Detection
            // 
            this.Detection.Controls.Add(this.comboBox_OPD_adjust_sink);
            this.Detection.Controls.Add(this.label_W_opd_sink);
            this.Detection.Controls.Add(this.textBox_OPD_sink);
            this.Detection.Controls.Add(this.label_OPD_sink);
            this.Detection.Controls.Add(this.comboBox_OCD_adjust_sink);
            this.Detection.Controls.Add(this.label_A_ocd_sink);
            this.Detection.Controls.Add(this.textBox_OCD_sink);
            this.Detection.Controls.Add(this.label_OCD_sink);
            this.Detection.Controls.Add(this.comboBox_UCD_adjust_sink);
            this.Detection.Controls.Add(this.label_A_ucd_sink);
            this.Detection.Controls.Add(this.textBox_UCD_sink);
            this.Detection.Controls.Add(this.label_UCD_sink);
            this.Detection.Controls.Add(this.comboBox_OPD_adjust);
            this.Detection.Controls.Add(this.comboBox_OCD_adjust);
            this.Detection.Controls.Add(this.label_W_opd);
            this.Detection.Controls.Add(this.comboBox_UCD_adjust);
            this.Detection.Controls.Add(this.textBox_OPD);
            this.Detection.Controls.Add(this.label_A_ocd);
            this.Detection.Controls.Add(this.label_OPD);
            this.Detection.Controls.Add(this.comboBox_OVD_adjust);
            this.Detection.Controls.Add(this.textBox_OCD);
            this.Detection.Controls.Add(this.label_A_ucd);
            this.Detection.Controls.Add(this.label_OCD);
            this.Detection.Controls.Add(this.comboBox_UVD_adjust);
            this.Detection.Controls.Add(this.textBox_UCD);
            this.Detection.Controls.Add(this.label_V_ovd);
            this.Detection.Controls.Add(this.label_UCD);
            this.Detection.Controls.Add(this.label_V_uvd);
            this.Detection.Controls.Add(this.textBox_OVD);
            this.Detection.Controls.Add(this.label_detection);
            this.Detection.Controls.Add(this.label_OVD);
            this.Detection.Controls.Add(this.textBox_UVD);
            this.Detection.Controls.Add(this.label_UVD);
            resources.ApplyResources(this.Detection, "Detection");
            this.Detection.Name = "Detection";
            this.Detection.UseVisualStyleBackColor = true;
            // 
            // comboBox_OPD_adjust_sink
            // 
            this.comboBox_OPD_adjust_sink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_OPD_adjust_sink, "comboBox_OPD_adjust_sink");
            this.comboBox_OPD_adjust_sink.FormattingEnabled = true;
            this.comboBox_OPD_adjust_sink.Items.AddRange(new object[] {
            resources.GetString("comboBox_OPD_adjust_sink.Items"),
            resources.GetString("comboBox_OPD_adjust_sink.Items1"),
            resources.GetString("comboBox_OPD_adjust_sink.Items2"),
            resources.GetString("comboBox_OPD_adjust_sink.Items3")});
            this.comboBox_OPD_adjust_sink.Name = "comboBox_OPD_adjust_sink";
            // 
            // label_W_opd_sink
            // 
            resources.ApplyResources(this.label_W_opd_sink, "label_W_opd_sink");
            this.label_W_opd_sink.Name = "label_W_opd_sink";
            // 
            // textBox_OPD_sink
            // 
            resources.ApplyResources(this.textBox_OPD_sink, "textBox_OPD_sink");
            this.textBox_OPD_sink.Name = "textBox_OPD_sink";
            this.textBox_OPD_sink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OPD_sink_KeyDown);
            this.textBox_OPD_sink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_UVD_KeyPress);
            this.textBox_OPD_sink.Leave += new System.EventHandler(this.textBox_OPD_sink_Leave);
            // 
            // label_OPD_sink
            // 
            resources.ApplyResources(this.label_OPD_sink, "label_OPD_sink");
            this.label_OPD_sink.Name = "label_OPD_sink";
            // 
            // comboBox_OCD_adjust_sink
            // 
            this.comboBox_OCD_adjust_sink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_OCD_adjust_sink, "comboBox_OCD_adjust_sink");
            this.comboBox_OCD_adjust_sink.FormattingEnabled = true;
            this.comboBox_OCD_adjust_sink.Items.AddRange(new object[] {
            resources.GetString("comboBox_OCD_adjust_sink.Items"),
            resources.GetString("comboBox_OCD_adjust_sink.Items1"),
            resources.GetString("comboBox_OCD_adjust_sink.Items2"),
            resources.GetString("comboBox_OCD_adjust_sink.Items3")});
            this.comboBox_OCD_adjust_sink.Name = "comboBox_OCD_adjust_sink";
            // 
            // label_A_ocd_sink
            // 
            resources.ApplyResources(this.label_A_ocd_sink, "label_A_ocd_sink");
            this.label_A_ocd_sink.Name = "label_A_ocd_sink";
            // 
            // textBox_OCD_sink
            // 
            resources.ApplyResources(this.textBox_OCD_sink, "textBox_OCD_sink");
            this.textBox_OCD_sink.Name = "textBox_OCD_sink";
            this.textBox_OCD_sink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OCD_sink_KeyDown);
            this.textBox_OCD_sink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_UVD_KeyPress);
            this.textBox_OCD_sink.Leave += new System.EventHandler(this.textBox_OCD_sink_Leave);
            // 
            // label_OCD_sink
            // 
            resources.ApplyResources(this.label_OCD_sink, "label_OCD_sink");
            this.label_OCD_sink.Name = "label_OCD_sink";
            // 
            // comboBox_UCD_adjust_sink
            // 
            this.comboBox_UCD_adjust_sink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_UCD_adjust_sink, "comboBox_UCD_adjust_sink");
            this.comboBox_UCD_adjust_sink.FormattingEnabled = true;
            this.comboBox_UCD_adjust_sink.Items.AddRange(new object[] {
            resources.GetString("comboBox_UCD_adjust_sink.Items"),
            resources.GetString("comboBox_UCD_adjust_sink.Items1"),
            resources.GetString("comboBox_UCD_adjust_sink.Items2"),
            resources.GetString("comboBox_UCD_adjust_sink.Items3")});
            this.comboBox_UCD_adjust_sink.Name = "comboBox_UCD_adjust_sink";
            // 
            // label_A_ucd_sink
            // 
            resources.ApplyResources(this.label_A_ucd_sink, "label_A_ucd_sink");
            this.label_A_ucd_sink.Name = "label_A_ucd_sink";
            // 
            // textBox_UCD_sink
            // 
            resources.ApplyResources(this.textBox_UCD_sink, "textBox_UCD_sink");
            this.textBox_UCD_sink.Name = "textBox_UCD_sink";
            this.textBox_UCD_sink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_UCD_sink_KeyDown);
            this.textBox_UCD_sink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_UVD_KeyPress);
            this.textBox_UCD_sink.Leave += new System.EventHandler(this.textBox_UCD_sink_Leave);
            // 
            // label_UCD_sink
            // 
            resources.ApplyResources(this.label_UCD_sink, "label_UCD_sink");
            this.label_UCD_sink.Name = "label_UCD_sink";
            // 
            // Communication
            // 
            this.Communication.Controls.Add(this.checkBox_interface_monitor_activation);
            this.Communication.Controls.Add(this.label_interface_monitor_activation);
            this.Communication.Controls.Add(this.textBox_interface_monitor_timeout);
            this.Communication.Controls.Add(this.label_interface_monitor_timeout);
            this.Communication.Controls.Add(this.comboBox_modbus_compliance);
            this.Communication.Controls.Add(this.textBox_connection_timeout_ms);
            this.Communication.Controls.Add(this.label_connect_timeout_ms);
            this.Communication.Controls.Add(this.label_modbus_compliance);
            this.Communication.Controls.Add(this.label_communication);
            resources.ApplyResources(this.Communication, "Communication");
            this.Communication.Name = "Communication";
            this.Communication.UseVisualStyleBackColor = true;
            // 
            // checkBox_interface_monitor_activation
            // 
            resources.ApplyResources(this.checkBox_interface_monitor_activation, "checkBox_interface_monitor_activation");
            this.checkBox_interface_monitor_activation.Name = "checkBox_interface_monitor_activation";
            this.checkBox_interface_monitor_activation.UseVisualStyleBackColor = true;
            this.checkBox_interface_monitor_activation.CheckedChanged += new System.EventHandler(this.checkBox_interface_monitor_activation_CheckedChanged);
            // 
            // label_interface_monitor_activation
            // 
            resources.ApplyResources(this.label_interface_monitor_activation, "label_interface_monitor_activation");
            this.label_interface_monitor_activation.Name = "label_interface_monitor_activation";
            // 
            // textBox_interface_monitor_timeout
            // 
            this.textBox_interface_monitor_timeout.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_interface_monitor_timeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_interface_monitor_timeout, "textBox_interface_monitor_timeout");
            this.textBox_interface_monitor_timeout.Name = "textBox_interface_monitor_timeout";
            this.textBox_interface_monitor_timeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            // 
            // label_interface_monitor_timeout
            // 
            resources.ApplyResources(this.label_interface_monitor_timeout, "label_interface_monitor_timeout");
            this.label_interface_monitor_timeout.Name = "label_interface_monitor_timeout";
            // 
            // comboBox_modbus_compliance
            // 
            this.comboBox_modbus_compliance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_modbus_compliance, "comboBox_modbus_compliance");
            this.comboBox_modbus_compliance.FormattingEnabled = true;
            this.comboBox_modbus_compliance.Items.AddRange(new object[] {
            resources.GetString("comboBox_modbus_compliance.Items"),
            resources.GetString("comboBox_modbus_compliance.Items1")});
            this.comboBox_modbus_compliance.Name = "comboBox_modbus_compliance";
            // 
            // textBox_connection_timeout_ms
            // 
            this.textBox_connection_timeout_ms.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_connection_timeout_ms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_connection_timeout_ms, "textBox_connection_timeout_ms");
            this.textBox_connection_timeout_ms.Name = "textBox_connection_timeout_ms";
            this.textBox_connection_timeout_ms.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            // 
            // label_connect_timeout_ms
            // 
            resources.ApplyResources(this.label_connect_timeout_ms, "label_connect_timeout_ms");
            this.label_connect_timeout_ms.Name = "label_connect_timeout_ms";
            // 
            // label_modbus_compliance
            // 
            resources.ApplyResources(this.label_modbus_compliance, "label_modbus_compliance");
            this.label_modbus_compliance.Name = "label_modbus_compliance";
            // 
            // label_communication
            // 
            resources.ApplyResources(this.label_communication, "label_communication");
            this.label_communication.ForeColor = System.Drawing.Color.Black;
            this.label_communication.Name = "label_communication";
            // 
            // Limits
            // 
            this.Limits.Controls.Add(this.button_reset_limit);
            this.Limits.Controls.Add(this.label_A_imax_right);
            this.Limits.Controls.Add(this.textBox_Imax_right);
            this.Limits.Controls.Add(this.label_V_umax_right);
            this.Limits.Controls.Add(this.textBox_Umax_right);
            this.Limits.Controls.Add(this.label_O_Rmax_sink);
            this.Limits.Controls.Add(this.textBox_Rmax_sink);
            this.Limits.Controls.Add(this.label_Rmax_sink);
            this.Limits.Controls.Add(this.label_W_Pmax_sink);
            this.Limits.Controls.Add(this.textBox_Pmax_sink);
            this.Limits.Controls.Add(this.label_Pmax_sink);
            this.Limits.Controls.Add(this.label_A_Imax_sink);
            this.Limits.Controls.Add(this.textBox_Imax_sink);
            this.Limits.Controls.Add(this.label_Imax_sink);
            this.Limits.Controls.Add(this.label_A_Imin_sink);
            this.Limits.Controls.Add(this.textBox_Imin_sink);
            this.Limits.Controls.Add(this.label_Imin_sink);
            this.Limits.Controls.Add(this.label_O_rmax);
            this.Limits.Controls.Add(this.textBox_Rmax);
            this.Limits.Controls.Add(this.label_Rmax);
            this.Limits.Controls.Add(this.label_W_pmax);
            this.Limits.Controls.Add(this.textBox_Pmax);
            this.Limits.Controls.Add(this.label_Pmax);
            this.Limits.Controls.Add(this.label_A_imax);
            this.Limits.Controls.Add(this.textBox_Imax);
            this.Limits.Controls.Add(this.label_Imax);
            this.Limits.Controls.Add(this.label_A_imin);
            this.Limits.Controls.Add(this.textBox_Imin);
            this.Limits.Controls.Add(this.label_Imin);
            this.Limits.Controls.Add(this.label_V_umax);
            this.Limits.Controls.Add(this.textBox_Umax);
            this.Limits.Controls.Add(this.label_Umax);
            this.Limits.Controls.Add(this.label_V_umin);
            this.Limits.Controls.Add(this.textBox_Umin);
            this.Limits.Controls.Add(this.label_Umin);
            this.Limits.Controls.Add(this.label_limits);
            resources.ApplyResources(this.Limits, "Limits");
            this.Limits.Name = "Limits";
            this.Limits.UseVisualStyleBackColor = true;
            // 
            // button_reset_limit
            // 
            this.button_reset_limit.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_reset_limit, "button_reset_limit");
            this.button_reset_limit.Name = "button_reset_limit";
            this.button_reset_limit.UseVisualStyleBackColor = false;
            this.button_reset_limit.Click += new System.EventHandler(this.button_reset_limit_Click);
            // 
            // label_A_imax_right
            // 
            resources.ApplyResources(this.label_A_imax_right, "label_A_imax_right");
            this.label_A_imax_right.Name = "label_A_imax_right";
            // 
            // textBox_Imax_right
            // 
            resources.ApplyResources(this.textBox_Imax_right, "textBox_Imax_right");
            this.textBox_Imax_right.Name = "textBox_Imax_right";
            this.textBox_Imax_right.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Imax_right_KeyDown);
            this.textBox_Imax_right.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Umin_KeyPress);
            this.textBox_Imax_right.Leave += new System.EventHandler(this.textBox_Imax_right_Leave);
            // 
            // label_V_umax_right
            // 
            resources.ApplyResources(this.label_V_umax_right, "label_V_umax_right");
            this.label_V_umax_right.Name = "label_V_umax_right";
            // 
            // textBox_Umax_right
            // 
            resources.ApplyResources(this.textBox_Umax_right, "textBox_Umax_right");
            this.textBox_Umax_right.Name = "textBox_Umax_right";
            this.textBox_Umax_right.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Umax_right_KeyDown);
            this.textBox_Umax_right.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Umin_KeyPress);
            this.textBox_Umax_right.Leave += new System.EventHandler(this.textBox_Umax_right_Leave);
            // 
            // label_O_Rmax_sink
            // 
            resources.ApplyResources(this.label_O_Rmax_sink, "label_O_Rmax_sink");
            this.label_O_Rmax_sink.Name = "label_O_Rmax_sink";
            // 
            // textBox_Rmax_sink
            // 
            resources.ApplyResources(this.textBox_Rmax_sink, "textBox_Rmax_sink");
            this.textBox_Rmax_sink.Name = "textBox_Rmax_sink";
            this.textBox_Rmax_sink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Rmax_sink_KeyDown);
            this.textBox_Rmax_sink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Umin_KeyPress);
            this.textBox_Rmax_sink.Leave += new System.EventHandler(this.textBox_Rmax_sink_Leave);
            // 
            // label_Rmax_sink
            // 
            resources.ApplyResources(this.label_Rmax_sink, "label_Rmax_sink");
            this.label_Rmax_sink.Name = "label_Rmax_sink";
            // 
            // label_W_Pmax_sink
            // 
            resources.ApplyResources(this.label_W_Pmax_sink, "label_W_Pmax_sink");
            this.label_W_Pmax_sink.Name = "label_W_Pmax_sink";
            // 
            // textBox_Pmax_sink
            // 
            resources.ApplyResources(this.textBox_Pmax_sink, "textBox_Pmax_sink");
            this.textBox_Pmax_sink.Name = "textBox_Pmax_sink";
            this.textBox_Pmax_sink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Pmax_sink_KeyDown);
            this.textBox_Pmax_sink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Umin_KeyPress);
            this.textBox_Pmax_sink.Leave += new System.EventHandler(this.textBox_Pmax_sink_Leave);
            // 
            // label_Pmax_sink
            // 
            resources.ApplyResources(this.label_Pmax_sink, "label_Pmax_sink");
            this.label_Pmax_sink.Name = "label_Pmax_sink";
            // 
            // label_A_Imax_sink
            // 
            resources.ApplyResources(this.label_A_Imax_sink, "label_A_Imax_sink");
            this.label_A_Imax_sink.Name = "label_A_Imax_sink";
            // 
            // textBox_Imax_sink
            // 
            resources.ApplyResources(this.textBox_Imax_sink, "textBox_Imax_sink");
            this.textBox_Imax_sink.Name = "textBox_Imax_sink";
            this.textBox_Imax_sink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Imax_sink_KeyDown);
            this.textBox_Imax_sink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Umin_KeyPress);
            this.textBox_Imax_sink.Leave += new System.EventHandler(this.textBox_Imax_sink_Leave);
            // 
            // label_Imax_sink
            // 
            resources.ApplyResources(this.label_Imax_sink, "label_Imax_sink");
            this.label_Imax_sink.Name = "label_Imax_sink";
            // 
            // label_A_Imin_sink
            // 
            resources.ApplyResources(this.label_A_Imin_sink, "label_A_Imin_sink");
            this.label_A_Imin_sink.Name = "label_A_Imin_sink";
            // 
            // textBox_Imin_sink
            // 
            resources.ApplyResources(this.textBox_Imin_sink, "textBox_Imin_sink");
            this.textBox_Imin_sink.Name = "textBox_Imin_sink";
            this.textBox_Imin_sink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Imin_sink_KeyDown);
            this.textBox_Imin_sink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Umin_KeyPress);
            this.textBox_Imin_sink.Leave += new System.EventHandler(this.textBox_Imin_sink_Leave);
            // 
            // label_Imin_sink
            // 
            resources.ApplyResources(this.label_Imin_sink, "label_Imin_sink");
            this.label_Imin_sink.Name = "label_Imin_sink";
            // 
            // label_O_rmax
            // 
            resources.ApplyResources(this.label_O_rmax, "label_O_rmax");
            this.label_O_rmax.Name = "label_O_rmax";
            // 
            // textBox_Rmax
            // 
            resources.ApplyResources(this.textBox_Rmax, "textBox_Rmax");
            this.textBox_Rmax.Name = "textBox_Rmax";
            this.textBox_Rmax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Rmax_KeyDown);
            this.textBox_Rmax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Umin_KeyPress);
            this.textBox_Rmax.Leave += new System.EventHandler(this.textBox_Rmax_Leave);
            // 
            // label_Rmax
            // 
            resources.ApplyResources(this.label_Rmax, "label_Rmax");
            this.label_Rmax.Name = "label_Rmax";
            // 
            // label_W_pmax
            // 
            resources.ApplyResources(this.label_W_pmax, "label_W_pmax");
            this.label_W_pmax.Name = "label_W_pmax";
            // 
            // textBox_Pmax
            // 
            resources.ApplyResources(this.textBox_Pmax, "textBox_Pmax");
            this.textBox_Pmax.Name = "textBox_Pmax";
            this.textBox_Pmax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Pmax_KeyDown);
            this.textBox_Pmax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Umin_KeyPress);
            this.textBox_Pmax.Leave += new System.EventHandler(this.textBox_Pmax_Leave);
            // 
            // label_Pmax
            // 
            resources.ApplyResources(this.label_Pmax, "label_Pmax");
            this.label_Pmax.Name = "label_Pmax";
            // 
            // label_A_imax
            // 
            resources.ApplyResources(this.label_A_imax, "label_A_imax");
            this.label_A_imax.Name = "label_A_imax";
            // 
            // textBox_Imax
            // 
            resources.ApplyResources(this.textBox_Imax, "textBox_Imax");
            this.textBox_Imax.Name = "textBox_Imax";
            this.textBox_Imax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Imax_KeyDown);
            this.textBox_Imax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Umin_KeyPress);
            this.textBox_Imax.Leave += new System.EventHandler(this.textBox_Imax_Leave);
            // 
            // label_Imax
            // 
            resources.ApplyResources(this.label_Imax, "label_Imax");
            this.label_Imax.Name = "label_Imax";
            // 
            // label_A_imin
            // 
            resources.ApplyResources(this.label_A_imin, "label_A_imin");
            this.label_A_imin.Name = "label_A_imin";
            // 
            // textBox_Imin
            // 
            resources.ApplyResources(this.textBox_Imin, "textBox_Imin");
            this.textBox_Imin.Name = "textBox_Imin";
            this.textBox_Imin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Imin_KeyDown);
            this.textBox_Imin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Umin_KeyPress);
            this.textBox_Imin.Leave += new System.EventHandler(this.textBox_Imin_Leave);
            // 
            // label_Imin
            // 
            resources.ApplyResources(this.label_Imin, "label_Imin");
            this.label_Imin.Name = "label_Imin";
            // 
            // label_V_umax
            // 
            resources.ApplyResources(this.label_V_umax, "label_V_umax");
            this.label_V_umax.Name = "label_V_umax";
            // 
            // textBox_Umax
            // 
            resources.ApplyResources(this.textBox_Umax, "textBox_Umax");
            this.textBox_Umax.Name = "textBox_Umax";
            this.textBox_Umax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Umax_KeyDown);
            this.textBox_Umax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Umin_KeyPress);
            this.textBox_Umax.Leave += new System.EventHandler(this.textBox_Umax_Leave);
            // 
            // label_Umax
            // 
            resources.ApplyResources(this.label_Umax, "label_Umax");
            this.label_Umax.Name = "label_Umax";
            // 
            // label_V_umin
            // 
            resources.ApplyResources(this.label_V_umin, "label_V_umin");
            this.label_V_umin.Name = "label_V_umin";
            // 
            // textBox_Umin
            // 
            resources.ApplyResources(this.textBox_Umin, "textBox_Umin");
            this.textBox_Umin.Name = "textBox_Umin";
            this.textBox_Umin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Umin_KeyDown);
            this.textBox_Umin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Umin_KeyPress);
            this.textBox_Umin.Leave += new System.EventHandler(this.textBox_Umin_Leave);
            // 
            // label_Umin
            // 
            resources.ApplyResources(this.label_Umin, "label_Umin");
            this.label_Umin.Name = "label_Umin";
            // 
            // label_limits
            // 
            resources.ApplyResources(this.label_limits, "label_limits");
            this.label_limits.ForeColor = System.Drawing.Color.Black;
            this.label_limits.Name = "label_limits";
            // 
            // Other
            // 
            this.Other.Controls.Add(this.button_profile_load);
            this.Other.Controls.Add(this.button_profile_save);
            this.Other.Controls.Add(this.label_profile);
            this.Other.Controls.Add(this.comboBox_controller_speed);
            this.Other.Controls.Add(this.label_controller_speed);
            this.Other.Controls.Add(this.comboBox_semi_f47);
            this.Other.Controls.Add(this.label_semi_f47);
            this.Other.Controls.Add(this.checkBox_enable_tracking);
            this.Other.Controls.Add(this.label_enable_tracking);
            this.Other.Controls.Add(this.label_reset_default);
            this.Other.Controls.Add(this.button_reset_default);
            this.Other.Controls.Add(this.comboBox_Output_after_OT_alarm);
            this.Other.Controls.Add(this.label_Output_after_OT_alarm);
            this.Other.Controls.Add(this.comboBox_Output_after_remote);
            this.Other.Controls.Add(this.label_Output_after_remote);
            this.Other.Controls.Add(this.comboBox_voltage_controller);
            this.Other.Controls.Add(this.label_voltage_controller);
            this.Other.Controls.Add(this.comboBox_Output_after_Pow_On);
            this.Other.Controls.Add(this.comboBox_operation_mode);
            this.Other.Controls.Add(this.label_enable_r_mode);
            this.Other.Controls.Add(this.comboBox_Output_after_PF_alarm);
            this.Other.Controls.Add(this.label_Output_after_PF_alarm);
            this.Other.Controls.Add(this.label_other);
            this.Other.Controls.Add(this.txtUserText);
            this.Other.Controls.Add(this.label_Output_after_Pow_On);
            this.Other.Controls.Add(this.label_user_text);
            resources.ApplyResources(this.Other, "Other");
            this.Other.Name = "Other";
            this.Other.UseVisualStyleBackColor = true;
            // 
            // button_profile_load
            // 
            this.button_profile_load.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_profile_load, "button_profile_load");
            this.button_profile_load.Name = "button_profile_load";
            this.button_profile_load.UseVisualStyleBackColor = false;
            this.button_profile_load.Click += new System.EventHandler(this.button_profile_load_Click);
            // 
            // button_profile_save
            // 
            this.button_profile_save.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_profile_save, "button_profile_save");
            this.button_profile_save.Name = "button_profile_save";
            this.button_profile_save.UseVisualStyleBackColor = false;
            this.button_profile_save.Click += new System.EventHandler(this.button_profile_save_Click);
            // 
            // label_profile
            // 
            resources.ApplyResources(this.label_profile, "label_profile");
            this.label_profile.Name = "label_profile";
            // 
            // comboBox_controller_speed
            // 
            this.comboBox_controller_speed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_controller_speed, "comboBox_controller_speed");
            this.comboBox_controller_speed.FormattingEnabled = true;
            this.comboBox_controller_speed.Items.AddRange(new object[] {
            resources.GetString("comboBox_controller_speed.Items"),
            resources.GetString("comboBox_controller_speed.Items1"),
            resources.GetString("comboBox_controller_speed.Items2")});
            this.comboBox_controller_speed.Name = "comboBox_controller_speed";
            // 
            // label_controller_speed
            // 
            resources.ApplyResources(this.label_controller_speed, "label_controller_speed");
            this.label_controller_speed.Name = "label_controller_speed";
            // 
            // comboBox_semi_f47
            // 
            this.comboBox_semi_f47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_semi_f47, "comboBox_semi_f47");
            this.comboBox_semi_f47.FormattingEnabled = true;
            this.comboBox_semi_f47.Items.AddRange(new object[] {
            resources.GetString("comboBox_semi_f47.Items"),
            resources.GetString("comboBox_semi_f47.Items1")});
            this.comboBox_semi_f47.Name = "comboBox_semi_f47";
            // 
            // label_semi_f47
            // 
            resources.ApplyResources(this.label_semi_f47, "label_semi_f47");
            this.label_semi_f47.Name = "label_semi_f47";
            // 
            // checkBox_enable_tracking
            // 
            resources.ApplyResources(this.checkBox_enable_tracking, "checkBox_enable_tracking");
            this.checkBox_enable_tracking.Name = "checkBox_enable_tracking";
            this.checkBox_enable_tracking.UseVisualStyleBackColor = true;
            // 
            // label_enable_tracking
            // 
            resources.ApplyResources(this.label_enable_tracking, "label_enable_tracking");
            this.label_enable_tracking.Name = "label_enable_tracking";
            // 
            // label_reset_default
            // 
            resources.ApplyResources(this.label_reset_default, "label_reset_default");
            this.label_reset_default.Name = "label_reset_default";
            // 
            // button_reset_default
            // 
            this.button_reset_default.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_reset_default, "button_reset_default");
            this.button_reset_default.Name = "button_reset_default";
            this.button_reset_default.UseVisualStyleBackColor = false;
            this.button_reset_default.Click += new System.EventHandler(this.button_reset_default_Click);
            // 
            // comboBox_Output_after_OT_alarm
            // 
            this.comboBox_Output_after_OT_alarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Output_after_OT_alarm, "comboBox_Output_after_OT_alarm");
            this.comboBox_Output_after_OT_alarm.FormattingEnabled = true;
            this.comboBox_Output_after_OT_alarm.Items.AddRange(new object[] {
            resources.GetString("comboBox_Output_after_OT_alarm.Items"),
            resources.GetString("comboBox_Output_after_OT_alarm.Items1")});
            this.comboBox_Output_after_OT_alarm.Name = "comboBox_Output_after_OT_alarm";
            // 
            // label_Output_after_OT_alarm
            // 
            resources.ApplyResources(this.label_Output_after_OT_alarm, "label_Output_after_OT_alarm");
            this.label_Output_after_OT_alarm.Name = "label_Output_after_OT_alarm";
            // 
            // comboBox_Output_after_remote
            // 
            this.comboBox_Output_after_remote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Output_after_remote, "comboBox_Output_after_remote");
            this.comboBox_Output_after_remote.FormattingEnabled = true;
            this.comboBox_Output_after_remote.Items.AddRange(new object[] {
            resources.GetString("comboBox_Output_after_remote.Items"),
            resources.GetString("comboBox_Output_after_remote.Items1")});
            this.comboBox_Output_after_remote.Name = "comboBox_Output_after_remote";
            // 
            // label_Output_after_remote
            // 
            resources.ApplyResources(this.label_Output_after_remote, "label_Output_after_remote");
            this.label_Output_after_remote.Name = "label_Output_after_remote";
            // 
            // comboBox_voltage_controller
            // 
            this.comboBox_voltage_controller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_voltage_controller, "comboBox_voltage_controller");
            this.comboBox_voltage_controller.FormattingEnabled = true;
            this.comboBox_voltage_controller.Items.AddRange(new object[] {
            resources.GetString("comboBox_voltage_controller.Items"),
            resources.GetString("comboBox_voltage_controller.Items1")});
            this.comboBox_voltage_controller.Name = "comboBox_voltage_controller";
            // 
            // label_voltage_controller
            // 
            resources.ApplyResources(this.label_voltage_controller, "label_voltage_controller");
            this.label_voltage_controller.Name = "label_voltage_controller";
            // 
            // comboBox_Output_after_Pow_On
            // 
            this.comboBox_Output_after_Pow_On.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Output_after_Pow_On, "comboBox_Output_after_Pow_On");
            this.comboBox_Output_after_Pow_On.FormattingEnabled = true;
            this.comboBox_Output_after_Pow_On.Items.AddRange(new object[] {
            resources.GetString("comboBox_Output_after_Pow_On.Items"),
            resources.GetString("comboBox_Output_after_Pow_On.Items1")});
            this.comboBox_Output_after_Pow_On.Name = "comboBox_Output_after_Pow_On";
            // 
            // comboBox_operation_mode
            // 
            this.comboBox_operation_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_operation_mode, "comboBox_operation_mode");
            this.comboBox_operation_mode.FormattingEnabled = true;
            this.comboBox_operation_mode.Items.AddRange(new object[] {
            resources.GetString("comboBox_operation_mode.Items"),
            resources.GetString("comboBox_operation_mode.Items1")});
            this.comboBox_operation_mode.Name = "comboBox_operation_mode";
            // 
            // label_enable_r_mode
            // 
            resources.ApplyResources(this.label_enable_r_mode, "label_enable_r_mode");
            this.label_enable_r_mode.Name = "label_enable_r_mode";
            // 
            // comboBox_Output_after_PF_alarm
            // 
            this.comboBox_Output_after_PF_alarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Output_after_PF_alarm, "comboBox_Output_after_PF_alarm");
            this.comboBox_Output_after_PF_alarm.FormattingEnabled = true;
            this.comboBox_Output_after_PF_alarm.Items.AddRange(new object[] {
            resources.GetString("comboBox_Output_after_PF_alarm.Items"),
            resources.GetString("comboBox_Output_after_PF_alarm.Items1")});
            this.comboBox_Output_after_PF_alarm.Name = "comboBox_Output_after_PF_alarm";
            // 
            // label_Output_after_PF_alarm
            // 
            resources.ApplyResources(this.label_Output_after_PF_alarm, "label_Output_after_PF_alarm");
            this.label_Output_after_PF_alarm.Name = "label_Output_after_PF_alarm";
            // 
            // CAN_interface
            // 
            this.CAN_interface.Controls.Add(this.panel2);
            resources.ApplyResources(this.CAN_interface, "CAN_interface");
            this.CAN_interface.Name = "CAN_interface";
            this.CAN_interface.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.groupBox_can_timing);
            this.panel2.Controls.Add(this.groupBox_can_id);
            this.panel2.Controls.Add(this.groupBox_can_communication);
            this.panel2.Controls.Add(this.label_CAN_interface);
            this.panel2.Name = "panel2";
            // 
            // groupBox_can_timing
            // 
            this.groupBox_can_timing.Controls.Add(this.textBox_can_cyclic_read_time_set_sink);
            this.groupBox_can_timing.Controls.Add(this.label_can_cyclic_read_time_set_sink);
            this.groupBox_can_timing.Controls.Add(this.textBox_can_cyclic_read_time_limit3_sink);
            this.groupBox_can_timing.Controls.Add(this.label_can_cyclic_read_time_limit3_sink);
            this.groupBox_can_timing.Controls.Add(this.label_can_cyclic_read_time_actual);
            this.groupBox_can_timing.Controls.Add(this.label_can_cyclic_read_time_status);
            this.groupBox_can_timing.Controls.Add(this.textBox_can_cyclic_read_time_status);
            this.groupBox_can_timing.Controls.Add(this.textBox_can_cyclic_read_time_set);
            this.groupBox_can_timing.Controls.Add(this.textBox_can_cyclic_read_time_actual);
            this.groupBox_can_timing.Controls.Add(this.label_can_cyclic_read_time_set);
            this.groupBox_can_timing.Controls.Add(this.textBox_can_cyclic_read_time_limit1);
            this.groupBox_can_timing.Controls.Add(this.label_can_cyclic_read_time_limit2);
            this.groupBox_can_timing.Controls.Add(this.label_can_cyclic_read_time_limit1);
            this.groupBox_can_timing.Controls.Add(this.textBox_can_cyclic_read_time_limit2);
            resources.ApplyResources(this.groupBox_can_timing, "groupBox_can_timing");
            this.groupBox_can_timing.Name = "groupBox_can_timing";
            this.groupBox_can_timing.TabStop = false;
            // 
            // textBox_can_cyclic_read_time_set_sink
            // 
            resources.ApplyResources(this.textBox_can_cyclic_read_time_set_sink, "textBox_can_cyclic_read_time_set_sink");
            this.textBox_can_cyclic_read_time_set_sink.Name = "textBox_can_cyclic_read_time_set_sink";
            this.textBox_can_cyclic_read_time_set_sink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_can_cyclic_read_time_set_sink_KeyDown);
            this.textBox_can_cyclic_read_time_set_sink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_can_cyclic_read_time_status_KeyPress);
            this.textBox_can_cyclic_read_time_set_sink.Leave += new System.EventHandler(this.textBox_can_cyclic_read_time_set_sink_Leave);
            // 
            // label_can_cyclic_read_time_set_sink
            // 
            resources.ApplyResources(this.label_can_cyclic_read_time_set_sink, "label_can_cyclic_read_time_set_sink");
            this.label_can_cyclic_read_time_set_sink.Name = "label_can_cyclic_read_time_set_sink";
            // 
            // textBox_can_cyclic_read_time_limit3_sink
            // 
            resources.ApplyResources(this.textBox_can_cyclic_read_time_limit3_sink, "textBox_can_cyclic_read_time_limit3_sink");
            this.textBox_can_cyclic_read_time_limit3_sink.Name = "textBox_can_cyclic_read_time_limit3_sink";
            this.textBox_can_cyclic_read_time_limit3_sink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_can_cyclic_read_time_limit3_sink_KeyDown);
            this.textBox_can_cyclic_read_time_limit3_sink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_can_cyclic_read_time_status_KeyPress);
            this.textBox_can_cyclic_read_time_limit3_sink.Leave += new System.EventHandler(this.textBox_can_cyclic_read_time_limit3_sink_Leave);
            // 
            // label_can_cyclic_read_time_limit3_sink
            // 
            resources.ApplyResources(this.label_can_cyclic_read_time_limit3_sink, "label_can_cyclic_read_time_limit3_sink");
            this.label_can_cyclic_read_time_limit3_sink.Name = "label_can_cyclic_read_time_limit3_sink";
            // 
            // label_can_cyclic_read_time_actual
            // 
            resources.ApplyResources(this.label_can_cyclic_read_time_actual, "label_can_cyclic_read_time_actual");
            this.label_can_cyclic_read_time_actual.Name = "label_can_cyclic_read_time_actual";
            // 
            // label_can_cyclic_read_time_status
            // 
            resources.ApplyResources(this.label_can_cyclic_read_time_status, "label_can_cyclic_read_time_status");
            this.label_can_cyclic_read_time_status.Name = "label_can_cyclic_read_time_status";
            // 
            // textBox_can_cyclic_read_time_status
            // 
            resources.ApplyResources(this.textBox_can_cyclic_read_time_status, "textBox_can_cyclic_read_time_status");
            this.textBox_can_cyclic_read_time_status.Name = "textBox_can_cyclic_read_time_status";
            this.textBox_can_cyclic_read_time_status.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_can_cyclic_read_time_status_KeyDown);
            this.textBox_can_cyclic_read_time_status.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_can_cyclic_read_time_status_KeyPress);
            this.textBox_can_cyclic_read_time_status.Leave += new System.EventHandler(this.textBox_can_cyclic_read_time_status_Leave);
            // 
            // textBox_can_cyclic_read_time_set
            // 
            resources.ApplyResources(this.textBox_can_cyclic_read_time_set, "textBox_can_cyclic_read_time_set");
            this.textBox_can_cyclic_read_time_set.Name = "textBox_can_cyclic_read_time_set";
            this.textBox_can_cyclic_read_time_set.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_can_cyclic_read_time_set_KeyDown);
            this.textBox_can_cyclic_read_time_set.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_can_cyclic_read_time_status_KeyPress);
            this.textBox_can_cyclic_read_time_set.Leave += new System.EventHandler(this.textBox_can_cyclic_read_time_set_Leave);
            // 
            // textBox_can_cyclic_read_time_actual
            // 
            resources.ApplyResources(this.textBox_can_cyclic_read_time_actual, "textBox_can_cyclic_read_time_actual");
            this.textBox_can_cyclic_read_time_actual.Name = "textBox_can_cyclic_read_time_actual";
            this.textBox_can_cyclic_read_time_actual.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_can_cyclic_read_time_actual_KeyDown);
            this.textBox_can_cyclic_read_time_actual.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_can_cyclic_read_time_status_KeyPress);
            this.textBox_can_cyclic_read_time_actual.Leave += new System.EventHandler(this.textBox_can_cyclic_read_time_actual_Leave);
            // 
            // label_can_cyclic_read_time_set
            // 
            resources.ApplyResources(this.label_can_cyclic_read_time_set, "label_can_cyclic_read_time_set");
            this.label_can_cyclic_read_time_set.Name = "label_can_cyclic_read_time_set";
            // 
            // textBox_can_cyclic_read_time_limit1
            // 
            resources.ApplyResources(this.textBox_can_cyclic_read_time_limit1, "textBox_can_cyclic_read_time_limit1");
            this.textBox_can_cyclic_read_time_limit1.Name = "textBox_can_cyclic_read_time_limit1";
            this.textBox_can_cyclic_read_time_limit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_can_cyclic_read_time_limit1_KeyDown);
            this.textBox_can_cyclic_read_time_limit1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_can_cyclic_read_time_status_KeyPress);
            this.textBox_can_cyclic_read_time_limit1.Leave += new System.EventHandler(this.textBox_can_cyclic_read_time_limit1_Leave);
            // 
            // label_can_cyclic_read_time_limit2
            // 
            resources.ApplyResources(this.label_can_cyclic_read_time_limit2, "label_can_cyclic_read_time_limit2");
            this.label_can_cyclic_read_time_limit2.Name = "label_can_cyclic_read_time_limit2";
            // 
            // label_can_cyclic_read_time_limit1
            // 
            resources.ApplyResources(this.label_can_cyclic_read_time_limit1, "label_can_cyclic_read_time_limit1");
            this.label_can_cyclic_read_time_limit1.Name = "label_can_cyclic_read_time_limit1";
            // 
            // textBox_can_cyclic_read_time_limit2
            // 
            resources.ApplyResources(this.textBox_can_cyclic_read_time_limit2, "textBox_can_cyclic_read_time_limit2");
            this.textBox_can_cyclic_read_time_limit2.Name = "textBox_can_cyclic_read_time_limit2";
            this.textBox_can_cyclic_read_time_limit2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_can_cyclic_read_time_limit2_KeyDown);
            this.textBox_can_cyclic_read_time_limit2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_can_cyclic_read_time_status_KeyPress);
            this.textBox_can_cyclic_read_time_limit2.Leave += new System.EventHandler(this.textBox_can_cyclic_read_time_limit2_Leave);
            // 
            // groupBox_can_id
            // 
            this.groupBox_can_id.Controls.Add(this.btn_format_can_cyclic_read);
            this.groupBox_can_id.Controls.Add(this.btn_format_can_cyclic_send);
            this.groupBox_can_id.Controls.Add(this.btn_format_can_base_id);
            this.groupBox_can_id.Controls.Add(this.btn_format_can_broadcast_id);
            this.groupBox_can_id.Controls.Add(this.textBox_can_base_id);
            this.groupBox_can_id.Controls.Add(this.label_can_cyclic_read_id);
            this.groupBox_can_id.Controls.Add(this.textBox_can_cyclic_read);
            this.groupBox_can_id.Controls.Add(this.textBox_can_cyclic_send);
            this.groupBox_can_id.Controls.Add(this.label_can_cyclic_send_id);
            this.groupBox_can_id.Controls.Add(this.label_can_broadcast_id);
            this.groupBox_can_id.Controls.Add(this.textBox_can_broadcast_id);
            this.groupBox_can_id.Controls.Add(this.label_can_base_id);
            resources.ApplyResources(this.groupBox_can_id, "groupBox_can_id");
            this.groupBox_can_id.Name = "groupBox_can_id";
            this.groupBox_can_id.TabStop = false;
            // 
            // btn_format_can_cyclic_read
            // 
            resources.ApplyResources(this.btn_format_can_cyclic_read, "btn_format_can_cyclic_read");
            this.btn_format_can_cyclic_read.Name = "btn_format_can_cyclic_read";
            this.btn_format_can_cyclic_read.UseVisualStyleBackColor = true;
            this.btn_format_can_cyclic_read.Click += new System.EventHandler(this.btn_format_can_cyclic_read_Click);
            // 
            // btn_format_can_cyclic_send
            // 
            resources.ApplyResources(this.btn_format_can_cyclic_send, "btn_format_can_cyclic_send");
            this.btn_format_can_cyclic_send.Name = "btn_format_can_cyclic_send";
            this.btn_format_can_cyclic_send.UseVisualStyleBackColor = true;
            this.btn_format_can_cyclic_send.Click += new System.EventHandler(this.btn_format_can_cyclic_send_Click);
            // 
            // btn_format_can_base_id
            // 
            resources.ApplyResources(this.btn_format_can_base_id, "btn_format_can_base_id");
            this.btn_format_can_base_id.Name = "btn_format_can_base_id";
            this.btn_format_can_base_id.UseVisualStyleBackColor = true;
            this.btn_format_can_base_id.Click += new System.EventHandler(this.btn_format_can_base_id_Click);
            // 
            // btn_format_can_broadcast_id
            // 
            resources.ApplyResources(this.btn_format_can_broadcast_id, "btn_format_can_broadcast_id");
            this.btn_format_can_broadcast_id.Name = "btn_format_can_broadcast_id";
            this.btn_format_can_broadcast_id.UseVisualStyleBackColor = true;
            this.btn_format_can_broadcast_id.Click += new System.EventHandler(this.btn_format_can_broadcast_id_Click);
            // 
            // textBox_can_base_id
            // 
            resources.ApplyResources(this.textBox_can_base_id, "textBox_can_base_id");
            this.textBox_can_base_id.Name = "textBox_can_base_id";
            this.textBox_can_base_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_can_base_id_KeyDown);
            this.textBox_can_base_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_can_base_id_KeyPress);
            this.textBox_can_base_id.Leave += new System.EventHandler(this.textBox_can_base_id_Leave);
            // 
            // label_can_cyclic_read_id
            // 
            resources.ApplyResources(this.label_can_cyclic_read_id, "label_can_cyclic_read_id");
            this.label_can_cyclic_read_id.Name = "label_can_cyclic_read_id";
            // 
            // textBox_can_cyclic_read
            // 
            resources.ApplyResources(this.textBox_can_cyclic_read, "textBox_can_cyclic_read");
            this.textBox_can_cyclic_read.Name = "textBox_can_cyclic_read";
            this.textBox_can_cyclic_read.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_can_cyclic_read_KeyDown);
            this.textBox_can_cyclic_read.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_can_base_id_KeyPress);
            this.textBox_can_cyclic_read.Leave += new System.EventHandler(this.textBox_can_cyclic_read_Leave);
            // 
            // textBox_can_cyclic_send
            // 
            resources.ApplyResources(this.textBox_can_cyclic_send, "textBox_can_cyclic_send");
            this.textBox_can_cyclic_send.Name = "textBox_can_cyclic_send";
            this.textBox_can_cyclic_send.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_can_cyclic_send_KeyDown);
            this.textBox_can_cyclic_send.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_can_base_id_KeyPress);
            this.textBox_can_cyclic_send.Leave += new System.EventHandler(this.textBox_can_cyclic_send_Leave);
            // 
            // label_can_cyclic_send_id
            // 
            resources.ApplyResources(this.label_can_cyclic_send_id, "label_can_cyclic_send_id");
            this.label_can_cyclic_send_id.Name = "label_can_cyclic_send_id";
            // 
            // label_can_broadcast_id
            // 
            resources.ApplyResources(this.label_can_broadcast_id, "label_can_broadcast_id");
            this.label_can_broadcast_id.Name = "label_can_broadcast_id";
            // 
            // textBox_can_broadcast_id
            // 
            resources.ApplyResources(this.textBox_can_broadcast_id, "textBox_can_broadcast_id");
            this.textBox_can_broadcast_id.Name = "textBox_can_broadcast_id";
            this.textBox_can_broadcast_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_can_broadcast_id_KeyDown);
            this.textBox_can_broadcast_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_can_base_id_KeyPress);
            this.textBox_can_broadcast_id.Leave += new System.EventHandler(this.textBox_can_broadcast_id_Leave);
            // 
            // label_can_base_id
            // 
            resources.ApplyResources(this.label_can_base_id, "label_can_base_id");
            this.label_can_base_id.Name = "label_can_base_id";
            // 
            // groupBox_can_communication
            // 
            this.groupBox_can_communication.Controls.Add(this.comboBox_can_data_len);
            this.groupBox_can_communication.Controls.Add(this.comboBox_can_baudrate);
            this.groupBox_can_communication.Controls.Add(this.label_can_baudrate);
            this.groupBox_can_communication.Controls.Add(this.label_can_data_len);
            this.groupBox_can_communication.Controls.Add(this.comboBox_can_termination);
            this.groupBox_can_communication.Controls.Add(this.label_can_termination);
            this.groupBox_can_communication.Controls.Add(this.comboBox_can_id_format);
            this.groupBox_can_communication.Controls.Add(this.label_can_id_format);
            resources.ApplyResources(this.groupBox_can_communication, "groupBox_can_communication");
            this.groupBox_can_communication.Name = "groupBox_can_communication";
            this.groupBox_can_communication.TabStop = false;
            // 
            // comboBox_can_data_len
            // 
            this.comboBox_can_data_len.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_can_data_len, "comboBox_can_data_len");
            this.comboBox_can_data_len.FormattingEnabled = true;
            this.comboBox_can_data_len.Items.AddRange(new object[] {
            resources.GetString("comboBox_can_data_len.Items"),
            resources.GetString("comboBox_can_data_len.Items1")});
            this.comboBox_can_data_len.Name = "comboBox_can_data_len";
            // 
            // comboBox_can_baudrate
            // 
            this.comboBox_can_baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_can_baudrate, "comboBox_can_baudrate");
            this.comboBox_can_baudrate.FormattingEnabled = true;
            this.comboBox_can_baudrate.Items.AddRange(new object[] {
            resources.GetString("comboBox_can_baudrate.Items"),
            resources.GetString("comboBox_can_baudrate.Items1"),
            resources.GetString("comboBox_can_baudrate.Items2"),
            resources.GetString("comboBox_can_baudrate.Items3"),
            resources.GetString("comboBox_can_baudrate.Items4"),
            resources.GetString("comboBox_can_baudrate.Items5"),
            resources.GetString("comboBox_can_baudrate.Items6"),
            resources.GetString("comboBox_can_baudrate.Items7")});
            this.comboBox_can_baudrate.Name = "comboBox_can_baudrate";
            // 
            // label_can_baudrate
            // 
            resources.ApplyResources(this.label_can_baudrate, "label_can_baudrate");
            this.label_can_baudrate.Name = "label_can_baudrate";
            // 
            // label_can_data_len
            // 
            resources.ApplyResources(this.label_can_data_len, "label_can_data_len");
            this.label_can_data_len.Name = "label_can_data_len";
            // 
            // comboBox_can_termination
            // 
            this.comboBox_can_termination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_can_termination, "comboBox_can_termination");
            this.comboBox_can_termination.FormattingEnabled = true;
            this.comboBox_can_termination.Items.AddRange(new object[] {
            resources.GetString("comboBox_can_termination.Items"),
            resources.GetString("comboBox_can_termination.Items1")});
            this.comboBox_can_termination.Name = "comboBox_can_termination";
            // 
            // label_can_termination
            // 
            resources.ApplyResources(this.label_can_termination, "label_can_termination");
            this.label_can_termination.Name = "label_can_termination";
            // 
            // comboBox_can_id_format
            // 
            this.comboBox_can_id_format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_can_id_format, "comboBox_can_id_format");
            this.comboBox_can_id_format.FormattingEnabled = true;
            this.comboBox_can_id_format.Items.AddRange(new object[] {
            resources.GetString("comboBox_can_id_format.Items"),
            resources.GetString("comboBox_can_id_format.Items1")});
            this.comboBox_can_id_format.Name = "comboBox_can_id_format";
            this.comboBox_can_id_format.SelectedIndexChanged += new System.EventHandler(this.comboBox_can_id_format_SelectedIndexChanged);
            // 
            // label_can_id_format
            // 
            resources.ApplyResources(this.label_can_id_format, "label_can_id_format");
            this.label_can_id_format.Name = "label_can_id_format";
            // 
            // label_CAN_interface
            // 
            resources.ApplyResources(this.label_CAN_interface, "label_CAN_interface");
            this.label_CAN_interface.ForeColor = System.Drawing.Color.Black;
            this.label_CAN_interface.Name = "label_CAN_interface";
            // 
            // RS232_interface
            // 
            this.RS232_interface.Controls.Add(this.label_rs232_interface);
            this.RS232_interface.Controls.Add(this.comboBox_rs232_baudrate);
            this.RS232_interface.Controls.Add(this.label_rs232_baudrate);
            resources.ApplyResources(this.RS232_interface, "RS232_interface");
            this.RS232_interface.Name = "RS232_interface";
            this.RS232_interface.UseVisualStyleBackColor = true;
            // 
            // label_rs232_interface
            // 
            resources.ApplyResources(this.label_rs232_interface, "label_rs232_interface");
            this.label_rs232_interface.ForeColor = System.Drawing.Color.Black;
            this.label_rs232_interface.Name = "label_rs232_interface";
            // 
            // comboBox_rs232_baudrate
            // 
            this.comboBox_rs232_baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_rs232_baudrate, "comboBox_rs232_baudrate");
            this.comboBox_rs232_baudrate.FormattingEnabled = true;
            this.comboBox_rs232_baudrate.Items.AddRange(new object[] {
            resources.GetString("comboBox_rs232_baudrate.Items"),
            resources.GetString("comboBox_rs232_baudrate.Items1"),
            resources.GetString("comboBox_rs232_baudrate.Items2"),
            resources.GetString("comboBox_rs232_baudrate.Items3"),
            resources.GetString("comboBox_rs232_baudrate.Items4"),
            resources.GetString("comboBox_rs232_baudrate.Items5"),
            resources.GetString("comboBox_rs232_baudrate.Items6")});
            this.comboBox_rs232_baudrate.Name = "comboBox_rs232_baudrate";
            // 
            // label_rs232_baudrate
            // 
            resources.ApplyResources(this.label_rs232_baudrate, "label_rs232_baudrate");
            this.label_rs232_baudrate.Name = "label_rs232_baudrate";
            // 
            // Profinet_interface
            // 
            this.Profinet_interface.Controls.Add(this.textBox_profinet_station_name);
            this.Profinet_interface.Controls.Add(this.label_profinet_interface);
            this.Profinet_interface.Controls.Add(this.label_profinet_install_date);
            this.Profinet_interface.Controls.Add(this.label_profinet_function);
            this.Profinet_interface.Controls.Add(this.textBox_profinet_function_tag);
            this.Profinet_interface.Controls.Add(this.textBox_profinet_description);
            this.Profinet_interface.Controls.Add(this.label_profinet_description);
            this.Profinet_interface.Controls.Add(this.labellabel_profinet_station_name);
            this.Profinet_interface.Controls.Add(this.label_profinet_location);
            this.Profinet_interface.Controls.Add(this.textBox_profinet_installation_date);
            this.Profinet_interface.Controls.Add(this.textBox_profinet_location_tag);
            resources.ApplyResources(this.Profinet_interface, "Profinet_interface");
            this.Profinet_interface.Name = "Profinet_interface";
            this.Profinet_interface.UseVisualStyleBackColor = true;
            // 
            // textBox_profinet_station_name
            // 
            resources.ApplyResources(this.textBox_profinet_station_name, "textBox_profinet_station_name");
            this.textBox_profinet_station_name.Name = "textBox_profinet_station_name";
            this.textBox_profinet_station_name.ReadOnly = true;
            // 
            // label_profinet_interface
            // 
            resources.ApplyResources(this.label_profinet_interface, "label_profinet_interface");
            this.label_profinet_interface.ForeColor = System.Drawing.Color.Black;
            this.label_profinet_interface.Name = "label_profinet_interface";
            // 
            // label_profinet_install_date
            // 
            resources.ApplyResources(this.label_profinet_install_date, "label_profinet_install_date");
            this.label_profinet_install_date.Name = "label_profinet_install_date";
            // 
            // label_profinet_function
            // 
            resources.ApplyResources(this.label_profinet_function, "label_profinet_function");
            this.label_profinet_function.Name = "label_profinet_function";
            // 
            // textBox_profinet_function_tag
            // 
            resources.ApplyResources(this.textBox_profinet_function_tag, "textBox_profinet_function_tag");
            this.textBox_profinet_function_tag.Name = "textBox_profinet_function_tag";
            // 
            // textBox_profinet_description
            // 
            resources.ApplyResources(this.textBox_profinet_description, "textBox_profinet_description");
            this.textBox_profinet_description.Name = "textBox_profinet_description";
            // 
            // label_profinet_description
            // 
            resources.ApplyResources(this.label_profinet_description, "label_profinet_description");
            this.label_profinet_description.Name = "label_profinet_description";
            // 
            // labellabel_profinet_station_name
            // 
            resources.ApplyResources(this.labellabel_profinet_station_name, "labellabel_profinet_station_name");
            this.labellabel_profinet_station_name.Name = "labellabel_profinet_station_name";
            // 
            // label_profinet_location
            // 
            resources.ApplyResources(this.label_profinet_location, "label_profinet_location");
            this.label_profinet_location.Name = "label_profinet_location";
            // 
            // textBox_profinet_installation_date
            // 
            resources.ApplyResources(this.textBox_profinet_installation_date, "textBox_profinet_installation_date");
            this.textBox_profinet_installation_date.Name = "textBox_profinet_installation_date";
            // 
            // textBox_profinet_location_tag
            // 
            resources.ApplyResources(this.textBox_profinet_location_tag, "textBox_profinet_location_tag");
            this.textBox_profinet_location_tag.Name = "textBox_profinet_location_tag";
            // 
            // GPIB_interface
            // 
            this.GPIB_interface.Controls.Add(this.textBox_gpib_address);
            this.GPIB_interface.Controls.Add(this.label_gpib_interface);
            this.GPIB_interface.Controls.Add(this.label_gpib_address);
            resources.ApplyResources(this.GPIB_interface, "GPIB_interface");
            this.GPIB_interface.Name = "GPIB_interface";
            this.GPIB_interface.UseVisualStyleBackColor = true;
            // 
            // textBox_gpib_address
            // 
            this.textBox_gpib_address.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_gpib_address.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_gpib_address, "textBox_gpib_address");
            this.textBox_gpib_address.Name = "textBox_gpib_address";
            this.textBox_gpib_address.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // label_gpib_interface
            // 
            resources.ApplyResources(this.label_gpib_interface, "label_gpib_interface");
            this.label_gpib_interface.ForeColor = System.Drawing.Color.Black;
            this.label_gpib_interface.Name = "label_gpib_interface";
            // 
            // label_gpib_address
            // 
            resources.ApplyResources(this.label_gpib_address, "label_gpib_address");
            this.label_gpib_address.Name = "label_gpib_address";
            // 
            // CANopen_interface
            // 
            this.CANopen_interface.Controls.Add(this.textBox_canopen_slave_address);
            this.CANopen_interface.Controls.Add(this.label_canopen_node_address);
            this.CANopen_interface.Controls.Add(this.label_canopen_interface);
            this.CANopen_interface.Controls.Add(this.comboBox_canopen_baudrate);
            this.CANopen_interface.Controls.Add(this.label_canopen_baudrate);
            resources.ApplyResources(this.CANopen_interface, "CANopen_interface");
            this.CANopen_interface.Name = "CANopen_interface";
            this.CANopen_interface.UseVisualStyleBackColor = true;
            // 
            // textBox_canopen_slave_address
            // 
            this.textBox_canopen_slave_address.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_canopen_slave_address.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_canopen_slave_address, "textBox_canopen_slave_address");
            this.textBox_canopen_slave_address.Name = "textBox_canopen_slave_address";
            this.textBox_canopen_slave_address.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // label_canopen_node_address
            // 
            resources.ApplyResources(this.label_canopen_node_address, "label_canopen_node_address");
            this.label_canopen_node_address.Name = "label_canopen_node_address";
            // 
            // label_canopen_interface
            // 
            resources.ApplyResources(this.label_canopen_interface, "label_canopen_interface");
            this.label_canopen_interface.ForeColor = System.Drawing.Color.Black;
            this.label_canopen_interface.Name = "label_canopen_interface";
            // 
            // comboBox_canopen_baudrate
            // 
            this.comboBox_canopen_baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_canopen_baudrate, "comboBox_canopen_baudrate");
            this.comboBox_canopen_baudrate.FormattingEnabled = true;
            this.comboBox_canopen_baudrate.Items.AddRange(new object[] {
            resources.GetString("comboBox_canopen_baudrate.Items"),
            resources.GetString("comboBox_canopen_baudrate.Items1"),
            resources.GetString("comboBox_canopen_baudrate.Items2"),
            resources.GetString("comboBox_canopen_baudrate.Items3"),
            resources.GetString("comboBox_canopen_baudrate.Items4"),
            resources.GetString("comboBox_canopen_baudrate.Items5"),
            resources.GetString("comboBox_canopen_baudrate.Items6"),
            resources.GetString("comboBox_canopen_baudrate.Items7"),
            resources.GetString("comboBox_canopen_baudrate.Items8"),
            resources.GetString("comboBox_canopen_baudrate.Items9")});
            this.comboBox_canopen_baudrate.Name = "comboBox_canopen_baudrate";
            // 
            // label_canopen_baudrate
            // 
            resources.ApplyResources(this.label_canopen_baudrate, "label_canopen_baudrate");
            this.label_canopen_baudrate.Name = "label_canopen_baudrate";
            // 
            // Profibus_interface
            // 
            this.Profibus_interface.Controls.Add(this.textBox_profibus_slave_address);
            this.Profibus_interface.Controls.Add(this.label_profibus_slave_address);
            this.Profibus_interface.Controls.Add(this.textBox_profibus_id_number);
            this.Profibus_interface.Controls.Add(this.label_profibus_id_number);
            this.Profibus_interface.Controls.Add(this.label_profibus_interface);
            this.Profibus_interface.Controls.Add(this.label_profibus_install_date);
            this.Profibus_interface.Controls.Add(this.label_profibus_function);
            this.Profibus_interface.Controls.Add(this.textBox_profibus_function_tag);
            this.Profibus_interface.Controls.Add(this.textBox_profibus_description);
            this.Profibus_interface.Controls.Add(this.label_profibus_description);
            this.Profibus_interface.Controls.Add(this.label_profibus_location);
            this.Profibus_interface.Controls.Add(this.textBox_profibus_installation_date);
            this.Profibus_interface.Controls.Add(this.textBox_profibus_location_tag);
            resources.ApplyResources(this.Profibus_interface, "Profibus_interface");
            this.Profibus_interface.Name = "Profibus_interface";
            this.Profibus_interface.UseVisualStyleBackColor = true;
            // 
            // textBox_profibus_slave_address
            // 
            this.textBox_profibus_slave_address.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_profibus_slave_address.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_profibus_slave_address, "textBox_profibus_slave_address");
            this.textBox_profibus_slave_address.Name = "textBox_profibus_slave_address";
            this.textBox_profibus_slave_address.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // label_profibus_slave_address
            // 
            resources.ApplyResources(this.label_profibus_slave_address, "label_profibus_slave_address");
            this.label_profibus_slave_address.Name = "label_profibus_slave_address";
            // 
            // textBox_profibus_id_number
            // 
            this.textBox_profibus_id_number.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_profibus_id_number.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_profibus_id_number, "textBox_profibus_id_number");
            this.textBox_profibus_id_number.Name = "textBox_profibus_id_number";
            this.textBox_profibus_id_number.ReadOnly = true;
            this.textBox_profibus_id_number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // label_profibus_id_number
            // 
            resources.ApplyResources(this.label_profibus_id_number, "label_profibus_id_number");
            this.label_profibus_id_number.Name = "label_profibus_id_number";
            // 
            // label_profibus_interface
            // 
            resources.ApplyResources(this.label_profibus_interface, "label_profibus_interface");
            this.label_profibus_interface.ForeColor = System.Drawing.Color.Black;
            this.label_profibus_interface.Name = "label_profibus_interface";
            // 
            // label_profibus_install_date
            // 
            resources.ApplyResources(this.label_profibus_install_date, "label_profibus_install_date");
            this.label_profibus_install_date.Name = "label_profibus_install_date";
            // 
            // label_profibus_function
            // 
            resources.ApplyResources(this.label_profibus_function, "label_profibus_function");
            this.label_profibus_function.Name = "label_profibus_function";
            // 
            // textBox_profibus_function_tag
            // 
            resources.ApplyResources(this.textBox_profibus_function_tag, "textBox_profibus_function_tag");
            this.textBox_profibus_function_tag.Name = "textBox_profibus_function_tag";
            // 
            // textBox_profibus_description
            // 
            resources.ApplyResources(this.textBox_profibus_description, "textBox_profibus_description");
            this.textBox_profibus_description.Name = "textBox_profibus_description";
            // 
            // label_profibus_description
            // 
            resources.ApplyResources(this.label_profibus_description, "label_profibus_description");
            this.label_profibus_description.Name = "label_profibus_description";
            // 
            // label_profibus_location
            // 
            resources.ApplyResources(this.label_profibus_location, "label_profibus_location");
            this.label_profibus_location.Name = "label_profibus_location";
            // 
            // textBox_profibus_installation_date
            // 
            resources.ApplyResources(this.textBox_profibus_installation_date, "textBox_profibus_installation_date");
            this.textBox_profibus_installation_date.Name = "textBox_profibus_installation_date";
            // 
            // textBox_profibus_location_tag
            // 
            resources.ApplyResources(this.textBox_profibus_location_tag, "textBox_profibus_location_tag");
            this.textBox_profibus_location_tag.Name = "textBox_profibus_location_tag";
            // 
            // Internal_ethernet_interface
            // 
            this.Internal_ethernet_interface.Controls.Add(this.checkBox_timeout_deactivate_internal);
            this.Internal_ethernet_interface.Controls.Add(this.TextBox_IP_Addr_01_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_ethernet_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_IP_Adder_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_Subnet_mask_internal);
            this.Internal_ethernet_interface.Controls.Add(this.TextBox_connect_tmeout_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_gateway_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_connect_timeout_internal);
            this.Internal_ethernet_interface.Controls.Add(this.TextBox_IP_Addr_03_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_port_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_IP_Addr_dot1_internal);
            this.Internal_ethernet_interface.Controls.Add(this.textBox_port_internal);
            this.Internal_ethernet_interface.Controls.Add(this.TextBox_IP_Addr_04_internal);
            this.Internal_ethernet_interface.Controls.Add(this.checkBox_DHCP_OnOff_internal);
            this.Internal_ethernet_interface.Controls.Add(this.TextBox_IP_Addr_02_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_DHCP_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_IP_Addr_dot2_internal);
            this.Internal_ethernet_interface.Controls.Add(this.textBox_MAC_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_IP_Addr_dot3_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_MAC_addr_internal);
            this.Internal_ethernet_interface.Controls.Add(this.TextBox_Gateway_03_internal);
            this.Internal_ethernet_interface.Controls.Add(this.textBox_domain_name_internal);
            this.Internal_ethernet_interface.Controls.Add(this.TextBox_Gateway_02_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_domain_name_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_Subnet_mask_dot3_internal);
            this.Internal_ethernet_interface.Controls.Add(this.textBox_hostname_internal);
            this.Internal_ethernet_interface.Controls.Add(this.TextBox_Gateway_04_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_hostname_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_Gateway_Dot2_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_DNS_Dot3_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_Subnet_mask_dot1_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_DNS_Dot2_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_Gateway_Dot1_internal);
            this.Internal_ethernet_interface.Controls.Add(this.textBox_DNS_Addr_02_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_Subnet_mask_dot2_internal);
            this.Internal_ethernet_interface.Controls.Add(this.textBox_DNS_Addr_04_internal);
            this.Internal_ethernet_interface.Controls.Add(this.TextBox_Gateway_01_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_DNS_Dot1_internal);
            this.Internal_ethernet_interface.Controls.Add(this.TextBox_Subnet_Mask_04_internal);
            this.Internal_ethernet_interface.Controls.Add(this.textBox_DNS_Addr_01_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_Gateway_Dot3_internal);
            this.Internal_ethernet_interface.Controls.Add(this.textBox_DNS_Addr_03_internal);
            this.Internal_ethernet_interface.Controls.Add(this.TextBox_Subnet_Mask_02_internal);
            this.Internal_ethernet_interface.Controls.Add(this.label_DNS_address_internal);
            this.Internal_ethernet_interface.Controls.Add(this.TextBox_Subnet_Mask_03_internal);
            this.Internal_ethernet_interface.Controls.Add(this.TextBox_Subnet_Mask_01_internal);
            resources.ApplyResources(this.Internal_ethernet_interface, "Internal_ethernet_interface");
            this.Internal_ethernet_interface.Name = "Internal_ethernet_interface";
            this.Internal_ethernet_interface.UseVisualStyleBackColor = true;
            // 
            // checkBox_timeout_deactivate_internal
            // 
            resources.ApplyResources(this.checkBox_timeout_deactivate_internal, "checkBox_timeout_deactivate_internal");
            this.checkBox_timeout_deactivate_internal.Name = "checkBox_timeout_deactivate_internal";
            this.checkBox_timeout_deactivate_internal.UseVisualStyleBackColor = true;
            this.checkBox_timeout_deactivate_internal.CheckedChanged += new System.EventHandler(this.checkBox_timeout_deactivate_internal_CheckedChanged);
            // 
            // TextBox_IP_Addr_01_internal
            // 
            this.TextBox_IP_Addr_01_internal.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_IP_Addr_01_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_IP_Addr_01_internal, "TextBox_IP_Addr_01_internal");
            this.TextBox_IP_Addr_01_internal.Name = "TextBox_IP_Addr_01_internal";
            this.TextBox_IP_Addr_01_internal.TextChanged += new System.EventHandler(this.TextBox_IP_Addr_01_internal_TextChanged);
            // 
            // label_ethernet_internal
            // 
            resources.ApplyResources(this.label_ethernet_internal, "label_ethernet_internal");
            this.label_ethernet_internal.ForeColor = System.Drawing.Color.Black;
            this.label_ethernet_internal.Name = "label_ethernet_internal";
            // 
            // label_IP_Adder_internal
            // 
            resources.ApplyResources(this.label_IP_Adder_internal, "label_IP_Adder_internal");
            this.label_IP_Adder_internal.Name = "label_IP_Adder_internal";
            // 
            // label_Subnet_mask_internal
            // 
            resources.ApplyResources(this.label_Subnet_mask_internal, "label_Subnet_mask_internal");
            this.label_Subnet_mask_internal.Name = "label_Subnet_mask_internal";
            // 
            // TextBox_connect_tmeout_internal
            // 
            this.TextBox_connect_tmeout_internal.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_connect_tmeout_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_connect_tmeout_internal, "TextBox_connect_tmeout_internal");
            this.TextBox_connect_tmeout_internal.Name = "TextBox_connect_tmeout_internal";
            // 
            // label_gateway_internal
            // 
            resources.ApplyResources(this.label_gateway_internal, "label_gateway_internal");
            this.label_gateway_internal.Name = "label_gateway_internal";
            // 
            // label_connect_timeout_internal
            // 
            resources.ApplyResources(this.label_connect_timeout_internal, "label_connect_timeout_internal");
            this.label_connect_timeout_internal.Name = "label_connect_timeout_internal";
            // 
            // TextBox_IP_Addr_03_internal
            // 
            this.TextBox_IP_Addr_03_internal.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_IP_Addr_03_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_IP_Addr_03_internal, "TextBox_IP_Addr_03_internal");
            this.TextBox_IP_Addr_03_internal.Name = "TextBox_IP_Addr_03_internal";
            this.TextBox_IP_Addr_03_internal.TextChanged += new System.EventHandler(this.TextBox_IP_Addr_03_internal_TextChanged);
            // 
            // label_port_internal
            // 
            resources.ApplyResources(this.label_port_internal, "label_port_internal");
            this.label_port_internal.Name = "label_port_internal";
            // 
            // label_IP_Addr_dot1_internal
            // 
            resources.ApplyResources(this.label_IP_Addr_dot1_internal, "label_IP_Addr_dot1_internal");
            this.label_IP_Addr_dot1_internal.Name = "label_IP_Addr_dot1_internal";
            // 
            // textBox_port_internal
            // 
            this.textBox_port_internal.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_port_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_port_internal, "textBox_port_internal");
            this.textBox_port_internal.Name = "textBox_port_internal";
            this.textBox_port_internal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_port_internal_KeyDown);
            this.textBox_port_internal.Leave += new System.EventHandler(this.textBox_port_internal_Leave);
            // 
            // TextBox_IP_Addr_04_internal
            // 
            this.TextBox_IP_Addr_04_internal.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_IP_Addr_04_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_IP_Addr_04_internal, "TextBox_IP_Addr_04_internal");
            this.TextBox_IP_Addr_04_internal.Name = "TextBox_IP_Addr_04_internal";
            this.TextBox_IP_Addr_04_internal.TextChanged += new System.EventHandler(this.TextBox_IP_Addr_04_internal_TextChanged);
            // 
            // checkBox_DHCP_OnOff_internal
            // 
            resources.ApplyResources(this.checkBox_DHCP_OnOff_internal, "checkBox_DHCP_OnOff_internal");
            this.checkBox_DHCP_OnOff_internal.Name = "checkBox_DHCP_OnOff_internal";
            this.checkBox_DHCP_OnOff_internal.UseVisualStyleBackColor = true;
            this.checkBox_DHCP_OnOff_internal.CheckedChanged += new System.EventHandler(this.checkBox_DHCP_OnOff_internal_CheckedChanged);
            // 
            // TextBox_IP_Addr_02_internal
            // 
            this.TextBox_IP_Addr_02_internal.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_IP_Addr_02_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_IP_Addr_02_internal, "TextBox_IP_Addr_02_internal");
            this.TextBox_IP_Addr_02_internal.Name = "TextBox_IP_Addr_02_internal";
            this.TextBox_IP_Addr_02_internal.TextChanged += new System.EventHandler(this.TextBox_IP_Addr_02_internal_TextChanged);
            // 
            // label_DHCP_internal
            // 
            resources.ApplyResources(this.label_DHCP_internal, "label_DHCP_internal");
            this.label_DHCP_internal.Name = "label_DHCP_internal";
            // 
            // label_IP_Addr_dot2_internal
            // 
            resources.ApplyResources(this.label_IP_Addr_dot2_internal, "label_IP_Addr_dot2_internal");
            this.label_IP_Addr_dot2_internal.Name = "label_IP_Addr_dot2_internal";
            // 
            // textBox_MAC_internal
            // 
            resources.ApplyResources(this.textBox_MAC_internal, "textBox_MAC_internal");
            this.textBox_MAC_internal.Name = "textBox_MAC_internal";
            this.textBox_MAC_internal.ReadOnly = true;
            // 
            // label_IP_Addr_dot3_internal
            // 
            resources.ApplyResources(this.label_IP_Addr_dot3_internal, "label_IP_Addr_dot3_internal");
            this.label_IP_Addr_dot3_internal.Name = "label_IP_Addr_dot3_internal";
            // 
            // label_MAC_addr_internal
            // 
            resources.ApplyResources(this.label_MAC_addr_internal, "label_MAC_addr_internal");
            this.label_MAC_addr_internal.Name = "label_MAC_addr_internal";
            // 
            // TextBox_Gateway_03_internal
            // 
            this.TextBox_Gateway_03_internal.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Gateway_03_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Gateway_03_internal, "TextBox_Gateway_03_internal");
            this.TextBox_Gateway_03_internal.Name = "TextBox_Gateway_03_internal";
            this.TextBox_Gateway_03_internal.TextChanged += new System.EventHandler(this.TextBox_Gateway_03_internal_TextChanged);
            // 
            // textBox_domain_name_internal
            // 
            resources.ApplyResources(this.textBox_domain_name_internal, "textBox_domain_name_internal");
            this.textBox_domain_name_internal.Name = "textBox_domain_name_internal";
            // 
            // TextBox_Gateway_02_internal
            // 
            this.TextBox_Gateway_02_internal.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Gateway_02_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Gateway_02_internal, "TextBox_Gateway_02_internal");
            this.TextBox_Gateway_02_internal.Name = "TextBox_Gateway_02_internal";
            this.TextBox_Gateway_02_internal.TextChanged += new System.EventHandler(this.TextBox_Gateway_02_internal_TextChanged);
            // 
            // label_domain_name_internal
            // 
            resources.ApplyResources(this.label_domain_name_internal, "label_domain_name_internal");
            this.label_domain_name_internal.Name = "label_domain_name_internal";
            // 
            // label_Subnet_mask_dot3_internal
            // 
            resources.ApplyResources(this.label_Subnet_mask_dot3_internal, "label_Subnet_mask_dot3_internal");
            this.label_Subnet_mask_dot3_internal.Name = "label_Subnet_mask_dot3_internal";
            // 
            // textBox_hostname_internal
            // 
            resources.ApplyResources(this.textBox_hostname_internal, "textBox_hostname_internal");
            this.textBox_hostname_internal.Name = "textBox_hostname_internal";
            // 
            // TextBox_Gateway_04_internal
            // 
            this.TextBox_Gateway_04_internal.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Gateway_04_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Gateway_04_internal, "TextBox_Gateway_04_internal");
            this.TextBox_Gateway_04_internal.Name = "TextBox_Gateway_04_internal";
            this.TextBox_Gateway_04_internal.TextChanged += new System.EventHandler(this.TextBox_Gateway_04_internal_TextChanged);
            // 
            // label_hostname_internal
            // 
            resources.ApplyResources(this.label_hostname_internal, "label_hostname_internal");
            this.label_hostname_internal.Name = "label_hostname_internal";
            // 
            // label_Gateway_Dot2_internal
            // 
            resources.ApplyResources(this.label_Gateway_Dot2_internal, "label_Gateway_Dot2_internal");
            this.label_Gateway_Dot2_internal.Name = "label_Gateway_Dot2_internal";
            // 
            // label_DNS_Dot3_internal
            // 
            resources.ApplyResources(this.label_DNS_Dot3_internal, "label_DNS_Dot3_internal");
            this.label_DNS_Dot3_internal.Name = "label_DNS_Dot3_internal";
            // 
            // label_Subnet_mask_dot1_internal
            // 
            resources.ApplyResources(this.label_Subnet_mask_dot1_internal, "label_Subnet_mask_dot1_internal");
            this.label_Subnet_mask_dot1_internal.Name = "label_Subnet_mask_dot1_internal";
            // 
            // label_DNS_Dot2_internal
            // 
            resources.ApplyResources(this.label_DNS_Dot2_internal, "label_DNS_Dot2_internal");
            this.label_DNS_Dot2_internal.Name = "label_DNS_Dot2_internal";
            // 
            // label_Gateway_Dot1_internal
            // 
            resources.ApplyResources(this.label_Gateway_Dot1_internal, "label_Gateway_Dot1_internal");
            this.label_Gateway_Dot1_internal.Name = "label_Gateway_Dot1_internal";
            // 
            // textBox_DNS_Addr_02_internal
            // 
            this.textBox_DNS_Addr_02_internal.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_DNS_Addr_02_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_DNS_Addr_02_internal, "textBox_DNS_Addr_02_internal");
            this.textBox_DNS_Addr_02_internal.Name = "textBox_DNS_Addr_02_internal";
            this.textBox_DNS_Addr_02_internal.TextChanged += new System.EventHandler(this.textBox_DNS_Addr_02_internal_TextChanged);
            // 
            // label_Subnet_mask_dot2_internal
            // 
            resources.ApplyResources(this.label_Subnet_mask_dot2_internal, "label_Subnet_mask_dot2_internal");
            this.label_Subnet_mask_dot2_internal.Name = "label_Subnet_mask_dot2_internal";
            // 
            // textBox_DNS_Addr_04_internal
            // 
            this.textBox_DNS_Addr_04_internal.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_DNS_Addr_04_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_DNS_Addr_04_internal, "textBox_DNS_Addr_04_internal");
            this.textBox_DNS_Addr_04_internal.Name = "textBox_DNS_Addr_04_internal";
            this.textBox_DNS_Addr_04_internal.TextChanged += new System.EventHandler(this.textBox_DNS_Addr_04_internal_TextChanged);
            // 
            // TextBox_Gateway_01_internal
            // 
            this.TextBox_Gateway_01_internal.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Gateway_01_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Gateway_01_internal, "TextBox_Gateway_01_internal");
            this.TextBox_Gateway_01_internal.Name = "TextBox_Gateway_01_internal";
            this.TextBox_Gateway_01_internal.TextChanged += new System.EventHandler(this.TextBox_Gateway_01_internal_TextChanged);
            // 
            // label_DNS_Dot1_internal
            // 
            resources.ApplyResources(this.label_DNS_Dot1_internal, "label_DNS_Dot1_internal");
            this.label_DNS_Dot1_internal.Name = "label_DNS_Dot1_internal";
            // 
            // TextBox_Subnet_Mask_04_internal
            // 
            this.TextBox_Subnet_Mask_04_internal.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Subnet_Mask_04_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Subnet_Mask_04_internal, "TextBox_Subnet_Mask_04_internal");
            this.TextBox_Subnet_Mask_04_internal.Name = "TextBox_Subnet_Mask_04_internal";
            this.TextBox_Subnet_Mask_04_internal.TextChanged += new System.EventHandler(this.TextBox_Subnet_Mask_04_internal_TextChanged);
            // 
            // textBox_DNS_Addr_01_internal
            // 
            this.textBox_DNS_Addr_01_internal.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_DNS_Addr_01_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_DNS_Addr_01_internal, "textBox_DNS_Addr_01_internal");
            this.textBox_DNS_Addr_01_internal.Name = "textBox_DNS_Addr_01_internal";
            this.textBox_DNS_Addr_01_internal.TextChanged += new System.EventHandler(this.textBox_DNS_Addr_01_internal_TextChanged);
            // 
            // label_Gateway_Dot3_internal
            // 
            resources.ApplyResources(this.label_Gateway_Dot3_internal, "label_Gateway_Dot3_internal");
            this.label_Gateway_Dot3_internal.Name = "label_Gateway_Dot3_internal";
            // 
            // textBox_DNS_Addr_03_internal
            // 
            this.textBox_DNS_Addr_03_internal.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_DNS_Addr_03_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_DNS_Addr_03_internal, "textBox_DNS_Addr_03_internal");
            this.textBox_DNS_Addr_03_internal.Name = "textBox_DNS_Addr_03_internal";
            this.textBox_DNS_Addr_03_internal.TextChanged += new System.EventHandler(this.textBox_DNS_Addr_03_internal_TextChanged);
            // 
            // TextBox_Subnet_Mask_02_internal
            // 
            this.TextBox_Subnet_Mask_02_internal.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Subnet_Mask_02_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Subnet_Mask_02_internal, "TextBox_Subnet_Mask_02_internal");
            this.TextBox_Subnet_Mask_02_internal.Name = "TextBox_Subnet_Mask_02_internal";
            this.TextBox_Subnet_Mask_02_internal.TextChanged += new System.EventHandler(this.TextBox_Subnet_Mask_02_internal_TextChanged);
            // 
            // label_DNS_address_internal
            // 
            resources.ApplyResources(this.label_DNS_address_internal, "label_DNS_address_internal");
            this.label_DNS_address_internal.Name = "label_DNS_address_internal";
            // 
            // TextBox_Subnet_Mask_03_internal
            // 
            this.TextBox_Subnet_Mask_03_internal.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Subnet_Mask_03_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Subnet_Mask_03_internal, "TextBox_Subnet_Mask_03_internal");
            this.TextBox_Subnet_Mask_03_internal.Name = "TextBox_Subnet_Mask_03_internal";
            this.TextBox_Subnet_Mask_03_internal.TextChanged += new System.EventHandler(this.TextBox_Subnet_Mask_03_internal_TextChanged);
            // 
            // TextBox_Subnet_Mask_01_internal
            // 
            this.TextBox_Subnet_Mask_01_internal.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_Subnet_Mask_01_internal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBox_Subnet_Mask_01_internal, "TextBox_Subnet_Mask_01_internal");
            this.TextBox_Subnet_Mask_01_internal.Name = "TextBox_Subnet_Mask_01_internal";
            this.TextBox_Subnet_Mask_01_internal.TextChanged += new System.EventHandler(this.TextBox_Subnet_Mask_01_internal_TextChanged);
            // 
            // openFileDialog_profile
            // 
            this.openFileDialog_profile.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog_profile, "openFileDialog_profile");
            // 
            // saveFileDialog_profile
            // 
            resources.ApplyResources(this.saveFileDialog_profile, "saveFileDialog_profile");
            // 
            // Settings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel_buttons);
            this.Controls.Add(this.panel_device_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Settings_FormClosing);
            this.Load += new System.EventHandler(this.Settings_Load);
            this.panel_buttons.ResumeLayout(false);
            this.panel_device_info.ResumeLayout(false);
            this.panel_device_info.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.Ethernet_interface.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.Analog_interface.ResumeLayout(false);
            this.Analog_interface.PerformLayout();
            this.Master_Slave.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_master_status.ResumeLayout(false);
            this.panel_master_status.PerformLayout();
            this.Protection.ResumeLayout(false);
            this.Protection.PerformLayout();
            this.Detection.ResumeLayout(false);
            this.Detection.PerformLayout();
            this.Communication.ResumeLayout(false);
            this.Communication.PerformLayout();
            this.Limits.ResumeLayout(false);
            this.Limits.PerformLayout();
            this.Other.ResumeLayout(false);
            this.Other.PerformLayout();
            this.CAN_interface.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox_can_timing.ResumeLayout(false);
            this.groupBox_can_timing.PerformLayout();
            this.groupBox_can_id.ResumeLayout(false);
            this.groupBox_can_id.PerformLayout();
            this.groupBox_can_communication.ResumeLayout(false);
            this.groupBox_can_communication.PerformLayout();
            this.RS232_interface.ResumeLayout(false);
            this.RS232_interface.PerformLayout();
            this.Profinet_interface.ResumeLayout(false);
            this.Profinet_interface.PerformLayout();
            this.GPIB_interface.ResumeLayout(false);
            this.GPIB_interface.PerformLayout();
            this.CANopen_interface.ResumeLayout(false);
            this.CANopen_interface.PerformLayout();
            this.Profibus_interface.ResumeLayout(false);
            this.Profibus_interface.PerformLayout();
            this.Internal_ethernet_interface.ResumeLayout(false);
            this.Internal_ethernet_interface.PerformLayout();
            this.ResumeLayout(false);

	}
		#endregion

}
}
