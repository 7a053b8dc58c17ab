/*
 * Saves and loads the 100-point user voltage curve for the fourth MPPT tab, shows device-read or
 * locally built curves in zoomable graph windows, swaps button images on hover, and keeps the DIN
 * EN 50530 settings in step with the device. The file handlers share fg_mppt4_voltage and
 * fg_mppt4_user_curve_voltage_value_file_name. That path is remembered only when a save or load
 * goes through. The graph buttons turn the per-tab setup arrays into lists of FgArbitraryGraphPara
 * segments for FrmXYZoomScroll. The EN 50530 combo handlers copy each choice into
 * fg_en50530_struct, send it with fg_en50530_set_one_parameter, and then redraw the panels that
 * depend on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Easy_Power.Properties;
using System.IO;
using System.Threading;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Writes fg_mppt4_voltage as 100 text lines, one value per line, to a file the user picks.
        /// The dialog starts in the public documents folder when no file has been used yet. It
        /// starts on the last file when that file still exists. It starts in the last file's
        /// folder, with no name filled in, when that file has gone.
        /// </summary>
        private void button_mppt4_save_to_file_Click(object sender, EventArgs e)
        {
            string line_temp = "";
            // Kept so the catch below can put the remembered path back when any step after the
            // dialog throws.
            string previous_file_name = fg_mppt4_user_curve_voltage_value_file_name;

            try
            {
                // An empty name means nothing has been saved or loaded in this session, so
                // Path.GetDirectoryName would have no folder to give.
                if ("" == fg_mppt4_user_curve_voltage_value_file_name)
                {
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_mppt4_user_curve_voltage_value_file_name))
                {
                    // The last file still exists, so both its folder and its name are offered
                    // again.
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_mppt4_user_curve_voltage_value_file_name);
                    saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_mppt4_user_curve_voltage_value_file_name);
                }
                else
                {
                    // The file has vanished but its folder is still a sensible place to start
                    // browsing.
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_mppt4_user_curve_voltage_value_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }

                // Cancelling the dialog leaves both the file and the remembered path untouched.
                if (saveFileDialog_arbitrary.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Stream stream_temp;
                    // OpenFile creates or opens the chosen file. The stream is closed straight
                    // away, so the writer below can open the same path.
                    if ((stream_temp = saveFileDialog_arbitrary.OpenFile()) != null)
                    {
                        stream_temp.Close();
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("### FG ### MPPT 4 user curve voltage save file error!");
                    }

                    // The path is remembered before writing; the catch puts the previous one back
                    // if writing later fails.
                    fg_mppt4_user_curve_voltage_value_file_name = saveFileDialog_arbitrary.FileName;
                    // Truncates any earlier content, so a longer old file leaves no stale lines
                    // after the 100 new ones.
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose(); /*重複使用.CreateNew會造成System.IO.IOException已經有檔案的例外錯誤*/

                    // StreamWriter on a path replaces the file, and the using block disposes the
                    // writer even if a write throws.
                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // The count of 100 must match the loader, which reads exactly 100 lines
                        // back and rejects a file that has fewer.
                        for (int i = 0; i < 100; i++)
                        {
                            line_temp = fg_mppt4_voltage[i].ToString();
                            // The decimal separator is normalised through the GlobalVar config
                            // pair before writing. The loader does its own swap with the os pair,
                            // so files saved here read back under either separator setting.
                            line_temp = line_temp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                            tw.WriteLine(line_temp);
                        }

                        // Close inside using is redundant with Dispose but harmless; the data is
                        // flushed here.
                        tw.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("### FG ### button_mppt4_save_to_file_Click() exception!");
                // Put back so the remembered path still points at the last file that was written
                // without error; the message box then shows the exception text.
                fg_mppt4_user_curve_voltage_value_file_name = previous_file_name;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads 100 lines from file_name into a scratch array and copies them into
        /// fg_mppt4_voltage only when every line parses and none exceeds fg_nominal_voltage.
        /// Returns true on success. A range failure opens Seq_File_Error listing every offending
        /// line, and a parse or read failure shows the general load error; both return false and
        /// leave fg_mppt4_voltage unchanged. Only the upper bound is checked here, so negative
        /// values pass.
        /// </summary>
        private bool fg_mppt4_load_user_curve_voltage_from_file(string file_name)
        {
            float u_temp;
            string line_temp;
            string error_temp;
            List<string> errorString = new List<string>();

            errorString.Clear();
            // Scratch buffer: the live curve must not be half-overwritten when a later line fails.
            float[] u_array = new float[100];

            // Opened before the try, so a missing or locked file throws out to the caller rather
            // than reaching this method's catch; button_mppt4_load_from_file_Click catches it.
            StreamReader streamReader = new StreamReader(File.OpenRead(file_name));

            try
            {
                // Reads exactly 100 lines; any extra lines in the file are ignored.
                for (int i = 0; i < 100; i++)
                {
                    // A file shorter than 100 lines gives null here, and the Replace call throws;
                    // the catch then reports a general load error.
                    line_temp = streamReader.ReadLine();
                    // Swaps the separator through the os pair, so float.Parse, which uses the
                    // current culture, accepts files written under the other separator.
                    line_temp = line_temp.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    u_temp = float.Parse(line_temp);

                    // A value above nominal voltage is recorded but the loop keeps going, so the
                    // user sees all out-of-range lines at once rather than one per attempt.
                    if (u_temp > fg_nominal_voltage)
                    {
                        error_temp = fg_make_an_error_message((i + 1), GlobalVar.language_general_value_out_of_range);
                        errorString.Add(error_temp);
                    }

                    // Values are collected first; fg_mppt4_voltage is only overwritten once the
                    // whole file was accepted.
                    if (0 == errorString.Count())
                    {
                        u_array[i] = u_temp;
                    }
                }

                // Any recorded range error rejects the whole file, even if the rest would fit.
                if (errorString.Count() > 0)
                {
                    // The error dialog is given the full list and the file name, shown modally,
                    // then disposed because ShowDialog does not dispose the form.
                    Seq_File_Error seq_File_Error = new Seq_File_Error();

                    seq_File_Error.listError = errorString;
                    seq_File_Error.error_file_name = file_name;

                    seq_File_Error.ShowDialog();
                    seq_File_Error.Dispose();

                    // Closed on each return path by hand, since the reader is not inside a using
                    // block.
                    streamReader.Close();
                    return false;
                }

                // Reached only when all 100 values parsed and passed the range check, so the live
                // curve is replaced in one go.
                for (int i = 0; i < 100; i++)
                    fg_mppt4_voltage[i] = u_array[i];

                streamReader.Close();
                return true;
            }
            catch
            {
                // Catches parse errors such as a non-numeric line, as well as the null line from a
                // short file.
                MessageBox.Show(GlobalVar.language_fg_load_file_err);
                streamReader.Close();
                return false;
            }
        }

        /// <summary>
        /// Lets the user choose a curve file, loads it through
        /// fg_mppt4_load_user_curve_voltage_from_file, and on success redraws the curve display.
        /// The dialog's starting folder and file follow the same three cases as the save button.
        /// </summary>
        private void button_mppt4_load_from_file_Click(object sender, EventArgs e)
        {
            try
            {
                // Same fallback order as when saving: public documents when no file is known,
                // otherwise the last file or its folder.
                if ("" == fg_mppt4_user_curve_voltage_value_file_name)
                {
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_mppt4_user_curve_voltage_value_file_name))
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_mppt4_user_curve_voltage_value_file_name);
                    openFileDialog_arbitrary.FileName = Path.GetFileName(fg_mppt4_user_curve_voltage_value_file_name);
                }
                else
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_mppt4_user_curve_voltage_value_file_name);
                    openFileDialog_arbitrary.FileName = "";
                }

                if (openFileDialog_arbitrary.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Validation and copying into fg_mppt4_voltage both happen inside this call. A
                    // false result means the curve was left as it was and the user has already
                    // been shown why.
                    bool check_ok = fg_mppt4_load_user_curve_voltage_from_file(openFileDialog_arbitrary.FileName);

                    if (check_ok)
                    {
                        fg_mppt4_refresh_user_curve_voltage_display();

                        // Remembered only after a good load, so a rejected file does not become
                        // the next dialog's default.
                        fg_mppt4_user_curve_voltage_value_file_name = openFileDialog_arbitrary.FileName;
                    }
                }
            }
            catch
            {
                // Also catches exceptions thrown before the loader's own try, such as
                // File.OpenRead failing on a file that cannot be read.
                System.Diagnostics.Debug.WriteLine("### FG ### button_mppt4_load_from_file_Click() exception!");
            }
        }

        /// <summary>
        /// Reads the device's computed user-curve result and opens a graph window plotting its
        /// voltage, current and power arrays.
        /// </summary>
        private void button_mppt4_show_Click(object sender, EventArgs e)
        {
            // Raises the device's loading flag around the read so other device traffic can tell a
            // loading command is under way. It is cleared again right after the read returns.
            GlobalVar.mDeviceInfo.setFgIsLoadingCmd(device_index, true);
            // Short pause between raising the flag and starting the read.
            Thread.Sleep(50);
            fg_mppt4_read_user_curve_result();
            // Cleared before the window is built, so the graph window never runs with the flag
            // still set.
            GlobalVar.mDeviceInfo.setFgIsLoadingCmd(device_index, false);

            // The three result arrays are handed to the window just after
            // fg_mppt4_read_user_curve_result has filled them.
            FrmXYZoomScroll mFrmXYZoomScroll = new FrmXYZoomScroll(device_index, fg_mppt4_user_curve_result_u, fg_mppt4_user_curve_result_i, fg_mppt4_user_curve_result_p);

            // Setting the owner keeps the non-modal window above this form and closes it with this
            // form.
            mFrmXYZoomScroll.Owner = this;
            mFrmXYZoomScroll.Show();
        }

        /// <summary>
        /// The MPPT start and stop images change on hover only in the state where that button
        /// applies. Start reacts while nothing is running and stop while running, so a button that
        /// cannot be used keeps its current image. Solid green or red shows on hover, and the light
        /// version comes back on leave.
        /// </summary>
        private void pictureBox_mppt1_start_MouseHover(object sender, EventArgs e)
        {
            if (!fg_is_running)
                pictureBox_mppt1_start.Image = Resources.button_play_solid_green_x48;
        }

        private void pictureBox_mppt1_start_MouseLeave(object sender, EventArgs e)
        {
            if (!fg_is_running)
                pictureBox_mppt1_start.Image = Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// The stop image only reacts while a run is going; when idle its image is left as set
        /// elsewhere.
        /// </summary>
        private void pictureBox_mppt1_stop_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running)
                pictureBox_mppt1_stop.Image = Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_mppt1_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running)
                pictureBox_mppt1_stop.Image = Resources.button_stop_light_red_x48;
        }


        /// <summary>
        /// Same hover scheme for the second MPPT tab's start button: solid green on hover, light
        /// green on leave, while nothing runs.
        /// </summary>
        private void pictureBox_mppt2_start_MouseHover(object sender, EventArgs e)
        {
            if (!fg_is_running)
                pictureBox_mppt2_start.Image = Resources.button_play_solid_green_x48;
        }

        private void pictureBox_mppt2_start_MouseLeave(object sender, EventArgs e)
        {
            if (!fg_is_running)
                pictureBox_mppt2_start.Image = Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// Same running-only rule as the first tab's stop button.
        /// </summary>
        private void pictureBox_mppt2_stop_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running)
                pictureBox_mppt2_stop.Image = Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_mppt2_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running)
                pictureBox_mppt2_stop.Image = Resources.button_stop_light_red_x48;
        }


        /// <summary>
        /// Same hover scheme for the third MPPT tab's start button.
        /// </summary>
        private void pictureBox_mppt3_start_MouseHover(object sender, EventArgs e)
        {
            if (!fg_is_running)
                pictureBox_mppt3_start.Image = Resources.button_play_solid_green_x48;
        }

        private void pictureBox_mppt3_start_MouseLeave(object sender, EventArgs e)
        {
            if (!fg_is_running)
                pictureBox_mppt3_start.Image = Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// Same running-only rule for the third tab's stop button.
        /// </summary>
        private void pictureBox_mppt3_stop_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running)
                pictureBox_mppt3_stop.Image = Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_mppt3_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running)
                pictureBox_mppt3_stop.Image = Resources.button_stop_light_red_x48;
        }


        /// <summary>
        /// Same hover scheme for the fourth MPPT tab's start button.
        /// </summary>
        private void pictureBox_mppt4_start_MouseHover(object sender, EventArgs e)
        {
            if (!fg_is_running)
                pictureBox_mppt4_start.Image = Resources.button_play_solid_green_x48;
        }

        private void pictureBox_mppt4_start_MouseLeave(object sender, EventArgs e)
        {
            if (!fg_is_running)
                pictureBox_mppt4_start.Image = Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// Same running-only rule for the fourth tab's stop button.
        /// </summary>
        private void pictureBox_mppt4_stop_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running)
                pictureBox_mppt4_stop.Image = Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_mppt4_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running)
                pictureBox_mppt4_stop.Image = Resources.button_stop_light_red_x48;
        }

        /// <summary>
        /// Previews the sine setup as a single segment with the same start and end amplitude,
        /// frequency and offset, so the graph shows a steady sine with no sweep.
        /// </summary>
        private void button_show_graph_sine_Click(object sender, EventArgs e)
        {
            try
            {
                List<FgArbitraryGraphPara> mFgArbitraryPara = new List<FgArbitraryGraphPara>();
                FgArbitraryGraphPara mFgArbitraryGraphPara = new FgArbitraryGraphPara();
                float startAmplitude = SinSeqSetupStruct_temp.startAmplitude;
                float startOffset = SinSeqSetupStruct_temp.startOffset;
                float startFrequency = SinSeqSetupStruct_temp.startFrequency;

                // From the arbitrary preview's call, the value slots in order are start and end
                // amplitude, start and end frequency, start and end offset, phase, time, then
                // voltage, current and power. Here the phase is 0 and the time is 1000, with the
                // last three unused.
                GlobalVar.set_arbitrary_para(mFgArbitraryGraphPara, startAmplitude, startAmplitude, startFrequency, startFrequency, startOffset, startOffset, 0, 1000, 0, 0, 0);
                mFgArbitraryPara.Add(mFgArbitraryGraphPara);
                // The tab caption becomes the window title, and mode_u is passed through to
                // FrmXYZoomScroll unchanged.
                FrmXYZoomScroll mFrmDrawGraph = new FrmXYZoomScroll(device_index, SinSeqSetupStruct_temp.mode_u, mFgArbitraryPara, tabPage_sine.Text);

                mFrmDrawGraph.Owner = this;
                mFrmDrawGraph.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### button_show_graph_sine_Click() exception!");
            }
        }

        /// <summary>
        /// Previews the triangle as two straight segments: a rise from offset to offset plus
        /// amplitude over step 0's time, then a fall back over step 1's time. Amplitude and
        /// frequency are zero, so only the offset line is drawn.
        /// </summary>
        private void button_show_graph_triangle_Click(object sender, EventArgs e)
        {
            List<FgArbitraryGraphPara> mFgArbitraryPara = new List<FgArbitraryGraphPara>();

            try
            {
                FgArbitraryGraphPara mFgArbitraryGraphPara01 = new FgArbitraryGraphPara();
                // Rising edge. For example, offset 10 and amplitude 5 give a line from 10 to 15
                // over arrayTriangleSeqSetupStruct_temp[0].time.
                GlobalVar.set_arbitrary_para(mFgArbitraryGraphPara01,
                                              0,
                                              0,
                                              0,
                                              0,
                                              arrayTriangleSeqSetupStruct_temp[0].startOffset,
                                             (arrayTriangleSeqSetupStruct_temp[0].startOffset + arrayTriangleSeqSetupStruct_temp[0].startAmplitude),
                                              0,
                                              arrayTriangleSeqSetupStruct_temp[0].time,
                                              0,
                                              0,
                                              0);
                mFgArbitraryPara.Add(mFgArbitraryGraphPara01);

                FgArbitraryGraphPara mFgArbitraryGraphPara02 = new FgArbitraryGraphPara();
                // Falling edge from the peak back to the offset. It uses step 0's offset and
                // amplitude but step 1's duration.
                GlobalVar.set_arbitrary_para(mFgArbitraryGraphPara02,
                                              0,
                                              0,
                                              0,
                                              0,
                                             (arrayTriangleSeqSetupStruct_temp[0].startOffset + arrayTriangleSeqSetupStruct_temp[0].startAmplitude),
                                              arrayTriangleSeqSetupStruct_temp[0].startOffset,
                                              0,
                                              arrayTriangleSeqSetupStruct_temp[1].time,
                                              0,
                                              0,
                                              0);
                mFgArbitraryPara.Add(mFgArbitraryGraphPara02);
                // The voltage or current choice for the window is taken from step 0.
                FrmXYZoomScroll mFrmDrawGraph = new FrmXYZoomScroll(device_index, arrayTriangleSeqSetupStruct_temp[0].mode_u, mFgArbitraryPara, tabPage_triangle.Text);

                mFrmDrawGraph.Owner = this;
                mFrmDrawGraph.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### button_show_graph_triangle_Click() exception!");
            }
        }

        /// <summary>
        /// Previews the rectangle as two flat segments: a high level for step 0's time, then a low
        /// level for step 1's time.
        /// </summary>
        private void button_show_graph_rectangle_Click(object sender, EventArgs e)
        {
            try
            {
                List<FgArbitraryGraphPara> mFgArbitraryPara = new List<FgArbitraryGraphPara>();

                FgArbitraryGraphPara mFgArbitraryGraphPara01 = new FgArbitraryGraphPara();
                // High level is step 1's offset plus step 0's amplitude. For example, offset 2 and
                // amplitude 8 give a flat line at 10.
                GlobalVar.set_arbitrary_para(mFgArbitraryGraphPara01,
                                             0,
                                             0,
                                             0,
                                             0,
                                            (arrayRectangleSeqSetupStruct_temp[1].startOffset + arrayRectangleSeqSetupStruct_temp[0].startAmplitude),
                                            (arrayRectangleSeqSetupStruct_temp[1].startOffset + arrayRectangleSeqSetupStruct_temp[0].startAmplitude),
                                             0,
                                             arrayRectangleSeqSetupStruct_temp[0].time,
                                             0,
                                             0,
                                             0);
                mFgArbitraryPara.Add(mFgArbitraryGraphPara01);

                FgArbitraryGraphPara mFgArbitraryGraphPara02 = new FgArbitraryGraphPara();
                // Low level is step 1's offset alone, held for step 1's time.
                GlobalVar.set_arbitrary_para(mFgArbitraryGraphPara02,
                                             0,
                                             0,
                                             0,
                                             0,
                                             arrayRectangleSeqSetupStruct_temp[1].startOffset,
                                             arrayRectangleSeqSetupStruct_temp[1].startOffset,
                                             0,
                                             arrayRectangleSeqSetupStruct_temp[1].time,
                                             0,
                                             0,
                                             0);
                mFgArbitraryPara.Add(mFgArbitraryGraphPara02);
                FrmXYZoomScroll mFrmDrawGraph = new FrmXYZoomScroll(device_index, arrayRectangleSeqSetupStruct_temp[0].mode_u, mFgArbitraryPara, tabPage_rectangle.Text);

                mFrmDrawGraph.Owner = this;
                mFrmDrawGraph.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### button_show_graph_rectangle_Click() exception!");
            }
        }

        /// <summary>
        /// Previews the trapezoid as four segments built from step 0's offset and amplitude and the
        /// times of steps 0 to 3: rise, hold high, fall, hold low.
        /// </summary>
        private void button_show_graph_trapezoid_Click(object sender, EventArgs e)
        {
            try
            {
                List<FgArbitraryGraphPara> mFgArbitraryPara = new List<FgArbitraryGraphPara>();
                bool mode_u = arrayTrapezoidSeqSetupStruct_temp[0].mode_u;
                float startAmplitude = arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude;
                float startOffset = arrayTrapezoidSeqSetupStruct_temp[0].startOffset;
                float time01 = arrayTrapezoidSeqSetupStruct_temp[0].time;
                float time02 = arrayTrapezoidSeqSetupStruct_temp[1].time;
                float time03 = arrayTrapezoidSeqSetupStruct_temp[2].time;
                float time04 = arrayTrapezoidSeqSetupStruct_temp[3].time;

                FgArbitraryGraphPara mFgArbitraryGraphPara01 = new FgArbitraryGraphPara();
                // Rise from offset to offset plus amplitude over time01.
                GlobalVar.set_arbitrary_para(mFgArbitraryGraphPara01,
                                             0,
                                             0,
                                             0,
                                             0,
                                             startOffset,
                                             (startOffset + startAmplitude),
                                             0,
                                             time01,
                                             0,
                                             0,
                                             0);
                mFgArbitraryPara.Add(mFgArbitraryGraphPara01);

                FgArbitraryGraphPara mFgArbitraryGraphPara02 = new FgArbitraryGraphPara();
                // Hold at the peak over time02; start and end are equal, so the line is flat.
                GlobalVar.set_arbitrary_para(mFgArbitraryGraphPara02,
                                             0,
                                             0,
                                             0,
                                             0,
                                             (startOffset + startAmplitude),
                                             (startOffset + startAmplitude),
                                             0,
                                             time02,
                                             0,
                                             0,
                                             0);
                mFgArbitraryPara.Add(mFgArbitraryGraphPara02);

                FgArbitraryGraphPara mFgArbitraryGraphPara03 = new FgArbitraryGraphPara();
                // Fall from the peak back to the offset over time03.
                GlobalVar.set_arbitrary_para(mFgArbitraryGraphPara03,
                                             0,
                                             0,
                                             0,
                                             0,
                                             (startOffset + startAmplitude),
                                             startOffset,
                                             0,
                                             time03,
                                             0,
                                             0,
                                             0);
                mFgArbitraryPara.Add(mFgArbitraryGraphPara03);

                FgArbitraryGraphPara mFgArbitraryGraphPara04 = new FgArbitraryGraphPara();
                // Hold at the offset over time04 before the shape would repeat.
                GlobalVar.set_arbitrary_para(mFgArbitraryGraphPara04,
                                             0,
                                             0,
                                             0,
                                             0,
                                             startOffset,
                                             startOffset,
                                             0,
                                             time04,
                                             0,
                                             0,
                                             0);
                mFgArbitraryPara.Add(mFgArbitraryGraphPara04);

                FrmXYZoomScroll mFrmDrawGraph = new FrmXYZoomScroll(device_index, mode_u, mFgArbitraryPara, tabPage_trapezoid.Text);

                mFrmDrawGraph.Owner = this;
                mFrmDrawGraph.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### button_show_graph_trapezoid_Click() exception!");
            }
        }

        /// <summary>
        /// Previews the five DIN sequence steps, each a straight line from its start offset to its
        /// end offset over its own time.
        /// </summary>
        private void button_show_graph_din_Click(object sender, EventArgs e)
        {
            List<FgArbitraryGraphPara> mFgArbitraryPara = new List<FgArbitraryGraphPara>();

            try
            {
                // The count of 5 is fixed here, so arrayDinSeqSetupStruct_temp must hold at least
                // five entries or the catch takes over and no window opens.
                for (int i = 0; i < 5; i++)
                {
                    FgArbitraryGraphPara mFgArbitraryGraphPara = new FgArbitraryGraphPara();
                    GlobalVar.set_arbitrary_para(mFgArbitraryGraphPara,
                                                 0,
                                                 0,
                                                 0,
                                                 0,
                                                 arrayDinSeqSetupStruct_temp[i].startOffset,
                                                 arrayDinSeqSetupStruct_temp[i].endOffset,
                                                 0,
                                                 arrayDinSeqSetupStruct_temp[i].time,
                                                 0,
                                                 0,
                                                 0);
                    mFgArbitraryPara.Add(mFgArbitraryGraphPara);
                }

                FrmXYZoomScroll mFrmDrawGraph = new FrmXYZoomScroll(device_index, arrayDinSeqSetupStruct_temp[0].mode_u, mFgArbitraryPara, tabPage_din40839.Text);

                mFrmDrawGraph.Owner = this;
                mFrmDrawGraph.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### button_show_graph_din_Click() exception!");
            }
        }

        /// <summary>
        /// Previews the user-selected range of arbitrary steps, passing amplitude, frequency,
        /// offset, phase and time per step so sweeps in any of them are drawn.
        /// </summary>
        private void button_show_graph_arbitrary_Click(object sender, EventArgs e)
        {
            List<FgArbitraryGraphPara> mFgArbitraryPara = new List<FgArbitraryGraphPara>();

            try
            {
                // start_sequence_num and end_sequence_num are 1-based and read from element 0 for
                // the whole range. Start 2 and end 4 give indices 1 to 3, three segments; an end
                // below the start gives an empty list; an index past the array throws and lands in
                // the catch.
                for (int i = arrayArbSeqSetupStruct_temp[0].start_sequence_num - 1; i <= (arrayArbSeqSetupStruct_temp[0].end_sequence_num - 1); i++)
                {
                    float startAmplitude = arrayArbSeqSetupStruct_temp[i].startAmplitude;
                    float endAmplitude = arrayArbSeqSetupStruct_temp[i].endAmplitude;
                    float startOffset = arrayArbSeqSetupStruct_temp[i].startOffset;
                    float endOffset = arrayArbSeqSetupStruct_temp[i].endOffset;
                    float startFrequency = arrayArbSeqSetupStruct_temp[i].startFrequency;
                    float endFrequency = arrayArbSeqSetupStruct_temp[i].endFrequency;
                    int phase = arrayArbSeqSetupStruct_temp[i].phase;
                    float time = arrayArbSeqSetupStruct_temp[i].time;

                    FgArbitraryGraphPara mFgArbitraryGraphPara = new FgArbitraryGraphPara();
                    GlobalVar.set_arbitrary_para(mFgArbitraryGraphPara,
                                                 startAmplitude,
                                                 endAmplitude,
                                                 startFrequency,
                                                 endFrequency,
                                                 startOffset,
                                                 endOffset,
                                                 phase,
                                                 time,
                                                 0,
                                                 0,
                                                 0);
                    mFgArbitraryPara.Add(mFgArbitraryGraphPara);
                }

                // The mode comes from element 0, whatever the first drawn step is.
                FrmXYZoomScroll mFrmDrawGraph = new FrmXYZoomScroll(device_index, arrayArbSeqSetupStruct_temp[0].mode_u, mFgArbitraryPara, tabPage_arbitrary.Text);

                mFrmDrawGraph.Owner = this;
                mFrmDrawGraph.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### button_show_graph_arbitrary_Click() exception!");
            }
        }

        /// <summary>
        /// Previews the ramp as a hold at step 0's start offset for time01, then a straight line
        /// from that offset to step 1's end offset over time02.
        /// </summary>
        private void button_show_graph_ramp_Click(object sender, EventArgs e)
        {
            try
            {
                List<FgArbitraryGraphPara> mFgArbitraryPara = new List<FgArbitraryGraphPara>();
                bool mode_u = arrayRampSeqSetupStruct_temp[0].mode_u;
                float startOffset = arrayRampSeqSetupStruct_temp[0].startOffset;
                float endOffset = arrayRampSeqSetupStruct_temp[1].endOffset;
                float time01 = arrayRampSeqSetupStruct_temp[0].time;
                float time02 = arrayRampSeqSetupStruct_temp[1].time;

                FgArbitraryGraphPara mFgArbitraryGraphPara01 = new FgArbitraryGraphPara();
                // Flat lead-in: start and end offset are both startOffset.
                GlobalVar.set_arbitrary_para(mFgArbitraryGraphPara01,
                                             0,
                                             0,
                                             0,
                                             0,
                                             startOffset,
                                             startOffset,
                                             0,
                                             time01,
                                             0,
                                             0,
                                             0);
                mFgArbitraryPara.Add(mFgArbitraryGraphPara01);

                FgArbitraryGraphPara mFgArbitraryGraphPara02 = new FgArbitraryGraphPara();
                // The ramp itself. For example, startOffset 5 and endOffset 20 draw 5 to 20 over
                // time02.
                GlobalVar.set_arbitrary_para(mFgArbitraryGraphPara02,
                                             0,
                                             0,
                                             0,
                                             0,
                                             startOffset,
                                             endOffset,
                                             0,
                                             time02,
                                             0,
                                             0,
                                             0);
                mFgArbitraryPara.Add(mFgArbitraryGraphPara02);

                FrmXYZoomScroll mFrmDrawGraph = new FrmXYZoomScroll(device_index, mode_u, mFgArbitraryPara, tabPage_ramp.Text);

                mFrmDrawGraph.Owner = this;
                mFrmDrawGraph.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### button_show_graph_ramp_Click() exception!");
            }
        }

        /// <summary>
        /// Previews the chosen range of sequence steps as voltage, current and power set points per
        /// step; the waveform slots are all zero. It reads arraySequenceSeqSetupStruct directly,
        /// not a _temp copy like the other previews.
        /// </summary>
        private void button_show_graph_sequence_Click(object sender, EventArgs e)
        {
            List<FgArbitraryGraphPara> mFgArbitraryPara = new List<FgArbitraryGraphPara>();

            try
            {
                // Same 1-based inclusive range rule as the arbitrary preview, again taken from
                // element 0.
                for (int i = arraySequenceSeqSetupStruct[0].start_sequence_num - 1; i <= (arraySequenceSeqSetupStruct[0].end_sequence_num - 1); i++)
                {
                    float voltage = arraySequenceSeqSetupStruct[i].voltage;
                    float current = arraySequenceSeqSetupStruct[i].current;
                    float power = arraySequenceSeqSetupStruct[i].power;
                    float time = arraySequenceSeqSetupStruct[i].time;

                    FgArbitraryGraphPara mFgArbitraryGraphPara = new FgArbitraryGraphPara();
                    GlobalVar.set_arbitrary_para(mFgArbitraryGraphPara,
                                                 0,
                                                 0,
                                                 0,
                                                 0,
                                                 0,
                                                 0,
                                                 0,
                                                 time,
                                                 voltage,
                                                 current,
                                                 power);
                    mFgArbitraryPara.Add(mFgArbitraryGraphPara);
                }

                // mode_u is passed as true for every sequence preview, since each segment already
                // carries voltage, current and power.
                FrmXYZoomScroll mFrmDrawGraph = new FrmXYZoomScroll(device_index, true, mFgArbitraryPara, tabPage_sequence.Text);

                mFrmDrawGraph.Owner = this;
                mFrmDrawGraph.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### button_show_graph_sequence_Click() exception!");
            }
        }


        /// <summary>
        /// Handles a change of module technology. The new index is stored and sent, then the
        /// device's full parameter set is read back. Its fill-factor and coefficient fields are
        /// copied into fg_en50530_struct, and the preset voltage is recomputed from the entered MPP
        /// voltage.
        /// </summary>
        private void comboBox_din_en_50530_technology_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while the first timer tick is still populating the controls, so filling the
            // combo does not send commands.
            if (timer1_first_tick)
                return;

            fg_en50530_struct.technology = comboBox_din_en_50530_technology.SelectedIndex;

            // Parameter index 0 identifies the technology field to fg_en50530_set_one_parameter.
            // The input handler below uses 1 and the simulation handler uses 2.
            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 0, fg_en50530_struct);

            // Read back after the write. Only ffu, ffi, cu, cr, cg, alpha and beta are taken from
            // it; the rest of the local struct keeps its own values.
            FgEn50530Parameters para_temp = GlobalVar.mDeviceInfo.fg_en50530_get_parameter_structure(device_index);
            fg_en50530_struct.ffu = para_temp.ffu;
            fg_en50530_struct.ffi = para_temp.ffi;
            fg_en50530_struct.cu = para_temp.cu;
            fg_en50530_struct.cr = para_temp.cr;
            fg_en50530_struct.cg = para_temp.cg;
            fg_en50530_struct.alpha = para_temp.alpha;
            fg_en50530_struct.beta = para_temp.beta;

            if (0 == fg_en50530_struct.input_umpp)  //避免使用者手動改為0
                return;

            // Preset voltage is the MPP voltage divided by the voltage fill factor. For example,
            // input_umpp 30 and ffu 0.75 give a preset of 40.
            float value = (fg_en50530_struct.input_umpp / fg_en50530_struct.ffu);
            fg_set_preset_voltage(value);
        }

        /// <summary>
        /// Stores and sends the chosen input mode (parameter index 1), then shows the matching
        /// input panel. It also runs when the simulation refresh forces the combo back to MPP.
        /// </summary>
        private void comboBox_din_en_50530_input_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick)
                return;

            fg_en50530_struct.input_mode = comboBox_din_en_50530_input.SelectedIndex;

            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 1, fg_en50530_struct);

            fg_din_en_50530_input_mode_refresh_ui();
        }

        /// <summary>
        /// Shows the input panel for fg_en50530_struct.input_mode: 0, 1 and 2 pick one panel each.
        /// Any other value leaves all three hidden and logs it.
        /// </summary>
        private void fg_din_en_50530_input_mode_refresh_ui()
        {
            try
            {
                // All panels are hidden first so that, after the switch, at most one is visible.
                panel_din_en_50530_input_mpp.Visible = false;
                panel_din_en_50530_input_ulik.Visible = false;
                panel_din_en_50530_input_mpp_up.Visible = false;

                switch (fg_en50530_struct.input_mode)
                {
                    case 0:
                        panel_din_en_50530_input_mpp.Visible = true;
                        break;

                    case 1:
                        panel_din_en_50530_input_ulik.Visible = true;
                        break;

                    case 2:
                        panel_din_en_50530_input_mpp_up.Visible = true;
                        break;

                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_din_en_50530_input_mode_refresh_ui() mode error!");
                        break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_din_en_50530_input_mode_refresh_ui() exception!");
            }
        }

        /// <summary>
        /// Shows the panel for fg_en50530_struct.simulation_mode, shows the show button only for
        /// the three day modes, and sets each day mode's time-unit label to seconds or the
        /// localised millisecond text.
        /// </summary>
        private void fg_din_en_50530_simulation_refresh_ui()
        {
            try
            {
                // Everything is hidden first, so an unknown mode leaves no panel and no show
                // button visible.
                panel_din_en_50530_simulation_ui.Visible = false;
                panel_din_en_50530_simulation_et.Visible = false;
                panel_din_en_50530_simulation_up.Visible = false;
                panel_din_en_50530_simulation_day_ui.Visible = false;
                panel_din_en_50530_simulation_day_et.Visible = false;
                panel_din_en_50530_simulation_day_up.Visible = false;
                button_din_en_50530_simulation_show.Visible = false;

                switch (fg_en50530_struct.simulation_mode)
                {
                    case (int)GlobalVar.DinEn50530SimulationType.ui:
                        panel_din_en_50530_simulation_ui.Visible = true;
                        // These modes need MPP input. Setting SelectedIndex to a different value
                        // raises the input combo's handler, which stores, sends and redraws the
                        // input mode as well.
                        if (fg_en50530_struct.input_mode != (int)GlobalVar.DinEn50530InputModeType.mpp)
                            comboBox_din_en_50530_input.SelectedIndex = (int)GlobalVar.DinEn50530InputModeType.mpp;
                        break;

                    case (int)GlobalVar.DinEn50530SimulationType.up:
                        panel_din_en_50530_simulation_up.Visible = true;
                        break;

                    case (int)GlobalVar.DinEn50530SimulationType.et:
                        panel_din_en_50530_simulation_et.Visible = true;
                        break;

                    case (int)GlobalVar.DinEn50530SimulationType.day_ui:
                        button_din_en_50530_simulation_show.Visible = true;
                        panel_din_en_50530_simulation_day_ui.Visible = true;
                        if (fg_en50530_struct.input_mode != (int)GlobalVar.DinEn50530InputModeType.mpp)
                            comboBox_din_en_50530_input.SelectedIndex = (int)GlobalVar.DinEn50530InputModeType.mpp;
                        break;

                    case (int)GlobalVar.DinEn50530SimulationType.day_up:
                        button_din_en_50530_simulation_show.Visible = true;
                        panel_din_en_50530_simulation_day_up.Visible = true;
                        if (fg_en50530_struct.input_mode != (int)GlobalVar.DinEn50530InputModeType.mpp)
                            comboBox_din_en_50530_input.SelectedIndex = (int)GlobalVar.DinEn50530InputModeType.mpp;
                        break;

                    case (int)GlobalVar.DinEn50530SimulationType.day_et:
                        button_din_en_50530_simulation_show.Visible = true;
                        panel_din_en_50530_simulation_day_et.Visible = true;
                        break;

                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_din_en_50530_simulation_refresh_ui() mode error!");
                        break;
                }

                // Each label reads "s" when its own seconds flag is set, otherwise the localised
                // millisecond text; the three day modes are handled one after another.
                string s_temp = GlobalVar.language_general_ms;
                if (true == fg_en50530_struct.simulation_day_ui_time_unit_sec)
                    s_temp = "s";
                label_simulation_day_ui_ms.Text = s_temp;

                s_temp = GlobalVar.language_general_ms;
                if (true == fg_en50530_struct.simulation_day_et_time_unit_sec)
                    s_temp = "s";
                label_simulation_day_et_ms.Text = s_temp;

                s_temp = GlobalVar.language_general_ms;
                if (true == fg_en50530_struct.simulation_day_up_time_unit_sec)
                    s_temp = "s";
                label_simulation_day_up_ms.Text = s_temp;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_din_en_50530_simulation_refresh_ui() exception!");
            }
        }

        /// <summary>
        /// Handles a change of simulation mode: greys out the start button if the mode really
        /// changed, stores it, redraws the panels and sends it as parameter index 2.
        /// </summary>
        private void comboBox_din_en_50530_simulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick)
                    return;

                // Compared before the struct is updated, so choosing the same mode again leaves
                // the start button as it was.
                if (comboBox_din_en_50530_simulation.SelectedIndex != fg_en50530_struct.simulation_mode)
                {
                    pictureBox_din_en_50530_start.Enabled = false;
                    pictureBox_din_en_50530_start.Image = Resources.button_play_grey_x48;
                }

                fg_en50530_struct.simulation_mode = comboBox_din_en_50530_simulation.SelectedIndex;

                // Runs before the send below. When this forces the input combo to MPP, that
                // input-mode write reaches the device before the simulation-mode write.
                fg_din_en_50530_simulation_refresh_ui();

                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 2, fg_en50530_struct);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### comboBox_din_en_50530_simulation_SelectedIndexChanged() exception!");
            }
        }

        /// <summary>
        /// Pushes one changed EN 50530 simulation value to a single device register while a run is
        /// going; when idle it writes nothing. Voltage and current values are scaled against the
        /// nominal voltage or current by RealValueToPercentValue, and irradiance and temperature
        /// have their own converters. A failed write is only logged.
        /// </summary>
        private void fg_din_en_50530_send_cmd_when_running(GlobalVar.DinEn50530UserInputType type)
        {
            bool check_ok = true;
            ushort u16_temp = 0;

            // The 20 ms pause comes before the running check, so even an idle call waits.
            Thread.Sleep(20);

            try
            {
                // Returns without writing when idle; the struct values are still kept locally for
                // the next start.
                if (!fg_is_running)
                    return;

                switch (type)
                {
                    case GlobalVar.DinEn50530UserInputType.Simulation_umpp:
                        // MPP voltage scaled against fg_nominal_voltage into the 16-bit register
                        // value.
                        u16_temp = GlobalVar.RealValueToPercentValue(fg_en50530_struct.simulation_umpp, fg_nominal_voltage);
                        check_ok = GlobalVar.write_single_register(device_index, u16_temp, 12050);
                        if (false == check_ok)
                            System.Diagnostics.Debug.WriteLine("### FG ### Send CMD MOD_ADDR_PV_MPP_VOLTAGE_STC error!");
                        break;

                    case GlobalVar.DinEn50530UserInputType.Simulation_impp:
                        u16_temp = GlobalVar.RealValueToPercentValue(fg_en50530_struct.simulation_impp, fg_nominal_current);
                        check_ok = GlobalVar.write_single_register(device_index, u16_temp, 12051);
                        if (false == check_ok)
                            System.Diagnostics.Debug.WriteLine("### FG ### Send CMD MOD_ADDR_PV_MPP_CURRENT_STC error!");
                        break;

                    case GlobalVar.DinEn50530UserInputType.Simulation_e:
                        // Irradiance and temperature use their own converters, not the
                        // nominal-based percentage.
                        u16_temp = GlobalVar.RealValueToUint16_FG_PV_E(fg_en50530_struct.simulation_e);
                        check_ok = GlobalVar.write_single_register(device_index, u16_temp, 12053);
                        if (false == check_ok)
                            System.Diagnostics.Debug.WriteLine("### FG ### Send CMD MOD_ADDR_PV_MPP_IRRADIATION error!");
                        break;

                    case GlobalVar.DinEn50530UserInputType.Simulation_t:
                        u16_temp = GlobalVar.RealValueToUint16_FG_PV_T(fg_en50530_struct.simulation_t);
                        check_ok = GlobalVar.write_single_register(device_index, u16_temp, 12052);
                        if (false == check_ok)
                            System.Diagnostics.Debug.WriteLine("### FG ### Send CMD MOD_ADDR_PV_MPP_MODULE_TEMP error!");
                        break;

                    // Written to the same register as the MPP current case. The value comes from
                    // simulation_up_percent_impp, scaled against fg_nominal_current.
                    case GlobalVar.DinEn50530UserInputType.Simulation_up_percent:
                        u16_temp = GlobalVar.RealValueToPercentValue(fg_en50530_struct.simulation_up_percent_impp, fg_nominal_current);
                        // A false result is only logged; the caller gets no sign that the write
                        // failed.
                        check_ok = GlobalVar.write_single_register(device_index, u16_temp, 12051);
                        if (false == check_ok)
                            System.Diagnostics.Debug.WriteLine("### FG ### UP: Send MOD_ADDR_PV_MPP_CURRENT_STC error!");
                        break;

                    case GlobalVar.DinEn50530UserInputType.Simulation_up_umpp:
                        u16_temp = GlobalVar.RealValueToPercentValue(fg_en50530_struct.simulation_up_umpp, fg_nominal_voltage);
                        check_ok = GlobalVar.write_single_register(device_index, u16_temp, 12050);
                        if (false == check_ok)
                            System.Diagnostics.Debug.WriteLine("### FG ### UP: Send CMD MOD_ADDR_PV_MPP_VOLTAGE_STC error!");
                        break;

                    // A type not handled above sends nothing and is logged.
                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_din_en_50530_send_cmd_when_running() type error!");
                        break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_din_en_50530_send_cmd_when_running() exception!");
            }
        }

    }
}
