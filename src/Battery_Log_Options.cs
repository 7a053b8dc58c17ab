using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// Logging options of one battery test: log file, interval and overwrite/append. They are kept
    /// in the battery ini file of the device (section by test mode 0..3, keys Logging_Path,
    /// Logging_Interval_MS and Logging_File_Overwrite, as GlobalVar writes its defaults) and are
    /// handed to the caller with OptionsUpdateEvent when OK is pressed.
    /// </summary>
    public partial class Battery_Log_Options : Form
    {
        private static readonly string[] ini_sections = { "Battery_Static", "Battery_Dynamic", "Battery_Static_Charge", "Battery_Dynamic_Test" };

        private int device_index = 0;
        private string ini_file_name = "";
        private int test_mode = 0;
        private INIHelper iniReader = null;

        private string logging_file_name = "";
        private bool logging_overwrite = true;
        private int logging_interval_hour = 0;
        private int logging_interval_min = 0;
        private int logging_interval_sec = 0;
        private int logging_interval_ms = 500;

        private System.ComponentModel.IContainer components = null;
        private Panel panel_device_info;
        private Label labDevice;
        private Label labSpec;
        private Label label_log_file;
        private Label label_log_file_path;
        private Button button_log_new;
        private Button button_log_open;
        private Label label_log_interval;
        private NumericUpDown numericUpDown_hour;
        private Label label_hour;
        private NumericUpDown numericUpDown_min;
        private Label label_minute;
        private NumericUpDown numericUpDown_sec;
        private Label label_sec;
        private NumericUpDown numericUpDown_ms;
        private Label label_mili_sec;
        private GroupBox groupBox_log_file_action;
        private CheckBox checkBox_log_overW;
        private CheckBox checkBox_log_attach;
        private Button button_ok;
        private Button button_cancel;
        private SaveFileDialog saveFileDialog_log;
        private OpenFileDialog openFileDialog_log;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_device_info = new System.Windows.Forms.Panel();
            this.labDevice = new System.Windows.Forms.Label();
            this.labSpec = new System.Windows.Forms.Label();
            this.label_log_file = new System.Windows.Forms.Label();
            this.label_log_file_path = new System.Windows.Forms.Label();
            this.button_log_new = new System.Windows.Forms.Button();
            this.button_log_open = new System.Windows.Forms.Button();
            this.label_log_interval = new System.Windows.Forms.Label();
            this.numericUpDown_hour = new System.Windows.Forms.NumericUpDown();
            this.label_hour = new System.Windows.Forms.Label();
            this.numericUpDown_min = new System.Windows.Forms.NumericUpDown();
            this.label_minute = new System.Windows.Forms.Label();
            this.numericUpDown_sec = new System.Windows.Forms.NumericUpDown();
            this.label_sec = new System.Windows.Forms.Label();
            this.numericUpDown_ms = new System.Windows.Forms.NumericUpDown();
            this.label_mili_sec = new System.Windows.Forms.Label();
            this.groupBox_log_file_action = new System.Windows.Forms.GroupBox();
            this.checkBox_log_overW = new System.Windows.Forms.CheckBox();
            this.checkBox_log_attach = new System.Windows.Forms.CheckBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.saveFileDialog_log = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_log = new System.Windows.Forms.OpenFileDialog();
            this.panel_device_info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ms)).BeginInit();
            this.groupBox_log_file_action.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_device_info
            // 
            this.panel_device_info.BackColor = System.Drawing.Color.FromArgb(173, 113, 49);
            this.panel_device_info.Controls.Add(this.labDevice);
            this.panel_device_info.Controls.Add(this.labSpec);
            this.panel_device_info.Location = new System.Drawing.Point(0, 0);
            this.panel_device_info.Name = "panel_device_info";
            this.panel_device_info.Size = new System.Drawing.Size(464, 44);
            // 
            // labDevice
            // 
            this.labDevice.ForeColor = System.Drawing.Color.White;
            this.labDevice.Location = new System.Drawing.Point(8, 4);
            this.labDevice.Name = "labDevice";
            this.labDevice.Size = new System.Drawing.Size(448, 18);
            // 
            // labSpec
            // 
            this.labSpec.ForeColor = System.Drawing.Color.White;
            this.labSpec.Location = new System.Drawing.Point(8, 22);
            this.labSpec.Name = "labSpec";
            this.labSpec.Size = new System.Drawing.Size(448, 18);
            // 
            // label_log_file
            // 
            this.label_log_file.Location = new System.Drawing.Point(12, 56);
            this.label_log_file.Name = "label_log_file";
            this.label_log_file.Size = new System.Drawing.Size(80, 18);
            this.label_log_file.Text = "Log file";
            // 
            // label_log_file_path
            // 
            this.label_log_file_path.AutoEllipsis = true;
            this.label_log_file_path.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_log_file_path.Location = new System.Drawing.Point(12, 76);
            this.label_log_file_path.Name = "label_log_file_path";
            this.label_log_file_path.Size = new System.Drawing.Size(440, 22);
            // 
            // button_log_new
            // 
            this.button_log_new.Location = new System.Drawing.Point(12, 104);
            this.button_log_new.Name = "button_log_new";
            this.button_log_new.Size = new System.Drawing.Size(80, 25);
            this.button_log_new.Text = "New";
            this.button_log_new.Click += new System.EventHandler(this.button_log_new_Click);
            // 
            // button_log_open
            // 
            this.button_log_open.Location = new System.Drawing.Point(100, 104);
            this.button_log_open.Name = "button_log_open";
            this.button_log_open.Size = new System.Drawing.Size(80, 25);
            this.button_log_open.Text = "Open";
            this.button_log_open.Click += new System.EventHandler(this.button_log_open_Click);
            // 
            // label_log_interval
            // 
            this.label_log_interval.Location = new System.Drawing.Point(12, 144);
            this.label_log_interval.Name = "label_log_interval";
            this.label_log_interval.Size = new System.Drawing.Size(80, 18);
            this.label_log_interval.Text = "Interval";
            // 
            // numericUpDown_hour
            // 
            this.numericUpDown_hour.Location = new System.Drawing.Point(12, 166);
            this.numericUpDown_hour.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numericUpDown_hour.Name = "numericUpDown_hour";
            this.numericUpDown_hour.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown_hour.ValueChanged += new System.EventHandler(this.numericUpDown_interval_ValueChanged);
            // 
            // label_hour
            // 
            this.label_hour.Location = new System.Drawing.Point(64, 168);
            this.label_hour.Name = "label_hour";
            this.label_hour.Size = new System.Drawing.Size(30, 18);
            this.label_hour.Text = "h";
            // 
            // numericUpDown_min
            // 
            this.numericUpDown_min.Location = new System.Drawing.Point(100, 166);
            this.numericUpDown_min.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDown_min.Name = "numericUpDown_min";
            this.numericUpDown_min.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown_min.ValueChanged += new System.EventHandler(this.numericUpDown_interval_ValueChanged);
            // 
            // label_minute
            // 
            this.label_minute.Location = new System.Drawing.Point(152, 168);
            this.label_minute.Name = "label_minute";
            this.label_minute.Size = new System.Drawing.Size(30, 18);
            this.label_minute.Text = "min";
            // 
            // numericUpDown_sec
            // 
            this.numericUpDown_sec.Location = new System.Drawing.Point(188, 166);
            this.numericUpDown_sec.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDown_sec.Name = "numericUpDown_sec";
            this.numericUpDown_sec.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown_sec.ValueChanged += new System.EventHandler(this.numericUpDown_interval_ValueChanged);
            // 
            // label_sec
            // 
            this.label_sec.Location = new System.Drawing.Point(240, 168);
            this.label_sec.Name = "label_sec";
            this.label_sec.Size = new System.Drawing.Size(30, 18);
            this.label_sec.Text = "s";
            // 
            // numericUpDown_ms
            // 
            this.numericUpDown_ms.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_ms.Location = new System.Drawing.Point(276, 166);
            this.numericUpDown_ms.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.numericUpDown_ms.Name = "numericUpDown_ms";
            this.numericUpDown_ms.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown_ms.ValueChanged += new System.EventHandler(this.numericUpDown_interval_ValueChanged);
            // 
            // label_mili_sec
            // 
            this.label_mili_sec.Location = new System.Drawing.Point(328, 168);
            this.label_mili_sec.Name = "label_mili_sec";
            this.label_mili_sec.Size = new System.Drawing.Size(30, 18);
            this.label_mili_sec.Text = "ms";
            // 
            // groupBox_log_file_action
            // 
            this.groupBox_log_file_action.Controls.Add(this.checkBox_log_overW);
            this.groupBox_log_file_action.Controls.Add(this.checkBox_log_attach);
            this.groupBox_log_file_action.Location = new System.Drawing.Point(12, 198);
            this.groupBox_log_file_action.Name = "groupBox_log_file_action";
            this.groupBox_log_file_action.Size = new System.Drawing.Size(440, 48);
            // 
            // checkBox_log_overW
            // 
            this.checkBox_log_overW.Location = new System.Drawing.Point(10, 18);
            this.checkBox_log_overW.Name = "checkBox_log_overW";
            this.checkBox_log_overW.Size = new System.Drawing.Size(180, 22);
            this.checkBox_log_overW.Text = "Overwrite";
            this.checkBox_log_overW.CheckedChanged += new System.EventHandler(this.checkBox_log_overW_CheckedChanged);
            // 
            // checkBox_log_attach
            // 
            this.checkBox_log_attach.Location = new System.Drawing.Point(220, 18);
            this.checkBox_log_attach.Name = "checkBox_log_attach";
            this.checkBox_log_attach.Size = new System.Drawing.Size(180, 22);
            this.checkBox_log_attach.Text = "Append";
            this.checkBox_log_attach.CheckedChanged += new System.EventHandler(this.checkBox_log_attach_CheckedChanged);
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(284, 258);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(80, 25);
            this.button_ok.Text = "OK";
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(372, 258);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(80, 25);
            this.button_cancel.Text = "Cancel";
            // 
            // saveFileDialog_log
            // 
            this.saveFileDialog_log.Filter = "csv|*.csv";
            // 
            // openFileDialog_log
            // 
            this.openFileDialog_log.Filter = "csv|*.csv";
            // 
            // Battery_Log_Options
            // 
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(464, 295);
            this.Controls.Add(this.panel_device_info);
            this.Controls.Add(this.label_log_file);
            this.Controls.Add(this.label_log_file_path);
            this.Controls.Add(this.button_log_new);
            this.Controls.Add(this.button_log_open);
            this.Controls.Add(this.label_log_interval);
            this.Controls.Add(this.numericUpDown_hour);
            this.Controls.Add(this.label_hour);
            this.Controls.Add(this.numericUpDown_min);
            this.Controls.Add(this.label_minute);
            this.Controls.Add(this.numericUpDown_sec);
            this.Controls.Add(this.label_sec);
            this.Controls.Add(this.numericUpDown_ms);
            this.Controls.Add(this.label_mili_sec);
            this.Controls.Add(this.groupBox_log_file_action);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Battery_Log_Options";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.Battery_Log_Options_Load);
            this.panel_device_info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ms)).EndInit();
            this.groupBox_log_file_action.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// index is the device, ini_file its battery ini, mode the test whose options are edited:
        /// 0 static discharge, 1 dynamic discharge, 2 static charge, 3 dynamic test.
        /// </summary>
        public Battery_Log_Options(int index, string ini_file, int mode)
        {
            InitializeComponent();
            device_index = index;
            ini_file_name = ini_file;
            test_mode = ((mode >= 0) && (mode < ini_sections.Length)) ? mode : 0;
        }

        private void Battery_Log_Options_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "Power Control - " + GlobalVar.language_general_battery_log_option;
                button_cancel.Text = GlobalVar.language_general_cancel;
                labDevice.Text = GlobalVar.get_header_device_info(device_index);
                labSpec.Text = GlobalVar.get_header_device_spec(device_index);

                if (!File.Exists(ini_file_name))
                    GlobalVar.fg_battery_options_create_ini_with_default_setting(ini_file_name);
                iniReader = new INIHelper(ini_file_name);

                string section = ini_sections[test_mode];
                logging_file_name = iniReader.Read(section, "Logging_Path");
                int total_ms;
                if (!int.TryParse(iniReader.Read(section, "Logging_Interval_MS"), out total_ms))
                    total_ms = 500;
                logging_overwrite = iniReader.Read(section, "Logging_File_Overwrite").Equals("1");

                label_log_file_path.Text = logging_file_name;
                logging_interval_hour = GlobalVar.calculate_hour_from_ms(total_ms);
                logging_interval_min = GlobalVar.calculate_minute_from_ms(total_ms);
                logging_interval_sec = GlobalVar.calculate_second_from_ms(total_ms);
                logging_interval_ms = GlobalVar.calculate_ms_from_ms(total_ms);
                numericUpDown_hour.Value = Math.Min(logging_interval_hour, (int)numericUpDown_hour.Maximum);
                numericUpDown_min.Value = logging_interval_min;
                numericUpDown_sec.Value = logging_interval_sec;
                numericUpDown_ms.Value = Math.Min(logging_interval_ms, (int)numericUpDown_ms.Maximum);
                checkBox_log_overW.Checked = logging_overwrite;
                checkBox_log_attach.Checked = !logging_overwrite;
            }
            catch
            {
                Debug.WriteLine("### Battery_Log_Options ### Battery_Log_Options_Load() exception!");
            }
        }

        /// <summary>
        /// The interval is whole 100 ms steps, at least 100 ms.
        /// </summary>
        private void numericUpDown_interval_ValueChanged(object sender, EventArgs e)
        {
            logging_interval_hour = (int)numericUpDown_hour.Value;
            logging_interval_min = (int)numericUpDown_min.Value;
            logging_interval_sec = (int)numericUpDown_sec.Value;
            logging_interval_ms = (int)numericUpDown_ms.Value;

            if ((logging_interval_ms % 100) != 0)
            {
                logging_interval_ms = Math.Min(900, ((logging_interval_ms + 50) / 100) * 100);
                numericUpDown_ms.Value = logging_interval_ms;
            }
            if ((logging_interval_hour == 0) && (logging_interval_min == 0) && (logging_interval_sec == 0) && (logging_interval_ms < 100))
            {
                logging_interval_ms = 100;
                numericUpDown_ms.Value = 100;
            }
        }

        private void checkBox_log_overW_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_log_attach.Checked = !checkBox_log_overW.Checked;
            logging_overwrite = checkBox_log_overW.Checked;
        }

        private void checkBox_log_attach_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_log_overW.Checked = !checkBox_log_attach.Checked;
        }

        private void set_dialog_folder(FileDialog dialog)
        {
            if ("" == logging_file_name)
            {
                dialog.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                dialog.FileName = "";
            }
            else
            {
                dialog.InitialDirectory = Path.GetDirectoryName(logging_file_name);
                dialog.FileName = File.Exists(logging_file_name) ? Path.GetFileName(logging_file_name) : "";
            }
        }

        /// <summary>
        /// A new log file is created empty.
        /// </summary>
        private void button_log_new_Click(object sender, EventArgs e)
        {
            try
            {
                set_dialog_folder(saveFileDialog_log);
                if (saveFileDialog_log.ShowDialog() == DialogResult.OK)
                {
                    File.Create(saveFileDialog_log.FileName).Dispose();
                    logging_file_name = saveFileDialog_log.FileName;
                    label_log_file_path.Text = logging_file_name;
                }
            }
            catch
            {
                Debug.WriteLine("### Battery_Log_Options ### button_log_new_Click() exception!");
            }
        }

        private void button_log_open_Click(object sender, EventArgs e)
        {
            try
            {
                set_dialog_folder(openFileDialog_log);
                if (openFileDialog_log.ShowDialog() == DialogResult.OK)
                {
                    logging_file_name = openFileDialog_log.FileName;
                    label_log_file_path.Text = logging_file_name;
                }
            }
            catch
            {
                Debug.WriteLine("### Battery_Log_Options ### button_log_open_Click() exception!");
            }
        }

        /// <summary>
        /// Stores the options in the ini file and hands them to the caller.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            try
            {
                int total_ms = GlobalVar.calculate_time_in_ms(logging_interval_hour, logging_interval_min, logging_interval_sec, logging_interval_ms);
                string section = ini_sections[test_mode];
                iniReader.Write(section, "Logging_Path", logging_file_name);
                iniReader.Write(section, "Logging_Interval_MS", total_ms.ToString());
                iniReader.Write(section, "Logging_File_Overwrite", logging_overwrite ? "1" : "0");

                BatteryOptionsUpdatedEventArgs options = new BatteryOptionsUpdatedEventArgs();
                options.static_test = (0 == test_mode) || (2 == test_mode);
                options.file_name = logging_file_name;
                options.over_write = logging_overwrite;
                options.interval = total_ms;
                Options_Update_Event(options);
            }
            catch
            {
                Debug.WriteLine("### Battery_Log_Options ### button_ok_Click() exception!");
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        public event OptionsUpdateEventHandler OptionsUpdateEvent = null;
        public delegate void OptionsUpdateEventHandler(object sender, BatteryOptionsUpdatedEventArgs e);
        public void Options_Update_Event(BatteryOptionsUpdatedEventArgs options_result)
        {
            if (OptionsUpdateEvent != null)
                OptionsUpdateEvent(this, options_result);
        }
    }
}
