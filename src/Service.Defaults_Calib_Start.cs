using System;
using System.IO;
using System.Windows.Forms;

#region Easy_Power

namespace Easy_Power
{
    public partial class Service : Form
    {
        #region Calibration controls event

        #region User input events

        private void textBox_calib_740_KeyDown(object sender, KeyEventArgs e)
        {
            // Handling Enter here and suppressing the key press stops the default beep and commits
            // the value at once. Leaving the box commits it too, so the same value can be applied
            // twice.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_740);
            }
        }

        private void textBox_calib_740_Leave(object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_740);
        }

        private void textBox_calib_741_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_741);
            }
        }

        private void textBox_calib_741_Leave(object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_741);
        }

        private void textBox_calib_742_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_742);
            }
        }

        private void textBox_calib_742_Leave(object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_742);
        }

        private void textBox_calib_743_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_743);
            }
        }

        private void textBox_calib_743_Leave(object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_743);
        }

        private void textBox_calib_744_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_744);
            }
        }

        private void textBox_calib_744_Leave(object sender, EventArgs e)
        {
            service_set_calibration_data_input(ServiceCalibDataInputType.CALIB_744);
        }

        #endregion
        #region User button event

        /// <summary>
        /// Rebuilds the list in register order 710 to 744, 35 entries. Index N here is written to
        /// register 710 + N, so inserting or reordering an entry shifts every later register.
        /// </summary>
        private void service_put_current_calibration_data_to_list()
        {
            calib_data_current.Clear();
            calib_data_current.Add(service_calib_data_710);
            calib_data_current.Add(service_calib_data_711);
            calib_data_current.Add(service_calib_data_712);
            calib_data_current.Add(service_calib_data_713);
            calib_data_current.Add(service_calib_data_714);
            calib_data_current.Add(service_calib_data_715);
            calib_data_current.Add(service_calib_data_716);
            calib_data_current.Add(service_calib_data_717);
            calib_data_current.Add(service_calib_data_718);
            calib_data_current.Add(service_calib_data_719);
            calib_data_current.Add(service_calib_data_720);
            calib_data_current.Add(service_calib_data_721);
            calib_data_current.Add(service_calib_data_722);
            calib_data_current.Add(service_calib_data_723);
            calib_data_current.Add(service_calib_data_724);
            calib_data_current.Add(service_calib_data_725);
            calib_data_current.Add(service_calib_data_726);
            calib_data_current.Add(service_calib_data_727);
            calib_data_current.Add(service_calib_data_728);
            calib_data_current.Add(service_calib_data_729);
            calib_data_current.Add(service_calib_data_730);
            calib_data_current.Add(service_calib_data_731);
            calib_data_current.Add(service_calib_data_732);
            calib_data_current.Add(service_calib_data_733);
            calib_data_current.Add(service_calib_data_734);
            calib_data_current.Add(service_calib_data_735);
            calib_data_current.Add(service_calib_data_736);
            calib_data_current.Add(service_calib_data_737);
            calib_data_current.Add(service_calib_data_738);
            calib_data_current.Add(service_calib_data_739);
            calib_data_current.Add(service_calib_data_740);
            calib_data_current.Add(service_calib_data_741);
            calib_data_current.Add(service_calib_data_742);
            calib_data_current.Add(service_calib_data_743);
            calib_data_current.Add(service_calib_data_744);
        }

        /// <summary>
        /// Writes every cached calibration value to the device, one register write (function 6) per
        /// value. Returns false on the first missing or rejected reply, or on any exception.
        /// </summary>
        private bool service_upload_all_calibration_data()
        {
            // Command buffer shared by all writes; each frame is copied out at its real length
            // before sending.
            byte[] cmd = new byte[512];
            Int32 length = 0;
            byte[] cmd_pass = null;
            byte[] reply = null;
            UInt16 u16_data = 0;
            Int16 int16_data = 0;
            UInt16 base_index = 710;
            int loop = 0;

            try
            {
                service_put_current_calibration_data_to_list();

                // Entry 0 to 34 goes to register 710 to 744, so the order built by
                // service_put_current_calibration_data_to_list must match register order.
                for (loop = 0; loop < 35; loop++)
                {
                    // GlobalVar.calib_data_type_uint16 chooses per entry whether the value goes
                    // out as unsigned or signed 16 bit. It needs at least 35 entries in the same
                    // order as the list.
                    if (GlobalVar.calib_data_type_uint16[loop])
                    {
                        // Convert.ToUInt16 throws OverflowException for values outside 0 to 65535
                        // (ToInt16 for outside -32768 to 32767). The catch then returns false, and
                        // any registers already written keep their new values.
                        u16_data = Convert.ToUInt16(calib_data_current[loop]);
                        length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 6, (UInt16)(base_index + loop), u16_data, cmd);
                    }
                    else
                    {
                        int16_data = Convert.ToInt16(calib_data_current[loop]);
                        length = GlobalVar.mDeviceInfo.createMOBUSCommand_Int16_Data(0, 6, (UInt16)(base_index + loop), int16_data, cmd);
                    }

                    cmd_pass = new byte[length];
                    Array.Copy(cmd, 0, cmd_pass, 0, length);

                    reply = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, cmd_pass);

                    // In a Modbus reply the second byte is the function code. Exception replies
                    // set its top bit, so any code above 16 is treated as a failed write and stops
                    // the upload at this register.
                    if (reply == null || reply[1] > 16)
                    {
                        System.Diagnostics.Debug.WriteLine("### Service ### service_upload_all_calibration_data() wriet CMD error!");
                        return false;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("### Service ### service_upload_all_calibration_data() exception!");
                return false;
            }
        }

        private void button_calibration_data_upload_Click(object sender, EventArgs e)
        {
            UInt16 addr = 0;
            bool ret = true;

            // The button text equal to the remote-on caption means the device is not in remote
            // yet, so nothing is sent.
            if (GlobalVar.language_terminal_remote_on == button_remote.Text)
            {
                MessageBox.Show(GlobalVar.language_terminal_device_not_in_remote);
            }
            else
            {
                // ENABLE_CONFIG
                if (!service_config_mode)
                {
                    // Config mode is enabled only if this form has not already done so. A failure
                    // is only logged, and the upload still goes ahead.
                    addr = 7989;
                    // Argument order is value, then address: the value 7989 goes to coil 403.
                    ret = GlobalVar.write_single_coil(device_index, addr, 403);

                    if (!ret)
                        System.Diagnostics.Debug.WriteLine("### Service ### MOD_ADDR_ENABLE_CONFIG reply error!");
                }

                // 上传所有缓存的校准数据
                ret = service_upload_all_calibration_data();

                if (!ret)
                {
                    System.Diagnostics.Debug.WriteLine("### Service ### service_upload_all_calibration_data() upload error!");
                    // Leave configuration mode without saving the incomplete calibration set.
                    GlobalVar.write_single_coil(device_index, 65280, 410);
                    MessageBox.Show("Calibration data upload failed. The calibration data was not saved.");
                    return;
                }

                // 保存上传的校准数据
                addr = 65280;
                // 65280 is 0xFF00, the Modbus value for switching a coil on; here it triggers the
                // save at coil 707. The save runs only after the upload returned true.
                ret = GlobalVar.write_single_coil(device_index, addr, 707);
                // Waits 4000 ms while still pumping UI events in 50 ms steps, so the form stays
                // responsive while the device stores the data and before it is talked to again.
                GlobalVar.sleep_with_doevent(4000, 50);

                // 等待4000ms后进行设备恢复通讯操作
                // DC_CFG_DISABLE

                addr = 65280;
                // Coil 410 leaves configuration mode. It must come after the save and the wait.
                ret = GlobalVar.write_single_coil(device_index, addr, 410);

                // 完成并退出
                Close();
            }
        }
        
        #endregion
        #region SERVICE PAGE 4

        /// <summary>
        /// Reads every default setting from the chosen INI file and converts it into the
        /// service_default_ fields. Returns false on any exception. Fields converted before the
        /// failure keep their new values, and nothing is sent in that case.
        /// </summary>
        private bool read_setting_from_device_defaults_file(string file_path_name)
        {
            string str_umax_limit;
            string str_umin_limit;
            string str_imax_limit;
            string str_imin_limit;
            string str_pmax_limit;
            string str_preset_v;
            string str_preset_a;
            string str_preset_w;
            string str_ovp;
            string str_ocp;
            string str_opp;
            string str_uvd_value;
            string str_ovd_value;
            string str_ucd_value;
            string str_ocd_value;
            string str_opd_value;
            string str_uvd_event;
            string str_ovd_event;
            string str_ucd_event;
            string str_ocd_event;
            string str_opd_event;
            string str_set_r_mode_on;
            string str_preset_r;
            string str_rmax_limit;
            string str_set_r_mode_off;
            string str_user_text;
            string str_dc_after_pf_407;
            string str_dc_after_power_408;
            string str_ana_verf_416;
            string str_ana_level_417;
            string str_ana_action_418;
            string str_dc_after_remote_425;
            string str_enable_ms_653;
            string str_ip_addr;
            string str_sub_mask;
            string str_gateway;
            string str_host_name;
            string str_domain_name;
            string str_dns1;
            string str_dns2;
            string str_usb_timeout;
            string str_eth_timeout;

            try
            {
                // Open file to config initial resource
                iniReader_config = new INIHelper(file_path_name);

                // All keys are read first and converted afterwards, so a bad value is found only
                // after the whole file has been read.
                str_umin_limit = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_UMIN_LIMIT);
                str_umax_limit = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_UMAX_LIMIT);

                str_imin_limit = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_IMIN_LIMIT);
                str_imax_limit = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_IMAX_LIMIT);

                str_pmax_limit = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_PMAX_LIMIT);

                str_preset_v = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_PRESET_V);
                str_preset_a = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_PRESET_A);
                str_preset_w = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_PRESET_W);

                str_ovp = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_OVP);
                str_ocp = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_OCP);
                str_opp = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_OPP);

                str_uvd_value = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_UVD_VALUE);
                str_ovd_value = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_OVD_VALUE);
                str_ucd_value = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_UCD_VALUE);
                str_ocd_value = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_OCD_VALUE);
                str_opd_value = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_OPD_VALUE);

                str_uvd_event = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_UVD_EVENT);
                str_ovd_event = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_OVD_EVENT);
                str_ucd_event = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_UCD_EVENT);
                str_ocd_event = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_OCD_EVENT);
                str_opd_event = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_1, GlobalVar.SERVICE_KEY_RESET_OPD_EVENT);

                str_set_r_mode_on = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_2, GlobalVar.SERVICE_KEY_RESET_SET_R_MODE_ON);
                str_preset_r = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_2, GlobalVar.SERVICE_KEY_RESET_PRESET_R);
                str_rmax_limit = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_2, GlobalVar.SERVICE_KEY_RESET_RMAX_LIMIT);
                str_set_r_mode_off = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_2, GlobalVar.SERVICE_KEY_RESET_SET_R_MODE_OFF);

                str_user_text = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_3, GlobalVar.SERVICE_KEY_RESET_USER_TEXT);

                str_dc_after_pf_407 = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_4, GlobalVar.SERVICE_KEY_RESET_DC_AFTER_PF_407);
                str_dc_after_power_408 = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_4, GlobalVar.SERVICE_KEY_RESET_DC_AFTER_POWER_ON_408);
                str_ana_verf_416 = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_4, GlobalVar.SERVICE_KEY_RESET_ANA_VREF_416);
                str_ana_level_417 = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_4, GlobalVar.SERVICE_KEY_RESET_ANA_LEVEL_417);
                str_ana_action_418 = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_4, GlobalVar.SERVICE_KEY_RESET_ANA_ACTION_418);
                str_dc_after_remote_425 = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_4, GlobalVar.SERVICE_KEY_RESET_DC_AFTER_REMOTE_425);
                str_enable_ms_653 = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_4, GlobalVar.SERVICE_KEY_RESET_ENABLE_MS_653);

                str_ip_addr = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_5, GlobalVar.SERVICE_KEY_RESET_IP_ADDRESS_10502);
                str_sub_mask = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_5, GlobalVar.SERVICE_KEY_RESET_SUBNET_MASK_10504);
                str_gateway = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_5, GlobalVar.SERVICE_KEY_RESET_GATEWAY_10506);
                str_host_name = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_5, GlobalVar.SERVICE_KEY_RESET_HOST_NAME_10508);
                str_domain_name = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_5, GlobalVar.SERVICE_KEY_RESET_DOMAIN_NAME_10535);
                str_dns1 = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_5, GlobalVar.SERVICE_KEY_RESET_DNS_1_10562);
                str_dns2 = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_5, GlobalVar.SERVICE_KEY_RESET_DNS_2_10564);
                str_usb_timeout = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_5, GlobalVar.SERVICE_KEY_RESET_USB_TIMEOUT_10566);
                str_eth_timeout = iniReader_config.Read(GlobalVar.SERVICE_SEC_RESET_DATA_SET_5, GlobalVar.SERVICE_KEY_RESET_ETH_TIMEOUT_10573);

                // 进行数据转换

                service_default_umin_limit = GlobalVar.convert_hex_string_to_uint16(str_umin_limit);      // SETUP_VMIN_REGISTER 
                // Numeric settings are stored in the INI as hex strings and are turned into 16-bit
                // register values.
                service_default_umax_limit = GlobalVar.convert_hex_string_to_uint16(str_umax_limit);      // SETUP_VMAX_REGISTER
                service_default_imin_limit = GlobalVar.convert_hex_string_to_uint16(str_imin_limit);      // SETUP_IMIN_REGISTER
                service_default_imax_limit = GlobalVar.convert_hex_string_to_uint16(str_imax_limit);
                service_default_pmax_limit = GlobalVar.convert_hex_string_to_uint16(str_pmax_limit);
                service_default_preset_v = GlobalVar.convert_hex_string_to_uint16(str_preset_v);
                service_default_preset_a = GlobalVar.convert_hex_string_to_uint16(str_preset_a);
                service_default_preset_w = GlobalVar.convert_hex_string_to_uint16(str_preset_w);

                service_default_ovp = GlobalVar.convert_hex_string_to_uint16(str_ovp);
                service_default_ocp = GlobalVar.convert_hex_string_to_uint16(str_ocp);
                service_default_opp = GlobalVar.convert_hex_string_to_uint16(str_opp);
                service_default_uvd_value = GlobalVar.convert_hex_string_to_uint16(str_uvd_value);
                service_default_ovd_value = GlobalVar.convert_hex_string_to_uint16(str_ovd_value);
                service_default_ucd_value = GlobalVar.convert_hex_string_to_uint16(str_ucd_value);
                service_default_ocd_value = GlobalVar.convert_hex_string_to_uint16(str_ocd_value);
                service_default_opd_value = GlobalVar.convert_hex_string_to_uint16(str_opd_value);

                service_default_uvd_event = GlobalVar.convert_hex_string_to_uint16(str_uvd_event);
                service_default_ovd_event = GlobalVar.convert_hex_string_to_uint16(str_ovd_event);
                service_default_ucd_event = GlobalVar.convert_hex_string_to_uint16(str_ucd_event);
                service_default_ocd_event = GlobalVar.convert_hex_string_to_uint16(str_ocd_event);
                service_default_opd_event = GlobalVar.convert_hex_string_to_uint16(str_opd_event);

                service_default_set_r_mode_on = GlobalVar.convert_hex_string_to_uint16(str_set_r_mode_on);
                service_default_preset_r = GlobalVar.convert_hex_string_to_uint16(str_preset_r);
                service_default_rmax_limit = GlobalVar.convert_hex_string_to_uint16(str_rmax_limit);
                service_default_set_r_mode_off = GlobalVar.convert_hex_string_to_uint16(str_set_r_mode_off);
                // The user text is kept as a raw string and sent as a text block of 20 words
                // later.
                service_default_user_text = str_user_text;

                service_default_dc_after_pf_407 = GlobalVar.convert_hex_string_to_uint16(str_dc_after_pf_407);
                service_default_dc_after_power_408 = GlobalVar.convert_hex_string_to_uint16(str_dc_after_power_408);
                service_default_ana_verf_416 = GlobalVar.convert_hex_string_to_uint16(str_ana_verf_416);
                service_default_ana_level_417 = GlobalVar.convert_hex_string_to_uint16(str_ana_level_417);
                service_default_ana_action_418 = GlobalVar.convert_hex_string_to_uint16(str_ana_action_418);
                service_default_dc_after_remote_425 = GlobalVar.convert_hex_string_to_uint16(str_dc_after_remote_425);
                service_default_enable_ms_653 = GlobalVar.convert_hex_string_to_uint16(str_enable_ms_653);

                // Commas in address values are accepted as separators and turned into dots before
                // conversion, so 192,168,0,2 gives the same result as 192.168.0.2.
                string address_1 = str_ip_addr.Replace(',', '.');
                // Each address becomes one 32-bit value that takes two registers, which is why the
                // addresses step by 2: 10502, 10504, 10506.
                service_default_ip_addr_10502 = GlobalVar.convert_address_string_to_uint32(address_1);            // COMMUNICATION_IP                 RW  Word
                string address_2 = str_sub_mask.Replace(',', '.');
                service_default_sub_mask_10504 = GlobalVar.convert_address_string_to_uint32(address_2);          // COMMUNICATION_IP_SUBMASK         RW  Word
                string address_3 = str_gateway.Replace(',', '.');
                service_default_gateway_10506 = GlobalVar.convert_address_string_to_uint32(address_3);          // COMMUNICATION_IP_GATEWAY         RW  Word
                // The host name takes 27 registers starting at 10508, so the domain name starts at
                // 10508 + 27 = 10535, and DNS 1 starts at 10535 + 27 = 10562.
                service_default_host_name_10508 = str_host_name;     // COMMUNICATION_HOST_NAME          RW  27 Words

                service_default_domain_name_10535 = str_domain_name;   // COMMUNICATION_DNS_DOMAIN         RW  27 Words
                string address_4 = str_dns1.Replace(',', '.');
                service_default_dns1_10562 = GlobalVar.convert_address_string_to_uint32(address_4);            // COMMUNICATION_DNS_1              RW  Word
                string address_5 = str_dns2.Replace(',', '.');
                service_default_dns2_10564 = GlobalVar.convert_address_string_to_uint32(address_5);            // COMMUNICATION_DNS_2              RW  Word
                service_default_usb_timeout_10566 = GlobalVar.convert_hex_string_to_uint16(str_usb_timeout);        // COMMUNICATION_USB_TIMEOUT        RW  Word
                service_default_eth_timeout_10573 = GlobalVar.convert_hex_string_to_uint16(str_eth_timeout);        // COMMUNICATION_ETH_TIMEOUT        RW  Word

                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("### Service ### read_setting_from_device_defaults_file() exception!");
                return false;
            }
        }

        /// <summary>
        /// 保存配置到设备
        /// </summary>
        private bool send_default_setting_to_device()
        {
            // Writes the loaded defaults to the device. Each write result lands in ret and is then
            // overwritten, so a failed write does not stop the rest. Only an exception returns
            // false.
            try
            {
                bool ret;

                // Setup page write
                ret = GlobalVar.write_single_register(device_index, service_default_umax_limit, 9000);
                ret = GlobalVar.write_single_register(device_index, service_default_umin_limit, 9001);
                ret = GlobalVar.write_single_register(device_index, service_default_imax_limit, 9002);
                ret = GlobalVar.write_single_register(device_index, service_default_imin_limit, 9003);
                ret = GlobalVar.write_single_register(device_index, service_default_pmax_limit, 9004);
                ret = GlobalVar.write_single_register(device_index, service_default_preset_v, 500);
                ret = GlobalVar.write_single_register(device_index, service_default_preset_a, 501);
                ret = GlobalVar.write_single_register(device_index, service_default_preset_w, 502);

                ret = GlobalVar.write_single_register(device_index, service_default_ovp, 550);
                ret = GlobalVar.write_single_register(device_index, service_default_ocp, 553);
                ret = GlobalVar.write_single_register(device_index, service_default_opp, 556);

                ret = GlobalVar.write_single_register(device_index, service_default_uvd_value, 559);
                ret = GlobalVar.write_single_register(device_index, service_default_ovd_value, 561);
                ret = GlobalVar.write_single_register(device_index, service_default_ucd_value, 563);
                ret = GlobalVar.write_single_register(device_index, service_default_ocd_value, 565);
                ret = GlobalVar.write_single_register(device_index, service_default_opd_value, 567);

                ret = GlobalVar.write_single_register(device_index, service_default_uvd_event, 560);
                ret = GlobalVar.write_single_register(device_index, service_default_ovd_event, 562);
                ret = GlobalVar.write_single_register(device_index, service_default_ucd_event, 564);
                ret = GlobalVar.write_single_register(device_index, service_default_ocd_event, 566);
                ret = GlobalVar.write_single_register(device_index, service_default_opd_event, 568);

                // Coil 409 is written with the R mode on value before preset R (503) and the R
                // maximum (9006), then with the R mode off value. Keep these registers between the
                // two coil writes.
                ret = GlobalVar.write_single_coil(device_index, service_default_set_r_mode_on, 409);
                ret = GlobalVar.write_single_register(device_index, service_default_preset_r, 503);
                ret = GlobalVar.write_single_register(device_index, service_default_rmax_limit, 9006);
                ret = GlobalVar.write_single_coil(device_index, service_default_set_r_mode_off, 409);

                // The user text goes to register 171 as a block of 20 words.
                GlobalVar.mDeviceInfo.send_text_string_command(device_index, 171, service_default_user_text, 20);

                ret = GlobalVar.write_single_coil(device_index, service_default_dc_after_pf_407, 407);
                ret = GlobalVar.write_single_register(device_index, service_default_dc_after_power_408, 408);
                ret = GlobalVar.write_single_coil(device_index, service_default_ana_verf_416, 416);
                ret = GlobalVar.write_single_coil(device_index, service_default_ana_level_417, 417);
                ret = GlobalVar.write_single_coil(device_index, service_default_ana_action_418, 418);
                ret = GlobalVar.write_single_coil(device_index, service_default_dc_after_remote_425, 425);
                ret = GlobalVar.write_single_coil(device_index, service_default_enable_ms_653, 653);

                // Coil 10008 is written with 0, with a 100 ms pause while UI events keep running,
                // before any network settings are written.
                ret = GlobalVar.write_single_coil(device_index, 0, 10008);
                GlobalVar.sleep_with_doevent(100, 50);

                ret = GlobalVar.write_multiple_register_data_uint32(device_index, service_default_ip_addr_10502, 10502);
                ret = GlobalVar.write_multiple_register_data_uint32(device_index, service_default_sub_mask_10504, 10504);
                ret = GlobalVar.write_multiple_register_data_uint32(device_index, service_default_gateway_10506, 10506);
                // The host name and domain name are each sent as blocks of 27 words, matching the
                // register gaps 10508 to 10535 to 10562.
                GlobalVar.mDeviceInfo.send_text_string_command(device_index, 10508, service_default_host_name_10508, 27);
                GlobalVar.mDeviceInfo.send_text_string_command(device_index, 10535, service_default_domain_name_10535, 27);
                ret = GlobalVar.write_multiple_register_data_uint32(device_index, service_default_dns1_10562, 10562);
                ret = GlobalVar.write_multiple_register_data_uint32(device_index, service_default_dns2_10564, 10564);
                ret = GlobalVar.write_single_register(device_index, service_default_usb_timeout_10566, 10566);
                ret = GlobalVar.write_single_register(device_index, service_default_eth_timeout_10573, 10573);

                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("### Service ### send_default_setting_to_device() exception!");
                return false;
            }
        }

        /// <summary>
        /// Loads a defaults INI picked by the user and sends it to the device. Nothing is sent if
        /// the dialog is cancelled, the device is not in remote, or reading the file fails.
        /// </summary>
        private void button_set_default_Click(object sender, EventArgs e)
        {
            bool ret = true;

            try
            {
                if (GlobalVar.language_terminal_remote_on == button_remote.Text)
                {
                    MessageBox.Show(GlobalVar.language_terminal_device_not_in_remote);
                    return;
                }

                // Load board ini config file
                openFileDialog_service_ini.InitialDirectory = ("" == GlobalVar.SERVICE_SAVE_OPEN_PATH) ? GlobalVar.USER_PUBLIC_DOC : Path.GetDirectoryName(GlobalVar.SERVICE_SAVE_OPEN_PATH);
                // Clearing the file name keeps the last chosen file from being preselected.
                openFileDialog_service_ini.FileName = "";
                if (openFileDialog_service_ini.ShowDialog() == DialogResult.OK)
                {
                    ret = read_setting_from_device_defaults_file(openFileDialog_service_ini.FileName);

                    if (ret)
                        send_default_setting_to_device();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("### Service ### button_calibration_data_open_Click() exception!");
            }
        }

        /// <summary>
        /// Saves the device's current calibration data by setting coil 707 with 0xFF00. A failure
        /// is only logged.
        /// </summary>
        private void button_calibration_save_Click(object sender, EventArgs e)
        {
            bool ret = GlobalVar.write_single_coil(device_index, 65280, 707);

            if (!ret)
            {
                System.Diagnostics.Debug.WriteLine("### Service ### MOD_ADDR_CALIB_SAVE reply error!");
            }
        }

        #endregion
        #region SERVICE PAGE 5

        /// <summary>
        /// Steps run in a set order: calibration config, range check, presets, calibration enable,
        /// step index, level, output on. The level at 706 is written last because it starts the
        /// measurement.
        /// </summary>
        private void service_start_calibration()
        {
            byte[] cmd;
            ushort u16_disable_range_check;

            // REMOTE_ON
            panel_calib.Enabled = true;
            // Remote-on is sent only when the button still shows the remote-on caption, which
            // means the device is not in remote.
            if (GlobalVar.language_terminal_remote_on == button_remote.Text)
            {
                cmd = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, GlobalVar.REMOTE_ON);
            }

            // DC_CFG_CALIB
            bool ret = GlobalVar.write_single_coil(device_index, 17217, 406);

            // CALIB_RANGE_CHECK
            u16_disable_range_check = 0;
            // Disabling the range check writes 0 to coil 698; keeping it writes 16725.
            if (service_device_calib_disable_range_check)
                u16_disable_range_check = 0;
            else
                u16_disable_range_check = 16725;
            ret = GlobalVar.write_single_coil(device_index, u16_disable_range_check, 698);

            // FUNCTION_SELETC_00H
            if (0 == service_device_calib_V_A_W)
            {
                ret = GlobalVar.write_single_register(device_index, 0, 500);
                ret = GlobalVar.write_single_register(device_index, 5243, 501);
            }
            else if (1 == service_device_calib_V_A_W)
            {
                ret = GlobalVar.write_single_register(device_index, 0, 501);
                ret = GlobalVar.write_single_register(device_index, 5243, 500);
            }
            else if (2 == service_device_calib_V_A_W)
            { }

            // The power preset (502) is set to 52428 in every mode.
            ret = GlobalVar.write_single_register(device_index, 52428, 502);

            // DC_CFG_CALIB_ENABLE
            ret = GlobalVar.write_single_coil(device_index, 65280, 405);

            // CALIB_USER_STEP
            ret = GlobalVar.write_single_register(device_index, service_device_calib_index, 708);

            // This updates service_device_calib_level from the level combo box, so it must run
            // before the level is written to 706.
            set_calib_level_by_user_select();

            ret = GlobalVar.write_single_register(device_index, service_device_calib_level, 706);   // Start measure and calib

            // DC_OUTPUT_ON
            if (GlobalVar.language_general_off != button_OnOff.Text)
            {
                cmd = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, GlobalVar.DC_OUTPUT_ON);
            }

            wait_5sec_disable_buttons_set_measured_value();
        }

        private void button_calib_start_Click(object sender, EventArgs e)
        {
            service_start_calibration();
        }

        /// <summary>
        /// Rejects a measured value above 110 % of the rated value for the type: 0 is voltage, 1 is
        /// current, 2 is power. For example, a 60 V rating allows up to 66 V. An unknown type is
        /// only logged and still returns true.
        /// </summary>
        private bool service_device_calib_check_measured_value(UInt16 calib_type, float this_value)
        {
            try
            {
                switch (calib_type)
                {
                    // 校准的电压不要超过额定电压的110%
                    case 0: 
                        if (this_value > device_nominal_voltage * 1.1)
                        {
                            System.Diagnostics.Debug.WriteLine("### Service ### service_device_calib_check_measured_value() voltage error!");
                            return false;
                        }
                        break;

                    // 校准的电流不要超过额定电流的110%
                    case 1: 
                        if (this_value > device_nominal_current * 1.1)
                        {
                            System.Diagnostics.Debug.WriteLine("### Service ### service_device_calib_check_measured_value() current error!");
                            return false;
                        }
                        break;

                    // 校准的功率不要超过额定功率的110%
                    case 2: 
                        if (this_value > device_nominal_power * 1.1)
                        {
                            System.Diagnostics.Debug.WriteLine("### Service ### service_device_calib_check_measured_value() power error!");
                            return false;
                        }
                        break;

                    default:
                        System.Diagnostics.Debug.WriteLine("### Service ### service_device_calib_check_measured_value() type error!");
                        break;
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Service ### service_device_calib_check_measured_value() exception!");
                return false;
            }
        }

        /// <summary>
        /// Parses the typed measured value with the local decimal separator fixed up. If parsing
        /// fails, the box is reset to the stored value. A value that fails the range check is
        /// dropped and the old value is shown again.
        /// </summary>
        private void service_set_device_calibration_input(ServiceDeviceCalibInputType type)
        {
            string replace_dot = "";
            string original_dot = "";
            bool valid_value = false;
            bool old_equals_new = false;
            float new_value = 0.00f;
            float max_completely_allowed_setting_value = 0.00f;

            // Get P5 Vest or Pest
            if (service_device_calib_V_A_W == 0)
                max_completely_allowed_setting_value = device_nominal_voltage;
            else if (1 == service_device_calib_V_A_W)
                max_completely_allowed_setting_value = device_nominal_current;
            else if (2 == service_device_calib_V_A_W)
                max_completely_allowed_setting_value = device_nominal_power;

            try
            {
                switch (type)
                {
                    case ServiceDeviceCalibInputType.CALIB_MEASURED_VALUE:
                        original_dot = textBox_calib_measured_value.Text;
                        replace_dot = original_dot.Replace(wrong_dot_local, right_dot_local);
                        try { new_value = (float)Convert.ToDouble(replace_dot); }
                        catch
                        {
                            textBox_calib_measured_value.Text = service_device_calib_measured_value.ToString();
                            System.Diagnostics.Debug.WriteLine("### Service ### Convert measured value exception!");
                            return;
                        }

                        if (new_value == service_device_calib_measured_value)
                            old_equals_new = true;

                        valid_value = service_device_calib_check_measured_value(service_device_calib_V_A_W, new_value);
                        if (valid_value)
                            service_device_calib_measured_value = new_value;

                        textBox_calib_measured_value.Text = service_device_calib_measured_value.ToString();
                        System.Diagnostics.Debug.WriteLine("### Service ### Set textBox_calib_measured_value.Text = {0}", service_device_calib_measured_value);
                        break;

                    default:
                        System.Diagnostics.Debug.WriteLine("### Service ### service_set_device_calibration_input() type error!");
                        break;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("### Service ### service_set_device_calibration_input() exception!");
            }
        }
        
        private void comboBox_disable_range_checking_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item 0 of the combo box means range checking is disabled; any other item enables it.
            if (comboBox_disable_range_checking.SelectedIndex == 0)
            {
                service_device_calib_disable_range_check = true;
            }
            else
            {
                service_device_calib_disable_range_check = false;
            }
        }

        /// <summary>
        /// Calibration steps 0 to 6 map to the mode (0 voltage, 1 current, 2 power) and the
        /// preset_actual flag. Odd steps 1, 3 and 5 have preset_actual 1, which offers levels P5
        /// and P6 and shows the refresh button. An index outside 0 to 6 keeps the previous mode and
        /// flag.
        /// </summary>
        private void comboBox_calibration_index_SelectedIndexChanged(object sender, EventArgs e)
        {
            service_device_calib_index = (UInt16)(comboBox_calibration_index.SelectedIndex);

            // For set KEY_CALEN_LEVEL_P5 and KEY_CALEN_LEVEL_P6 and button_refresh
            bool KEY_CALEN_LEVEL_P5_present = true;

            switch (service_device_calib_index)
            {
                case 0:
                    service_device_calib_V_A_W = 0;
                    service_device_calib_preset_actual = 0;
                    KEY_CALEN_LEVEL_P5_present = false;
                    break;
                case 1:
                    service_device_calib_V_A_W = 0;
                    service_device_calib_preset_actual = 1;
                    KEY_CALEN_LEVEL_P5_present = true;
                    break;
                case 2:
                    service_device_calib_V_A_W = 0;
                    service_device_calib_preset_actual = 0;
                    KEY_CALEN_LEVEL_P5_present = false;
                    break;
                case 3:
                    service_device_calib_V_A_W = 0;
                    service_device_calib_preset_actual = 1;
                    KEY_CALEN_LEVEL_P5_present = true;
                    break;
                case 4:
                    service_device_calib_V_A_W = 1;
                    service_device_calib_preset_actual = 0;
                    KEY_CALEN_LEVEL_P5_present = false;
                    break;
                case 5:
                    service_device_calib_V_A_W = 1;
                    service_device_calib_preset_actual = 1;
                    KEY_CALEN_LEVEL_P5_present = true;
                    break;
                case 6:
                    service_device_calib_V_A_W = 2;
                    service_device_calib_preset_actual = 0;
                    KEY_CALEN_LEVEL_P5_present = false;
                    break;
                default:
                    System.Diagnostics.Debug.WriteLine("### Service ### comboBox_calibration_index_SelectedIndexChanged() index error!");
                    break;
            }

            string calib_text = "";
            if (service_device_calib_V_A_W == 0)
                calib_text = GlobalVar.language_general_voltage;
            else if (1 == service_device_calib_V_A_W)
                calib_text = GlobalVar.language_general_current;
            else if (2 == service_device_calib_V_A_W)
                calib_text = GlobalVar.language_general_power;
            
            // The label always ends in the level digit.
            // service_set_calib_voltage_level_and_refresh_ui relies on this format and replaces
            // only that last character.
            label_calib_voltage.Text = calib_text + " : P" + (service_device_calib_level + 1).ToString();

            // For calibration level combobbox include different level(preset_cal_actual)
            comboBox_calibration_level.Items.Clear();
            comboBox_calibration_level.Items.Add("P1");
            comboBox_calibration_level.Items.Add("P3");
            if (KEY_CALEN_LEVEL_P5_present)
            {
                comboBox_calibration_level.Items.Add("P5");
                comboBox_calibration_level.Items.Add("P6");
            }
            // Resetting to P1 fires the level combo box's own change handling, if any, and means
            // the level list always starts at P1 after a step change.
            comboBox_calibration_level.SelectedIndex = 0;

            // For show button_refresh
            bool button_refresh_enable = false;
            if (1 == service_device_calib_preset_actual)
                button_refresh_enable = true;
            button_refresh.Visible = button_refresh_enable;
        }

        /// <summary>
        /// Accepts levels 0 to 5, shown as P1 to P6, and ignores anything higher. Only the last
        /// character of the label is swapped, so this works only while the shown level is a single
        /// digit.
        /// </summary>
        private void service_set_calib_voltage_level_and_refresh_ui(UInt16 new_level)
        {
            try
            {
                if (new_level > 5)
                {
                    System.Diagnostics.Debug.WriteLine("### Service ### Calibration level error!");
                    return;
                }

                service_device_calib_level = new_level;

                // 刷新电压等级
                string calib_text = label_calib_voltage.Text;
                string calib_text_left = calib_text.Remove(calib_text.Length - 1);
                calib_text_left += (service_device_calib_level + 1).ToString();
                label_calib_voltage.Text = calib_text_left;

                // 如果是P1，禁止按钮
                if (service_device_calib_level == 0)
                {
                    button_calib_previous.Visible = false;
                }
                else
                {
                    button_calib_previous.Visible = true;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Service ### service_Set_calib_voltage_level_and_refresh_ui() exception!");
            }
        }

        /// <summary>
        /// Maps combo box positions to device levels: P1 to 0, P3 to 2, P5 to 4, P6 to 5. Any other
        /// index is logged and level 0 is used.
        /// </summary>
        private void set_calib_level_by_user_select()
        {
            UInt16 calib_level = 0;

            if (comboBox_calibration_level.SelectedIndex == 0)
                calib_level = 0;
            else if (1 == comboBox_calibration_level.SelectedIndex)
                calib_level = 2;
            else if (2 == comboBox_calibration_level.SelectedIndex)
                calib_level = 4;
            else if (3 == comboBox_calibration_level.SelectedIndex)
                calib_level = 5;
            else
            {
                System.Diagnostics.Debug.WriteLine("### Service ### set_calib_level_by_user_select() index error!");
            }

            service_set_calib_voltage_level_and_refresh_ui(calib_level);
        }

        #endregion

        #endregion User button event
    }
}
#endregion Easy_Power
