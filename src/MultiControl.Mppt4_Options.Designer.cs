namespace Easy_Power {
    public partial class MultiControl : global::System.Windows.Forms.Form {
        private void InitializeComponentPart10() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Easy_Power.MultiControl));
			this.label_mppt3_pmpp_W.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt3_pmpp_W.Name = "label_mppt3_pmpp_W";
			resources.ApplyResources(this.label_mppt3_umpp, "label_mppt3_umpp");
			this.label_mppt3_umpp.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt3_umpp.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt3_umpp.Name = "label_mppt3_umpp";
			resources.ApplyResources(this.label_mppt3_isc_min_max, "label_mppt3_isc_min_max");
			this.label_mppt3_isc_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt3_isc_min_max.Name = "label_mppt3_isc_min_max";
			resources.ApplyResources(this.label_mppt3_delta_p, "label_mppt3_delta_p");
			this.label_mppt3_delta_p.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt3_delta_p.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt3_delta_p.Name = "label_mppt3_delta_p";
			resources.ApplyResources(this.label_mppt3_interval_range, "label_mppt3_interval_range");
			this.label_mppt3_interval_range.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt3_interval_range.Name = "label_mppt3_interval_range";
			this.textBox_mppt3_isc.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_mppt3_isc, "textBox_mppt3_isc");
			this.textBox_mppt3_isc.ForeColor = System.Drawing.SystemColors.MenuText;
			this.textBox_mppt3_isc.Name = "textBox_mppt3_isc";
			this.textBox_mppt3_isc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt3_isc_KeyDown);
			this.textBox_mppt3_isc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
			this.textBox_mppt3_isc.Leave += new System.EventHandler(this.textBox_mppt3_isc_Leave);
			this.textBox_mppt3_delta_p.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_mppt3_delta_p, "textBox_mppt3_delta_p");
			this.textBox_mppt3_delta_p.ForeColor = System.Drawing.SystemColors.MenuText;
			this.textBox_mppt3_delta_p.Name = "textBox_mppt3_delta_p";
			this.textBox_mppt3_delta_p.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt3_delta_p_KeyDown);
			this.textBox_mppt3_delta_p.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
			this.textBox_mppt3_delta_p.Leave += new System.EventHandler(this.textBox_mppt3_delta_p_Leave);
			resources.ApplyResources(this.label_mppt3_interval_ms, "label_mppt3_interval_ms");
			this.label_mppt3_interval_ms.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt3_interval_ms.Name = "label_mppt3_interval_ms";
			resources.ApplyResources(this.label_mppt3_isc, "label_mppt3_isc");
			this.label_mppt3_isc.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt3_isc.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt3_isc.Name = "label_mppt3_isc";
			resources.ApplyResources(this.label_mppt3_delta_p_range, "label_mppt3_delta_p_range");
			this.label_mppt3_delta_p_range.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt3_delta_p_range.Name = "label_mppt3_delta_p_range";
			this.textBox_mppt3_interval.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_mppt3_interval, "textBox_mppt3_interval");
			this.textBox_mppt3_interval.ForeColor = System.Drawing.SystemColors.MenuText;
			this.textBox_mppt3_interval.Name = "textBox_mppt3_interval";
			this.textBox_mppt3_interval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt3_interval_KeyDown);
			this.textBox_mppt3_interval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
			this.textBox_mppt3_interval.Leave += new System.EventHandler(this.textBox_mppt3_interval_Leave);
			resources.ApplyResources(this.label_mppt3_interval, "label_mppt3_interval");
			this.label_mppt3_interval.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt3_interval.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt3_interval.Name = "label_mppt3_interval";
			resources.ApplyResources(this.label_mppt3_delta_p_W, "label_mppt3_delta_p_W");
			this.label_mppt3_delta_p_W.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt3_delta_p_W.Name = "label_mppt3_delta_p_W";
			this.pictureBox_mppt3.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBox_mppt3, "pictureBox_mppt3");
			this.pictureBox_mppt3.Image = global::Easy_Power.Properties.Resources.MPP_3_pic1;
			this.pictureBox_mppt3.Name = "pictureBox_mppt3";
			this.pictureBox_mppt3.TabStop = false;
			// 
			// tabPage_mppt4
			// 
			this.tabPage_mppt4.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_mppt4.Controls.Add(this.groupBox_mppt4_step_3);
			this.tabPage_mppt4.Controls.Add(this.groupBox_mppt4_step_2);
			this.tabPage_mppt4.Controls.Add(this.groupBox_mppt4_step_1);
			this.tabPage_mppt4.Controls.Add(this.groupBox_mppt4_step_4);
			this.tabPage_mppt4.Controls.Add(this.pictureBox_mppt4);
			resources.ApplyResources(this.tabPage_mppt4, "tabPage_mppt4");
			this.tabPage_mppt4.Name = "tabPage_mppt4";
			// 
			// groupBox_mppt4_step_3
			// 
			this.groupBox_mppt4_step_3.Controls.Add(this.button_load_mppt4);
			resources.ApplyResources(this.groupBox_mppt4_step_3, "groupBox_mppt4_step_3");
			this.groupBox_mppt4_step_3.Name = "groupBox_mppt4_step_3";
			this.groupBox_mppt4_step_3.TabStop = false;
			// 
			// button_load_mppt4
			// 
			this.button_load_mppt4.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.button_load_mppt4.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
			resources.ApplyResources(this.button_load_mppt4, "button_load_mppt4");
			this.button_load_mppt4.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
			this.button_load_mppt4.Name = "button_load_mppt4";
			this.button_load_mppt4.UseVisualStyleBackColor = false;
			this.button_load_mppt4.Click += new System.EventHandler(this.button_load_mppt4_Click);
			this.button_load_mppt4.MouseHover += new System.EventHandler(this.button_load_mppt4_MouseHover);
			// 
			// groupBox_mppt4_step_2
			// 
			this.groupBox_mppt4_step_2.Controls.Add(this.label_mppt4_repetition_range);
			this.groupBox_mppt4_step_2.Controls.Add(this.label_mppt4_interval);
			this.groupBox_mppt4_step_2.Controls.Add(this.textBox_mppt4_repetition);
			this.groupBox_mppt4_step_2.Controls.Add(this.textBox_mppt4_interval);
			this.groupBox_mppt4_step_2.Controls.Add(this.label_mppt4_repetition);
			this.groupBox_mppt4_step_2.Controls.Add(this.label_mppt4_interval_ms);
			this.groupBox_mppt4_step_2.Controls.Add(this.label_mppt4_end_range);
			this.groupBox_mppt4_step_2.Controls.Add(this.label_mppt4_interval_range);
			this.groupBox_mppt4_step_2.Controls.Add(this.textBox_mppt4_end);
			this.groupBox_mppt4_step_2.Controls.Add(this.label_mppt4_start);
			this.groupBox_mppt4_step_2.Controls.Add(this.label_mppt4_end);
			this.groupBox_mppt4_step_2.Controls.Add(this.textBox_mppt4_start);
			this.groupBox_mppt4_step_2.Controls.Add(this.label_mppt4_start_range);
			resources.ApplyResources(this.groupBox_mppt4_step_2, "groupBox_mppt4_step_2");
			this.groupBox_mppt4_step_2.Name = "groupBox_mppt4_step_2";
			this.groupBox_mppt4_step_2.TabStop = false;
			// 
			// label_mppt4_repetition_range
			// 
			resources.ApplyResources(this.label_mppt4_repetition_range, "label_mppt4_repetition_range");
			this.label_mppt4_repetition_range.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_repetition_range.Name = "label_mppt4_repetition_range";
			// 
			// label_mppt4_interval
			// 
			resources.ApplyResources(this.label_mppt4_interval, "label_mppt4_interval");
			this.label_mppt4_interval.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt4_interval.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_interval.Name = "label_mppt4_interval";
			// 
			// textBox_mppt4_repetition
			// 
			this.textBox_mppt4_repetition.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_mppt4_repetition, "textBox_mppt4_repetition");
			this.textBox_mppt4_repetition.ForeColor = System.Drawing.SystemColors.MenuText;
			this.textBox_mppt4_repetition.Name = "textBox_mppt4_repetition";
			this.textBox_mppt4_repetition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt4_repetition_KeyDown);
			this.textBox_mppt4_repetition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
			this.textBox_mppt4_repetition.Leave += new System.EventHandler(this.textBox_mppt4_repetition_Leave);
			// 
			// textBox_mppt4_interval
			// 
			this.textBox_mppt4_interval.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_mppt4_interval, "textBox_mppt4_interval");
			this.textBox_mppt4_interval.ForeColor = System.Drawing.SystemColors.MenuText;
			this.textBox_mppt4_interval.Name = "textBox_mppt4_interval";
			this.textBox_mppt4_interval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt4_interval_KeyDown);
			this.textBox_mppt4_interval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
			this.textBox_mppt4_interval.Leave += new System.EventHandler(this.textBox_mppt4_interval_Leave);
			// 
			// label_mppt4_repetition
			// 
			resources.ApplyResources(this.label_mppt4_repetition, "label_mppt4_repetition");
			this.label_mppt4_repetition.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt4_repetition.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_repetition.Name = "label_mppt4_repetition";
			// 
			// label_mppt4_interval_ms
			// 
			resources.ApplyResources(this.label_mppt4_interval_ms, "label_mppt4_interval_ms");
			this.label_mppt4_interval_ms.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_interval_ms.Name = "label_mppt4_interval_ms";
			// 
			// label_mppt4_end_range
			// 
			resources.ApplyResources(this.label_mppt4_end_range, "label_mppt4_end_range");
			this.label_mppt4_end_range.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_end_range.Name = "label_mppt4_end_range";
			// 
			// label_mppt4_interval_range
			// 
			resources.ApplyResources(this.label_mppt4_interval_range, "label_mppt4_interval_range");
			this.label_mppt4_interval_range.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_interval_range.Name = "label_mppt4_interval_range";
			// 
			// textBox_mppt4_end
			// 
			this.textBox_mppt4_end.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_mppt4_end, "textBox_mppt4_end");
			this.textBox_mppt4_end.ForeColor = System.Drawing.SystemColors.MenuText;
			this.textBox_mppt4_end.Name = "textBox_mppt4_end";
			this.textBox_mppt4_end.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt4_end_KeyDown);
			this.textBox_mppt4_end.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
			this.textBox_mppt4_end.Leave += new System.EventHandler(this.textBox_mppt4_end_Leave);
			// 
			// label_mppt4_start
			// 
			resources.ApplyResources(this.label_mppt4_start, "label_mppt4_start");
			this.label_mppt4_start.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt4_start.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_start.Name = "label_mppt4_start";
			// 
			// label_mppt4_end
			// 
			resources.ApplyResources(this.label_mppt4_end, "label_mppt4_end");
			this.label_mppt4_end.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt4_end.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_end.Name = "label_mppt4_end";
			// 
			// textBox_mppt4_start
			// 
			this.textBox_mppt4_start.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_mppt4_start, "textBox_mppt4_start");
			this.textBox_mppt4_start.ForeColor = System.Drawing.SystemColors.MenuText;
			this.textBox_mppt4_start.Name = "textBox_mppt4_start";
			this.textBox_mppt4_start.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt4_start_KeyDown);
			this.textBox_mppt4_start.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
			this.textBox_mppt4_start.Leave += new System.EventHandler(this.textBox_mppt4_start_Leave);
			// 
			// label_mppt4_start_range
			// 
			resources.ApplyResources(this.label_mppt4_start_range, "label_mppt4_start_range");
			this.label_mppt4_start_range.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_start_range.Name = "label_mppt4_start_range";
			// 
			// groupBox_mppt4_step_1
			// 
			this.groupBox_mppt4_step_1.Controls.Add(this.labellabel_mppt4_colon);
			this.groupBox_mppt4_step_1.Controls.Add(this.button_mppt4_save_to_file);
			this.groupBox_mppt4_step_1.Controls.Add(this.button_mppt4_load_from_file);
			this.groupBox_mppt4_step_1.Controls.Add(this.numericUpDown_mppt4);
			this.groupBox_mppt4_step_1.Controls.Add(this.label_mppt4_voltage_V);
			this.groupBox_mppt4_step_1.Controls.Add(this.button_mppt4_get_device_data);
			this.groupBox_mppt4_step_1.Controls.Add(this.label_mppt4_voltage_U);
			this.groupBox_mppt4_step_1.Controls.Add(this.label_mppt4_voltage_range);
			this.groupBox_mppt4_step_1.Controls.Add(this.textBox_mppt4_voltage);
			resources.ApplyResources(this.groupBox_mppt4_step_1, "groupBox_mppt4_step_1");
			this.groupBox_mppt4_step_1.Name = "groupBox_mppt4_step_1";
			this.groupBox_mppt4_step_1.TabStop = false;
			// 
			// labellabel_mppt4_colon
			// 
			resources.ApplyResources(this.labellabel_mppt4_colon, "labellabel_mppt4_colon");
			this.labellabel_mppt4_colon.BackColor = System.Drawing.Color.Transparent;
			this.labellabel_mppt4_colon.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labellabel_mppt4_colon.Name = "labellabel_mppt4_colon";
			// 
			// button_mppt4_save_to_file
			// 
			this.button_mppt4_save_to_file.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.button_mppt4_save_to_file.BackgroundImage = global::Easy_Power.Properties.Resources.Save_Data_WIN;
			resources.ApplyResources(this.button_mppt4_save_to_file, "button_mppt4_save_to_file");
			this.button_mppt4_save_to_file.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
			this.button_mppt4_save_to_file.Name = "button_mppt4_save_to_file";
			this.button_mppt4_save_to_file.UseVisualStyleBackColor = false;
			this.button_mppt4_save_to_file.Click += new System.EventHandler(this.button_mppt4_save_to_file_Click);
			this.button_mppt4_save_to_file.MouseHover += new System.EventHandler(this.button_mppt4_save_to_file_MouseHover);
			// 
			// button_mppt4_load_from_file
			// 
			this.button_mppt4_load_from_file.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.button_mppt4_load_from_file.BackgroundImage = global::Easy_Power.Properties.Resources.Open_Icon_WIN;
			resources.ApplyResources(this.button_mppt4_load_from_file, "button_mppt4_load_from_file");
			this.button_mppt4_load_from_file.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
			this.button_mppt4_load_from_file.Name = "button_mppt4_load_from_file";
			this.button_mppt4_load_from_file.UseVisualStyleBackColor = false;
			this.button_mppt4_load_from_file.Click += new System.EventHandler(this.button_mppt4_load_from_file_Click);
			this.button_mppt4_load_from_file.MouseHover += new System.EventHandler(this.button_mppt4_load_from_file_MouseHover);
			// 
			// numericUpDown_mppt4
			// 
			resources.ApplyResources(this.numericUpDown_mppt4, "numericUpDown_mppt4");
			this.numericUpDown_mppt4.ForeColor = System.Drawing.SystemColors.MenuText;
			this.numericUpDown_mppt4.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_mppt4.Name = "numericUpDown_mppt4";
			this.numericUpDown_mppt4.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_mppt4.ValueChanged += new System.EventHandler(this.numericUpDown_mppt4_ValueChanged);
			// 
			// label_mppt4_voltage_V
			// 
			resources.ApplyResources(this.label_mppt4_voltage_V, "label_mppt4_voltage_V");
			this.label_mppt4_voltage_V.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_voltage_V.Name = "label_mppt4_voltage_V";
			// 
			// button_mppt4_get_device_data
			// 
			this.button_mppt4_get_device_data.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.button_mppt4_get_device_data.BackgroundImage = global::Easy_Power.Properties.Resources.Download_Data_WIN;
			resources.ApplyResources(this.button_mppt4_get_device_data, "button_mppt4_get_device_data");
			this.button_mppt4_get_device_data.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
			this.button_mppt4_get_device_data.Name = "button_mppt4_get_device_data";
			this.button_mppt4_get_device_data.UseVisualStyleBackColor = false;
			this.button_mppt4_get_device_data.Click += new System.EventHandler(this.button_mppt4_get_device_data_Click);
			this.button_mppt4_get_device_data.MouseHover += new System.EventHandler(this.button_mppt4_get_device_data_MouseHover);
			// 
			// label_mppt4_voltage_U
			// 
			resources.ApplyResources(this.label_mppt4_voltage_U, "label_mppt4_voltage_U");
			this.label_mppt4_voltage_U.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt4_voltage_U.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_voltage_U.Name = "label_mppt4_voltage_U";
			// 
			// label_mppt4_voltage_range
			// 
			resources.ApplyResources(this.label_mppt4_voltage_range, "label_mppt4_voltage_range");
			this.label_mppt4_voltage_range.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_voltage_range.Name = "label_mppt4_voltage_range";
			// 
			// textBox_mppt4_voltage
			// 
			this.textBox_mppt4_voltage.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_mppt4_voltage, "textBox_mppt4_voltage");
			this.textBox_mppt4_voltage.ForeColor = System.Drawing.SystemColors.MenuText;
			this.textBox_mppt4_voltage.Name = "textBox_mppt4_voltage";
			this.textBox_mppt4_voltage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt4_voltage_KeyDown);
			this.textBox_mppt4_voltage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
			this.textBox_mppt4_voltage.Leave += new System.EventHandler(this.textBox_mppt4_voltage_Leave);
			// 
			// groupBox_mppt4_step_4
			// 
			this.groupBox_mppt4_step_4.Controls.Add(this.label_mppt4_pmpp_W);
			this.groupBox_mppt4_step_4.Controls.Add(this.pictureBox_mppt4_start);
			this.groupBox_mppt4_step_4.Controls.Add(this.label_mppt4_umpp_title);
			this.groupBox_mppt4_step_4.Controls.Add(this.button_mppt4_save);
			this.groupBox_mppt4_step_4.Controls.Add(this.pictureBox_mppt4_stop);
			this.groupBox_mppt4_step_4.Controls.Add(this.label_mppt4_umpp);
			this.groupBox_mppt4_step_4.Controls.Add(this.label_mppt4_impp_A);
			this.groupBox_mppt4_step_4.Controls.Add(this.label_mppt4_pmpp_save_result);
			this.groupBox_mppt4_step_4.Controls.Add(this.label_stop_mppt4);
			this.groupBox_mppt4_step_4.Controls.Add(this.label_mppt4_impp_title);
			this.groupBox_mppt4_step_4.Controls.Add(this.label_mppt4_pmpp);
			this.groupBox_mppt4_step_4.Controls.Add(this.button_mppt4_show);
			this.groupBox_mppt4_step_4.Controls.Add(this.label_mppt4_impp);
			this.groupBox_mppt4_step_4.Controls.Add(this.label_start_mppt4);
			this.groupBox_mppt4_step_4.Controls.Add(this.label_mppt4_pmpp_show_result);
			this.groupBox_mppt4_step_4.Controls.Add(this.label_mppt4_umpp_V);
			this.groupBox_mppt4_step_4.Controls.Add(this.label_mppt4_pmpp_title);
			resources.ApplyResources(this.groupBox_mppt4_step_4, "groupBox_mppt4_step_4");
			this.groupBox_mppt4_step_4.Name = "groupBox_mppt4_step_4";
			this.groupBox_mppt4_step_4.TabStop = false;
			// 
			// label_mppt4_pmpp_W
			// 
			resources.ApplyResources(this.label_mppt4_pmpp_W, "label_mppt4_pmpp_W");
			this.label_mppt4_pmpp_W.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_pmpp_W.Name = "label_mppt4_pmpp_W";
			// 
			// pictureBox_mppt4_start
			// 
			this.pictureBox_mppt4_start.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBox_mppt4_start, "pictureBox_mppt4_start");
			this.pictureBox_mppt4_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
			this.pictureBox_mppt4_start.Name = "pictureBox_mppt4_start";
			this.pictureBox_mppt4_start.TabStop = false;
			this.pictureBox_mppt4_start.Click += new System.EventHandler(this.pictureBox_mppt4_start_Click);
			this.pictureBox_mppt4_start.MouseLeave += new System.EventHandler(this.pictureBox_mppt4_start_MouseLeave);
			this.pictureBox_mppt4_start.MouseHover += new System.EventHandler(this.pictureBox_mppt4_start_MouseHover);
			// 
			// label_mppt4_umpp_title
			// 
			resources.ApplyResources(this.label_mppt4_umpp_title, "label_mppt4_umpp_title");
			this.label_mppt4_umpp_title.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt4_umpp_title.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_umpp_title.Name = "label_mppt4_umpp_title";
			// 
			// button_mppt4_save
			// 
			resources.ApplyResources(this.button_mppt4_save, "button_mppt4_save");
			this.button_mppt4_save.ForeColor = System.Drawing.SystemColors.MenuText;
			this.button_mppt4_save.Name = "button_mppt4_save";
			this.button_mppt4_save.UseVisualStyleBackColor = true;
			this.button_mppt4_save.Click += new System.EventHandler(this.button_mppt4_save_Click);
			// 
			// pictureBox_mppt4_stop
			// 
			this.pictureBox_mppt4_stop.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBox_mppt4_stop, "pictureBox_mppt4_stop");
			this.pictureBox_mppt4_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
			this.pictureBox_mppt4_stop.Name = "pictureBox_mppt4_stop";
			this.pictureBox_mppt4_stop.TabStop = false;
			this.pictureBox_mppt4_stop.Click += new System.EventHandler(this.pictureBox_mppt4_stop_Click);
			this.pictureBox_mppt4_stop.MouseLeave += new System.EventHandler(this.pictureBox_mppt4_stop_MouseLeave);
			this.pictureBox_mppt4_stop.MouseHover += new System.EventHandler(this.pictureBox_mppt4_stop_MouseHover);
			// 
			// label_mppt4_umpp
			// 
			resources.ApplyResources(this.label_mppt4_umpp, "label_mppt4_umpp");
			this.label_mppt4_umpp.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt4_umpp.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_umpp.Name = "label_mppt4_umpp";
			// 
			// label_mppt4_impp_A
			// 
			resources.ApplyResources(this.label_mppt4_impp_A, "label_mppt4_impp_A");
			this.label_mppt4_impp_A.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_impp_A.Name = "label_mppt4_impp_A";
			// 
			// label_mppt4_pmpp_save_result
			// 
			resources.ApplyResources(this.label_mppt4_pmpp_save_result, "label_mppt4_pmpp_save_result");
			this.label_mppt4_pmpp_save_result.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt4_pmpp_save_result.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_pmpp_save_result.Name = "label_mppt4_pmpp_save_result";
			// 
			// label_stop_mppt4
			// 
			resources.ApplyResources(this.label_stop_mppt4, "label_stop_mppt4");
			this.label_stop_mppt4.BackColor = System.Drawing.Color.Transparent;
			this.label_stop_mppt4.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_stop_mppt4.Name = "label_stop_mppt4";
			// 
			// label_mppt4_impp_title
			// 
			resources.ApplyResources(this.label_mppt4_impp_title, "label_mppt4_impp_title");
			this.label_mppt4_impp_title.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt4_impp_title.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_impp_title.Name = "label_mppt4_impp_title";
			// 
			// label_mppt4_pmpp
			// 
			resources.ApplyResources(this.label_mppt4_pmpp, "label_mppt4_pmpp");
			this.label_mppt4_pmpp.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt4_pmpp.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_pmpp.Name = "label_mppt4_pmpp";
			// 
			// button_mppt4_show
			// 
			resources.ApplyResources(this.button_mppt4_show, "button_mppt4_show");
			this.button_mppt4_show.ForeColor = System.Drawing.SystemColors.MenuText;
			this.button_mppt4_show.Name = "button_mppt4_show";
			this.button_mppt4_show.UseVisualStyleBackColor = true;
			this.button_mppt4_show.Click += new System.EventHandler(this.button_mppt4_show_Click);
			// 
			// label_mppt4_impp
			// 
			resources.ApplyResources(this.label_mppt4_impp, "label_mppt4_impp");
			this.label_mppt4_impp.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt4_impp.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_impp.Name = "label_mppt4_impp";
			// 
			// label_start_mppt4
			// 
			resources.ApplyResources(this.label_start_mppt4, "label_start_mppt4");
			this.label_start_mppt4.BackColor = System.Drawing.Color.Transparent;
			this.label_start_mppt4.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_start_mppt4.Name = "label_start_mppt4";
			// 
			// label_mppt4_pmpp_show_result
			// 
			resources.ApplyResources(this.label_mppt4_pmpp_show_result, "label_mppt4_pmpp_show_result");
			this.label_mppt4_pmpp_show_result.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt4_pmpp_show_result.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_pmpp_show_result.Name = "label_mppt4_pmpp_show_result";
			// 
			// label_mppt4_umpp_V
			// 
			resources.ApplyResources(this.label_mppt4_umpp_V, "label_mppt4_umpp_V");
			this.label_mppt4_umpp_V.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_umpp_V.Name = "label_mppt4_umpp_V";
			// 
			// label_mppt4_pmpp_title
			// 
			resources.ApplyResources(this.label_mppt4_pmpp_title, "label_mppt4_pmpp_title");
			this.label_mppt4_pmpp_title.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt4_pmpp_title.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt4_pmpp_title.Name = "label_mppt4_pmpp_title";
			// 
			// pictureBox_mppt4
			// 
			this.pictureBox_mppt4.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBox_mppt4, "pictureBox_mppt4");
			this.pictureBox_mppt4.Image = global::Easy_Power.Properties.Resources.MPP_4_pic1;
			this.pictureBox_mppt4.Name = "pictureBox_mppt4";
			this.pictureBox_mppt4.TabStop = false;
			// 
			// tabPage_mppt_options
			// 
			this.tabPage_mppt_options.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_mppt_options.Controls.Add(this.groupBox_mppt_options_part_2);
			this.tabPage_mppt_options.Controls.Add(this.groupBox_mppt_options_part_1);
			resources.ApplyResources(this.tabPage_mppt_options, "tabPage_mppt_options");
			this.tabPage_mppt_options.Name = "tabPage_mppt_options";
			// 
			// groupBox_mppt_options_part_2
			// 
			this.groupBox_mppt_options_part_2.Controls.Add(this.label_mppt_options_delay_logging_ms);
			this.groupBox_mppt_options_part_2.Controls.Add(this.label_mppt_options_delay_logging);
			this.groupBox_mppt_options_part_2.Controls.Add(this.textBox_delay_before_log);
			this.groupBox_mppt_options_part_2.Controls.Add(this.checkBox_disable_logging_when_mppt4);
			this.groupBox_mppt_options_part_2.Controls.Add(this.buttonl_mppt_options_open_file);
			this.groupBox_mppt_options_part_2.Controls.Add(this.label_mppt_options_file_path_display);
			this.groupBox_mppt_options_part_2.Controls.Add(this.checkBox_mppt_options_save);
			this.groupBox_mppt_options_part_2.Controls.Add(this.label_mppt_options_file_path);
			resources.ApplyResources(this.groupBox_mppt_options_part_2, "groupBox_mppt_options_part_2");
			this.groupBox_mppt_options_part_2.Name = "groupBox_mppt_options_part_2";
			this.groupBox_mppt_options_part_2.TabStop = false;
			// 
			// label_mppt_options_delay_logging_ms
			// 
			resources.ApplyResources(this.label_mppt_options_delay_logging_ms, "label_mppt_options_delay_logging_ms");
			this.label_mppt_options_delay_logging_ms.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt_options_delay_logging_ms.Name = "label_mppt_options_delay_logging_ms";
			// 
			// label_mppt_options_delay_logging
			// 
			resources.ApplyResources(this.label_mppt_options_delay_logging, "label_mppt_options_delay_logging");
			this.label_mppt_options_delay_logging.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt_options_delay_logging.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt_options_delay_logging.Name = "label_mppt_options_delay_logging";
			// 
			// textBox_delay_before_log
			// 
			this.textBox_delay_before_log.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textBox_delay_before_log, "textBox_delay_before_log");
			this.textBox_delay_before_log.ForeColor = System.Drawing.SystemColors.MenuText;
			this.textBox_delay_before_log.Name = "textBox_delay_before_log";
			this.textBox_delay_before_log.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_delay_before_log_KeyDown);
			this.textBox_delay_before_log.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
			this.textBox_delay_before_log.Leave += new System.EventHandler(this.textBox_delay_before_log_Leave);
			// 
			// checkBox_disable_logging_when_mppt4
			// 
			resources.ApplyResources(this.checkBox_disable_logging_when_mppt4, "checkBox_disable_logging_when_mppt4");
			this.checkBox_disable_logging_when_mppt4.ForeColor = System.Drawing.SystemColors.InfoText;
			this.checkBox_disable_logging_when_mppt4.Name = "checkBox_disable_logging_when_mppt4";
			this.checkBox_disable_logging_when_mppt4.UseVisualStyleBackColor = true;
			this.checkBox_disable_logging_when_mppt4.CheckedChanged += new System.EventHandler(this.checkBox_disable_logging_when_mppt4_CheckedChanged);
			// 
			// buttonl_mppt_options_open_file
			// 
			this.buttonl_mppt_options_open_file.BackColor = System.Drawing.SystemColors.Control;
			this.buttonl_mppt_options_open_file.BackgroundImage = global::Easy_Power.Properties.Resources.open_folder_icon;
			resources.ApplyResources(this.buttonl_mppt_options_open_file, "buttonl_mppt_options_open_file");
			this.buttonl_mppt_options_open_file.Name = "buttonl_mppt_options_open_file";
			this.buttonl_mppt_options_open_file.UseVisualStyleBackColor = false;
			this.buttonl_mppt_options_open_file.Click += new System.EventHandler(this.buttonl_mppt_options_open_file_Click);
			// 
			// label_mppt_options_file_path_display
			// 
			this.label_mppt_options_file_path_display.BackColor = System.Drawing.Color.White;
			this.label_mppt_options_file_path_display.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.label_mppt_options_file_path_display, "label_mppt_options_file_path_display");
			this.label_mppt_options_file_path_display.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label_mppt_options_file_path_display.Name = "label_mppt_options_file_path_display";
			// 
			// checkBox_mppt_options_save
			// 
			resources.ApplyResources(this.checkBox_mppt_options_save, "checkBox_mppt_options_save");
			this.checkBox_mppt_options_save.ForeColor = System.Drawing.SystemColors.InfoText;
			this.checkBox_mppt_options_save.Name = "checkBox_mppt_options_save";
			this.checkBox_mppt_options_save.UseVisualStyleBackColor = true;
			this.checkBox_mppt_options_save.CheckedChanged += new System.EventHandler(this.checkBox_mppt_options_save_CheckedChanged);
			// 
			// label_mppt_options_file_path
			// 
			resources.ApplyResources(this.label_mppt_options_file_path, "label_mppt_options_file_path");
			this.label_mppt_options_file_path.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt_options_file_path.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_mppt_options_file_path.Name = "label_mppt_options_file_path";
			// 
			// groupBox_mppt_options_part_1
			// 
			this.groupBox_mppt_options_part_1.Controls.Add(this.label_mppt_options_stop_time);
			this.groupBox_mppt_options_part_1.Controls.Add(this.checkBox_mppt_options_flow_control_enable);
			this.groupBox_mppt_options_part_1.Controls.Add(this.checkBox_enable_night_shift);
			this.groupBox_mppt_options_part_1.Controls.Add(this.label_mppt_options_stop_time_m);
			this.groupBox_mppt_options_part_1.Controls.Add(this.comboBox_mppt_options_mode2);
			this.groupBox_mppt_options_part_1.Controls.Add(this.label_mppt_options_mode2);
			this.groupBox_mppt_options_part_1.Controls.Add(this.numericUpDown_mppt_options_start_time_hour);
			this.groupBox_mppt_options_part_1.Controls.Add(this.comboBox_mppt_options_mode1);
			this.groupBox_mppt_options_part_1.Controls.Add(this.label_mppt_options_start_time_h);
			this.groupBox_mppt_options_part_1.Controls.Add(this.label_mppt_options_mode1);
			this.groupBox_mppt_options_part_1.Controls.Add(this.label_mppt_options_active_time_mode1);
			this.groupBox_mppt_options_part_1.Controls.Add(this.label_mppt_options_start_time);
			this.groupBox_mppt_options_part_1.Controls.Add(this.numericUpDown_mppt_options_mode1_hour);
			this.groupBox_mppt_options_part_1.Controls.Add(this.numericUpDown_mppt_options_start_time_minute);
			this.groupBox_mppt_options_part_1.Controls.Add(this.label_mppt_options_active_time_mode1_m);
			this.groupBox_mppt_options_part_1.Controls.Add(this.label_mppt_options_active_time_mode1_h);
			this.groupBox_mppt_options_part_1.Controls.Add(this.numericUpDown_mppt_options_stop_time_minute);
			this.groupBox_mppt_options_part_1.Controls.Add(this.numericUpDown_mppt_options_mode1_minute);
			this.groupBox_mppt_options_part_1.Controls.Add(this.numericUpDown_mppt_options_stop_time_hour);
			this.groupBox_mppt_options_part_1.Controls.Add(this.label_mppt_options_stop_time_h);
			this.groupBox_mppt_options_part_1.Controls.Add(this.label_mppt_options_start_time_m);
			resources.ApplyResources(this.groupBox_mppt_options_part_1, "groupBox_mppt_options_part_1");
			this.groupBox_mppt_options_part_1.Name = "groupBox_mppt_options_part_1";
			this.groupBox_mppt_options_part_1.TabStop = false;
			// 
			// label_mppt_options_stop_time
			// 
			resources.ApplyResources(this.label_mppt_options_stop_time, "label_mppt_options_stop_time");
			this.label_mppt_options_stop_time.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt_options_stop_time.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt_options_stop_time.Name = "label_mppt_options_stop_time";
			// 
			// checkBox_mppt_options_flow_control_enable
			// 
			resources.ApplyResources(this.checkBox_mppt_options_flow_control_enable, "checkBox_mppt_options_flow_control_enable");
			this.checkBox_mppt_options_flow_control_enable.ForeColor = System.Drawing.SystemColors.InfoText;
			this.checkBox_mppt_options_flow_control_enable.Name = "checkBox_mppt_options_flow_control_enable";
			this.checkBox_mppt_options_flow_control_enable.UseVisualStyleBackColor = true;
			this.checkBox_mppt_options_flow_control_enable.CheckedChanged += new System.EventHandler(this.checkBox_mppt_options_flow_control_enable_CheckedChanged);
			// 
			// checkBox_enable_night_shift
			// 
			resources.ApplyResources(this.checkBox_enable_night_shift, "checkBox_enable_night_shift");
			this.checkBox_enable_night_shift.ForeColor = System.Drawing.SystemColors.InfoText;
			this.checkBox_enable_night_shift.Name = "checkBox_enable_night_shift";
			this.checkBox_enable_night_shift.UseVisualStyleBackColor = true;
			this.checkBox_enable_night_shift.CheckedChanged += new System.EventHandler(this.checkBox_enable_night_shift_CheckedChanged);
			// 
			// label_mppt_options_stop_time_m
			// 
			resources.ApplyResources(this.label_mppt_options_stop_time_m, "label_mppt_options_stop_time_m");
			this.label_mppt_options_stop_time_m.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_mppt_options_stop_time_m.Name = "label_mppt_options_stop_time_m";
			// 
			// comboBox_mppt_options_mode2
			// 
			this.comboBox_mppt_options_mode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBox_mppt_options_mode2, "comboBox_mppt_options_mode2");
			this.comboBox_mppt_options_mode2.FormattingEnabled = true;
			this.comboBox_mppt_options_mode2.Items.AddRange(new object[] {
			resources.GetString("comboBox_mppt_options_mode2.Items")});
			this.comboBox_mppt_options_mode2.Name = "comboBox_mppt_options_mode2";
			this.comboBox_mppt_options_mode2.SelectedIndexChanged += new System.EventHandler(this.comboBox_mppt_options_mode2_SelectedIndexChanged);
			// 
			// label_mppt_options_mode2
			// 
			resources.ApplyResources(this.label_mppt_options_mode2, "label_mppt_options_mode2");
			this.label_mppt_options_mode2.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt_options_mode2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_mppt_options_mode2.Name = "label_mppt_options_mode2";
			// 
			// numericUpDown_mppt_options_start_time_hour
			// 
			resources.ApplyResources(this.numericUpDown_mppt_options_start_time_hour, "numericUpDown_mppt_options_start_time_hour");
			this.numericUpDown_mppt_options_start_time_hour.ForeColor = System.Drawing.SystemColors.ControlText;
			this.numericUpDown_mppt_options_start_time_hour.Maximum = new decimal(new int[] {
			BIT_POSI_PF3,
			0,
			0,
			0});
			this.numericUpDown_mppt_options_start_time_hour.Name = "numericUpDown_mppt_options_start_time_hour";
			this.numericUpDown_mppt_options_start_time_hour.ValueChanged += new System.EventHandler(this.numericUpDown_mppt_options_start_time_hour_ValueChanged);
			this.numericUpDown_mppt_options_start_time_hour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_mppt_options_mode1_hour_KeyPress);
			this.numericUpDown_mppt_options_start_time_hour.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_mppt_options_start_time_hour_KeyUp);
			// 
			// comboBox_mppt_options_mode1
			// 
			this.comboBox_mppt_options_mode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBox_mppt_options_mode1, "comboBox_mppt_options_mode1");
			this.comboBox_mppt_options_mode1.FormattingEnabled = true;
			this.comboBox_mppt_options_mode1.Items.AddRange(new object[] {
			resources.GetString("comboBox_mppt_options_mode1.Items")});
			this.comboBox_mppt_options_mode1.Name = "comboBox_mppt_options_mode1";
			this.comboBox_mppt_options_mode1.SelectedIndexChanged += new System.EventHandler(this.comboBox_mppt_options_mode1_SelectedIndexChanged);
			// 
			// label_mppt_options_start_time_h
			// 
			resources.ApplyResources(this.label_mppt_options_start_time_h, "label_mppt_options_start_time_h");
			this.label_mppt_options_start_time_h.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_mppt_options_start_time_h.Name = "label_mppt_options_start_time_h";
			// 
			// label_mppt_options_mode1
			// 
			resources.ApplyResources(this.label_mppt_options_mode1, "label_mppt_options_mode1");
			this.label_mppt_options_mode1.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt_options_mode1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_mppt_options_mode1.Name = "label_mppt_options_mode1";
			// 
			// label_mppt_options_active_time_mode1
			// 
			resources.ApplyResources(this.label_mppt_options_active_time_mode1, "label_mppt_options_active_time_mode1");
			this.label_mppt_options_active_time_mode1.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt_options_active_time_mode1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_mppt_options_active_time_mode1.Name = "label_mppt_options_active_time_mode1";
			// 
			// label_mppt_options_start_time
			// 
			resources.ApplyResources(this.label_mppt_options_start_time, "label_mppt_options_start_time");
			this.label_mppt_options_start_time.BackColor = System.Drawing.Color.Transparent;
			this.label_mppt_options_start_time.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_mppt_options_start_time.Name = "label_mppt_options_start_time";
			// 
			// numericUpDown_mppt_options_mode1_hour
			// 
			resources.ApplyResources(this.numericUpDown_mppt_options_mode1_hour, "numericUpDown_mppt_options_mode1_hour");
			this.numericUpDown_mppt_options_mode1_hour.ForeColor = System.Drawing.SystemColors.ControlText;
			this.numericUpDown_mppt_options_mode1_hour.Maximum = new decimal(new int[] {
			99,
			0,
			0,
			0});
			this.numericUpDown_mppt_options_mode1_hour.Name = "numericUpDown_mppt_options_mode1_hour";
			this.numericUpDown_mppt_options_mode1_hour.ValueChanged += new System.EventHandler(this.numericUpDown_mppt_options_mode1_hour_ValueChanged);
			this.numericUpDown_mppt_options_mode1_hour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_mppt_options_mode1_hour_KeyPress);
			this.numericUpDown_mppt_options_mode1_hour.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_mppt_options_mode1_hour_KeyUp);
			// 
			// numericUpDown_mppt_options_start_time_minute
			// 
			resources.ApplyResources(this.numericUpDown_mppt_options_start_time_minute, "numericUpDown_mppt_options_start_time_minute");
			this.numericUpDown_mppt_options_start_time_minute.ForeColor = System.Drawing.SystemColors.ControlText;
			this.numericUpDown_mppt_options_start_time_minute.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.numericUpDown_mppt_options_start_time_minute.Name = "numericUpDown_mppt_options_start_time_minute";
			this.numericUpDown_mppt_options_start_time_minute.ValueChanged += new System.EventHandler(this.numericUpDown_mppt_options_start_time_minute_ValueChanged);
			this.numericUpDown_mppt_options_start_time_minute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_mppt_options_mode1_hour_KeyPress);
			this.numericUpDown_mppt_options_start_time_minute.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_mppt_options_start_time_minute_KeyUp);
			// 
			// label_mppt_options_active_time_mode1_m
			// 
			resources.ApplyResources(this.label_mppt_options_active_time_mode1_m, "label_mppt_options_active_time_mode1_m");
			this.label_mppt_options_active_time_mode1_m.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_mppt_options_active_time_mode1_m.Name = "label_mppt_options_active_time_mode1_m";
			// 
			// label_mppt_options_active_time_mode1_h
			// 
			resources.ApplyResources(this.label_mppt_options_active_time_mode1_h, "label_mppt_options_active_time_mode1_h");
			this.label_mppt_options_active_time_mode1_h.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_mppt_options_active_time_mode1_h.Name = "label_mppt_options_active_time_mode1_h";
			// 
			// numericUpDown_mppt_options_stop_time_minute
			// 
			resources.ApplyResources(this.numericUpDown_mppt_options_stop_time_minute, "numericUpDown_mppt_options_stop_time_minute");
			this.numericUpDown_mppt_options_stop_time_minute.ForeColor = System.Drawing.SystemColors.ControlText;
			this.numericUpDown_mppt_options_stop_time_minute.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.numericUpDown_mppt_options_stop_time_minute.Name = "numericUpDown_mppt_options_stop_time_minute";
			this.numericUpDown_mppt_options_stop_time_minute.ValueChanged += new System.EventHandler(this.numericUpDown_mppt_options_stop_time_minute_ValueChanged);
			this.numericUpDown_mppt_options_stop_time_minute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_mppt_options_mode1_hour_KeyPress);
			this.numericUpDown_mppt_options_stop_time_minute.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_mppt_options_stop_time_minute_KeyUp);
			// 
			// numericUpDown_mppt_options_mode1_minute
			// 
			resources.ApplyResources(this.numericUpDown_mppt_options_mode1_minute, "numericUpDown_mppt_options_mode1_minute");
			this.numericUpDown_mppt_options_mode1_minute.ForeColor = System.Drawing.SystemColors.ControlText;
			this.numericUpDown_mppt_options_mode1_minute.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.numericUpDown_mppt_options_mode1_minute.Name = "numericUpDown_mppt_options_mode1_minute";
			this.numericUpDown_mppt_options_mode1_minute.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_mppt_options_mode1_minute.ValueChanged += new System.EventHandler(this.numericUpDown_mppt_options_mode1_minute_ValueChanged);
			this.numericUpDown_mppt_options_mode1_minute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_mppt_options_mode1_minute_KeyPress);
			this.numericUpDown_mppt_options_mode1_minute.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_mppt_options_mode1_minute_KeyUp);
			// 
			// numericUpDown_mppt_options_stop_time_hour
			// 
			resources.ApplyResources(this.numericUpDown_mppt_options_stop_time_hour, "numericUpDown_mppt_options_stop_time_hour");
			this.numericUpDown_mppt_options_stop_time_hour.ForeColor = System.Drawing.SystemColors.ControlText;
			this.numericUpDown_mppt_options_stop_time_hour.Maximum = new decimal(new int[] {
			BIT_POSI_PF3,
			0,
			0,
			0});
			this.numericUpDown_mppt_options_stop_time_hour.Name = "numericUpDown_mppt_options_stop_time_hour";
			this.numericUpDown_mppt_options_stop_time_hour.ValueChanged += new System.EventHandler(this.numericUpDown_mppt_options_stop_time_hour_ValueChanged);
			this.numericUpDown_mppt_options_stop_time_hour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_mppt_options_mode1_hour_KeyPress);
			this.numericUpDown_mppt_options_stop_time_hour.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_mppt_options_stop_time_hour_KeyUp);
			// 
			// label_mppt_options_stop_time_h
			// 
			resources.ApplyResources(this.label_mppt_options_stop_time_h, "label_mppt_options_stop_time_h");
			this.label_mppt_options_stop_time_h.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_mppt_options_stop_time_h.Name = "label_mppt_options_stop_time_h";
			// 
			// label_mppt_options_start_time_m
			// 
			resources.ApplyResources(this.label_mppt_options_start_time_m, "label_mppt_options_start_time_m");
			this.label_mppt_options_start_time_m.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_mppt_options_start_time_m.Name = "label_mppt_options_start_time_m";
			// 
			// tabPage_din_en_50530
			// 
			this.tabPage_din_en_50530.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_din_en_50530.Controls.Add(this.button_din_en_50530_simulation_show_day_index);
			this.tabPage_din_en_50530.Controls.Add(this.groupBox_control);
			this.tabPage_din_en_50530.Controls.Add(this.groupBox_en50530_result);
			this.tabPage_din_en_50530.Controls.Add(this.button_din_en_50530_show_pv);
			this.tabPage_din_en_50530.Controls.Add(this.groupBox_upload_data);
			this.tabPage_din_en_50530.Controls.Add(this.button_din_en_50530_show_vi);
			this.tabPage_din_en_50530.Controls.Add(this.groupBox_technology_mode);
			this.tabPage_din_en_50530.Controls.Add(this.groupBox_control_setup);
			this.tabPage_din_en_50530.Controls.Add(this.groupBox_simulation_mode);
			this.tabPage_din_en_50530.Controls.Add(this.groupBox_input_mode);
			resources.ApplyResources(this.tabPage_din_en_50530, "tabPage_din_en_50530");
			this.tabPage_din_en_50530.Name = "tabPage_din_en_50530";
			// 
			// button_din_en_50530_simulation_show_day_index
			// 
			resources.ApplyResources(this.button_din_en_50530_simulation_show_day_index, "button_din_en_50530_simulation_show_day_index");
			this.button_din_en_50530_simulation_show_day_index.ForeColor = System.Drawing.SystemColors.InfoText;
			this.button_din_en_50530_simulation_show_day_index.Name = "button_din_en_50530_simulation_show_day_index";
			this.button_din_en_50530_simulation_show_day_index.UseVisualStyleBackColor = true;
			this.button_din_en_50530_simulation_show_day_index.Click += new System.EventHandler(this.button_din_en_50530_simulation_show_day_index_Click);
			// 
			// groupBox_control
			// 
			this.groupBox_control.Controls.Add(this.pictureBox_din_en_50530_stop);
			this.groupBox_control.Controls.Add(this.checkBox_start_stop_efficiency_by_user);
			this.groupBox_control.Controls.Add(this.pictureBox_din_en_50530_start);
			this.groupBox_control.Controls.Add(this.label_start_din_en_50530);
			this.groupBox_control.Controls.Add(this.label_stop_din_en_50530);
			resources.ApplyResources(this.groupBox_control, "groupBox_control");
			this.groupBox_control.Name = "groupBox_control";
			this.groupBox_control.TabStop = false;
			// 
			// pictureBox_din_en_50530_stop
			// 
			this.pictureBox_din_en_50530_stop.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBox_din_en_50530_stop, "pictureBox_din_en_50530_stop");
			this.pictureBox_din_en_50530_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
			this.pictureBox_din_en_50530_stop.Name = "pictureBox_din_en_50530_stop";
			this.pictureBox_din_en_50530_stop.TabStop = false;
			this.pictureBox_din_en_50530_stop.Click += new System.EventHandler(this.pictureBox_din_en_50530_stop_Click);
			this.pictureBox_din_en_50530_stop.MouseLeave += new System.EventHandler(this.pictureBox_din_en_50530_stop_MouseLeave);
			this.pictureBox_din_en_50530_stop.MouseHover += new System.EventHandler(this.pictureBox_din_en_50530_stop_MouseHover);
			// 
			// checkBox_start_stop_efficiency_by_user
			// 
			resources.ApplyResources(this.checkBox_start_stop_efficiency_by_user, "checkBox_start_stop_efficiency_by_user");
			this.checkBox_start_stop_efficiency_by_user.ForeColor = System.Drawing.SystemColors.InfoText;
			this.checkBox_start_stop_efficiency_by_user.Name = "checkBox_start_stop_efficiency_by_user";
			this.checkBox_start_stop_efficiency_by_user.UseVisualStyleBackColor = true;
			this.checkBox_start_stop_efficiency_by_user.CheckedChanged += new System.EventHandler(this.checkBox_start_stop_efficiency_by_user_CheckedChanged);
			// 
			// pictureBox_din_en_50530_start
			// 
			this.pictureBox_din_en_50530_start.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBox_din_en_50530_start, "pictureBox_din_en_50530_start");
			this.pictureBox_din_en_50530_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
			this.pictureBox_din_en_50530_start.Name = "pictureBox_din_en_50530_start";
			this.pictureBox_din_en_50530_start.TabStop = false;
			this.pictureBox_din_en_50530_start.Click += new System.EventHandler(this.pictureBox_din_en_50530_start_Click);
			this.pictureBox_din_en_50530_start.MouseLeave += new System.EventHandler(this.pictureBox_din_en_50530_start_MouseLeave);
			this.pictureBox_din_en_50530_start.MouseHover += new System.EventHandler(this.pictureBox_din_en_50530_start_MouseHover);
			// 
			// label_start_din_en_50530
			// 
			resources.ApplyResources(this.label_start_din_en_50530, "label_start_din_en_50530");
			this.label_start_din_en_50530.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_start_din_en_50530.Name = "label_start_din_en_50530";
			// 
			// label_stop_din_en_50530
			// 
			resources.ApplyResources(this.label_stop_din_en_50530, "label_stop_din_en_50530");
			this.label_stop_din_en_50530.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_stop_din_en_50530.Name = "label_stop_din_en_50530";
			// 
			// groupBox_en50530_result
			// 
			this.groupBox_en50530_result.Controls.Add(this.panel_en50530_efficiency_time);
			this.groupBox_en50530_result.Controls.Add(this.button_din_en_50530_start_eff);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_efficiency_unit);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_efficiency_value);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_efficiency);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_E_unit);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_W_unit);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_A_unit);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_V_unit);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_E_unit);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_W_unit);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_A_unit);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_V_unit);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_E_value);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_W_value);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_A_value);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_V_value);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_E_value);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_W_value);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_A_value);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_V_value);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_E);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_W);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_A);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_V);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_E);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_W);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_A);
			this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_V);
			resources.ApplyResources(this.groupBox_en50530_result, "groupBox_en50530_result");
			this.groupBox_en50530_result.Name = "groupBox_en50530_result";
			this.groupBox_en50530_result.TabStop = false;
			// 
			// panel_en50530_efficiency_time
			// 
			this.panel_en50530_efficiency_time.Controls.Add(this.label_50530_efficiency_min);
			this.panel_en50530_efficiency_time.Controls.Add(this.label_50530_efficiency_hour);
			this.panel_en50530_efficiency_time.Controls.Add(this.numericUpDown_50530_efficiency_min);
			this.panel_en50530_efficiency_time.Controls.Add(this.numericUpDown_50530_efficiency_hour);
			this.panel_en50530_efficiency_time.Controls.Add(this.label_50530_efficiency_sec);
			this.panel_en50530_efficiency_time.Controls.Add(this.numericUpDown_50530_efficiency_sec);
			resources.ApplyResources(this.panel_en50530_efficiency_time, "panel_en50530_efficiency_time");
			this.panel_en50530_efficiency_time.ForeColor = System.Drawing.SystemColors.InfoText;
			this.panel_en50530_efficiency_time.Name = "panel_en50530_efficiency_time";
			// 
			// label_50530_efficiency_min
			// 
			resources.ApplyResources(this.label_50530_efficiency_min, "label_50530_efficiency_min");
			this.label_50530_efficiency_min.Name = "label_50530_efficiency_min";
			// 
			// label_50530_efficiency_hour
			// 
			resources.ApplyResources(this.label_50530_efficiency_hour, "label_50530_efficiency_hour");
			this.label_50530_efficiency_hour.Name = "label_50530_efficiency_hour";
			// 
			// numericUpDown_50530_efficiency_min
			// 
			resources.ApplyResources(this.numericUpDown_50530_efficiency_min, "numericUpDown_50530_efficiency_min");
			this.numericUpDown_50530_efficiency_min.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.numericUpDown_50530_efficiency_min.Name = "numericUpDown_50530_efficiency_min";
			this.numericUpDown_50530_efficiency_min.ValueChanged += new System.EventHandler(this.numericUpDown_50530_efficiency_min_ValueChanged);
			// 
			// numericUpDown_50530_efficiency_hour
			// 
			resources.ApplyResources(this.numericUpDown_50530_efficiency_hour, "numericUpDown_50530_efficiency_hour");
			this.numericUpDown_50530_efficiency_hour.Maximum = new decimal(new int[] {
			999,
			0,
			0,
			0});
			this.numericUpDown_50530_efficiency_hour.Name = "numericUpDown_50530_efficiency_hour";
			this.numericUpDown_50530_efficiency_hour.ValueChanged += new System.EventHandler(this.numericUpDown_50530_efficiency_hour_ValueChanged);
			// 
			// label_50530_efficiency_sec
			// 
			resources.ApplyResources(this.label_50530_efficiency_sec, "label_50530_efficiency_sec");
			this.label_50530_efficiency_sec.Name = "label_50530_efficiency_sec";
			// 
			// numericUpDown_50530_efficiency_sec
			// 
			resources.ApplyResources(this.numericUpDown_50530_efficiency_sec, "numericUpDown_50530_efficiency_sec");
			this.numericUpDown_50530_efficiency_sec.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.numericUpDown_50530_efficiency_sec.Name = "numericUpDown_50530_efficiency_sec";
			this.numericUpDown_50530_efficiency_sec.ValueChanged += new System.EventHandler(this.numericUpDown_50530_efficiency_sec_ValueChanged);
			// 
			// button_din_en_50530_start_eff
			// 
			resources.ApplyResources(this.button_din_en_50530_start_eff, "button_din_en_50530_start_eff");
			this.button_din_en_50530_start_eff.ForeColor = System.Drawing.SystemColors.InfoText;
			this.button_din_en_50530_start_eff.Name = "button_din_en_50530_start_eff";
			this.button_din_en_50530_start_eff.UseVisualStyleBackColor = true;
			this.button_din_en_50530_start_eff.Click += new System.EventHandler(this.button_din_en_50530_start_eff_Click);
			// 
			// label_en50530_efficiency_unit
			// 
			resources.ApplyResources(this.label_en50530_efficiency_unit, "label_en50530_efficiency_unit");
			this.label_en50530_efficiency_unit.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_en50530_efficiency_unit.Name = "label_en50530_efficiency_unit";
			// 
			// label_en50530_efficiency_value
			// 
			resources.ApplyResources(this.label_en50530_efficiency_value, "label_en50530_efficiency_value");
			this.label_en50530_efficiency_value.BackColor = System.Drawing.Color.Transparent;
			this.label_en50530_efficiency_value.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_en50530_efficiency_value.Name = "label_en50530_efficiency_value";
			// 
			// label_en50530_efficiency
			// 
			this.label_en50530_efficiency.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label_en50530_efficiency, "label_en50530_efficiency");
			this.label_en50530_efficiency.ForeColor = System.Drawing.Color.Black;
			this.label_en50530_efficiency.Name = "label_en50530_efficiency";
			// 
			// label_en50530_calculate_E_unit
			// 
			resources.ApplyResources(this.label_en50530_calculate_E_unit, "label_en50530_calculate_E_unit");
			this.label_en50530_calculate_E_unit.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_en50530_calculate_E_unit.Name = "label_en50530_calculate_E_unit";
			// 
			// label_en50530_calculate_W_unit
			// 
			resources.ApplyResources(this.label_en50530_calculate_W_unit, "label_en50530_calculate_W_unit");
			this.label_en50530_calculate_W_unit.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_en50530_calculate_W_unit.Name = "label_en50530_calculate_W_unit";
			// 
			// label_en50530_calculate_A_unit
			// 
			resources.ApplyResources(this.label_en50530_calculate_A_unit, "label_en50530_calculate_A_unit");
			this.label_en50530_calculate_A_unit.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_en50530_calculate_A_unit.Name = "label_en50530_calculate_A_unit";
			// 
			// label_en50530_calculate_V_unit
			// 
			resources.ApplyResources(this.label_en50530_calculate_V_unit, "label_en50530_calculate_V_unit");
			this.label_en50530_calculate_V_unit.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_en50530_calculate_V_unit.Name = "label_en50530_calculate_V_unit";
			// 
			// label_en50530_measure_E_unit
			// 
			resources.ApplyResources(this.label_en50530_measure_E_unit, "label_en50530_measure_E_unit");
			this.label_en50530_measure_E_unit.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_en50530_measure_E_unit.Name = "label_en50530_measure_E_unit";
			// 
			// label_en50530_measure_W_unit
			// 
			resources.ApplyResources(this.label_en50530_measure_W_unit, "label_en50530_measure_W_unit");
			this.label_en50530_measure_W_unit.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_en50530_measure_W_unit.Name = "label_en50530_measure_W_unit";
			// 
			// label_en50530_measure_A_unit
			// 
			resources.ApplyResources(this.label_en50530_measure_A_unit, "label_en50530_measure_A_unit");
			this.label_en50530_measure_A_unit.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_en50530_measure_A_unit.Name = "label_en50530_measure_A_unit";
			// 
			// label_en50530_measure_V_unit
			// 
			resources.ApplyResources(this.label_en50530_measure_V_unit, "label_en50530_measure_V_unit");
			this.label_en50530_measure_V_unit.ForeColor = System.Drawing.SystemColors.MenuText;
			this.label_en50530_measure_V_unit.Name = "label_en50530_measure_V_unit";
			// 
			// label_en50530_calculate_E_value
			// 
			resources.ApplyResources(this.label_en50530_calculate_E_value, "label_en50530_calculate_E_value");
			this.label_en50530_calculate_E_value.BackColor = System.Drawing.Color.Transparent;
			this.label_en50530_calculate_E_value.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_en50530_calculate_E_value.Name = "label_en50530_calculate_E_value";
			// 
			// label_en50530_calculate_W_value
			// 
			resources.ApplyResources(this.label_en50530_calculate_W_value, "label_en50530_calculate_W_value");
			this.label_en50530_calculate_W_value.BackColor = System.Drawing.Color.Transparent;
			this.label_en50530_calculate_W_value.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_en50530_calculate_W_value.Name = "label_en50530_calculate_W_value";
			// 
			// label_en50530_calculate_A_value
			// 
			resources.ApplyResources(this.label_en50530_calculate_A_value, "label_en50530_calculate_A_value");
			this.label_en50530_calculate_A_value.BackColor = System.Drawing.Color.Transparent;
			this.label_en50530_calculate_A_value.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_en50530_calculate_A_value.Name = "label_en50530_calculate_A_value";
			// 
			// label_en50530_calculate_V_value
			// 
			resources.ApplyResources(this.label_en50530_calculate_V_value, "label_en50530_calculate_V_value");
			this.label_en50530_calculate_V_value.BackColor = System.Drawing.Color.Transparent;
			this.label_en50530_calculate_V_value.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_en50530_calculate_V_value.Name = "label_en50530_calculate_V_value";
			// 
			// label_en50530_measure_E_value
			// 
			resources.ApplyResources(this.label_en50530_measure_E_value, "label_en50530_measure_E_value");
			this.label_en50530_measure_E_value.BackColor = System.Drawing.Color.Transparent;
			this.label_en50530_measure_E_value.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_en50530_measure_E_value.Name = "label_en50530_measure_E_value";
			// 
			// label_en50530_measure_W_value
			// 
			resources.ApplyResources(this.label_en50530_measure_W_value, "label_en50530_measure_W_value");
			this.label_en50530_measure_W_value.BackColor = System.Drawing.Color.Transparent;
			this.label_en50530_measure_W_value.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_en50530_measure_W_value.Name = "label_en50530_measure_W_value";
			// 
			// label_en50530_measure_A_value
			// 
			resources.ApplyResources(this.label_en50530_measure_A_value, "label_en50530_measure_A_value");
			this.label_en50530_measure_A_value.BackColor = System.Drawing.Color.Transparent;
			this.label_en50530_measure_A_value.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_en50530_measure_A_value.Name = "label_en50530_measure_A_value";
			// 
			// label_en50530_measure_V_value
			// 
			resources.ApplyResources(this.label_en50530_measure_V_value, "label_en50530_measure_V_value");
			this.label_en50530_measure_V_value.BackColor = System.Drawing.Color.Transparent;
			this.label_en50530_measure_V_value.ForeColor = System.Drawing.SystemColors.ControlText;
        }
    }
}
