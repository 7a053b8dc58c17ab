/*
 * Loads PS2000 calibration values from an INI file into form fields and the device info store,
 * copies stored calibration values into the form's text boxes, and writes the form's identity,
 * rating and setting fields to a connected device. The PS2000 reader first compares the file's
 * serial number with the device's serial number. It then parses one or two groups of 18 values,
 * depending on calibration_class_id, and passes them to GlobalVar.mDeviceInfo. The device-class
 * text box handlers and calibration_data_set_one_parameter fill the fields that
 * button_data_upload_Click later sends. The upload needs remote control first and enters config
 * mode if the form's flag is clear. It then writes every register, sets coils with pauses between
 * them and closes the form.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Calibration : System.Windows.Forms.Form
    {
        #region Private function

        /****************************************************************************/
        // Read calibration value from ini
        // * return false : if read wrong we need stop
        /****************************************************************************/
        private bool read_setting_from_calibration_data_ini_ps2000(string file_path_name)
        {
            // The outer try catches any exception from opening the INI, reading the device serial,
            // reading keys or storing data, and returns false. It writes only a debug line and
            // shows no message box. Any calib_set_one_data_ps2k calls made before the exception
            // are not undone here.
            try
            {
                // A new INIHelper is created on each call and stored in the iniReader_config
                // field, which replaces whatever reader the form held before.
                iniReader_config = new INIHelper(file_path_name);
                // The serial is taken for the form's device_index, so the file must match the unit
                // that index selects, not just any unit of the same class.
                string device_serial = GlobalVar.mDeviceInfo.getSerialNumber(device_index);
                string device_serial_temp = iniReader_config.Read("SERIAL_NUMBER", "SERIAL");
                // The serial check runs before any key is parsed or stored. A file for another
                // unit therefore changes no field and no device data. The comparison is exact,
                // case-sensitive string equality.
                if (device_serial != device_serial_temp)
                {
                    MessageBox.Show(GlobalVar.language_calib_error_load_wrong_serial_file);
                    return false;
                }

                // Class ids 24 and 16 both load the 710 to 744 group, and only 24 also loads the
                // 1710 to 1744 group below. Any other class id skips both blocks and still returns
                // true after checking only the serial.
                if ((24 == calibration_class_id) || (16 == calibration_class_id))
                {
                    // Eighteen keys are read from the PS2000_CALIB_DATA section, stepping by 2
                    // from DATA_710 to DATA_744. Each string lands in the matching
                    // calibration_data_ps2000 field below, in key order.
                    string tmp_struct_str710 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_710");
                    string tmp_struct_str712 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_712");
                    string tmp_struct_str714 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_714");
                    string tmp_struct_str716 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_716");
                    string tmp_struct_str718 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_718");
                    string tmp_struct_str720 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_720");
                    string tmp_struct_str722 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_722");
                    string tmp_struct_str724 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_724");
                    string tmp_struct_str726 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_726");
                    string tmp_struct_str728 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_728");
                    string tmp_struct_str730 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_730");
                    string tmp_struct_str732 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_732");
                    string tmp_struct_str734 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_734");
                    string tmp_struct_str736 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_736");
                    string tmp_struct_str738 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_738");
                    string tmp_struct_str740 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_740");
                    string tmp_struct_str742 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_742");
                    string tmp_struct_str744 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_744");

                    // DATA_710, 714, 718 and so on up to 742 parse as int, and DATA_712, 716 and
                    // so on up to 744 parse as uint, so the values alternate signed and unsigned.
                    // A value that int.Parse or uint.Parse rejects aborts the whole group.
                    // Examples are text, a number beyond the type's range, or "-1" for DATA_712;
                    // "4000" for DATA_712 parses fine.
                    try
                    {
                        calibration_data_ps2000_710 = int.Parse(tmp_struct_str710);
                        calibration_data_ps2000_712 = uint.Parse(tmp_struct_str712);
                        calibration_data_ps2000_714 = int.Parse(tmp_struct_str714);
                        calibration_data_ps2000_716 = uint.Parse(tmp_struct_str716);
                        calibration_data_ps2000_718 = int.Parse(tmp_struct_str718);
                        calibration_data_ps2000_720 = uint.Parse(tmp_struct_str720);
                        calibration_data_ps2000_722 = int.Parse(tmp_struct_str722);
                        calibration_data_ps2000_724 = uint.Parse(tmp_struct_str724);
                        calibration_data_ps2000_726 = int.Parse(tmp_struct_str726);
                        calibration_data_ps2000_728 = uint.Parse(tmp_struct_str728);
                        calibration_data_ps2000_730 = int.Parse(tmp_struct_str730);
                        calibration_data_ps2000_732 = uint.Parse(tmp_struct_str732);
                        calibration_data_ps2000_734 = int.Parse(tmp_struct_str734);
                        calibration_data_ps2000_736 = uint.Parse(tmp_struct_str736);
                        calibration_data_ps2000_738 = int.Parse(tmp_struct_str738);
                        calibration_data_ps2000_740 = uint.Parse(tmp_struct_str740);
                        calibration_data_ps2000_742 = int.Parse(tmp_struct_str742);
                        calibration_data_ps2000_744 = uint.Parse(tmp_struct_str744);
                    }
                    catch
                    {
                        // Parsing fills the fields before any struct member is touched. Fields
                        // parsed before the failing key keep their new values, but the struct and
                        // the device store stay unchanged. The user sees one error that names the
                        // whole range.
                        calibration_show_out_of_range_error("PS2000 710 - 744");
                        return false;
                    }

                    // Only the 710-group members of the struct field are assigned here, so for
                    // class 16 the 1710-group members keep whatever they already held.
                    calibration_data_ps2k_struct.addr_710 = calibration_data_ps2000_710;
                    calibration_data_ps2k_struct.addr_712 = calibration_data_ps2000_712;
                    calibration_data_ps2k_struct.addr_714 = calibration_data_ps2000_714;
                    calibration_data_ps2k_struct.addr_716 = calibration_data_ps2000_716;
                    calibration_data_ps2k_struct.addr_718 = calibration_data_ps2000_718;
                    calibration_data_ps2k_struct.addr_720 = calibration_data_ps2000_720;
                    calibration_data_ps2k_struct.addr_722 = calibration_data_ps2000_722;
                    calibration_data_ps2k_struct.addr_724 = calibration_data_ps2000_724;
                    calibration_data_ps2k_struct.addr_726 = calibration_data_ps2000_726;
                    calibration_data_ps2k_struct.addr_728 = calibration_data_ps2000_728;
                    calibration_data_ps2k_struct.addr_730 = calibration_data_ps2000_730;
                    calibration_data_ps2k_struct.addr_732 = calibration_data_ps2000_732;
                    calibration_data_ps2k_struct.addr_734 = calibration_data_ps2000_734;
                    calibration_data_ps2k_struct.addr_736 = calibration_data_ps2000_736;
                    calibration_data_ps2k_struct.addr_738 = calibration_data_ps2000_738;
                    calibration_data_ps2k_struct.addr_740 = calibration_data_ps2000_740;
                    calibration_data_ps2k_struct.addr_742 = calibration_data_ps2000_742;
                    calibration_data_ps2k_struct.addr_744 = calibration_data_ps2000_744;

                    // The same struct goes out 18 times with indexes 0 to 17, one index per key
                    // read above in key order. The 1710 block continues the count at 18, so class
                    // 24 ends with indexes 0 to 35.
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 0, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 1, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 2, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 3, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 4, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 5, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 6, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 7, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 8, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 9, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 10, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 11, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 12, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 13, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 14, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 15, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 16, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 17, calibration_data_ps2k_struct);
                }

                // If this second group fails, the method returns false after indexes 0 to 17 were
                // already passed to calib_set_one_data_ps2k, so a class-24 load can stop halfway.
                if (24 == calibration_class_id)
                {
                    string tmp_struct_str1710 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1710");
                    string tmp_struct_str1712 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1712");
                    string tmp_struct_str1714 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1714");
                    string tmp_struct_str1716 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1716");
                    string tmp_struct_str1718 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1718");
                    string tmp_struct_str1720 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1720");
                    string tmp_struct_str1722 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1722");
                    string tmp_struct_str1724 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1724");
                    string tmp_struct_str1726 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1726");
                    string tmp_struct_str1728 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1728");
                    string tmp_struct_str1730 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1730");
                    string tmp_struct_str1732 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1732");
                    string tmp_struct_str1734 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1734");
                    string tmp_struct_str1736 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1736");
                    string tmp_struct_str1738 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1738");
                    string tmp_struct_str1740 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1740");
                    string tmp_struct_str1742 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1742");
                    string tmp_struct_str1744 = iniReader_config.Read("PS2000_CALIB_DATA", "DATA_1744");

                    // Same int/uint alternation as the first group: 1710, 1714 and so on up to
                    // 1742 are int, and 1712, 1716 and so on up to 1744 are uint.
                    try
                    {
                        calibration_data_ps2000_1710 = int.Parse(tmp_struct_str1710);
                        calibration_data_ps2000_1712 = uint.Parse(tmp_struct_str1712);
                        calibration_data_ps2000_1714 = int.Parse(tmp_struct_str1714);
                        calibration_data_ps2000_1716 = uint.Parse(tmp_struct_str1716);
                        calibration_data_ps2000_1718 = int.Parse(tmp_struct_str1718);
                        calibration_data_ps2000_1720 = uint.Parse(tmp_struct_str1720);
                        calibration_data_ps2000_1722 = int.Parse(tmp_struct_str1722);
                        calibration_data_ps2000_1724 = uint.Parse(tmp_struct_str1724);
                        calibration_data_ps2000_1726 = int.Parse(tmp_struct_str1726);
                        calibration_data_ps2000_1728 = uint.Parse(tmp_struct_str1728);
                        calibration_data_ps2000_1730 = int.Parse(tmp_struct_str1730);
                        calibration_data_ps2000_1732 = uint.Parse(tmp_struct_str1732);
                        calibration_data_ps2000_1734 = int.Parse(tmp_struct_str1734);
                        calibration_data_ps2000_1736 = uint.Parse(tmp_struct_str1736);
                        calibration_data_ps2000_1738 = int.Parse(tmp_struct_str1738);
                        calibration_data_ps2000_1740 = uint.Parse(tmp_struct_str1740);
                        calibration_data_ps2000_1742 = int.Parse(tmp_struct_str1742);
                        calibration_data_ps2000_1744 = uint.Parse(tmp_struct_str1744);
                    }
                    catch
                    {
                        calibration_show_out_of_range_error("PS2000 1710 - 1744");
                        return false;
                    }

                    // The struct still carries the 710-group values set above, so each of the
                    // following calls passes both groups together.
                    calibration_data_ps2k_struct.addr_1710 = calibration_data_ps2000_1710;
                    calibration_data_ps2k_struct.addr_1712 = calibration_data_ps2000_1712;
                    calibration_data_ps2k_struct.addr_1714 = calibration_data_ps2000_1714;
                    calibration_data_ps2k_struct.addr_1716 = calibration_data_ps2000_1716;
                    calibration_data_ps2k_struct.addr_1718 = calibration_data_ps2000_1718;
                    calibration_data_ps2k_struct.addr_1720 = calibration_data_ps2000_1720;
                    calibration_data_ps2k_struct.addr_1722 = calibration_data_ps2000_1722;
                    calibration_data_ps2k_struct.addr_1724 = calibration_data_ps2000_1724;
                    calibration_data_ps2k_struct.addr_1726 = calibration_data_ps2000_1726;
                    calibration_data_ps2k_struct.addr_1728 = calibration_data_ps2000_1728;
                    calibration_data_ps2k_struct.addr_1730 = calibration_data_ps2000_1730;
                    calibration_data_ps2k_struct.addr_1732 = calibration_data_ps2000_1732;
                    calibration_data_ps2k_struct.addr_1734 = calibration_data_ps2000_1734;
                    calibration_data_ps2k_struct.addr_1736 = calibration_data_ps2000_1736;
                    calibration_data_ps2k_struct.addr_1738 = calibration_data_ps2000_1738;
                    calibration_data_ps2k_struct.addr_1740 = calibration_data_ps2000_1740;
                    calibration_data_ps2k_struct.addr_1742 = calibration_data_ps2000_1742;
                    calibration_data_ps2k_struct.addr_1744 = calibration_data_ps2000_1744;

                    // Counting on from 18 keeps the indexes in key order: index 18 follows
                    // DATA_1710 and index 35 follows DATA_1744.
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 18, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 19, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 20, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 21, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 22, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 23, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 24, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 25, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 26, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 27, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 28, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 29, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 30, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 31, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 32, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 33, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 34, calibration_data_ps2k_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_ps2k(device_index, 35, calibration_data_ps2k_struct);
                }
                // Reaching this point means the serial matched and each group that the class id
                // selected parsed without error.
                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### read_setting_from_calibration_data_ini_ps2000() exception!");
                return false;
            }
        }

        /// <summary>
        /// The parse failures above call this. For range "PS2000 710 - 744" the text is the
        /// localized out-of-range message followed by " : Register PS2000 710 - 744". It goes to
        /// the debug output with the "### Calibration ### " prefix and to a modal message box.
        /// </summary>
        private void calibration_show_out_of_range_error(string range)
        {
            string tmp_str = GlobalVar.language_general_error_value_out_of_range + " : Register " + range;
            Debug.WriteLine("### Calibration ### " + tmp_str);
            MessageBox.Show(tmp_str);
        }

        /// <summary>
        /// Copies the 710 to 744 and 775 to 798 calibration fields into the text boxes that carry
        /// the same number. One try wraps every line, so if an assignment throws, earlier boxes
        /// show new values and later ones keep their old text.
        /// </summary>
        private void calibration_show_current_data_on_ui()
        {
            try
            {
                textBox_calib_710.Text = calibration_calib_data_710.ToString();
                textBox_calib_711.Text = calibration_calib_data_711.ToString();
                textBox_calib_712.Text = calibration_calib_data_712.ToString();
                textBox_calib_713.Text = calibration_calib_data_713.ToString();
                textBox_calib_714.Text = calibration_calib_data_714.ToString();
                textBox_calib_715.Text = calibration_calib_data_715.ToString();
                textBox_calib_716.Text = calibration_calib_data_716.ToString();
                textBox_calib_717.Text = calibration_calib_data_717.ToString();
                textBox_calib_718.Text = calibration_calib_data_718.ToString();
                textBox_calib_719.Text = calibration_calib_data_719.ToString();
                textBox_calib_720.Text = calibration_calib_data_720.ToString();
                textBox_calib_721.Text = calibration_calib_data_721.ToString();
                textBox_calib_722.Text = calibration_calib_data_722.ToString();
                textBox_calib_723.Text = calibration_calib_data_723.ToString();
                textBox_calib_724.Text = calibration_calib_data_724.ToString();
                textBox_calib_725.Text = calibration_calib_data_725.ToString();
                textBox_calib_726.Text = calibration_calib_data_726.ToString();
                textBox_calib_727.Text = calibration_calib_data_727.ToString();
                textBox_calib_728.Text = calibration_calib_data_728.ToString();
                textBox_calib_729.Text = calibration_calib_data_729.ToString();
                textBox_calib_730.Text = calibration_calib_data_730.ToString();
                textBox_calib_731.Text = calibration_calib_data_731.ToString();
                textBox_calib_732.Text = calibration_calib_data_732.ToString();
                textBox_calib_733.Text = calibration_calib_data_733.ToString();
                textBox_calib_734.Text = calibration_calib_data_734.ToString();
                textBox_calib_735.Text = calibration_calib_data_735.ToString();
                textBox_calib_736.Text = calibration_calib_data_736.ToString();
                textBox_calib_737.Text = calibration_calib_data_737.ToString();
                textBox_calib_738.Text = calibration_calib_data_738.ToString();
                textBox_calib_739.Text = calibration_calib_data_739.ToString();
                textBox_calib_740.Text = calibration_calib_data_740.ToString();
                textBox_calib_741.Text = calibration_calib_data_741.ToString();
                textBox_calib_742.Text = calibration_calib_data_742.ToString();
                textBox_calib_743.Text = calibration_calib_data_743.ToString();
                textBox_calib_744.Text = calibration_calib_data_744.ToString();

                // This second block does not run in numeric order: boxes 775, 786 and 798 are
                // filled last, after 776 to 785 and 788 to 797.
                textBox_calib_776.Text = calibration_calib_data_776.ToString();
                textBox_calib_777.Text = calibration_calib_data_777.ToString();
                textBox_calib_778.Text = calibration_calib_data_778.ToString();
                textBox_calib_779.Text = calibration_calib_data_779.ToString();
                textBox_calib_780.Text = calibration_calib_data_780.ToString();
                textBox_calib_781.Text = calibration_calib_data_781.ToString();
                textBox_calib_782.Text = calibration_calib_data_782.ToString();
                textBox_calib_783.Text = calibration_calib_data_783.ToString();
                textBox_calib_784.Text = calibration_calib_data_784.ToString();
                textBox_calib_785.Text = calibration_calib_data_785.ToString();
                textBox_calib_788.Text = calibration_calib_data_788.ToString();
                textBox_calib_789.Text = calibration_calib_data_789.ToString();
                textBox_calib_790.Text = calibration_calib_data_790.ToString();
                textBox_calib_791.Text = calibration_calib_data_791.ToString();
                textBox_calib_792.Text = calibration_calib_data_792.ToString();
                textBox_calib_793.Text = calibration_calib_data_793.ToString();
                textBox_calib_794.Text = calibration_calib_data_794.ToString();
                textBox_calib_795.Text = calibration_calib_data_795.ToString();
                textBox_calib_796.Text = calibration_calib_data_796.ToString();
                textBox_calib_797.Text = calibration_calib_data_797.ToString();
                textBox_calib_775.Text = calibration_calib_data_775.ToString();
                textBox_calib_786.Text = calibration_calib_data_786.ToString();
                textBox_calib_798.Text = calibration_calib_data_798.ToString();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_show_current_data_on_ui() exception!");
            }
        }

        /// <summary>
        /// Fills only the odd-numbered analog boxes from 745 to 771 in steps of 2, fourteen boxes
        /// in all. As in the other display methods, the first exception stops the copying and is
        /// only logged.
        /// </summary>
        private void analog_calibration_show_current_data_on_ui()
        {
            try
            {
                textBox_calib_745.Text = calibration_calib_data_745.ToString();
                textBox_calib_747.Text = calibration_calib_data_747.ToString();
                textBox_calib_749.Text = calibration_calib_data_749.ToString();
                textBox_calib_751.Text = calibration_calib_data_751.ToString();
                textBox_calib_753.Text = calibration_calib_data_753.ToString();
                textBox_calib_755.Text = calibration_calib_data_755.ToString();
                textBox_calib_757.Text = calibration_calib_data_757.ToString();
                textBox_calib_759.Text = calibration_calib_data_759.ToString();
                textBox_calib_761.Text = calibration_calib_data_761.ToString();
                textBox_calib_763.Text = calibration_calib_data_763.ToString();
                textBox_calib_765.Text = calibration_calib_data_765.ToString();
                textBox_calib_767.Text = calibration_calib_data_767.ToString();
                textBox_calib_769.Text = calibration_calib_data_769.ToString();
                textBox_calib_771.Text = calibration_calib_data_771.ToString();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### analog_calibration_show_current_data_on_ui() exception!");
            }
        }
        
        /// <summary>
        /// Shows the 57561 value and the 55000 group, whose suffixes are 0 and then 4 to 38 in
        /// steps of 2. A thrown exception leaves the remaining boxes unchanged.
        /// </summary>
        private void show_variant_data_on_ui()
        {
            try
            {
                textBox_57561.Text = calibration_data_57561.ToString();
                textBox_55000_0.Text = calibration_data_55000_0.ToString();
                textBox_55000_4.Text = calibration_data_55000_4.ToString();
                textBox_55000_6.Text = calibration_data_55000_6.ToString();
                textBox_55000_8.Text = calibration_data_55000_8.ToString();
                textBox_55000_10.Text = calibration_data_55000_10.ToString();
                textBox_55000_12.Text = calibration_data_55000_12.ToString();
                textBox_55000_14.Text = calibration_data_55000_14.ToString();
                textBox_55000_16.Text = calibration_data_55000_16.ToString();
                textBox_55000_18.Text = calibration_data_55000_18.ToString();
                textBox_55000_20.Text = calibration_data_55000_20.ToString();
                textBox_55000_22.Text = calibration_data_55000_22.ToString();
                textBox_55000_24.Text = calibration_data_55000_24.ToString();
                textBox_55000_26.Text = calibration_data_55000_26.ToString();
                textBox_55000_28.Text = calibration_data_55000_28.ToString();
                textBox_55000_30.Text = calibration_data_55000_30.ToString();
                textBox_55000_32.Text = calibration_data_55000_32.ToString();
                textBox_55000_34.Text = calibration_data_55000_34.ToString();
                textBox_55000_36.Text = calibration_data_55000_36.ToString();
                textBox_55000_38.Text = calibration_data_55000_38.ToString();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### show_variant_data_on_ui() exception!");
            }
        }

        #endregion // end of Private function

        #region Calibration function

        /// <summary>
        /// is_ok starts true so that cancelling the dialog shows no error. Only a chosen file for
        /// which read_setting_from_device_data_ini returns false shows the can-not-open text.
        /// </summary>
        private void button_data_open_Click(object sender, System.EventArgs e)
        {
            bool is_ok = true;
            try
            {
                // The dialog opens in GlobalVar.USER_PUBLIC_DOC each time with the file name
                // cleared, so the previous choice is not preselected.
                openFileDialog_calibration_ini.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                openFileDialog_calibration_ini.FileName = "";
                if (openFileDialog_calibration_ini.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // This handler uses read_setting_from_device_data_ini, not the PS2000 reader
                    // above. Any exception, including one from ShowDialog, is caught and only
                    // logged.
                    is_ok = read_setting_from_device_data_ini(openFileDialog_calibration_ini.FileName);
                    if (!is_ok)
                        MessageBox.Show(GlobalVar.language_service_can_not_open_file);
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### button_data_open_Click() exception!");
            }
        }

        /****************************************************************************/
        // Upload device data
        /****************************************************************************/
        private void button_data_upload_Click(object sender, System.EventArgs e)
        {
            // An exception from any write, conversion or dialog skips all later steps and leaves
            // the form open with only a debug line. Writes made before the exception are not
            // reverted.
            try
            {
                // tmp_16 and tmp_str are reused for each value in turn. Every write passes
                // device_index, so all of them target the unit this form serves.
                UInt16 tmp_16 = 0;
                bool is_ok = true;

                // Remote control must be obtained first. If it fails, the method returns before
                // any register is written.
                is_ok = calibration_remote_on_with_error_message();
                if (!is_ok)
                    return;

                // Config mode is requested only while the form's calibration_config_mode flag is
                // false, and this method does not change that flag.
                if (!calibration_config_mode)  // Have to enter config mode
                    GlobalVar.set_config_mode(device_index, true);

                // The device class goes to register 0 as one 16-bit value.
                tmp_16 = calibration_device_class;
                is_ok = GlobalVar.write_single_register(device_index, tmp_16, 0);

                // String start addresses step by 20, the same count passed as the last argument,
                // so the blocks sit back to back. The device type takes 1 to 20, the manufacturer
                // 21 to 40, and the website block ends at 120, just before the first rated value
                // at 121.
                string tmp_str = calibration_device_type;
                is_ok = GlobalVar.write_multiple_register_string(device_index, 1, tmp_str, 20);

                tmp_str = calibration_manufacturer;
                is_ok = GlobalVar.write_multiple_register_string(device_index, 21, tmp_str, 20);

                tmp_str = calibration_manufacturer_address;
                is_ok = GlobalVar.write_multiple_register_string(device_index, 41, tmp_str, 20);

                tmp_str = calibration_manufacturer_zip;
                is_ok = GlobalVar.write_multiple_register_string(device_index, 61, tmp_str, 20);

                tmp_str = calibration_manufacturer_phone;
                is_ok = GlobalVar.write_multiple_register_string(device_index, 81, tmp_str, 20);

                tmp_str = calibration_manufacturer_website;
                is_ok = GlobalVar.write_multiple_register_string(device_index, 101, tmp_str, 20);

                // Each rated float passes through convert_float_to_uint32 and goes to 121, 123,
                // 125, 127 or 129. These addresses are two apart, so each 32-bit value fills a
                // pair such as 121–122, and the last pair ends at 130, just before the article
                // number at 131.
                UInt32 tmp_32 = GlobalVar.convert_float_to_uint32(calibration_nominal_voltage);
                is_ok = GlobalVar.write_multiple_register_data_uint32(device_index, tmp_32, 121);

                tmp_32 = GlobalVar.convert_float_to_uint32(calibration_nominal_current);
                is_ok = GlobalVar.write_multiple_register_data_uint32(device_index, tmp_32, 123);

                tmp_32 = GlobalVar.convert_float_to_uint32(calibration_nominal_power);
                is_ok = GlobalVar.write_multiple_register_data_uint32(device_index, tmp_32, 125);

                tmp_32 = GlobalVar.convert_float_to_uint32(calibration_nominal_resistance_max);
                is_ok = GlobalVar.write_multiple_register_data_uint32(device_index, tmp_32, 127);

                tmp_32 = GlobalVar.convert_float_to_uint32(calibration_nominal_resistance_min);
                is_ok = GlobalVar.write_multiple_register_data_uint32(device_index, tmp_32, 129);

                // The article number, serial number and user text continue the 20-step string
                // layout at 131, 151 and 171, ending at 190.
                tmp_str = calibration_article_number;
                is_ok = GlobalVar.write_multiple_register_string(device_index, 131, tmp_str, 20);

                tmp_str = calibration_serial_number;
                is_ok = GlobalVar.write_multiple_register_string(device_index, 151, tmp_str, 20);

                tmp_str = calibration_user_text;
                is_ok = GlobalVar.write_multiple_register_string(device_index, 171, tmp_str, 20);

                // The three filter selections go to consecutive registers 257, 258 and 259. The
                // OVP, OCP and OPP times below go to 552, 555 and 558, three apart.
                tmp_16 = calibration_DR_current_select_filter;
                is_ok = GlobalVar.write_single_register(device_index, tmp_16, 257);
                tmp_16 = calibration_DR_voltage_select_filter;
                is_ok = GlobalVar.write_single_register(device_index, tmp_16, 258);
                tmp_16 = calibration_DR_power_select_filter;
                is_ok = GlobalVar.write_single_register(device_index, tmp_16, 259);

                tmp_16 = calibration_OVP_adjust_time;
                is_ok = GlobalVar.write_single_register(device_index, tmp_16, 552);
                tmp_16 = calibration_OCP_adjust_time;
                is_ok = GlobalVar.write_single_register(device_index, tmp_16, 555);
                tmp_16 = calibration_OPP_adjust_time;
                is_ok = GlobalVar.write_single_register(device_index, tmp_16, 558);

                // Three registers carry six bytes (length * 2), which fits the six bytes of a MAC
                // address. convert_mac_string_to_array fills the buffer, and it is written from
                // register 10567 onward.
                int length = 3;
                byte[] data = new byte[length * 2];
                GlobalVar.convert_mac_string_to_array(calibration_mac_address, data);
                is_ok = GlobalVar.write_multiple_register_array(device_index, 10567, data, length);

                // config device class
                tmp_16 = 65280;
                // Each coil write follows a sleep_with_doevent(500, 50) call, and every coil
                // receives the same 65280 value held in tmp_16. Coil 413 is written first, then
                // 423.
                GlobalVar.sleep_with_doevent(500, 50);
                is_ok = GlobalVar.write_single_coil(device_index, tmp_16, 413);

                // switch to operation mode
                GlobalVar.sleep_with_doevent(500, 50);
                is_ok = GlobalVar.write_single_coil(device_index, tmp_16, 423);

                // safe mac address to flash
                bool is_T_device = calib_is_it_T_model();
                // Only class ids accepted by calib_is_it_T_model write coil 426. A false reply is
                // logged under MOD_ADDR_HMI_SAVE and the upload continues.
                if (is_T_device) // T-version
                {
                    GlobalVar.sleep_with_doevent(500, 50);
                    is_ok = GlobalVar.write_single_coil(device_index, tmp_16, 426);
                    if (!is_ok)
                        Debug.WriteLine("### Calibration ### MOD_ADDR_HMI_SAVE reply error!");
                }

                // The sleep_with_doevent(3000, 50) pause runs for every class before the closing
                // steps. T-models then request remote control again and pause once more before the
                // message.
                GlobalVar.sleep_with_doevent(3000, 50);
                if (is_T_device)
                {
                    is_ok = calibration_remote_on_with_error_message();
                    GlobalVar.sleep_with_doevent(100, 50);
                }

                // The message box is modal, so coil 410 is written only after the user dismisses
                // it. The form closes right after that write, whatever the write returned.
                MessageBox.Show(GlobalVar.language_general_upload_done_wait_restart);
                tmp_16 = 65280;
                is_ok = GlobalVar.write_single_coil(device_index, tmp_16, 410); // reset
                Close();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### button_data_upload_Click() exception!");
            }
        }

        /// <summary>
        /// Returns true for class ids 24, 47, 48, 49, 50, 51 and 56 and false for all others. For
        /// example, 16 shares the first PS2000 group with 24 but is not a T-model, so its upload
        /// skips coil 426 and the second remote-control request.
        /// </summary>
        private bool calib_is_it_T_model()
        {
            bool is_T_model = false;

            try
            {
                if (24 == calibration_class_id)
                {
                    is_T_model = true;
                }
                else if (47 == calibration_class_id)
                {
                    is_T_model = true;
                }
                else if (48 == calibration_class_id)
                {
                    is_T_model = true;
                }
                else if (49 == calibration_class_id)
                {
                    is_T_model = true;
                }
                else if (50 == calibration_class_id)
                {
                    is_T_model = true;
                }
                else if (51 == calibration_class_id)
                {
                    is_T_model = true;
                }
                else if (56 == calibration_class_id)
                {
                    is_T_model = true;
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calib_is_it_T_model() exception!");
            }
            return is_T_model;
        }

        /****************************************************************************/
        // Textbox
        /****************************************************************************/
        private void textBox_device_class_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace, digits, '.' and ',' pass through. Any other
            // key, for example 'a' or '-', is marked Handled, so the text box never receives it.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == ','))
            {
                e.Handled = true;
            }
        }

        private void textBox_device_class_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter sets SuppressKeyPress, so no KeyPress event follows for that key, and then
            // commits the device class input.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(CalibrationDataInputType.DEVICE_CLASS);
            }
        }

        /// <summary>
        /// Leaving the box commits the same input as Enter, so pressing Enter and then moving focus
        /// calls calibration_set_data_input twice with DEVICE_CLASS.
        /// </summary>
        private void textBox_device_class_Leave(object sender, System.EventArgs e)
        {
            calibration_set_data_input(CalibrationDataInputType.DEVICE_CLASS);
        }

        /// <summary>
        /// Only one of value_f, value_16 or value_string is used, chosen by type. value_string is
        /// not read by any case here. Rated values take the float, while class, filter and time
        /// settings take the 16-bit value. Returns true when the value was stored.
        /// </summary>
        private bool calibration_data_set_one_parameter(CalibrationDataInputType type, float value_f, UInt16 value_16, string value_string)
        {
            try
            {
                // Each listed case sets one form field that button_data_upload_Click later sends.
                // DEVICE_CLASS goes to register 0, the five NOMINAL values go to 121 through 129
                // after conversion to 32 bits, the three filters go to 257 to 259, and the three
                // adjust times go to 552, 555 and 558.
                switch (type)
                {
                    case CalibrationDataInputType.DEVICE_CLASS:
                        // This method writes nothing to the device itself; the stored value waits
                        // in the field until an upload.
                        calibration_device_class = value_16;
                        break;
                    case CalibrationDataInputType.NOMINAL_V:
                        calibration_nominal_voltage = value_f;
                        break;
                    case CalibrationDataInputType.NOMINAL_A:
                        calibration_nominal_current = value_f;
                        break;
                    case CalibrationDataInputType.NOMINAL_W:
                        calibration_nominal_power = value_f;
                        break;
                    case CalibrationDataInputType.NOMINAL_R_MAX:
                        calibration_nominal_resistance_max = value_f;
                        break;
                    case CalibrationDataInputType.NOMINAL_R_MIN:
                        calibration_nominal_resistance_min = value_f;
                        break;
                    case CalibrationDataInputType.DR_CSF:
                        calibration_DR_current_select_filter = value_16;
                        break;
                    case CalibrationDataInputType.DR_VSF:
                        calibration_DR_voltage_select_filter = value_16;
                        break;
                    case CalibrationDataInputType.DR_PSF:
                        calibration_DR_power_select_filter = value_16;
                        break;
                    case CalibrationDataInputType.DR_OVP_ADJ_TIME:
                        calibration_OVP_adjust_time = value_16;
                        break;
                    case CalibrationDataInputType.DR_OCP_ADJ_TIME:
                        calibration_OCP_adjust_time = value_16;
                        break;
                    case CalibrationDataInputType.DR_OPP_ADJ_TIME:
                        calibration_OPP_adjust_time = value_16;
                        break;
                    default:
                        // An unlisted type changes nothing, is logged and returns false.
                        Debug.WriteLine("### Calibration ### calibration_data_set_one_parameter() type error");
                        return false;
                }
                // Only a break from a listed case reaches this point, so true always means exactly
                // one field was stored.
                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_data_set_one_parameter() exception!");
                return false;
            }
        }
        #endregion // end of Calibration function

    }

}
