/*
 * Loads device identity, rating and calibration values from INI files into the Service form's
 * fields and text boxes, then writes the device values to the connected device as a sequence of
 * register and coil writes, after which the form closes. Text typed into a box reaches the
 * matching field only through service_set_data_input (run on Enter or when the box loses focus),
 * and service_data_set_one_parameter stores one converted value by input type. The upload reads
 * only the service_* fields, never the text boxes, so a value counts only after it has been loaded
 * from a file or committed from a box. service_data_check_nominal compares a candidate rating with
 * the device_* limits, which are separate from the service_* values being edited.
 */
using System;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Service : Form
    {
        /// <summary>
        /// Reads every device-data key from the file, converts the numeric ones, stores them in the
        /// service_* fields and shows them in the text boxes, returning true only if every step
        /// finished. On any exception it returns false after a debug line. Fields assigned before a
        /// failing parse keep their new values and later ones keep their old values, while no text
        /// box is touched, because the boxes are filled last.
        /// </summary>
        private bool read_setting_from_device_data_ini(String file_path_name)
        {
            try
            {
                // The shared iniReader_config field is replaced on every load, so after this call
                // it points at this file until another load or reader replaces it.
                iniReader_config = new INIHelper(file_path_name);

                // All twenty-one keys come from the one device-data section; string values are
                // taken as read and only the numeric ones are converted further down.
                String s_device_class = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_DEVICE_CLASS);
                String s_device_type  = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_DEVICE_TYPE);
                String s_manufacturer = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_MANUFACTURER);
                String s_manufacturer_address = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_MANUFACTURER_ADDR);
                String s_manufacturer_zip = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_MANUFACTURER_ZIP);
                String s_manufacturer_phone = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_MANUFACTURER_PHONE);
                String s_manufacturer_website = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_MANUFACTURER_WEBSITE);
                String s_nominal_voltage = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_NOMINAL_VOLTAGE);
                String s_nominal_current = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_NOMINAL_CURRENT);
                String s_nominal_power = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_NOMINAL_POWER);
                String s_nominal_resistance_max = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_RESISTANCE_MAX);
                String s_nominal_resistance_min = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_RESISTANCE_MIN);
                String s_article_number = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_ARTICLE_NUM);
                String s_serial_number  = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_SERIAL_NUM);
                String s_DR_current_select_filter = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_DR_CSF);
                String s_DR_voltage_select_filter = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_DR_VSF);
                String s_DR_power_select_filter = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_DR_PSF);
                String s_OVP_adjust_time = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_ADJUST_OVP);
                String s_OCP_adjust_time = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_ADJUST_OCP);
                String s_OPP_adjust_time = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_ADJUST_OPP);
                String s_mac_address = iniReader_config.Read(GlobalVar.SERVICE_SEC_DEVICE_DATA, GlobalVar.SERVICE_KEY_LAN_MAC);

                // Only the five decimal ratings go through this replacement, so float.Parse, which
                // follows the current culture, can read them. The replaced text is also what the
                // boxes show, so the user sees the number in local form.
                s_nominal_voltage = s_nominal_voltage.Replace(wrong_dot_local, right_dot_local);
                s_nominal_current = s_nominal_current.Replace(wrong_dot_local, right_dot_local);
                s_nominal_power = s_nominal_power.Replace(wrong_dot_local, right_dot_local);
                s_nominal_resistance_max = s_nominal_resistance_max.Replace(wrong_dot_local, right_dot_local);
                s_nominal_resistance_min = s_nominal_resistance_min.Replace(wrong_dot_local, right_dot_local);

                // Parsing happens only after every key has been read, so a missing or malformed
                // key is found here, and the catch turns it into a false return.
                service_device_class = UInt16.Parse(s_device_class);
                service_device_type = s_device_type;
                service_manufacturer = s_manufacturer;
                service_manufacturer_address = s_manufacturer_address;
                service_manufacturer_zip = s_manufacturer_zip;
                service_manufacturer_phone = s_manufacturer_phone;
                service_manufacturer_website = s_manufacturer_website;
                service_nominal_voltage = float.Parse(s_nominal_voltage);
                service_nominal_current = float.Parse(s_nominal_current);
                service_nominal_power = float.Parse(s_nominal_power);
                service_nominal_resistance_max = float.Parse(s_nominal_resistance_max);
                service_nominal_resistance_min = float.Parse(s_nominal_resistance_min);
                service_article_number = s_article_number;
                service_serial_number = s_serial_number;
                // UInt16.Parse accepts only whole numbers from 0 to 65535; for example "70000" or
                // "-1" throws, and the method returns false partway through these assignments.
                service_DR_current_select_filter = UInt16.Parse(s_DR_current_select_filter);
                service_DR_voltage_select_filter = UInt16.Parse(s_DR_voltage_select_filter);
                service_DR_power_select_filter = UInt16.Parse(s_DR_power_select_filter);
                service_OVP_adjust_time = UInt16.Parse(s_OVP_adjust_time);
                service_OCP_adjust_time = UInt16.Parse(s_OCP_adjust_time);
                service_OPP_adjust_time = UInt16.Parse(s_OPP_adjust_time);
                service_mac_address = s_mac_address;

                // The boxes are filled from the strings, not from the parsed numbers, so the
                // device class and the filter and time values appear exactly as written in the
                // file.
                textBox_device_class.Text = s_device_class;
                textBox_device_type.Text = s_device_type;
                textBox_manufacturer.Text = s_manufacturer;
                textBox_manufacturer_address.Text = s_manufacturer_address;
                textBox_manufacturer_zipcode.Text = s_manufacturer_zip;
                textBox_manufacturer_phone_number.Text = s_manufacturer_phone;
                textBox_manufacturer_website.Text = s_manufacturer_website;
                textBox_nominal_voltage.Text = s_nominal_voltage;
                textBox_nominal_current.Text = s_nominal_current;
                textBox_nominal_power.Text = s_nominal_power;
                textBox_max_internal_resistance.Text = s_nominal_resistance_max;
                textBox_min_internal_resistance.Text = s_nominal_resistance_min;
                textBox_article_number.Text = s_article_number;
                textBox_serial_number.Text = s_serial_number;
                textBox_dr_current_select_filter.Text = s_DR_current_select_filter;
                textBox_dr_voltage_select_filter.Text = s_DR_voltage_select_filter;
                textBox_dr_power_select_filter.Text = s_DR_power_select_filter;
                textBox_adjustable_ovp_time.Text = s_OVP_adjust_time;
                textBox_adjustable_ocp_time.Text = s_OCP_adjust_time;
                textBox_adjustable_opp_time.Text = s_OPP_adjust_time;
                // This box is filled from the field rather than the local string, but both hold
                // the same text read from the file.
                textBox_lan_mac_address.Text = service_mac_address;

                return true;
            }
            catch
            {
                // Any exception from reading, replacing or parsing ends up here; the caller learns
                // only that loading failed, not which key caused it.
                System.Diagnostics.Debug.WriteLine("### Multi ### read_setting_from_device_data_ini() exception!");

                return false;
            }
        }

        /// <summary>
        /// Reads thirty-five calibration values, five from each of seven sections (current, voltage
        /// and second voltage monitor, then current, voltage, second voltage and power select),
        /// into the calibration fields and their boxes. It returns true only if every value parses.
        /// Like the device-data loader, it replaces iniReader_config, and a failing parse leaves
        /// earlier fields updated and every box unchanged.
        /// </summary>
        private bool read_setting_from_calibration_data_ini(String file_path_name)
        {
            try
            {
                iniReader_config = new INIHelper(file_path_name);

                // Keys 710 to 714 belong to the current-monitor section; each later block of five
                // keys moves to the next section in the order shown.
                String s_calib_data_710 = iniReader_config.Read(GlobalVar.SERVICE_SEC_CURRENT_MONITOR, GlobalVar.SERVICE_KEY_CALIB_DATA_710);
                String s_calib_data_711 = iniReader_config.Read(GlobalVar.SERVICE_SEC_CURRENT_MONITOR, GlobalVar.SERVICE_KEY_CALIB_DATA_711);
                String s_calib_data_712 = iniReader_config.Read(GlobalVar.SERVICE_SEC_CURRENT_MONITOR, GlobalVar.SERVICE_KEY_CALIB_DATA_712);
                String s_calib_data_713 = iniReader_config.Read(GlobalVar.SERVICE_SEC_CURRENT_MONITOR, GlobalVar.SERVICE_KEY_CALIB_DATA_713);
                String s_calib_data_714 = iniReader_config.Read(GlobalVar.SERVICE_SEC_CURRENT_MONITOR, GlobalVar.SERVICE_KEY_CALIB_DATA_714);
                String s_calib_data_715 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_MONITOR, GlobalVar.SERVICE_KEY_CALIB_DATA_715);
                String s_calib_data_716 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_MONITOR, GlobalVar.SERVICE_KEY_CALIB_DATA_716);
                String s_calib_data_717 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_MONITOR, GlobalVar.SERVICE_KEY_CALIB_DATA_717);
                String s_calib_data_718 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_MONITOR, GlobalVar.SERVICE_KEY_CALIB_DATA_718);
                String s_calib_data_719 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_MONITOR, GlobalVar.SERVICE_KEY_CALIB_DATA_719);
                String s_calib_data_720 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_MONITOR_SE, GlobalVar.SERVICE_KEY_CALIB_DATA_720);
                String s_calib_data_721 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_MONITOR_SE, GlobalVar.SERVICE_KEY_CALIB_DATA_721);
                String s_calib_data_722 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_MONITOR_SE, GlobalVar.SERVICE_KEY_CALIB_DATA_722);
                String s_calib_data_723 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_MONITOR_SE, GlobalVar.SERVICE_KEY_CALIB_DATA_723);
                String s_calib_data_724 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_MONITOR_SE, GlobalVar.SERVICE_KEY_CALIB_DATA_724);
                String s_calib_data_725 = iniReader_config.Read(GlobalVar.SERVICE_SEC_CURRENT_SELECT, GlobalVar.SERVICE_KEY_CALIB_DATA_725);
                String s_calib_data_726 = iniReader_config.Read(GlobalVar.SERVICE_SEC_CURRENT_SELECT, GlobalVar.SERVICE_KEY_CALIB_DATA_726);
                String s_calib_data_727 = iniReader_config.Read(GlobalVar.SERVICE_SEC_CURRENT_SELECT, GlobalVar.SERVICE_KEY_CALIB_DATA_727);
                String s_calib_data_728 = iniReader_config.Read(GlobalVar.SERVICE_SEC_CURRENT_SELECT, GlobalVar.SERVICE_KEY_CALIB_DATA_728);
                String s_calib_data_729 = iniReader_config.Read(GlobalVar.SERVICE_SEC_CURRENT_SELECT, GlobalVar.SERVICE_KEY_CALIB_DATA_729);
                String s_calib_data_730 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_SELECT, GlobalVar.SERVICE_KEY_CALIB_DATA_730);
                String s_calib_data_731 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_SELECT, GlobalVar.SERVICE_KEY_CALIB_DATA_731);
                String s_calib_data_732 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_SELECT, GlobalVar.SERVICE_KEY_CALIB_DATA_732);
                String s_calib_data_733 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_SELECT, GlobalVar.SERVICE_KEY_CALIB_DATA_733);
                String s_calib_data_734 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_SELECT, GlobalVar.SERVICE_KEY_CALIB_DATA_734);
                String s_calib_data_735 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_SELECT_SE, GlobalVar.SERVICE_KEY_CALIB_DATA_735);
                String s_calib_data_736 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_SELECT_SE, GlobalVar.SERVICE_KEY_CALIB_DATA_736);
                String s_calib_data_737 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_SELECT_SE, GlobalVar.SERVICE_KEY_CALIB_DATA_737);
                String s_calib_data_738 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_SELECT_SE, GlobalVar.SERVICE_KEY_CALIB_DATA_738);
                String s_calib_data_739 = iniReader_config.Read(GlobalVar.SERVICE_SEC_VOLTAGE_SELECT_SE, GlobalVar.SERVICE_KEY_CALIB_DATA_739);
                String s_calib_data_740 = iniReader_config.Read(GlobalVar.SERVICE_SEC_POWER_SELECT, GlobalVar.SERVICE_KEY_CALIB_DATA_740);
                String s_calib_data_741 = iniReader_config.Read(GlobalVar.SERVICE_SEC_POWER_SELECT, GlobalVar.SERVICE_KEY_CALIB_DATA_741);
                String s_calib_data_742 = iniReader_config.Read(GlobalVar.SERVICE_SEC_POWER_SELECT, GlobalVar.SERVICE_KEY_CALIB_DATA_742);
                String s_calib_data_743 = iniReader_config.Read(GlobalVar.SERVICE_SEC_POWER_SELECT, GlobalVar.SERVICE_KEY_CALIB_DATA_743);
                String s_calib_data_744 = iniReader_config.Read(GlobalVar.SERVICE_SEC_POWER_SELECT, GlobalVar.SERVICE_KEY_CALIB_DATA_744);

                // Within every block of five the first, fourth and fifth values are parsed as
                // unsigned 16-bit and the second and third as signed 16-bit. The signed ones
                // accept -32768 to 32767, so a negative entry is valid only in those two
                // positions, while "-5" in an unsigned position throws.
                service_calib_data_710 = UInt16.Parse(s_calib_data_710);
                service_calib_data_711 = Int16.Parse(s_calib_data_711);
                service_calib_data_712 = Int16.Parse(s_calib_data_712);
                service_calib_data_713 = UInt16.Parse(s_calib_data_713);
                service_calib_data_714 = UInt16.Parse(s_calib_data_714);
                service_calib_data_715 = UInt16.Parse(s_calib_data_715);
                service_calib_data_716 = Int16.Parse(s_calib_data_716);
                service_calib_data_717 = Int16.Parse(s_calib_data_717);
                service_calib_data_718 = UInt16.Parse(s_calib_data_718);
                service_calib_data_719 = UInt16.Parse(s_calib_data_719);
                service_calib_data_720 = UInt16.Parse(s_calib_data_720);
                service_calib_data_721 = Int16.Parse(s_calib_data_721);
                service_calib_data_722 = Int16.Parse(s_calib_data_722);
                service_calib_data_723 = UInt16.Parse(s_calib_data_723);
                service_calib_data_724 = UInt16.Parse(s_calib_data_724);
                service_calib_data_725 = UInt16.Parse(s_calib_data_725);
                service_calib_data_726 = Int16.Parse(s_calib_data_726);
                service_calib_data_727 = Int16.Parse(s_calib_data_727);
                service_calib_data_728 = UInt16.Parse(s_calib_data_728);
                service_calib_data_729 = UInt16.Parse(s_calib_data_729);
                service_calib_data_730 = UInt16.Parse(s_calib_data_730);
                service_calib_data_731 = Int16.Parse(s_calib_data_731);
                service_calib_data_732 = Int16.Parse(s_calib_data_732);
                service_calib_data_733 = UInt16.Parse(s_calib_data_733);
                service_calib_data_734 = UInt16.Parse(s_calib_data_734);
                service_calib_data_735 = UInt16.Parse(s_calib_data_735);
                service_calib_data_736 = Int16.Parse(s_calib_data_736);
                service_calib_data_737 = Int16.Parse(s_calib_data_737);
                service_calib_data_738 = UInt16.Parse(s_calib_data_738);
                service_calib_data_739 = UInt16.Parse(s_calib_data_739);
                service_calib_data_740 = UInt16.Parse(s_calib_data_740);
                service_calib_data_741 = Int16.Parse(s_calib_data_741);
                service_calib_data_742 = Int16.Parse(s_calib_data_742);
                service_calib_data_743 = UInt16.Parse(s_calib_data_743);
                service_calib_data_744 = UInt16.Parse(s_calib_data_744);

                // Unlike the device-data loader, these boxes show the parsed number, so the file
                // text is normalised on display; for example " 0012" parses to 12 and the box
                // shows "12".
                textBox_calib_710.Text = service_calib_data_710.ToString();
                textBox_calib_711.Text = service_calib_data_711.ToString();
                textBox_calib_712.Text = service_calib_data_712.ToString();
                textBox_calib_713.Text = service_calib_data_713.ToString();
                textBox_calib_714.Text = service_calib_data_714.ToString();
                textBox_calib_715.Text = service_calib_data_715.ToString();
                textBox_calib_716.Text = service_calib_data_716.ToString();
                textBox_calib_717.Text = service_calib_data_717.ToString();
                textBox_calib_718.Text = service_calib_data_718.ToString();
                textBox_calib_719.Text = service_calib_data_719.ToString();
                textBox_calib_720.Text = service_calib_data_720.ToString();
                textBox_calib_721.Text = service_calib_data_721.ToString();
                textBox_calib_722.Text = service_calib_data_722.ToString();
                textBox_calib_723.Text = service_calib_data_723.ToString();
                textBox_calib_724.Text = service_calib_data_724.ToString();
                textBox_calib_725.Text = service_calib_data_725.ToString();
                textBox_calib_726.Text = service_calib_data_726.ToString();
                textBox_calib_727.Text = service_calib_data_727.ToString();
                textBox_calib_728.Text = service_calib_data_728.ToString();
                textBox_calib_729.Text = service_calib_data_729.ToString();
                textBox_calib_730.Text = service_calib_data_730.ToString();
                textBox_calib_731.Text = service_calib_data_731.ToString();
                textBox_calib_732.Text = service_calib_data_732.ToString();
                textBox_calib_733.Text = service_calib_data_733.ToString();
                textBox_calib_734.Text = service_calib_data_734.ToString();
                textBox_calib_735.Text = service_calib_data_735.ToString();
                textBox_calib_736.Text = service_calib_data_736.ToString();
                textBox_calib_737.Text = service_calib_data_737.ToString();
                textBox_calib_738.Text = service_calib_data_738.ToString();
                textBox_calib_739.Text = service_calib_data_739.ToString();
                textBox_calib_740.Text = service_calib_data_740.ToString();
                textBox_calib_741.Text = service_calib_data_741.ToString();
                textBox_calib_742.Text = service_calib_data_742.ToString();
                textBox_calib_743.Text = service_calib_data_743.ToString();
                textBox_calib_744.Text = service_calib_data_744.ToString();

                return true;
            }
            catch
            {
                // A single bad calibration key makes the whole load report false, though earlier
                // fields already hold their new values.
                System.Diagnostics.Debug.WriteLine("### Multi ### read_setting_from_calibration_data_ini() exception!");

                return false;
            }
        }

        /// <summary>
        /// Lets the user pick a device-data INI file, loads it with
        /// read_setting_from_device_data_ini, and remembers its full path in
        /// GlobalVar.SERVICE_SAVE_OPEN_PATH only if the load succeeded. Calibration files are not
        /// loaded here.
        /// </summary>
        private void button_data_open_Click(object sender, EventArgs e)
        {
            // Stays true if the dialog is cancelled, so no error message is shown in that case.
            bool isOpenCorrect = true;

            try
            {
                // The dialog opens in the folder of the last file that loaded correctly, or in the
                // public documents folder before any. The path is stored only on success, so a file that failed to load never becomes the next
                // starting point.
                openFileDialog_service.InitialDirectory = ("" == GlobalVar.SERVICE_SAVE_OPEN_PATH) ? GlobalVar.USER_PUBLIC_DOC : System.IO.Path.GetDirectoryName(GlobalVar.SERVICE_SAVE_OPEN_PATH);
                // Clearing the name means the dialog opens without a file preselected, even after
                // an earlier pick.
                openFileDialog_service.FileName = "";
                // Any result other than OK, such as Cancel, leaves the fields, the boxes and the
                // remembered path as they were.
                if (openFileDialog_service.ShowDialog() == DialogResult.OK)
                {
                    // On failure the form may already hold some new field values from the partial
                    // load, but the boxes still show the previous data.
                    isOpenCorrect = read_setting_from_device_data_ini(openFileDialog_service.FileName);
                    if (isOpenCorrect)
                        GlobalVar.SERVICE_SAVE_OPEN_PATH = openFileDialog_service.FileName;
                    else
                        MessageBox.Show(GlobalVar.language_service_can_not_open_file);
                }
            }
            catch
            {
                // Exceptions from the dialog itself or from building the initial folder path are
                // only logged, so the click fails without a message.
                System.Diagnostics.Debug.WriteLine("### Service ### button_data_open_Click() exception!");
            }
        }

        /// <summary>
        /// Sends the current service_* device values to the device at device_index and then closes
        /// the form. The order is: an optional enabling coil write, the class register, the text
        /// blocks, the ratings as 32-bit values, two more text blocks, six 16-bit settings, the MAC
        /// bytes, and finally three coil writes with pauses between them. Nothing here reads the
        /// text boxes, so uncommitted edits are not sent.
        /// </summary>
        private void button_data_upload_Click(object sender, EventArgs e)
        {
            ushort value_data_16 = 0;
            bool reply_success = true;

            // If the remote button's caption equals the remote-on label, the upload stops here
            // with a message and nothing is written to the device.
            if (GlobalVar.language_terminal_remote_on == button_remote.Text)
            {
                MessageBox.Show(GlobalVar.language_terminal_device_not_in_remote);
                return;
            }

            // The extra coil write happens only when service_config_mode is false; a failed reply
            // is logged, and the upload carries on either way.
            if (!service_config_mode)
            {
                value_data_16 = 7989;
                reply_success = GlobalVar.write_single_coil(device_index, value_data_16, 403);
                if (!reply_success)
                    System.Diagnostics.Debug.WriteLine("### Service ### MOD_ADDR_ENABLE_CONFIG reply error!");
            }

            // The device class is the first value written and goes alone into register 0.
            value_data_16 = service_device_class;
            reply_success = GlobalVar.write_single_register(device_index, value_data_16, 0);

            String s_value_data_s = service_device_type;
            // Each text field is written as a block of 20 registers. The starting offsets advance
            // by 20 (1, 21, 41, 61, 81, 101), so each block begins right where the previous one
            // ends.
            reply_success = GlobalVar.write_multiple_register_string(device_index, 1,
                                                                     s_value_data_s, 20);
            s_value_data_s = service_manufacturer;
            reply_success = GlobalVar.write_multiple_register_string(device_index, 21,
                                                                     s_value_data_s, 20);
            s_value_data_s = service_manufacturer_address;
            reply_success = GlobalVar.write_multiple_register_string(device_index, 41,
                                                                     s_value_data_s, 20);
            s_value_data_s = service_manufacturer_zip;
            reply_success = GlobalVar.write_multiple_register_string(device_index, 61,
                                                                     s_value_data_s, 20);
            s_value_data_s = service_manufacturer_phone;
            reply_success = GlobalVar.write_multiple_register_string(device_index, 81,
                                                                     s_value_data_s, 20);
            s_value_data_s = service_manufacturer_website;
            reply_success = GlobalVar.write_multiple_register_string(device_index, 101,
                                                                     s_value_data_s, 20);

            // Each float is converted to a 32-bit value and written at offsets 121 to 129 in steps
            // of 2, one pair of 16-bit registers per rating, continuing right after the last text
            // block.
            uint value_data_32 = GlobalVar.convert_float_to_uint32(service_nominal_voltage);
            reply_success = GlobalVar.write_multiple_register_data_uint32(device_index, value_data_32, 121);
            value_data_32 = GlobalVar.convert_float_to_uint32(service_nominal_current);
            reply_success = GlobalVar.write_multiple_register_data_uint32(device_index, value_data_32, 123);
            value_data_32 = GlobalVar.convert_float_to_uint32(service_nominal_power);
            reply_success = GlobalVar.write_multiple_register_data_uint32(device_index, value_data_32, 125);
            value_data_32 = GlobalVar.convert_float_to_uint32(service_nominal_resistance_max);
            reply_success = GlobalVar.write_multiple_register_data_uint32(device_index, value_data_32, 127);
            value_data_32 = GlobalVar.convert_float_to_uint32(service_nominal_resistance_min);
            reply_success = GlobalVar.write_multiple_register_data_uint32(device_index, value_data_32, 129);

            // Article and serial number follow the same 20-register layout at 131 and 151,
            // directly after the five ratings.
            s_value_data_s = service_article_number;
            reply_success = GlobalVar.write_multiple_register_string(device_index, 131,
                                                                     s_value_data_s, 20);
            s_value_data_s = service_serial_number;
            reply_success = GlobalVar.write_multiple_register_string(device_index, 151,
                                                                     s_value_data_s, 20);

            // The three filter values and the three adjust times are single 16-bit writes to fixed
            // offsets that are not adjacent to the blocks above.
            value_data_16 = service_DR_current_select_filter;
            reply_success = GlobalVar.write_single_register(device_index, value_data_16, 257);
            value_data_16 = service_DR_voltage_select_filter;
            reply_success = GlobalVar.write_single_register(device_index, value_data_16, 258);
            value_data_16 = service_DR_power_select_filter;
            reply_success = GlobalVar.write_single_register(device_index, value_data_16, 259);
            value_data_16 = service_OVP_adjust_time;
            reply_success = GlobalVar.write_single_register(device_index, value_data_16, 552);
            value_data_16 = service_OCP_adjust_time;
            reply_success = GlobalVar.write_single_register(device_index, value_data_16, 555);
            value_data_16 = service_OPP_adjust_time;
            reply_success = GlobalVar.write_single_register(device_index, value_data_16, 558);

            // Three registers of two bytes give a six-byte buffer, which
            // convert_mac_string_to_array fills from the MAC text before the array is written in
            // one call.
            int mac_count = 3;
            byte[] value_array = new byte[mac_count * 2];
            GlobalVar.convert_mac_string_to_array(service_mac_address, value_array);
            reply_success = GlobalVar.write_multiple_register_array(device_index, 10567, value_array, mac_count);

            // The closing coil writes are spaced by pauses of 500, 500 and 3000 passed to
            // sleep_with_doevent, with the longest pause before the final write; the same ON value
            // is used for all three coils.
            value_data_16 = 0xFF00; // ON
            GlobalVar.sleep_with_doevent(500, 50);
            reply_success = GlobalVar.write_single_coil(device_index, value_data_16, 413);
            GlobalVar.sleep_with_doevent(500, 50);
            reply_success = GlobalVar.write_single_coil(device_index, value_data_16, 423);
            GlobalVar.sleep_with_doevent(3000, 50);
            value_data_16 = 0xFF00; // ON
            reply_success = GlobalVar.write_single_coil(device_index, value_data_16, 410);

            // The form closes after the last write whatever the replies were, so the user gets no
            // message about individual write results.
            this.Close();
        }

        /// <summary>
        /// Filters characters typed into the device class box, allowing control keys, digits, '.'
        /// and ','.
        /// </summary>
        private void textBox_device_class_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled discards a character; for example 'a' is dropped, while Backspace
            // passes because it counts as a control character.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Pressing Enter commits the device class box through service_set_data_input in the same
        /// way as leaving the box does.
        /// </summary>
        private void textBox_device_class_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                // SuppressKeyPress stops the Enter key from also producing a KeyPress, so the
                // filter above and the box never receive it.
                e.SuppressKeyPress = true;
                service_set_data_input(ServiceDataInputType.DEVICE_CLASS);
            }
        }

        /// <summary>
        /// Leaving the box commits its text too, so a value typed and then left by Tab or mouse
        /// reaches the field without Enter.
        /// </summary>
        private void textBox_device_class_Leave(object sender, EventArgs e)
        {
            service_set_data_input(ServiceDataInputType.DEVICE_CLASS);
        }

        /// <summary>
        /// Stores one already-converted value into the service_* field chosen by type. Ratings take
        /// value_f, while class, filter and time settings take value_16, and the argument not
        /// matching the type is ignored. The caller must convert and range-check the input first,
        /// because no check is done here.
        /// </summary>
        private void service_data_set_one_parameter(ServiceDataInputType type, float value_f, ushort value_16, String value_string)
        {
            try
            {
                // Each case writes exactly one field; the text fields such as manufacturer or
                // serial number have no case here.
                switch (type)
                {
                    case ServiceDataInputType.DEVICE_CLASS:
                        service_device_class = value_16;
                        break;

                    case ServiceDataInputType.NOMINAL_V:
                        service_nominal_voltage = value_f;
                        break;

                    case ServiceDataInputType.NOMINAL_A:
                        service_nominal_current = value_f;
                        break;

                    case ServiceDataInputType.NOMINAL_W:
                        service_nominal_power = value_f;
                        break;

                    case ServiceDataInputType.NOMINAL_R_MAX:
                        service_nominal_resistance_max = value_f;
                        break;

                    case ServiceDataInputType.NOMINAL_R_MIN:
                        service_nominal_resistance_min = value_f;
                        break;

                    case ServiceDataInputType.DR_CSF:
                        service_DR_current_select_filter = value_16;
                        break;

                    case ServiceDataInputType.DR_VSF:
                        service_DR_voltage_select_filter = value_16;
                        break;

                    case ServiceDataInputType.DR_PSF:
                        service_DR_power_select_filter = value_16;
                        break;

                    case ServiceDataInputType.DR_OVP_ADJ_TIME:
                        service_OVP_adjust_time = value_16;
                        break;

                    case ServiceDataInputType.DR_OCP_ADJ_TIME:
                        service_OCP_adjust_time = value_16;
                        break;

                    case ServiceDataInputType.DR_OPP_ADJ_TIME:
                        service_OPP_adjust_time = value_16;
                        break;

                    // Any type not listed, including text-field types, only writes a debug line,
                    // and no field changes.
                    default:
                        System.Diagnostics.Debug.WriteLine("### Service ### service_data_set_one_parameter() type error");
                        break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Service ### service_data_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// Returns false when a proposed rating is above the device's own limit for that kind of
        /// output, and true otherwise. The limits are the device_nominal_* fields, not the
        /// service_* values being edited.
        /// </summary>
        private bool service_data_check_nominal(GlobalVar.Output_Type type, float this_nominal)
        {
            try
            {
                switch (type)
                {
                    case GlobalVar.Output_Type.Voltage:
                        // The test is strictly greater-than, so a value equal to the limit passes;
                        // for example, with a device limit of 60, a value of 60 returns true and
                        // 60.1 returns false.
                        if (this_nominal > device_nominal_voltage)
                        {
                            System.Diagnostics.Debug.WriteLine("### Service ### service_data_check_nominal() voltage error!");
                            return false;
                        }
                        break;

                    case GlobalVar.Output_Type.Current:
                        if (this_nominal > device_nominal_current)
                        {
                            System.Diagnostics.Debug.WriteLine("### Service ### service_data_check_nominal() current error!");
                            return false;
                        }
                        break;

                    case GlobalVar.Output_Type.Power:
                        if (this_nominal > device_nominal_power)
                        {
                            System.Diagnostics.Debug.WriteLine("### Service ### service_data_check_nominal() power error!");
                            return false;
                        }
                        break;

                    case GlobalVar.Output_Type.Resistance:
                        // Resistance is checked only against the maximum limit; no lower bound is
                        // checked here.
                        if (this_nominal > device_nominal_resistance_max)
                        {
                            System.Diagnostics.Debug.WriteLine("### Service ### service_data_check_nominal() resistance error!");
                            return false;
                        }
                        break;

                    // An unrecognised output type is logged but still falls through to the true
                    // return below.
                    default:
                        System.Diagnostics.Debug.WriteLine("### Service ### service_data_check_nominal() type error!");
                        break;
                }

                // Reached for every value within its limit and for the default case.
                return true;
            }
            catch
            {
                // On an exception the check fails closed and reports the value as not acceptable.
                System.Diagnostics.Debug.WriteLine("### Service ### service_data_check_nominal() exception!");
                return false;
            }
        }
    }
}
