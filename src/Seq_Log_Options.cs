/*
 * A modal options dialog for one device: it edits sequence and logging settings kept in an INI
 * file. On Load it reads every key from the "Sequencing" and "Logging" sections into private
 * fields, pushes each value to the device through seqlog_set_one_parameter, and then fills the
 * controls. Control handlers update the matching field and push that one parameter again, so the
 * device sees each change at once. The OK buttons write all fields back to the INI and close the
 * form. Cancel only closes it. Every close raises OptionsUpdateEvent with the repeat flag, the
 * sequence-file check result and whether the log file exists.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace Easy_Power
{
    public partial class Seq_Log_Options : Form
    {
        public Sequence_Log mSequence_Log = null;

        /// <summary>
        /// Identifies the device for all GlobalVar.mDeviceInfo calls and header lookups; stays 0
        /// when the parameterless constructor is used.
        /// </summary>
        private int device_index = 0;
        /// <summary>
        /// Created in Load from ini_file_name. Most handlers and write_seq_log_settings_to_ini call
        /// it, so they assume Load has already run.
        /// </summary>
        private INIHelper iniReader = null;
        /// <summary>
        /// Holds every parameter at once. seqlog_set_one_parameter changes only one member of it
        /// before it sends the whole structure, so members set earlier are sent again with each
        /// later call.
        /// </summary>
        private SeqLogParameter seqlog_struct = new SeqLogParameter();
        
        /// <summary>
        /// Working copies of the settings. Handlers change them as the user edits, and only
        /// write_seq_log_settings_to_ini saves them to the INI.
        /// </summary>
        private string ini_file_name = "";
        private string sequence_file_name = "";
        private bool sequence_repetition = false;
        private int sequence_repeat_num = 1;
        
        private bool sequence_endless_loop = false;

        private string logging_file_name = "";
        private bool logging_overwrite = false;
        private int logging_interval_hour = 0;
        private int logging_interval_min = 0;
        private int logging_interval_sec = 0;
        private int logging_interval_ms = 500;
        /// <summary>
        /// Sum of the four interval parts in milliseconds; this is the value sent as Log_Interval.
        /// </summary>
        private int logging_interval_total_ms = 0;
        private bool logging_start_with_seq = false;
        private bool logging_stop_with_seq = false;
        private bool logging_stop_on_error = true;

        /// <summary>
        /// Counts timer ticks for the red/yellow flash of the sequence check label; odd and even
        /// values choose the two colour schemes.
        /// </summary>
        private int seq_file_error_flash_count = 0;
        /// <summary>
        /// True when check_sequence_file returned 0 or 6; reported to the owner when the form
        /// closes.
        /// </summary>
        private bool sequencing_file_check_result = true;
        private bool seqlog_psb_negative_support = false;
        private int logging_time_stamp_format = 0;

        public Seq_Log_Options()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used when the caller supplies the device and the INI path; Load needs both.
        /// </summary>
        public Seq_Log_Options(int index, string ini_file)
        {
            InitializeComponent();
            device_index = index;
            ini_file_name = ini_file;
        }

        /// <summary>
        /// The whole load runs inside one try, so any exception stops the rest of the setup
        /// silently. The inner try blocks only let the file-label and control-fill parts fail
        /// without stopping the rest.
        /// </summary>
        private void Seq_Log_Options_Load(object sender, EventArgs e)
        {
            try
            {
                string seq_log = GlobalVar.language_general_seqlog_options;
                this.Text = "EA Power Control - " + seq_log;

                labDevice.Text = GlobalVar.get_header_device_info(device_index);
                labSpec.Text = GlobalVar.get_header_device_spec(device_index);

                // Set smaller font if language is Chinese
                if (1 == GlobalVar.enumLanguage) seqlog_options_set_smaller_font_size_for_chinese();

                DeviceSupportFlag mDev_struct;
                mDev_struct = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
                seqlog_psb_negative_support = mDev_struct.psb_negative;

                iniReader = new INIHelper(ini_file_name);
                sequence_file_name = iniReader.Read("Sequencing", "Sequencing_Path");
                // INI flags count as true only when the text is exactly "1"; a missing key or any
                // other text gives false.
                sequence_repetition = iniReader.Read("Sequencing", "Sequencing_Repetition").Equals("1");

                string ini_str = iniReader.Read("Sequencing", "Number_Of_Repetition");
                if (!Int32.TryParse(ini_str, out sequence_repeat_num))
                    Debug.WriteLine("### SeqLogOpt ### Read repeat number error!");

                sequence_endless_loop = iniReader.Read("Sequencing", "Sequencing_Endless_Loop").Equals("1");

                logging_file_name = iniReader.Read("Logging", "Logging_Path");
                ini_str = iniReader.Read("Logging", "Logging_Interval_MS");

                // A failed parse leaves 0 ms. That splits into all-zero parts, and filling the
                // spinners then takes the interval to the 100 ms floor in check_milisec_minimum.
                if (!Int32.TryParse(ini_str, out logging_interval_total_ms))
                    Debug.WriteLine("### SeqLogOpt ### Read logging_interval_total_ms error!");

                // Splits the stored total into the four interval fields before the spinners are
                // filled from them.
                this.set_hour_min_sec_ms(logging_interval_total_ms);
                logging_overwrite = iniReader.Read("Logging", "Logging_File_Overwrite").Equals("1");
                logging_start_with_seq = iniReader.Read("Logging", "Start_Log_With_Seq").Equals("1");
                logging_stop_with_seq = iniReader.Read("Logging", "Stop_Log_With_Seq").Equals("1");
                logging_stop_on_error = iniReader.Read("Logging", "Stop_Log_On_Error").Equals("1");

                logging_time_stamp_format = 0;
                ini_str = iniReader.Read("Logging", "Logging_Time_Stamp_Format");
                // A failed parse also writes 0 here, so the first time-stamp format becomes the
                // fallback.
                if (!Int32.TryParse(ini_str, out logging_time_stamp_format))
                    Debug.WriteLine("### SeqLogOpt ### Read logging_time_stamp_format error!");

                // Sends each value read from the INI to the device before any control is filled.
                // Filling the controls below can fire handlers that send some of them again.
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_File_Name);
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

                try
                {
                    // The labels show a path only if the file still exists. sequence_file_name
                    // keeps the INI value in both cases.
                    if (File.Exists(sequence_file_name))
                    {
                        label_seq_file_path.Text = sequence_file_name;
                        label_seq_file_name.Text = Path.GetFileName(sequence_file_name);
                    }
                    else
                    {
                        label_seq_file_path.Text = "";
                        label_seq_file_name.Text = "";
                    }
                }
                catch
                {
                    Debug.WriteLine("### SeqLogOpt ### Can not show sequence file name exception!");
                }

                try
                {
                    if (File.Exists(logging_file_name))
                    {
                        label_log_file_path.Text = logging_file_name;
                        label_log_file_name.Text = Path.GetFileName(logging_file_name);
                    }
                    else
                    {
                        Debug.WriteLine("### SeqLogOpt ### logging_file_name does not exist!");
                        label_log_file_path.Text = "";
                        label_log_file_name.Text = "";
                        // Clears the stored log path in the INI straight away, even if the dialog
                        // is later cancelled.
                        iniReader.Write("Logging", "Logging_Path", "");
                    }
                }
                catch
                {
                    Debug.WriteLine("### SeqLogOpt ### Can not show logging file name exception!");
                }


                // Setting a NumericUpDown Value outside its Minimum/Maximum throws
                // ArgumentOutOfRangeException. The catch here then skips the remaining assignments
                // in this block. Setting a value that differs from the current one fires the
                // ValueChanged/CheckedChanged handlers, which send the parameter again.
                try
                {
                    if (sequence_repeat_num < 1) sequence_repeat_num = 1;
                    numericUpDown_repeat.Value = sequence_repeat_num;

                    checkBox_seq_repeat.Checked = sequence_repetition;
                    checkBox_endless_loop.Checked = sequence_endless_loop;

                    checkBox_log_overW.Checked = logging_overwrite;
                    // The two log-action boxes are set as opposites. Their handlers also keep them
                    // opposite, and the event chain stops as soon as an assignment makes no
                    // change.
                    checkBox_log_attach.Checked = !logging_overwrite;

                    // Hour is set first while the other fields already hold their INI values, so
                    // check_milisec_minimum sees the full interval on each call.
                    numericUpDown_hour.Value = logging_interval_hour;
                    numericUpDown_min.Value = logging_interval_min;
                    numericUpDown_sec.Value = logging_interval_sec;
                    numericUpDown_ms.Value = logging_interval_ms;

                    checkBox_start_log_with_seq.Checked = logging_start_with_seq;
                    checkBox_stop_log_with_seq.Checked = logging_stop_with_seq;
                    checkBox_stop_log_on_error.Checked = logging_stop_on_error;
                }
                catch
                {
                    Debug.WriteLine("### SeqLogOpt ### Seq_Log_Options_Load() exception!");
                }

                // Codes 0 and 6 both count as a valid file. Any other code marks it invalid and
                // makes show_sequence_check_result start the flash timer.
                int state = GlobalVar.mDeviceInfo.check_sequence_file(device_index, sequence_file_name);
                if (0 == state) sequencing_file_check_result = true;
                else if (6 == state) sequencing_file_check_result = true;
                else sequencing_file_check_result = false;

                show_sequence_check_result(sequencing_file_check_result);  


                ((TextBox)numericUpDown_repeat.Controls[1]).MaxLength = 5;
                // Endless loop can be chosen only while repetition is on. The repeat count is
                // locked whenever endless loop is active.
                checkBox_endless_loop.Enabled = sequence_repetition;

                numericUpDown_repeat.Enabled = sequence_repetition;
                if (checkBox_endless_loop.Enabled && checkBox_endless_loop.Checked) numericUpDown_repeat.Enabled = false;

                ((TextBox)numericUpDown_hour.Controls[1]).MaxLength = 2;
                ((TextBox)numericUpDown_min.Controls[1]).MaxLength = 2;
                ((TextBox)numericUpDown_sec.Controls[1]).MaxLength = 2;
                ((TextBox)numericUpDown_ms.Controls[1]).MaxLength = 3;

                // Changing SelectedIndex from its start value fires the combo handler, which sends
                // the format again. An index outside the five items throws, and the outer catch
                // handles it.
                comboBox_log_time_stamp_format.SelectedIndex = logging_time_stamp_format;
                label_log_time_stamp_format_example.Text = GlobalVar.get_log_time_stamp_format_example(logging_time_stamp_format);
            }
            catch
            {
                Debug.WriteLine("### Seq_Log_Options ### Seq_Log_Options_Load() exception!");
            }
        }

        /// <summary>
        /// The walk goes three levels deep from the form: tab control, tab pages, page controls.
        /// The group box is itself at the third level, so its check boxes need the second loop.
        /// </summary>
        private void seqlog_options_set_smaller_font_size_for_chinese()
        {
            Debug.WriteLine("### Seq_Log_Options ### -------> Apply smaller font with Chinese");

            try
            {
                foreach (Control c1 in this.Controls)
                {
                    c1.Font = new System.Drawing.Font("Calibri", 9);

                    foreach (Control c2 in c1.Controls)
                    {
                        c2.Font = new System.Drawing.Font("Calibri", 9);

                        foreach (Control c3 in c2.Controls)
                        {
                            c3.Font = new System.Drawing.Font("Calibri", 9);
                        }
                    }
                }

                foreach (Control c1 in groupBox_log_file_action.Controls)
                {
                    c1.Font = new System.Drawing.Font("Calibri", 9);

                    foreach (Control c2 in c1.Controls)
                    {
                        c2.Font = new System.Drawing.Font("Calibri", 9);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Seq_Log_Options ### seqlog_options_set_smaller_font_size_for_chinese() exception!");
            }
        }

        /// <summary>
        /// Fills the four interval fields from a total in milliseconds by calling the GlobalVar
        /// split helpers; it does not touch the spinners.
        /// </summary>
        private void set_hour_min_sec_ms(int total_ms)
        {
            logging_interval_hour = GlobalVar.calculate_hour_from_ms(total_ms);
            logging_interval_min = GlobalVar.calculate_minute_from_ms(total_ms);
            logging_interval_sec = GlobalVar.calculate_second_from_ms(total_ms);
            logging_interval_ms = GlobalVar.calculate_ms_from_ms(total_ms);
        }

        /// <summary>
        /// An empty sequence path always shows the no-file text in black, whatever pass is. A
        /// failed check turns the text red and starts the 500 ms flash timer.
        /// </summary>
        private void show_sequence_check_result(bool pass)
        {
            if ("" == sequence_file_name)
            {
                label_Seq_file_check_result.Text = GlobalVar.language_seq_select_no_file;
                label_Seq_file_check_result.ForeColor = System.Drawing.Color.Black;
                return;
            }

            if (pass)
            {
                label_Seq_file_check_result.Text = GlobalVar.language_seq_file_valid;
                label_Seq_file_check_result.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                label_Seq_file_check_result.Text = GlobalVar.language_seq_file_not_valid;
                label_Seq_file_check_result.ForeColor = System.Drawing.Color.Red;
                timer_seq_err_flash.Enabled = true;
            }
        }
        
        /// <summary>
        /// Shared by all four interval spinners. Only digits and control keys such as Backspace get
        /// through, so signs and decimal points cannot be typed.
        /// </summary>
        private void numericUpDown_hour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void numericUpDown_hour_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_hour.Value > numericUpDown_hour.Maximum)
                numericUpDown_hour.Value = numericUpDown_hour.Maximum;
        }

        private void numericUpDown_minute_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_min.Value > numericUpDown_min.Maximum)
                numericUpDown_min.Value = numericUpDown_min.Maximum;
        }

        private void numericUpDown_sec_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_sec.Value > numericUpDown_sec.Maximum)
                numericUpDown_sec.Value = numericUpDown_sec.Maximum;
        }

        private void numericUpDown_ms_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_ms.Value > numericUpDown_ms.Maximum)
                numericUpDown_ms.Value = numericUpDown_ms.Maximum;
        }

        /// <summary>
        /// Updates labels, field, INI and device together. The Logging_Path key is therefore saved
        /// at once, without waiting for OK.
        /// </summary>
        private void set_logging_file_name(string file_name)
        {
            label_log_file_path.Text = file_name;
            label_log_file_name.Text = Path.GetFileName(file_name);
            logging_file_name = file_name;
            iniReader.Write("Logging", "Logging_Path", logging_file_name);

            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Name);
        }

        /// <summary>
        /// The dialog starts in the public documents folder when no log is set. If the current log
        /// exists it starts in that folder with that file name. If the current log is gone it
        /// starts in the old folder with an empty name.
        /// </summary>
        private void button_log_new_Click(object sender, EventArgs e)
        {
            try
            {
                if ("" == logging_file_name)
                {
                    saveFileDialog_log.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_log.FileName = "";
                }
                else if (File.Exists(logging_file_name))
                {
                    saveFileDialog_log.InitialDirectory = Path.GetDirectoryName(logging_file_name);
                    saveFileDialog_log.FileName = Path.GetFileName(logging_file_name);
                }
                else
                {
                    saveFileDialog_log.InitialDirectory = Path.GetDirectoryName(logging_file_name);
                    saveFileDialog_log.FileName = "";
                }

                if (saveFileDialog_log.ShowDialog() == DialogResult.OK)
                { 
                    Stream file_stream;
                    // SaveFileDialog.OpenFile creates or truncates the chosen file; the stream is
                    // closed at once because only the file's existence matters here.
                    if ((file_stream = saveFileDialog_log.OpenFile()) != null)
                        file_stream.Close();
                    else
                        Debug.WriteLine("### SeqLog ### Creaet log file error!");

                    set_logging_file_name(saveFileDialog_log.FileName);
                    // Creates the file again and disposes the stream, so the chosen log starts out
                    // empty.
                    File.Create(saveFileDialog_log.FileName).Dispose();
                }
            }
            catch
            {
                Debug.WriteLine("### SeqLogOpt ### button_log_new_Click() exception!");
            }
        }
        /// <summary>
        /// Chooses the start folder the same way as the new-log button. FileName is cleared again
        /// afterwards, so only InitialDirectory from these branches takes effect.
        /// </summary>
        private void button_log_open_Click(object sender, EventArgs e)
        {
            try
            {
                if("" == logging_file_name)
                {
                    openFileDialog_log.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_log.FileName = "";
                }
                else if (File.Exists(logging_file_name))
                {
                    openFileDialog_log.InitialDirectory = Path.GetDirectoryName(logging_file_name);
                    openFileDialog_log.FileName = Path.GetFileName(logging_file_name);
                }
                else
                {
                    openFileDialog_log.InitialDirectory = Path.GetDirectoryName(logging_file_name);
                    openFileDialog_log.FileName = "";
                }

                openFileDialog_log.FileName = "";
                if (openFileDialog_log.ShowDialog() == DialogResult.OK)
                    set_logging_file_name(openFileDialog_log.FileName);
            }
            catch
            {
                Debug.WriteLine("### SeqLogOpt ### button_log_open_Click() exception!");
            }
        }

        /// <summary>
        /// Endless loop follows the repeat box. The count spinner is enabled only when repeat is on
        /// and endless loop is off. Example: repeat off with endless still checked leaves the
        /// spinner disabled through the first branch.
        /// </summary>
        private void checkBox_seq_repeat_CheckedChanged(object sender, EventArgs e)
        {
            sequence_repetition = checkBox_seq_repeat.Checked;
            checkBox_endless_loop.Enabled = checkBox_seq_repeat.Checked;

            if (checkBox_endless_loop.Checked) numericUpDown_repeat.Enabled = false;
            else numericUpDown_repeat.Enabled = checkBox_seq_repeat.Checked;
            
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Repeat);
        }

        /// <summary>
        /// Asks the operating system to open the selected sequence file. If no file is set or it no
        /// longer exists, a prompt is shown instead.
        /// </summary>
        private void button_seq_edit_file_Click(object sender, EventArgs e)
        {
            if("" != sequence_file_name && File.Exists(sequence_file_name))
                System.Diagnostics.Process.Start(sequence_file_name);
            else
                MessageBox.Show(GlobalVar.language_seq_select_seq_file);
        }

        /// <summary>
        /// Closing without saving still raises FormClosing, so the owner gets OptionsUpdateEvent.
        /// Parameters already sent to the device and any Logging_Path already written stay as they
        /// are.
        /// </summary>
        private void button_log_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button_seq_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves the sequence and logging settings, all from the fields; flags become "1" or "0".
        /// The interval is rebuilt from its four parts instead of using logging_interval_total_ms.
        /// Closing the form at the end raises FormClosing and notifies the owner.
        /// </summary>
        private void write_seq_log_settings_to_ini()
        {
            string ini_str_sequence_repetition = "";
            if (sequence_repetition) ini_str_sequence_repetition = "1";
            else ini_str_sequence_repetition = "0";
            string ini_str_sequence_repeat_num = sequence_repeat_num.ToString();

            iniReader.Write("Sequencing", "Sequencing_Path", sequence_file_name);
            iniReader.Write("Sequencing", "Sequencing_Repetition", ini_str_sequence_repetition);
            iniReader.Write("Sequencing", "Number_Of_Repetition", ini_str_sequence_repeat_num);

            string ini_seq_endless_loop = "";
            if (sequence_endless_loop) ini_seq_endless_loop = "1";
            else ini_seq_endless_loop = "0";
            iniReader.Write("Sequencing", "Sequencing_Endless_Loop", ini_seq_endless_loop);

            string ini_logging_interval_ms = GlobalVar.calculate_time_in_ms(logging_interval_hour, logging_interval_min, logging_interval_sec, logging_interval_ms).ToString();
            string ini_logging_overwrite = "";
            string ini_logging_start_with_seq = "";
            string ini_logging_stop_with_seq = "";
            string ini_logging_stop_on_error = "";
            if (logging_overwrite) ini_logging_overwrite = "1";
            else ini_logging_overwrite = "0";
            if (logging_start_with_seq) ini_logging_start_with_seq = "1";
            else ini_logging_start_with_seq = "0";
            if (logging_stop_with_seq) ini_logging_stop_with_seq = "1";
            else ini_logging_stop_with_seq = "0";
            if (logging_stop_on_error) ini_logging_stop_on_error = "1";
            else ini_logging_stop_on_error = "0";

            iniReader.Write("Logging", "Logging_Path", logging_file_name);
            iniReader.Write("Logging", "Logging_Interval_MS", ini_logging_interval_ms);
            iniReader.Write("Logging", "Logging_File_Overwrite", ini_logging_overwrite);
            iniReader.Write("Logging", "Start_Log_With_Seq", ini_logging_start_with_seq);
            iniReader.Write("Logging", "Stop_Log_With_Seq", ini_logging_stop_with_seq);
            iniReader.Write("Logging", "Stop_Log_On_Error", ini_logging_stop_on_error);

            string ini_logging_time_stamp_format = logging_time_stamp_format.ToString();
            iniReader.Write("Logging", "Logging_Time_Stamp_Format", ini_logging_time_stamp_format);

            Close();
        }

        /// <summary>
        /// Both tab pages save the same full settings, whichever OK button is used.
        /// </summary>
        private void button_seq_ok_Click(object sender, EventArgs e)
        {
            write_seq_log_settings_to_ini();
        }

        private void button_log_ok_Click(object sender, EventArgs e)
        {
            write_seq_log_settings_to_ini();
        }

        /// <summary>
        /// The spinner keeps the value between 1 and 65500, so the cast to int cannot overflow.
        /// </summary>
        private void numericUpDown_repeat_ValueChanged(object sender, EventArgs e)
        {
            sequence_repeat_num = (int)numericUpDown_repeat.Value;
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Repeat_Number);
        }

        /// <summary>
        /// Changing this box sets the attach box to the opposite, which fires the attach handler.
        /// That handler assigns a value this box already has, so the chain ends there. This handler
        /// is the one that sends Log_File_Overwrite, including when the user clicks attach.
        /// </summary>
        private void checkBox_log_overW_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_log_attach.Checked = !checkBox_log_overW.Checked;
            logging_overwrite = checkBox_log_overW.Checked;
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Overwrite);
        }
        /// <summary>
        /// Only updates the field. The parameter is sent by the overwrite handler that the
        /// assignment above fires.
        /// </summary>
        private void checkBox_log_attach_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_log_overW.Checked = !checkBox_log_attach.Checked;
            logging_overwrite = checkBox_log_overW.Checked;
        }

        /// <summary>
        /// All four interval spinners use the same path: store the part, then normalise and send
        /// the total through check_milisec_minimum.
        /// </summary>
        private void numericUpDown_hour_ValueChanged(object sender, EventArgs e)
        {
            logging_interval_hour = (int)numericUpDown_hour.Value;
            check_milisec_minimum();
        }

        private void numericUpDown_minute_ValueChanged(object sender, EventArgs e)
        {
            logging_interval_min = (int)numericUpDown_min.Value;
            check_milisec_minimum();
        }

        private void numericUpDown_sec_ValueChanged(object sender, EventArgs e)
        {
            logging_interval_sec = (int)numericUpDown_sec.Value;
            check_milisec_minimum();
        }

        private void numericUpDown_ms_ValueChanged(object sender, EventArgs e)
        {
            logging_interval_ms = (int)numericUpDown_ms.Value;
            check_milisec_minimum();
        }

        /// <summary>
        /// Rounds the millisecond part to the nearest 100. Example: 250 gives (250+50)/100*100 =
        /// 300; 149 gives 100; 40 gives 0. Setting numericUpDown_ms.Value calls this method again
        /// through ValueChanged, and that second pass finds a multiple of 100 and changes nothing.
        /// </summary>
        private void check_milisec_minimum()
        {
            if((logging_interval_ms % 100) != 0)
            {
                Debug.WriteLine("### SeqLogOpt ### Set it N x 100 ms!");
                logging_interval_ms = ((logging_interval_ms + 50) / 100) * 100;
                numericUpDown_ms.Value = logging_interval_ms;
            }

            // Sets a floor of 100 ms when hours, minutes and seconds are all zero. Example: 0:0:0
            // with 0 ms becomes 100 ms. With 1 s set, 0 ms stays allowed.
            if(logging_interval_hour == 0 && logging_interval_min == 0 && logging_interval_sec == 0)
            {
                if (logging_interval_ms < 100)
                {
                    numericUpDown_ms.Value = 100;
                    logging_interval_ms = 100;
                }
            }

            // The total is recalculated and sent each time, so the device always gets the current
            // sum of all four parts.
            logging_interval_total_ms = GlobalVar.calculate_time_in_ms(logging_interval_hour, logging_interval_min, logging_interval_sec, logging_interval_ms);
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Interval);
        }

        private void checkBox_start_log_with_seq_CheckedChanged(object sender, EventArgs e)
        {
            logging_start_with_seq = checkBox_start_log_with_seq.Checked;
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Start_With_Seq);
        }

        private void checkBox_stop_log_with_seq_CheckedChanged(object sender, EventArgs e)
        {
            logging_stop_with_seq = checkBox_stop_log_with_seq.Checked;
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_With_Seq);
        }

        private void checkBox_stop_log_on_error_CheckedChanged(object sender, EventArgs e)
        {
            logging_stop_on_error = checkBox_stop_log_on_error.Checked;
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_On_Error);
        }

        /// <summary>
        /// Runs on every close, OK or Cancel. The log file is checked on disk here, so
        /// logging_file_exist describes the file at close time. Exceptions, including those from
        /// subscribers, are caught and only logged.
        /// </summary>
        private void Seq_Log_Options_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                OptionsUpdatedEventArgs options_struct = new OptionsUpdatedEventArgs();
                options_struct.repeat_enable = sequence_repetition;
                options_struct.sequencing_file_correct = sequencing_file_check_result;
                if (File.Exists(logging_file_name)) options_struct.logging_file_exist = true;
                else options_struct.logging_file_exist = false;
                
                Options_Update_Event(options_struct);
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### Seq_Log_Options_FormClosing() exception!");
            }
        }

        /// <summary>
        /// Ticks with counts 0–6 alternate red-on-white and yellow-on-red. When the count reaches
        /// 7, the timer is stopped and the count reset, and the same tick paints red on white and
        /// leaves the count at 1.
        /// </summary>
        private void timer_seq_err_flash_Tick(object sender, EventArgs e)
        {
            if(seq_file_error_flash_count > 6)
            {
                timer_seq_err_flash.Enabled = false;
                seq_file_error_flash_count = 0;
            }

            if((seq_file_error_flash_count % 2) == 0)
            {
                label_Seq_file_check_result.ForeColor = System.Drawing.Color.Red;
                label_Seq_file_check_result.BackColor = System.Drawing.Color.White;
            }
            else 
            {
                label_Seq_file_check_result.ForeColor = System.Drawing.Color.Yellow;
                label_Seq_file_check_result.BackColor = System.Drawing.Color.Red;
            }

            seq_file_error_flash_count++;
        }

        /// <summary>
        /// Uses the same start-folder rules as the log dialogs and then clears FileName. A new
        /// selection is checked against the device at once. Code 6 is accepted after a warning
        /// message box. Any other non-zero code shows the GlobalVar error message and marks the
        /// file invalid.
        /// </summary>
        private void button_seq_open_Click(object sender, EventArgs e)
        {
            try
            {
                if("" == sequence_file_name)
                {
                    openFileDialog_seq.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_seq.FileName = "";
                }
                else if (File.Exists(sequence_file_name))
                {
                    openFileDialog_seq.InitialDirectory = Path.GetDirectoryName(sequence_file_name);
                    openFileDialog_seq.FileName = Path.GetFileName(sequence_file_name);
                }
                else
                {
                    openFileDialog_seq.InitialDirectory = Path.GetDirectoryName(sequence_file_name);
                    openFileDialog_seq.FileName = "";
                }

                openFileDialog_seq.FileName = "";
                if (openFileDialog_seq.ShowDialog() == DialogResult.OK)
                {
                    label_seq_file_path.Text = openFileDialog_seq.FileName;
                    label_seq_file_name.Text = Path.GetFileName(openFileDialog_seq.FileName);
                    sequence_file_name = openFileDialog_seq.FileName;

                    int state = GlobalVar.mDeviceInfo.check_sequence_file(device_index, sequence_file_name);
                    if (0 == state) sequencing_file_check_result = true;
                    else if (6 == state) 
                    {
                        MessageBox.Show(GlobalVar.language_seq_warning_200ms);
                        sequencing_file_check_result = true;
                    }
                    else
                    {
                        GlobalVar.show_sequence_file_error_message(state, device_index, sequence_file_name);
                        sequencing_file_check_result = false;
                    }

                    show_sequence_check_result(sequencing_file_check_result);  
                }
            }
            catch
            {
                Debug.WriteLine("### SeqLogOpt ### button_seq_open_Click() exception!");
            }
        }

        /// <summary>
        /// Locks the repeat count while endless loop is on. The check box can only be changed while
        /// repeat is enabled, since Load and the repeat handler switch it off otherwise.
        /// </summary>
        private void checkBox_endless_loop_CheckedChanged(object sender, EventArgs e)
        {
            sequence_endless_loop = checkBox_endless_loop.Checked;
            numericUpDown_repeat.Enabled = !checkBox_endless_loop.Checked;
            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Endless_Loop);
        }

        /// <summary>
        /// Copies the field that type names into seqlog_struct, then sends the whole structure with
        /// the type as an int. An unknown type still sends the structure, only unchanged.
        /// Exceptions from the device call are caught and only logged.
        /// </summary>
        private void seqlog_set_one_parameter(GlobalVar.SeqLogParaType type)
        {
            try
            {
                switch (type)
                {
                    case GlobalVar.SeqLogParaType.Seq_File_Name:
                        seqlog_struct.seq_file_name = sequence_file_name;
                        break;
                    case GlobalVar.SeqLogParaType.Seq_Repeat:
                        seqlog_struct.seq_repeat = sequence_repetition;
                        break;
                    case GlobalVar.SeqLogParaType.Seq_Endless_Loop:
                        seqlog_struct.seq_endless_loop = sequence_endless_loop;
                        break;
                    case GlobalVar.SeqLogParaType.Seq_File_Check_Result:
                        seqlog_struct.seq_file_check_result = sequencing_file_check_result;
                        break;
                    case GlobalVar.SeqLogParaType.Seq_Repeat_Number:
                        seqlog_struct.seq_repeat_number = sequence_repeat_num;
                        break;
                    case GlobalVar.SeqLogParaType.Log_File_Name:
                        seqlog_struct.log_file_name = logging_file_name;
                        break;
                    case GlobalVar.SeqLogParaType.Log_File_Overwrite:
                        seqlog_struct.log_file_overwrite = logging_overwrite;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Start_With_Seq:
                        seqlog_struct.log_start_with_seq = logging_start_with_seq;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Stop_With_Seq:
                        seqlog_struct.log_stop_with_seq = logging_stop_with_seq;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Stop_On_Error:
                        seqlog_struct.log_stop_on_error = logging_stop_on_error;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Interval:
                        seqlog_struct.log_interval = logging_interval_total_ms;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Time_Stamp_Format:
                        seqlog_struct.log_time_stamp_format = logging_time_stamp_format;
                        break;
                    default:
                        Debug.WriteLine("### SeqLogOpt ### seqlog_set_one_parameter() type error");
                        break;
                }

                GlobalVar.mDeviceInfo.seqlog_set_one_parameter(device_index, (int)type, seqlog_struct);
            }
            catch
            {
                Debug.WriteLine("### SeqLogOpt ### seqlog_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// The example label is updated after the device has the new index; a failure in either
        /// step is logged and the rest is skipped.
        /// </summary>
        private void comboBox_log_time_stamp_format_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                logging_time_stamp_format = comboBox_log_time_stamp_format.SelectedIndex;
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Time_Stamp_Format);
                label_log_time_stamp_format_example.Text = GlobalVar.get_log_time_stamp_format_example(logging_time_stamp_format);
            }
            catch
            {
                Debug.WriteLine("### SeqLogOpt ### comboBox_log_time_stamp_format_SelectedIndexChanged() exception!");
            }
        }

        public event OptionsUpdateEventHandler OptionsUpdateEvent = null;
        public delegate void OptionsUpdateEventHandler(object sender, OptionsUpdatedEventArgs e);
        /// <summary>
        /// Raises OptionsUpdateEvent with this form as sender; does nothing when there are no
        /// subscribers.
        /// </summary>
        public void Options_Update_Event(OptionsUpdatedEventArgs options_result)
        {
            if (OptionsUpdateEvent != null)
            {
                OptionsUpdateEvent(this, options_result);
            }
        }
    }
}
