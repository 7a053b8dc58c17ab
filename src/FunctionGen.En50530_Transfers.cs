/*
 * Drives the EN 50530 panel of the function generator form. It uploads the day trend simulation
 * tables to the device behind a progress window, starts and stops the output, and saves the
 * recorded PV rows to a delimited text file or opens them in a chart window. It also downloads day
 * E/T and U/I tables from the device one row at a time. backgroundWorker1 runs on its own thread
 * and only polls the loading flags and indexes, which are mirrored per device_index in
 * GlobalVar.mDeviceInfo. Each poll packs the row index and a 0–2 animation step into one int, and
 * ProgressChanged unpacks it into the loading window. The cancel flag is set from the loading
 * window's Canceled event and read between rows, so callers set their loading flag and clear the
 * cancel flag before fg_pv_show_loading_window(true, ...) and call it with false when done.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        // Declare private function
        //*****************************************************

        /// <summary>
        /// Mouse hover event handler of button_din_en_50530_load(upload data for generator mode).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_din_en_50530_load_MouseHover(object sender, EventArgs e)
        {
            // Show tool tip
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_din_en_50530_load);
        }

        /// <summary>
        /// Show and close FunctionGen_Loading dialog.
        /// </summary>
        /// <param name="show">True to show and false to close the FunctionGen_Loading.</param>
        /// <param name="total_count">The total count for not using setting value.</param>
        private void fg_pv_show_loading_window(bool show, uint total_count)
        {
            // Any exception is caught and only written to the debug output, so the caller carries
            // on as if the window had been shown or hidden.
            try
            {
                // The show path zeroes all three day-table loading indexes, both here and in
                // mDeviceInfo. The worker's first reports then start from row 0 instead of the
                // index left by an earlier transfer.
                if (show)
                {
             
                    // Disable form
                    fg_din_en_50530_day_ui_data_loading_index = 0;
                    fg_din_en_50530_day_et_data_loading_index = 0;
                    fg_din_en_50530_day_up_data_loading_index = 0;
                    GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_ui_data_loading_index(device_index, fg_din_en_50530_day_ui_data_loading_index);
                    GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_et_data_loading_index(device_index, fg_din_en_50530_day_et_data_loading_index);
                    GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_up_data_loading_index(device_index, fg_din_en_50530_day_up_data_loading_index);

                    // A nonzero total_count selects the FunctionGen_Loading constructor that takes
                    // the row count. Zero, as from an upload in a mode other than 2, 3 or 5, uses
                    // the parameterless constructor.
                    if (0 != total_count)
                        mFunctionGen_Loading = new FunctionGen_Loading(total_count);
                    else
                        mFunctionGen_Loading = new FunctionGen_Loading();
                    // A new loading window is built on every show call and gets its own
                    // subscription. Its cancel button therefore reaches buttonCancel_Click, which
                    // raises the cancel flag read by the transfer loops.
                    mFunctionGen_Loading.Canceled += new EventHandler<EventArgs>(buttonCancel_Click);
                    mFunctionGen_Loading.Show();

                    // RunWorkerAsync throws InvalidOperationException while the worker is still
                    // busy. The worker only notices a cancellation at its next 500 ms check, so it
                    // must have finished its previous run first; if it has not, the catch below
                    // only logs the error.
                    backgroundWorker1.RunWorkerAsync();
                    // Lets the new window paint before the caller blocks the UI thread with device
                    // commands.
                    Application.DoEvents();

                    // With the tab control disabled, the user cannot switch tabs or edit settings
                    // during the transfer. The device-level loading flag is raised at the same
                    // time, and the hide path clears both.
                    tabControl1.Enabled = false;
                    GlobalVar.mDeviceInfo.setFgIsLoadingCmd(device_index, true);
                    // Pauses the UI thread for 50 ms after the window is shown and the worker is
                    // started, before control goes back to the caller's transfer.
                    Thread.Sleep(50);
                }
                else
                {
                    // ReEnable form
                    backgroundWorker1.CancelAsync();
                    // The hide path asks the worker to stop and closes the window at once.
                    // RunWorkerCompleted also calls Close on mFunctionGen_Loading when the loop
                    // sees the cancellation, up to about 500 ms later.
                    mFunctionGen_Loading.Close();
                    tabControl1.Enabled = true;
                    // Clears the device-level loading flag raised by the show path, so the device
                    // object no longer reports a loading command for this device_index.
                    GlobalVar.mDeviceInfo.setFgIsLoadingCmd(device_index, false);
                }
            }
            catch
            {
                // Only logs. Whichever of the show or hide steps ran before the exception stays in
                // effect.
                Debug.WriteLine("### FG ### fg_pv_show_loading_window() exception!");
            }
        }

        /// <summary>
        /// Click event handler of button_din_en_50530_load(upload day graph if needed).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_din_en_50530_load_Click(object sender, EventArgs e)
        {
            // Upload flow: validate the MPP settings, check that the active mode has rows, push
            // that mode's parameter and table, show the progress window, run the blocking load,
            // then undo the UI state in reverse order.
            try
            {

                // A false result stops here, before any flag, window or device state is touched.
                bool b_result = GlobalVar.fg_en50530_check_umpp_impp_for_graph(fg_en50530_struct);
                if (!b_result) return; // The tooltip is showed in fg_en50530_check_umpp_impp_for_graph() function

                // Only modes 2, 3 and 5 are checked for an empty table. For example, mode 3 with
                // simulation_day_ui_upload_size 0 shows the "index 0" error and returns, while any
                // other mode goes on to upload with no size check.
                if (2 == fg_en50530_struct.simulation_mode) // Day trend E/T simulation mode
                {
                    if (0 == fg_en50530_struct.simulation_day_et_upload_size)
                    {
                        Debug.WriteLine("### FG ### Ignor uplaoding when fg_din_en_50530_simulation_day_et_data_upload_size is 0!");
                        MessageBox.Show(GlobalVar.language_fg_error_pv_upload_index_0);
                        return;
                    }
                }
                else if (3 == fg_en50530_struct.simulation_mode) // Day trend U/I simulation mode
                {
                    if (0 == fg_en50530_struct.simulation_day_ui_upload_size)
                    {
                        Debug.WriteLine("### FG ### Ignor uplaoding when fg_din_en_50530_simulation_day_ui_data_upload_size is 0!");
                        MessageBox.Show(GlobalVar.language_fg_error_pv_upload_index_0);
                        return;
                    }
                }
                else if (5 == fg_en50530_struct.simulation_mode) // Day trend U/P simulation mode
                {
                    if (0 == fg_en50530_struct.simulation_day_up_upload_size)
                    {
                        Debug.WriteLine("### FG ### Ignor uplaoding when fg_din_en_50530_simulation_day_up_data_upload_size is 0!");
                        MessageBox.Show(GlobalVar.language_fg_error_pv_upload_index_0);
                        return;
                    }
                }

                // Clears the cancel flag locally and for this device, so a cancel left over from
                // an earlier transfer cannot end this upload at once.
                fg_din_en_50530_loading_cancel = false;
                GlobalVar.mDeviceInfo.fg_set_din_en_50530_loading_cancel(device_index, fg_din_en_50530_loading_cancel);
                // Stays 0 in modes other than 2, 3 and 5. The loading window then uses its
                // parameterless constructor, and no loading flag is raised for the worker to
                // report.
                int upload_size_real = 0;
                if (3 == fg_en50530_struct.simulation_mode) // Day trend U/I simulation mode
                {
                    // Raising this flag makes the worker report the U/I loading index, which the
                    // device-level upload code updates in mDeviceInfo.
                    fg_din_en_50530_day_ui_loading = true;
                    // The total shown is rows times cycles. For example, 100 rows with a cycle
                    // count of 3 gives a loading window count of 300.
                    upload_size_real = fg_en50530_struct.simulation_day_ui_upload_size * fg_en50530_struct.simulation_day_ui_cycle;
                    // Sends the single parameter numbered 27 from fg_en50530_struct, then copies
                    // the local U/I table into device-level storage, which fg_load_setup_to_device
                    // uploads below.
                    GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 27, fg_en50530_struct);
                    GlobalVar.mDeviceInfo.fg_en50530_copy_day_ui_setting_to_device_level_when_upload(device_index, array_fg_din_en_50530_simulation_day_ui);
                }
                else if (2 == fg_en50530_struct.simulation_mode) // Day trend E/T simulation mode
                {
                    // The E/T branch follows the same steps with the E/T flag, size, cycle count,
                    // parameter number 34 and E/T table.
                    fg_din_en_50530_day_et_loading = true;
                    upload_size_real = fg_en50530_struct.simulation_day_et_upload_size * fg_en50530_struct.simulation_day_et_cycle;
                    GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 34, fg_en50530_struct);
                    GlobalVar.mDeviceInfo.fg_en50530_copy_day_et_setting_to_device_level_when_upload(device_index, array_fg_din_en_50530_simulation_day_et);
                }
                else if (5 == fg_en50530_struct.simulation_mode) // Day trend U/P simulation mode
                {
                    // The U/P branch follows the same steps with the U/P flag, size, cycle count,
                    // parameter number 41 and U/P table.
                    fg_din_en_50530_day_up_loading = true;
                    upload_size_real = fg_en50530_struct.simulation_day_up_upload_size * fg_en50530_struct.simulation_day_up_cycle;
                    GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 41, fg_en50530_struct);
                    GlobalVar.mDeviceInfo.fg_en50530_copy_day_up_setting_to_device_level_when_upload(device_index, array_fg_din_en_50530_simulation_day_up);
                }

                // The window and worker start before the blocking load, so progress keeps updating
                // while fg_load_setup_to_device runs on the UI thread.
                fg_pv_show_loading_window(true, (uint)upload_size_real);
                button_din_en_50530_load.Enabled = false;

                // This result decides both whether the start button is armed and what
                // fg_refresh_ui_after_loading is told.
                b_result = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
                if ( b_result ) // Enable start button
                {
                    // The start button is enabled and given its light green image only on success.
                    // On failure it keeps its previous state.
                    pictureBox_din_en_50530_start.Enabled = true;
                    pictureBox_din_en_50530_start.Image = Properties.Resources.button_play_light_green_x48;
                }


                // Tear-down runs in reverse order. simulation_mode is read again to pick the flag
                // to clear, which matches the one raised because the tab control stayed disabled
                // during the load.
                button_din_en_50530_load.Enabled = true;
                fg_pv_show_loading_window(false, (uint)upload_size_real);
                if (3 == fg_en50530_struct.simulation_mode) // Day trend U/I simulation mode
                    fg_din_en_50530_day_ui_loading = false;
                else if (2 == fg_en50530_struct.simulation_mode) // Day trend E/T simulation mode
                    fg_din_en_50530_day_et_loading = false;
                else if (5 == fg_en50530_struct.simulation_mode) // Day trend U/P simulation mode
                    fg_din_en_50530_day_up_loading = false;
                ActiveControl = button_din_en_50530_load; // Focus on, or the scroll bar color will be wrong

                // Runs after the window is closed and the loading flag is cleared, and passes on
                // the load result.
                fg_refresh_ui_after_loading(b_result);
            }
            catch
            {
                // Only logs. If the exception came after the loading window was shown, this catch
                // does not run the hide path.
                Debug.WriteLine("### FG ### button_din_en_50530_load_Click() exception!");
            }
        }

        /// <summary>
        /// MouseLeave event handler of pictureBox_din_en_50530_start.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_din_en_50530_start_MouseLeave(object sender, EventArgs e)
        {
            // The hover and leave images change only while the generator is idle, so the start
            // button's look is left alone while it runs.
            if (!fg_is_running)
                pictureBox_din_en_50530_start.Image = Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// MouseHover event handler of pictureBox_din_en_50530_start.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_din_en_50530_start_MouseHover(object sender, EventArgs e)
        {
            // Gives the start button its solid green image while hovered, and only when idle.
            if (!fg_is_running)
                pictureBox_din_en_50530_start.Image = Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Click event handler of pictureBox_din_en_50530_start.(start handler code)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_din_en_50530_start_Click(object sender, EventArgs e)
        {
            // Starting is refused while PV records are being read from this device, and the user
            // is asked to try later.
            bool reading_pv_data = GlobalVar.mDeviceInfo.getFgIsReadingRecords(device_index);
            if (reading_pv_data)
            {
                MessageBox.Show(GlobalVar.language_fg_read_records_start_later);
                return;
            }

            // All start logic lives in fg_start_handler, and this handler only adds the
            // record-reading guard.
            fg_start_handler();
        }

        /// <summary>
        /// MouseLeave event handler of pictureBox_din_en_50530_stop.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_din_en_50530_stop_MouseLeave(object sender, EventArgs e)
        {
            // Mirrors the start button: the stop button's image changes only while the generator
            // is running.
            if (fg_is_running)
                pictureBox_din_en_50530_stop.Image = Properties.Resources.button_stop_light_red_x48;
        }

        /// <summary>
        /// MouseHover event handler of pictureBox_din_en_50530_stop.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_din_en_50530_stop_MouseHover(object sender, EventArgs e)
        {
            // Gives the stop button its solid red image while hovered, and only while running.
            if (fg_is_running)
                pictureBox_din_en_50530_stop.Image = Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Click event handler of pictureBox_din_en_50530_stop.(stop handler code)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_din_en_50530_stop_Click(object sender, EventArgs e)
        {
            // Unlike start, stop has no record-reading guard here and goes straight to
            // fg_stop_handler.
            fg_stop_handler();
        }

        /// <summary>
        /// Click event handler of button_din_en_50530_save.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_din_en_50530_save_Click(object sender, EventArgs e)
        {
            // Saving writes a header line, a blank line, a timestamp line and then one row per
            // record, with semicolons or commas between fields.
            try
            {
                // As with start, saving is refused while records are still being read from the
                // device.
                bool reading_pv_data;
                reading_pv_data = GlobalVar.mDeviceInfo.getFgIsReadingRecords(device_index);
                if (reading_pv_data)
                {
                    MessageBox.Show(GlobalVar.language_fg_read_records_save_data_later);
                    return;
                }

                // Unit
                string volt_unit = "";
                // Unit suffixes are appended to every value only when config_unit_show is set.
                // Otherwise values are written bare and the plain header is used.
                string curr_unit = "";
                string power_unit = "";
                if (GlobalVar.config_unit_show)
                {
                    volt_unit = GlobalVar.language_general_v;
                    // The current unit is the literal "A", while volts and watts come from the
                    // language strings.
                    curr_unit = "A";
                    power_unit = GlobalVar.language_general_w;
                }

                // Save the records to file
                if ("" == fg_din_en_50530_save_file_name)
                {
                    // With no earlier save, the dialog opens in the public documents folder with
                    // an empty file name.
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_din_en_50530_save_file_name))
                {
                    // When the last saved file still exists, the dialog opens in its folder with
                    // that file name filled in.
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_save_file_name);
                    saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_din_en_50530_save_file_name);
                }
                else
                {
                    // When the last file is gone, only its folder is reused.
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_save_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }

                // Save record file dialog
                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    // The stream from OpenFile is closed at once; the rows are written through the
                    // StreamWriter below.
                    Stream myStream;
                    if ((myStream = saveFileDialog_arbitrary.OpenFile()) != null)
                        myStream.Close();
                    else
                        Debug.WriteLine("### FG ### fg_save_pv_records_to_file error!");
                    // Remembered so that the next save opens on this folder and file.
                    fg_din_en_50530_save_file_name = saveFileDialog_arbitrary.FileName;

                    // Clear file
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();

                    // StreamWriter on a path overwrites the file and writes UTF-8 text.
                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // Write header
                        if (GlobalVar.config_unit_show)
                            tw.WriteLine("Index; U actual(V); I actual(A); P actual(W); U mpp(V); I mpp(A); P mpp(W); E actual(Wh); E mpp(Wh); Efficiency(%)");
                        else
                            tw.WriteLine("Index; U actual; I actual; P actual; U mpp; I mpp; P mpp; E actual; E mpp; Efficiency");
                        // The header is followed by an empty line and then the current date and
                        // time from GlobalVar.get_date_time.
                        string str_date_time = GlobalVar.get_date_time();
                        tw.WriteLine("");
                        tw.WriteLine(str_date_time);

                        // The record total is reduced modulo 576000 before writing. For example, a
                        // total of 600000 writes 24000 rows, while exactly 576000 writes all
                        // 576000, because the test is strictly greater than.
                        fg_pv_record_count_device = fg_pv_record_count_total;
                        if (fg_pv_record_count_device > 576000) // 7200*10*8
                        {
                            fg_pv_record_count_device %= 576000;
                        }

                        // Rows are written from index 0 of fg_pv_record_data_array up to the
                        // reduced count. Each row holds the index, then actual U/I/P, MPP U/I/P,
                        // measured energy, calculated energy and efficiency.
                        for (int x = 0; x < fg_pv_record_count_device; x++)
                        {
                            // Index
                            string data_str = fg_pv_record_data_array[x].index.ToString();

                            // Actual data
                            data_str += "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_pv_record_data_array[x].U_ist) + volt_unit;
                            // Each value is formatted with the nominal value of its own kind
                            // (voltage, current or power) to set its decimal places, and then gets
                            // its unit suffix.
                            data_str += "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_pv_record_data_array[x].I_ist) + curr_unit;
                            data_str += "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_pv_record_data_array[x].P_ist) + power_unit;

                            // MPP data
                            data_str += "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_pv_record_data_array[x].U_mpp) + volt_unit;
                            data_str += "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_pv_record_data_array[x].I_mpp) + curr_unit;
                            data_str += "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_pv_record_data_array[x].P_mpp) + power_unit;

                            // Energy
                            data_str += "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_pv_record_data_array[x].measured_energy);
                            // Both energy columns use Energy formatting with a nominal value of 0
                            // and get no unit suffix.
                            data_str += "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_pv_record_data_array[x].calculated_energy);
                            // Efficiency is formatted with the Energy output type as well, and
                            // also gets no suffix.
                            data_str += "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_pv_record_data_array[x].efficiency);

                            // Only the data rows are converted. For example, "1; 10.0V" becomes
                            // "1, 10.0V", while the header line written earlier keeps its
                            // semicolons.
                            if (GlobalVar.config_separate_symbol == ",")
                                data_str = data_str.Replace(";", ",");
                            tw.WriteLine(data_str);
                        }
                        // The using block disposes the writer again after this Close; a second
                        // close of a StreamWriter does nothing.
                        tw.Close();
                    }
                }
            }
            catch
            {
                // Any failure, such as a locked file, is only logged, and no message is shown to
                // the user.
                Debug.WriteLine("### FG ### button_din_en_50530_save_Click() exception!");
            }
        }

        /// <summary>
        /// Canceled event handler of FunctionGen_Loading(abort the data loading).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Only sets flags; nothing is stopped here. Download loops read
            // fg_din_en_50530_loading_cancel after each row index is written, and the device-level
            // copy is set for the upload code in mDeviceInfo.
            if (backgroundWorker1.WorkerSupportsCancellation)
            {
                fg_din_en_50530_loading_cancel = true;
                GlobalVar.mDeviceInfo.fg_set_din_en_50530_loading_cancel(device_index, fg_din_en_50530_loading_cancel);
            }
        }

        /// <summary>
        /// The background thread is used for show progress bar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread and only reads state and reports it. It never touches
            // controls, because ProgressChanged runs on the UI thread.
            BackgroundWorker worker = sender as BackgroundWorker;
            // counter steps 0, 1, 2 every 500 ms and is used as an animation step in the low bits
            // of each report.
            int counter = 0;
            while (true)
            {
                // The loop ends only through CancelAsync, checked once per 500 ms pass. e.Cancel
                // then leads to RunWorkerCompleted.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                // The flags are checked in order U/I, E/T, U/P, then record download, and the
                // first raised flag decides what is reported. With none raised, only the counter
                // is sent.
                if (fg_din_en_50530_day_ui_loading)
                {
                    // Read from mDeviceInfo rather than the local field, because during an upload
                    // the device-level code advances the index there.
                    fg_din_en_50530_day_ui_data_loading_index = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_ui_data_loading_index(device_index);
                    int progress_value = fg_din_en_50530_day_ui_data_loading_index;
                    // Packs the row index above the low 4 bits. For example, index 25 with counter
                    // 2 gives 25 << 4 = 400, plus 2 = 402. ReportProgress passes the int through
                    // unchanged even though it is not a percentage.
                    progress_value <<= 4; // shift left 4 bits
 
                    progress_value += counter; //0, 1, 2

                    worker.ReportProgress(progress_value);
                }
                else if (fg_din_en_50530_day_et_loading)
                {
                    fg_din_en_50530_day_et_data_loading_index = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_et_data_loading_index(device_index);
                    int progress_value = fg_din_en_50530_day_et_data_loading_index;
                    progress_value <<= 4; // shift left 4 bits
 
                    progress_value += counter; //0, 1, 2

                    worker.ReportProgress(progress_value);
                }
                else if (fg_din_en_50530_day_up_loading)
                {
                    fg_din_en_50530_day_up_data_loading_index = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_up_data_loading_index(device_index);
                    int progress_value = fg_din_en_50530_day_up_data_loading_index;
                    progress_value <<= 4; // shift left 4 bits
 
                    progress_value += counter; //0, 1, 2

                    worker.ReportProgress(progress_value);
                }
                else if (fg_pv_record_downloading)
                {
                    // Record downloads report fg_pv_record_current_count from this form's field
                    // instead of an mDeviceInfo getter.
                    int progress_value = fg_pv_record_current_count;
                    progress_value <<= 4; // shift left 4 bits
 
                    progress_value += counter; //0, 1, 2

                    worker.ReportProgress(progress_value);
                }
                else
                    worker.ReportProgress(counter);
                // Sets the polling rate to two reports per second, and also how long a
                // cancellation request can wait to be seen.
                Thread.Sleep(500);
                counter++;
                // Wraps the counter after 2, so the low nibble of every packed report is 0, 1 or
                // 2.
                if (3 == counter)
                    counter = 0;
            }
        }

        /// <summary>
        /// Stop loading progress when background thread work completed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closes the loading window once the worker loop has ended after a cancellation, even
            // if the hide path has already closed it.
            mFunctionGen_Loading.Close();
        }

        /// <summary>
        /// Set the progress value when background thread get value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Reports are ignored while timer1_first_tick is set.
            if (timer1_first_tick) return;

            try
            {
                // Reports are unpacked only while a transfer flag is raised. Otherwise
                // ProgressPercentage is the plain 0–2 counter.
                if (fg_pv_record_downloading || fg_din_en_50530_day_ui_loading || fg_din_en_50530_day_et_loading || fg_din_en_50530_day_up_loading)
                {
                    int progress_value = e.ProgressPercentage;
                    int current_count = progress_value & 0x0f; //0x0A & 0x0F = 0x0A, 0x1F & 0x0F = 0x0F , 0xFF & 0x0F = 0x0F,
                    // Example: 402 gives 402 & 0x0F = 2 as the animation step and 402 >> 4 = 25 as
                    // the row index.
                    int current_index = progress_value >> 4; // shift right 4 bits, 0x1B >> 4 = 0x01, 0x0B >> 4 = 0x00);


                    // The worker only adds 0–2, so a larger low nibble is logged and forced to
                    // step 1.
                    if (current_count > 2)
                    {
                        Debug.WriteLine("### FG ### !!! progress_value = {0}, current_count = {1}", current_count, current_index);
                        current_count = 1;
                    }
                    // The window gets the animation step as ProgressValue and the row index as
                    // ProgressCurrentCount.
                    mFunctionGen_Loading.ProgressValue = current_count;
                    mFunctionGen_Loading.ProgressCurrentCount = current_index;
                }
                else
                {
                    // With no transfer flag raised, only the animation step is updated and the row
                    // count stays as it was.
                    mFunctionGen_Loading.ProgressValue = e.ProgressPercentage;
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### backgroundWorker1_ProgressChanged() exception!");
            }
        }

        /// <summary>
        /// Click event handler of button_din_en_50530_simulation_day_et_download.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_din_en_50530_simulation_day_et_download_Click(object sender, EventArgs e)
        {
            // Returns at once in demo mode, before any device command or window.
            if (GlobalVar.boolDemoMode) return; // Not support demo mode

            byte[] buf = null;
            byte[] rcvBuffer = null;
            byte[] data_byte_array = null;
            // write_ok starts true and read_fail false, so a loop that ends without a break passes
            // the success test at the end.
            bool write_ok = true;
            bool read_fail = false;
            uint current_index = 0;
            uint data_index = 0;
            UInt16 raw_temperature = 0;
            UInt16 raw_energy = 0;
            UInt32 time = 0;
            float temperature = 0;
            float energy = 0;

            try
            {
                // If remote control cannot be set, the handler returns before anything is cleared
                // or shown.
                bool b_result = fg_set_remote_on();
                if (!b_result) return; // Faile to set remote on

                // Needs to wait a moment after setRemoteOn()
                Thread.Sleep(10);

                // Write 0x2E21(11809) = 3 to device
                GlobalVar.set_pv_day_trend_mode_to_read(device_index); // The EN50530 day simulation mode is same as manual mode

                // Read day et data count from device
                buf = GlobalVar.ArabicNumStrToHexValue("00 03 2F 17 00 02 7D 0A"); // GET_FG_PV_DAY_DATA_COUNT
                // The reply to the row-count request holds a 4-byte count starting at offset 3.
                rcvBuffer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, buf); // Get the reply

                // A null reply, or one whose second byte is above 16, is treated as an error, and
                // the handler returns with the local tables unchanged.
                if ((null == rcvBuffer) || (rcvBuffer[1] > 16))
                {
                    Debug.WriteLine("### FG ### button_din_en_50530_simulation_day_et_download_Click(GET_FG_PV_DAY_DATA_COUNT) reply error!");
                    return;
                }

                // The four count bytes are reversed so that BitConverter on a little-endian
                // machine reads them as a big-endian number. For example, 00 00 01 2C gives 300.
                byte[] temp_array = new byte[4];
                for (int j = 0; j < 4; j++)
                {
                    temp_array[j] = rcvBuffer[3 + j];
                }
                Array.Reverse(temp_array); // Convert data from little-endain to big-endian
                fg_din_en_50530_simulation_day_et_data_download_size = BitConverter.ToInt32(temp_array, 0);

                // A count of 0 returns before fg_din_en_50530_clear_day_data, so the current
                // tables are kept.
                if (0 == fg_din_en_50530_simulation_day_et_data_download_size)
                {
                    Debug.WriteLine("### FG ### There is no day ET data in device!");
                    return;
                }

                // Clearing happens only once the device has reported at least one row.
                fg_din_en_50530_clear_day_data();

                // The E/T flag and index are set before the window appears, so the worker's first
                // poll already reports E/T progress.
                fg_din_en_50530_day_et_loading = true;
                fg_din_en_50530_day_et_data_loading_index = 0;
                GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_et_data_loading_index(device_index, fg_din_en_50530_day_et_data_loading_index);
                fg_din_en_50530_loading_cancel = false;
                GlobalVar.mDeviceInfo.fg_set_din_en_50530_loading_cancel(device_index, fg_din_en_50530_loading_cancel);
                // fg_pv_show_loading_window sets the index back to 0, and the loop below then sets
                // it to 1..n.
                fg_pv_show_loading_window(true, (uint)fg_din_en_50530_simulation_day_et_data_download_size);

                // Device rows are 1-based and the local array is 0-based. For example, a count of
                // 3 requests indexes 1, 2 and 3 and stores them in slots 0, 1 and 2.
                for (uint i = 0; i < fg_din_en_50530_simulation_day_et_data_download_size; i++)
                {
                    // Write GET_FG_PV_DAY_CURRENT_DATA_INDEX = current index
                    Thread.Sleep(10);
                    current_index = i + 1;

                    // Writes the wanted row index as a 32-bit value at register 12008 before
                    // reading the row. A failed write shows an error, leaves write_ok false and
                    // ends the loop.
                    write_ok = GlobalVar.write_multiple_register_data_uint32(device_index, current_index, 12008);
                    if (!write_ok)
                    {
                        Debug.WriteLine("### FG ### Set MOD_ADDR_PV_DAY_TREND_INDEX error!");
                        MessageBox.Show(GlobalVar.language_fg_err_set_index);
                        break;
                    }

                    // Assign the loading index.
                    fg_din_en_50530_day_et_data_loading_index = (int)current_index;
                    // Mirrored into mDeviceInfo because the worker reads the E/T index from there.
                    GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_et_data_loading_index(device_index, fg_din_en_50530_day_et_data_loading_index);

                    // The loop runs on the UI thread, so the loading window's cancel click is
                    // handled only here. Without DoEvents the cancel flag would not change until
                    // the download ended.
                    Application.DoEvents();
                    if (fg_din_en_50530_loading_cancel)
                    {
                        Debug.WriteLine("### FG ### User abort day trend ET data downloading!");
                        // The count shown is current_index - 1, because the current row has not
                        // been read yet. For example, a cancel seen at index 5 reports 4 rows
                        // read.
                        MessageBox.Show(GlobalVar.language_general_data_load_cancel + " " + (current_index - 1).ToString() + " " + GlobalVar.language_general_index_read + ".");
                        break;
                    }

                    // Read GET_FG_PV_DAY_DATA ---------------------------------------------
                    buf = GlobalVar.ArabicNumStrToHexValue("00 03 2E EA 00 06 EC C5"); // GET_FG_PV_DAY_DATA;
                    // The first check reads bytes 3–6 as a big-endian row index and compares it
                    // with current_index.
                    rcvBuffer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, buf); // Get the reply    
                    // A failed first read, or one whose embedded index is not current_index,
                    // starts up to 100 retries, 10 ms apart, so a single row can wait about a
                    // second plus the command time.
                    if ((null == rcvBuffer) || (rcvBuffer[1] > 16)
                        || ((uint)((rcvBuffer[3] << 24) | (rcvBuffer[4] << 16) | (rcvBuffer[5] << 8) | rcvBuffer[6]) != current_index))
                    {
                        // An error reply just moves on to the next try. A good reply is parsed and
                        // the loop stops on a matching index. A mismatch on the last try (j == 99)
                        // sets read_fail and shows a timeout.
                        for (int j = 0; j < 100; j++)
                        {
                            Thread.Sleep(10);
                            rcvBuffer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, buf); // send command

                            if ((null == rcvBuffer) || (rcvBuffer[1] > 16))
                            {
                                Debug.WriteLine("### FG ### day_et_download retry count = {0}!", j);
                                continue;
                            }
                            else
                            {
                                // Reversing 12 bytes puts reply bytes 3–6 at offsets 11–8.
                                // ToUInt32 at offset 8 therefore reads the same big-endian index
                                // as the first check.
                                data_byte_array = new byte[12];
                                for (int k = 0; k < 12; k++)
                                {
                                    data_byte_array[k] = rcvBuffer[3 + k]; // Get only current reading data from received buffer
                                }
                                // Reverse the byte array
                                Array.Reverse(data_byte_array);

                                // Extract current_index from received data
                                data_index = BitConverter.ToUInt32(data_byte_array, 8);

                                if (current_index == data_index)
                                {
                                    break;
                                }
                                else if (99 == j)
                                {
                                    read_fail = true;
                                    MessageBox.Show(GlobalVar.language_fg_err_read_data_timeout);
                                    break;
                                }
                            }
                        }
                    }

                    // read_fail ends the whole download, and current_index still points at the row
                    // that failed.
                    if (read_fail)
                    {
                        break;
                    }

                    // Extract time, raw_temperature and raw_energy
                    data_byte_array = new byte[12];
                    // The row is parsed again from rcvBuffer, which may now hold a reply from a
                    // retry.
                    for (int k = 0; k < 12; k++) data_byte_array[k] = rcvBuffer[3 + k]; // Get only current reading data from received buffer
                    Array.Reverse(data_byte_array); // Reverse the byte array
                    // After the reversal, the reply layout is index at bytes 3–6, energy at 7–8,
                    // temperature at 9–10 and time at 11–14, each big-endian.
                    time = BitConverter.ToUInt32(data_byte_array, 0);
                    raw_temperature = BitConverter.ToUInt16(data_byte_array, 4);
                    raw_energy = BitConverter.ToUInt16(data_byte_array, 6);
                    data_index = BitConverter.ToUInt32(data_byte_array, 8);

                    // Raw 16-bit energy and temperature are converted by GlobalVar's FG PV
                    // helpers.
                    energy = GlobalVar.Uint16ToFloat_FG_PV_E(raw_energy);
                    temperature = GlobalVar.Uint16ToFloat_FG_PV_T(raw_temperature);

                    // Copy the data to the day ET array data
                    array_fg_din_en_50530_simulation_day_et[(int)current_index-1].e = energy;
                    array_fg_din_en_50530_simulation_day_et[(int)current_index-1].t = temperature;
                    // A float stores whole numbers exactly only up to 16,777,216, so larger time
                    // values can be rounded.
                    array_fg_din_en_50530_simulation_day_et[(int)current_index-1].time = (float)time;

                }

                // The window is hidden before any summary, so the success message is not covered
                // by it.
                fg_pv_show_loading_window(false, (uint)fg_din_en_50530_simulation_day_et_data_download_size);
                // Success needs no cancel, no failed index write and no failed read. Then all rows
                // were read and current_index equals the count, for example 300.
                if (!fg_din_en_50530_loading_cancel && write_ok && !read_fail)
                {
                    // The upload size is reset from the number of rows read, and the table is
                    // copied to device level before the success message.
                    fg_din_en_50530_reset_cycles_set_upload_size((int)current_index);
                    fg_en50530_copy_day_setting_to_device_level_after_download((int)current_index);
                    MessageBox.Show(GlobalVar.language_fg_download_data_success);
                }
                else
                {
                    // On any early stop, only the rows before current_index are kept. A cancel at
                    // index 5 keeps 4, and a write failure on index 1 keeps 0.
                    fg_din_en_50530_reset_cycles_set_upload_size((int)current_index - 1); // At least one data is downloaded, so the minus one is needed.
                    fg_en50530_copy_day_setting_to_device_level_after_download((int)current_index - 1); // At least one data is downloaded, so the minus one is needed.
                }
                // Cleared after the summary, which stops the worker from reporting E/T progress.
                fg_din_en_50530_day_et_loading = false;
            }
            catch
            {
                // Any exception, such as a reply shorter than the bytes read, is reported as a
                // read timeout. The window is hidden and the flag cleared, and the upload size and
                // device-level copy are left as they were.
                Debug.WriteLine("### FG ### button_din_en_50530_simulation_day_et_download_Click() exception!");
                MessageBox.Show(GlobalVar.language_fg_err_read_data_timeout);
                fg_pv_show_loading_window(false, (uint)fg_din_en_50530_simulation_day_et_data_download_size);
                fg_din_en_50530_day_et_loading = false;
            }
        }

        /// <summary>
        /// Click event handler of button_din_en_50530_simulation_day_ui_download.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_din_en_50530_simulation_day_ui_download_Click(object sender, EventArgs e)
        {
            // Returns at once in demo mode, as the E/T download does.
            if (GlobalVar.boolDemoMode) return; // Not support demo mode

            byte[] buf = null;
            byte[] rcvBuffer = null;
            byte[] data_byte_array = null;
            bool write_ok = true;
            bool read_fail = false;
            uint current_index = 0;
            uint data_index = 0;
            UInt16 raw_voltage = 0;
            UInt16 raw_current = 0;
            UInt32 time = 0;
            // Voltage and current are first computed as doubles, then rounded to their display
            // precision as floats before being stored.
            double voltage = 0;
            double current = 0;
            float display_value_voltage = 0;
            float display_value_current = 0;

            try
            {
                // The U/I download needs remote control too, and a failure returns before anything
                // is cleared or shown.
                bool b_result = fg_set_remote_on();
                if (!b_result) return; // Faile to set remote on

                // Needs to wait a moment after setRemoteOn()
                Thread.Sleep(10);

                // Write 0x2E21(11809) = 3 to device
                GlobalVar.set_pv_day_trend_mode_to_read(device_index); // The EN50530 day simulation mode is same as manual mode

                // Read day UI data count from device
                buf = GlobalVar.ArabicNumStrToHexValue("00 03 2F 17 00 02 7D 0A"); // GET_FG_PV_DAY_DATA_COUNT
                rcvBuffer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, buf); // Get the reply

                // Error and null replies return before the U/I table is touched.
                if ((null == rcvBuffer) || (rcvBuffer[1] > 16))
                {
                    Debug.WriteLine("### FG ### button_din_en_50530_simulation_day_ui_download_Click(GET_FG_PV_DAY_DATA_COUNT) reply error!");
                    return;
                }

                byte[] temp_array = new byte[4];
                for (int j = 0; j < 4; j++)
                {
                    temp_array[j] = rcvBuffer[3 + j];
                }
                // The same big-endian count read as the E/T download; the result sets the row
                // total and the loading window count.
                Array.Reverse(temp_array); // Convert data from little-endain to big-endian
                fg_din_en_50530_simulation_day_ui_data_download_size = BitConverter.ToInt32(temp_array, 0);

                if (0 == fg_din_en_50530_simulation_day_ui_data_download_size)
                {
                    Debug.WriteLine("### FG ### There is no day UI data in device!");
                    return;
                }

                // As with E/T, existing data is cleared only after the device reports a nonzero
                // row count.
                fg_din_en_50530_clear_day_data();

                // Raising the U/I flag makes the worker report
                // fg_din_en_50530_day_ui_data_loading_index, which it checks before the E/T flag.
                fg_din_en_50530_day_ui_loading = true;
                fg_din_en_50530_day_ui_data_loading_index = 0;
                GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_ui_data_loading_index(device_index, fg_din_en_50530_day_ui_data_loading_index);
                fg_din_en_50530_loading_cancel = false;
                GlobalVar.mDeviceInfo.fg_set_din_en_50530_loading_cancel(device_index, fg_din_en_50530_loading_cancel);
                fg_pv_show_loading_window(true, (uint)fg_din_en_50530_simulation_day_ui_data_download_size);
                // Rows are requested as 1-based indexes and stored in 0-based array slots.
                for (uint i = 0; i < fg_din_en_50530_simulation_day_ui_data_download_size; i++)
                {
                    // Write GET_FG_PV_DAY_CURRENT_DATA_INDEX = current index
                    Thread.Sleep(10);
                    current_index = i + 1;

                    // Uses the same index register 12008 as the E/T download, and a failed write
                    // ends the loop with write_ok false.
                    write_ok = GlobalVar.write_multiple_register_data_uint32(device_index, current_index, 12008);
                    if (!write_ok)
                    {
                        Debug.WriteLine("### FG ### Set MOD_ADDR_PV_DAY_TREND_INDEX error!");
                        MessageBox.Show(GlobalVar.language_fg_err_set_index);
                        break;
                    }

                    // Assign the loading index.
                    fg_din_en_50530_day_ui_data_loading_index = (int)current_index;
                    GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_ui_data_loading_index(device_index, fg_din_en_50530_day_ui_data_loading_index);

                    // Lets the loading window's cancel click run between rows, since this loop
                    // blocks the UI thread.
                    Application.DoEvents();
                    if (fg_din_en_50530_loading_cancel)
                    {
                        Debug.WriteLine("### FG ### User abort day trend UI data downloading!");
                        // Reports current_index - 1 rows read, because the current row had not
                        // been fetched when the cancel was seen.
                        MessageBox.Show(GlobalVar.language_general_data_load_cancel + " " + (current_index - 1).ToString() + " " + GlobalVar.language_general_index_read + ".");
                        break;
                    }

                    // Read GET_FG_PV_DAY_DATA ---------------------------------------------
                    buf = GlobalVar.ArabicNumStrToHexValue("00 03 2E EA 00 06 EC C5"); // GET_FG_PV_DAY_DATA;
                    rcvBuffer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, buf); // Get the reply    
                    // A failed first read, or one whose embedded index is not current_index,
                    // starts up to 100 retries, 10 ms apart, so a single row can wait about a
                    // second plus the command time.
                    if ((null == rcvBuffer) || (rcvBuffer[1] > 16)
                        || ((uint)((rcvBuffer[3] << 24) | (rcvBuffer[4] << 16) | (rcvBuffer[5] << 8) | rcvBuffer[6]) != current_index))
                    {
                        // Same retry rules as the E/T download: error replies are skipped, a match
                        // stops the loop, and a mismatch on try 99 sets read_fail.
                        for (int j = 0; j < 100; j++)
                        {
                            Thread.Sleep(10);
                            rcvBuffer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, buf); // send command

                            if ((null == rcvBuffer) || (rcvBuffer[1] > 16))
                            {
                                Debug.WriteLine("### FG ### day_ui_download retry count = {0}!", j);
                                continue;
                            }
                            else
                            {
                                data_byte_array = new byte[12];
                                for (int k = 0; k < 12; k++)
                                {
                                    data_byte_array[k] = rcvBuffer[3 + k]; // Get only current reading data from received buffer
                                }
                                // Reverse the byte array
                                Array.Reverse(data_byte_array);

                                // Extract current_index from received data
                                data_index = BitConverter.ToUInt32(data_byte_array, 8);

                                if (current_index == data_index)
                                {
                                    break;
                                }
                                else if (99 == j)
                                {
                                    read_fail = true;
                                    MessageBox.Show(GlobalVar.language_fg_err_read_data_timeout);
                                    break;
                                }
                            }
                        }
                    }

                    if (read_fail)
                    {
                        break;
                    }

                    // Extract time, raw_voltage and raw_current
                    data_byte_array = new byte[12];
                    // The row is parsed again because a retry may have replaced rcvBuffer.
                    for (int k = 0; k < 12; k++) data_byte_array[k] = rcvBuffer[3 + k]; // Get only current reading data from received buffer
                    Array.Reverse(data_byte_array); // Reverse the byte array
                    time = BitConverter.ToUInt32(data_byte_array, 0);
                    // In U/I rows, current is at reply bytes 9–10 and voltage at 7–8. This is the
                    // reverse of where the E/T download finds energy and temperature.
                    raw_current = BitConverter.ToUInt16(data_byte_array, 4);
                    raw_voltage = BitConverter.ToUInt16(data_byte_array, 6);
                

                    // Calculate real value
                    voltage = GlobalVar.PercentValueToRealValue(raw_voltage, fg_nominal_voltage);
                    display_value_voltage = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, (float)voltage);
                    current = GlobalVar.PercentValueToRealValue(raw_current, fg_nominal_current);
                    display_value_current = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, (float)current);

                    // Get the data index
                    data_index = BitConverter.ToUInt32(data_byte_array, 8); // Ignor pv_mode

                    // Copy the data to the day UI array data
                    array_fg_din_en_50530_simulation_day_ui[(int)current_index-1].u = display_value_voltage;
                    // The rounded display values, not the raw doubles, are what the U/I table
                    // keeps.
                    array_fg_din_en_50530_simulation_day_ui[(int)current_index-1].i = display_value_current;
                    array_fg_din_en_50530_simulation_day_ui[(int)current_index-1].time = (float)time;

                }

                // The window closes first, then the outcome decides how many rows count as loaded.
                fg_pv_show_loading_window(false, (uint)fg_din_en_50530_simulation_day_ui_data_download_size);
                if (!fg_din_en_50530_loading_cancel && write_ok && !read_fail)
                {
                    // A full download sets the upload size to the last index read.
                    fg_din_en_50530_reset_cycles_set_upload_size((int)current_index);
                    fg_en50530_copy_day_setting_to_device_level_after_download((int)current_index);
                    MessageBox.Show(GlobalVar.language_fg_download_data_success);
                }
                else
                {
                    // An early stop keeps current_index - 1 rows, the same rule as the E/T
                    // download.
                    fg_din_en_50530_reset_cycles_set_upload_size((int)current_index - 1); // At least one data is downloaded, so the minus one is needed.
                    fg_en50530_copy_day_setting_to_device_level_after_download((int)current_index - 1); // At least one data is downloaded, so the minus one is needed.
                }
                fg_din_en_50530_day_ui_loading = false;
            }
            catch
            {
                // As in the E/T download, any exception is reported as a read timeout. The window
                // is hidden and the U/I flag cleared, and the upload size is left as it was.
                Debug.WriteLine("### FG ### button_din_en_50530_simulation_day_ui_download_Click() exception!");
                MessageBox.Show(GlobalVar.language_fg_err_read_data_timeout);
                fg_pv_show_loading_window(false, (uint)fg_din_en_50530_simulation_day_ui_data_download_size);
                fg_din_en_50530_day_ui_loading = false;
            }
        }

        /// <summary>
        /// Click event handler of button_din_en_50530_show.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_din_en_50530_show_Click(object sender, EventArgs e)
        {
            try
            {
                // With no records at all, no chart window is opened.
                if (0 == fg_pv_record_count_total) return;

                // The same modulo 576000 reduction used when saving, so the chart and the saved
                // file cover the same rows.
                fg_pv_record_count_device = fg_pv_record_count_total;
                if (fg_pv_record_count_device > 576000) // 7200*10*8
                {
                    fg_pv_record_count_device %= 576000;
                }
                // The chart window gets the record array and the reduced count. Setting Owner
                // makes it minimize and close together with this form.
                FrmXYZoomScroll mFrmXYZoomScroll = new FrmXYZoomScroll(device_index, fg_pv_record_data_array, fg_pv_record_count_device);
                mFrmXYZoomScroll.Owner = this;
                // Show is not modal, so the form stays usable and more than one chart window can
                // be open.
                mFrmXYZoomScroll.Show();
            }
            catch
            {
                Debug.WriteLine("### FG ### button_din_en_50530_show_Click() exception!");
            }
        }

        /// <summary>
        /// Leave event handler of textBox_din_en_50530_simulation_day_et_data_upload_size.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_din_en_50530_simulation_day_et_data_upload_size_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits the E/T upload size through fg_din_en_50530_set_user_input.
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_upload_size);
        }

        /// <summary>
        /// KeyDown event handler of textBox_din_en_50530_simulation_day_et_data_upload_size.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_din_en_50530_simulation_day_et_data_upload_size_KeyDown(object sender, KeyEventArgs e)
        {
            // Return commits the same way as leaving the box. SuppressKeyPress keeps the key from
            // reaching the text box as a character. Pressing Return and then leaving commits the
            // value twice.
            if (e.KeyCode == Keys.Return)
            {
                // The Return key is consumed by control and lost
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_upload_size);
            }
        }

        /// <summary>
        /// Leave event handler of textBox_din_en_50530_simulation_day_ui_data_upload_size.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_din_en_50530_simulation_day_ui_data_upload_size_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits the U/I upload size through the same input routine with the
            // U/I input type.
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_upload_size);

        }

        /// <summary>
        /// KeyDown event handler of textBox_din_en_50530_simulation_day_ui_data_upload_size.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_din_en_50530_simulation_day_ui_data_upload_size_KeyDown(object sender, KeyEventArgs e)
        {
            // Return commits the U/I upload size without waiting for the box to lose focus.
            if (e.KeyCode == Keys.Return)
            {
                // The Return key is consumed by control and lost
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_upload_size);
            }
        }

        /// <summary>
        /// KeyDown event handler of textBox_mppt3_uoc.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_mppt3_uoc_KeyDown(object sender, KeyEventArgs e)
        {
            // Return commits the MPPT3 open-circuit voltage value through fg_mppt3_set_user_input.
            if (e.KeyCode == Keys.Return)
            {
                // The Return key is consumed by control and lost
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.UOC);
            }
        }

        /// <summary>
        /// Leave event handler of textBox_mppt3_uoc.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_mppt3_uoc_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits the same value as Return, so both paths run the same input
            // handling.
            fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.UOC);
        }
    }

}
