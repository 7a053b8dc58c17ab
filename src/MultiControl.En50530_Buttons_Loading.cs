/*
 * Runs the DIN EN 50530 tab of the multi-device window. It enables the tab's inputs from the
 * running state, drives the start and stop picture buttons, uploads the day UI, ET or UP table to
 * every checked device, saves PV records to a text file, and downloads day ET data from the
 * selected device. Each long operation sets its stage flag, opens the loading dialog and starts
 * backgroundWorker1 through fg_pv_show_loading_window(true, ...), does its blocking work on the UI
 * thread, then closes both with false. The worker polls loading indexes and packs a count and an
 * animation step into one progress value. A Cancel click in the dialog sets
 * fg_din_en_50530_loading_cancel, which the loading loops check.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Load click and the ET download reset it to false before their work, buttonCancel_Click
        /// sets it to true, and the ET download loop reads it after each Application.DoEvents.
        /// </summary>
        private bool fg_din_en_50530_loading_cancel;        // 各分頁讀取取消鍵, 每台機器存取此值.
        private bool fg_pv_record_downloading;              // 是否在寫 PV Record.
        /// <summary>
        /// Used as the device for the reading-records checks, for the loading indexes the worker
        /// polls, and for every request in the day ET download.
        /// </summary>
        int selected_device_index;                          // 當前選擇的機台在 GlobalVar 中的 index

        /// <summary>
        /// Only read by backgroundWorker1_DoWork, and only while fg_pv_record_downloading is true.
        /// </summary>
        private int fg_pv_record_current_count;             // PV Record Current Count. 任一台機器在下載中即為此值.
        /// <summary>
        /// The save handler writes entries 0 up to fg_pv_record_count_device - 1 from this array.
        /// </summary>
        FGPvRecordData[] fg_pv_record_data_array;		    // 光伏記錄資料集

        /// <summary>
        /// Copied into fg_pv_record_count_device on save and wrapped at 576000 there.
        /// </summary>
        private uint fg_pv_record_count_total;              // 所有台機器中最大的 PV Record index.
        private uint fg_pv_record_count_device;             // PV Record index from selected device.

        /// <summary>
        /// simulation_mode picks the stage in the code below: 2 is day ET, 3 is day UI, 5 is day
        /// UP. Each stage also has an upload size and a cycle count here.
        /// </summary>
        FgEn50530Parameters fg_en50530_struct = new FgEn50530Parameters();
        /// <summary>
        /// The three day tables have 100000 slots each. The ET download writes record index n into
        /// slot n - 1.
        /// </summary>
        FgSimulationDayUi[] array_fg_din_en_50530_simulation_day_ui = new FgSimulationDayUi[100000];
        FgSimulationDayEt[] array_fg_din_en_50530_simulation_day_et = new FgSimulationDayEt[100000];
        FgSimulationDayUp[] array_fg_din_en_50530_simulation_day_up = new FgSimulationDayUp[100000];

        // Multi PV DIN EN 50530
        bool fg_din_en_50530_day_ui_loading;        // 在下載/上傳日 UI 階段, 此值為 true. 由 backgroundWorker1_ProgressChanged() 判斷此變數以決定進度條的顯示.
        /// <summary>
        /// Set for the whole ET upload or download, so the worker reports the ET loading index as a
        /// packed count.
        /// </summary>
        bool fg_din_en_50530_day_et_loading;        // 在下載/上傳日 ET 階段, 此值為 true.
        bool fg_din_en_50530_day_up_loading;        // 在下載/上傳日 UP 階段, 此值為 true.

        /// <summary>
        /// Each of these three form-level indexes is mirrored to GlobalVar.mDeviceInfo for the
        /// selected device. The worker reads them back from there, not from these fields.
        /// </summary>
        int fg_din_en_50530_day_ui_data_loading_index;      // 請求下載日 UI 時使用的 index.
        int fg_din_en_50530_day_et_data_loading_index;      // 請求下載日 ET 時使用的 index.
        int fg_din_en_50530_day_up_data_loading_index;      // 請求下載日 UP 時使用的 index.

        /// <summary>
        /// Empty until the first successful save dialog. After that it sets the folder, and the
        /// file name if that file still exists, when the dialog next opens.
        /// </summary>
        string fg_din_en_50530_save_file_name = "";              // 多台控制時的資料存檔名稱.

        /// <summary>
        /// Read from the device as a big-endian 32-bit count before the ET download loop. It is
        /// both the loop bound and the dialog's total.
        /// </summary>
        int fg_din_en_50530_simulation_day_et_data_download_size;   // 日 ET 下載時, 先取得共有幾筆資料.

        #region === FG EN 50530 === FG EN 50530 === FG EN 50530 === FG EN 50530 === FG EN 50530 === FG EN 50530 ===

        /// <summary>
        /// Tab inputs are enabled only while fg_is_running is false, so settings cannot change
        /// during a run. When multi_access_mode is 1, the load button stays disabled whatever the
        /// running state.
        /// </summary>
        private void fg_din_en_50530_set_tabPage_button_textbox_enable()
        {
            bool is_enable = !fg_is_running;

            comboBox_din_en_50530_technology.Enabled = is_enable;
            comboBox_din_en_50530_input.Enabled = is_enable;
            comboBox_din_en_50530_simulation.Enabled = is_enable;
            textBox_din_en_50530_input_umpp.Enabled = is_enable;
            textBox_din_en_50530_input_impp.Enabled = is_enable;
            textBox_din_en_50530_input_uoc.Enabled = is_enable;
            textBox_din_en_50530_input_isc.Enabled = is_enable;
            textBox_din_en_50530_input_umpp_up.Enabled = is_enable;
            textBox_din_en_50530_input_pmpp_up.Enabled = is_enable;
            panel_din_en_50530_simulation_day_ui.Enabled = is_enable;
            panel_din_en_50530_simulation_day_et.Enabled = is_enable;
            panel_din_en_50530_simulation_day_up.Enabled = is_enable;
            button_din_en_50530_show.Enabled = is_enable;
            button_din_en_50530_save.Enabled = is_enable;

            if (multi_access_mode == 1)
                button_din_en_50530_load.Enabled = false;
            else
                button_din_en_50530_load.Enabled = is_enable;

            checkBox_start_stop_efficiency_by_user.Enabled = is_enable;
        }

        /// <summary>
        /// Opens or closes the loading UI around a blocking operation that runs on the UI thread.
        /// Opening resets all three loading indexes to 0, starts backgroundWorker1 and raises the
        /// loading flag on each checked, connected device. Closing requests worker cancellation,
        /// closes the dialog and clears those flags. Callers must pair a true call with a false
        /// call.
        /// </summary>
        private void fg_pv_show_loading_window(bool show, uint total_count)
        {
            try
            {
                // Holds each row's Tag, which is the device id passed to GlobalVar.mDeviceInfo.
                int disconnected_id = 0;

                if (show)
                {
                    // Shows loading UI
                    fg_din_en_50530_day_ui_data_loading_index = 0;
                    fg_din_en_50530_day_et_data_loading_index = 0;
                    fg_din_en_50530_day_up_data_loading_index = 0;

                    // Mirroring the zeros to the selected device makes the worker's first poll
                    // show 0, not an index left over from the previous operation.
                    GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_ui_data_loading_index(selected_device_index, fg_din_en_50530_day_ui_data_loading_index);
                    GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_et_data_loading_index(selected_device_index, fg_din_en_50530_day_et_data_loading_index);
                    GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_up_data_loading_index(selected_device_index, fg_din_en_50530_day_up_data_loading_index);

                    // A total_count of 0 uses the dialog's parameterless constructor, which
                    // happens when a load runs in a mode other than 2, 3 or 5.
                    if (total_count != 0)
                        mFunctionGen_Loading = new FunctionGen_Loading(total_count);
                    else
                        mFunctionGen_Loading = new FunctionGen_Loading();

                    // A Cancel click in the dialog is routed to buttonCancel_Click, which spreads
                    // the cancel flag to the devices.
                    mFunctionGen_Loading.Canceled += new EventHandler<EventArgs>(buttonCancel_Click);

                    mFunctionGen_Loading.Show();
                    backgroundWorker1.RunWorkerAsync();
                    // Lets the dialog paint before the caller starts its blocking loop on the UI
                    // thread.
                    Application.DoEvents();

                    // Disabling the tab control blocks the user from starting other tab actions
                    // while the load runs.
                    tabControl_FG.Enabled = false;

                    foreach (DataGridViewRow column in dataGridView_multi.Rows)
                    {
                        // The scan stops at the first row that has no Tag, so any rows after it
                        // are not visited.
                        if (column.Tag == null)
                            break;

                        // Rows tagged 9999 are skipped, as are disconnected devices. Only rows
                        // whose first cell is checked get the loading flag.
                        disconnected_id = (int)column.Tag;
                        if (disconnected_id == 9999)
                            continue;

                        if (GlobalVar.mDeviceInfo.getDisconnect(disconnected_id))
                            continue;

                        if (System.Convert.ToBoolean(column.Cells[0].Value))
                            GlobalVar.mDeviceInfo.setFgIsLoadingCmd(disconnected_id, true);   // set all multi devices "is loading" to true for blocking device reconnection action
                    }

                    // Pauses 50 ms before control returns to the caller's blocking work.
                    System.Threading.Thread.Sleep(50);
                }
                else
                {
                    // Close loading UI
                    backgroundWorker1.CancelAsync();
                    mFunctionGen_Loading.Close();

                    tabControl_FG.Enabled = true;

                    // Same row filter as the opening branch, so every device that got the loading
                    // flag has it cleared. This holds only if row checks and connections have not
                    // changed in between.
                    foreach (DataGridViewRow column in dataGridView_multi.Rows)
                    {
                        if (column.Tag == null)
                            break;

                        disconnected_id = (int)column.Tag;
                        if (disconnected_id == 9999)
                            continue;

                        if (GlobalVar.mDeviceInfo.getDisconnect(disconnected_id))
                            continue;

                        if (System.Convert.ToBoolean(column.Cells[0].Value))
                            GlobalVar.mDeviceInfo.setFgIsLoadingCmd(disconnected_id, false);    // set all multi devices "is loading" to false for resuming device reconnection action
                    }
                }
            }
            catch
            {
                // Any exception is only logged, and the steps after the failing one are skipped.
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_pv_show_loading_window() exception!");
            }
        }

        /// <summary>
        /// Start button mouse cursor leave event.
        /// </summary>
        private void pictureBox_din_en_50530_start_MouseLeave(object sender, EventArgs e)
        {
            // Hover images are only swapped while stopped, so the start button keeps its running
            // image during a run.
            if (fg_is_running) return;

            pictureBox_din_en_50530_start.Image = Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// Start button mouse cursor hover event.
        /// </summary>
        private void pictureBox_din_en_50530_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running) return;

            pictureBox_din_en_50530_start.Image = Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Start button click event.
        /// </summary>
        private void pictureBox_din_en_50530_start_Click(object sender, EventArgs e)
        {
            // A start is refused only when the selected device is reading records. Other checked
            // devices are not checked here.
            bool fg_read_records_is_running = GlobalVar.mDeviceInfo.getFgIsReadingRecords(selected_device_index);
            if (fg_read_records_is_running)
            {
                MessageBox.Show(GlobalVar.language_fg_read_records_start_later);
                return;
            }

            multi_start_handler();
        }

        /// <summary>
        /// Stop button mouse cursor leave event.
        /// </summary>
        private void pictureBox_din_en_50530_stop_MouseLeave(object sender, EventArgs e)
        {
            // The stop button's hover images change only while a run is active.
            if (fg_is_running == false) return;

            pictureBox_din_en_50530_stop.Image = Properties.Resources.button_stop_light_red_x48;
        }

        /// <summary>
        /// Stop button mouse cursor hover event.
        /// </summary>
        private void pictureBox_din_en_50530_stop_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running == false) return;

            pictureBox_din_en_50530_stop.Image = Properties.Resources.button_stop_solid_red_x48;
        }

        /// <summary>
        /// Stop button click event.
        /// </summary>
        private void pictureBox_din_en_50530_stop_Click(object sender, EventArgs e)
        {
            multi_stop_handler();
        }

        /// <summary>
        /// Load button click event.
        /// </summary>
        private void button_din_en_50530_load_Click(object sender, EventArgs e)
        {
            // Uploads the current stage's day table to every checked, connected device. Mode 3
            // sends day UI, mode 2 sends day ET and mode 5 sends day UP. A successful upload
            // enables the start button.
            try
            {
                // If the shared Umpp/Impp check fails, nothing is sent and no loading UI opens.
                bool bret = GlobalVar.fg_en50530_check_umpp_impp_for_graph(fg_en50530_struct);
                if (bret == false) return;

                // Ignor load action when index = 0.
                if (2 == fg_en50530_struct.simulation_mode)
                {
                    // An empty table in the active mode is rejected with a message before any
                    // device state changes.
                    if (fg_en50530_struct.simulation_day_et_upload_size == 0)
                    {
                        System.Diagnostics.Debug.WriteLine("### Multi ### Ignor uplaoding when fg_en50530_struct.simulation_day_et_upload_size is 0!");
                        System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_error_pv_upload_index_0);
                        return;
                    }
                }
                else if (3 == fg_en50530_struct.simulation_mode)
                {
                    if (fg_en50530_struct.simulation_day_ui_upload_size == 0)
                    {
                        System.Diagnostics.Debug.WriteLine("### Multi ### Ignor uplaoding when fg_en50530_struct.simulation_day_ui_upload_size is 0!");
                        System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_error_pv_upload_index_0);
                        return;
                    }
                }
                else if (5 == fg_en50530_struct.simulation_mode)
                {
                    if (fg_en50530_struct.simulation_day_up_upload_size == 0)
                    {
                        System.Diagnostics.Debug.WriteLine("### Multi ### Ignor uplaoding when fg_din_en_50530_simulation_day_up_upload_size is 0!");
                        System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_error_pv_upload_index_0);
                        return;
                    }
                }

                // Stays 0 for any mode other than 2, 3 or 5. The loading dialog is then built
                // without a total, and no per-device copy is made.
                int total_count = 0;
                fg_din_en_50530_loading_cancel = false;

                if (3 == fg_en50530_struct.simulation_mode)
                {   // day index UI
                    fg_din_en_50530_day_ui_loading = true;
                    // The dialog's total is the table size times the cycle count. For example, an
                    // upload size of 1440 with a cycle of 3 gives 4320.
                    total_count = fg_en50530_struct.simulation_day_ui_upload_size * fg_en50530_struct.simulation_day_ui_cycle;
                }
                else if (2 == fg_en50530_struct.simulation_mode)
                {   // day index ET
                    fg_din_en_50530_day_et_loading = true;
                    total_count = fg_en50530_struct.simulation_day_et_upload_size * fg_en50530_struct.simulation_day_et_cycle;
                }
                else if (5 == fg_en50530_struct.simulation_mode)
                {   // day index UP
                    fg_din_en_50530_day_up_loading = true;
                    total_count = fg_en50530_struct.simulation_day_up_upload_size* fg_en50530_struct.simulation_day_up_cycle;
                }

                // 將各台設定值保存至各台機器.
                int disconnected_id = 0;
                // Writes the settings into each checked, connected device, using the same row
                // filter as the loading window.
                foreach (DataGridViewRow column in dataGridView_multi.Rows)
                {
                    if (column.Tag == null)
                        break;

                    disconnected_id = (int)column.Tag;
                    if (disconnected_id == 9999)
                        continue;

                    if (GlobalVar.mDeviceInfo.getDisconnect(disconnected_id))
                        continue;

                    if (System.Convert.ToBoolean(column.Cells[0].Value))
                    {
                        // Clears any cancel left on the device from an earlier run, so the new
                        // upload is not stopped at once.
                        GlobalVar.mDeviceInfo.fg_set_din_en_50530_loading_cancel(disconnected_id, fg_din_en_50530_loading_cancel);
                        if (3 == fg_en50530_struct.simulation_mode)
                        {
                            // The parameter id passed here differs by mode: BIT_POSI_OCD for mode
                            // 3, 34 for mode 2 and 41 for mode 5.
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(disconnected_id,
                                                                               BIT_POSI_OCD,
                                                                               fg_en50530_struct);

                            // Copies the form-level table into the device's own storage, which
                            // multi_load_setup_to_all then uploads.
                            GlobalVar.mDeviceInfo.fg_en50530_copy_day_ui_setting_to_device_level_when_upload(disconnected_id,
                                                                                                             array_fg_din_en_50530_simulation_day_ui);
                        }
                        else if (2 == fg_en50530_struct.simulation_mode)
                        {
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(disconnected_id,
                                                                              34,
                                                                              fg_en50530_struct);

                            GlobalVar.mDeviceInfo.fg_en50530_copy_day_et_setting_to_device_level_when_upload(disconnected_id,
                                                                                                            array_fg_din_en_50530_simulation_day_et);
                        }
                        else if (5 == fg_en50530_struct.simulation_mode)
                        {
                            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(disconnected_id,
                                                                              41,
                                                                              fg_en50530_struct);

                            GlobalVar.mDeviceInfo.fg_en50530_copy_day_up_setting_to_device_level_when_upload(disconnected_id,
                                                                                                            array_fg_din_en_50530_simulation_day_up);
                        }
                    }
                }

                // The load button stays disabled until the upload returns, so a second click
                // cannot start a parallel upload.
                button_din_en_50530_load.Enabled = false;

                // The stage flag is already set at this point, so the worker's first report is a
                // packed count.
                fg_pv_show_loading_window(true, (uint)total_count);

                // Only a successful upload enables the start button and gives it the ready image.
                // A failed upload leaves the start button unchanged.
                bret = multi_load_setup_to_all();
                if (bret)
                {   // load success
                    pictureBox_din_en_50530_start.Enabled = true;
                    pictureBox_din_en_50530_start.Image = Properties.Resources.button_play_light_green_x48;
                }

                button_din_en_50530_load.Enabled = true;
                fg_pv_show_loading_window(false, (uint)total_count);

                // Clearing the stage flag switches backgroundWorker1_ProgressChanged back to the
                // plain progress format.
                if (3 == fg_en50530_struct.simulation_mode)
                    fg_din_en_50530_day_ui_loading = false;
                else if (2 == fg_en50530_struct.simulation_mode)
                    fg_din_en_50530_day_et_loading = false;
                else if (5 == fg_en50530_struct.simulation_mode)
                    fg_din_en_50530_day_up_loading = false;

                this.ActiveControl = button_din_en_50530_load;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### button_din_en_50530_load_Click() exception!");
            }
        }

        /// <summary>
        /// Shows the upload tooltip next to the load button while the cursor hovers over it.
        /// </summary>
        private void button_din_en_50530_load_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, button_din_en_50530_load);
        }

        /// <summary>
        /// Save button click event.
        /// </summary>
        private void button_din_en_50530_save_Click(object sender, EventArgs e)
        {
            string line = "";
            string unit_voltage = "";
            string unit_current = "";
            string unit_power = "";

            try
            {
                // Saving is refused while the selected device reads records, because the record
                // array may still be filling.
                bool fg_read_records_is_running = GlobalVar.mDeviceInfo.getFgIsReadingRecords(selected_device_index);
                if (fg_read_records_is_running)
                {
                    MessageBox.Show(GlobalVar.language_fg_read_records_save_data_later);
                    return;
                }

                // The unit strings stay empty when config_unit_show is off, so values are written
                // without units. The header changes to match below.
                if (GlobalVar.config_unit_show)
                {
                    unit_voltage = GlobalVar.language_general_v;
                    unit_current = "A";
                    unit_power = GlobalVar.language_general_w;
                }

                // Picks the dialog's start folder. With no earlier save it is the public documents
                // folder with a blank name. If the earlier file still exists, its folder and name
                // are used. If that file is gone, only its folder is used and the name is blank.
                if ("" == fg_din_en_50530_save_file_name)
                {
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (System.IO.File.Exists(fg_din_en_50530_save_file_name))
                {
                    saveFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_din_en_50530_save_file_name);
                    saveFileDialog_arbitrary.FileName = System.IO.Path.GetFileName(fg_din_en_50530_save_file_name);
                }
                else
                {
                    saveFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_din_en_50530_save_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }

                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    System.IO.Stream fileStream;
                    // OpenFile creates or opens the chosen file through the dialog. The stream is
                    // closed at once, because the file is rewritten below.
                    if ((fileStream = saveFileDialog_arbitrary.OpenFile()) != null)
                    {   // close stream.
                        fileStream.Close();
                    }
                    else
                        Debug.WriteLine("### Multi ### DIN EN 50530 save file error!");

                    // Remembered so the next save opens in the same place.
                    fg_din_en_50530_save_file_name = saveFileDialog_arbitrary.FileName;

                    // File.Create truncates the file to empty, and the handle is released before
                    // StreamWriter reopens it.
                    System.IO.File.Create(saveFileDialog_arbitrary.FileName).Dispose();
                    using (System.IO.TextWriter tw = new System.IO.StreamWriter(saveFileDialog_arbitrary.FileName))
                    {

                        if (GlobalVar.config_unit_show)
                            tw.WriteLine("Index; U actual(V); I actual(A); P actual(W); U mpp(V); I mpp(A); P mpp(W); E actual(Wh); E mpp(Wh); Efficiency(%)");
                        else
                            tw.WriteLine("Index; U actual; I actual; P actual; U mpp; I mpp; P mpp; E actual; E mpp; Efficiency");

                        String date_time = GlobalVar.get_date_time();

                        tw.WriteLine("");
                        tw.WriteLine(date_time);

                        fg_pv_record_count_device = fg_pv_record_count_total;
                        // The record count wraps at 576000. Exactly 576000 stays 576000, 576001
                        // becomes 1, and 1000000 becomes 424000.
                        if (fg_pv_record_count_device > 576000)
                        {
                            fg_pv_record_count_device %= 576000;
                        }

                        for (int idx_array = 0; idx_array < fg_pv_record_count_device; idx_array++)
                        {
                            // Column order follows the header: index, actual U/I/P, MPP U/I/P,
                            // measured energy, calculated energy, efficiency. Each value is
                            // formatted against the matching nominal value.
                            line = fg_pv_record_data_array[idx_array].index.ToString();

                            line = line + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                                                                             multi_nominal_voltage,
                                                                                             fg_pv_record_data_array[idx_array].U_ist)
                                        + unit_voltage;

                            line = line + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                                             multi_nominal_current,
                                                                                             fg_pv_record_data_array[idx_array].I_ist)
                                        + unit_current;

                            line = line + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                                                                             multi_nominal_power,
                                                                                             fg_pv_record_data_array[idx_array].P_ist)
                                        + unit_power;

                            line = line + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                                                                             multi_nominal_voltage,
                                                                                             fg_pv_record_data_array[idx_array].U_mpp)
                                        + unit_voltage;

                            line = line + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                                             multi_nominal_current,
                                                                                             fg_pv_record_data_array[idx_array].I_mpp)
                                        + unit_current;

                            line = line + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                                                                             multi_nominal_power,
                                                                                             fg_pv_record_data_array[idx_array].P_mpp)
                                        + unit_power;

                            // The energy columns and the efficiency column all use the Energy
                            // output type with a nominal value of 0, and no unit suffix is
                            // appended to them.
                            line = line + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy,
                                                                                             0,
                                                                                             fg_pv_record_data_array[idx_array].measured_energy);

                            line = line + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy,
                                                                                             0,
                                                                                             fg_pv_record_data_array[idx_array].calculated_energy);

                            line = line + "; " + GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy,
                                                                                             0,
                                                                                             fg_pv_record_data_array[idx_array].efficiency);

                            // Applies to each record line as it is written.
                            if (GlobalVar.config_separate_symbol == ",")
                            {   // 若分隔符號是逗號則以逗號取代分號.
                                line = line.Replace(";", ",");
                            }

                            tw.WriteLine(line);
                        }

                        tw.Close();
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### button_din_en_50530_save_Click() exception!");
            }
        }

        /// <summary>
        /// Sets cancel event flag for all checked devices (for download day, upload day).
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (backgroundWorker1.WorkerSupportsCancellation)
            {
                fg_din_en_50530_loading_cancel = true;

                int disconnected_id = 0;
                // Uses the same row filter as the loading window, so the devices that were marked
                // as loading are the ones told to cancel.
                foreach (DataGridViewRow column in dataGridView_multi.Rows)
                {
                    if (column.Tag == null)
                        break;

                    disconnected_id = (int)column.Tag;
                    if (disconnected_id == 9999)
                        continue;

                    if (GlobalVar.mDeviceInfo.getDisconnect(disconnected_id))
                        continue;

                    if (System.Convert.ToBoolean(column.Cells[0].Value))
                    {
                        GlobalVar.mDeviceInfo.fg_set_din_en_50530_loading_cancel(disconnected_id, fg_din_en_50530_loading_cancel);
                    }
                }
            }
        }

        /// <summary>
        /// Runs off the UI thread until cancellation is requested. Every 500 ms it reports one int:
        /// the loading count shifted left 4 bits, plus an animation step that cycles 0, 1, 2.
        /// Example: index 37 at step 2 gives 37*16+2 = 594. Stage flags are checked in the order
        /// UI, ET, UP, PV record. With no flag set, only the step is reported.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var worker = sender as System.ComponentModel.BackgroundWorker;

            int progressPercentage = 0;
            while (true)
            {
                // Setting e.Cancel marks the run as cancelled before
                // backgroundWorker1_RunWorkerCompleted closes the dialog.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                if (fg_din_en_50530_day_ui_loading)
                {
                    // Reads the index mirrored for the selected device, which the loading code
                    // updates as it goes.
                    fg_din_en_50530_day_ui_data_loading_index = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_ui_data_loading_index(selected_device_index);
                    int current_count = fg_din_en_50530_day_ui_data_loading_index;
                    current_count <<= 4;
                    current_count += progressPercentage;
                    worker.ReportProgress(current_count);
                }
                else if (fg_din_en_50530_day_et_loading)
                {
                    fg_din_en_50530_day_et_data_loading_index = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_et_data_loading_index(selected_device_index);
                    int current_count = fg_din_en_50530_day_et_data_loading_index;
                    current_count <<= 4;
                    current_count += progressPercentage;
                    worker.ReportProgress(current_count);
                }
                else if (fg_din_en_50530_day_up_loading)
                {
                    fg_din_en_50530_day_up_data_loading_index = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_up_data_loading_index(selected_device_index);
                    int current_count = fg_din_en_50530_day_up_data_loading_index;
                    current_count <<= 4;
                    current_count += progressPercentage;
                    worker.ReportProgress(current_count);
                }
                else if (fg_pv_record_downloading)
                {
                    int current_count = fg_pv_record_current_count;
                    current_count <<= 4;
                    current_count += progressPercentage;
                    worker.ReportProgress(current_count);
                }
                else
                    worker.ReportProgress(progressPercentage);

                // The 500 ms sleep sets the poll rate. It also sets how long the worker can take
                // to notice CancelAsync.
                System.Threading.Thread.Sleep(500);

                // The step wraps from 2 back to 0, so it always fits in the low 4 bits.
                progressPercentage++;
                if (3 == progressPercentage)
                    progressPercentage = 0;
            }
        }

        /// <summary>
        /// Runs on the UI thread once DoWork exits after a cancellation request. It closes the same
        /// dialog that fg_pv_show_loading_window closed.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // This event handler deals with the results of the background operation.
            mFunctionGen_Loading.Close();
        }

        /// <summary>
        /// Runs on the UI thread. It unpacks the value from backgroundWorker1_DoWork into the
        /// dialog's animation step and current count. No report is applied while
        /// multi_timer_first_tick is true.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (multi_timer_first_tick) return;
            try
            {
                // The packed format is only assumed while a loading or PV-record flag is set.
                // Otherwise the value is the plain step.
                if (fg_pv_record_downloading || fg_din_en_50530_day_ui_loading ||
                    fg_din_en_50530_day_et_loading || fg_din_en_50530_day_up_loading)
                {
                    int progress_value = e.ProgressPercentage;
                    // Low 4 bits hold the step and the rest holds the count. Example: 594 gives
                    // step 2 and count 37. A step above 2 is logged and shown as 1.
                    int process_only_2_bit = progress_value & 0x0F;
                    int current_count = progress_value >> 4;

                    if (process_only_2_bit > 2)
                    {
                        System.Diagnostics.Debug.WriteLine("### Multi ### !!! progress_value = {0}, current_count = {1}", process_only_2_bit, current_count);

                        process_only_2_bit = 1;
                    }

                    mFunctionGen_Loading.ProgressValue = process_only_2_bit;
                    mFunctionGen_Loading.ProgressCurrentCount = current_count;
                }
                else
                {
                    mFunctionGen_Loading.ProgressValue = e.ProgressPercentage;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### backgroundWorker1_ProgressChanged() exception!");
            }
        }

        /// <summary>
        /// PV "Day ET" progress bar: single device download button click event.
        /// </summary>
        private void button_din_en_50530_simulation_day_et_download_Click(object sender, EventArgs e)
        {
            // In demo mode the handler returns before any device command is sent.
            if (GlobalVar.boolDemoMode) return;

            byte[] reg = null;
            byte[] ret = null;
            byte[] temp = null;

            bool wruc_ret = true;
            bool buf_timeout = false;

            uint fg_pv_simulation_day_et_index = 0;             // index of ET temporary read data.
            uint fg_pv_simulation_day_et_index_temp = 0;        // temp variable of ET read data index
            ushort fg_pv_simulation_day_et_irradiation = 0;     // 日射強度, Unit is W/m^2.
            ushort fg_pv_simulation_day_et_unused = 0;
            uint fg_pv_simulation_day_et_time = 0;
            float fg_pv_simulation_day_et_e = 0;
            float fg_pv_simulation_day_et_t = 0;

            try
            {
                // If switching the checked devices with 0xFF00 fails, the download stops before
                // any read or change to local data.
                bool bret = multi_remote_on_off_for_all_checked_devices(0xFF00);
                if (bret == false) return;
                System.Threading.Thread.Sleep(10);

                GlobalVar.set_pv_day_trend_mode_to_read(selected_device_index);

                reg = GlobalVar.ArabicNumStrToHexValue("00 03 2F 17 00 02 7D 0A");

                ret = GlobalVar.mDeviceInfo.sendMOBUSCommand(selected_device_index, reg);
                // A null reply or a reply byte 1 above 0x10 is an error, and the handler returns
                // with local data unchanged.
                if ((ret == null) || (ret[1] > 0x10))
                {   // error!
                    System.Diagnostics.Debug.WriteLine("### Multi ### button_din_en_50530_simulation_day_et_download_Click(GET_FG_PV_DAY_DATA_COUNT) reply error!");
                    return;
                }

                // Reply bytes 3 to 6 hold the count, most significant byte first. Reversing them
                // suits BitConverter on a little-endian machine. Example: 00 00 05 A0 gives 1440.
                byte[] four_bytes = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    four_bytes[i] = ret[3 + i];
                }

                Array.Reverse(four_bytes);

                fg_din_en_50530_simulation_day_et_data_download_size = BitConverter.ToInt32(four_bytes, 0);

                // With a count of 0 the existing day data is kept, because the clear comes only
                // after this check.
                if (fg_din_en_50530_simulation_day_et_data_download_size == 0)
                {
                    System.Diagnostics.Debug.WriteLine("### Multi ### There is no day ET data in device!");
                    return;
                }

                //// Clear all day data.
                fg_din_en_50530_clear_day_data();

                // Set before the loading window opens, so the worker's first report already
                // carries the ET index.
                fg_din_en_50530_day_et_loading = true;

                fg_din_en_50530_day_et_data_loading_index = 0;
                GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_et_data_loading_index(selected_device_index, fg_din_en_50530_day_et_data_loading_index);

                // Reset cancel flag before download.
                fg_din_en_50530_loading_cancel = false;
                GlobalVar.mDeviceInfo.fg_set_din_en_50530_loading_cancel(selected_device_index, fg_din_en_50530_loading_cancel);
                fg_pv_show_loading_window(true, (uint)fg_din_en_50530_simulation_day_et_data_download_size);

                // The loop variable counts from 0, but device indexes are 1-based. Entry i is
                // requested as index i + 1.
                for (uint i = 0; i < fg_din_en_50530_simulation_day_et_data_download_size; i++)
                {
                    System.Threading.Thread.Sleep(10);

                    fg_pv_simulation_day_et_index = i + 1;

                    // Set read index.
                    wruc_ret = GlobalVar.write_multiple_register_data_uint32(selected_device_index,
                                                                             fg_pv_simulation_day_et_index,
                                                                             12008);
                    if (wruc_ret == false)
                    {
                        System.Diagnostics.Debug.WriteLine("### Multi ### Set MOD_ADDR_PV_DAY_TREND_INDEX error!");
                        System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_err_set_index);
                        break;
                    }

                    // Mirroring the index lets the worker show it as the dialog's current count.
                    fg_din_en_50530_day_et_data_loading_index = (int)fg_pv_simulation_day_et_index;
                    GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_et_data_loading_index(selected_device_index, fg_din_en_50530_day_et_data_loading_index);

                    // Pumps UI messages so a Cancel click in the dialog can run buttonCancel_Click
                    // during this blocking loop.
                    Application.DoEvents();

                    if (fg_din_en_50530_loading_cancel)
                    {
                        // The count shown is index - 1, the number of records already stored
                        // before this one.
                        MessageBox.Show(GlobalVar.language_general_data_load_cancel + " " + (fg_pv_simulation_day_et_index - 1) + " " + GlobalVar.language_general_index_read + ".");
                        break;
                    }

                    reg = GlobalVar.ArabicNumStrToHexValue("00 03 2E EA 00 06 EC C5");

                    ret = GlobalVar.mDeviceInfo.sendMOBUSCommand(selected_device_index, reg);

                    // If the first read fails or echoes another index, it is retried up to 100
                    // times, 10 ms apart. A reply only counts once the index in its last four bytes
                    // matches the requested index. If attempt 99 returns a mismatched index, the
                    // download stops with a timeout message.
                    if ((ret == null) || (ret[1] > 0x10)
                        || ((uint)((ret[3] << 24) | (ret[4] << 16) | (ret[5] << 8) | ret[6]) != fg_pv_simulation_day_et_index))
                    {
                        // The first check joins bytes 3 to 6 most significant first. The retry
                        // path reverses 12 bytes and reads offset 8, which gives the same value
                        // from the same four bytes.
                        for (int try_read_count = 0; try_read_count < 100; try_read_count++)
                        {
                            System.Threading.Thread.Sleep(10);
                            ret = GlobalVar.mDeviceInfo.sendMOBUSCommand(selected_device_index, reg);
                            if ((ret == null) || (ret[1] > 0x10))
                            {   // error!
                                // Error replies inside the retry loop are only logged, and the
                                // loop moves to the next attempt.
                                System.Diagnostics.Debug.WriteLine("### Multi ### retry count = {0}!", try_read_count);
                            }
                            else
                            {
                                temp = new byte[12];
                                for (int j = 0; j < 12; j++) temp[j] = ret[3+j];
                                Array.Reverse(temp);

                                fg_pv_simulation_day_et_index_temp = System.BitConverter.ToUInt32(temp, 8);
                                if (fg_pv_simulation_day_et_index == fg_pv_simulation_day_et_index_temp)
                                {
                                    break;
                                }
                                else if (99 == try_read_count)
                                {
                                    buf_timeout = true;
                                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_err_read_data_timeout);
                                    break;
                                }
                            }
                        }
                    }

                    if (buf_timeout == true)
                        break;

                    // Reversing all 12 bytes also reverses the field order, so each field read
                    // below is the big-endian value of its reply bytes. The reply holds the index
                    // in bytes 3–6, irradiation in 7–8, the field named unused in 9–10 and time in
                    // 11–14.
                    temp = new byte[12];
                    for (int j = 0; j < 12; j++) temp[j] = ret[3 + j];
                    Array.Reverse(temp);

                    fg_pv_simulation_day_et_time = System.BitConverter.ToUInt32(temp, 0);
                    fg_pv_simulation_day_et_unused = System.BitConverter.ToUInt16(temp, 4);
                    fg_pv_simulation_day_et_irradiation = System.BitConverter.ToUInt16(temp, 6);
                    fg_pv_simulation_day_et_index_temp = System.BitConverter.ToUInt32(temp, 8);

                    // e comes from the irradiation field, and t is converted from the field named
                    // unused.
                    fg_pv_simulation_day_et_e = GlobalVar.Uint16ToFloat_FG_PV_E(fg_pv_simulation_day_et_irradiation);
                    fg_pv_simulation_day_et_t = GlobalVar.Uint16ToFloat_FG_PV_T(fg_pv_simulation_day_et_unused);

                    // Record n is stored in slot n - 1, so index 1 goes to slot 0.
                    array_fg_din_en_50530_simulation_day_et[fg_pv_simulation_day_et_index-1].e = fg_pv_simulation_day_et_e;
                    array_fg_din_en_50530_simulation_day_et[fg_pv_simulation_day_et_index-1].t = fg_pv_simulation_day_et_t;
                    array_fg_din_en_50530_simulation_day_et[fg_pv_simulation_day_et_index-1].time = (float)fg_pv_simulation_day_et_time;
                }

                // Restore settings for any item of device level.
                fg_pv_show_loading_window(false, (uint)fg_din_en_50530_simulation_day_et_data_download_size);

                // On success, the last requested index equals the number of stored entries. After
                // a cancel, a timeout or a failed index write, the entry at that index was never
                // read, so one less is kept.
                if (fg_din_en_50530_loading_cancel == false && wruc_ret && buf_timeout == false)
                {                
                    // On success the final index equals the count from the device. For example,
                    // 1440 records set an upload size of 1440.
                    fg_din_en_50530_reset_cycles_set_upload_size((int)fg_pv_simulation_day_et_index);
                    // Copies the downloaded table into the device-level storage for the selected
                    // device.
                    fg_en50530_copy_day_setting_to_device_level_after_download((int)fg_pv_simulation_day_et_index);
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_download_data_success);
                }
                else
                {   // it did not complete loading operation.
                    // The loop stops before the read of the last set index, so it was not stored.
                    // Subtracting 1 keeps only the completed entries.
                    fg_din_en_50530_reset_cycles_set_upload_size((int)fg_pv_simulation_day_et_index - 1);
                    // Example: a cancel seen after index 200 was set keeps 199 records. A failure
                    // on the very first index keeps 0.
                    fg_en50530_copy_day_setting_to_device_level_after_download((int)fg_pv_simulation_day_et_index - 1);
                }

                // Clearing the flag returns the worker's reports to the plain step format.
                fg_din_en_50530_day_et_loading = false;
            }
            catch
            {
                // An exception is logged and shown as a read timeout. The loading window is closed
                // and the ET flag cleared, but the upload size is not reset here.
                System.Diagnostics.Debug.WriteLine("### Multi ### button_din_en_50530_simulation_day_et_download_Click() exception!");

                MessageBox.Show(GlobalVar.language_fg_err_read_data_timeout);

                // Restore settings foe any item of device level.
                fg_pv_show_loading_window(false, (uint)fg_din_en_50530_simulation_day_et_data_download_size);
                fg_din_en_50530_day_et_loading = false;
            }
        }

        #endregion
    }
}
