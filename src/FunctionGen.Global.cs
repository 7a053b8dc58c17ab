/*
 * Loads, saves, graphs and checks the function generator's automotive sequence, a table of steps
 * that each hold start and end amplitude, start and end frequency, phase, start and end offset and
 * a time. A loaded file is parsed line by line into arrayAutoSetupStruct_U. Element 0 of that
 * array also carries the sequence-wide fields: step counts, sequence kind, start and end step, and
 * mode. Saving runs the other way: each row is first rendered into arrayAutoSetupString and those
 * strings are then written out. The button handlers drive these paths and then call the refresh
 * and driver-sync methods, while the visual updater enables controls from fg_is_running,
 * fg_access_mode and the sequence kind in element 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        #region FG automotive file handling functions
        /* This function is to load setup string from config file */
        private bool fg_auto_load_setup_from_file(string file_name)
        {
            // Reads at most 4000 lines, one step per line with eight fields, checks every line
            // against the range and slope rules and collects one message per broken rule. True
            // means every line passed and the sequence fields in element 0 were updated. These
            // locals carry each line's values from parsing to storing.
            float startAmplitude = 0;
            float endAmplitude = 0;
            float startFrequency = 0;
            float endFrequency = 0;
            int phase = 0;
            float startOffset = 0;
            float endOffset = 0;
            float time = 0;

            String reading = "";
            String error_str = "";
            // t holds the raw time field as a double so it can be scaled before being narrowed to
            // float.
            double t = 0;
            bool first_line_read = false;
            String delimiter = "";

            try
            {
                // The whole file is read once here just to count lines; the loop below reads it
                // again through a second reader and stops after the capped count, so lines past
                // 4000 are ignored.
                int file_line_number = File.ReadLines(file_name).Count();
                Debug.WriteLine("### FG ### Automotive load file_line_number = {0}", file_line_number);
                if (file_line_number > 4000)
                {
                    file_line_number = 4000;
                    Debug.WriteLine("### FG ### Automotive file_line_number exceed maximum!");
                }
                List<string> errorList = new List<string>();
                errorList.Clear();
                StreamReader fileRead = new StreamReader(File.OpenRead(file_name));

                for (int i = 0; i < file_line_number; i++)
                {
                    reading = fileRead.ReadLine();
                    // Only the first line picks the separator, so a file must use one delimiter
                    // throughout: if get_config_file_format accepts that line every line is split
                    // on commas, otherwise on semicolons.
                    if (!first_line_read)
                    {
                        first_line_read = true;
                        if (GlobalVar.get_config_file_format(reading))
                            delimiter = ",";//csv file
                        else
                            delimiter = ";";
                    }
                    // A line with fewer than eight fields makes the indexing below throw, which
                    // ends the load in the catch block with the general load error instead of a
                    // per-line message.
                    string[] tempValues = reading.Split(delimiter.ToCharArray());
                    tempValues[0] = tempValues[0].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //replace
                    tempValues[1] = tempValues[1].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //replace
                    tempValues[2] = tempValues[2].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //replace
                    tempValues[3] = tempValues[3].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //replace
                    tempValues[4] = tempValues[4].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //replace
                    tempValues[5] = tempValues[5].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //replace
                    tempValues[6] = tempValues[6].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //replace
                    tempValues[7] = tempValues[7].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point); //replace

                    startAmplitude = float.Parse(tempValues[0]);
                    endAmplitude = float.Parse(tempValues[1]);
                    startFrequency = float.Parse(tempValues[2]);
                    endFrequency = float.Parse(tempValues[3]);
                    phase = int.Parse(tempValues[4]);
                    startOffset = float.Parse(tempValues[5]);
                    endOffset = float.Parse(tempValues[6]);
                    // The time field is divided by 1000 on load and
                    // fg_auto_write_setup_to_string_array multiplies it by 1000 on save, so a
                    // field of 250 is stored as 0.25 and written back as 250.
                    t = Convert.ToDouble(tempValues[7]);
                    t = t / 1000;
                    time = (float)t;

                    // Times below fg_minimum_time_ms are raised to it before any check runs.
                    if (time < fg_minimum_time_ms)
                        time = fg_minimum_time_ms;

                    // An all-zero line is skipped without any check and its array slot keeps its
                    // old contents, but it still counts toward the sequence length set after the
                    // loop.
                    if (startAmplitude == 0 && endAmplitude == 0 && startFrequency == 0 && endFrequency == 0 && phase == 0 && startOffset == 0 && endOffset == 0 && time == 0)
                    {
                        Debug.WriteLine("### FG ### All data are 0 in this setup line {0}!", i);
                        continue;
                    }

                    // Each check below adds a message and carries on, so one line can yield
                    // several messages and every line is still checked; i + 1 is the 1-based line
                    // number in the file.
                    if (time > 36000000)
                    {
                        error_str = fg_make_an_error_message(i + 1, GlobalVar.language_general_value_out_of_range);
                        errorList.Add(error_str);
                    }
                    if (time < fg_minimum_time_ms)
                    {
                        error_str = fg_make_an_error_message(i + 1, GlobalVar.language_general_value_out_of_range);
                        errorList.Add(error_str);
                    }
                    // Start and end peaks are checked separately, and amplitude plus offset must
                    // not exceed fg_nominal: with fg_nominal 300, a line with amplitude 200 and
                    // offset 150 fails.
                    if (startAmplitude + startOffset > fg_nominal)
                    {
                        error_str = fg_make_an_error_message(i + 1, GlobalVar.language_fg_greaterErr_startAmpPlusOff_nom);
                        errorList.Add(error_str);
                    }
                    if (endAmplitude + endOffset > fg_nominal)
                    {
                        error_str = fg_make_an_error_message(i + 1, GlobalVar.language_fg_greaterErr_ampPlusOff_nom);
                        errorList.Add(error_str);
                    }
                    // When fg_psb_negative_support is set and the current output type is
                    // fg_arbitrary_output_type, amplitude may exceed offset; in every other case
                    // amplitude above offset is reported for both start and end.
                    if (fg_psb_negative_support && GlobalVar.Output_Type.Current == fg_arbitrary_output_type)
                    {
                    }
                    else
                    {
                        if (startAmplitude > startOffset)
                        {
                            error_str = fg_make_an_error_message(i + 1, GlobalVar.language_fg_greaterErr_startAmp_offset);
                            errorList.Add(error_str);
                        }
                        if (endAmplitude > endOffset)
                        {
                            error_str = fg_make_an_error_message(i + 1, GlobalVar.language_fg_greaterErr_endAmp_offset);
                            errorList.Add(error_str);
                        }
                    }

                    // Phase is an integer in degrees and may be at most 359; a frequency above
                    // 10000 at either end is rejected.
                    if (phase > 359)
                    {
                        error_str = fg_make_an_error_message(i + 1, GlobalVar.language_fg_greaterErr_phase_359);
                        errorList.Add(error_str);
                    }

                    if (startFrequency > 10000 || endFrequency > 10000)
                    {
                        error_str = fg_make_an_error_message(i + 1, GlobalVar.language_fg_greaterErr_freq_10000);
                        errorList.Add(error_str);
                    }
                    //***************************************** slope&frequency judgement

                    float nominal_divided_by_two = fg_nominal / 2;
                    float offset_delta = 0;
                    // A change in amplitude or offset across a step must be fast enough: the
                    // change divided by time/1000 must reach fg_nominal * 0.000725. With
                    // fg_nominal 300 the limit is 0.2175, so an amplitude going from 10 to 12 over
                    // a stored time of 10000 gives 2 / 10 = 0.2 and is reported. An unchanged
                    // value, with a delta of 0, is never reported.
                    float GlobalVar_FG_Control_WritingSpeedEx = fg_nominal * 0.000725f;
                    float temp_flaot_VI = 0;
                    float real_amp_delta = time / 1000;
                    // The branches produce the absolute difference, so the delta is never
                    // negative; the same pattern is repeated for offset and frequency.
                    if (startAmplitude == endAmplitude)
                        offset_delta = 0;
                    else if (startAmplitude > endAmplitude)
                        offset_delta = startAmplitude - endAmplitude;
                    else
                        offset_delta = endAmplitude - startAmplitude;
                    temp_flaot_VI = offset_delta / real_amp_delta;
                    if ((offset_delta) > 0 && temp_flaot_VI < GlobalVar_FG_Control_WritingSpeedEx)
                    {
                        error_str = fg_make_an_error_message(i + 1, GlobalVar.language_fg_slope_err_ac);
                        errorList.Add(error_str);
                    }
                    if (startOffset == endOffset)
                        offset_delta = 0;
                    else if (startOffset > endOffset)
                        offset_delta = startOffset - endOffset;
                    else
                        offset_delta = endOffset - startOffset;

                    temp_flaot_VI = offset_delta / real_amp_delta;
                    if ((offset_delta) > 0 && temp_flaot_VI < GlobalVar_FG_Control_WritingSpeedEx)
                    {
                        error_str = fg_make_an_error_message(i + 1, GlobalVar.language_fg_slope_err_dc);
                        errorList.Add(error_str);
                    }

                    // Frequency uses a fixed limit of 9.3 per time/1000 instead of one scaled by
                    // fg_nominal: 100 to 150 over a stored time of 10000 gives 50 / 10 = 5 and is
                    // reported.
                    float temp_f = 0;
                    if (startFrequency == endFrequency)
                        offset_delta = 0;
                    else if (startFrequency > endFrequency)
                        offset_delta = startFrequency - endFrequency;
                    else
                        offset_delta = endFrequency - startFrequency;
                    temp_f = offset_delta / real_amp_delta;
                    if ((offset_delta) > 0 && temp_f < 9.3f)
                    {
                        error_str = fg_make_an_error_message(i + 1, GlobalVar.language_fg_slope_err_freq);
                        errorList.Add(error_str);
                    }




                    // Rows are stored only while no line so far has failed, so lines after the
                    // first failing one are checked but not stored, and lines before it are
                    // already in arrayAutoSetupStruct_U when false is returned.
                    if (errorList.Count == 0)
                    {
                        arrayAutoSetupStruct_U[i].startAmplitude = startAmplitude;
                        arrayAutoSetupStruct_U[i].endAmplitude = endAmplitude;
                        arrayAutoSetupStruct_U[i].startFrequency = startFrequency;
                        arrayAutoSetupStruct_U[i].endFrequency = endFrequency;
                        arrayAutoSetupStruct_U[i].phase = phase;
                        arrayAutoSetupStruct_U[i].startOffset = startOffset;
                        arrayAutoSetupStruct_U[i].endOffset = endOffset;
                        arrayAutoSetupStruct_U[i].time = time;
                    }
                }

                // On any error the modal Seq_File_Error dialog lists every message with the file
                // name, and the sequence fields in element 0 stay as they were.
                if (errorList.Count > 0)
                {
                    Seq_File_Error p = new Seq_File_Error();
                    p.listError = errorList;
                    p.error_file_name = file_name;
                    p.ShowDialog();
                    p.Dispose();
                    fileRead.Close();
                    return false;
                }

                // The line count chooses the sequence kind: more than 100 lines makes a manual
                // user sequence whose step selector goes up to 4000, otherwise an arbitrary
                // sequence limited to 100. For example, 150 lines give UserSequenceForManual and
                // 80 give ArbitrarySequence.
                if (file_line_number > 100)
                {
                    numericUpDown_auto_sequence.Maximum = 4000;
                    arrayAutoSetupStruct_U[0].auto_seq_type = (byte)GlobalVar.Control_SeqKind.UserSequenceForManual;
                    Debug.WriteLine("### FG ### Automotive file_line_number exceed 100, manual mode.");
                }
                else
                {
                    numericUpDown_auto_sequence.Maximum = 100;
                    arrayAutoSetupStruct_U[0].auto_seq_type = (byte)GlobalVar.Control_SeqKind.ArbitrarySequence;
                    Debug.WriteLine("### FG ### Automotive file_line_number <= 100, Arboitrary mode.");
                }

                fg_auto_disable_items_for_manual_mode();

                // Step count, maximum and end step all take the capped line count, skipped
                // all-zero lines included; sequence_number_max is the row count the save path
                // uses.
                arrayAutoSetupStruct_U[0].sequence_number = file_line_number;
                arrayAutoSetupStruct_U[0].sequence_number_max = file_line_number;
                arrayAutoSetupStruct_U[0].end_sequence_num = file_line_number;
                fileRead.Close();
                return true;
            }
            catch
            {
                // Any exception, such as a missing file, a short line or an unparsable number,
                // ends here with the general load error and false.
                Debug.WriteLine("### FG ### fg_auto_load_setup_from_file() exception!");
                MessageBox.Show(GlobalVar.language_fg_load_file_err);
                return false;
            }
        }
        /* This function is to write the setup data into an array */
        private bool fg_auto_write_setup_to_string_array()
        {
            // Renders each stored step as one line of eight semicolon-separated fields in
            // arrayAutoSetupString, in step order, for button_auto_save_Click to write out. On an
            // exception it returns false, and rows already rendered stay in the array.
            try
            {
                float startAmplitude = 0;
                float endAmplitude = 0;
                float startFrequency = 0;
                float endFrequency = 0;
                int phase = 0;
                float startOffset = 0;
                float endOffset = 0;
                float time = 0;
                String writingString = "";
                // Outside manual mode one row is written for each step of the sequence; with no
                // file loaded or profile calculated, the 99 device steps are written.
                int count = arrayAutoSetupStruct_U[0].sequence_number_max;
                if (count < 1) count = 99;

                // For a manual user sequence the row count comes from fg_auto_user_seq_count
                // instead, which overrides the fallback of 99 above.
                if ((int)GlobalVar.Control_SeqKind.UserSequenceForManual == arrayAutoSetupStruct_U[0].auto_seq_type)
                    count = fg_auto_user_seq_count;

                for (int i = 0; i < count; i++)
                {
                    startAmplitude = arrayAutoSetupStruct_U[i].startAmplitude;
                    endAmplitude = arrayAutoSetupStruct_U[i].endAmplitude;
                    startFrequency = arrayAutoSetupStruct_U[i].startFrequency;
                    endFrequency = arrayAutoSetupStruct_U[i].endFrequency;
                    phase = arrayAutoSetupStruct_U[i].phase;
                    startOffset = arrayAutoSetupStruct_U[i].startOffset;
                    endOffset = arrayAutoSetupStruct_U[i].endOffset;
                    time = arrayAutoSetupStruct_U[i].time;
                    // Time is scaled back to the file's scale and formatted with no decimals, so
                    // any fraction left after the multiplication is rounded away.
                    time = time * 1000;

                    string startAmplitudeString = startAmplitude.ToString();
                    string endAmlpitudeString = endAmplitude.ToString();
                    string startFrequencyString = startFrequency.ToString();
                    string endFrequencyString = endFrequency.ToString();
                    string phaseString = phase.ToString();
                    string startOffsetString = startOffset.ToString();
                    string endOffsetString = endOffset.ToString();
                    string timeString = time.ToString("0");

                    //replace
                    startAmplitudeString = startAmplitudeString.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    // Number text gets the decimal point from the config_ pair of GlobalVar here,
                    // while loading normalises with the os_ pair.
                    endAmlpitudeString = endAmlpitudeString.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    startFrequencyString = startFrequencyString.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    endFrequencyString = endFrequencyString.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    phaseString = phaseString.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    startOffsetString = startOffsetString.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    endOffsetString = endOffsetString.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    timeString = timeString.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    // Fields are joined with semicolons whatever delimiter the loaded file used,
                    // so a file read with commas is saved with semicolons.
                    writingString = startAmplitudeString + ";";
                    writingString += endAmlpitudeString + ";";
                    writingString += startFrequencyString + ";";
                    writingString += endFrequencyString + ";";
                    writingString += phaseString + ";";
                    writingString += startOffsetString + ";";
                    writingString += endOffsetString + ";";
                    writingString += timeString;

                    arrayAutoSetupString[i] = writingString;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_auto_write_setup_to_string_array() exception!");
                return false;
            }
        }
        #endregion

        #region FG automotive GUI event handlers
        /// <summary>
        /// Does nothing in demo mode. Otherwise the button stays disabled during the device read,
        /// the result message is shown, and the UI is refreshed only on success, but settings are
        /// synced to the driver level either way.
        /// </summary>
        private void button_auto_download_Click(object sender, EventArgs e)
        {
            try
            {
                if (GlobalVar.boolDemoMode)
                    return;
                button_auto_download.Enabled = false;
                bool ret = fg_auto_read_sequence_setup_from_device();
                fg_show_message_after_downloading(ret);
                button_auto_download.Enabled = true;
                if (ret)
                    fg_auto_refresh_ui_setting();
                fg_auto_sync_settings_to_driver_level();
            }
            catch
            {
                Debug.WriteLine("### FG ### button_auto_download_Click() exception!");
            }
        }

        private void button_auto_open_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens in the public documents folder when no file has been used yet;
                // otherwise it opens in the last file's folder and preselects that file only if it
                // still exists.
                if ("" == fg_auto_file_name)
                {
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else
                {
                    if (File.Exists(fg_auto_file_name))
                    {
                        openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_auto_file_name);
                        openFileDialog_arbitrary.FileName = Path.GetFileName(fg_auto_file_name);
                    }
                    else
                    {
                        openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_auto_file_name);
                        openFileDialog_arbitrary.FileName = "";
                    }
                }

                if (openFileDialog_arbitrary.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    bool ret = fg_auto_load_setup_from_file(openFileDialog_arbitrary.FileName);
                    if (ret)
                    {
                        fg_auto_refresh_ui_setting();
                        fg_auto_sync_settings_to_driver_level();
                    }
                    // The chosen name is kept even when loading fails, so the next open or save
                    // starts from it.
                    fg_auto_file_name = openFileDialog_arbitrary.FileName;
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### button_auto_open_Click() exception!");
            }
        }
        private void button_auto_save_Click(object sender, EventArgs e)
        {
            try
            {
                string writingString = "";
                // The dialog's starting folder and file name follow the same rule as in
                // button_auto_open_Click.
                if ("" == fg_auto_file_name)
                {
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else
                {
                    if (File.Exists(fg_auto_file_name))
                    {
                        saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_auto_file_name);
                        saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_auto_file_name);
                    }
                    else
                    {
                        saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_auto_file_name);
                        saveFileDialog_arbitrary.FileName = "";
                    }
                }

                if (DialogResult.OK == saveFileDialog_arbitrary.ShowDialog())
                {
                    Stream s;
                    // OpenFile creates or opens the chosen file and it is closed at once; the name
                    // is kept before the rows are built.
                    if ((s = saveFileDialog_arbitrary.OpenFile()) != null)
                        s.Close();
                    else
                        Debug.WriteLine("### FG ### Auto save csv file error!");

                    fg_auto_file_name = saveFileDialog_arbitrary.FileName;

                    // Its return value is not checked, so the lines written are whatever
                    // arrayAutoSetupString holds afterwards.
                    fg_auto_write_setup_to_string_array();

                    // File.Create empties any existing file before the writer opens it.
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();
                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // This count rule matches the one in fg_auto_write_setup_to_string_array,
                        // so exactly the rows rendered there are written, one per line.
                        int count = arrayAutoSetupStruct_U[0].sequence_number_max;
                        if (count < 1) count = 99;
                        if ((int)GlobalVar.Control_SeqKind.UserSequenceForManual == arrayAutoSetupStruct_U[0].auto_seq_type)
                            count = fg_auto_user_seq_count;
                        for (int i = 0; i < count; i++)
                        {
                            writingString = arrayAutoSetupString[i];
                            tw.WriteLine(writingString);
                        }
                        tw.Close();//close file after writing.
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### button_save_to_file_Click() exception!");
            }
        }

        private void button_auto_show_graph_Click(object sender, EventArgs e)
        {
            float startAmplitude, endAmplitude, startOffset, endOffset, startFrequency, endFrequency, time;
            int phase;

            List<FgArbitraryGraphPara> p = new List<FgArbitraryGraphPara>();

            try
            {
                // start_sequence_num and end_sequence_num are 1-based and inclusive: start 2 and
                // end 4 graph indices 1, 2 and 3.
                for (int i = arrayAutoSetupStruct_U[0].start_sequence_num - 1; i <= arrayAutoSetupStruct_U[0].end_sequence_num - 1; i++)
                {
                    startAmplitude = arrayAutoSetupStruct_U[i].startAmplitude;
                    endAmplitude = arrayAutoSetupStruct_U[i].endAmplitude;
                    startOffset = arrayAutoSetupStruct_U[i].startOffset;
                    endOffset = arrayAutoSetupStruct_U[i].endOffset;
                    startFrequency = arrayAutoSetupStruct_U[i].startFrequency;
                    endFrequency = arrayAutoSetupStruct_U[i].endFrequency;
                    phase = arrayAutoSetupStruct_U[i].phase;
                    time = arrayAutoSetupStruct_U[i].time;

                    FgArbitraryGraphPara l = new FgArbitraryGraphPara();

                    // Each step becomes one FgArbitraryGraphPara in step order, with zero passed
                    // for the three trailing arguments of set_arbitrary_para.
                    GlobalVar.set_arbitrary_para(l, startAmplitude, endAmplitude, startFrequency, endFrequency, startOffset, endOffset, phase, time, 0, 0, 0);
                    p.Add(l);
                }

                // The graph form is modeless and owned by this form; it gets the device index,
                // mode_u from element 0, the step list and the tab caption.
                FrmXYZoomScroll tmpForm = new FrmXYZoomScroll(device_index, arrayAutoSetupStruct_U[0].mode_u, p, tabPage_automotive.Text);
                tmpForm.Owner = this;
                tmpForm.Show();
            }
            catch
            {
                Debug.WriteLine("### FG ### button_show_graph_arbitrary_Click() exception!");
            }
        }
        private void button_auto_upload_Click(object sender, EventArgs e)
        {
            try
            {
                bool ret = true;
                button_auto_upload.Enabled = false;
                // For a manual user sequence nothing is sent and ret stays true, so the refresh
                // after loading reports success; other kinds are sent through
                // fg_load_setup_to_device.
                if ((int)GlobalVar.Control_SeqKind.UserSequenceForManual == arrayAutoSetupStruct_U[0].auto_seq_type)
                {
                    /* No need to set Sequence.cfg file, downloading arbitrary setup will be fine */
                }
                else
                {
                    ret = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
                }
                fg_refresh_ui_after_loading(ret);
                button_auto_upload.Enabled = true;
            }
            catch
            {
                Debug.WriteLine("### FG ### button_auto_upload_Click() exception!");
            }
        }
        /// <summary>
        /// The start and stop icons only pass on to fg_start_handler and fg_stop_handler.
        /// </summary>
        private void pictureBox_auto_start_Click(object sender, EventArgs e)
        {
            fg_start_handler();
        }
        private void pictureBox_auto_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }
        #endregion

        #region Visual updater
        /// <summary>
        /// Disables every edit field and every file and device button while the generator runs, and
        /// enables them when it stops.
        /// </summary>
        private void fg_auto_set_tabPage_button_textbox_enable()
        {
            try
            {
                bool enable = (!fg_is_running);
                textBox_auto_start_ac.Enabled = enable;
                textBox_auto_end_ac.Enabled = enable;
                textBox_auto_start_dc.Enabled = enable;
                textBox_auto_end_dc.Enabled = enable;
                textBox_auto_start_freq.Enabled = enable;
                textBox_auto_end_freq.Enabled = enable;
                textBox_auto_phase.Enabled = enable;
                textBox_auto_time.Enabled = enable;
                button_auto_download.Enabled = enable;
                button_auto_open.Enabled = enable;
                button_auto_save.Enabled = enable;
                button_auto_clear.Enabled = enable;
                textBox_auto_cycles.Enabled = enable;
                textBox_auto_start_seq.Enabled = enable;
                textBox_auto_end_seq.Enabled = enable;
                // Access mode 1 keeps upload disabled whether or not the generator runs.
                if (fg_access_mode == 1) //Observer Mode
                    button_auto_upload.Enabled = false;
                else //Remote Mode
                    button_auto_upload.Enabled = enable;

                // This check comes last so that, for a manual user sequence, download and upload
                // stay disabled even when idle, overriding the settings above.
                if ((int)GlobalVar.Control_SeqKind.UserSequenceForManual == arrayAutoSetupStruct_U[0].auto_seq_type)
                {
                    button_auto_download.Enabled = false;
                    button_auto_upload.Enabled = false;
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_auto_set_tabPage_button_textbox_enable() exception!");
            }
        }
        #endregion
    }
}
