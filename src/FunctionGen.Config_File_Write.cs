/*
 * Saves the function generator form's current settings to the text file at
 * GlobalVar.fg_config_path, replacing any earlier content, as section headers in brackets followed
 * by Key=Value lines and a blank line. A [GENERAL_INFO] section with the selected feature and the
 * device presets is always written first. Every other section is written only when its
 * fg_show_tabpage_* flag is true, and the sections always come in the same order. Values come from
 * the form's per-feature setup structs and arrays and from GlobalVar.mDeviceInfo. Booleans are
 * stored as 1 or 0, and most numeric lines go through a decimal-point substitution before they are
 * written. Any exception ends the save after a debug message, and the caller is not told.
 */
namespace Easy_Power
{
    #region "Using"

    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;

    #endregion

    public partial class FunctionGen : Form
    {
        #region "Configuration"

        /// <summary>
        /// Builds each line as a string, runs the chosen numeric lines through the decimal-point
        /// substitution, then writes them. The file order is the order of the WriteLine calls in
        /// each block, not the numbering of the temp_str variables, and in several sections the two
        /// differ. The method takes no arguments and returns nothing. Success or failure shows only
        /// in the file's contents and in a debug message.
        /// </summary>
        private void fg_write_setting_to_config_file()
        {
            // Scratch holder for the 1 or 0 text of whichever boolean is being saved. Each use
            // assigns it just before building the line that reads it, so a value never carries
            // over from one flag or section to the next.
            string temp_str = "";
            // k and j are used only by the Arbitrary section. k is the one-based sequence number
            // written to the file, and j is the matching zero-based index into the setup array.
            int k = 0;
            int j = 0;

            // The whole save runs inside this try. A failure anywhere, whether opening the path,
            // indexing a setup array or writing a line, is absorbed by the catch at the end and
            // never reaches the caller.
            try
            {
                // A StreamWriter built from a path alone creates the file or truncates an existing
                // one, so the file holds only what this call writes. If something throws partway,
                // leaving the using block still disposes the writer, which flushes and closes it.
                // The file then contains only the sections finished before the failure.
                using (TextWriter TextWriter = new StreamWriter(GlobalVar.fg_config_path))
                {
                    // All TabPage share the same GENERIC settings
                    // Write the following first as configuration file is loaded from top
                    string temp_str_01 = "[GENERAL_INFO]";
                    // The feature type is cast to its integer value, so the file stores a number
                    // rather than an enum name. Example: a feature type whose underlying value is
                    // 2 is written as SELECTED_TABPAGE=2.
                    string temp_str_02 = "SELECTED_TABPAGE=" + ((int)fg_feature_type).ToString();

                    // Source-side presets for voltage, current, power and resistance are read for
                    // this form's device_index. They are read whatever the sink-support flag says.
                    float temp_float_xx = GlobalVar.mDeviceInfo.getPresetVoltage(this.device_index);
                    float temp_float_ps = GlobalVar.mDeviceInfo.getPresetCurrent(this.device_index);
                    // The three sink-side presets start at 0 and keep that value unless the device
                    // supports negative (sink) operation. A device without that support still gets
                    // PRESET_A_EL, PRESET_W_EL and PRESET_R_EL lines, each written as 0.
                    float temp_float_el = 0;
                    float temp_float_pp = GlobalVar.mDeviceInfo.getPresetPower(this.device_index);
                    float temp_float_pe = 0;
                    float temp_float_rp = GlobalVar.mDeviceInfo.getPresetResistance(this.device_index);
                    float temp_float_re = 0;

                    // The sink getters are called only in this branch. The _EL keys are written in
                    // both cases, so the set of keys in this section never changes.
                    if (this.fg_psb_negative_support)
                    {
                        temp_float_el = GlobalVar.mDeviceInfo.getPresetCurrent_sink(this.device_index);
                        temp_float_pe = GlobalVar.mDeviceInfo.getPresetPower_sink(this.device_index);
                        temp_float_re = GlobalVar.mDeviceInfo.getPresetResistance_sink(this.device_index);
                    }

                    // Unlike the numeric lines in the tab sections below, these preset lines are
                    // written exactly as float.ToString() formats them under the current culture.
                    // They are not passed through the decimal-point substitution.
                    string temp_str_03 = "PRESET_V=" + temp_float_xx.ToString();
                    string temp_str_04 = "PRESET_A_PS=" + temp_float_ps.ToString();
                    string temp_str_05 = "PRESET_A_EL=" + temp_float_el.ToString();
                    string temp_str_06 = "PRESET_W_PS=" + temp_float_pp.ToString();
                    string temp_str_07 = "PRESET_W_EL=" + temp_float_pe.ToString();
                    string temp_str_08 = "PRESET_R_PS=" + temp_float_rp.ToString();
                    string temp_str_09 = "PRESET_R_EL=" + temp_float_re.ToString();

                    // The header, the tab selection and the seven presets go out in this order,
                    // and a blank line closes the section. Every section below follows the same
                    // pattern of header, keys, then one blank line.
                    TextWriter.WriteLine(temp_str_01);
                    TextWriter.WriteLine(temp_str_02);
                    TextWriter.WriteLine(temp_str_03);
                    TextWriter.WriteLine(temp_str_04);
                    TextWriter.WriteLine(temp_str_05);
                    TextWriter.WriteLine(temp_str_06);
                    TextWriter.WriteLine(temp_str_07);
                    TextWriter.WriteLine(temp_str_08);
                    TextWriter.WriteLine(temp_str_09);
                    TextWriter.WriteLine("");

                    // SINE
                    if (this.fg_show_tabpage_sine == true)
                    {
                        // Written only when the sine tab is shown. The mode flag comes from the
                        // _temp struct, while frequency, amplitude and offset come from the
                        // separate voltage (_U) and current (_I) structs. Both channels' values
                        // are therefore saved whichever mode is selected.
                        string temp_str_10 = "[Sine]";

                        // A true flag is stored as 1 and false as 0. Every boolean in this method
                        // uses the same pattern.
                        if (this.SinSeqSetupStruct_temp.mode_u == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_11 = "Sine_Mode_U=" + temp_str;
                        // For each channel only the start frequency, start amplitude and start
                        // offset are saved.
                        string temp_str_12 = "Sine_U_Frequency=" + SinSeqSetupStruct_U.startFrequency.ToString();
                        string temp_str_13 = "Sine_U_Amplitude=" + SinSeqSetupStruct_U.startAmplitude.ToString();
                        string temp_str_14 = "Sine_U_Offset=" + SinSeqSetupStruct_U.startOffset.ToString();
                        string temp_str_15 = "Sine_I_Frequency=" + SinSeqSetupStruct_I.startFrequency.ToString();
                        string temp_str_16 = "Sine_I_Amplitude=" + SinSeqSetupStruct_I.startAmplitude.ToString();
                        string temp_str_17 = "Sine_I_Offset=" + SinSeqSetupStruct_I.startOffset.ToString();

                        // Change decimal point 
                        temp_str_12 = temp_str_12.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // float.ToString() with no arguments uses the current culture's number
                        // format. Each numeric line is passed through Replace, which turns every
                        // occurrence of GlobalVar.config_wrong_decimal_point anywhere in the line,
                        // key text included, into GlobalVar.config_right_decimal_point. The header
                        // and the Sine_Mode_U line are left as built.
                        temp_str_13 = temp_str_13.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_14 = temp_str_14.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_15 = temp_str_15.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_16 = temp_str_16.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_17 = temp_str_17.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // The file gets the header, the mode, the three voltage values, the three
                        // current values, then a blank line.
                        TextWriter.WriteLine(temp_str_10);
                        TextWriter.WriteLine(temp_str_11);
                        TextWriter.WriteLine(temp_str_12);
                        TextWriter.WriteLine(temp_str_13);
                        TextWriter.WriteLine(temp_str_14);
                        TextWriter.WriteLine(temp_str_15);
                        TextWriter.WriteLine(temp_str_16);
                        TextWriter.WriteLine(temp_str_17);
                        TextWriter.WriteLine("");
                    }

                    // TRIANGLE
                    if (this.fg_show_tabpage_triangle == true)
                    {
                        // Triangle settings are saved as values derived from the first two
                        // segments, not as raw segment data. The offset is segment 0's startOffset
                        // and the amplitude is segment 0's endOffset minus that offset. The two
                        // times are the durations of segment 0 and segment 1.
                        string temp_str_20 = "[Triangle]";

                        // The mode flag is read only from element 0 of the _temp array.
                        if (this.arrayTriangleSeqSetupStruct_temp[0].mode_u == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_21 = "Triangle_Mode_U=" + temp_str;

                        float temp_float_aa = this.arrayTriangleSeqSetupStruct_U[0].startOffset;
                        // Example: segment 0 with startOffset 2 and endOffset 10 gives
                        // Triangle_U_Amplitude=8 and Triangle_U_Offset=2. A segment whose
                        // endOffset is below its startOffset gives a negative amplitude.
                        float temp_float_bb = this.arrayTriangleSeqSetupStruct_U[0].endOffset - temp_float_aa;
                        float temp_float_cc = this.arrayTriangleSeqSetupStruct_U[0].time;
                        // Index 1 is read here, so both the _U and the _I triangle arrays need at
                        // least two elements whenever this section is written.
                        float temp_float_dd = this.arrayTriangleSeqSetupStruct_U[1].time;

                        // Amplitude is written before offset, the reverse of the order in which
                        // the two are computed above.
                        string temp_str_22 = "Triangle_U_Amplitude=" + temp_float_bb.ToString();
                        string temp_str_23 = "Triangle_U_Offset=" + temp_float_aa.ToString();
                        string temp_str_24 = "Triangle_U_Time1=" + temp_float_cc.ToString();
                        string temp_str_25 = "Triangle_U_Time2=" + temp_float_dd.ToString();

                        // The same four locals are reused for the current channel. This works
                        // because the voltage strings were already built from their earlier
                        // values.
                        temp_float_aa = this.arrayTriangleSeqSetupStruct_I[0].startOffset;
                        temp_float_bb = this.arrayTriangleSeqSetupStruct_I[0].endOffset - temp_float_aa;
                        temp_float_cc = this.arrayTriangleSeqSetupStruct_I[0].time;
                        temp_float_dd = this.arrayTriangleSeqSetupStruct_I[1].time;

                        string temp_str_26 = "Triangle_I_Amplitude=" + temp_float_bb.ToString();
                        string temp_str_27 = "Triangle_I_Offset=" + temp_float_aa.ToString();
                        string temp_str_28 = "Triangle_I_Time1=" + temp_float_cc.ToString();
                        string temp_str_29 = "Triangle_I_Time2=" + temp_float_dd.ToString();

                        // Change decimal point 
                        temp_str_22 = temp_str_22.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // All eight numeric lines get the decimal-point substitution. Only the
                        // header and the mode line are left as built.
                        temp_str_23 = temp_str_23.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_24 = temp_str_24.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_25 = temp_str_25.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_26 = temp_str_26.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_27 = temp_str_27.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_28 = temp_str_28.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_29 = temp_str_29.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // The file gets the header, the mode, four voltage lines, four current
                        // lines, then a blank line.
                        TextWriter.WriteLine(temp_str_20);
                        TextWriter.WriteLine(temp_str_21);
                        TextWriter.WriteLine(temp_str_22);
                        TextWriter.WriteLine(temp_str_23);
                        TextWriter.WriteLine(temp_str_24);
                        TextWriter.WriteLine(temp_str_25);
                        TextWriter.WriteLine(temp_str_26);
                        TextWriter.WriteLine(temp_str_27);
                        TextWriter.WriteLine(temp_str_28);
                        TextWriter.WriteLine(temp_str_29);
                        TextWriter.WriteLine("");
                    }

                    // RECTANGLE
                    if (this.fg_show_tabpage_rectangle == true)
                    {
                        // Rectangle pairs its segments differently from Triangle. The offset comes
                        // from segment 1's startOffset, and the amplitude is segment 0's endOffset
                        // minus that offset.
                        string temp_str_30 = "[Rectangle]";

                        if (this.arrayRectangleSeqSetupStruct_temp[0].mode_u == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_31 = "Rectangle_Mode_U=" + temp_str;

                        // Example: segment 1 startOffset 1 and segment 0 endOffset 5 give
                        // Rectangle_U_Offset=1 and Rectangle_U_Amplitude=4. Segment 0's
                        // startOffset and segment 1's endOffset are not read here at all.
                        float temp_float_aa = this.arrayRectangleSeqSetupStruct_U[1].startOffset;
                        float temp_float_bb = this.arrayRectangleSeqSetupStruct_U[0].endOffset - temp_float_aa;
                        // Time1 and Time2 are the durations of segment 0 and segment 1, the same
                        // indices that Triangle uses.
                        float temp_float_cc = this.arrayRectangleSeqSetupStruct_U[0].time;
                        float temp_float_dd = this.arrayRectangleSeqSetupStruct_U[1].time;

                        string temp_str_32 = "Rectangle_U_Amplitude=" + temp_float_bb.ToString();
                        string temp_str_33 = "Rectangle_U_Offset=" + temp_float_aa.ToString();
                        string temp_str_34 = "Rectangle_U_Time1=" + temp_float_cc.ToString();
                        string temp_str_35 = "Rectangle_U_Time2=" + temp_float_dd.ToString();

                        // The current channel repeats the same index pattern on the _I array, so
                        // that array also needs at least two elements.
                        temp_float_aa = this.arrayRectangleSeqSetupStruct_I[1].startOffset;
                        temp_float_bb = this.arrayRectangleSeqSetupStruct_I[0].endOffset - temp_float_aa;
                        temp_float_cc = this.arrayRectangleSeqSetupStruct_I[0].time;
                        temp_float_dd = this.arrayRectangleSeqSetupStruct_I[1].time;

                        string temp_str_36 = "Rectangle_I_Amplitude=" + temp_float_bb.ToString();
                        string temp_str_37 = "Rectangle_I_Offset=" + temp_float_aa.ToString();
                        string temp_str_38 = "Rectangle_I_Time1=" + temp_float_cc.ToString();
                        string temp_str_39 = "Rectangle_I_Time2=" + temp_float_dd.ToString();

                        // Change decimal point 
                        temp_str_32 = temp_str_32.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // As in the other waveform sections, every numeric line is substituted
                        // before writing, and the header and mode lines are not.
                        temp_str_33 = temp_str_33.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_34 = temp_str_34.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_35 = temp_str_35.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_36 = temp_str_36.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_37 = temp_str_37.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_38 = temp_str_38.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_39 = temp_str_39.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // Same write order as Triangle: header, mode, four voltage lines, four
                        // current lines, blank line.
                        TextWriter.WriteLine(temp_str_30);
                        TextWriter.WriteLine(temp_str_31);
                        TextWriter.WriteLine(temp_str_32);
                        TextWriter.WriteLine(temp_str_33);
                        TextWriter.WriteLine(temp_str_34);
                        TextWriter.WriteLine(temp_str_35);
                        TextWriter.WriteLine(temp_str_36);
                        TextWriter.WriteLine(temp_str_37);
                        TextWriter.WriteLine(temp_str_38);
                        TextWriter.WriteLine(temp_str_39);
                        TextWriter.WriteLine("");
                    }

                    // TRAPEZOID
                    if (this.fg_show_tabpage_trapezoid == true)
                    {
                        // Trapezoid derives offset and amplitude the same way as Triangle, but it
                        // saves four times, one from each of segments 0 to 3. Each channel's array
                        // therefore needs at least four elements whenever this tab is shown.
                        string temp_str_40 = "[Trapezoid]";

                        if (this.arrayTrapezoidSeqSetupStruct_temp[0].mode_u == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_41 = "Trapezoid_Mode_U=" + temp_str;

                        float temp_float_aa = this.arrayTrapezoidSeqSetupStruct_U[0].startOffset;
                        // Example: segment 0 with startOffset 0 and endOffset 12 gives
                        // Trapezoid_U_Amplitude=12 and Trapezoid_U_Offset=0.
                        float temp_float_bb = this.arrayTrapezoidSeqSetupStruct_U[0].endOffset - temp_float_aa;
                        float temp_float_cc = this.arrayTrapezoidSeqSetupStruct_U[0].time;
                        float temp_float_dd = this.arrayTrapezoidSeqSetupStruct_U[1].time;
                        // Segments 2 and 3 contribute only their time values. Their offsets are
                        // not saved.
                        float temp_float_ee = this.arrayTrapezoidSeqSetupStruct_U[2].time;
                        float temp_float_ff = this.arrayTrapezoidSeqSetupStruct_U[3].time;

                        string temp_str_42 = "Trapezoid_U_Amplitude=" + temp_float_bb.ToString();
                        string temp_str_43 = "Trapezoid_U_Offset=" + temp_float_aa.ToString();
                        string temp_str_44 = "Trapezoid_U_Time1=" + temp_float_cc.ToString();
                        string temp_str_45 = "Trapezoid_U_Time2=" + temp_float_dd.ToString();
                        string temp_str_46 = "Trapezoid_U_Time3=" + temp_float_ee.ToString();
                        string temp_str_47 = "Trapezoid_U_Time4=" + temp_float_ff.ToString();

                        // The current channel reuses the six locals in the same order on the _I
                        // array.
                        temp_float_aa = this.arrayTrapezoidSeqSetupStruct_I[0].startOffset;
                        temp_float_bb = this.arrayTrapezoidSeqSetupStruct_I[0].endOffset - temp_float_aa;
                        temp_float_cc = this.arrayTrapezoidSeqSetupStruct_I[0].time;
                        temp_float_dd = this.arrayTrapezoidSeqSetupStruct_I[1].time;
                        temp_float_ee = this.arrayTrapezoidSeqSetupStruct_I[2].time;
                        temp_float_ff = this.arrayTrapezoidSeqSetupStruct_I[3].time;

                        string temp_str_48 = "Trapezoid_I_Amplitude=" + temp_float_bb.ToString();
                        string temp_str_49 = "Trapezoid_I_Offset=" + temp_float_aa.ToString();
                        string temp_str_50 = "Trapezoid_I_Time1=" + temp_float_cc.ToString();
                        string temp_str_51 = "Trapezoid_I_Time2=" + temp_float_dd.ToString();
                        string temp_str_52 = "Trapezoid_I_Time3=" + temp_float_ee.ToString();
                        string temp_str_53 = "Trapezoid_I_Time4=" + temp_float_ff.ToString();

                        // Change decimal point 
                        temp_str_42 = temp_str_42.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // All twelve numeric lines, six per channel, get the decimal-point
                        // substitution.
                        temp_str_43 = temp_str_43.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_44 = temp_str_44.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_45 = temp_str_45.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_46 = temp_str_46.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_47 = temp_str_47.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_48 = temp_str_48.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_49 = temp_str_49.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_50 = temp_str_50.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_51 = temp_str_51.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_52 = temp_str_52.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_53 = temp_str_53.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // The file gets the header and the mode, then the amplitude, the offset
                        // and Time1 to Time4 for voltage, then the same six keys for current.
                        TextWriter.WriteLine(temp_str_40);
                        TextWriter.WriteLine(temp_str_41);
                        TextWriter.WriteLine(temp_str_42);
                        TextWriter.WriteLine(temp_str_43);
                        TextWriter.WriteLine(temp_str_44);
                        TextWriter.WriteLine(temp_str_45);
                        TextWriter.WriteLine(temp_str_46);
                        TextWriter.WriteLine(temp_str_47);
                        TextWriter.WriteLine(temp_str_48);
                        TextWriter.WriteLine(temp_str_49);
                        TextWriter.WriteLine(temp_str_50);
                        TextWriter.WriteLine(temp_str_51);
                        TextWriter.WriteLine(temp_str_52);
                        TextWriter.WriteLine(temp_str_53);
                        TextWriter.WriteLine("");
                    }

                    // DIN EN 40839
                    if (this.fg_show_tabpage_din_40839 == true)
                    {
                        // The section for the DIN 40839 tab is headed [DIN]. Sequence number,
                        // cycle count and end time come from element 0 of the _temp array. The
                        // segment lines after them store raw start, end and time values for each
                        // segment, with nothing derived.
                        string temp_str_60 = "[DIN]";
                        // Sequence number and cycles are written without the decimal-point
                        // substitution. The end time on the next line is substituted.
                        string temp_str_61 = "DIN_U_Sequence=" + arrayDinSeqSetupStruct_temp[0].sequence_number.ToString();
                        string temp_str_62 = "DIN_U_Cycle=" + arrayDinSeqSetupStruct_temp[0].cycles.ToString();
                        string temp_str_63 = "DIN_U_EndTime=" + arrayDinSeqSetupStruct_temp[0].end_time.ToString();
                        
                        // Segments 0 to 4 are written as DIN_SEQ1 to DIN_SEQ5, so each key's
                        // number is the array index plus one. Only the voltage (_U) array is saved
                        // in this section.
                        float temp_float_aa = this.arrayDinSeqSetupStruct_U[0].startOffset;
                        float temp_float_bb = this.arrayDinSeqSetupStruct_U[0].endOffset;
                        float temp_float_cc = this.arrayDinSeqSetupStruct_U[0].time;

                        string temp_str_64 = "DIN_SEQ1_U_Start=" + temp_float_aa.ToString();
                        string temp_str_65 = "DIN_SEQ1_U_End=" + temp_float_bb.ToString();
                        string temp_str_66 = "DIN_SEQ1_U_Time=" + temp_float_cc.ToString();

                        // Each block of three lines reuses the same three locals for the next
                        // segment. That is only correct because the previous segment's strings are
                        // built first.
                        temp_float_aa = this.arrayDinSeqSetupStruct_U[1].startOffset;
                        temp_float_bb = this.arrayDinSeqSetupStruct_U[1].endOffset;
                        temp_float_cc = this.arrayDinSeqSetupStruct_U[1].time;

                        string temp_str_67 = "DIN_SEQ2_U_Start=" + temp_float_aa.ToString();
                        string temp_str_68 = "DIN_SEQ2_U_End=" + temp_float_bb.ToString();
                        string temp_str_69 = "DIN_SEQ2_U_Time=" + temp_float_cc.ToString();

                        temp_float_aa = this.arrayDinSeqSetupStruct_U[2].startOffset;
                        temp_float_bb = this.arrayDinSeqSetupStruct_U[2].endOffset;
                        temp_float_cc = this.arrayDinSeqSetupStruct_U[2].time;

                        string temp_str_70 = "DIN_SEQ3_U_Start=" + temp_float_aa.ToString();
                        string temp_str_71 = "DIN_SEQ3_U_End=" + temp_float_bb.ToString();
                        string temp_str_72 = "DIN_SEQ3_U_Time=" + temp_float_cc.ToString();

                        temp_float_aa = this.arrayDinSeqSetupStruct_U[3].startOffset;
                        temp_float_bb = this.arrayDinSeqSetupStruct_U[3].endOffset;
                        temp_float_cc = this.arrayDinSeqSetupStruct_U[3].time;

                        string temp_str_73 = "DIN_SEQ4_U_Start=" + temp_float_aa.ToString();
                        string temp_str_74 = "DIN_SEQ4_U_End=" + temp_float_bb.ToString();
                        string temp_str_75 = "DIN_SEQ4_U_Time=" + temp_float_cc.ToString();

                        // Index 4 is read here, so arrayDinSeqSetupStruct_U needs at least five
                        // elements whenever the DIN tab is shown.
                        temp_float_aa = this.arrayDinSeqSetupStruct_U[4].startOffset;
                        temp_float_bb = this.arrayDinSeqSetupStruct_U[4].endOffset;
                        temp_float_cc = this.arrayDinSeqSetupStruct_U[4].time;

                        string temp_str_76 = "DIN_SEQ5_U_Start=" + temp_float_aa.ToString();
                        string temp_str_77 = "DIN_SEQ5_U_End=" + temp_float_bb.ToString();
                        string temp_str_78 = "DIN_SEQ5_U_Time=" + temp_float_cc.ToString();

                        // Change decimal point 
                        temp_str_63 = temp_str_63.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // The substitution covers the end time and all fifteen segment lines. The
                        // sequence number and cycle lines are not included.
                        temp_str_64 = temp_str_64.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_65 = temp_str_65.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_66 = temp_str_66.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_67 = temp_str_67.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_68 = temp_str_68.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_69 = temp_str_69.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_70 = temp_str_70.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_71 = temp_str_71.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_72 = temp_str_72.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_73 = temp_str_73.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_74 = temp_str_74.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_75 = temp_str_75.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_76 = temp_str_76.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_77 = temp_str_77.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_78 = temp_str_78.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // The file gets the header, the sequence, the cycles and the end time,
                        // then start, end and time for SEQ1 to SEQ5, then a blank line.
                        TextWriter.WriteLine(temp_str_60);
                        TextWriter.WriteLine(temp_str_61);
                        TextWriter.WriteLine(temp_str_62);
                        TextWriter.WriteLine(temp_str_63);
                        TextWriter.WriteLine(temp_str_64);
                        TextWriter.WriteLine(temp_str_65);
                        TextWriter.WriteLine(temp_str_66);
                        TextWriter.WriteLine(temp_str_67);
                        TextWriter.WriteLine(temp_str_68);
                        TextWriter.WriteLine(temp_str_69);
                        TextWriter.WriteLine(temp_str_70);
                        TextWriter.WriteLine(temp_str_71);
                        TextWriter.WriteLine(temp_str_72);
                        TextWriter.WriteLine(temp_str_73);
                        TextWriter.WriteLine(temp_str_74);
                        TextWriter.WriteLine(temp_str_75);
                        TextWriter.WriteLine(temp_str_76);
                        TextWriter.WriteLine(temp_str_77);
                        TextWriter.WriteLine(temp_str_78);
                        TextWriter.WriteLine("");
                    }

                    // DIN EN 50530
                    if (this.fg_show_tabpage_din_en_50530 == true)
                    {
                        // The EN 50530 section has the most keys, and its write order departs most
                        // from its build order. The file paths built early are written after the
                        // time-unit flags, and the efficiency lines come last.
                        string temp_str_90 = "[DIN_EN_50530]";
                        // Technology, input and simulation modes are written as their ToString()
                        // text, without the decimal-point substitution.
                        string temp_str_91 = "Technology_Mode=" + fg_en50530_struct.technology.ToString();
                        string temp_str_92 = "Input_Mode=" + fg_en50530_struct.input_mode.ToString();
                        string temp_str_93 = "Simulation_Mode=" + fg_en50530_struct.simulation_mode.ToString();

                        // The recording flag is a field of the form. The interpolation flag that
                        // follows is a field of fg_en50530_struct.
                        if (this.fg_din_en_50530_enable_record == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_94 = "Enable_Recording=" + temp_str;

                        if (this.fg_en50530_struct.enable_interpolation == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_95 = "Enable_Interpolation=" + temp_str;

                        // These six lines are written now. The four path strings built next are
                        // held back and written near the end of the section.
                        TextWriter.WriteLine(temp_str_90);
                        TextWriter.WriteLine(temp_str_91);
                        TextWriter.WriteLine(temp_str_92);
                        TextWriter.WriteLine(temp_str_93);
                        TextWriter.WriteLine(temp_str_94);
                        TextWriter.WriteLine(temp_str_95);

                        // File path
                        string temp_str_96 = "Simulation_Day_UI_File_Path=" + this.fg_din_en_50530_simulation_day_ui_file_name;
                        // File names are written as stored, and none of the path lines goes
                        // through the decimal-point substitution.
                        string temp_str_97 = "Simulation_Day_ET_File_Path=" + this.fg_din_en_50530_simulation_day_et_file_name;
                        string temp_str_98 = "Simulation_Day_UP_File_Path=" + this.fg_din_en_50530_simulation_day_up_file_name;
                        string temp_str_99 = "Save_File_Path=" + this.fg_din_en_50530_save_file_name;

                        // FFu, FFi, Cu, Cr, Cg, Alpha, Beta
                        string temp_str_10 = "FFu=" + this.fg_en50530_struct.ffu.ToString();
                        string temp_str_11 = "FFi=" + this.fg_en50530_struct.ffi.ToString();
                        string temp_str_12 = "Cu=" + this.fg_en50530_struct.cu.ToString();
                        string temp_str_13 = "Cr=" + this.fg_en50530_struct.cr.ToString();
                        string temp_str_14 = "Cg=" + this.fg_en50530_struct.cg.ToString();
                        string temp_str_15 = "Alpha=" + this.fg_en50530_struct.alpha.ToString();
                        string temp_str_16 = "Beta=" + this.fg_en50530_struct.beta.ToString();

                        // Change decimal point 
                        temp_str_10 = temp_str_10.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // All seven model parameters get the decimal-point substitution.
                        temp_str_11 = temp_str_11.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_12 = temp_str_12.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_13 = temp_str_13.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_14 = temp_str_14.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_15 = temp_str_15.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_16 = temp_str_16.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // The seven parameter lines are written right after the enable flags, in
                        // the order they were built.
                        TextWriter.WriteLine(temp_str_10);
                        TextWriter.WriteLine(temp_str_11);
                        TextWriter.WriteLine(temp_str_12);
                        TextWriter.WriteLine(temp_str_13);
                        TextWriter.WriteLine(temp_str_14);
                        TextWriter.WriteLine(temp_str_15);
                        TextWriter.WriteLine(temp_str_16);

                        // Input_Umpp, Input_Impp, Input_Uoc, Input_Isc, Input_Umpp_Up Input_Pmpp_Up
                        string temp_str_20 = "Input_Umpp=" + this.fg_en50530_struct.input_umpp.ToString();

                        // Impp goes through a float local before formatting. The other input
                        // values are formatted straight from the struct.
                        float temp_float_yy = this.fg_en50530_struct.input_impp;
                        string temp_str_21 = "Input_Impp=" + temp_float_yy.ToString();

                        string temp_str_22 = "Input_Uoc=" + this.fg_en50530_struct.input_uoc.ToString();
                        string temp_str_23 = "Input_Isc=" + this.fg_en50530_struct.input_isc.ToString();
                        string temp_str_24 = "Input_Umpp_Up=" + this.fg_en50530_struct.input_umpp_up.ToString();
                        string temp_str_25 = "Input_Pmpp_Up=" + this.fg_en50530_struct.input_pmpp_up.ToString();

                        // Change decimal point 
                        temp_str_20 = temp_str_20.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // All six input lines get the decimal-point substitution.
                        temp_str_21 = temp_str_21.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_22 = temp_str_22.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_23 = temp_str_23.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_24 = temp_str_24.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_25 = temp_str_25.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // The input values are written in build order, straight after the model
                        // parameters.
                        TextWriter.WriteLine(temp_str_20);
                        TextWriter.WriteLine(temp_str_21);
                        TextWriter.WriteLine(temp_str_22);
                        TextWriter.WriteLine(temp_str_23);
                        TextWriter.WriteLine(temp_str_24);
                        TextWriter.WriteLine(temp_str_25);

                        // Simulation_Umpp, Simulation_Impp, Simulation_E, Simulation_T,
                        // Simulation_UP_PERCENT, Simulation_UP_Umpp
                        string temp_str_30 = "Simulation_Umpp=" + this.fg_en50530_struct.simulation_umpp.ToString();
                        string temp_str_31 = "Simulation_Impp=" + this.fg_en50530_struct.simulation_impp.ToString();
                        string temp_str_32 = "Simulation_E=" + this.fg_en50530_struct.simulation_e.ToString();
                        string temp_str_33 = "Simulation_T=" + this.fg_en50530_struct.simulation_t.ToString();
                        string temp_str_34 = "Simulation_UP_PERCENT=" + this.fg_en50530_struct.simulation_up_percent.ToString();
                        string temp_str_35 = "Simulation_UP_Umpp=" + this.fg_en50530_struct.simulation_up_umpp.ToString();

                        // Simulation_Day_UI_U, Simulation_Day_UI_I, Simulation_Day_UI_TIME, Simulation_Day_UI_CYCLES
                        string temp_str_40 = "Simulation_Day_UI_U=" + this.fg_en50530_struct.simulation_day_ui_u.ToString();
                        string temp_str_41 = "Simulation_Day_UI_I=" + this.fg_en50530_struct.simulation_day_ui_i.ToString();
                        string temp_str_42 = "Simulation_Day_UI_TIME=" + this.fg_en50530_struct.simulation_day_ui_time.ToString();
                        string temp_str_43 = "Simulation_Day_UI_CYCLES=" + fg_en50530_struct.simulation_day_ui_cycle.ToString();

                        // Simulation_Day_ET_E, Simulation_Day_ET_T, Simulation_Day_ET_TIME, Simulation_Day_ET_CYCLES
                        string temp_str_44 = "Simulation_Day_ET_E=" + this.fg_en50530_struct.simulation_day_et_e.ToString();
                        string temp_str_45 = "Simulation_Day_ET_T=" + this.fg_en50530_struct.simulation_day_et_t.ToString();
                        string temp_str_46 = "Simulation_Day_ET_TIME=" + this.fg_en50530_struct.simulation_day_et_time.ToString();
                        string temp_str_47 = "Simulation_Day_ET_CYCLES=" + fg_en50530_struct.simulation_day_et_cycle.ToString();

                        // Simulation_Day_UP_U, Simulation_Day_UP_P, Simulation_Day_UP_TIME, Simulation_Day_UP_CYCLES
                        string temp_str_48 = "Simulation_Day_UP_U=" + this.fg_en50530_struct.simulation_day_up_u.ToString();
                        string temp_str_49 = "Simulation_Day_UP_P=" + this.fg_en50530_struct.simulation_day_up_p.ToString();
                        string temp_str_50 = "Simulation_Day_UP_TIME=" + this.fg_en50530_struct.simulation_day_up_time.ToString();
                        string temp_str_51 = "Simulation_Day_UP_CYCLES=" + fg_en50530_struct.simulation_day_up_cycle.ToString();

                        // The efficiency total time is not substituted. It is written near the
                        // very end of the section.
                        string temp_str_52 = "Efficiency_Time_Total=" + fg_en50530_struct.efficiency_time_total.ToString();

                        if (fg_en50530_struct.start_stop_efficiency_by_user == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_53 = "Efficiency_Start_By_User=" + temp_str;

                        // Change decimal point 
                        temp_str_30 = temp_str_30.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // The substitution list skips the three day-profile CYCLES lines, the
                        // efficiency total and the start-by-user flag. Every other numeric line of
                        // this group is substituted.
                        temp_str_31 = temp_str_31.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_32 = temp_str_32.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_33 = temp_str_33.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_34 = temp_str_34.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_35 = temp_str_35.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_40 = temp_str_40.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_41 = temp_str_41.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_42 = temp_str_42.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_44 = temp_str_44.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_45 = temp_str_45.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_46 = temp_str_46.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_48 = temp_str_48.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_49 = temp_str_49.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_50 = temp_str_50.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // Simulation_Day_UI_Time_Unit_Sec, Simulation_Day_Et_Time_Unit_Sec, Simulation_Day_Up_Time_Unit_Sec
                        if (fg_en50530_struct.simulation_day_ui_time_unit_sec == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        // The time-unit flags for the UI, ET and UP day profiles are each stored
                        // as 1 or 0, using the shared temp_str in turn.
                        string temp_str_54 = "Simulation_Day_UI_Time_Unit_Sec=" + temp_str;

                        if (fg_en50530_struct.simulation_day_et_time_unit_sec == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_55 = "Simulation_Day_Et_Time_Unit_Sec=" + temp_str;

                        if (fg_en50530_struct.simulation_day_up_time_unit_sec == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_56 = "Simulation_Day_Up_Time_Unit_Sec=" + temp_str;

                        // The rest of the section is written in this order: six simulation values,
                        // the three day profiles with their cycle counts, the three time-unit
                        // flags, the four file paths, then the efficiency total and the
                        // start-by-user flag.
                        TextWriter.WriteLine(temp_str_30);
                        TextWriter.WriteLine(temp_str_31);
                        TextWriter.WriteLine(temp_str_32);
                        TextWriter.WriteLine(temp_str_33);
                        TextWriter.WriteLine(temp_str_34);
                        TextWriter.WriteLine(temp_str_35);
                        TextWriter.WriteLine(temp_str_40);
                        TextWriter.WriteLine(temp_str_41);
                        TextWriter.WriteLine(temp_str_42);
                        TextWriter.WriteLine(temp_str_43);
                        TextWriter.WriteLine(temp_str_44);
                        TextWriter.WriteLine(temp_str_45);
                        TextWriter.WriteLine(temp_str_46);
                        TextWriter.WriteLine(temp_str_47);
                        TextWriter.WriteLine(temp_str_48);
                        TextWriter.WriteLine(temp_str_49);
                        TextWriter.WriteLine(temp_str_50);
                        TextWriter.WriteLine(temp_str_51);
                        TextWriter.WriteLine(temp_str_54);
                        TextWriter.WriteLine(temp_str_55);
                        TextWriter.WriteLine(temp_str_56);
                        TextWriter.WriteLine(temp_str_96);
                        TextWriter.WriteLine(temp_str_97);
                        TextWriter.WriteLine(temp_str_98);
                        TextWriter.WriteLine(temp_str_99);
                        TextWriter.WriteLine(temp_str_52);
                        TextWriter.WriteLine(temp_str_53);
                        TextWriter.WriteLine("");
                    }
                    
                    // Arbitrary
                    if (fg_show_tabpage_arbitrary == true)
                    {
                        // The Arbitrary section saves the values of one chosen sequence element
                        // along with the shared run settings.
                        string temp_str_A1 = "[Arbitrary]";

                        // The mode flag is read from element 0 of the _temp array, as in the other
                        // waveform sections.
                        if (this.arrayArbSeqSetupStruct_temp[0].mode_u == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_A2 = "Arbitrary_Mode_U=" + temp_str;

                        // The sequence number stored in element 0 decides which element's
                        // amplitude, offset, frequency, phase and time are saved.
                        k = this.arrayArbSeqSetupStruct_temp[0].sequence_number;

                        // Values below 1, such as 0 or negative numbers, are raised to 1 so the
                        // index is never negative. Example: sequence_number 0 becomes k=1 and j=0.
                        // A stored 3 stays k=3, and j=2 reads the third element.
                        if (k < 1) k = 1;

                        // No upper bound is applied. A k larger than the array length makes the
                        // element reads below throw, and the catch then ends the save, leaving the
                        // file with only the sections written so far.
                        j = k - 1;

                        // The clamped k is what gets written, so a stored sequence number of 0 is
                        // saved as 1.
                        string temp_str_A3 = "Arbitrary_Sequence_Number=" + k.ToString();
                        string temp_str_A4 = "Arbitrary_Start_AC=" + arrayArbSeqSetupStruct_temp[j].startAmplitude.ToString();
                        string temp_str_A5 = "Arbitrary_End_AC=" + arrayArbSeqSetupStruct_temp[j].endAmplitude.ToString();
                        string temp_str_A6 = "Arbitrary_Start_DC=" + arrayArbSeqSetupStruct_temp[j].startOffset.ToString();
                        string temp_str_A7 = "Arbitrary_End_DC=" + arrayArbSeqSetupStruct_temp[j].endOffset.ToString();
                        string temp_str_A8 = "Arbitrary_Start_Freq=" + arrayArbSeqSetupStruct_temp[j].startFrequency.ToString();
                        string temp_str_A9 = "Arbitrary_End_Freq=" + arrayArbSeqSetupStruct_temp[j].endFrequency.ToString();
                        string temp_str_AA = "Arbitrary_Phase=" + arrayArbSeqSetupStruct_temp[j].phase.ToString();
                        string temp_str_AB = "Arbitrary_Time=" + arrayArbSeqSetupStruct_temp[j].time.ToString();
                        // Cycles and the start and end sequence numbers always come from element
                        // 0, not from the chosen element j.
                        string temp_str_AC = "Arbitrary_CYCLES=" + arrayArbSeqSetupStruct_temp[0].cycles.ToString();
                        string temp_str_AD = "Arbitrary_Start_Seq=" + arrayArbSeqSetupStruct_temp[0].start_sequence_num.ToString();
                        string temp_str_AE = "Arbitrary_End_Seq=" + arrayArbSeqSetupStruct_temp[0].end_sequence_num.ToString();
                        string temp_str_AF = "Arbitrary_File_Path=" + fg_arbitrary_file_name;

                        // These three lines are written before the substitution step. None of them
                        // is substituted, so writing them early gives the same file as writing
                        // them later.
                        TextWriter.WriteLine(temp_str_A1);
                        TextWriter.WriteLine(temp_str_A2);
                        TextWriter.WriteLine(temp_str_A3);

                        // Change decimal point 
                        temp_str_A4 = temp_str_A4.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // Amplitude, offset, frequency, phase and time lines are substituted.
                        // Cycles, the sequence numbers and the file path are not.
                        temp_str_A5 = temp_str_A5.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_A6 = temp_str_A6.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_A7 = temp_str_A7.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_A8 = temp_str_A8.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_A9 = temp_str_A9.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_AA = temp_str_AA.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_AB = temp_str_AB.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // The file gets the chosen element's eight values, then cycles, the start
                        // and end sequence numbers, the file path, and a blank line.
                        TextWriter.WriteLine(temp_str_A4);
                        TextWriter.WriteLine(temp_str_A5);
                        TextWriter.WriteLine(temp_str_A6);
                        TextWriter.WriteLine(temp_str_A7);
                        TextWriter.WriteLine(temp_str_A8);
                        TextWriter.WriteLine(temp_str_A9);
                        TextWriter.WriteLine(temp_str_AA);
                        TextWriter.WriteLine(temp_str_AB);
                        TextWriter.WriteLine(temp_str_AC);
                        TextWriter.WriteLine(temp_str_AD);
                        TextWriter.WriteLine(temp_str_AE);
                        TextWriter.WriteLine(temp_str_AF);
                        TextWriter.WriteLine("");
                    }

                    // RAMP
                    if (this.fg_show_tabpage_ramp == true)
                    {
                        // Ramp saves a start level taken from segment 0's startOffset and an end
                        // level taken from segment 1's endOffset, along with both segment times,
                        // for each channel.
                        string temp_str_A0 = "[Ramp]";

                        if (this.arrayRampSeqSetupStruct_temp[0].mode_u == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_A1 = "Ramp_Mode_U=" + temp_str;

                        // Example: segment 0 startOffset 5 and segment 1 endOffset 20 give
                        // Ramp_U_DC_Start=5 and Ramp_U_DC_End=20. Segment 0's endOffset and
                        // segment 1's startOffset are not saved.
                        float temp_float_aa = this.arrayRampSeqSetupStruct_U[0].startOffset;
                        float temp_float_bb = this.arrayRampSeqSetupStruct_U[1].endOffset;
                        float temp_float_cc = this.arrayRampSeqSetupStruct_U[0].time;
                        float temp_float_dd = this.arrayRampSeqSetupStruct_U[1].time;

                        string temp_str_A2 = "Ramp_U_DC_Start=" + temp_float_aa.ToString();
                        string temp_str_A3 = "Ramp_U_DC_End=" + temp_float_bb.ToString();
                        string temp_str_A4 = "Ramp_U_Time1=" + temp_float_cc.ToString();
                        string temp_str_A5 = "Ramp_U_Time2=" + temp_float_dd.ToString();

                        // The current channel uses the same indices on the _I array, so both
                        // arrays need at least two elements.
                        temp_float_aa = this.arrayRampSeqSetupStruct_I[0].startOffset;
                        temp_float_bb = this.arrayRampSeqSetupStruct_I[1].endOffset;
                        temp_float_cc = this.arrayRampSeqSetupStruct_I[0].time;
                        temp_float_dd = this.arrayRampSeqSetupStruct_I[1].time;

                        string temp_str_A6 = "Ramp_I_DC_Start=" + temp_float_aa.ToString();
                        string temp_str_A7 = "Ramp_I_DC_End=" + temp_float_bb.ToString();
                        string temp_str_A8 = "Ramp_I_Time1=" + temp_float_cc.ToString();
                        string temp_str_A9 = "Ramp_I_Time2=" + temp_float_dd.ToString();

                        // Change decimal point 
                        temp_str_A2 = temp_str_A2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // All eight numeric lines are substituted. The header and mode lines are
                        // written as built.
                        temp_str_A3 = temp_str_A3.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_A4 = temp_str_A4.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_A5 = temp_str_A5.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_A6 = temp_str_A6.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_A7 = temp_str_A7.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_A8 = temp_str_A8.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_A9 = temp_str_A9.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // The file gets the header, the mode, four voltage lines, four current
                        // lines, then a blank line.
                        TextWriter.WriteLine(temp_str_A0);
                        TextWriter.WriteLine(temp_str_A1);
                        TextWriter.WriteLine(temp_str_A2);
                        TextWriter.WriteLine(temp_str_A3);
                        TextWriter.WriteLine(temp_str_A4);
                        TextWriter.WriteLine(temp_str_A5);
                        TextWriter.WriteLine(temp_str_A6);
                        TextWriter.WriteLine(temp_str_A7);
                        TextWriter.WriteLine(temp_str_A8);
                        TextWriter.WriteLine(temp_str_A9);
                        TextWriter.WriteLine("");
                    }

                    // XY TABLE
                    if (this.fg_show_tabpage_xy_table == true)
                    {
                        // The XY table section stores only a mode flag and the table file name.
                        // The table data itself is not written by this method.
                        string temp_str_1A = "[XYtable]";

                        // Which flag becomes XYtable_Mode_U depends on sink support:
                        // fg_xyTable_iu_source_sink when negative support is on,
                        // fg_xyTable_mode_ui otherwise. The same key therefore holds a different
                        // setting depending on the device.
                        if (this.fg_psb_negative_support == true)
                        {
                            if (fg_xyTable_iu_source_sink == true)
                                temp_str = "1";
                            else
                                temp_str = "0";
                        }
                        else
                        {
                            if (fg_xyTable_mode_ui == true)
                                temp_str = "1";
                            else
                                temp_str = "0";
                        }

                        string temp_str_1B = "XYtable_Mode_U=" + temp_str;
                        // The file name is written as stored.
                        string temp_str_1C = "XYtable_File_Path=" + fg_xyTable_file_name;

                        TextWriter.WriteLine(temp_str_1A);
                        TextWriter.WriteLine(temp_str_1B);
                        TextWriter.WriteLine(temp_str_1C);
                        TextWriter.WriteLine("");
                    }

                    // PV TABLE
                    if (this.fg_show_tabpage_pv_table == true)
                    {
                        // PV table values come from PvTableSeqSetupStruct. The Sandia section
                        // further down is written only inside this block, so it appears in the
                        // file only when the PV table tab is shown.
                        string temp_str_1A = "[PVtable]";
                        string temp_str_1B = "UOC=" + PvTableSeqSetupStruct.uoc.ToString();
                        string temp_str_1C = "ISC=" + PvTableSeqSetupStruct.isc.ToString();
                        string temp_str_1D = "UMPP=" + PvTableSeqSetupStruct.umpp.ToString();
                        string temp_str_1E = "IMPP=" + PvTableSeqSetupStruct.impp.ToString();
                        // Irradiance is written without the decimal-point substitution. The four
                        // electrical values above it are substituted.
                        string temp_str_1F = "Irradiance=" + PvTableSeqSetupStruct.irradiance.ToString();
                        string temp_str_1G = "PVtable_File_Path=" + fg_pvTable_file_name;

                        // Change decimal point 
                        temp_str_1B = temp_str_1B.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1C = temp_str_1C.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1D = temp_str_1D.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1E = temp_str_1E.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // The PV table section is closed with a blank line before the Sandia
                        // section begins.
                        TextWriter.WriteLine(temp_str_1A);
                        TextWriter.WriteLine(temp_str_1B);
                        TextWriter.WriteLine(temp_str_1C);
                        TextWriter.WriteLine(temp_str_1D);
                        TextWriter.WriteLine(temp_str_1E);
                        TextWriter.WriteLine(temp_str_1F);
                        TextWriter.WriteLine(temp_str_1G);
                        TextWriter.WriteLine("");

                        // SANDIA
                        string temp_str_1H = "[Sandia]";
                        // The Sandia keys Irradiance and Beta also appear in other sections. Only
                        // the section header tells them apart, so keys must be looked up per
                        // section.
                        string temp_str_1I = "Umpp=" + fg_sandia_struct.umpp.ToString();
                        string temp_str_1J = "Impp=" + fg_sandia_struct.impp.ToString();
                        string temp_str_1K = "Uoc=" + fg_sandia_struct.uoc.ToString();
                        string temp_str_1L = "Isc=" + fg_sandia_struct.isc.ToString();
                        string temp_str_1M = "Ff=" + fg_sandia_struct.ff.ToString();
                        string temp_str_1N = "Beta=" + fg_sandia_struct.beta.ToString();
                        string temp_str_1O = "Irradiance=" + fg_sandia_struct.irradiance.ToString();
                        string temp_str_1P = "Temperature=" + fg_sandia_struct.temperature.ToString();
                        // Only Umpp, Impp, Uoc, Isc, Ff and Beta are substituted. Irradiance,
                        // temperature and the two reference values are written as formatted.
                        string temp_str_1Q = "Irradiance_Ref=" + fg_sandia_struct.irradiance_ref.ToString();
                        string temp_str_1R = "Temperature_Ref=" + fg_sandia_struct.temperature_ref.ToString();

                        // The two Sandia flags are stored as 1 or 0, one after the other, using
                        // the shared temp_str.
                        if (fg_sandia_struct.use_ff == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_1S = "Use_Ff=" + temp_str;

                        if (fg_sandia_struct.enable_advanced == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_1T = "Enable_Advanced=" + temp_str;
                        string temp_str_1U = "Sandia_File_Path=" + fg_sandia_user_save_csv_file_name;

                        // Change decimal point 
                        temp_str_1I = temp_str_1I.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1J = temp_str_1J.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1K = temp_str_1K.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1L = temp_str_1L.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1M = temp_str_1M.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1N = temp_str_1N.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // The file gets the header, the ten numeric values, the two flags, the CSV
                        // file name, then a blank line.
                        TextWriter.WriteLine(temp_str_1H);
                        TextWriter.WriteLine(temp_str_1I);
                        TextWriter.WriteLine(temp_str_1J);
                        TextWriter.WriteLine(temp_str_1K);
                        TextWriter.WriteLine(temp_str_1L);
                        TextWriter.WriteLine(temp_str_1M);
                        TextWriter.WriteLine(temp_str_1N);
                        TextWriter.WriteLine(temp_str_1O);
                        TextWriter.WriteLine(temp_str_1P);
                        TextWriter.WriteLine(temp_str_1Q);
                        TextWriter.WriteLine(temp_str_1R);
                        TextWriter.WriteLine(temp_str_1S);
                        TextWriter.WriteLine(temp_str_1T);
                        TextWriter.WriteLine(temp_str_1U);
                        TextWriter.WriteLine("");
                    }

                    // FC TABLE
                    if (this.fg_show_tabpage_fc_table == true)
                    {
                        // The fuel cell table section stores open-circuit and short-circuit
                        // values, two further voltage and current points, and the table file name.
                        string temp_str_1A = "[FCtable]";
                        string temp_str_1B = "UOC=" + FcTableSeqSetupStruct.uoc.ToString();
                        string temp_str_1C = "ISC=" + FcTableSeqSetupStruct.isc.ToString();
                        string temp_str_1D = "U2=" + FcTableSeqSetupStruct.u2.ToString();
                        string temp_str_1E = "I2=" + FcTableSeqSetupStruct.i2.ToString();
                        string temp_str_1F = "U3=" + FcTableSeqSetupStruct.u3.ToString();
                        string temp_str_1G = "I3=" + FcTableSeqSetupStruct.i3.ToString();
                        string temp_str_1H = "FCtable_File_Path=" + fg_fcTable_file_name;

                        // Change decimal point 
                        temp_str_1B = temp_str_1B.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // All six numeric lines are substituted. The file path is not.
                        temp_str_1C = temp_str_1C.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1D = temp_str_1D.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1E = temp_str_1E.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1F = temp_str_1F.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1G = temp_str_1G.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // Write order differs from build order. ISC is written after U3 and I3,
                        // just before the path, so the file reads UOC, U2, I2, U3, I3, ISC, then
                        // the path.
                        TextWriter.WriteLine(temp_str_1A);
                        TextWriter.WriteLine(temp_str_1B);
                        TextWriter.WriteLine(temp_str_1D);
                        TextWriter.WriteLine(temp_str_1E);
                        TextWriter.WriteLine(temp_str_1F);
                        TextWriter.WriteLine(temp_str_1G);
                        TextWriter.WriteLine(temp_str_1C);
                        TextWriter.WriteLine(temp_str_1H);
                        TextWriter.WriteLine("");
                    }

                    //////////
                    // BATTERY
                    //////////
                    // Static Discharge
                    if (this.fg_show_tabpage_battery == true)
                    {
                        // All four battery sections are written under the single battery tab flag,
                        // in this order: static discharge, dynamic discharge, static charge,
                        // dynamic test.
                        string temp_str_1A = "[BatteryStatic]";
                        // In this section only U-DV is substituted. Current, power limit,
                        // resistance, capacity and the time-limit parts are written as formatted.
                        string temp_str_1B = "Discharge_Current=" + fg_bat_static_discharge_struct.current.ToString();
                        string temp_str_1C = "Power_Limit=" + fg_bat_static_discharge_struct.power_limit.ToString();

                        if (fg_bat_static_discharge_struct.enable_cr == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_1D = "CR_Enable=" + temp_str;

                        string temp_str_1E = "Discharge_Resistance=" + fg_bat_static_discharge_struct.resistance.ToString();

                        if (fg_bat_static_discharge_struct.enable_log == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_1F = "Logging_Enable=" + temp_str;

                        // The end voltage is stored under the key U-DV, and this line is the only
                        // substituted one in the static discharge section.
                        string temp_str_1G = "U-DV=" + fg_bat_static_discharge_struct.end_voltage.ToString();

                        if (fg_bat_static_discharge_struct.enable_ah_limit == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_1H = "Ah_Limit_Enable=" + temp_str;

                        string temp_str_1I = "Discharge_Capacity=" + fg_bat_static_discharge_struct.capacity.ToString();

                        if (fg_bat_static_discharge_struct.enable_time_limit == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_1J = "Time_Limit_Enable=" + temp_str;
                        // The time limit is saved as separate hour, minute and second values, each
                        // with its own key.
                        string temp_str_1K = "Time_Limit_Hour=" + fg_bat_static_discharge_struct.hour.ToString();
                        string temp_str_1L = "Time_Limit_Min=" + fg_bat_static_discharge_struct.minute.ToString();
                        string temp_str_1M = "Time_Limit_Sec=" + fg_bat_static_discharge_struct.second.ToString();

                        // Change decimal point 
                        temp_str_1G = temp_str_1G.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // Lines are written in the order they were built, then a blank line.
                        TextWriter.WriteLine(temp_str_1A);
                        TextWriter.WriteLine(temp_str_1B);
                        TextWriter.WriteLine(temp_str_1C);
                        TextWriter.WriteLine(temp_str_1D);
                        TextWriter.WriteLine(temp_str_1E);
                        TextWriter.WriteLine(temp_str_1F);
                        TextWriter.WriteLine(temp_str_1G);
                        TextWriter.WriteLine(temp_str_1H);
                        TextWriter.WriteLine(temp_str_1I);
                        TextWriter.WriteLine(temp_str_1J);
                        TextWriter.WriteLine(temp_str_1K);
                        TextWriter.WriteLine(temp_str_1L);
                        TextWriter.WriteLine(temp_str_1M);
                        TextWriter.WriteLine("");

                        // Dynamic Discharge
                        string temp_str_2A = "[BatteryDynamic]";
                        // Dynamic discharge uses the same key names as static discharge for power
                        // limit, logging, U-DV, Ah limit, capacity and time limit, but under its
                        // own header. A lookup has to include the section to get the right value.
                        string temp_str_2B = "Discharge_Current1=" + fg_bat_dynamic_discharge_struct.current1.ToString();
                        string temp_str_2C = "Discharge_Current2=" + fg_bat_dynamic_discharge_struct.current2.ToString();
                        string temp_str_2D = "Power_Limit=" + fg_bat_dynamic_discharge_struct.power_limit.ToString();
                        string temp_str_2E = "Time1=" + fg_bat_dynamic_discharge_struct.time1.ToString();
                        string temp_str_2F = "Time2=" + fg_bat_dynamic_discharge_struct.time2.ToString();

                        if (fg_bat_dynamic_discharge_struct.enable_log == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_2G = "Logging_Enable=" + temp_str;

                        string temp_str_2H = "U-DV=" + fg_bat_dynamic_discharge_struct.end_voltage.ToString();

                        if (fg_bat_dynamic_discharge_struct.enable_ah_limit == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_2I = "Ah_Limit_Enable=" + temp_str;

                        string temp_str_2J = "Discharge_Capacity=" + fg_bat_dynamic_discharge_struct.capacity.ToString();

                        if (fg_bat_dynamic_discharge_struct.enable_time_limit == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_2K = "Time_Limit_Enable=" + temp_str;
                        string temp_str_2L = "Time_Limit_Hour=" + fg_bat_dynamic_discharge_struct.hour.ToString();
                        string temp_str_2M = "Time_Limit_Min=" + fg_bat_dynamic_discharge_struct.minute.ToString();
                        string temp_str_2N = "Time_Limit_Sec=" + fg_bat_dynamic_discharge_struct.second.ToString();

                        // Change decimal point 
                        temp_str_2B = temp_str_2B.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // Substituted here: both currents, the power limit, both times and U-DV.
                        // Capacity and the time-limit parts are not.
                        temp_str_2C = temp_str_2C.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_2D = temp_str_2D.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_2E = temp_str_2E.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_2F = temp_str_2F.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_2H = temp_str_2H.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // Lines are written in build order, then a blank line.
                        TextWriter.WriteLine(temp_str_2A);
                        TextWriter.WriteLine(temp_str_2B);
                        TextWriter.WriteLine(temp_str_2C);
                        TextWriter.WriteLine(temp_str_2D);
                        TextWriter.WriteLine(temp_str_2E);
                        TextWriter.WriteLine(temp_str_2F);
                        TextWriter.WriteLine(temp_str_2G);
                        TextWriter.WriteLine(temp_str_2H);
                        TextWriter.WriteLine(temp_str_2I);
                        TextWriter.WriteLine(temp_str_2J);
                        TextWriter.WriteLine(temp_str_2K);
                        TextWriter.WriteLine(temp_str_2L);
                        TextWriter.WriteLine(temp_str_2M);
                        TextWriter.WriteLine(temp_str_2N);
                        TextWriter.WriteLine("");

                        // Static CHARGE
                        string temp_str_3A = "[BatteryStaticCharge]";
                        // Static charge stores voltage, current and end current, then logging, Ah
                        // limit and time-limit settings under the same key names as the discharge
                        // sections.
                        string temp_str_3B = "Charge_Voltage=" + fg_bat_static_charge_struct.voltage.ToString();
                        string temp_str_3C = "Charge_Current=" + fg_bat_static_charge_struct.current.ToString();
                        string temp_str_3D = "Charge_End_Current=" + fg_bat_static_charge_struct.end_current.ToString();

                        if (fg_bat_static_charge_struct.enable_log == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_3E = "Logging_Enable=" + temp_str;

                        if (fg_bat_static_charge_struct.enable_ah_limit == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_3F = "Ah_Limit_Enable=" + temp_str;

                        string temp_str_3G = "Charge_Capacity=" + fg_bat_static_charge_struct.capacity.ToString();

                        if (fg_bat_static_charge_struct.enable_time_limit == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_3H = "Time_Limit_Enable=" + temp_str;
                        string temp_str_3I = "Time_Limit_Hour=" + fg_bat_static_charge_struct.hour.ToString();
                        string temp_str_3J = "Time_Limit_Min=" + fg_bat_static_charge_struct.minute.ToString();
                        string temp_str_3K = "Time_Limit_Sec=" + fg_bat_static_charge_struct.second.ToString();

                        // Change decimal point 
                        temp_str_3B = temp_str_3B.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // Only voltage, current and end current are substituted. Capacity and the
                        // time-limit parts are written as formatted.
                        temp_str_3C = temp_str_3C.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_3D = temp_str_3D.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // Lines are written in build order, then a blank line.
                        TextWriter.WriteLine(temp_str_3A);
                        TextWriter.WriteLine(temp_str_3B);
                        TextWriter.WriteLine(temp_str_3C);
                        TextWriter.WriteLine(temp_str_3D);
                        TextWriter.WriteLine(temp_str_3E);
                        TextWriter.WriteLine(temp_str_3F);
                        TextWriter.WriteLine(temp_str_3G);
                        TextWriter.WriteLine(temp_str_3H);
                        TextWriter.WriteLine(temp_str_3I);
                        TextWriter.WriteLine(temp_str_3J);
                        TextWriter.WriteLine(temp_str_3K);
                        TextWriter.WriteLine("");

                        // Dynamic TEST
                        string temp_str_4A = "[BatteryDynamicTest]";
                        // The dynamic test combines charge and discharge phases. It stores end
                        // conditions, currents, times, cycle count, two rest times, the
                        // start-phase flag, limits, and constant-power options for each phase.
                        string temp_str_4B = "Charge_End_Current=" + fg_bat_dynamic_test_struct.charge_end_current.ToString();
                        string temp_str_4C = "Charge_Voltage=" + fg_bat_dynamic_test_struct.charge_voltage.ToString();
                        string temp_str_4D = "Charge_Current=" + fg_bat_dynamic_test_struct.charge_current.ToString();
                        string temp_str_4E = "Charge_Time1=" + fg_bat_dynamic_test_struct.charge_time.ToString();
                        string temp_str_4F = "Discharge_End_Voltage=" + fg_bat_dynamic_test_struct.discharge_end_voltage.ToString();
                        string temp_str_4G = "Discharge_Current=" + fg_bat_dynamic_test_struct.discharge_current.ToString();
                        string temp_str_4H = "Discharge_Time2=" + fg_bat_dynamic_test_struct.discharge_time.ToString();
                        // Test_Cycles is not substituted, while both rest times are.
                        string temp_str_4I = "Test_Cycles=" + fg_bat_dynamic_test_struct.cycles.ToString();
                        string temp_str_4J = "Rest_Time1=" + fg_bat_dynamic_test_struct.rest_time1.ToString();
                        string temp_str_4K = "Rest_Time2=" + fg_bat_dynamic_test_struct.rest_time2.ToString();

                        // Start_With_Charge records which phase runs first, stored as 1 or 0.
                        if (fg_bat_dynamic_test_struct.start_with_charge == true)
                            temp_str = "1";
                        else
                            temp_str = "0";
                        
                        string temp_str_4L = "Start_With_Charge=" + temp_str;

                        if (fg_bat_dynamic_test_struct.enable_log == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_4M = "Logging_Enable=" + temp_str;

                        if (fg_bat_dynamic_test_struct.enable_ah_limit == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_4N = "Ah_Limit_Enable=" + temp_str;

                        string temp_str_4O = "Capacity=" + fg_bat_dynamic_test_struct.capacity.ToString();

                        if (fg_bat_dynamic_test_struct.enable_time_limit == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_4P = "Time_Limit_Enable=" + temp_str;
                        string temp_str_4Q = "Time_Limit_Hour=" + fg_bat_dynamic_test_struct.hour.ToString();
                        string temp_str_4R = "Time_Limit_Min=" + fg_bat_dynamic_test_struct.minute.ToString();
                        string temp_str_4S = "Time_Limit_Sec=" + fg_bat_dynamic_test_struct.second.ToString();

                        // Each phase has its own constant-power enable flag, stored as 1 or 0.
                        if (fg_bat_dynamic_test_struct.charge_enable_cp == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_4T = "CHARGE_CP_Enable=" + temp_str;

                        if (fg_bat_dynamic_test_struct.discharge_enable_cp == true)
                            temp_str = "1";
                        else
                            temp_str = "0";

                        string temp_str_4U = "DISCHARGE_CP_Enable=" + temp_str;

                        // Both power values are written as formatted, without substitution, as are
                        // capacity and the time-limit parts.
                        string temp_str_4V = "CHARGE_Power=" + fg_bat_dynamic_test_struct.charge_power.ToString();
                        string temp_str_4W = "DISCHARGE_Power=" + fg_bat_dynamic_test_struct.discharge_power.ToString();

                        // Change decimal point 
                        temp_str_4B = temp_str_4B.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // Substituted: charge end current, voltage, current and time, discharge
                        // end voltage, current and time, and both rest times.
                        temp_str_4C = temp_str_4C.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_4D = temp_str_4D.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_4E = temp_str_4E.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_4F = temp_str_4F.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_4G = temp_str_4G.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_4H = temp_str_4H.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_4J = temp_str_4J.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_4K = temp_str_4K.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // The written order places CHARGE_Power right after CHARGE_CP_Enable, then
                        // DISCHARGE_CP_Enable and DISCHARGE_Power. Each enable flag is therefore
                        // followed by its own power value, even though the strings were built in a
                        // different order.
                        TextWriter.WriteLine(temp_str_4A);
                        TextWriter.WriteLine(temp_str_4B);
                        TextWriter.WriteLine(temp_str_4C);
                        TextWriter.WriteLine(temp_str_4D);
                        TextWriter.WriteLine(temp_str_4E);
                        TextWriter.WriteLine(temp_str_4F);
                        TextWriter.WriteLine(temp_str_4G);
                        TextWriter.WriteLine(temp_str_4H);
                        TextWriter.WriteLine(temp_str_4I);
                        TextWriter.WriteLine(temp_str_4J);
                        TextWriter.WriteLine(temp_str_4K);
                        TextWriter.WriteLine(temp_str_4L);
                        TextWriter.WriteLine(temp_str_4M);
                        TextWriter.WriteLine(temp_str_4N);
                        TextWriter.WriteLine(temp_str_4O);
                        TextWriter.WriteLine(temp_str_4P);
                        TextWriter.WriteLine(temp_str_4Q);
                        TextWriter.WriteLine(temp_str_4R);
                        TextWriter.WriteLine(temp_str_4S);
                        TextWriter.WriteLine(temp_str_4T);
                        TextWriter.WriteLine(temp_str_4V);
                        TextWriter.WriteLine(temp_str_4U);
                        TextWriter.WriteLine(temp_str_4W);
                        TextWriter.WriteLine("");
                    }

                    // SEQUENCE
                    if (this.fg_show_tabpage_sequence == true)
                    {
                        // Sequence run settings come straight from element 0 of
                        // arraySequenceSeqSetupStruct, not from a _temp copy. No line in this
                        // section is substituted.
                        string temp_str_1A = "[Sequence]";
                        string temp_str_1B = "Sequence_Cycles=" + arraySequenceSeqSetupStruct[0].cycles.ToString();
                        string temp_str_1C = "Sequence_Start_Seq=" + arraySequenceSeqSetupStruct[0].start_sequence_num.ToString();
                        string temp_str_1D = "Sequence_End_Seq=" + arraySequenceSeqSetupStruct[0].end_sequence_num.ToString();
                        string temp_str_1E = "Sequence_File_Path=" + fg_sequence_file_name;

                        TextWriter.WriteLine(temp_str_1A);
                        TextWriter.WriteLine(temp_str_1B);
                        TextWriter.WriteLine(temp_str_1C);
                        TextWriter.WriteLine(temp_str_1D);
                        TextWriter.WriteLine(temp_str_1E);
                        TextWriter.WriteLine("");
                    }

                    // MPPT
                    if (this.fg_show_tabpage_mppt == true)
                    {
                        // Four MPPT configurations are saved in one section, with keys prefixed
                        // Mppt1_ to Mppt4_ and values taken from four separate structs.
                        string temp_str_1A = "[MPPT]";

                        string temp_str_1B = "Mppt1_Uoc=" + fg_mppt1_struct.uoc.ToString();
                        string temp_str_1C = "Mppt1_Isc=" + fg_mppt1_struct.isc.ToString();
                        // Interval values are not substituted for any of the four configurations.
                        // Neither are Mppt4's start, end and repetition values.
                        string temp_str_1D = "Mppt1_Interval=" + fg_mppt1_struct.interval.ToString();

                        string temp_str_1E = "Mppt2_Uoc=" + fg_mppt2_struct.uoc.ToString();
                        string temp_str_1F = "Mppt2_Isc=" + fg_mppt2_struct.isc.ToString();
                        string temp_str_1G = "Mppt2_Interval=" + fg_mppt2_struct.interval.ToString();
                        string temp_str_1H = "Mppt2_Delta_P=" + fg_mppt2_struct.delta_p.ToString();

                        string temp_str_1I = "Mppt3_Uoc=" + fg_mppt3_struct.uoc.ToString();
                        string temp_str_1J = "Mppt3_Umpp=" + fg_mppt3_struct.umpp.ToString();
                        string temp_str_1K = "Mppt3_Pmpp=" + fg_mppt3_struct.pmpp.ToString();
                        string temp_str_1L = "Mppt3_Isc=" + fg_mppt3_struct.isc.ToString();
                        string temp_str_1M = "Mppt3_Interval=" + fg_mppt3_struct.interval.ToString();
                        string temp_str_1N = "Mppt3_Delta_P=" + fg_mppt3_struct.delta_p.ToString();

                        string temp_str_1O = "Mppt4_Interval=" + fg_mppt4_struct.interval.ToString();
                        string temp_str_1P = "Mppt4_Start=" + fg_mppt4_struct.start.ToString();
                        string temp_str_1Q = "Mppt4_End=" + fg_mppt4_struct.end.ToString();
                        string temp_str_1R = "Mppt4_Repetition=" + fg_mppt4_struct.repeat.ToString();
                        // Mppt4 also saves two file names, one for results and one for voltage
                        // values, both written as stored.
                        string temp_str_1S = "Mppt4_Result_File_Path=" + fg_mppt4_user_curve_result_file_name;
                        string temp_str_1T = "Mppt4_Voltage_Value_File_Path=" + fg_mppt4_user_curve_voltage_value_file_name;

                        // Change decimal point 
                        temp_str_1B = temp_str_1B.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        // Substituted: the Uoc, Isc, Umpp and Pmpp lines, plus Mppt2's delta P.
                        // Mppt3's delta P is not in this list. The order of these Replace calls
                        // does not matter, because each works on its own string.
                        temp_str_1C = temp_str_1C.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1E = temp_str_1E.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1F = temp_str_1F.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1I = temp_str_1I.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1J = temp_str_1J.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1K = temp_str_1K.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1L = temp_str_1L.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                        temp_str_1H = temp_str_1H.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                        // Lines are written configuration by configuration, in build order, then a
                        // blank line.
                        TextWriter.WriteLine(temp_str_1A);
                        TextWriter.WriteLine(temp_str_1B);
                        TextWriter.WriteLine(temp_str_1C);
                        TextWriter.WriteLine(temp_str_1D);
                        TextWriter.WriteLine(temp_str_1E);
                        TextWriter.WriteLine(temp_str_1F);
                        TextWriter.WriteLine(temp_str_1G);
                        TextWriter.WriteLine(temp_str_1H);
                        TextWriter.WriteLine(temp_str_1I);
                        TextWriter.WriteLine(temp_str_1J);
                        TextWriter.WriteLine(temp_str_1K);
                        TextWriter.WriteLine(temp_str_1L);
                        TextWriter.WriteLine(temp_str_1M);
                        TextWriter.WriteLine(temp_str_1N);
                        TextWriter.WriteLine(temp_str_1O);
                        TextWriter.WriteLine(temp_str_1P);
                        TextWriter.WriteLine(temp_str_1Q);
                        TextWriter.WriteLine(temp_str_1R);
                        TextWriter.WriteLine(temp_str_1S);
                        TextWriter.WriteLine(temp_str_1T);
                        TextWriter.WriteLine("");
                    }

                    // AUTOMOTIVE
                    if (this.fg_show_tabpage_automotive == true)
                    {
                        // Automotive settings come from element 0 of the voltage array
                        // arrayAutoSetupStruct_U, and the table file name from fg_auto_file_name.
                        // No line in this section is substituted.
                        string temp_str_1A = "[Automotive]";
                        string temp_str_1B = "Automotive_Mode=" + arrayAutoSetupStruct_U[0].auto_mode.ToString();
                        string temp_str_1C = "Automotive_Test=" + arrayAutoSetupStruct_U[0].auto_test.ToString();
                        string temp_str_1D = "Automotive_V_Range=" + arrayAutoSetupStruct_U[0].auto_v_range.ToString();
                        string temp_str_1E = "Automotive_Sequence_Number=" + arrayAutoSetupStruct_U[0].sequence_number.ToString();
                        string temp_str_1F = "Automotive_CYCLES=" + arrayAutoSetupStruct_U[0].cycles.ToString();
                        string temp_str_1G = "Automotive_Start_Seq=" + arrayAutoSetupStruct_U[0].start_sequence_num.ToString();
                        string temp_str_1H = "Automotive_End_Seq=" + arrayAutoSetupStruct_U[0].end_sequence_num.ToString();
                        string temp_str_1I = "Automotive_File_Path=" + fg_auto_file_name;

                        // Lines are written in build order, then a blank line ends the last
                        // possible section.
                        TextWriter.WriteLine(temp_str_1A);
                        TextWriter.WriteLine(temp_str_1B);
                        TextWriter.WriteLine(temp_str_1C);
                        TextWriter.WriteLine(temp_str_1D);
                        TextWriter.WriteLine(temp_str_1E);
                        TextWriter.WriteLine(temp_str_1F);
                        TextWriter.WriteLine(temp_str_1G);
                        TextWriter.WriteLine(temp_str_1H);
                        TextWriter.WriteLine(temp_str_1I);
                        TextWriter.WriteLine("");
                    }

                    // Close ends the file here. The using block then disposes the already closed
                    // writer, and that has no further effect.
                    TextWriter.Close();
                }
            }
            catch
            {
                // Debug.WriteLine produces output only in builds where DEBUG is defined. In other
                // builds a failed save leaves no sign apart from the file's contents.
                Debug.WriteLine("### FG ### write_multi_setting_to_config_file() exception!");
                // Returning from the catch gives the caller no signal, so code that calls this
                // method cannot tell a full save from a partial or failed one.
                return;
            }
        }
        #endregion
    }
}
