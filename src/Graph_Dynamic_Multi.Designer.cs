namespace Easy_Power
{
    partial class Graph_Dynamic_Multi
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Graph_Dynamic_Multi));
            this.panel12 = new System.Windows.Forms.Panel();
            this.button_devices = new System.Windows.Forms.Button();
            this.winChartViewer1 = new ChartDirector.WinChartViewer();
            this.groupBox_show_plots = new System.Windows.Forms.GroupBox();
            this.checkBox_set_power = new System.Windows.Forms.CheckBox();
            this.checkBox_set_voltage = new System.Windows.Forms.CheckBox();
            this.checkBox_set_current = new System.Windows.Forms.CheckBox();
            this.label_set_value = new System.Windows.Forms.Label();
            this.label_actual_value = new System.Windows.Forms.Label();
            this.checkBox_actual_power = new System.Windows.Forms.CheckBox();
            this.checkBox_actual_voltage = new System.Windows.Forms.CheckBox();
            this.checkBox_actual_current = new System.Windows.Forms.CheckBox();
            this.groupBox_measure_value = new System.Windows.Forms.GroupBox();
            this.label_maximum_W = new System.Windows.Forms.Label();
            this.label_maximum_A = new System.Windows.Forms.Label();
            this.label_maximum_V = new System.Windows.Forms.Label();
            this.label_minimum_W = new System.Windows.Forms.Label();
            this.label_minimum_A = new System.Windows.Forms.Label();
            this.label_minimum_V = new System.Windows.Forms.Label();
            this.label_average_W = new System.Windows.Forms.Label();
            this.label_average_A = new System.Windows.Forms.Label();
            this.label_average_V = new System.Windows.Forms.Label();
            this.label_avg_power = new System.Windows.Forms.Label();
            this.label_minimum = new System.Windows.Forms.Label();
            this.label_avg_current = new System.Windows.Forms.Label();
            this.label_maximum = new System.Windows.Forms.Label();
            this.label_avg_voltage = new System.Windows.Forms.Label();
            this.label_average = new System.Windows.Forms.Label();
            this.label_max_power = new System.Windows.Forms.Label();
            this.label_min_voltage = new System.Windows.Forms.Label();
            this.label_max_current = new System.Windows.Forms.Label();
            this.label_min_current = new System.Windows.Forms.Label();
            this.label_max_voltage = new System.Windows.Forms.Label();
            this.label_min_power = new System.Windows.Forms.Label();
            this.groupBox_trigger_threshold = new System.Windows.Forms.GroupBox();
            this.label_trigger_W = new System.Windows.Forms.Label();
            this.checkBox_trigger_voltage = new System.Windows.Forms.CheckBox();
            this.label_trigger_A = new System.Windows.Forms.Label();
            this.textBox_trigger_voltage = new System.Windows.Forms.TextBox();
            this.label_trigger_V = new System.Windows.Forms.Label();
            this.textBox_trigger_current = new System.Windows.Forms.TextBox();
            this.checkBox_trigger_power = new System.Windows.Forms.CheckBox();
            this.textBox_trigger_power = new System.Windows.Forms.TextBox();
            this.checkBox_trigger_current = new System.Windows.Forms.CheckBox();
            this.groupBox_sample_interval = new System.Windows.Forms.GroupBox();
            this.label_mili_sec = new System.Windows.Forms.Label();
            this.checkBox_minimum = new System.Windows.Forms.CheckBox();
            this.numericUpDown_ms = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_hour = new System.Windows.Forms.NumericUpDown();
            this.label_sec = new System.Windows.Forms.Label();
            this.label_hour = new System.Windows.Forms.Label();
            this.numericUpDown_sec = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_min = new System.Windows.Forms.NumericUpDown();
            this.label_minute = new System.Windows.Forms.Label();
            this.pictureBox_play = new System.Windows.Forms.PictureBox();
            this.label_start = new System.Windows.Forms.Label();
            this.label_pause = new System.Windows.Forms.Label();
            this.pictureBox_pause = new System.Windows.Forms.PictureBox();
            this.label_stop = new System.Windows.Forms.Label();
            this.pictureBox_stop = new System.Windows.Forms.PictureBox();
            this.pointerPB = new System.Windows.Forms.RadioButton();
            this.zoomInPB = new System.Windows.Forms.RadioButton();
            this.zoomOutPB = new System.Windows.Forms.RadioButton();
            this.savePB = new System.Windows.Forms.Button();
            this.dataRateTimer = new System.Windows.Forms.Timer(this.components);
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.button_save_data = new System.Windows.Forms.Button();
            this.saveFileDialog_log = new System.Windows.Forms.SaveFileDialog();
            this.timer_track_line = new System.Windows.Forms.Timer(this.components);
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.winChartViewer1)).BeginInit();
            this.groupBox_show_plots.SuspendLayout();
            this.groupBox_measure_value.SuspendLayout();
            this.groupBox_trigger_threshold.SuspendLayout();
            this.groupBox_sample_interval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_play)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_stop)).BeginInit();
            this.SuspendLayout();
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel12.Controls.Add(this.button_devices);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // button_devices
            // 
            resources.ApplyResources(this.button_devices, "button_devices");
            this.button_devices.Name = "button_devices";
            this.button_devices.UseVisualStyleBackColor = true;
            this.button_devices.Click += new System.EventHandler(this.button_devices_Click);
            // 
            // winChartViewer1
            // 
            this.winChartViewer1.AutoPopDelay = 1000000;
            this.winChartViewer1.InitialDelay = 1;
            resources.ApplyResources(this.winChartViewer1, "winChartViewer1");
            this.winChartViewer1.Name = "winChartViewer1";
            this.winChartViewer1.ReshowDelay = 1;
            this.winChartViewer1.TabStop = false;
            this.winChartViewer1.MouseMovePlotArea += new System.Windows.Forms.MouseEventHandler(this.winChartViewer1_MouseMovePlotArea);
            this.winChartViewer1.ViewPortChanged += new ChartDirector.WinViewPortEventHandler(this.winChartViewer1_ViewPortChanged);
            this.winChartViewer1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.winChartViewer1_MouseUp);
            // 
            // groupBox_show_plots
            // 
            this.groupBox_show_plots.Controls.Add(this.checkBox_set_power);
            this.groupBox_show_plots.Controls.Add(this.checkBox_set_voltage);
            this.groupBox_show_plots.Controls.Add(this.checkBox_set_current);
            this.groupBox_show_plots.Controls.Add(this.label_set_value);
            this.groupBox_show_plots.Controls.Add(this.label_actual_value);
            this.groupBox_show_plots.Controls.Add(this.checkBox_actual_power);
            this.groupBox_show_plots.Controls.Add(this.checkBox_actual_voltage);
            this.groupBox_show_plots.Controls.Add(this.checkBox_actual_current);
            resources.ApplyResources(this.groupBox_show_plots, "groupBox_show_plots");
            this.groupBox_show_plots.Name = "groupBox_show_plots";
            this.groupBox_show_plots.TabStop = false;
            // 
            // checkBox_set_power
            // 
            resources.ApplyResources(this.checkBox_set_power, "checkBox_set_power");
            this.checkBox_set_power.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_set_power.Checked = true;
            this.checkBox_set_power.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_set_power.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.checkBox_set_power.Name = "checkBox_set_power";
            this.checkBox_set_power.UseVisualStyleBackColor = false;
            this.checkBox_set_power.CheckedChanged += new System.EventHandler(this.checkBox_set_power_CheckedChanged);
            // 
            // checkBox_set_voltage
            // 
            resources.ApplyResources(this.checkBox_set_voltage, "checkBox_set_voltage");
            this.checkBox_set_voltage.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_set_voltage.Checked = true;
            this.checkBox_set_voltage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_set_voltage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.checkBox_set_voltage.Name = "checkBox_set_voltage";
            this.checkBox_set_voltage.UseVisualStyleBackColor = false;
            this.checkBox_set_voltage.CheckedChanged += new System.EventHandler(this.checkBox_set_voltage_CheckedChanged);
            // 
            // checkBox_set_current
            // 
            resources.ApplyResources(this.checkBox_set_current, "checkBox_set_current");
            this.checkBox_set_current.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_set_current.Checked = true;
            this.checkBox_set_current.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_set_current.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.checkBox_set_current.Name = "checkBox_set_current";
            this.checkBox_set_current.UseVisualStyleBackColor = false;
            this.checkBox_set_current.CheckedChanged += new System.EventHandler(this.checkBox_set_current_CheckedChanged);
            // 
            // label_set_value
            // 
            resources.ApplyResources(this.label_set_value, "label_set_value");
            this.label_set_value.Name = "label_set_value";
            // 
            // label_actual_value
            // 
            resources.ApplyResources(this.label_actual_value, "label_actual_value");
            this.label_actual_value.Name = "label_actual_value";
            // 
            // checkBox_actual_power
            // 
            resources.ApplyResources(this.checkBox_actual_power, "checkBox_actual_power");
            this.checkBox_actual_power.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_actual_power.Checked = true;
            this.checkBox_actual_power.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_actual_power.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.checkBox_actual_power.Name = "checkBox_actual_power";
            this.checkBox_actual_power.UseVisualStyleBackColor = false;
            this.checkBox_actual_power.CheckedChanged += new System.EventHandler(this.checkBox_actual_power_CheckedChanged);
            // 
            // checkBox_actual_voltage
            // 
            resources.ApplyResources(this.checkBox_actual_voltage, "checkBox_actual_voltage");
            this.checkBox_actual_voltage.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_actual_voltage.Checked = true;
            this.checkBox_actual_voltage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_actual_voltage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.checkBox_actual_voltage.Name = "checkBox_actual_voltage";
            this.checkBox_actual_voltage.UseVisualStyleBackColor = false;
            this.checkBox_actual_voltage.CheckedChanged += new System.EventHandler(this.checkBox_actual_voltage_CheckedChanged);
            // 
            // checkBox_actual_current
            // 
            resources.ApplyResources(this.checkBox_actual_current, "checkBox_actual_current");
            this.checkBox_actual_current.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_actual_current.Checked = true;
            this.checkBox_actual_current.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_actual_current.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.checkBox_actual_current.Name = "checkBox_actual_current";
            this.checkBox_actual_current.UseVisualStyleBackColor = false;
            this.checkBox_actual_current.CheckedChanged += new System.EventHandler(this.checkBox_actual_current_CheckedChanged);
            // 
            // groupBox_measure_value
            // 
            this.groupBox_measure_value.Controls.Add(this.label_maximum_W);
            this.groupBox_measure_value.Controls.Add(this.label_maximum_A);
            this.groupBox_measure_value.Controls.Add(this.label_maximum_V);
            this.groupBox_measure_value.Controls.Add(this.label_minimum_W);
            this.groupBox_measure_value.Controls.Add(this.label_minimum_A);
            this.groupBox_measure_value.Controls.Add(this.label_minimum_V);
            this.groupBox_measure_value.Controls.Add(this.label_average_W);
            this.groupBox_measure_value.Controls.Add(this.label_average_A);
            this.groupBox_measure_value.Controls.Add(this.label_average_V);
            this.groupBox_measure_value.Controls.Add(this.label_avg_power);
            this.groupBox_measure_value.Controls.Add(this.label_minimum);
            this.groupBox_measure_value.Controls.Add(this.label_avg_current);
            this.groupBox_measure_value.Controls.Add(this.label_maximum);
            this.groupBox_measure_value.Controls.Add(this.label_avg_voltage);
            this.groupBox_measure_value.Controls.Add(this.label_average);
            this.groupBox_measure_value.Controls.Add(this.label_max_power);
            this.groupBox_measure_value.Controls.Add(this.label_min_voltage);
            this.groupBox_measure_value.Controls.Add(this.label_max_current);
            this.groupBox_measure_value.Controls.Add(this.label_min_current);
            this.groupBox_measure_value.Controls.Add(this.label_max_voltage);
            this.groupBox_measure_value.Controls.Add(this.label_min_power);
            resources.ApplyResources(this.groupBox_measure_value, "groupBox_measure_value");
            this.groupBox_measure_value.ForeColor = System.Drawing.SystemColors.GrayText;
            this.groupBox_measure_value.Name = "groupBox_measure_value";
            this.groupBox_measure_value.TabStop = false;
            // 
            // label_maximum_W
            // 
            resources.ApplyResources(this.label_maximum_W, "label_maximum_W");
            this.label_maximum_W.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_maximum_W.Name = "label_maximum_W";
            // 
            // label_maximum_A
            // 
            resources.ApplyResources(this.label_maximum_A, "label_maximum_A");
            this.label_maximum_A.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_maximum_A.Name = "label_maximum_A";
            // 
            // label_maximum_V
            // 
            resources.ApplyResources(this.label_maximum_V, "label_maximum_V");
            this.label_maximum_V.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_maximum_V.Name = "label_maximum_V";
            // 
            // label_minimum_W
            // 
            resources.ApplyResources(this.label_minimum_W, "label_minimum_W");
            this.label_minimum_W.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_minimum_W.Name = "label_minimum_W";
            // 
            // label_minimum_A
            // 
            resources.ApplyResources(this.label_minimum_A, "label_minimum_A");
            this.label_minimum_A.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_minimum_A.Name = "label_minimum_A";
            // 
            // label_minimum_V
            // 
            resources.ApplyResources(this.label_minimum_V, "label_minimum_V");
            this.label_minimum_V.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_minimum_V.Name = "label_minimum_V";
            // 
            // label_average_W
            // 
            resources.ApplyResources(this.label_average_W, "label_average_W");
            this.label_average_W.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_average_W.Name = "label_average_W";
            // 
            // label_average_A
            // 
            resources.ApplyResources(this.label_average_A, "label_average_A");
            this.label_average_A.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_average_A.Name = "label_average_A";
            // 
            // label_average_V
            // 
            resources.ApplyResources(this.label_average_V, "label_average_V");
            this.label_average_V.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_average_V.Name = "label_average_V";
            // 
            // label_avg_power
            // 
            resources.ApplyResources(this.label_avg_power, "label_avg_power");
            this.label_avg_power.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_avg_power.Name = "label_avg_power";
            // 
            // label_minimum
            // 
            resources.ApplyResources(this.label_minimum, "label_minimum");
            this.label_minimum.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_minimum.Name = "label_minimum";
            // 
            // label_avg_current
            // 
            resources.ApplyResources(this.label_avg_current, "label_avg_current");
            this.label_avg_current.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_avg_current.Name = "label_avg_current";
            // 
            // label_maximum
            // 
            resources.ApplyResources(this.label_maximum, "label_maximum");
            this.label_maximum.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_maximum.Name = "label_maximum";
            // 
            // label_avg_voltage
            // 
            resources.ApplyResources(this.label_avg_voltage, "label_avg_voltage");
            this.label_avg_voltage.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_avg_voltage.Name = "label_avg_voltage";
            // 
            // label_average
            // 
            resources.ApplyResources(this.label_average, "label_average");
            this.label_average.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_average.Name = "label_average";
            // 
            // label_max_power
            // 
            resources.ApplyResources(this.label_max_power, "label_max_power");
            this.label_max_power.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_max_power.Name = "label_max_power";
            // 
            // label_min_voltage
            // 
            resources.ApplyResources(this.label_min_voltage, "label_min_voltage");
            this.label_min_voltage.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_min_voltage.Name = "label_min_voltage";
            // 
            // label_max_current
            // 
            resources.ApplyResources(this.label_max_current, "label_max_current");
            this.label_max_current.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_max_current.Name = "label_max_current";
            // 
            // label_min_current
            // 
            resources.ApplyResources(this.label_min_current, "label_min_current");
            this.label_min_current.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_min_current.Name = "label_min_current";
            // 
            // label_max_voltage
            // 
            resources.ApplyResources(this.label_max_voltage, "label_max_voltage");
            this.label_max_voltage.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_max_voltage.Name = "label_max_voltage";
            // 
            // label_min_power
            // 
            resources.ApplyResources(this.label_min_power, "label_min_power");
            this.label_min_power.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_min_power.Name = "label_min_power";
            // 
            // groupBox_trigger_threshold
            // 
            this.groupBox_trigger_threshold.Controls.Add(this.label_trigger_W);
            this.groupBox_trigger_threshold.Controls.Add(this.checkBox_trigger_voltage);
            this.groupBox_trigger_threshold.Controls.Add(this.label_trigger_A);
            this.groupBox_trigger_threshold.Controls.Add(this.textBox_trigger_voltage);
            this.groupBox_trigger_threshold.Controls.Add(this.label_trigger_V);
            this.groupBox_trigger_threshold.Controls.Add(this.textBox_trigger_current);
            this.groupBox_trigger_threshold.Controls.Add(this.checkBox_trigger_power);
            this.groupBox_trigger_threshold.Controls.Add(this.textBox_trigger_power);
            this.groupBox_trigger_threshold.Controls.Add(this.checkBox_trigger_current);
            resources.ApplyResources(this.groupBox_trigger_threshold, "groupBox_trigger_threshold");
            this.groupBox_trigger_threshold.Name = "groupBox_trigger_threshold";
            this.groupBox_trigger_threshold.TabStop = false;
            this.groupBox_trigger_threshold.MouseHover += new System.EventHandler(this.groupBox3_MouseHover);
            // 
            // label_trigger_W
            // 
            resources.ApplyResources(this.label_trigger_W, "label_trigger_W");
            this.label_trigger_W.Name = "label_trigger_W";
            this.label_trigger_W.MouseHover += new System.EventHandler(this.groupBox3_MouseHover);
            // 
            // checkBox_trigger_voltage
            // 
            resources.ApplyResources(this.checkBox_trigger_voltage, "checkBox_trigger_voltage");
            this.checkBox_trigger_voltage.Name = "checkBox_trigger_voltage";
            this.checkBox_trigger_voltage.UseVisualStyleBackColor = true;
            this.checkBox_trigger_voltage.CheckedChanged += new System.EventHandler(this.checkBox_trigger_voltage_CheckedChanged);
            this.checkBox_trigger_voltage.MouseHover += new System.EventHandler(this.checkBox_trigger_power_MouseHover);
            // 
            // label_trigger_A
            // 
            resources.ApplyResources(this.label_trigger_A, "label_trigger_A");
            this.label_trigger_A.Name = "label_trigger_A";
            this.label_trigger_A.MouseHover += new System.EventHandler(this.groupBox3_MouseHover);
            // 
            // textBox_trigger_voltage
            // 
            resources.ApplyResources(this.textBox_trigger_voltage, "textBox_trigger_voltage");
            this.textBox_trigger_voltage.BackColor = System.Drawing.Color.White;
            this.textBox_trigger_voltage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_trigger_voltage.ForeColor = System.Drawing.Color.Black;
            this.textBox_trigger_voltage.Name = "textBox_trigger_voltage";
            this.textBox_trigger_voltage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_trigger_voltage_KeyDown);
            this.textBox_trigger_voltage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_trigger_voltage_KeyPress);
            this.textBox_trigger_voltage.Leave += new System.EventHandler(this.textBox_trigger_voltage_Leave);
            this.textBox_trigger_voltage.MouseHover += new System.EventHandler(this.textBox_trigger_voltage_MouseHover);
            // 
            // label_trigger_V
            // 
            resources.ApplyResources(this.label_trigger_V, "label_trigger_V");
            this.label_trigger_V.Name = "label_trigger_V";
            this.label_trigger_V.MouseHover += new System.EventHandler(this.groupBox3_MouseHover);
            // 
            // textBox_trigger_current
            // 
            resources.ApplyResources(this.textBox_trigger_current, "textBox_trigger_current");
            this.textBox_trigger_current.BackColor = System.Drawing.Color.White;
            this.textBox_trigger_current.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_trigger_current.ForeColor = System.Drawing.Color.Black;
            this.textBox_trigger_current.Name = "textBox_trigger_current";
            this.textBox_trigger_current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_trigger_current_KeyDown);
            this.textBox_trigger_current.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_trigger_current_KeyPress);
            this.textBox_trigger_current.Leave += new System.EventHandler(this.textBox_trigger_current_Leave);
            this.textBox_trigger_current.MouseHover += new System.EventHandler(this.textBox_trigger_current_MouseHover);
            // 
            // checkBox_trigger_power
            // 
            resources.ApplyResources(this.checkBox_trigger_power, "checkBox_trigger_power");
            this.checkBox_trigger_power.Name = "checkBox_trigger_power";
            this.checkBox_trigger_power.UseVisualStyleBackColor = true;
            this.checkBox_trigger_power.CheckedChanged += new System.EventHandler(this.checkBox_trigger_power_CheckedChanged);
            this.checkBox_trigger_power.MouseHover += new System.EventHandler(this.checkBox_trigger_power_MouseHover);
            // 
            // textBox_trigger_power
            // 
            resources.ApplyResources(this.textBox_trigger_power, "textBox_trigger_power");
            this.textBox_trigger_power.BackColor = System.Drawing.Color.White;
            this.textBox_trigger_power.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_trigger_power.ForeColor = System.Drawing.Color.Black;
            this.textBox_trigger_power.Name = "textBox_trigger_power";
            this.textBox_trigger_power.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_trigger_power_KeyDown);
            this.textBox_trigger_power.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_trigger_power_KeyPress);
            this.textBox_trigger_power.Leave += new System.EventHandler(this.textBox_trigger_power_Leave);
            this.textBox_trigger_power.MouseHover += new System.EventHandler(this.textBox_trigger_power_MouseHover);
            // 
            // checkBox_trigger_current
            // 
            resources.ApplyResources(this.checkBox_trigger_current, "checkBox_trigger_current");
            this.checkBox_trigger_current.Name = "checkBox_trigger_current";
            this.checkBox_trigger_current.UseVisualStyleBackColor = true;
            this.checkBox_trigger_current.CheckedChanged += new System.EventHandler(this.checkBox_trigger_current_CheckedChanged);
            this.checkBox_trigger_current.MouseHover += new System.EventHandler(this.checkBox_trigger_current_MouseHover);
            // 
            // groupBox_sample_interval
            // 
            this.groupBox_sample_interval.Controls.Add(this.label_mili_sec);
            this.groupBox_sample_interval.Controls.Add(this.checkBox_minimum);
            this.groupBox_sample_interval.Controls.Add(this.numericUpDown_ms);
            this.groupBox_sample_interval.Controls.Add(this.numericUpDown_hour);
            this.groupBox_sample_interval.Controls.Add(this.label_sec);
            this.groupBox_sample_interval.Controls.Add(this.label_hour);
            this.groupBox_sample_interval.Controls.Add(this.numericUpDown_sec);
            this.groupBox_sample_interval.Controls.Add(this.numericUpDown_min);
            this.groupBox_sample_interval.Controls.Add(this.label_minute);
            resources.ApplyResources(this.groupBox_sample_interval, "groupBox_sample_interval");
            this.groupBox_sample_interval.Name = "groupBox_sample_interval";
            this.groupBox_sample_interval.TabStop = false;
            // 
            // label_mili_sec
            // 
            resources.ApplyResources(this.label_mili_sec, "label_mili_sec");
            this.label_mili_sec.Name = "label_mili_sec";
            // 
            // checkBox_minimum
            // 
            resources.ApplyResources(this.checkBox_minimum, "checkBox_minimum");
            this.checkBox_minimum.Name = "checkBox_minimum";
            this.checkBox_minimum.UseVisualStyleBackColor = true;
            this.checkBox_minimum.CheckedChanged += new System.EventHandler(this.checkBox_minimum_CheckedChanged);
            // 
            // numericUpDown_ms
            // 
            resources.ApplyResources(this.numericUpDown_ms, "numericUpDown_ms");
            this.numericUpDown_ms.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_ms.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numericUpDown_ms.Name = "numericUpDown_ms";
            this.numericUpDown_ms.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDown_ms.ValueChanged += new System.EventHandler(this.numericUpDown_ms_ValueChanged);
            this.numericUpDown_ms.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_hour_KeyPress);
            // 
            // numericUpDown_hour
            // 
            resources.ApplyResources(this.numericUpDown_hour, "numericUpDown_hour");
            this.numericUpDown_hour.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDown_hour.Name = "numericUpDown_hour";
            this.numericUpDown_hour.ValueChanged += new System.EventHandler(this.numericUpDown_hour_ValueChanged);
            this.numericUpDown_hour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_hour_KeyPress);
            // 
            // label_sec
            // 
            resources.ApplyResources(this.label_sec, "label_sec");
            this.label_sec.Name = "label_sec";
            // 
            // label_hour
            // 
            resources.ApplyResources(this.label_hour, "label_hour");
            this.label_hour.Name = "label_hour";
            // 
            // numericUpDown_sec
            // 
            resources.ApplyResources(this.numericUpDown_sec, "numericUpDown_sec");
            this.numericUpDown_sec.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown_sec.Name = "numericUpDown_sec";
            this.numericUpDown_sec.ValueChanged += new System.EventHandler(this.numericUpDown_sec_ValueChanged);
            this.numericUpDown_sec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_hour_KeyPress);
            // 
            // numericUpDown_min
            // 
            resources.ApplyResources(this.numericUpDown_min, "numericUpDown_min");
            this.numericUpDown_min.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown_min.Name = "numericUpDown_min";
            this.numericUpDown_min.ValueChanged += new System.EventHandler(this.numericUpDown_min_ValueChanged);
            this.numericUpDown_min.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_hour_KeyPress);
            // 
            // label_minute
            // 
            resources.ApplyResources(this.label_minute, "label_minute");
            this.label_minute.Name = "label_minute";
            // 
            // pictureBox_play
            // 
            this.pictureBox_play.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_play, "pictureBox_play");
            this.pictureBox_play.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
            this.pictureBox_play.Name = "pictureBox_play";
            this.pictureBox_play.TabStop = false;
            this.pictureBox_play.Click += new System.EventHandler(this.pictureBox_play_Click);
            this.pictureBox_play.MouseLeave += new System.EventHandler(this.pictureBox_play_MouseLeave);
            this.pictureBox_play.MouseHover += new System.EventHandler(this.pictureBox_play_MouseHover);
            // 
            // label_start
            // 
            resources.ApplyResources(this.label_start, "label_start");
            this.label_start.Name = "label_start";
            // 
            // label_pause
            // 
            resources.ApplyResources(this.label_pause, "label_pause");
            this.label_pause.Name = "label_pause";
            // 
            // pictureBox_pause
            // 
            this.pictureBox_pause.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_pause, "pictureBox_pause");
            this.pictureBox_pause.Image = global::Easy_Power.Properties.Resources.button_pause_grey_x48;
            this.pictureBox_pause.Name = "pictureBox_pause";
            this.pictureBox_pause.TabStop = false;
            this.pictureBox_pause.Click += new System.EventHandler(this.pictureBox_pause_Click);
            this.pictureBox_pause.MouseLeave += new System.EventHandler(this.pictureBox_pause_MouseLeave);
            this.pictureBox_pause.MouseHover += new System.EventHandler(this.pictureBox_pause_MouseHover);
            // 
            // label_stop
            // 
            resources.ApplyResources(this.label_stop, "label_stop");
            this.label_stop.Name = "label_stop";
            // 
            // pictureBox_stop
            // 
            this.pictureBox_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_stop, "pictureBox_stop");
            this.pictureBox_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_stop.Name = "pictureBox_stop";
            this.pictureBox_stop.TabStop = false;
            this.pictureBox_stop.Click += new System.EventHandler(this.pictureBox_stop_Click);
            this.pictureBox_stop.MouseLeave += new System.EventHandler(this.pictureBox_stop_MouseLeave);
            this.pictureBox_stop.MouseHover += new System.EventHandler(this.pictureBox_stop_MouseHover);
            // 
            // pointerPB
            // 
            this.pointerPB.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.pointerPB, "pointerPB");
            this.pointerPB.Name = "pointerPB";
            this.pointerPB.CheckedChanged += new System.EventHandler(this.pointerPB_CheckedChanged);
            // 
            // zoomInPB
            // 
            this.zoomInPB.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.zoomInPB, "zoomInPB");
            this.zoomInPB.Name = "zoomInPB";
            this.zoomInPB.CheckedChanged += new System.EventHandler(this.zoomInPB_CheckedChanged);
            // 
            // zoomOutPB
            // 
            this.zoomOutPB.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.zoomOutPB, "zoomOutPB");
            this.zoomOutPB.Name = "zoomOutPB";
            this.zoomOutPB.CheckedChanged += new System.EventHandler(this.zoomOutPB_CheckedChanged);
            // 
            // savePB
            // 
            this.savePB.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.savePB, "savePB");
            this.savePB.Name = "savePB";
            this.savePB.Click += new System.EventHandler(this.savePB_Click);
            // 
            // dataRateTimer
            // 
            this.dataRateTimer.Interval = 500;
            this.dataRateTimer.Tick += new System.EventHandler(this.dataRateTimer_Tick);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.BackColor = System.Drawing.Color.White;
            this.hScrollBar1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.hScrollBar1, "hScrollBar1");
            this.hScrollBar1.Maximum = 1000000000;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
            // 
            // button_save_data
            // 
            this.button_save_data.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_save_data, "button_save_data");
            this.button_save_data.Name = "button_save_data";
            this.button_save_data.Click += new System.EventHandler(this.button_save_data_Click);
            // 
            // saveFileDialog_log
            // 
            this.saveFileDialog_log.DefaultExt = "csv";
            resources.ApplyResources(this.saveFileDialog_log, "saveFileDialog_log");
            this.saveFileDialog_log.FilterIndex = 2;
            this.saveFileDialog_log.RestoreDirectory = true;
            // 
            // timer_track_line
            // 
            this.timer_track_line.Enabled = true;
            this.timer_track_line.Interval = 300;
            this.timer_track_line.Tick += new System.EventHandler(this.timer_track_line_Tick);
            // 
            // Graph_Dynamic_Multi
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.button_save_data);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.savePB);
            this.Controls.Add(this.pointerPB);
            this.Controls.Add(this.zoomInPB);
            this.Controls.Add(this.zoomOutPB);
            this.Controls.Add(this.label_stop);
            this.Controls.Add(this.pictureBox_stop);
            this.Controls.Add(this.label_pause);
            this.Controls.Add(this.pictureBox_pause);
            this.Controls.Add(this.label_start);
            this.Controls.Add(this.pictureBox_play);
            this.Controls.Add(this.groupBox_sample_interval);
            this.Controls.Add(this.groupBox_trigger_threshold);
            this.Controls.Add(this.groupBox_measure_value);
            this.Controls.Add(this.groupBox_show_plots);
            this.Controls.Add(this.winChartViewer1);
            this.Controls.Add(this.panel12);
            this.MaximizeBox = false;
            this.Name = "Graph_Dynamic_Multi";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Graph_Dynamic_FormClosing);
            this.Load += new System.EventHandler(this.Graph_Dynamic_Load);
            this.SizeChanged += new System.EventHandler(this.Graph_Dynamic_SizeChanged);
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.winChartViewer1)).EndInit();
            this.groupBox_show_plots.ResumeLayout(false);
            this.groupBox_show_plots.PerformLayout();
            this.groupBox_measure_value.ResumeLayout(false);
            this.groupBox_measure_value.PerformLayout();
            this.groupBox_trigger_threshold.ResumeLayout(false);
            this.groupBox_trigger_threshold.PerformLayout();
            this.groupBox_sample_interval.ResumeLayout(false);
            this.groupBox_sample_interval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_play)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_stop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel12;
        private ChartDirector.WinChartViewer winChartViewer1;
        private System.Windows.Forms.GroupBox groupBox_show_plots;
        private System.Windows.Forms.CheckBox checkBox_actual_power;
        private System.Windows.Forms.CheckBox checkBox_actual_voltage;
        private System.Windows.Forms.CheckBox checkBox_actual_current;
        private System.Windows.Forms.GroupBox groupBox_measure_value;
        private System.Windows.Forms.Label label_avg_power;
        private System.Windows.Forms.Label label_minimum;
        private System.Windows.Forms.Label label_avg_current;
        private System.Windows.Forms.Label label_maximum;
        private System.Windows.Forms.Label label_avg_voltage;
        private System.Windows.Forms.Label label_average;
        private System.Windows.Forms.Label label_max_power;
        private System.Windows.Forms.Label label_min_voltage;
        private System.Windows.Forms.Label label_max_current;
        private System.Windows.Forms.Label label_min_current;
        private System.Windows.Forms.Label label_max_voltage;
        private System.Windows.Forms.Label label_min_power;
        private System.Windows.Forms.GroupBox groupBox_trigger_threshold;
        private System.Windows.Forms.Label label_trigger_W;
        private System.Windows.Forms.CheckBox checkBox_trigger_voltage;
        private System.Windows.Forms.Label label_trigger_A;
        private System.Windows.Forms.TextBox textBox_trigger_voltage;
        private System.Windows.Forms.Label label_trigger_V;
        private System.Windows.Forms.TextBox textBox_trigger_current;
        private System.Windows.Forms.CheckBox checkBox_trigger_power;
        private System.Windows.Forms.TextBox textBox_trigger_power;
        private System.Windows.Forms.CheckBox checkBox_trigger_current;
        private System.Windows.Forms.GroupBox groupBox_sample_interval;
        private System.Windows.Forms.CheckBox checkBox_minimum;
        private System.Windows.Forms.Label label_mili_sec;
        private System.Windows.Forms.NumericUpDown numericUpDown_ms;
        private System.Windows.Forms.NumericUpDown numericUpDown_hour;
        private System.Windows.Forms.Label label_sec;
        private System.Windows.Forms.Label label_hour;
        private System.Windows.Forms.NumericUpDown numericUpDown_sec;
        private System.Windows.Forms.NumericUpDown numericUpDown_min;
        private System.Windows.Forms.Label label_minute;
        private System.Windows.Forms.PictureBox pictureBox_play;
        private System.Windows.Forms.Label label_start;
        private System.Windows.Forms.Label label_pause;
        private System.Windows.Forms.PictureBox pictureBox_pause;
        private System.Windows.Forms.Label label_stop;
        private System.Windows.Forms.PictureBox pictureBox_stop;
        private System.Windows.Forms.RadioButton pointerPB;
        private System.Windows.Forms.RadioButton zoomInPB;
        private System.Windows.Forms.RadioButton zoomOutPB;
        private System.Windows.Forms.Button savePB;
        internal System.Windows.Forms.Timer dataRateTimer;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.Button button_save_data;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_log;
        private System.Windows.Forms.CheckBox checkBox_set_power;
        private System.Windows.Forms.CheckBox checkBox_set_voltage;
        private System.Windows.Forms.CheckBox checkBox_set_current;
        private System.Windows.Forms.Label label_set_value;
        private System.Windows.Forms.Label label_actual_value;
        private System.Windows.Forms.Label label_average_W;
        private System.Windows.Forms.Label label_average_A;
        private System.Windows.Forms.Label label_average_V;
        private System.Windows.Forms.Label label_maximum_W;
        private System.Windows.Forms.Label label_maximum_A;
        private System.Windows.Forms.Label label_maximum_V;
        private System.Windows.Forms.Label label_minimum_W;
        private System.Windows.Forms.Label label_minimum_A;
        private System.Windows.Forms.Label label_minimum_V;
        private System.Windows.Forms.Timer timer_track_line;
        private System.Windows.Forms.Button button_devices;
    }
}
