namespace Easy_Power
{
    public partial class FunctionGen
    {
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponentPart10()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionGen));
            this.textBox_sandia_irradiance_ref.ReadOnly = true;
            this.textBox_sandia_irradiance_ref.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_irradiance_ref_KeyDown);
            this.textBox_sandia_irradiance_ref.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_umpp_KeyPress);
            this.textBox_sandia_irradiance_ref.Leave += new System.EventHandler(this.textBox_sandia_irradiance_ref_Leave);
            // 
            // textBox_sandia_temperature
            // 
            this.textBox_sandia_temperature.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_temperature, "textBox_sandia_temperature");
            this.textBox_sandia_temperature.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_temperature.Name = "textBox_sandia_temperature";
            this.textBox_sandia_temperature.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_temperature_KeyDown);
            this.textBox_sandia_temperature.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_beta_KeyPress);
            this.textBox_sandia_temperature.Leave += new System.EventHandler(this.textBox_sandia_temperature_Leave);
            // 
            // label_sandia_temperature_ref
            // 
            resources.ApplyResources(this.label_sandia_temperature_ref, "label_sandia_temperature_ref");
            this.label_sandia_temperature_ref.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_temperature_ref.Name = "label_sandia_temperature_ref";
            // 
            // tabPage_sandia_calculated
            // 
            this.tabPage_sandia_calculated.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_isc_calculated);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_ff_calculated);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_ff_calculated_text);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_uoc_calculated);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_pmpp_calculated);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_pmpp_calculated_text);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_uoc_calculated_text);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_isc_calculated_A);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_pmpp_calculated_W);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_impp_calculated);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_uoc_calculated_V);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_umpp_calculated);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_umpp_calculated_text);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_isc_calculated_text);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_umpp_calculated_V);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_impp_calculated_text);
            this.tabPage_sandia_calculated.Controls.Add(this.label_sandia_impp_calculated_A);
            resources.ApplyResources(this.tabPage_sandia_calculated, "tabPage_sandia_calculated");
            this.tabPage_sandia_calculated.Name = "tabPage_sandia_calculated";
            // 
            // label_sandia_isc_calculated
            // 
            this.label_sandia_isc_calculated.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_sandia_isc_calculated, "label_sandia_isc_calculated");
            this.label_sandia_isc_calculated.Name = "label_sandia_isc_calculated";
            // 
            // label_sandia_ff_calculated
            // 
            this.label_sandia_ff_calculated.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_sandia_ff_calculated, "label_sandia_ff_calculated");
            this.label_sandia_ff_calculated.Name = "label_sandia_ff_calculated";
            // 
            // label_sandia_ff_calculated_text
            // 
            resources.ApplyResources(this.label_sandia_ff_calculated_text, "label_sandia_ff_calculated_text");
            this.label_sandia_ff_calculated_text.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_ff_calculated_text.Name = "label_sandia_ff_calculated_text";
            // 
            // label_sandia_uoc_calculated
            // 
            this.label_sandia_uoc_calculated.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_sandia_uoc_calculated, "label_sandia_uoc_calculated");
            this.label_sandia_uoc_calculated.Name = "label_sandia_uoc_calculated";
            // 
            // label_sandia_pmpp_calculated
            // 
            this.label_sandia_pmpp_calculated.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_sandia_pmpp_calculated, "label_sandia_pmpp_calculated");
            this.label_sandia_pmpp_calculated.Name = "label_sandia_pmpp_calculated";
            // 
            // label_sandia_pmpp_calculated_text
            // 
            resources.ApplyResources(this.label_sandia_pmpp_calculated_text, "label_sandia_pmpp_calculated_text");
            this.label_sandia_pmpp_calculated_text.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_pmpp_calculated_text.Name = "label_sandia_pmpp_calculated_text";
            // 
            // label_sandia_uoc_calculated_text
            // 
            resources.ApplyResources(this.label_sandia_uoc_calculated_text, "label_sandia_uoc_calculated_text");
            this.label_sandia_uoc_calculated_text.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_uoc_calculated_text.Name = "label_sandia_uoc_calculated_text";
            // 
            // label_sandia_isc_calculated_A
            // 
            resources.ApplyResources(this.label_sandia_isc_calculated_A, "label_sandia_isc_calculated_A");
            this.label_sandia_isc_calculated_A.Name = "label_sandia_isc_calculated_A";
            // 
            // label_sandia_pmpp_calculated_W
            // 
            resources.ApplyResources(this.label_sandia_pmpp_calculated_W, "label_sandia_pmpp_calculated_W");
            this.label_sandia_pmpp_calculated_W.Name = "label_sandia_pmpp_calculated_W";
            // 
            // label_sandia_impp_calculated
            // 
            this.label_sandia_impp_calculated.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_sandia_impp_calculated, "label_sandia_impp_calculated");
            this.label_sandia_impp_calculated.Name = "label_sandia_impp_calculated";
            // 
            // label_sandia_uoc_calculated_V
            // 
            resources.ApplyResources(this.label_sandia_uoc_calculated_V, "label_sandia_uoc_calculated_V");
            this.label_sandia_uoc_calculated_V.Name = "label_sandia_uoc_calculated_V";
            // 
            // label_sandia_umpp_calculated
            // 
            this.label_sandia_umpp_calculated.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_sandia_umpp_calculated, "label_sandia_umpp_calculated");
            this.label_sandia_umpp_calculated.Name = "label_sandia_umpp_calculated";
            // 
            // label_sandia_umpp_calculated_text
            // 
            resources.ApplyResources(this.label_sandia_umpp_calculated_text, "label_sandia_umpp_calculated_text");
            this.label_sandia_umpp_calculated_text.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_umpp_calculated_text.Name = "label_sandia_umpp_calculated_text";
            // 
            // label_sandia_isc_calculated_text
            // 
            resources.ApplyResources(this.label_sandia_isc_calculated_text, "label_sandia_isc_calculated_text");
            this.label_sandia_isc_calculated_text.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_isc_calculated_text.Name = "label_sandia_isc_calculated_text";
            // 
            // label_sandia_umpp_calculated_V
            // 
            resources.ApplyResources(this.label_sandia_umpp_calculated_V, "label_sandia_umpp_calculated_V");
            this.label_sandia_umpp_calculated_V.Name = "label_sandia_umpp_calculated_V";
            // 
            // label_sandia_impp_calculated_text
            // 
            resources.ApplyResources(this.label_sandia_impp_calculated_text, "label_sandia_impp_calculated_text");
            this.label_sandia_impp_calculated_text.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_impp_calculated_text.Name = "label_sandia_impp_calculated_text";
            // 
            // label_sandia_impp_calculated_A
            // 
            resources.ApplyResources(this.label_sandia_impp_calculated_A, "label_sandia_impp_calculated_A");
            this.label_sandia_impp_calculated_A.Name = "label_sandia_impp_calculated_A";
            // 
            // btn_sandia_calculate
            // 
            resources.ApplyResources(this.btn_sandia_calculate, "btn_sandia_calculate");
            this.btn_sandia_calculate.Name = "btn_sandia_calculate";
            this.btn_sandia_calculate.UseVisualStyleBackColor = true;
            this.btn_sandia_calculate.Click += new System.EventHandler(this.btn_sandia_calculate_Click);
            // 
            // pictureBox_sandia
            // 
            this.pictureBox_sandia.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_sandia, "pictureBox_sandia");
            this.pictureBox_sandia.Image = global::Easy_Power.Properties.Resources.FG_PV_Pic1;
            this.pictureBox_sandia.Name = "pictureBox_sandia";
            this.pictureBox_sandia.TabStop = false;
            // 
            // tabPage_logging
            // 
            this.tabPage_logging.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_logging.Controls.Add(this.panel_logging);
            this.tabPage_logging.Controls.Add(this.button_view_log);
            this.tabPage_logging.Controls.Add(this.button_start_log);
            resources.ApplyResources(this.tabPage_logging, "tabPage_logging");
            this.tabPage_logging.Name = "tabPage_logging";
            // 
            // panel_logging
            // 
            this.panel_logging.Controls.Add(this.label_log_time_stamp_format_example);
            this.panel_logging.Controls.Add(this.label_log_time_stamp_format);
            this.panel_logging.Controls.Add(this.comboBox_log_time_stamp_format);
            this.panel_logging.Controls.Add(this.button_log_open);
            this.panel_logging.Controls.Add(this.label_log_file_name_title);
            this.panel_logging.Controls.Add(this.button_log_new);
            this.panel_logging.Controls.Add(this.checkBox_stop_log_with_fg);
            this.panel_logging.Controls.Add(this.groupBox_file_action);
            this.panel_logging.Controls.Add(this.checkBox_start_log_with_fg);
            this.panel_logging.Controls.Add(this.label_log_file_name);
            this.panel_logging.Controls.Add(this.label_log_mili_sec);
            this.panel_logging.Controls.Add(this.numericUpDown_hour);
            this.panel_logging.Controls.Add(this.numericUpDown_ms);
            this.panel_logging.Controls.Add(this.label_log_interval);
            this.panel_logging.Controls.Add(this.label_log_sec);
            this.panel_logging.Controls.Add(this.label_log_hour);
            this.panel_logging.Controls.Add(this.numericUpDown_sec);
            this.panel_logging.Controls.Add(this.checkBox_stop_log_on_error);
            this.panel_logging.Controls.Add(this.label_log_minute);
            this.panel_logging.Controls.Add(this.numericUpDown_min);
            resources.ApplyResources(this.panel_logging, "panel_logging");
            this.panel_logging.Name = "panel_logging";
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
            // button_log_open
            // 
            resources.ApplyResources(this.button_log_open, "button_log_open");
            this.button_log_open.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_log_open.Name = "button_log_open";
            this.button_log_open.UseVisualStyleBackColor = true;
            this.button_log_open.Click += new System.EventHandler(this.button_log_open_Click);
            // 
            // label_log_file_name_title
            // 
            resources.ApplyResources(this.label_log_file_name_title, "label_log_file_name_title");
            this.label_log_file_name_title.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_log_file_name_title.Name = "label_log_file_name_title";
            // 
            // button_log_new
            // 
            resources.ApplyResources(this.button_log_new, "button_log_new");
            this.button_log_new.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_log_new.Name = "button_log_new";
            this.button_log_new.UseVisualStyleBackColor = true;
            this.button_log_new.Click += new System.EventHandler(this.button_log_new_Click);
            // 
            // checkBox_stop_log_with_fg
            // 
            resources.ApplyResources(this.checkBox_stop_log_with_fg, "checkBox_stop_log_with_fg");
            this.checkBox_stop_log_with_fg.Name = "checkBox_stop_log_with_fg";
            this.checkBox_stop_log_with_fg.UseVisualStyleBackColor = true;
            this.checkBox_stop_log_with_fg.CheckedChanged += new System.EventHandler(this.checkBox_stop_log_with_fg_CheckedChanged);
            // 
            // groupBox_file_action
            // 
            this.groupBox_file_action.Controls.Add(this.checkBox_log_overW);
            this.groupBox_file_action.Controls.Add(this.checkBox_log_attach);
            resources.ApplyResources(this.groupBox_file_action, "groupBox_file_action");
            this.groupBox_file_action.Name = "groupBox_file_action";
            this.groupBox_file_action.TabStop = false;
            // 
            // checkBox_log_overW
            // 
            resources.ApplyResources(this.checkBox_log_overW, "checkBox_log_overW");
            this.checkBox_log_overW.Checked = true;
            this.checkBox_log_overW.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_log_overW.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_log_overW.Name = "checkBox_log_overW";
            this.checkBox_log_overW.UseVisualStyleBackColor = true;
            this.checkBox_log_overW.CheckedChanged += new System.EventHandler(this.checkBox_log_overW_CheckedChanged);
            // 
            // checkBox_log_attach
            // 
            resources.ApplyResources(this.checkBox_log_attach, "checkBox_log_attach");
            this.checkBox_log_attach.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_log_attach.Name = "checkBox_log_attach";
            this.checkBox_log_attach.UseVisualStyleBackColor = true;
            this.checkBox_log_attach.CheckedChanged += new System.EventHandler(this.checkBox_log_attach_CheckedChanged);
            // 
            // checkBox_start_log_with_fg
            // 
            resources.ApplyResources(this.checkBox_start_log_with_fg, "checkBox_start_log_with_fg");
            this.checkBox_start_log_with_fg.Name = "checkBox_start_log_with_fg";
            this.checkBox_start_log_with_fg.UseVisualStyleBackColor = true;
            this.checkBox_start_log_with_fg.CheckedChanged += new System.EventHandler(this.checkBox_start_log_with_fg_CheckedChanged);
            // 
            // label_log_file_name
            // 
            this.label_log_file_name.BackColor = System.Drawing.Color.White;
            this.label_log_file_name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label_log_file_name, "label_log_file_name");
            this.label_log_file_name.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_log_file_name.Name = "label_log_file_name";
            // 
            // label_log_mili_sec
            // 
            resources.ApplyResources(this.label_log_mili_sec, "label_log_mili_sec");
            this.label_log_mili_sec.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_log_mili_sec.Name = "label_log_mili_sec";
            // 
            // numericUpDown_hour
            // 
            resources.ApplyResources(this.numericUpDown_hour, "numericUpDown_hour");
            this.numericUpDown_hour.ForeColor = System.Drawing.SystemColors.InfoText;
            this.numericUpDown_hour.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDown_hour.Name = "numericUpDown_hour";
            this.numericUpDown_hour.ValueChanged += new System.EventHandler(this.numericUpDown_hour_ValueChanged);
            // 
            // numericUpDown_ms
            // 
            resources.ApplyResources(this.numericUpDown_ms, "numericUpDown_ms");
            this.numericUpDown_ms.ForeColor = System.Drawing.SystemColors.InfoText;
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
            // 
            // label_log_interval
            // 
            resources.ApplyResources(this.label_log_interval, "label_log_interval");
            this.label_log_interval.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_log_interval.Name = "label_log_interval";
            // 
            // label_log_sec
            // 
            resources.ApplyResources(this.label_log_sec, "label_log_sec");
            this.label_log_sec.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_log_sec.Name = "label_log_sec";
            // 
            // label_log_hour
            // 
            resources.ApplyResources(this.label_log_hour, "label_log_hour");
            this.label_log_hour.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_log_hour.Name = "label_log_hour";
            // 
            // numericUpDown_sec
            // 
            resources.ApplyResources(this.numericUpDown_sec, "numericUpDown_sec");
            this.numericUpDown_sec.ForeColor = System.Drawing.SystemColors.InfoText;
            this.numericUpDown_sec.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown_sec.Name = "numericUpDown_sec";
            this.numericUpDown_sec.ValueChanged += new System.EventHandler(this.numericUpDown_sec_ValueChanged);
            // 
            // checkBox_stop_log_on_error
            // 
            resources.ApplyResources(this.checkBox_stop_log_on_error, "checkBox_stop_log_on_error");
            this.checkBox_stop_log_on_error.ForeColor = System.Drawing.SystemColors.InfoText;
            this.checkBox_stop_log_on_error.Name = "checkBox_stop_log_on_error";
            this.checkBox_stop_log_on_error.UseVisualStyleBackColor = true;
            this.checkBox_stop_log_on_error.CheckedChanged += new System.EventHandler(this.checkBox_stop_log_on_error_CheckedChanged);
            // 
            // label_log_minute
            // 
            resources.ApplyResources(this.label_log_minute, "label_log_minute");
            this.label_log_minute.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_log_minute.Name = "label_log_minute";
            // 
            // numericUpDown_min
            // 
            resources.ApplyResources(this.numericUpDown_min, "numericUpDown_min");
            this.numericUpDown_min.ForeColor = System.Drawing.SystemColors.InfoText;
            this.numericUpDown_min.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown_min.Name = "numericUpDown_min";
            this.numericUpDown_min.ValueChanged += new System.EventHandler(this.numericUpDown_min_ValueChanged);
            // 
            // button_view_log
            // 
            resources.ApplyResources(this.button_view_log, "button_view_log");
            this.button_view_log.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_view_log.Name = "button_view_log";
            this.button_view_log.UseVisualStyleBackColor = true;
            this.button_view_log.Click += new System.EventHandler(this.button_view_log_Click);
            // 
            // button_start_log
            // 
            resources.ApplyResources(this.button_start_log, "button_start_log");
            this.button_start_log.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_start_log.Name = "button_start_log";
            this.button_start_log.UseVisualStyleBackColor = true;
            this.button_start_log.Click += new System.EventHandler(this.button_start_log_Click);
            // 
            // tabPage_automotive
            // 
            this.tabPage_automotive.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_automotive.Controls.Add(this.groupBox_auto_step5);
            this.tabPage_automotive.Controls.Add(this.groupBox_auto_step4);
            this.tabPage_automotive.Controls.Add(this.groupBox_auto_step3);
            this.tabPage_automotive.Controls.Add(this.groupBox_auto_step2);
            this.tabPage_automotive.Controls.Add(this.groupBox_auto_step1);
            resources.ApplyResources(this.tabPage_automotive, "tabPage_automotive");
            this.tabPage_automotive.Name = "tabPage_automotive";
            // 
            // groupBox_auto_step5
            // 
            this.groupBox_auto_step5.Controls.Add(this.label_auto_stop);
            this.groupBox_auto_step5.Controls.Add(this.pictureBox_auto_stop);
            this.groupBox_auto_step5.Controls.Add(this.pictureBox_auto_start);
            this.groupBox_auto_step5.Controls.Add(this.label_auto_start);
            resources.ApplyResources(this.groupBox_auto_step5, "groupBox_auto_step5");
            this.groupBox_auto_step5.Name = "groupBox_auto_step5";
            this.groupBox_auto_step5.TabStop = false;
            // 
            // label_auto_stop
            // 
            resources.ApplyResources(this.label_auto_stop, "label_auto_stop");
            this.label_auto_stop.Name = "label_auto_stop";
            // 
            // pictureBox_auto_stop
            // 
            this.pictureBox_auto_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_auto_stop, "pictureBox_auto_stop");
            this.pictureBox_auto_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_auto_stop.Name = "pictureBox_auto_stop";
            this.pictureBox_auto_stop.TabStop = false;
            this.pictureBox_auto_stop.Click += new System.EventHandler(this.pictureBox_auto_stop_Click);
            // 
            // pictureBox_auto_start
            // 
            this.pictureBox_auto_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_auto_start, "pictureBox_auto_start");
            this.pictureBox_auto_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_auto_start.Name = "pictureBox_auto_start";
            this.pictureBox_auto_start.TabStop = false;
            this.pictureBox_auto_start.Click += new System.EventHandler(this.pictureBox_auto_start_Click);
            // 
            // label_auto_start
            // 
            resources.ApplyResources(this.label_auto_start, "label_auto_start");
            this.label_auto_start.Name = "label_auto_start";
            // 
            // groupBox_auto_step4
            // 
            this.groupBox_auto_step4.Controls.Add(this.button_auto_upload);
            resources.ApplyResources(this.groupBox_auto_step4, "groupBox_auto_step4");
            this.groupBox_auto_step4.Name = "groupBox_auto_step4";
            this.groupBox_auto_step4.TabStop = false;
            // 
            // button_auto_upload
            // 
            this.button_auto_upload.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_auto_upload.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_auto_upload, "button_auto_upload");
            this.button_auto_upload.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_auto_upload.Name = "button_auto_upload";
            this.button_auto_upload.UseVisualStyleBackColor = false;
            this.button_auto_upload.Click += new System.EventHandler(this.button_auto_upload_Click);
            // 
            // groupBox_auto_step3
            // 
            this.groupBox_auto_step3.Controls.Add(this.button_auto_show_graph);
            this.groupBox_auto_step3.Controls.Add(this.panel_auto_step3);
            resources.ApplyResources(this.groupBox_auto_step3, "groupBox_auto_step3");
            this.groupBox_auto_step3.Name = "groupBox_auto_step3";
            this.groupBox_auto_step3.TabStop = false;
            // 
            // button_auto_show_graph
            // 
            resources.ApplyResources(this.button_auto_show_graph, "button_auto_show_graph");
            this.button_auto_show_graph.Name = "button_auto_show_graph";
            this.button_auto_show_graph.UseVisualStyleBackColor = true;
            this.button_auto_show_graph.Click += new System.EventHandler(this.button_auto_show_graph_Click);
            // 
            // panel_auto_step3
            // 
            this.panel_auto_step3.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_auto_step3.Controls.Add(this.textBox_auto_end_seq);
            this.panel_auto_step3.Controls.Add(this.textBox_auto_start_seq);
            this.panel_auto_step3.Controls.Add(this.label_auto_cycles_range);
            this.panel_auto_step3.Controls.Add(this.textBox_auto_cycles);
            this.panel_auto_step3.Controls.Add(this.label_auto_cycles);
            this.panel_auto_step3.Controls.Add(this.label_auto_start_seq);
            this.panel_auto_step3.Controls.Add(this.label_auto_end_seq);
            resources.ApplyResources(this.panel_auto_step3, "panel_auto_step3");
            this.panel_auto_step3.Name = "panel_auto_step3";
            // 
            // textBox_auto_end_seq
            // 
            this.textBox_auto_end_seq.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_end_seq, "textBox_auto_end_seq");
            this.textBox_auto_end_seq.Name = "textBox_auto_end_seq";
            this.textBox_auto_end_seq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_end_seq_KeyDown);
            this.textBox_auto_end_seq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_end_seq.Leave += new System.EventHandler(this.textBox_auto_end_seq_Leave);
            // 
            // textBox_auto_start_seq
            // 
            this.textBox_auto_start_seq.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_start_seq, "textBox_auto_start_seq");
            this.textBox_auto_start_seq.Name = "textBox_auto_start_seq";
            this.textBox_auto_start_seq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_start_seq_KeyDown);
            this.textBox_auto_start_seq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_start_seq.Leave += new System.EventHandler(this.textBox_auto_start_seq_Leave);
            // 
            // label_auto_cycles_range
            // 
            resources.ApplyResources(this.label_auto_cycles_range, "label_auto_cycles_range");
            this.label_auto_cycles_range.Name = "label_auto_cycles_range";
            // 
            // textBox_auto_cycles
            // 
            this.textBox_auto_cycles.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_cycles, "textBox_auto_cycles");
            this.textBox_auto_cycles.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_auto_cycles.Name = "textBox_auto_cycles";
            this.textBox_auto_cycles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_cycles_KeyDown);
            this.textBox_auto_cycles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_cycles.Leave += new System.EventHandler(this.textBox_auto_cycles_Leave);
            // 
            // label_auto_cycles
            // 
            resources.ApplyResources(this.label_auto_cycles, "label_auto_cycles");
            this.label_auto_cycles.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_cycles.Name = "label_auto_cycles";
            // 
            // label_auto_start_seq
            // 
            resources.ApplyResources(this.label_auto_start_seq, "label_auto_start_seq");
            this.label_auto_start_seq.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_start_seq.Name = "label_auto_start_seq";
            // 
            // label_auto_end_seq
            // 
            resources.ApplyResources(this.label_auto_end_seq, "label_auto_end_seq");
            this.label_auto_end_seq.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_end_seq.Name = "label_auto_end_seq";
            // 
            // groupBox_auto_step2
            // 
            this.groupBox_auto_step2.Controls.Add(this.button_auto_clear);
            this.groupBox_auto_step2.Controls.Add(this.button_auto_save);
            this.groupBox_auto_step2.Controls.Add(this.button_auto_open);
            this.groupBox_auto_step2.Controls.Add(this.button_auto_download);
            this.groupBox_auto_step2.Controls.Add(this.panel_auto_step2);
            this.groupBox_auto_step2.Controls.Add(this.numericUpDown_auto_sequence);
            this.groupBox_auto_step2.Controls.Add(this.label_auto_sequence);
            resources.ApplyResources(this.groupBox_auto_step2, "groupBox_auto_step2");
            this.groupBox_auto_step2.Name = "groupBox_auto_step2";
            this.groupBox_auto_step2.TabStop = false;
            // 
            // button_auto_clear
            // 
            resources.ApplyResources(this.button_auto_clear, "button_auto_clear");
            this.button_auto_clear.Name = "button_auto_clear";
            this.button_auto_clear.UseVisualStyleBackColor = true;
            this.button_auto_clear.Click += new System.EventHandler(this.button_auto_clear_Click);
            // 
            // button_auto_save
            // 
            this.button_auto_save.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_auto_save.BackgroundImage = global::Easy_Power.Properties.Resources.Save_Data_WIN;
            resources.ApplyResources(this.button_auto_save, "button_auto_save");
            this.button_auto_save.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_auto_save.Name = "button_auto_save";
            this.button_auto_save.UseVisualStyleBackColor = false;
            this.button_auto_save.Click += new System.EventHandler(this.button_auto_save_Click);
            // 
            // button_auto_open
            // 
            this.button_auto_open.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_auto_open.BackgroundImage = global::Easy_Power.Properties.Resources.Open_Icon_WIN;
            resources.ApplyResources(this.button_auto_open, "button_auto_open");
            this.button_auto_open.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_auto_open.Name = "button_auto_open";
            this.button_auto_open.UseVisualStyleBackColor = false;
            this.button_auto_open.Click += new System.EventHandler(this.button_auto_open_Click);
            // 
            // button_auto_download
            // 
            this.button_auto_download.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_auto_download.BackgroundImage = global::Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_auto_download, "button_auto_download");
            this.button_auto_download.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_auto_download.Name = "button_auto_download";
            this.button_auto_download.UseVisualStyleBackColor = false;
            this.button_auto_download.Click += new System.EventHandler(this.button_auto_download_Click);
            // 
            // panel_auto_step2
            // 
            this.panel_auto_step2.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_auto_step2.Controls.Add(this.label_auto_time_range);
            this.panel_auto_step2.Controls.Add(this.label_auto_phase_unit);
            this.panel_auto_step2.Controls.Add(this.label_auto_end_freq_unit);
            this.panel_auto_step2.Controls.Add(this.label_auto_start_freq_unit);
            this.panel_auto_step2.Controls.Add(this.label_auto_end_dc_unit);
            this.panel_auto_step2.Controls.Add(this.label_auto_start_dc_unit);
            this.panel_auto_step2.Controls.Add(this.label_auto_end_ac_unit);
            this.panel_auto_step2.Controls.Add(this.label_auto_start_ac_unit);
            this.panel_auto_step2.Controls.Add(this.label_auto_end_freq_range);
            this.panel_auto_step2.Controls.Add(this.label_auto_start_dc_range);
            this.panel_auto_step2.Controls.Add(this.label_auto_end_dc_range);
            this.panel_auto_step2.Controls.Add(this.label_auto_time_unit);
            this.panel_auto_step2.Controls.Add(this.label_auto_time);
            this.panel_auto_step2.Controls.Add(this.textBox_auto_time);
            this.panel_auto_step2.Controls.Add(this.label_auto_phase_range);
            this.panel_auto_step2.Controls.Add(this.label_auto_phase);
            this.panel_auto_step2.Controls.Add(this.textBox_auto_phase);
            this.panel_auto_step2.Controls.Add(this.label_auto_start_freq_range);
            this.panel_auto_step2.Controls.Add(this.label_auto_end_freq);
            this.panel_auto_step2.Controls.Add(this.label_auto_start_freq);
            this.panel_auto_step2.Controls.Add(this.label_auto_end_dc);
            this.panel_auto_step2.Controls.Add(this.label_auto_start_dc);
            this.panel_auto_step2.Controls.Add(this.textBox_auto_end_freq);
            this.panel_auto_step2.Controls.Add(this.textBox_auto_start_freq);
            this.panel_auto_step2.Controls.Add(this.textBox_auto_end_dc);
            this.panel_auto_step2.Controls.Add(this.label_auto_start_ac_range);
            this.panel_auto_step2.Controls.Add(this.label_auto_end_ac_range);
            this.panel_auto_step2.Controls.Add(this.textBox_auto_start_dc);
            this.panel_auto_step2.Controls.Add(this.textBox_auto_end_ac);
            this.panel_auto_step2.Controls.Add(this.textBox_auto_start_ac);
            this.panel_auto_step2.Controls.Add(this.label_auto_start_ac);
            this.panel_auto_step2.Controls.Add(this.label_auto_end_ac);
            resources.ApplyResources(this.panel_auto_step2, "panel_auto_step2");
            this.panel_auto_step2.Name = "panel_auto_step2";
            // 
            // label_auto_time_range
            // 
            resources.ApplyResources(this.label_auto_time_range, "label_auto_time_range");
            this.label_auto_time_range.Name = "label_auto_time_range";
            // 
            // label_auto_phase_unit
            // 
            resources.ApplyResources(this.label_auto_phase_unit, "label_auto_phase_unit");
            this.label_auto_phase_unit.Name = "label_auto_phase_unit";
            // 
            // label_auto_end_freq_unit
            // 
            resources.ApplyResources(this.label_auto_end_freq_unit, "label_auto_end_freq_unit");
            this.label_auto_end_freq_unit.Name = "label_auto_end_freq_unit";
            // 
            // label_auto_start_freq_unit
            // 
            resources.ApplyResources(this.label_auto_start_freq_unit, "label_auto_start_freq_unit");
            this.label_auto_start_freq_unit.Name = "label_auto_start_freq_unit";
            // 
            // label_auto_end_dc_unit
            // 
            resources.ApplyResources(this.label_auto_end_dc_unit, "label_auto_end_dc_unit");
            this.label_auto_end_dc_unit.Name = "label_auto_end_dc_unit";
            // 
            // label_auto_start_dc_unit
            // 
            resources.ApplyResources(this.label_auto_start_dc_unit, "label_auto_start_dc_unit");
            this.label_auto_start_dc_unit.Name = "label_auto_start_dc_unit";
            // 
            // label_auto_end_ac_unit
            // 
            resources.ApplyResources(this.label_auto_end_ac_unit, "label_auto_end_ac_unit");
            this.label_auto_end_ac_unit.Name = "label_auto_end_ac_unit";
            // 
            // label_auto_start_ac_unit
            // 
            resources.ApplyResources(this.label_auto_start_ac_unit, "label_auto_start_ac_unit");
            this.label_auto_start_ac_unit.Name = "label_auto_start_ac_unit";
            // 
            // label_auto_end_freq_range
            // 
            resources.ApplyResources(this.label_auto_end_freq_range, "label_auto_end_freq_range");
            this.label_auto_end_freq_range.Name = "label_auto_end_freq_range";
            // 
            // label_auto_start_dc_range
            // 
            resources.ApplyResources(this.label_auto_start_dc_range, "label_auto_start_dc_range");
            this.label_auto_start_dc_range.Name = "label_auto_start_dc_range";
            // 
            // label_auto_end_dc_range
            // 
            resources.ApplyResources(this.label_auto_end_dc_range, "label_auto_end_dc_range");
            this.label_auto_end_dc_range.Name = "label_auto_end_dc_range";
            // 
            // label_auto_time_unit
            // 
            resources.ApplyResources(this.label_auto_time_unit, "label_auto_time_unit");
            this.label_auto_time_unit.Name = "label_auto_time_unit";
            // 
            // label_auto_time
            // 
            resources.ApplyResources(this.label_auto_time, "label_auto_time");
            this.label_auto_time.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_time.Name = "label_auto_time";
            // 
            // textBox_auto_time
            // 
            this.textBox_auto_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_time, "textBox_auto_time");
            this.textBox_auto_time.Name = "textBox_auto_time";
            this.textBox_auto_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_time_KeyDown);
            this.textBox_auto_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_time.Leave += new System.EventHandler(this.textBox_auto_time_Leave);
            // 
            // label_auto_phase_range
            // 
            resources.ApplyResources(this.label_auto_phase_range, "label_auto_phase_range");
            this.label_auto_phase_range.Name = "label_auto_phase_range";
            // 
            // label_auto_phase
            // 
            resources.ApplyResources(this.label_auto_phase, "label_auto_phase");
            this.label_auto_phase.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_phase.Name = "label_auto_phase";
            // 
            // textBox_auto_phase
            // 
            this.textBox_auto_phase.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_phase, "textBox_auto_phase");
            this.textBox_auto_phase.Name = "textBox_auto_phase";
            this.textBox_auto_phase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_phase_KeyDown);
            this.textBox_auto_phase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_phase.Leave += new System.EventHandler(this.textBox_auto_phase_Leave);
            // 
            // label_auto_start_freq_range
            // 
            resources.ApplyResources(this.label_auto_start_freq_range, "label_auto_start_freq_range");
            this.label_auto_start_freq_range.Name = "label_auto_start_freq_range";
            // 
            // label_auto_end_freq
            // 
            resources.ApplyResources(this.label_auto_end_freq, "label_auto_end_freq");
            this.label_auto_end_freq.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_end_freq.Name = "label_auto_end_freq";
            // 
            // label_auto_start_freq
            // 
            resources.ApplyResources(this.label_auto_start_freq, "label_auto_start_freq");
            this.label_auto_start_freq.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_start_freq.Name = "label_auto_start_freq";
            // 
            // label_auto_end_dc
            // 
            resources.ApplyResources(this.label_auto_end_dc, "label_auto_end_dc");
            this.label_auto_end_dc.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_end_dc.Name = "label_auto_end_dc";
            // 
            // label_auto_start_dc
            // 
            resources.ApplyResources(this.label_auto_start_dc, "label_auto_start_dc");
            this.label_auto_start_dc.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_start_dc.Name = "label_auto_start_dc";
            // 
            // textBox_auto_end_freq
            // 
            this.textBox_auto_end_freq.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_end_freq, "textBox_auto_end_freq");
            this.textBox_auto_end_freq.Name = "textBox_auto_end_freq";
            this.textBox_auto_end_freq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_end_freq_KeyDown);
            this.textBox_auto_end_freq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_end_freq.Leave += new System.EventHandler(this.textBox_auto_end_freq_Leave);
            // 
            // textBox_auto_start_freq
            // 
            this.textBox_auto_start_freq.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_start_freq, "textBox_auto_start_freq");
            this.textBox_auto_start_freq.Name = "textBox_auto_start_freq";
            this.textBox_auto_start_freq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_start_freq_KeyDown);
            this.textBox_auto_start_freq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_start_freq.Leave += new System.EventHandler(this.textBox_auto_start_freq_Leave);
            // 
            // textBox_auto_end_dc
            // 
            this.textBox_auto_end_dc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_end_dc, "textBox_auto_end_dc");
            this.textBox_auto_end_dc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_auto_end_dc.Name = "textBox_auto_end_dc";
            this.textBox_auto_end_dc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_end_dc_KeyDown);
            this.textBox_auto_end_dc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_end_dc.Leave += new System.EventHandler(this.textBox_auto_end_dc_Leave);
            // 
            // label_auto_start_ac_range
            // 
            resources.ApplyResources(this.label_auto_start_ac_range, "label_auto_start_ac_range");
            this.label_auto_start_ac_range.Name = "label_auto_start_ac_range";
            // 
            // label_auto_end_ac_range
            // 
            resources.ApplyResources(this.label_auto_end_ac_range, "label_auto_end_ac_range");
            this.label_auto_end_ac_range.Name = "label_auto_end_ac_range";
            // 
            // textBox_auto_start_dc
            // 
            this.textBox_auto_start_dc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_start_dc, "textBox_auto_start_dc");
            this.textBox_auto_start_dc.Name = "textBox_auto_start_dc";
            this.textBox_auto_start_dc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_start_dc_KeyDown);
            this.textBox_auto_start_dc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_start_dc.Leave += new System.EventHandler(this.textBox_auto_start_dc_Leave);
            // 
            // textBox_auto_end_ac
            // 
            this.textBox_auto_end_ac.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_end_ac, "textBox_auto_end_ac");
            this.textBox_auto_end_ac.Name = "textBox_auto_end_ac";
            this.textBox_auto_end_ac.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_end_ac_KeyDown);
            this.textBox_auto_end_ac.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_end_ac.Leave += new System.EventHandler(this.textBox_auto_end_ac_Leave);
            // 
            // textBox_auto_start_ac
            // 
            this.textBox_auto_start_ac.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_start_ac, "textBox_auto_start_ac");
            this.textBox_auto_start_ac.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_auto_start_ac.Name = "textBox_auto_start_ac";
            this.textBox_auto_start_ac.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_start_ac_KeyDown);
            this.textBox_auto_start_ac.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_start_ac.Leave += new System.EventHandler(this.textBox_auto_start_ac_Leave);
            // 
            // label_auto_start_ac
            // 
            resources.ApplyResources(this.label_auto_start_ac, "label_auto_start_ac");
            this.label_auto_start_ac.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_start_ac.Name = "label_auto_start_ac";
            // 
            // label_auto_end_ac
            // 
            resources.ApplyResources(this.label_auto_end_ac, "label_auto_end_ac");
            this.label_auto_end_ac.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_end_ac.Name = "label_auto_end_ac";
            // 
            // numericUpDown_auto_sequence
            // 
            resources.ApplyResources(this.numericUpDown_auto_sequence, "numericUpDown_auto_sequence");
            this.numericUpDown_auto_sequence.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDown_auto_sequence.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_auto_sequence.Name = "numericUpDown_auto_sequence";
            this.numericUpDown_auto_sequence.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_auto_sequence.ValueChanged += new System.EventHandler(this.numericUpDown_auto_sequence_ValueChanged);
            // 
            // label_auto_sequence
            // 
            resources.ApplyResources(this.label_auto_sequence, "label_auto_sequence");
            this.label_auto_sequence.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_sequence.Name = "label_auto_sequence";
            // 
            // groupBox_auto_step1
            // 
            this.groupBox_auto_step1.Controls.Add(this.button_auto_calculate);
            this.groupBox_auto_step1.Controls.Add(this.comboBox_auto_voltage_range);
            this.groupBox_auto_step1.Controls.Add(this.label_auto_voltage_range);
            this.groupBox_auto_step1.Controls.Add(this.comboBox_auto_test);
            this.groupBox_auto_step1.Controls.Add(this.label_auto_test);
            this.groupBox_auto_step1.Controls.Add(this.label_auto_mode);
            this.groupBox_auto_step1.Controls.Add(this.comboBox_auto_mode);
            resources.ApplyResources(this.groupBox_auto_step1, "groupBox_auto_step1");
            this.groupBox_auto_step1.Name = "groupBox_auto_step1";
            this.groupBox_auto_step1.TabStop = false;
            // 
            // button_auto_calculate
            // 
            resources.ApplyResources(this.button_auto_calculate, "button_auto_calculate");
            this.button_auto_calculate.Name = "button_auto_calculate";
            this.button_auto_calculate.UseVisualStyleBackColor = true;
            this.button_auto_calculate.Click += new System.EventHandler(this.button_auto_calculate_Click);
            // 
            // comboBox_auto_voltage_range
            // 
            this.comboBox_auto_voltage_range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_auto_voltage_range, "comboBox_auto_voltage_range");
            this.comboBox_auto_voltage_range.FormattingEnabled = true;
            this.comboBox_auto_voltage_range.Items.AddRange(new object[] {
            resources.GetString("comboBox_auto_voltage_range.Items"),
            resources.GetString("comboBox_auto_voltage_range.Items1"),
            resources.GetString("comboBox_auto_voltage_range.Items2"),
            resources.GetString("comboBox_auto_voltage_range.Items3")});
            this.comboBox_auto_voltage_range.Name = "comboBox_auto_voltage_range";
            this.comboBox_auto_voltage_range.SelectedIndexChanged += new System.EventHandler(this.comboBox_auto_voltage_range_SelectedIndexChanged);
            // 
            // label_auto_voltage_range
            // 
            resources.ApplyResources(this.label_auto_voltage_range, "label_auto_voltage_range");
            this.label_auto_voltage_range.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_voltage_range.Name = "label_auto_voltage_range";
            // 
            // comboBox_auto_test
            // 
            this.comboBox_auto_test.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_auto_test, "comboBox_auto_test");
            this.comboBox_auto_test.FormattingEnabled = true;
            this.comboBox_auto_test.Items.AddRange(new object[] {
            resources.GetString("comboBox_auto_test.Items"),
            resources.GetString("comboBox_auto_test.Items1"),
            resources.GetString("comboBox_auto_test.Items2"),
            resources.GetString("comboBox_auto_test.Items3"),
            resources.GetString("comboBox_auto_test.Items4"),
            resources.GetString("comboBox_auto_test.Items5")});
            this.comboBox_auto_test.Name = "comboBox_auto_test";
            this.comboBox_auto_test.SelectedIndexChanged += new System.EventHandler(this.comboBox_auto_test_SelectedIndexChanged);
            // 
            // label_auto_test
            // 
            resources.ApplyResources(this.label_auto_test, "label_auto_test");
            this.label_auto_test.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_test.Name = "label_auto_test";
            // 
            // label_auto_mode
            // 
            resources.ApplyResources(this.label_auto_mode, "label_auto_mode");
            this.label_auto_mode.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_mode.Name = "label_auto_mode";
            // 
            // comboBox_auto_mode
            // 
            this.comboBox_auto_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_auto_mode, "comboBox_auto_mode");
            this.comboBox_auto_mode.FormattingEnabled = true;
            this.comboBox_auto_mode.Items.AddRange(new object[] {
            resources.GetString("comboBox_auto_mode.Items"),
            resources.GetString("comboBox_auto_mode.Items1"),
            resources.GetString("comboBox_auto_mode.Items2")});
            this.comboBox_auto_mode.Name = "comboBox_auto_mode";
            this.comboBox_auto_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_auto_mode_SelectedIndexChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel12.Controls.Add(this.labSpec);
            this.panel12.Controls.Add(this.label_graph);
            this.panel12.Controls.Add(this.labDevice);
            this.panel12.Controls.Add(this.pictureBox_graph);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // labSpec
            // 
            resources.ApplyResources(this.labSpec, "labSpec");
            this.labSpec.BackColor = System.Drawing.Color.Transparent;
            this.labSpec.Name = "labSpec";
            // 
            // label_graph
            // 
            this.label_graph.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_graph, "label_graph");
            this.label_graph.Name = "label_graph";
            // 
            // labDevice
            // 
            resources.ApplyResources(this.labDevice, "labDevice");
            this.labDevice.BackColor = System.Drawing.Color.Transparent;
            this.labDevice.Name = "labDevice";
            // 
            // panel_set_actual_psb
            // 
            this.panel_set_actual_psb.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_set_actual_psb.Controls.Add(this.panel_resistance_psb);
            this.panel_set_actual_psb.Controls.Add(this.panel_power_psb);
            this.panel_set_actual_psb.Controls.Add(this.panel_current_psb);
            this.panel_set_actual_psb.Controls.Add(this.panel_voltage_psb);
            this.panel_set_actual_psb.Controls.Add(this.label_resistance_psb);
            this.panel_set_actual_psb.Controls.Add(this.label_voltage_psb);
            this.panel_set_actual_psb.Controls.Add(this.label_current_psb);
            this.panel_set_actual_psb.Controls.Add(this.label_power_psb);
            resources.ApplyResources(this.panel_set_actual_psb, "panel_set_actual_psb");
            this.panel_set_actual_psb.Name = "panel_set_actual_psb";
            // 
            // panel_resistance_psb
            // 
            this.panel_resistance_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(113)))), ((int)(((byte)(49)))));
            this.panel_resistance_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_resistance_psb.Controls.Add(this.numericUpDown_preset_resistance_psb_src);
            this.panel_resistance_psb.Controls.Add(this.numericUpDown_preset_resistance_psb_sink);
            this.panel_resistance_psb.Controls.Add(this.label_set_resistance_source);
            this.panel_resistance_psb.Controls.Add(this.label_set_resistance_sink);
            this.panel_resistance_psb.Controls.Add(this.label_Om_preset_psb);
            this.panel_resistance_psb.Controls.Add(this.label_Om_sink_psb);
            this.panel_resistance_psb.Controls.Add(this.label_Om_actual_psb);
            this.panel_resistance_psb.Controls.Add(this.labActualResistance_psb);
            resources.ApplyResources(this.panel_resistance_psb, "panel_resistance_psb");
            this.panel_resistance_psb.Name = "panel_resistance_psb";
            // 
            // numericUpDown_preset_resistance_psb_src
            // 
            this.numericUpDown_preset_resistance_psb_src.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(113)))), ((int)(((byte)(49)))));
            this.numericUpDown_preset_resistance_psb_src.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_resistance_psb_src, "numericUpDown_preset_resistance_psb_src");
            this.numericUpDown_preset_resistance_psb_src.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_resistance_psb_src.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDown_preset_resistance_psb_src.Name = "numericUpDown_preset_resistance_psb_src";
            this.numericUpDown_preset_resistance_psb_src.Tag = "";
            this.numericUpDown_preset_resistance_psb_src.ValueChanged += new System.EventHandler(this.numericUpDown_preset_resistance_psb_src_ValueChanged);
            // 
            // numericUpDown_preset_resistance_psb_sink
            // 
            this.numericUpDown_preset_resistance_psb_sink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(113)))), ((int)(((byte)(49)))));
            this.numericUpDown_preset_resistance_psb_sink.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_resistance_psb_sink, "numericUpDown_preset_resistance_psb_sink");
            this.numericUpDown_preset_resistance_psb_sink.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_resistance_psb_sink.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_resistance_psb_sink.Name = "numericUpDown_preset_resistance_psb_sink";
            this.numericUpDown_preset_resistance_psb_sink.Tag = "";
            this.numericUpDown_preset_resistance_psb_sink.ValueChanged += new System.EventHandler(this.numericUpDown_preset_resistance_psb_sink_ValueChanged);
            // 
            // label_set_resistance_source
            // 
            this.label_set_resistance_source.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_resistance_source, "label_set_resistance_source");
            this.label_set_resistance_source.ForeColor = System.Drawing.Color.White;
            this.label_set_resistance_source.Name = "label_set_resistance_source";
            // 
            // label_set_resistance_sink
            // 
            this.label_set_resistance_sink.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_resistance_sink, "label_set_resistance_sink");
            this.label_set_resistance_sink.ForeColor = System.Drawing.Color.White;
            this.label_set_resistance_sink.Name = "label_set_resistance_sink";
            // 
            // label_Om_preset_psb
            // 
            this.label_Om_preset_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Om_preset_psb, "label_Om_preset_psb");
            this.label_Om_preset_psb.ForeColor = System.Drawing.Color.White;
            this.label_Om_preset_psb.Name = "label_Om_preset_psb";
            // 
            // label_Om_sink_psb
            // 
            this.label_Om_sink_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Om_sink_psb, "label_Om_sink_psb");
            this.label_Om_sink_psb.ForeColor = System.Drawing.Color.White;
            this.label_Om_sink_psb.Name = "label_Om_sink_psb";
            // 
            // label_Om_actual_psb
            // 
            this.label_Om_actual_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Om_actual_psb, "label_Om_actual_psb");
            this.label_Om_actual_psb.ForeColor = System.Drawing.Color.White;
            this.label_Om_actual_psb.Name = "label_Om_actual_psb";
            // 
            // labActualResistance_psb
            // 
            this.labActualResistance_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualResistance_psb, "labActualResistance_psb");
            this.labActualResistance_psb.ForeColor = System.Drawing.Color.White;
            this.labActualResistance_psb.Name = "labActualResistance_psb";
            // 
            // panel_power_psb
            // 
            this.panel_power_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.panel_power_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_power_psb.Controls.Add(this.numericUpDown_preset_power_psb_source);
            this.panel_power_psb.Controls.Add(this.numericUpDown_preset_power_psb_sink);
            this.panel_power_psb.Controls.Add(this.label_set_power_source);
            this.panel_power_psb.Controls.Add(this.label_set_power_sink);
            this.panel_power_psb.Controls.Add(this.label_W_preset_psb);
            this.panel_power_psb.Controls.Add(this.label_W_sink_psb);
            this.panel_power_psb.Controls.Add(this.label_W_actual_psb);
            this.panel_power_psb.Controls.Add(this.labActualPower_psb);
            resources.ApplyResources(this.panel_power_psb, "panel_power_psb");
            this.panel_power_psb.Name = "panel_power_psb";
            // 
            // numericUpDown_preset_power_psb_source
            // 
            this.numericUpDown_preset_power_psb_source.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.numericUpDown_preset_power_psb_source.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_power_psb_source, "numericUpDown_preset_power_psb_source");
            this.numericUpDown_preset_power_psb_source.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_power_psb_source.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_power_psb_source.Name = "numericUpDown_preset_power_psb_source";
            this.numericUpDown_preset_power_psb_source.Tag = "";
            this.numericUpDown_preset_power_psb_source.ValueChanged += new System.EventHandler(this.numericUpDown_preset_power_psb_source_ValueChanged);
            // 
            // numericUpDown_preset_power_psb_sink
            // 
            this.numericUpDown_preset_power_psb_sink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.numericUpDown_preset_power_psb_sink.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_power_psb_sink, "numericUpDown_preset_power_psb_sink");
            this.numericUpDown_preset_power_psb_sink.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_power_psb_sink.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_power_psb_sink.Name = "numericUpDown_preset_power_psb_sink";
            this.numericUpDown_preset_power_psb_sink.Tag = "";
            this.numericUpDown_preset_power_psb_sink.ValueChanged += new System.EventHandler(this.numericUpDown_preset_power_psb_sink_ValueChanged);
            // 
            // label_set_power_source
            // 
            this.label_set_power_source.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_power_source, "label_set_power_source");
            this.label_set_power_source.ForeColor = System.Drawing.Color.White;
            this.label_set_power_source.Name = "label_set_power_source";
            // 
            // label_set_power_sink
            // 
            this.label_set_power_sink.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_power_sink, "label_set_power_sink");
            this.label_set_power_sink.ForeColor = System.Drawing.Color.White;
            this.label_set_power_sink.Name = "label_set_power_sink";
            // 
            // label_W_preset_psb
            // 
            this.label_W_preset_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_preset_psb, "label_W_preset_psb");
            this.label_W_preset_psb.ForeColor = System.Drawing.Color.White;
            this.label_W_preset_psb.Name = "label_W_preset_psb";
            // 
            // label_W_sink_psb
            // 
            this.label_W_sink_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_sink_psb, "label_W_sink_psb");
            this.label_W_sink_psb.ForeColor = System.Drawing.Color.White;
            this.label_W_sink_psb.Name = "label_W_sink_psb";
            // 
            // label_W_actual_psb
            // 
            this.label_W_actual_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_actual_psb, "label_W_actual_psb");
            this.label_W_actual_psb.ForeColor = System.Drawing.Color.White;
            this.label_W_actual_psb.Name = "label_W_actual_psb";
            // 
            // labActualPower_psb
            // 
            this.labActualPower_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualPower_psb, "labActualPower_psb");
            this.labActualPower_psb.ForeColor = System.Drawing.Color.White;
            this.labActualPower_psb.Name = "labActualPower_psb";
            // 
            // panel_current_psb
            // 
            this.panel_current_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel_current_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_current_psb.Controls.Add(this.numericUpDown_preset_current_psb_source);
            this.panel_current_psb.Controls.Add(this.numericUpDown_preset_current_psb_sink);
            this.panel_current_psb.Controls.Add(this.label_set_current_source);
            this.panel_current_psb.Controls.Add(this.label_set_current_sink);
            this.panel_current_psb.Controls.Add(this.label_A_preset_psb);
            this.panel_current_psb.Controls.Add(this.label_A_sink_psb);
            this.panel_current_psb.Controls.Add(this.label_A_actual_psb);
            this.panel_current_psb.Controls.Add(this.labActualCurrent_psb);
            resources.ApplyResources(this.panel_current_psb, "panel_current_psb");
            this.panel_current_psb.Name = "panel_current_psb";
            // 
            // numericUpDown_preset_current_psb_source
            // 
            this.numericUpDown_preset_current_psb_source.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.numericUpDown_preset_current_psb_source.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_current_psb_source, "numericUpDown_preset_current_psb_source");
            this.numericUpDown_preset_current_psb_source.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_current_psb_source.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_current_psb_source.Name = "numericUpDown_preset_current_psb_source";
            this.numericUpDown_preset_current_psb_source.Tag = "";
            this.numericUpDown_preset_current_psb_source.ValueChanged += new System.EventHandler(this.numericUpDown_preset_current_psb_source_ValueChanged);
            // 
            // numericUpDown_preset_current_psb_sink
            // 
            this.numericUpDown_preset_current_psb_sink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.numericUpDown_preset_current_psb_sink.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_current_psb_sink, "numericUpDown_preset_current_psb_sink");
            this.numericUpDown_preset_current_psb_sink.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_current_psb_sink.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_current_psb_sink.Name = "numericUpDown_preset_current_psb_sink";
            this.numericUpDown_preset_current_psb_sink.Tag = "";
            this.numericUpDown_preset_current_psb_sink.ValueChanged += new System.EventHandler(this.numericUpDown_preset_current_psb_sink_ValueChanged);
            // 
            // label_set_current_source
            // 
            this.label_set_current_source.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_current_source, "label_set_current_source");
            this.label_set_current_source.ForeColor = System.Drawing.Color.White;
            this.label_set_current_source.Name = "label_set_current_source";
            // 
            // label_set_current_sink
            // 
            this.label_set_current_sink.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_current_sink, "label_set_current_sink");
            this.label_set_current_sink.ForeColor = System.Drawing.Color.White;
            this.label_set_current_sink.Name = "label_set_current_sink";
            // 
            // label_A_preset_psb
            // 
            this.label_A_preset_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_preset_psb, "label_A_preset_psb");
            this.label_A_preset_psb.ForeColor = System.Drawing.Color.White;
            this.label_A_preset_psb.Name = "label_A_preset_psb";
            // 
            // label_A_sink_psb
            // 
            this.label_A_sink_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_sink_psb, "label_A_sink_psb");
            this.label_A_sink_psb.ForeColor = System.Drawing.Color.White;
            this.label_A_sink_psb.Name = "label_A_sink_psb";
            // 
            // label_A_actual_psb
            // 
            this.label_A_actual_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_actual_psb, "label_A_actual_psb");
            this.label_A_actual_psb.ForeColor = System.Drawing.Color.White;
            this.label_A_actual_psb.Name = "label_A_actual_psb";
            // 
            // labActualCurrent_psb
            // 
            this.labActualCurrent_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualCurrent_psb, "labActualCurrent_psb");
            this.labActualCurrent_psb.ForeColor = System.Drawing.Color.White;
            this.labActualCurrent_psb.Name = "labActualCurrent_psb";
            // 
            // panel_voltage_psb
            // 
            this.panel_voltage_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.panel_voltage_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_voltage_psb.Controls.Add(this.numericUpDown_preset_voltage_psb);
            this.panel_voltage_psb.Controls.Add(this.label_V_preset_psb);
            this.panel_voltage_psb.Controls.Add(this.label_V_actual_psb);
            this.panel_voltage_psb.Controls.Add(this.labActualVoltage_psb);
            resources.ApplyResources(this.panel_voltage_psb, "panel_voltage_psb");
            this.panel_voltage_psb.Name = "panel_voltage_psb";
            // 
            // numericUpDown_preset_voltage_psb
            // 
            this.numericUpDown_preset_voltage_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.numericUpDown_preset_voltage_psb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_voltage_psb, "numericUpDown_preset_voltage_psb");
            this.numericUpDown_preset_voltage_psb.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_voltage_psb.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_voltage_psb.Name = "numericUpDown_preset_voltage_psb";
            this.numericUpDown_preset_voltage_psb.Tag = "";
            this.numericUpDown_preset_voltage_psb.ValueChanged += new System.EventHandler(this.numericUpDown_preset_voltage_psb_ValueChanged);
            // 
            // label_V_preset_psb
            // 
            this.label_V_preset_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_V_preset_psb, "label_V_preset_psb");
            this.label_V_preset_psb.ForeColor = System.Drawing.Color.White;
            this.label_V_preset_psb.Name = "label_V_preset_psb";
            // 
            // label_V_actual_psb
            // 
            this.label_V_actual_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_V_actual_psb, "label_V_actual_psb");
        }

        #endregion
    }
}
