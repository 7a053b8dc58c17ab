namespace Easy_Power
{
    partial class Seq_Log_Options
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Seq_Log_Options));
            this.panel_device_info = new System.Windows.Forms.Panel();
            this.labSpec = new System.Windows.Forms.Label();
            this.labDevice = new System.Windows.Forms.Label();
            this.tabControl_seq_log = new System.Windows.Forms.TabControl();
            this.tabPage_seq = new System.Windows.Forms.TabPage();
            this.checkBox_endless_loop = new System.Windows.Forms.CheckBox();
            this.button_seq_cancel = new System.Windows.Forms.Button();
            this.button_seq_ok = new System.Windows.Forms.Button();
            this.numericUpDown_repeat = new System.Windows.Forms.NumericUpDown();
            this.label_Seq_file_check_result = new System.Windows.Forms.Label();
            this.button_seq_edit_file = new System.Windows.Forms.Button();
            this.checkBox_seq_repeat = new System.Windows.Forms.CheckBox();
            this.label_seq_file_name = new System.Windows.Forms.Label();
            this.label_seq_file_name_title = new System.Windows.Forms.Label();
            this.button_seq_open = new System.Windows.Forms.Button();
            this.label_seq_file_path = new System.Windows.Forms.Label();
            this.label_seq_file = new System.Windows.Forms.Label();
            this.tabPage_log = new System.Windows.Forms.TabPage();
            this.label_log_time_stamp_format_example = new System.Windows.Forms.Label();
            this.label_log_time_stamp_format = new System.Windows.Forms.Label();
            this.comboBox_log_time_stamp_format = new System.Windows.Forms.ComboBox();
            this.groupBox_log_file_action = new System.Windows.Forms.GroupBox();
            this.checkBox_log_attach = new System.Windows.Forms.CheckBox();
            this.checkBox_log_overW = new System.Windows.Forms.CheckBox();
            this.label_mili_sec = new System.Windows.Forms.Label();
            this.numericUpDown_ms = new System.Windows.Forms.NumericUpDown();
            this.label_sec = new System.Windows.Forms.Label();
            this.numericUpDown_sec = new System.Windows.Forms.NumericUpDown();
            this.label_minute = new System.Windows.Forms.Label();
            this.numericUpDown_min = new System.Windows.Forms.NumericUpDown();
            this.button_log_cancel = new System.Windows.Forms.Button();
            this.button_log_ok = new System.Windows.Forms.Button();
            this.checkBox_stop_log_on_error = new System.Windows.Forms.CheckBox();
            this.checkBox_stop_log_with_seq = new System.Windows.Forms.CheckBox();
            this.checkBox_start_log_with_seq = new System.Windows.Forms.CheckBox();
            this.label_hour = new System.Windows.Forms.Label();
            this.label_log_interval = new System.Windows.Forms.Label();
            this.numericUpDown_hour = new System.Windows.Forms.NumericUpDown();
            this.button_log_open = new System.Windows.Forms.Button();
            this.button_log_new = new System.Windows.Forms.Button();
            this.label_log_file_name = new System.Windows.Forms.Label();
            this.label_log_file_name_title = new System.Windows.Forms.Label();
            this.label_log_file_path = new System.Windows.Forms.Label();
            this.label_log_file_path_title = new System.Windows.Forms.Label();
            this.openFileDialog_seq = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_log = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_log = new System.Windows.Forms.OpenFileDialog();
            this.timer_seq_err_flash = new System.Windows.Forms.Timer(this.components);
            this.panel_device_info.SuspendLayout();
            this.tabControl_seq_log.SuspendLayout();
            this.tabPage_seq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_repeat)).BeginInit();
            this.tabPage_log.SuspendLayout();
            this.groupBox_log_file_action.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hour)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_device_info
            // 
            this.panel_device_info.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_device_info.Controls.Add(this.labSpec);
            this.panel_device_info.Controls.Add(this.labDevice);
            resources.ApplyResources(this.panel_device_info, "panel_device_info");
            this.panel_device_info.Name = "panel_device_info";
            // 
            // labSpec
            // 
            resources.ApplyResources(this.labSpec, "labSpec");
            this.labSpec.BackColor = System.Drawing.Color.Transparent;
            this.labSpec.Name = "labSpec";
            // 
            // labDevice
            // 
            resources.ApplyResources(this.labDevice, "labDevice");
            this.labDevice.BackColor = System.Drawing.Color.Transparent;
            this.labDevice.Name = "labDevice";
            // 
            // tabControl_seq_log
            // 
            this.tabControl_seq_log.Controls.Add(this.tabPage_seq);
            this.tabControl_seq_log.Controls.Add(this.tabPage_log);
            resources.ApplyResources(this.tabControl_seq_log, "tabControl_seq_log");
            this.tabControl_seq_log.Name = "tabControl_seq_log";
            this.tabControl_seq_log.SelectedIndex = 0;
            // 
            // tabPage_seq
            // 
            this.tabPage_seq.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_seq.Controls.Add(this.checkBox_endless_loop);
            this.tabPage_seq.Controls.Add(this.button_seq_cancel);
            this.tabPage_seq.Controls.Add(this.button_seq_ok);
            this.tabPage_seq.Controls.Add(this.numericUpDown_repeat);
            this.tabPage_seq.Controls.Add(this.label_Seq_file_check_result);
            this.tabPage_seq.Controls.Add(this.button_seq_edit_file);
            this.tabPage_seq.Controls.Add(this.checkBox_seq_repeat);
            this.tabPage_seq.Controls.Add(this.label_seq_file_name);
            this.tabPage_seq.Controls.Add(this.label_seq_file_name_title);
            this.tabPage_seq.Controls.Add(this.button_seq_open);
            this.tabPage_seq.Controls.Add(this.label_seq_file_path);
            this.tabPage_seq.Controls.Add(this.label_seq_file);
            resources.ApplyResources(this.tabPage_seq, "tabPage_seq");
            this.tabPage_seq.Name = "tabPage_seq";
            // 
            // checkBox_endless_loop
            // 
            resources.ApplyResources(this.checkBox_endless_loop, "checkBox_endless_loop");
            this.checkBox_endless_loop.Name = "checkBox_endless_loop";
            this.checkBox_endless_loop.UseVisualStyleBackColor = true;
            this.checkBox_endless_loop.CheckedChanged += new System.EventHandler(this.checkBox_endless_loop_CheckedChanged);
            // 
            // button_seq_cancel
            // 
            resources.ApplyResources(this.button_seq_cancel, "button_seq_cancel");
            this.button_seq_cancel.Name = "button_seq_cancel";
            this.button_seq_cancel.UseVisualStyleBackColor = true;
            this.button_seq_cancel.Click += new System.EventHandler(this.button_seq_cancel_Click);
            // 
            // button_seq_ok
            // 
            resources.ApplyResources(this.button_seq_ok, "button_seq_ok");
            this.button_seq_ok.Name = "button_seq_ok";
            this.button_seq_ok.UseVisualStyleBackColor = true;
            this.button_seq_ok.Click += new System.EventHandler(this.button_seq_ok_Click);
            // 
            // numericUpDown_repeat
            // 
            resources.ApplyResources(this.numericUpDown_repeat, "numericUpDown_repeat");
            this.numericUpDown_repeat.Maximum = new decimal(new int[] { 65500, 0, 0, 0 });
            this.numericUpDown_repeat.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_repeat.Name = "numericUpDown_repeat";
            this.numericUpDown_repeat.Tag = "";
            this.numericUpDown_repeat.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_repeat.ValueChanged += new System.EventHandler(this.numericUpDown_repeat_ValueChanged);
            // 
            // label_Seq_file_check_result
            // 
            this.label_Seq_file_check_result.BackColor = System.Drawing.Color.White;
            this.label_Seq_file_check_result.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label_Seq_file_check_result, "label_Seq_file_check_result");
            this.label_Seq_file_check_result.ForeColor = System.Drawing.Color.Black;
            this.label_Seq_file_check_result.Name = "label_Seq_file_check_result";
            // 
            // button_seq_edit_file
            // 
            resources.ApplyResources(this.button_seq_edit_file, "button_seq_edit_file");
            this.button_seq_edit_file.Name = "button_seq_edit_file";
            this.button_seq_edit_file.UseVisualStyleBackColor = true;
            this.button_seq_edit_file.Click += new System.EventHandler(this.button_seq_edit_file_Click);
            // 
            // checkBox_seq_repeat
            // 
            resources.ApplyResources(this.checkBox_seq_repeat, "checkBox_seq_repeat");
            this.checkBox_seq_repeat.Name = "checkBox_seq_repeat";
            this.checkBox_seq_repeat.UseVisualStyleBackColor = true;
            this.checkBox_seq_repeat.CheckedChanged += new System.EventHandler(this.checkBox_seq_repeat_CheckedChanged);
            // 
            // label_seq_file_name
            // 
            this.label_seq_file_name.BackColor = System.Drawing.Color.White;
            this.label_seq_file_name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label_seq_file_name, "label_seq_file_name");
            this.label_seq_file_name.Name = "label_seq_file_name";
            // 
            // label_seq_file_name_title
            // 
            resources.ApplyResources(this.label_seq_file_name_title, "label_seq_file_name_title");
            this.label_seq_file_name_title.Name = "label_seq_file_name_title";
            // 
            // button_seq_open
            // 
            this.button_seq_open.BackColor = System.Drawing.SystemColors.Control;
            this.button_seq_open.BackgroundImage = global::Easy_Power.Properties.Resources.open_folder_icon;
            resources.ApplyResources(this.button_seq_open, "button_seq_open");
            this.button_seq_open.Name = "button_seq_open";
            this.button_seq_open.UseVisualStyleBackColor = false;
            this.button_seq_open.Click += new System.EventHandler(this.button_seq_open_Click);
            // 
            // label_seq_file_path
            // 
            this.label_seq_file_path.BackColor = System.Drawing.Color.White;
            this.label_seq_file_path.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label_seq_file_path, "label_seq_file_path");
            this.label_seq_file_path.Name = "label_seq_file_path";
            // 
            // label_seq_file
            // 
            resources.ApplyResources(this.label_seq_file, "label_seq_file");
            this.label_seq_file.Name = "label_seq_file";
            // 
            // tabPage_log
            // 
            this.tabPage_log.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_log.Controls.Add(this.label_log_time_stamp_format_example);
            this.tabPage_log.Controls.Add(this.label_log_time_stamp_format);
            this.tabPage_log.Controls.Add(this.comboBox_log_time_stamp_format);
            this.tabPage_log.Controls.Add(this.groupBox_log_file_action);
            this.tabPage_log.Controls.Add(this.label_mili_sec);
            this.tabPage_log.Controls.Add(this.numericUpDown_ms);
            this.tabPage_log.Controls.Add(this.label_sec);
            this.tabPage_log.Controls.Add(this.numericUpDown_sec);
            this.tabPage_log.Controls.Add(this.label_minute);
            this.tabPage_log.Controls.Add(this.numericUpDown_min);
            this.tabPage_log.Controls.Add(this.button_log_cancel);
            this.tabPage_log.Controls.Add(this.button_log_ok);
            this.tabPage_log.Controls.Add(this.checkBox_stop_log_on_error);
            this.tabPage_log.Controls.Add(this.checkBox_stop_log_with_seq);
            this.tabPage_log.Controls.Add(this.checkBox_start_log_with_seq);
            this.tabPage_log.Controls.Add(this.label_hour);
            this.tabPage_log.Controls.Add(this.label_log_interval);
            this.tabPage_log.Controls.Add(this.numericUpDown_hour);
            this.tabPage_log.Controls.Add(this.button_log_open);
            this.tabPage_log.Controls.Add(this.button_log_new);
            this.tabPage_log.Controls.Add(this.label_log_file_name);
            this.tabPage_log.Controls.Add(this.label_log_file_name_title);
            this.tabPage_log.Controls.Add(this.label_log_file_path);
            this.tabPage_log.Controls.Add(this.label_log_file_path_title);
            resources.ApplyResources(this.tabPage_log, "tabPage_log");
            this.tabPage_log.Name = "tabPage_log";
            // 
            // label_log_time_stamp_format_example
            // 
            resources.ApplyResources(this.label_log_time_stamp_format_example, "label_log_time_stamp_format_example");
            this.label_log_time_stamp_format_example.Name = "label_log_time_stamp_format_example";
            // 
            // label_log_time_stamp_format
            // 
            resources.ApplyResources(this.label_log_time_stamp_format, "label_log_time_stamp_format");
            this.label_log_time_stamp_format.Name = "label_log_time_stamp_format";
            // 
            // comboBox_log_time_stamp_format
            // 
            this.comboBox_log_time_stamp_format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_log_time_stamp_format, "comboBox_log_time_stamp_format");
            this.comboBox_log_time_stamp_format.FormattingEnabled = true;
            this.comboBox_log_time_stamp_format.Items.AddRange(new object[] {
            resources.GetString("comboBox_log_time_stamp_format.Items"),
            resources.GetString("comboBox_log_time_stamp_format.Items1"),
            resources.GetString("comboBox_log_time_stamp_format.Items2"),
            resources.GetString("comboBox_log_time_stamp_format.Items3"),
            resources.GetString("comboBox_log_time_stamp_format.Items4")});
            this.comboBox_log_time_stamp_format.Name = "comboBox_log_time_stamp_format";
            this.comboBox_log_time_stamp_format.SelectedIndexChanged += new System.EventHandler(this.comboBox_log_time_stamp_format_SelectedIndexChanged);
            // 
            // groupBox_log_file_action
            // 
            this.groupBox_log_file_action.Controls.Add(this.checkBox_log_attach);
            this.groupBox_log_file_action.Controls.Add(this.checkBox_log_overW);
            resources.ApplyResources(this.groupBox_log_file_action, "groupBox_log_file_action");
            this.groupBox_log_file_action.Name = "groupBox_log_file_action";
            this.groupBox_log_file_action.TabStop = false;
            // 
            // checkBox_log_attach
            // 
            resources.ApplyResources(this.checkBox_log_attach, "checkBox_log_attach");
            this.checkBox_log_attach.Name = "checkBox_log_attach";
            this.checkBox_log_attach.UseVisualStyleBackColor = true;
            this.checkBox_log_attach.CheckedChanged += new System.EventHandler(this.checkBox_log_attach_CheckedChanged);
            // 
            // checkBox_log_overW
            // 
            resources.ApplyResources(this.checkBox_log_overW, "checkBox_log_overW");
            this.checkBox_log_overW.Checked = true;
            this.checkBox_log_overW.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_log_overW.Name = "checkBox_log_overW";
            this.checkBox_log_overW.UseVisualStyleBackColor = true;
            this.checkBox_log_overW.CheckedChanged += new System.EventHandler(this.checkBox_log_overW_CheckedChanged);
            // 
            // label_mili_sec
            // 
            resources.ApplyResources(this.label_mili_sec, "label_mili_sec");
            this.label_mili_sec.Name = "label_mili_sec";
            // 
            // numericUpDown_ms
            // 
            resources.ApplyResources(this.numericUpDown_ms, "numericUpDown_ms");
            this.numericUpDown_ms.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_ms.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.numericUpDown_ms.Name = "numericUpDown_ms";
            this.numericUpDown_ms.Value = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericUpDown_ms.ValueChanged += new System.EventHandler(this.numericUpDown_ms_ValueChanged);
            this.numericUpDown_ms.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_hour_KeyPress);
            this.numericUpDown_ms.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_ms_KeyUp);
            // 
            // label_sec
            // 
            resources.ApplyResources(this.label_sec, "label_sec");
            this.label_sec.Name = "label_sec";
            // 
            // numericUpDown_sec
            // 
            resources.ApplyResources(this.numericUpDown_sec, "numericUpDown_sec");
            this.numericUpDown_sec.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDown_sec.Name = "numericUpDown_sec";
            this.numericUpDown_sec.ValueChanged += new System.EventHandler(this.numericUpDown_sec_ValueChanged);
            this.numericUpDown_sec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_hour_KeyPress);
            this.numericUpDown_sec.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_sec_KeyUp);
            // 
            // label_minute
            // 
            resources.ApplyResources(this.label_minute, "label_minute");
            this.label_minute.Name = "label_minute";
            // 
            // numericUpDown_min
            // 
            resources.ApplyResources(this.numericUpDown_min, "numericUpDown_min");
            this.numericUpDown_min.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDown_min.Name = "numericUpDown_min";
            this.numericUpDown_min.ValueChanged += new System.EventHandler(this.numericUpDown_minute_ValueChanged);
            this.numericUpDown_min.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_hour_KeyPress);
            this.numericUpDown_min.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_minute_KeyUp);
            // 
            // button_log_cancel
            // 
            resources.ApplyResources(this.button_log_cancel, "button_log_cancel");
            this.button_log_cancel.Name = "button_log_cancel";
            this.button_log_cancel.UseVisualStyleBackColor = true;
            this.button_log_cancel.Click += new System.EventHandler(this.button_log_cancel_Click);
            // 
            // button_log_ok
            // 
            resources.ApplyResources(this.button_log_ok, "button_log_ok");
            this.button_log_ok.Name = "button_log_ok";
            this.button_log_ok.UseVisualStyleBackColor = true;
            this.button_log_ok.Click += new System.EventHandler(this.button_log_ok_Click);
            // 
            // checkBox_stop_log_on_error
            // 
            resources.ApplyResources(this.checkBox_stop_log_on_error, "checkBox_stop_log_on_error");
            this.checkBox_stop_log_on_error.Checked = true;
            this.checkBox_stop_log_on_error.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_stop_log_on_error.Name = "checkBox_stop_log_on_error";
            this.checkBox_stop_log_on_error.UseVisualStyleBackColor = true;
            this.checkBox_stop_log_on_error.CheckedChanged += new System.EventHandler(this.checkBox_stop_log_on_error_CheckedChanged);
            // 
            // checkBox_stop_log_with_seq
            // 
            resources.ApplyResources(this.checkBox_stop_log_with_seq, "checkBox_stop_log_with_seq");
            this.checkBox_stop_log_with_seq.Name = "checkBox_stop_log_with_seq";
            this.checkBox_stop_log_with_seq.UseVisualStyleBackColor = true;
            this.checkBox_stop_log_with_seq.CheckedChanged += new System.EventHandler(this.checkBox_stop_log_with_seq_CheckedChanged);
            // 
            // checkBox_start_log_with_seq
            // 
            resources.ApplyResources(this.checkBox_start_log_with_seq, "checkBox_start_log_with_seq");
            this.checkBox_start_log_with_seq.Name = "checkBox_start_log_with_seq";
            this.checkBox_start_log_with_seq.UseVisualStyleBackColor = true;
            this.checkBox_start_log_with_seq.CheckedChanged += new System.EventHandler(this.checkBox_start_log_with_seq_CheckedChanged);
            // 
            // label_hour
            // 
            resources.ApplyResources(this.label_hour, "label_hour");
            this.label_hour.Name = "label_hour";
            // 
            // label_log_interval
            // 
            resources.ApplyResources(this.label_log_interval, "label_log_interval");
            this.label_log_interval.Name = "label_log_interval";
            // 
            // numericUpDown_hour
            // 
            resources.ApplyResources(this.numericUpDown_hour, "numericUpDown_hour");
            this.numericUpDown_hour.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numericUpDown_hour.Name = "numericUpDown_hour";
            this.numericUpDown_hour.ValueChanged += new System.EventHandler(this.numericUpDown_hour_ValueChanged);
            this.numericUpDown_hour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_hour_KeyPress);
            this.numericUpDown_hour.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_hour_KeyUp);
            // 
            // button_log_open
            // 
            resources.ApplyResources(this.button_log_open, "button_log_open");
            this.button_log_open.Name = "button_log_open";
            this.button_log_open.UseVisualStyleBackColor = true;
            this.button_log_open.Click += new System.EventHandler(this.button_log_open_Click);
            // 
            // button_log_new
            // 
            resources.ApplyResources(this.button_log_new, "button_log_new");
            this.button_log_new.Name = "button_log_new";
            this.button_log_new.UseVisualStyleBackColor = true;
            this.button_log_new.Click += new System.EventHandler(this.button_log_new_Click);
            // 
            // label_log_file_name
            // 
            this.label_log_file_name.BackColor = System.Drawing.Color.White;
            this.label_log_file_name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label_log_file_name, "label_log_file_name");
            this.label_log_file_name.Name = "label_log_file_name";
            // 
            // label_log_file_name_title
            // 
            resources.ApplyResources(this.label_log_file_name_title, "label_log_file_name_title");
            this.label_log_file_name_title.Name = "label_log_file_name_title";
            // 
            // label_log_file_path
            // 
            this.label_log_file_path.BackColor = System.Drawing.Color.White;
            this.label_log_file_path.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label_log_file_path, "label_log_file_path");
            this.label_log_file_path.Name = "label_log_file_path";
            // 
            // label_log_file_path_title
            // 
            resources.ApplyResources(this.label_log_file_path_title, "label_log_file_path_title");
            this.label_log_file_path_title.Name = "label_log_file_path_title";
            // 
            // openFileDialog_seq
            // 
            resources.ApplyResources(this.openFileDialog_seq, "openFileDialog_seq");
            // 
            // saveFileDialog_log
            // 
            this.saveFileDialog_log.DefaultExt = "csv";
            resources.ApplyResources(this.saveFileDialog_log, "saveFileDialog_log");
            this.saveFileDialog_log.FilterIndex = 2;
            this.saveFileDialog_log.RestoreDirectory = true;
            // 
            // openFileDialog_log
            // 
            resources.ApplyResources(this.openFileDialog_log, "openFileDialog_log");
            // 
            // timer_seq_err_flash
            // 
            this.timer_seq_err_flash.Interval = 500;
            this.timer_seq_err_flash.Tick += new System.EventHandler(this.timer_seq_err_flash_Tick);
            // 
            // Seq_Log_Options
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl_seq_log);
            this.Controls.Add(this.panel_device_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Seq_Log_Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Seq_Log_Options_FormClosing);
            this.Load += new System.EventHandler(this.Seq_Log_Options_Load);
            this.panel_device_info.ResumeLayout(false);
            this.panel_device_info.PerformLayout();
            this.tabControl_seq_log.ResumeLayout(false);
            this.tabPage_seq.ResumeLayout(false);
            this.tabPage_seq.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_repeat)).EndInit();
            this.tabPage_log.ResumeLayout(false);
            this.tabPage_log.PerformLayout();
            this.groupBox_log_file_action.ResumeLayout(false);
            this.groupBox_log_file_action.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hour)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_device_info;
        private System.Windows.Forms.Label labSpec;
        private System.Windows.Forms.Label labDevice;
        private System.Windows.Forms.TabControl tabControl_seq_log;
        private System.Windows.Forms.TabPage tabPage_seq;
        private System.Windows.Forms.Label label_seq_file_path;
        private System.Windows.Forms.Label label_seq_file;
        private System.Windows.Forms.TabPage tabPage_log;
        private System.Windows.Forms.OpenFileDialog openFileDialog_seq;
        private System.Windows.Forms.Button button_seq_open;
        private System.Windows.Forms.Label label_seq_file_name_title;
        private System.Windows.Forms.CheckBox checkBox_seq_repeat;
        private System.Windows.Forms.Label label_seq_file_name;
        private System.Windows.Forms.Label label_Seq_file_check_result;
        private System.Windows.Forms.Button button_seq_edit_file;
        private System.Windows.Forms.Button button_log_open;
        private System.Windows.Forms.Button button_log_new;
        private System.Windows.Forms.Label label_log_file_name;
        private System.Windows.Forms.Label label_log_file_name_title;
        private System.Windows.Forms.Label label_log_file_path;
        private System.Windows.Forms.Label label_log_file_path_title;
        private System.Windows.Forms.NumericUpDown numericUpDown_repeat;
        private System.Windows.Forms.CheckBox checkBox_stop_log_on_error;
        private System.Windows.Forms.CheckBox checkBox_stop_log_with_seq;
        private System.Windows.Forms.CheckBox checkBox_start_log_with_seq;
        private System.Windows.Forms.Label label_hour;
        private System.Windows.Forms.Label label_log_interval;
        private System.Windows.Forms.NumericUpDown numericUpDown_hour;
        private System.Windows.Forms.CheckBox checkBox_log_attach;
        private System.Windows.Forms.CheckBox checkBox_log_overW;
        private System.Windows.Forms.Button button_seq_cancel;
        private System.Windows.Forms.Button button_seq_ok;
        private System.Windows.Forms.Button button_log_cancel;
        private System.Windows.Forms.Button button_log_ok;
        private System.Windows.Forms.Label label_sec;
        private System.Windows.Forms.NumericUpDown numericUpDown_sec;
        private System.Windows.Forms.Label label_minute;
        private System.Windows.Forms.NumericUpDown numericUpDown_min;
        private System.Windows.Forms.Label label_mili_sec;
        private System.Windows.Forms.NumericUpDown numericUpDown_ms;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_log;
        private System.Windows.Forms.OpenFileDialog openFileDialog_log;
        private System.Windows.Forms.Timer timer_seq_err_flash;
        private System.Windows.Forms.CheckBox checkBox_endless_loop;
        private System.Windows.Forms.GroupBox groupBox_log_file_action;
        private System.Windows.Forms.ComboBox comboBox_log_time_stamp_format;
        private System.Windows.Forms.Label label_log_time_stamp_format_example;
        private System.Windows.Forms.Label label_log_time_stamp_format;
    }
}
