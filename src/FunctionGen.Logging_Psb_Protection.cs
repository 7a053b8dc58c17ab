/*
 * Handles part of the function generator window's events: tooltips on the download, open and save
 * buttons, the Enter and Leave handling of the protection limit text boxes, the sequence logging
 * settings panel, the chart view for the DIN EN 50530 simulation curves, key filters for offset
 * and battery inputs, and the reset of the arbitrary sequence setup. Logging settings follow one
 * path: seqlog_load_default builds a per-device ini path, and read_setting_from_ini loads that
 * file into the logging_* fields and the panel controls, then pushes the parameters to the device
 * with seqlog_set_one_parameter. Later edits in the panel write one key back to the same ini file,
 * stored in seqlog_ini_file_name, and resend that one parameter, so seqlog_load_default must run
 * before those handlers do. Most change handlers return early while timer1_first_tick is true,
 * which stops programmatic control updates from being written back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using System.Management;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        #region MPPT4
        /// <summary>
        /// Each MouseHover handler here shows the shared tt_fg_load tooltip over the hovered
        /// button. The text comes from one of three GlobalVar strings (download from device, load
        /// from file, save to file), so the UI, ET and MPPT4 button sets show the same wording for
        /// the same role.
        /// </summary>
        private void button_din_en_50530_simulation_day_ui_download_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_download_data_from_device, button_din_en_50530_simulation_day_ui_download);
        }
        private void button_din_en_50530_simulation_day_ui_open_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_load_data_from_file, button_din_en_50530_simulation_day_ui_open);
        }
        private void button_din_en_50530_simulation_day_ui_save_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_save_data_to_file, button_din_en_50530_simulation_day_ui_save);
        }
        /// <summary>
        /// The MPPT4 buttons reuse the same three tooltip texts as the simulation day buttons
        /// above.
        /// </summary>
        private void button_mppt4_get_device_data_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_download_data_from_device, button_mppt4_get_device_data);
        }
        private void button_mppt4_load_from_file_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_load_data_from_file, button_mppt4_load_from_file);
        }
        private void button_mppt4_save_to_file_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_save_data_to_file, button_mppt4_save_to_file);
        }
        /// <summary>
        /// The ET simulation day buttons follow the same download, open and save tooltip pattern as
        /// the UI set.
        /// </summary>
        private void button_din_en_50530_simulation_day_et_download_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_download_data_from_device, button_din_en_50530_simulation_day_et_download);
        }
        private void button_din_en_50530_simulation_day_et_open_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_load_data_from_file, button_din_en_50530_simulation_day_et_open);
        }
        private void button_din_en_50530_simulation_day_et_save_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_save_data_to_file, button_din_en_50530_simulation_day_et_save);
        }

        #region MPPT4_General
        /// <summary>
        /// Enter commits the typed OVP value. Any other key is left unhandled so that normal
        /// editing continues.
        /// </summary>
        private void textBox_OVP_psb_KeyDown(object sender, KeyEventArgs e)
        {
            // When the box is read-only, the handler returns before anything is sent and before
            // focus is reapplied.
            if (true == textBox_OVP_psb.ReadOnly)
                return;

            if (e.KeyCode == Keys.Return)
            {
                // Handled and SuppressKeyPress together keep the Return key from being passed on
                // to the TextBox as input once the command has been sent.
                e.Handled = true;
                e.SuppressKeyPress = true;

                // The FG_OVP enum value is cast to int so the shared textbox_send_command knows
                // which field to send. The same call shape, with a different index, is used by
                // every protection box in this file.
                textbox_send_command((int)GlobalVar.textbox_index.FG_OVP, true);
            }

            // Focus is reapplied after every key, including Return, so the caret stays in this box
            // after a send.
            textBox_OVP_psb.Focus();
        }

        /// <summary>
        /// On leaving, the text is replaced with the OVP value held in mDeviceInfo for this device.
        /// A value that was typed but never confirmed with Enter is therefore dropped rather than
        /// left on screen.
        /// </summary>
        private void textBox_OVP_psb_Leave(object sender, EventArgs e)
        {
            // The stored value is formatted as a voltage against fg_nominal_voltage, so the number
            // of decimals follows the device's nominal range.
            string val = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                                                    fg_nominal_voltage,
                                                                    GlobalVar.mDeviceInfo.getOVP(device_index));
            textBox_OVP_psb.Text = val;
        }
        #endregion MPPT4_General

        #region Output_Protections
        /// <summary>
        /// Source OCP box: same pattern as OVP. Enter sends FG_OCP, and Leave restores the stored
        /// source OCP.
        /// </summary>
        private void textBox_OCP_source_psb_KeyDown(object sender, KeyEventArgs e)
        {
            if (true == textBox_OCP_source_psb.ReadOnly)
                return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                textbox_send_command((int)GlobalVar.textbox_index.FG_OCP, true);
            }

            textBox_OCP_source_psb.Focus();
        }

        /// <summary>
        /// Restores the source OCP from mDeviceInfo, formatted as a current against
        /// fg_nominal_current.
        /// </summary>
        private void textBox_OCP_source_psb_Leave(object sender, EventArgs e)
        {
            string val = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                     fg_nominal_current,
                                                                     GlobalVar.mDeviceInfo.getOCP(device_index));
            textBox_OCP_source_psb.Text = val;
        }

        /// <summary>
        /// Source OPP box: Enter sends FG_OPP. A read-only box ignores the key.
        /// </summary>
        private void textBox_OPP_source_psb_KeyDown(object sender, KeyEventArgs e)
        {
            if (true == textBox_OPP_source_psb.ReadOnly)
                return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                textbox_send_command((int)GlobalVar.textbox_index.FG_OPP, true);
            }

            textBox_OPP_source_psb.Focus();
        }

        /// <summary>
        /// Restores the source OPP, formatted as a power against fg_nominal_power.
        /// </summary>
        private void textBox_OPP_source_psb_Leave(object sender, EventArgs e)
        {
            string val = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                                                     fg_nominal_power,
                                                                     GlobalVar.mDeviceInfo.getOPP(device_index));
            textBox_OPP_source_psb.Text = val;
        }

        /// <summary>
        /// Sink OCP box: Enter sends FG_OCP_SINK, which is kept apart from the source OCP index.
        /// </summary>
        private void textBox_OCP_sink_psb_KeyDown(object sender, KeyEventArgs e)
        {
            if (true == textBox_OCP_sink_psb.ReadOnly)
                return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                textbox_send_command((int)GlobalVar.textbox_index.FG_OCP_SINK, true);
            }

            textBox_OCP_sink_psb.Focus();
        }

        /// <summary>
        /// Restores the sink value from getOCP_sink. It uses the same nominal current as the source
        /// OCP box.
        /// </summary>
        private void textBox_OCP_sink_psb_Leave(object sender, EventArgs e)
        {
            string val = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                     fg_nominal_current,
                                                                     GlobalVar.mDeviceInfo.getOCP_sink(device_index));
            textBox_OCP_sink_psb.Text = val;
        }

        /// <summary>
        /// Sink OPP box: Enter sends FG_OPP_SINK.
        /// </summary>
        private void textBox_OPP_sink_psb_KeyDown(object sender, KeyEventArgs e)
        {
            if (true == textBox_OPP_sink_psb.ReadOnly)
                return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                textbox_send_command((int)GlobalVar.textbox_index.FG_OPP_SINK, true);
            }

            textBox_OPP_sink_psb.Focus();
        }

        /// <summary>
        /// Restores the sink OPP from getOPP_sink, formatted against fg_nominal_power.
        /// </summary>
        private void textBox_OPP_sink_psb_Leave(object sender, EventArgs e)
        {
            string val = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power,
                                                                     fg_nominal_power,
                                                                     GlobalVar.mDeviceInfo.getOPP_sink(device_index));
            textBox_OPP_sink_psb.Text = val;
        }
        #endregion Output_Protections
        #endregion MPPT4

        #region LOGGING
        /// <summary>
        /// Splits a total interval in milliseconds into the four logging_interval_* fields that
        /// back the hour, minute, second and millisecond controls. check_milisec_minimum later
        /// joins these fields back into one total with calculate_time_in_ms.
        /// </summary>
        private void set_hour_min_sec_ms(int total_ms)
        {
            logging_interval_hour = GlobalVar.calculate_hour_from_ms(total_ms);
            logging_interval_min = GlobalVar.calculate_minute_from_ms(total_ms);
            logging_interval_sec = GlobalVar.calculate_second_from_ms(total_ms);
            logging_interval_ms = GlobalVar.calculate_ms_from_ms(total_ms);
        }
        /*************************
         * Read settings from ini
         *************************/
        private void read_setting_from_ini(string file_path_name)
        {
            try
            {
                string str;

                // The reader is kept in iniReader_seqlog, and every setting below is read from its
                // Logging section.
                iniReader_seqlog = new INIHelper(file_path_name);
                // Logging_Path is the log file the device writes to. It may be empty or point to a
                // file that no longer exists.
                logging_file_name = iniReader_seqlog.Read("Logging", "Logging_Path");
                bool enableBtn = false;
                // Start and view are enabled only when a path is set and the file exists. The same
                // test is repeated in fg_logging_update_button_and_status and
                // set_logging_file_name.
                if ((logging_file_name != "") && File.Exists(logging_file_name))
                {
                    enableBtn = true;
                }
                button_start_log.Enabled = enableBtn;
                button_view_log.Enabled = enableBtn;
                // The label is updated only for a usable file. Otherwise it keeps whatever text it
                // showed before.
                if(enableBtn)
                    label_log_file_name.Text = this.logging_file_name;
                /* Log Interval */
                if (!int.TryParse(iniReader_seqlog.Read("Logging", "Logging_Interval_MS"), out logging_interval))
                    Debug.WriteLine("### FG ### Read log_interval error!");
                // If Logging_Interval_MS does not parse, int.TryParse leaves logging_interval at
                // 0. That 0 is still split and shown, and start_logging then refuses to start
                // until the interval is edited up to at least 100 ms.
                set_hour_min_sec_ms(this.logging_interval);
                // Setting Value raises ValueChanged. Those handlers skip their write-back only
                // while timer1_first_tick is true. A value outside a control's Minimum or Maximum
                // throws, which jumps to the catch and skips every setting and device send below.
                this.numericUpDown_hour.Value = this.logging_interval_hour;
                this.numericUpDown_min.Value = this.logging_interval_min;
                this.numericUpDown_sec.Value = this.logging_interval_sec;
                this.numericUpDown_ms.Value = this.logging_interval_ms;
                /* File Overwrite */
                logging_file_overwrite = iniReader_seqlog.Read("Logging", "Logging_File_Overwrite").Equals("1") ? true : false;
                /* Stop log on error */
                logging_stop_on_error = iniReader_seqlog.Read("Logging", "Stop_Log_On_Error").Equals("1") ? true : false;
                // Each flag is true only for the exact text "1". Any other text, including an
                // empty value, reads as false.
                checkBox_stop_log_on_error.Checked = this.logging_stop_on_error;
                /* Start log with FG */
                logging_start_with_fg = iniReader_seqlog.Read("Logging", "Start_Log_With_Fg").Equals("1") ? true : false;
                // Start and stop with FG are stored as two independent flags, each with its own
                // check box.
                logging_stop_with_fg = iniReader_seqlog.Read("Logging", "Stop_Log_With_Fg").Equals("1") ? true : false;
                checkBox_start_log_with_fg.Checked = logging_start_with_fg;
                checkBox_stop_log_with_fg.Checked = logging_stop_with_fg;
                /* Overwrite / Attach */
                this.checkBox_log_overW.Checked = logging_file_overwrite;
                // Overwrite and attach are always shown as opposites. Their CheckedChanged
                // handlers keep them that way when the user clicks either one.
                this.checkBox_log_attach.Checked = !logging_file_overwrite;
                /* Time Stamp */
                str = iniReader_seqlog.Read("Logging", "Logging_Time_Stamp_Format");
                // A time stamp format that does not parse is left at 0 by TryParse. That 0 is
                // still sent to the device below.
                if (!int.TryParse(str, out this.logging_time_stamp_format))
                    Debug.WriteLine("### FG ### Read logging_time_stamp_format error!");

                /* Send all log parameter to device */
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Name);
                // Together with the file name send just above, seven parameters go to the device
                // one at a time. An exception in any one of them skips the rest.
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Interval);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Overwrite);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_On_Error);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Start_With_Fg);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_With_Fg);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Time_Stamp_Format);
            }
            catch
            {
                // Exceptions are only written to debug output. Controls and fields set before the
                // failure keep their new values.
                Debug.WriteLine("### FG ### read_setting_from_ini() exception!");
            }
        }
        /*******************************
         * Read default settings from ini
         *******************************/
        private void seqlog_load_default()
        {
            // The ini name is the model name, a dash, the serial number and ".ini". For example,
            // model "M1" with serial "42" gives "M1-42.ini", so each physical device keeps its own
            // logging settings.
            string name = GlobalVar.mDeviceInfo.getModelName(device_index) + "-" + GlobalVar.mDeviceInfo.getSerialNumber(device_index) + ".ini";
            // This path is stored in seqlog_ini_file_name. Every settings handler in this region
            // writes back to it.
            seqlog_ini_file_name = GlobalVar.USER_PUBLIC_DOC + @"\seqlog\ini\" + name;
            // Defaults are created only when the file is missing, so existing user settings are
            // not replaced here.
            if (!File.Exists(seqlog_ini_file_name))
                GlobalVar.mDeviceInfo.create_ini_with_default_setting(device_index, seqlog_ini_file_name);
            read_setting_from_ini(seqlog_ini_file_name);
        }
        /******************************
         * Update running status of log
         * Update buttons
         ******************************/
        private void fg_logging_update_button_and_status()
        {
            try
            {
                // status starts true (controls enabled) and is cleared only while a log is
                // running.
                bool status = true;
                SeqLogParameter log_info;

                // The running state is taken from the device's seqlog structure and cached in
                // logging_is_running, rather than inferred from the UI.
                log_info = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);
                logging_is_running = log_info.log_is_running;
                
                if (logging_is_running)
                    status = false;

                // While a log is running, the new button and the whole logging panel are disabled,
                // so the file and interval cannot change in the middle of a log.
                button_view_log.Enabled = status;
                button_log_new.Enabled = status;
                panel_logging.Enabled = status;

                bool enableBtn = false;
                if ((logging_file_name != "") && File.Exists(logging_file_name))
                {
                    enableBtn = true;
                }
                // The start button depends only on the log file being usable, so a running log can
                // still be stopped through it.
                button_start_log.Enabled = enableBtn;
                button_view_log.Enabled = enableBtn;

                // The button text doubles as the running indicator. start_logging compares it with
                // language_log_stop to detect a log that is already active.
                if (logging_is_running == true)
                    button_start_log.Text = GlobalVar.language_log_stop;
                else
                    button_start_log.Text = GlobalVar.language_log_start;
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_logging_update_button_and_status() exception!");
            }
        }
        /********************
         * Button start log
         ********************/
        private void start_logging()
        {
            try
            {
                // status holds the device's answer to the start request.
                bool status = false;

                // Three guards run in order: the button already reads stop, the button is disabled
                // because there is no usable file, or the interval is under 100 ms. Each only
                // writes a debug message and returns, without telling the user.
                if (GlobalVar.language_log_stop == button_start_log.Text)
                {
                    Debug.WriteLine("### FG ### Logging is already runnung!");
                    return;
                }

                if (!button_start_log.Enabled)
                {
                    Debug.WriteLine("### FG ### Logging file is not available!");
                    return;
                }

                // 100 ms is the same floor that check_milisec_minimum enforces when the interval
                // controls are edited.
                if (logging_interval < 100)
                {
                    Debug.WriteLine("### FG ### Logging interval is smaller than minimum!");
                    return;
                }

                /********************
                 * Send to devcie
                 ********************/
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_One_File_For_All);
                // Log_One_File_For_All is sent immediately before the start request. A false
                // result from mDeviceInfo.start_logging ends the method with no further action.
                status = GlobalVar.mDeviceInfo.start_logging(device_index);
                if (status == false)
                    return;
            }
            catch
            {
                Debug.WriteLine("### FG ### start_logging() exception!");
            }
        }
        /********************
         * Stop logging
         ********************/
        private void stop_logging()
        {
            try
            {
                // Stopping is a single device call. Any exception from it is swallowed and only
                // written to debug output.
                GlobalVar.mDeviceInfo.stop_logging(device_index);
            }
            catch
            {
                Debug.WriteLine("### FG ### stop_logging() exception!");
            }
        }
        /// <summary>
        /// Toggles logging. Checks run in this order: device disconnected, then log file missing or
        /// locked, then device error. Only after that does it decide between start and stop, based
        /// on the device's own log_is_running flag.
        /// </summary>
        private void button_start_log_Click(object sender, EventArgs e)
        {
            // A disconnected device gets a message box and nothing is sent.
            if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
            {
                MessageBox.Show(GlobalVar.language_general_detect_disconnect);
                return;
            }

            // These file checks run before the start/stop decision, so they apply even when the
            // click would stop a running log.
            if (File.Exists(this.logging_file_name))
            {
                FileInfo fi1 = new FileInfo(this.logging_file_name);
                // A file that GlobalVar.IsFileLocked reports as locked blocks the action, and the
                // user is asked to close the log file.
                if (GlobalVar.IsFileLocked(fi1))
                {
                    MessageBox.Show(GlobalVar.language_seq_close_log_file);
                    return;
                }
            }
            else
            {
                // A missing log file asks the user to select one. The same message is used by
                // button_view_log_Click.
                MessageBox.Show(GlobalVar.language_seq_select_log_file);
                return;
            }

            /* Device has error but not Trip error */
            if (!GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index).log_is_running && GlobalVar.is_device_error(device_index))
            {
                // This block is reached only when no log is running and the device reports an
                // error. Starting is then refused unless is_detection_error_without_alarm_set
                // returns true. A stop request never enters this block.
                bool have_alarm = GlobalVar.is_detection_error_without_alarm_set(device_index);
                if (have_alarm == false)
                {
                    MessageBox.Show(GlobalVar.language_log_quit_by_device_err);
                    return;
                }
            }

            SeqLogParameter log_info;
            // The seqlog structure is read again here and cached in logging_is_running before
            // choosing start or stop.
            log_info = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);
            this.logging_is_running = log_info.log_is_running;
            
            /* If need to start logging */
            if (logging_is_running == false)
                start_logging();
            else //if need to stop logging
                stop_logging();
        }
        /**********************************
         * Show EA10000 seq log error message
         **********************************/
        private void show_seq_log_error_message_thread(object info)
        {
            // The object argument is unboxed straight to int, so the caller must pass a boxed int.
            // Any other type throws InvalidCastException.
            int try_time = (int)info;
            GlobalVar.show_seq_log_error_message(try_time);
        }
        /************************
         * CheckBox Overwrite
         ************************/
        private void checkBox_log_overW_CheckedChanged(object sender, EventArgs e)
        {
            // Returns while timer1_first_tick is true, so checking the box from code at that point
            // does not write the ini or send to the device.
            if (timer1_first_tick == true)
                return;

            // Setting attach to the opposite value raises attach's handler, which sets overwrite
            // back to the value it already has. Because CheckedChanged fires only on an actual
            // change, the exchange stops after one round.
            checkBox_log_attach.Checked = !checkBox_log_overW.Checked;
            logging_file_overwrite = checkBox_log_overW.Checked;
            string val = "";
            if (this.logging_file_overwrite == true) val = "1";
            else val = "0";
            // The flag is saved as "1" or "0", which read_setting_from_ini reads back with its
            // exact "1" comparison. It is then pushed to the device.
            INIHelper iniObj = new INIHelper(this.seqlog_ini_file_name);
            iniObj.Write("Logging", "Logging_File_Overwrite", val);
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Overwrite);            
        }
        /************************
         * CheckBox Attach
         ************************/
        private void checkBox_log_attach_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick == true)
                return;

            // The attach handler only updates the field. When this line flips the overwrite box,
            // its handler performs the ini write and device send. For example, checking attach
            // unchecks overwrite, and the overwrite handler then stores "0".
            checkBox_log_overW.Checked = !checkBox_log_attach.Checked;
            logging_file_overwrite = checkBox_log_overW.Checked;
        }
        /************************
         * Button New
         ************************/
        private void button_log_new_Click(object sender, EventArgs e)
        {
            try
            {
                // The starting folder depends on the current state. With no path, the dialog opens
                // in the public documents folder with an empty name. With an existing file, it
                // opens in that file's folder with its name. With a path whose file is gone, it
                // opens in that folder with an empty name.
                if ("" == this.logging_file_name)
                {
                    this.saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    this.saveFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(this.logging_file_name))
                {
                    this.saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(this.logging_file_name);
                    this.saveFileDialog_arbitrary.FileName = Path.GetFileName(this.logging_file_name);
                }
                else
                {
                    this.saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(this.logging_file_name);
                    this.saveFileDialog_arbitrary.FileName = "";
                }

                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    Stream myStream;
                    // SaveFileDialog.OpenFile creates the chosen file, truncating an existing one.
                    // The stream is closed at once, so an empty file is left behind that passes
                    // the File.Exists test in set_logging_file_name.
                    if ((myStream = saveFileDialog_arbitrary.OpenFile()) != null)
                        myStream.Close();
                    else
                        System.Diagnostics.Debug.WriteLine("### FG ### Creaet log file error!");

                    // The name is applied even when no stream was returned. The buttons then stay
                    // disabled if the file does not exist.
                    set_logging_file_name(saveFileDialog_arbitrary.FileName);
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### button_log_new_Click() exception!");
            }
        }
        /************************
         * Button Open
         ************************/
        private void button_log_open_Click(object sender, EventArgs e)
        {
            try
            {
                // Chooses the starting folder by the same three cases as button_log_new_Click.
                if ("" == this.logging_file_name)
                {
                    this.openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    this.openFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(this.logging_file_name))
                {
                    this.openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(this.logging_file_name);
                    this.openFileDialog_arbitrary.FileName = Path.GetFileName(this.logging_file_name);
                }
                else
                {
                    this.openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(this.logging_file_name);
                    this.openFileDialog_arbitrary.FileName = "";
                }

                // FileName is cleared here in every case, so only the InitialDirectory chosen
                // above carries through to the dialog.
                this.openFileDialog_arbitrary.FileName = "";
                if (openFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                    set_logging_file_name(openFileDialog_arbitrary.FileName);
            }
            catch
            {
                Debug.WriteLine("### FG ### button_log_open_Click() exception!");
            }
        }
        /*****************************
         * Set logging file
         *****************************/
        private void set_logging_file_name(string file_name)
        {
            // This is the one place in this file that changes the log path. It updates the label,
            // the field and the button states, saves Logging_Path to the ini, and sends the name
            // to the device.
            try
            {
                // The label shows the new name even when the file does not exist. Only the buttons
                // reflect whether the file exists.
                this.label_log_file_name.Text = file_name;
                logging_file_name = file_name;
                bool enableBtn = false;
                if ((logging_file_name != "") && File.Exists(logging_file_name))
                {
                    enableBtn = true;
                }
                button_start_log.Enabled = enableBtn;
                button_view_log.Enabled = enableBtn;
                
                // The write goes to the per-device ini set by seqlog_load_default, so that method
                // must already have run.
                INIHelper iniObj = new INIHelper(this.seqlog_ini_file_name);
                iniObj.Write("Logging", "Logging_Path", logging_file_name);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Name);
            }
            catch
            {
                Debug.WriteLine("### FG ### set_logging_file_name() exception!");
            }
        }
        /************************
         * Button View
         ************************/
        private void button_view_log_Click(object sender, EventArgs e)
        {
            try
            {
                // An existing log file is handed to Process.Start to open it. Otherwise the user
                // is asked to select a file. Any exception from opening is only written to debug
                // output.
                if ((logging_file_name != "") && File.Exists(logging_file_name))
                    System.Diagnostics.Process.Start(logging_file_name);
                else
                    MessageBox.Show(GlobalVar.language_seq_select_log_file);
            }
            catch
            {
                Debug.WriteLine("### FG ### button_view_log_Click() exception!");
            }
        }
        /*********************************
         * Check logging interval in ms
         *********************************/
        private void check_milisec_minimum()
        {
            // Normalises the interval fields, then saves the total to the ini and sends it to the
            // device. It runs after each edit of the hour, minute, second or millisecond controls.
            try
            {
                /* Adjust ms to 100 ms x N */
                if ((this.logging_interval_ms % 100) != 0)
                {
                    Debug.WriteLine("### FG ### Set it N x 100 ms!");
                    // Milliseconds are rounded to the nearest multiple of 100 using integer
                    // division. For example, 149 becomes 199/100*100 = 100, and 150 becomes
                    // 200/100*100 = 200.
                    this.logging_interval_ms = (this.logging_interval_ms + 50) / 100 * 100;
                    // Setting Value re-enters numericUpDown_ms_ValueChanged, which calls this
                    // method again with the rounded value. That inner call saves and sends the
                    // total, and this outer call then repeats the save and send with the same
                    // values. A rounded value above the control's Maximum throws and skips the
                    // save.
                    this.numericUpDown_ms.Value = this.logging_interval_ms;
                }

                /* If (hour=0, minute=0, second=0) and (ms<100) */
                if ((logging_interval_hour == 0) && (logging_interval_min == 0) && (logging_interval_sec == 0))
                {
                    // The 100 ms floor applies only when hour, minute and second are all zero. For
                    // example, 0:0:0 with 0 ms becomes 100 ms, while 0:0:1 with 0 ms is left as
                    // exactly one second.
                    if (logging_interval_ms < 100)
                    {
                        this.numericUpDown_ms.Value = 100;
                        this.logging_interval_ms = 100;
                    }
                }

                // The total is rebuilt from the four fields, stored as Logging_Interval_MS, and
                // sent as Log_Interval. start_logging checks this same field against 100.
                this.logging_interval = GlobalVar.calculate_time_in_ms(this.logging_interval_hour,
                                                                        this.logging_interval_min,
                                                                        this.logging_interval_sec,
                                                                        this.logging_interval_ms);
                string val = this.logging_interval.ToString();
                INIHelper iniObj = new INIHelper(this.seqlog_ini_file_name);
                iniObj.Write("Logging", "Logging_Interval_MS", val);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Interval);
            }
            catch
            {
                Debug.WriteLine("### FG ### check_milisec_minimum() exception!");
            }
        }
        /************************
         * Hour
         ************************/
        private void numericUpDown_hour_ValueChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick == true)
                return;

            // Each of the four interval handlers copies its control's value into the matching
            // field and then calls check_milisec_minimum, which does the saving.
            this.logging_interval_hour = (int)this.numericUpDown_hour.Value;
            check_milisec_minimum();
        }
        /************************
         * Minute
         ************************/
        private void numericUpDown_min_ValueChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick == true)
                return;

            // The minute field has no range check of its own here. The control's Minimum and
            // Maximum are the only limits.
            this.logging_interval_min = (int)this.numericUpDown_min.Value;
            check_milisec_minimum();
        }
        /************************
         * Second
         ************************/
        private void numericUpDown_sec_ValueChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick == true)
                return;

            // Seconds follow the same path: copy into the field, then normalise and save.
            this.logging_interval_sec = (int)this.numericUpDown_sec.Value;
            check_milisec_minimum();
        }
        /************************
         * Millisecond
         ************************/
        private void numericUpDown_ms_ValueChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick == true)
                return;

            // The value is cast to int, so any fractional part the control allows is dropped
            // before rounding to 100 ms steps.
            this.logging_interval_ms = (int)this.numericUpDown_ms.Value;
            check_milisec_minimum();        // Check if it's smaller than ms minimum
        }
        /*******************************
         * Stop log when trip or timeout
         *******************************/
        private void checkBox_stop_log_on_error_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick == true)
                return;

            // The stop-on-error choice is saved as "1" or "0" under Stop_Log_On_Error and sent to
            // the device.
            this.logging_stop_on_error = checkBox_stop_log_on_error.Checked;
            string val = "";
            if (this.logging_stop_on_error == true) val = "1";
            else val = "0";
            INIHelper iniObj = new INIHelper(this.seqlog_ini_file_name);
            iniObj.Write("Logging", "Stop_Log_On_Error", val);
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_On_Error);
        }
        #endregion LOGGING

        #region DIN_EN_50530
        /// <summary>
        /// Opens a non-modal chart of the curve for the current simulation mode. Modes 0, 1 and 4
        /// show nothing, mode 3 uses the UI data, mode 2 the ET data and mode 5 the UP data, and
        /// each mode needs a non-zero upload size.
        /// </summary>
        private void button_din_en_50530_simulation_show_Click(object sender, EventArgs e)
        {
            try
            {
                FrmXYZoomScroll frm1 = null;

                switch (fg_en50530_struct.simulation_mode)
                {
                    case 0:     /* OFF */
                    case 1:     /* OFF */
                    case 4:     /* OFF (Curve not available) */
                        return;
                    case 3:     /* UI mode */
                        if (fg_en50530_struct.simulation_day_ui_upload_size == 0)
                        {
                            Debug.WriteLine("### FG ### fg_din_en_50530_simulation_day_ui_data_upload_size = 0!");
                            return;
                        }
                        // The data array is passed with its upload size cast to uint, so the chart
                        // only uses that many entries of the array.
                        frm1 = new FrmXYZoomScroll(
                            this.device_index,
                            array_fg_din_en_50530_simulation_day_ui,
                            (uint)fg_en50530_struct.simulation_day_ui_upload_size,
                            true);
                        break;
                    case 2:     /* ET mode */
                        if (fg_en50530_struct.simulation_day_et_upload_size == 0)
                        { 
                            Debug.WriteLine("### FG ### fg_din_en_50530_simulation_day_et_data_upload_size = 0!");
                            return;
                        }
                        frm1 = new FrmXYZoomScroll(
                            this.device_index,
                            array_fg_din_en_50530_simulation_day_et,
                            (uint)fg_en50530_struct.simulation_day_et_upload_size,
                            true);
                        break;
                    case 5:     /* UP mode */
                        if (fg_en50530_struct.simulation_day_up_upload_size == 0)
                        {
                            Debug.WriteLine("### FG ### fg_din_en_50530_simulation_day_up_data_upload_size = 0!");
                            return;
                        }
                        frm1 = new FrmXYZoomScroll(
                            this.device_index,
                            array_fg_din_en_50530_simulation_day_up,
                            (uint)fg_en50530_struct.simulation_day_up_upload_size,
                            true);
                        break;
                    // An unknown mode leaves frm1 null, so after the debug message nothing is
                    // shown.
                    default:
                        Debug.WriteLine("### FG ### button_din_en_50530_simulation_show_Click() mode error!");
                        break;
                }

                if (frm1 != null)
                {
                    // Owner is set to this form, so the chart is minimised and closed together
                    // with it and stays in front of it.
                    frm1.Owner = this;
                    frm1.Show();
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### button_din_en_50530_simulation_show_Click() exception!");
            }
        }
        #endregion DIN_EN_50530

        #region ARB_SEQUENCE
        #region Offset_Input
        /// <summary>
        /// Filters keystrokes for the sine offset. Control keys, digits, '.' and ',' are always
        /// allowed. '-' is allowed only when fg_psb_negative_support is true and the temp setup's
        /// mode_u is false. Only keystrokes are filtered, so the text is not checked as a number
        /// here.
        /// </summary>
        private void textBox_sin_offset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (true == fg_psb_negative_support && !(SinSeqSetupStruct_temp.mode_u))
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }
        /// <summary>
        /// The triangle offset uses the same rule, taking mode_u from element 0 of its temp setup
        /// array.
        /// </summary>
        private void textBox_triangle_offset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (true == fg_psb_negative_support && !(arrayTriangleSeqSetupStruct_temp[0].mode_u))
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }
        /// <summary>
        /// The rectangle offset uses the same rule with element 0 of
        /// arrayRectangleSeqSetupStruct_temp.
        /// </summary>
        private void textBox_rectangle_offset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (true == fg_psb_negative_support && !(arrayRectangleSeqSetupStruct_temp[0].mode_u))
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }
        /// <summary>
        /// The trapezoid offset uses the same rule with element 0 of
        /// arrayTrapezoidSeqSetupStruct_temp.
        /// </summary>
        private void textBox_trapezoid_offset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (true == fg_psb_negative_support && !(arrayTrapezoidSeqSetupStruct_temp[0].mode_u))
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }
        /// <summary>
        /// The arbitrary start and end offsets both read mode_u from element 0 of
        /// arrayArbSeqSetupStruct_temp, so they always allow or block '-' together.
        /// </summary>
        private void textBox_arbitrary_startDcOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (true == fg_psb_negative_support && !(arrayArbSeqSetupStruct_temp[0].mode_u))
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }
        /// <summary>
        /// The end offset shares the start offset's rule and its source element.
        /// </summary>
        private void textBox_arbitrary_endDcOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (true == fg_psb_negative_support && !(arrayArbSeqSetupStruct_temp[0].mode_u))
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }
        /// <summary>
        /// The ramp start and end offsets both depend on element 0 of arrayRampSeqSetupStruct_temp.
        /// </summary>
        private void textBox_ramp_startDcOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (true == fg_psb_negative_support && !(arrayRampSeqSetupStruct_temp[0].mode_u))
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }
        /// <summary>
        /// The ramp end offset uses the same mode_u source as the ramp start.
        /// </summary>
        private void textBox_ramp_endDcOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (true == fg_psb_negative_support && !(arrayRampSeqSetupStruct_temp[0].mode_u))
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }
        #endregion Offset_Input

        #region BAT
        /// <summary>
        /// The battery inputs check only fg_psb_negative_support, with no mode_u condition, so '-'
        /// is accepted whenever negative values are supported.
        /// </summary>
        private void textBox_bat_static_discharge_current_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (true == fg_psb_negative_support)
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }
        /// <summary>
        /// The dynamic power limit uses the same filter as the static discharge current.
        /// </summary>
        private void textBox_bat_dynamic_power_limit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (true == fg_psb_negative_support)
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                    (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }
        #endregion BAT
        private void button_clear_Click(object sender, EventArgs e)
        {
            // Clearing is handled entirely by fg_arbitrary_reset_sequence_setup_setting.
            fg_arbitrary_reset_sequence_setup_setting();
        }

        private void fg_arbitrary_reset_sequence_setup_setting()
        {
            try
            {
                fg_arbitrary_clear_parameter_data_struct();

                arrayArbSeqSetupStruct_U[0].cycles = 0;
                arrayArbSeqSetupStruct_U[0].sequence_number = 1;
                arrayArbSeqSetupStruct_U[0].start_sequence_num = 1;
                arrayArbSeqSetupStruct_U[0].end_sequence_num = 1;
                arrayArbSeqSetupStruct_I[0].cycles = 0;
                arrayArbSeqSetupStruct_I[0].sequence_number = 1;
                arrayArbSeqSetupStruct_I[0].start_sequence_num = 1;
                arrayArbSeqSetupStruct_I[0].end_sequence_num = 1;
                arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_U;
                arrayArbSeqSetupStruct_temp[0].mode_u = true;
                // The device-side arbitrary setup is reset only after the local state, and the
                // display is refreshed last so it shows the reset values.
                GlobalVar.mDeviceInfo.fg_reset_sequence_setup_arbitrary(this.device_index);

                fg_arbitrary_refresh_sequence_setup_data_display();
            }
            catch
            {
                // An exception at any step skips the remaining steps, including the display
                // refresh, and is only written to debug output.
                Debug.WriteLine("### FG ### fg_arbitrary_reset_sequence_setup_setting() exception!");
            }
        }
        
        #endregion ARB_SEQUENCE
    }//public partial class FunctionGen : Form
}//namespace Easy_Power
