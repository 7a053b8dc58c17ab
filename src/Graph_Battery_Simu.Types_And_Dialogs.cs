/*
 * Declares the battery graph form's state, event, setting and plot-type enums, and implements two
 * small dialogs: one imports a trial license file and one picks a removable drive. The license
 * dialog lets the user browse for a file and stores its path in an INI file. It then runs
 * cmu32.exe hidden, sorts its console output by substring into a message, and appends the raw
 * output to a log. It closes only when the shared GlobalVar import flag ends up true. The drive
 * dialog lists ready removable drives, keeps a parallel list of root names, and reports a choice
 * through selected_drive and DialogResult.Yes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;


namespace Easy_Power
{
    public partial class Graph_Battery_Simu : Form
    {
        // close event handler
        public delegate void CloseEventHandler(object sender, CloseEventArgs e);

        #region Variable Declarations

        // system state
        private enum GraphState
        {
            /// <summary>
            /// Members take default values in declaration order: STOPPED is 0, RUNNING 1, PAUSED 2.
            /// </summary>
            STOPPED,
            RUNNING,
            PAUSED
        }

        // system event
        private enum GraphEvent
        {
            USER_START,
            USER_STOP,
            USER_PAUSE,
            THRESHOLD_TRIGGER,
            DEVICE_ERROR
        }

        // graph settings set/get map, index MUST match meaning of configuration file data
        private enum GraphSettingType
        {
            // generic setting
            SHOW_ACTUAL_V,
            /// <summary>
            /// Values count up from 0 in declaration order, so SHOW_ACTUAL_V is 0 and SHOW_ACTUAL_A
            /// is 1. Inserting or reordering a member shifts every later index and breaks the match
            /// with the configuration file data.
            /// </summary>
            SHOW_ACTUAL_A,
            SHOW_ACTUAL_W,
            TRIGGER_EN_V,
            TRIGGER_EN_A,
            TRIGGER_EN_W,
            TRIGGER_VALUE_V,
            TRIGGER_VALUE_A,
            TRIGGER_VALUE_W,
            INTERVAL_MIN_EN,
            INTERVAL_HOUR,
            INTERVAL_MINUTE,
            INTERVAL_SEC,
            INTERVAL_MS,
            AUTO_SCALE_EN,
            BACK_COLOR,
            PLOT_COLOR_ACTUAL_V,
            PLOT_COLOR_ACTUAL_A,
            PLOT_COLOR_ACTUAL_W,
            SHOW_LABEL_ACTUAL_V,
            SHOW_LABEL_ACTUAL_A,
            SHOW_LABEL_ACTUAL_W,
            PLOT_TYPE_ACTUAL_V,
            PLOT_TYPE_ACTUAL_A,
            PLOT_TYPE_ACTUAL_W,
            DATA_PATH,
            SHOW_SET_A_SINK,
            SHOW_SET_W_SINK,
            // battery simulator
            SHOW_SOC,
            /// <summary>
            /// The battery simulator entries continue the same numbering: SHOW_SOC is 28 and
            /// PLOT_TYPE_RESISTANCE is 45. Adding new members only after the last one keeps all
            /// existing indices.
            /// </summary>
            SHOW_TEMPERATURE,
            SHOW_RESISTANCE,
            TRIGGER_EN_SOC,
            TRIGGER_EN_TEMPERATURE,
            TRIGGER_EN_RESISTANCE,
            TRIGGER_VALUE_SOC,
            TRIGGER_VALUE_TEMPERATURE,
            TRIGGER_VALUE_RESISTANCE,
            PLOT_COLOR_SOC,
            PLOT_COLOR_TEMPERATURE,
            PLOT_COLOR_RESISTANCE,
            SHOW_LABEL_SOC,
            SHOW_LABEL_TEMPERATURE,
            SHOW_LABEL_RESISTANCE,
            PLOT_TYPE_SOC,
            PLOT_TYPE_TEMPERATURE,
            PLOT_TYPE_RESISTANCE
        }

        // graph plot type
        private enum GraphPlotType
        {
            /// <summary>
            /// LINE is 0, DOT is 1 and CURVE_FIT is 2.
            /// </summary>
            LINE,
            DOT,
            CURVE_FIT
        }

        #endregion
    }


    public partial class License_trial_FENDAREX : Form
    {
        public License_trial_FENDAREX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the window title from the localized trial-license text and fills the e-mail link
        /// label when the form loads. Any exception is only written to debug output.
        /// </summary>
        private void License_trial_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "EA Power Control - " + GlobalVar.language_general_trial_license;
                linkLabel_email.Text = "support@vendor.example";
            }
            catch
            {
                Debug.WriteLine("### License_trial ### License_trial_Load() exception!");
            }
        }

        /// <summary>
        /// Builds a mailto URI from the link label text and a fixed subject. Process.Start hands it
        /// to the shell, which opens the default mail handler.
        /// </summary>
        private void linkLabel_email_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string subject = "";

            linkLabel_email.LinkVisited = true;

            subject = "Obtaining a FENDAREX Trial License";
            Process.Start("mailto:" + linkLabel_email.Text + "?subject=" + subject + "&body=");
        }
        /// <summary>
        /// The label's text is passed straight to Process.Start, so whatever the label shows is
        /// what the shell opens.
        /// </summary>
        private void linkLabel_web_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkLabel_web.LinkVisited = true;
            Process.Start(linkLabel_web.Text);
        }
        /// <summary>
        /// Lets the user pick a license file, remembers its path and imports it. The form stays
        /// open when the import fails, so another file can be tried.
        /// </summary>
        private void button_browse_Click(object sender, EventArgs e)
        {
            try
            {
                #region file dialog
                // default init dir
                if (GlobalVar.trial_license_path == "")
                {
                    // No path remembered yet: start in the public documents folder with no file
                    // preselected.
                    openFileDialog1.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog1.FileName = "";
                }
                else if (File.Exists(GlobalVar.trial_license_path))
                {
                    // Remembered file still exists: reopen its folder and preselect it.
                    openFileDialog1.InitialDirectory = Path.GetDirectoryName(GlobalVar.trial_license_path);
                    openFileDialog1.FileName = Path.GetFileName(GlobalVar.trial_license_path);
                }
                else
                {
                    // folder exist but file name not exist
                    openFileDialog1.InitialDirectory = Path.GetDirectoryName(GlobalVar.trial_license_path);
                    // A path is stored but the file is gone: open the folder part of that path
                    // without preselecting a name.
                    openFileDialog1.FileName = "";
                }
                #endregion
                // Only an OK result changes state; cancelling leaves trial_license_path and the
                // INI file untouched.
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    GlobalVar.trial_license_path = openFileDialog1.FileName;

                    #region save trial license path for next start up
                    // Writes the chosen path under SETUP/TRIAL_PATH in device_info\cmd.ini below
                    // the public documents folder. This runs before the import, so the path is
                    // saved even when the import fails.
                    INIHelper INI1 = new INIHelper(@GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
                    INI1.Write("SETUP", "TRIAL_PATH", GlobalVar.trial_license_path);
                    #endregion

                    #region import trial license
                    license_trial_import_file(openFileDialog1.FileName);
                    // license_trial_import_file reports through the shared GlobalVar flag, not a
                    // return value. The form closes only when that flag is true after the call.
                    if ((GlobalVar.trial_license_import_result == true))
                    {
                        Close();
                    }
                    #endregion
                }
            }
            catch
            {
                Debug.WriteLine("### License_trial ### button_browse_Click() exception!");
            }
        }
        /// <summary>
        /// Runs the external importer on the file, maps its console output to a localized message
        /// box, and logs the raw output.
        /// </summary>
        private void license_trial_import_file(string file_name)
        {
            string import_result_message = "";
            try
            {
                Debug.WriteLine("### License_trial ### Import file name : " + file_name);

                // Quotes the file name so a path containing spaces stays a single argument.
                string import_argument = "--import --file \"" + file_name + "\"";

                // Resolves the Program Files folder for the running process; a 32-bit process on
                // 64-bit Windows gets the x86 folder.
                string cm_run = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);//reference folder;
                string wibutmc_import_path = cm_run + "\\CodeMeter\\Runtime\\bin\\cmu32.exe";
                // If the importer is missing, the user is told and the flag is cleared; nothing is
                // launched and nothing is logged.
                if (File.Exists(wibutmc_import_path) == false)
                {
                    Debug.WriteLine("### License_trial ### cmu32.exe does not exist!");
                    MessageBox.Show(GlobalVar.language_bs_please_use_code_meter);
                    GlobalVar.trial_license_import_result = false;
                    return;
                }

                Process license_trial_import_process = new Process();
                ProcessStartInfo cmu32StartInfo = new ProcessStartInfo();
                cmu32StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                cmu32StartInfo.CreateNoWindow = true;
                cmu32StartInfo.FileName = wibutmc_import_path;
                // Wibu CodeMeter activation batch support
                cmu32StartInfo.Arguments = import_argument;
                // UseShellExecute must be false for RedirectStandardOutput to work.
                cmu32StartInfo.UseShellExecute = false;
                cmu32StartInfo.Verb = "runas";
                // Wibu CodeMeter activation result
                cmu32StartInfo.RedirectStandardOutput = true;
                license_trial_import_process.StartInfo = cmu32StartInfo;
                // Wibu CodeMeter run & jump the result
                license_trial_import_process.Start();
                // All output is read before WaitForExit. Waiting first could deadlock if the child
                // filled the redirected pipe buffer.
                string trial_result = license_trial_import_process.StandardOutput.ReadToEnd();
                // Wibu CodeMeter run & jump the result
                license_trial_import_process.WaitForExit();
                // Wibu CodeMeter debug message
                Debug.WriteLine(trial_result);
                // Output is checked against English substrings in this order, so any text
                // containing "successful" counts as success. Output matching none of them falls
                // through to the unknown-error message.
                if (trial_result.Contains("successful"))
                {
                    GlobalVar.trial_license_import_result = true;
                    import_result_message = GlobalVar.language_bs_trial_license_import_success;
                }
                else if (trial_result.Contains("Can't read update file"))
                {
                    GlobalVar.trial_license_import_result = false;
                    import_result_message = GlobalVar.language_bs_trial_license_expired_not_valid;
                }
                else if (trial_result.Contains("file does not exist"))
                {
                    GlobalVar.trial_license_import_result = false;
                    import_result_message = GlobalVar.language_bs_trial_license_not_exist;
                }
                else
                {
                    GlobalVar.trial_license_import_result = false;
                    import_result_message = GlobalVar.language_general_unknown_error;
                }

                // show import result
                if (GlobalVar.trial_license_import_result == true)
                    MessageBox.Show(import_result_message, GlobalVar.language_general_trial_license, MessageBoxButtons.OK);
                else
                    MessageBox.Show(import_result_message, GlobalVar.language_general_trial_license, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Appends the raw importer output to a log file in the public documents folder.
                // Each entry is framed by asterisk lines and a timestamp from
                // GlobalVar.get_date_time, then two blank lines.
                string cm_log_file = GlobalVar.USER_PUBLIC_DOC + "\\trial_license_import_log.txt";
                // creat a txt log file
                if (!File.Exists(cm_log_file))
                    if (!File.Exists(cm_log_file))
                        File.Create(cm_log_file).Dispose();

                // append message
                using (StreamWriter createonfile = File.AppendText(cm_log_file))
                {
                    createonfile.WriteLine("*********************************************************************");
                    createonfile.WriteLine(GlobalVar.get_date_time());
                    createonfile.WriteLine("*********************************************************************");
                    createonfile.WriteLine(trial_result);
                    createonfile.WriteLine("");
                    createonfile.WriteLine("");
                    createonfile.Close();
                }
            }
            catch
            {
                // Any exception, including a failed process start, ends here with only a debug
                // line. In that case the flag keeps whatever value it had before the call.
                Debug.WriteLine("### License_trial ### license_trial_import_file() exception!");
            }
        }
    }
    public partial class Select_Removable : Form
    {
        /// <summary>
        /// Root name of the chosen drive, such as E:\. An empty string means nothing is chosen,
        /// which button_ok_Click checks.
        /// </summary>
        public string selected_drive { get; set; }
        /// <summary>
        /// Holds the bare drive roots in the same order as the listBox_drives items. A list box
        /// index therefore maps straight to a root without parsing the displayed text.
        /// </summary>
        List<string> list_drive_string = new List<string>();

        public Select_Removable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The drive list is built before the label is set, so the prompt text replaces the empty
        /// label that list_removable leaves.
        /// </summary>
        private void Select_Removable_Load(object sender, System.EventArgs e)
        {
            string file_menu_open = GlobalVar.language_general_select_usb_stick;
            this.Text = "EA Power Control - " + file_menu_open;

            list_removable();

            label_you_select.Text = GlobalVar.language_update_you_select_drive;

        }
        /// <summary>
        /// Rescanning also clears any current choice.
        /// </summary>
        private void button_refresh_Click(object sender, EventArgs e)
        {
            list_removable();
        }
        /// <summary>
        /// Rebuilds both lists from scratch and resets selected_drive, keeping the two lists
        /// index-aligned.
        /// </summary>
        private void list_removable()
        {
            try
            {
                string driveInfo = "";

                list_drive_string.Clear();
                listBox_drives.Items.Clear();

                selected_drive = "";

                label_you_select.Text = selected_drive;
                foreach (DriveInfo drive in DriveInfo.GetDrives()) // Grab all available drives
                {
                    // IsReady is tested first and && short-circuits, because reading VolumeLabel
                    // on a drive that is not ready throws.
                    if ((drive.IsReady) && (drive.DriveType == DriveType.Removable))
                    {
                        // A drive with an empty label shows only its root, e.g. E:\; with the
                        // label USB it shows E:\ (USB).
                        if (drive.VolumeLabel == "")
                            driveInfo = drive.Name;
                        else
                            driveInfo = drive.Name + " (" + drive.VolumeLabel + ")";

                        list_drive_string.Add(drive.Name);

                        listBox_drives.Items.Add(driveInfo);
                    }
                }
                // An empty result only warns; the dialog stays open, so a stick can be inserted
                // and the list refreshed.
                if (listBox_drives.Items.Count < 1)
                    MessageBox.Show(GlobalVar.language_update_no_removable_detected);
            }
            catch
            {
                Debug.WriteLine("### Select Removable ### list_removable() exception!");
            }
        }
        /// <summary>
        /// Updates the label and selected_drive from the clicked row. With no selection the index
        /// is -1 and SelectedItem is null; the exception is caught and logged, and selected_drive
        /// keeps its previous value.
        /// </summary>
        private void listBox_drives_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // update label
                label_you_select.Text = GlobalVar.language_update_you_select_drive + " " + listBox_drives.SelectedItem.ToString();

                // update variable
                selected_drive = list_drive_string[listBox_drives.SelectedIndex];
                Debug.WriteLine("### Select Removable ### selected_drive = " + selected_drive);
            }
            catch
            {
                Debug.WriteLine("### Select Removable ### listBox_drives_SelectedIndexChanged() exception!");
            }
        }


        /// <summary>
        /// Requires a choice first. On success it sets DialogResult to Yes, not OK, so callers must
        /// test for Yes.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            if (selected_drive == "")
            {
                MessageBox.Show(GlobalVar.language_update_please_select_removable);
            }
            else
            {
                DialogResult = DialogResult.Yes;
                this.Close();
            }
        }

        /// <summary>
        /// Closes without setting DialogResult, so a modal caller sees Cancel rather than Yes. With
        /// ControlBox off, this and OK are the only buttons that close the dialog.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
