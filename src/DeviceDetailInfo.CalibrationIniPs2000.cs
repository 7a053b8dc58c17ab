/*
 * Saves a device's calibration values to an INI-style text file, and moves PS2000 calibration
 * values between the device and calib_data_ps2k_struct over Modbus. calibration_write_data_to_ini
 * is the entry point for saving: it returns at once in demo mode, hands class IDs 24 and 16 to the
 * PS2000 writer, and otherwise writes calib_data_value_struct as fixed sections.
 * read_calibration_data_from_device_ps2000 checks a status register, zeroes the shared struct,
 * then fills it one 32-bit value at a time through the single-value readers, which retry once. The
 * PS2000 writer prints whatever the struct holds, so the file reflects the device only after a
 * successful read. The two single-value writers send one value each with no retry, and every
 * method except the clear helper catches its own exceptions and only logs them.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Management;



namespace Easy_Power
{
    public partial class DeviceDetailInfo
    {

        /// <summary>
        /// Writes the calibration values held in memory to ini_file_name, replacing any file
        /// already there. Nothing is read from the device here; the values come from
        /// calib_data_value_struct, or from calib_data_ps2k_struct through the PS2000 writer, as
        /// last filled by other code. The method returns nothing, so a caller cannot tell whether
        /// the file was written.
        /// </summary>
        public void calibration_write_data_to_ini(string ini_file_name)
        {
            try
            {
                // In demo mode no file is created or touched, and the caller gets no sign of the
                // early return.
                if (GlobalVar.boolDemoMode)
                    return;

                // Class IDs 24 and 16 use the PS2000 layout instead of the sectioned layout below,
                // and the return keeps both layouts out of one file. Because the demo check runs
                // first, demo mode also suppresses PS2000 files here, though calling the PS2000
                // writer directly skips that check.
                if (24 == _ClassID  || 16 == _ClassID)
                {
                    calibration_write_data_to_ini_ps2000(ini_file_name);
                    return;
                }

                // Every line is built into a local string first and written later in one pass, so
                // an exception while formatting a value is thrown before the file is opened and
                // leaves any existing file as it was.
                string line_title_serial = string.Empty;
                string line_serial = string.Empty;

                string line_title_current_monitor = string.Empty;
                string line_710 = string.Empty;
                string line_711 = string.Empty;
                string line_712 = string.Empty;
                string line_713 = string.Empty;
                string line_714 = string.Empty;

                string line_title_voltage_monitor = string.Empty;
                string line_715 = string.Empty;
                string line_716 = string.Empty;
                string line_717 = string.Empty;
                string line_718 = string.Empty;
                string line_719 = string.Empty;

                string line_title_voltage_monitor_se8000 = string.Empty;
                string line_720_se8000 = string.Empty;
                string line_721_se8000 = string.Empty;
                string line_722_se8000 = string.Empty;
                string line_723_se8000 = string.Empty;
                string line_724_se8000 = string.Empty;

                string line_title_current_select = string.Empty;
                string line_725 = string.Empty;
                string line_726 = string.Empty;
                string line_727 = string.Empty;
                string line_728 = string.Empty;
                string line_729 = string.Empty;

                string line_title_voltage_select = string.Empty;
                string line_730 = string.Empty;
                string line_731 = string.Empty;
                string line_732 = string.Empty;
                string line_733 = string.Empty;
                string line_734 = string.Empty;

                string line_title_voltage_select_se8000 = string.Empty;
                string line_735_se8000 = string.Empty;
                string line_736_se8000 = string.Empty;
                string line_737_se8000 = string.Empty;
                string line_738_se8000 = string.Empty;
                string line_739_se8000 = string.Empty;

                string line_title_power_select = string.Empty;
                string line_740 = string.Empty;
                string line_741 = string.Empty;
                string line_742 = string.Empty;
                string line_743 = string.Empty;
                string line_744 = string.Empty;

                string line_title_zero_current = string.Empty;
                string line_775 = string.Empty;

                string line_title_actual_current_dc = string.Empty;
                string line_776 = string.Empty;
                string line_777 = string.Empty;
                string line_778 = string.Empty;
                string line_779 = string.Empty;
                string line_780 = string.Empty;

                string line_title_preset_current_dc = string.Empty;
                string line_781 = string.Empty;
                string line_782 = string.Empty;
                string line_783 = string.Empty;
                string line_784 = string.Empty;
                string line_785 = string.Empty;

                string line_title_current_control_supply = string.Empty;
                string line_788 = string.Empty;
                string line_789 = string.Empty;
                string line_790 = string.Empty;
                string line_791 = string.Empty;
                string line_792 = string.Empty;

                string line_title_current_control_sink = string.Empty;
                string line_793 = string.Empty;
                string line_794 = string.Empty;
                string line_795 = string.Empty;
                string line_796 = string.Empty;
                string line_797 = string.Empty;

                string line_title_others = string.Empty;
                string line_786 = string.Empty;
                string line_798 = string.Empty;

                line_title_serial = "[SERIAL_NUMBER]";//将serial独立出来
                // String concatenation turns a null _SerialNumber into nothing, so the line then
                // reads just SERIAL= with no value.
                line_serial = "SERIAL=" + _SerialNumber;

                line_title_current_monitor = "[CURRENT_MONITOR]";
                // Each key ends with the register number its value belongs to, and the value text
                // comes from the field's ToString(); for example, an addr_710 of 1500 produces
                // TRESHOLD_710=1500. Key spellings are written exactly as here, so anything that
                // parses the file must match them letter for letter.
                line_710 = "TRESHOLD_710=" + calib_data_value_struct.addr_710.ToString();
                line_711 = "OFFSET_SMALL_711=" + calib_data_value_struct.addr_711.ToString();
                line_712 = "OFFSET_LARGE_712=" + calib_data_value_struct.addr_712.ToString();
                line_713 = "GAIN_SMALL_713=" + calib_data_value_struct.addr_713.ToString();
                line_714 = "GAIN_LARGE_714=" + calib_data_value_struct.addr_714.ToString();
                //	Current Monitor
                line_title_voltage_monitor = "[VOLTAGE_MONITOR]";
                // Same five-key pattern as the section above, one TRESHOLD, two OFFSET and two
                // GAIN keys, over the next five register numbers, 715 to 719.
                line_715 = "TRESHOLD_715=" + calib_data_value_struct.addr_715.ToString();
                line_716 = "OFFSET_SMALL_716=" + calib_data_value_struct.addr_716.ToString();
                line_717 = "OFFSET_LARGE_717=" + calib_data_value_struct.addr_717.ToString();
                line_718 = "GAIN_SMALL_718=" + calib_data_value_struct.addr_718.ToString();
                line_719 = "GAIN_LARGE_719=" + calib_data_value_struct.addr_719.ToString();
                //	Voltage Monitor
                {
                    // The bare braces only limit scope and add no condition, so the
                    // [VOLTAGE_MONITOR_SE] section is built for every device that reaches this
                    // point, whatever its class ID.
                    line_title_voltage_monitor_se8000 = "[VOLTAGE_MONITOR_SE]";
                    line_720_se8000 = "TRESHOLD_720=" + calib_data_value_struct.addr_720.ToString();
                    line_721_se8000 = "OFFSET_SMALL_721=" + calib_data_value_struct.addr_721.ToString();
                    line_722_se8000 = "OFFSET_LARGE_722=" + calib_data_value_struct.addr_722.ToString();
                    line_723_se8000 = "GAIN_SMALL_723=" + calib_data_value_struct.addr_723.ToString();
                    line_724_se8000 = "GAIN_LARGE_724=" + calib_data_value_struct.addr_724.ToString();
                }

                // Register numbers run on consecutively, 725 to 729 here and 730 to 744 across the
                // next three sections, so each section maps to one contiguous block of five
                // fields.
                line_title_current_select = "[CURRENT_SELECT]";
                line_725 = "TRESHOLD_725=" + calib_data_value_struct.addr_725.ToString();
                line_726 = "OFFSET_SMALL_726=" + calib_data_value_struct.addr_726.ToString();
                line_727 = "OFFSET_LARGE_727=" + calib_data_value_struct.addr_727.ToString();
                line_728 = "GAIN_SMALL_728=" + calib_data_value_struct.addr_728.ToString();
                line_729 = "GAIN_LARGE_729=" + calib_data_value_struct.addr_729.ToString();
                //	Current Selection
                line_title_voltage_select = "[VOLTAGE_SELECT]";
                line_730 = "TRESHOLD_730=" + calib_data_value_struct.addr_730.ToString();
                line_731 = "OFFSET_SMALL_731=" + calib_data_value_struct.addr_731.ToString();
                line_732 = "OFFSET_LARGE_732=" + calib_data_value_struct.addr_732.ToString();
                line_733 = "GAIN_SMALL_733=" + calib_data_value_struct.addr_733.ToString();
                line_734 = "GAIN_LARGE_734=" + calib_data_value_struct.addr_734.ToString();
                //	Voltage Selection
                {
                    line_title_voltage_select_se8000 = "[VOLTAGE_SELECT_SE]";
                    line_735_se8000 = "TRESHOLD_735=" + calib_data_value_struct.addr_735.ToString();
                    line_736_se8000 = "OFFSET_SMALL_736=" + calib_data_value_struct.addr_736.ToString();
                    line_737_se8000 = "OFFSET_LARGE_737=" + calib_data_value_struct.addr_737.ToString();
                    line_738_se8000 = "GAIN_SMALL_738=" + calib_data_value_struct.addr_738.ToString();
                    line_739_se8000 = "GAIN_LARGE_739=" + calib_data_value_struct.addr_739.ToString();
                }

                line_title_power_select = "[POWER_SELECT]";
                line_740 = "TRESHOLD_740=" + calib_data_value_struct.addr_740.ToString();
                line_741 = "OFFSET_SMALL_741=" + calib_data_value_struct.addr_741.ToString();
                line_742 = "OFFSET_LARGE_742=" + calib_data_value_struct.addr_742.ToString();
                line_743 = "GAIN_SMALL_743=" + calib_data_value_struct.addr_743.ToString();
                line_744 = "GAIN_LARGE_744=" + calib_data_value_struct.addr_744.ToString();

                // This section holds a single value, so it has no five-key group, and its key name
                // does not follow the TRESHOLD/OFFSET/GAIN pattern used by the other sections.
                line_title_zero_current = "[ZERO_CURRENT_SET]";
                line_775 = "ZERO_CURRENT_775=" + calib_data_value_struct.addr_775.ToString();

                // Numbering goes from 744 to 775 and then 776 to 785 across the two DC sections;
                // 786 is written later under [OTHERS], and the control sections pick up at 788.
                line_title_actual_current_dc = "[ACTUAL_CURRENT_DC]";
                line_776 = "TRESHOLD_776=" + calib_data_value_struct.addr_776.ToString();
                line_777 = "OFFSET_SMALL_777=" + calib_data_value_struct.addr_777.ToString();
                line_778 = "OFFSET_LARGE_778=" + calib_data_value_struct.addr_778.ToString();
                line_779 = "GAIN_SMALL_779=" + calib_data_value_struct.addr_779.ToString();
                line_780 = "GAIN_LARGE_780=" + calib_data_value_struct.addr_780.ToString();

                line_title_preset_current_dc = "[PRESET_CURRENT_DC]";
                line_781 = "TRESHOLD_781=" + calib_data_value_struct.addr_781.ToString();
                line_782 = "OFFSET_SMALL_782=" + calib_data_value_struct.addr_782.ToString();
                line_783 = "OFFSET_LARGE_783=" + calib_data_value_struct.addr_783.ToString();
                line_784 = "GAIN_SMALL_784=" + calib_data_value_struct.addr_784.ToString();
                line_785 = "GAIN_LARGE_785=" + calib_data_value_struct.addr_785.ToString();

                // The supply and sink control groups follow the same five-key pattern over 788 to
                // 792 and 793 to 797.
                line_title_current_control_supply = "[C_CONTROL_SUPPLY]";
                line_788 = "TRESHOLD_788=" + calib_data_value_struct.addr_788.ToString();
                line_789 = "OFFSET_SMALL_789=" + calib_data_value_struct.addr_789.ToString();
                line_790 = "OFFSET_LARGE_790=" + calib_data_value_struct.addr_790.ToString();
                line_791 = "GAIN_SMALL_791=" + calib_data_value_struct.addr_791.ToString();
                line_792 = "GAIN_LARGE_792=" + calib_data_value_struct.addr_792.ToString();

                line_title_current_control_sink = "[C_CONTROL_SINK]";
                line_793 = "TRESHOLD_793=" + calib_data_value_struct.addr_793.ToString();
                line_794 = "OFFSET_SMALL_794=" + calib_data_value_struct.addr_794.ToString();
                line_795 = "OFFSET_LARGE_795=" + calib_data_value_struct.addr_795.ToString();
                line_796 = "GAIN_SMALL_796=" + calib_data_value_struct.addr_796.ToString();
                line_797 = "GAIN_LARGE_797=" + calib_data_value_struct.addr_797.ToString();

                // [OTHERS] collects the two single values that are not part of a five-key group,
                // 786 and 798, written in that order.
                line_title_others = "[OTHERS]";
                line_786 = "I_MON_786=" + calib_data_value_struct.addr_786.ToString();
                line_798 = "C_CON_798=" + calib_data_value_struct.addr_798.ToString();

                // A StreamWriter created from a path overwrites any existing file and writes
                // UTF-8; the using block disposes it even if a WriteLine throws, after which the
                // catch below logs the failure and the file may be left partly written.
                using (TextWriter tw_ini = new StreamWriter(ini_file_name))
                {

                    // Output order is fixed: the serial section first, then each section in the
                    // order built above, each one followed by a single blank line.
                    tw_ini.WriteLine(line_title_serial);//将serial独立出来
                    tw_ini.WriteLine(line_serial);
                    tw_ini.WriteLine("");

                    tw_ini.WriteLine(line_title_current_monitor);
                    tw_ini.WriteLine(line_710);
                    tw_ini.WriteLine(line_711);
                    tw_ini.WriteLine(line_712);
                    tw_ini.WriteLine(line_713);
                    tw_ini.WriteLine(line_714);
                    tw_ini.WriteLine("");
                    //	Current Monitor
                    tw_ini.WriteLine(line_title_voltage_monitor);
                    tw_ini.WriteLine(line_715);
                    tw_ini.WriteLine(line_716);
                    tw_ini.WriteLine(line_717);
                    tw_ini.WriteLine(line_718);
                    tw_ini.WriteLine(line_719);
                    tw_ini.WriteLine("");
                    //	Voltage Monitor
                    {
                        // Written unconditionally, like its build step above, so both _SE sections
                        // appear in every non-PS2000 file.
                        tw_ini.WriteLine(line_title_voltage_monitor_se8000);
                        tw_ini.WriteLine(line_720_se8000);
                        tw_ini.WriteLine(line_721_se8000);
                        tw_ini.WriteLine(line_722_se8000);
                        tw_ini.WriteLine(line_723_se8000);
                        tw_ini.WriteLine(line_724_se8000);
                        tw_ini.WriteLine("");
                    }

                    tw_ini.WriteLine(line_title_current_select);
                    tw_ini.WriteLine(line_725);
                    tw_ini.WriteLine(line_726);
                    tw_ini.WriteLine(line_727);
                    tw_ini.WriteLine(line_728);
                    tw_ini.WriteLine(line_729);
                    tw_ini.WriteLine("");
                    //	Current Selection
                    tw_ini.WriteLine(line_title_voltage_select);
                    tw_ini.WriteLine(line_730);
                    tw_ini.WriteLine(line_731);
                    tw_ini.WriteLine(line_732);
                    tw_ini.WriteLine(line_733);
                    tw_ini.WriteLine(line_734);
                    tw_ini.WriteLine("");
                    //	Voltage Selection
                    {
                        tw_ini.WriteLine(line_title_voltage_select_se8000);
                        tw_ini.WriteLine(line_735_se8000);
                        tw_ini.WriteLine(line_736_se8000);
                        tw_ini.WriteLine(line_737_se8000);
                        tw_ini.WriteLine(line_738_se8000);
                        tw_ini.WriteLine(line_739_se8000);
                        tw_ini.WriteLine("");
                    }

                    tw_ini.WriteLine(line_title_power_select);
                    tw_ini.WriteLine(line_740);
                    tw_ini.WriteLine(line_741);
                    tw_ini.WriteLine(line_742);
                    tw_ini.WriteLine(line_743);
                    tw_ini.WriteLine(line_744);
                    tw_ini.WriteLine("");

                    tw_ini.WriteLine(line_title_zero_current);
                    tw_ini.WriteLine(line_775);
                    tw_ini.WriteLine("");

                    tw_ini.WriteLine(line_title_actual_current_dc);
                    tw_ini.WriteLine(line_776);
                    tw_ini.WriteLine(line_777);
                    tw_ini.WriteLine(line_778);
                    tw_ini.WriteLine(line_779);

                    tw_ini.WriteLine(line_780);
                    tw_ini.WriteLine("");

                    tw_ini.WriteLine(line_title_preset_current_dc);
                    tw_ini.WriteLine(line_781);
                    tw_ini.WriteLine(line_782);
                    tw_ini.WriteLine(line_783);
                    tw_ini.WriteLine(line_784);
                    tw_ini.WriteLine(line_785);
                    tw_ini.WriteLine("");

                    tw_ini.WriteLine(line_title_current_control_supply);
                    tw_ini.WriteLine(line_788);
                    tw_ini.WriteLine(line_789);
                    tw_ini.WriteLine(line_790);
                    tw_ini.WriteLine(line_791);
                    tw_ini.WriteLine(line_792);
                    tw_ini.WriteLine("");

                    tw_ini.WriteLine(line_title_current_control_sink);
                    tw_ini.WriteLine(line_793);
                    tw_ini.WriteLine(line_794);
                    tw_ini.WriteLine(line_795);
                    tw_ini.WriteLine(line_796);
                    tw_ini.WriteLine(line_797);
                    tw_ini.WriteLine("");

                    tw_ini.WriteLine(line_title_others);
                    tw_ini.WriteLine(line_786);
                    tw_ini.WriteLine(line_798);
                    tw_ini.WriteLine("");

                    tw_ini.Close();
                }
            }
            catch (Exception)
            {
                // Any failure, such as a bad path, a missing directory or no write access, ends up
                // here and is only written to the debug output, so the caller carries on as if the
                // file had been saved.
                Debug.WriteLine("### Device ### write_calibration_calibration_data_to_ini() exception!");

            }
        }



        /// <summary>
        /// Writes the PS2000 layout: a serial section, then one [PS2000_CALIB_DATA] section of
        /// DATA_ keys taken from calib_data_ps2k_struct. Class 24 gets 36 keys and any other class
        /// 18. The values are whatever the struct holds, so after a read that failed partway some
        /// keys will read 0, because the reader zeroes the struct before fetching.
        /// </summary>
        public void calibration_write_data_to_ini_ps2000(string ini_file_name)
        {
            try
            {
                string line_title_serial = string.Empty;
                string line_serial = string.Empty;


                // Strings for the 18 base keys, addresses 710 to 744 in steps of two.
                string line_title_ps2000 = string.Empty;
                string line_data_710 = string.Empty;
                string line_data_712 = string.Empty;
                string line_data_714 = string.Empty;
                string line_data_716 = string.Empty;
                string line_data_718 = string.Empty;
                string line_data_720 = string.Empty;
                string line_data_722 = string.Empty;
                string line_data_724 = string.Empty;
                string line_data_726 = string.Empty;
                string line_data_728 = string.Empty;
                string line_data_730 = string.Empty;
                string line_data_732 = string.Empty;
                string line_data_734 = string.Empty;
                string line_data_736 = string.Empty;
                string line_data_738 = string.Empty;
                string line_data_740 = string.Empty;
                string line_data_742 = string.Empty;
                string line_data_744 = string.Empty;

                // These second-bank strings are built and written only when the class ID is 24;
                // otherwise they stay empty and unused.
                string line_data_1710 = string.Empty;
                string line_data_1712 = string.Empty;
                string line_data_1714 = string.Empty;
                string line_data_1716 = string.Empty;
                string line_data_1718 = string.Empty;
                string line_data_1720 = string.Empty;
                string line_data_1722 = string.Empty;
                string line_data_1724 = string.Empty;
                string line_data_1726 = string.Empty;
                string line_data_1728 = string.Empty;
                string line_data_1730 = string.Empty;
                string line_data_1732 = string.Empty;
                string line_data_1734 = string.Empty;
                string line_data_1736 = string.Empty;
                string line_data_1738 = string.Empty;
                string line_data_1740 = string.Empty;
                string line_data_1742 = string.Empty;
                string line_data_1744 = string.Empty;


                // Serial handling matches the sectioned writer, so both layouts begin with the
                // same [SERIAL_NUMBER] section.
                line_title_serial = "[SERIAL_NUMBER]";//将serial独立出来
                line_serial = "SERIAL=" + _SerialNumber;

                // Unlike the sectioned layout, all base values share one section and use the plain
                // DATA_ prefix followed by the register number, for example DATA_712=40000 when
                // addr_712 holds 40000.
                line_title_ps2000 = "[PS2000_CALIB_DATA]";
                line_data_710 = "DATA_710=" + calib_data_ps2k_struct.addr_710.ToString();
                line_data_712 = "DATA_712=" + calib_data_ps2k_struct.addr_712.ToString();
                line_data_714 = "DATA_714=" + calib_data_ps2k_struct.addr_714.ToString();
                line_data_716 = "DATA_716=" + calib_data_ps2k_struct.addr_716.ToString();
                line_data_718 = "DATA_718=" + calib_data_ps2k_struct.addr_718.ToString();
                line_data_720 = "DATA_720=" + calib_data_ps2k_struct.addr_720.ToString();
                line_data_722 = "DATA_722=" + calib_data_ps2k_struct.addr_722.ToString();
                line_data_724 = "DATA_724=" + calib_data_ps2k_struct.addr_724.ToString();
                line_data_726 = "DATA_726=" + calib_data_ps2k_struct.addr_726.ToString();
                line_data_728 = "DATA_728=" + calib_data_ps2k_struct.addr_728.ToString();
                line_data_730 = "DATA_730=" + calib_data_ps2k_struct.addr_730.ToString();
                line_data_732 = "DATA_732=" + calib_data_ps2k_struct.addr_732.ToString();
                line_data_734 = "DATA_734=" + calib_data_ps2k_struct.addr_734.ToString();
                line_data_736 = "DATA_736=" + calib_data_ps2k_struct.addr_736.ToString();
                line_data_738 = "DATA_738=" + calib_data_ps2k_struct.addr_738.ToString();
                line_data_740 = "DATA_740=" + calib_data_ps2k_struct.addr_740.ToString();
                line_data_742 = "DATA_742=" + calib_data_ps2k_struct.addr_742.ToString();
                line_data_744 = "DATA_744=" + calib_data_ps2k_struct.addr_744.ToString();


                // Only class 24 has the second bank at 1710 to 1744; class 16 files stop after the
                // base block.
                if (24 == _ClassID)
                {
                    line_data_1710 = "DATA_1710=" + calib_data_ps2k_struct.addr_1710.ToString();
                    line_data_1712 = "DATA_1712=" + calib_data_ps2k_struct.addr_1712.ToString();
                    line_data_1714 = "DATA_1714=" + calib_data_ps2k_struct.addr_1714.ToString();
                    line_data_1716 = "DATA_1716=" + calib_data_ps2k_struct.addr_1716.ToString();
                    line_data_1718 = "DATA_1718=" + calib_data_ps2k_struct.addr_1718.ToString();
                    line_data_1720 = "DATA_1720=" + calib_data_ps2k_struct.addr_1720.ToString();
                    line_data_1722 = "DATA_1722=" + calib_data_ps2k_struct.addr_1722.ToString();
                    line_data_1724 = "DATA_1724=" + calib_data_ps2k_struct.addr_1724.ToString();
                    line_data_1726 = "DATA_1726=" + calib_data_ps2k_struct.addr_1726.ToString();
                    line_data_1728 = "DATA_1728=" + calib_data_ps2k_struct.addr_1728.ToString();
                    line_data_1730 = "DATA_1730=" + calib_data_ps2k_struct.addr_1730.ToString();
                    line_data_1732 = "DATA_1732=" + calib_data_ps2k_struct.addr_1732.ToString();
                    line_data_1734 = "DATA_1734=" + calib_data_ps2k_struct.addr_1734.ToString();
                    line_data_1736 = "DATA_1736=" + calib_data_ps2k_struct.addr_1736.ToString();
                    line_data_1738 = "DATA_1738=" + calib_data_ps2k_struct.addr_1738.ToString();
                    line_data_1740 = "DATA_1740=" + calib_data_ps2k_struct.addr_1740.ToString();
                    line_data_1742 = "DATA_1742=" + calib_data_ps2k_struct.addr_1742.ToString();
                    line_data_1744 = "DATA_1744=" + calib_data_ps2k_struct.addr_1744.ToString();
                }

                // The file is opened only after all strings are built, and it is overwritten
                // rather than appended to.
                using (TextWriter tw_ini = new StreamWriter(ini_file_name))
                {

                    tw_ini.WriteLine(line_title_serial);//将serial独立出来
                    tw_ini.WriteLine(line_serial);
                    tw_ini.WriteLine("");


                    tw_ini.WriteLine(line_title_ps2000);
                    tw_ini.WriteLine(line_data_710);
                    tw_ini.WriteLine(line_data_712);
                    tw_ini.WriteLine(line_data_714);
                    tw_ini.WriteLine(line_data_716);
                    tw_ini.WriteLine(line_data_718);
                    tw_ini.WriteLine(line_data_720);
                    tw_ini.WriteLine(line_data_722);
                    tw_ini.WriteLine(line_data_724);
                    tw_ini.WriteLine(line_data_726);
                    tw_ini.WriteLine(line_data_728);
                    tw_ini.WriteLine(line_data_730);
                    tw_ini.WriteLine(line_data_732);
                    tw_ini.WriteLine(line_data_734);
                    tw_ini.WriteLine(line_data_736);
                    tw_ini.WriteLine(line_data_738);
                    tw_ini.WriteLine(line_data_740);
                    tw_ini.WriteLine(line_data_742);
                    tw_ini.WriteLine(line_data_744);
                    // This blank line ends the base block; for class 24 the second bank follows
                    // with no header of its own, so a reader that assigns keys to the last header
                    // seen places those keys under [PS2000_CALIB_DATA] as well.
                    tw_ini.WriteLine("");

                    // This test must stay in step with the class 24 test above: if only one of
                    // them changed, either empty lines would be written or the second bank would
                    // be built and dropped.
                    if (24 == _ClassID)
                    {
                        tw_ini.WriteLine(line_data_1710);
                        tw_ini.WriteLine(line_data_1712);
                        tw_ini.WriteLine(line_data_1714);
                        tw_ini.WriteLine(line_data_1716);
                        tw_ini.WriteLine(line_data_1718);
                        tw_ini.WriteLine(line_data_1720);
                        tw_ini.WriteLine(line_data_1722);
                        tw_ini.WriteLine(line_data_1724);
                        tw_ini.WriteLine(line_data_1726);
                        tw_ini.WriteLine(line_data_1728);
                        tw_ini.WriteLine(line_data_1730);
                        tw_ini.WriteLine(line_data_1732);
                        tw_ini.WriteLine(line_data_1734);
                        tw_ini.WriteLine(line_data_1736);
                        tw_ini.WriteLine(line_data_1738);
                        tw_ini.WriteLine(line_data_1740);
                        tw_ini.WriteLine(line_data_1742);
                        tw_ini.WriteLine(line_data_1744);
                        tw_ini.WriteLine("");
                    }

                    tw_ini.Close();
                }
            }
            catch (Exception)
            {
                // An I/O or formatting failure stops the write here and is only logged; the method
                // returns nothing, and the file may be partly written if the failure came during
                // output.
                Debug.WriteLine("### Device ### calibration_write_data_to_ini_ps2000() exception!");

            }

        }




        /// <summary>
        /// Reads one 32-bit unsigned value starting at Modbus register modbus_addr and stores it in
        /// read_data[0]; the array acts as an output slot, so only index 0 is touched and the
        /// caller's array needs at least one element. Returns true on success. A failed or error
        /// reply is tried once more after 20 ms, so the worst case is two commands and one pause
        /// per value.
        /// </summary>
        bool read_one_calib_data_uint32(UInt16 modbus_addr, UInt32[] read_data)
        {
            byte[] read_reply_cmd = null;
            byte[] read_cmd = null;
            // Scratch buffer for the command builder; only its first iCommandLength bytes are
            // copied out and sent.
            byte[] Device_Command = new byte[512];
            int iCommandLength = 0;
            UInt32 data_uint32 = 0;

            try
            {
                // Function code 3 is the Modbus read-holding-registers request, and the count of 2
                // asks for two 16-bit registers that together hold the 32-bit value, which is why
                // callers step calibration addresses by two.
                iCommandLength = GlobalVar.create_modbus_read_command(3, modbus_addr, 2, Device_Command);
                read_cmd = new byte[iCommandLength];
                Array.Copy(Device_Command, 0, read_cmd, 0, iCommandLength);

                // Uses this instance's sendMOBUSCommand, not the global device-info overload used
                // by the status read.
                read_reply_cmd = sendMOBUSCommand(read_cmd);
                // Byte 1 of a Modbus reply carries the function code; an exception reply sets its
                // high bit (0x83 for a failed read), which is above 16 and counts as an error. A
                // reply shorter than two bytes throws on this index instead, and the catch returns
                // false with no retry.
                if (read_reply_cmd == null || read_reply_cmd[1] > 16)
                {
                    Debug.WriteLine("### Device ### read_one_calib_data_uint32() error! Read CMD = {0}!", modbus_addr);
                    // Blocks the calling thread for 20 ms before the single retry with the same
                    // command bytes.
                    Thread.Sleep(20);
                    read_reply_cmd = sendMOBUSCommand(read_cmd);
                    if (read_reply_cmd == null || read_reply_cmd[1] > 16)
                    {
                        Debug.WriteLine("### Device ### read_one_calib_data_uint32() error twice! Read CMD = {0}!", modbus_addr);
                        return false;
                    }
                }
                // The reply is decoded by GlobalVar.get_uint32_value; read_data[0] is written only
                // on success, so after false it keeps whatever it held before.
                data_uint32 = GlobalVar.get_uint32_value(read_reply_cmd);
                read_data[0] = data_uint32;
                return true;
            }
            catch (Exception)
            {
                Debug.WriteLine("### Device ### read_one_calib_data_uint32() exception!");
                return false;
            }
        }



        /// <summary>
        /// Signed twin of read_one_calib_data_uint32: same request, same single retry after 20 ms
        /// and same error test, differing only in decoding through GlobalVar.get_int32_value into
        /// an Int32 output slot. The caller picks which twin to use for each address.
        /// </summary>
        bool read_one_calib_data_int32(UInt16 modbus_addr, Int32[] read_data)
        {
            byte[] read_reply_cmd = null;
            byte[] read_cmd = null;
            byte[] Device_Command = new byte[512];
            int iCommandLength = 0;
            Int32 data_int32 = 0;

            try
            {
                // The request bytes are identical to the unsigned reader's, so the device returns
                // the same data; only the decoding step below differs.
                iCommandLength = GlobalVar.create_modbus_read_command(3, modbus_addr, 2, Device_Command);
                read_cmd = new byte[iCommandLength];
                Array.Copy(Device_Command, 0, read_cmd, 0, iCommandLength);

                read_reply_cmd = sendMOBUSCommand(read_cmd);
                if (read_reply_cmd == null || read_reply_cmd[1] > 16)
                {
                    Debug.WriteLine("### Device ### read_one_calib_data_int32() error! Read CMD = {0}!", modbus_addr);
                    Thread.Sleep(20);
                    read_reply_cmd = sendMOBUSCommand(read_cmd);
                    if (read_reply_cmd == null || read_reply_cmd[1] > 16)
                    {
                        Debug.WriteLine("### Device ### read_one_calib_data_int32() error twice! Read CMD = {0}!", modbus_addr);
                        return false;
                    }
                }
                data_int32 = GlobalVar.get_int32_value(read_reply_cmd);
                read_data[0] = data_int32;
                return true;
            }
            catch (Exception)
            {
                Debug.WriteLine("### Device ### read_one_calib_data_int32() exception!");
                return false;
            }
        }


        /// <summary>
        /// Resets all 36 PS2000 fields to zero, both the base bank 710 to 744 and the second bank
        /// 1710 to 1744, whatever the class ID. The reader calls it before fetching, so any field
        /// no read reaches, including the whole second bank on class 16, ends up as 0 rather than
        /// an old value.
        /// </summary>
        void calibration_data_clear_ps2000()
        {
            calib_data_ps2k_struct.addr_710 = 0;
            calib_data_ps2k_struct.addr_712 = 0;
            calib_data_ps2k_struct.addr_714 = 0;
            calib_data_ps2k_struct.addr_716 = 0;
            calib_data_ps2k_struct.addr_718 = 0;
            calib_data_ps2k_struct.addr_720 = 0;
            calib_data_ps2k_struct.addr_722 = 0;
            calib_data_ps2k_struct.addr_724 = 0;
            calib_data_ps2k_struct.addr_726 = 0;
            calib_data_ps2k_struct.addr_728 = 0;
            calib_data_ps2k_struct.addr_730 = 0;
            calib_data_ps2k_struct.addr_732 = 0;
            calib_data_ps2k_struct.addr_734 = 0;
            calib_data_ps2k_struct.addr_736 = 0;
            calib_data_ps2k_struct.addr_738 = 0;
            calib_data_ps2k_struct.addr_740 = 0;
            calib_data_ps2k_struct.addr_742 = 0;
            calib_data_ps2k_struct.addr_744 = 0;

            calib_data_ps2k_struct.addr_1710 = 0;
            calib_data_ps2k_struct.addr_1712 = 0;
            calib_data_ps2k_struct.addr_1714 = 0;
            calib_data_ps2k_struct.addr_1716 = 0;
            calib_data_ps2k_struct.addr_1718 = 0;
            calib_data_ps2k_struct.addr_1720 = 0;
            calib_data_ps2k_struct.addr_1722 = 0;
            calib_data_ps2k_struct.addr_1724 = 0;
            calib_data_ps2k_struct.addr_1726 = 0;
            calib_data_ps2k_struct.addr_1728 = 0;
            calib_data_ps2k_struct.addr_1730 = 0;
            calib_data_ps2k_struct.addr_1732 = 0;
            calib_data_ps2k_struct.addr_1734 = 0;
            calib_data_ps2k_struct.addr_1736 = 0;
            calib_data_ps2k_struct.addr_1738 = 0;
            calib_data_ps2k_struct.addr_1740 = 0;
            calib_data_ps2k_struct.addr_1742 = 0;
            calib_data_ps2k_struct.addr_1744 = 0;
        }


        /// <summary>
        /// Fetches the PS2000 calibration set from the device into calib_data_ps2k_struct. It first
        /// reads a status register and goes on only when the required status bits are all set, then
        /// clears the struct and reads each address in turn, stopping at the first value that fails
        /// even after its retry. On false the struct may be partly filled: values read so far are
        /// kept and the rest are zero, or it is untouched if the status check failed. Class 24
        /// reads 36 values, class 16 reads 18, and any other class reads none and still returns
        /// true with every field zeroed.
        /// </summary>
        public bool read_calibration_data_from_device_ps2000()
        {
            try
            {
                byte[] calib_cmd = null;
                byte[] read_reply_cmd = null;

                // Four-element buffers reused as output slots for every read; only index 0 is ever
                // written, and it is copied into the struct right after each successful call.
                Int32[] read_data_int32 = new Int32[4];
                UInt32[] read_data_uint32 = new UInt32[4];
                bool read_data_result = true;

                // read Self-Calib Status
                try
                {
                    // The status request is a fixed byte string parsed from hex text and sent as
                    // is, rather than built by the command helper used for the calibration reads.
                    calib_cmd = GlobalVar.ArabicNumStrToHexValue("00 03 01 CB 00 01 F5 D9");
                    // Goes through the global device-info object with this device's _index, unlike
                    // the calibration reads that use the instance method, and is sent once with no
                    // retry.
                    read_reply_cmd = GlobalVar.mDeviceInfo.sendMOBUSCommand(_index, calib_cmd);
                    if (read_reply_cmd == null)
                    {
                        Debug.WriteLine("### Device ### PS2000 Self test status read null!");
                        return false;
                    }
                    // Same error test as the single-value readers: a function byte above 16 marks
                    // a Modbus exception reply.
                    if (read_reply_cmd[1] > 16)
                    {
                        Debug.WriteLine("### Device ### PS2000 Self test status read error reply!");
                        return false;
                    }
                    // Byte 4 is taken as the status value; in a standard Modbus read reply for one
                    // register that is the register's low byte, after the address, function, byte
                    // count and high byte. A reply shorter than five bytes throws here and the
                    // inner catch returns false.
                    byte RegValue = read_reply_cmd[4];
                    Debug.WriteLine("### Device ### PS2000 Self test status = 0x{0:X} ", RegValue);
                    // Mask of bits that must all be set: 31 is binary 11111 (bits 0 to 4), and for
                    // class 16 it becomes 29, binary 11101, which no longer requires bit 1.
                    byte local_cmp = 31;
                    if (16 == _ClassID)
                        local_cmp = 29;
                    // Example: a status of 0x1D (29) gives 29 & 31 = 29, not 31, so the check
                    // fails for class 24 but passes for class 16, where 29 & 29 = 29. Bits outside
                    // the mask are ignored, so 0x3F passes for both.
                    if ((RegValue & local_cmp) != local_cmp)
                    {
                        Debug.WriteLine("### Device ### PS2000 Self test status error!");
                        return false;
                    }
                }
                catch (Exception)
                {
                    Debug.WriteLine("### Device ### PS2000 Self test status exception!");
                    return false;
                }

                // The struct is zeroed only after the status check passes, so a failed check
                // leaves earlier values in place, while any later failure leaves zeros in the
                // unread fields.
                calibration_data_clear_ps2000();

                // Both classes share the base bank; the reads alternate signed and unsigned,
                // starting signed at 710, and each address is two above the last because each
                // value fills two registers.
                if (24 == _ClassID || 16 == _ClassID)
                {
                    // Each read follows the same three steps: fetch into slot 0, copy it into the
                    // struct on success, return false at once on failure, so no later address is
                    // read after an earlier one fails.
                    read_data_result = read_one_calib_data_int32(710, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_710 = read_data_int32[0];
                    else
                        return false;

                    // In this bank 710, 714, 718 and so on up to 742 are read signed, while 712,
                    // 716, 720 and so on up to 744 are read unsigned.
                    read_data_result = read_one_calib_data_uint32(712, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_712 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(714, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_714 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(716, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_716 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(718, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_718 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(720, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_720 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(722, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_722 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(724, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_724 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(726, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_726 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(728, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_728 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(730, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_730 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(732, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_732 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(734, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_734 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(736, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_736 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(738, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_738 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(740, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_740 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(742, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_742 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(744, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_744 = read_data_uint32[0];
                    else
                        return false;
                }

                // The second bank is read only for class 24 and repeats the same signed and
                // unsigned alternation one thousand addresses higher, from 1710 signed through
                // 1744 unsigned.
                if (24 == _ClassID)
                {
                    // With up to two attempts per value and a 20 ms pause before each retry, a
                    // class 24 read can send up to 73 commands (one status read plus 36 values
                    // twice) and sleep up to 720 ms in total.
                    read_data_result = read_one_calib_data_int32(1710, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1710 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(1712, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1712 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(1714, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1714 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(1716, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1716 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(1718, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1718 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(1720, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1720 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(1722, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1722 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(1724, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1724 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(1726, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1726 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(1728, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1728 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(1730, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1730 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(1732, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1732 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(1734, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1734 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(1736, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1736 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(1738, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1738 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(1740, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1740 = read_data_uint32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_int32(1742, read_data_int32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1742 = read_data_int32[0];
                    else
                        return false;

                    read_data_result = read_one_calib_data_uint32(1744, read_data_uint32);
                    if (read_data_result)
                        calib_data_ps2k_struct.addr_1744 = read_data_uint32[0];
                    else
                        return false;
                }

                // Reached only when every read for the class succeeded, or when the class ID
                // matched neither bank and nothing was read.
                return true;
            }
            catch (Exception)
            {
                // Any other exception ends the read with false and only a debug line; the struct
                // keeps whatever state it had reached.
                Debug.WriteLine("### Device ### read_calibration_data_from_device_ps2000() exception!");
                return false;
            }
        }


        /// <summary>
        /// Sends one 32-bit unsigned value to the device at modbus_addr and reports whether the
        /// device answered without an error reply. Unlike the readers there is no retry, so a
        /// single lost reply returns false even if the device applied the value.
        /// </summary>
        public bool write_one_calib_data_uint32(UInt16 modbus_addr, UInt32 data_uint32)
        {
            byte[] Device_Reply = null;
            byte[] Device_Command = null;
            // Scratch space for the builder; the copy below trims it to the built length so no
            // trailing zero bytes are sent.
            byte[] local_command = new byte[512];
            int iCommandLength = 0;

            try
            {
                // Function code 16 is the Modbus write-multiple-registers request; the builder
                // returns how many bytes it placed in local_command.
                iCommandLength = GlobalVar.mDeviceInfo.createMOBUSCommand_UInt32_Data(0,
                        16, modbus_addr, data_uint32, local_command);
                Device_Command = new byte[iCommandLength];
                Array.Copy(local_command, 0, Device_Command, 0, iCommandLength);

                Device_Reply = sendMOBUSCommand(Device_Command);
                // A null reply or a function byte above 16 counts as failure, while a normal reply
                // echoing 16 passes. A reply shorter than two bytes throws, and the catch returns
                // false.
                if (Device_Reply == null || Device_Reply[1] > 16)
                {
                    Debug.WriteLine("### Calibration ### write_one_calib_data_uint32() CMD reply error! modbus_addr = {0}", modbus_addr);
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                Debug.WriteLine("### Device ### write_one_calib_data_uint32() exception!");
                return false;
            }
        }



        /// <summary>
        /// Signed counterpart of write_one_calib_data_uint32, building the frame with
        /// createMOBUSCommand_Int32_Data and using the same single-attempt send and error test.
        /// </summary>
        public bool write_one_calib_data_int32(UInt16 modbus_addr, Int32 data_int32)
        {
            byte[] Device_Reply = null;
            byte[] Device_Command = null;
            byte[] local_command = new byte[512];
            int iCommandLength = 0;

            try
            {
                iCommandLength = GlobalVar.mDeviceInfo.createMOBUSCommand_Int32_Data(0,
                        16, modbus_addr, data_int32, local_command);
                Device_Command = new byte[iCommandLength];
                Array.Copy(local_command, 0, Device_Command, 0, iCommandLength);

                Device_Reply = sendMOBUSCommand(Device_Command);
                if (Device_Reply == null || Device_Reply[1] > 16)
                {
                    Debug.WriteLine("### Calibration ### write_one_calib_data_int32() CMD reply error! modbus_addr = {0}", modbus_addr);
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                Debug.WriteLine("### Device ### write_one_calib_data_int32() exception!");
                return false;
            }
        }

    }




}
