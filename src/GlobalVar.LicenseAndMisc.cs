/*
 * Static helpers on the shared GlobalVar state for licensing, device register access, calibration
 * files, value formatting and input checks. Licensing runs in two steps:
 * read_license_key_from_file loads three stored keys into static fields, and is_license_valid
 * checks those fields with SoftActivate and records the enabled features, customer info, expiry
 * text or failure reason. Device helpers send raw commands through mDeviceInfo or
 * write_single_coil, and several return false or 0 on a bad reply instead of throwing. In demo
 * mode, several helpers skip device traffic or file output and return early. The other helpers are
 * small stand-alone conversions, checks and message boxes for the UI.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using SoftActivate.Licensing;
using ClosedXML.Excel;
using ICSharpCode.SharpZipLib.Zip;

namespace Easy_Power
{
    partial class GlobalVar
    {
        /// <summary>
        /// Loads the product key, hardware ID and activation key from the LICENSE section of
        /// license.ini into the validated_* fields, which is_license_valid reads afterwards.
        /// Returns true only when all three are non-empty.
        /// </summary>
        public static bool read_license_key_from_file()
        {
            string license_path_name = USER_PUBLIC_DOC + "\\license\\license.ini";
            try
            {
                // A missing file clears all three fields, so a later is_license_valid call fails
                // at its own empty-field check rather than using keys left from an earlier read.
                if (!File.Exists(license_path_name))
                {
                    Debug.WriteLine("### Global ### License file does not exist!");
                    validated_productKey = "";
                    validated_hardwareId = "";
                    validated_activationKey = "";

                    return false;
                }

                INIHelper ini = new INIHelper(license_path_name);

                validated_productKey = ini.Read("LICENSE", LICENSE_PRODUCT_KEY);
                validated_hardwareId = ini.Read("LICENSE", LICENSE_HW_ID);
                validated_activationKey = ini.Read("LICENSE", LICENSE_ACTIVATION_KEY);


                // The fields keep whatever was read even when this returns false, so a partly
                // filled file still leaves its non-empty keys in the statics.
                if("" == validated_productKey || "" == validated_hardwareId || "" == validated_activationKey)
                {
                    Debug.WriteLine("### Global ### Read empty string from the license file!");
                    return false;
                }
                return true;
            }
            catch
            {
                // Any INI read error is reported only as false; fields assigned before the
                // exception keep their new values.
                Debug.WriteLine("### Global ### read_license_key_from_file() exception!");
                return false;
            }
        }
        //======================================================================================
        public static bool is_license_valid()
        {
            // Expects read_license_key_from_file to have filled the validated_* fields first. On
            // success it also sets license_enabled_features, license_customer_info and
            // licenseExpirationDate; on an activation failure it sets lic_invalid and
            // lic_invalid_info.
            try
            {
                // Checked first so that the signature and activation checks below never run on an
                // empty key.
                if (validated_productKey == "" || validated_hardwareId == "" || validated_activationKey == "")
                {
                    Debug.WriteLine("### Global ### License keys include empty string!");
                    return false;
                }

                // The template has to match the layout the keys were generated with: seven groups
                // of five characters joined by "-", a 32-bit feature integer at bit 0 and a 14-bit
                // date at bit 32 of the data area.
                LicenseTemplate licenseTemplate = new LicenseTemplate();
                licenseTemplate.NumberOfGroups = 7;
                licenseTemplate.CharactersPerGroup = 5;
                licenseTemplate.Encoding = LicenseKeyEncoding.Base32X;
                licenseTemplate.GroupSeparator = "-";
                licenseTemplate.DataSize = PROFILE_OFFSET_POWER_ON;
                licenseTemplate.SignatureSize = 129;
                licenseTemplate.ValidationDataSize = VALIDATION_DATA_SIZE;
                licenseTemplate.SetPublicKeyCertificate(PUBLIC_KEY);
                licenseTemplate.AddDataField(ENABLED_FEATURES, LicenseKeyFieldType.Integer, 32, 0); // feature for enable
                licenseTemplate.AddDataField(EXPIRED_DATE, LicenseKeyFieldType.Date14, 14, 32); // Expired date
                licenseTemplate.AddValidationField(VALIDATION_FIELD, LicenseKeyFieldType.String, VALIDATION_DATA_SIZE, 0); // customer info

                KeyValidator keyValidator = new KeyValidator(licenseTemplate);
                keyValidator.SetKey(validated_productKey);
                keyValidator.SetValidationData(VALIDATION_FIELD, VALIDATION_CONTENT);
                // The signature check covers only the product key and validation data. Hardware
                // binding and expiry are checked later by LicensingClient.
                if (keyValidator.IsKeyValid())
                {
                    // Feature bits are stored before the hardware and expiry checks, so they stay
                    // set even if one of those checks later returns false.
                    license_enabled_features = keyValidator.QueryIntKeyData(ENABLED_FEATURES);
                }
                else
                {
                    Debug.WriteLine("### Global ### License key is not valid!");
                    return false;
                }

                // Customer info
                byte[] customerInfo = keyValidator.QueryValidationData(null);
                // The customer info bytes are decoded with the system default text encoding. The
                // same byte array is then passed unchanged to LicensingClient.
                license_customer_info = System.Text.Encoding.Default.GetString(customerInfo);

                // Check if it is valid for this hardware
                LicensingClient licensingClient = new LicensingClient(licenseTemplate, validated_productKey, customerInfo, validated_hardwareId, validated_activationKey);
                // Expiry is judged against the local machine clock, which is why the
                // clock-manipulation check follows a successful result.
                licensingClient.TimeValidationMethod = TIME_VALIDATION_METHOD.USE_LOCAL_TIME;
                if (!licensingClient.IsLicenseValid())
                {
                    string license_validation_failed_reason;
                    // Each known status records a License_Invalid_Type and a localized reason for
                    // the UI. The default branch sets only the reason text and leaves lic_invalid
                    // at its previous value.
                    switch (licensingClient.LicenseStatus)
                    {
                        case LICENSE_STATUS.InvalidActivationKey:
                            lic_invalid = License_Invalid_Type.Lic_Invalid_Activation_Key;
                            license_validation_failed_reason = language_lic_invalid_activation_key;
                            break;
                        case LICENSE_STATUS.InvalidHardwareId:
                            lic_invalid = License_Invalid_Type.Lic_Invalid_Hardware_Id;
                            license_validation_failed_reason = language_lic_invalid_hardware_id;
                            break;
                        case LICENSE_STATUS.Expired:
                            DateTime expired_date = licensingClient.LicenseExpirationDate;
                            lic_invalid = License_Invalid_Type.Lic_Invalid_Expiration;
                            // The expiry date is written as month/day/year with no zero padding,
                            // appended directly after the localized prefix.
                            license_validation_failed_reason = language_lic_invalid_expired + expired_date.Month
                                                              + "/" + expired_date.Day
                                                               + "/" + expired_date.Year;
                            break;
                        case LICENSE_STATUS.Invalid:
                            lic_invalid = License_Invalid_Type.Lic_Invalid;
                            license_validation_failed_reason = "Invalid for unknown reason.";
                            break;
                        default:
                            license_validation_failed_reason = "Unknown license status: " + licensingClient.LicenseStatus.ToString();
                            break;
                    }
                    lic_invalid_info = license_validation_failed_reason;
                    Debug.WriteLine("### Global ### Activation validation failed. Reason: " + license_validation_failed_reason);
                    return false;
                }

                // Stored before the clock check, so the expiry text is set even when the clock
                // check below makes the method return false.
                licenseExpirationDate = licensingClient.LicenseExpirationDate.ToString("MM/dd/yyyy");

                // To check if user's machine date changed for license expiration
                if (KeyHelper.DetectClockManipulation(licensingClient.LicenseExpirationDate))
                {
                    Debug.WriteLine("### Global ### LICENSE CLOCK MANIPULATION DETECTED!");
                    return false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### is_license_valid() exception!");
                return false;
            }
        }
        //==========================================================================================
        public static float rounding_to_decimal_point(float original_input, int decimal_number) // splitting number, 2016/06/29
        {
            // Rounds to one, two or three decimals. At or above a threshold, the value is first
            // lowered by half a unit, so it is in effect rounded down. Example with 2 decimals and
            // 1.236: above the threshold 1.236 - 0.005 = 1.231 gives 1.23; below it, 1.236 gives
            // 1.24.
            float current_value = original_input;
            float return_value = 0;
            float spilt_number = 0.005f;
            float decimal_point_multiply = 100;
            // The threshold is compared with the value already scaled by 10, 100 or 1000, not with
            // the raw input.
            float bigger_than_3before_undefine = EN_50530_RAMP_TIME_MAX;
            float after_multiply_value = 0;

            // Each case pairs half of one unit in the last kept decimal with the matching power of
            // ten. Other counts fall back to the one-decimal pair, but Math.Round still receives
            // the original decimal_number.
            switch (decimal_number)
            {
                case 1:
                    spilt_number = 0.05f;
                    decimal_point_multiply = 10;
                    break;
                case 2:
                    spilt_number = 0.005f;
                    decimal_point_multiply = 100;
                    break;
                case 3:
                    spilt_number = 0.0005f;
                    decimal_point_multiply = 1000;

                    break;
                default:
                    Debug.WriteLine("### Global ### rounding_to_decimal_point() case error!");
                    spilt_number = 0.05f;
                    decimal_point_multiply = 10;
                    break;
            }

            after_multiply_value = (current_value * decimal_point_multiply);
            // Example with 1 decimal and input 12.3: the scaled value is 123, and that is what
            // gets compared with the threshold.
            if (after_multiply_value >= bigger_than_3before_undefine)
                return_value = (float)Math.Round(current_value - spilt_number, decimal_number);
            else
                return_value = (float)Math.Round(current_value, decimal_number);

            return return_value;
        }
        //==========================================================================================
        public static uint get_pi_config_variant_value(int parameter_index, ushort variant_id) // 1, 2016/06/13, PI SPPS/PFC
        {
            // Looks up the PI_Config_Setting entry whose PI_Config_VariantId parses to variant_id
            // and returns field parameter_index of its ';'-separated list. Returns 0 when nothing
            // matches or on any parse or index error.
            try
            {
                uint return_value = 0;
                ushort variant_id_16 = 0;
                string parameter_string = "";

                for (int i = 0; i < PI_Config_VariantId.Length; i++)
                {
                    // IDs that do not parse as ushort are skipped, and the first matching row wins
                    // because of the break.
                    if (ushort.TryParse(PI_Config_VariantId[i], out variant_id_16))
                    {
                        if (variant_id_16 == variant_id)
                        {
                            parameter_string = PI_Config_Setting[i];
                            string[] parameter_string_split = parameter_string.Split(';');
                            // Fields 1 and 5 are read as decimal and every other field as
                            // hexadecimal. Example: for "x;12;1F", index 1 gives 12 and index 2
                            // gives 0x1F = 31.
                            if(1 == parameter_index || 5 == parameter_index)
                                return_value = Convert.ToUInt32(parameter_string_split[parameter_index], 10); // decimal
                            else
                                return_value = Convert.ToUInt32(parameter_string_split[parameter_index], 16); // Hex

                            break;
                        }
                    }
                }
                // The log line prints the same value twice, in decimal and in hex.
                Debug.WriteLine("### Global ### PI config: index = {0}, read value = {1} - 0x{1:X}", parameter_index, return_value);

                return return_value;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_pi_config_variant_value() exception!");

                return 0;
            }
        }
        //=======================================================================================
        public static bool set_config_mode(int device_index, bool on)
        {
            // Writes 7989 to coil address 403 to turn config mode on and 0 to turn it off. Returns
            // whatever write_single_coil reports.
            bool bool_result = false;
            ushort u16_write_value = 0;
            if (on)
                u16_write_value = 7989;
            else
                u16_write_value = 0;

            bool_result = write_single_coil(device_index, u16_write_value, 403);
            if (!bool_result)
                Debug.WriteLine("### Global ### set_config_mode() reply error!");

            return bool_result;
        }
        //==========================================================================================
        public static string calibration_get_daily_backup_file_name(int device_index)
        {
            // Returned unchanged if any device lookup throws, so callers always get a usable file
            // name.
            string file_name = "daily_backup.cal";
            try
            {
                string user_text = mDeviceInfo.getUserText(device_index);
                if (user_text.Length > 15)
                    user_text = user_text.Substring(0, 14);
                string serial_number = mDeviceInfo.getSerialNumber(device_index);
                string model_name = mDeviceInfo.getModelName(device_index);
                string date_string = "";

                DateTime nowDate = DateTime.Now;
                date_string = string.Format("{0:yyyyMMdd}", nowDate);

                // Example: model "A 1", serial "42" and today's date give "A 1_42_<yyyyMMdd>.cal",
                // and the next step makes it "A1_42_<yyyyMMdd>.cal".
                file_name = model_name + "_" + serial_number + "_" + date_string + ".cal";

                // AF2-128 BUG_#1-2, fixed wrong file name due to editing device user text in calibration dialog
                file_name = file_name.Replace(" ", "");

                return file_name;
            }
            catch
            {
                Debug.WriteLine("### Global ### calibration_get_daily_backup_file_name() exception!");
                return file_name;
            }
        }
        //==========================================================================================
        public static string calibration_get_golden_default_file_name(int device_index)
        {
            // Fallback name used if a device lookup throws.
            string file_name = "golden_default.cal";
            try
            {
                string user_text = mDeviceInfo.getUserText(device_index);
                if (user_text.Length > 15)
                    user_text = user_text.Substring(0, 14);
                string serial_number = mDeviceInfo.getSerialNumber(device_index);
                string model_name = mDeviceInfo.getModelName(device_index);

                // Unlike the daily backup name there is no date here, so every save for the same
                // model and serial number targets the same file.
                file_name = model_name + "_" + serial_number + "_golden_default.cal"; // kept standard file_name

                // AF2-128 BUG_#1-2, fixed wrong file name due to editing device user text in calibration dialog
                file_name = file_name.Replace(" ", "");

                return file_name;
            }
            catch
            {
                Debug.WriteLine("### Global ### calibration_get_golden_default_file_name() exception!");
                return file_name;
            }
        }
        //==========================================================================================
        public static void calibration_create_cal_file_from_ini(string ini_filename)
        {
            // Turns a calibration .ini into a password-protected zip renamed to .cal in the same
            // folder, and deletes the .ini. Example: C:\cal\x.ini ends as C:\cal\x.cal. In demo
            // mode nothing is written.
            try
            {
                if (boolDemoMode)
                    return;

                // Compress ini file into zip file first //////// Start ////////
                string data_name = Path.GetDirectoryName(ini_filename);
                string name = Path.GetFileName(ini_filename);
                string zip_name = name.Replace(".ini", ".zip");
                // A scratch ZipOutput folder next to the .ini holds exactly one file, because
                // compressDirectoryWithPassword zips every top-level file in the folder it is
                // given.
                string directory_path = data_name + "\\ZipOutput";
                string Ini_Path_InZip = directory_path + "\\" + name;
                string zip_Path = directory_path + "\\" + zip_name;
                string zip_Path_OutPut = data_name + "\\" + zip_name;
                string cal_name = name.Replace(".ini", ".cal");
                string cal_Path_OutPut = data_name + "\\" + cal_name;

                // Removes scratch data and outputs left by an earlier run, because File.Copy
                // without overwrite and FileInfo.MoveTo both throw when the target exists.
                if (Directory.Exists(directory_path)) Directory.Delete(directory_path, true);
                if (File.Exists(Ini_Path_InZip)) File.Delete(Ini_Path_InZip);
                if (File.Exists(zip_Path_OutPut)) File.Delete(zip_Path_OutPut);
                if (File.Exists(cal_Path_OutPut)) File.Delete(cal_Path_OutPut);

                Directory.CreateDirectory(directory_path);
                File.Copy(ini_filename, Ini_Path_InZip);

                // If compression fails, its own catch deletes the zip, the File.Copy below then
                // throws, and the outer catch returns with the original .ini still in place.
                compressDirectoryWithPassword(directory_path, zip_Path); // must do after copying the original ini file into the new directory

                File.Copy(zip_Path, zip_Path_OutPut, true);
                // The source .ini is deleted only after the zip has been copied out, so an
                // exception before this point keeps the plain file.
                System.IO.File.Delete(ini_filename);
                System.IO.File.Delete(zip_Path);
                System.IO.File.Delete(Ini_Path_InZip);
                // A non-recursive delete works here only because both files inside were deleted
                // just before.
                System.IO.Directory.Delete(directory_path);

                FileInfo file = new FileInfo(zip_Path_OutPut);
                file.MoveTo(cal_Path_OutPut); // if to folder and the same file already exists, then this method will throw an IOException exception

                //Compress ini file into zip file first /////// End ////////
            }
            catch
            {
                Debug.WriteLine("### Global ### calibration_create_cal_file_from_ini() exception!");
            }
        }
        //==========================================================================================
        public static void compressDirectoryWithPassword(string DirectoryPath, string OutputFilePath)
        {
            // Zips every top-level file of DirectoryPath into OutputFilePath, each entry named by
            // file name alone, using the UNZIP_PSWD password and the highest compression level.
            // Subdirectories are not included.
            int CompressionLevel = 9;
            string password = UNZIP_PSWD;
            try
            {
                string[] filenames = Directory.GetFiles(DirectoryPath);

                using (ZipOutputStream OutputStream = new ZipOutputStream(File.Create(OutputFilePath)))
                {
                    // Setting Password on the SharpZipLib stream makes it encrypt each entry
                    // written after this point.
                    OutputStream.Password = password;
                    OutputStream.SetLevel(CompressionLevel); // 0: store only to 9: means best compression
                    // The buffer size is only the read chunk size; files of any length are copied
                    // in a loop.
                    byte[] buffer = new byte[FG_TABLE_REG_TOTAL_SIZE];
                    foreach (string file in filenames)
                    {
                        ZipEntry entry = new ZipEntry(Path.GetFileName(file));
                        entry.DateTime = DateTime.Now;
                        OutputStream.PutNextEntry(entry);

                        using (FileStream fs = File.OpenRead(file))
                        {
                            int sourceBytes;
                            do
                            {
                                // The loop stops once Read returns 0. That final pass writes zero
                                // bytes, which adds nothing to the entry.
                                sourceBytes = fs.Read(buffer, 0, buffer.Length);
                                OutputStream.Write(buffer, 0, sourceBytes);
                            } while (sourceBytes > 0);
                        }
                    }
                    OutputStream.Finish();
                    OutputStream.Close();
                }
            }
            catch
            {
                Debug.WriteLine("### Global ### compressDirectoryWithPassword() exception!");
                // A partly written archive is removed, so callers can check File.Exists for
                // success.
                if (File.Exists(OutputFilePath)) File.Delete(OutputFilePath);
            }
        }
        //==========================================================================================
        public static bool fg_din_en_50530_check_simulation_upload_size_cycle(int size, int cycle)
        {
            // Checks a simulation upload of size points repeated cycle times, showing a message
            // box and returning false when it is rejected.
            try
            {
                // Zero cycles are rejected before the product check, because 0 * size would always
                // pass it.
                if (0 == cycle)
                {
                    MessageBox.Show(language_fg_please_enter_non_zero_cycles);
                    return false; 
                }
                // Example: 1000 points x 100 cycles = 100000 passes, while 1000 x 101 = 101000 is
                // rejected.
                if ((size * cycle) > 100000) // 1000 * 100
                {
                    string string_main =  language_general_index + " * " + language_general_cycles;
                    string strint_error = language_general_error_value_out_of_range + Environment.NewLine
                                          + string_main + " <= 100000";
                    MessageBox.Show(strint_error);
                    return false;
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_din_en_50530_check_simulation_upload_size_cycle() exception!");
                return false;
            }
        }
        //======================================================================================
        public static int calculate_hour_from_sec(int total_sec)
        {
            // Integer division drops the remainder. Example: 3725 s gives 1 hour.
            int return_value = total_sec / 60 / 60;
            return return_value;
        }
        //======================================================================================
        public static int calculate_minute_from_sec(int total_sec)
        {
            // Whole minutes left after removing hours. Example: 3725 s gives 62 min, and 62 % 60 =
            // 2.
            int return_value = (total_sec / 60) % 60;
            return return_value;
        }
        //======================================================================================
        public static int calculate_second_from_sec(int total_sec)
        {
            // Seconds left after whole minutes. Example: 3725 s gives 5.
            int return_value = total_sec % 60;
            return return_value;
        }
        //======================================================================================
        public static int calculate_minute_from_minute(int total_minute)
        {
            // Example: 135 min gives 15 remaining minutes.
            int return_value = total_minute % 60;
            return return_value;
        }
        //======================================================================================
        public static int calculate_hour_from_minute(int total_minute)
        {
            // Example: 135 min gives 2 hours, with the remainder dropped.
            int return_value = total_minute / 60;
            return return_value;
        }
        //======================================================================================
        public static bool set_pv_day_trend_mode_to_write(int device_index)
        {
            // Three coil writes in a fixed order: the trend-clear coil 12007 on, then mode coil
            // 12006 off (read), then 12006 on (write). Each is followed by a pause. The first
            // failed write stops the sequence and later coils are not sent.
            try
            {
                // 0xFF00 is the Modbus single-coil ON value and 0x0000 is OFF.
                ushort u16_write_value = 0xFF00;
                bool bool_result = write_single_coil(device_index, u16_write_value, 12007);
                if (!bool_result)
                {
                    Debug.WriteLine("### Global ### MOD_ADDR_PV_DAY_TREND_CLEAR reply error!");
                    return false;
                }
                Thread.Sleep(20);

                u16_write_value = 0x0000;
                bool_result = write_single_coil(device_index, u16_write_value, 12006);
                if (!bool_result)
                {
                    Debug.WriteLine("### Global ### MOD_ADDR_PV_DAY_TREND_MODE: READ reply error!");
                    return false;
                }
                // Mode 12006 is set to read before write, so the write request is always seen as a
                // change from off to on.
                Thread.Sleep(20);

                u16_write_value = 0xFF00;
                bool_result = write_single_coil(device_index, u16_write_value, 12006);
                if (!bool_result)
                {
                    Debug.WriteLine("### Global ### MOD_ADDR_PV_DAY_TREND_MODE: WRITE reply error!");
                    return false;
                }
                // The longer pause at the end gives the device time to change mode before the
                // caller sends trend data.
                Thread.Sleep(500);
                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### set_pv_day_trend_mode_to_write() exception!");
                return false;
            }
        }
        //=====================================================================================
        public static bool set_pv_day_trend_mode_to_read(int device_index)
        {
            try
            {
                // Only the mode coil is switched off here; the clear coil 12007 is not touched.
                ushort u16_write_value = 0x0000;
                bool bool_result = write_single_coil(device_index, u16_write_value, 12006);
                if (!bool_result)
                {
                    Debug.WriteLine("### Global ### MOD_ADDR_PV_DAY_TREND_MODE: READ reply error!");
                    return false;
                }
                Thread.Sleep(500);
                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### set_pv_day_trend_mode_to_read() exception!");
                return false;
            }
        }
        //=====================================================================================
        public static string lic_get_feature_name(int feature_id)
        {
            // Maps one feature flag value to its localized name. The input must be a single flag:
            // 1, 2, 4 and 16 are known, and combined masks or other bits such as 8 give "Unknown".
            try
            {
                string result_string = "";
                switch (feature_id)
                {
                    case 1:
                        result_string = language_general_multi_control;
                        break;
                    case 2:
                        result_string = language_general_function_gen;
                        break;
                    case 4:
                        result_string = language_general_graph;
                        break;
                    case 16:
                        result_string = language_general_calibration;
                        break;
                    default:
                        result_string = "Unknown";
                        break;
                }

                return result_string;
            }
            catch
            {
                Debug.WriteLine("### Global ### lic_get_feature_name() exception!");
                return "";
            }
        }
        //==========================================================================================
        public static bool fg_en50530_check_umpp_impp_for_graph(FgEn50530Parameters fg_en50530_struct)
        {
            try
            {
                // A zero Umpp or Impp is refused with a message box before graph drawing. The
                // floats are compared exactly with 0.
                if (0 == fg_en50530_struct.input_umpp || 0 == fg_en50530_struct.input_impp)
                {
                    MessageBox.Show(language_fg_error_parameter);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_en50530_check_umpp_impp_for_graph() exception!");
                return false;
            }
        }
        //==========================================================================================
        public static bool settings_check_port_number(int  port_number) // 2016/07/21
        {
            // Rejects the two reserved ports and anything above 65535, showing the reason in a
            // message box.
            string error_string = "";
            try
            {
                // Port 502	is	RESERVED:			port	502	used	by	PSB	TCP/IP
                // Port 537 is  the Command port for DDL data Base program
                if(RESERVED_PORT_502 == port_number || RESERVED_PORT_537 == port_number)
                {
                    error_string = language_settings_port_num_error + RESERVED_PORT_502.ToString() +
                                                                  ", " + RESERVED_PORT_537.ToString();
                    MessageBox.Show(error_string);
                    return false;
                }
                else if(port_number > 65535)
                {
                    // The upper limit is 65535, the largest TCP port number.
                    error_string = language_settings_port_greater_than_max_error + " " + 65535.ToString();
                    MessageBox.Show(error_string);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                Debug.WriteLine("### Global ### settings_check_port_number() exception!");
                return false;
            }
        }
        //==========================================================================================
        public static ushort read_holding_reg_uint16(string command_string, int device_index)
        {
            // Sends a raw command string, converted to bytes by ArabicNumStrToHexValue, and
            // decodes one 16-bit register from the reply. A failed read returns 0, which callers
            // cannot tell apart from a register that holds 0.
            byte[] read_Data_Buff = null;
            byte[] reply_Data_Buff = null;
            ushort return_value = 0;
            try
            {
                read_Data_Buff = ArabicNumStrToHexValue(command_string); // Get command
                reply_Data_Buff = mDeviceInfo.sendMOBUSCommand(device_index, read_Data_Buff);
                // A null reply or a second byte above 16 counts as an error reply, and
                // get_ushort_value is not called.
                if (reply_Data_Buff == null || reply_Data_Buff[1] > 16)
                {
                    Debug.WriteLine("### Global ### read_holding_reg_uint16() reply error! " + command_string);
                }
                else
                {
                    return_value = get_ushort_value(reply_Data_Buff);
                }
            }
            catch
            {
                Debug.WriteLine("### Global ### read_holding_reg_uint16() exception!");
            }
            return return_value;
        }
        //==========================================================================================
        public static bool read_coil_reg_uint16(string command_string, int device_index)
        {
            // Same request path as read_holding_reg_uint16, but the reply is read as a coil state.
            // It returns false on a null or error reply, or when the reply is too short to index.
            byte[] read_Data_Buff = null;
            byte[] reply_Data_Buff = null;
            bool return_value = false;
            try
            {
                read_Data_Buff = ArabicNumStrToHexValue(command_string); // Get command
                reply_Data_Buff = mDeviceInfo.sendMOBUSCommand(device_index, read_Data_Buff);
                if (reply_Data_Buff == null || reply_Data_Buff[1] > 16)
                {
                    Debug.WriteLine("### Global ### read_holding_reg_uint16() reply error! " + command_string);
                }
                else
                {
                    // Only byte 3 equal to 255 means set; any other value reads as off.
                    if (255 == reply_Data_Buff[3])
                        return_value = true;
                    else
                        return_value = false;
                }
            }
            catch
            {
                Debug.WriteLine("### Global ### read_holding_reg_uint16() exception!");
            }
            return return_value;
        }
        //==========================================================================================
        public static void demo_mode_set_preset_value(int type, float f_value, int device_index)
        {
            // Stores a preset or protection value in the demo device model instead of sending it.
            // Two type codes share each source setter (for example 0 and 7 for voltage), while 9,
            // 11, 13, 17 and 18 go to the sink setters.
            try
            {
                switch (type) // set preset value
                {
                    // VSet, ISet, PSet for all ranges must be OK. (Input error not accepted!).
                    case 0:
                    case 7:
                        mDeviceInfo.setPresetVoltageDemo(device_index, f_value);
                        break;
                    case 1:
                    case 8:
                        mDeviceInfo.setPresetCurrentDemo(device_index, f_value);
                        break;
                    case 2:
                    case 10:
                        mDeviceInfo.setPresetPowerDemo(device_index, f_value);
                        break;
                    case 3:
                    case 12:
                        mDeviceInfo.setPresetResistanceDemo(device_index, f_value);
                        break;
                    case 9:
                        mDeviceInfo.setPresetCurrentSinkDemo(device_index, f_value);
                        break;
                    case 11:
                        mDeviceInfo.setPresetPowerSinkDemo(device_index, f_value);
                        break;
                    case 13:
                        mDeviceInfo.setPresetResistanceSinkDemo(device_index, f_value);
                        break;
                    case 4:
                    case 14:
                        mDeviceInfo.setOvpDemo(device_index, f_value);
                        break;
                    case 5:
                    case 15:
                        mDeviceInfo.setOcpDemo(device_index, f_value);
                        break;
                    case 17:
                        mDeviceInfo.setOcpSinkDemo(device_index, f_value);
                        break;
                    case 6:
                    case 16:
                        mDeviceInfo.setOppDemo(device_index, f_value);
                        break;
                    case 18:
                        mDeviceInfo.setOppSinkDemo(device_index, f_value);
                        break;
                    // An unknown type is only logged, so nothing is stored.
                    default:
                        Debug.WriteLine("### Global ### demo_mode_set_preset_value(PSB) type error");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Global ### demo_mode_set_preset_value() exception!");
            }
        }
        //===========================================================================================
        public static bool KE_ver_greater_than_set_version(int set_ver, int device_index)
        {
            // Compares the device's KE firmware version, with "V" and "." removed and read as an
            // integer, against set_ver. Example: "V1.05" becomes "105", which passes for set_ver
            // 105 but not 106.
            try
            {
                // In demo mode no version is queried, so every version gate passes.
                if (boolDemoMode)
                    return true; // not sent so. always valid in demo mode
                string ke_ver = mDeviceInfo.getFWVersion_KE(device_index); // V1.05_P09_B09 -> 105
                ke_ver = ke_ver.Replace("V", "");
                ke_ver = ke_ver.Replace(".", "");
                int ke_ver_num = 0;
                try
                {
                    // Parsing needs the whole remaining text to be digits. Any other text makes
                    // the method return false, so the feature is treated as unsupported.
                    ke_ver_num = Convert.ToInt32(ke_ver);
                }
                catch
                {
                    Debug.WriteLine("### Global ### ke_ver_num Convert exception!");
                    return false;
                }

                if (ke_ver_num >= set_ver)
                {
                    return true;
                }

                return false;
            }
            catch
            {
                Debug.WriteLine("### Global ### KE_ver_greater_than_set_version() exception!");
                return false;
            }
        }
        //==========================================================================================
        public static bool fg_is_it_on_off_function(int fg_feature_type, int fg_bat_test_mode) // 2016/10/04
        {
            // Types 7, 8, 9 and 14 always count as on/off functions. Type 10 counts only in
            // battery test modes 0, 2 and 3, and every other type returns false.
            if (7 == fg_feature_type)
                return true;
            else if (8 == fg_feature_type)
                return true;
            else if (9 == fg_feature_type)
                return true;
            else if (14 == fg_feature_type)
                return true;
            else if(10 == fg_feature_type)
            {
                if (0 == fg_bat_test_mode)
                    return true;
                else if (2 == fg_bat_test_mode)
                    return true;
                else if (3 == fg_bat_test_mode)
                    return true;
                else
                    return false;
            }
            return false;
        }
        //=============================================================================================
        public static int fg_auto_get_correct_test_index(int fg_auto_mode, int fg_auto_test)
        {
            try
            {
                // Unknown modes fall through with this initial value, so the test number is
                // returned unchanged.
                int int_return_value = fg_auto_test;
                int int_current_test = fg_auto_test;

                // Test numbers form three bands: 0-5, 6-20 and 21 and up. Each mode keeps only its
                // own band and rebases it to 0, and numbers outside that band become 0. Example:
                // mode 1 with test 8 gives 2, and mode 2 with test 23 gives 2.
                switch (fg_auto_mode)
                {
                    case 0:
                        // In mode 0, tests 0-5 are kept as they are.
                        if (int_current_test >= 21)
                            int_return_value = 0;
                        else if (int_current_test >= 6)
                            int_return_value = 0;
                        else
                            int_return_value = fg_auto_test;
                        break;
                    case 1:
                        if (int_current_test >= 21)
                            int_return_value = 0; // Outside of battery test range, 2016/07/27
                        else if (int_current_test >= 6)
                            int_return_value = int_current_test - 6;
                        else
                            int_return_value = 0; // Both test, 2016/07/27
                        break;
                    case 2:
                        if (int_current_test >= 21)
                            int_return_value = int_current_test - 21;
                        else if (int_current_test >= 6)
                            int_return_value = 0;
                        else
                            int_return_value = 0; // Both test, 2016/07/27
                        break;
                    default:
                        Debug.WriteLine("### Global ### fg_auto_get_correct_test_index() fg_auto_mode error!");
                        break;
                }

                return int_return_value;
            }
            catch
            {
                Debug.WriteLine("### Global ### fg_auto_get_correct_test_index() exception!");
                return 0;
            }
        }
        //==========================================================================================
        public static float float_truncate(float value, int digits)
        {
            try
            {
                // Cuts the value toward zero at the given number of decimals rather than rounding.
                // Example: 3.14159 with 2 digits gives 314.159, then 314, then 3.14; -1.239 gives
                // -1.23.
                double mult = Math.Pow(10.0, digits);
                double result = Math.Truncate(mult * value) / mult;
                return (float)result;
            }
            catch
            {
                Debug.WriteLine("### Global ### float_truncate() exception!");
                return value;
            }
        }
        //=====================================================================================
        public static string get_string_with_right_digit_point_truncated(
               GlobalVar.Output_Type enSel, float flNom, float flValue)
        {
            // Resistance_Actual, Delta_Power and Resistance_Battery take their decimal count from
            // the value itself. Every other type takes it from the nominal value, so readings of
            // one output show the same number of decimals.
            int int_decimal_point = 0;
            try
            {
                if (GlobalVar.Output_Type.Resistance_Actual == enSel)
                    int_decimal_point = get_decimal_point(enSel, flValue);
                else if (GlobalVar.Output_Type.Delta_Power == enSel)
                    int_decimal_point = get_decimal_point(enSel, flValue);
                else if (GlobalVar.Output_Type.Resistance_Battery == enSel)
                    int_decimal_point = get_decimal_point(enSel, flValue);
                else
                    int_decimal_point = get_decimal_point(enSel, flNom);

                float headerResult = float_truncate(flValue, int_decimal_point); // The above digit value must be truncated
                // float.ToString uses the current culture, so the separator is then swapped from
                // config_wrong_decimal_point to config_right_decimal_point.
                string show_result = headerResult.ToString();
                show_result = show_result.Replace(config_wrong_decimal_point, config_right_decimal_point); // output string
                
                return show_result;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_string_with_right_digit_point_truncated() exception!");
                return "";
            }
        }
        //==========================================================================================
        public static void show_sequence_file_error_message(int file_check_result, int device_index, string file_name)
        {
            try
            {
                // Codes 1, 2, 3 and 7 show a message box, and 4 opens the detailed error dialog
                // for the device. 5 is accepted silently, and any other code, 0 and 6 included, is
                // only logged.
                switch (file_check_result)
                {
                    case 1:
                        MessageBox.Show(language_seq_select_no_file);
                        break;
                    case 2:
                        MessageBox.Show(language_seq_psb_wrong_file);
                        break;
                    case 3:
                        MessageBox.Show(language_general_file_format_not_correct);
                        break;
                    case 4:
                        // The dialog is modal and is disposed after it closes, so each call builds
                        // a new one with the device's current error list.
                        Seq_File_Error frm_Seq_File_Error = new Seq_File_Error();
                        frm_Seq_File_Error.listError = mDeviceInfo.get_sequence_file_error_list(device_index);
                        frm_Seq_File_Error.error_file_name = file_name;
                        frm_Seq_File_Error.ShowDialog();
                        frm_Seq_File_Error.Dispose();
                        break;
                    case 5:
                        break;
                    case 7:
                        MessageBox.Show(language_seq_close_seq_file_before_option);
                        break;
                    default:
                        Debug.WriteLine("### Global ### show_sequence_file_error_message() result error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Global ### show_sequence_file_error_message() exception!");
            }
        }
        //==========================================================================================
        public static bool get_remote_on(int device_index)
        {
            // Tells whether the device is under remote control through its own connection. In demo
            // mode the stored remote flag is returned; otherwise the access-mode text must match
            // the USB remote text for connect type 1, or the Ethernet remote text for type 2.
            try
            {
                if (boolDemoMode)
                    return mDeviceInfo.getRemoteMode(device_index);

                bool btrue = false;
                int index = mDeviceInfo.getAccessMode(device_index);
                string mode_txt = get_access_string(index);

                if (mDeviceInfo.getConnectType(device_index) == 1)
                {
                    if (language_general_rem_usb == mode_txt)
                        btrue = true;
                }
                else if (mDeviceInfo.getConnectType(device_index) == 2)
                {
                    if (language_general_rem_eth == mode_txt)
                        btrue = true;
                }

                // Any other connect type reports false.
                return btrue;
            }
            catch
            {
                Debug.WriteLine("### Global ### terminal_check_if_show_cmd_input_button() exception!");
                return false;
            }
        }
        //==========================================================================================
        public static bool convert_device_info_excel_to_ini()
        {
            // Builds deviceclass_convert.ini from the first sheet of
            // deviceclass_support_table.xlsx and fills the static ClassId, ClassInfo and
            // Support_Device_Name arrays as it goes. Returns false when the workbook is missing,
            // open elsewhere or unreadable.
            try
            {
                string device_info_excel = USER_PUBLIC_DOC + "\\device_info\\deviceclass_support_table.xlsx";
                if (!System.IO.File.Exists(device_info_excel))
                {
                    Debug.WriteLine("### Global ### Device info excel file does not exist!");
                    return false;
                }

                FileInfo device_info_excel_info = new FileInfo(device_info_excel);
                // A workbook open in another program is reported to the user, so ClosedXML never
                // tries to read a locked file.
                if (IsFileLocked(device_info_excel_info))
                {
                    MessageBox.Show("Please close device info excel file!");
                    return false;
                }

                XLWorkbook wb = new XLWorkbook(device_info_excel);
                IXLWorksheet ws = wb.Worksheet(1);
                IXLRow row = ws.Row(4);
                IXLCell cell = row.Cell(2);
                string cell_value_string = cell.GetValue<string>();
                // Cell A2 holds the version text written to the [VERSION] section.
                row = ws.Row(2); // version string
                cell = row.Cell(1);
                string cell_version_string = cell.GetValue<string>();

                int line_total_num = PSB10000_CLASS_ID;
                int ini_line_total_num = line_total_num;
                ClassId = new string[line_total_num];
                ClassInfo = new string[line_total_num];

                string class_info_tmp = "";
                int class_id_index = 0;

                // Class rows are fixed at sheet rows 4 to 69. When GENERATE_APS_INI is set, rows
                // with an empty column 4 are skipped and the count of lines to write shrinks by
                // one. class_id_index advances only for kept rows, so the written entries stay
                // contiguous.
                for (int row_num = 4; row_num <= 69; row_num++)
                {
                    row = ws.Row(row_num);
                    class_info_tmp = "";
                    if (GENERATE_APS_INI)
                    {
                        cell = row.Cell(4);
                        cell_value_string = cell.GetValue<string>();
                        if ("" == cell_value_string)
                        {
                            Debug.WriteLine("### Global ### Ignore row {0}, APS does not support this.", row_num);
                            ini_line_total_num--;
                            continue;
                        }
                    }
                    // Column 1 is the class ID. Columns 2 and 3 are joined with ';', and columns 5
                    // to 41 with ':'. Example: A=10, B=Name, C=X, E=1, F=0 gives
                    // "10=Name;X;1:0:..." in the ini.
                    for (int col_num = 1; col_num <= 41; col_num++)
                    {
                        // Column # 4 is empty in excel
                        if (4 == col_num)
                            continue;

                        cell = row.Cell(col_num);
                        cell_value_string = cell.GetValue<string>();
                        if (1 == col_num) // class id column
                        {
                            ClassId[class_id_index] = cell_value_string;
                        }
                        else if (col_num <= 3)
                        {
                            // When GENERATE_APS_INI is set, the column 4 text takes the place of
                            // column 2.
                            if (GENERATE_APS_INI)
                            {
                                if (2 == col_num)
                                {
                                    cell = row.Cell(4); // 4 is enough.
                                    cell_value_string = cell.GetValue<string>();
                                }
                            }
                            class_info_tmp = class_info_tmp + cell_value_string + ";";
                        }
                        else
                        {
                            class_info_tmp = class_info_tmp + cell_value_string + ":"; // support device for EL or PSB
                        }
                    }
                    // Removes the ':' left after the last column. This needs at least one appended
                    // value, which columns 2 to 41 always supply.
                    class_info_tmp = class_info_tmp.Remove(class_info_tmp.Length - 1); // remove last separator character.
                    ClassInfo[class_id_index] = class_info_tmp;
                    class_id_index++;
                }

                int support_device_name_total_num = PROFILE_OFFSET_OCD_LOAD_EVENT;
                Support_Device_Name = new string[support_device_name_total_num];
                int support_device_name_index = 0;
                string cell_value_temp = cell.GetValue<string>();
                // Device names come from column A, starting at row 73 and ending at
                // SUPPORT_NAME_ROW_END_NUM, one array slot per row.
                for (int row_num = 73; row_num <= SUPPORT_NAME_ROW_END_NUM; row_num++)
                {
                    row = ws.Row(row_num);
                    cell = row.Cell(1);
                    cell_value_temp = cell.GetValue<string>();

                    Support_Device_Name[support_device_name_index] = cell_value_temp;
                    support_device_name_index++;
                }

                // Write ini file
                string output_ini_name = USER_PUBLIC_DOC + "\\device_info\\deviceclass_convert.ini";
                using (TextWriter tw = new StreamWriter(output_ini_name))
                {
                    tw.WriteLine("[VERSION]");
                    tw.WriteLine(cell_version_string);
                    tw.WriteLine("");
                    tw.WriteLine("[CLASSES]");
                    // Only the first ini_line_total_num entries are written, matching the rows
                    // kept above.
                    for (int i = 0; i < ini_line_total_num; i++)
                        tw.WriteLine(ClassId[i] + "=" + ClassInfo[i]);
                    tw.WriteLine("");
                    // The [NAMES] section, with each device name set to 1, is written only when
                    // GENERATE_APS_INI is off.
                    if (!GENERATE_APS_INI)
                    {
                        tw.WriteLine("[NAMES]");
                        for (int i = 0; i < support_device_name_total_num; i++)
                            tw.WriteLine(Support_Device_Name[i] + "=1");
                        tw.WriteLine("");
                    }
                    tw.Close();
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Global ### convert_device_info_excel_to_ini() exception!");
                return false;
            }
        }
        //=======================================================================
        public static UInt32 SetBitTo1(UInt32 value, int position)
        {
            // Returns value with the bit at position set. Example: value 5 (101b), position 1,
            // gives 7 (111b). For int shifts C# uses only the low five bits of the count, so
            // position 32 acts like 0.
            int result = (int)value | (1 << position);
            value = (UInt32)result;
            return (UInt32)result;
        }
        //=======================================================================
        public static UInt32 SetBitTo0(UInt32 value, int position)
        {
            // Returns value with the bit at position cleared. Example: value 7, position 1, gives
            // 5.
            return value & ~((UInt32)1 << position);
        }
        //=======================================================================
        public static bool IsBitSetTo1(UInt32 value, int position)
        {
            // Example: value 5 has bit 0 set and bit 1 clear.
            return ((int)value & (1 << position)) != 0;
        }
        //=======================================================================
        public static bool IsBitSetTo0(UInt32 value, int position)
        {
            // The exact opposite of IsBitSetTo1, so it has the same shift-count rule.
            return !IsBitSetTo1(value, position);
        }
        //=======================================================================
        public static bool check_master_init_ready(int device_index) // 2016/11/23
        {
            // Polls the master/slave init status up to 50 times with sleep_with_doevent(100, 50)
            // between polls. Returns true as soon as the register reads 65535, and false once the
            // polls run out. In demo mode it returns true at once.
            try
            {
                int loop_cnt = 0;
                ushort u16_init_ready = 0;
                if (boolDemoMode)
                    return true;
                do
                {
                    byte[] reply_Data_Buff = null;
                    reply_Data_Buff = mDeviceInfo.sendMOBUSCommand(device_index, GET_MASTER_SLAVE_INIT_STATUS);
                    // An error reply keeps the value from the previous poll and does not stop the
                    // loop.
                    if (reply_Data_Buff == null || reply_Data_Buff[1] > 16)
                    {
                        Debug.WriteLine("### Global ### MS init cmd error reply!");
                    }
                    else
                        u16_init_ready = get_ushort_value(reply_Data_Buff);
                    if (65535 == u16_init_ready)
                        return true;
                    sleep_with_doevent(100, 50);
                    loop_cnt++;
                } while (loop_cnt < 50);
                Debug.WriteLine("### Global ### -------> MS init NG");
                return false;
            }
            catch
            {
                Debug.WriteLine("### Global ### check_master_init_ready() exception!");
                return false;
            }
        }
        //=====================================================================================
        public static bool script_destinations_contain_usertext(string destinations, string usertext) // 2018/04/16
        {
            try
            {
                // Destinations are '&'-separated and compared exactly and case-sensitively.
                // Example: "A&B" matches "B", but "A & B" does not, because the spaces stay in
                // each part.
                string[] split_destinations = destinations.Split('&');
                foreach (string single_dest in split_destinations)
                {
                    if (usertext == single_dest)
                        return true;
                }
                return false;
            }
            catch
            {
                Debug.WriteLine("### Global ### script_destinations_contain_usertext() exception!");
                return false;
            }
        }
        //======================================================================================
        public static string get_device_information(int device_index)
        {
            try
            {
                // Builds "model, port, user text". The port is the COM port for connect type 1 and
                // the searched IP address for any other type.
                string device_model = mDeviceInfo.getDeviceName(device_index);
                string connect_port = "";
                if (mDeviceInfo.getConnectType(device_index) == 1)
                {
                    connect_port = mDeviceInfo.getCOMPort(device_index);
                }
                else
                {
                    connect_port = mDeviceInfo.getIpAddrSearch(device_index);
                }
                string user_text = mDeviceInfo.getUserText(device_index);
                string dest = device_model + ", " + connect_port + ", " + user_text;
                return dest;
            }
            catch
            {
                Debug.WriteLine("### Global ### get_device_information() exception!");
                return "";
            }
        }
        //===================================================================================
        public static string get_log_time_stamp_format_example(int log_time_stamp_format)
        {
            // Returns sample text for a time-stamp format to show in settings. Formats 0, 2 and 3
            // use the current clock, formats 1 and 4 use fixed samples, and unknown formats give
            // an empty string.
            try
            {
                string return_string = "";
                switch(log_time_stamp_format)
                {
                    case 0:
                        return_string = get_date() + " " + get_time();
                        break;
                    case 1:
                        return_string = "01:02:03.456"; // 01:02:03.456
                        break;
                    case 2:
                        return_string = get_time_second();
                        break;
                    case 3:
                        return_string = get_time();
                        break;
                    case 4:
                        return_string = "123.4"; //123.4 s
                        break;
                    default:
                        Debug.WriteLine("### Global ### get_log_time_stamp_format_example() result error!");
                        break;
                }
                return return_string;
            }
            catch
            {
                return "";
            }
        }
        //===================================================================================
        public static string get_log_time_stamp(int log_time_stamp_format, TimeSpan ts)
        {
            // Formats 0, 2 and 3 use the wall clock and ignore ts. Formats 1 and 4 show elapsed
            // time from ts. Unknown formats return an empty string.
            try
            {
                string return_string = "";
                switch (log_time_stamp_format)
                {
                    case 0:
                        return_string = get_date() + " " + get_time();
                        break;
                    case 1:
                        // TimeSpan.Hours holds only the hours part, 0 to 23, so runs longer than a
                        // day wrap. Example: 1 h 2 min 3.456 s gives "01:02:03.456".
                        return_string = string.Format("{0:00}:{1:00}:{2:00}.{3:000}",
                                            ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds); // 01:02:03.456
                        break;
                    case 2:
                        return_string = get_time_second();
                        break;
                    case 3:
                        return_string = get_time();
                        break;
                    case 4:
                        // Total elapsed seconds with one decimal and a trailing space. Example:
                        // 3723.456 s gives "3723.5 ".
                        return_string = string.Format("{0:0.0} ", ts.TotalSeconds); //123.4 s
                        break;
                    default:
                        Debug.WriteLine("### Global ### get_log_time_stamp() result error!");
                        break;
                }
                return return_string;
            }
            catch
            {
                return "";
            }
        }
        //=========================================================================
    } // End of GlobalVar
} // End of EASY POWER
