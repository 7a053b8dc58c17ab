/*
 * Saves the calibration page's device data as an INI-style text file. The save button lets the
 * user pick a file, starting in the public documents folder or in the folder of the last saved
 * file. It then creates or empties that file and stores its path in
 * GlobalVar.calib_save_open_path. Finally it runs calibration_write_path_to_cmd_ini and then
 * calibration_write_device_data_to_ini, which writes one [Device_Data] section of Key=value lines
 * to that stored path. getEventString turns a numeric code in text form into an event level name,
 * and every method here catches its own exceptions and only logs them to debug output.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// UI calibration page
    /// </summary>
    public partial class Calibration : System.Windows.Forms.Form
    {
        /// <summary>
        /// Calibration write device data to device_data.ini
        /// </summary>
        private void calibration_write_device_data_to_ini()
        {
            // Written as the first line, so every Key=value line after it belongs to this single
            // section.
            const String SectionDeviceData = "[Device_Data]";

            // Any exception, whether from formatting or from file I/O, is swallowed and logged
            // here, so the caller gets no signal and the file may be left empty or partly written.
            try
            {
                // Each nominal value is passed as both the second and the third argument, so it is
                // formatted for its output type with digits chosen from its own size.
                string nominal_voltage_string = GlobalVar.get_string_with_right_digit_point( GlobalVar.Output_Type.Voltage,
                                                                                             this.calibration_nominal_voltage,
                                                                                             this.calibration_nominal_voltage );
                string nominal_current_string = GlobalVar.get_string_with_right_digit_point( GlobalVar.Output_Type.Current,
                                                                                             this.calibration_nominal_current,
                                                                                             this.calibration_nominal_current );
                string nominal_power_string = GlobalVar.get_string_with_right_digit_point( GlobalVar.Output_Type.Power,
                                                                                           this.calibration_nominal_power,
                                                                                           this.calibration_nominal_power );
                string nominal_resistance_max_string = GlobalVar.get_string_with_right_digit_point( GlobalVar.Output_Type.Resistance,
                                                                                                    this.calibration_nominal_resistance_max,
                                                                                                    this.calibration_nominal_resistance_max );
                // Unlike the four calls above, the second argument here is the maximum resistance
                // while the third is the minimum, so the minimum string is built with the maximum
                // as its reference value.
                string nominal_resistance_min_string = GlobalVar.get_string_with_right_digit_point( GlobalVar.Output_Type.Resistance,
                                                                                                    this.calibration_nominal_resistance_max,
                                                                                                    this.calibration_nominal_resistance_min );

                string Device_Class;
                string Device_type;
                string Manufacturer;
                string Manufacturer_Address;
                string Manufacturer_ZIP;
                string Manufacturer_Phone;
                string Manufacturer_Website;
                string Nominal_Voltage;
                string Nominal_Current;
                string Nominal_Power;
                string Resistance_Max;
                string Resistance_Min;
                string Article_Number;
                string Serial_Number;
                string User_Text;
                string DR_Current_Select_Filter;
                string DR_Voltage_Select_Filter;
                string DR_Power_Select_Filter;
                string Adjustable_OVP_Time;
                string Adjustable_OCP_Time;
                string Adjustable_OPP_Time;
                string MAC_Address;

                // Numeric fields go through ToString, while string fields are concatenated
                // directly, so a null string gives a line that ends right after the "=".
                Device_Class = "Device_Class=" + this.calibration_device_class.ToString();
                Device_type  = "Device_Type=" + this.calibration_device_type;
                Manufacturer = "Manufacturer=" + this.calibration_manufacturer;
                Manufacturer_Address = "Manufacturer_Address=" + this.calibration_manufacturer_address;
                Manufacturer_ZIP = "Manufacturer_ZIP=" + this.calibration_manufacturer_zip;
                Manufacturer_Phone = "Manufacturer_Phone=" + this.calibration_manufacturer_phone;
                Manufacturer_Website = "Manufacturer_Website=" + this.calibration_manufacturer_website;
                Nominal_Voltage = "Nominal_Voltage=" + nominal_voltage_string;
                Nominal_Current = "Nominal_Current=" + nominal_current_string;
                Nominal_Power = "Nominal_Power=" + nominal_power_string;
                Resistance_Max = "Resistance_Max=" + nominal_resistance_max_string;
                Resistance_Min = "Resistance_Min=" + nominal_resistance_min_string;
                Article_Number = "Article_Number=" + this.calibration_article_number;
                Serial_Number  = "Serial_Number="  + this.calibration_serial_number;
                User_Text      = "User_Text=" + this.calibration_user_text;
                DR_Current_Select_Filter = "DR_Current_Select_Filter=" + this.calibration_DR_current_select_filter.ToString();
                DR_Voltage_Select_Filter = "DR_Voltage_Select_Filter=" + this.calibration_DR_voltage_select_filter.ToString();
                DR_Power_Select_Filter = "DR_Power_Select_Filter=" + this.calibration_DR_power_select_filter.ToString();
                Adjustable_OVP_Time = "Adjustable_OVP_Time=" + this.calibration_OVP_adjust_time.ToString();
                Adjustable_OCP_Time = "Adjustable_OCP_Time=" + this.calibration_OCP_adjust_time.ToString();
                Adjustable_OPP_Time = "Adjustable_OPP_Time=" + this.calibration_OPP_adjust_time.ToString();
                // The key written is LAN_MAC_Address, not the variable name, and any code that
                // reads the file back must use that key.
                MAC_Address = "LAN_MAC_Address=" + this.calibration_mac_address;

                // Only the five formatted nominal lines have their decimal separator normalized.
                // Replace works on the whole Key=value line, so the key text must not contain the
                // wrong separator, or it would be changed too.
                Nominal_Voltage = Nominal_Voltage.Replace( GlobalVar.config_wrong_decimal_point,
                                                           GlobalVar.config_right_decimal_point );
                Nominal_Current = Nominal_Current.Replace( GlobalVar.config_wrong_decimal_point,
                                                           GlobalVar.config_right_decimal_point );
                Nominal_Power   = Nominal_Power.Replace( GlobalVar.config_wrong_decimal_point,
                                                         GlobalVar.config_right_decimal_point );
                Resistance_Max  = Resistance_Max.Replace( GlobalVar.config_wrong_decimal_point,
                                                          GlobalVar.config_right_decimal_point );
                Resistance_Min  = Resistance_Min.Replace( GlobalVar.config_wrong_decimal_point,
                                                          GlobalVar.config_right_decimal_point );

                // StreamWriter opens the stored path without append and so overwrites any earlier
                // content; an empty path throws and ends in the catch below.
                using (TextWriter tw = new StreamWriter(GlobalVar.calib_save_open_path))
                {
                    tw.WriteLine(SectionDeviceData);
                    tw.WriteLine(Device_Class);
                    tw.WriteLine(Device_type);
                    tw.WriteLine(Manufacturer);
                    tw.WriteLine(Manufacturer_Address);
                    tw.WriteLine(Manufacturer_ZIP);
                    tw.WriteLine(Manufacturer_Phone);
                    tw.WriteLine(Manufacturer_Website);
                    tw.WriteLine(Nominal_Voltage);
                    tw.WriteLine(Nominal_Current);
                    tw.WriteLine(Nominal_Power);
                    tw.WriteLine(Resistance_Max);
                    tw.WriteLine(Resistance_Min);
                    tw.WriteLine(Article_Number);
                    tw.WriteLine(Serial_Number);
                    tw.WriteLine(User_Text);
                    tw.WriteLine(DR_Current_Select_Filter);
                    tw.WriteLine(DR_Voltage_Select_Filter);
                    tw.WriteLine(DR_Power_Select_Filter);
                    tw.WriteLine(Adjustable_OVP_Time);
                    tw.WriteLine(Adjustable_OCP_Time);
                    tw.WriteLine(Adjustable_OPP_Time);
                    tw.WriteLine(MAC_Address);
                    // The trailing empty line closes the section; the lines above keep a fixed
                    // order, which anyone reading the file line by line would rely on.
                    tw.WriteLine("");
                    tw.Close();
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### write_calibration_data_to_ini() exception!");
            }
        }


        /// <summary>
        /// Device Data page -> Button Save device data file
        /// </summary>
        private void button_data_save_Click(Object sender, EventArgs e)
        {
            try
            {
                // An empty stored path means no file has been saved or opened yet, so the dialog
                // falls back to the public documents folder; otherwise it opens in the folder of
                // the last file.
                if ("" == GlobalVar.calib_save_open_path)
                {
                    this.saveFileDialog_calibration_ini.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    this.saveFileDialog_calibration_ini.FileName = this.calibration_file_name_device_data;
                }
                else
                {
                    this.saveFileDialog_calibration_ini.InitialDirectory = Path.GetDirectoryName(GlobalVar.calib_save_open_path);
                    this.saveFileDialog_calibration_ini.FileName = this.calibration_file_name_device_data;
                }

                // If the user cancels, nothing is created and the stored path stays unchanged.
                if (this.saveFileDialog_calibration_ini.ShowDialog() == DialogResult.OK)
                {
                    Stream save_stream;
                    // OpenFile creates the chosen file, and the stream is closed at once because
                    // this method writes nothing through it.
                    if ((save_stream = this.saveFileDialog_calibration_ini.OpenFile()) != null)
                    {
                        save_stream.Close();
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("### Calibration ### Creaet save file error!");
                    }
                    // File.Create empties the file again and Dispose releases the handle at once,
                    // so the StreamWriter in the device-data writer can open the same file without
                    // a sharing conflict.
                    File.Create(this.saveFileDialog_calibration_ini.FileName).Dispose();      // need close file again to enable the following method to write inside the file
                    // The path must be stored before the two calls below, because the device-data
                    // writer takes its target from GlobalVar.calib_save_open_path.
                    GlobalVar.calib_save_open_path = this.saveFileDialog_calibration_ini.FileName;

                    calibration_write_path_to_cmd_ini();
                    calibration_write_device_data_to_ini();
                }

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### button_data_save_Click() exception!");
            }
        }


        /// <summary>
        /// Parses the text as an unsigned 16-bit integer, where NumberStyles.Integer allows
        /// surrounding whitespace and a sign, and maps 0 to 3 to a level name. For example, "2"
        /// gives "Warning" and " 3 " gives "Alarm".
        /// </summary>
        private String getEventString(string text)
        {
            try
            {
                switch (UInt16.Parse(text, System.Globalization.NumberStyles.Integer))
                {
                    case 0:
                        {
                            return "None";
                        }
                    case 1:
                        {
                            return "Signal";
                        }
                    case 2:
                        {
                            return "Warning";
                        }
                    case 3:
                        {
                            return "Alarm";
                        }
                    // Any parsed value above 3, for example "7", gives "None", just like 0.
                    default:
                        {
                            return "None";
                        }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### getEventString() exception!");
                // Text that cannot be parsed, such as "abc", null, or a value out of range like
                // "70000", gives an empty string and not "None", so callers can tell bad input
                // from the None level.
                return "";
            }
        }
    }
}
