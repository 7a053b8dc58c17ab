/*
 * Loads a device data INI file into the Calibration form. The basic device values are read from
 * Device_Data keys first. When demo mode and production-mode update are both on, they are replaced
 * by numbered keys, and calibration, variant, debug, firmware, event-log, state-bit, setpoint,
 * limit, interface and network values are also filled in on the form. Each optional group is shown
 * only when its gate key is non-empty. Percent values are converted using the nominal fields, so
 * those must be parsed first. The DEBUG define keeps the Debug.WriteLine in the catch compiled.
 */
#define DEBUG

using System;
using System.Windows.Forms;





namespace Easy_Power
{
    /// <summary>
    /// Represents the "Calibration" form.
    /// </summary>
    public partial class Calibration : Form
    {
        #region Private Members



        // textbox data
        private bool read_setting_from_device_data_ini(string file_path_name)
        {
            // Returns true once every step has run and false as soon as any step throws. Nothing
            // is undone on failure, so fields and text boxes updated before the failing parse keep
            // their new values, while later ones keep their old ones. A missing key is detected by
            // comparing the Read result with an empty string, and that comparison gates every
            // optional group below. Parse methods throw on empty text, on malformed text and on
            // out-of-range values, so one non-empty key is checked before several others are
            // parsed.
            try
            {
                // The helper is kept in the iniReader_config field and replaced on every call, so
                // later users of that field see the most recently loaded file. Every Read in this
                // method goes through this one instance.
                iniReader_config = new INIHelper(file_path_name); // read from setting.ini
                // "DEVICE_DATA"
                string device_class_charlist = iniReader_config.Read("Device_Data", "Device_Class"); //ok
                string device_type = iniReader_config.Read("Device_Data", "Device_Type"); //ok
                string manufacturer = iniReader_config.Read("Device_Data", "Manufacturer"); //ok
                string manufacturer_address = iniReader_config.Read("Device_Data", "Manufacturer_Address"); //ok
                string manufacturer_zip = iniReader_config.Read("Device_Data", "Manufacturer_ZIP"); //ok
                string manufacturer_phone = iniReader_config.Read("Device_Data", "Manufacturer_Phone"); //ok
                string manufacturer_website = iniReader_config.Read("Device_Data", "Manufacturer_Website"); //ok
                // The nominal and resistance values stay as text here. They are parsed to float
                // only after the decimal separator swap further down, so a separator that differs
                // from the operating system's cannot make float.Parse throw or read a different
                // number.
                string nominal_voltage = iniReader_config.Read("Device_Data", "Nominal_Voltage"); //charlist
                string nominal_current = iniReader_config.Read("Device_Data", "Nominal_Current"); //charlist
                string nominal_power = iniReader_config.Read("Device_Data", "Nominal_Power"); //charlist
                string max_internal_resistance = iniReader_config.Read("Device_Data", "Resistance_Max"); //charlist
                string min_internal_resistance = iniReader_config.Read("Device_Data", "Resistance_Min"); //charlist
                string article_number = iniReader_config.Read("Device_Data", "Article_Number");
                string serial_number = iniReader_config.Read("Device_Data", "Serial_Number");
                string user_text = iniReader_config.Read("Device_Data", "User_Text");
                // The three DR filter positions and the three adjustable protection times are
                // optional. Each is parsed as ushort at the end only when non-empty, and a
                // negative, non-numeric or above-65535 value there makes the whole call return
                // false.
                string dr_current_select_filter_pos = iniReader_config.Read("Device_Data", "DR_Current_Select_Filter");
                string dr_voltage_select_filter_pos = iniReader_config.Read("Device_Data", "DR_Voltage_Select_Filter");
                string dr_power_select_filter_pos = iniReader_config.Read("Device_Data", "DR_Power_Select_Filter");
                string adjustable_ovp_time = iniReader_config.Read("Device_Data", "Adjustable_OVP_Time");
                string adjustable_ocp_time = iniReader_config.Read("Device_Data", "Adjustable_OCP_Time");
                string adjustable_opp_time = iniReader_config.Read("Device_Data", "Adjustable_OPP_Time");
                // The MAC text is stored and shown exactly as read, with no parsing or format
                // check.
                string mac = iniReader_config.Read("Device_Data", "LAN_MAC_Address");

                // Both flags must be true for this branch. Otherwise only the Device_Data keys
                // above feed the stored fields and the form. None of the calibration, state, event
                // or interface groups are touched, so their controls keep whatever they showed
                // before.
                if ((GlobalVar.boolDemoMode == true) && (GlobalVar.update_production_mode == true))
                {
                    // update calibration data of production mode
                    string on = "True";
                    // These two texts are written to every two-state box that has no wording of
                    // its own; boxes such as master/slave or standby use their own words instead.
                    string off = "False";
                    // The section names are collected once so that the grouped Reads below agree.
                    // Some groups use these variables, while others pass their section text
                    // directly.
                    string section_device = "DEVICE";
                    string section_device_data = "DEVICE_DATA";
                    string section_device_events = "DEVICE_EVENTS";
                    string section_presets = "PRESETS";
                    string section_protection = "PROTECTION";
                    string section_limits = "LIMITS";
                    string section_user_events = "USER_EVENTS";
                    string section_master_slave_setup = "MASTER_SLAVE_SETUP";
                    string section_analog_interface_setup = "ANALOG_INTERFACE_SETUP";
                    string section_communication_setup = "COMMUNICATION_SETUP";
                    string section_ethernet_hmi = "ANYBUS_ETHERNET";
                    string section_ethernet_ke = "INTERNAL_ETHERNET_INTERFACE";
                    string section_profibus = "ANYBUS_PROFIBUS";
                    string section_can = "CAN";

                    // In this branch each basic device value is read again from numbered keys of
                    // the device data section, overwriting the value read from Device_Data. An
                    // empty result replaces a non-empty one from above. The empty-string guards at
                    // the end then skip the numeric fields, while text fields such as the
                    // manufacturer are set to empty.
                    device_class_charlist = iniReader_config.Read(section_device_data, "0");
                    device_type = iniReader_config.Read(section_device_data, "1");
                    manufacturer = iniReader_config.Read(section_device_data, "21");
                    manufacturer_address = iniReader_config.Read(section_device_data, "41");
                    manufacturer_zip = iniReader_config.Read(section_device_data, "61");
                    manufacturer_phone = iniReader_config.Read(section_device_data, "81");
                    manufacturer_website = iniReader_config.Read(section_device_data, "101");
                    nominal_voltage = iniReader_config.Read(section_device_data, "Nominal_Voltage");
                    nominal_current = iniReader_config.Read(section_device_data, "123");
                    nominal_power = iniReader_config.Read(section_device_data, "125");
                    max_internal_resistance = iniReader_config.Read(section_device_data, "127");
                    min_internal_resistance = iniReader_config.Read(section_device_data, "129");
                    article_number = iniReader_config.Read(section_device_data, "131");
                    serial_number = iniReader_config.Read(section_device_data, "151");
                    user_text = iniReader_config.Read(section_device_data, "171");
                    // Here the filter positions come from the regulator parameter section. The MAC
                    // comes from the internal Ethernet section, which is the same key the network
                    // group later shows in its own box.
                    dr_current_select_filter_pos = iniReader_config.Read("REGULATOR_PARAMETERS", "257");
                    dr_voltage_select_filter_pos = iniReader_config.Read("REGULATOR_PARAMETERS", "258");
                    dr_power_select_filter_pos = iniReader_config.Read("REGULATOR_PARAMETERS", "259");
                    mac = iniReader_config.Read("INTERNAL_ETHERNET_INTERFACE", "10885"); //ok
                    // The adjustable times are not re-read in this branch, so they keep their
                    // Device_Data values. Only the OVP time is tested: when it is empty, all three
                    // become "0" and the final fields and boxes show 0. When OVP is present but
                    // OCP or OPP is empty, those stay empty, and their fields are not updated at
                    // the end.
                    if (adjustable_ovp_time == "")
                    {
                        adjustable_ovp_time = "0"; // fall back to defaults
                        adjustable_ocp_time = "0";
                        adjustable_opp_time = "0";
                    }

                    // "CURRENT_MONITOR_SE" ("CURRENT_MONITOR" for Demo-Mode)
                    string monitor_ci_mf_se = iniReader_config.Read("CURRENT_MONITOR", "710"); //710
                    // The fifteen monitor values, keys 710 to 724, are read from three sections as
                    // raw text. They are parsed in the block further down only if key 710 is
                    // non-empty.
                    string monitor_ci_fb_se = iniReader_config.Read("CURRENT_MONITOR", "711"); //711
                    string monitor_ci_se_se = iniReader_config.Read("CURRENT_MONITOR", "712"); //712
                    string monitor_co_mf_se = iniReader_config.Read("CURRENT_MONITOR", "713"); //713
                    string monitor_co_gr_se = iniReader_config.Read("CURRENT_MONITOR", "714"); //714
                    string monitor_ci_mf = iniReader_config.Read("VOLTAGE_MONITOR", "715"); //715
                    string monitor_ci_fb = iniReader_config.Read("VOLTAGE_MONITOR", "716"); //716
                    string monitor_ci_se = iniReader_config.Read("VOLTAGE_MONITOR", "717"); //717
                    string monitor_co_mf = iniReader_config.Read("VOLTAGE_MONITOR", "718"); //718
                    string monitor_co_gr = iniReader_config.Read("VOLTAGE_MONITOR", "719"); //719
                    string monitor_ci_mf_be = iniReader_config.Read("VOLTAGE_MONITOR_SE", "720"); //720 //
                    string monitor_ci_fb_be = iniReader_config.Read("VOLTAGE_MONITOR_SE", "721"); //721 //
                    string monitor_ci_se_be = iniReader_config.Read("VOLTAGE_MONITOR_SE", "722"); //722 //
                    string monitor_co_mf_be = iniReader_config.Read("VOLTAGE_MONITOR_SE", "723"); //723 //
                    string monitor_co_gr_be = iniReader_config.Read("VOLTAGE_MONITOR_SE", "724"); //724 //

                    // DC
                    string dc_kb_factor = iniReader_config.Read("ACTUAL_CURRENT_DC", "776");
                    // The DC group (776 to 780), the supply and sink groups (788 to 797) and the
                    // two values from OTHERS are read as text here. They are parsed in the same
                    // block as the monitor values, under the same 710 gate.
                    string dc_adc_u_zero = iniReader_config.Read("ACTUAL_CURRENT_DC", "777");
                    string dc_adc_i_zero = iniReader_config.Read("ACTUAL_CURRENT_DC", "778");
                    string dc_u_sync_offset = iniReader_config.Read("ACTUAL_CURRENT_DC", "779");
                    string dc_i_sync_offset = iniReader_config.Read("ACTUAL_CURRENT_DC", "780");
                    // AC output
                    string ac_u_rm = iniReader_config.Read("C_CONTROL_SUPPLY", "788");
                    string ac_i_0 = iniReader_config.Read("C_CONTROL_SUPPLY", "789");
                    string ac_p_0 = iniReader_config.Read("C_CONTROL_SUPPLY", "790");
                    string ac_u_rm_pre = iniReader_config.Read("C_CONTROL_SUPPLY", "791");
                    string ac_f_0 = iniReader_config.Read("C_CONTROL_SUPPLY", "792");
                    // AC sink
                    string ac_u_rm_sink = iniReader_config.Read("C_CONTROL_SINK", "793");
                    string ac_i_0_sink = iniReader_config.Read("C_CONTROL_SINK", "794");
                    string ac_p_0_sink = iniReader_config.Read("C_CONTROL_SINK", "795");
                    string ac_u_rm_pre_sink = iniReader_config.Read("C_CONTROL_SINK", "796");
                    string ac_f_0_sink = iniReader_config.Read("C_CONTROL_SINK", "797");

                    // others
                    string mac_current = iniReader_config.Read("OTHERS", "786");
                    string t_air = iniReader_config.Read("OTHERS", "798");

                    // Only key 710 decides whether this block runs. Every other key in it must
                    // then hold a number: an empty or malformed one throws, and the method returns
                    // false with only the assignments before it done. Values read with Int16.Parse
                    // accept -32768 to 32767, so "-12" parses. Values read with ushort.Parse
                    // accept 0 to 65535 and throw OverflowException on "-12".
                    if (monitor_ci_mf_se != "")
                    {
                        calibration_calib_data_710 = ushort.Parse(monitor_ci_mf_se);
                        calibration_calib_data_711 = Int16.Parse(monitor_ci_fb_se);
                        calibration_calib_data_712 = Int16.Parse(monitor_ci_se_se);
                        calibration_calib_data_713 = ushort.Parse(monitor_co_mf_se);
                        calibration_calib_data_714 = ushort.Parse(monitor_co_gr_se);

                        calibration_calib_data_715 = ushort.Parse(monitor_ci_mf);
                        calibration_calib_data_716 = Int16.Parse(monitor_ci_fb);
                        calibration_calib_data_717 = Int16.Parse(monitor_ci_se);
                        calibration_calib_data_718 = ushort.Parse(monitor_co_mf);
                        calibration_calib_data_719 = ushort.Parse(monitor_co_gr);

                        calibration_calib_data_720 = ushort.Parse(monitor_ci_mf_be);
                        calibration_calib_data_721 = Int16.Parse(monitor_ci_fb_be);
                        calibration_calib_data_722 = Int16.Parse(monitor_ci_se_be);
                        calibration_calib_data_723 = ushort.Parse(monitor_co_mf_be);
                        calibration_calib_data_724 = ushort.Parse(monitor_co_gr_be);

                        calibration_calib_data_776 = Int16.Parse(dc_kb_factor);
                        calibration_calib_data_777 = Int16.Parse(dc_adc_u_zero);
                        calibration_calib_data_778 = Int16.Parse(dc_adc_i_zero);
                        calibration_calib_data_779 = ushort.Parse(dc_u_sync_offset);
                        calibration_calib_data_780 = ushort.Parse(dc_i_sync_offset);

                        calibration_calib_data_788 = Int16.Parse(ac_u_rm);
                        calibration_calib_data_789 = Int16.Parse(ac_i_0);
                        calibration_calib_data_790 = Int16.Parse(ac_p_0);
                        calibration_calib_data_791 = ushort.Parse(ac_u_rm_pre);
                        calibration_calib_data_792 = ushort.Parse(ac_f_0);

                        calibration_calib_data_793 = Int16.Parse(ac_u_rm_sink);
                        calibration_calib_data_794 = Int16.Parse(ac_i_0_sink);
                        calibration_calib_data_795 = Int16.Parse(ac_p_0_sink);
                        calibration_calib_data_796 = ushort.Parse(ac_u_rm_pre_sink);
                        calibration_calib_data_797 = ushort.Parse(ac_f_0_sink);

                        calibration_calib_data_786 = Int16.Parse(mac_current);
                        calibration_calib_data_798 = Int16.Parse(t_air);

                        // The display routine reads the fields just assigned, so this call has to
                        // stay after the last assignment of the block.
                        calibration_show_current_data_on_ui();
                    }


                    // "ANALOG_INTERFACE_CALIBRATION" (only in production mode)
                    string mon_set_u_high_adc_v = iniReader_config.Read("ANALOG_INTERFACE_CALIBRATION", "745");
                    // Fourteen analog interface values, on the odd keys from 745 to 771, are read
                    // as text. They are parsed as float only when key 745 is non-empty.
                    string mon_set_u_low_adc_v = iniReader_config.Read("ANALOG_INTERFACE_CALIBRATION", "747");
                    string mon_set_u_pulse_adc_v = iniReader_config.Read("ANALOG_INTERFACE_CALIBRATION", "749");
                    string mon_set_i_high_adc_v = iniReader_config.Read("ANALOG_INTERFACE_CALIBRATION", "751");
                    string mon_set_i_low_adc_v = iniReader_config.Read("ANALOG_INTERFACE_CALIBRATION", "753");
                    string mon_set_i_pulse_adc_v = iniReader_config.Read("ANALOG_INTERFACE_CALIBRATION", "755");
                    string mon_set_p_high_adc_v = iniReader_config.Read("ANALOG_INTERFACE_CALIBRATION", "757");
                    string mon_set_p_low_adc_v = iniReader_config.Read("ANALOG_INTERFACE_CALIBRATION", "759");
                    string mon_set_p_pulse_adc_v = iniReader_config.Read("ANALOG_INTERFACE_CALIBRATION", "761");
                    string mon_set_r_high_adc_v = iniReader_config.Read("ANALOG_INTERFACE_CALIBRATION", "763");
                    string mon_set_r_low_adc_v = iniReader_config.Read("ANALOG_INTERFACE_CALIBRATION", "765");
                    string mon_set_r_pulse_adc_v = iniReader_config.Read("ANALOG_INTERFACE_CALIBRATION", "767");
                    string mon_u_act_adc_v = iniReader_config.Read("ANALOG_INTERFACE_CALIBRATION", "769");
                    string mon_i_act_adc_v = iniReader_config.Read("ANALOG_INTERFACE_CALIBRATION", "771");


                    // float.Parse follows the current culture, and no separator replacement is
                    // applied to these values. The file text therefore has to use the separator
                    // the running system expects. Any empty or malformed entry throws and ends the
                    // method with false.
                    if (mon_set_u_high_adc_v != "")
                    {
                        calibration_calib_data_745 = float.Parse(mon_set_u_high_adc_v);
                        calibration_calib_data_747 = float.Parse(mon_set_u_low_adc_v);
                        calibration_calib_data_749 = float.Parse(mon_set_u_pulse_adc_v);
                        calibration_calib_data_751 = float.Parse(mon_set_i_high_adc_v);
                        calibration_calib_data_753 = float.Parse(mon_set_i_low_adc_v);
                        calibration_calib_data_755 = float.Parse(mon_set_i_pulse_adc_v);
                        calibration_calib_data_757 = float.Parse(mon_set_p_high_adc_v);
                        calibration_calib_data_759 = float.Parse(mon_set_p_low_adc_v);
                        calibration_calib_data_761 = float.Parse(mon_set_p_pulse_adc_v);
                        calibration_calib_data_763 = float.Parse(mon_set_r_high_adc_v);
                        calibration_calib_data_765 = float.Parse(mon_set_r_low_adc_v);
                        calibration_calib_data_767 = float.Parse(mon_set_r_pulse_adc_v);
                        calibration_calib_data_769 = float.Parse(mon_u_act_adc_v);
                        calibration_calib_data_771 = float.Parse(mon_i_act_adc_v);
                        // Runs only after all fourteen analog fields are set, so the display sees
                        // a complete set.
                        analog_calibration_show_current_data_on_ui();
                    }


                    // "DETECTED_VARIANT"
                    string variant_calib_data_66449 = iniReader_config.Read("DETECTED_VARIANT", "57561");
                    // The variant group is gated on key 57561 alone. The 55000 value is a
                    // comma-separated list that is split and parsed inside the block.
                    string variant_calib_data_55000 = iniReader_config.Read("DETECTED_VARIANT", "55000");
                    if (variant_calib_data_66449 != "")
                    {
                        calibration_data_57561 = ushort.Parse(variant_calib_data_66449);
                        // The list needs at least nineteen comma-separated numbers. Item 0 goes to
                        // a uint field, and items 1 to 18 go to ushort fields whose suffixes rise
                        // by two from 4 to 38. Fewer items throw IndexOutOfRangeException, and
                        // extra items are ignored. An empty entry between two commas, or an empty
                        // 55000 value, gives an empty item that throws. Example: "100,1,2,…,18"
                        // stores 100, then 1 through 18 in order.
                        string inputString = variant_calib_data_55000;
                        string[] calibration_data_55000_string_tmp = inputString.Split(",".ToCharArray());
                        calibration_data_55000_0 = uint.Parse(calibration_data_55000_string_tmp[0]);
                        calibration_data_55000_4 = ushort.Parse(calibration_data_55000_string_tmp[1]);
                        calibration_data_55000_6 = ushort.Parse(calibration_data_55000_string_tmp[2]);
                        calibration_data_55000_8 = ushort.Parse(calibration_data_55000_string_tmp[3]);
                        calibration_data_55000_10 = ushort.Parse(calibration_data_55000_string_tmp[4]);
                        calibration_data_55000_12 = ushort.Parse(calibration_data_55000_string_tmp[5]);
                        calibration_data_55000_14 = ushort.Parse(calibration_data_55000_string_tmp[6]);
                        calibration_data_55000_16 = ushort.Parse(calibration_data_55000_string_tmp[7]);
                        calibration_data_55000_18 = ushort.Parse(calibration_data_55000_string_tmp[8]);
                        calibration_data_55000_20 = ushort.Parse(calibration_data_55000_string_tmp[9]);
                        calibration_data_55000_22 = ushort.Parse(calibration_data_55000_string_tmp[10]);
                        calibration_data_55000_24 = ushort.Parse(calibration_data_55000_string_tmp[11]);
                        calibration_data_55000_26 = ushort.Parse(calibration_data_55000_string_tmp[12]);
                        calibration_data_55000_28 = ushort.Parse(calibration_data_55000_string_tmp[13]);
                        calibration_data_55000_30 = ushort.Parse(calibration_data_55000_string_tmp[14]);
                        calibration_data_55000_32 = ushort.Parse(calibration_data_55000_string_tmp[15]);
                        calibration_data_55000_34 = ushort.Parse(calibration_data_55000_string_tmp[16]);
                        calibration_data_55000_36 = ushort.Parse(calibration_data_55000_string_tmp[17]);
                        calibration_data_55000_38 = ushort.Parse(calibration_data_55000_string_tmp[18]);
                        // Shown only after all nineteen variant fields are assigned.
                        show_variant_data_on_ui();
                    }


                    // "DEBUG_DATA"
                    string error_state_var0 = iniReader_config.Read("DEBUG_DATA", "63002");
                    // The seven debug words, keys 63002 to 63008, are read as text and shown only
                    // if 63002 is non-empty.
                    string func_state_var0 = iniReader_config.Read("DEBUG_DATA", "63003");
                    string error_state_var1 = iniReader_config.Read("DEBUG_DATA", "63004");
                    string func_state_var1 = iniReader_config.Read("DEBUG_DATA", "63005");
                    string reg_state_var0 = iniReader_config.Read("DEBUG_DATA", "63006");
                    string reg_state_var1 = iniReader_config.Read("DEBUG_DATA", "63007");
                    string Unreg_state = iniReader_config.Read("DEBUG_DATA", "63008");

                    if (error_state_var0 != "")
                    {
                        // Convert.ToInt16 with base 16 reads each value as hexadecimal, and the
                        // box shows it in signed decimal. "1A" shows 26 and "7FFF" shows 32767.
                        // "FFFF" shows -1, because four hex digits fill all sixteen bits as two's
                        // complement. More significant digits throw OverflowException, and non-hex
                        // text throws FormatException.
                        textBox_63002.Text = Convert.ToInt16(error_state_var0, 16).ToString();
                        textBox_63003.Text = Convert.ToInt16(func_state_var0, 16).ToString();
                        textBox_63004.Text = Convert.ToInt16(error_state_var1, 16).ToString();
                        textBox_63005.Text = Convert.ToInt16(func_state_var1, 16).ToString();
                        textBox_63006.Text = Convert.ToInt16(reg_state_var0, 16).ToString();
                        textBox_63007.Text = Convert.ToInt16(reg_state_var1, 16).ToString();
                        textBox_63008.Text = Convert.ToInt16(Unreg_state, 16).ToString();
                    }

                    // firmware versions
                    string firmware_hmi_ke = iniReader_config.Read("DEVICE_DATA", "191");
                    // Four firmware strings come from the device data section. Only the first
                    // gates the block, and all four are shown exactly as read.
                    string firmware_hmi_hmi = iniReader_config.Read("DEVICE_DATA", "211");
                    string firmware_hmi_dr = iniReader_config.Read("DEVICE_DATA", "231");
                    string firmware_hmi_can = iniReader_config.Read("DEVICE_DATA", "10041");
                    if (firmware_hmi_ke != "")
                    {
                        textBox_ke_fw.Text = firmware_hmi_ke;
                        textBox_hmi_fw.Text = firmware_hmi_hmi;
                        textBox_dr_fw.Text = firmware_hmi_dr;
                        textBox_can_fw.Text = firmware_hmi_can;
                    }

                    // "SYSTEM_EVENTS"
                    string[] system_event_keys, system_event_values;
                    // The section's entries arrive as parallel key and value arrays. The loop
                    // below pairs them by index, so the value array has to be at least as long as
                    // the key array.
                    iniReader_config.GetAllKeyValues("SYSTEM_EVENTS", out system_event_keys, out system_event_values);
                    // Clearing first means each load shows only this file's events, not the
                    // previous file's.
                    dataGridView_systemEvents.Rows.Clear();
                    dataGridView_systemEvents.Refresh();
                    // With AllowUserToAddRows on, the grid keeps its blank new-row entry at
                    // Rows[0] even after the clear. The loop clones that entry as the template for
                    // every event row. Without it, Rows[0] would not exist after Clear, and the
                    // first clone would throw.
                    dataGridView_systemEvents.AllowUserToAddRows = true;
                    // Index 0 of this table belongs to code 257 and index 20 to code 277. The
                    // twenty-one entries must stay in code order, because the default branch below
                    // subtracts 257 to pick one.
                    string[] event_string = { "Alarm: OVP",            // 257
                                              "Alarm: OCP Source",     // 258
                                              "Alarm: OPP Source",     // 259
                                              "Alarm: OT",             // 260
                                              "Alarm: OT",             // 261
                                              "Alarm: PF",             // 262
                                              "Alarm: PF",             // 263
                                              "Alarm: PF",             // 264
                                              "Alarm: OCP Sink",       // 265
                                              "Alarm: OPP Sink",       // 266
                                              "Error: MSP",            // 267
                                              "Event: UVD",            // 268 
                                              "Event: OVD",            // 269
                                              "Event: UCD Source",     // 270
                                              "Event: OCD Source",     // 271
                                              "Event: OPD Source",     // 272
                                              "Event: UCD Sink",       // 273
                                              "Event: OCD Sink",       // 274 
                                              "Event: OPD Sink",       // 275
                                              "Alarm: FOVP",           // 276
                                              "Alarm: SF",             // 277
                                            };

                    // A null key array skips the event list entirely, leaving only the grid's
                    // new-row entry after the clear.
                    if (system_event_keys != null)
                    {
                        for (int i = 0; i < system_event_keys.Length; i++)
                        {
                            DataGridViewRow rw = (DataGridViewRow)dataGridView_systemEvents.Rows[0].Clone(); // clone always the first row, adding cleared rows seems to take a long time
                            // Starts empty; every path through the switch assigns a label before
                            // the cell is filled.
                            string eventcode_string = "";
                            // Each key must be a number from 0 to 65535. Anything else throws and
                            // ends the method, and the rows added so far stay in the grid. Codes
                            // with their own case take priority, and the default branch handles
                            // the 257–277 range and everything unknown.
                            switch (ushort.Parse(system_event_keys[i]))
                            {   // HMI states
                                case 235: eventcode_string = "Remote: None (CTO)"; break;
                                case 956: eventcode_string = "Error: EEPROM HMI"; break;
                                case 957: eventcode_string = "Error: EEPROM KE"; break;
                                case 958: eventcode_string = "Error: No DR found"; break;
                                case 959: eventcode_string = "Error: No KE found"; break;
                                case 960: eventcode_string = "Error: KE-HMI communication errors"; break;
                                case 961: eventcode_string = "Error: Voltage nominal value is zero"; break;
                                case 962: eventcode_string = "Error: Current nominal value is zero"; break;
                                case 963: eventcode_string = "Error: Power nominal value is zero"; break;
                                case 964: eventcode_string = "Event: Communication restored"; break;
                                case 1070: eventcode_string = "Alarm: OCP"; break;
                                case 1071: eventcode_string = "Alarm: OPP"; break;
                                case 1072: eventcode_string = "Event: UCD"; break;
                                case 1073: eventcode_string = "Event: OCD"; break;
                                case 1074: eventcode_string = "Event: OPD"; break;
                                case 1129: eventcode_string = "Event: Com. timeout"; break;
                                case 1130: eventcode_string = "Error 100: HMI rebooted because due to an exception"; break;
                                case 1131: eventcode_string = "Error 101: HMI rebooted because due to an exception"; break;
                                case 1132: eventcode_string = "Error 102: HMI rebooted because due to an exception"; break;
                                case 1133: eventcode_string = "Error 103: HMI rebooted because due to an exception"; break;
                                case 1134: eventcode_string = "Error 104: HMI rebooted because due to an exception"; break;
                                case 1135: eventcode_string = "Error 105: HMI rebooted because due to an exception"; break;
                                case 1136: eventcode_string = "Error 106: HMI rebooted because due to an exception"; break;

                                default:
                                    // Example: key "265" has no case of its own, falls within 257
                                    // to 277, and picks index 265 - 257 = 8, the sink OCP alarm.
                                    // Key "300" falls outside the range and gets the unknown-error
                                    // text.
                                    if ((ushort.Parse(system_event_keys[i]) >= 257) && (ushort.Parse(system_event_keys[i]) <= 277))
                                    {
                                    eventcode_string = event_string[ushort.Parse(system_event_keys[i]) - 257];  // device states
                                    }
                                    else
                                    {
                                        eventcode_string = "Error: Unknown error, check HMI firmware version and text file";
                                    }
                                break;
                            }
                            // The cell joins the label and the raw value with one space, and only
                            // the first cell is filled. Every row is set to a fixed height of 21
                            // pixels before it is added.
                            rw.Cells[0].Value = eventcode_string + " " + system_event_values[i];
                            rw.Height = 21;
                            dataGridView_systemEvents.Rows.Add(rw);
                        }
                    }

                    // "DEVICE"
                    string state_bits_device = iniReader_config.Read(section_device, "505"); //ok
                    // The second state word (511) and the three actual-value percents (507 to 509)
                    // are parsed only when 505 is non-empty. In that case all four must be
                    // numeric, or the method returns false.
                    string state_bits_device_2 = iniReader_config.Read(section_device, "511");
                    string actual_voltage_percent = iniReader_config.Read(section_device, "507"); //ok
                    string actual_curr_percent = iniReader_config.Read(section_device, "508"); //ok
                    string actual_power_percent = iniReader_config.Read(section_device, "509"); //ok
                    // The separator is swapped here because the nominal values are parsed just
                    // below for the actual-value conversion. The same swap runs again after the
                    // branch for the stored fields. The minimum resistance is not used here, so it
                    // is left for that later pass.
                    nominal_voltage = nominal_voltage.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    nominal_current = nominal_current.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    nominal_power = nominal_power.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    max_internal_resistance = max_internal_resistance.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    if (state_bits_device != "")
                    {
                        // The nominal fields have to be set before the conversions, because
                        // PercentValueToRealValue takes each stored percent together with the
                        // matching nominal value. An empty nominal keeps the field's previous
                        // value, so the conversion then uses whatever an earlier load left there.
                        if (nominal_voltage != "") { calibration_nominal_voltage = float.Parse(nominal_voltage); }
                        if (nominal_current != "") { calibration_nominal_current = float.Parse(nominal_current); }
                        if (nominal_power != "") { calibration_nominal_power = float.Parse(nominal_power); }
                        // The real value comes back as double and is narrowed to float before
                        // ToString. The box therefore shows float precision in the current
                        // culture's number format.
                        textBox_actual_volt.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(actual_voltage_percent), Convert.ToDouble(calibration_nominal_voltage))).ToString();
                        textBox_actual_curr.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(actual_curr_percent), Convert.ToDouble(calibration_nominal_current))).ToString();
                        textBox_actual_pow.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(actual_power_percent), Convert.ToDouble(calibration_nominal_power))).ToString();

                        // The state word is parsed as uint so that all 32 bits, including bit 31,
                        // fit. Its low five bits (mask 0x1F) pick the access string with an index
                        // from 0 to 31. Example: a word of 0x23 passes 3 to get_access_string and
                        // also sets bit 5, which the next box shows.
                        uint state_bits_device_int = uint.Parse(state_bits_device);
                        uint state_bits_device_2_int = uint.Parse(state_bits_device_2);
                        // "DEVICE" 
                        textBox_state_interface.Text = GlobalVar.get_access_string((int)(state_bits_device_int & 0x1F));
                        // Bits 5 to 8 each drive one two-state box. Standby uses its own On/Off
                        // words rather than the shared True/False texts, and bit 6 chooses between
                        // Master and Slave.
                        if ((state_bits_device_int & (1 << 5)) != 0) { textBox_state_encfg.Text = on; } else { textBox_state_encfg.Text = off; }
                        if ((state_bits_device_int & (1 << 6)) != 0) { textBox_state_mst.Text = "Master"; } else { textBox_state_mst.Text = "Slave"; }
                        if ((state_bits_device_int & (1 << 7)) != 0) { textBox_state_stby.Text = "On"; } else { textBox_state_stby.Text = "Off"; }
                        if ((state_bits_device_int & (1 << 8)) != 0) { textBox_state_cal.Text = on; } else { textBox_state_cal.Text = off; }
                        // The regulation mode is in bits 9 and 10, so after the shift by 8 the
                        // 0x06 mask gives 0, 2, 4 or 6.
                        byte reg_state = (byte)((state_bits_device_int >> 8) & 0x06);
                        // Example: a state word of 0x400 has only bit 10 set. Shifting by 8 gives
                        // 0x4, and the mask keeps 4, shown as CC. All four possible mask results
                        // have a case, so this box is always written.
                        switch (reg_state)
                        {
                            case 0x00: textBox_state_reg.Text = "CV"; break;
                            case 0x02: textBox_state_reg.Text = "CR"; break;
                            case 0x04: textBox_state_reg.Text = "CC"; break;
                            case 0x06: textBox_state_reg.Text = "CP"; break;
                        }
                        // Bits 11 to 31 each drive one box. Most show the shared on/off texts, and
                        // bit 12 chooses between Sink and Source.
                        if ((state_bits_device_int & (1 << 11)) != 0) { textBox_state_remote.Text = on; } else { textBox_state_remote.Text = off; }
                        if ((state_bits_device_int & (1 << 12)) != 0) { textBox_state_opmode.Text = "Sink"; } else { textBox_state_opmode.Text = "Source"; }
                        if ((state_bits_device_int & (1 << 13)) != 0) { textBox_state_fgmode.Text = on; } else { textBox_state_fgmode.Text = off; }
                        if ((state_bits_device_int & (1 << 14)) != 0) { textBox_state_sense.Text = on; } else { textBox_state_sense.Text = off; }
                        if ((state_bits_device_int & (1 << 15)) != 0) { textBox_state_alarm.Text = on; } else { textBox_state_alarm.Text = off; }
                        if ((state_bits_device_int & (1 << 16)) != 0) { textBox_error_ovp.Text = on; } else { textBox_error_ovp.Text = off; }
                        if ((state_bits_device_int & (1 << 17)) != 0) { textBox_error_ocp.Text = on; } else { textBox_error_ocp.Text = off; }
                        if ((state_bits_device_int & (1 << 18)) != 0) { textBox_error_opp.Text = on; } else { textBox_error_opp.Text = off; }
                        if ((state_bits_device_int & (1 << 19)) != 0) { textBox_error_ot.Text = on; } else { textBox_error_ot.Text = off; }
                        if ((state_bits_device_int & (1 << 20)) != 0) { textBox_error_otpre.Text = on; } else { textBox_error_otpre.Text = off; }
                        if ((state_bits_device_int & (1 << 21)) != 0) { textBox_error_pf1.Text = on; } else { textBox_error_pf1.Text = off; }
                        if ((state_bits_device_int & (1 << 22)) != 0) { textBox_error_pf2.Text = on; } else { textBox_error_pf2.Text = off; }
                        if ((state_bits_device_int & (1 << 23)) != 0) { textBox_error_pf3.Text = on; } else { textBox_error_pf3.Text = off; }
                        if ((state_bits_device_int & (1 << 24)) != 0) { textBox_error_uvd.Text = on; } else { textBox_error_uvd.Text = off; }
                        if ((state_bits_device_int & (1 << 25)) != 0) { textBox_error_ovd.Text = on; } else { textBox_error_ovd.Text = off; }
                        if ((state_bits_device_int & (1 << 26)) != 0) { textBox_error_ucd.Text = on; } else { textBox_error_ucd.Text = off; }
                        if ((state_bits_device_int & (1 << 27)) != 0) { textBox_error_ocd.Text = on; } else { textBox_error_ocd.Text = off; }
                        if ((state_bits_device_int & (1 << 28)) != 0) { textBox_error_opd.Text = on; } else { textBox_error_opd.Text = off; }
                        if ((state_bits_device_int & (1 << 29)) != 0) { textBox_error_mss.Text = on; } else { textBox_error_mss.Text = off; }
                        if ((state_bits_device_int & (1 << 30)) != 0) { textBox_error_aio.Text = on; } else { textBox_error_aio.Text = off; }
                        // The 1u mask keeps the bit-31 test unsigned, like the uint state word it
                        // is applied to.
                        if ((state_bits_device_int & (1u << 31)) != 0) { textBox_error_oxpload.Text = on; } else { textBox_error_oxpload.Text = off; }
                        // "DEVICE"  2
                        if ((state_bits_device_2_int & (1 << 0)) != 0) { textBox_state_fovp.Text = on; } else { textBox_state_fovp.Text = off; }
                        // Only bits 0 to 3 of the second state word are shown; any higher bits are
                        // ignored.
                        if ((state_bits_device_2_int & (1 << 1)) != 0) { textBox_state_sf.Text = on; } else { textBox_state_sf.Text = off; }
                        if ((state_bits_device_2_int & (1 << 2)) != 0) { textBox_state_cte.Text = on; } else { textBox_state_cte.Text = off; }
                        if ((state_bits_device_2_int & (1 << 3)) != 0) { textBox_state_unr.Text = on; } else { textBox_state_unr.Text = off; }
                    }

                    // "DEVICE_EVENTS"
                    string ov_incident_count = iniReader_config.Read(section_device_events, "520"); //520
                    // The nine incident counters, keys 520 to 528, are gated on 520 and copied as
                    // text without parsing, so any text in the file is shown as it is.
                    string oc_ps_incident_count = iniReader_config.Read(section_device_events, "521"); //521
                    string op_ps_incident_count = iniReader_config.Read(section_device_events, "522"); //522
                    string ot_incident_count = iniReader_config.Read(section_device_events, "523"); //523
                    string pf_incident_count = iniReader_config.Read(section_device_events, "524"); //524
                    string oc_el_incident_count = iniReader_config.Read(section_device_events, "525"); //525
                    string op_el_incident_count = iniReader_config.Read(section_device_events, "526"); //526
                    string sf_incident_count = iniReader_config.Read(section_device_events, "527"); //527
                    string fovp_incident_count = iniReader_config.Read(section_device_events, "528"); //528
                    if (ov_incident_count != "")
                    {
                        textBox_ov_count.Text = ov_incident_count;
                        textBox_oc_ps_count.Text = oc_ps_incident_count;
                        textBox_op_ps_count.Text = op_ps_incident_count;
                        textBox_ot_count.Text = ot_incident_count;
                        textBox_pf_count.Text = pf_incident_count;
                        textBox_oc_el_count.Text = oc_el_incident_count;
                        textBox_op_el_count.Text = op_el_incident_count;
                        textBox_sf_count.Text = sf_incident_count;
                        textBox_fovp_count.Text = fovp_incident_count;
                    }

                    // "PRESETS"
                    string power_el_percent = iniReader_config.Read(section_presets, "498");//498
                    // Presets, protection thresholds, limits and user events are all read before
                    // any of them is shown. They stay as percent text until the conversion blocks
                    // below.
                    string current_el_percent = iniReader_config.Read(section_presets, "499");//499
                    string voltage_percent = iniReader_config.Read(section_presets, "500"); //500
                    string current_ps_percent = iniReader_config.Read(section_presets, "501"); //501
                    string power_ps_percent = iniReader_config.Read(section_presets, "502"); //502
                    string resistance_ps_percent = iniReader_config.Read(section_presets, "503"); //503
                    string resistance_el_percent = iniReader_config.Read(section_presets, "504"); //504

                    // "PROTECTION"
                    string ovp_percent = iniReader_config.Read(section_protection, "550"); //550
                    string ocp_ps_percent = iniReader_config.Read(section_protection, "553"); //553
                    string opp_ps_percent = iniReader_config.Read(section_protection, "556");//556
                    string ocp_el_percent = iniReader_config.Read(section_protection, "569");//569
                    string opp_el_percent = iniReader_config.Read(section_protection, "570");//570

                    // "LIMITS"
                    string limit_voltage_max = iniReader_config.Read(section_limits, "9000");//9000
                    string limit_voltage_min = iniReader_config.Read(section_limits, "9001");//9001
                    string limit_current_ps_max = iniReader_config.Read(section_limits, "9002");//9002
                    string limit_current_ps_min = iniReader_config.Read(section_limits, "9003");//9003
                    string limit_power_ps_max = iniReader_config.Read(section_limits, "9004");//9004
                    string limit_power_el_max = iniReader_config.Read(section_limits, "9005");//9005
                    string limit_resistance_ps_max = iniReader_config.Read(section_limits, "9006");//9006
                    string limit_resistance_el_max = iniReader_config.Read(section_limits, "9007");//9007
                    string limit_current_el_max = iniReader_config.Read(section_limits, "9008");//9008
                    string limit_current_el_min = iniReader_config.Read(section_limits, "9009");//9009

                    // "USER_EVENTS"
                    string uvd_user_setpoint = iniReader_config.Read(section_user_events, "559");//559
                    string uvd_user_event = iniReader_config.Read(section_user_events, "560");//560
                    string ovd_user_setpoint = iniReader_config.Read(section_user_events, "561");//561
                    string ovd_user_event = iniReader_config.Read(section_user_events, "562");//562
                    string ucd_ps_user_setpoint = iniReader_config.Read(section_user_events, "563");//563
                    string ucd_ps_user_event = iniReader_config.Read(section_user_events, "564");//564
                    string ocd_ps_user_setpoint = iniReader_config.Read(section_user_events, "565");//565
                    string ocd_ps_user_event = iniReader_config.Read(section_user_events, "566");//566
                    string opd_ps_user_setpoint = iniReader_config.Read(section_user_events, "567");//567
                    string opd_ps_user_event = iniReader_config.Read(section_user_events, "568");//568
                    string ucd_el_user_setpoint = iniReader_config.Read(section_user_events, "571");//571
                    string ucd_el_user_event = iniReader_config.Read(section_user_events, "572");//572
                    string ocd_el_user_setpoint = iniReader_config.Read(section_user_events, "573");//573
                    string ocd_el_user_event = iniReader_config.Read(section_user_events, "574"); //574
                    string opd_el_user_setpoint = iniReader_config.Read(section_user_events, "575"); //575
                    string opd_el_user_event = iniReader_config.Read(section_user_events, "576"); //576

                    // Gated on key 498 alone. This block parses the nominal values again, along
                    // with the maximum resistance, so the conversions have them even if the
                    // device-state block above was skipped. Both resistance presets use the
                    // maximum resistance as their reference.
                    if (power_el_percent != "")
                    {
                        if (nominal_voltage != "") { calibration_nominal_voltage = float.Parse(nominal_voltage); }
                        if (nominal_current != "") { calibration_nominal_current = float.Parse(nominal_current); }
                        if (nominal_power != "") { calibration_nominal_power = float.Parse(nominal_power); }
                        if (max_internal_resistance != "") { calibration_nominal_resistance_max = float.Parse(max_internal_resistance); }
                        // Each value uses the nominal of its own quantity. Voltage is used for the
                        // voltage preset and OVP, current for both current presets and both OCP
                        // thresholds, and power for both power presets and both OPP thresholds.
                        textBox_volt.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(voltage_percent), Convert.ToDouble(calibration_nominal_voltage))).ToString();
                        textBox_curr_ps.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(current_ps_percent), Convert.ToDouble(calibration_nominal_current))).ToString();
                        textBox_pow_ps.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(power_ps_percent), Convert.ToDouble(calibration_nominal_power))).ToString();
                        textBox_res_ps.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(resistance_ps_percent), Convert.ToDouble(calibration_nominal_resistance_max))).ToString();
                        textBox_res_el.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(resistance_el_percent), Convert.ToDouble(calibration_nominal_resistance_max))).ToString();
                        textBox_pow_el.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(power_el_percent), Convert.ToDouble(calibration_nominal_power))).ToString();
                        textBox_curr_el.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(current_el_percent), Convert.ToDouble(calibration_nominal_current))).ToString();
                        textBox_ovp.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(ovp_percent), Convert.ToDouble(calibration_nominal_voltage))).ToString();
                        textBox_ocp_ps.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(ocp_ps_percent), Convert.ToDouble(calibration_nominal_current))).ToString();
                        textBox_opp_ps.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(opp_ps_percent), Convert.ToDouble(calibration_nominal_power))).ToString();
                        textBox_ocp_el.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(ocp_el_percent), Convert.ToDouble(calibration_nominal_current))).ToString();
                        textBox_opp_el.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(opp_el_percent), Convert.ToDouble(calibration_nominal_power))).ToString();
                    }

                    // Gated on key 9000 alone, this block converts limits and user-event setpoints
                    // using the nominal fields as they stand. If the preset block did not run, the
                    // references are whatever those fields held before this call, including the
                    // maximum resistance for the two resistance limits.
                    if (limit_voltage_max != "")
                    {
                        textBox_umax.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(limit_voltage_max), Convert.ToDouble(calibration_nominal_voltage))).ToString();
                        textBox_umin.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(limit_voltage_min), Convert.ToDouble(calibration_nominal_voltage))).ToString();
                        textBox_imax_ps.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(limit_current_ps_max), Convert.ToDouble(calibration_nominal_current))).ToString();
                        textBox_imin_ps.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(limit_current_ps_min), Convert.ToDouble(calibration_nominal_current))).ToString();
                        textBox_pmax_ps.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(limit_power_ps_max), Convert.ToDouble(calibration_nominal_power))).ToString();
                        textBox_pmax_el.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(limit_power_el_max), Convert.ToDouble(calibration_nominal_power))).ToString();
                        textBox_rmax_ps.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(limit_resistance_ps_max), Convert.ToDouble(calibration_nominal_resistance_max))).ToString();
                        textBox_rmax_el.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(limit_resistance_el_max), Convert.ToDouble(calibration_nominal_resistance_max))).ToString();
                        textBox_imax_el.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(limit_current_el_max), Convert.ToDouble(calibration_nominal_current))).ToString();
                        textBox_imin_el.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(limit_current_el_min), Convert.ToDouble(calibration_nominal_current))).ToString();

                        // The user-event setpoints use the same references as the matching limits.
                        // Voltage is used for UVD and OVD, current for the UCD and OCD boxes, and
                        // power for the OPD boxes.
                        textBox_uvd.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(uvd_user_setpoint), Convert.ToDouble(calibration_nominal_voltage))).ToString();
                        textBox_ovd.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(ovd_user_setpoint), Convert.ToDouble(calibration_nominal_voltage))).ToString();

                        textBox_ucd_ps.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(ucd_ps_user_setpoint), Convert.ToDouble(calibration_nominal_current))).ToString();
                        textBox_ocd_ps.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(ocd_ps_user_setpoint), Convert.ToDouble(calibration_nominal_current))).ToString();
                        textBox_opd_ps.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(opd_ps_user_setpoint), Convert.ToDouble(calibration_nominal_power))).ToString();

                        textBox_ucd_el.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(ucd_el_user_setpoint), Convert.ToDouble(calibration_nominal_current))).ToString();
                        textBox_ocd_el.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(ocd_el_user_setpoint), Convert.ToDouble(calibration_nominal_current))).ToString();
                        textBox_opd_el.Text = ((float)GlobalVar.PercentValueToRealValue(ushort.Parse(opd_el_user_setpoint), Convert.ToDouble(calibration_nominal_power))).ToString();

                        // The eight user-event codes are passed to getEventString as raw text,
                        // with no gating beyond the 9000 check.
                        textBox_uvd_event.Text = getEventString(uvd_user_event);
                        textBox_ovd_event.Text = getEventString(ovd_user_event);
                        textBox_ucd_ps_event.Text = getEventString(ucd_ps_user_event);
                        textBox_ocd_ps_event.Text = getEventString(ocd_ps_user_event);
                        textBox_opd_ps_event.Text = getEventString(opd_ps_user_event);
                        textBox_ucd_el_event.Text = getEventString(ucd_el_user_event);
                        textBox_ocd_el_event.Text = getEventString(ocd_el_user_event);
                        textBox_opd_el_event.Text = getEventString(opd_el_user_event);
                    }

                    // "DEVICE" control state bits
                    string control_state_bits = iniReader_config.Read(section_device, "400");
                    // Key 400 is a single control word parsed as uint. Bits 9, 11, 20 and 25 to 30
                    // are not shown anywhere.
                    if (control_state_bits != "")
                    {
                        uint control_state_bits_int = uint.Parse(control_state_bits);
                        if ((control_state_bits_int & (1 << 0)) != 0) { textBox_ms_type_bit.Text = "Master"; } else { textBox_ms_type_bit.Text = "Slave"; }
                        // The wave mode is taken from the lowest set bit among bits 1 to 4. A word
                        // with bits 1 and 2 both set shows I-Wave, and a word with none of them
                        // set shows None.
                        if ((control_state_bits_int & (1 << 1)) != 0) { textBox_fg_bit.Text = "I-Wave"; } else if ((control_state_bits_int & (1 << 2)) != 0) { textBox_fg_bit.Text = "U-Wave"; } else if ((control_state_bits_int & (1 << 3)) != 0) { textBox_fg_bit.Text = "P-Wave"; } else if ((control_state_bits_int & (1 << 4)) != 0) { textBox_fg_bit.Text = "Res"; } else { textBox_fg_bit.Text = "None"; }
                        // Bit 5 takes precedence over bit 6 when both are set.
                        if ((control_state_bits_int & (1 << 5)) != 0) { textBox_table_xy_bit.Text = "IU PS"; } else if ((control_state_bits_int & (1 << 6)) != 0) { textBox_table_xy_bit.Text = "IU EL"; } else if ((control_state_bits_int & 0x60) != 0) { textBox_table_xy_bit.Text = "IU"; } else { textBox_table_xy_bit.Text = "None"; }
                        if ((control_state_bits_int & (1 << 7)) != 0) { textBox_shdn_bit.Text = on; } else { textBox_shdn_bit.Text = off; }
                        if ((control_state_bits_int & (1 << 8)) != 0) { textBox_stby_bit.Text = on; } else { textBox_stby_bit.Text = off; }
                        if ((control_state_bits_int & (1 << 10)) != 0) { textBox_wave_start_bit.Text = on; } else { textBox_wave_start_bit.Text = off; }
                        if ((control_state_bits_int & (1 << 12)) != 0) { textBox_pv_bit.Text = on; } else { textBox_pv_bit.Text = off; }
                        if ((control_state_bits_int & (1 << 13)) != 0) { textBox_remote_bit.Text = on; } else { textBox_remote_bit.Text = off; }
                        if ((control_state_bits_int & (1 << 14)) != 0) { textBox_menu_bit.Text = on; } else { textBox_menu_bit.Text = off; }
                        if ((control_state_bits_int & (1 << 15)) != 0) { textBox_uir__bit.Text = on; } else { textBox_uir__bit.Text = off; }
                        if ((control_state_bits_int & (1 << 16)) != 0) { textBox_ms_enabled_bit.Text = on; } else { textBox_ms_enabled_bit.Text = off; }
                        if ((control_state_bits_int & (1 << 17)) != 0) { textBox_ms_mode_bit.Text = "Master"; } else { textBox_ms_mode_bit.Text = "Slave"; }
                        if ((control_state_bits_int & (1 << 18)) != 0) { textBox_local_bit.Text = on; } else { textBox_local_bit.Text = off; }
                        if ((control_state_bits_int & (1 << 19)) != 0) { textBox_dc_after_pf__bit.Text = "Auto"; } else { textBox_dc_after_pf__bit.Text = "Off"; }
                        if ((control_state_bits_int & (1 << 21)) != 0) { textBox_ai_remsb_action_bit.Text = "Auto"; } else { textBox_ai_remsb_action_bit.Text = "Off"; }
                        if ((control_state_bits_int & (1 << 22)) != 0) { textBox_vpid_bit.Text = "Fast"; } else { textBox_vpid_bit.Text = "Slow"; }
                        if ((control_state_bits_int & (1 << 23)) != 0) { textBox_ai_vref_bit.Text = "5V"; } else { textBox_ai_vref_bit.Text = "10V"; }
                        if ((control_state_bits_int & (1 << 24)) != 0) { textBox_ai_remsb_level_bit.Text = "Inverted"; } else { textBox_ai_remsb_level_bit.Text = "Normal"; }
                        // Bit 31 needs the unsigned 1u mask, as in the device state word.
                        if ((control_state_bits_int & (1u << 31)) != 0) { textBox_dc_after_remote_bit.Text = "Auto"; } else { textBox_dc_after_remote_bit.Text = "Off"; }
                    }


                    // "MASTER_SLAVE_SETUP"
                    string ms_state_bits = iniReader_config.Read(section_master_slave_setup, "655"); //ok
                    // The master-slave values are shown only when 655 is non-empty. Voltage,
                    // current, power and slave count are copied as raw text, without parsing or
                    // conversion.
                    string ms_voltage = iniReader_config.Read(section_master_slave_setup, "656"); //ok
                    string ms_curr = iniReader_config.Read(section_master_slave_setup, "658"); //ok
                    string ms_power = iniReader_config.Read(section_master_slave_setup, "660"); //ok
                    string ms_slaves = iniReader_config.Read(section_master_slave_setup, "662"); //ok
                    string ms_masterTerm = iniReader_config.Read(section_master_slave_setup, "666"); //ok
                    string ms_masterBias = iniReader_config.Read(section_master_slave_setup, "667"); //ok
                    if (ms_state_bits != "")
                    {
                        uint ms_state_bits_int = uint.Parse(ms_state_bits);
                        // Only states 0 to 7 have a label. Any other number leaves the box with
                        // its previous text.
                        switch (ms_state_bits_int)
                        {
                            case 0:
                                textBox_ms_condition.Text = "INIT NO";
                                break;
                            case 1:
                                textBox_ms_condition.Text = "INIT OK";
                                break;
                            case 2:
                                textBox_ms_condition.Text = "INIT NEW";
                                break;
                            case 3:
                                textBox_ms_condition.Text = "INIT WAIT";
                                break;
                            case 4:
                                textBox_ms_condition.Text = "INIT CHK";
                                break;
                            case 5:
                                textBox_ms_condition.Text = "INIT FIRST";
                                break;
                            case 6:
                                textBox_ms_condition.Text = "INIT IDLE";
                                break;
                            case 7:
                                textBox_ms_condition.Text = "INIT MSP";
                                break;
                        }
                        textBox_ms_voltage.Text = ms_voltage;
                        textBox_ms_current.Text = ms_curr;
                        textBox_ms_power.Text = ms_power;
                        textBox_ms_slaves.Text = ms_slaves;
                        // Only the exact text "0" shows off. Any other value, including an empty
                        // string from a missing key, shows on.
                        if (ms_masterTerm == "0") { textBox_ms_bus_term.Text = off; } else { textBox_ms_bus_term.Text = on; }
                        if (ms_masterBias == "0") { textBox_ms_bus_bias.Text = off; } else { textBox_ms_bus_bias.Text = on; }
                    }

                    // "ANALOG_INTERFACE_SETUP"
                    string ai_pin14_function = iniReader_config.Read(section_analog_interface_setup, "440"); //ok
                    // The four pin-function values are parsed only when 440 is non-empty. Each
                    // must then be numeric, or the method returns false.
                    string ai_pin6_function = iniReader_config.Read(section_analog_interface_setup, "441"); //ok
                    string ai_pin15_function = iniReader_config.Read(section_analog_interface_setup, "442"); //ok
                    string ai_pin9_10_function = iniReader_config.Read(section_analog_interface_setup, "443"); //ok

                    if (ai_pin14_function != "")
                    {
                        uint ai_pin14_function_int = uint.Parse(ai_pin14_function);
                        uint ai_pin6_function_int = uint.Parse(ai_pin6_function);
                        uint ai_pin15_function_int = uint.Parse(ai_pin15_function);
                        uint ai_pin9_10_function_int = uint.Parse(ai_pin9_10_function);
                        // In each of the four pin switches, a number without a case leaves that
                        // box's previous text unchanged.
                        switch (ai_pin14_function_int)
                        {
                            case 0:
                                textBox_pin14.Text = "OVP";
                                break;
                            case 1:
                                textBox_pin14.Text = "OCP";
                                break;
                            case 2:
                                textBox_pin14.Text = "OPP";
                                break;
                            case 3:
                                textBox_pin14.Text = "OVP+OCP";
                                break;
                            case 4:
                                textBox_pin14.Text = "OVP+OPP";
                                break;
                            case 5:
                                textBox_pin14.Text = "OCP+OPP";
                                break;
                            case 6:
                                textBox_pin14.Text = "OVP+OCP+OPP";
                                break;
                        }
                        switch (ai_pin6_function_int)
                        {
                            case 0:
                                textBox_pin6.Text = "OT+PF";
                                break;
                            case 1:
                                textBox_pin6.Text = "OT";
                                break;
                            case 2:
                                textBox_pin6.Text = "PF";
                                break;
                        }
                        switch (ai_pin15_function_int)
                        {
                            case 0:
                                textBox_pin15.Text = "CV";
                                break;
                            case 1:
                                textBox_pin15.Text = "DC status";
                                break;
                        }
                        switch (ai_pin9_10_function_int)
                        {
                            case 0:
                                textBox_pin9_10.Text = "Default";
                                break;
                            case 1:
                                textBox_pin9_10.Text = "Current(EL)";
                                break;
                            case 2:
                                textBox_pin9_10.Text = "Current(PS)";
                                break;
                            case 3:
                                textBox_pin9_10.Text = "Mode A";
                                break;
                            case 4:
                                textBox_pin9_10.Text = "Mode B";
                                break;
                            case 5:
                                textBox_pin9_10.Text = "Curr. EL/PS";
                                break;
                        }
                    }


                    // "DEVICE" DC output states
                    string dc_state_poweron = iniReader_config.Read(section_device, "408");
                    // Both DC states are gated on 408. Key 577 shows Off only for exactly "0", and
                    // key 408 shows Off only for exactly "65535". Every other text, including an
                    // empty one, shows Restore.
                    string dc_state_outputongoing = iniReader_config.Read(section_device, "577");
                    if (dc_state_poweron != "")
                    {
                        if (dc_state_outputongoing == "0")
                        {
                            textBox_dc_after_ot_577.Text = "Off";
                        }
                        else
                        {
                            textBox_dc_after_ot_577.Text = "Restore";
                        }
                        if (dc_state_poweron == "65535")
                        {
                            textBox_dc_power_on_408.Text = "Off";
                        }
                        else
                        {
                            textBox_dc_power_on_408.Text = "Restore";
                        }
                    }

                    // "DEVICE"
                    string state_bits_self = iniReader_config.Read(section_device, "459"); //ok
                    // The self-test word (459) gates the block, and the EEPROM word (460) must
                    // then also be numeric. Five self-test bits and six EEPROM bits are shown;
                    // higher bits are ignored.
                    string state_bits_eeprom = iniReader_config.Read(section_device, "460");
                    if (state_bits_self != "")
                    {
                        uint state_bits_self_int = uint.Parse(state_bits_self);
                        uint state_bits_eeprom_int = uint.Parse(state_bits_eeprom);
                        // "DEVICE" self test
                        if ((state_bits_self_int & (1 << 0)) != 0) { textBox_Self_Bit0.Text = on; } else { textBox_Self_Bit0.Text = off; }
                        if ((state_bits_self_int & (1 << 1)) != 0) { textBox_Self_Bit1.Text = on; } else { textBox_Self_Bit1.Text = off; }
                        if ((state_bits_self_int & (1 << 2)) != 0) { textBox_Self_Bit2.Text = on; } else { textBox_Self_Bit2.Text = off; }
                        if ((state_bits_self_int & (1 << 3)) != 0) { textBox_Self_Bit3.Text = on; } else { textBox_Self_Bit3.Text = off; }
                        if ((state_bits_self_int & (1 << 4)) != 0) { textBox_Self_Bit4.Text = on; } else { textBox_Self_Bit4.Text = off; }
                        // "DEVICE" EEPROM
                        if ((state_bits_eeprom_int & (1 << 0)) != 0) { textBox_EEPROM_Bit0.Text = on; } else { textBox_EEPROM_Bit0.Text = off; }
                        if ((state_bits_eeprom_int & (1 << 1)) != 0) { textBox_EEPROM_Bit1.Text = on; } else { textBox_EEPROM_Bit1.Text = off; }
                        if ((state_bits_eeprom_int & (1 << 2)) != 0) { textBox_EEPROM_Bit2.Text = on; } else { textBox_EEPROM_Bit2.Text = off; }
                        if ((state_bits_eeprom_int & (1 << 3)) != 0) { textBox_EEPROM_Bit3.Text = on; } else { textBox_EEPROM_Bit3.Text = off; }
                        if ((state_bits_eeprom_int & (1 << 4)) != 0) { textBox_EEPROM_Bit4.Text = on; } else { textBox_EEPROM_Bit4.Text = off; }
                        if ((state_bits_eeprom_int & (1 << 5)) != 0) { textBox_EEPROM_Bit5.Text = on; } else { textBox_EEPROM_Bit5.Text = off; }
                    }

                    // "COMMUNICATION_SETUP"
                    string state_bits_cmd_if = iniReader_config.Read(section_communication_setup, "10000"); //ok
                    // The 10000 text stays in scope because the HMI Ethernet block further down
                    // parses it for its own flag bits. If it is empty and that block runs, the
                    // parse there throws and the method returns false.
                    if (state_bits_cmd_if != "")
                    {
                        // Interfaces
                        uint cto_if = uint.Parse(iniReader_config.Read(section_communication_setup, "10801")); //ok
                        textBox_IF_CTO_Timeout.Text = iniReader_config.Read(section_communication_setup, "10800"); //ok
                        if ((cto_if & (1 << 0)) != 0) { textBox_IF_CTO.Text = on; } else { textBox_IF_CTO.Text = off; }
                        textBox_IF_UsbTimeout.Text = iniReader_config.Read(section_communication_setup, "10566");
                    }

                    // "INTERNAL_ETHERNET_INTERFACE"
                    string ke_lan_state = iniReader_config.Read(section_ethernet_ke, "10820");
                    // Gated on the state word 10820. The address, mask, gateway, DNS, port, host,
                    // domain, MAC and timeout texts are shown as read, then bits 7 and 6 of that
                    // word give DHCP and keep-alive.
                    if (ke_lan_state != "")
                    {   // ok
                        textBox_Intern_IP.Text = iniReader_config.Read(section_ethernet_ke, "10823");
                        textBox_Intern_Subnet.Text = iniReader_config.Read(section_ethernet_ke, "10825");
                        textBox_Intern_Gateway.Text = iniReader_config.Read(section_ethernet_ke, "10827");
                        textBox_Intern_DNS.Text = iniReader_config.Read(section_ethernet_ke, "10883");
                        textBox_Intern_Port.Text = iniReader_config.Read(section_ethernet_ke, "10888");
                        textBox_Intern_Host.Text = iniReader_config.Read(section_ethernet_ke, "10829");
                        textBox_Intern_Domain.Text = iniReader_config.Read(section_ethernet_ke, "10856");
                        textBox_Intern_Mac.Text = iniReader_config.Read(section_ethernet_ke, "10885");
                        textBox_Intern_Timeout.Text = iniReader_config.Read(section_ethernet_ke, "10889");
                        uint ethernet_ke_state_bits = uint.Parse(ke_lan_state);
                        if ((ethernet_ke_state_bits & (1 << 7)) != 0) { textBox_Intern_Dhcp.Text = on; } else { textBox_Intern_Dhcp.Text = off; }
                        if ((ethernet_ke_state_bits & (1 << 6)) != 0) { textBox_Intern_KeepAlive.Text = on; } else { textBox_Intern_KeepAlive.Text = off; }
                    }


                    // "ANYBUS_PROFIBUS"
                    string profi_node = iniReader_config.Read(section_profibus, "10251"); //ok
                    // Key 10251 both gates this block and fills the Id box. The other six values
                    // are copied as text.
                    if (profi_node != "")
                    {
                        textBox_Profi_Id.Text = profi_node; //ok
                        textBox_Profi_Node.Text = iniReader_config.Read(section_profibus, "10252"); //ok
                        textBox_Profi_Station.Text = iniReader_config.Read(section_profibus, "10354"); //ok
                        textBox_Profi_Desc.Text = iniReader_config.Read(section_profibus, "10300"); //ok
                        textBox_Profi_Inst.Text = iniReader_config.Read(section_profibus, "10280"); //ok
                        textBox_Profi_Loc.Text = iniReader_config.Read(section_profibus, "10269"); //ok
                        textBox_Profi_Func.Text = iniReader_config.Read(section_profibus, "10253"); //ok
                    }

                    // "ANYBUS_ETHERNET"
                    string hmi_lan_state = iniReader_config.Read(section_ethernet_hmi, "10502"); //ok
                    // Key 10502 both gates the block and supplies the IP box. The remaining
                    // address and name texts are shown exactly as read.
                    if (hmi_lan_state != "")
                    {
                        textBox_Anybus_IP.Text = hmi_lan_state;
                        textBox_Anybus_Subnet.Text = iniReader_config.Read(section_ethernet_hmi, "10504"); //ok
                        textBox_Anybus_Gateway.Text = iniReader_config.Read(section_ethernet_hmi, "10506"); //ok
                        textBox_Anybus_Dns1.Text = iniReader_config.Read(section_ethernet_hmi, "10562"); //ok
                        textBox_Anybus_Dns2.Text = iniReader_config.Read(section_ethernet_hmi, "10564"); //ok
                        textBox_Anybus_Port.Text = iniReader_config.Read(section_ethernet_hmi, "10572"); //ok
                        textBox_Anybus_Domain.Text = iniReader_config.Read(section_ethernet_hmi, "10535"); //ok
                        textBox_Anybus_Host.Text = iniReader_config.Read(section_ethernet_hmi, "10508"); //ok
                        textBox_Anybus_Mac.Text = iniReader_config.Read(section_ethernet_hmi, "10567"); //ok
                        textBox_Anybus_Timeout.Text = iniReader_config.Read(section_ethernet_hmi, "10573"); //ok
                        // Both speed values are parsed inline and must be numeric. Values 0 to 4
                        // have labels, and any other number leaves that speed box's previous text.
                        uint anybus_lan_status_bits = uint.Parse(iniReader_config.Read(section_ethernet_hmi, "10570")); // Speed ok
                        uint anybus_lan_state_bits = uint.Parse(iniReader_config.Read(section_ethernet_hmi, "10571")); // Speed port 2
                        switch (anybus_lan_status_bits)
                        {
                            case 0: textBox_Anybus_Speed1.Text = "Auto"; break;
                            case 1: textBox_Anybus_Speed1.Text = "10Mbit half"; break;
                            case 2: textBox_Anybus_Speed1.Text = "10Mbit full"; break;
                            case 3: textBox_Anybus_Speed1.Text = "100Mbit half"; break;
                            case 4: textBox_Anybus_Speed1.Text = "100Mbit full"; break;
                        }

                        switch (anybus_lan_state_bits)
                        {
                            case 0: textBox_Anybus_Speed2.Text = "Auto"; break;
                            case 1: textBox_Anybus_Speed2.Text = "10Mbit half"; break;
                            case 2: textBox_Anybus_Speed2.Text = "10Mbit full"; break;
                            case 3: textBox_Anybus_Speed2.Text = "100Mbit half"; break;
                            case 4: textBox_Anybus_Speed2.Text = "100Mbit full"; break;
                        }

                        // "COMMUNICATION_SETUP"
                        uint anybus_state_bits = uint.Parse(state_bits_cmd_if);
                        // These flags come from the 10000 word of the communication setup group,
                        // not from this section. Bits 7 and 6 give DHCP and keep-alive, and bits
                        // 10, 9 and 12 give the three interface flags.
                        if ((anybus_state_bits & (1 << 7)) != 0) { textBox_Anybus_Dhcp.Text = on; } else { textBox_Anybus_Dhcp.Text = off; }
                        if ((anybus_state_bits & (1 << 6)) != 0) { textBox_Anybus_KeepAlive.Text = on; } else { textBox_Anybus_KeepAlive.Text = off; }
                        if ((anybus_state_bits & (1 << 10)) != 0) { textBox_IF_NoScpi.Text = on; } else { textBox_IF_NoScpi.Text = off; }
                        if ((anybus_state_bits & (1 << 9)) != 0) { textBox_IF_NoModBus.Text = on; } else { textBox_IF_NoModBus.Text = off; }
                        if ((anybus_state_bits & (1 << 12)) != 0) { textBox_IF_Compliance.Text = on; } else { textBox_IF_Compliance.Text = off; }
                    }

                    // "CAN" (only in production mode)
                    string can_state_bitrate = iniReader_config.Read(section_can, "10700");
                    // CAN settings are gated on the bitrate key 10700. The flag word 10701 and the
                    // interface number 10020 from the communication setup section must then also
                    // be numeric.
                    string can_state_bits = iniReader_config.Read(section_can, "10701");
                    if (can_state_bitrate != "")
                    {
                        uint can_state_bitrate_int = uint.Parse(can_state_bitrate);
                        uint can_state_bits_int = uint.Parse(can_state_bits);
                        uint cmd_interface_int = uint.Parse(iniReader_config.Read(section_communication_setup, "10020"));
                        // The interface table has 28 entries, indexes 0 to 27. Numbers without a
                        // label map to empty strings, and index 27 is the fallback entry.
                        string[] interface_string = { "", "", "", "", "", "Profibus", "", "", "", "RS232", "", "", "", "", "", "", "CANopen", "Devicenet", "Modbus 1P", "Profinet 1P", "Ethernet 1P", "Ethernet 2P", "Modbus 2P", "Profinet 2P", "", "CAN", "EtherCAT", "N/A" };
                        // The clamp keeps the index inside the table. Example: an interface number
                        // of 40 becomes 27 and shows N/A instead of throwing
                        // IndexOutOfRangeException.
                        if (cmd_interface_int > 26) cmd_interface_int = 27;
                        textBox_If_AnybusTyp.Text = interface_string[cmd_interface_int];
                        // Rows are bitrate codes 0 to 10, and each column is the code set for one
                        // interface kind. A dash marks a code that column does not define.
                        string[,] baud_string = new string[,] { // CAN Anybus, CAN CANopen (logarithmic), CAN Devicenet, CAN Anybus (logarithmic) from this file:  Anybus_CAN_Binary_Spec_4.36.pdf
                                                {"125kbps",      "10kbps",      "2400",    "10kbps" },
                                                {"250kbps",      "20kbps",      "4800",    "20kbps"},
                                                {"500kbps",      "50kbps",      "9600",    "50kbps"},
                                                {"Auto",         "100kbps",     "19200",   "100kbps"},
                                                {"-",            "125kbps",     "38400",   "125kbps"},
                                                {"-",            "250kbps",     "57600",   "250kbps"},
                                                {"-",            "500kbps",     "115200",  "500kbps"},
                                                {"-",            "800kbps",     "-",       "1Mbps"},
                                                {"-",            "1Mbps",       "-",       "-"},
                                                {"-",            "Auto",        "-",       "-"},
                                                {"-",            "LSS",         "-",       "-"},
                        };
                        // Interface 9 uses column 2, 17 uses column 0, 16 uses column 1, and 25
                        // and every other number use column 3. Example: bitrate code 7 with
                        // interface 16 gives row 7, column 1, which is "800kbps".
                        int select_column = 0;
                        switch (cmd_interface_int)
                        {
                            case 9: select_column = 2; break;
                            case 17: select_column = 0; break;
                            case 16: select_column = 1; break;
                            case 25: select_column = 3; break;
                            default: select_column = 3; break;
                        }
                        // Codes above 10 fall back to row 0, so the row index stays inside the
                        // eleven-row table, and the uint type rules out negative codes. Example:
                        // code 15 shows the row 0 entry of the chosen column.
                        if (can_state_bitrate_int > 10) can_state_bitrate_int = 0;
                        textBox_Can_Baud.Text = baud_string[can_state_bitrate_int, select_column];
                        // Bits 0 to 2 of the flag word give the identifier format, termination and
                        // data length. The IDs and seven timing values below are shown as read.
                        if ((can_state_bits_int & (1 << 0)) != 0) { textBox_Can_Format.Text = "Extended"; } else { textBox_Can_Format.Text = "Base"; }
                        if ((can_state_bits_int & (1 << 1)) != 0) { textBox_Can_Term.Text = on; } else { textBox_Can_Term.Text = off; }
                        if ((can_state_bits_int & (1 << 2)) != 0) { textBox_Can_Len.Text = "8 Bytes"; } else { textBox_Can_Len.Text = "Auto"; }
                        textBox_Can_BaseId.Text = iniReader_config.Read(section_can, "10704");
                        textBox_Can_BroadId.Text = iniReader_config.Read(section_can, "10706");
                        textBox_Can_CycSendId.Text = iniReader_config.Read(section_can, "10712");
                        textBox_Can_CycReadId.Text = iniReader_config.Read(section_can, "10710");
                        textBox_Can_Time1.Text = iniReader_config.Read(section_can, "10714");
                        textBox_Can_Time2.Text = iniReader_config.Read(section_can, "10715");
                        textBox_Can_Time3.Text = iniReader_config.Read(section_can, "10716");
                        textBox_Can_Time4.Text = iniReader_config.Read(section_can, "10717");
                        textBox_Can_Time5.Text = iniReader_config.Read(section_can, "10718");
                        textBox_Can_Time6.Text = iniReader_config.Read(section_can, "10721");
                        textBox_Can_Time7.Text = iniReader_config.Read(section_can, "10722");
                    }
                }

                // replace wrong decimal points
                nominal_voltage = nominal_voltage.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                // This swap runs in both modes, so values from either Device_Data or the
                // production keys reach float.Parse with the system's separator. The minimum
                // resistance is swapped only here.
                nominal_current = nominal_current.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                nominal_power = nominal_power.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                max_internal_resistance = max_internal_resistance.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                min_internal_resistance = min_internal_resistance.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                // save it in "Calibration" object
                if (device_class_charlist != "")
                {
                    // The device class is stored as ushort only when present. The text fields
                    // below are copied even when empty, so a missing key clears them.
                    calibration_device_class = ushort.Parse(device_class_charlist);
                }
                calibration_device_type = device_type;
                calibration_manufacturer = manufacturer;
                calibration_manufacturer_address = manufacturer_address;
                calibration_manufacturer_zip = manufacturer_zip;
                calibration_manufacturer_phone = manufacturer_phone;
                calibration_manufacturer_website = manufacturer_website;
                // Each numeric field is updated only for non-empty text. A missing key therefore
                // keeps the value from an earlier load, while its text box is set to empty.
                if (nominal_voltage != "")
                {
                    calibration_nominal_voltage = float.Parse(nominal_voltage);
                }
                if (nominal_current != "")
                {
                    calibration_nominal_current = float.Parse(nominal_current);
                }
                if (nominal_power != "")
                {
                    calibration_nominal_power = float.Parse(nominal_power);
                }
                if (max_internal_resistance != "")
                {
                    calibration_nominal_resistance_max = float.Parse(max_internal_resistance);
                }
                if (min_internal_resistance != "")
                {
                    calibration_nominal_resistance_min = float.Parse(min_internal_resistance);
                }
                calibration_article_number = article_number;
                calibration_serial_number = serial_number;
                calibration_user_text = user_text;
                // The filter positions and protection times follow the same rule, parsed as
                // ushort. An empty value keeps the old field, and anything non-numeric or outside
                // 0 to 65535 throws.
                if (dr_current_select_filter_pos != "")
                {
                    calibration_DR_current_select_filter = ushort.Parse(dr_current_select_filter_pos);
                }
                if (dr_voltage_select_filter_pos != "")
                {
                    calibration_DR_voltage_select_filter = ushort.Parse(dr_voltage_select_filter_pos);
                }
                if (dr_power_select_filter_pos != "")
                {
                    calibration_DR_power_select_filter = ushort.Parse(dr_power_select_filter_pos);
                }
                if (adjustable_ovp_time != "")
                {
                    calibration_OVP_adjust_time = ushort.Parse(adjustable_ovp_time);
                }
                if (adjustable_ocp_time != "")
                {
                    calibration_OCP_adjust_time = ushort.Parse(adjustable_ocp_time);
                }
                if (adjustable_opp_time != "")
                {
                    calibration_OPP_adjust_time = ushort.Parse(adjustable_opp_time);
                }
                // The MAC is stored as plain text, so an empty value clears the stored field as
                // well as the box.
                calibration_mac_address = mac;

                // show it on form
                textBox_device_class.Text = device_class_charlist;
                // The boxes show the strings after the separator swap, not the parsed fields. Only
                // the MAC box reads from the stored field, which was set just above.
                textBox_device_type.Text = device_type;
                textBox_manufacturer.Text = manufacturer;
                textBox_manufacturer_address.Text = manufacturer_address;
                textBox_manufacturer_zipcode.Text = manufacturer_zip;
                textBox_manufacturer_phone_number.Text = manufacturer_phone;
                textBox_manufacturer_website.Text = manufacturer_website;
                textBox_nominal_voltage.Text = nominal_voltage;
                textBox_nominal_current.Text = nominal_current;
                textBox_nominal_power.Text = nominal_power;
                textBox_max_internal_resistance.Text = max_internal_resistance;
                textBox_min_internal_resistance.Text = min_internal_resistance;
                textBox_article_number.Text = article_number;
                textBox_serial_number.Text = serial_number;
                textBox_user_text.Text = user_text;
                textBox_dr_current_select_filter.Text = dr_current_select_filter_pos;
                textBox_dr_voltage_select_filter.Text = dr_voltage_select_filter_pos;
                textBox_dr_power_select_filter.Text = dr_power_select_filter_pos;
                // In production mode, when the OVP time was missing, these three boxes show the
                // "0" fallback applied earlier.
                textBox_adjustable_ovp_time.Text = adjustable_ovp_time;
                textBox_adjustable_ocp_time.Text = adjustable_ocp_time;
                textBox_adjustable_opp_time.Text = adjustable_opp_time;
                textBox_lan_mac_address.Text = calibration_mac_address;




                // Reached only when no step threw, so every gated group that ran has finished.
                return true;
            }
            catch
            {
                // An exception from any step lands here. Only a fixed message goes to the debug
                // output, and the exception itself is discarded, so the caller sees just false and
                // must not assume the form is fully updated.
                System.Diagnostics.Debug.WriteLine("### Calibration ### read_setting_from_device_data_ini() exception!");
                return false;
            }
        }

        #endregion
    }
}
/////////////////////////////////////////////////////////////////////////////EOF
