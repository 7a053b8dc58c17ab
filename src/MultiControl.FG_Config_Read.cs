/*
 * Loads every function-generator setting from an INI configuration file into the form's
 * per-waveform structures and hands each value to the matching set-one-parameter routine. After a
 * GENERAL_INFO sanity check, the method walks its sections in a fixed order: general presets,
 * sine, triangle, rectangle, trapezoid, DIN, DIN EN 50530, arbitrary, ramp, XY table, PV table,
 * Sandia, FC table, battery, sequence, MPPT and automotive. Each section has its own try block.
 * Inside a section, values are read as strings, their decimal separators are normalised, they are
 * parsed into fields, checked by GlobalVar helpers, and only then pushed through the setters. A
 * read or parse exception marks the file as badly formatted but lets later sections load, while a
 * failed check returns false at once.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class MultiControl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns false in three cases: GENERAL_INFO does not start with TOTAL_COUNT, any range
        /// check rejects a value, or the outer try catches an exception. Otherwise it returns true,
        /// even when some sections were skipped because of format errors. Sections run strictly top
        /// to bottom, so a failed check in one section leaves every later section unread while
        /// earlier sections stay applied. None of the false paths undoes anything, so form state
        /// can end up holding a mix of previously set and newly loaded values.
        /// </summary>
        private bool read_fg_setting_from_config_file(string file_path_name)
        {
            // Scratch buffer shared by every key in every section. Each Read overwrites it, so its
            // content only matters between a Read and the Parse or assignment that directly
            // follows.
            string line_content = "";

            // Receives each GlobalVar check result in turn and is tested right after every
            // assignment. Its starting value of true is therefore never read.
            bool b_input_ok = true;

            // Reused by each waveform section. It becomes true only when that section's mode key
            // reads exactly "1", which selects the _U structures; any other text, including an
            // empty value, selects the _I structures.
            bool fg_ui_mode = true;           // represent control mode is UI now
            // Despite its name, this also holds the rectangle and trapezoid amplitude of the _I
            // side. Before the checks it is reloaded from whichever array the mode selected, so
            // the check sees the chosen side's amplitude.
            float this_user_voltage = 0;
            float this_user_current = 0;

            float user_voltage_current_offset = 0;      // for rectangle

            // Copies of the selected triangle's first-step amplitude and offset, handed to the
            // triangle amplitude/offset check.
            float triangle_amplitude = 0;
            float triangle_offset = 0;

            // Copies of the selected ramp's start level, end level and two step times, taken from
            // the chosen array just before the ramp checks.
            float ramp_start_offset = 0;
            float ramp_end_offset = 0;
            float ramp_time1 = 0;
            float ramp_time2 = 0;

            // The four step durations of the selected trapezoid. Each one is checked separately
            // against its own step index.
            float trapezoid_time1 = 0;
            float trapezoid_time2 = 0;
            float trapezoid_time3 = 0;
            float trapezoid_time4 = 0;

            // sequence_number is shared by the DIN and Arbitrary sections. sequence_end_time and
            // current_time hold the first and second step times for triangle and rectangle, but
            // the end time and the selected step time for DIN.
            int sequence_number = 0;
            float sequence_end_time = 0;
            float current_offset = 0;
            float current_time = 0;
            int current_seq = 0;

            // Set by any section's catch block. Its only effect is the single wrong-format message
            // near the end; it never changes the return value.
            bool fg_wrong_format_fg = false;

            try
            {
                // Replaces the iniReader_config field, so any code that reads this reader
                // afterwards works against the file loaded here.
                iniReader_config = new INIHelper(file_path_name);
                // Fills the GlobalVar key and value arrays for GENERAL_INFO. Because the outputs
                // land in GlobalVar, they stay visible after this method returns.
                iniReader_config.GetAllKeyValues("GENERAL_INFO", out GlobalVar.config_general_info_key, out GlobalVar.config_general_info_value);
                // The file is accepted only when TOTAL_COUNT is the first key of GENERAL_INFO. If
                // the key list has no entries, indexing [0] throws, and the outer catch turns that
                // into the wrong-format message and false.
                if ("TOTAL_COUNT" != GlobalVar.config_general_info_key[0])
                {
                    // This rejection happens before any setting is touched, so a foreign INI file
                    // leaves all form state unchanged.
                    MessageBox.Show(GlobalVar.language_general_config_load_error_fg);
                    return false;
                }
                // General presets block. A failure here only flags the format error, so the
                // waveform sections below still load.
                try
                {
                    // All seven preset strings are read and normalised before any parsing. A
                    // failed read therefore leaves every preset field unchanged, but a parse that
                    // fails part-way leaves the fields parsed before it already updated.
                    string read_preset_v = iniReader_config.Read("GENERAL_INFO", "PRESET_V");
                    string read_preset_a_ps = iniReader_config.Read("GENERAL_INFO", "PRESET_A_PS");
                    string read_preset_a_el = iniReader_config.Read("GENERAL_INFO", "PRESET_A_EL");
                    string read_preset_w_ps = iniReader_config.Read("GENERAL_INFO", "PRESET_W_PS");
                    string read_preset_w_el = iniReader_config.Read("GENERAL_INFO", "PRESET_W_EL");
                    string read_preset_r_ps = iniReader_config.Read("GENERAL_INFO", "PRESET_R_PS");
                    string read_preset_r_el = iniReader_config.Read("GENERAL_INFO", "PRESET_R_EL");
                    // float.Parse uses the current culture, so the stored separator is swapped for
                    // the one this system expects. For example, if os_wrong_decimal_point were "."
                    // and os_right_decimal_point ",", then "12.5" would become "12,5" before
                    // parsing. The same swap precedes every float parse below.
                    read_preset_v = read_preset_v.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    read_preset_a_ps = read_preset_a_ps.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    read_preset_a_el = read_preset_a_el.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    read_preset_w_ps = read_preset_w_ps.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    read_preset_w_el = read_preset_w_el.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    read_preset_r_ps = read_preset_r_ps.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    read_preset_r_el = read_preset_r_el.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    // The tab page index skips the separator swap because it is parsed as an int.
                    // int.Parse rejects text such as "1.0", which would throw and flag the
                    // section.
                    string read_selected_tabpage = iniReader_config.Read("GENERAL_INFO", "SELECTED_TABPAGE");
                    // Parsed first, so this value stays updated even if one of the float presets
                    // after it fails to parse.
                    fg_50530_config_selected_tabpage = int.Parse(read_selected_tabpage);
                    fg_50530_config_preset_v = float.Parse(read_preset_v);
                    fg_50530_config_preset_a_ps = float.Parse(read_preset_a_ps);
                    fg_50530_config_preset_a_el = float.Parse(read_preset_a_el);
                    fg_50530_config_preset_w_ps = float.Parse(read_preset_w_ps);
                    fg_50530_config_preset_w_el = float.Parse(read_preset_w_el);
                    fg_50530_config_preset_r_ps = float.Parse(read_preset_r_ps);
                    fg_50530_config_preset_r_el = float.Parse(read_preset_r_el);
                }
                catch
                {
                    // Only flags the format error. Control continues with the Sine section, and
                    // the preset fields parsed before the failure keep their new values.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() General Info exception!");
                    fg_wrong_format_fg = true;
                }

                try
                {
                    // Sine_U_Amplitude is the presence marker for the whole Sine section. If it is
                    // empty, nothing below is read or checked, and both sine structures keep
                    // whatever values they held before.
                    line_content = iniReader_config.Read("Sine", "Sine_U_Amplitude");
                    if ("" != line_content)
                    {
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        SinSeqSetupStruct_U.startAmplitude = float.Parse(line_content);

                        line_content = iniReader_config.Read("Sine", "Sine_U_Frequency");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        SinSeqSetupStruct_U.startFrequency = float.Parse(line_content);

                        line_content = iniReader_config.Read("Sine", "Sine_U_Offset");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        SinSeqSetupStruct_U.startOffset = float.Parse(line_content);

                        line_content = iniReader_config.Read("Sine", "Sine_I_Amplitude");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        SinSeqSetupStruct_I.startAmplitude = float.Parse(line_content);

                        line_content = iniReader_config.Read("Sine", "Sine_I_Frequency");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        SinSeqSetupStruct_I.startFrequency = float.Parse(line_content);

                        line_content = iniReader_config.Read("Sine", "Sine_I_Offset");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        SinSeqSetupStruct_I.startOffset = float.Parse(line_content);

                        // The mode is decided only after both parameter sets are parsed. A parse
                        // failure above therefore leaves the mode of both structures unchanged.
                        fg_ui_mode = iniReader_config.Read("Sine", "Sine_Mode_U").Equals("1");
                        // The flag is written to both structures before one of them is chosen, so
                        // the temp structure carries the same mode_u value whichever side it comes
                        // from.
                        SinSeqSetupStruct_U.mode_u = fg_ui_mode;
                        SinSeqSetupStruct_I.mode_u = fg_ui_mode;

                        // Every sine check below reads from SinSeqSetupStruct_temp, so only the
                        // selected side is validated; the other side is loaded without checks.
                        if (fg_ui_mode)
                        { SinSeqSetupStruct_temp = SinSeqSetupStruct_U; }
                        else
                        { SinSeqSetupStruct_temp = SinSeqSetupStruct_I; }

                        // Runs after the temp structure is chosen and before any of the three
                        // checks.
                        fg_sin_set_outputType_nominal_structPointer();

                        ///  checking...

                        b_input_ok = GlobalVar.fg_sine_check_amplitude(SinSeqSetupStruct_temp.startAmplitude, multi_nominal, fg_psb_negative_support, SinSeqSetupStruct_temp);
                        // A rejected amplitude returns false at once. Triangle and every later
                        // section stay unread, and the sine values parsed above stay in the
                        // structures without reaching the setters.
                        if (!b_input_ok)
                        { return false; }

                        // The offset check receives the same nominal and negative-support inputs
                        // as the amplitude check, plus the whole temp structure.
                        b_input_ok = GlobalVar.fg_sine_check_offset(SinSeqSetupStruct_temp.startOffset, multi_nominal, fg_psb_negative_support, SinSeqSetupStruct_temp);
                        if (!b_input_ok)
                        { return false; }

                        // The frequency check receives only the value itself, with no nominal or
                        // device information.
                        b_input_ok = GlobalVar.fg_sine_check_frequency(SinSeqSetupStruct_temp.startFrequency);
                        if (!b_input_ok)
                        { return false; }

                        ///  End checking...

                        fg_sin_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.MODE_U);
                        // These setters run only after all three checks have passed. MODE_U goes
                        // first, so the setter sees the mode before the amplitude, offset and
                        // frequency.
                        fg_sin_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
                        fg_sin_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_OFFSET);
                        fg_sin_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_FREQUENCY);
                    }
                }
                catch
                {
                    // Flags the error and moves on to Triangle. Sine values parsed before the
                    // exception keep their new values but are not pushed.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() Sine exception!");
                    fg_wrong_format_fg = true;
                }

                try
                {
                    // Triangle_U_Offset is the section's presence marker. The offset is read
                    // before the amplitude because the first step's end level is built from both.
                    line_content = iniReader_config.Read("Triangle", "Triangle_U_Offset");
                    if ("" != line_content)
                    {
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // Element 0 is the rising step and element 1 the falling step. Both levels
                        // of each step are derived here rather than read from the file.
                        arrayTriangleSeqSetupStruct_U[0].startOffset = float.Parse(line_content);

                        line_content = iniReader_config.Read("Triangle", "Triangle_U_Amplitude");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayTriangleSeqSetupStruct_U[0].startAmplitude = float.Parse(line_content);
                        // The first step's end level is amplitude plus offset; the amplitude text
                        // is parsed a second time for this sum. With offset 2 and amplitude 5,
                        // step 0 runs from 2 to 7.
                        arrayTriangleSeqSetupStruct_U[0].endOffset = float.Parse(line_content) + arrayTriangleSeqSetupStruct_U[0].startOffset;

                        line_content = iniReader_config.Read("Triangle", "Triangle_U_Time1");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayTriangleSeqSetupStruct_U[0].time = float.Parse(line_content);
                        // The second step mirrors the first, so the example continues from 7 back
                        // down to 2. Time1 sets the rise duration and Time2 the fall duration.
                        arrayTriangleSeqSetupStruct_U[1].startOffset = arrayTriangleSeqSetupStruct_U[0].endOffset;
                        arrayTriangleSeqSetupStruct_U[1].endOffset = arrayTriangleSeqSetupStruct_U[0].startOffset;

                        line_content = iniReader_config.Read("Triangle", "Triangle_U_Time2");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayTriangleSeqSetupStruct_U[1].time = float.Parse(line_content);

                        line_content = iniReader_config.Read("Triangle", "Triangle_I_Offset");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayTriangleSeqSetupStruct_I[0].startOffset = float.Parse(line_content);

                        line_content = iniReader_config.Read("Triangle", "Triangle_I_Amplitude");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayTriangleSeqSetupStruct_I[0].startAmplitude = float.Parse(line_content);
                        arrayTriangleSeqSetupStruct_I[0].endOffset = float.Parse(line_content) + arrayTriangleSeqSetupStruct_I[0].startOffset;

                        line_content = iniReader_config.Read("Triangle", "Triangle_I_Time1");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayTriangleSeqSetupStruct_I[0].time = float.Parse(line_content);
                        arrayTriangleSeqSetupStruct_I[1].startOffset = arrayTriangleSeqSetupStruct_I[0].endOffset;
                        arrayTriangleSeqSetupStruct_I[1].endOffset = arrayTriangleSeqSetupStruct_I[0].startOffset;

                        line_content = iniReader_config.Read("Triangle", "Triangle_I_Time2");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayTriangleSeqSetupStruct_I[1].time = float.Parse(line_content);

                        // The mode is read after both sides are fully built, so the selection
                        // always points at a complete two-step array.
                        fg_ui_mode = iniReader_config.Read("Triangle", "Triangle_Mode_U").Equals("1");
                        if (fg_ui_mode)
                        { arrayTriangleSeqSetupStruct_temp = arrayTriangleSeqSetupStruct_U; }
                        else
                        { arrayTriangleSeqSetupStruct_temp = arrayTriangleSeqSetupStruct_I; }

                        // mode_u is written only on element 0 of the selected array; element 1 is
                        // left as it was.
                        arrayTriangleSeqSetupStruct_temp[0].mode_u = fg_ui_mode;

                        // The check inputs are copied from the selected array. The rise and fall
                        // durations are stored in the shared sequence_end_time and current_time
                        // locals.
                        triangle_amplitude = arrayTriangleSeqSetupStruct_temp[0].startAmplitude;
                        triangle_offset = arrayTriangleSeqSetupStruct_temp[0].startOffset;
                        sequence_end_time = arrayTriangleSeqSetupStruct_temp[0].time;
                        current_time = arrayTriangleSeqSetupStruct_temp[1].time;

                        // Runs once the selected array is complete and before the triangle checks.
                        fg_triangle_set_outputType_nominal_structPointer();

                        ///  checking...

                        b_input_ok = GlobalVar.fg_triangle_check_amplitude_offset(triangle_amplitude, triangle_offset, multi_nominal, fg_psb_negative_support, fg_ui_mode);
                        if (!b_input_ok)
                        { return false; }

                        // 允許的最小時間
                        b_input_ok = GlobalVar.fg_triangle_check_sequence_time(sequence_end_time, (int)GlobalVar.TriangleStep.FIRST, multi_nominal, fg_minimum_time_ms, selected_device_index, arrayTriangleSeqSetupStruct_temp);
                        // The first-step duration is checked with step index FIRST, the minimum
                        // time in ms and the device index, and the whole selected array is passed
                        // as well.
                        if (!b_input_ok)
                        { return false; }

                        b_input_ok = GlobalVar.fg_triangle_check_sequence_time(current_time, (int)GlobalVar.TriangleStep.SECOND, multi_nominal, fg_minimum_time_ms, selected_device_index, arrayTriangleSeqSetupStruct_temp);
                        // The fall duration is checked the same way with step index SECOND.
                        // Failing here returns false even though the first step already passed.
                        if (!b_input_ok)
                        { return false; }

                        ///  End checking...

                        fg_triangle_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.MODE_U);
                        // The setters run only after every triangle check has passed. MODE_U goes
                        // first, then amplitude, offset and the two step times.
                        fg_triangle_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
                        fg_triangle_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_OFFSET);
                        fg_triangle_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.TIME1);
                        fg_triangle_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.TIME2);
                    }
                }
                catch
                {
                    // Flags the error and continues with Rectangle. A half-built triangle array
                    // keeps whatever steps were filled before the exception.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() Triangle exception!");
                    fg_wrong_format_fg = true;
                }


                try
                {
                    // Rectangle_U_Offset is the presence marker. The base offset is read first
                    // because both levels of the waveform depend on it.
                    line_content = iniReader_config.Read("Rectangle", "Rectangle_U_Offset");
                    if ("" != line_content)
                    {
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        user_voltage_current_offset = float.Parse(line_content);
                        // Element 1 is the low phase and stays flat at the base offset.
                        arrayRectangleSeqSetupStruct_U[1].startOffset = user_voltage_current_offset;
                        arrayRectangleSeqSetupStruct_U[1].endOffset = user_voltage_current_offset;

                        line_content = iniReader_config.Read("Rectangle", "Rectangle_U_Amplitude");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        this_user_voltage = float.Parse(line_content);
                        arrayRectangleSeqSetupStruct_U[0].startAmplitude = this_user_voltage;
                        // Element 0 is the high phase and stays flat at amplitude plus offset.
                        // With offset 1 and amplitude 10, element 1 holds 1 and element 0 holds
                        // 11; Time1 is the high duration and Time2 the low one.
                        arrayRectangleSeqSetupStruct_U[0].startOffset = this_user_voltage + user_voltage_current_offset;
                        arrayRectangleSeqSetupStruct_U[0].endOffset = this_user_voltage + user_voltage_current_offset;

                        line_content = iniReader_config.Read("Rectangle", "Rectangle_U_Time1");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayRectangleSeqSetupStruct_U[0].time = float.Parse(line_content);

                        line_content = iniReader_config.Read("Rectangle", "Rectangle_U_Time2");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayRectangleSeqSetupStruct_U[1].time = float.Parse(line_content);

                        line_content = iniReader_config.Read("Rectangle", "Rectangle_I_Offset");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // The U offset is overwritten here, but it has already been copied into
                        // the U array, so nothing is lost.
                        user_voltage_current_offset = float.Parse(line_content);
                        arrayRectangleSeqSetupStruct_I[1].startOffset = user_voltage_current_offset;
                        arrayRectangleSeqSetupStruct_I[1].endOffset = user_voltage_current_offset;

                        line_content = iniReader_config.Read("Rectangle", "Rectangle_I_Amplitude");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        this_user_current = float.Parse(line_content);
                        arrayRectangleSeqSetupStruct_I[0].startAmplitude = this_user_current;
                        arrayRectangleSeqSetupStruct_I[0].startOffset = this_user_current + user_voltage_current_offset;
                        arrayRectangleSeqSetupStruct_I[0].endOffset = this_user_current + user_voltage_current_offset;

                        line_content = iniReader_config.Read("Rectangle", "Rectangle_I_Time1");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayRectangleSeqSetupStruct_I[0].time = float.Parse(line_content);

                        line_content = iniReader_config.Read("Rectangle", "Rectangle_I_Time2");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayRectangleSeqSetupStruct_I[1].time = float.Parse(line_content);

                        // Mode is read after both arrays are complete. Only the exact text "1"
                        // selects the U array.
                        fg_ui_mode = iniReader_config.Read("Rectangle", "Rectangle_Mode_U").Equals("1");
                        if (fg_ui_mode)
                        { arrayRectangleSeqSetupStruct_temp = arrayRectangleSeqSetupStruct_U; }
                        else
                        { arrayRectangleSeqSetupStruct_temp = arrayRectangleSeqSetupStruct_I; }

                        // As with the triangle, mode_u is stored only on element 0 of the selected
                        // array.
                        arrayRectangleSeqSetupStruct_temp[0].mode_u = fg_ui_mode;

                        // The amplitude comes from element 0, but the base offset comes from
                        // element 1. Element 0's offset already includes the amplitude, so taking
                        // it from there would count the amplitude twice.
                        this_user_voltage = arrayRectangleSeqSetupStruct_temp[0].startAmplitude;
                        user_voltage_current_offset = arrayRectangleSeqSetupStruct_temp[1].startOffset;
                        sequence_end_time = arrayRectangleSeqSetupStruct_temp[0].time;
                        current_time = arrayRectangleSeqSetupStruct_temp[1].time;

                        // Runs before the rectangle checks and after the selected array is chosen.
                        fg_rectangle_set_outputType_nominal_structPointer();

                        ///  checking...

                        b_input_ok = GlobalVar.fg_rectangle_check_amplitude_offset(this_user_voltage, user_voltage_current_offset, multi_nominal, fg_psb_negative_support, fg_ui_mode);
                        // The amplitude/offset check gets the mode flag and the negative-support
                        // flag. Rejection returns false with all later sections unread.
                        if (!b_input_ok)
                        { return false; }

                        // 允許的最小時間
                        b_input_ok = GlobalVar.fg_rectangle_check_sequence_time(sequence_end_time, (int)GlobalVar.RectangleStep.FIRST, fg_minimum_time_ms, selected_device_index, arrayRectangleSeqSetupStruct_temp);
                        // Unlike the triangle and ramp time checks, the rectangle time check
                        // receives no multi_nominal argument.
                        if (!b_input_ok)
                        { return false; }

                        // Checks the low-phase duration under step index SECOND against the same
                        // minimum time.
                        b_input_ok = GlobalVar.fg_rectangle_check_sequence_time(current_time, (int)GlobalVar.RectangleStep.SECOND, fg_minimum_time_ms, selected_device_index, arrayRectangleSeqSetupStruct_temp);
                        if (!b_input_ok)
                        { return false; }

                        ///  End checking...

                        fg_rectangle_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.MODE_U);
                        // The setters run in the same order as for the triangle: mode, amplitude,
                        // offset, Time1, Time2.
                        fg_rectangle_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
                        fg_rectangle_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_OFFSET);
                        fg_rectangle_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.TIME1);
                        fg_rectangle_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.TIME2);
                    }
                }
                catch
                {
                    // Flags the error and moves on to Trapezoid.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() Rectangle exception!");
                    fg_wrong_format_fg = true;
                }


                try
                {
                    // Trapezoid_U_Offset is the presence marker. Offset and amplitude are both
                    // read before any step levels are set.
                    line_content = iniReader_config.Read("Trapezoid", "Trapezoid_U_Offset");
                    if ("" != line_content)
                    {
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        user_voltage_current_offset = float.Parse(line_content);

                        line_content = iniReader_config.Read("Trapezoid", "Trapezoid_U_Amplitude");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        this_user_voltage = float.Parse(line_content);

                        // The four steps form rise, hold, fall and rest. With offset 1 and
                        // amplitude 4: step 0 goes from 1 to 5, step 1 holds 5, step 2 falls from
                        // 5 to 1, and step 3 holds 1.
                        arrayTrapezoidSeqSetupStruct_U[0].startAmplitude = this_user_voltage;
                        arrayTrapezoidSeqSetupStruct_U[0].startOffset = user_voltage_current_offset;
                        arrayTrapezoidSeqSetupStruct_U[0].endOffset = user_voltage_current_offset + this_user_voltage;

                        arrayTrapezoidSeqSetupStruct_U[1].startOffset = user_voltage_current_offset + this_user_voltage;
                        arrayTrapezoidSeqSetupStruct_U[1].endOffset = user_voltage_current_offset + this_user_voltage;

                        arrayTrapezoidSeqSetupStruct_U[2].startOffset = user_voltage_current_offset + this_user_voltage;
                        arrayTrapezoidSeqSetupStruct_U[2].endOffset = user_voltage_current_offset;

                        arrayTrapezoidSeqSetupStruct_U[3].startOffset = user_voltage_current_offset;
                        arrayTrapezoidSeqSetupStruct_U[3].endOffset = user_voltage_current_offset;


                        // Time1 through Time4 give the durations of the rise, hold, fall and rest
                        // steps, in array order.
                        line_content = iniReader_config.Read("Trapezoid", "Trapezoid_U_Time1");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayTrapezoidSeqSetupStruct_U[0].time = float.Parse(line_content);

                        line_content = iniReader_config.Read("Trapezoid", "Trapezoid_U_Time2");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayTrapezoidSeqSetupStruct_U[1].time = float.Parse(line_content);

                        line_content = iniReader_config.Read("Trapezoid", "Trapezoid_U_Time3");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayTrapezoidSeqSetupStruct_U[2].time = float.Parse(line_content);

                        line_content = iniReader_config.Read("Trapezoid", "Trapezoid_U_Time4");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayTrapezoidSeqSetupStruct_U[3].time = float.Parse(line_content);


                        line_content = iniReader_config.Read("Trapezoid", "Trapezoid_I_Offset");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        user_voltage_current_offset = float.Parse(line_content);

                        line_content = iniReader_config.Read("Trapezoid", "Trapezoid_I_Amplitude");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        this_user_current = float.Parse(line_content);

                        arrayTrapezoidSeqSetupStruct_I[0].startAmplitude = this_user_current;
                        arrayTrapezoidSeqSetupStruct_I[0].startOffset = user_voltage_current_offset;
                        arrayTrapezoidSeqSetupStruct_I[0].endOffset = user_voltage_current_offset + this_user_current;

                        arrayTrapezoidSeqSetupStruct_I[1].startOffset = user_voltage_current_offset + this_user_current;
                        arrayTrapezoidSeqSetupStruct_I[1].endOffset = user_voltage_current_offset + this_user_current;

                        arrayTrapezoidSeqSetupStruct_I[2].startOffset = user_voltage_current_offset + this_user_current;
                        arrayTrapezoidSeqSetupStruct_I[2].endOffset = user_voltage_current_offset;

                        arrayTrapezoidSeqSetupStruct_I[3].startOffset = user_voltage_current_offset;
                        arrayTrapezoidSeqSetupStruct_I[3].endOffset = user_voltage_current_offset;


                        line_content = iniReader_config.Read("Trapezoid", "Trapezoid_I_Time1");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayTrapezoidSeqSetupStruct_I[0].time = float.Parse(line_content);

                        line_content = iniReader_config.Read("Trapezoid", "Trapezoid_I_Time2");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayTrapezoidSeqSetupStruct_I[1].time = float.Parse(line_content);

                        line_content = iniReader_config.Read("Trapezoid", "Trapezoid_I_Time3");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayTrapezoidSeqSetupStruct_I[2].time = float.Parse(line_content);

                        line_content = iniReader_config.Read("Trapezoid", "Trapezoid_I_Time4");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayTrapezoidSeqSetupStruct_I[3].time = float.Parse(line_content);


                        // As in the other sections, the mode is read only after both four-step
                        // arrays are filled.
                        fg_ui_mode = iniReader_config.Read("Trapezoid", "Trapezoid_Mode_U").Equals("1");
                        if (fg_ui_mode)
                        { arrayTrapezoidSeqSetupStruct_temp = arrayTrapezoidSeqSetupStruct_U; }
                        else
                        { arrayTrapezoidSeqSetupStruct_temp = arrayTrapezoidSeqSetupStruct_I; }

                        // Only element 0 of the selected array gets mode_u.
                        arrayTrapezoidSeqSetupStruct_temp[0].mode_u = fg_ui_mode;

                        // Copies the amplitude, base offset and four durations of the selected
                        // side for the checks below.
                        this_user_voltage = arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude;
                        user_voltage_current_offset = arrayTrapezoidSeqSetupStruct_temp[0].startOffset;
                        trapezoid_time1 = arrayTrapezoidSeqSetupStruct_temp[0].time;
                        trapezoid_time2 = arrayTrapezoidSeqSetupStruct_temp[1].time;
                        trapezoid_time3 = arrayTrapezoidSeqSetupStruct_temp[2].time;
                        trapezoid_time4 = arrayTrapezoidSeqSetupStruct_temp[3].time;

                        // Runs before the trapezoid checks.
                        fg_trapezoid_set_outputType_nominal_structPointer();

                        ///  checking...

                        b_input_ok = GlobalVar.fg_trapezoid_check_amplitude_offset(this_user_voltage, user_voltage_current_offset, multi_nominal, fg_psb_negative_support, fg_ui_mode);
                        // Amplitude and base offset are validated together, with the mode flag
                        // deciding which limits apply.
                        if (!b_input_ok)
                        { return false; }

                        // 允許的最小時間
                        b_input_ok = GlobalVar.fg_trapezoid_check_sequence_time(trapezoid_time1, (int)GlobalVar.TrapezoidStep.FIRST, fg_minimum_time_ms, multi_nominal, selected_device_index, arrayTrapezoidSeqSetupStruct_temp);
                        // The trapezoid time check takes fg_minimum_time_ms before multi_nominal,
                        // which is the reverse of the triangle and ramp time checks. Keep this
                        // order when editing the calls.
                        if (!b_input_ok)
                        { return false; }

                        // Each of the four steps is checked separately, and the first one rejected
                        // returns false.
                        b_input_ok = GlobalVar.fg_trapezoid_check_sequence_time(trapezoid_time2, (int)GlobalVar.TrapezoidStep.SECOND, fg_minimum_time_ms, multi_nominal, selected_device_index, arrayTrapezoidSeqSetupStruct_temp);
                        if (!b_input_ok)
                        { return false; }

                        b_input_ok = GlobalVar.fg_trapezoid_check_sequence_time(trapezoid_time3, (int)GlobalVar.TrapezoidStep.THIRD, fg_minimum_time_ms, multi_nominal, selected_device_index, arrayTrapezoidSeqSetupStruct_temp);
                        if (!b_input_ok)
                        { return false; }

                        b_input_ok = GlobalVar.fg_trapezoid_check_sequence_time(trapezoid_time4, (int)GlobalVar.TrapezoidStep.FOURTH, fg_minimum_time_ms, multi_nominal, selected_device_index, arrayTrapezoidSeqSetupStruct_temp);
                        if (!b_input_ok)
                        { return false; }

                        ///  End checking...

                        fg_trapezoid_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.MODE_U);
                        // Setter order: mode, amplitude, offset, then Time1 to Time4. All of them
                        // run only after all six checks have passed.
                        fg_trapezoid_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
                        fg_trapezoid_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_OFFSET);
                        fg_trapezoid_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.TIME1);
                        fg_trapezoid_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.TIME2);
                        fg_trapezoid_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.TIME3);
                        fg_trapezoid_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.TIME4);
                    }
                }
                catch
                {
                    // Flags the error and continues with the DIN section.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() Trapezoid exception!");
                    fg_wrong_format_fg = true;
                }

                try
                {
                    // DIN_U_Sequence is the presence marker. It also chooses which of the five
                    // sequences is checked below.
                    line_content = iniReader_config.Read("DIN", "DIN_U_Sequence");
                    if ("" != line_content)
                    {
                        // The parsed sequence number is stored before the clamp further down, so a
                        // 0 or a negative value from the file is kept as it is in
                        // arrayDinSeqSetupStruct_temp.
                        sequence_number = int.Parse(line_content);
                        arrayDinSeqSetupStruct_temp[0].sequence_number = sequence_number;

                        line_content = iniReader_config.Read("DIN", "DIN_U_Cycle");
                        // Cycle count is an int, so no decimal normalisation is applied.
                        arrayDinSeqSetupStruct_temp[0].cycles = int.Parse(line_content);

                        line_content = iniReader_config.Read("DIN", "DIN_U_EndTime");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // end_time is stored on the temp array and later becomes the duration of
                        // the closing step built after the five sequences.
                        arrayDinSeqSetupStruct_temp[0].end_time = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN", "DIN_SEQ1_U_Start");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // The five DIN sequences are read only into the U array, each with a start
                        // level, an end level and a time.
                        arrayDinSeqSetupStruct_U[0].startOffset = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN", "DIN_SEQ1_U_End");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayDinSeqSetupStruct_U[0].endOffset = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN", "DIN_SEQ1_U_Time");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayDinSeqSetupStruct_U[0].time = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN", "DIN_SEQ2_U_Start");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayDinSeqSetupStruct_U[1].startOffset = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN", "DIN_SEQ2_U_End");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayDinSeqSetupStruct_U[1].endOffset = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN", "DIN_SEQ2_U_Time");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayDinSeqSetupStruct_U[1].time = float.Parse(line_content);


                        line_content = iniReader_config.Read("DIN", "DIN_SEQ3_U_Start");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayDinSeqSetupStruct_U[2].startOffset = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN", "DIN_SEQ3_U_End");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayDinSeqSetupStruct_U[2].endOffset = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN", "DIN_SEQ3_U_Time");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayDinSeqSetupStruct_U[2].time = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN", "DIN_SEQ4_U_Start");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayDinSeqSetupStruct_U[3].startOffset = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN", "DIN_SEQ4_U_End");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayDinSeqSetupStruct_U[3].endOffset = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN", "DIN_SEQ4_U_Time");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayDinSeqSetupStruct_U[3].time = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN", "DIN_SEQ5_U_Start");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayDinSeqSetupStruct_U[4].startOffset = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN", "DIN_SEQ5_U_End");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayDinSeqSetupStruct_U[4].endOffset = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN", "DIN_SEQ5_U_Time");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayDinSeqSetupStruct_U[4].time = float.Parse(line_content);

                        // Element 5 is a closing step that holds sequence 5's end level for
                        // end_time. If sequence 5 ends at 12 and end_time is 2, element 5 stays
                        // flat at 12 for 2.
                        arrayDinSeqSetupStruct_U[5].startOffset = arrayDinSeqSetupStruct_U[4].endOffset;
                        arrayDinSeqSetupStruct_U[5].endOffset = arrayDinSeqSetupStruct_U[4].endOffset;
                        arrayDinSeqSetupStruct_U[5].time = arrayDinSeqSetupStruct_temp[0].end_time;

                        ///  checking...

                        if (sequence_number < 1)
                        { sequence_number = 1; }

                        // The clamp to at least 1 only affects this local index. Sequence number 3
                        // gives index 2, so DIN_SEQ3's start, end and time are the values checked.
                        int a_index = sequence_number - 1;
                        // The start and end levels of the chosen sequence go into current_offset
                        // and the shared offset local, which feed the slope check below.
                        current_offset = arrayDinSeqSetupStruct_U[a_index].startOffset;
                        user_voltage_current_offset = arrayDinSeqSetupStruct_U[a_index].endOffset;

                        current_time = arrayDinSeqSetupStruct_U[a_index].time;
                        current_seq = arrayDinSeqSetupStruct_U[0].cycles;
                        sequence_end_time = arrayDinSeqSetupStruct_U[0].end_time;

                        // Start level, end level and time are checked together, with the minimum
                        // time and the device index. Only the chosen sequence is checked here.
                        b_input_ok = GlobalVar.fg_din_check_offset_time_slope(current_offset, user_voltage_current_offset, current_time, multi_nominal, fg_minimum_time_ms, selected_device_index);
                        if (!b_input_ok)
                        { return false; }

                        // The cycle count goes through the same shared cycle-number check used by
                        // Arbitrary, Sequence and Automotive.
                        b_input_ok = GlobalVar.fg_check_sequence_cycle_number(current_seq);
                        if (!b_input_ok)
                        { return false; }

                        // The closing step's end time is checked only against the minimum time.
                        b_input_ok = GlobalVar.fg_din_check_sequence_time_double(sequence_end_time, fg_minimum_time_ms);
                        if (!b_input_ok)
                        { return false; }

                        // 檢查完畢，開始設定

                        fg_din_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.SEQUENCE_NUM);
                        // Setter order: sequence number, cycles, end time, then the start offset,
                        // end offset and time.
                        fg_din_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.CYCLES);
                        fg_din_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.END_TIME);
                        fg_din_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_OFFSET);
                        fg_din_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.END_OFFSET);
                        fg_din_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.TIME);
                    }
                }
                catch
                {
                    // Flags the error and moves on to DIN EN 50530.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() DIN 40839 exception!");
                    fg_wrong_format_fg = true;
                }


                try
                {
                    // Technology_Mode is the presence marker for the DIN EN 50530 block.
                    line_content = iniReader_config.Read("DIN_EN_50530", "Technology_Mode");
                    if ("" != line_content)
                    {
                        // Technology, input mode and simulation mode are stored as plain ints. Any
                        // text that is not a whole number throws and skips the rest of the block.
                        fg_en50530_struct.technology = int.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Input_Mode");
                        fg_en50530_struct.input_mode = int.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Mode");		// must before calculate refresh up mode setting
                        fg_en50530_struct.simulation_mode = int.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "FFu");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // The fill factors and coefficients FFu, FFi, Cu, Cr, Cg, Alpha and Beta
                        // are parsed here and validated further down.
                        fg_en50530_struct.ffu = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "FFi");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.ffi = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Cu");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.cu = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Cr");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.cr = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Cg");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.cg = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Alpha");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.alpha = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Beta");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.beta = float.Parse(line_content);


                        line_content = iniReader_config.Read("DIN_EN_50530", "Input_Umpp");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // The module input values come next. Their only use in this method is to
                        // be pushed through the setter later.
                        fg_en50530_struct.input_umpp = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Input_Impp");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.input_impp = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Input_Uoc");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.input_uoc = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Input_Isc");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.input_isc = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Input_Umpp_Up");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // The UP-mode inputs must be in the struct before the refresh calculation
                        // that follows Simulation_UP_Umpp.
                        fg_en50530_struct.input_umpp_up = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Input_Pmpp_Up");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.input_pmpp_up = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Umpp");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // The stationary and UP simulation inputs are parsed whatever the
                        // simulation mode; the branch further down only decides which of them are
                        // pushed.
                        fg_en50530_struct.simulation_umpp = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Impp");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.simulation_impp = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_E");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.simulation_e = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_T");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.simulation_t = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_UP_PERCENT");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.simulation_up_percent = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_UP_Umpp");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.simulation_up_umpp = float.Parse(line_content);

                        // These two calls run after the UP values and the simulation mode are
                        // stored and before any day-simulation values are read. At this point the
                        // struct holds the file's UP inputs but still the previous day-simulation
                        // values.
                        fg_en50530_up_mode_refresh_percent_check();
                        fg_din_en_50530_calculate_refresh_up_mode_setting();


                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UI_U");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // Each of the three day-simulation profiles (UI, ET, UP) has two levels, a
                        // duration and an int cycle count.
                        fg_en50530_struct.simulation_day_ui_u = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UI_I");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.simulation_day_ui_i = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UI_TIME");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.simulation_day_ui_time = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UI_CYCLES");
                        // Cycle counts are parsed as int without decimal normalisation.
                        fg_en50530_struct.simulation_day_ui_cycle = int.Parse(line_content);


                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_ET_E");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.simulation_day_et_e = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_ET_T");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.simulation_day_et_t = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_ET_TIME");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.simulation_day_et_time = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_ET_CYCLES");
                        fg_en50530_struct.simulation_day_et_cycle = int.Parse(line_content);


                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UP_U");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.simulation_day_up_u = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UP_P");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.simulation_day_up_p = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UP_TIME");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_en50530_struct.simulation_day_up_time = float.Parse(line_content);

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UP_CYCLES");
                        fg_en50530_struct.simulation_day_up_cycle = int.Parse(line_content);


                        // The three time-unit flags and the interpolation flag are true only for
                        // the exact text "1".
                        fg_en50530_struct.simulation_day_ui_time_unit_sec = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UI_Time_Unit_Sec").Equals("1");
                        fg_en50530_struct.simulation_day_et_time_unit_sec = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_Et_Time_Unit_Sec").Equals("1");
                        fg_en50530_struct.simulation_day_up_time_unit_sec = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_Up_Time_Unit_Sec").Equals("1");
                        fg_en50530_struct.enable_interpolation = iniReader_config.Read("DIN_EN_50530", "Enable_Interpolation").Equals("1");

                        ///  checking...

                        b_input_ok = GlobalVar.fg_din_en_50530_check_manually_input(GlobalVar.DinEn50530UserInputType.FFu, fg_en50530_struct.ffu);
                        // The seven coefficients are checked one by one in declaration order. The
                        // first rejected value returns false, even though every field above is
                        // already stored in the struct.
                        if (!b_input_ok)
                        { return false; }

                        b_input_ok = GlobalVar.fg_din_en_50530_check_manually_input(GlobalVar.DinEn50530UserInputType.FFi, fg_en50530_struct.ffi);
                        if (!b_input_ok)
                        { return false; }

                        b_input_ok = GlobalVar.fg_din_en_50530_check_manually_input(GlobalVar.DinEn50530UserInputType.Cu, fg_en50530_struct.cu);
                        if (!b_input_ok)
                        { return false; }

                        b_input_ok = GlobalVar.fg_din_en_50530_check_manually_input(GlobalVar.DinEn50530UserInputType.Cr, fg_en50530_struct.cr);
                        if (!b_input_ok)
                        { return false; }

                        b_input_ok = GlobalVar.fg_din_en_50530_check_manually_input(GlobalVar.DinEn50530UserInputType.Cg, fg_en50530_struct.cg);
                        if (!b_input_ok)
                        { return false; }

                        b_input_ok = GlobalVar.fg_din_en_50530_check_manually_input(GlobalVar.DinEn50530UserInputType.Alpha, fg_en50530_struct.alpha);
                        if (!b_input_ok)
                        { return false; }

                        b_input_ok = GlobalVar.fg_din_en_50530_check_manually_input(GlobalVar.DinEn50530UserInputType.Beta, fg_en50530_struct.beta);
                        if (!b_input_ok)
                        { return false; }


                        // Each day-profile time is checked together with its own seconds flag, so
                        // the flag must be loaded before these checks.
                        b_input_ok = GlobalVar.fg_din_en_50530_check_simulation_day_time(fg_en50530_struct.simulation_day_ui_time, fg_en50530_struct.simulation_day_ui_time_unit_sec);
                        if (!b_input_ok)
                        { return false; }

                        b_input_ok = GlobalVar.fg_din_en_50530_check_simulation_day_time(fg_en50530_struct.simulation_day_et_time, fg_en50530_struct.simulation_day_et_time_unit_sec);
                        if (!b_input_ok)
                        { return false; }

                        b_input_ok = GlobalVar.fg_din_en_50530_check_simulation_day_time(fg_en50530_struct.simulation_day_up_time, fg_en50530_struct.simulation_day_up_time_unit_sec);
                        if (!b_input_ok)
                        { return false; }

                        ///  Done checking...


                        // 載入存檔路徑
                        line_content = iniReader_config.Read("DIN_EN_50530", "Save_File_Path");
                        // The four file paths are stored exactly as read, with no check, so an
                        // empty value clears the stored name.
                        fg_din_en_50530_save_file_name = line_content;

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UI_File_Path");
                        fg_din_en_50530_simulation_day_ui_file_name = line_content;

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_ET_File_Path");
                        fg_din_en_50530_simulation_day_et_file_name = line_content;

                        line_content = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UP_File_Path");
                        fg_din_en_50530_simulation_day_up_file_name = line_content;


                        line_content = iniReader_config.Read("DIN_EN_50530", "Efficiency_Time_Total");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // The total is separator-normalised but parsed as int, so a fractional
                        // value throws and skips the rest of the block.
                        fg_en50530_struct.efficiency_time_total = int.Parse(line_content);

                        // Hour, minute and second are each derived from the same total seconds
                        // through GlobalVar helpers.
                        fg_50530_efficiency_hour = GlobalVar.calculate_hour_from_sec(fg_en50530_struct.efficiency_time_total);
                        fg_50530_efficiency_min = GlobalVar.calculate_minute_from_sec(fg_en50530_struct.efficiency_time_total);
                        fg_50530_efficiency_sec = GlobalVar.calculate_second_from_sec(fg_en50530_struct.efficiency_time_total);

                        // User start/stop of the efficiency measurement is true only for the exact
                        // text "1".
                        bool fg_start_stop_efficiency = iniReader_config.Read("DIN_EN_50530", "Efficiency_Start_By_User").Equals("1");
                        fg_en50530_struct.start_stop_efficiency_by_user = fg_start_stop_efficiency;

                        // The efficiency, start/stop and interpolation settings are pushed first,
                        // then technology, modes, coefficients and input values.
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Efficiency_time_total);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Start_Stop_Efficiency_By_User);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Enable_interpolation);

                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Technology);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Input_mode);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_mode);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.FFu);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.FFi);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Cu);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Cr);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Cg);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Alpha);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Beta);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Input_umpp);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Input_impp);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Input_uoc);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Input_isc);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Input_umpp_up);
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Input_pmpp_up);

                        // Only the values the simulation mode needs are pushed: 1 pushes Umpp and
                        // Impp, 0 pushes E and T, 4 pushes the UP percent and Umpp, and any other
                        // value pushes all fifteen day-simulation settings.
                        if (1 == fg_en50530_struct.simulation_mode)     // up
                        {
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_umpp);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_impp);
                        }
                        else if (0 == fg_en50530_struct.simulation_mode)    // st
                        {
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_e);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_t);
                        }
                        else if (4 == fg_en50530_struct.simulation_mode)       // UP mode with percentage
                        {
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_up_percent);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_up_umpp);
                        }
                        else
                        {
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_u);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_i);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_time);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_cycle);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_et_e);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_et_t);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_et_time);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_et_cycle);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_up_u);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_up_p);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_up_time);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_up_cycle);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_time_unit_sec);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_et_time_unit_sec);
                            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_up_time_unit_sec);
                        }

                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Input_impp);
                    }
                }
                catch
                {
                    // Flags the error and continues with Arbitrary. Fields parsed before the
                    // failure stay in fg_en50530_struct.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() DIN EN 50530 exception!");
                    fg_wrong_format_fg = true;
                }

                try
                {
                    // The mode is read and arrayArbSeqSetupStruct_temp is reassigned before the
                    // presence test. The selection therefore changes even when the Arbitrary
                    // values are empty.
                    fg_ui_mode = iniReader_config.Read("Arbitrary", "Arbitrary_Mode_U").Equals("1");
                    if (fg_ui_mode)
                    { arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_U; }
                    else
                    { arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_I; }

                    line_content = iniReader_config.Read("Arbitrary", "Arbitrary_CYCLES");
                    // Arbitrary_CYCLES is the presence marker for the remaining arbitrary values.
                    if ("" != line_content)
                    {
                        // Element 0 carries the array-wide settings: cycles, sequence number,
                        // mode, and the start and end sequence numbers.
                        arrayArbSeqSetupStruct_temp[0].cycles = int.Parse(line_content);

                        line_content = iniReader_config.Read("Arbitrary", "Arbitrary_Sequence_Number");
                        sequence_number = int.Parse(line_content);
                        // Unlike DIN, the clamp to at least 1 happens before the number is stored,
                        // so the stored sequence number and the slot index agree.
                        if (sequence_number < 1)
                        { sequence_number = 1; }

                        // For example, sequence number 4 gives my_index 3, so the per-sequence
                        // values below land in slot 3.
                        int my_index = sequence_number - 1;

                        arrayArbSeqSetupStruct_temp[0].sequence_number = sequence_number;

                        arrayArbSeqSetupStruct_temp[0].mode_u = fg_ui_mode;

                        line_content = iniReader_config.Read("Arbitrary", "Arbitrary_Start_Seq");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // Start and end sequence numbers are ints. A fractional value throws even
                        // after the separator swap.
                        arrayArbSeqSetupStruct_temp[0].start_sequence_num = int.Parse(line_content);

                        line_content = iniReader_config.Read("Arbitrary", "Arbitrary_End_Seq");
                        arrayArbSeqSetupStruct_temp[0].end_sequence_num = int.Parse(line_content);

                        line_content = iniReader_config.Read("Arbitrary", "Arbitrary_File_Path");
                        // The arbitrary file path is stored as read, without any check.
                        fg_arbitrary_file_name = line_content;

                        line_content = iniReader_config.Read("Arbitrary", "Arbitrary_Start_AC");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // AC amplitude, DC offset, frequency, phase and time are written only to
                        // slot my_index, leaving the other slots untouched. With sequence number
                        // 1, these land in element 0 next to the array-wide settings.
                        arrayArbSeqSetupStruct_temp[my_index].startAmplitude = float.Parse(line_content);

                        line_content = iniReader_config.Read("Arbitrary", "Arbitrary_End_AC");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayArbSeqSetupStruct_temp[my_index].endAmplitude = float.Parse(line_content);

                        line_content = iniReader_config.Read("Arbitrary", "Arbitrary_Start_DC");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayArbSeqSetupStruct_temp[my_index].startOffset = float.Parse(line_content);

                        line_content = iniReader_config.Read("Arbitrary", "Arbitrary_End_DC");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayArbSeqSetupStruct_temp[my_index].endOffset = float.Parse(line_content);


                        line_content = iniReader_config.Read("Arbitrary", "Arbitrary_Start_Freq");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayArbSeqSetupStruct_temp[my_index].startFrequency = float.Parse(line_content);

                        line_content = iniReader_config.Read("Arbitrary", "Arbitrary_End_Freq");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayArbSeqSetupStruct_temp[my_index].endFrequency = float.Parse(line_content);

                        line_content = iniReader_config.Read("Arbitrary", "Arbitrary_Phase");
                        // Phase is parsed as an int, so it gets no separator swap.
                        arrayArbSeqSetupStruct_temp[my_index].phase = int.Parse(line_content);

                        line_content = iniReader_config.Read("Arbitrary", "Arbitrary_Time");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        arrayArbSeqSetupStruct_temp[my_index].time = float.Parse(line_content);

                        ///  checking...

                        b_input_ok = GlobalVar.fg_check_sequence_cycle_number(arrayArbSeqSetupStruct_temp[0].cycles);
                        // Only the cycle count and the start/end sequence range are validated
                        // here. The per-sequence values go to the setters as parsed.
                        if (!b_input_ok)
                        { return false; }

                        // The Arbitrary section uses the _arbitrary variant of the start/end
                        // check; the Sequence and MPPT sections use the plain one.
                        b_input_ok = GlobalVar.fg_check_start_end_sequence_number_arbitrary(arrayArbSeqSetupStruct_temp[0].start_sequence_num, arrayArbSeqSetupStruct_temp[0].end_sequence_num);
                        if (!b_input_ok)
                        { return false; }

                        ///  End checking...

                        fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.MODE_U);
                        // Setter order: mode, sequence number, cycles, the start/end range, then
                        // each per-sequence value in turn.
                        fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.SEQUENCE_NUM);
                        fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.CYCLES);
                        fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_SEQUENCE);
                        fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.END_SEQUENCE);
                        fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
                        fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.END_AMPLITUDE);
                        fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_OFFSET);
                        fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.END_OFFSET);
                        fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_FREQUENCY);
                        fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.END_FREQUENCY);
                        fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.PHASE);
                        fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.TIME);
                    }
                }
                catch
                {
                    // Flags the error and moves on to Ramp. The temp array may already point at
                    // the newly selected side.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() Arbitrary exception!");
                    fg_wrong_format_fg = true;
                }

                try
                {
                    // The mode and temp selection come before the presence marker, so mode_u on
                    // element 0 of the chosen array is written even when the Ramp values are
                    // empty.
                    fg_ui_mode = iniReader_config.Read("Ramp", "Ramp_Mode_U").Equals("1");
                    if (fg_ui_mode)
                    { arrayRampSeqSetupStruct_temp = arrayRampSeqSetupStruct_U; }
                    else
                    { arrayRampSeqSetupStruct_temp = arrayRampSeqSetupStruct_I; }

                    arrayRampSeqSetupStruct_temp[0].mode_u = fg_ui_mode;

                    line_content = iniReader_config.Read("Ramp", "Ramp_U_DC_Start");
                    // Ramp_U_DC_Start is the presence marker for the ramp levels and times.
                    if ("" != line_content)
                    {
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        float ramp_start_offset_U = float.Parse(line_content);

                        line_content = iniReader_config.Read("Ramp", "Ramp_U_DC_End");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        float ramp_end_offset_U = float.Parse(line_content);

                        line_content = iniReader_config.Read("Ramp", "Ramp_U_Time1");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        float ramp_time1_U = float.Parse(line_content);

                        line_content = iniReader_config.Read("Ramp", "Ramp_U_Time2");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        float ramp_time2_U = float.Parse(line_content);

                        // Three steps: hold the start level for Time1, ramp from start to end over
                        // Time2, then hold the end level. With start 0, end 10, Time1 2 and Time2
                        // 5: 0 to 0 for 2, 0 to 10 over 5, then 10 to 10.
                        arrayRampSeqSetupStruct_U[0].startOffset = ramp_start_offset_U;
                        arrayRampSeqSetupStruct_U[0].endOffset = ramp_start_offset_U;
                        arrayRampSeqSetupStruct_U[0].time = ramp_time1_U;

                        arrayRampSeqSetupStruct_U[1].startOffset = ramp_start_offset_U;
                        arrayRampSeqSetupStruct_U[1].endOffset = ramp_end_offset_U;
                        arrayRampSeqSetupStruct_U[1].time = ramp_time2_U;

                        // The third step gets only its levels; its time is left as it was.
                        arrayRampSeqSetupStruct_U[2].startOffset = ramp_end_offset_U;
                        arrayRampSeqSetupStruct_U[2].endOffset = ramp_end_offset_U;


                        line_content = iniReader_config.Read("Ramp", "Ramp_I_DC_Start");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        ramp_start_offset_U = float.Parse(line_content);

                        line_content = iniReader_config.Read("Ramp", "Ramp_I_DC_End");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        ramp_end_offset_U = float.Parse(line_content);

                        line_content = iniReader_config.Read("Ramp", "Ramp_I_Time1");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        ramp_time1_U = float.Parse(line_content);

                        line_content = iniReader_config.Read("Ramp", "Ramp_I_Time2");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        ramp_time2_U = float.Parse(line_content);

                        arrayRampSeqSetupStruct_I[0].startOffset = ramp_start_offset_U;
                        arrayRampSeqSetupStruct_I[0].endOffset = ramp_start_offset_U;
                        arrayRampSeqSetupStruct_I[0].time = ramp_time1_U;

                        arrayRampSeqSetupStruct_I[1].startOffset = ramp_start_offset_U;
                        arrayRampSeqSetupStruct_I[1].endOffset = ramp_end_offset_U;
                        arrayRampSeqSetupStruct_I[1].time = ramp_time2_U;

                        arrayRampSeqSetupStruct_I[2].startOffset = ramp_end_offset_U;
                        arrayRampSeqSetupStruct_I[2].endOffset = ramp_end_offset_U;

                        // The start level comes from step 0 and the end level from step 1 of the
                        // selected array, together with both durations.
                        ramp_start_offset = arrayRampSeqSetupStruct_temp[0].startOffset;
                        ramp_end_offset = arrayRampSeqSetupStruct_temp[1].endOffset;
                        ramp_time1 = arrayRampSeqSetupStruct_temp[0].time;
                        ramp_time2 = arrayRampSeqSetupStruct_temp[1].time;

                        // Runs before the ramp checks.
                        fg_ramp_set_outputType_nominal_structPointer();

                        ///  checking...

                        b_input_ok = GlobalVar.fg_ramp_check_offset(ramp_start_offset, ramp_end_offset, multi_nominal, fg_psb_negative_support, fg_ui_mode);
                        // Start and end levels are checked together with the mode and
                        // negative-support flags.
                        if (!b_input_ok)
                        { return false; }

                        // 允許的最小時間
                        b_input_ok = GlobalVar.fg_ramp_check_sequence_time(ramp_time1, (int)GlobalVar.RampStep.FIRST, multi_nominal, fg_minimum_time_ms, selected_device_index, arrayRampSeqSetupStruct_temp);
                        // The hold duration is checked as step FIRST and the ramp duration as step
                        // SECOND, each with the selected array.
                        if (!b_input_ok)
                        { return false; }

                        b_input_ok = GlobalVar.fg_ramp_check_sequence_time(ramp_time2, (int)GlobalVar.RampStep.SECOND, multi_nominal, fg_minimum_time_ms, selected_device_index, arrayRampSeqSetupStruct_temp);
                        if (!b_input_ok)
                        { return false; }

                        ///  End checking...

                        fg_ramp_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.MODE_U);
                        // Setter order: mode, start offset, end offset, Time1, Time2.
                        fg_ramp_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.START_OFFSET);
                        fg_ramp_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.END_OFFSET);
                        fg_ramp_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.TIME1);
                        fg_ramp_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.TIME2);
                    }
                }
                catch
                {
                    // Flags the error and continues with the XY table.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() Ramp exception!");
                    fg_wrong_format_fg = true;
                }

                try
                {
                    // The XY table has no presence marker, so its mode and file path are read and
                    // pushed on every load, and an empty path is stored as empty.
                    fg_ui_mode = iniReader_config.Read("XYtable", "XYtable_Mode_U").Equals("1");
                    fg_xyTable_mode_ui = fg_ui_mode;

                    line_content = iniReader_config.Read("XYtable", "XYtable_File_Path");
                    fg_xyTable_file_name = line_content;

                    // Both values are pushed with no check.
                    fg_xy_table_set_one_sequence_parameter(GlobalVar.XyTableUserInputType.MODE_U);
                    fg_xy_table_set_one_sequence_parameter(GlobalVar.XyTableUserInputType.FILE_NAME);
                }
                catch
                {
                    // Flags the error and continues with the PV table.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() XY table exception!");
                    fg_wrong_format_fg = true;
                }


                try
                {
                    // UOC is the presence marker for the PV table.
                    line_content = iniReader_config.Read("PVtable", "UOC");
                    if ("" != line_content)
                    {
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        PvTableSeqSetupStruct.uoc = float.Parse(line_content);

                        line_content = iniReader_config.Read("PVtable", "ISC");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        PvTableSeqSetupStruct.isc = float.Parse(line_content);

                        line_content = iniReader_config.Read("PVtable", "UMPP");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        PvTableSeqSetupStruct.umpp = float.Parse(line_content);

                        line_content = iniReader_config.Read("PVtable", "IMPP");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        PvTableSeqSetupStruct.impp = float.Parse(line_content);

                        line_content = iniReader_config.Read("PVtable", "Irradiance");
                        // Irradiance is an int and gets no separator swap.
                        PvTableSeqSetupStruct.irradiance = int.Parse(line_content);

                        line_content = iniReader_config.Read("PVtable", "PVtable_File_Path");
                        // The path is stored as read.
                        fg_pvTable_file_name = line_content;

                        // Only Uoc, Isc, Umpp and Impp are validated, against the separate nominal
                        // voltage and nominal current rather than multi_nominal. Irradiance is
                        // pushed without a check.
                        b_input_ok = GlobalVar.fg_pvTable_check_user_input(PvTableSeqSetupStruct.uoc, PvTableSeqSetupStruct.isc, PvTableSeqSetupStruct.umpp, PvTableSeqSetupStruct.impp, multi_nominal_voltage, multi_nominal_current);
                        if (!b_input_ok)
                        { return false; }

                        // The five values are pushed only after the check passes.
                        fg_pv_table_set_one_sequence_parameter(GlobalVar.PVtableUserInputType.UOC);
                        fg_pv_table_set_one_sequence_parameter(GlobalVar.PVtableUserInputType.ISC);
                        fg_pv_table_set_one_sequence_parameter(GlobalVar.PVtableUserInputType.UMPP);
                        fg_pv_table_set_one_sequence_parameter(GlobalVar.PVtableUserInputType.IMPP);
                        fg_pv_table_set_one_sequence_parameter(GlobalVar.PVtableUserInputType.IRRADIANCE);
                    }
                }
                catch
                {
                    // Flags the error and moves on to Sandia.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() PV table exception!");
                    fg_wrong_format_fg = true;
                }

                try
                {
                    // Umpp is the presence marker for the Sandia block.
                    line_content = iniReader_config.Read("Sandia", "Umpp");
                    if ("" != line_content)
                    {
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_sandia_struct.umpp = float.Parse(line_content);

                        line_content = iniReader_config.Read("Sandia", "Impp");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_sandia_struct.impp = float.Parse(line_content);

                        line_content = iniReader_config.Read("Sandia", "Uoc");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_sandia_struct.uoc = float.Parse(line_content);

                        line_content = iniReader_config.Read("Sandia", "Isc");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_sandia_struct.isc = float.Parse(line_content);

                        line_content = iniReader_config.Read("Sandia", "Ff");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_sandia_struct.ff = float.Parse(line_content);

                        line_content = iniReader_config.Read("Sandia", "Beta");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_sandia_struct.beta = float.Parse(line_content);

                        line_content = iniReader_config.Read("Sandia", "Irradiance");
                        // Irradiance, temperature and their reference values are ints, so a
                        // fractional text throws.
                        fg_sandia_struct.irradiance = int.Parse(line_content);

                        line_content = iniReader_config.Read("Sandia", "Temperature");
                        fg_sandia_struct.temperature = int.Parse(line_content);

                        line_content = iniReader_config.Read("Sandia", "Irradiance_Ref");
                        fg_sandia_struct.irradiance_ref = int.Parse(line_content);

                        line_content = iniReader_config.Read("Sandia", "Temperature_Ref");
                        fg_sandia_struct.temperature_ref = int.Parse(line_content);

                        // use_ff is true only for the exact text "1". It must be stored before the
                        // enable call that follows.
                        fg_sandia_struct.use_ff = iniReader_config.Read("Sandia", "Use_Ff").Equals("1");

                        // Runs after use_ff is set and before Enable_Advanced is read.
                        fg_sandia_enable_uoc_isc_ff();

                        fg_sandia_struct.enable_advanced = iniReader_config.Read("Sandia", "Enable_Advanced").Equals("1");

                        // The result is calculated once all Sandia inputs, including
                        // enable_advanced, are in the struct, but before the range check. The
                        // calculation therefore also runs on values the check may then reject.
                        fg_sandia_calculate_result();

                        line_content = iniReader_config.Read("Sandia", "Sandia_File_Path");
                        // The CSV save path is stored as read.
                        fg_sandia_user_save_csv_file_name = line_content;

                        // Uoc, Isc, Umpp and Impp are checked against the nominal voltage and
                        // current, and use_ff is passed so the check knows which inputs are in
                        // use.
                        b_input_ok = GlobalVar.fg_sandia_check_user_input(fg_sandia_struct.uoc, fg_sandia_struct.isc, fg_sandia_struct.umpp, fg_sandia_struct.impp, multi_nominal_voltage, multi_nominal_current, fg_sandia_struct.use_ff);
                        if (!b_input_ok)
                        { return false; }

                        // USE_FF and ENABLE_ADVANCED are pushed before the numeric values, then
                        // the references and the actual irradiance and temperature.
                        fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.USE_FF);
                        fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.ENABLE_ADVANCED);
                        fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.UMPP);
                        fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.IMPP);
                        fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.UOC);
                        fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.ISC);
                        fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.FF);
                        fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.BETA);
                        fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.IRRAD_REF);
                        fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.IRRAD);
                        fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.TEMPERA_REF);
                        fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.TEMPERA);
                    }
                }
                catch
                {
                    // Flags the error and continues with the FC table.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() Sandia exception!");
                    fg_wrong_format_fg = true;
                }


                try
                {
                    // UOC is the presence marker for the FC table.
                    line_content = iniReader_config.Read("FCtable", "UOC");
                    if ("" != line_content)
                    {
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        FcTableSeqSetupStruct.uoc = float.Parse(line_content);

                        line_content = iniReader_config.Read("FCtable", "ISC");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        FcTableSeqSetupStruct.isc = float.Parse(line_content);

                        line_content = iniReader_config.Read("FCtable", "U2");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        FcTableSeqSetupStruct.u2 = float.Parse(line_content);

                        line_content = iniReader_config.Read("FCtable", "I2");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        FcTableSeqSetupStruct.i2 = float.Parse(line_content);

                        line_content = iniReader_config.Read("FCtable", "U3");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        FcTableSeqSetupStruct.u3 = float.Parse(line_content);

                        line_content = iniReader_config.Read("FCtable", "I3");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        FcTableSeqSetupStruct.i3 = float.Parse(line_content);

                        line_content = iniReader_config.Read("FCtable", "FCtable_File_Path");
                        // The FC table path is stored as read.
                        fg_fcTable_file_name = line_content;

                        // All three voltage/current pairs are validated in one call against the
                        // nominal voltage and current.
                        b_input_ok = GlobalVar.fg_fcTable_check_user_input(FcTableSeqSetupStruct.uoc, FcTableSeqSetupStruct.isc, FcTableSeqSetupStruct.u2, FcTableSeqSetupStruct.i2, FcTableSeqSetupStruct.u3, FcTableSeqSetupStruct.i3, multi_nominal_voltage, multi_nominal_current);
                        if (!b_input_ok)
                        { return false; }

                        // The voltages U2 and U3 are pushed before the currents I2 and I3.
                        fg_fc_table_set_one_sequence_parameter(GlobalVar.FCtableUserInputType.UOC);
                        fg_fc_table_set_one_sequence_parameter(GlobalVar.FCtableUserInputType.ISC);
                        fg_fc_table_set_one_sequence_parameter(GlobalVar.FCtableUserInputType.U2);
                        fg_fc_table_set_one_sequence_parameter(GlobalVar.FCtableUserInputType.U3);
                        fg_fc_table_set_one_sequence_parameter(GlobalVar.FCtableUserInputType.I2);
                        fg_fc_table_set_one_sequence_parameter(GlobalVar.FCtableUserInputType.I3);
                    }
                }
                catch
                {
                    // Flags the error and continues with the battery sections.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() FC table exception!");
                    fg_wrong_format_fg = true;
                }

                try
                {
                    // Discharge_Current is the one presence marker for static discharge, dynamic
                    // discharge and, if supported, charging. An empty value skips all battery
                    // loading.
                    line_content = iniReader_config.Read("BatteryStatic", "Discharge_Current");
                    if ("" != line_content)
                    {
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_bat_static_discharge_struct.current = float.Parse(line_content);

                        line_content = iniReader_config.Read("BatteryStatic", "Power_Limit");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_bat_static_discharge_struct.power_limit = float.Parse(line_content);

                        // Each enable flag in the battery sections is true only for the exact text
                        // "1".
                        fg_bat_static_discharge_struct.enable_cr = iniReader_config.Read("BatteryStatic", "CR_Enable").Equals("1");

                        line_content = iniReader_config.Read("BatteryStatic", "Discharge_Resistance");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_bat_static_discharge_struct.resistance = float.Parse(line_content);

                        fg_bat_static_discharge_struct.enable_log = iniReader_config.Read("BatteryStatic", "Logging_Enable").Equals("1");

                        line_content = iniReader_config.Read("BatteryStatic", "U-DV");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_bat_static_discharge_struct.end_voltage = float.Parse(line_content);

                        fg_bat_static_discharge_struct.enable_ah_limit = iniReader_config.Read("BatteryStatic", "Ah_Limit_Enable").Equals("1");

                        line_content = iniReader_config.Read("BatteryStatic", "Discharge_Capacity");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_bat_static_discharge_struct.capacity = float.Parse(line_content);

                        fg_bat_static_discharge_struct.enable_time_limit = iniReader_config.Read("BatteryStatic", "Time_Limit_Enable").Equals("1");

                        line_content = iniReader_config.Read("BatteryStatic", "Time_Limit_Hour");
                        // The time limit is stored as separate int hour, minute and second fields.
                        fg_bat_static_discharge_struct.hour = int.Parse(line_content);

                        line_content = iniReader_config.Read("BatteryStatic", "Time_Limit_Min");
                        fg_bat_static_discharge_struct.minute = int.Parse(line_content);

                        line_content = iniReader_config.Read("BatteryStatic", "Time_Limit_Sec");
                        fg_bat_static_discharge_struct.second = int.Parse(line_content);


                        ///  checking...

                        b_input_ok = GlobalVar.fg_battery_static_discharge_check_input(fg_bat_static_discharge_struct, selected_device_index);
                        // Static discharge is validated before any dynamic discharge value is
                        // read, so rejecting it leaves the dynamic struct untouched.
                        if (!b_input_ok)
                        { return false; }

                        ///  End checking...


                        line_content = iniReader_config.Read("BatteryDynamic", "Discharge_Current1");
                        // Dynamic discharge has no presence marker of its own and is read whenever
                        // static discharge was present.
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_bat_dynamic_discharge_struct.current1 = float.Parse(line_content);

                        line_content = iniReader_config.Read("BatteryDynamic", "Discharge_Current2");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_bat_dynamic_discharge_struct.current2 = float.Parse(line_content);

                        line_content = iniReader_config.Read("BatteryDynamic", "Power_Limit");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_bat_dynamic_discharge_struct.power_limit = float.Parse(line_content);

                        line_content = iniReader_config.Read("BatteryDynamic", "Time1");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_bat_dynamic_discharge_struct.time1 = float.Parse(line_content);

                        line_content = iniReader_config.Read("BatteryDynamic", "Time2");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_bat_dynamic_discharge_struct.time2 = float.Parse(line_content);

                        fg_bat_dynamic_discharge_struct.enable_log = iniReader_config.Read("BatteryDynamic", "Logging_Enable").Equals("1");

                        line_content = iniReader_config.Read("BatteryDynamic", "U-DV");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_bat_dynamic_discharge_struct.end_voltage = float.Parse(line_content);

                        fg_bat_dynamic_discharge_struct.enable_ah_limit = iniReader_config.Read("BatteryDynamic", "Ah_Limit_Enable").Equals("1");

                        line_content = iniReader_config.Read("BatteryDynamic", "Discharge_Capacity");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_bat_dynamic_discharge_struct.capacity = float.Parse(line_content);

                        fg_bat_dynamic_discharge_struct.enable_time_limit = iniReader_config.Read("BatteryDynamic", "Time_Limit_Enable").Equals("1");

                        line_content = iniReader_config.Read("BatteryDynamic", "Time_Limit_Hour");
                        fg_bat_dynamic_discharge_struct.hour = int.Parse(line_content);

                        line_content = iniReader_config.Read("BatteryDynamic", "Time_Limit_Min");
                        fg_bat_dynamic_discharge_struct.minute = int.Parse(line_content);

                        line_content = iniReader_config.Read("BatteryDynamic", "Time_Limit_Sec");
                        fg_bat_dynamic_discharge_struct.second = int.Parse(line_content);


                        ///  checking...

                        b_input_ok = GlobalVar.fg_battery_dynamic_discharge_check_input(fg_bat_dynamic_discharge_struct, selected_device_index);
                        // Input values are checked first, then each duration separately as step 1
                        // and step 2, with the struct passed along.
                        if (!b_input_ok)
                        { return false; }

                        b_input_ok = GlobalVar.fg_battery_dynamic_discharge_check_time(fg_bat_dynamic_discharge_struct.time1, 1, selected_device_index, fg_bat_dynamic_discharge_struct);
                        if (!b_input_ok)
                        { return false; }

                        b_input_ok = GlobalVar.fg_battery_dynamic_discharge_check_time(fg_bat_dynamic_discharge_struct.time2, 2, selected_device_index, fg_bat_dynamic_discharge_struct);
                        if (!b_input_ok)
                        { return false; }

                        ///  End checking...


                        fg_battery_test_logging_options_load_default();		// reset Log_Opt

                        // The static total discharge time is computed before DISCHARGE_TIME_TOTAL
                        // is pushed at the end of the list below.
                        fg_battery_static_calculate_total_discharge_time();

                        // Static discharge setters run only after both the static and the dynamic
                        // discharge checks have passed.
                        fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.DISCHARGE_CURRENT);
                        fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.POWER_LIMIT);
                        fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.ENABLE_CR);
                        fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.DISCHARGE_RESIST);
                        fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.ENABLE_LOG);
                        fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.UDV);
                        fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.ENABLE_AH_LIMIT);
                        fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.DISCHARGE_CAPACITY);
                        fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.ENABLE_TIME_LIMIT);
                        fg_battery_static_discharge_set_one_parameter(GlobalVar.BatteryStaticUserInputType.DISCHARGE_TIME_TOTAL);


                        // The dynamic total is computed before its DISCHARGE_TIME_TOTAL is pushed.
                        fg_battery_dynamic_calculate_total_discharge_time();

                        // Setter order follows the file: currents, power limit, times, log, end
                        // voltage, Ah limit, capacity, time limit and total.
                        fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT1);
                        fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CURRENT2);
                        fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.POWER_LIMIT);
                        fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.TIME1);
                        fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.TIME2);
                        fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.ENABLE_LOG);
                        fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.UDV);
                        fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.ENABLE_AH_LIMIT);
                        fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_CAPACITY);
                        fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.ENABLE_TIME_LIMIT);
                        fg_battery_dynamic_discharge_set_one_parameter(GlobalVar.BatteryDynamicUserInputType.DISCHARGE_TIME_TOTAL);


                        /// Charge
                        if (fg_support_bat_supply)
                        {
                            // Charging is read only when fg_support_bat_supply is true. Otherwise
                            // the charge and dynamic test structs keep their previous values.
                            line_content = iniReader_config.Read("BatteryStaticCharge", "Charge_Voltage");
                            line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_static_charge_struct.voltage = float.Parse(line_content);

                            line_content = iniReader_config.Read("BatteryStaticCharge", "Charge_Current");
                            line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_static_charge_struct.current = float.Parse(line_content);

                            line_content = iniReader_config.Read("BatteryStaticCharge", "Charge_End_Current");
                            line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_static_charge_struct.end_current = float.Parse(line_content);

                            fg_bat_static_charge_struct.enable_log = iniReader_config.Read("BatteryStaticCharge", "Logging_Enable").Equals("1");

                            fg_bat_static_charge_struct.enable_ah_limit = iniReader_config.Read("BatteryStaticCharge", "Ah_Limit_Enable").Equals("1");

                            line_content = iniReader_config.Read("BatteryStaticCharge", "Charge_Capacity");
                            line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_static_charge_struct.capacity = float.Parse(line_content);

                            fg_bat_static_charge_struct.enable_time_limit = iniReader_config.Read("BatteryStaticCharge", "Time_Limit_Enable").Equals("1");

                            line_content = iniReader_config.Read("BatteryStaticCharge", "Time_Limit_Hour");
                            fg_bat_static_charge_struct.hour = int.Parse(line_content);

                            line_content = iniReader_config.Read("BatteryStaticCharge", "Time_Limit_Min");
                            fg_bat_static_charge_struct.minute = int.Parse(line_content);

                            line_content = iniReader_config.Read("BatteryStaticCharge", "Time_Limit_Sec");
                            fg_bat_static_charge_struct.second = int.Parse(line_content);


                            // The dynamic test block mixes charge and discharge settings.
                            // Charge_Time1, Discharge_Time2, the cycle count and both rest times
                            // are ints.
                            line_content = iniReader_config.Read("BatteryDynamicTest", "Charge_End_Current");
                            line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_dynamic_test_struct.charge_end_current = float.Parse(line_content);

                            line_content = iniReader_config.Read("BatteryDynamicTest", "Charge_Voltage");
                            line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_dynamic_test_struct.charge_voltage = float.Parse(line_content);

                            line_content = iniReader_config.Read("BatteryDynamicTest", "Charge_Current");
                            line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_dynamic_test_struct.charge_current = float.Parse(line_content);

                            line_content = iniReader_config.Read("BatteryDynamicTest", "Charge_Time1");
                            fg_bat_dynamic_test_struct.charge_time = int.Parse(line_content);


                            line_content = iniReader_config.Read("BatteryDynamicTest", "Discharge_End_Voltage");
                            line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_dynamic_test_struct.discharge_end_voltage = float.Parse(line_content);

                            line_content = iniReader_config.Read("BatteryDynamicTest", "Discharge_Current");
                            line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_dynamic_test_struct.discharge_current = float.Parse(line_content);

                            line_content = iniReader_config.Read("BatteryDynamicTest", "Discharge_Time2");
                            fg_bat_dynamic_test_struct.discharge_time = int.Parse(line_content);

                            line_content = iniReader_config.Read("BatteryDynamicTest", "Test_Cycles");
                            fg_bat_dynamic_test_struct.cycles = int.Parse(line_content);

                            line_content = iniReader_config.Read("BatteryDynamicTest", "Rest_Time1");
                            fg_bat_dynamic_test_struct.rest_time1 = int.Parse(line_content);

                            line_content = iniReader_config.Read("BatteryDynamicTest", "Rest_Time2");
                            fg_bat_dynamic_test_struct.rest_time2 = int.Parse(line_content);


                            // The start-with-charge, logging, Ah-limit, time-limit and both
                            // constant-power flags are each true only for the exact text "1".
                            fg_bat_dynamic_test_struct.start_with_charge = iniReader_config.Read("BatteryDynamicTest", "Start_With_Charge").Equals("1");

                            fg_bat_dynamic_test_struct.enable_log = iniReader_config.Read("BatteryDynamicTest", "Logging_Enable").Equals("1");

                            fg_bat_dynamic_test_struct.enable_ah_limit = iniReader_config.Read("BatteryDynamicTest", "Ah_Limit_Enable").Equals("1");

                            line_content = iniReader_config.Read("BatteryDynamicTest", "Capacity");
                            line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_dynamic_test_struct.capacity = float.Parse(line_content);

                            fg_bat_dynamic_test_struct.enable_time_limit = iniReader_config.Read("BatteryDynamicTest", "Time_Limit_Enable").Equals("1");

                            line_content = iniReader_config.Read("BatteryDynamicTest", "Time_Limit_Hour");
                            fg_bat_dynamic_test_struct.hour = int.Parse(line_content);

                            line_content = iniReader_config.Read("BatteryDynamicTest", "Time_Limit_Min");
                            fg_bat_dynamic_test_struct.minute = int.Parse(line_content);

                            line_content = iniReader_config.Read("BatteryDynamicTest", "Time_Limit_Sec");
                            fg_bat_dynamic_test_struct.second = int.Parse(line_content);

                            fg_bat_dynamic_test_struct.charge_enable_cp = iniReader_config.Read("BatteryDynamicTest", "CHARGE_CP_Enable").Equals("1");

                            fg_bat_dynamic_test_struct.discharge_enable_cp = iniReader_config.Read("BatteryDynamicTest", "DISCHARGE_CP_Enable").Equals("1");

                            line_content = iniReader_config.Read("BatteryDynamicTest", "CHARGE_Power");
                            line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_dynamic_test_struct.charge_power = float.Parse(line_content);

                            line_content = iniReader_config.Read("BatteryDynamicTest", "DISCHARGE_Power");
                            line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_dynamic_test_struct.discharge_power = float.Parse(line_content);


                            ///  checking...

                            b_input_ok = GlobalVar.fg_battery_static_charge_check_input(fg_bat_static_charge_struct, selected_device_index);
                            // Both charge checks run after the static charge and dynamic test
                            // values are all parsed, so a rejection leaves both structs loaded but
                            // not pushed.
                            if (!b_input_ok)
                            { return false; }

                            b_input_ok = GlobalVar.fg_battery_dynamic_test_check_input(fg_bat_dynamic_test_struct, selected_device_index);
                            if (!b_input_ok)
                            { return false; }

                            ///  End checking...


                            /// Static Charge
                            {
                                // The static total charge time is computed before
                                // CHARGE_TIME_TOTAL is pushed.
                                fg_battery_static_calculate_total_charge_time();

                                fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_VOLTAGE);
                                fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CURRENT);
                                fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_END_CURRENT);
                                fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType.ENABLE_LOG);
                                fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType.ENABLE_AH_LIMIT);
                                fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CAPACITY);
                                fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType.ENABLE_TIME_LIMIT);
                                fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_TIME_TOTAL);
                            }


                            /// Dynamic Test
                            {
                                // The charge group is pushed first, then the discharge group, then
                                // cycles and rest times.
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_END_CURRENT);
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_VOLTAGE);
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_CURRENT);
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_TIME1);
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_POWER);
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_ENABLE_CP);

                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_END_VOLTAGE);
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_CURRENT);
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_TIME2);
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_POWER);
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_ENABLE_CP);

                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.TEST_CYCLES);
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.REST_TIME1);
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.REST_TIME2);

                                // The total test time is computed after cycles, rest times and
                                // both phase durations are pushed, and before TEST_TIME_TOTAL.
                                fg_battery_dynamic_test_calculate_total_time();

                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.ENABLE_LOG);
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.ENABLE_AH_LIMIT);
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.ENABLE_TIME_LIMIT);
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.TEST_TIME_TOTAL);
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.CAPACITY);

                                // START_WITH_CHARGE is pushed last.
                                fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.START_WITH_CHARGE);
                            }
                        }
                    }
                }
                catch
                {
                    // Flags the error and continues with Sequence. Battery values parsed before
                    // the failure stay in their structs.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() Battery exception!");
                    fg_wrong_format_fg = true;
                }


                try
                {
                    // Sequence_Cycles is the presence marker for the Sequence block.
                    line_content = iniReader_config.Read("Sequence", "Sequence_Cycles");
                    if ("" != line_content)
                    {
                        arraySequenceSeqSetupStruct[0].cycles = int.Parse(line_content);

                        line_content = iniReader_config.Read("Sequence", "Sequence_Start_Seq");
                        arraySequenceSeqSetupStruct[0].start_sequence_num = int.Parse(line_content);

                        line_content = iniReader_config.Read("Sequence", "Sequence_End_Seq");
                        arraySequenceSeqSetupStruct[0].end_sequence_num = int.Parse(line_content);

                        line_content = iniReader_config.Read("Sequence", "Sequence_File_Path");
                        // The sequence file path is stored as read.
                        fg_sequence_file_name = line_content;

                        ///  checking...

                        b_input_ok = GlobalVar.fg_check_sequence_cycle_number(arraySequenceSeqSetupStruct[0].cycles);
                        // The cycle count goes through the shared cycle-number check.
                        if (!b_input_ok)
                        { return false; }

                        // The start/end range uses the plain start/end check, the same one the
                        // MPPT section uses.
                        b_input_ok = GlobalVar.fg_check_start_end_sequence_number(arraySequenceSeqSetupStruct[0].start_sequence_num, arraySequenceSeqSetupStruct[0].end_sequence_num);
                        if (!b_input_ok)
                        { return false; }

                        ///  End checking...

                        fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType.SEQUENCE_NUM);
                        // Setter order: sequence number, cycles, start sequence, end sequence.
                        fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType.CYCLES);
                        fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType.START_SEQUENCE);
                        fg_sequence_set_one_sequence_parameter(GlobalVar.SequenceUserInputType.END_SEQUENCE);
                    }
                }
                catch
                {
                    // Flags the error and continues with MPPT.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() Sequence exception!");
                    fg_wrong_format_fg = true;
                }


                try
                {
                    // Mppt1_Uoc is the presence marker for all four MPPT structs and the options.
                    line_content = iniReader_config.Read("MPPT", "Mppt1_Uoc");
                    if ("" != line_content)
                    {
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_mppt1_struct.uoc = float.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt1_Isc");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_mppt1_struct.isc = float.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt1_Interval");
                        // Interval values are ints; voltages, currents and delta P are
                        // separator-normalised floats.
                        fg_mppt1_struct.interval = int.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt2_Uoc");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_mppt2_struct.uoc = float.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt2_Isc");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_mppt2_struct.isc = float.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt2_Interval");
                        fg_mppt2_struct.interval = int.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt2_Delta_P");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_mppt2_struct.delta_p = float.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt3_Uoc");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_mppt3_struct.uoc = float.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt3_Umpp");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_mppt3_struct.umpp = float.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt3_Pmpp");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_mppt3_struct.pmpp = float.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt3_Isc");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_mppt3_struct.isc = float.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt3_Interval");
                        fg_mppt3_struct.interval = int.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt3_Delta_P");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        fg_mppt3_struct.delta_p = float.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt4_Interval");
                        // Interval, start, end and repetition for MPPT4 are all ints.
                        fg_mppt4_struct.interval = int.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt4_Start");
                        fg_mppt4_struct.start = int.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt4_End");
                        fg_mppt4_struct.end = int.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt4_Repetition");
                        fg_mppt4_struct.repeat = int.Parse(line_content);

                        line_content = iniReader_config.Read("MPPT", "Mppt4_Result_File_Path");
                        // Both MPPT4 file paths are stored as read.
                        fg_mppt4_user_curve_result_file_name = line_content;

                        line_content = iniReader_config.Read("MPPT", "Mppt4_Voltage_Value_File_Path");
                        fg_mppt4_user_curve_voltage_value_file_name = line_content;


                        /// 讀出MPPT options設定
                        try
                        {
                            // The nested try keeps an options failure from aborting the MPPT
                            // block: it only flags the format error, and the MPPT1 to MPPT4 values
                            // are still checked and pushed.
                            fg_mppt_options_struct.flow_control = iniReader_config.Read("MPPT", "Options_Enable_Flow").Equals("1");

                            fg_mppt_options_struct.disable_log_mpp4 = iniReader_config.Read("MPPT", "Options_Disable_Log").Equals("1");

                            fg_mppt_options_struct.mpp4_auto_save = iniReader_config.Read("MPPT", "Options_Save_Mppt4").Equals("1");

                            line_content = iniReader_config.Read("MPPT", "Options_Mode_1");
                            // step1 and step2 are ints read from the two mode keys.
                            fg_mppt_options_struct.step1 = int.Parse(line_content);

                            line_content = iniReader_config.Read("MPPT", "Options_Mode_2");
                            fg_mppt_options_struct.step2 = int.Parse(line_content);

                            // The result folder is stored as read.
                            fg_mppt_options_struct.mpp4_result_folder = iniReader_config.Read("MPPT", "Options_Mppt4_Result_Path");

                            fg_mppt_options_struct.pause_flow_control = iniReader_config.Read("MPPT", "Options_Enable_Night_Shift").Equals("1");

                            line_content = iniReader_config.Read("MPPT", "Options_Delay_Before_Log");
                            fg_mppt_options_struct.delay_before_log = int.Parse(line_content);

                            line_content = iniReader_config.Read("MPPT", "Options_Mode_1_Period_Minute");
                            fg_mppt_options_struct.step1_period = int.Parse(line_content);
                            fg_mppt_options_struct.resume_at = int.Parse(line_content);

                            line_content = iniReader_config.Read("MPPT", "Options_Pause_At_Minute");
                            fg_mppt_options_struct.pause_at = int.Parse(line_content);
                        }
                        catch
                        {
                            Debug.WriteLine("### Multi #### Read MPPT Options exception!");
                            fg_wrong_format_fg = true;
                        }

                        // MPPT4's start and end form the only range check in this block.
                        b_input_ok = GlobalVar.fg_check_start_end_sequence_number(fg_mppt4_struct.start, fg_mppt4_struct.end);
                        if (!b_input_ok)
                        { return false; }

                        // Setters for MPPT1 to MPPT4 run in struct order. fg_mppt_options_struct
                        // gets no setter call here; its fields are only written.
                        fg_mppt1_set_one_parameter(GlobalVar.Mppt1UserInputType.UOC);
                        fg_mppt1_set_one_parameter(GlobalVar.Mppt1UserInputType.ISC);
                        fg_mppt1_set_one_parameter(GlobalVar.Mppt1UserInputType.INTERVAL);

                        fg_mppt2_set_one_parameter(GlobalVar.Mppt2UserInputType.UOC);
                        fg_mppt2_set_one_parameter(GlobalVar.Mppt2UserInputType.ISC);
                        fg_mppt2_set_one_parameter(GlobalVar.Mppt2UserInputType.INTERVAL);
                        fg_mppt2_set_one_parameter(GlobalVar.Mppt2UserInputType.DELTA_P);

                        fg_mppt3_set_one_parameter(GlobalVar.Mppt3UserInputType.UOC);
                        fg_mppt3_set_one_parameter(GlobalVar.Mppt3UserInputType.ISC);
                        fg_mppt3_set_one_parameter(GlobalVar.Mppt3UserInputType.INTERVAL);
                        fg_mppt3_set_one_parameter(GlobalVar.Mppt3UserInputType.DELTA_P);
                        fg_mppt3_set_one_parameter(GlobalVar.Mppt3UserInputType.UMPP);
                        fg_mppt3_set_one_parameter(GlobalVar.Mppt3UserInputType.PMPP);

                        fg_mppt4_set_one_parameter(GlobalVar.Mppt4UserInputType.INTERVAL);
                        fg_mppt4_set_one_parameter(GlobalVar.Mppt4UserInputType.START);
                        fg_mppt4_set_one_parameter(GlobalVar.Mppt4UserInputType.END);
                        fg_mppt4_set_one_parameter(GlobalVar.Mppt4UserInputType.REPEAT);
                    }
                }
                catch
                {
                    // Flags the error and continues with Automotive.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() MPPT exception!");
                    fg_wrong_format_fg = true;
                }


                try
                {
                    // Automotive_CYCLES is the presence marker. All automotive values go into the
                    // _U array; there is no mode selection.
                    line_content = iniReader_config.Read("Automotive", "Automotive_CYCLES");
                    if ("" != line_content)
                    {
                        arrayAutoSetupStruct_U[0].cycles = int.Parse(line_content);

                        line_content = iniReader_config.Read("Automotive", "Automotive_Sequence_Number");
                        arrayAutoSetupStruct_U[0].sequence_number = int.Parse(line_content);

                        line_content = iniReader_config.Read("Automotive", "Automotive_Start_Seq");
                        line_content = line_content.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // Start and end sequence numbers are ints, so a fractional text throws
                        // even after the separator swap.
                        arrayAutoSetupStruct_U[0].start_sequence_num = int.Parse(line_content);

                        line_content = iniReader_config.Read("Automotive", "Automotive_End_Seq");
                        arrayAutoSetupStruct_U[0].end_sequence_num = int.Parse(line_content);

                        line_content = iniReader_config.Read("Automotive", "Automotive_File_Path");
                        // The automotive file path is stored as read.
                        fg_auto_file_name = line_content;

                        line_content = iniReader_config.Read("Automotive", "Automotive_Mode");
                        arrayAutoSetupStruct_U[0].auto_mode = int.Parse(line_content);

                        line_content = iniReader_config.Read("Automotive", "Automotive_Test");
                        arrayAutoSetupStruct_U[0].auto_test = int.Parse(line_content);

                        line_content = iniReader_config.Read("Automotive", "Automotive_V_Range");
                        arrayAutoSetupStruct_U[0].auto_v_range = int.Parse(line_content);


                        // Only the cycle count is validated; mode, test, voltage range and the
                        // sequence range go to the setters as parsed.
                        b_input_ok = GlobalVar.fg_check_sequence_cycle_number(arrayAutoSetupStruct_U[0].cycles);
                        if (!b_input_ok)
                        { return false; }

                        // Mode, test and voltage range are pushed before the sequence number,
                        // cycles and range.
                        fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.AUTO_MODE);
                        fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.AUTO_TEST);
                        fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.AUTO_V_RANGE);
                        fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.SEQUENCE_NUM);
                        fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.CYCLES);
                        fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.START_SEQUENCE);
                        fg_auto_set_one_parameter(GlobalVar.ArbitraryUserInputType.END_SEQUENCE);
                    }
                }
                catch
                {
                    // Flags the error; this is the last section, so control goes on to the final
                    // message check.
                    Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() Automotive exception!");
                    fg_wrong_format_fg = true;
                }

                // The wrong-format message is shown once, however many sections failed, and the
                // method still returns true.
                if (fg_wrong_format_fg)
                { MessageBox.Show(GlobalVar.language_general_config_file_wrong_format); }

                // Reached only when every validation that ran has passed. Some sections may have
                // been skipped as empty or flagged.
                return true;
            }
            catch
            {
                // Catches failures outside the section blocks, such as opening the file, reading
                // GENERAL_INFO or indexing an empty key list.
                Debug.WriteLine("### Multi #### read_fg_setting_from_config_file() exception!");

                // Shows the same wrong-format message as a partial load, but returns false.
                MessageBox.Show(GlobalVar.language_general_config_file_wrong_format);
                return false;
            }
        }
    }
}
