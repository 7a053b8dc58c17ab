namespace Easy_Power
{
    partial class FunctionGen
    {
        private void InitializeComponentPart9()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionGen));
            // button_din_en_50530_simulation_day_et_open
            // 
            this.button_din_en_50530_simulation_day_et_open.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_et_open.Name = "button_din_en_50530_simulation_day_et_open";
            this.button_din_en_50530_simulation_day_et_open.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_et_open.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_et_open_Click);
            this.button_din_en_50530_simulation_day_et_open.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_et_open_MouseHover);
            // 
            // label_simulation_day_et_ms
            // 
            resources.ApplyResources(this.label_simulation_day_et_ms, "label_simulation_day_et_ms");
            this.label_simulation_day_et_ms.Name = "label_simulation_day_et_ms";
            // 
            // textBox_din_en_50530_simulation_day_et_time
            // 
            this.textBox_din_en_50530_simulation_day_et_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_et_time, "textBox_din_en_50530_simulation_day_et_time");
            this.textBox_din_en_50530_simulation_day_et_time.Name = "textBox_din_en_50530_simulation_day_et_time";
            this.textBox_din_en_50530_simulation_day_et_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_et_time_KeyDown);
            this.textBox_din_en_50530_simulation_day_et_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_et_time.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_et_time_Leave);
            // 
            // textBox_din_en_50530_simulation_day_et_e
            // 
            this.textBox_din_en_50530_simulation_day_et_e.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_et_e, "textBox_din_en_50530_simulation_day_et_e");
            this.textBox_din_en_50530_simulation_day_et_e.Name = "textBox_din_en_50530_simulation_day_et_e";
            this.textBox_din_en_50530_simulation_day_et_e.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_et_e_KeyDown);
            this.textBox_din_en_50530_simulation_day_et_e.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_et_e.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_et_e_Leave);
            // 
            // textBox_din_en_50530_simulation_day_et_t
            // 
            this.textBox_din_en_50530_simulation_day_et_t.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_et_t, "textBox_din_en_50530_simulation_day_et_t");
            this.textBox_din_en_50530_simulation_day_et_t.Name = "textBox_din_en_50530_simulation_day_et_t";
            this.textBox_din_en_50530_simulation_day_et_t.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_et_t_KeyDown);
            this.textBox_din_en_50530_simulation_day_et_t.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_din_en_50530_simulation_t_KeyPress);
            this.textBox_din_en_50530_simulation_day_et_t.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_et_t_Leave);
            // 
            // numericUpDown_din_en_50530_simulation_day_et_index
            // 
            resources.ApplyResources(this.numericUpDown_din_en_50530_simulation_day_et_index, "numericUpDown_din_en_50530_simulation_day_et_index");
            this.numericUpDown_din_en_50530_simulation_day_et_index.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDown_din_en_50530_simulation_day_et_index.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_din_en_50530_simulation_day_et_index.Name = "numericUpDown_din_en_50530_simulation_day_et_index";
            this.numericUpDown_din_en_50530_simulation_day_et_index.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_din_en_50530_simulation_day_et_index.ValueChanged += new System.EventHandler(this.numericUpDown_din_en_50530_simulation_day_et_index_ValueChanged);
            // 
            // comboBox_din_en_50530_simulation
            // 
            this.comboBox_din_en_50530_simulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_din_en_50530_simulation, "comboBox_din_en_50530_simulation");
            this.comboBox_din_en_50530_simulation.FormattingEnabled = true;
            this.comboBox_din_en_50530_simulation.Items.AddRange(new object[] {
            resources.GetString("comboBox_din_en_50530_simulation.Items"),
            resources.GetString("comboBox_din_en_50530_simulation.Items1"),
            resources.GetString("comboBox_din_en_50530_simulation.Items2"),
            resources.GetString("comboBox_din_en_50530_simulation.Items3"),
            resources.GetString("comboBox_din_en_50530_simulation.Items4"),
            resources.GetString("comboBox_din_en_50530_simulation.Items5")});
            this.comboBox_din_en_50530_simulation.Name = "comboBox_din_en_50530_simulation";
            this.comboBox_din_en_50530_simulation.SelectedIndexChanged += new System.EventHandler(this.comboBox_din_en_50530_simulation_SelectedIndexChanged);
            // 
            // panel_din_en_50530_simulation_day_up
            // 
            this.panel_din_en_50530_simulation_day_up.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_en_50530_simulation_day_up.Controls.Add(this.checkBox_day_up_time_unit_sec);
            this.panel_din_en_50530_simulation_day_up.Controls.Add(this.textBox_din_en_50530_simulation_day_up_cycle);
            this.panel_din_en_50530_simulation_day_up.Controls.Add(this.label_simulation_day_up_cycle);
            this.panel_din_en_50530_simulation_day_up.Controls.Add(this.button_din_en_50530_simulation_day_up_download);
            this.panel_din_en_50530_simulation_day_up.Controls.Add(this.textBox_din_en_50530_simulation_day_up_data_upload_size);
            this.panel_din_en_50530_simulation_day_up.Controls.Add(this.label_simulation_day_up_index);
            this.panel_din_en_50530_simulation_day_up.Controls.Add(this.button_din_en_50530_simulation_day_up_save);
            this.panel_din_en_50530_simulation_day_up.Controls.Add(this.label_simulation_day_up_W);
            this.panel_din_en_50530_simulation_day_up.Controls.Add(this.button_din_en_50530_simulation_day_up_open);
            this.panel_din_en_50530_simulation_day_up.Controls.Add(this.label_simulation_day_up_V);
            this.panel_din_en_50530_simulation_day_up.Controls.Add(this.label_simulation_day_up_ms);
            this.panel_din_en_50530_simulation_day_up.Controls.Add(this.textBox_din_en_50530_simulation_day_up_time);
            this.panel_din_en_50530_simulation_day_up.Controls.Add(this.textBox_din_en_50530_simulation_day_up_u);
            this.panel_din_en_50530_simulation_day_up.Controls.Add(this.textBox_din_en_50530_simulation_day_up_p);
            this.panel_din_en_50530_simulation_day_up.Controls.Add(this.numericUpDown_din_en_50530_simulation_day_up_index);
            resources.ApplyResources(this.panel_din_en_50530_simulation_day_up, "panel_din_en_50530_simulation_day_up");
            this.panel_din_en_50530_simulation_day_up.Name = "panel_din_en_50530_simulation_day_up";
            // 
            // checkBox_day_up_time_unit_sec
            // 
            resources.ApplyResources(this.checkBox_day_up_time_unit_sec, "checkBox_day_up_time_unit_sec");
            this.checkBox_day_up_time_unit_sec.Name = "checkBox_day_up_time_unit_sec";
            this.checkBox_day_up_time_unit_sec.UseVisualStyleBackColor = true;
            this.checkBox_day_up_time_unit_sec.CheckedChanged += new System.EventHandler(this.checkBox_day_up_time_unit_sec_CheckedChanged);
            // 
            // textBox_din_en_50530_simulation_day_up_cycle
            // 
            this.textBox_din_en_50530_simulation_day_up_cycle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_up_cycle, "textBox_din_en_50530_simulation_day_up_cycle");
            this.textBox_din_en_50530_simulation_day_up_cycle.Name = "textBox_din_en_50530_simulation_day_up_cycle";
            this.toolTip_number_of_index_upload.SetToolTip(this.textBox_din_en_50530_simulation_day_up_cycle, resources.GetString("textBox_din_en_50530_simulation_day_up_cycle.ToolTip"));
            this.textBox_din_en_50530_simulation_day_up_cycle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_up_cycle_KeyDown);
            this.textBox_din_en_50530_simulation_day_up_cycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_up_cycle.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_up_cycle_Leave);
            // 
            // label_simulation_day_up_cycle
            // 
            resources.ApplyResources(this.label_simulation_day_up_cycle, "label_simulation_day_up_cycle");
            this.label_simulation_day_up_cycle.Name = "label_simulation_day_up_cycle";
            // 
            // button_din_en_50530_simulation_day_up_download
            // 
            this.button_din_en_50530_simulation_day_up_download.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_up_download.BackgroundImage = global::Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_up_download, "button_din_en_50530_simulation_day_up_download");
            this.button_din_en_50530_simulation_day_up_download.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_up_download.Name = "button_din_en_50530_simulation_day_up_download";
            this.button_din_en_50530_simulation_day_up_download.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_up_download.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_up_download_Click);
            this.button_din_en_50530_simulation_day_up_download.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_up_download_MouseHover);
            // 
            // textBox_din_en_50530_simulation_day_up_data_upload_size
            // 
            this.textBox_din_en_50530_simulation_day_up_data_upload_size.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_up_data_upload_size, "textBox_din_en_50530_simulation_day_up_data_upload_size");
            this.textBox_din_en_50530_simulation_day_up_data_upload_size.Name = "textBox_din_en_50530_simulation_day_up_data_upload_size";
            this.toolTip_number_of_index_upload.SetToolTip(this.textBox_din_en_50530_simulation_day_up_data_upload_size, resources.GetString("textBox_din_en_50530_simulation_day_up_data_upload_size.ToolTip"));
            this.textBox_din_en_50530_simulation_day_up_data_upload_size.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_up_data_upload_size_KeyDown);
            this.textBox_din_en_50530_simulation_day_up_data_upload_size.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_up_data_upload_size.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_up_data_upload_size_Leave);
            // 
            // label_simulation_day_up_index
            // 
            resources.ApplyResources(this.label_simulation_day_up_index, "label_simulation_day_up_index");
            this.label_simulation_day_up_index.Name = "label_simulation_day_up_index";
            // 
            // button_din_en_50530_simulation_day_up_save
            // 
            this.button_din_en_50530_simulation_day_up_save.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_up_save.BackgroundImage = global::Easy_Power.Properties.Resources.Save_Data_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_up_save, "button_din_en_50530_simulation_day_up_save");
            this.button_din_en_50530_simulation_day_up_save.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_up_save.Name = "button_din_en_50530_simulation_day_up_save";
            this.button_din_en_50530_simulation_day_up_save.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_up_save.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_up_save_Click);
            this.button_din_en_50530_simulation_day_up_save.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_up_save_MouseHover);
            // 
            // label_simulation_day_up_W
            // 
            resources.ApplyResources(this.label_simulation_day_up_W, "label_simulation_day_up_W");
            this.label_simulation_day_up_W.Name = "label_simulation_day_up_W";
            // 
            // button_din_en_50530_simulation_day_up_open
            // 
            this.button_din_en_50530_simulation_day_up_open.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_up_open.BackgroundImage = global::Easy_Power.Properties.Resources.Open_Icon_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_up_open, "button_din_en_50530_simulation_day_up_open");
            this.button_din_en_50530_simulation_day_up_open.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_up_open.Name = "button_din_en_50530_simulation_day_up_open";
            this.button_din_en_50530_simulation_day_up_open.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_up_open.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_up_open_Click);
            this.button_din_en_50530_simulation_day_up_open.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_up_open_MouseHover);
            // 
            // label_simulation_day_up_V
            // 
            resources.ApplyResources(this.label_simulation_day_up_V, "label_simulation_day_up_V");
            this.label_simulation_day_up_V.Name = "label_simulation_day_up_V";
            // 
            // label_simulation_day_up_ms
            // 
            resources.ApplyResources(this.label_simulation_day_up_ms, "label_simulation_day_up_ms");
            this.label_simulation_day_up_ms.Name = "label_simulation_day_up_ms";
            // 
            // textBox_din_en_50530_simulation_day_up_time
            // 
            this.textBox_din_en_50530_simulation_day_up_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_up_time, "textBox_din_en_50530_simulation_day_up_time");
            this.textBox_din_en_50530_simulation_day_up_time.Name = "textBox_din_en_50530_simulation_day_up_time";
            this.textBox_din_en_50530_simulation_day_up_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_up_time_KeyDown);
            this.textBox_din_en_50530_simulation_day_up_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_up_time.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_up_time_Leave);
            // 
            // textBox_din_en_50530_simulation_day_up_u
            // 
            this.textBox_din_en_50530_simulation_day_up_u.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_up_u, "textBox_din_en_50530_simulation_day_up_u");
            this.textBox_din_en_50530_simulation_day_up_u.Name = "textBox_din_en_50530_simulation_day_up_u";
            this.textBox_din_en_50530_simulation_day_up_u.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_up_u_KeyDown);
            this.textBox_din_en_50530_simulation_day_up_u.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_up_u.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_up_u_Leave);
            // 
            // textBox_din_en_50530_simulation_day_up_p
            // 
            this.textBox_din_en_50530_simulation_day_up_p.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_up_p, "textBox_din_en_50530_simulation_day_up_p");
            this.textBox_din_en_50530_simulation_day_up_p.Name = "textBox_din_en_50530_simulation_day_up_p";
            this.textBox_din_en_50530_simulation_day_up_p.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_up_p_KeyDown);
            this.textBox_din_en_50530_simulation_day_up_p.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_up_p.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_up_p_Leave);
            // 
            // numericUpDown_din_en_50530_simulation_day_up_index
            // 
            resources.ApplyResources(this.numericUpDown_din_en_50530_simulation_day_up_index, "numericUpDown_din_en_50530_simulation_day_up_index");
            this.numericUpDown_din_en_50530_simulation_day_up_index.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDown_din_en_50530_simulation_day_up_index.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_din_en_50530_simulation_day_up_index.Name = "numericUpDown_din_en_50530_simulation_day_up_index";
            this.numericUpDown_din_en_50530_simulation_day_up_index.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_din_en_50530_simulation_day_up_index.ValueChanged += new System.EventHandler(this.numericUpDown_din_en_50530_simulation_day_up_index_ValueChanged);
            // 
            // panel_din_en_50530_simulation_up
            // 
            this.panel_din_en_50530_simulation_up.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_en_50530_simulation_up.Controls.Add(this.label_simulation_up_pmpp_percent);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.label_simulation_up_pmpp);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.label_simulation_up_V);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.radioButton_75);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.textBox_din_en_50530_simulation_up_umpp);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.radioButton_50);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.radioButton_30);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.radioButton_25);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.radioButton_20);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.radioButton_10);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.label1);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.radioButton_100);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.radioButton_5);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.label_simulation_up_actual_pmpp_value);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.label_simulation_up_actual_pmpp_unit);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.textBox_simulation_up_percent);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.label_simulation_up_rated_pmpp_value);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.label_simulation_up_percent_unit);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.label_simulation_up_rated_pmpp_unit);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.label_simulation_up_rated_pmpp);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.label_simulation_up_percent);
            resources.ApplyResources(this.panel_din_en_50530_simulation_up, "panel_din_en_50530_simulation_up");
            this.panel_din_en_50530_simulation_up.Name = "panel_din_en_50530_simulation_up";
            // 
            // label_simulation_up_pmpp_percent
            // 
            resources.ApplyResources(this.label_simulation_up_pmpp_percent, "label_simulation_up_pmpp_percent");
            this.label_simulation_up_pmpp_percent.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_up_pmpp_percent.Name = "label_simulation_up_pmpp_percent";
            // 
            // label_simulation_up_pmpp
            // 
            resources.ApplyResources(this.label_simulation_up_pmpp, "label_simulation_up_pmpp");
            this.label_simulation_up_pmpp.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_up_pmpp.Name = "label_simulation_up_pmpp";
            // 
            // label_simulation_up_V
            // 
            resources.ApplyResources(this.label_simulation_up_V, "label_simulation_up_V");
            this.label_simulation_up_V.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_up_V.Name = "label_simulation_up_V";
            // 
            // radioButton_75
            // 
            resources.ApplyResources(this.radioButton_75, "radioButton_75");
            this.radioButton_75.Name = "radioButton_75";
            this.radioButton_75.TabStop = true;
            this.radioButton_75.UseVisualStyleBackColor = true;
            this.radioButton_75.Click += new System.EventHandler(this.radioButton_75_Click);
            // 
            // textBox_din_en_50530_simulation_up_umpp
            // 
            this.textBox_din_en_50530_simulation_up_umpp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_up_umpp, "textBox_din_en_50530_simulation_up_umpp");
            this.textBox_din_en_50530_simulation_up_umpp.Name = "textBox_din_en_50530_simulation_up_umpp";
            this.textBox_din_en_50530_simulation_up_umpp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_up_umpp_KeyDown);
            this.textBox_din_en_50530_simulation_up_umpp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_up_umpp.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_up_umpp_Leave);
            // 
            // radioButton_50
            // 
            resources.ApplyResources(this.radioButton_50, "radioButton_50");
            this.radioButton_50.Name = "radioButton_50";
            this.radioButton_50.TabStop = true;
            this.radioButton_50.UseVisualStyleBackColor = true;
            this.radioButton_50.Click += new System.EventHandler(this.radioButton_50_Click);
            // 
            // radioButton_30
            // 
            resources.ApplyResources(this.radioButton_30, "radioButton_30");
            this.radioButton_30.Name = "radioButton_30";
            this.radioButton_30.TabStop = true;
            this.radioButton_30.UseVisualStyleBackColor = true;
            this.radioButton_30.Click += new System.EventHandler(this.radioButton_30_Click);
            // 
            // radioButton_25
            // 
            resources.ApplyResources(this.radioButton_25, "radioButton_25");
            this.radioButton_25.Name = "radioButton_25";
            this.radioButton_25.TabStop = true;
            this.radioButton_25.UseVisualStyleBackColor = true;
            this.radioButton_25.Click += new System.EventHandler(this.radioButton_25_Click);
            // 
            // radioButton_20
            // 
            resources.ApplyResources(this.radioButton_20, "radioButton_20");
            this.radioButton_20.Name = "radioButton_20";
            this.radioButton_20.TabStop = true;
            this.radioButton_20.UseVisualStyleBackColor = true;
            this.radioButton_20.Click += new System.EventHandler(this.radioButton_20_Click);
            // 
            // radioButton_10
            // 
            resources.ApplyResources(this.radioButton_10, "radioButton_10");
            this.radioButton_10.Name = "radioButton_10";
            this.radioButton_10.TabStop = true;
            this.radioButton_10.UseVisualStyleBackColor = true;
            this.radioButton_10.Click += new System.EventHandler(this.radioButton_10_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // radioButton_100
            // 
            resources.ApplyResources(this.radioButton_100, "radioButton_100");
            this.radioButton_100.Name = "radioButton_100";
            this.radioButton_100.TabStop = true;
            this.radioButton_100.UseVisualStyleBackColor = true;
            this.radioButton_100.Click += new System.EventHandler(this.radioButton_100_Click);
            // 
            // radioButton_5
            // 
            resources.ApplyResources(this.radioButton_5, "radioButton_5");
            this.radioButton_5.Name = "radioButton_5";
            this.radioButton_5.TabStop = true;
            this.radioButton_5.UseVisualStyleBackColor = true;
            this.radioButton_5.Click += new System.EventHandler(this.radioButton_5_Click);
            // 
            // label_simulation_up_actual_pmpp_value
            // 
            this.label_simulation_up_actual_pmpp_value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_simulation_up_actual_pmpp_value, "label_simulation_up_actual_pmpp_value");
            this.label_simulation_up_actual_pmpp_value.Name = "label_simulation_up_actual_pmpp_value";
            // 
            // label_simulation_up_actual_pmpp_unit
            // 
            resources.ApplyResources(this.label_simulation_up_actual_pmpp_unit, "label_simulation_up_actual_pmpp_unit");
            this.label_simulation_up_actual_pmpp_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_up_actual_pmpp_unit.Name = "label_simulation_up_actual_pmpp_unit";
            // 
            // textBox_simulation_up_percent
            // 
            this.textBox_simulation_up_percent.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_simulation_up_percent, "textBox_simulation_up_percent");
            this.textBox_simulation_up_percent.Name = "textBox_simulation_up_percent";
            this.textBox_simulation_up_percent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_simulation_up_percent_KeyDown);
            this.textBox_simulation_up_percent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_simulation_up_percent.Leave += new System.EventHandler(this.textBox_simulation_up_percent_Leave);
            // 
            // label_simulation_up_rated_pmpp_value
            // 
            this.label_simulation_up_rated_pmpp_value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_simulation_up_rated_pmpp_value, "label_simulation_up_rated_pmpp_value");
            this.label_simulation_up_rated_pmpp_value.Name = "label_simulation_up_rated_pmpp_value";
            // 
            // label_simulation_up_percent_unit
            // 
            resources.ApplyResources(this.label_simulation_up_percent_unit, "label_simulation_up_percent_unit");
            this.label_simulation_up_percent_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_up_percent_unit.Name = "label_simulation_up_percent_unit";
            // 
            // label_simulation_up_rated_pmpp_unit
            // 
            resources.ApplyResources(this.label_simulation_up_rated_pmpp_unit, "label_simulation_up_rated_pmpp_unit");
            this.label_simulation_up_rated_pmpp_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_up_rated_pmpp_unit.Name = "label_simulation_up_rated_pmpp_unit";
            // 
            // label_simulation_up_rated_pmpp
            // 
            resources.ApplyResources(this.label_simulation_up_rated_pmpp, "label_simulation_up_rated_pmpp");
            this.label_simulation_up_rated_pmpp.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_up_rated_pmpp.Name = "label_simulation_up_rated_pmpp";
            // 
            // label_simulation_up_percent
            // 
            resources.ApplyResources(this.label_simulation_up_percent, "label_simulation_up_percent");
            this.label_simulation_up_percent.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_up_percent.Name = "label_simulation_up_percent";
            // 
            // panel_din_en_50530_simulation_et
            // 
            this.panel_din_en_50530_simulation_et.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_en_50530_simulation_et.Controls.Add(this.label_simulation_T_unit);
            this.panel_din_en_50530_simulation_et.Controls.Add(this.label_simulation_E_unit);
            this.panel_din_en_50530_simulation_et.Controls.Add(this.textBox_din_en_50530_simulation_t);
            this.panel_din_en_50530_simulation_et.Controls.Add(this.textBox_din_en_50530_simulation_e);
            this.panel_din_en_50530_simulation_et.Controls.Add(this.label_simulation_E);
            this.panel_din_en_50530_simulation_et.Controls.Add(this.label_simulation_T);
            resources.ApplyResources(this.panel_din_en_50530_simulation_et, "panel_din_en_50530_simulation_et");
            this.panel_din_en_50530_simulation_et.Name = "panel_din_en_50530_simulation_et";
            // 
            // label_simulation_T_unit
            // 
            resources.ApplyResources(this.label_simulation_T_unit, "label_simulation_T_unit");
            this.label_simulation_T_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_T_unit.Name = "label_simulation_T_unit";
            // 
            // label_simulation_E_unit
            // 
            resources.ApplyResources(this.label_simulation_E_unit, "label_simulation_E_unit");
            this.label_simulation_E_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_E_unit.Name = "label_simulation_E_unit";
            // 
            // textBox_din_en_50530_simulation_t
            // 
            this.textBox_din_en_50530_simulation_t.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_t, "textBox_din_en_50530_simulation_t");
            this.textBox_din_en_50530_simulation_t.Name = "textBox_din_en_50530_simulation_t";
            this.textBox_din_en_50530_simulation_t.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_t_KeyDown);
            this.textBox_din_en_50530_simulation_t.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_din_en_50530_simulation_t_KeyPress);
            this.textBox_din_en_50530_simulation_t.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_t_Leave);
            // 
            // textBox_din_en_50530_simulation_e
            // 
            this.textBox_din_en_50530_simulation_e.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_e, "textBox_din_en_50530_simulation_e");
            this.textBox_din_en_50530_simulation_e.Name = "textBox_din_en_50530_simulation_e";
            this.textBox_din_en_50530_simulation_e.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_e_KeyDown);
            this.textBox_din_en_50530_simulation_e.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_e.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_e_Leave);
            // 
            // label_simulation_E
            // 
            resources.ApplyResources(this.label_simulation_E, "label_simulation_E");
            this.label_simulation_E.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_E.Name = "label_simulation_E";
            // 
            // label_simulation_T
            // 
            resources.ApplyResources(this.label_simulation_T, "label_simulation_T");
            this.label_simulation_T.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_T.Name = "label_simulation_T";
            // 
            // panel_din_en_50530_simulation_ui
            // 
            this.panel_din_en_50530_simulation_ui.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_en_50530_simulation_ui.Controls.Add(this.label_simulation_A);
            this.panel_din_en_50530_simulation_ui.Controls.Add(this.label_simulation_V);
            this.panel_din_en_50530_simulation_ui.Controls.Add(this.label_simulation_Umpp);
            this.panel_din_en_50530_simulation_ui.Controls.Add(this.label_simulation_Impp);
            this.panel_din_en_50530_simulation_ui.Controls.Add(this.textBox_din_en_50530_simulation_impp);
            this.panel_din_en_50530_simulation_ui.Controls.Add(this.textBox_din_en_50530_simulation_umpp);
            resources.ApplyResources(this.panel_din_en_50530_simulation_ui, "panel_din_en_50530_simulation_ui");
            this.panel_din_en_50530_simulation_ui.Name = "panel_din_en_50530_simulation_ui";
            // 
            // label_simulation_A
            // 
            resources.ApplyResources(this.label_simulation_A, "label_simulation_A");
            this.label_simulation_A.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_A.Name = "label_simulation_A";
            // 
            // label_simulation_V
            // 
            resources.ApplyResources(this.label_simulation_V, "label_simulation_V");
            this.label_simulation_V.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_V.Name = "label_simulation_V";
            // 
            // label_simulation_Umpp
            // 
            resources.ApplyResources(this.label_simulation_Umpp, "label_simulation_Umpp");
            this.label_simulation_Umpp.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_Umpp.Name = "label_simulation_Umpp";
            // 
            // label_simulation_Impp
            // 
            resources.ApplyResources(this.label_simulation_Impp, "label_simulation_Impp");
            this.label_simulation_Impp.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_Impp.Name = "label_simulation_Impp";
            // 
            // textBox_din_en_50530_simulation_impp
            // 
            this.textBox_din_en_50530_simulation_impp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_impp, "textBox_din_en_50530_simulation_impp");
            this.textBox_din_en_50530_simulation_impp.Name = "textBox_din_en_50530_simulation_impp";
            this.textBox_din_en_50530_simulation_impp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_impp_KeyDown);
            this.textBox_din_en_50530_simulation_impp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_impp.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_impp_Leave);
            // 
            // textBox_din_en_50530_simulation_umpp
            // 
            this.textBox_din_en_50530_simulation_umpp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_umpp, "textBox_din_en_50530_simulation_umpp");
            this.textBox_din_en_50530_simulation_umpp.Name = "textBox_din_en_50530_simulation_umpp";
            this.textBox_din_en_50530_simulation_umpp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_umpp_KeyDown);
            this.textBox_din_en_50530_simulation_umpp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_umpp.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_umpp_Leave);
            // 
            // groupBox_din_en_step2
            // 
            this.groupBox_din_en_step2.Controls.Add(this.panel_din_en_50530_input_mpp);
            this.groupBox_din_en_step2.Controls.Add(this.panel_din_en_50530_input_mpp_up);
            this.groupBox_din_en_step2.Controls.Add(this.comboBox_din_en_50530_input);
            this.groupBox_din_en_step2.Controls.Add(this.panel_din_en_50530_input_ulik);
            resources.ApplyResources(this.groupBox_din_en_step2, "groupBox_din_en_step2");
            this.groupBox_din_en_step2.Name = "groupBox_din_en_step2";
            this.groupBox_din_en_step2.TabStop = false;
            // 
            // panel_din_en_50530_input_mpp
            // 
            this.panel_din_en_50530_input_mpp.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_en_50530_input_mpp.Controls.Add(this.label_Impp_A);
            this.panel_din_en_50530_input_mpp.Controls.Add(this.label_Umpp_V);
            this.panel_din_en_50530_input_mpp.Controls.Add(this.textBox_din_en_50530_input_impp);
            this.panel_din_en_50530_input_mpp.Controls.Add(this.textBox_din_en_50530_input_umpp);
            this.panel_din_en_50530_input_mpp.Controls.Add(this.label_Umpp);
            this.panel_din_en_50530_input_mpp.Controls.Add(this.label_Impp);
            resources.ApplyResources(this.panel_din_en_50530_input_mpp, "panel_din_en_50530_input_mpp");
            this.panel_din_en_50530_input_mpp.Name = "panel_din_en_50530_input_mpp";
            // 
            // label_Impp_A
            // 
            resources.ApplyResources(this.label_Impp_A, "label_Impp_A");
            this.label_Impp_A.BackColor = System.Drawing.Color.Transparent;
            this.label_Impp_A.Name = "label_Impp_A";
            // 
            // label_Umpp_V
            // 
            resources.ApplyResources(this.label_Umpp_V, "label_Umpp_V");
            this.label_Umpp_V.BackColor = System.Drawing.Color.Transparent;
            this.label_Umpp_V.Name = "label_Umpp_V";
            // 
            // textBox_din_en_50530_input_impp
            // 
            this.textBox_din_en_50530_input_impp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_input_impp, "textBox_din_en_50530_input_impp");
            this.textBox_din_en_50530_input_impp.Name = "textBox_din_en_50530_input_impp";
            this.textBox_din_en_50530_input_impp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_input_impp_KeyDown);
            this.textBox_din_en_50530_input_impp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_input_impp.Leave += new System.EventHandler(this.textBox_din_en_50530_input_impp_Leave);
            // 
            // textBox_din_en_50530_input_umpp
            // 
            this.textBox_din_en_50530_input_umpp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_input_umpp, "textBox_din_en_50530_input_umpp");
            this.textBox_din_en_50530_input_umpp.Name = "textBox_din_en_50530_input_umpp";
            this.textBox_din_en_50530_input_umpp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_input_umpp_KeyDown);
            this.textBox_din_en_50530_input_umpp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_input_umpp.Leave += new System.EventHandler(this.textBox_din_en_50530_input_umpp_Leave);
            // 
            // label_Umpp
            // 
            resources.ApplyResources(this.label_Umpp, "label_Umpp");
            this.label_Umpp.BackColor = System.Drawing.Color.Transparent;
            this.label_Umpp.Name = "label_Umpp";
            // 
            // label_Impp
            // 
            resources.ApplyResources(this.label_Impp, "label_Impp");
            this.label_Impp.BackColor = System.Drawing.Color.Transparent;
            this.label_Impp.Name = "label_Impp";
            // 
            // panel_din_en_50530_input_mpp_up
            // 
            this.panel_din_en_50530_input_mpp_up.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_en_50530_input_mpp_up.Controls.Add(this.label_Pmpp_up_W);
            this.panel_din_en_50530_input_mpp_up.Controls.Add(this.label_Umpp_up_V);
            this.panel_din_en_50530_input_mpp_up.Controls.Add(this.textBox_din_en_50530_input_pmpp_up);
            this.panel_din_en_50530_input_mpp_up.Controls.Add(this.textBox_din_en_50530_input_umpp_up);
            this.panel_din_en_50530_input_mpp_up.Controls.Add(this.label_Umpp_up);
            this.panel_din_en_50530_input_mpp_up.Controls.Add(this.label_Pmpp_up);
            resources.ApplyResources(this.panel_din_en_50530_input_mpp_up, "panel_din_en_50530_input_mpp_up");
            this.panel_din_en_50530_input_mpp_up.Name = "panel_din_en_50530_input_mpp_up";
            // 
            // label_Pmpp_up_W
            // 
            resources.ApplyResources(this.label_Pmpp_up_W, "label_Pmpp_up_W");
            this.label_Pmpp_up_W.BackColor = System.Drawing.Color.Transparent;
            this.label_Pmpp_up_W.Name = "label_Pmpp_up_W";
            // 
            // label_Umpp_up_V
            // 
            resources.ApplyResources(this.label_Umpp_up_V, "label_Umpp_up_V");
            this.label_Umpp_up_V.BackColor = System.Drawing.Color.Transparent;
            this.label_Umpp_up_V.Name = "label_Umpp_up_V";
            // 
            // textBox_din_en_50530_input_pmpp_up
            // 
            this.textBox_din_en_50530_input_pmpp_up.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_input_pmpp_up, "textBox_din_en_50530_input_pmpp_up");
            this.textBox_din_en_50530_input_pmpp_up.Name = "textBox_din_en_50530_input_pmpp_up";
            this.textBox_din_en_50530_input_pmpp_up.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_input_pmpp_up_KeyDown);
            this.textBox_din_en_50530_input_pmpp_up.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_input_pmpp_up.Leave += new System.EventHandler(this.textBox_din_en_50530_input_pmpp_up_Leave);
            // 
            // textBox_din_en_50530_input_umpp_up
            // 
            this.textBox_din_en_50530_input_umpp_up.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_input_umpp_up, "textBox_din_en_50530_input_umpp_up");
            this.textBox_din_en_50530_input_umpp_up.Name = "textBox_din_en_50530_input_umpp_up";
            this.textBox_din_en_50530_input_umpp_up.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_input_umpp_up_KeyDown);
            this.textBox_din_en_50530_input_umpp_up.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_input_umpp_up.Leave += new System.EventHandler(this.textBox_din_en_50530_input_umpp_up_Leave);
            // 
            // label_Umpp_up
            // 
            resources.ApplyResources(this.label_Umpp_up, "label_Umpp_up");
            this.label_Umpp_up.BackColor = System.Drawing.Color.Transparent;
            this.label_Umpp_up.Name = "label_Umpp_up";
            // 
            // label_Pmpp_up
            // 
            resources.ApplyResources(this.label_Pmpp_up, "label_Pmpp_up");
            this.label_Pmpp_up.BackColor = System.Drawing.Color.Transparent;
            this.label_Pmpp_up.Name = "label_Pmpp_up";
            // 
            // comboBox_din_en_50530_input
            // 
            this.comboBox_din_en_50530_input.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_din_en_50530_input, "comboBox_din_en_50530_input");
            this.comboBox_din_en_50530_input.FormattingEnabled = true;
            this.comboBox_din_en_50530_input.Items.AddRange(new object[] {
            resources.GetString("comboBox_din_en_50530_input.Items"),
            resources.GetString("comboBox_din_en_50530_input.Items1"),
            resources.GetString("comboBox_din_en_50530_input.Items2")});
            this.comboBox_din_en_50530_input.Name = "comboBox_din_en_50530_input";
            this.comboBox_din_en_50530_input.SelectedIndexChanged += new System.EventHandler(this.comboBox_din_en_50530_input_SelectedIndexChanged);
            // 
            // panel_din_en_50530_input_ulik
            // 
            this.panel_din_en_50530_input_ulik.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_en_50530_input_ulik.Controls.Add(this.label_Isc_A);
            this.panel_din_en_50530_input_ulik.Controls.Add(this.label_Uoc_V);
            this.panel_din_en_50530_input_ulik.Controls.Add(this.textBox_din_en_50530_input_isc);
            this.panel_din_en_50530_input_ulik.Controls.Add(this.textBox_din_en_50530_input_uoc);
            this.panel_din_en_50530_input_ulik.Controls.Add(this.label_Uoc);
            this.panel_din_en_50530_input_ulik.Controls.Add(this.label_Isc);
            resources.ApplyResources(this.panel_din_en_50530_input_ulik, "panel_din_en_50530_input_ulik");
            this.panel_din_en_50530_input_ulik.Name = "panel_din_en_50530_input_ulik";
            // 
            // label_Isc_A
            // 
            resources.ApplyResources(this.label_Isc_A, "label_Isc_A");
            this.label_Isc_A.BackColor = System.Drawing.Color.Transparent;
            this.label_Isc_A.Name = "label_Isc_A";
            // 
            // label_Uoc_V
            // 
            resources.ApplyResources(this.label_Uoc_V, "label_Uoc_V");
            this.label_Uoc_V.BackColor = System.Drawing.Color.Transparent;
            this.label_Uoc_V.Name = "label_Uoc_V";
            // 
            // textBox_din_en_50530_input_isc
            // 
            this.textBox_din_en_50530_input_isc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_input_isc, "textBox_din_en_50530_input_isc");
            this.textBox_din_en_50530_input_isc.Name = "textBox_din_en_50530_input_isc";
            this.textBox_din_en_50530_input_isc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_input_isc_KeyDown);
            this.textBox_din_en_50530_input_isc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_input_isc.Leave += new System.EventHandler(this.textBox_din_en_50530_input_isc_Leave);
            // 
            // textBox_din_en_50530_input_uoc
            // 
            this.textBox_din_en_50530_input_uoc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_input_uoc, "textBox_din_en_50530_input_uoc");
            this.textBox_din_en_50530_input_uoc.Name = "textBox_din_en_50530_input_uoc";
            this.textBox_din_en_50530_input_uoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_input_uoc_KeyDown);
            this.textBox_din_en_50530_input_uoc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_input_uoc.Leave += new System.EventHandler(this.textBox_din_en_50530_input_uoc_Leave);
            // 
            // label_Uoc
            // 
            resources.ApplyResources(this.label_Uoc, "label_Uoc");
            this.label_Uoc.BackColor = System.Drawing.Color.Transparent;
            this.label_Uoc.Name = "label_Uoc";
            // 
            // label_Isc
            // 
            resources.ApplyResources(this.label_Isc, "label_Isc");
            this.label_Isc.BackColor = System.Drawing.Color.Transparent;
            this.label_Isc.Name = "label_Isc";
            // 
            // groupBox_din_en_step1
            // 
            this.groupBox_din_en_step1.Controls.Add(this.button_en50530_manual);
            this.groupBox_din_en_step1.Controls.Add(this.comboBox_din_en_50530_technology);
            resources.ApplyResources(this.groupBox_din_en_step1, "groupBox_din_en_step1");
            this.groupBox_din_en_step1.Name = "groupBox_din_en_step1";
            this.groupBox_din_en_step1.TabStop = false;
            // 
            // button_en50530_manual
            // 
            this.button_en50530_manual.BackColor = System.Drawing.SystemColors.Control;
            this.button_en50530_manual.BackgroundImage = global::Easy_Power.Properties.Resources.icons8_edit_file_32;
            resources.ApplyResources(this.button_en50530_manual, "button_en50530_manual");
            this.button_en50530_manual.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_en50530_manual.Name = "button_en50530_manual";
            this.button_en50530_manual.UseVisualStyleBackColor = false;
            this.button_en50530_manual.Click += new System.EventHandler(this.button_en50530_manual_Click);
            // 
            // comboBox_din_en_50530_technology
            // 
            this.comboBox_din_en_50530_technology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_din_en_50530_technology, "comboBox_din_en_50530_technology");
            this.comboBox_din_en_50530_technology.FormattingEnabled = true;
            this.comboBox_din_en_50530_technology.Items.AddRange(new object[] {
            resources.GetString("comboBox_din_en_50530_technology.Items"),
            resources.GetString("comboBox_din_en_50530_technology.Items1"),
            resources.GetString("comboBox_din_en_50530_technology.Items2")});
            this.comboBox_din_en_50530_technology.Name = "comboBox_din_en_50530_technology";
            this.comboBox_din_en_50530_technology.SelectedIndexChanged += new System.EventHandler(this.comboBox_din_en_50530_technology_SelectedIndexChanged);
            // 
            // tabPage_sandia
            // 
            this.tabPage_sandia.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_sandia.Controls.Add(this.groupBox_sandia_step4);
            this.tabPage_sandia.Controls.Add(this.groupBox_sandia_step3);
            this.tabPage_sandia.Controls.Add(this.groupBox_sandia_step2);
            this.tabPage_sandia.Controls.Add(this.groupBox_sandia_step1);
            this.tabPage_sandia.Controls.Add(this.pictureBox_sandia);
            resources.ApplyResources(this.tabPage_sandia, "tabPage_sandia");
            this.tabPage_sandia.Name = "tabPage_sandia";
            // 
            // groupBox_sandia_step4
            // 
            this.groupBox_sandia_step4.Controls.Add(this.pictureBox_sandia_stop);
            this.groupBox_sandia_step4.Controls.Add(this.pictureBox_sandia_start);
            this.groupBox_sandia_step4.Controls.Add(this.label_sandia_start);
            this.groupBox_sandia_step4.Controls.Add(this.label_sandia_stop);
            resources.ApplyResources(this.groupBox_sandia_step4, "groupBox_sandia_step4");
            this.groupBox_sandia_step4.Name = "groupBox_sandia_step4";
            this.groupBox_sandia_step4.TabStop = false;
            // 
            // pictureBox_sandia_stop
            // 
            this.pictureBox_sandia_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_sandia_stop, "pictureBox_sandia_stop");
            this.pictureBox_sandia_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_sandia_stop.Name = "pictureBox_sandia_stop";
            this.pictureBox_sandia_stop.TabStop = false;
            this.pictureBox_sandia_stop.Click += new System.EventHandler(this.pictureBox_sandia_stop_Click);
            // 
            // pictureBox_sandia_start
            // 
            this.pictureBox_sandia_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_sandia_start, "pictureBox_sandia_start");
            this.pictureBox_sandia_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_sandia_start.Name = "pictureBox_sandia_start";
            this.pictureBox_sandia_start.TabStop = false;
            this.pictureBox_sandia_start.Click += new System.EventHandler(this.pictureBox_sandia_start_Click);
            // 
            // label_sandia_start
            // 
            resources.ApplyResources(this.label_sandia_start, "label_sandia_start");
            this.label_sandia_start.Name = "label_sandia_start";
            // 
            // label_sandia_stop
            // 
            resources.ApplyResources(this.label_sandia_stop, "label_sandia_stop");
            this.label_sandia_stop.Name = "label_sandia_stop";
            // 
            // groupBox_sandia_step3
            // 
            this.groupBox_sandia_step3.Controls.Add(this.btn_sandia_load);
            resources.ApplyResources(this.groupBox_sandia_step3, "groupBox_sandia_step3");
            this.groupBox_sandia_step3.Name = "groupBox_sandia_step3";
            this.groupBox_sandia_step3.TabStop = false;
            // 
            // btn_sandia_load
            // 
            this.btn_sandia_load.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.btn_sandia_load.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.btn_sandia_load, "btn_sandia_load");
            this.btn_sandia_load.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.btn_sandia_load.Name = "btn_sandia_load";
            this.btn_sandia_load.UseVisualStyleBackColor = false;
            this.btn_sandia_load.Click += new System.EventHandler(this.btn_sandia_load_Click);
            // 
            // groupBox_sandia_step2
            // 
            this.groupBox_sandia_step2.Controls.Add(this.label_sandia_show);
            this.groupBox_sandia_step2.Controls.Add(this.label_sandia_save);
            this.groupBox_sandia_step2.Controls.Add(this.btn_sandia_save);
            this.groupBox_sandia_step2.Controls.Add(this.btn_sandia_show);
            resources.ApplyResources(this.groupBox_sandia_step2, "groupBox_sandia_step2");
            this.groupBox_sandia_step2.Name = "groupBox_sandia_step2";
            this.groupBox_sandia_step2.TabStop = false;
            // 
            // label_sandia_show
            // 
            resources.ApplyResources(this.label_sandia_show, "label_sandia_show");
            this.label_sandia_show.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_show.Name = "label_sandia_show";
            // 
            // label_sandia_save
            // 
            resources.ApplyResources(this.label_sandia_save, "label_sandia_save");
            this.label_sandia_save.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_save.Name = "label_sandia_save";
            // 
            // btn_sandia_save
            // 
            resources.ApplyResources(this.btn_sandia_save, "btn_sandia_save");
            this.btn_sandia_save.Name = "btn_sandia_save";
            this.btn_sandia_save.UseVisualStyleBackColor = true;
            this.btn_sandia_save.Click += new System.EventHandler(this.btn_sandia_save_Click);
            // 
            // btn_sandia_show
            // 
            resources.ApplyResources(this.btn_sandia_show, "btn_sandia_show");
            this.btn_sandia_show.Name = "btn_sandia_show";
            this.btn_sandia_show.UseVisualStyleBackColor = true;
            this.btn_sandia_show.Click += new System.EventHandler(this.btn_sandia_show_Click);
            // 
            // groupBox_sandia_step1
            // 
            this.groupBox_sandia_step1.Controls.Add(this.label_sandia_calculate);
            this.groupBox_sandia_step1.Controls.Add(this.tabControl_sandia);
            this.groupBox_sandia_step1.Controls.Add(this.btn_sandia_calculate);
            resources.ApplyResources(this.groupBox_sandia_step1, "groupBox_sandia_step1");
            this.groupBox_sandia_step1.Name = "groupBox_sandia_step1";
            this.groupBox_sandia_step1.TabStop = false;
            // 
            // label_sandia_calculate
            // 
            this.label_sandia_calculate.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_sandia_calculate, "label_sandia_calculate");
            this.label_sandia_calculate.Name = "label_sandia_calculate";
            // 
            // tabControl_sandia
            // 
            this.tabControl_sandia.Controls.Add(this.tabPage_sandia_basic);
            this.tabControl_sandia.Controls.Add(this.tabPage_sandia_advanced);
            this.tabControl_sandia.Controls.Add(this.tabPage_sandia_calculated);
            resources.ApplyResources(this.tabControl_sandia, "tabControl_sandia");
            this.tabControl_sandia.Name = "tabControl_sandia";
            this.tabControl_sandia.SelectedIndex = 0;
            // 
            // tabPage_sandia_basic
            // 
            this.tabPage_sandia_basic.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_sandia_basic.Controls.Add(this.textBox_sandia_ff);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_umpp);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_ff);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_umpp_V);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_uoc);
            this.tabPage_sandia_basic.Controls.Add(this.textBox_sandia_isc);
            this.tabPage_sandia_basic.Controls.Add(this.checkBox_sandia_use_ff);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_isc_A);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_impp);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_uoc_V);
            this.tabPage_sandia_basic.Controls.Add(this.textBox_sandia_impp);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_isc);
            this.tabPage_sandia_basic.Controls.Add(this.label_sandia_impp_A);
            this.tabPage_sandia_basic.Controls.Add(this.textBox_sandia_uoc);
            this.tabPage_sandia_basic.Controls.Add(this.textBox_sandia_umpp);
            resources.ApplyResources(this.tabPage_sandia_basic, "tabPage_sandia_basic");
            this.tabPage_sandia_basic.Name = "tabPage_sandia_basic";
            // 
            // textBox_sandia_ff
            // 
            this.textBox_sandia_ff.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_ff, "textBox_sandia_ff");
            this.textBox_sandia_ff.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_ff.Name = "textBox_sandia_ff";
            this.textBox_sandia_ff.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_ff_KeyDown);
            this.textBox_sandia_ff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_umpp_KeyPress);
            this.textBox_sandia_ff.Leave += new System.EventHandler(this.textBox_sandia_ff_Leave);
            // 
            // label_sandia_umpp
            // 
            resources.ApplyResources(this.label_sandia_umpp, "label_sandia_umpp");
            this.label_sandia_umpp.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_umpp.Name = "label_sandia_umpp";
            // 
            // label_sandia_ff
            // 
            resources.ApplyResources(this.label_sandia_ff, "label_sandia_ff");
            this.label_sandia_ff.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_ff.Name = "label_sandia_ff";
            // 
            // label_sandia_umpp_V
            // 
            resources.ApplyResources(this.label_sandia_umpp_V, "label_sandia_umpp_V");
            this.label_sandia_umpp_V.Name = "label_sandia_umpp_V";
            // 
            // label_sandia_uoc
            // 
            resources.ApplyResources(this.label_sandia_uoc, "label_sandia_uoc");
            this.label_sandia_uoc.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_uoc.Name = "label_sandia_uoc";
            // 
            // textBox_sandia_isc
            // 
            this.textBox_sandia_isc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_isc, "textBox_sandia_isc");
            this.textBox_sandia_isc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_isc.Name = "textBox_sandia_isc";
            this.textBox_sandia_isc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_isc_KeyDown);
            this.textBox_sandia_isc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_umpp_KeyPress);
            this.textBox_sandia_isc.Leave += new System.EventHandler(this.textBox_sandia_isc_Leave);
            // 
            // checkBox_sandia_use_ff
            // 
            resources.ApplyResources(this.checkBox_sandia_use_ff, "checkBox_sandia_use_ff");
            this.checkBox_sandia_use_ff.Name = "checkBox_sandia_use_ff";
            this.checkBox_sandia_use_ff.UseVisualStyleBackColor = true;
            this.checkBox_sandia_use_ff.CheckedChanged += new System.EventHandler(this.checkBox_sandia_use_ff_CheckedChanged);
            // 
            // label_sandia_isc_A
            // 
            resources.ApplyResources(this.label_sandia_isc_A, "label_sandia_isc_A");
            this.label_sandia_isc_A.Name = "label_sandia_isc_A";
            // 
            // label_sandia_impp
            // 
            resources.ApplyResources(this.label_sandia_impp, "label_sandia_impp");
            this.label_sandia_impp.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_impp.Name = "label_sandia_impp";
            // 
            // label_sandia_uoc_V
            // 
            resources.ApplyResources(this.label_sandia_uoc_V, "label_sandia_uoc_V");
            this.label_sandia_uoc_V.Name = "label_sandia_uoc_V";
            // 
            // textBox_sandia_impp
            // 
            this.textBox_sandia_impp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_impp, "textBox_sandia_impp");
            this.textBox_sandia_impp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_impp.Name = "textBox_sandia_impp";
            this.textBox_sandia_impp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_impp_KeyDown);
            this.textBox_sandia_impp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_umpp_KeyPress);
            this.textBox_sandia_impp.Leave += new System.EventHandler(this.textBox_sandia_impp_Leave);
            // 
            // label_sandia_isc
            // 
            resources.ApplyResources(this.label_sandia_isc, "label_sandia_isc");
            this.label_sandia_isc.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_isc.Name = "label_sandia_isc";
            // 
            // label_sandia_impp_A
            // 
            resources.ApplyResources(this.label_sandia_impp_A, "label_sandia_impp_A");
            this.label_sandia_impp_A.Name = "label_sandia_impp_A";
            // 
            // textBox_sandia_uoc
            // 
            this.textBox_sandia_uoc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_uoc, "textBox_sandia_uoc");
            this.textBox_sandia_uoc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_uoc.Name = "textBox_sandia_uoc";
            this.textBox_sandia_uoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_uoc_KeyDown);
            this.textBox_sandia_uoc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_umpp_KeyPress);
            this.textBox_sandia_uoc.Leave += new System.EventHandler(this.textBox_sandia_uoc_Leave);
            // 
            // textBox_sandia_umpp
            // 
            this.textBox_sandia_umpp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_umpp, "textBox_sandia_umpp");
            this.textBox_sandia_umpp.Name = "textBox_sandia_umpp";
            this.textBox_sandia_umpp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_umpp_KeyDown);
            this.textBox_sandia_umpp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_umpp_KeyPress);
            this.textBox_sandia_umpp.Leave += new System.EventHandler(this.textBox_sandia_umpp_Leave);
            // 
            // tabPage_sandia_advanced
            // 
            this.tabPage_sandia_advanced.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_sandia_advanced.Controls.Add(this.button_sandia_advanced_reset);
            this.tabPage_sandia_advanced.Controls.Add(this.checkBox_sandia_enable_advanced);
            this.tabPage_sandia_advanced.Controls.Add(this.textBox_sandia_beta);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_beta);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_irradiance_ref_W);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_irradiance_ref);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_irradiance_W);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_irradiance);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_temperature_ref_C);
            this.tabPage_sandia_advanced.Controls.Add(this.textBox_sandia_irradiance);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_temperature_C);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_temperature);
            this.tabPage_sandia_advanced.Controls.Add(this.textBox_sandia_temperature_ref);
            this.tabPage_sandia_advanced.Controls.Add(this.textBox_sandia_irradiance_ref);
            this.tabPage_sandia_advanced.Controls.Add(this.textBox_sandia_temperature);
            this.tabPage_sandia_advanced.Controls.Add(this.label_sandia_temperature_ref);
            resources.ApplyResources(this.tabPage_sandia_advanced, "tabPage_sandia_advanced");
            this.tabPage_sandia_advanced.Name = "tabPage_sandia_advanced";
            // 
            // button_sandia_advanced_reset
            // 
            resources.ApplyResources(this.button_sandia_advanced_reset, "button_sandia_advanced_reset");
            this.button_sandia_advanced_reset.Name = "button_sandia_advanced_reset";
            this.button_sandia_advanced_reset.UseVisualStyleBackColor = true;
            this.button_sandia_advanced_reset.Click += new System.EventHandler(this.button_sandia_advanced_reset_Click);
            // 
            // checkBox_sandia_enable_advanced
            // 
            resources.ApplyResources(this.checkBox_sandia_enable_advanced, "checkBox_sandia_enable_advanced");
            this.checkBox_sandia_enable_advanced.Name = "checkBox_sandia_enable_advanced";
            this.checkBox_sandia_enable_advanced.UseVisualStyleBackColor = true;
            this.checkBox_sandia_enable_advanced.CheckedChanged += new System.EventHandler(this.checkBox_sandia_enable_advanced_CheckedChanged);
            // 
            // textBox_sandia_beta
            // 
            this.textBox_sandia_beta.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_beta, "textBox_sandia_beta");
            this.textBox_sandia_beta.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_beta.Name = "textBox_sandia_beta";
            this.textBox_sandia_beta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_beta_KeyDown);
            this.textBox_sandia_beta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_beta_KeyPress);
            this.textBox_sandia_beta.Leave += new System.EventHandler(this.textBox_sandia_beta_Leave);
            // 
            // label_sandia_beta
            // 
            resources.ApplyResources(this.label_sandia_beta, "label_sandia_beta");
            this.label_sandia_beta.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_beta.Name = "label_sandia_beta";
            // 
            // label_sandia_irradiance_ref_W
            // 
            resources.ApplyResources(this.label_sandia_irradiance_ref_W, "label_sandia_irradiance_ref_W");
            this.label_sandia_irradiance_ref_W.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_irradiance_ref_W.Name = "label_sandia_irradiance_ref_W";
            // 
            // label_sandia_irradiance_ref
            // 
            resources.ApplyResources(this.label_sandia_irradiance_ref, "label_sandia_irradiance_ref");
            this.label_sandia_irradiance_ref.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_irradiance_ref.Name = "label_sandia_irradiance_ref";
            // 
            // label_sandia_irradiance_W
            // 
            resources.ApplyResources(this.label_sandia_irradiance_W, "label_sandia_irradiance_W");
            this.label_sandia_irradiance_W.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_irradiance_W.Name = "label_sandia_irradiance_W";
            // 
            // label_sandia_irradiance
            // 
            resources.ApplyResources(this.label_sandia_irradiance, "label_sandia_irradiance");
            this.label_sandia_irradiance.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_irradiance.Name = "label_sandia_irradiance";
            // 
            // label_sandia_temperature_ref_C
            // 
            resources.ApplyResources(this.label_sandia_temperature_ref_C, "label_sandia_temperature_ref_C");
            this.label_sandia_temperature_ref_C.Name = "label_sandia_temperature_ref_C";
            // 
            // textBox_sandia_irradiance
            // 
            this.textBox_sandia_irradiance.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_irradiance, "textBox_sandia_irradiance");
            this.textBox_sandia_irradiance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_irradiance.Name = "textBox_sandia_irradiance";
            this.textBox_sandia_irradiance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_irradiance_KeyDown);
            this.textBox_sandia_irradiance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_umpp_KeyPress);
            this.textBox_sandia_irradiance.Leave += new System.EventHandler(this.textBox_sandia_irradiance_Leave);
            // 
            // label_sandia_temperature_C
            // 
            resources.ApplyResources(this.label_sandia_temperature_C, "label_sandia_temperature_C");
            this.label_sandia_temperature_C.Name = "label_sandia_temperature_C";
            // 
            // label_sandia_temperature
            // 
            resources.ApplyResources(this.label_sandia_temperature, "label_sandia_temperature");
            this.label_sandia_temperature.BackColor = System.Drawing.Color.Transparent;
            this.label_sandia_temperature.Name = "label_sandia_temperature";
            // 
            // textBox_sandia_temperature_ref
            // 
            this.textBox_sandia_temperature_ref.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_temperature_ref, "textBox_sandia_temperature_ref");
            this.textBox_sandia_temperature_ref.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_temperature_ref.Name = "textBox_sandia_temperature_ref";
            this.textBox_sandia_temperature_ref.ReadOnly = true;
            this.textBox_sandia_temperature_ref.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sandia_temperature_ref_KeyDown);
            this.textBox_sandia_temperature_ref.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_sandia_beta_KeyPress);
            this.textBox_sandia_temperature_ref.Leave += new System.EventHandler(this.textBox_sandia_temperature_ref_Leave);
            // 
            // textBox_sandia_irradiance_ref
            // 
            this.textBox_sandia_irradiance_ref.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sandia_irradiance_ref, "textBox_sandia_irradiance_ref");
            this.textBox_sandia_irradiance_ref.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_sandia_irradiance_ref.Name = "textBox_sandia_irradiance_ref";
        }
    }
}
