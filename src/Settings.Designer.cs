namespace Easy_Power {
    using System.Windows.Forms;
    
    
    public partial class Settings : System.Windows.Forms.Form {
        private void Settings_Load(object sender, System.EventArgs e) {
            try {
                // load language
                string settings_version_postfix = GlobalVar.language_general_settings;
                string version_number_postfix = " - V2.25";
                if (GlobalVar.beta_release)
                    version_number_postfix += " - B012";
                this.Text = "DRASANEX Power Control" + version_number_postfix + " - " + settings_version_postfix; // set window title
                if (GlobalVar.update_production_mode)
                    this.Text += " - " + GlobalVar.language_production_mode;

                label_V_ovp.Text = GlobalVar.language_general_v;
                label_W_opp.Text = GlobalVar.language_general_w;
                label_V_uvd.Text = GlobalVar.language_general_v;
                label_V_ovd.Text = GlobalVar.language_general_v;
                label_W_opd.Text = GlobalVar.language_general_w;
                label_V_umin.Text = GlobalVar.language_general_v;
                label_V_umax.Text = GlobalVar.language_general_v;
                label_W_pmax.Text = GlobalVar.language_general_w;
                // ### get nominal data at first ###
                refresh_settings_nominal();
                tabControl1.DrawItem += new DrawItemEventHandler(tabControl1_DrawItem);

                labDevice.Text = GlobalVar.get_header_device_info(device_index);
                labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                GlobalVar.mDeviceInfo.setSettings_is_open(device_index,true);
                // get device support structure
                DeviceSupportFlag mDeviceSupport = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
                settings_resistance_support = mDeviceSupport.resistance;
                settings_master_slave_support = mDeviceSupport.master_slave;
                settings_master_slave_adv_support = mDeviceSupport.master_slave_advance;
                settings_limit_support = mDeviceSupport.limit;
                settings_detection_support = mDeviceSupport.detection;
                settings_ethernet_support = mDeviceSupport.ethernet;
                settings_analog_interface_support = mDeviceSupport.analog_interface;
                settings_ovp_103_support = mDeviceSupport.ovp103;
                settings_anybus_support = mDeviceSupport.anybus;
                settings_gpib_support = mDeviceSupport.gpib;
                settings_psb_negative_support = mDeviceSupport.psb_negative;
                settings_bat_load_support = mDeviceSupport.fg_battery_load;
                settings_device_10000_support = mDeviceSupport.device_10k;
                settings_semi_f47_support = mDeviceSupport.semi_f47;
                settings_controller_speed_support = mDeviceSupport.controller_speed;

                // negative current
                if (true == settings_psb_negative_support) {
                    label_OCP_sink.Visible = true;
                    label_OPP_sink.Visible = true;
                    textBox_OCP_sink.Visible = true;
                    textBox_OPP_sink.Visible = true;
                    label_A_ocp_sink.Visible = true;
                    label_W_opp_sink.Visible = true;
                    label_OCP.Text = "OCP " + GlobalVar.language_general_source;
                    label_OPP.Text = "OPP " + GlobalVar.language_general_source;
                    // UCD, OCD, OPD
                    label_UCD_sink.Visible = true;
                    textBox_UCD_sink.Visible = true;
                    label_A_ucd_sink.Visible = true;
                    comboBox_UCD_adjust_sink.Visible = true;
                    label_OCD_sink.Visible = true;
                    textBox_OCD_sink.Visible = true;
                    label_A_ocd_sink.Visible = true;
                    comboBox_OCD_adjust_sink.Visible = true;
                    label_OPD_sink.Visible = true;
                    textBox_OPD_sink.Visible = true;
                    label_W_opd_sink.Visible = true;
                    comboBox_OPD_adjust_sink.Visible = true;
                    label_UCD.Text = "UCD " + GlobalVar.language_general_source;
                    label_OCD.Text = "OCD " + GlobalVar.language_general_source;
                    label_OPD.Text = "OPD " + GlobalVar.language_general_source;
                    // Imin, Imax, Pmax, Rmax
                    label_Imin_sink.Visible = true;
                    textBox_Imin_sink.Visible = true;
                    label_A_Imin_sink.Visible = true;
                    label_Imax_sink.Visible = true;
                    textBox_Imax_sink.Visible = true;
                    label_A_Imax_sink.Visible = true;
                    label_Pmax_sink.Visible = true;
                    textBox_Pmax_sink.Visible = true;
                    label_W_Pmax_sink.Visible = true;
                    label_Rmax_sink.Visible = true;
                    textBox_Rmax_sink.Visible = true;
                    label_O_Rmax_sink.Visible = true;
                    label_Imin.Text = "Imin " + GlobalVar.language_general_source;
                    label_Imax.Text = "Imax " + GlobalVar.language_general_source;
                    label_Pmax.Text = "Pmax " + GlobalVar.language_general_source;
                    label_Rmax.Text = "Rmax " + GlobalVar.language_general_source;
                }
                // get support data
                settings_class_id = GlobalVar.mDeviceInfo.getClassID(device_index);
                settings_output_select = GlobalVar.mDeviceInfo.getOutputSelect(device_index);
                // set small font for chinese language
                if (1 == GlobalVar.enumLanguage)
                    settings_set_smaller_font_size_for_chinese(); 

                // open device again
                bool isOpen = GlobalVar.mDeviceInfo.openDevice(device_index);
                if (false == isOpen) {
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    Close();
#if DEBUG
                    System.Diagnostics.Debug.WriteLine("### Settings ### Can not open device! Close settings window!");
#endif
                    MessageBox.Show(GlobalVar.language_multi_can_not_connect);
                    return;
                }
                GlobalVar.mDeviceInfo.read_device_preset(device_index);

                // read Modbus anybus type directly, temporary solution
                if (true == settings_anybus_support) {
                    // read anybus version byte
                    int anybus_version = 0x00;
                    byte[] send_buf_anybus_version = GlobalVar.ArabicNumStrToHexValue("00 03 27 24 00 01 CF 64");
                    byte[] recv_buf_anybus_version = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, send_buf_anybus_version);
                    if ((null == recv_buf_anybus_version) || 16 < recv_buf_anybus_version[1]) { // exception function code = 10
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("### Settings ### Modbus GET_ANYBUS_TYPE error!");
#endif
                        anybus_version = 0xFF;
                    } else {
                        anybus_version = recv_buf_anybus_version[4];
                    }
                    GlobalVar.mDeviceInfo.setAnyBusType(device_index, anybus_version);
                }

                initial_remote_status = GlobalVar.mDeviceInfo.getRemoteMode(device_index);
                bool write_operation_1=true;
                bool write_operation_2=true;
                write_operation_1=GlobalVar.write_single_coil(device_index,0xFF00,402);
                // read tracking activation information
                if (24 == settings_class_id) {
                    // tracking mode activation register address: 0x19C
                    byte[] send_pc_buf_main = GlobalVar.ArabicNumStrToHexValue("00 01 01 9c 00 01 3D C9");
                    byte[] recv_pc_buf_main=GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, send_pc_buf_main);
                    if (null != recv_pc_buf_main && 0xFF == recv_pc_buf_main[3])
                        enable_tracking_original = true;
                    else
                        enable_tracking_original = false;
                    if (null == recv_pc_buf_main) {
                        write_operation_2 = false;
                    } else if (false == enable_tracking_original) {
                        write_operation_2=GlobalVar.write_single_coil(device_index,0xFF00,452);
                    }
                }
                if(true!=write_operation_1 || true!=write_operation_2) {
                    MessageBox.Show(GlobalVar.language_settings_can_not_open);
                    ask_save_or_not = false;
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    Close();
                    return;
                }
                enable_show_support_items_by_ini_data();
                refresh_setting_display();
                TextBox_connect_tmeout.Validating += new System.ComponentModel.CancelEventHandler(timeout_Validating);
                TextBox_connect_tmeout_internal.Validating += new System.ComponentModel.CancelEventHandler(timeout_Validating);
                GlobalVar.mDeviceInfo.closeDevice(device_index);
                GlobalVar.mDeviceInfo.setIsShow(device_index,true);
                if (GlobalVar.mDeviceInfo.getConnectType(device_index) == 2) {
                    disable_ethernet_configuration();
                }
                if (0 == ConnectTimeout_original) {
                    TextBox_connect_tmeout.Enabled = false;
                    checkBox_timeout_deactivate.Checked = true;
                }
                if (0 == ConnectTimeout_internal_original) {
                    TextBox_connect_tmeout_internal.Enabled = false;
                    checkBox_timeout_deactivate_internal.Checked = true;
                }
                comboBox_modbus_compliance.Enabled = GlobalVar.mDeviceInfo.getModbusComplianceSupport(device_index);
                if (!(1==GlobalVar.mDeviceInfo.getConnectType(device_index))) {
                    button_reset_default.Enabled = false;
                }
            } catch {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Settings ### Settings_Load() exception!");
#endif
                ask_save_or_not = false;
                GlobalVar.mDeviceInfo.closeDevice(device_index);
                Close();
                MessageBox.Show(GlobalVar.language_multi_can_not_connect);
            }
        }
        private void settings_set_smaller_font_size_for_chinese() {
            try {
                foreach (System.Windows.Forms.Control settings_ctrl in this.Controls) {
                    settings_ctrl.Font = new System.Drawing.Font("Calibri",9);
                    foreach (System.Windows.Forms.Control settings_ctrl_child_1 in settings_ctrl.Controls) {
                        settings_ctrl_child_1.Font = new System.Drawing.Font("Calibri",9);
                        foreach (System.Windows.Forms.Control settings_ctrl_child_2 in settings_ctrl_child_1.Controls) {
                            settings_ctrl_child_2.Font = new System.Drawing.Font("Calibri",9);
                        }
                    }
                }
                foreach (TabPage settings_tab_page in tabControl1.TabPages) {
                    foreach (System.Windows.Forms.Control settings_ctrl_next_1 in settings_tab_page.Controls) {
                        settings_ctrl_next_1.Font = new System.Drawing.Font("Calibri",9);
                        foreach (System.Windows.Forms.Control settings_ctrl_next_2 in settings_ctrl_next_1.Controls) {
                            settings_ctrl_next_2.Font = new System.Drawing.Font("Calibri",9);
                            foreach (System.Windows.Forms.Control settings_ctrl_next_3 in settings_ctrl_next_2.Controls) {
                                settings_ctrl_next_3.Font = new System.Drawing.Font("Calibri", 9);
                            }
                        }
                    }
                }
            } catch {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Settings ### settings_set_smaller_font_size_for_chinese() exception!");
#endif
            }
            return;
        }
        private void refresh_settings_nominal() {
            settings_nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
            settings_nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
            settings_nominal_power = GlobalVar.mDeviceInfo.getNominalPower(device_index);
            settings_nominal_resistance_max = GlobalVar.mDeviceInfo.getNominalResistanceMax(device_index);
        }
        private void disable_ethernet_configuration() {
            try {
                bool enable_external = false;
                bool enable_internal = false;
                if (true == settings_device_10000_support) {
                    int access_mode=GlobalVar.mDeviceInfo.getAccessMode(device_index);
                    if(6==access_mode) {
                        enable_internal=true;
                    } else {
                        enable_external=true;
                    }
                } else {
                    enable_external=true;
                }
                if(true==enable_external) {
                    enable_disable_all_address(false);
                    txtPort.Enabled = false;
                    checkBox_DHCP_OnOff.Enabled = false;
                    textBox_hostname.Enabled = false;
                    textBox_domain_name.Enabled = false;
                    TextBox_connect_tmeout.Enabled = false;
                    textBox_MAC.Enabled = false;
                    checkBox_timeout_deactivate.Enabled = false;
                    comboBox_connection_speed_port1.Enabled = false;
                    comboBox_connection_speed_port2.Enabled = false;
                }
                if(true==enable_internal) {
                    enable_disable_all_address_internal(false);
                    textBox_port_internal.Enabled = false;
                    checkBox_DHCP_OnOff_internal.Enabled = false;
                    textBox_hostname_internal.Enabled = false;
                    textBox_domain_name_internal.Enabled = false;
                    TextBox_connect_tmeout_internal.Enabled = false;
                    textBox_MAC_internal.Enabled = false;
                    checkBox_timeout_deactivate_internal.Enabled = false;
                }
            } catch {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Settings ### disable_ethernet_configuration() exception!");
#endif
            }
            return;
        }
        private void enable_ethernet_configuration() {

            try {
                bool enable_external = settings_tcp_support;
                bool enable_interal = settings_tcp_support;
                if(true==settings_device_10000_support) {
                    int access_mode=GlobalVar.mDeviceInfo.getAccessMode(device_index);
                    if (6 == access_mode) {
                        enable_interal = false;
                    } else {
                        enable_external = false;
                    }
                }
                enable_disable_all_address(enable_external);
                txtPort.Enabled = enable_external;
                checkBox_DHCP_OnOff.Enabled = enable_external;
                textBox_hostname.Enabled = enable_external;
                textBox_domain_name.Enabled = enable_external;
                TextBox_connect_tmeout.Enabled = enable_external;
                textBox_MAC.Enabled = enable_external;
                checkBox_timeout_deactivate.Enabled = enable_external;
                comboBox_connection_speed_port1.Enabled = enable_external;
                comboBox_connection_speed_port2.Enabled = enable_external;

                // internal
                enable_disable_all_address_internal(enable_interal);
                textBox_port_internal.Enabled = enable_interal;
                checkBox_DHCP_OnOff_internal.Enabled = enable_interal;
                textBox_hostname_internal.Enabled = enable_interal;
                textBox_domain_name_internal.Enabled = enable_interal;
                TextBox_connect_tmeout_internal.Enabled = enable_interal;
                textBox_MAC_internal.Enabled = enable_interal;
                checkBox_timeout_deactivate_internal.Enabled = enable_interal;
            } catch {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Settings ### enable_ethernet_configuration() exception!");
#endif
            }
            return;
        }
        private void enable_show_support_items_by_ini_data() {
            settings_tcp_support = false;
            if (true == settings_ethernet_support) support_ethernet_tcp = true;
            if (true == settings_anybus_support) {
                settings_anybus_type = GlobalVar.mDeviceInfo.getAnyBusType(device_index);
                if (19 == settings_anybus_type) settings_tcp_support = true;
                if (23 == settings_anybus_type) settings_tcp_support = true;
                if (18 == settings_anybus_type) settings_tcp_support = true;
                if (22 == settings_anybus_type) settings_tcp_support = true;
                if (20 == settings_anybus_type) settings_tcp_support = true;
                if (21 == settings_anybus_type) settings_tcp_support = true;
                if (true == GlobalVar.boolDemoMode) settings_tcp_support = true;
                if (true == settings_tcp_support) {// generate tcp entries
                    support_ethernet_tcp = true;
                    support_ethernet_connection_speed = true;
                }
            }

            if (true == settings_device_10000_support) {
                label_bus_termination.Visible = true;
                label_bus_bias.Visible = true;
                comboBox_bus_termination.Visible = true;
                comboBox_bus_bias.Visible = true;
                label_bus_termination.Enabled = true;
                label_bus_bias.Enabled = true;
                comboBox_bus_termination.Enabled = true;
                comboBox_bus_bias.Enabled = true;
                if(false==settings_tcp_support) tabControl1.TabPages.Remove(Ethernet_interface);
            } else {
                tabControl1.TabPages.Remove(Internal_ethernet_interface);
            }

            if (false==support_ethernet_connection_speed) {
                comboBox_connection_speed_port1.Enabled=false;
                comboBox_connection_speed_port2.Enabled=false;
            }
            if(true==support_ethernet_tcp) {
                // add IP checking function
                TextBox_IP_Addr_01.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                TextBox_IP_Addr_02.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                TextBox_IP_Addr_03.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                TextBox_IP_Addr_04.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);

                TextBox_Subnet_Mask_01.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                TextBox_Subnet_Mask_02.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                TextBox_Subnet_Mask_03.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                TextBox_Subnet_Mask_04.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);

                TextBox_Gateway_01.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                TextBox_Gateway_02.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                TextBox_Gateway_03.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                TextBox_Gateway_04.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);

                textBox_DNS_Addr_01.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                textBox_DNS_Addr_02.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                textBox_DNS_Addr_03.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                textBox_DNS_Addr_04.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);

                // internal
                if(true==settings_device_10000_support) {
                    TextBox_IP_Addr_01_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                    TextBox_IP_Addr_02_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                    TextBox_IP_Addr_03_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                    TextBox_IP_Addr_04_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);

                    TextBox_Subnet_Mask_01_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                    TextBox_Subnet_Mask_02_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                    TextBox_Subnet_Mask_03_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                    TextBox_Subnet_Mask_04_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);

                    TextBox_Gateway_01_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                    TextBox_Gateway_02_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                    TextBox_Gateway_03_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                    TextBox_Gateway_04_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);

                    textBox_DNS_Addr_01_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                    textBox_DNS_Addr_02_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                    textBox_DNS_Addr_03_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                    textBox_DNS_Addr_04_internal.Validating += new System.ComponentModel.CancelEventHandler(IPAddress_Validating);
                }
            } else {
                disable_ethernet_configuration();
            }

            if (settings_analog_interface_support == false) {
                comboBox_Analog_Interface.Enabled = false;
                comboBox_Analog_Interface_Rem.Enabled = false;
                comboBox_Analog_Interface_Rem_action.Enabled = false;
                comboBox_Analog_Interface_pin6.Enabled = false;
                comboBox_Analog_Interface_pin14.Enabled = false;
                comboBox_Analog_Interface_pin15.Enabled = false;
                comboBox_Analog_Interface_pin_9_10.Enabled = false;
            } else {
                comboBox_Analog_Interface.SelectedIndex = 0;
                comboBox_Analog_Interface_Rem.SelectedIndex = 0;
                comboBox_Analog_Interface_Rem_action.SelectedIndex = 0;
                comboBox_Analog_Interface_pin6.SelectedIndex = 0;
                comboBox_Analog_Interface_pin14.SelectedIndex = 0;
                comboBox_Analog_Interface_pin15.SelectedIndex = 0;
                comboBox_Analog_Interface_pin_9_10.SelectedIndex = 0;
            }
            if (false == settings_psb_negative_support) {
                label_Analog_Interface_pin_9_10.Enabled = false;
                label_Analog_Interface_pin_9_10.Visible = false;
                comboBox_Analog_Interface_pin_9_10.Enabled = false;
                comboBox_Analog_Interface_pin_9_10.Visible = false;
            }
            if (settings_psb_negative_support) {
                label_can_cyclic_read_time_set_sink.Visible = true;
                textBox_can_cyclic_read_time_set_sink.Enabled = true;
                textBox_can_cyclic_read_time_set_sink.Visible = true;
                label_can_cyclic_read_time_limit3_sink.Visible = true;
                textBox_can_cyclic_read_time_limit3_sink.Enabled = true;
                textBox_can_cyclic_read_time_limit3_sink.Visible = true;
            }
            if (settings_limit_support) {
                textBox_Umin.Enabled = true;
                textBox_Umax.Enabled = true;
                textBox_Imin.Enabled = true;
                textBox_Imax.Enabled = true;
                textBox_Pmax.Enabled = true;
                if (settings_resistance_support) textBox_Rmax.Enabled = true; else textBox_Rmax.Enabled = false;
                if (settings_psb_negative_support) {
                textBox_Imin_sink.Enabled = true;
                textBox_Imax_sink.Enabled = true;
                textBox_Pmax_sink.Enabled = true;
                if (settings_resistance_support) textBox_Rmax_sink.Enabled = true; else textBox_Rmax_sink.Enabled = false;
            }
            button_reset_limit.Enabled = true;
        }
            if (settings_resistance_support) comboBox_operation_mode.Enabled = true; else comboBox_operation_mode.Enabled = false;
            // set more parameters unavailable for these device classes
            if ((24 == settings_class_id) || (16 == settings_class_id)) {
                textBox_Umin.Enabled = false;
                textBox_Imin.Enabled = false;
                textBox_Pmax.Enabled = false;
                textBox_OPP.Enabled = false;
                // remove remote & on/off related control items
                comboBox_Output_after_Pow_On.Enabled = false;
                comboBox_Output_after_PF_alarm.Enabled = false;
                comboBox_Output_after_OT_alarm.Enabled = false;
                comboBox_Output_after_remote.Enabled = false;
                textBox_connection_timeout_ms.Enabled = false;
                textBox_interface_monitor_timeout.Enabled = false;
                checkBox_interface_monitor_activation.Enabled = false;
                if (24 == settings_class_id) {
                    label_enable_tracking.Visible = true;
                    label_enable_tracking.Enabled = true;
                    checkBox_enable_tracking.Visible = true; // ESTA_Tracking
                    checkBox_enable_tracking.Enabled = true;
                    // add high voltage asym setting
                    textBox_Umax_right.Visible = true;
                    textBox_Umax_right.Enabled = true;
                    textBox_Imax_right.Visible = true;
                    textBox_Imax_right.Enabled = true;
                    label_V_umax_right.Visible = true;
                    label_A_imax_right.Visible = true;
                    // OCP/OVP
                    textBox_OVP_right.Visible = true;
                    textBox_OVP_right.Enabled = true;
                    textBox_OCP_right.Visible = true;
                    textBox_OCP_right.Enabled = true;
                    label_V_ovp_right.Visible = true;
                    label_A_ocp_right.Visible = true;
                }
            }
            if (settings_detection_support) {
                textBox_UVD.Enabled = true;
                textBox_OVD.Enabled = true;
                textBox_UCD.Enabled = true;
                textBox_OCD.Enabled = true;
                textBox_OPD.Enabled = true;
                comboBox_UVD_adjust.Enabled = true;
                comboBox_OVD_adjust.Enabled = true;
                comboBox_UCD_adjust.Enabled = true;
                comboBox_OCD_adjust.Enabled = true;
                comboBox_OPD_adjust.Enabled = true;
                if (settings_psb_negative_support) { // negative current
                    textBox_UCD_sink.Enabled = true;
                    textBox_OCD_sink.Enabled = true;
                    textBox_OPD_sink.Enabled = true;
                    comboBox_UCD_adjust_sink.Enabled = true;
                    comboBox_OCD_adjust_sink.Enabled = true;
                    comboBox_OPD_adjust_sink.Enabled = true;
                }
            }
            // hide or present options within tabControl1
            if (settings_anybus_support) {
                // we want to remove irrelevant tabs from selection
                settings_anybus_type = GlobalVar.mDeviceInfo.getAnyBusType(device_index);
                // CAN_Interface
                if (25 != settings_anybus_type) tabControl1.TabPages.Remove(CAN_interface);
                // RS232
                if (9 != settings_anybus_type) tabControl1.TabPages.Remove(RS232_interface);
                // Profinet
                if ((23 != settings_anybus_type) && (19 != settings_anybus_type)) tabControl1.TabPages.Remove(Profinet_interface);
                // Can Open
                if (16 != settings_anybus_type) tabControl1.TabPages.Remove(CANopen_interface);
                // Profibus
                if (5 != settings_anybus_type) tabControl1.TabPages.Remove(Profibus_interface);
            } else { // items can not be seen, remove them
                        // CAN_Interface
                tabControl1.TabPages.Remove(CAN_interface);
                // Can Open
                tabControl1.TabPages.Remove(CANopen_interface);
                // RS232
                tabControl1.TabPages.Remove(RS232_interface);
                // Profinet
                tabControl1.TabPages.Remove(Profinet_interface);
                // Profibus
                tabControl1.TabPages.Remove(Profibus_interface);
            }
            if (settings_gpib_support == false) {
                tabControl1.TabPages.Remove(GPIB_interface);
            }
            bool battery_load_support_decision = false;
            if(true==settings_bat_load_support &&
                false==settings_psb_negative_support &&
                false==settings_device_10000_support) {
                battery_load_support_decision=true;
            }
            comboBox_voltage_controller.Enabled = battery_load_support_decision;
            interface_monitor_support = GlobalVar.mDeviceInfo.get_interface_monitor_support(device_index);
            interface_monitor_activation = GlobalVar.mDeviceInfo.get_interface_monitor_activation(device_index);
            if (true == interface_monitor_support) textBox_interface_monitor_timeout.Enabled = interface_monitor_activation;
            if (23 == settings_class_id) {
#if DEBUG
                System.Diagnostics.Debug.WriteLine("### Settings ### Disable reset button for PS5000 device.");
#endif
                button_reset_default.Enabled = false;
            }
            // add SEMI F47 settings
            comboBox_semi_f47.Enabled=settings_semi_f47_support;
            // add controller speed setting
            comboBox_controller_speed.Enabled = settings_controller_speed_support;
            if(true==settings_device_10000_support) {
                uint device_state_2=GlobalVar.mDeviceInfo.getDeviceState2(device_index);
                // resport
                if((device_state_2 & 0x10)!=0) {
                    comboBox_semi_f47.Enabled=false;
                }
            }
            uint device_state_0=GlobalVar.mDeviceInfo.getDeviceState(device_index);
            if ((device_state_0 & 0x80) != 0) { // active
                comboBox_semi_f47.Enabled = false;
                comboBox_controller_speed.Enabled = false;
            }
        }
    }
}
