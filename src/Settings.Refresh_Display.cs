using System;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Settings : System.Windows.Forms.Form
    {

        private void refresh_setting_display()
        {
            //This function gets values of current instrument and display them in the GUI.    

            string[] parts = null;

            #region General settings
            try
            {
                GlobalVar.mDeviceInfo.read_all_device_status(device_index);

                //refresh nominal values
                refresh_settings_nominal();

                //for display some device information on the header
                labDevice.Text = GlobalVar.get_header_device_info(device_index);
                labSpec.Text = GlobalVar.get_header_device_spec(device_index);

                //for display User Text in device_control
                txtUserText.Text = GlobalVar.mDeviceInfo.getUserText(device_index);

                //*********************************************
                //Set Limit to Default value
                //*********************************************
                setting_set_limit_default();

                //*********************************************
                //Save original setting values (only the first time)
                //Have to be done after setting_set_limit_default() !!
                //*********************************************
                save_original_setting_value();

                bool temp = GlobalVar.mDeviceInfo.getOutputAfterPowerOn(device_index);
                if (!temp) 
                    comboBox_Output_after_Pow_On.SelectedIndex = 0;
                else 
                    comboBox_Output_after_Pow_On.SelectedIndex = 1;

                if (GlobalVar.mDeviceInfo.getOutputAfterPFAlarm(device_index))
                    comboBox_Output_after_PF_alarm.SelectedIndex = 1;
                else
                    comboBox_Output_after_PF_alarm.SelectedIndex = 0;

                if (GlobalVar.mDeviceInfo.getOutputAfterOTAlarm(device_index))
                    comboBox_Output_after_OT_alarm.SelectedIndex = 1;
                else
                    comboBox_Output_after_OT_alarm.SelectedIndex = 0;

                if (GlobalVar.mDeviceInfo.getOutputAfterRemote(device_index))
                    comboBox_Output_after_remote.SelectedIndex = 1;
                else
                    comboBox_Output_after_remote.SelectedIndex = 0;

                //OVP
                textBox_OVP.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                                                               settings_nominal_voltage,
                                                                               GlobalVar.mDeviceInfo.getOVP(device_index));
                //OCP
                textBox_OCP.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                               settings_nominal_current,
                                                                               GlobalVar.mDeviceInfo.getOCP(device_index));
                //OPP
                textBox_OPP.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                                                               settings_nominal_power,
                                                                               GlobalVar.mDeviceInfo.getOPP(device_index));

                //OVP_right
                if( 24 == settings_class_id)
                {
                    textBox_OVP_right.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                                                               settings_nominal_voltage,
                                                                               GlobalVar.mDeviceInfo.getOvpOutput2(device_index));
                    textBox_OCP_right.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                               settings_nominal_current,
                                                                               GlobalVar.mDeviceInfo.getOcpOutput2(device_index));
                }

                //OCP & OPP for PSBN devices
                if (settings_psb_negative_support)
                {
                    textBox_OCP_sink.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                               settings_nominal_current,
                                                                               GlobalVar.mDeviceInfo.getOCP_sink(device_index));
                    textBox_OPP_sink.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                                                               settings_nominal_power,
                                                                               GlobalVar.mDeviceInfo.getOPP_sink(device_index));
                }

                // ConnectTimeoutMs
                int ConnectTimeoutMs = GlobalVar.mDeviceInfo.getAnyBusConnectionTimeoutMs(device_index);
                textBox_connection_timeout_ms.Text = ConnectTimeoutMs.ToString();

                if (GlobalVar.mDeviceInfo.getModbusComplianceEnable(device_index))
                    comboBox_modbus_compliance.SelectedIndex = 1;
                else
                    comboBox_modbus_compliance.SelectedIndex = 0;

                // Check: Bus interface monitoring support
                interface_monitor_support = GlobalVar.mDeviceInfo.get_interface_monitor_support(device_index);

                // Read and show bus interface monitoring (if supported)
                if (interface_monitor_support)
                {
                    // Timeout
                    int time = GlobalVar.mDeviceInfo.get_interface_monitor_timeout(device_index);
                    textBox_interface_monitor_timeout.Text = time.ToString();

                    // Activation
                    checkBox_interface_monitor_activation.Checked = GlobalVar.mDeviceInfo.get_interface_monitor_activation(device_index);
                }
                 else
                {
                    textBox_interface_monitor_timeout.Enabled = false;
                    checkBox_interface_monitor_activation.Enabled = false;
                }
            }
            catch
            {
#if (DEBUG)
                System.Diagnostics.Debug.WriteLine("### Settings ### refresh_setting_display() general exception!");          
#endif
            }
            #endregion

            #region Ethernet interface settings
            //only when ethernet is supported 
            try
            {
                if (support_ethernet_tcp)
                {
                    if (GlobalVar.mDeviceInfo.getIP(device_index) != null)
                    {
                        parts = GlobalVar.mDeviceInfo.getIP(device_index).Split('.');
                        TextBox_IP_Addr_01.Text = parts[0];
                        TextBox_IP_Addr_02.Text = parts[1];
                        TextBox_IP_Addr_03.Text = parts[2];
                        TextBox_IP_Addr_04.Text = parts[3];

                        parts = GlobalVar.mDeviceInfo.getNetMask(device_index).Split('.');
                        TextBox_Subnet_Mask_01.Text = parts[0];
                        TextBox_Subnet_Mask_02.Text = parts[1];
                        TextBox_Subnet_Mask_03.Text = parts[2];
                        TextBox_Subnet_Mask_04.Text = parts[3];

                        parts = GlobalVar.mDeviceInfo.getGateway(device_index).Split('.');
                        TextBox_Gateway_01.Text = parts[0];
                        TextBox_Gateway_02.Text = parts[1];
                        TextBox_Gateway_03.Text = parts[2];
                        TextBox_Gateway_04.Text = parts[3];

                        txtPort.Text = GlobalVar.mDeviceInfo.getPort(device_index).ToString();
                        checkBox_DHCP_OnOff.Checked = GlobalVar.mDeviceInfo.getDHCP(device_index);

                        parts = GlobalVar.mDeviceInfo.getDNS(device_index).Split('.');
                        textBox_DNS_Addr_01.Text = parts[0];
                        textBox_DNS_Addr_02.Text = parts[1];
                        textBox_DNS_Addr_03.Text = parts[2];
                        textBox_DNS_Addr_04.Text = parts[3];
                        textBox_hostname.Text = GlobalVar.mDeviceInfo.getHostName(device_index);
                        textBox_domain_name.Text = GlobalVar.mDeviceInfo.getDomainName(device_index);
                        textBox_MAC.Text = GlobalVar.mDeviceInfo.getMAC(device_index);

                        // Connect timeout
                        ConnectTimeout_original = GlobalVar.mDeviceInfo.getEthernetConnectTimeout(device_index);
                        TextBox_connect_tmeout.Text = ConnectTimeout_original.ToString();

                         if (ConnectTimeout_original == 0)
                             checkBox_timeout_deactivate.Checked = true;
                         else
                             checkBox_timeout_deactivate.Checked = false;
                    }

                    if (support_ethernet_connection_speed)
                    {
                        int connection_speed_port1 = GlobalVar.mDeviceInfo.getAnyBusConnectionSpeedPort1(device_index);
                        int connection_speed_port2 = GlobalVar.mDeviceInfo.getAnyBusConnectionSpeedPort2(device_index);

                        // check
                        if (connection_speed_port1 > 4)
                        {
                            System.Diagnostics.Debug.WriteLine("### Settings ### connection_speed_port1 index error!");
                            connection_speed_port1 = 0;
                        }

                        // check
                        if (connection_speed_port2 > 4)
                        {
                            System.Diagnostics.Debug.WriteLine("### Settings ### connection_speed_port2 index error!");
                            connection_speed_port2 = 0;
                        }

                        comboBox_connection_speed_port1.SelectedIndex = connection_speed_port1;
                        comboBox_connection_speed_port2.SelectedIndex = connection_speed_port2;
                    }

                    if (settings_device_10000_support)
                    {
                        parts = GlobalVar.mDeviceInfo.getIPAddr_internal(device_index).Split('.');
                        TextBox_IP_Addr_01_internal.Text = parts[0];
                        TextBox_IP_Addr_02_internal.Text = parts[1];
                        TextBox_IP_Addr_03_internal.Text = parts[2];
                        TextBox_IP_Addr_04_internal.Text = parts[3];

                        parts = GlobalVar.mDeviceInfo.getNetMask_internal(device_index).Split('.');
                        TextBox_Subnet_Mask_01_internal.Text = parts[0];
                        TextBox_Subnet_Mask_02_internal.Text = parts[1];
                        TextBox_Subnet_Mask_03_internal.Text = parts[2];
                        TextBox_Subnet_Mask_04_internal.Text = parts[3];

                        parts = GlobalVar.mDeviceInfo.getGateway_internal(device_index).Split('.');
                        TextBox_Gateway_01_internal.Text = parts[0];
                        TextBox_Gateway_02_internal.Text = parts[1];
                        TextBox_Gateway_03_internal.Text = parts[2];
                        TextBox_Gateway_04_internal.Text = parts[3];

                        textBox_port_internal.Text = GlobalVar.mDeviceInfo.getPort_internal(device_index).ToString();
                        checkBox_DHCP_OnOff_internal.Checked = GlobalVar.mDeviceInfo.getDHCP_internal(device_index);

                        parts = GlobalVar.mDeviceInfo.getDNSAddr_internal(device_index).Split('.');
                        textBox_DNS_Addr_01_internal.Text = parts[0];
                        textBox_DNS_Addr_02_internal.Text = parts[1];
                        textBox_DNS_Addr_03_internal.Text = parts[2];
                        textBox_DNS_Addr_04_internal.Text = parts[3];
                        textBox_hostname_internal.Text = GlobalVar.mDeviceInfo.getHostName_internal(device_index);
                        textBox_domain_name_internal.Text = GlobalVar.mDeviceInfo.getDomainName_internal(device_index);
                        textBox_MAC_internal.Text = GlobalVar.mDeviceInfo.getMAC_internal(device_index);

                        // Connect timeout
                        TextBox_connect_tmeout_internal.Text = GlobalVar.mDeviceInfo.getEthernet_connect_timeout_internal(device_index).ToString();
                    }
                }
            }
            catch
            {
#if (DEBUG)
                System.Diagnostics.Debug.WriteLine("### Settings ### refresh_setting_display() ethernet exception!");
#endif
            }
            #endregion

            #region Analogue interface settings
            try
            {
                if (settings_analog_interface_support)
                {
                    if (GlobalVar.mDeviceInfo.getVrefAnalog(device_index))
                        comboBox_Analog_Interface.SelectedIndex = 1;
                    else
                        comboBox_Analog_Interface.SelectedIndex = 0;

                    if (GlobalVar.mDeviceInfo.getAnalogRem(device_index))
                        comboBox_Analog_Interface_Rem.SelectedIndex = 1;
                    else
                        comboBox_Analog_Interface_Rem.SelectedIndex = 0;

                    if (GlobalVar.mDeviceInfo.getAnalogRemAct(device_index))
                        comboBox_Analog_Interface_Rem_action.SelectedIndex = 1;
                    else
                        comboBox_Analog_Interface_Rem_action.SelectedIndex = 0;

                    comboBox_Analog_Interface_pin6.SelectedIndex = GlobalVar.mDeviceInfo.getAnalogPin6(device_index);

                    comboBox_Analog_Interface_pin14.SelectedIndex = GlobalVar.mDeviceInfo.getAnalogPin14(device_index);

                    comboBox_Analog_Interface_pin15.SelectedIndex = GlobalVar.mDeviceInfo.getAnalogPin15(device_index);

                    comboBox_Analog_Interface_pin_9_10.SelectedIndex = GlobalVar.mDeviceInfo.getAnalogPin_9_10(device_index);
                }
            }
            catch
            {
#if (DEBUG)
                System.Diagnostics.Debug.WriteLine("### Settings ### refresh_setting_display() analogue interface exception!");
#endif
            }
            #endregion

            #region Detection settings
            try
            {
                if (settings_detection_support)
                {
                    textBox_UVD.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                                                               settings_nominal_voltage,
                                                                               GlobalVar.mDeviceInfo.getUVD(device_index));
                    textBox_OVD.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                                                               settings_nominal_voltage,
                                                                               GlobalVar.mDeviceInfo.getOVD(device_index));
                    textBox_UCD.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                               settings_nominal_current,
                                                                               GlobalVar.mDeviceInfo.getUCD(device_index));
                    textBox_OCD.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                               settings_nominal_current,
                                                                               GlobalVar.mDeviceInfo.getOCD(device_index));
                    textBox_OPD.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                                                               settings_nominal_power,
                                                                               GlobalVar.mDeviceInfo.getOPD(device_index));
                    comboBox_UVD_adjust.SelectedIndex = (int)GlobalVar.mDeviceInfo.getUVD_adjust(device_index);
                    comboBox_OVD_adjust.SelectedIndex = (int)GlobalVar.mDeviceInfo.getOVD_adjust(device_index);
                    comboBox_UCD_adjust.SelectedIndex = (int)GlobalVar.mDeviceInfo.getUCD_adjust(device_index);
                    comboBox_OCD_adjust.SelectedIndex = (int)GlobalVar.mDeviceInfo.getOCD_adjust(device_index);
                    comboBox_OPD_adjust.SelectedIndex = (int)GlobalVar.mDeviceInfo.getOPD_adjust(device_index);

                    if (settings_psb_negative_support)
                    {
                        textBox_UCD_sink.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                                   settings_nominal_current,
                                                                                   GlobalVar.mDeviceInfo.getUCD_sink(device_index));
                        textBox_OCD_sink.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                                   settings_nominal_current,
                                                                                   GlobalVar.mDeviceInfo.getOCD_sink(device_index));
                        textBox_OPD_sink.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                                                                   settings_nominal_power,
                                                                                   GlobalVar.mDeviceInfo.getOPD_sink(device_index));
                        comboBox_UCD_adjust_sink.SelectedIndex = (int)GlobalVar.mDeviceInfo.getUCD_adjust_sink(device_index);
                        comboBox_OCD_adjust_sink.SelectedIndex = (int)GlobalVar.mDeviceInfo.getOCD_adjust_sink(device_index);
                        comboBox_OPD_adjust_sink.SelectedIndex = (int)GlobalVar.mDeviceInfo.getOPD_adjust_sink(device_index);
                    }
                }
            }
            catch
            {
#if (DEBUG)
                System.Diagnostics.Debug.WriteLine("### Settings ### refresh_setting_display() detection exception!");
#endif
            }
            #endregion

            #region Master Slave settings
            try
            {  
                int operation_mode = GlobalVar.mDeviceInfo.getOff_Master_Slave(device_index);

                if ((settings_master_slave_adv_support == false) && (settings_master_slave_support == false))
                {
                    set_master_slave_info_visible(true, true, true, false);
                    set_master_slave_info_enable(false, false, false);

                }
                else if ((settings_master_slave_adv_support == false) && (settings_master_slave_support == true))
                {
                    set_master_slave_info_visible(false, false, true, false);
                    set_master_slave_info_enable(false, false, true);
                }
                else if (settings_master_slave_adv_support == true)
                {
                    if (operation_mode == 0)
                    {
                        set_master_slave_info_visible(true, false, false, false);
                        set_master_slave_info_enable(true, false, false);
                    }
                    else if (operation_mode == 1)
                    {
                        set_master_slave_info_visible(true, false, false, true);
                        set_master_slave_info_enable(true, false, false);
                    }
                    else if (operation_mode == 2)
                    {
                        set_master_slave_info_visible(true, true, false, false);
                        set_master_slave_info_enable(true, true, false);
                    }
                }

                if (settings_master_slave_support)
                {
                    if( GlobalVar.mDeviceInfo.getMaster_Slave_Share_Bus(device_index) )
                        comboBox_share_bus_mode.SelectedIndex = 0; //Separate Mode
                    else
                        comboBox_share_bus_mode.SelectedIndex = 1; //Share Bus Mode
                }

                if (settings_master_slave_adv_support)
                {
                    //Address
                    int addr = GlobalVar.mDeviceInfo.getMaster_Slave_Addr(device_index);
                    if (addr != 0)
                        addr = addr - 1;
                    comboBox_MST_SLV_Addr.SelectedIndex = addr;

                    //Mode
                    comboBox_master_slave_onoff.SelectedIndex = operation_mode;
                    set_operation_mode_enable(operation_mode);

                    //Init info.
                    label_master_init_state.Text = get_master_state_string();
                    if (GlobalVar.mDeviceInfo.getMaster_Slave_Init_Status(device_index) == 65535)
                    {
                        label_slave_num.Text = GlobalVar.mDeviceInfo.getSlave_Number(device_index).ToString();
                        label_nom_voltage.Text = settings_nominal_voltage.ToString() + " V";
                        label_nom_current.Text = settings_nominal_current.ToString() + " A";
                        label_nom_power.Text = settings_nominal_power.ToString() + " W";
                    }
                }

                if (settings_device_10000_support)
                {
                    int value1 = 0;
                    int value2 = 0;

                    if (MS_bus_termination_original == true) value1 = 1;
                    if (MS_bus_bias_original == true) value2 = 1;

                    //bus termination
                    comboBox_bus_termination.SelectedIndex = value1;

                    //bus bias
                    comboBox_bus_bias.SelectedIndex = value2;
                }
            }
            catch
            {
#if (DEBUG)
                System.Diagnostics.Debug.WriteLine("### Settings ### refresh_setting_display() master/slave exception!");
#endif
            }
            #endregion

            #region Limits settings
            try
            {
                if (settings_limit_support)
                {
                    textBox_Umin.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                                                                    settings_nominal_voltage,
                                                                                    GlobalVar.mDeviceInfo.getUmin(device_index));
                    textBox_Umax.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                                                                    settings_nominal_voltage,
                                                                                    GlobalVar.mDeviceInfo.getUmax(device_index));
                    textBox_Imin.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                                    settings_nominal_current,
                                                                                    GlobalVar.mDeviceInfo.getImin(device_index));
                    textBox_Imax.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                                    settings_nominal_current,
                                                                                    GlobalVar.mDeviceInfo.getImax(device_index));
                    textBox_Pmax.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                                                                    settings_nominal_power,
                                                                                    GlobalVar.mDeviceInfo.getPmax(device_index));

                    if (settings_resistance_support)
                    {
                        textBox_Rmax.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance,
                                                                                    settings_nominal_resistance_max,
                                                                                    GlobalVar.mDeviceInfo.getRmax(device_index));
                    }

                    if (settings_psb_negative_support)
                    {
                        //Limits
                        textBox_Imin_sink.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                                             settings_nominal_current,
                                                                                             GlobalVar.mDeviceInfo.getImin_sink(device_index));
                        textBox_Imax_sink.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                                             settings_nominal_current,
                                                                                             GlobalVar.mDeviceInfo.getImax_sink(device_index));
                        textBox_Pmax_sink.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                                                                             settings_nominal_power,
                                                                                             GlobalVar.mDeviceInfo.getPmax_sink(device_index));

                        if (settings_resistance_support)
                        {
                            textBox_Rmax_sink.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance,
                                                                                   settings_nominal_resistance_max,
                                                                                   GlobalVar.mDeviceInfo.getRmax_sink(device_index));
                        }
                    }

                    //Umax_2, Imax_2
                    if (24 == settings_class_id)
                    {
                        textBox_Umax_right.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                                                                        settings_nominal_voltage,
                                                                    GlobalVar.mDeviceInfo.getUmaxOutput2(device_index));
                        textBox_Imax_right.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                                    settings_nominal_current,
                                                                    GlobalVar.mDeviceInfo.getImaxOutput2(device_index));
                    }
                }
            }
            catch
            {
#if (DEBUG)
                System.Diagnostics.Debug.WriteLine("### Settings ### refresh_setting_display() limit exception!");
#endif
            }
            #endregion

            #region Operation Mode / Regulation Mode
            try
            {
                if (settings_resistance_support)
                {
                    if (GlobalVar.mDeviceInfo.getOperation_Mode(device_index))
                        comboBox_operation_mode.SelectedIndex = 1;
                    else
                        comboBox_operation_mode.SelectedIndex = 0;
                }
            }
            catch
            {
#if (DEBUG)
                System.Diagnostics.Debug.WriteLine("### Settings ### refresh_setting_display() resistance exception!");
#endif
            }
            #endregion

            #region Operation Mode / Voltage controller
            try
            {
                if ((settings_bat_load_support == true) && (settings_psb_negative_support == false) && (settings_device_10000_support == false))
                {
                    if (GlobalVar.mDeviceInfo.get_Voltage_Control_Speed(device_index))
                        comboBox_voltage_controller.SelectedIndex = 1;
                    else
                        comboBox_voltage_controller.SelectedIndex = 0;
                }
            }
            catch
            {
#if (DEBUG)
                System.Diagnostics.Debug.WriteLine("### Settings ### refresh_setting_display() get_Voltage_Control_Speed exception!");
#endif
            }
            #endregion

            //======================================
            // ANYBUS settings
            // -----------------------------
            // Anybus type must be read first!!!
            //======================================
            if (settings_anybus_support)
            {
                try
                {
                    #region Anybus Type

                    int anybus_type = 0; // 0 = no Anybus module installed.

                    //Get Anybus type number
                    byte[] sendbuf = GlobalVar.ArabicNumStrToHexValue("00 03 27 24 00 01 CF 64");
                    byte[] ret_data = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, sendbuf);
                    if ((ret_data == null) || (ret_data[1] > 16))
                    {
                        System.Diagnostics.Debug.WriteLine("### Settings ### Modbus GET_ANYBUS_TYPE error!");
                        anybus_type = 255; // failed to get type: error
                    }
                    else
                        anybus_type = ret_data[4];

                    //Here set anybus_type !!!
                    GlobalVar.mDeviceInfo.setAnyBusType(device_index, anybus_type);

                    //Check if there is difference in the anybus type, if yes -> update GUI files!
                    if( anybus_type != settings_anybus_type)
                    {
                        System.Diagnostics.Debug.WriteLine("### Settings ### -------> Detect anybus type change!");

                        //Set back anybus type for this instance as well
                        settings_anybus_type = anybus_type;

                        //!!!
                        enable_show_support_items_by_ini_data();

                        //Refresh screen
                        refresh_setting_display();
                        enable_ethernet_configuration();
                    }

                    #endregion

                    #region Anybus: CAN

                    if (25 == settings_anybus_type)
                    {
                        //Baudrate
                        comboBox_can_baudrate.SelectedIndex = GlobalVar.mDeviceInfo.getAnyBusBaudrate(device_index);

                        //ID format
                        int canidformat = 0;
                        if (GlobalVar.mDeviceInfo.getAnyBusCanIdFormat(device_index) == false)
                            canidformat = 0;
                        else
                            canidformat = 1; 
                        comboBox_can_id_format.SelectedIndex = canidformat;

                        //Termination resistor
                        if (GlobalVar.mDeviceInfo.getAnyBusCanTermination(device_index) == false)
                            canidformat = 0;
                        else
                            canidformat = 1; 
                        comboBox_can_termination.SelectedIndex = canidformat;

                        //Data length
                        if (GlobalVar.mDeviceInfo.getAnyBusCanDataLen(device_index) == false)
                            canidformat = 0;
                        else
                            canidformat = 1; 
                        comboBox_can_data_len.SelectedIndex = canidformat;

                        //Set MaxLength according to ID format
                        int maxlen = 0;
                        if (comboBox_can_id_format.SelectedIndex == 0)
                            maxlen = 5;
                        else
                            maxlen = 10;
                        textBox_can_base_id.MaxLength = maxlen;
                        textBox_can_broadcast_id.MaxLength = maxlen;
                        textBox_can_cyclic_send.MaxLength = maxlen;
                        textBox_can_cyclic_read.MaxLength = maxlen;

                        //Base ID
                        uint canbaseid = GlobalVar.mDeviceInfo.getAnyBusCanBaseId(device_index);
                        textBox_can_base_id.Text = "0x" + canbaseid.ToString("X");

                        //broadcast ID
                        uint cpbroadcastid = GlobalVar.mDeviceInfo.getAnyBusCanBroadcastId(device_index);
                        textBox_can_broadcast_id.Text = "0x" + cpbroadcastid.ToString("X");

                        //cyclic read ID
                        uint cancyclicread = GlobalVar.mDeviceInfo.getAnyBusCanCyclicRead(device_index);
                        textBox_can_cyclic_read.Text = "0x" + cancyclicread.ToString("X");

                        //cyclic send ID
                        uint cancyclicsend = GlobalVar.mDeviceInfo.getAnyBusCanCyclicSend(device_index);
                        textBox_can_cyclic_send.Text = "0x" + cancyclicsend.ToString("X");

                        //Cyclic read time(ms) status
                        ushort cyct_status = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeStatus(device_index);
                        textBox_can_cyclic_read_time_status.Text = cyct_status.ToString();

                        //Cyclic read time(ms) set
                        ushort cyct_set = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeSet(device_index);
                        textBox_can_cyclic_read_time_set.Text = cyct_set.ToString();

                        //Cyclic read time(ms) limit
                        ushort cyct_limit2 = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeLimit2(device_index);
                        textBox_can_cyclic_read_time_limit2.Text = cyct_limit2.ToString();
                        ushort cyct_limit1 = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeLimit1(device_index);
                        textBox_can_cyclic_read_time_limit1.Text = cyct_limit1.ToString();

                        //Read cyclic read time(ms) actual
                        ushort cyct_actual = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeActual(device_index);
                        textBox_can_cyclic_read_time_actual.Text = cyct_actual.ToString();

                        //Cyclic read time(ms) set of sink
                        if (settings_psb_negative_support)
                        {
                            //Cyclic read time(ms) set of sink
                            ushort cyct_set_sink = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeSetSink(device_index);
                            textBox_can_cyclic_read_time_set_sink.Text = cyct_set_sink.ToString();

                            //Cyclic read time(ms) limit of sink
                            ushort cyctlimit3_sink = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeLimit3Sink(device_index);
                            textBox_can_cyclic_read_time_limit3_sink.Text = cyctlimit3_sink.ToString();
                        }

                    }

                    #endregion
                }
                catch
                {
#if (DEBUG)
                    System.Diagnostics.Debug.WriteLine("### Settings ### refresh_setting_display() anybus CAN exception!");
#endif
                }

                #region Anybus: CANopen

                try
                {
                    if (16 == settings_anybus_type)
                    {
                        //Baudrate
                        comboBox_canopen_baudrate.SelectedIndex = GlobalVar.mDeviceInfo.getAnyBusBaudrate(device_index);

                        //Slave address in CANopen Explorer
                        ushort addr = GlobalVar.mDeviceInfo.getAnyBusSlaveAddress(device_index);
                        textBox_canopen_slave_address.Text = addr.ToString();
                    }
                }
                catch
                {
#if (DEBUG)
                    System.Diagnostics.Debug.WriteLine("### Settings ### refresh_setting_display() anybus CANopen exception!");
#endif
                }

                #endregion

                #region Anybus: RS232

                try
                {
                    if (9 == settings_anybus_type)
                    {
                        //Baudrate
                        comboBox_rs232_baudrate.SelectedIndex = GlobalVar.mDeviceInfo.getAnyBusBaudrate(device_index);
                    }
                }
                catch
                {
#if (DEBUG)
                    System.Diagnostics.Debug.WriteLine("### Settings ### refresh_setting_display() anybus RS232 exception!");
#endif
                }

                #endregion

                #region Anybus: Profibus

                try
                {
                    if (5 == settings_anybus_type)
                    {
                        //User setting: Function tag
                        //Description of the installed module (read only)
                        textBox_profibus_function_tag.Text = GlobalVar.mDeviceInfo.getAnyBusUserFunctionTag(device_index);

                        //User setting: Location tag
                        //Location of the installed module (read only)
                        textBox_profibus_location_tag.Text = GlobalVar.mDeviceInfo.getAnyBusUserLocationTag(device_index);

                        //User setting: Installation date
                        //Installation date of the module (read only)
                        textBox_profibus_installation_date.Text = GlobalVar.mDeviceInfo.getAnyBusUserInstallationDate(device_index);

                        //User setting: Description / location
                        //Description of the installed module, can be edited to match description of the module(main category for location and device) (read only)
                        textBox_profibus_description.Text = GlobalVar.mDeviceInfo.getAnyBusUserDescription(device_index);

                        //Profibus ID number
                        //ID number of the module (read only)
                        ushort idnumber = GlobalVar.mDeviceInfo.getAnyBusProfibusIdNumber(device_index);
                        textBox_profibus_id_number.Text = "0x" + idnumber.ToString("X");

                        //Slave address in configuration tool
                        //Address used to identify the module in the configuration tool (read only)
                        ushort addr = GlobalVar.mDeviceInfo.getAnyBusSlaveAddress(device_index);
                        textBox_profibus_slave_address.Text = addr.ToString();
                    }
                }
                catch
                {
#if (DEBUG)
                    System.Diagnostics.Debug.WriteLine("### Settings ### refresh_setting_display() anybus Profibus exception!");
#endif
                }

                #endregion

                #region Anybus: Profinet-IO

                try
                {
                    if ((19 == settings_anybus_type) || (23 == settings_anybus_type))
                    {
                        //User setting: Function tag
                        //Description of the installed module (read only)
                        textBox_profinet_function_tag.Text = GlobalVar.mDeviceInfo.getAnyBusUserFunctionTag(device_index);

                        //User setting: Location tag
                        //Location of the installed module (read only)
                        textBox_profinet_location_tag.Text = GlobalVar.mDeviceInfo.getAnyBusUserLocationTag(device_index);

                        //User setting: Installation date
                        //Installation date of the module (read only)
                        textBox_profinet_installation_date.Text = GlobalVar.mDeviceInfo.getAnyBusUserInstallationDate(device_index);

                        //User setting: Description / location
                        //Description of the installed module, can be edited to match description of the module(main category for location and device) (read only)
                        textBox_profinet_description.Text = GlobalVar.mDeviceInfo.getAnyBusUserDescription(device_index);

                        //Station name
                        //Station name configured in the controller (read only)
                        textBox_profinet_station_name.Text = GlobalVar.mDeviceInfo.getAnyBusProfinetStationName(device_index);
                    }
                }
                catch
                {
#if (DEBUG)
                    System.Diagnostics.Debug.WriteLine("### Settings ### refresh_setting_display() anybus Profinet exception!");
#endif
                }

                #endregion
            
            }  // End of ANYBUS


            #region Others

            //Gpib settings
            try
            {
                //Gpib addr
                if (settings_gpib_support)
                {
                    ushort gpibaddr = GlobalVar.mDeviceInfo.getAnyBusGpibAddress(device_index);
                    textBox_gpib_address.Text = gpibaddr.ToString();
                }

                //enable tracking (2u only)
                if (24 == settings_class_id)
                    checkBox_enable_tracking.Checked = GlobalVar.mDeviceInfo.getEnableTracking(device_index);

                //SEMI F47
                if (settings_semi_f47_support)
                {
                    if (GlobalVar.mDeviceInfo.get_Semi_F47(device_index))
                        comboBox_semi_f47.SelectedIndex = 1;
                    else
                        comboBox_semi_f47.SelectedIndex = 0;
                }

                //get controller mode
                if (settings_controller_speed_support)
                {
                    comboBox_controller_speed.SelectedIndex = (int)GlobalVar.mDeviceInfo.get_controller_speed(device_index);
                }
            }
            catch
            {
#if (DEBUG)
                System.Diagnostics.Debug.WriteLine("### Settings ### refresh_setting_display() others exception!");
#endif
            }
            #endregion
        }

        private string get_master_state_string()
        {
            string state_string = "";

            try
            {
                switch (GlobalVar.mDeviceInfo.getMaster_Slave_Init_Status(device_index))
                {
                    case 0:
                        state_string = GlobalVar.language_settings_not_initialized;
                        break;

                    case 1:
                        state_string = GlobalVar.language_settings_init_running;
                        break;

                    //Because of not identical device model, you can't run master/slave mode 
                    case 65533: //0xFFFD
                        state_string = GlobalVar.language_settings_not_identical_model;
                        break;

                    //Because of fail in initializing, you can't run master/slave mode 
                    case 65534: //0xFFFE
                        state_string = GlobalVar.language_settings_init_fail;
                        break;

                    //Init Okay
                    case 65535: //0xFFFF
                        state_string = GlobalVar.language_settings_init_ok;
                        break;

                    default:
                        state_string = GlobalVar.language_settings_unknown_state;
                        break;
                }
                return state_string;
            }
            catch
            {
#if (DEBUG)
                System.Diagnostics.Debug.WriteLine("### Settings ### get_master_state_string() exception!");
#endif
                return state_string;
            }
        }

        #region ControlButtons
        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            ask_save_or_not = false;
            this.Close();
        }
        #endregion

        #region IP address checking
        private void IPAddress_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                TextBox _TextBox = sender as TextBox;

                if (_TextBox != null)
                {
                    int val;
                    if (Int32.TryParse(_TextBox.Text, out val))
                    {
                        if (val >= 0 && val <= 255)
                        {
                            return;
                        }
                        else if (val > 255)
                        {
                            _TextBox.Text = "255";
                            return;
                        }
                    }
                }
                e.Cancel = true;
            }
            catch
            {
#if (DEBUG)
                System.Diagnostics.Debug.WriteLine("### Settings ### IPAddress_Validating() exception!");          
#endif
            }
        }

        private void TextBox_IP_Addr_01_TextChanged(object sender, System.EventArgs e)
        {
            // If we reached the max chars move to the next textbox
            if (TextBox_IP_Addr_01.Text.Length == TextBox_IP_Addr_01.MaxLength) TextBox_IP_Addr_02.Focus();
        }

        private void TextBox_IP_Addr_02_TextChanged(object sender, System.EventArgs e)
        {
            // If we reached the max chars move to the next textbox
            if (TextBox_IP_Addr_02.Text.Length == TextBox_IP_Addr_02.MaxLength) TextBox_IP_Addr_03.Focus();
        }

        private void TextBox_IP_Addr_03_TextChanged(object sender, System.EventArgs e)
        {
            // If we reached the max chars move to the next textbox
            if (TextBox_IP_Addr_03.Text.Length == TextBox_IP_Addr_03.MaxLength) TextBox_IP_Addr_04.Focus();

        }

        private void TextBox_Subnet_Mask_01_TextChanged(object sender, System.EventArgs e)
        {
            // If we reached the max chars move to the next textbox
            if (TextBox_Subnet_Mask_01.Text.Length == TextBox_Subnet_Mask_01.MaxLength) TextBox_Subnet_Mask_02.Focus();
        }

        private void TextBox_Subnet_Mask_02_TextChanged(object sender, System.EventArgs e)
        {
            // If we reached the max chars move to the next textbox
            if (TextBox_Subnet_Mask_02.Text.Length == TextBox_Subnet_Mask_02.MaxLength) TextBox_Subnet_Mask_03.Focus();
        }

        private void TextBox_Subnet_Mask_03_TextChanged(object sender, System.EventArgs e)
        {
            // If we reached the max chars move to the next textbox
            if (TextBox_Subnet_Mask_03.Text.Length == TextBox_Subnet_Mask_03.MaxLength) TextBox_Subnet_Mask_04.Focus();
        }

        private void TextBox_Gateway_01_TextChanged(object sender, System.EventArgs e)
        {
            // If we reached the max chars move to the next textbox
            if (TextBox_Gateway_01.Text.Length == TextBox_Gateway_01.MaxLength) TextBox_Gateway_02.Focus();
        }

        private void TextBox_Gateway_02_TextChanged(object sender, System.EventArgs e)
        {
            // If we reached the max chars move to the next textbox
            if (TextBox_Gateway_02.Text.Length == TextBox_Gateway_02.MaxLength) TextBox_Gateway_03.Focus();
        }

        private void TextBox_Gateway_03_TextChanged(object sender, System.EventArgs e)
        {
            // If we reached the max chars move to the next textbox
            if (TextBox_Gateway_03.Text.Length == TextBox_Gateway_03.MaxLength) TextBox_Gateway_04.Focus();
        }
        #endregion

        
    } // End of class
}
