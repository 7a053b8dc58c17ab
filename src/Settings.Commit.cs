using System;
using System.Windows.Forms;

namespace Easy_Power
{
    using System.Diagnostics;

    public partial class Settings : Form
    {
        // false as soon as one write of commit_settings_local gets no good reply
        private bool commit_ok = true;

        private void commit_register(UInt16 data16, UInt16 modbus_addr)
        {
            if (!GlobalVar.write_single_register(device_index, data16, modbus_addr))
            {
                Debug.WriteLine("### Settings ### commit_settings_local() register {0} write error!", modbus_addr);
                commit_ok = false;
            }
        }

        private void commit_coil(bool on, UInt16 modbus_addr)
        {
            if (!GlobalVar.write_single_coil(device_index, (UInt16)(on ? 0xFF00 : 0), modbus_addr))
            {
                Debug.WriteLine("### Settings ### commit_settings_local() coil {0} write error!", modbus_addr);
                commit_ok = false;
            }
        }

        private void commit_uint32(UInt32 data32, UInt16 modbus_addr)
        {
            if (!GlobalVar.write_multiple_register_data_uint32(device_index, data32, modbus_addr))
            {
                Debug.WriteLine("### Settings ### commit_settings_local() registers {0} write error!", modbus_addr);
                commit_ok = false;
            }
        }

        private void commit_text(string text, UInt16 modbus_addr, int reg_num)
        {
            if (!GlobalVar.write_multiple_register_string(device_index, modbus_addr, text, reg_num))
            {
                Debug.WriteLine("### Settings ### commit_settings_local() text {0} write error!", modbus_addr);
                commit_ok = false;
            }
        }

        // A set value goes to the device as a share of its nominal value (0xCCCC = 100 %).
        private void commit_percent(float value, float value_original, float nominal, UInt16 modbus_addr)
        {
            if (value != value_original)
                commit_register(GlobalVar.RealValueToPercentValue(value, nominal), modbus_addr);
        }

        // The address texts read from the device end with "\n"; that is no change.
        private static bool settings_address_changed(string address, string address_original)
        {
            return (address ?? "").Trim() != (address_original ?? "").Trim();
        }

        /// <summary>
        /// Writes to the device every setting whose value differs from the one read when the dialog
        /// was filled (save_original_setting_value), to the registers the device info reads them from.
        /// The values come from the device info, where set_user_input_to_device_info and the input
        /// checks put them; the few boxes those leave out are read here. The device must be open and
        /// in remote. A write without a good reply is logged, the others still go out, and the user
        /// is told at the end.
        /// </summary>
        private void commit_settings_local()
        {
            commit_ok = true;

            try
            {
                // user text: 20 registers from 171
                string user_text = GlobalVar.mDeviceInfo.getUserText(device_index);
                if (user_text != UserText_original)
                    commit_text(user_text, 171, 20);

                // output after power on (register 408: 0xFFFF off, 0xFFFE on), PF alarm (coil 407),
                // OT alarm (register 577: 1 on) and remote (coil 425); not on classes 24 and 16
                if (24 != settings_class_id && 16 != settings_class_id)
                {
                    bool output_after = GlobalVar.mDeviceInfo.getOutputAfterPowerOn(device_index);
                    if (output_after != OutputAfterPowerOn_original)
                        commit_register((UInt16)(output_after ? 0xFFFE : 0xFFFF), 408);

                    output_after = GlobalVar.mDeviceInfo.getOutputAfterPFAlarm(device_index);
                    if (output_after != OutputAfterPFAlarm_original)
                        commit_coil(output_after, 407);

                    output_after = GlobalVar.mDeviceInfo.getOutputAfterOTAlarm(device_index);
                    if (output_after != OutputAfterOTAlarm_original)
                        commit_register((UInt16)(output_after ? 1 : 0), 577);

                    output_after = GlobalVar.mDeviceInfo.getOutputAfterRemote(device_index);
                    if (output_after != OutputAfterRemote_original)
                        commit_coil(output_after, 425);

                    int connection_timeout_ms = GlobalVar.mDeviceInfo.getAnyBusConnectionTimeoutMs(device_index);
                    if (connection_timeout_ms != anybus_connection_timeout_ms_original)
                        commit_register((UInt16)connection_timeout_ms, 10566);
                }

                #region limits (9000..9012)
                if (settings_limit_support)
                {
                    commit_percent(GlobalVar.mDeviceInfo.getUmax(device_index), Umax_original, settings_nominal_voltage, 9000);
                    commit_percent(GlobalVar.mDeviceInfo.getUmin(device_index), Umin_original, settings_nominal_voltage, 9001);
                    commit_percent(GlobalVar.mDeviceInfo.getImax(device_index), Imax_original, settings_nominal_current, 9002);
                    commit_percent(GlobalVar.mDeviceInfo.getImin(device_index), Imin_original, settings_nominal_current, 9003);
                    commit_percent(GlobalVar.mDeviceInfo.getPmax(device_index), Pmax_original, settings_nominal_power, 9004);
                    if (settings_resistance_support)
                        commit_percent(GlobalVar.mDeviceInfo.getRmax(device_index), Rmax_original, settings_nominal_resistance_max, 9006);

                    if (settings_psb_negative_support)
                    {
                        commit_percent(GlobalVar.mDeviceInfo.getPmax_sink(device_index), Pmax_sink_original, settings_nominal_power, 9005);
                        if (settings_resistance_support)
                            commit_percent(GlobalVar.mDeviceInfo.getRmax_sink(device_index), Rmax_sink_original, settings_nominal_resistance_max, 9007);
                        commit_percent(GlobalVar.mDeviceInfo.getImax_sink(device_index), Imax_sink_original, settings_nominal_current, 9008);
                        commit_percent(GlobalVar.mDeviceInfo.getImin_sink(device_index), Imin_sink_original, settings_nominal_current, 9009);
                    }

                    if (24 == settings_class_id)
                    {
                        commit_percent(GlobalVar.mDeviceInfo.getUmaxOutput2(device_index), Umax_output_2_original, settings_nominal_voltage, 9010);
                        commit_percent(GlobalVar.mDeviceInfo.getImaxOutput2(device_index), Imax_output_2_original, settings_nominal_current, 9012);
                    }
                }
                #endregion

                #region protection (550, 553, 556; sink 569, 570; output 2 600, 603)
                commit_percent(GlobalVar.mDeviceInfo.getOVP(device_index), OVP_original, settings_nominal_voltage, 550);
                commit_percent(GlobalVar.mDeviceInfo.getOCP(device_index), OCP_original, settings_nominal_current, 553);
                commit_percent(GlobalVar.mDeviceInfo.getOPP(device_index), OPP_original, settings_nominal_power, 556);
                if (settings_psb_negative_support)
                {
                    commit_percent(GlobalVar.mDeviceInfo.getOCP_sink(device_index), OCP_sink_original, settings_nominal_current, 569);
                    commit_percent(GlobalVar.mDeviceInfo.getOPP_sink(device_index), OPP_sink_original, settings_nominal_power, 570);
                }
                if (24 == settings_class_id)
                {
                    commit_percent(GlobalVar.mDeviceInfo.getOvpOutput2(device_index), OVP_output_2_original, settings_nominal_voltage, 600);
                    commit_percent(GlobalVar.mDeviceInfo.getOcpOutput2(device_index), OCP_output_2_original, settings_nominal_current, 603);
                }
                #endregion

                #region detection (559..568, sink 571..576): value and its event
                if (settings_detection_support)
                {
                    commit_percent(GlobalVar.mDeviceInfo.getUVD(device_index), UVD_original, settings_nominal_voltage, 559);
                    commit_percent(GlobalVar.mDeviceInfo.getOVD(device_index), OVD_original, settings_nominal_voltage, 561);
                    commit_percent(GlobalVar.mDeviceInfo.getUCD(device_index), UCD_original, settings_nominal_current, 563);
                    commit_percent(GlobalVar.mDeviceInfo.getOCD(device_index), OCD_original, settings_nominal_current, 565);
                    commit_percent(GlobalVar.mDeviceInfo.getOPD(device_index), OPD_original, settings_nominal_power, 567);

                    ushort adjust = GlobalVar.mDeviceInfo.getUVD_adjust(device_index);
                    if (adjust != UVD_adjust_original) commit_register(adjust, 560);
                    adjust = GlobalVar.mDeviceInfo.getOVD_adjust(device_index);
                    if (adjust != OVD_adjust_original) commit_register(adjust, 562);
                    adjust = GlobalVar.mDeviceInfo.getUCD_adjust(device_index);
                    if (adjust != UCD_adjust_original) commit_register(adjust, 564);
                    adjust = GlobalVar.mDeviceInfo.getOCD_adjust(device_index);
                    if (adjust != OCD_adjust_original) commit_register(adjust, 566);
                    adjust = GlobalVar.mDeviceInfo.getOPD_adjust(device_index);
                    if (adjust != OPD_adjust_original) commit_register(adjust, 568);

                    if (settings_psb_negative_support)
                    {
                        commit_percent(GlobalVar.mDeviceInfo.getUCD_sink(device_index), UCD_sink_original, settings_nominal_current, 571);
                        commit_percent(GlobalVar.mDeviceInfo.getOCD_sink(device_index), OCD_sink_original, settings_nominal_current, 573);
                        commit_percent(GlobalVar.mDeviceInfo.getOPD_sink(device_index), OPD_sink_original, settings_nominal_power, 575);

                        // the sink events are set in their combo boxes only
                        GlobalVar.mDeviceInfo.setUCD_adjust_sink(device_index, (ushort)comboBox_UCD_adjust_sink.SelectedIndex);
                        GlobalVar.mDeviceInfo.setOCD_adjust_sink(device_index, (ushort)comboBox_OCD_adjust_sink.SelectedIndex);
                        GlobalVar.mDeviceInfo.setOPD_adjust_sink(device_index, (ushort)comboBox_OPD_adjust_sink.SelectedIndex);
                        adjust = GlobalVar.mDeviceInfo.getUCD_adjust_sink(device_index);
                        if (adjust != UCD_adjust_sink_original) commit_register(adjust, 572);
                        adjust = GlobalVar.mDeviceInfo.getOCD_adjust_sink(device_index);
                        if (adjust != OCD_adjust_sink_original) commit_register(adjust, 574);
                        adjust = GlobalVar.mDeviceInfo.getOPD_adjust_sink(device_index);
                        if (adjust != OPD_adjust_sink_original) commit_register(adjust, 576);
                    }
                }
                #endregion

                #region analog interface (coils 416..418, pins 440..443)
                if (settings_analog_interface_support)
                {
                    bool analog = GlobalVar.mDeviceInfo.getVrefAnalog(device_index);
                    if (analog != AnalogRange_original) commit_coil(analog, 416);
                    analog = GlobalVar.mDeviceInfo.getAnalogRem(device_index);
                    if (analog != AnalogRem_original) commit_coil(analog, 417);
                    analog = GlobalVar.mDeviceInfo.getAnalogRemAct(device_index);
                    if (analog != AnalogRemAct_original) commit_coil(analog, 418);

                    int pin = GlobalVar.mDeviceInfo.getAnalogPin14(device_index);
                    if (pin != AnalogPin14_original) commit_register((UInt16)pin, 440);
                    pin = GlobalVar.mDeviceInfo.getAnalogPin6(device_index);
                    if (pin != AnalogPin6_original) commit_register((UInt16)pin, 441);
                    pin = GlobalVar.mDeviceInfo.getAnalogPin15(device_index);
                    if (pin != AnalogPin15_original) commit_register((UInt16)pin, 442);

                    if (settings_psb_negative_support)
                    {
                        // pin 9/10 is set in its combo box only
                        GlobalVar.mDeviceInfo.setAnalogPin_9_10(device_index, comboBox_Analog_Interface_pin_9_10.SelectedIndex);
                        pin = GlobalVar.mDeviceInfo.getAnalogPin_9_10(device_index);
                        if (pin != AnalogPin_9_10_original) commit_register((UInt16)pin, 443);
                    }
                }
                #endregion

                #region operation mode (coil 409), voltage controller (coil 422), SEMI F47 (428), controller speed (427)
                if (settings_resistance_support)
                {
                    bool r_mode = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);
                    if (r_mode != EnableRmode_original) commit_coil(r_mode, 409);
                }

                if (settings_bat_load_support && !settings_psb_negative_support && !settings_device_10000_support)
                {
                    bool fast = GlobalVar.mDeviceInfo.get_Voltage_Control_Speed(device_index);
                    if (fast != VoltageControlSpeed_original) commit_coil(fast, 422);
                }

                if (settings_semi_f47_support)
                {
                    bool semi_f47 = GlobalVar.mDeviceInfo.get_Semi_F47(device_index);
                    if (semi_f47 != semi_f47_original) commit_register((UInt16)(semi_f47 ? 1 : 0), 428);
                }

                if (settings_controller_speed_support)
                {
                    UInt16 speed = GlobalVar.mDeviceInfo.get_controller_speed(device_index);
                    if (speed != controller_speed_original) commit_register(speed, 427);
                }
                #endregion

                // tracking (coil 412), class 24 only
                if (24 == settings_class_id)
                {
                    bool tracking = GlobalVar.mDeviceInfo.getEnableTracking(device_index);
                    if (tracking != enable_tracking_original) commit_coil(tracking, 412);
                }

                // interface monitor: timeout (register 10800, s) and activation (register 10801: 1 on)
                if (interface_monitor_support)
                {
                    UInt16 monitor_timeout = GlobalVar.mDeviceInfo.get_interface_monitor_timeout(device_index);
                    if (monitor_timeout != interface_monitor_timeout_original) commit_register(monitor_timeout, 10800);
                    bool monitor_on = GlobalVar.mDeviceInfo.get_interface_monitor_activation(device_index);
                    if (monitor_on != interface_monitor_activation_original) commit_register((UInt16)(monitor_on ? 1 : 0), 10801);
                }

                #region master / slave (share bus coil 652, address 651, mode coils 653 + 650, bus termination 666, bias 667)
                if (settings_master_slave_support)
                {
                    bool share_bus = GlobalVar.mDeviceInfo.getMaster_Slave_Share_Bus(device_index);
                    if (share_bus != MS_ShareBus_mode_original) commit_coil(share_bus, 652);
                }

                if (settings_master_slave_adv_support)
                {
                    int ms_mode = GlobalVar.mDeviceInfo.getOff_Master_Slave(device_index);
                    // the address counts only for a slave
                    if (2 == ms_mode)
                        commit_register((UInt16)GlobalVar.mDeviceInfo.getMaster_Slave_Addr(device_index), 651);
                    if (ms_mode != MS_mode_original)
                    {
                        // 0 = off, 1 = master, 2 = slave: coil 653 enables master/slave, coil 650 is the master
                        commit_coil(0 != ms_mode, 653);
                        if (0 != ms_mode)
                            commit_coil(1 == ms_mode, 650);
                    }
                }

                if (settings_device_10000_support)
                {
                    bool bus_termination = (1 == comboBox_bus_termination.SelectedIndex);
                    bool bus_bias = (1 == comboBox_bus_bias.SelectedIndex);
                    GlobalVar.mDeviceInfo.setMaster_Slave_Bus_Termination(device_index, bus_termination);
                    GlobalVar.mDeviceInfo.setMaster_Slave_Bus_Bias(device_index, bus_bias);
                    if (bus_termination != MS_bus_termination_original) commit_coil(bus_termination, 666);
                    if (bus_bias != MS_bus_bias_original) commit_coil(bus_bias, 667);
                }
                #endregion

                #region anybus
                if (settings_anybus_support)
                {
                    if (25 == settings_anybus_type || 16 == settings_anybus_type || 9 == settings_anybus_type)
                    {
                        int baudrate = GlobalVar.mDeviceInfo.getAnyBusBaudrate(device_index);
                        if (baudrate != anybus_baudrate_original) commit_register((UInt16)baudrate, 10700);
                    }

                    // CAN: ID format (coil 10701), termination (coil 10702), data length (coil 10709),
                    // IDs (2 registers each from 10704, 10706, 10710, 10712), cycle times (10714..10718, sink 10721, 10722)
                    if (25 == settings_anybus_type)
                    {
                        bool can_flag = GlobalVar.mDeviceInfo.getAnyBusCanIdFormat(device_index);
                        if (can_flag != anybus_can_id_format_original) commit_coil(can_flag, 10701);

                        // the termination is set in its combo box only
                        can_flag = (1 == comboBox_can_termination.SelectedIndex);
                        GlobalVar.mDeviceInfo.setAnyBusCanTermination(device_index, can_flag);
                        if (can_flag != anybus_can_termination_original) commit_coil(can_flag, 10702);

                        can_flag = GlobalVar.mDeviceInfo.getAnyBusCanDataLen(device_index);
                        if (can_flag != anybus_can_data_len_original) commit_coil(can_flag, 10709);

                        uint can_id = GlobalVar.mDeviceInfo.getAnyBusCanBaseId(device_index);
                        if (can_id != anybus_can_base_id_original) commit_uint32(can_id, 10704);
                        can_id = GlobalVar.mDeviceInfo.getAnyBusCanBroadcastId(device_index);
                        if (can_id != anybus_can_broadcast_id_original) commit_uint32(can_id, 10706);
                        can_id = GlobalVar.mDeviceInfo.getAnyBusCanCyclicRead(device_index);
                        if (can_id != anybus_can_cyclic_read_original) commit_uint32(can_id, 10710);
                        can_id = GlobalVar.mDeviceInfo.getAnyBusCanCyclicSend(device_index);
                        if (can_id != anybus_can_cyclic_send_original) commit_uint32(can_id, 10712);

                        ushort cyclic_time = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeStatus(device_index);
                        if (cyclic_time != anybus_can_cyclic_read_time_status_original) commit_register(cyclic_time, 10714);
                        cyclic_time = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeSet(device_index);
                        if (cyclic_time != anybus_can_cyclic_read_time_set_original) commit_register(cyclic_time, 10715);
                        cyclic_time = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeLimit2(device_index);
                        if (cyclic_time != anybus_can_cyclic_read_time_limit2_original) commit_register(cyclic_time, 10716);
                        cyclic_time = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeLimit1(device_index);
                        if (cyclic_time != anybus_can_cyclic_read_time_limit1_original) commit_register(cyclic_time, 10717);
                        cyclic_time = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeActual(device_index);
                        if (cyclic_time != anybus_can_cyclic_read_time_actual_original) commit_register(cyclic_time, 10718);
                        if (settings_psb_negative_support)
                        {
                            cyclic_time = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeSetSink(device_index);
                            if (cyclic_time != anybus_can_cyclic_read_time_set_sink_original) commit_register(cyclic_time, 10721);
                            cyclic_time = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeLimit3Sink(device_index);
                            if (cyclic_time != anybus_can_cyclic_read_time_limit3_sink_original) commit_register(cyclic_time, 10722);
                        }
                    }

                    // slave address (10252) of CANopen and Profibus
                    if (16 == settings_anybus_type || 5 == settings_anybus_type)
                    {
                        ushort slave_address = GlobalVar.mDeviceInfo.getAnyBusSlaveAddress(device_index);
                        if (slave_address != anybus_slave_address_original) commit_register(slave_address, 10252);
                    }

                    // user tags of Profibus and Profinet: function (16 registers from 10253), location
                    // (11 from 10269), installation date (20 from 10280), description (27 from 10300)
                    if (5 == settings_anybus_type || 19 == settings_anybus_type || 23 == settings_anybus_type)
                    {
                        string tag = GlobalVar.mDeviceInfo.getAnyBusUserFunctionTag(device_index);
                        if (tag != anybus_user_function_tag_original) commit_text(tag, 10253, 16);
                        tag = GlobalVar.mDeviceInfo.getAnyBusUserLocationTag(device_index);
                        if (tag != anybus_user_location_tag_original) commit_text(tag, 10269, 11);
                        tag = GlobalVar.mDeviceInfo.getAnyBusUserInstallationDate(device_index);
                        if (tag != anybus_user_installation_date_original) commit_text(tag, 10280, 20);
                        tag = GlobalVar.mDeviceInfo.getAnyBusUserDescription(device_index);
                        if (tag != anybus_user_description_original) commit_text(tag, 10300, 27);
                    }
                }

                // GPIB address (10900)
                if (settings_gpib_support)
                {
                    ushort gpib_address = GlobalVar.mDeviceInfo.getAnyBusGpibAddress(device_index);
                    if (gpib_address != anybus_gpib_address_original) commit_register(gpib_address, 10900);
                }
                #endregion

                #region Ethernet: DHCP coil first, then addresses (2 registers each), names (27 registers each), port, timeout, speed
                if (support_ethernet_tcp)
                {
                    bool dhcp = GlobalVar.mDeviceInfo.getDHCP(device_index);
                    if (dhcp != DHCP_original) commit_coil(dhcp, 10008);

                    string address = GlobalVar.mDeviceInfo.getIP(device_index);
                    if (settings_address_changed(address, IpAddress_original)) commit_uint32(GlobalVar.convert_address_string_to_uint32(address), 10502);
                    address = GlobalVar.mDeviceInfo.getNetMask(device_index);
                    if (settings_address_changed(address, SubNetMask_original)) commit_uint32(GlobalVar.convert_address_string_to_uint32(address), 10504);
                    address = GlobalVar.mDeviceInfo.getGateway(device_index);
                    if (settings_address_changed(address, Gateway_original)) commit_uint32(GlobalVar.convert_address_string_to_uint32(address), 10506);
                    address = GlobalVar.mDeviceInfo.getDNS(device_index);
                    if (settings_address_changed(address, DNS_original)) commit_uint32(GlobalVar.convert_address_string_to_uint32(address), 10562);

                    string name = GlobalVar.mDeviceInfo.getHostName(device_index);
                    if (name != HostName_original) commit_text(name, 10508, 27);
                    name = GlobalVar.mDeviceInfo.getDomainName(device_index);
                    if (name != DomainName_original) commit_text(name, 10535, 27);

                    int port = GlobalVar.mDeviceInfo.getPort(device_index);
                    if (port != PortNumber_original) commit_register((UInt16)port, 10572);

                    int timeout = GlobalVar.mDeviceInfo.getEthernetConnectTimeout(device_index);
                    if (timeout != ConnectTimeout_original) commit_register((UInt16)timeout, 10573);

                    if (support_ethernet_connection_speed)
                    {
                        int speed = GlobalVar.mDeviceInfo.getAnyBusConnectionSpeedPort1(device_index);
                        if (speed != anybus_connection_speed_port1_original) commit_register((UInt16)speed, 10570);
                        speed = GlobalVar.mDeviceInfo.getAnyBusConnectionSpeedPort2(device_index);
                        if (speed != anybus_connection_speed_port2_original) commit_register((UInt16)speed, 10571);
                    }

                    // internal Ethernet interface: DHCP coil 10822, addresses 10823, 10825, 10827, 10883,
                    // names 10829, 10856, port 10888, timeout 10889
                    if (settings_device_10000_support)
                    {
                        dhcp = GlobalVar.mDeviceInfo.getDHCP_internal(device_index);
                        if (dhcp != DHCP_internal_original) commit_coil(dhcp, 10822);

                        address = GlobalVar.mDeviceInfo.getIPAddr_internal(device_index);
                        if (settings_address_changed(address, IpAddress_internal_original)) commit_uint32(GlobalVar.convert_address_string_to_uint32(address), 10823);
                        address = GlobalVar.mDeviceInfo.getNetMask_internal(device_index);
                        if (settings_address_changed(address, SubNetMask_internal_original)) commit_uint32(GlobalVar.convert_address_string_to_uint32(address), 10825);
                        address = GlobalVar.mDeviceInfo.getGateway_internal(device_index);
                        if (settings_address_changed(address, Gateway_internal_original)) commit_uint32(GlobalVar.convert_address_string_to_uint32(address), 10827);
                        address = GlobalVar.mDeviceInfo.getDNSAddr_internal(device_index);
                        if (settings_address_changed(address, DNS_internal_original)) commit_uint32(GlobalVar.convert_address_string_to_uint32(address), 10883);

                        name = GlobalVar.mDeviceInfo.getHostName_internal(device_index);
                        if (name != HostName_internal_original) commit_text(name, 10829, 27);
                        name = GlobalVar.mDeviceInfo.getDomainName_internal(device_index);
                        if (name != DomainName_internal_original) commit_text(name, 10856, 27);

                        port = GlobalVar.mDeviceInfo.getPort_internal(device_index);
                        if (port != PortNumber_internal_original) commit_register((UInt16)port, 10888);

                        // the internal timeout is set in its box only
                        int timeout_internal;
                        if (Int32.TryParse(TextBox_connect_tmeout_internal.Text, out timeout_internal))
                            GlobalVar.mDeviceInfo.setEthernet_connect_timeout_internal(device_index, timeout_internal);
                        timeout = GlobalVar.mDeviceInfo.getEthernet_connect_timeout_internal(device_index);
                        if (timeout != ConnectTimeout_internal_original) commit_register((UInt16)timeout, 10889);
                    }
                }
                #endregion

                // Modbus compliance (coil 10013) last: from then on the device answers at its new
                // unit address, which the device info then uses too.
                if (comboBox_modbus_compliance.Enabled)
                {
                    bool compliance = (1 == comboBox_modbus_compliance.SelectedIndex);
                    if (compliance != modbus_compliance_original)
                    {
                        commit_coil(compliance, 10013);
                        GlobalVar.mDeviceInfo.setModbusComplianceEnable(device_index, compliance);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Settings ### commit_settings_local() exception!");
                commit_ok = false;
            }

            if (!commit_ok)
                MessageBox.Show(GlobalVar.language_settings_save_ng);
        }
    }
}
