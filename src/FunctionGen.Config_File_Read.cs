/*
 * Loads a saved function-generator setup from an INI-style file into the form's per-waveform
 * structures and sends each accepted section to the device through GlobalVar.mDeviceInfo. The
 * single method opens the file and refuses it when GENERAL_INFO lists TOTAL_COUNT first. It then
 * reads the preset values and walks the waveform sections in a fixed order, each guarded by its
 * fg_show_tabpage flag and most skipped when their first key's text is empty. Within a section
 * every value is read as text, has its decimal mark swapped through GlobalVar, is parsed, stored
 * in form fields, range-checked by GlobalVar helpers and only then sent one parameter at a time. A
 * parse exception inside a section marks the load as malformed but lets later sections run, while
 * a failed range check returns false at once and leaves sections already sent in place on the
 * device.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;


namespace Easy_Power {
    public partial class FunctionGen : Form {
        /// <summary>
        /// Returns true when the walk reaches the end, even if some sections threw format errors;
        /// in that case one message box is shown first. Returns false when the file is refused by
        /// the TOTAL_COUNT test, when any range check fails, or when an exception escapes the
        /// per-section handlers. Nothing is rolled back on false: form fields and device parameters
        /// written by earlier sections keep their new values. The fg_show_tabpage flags,
        /// device_index, fg_nominal, fg_minimum_time_ms and the nominal voltage and current fields
        /// must already hold valid values, because the sections read them.
        /// </summary>
        private bool fg_read_setting_from_config_file(string file_path_name) {
            // Scratch locals shared by every section and never reset between them, so
            // f_offset_temp, f_amplitude_temp, the f_time values, b_temp and i_temp still hold the
            // previous section's values until a section overwrites them. Each section here assigns
            // a scratch value before reading it, so new keys must follow the same order or they
            // will silently pick up stale numbers from an earlier waveform.
            string s_temp = "";
            // Holds only the latest GlobalVar check result; every check is tested on the very next
            // line, so no earlier value is ever read and its start value never matters.
            bool bResult = true;
            float f_amplitude_temp = 0;
            float f_offset_temp = 0;
            // Set by any section's catch block. It only decides whether the wrong-format message
            // appears at the end; the return value stays true, so a partly malformed file still
            // counts as loaded.
            bool error_occur = false;
            bool b_temp;
            float f_time1 = 0, f_time2 = 0, f_time3 = 0, f_time4 = 0;
            float f_amplitude_start = 0, f_amplitude_end = 0, f_offset_start = 0;
            float f_dc_start = 0, f_dc_end = 0;
            // i_temp carries a one-based sequence number in the DIN and Arbitrary sections;
            // i_cycles holds the DIN cycle count passed to the cycle check.
            int i_cycles = 0, i_temp;
            float f_end_time = 0;
            // Zero-based segment index derived from a one-based sequence number after it has been
            // clamped to at least 1; a stored 3 gives i0 = 2 and a stored 0 or -4 gives i0 = 0.
            int i0;


            // Outer guard: any exception not caught by a section's own handler, such as one thrown
            // while creating the reader or reading the GENERAL_INFO key list, reaches the final
            // catch, which shows the wrong-format message and returns false.
            try {

                // Creates a new reader on the given path and stores it in the form field
                // iniReader_config, replacing any reader left from an earlier load; every later
                // Read in this method goes through this instance.
                iniReader_config = new INIHelper(file_path_name);
                // Fills the shared GlobalVar key and value arrays with the entries of
                // GENERAL_INFO. They are global, so any other code reading them sees this file's
                // entries after the call, even if the load later fails.
                iniReader_config.GetAllKeyValues("GENERAL_INFO", out GlobalVar.config_general_info_key, out GlobalVar.config_general_info_value);
                // Only the first key is inspected: a file whose GENERAL_INFO lists TOTAL_COUNT
                // first is refused with the multi-load message before any form field or device
                // parameter is touched. If reading that first element throws, the outer catch
                // reports a format error instead.
                if (("TOTAL_COUNT" == GlobalVar.config_general_info_key[0])) {
                    MessageBox.Show(GlobalVar.language_general_config_load_error_multi);
                    return false;
                }

                // The presets are parsed as one group; the first failing Parse ends the group, so
                // fields assigned before it keep their new values and those after it keep their
                // old ones. The failure only sets error_occur and the waveform sections still run.
                try {
                    // All seven presets are read as text first so the decimal mark can be
                    // normalised on each before any parsing starts.
                    string PresetV = iniReader_config.Read("GENERAL_INFO", "PRESET_V");
                    string PresetA_PS = iniReader_config.Read("GENERAL_INFO", "PRESET_A_PS");
                    string PresetA_EL = iniReader_config.Read("GENERAL_INFO", "PRESET_A_EL");
                    string PresetW_PS = iniReader_config.Read("GENERAL_INFO", "PRESET_W_PS");
                    string PresetW_EL = iniReader_config.Read("GENERAL_INFO", "PRESET_W_EL");
                    string PresetR_PS = iniReader_config.Read("GENERAL_INFO", "PRESET_R_PS");
                    string PresetR_EL = iniReader_config.Read("GENERAL_INFO", "PRESET_R_EL");
                    // float.Parse reads numbers in the current culture, so the GlobalVar wrong
                    // decimal mark is replaced with the right one first. Without the swap a value
                    // could throw, or parse to another number: with the default float styles, the
                    // text 1.5 read under a culture whose decimal mark is a comma and whose group
                    // mark is a point becomes 15.
                    PresetV = PresetV.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    PresetA_PS = PresetA_PS.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    PresetA_EL = PresetA_EL.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    PresetW_PS = PresetW_PS.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    PresetW_EL = PresetW_EL.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    PresetR_PS = PresetR_PS.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    PresetR_EL = PresetR_EL.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                    // The selected tab index goes through int.Parse, which accepts no decimal
                    // part, so it skips the separator swap; a value such as 2.0 throws and ends
                    // the group.
                    string src_selected_tab = iniReader_config.Read("GENERAL_INFO", "SELECTED_TABPAGE");
                    // The tab index is parsed before the presets, so if it is malformed none of
                    // the seven preset fields change.
                    fg_50530_config_selected_tabpage = int.Parse(src_selected_tab);
                    // Parsed presets only land in the fg_50530_config fields; nothing in this
                    // group sends them to the device.
                    fg_50530_config_preset_v = float.Parse(PresetV);
                    fg_50530_config_preset_a_ps = float.Parse(PresetA_PS);
                    fg_50530_config_preset_a_el = float.Parse(PresetA_EL);
                    fg_50530_config_preset_w_ps = float.Parse(PresetW_PS);
                    fg_50530_config_preset_w_el = float.Parse(PresetW_EL);
                    fg_50530_config_preset_r_ps = float.Parse(PresetR_PS);
                    fg_50530_config_preset_r_el = float.Parse(PresetR_EL);

                } catch {
                    // Logs to the debug output only; the user sees a single combined message at
                    // the end when error_occur is set.
                    System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() GENERAL_INFO exception!");
                    error_occur = true;
                }



                // Each waveform section runs only when its fg_show_tabpage flag is set, so the
                // keys of a hidden tab are never read even when the file contains them, and the
                // matching form fields keep their earlier values.
                if (fg_show_tabpage_sine) {
                    try {
                        // The amplitude key is the presence marker for the whole Sine section:
                        // when its text is empty the section is skipped without error and without
                        // setting error_occur, and the form keeps its current sine settings.
                        s_temp = iniReader_config.Read("Sine", "Sine_U_Amplitude");
                        if ("" != s_temp) {
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.SinSeqSetupStruct_U.startAmplitude = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Sine", "Sine_U_Frequency");
                            // The same read, swap and parse pattern repeats for every float; a
                            // missing key after the marker throws inside float.Parse and sends the
                            // section to its catch, after any fields already assigned.
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.SinSeqSetupStruct_U.startFrequency = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Sine", "Sine_U_Offset");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.SinSeqSetupStruct_U.startOffset = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Sine", "Sine_I_Amplitude");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.SinSeqSetupStruct_I.startAmplitude = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Sine", "Sine_I_Frequency");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.SinSeqSetupStruct_I.startFrequency = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Sine", "Sine_I_Offset");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.SinSeqSetupStruct_I.startOffset = float.Parse(s_temp);

                            b_temp = iniReader_config.Read("Sine", "Sine_Mode_U").Equals("1");
                            if (b_temp == true) {
                                // The chosen variant becomes SinSeqSetupStruct_temp, the value
                                // that the checks and the four device writes below read.
                                this.SinSeqSetupStruct_temp = SinSeqSetupStruct_U;
                            } else {
                                this.SinSeqSetupStruct_temp = SinSeqSetupStruct_I;
                            }

                            // mode_u is stored on the working value after selection, so the device
                            // writes carry the mode read from the file.
                            this.SinSeqSetupStruct_temp.mode_u = b_temp;
                            // The values to check come from the selected variant, so only the
                            // active mode's amplitude, offset and frequency are validated; the
                            // other variant is stored without any range check.
                            f_amplitude_temp = SinSeqSetupStruct_temp.startAmplitude;
                            f_offset_temp = SinSeqSetupStruct_temp.startOffset;
                            float f_frequency = SinSeqSetupStruct_temp.startFrequency;

                            // Runs before the checks, which take this.fg_nominal and
                            // fg_psb_negative_support as their limits, so keep it ahead of them.
                            fg_sin_set_outputType_nominal_structPointer();
                            // Amplitude, offset and frequency are checked in that order; the first
                            // failure returns false from the whole method, so no sine parameter is
                            // sent and no later section is read.
                            bResult = GlobalVar.fg_sine_check_amplitude(f_amplitude_temp, this.fg_nominal, this.fg_psb_negative_support, this.SinSeqSetupStruct_temp);
                            if (bResult == false) return false;

                            // The offset check receives the same nominal and negative-support
                            // inputs as the amplitude check plus the working struct.
                            bResult = GlobalVar.fg_sine_check_offset(f_offset_temp, this.fg_nominal, this.fg_psb_negative_support, this.SinSeqSetupStruct_temp);
                            if (bResult == false) return false;

                            // Frequency is checked on its own value only, without the nominal
                            // limits.
                            bResult = GlobalVar.fg_sine_check_frequency(f_frequency);
                            if (bResult == false) return false;

                            // Device writes happen only after all three sine checks passed, one
                            // parameter type per call, each reading from the same working value.
                            GlobalVar.mDeviceInfo.fg_sin_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SinSeqParaType.OUTPUT_V, this.SinSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_sin_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SinSeqParaType.START_AMPLITUDE, this.SinSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_sin_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SinSeqParaType.START_OFFSET, this.SinSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_sin_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SinSeqParaType.START_FREQUENCY, this.SinSeqSetupStruct_temp);
                        }

                    } catch {
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() Sine exception!");
                        error_occur = true;
                    }
                }


                // Triangle keys describe two segments per mode: segment 0 rises from the base
                // offset to offset plus amplitude over Time1, and segment 1 falls back to the base
                // over Time2.
                if (fg_show_tabpage_triangle) {
                    try {
                        // The offset is the presence marker and must be parsed before the
                        // amplitude, because the peak level is derived from it.
                        s_temp = iniReader_config.Read("Triangle", "Triangle_U_Offset");
                        if ("" != s_temp) {
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayTriangleSeqSetupStruct_U[0].startOffset = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Triangle", "Triangle_U_Amplitude");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            // startAmplitude keeps the relative amplitude; the absolute peak is
                            // stored separately as endOffset on the next line.
                            this.arrayTriangleSeqSetupStruct_U[0].startAmplitude = float.Parse(s_temp);
                            // The peak is an absolute level, amplitude plus base offset: offset 10
                            // and amplitude 5 give segment 0 a rise from 10 to 15.
                            this.arrayTriangleSeqSetupStruct_U[0].endOffset = float.Parse(s_temp) + this.arrayTriangleSeqSetupStruct_U[0].startOffset;
                            s_temp = iniReader_config.Read("Triangle", "Triangle_U_Time1");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayTriangleSeqSetupStruct_U[0].time = float.Parse(s_temp);
                            // Segment 1 mirrors segment 0, starting at the peak and ending at the
                            // base; with the numbers above it runs from 15 back to 10 over Time2.
                            this.arrayTriangleSeqSetupStruct_U[1].startOffset = this.arrayTriangleSeqSetupStruct_U[0].endOffset;
                            this.arrayTriangleSeqSetupStruct_U[1].endOffset = this.arrayTriangleSeqSetupStruct_U[0].startOffset;
                            s_temp = iniReader_config.Read("Triangle", "Triangle_U_Time2");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayTriangleSeqSetupStruct_U[1].time = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("Triangle", "Triangle_I_Offset");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayTriangleSeqSetupStruct_I[0].startOffset = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Triangle", "Triangle_I_Amplitude");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayTriangleSeqSetupStruct_I[0].startAmplitude = float.Parse(s_temp);
                            this.arrayTriangleSeqSetupStruct_I[0].endOffset = float.Parse(s_temp) + this.arrayTriangleSeqSetupStruct_I[0].startOffset;
                            s_temp = iniReader_config.Read("Triangle", "Triangle_I_Time1");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayTriangleSeqSetupStruct_I[0].time = float.Parse(s_temp);
                            this.arrayTriangleSeqSetupStruct_I[1].startOffset = this.arrayTriangleSeqSetupStruct_I[0].endOffset;
                            this.arrayTriangleSeqSetupStruct_I[1].endOffset = this.arrayTriangleSeqSetupStruct_I[0].startOffset;
                            s_temp = iniReader_config.Read("Triangle", "Triangle_I_Time2");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayTriangleSeqSetupStruct_I[1].time = float.Parse(s_temp);

                            // As in the sine section, only the exact text 1 selects the U array as
                            // the working array; the mode flag is then stored on its first
                            // segment.
                            b_temp = iniReader_config.Read("Triangle", "Triangle_Mode_U").Equals("1");
                            if (b_temp == true) {
                                this.arrayTriangleSeqSetupStruct_temp = this.arrayTriangleSeqSetupStruct_U;
                            } else {
                                this.arrayTriangleSeqSetupStruct_temp = this.arrayTriangleSeqSetupStruct_I;
                            }

                            this.arrayTriangleSeqSetupStruct_temp[0].mode_u = b_temp;
                            // Checks use the base offset and relative amplitude from segment 0 and
                            // the time of each segment, not the derived peak.
                            f_amplitude_start = arrayTriangleSeqSetupStruct_temp[0].startAmplitude;
                            f_offset_start = arrayTriangleSeqSetupStruct_temp[0].startOffset;
                            f_time1 = arrayTriangleSeqSetupStruct_temp[0].time;
                            f_time2 = arrayTriangleSeqSetupStruct_temp[1].time;

                            // Called before the checks, which read this.fg_nominal.
                            this.fg_triangle_set_outputType_nominal_structPointer();

                            // Amplitude and offset are checked together against the nominal value,
                            // the negative-support flag and the mode; any false aborts the whole
                            // load before a triangle write.
                            bResult = GlobalVar.fg_triangle_check_amplitude_offset(f_amplitude_start, f_offset_start, this.fg_nominal, fg_psb_negative_support, b_temp);
                            if (bResult == false) return false;

                            // Each time is checked with its one-based segment number, nominal
                            // value, minimum time, device index and the whole working array.
                            bResult = GlobalVar.fg_triangle_check_sequence_time(f_time1, 1, this.fg_nominal, this.fg_minimum_time_ms, this.device_index, this.arrayTriangleSeqSetupStruct_temp);
                            if (bResult == false) return false;

                            bResult = GlobalVar.fg_triangle_check_sequence_time(f_time2, 2, this.fg_nominal, this.fg_minimum_time_ms, this.device_index, this.arrayTriangleSeqSetupStruct_temp);
                            if (bResult == false) return false;

                            // Five device writes follow, with the two segment times sent as
                            // START_TIME and END_TIME.
                            GlobalVar.mDeviceInfo.fg_triangle_set_one_sequence_parameter(this.device_index, (int)GlobalVar.TriangleSeqParaType.OUTPUT_V, this.arrayTriangleSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_triangle_set_one_sequence_parameter(this.device_index, (int)GlobalVar.TriangleSeqParaType.START_AMPLITUDE, this.arrayTriangleSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_triangle_set_one_sequence_parameter(this.device_index, (int)GlobalVar.TriangleSeqParaType.START_OFFSET, this.arrayTriangleSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_triangle_set_one_sequence_parameter(this.device_index, (int)GlobalVar.TriangleSeqParaType.START_TIME, this.arrayTriangleSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_triangle_set_one_sequence_parameter(this.device_index, (int)GlobalVar.TriangleSeqParaType.END_TIME, this.arrayTriangleSeqSetupStruct_temp);
                        }

                    } catch {
                        // Reached when any triangle value is missing or malformed; segments
                        // already assigned keep their new values.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() Triangle exception!");
                        error_occur = true;
                    }
                }


                // Rectangle keys describe two flat segments per mode: segment 0 holds the high
                // level for Time1 and segment 1 holds the base offset for Time2.
                if (fg_show_tabpage_rectangle) {
                    try {
                        s_temp = iniReader_config.Read("Rectangle", "Rectangle_U_Offset");
                        if ("" != s_temp) {
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            // The offset is parsed into a scratch value first because both
                            // segments' levels depend on it.
                            f_offset_temp = float.Parse(s_temp);
                            // Segment 1 keeps the base offset as both start and end, making it a
                            // flat low level.
                            arrayRectangleSeqSetupStruct_U[1].startOffset = f_offset_temp;
                            arrayRectangleSeqSetupStruct_U[1].endOffset = f_offset_temp;

                            s_temp = iniReader_config.Read("Rectangle", "Rectangle_U_Amplitude");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            // This uses f_offset_temp parsed just above, so the offset key has to
                            // stay ahead of the amplitude key.
                            f_amplitude_temp = float.Parse(s_temp);
                            arrayRectangleSeqSetupStruct_U[0].startAmplitude = f_amplitude_temp;
                            // Segment 0 stores the absolute high level, amplitude plus offset, as
                            // both start and end: offset 2 and amplitude 8 give a level of 10 for
                            // Time1 followed by 2 for Time2.
                            arrayRectangleSeqSetupStruct_U[0].startOffset = f_amplitude_temp + f_offset_temp;
                            arrayRectangleSeqSetupStruct_U[0].endOffset = f_amplitude_temp + f_offset_temp;

                            s_temp = iniReader_config.Read("Rectangle", "Rectangle_U_Time1");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayRectangleSeqSetupStruct_U[0].time = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Rectangle", "Rectangle_U_Time2");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayRectangleSeqSetupStruct_U[1].time = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Rectangle", "Rectangle_I_Offset");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            f_offset_temp = float.Parse(s_temp);
                            arrayRectangleSeqSetupStruct_I[1].startOffset = f_offset_temp;
                            arrayRectangleSeqSetupStruct_I[1].endOffset = f_offset_temp;

                            s_temp = iniReader_config.Read("Rectangle", "Rectangle_I_Amplitude");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            f_amplitude_temp = float.Parse(s_temp);
                            arrayRectangleSeqSetupStruct_I[0].startAmplitude = f_amplitude_temp;
                            arrayRectangleSeqSetupStruct_I[0].startOffset = f_amplitude_temp + f_offset_temp;
                            arrayRectangleSeqSetupStruct_I[0].endOffset = f_amplitude_temp + f_offset_temp;

                            s_temp = iniReader_config.Read("Rectangle", "Rectangle_I_Time1");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayRectangleSeqSetupStruct_I[0].time = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Rectangle", "Rectangle_I_Time2");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayRectangleSeqSetupStruct_I[1].time = float.Parse(s_temp);

                            // Only the exact text 1 selects the U array; the mode is then stored
                            // on segment 0 of the working array.
                            b_temp = iniReader_config.Read("Rectangle", "Rectangle_Mode_U").Equals("1");
                            if (b_temp == true) {
                                this.arrayRectangleSeqSetupStruct_temp = this.arrayRectangleSeqSetupStruct_U;
                            } else {
                                this.arrayRectangleSeqSetupStruct_temp = this.arrayRectangleSeqSetupStruct_I;
                            }

                            this.arrayRectangleSeqSetupStruct_temp[0].mode_u = b_temp;
                            f_amplitude_start = arrayRectangleSeqSetupStruct_temp[0].startAmplitude;
                            // The offset to check comes from segment 1, because segment 0 holds
                            // the sum of amplitude and offset rather than the base.
                            f_offset_start = arrayRectangleSeqSetupStruct_temp[1].startOffset;
                            f_time1 = arrayRectangleSeqSetupStruct_temp[0].time;
                            f_time2 = arrayRectangleSeqSetupStruct_temp[1].time;

                            // Called before the checks, which read this.fg_nominal.
                            this.fg_rectangle_set_outputType_nominal_structPointer();

                            // Check order and abort behaviour match the triangle section, though
                            // the rectangle time check takes no nominal argument.
                            bResult = GlobalVar.fg_rectangle_check_amplitude_offset(f_amplitude_start, f_offset_start, this.fg_nominal, fg_psb_negative_support, b_temp);
                            if (bResult == false) return false;

                            bResult = GlobalVar.fg_rectangle_check_sequence_time(f_time1, 1, this.fg_minimum_time_ms, this.device_index, this.arrayRectangleSeqSetupStruct_temp);
                            if (bResult == false) return false;

                            bResult = GlobalVar.fg_rectangle_check_sequence_time(f_time2, 2, this.fg_minimum_time_ms, this.device_index, this.arrayRectangleSeqSetupStruct_temp);
                            if (bResult == false) return false;


                            // Sent only after all three rectangle checks passed.
                            GlobalVar.mDeviceInfo.fg_rectangle_set_one_sequence_parameter(this.device_index, (int)GlobalVar.RectangleSeqParaType.OUTPUT_V, this.arrayRectangleSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_rectangle_set_one_sequence_parameter(this.device_index, (int)GlobalVar.RectangleSeqParaType.START_AMPLITUDE, this.arrayRectangleSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_rectangle_set_one_sequence_parameter(this.device_index, (int)GlobalVar.RectangleSeqParaType.START_OFFSET, this.arrayRectangleSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_rectangle_set_one_sequence_parameter(this.device_index, (int)GlobalVar.RectangleSeqParaType.START_TIME, this.arrayRectangleSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_rectangle_set_one_sequence_parameter(this.device_index, (int)GlobalVar.RectangleSeqParaType.END_TIME, this.arrayRectangleSeqSetupStruct_temp);
                        }

                    } catch {
                        // A malformed rectangle value lands here with earlier fields already
                        // updated.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() Rectangle exception!");
                        error_occur = true;
                    }
                }


                // Trapezoid keys build four segments per mode: a rise, a hold at the top, a fall,
                // and a hold at the base, each with its own time.
                if (fg_show_tabpage_trapezoid) {
                    try {
                        s_temp = iniReader_config.Read("Trapezoid", "Trapezoid_U_Offset");
                        if ("" != s_temp) {
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            // Offset and amplitude go into scratch values first, because all four
                            // segment levels are derived from them.
                            f_offset_temp = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Trapezoid", "Trapezoid_U_Amplitude");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            f_amplitude_temp = float.Parse(s_temp);
                            arrayTrapezoidSeqSetupStruct_U[0].startAmplitude = f_amplitude_temp;
                            arrayTrapezoidSeqSetupStruct_U[0].startOffset = f_offset_temp;
                            // For offset 0 and amplitude 12 the segments become 0 to 12, 12 to 12,
                            // 12 to 0 and 0 to 0, run for Time1 to Time4 in that order.
                            arrayTrapezoidSeqSetupStruct_U[0].endOffset = f_offset_temp + f_amplitude_temp;
                            arrayTrapezoidSeqSetupStruct_U[1].startOffset = f_offset_temp + f_amplitude_temp;
                            arrayTrapezoidSeqSetupStruct_U[1].endOffset = f_offset_temp + f_amplitude_temp;
                            arrayTrapezoidSeqSetupStruct_U[2].startOffset = f_offset_temp + f_amplitude_temp;
                            arrayTrapezoidSeqSetupStruct_U[2].endOffset = f_offset_temp;
                            arrayTrapezoidSeqSetupStruct_U[3].startOffset = f_offset_temp;
                            arrayTrapezoidSeqSetupStruct_U[3].endOffset = f_offset_temp;

                            s_temp = iniReader_config.Read("Trapezoid", "Trapezoid_U_Time1");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            // Times are read after the levels and assigned to segments 0 to 3 in
                            // key order.
                            arrayTrapezoidSeqSetupStruct_U[0].time = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Trapezoid", "Trapezoid_U_Time2");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayTrapezoidSeqSetupStruct_U[1].time = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Trapezoid", "Trapezoid_U_Time3");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayTrapezoidSeqSetupStruct_U[2].time = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Trapezoid", "Trapezoid_U_Time4");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayTrapezoidSeqSetupStruct_U[3].time = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("Trapezoid", "Trapezoid_I_Offset");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            f_offset_temp = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Trapezoid", "Trapezoid_I_Amplitude");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            f_amplitude_temp = float.Parse(s_temp);
                            arrayTrapezoidSeqSetupStruct_I[0].startAmplitude = f_amplitude_temp;
                            arrayTrapezoidSeqSetupStruct_I[0].startOffset = f_offset_temp;
                            arrayTrapezoidSeqSetupStruct_I[0].endOffset = f_offset_temp + f_amplitude_temp;
                            arrayTrapezoidSeqSetupStruct_I[1].startOffset = f_offset_temp + f_amplitude_temp;
                            arrayTrapezoidSeqSetupStruct_I[1].endOffset = f_offset_temp + f_amplitude_temp;
                            arrayTrapezoidSeqSetupStruct_I[2].startOffset = f_offset_temp + f_amplitude_temp;
                            arrayTrapezoidSeqSetupStruct_I[2].endOffset = f_offset_temp;
                            arrayTrapezoidSeqSetupStruct_I[3].startOffset = f_offset_temp;
                            arrayTrapezoidSeqSetupStruct_I[3].endOffset = f_offset_temp;

                            s_temp = iniReader_config.Read("Trapezoid", "Trapezoid_I_Time1");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayTrapezoidSeqSetupStruct_I[0].time = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Trapezoid", "Trapezoid_I_Time2");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayTrapezoidSeqSetupStruct_I[1].time = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Trapezoid", "Trapezoid_I_Time3");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayTrapezoidSeqSetupStruct_I[2].time = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Trapezoid", "Trapezoid_I_Time4");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayTrapezoidSeqSetupStruct_I[3].time = float.Parse(s_temp);

                            // Only the exact text 1 selects the U array as the working array.
                            b_temp = iniReader_config.Read("Trapezoid", "Trapezoid_Mode_U").Equals("1");
                            if (b_temp == true) {
                                this.arrayTrapezoidSeqSetupStruct_temp = this.arrayTrapezoidSeqSetupStruct_U;
                            } else {
                                this.arrayTrapezoidSeqSetupStruct_temp = this.arrayTrapezoidSeqSetupStruct_I;
                            }

                            this.arrayTrapezoidSeqSetupStruct_temp[0].mode_u = b_temp;
                            // Checks read segment 0's relative amplitude and base offset plus all
                            // four times from the working array.
                            f_amplitude_start = arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude;
                            f_offset_start = arrayTrapezoidSeqSetupStruct_temp[0].startOffset;
                            f_time1 = arrayTrapezoidSeqSetupStruct_temp[0].time;
                            f_time2 = arrayTrapezoidSeqSetupStruct_temp[1].time;
                            f_time3 = arrayTrapezoidSeqSetupStruct_temp[2].time;
                            f_time4 = arrayTrapezoidSeqSetupStruct_temp[3].time;

                            // Called before the checks, which read this.fg_nominal.
                            this.fg_trapezoid_set_outputType_nominal_structPointer();

                            // Amplitude and offset are checked together; any false aborts before a
                            // trapezoid write.
                            bResult = GlobalVar.fg_trapezoid_check_amplitude_offset(f_amplitude_start, f_offset_start, this.fg_nominal, fg_psb_negative_support, b_temp);
                            if (bResult == false) return false;

                            // Each of the four times is checked with its one-based segment number;
                            // this check takes the minimum time before the nominal value, the
                            // reverse of the triangle and ramp time checks.
                            bResult = GlobalVar.fg_trapezoid_check_sequence_time(f_time1, 1, this.fg_minimum_time_ms, this.fg_nominal, this.device_index, this.arrayTrapezoidSeqSetupStruct_temp);
                            if (bResult == false) return false;
                            bResult = GlobalVar.fg_trapezoid_check_sequence_time(f_time2, 2, this.fg_minimum_time_ms, this.fg_nominal, this.device_index, this.arrayTrapezoidSeqSetupStruct_temp);
                            if (bResult == false) return false;
                            bResult = GlobalVar.fg_trapezoid_check_sequence_time(f_time3, 3, this.fg_minimum_time_ms, this.fg_nominal, this.device_index, this.arrayTrapezoidSeqSetupStruct_temp);
                            if (bResult == false) return false;
                            bResult = GlobalVar.fg_trapezoid_check_sequence_time(f_time4, 4, this.fg_minimum_time_ms, this.fg_nominal, this.device_index, this.arrayTrapezoidSeqSetupStruct_temp);
                            if (bResult == false) return false;

                            // Seven device writes follow: three for the levels and one per stage
                            // time.
                            GlobalVar.mDeviceInfo.fg_trapezoid_set_one_sequence_parameter(this.device_index, (int)GlobalVar.TrapezoidSeqParaType.OUTPUT_V, this.arrayTrapezoidSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_trapezoid_set_one_sequence_parameter(this.device_index, (int)GlobalVar.TrapezoidSeqParaType.START_AMPLITUDE, this.arrayTrapezoidSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_trapezoid_set_one_sequence_parameter(this.device_index, (int)GlobalVar.TrapezoidSeqParaType.START_OFFSET, this.arrayTrapezoidSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_trapezoid_set_one_sequence_parameter(this.device_index, (int)GlobalVar.TrapezoidSeqParaType.START_TIME, this.arrayTrapezoidSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_trapezoid_set_one_sequence_parameter(this.device_index, (int)GlobalVar.TrapezoidSeqParaType.STAGE2_TIME, this.arrayTrapezoidSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_trapezoid_set_one_sequence_parameter(this.device_index, (int)GlobalVar.TrapezoidSeqParaType.STAGE3_TIME, this.arrayTrapezoidSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_trapezoid_set_one_sequence_parameter(this.device_index, (int)GlobalVar.TrapezoidSeqParaType.STAGE4_TIME, this.arrayTrapezoidSeqSetupStruct_temp);
                        }

                    } catch {
                        // A malformed trapezoid value lands here with earlier fields already
                        // updated.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() Trapezoid exception!");
                        error_occur = true;
                    }
                }


                // The DIN section fills the U array only: five segments come from the file and a
                // sixth is derived. Header values go into arrayDinSeqSetupStruct_temp[0].
                if (fg_show_tabpage_din_40839) {
                    try {
                        s_temp = iniReader_config.Read("DIN", "DIN_U_Sequence");
                        if ("" != s_temp) {
                            // The sequence number is also the presence marker. It is stored as
                            // read, before the clamp further down, so a stored 0 stays 0 in
                            // sequence_number even though the check later uses segment 1.
                            i_temp = int.Parse(s_temp);
                            this.arrayDinSeqSetupStruct_temp[0].sequence_number = i_temp;
                            s_temp = iniReader_config.Read("DIN", "DIN_U_Cycle");
                            // Cycles go through int.Parse without the separator swap, so any
                            // fractional text throws and ends the section.
                            this.arrayDinSeqSetupStruct_temp[0].cycles = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN", "DIN_U_EndTime");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_temp[0].end_time = float.Parse(s_temp);

                            // The SEQ1 to SEQ5 keys each give a start level, end level and time,
                            // stored in array indices 0 to 4.
                            s_temp = iniReader_config.Read("DIN", "DIN_SEQ1_U_Start");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_U[0].startOffset = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN", "DIN_SEQ1_U_End");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_U[0].endOffset = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN", "DIN_SEQ1_U_Time");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_U[0].time = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("DIN", "DIN_SEQ2_U_Start");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_U[1].startOffset = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN", "DIN_SEQ2_U_End");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_U[1].endOffset = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN", "DIN_SEQ2_U_Time");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_U[1].time = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("DIN", "DIN_SEQ3_U_Start");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_U[2].startOffset = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN", "DIN_SEQ3_U_End");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_U[2].endOffset = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN", "DIN_SEQ3_U_Time");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_U[2].time = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("DIN", "DIN_SEQ4_U_Start");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_U[3].startOffset = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN", "DIN_SEQ4_U_End");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_U[3].endOffset = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN", "DIN_SEQ4_U_Time");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_U[3].time = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("DIN", "DIN_SEQ5_U_Start");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_U[4].startOffset = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN", "DIN_SEQ5_U_End");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_U[4].endOffset = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN", "DIN_SEQ5_U_Time");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.arrayDinSeqSetupStruct_U[4].time = float.Parse(s_temp);

                            // The sixth segment is derived: it holds the fifth segment's end level
                            // flat for DIN_U_EndTime, so if SEQ5 ends at 12, index 5 runs from 12
                            // to 12.
                            arrayDinSeqSetupStruct_U[5].startOffset = arrayDinSeqSetupStruct_U[4].endOffset;
                            arrayDinSeqSetupStruct_U[5].endOffset = arrayDinSeqSetupStruct_U[4].endOffset;
                            arrayDinSeqSetupStruct_U[5].time = arrayDinSeqSetupStruct_temp[0].end_time;

                            // The one-based sequence number is clamped to at least 1 before being
                            // used as an index; a stored 3 gives i0 = 2 and the third segment is
                            // checked.
                            if (i_temp < 1) i_temp = 1;
                            i0 = i_temp - 1;
                            // Only the selected segment's start level, end level and time are
                            // validated, through one combined offset, time and slope check.
                            f_amplitude_start = arrayDinSeqSetupStruct_U[i0].startOffset;
                            f_amplitude_end = arrayDinSeqSetupStruct_U[i0].endOffset;
                            f_time1 = arrayDinSeqSetupStruct_U[i0].time;
                            i_cycles = this.arrayDinSeqSetupStruct_U[0].cycles;
                            f_end_time = arrayDinSeqSetupStruct_U[0].end_time;


                            // The three checks run in order; any false returns from the method
                            // before a DIN write is sent.
                            bResult = GlobalVar.fg_din_check_offset_time_slope(f_amplitude_start, f_amplitude_end, f_time1, this.fg_nominal, this.fg_minimum_time_ms, this.device_index);
                            if (bResult == false) return false;

                            bResult = GlobalVar.fg_check_sequence_cycle_number(i_cycles);
                            if (bResult == false) return false;

                            // The end time goes through the separate double-time check with only
                            // the minimum time as its limit.
                            bResult = GlobalVar.fg_din_check_sequence_time_double(f_end_time, this.fg_minimum_time_ms);
                            if (bResult == false) return false;

                            // Each of the six DIN writes passes arrayDinSeqSetupStruct_temp, the
                            // array holding the header values set above.
                            GlobalVar.mDeviceInfo.fg_din_set_one_sequence_parameter(this.device_index, (int)GlobalVar.AutoSeqParaType.CYCLES, this.arrayDinSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_din_set_one_sequence_parameter(this.device_index, (int)GlobalVar.AutoSeqParaType.SEQUENCE_NUMBER, this.arrayDinSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_din_set_one_sequence_parameter(this.device_index, (int)GlobalVar.AutoSeqParaType.END_TIME, this.arrayDinSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_din_set_one_sequence_parameter(this.device_index, (int)GlobalVar.AutoSeqParaType.START_OFFSET, this.arrayDinSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_din_set_one_sequence_parameter(this.device_index, (int)GlobalVar.AutoSeqParaType.END_OFFSET, this.arrayDinSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_din_set_one_sequence_parameter(this.device_index, (int)GlobalVar.AutoSeqParaType.TIME, this.arrayDinSeqSetupStruct_temp);

                        }

                    } catch {
                        // A malformed DIN value lands here with earlier segments already updated.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() DIN 40839 exception!");
                        error_occur = true;
                    }
                }


                // EN 50530 values all go into the single fg_en50530_struct; Technology_Mode is the
                // presence marker.
                if (fg_show_tabpage_din_en_50530) {
                    try {
                        s_temp = iniReader_config.Read("DIN_EN_50530", "Technology_Mode");
                        if ("" != s_temp) {

                            // The three mode values are integers parsed without the separator
                            // swap.
                            fg_en50530_struct.technology = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Input_Mode");
                            fg_en50530_struct.input_mode = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Mode");
                            fg_en50530_struct.simulation_mode = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "FFu");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            // The factors FFu through Beta are read here and each is validated
                            // later by its own check.
                            fg_en50530_struct.ffu = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "FFi");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.ffi = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Cu");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.cu = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Cr");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.cr = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Cg");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.cg = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Alpha");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.alpha = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Beta");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.beta = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Input_Umpp");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.input_umpp = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Input_Impp");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.input_impp = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Input_Uoc");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.input_uoc = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Input_Isc");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.input_isc = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Input_Umpp_Up");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.input_umpp_up = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Input_Pmpp_Up");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.input_pmpp_up = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Umpp");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.simulation_umpp = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Impp");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.simulation_impp = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_E");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.simulation_e = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_T");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.simulation_t = float.Parse(s_temp);

                            // The up-mode percent and voltage are read next, and the two form
                            // methods after them run at once on these values. They run before the
                            // day-simulation values below are read and before any EN 50530 check.
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_UP_PERCENT");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.simulation_up_percent = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_UP_Umpp");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.simulation_up_umpp = float.Parse(s_temp);
                            // Both calls work on unchecked values, since the range checks for this
                            // section come later.
                            this.fg_en50530_up_mode_refresh_percent_check();
                            fg_din_en_50530_calculate_refresh_up_mode_setting();

                            // The UI, ET and UP groups each read two levels, a time and a cycle
                            // count.
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UI_U");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.simulation_day_ui_u = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UI_I");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.simulation_day_ui_i = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UI_TIME");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.simulation_day_ui_time = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UI_CYCLES");
                            // Cycle counts use int.Parse with no separator swap, unlike the time
                            // values around them.
                            fg_en50530_struct.simulation_day_ui_cycle = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_ET_E");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.simulation_day_et_e = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_ET_T");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.simulation_day_et_t = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_ET_TIME");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.simulation_day_et_time = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_ET_CYCLES");
                            fg_en50530_struct.simulation_day_et_cycle = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UP_U");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.simulation_day_up_u = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UP_P");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.simulation_day_up_p = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UP_TIME");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_en50530_struct.simulation_day_up_time = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UP_CYCLES");
                            fg_en50530_struct.simulation_day_up_cycle = int.Parse(s_temp);

                            // The unit and interpolation flags are true only for the exact text 1,
                            // so any other or empty value leaves them false.
                            fg_en50530_struct.simulation_day_ui_time_unit_sec = (iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UI_Time_Unit_Sec").Equals("1"));
                            fg_en50530_struct.simulation_day_et_time_unit_sec = (iniReader_config.Read("DIN_EN_50530", "Simulation_Day_Et_Time_Unit_Sec").Equals("1"));
                            fg_en50530_struct.simulation_day_up_time_unit_sec = (iniReader_config.Read("DIN_EN_50530", "Simulation_Day_Up_Time_Unit_Sec").Equals("1"));
                            fg_en50530_struct.enable_interpolation = (iniReader_config.Read("DIN_EN_50530", "Enable_Interpolation").Equals("1"));



                            // One input-type variable is reassigned before each call, so the same
                            // check routine is told which factor it receives for FFu, FFi, Cu, Cr,
                            // Cg, Alpha and Beta; the first failure returns false.
                            GlobalVar.DinEn50530UserInputType userInputType = GlobalVar.DinEn50530UserInputType.FFu;
                            bResult = GlobalVar.fg_din_en_50530_check_manually_input(userInputType, fg_en50530_struct.ffu);
                            if (bResult == false) return false;
                            userInputType = GlobalVar.DinEn50530UserInputType.FFi;
                            bResult = GlobalVar.fg_din_en_50530_check_manually_input(userInputType, fg_en50530_struct.ffi);
                            if (bResult == false) return false;
                            userInputType = GlobalVar.DinEn50530UserInputType.Cu;
                            bResult = GlobalVar.fg_din_en_50530_check_manually_input(userInputType, fg_en50530_struct.cu);
                            if (bResult == false) return false;
                            userInputType = GlobalVar.DinEn50530UserInputType.Cr;
                            bResult = GlobalVar.fg_din_en_50530_check_manually_input(userInputType, fg_en50530_struct.cr);
                            if (bResult == false) return false;
                            userInputType = GlobalVar.DinEn50530UserInputType.Cg;
                            bResult = GlobalVar.fg_din_en_50530_check_manually_input(userInputType, fg_en50530_struct.cg);
                            if (bResult == false) return false;
                            userInputType = GlobalVar.DinEn50530UserInputType.Alpha;
                            bResult = GlobalVar.fg_din_en_50530_check_manually_input(userInputType, fg_en50530_struct.alpha);
                            if (bResult == false) return false;
                            userInputType = GlobalVar.DinEn50530UserInputType.Beta;
                            bResult = GlobalVar.fg_din_en_50530_check_manually_input(userInputType, fg_en50530_struct.beta);
                            if (bResult == false) return false;

                            // Each day time is checked together with its own seconds-unit flag, in
                            // UI, ET and UP order.
                            bResult = GlobalVar.fg_din_en_50530_check_simulation_day_time(fg_en50530_struct.simulation_day_ui_time, fg_en50530_struct.simulation_day_ui_time_unit_sec);
                            if (bResult == false) return false;
                            bResult = GlobalVar.fg_din_en_50530_check_simulation_day_time(fg_en50530_struct.simulation_day_et_time, fg_en50530_struct.simulation_day_et_time_unit_sec);
                            if (bResult == false) return false;
                            bResult = GlobalVar.fg_din_en_50530_check_simulation_day_time(fg_en50530_struct.simulation_day_up_time, fg_en50530_struct.simulation_day_up_time_unit_sec);
                            if (bResult == false) return false;

                            // File paths are copied as read, with no swap and no check, into form
                            // fields rather than into fg_en50530_struct.
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Save_File_Path");
                            fg_din_en_50530_save_file_name = s_temp;
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UI_File_Path");
                            fg_din_en_50530_simulation_day_ui_file_name = s_temp;
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_ET_File_Path");
                            fg_din_en_50530_simulation_day_et_file_name = s_temp;
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Simulation_Day_UP_File_Path");
                            fg_din_en_50530_simulation_day_up_file_name = s_temp;

                            
                            s_temp = iniReader_config.Read("DIN_EN_50530", "Efficiency_Time_Total");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            // The total goes through int.Parse after the swap, so a value with any
                            // fractional part throws and sends the section to its catch.
                            fg_en50530_struct.efficiency_time_total = int.Parse(s_temp);
                            // The total in seconds is passed unchanged to three GlobalVar helpers
                            // that fill the form's hour, minute and second fields.
                            fg_50530_efficiency_hour = GlobalVar.calculate_hour_from_sec(fg_en50530_struct.efficiency_time_total);
                            fg_50530_efficiency_min = GlobalVar.calculate_minute_from_sec(fg_en50530_struct.efficiency_time_total);
                            fg_50530_efficiency_sec = GlobalVar.calculate_second_from_sec(fg_en50530_struct.efficiency_time_total);

                            
                            // Only the exact text 1 enables start and stop by the user.
                            b_temp = iniReader_config.Read("DIN_EN_50530", "Efficiency_Start_By_User").Equals("1");
                            fg_en50530_struct.start_stop_efficiency_by_user = b_temp;


                            // Device writes begin only after every EN 50530 check passed; the
                            // first three use named parameter types.
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.START_STOP_EFFICIENCY_BY_USER, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.EFFICIENCY_TIME_TOTAL, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SIMULATION_DAY_UPDATE_MODE_STEP_RATIO, this.fg_en50530_struct);
                            // Indices 0 to 15 are sent one per call as bare integers, in ascending
                            // order.
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 0, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 1, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 2, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 3, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 4, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 5, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 6, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 7, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 8, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 9, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 10, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 11, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 12, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 13, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 14, this.fg_en50530_struct);
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, 15, this.fg_en50530_struct);

                            // simulation_mode picks the extra parameters: 1 sends the UI step
                            // cycles and file, 0 the ET ones, 4 the UP ones, and any other value
                            // sends the save-file settings plus all day time, unit and cycle
                            // values.
                            if (fg_en50530_struct.simulation_mode == 1) {
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SIMULATION_DAY_UI_STEP_CYCLES, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SIMULATION_DAY_UI_FILE, this.fg_en50530_struct);
                            } else if (fg_en50530_struct.simulation_mode == 0) {
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SIMULATION_DAY_ET_STEP_CYCLES, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SIMULATION_DAY_ET_FILE, this.fg_en50530_struct);
                            } else if (fg_en50530_struct.simulation_mode == 4) {
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SIMULATION_DAY_UP_STEP_CYCLES, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SIMULATION_DAY_UP_FILE, this.fg_en50530_struct);
                            } else {
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SAVE_FILE_AUTO_SAVE_MODE, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SAVE_FILE, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SAVE_FILE_NAME, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SAVE_FILE_SAMPLING_INTERVAL_CYCLES, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SAVE_FILE_SAMPLING_ENABLE_INTERVAL_TIME, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SAVE_FILE_SAMPLING_INTERVAL_TIME, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SAVE_FILE_SAMPLING_INTERVAL_RAMP_VOLTAGE, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SIMULATION_DAY_UI_TIME, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SIMULATION_DAY_UI_TIME_UNIT_SEC, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SIMULATION_DAY_UI_CYCLES, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SIMULATION_DAY_ET_TIME, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SIMULATION_DAY_ET_TIME_UNIT_SEC, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SIMULATION_DAY_UP_TIME_UNIT_SEC, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SIMULATION_DAY_UP_TIME, this.fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.SIMULATION_DAY_UP_CYCLES, this.fg_en50530_struct);

                            }
                            // Interpolation is sent after the branch, whichever simulation mode
                            // was chosen.
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(this.device_index, (int)GlobalVar.DinEn50530ParaType.ENABLE_INTERPOLATION, this.fg_en50530_struct);
                        }

                    } catch {
                        // A malformed EN 50530 value lands here; up-mode calculations may already
                        // have run on the values read before it.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() EN50530 exception!");
                        error_occur = true;
                    }
                }


                // Arbitrary settings hold one selected segment plus a cycle count and a start and
                // end sequence range for the chosen mode.
                if (fg_show_tabpage_arbitrary) {
                    try {
                        // The mode is read and the working array reselected before the presence
                        // check, so with empty cycles text the working array still follows the
                        // file's mode, while mode_u is set only inside the block.
                        b_temp = iniReader_config.Read("Arbitrary", "Arbitrary_Mode_U").Equals("1");
                        if (b_temp == true) {
                            this.arrayArbSeqSetupStruct_temp = this.arrayArbSeqSetupStruct_U;
                        } else {
                            this.arrayArbSeqSetupStruct_temp = this.arrayArbSeqSetupStruct_I;
                        }

                        s_temp = iniReader_config.Read("Arbitrary", "Arbitrary_CYCLES");
                        if ("" != s_temp) {
                            arrayArbSeqSetupStruct_temp[0].cycles = int.Parse(s_temp);

                            s_temp = iniReader_config.Read("Arbitrary", "Arbitrary_Sequence_Number");
                            // Unlike the DIN section, the number is clamped before it is stored,
                            // so a stored 0 becomes 1 in sequence_number and i0 becomes 0.
                            i_temp = int.Parse(s_temp);
                            if (i_temp < 1) i_temp = 1;
                            i0 = i_temp - 1;
                            arrayArbSeqSetupStruct_temp[0].sequence_number = i_temp;

                            arrayArbSeqSetupStruct_temp[0].mode_u = b_temp;
                            s_temp = iniReader_config.Read("Arbitrary", "Arbitrary_Start_Seq");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            // The swap is applied although the value goes to int.Parse; a start
                            // number with a fractional part still throws.
                            arrayArbSeqSetupStruct_temp[0].start_sequence_num = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("Arbitrary", "Arbitrary_End_Seq");
                            arrayArbSeqSetupStruct_temp[0].end_sequence_num = int.Parse(s_temp);

                            s_temp = iniReader_config.Read("Arbitrary", "Arbitrary_File_Path");
                            // Stored in a form field as read; none of the device writes below
                            // takes it.
                            fg_arbitrary_file_name = s_temp;


                            s_temp = iniReader_config.Read("Arbitrary", "Arbitrary_Start_AC");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            // Every waveform value goes into the single segment at i0; other
                            // segments in the working array keep their previous values.
                            arrayArbSeqSetupStruct_temp[i0].startAmplitude = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Arbitrary", "Arbitrary_End_AC");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayArbSeqSetupStruct_temp[i0].endAmplitude = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Arbitrary", "Arbitrary_Start_DC");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayArbSeqSetupStruct_temp[i0].startOffset = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Arbitrary", "Arbitrary_End_DC");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayArbSeqSetupStruct_temp[i0].endOffset = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Arbitrary", "Arbitrary_Start_Freq");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayArbSeqSetupStruct_temp[i0].startFrequency = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Arbitrary", "Arbitrary_End_Freq");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayArbSeqSetupStruct_temp[i0].endFrequency = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Arbitrary", "Arbitrary_Phase");
                            // Phase is an integer parsed without the separator swap.
                            arrayArbSeqSetupStruct_temp[i0].phase = int.Parse(s_temp);

                            s_temp = iniReader_config.Read("Arbitrary", "Arbitrary_Time");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            arrayArbSeqSetupStruct_temp[i0].time = float.Parse(s_temp);


                            // Only cycles and the start and end pair are validated; the segment's
                            // amplitude, offset, frequency, phase and time are sent unchecked.
                            bResult = GlobalVar.fg_check_sequence_cycle_number(arrayArbSeqSetupStruct_temp[0].cycles);
                            if (bResult == false) return false;

                            bResult = GlobalVar.fg_check_start_end_sequence_number_arbitrary(arrayArbSeqSetupStruct_temp[0].start_sequence_num, arrayArbSeqSetupStruct_temp[0].end_sequence_num);
                            if (bResult == false) return false;

                            // Thirteen writes follow, all from the working array, with the end
                            // number sent before the start number.
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(this.device_index, (int)GlobalVar.ArbSeqParaType.OUTPUT_V, this.arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(this.device_index, (int)GlobalVar.ArbSeqParaType.SEQUENCE_SELECTION, this.arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(this.device_index, (int)GlobalVar.ArbSeqParaType.SEQUENCE_END_NUM, this.arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(this.device_index, (int)GlobalVar.ArbSeqParaType.SEQUENCE_START_NUM, this.arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(this.device_index, (int)GlobalVar.ArbSeqParaType.CYCLES, this.arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(this.device_index, (int)GlobalVar.ArbSeqParaType.START_AMPLITUDE, this.arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(this.device_index, (int)GlobalVar.ArbSeqParaType.END_AMPLITUDE, this.arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(this.device_index, (int)GlobalVar.ArbSeqParaType.START_OFFSET, this.arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(this.device_index, (int)GlobalVar.ArbSeqParaType.END_OFFSET, this.arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(this.device_index, (int)GlobalVar.ArbSeqParaType.START_FREQUENCY, this.arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(this.device_index, (int)GlobalVar.ArbSeqParaType.END_FREQUENCY, this.arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(this.device_index, (int)GlobalVar.ArbSeqParaType.PHASE, this.arrayArbSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(this.device_index, (int)GlobalVar.ArbSeqParaType.TIME, this.arrayArbSeqSetupStruct_temp);
                        }


                    } catch {
                        // A malformed arbitrary value lands here with earlier fields already
                        // updated.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() Arbitrary exception!");
                        error_occur = true;
                    }
                }


                // Ramp keys build three segments per mode: a hold at the start level for Time1, a
                // ramp to the end level over Time2, and a final hold at the end level whose time
                // is not set here.
                if (fg_show_tabpage_ramp) {
                    try {
                        // Here both the array selection and mode_u happen before the presence
                        // check, so mode_u is written even when the Ramp section is empty.
                        b_temp = iniReader_config.Read("Ramp", "Ramp_Mode_U").Equals("1");
                        if (b_temp == true) {
                            this.arrayRampSeqSetupStruct_temp = this.arrayRampSeqSetupStruct_U;
                        } else {
                            this.arrayRampSeqSetupStruct_temp = this.arrayRampSeqSetupStruct_I;
                        }
                        this.arrayRampSeqSetupStruct_temp[0].mode_u = b_temp;

                        s_temp = iniReader_config.Read("Ramp", "Ramp_U_DC_Start");
                        if ("" != s_temp) {
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            // Start and end are parsed into scratch values first, because three
                            // segments take their levels from them.
                            f_dc_start = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("Ramp", "Ramp_U_DC_End");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            f_dc_end = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("Ramp", "Ramp_U_Time1");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            f_time1 = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("Ramp", "Ramp_U_Time2");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            f_time2 = float.Parse(s_temp);

                            // For start 5 and end 20 the U segments become 5 to 5 for Time1, 5 to
                            // 20 for Time2, then 20 to 20.
                            arrayRampSeqSetupStruct_U[0].startOffset = f_dc_start;
                            arrayRampSeqSetupStruct_U[0].endOffset = f_dc_start;
                            arrayRampSeqSetupStruct_U[0].time = f_time1;
                            arrayRampSeqSetupStruct_U[1].startOffset = f_dc_start;
                            arrayRampSeqSetupStruct_U[1].endOffset = f_dc_end;
                            arrayRampSeqSetupStruct_U[1].time = f_time2;
                            arrayRampSeqSetupStruct_U[2].startOffset = f_dc_end;
                            arrayRampSeqSetupStruct_U[2].endOffset = f_dc_end;


                            s_temp = iniReader_config.Read("Ramp", "Ramp_I_DC_Start");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            f_dc_start = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("Ramp", "Ramp_I_DC_End");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            f_dc_end = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("Ramp", "Ramp_I_Time1");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            f_time1 = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("Ramp", "Ramp_I_Time2");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            f_time2 = float.Parse(s_temp);

                            arrayRampSeqSetupStruct_I[0].startOffset = f_dc_start;
                            arrayRampSeqSetupStruct_I[0].endOffset = f_dc_start;
                            arrayRampSeqSetupStruct_I[0].time = f_time1;
                            arrayRampSeqSetupStruct_I[1].startOffset = f_dc_start;
                            arrayRampSeqSetupStruct_I[1].endOffset = f_dc_end;
                            arrayRampSeqSetupStruct_I[1].time = f_time2;
                            arrayRampSeqSetupStruct_I[2].startOffset = f_dc_end;
                            arrayRampSeqSetupStruct_I[2].endOffset = f_dc_end;


                            f_dc_start = this.arrayRampSeqSetupStruct_temp[0].startOffset;
                            f_dc_end = this.arrayRampSeqSetupStruct_temp[1].endOffset;
                            f_time1 = arrayRampSeqSetupStruct_temp[0].time;
                            f_time2 = arrayRampSeqSetupStruct_temp[1].time;

                            // Called before the checks, which read this.fg_nominal.
                            this.fg_ramp_set_outputType_nominal_structPointer();

                            // Both levels are checked together, then each time with its one-based
                            // segment number; any false aborts before the five ramp writes.
                            bResult = GlobalVar.fg_ramp_check_offset(f_dc_start, f_dc_end, this.fg_nominal, fg_psb_negative_support, b_temp);
                            if (bResult == false) return false;

                            bResult = GlobalVar.fg_ramp_check_sequence_time(f_time1, 1, this.fg_nominal, this.fg_minimum_time_ms, this.device_index, this.arrayRampSeqSetupStruct_temp);
                            if (bResult == false) return false;

                            bResult = GlobalVar.fg_ramp_check_sequence_time(f_time2, 2, this.fg_nominal, this.fg_minimum_time_ms, this.device_index, this.arrayRampSeqSetupStruct_temp);
                            if (bResult == false) return false;

                            // Sent only after all ramp checks passed.
                            GlobalVar.mDeviceInfo.fg_ramp_set_one_sequence_parameter(this.device_index, (int)GlobalVar.RampSeqParaType.OUTPUT_V, this.arrayRampSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_ramp_set_one_sequence_parameter(this.device_index, (int)GlobalVar.RampSeqParaType.START_OFFSET, this.arrayRampSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_ramp_set_one_sequence_parameter(this.device_index, (int)GlobalVar.RampSeqParaType.STEADY_STATE_OFFSET, this.arrayRampSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_ramp_set_one_sequence_parameter(this.device_index, (int)GlobalVar.RampSeqParaType.START_TIME, this.arrayRampSeqSetupStruct_temp);
                            GlobalVar.mDeviceInfo.fg_ramp_set_one_sequence_parameter(this.device_index, (int)GlobalVar.RampSeqParaType.STEADY_STATE_TIME, this.arrayRampSeqSetupStruct_temp);
                        }

                    } catch {
                        // A malformed ramp value lands here with earlier segments already updated.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() Ramp exception!");
                        error_occur = true;
                    }
                }


                // The XY table section has no presence marker: whenever its tab is shown, the mode
                // flag and file path are read, even when the path text is empty.
                if (fg_show_tabpage_xy_table) {
                    try {
                        this.fg_xyTable_mode_ui = iniReader_config.Read("XYtable", "XYtable_Mode_U").Equals("1");

                        s_temp = iniReader_config.Read("XYtable", "XYtable_File_Path");
                        fg_xyTable_file_name = s_temp;

                        // Both values go through the form's own
                        // fg_xy_table_set_one_sequence_parameter rather than directly through
                        // GlobalVar.mDeviceInfo.
                        fg_xy_table_set_one_sequence_parameter(GlobalVar.XyTableUserInputType.MODE_U);
                        fg_xy_table_set_one_sequence_parameter(GlobalVar.XyTableUserInputType.FILE_NAME);

                    } catch {
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() XY table exception!");
                        error_occur = true;
                    }
                }


                // The PV tab flag guards two independent try blocks, one for PVtable and one for
                // Sandia.
                if (fg_show_tabpage_pv_table) {
                    try {
                        s_temp = iniReader_config.Read("PVtable", "UOC");
                        if ("" != s_temp) {
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            PvTableSeqSetupStruct.uoc = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("PVtable", "ISC");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            PvTableSeqSetupStruct.isc = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("PVtable", "UMPP");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            PvTableSeqSetupStruct.umpp = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("PVtable", "IMPP");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            PvTableSeqSetupStruct.impp = float.Parse(s_temp);


                            s_temp = iniReader_config.Read("PVtable", "Irradiance");
                            // Irradiance is an integer parsed without the separator swap.
                            PvTableSeqSetupStruct.irradiance = int.Parse(s_temp);

                            s_temp = iniReader_config.Read("PVtable", "PVtable_File_Path");
                            fg_pvTable_file_name = s_temp;

                            // The four curve points are checked against fg_nominal_voltage and
                            // fg_nominal_current; the file path is not part of the check.
                            bResult = GlobalVar.fg_pvTable_check_user_input(PvTableSeqSetupStruct.uoc, PvTableSeqSetupStruct.isc, PvTableSeqSetupStruct.umpp, PvTableSeqSetupStruct.impp, this.fg_nominal_voltage, this.fg_nominal_current);
                            if (bResult == false) return false;

                            // Sent only after the PV check passed; the file path has no write
                            // here.
                            GlobalVar.mDeviceInfo.fg_pv_table_set_one_sequence_parameter(this.device_index, (int)GlobalVar.PvTableSeqParaType.UOC, this.PvTableSeqSetupStruct);
                            GlobalVar.mDeviceInfo.fg_pv_table_set_one_sequence_parameter(this.device_index, (int)GlobalVar.PvTableSeqParaType.ISC, this.PvTableSeqSetupStruct);
                            GlobalVar.mDeviceInfo.fg_pv_table_set_one_sequence_parameter(this.device_index, (int)GlobalVar.PvTableSeqParaType.UMPP, this.PvTableSeqSetupStruct);
                            GlobalVar.mDeviceInfo.fg_pv_table_set_one_sequence_parameter(this.device_index, (int)GlobalVar.PvTableSeqParaType.IMPP, this.PvTableSeqSetupStruct);
                            GlobalVar.mDeviceInfo.fg_pv_table_set_one_sequence_parameter(this.device_index, (int)GlobalVar.PvTableSeqParaType.IRRADIANCE, this.PvTableSeqSetupStruct);

                        }

                    } catch {
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() PV exception!");
                        error_occur = true;
                    }


                    // Sandia runs in its own try block, so a malformed PVtable section does not
                    // stop it; a failed PV range check, however, has already returned before this
                    // point.
                    try {
                        s_temp = iniReader_config.Read("Sandia", "Umpp");
                        if ("" != s_temp) {
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_sandia_struct.umpp = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("Sandia", "Impp");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_sandia_struct.impp = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("Sandia", "Uoc");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_sandia_struct.uoc = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("Sandia", "Isc");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_sandia_struct.isc = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("Sandia", "Ff");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_sandia_struct.ff = float.Parse(s_temp);


                            s_temp = iniReader_config.Read("Sandia", "Beta");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_sandia_struct.beta = float.Parse(s_temp);

                            s_temp= iniReader_config.Read("Sandia", "Irradiance");
                            // Irradiance, temperature and their reference values are integers
                            // parsed without the separator swap.
                            fg_sandia_struct.irradiance = int.Parse(s_temp);

                            s_temp = iniReader_config.Read("Sandia", "Temperature");
                            fg_sandia_struct.temperature = int.Parse(s_temp);

                            s_temp = iniReader_config.Read("Sandia", "Irradiance_Ref");
                            fg_sandia_struct.irradiance_ref = int.Parse(s_temp);

                            s_temp = iniReader_config.Read("Sandia", "Temperature_Ref");
                            fg_sandia_struct.temperature_ref = int.Parse(s_temp);

                            // use_ff is set before fg_sandia_enable_uoc_isc_ff runs, and
                            // enable_advanced before fg_sandia_calculate_result, so both methods
                            // see the flags from the file; the calculation runs before the file
                            // path is read and before the input check.
                            fg_sandia_struct.use_ff = iniReader_config.Read("Sandia", "Use_Ff").Equals("1");
                            fg_sandia_enable_uoc_isc_ff();

                            fg_sandia_struct.enable_advanced = iniReader_config.Read("Sandia", "Enable_Advanced").Equals("1");
                            fg_sandia_calculate_result();

                            s_temp = iniReader_config.Read("Sandia", "Sandia_File_Path");
                            fg_sandia_user_save_csv_file_name = s_temp;



                            // The check also receives use_ff along with the four curve values and
                            // the nominal limits; a failure returns before any Sandia write.
                            bResult = GlobalVar.fg_sandia_check_user_input(fg_sandia_struct.uoc, fg_sandia_struct.isc, fg_sandia_struct.umpp, fg_sandia_struct.impp, this.fg_nominal_voltage, this.fg_nominal_current, fg_sandia_struct.use_ff);
                            if (bResult == false) return false;


                            // Twelve Sandia writes follow, starting with the two flags.
                            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SandiaSeqParaType.USE_FF, this.fg_sandia_struct);
                            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SandiaSeqParaType.ENABLE_ADAVANCED, this.fg_sandia_struct);
                            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SandiaSeqParaType.UMPP, this.fg_sandia_struct);
                            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SandiaSeqParaType.IMPP, this.fg_sandia_struct);
                            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SandiaSeqParaType.UOC, this.fg_sandia_struct);
                            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SandiaSeqParaType.ISC, this.fg_sandia_struct);
                            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SandiaSeqParaType.FILL_FACTOR, this.fg_sandia_struct);
                            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SandiaSeqParaType.BETA, this.fg_sandia_struct);
                            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SandiaSeqParaType.IRRADIANCE, this.fg_sandia_struct);
                            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SandiaSeqParaType.TEMPERATURE, this.fg_sandia_struct);
                            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SandiaSeqParaType.IRRADIANCE_REF, this.fg_sandia_struct);
                            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SandiaSeqParaType.TEMPERATURE_REF, this.fg_sandia_struct);
                            

                        }

                    } catch {
                        // A malformed Sandia value lands here; the form methods above may already
                        // have run.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() Sandia exception!");
                        error_occur = true;
                    }


                }


                // The FC section mirrors the PV table layout with three voltage and current pairs;
                // UOC is the presence marker.
                if (fg_show_tabpage_fc_table) {
                    try {
                        s_temp = iniReader_config.Read("FCtable", "UOC");
                        if ("" != s_temp) {
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            FcTableSeqSetupStruct.uoc = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("FCtable", "ISC");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            FcTableSeqSetupStruct.isc = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("FCtable", "U2");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            FcTableSeqSetupStruct.u2 = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("FCtable", "I2");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            FcTableSeqSetupStruct.i2 = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("FCtable", "U3");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            FcTableSeqSetupStruct.u3 = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("FCtable", "I3");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            FcTableSeqSetupStruct.i3 = float.Parse(s_temp);


                            s_temp = iniReader_config.Read("FCtable", "FCtable_File_Path");
                            fg_fcTable_file_name = s_temp;

                            // All six points are checked against the nominal limits; a failure
                            // returns false before the FC writes.
                            bResult = GlobalVar.fg_fcTable_check_user_input(FcTableSeqSetupStruct.uoc, FcTableSeqSetupStruct.isc, FcTableSeqSetupStruct.u2, FcTableSeqSetupStruct.i2, FcTableSeqSetupStruct.u3, FcTableSeqSetupStruct.i3, this.fg_nominal_voltage, this.fg_nominal_current);
                            if (bResult == false) return false;

                            // Six FC writes follow in the order the values were read.
                            GlobalVar.mDeviceInfo.fg_fc_table_set_one_sequence_parameter(this.device_index, (int)GlobalVar.FcTableSeqParaType.UOC, this.FcTableSeqSetupStruct);
                            GlobalVar.mDeviceInfo.fg_fc_table_set_one_sequence_parameter(this.device_index, (int)GlobalVar.FcTableSeqParaType.ISC, this.FcTableSeqSetupStruct);
                            GlobalVar.mDeviceInfo.fg_fc_table_set_one_sequence_parameter(this.device_index, (int)GlobalVar.FcTableSeqParaType.U2, this.FcTableSeqSetupStruct);
                            GlobalVar.mDeviceInfo.fg_fc_table_set_one_sequence_parameter(this.device_index, (int)GlobalVar.FcTableSeqParaType.I2, this.FcTableSeqSetupStruct);
                            GlobalVar.mDeviceInfo.fg_fc_table_set_one_sequence_parameter(this.device_index, (int)GlobalVar.FcTableSeqParaType.U3, this.FcTableSeqSetupStruct);
                            GlobalVar.mDeviceInfo.fg_fc_table_set_one_sequence_parameter(this.device_index, (int)GlobalVar.FcTableSeqParaType.I3, this.FcTableSeqSetupStruct);

                        }

                    } catch {
                        // A malformed FC value lands here with earlier fields already updated.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() FC exception!");
                        error_occur = true;
                    }

                }


                if (fg_show_tabpage_battery) {
                    try {
                        //########################################################Battery Static Discharge
                        s_temp = iniReader_config.Read("BatteryStatic", "Discharge_Current");
                        // The static discharge current is the presence marker for every battery
                        // setting, including the charge settings read further down.
                        if ("" != s_temp) {

                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_static_discharge_struct.current = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("BatteryStatic", "Power_Limit");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_static_discharge_struct.power_limit = float.Parse(s_temp);
                            // Each enable flag is true only for the exact text 1.
                            fg_bat_static_discharge_struct.enable_cr = iniReader_config.Read("BatteryStatic", "CR_Enable").Equals("1");
                            s_temp = iniReader_config.Read("BatteryStatic", "Discharge_Resistance");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_static_discharge_struct.resistance = float.Parse(s_temp);
                            fg_bat_static_discharge_struct.enable_log = iniReader_config.Read("BatteryStatic", "Logging_Enable").Equals("1");
                            s_temp = iniReader_config.Read("BatteryStatic", "U-DV");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_static_discharge_struct.end_voltage = float.Parse(s_temp);
                            fg_bat_static_discharge_struct.enable_ah_limit = iniReader_config.Read("BatteryStatic", "Ah_Limit_Enable").Equals("1");
                            s_temp = iniReader_config.Read("BatteryStatic", "Discharge_Capacity");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_static_discharge_struct.capacity = float.Parse(s_temp);
                            fg_bat_static_discharge_struct.enable_time_limit = iniReader_config.Read("BatteryStatic", "Time_Limit_Enable").Equals("1");
                            s_temp = iniReader_config.Read("BatteryStatic", "Time_Limit_Hour");
                            // Hour, minute and second limits are integers parsed without the
                            // separator swap.
                            fg_bat_static_discharge_struct.hour = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("BatteryStatic", "Time_Limit_Min");
                            fg_bat_static_discharge_struct.minute = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("BatteryStatic", "Time_Limit_Sec");
                            fg_bat_static_discharge_struct.second = int.Parse(s_temp);

                            // The static discharge input is checked before any dynamic value is
                            // read, so a failure here returns without touching
                            // fg_bat_dynamic_discharge_struct.
                            bResult = GlobalVar.fg_battery_static_discharge_check_input(fg_bat_static_discharge_struct, this.device_index);
                            if (bResult == false) return false;

                            //#### Battery Dynamic Discharge
                            s_temp = iniReader_config.Read("BatteryDynamic", "Discharge_Current1");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_dynamic_discharge_struct.current1 = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("BatteryDynamic", "Discharge_Current2");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_dynamic_discharge_struct.current2 = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("BatteryDynamic", "Power_Limit");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_dynamic_discharge_struct.power_limit = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("BatteryDynamic", "Time1");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_dynamic_discharge_struct.time1 = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("BatteryDynamic", "Time2");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_dynamic_discharge_struct.time2 = float.Parse(s_temp);

                            fg_bat_dynamic_discharge_struct.enable_log = iniReader_config.Read("BatteryDynamic", "Logging_Enable").Equals("1");
                            s_temp = iniReader_config.Read("BatteryDynamic", "U-DV");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_dynamic_discharge_struct.end_voltage = float.Parse(s_temp);
                            fg_bat_dynamic_discharge_struct.enable_ah_limit = iniReader_config.Read("BatteryDynamic", "Ah_Limit_Enable").Equals("1");
                            s_temp = iniReader_config.Read("BatteryDynamic", "Discharge_Capacity");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            fg_bat_dynamic_discharge_struct.capacity = float.Parse(s_temp);
                            fg_bat_dynamic_discharge_struct.enable_time_limit = iniReader_config.Read("BatteryDynamic", "Time_Limit_Enable").Equals("1");
                            s_temp = iniReader_config.Read("BatteryDynamic", "Time_Limit_Hour");
                            fg_bat_dynamic_discharge_struct.hour = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("BatteryDynamic", "Time_Limit_Min");
                            fg_bat_dynamic_discharge_struct.minute = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("BatteryDynamic", "Time_Limit_Sec");
                            fg_bat_dynamic_discharge_struct.second = int.Parse(s_temp);

                            // The dynamic struct is checked as a whole, then each of its two times
                            // with its one-based number; every discharge check precedes the first
                            // battery write.
                            bResult = GlobalVar.fg_battery_dynamic_discharge_check_input(fg_bat_dynamic_discharge_struct, this.device_index);
                            if (bResult == false) return false;
                            bResult = GlobalVar.fg_battery_dynamic_discharge_check_time(fg_bat_dynamic_discharge_struct.time1, 1, this.device_index, this.fg_bat_dynamic_discharge_struct);
                            if (bResult == false) return false;
                            bResult = GlobalVar.fg_battery_dynamic_discharge_check_time(fg_bat_dynamic_discharge_struct.time2, 2, this.device_index, this.fg_bat_dynamic_discharge_struct);
                            if (bResult == false) return false;


                            // Logging defaults and the static total time are set up after all
                            // discharge checks and before the static writes.
                            fg_battery_test_logging_options_load_default();
                            fg_battery_static_calculate_total_discharge_time();

                            // Ten static discharge parameters are sent from
                            // fg_bat_static_discharge_struct.
                            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticParaType.CURRENT, this.fg_bat_static_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticParaType.ENABLE_CR, this.fg_bat_static_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticParaType.RESITANCE, this.fg_bat_static_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticParaType.END_VOLTAGE, this.fg_bat_static_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticParaType.ENABLE_DIS_CAPACITY, this.fg_bat_static_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticParaType.DIS_CAPACITY, this.fg_bat_static_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticParaType.ENABLE_DIS_TIME, this.fg_bat_static_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticParaType.TEST_HOUR, this.fg_bat_static_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticParaType.TEST_MIN, this.fg_bat_static_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_static_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticParaType.POWER_LIMIT, this.fg_bat_static_discharge_struct);

                            // The dynamic total time is computed between the static and dynamic
                            // writes.
                            fg_battery_dynamic_calculate_total_discharge_time();

                            GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicParaType.CURRENT1, this.fg_bat_dynamic_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicParaType.CURRENT2, this.fg_bat_dynamic_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicParaType.TIME1, this.fg_bat_dynamic_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicParaType.TIME2, this.fg_bat_dynamic_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicParaType.END_VOLTAGE, this.fg_bat_dynamic_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicParaType.ENABLE_DIS_CAPACITY, this.fg_bat_dynamic_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicParaType.DIS_CAPACITY, this.fg_bat_dynamic_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicParaType.ENABLE_DIS_TIME, this.fg_bat_dynamic_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicParaType.TEST_HOUR, this.fg_bat_dynamic_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicParaType.TEST_MIN, this.fg_bat_dynamic_discharge_struct);
                            GlobalVar.mDeviceInfo.fg_battery_dynamic_discharge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicParaType.POWER_LIMIT, this.fg_bat_dynamic_discharge_struct);

                            // Charge settings are read only when fg_support_bat_supply is set;
                            // otherwise the BatteryStaticCharge and BatteryDynamicTest sections
                            // are not read at all.
                            if (this.fg_support_bat_supply) {

                                s_temp = iniReader_config.Read("BatteryStaticCharge", "Charge_Voltage");
                                s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                fg_bat_static_charge_struct.voltage = float.Parse(s_temp);
                                s_temp = iniReader_config.Read("BatteryStaticCharge", "Charge_Current");
                                s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                fg_bat_static_charge_struct.current = float.Parse(s_temp);
                                s_temp = iniReader_config.Read("BatteryStaticCharge", "Charge_End_Current");
                                s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                fg_bat_static_charge_struct.end_current = float.Parse(s_temp);

                                // Logging, Ah and time limit flags are true only for the exact
                                // text 1.
                                fg_bat_static_charge_struct.enable_log = iniReader_config.Read("BatteryStaticCharge", "Logging_Enable").Equals("1");

                                fg_bat_static_charge_struct.enable_ah_limit = iniReader_config.Read("BatteryStaticCharge", "Ah_Limit_Enable").Equals("1");
                                s_temp = iniReader_config.Read("BatteryStaticCharge", "Charge_Capacity");
                                s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                fg_bat_static_charge_struct.capacity = float.Parse(s_temp);

                                fg_bat_static_charge_struct.enable_time_limit = iniReader_config.Read("BatteryStaticCharge", "Time_Limit_Enable").Equals("1");
                                s_temp = iniReader_config.Read("BatteryStaticCharge", "Time_Limit_Hour");
                                fg_bat_static_charge_struct.hour = int.Parse(s_temp);
                                s_temp = iniReader_config.Read("BatteryStaticCharge", "Time_Limit_Min");
                                fg_bat_static_charge_struct.minute = int.Parse(s_temp);
                                s_temp = iniReader_config.Read("BatteryStaticCharge", "Time_Limit_Sec");
                                fg_bat_static_charge_struct.second = int.Parse(s_temp);





                                s_temp = iniReader_config.Read("BatteryDynamicTest", "Charge_End_Current");
                                s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                fg_bat_dynamic_test_struct.charge_end_current = float.Parse(s_temp);
                                s_temp = iniReader_config.Read("BatteryDynamicTest", "Charge_Voltage");
                                s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                fg_bat_dynamic_test_struct.charge_voltage = float.Parse(s_temp);
                                s_temp = iniReader_config.Read("BatteryDynamicTest", "Charge_Current");
                                s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                fg_bat_dynamic_test_struct.charge_current = float.Parse(s_temp);
                                s_temp = iniReader_config.Read("BatteryDynamicTest", "Charge_Time1");
                                // Charge and discharge times, cycles and rest times are integers
                                // parsed without the separator swap.
                                fg_bat_dynamic_test_struct.charge_time = int.Parse(s_temp);

                                s_temp = iniReader_config.Read("BatteryDynamicTest", "Discharge_End_Voltage");
                                s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                fg_bat_dynamic_test_struct.discharge_end_voltage = float.Parse(s_temp);
                                s_temp = iniReader_config.Read("BatteryDynamicTest", "Discharge_Current");
                                s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                fg_bat_dynamic_test_struct.discharge_current = float.Parse(s_temp);
                                s_temp = iniReader_config.Read("BatteryDynamicTest", "Discharge_Time2");
                                fg_bat_dynamic_test_struct.discharge_time = int.Parse(s_temp);
                                s_temp = iniReader_config.Read("BatteryDynamicTest", "Test_Cycles");
                                fg_bat_dynamic_test_struct.cycles = int.Parse(s_temp);

                                s_temp = iniReader_config.Read("BatteryDynamicTest", "Rest_Time1");
                                fg_bat_dynamic_test_struct.rest_time1 = int.Parse(s_temp);
                                s_temp = iniReader_config.Read("BatteryDynamicTest", "Rest_Time2");
                                fg_bat_dynamic_test_struct.rest_time2 = int.Parse(s_temp);

                                fg_bat_dynamic_test_struct.start_with_charge = iniReader_config.Read("BatteryDynamicTest", "Start_With_Charge").Equals("1");
                                fg_bat_dynamic_test_struct.enable_log = iniReader_config.Read("BatteryDynamicTest", "Logging_Enable").Equals("1");
                                fg_bat_dynamic_test_struct.enable_ah_limit = iniReader_config.Read("BatteryDynamicTest", "Ah_Limit_Enable").Equals("1");
                                s_temp = iniReader_config.Read("BatteryDynamicTest", "Capacity");
                                s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                fg_bat_dynamic_test_struct.capacity = float.Parse(s_temp);

                                fg_bat_dynamic_test_struct.enable_time_limit = iniReader_config.Read("BatteryDynamicTest", "Time_Limit_Enable").Equals("1");
                                s_temp = iniReader_config.Read("BatteryDynamicTest", "Time_Limit_Hour");
                                fg_bat_dynamic_test_struct.hour = int.Parse(s_temp);
                                s_temp = iniReader_config.Read("BatteryDynamicTest", "Time_Limit_Min");
                                fg_bat_dynamic_test_struct.minute = int.Parse(s_temp);
                                s_temp = iniReader_config.Read("BatteryDynamicTest", "Time_Limit_Sec");
                                fg_bat_dynamic_test_struct.second = int.Parse(s_temp);

                                fg_bat_dynamic_test_struct.charge_enable_cp = iniReader_config.Read("BatteryDynamicTest", "CHARGE_CP_Enable").Equals("1");
                                fg_bat_dynamic_test_struct.discharge_enable_cp = iniReader_config.Read("BatteryDynamicTest", "DISCHARGE_CP_Enable").Equals("1");
                                s_temp = iniReader_config.Read("BatteryDynamicTest", "CHARGE_Power");
                                s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                fg_bat_dynamic_test_struct.charge_power = float.Parse(s_temp);
                                s_temp = iniReader_config.Read("BatteryDynamicTest", "DISCHARGE_Power");
                                s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                                fg_bat_dynamic_test_struct.discharge_power = float.Parse(s_temp);


                                // Both charge-side checks run after all charge values are read and
                                // before any charge write; discharge writes are already sent by
                                // now.
                                bResult = GlobalVar.fg_battery_static_charge_check_input(fg_bat_static_charge_struct, this.device_index);
                                if (bResult == false) return false;
                                bResult = GlobalVar.fg_battery_dynamic_test_check_input(fg_bat_dynamic_test_struct, this.device_index);
                                if (bResult == false) return false;



                                // The static charge total time is computed before the static
                                // charge writes.
                                fg_battery_static_calculate_total_charge_time();

                                GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticChargeUserInputType.CHARGE_VOLTAGE, this.fg_bat_static_charge_struct);
                                GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CURRENT, this.fg_bat_static_charge_struct);
                                GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticChargeUserInputType.CHARGE_END_CURRENT, this.fg_bat_static_charge_struct);
                                GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticChargeUserInputType.ENABLE_AH_LIMIT, this.fg_bat_static_charge_struct);
                                GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CAPACITY, this.fg_bat_static_charge_struct);
                                GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticChargeUserInputType.ENABLE_TIME_LIMIT, this.fg_bat_static_charge_struct);
                                GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticChargeUserInputType.CHARGE_TIME_TOTAL, this.fg_bat_static_charge_struct);
                                GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(this.device_index, (int)GlobalVar.BatteryStaticChargeUserInputType.CHARGE_TIME_TOTAL, this.fg_bat_static_charge_struct);



                                // Fourteen dynamic test writes follow before the total time is
                                // computed.
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.CHARGE_END_CURRENT, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.CHARGE_VOLTAGE, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.CHARGE_CURRENT, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.CHARGE_TIME, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.DISCHARGE_END_VOLTAGE, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.DISCHARGE_CURRENT, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.DISCHARGE_TIME, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.CYCLES, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.REST_TIME1, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.REST_TIME2, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.CHARGE_START_WITH_CHARGE, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.ENABLE_CAPACITY, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.CAPACITY, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.ENABLE_TIME_LIMIT, this.fg_bat_dynamic_test_struct);

                                // The total is computed after those writes and before
                                // ENABLE_TOTAL_TIME and the constant-power and logging values are
                                // sent.
                                fg_battery_dynamic_test_calculate_total_time();
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.ENABLE_TOTAL_TIME, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.CHARGE_ENABLE_CP, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.CHARGE_POWER, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.DISCHARGE_ENABLE_CP, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.DISCHARGE_POWER, this.fg_bat_dynamic_test_struct);
                                GlobalVar.mDeviceInfo.fg_battery_dynamic_test_set_one_parameter(this.device_index, (int)GlobalVar.BatteryDynamicTestParaType.ENABLE_LOG, this.fg_bat_dynamic_test_struct);
                            }//if support

                        }

                    } catch {
                        // A malformed battery value at any point lands here; discharge writes
                        // already sent stay on the device.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() Battery exception!");
                        error_occur = true;
                    }
                }


                if (fg_show_tabpage_sequence) {
                    try {
                        // Cycles act as the presence marker for the Sequence section.
                        s_temp = iniReader_config.Read("Sequence", "Sequence_Cycles");
                        if ("" != s_temp) {
                            this.arraySequenceSeqSetupStruct[0].cycles = int.Parse(s_temp);

                            s_temp = iniReader_config.Read("Sequence", "Sequence_Start_Seq");
                            this.arraySequenceSeqSetupStruct[0].start_sequence_num = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("Sequence", "Sequence_End_Seq");
                            this.arraySequenceSeqSetupStruct[0].end_sequence_num = int.Parse(s_temp);

                            // The file path is stored in a form field; only the last of the four
                            // writes below is for the file name.
                            s_temp = iniReader_config.Read("Sequence", "Sequence_File_Path");
                            fg_sequence_file_name = s_temp;

                            // Cycles and the start and end pair are validated; the file path is
                            // not.
                            bResult = GlobalVar.fg_check_sequence_cycle_number(arraySequenceSeqSetupStruct[0].cycles);
                            if (bResult == false) return false;

                            bResult = GlobalVar.fg_check_start_end_sequence_number(arraySequenceSeqSetupStruct[0].start_sequence_num, arraySequenceSeqSetupStruct[0].end_sequence_num);
                            if (bResult == false) return false;

                            // Writes go out as cycles, end number, start number and file name, all
                            // from arraySequenceSeqSetupStruct.
                            GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SequenceSeqParaType.CYCLES, this.arraySequenceSeqSetupStruct);
                            GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SequenceSeqParaType.NUMBER_END, this.arraySequenceSeqSetupStruct);
                            GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SequenceSeqParaType.NUMBER_START, this.arraySequenceSeqSetupStruct);
                            GlobalVar.mDeviceInfo.fg_sequence_set_one_sequence_parameter(this.device_index, (int)GlobalVar.SequenceSeqParaType.FILE_NAME, this.arraySequenceSeqSetupStruct);

                        }

                    } catch {
                        // A malformed sequence value lands here with earlier fields already
                        // updated.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() Sequence exception!");
                        error_occur = true;
                    }
                }


                if (fg_show_tabpage_mppt) {
                    try {
                        // The first tracker's open-circuit voltage is the presence marker for all
                        // four MPPT groups.
                        s_temp = iniReader_config.Read("MPPT", "Mppt1_Uoc");
                        if ("" != s_temp) {
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.fg_mppt1_struct.uoc = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("MPPT", "Mppt1_Isc");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.fg_mppt1_struct.isc = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("MPPT", "Mppt1_Interval");
                            // Intervals are integers parsed without the separator swap.
                            this.fg_mppt1_struct.interval = int.Parse(s_temp);

                            s_temp = iniReader_config.Read("MPPT", "Mppt2_Uoc");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.fg_mppt2_struct.uoc = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("MPPT", "Mppt2_Isc");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.fg_mppt2_struct.isc = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("MPPT", "Mppt2_Interval");
                            this.fg_mppt2_struct.interval = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("MPPT", "Mppt2_Delta_P");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.fg_mppt2_struct.delta_p = float.Parse(s_temp);

                            s_temp = iniReader_config.Read("MPPT", "Mppt3_Uoc");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.fg_mppt3_struct.uoc = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("MPPT", "Mppt3_Umpp");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.fg_mppt3_struct.umpp = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("MPPT", "Mppt3_Pmpp");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.fg_mppt3_struct.pmpp = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("MPPT", "Mppt3_Isc");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.fg_mppt3_struct.isc = float.Parse(s_temp);
                            s_temp = iniReader_config.Read("MPPT", "Mppt3_Interval");
                            this.fg_mppt3_struct.interval = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("MPPT", "Mppt3_Delta_P");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            this.fg_mppt3_struct.delta_p = float.Parse(s_temp);

                            // The fourth group holds only integers and two file paths, none of
                            // which get the separator swap.
                            s_temp = iniReader_config.Read("MPPT", "Mppt4_Interval");
                            this.fg_mppt4_struct.interval = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("MPPT", "Mppt4_Start");
                            this.fg_mppt4_struct.start = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("MPPT", "Mppt4_End");
                            this.fg_mppt4_struct.end = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("MPPT", "Mppt4_Repetition");
                            this.fg_mppt4_struct.repeat = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("MPPT", "Mppt4_Result_File_Path");
                            fg_mppt4_user_curve_result_file_name = s_temp;
                            s_temp = iniReader_config.Read("MPPT", "Mppt4_Voltage_Value_File_Path");
                            fg_mppt4_user_curve_voltage_value_file_name = s_temp;

                            // Only the fourth group's start and end pair is validated, with the
                            // same check the Sequence section uses; the other groups' values are
                            // sent unchecked.
                            bResult = GlobalVar.fg_check_start_end_sequence_number(fg_mppt4_struct.start, fg_mppt4_struct.end);
                            if (bResult == false) return false;

                            // Fifteen writes follow, grouped by tracker in order 1 to 4.
                            GlobalVar.mDeviceInfo.fg_mppt1_set_one_parameter(this.device_index, (int)GlobalVar.Mppt1ParaType.UOC, this.fg_mppt1_struct);
                            GlobalVar.mDeviceInfo.fg_mppt1_set_one_parameter(this.device_index, (int)GlobalVar.Mppt1ParaType.ISC, this.fg_mppt1_struct);
                            GlobalVar.mDeviceInfo.fg_mppt1_set_one_parameter(this.device_index, (int)GlobalVar.Mppt1ParaType.INTERVAL, this.fg_mppt1_struct);
                            GlobalVar.mDeviceInfo.fg_mppt2_set_one_parameter(this.device_index, (int)GlobalVar.Mppt2ParaType.UOC, this.fg_mppt2_struct);
                            GlobalVar.mDeviceInfo.fg_mppt2_set_one_parameter(this.device_index, (int)GlobalVar.Mppt2ParaType.ISC, this.fg_mppt2_struct);
                            GlobalVar.mDeviceInfo.fg_mppt2_set_one_parameter(this.device_index, (int)GlobalVar.Mppt2ParaType.INTERVAL, this.fg_mppt2_struct);
                            GlobalVar.mDeviceInfo.fg_mppt2_set_one_parameter(this.device_index, (int)GlobalVar.Mppt2ParaType.DELTA_P, this.fg_mppt2_struct);
                            GlobalVar.mDeviceInfo.fg_mppt3_set_one_parameter(this.device_index, (int)GlobalVar.Mppt3ParaType.UOC, this.fg_mppt3_struct);
                            GlobalVar.mDeviceInfo.fg_mppt3_set_one_parameter(this.device_index, (int)GlobalVar.Mppt3ParaType.UMPP, this.fg_mppt3_struct);
                            GlobalVar.mDeviceInfo.fg_mppt3_set_one_parameter(this.device_index, (int)GlobalVar.Mppt3ParaType.PMPP, this.fg_mppt3_struct);
                            GlobalVar.mDeviceInfo.fg_mppt3_set_one_parameter(this.device_index, (int)GlobalVar.Mppt3ParaType.ISC, this.fg_mppt3_struct);
                            GlobalVar.mDeviceInfo.fg_mppt3_set_one_parameter(this.device_index, (int)GlobalVar.Mppt3ParaType.INTERVAL, this.fg_mppt3_struct);
                            GlobalVar.mDeviceInfo.fg_mppt3_set_one_parameter(this.device_index, (int)GlobalVar.Mppt3ParaType.DELTA_P, this.fg_mppt3_struct);
                            GlobalVar.mDeviceInfo.fg_mppt4_set_one_parameter(this.device_index, (int)GlobalVar.Mppt4ParaType.INTERVAL, this.fg_mppt4_struct);
                            GlobalVar.mDeviceInfo.fg_mppt4_set_one_parameter(this.device_index, (int)GlobalVar.Mppt4ParaType.START, this.fg_mppt4_struct);
                            GlobalVar.mDeviceInfo.fg_mppt4_set_one_parameter(this.device_index, (int)GlobalVar.Mppt4ParaType.END, this.fg_mppt4_struct);
                            GlobalVar.mDeviceInfo.fg_mppt4_set_one_parameter(this.device_index, (int)GlobalVar.Mppt4ParaType.REPEAT, this.fg_mppt4_struct);

                        }
                    } catch {
                        // A malformed MPPT value lands here with earlier fields already updated.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() MPPT exception!");
                        error_occur = true;
                    }

                }


                if (fg_show_tabpage_automotive) {
                    try {
                        // Cycles act as the presence marker for the Automotive section; every
                        // value goes into element 0 of the U array.
                        s_temp = iniReader_config.Read("Automotive", "Automotive_CYCLES");
                        if ("" != s_temp) {
                            arrayAutoSetupStruct_U[0].cycles = int.Parse(s_temp);

                            s_temp = iniReader_config.Read("Automotive", "Automotive_Sequence_Number");
                            arrayAutoSetupStruct_U[0].sequence_number = int.Parse(s_temp);


                            s_temp = iniReader_config.Read("Automotive", "Automotive_Start_Seq");
                            s_temp = s_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                            // The swap is applied although the value goes to int.Parse; fractional
                            // text still throws.
                            arrayAutoSetupStruct_U[0].start_sequence_num = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("Automotive", "Automotive_End_Seq");
                            arrayAutoSetupStruct_U[0].end_sequence_num = int.Parse(s_temp);


                            s_temp = iniReader_config.Read("Automotive", "Automotive_File_Path");
                            // The file path is stored in a form field; none of the writes below
                            // takes it.
                            fg_auto_file_name = s_temp;


                            s_temp = iniReader_config.Read("Automotive", "Automotive_Mode");
                            // Mode, test and voltage range are integers parsed without the
                            // separator swap.
                            arrayAutoSetupStruct_U[0].auto_mode = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("Automotive", "Automotive_Test");
                            arrayAutoSetupStruct_U[0].auto_test = int.Parse(s_temp);
                            s_temp = iniReader_config.Read("Automotive", "Automotive_V_Range");
                            arrayAutoSetupStruct_U[0].auto_v_range = int.Parse(s_temp);


                            // Only the cycle count is validated before the seven automotive
                            // writes.
                            bResult = GlobalVar.fg_check_sequence_cycle_number(arrayAutoSetupStruct_U[0].cycles);
                            if (bResult == false) return false;

                            GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(this.device_index, (int)GlobalVar.AutoParaType.CYCLES, this.arrayAutoSetupStruct_U);
                            GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(this.device_index, (int)GlobalVar.AutoParaType.CLIENT_FILE_SEQUENCE_NUMBER, this.arrayAutoSetupStruct_U);
                            GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(this.device_index, (int)GlobalVar.AutoParaType.CLIENT_FILE_START_OFFSET, this.arrayAutoSetupStruct_U);
                            GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(this.device_index, (int)GlobalVar.AutoParaType.CLIENT_FILE_END_OFFSET, this.arrayAutoSetupStruct_U);
                            GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(this.device_index, (int)GlobalVar.AutoParaType.CLIENT_FILE_CLIENT_MODE, this.arrayAutoSetupStruct_U);
                            GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(this.device_index, (int)GlobalVar.AutoParaType.CLIENT_FILE_CLIENT_TEST, this.arrayAutoSetupStruct_U);
                            GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(this.device_index, (int)GlobalVar.AutoParaType.CLIENT_FILE_CLIENT_V_RANGE, this.arrayAutoSetupStruct_U);
                        }

                    } catch {
                        // A malformed automotive value lands here with earlier fields already
                        // updated.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_read_setting_from_config_file() Automotive exception!");
                        error_occur = true;
                    }
                }

                // Section parse errors produce one message here but still return true, so the
                // return value alone does not reveal them.
                if (error_occur) MessageBox.Show(GlobalVar.language_general_config_file_wrong_format);
                return true;

            } catch {
                // Reached for failures outside the per-section handlers, such as an exception from
                // creating the reader or from the GENERAL_INFO lookup; unlike a section error this
                // returns false.
                System.Diagnostics.Debug.WriteLine("### FG #### fg_read_setting_from_config_file() exception!");
                MessageBox.Show(GlobalVar.language_general_config_file_wrong_format);
                return false;
            }


        }
    }
}
