
/*
 * Copies the current settings of the device at device_index from the shared store
 * GlobalVar.mDeviceInfo into this form's *_original fields, giving a snapshot taken at one point
 * in time. Most values are read for every device. Some groups are read only when the form's
 * capability flags allow them: settings_device_10000_support, settings_anybus_support,
 * settings_psb_negative_support, settings_bat_load_support and settings_class_id. The flags and
 * device_index must therefore be set before the snapshot is taken. Any field whose group is
 * skipped keeps whatever value it held before the call.
 */
namespace Easy_Power
{
    public partial class Settings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads every value in one straight pass, with no conversion, range check or error
        /// handling. Whatever a getter returns, or throws, for a given device_index passes through
        /// unchanged, and a throw leaves the fields before it already overwritten.
        /// </summary>
        private void save_original_setting_value()
        {
            // save original device setting
            IpAddress_original = GlobalVar.mDeviceInfo.getIP(device_index);
            SubNetMask_original = GlobalVar.mDeviceInfo.getNetMask(device_index);
            Gateway_original = GlobalVar.mDeviceInfo.getGateway(device_index);
            DNS_original = GlobalVar.mDeviceInfo.getDNS(device_index);
            DHCP_original = GlobalVar.mDeviceInfo.getDHCP(device_index);
            PortNumber_original = GlobalVar.mDeviceInfo.getPort(device_index);
            HostName_original = GlobalVar.mDeviceInfo.getHostName(device_index);
            DomainName_original = GlobalVar.mDeviceInfo.getDomainName(device_index);
            // Both timeouts are read for every device, unlike the rest of the anybus values, which
            // are read further down only when settings_anybus_support is true.
            ConnectTimeout_original = GlobalVar.mDeviceInfo.getEthernetConnectTimeout(device_index);
            anybus_connection_timeout_ms_original = GlobalVar.mDeviceInfo.getAnyBusConnectionTimeoutMs(device_index);

            // The Modbus compliance flag has no capability check, so it is read for every device
            // type.
            modbus_compliance_original = GlobalVar.mDeviceInfo.getModbusComplianceEnable(device_index);

            // The internal network set is read only for devices flagged by
            // settings_device_10000_support. On any other device the *_internal_original fields
            // are not touched and keep their previous contents.
            if (settings_device_10000_support)
            {
                IpAddress_internal_original = GlobalVar.mDeviceInfo.getIPAddr_internal(device_index);
                SubNetMask_internal_original = GlobalVar.mDeviceInfo.getNetMask_internal(device_index);
                Gateway_internal_original = GlobalVar.mDeviceInfo.getGateway_internal(device_index);
                DNS_internal_original = GlobalVar.mDeviceInfo.getDNSAddr_internal(device_index);
                DHCP_internal_original = GlobalVar.mDeviceInfo.getDHCP_internal(device_index);
                PortNumber_internal_original = GlobalVar.mDeviceInfo.getPort_internal(device_index);
                HostName_internal_original = GlobalVar.mDeviceInfo.getHostName_internal(device_index);
                DomainName_internal_original = GlobalVar.mDeviceInfo.getDomainName_internal(device_index);
                ConnectTimeout_internal_original = GlobalVar.mDeviceInfo.getEthernet_connect_timeout_internal(device_index);
            }

            // The analog interface values (range, remote flags and pin assignments) are read
            // without any capability check.
            AnalogRange_original = GlobalVar.mDeviceInfo.getVrefAnalog(device_index);
            AnalogRem_original = GlobalVar.mDeviceInfo.getAnalogRem(device_index);
            AnalogRemAct_original = GlobalVar.mDeviceInfo.getAnalogRemAct(device_index);
            AnalogPin6_original = GlobalVar.mDeviceInfo.getAnalogPin6(device_index);
            AnalogPin14_original = GlobalVar.mDeviceInfo.getAnalogPin14(device_index);
            AnalogPin15_original = GlobalVar.mDeviceInfo.getAnalogPin15(device_index);
            AnalogPin_9_10_original = GlobalVar.mDeviceInfo.getAnalogPin_9_10(device_index);

            // Master-slave mode and share-bus mode are read for every device. Bus termination and
            // bias are read only under the same settings_device_10000_support check used for the
            // internal network block.
            MS_mode_original = GlobalVar.mDeviceInfo.getOff_Master_Slave(device_index);
            MS_ShareBus_mode_original = GlobalVar.mDeviceInfo.getMaster_Slave_Share_Bus(device_index);
            if (settings_device_10000_support)
            {
                MS_bus_termination_original = GlobalVar.mDeviceInfo.getMaster_Slave_Bus_Termination(device_index);
                MS_bus_bias_original = GlobalVar.mDeviceInfo.getMaster_Slave_Bus_Bias(device_index);
            }

            // The protection limits for output 1 are read first. The output-2 and sink variants
            // that follow are also read unconditionally, whether or not the device has a second
            // output or a sink stage.
            OVP_original = GlobalVar.mDeviceInfo.getOVP(device_index);
            OCP_original = GlobalVar.mDeviceInfo.getOCP(device_index);
            OPP_original = GlobalVar.mDeviceInfo.getOPP(device_index);

            OVP_output_2_original = GlobalVar.mDeviceInfo.getOvpOutput2(device_index);
            OCP_output_2_original = GlobalVar.mDeviceInfo.getOcpOutput2(device_index);

            OCP_sink_original = GlobalVar.mDeviceInfo.getOCP_sink(device_index);
            OPP_sink_original = GlobalVar.mDeviceInfo.getOPP_sink(device_index);

            // Each supervision value is stored next to its matching *_adjust value, so every
            // threshold and its adjust setting are captured in the same pass.
            UVD_original = GlobalVar.mDeviceInfo.getUVD(device_index);
            UVD_adjust_original = GlobalVar.mDeviceInfo.getUVD_adjust(device_index);

            OVD_original = GlobalVar.mDeviceInfo.getOVD(device_index);
            OVD_adjust_original = GlobalVar.mDeviceInfo.getOVD_adjust(device_index);

            UCD_original = GlobalVar.mDeviceInfo.getUCD(device_index);
            UCD_adjust_original = GlobalVar.mDeviceInfo.getUCD_adjust(device_index);

            OCD_original = GlobalVar.mDeviceInfo.getOCD(device_index);
            OCD_adjust_original = GlobalVar.mDeviceInfo.getOCD_adjust(device_index);

            OPD_original = GlobalVar.mDeviceInfo.getOPD(device_index);
            OPD_adjust_original = GlobalVar.mDeviceInfo.getOPD_adjust(device_index);

            UCD_sink_original = GlobalVar.mDeviceInfo.getUCD_sink(device_index);
            UCD_adjust_sink_original = GlobalVar.mDeviceInfo.getUCD_adjust_sink(device_index);

            OCD_sink_original = GlobalVar.mDeviceInfo.getOCD_sink(device_index);
            OCD_adjust_sink_original = GlobalVar.mDeviceInfo.getOCD_adjust_sink(device_index);

            OPD_sink_original = GlobalVar.mDeviceInfo.getOPD_sink(device_index);
            OPD_adjust_sink_original = GlobalVar.mDeviceInfo.getOPD_adjust_sink(device_index);

            // These are the adjustable limits for the source side. The sink and output-2 limits
            // follow in the same unconditional way.
            Umin_original = GlobalVar.mDeviceInfo.getUmin(device_index);
            Umax_original = GlobalVar.mDeviceInfo.getUmax(device_index);
            Imin_original = GlobalVar.mDeviceInfo.getImin(device_index);
            Imax_original = GlobalVar.mDeviceInfo.getImax(device_index);
            Pmax_original = GlobalVar.mDeviceInfo.getPmax(device_index);
            Rmax_original = GlobalVar.mDeviceInfo.getRmax(device_index);

            Imin_sink_original = GlobalVar.mDeviceInfo.getImin_sink(device_index);
            Imax_sink_original = GlobalVar.mDeviceInfo.getImax_sink(device_index);
            Pmax_sink_original = GlobalVar.mDeviceInfo.getPmax_sink(device_index);
            Rmax_sink_original = GlobalVar.mDeviceInfo.getRmax_sink(device_index);

            Umax_output_2_original = GlobalVar.mDeviceInfo.getUmaxOutput2(device_index);
            Imax_output_2_original = GlobalVar.mDeviceInfo.getImaxOutput2(device_index);

            // The power-on, alarm-recovery and remote-switch output behaviours and the operation
            // mode are read for every device.
            OutputAfterPowerOn_original = GlobalVar.mDeviceInfo.getOutputAfterPowerOn(device_index);
            OutputAfterPFAlarm_original = GlobalVar.mDeviceInfo.getOutputAfterPFAlarm(device_index);
            OutputAfterOTAlarm_original = GlobalVar.mDeviceInfo.getOutputAfterOTAlarm(device_index);
            OutputAfterRemote_original = GlobalVar.mDeviceInfo.getOutputAfterRemote(device_index);
            EnableRmode_original = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);

            // All three conditions must hold. For example, a device with battery-load support that
            // also has settings_device_10000_support set skips this read, and
            // VoltageControlSpeed_original keeps its prior value.
            if (settings_bat_load_support && !settings_psb_negative_support && !settings_device_10000_support)
                VoltageControlSpeed_original = GlobalVar.mDeviceInfo.get_Voltage_Control_Speed(device_index);

            UserText_original = GlobalVar.mDeviceInfo.getUserText(device_index);

            // This block reads the fieldbus and CAN settings, the user tags, the station and slave
            // identifiers and the port speeds. It runs only when settings_anybus_support is true.
            if (settings_anybus_support)
            {
                anybus_baudrate_original = GlobalVar.mDeviceInfo.getAnyBusBaudrate(device_index);
                anybus_can_id_format_original = GlobalVar.mDeviceInfo.getAnyBusCanIdFormat(device_index);
                anybus_can_termination_original = GlobalVar.mDeviceInfo.getAnyBusCanTermination(device_index);
                anybus_can_data_len_original = GlobalVar.mDeviceInfo.getAnyBusCanDataLen(device_index);

                anybus_can_base_id_original = GlobalVar.mDeviceInfo.getAnyBusCanBaseId(device_index);
                anybus_can_broadcast_id_original = GlobalVar.mDeviceInfo.getAnyBusCanBroadcastId(device_index);
                anybus_can_cyclic_read_original = GlobalVar.mDeviceInfo.getAnyBusCanCyclicRead(device_index);
                anybus_can_cyclic_send_original = GlobalVar.mDeviceInfo.getAnyBusCanCyclicSend(device_index);
                anybus_can_cyclic_read_time_status_original = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeStatus(device_index);
                anybus_can_cyclic_read_time_set_original = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeSet(device_index);
                anybus_can_cyclic_read_time_limit2_original = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeLimit2(device_index);
                anybus_can_cyclic_read_time_limit1_original = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeLimit1(device_index);
                anybus_can_cyclic_read_time_actual_original = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeActual(device_index);

                // The sink cyclic-read time values are read only when both the anybus flag and
                // settings_psb_negative_support are true. On a device with anybus support alone,
                // these two fields are left untouched.
                if (settings_psb_negative_support)
                {
                    anybus_can_cyclic_read_time_set_sink_original = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeSetSink(device_index);
                    anybus_can_cyclic_read_time_limit3_sink_original = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeLimit3Sink(device_index);
                }

                anybus_user_function_tag_original = GlobalVar.mDeviceInfo.getAnyBusUserFunctionTag(device_index);
                anybus_user_location_tag_original = GlobalVar.mDeviceInfo.getAnyBusUserLocationTag(device_index);
                anybus_user_installation_date_original = GlobalVar.mDeviceInfo.getAnyBusUserInstallationDate(device_index);
                anybus_user_description_original = GlobalVar.mDeviceInfo.getAnyBusUserDescription(device_index);
                anybus_profinet_station_name_original = GlobalVar.mDeviceInfo.getAnyBusProfinetStationName(device_index);
                anybus_profibus_id_number_original = GlobalVar.mDeviceInfo.getAnyBusProfibusIdNumber(device_index);
                anybus_slave_address_original = GlobalVar.mDeviceInfo.getAnyBusSlaveAddress(device_index);

                anybus_connection_speed_port1_original = GlobalVar.mDeviceInfo.getAnyBusConnectionSpeedPort1(device_index);
                anybus_connection_speed_port2_original = GlobalVar.mDeviceInfo.getAnyBusConnectionSpeedPort2(device_index);
            }

            // The GPIB address sits outside the anybus block, so it is read for every device even
            // when settings_anybus_support is false.
            anybus_gpib_address_original = GlobalVar.mDeviceInfo.getAnyBusGpibAddress(device_index);

            // Tracking is read only when the class id is exactly 24. Any other class leaves
            // enable_tracking_original unchanged.
            if (24 == settings_class_id)
                enable_tracking_original = GlobalVar.mDeviceInfo.getEnableTracking(device_index);

            // Interface monitor
            interface_monitor_timeout_original = GlobalVar.mDeviceInfo.get_interface_monitor_timeout(device_index);
            interface_monitor_activation_original = GlobalVar.mDeviceInfo.get_interface_monitor_activation(device_index);
            // interface_monitor_support has no *_original suffix, so this call also refreshes a
            // live capability field, not just a snapshot copy. The SEMI F47 value and the
            // controller speed below are then read for every device.
            interface_monitor_support = GlobalVar.mDeviceInfo.get_interface_monitor_support(device_index);

            // SEMI F47
            semi_f47_original = GlobalVar.mDeviceInfo.get_Semi_F47(device_index);

            // Controller Speed
            controller_speed_original = GlobalVar.mDeviceInfo.get_controller_speed(device_index);
        }
    }
}
