namespace Easy_Power 
{
    partial class MultiControl
    {
        private void InitializeComponentPart11()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiControl));
            label_en50530_measure_V_value.Name = "label_en50530_measure_V_value";
            // 
            // label_en50530_calculate_E
            // 
            this.label_en50530_calculate_E.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_en50530_calculate_E, "label_en50530_calculate_E");
            this.label_en50530_calculate_E.ForeColor = System.Drawing.Color.Black;
            this.label_en50530_calculate_E.Name = "label_en50530_calculate_E";
            // 
            // label_en50530_calculate_W
            // 
            this.label_en50530_calculate_W.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_en50530_calculate_W, "label_en50530_calculate_W");
            this.label_en50530_calculate_W.ForeColor = System.Drawing.Color.Black;
            this.label_en50530_calculate_W.Name = "label_en50530_calculate_W";
            // 
            // label_en50530_calculate_A
            // 
            this.label_en50530_calculate_A.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_en50530_calculate_A, "label_en50530_calculate_A");
            this.label_en50530_calculate_A.ForeColor = System.Drawing.Color.Black;
            this.label_en50530_calculate_A.Name = "label_en50530_calculate_A";
            // 
            // label_en50530_calculate_V
            // 
            this.label_en50530_calculate_V.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_en50530_calculate_V, "label_en50530_calculate_V");
            this.label_en50530_calculate_V.ForeColor = System.Drawing.Color.Black;
            this.label_en50530_calculate_V.Name = "label_en50530_calculate_V";
            // 
            // label_en50530_measure_E
            // 
            this.label_en50530_measure_E.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_en50530_measure_E, "label_en50530_measure_E");
            this.label_en50530_measure_E.ForeColor = System.Drawing.Color.Black;
            this.label_en50530_measure_E.Name = "label_en50530_measure_E";
            // 
            // label_en50530_measure_W
            // 
            this.label_en50530_measure_W.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_en50530_measure_W, "label_en50530_measure_W");
            this.label_en50530_measure_W.ForeColor = System.Drawing.Color.Black;
            this.label_en50530_measure_W.Name = "label_en50530_measure_W";
            // 
            // label_en50530_measure_A
            // 
            this.label_en50530_measure_A.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_en50530_measure_A, "label_en50530_measure_A");
            this.label_en50530_measure_A.ForeColor = System.Drawing.Color.Black;
            this.label_en50530_measure_A.Name = "label_en50530_measure_A";
            // 
            // label_en50530_measure_V
            // 
            this.label_en50530_measure_V.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_en50530_measure_V, "label_en50530_measure_V");
            this.label_en50530_measure_V.ForeColor = System.Drawing.Color.Black;
            this.label_en50530_measure_V.Name = "label_en50530_measure_V";
            // 
            // button_din_en_50530_show_pv
            // 
            this.button_din_en_50530_show_pv.BackColor = System.Drawing.SystemColors.ScrollBar;
            resources.ApplyResources(this.button_din_en_50530_show_pv, "button_din_en_50530_show_pv");
            this.button_din_en_50530_show_pv.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_din_en_50530_show_pv.Name = "button_din_en_50530_show_pv";
            this.button_din_en_50530_show_pv.UseVisualStyleBackColor = true;
            this.button_din_en_50530_show_pv.Click += new System.EventHandler(this.button_din_en_50530_show_pv_Click);
            // 
            // groupBox_upload_data
            // 
            this.groupBox_upload_data.Controls.Add(this.checkBox_din_en_50530_enable_interpolation);
            this.groupBox_upload_data.Controls.Add(this.button_din_en_50530_load);
            resources.ApplyResources(this.groupBox_upload_data, "groupBox_upload_data");
            this.groupBox_upload_data.Name = "groupBox_upload_data";
            this.groupBox_upload_data.TabStop = false;

            // 
            // checkBox_din_en_50530_enable_interpolation
            // 
            resources.ApplyResources(this.checkBox_din_en_50530_enable_interpolation, "checkBox_din_en_50530_enable_interpolation");
            this.checkBox_din_en_50530_enable_interpolation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_din_en_50530_enable_interpolation.Name = "checkBox_din_en_50530_enable_interpolation";
            this.checkBox_din_en_50530_enable_interpolation.UseVisualStyleBackColor = true;
            this.checkBox_din_en_50530_enable_interpolation.CheckedChanged += new System.EventHandler(this.checkBox_din_en_50530_enable_interpolation_CheckedChanged);
            // 
            // button_din_en_50530_load
            // 
            this.button_din_en_50530_load.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_load.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_din_en_50530_load, "button_din_en_50530_load");
            this.button_din_en_50530_load.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_load.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_din_en_50530_load.Name = "button_din_en_50530_load";
            this.button_din_en_50530_load.UseVisualStyleBackColor = false;
            this.button_din_en_50530_load.Click += new System.EventHandler(this.button_din_en_50530_load_Click);
            this.button_din_en_50530_load.MouseHover += new System.EventHandler(this.button_din_en_50530_load_MouseHover);
            // 
            // button_din_en_50530_show_vi
            // 
            this.button_din_en_50530_show_vi.BackColor = System.Drawing.SystemColors.ScrollBar;
            resources.ApplyResources(this.button_din_en_50530_show_vi, "button_din_en_50530_show_vi");
            this.button_din_en_50530_show_vi.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_din_en_50530_show_vi.Name = "button_din_en_50530_show_vi";
            this.button_din_en_50530_show_vi.UseVisualStyleBackColor = true;
            this.button_din_en_50530_show_vi.Click += new System.EventHandler(this.button_din_en_50530_show_vi_Click);
            // 
            // groupBox_technology_mode
            // 
            this.groupBox_technology_mode.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox_technology_mode.Controls.Add(this.button_en50530_manual);
            this.groupBox_technology_mode.Controls.Add(this.comboBox_din_en_50530_technology);
            resources.ApplyResources(this.groupBox_technology_mode, "groupBox_technology_mode");
            this.groupBox_technology_mode.Name = "groupBox_technology_mode";
            this.groupBox_technology_mode.TabStop = false;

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
            // groupBox_control_setup
            // 
            this.groupBox_control_setup.Controls.Add(this.label_en50530_elapsed_time_value);
            this.groupBox_control_setup.Controls.Add(this.label_en50530_elapsed_time);
            this.groupBox_control_setup.Controls.Add(this.label_record_counter_number);
            this.groupBox_control_setup.Controls.Add(this.label_record_counter);
            this.groupBox_control_setup.Controls.Add(this.label_control_setup_save);
            this.groupBox_control_setup.Controls.Add(this.button_din_en_50530_save);
            this.groupBox_control_setup.Controls.Add(this.label_control_setup_show);
            this.groupBox_control_setup.Controls.Add(this.button_din_en_50530_show);
            resources.ApplyResources(this.groupBox_control_setup, "groupBox_control_setup");
            this.groupBox_control_setup.Name = "groupBox_control_setup";
            this.groupBox_control_setup.TabStop = false;

            // 
            // label_en50530_elapsed_time_value
            // 
            this.label_en50530_elapsed_time_value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_en50530_elapsed_time_value, "label_en50530_elapsed_time_value");
            this.label_en50530_elapsed_time_value.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_en50530_elapsed_time_value.Name = "label_en50530_elapsed_time_value";
            // 
            // label_en50530_elapsed_time
            // 
            resources.ApplyResources(this.label_en50530_elapsed_time, "label_en50530_elapsed_time");
            this.label_en50530_elapsed_time.BackColor = System.Drawing.Color.Transparent;
            this.label_en50530_elapsed_time.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_en50530_elapsed_time.Name = "label_en50530_elapsed_time";
            // 
            // label_record_counter_number
            // 
            resources.ApplyResources(this.label_record_counter_number, "label_record_counter_number");
            this.label_record_counter_number.BackColor = System.Drawing.Color.Transparent;
            this.label_record_counter_number.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_record_counter_number.Name = "label_record_counter_number";
            // 
            // label_record_counter
            // 
            resources.ApplyResources(this.label_record_counter, "label_record_counter");
            this.label_record_counter.BackColor = System.Drawing.Color.Transparent;
            this.label_record_counter.ForeColor = System.Drawing.Color.Black;
            this.label_record_counter.Name = "label_record_counter";
            // 
            // label_control_setup_save
            // 
            resources.ApplyResources(this.label_control_setup_save, "label_control_setup_save");
            this.label_control_setup_save.BackColor = System.Drawing.Color.Transparent;
            this.label_control_setup_save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_control_setup_save.Name = "label_control_setup_save";
            // 
            // button_din_en_50530_save
            // 
            resources.ApplyResources(this.button_din_en_50530_save, "button_din_en_50530_save");
            this.button_din_en_50530_save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_din_en_50530_save.Name = "button_din_en_50530_save";
            this.button_din_en_50530_save.UseVisualStyleBackColor = true;
            this.button_din_en_50530_save.Click += new System.EventHandler(this.button_din_en_50530_save_Click);
            // 
            // label_control_setup_show
            // 
            resources.ApplyResources(this.label_control_setup_show, "label_control_setup_show");
            this.label_control_setup_show.BackColor = System.Drawing.Color.Transparent;
            this.label_control_setup_show.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_control_setup_show.Name = "label_control_setup_show";
            // 
            // button_din_en_50530_show
            // 
            resources.ApplyResources(this.button_din_en_50530_show, "button_din_en_50530_show");
            this.button_din_en_50530_show.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_din_en_50530_show.Name = "button_din_en_50530_show";
            this.button_din_en_50530_show.UseVisualStyleBackColor = true;
            this.button_din_en_50530_show.Click += new System.EventHandler(this.button_din_en_50530_show_Click);
            // 
            // groupBox_simulation_mode
            // 
            this.groupBox_simulation_mode.Controls.Add(this.panel_din_en_50530_simulation_day_up);
            this.groupBox_simulation_mode.Controls.Add(this.panel_din_en_50530_simulation_day_ui);
            this.groupBox_simulation_mode.Controls.Add(this.button_din_en_50530_simulation_apply);
            this.groupBox_simulation_mode.Controls.Add(this.button_din_en_50530_simulation_show);
            this.groupBox_simulation_mode.Controls.Add(this.panel_din_en_50530_simulation_day_et);
            this.groupBox_simulation_mode.Controls.Add(this.panel_din_en_50530_simulation_up);
            this.groupBox_simulation_mode.Controls.Add(this.comboBox_din_en_50530_simulation);
            this.groupBox_simulation_mode.Controls.Add(this.panel_din_en_50530_simulation_ui);
            this.groupBox_simulation_mode.Controls.Add(this.panel_din_en_50530_simulation_et);
            resources.ApplyResources(this.groupBox_simulation_mode, "groupBox_simulation_mode");
            this.groupBox_simulation_mode.Name = "groupBox_simulation_mode";
            this.groupBox_simulation_mode.TabStop = false;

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
            this.checkBox_day_up_time_unit_sec.ForeColor = System.Drawing.SystemColors.InfoText;
            this.checkBox_day_up_time_unit_sec.Name = "checkBox_day_up_time_unit_sec";
            this.checkBox_day_up_time_unit_sec.UseVisualStyleBackColor = true;
            this.checkBox_day_up_time_unit_sec.CheckedChanged += new System.EventHandler(this.checkBox_day_up_time_unit_sec_CheckedChanged);

            // 
            // textBox_din_en_50530_simulation_day_up_cycle
            // 
            this.textBox_din_en_50530_simulation_day_up_cycle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_up_cycle, "textBox_din_en_50530_simulation_day_up_cycle");
            this.textBox_din_en_50530_simulation_day_up_cycle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_day_up_cycle.Name = "textBox_din_en_50530_simulation_day_up_cycle";
            this.toolTip_sas_select_device.SetToolTip(this.textBox_din_en_50530_simulation_day_up_cycle, resources.GetString("textBox_din_en_50530_simulation_day_up_cycle.ToolTip"));
            this.toolTip_number_of_index_upload.SetToolTip(this.textBox_din_en_50530_simulation_day_up_cycle, resources.GetString("textBox_din_en_50530_simulation_day_up_cycle.ToolTip1"));
            this.textBox_din_en_50530_simulation_day_up_cycle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_up_cycle_KeyDown);
            this.textBox_din_en_50530_simulation_day_up_cycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_up_cycle.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_up_cycle_Leave);
            // 
            // label_simulation_day_up_cycle
            // 
            resources.ApplyResources(this.label_simulation_day_up_cycle, "label_simulation_day_up_cycle");
            this.label_simulation_day_up_cycle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_day_up_cycle.Name = "label_simulation_day_up_cycle";
            // 
            // button_din_en_50530_simulation_day_up_download
            // 
            this.button_din_en_50530_simulation_day_up_download.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_up_download.BackgroundImage = global::Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_up_download, "button_din_en_50530_simulation_day_up_download");
            this.button_din_en_50530_simulation_day_up_download.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_up_download.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_din_en_50530_simulation_day_up_download.Name = "button_din_en_50530_simulation_day_up_download";
            this.button_din_en_50530_simulation_day_up_download.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_up_download.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_up_download_Click);
            this.button_din_en_50530_simulation_day_up_download.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_up_download_MouseHover);
            // 
            // textBox_din_en_50530_simulation_day_up_data_upload_size
            // 
            this.textBox_din_en_50530_simulation_day_up_data_upload_size.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_up_data_upload_size, "textBox_din_en_50530_simulation_day_up_data_upload_size");
            this.textBox_din_en_50530_simulation_day_up_data_upload_size.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_day_up_data_upload_size.Name = "textBox_din_en_50530_simulation_day_up_data_upload_size";
            this.toolTip_sas_select_device.SetToolTip(this.textBox_din_en_50530_simulation_day_up_data_upload_size, resources.GetString("textBox_din_en_50530_simulation_day_up_data_upload_size.ToolTip"));
            this.toolTip_number_of_index_upload.SetToolTip(this.textBox_din_en_50530_simulation_day_up_data_upload_size, resources.GetString("textBox_din_en_50530_simulation_day_up_data_upload_size.ToolTip1"));
            this.textBox_din_en_50530_simulation_day_up_data_upload_size.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_up_data_upload_size_KeyDown);
            this.textBox_din_en_50530_simulation_day_up_data_upload_size.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_up_data_upload_size.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_up_data_upload_size_Leave);
            // 
            // label_simulation_day_up_index
            // 
            resources.ApplyResources(this.label_simulation_day_up_index, "label_simulation_day_up_index");
            this.label_simulation_day_up_index.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_day_up_index.Name = "label_simulation_day_up_index";
            // 
            // button_din_en_50530_simulation_day_up_save
            // 
            this.button_din_en_50530_simulation_day_up_save.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_up_save.BackgroundImage = global::Easy_Power.Properties.Resources.Save_Data_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_up_save, "button_din_en_50530_simulation_day_up_save");
            this.button_din_en_50530_simulation_day_up_save.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_up_save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_din_en_50530_simulation_day_up_save.Name = "button_din_en_50530_simulation_day_up_save";
            this.button_din_en_50530_simulation_day_up_save.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_up_save.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_up_save_Click);
            this.button_din_en_50530_simulation_day_up_save.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_up_save_MouseHover);
            // 
            // label_simulation_day_up_W
            // 
            resources.ApplyResources(this.label_simulation_day_up_W, "label_simulation_day_up_W");
            this.label_simulation_day_up_W.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_day_up_W.Name = "label_simulation_day_up_W";
            // 
            // button_din_en_50530_simulation_day_up_open
            // 
            this.button_din_en_50530_simulation_day_up_open.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_up_open.BackgroundImage = global::Easy_Power.Properties.Resources.Open_Icon_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_up_open, "button_din_en_50530_simulation_day_up_open");
            this.button_din_en_50530_simulation_day_up_open.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_up_open.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_din_en_50530_simulation_day_up_open.Name = "button_din_en_50530_simulation_day_up_open";
            this.button_din_en_50530_simulation_day_up_open.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_up_open.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_up_open_Click);
            this.button_din_en_50530_simulation_day_up_open.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_up_open_MouseHover);
            // 
            // label_simulation_day_up_V
            // 
            resources.ApplyResources(this.label_simulation_day_up_V, "label_simulation_day_up_V");
            this.label_simulation_day_up_V.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_day_up_V.Name = "label_simulation_day_up_V";
            // 
            // label_simulation_day_up_ms
            // 
            resources.ApplyResources(this.label_simulation_day_up_ms, "label_simulation_day_up_ms");
            this.label_simulation_day_up_ms.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_day_up_ms.Name = "label_simulation_day_up_ms";
            // 
            // textBox_din_en_50530_simulation_day_up_time
            // 
            this.textBox_din_en_50530_simulation_day_up_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_up_time, "textBox_din_en_50530_simulation_day_up_time");
            this.textBox_din_en_50530_simulation_day_up_time.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_day_up_time.Name = "textBox_din_en_50530_simulation_day_up_time";
            this.textBox_din_en_50530_simulation_day_up_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_up_time_KeyDown);
            this.textBox_din_en_50530_simulation_day_up_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_up_time.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_up_time_Leave);
            // 
            // textBox_din_en_50530_simulation_day_up_u
            // 
            this.textBox_din_en_50530_simulation_day_up_u.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_up_u, "textBox_din_en_50530_simulation_day_up_u");
            this.textBox_din_en_50530_simulation_day_up_u.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_day_up_u.Name = "textBox_din_en_50530_simulation_day_up_u";
            this.textBox_din_en_50530_simulation_day_up_u.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_up_u_KeyDown);
            this.textBox_din_en_50530_simulation_day_up_u.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_up_u.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_up_u_Leave);
            // 
            // textBox_din_en_50530_simulation_day_up_p
            // 
            this.textBox_din_en_50530_simulation_day_up_p.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_up_p, "textBox_din_en_50530_simulation_day_up_p");
            this.textBox_din_en_50530_simulation_day_up_p.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_day_up_p.Name = "textBox_din_en_50530_simulation_day_up_p";
            this.textBox_din_en_50530_simulation_day_up_p.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_up_p_KeyDown);
            this.textBox_din_en_50530_simulation_day_up_p.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_up_p.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_up_p_Leave);
            // 
            // numericUpDown_din_en_50530_simulation_day_up_index
            // 
            resources.ApplyResources(this.numericUpDown_din_en_50530_simulation_day_up_index, "numericUpDown_din_en_50530_simulation_day_up_index");
            this.numericUpDown_din_en_50530_simulation_day_up_index.ForeColor = System.Drawing.SystemColors.ControlText;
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
            // panel_din_en_50530_simulation_day_ui
            // 
            this.panel_din_en_50530_simulation_day_ui.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_en_50530_simulation_day_ui.Controls.Add(this.checkBox_day_ui_time_unit_sec);
            this.panel_din_en_50530_simulation_day_ui.Controls.Add(this.textBox_din_en_50530_simulation_day_ui_cycle);
            this.panel_din_en_50530_simulation_day_ui.Controls.Add(this.label_simulation_day_ui_cycle);
            this.panel_din_en_50530_simulation_day_ui.Controls.Add(this.button_din_en_50530_simulation_day_ui_download);
            this.panel_din_en_50530_simulation_day_ui.Controls.Add(this.textBox_din_en_50530_simulation_day_ui_data_upload_size);
            this.panel_din_en_50530_simulation_day_ui.Controls.Add(this.label_simulation_day_ui_index);
            this.panel_din_en_50530_simulation_day_ui.Controls.Add(this.button_din_en_50530_simulation_day_ui_save);
            this.panel_din_en_50530_simulation_day_ui.Controls.Add(this.label_simulation_day_ui_A);
            this.panel_din_en_50530_simulation_day_ui.Controls.Add(this.button_din_en_50530_simulation_day_ui_open);
            this.panel_din_en_50530_simulation_day_ui.Controls.Add(this.label_simulation_day_ui_V);
            this.panel_din_en_50530_simulation_day_ui.Controls.Add(this.label_simulation_day_ui_ms);
            this.panel_din_en_50530_simulation_day_ui.Controls.Add(this.textBox_din_en_50530_simulation_day_ui_time);
            this.panel_din_en_50530_simulation_day_ui.Controls.Add(this.textBox_din_en_50530_simulation_day_ui_u);
            this.panel_din_en_50530_simulation_day_ui.Controls.Add(this.textBox_din_en_50530_simulation_day_ui_i);
            this.panel_din_en_50530_simulation_day_ui.Controls.Add(this.numericUpDown_din_en_50530_simulation_day_ui_index);
            resources.ApplyResources(this.panel_din_en_50530_simulation_day_ui, "panel_din_en_50530_simulation_day_ui");
            this.panel_din_en_50530_simulation_day_ui.Name = "panel_din_en_50530_simulation_day_ui";
            // 
            // checkBox_day_ui_time_unit_sec
            // 
            resources.ApplyResources(this.checkBox_day_ui_time_unit_sec, "checkBox_day_ui_time_unit_sec");
            this.checkBox_day_ui_time_unit_sec.ForeColor = System.Drawing.SystemColors.InfoText;
            this.checkBox_day_ui_time_unit_sec.Name = "checkBox_day_ui_time_unit_sec";
            this.checkBox_day_ui_time_unit_sec.UseVisualStyleBackColor = true;
            this.checkBox_day_ui_time_unit_sec.CheckedChanged += new System.EventHandler(this.checkBox_day_ui_time_unit_sec_CheckedChanged);
            // 
            // textBox_din_en_50530_simulation_day_ui_cycle
            // 
            this.textBox_din_en_50530_simulation_day_ui_cycle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_ui_cycle, "textBox_din_en_50530_simulation_day_ui_cycle");
            this.textBox_din_en_50530_simulation_day_ui_cycle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_day_ui_cycle.Name = "textBox_din_en_50530_simulation_day_ui_cycle";
            this.toolTip_sas_select_device.SetToolTip(this.textBox_din_en_50530_simulation_day_ui_cycle, resources.GetString("textBox_din_en_50530_simulation_day_ui_cycle.ToolTip"));
            this.toolTip_number_of_index_upload.SetToolTip(this.textBox_din_en_50530_simulation_day_ui_cycle, resources.GetString("textBox_din_en_50530_simulation_day_ui_cycle.ToolTip1"));
            this.textBox_din_en_50530_simulation_day_ui_cycle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_ui_cycle_KeyDown);
            this.textBox_din_en_50530_simulation_day_ui_cycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_ui_cycle.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_ui_cycle_Leave);
            // 
            // label_simulation_day_ui_cycle
            // 
            resources.ApplyResources(this.label_simulation_day_ui_cycle, "label_simulation_day_ui_cycle");
            this.label_simulation_day_ui_cycle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_day_ui_cycle.Name = "label_simulation_day_ui_cycle";
            // 
            // button_din_en_50530_simulation_day_ui_download
            // 
            this.button_din_en_50530_simulation_day_ui_download.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_ui_download.BackgroundImage = global::Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_ui_download, "button_din_en_50530_simulation_day_ui_download");
            this.button_din_en_50530_simulation_day_ui_download.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_ui_download.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_din_en_50530_simulation_day_ui_download.Name = "button_din_en_50530_simulation_day_ui_download";
            this.button_din_en_50530_simulation_day_ui_download.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_ui_download.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_ui_download_Click);
            this.button_din_en_50530_simulation_day_ui_download.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_ui_download_MouseHover);
            // 
            // textBox_din_en_50530_simulation_day_ui_data_upload_size
            // 
            this.textBox_din_en_50530_simulation_day_ui_data_upload_size.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_ui_data_upload_size, "textBox_din_en_50530_simulation_day_ui_data_upload_size");
            this.textBox_din_en_50530_simulation_day_ui_data_upload_size.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_day_ui_data_upload_size.Name = "textBox_din_en_50530_simulation_day_ui_data_upload_size";
            this.toolTip_number_of_index_upload.SetToolTip(this.textBox_din_en_50530_simulation_day_ui_data_upload_size, resources.GetString("textBox_din_en_50530_simulation_day_ui_data_upload_size.ToolTip"));
            this.textBox_din_en_50530_simulation_day_ui_data_upload_size.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_ui_data_upload_size_KeyDown);
            this.textBox_din_en_50530_simulation_day_ui_data_upload_size.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_ui_data_upload_size.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_ui_data_upload_size_Leave);
            // 
            // label_simulation_day_ui_index
            // 
            resources.ApplyResources(this.label_simulation_day_ui_index, "label_simulation_day_ui_index");
            this.label_simulation_day_ui_index.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_day_ui_index.Name = "label_simulation_day_ui_index";
            // 
            // button_din_en_50530_simulation_day_ui_save
            // 
            this.button_din_en_50530_simulation_day_ui_save.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_ui_save.BackgroundImage = global::Easy_Power.Properties.Resources.Save_Data_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_ui_save, "button_din_en_50530_simulation_day_ui_save");
            this.button_din_en_50530_simulation_day_ui_save.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_ui_save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_din_en_50530_simulation_day_ui_save.Name = "button_din_en_50530_simulation_day_ui_save";
            this.button_din_en_50530_simulation_day_ui_save.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_ui_save.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_ui_save_Click);
            this.button_din_en_50530_simulation_day_ui_save.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_ui_save_MouseHover);
            // 
            // label_simulation_day_ui_A
            // 
            resources.ApplyResources(this.label_simulation_day_ui_A, "label_simulation_day_ui_A");
            this.label_simulation_day_ui_A.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_day_ui_A.Name = "label_simulation_day_ui_A";
            // 
            // button_din_en_50530_simulation_day_ui_open
            // 
            this.button_din_en_50530_simulation_day_ui_open.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_ui_open.BackgroundImage = global::Easy_Power.Properties.Resources.Open_Icon_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_ui_open, "button_din_en_50530_simulation_day_ui_open");
            this.button_din_en_50530_simulation_day_ui_open.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_ui_open.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_din_en_50530_simulation_day_ui_open.Name = "button_din_en_50530_simulation_day_ui_open";
            this.button_din_en_50530_simulation_day_ui_open.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_ui_open.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_ui_open_Click);
            this.button_din_en_50530_simulation_day_ui_open.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_ui_open_MouseHover);
            // 
            // label_simulation_day_ui_V
            // 
            resources.ApplyResources(this.label_simulation_day_ui_V, "label_simulation_day_ui_V");
            this.label_simulation_day_ui_V.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_day_ui_V.Name = "label_simulation_day_ui_V";
            // 
            // label_simulation_day_ui_ms
            // 
            resources.ApplyResources(this.label_simulation_day_ui_ms, "label_simulation_day_ui_ms");
            this.label_simulation_day_ui_ms.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_day_ui_ms.Name = "label_simulation_day_ui_ms";
            // 
            // textBox_din_en_50530_simulation_day_ui_time
            // 
            this.textBox_din_en_50530_simulation_day_ui_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_ui_time, "textBox_din_en_50530_simulation_day_ui_time");
            this.textBox_din_en_50530_simulation_day_ui_time.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_day_ui_time.Name = "textBox_din_en_50530_simulation_day_ui_time";
            this.textBox_din_en_50530_simulation_day_ui_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_ui_time_KeyDown);
            this.textBox_din_en_50530_simulation_day_ui_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_ui_time.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_ui_time_Leave);
            // 
            // textBox_din_en_50530_simulation_day_ui_u
            // 
            this.textBox_din_en_50530_simulation_day_ui_u.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_ui_u, "textBox_din_en_50530_simulation_day_ui_u");
            this.textBox_din_en_50530_simulation_day_ui_u.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_day_ui_u.Name = "textBox_din_en_50530_simulation_day_ui_u";
            this.textBox_din_en_50530_simulation_day_ui_u.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_ui_u_KeyDown);
            this.textBox_din_en_50530_simulation_day_ui_u.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_ui_u.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_ui_u_Leave);
            // 
            // textBox_din_en_50530_simulation_day_ui_i
            // 
            this.textBox_din_en_50530_simulation_day_ui_i.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_ui_i, "textBox_din_en_50530_simulation_day_ui_i");
            this.textBox_din_en_50530_simulation_day_ui_i.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_day_ui_i.Name = "textBox_din_en_50530_simulation_day_ui_i";
            this.textBox_din_en_50530_simulation_day_ui_i.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_ui_i_KeyDown);
            this.textBox_din_en_50530_simulation_day_ui_i.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_ui_i.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_ui_i_Leave);
            // 
            // numericUpDown_din_en_50530_simulation_day_ui_index
            // 
            resources.ApplyResources(this.numericUpDown_din_en_50530_simulation_day_ui_index, "numericUpDown_din_en_50530_simulation_day_ui_index");
            this.numericUpDown_din_en_50530_simulation_day_ui_index.ForeColor = System.Drawing.SystemColors.ControlText;
            this.numericUpDown_din_en_50530_simulation_day_ui_index.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDown_din_en_50530_simulation_day_ui_index.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_din_en_50530_simulation_day_ui_index.Name = "numericUpDown_din_en_50530_simulation_day_ui_index";
            this.numericUpDown_din_en_50530_simulation_day_ui_index.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_din_en_50530_simulation_day_ui_index.ValueChanged += new System.EventHandler(this.numericUpDown_din_en_50530_simulation_day_ui_index_ValueChanged);
            // 
            // button_din_en_50530_simulation_apply
            // 
            resources.ApplyResources(this.button_din_en_50530_simulation_apply, "button_din_en_50530_simulation_apply");
            this.button_din_en_50530_simulation_apply.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_din_en_50530_simulation_apply.Name = "button_din_en_50530_simulation_apply";
            this.button_din_en_50530_simulation_apply.UseVisualStyleBackColor = true;
            this.button_din_en_50530_simulation_apply.Click += new System.EventHandler(this.button_din_en_50530_simulation_apply_Click);
            // 
            // button_din_en_50530_simulation_show
            // 
            resources.ApplyResources(this.button_din_en_50530_simulation_show, "button_din_en_50530_simulation_show");
            this.button_din_en_50530_simulation_show.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_din_en_50530_simulation_show.Name = "button_din_en_50530_simulation_show";
            this.button_din_en_50530_simulation_show.UseVisualStyleBackColor = true;
            this.button_din_en_50530_simulation_show.Click += new System.EventHandler(this.button_din_en_50530_simulation_show_Click);
            // 
            // panel_din_en_50530_simulation_day_et
            // 
            this.panel_din_en_50530_simulation_day_et.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_en_50530_simulation_day_et.Controls.Add(this.checkBox_day_et_time_unit_sec);
            this.panel_din_en_50530_simulation_day_et.Controls.Add(this.textBox_din_en_50530_simulation_day_et_cycle);
            this.panel_din_en_50530_simulation_day_et.Controls.Add(this.label_simulation_day_et_cycle);
            this.panel_din_en_50530_simulation_day_et.Controls.Add(this.button_din_en_50530_simulation_day_et_download);
            this.panel_din_en_50530_simulation_day_et.Controls.Add(this.textBox_din_en_50530_simulation_day_et_data_upload_size);
            this.panel_din_en_50530_simulation_day_et.Controls.Add(this.label_simulation_day_et_index);
            this.panel_din_en_50530_simulation_day_et.Controls.Add(this.label_simulation_day_et_W);
            this.panel_din_en_50530_simulation_day_et.Controls.Add(this.button_din_en_50530_simulation_day_et_save);
            this.panel_din_en_50530_simulation_day_et.Controls.Add(this.label_simulation_day_et_C);
            this.panel_din_en_50530_simulation_day_et.Controls.Add(this.button_din_en_50530_simulation_day_et_open);
            this.panel_din_en_50530_simulation_day_et.Controls.Add(this.label_simulation_day_et_ms);
            this.panel_din_en_50530_simulation_day_et.Controls.Add(this.textBox_din_en_50530_simulation_day_et_time);
            this.panel_din_en_50530_simulation_day_et.Controls.Add(this.textBox_din_en_50530_simulation_day_et_e);
            this.panel_din_en_50530_simulation_day_et.Controls.Add(this.textBox_din_en_50530_simulation_day_et_t);
            this.panel_din_en_50530_simulation_day_et.Controls.Add(this.numericUpDown_din_en_50530_simulation_day_et_index);
            resources.ApplyResources(this.panel_din_en_50530_simulation_day_et, "panel_din_en_50530_simulation_day_et");
            this.panel_din_en_50530_simulation_day_et.Name = "panel_din_en_50530_simulation_day_et";
            // 
            // checkBox_day_et_time_unit_sec
            // 
            resources.ApplyResources(this.checkBox_day_et_time_unit_sec, "checkBox_day_et_time_unit_sec");
            this.checkBox_day_et_time_unit_sec.ForeColor = System.Drawing.SystemColors.InfoText;
            this.checkBox_day_et_time_unit_sec.Name = "checkBox_day_et_time_unit_sec";
            this.checkBox_day_et_time_unit_sec.UseVisualStyleBackColor = true;
            this.checkBox_day_et_time_unit_sec.CheckedChanged += new System.EventHandler(this.checkBox_day_et_time_unit_sec_CheckedChanged);
            // 
            // textBox_din_en_50530_simulation_day_et_cycle
            // 
            this.textBox_din_en_50530_simulation_day_et_cycle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_et_cycle, "textBox_din_en_50530_simulation_day_et_cycle");
            this.textBox_din_en_50530_simulation_day_et_cycle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_day_et_cycle.Name = "textBox_din_en_50530_simulation_day_et_cycle";
            this.toolTip_sas_select_device.SetToolTip(this.textBox_din_en_50530_simulation_day_et_cycle, resources.GetString("textBox_din_en_50530_simulation_day_et_cycle.ToolTip"));
            this.toolTip_number_of_index_upload.SetToolTip(this.textBox_din_en_50530_simulation_day_et_cycle, resources.GetString("textBox_din_en_50530_simulation_day_et_cycle.ToolTip1"));
            this.textBox_din_en_50530_simulation_day_et_cycle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_et_cycle_KeyDown);
            this.textBox_din_en_50530_simulation_day_et_cycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_et_cycle.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_et_cycle_Leave);
            // 
            // label_simulation_day_et_cycle
            // 
            resources.ApplyResources(this.label_simulation_day_et_cycle, "label_simulation_day_et_cycle");
            this.label_simulation_day_et_cycle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_day_et_cycle.Name = "label_simulation_day_et_cycle";
            // 
            // button_din_en_50530_simulation_day_et_download
            // 
            this.button_din_en_50530_simulation_day_et_download.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_et_download.BackgroundImage = global::Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_et_download, "button_din_en_50530_simulation_day_et_download");
            this.button_din_en_50530_simulation_day_et_download.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_et_download.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_din_en_50530_simulation_day_et_download.Name = "button_din_en_50530_simulation_day_et_download";
            this.button_din_en_50530_simulation_day_et_download.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_et_download.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_et_download_Click);
            this.button_din_en_50530_simulation_day_et_download.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_et_download_MouseHover);
            // 
            // textBox_din_en_50530_simulation_day_et_data_upload_size
            // 
            this.textBox_din_en_50530_simulation_day_et_data_upload_size.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_et_data_upload_size, "textBox_din_en_50530_simulation_day_et_data_upload_size");
            this.textBox_din_en_50530_simulation_day_et_data_upload_size.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_day_et_data_upload_size.Name = "textBox_din_en_50530_simulation_day_et_data_upload_size";
            this.toolTip_number_of_index_upload.SetToolTip(this.textBox_din_en_50530_simulation_day_et_data_upload_size, resources.GetString("textBox_din_en_50530_simulation_day_et_data_upload_size.ToolTip"));
            this.textBox_din_en_50530_simulation_day_et_data_upload_size.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_et_data_upload_size_KeyDown);
            this.textBox_din_en_50530_simulation_day_et_data_upload_size.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_et_data_upload_size.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_et_data_upload_size_Leave);
            // 
            // label_simulation_day_et_index
            // 
            resources.ApplyResources(this.label_simulation_day_et_index, "label_simulation_day_et_index");
            this.label_simulation_day_et_index.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_day_et_index.Name = "label_simulation_day_et_index";
            // 
            // label_simulation_day_et_W
            // 
            resources.ApplyResources(this.label_simulation_day_et_W, "label_simulation_day_et_W");
            this.label_simulation_day_et_W.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_day_et_W.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_day_et_W.Name = "label_simulation_day_et_W";
            // 
            // button_din_en_50530_simulation_day_et_save
            // 
            this.button_din_en_50530_simulation_day_et_save.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_et_save.BackgroundImage = global::Easy_Power.Properties.Resources.Save_Data_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_et_save, "button_din_en_50530_simulation_day_et_save");
            this.button_din_en_50530_simulation_day_et_save.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_et_save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_din_en_50530_simulation_day_et_save.Name = "button_din_en_50530_simulation_day_et_save";
            this.button_din_en_50530_simulation_day_et_save.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_et_save.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_et_save_Click);
            this.button_din_en_50530_simulation_day_et_save.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_et_save_MouseHover);
            // 
            // label_simulation_day_et_C
            // 
            resources.ApplyResources(this.label_simulation_day_et_C, "label_simulation_day_et_C");
            this.label_simulation_day_et_C.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_day_et_C.Name = "label_simulation_day_et_C";
            // 
            // button_din_en_50530_simulation_day_et_open
            // 
            this.button_din_en_50530_simulation_day_et_open.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_et_open.BackgroundImage = global::Easy_Power.Properties.Resources.Open_Icon_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_et_open, "button_din_en_50530_simulation_day_et_open");
            this.button_din_en_50530_simulation_day_et_open.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_et_open.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_din_en_50530_simulation_day_et_open.Name = "button_din_en_50530_simulation_day_et_open";
            this.button_din_en_50530_simulation_day_et_open.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_et_open.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_et_open_Click);
            this.button_din_en_50530_simulation_day_et_open.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_et_open_MouseHover);
            // 
            // label_simulation_day_et_ms
            // 
            resources.ApplyResources(this.label_simulation_day_et_ms, "label_simulation_day_et_ms");
            this.label_simulation_day_et_ms.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_day_et_ms.Name = "label_simulation_day_et_ms";
            // 
            // textBox_din_en_50530_simulation_day_et_time
            // 
            this.textBox_din_en_50530_simulation_day_et_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_et_time, "textBox_din_en_50530_simulation_day_et_time");
            this.textBox_din_en_50530_simulation_day_et_time.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_day_et_time.Name = "textBox_din_en_50530_simulation_day_et_time";
            this.textBox_din_en_50530_simulation_day_et_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_et_time_KeyDown);
            this.textBox_din_en_50530_simulation_day_et_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_et_time.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_et_time_Leave);
            // 
            // textBox_din_en_50530_simulation_day_et_e
            // 
            this.textBox_din_en_50530_simulation_day_et_e.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_et_e, "textBox_din_en_50530_simulation_day_et_e");
            this.textBox_din_en_50530_simulation_day_et_e.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_day_et_e.Name = "textBox_din_en_50530_simulation_day_et_e";
            this.textBox_din_en_50530_simulation_day_et_e.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_et_e_KeyDown);
            this.textBox_din_en_50530_simulation_day_et_e.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_et_e.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_et_e_Leave);
            // 
            // textBox_din_en_50530_simulation_day_et_t
            // 
            this.textBox_din_en_50530_simulation_day_et_t.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_et_t, "textBox_din_en_50530_simulation_day_et_t");
            this.textBox_din_en_50530_simulation_day_et_t.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_din_en_50530_simulation_day_et_t.Name = "textBox_din_en_50530_simulation_day_et_t";
            this.textBox_din_en_50530_simulation_day_et_t.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_et_t_KeyDown);
            this.textBox_din_en_50530_simulation_day_et_t.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_din_en_50530_simulation_day_et_t_KeyPress);
            this.textBox_din_en_50530_simulation_day_et_t.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_et_t_Leave);
            // 
            // numericUpDown_din_en_50530_simulation_day_et_index
            // 
            resources.ApplyResources(this.numericUpDown_din_en_50530_simulation_day_et_index, "numericUpDown_din_en_50530_simulation_day_et_index");
            this.numericUpDown_din_en_50530_simulation_day_et_index.ForeColor = System.Drawing.SystemColors.ControlText;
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
            // panel_din_en_50530_simulation_up
            // 
            this.panel_din_en_50530_simulation_up.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_en_50530_simulation_up.Controls.Add(this.label_simulation_up_pmpp_percent);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.label_simulation_up_pmpp);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.label_simulation_up_V);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.textBox_din_en_50530_simulation_up_umpp);
            this.panel_din_en_50530_simulation_up.Controls.Add(this.radioButton_75);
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
            this.label_simulation_up_pmpp_percent.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_simulation_up_pmpp_percent.Name = "label_simulation_up_pmpp_percent";
            // 
            // label_simulation_up_pmpp
            // 
            resources.ApplyResources(this.label_simulation_up_pmpp, "label_simulation_up_pmpp");
            this.label_simulation_up_pmpp.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_up_pmpp.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_simulation_up_pmpp.Name = "label_simulation_up_pmpp";
            // 
            // label_simulation_up_V
            // 
            resources.ApplyResources(this.label_simulation_up_V, "label_simulation_up_V");
            this.label_simulation_up_V.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_up_V.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_simulation_up_V.Name = "label_simulation_up_V";
            // 
            // textBox_din_en_50530_simulation_up_umpp
            // 
            this.textBox_din_en_50530_simulation_up_umpp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_up_umpp, "textBox_din_en_50530_simulation_up_umpp");
            this.textBox_din_en_50530_simulation_up_umpp.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox_din_en_50530_simulation_up_umpp.Name = "textBox_din_en_50530_simulation_up_umpp";
            this.textBox_din_en_50530_simulation_up_umpp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_up_umpp_KeyDown);
            this.textBox_din_en_50530_simulation_up_umpp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_up_umpp.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_up_umpp_Leave);
            // 
            // radioButton_75
            // 
            resources.ApplyResources(this.radioButton_75, "radioButton_75");
            this.radioButton_75.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioButton_75.Name = "radioButton_75";
            this.radioButton_75.TabStop = true;
            this.radioButton_75.UseVisualStyleBackColor = true;
            this.radioButton_75.Click += new System.EventHandler(this.radioButton_75_Click);
            // 
            // radioButton_50
            // 
            resources.ApplyResources(this.radioButton_50, "radioButton_50");
            this.radioButton_50.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioButton_50.Name = "radioButton_50";
            this.radioButton_50.TabStop = true;
            this.radioButton_50.UseVisualStyleBackColor = true;
            this.radioButton_50.Click += new System.EventHandler(this.radioButton_50_Click);
            // 
            // radioButton_30
            // 
            resources.ApplyResources(this.radioButton_30, "radioButton_30");
            this.radioButton_30.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioButton_30.Name = "radioButton_30";
            this.radioButton_30.TabStop = true;
            this.radioButton_30.UseVisualStyleBackColor = true;
            this.radioButton_30.Click += new System.EventHandler(this.radioButton_30_Click);
            // 
            // radioButton_25
            // 
            resources.ApplyResources(this.radioButton_25, "radioButton_25");
            this.radioButton_25.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioButton_25.Name = "radioButton_25";
            this.radioButton_25.TabStop = true;
            this.radioButton_25.UseVisualStyleBackColor = true;
            this.radioButton_25.Click += new System.EventHandler(this.radioButton_25_Click);
            // 
            // radioButton_20
            // 
            resources.ApplyResources(this.radioButton_20, "radioButton_20");
            this.radioButton_20.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioButton_20.Name = "radioButton_20";
            this.radioButton_20.TabStop = true;
            this.radioButton_20.UseVisualStyleBackColor = true;
            this.radioButton_20.Click += new System.EventHandler(this.radioButton_20_Click);
            // 
            // radioButton_10
            // 
            resources.ApplyResources(this.radioButton_10, "radioButton_10");
            this.radioButton_10.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioButton_10.Name = "radioButton_10";
            this.radioButton_10.TabStop = true;
            this.radioButton_10.UseVisualStyleBackColor = true;
            this.radioButton_10.Click += new System.EventHandler(this.radioButton_10_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label1.Name = "label1";
            // 
            // radioButton_100
            // 
            resources.ApplyResources(this.radioButton_100, "radioButton_100");
            this.radioButton_100.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioButton_100.Name = "radioButton_100";
            this.radioButton_100.TabStop = true;
            this.radioButton_100.UseVisualStyleBackColor = true;
            this.radioButton_100.Click += new System.EventHandler(this.radioButton_100_Click);
            // 
            // radioButton_5
            // 
            resources.ApplyResources(this.radioButton_5, "radioButton_5");
            this.radioButton_5.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioButton_5.Name = "radioButton_5";
            this.radioButton_5.TabStop = true;
            this.radioButton_5.UseVisualStyleBackColor = true;
            this.radioButton_5.Click += new System.EventHandler(this.radioButton_5_Click);
            // 
            // label_simulation_up_actual_pmpp_value
            // 
            this.label_simulation_up_actual_pmpp_value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_simulation_up_actual_pmpp_value, "label_simulation_up_actual_pmpp_value");
            this.label_simulation_up_actual_pmpp_value.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_simulation_up_actual_pmpp_value.Name = "label_simulation_up_actual_pmpp_value";
            // 
            // label_simulation_up_actual_pmpp_unit
            // 
            resources.ApplyResources(this.label_simulation_up_actual_pmpp_unit, "label_simulation_up_actual_pmpp_unit");
            this.label_simulation_up_actual_pmpp_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_up_actual_pmpp_unit.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_simulation_up_actual_pmpp_unit.Name = "label_simulation_up_actual_pmpp_unit";
            // 
            // textBox_simulation_up_percent
            // 
            this.textBox_simulation_up_percent.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_simulation_up_percent, "textBox_simulation_up_percent");
            this.textBox_simulation_up_percent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_simulation_up_percent.Name = "textBox_simulation_up_percent";
            this.textBox_simulation_up_percent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_simulation_up_percent_KeyDown);
            this.textBox_simulation_up_percent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_simulation_up_percent.Leave += new System.EventHandler(this.textBox_simulation_up_percent_Leave);
            // 
            // label_simulation_up_rated_pmpp_value
            // 
            this.label_simulation_up_rated_pmpp_value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_simulation_up_rated_pmpp_value, "label_simulation_up_rated_pmpp_value");
            this.label_simulation_up_rated_pmpp_value.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_simulation_up_rated_pmpp_value.Name = "label_simulation_up_rated_pmpp_value";
            // 
            // label_simulation_up_percent_unit
            // 
            resources.ApplyResources(this.label_simulation_up_percent_unit, "label_simulation_up_percent_unit");
            this.label_simulation_up_percent_unit.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
