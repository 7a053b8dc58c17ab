using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Service : Form
    {
        #region Device data page: save

        /// <summary>
        /// Device Data page -> button Save: writes the device data shown to an ini file the user
        /// picks (by default &lt;serial&gt;_device_data.ini), in the form read_setting_from_device_data_ini
        /// reads, and remembers its path.
        /// </summary>
        private void button_data_save_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog starts in the public documents folder the first time, later in the
                // folder of the last file.
                if ("" == GlobalVar.SERVICE_SAVE_OPEN_PATH)
                    saveFileDialog_service.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                else
                    saveFileDialog_service.InitialDirectory = Path.GetDirectoryName(GlobalVar.SERVICE_SAVE_OPEN_PATH);
                saveFileDialog_service.FileName = service_file_name_device_data;

                if (saveFileDialog_service.ShowDialog() == DialogResult.OK)
                {
                    // The file is emptied first, so the ini writes start from an empty file.
                    File.Create(saveFileDialog_service.FileName).Dispose();
                    GlobalVar.SERVICE_SAVE_OPEN_PATH = saveFileDialog_service.FileName;

                    write_service_path_to_cmd_ini();
                    write_service_device_data_to_ini();
                }
            }
            catch
            {
                Debug.WriteLine("### Service ### button_data_save_Click() exception!");
            }
        }

        /// <summary>
        /// Remembers the last saved or opened service file in cmd.ini [SERVICE] SAVE_OPEN_PATH.
        /// </summary>
        private void write_service_path_to_cmd_ini()
        {
            try
            {
                INIHelper mCmdINI = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
                mCmdINI.Write("SERVICE", "SAVE_OPEN_PATH", GlobalVar.SERVICE_SAVE_OPEN_PATH);
            }
            catch
            {
                Debug.WriteLine("### Service ### write_service_path_to_cmd_ini() exception!");
            }
        }

        /// <summary>
        /// Writes the device data fields to the file at GlobalVar.SERVICE_SAVE_OPEN_PATH, section and
        /// keys as read_setting_from_device_data_ini reads them; the numbers as the page shows them.
        /// </summary>
        private void write_service_device_data_to_ini()
        {
            try
            {
                INIHelper ini = new INIHelper(GlobalVar.SERVICE_SAVE_OPEN_PATH);
                string section = GlobalVar.SERVICE_SEC_DEVICE_DATA;

                ini.Write(section, GlobalVar.SERVICE_KEY_DEVICE_CLASS, service_device_class.ToString());
                ini.Write(section, GlobalVar.SERVICE_KEY_DEVICE_TYPE, service_device_type);
                ini.Write(section, GlobalVar.SERVICE_KEY_MANUFACTURER, service_manufacturer);
                ini.Write(section, GlobalVar.SERVICE_KEY_MANUFACTURER_ADDR, service_manufacturer_address);
                ini.Write(section, GlobalVar.SERVICE_KEY_MANUFACTURER_ZIP, service_manufacturer_zip);
                ini.Write(section, GlobalVar.SERVICE_KEY_MANUFACTURER_PHONE, service_manufacturer_phone);
                ini.Write(section, GlobalVar.SERVICE_KEY_MANUFACTURER_WEBSITE, service_manufacturer_website);
                ini.Write(section, GlobalVar.SERVICE_KEY_NOMINAL_VOLTAGE, GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, service_nominal_voltage, service_nominal_voltage));
                ini.Write(section, GlobalVar.SERVICE_KEY_NOMINAL_CURRENT, GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, service_nominal_current, service_nominal_current));
                ini.Write(section, GlobalVar.SERVICE_KEY_NOMINAL_POWER, GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, service_nominal_power, service_nominal_power));
                ini.Write(section, GlobalVar.SERVICE_KEY_RESISTANCE_MAX, GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, service_nominal_resistance_max, service_nominal_resistance_max));
                ini.Write(section, GlobalVar.SERVICE_KEY_RESISTANCE_MIN, GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, service_nominal_resistance_max, service_nominal_resistance_min));
                ini.Write(section, GlobalVar.SERVICE_KEY_ARTICLE_NUM, service_article_number);
                ini.Write(section, GlobalVar.SERVICE_KEY_SERIAL_NUM, service_serial_number);
                ini.Write(section, GlobalVar.SERVICE_KEY_DR_CSF, service_DR_current_select_filter.ToString());
                ini.Write(section, GlobalVar.SERVICE_KEY_DR_VSF, service_DR_voltage_select_filter.ToString());
                ini.Write(section, GlobalVar.SERVICE_KEY_DR_PSF, service_DR_power_select_filter.ToString());
                ini.Write(section, GlobalVar.SERVICE_KEY_ADJUST_OVP, service_OVP_adjust_time.ToString());
                ini.Write(section, GlobalVar.SERVICE_KEY_ADJUST_OCP, service_OCP_adjust_time.ToString());
                ini.Write(section, GlobalVar.SERVICE_KEY_ADJUST_OPP, service_OPP_adjust_time.ToString());
                ini.Write(section, GlobalVar.SERVICE_KEY_LAN_MAC, service_mac_address);
            }
            catch
            {
                Debug.WriteLine("### Service ### write_service_device_data_to_ini() exception!");
            }
        }

        #endregion

        #region Calibration data page: download, save

        /// <summary>
        /// Writes the 35 calibration values to the file at GlobalVar.SERVICE_SAVE_OPEN_PATH, five
        /// keys in each of seven sections, as read_setting_from_calibration_data_ini reads them.
        /// </summary>
        private void write_service_calibration_data_to_ini()
        {
            string[] sections = new string[] {
                GlobalVar.SERVICE_SEC_CURRENT_MONITOR,
                GlobalVar.SERVICE_SEC_VOLTAGE_MONITOR,
                GlobalVar.SERVICE_SEC_VOLTAGE_MONITOR_SE,
                GlobalVar.SERVICE_SEC_CURRENT_SELECT,
                GlobalVar.SERVICE_SEC_VOLTAGE_SELECT,
                GlobalVar.SERVICE_SEC_VOLTAGE_SELECT_SE,
                GlobalVar.SERVICE_SEC_POWER_SELECT };
            string[] keys = new string[] {
                GlobalVar.SERVICE_KEY_CALIB_DATA_710, GlobalVar.SERVICE_KEY_CALIB_DATA_711, GlobalVar.SERVICE_KEY_CALIB_DATA_712, GlobalVar.SERVICE_KEY_CALIB_DATA_713, GlobalVar.SERVICE_KEY_CALIB_DATA_714,
                GlobalVar.SERVICE_KEY_CALIB_DATA_715, GlobalVar.SERVICE_KEY_CALIB_DATA_716, GlobalVar.SERVICE_KEY_CALIB_DATA_717, GlobalVar.SERVICE_KEY_CALIB_DATA_718, GlobalVar.SERVICE_KEY_CALIB_DATA_719,
                GlobalVar.SERVICE_KEY_CALIB_DATA_720, GlobalVar.SERVICE_KEY_CALIB_DATA_721, GlobalVar.SERVICE_KEY_CALIB_DATA_722, GlobalVar.SERVICE_KEY_CALIB_DATA_723, GlobalVar.SERVICE_KEY_CALIB_DATA_724,
                GlobalVar.SERVICE_KEY_CALIB_DATA_725, GlobalVar.SERVICE_KEY_CALIB_DATA_726, GlobalVar.SERVICE_KEY_CALIB_DATA_727, GlobalVar.SERVICE_KEY_CALIB_DATA_728, GlobalVar.SERVICE_KEY_CALIB_DATA_729,
                GlobalVar.SERVICE_KEY_CALIB_DATA_730, GlobalVar.SERVICE_KEY_CALIB_DATA_731, GlobalVar.SERVICE_KEY_CALIB_DATA_732, GlobalVar.SERVICE_KEY_CALIB_DATA_733, GlobalVar.SERVICE_KEY_CALIB_DATA_734,
                GlobalVar.SERVICE_KEY_CALIB_DATA_735, GlobalVar.SERVICE_KEY_CALIB_DATA_736, GlobalVar.SERVICE_KEY_CALIB_DATA_737, GlobalVar.SERVICE_KEY_CALIB_DATA_738, GlobalVar.SERVICE_KEY_CALIB_DATA_739,
                GlobalVar.SERVICE_KEY_CALIB_DATA_740, GlobalVar.SERVICE_KEY_CALIB_DATA_741, GlobalVar.SERVICE_KEY_CALIB_DATA_742, GlobalVar.SERVICE_KEY_CALIB_DATA_743, GlobalVar.SERVICE_KEY_CALIB_DATA_744 };

            try
            {
                INIHelper ini = new INIHelper(GlobalVar.SERVICE_SAVE_OPEN_PATH);

                // register order 710..744, as the upload sends them
                service_put_current_calibration_data_to_list();
                for (int loop = 0; loop < 35; loop++)
                    ini.Write(sections[loop / 5], keys[loop], calib_data_current[loop].ToString());
            }
            catch
            {
                Debug.WriteLine("### Service ### write_service_calibration_data_to_ini() exception!");
            }
        }

        /// <summary>
        /// Reads the 35 calibration values (registers 710..744) from the device. Each goes through
        /// its box's own input check, signed or unsigned as GlobalVar.calib_data_type_uint16 says,
        /// the same choice the upload makes.
        /// </summary>
        private void button_calibration_data_download_Click(object sender, EventArgs e)
        {
            TextBox[] boxes = new TextBox[] {
                textBox_calib_710, textBox_calib_711, textBox_calib_712, textBox_calib_713, textBox_calib_714,
                textBox_calib_715, textBox_calib_716, textBox_calib_717, textBox_calib_718, textBox_calib_719,
                textBox_calib_720, textBox_calib_721, textBox_calib_722, textBox_calib_723, textBox_calib_724,
                textBox_calib_725, textBox_calib_726, textBox_calib_727, textBox_calib_728, textBox_calib_729,
                textBox_calib_730, textBox_calib_731, textBox_calib_732, textBox_calib_733, textBox_calib_734,
                textBox_calib_735, textBox_calib_736, textBox_calib_737, textBox_calib_738, textBox_calib_739,
                textBox_calib_740, textBox_calib_741, textBox_calib_742, textBox_calib_743, textBox_calib_744 };

            try
            {
                byte[] reply = service_read_holding_registers(710, 35);
                if (reply == null)
                {
                    MessageBox.Show(GlobalVar.language_calib_error_can_not_read_data);
                    return;
                }

                for (int loop = 0; loop < 35; loop++)
                {
                    UInt16 u16_data = (UInt16)((reply[3 + 2 * loop] << 8) | reply[4 + 2 * loop]);
                    if (GlobalVar.calib_data_type_uint16[loop])
                        boxes[loop].Text = u16_data.ToString();
                    else
                        boxes[loop].Text = ((Int16)u16_data).ToString();
                    service_set_calibration_data_input((ServiceCalibDataInputType)loop);
                }
            }
            catch
            {
                Debug.WriteLine("### Service ### button_calibration_data_download_Click() exception!");
            }
        }

        /// <summary>
        /// Reads reg_num holding registers from start_addr; null without a full, good reply.
        /// </summary>
        private byte[] service_read_holding_registers(UInt16 start_addr, UInt16 reg_num)
        {
            byte[] cmd = new byte[16];
            int length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 3, start_addr, reg_num, cmd);
            byte[] cmd_pass = new byte[length];
            Array.Copy(cmd, 0, cmd_pass, 0, length);

            byte[] reply = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, cmd_pass);
            if (reply == null || reply[1] > 16 || reply.Length < 3 + 2 * reg_num)
            {
                Debug.WriteLine("### Service ### service_read_holding_registers({0}) reply error!", start_addr);
                return null;
            }
            return reply;
        }

        #endregion

        #region Calibration page: download

        /// <summary>
        /// Calibration page -> button Download: reads back the calibration step (register 708) and the
        /// range check (698: 16725 checks, 0 does not) that service_start_calibration writes, and
        /// shows them in their combo boxes.
        /// </summary>
        private void button_calibration_download_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] reply = service_read_holding_registers(708, 1);
                if (reply != null)
                {
                    UInt16 calib_index = GlobalVar.get_ushort_value(reply);
                    if (calib_index < comboBox_calibration_index.Items.Count)
                        comboBox_calibration_index.SelectedIndex = calib_index;
                }

                reply = service_read_holding_registers(698, 1);
                if (reply != null)
                    comboBox_disable_range_checking.SelectedIndex = (16725 == GlobalVar.get_ushort_value(reply)) ? 1 : 0;
            }
            catch
            {
                Debug.WriteLine("### Service ### button_calibration_download_Click() exception!");
            }
        }

        #endregion
    }
}
