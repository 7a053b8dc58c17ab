/*
 * Loads a device's calibration constants from an .ini file and hands them to the shared device
 * info store. The path is: check that the file exists, send class ids 24 and 16 to a separate
 * reader, and otherwise open the file into the form's iniReader_config field. Next, check that the
 * file's serial matches the device, read every key as text, then parse each block of keys into the
 * calibration_calib_data_ fields. Only after every block parses are the values copied into
 * calibration_data_value_struct and stored through GlobalVar.mDeviceInfo for indices 0 to 57. Any
 * failure reports the problem and returns false.
 */
using System;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Calibration : Form
    {
        
        //load parameter setting data from .ini
        private bool read_setting_from_calibration_data_ini(string file_path_name)
        {
            // The outer try catches any exception that the inner parse blocks do not handle, for
            // example from opening the file, fetching the serial or storing values. It turns each
            // one into a debug line and false, so callers only ever get a bool back.
            try
            {
                //===using config .ini files to load parameter setting data===//
                if (!System.IO.File.Exists(file_path_name))
                {
                    // File.Exists also returns false for a null or empty path, so those cases land
                    // here too. The check runs before the class id branch, so both the ps2000
                    // reader and the generic reader below are only reached for a file that exists.
                    System.Diagnostics.Debug.WriteLine("### Calibration ### Calibration data file does not exist! File name: " + file_path_name);                   
                    // The localized message has the path appended so the user can see which file
                    // was missing. The Debug line above is only emitted in Debug builds.
                    MessageBox.Show(GlobalVar.language_calib_error_data_file_not_exist + " " + file_path_name);
                    return false;
                }

                //==============read all item data==============//
                else if (calibration_class_id == 24 || calibration_class_id == 16)
                {
                    // Class ids 24 and 16 are handled by
                    // read_setting_from_calibration_data_ini_ps2000, and its result is passed back
                    // unchanged. On this branch the method itself does no serial check, parsing or
                    // storing. Those steps below apply only to the other class ids.
                    bool result = read_setting_from_calibration_data_ini_ps2000(file_path_name);
                    return result;
                }
                else
                {

                    // iniReader_config is a field, not a local, so each call replaces whatever
                    // reader an earlier call left there. After this line the field refers to the
                    // file passed in, even if the load fails later.
                    iniReader_config = new INIHelper(file_path_name);

                    // device_index picks which device's serial is compared. The same index is used
                    // for every store call at the end, so it must stay the same for the whole
                    // call.
                    string get_serial = GlobalVar.mDeviceInfo.getSerialNumber(device_index);
                    // The serial comes from key SERIAL in section SERIAL_NUMBER, so a file without
                    // that entry is refused at the comparison below unless the device serial
                    // happens to equal what Read returns for a missing key.
                    string compare = iniReader_config.Read("SERIAL_NUMBER", "SERIAL");

                    // String inequality here is ordinal and case sensitive, and this comparison
                    // does not trim. A file written for serial "A12" is therefore refused for a
                    // device reporting "a12" or "A12 ". On refusal nothing has been parsed or
                    // stored.
                    if (get_serial != compare)
                    {
                        MessageBox.Show(GlobalVar.language_calib_error_load_wrong_serial_file);
                        return false;
                    }


                    // Every key is read as text first and parsed later, so a missing or malformed
                    // key shows up only when its block is parsed. Key names must match existing
                    // files character for character, because renaming one stops those files from
                    // loading. Within each section the five keys follow the pattern threshold,
                    // small offset, large offset, small gain, large gain, and the number in each
                    // key name is the calibration address it feeds.
                    string calibration_710_temp = iniReader_config.Read("CURRENT_MONITOR", "TRESHOLD_710");
                    string calibration_711_temp = iniReader_config.Read("CURRENT_MONITOR", "OFFSET_SMALL_711");
                    string calibration_712_temp = iniReader_config.Read("CURRENT_MONITOR", "OFFSET_LARGE_712");
                    string calibration_713_temp = iniReader_config.Read("CURRENT_MONITOR", "GAIN_SMALL_713");
                    string calibration_714_temp = iniReader_config.Read("CURRENT_MONITOR", "GAIN_LARGE_714");

                    // Same five-key pattern for section VOLTAGE_MONITOR, addresses 715 to 719.
                    string calibration_715_temp = iniReader_config.Read("VOLTAGE_MONITOR", "TRESHOLD_715");
                    string calibration_716_temp = iniReader_config.Read("VOLTAGE_MONITOR", "OFFSET_SMALL_716");
                    string calibration_717_temp = iniReader_config.Read("VOLTAGE_MONITOR", "OFFSET_LARGE_717");
                    string calibration_718_temp = iniReader_config.Read("VOLTAGE_MONITOR", "GAIN_SMALL_718");
                    string calibration_719_temp = iniReader_config.Read("VOLTAGE_MONITOR", "GAIN_LARGE_719");

                    // Section VOLTAGE_MONITOR_SE holds addresses 720 to 724 with the same layout.
                    string calibration_720_temp = iniReader_config.Read("VOLTAGE_MONITOR_SE", "TRESHOLD_720");
                    string calibration_721_temp = iniReader_config.Read("VOLTAGE_MONITOR_SE", "OFFSET_SMALL_721");
                    string calibration_722_temp = iniReader_config.Read("VOLTAGE_MONITOR_SE", "OFFSET_LARGE_722");
                    string calibration_723_temp = iniReader_config.Read("VOLTAGE_MONITOR_SE", "GAIN_SMALL_723");
                    string calibration_724_temp = iniReader_config.Read("VOLTAGE_MONITOR_SE", "GAIN_LARGE_724");

                    // Section CURRENT_SELECT holds addresses 725 to 729.
                    string calibration_725_temp = iniReader_config.Read("CURRENT_SELECT", "TRESHOLD_725");
                    string calibration_726_temp = iniReader_config.Read("CURRENT_SELECT", "OFFSET_SMALL_726");
                    string calibration_727_temp = iniReader_config.Read("CURRENT_SELECT", "OFFSET_LARGE_727");
                    string calibration_728_temp = iniReader_config.Read("CURRENT_SELECT", "GAIN_SMALL_728");
                    string calibration_729_temp = iniReader_config.Read("CURRENT_SELECT", "GAIN_LARGE_729");

                    // Section VOLTAGE_SELECT holds addresses 730 to 734.
                    string calibration_730_temp = iniReader_config.Read("VOLTAGE_SELECT", "TRESHOLD_730");
                    string calibration_731_temp = iniReader_config.Read("VOLTAGE_SELECT", "OFFSET_SMALL_731");
                    string calibration_732_temp = iniReader_config.Read("VOLTAGE_SELECT", "OFFSET_LARGE_732");
                    string calibration_733_temp = iniReader_config.Read("VOLTAGE_SELECT", "GAIN_SMALL_733");
                    string calibration_734_temp = iniReader_config.Read("VOLTAGE_SELECT", "GAIN_LARGE_734");

                    // Section VOLTAGE_SELECT_SE holds addresses 735 to 739.
                    string calibration_735_temp = iniReader_config.Read("VOLTAGE_SELECT_SE", "TRESHOLD_735");
                    string calibration_736_temp = iniReader_config.Read("VOLTAGE_SELECT_SE", "OFFSET_SMALL_736");
                    string calibration_737_temp = iniReader_config.Read("VOLTAGE_SELECT_SE", "OFFSET_LARGE_737");
                    string calibration_738_temp = iniReader_config.Read("VOLTAGE_SELECT_SE", "GAIN_SMALL_738");
                    string calibration_739_temp = iniReader_config.Read("VOLTAGE_SELECT_SE", "GAIN_LARGE_739");

                    // Section POWER_SELECT holds addresses 740 to 744, the last block of the 710
                    // to 744 run.
                    string calibration_740_temp = iniReader_config.Read("POWER_SELECT", "TRESHOLD_740");
                    string calibration_741_temp = iniReader_config.Read("POWER_SELECT", "OFFSET_SMALL_741");
                    string calibration_742_temp = iniReader_config.Read("POWER_SELECT", "OFFSET_LARGE_742");
                    string calibration_743_temp = iniReader_config.Read("POWER_SELECT", "GAIN_SMALL_743");
                    string calibration_744_temp = iniReader_config.Read("POWER_SELECT", "GAIN_LARGE_744");

                    // Address 775 is a single value in its own section ZERO_CURRENT_SET, not part
                    // of a five-key block.
                    string calibration_775_temp = iniReader_config.Read("ZERO_CURRENT_SET", "ZERO_CURRENT_775");

                    // Section ACTUAL_CURRENT_DC holds addresses 776 to 780 with the usual five-key
                    // layout.
                    string calibration_776_temp = iniReader_config.Read("ACTUAL_CURRENT_DC", "TRESHOLD_776");
                    string calibration_777_temp = iniReader_config.Read("ACTUAL_CURRENT_DC", "OFFSET_SMALL_777");
                    string calibration_778_temp = iniReader_config.Read("ACTUAL_CURRENT_DC", "OFFSET_LARGE_778");
                    string calibration_779_temp = iniReader_config.Read("ACTUAL_CURRENT_DC", "GAIN_SMALL_779");
                    string calibration_780_temp = iniReader_config.Read("ACTUAL_CURRENT_DC", "GAIN_LARGE_780");

                    // Section PRESET_CURRENT_DC holds addresses 781 to 785.
                    string calibration_781_temp = iniReader_config.Read("PRESET_CURRENT_DC", "TRESHOLD_781");
                    string calibration_782_temp = iniReader_config.Read("PRESET_CURRENT_DC", "OFFSET_SMALL_782");
                    string calibration_783_temp = iniReader_config.Read("PRESET_CURRENT_DC", "OFFSET_LARGE_783");
                    string calibration_784_temp = iniReader_config.Read("PRESET_CURRENT_DC", "GAIN_SMALL_784");
                    string calibration_785_temp = iniReader_config.Read("PRESET_CURRENT_DC", "GAIN_LARGE_785");

                    // Sections C_CONTROL_SUPPLY and C_CONTROL_SINK hold addresses 788 to 792 and
                    // 793 to 797.
                    string calibration_788_temp = iniReader_config.Read("C_CONTROL_SUPPLY", "TRESHOLD_788");
                    string calibration_789_temp = iniReader_config.Read("C_CONTROL_SUPPLY", "OFFSET_SMALL_789");
                    string calibration_790_temp = iniReader_config.Read("C_CONTROL_SUPPLY", "OFFSET_LARGE_790");
                    string calibration_791_temp = iniReader_config.Read("C_CONTROL_SUPPLY", "GAIN_SMALL_791");
                    string calibration_792_temp = iniReader_config.Read("C_CONTROL_SUPPLY", "GAIN_LARGE_792");

                    string calibration_793_temp = iniReader_config.Read("C_CONTROL_SINK", "TRESHOLD_793");
                    string calibration_794_temp = iniReader_config.Read("C_CONTROL_SINK", "OFFSET_SMALL_794");
                    string calibration_795_temp = iniReader_config.Read("C_CONTROL_SINK", "OFFSET_LARGE_795");
                    string calibration_796_temp = iniReader_config.Read("C_CONTROL_SINK", "GAIN_SMALL_796");
                    string calibration_797_temp = iniReader_config.Read("C_CONTROL_SINK", "GAIN_LARGE_797");

                    // Addresses 786 and 798 both come from section OTHERS, each as a single key.
                    // The file does not group them with their numeric neighbours.
                    string calibration_786_temp = iniReader_config.Read("OTHERS", "I_MON_786");

                    string calibration_798_temp = iniReader_config.Read("OTHERS", "C_CON_798");


                    //分別處理是因為10-30KW VI-range不需要
                    try
                    {
                        // UInt16.Parse accepts 0 to 65535 with optional surrounding whitespace. It
                        // throws on null, empty, non-numeric or out-of-range text, or a thousands
                        // separator, and every such case falls into the catch below. For example,
                        // TRESHOLD_710 set to "65536" or "-1" fails this block, while "500"
                        // parses.
                        calibration_calib_data_710 = UInt16.Parse(calibration_710_temp);
                        // Offsets are parsed as signed 16-bit values, -32768 to 32767. "-120"
                        // parses, while "40000" throws and fails the block.
                        calibration_calib_data_711 = Int16.Parse(calibration_711_temp);
                        calibration_calib_data_712 = Int16.Parse(calibration_712_temp);
                        // Gains are unsigned like the threshold, so a negative gain text such as
                        // "-3" fails the block.
                        calibration_calib_data_713 = UInt16.Parse(calibration_713_temp);
                        calibration_calib_data_714 = UInt16.Parse(calibration_714_temp);
                    }
                    catch
                    {
                        // The message names the block's address range, not the single key that
                        // failed. Fields assigned earlier in this block, and all fields from
                        // earlier blocks, keep their newly parsed values.
                        // calibration_data_value_struct and the device store are left unchanged
                        // because the method returns before those steps.
                        calibration_show_out_of_range_error("710 - 714");
                        return false;
                    }

                    // Each block has its own try, so the error message can name the block that
                    // failed. The first failing block stops the load, and later blocks are not
                    // even parsed.
                    try
                    {
                        // Same types as the 710 block: unsigned threshold and gains, signed
                        // offsets.
                        calibration_calib_data_715 = UInt16.Parse(calibration_715_temp);
                        calibration_calib_data_716 = Int16.Parse(calibration_716_temp);
                        calibration_calib_data_717 = Int16.Parse(calibration_717_temp);
                        calibration_calib_data_718 = UInt16.Parse(calibration_718_temp);
                        calibration_calib_data_719 = UInt16.Parse(calibration_719_temp);
                    }
                    catch
                    {
                        calibration_show_out_of_range_error("715 - 719");
                        return false;
                    }
                    try
                    {
                        // Block 720 to 724 uses the same unsigned, signed, signed, unsigned,
                        // unsigned order.
                        calibration_calib_data_720 = UInt16.Parse(calibration_720_temp);
                        calibration_calib_data_721 = Int16.Parse(calibration_721_temp);
                        calibration_calib_data_722 = Int16.Parse(calibration_722_temp);
                        calibration_calib_data_723 = UInt16.Parse(calibration_723_temp);
                        calibration_calib_data_724 = UInt16.Parse(calibration_724_temp);
                    }
                    catch
                    {
                        calibration_show_out_of_range_error("720 - 724");
                        return false;
                    }
                    try
                    {
                        // Block 725 to 729 follows the same type order.
                        calibration_calib_data_725 = UInt16.Parse(calibration_725_temp);
                        calibration_calib_data_726 = Int16.Parse(calibration_726_temp);
                        calibration_calib_data_727 = Int16.Parse(calibration_727_temp);
                        calibration_calib_data_728 = UInt16.Parse(calibration_728_temp);
                        calibration_calib_data_729 = UInt16.Parse(calibration_729_temp);
                    }
                    catch
                    {
                        calibration_show_out_of_range_error("725 - 729");
                        return false;
                    }
                    try
                    {
                        // Block 730 to 734 follows the same type order.
                        calibration_calib_data_730 = UInt16.Parse(calibration_730_temp);
                        calibration_calib_data_731 = Int16.Parse(calibration_731_temp);
                        calibration_calib_data_732 = Int16.Parse(calibration_732_temp);
                        calibration_calib_data_733 = UInt16.Parse(calibration_733_temp);
                        calibration_calib_data_734 = UInt16.Parse(calibration_734_temp);
                    }
                    catch 
                    {
                        calibration_show_out_of_range_error("730 - 734");
                        return false;
                    }
                    try
                    {
                        // Block 735 to 739 follows the same type order.
                        calibration_calib_data_735 = UInt16.Parse(calibration_735_temp);
                        calibration_calib_data_736 = Int16.Parse(calibration_736_temp);
                        calibration_calib_data_737 = Int16.Parse(calibration_737_temp);
                        calibration_calib_data_738 = UInt16.Parse(calibration_738_temp);
                        calibration_calib_data_739 = UInt16.Parse(calibration_739_temp);
                    }
                    catch
                    {
                        calibration_show_out_of_range_error("735 - 739");
                        return false;
                    }
                    try
                    {
                        // Block 740 to 744 follows the same type order.
                        calibration_calib_data_740 = UInt16.Parse(calibration_740_temp);
                        calibration_calib_data_741 = Int16.Parse(calibration_741_temp);
                        calibration_calib_data_742 = Int16.Parse(calibration_742_temp);
                        calibration_calib_data_743 = UInt16.Parse(calibration_743_temp);
                        calibration_calib_data_744 = UInt16.Parse(calibration_744_temp);
                    }
                    catch
                    {
                        calibration_show_out_of_range_error("740 - 744");
                        return false;
                    }
                    try
                    {
                        // 775 is unsigned, so text such as "-1" or "70000" is rejected with the
                        // label "775".
                        calibration_calib_data_775 = UInt16.Parse(calibration_775_temp);
                    }
                    catch
                    {
                        calibration_show_out_of_range_error("775");
                        return false;
                    }
                    try
                    {
                        // In this block the threshold 776 is parsed as signed, unlike thresholds
                        // 710 to 740 and 781. For 776, "-10" is accepted and "40000" rejected,
                        // while the gains 779 and 780 stay unsigned.
                        calibration_calib_data_776 = Int16.Parse(calibration_776_temp);
                        calibration_calib_data_777 = Int16.Parse(calibration_777_temp);
                        calibration_calib_data_778 = Int16.Parse(calibration_778_temp);
                        calibration_calib_data_779 = UInt16.Parse(calibration_779_temp);
                        calibration_calib_data_780 = UInt16.Parse(calibration_780_temp);
                    }
                    catch
                    {
                        calibration_show_out_of_range_error("776 - 780");
                        return false;
                    }
                    try
                    {
                        // Block 781 to 785 goes back to an unsigned threshold with signed offsets
                        // and unsigned gains.
                        calibration_calib_data_781 = UInt16.Parse(calibration_781_temp);
                        calibration_calib_data_782 = Int16.Parse(calibration_782_temp);
                        calibration_calib_data_783 = Int16.Parse(calibration_783_temp);
                        calibration_calib_data_784 = UInt16.Parse(calibration_784_temp);
                        calibration_calib_data_785 = UInt16.Parse(calibration_785_temp);
                    }
                    catch
                    {
                        calibration_show_out_of_range_error("781 - 785");
                        return false;
                    }
                    try
                    {
                        // Thresholds 788 and 793 are parsed as signed like 776, so negative text
                        // is accepted for them. Their gains remain unsigned.
                        calibration_calib_data_788 = Int16.Parse(calibration_788_temp);
                        calibration_calib_data_789 = Int16.Parse(calibration_789_temp);
                        calibration_calib_data_790 = Int16.Parse(calibration_790_temp);
                        calibration_calib_data_791 = UInt16.Parse(calibration_791_temp);
                        calibration_calib_data_792 = UInt16.Parse(calibration_792_temp);
                    }
                    catch
                    {
                        calibration_show_out_of_range_error("788 - 792");
                        return false;
                    }
                    try
                    {
                        // Block 793 to 797 uses the same signed threshold, signed offsets and
                        // unsigned gains as 788 to 792.
                        calibration_calib_data_793 = Int16.Parse(calibration_793_temp);
                        calibration_calib_data_794 = Int16.Parse(calibration_794_temp);
                        calibration_calib_data_795 = Int16.Parse(calibration_795_temp);
                        calibration_calib_data_796 = UInt16.Parse(calibration_796_temp);
                        calibration_calib_data_797 = UInt16.Parse(calibration_797_temp);
                    }
                    catch
                    {
                        calibration_show_out_of_range_error("793 - 797");
                        return false;
                    }
                    try
                    {
                        // 786 is signed and has its own try, so a failure here names only "786".
                        calibration_calib_data_786 = Int16.Parse(calibration_786_temp);
                    }
                    catch
                    {
                        calibration_show_out_of_range_error("786");
                        return false;
                    }
                    try
                    {
                        // 798 is the last value parsed. Once it succeeds, every value read from
                        // the file has a parsed field.
                        calibration_calib_data_798 = Int16.Parse(calibration_798_temp);
                    }
                    catch
                    {
                        calibration_show_out_of_range_error("798");
                        return false;
                    }


                    // The struct is written only after every block parsed, so a failed load never
                    // leaves it partly filled from this file. Fields are copied in address order,
                    // not in the order the keys were read.
                    calibration_data_value_struct.addr_710 = calibration_calib_data_710;
                    calibration_data_value_struct.addr_711 = calibration_calib_data_711;
                    calibration_data_value_struct.addr_712 = calibration_calib_data_712;
                    calibration_data_value_struct.addr_713 = calibration_calib_data_713;
                    calibration_data_value_struct.addr_714 = calibration_calib_data_714;

                    calibration_data_value_struct.addr_715 = calibration_calib_data_715;
                    calibration_data_value_struct.addr_716 = calibration_calib_data_716;
                    calibration_data_value_struct.addr_717 = calibration_calib_data_717;
                    calibration_data_value_struct.addr_718 = calibration_calib_data_718;
                    calibration_data_value_struct.addr_719 = calibration_calib_data_719;

                    calibration_data_value_struct.addr_720 = calibration_calib_data_720;
                    calibration_data_value_struct.addr_721 = calibration_calib_data_721;
                    calibration_data_value_struct.addr_722 = calibration_calib_data_722;
                    calibration_data_value_struct.addr_723 = calibration_calib_data_723;
                    calibration_data_value_struct.addr_724 = calibration_calib_data_724;

                    calibration_data_value_struct.addr_725 = calibration_calib_data_725;
                    calibration_data_value_struct.addr_726 = calibration_calib_data_726;
                    calibration_data_value_struct.addr_727 = calibration_calib_data_727;
                    calibration_data_value_struct.addr_728 = calibration_calib_data_728;
                    calibration_data_value_struct.addr_729 = calibration_calib_data_729;

                    calibration_data_value_struct.addr_730 = calibration_calib_data_730;
                    calibration_data_value_struct.addr_731 = calibration_calib_data_731;
                    calibration_data_value_struct.addr_732 = calibration_calib_data_732;
                    calibration_data_value_struct.addr_733 = calibration_calib_data_733;
                    calibration_data_value_struct.addr_734 = calibration_calib_data_734;

                    calibration_data_value_struct.addr_735 = calibration_calib_data_735;
                    calibration_data_value_struct.addr_736 = calibration_calib_data_736;
                    calibration_data_value_struct.addr_737 = calibration_calib_data_737;
                    calibration_data_value_struct.addr_738 = calibration_calib_data_738;
                    calibration_data_value_struct.addr_739 = calibration_calib_data_739;

                    calibration_data_value_struct.addr_740 = calibration_calib_data_740;
                    calibration_data_value_struct.addr_741 = calibration_calib_data_741;
                    calibration_data_value_struct.addr_742 = calibration_calib_data_742;
                    calibration_data_value_struct.addr_743 = calibration_calib_data_743;
                    calibration_data_value_struct.addr_744 = calibration_calib_data_744;

                    // 775 through 780 are copied as one run because the struct has no gap between
                    // them.
                    calibration_data_value_struct.addr_775 = calibration_calib_data_775;
                    calibration_data_value_struct.addr_776 = calibration_calib_data_776;
                    calibration_data_value_struct.addr_777 = calibration_calib_data_777;
                    calibration_data_value_struct.addr_778 = calibration_calib_data_778;
                    calibration_data_value_struct.addr_779 = calibration_calib_data_779;
                    calibration_data_value_struct.addr_780 = calibration_calib_data_780;

                    calibration_data_value_struct.addr_781 = calibration_calib_data_781;
                    calibration_data_value_struct.addr_782 = calibration_calib_data_782;
                    calibration_data_value_struct.addr_783 = calibration_calib_data_783;
                    calibration_data_value_struct.addr_784 = calibration_calib_data_784;
                    calibration_data_value_struct.addr_785 = calibration_calib_data_785;

                    // 786, read from OTHERS after 797, is placed here in address order between 785
                    // and 788.
                    calibration_data_value_struct.addr_786 = calibration_calib_data_786;

                    calibration_data_value_struct.addr_788 = calibration_calib_data_788;
                    calibration_data_value_struct.addr_789 = calibration_calib_data_789;
                    calibration_data_value_struct.addr_790 = calibration_calib_data_790;
                    calibration_data_value_struct.addr_791 = calibration_calib_data_791;
                    calibration_data_value_struct.addr_792 = calibration_calib_data_792;

                    calibration_data_value_struct.addr_793 = calibration_calib_data_793;
                    calibration_data_value_struct.addr_794 = calibration_calib_data_794;
                    calibration_data_value_struct.addr_795 = calibration_calib_data_795;
                    calibration_data_value_struct.addr_796 = calibration_calib_data_796;
                    calibration_data_value_struct.addr_797 = calibration_calib_data_797;

                    // 798 completes the struct. Any struct member not assigned above keeps its
                    // previous value.
                    calibration_data_value_struct.addr_798 = calibration_calib_data_798;



                    // The same fully filled struct is stored for indices 0 through 57, 58 calls in
                    // all, each for device_index. The calls are not checked one by one. An
                    // exception from any of them goes to the outer catch and returns false, and
                    // calls already made are not undone here.
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 0, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 1, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 2, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 3, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 4, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 5, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 6, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 7, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 8, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 9, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 10, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 11, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 12, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 13, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 14, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 15, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 16, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 17, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 18, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 19, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 20, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 21, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 22, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 23, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 24, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 25, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 26, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 27, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 28, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 29, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 30, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 31, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 32, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 33, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 34, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 35, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 36, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 37, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 38, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 39, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 40, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 41, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 42, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 43, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 44, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 45, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 46, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 47, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 48, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 49, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 50, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 51, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 52, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 53, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 54, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 55, calibration_data_value_struct);
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 56, calibration_data_value_struct);
                    // Index 57 is the last one stored. Covering another index needs another call
                    // in this sequence.
                    GlobalVar.mDeviceInfo.calib_set_one_data_value(device_index, 57, calibration_data_value_struct);

                    
                    
                    // True is reached only after the serial matched, every block parsed and all 58
                    // store calls returned.
                    return true;     
                }
            }
            catch
            {
                // This path shows no message box, unlike the missing-file, wrong-serial and parse
                // failures. The caller gets false, and the Debug line is the only report of which
                // method failed.
                System.Diagnostics.Debug.WriteLine("### Calibration ### read_setting_from_calibration_data_ini() exception!");
                return false;
            }
        }       
    }
}
