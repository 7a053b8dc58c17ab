/*
 * Runs a window for one power device that starts and stops a sequence run and a data log, and
 * shows their live state. On load it opens the device through GlobalVar.mDeviceInfo. It reads a
 * per-device INI file into fields and pushes each value into a shared SeqLogParameter via
 * seqlog_set_one_parameter, then starts and stops runs through mDeviceInfo. A 500 ms timer copies
 * the device structure's running flags, step index and repeat count into fields.
 * seqlog_refresh_ui_by_status_change then redraws by comparing each value with its _previous copy,
 * which the tick stores only afterwards. Buttons check files, locks and device errors before
 * starting, and closing the form stops both runs and releases the device.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;


namespace Easy_Power
{
    public partial class Sequence_Log : System.Windows.Forms.Form
    {
        /// <summary>
        /// Index of the device in GlobalVar.mDeviceInfo that every device call in this class
        /// passes; the parameterless constructor leaves it at 0.
        /// </summary>
        private int device_index;
        /// <summary>
        /// INI reader, created anew by each read_setting_from_ini call for the path it is given.
        /// </summary>
        private INIHelper iniReader_seqlog;
        /// <summary>
        /// Set in Load from the device support flags; when false, the actual-resistance labels show
        /// N/A even on devices that support resistance settings.
        /// </summary>
        private bool seqlog_resistance_actual_support = false;
        /// <summary>
        /// When true, the timer reads master/slave enable and mode every tick and re-reads the
        /// device status when either one changes.
        /// </summary>
        private bool seqlog_master_slave_adv_support = false;

        
        /// <summary>
        /// Local copy of the sequencing and logging settings. seqlog_set_one_parameter updates one
        /// field of it and then hands the whole structure to the device layer together with the
        /// field type.
        /// </summary>
        private SeqLogParameter seqlog_struct = new SeqLogParameter();

#region === DATA DEFINE ===

        /// <summary>
        /// Values in this block are overwritten by read_setting_from_ini. The initial values hold
        /// only until then, and a failed integer parse leaves a field at 0 rather than at these
        /// values.
        /// </summary>
        string sequence_file_name = "";
        bool sequence_repeat = false;
        int sequence_repeat_num = 1;
        bool sequence_endless_loop = false;

        string logging_file_name = "";
        /// <summary>
        /// Milliseconds between log entries. start_logging refuses to start below 100, so an
        /// unparsable INI value, which is parsed as 0, blocks logging.
        /// </summary>
        int logging_interval = 500;
        bool logging_file_overwrite = true;
        bool logging_start_with_seq = false;
        bool logging_stop_with_seq = false;
        bool logging_stop_on_err = true;
        /// <summary>
        /// Not read from the INI; its current value is pushed to the device layer before every
        /// logging start and every sequence start.
        /// </summary>
        bool logging_one_file_for_all = false;
        /// <summary>
        /// Format 0 makes update_logging_actual_status cut the first 11 characters of the time
        /// stamp before showing it.
        /// </summary>
        int logging_time_stamp_format = 0;

        /// <summary>
        /// Step index and repeat count are copied from the device structure on each tick. The
        /// _previous index holds the prior tick's value and is used to detect the wrap back to step
        /// 0 in endless mode.
        /// </summary>
        int sequence_current_cmd_index = 0;
        int sequence_current_cmd_index_previous = 0;
        /// <summary>
        /// Step count of the loaded sequence file, read at each start. It sets the progress bar
        /// maximum and bounds the step index that the row panel will show.
        /// </summary>
        int sequence_file_total_cmd_count = 0;
        int sequence_current_repeat_num = 0;

        /// <summary>
        /// Full path of the per-device INI file, built in seqlog_load_default.
        /// </summary>
        string seqlog_ini_file_name = "";

        /// <summary>
        /// Capability flags read in Load. psb_negative decides which panel pair is visible and
        /// filled: the _psb pair with sink columns, or the standard pair.
        /// </summary>
        bool seqlog_resistance_support = false;
        bool seqlog_psb_negative_support = false;
        bool seqlog_device_10k_support = false;

        /// <summary>
        /// Nominal ratings cached by seqlog_refresh_nominal_related_value and passed as the scale
        /// to get_string_with_right_digit_point when the sequence row is formatted.
        /// </summary>
        float seqlog_nominal_voltage = 0;
        float seqlog_nominal_current = 0;
        float seqlog_nominal_power = 0;
        float seqlog_nominal_resistance_max = 0;
        /// <summary>
        /// Remaining sequence time in milliseconds, refreshed from the device structure; it is
        /// shown as a time string unless the run repeats endlessly.
        /// </summary>
        int remaining_time_ms = 0;
        /// <summary>
        /// True when the running sequence file carries resistance columns. Together with
        /// seqlog_resistance_support it decides whether the row shows R values or N/A.
        /// </summary>
        bool sequence_file_with_R = false;

        /// <summary>
        /// Device class read in Load. Class 24 gets the output select combo box and a different
        /// control-state query in button_start_seq_Click.
        /// </summary>
        int seqlog_class_id = 0;

        /// <summary>
        /// Mirrors the output select combo box: index 0 is true, any other index is false.
        /// </summary>
        bool seqlog_output_select = true;

        /// <summary>
        /// Running flags from the latest tick and from the tick before. A true previous value with
        /// a false current value marks the tick on which a run ended, and that tick gets one final
        /// refresh.
        /// </summary>
        bool sequence_is_running = false;
        bool logging_is_running = false;
        bool sequence_is_running_previous = false;
        bool logging_is_running_previous = false;

        /// <summary>
        /// Read on each tick only on devices with the device_10k flag. A difference between the
        /// current and previous value stops the timer, re-reads the nominal values and warns the
        /// user.
        /// </summary>
        bool seqlog_semi_f47_active = false;
        bool seqlog_semi_f47_active_previous = false;


        /// <summary>
        /// Elapsed time text from the device structure, written to the form only while the endless
        /// loop flag is set.
        /// </summary>
        String elapsed_time = "";

        /// <summary>
        /// Command error flag from the device structure. It is checked only on the tick where a
        /// sequence is seen to stop, to show a communication error.
        /// </summary>
        bool cmd_error = false;

        /// <summary>
        /// Master/slave enable and mode, each paired with its prior-tick value. The first tick
        /// seeds both pairs as equal, so startup is not read as a change.
        /// </summary>
        bool seqlog_ms_enable = false;
        bool seqlog_ms_enable_previous = false;
        bool seqlog_ms_mode = false;
        bool seqlog_ms_mode_previous = false;
        /// <summary>
        /// Makes the first timer tick seed the master/slave cache before any comparison.
        /// </summary>
        bool timer_first_tick = true;

        //For dynamic line graphing
        Graph_Dynamic my_Graph_Dynamic = null;

#endregion

        /// <summary>
        /// Designer constructor; device_index stays 0.
        /// </summary>
        public Sequence_Log()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the window to one device; all device work starts in the Load handler.
        /// </summary>
        public Sequence_Log(int index)
        {
            InitializeComponent();
            device_index = index;
        }

        /// <summary>
        /// Prepares the window in a fixed order. Texts and headers come first, then capability
        /// flags and panel choice, opening the device, loading the INI settings and checking the
        /// sequence file. Then come the repeat-label layout, output select, a first device read,
        /// and finally the timer. The whole body sits in one try, so an exception stops every later
        /// step, including enabling the timer, and leaves only a debug line.
        /// </summary>
        private void Sequence_Log_Load(object sender, System.EventArgs e)
        {
            try
            {
                string language = GlobalVar.language_general_seqlog;
                string str = " - V2.25";
                if (GlobalVar.beta_release) str += " - B012" + "";


                this.Text = "DRASANEX Power Control" + str + " - " + language;

                if (GlobalVar.update_production_mode) this.Text += " - " + GlobalVar.language_production_mode;
                // Initial status text, in the same "sequence state, joining word, log state" form
                // that update_button_and_status later rebuilds.
                label_status.Text = GlobalVar.language_seq_stopped + " " + GlobalVar.language_seq_log_and + " " + GlobalVar.language_log_stopped;
                button_start_seq.Text = GlobalVar.language_seq_start;
                button_start_log.Text = GlobalVar.language_log_start;

                // Nominal values must be cached before any sequence row is formatted.
                seqlog_refresh_nominal_related_value();
                labDevice.Text = GlobalVar.get_header_device_info(device_index);
                labSpec.Text = GlobalVar.get_header_device_spec(device_index);

                //---------------------------------------------
                //For graphing 
                bool license_support_multi_control = GlobalVar.is_license_support_multi_control();
                bool license_support_graph = GlobalVar.is_license_support_graph();

                // The graph label and picture box are shown and clickable only when at least one
                // of the two license checks passes.
                label_graph.Visible = (license_support_multi_control | license_support_graph);
                label_graph.Enabled = (license_support_multi_control | license_support_graph);
                pictureBox_graph.Visible = (license_support_multi_control | license_support_graph);
                pictureBox_graph.Enabled = (license_support_multi_control | license_support_graph);
                //---------------------------------------------

                DeviceSupportFlag mDeviceSupportFlag = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);

                //============================================================
                //Check whether the device supports PSB negative values or not
                seqlog_psb_negative_support = mDeviceSupportFlag.psb_negative;
                seqlog_resistance_support = mDeviceSupportFlag.resistance;
                seqlog_resistance_actual_support = mDeviceSupportFlag.resistance_actual;
                seqlog_device_10k_support = mDeviceSupportFlag.device_10k;
                seqlog_master_slave_adv_support = mDeviceSupportFlag.master_slave_advance;
                // Exactly one panel pair is visible: the _psb panels with sink current, power and
                // resistance columns on devices with negative-value support, otherwise the
                // standard panels. Both update methods choose their target labels with the same
                // flag, so they write only to the visible pair.
                panel_sequence_row.Visible = !seqlog_psb_negative_support;
                panel_actual_log.Visible = !seqlog_psb_negative_support;
                panel_sequence_row_psb.Visible = seqlog_psb_negative_support;
                panel_actual_log_psb.Visible = seqlog_psb_negative_support;

                seqlog_class_id = GlobalVar.mDeviceInfo.getClassID(device_index);
                //============================================================

                if (GlobalVar.enumLanguage == 1) seqlog_set_smaller_font_size_for_chinese();

                // If the device cannot be opened, the window is closed, a message is shown and the
                // rest of Load is skipped. No settings are loaded and the timer is not started.
                if (!GlobalVar.mDeviceInfo.openDevice(device_index))
                {
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    Close();
                    System.Diagnostics.Debug.WriteLine("### SeqLog ### Can not open device! Close SeqLog window!");
                    MessageBox.Show(GlobalVar.language_multi_can_not_connect);
                    return;
                }

                // Marks the device as shown in this window; FormClosing clears the mark again.
                GlobalVar.mDeviceInfo.setIsShow(device_index, true);

                // Loads the INI settings before anything below reads sequence_repeat,
                // sequence_file_name or logging_file_name.
                seqlog_load_default();

                // The repetition widgets follow the repeat flag just read from the INI.
                if (sequence_repeat)
                    show_repeat_info(true);
                else
                    show_repeat_info(false);

                bool sequence_file_exist = true;
                // check_sequence_file returns a code. Codes other than the two accepted here go to
                // show_sequence_file_error_message with the file name and leave the start sequence
                // button disabled.
                int dbg_chk_ret = GlobalVar.mDeviceInfo.check_sequence_file(device_index, sequence_file_name);
                if (dbg_chk_ret == 0)                       //Correct sequence file
                    sequence_file_exist = true;
                else if (dbg_chk_ret == 6)                  //Sequence file with 200ms for now
                {
                    sequence_file_exist = true;
                    // Code 6 still counts as a usable file; the user only gets a warning.
                    MessageBox.Show(GlobalVar.language_seq_warning_200ms);
                }
                else
                {
                    sequence_file_exist = false;
                    GlobalVar.show_sequence_file_error_message(dbg_chk_ret, device_index, sequence_file_name);
                }

                button_start_seq.Enabled = sequence_file_exist;
                // Replaces the enable state that read_setting_from_ini set for this button, using
                // File.Exists alone; the view log button keeps the earlier state.
                button_start_log.Enabled = System.IO.File.Exists(logging_file_name);

                {
                    // Lines up the repetition labels left to right, each 10 pixels after the right
                    // edge of the one before, and keeps each label's own Y. Example:
                    // label_repetition at X 20 with width 80 moves label_repeat_now to X 110; if
                    // that label is 40 wide, label_to goes to X 160.
                    int actual_x = label_repetition.Location.X + label_repetition.Width + 10;
                    int actual_y = label_repeat_now.Location.Y;
                    label_repeat_now.Location = new Point(actual_x, actual_y);

                    actual_x = label_repeat_now.Location.X + label_repeat_now.Width + 10;
                    actual_y = label_to.Location.Y;
                    label_to.Location = new Point(actual_x, actual_y);

                    actual_x = label_to.Location.X + label_to.Width + 10;
                    actual_y = label_repeat_target.Location.Y;
                    label_repeat_target.Location = new Point(actual_x, actual_y);
                }

                // Only class 24 devices show the output select, and its starting index comes from
                // the device. Setting SelectedIndex from its initial -1 raises
                // SelectedIndexChanged, which writes the same value back through setOutputSelect.
                if (24 == seqlog_class_id)
                {
                    comboBox_output_select.Enabled = true;
                    comboBox_output_select.Visible = true;

                    seqlog_output_select = GlobalVar.mDeviceInfo.getOutputSelect(device_index);

                    if (seqlog_output_select) comboBox_output_select.SelectedIndex = 0;
                    else comboBox_output_select.SelectedIndex = 1;
                }

                //=============================================================
                GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                //=============================================================

                seqlog_semi_f47_active = GlobalVar.mDeviceInfo.get_semi_f47_active(device_index);
                // Seeds the previous value as equal, so the first tick does not see a change.
                seqlog_semi_f47_active_previous = seqlog_semi_f47_active;
                
                // Polling starts only after every step above has run without an exception.
                timer1.Enabled = true;
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### Sequence_Log_Load() exception!");
            }
        }


        /// <summary>
        /// Caches the four nominal ratings of the device. It runs in Load, and again after a
        /// master/slave change once the device status has been re-read.
        /// </summary>
        private void seqlog_refresh_nominal_related_value()
        {
            try
            {
                seqlog_nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
                seqlog_nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
                seqlog_nominal_power = GlobalVar.mDeviceInfo.getNominalPower(device_index);
                seqlog_nominal_resistance_max = GlobalVar.mDeviceInfo.getNominalResistanceMax(device_index);
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### seqlog_refresh_nominal_related_value() exception!");
            }
        }


        /// <summary>
        /// Sets Calibri 9 on the form's controls down to three levels: top-level controls, their
        /// children and their grandchildren. That depth reaches the row labels (form,
        /// panel_logging, panel_actual_log, label); anything nested deeper keeps its font. Each
        /// control gets its own new Font object.
        /// </summary>
        private void seqlog_set_smaller_font_size_for_chinese()
        {
            Debug.WriteLine("### SeqLog ### -------> Apply smaller font with Chinese");

            try
            {
                foreach (Control con_0 in this.Controls)
                {
                    con_0.Font = new System.Drawing.Font("Calibri", 9);

                    foreach (Control con_1 in con_0.Controls)
                    {
                        con_1.Font = new System.Drawing.Font("Calibri", 9);

                        foreach (Control con_2 in con_1.Controls)
                        {
                            con_2.Font = new System.Drawing.Font("Calibri", 9);
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Update ### seqlog_set_smaller_font_size_for_chinese() exception!");
            }
        }


        /// <summary>
        /// The argument shows or hides the four repetition labels, but the target text and the
        /// elapsed time labels follow the fields. An endless repeat shows the infinite text and the
        /// elapsed time. Otherwise the repeat count, for example 3, appears and elapsed time is
        /// hidden, even when show is false.
        /// </summary>
        private void show_repeat_info(bool show)
        {
            label_repetition.Visible = show;
            label_repeat_now.Visible = show;
            label_to.Visible = show;
            label_repeat_target.Visible = show;

            if (sequence_repeat && sequence_endless_loop)
            {
                label_repeat_target.Text = GlobalVar.language_general_infinite;
                label_elapse_time_title.Visible = true;
                label_elapse_time_number.Visible = true;
            }
            else
            {
                label_repeat_target.Text = sequence_repeat_num.ToString();
                label_elapse_time_title.Visible = false;
                label_elapse_time_number.Visible = false;
            }
        }

        /// <summary>
        /// Builds the INI path from model name and serial number under the public documents folder;
        /// model M with serial 123 gives ...\seqlog\ini\M-123.ini. A missing file is created with
        /// defaults by the device layer. The file is then loaded, and its path is handed to the
        /// device layer last.
        /// </summary>
        private void seqlog_load_default()
        {
            string model_name = GlobalVar.mDeviceInfo.getModelName(device_index);
            string ser_num = GlobalVar.mDeviceInfo.getSerialNumber(device_index);
            string ini_filename = model_name + "-" + ser_num + ".ini";
            seqlog_ini_file_name = GlobalVar.USER_PUBLIC_DOC + @"\seqlog\ini\" + ini_filename;

            if (!File.Exists(seqlog_ini_file_name))
                GlobalVar.mDeviceInfo.create_ini_with_default_setting(device_index, seqlog_ini_file_name);
            
            read_setting_from_ini(seqlog_ini_file_name);

            // The INI path goes into the device structure after read_setting_from_ini has pushed
            // the other settings.
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Ini_File_Name);

        }

        /// <summary>
        /// Reads every sequencing and logging setting from the INI at the given path and pushes
        /// each one into the device structure. A flag counts as true only when its stored text is
        /// exactly "1"; any other text, including an empty read, gives false.
        /// </summary>
        private void read_setting_from_ini(string file_path_name)
        {
            iniReader_seqlog = new INIHelper(file_path_name);

            sequence_file_name = iniReader_seqlog.Read("Sequencing", "Sequencing_Path");
            sequence_repeat = iniReader_seqlog.Read("Sequencing", "Sequencing_Repetition").Equals("1");
            string seq_repeat_num = iniReader_seqlog.Read("Sequencing", "Number_Of_Repetition");
            // On a failed parse TryParse writes 0 to the out field, so a bad repeat count becomes
            // 0 instead of keeping the old value.
            if (!Int32.TryParse(seq_repeat_num, out sequence_repeat_num)) 
                Debug.WriteLine("### SeqLog ### Read repeat number error!");
            sequence_endless_loop = iniReader_seqlog.Read("Sequencing", "Sequencing_Endless_Loop").Equals("1");


            logging_file_name = iniReader_seqlog.Read("Logging", "Logging_Path");
            string str_log_interval = iniReader_seqlog.Read("Logging", "Logging_Interval_MS");
            // A bad interval also becomes 0, which start_logging later rejects as below the 100 ms
            // minimum.
            if (!Int32.TryParse(str_log_interval, out logging_interval)) 
                Debug.WriteLine("### SeqLog ### Read log_interval error!");
            logging_file_overwrite = iniReader_seqlog.Read("Logging", "Logging_File_Overwrite").Equals("1");
            logging_start_with_seq = iniReader_seqlog.Read("Logging", "Start_Log_With_Seq").Equals("1");
            logging_stop_with_seq = iniReader_seqlog.Read("Logging", "Stop_Log_With_Seq").Equals("1");
            logging_stop_on_err = iniReader_seqlog.Read("Logging", "Stop_Log_On_Error").Equals("1");
            string str_logging_time_stamp_format = iniReader_seqlog.Read("Logging", "Logging_Time_Stamp_Format");
            // A bad format also becomes 0, which is the format whose first 11 characters are cut
            // in the log time display.
            if (!Int32.TryParse(str_logging_time_stamp_format, out logging_time_stamp_format)) 
                Debug.WriteLine("### SeqLog ### Read logging_time_stamp_format error!");


            // Starting and viewing the log both need a non-empty path to an existing file.
            bool file_exist = false;
            if ((logging_file_name != "") && (System.IO.File.Exists(logging_file_name)))
                file_exist = true;
            button_start_log.Enabled = file_exist;
            button_view_log.Enabled = file_exist;

            //set structure
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_File_Name);
            // Each setting goes to the device structure one call at a time, in the order of the
            // reads above. Log_One_File_For_All and Ini_File_Name are pushed from other methods.
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Repeat);
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Repeat_Number);
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Endless_Loop);
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Name);
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Interval);
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Overwrite);
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Start_With_Seq);
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_With_Seq);
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_On_Error);
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Time_Stamp_Format);
        }

        /// <summary>
        /// Opens the options dialog for this device's INI. A sequence file that exists but is
        /// locked stops it with a message; a missing file only writes a debug line. The dialog is
        /// modal, so any update event it raises is handled while ShowDialog blocks, and the dialog
        /// is disposed afterwards.
        /// </summary>
        private void button_options_Click(object sender, System.EventArgs e)
        {
            if (File.Exists(sequence_file_name))
            {
                FileInfo mfileInfo = new FileInfo(sequence_file_name);
                if (GlobalVar.IsFileLocked(mfileInfo))
                {
                    MessageBox.Show(GlobalVar.language_seq_close_seq_file_before_option);
                    return;
                }
            }
            else Debug.WriteLine("### SeqLog ### Sequencing file does not exist!");

            Seq_Log_Options SeqLogOptions = new Seq_Log_Options(device_index, seqlog_ini_file_name);
            SeqLogOptions.OptionsUpdateEvent += new Seq_Log_Options.OptionsUpdateEventHandler(SeqLogOptionsUpdateEvent);
            SeqLogOptions.mSequence_Log = this;
            SeqLogOptions.ShowDialog();
            SeqLogOptions.Dispose();
        }


        /// <summary>
        /// Reloads the INI the dialog changed. It then takes the repeat visibility and the enable
        /// state of both start buttons from the event arguments, not from the reloaded values.
        /// </summary>
        private void SeqLogOptionsUpdateEvent(object sender, OptionsUpdatedEventArgs e)
        {
            read_setting_from_ini(seqlog_ini_file_name);
            show_repeat_info(e.repeat_enable);

            button_start_seq.Enabled = e.sequencing_file_correct;
            button_start_log.Enabled = e.logging_file_exist;
        }

        private void button_close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills the visible log panel from the device structure and the GlobalVar getters, and
        /// keeps the log button text in step with the running flag. It returns true when all labels
        /// were written and false when any step threw; the callers in this class ignore the result.
        /// </summary>
        private bool update_logging_actual_status()
        {
            try
            {
                SeqLogParameter mSeqLogParameter = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);

                logging_is_running = mSeqLogParameter.log_is_running;
                string time_string = mSeqLogParameter.log_time_stamp;
                // With stamp format 0 the first 11 characters are dropped before display. A stamp
                // shorter than that makes Remove throw, which ends in the catch and returns false.
                if (mSeqLogParameter.log_time_stamp_format == 0)
                {
                    time_string = time_string.Remove(0, 11);
                }

                if (logging_is_running) button_start_log.Text = GlobalVar.language_log_stop;
                else button_start_log.Text = GlobalVar.language_log_start;

                // The _psb panel adds sink columns for current, power and resistance. It uses the
                // _psb variants of the actual current, power and resistance getters.
                if (seqlog_psb_negative_support)
                {
                    label_log_time_psb.Text = time_string;
                    label_log_mode_psb.Text = GlobalVar.get_device_mode(device_index);
                    label_log_error_psb.Text = GlobalVar.get_device_error(device_index);

                    bool output_is_on = GlobalVar.mDeviceInfo.getOutput(device_index);
                    if (output_is_on) label_log_output_psb.Text = GlobalVar.language_general_on;
                    else label_log_output_psb.Text = GlobalVar.language_general_off;

                    label_log_Uset_psb.Text = GlobalVar.get_preset_voltage_string(device_index) + GlobalVar.language_general_v;
                    label_log_Uactual_psb.Text = GlobalVar.get_actual_voltage_string(device_index) + GlobalVar.language_general_v;

                    label_log_Iset_psb.Text = GlobalVar.get_preset_current_string(device_index) + "A";
                    label_log_Iset_sink_psb.Text = GlobalVar.get_preset_current_psb_sink_string(device_index) + "A";
                    label_log_Iactual_psb.Text = GlobalVar.get_actual_current_psb_string(device_index) + "A";

                    label_log_Pset_psb.Text = GlobalVar.get_preset_power_string(device_index) + GlobalVar.language_general_w;
                    label_log_Pset_sink_psb.Text = GlobalVar.get_preset_power_psb_sink_string(device_index) + GlobalVar.language_general_w;
                    label_log_Pactual_psb.Text = GlobalVar.get_actual_power_psb_string(device_index) + GlobalVar.language_general_w;

                    // Without resistance support, the resistance set, sink and mode fields show
                    // N/A.
                    if (!seqlog_resistance_support)
                    {
                        label_log_Rset_psb.Text = "N/A";
                        label_log_Rmode_psb.Text = "N/A";
                        label_log_Rset_sink_psb.Text = "N/A";
                    }
                    else
                    {
                        label_log_Rset_psb.Text = GlobalVar.get_preset_resistance_string(device_index) + "Ω";
                        label_log_Rset_sink_psb.Text = GlobalVar.get_preset_resistance_psb_sink_string(device_index) + "Ω";
                        // Actual resistance needs its own support flag; with resistance support
                        // but no actual support it shows N/A.
                        if (!seqlog_resistance_actual_support) label_log_Ractual_psb.Text = "N/A";
                        else label_log_Ractual_psb.Text = GlobalVar.get_actual_resistance_psb_string(device_index) + "Ω";

                        // Rmode shows on or off from getOperation_Mode.
                        bool operation_is_on = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);
                        if (operation_is_on) label_log_Rmode_psb.Text = GlobalVar.language_general_on;
                        else label_log_Rmode_psb.Text = GlobalVar.language_general_off;
                    }


                    // If a getter's text contained N/A, the unit appended above is cut away again,
                    // so for example "N/AΩ" becomes plain "N/A".
                    if (label_log_Rset_psb.Text.Contains("N/A")) label_log_Rset_psb.Text = "N/A";
                    if (label_log_Rset_sink_psb.Text.Contains("N/A")) label_log_Rset_sink_psb.Text = "N/A";
                    if (label_log_Ractual_psb.Text.Contains("N/A")) label_log_Ractual_psb.Text = "N/A";
                }
                else
                {
                    // Standard panel: the same fields without sink columns, using the non-_psb
                    // actual current, power and resistance getters.
                    label_log_time.Text = time_string;
                    label_log_mode.Text = GlobalVar.get_device_mode(device_index);
                    label_log_error.Text = GlobalVar.get_device_error(device_index);

                    bool output_is_on = GlobalVar.mDeviceInfo.getOutput(device_index);
                    if (output_is_on) label_log_output.Text = GlobalVar.language_general_on;
                    else label_log_output.Text = GlobalVar.language_general_off;

                    label_log_Uset.Text = GlobalVar.get_preset_voltage_string(device_index) + GlobalVar.language_general_v;
                    label_log_Uactual.Text = GlobalVar.get_actual_voltage_string(device_index) + GlobalVar.language_general_v;

                    label_log_Iset.Text = GlobalVar.get_preset_current_string(device_index) + "A";
                    label_log_Iactual.Text = GlobalVar.get_actual_current_string(device_index) + "A";

                    label_log_Pset.Text = GlobalVar.get_preset_power_string(device_index) + GlobalVar.language_general_w;
                    label_log_Pactual.Text = GlobalVar.get_actual_power_string(device_index) + GlobalVar.language_general_w;

                    if (!seqlog_resistance_support)
                    {
                        label_log_Rset.Text = "N/A";
                        label_log_Ractual.Text = "N/A";
                        label_log_Rmode.Text = "N/A";
                    }
                    else
                    {
                        label_log_Rset.Text = GlobalVar.get_preset_resistance_string(device_index) + "Ω";
                        if (!seqlog_resistance_actual_support) label_log_Ractual.Text = "N/A";
                        else label_log_Ractual.Text = GlobalVar.get_actual_resistance_string(device_index) + "Ω";

                        bool operation_is_on = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);
                        if (operation_is_on) label_log_Rmode.Text = GlobalVar.language_general_on;
                        else label_log_Rmode.Text = GlobalVar.language_general_off;
                    }

                    // Same N/A cleanup as in the _psb branch, for the two resistance values.
                    if (label_log_Rset.Text.Contains("N/A")) label_log_Rset.Text = "N/A";
                    if (label_log_Ractual.Text.Contains("N/A")) label_log_Ractual.Text = "N/A";
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### update_logging_actual_status() exception!");
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the status line and button texts from the running flags in the device
        /// structure. While a sequence or a log runs, view log, edit sequence and options are
        /// disabled, and they are re-enabled only once both have stopped. The two start buttons get
        /// new text here, but their enable state is left alone.
        /// </summary>
        private void update_button_and_status()
        {
            try
            {
                bool enable_flag = true;

                string seq_status = "";
                string log_status = "";

                SeqLogParameter mSeqLogParameter = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);
                sequence_is_running = mSeqLogParameter.seq_is_running;
                logging_is_running = mSeqLogParameter.log_is_running;

                if (!sequence_is_running)
                {
                    seq_status = GlobalVar.language_seq_stopped;
                    button_start_seq.Text = GlobalVar.language_seq_start;
                }
                else
                {
                    seq_status = GlobalVar.language_seq_is_running;
                    button_start_seq.Text = GlobalVar.language_seq_stop;
                    enable_flag = false;
                }

                if (!logging_is_running)
                {
                    log_status = GlobalVar.language_log_stopped;
                    button_start_log.Text = GlobalVar.language_log_start;
                }
                else
                {
                    log_status = GlobalVar.language_log_is_running;
                    button_start_log.Text = GlobalVar.language_log_stop;
                    enable_flag = false;
                }

                label_status.Text = seq_status + " " + GlobalVar.language_seq_log_and + " " + log_status;

                button_view_log.Enabled = enable_flag;
                button_edit_seq.Enabled = enable_flag;
                button_options.Enabled = enable_flag;
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### update_button_and_status() exception!");
            }
        }

        /// <summary>
        /// Starts logging after three guards, each of which returns with only a debug line. The
        /// guards reject a button already showing the stop text, a disabled button (no usable log
        /// file) and an interval under 100 ms. The running state here is taken from the button
        /// text, not from the device structure.
        /// </summary>
        void start_logging()
        {
            try
            {
                if (GlobalVar.language_log_stop == button_start_log.Text)
                {
                    Debug.WriteLine("### SeqLog ### Logging is already runnung!");
                    return;
                }
                else if (button_start_log.Enabled == false)
                {
                    Debug.WriteLine("### SeqLog ### Logging file is not available!");
                    return;
                }
                else if (logging_interval < 100)    //100ms is minimum, unit: 1ms
                {
                    Debug.WriteLine("### SeqLog ### Logging interval is smaller than minimum!");
                    return;
                }

                // The one-file-for-all setting is pushed just before each start.
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_One_File_For_All);

                //Method for standard
                bool result_flag = GlobalVar.mDeviceInfo.start_logging(device_index);
                // A failed start leaves texts and status unchanged.
                if (!result_flag) return;

                button_start_log.Text = GlobalVar.language_log_stop;
                update_button_and_status();
                update_logging_actual_status();
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### start_logging() exception!");
            }
        }

        /// <summary>
        /// Stops logging on the device and resets the texts. It is called from the log button, from
        /// FormClosing and on a disconnect.
        /// </summary>
        void stop_logging()
        {
            try
            {
                GlobalVar.mDeviceInfo.stop_logging(device_index);
                button_start_log.Text = GlobalVar.language_log_start;
                update_button_and_status();
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### stop_logging() exception!");
            }
        }

        /// <summary>
        /// Toggles logging. Both start and stop need a connected device and an existing, unlocked
        /// log file, so a missing file shows the select message even when a stop is wanted.
        /// </summary>
        private void button_start_log_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    MessageBox.Show(GlobalVar.language_general_detect_disconnect);
                    return;
                }

                if (File.Exists(logging_file_name))
                {
                    FileInfo mfileInfo = new FileInfo(logging_file_name);
                    if (GlobalVar.IsFileLocked(mfileInfo))
                    {
                        MessageBox.Show(GlobalVar.language_seq_close_log_file);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(GlobalVar.language_seq_select_log_file);
                    return;
                }

                // The device-error check applies only when logging is not running. Even then it
                // blocks only while the detection-without-alarm setting is off.
                if (!GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index).log_is_running && GlobalVar.is_device_error(device_index))
                {
                    bool detect_without_alarm_is_set = GlobalVar.is_detection_error_without_alarm_set(device_index);
                    if (!detect_without_alarm_is_set)
                    {
                        MessageBox.Show(GlobalVar.language_log_quit_by_device_err);
                        return;
                    }
                }

                // The running flag is read again from the device structure to choose between start
                // and stop.
                SeqLogParameter mSeqLogParameter = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);
                logging_is_running = mSeqLogParameter.log_is_running;
                if (!logging_is_running) start_logging();
                else stop_logging();
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### button_start_log_Click() exception!");
            }
        }

        /// <summary>
        /// If a sequence or a log is running, the user is asked; No cancels the close and leaves
        /// everything running. Otherwise the sequence is stopped before the log, the device is
        /// released whether or not anything ran, and an open dynamic graph is closed. An exception
        /// skips the remaining steps but does not cancel the close.
        /// </summary>
        private void Sequence_Log_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                
                SeqLogParameter mSeqLogParameter = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);
                logging_is_running = mSeqLogParameter.log_is_running;
                sequence_is_running = mSeqLogParameter.seq_is_running;
                if (sequence_is_running || logging_is_running)
                {
                    if (System.Windows.Forms.MessageBox.Show(GlobalVar.language_multi_close_or_not, "", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (sequence_is_running) stop_sequencing();
                    if (logging_is_running) stop_logging();
                }

                // These calls undo what Load set up: the shown mark and the open device. The
                // active function is set to 9999.
                GlobalVar.mDeviceInfo.setIsShow(device_index, false);
                GlobalVar.mDeviceInfo.closeDevice(device_index);
                GlobalVar.mDeviceInfo.setActiveFunction(device_index, 9999);

                //Close dynamic graph if it is open
                if (my_Graph_Dynamic != null)
                    my_Graph_Dynamic.Close();
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### Sequence_Log_FormClosing() exception!");
            }
        }

        private string make_an_error_message(int row_num, string type)
        {
            string return_str = "";
            string row_num_str = row_num.ToString();

            return_str = "- " + GlobalVar.language_seq_row + " " + row_num_str + ": " + type + ": " + GlobalVar.language_seq_value_not_correct;

            return return_str;
        }

        private string make_an_error_message_limit(int row_num, string type)
        {
            string return_str = "";
            string row_num_str = row_num.ToString();

            return_str = "- " + GlobalVar.language_seq_row + " " + row_num_str + ": " + type + ": " + GlobalVar.language_seq_value_exceed_limit;

            return return_str;
        }

        /// <summary>
        /// Toggles sequencing. Demo mode skips every check and only starts or stops according to
        /// the device structure's flag. Otherwise the checks run in order, and each failure returns
        /// with a message. They cover a disconnected device, stopping if already running, and a
        /// present, unlocked sequence file. Then come a present, unlocked log file when logging
        /// starts with the sequence, a device error without the detection-without-alarm setting,
        /// and a control-state query to the device.
        /// </summary>
        private void button_start_seq_Click(object sender, System.EventArgs e)
        {
            byte[] return_array = null;

            if (GlobalVar.boolDemoMode)
            {
                SeqLogParameter mSeqLogParameter = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);
                sequence_is_running = mSeqLogParameter.seq_is_running;

                if (sequence_is_running) stop_sequencing();
                else start_sequencing();

            }
            else
            {
                try
                {
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                    {
                        MessageBox.Show(GlobalVar.language_general_detect_disconnect);
                        return;
                    }

                    SeqLogParameter mSeqLogParameter = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);
                    sequence_is_running = mSeqLogParameter.seq_is_running;
                    logging_is_running = mSeqLogParameter.log_is_running;
                    // A running sequence is stopped here without any file or device checks.
                    if (sequence_is_running)
                    {
                        stop_sequencing();
                        return;
                    }


                    if (File.Exists(sequence_file_name))
                    {
                        FileInfo mfileInfo = new FileInfo(sequence_file_name);
                        if (GlobalVar.IsFileLocked(mfileInfo))
                        {
                            MessageBox.Show(GlobalVar.language_seq_close_seq_file);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalVar.language_seq_select_seq_file);
                        return;
                    }

                    if (logging_start_with_seq)
                    {
                        if (File.Exists(logging_file_name))
                        {
                            FileInfo mfileInfo = new FileInfo(logging_file_name);
                            if (GlobalVar.IsFileLocked(mfileInfo))
                            {
                                MessageBox.Show(GlobalVar.language_seq_close_log_file);
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show(GlobalVar.language_seq_log_file_not_define);
                            return;
                        }
                    }


                    if (sequence_is_running)
                    {
                        Debug.WriteLine("### SeqLog ### Sequencing is already runnung!");
                        return;
                    }

                    if (GlobalVar.is_device_error(device_index))
                    {
                        bool detect_without_alarm_is_set = GlobalVar.is_detection_error_without_alarm_set(device_index);
                        if (!detect_without_alarm_is_set)
                        {
                            MessageBox.Show(GlobalVar.language_seq_quit_by_device_err);
                            return;
                        }
                    }

                    //Check the state of file control state
                    string send_str = @"00 03 01 f9 00 02 14 17";
                    // Class 24 devices with output select off get a different query string. In the
                    // reply, the byte at index 3 is tested for bit 0x40; when that bit is set, the
                    // start is refused with the terminal on/off message.
                    if ((seqlog_class_id == 24) && (!seqlog_output_select)) send_str = @"00 03 02 03 00 02 34 62";
                    return_array = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, send_str);
                    // A null reply skips this test, and the start goes ahead.
                    if (return_array != null)
                    {
                        if ((return_array[3] & 0x40) == 0x40)
                        {
                            MessageBox.Show(GlobalVar.language_terminal_onoff_disabled);
                            return;
                        }
                    }

                    // As with logging, the one-file-for-all setting is pushed right before the
                    // start.
                    seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_One_File_For_All);
                    start_sequencing();
                }
                catch
                {
                    Debug.WriteLine("### SeqLog ### button_start_seq_Click() exception!");
                }
            }
        }

        /// <summary>
        /// Checks the sequence file again at every start, starts it, and fills the display from the
        /// device structure. Codes 0 and 6 are accepted. Any other code disables the start button
        /// and writes only a debug line, with no message.
        /// </summary>
        void start_sequencing()
        {
            try
            {
                bool sequence_file_exist = true;
                int retval = GlobalVar.mDeviceInfo.check_sequence_file(device_index, sequence_file_name);

                if (retval == 0)                    //Correct sequence file
                    sequence_file_exist = true;
                else if (retval == 6)               //Sequence file with 200ms for now
                    sequence_file_exist = true;
                else
                    sequence_file_exist = false;
                
                button_start_seq.Enabled = sequence_file_exist;

                if (sequence_file_exist)
                {
                    // A failed device start shows the start error and leaves the button text as
                    // start.
                    bool result_flag = GlobalVar.mDeviceInfo.start_sequencing(device_index);
                    if (!result_flag)
                    {
                        MessageBox.Show(GlobalVar.language_general_start_error);
                        return;
                    }

                    button_start_seq.Text = GlobalVar.language_seq_stop;


                    // Step total, resistance flag, remaining time, step index and repeat count are
                    // read after the start, so they describe the file just started.
                    SeqLogParameter mSeqLogParameter = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);
                    sequence_file_total_cmd_count = mSeqLogParameter.seq_file_total_cmd_count;
                    sequence_file_with_R = mSeqLogParameter.seq_file_with_R;
                    remaining_time_ms = mSeqLogParameter.seq_remain_time_ms;

                    sequence_current_cmd_index = mSeqLogParameter.seq_current_cmd_index;
                    sequence_current_repeat_num = mSeqLogParameter.seq_current_repeat_number;

                    // The bar counts steps. With 12 steps the maximum is 12, and step index 3
                    // fills a quarter of it.
                    progressBar_sequence.Value = 0;
                    progressBar_sequence.Maximum = sequence_file_total_cmd_count;

                    label_progress_percent.Text = "0";
                    label_repeat_now.Text = "0";

                    // An endless repeat has no finite remaining time, so the infinite text is
                    // shown.
                    if (sequence_repeat && sequence_endless_loop)
                        label_remain_time.Text = GlobalVar.language_general_infinite;
                    else
                    {
                        label_remain_time.Text = GlobalVar.convert_ms_to_time_string(remaining_time_ms);
                    }

                    // Draws progress and the current row at once instead of waiting for the next
                    // tick, then updates buttons and status.
                    update_sequencing_actual_status();
                    update_actual_sequence_row_only();

                    update_button_and_status();
                }
                else Debug.WriteLine("### SeqLog ### Sequence file error when start!");
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### start_sequencing() exception!");
            }
        }

        /// <summary>
        /// Stops the sequence on the device and resets the button text and status. It is called
        /// from the button, from FormClosing and on a disconnect.
        /// </summary>
        void stop_sequencing()
        {
            try
            {
                GlobalVar.mDeviceInfo.stop_sequencing(device_index);
                button_start_seq.Text = GlobalVar.language_seq_start;
                update_button_and_status();
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### stop_sequencing() exception!");
            }
        }

        /// <summary>
        /// Sets the bar one step past the target and then back, so it ends on the target value.
        /// Example: with maximum 10 and value 4 it sets 5, then 4. A value at or above the maximum
        /// is clamped to the maximum, and the maximum is raised by one for the step past. Value 10
        /// sets maximum 11, value 11, maximum back to 10, then value 10.
        /// </summary>
        private void SetProgressNoAnimation(int value)
        {
            try
            {
                // To get around this animation, we need to move the progress bar backwards.

                if (value < progressBar_sequence.Maximum) // Special case as value can't be set greater than Maximum.
                {
                    progressBar_sequence.Value = value + 1; // Move past
                }
                else
                {
                    value = progressBar_sequence.Maximum;
                    progressBar_sequence.Maximum = value + 1;   // Special case -- avoid "value" > "Maximum".
                    progressBar_sequence.Value = value + 1;     // Move past
                    progressBar_sequence.Maximum = value;
                }

                progressBar_sequence.Value = value;
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### SetProgressNoAnimation() exception! value = {0}", value);
            }
        }//End SetProgressNoAnimation

        /// <summary>
        /// Opens the sequence file with the program the shell associates with its type; an empty or
        /// missing path shows the select message.
        /// </summary>
        private void button_edit_seq_Click(object sender, System.EventArgs e)
        {
            if ((sequence_file_name != "") && (File.Exists(sequence_file_name))) System.Diagnostics.Process.Start(sequence_file_name);
           else MessageBox.Show(GlobalVar.language_seq_select_seq_file);
        }

        /// <summary>
        /// Same for the log file, with the log select message when the path is empty or missing.
        /// </summary>
        private void button_view_log_Click(object sender, System.EventArgs e)
        {
             if ((logging_file_name != "") && (File.Exists(logging_file_name)))System.Diagnostics.Process.Start(logging_file_name);
             else MessageBox.Show(GlobalVar.language_seq_select_log_file);
        }


        /// <summary>
        /// Updates repeat count, remaining time and progress, using the fields filled by the timer
        /// plus a fresh read of the remaining time. In endless repeat, a step index of 0 right
        /// after a non-zero previous index counts as a wrap and is shown as previous + 1. With 5
        /// steps and previous 4, the bar shows 5 of 5 for that tick instead of dropping straight to
        /// 0.
        /// </summary>
        private void update_sequencing_actual_status()
        {
            try
            {
                // The repeat number comes from the field, so it reflects the last tick or the
                // start, not this read.
                label_repeat_now.Text = sequence_current_repeat_num.ToString();
                SeqLogParameter mSeqLogParameter = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);
                remaining_time_ms = mSeqLogParameter.seq_remain_time_ms;
                if (sequence_repeat && sequence_endless_loop)
                    label_remain_time.Text = GlobalVar.language_general_infinite;
                else
                    label_remain_time.Text = GlobalVar.convert_ms_to_time_string(remaining_time_ms);
                
                int actual_cmd_index = sequence_current_cmd_index;
                if (sequence_repeat && sequence_endless_loop)
                {
                    if (sequence_current_cmd_index == 0)
                    {
                        if (sequence_current_cmd_index_previous != 0)
                        {
                            actual_cmd_index = sequence_current_cmd_index_previous + 1;
                        }
                    }
                }

                // The percent text comes from the shared helper, given the adjusted index and the
                // step total.
                int progress_1percent = GlobalVar.sequencing_calculate_progress_percent(actual_cmd_index, sequence_file_total_cmd_count);
                label_progress_percent.Text = progress_1percent.ToString();

                SetProgressNoAnimation(actual_cmd_index);
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### update_sequencing_actual_status() exception!");
            }
        }

        /// <summary>
        /// Shows the current step's settings in the visible row panel. Each value comes from a
        /// per-column list in the device layer, indexed by the step index. Step numbers are shown
        /// one-based, so index 0 appears as step 1. Voltage, current, power and resistance are
        /// formatted against the cached nominal values.
        /// </summary>
        private void update_actual_sequence_row_only()
        {
            try
            {
                // An index at or past the step total leaves the row unchanged; with a total of 0,
                // every non-negative index returns here.
                if (sequence_current_cmd_index >= sequence_file_total_cmd_count) return;

                List<float> Vset_list = GlobalVar.mDeviceInfo.getSequenceVoltageList(device_index);
                List<float> Iset_list = GlobalVar.mDeviceInfo.getSequenceCurrentList(device_index);
                List<float> Pset_list = GlobalVar.mDeviceInfo.getSequencePowerList(device_index);

                float actual_Vset = (float)Vset_list[sequence_current_cmd_index];
                float actual_Iset = (float)Iset_list[sequence_current_cmd_index];
                float actual_Pset = (float)Pset_list[sequence_current_cmd_index];
                string actual_Vset_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, seqlog_nominal_voltage, actual_Vset);
                string actual_Iset_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, seqlog_nominal_current, actual_Iset);
                string actual_Pset_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, seqlog_nominal_power, actual_Pset);

                List<string> Dset_list = GlobalVar.mDeviceInfo.getSequenceDescriptList(device_index);
                List<string> Oset_list = GlobalVar.mDeviceInfo.getSequenceOutputList(device_index);
                List<string> Time_set_list = GlobalVar.mDeviceInfo.getSequenceTimeList(device_index);

                if (seqlog_psb_negative_support)
                {
                    List<float> Iset_sink_list = GlobalVar.mDeviceInfo.getSequenceCurrentSinkList(device_index);
                    List<float> Pset_sink_list = GlobalVar.mDeviceInfo.getSequencePowerSinkList(device_index);

                    float actual_Iset_sink = (float)Iset_sink_list[sequence_current_cmd_index];
                    float actual_Pset_sink = (float)Pset_sink_list[sequence_current_cmd_index];
                    string actual_Iset_sink_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, seqlog_nominal_current, actual_Iset_sink);
                    string actual_Pset_sink_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, seqlog_nominal_power, actual_Pset_sink);

                    label_seq_step_psb.Text = (sequence_current_cmd_index + 1).ToString();
                    label_seq_descript_psb.Text = Dset_list[sequence_current_cmd_index];
                    label_seq_Uset_psb.Text = actual_Vset_string;
                    label_seq_Iset_psb.Text = actual_Iset_string;
                    label_seq_Pset_psb.Text = actual_Pset_string;
                    label_seq_output_psb.Text = Oset_list[sequence_current_cmd_index];
                    label_seq_time_psb.Text = Time_set_list[sequence_current_cmd_index];
                    label_seq_Iset_sink_psb.Text = actual_Iset_sink_string;
                    label_seq_Pset_sink_psb.Text = actual_Pset_sink_string;

                    // Resistance columns are filled only when the device supports resistance and
                    // the running file carries R values; otherwise they show N/A.
                    if (seqlog_resistance_support && sequence_file_with_R)
                    {
                        List<float> Rset_list = GlobalVar.mDeviceInfo.getSequenceResistanceList(device_index);
                        List<float> Rset_sink_list = GlobalVar.mDeviceInfo.getSequenceResistanceSinkList(device_index);
                        List<string> OutputR_set_list = GlobalVar.mDeviceInfo.getSequenceOutputRList(device_index);

                        float actual_Rset = (float)Rset_list[sequence_current_cmd_index];
                        string actual_Rset_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, seqlog_nominal_resistance_max, actual_Rset);

                        float actual_Rset_sink = (float)Rset_sink_list[sequence_current_cmd_index];
                        string actual_Rset_sink_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, seqlog_nominal_resistance_max, actual_Rset_sink);

                        label_seq_Rset_psb.Text = actual_Rset_string;
                        label_seq_Rset_sink_psb.Text = actual_Rset_sink_string;
                        label_seq_Rmode_psb.Text = OutputR_set_list[sequence_current_cmd_index];
                    }
                    else
                    {
                        label_seq_Rset_psb.Text = "N/A";
                        label_seq_Rset_sink_psb.Text = "N/A";
                        label_seq_Rmode_psb.Text = "N/A";
                    }
                }
                else
                {
                    // Standard row: the same steps as the _psb branch, without sink columns.
                    label_seq_step.Text = (sequence_current_cmd_index + 1).ToString();
                    label_seq_descript.Text = Dset_list[sequence_current_cmd_index];
                    label_seq_Uset.Text = actual_Vset_string;
                    label_seq_Iset.Text = actual_Iset_string;
                    label_seq_Pset.Text = actual_Pset_string;
                    label_seq_output.Text = Oset_list[sequence_current_cmd_index];
                    label_seq_time.Text = Time_set_list[sequence_current_cmd_index];

                    if (seqlog_resistance_support && sequence_file_with_R)
                    {
                        List<float> Rset_list = GlobalVar.mDeviceInfo.getSequenceResistanceList(device_index);
                        List<string> OutputR_set_list = GlobalVar.mDeviceInfo.getSequenceOutputRList(device_index);

                        float actual_Rset = (float)Rset_list[sequence_current_cmd_index];
                        string actual_Rset_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, seqlog_nominal_resistance_max, actual_Rset);

                        label_seq_Rset.Text = actual_Rset_string;
                        label_seq_Rmode.Text = OutputR_set_list[sequence_current_cmd_index];
                    }
                    else
                    {
                        label_seq_Rset.Text = "N/A";
                        label_seq_Rmode.Text = "N/A";
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### update_actual_sequence_row_only() exception!");
            }
        }

        /// <summary>
        /// Keeps at most one dynamic graph window open; a second click while it is open only shows
        /// a message. The graph's close event clears the reference, after which a new one can open.
        /// </summary>
        private void pictureBox_graph_Click(object sender, System.EventArgs e)
        {
            if (my_Graph_Dynamic != null)
            {
                MessageBox.Show(GlobalVar.language_graph_already_open);
                return;
            }

            my_Graph_Dynamic = new Graph_Dynamic(device_index);
            my_Graph_Dynamic.CloseEvent += new Graph_Dynamic.CloseEventHandler(GraphDynamicCloseEvent);
            my_Graph_Dynamic.Show();
        }

        private void GraphDynamicCloseEvent(object sender, CloseEventArgs e)
        {
            bool flag = e.graph_close;
            // Clearing the reference lets pictureBox_graph_Click open a new graph and keeps
            // FormClosing from closing a window that is already gone.
            my_Graph_Dynamic = null;
            Debug.WriteLine("### SeqLog ### Detect dynamic graph close event!");
        }

        /// <summary>
        /// The choice goes straight to the device. On class 24 devices it also decides which query
        /// button_start_seq_Click sends.
        /// </summary>
        private void comboBox_output_select_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_output_select.SelectedIndex == 0) seqlog_output_select = true;
            else seqlog_output_select = false;

            GlobalVar.mDeviceInfo.setOutputSelect(device_index, seqlog_output_select);
        }

        /// <summary>
        /// Polling handler, every 500 ms while enabled. It copies the device structure into the
        /// fields and reads the optional state. seqlog_refresh_ui_by_status_change then redraws by
        /// comparing current and previous values. The previous values are stored only after that,
        /// so each comparison sees the prior tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The first tick seeds the master/slave cache, so the comparison below starts from
                // equal values.
                if (timer_first_tick)
                {
                    timer_first_tick = false;

                    if (seqlog_master_slave_adv_support)
                    {
                        //Cache for previous states
                        seqlog_ms_enable = GlobalVar.mDeviceInfo.getMaster_Slave_Enable(device_index);
                        seqlog_ms_mode = GlobalVar.mDeviceInfo.getMaster_Slave(device_index);
                        seqlog_ms_enable_previous = seqlog_ms_enable;
                        seqlog_ms_mode_previous = seqlog_ms_mode;
                    }
                }

                //Update sequencing/logging actual parameters
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    // On a disconnect the timer is switched off before the message box, so no
                    // further ticks run while it is open. The stops use the running flags from the
                    // previous tick. Only Load turns the timer on in this class.
                    timer1.Enabled = false;
                    Debug.WriteLine("### SeqLog ### timer1_Tick() detects disconnection!");

                    if (sequence_is_running) stop_sequencing();
                    if (logging_is_running) stop_logging();

                    MessageBox.Show(GlobalVar.language_seq_communicate_err);
                    return;
                }

                // Running flags, step index, repeat number, elapsed time and command error all
                // come from this one structure read.
                SeqLogParameter mSeqLogParameter = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);

                sequence_is_running = mSeqLogParameter.seq_is_running;
                logging_is_running = mSeqLogParameter.log_is_running;
                sequence_current_cmd_index = mSeqLogParameter.seq_current_cmd_index;
                sequence_current_repeat_num = mSeqLogParameter.seq_current_repeat_number;
                elapsed_time = mSeqLogParameter.seq_elapsed_time;
                cmd_error = mSeqLogParameter.seq_cmd_error;

                // The semi F47 state is read only on devices with the device_10k flag; other
                // devices keep the value read in Load.
                if (seqlog_device_10k_support) seqlog_semi_f47_active = GlobalVar.mDeviceInfo.get_semi_f47_active(device_index);
                
                if (seqlog_master_slave_adv_support)
                {
                    seqlog_ms_enable = GlobalVar.mDeviceInfo.getMaster_Slave_Enable(device_index);
                    seqlog_ms_mode = GlobalVar.mDeviceInfo.getMaster_Slave(device_index);
                }

                seqlog_refresh_ui_by_status_change();

                // Previous values are stored after the refresh, so the next tick can detect
                // changes.
                sequence_is_running_previous = sequence_is_running;
                logging_is_running_previous = logging_is_running;
                sequence_current_cmd_index_previous = sequence_current_cmd_index;
                seqlog_ms_enable_previous = seqlog_ms_enable;
                seqlog_ms_mode_previous = seqlog_ms_mode;
                if (seqlog_device_10k_support) seqlog_semi_f47_active_previous = seqlog_semi_f47_active;
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### timer1_Tick() exception!");
            }
        }


        /// <summary>
        /// Redraws only what changed. While a sequence runs, progress and row update every tick. On
        /// the first tick after it stops, they update once more, buttons and status are rebuilt,
        /// and any command error is reported. Logging follows the same pattern for the log panel. A
        /// semi F47 change or a master/slave change triggers device re-reads.
        /// </summary>
        private void seqlog_refresh_ui_by_status_change()
        {
            try
            {
                if (sequence_is_running)
                {
                    // Elapsed time text is written only when the endless loop flag is set.
                    if (sequence_endless_loop) label_elapse_time_number.Text = elapsed_time;
                    update_sequencing_actual_status();
                    update_actual_sequence_row_only();
                }
                else
                {
                    if (sequence_is_running_previous)
                    {
                        update_sequencing_actual_status();
                        update_actual_sequence_row_only();
                        update_button_and_status();

                        sequence_is_running_previous = sequence_is_running;

                        // The command error is checked only on this stop tick.
                        if (cmd_error) MessageBox.Show(GlobalVar.language_seq_communicate_err);
                    }
                }

                if (logging_is_running)
                {
                    update_logging_actual_status();
                }
                else
                {
                    if (logging_is_running_previous) update_logging_actual_status();
                }

                // A semi F47 change turns the timer off, re-reads all nominal values from the
                // device and shows a warning. Nothing later in this class turns the timer back on.
                if (seqlog_semi_f47_active_previous != seqlog_semi_f47_active)
                {
                    timer1.Enabled = false;

                    GlobalVar.mDeviceInfo.read_all_nominal_values(device_index);
                    MessageBox.Show(GlobalVar.language_general_warning_semi_power_rating_change);
                }

                //Detect rare control change in master/slave mode
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index)) { }
                else
                {
                    if (seqlog_master_slave_adv_support)
                    {
                        if ((seqlog_ms_enable != seqlog_ms_enable_previous) ||
                            (seqlog_ms_mode != seqlog_ms_mode_previous))
                        {
                            // When enable and mode are both on, check_master_init_ready runs
                            // first. Then presets, actual values, status, header spec and cached
                            // nominal values are refreshed.
                            if ((seqlog_ms_enable) && (seqlog_ms_mode)) GlobalVar.check_master_init_ready(device_index);

                            GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                            GlobalVar.mDeviceInfo.read_all_device_status(device_index);
                            labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                            seqlog_refresh_nominal_related_value();
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### seqlog_refresh_ui_by_status_change() exception!");
            }
        }


        //--------------------------------------------------------------------
        //Set parameter data to structure
        //--------------------------------------------------------------------
        private void seqlog_set_one_parameter(GlobalVar.SeqLogParaType type)
        {
            // Copies one field into seqlog_struct according to the type, then hands the whole
            // structure and the type code to the device layer. The hand-off also runs for an
            // unknown type, with the structure unchanged.
            try
            {
                switch (type)
                {
                    case GlobalVar.SeqLogParaType.Seq_File_Name:
                        seqlog_struct.seq_file_name = sequence_file_name;
                        break;
                    case GlobalVar.SeqLogParaType.Seq_Repeat:
                        seqlog_struct.seq_repeat = sequence_repeat;
                        break;
                    case GlobalVar.SeqLogParaType.Seq_Endless_Loop:
                        seqlog_struct.seq_endless_loop = sequence_endless_loop;
                        break;
                    case GlobalVar.SeqLogParaType.Seq_Repeat_Number:
                        seqlog_struct.seq_repeat_number = sequence_repeat_num;
                        break;
                    case GlobalVar.SeqLogParaType.Log_File_Name:
                        seqlog_struct.log_file_name = logging_file_name;
                        break;
                    case GlobalVar.SeqLogParaType.Log_File_Overwrite:
                        seqlog_struct.log_file_overwrite = logging_file_overwrite;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Start_With_Seq:
                        seqlog_struct.log_start_with_seq = logging_start_with_seq;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Stop_With_Seq:
                        seqlog_struct.log_stop_with_seq = logging_stop_with_seq;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Stop_On_Error:
                        seqlog_struct.log_stop_on_error = logging_stop_on_err;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Interval:
                        seqlog_struct.log_interval = logging_interval;
                        break;
                    case GlobalVar.SeqLogParaType.Log_One_File_For_All:
                        seqlog_struct.log_one_file_for_all = logging_one_file_for_all;
                        break;
                    case GlobalVar.SeqLogParaType.Ini_File_Name:
                        seqlog_struct.ini_file_name = seqlog_ini_file_name;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Time_Stamp_Format:
                        seqlog_struct.log_time_stamp_format = logging_time_stamp_format;
                        break;
                    default:
                        Debug.WriteLine("### SeqLog ### seqlog_set_one_parameter() type error");
                        break;
                }//End switch type

                // The type's integer value tells the device layer which field changed; the other
                // fields keep whatever was set before.
                GlobalVar.mDeviceInfo.seqlog_set_one_parameter(device_index, (int)type, seqlog_struct);
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### seqlog_set_one_parameter() exception!");
            }
        }


    }
}
