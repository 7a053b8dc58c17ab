/*
 * Loads a set of device default settings from an INI file the user picks and writes them to the
 * connected device. It also passes each calibration text box to a shared input routine, and
 * uploads calibration data in config mode. On the default-reset path, button_set_default_Click
 * opens the file dialog and calls read_setting_from_device_defaults_file, which fills the
 * calibration_default_* fields; send_default_setting_to_device then writes those fields to
 * device_index one address at a time. The two steps share state only through those fields, so the
 * send runs only after a successful read. The upload path turns remote on first, then brackets the
 * data write between entering and leaving config mode, keeping the upload button disabled while it
 * runs.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class Calibration : Form
    {
        #region calibration_upload_setting_to_device()

        /// <summary>
        /// Returns true only when every key has been read and every conversion has finished without
        /// an exception. Fields are assigned one after another, so if a later conversion throws,
        /// the fields set before it keep their new values while the method returns false.
        /// </summary>
        private bool read_setting_from_device_defaults_file(String file_path_name)
        {
            try
            {
                // The reader is kept in the form field iniReader_config, so after this call that
                // field refers to the file that was last opened, whether or not the rest of the
                // method succeeds.
                iniReader_config = new INIHelper(file_path_name);

                // Section RESET_DATA_SET_1 holds the output limits, the preset values, the
                // protection thresholds and the five value/event pairs. All of them are numeric
                // and go through the same 16-bit conversion below.
                String text_umin_limit            = iniReader_config.Read("RESET_DATA_SET_1", "UMIN_LIMIT");
                String text_umax_limit            = iniReader_config.Read("RESET_DATA_SET_1", "UMAX_LIMIT");
                String text_imin_limit            = iniReader_config.Read("RESET_DATA_SET_1", "IMIN_LIMIT");   
                String text_imax_limit            = iniReader_config.Read("RESET_DATA_SET_1", "IMAX_LIMIT");
                String text_pmax_limit            = iniReader_config.Read("RESET_DATA_SET_1", "PMAX_LIMIT");
                String text_preset_v              = iniReader_config.Read("RESET_DATA_SET_1", "PRESET_V");
                String text_preset_a              = iniReader_config.Read("RESET_DATA_SET_1", "PRESET_A");
                String text_preset_w              = iniReader_config.Read("RESET_DATA_SET_1", "PRESET_W");
                String text_ovp                   = iniReader_config.Read("RESET_DATA_SET_1", "OVP");
                String text_ocp                   = iniReader_config.Read("RESET_DATA_SET_1", "OCP");
                String text_opp                   = iniReader_config.Read("RESET_DATA_SET_1", "OPP");
                String text_uvd_value             = iniReader_config.Read("RESET_DATA_SET_1", "UVD_VALUE");
                String text_ovd_value             = iniReader_config.Read("RESET_DATA_SET_1", "OVD_VALUE");
                String text_ucd_value             = iniReader_config.Read("RESET_DATA_SET_1", "UCD_VALUE");
                String text_ocd_value             = iniReader_config.Read("RESET_DATA_SET_1", "OCD_VALUE");
                String text_opd_value             = iniReader_config.Read("RESET_DATA_SET_1", "OPD_VALUE");
                String text_uvd_event             = iniReader_config.Read("RESET_DATA_SET_1", "UVD_EVENT");
                String text_ovd_event             = iniReader_config.Read("RESET_DATA_SET_1", "OVD_EVENT");
                String text_ucd_event             = iniReader_config.Read("RESET_DATA_SET_1", "UCD_EVENT");
                String text_ocd_event             = iniReader_config.Read("RESET_DATA_SET_1", "OCD_EVENT");
                String text_opd_event             = iniReader_config.Read("RESET_DATA_SET_1", "OPD_EVENT");
                // Section RESET_DATA_SET_2 holds the two values for coil 409 and the resistance
                // preset and limit. send_default_setting_to_device writes these four in a fixed
                // order around coil 409.
                String text_set_r_mode_on         = iniReader_config.Read("RESET_DATA_SET_2", "SET_R_MODE_TO_ON");
                String text_preset_r              = iniReader_config.Read("RESET_DATA_SET_2", "PRESET_R");
                String text_rmax_limit            = iniReader_config.Read("RESET_DATA_SET_2", "RMAX_LIMIT");
                String text_set_r_mode_off        = iniReader_config.Read("RESET_DATA_SET_2", "SET_R_MODE_TO_OFF");
                // USER_TEXT is the only entry in section RESET_DATA_SET_3. It stays a string and
                // is later sent with send_text_string_command rather than as a register.
                String text_user_text             = iniReader_config.Read("RESET_DATA_SET_3", "USER_TEXT");
                // The key names in RESET_DATA_SET_4 end in the device address each value is later
                // written to, for example ANA_VREF_416 is written to coil 416.
                String text_dc_after_pf_407       = iniReader_config.Read("RESET_DATA_SET_4", "CONDITION_DC_AFTER_PF_407");
                String text_dc_after_power_408    = iniReader_config.Read("RESET_DATA_SET_4", "CONDITION_DC_AFTER_POWER_ON_408");
                String text_ana_verf_416          = iniReader_config.Read("RESET_DATA_SET_4", "ANA_VREF_416");
                String text_ana_level_417         = iniReader_config.Read("RESET_DATA_SET_4", "ANA_LEVEL_417");
                String text_ana_action_418        = iniReader_config.Read("RESET_DATA_SET_4", "ANA_ACTION_418");
                String text_dc_after_remote_425   = iniReader_config.Read("RESET_DATA_SET_4", "CONDITION_DC_AFTER_REMOTE_425");
                String text_enable_ms_653         = iniReader_config.Read("RESET_DATA_SET_4", "ENABLE_MS_653");
                // Section RESET_DATA_SET_5 holds the network settings: address-style entries, host
                // and domain names kept as text, and the two timeouts, which are numeric.
                String text_ip_addr_10502         = iniReader_config.Read("RESET_DATA_SET_5", "IP_ADDRESS_10502"); 
                String text_sub_mask_10504        = iniReader_config.Read("RESET_DATA_SET_5", "SUBNET_MASK_10504");
                String text_gateway_10506         = iniReader_config.Read("RESET_DATA_SET_5", "GATEWAY_10506");                
                String text_host_name_10508       = iniReader_config.Read("RESET_DATA_SET_5", "HOST_NAME_10508");
                String text_domain_name_10535     = iniReader_config.Read("RESET_DATA_SET_5", "DOMAIN_NAME_10535");
                String text_dns1_10562            = iniReader_config.Read("RESET_DATA_SET_5", "DNS_1_10562");
                String text_dns2_10564            = iniReader_config.Read("RESET_DATA_SET_5", "DNS_2_10564");
                String text_usb_timeout_10566     = iniReader_config.Read("RESET_DATA_SET_5", "USB_TIMEOUT_10566");
                String text_eth_timeout_10573     = iniReader_config.Read("RESET_DATA_SET_5", "ETH_TIMEOUT_10573");
                
                // Every numeric entry passes through GlobalVar.convert_hex_string_to_uint16 with
                // no range check here. Any exception the conversion throws for malformed text
                // falls through to the catch below and makes the whole read return false.
                calibration_default_umin_limit            = GlobalVar.convert_hex_string_to_uint16(text_umin_limit);
                calibration_default_umax_limit            = GlobalVar.convert_hex_string_to_uint16(text_umax_limit);
                calibration_default_imin_limit            = GlobalVar.convert_hex_string_to_uint16(text_imin_limit);
                calibration_default_imax_limit            = GlobalVar.convert_hex_string_to_uint16(text_imax_limit);
                calibration_default_pmax_limit            = GlobalVar.convert_hex_string_to_uint16(text_pmax_limit);
                calibration_default_preset_v              = GlobalVar.convert_hex_string_to_uint16(text_preset_v);
                calibration_default_preset_a              = GlobalVar.convert_hex_string_to_uint16(text_preset_a);
                calibration_default_preset_w              = GlobalVar.convert_hex_string_to_uint16(text_preset_w);
                calibration_default_ovp                   = GlobalVar.convert_hex_string_to_uint16(text_ovp);
                calibration_default_ocp                   = GlobalVar.convert_hex_string_to_uint16(text_ocp);
                calibration_default_opp                   = GlobalVar.convert_hex_string_to_uint16(text_opp);
                calibration_default_uvd_value             = GlobalVar.convert_hex_string_to_uint16(text_uvd_value);
                calibration_default_ovd_value             = GlobalVar.convert_hex_string_to_uint16(text_ovd_value);
                calibration_default_ucd_value             = GlobalVar.convert_hex_string_to_uint16(text_ucd_value);
                calibration_default_ocd_value             = GlobalVar.convert_hex_string_to_uint16(text_ocd_value);
                calibration_default_opd_value             = GlobalVar.convert_hex_string_to_uint16(text_opd_value);
                calibration_default_uvd_event             = GlobalVar.convert_hex_string_to_uint16(text_uvd_event);
                calibration_default_ovd_event             = GlobalVar.convert_hex_string_to_uint16(text_ovd_event);
                calibration_default_ucd_event             = GlobalVar.convert_hex_string_to_uint16(text_ucd_event);
                calibration_default_ocd_event             = GlobalVar.convert_hex_string_to_uint16(text_ocd_event);
                calibration_default_opd_event             = GlobalVar.convert_hex_string_to_uint16(text_opd_event);
                calibration_default_set_r_mode_on         = GlobalVar.convert_hex_string_to_uint16(text_set_r_mode_on);
                calibration_default_preset_r              = GlobalVar.convert_hex_string_to_uint16(text_preset_r);
                calibration_default_rmax_limit            = GlobalVar.convert_hex_string_to_uint16(text_rmax_limit);
                calibration_default_set_r_mode_off        = GlobalVar.convert_hex_string_to_uint16(text_set_r_mode_off);
                // The user text is stored exactly as read, with no conversion or length check in
                // this method.
                calibration_default_user_text             = text_user_text;
                calibration_default_dc_after_pf_407       = GlobalVar.convert_hex_string_to_uint16(text_dc_after_pf_407);
                calibration_default_dc_after_power_408    = GlobalVar.convert_hex_string_to_uint16(text_dc_after_power_408);
                calibration_default_ana_verf_416          = GlobalVar.convert_hex_string_to_uint16(text_ana_verf_416);
                calibration_default_ana_level_417         = GlobalVar.convert_hex_string_to_uint16(text_ana_level_417);
                calibration_default_ana_action_418        = GlobalVar.convert_hex_string_to_uint16(text_ana_action_418);
                calibration_default_dc_after_remote_425   = GlobalVar.convert_hex_string_to_uint16(text_dc_after_remote_425);
                calibration_default_enable_ms_653         = GlobalVar.convert_hex_string_to_uint16(text_enable_ms_653);
   
                // Commas in the address text are replaced by dots before conversion, so an entry
                // written as a,b,c,d reaches convert_address_string_to_uint32 as a.b.c.d. The same
                // replacement is applied to the subnet mask, gateway and both DNS entries.
                String text_ip_addr_10502_convert         = text_ip_addr_10502.Replace(',','.');
                calibration_default_ip_addr_10502         = GlobalVar.convert_address_string_to_uint32(text_ip_addr_10502_convert);

                String text_sub_mask_10504_convert        = text_sub_mask_10504.Replace(',','.');       
                calibration_default_sub_mask_10504        = GlobalVar.convert_address_string_to_uint32(text_sub_mask_10504_convert);
                
                String text_gateway_10506_convert         = text_gateway_10506.Replace(',','.');       
                calibration_default_gateway_10506         = GlobalVar.convert_address_string_to_uint32(text_gateway_10506_convert);
                // The host and domain names are stored unchanged as strings, like the user text.
                calibration_default_host_name_10508       = text_host_name_10508;
                calibration_default_domain_name_10535     = text_domain_name_10535;

                String text_dns1_10562_convert            = text_dns1_10562.Replace(',','.');          
                calibration_default_dns1_10562            = GlobalVar.convert_address_string_to_uint32(text_dns1_10562_convert);

                String text_dns2_10564_convert            = text_dns2_10564.Replace(',','.');          
                calibration_default_dns2_10564            = GlobalVar.convert_address_string_to_uint32(text_dns2_10564_convert);

                // The two timeouts use the 16-bit conversion, not the address conversion, because
                // they are single numbers rather than dotted addresses.
                calibration_default_usb_timeout_10566     = GlobalVar.convert_hex_string_to_uint16(text_usb_timeout_10566);
                calibration_default_eth_timeout_10573     = GlobalVar.convert_hex_string_to_uint16(text_eth_timeout_10573);
                // Reaching this line means all fields are filled, which is the condition
                // button_set_default_Click checks before calling send_default_setting_to_device.
                return true;
            }
            catch
            {
                // Any failure, whether in opening, reading or converting, is only logged to the
                // debug output; the caller sees false and shows no message.
                Debug.WriteLine("### Calibration ### read_setting_from_device_defaults_file() exception!");
                return false;
            }
        }

        /// <summary>
        /// Writes every calibration_default_* field filled by
        /// read_setting_from_device_defaults_file to the device at device_index. The result of each
        /// individual write goes into cmd_result, which is overwritten on every call and never
        /// returned, so the method returns true whenever no exception is thrown. A failed write
        /// does not stop the writes that follow it.
        /// </summary>
        private bool send_default_setting_to_device()
        {
            try
            {
                // Holds only the result of the most recent write call; its value is not used to
                // decide anything in this method.
                bool cmd_result = true;

                // The five limits go to 9000–9004 with the maximum before the minimum for both
                // voltage and current. That is the reverse of the order in which they are read
                // from the file.
                cmd_result = GlobalVar.write_single_register(device_index, calibration_default_umax_limit, 9000);
                cmd_result = GlobalVar.write_single_register(device_index, calibration_default_umin_limit, 9001);
                cmd_result = GlobalVar.write_single_register(device_index, calibration_default_imax_limit , 9002);
                cmd_result = GlobalVar.write_single_register(device_index, calibration_default_imin_limit , 9003);
                cmd_result = GlobalVar.write_single_register(device_index, calibration_default_pmax_limit , 9004);
                // The voltage, current and power presets go to 500, 501 and 502; the resistance
                // preset joins this block later at 503.
                cmd_result = GlobalVar.write_single_register(device_index, calibration_default_preset_v  ,  500);
                cmd_result = GlobalVar.write_single_register(device_index, calibration_default_preset_a  ,  501);
                cmd_result = GlobalVar.write_single_register(device_index, calibration_default_preset_w  ,  502);
                cmd_result = GlobalVar.write_single_register(device_index, calibration_default_ovp       ,  550);
                cmd_result = GlobalVar.write_single_register(device_index, calibration_default_ocp       ,  553);
                // For class ids 24 and 16 the OPP value is read but not written to 556. The same
                // pair of ids also skips the coil 707 write in calibration_upload_data_to_device.
                if (24 != calibration_class_id && (16 != calibration_class_id))
                        cmd_result = GlobalVar.write_single_register(device_index, calibration_default_opp, 556);
                // Each value/event pair uses neighbouring addresses, with the value at the odd
                // address and its event at the next even one, so UVD uses 559 and 560. All five
                // values are written before any of the events.
                cmd_result = GlobalVar.write_single_register(device_index , calibration_default_uvd_value, 559);
                cmd_result = GlobalVar.write_single_register(device_index , calibration_default_ovd_value, 561);
                cmd_result = GlobalVar.write_single_register(device_index , calibration_default_ucd_value, 563);
                cmd_result = GlobalVar.write_single_register(device_index , calibration_default_ocd_value, 565);
                cmd_result = GlobalVar.write_single_register(device_index , calibration_default_opd_value, 567);
                cmd_result = GlobalVar.write_single_register(device_index , calibration_default_uvd_event, 560);
                cmd_result = GlobalVar.write_single_register(device_index , calibration_default_ovd_event, 562);
                cmd_result = GlobalVar.write_single_register(device_index , calibration_default_ucd_event, 564);
                cmd_result = GlobalVar.write_single_register(device_index , calibration_default_ocd_event, 566);
                cmd_result = GlobalVar.write_single_register(device_index , calibration_default_opd_event, 568);
                // Coil 409 is written twice, first with SET_R_MODE_TO_ON and then with
                // SET_R_MODE_TO_OFF. The resistance preset (503) and limit (9006) are written
                // between the two, so they reach the device while coil 409 holds the first value.
                // Moving either register write outside this bracket changes that.
                cmd_result = GlobalVar.write_single_coil(device_index     , calibration_default_set_r_mode_on, 409);
                cmd_result = GlobalVar.write_single_register(device_index , calibration_default_preset_r, 503);
                cmd_result = GlobalVar.write_single_register(device_index , calibration_default_rmax_limit, 9006);
                // This second write leaves coil 409 holding the SET_R_MODE_TO_OFF value from the
                // file once the method returns.
                cmd_result = GlobalVar.write_single_coil(device_index     , calibration_default_set_r_mode_off, 409);
                
                // The user text goes to address 171 through the text command helper; nothing is
                // assigned from this call, so it plays no part in the return value.
                GlobalVar.mDeviceInfo.send_text_string_command(device_index, 171, calibration_default_user_text, 20);

                // 408 is written as a register, while 407, 416, 417, 418, 425 and 653 around it
                // are written as coils, each at the address named by its key.
                cmd_result = GlobalVar.write_single_coil(device_index    , calibration_default_dc_after_pf_407, 407);
                cmd_result = GlobalVar.write_single_register(device_index, calibration_default_dc_after_power_408, 408);
                cmd_result = GlobalVar.write_single_coil(device_index    , calibration_default_ana_verf_416, 416);
                cmd_result = GlobalVar.write_single_coil(device_index    , calibration_default_ana_level_417, 417);
                cmd_result = GlobalVar.write_single_coil(device_index    , calibration_default_ana_action_418, 418);
                cmd_result = GlobalVar.write_single_coil(device_index    , calibration_default_dc_after_remote_425, 425);
                cmd_result = GlobalVar.write_single_coil(device_index    , calibration_default_enable_ms_653, 653);
                // A constant zero is written to coil 10008; this value does not come from the
                // file. The pause after it completes before the first network address write
                // starts.
                cmd_result = GlobalVar.write_single_coil(device_index    , 0, 10008);
                GlobalVar.sleep_with_doevent(100, 50);
                
                // Each address-style value is a 32-bit number sent with the multi-register helper.
                // The start addresses 10502, 10504 and 10506 step by two, matching one 32-bit
                // value spread over two 16-bit registers.
                cmd_result = GlobalVar.write_multiple_register_data_uint32(device_index, calibration_default_ip_addr_10502, 10502);
                cmd_result = GlobalVar.write_multiple_register_data_uint32(device_index, calibration_default_sub_mask_10504, 10504);
                cmd_result = GlobalVar.write_multiple_register_data_uint32(device_index, calibration_default_gateway_10506, 10506);
                // The host and domain names are sent as text to 10508 and 10535; the last argument
                // is passed to send_text_string_command as given.
                GlobalVar.mDeviceInfo.send_text_string_command(device_index, 10508, calibration_default_host_name_10508, 27);
                GlobalVar.mDeviceInfo.send_text_string_command(device_index, 10535, calibration_default_domain_name_10535, 27);

                // The DNS entries follow the same two-register pattern at 10562 and 10564.
                cmd_result = GlobalVar.write_multiple_register_data_uint32(device_index, calibration_default_dns1_10562, 10562);
                cmd_result = GlobalVar.write_multiple_register_data_uint32(device_index, calibration_default_dns2_10564, 10564);
                // The timeouts are the last writes in the sequence and are plain single-register
                // writes.
                cmd_result = GlobalVar.write_single_register(device_index , calibration_default_usb_timeout_10566, 10566);
                cmd_result = GlobalVar.write_single_register(device_index , calibration_default_eth_timeout_10573, 10573);
                // True here means only that no exception escaped the sequence above, not that each
                // write was accepted.
                return true;
            }
            catch
            {
                // An exception aborts the remaining writes, so the device can be left with only
                // the earlier part of the defaults applied.
                Debug.WriteLine("### Calibration ### send_default_setting_to_device() exception!");
                return false;
            }
        }

        /// <summary>
        /// Reset-to-defaults button. It lets the user pick an INI file, loads it into the
        /// calibration_default_* fields and writes them to the device only if loading succeeded. No
        /// message box is shown on either outcome.
        /// </summary>
        private void button_set_default_Click(object sender, EventArgs e)
        {
            // Initialised to true but assigned again before it is read, so only the value returned
            // for the chosen file matters.
            Boolean read_result = true;
            try
            {
                // The dialog opens in the folder of the path kept in
                // GlobalVar.calib_save_open_path, the same place calibration files are saved and
                // opened from.
                openFileDialog_calibration_ini.InitialDirectory = System.IO.Path.GetDirectoryName(GlobalVar.calib_save_open_path);
                // Clearing FileName keeps the dialog from showing a file picked in an earlier use
                // of the same dialog instance.
                openFileDialog_calibration_ini.FileName = "";

                // Cancelling the dialog leaves all default fields and the device untouched.
                if (openFileDialog_calibration_ini.ShowDialog() == DialogResult.OK)
                {
                    // The fields are filled from the chosen file before anything is sent, so
                    // send_default_setting_to_device always works on values from this file and
                    // never on a partial earlier load.
                    read_result = read_setting_from_device_defaults_file(openFileDialog_calibration_ini.FileName);
                    // The send result is discarded; success or failure of the writes is visible
                    // only in the debug output from send_default_setting_to_device.
                    if (read_result) send_default_setting_to_device();
                }
            }
            catch
            {
                // Catches exceptions from the dialog itself; exceptions inside the read and send
                // methods are already caught there.
                Debug.WriteLine("### Calibration ### button_calibration_data_open_Click() exception!");
            }
        }
        #endregion
        #region textBox_caliobration_data_input

        /// <summary>
        /// Commits the value typed into the 735 box when Return is pressed; all other keys pass
        /// through for normal editing.
        /// </summary>
        private void textBox_calib_735_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                // Each box maps to exactly one CalibDataType member, and
                // calibration_set_calibration_data_input does the work shared by every box.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_735);
            }
        }

        /// <summary>
        /// Leaving the box commits its value even if Return was never pressed. After Return,
        /// leaving the box passes the same entry on a second time.
        /// </summary>
        private void textBox_calib_735_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_735);
        }

        /// <summary>
        /// Return in the 736 box commits it with Addr_736.
        /// </summary>
        private void textBox_calib_736_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_736);
            }
        }

        /// <summary>
        /// Focus leaving the 736 box commits it as well.
        /// </summary>
        private void textBox_calib_736_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_736);
        }

        /// <summary>
        /// Return commits the 737 box.
        /// </summary>
        private void textBox_calib_737_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_737);    
            }
        }

        /// <summary>
        /// Leaving the 737 box commits it too.
        /// </summary>
        private void textBox_calib_737_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_737);
        }

        /// <summary>
        /// Return commits the 738 box through the shared input routine.
        /// </summary>
        private void textBox_calib_738_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_738);      
            }
        }

        /// <summary>
        /// Leaving the 738 box commits it with the same enum value.
        /// </summary>
        private void textBox_calib_738_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_738);
        }


        /// <summary>
        /// Return commits the 739 box.
        /// </summary>
        private void textBox_calib_739_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_739);      
            }
        }

        /// <summary>
        /// Leaving the 739 box commits it.
        /// </summary>
        private void textBox_calib_739_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_739);
        }

        /// <summary>
        /// Return commits the 740 box.
        /// </summary>
        private void textBox_calib_740_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_740);     
            }
        }

        /// <summary>
        /// Leaving the 740 box commits it.
        /// </summary>
        private void textBox_calib_740_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_740);
        }

        /// <summary>
        /// Return commits the 741 box.
        /// </summary>
        private void textBox_calib_741_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_741);   
            }
        }

        /// <summary>
        /// Leaving the 741 box commits it.
        /// </summary>
        private void textBox_calib_741_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_741);
        }

        /// <summary>
        /// Return commits the 742 box.
        /// </summary>
        private void textBox_calib_742_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_742);   
            }
        }

        /// <summary>
        /// Leaving the 742 box commits it.
        /// </summary>
        private void textBox_calib_742_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_742);
        }

        /// <summary>
        /// Return commits the 743 box.
        /// </summary>
        private void textBox_calib_743_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_743);   
            }
        }

        /// <summary>
        /// Leaving the 743 box commits it.
        /// </summary>
        private void textBox_calib_743_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_743);
        }

        /// <summary>
        /// Return commits the 744 box, the last one in the 735–744 group.
        /// </summary>
        private void textBox_calib_744_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_744);      
            }
        }

        /// <summary>
        /// Leaving the 744 box commits it.
        /// </summary>
        private void textBox_calib_744_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_744);  
        }

        /// <summary>
        /// The 775–785 group starts here and follows the same pattern: Return and Leave both commit
        /// the box with its own CalibDataType member.
        /// </summary>
        private void textBox_calib_775_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_775);      
            }
        }

        /// <summary>
        /// Leaving the 775 box commits it.
        /// </summary>
        private void textBox_calib_775_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_775);
        }
        /// <summary>
        /// Return commits the 776 box.
        /// </summary>
        private void textBox_calib_776_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_776);      
            }
        }

        /// <summary>
        /// Leaving the 776 box commits it.
        /// </summary>
        private void textBox_calib_776_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_776);
        }

        /// <summary>
        /// Return commits the 777 box.
        /// </summary>
        private void textBox_calib_777_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_777);      
            }
        }

        /// <summary>
        /// Leaving the 777 box commits it.
        /// </summary>
        private void textBox_calib_777_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_777);
        }
        
        /// <summary>
        /// Return commits the 778 box.
        /// </summary>
        private void textBox_calib_778_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_778);      
            }
        }

        /// <summary>
        /// Leaving the 778 box commits it.
        /// </summary>
        private void textBox_calib_778_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_778);
        }

        /// <summary>
        /// Return commits the 779 box.
        /// </summary>
        private void textBox_calib_779_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_779);      
            }
        }

        /// <summary>
        /// Leaving the 779 box commits it.
        /// </summary>
        private void textBox_calib_779_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_779); 
        }

        /// <summary>
        /// Return commits the 780 box.
        /// </summary>
        private void textBox_calib_780_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_780);      
            }
        }

        /// <summary>
        /// Leaving the 780 box commits it.
        /// </summary>
        private void textBox_calib_780_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_780);
        }

        /// <summary>
        /// Return commits the 781 box.
        /// </summary>
        private void textBox_calib_781_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_781);      
            }
        }

        /// <summary>
        /// Leaving the 781 box commits it.
        /// </summary>
        private void textBox_calib_781_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_781);
        }

        /// <summary>
        /// Return commits the 782 box.
        /// </summary>
        private void textBox_calib_782_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_782);      
            }
        }

        /// <summary>
        /// Leaving the 782 box commits it.
        /// </summary>
        private void textBox_calib_782_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_782);
        }

        /// <summary>
        /// Return commits the 783 box.
        /// </summary>
        private void textBox_calib_783_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_783);      
            }
        }

        /// <summary>
        /// Leaving the 783 box commits it.
        /// </summary>
        private void textBox_calib_783_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_783);
        }

        /// <summary>
        /// Return commits the 784 box.
        /// </summary>
        private void textBox_calib_784_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_784);      
            }
        }

        /// <summary>
        /// Leaving the 784 box commits it.
        /// </summary>
        private void textBox_calib_784_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_784);
        }

        /// <summary>
        /// Return commits the 785 box, the last one in the 775–785 group.
        /// </summary>
        private void textBox_calib_785_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_785);      
            }
        }

        /// <summary>
        /// Leaving the 785 box commits it.
        /// </summary>
        private void textBox_calib_785_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_785);
        }

        /// <summary>
        /// The 788–797 group starts here with the same Return and Leave pair per box.
        /// </summary>
        private void textBox_calib_788_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_788);      
            }
        }

        /// <summary>
        /// Leaving the 788 box commits it.
        /// </summary>
        private void textBox_calib_788_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_788);
        }

        /// <summary>
        /// Return commits the 789 box.
        /// </summary>
        private void textBox_calib_789_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_789);      
            }
        }

        /// <summary>
        /// Leaving the 789 box commits it.
        /// </summary>
        private void textBox_calib_789_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_789);
        }

        /// <summary>
        /// Return commits the 790 box.
        /// </summary>
        private void textBox_calib_790_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_790);      
            }
        }

        /// <summary>
        /// Leaving the 790 box commits it.
        /// </summary>
        private void textBox_calib_790_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_790);
        }

        /// <summary>
        /// Return commits the 791 box.
        /// </summary>
        private void textBox_calib_791_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_791);      
            }
        }

        /// <summary>
        /// Leaving the 791 box commits it.
        /// </summary>
        private void textBox_calib_791_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_791);
        }

        /// <summary>
        /// Return commits the 792 box.
        /// </summary>
        private void textBox_calib_792_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_792);      
            }
        }

        /// <summary>
        /// Leaving the 792 box commits it.
        /// </summary>
        private void textBox_calib_792_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_792);
        }

        /// <summary>
        /// Return commits the 793 box.
        /// </summary>
        private void textBox_calib_793_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_793);      
            }
        }

        /// <summary>
        /// Leaving the 793 box commits it.
        /// </summary>
        private void textBox_calib_793_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_793);
        }

        /// <summary>
        /// Return commits the 794 box.
        /// </summary>
        private void textBox_calib_794_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_794);      
            }
        }

        /// <summary>
        /// Leaving the 794 box commits it.
        /// </summary>
        private void textBox_calib_794_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_794); 
        }

        /// <summary>
        /// Return commits the 795 box.
        /// </summary>
        private void textBox_calib_795_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_795);      
            }
        }

        /// <summary>
        /// Leaving the 795 box commits it.
        /// </summary>
        private void textBox_calib_795_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_795);
        }

        /// <summary>
        /// Return commits the 796 box.
        /// </summary>
        private void textBox_calib_796_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_796);      
            }
        }

        /// <summary>
        /// Leaving the 796 box commits it.
        /// </summary>
        private void textBox_calib_796_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_796);
        }

        /// <summary>
        /// Return commits the 797 box, the last calibration input box handled here.
        /// </summary>
        private void textBox_calib_797_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;  // Stops the annoying windows beep that normally happens when you hit enter.
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_797);      
            }
        }

        /// <summary>
        /// Leaving the 797 box commits it.
        /// </summary>
        private void textBox_calib_797_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_797);
        }
        #endregion
        #region calibration_upload_data()

        /// <summary>
        /// Writes calibration data to the device inside config mode and returns whether the last
        /// step succeeded. Steps in order: enter config mode if the form is not already in it,
        /// write the data, set coil 707 for most class ids, wait, leave config mode. Remote must
        /// already be on; button_calibration_data_upload_Click makes sure of that first.
        /// </summary>
        private bool calibration_upload_data_to_device()
        {
            try
            {
                // Stays 0 for class ids 24 and 16, where the coil write below is skipped.
                ushort rem_W_reg_value = 0;
                Boolean cmd = true;
                // Config mode is switched on only when calibration_config_mode is false, so a form
                // already in config mode does not switch it on a second time.
                if (!calibration_config_mode) GlobalVar.set_config_mode(device_index, true);

                // The calibration data sent here comes from GlobalVar.mDeviceInfo, not from the
                // text boxes directly; the input handlers above feed it through
                // calibration_set_calibration_data_input.
                cmd = GlobalVar.mDeviceInfo.write_calibration_data_to_device(device_index);
                // On failure the method returns before the wait and before the
                // set_config_mode(false) call below.
                if(!cmd)
                {
                    Debug.WriteLine("### Calibration ### write_calibration_data_to_device() error!");
                    return false;
                }

                // Class ids 24 and 16 skip this coil, just as they skip the OPP register in
                // send_default_setting_to_device. For them cmd keeps the result of the data write.
                if (24 != calibration_class_id && (16 != calibration_class_id))
                {
                    // 0xFF00 is sent as the coil value for 707.
                    rem_W_reg_value = 0xFF00;
                    cmd = GlobalVar.write_single_coil(device_index, rem_W_reg_value, 707);
                }                                
                // The fixed pause runs after the writes and before config mode is left, whatever
                // the class id.
                GlobalVar.sleep_with_doevent(3000, 50);
                // Config mode is switched off here even when calibration_config_mode was already
                // true on entry, so after a successful upload the device is out of config mode.
                GlobalVar.set_config_mode(device_index, false);

                Debug.WriteLine("### Calibration ### calibration_upload_data_to_device() save calibration.");
                // For most class ids the result is that of the coil 707 write; for 24 and 16 it is
                // the data write result, which must have been true to get here.
                return cmd;
            }
            catch
            {
                // An exception returns false without reaching set_config_mode(false) if it is
                // thrown before that call.
                Debug.WriteLine("### Calibration ### calibration_upload_data_to_device() exception!");
                return false;
            }
        }

        /// <summary>
        /// Upload button handler. It turns remote on, runs the config-mode upload and reports the
        /// outcome in a message box. The button stays disabled for the whole operation and is
        /// re-enabled on every exit path, including the exception path.
        /// </summary>
        private void button_calibration_data_upload_Click(object sender, EventArgs e)
        {   
            try
            {
                // Disabling first stops a second click from starting another upload while the
                // 3-second wait inside the upload keeps the handler busy.
                button_calibration_data_upload.Enabled = false;
                // Have to turn on the remote at first.
                Boolean remote_on = calibration_remote_on_with_error_message();
                // If remote cannot be turned on, no upload is tried and no extra message box is
                // shown here; only the debug line is written.
                if (!remote_on)
                {
                    Debug.WriteLine("### Calibration ### calibration_upload_data_to_device() remote on error!");
                    // Re-enabled before the early return, since the normal re-enable at the end is
                    // skipped on this path.
                    button_calibration_data_upload.Enabled = true;
                    return;
                }

                // Returns false both for a failed data write and for a failed coil 707 write, and
                // either way the same message is shown.
                Boolean write_result = calibration_upload_data_to_device();
                // The message texts come from GlobalVar language strings rather than literals, so
                // they follow the selected language.
                if (!write_result)
                    MessageBox.Show(GlobalVar.language_calib_can_not_upload_data);
                else MessageBox.Show(GlobalVar.language_calib_data_written_success);

                // Re-enabled only after the message box is closed, because MessageBox.Show blocks
                // until then.
                button_calibration_data_upload.Enabled = true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_upload_data_to_device() exception!");
                // The catch repeats the re-enable so an exception never leaves the upload button
                // disabled.
                button_calibration_data_upload.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// The save button delegates all work to calibration_save_handler and adds nothing of its
        /// own.
        /// </summary>
        private void button_basic_save_Click(object sender, EventArgs e)
        {
            calibration_save_handler();
        }
    }
}
