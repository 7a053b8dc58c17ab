namespace Easy_Power
{
    partial class MultiControl
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiControl));

            this.textBox_rectangle_amplitude.Leave += new System.EventHandler(this.textBox_rectangle_amplitude_Leave);
            // 
            // label_rectangle_amplitude
            // 
            resources.ApplyResources(this.label_rectangle_amplitude, "label_rectangle_amplitude");
            this.label_rectangle_amplitude.BackColor = System.Drawing.Color.Transparent;
            this.label_rectangle_amplitude.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_rectangle_amplitude.Name = "label_rectangle_amplitude";
            // 
            // label_rectangle_offset
            // 
            resources.ApplyResources(this.label_rectangle_offset, "label_rectangle_offset");
            this.label_rectangle_offset.BackColor = System.Drawing.Color.Transparent;
            this.label_rectangle_offset.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_rectangle_offset.Name = "label_rectangle_offset";
            // 
            // groupBox_rectangle_step_1
            // 
            this.groupBox_rectangle_step_1.Controls.Add(this.panel_rectangle_step_1);
            resources.ApplyResources(this.groupBox_rectangle_step_1, "groupBox_rectangle_step_1");
            this.groupBox_rectangle_step_1.Name = "groupBox_rectangle_step_1";
            this.groupBox_rectangle_step_1.TabStop = false;
            // 
            // panel_rectangle_step_1
            // 
            this.panel_rectangle_step_1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_rectangle_step_1.Controls.Add(this.radioBtn_rectangle_mode_U);
            this.panel_rectangle_step_1.Controls.Add(this.radioBtn_rectangle_mode_I);
            resources.ApplyResources(this.panel_rectangle_step_1, "panel_rectangle_step_1");
            this.panel_rectangle_step_1.Name = "panel_rectangle_step_1";
            // 
            // radioBtn_rectangle_mode_U
            // 
            resources.ApplyResources(this.radioBtn_rectangle_mode_U, "radioBtn_rectangle_mode_U");
            this.radioBtn_rectangle_mode_U.Checked = true;
            this.radioBtn_rectangle_mode_U.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioBtn_rectangle_mode_U.Name = "radioBtn_rectangle_mode_U";
            this.radioBtn_rectangle_mode_U.TabStop = true;
            this.radioBtn_rectangle_mode_U.UseVisualStyleBackColor = true;
            this.radioBtn_rectangle_mode_U.CheckedChanged += new System.EventHandler(this.radioBtn_rectangle_mode_U_CheckedChanged);
            // 
            // radioBtn_rectangle_mode_I
            // 
            resources.ApplyResources(this.radioBtn_rectangle_mode_I, "radioBtn_rectangle_mode_I");
            this.radioBtn_rectangle_mode_I.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioBtn_rectangle_mode_I.Name = "radioBtn_rectangle_mode_I";
            this.radioBtn_rectangle_mode_I.UseVisualStyleBackColor = true;
            this.radioBtn_rectangle_mode_I.CheckedChanged += new System.EventHandler(this.radioBtn_rectangle_mode_I_CheckedChanged);
            // 
            // pictureBox_rectangle
            // 
            this.pictureBox_rectangle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_rectangle, "pictureBox_rectangle");
            this.pictureBox_rectangle.Image = global::Easy_Power.Properties.Resources.FG_Rect_Pic1;
            this.pictureBox_rectangle.Name = "pictureBox_rectangle";
            this.pictureBox_rectangle.TabStop = false;
            // 
            // tabPage_trapezoid
            // 
            this.tabPage_trapezoid.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_trapezoid.Controls.Add(this.groupBox_trapezoid_step_5);
            this.tabPage_trapezoid.Controls.Add(this.groupBox_trapezoid_step_4);
            this.tabPage_trapezoid.Controls.Add(this.groupBox_trapezoid_step_3);
            this.tabPage_trapezoid.Controls.Add(this.groupBox_trapezoid_step_2);
            this.tabPage_trapezoid.Controls.Add(this.groupBox_trapezoid_step_1);
            this.tabPage_trapezoid.Controls.Add(this.pictureBox_trapezoid);
            resources.ApplyResources(this.tabPage_trapezoid, "tabPage_trapezoid");
            this.tabPage_trapezoid.Name = "tabPage_trapezoid";
            // 
            // groupBox_trapezoid_step_5
            // 
            this.groupBox_trapezoid_step_5.Controls.Add(this.label_stop_trapezoid);
            this.groupBox_trapezoid_step_5.Controls.Add(this.pictureBox_trapezoid_stop);
            this.groupBox_trapezoid_step_5.Controls.Add(this.pictureBox_trapezoid_start);
            this.groupBox_trapezoid_step_5.Controls.Add(this.label_start_trapezoid);
            resources.ApplyResources(this.groupBox_trapezoid_step_5, "groupBox_trapezoid_step_5");
            this.groupBox_trapezoid_step_5.Name = "groupBox_trapezoid_step_5";
            this.groupBox_trapezoid_step_5.TabStop = false;
            // 
            // label_stop_trapezoid
            // 
            resources.ApplyResources(this.label_stop_trapezoid, "label_stop_trapezoid");
            this.label_stop_trapezoid.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_stop_trapezoid.Name = "label_stop_trapezoid";
            // 
            // pictureBox_trapezoid_stop
            // 
            this.pictureBox_trapezoid_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_trapezoid_stop, "pictureBox_trapezoid_stop");
            this.pictureBox_trapezoid_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_trapezoid_stop.Name = "pictureBox_trapezoid_stop";
            this.pictureBox_trapezoid_stop.TabStop = false;
            this.pictureBox_trapezoid_stop.Click += new System.EventHandler(this.pictureBox_trapezoid_stop_Click);
            this.pictureBox_trapezoid_stop.MouseLeave += new System.EventHandler(this.pictureBox_trapezoid_stop_MouseLeave);
            this.pictureBox_trapezoid_stop.MouseHover += new System.EventHandler(this.pictureBox_trapezoid_stop_MouseHover);
            // 
            // pictureBox_trapezoid_start
            // 
            this.pictureBox_trapezoid_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_trapezoid_start, "pictureBox_trapezoid_start");
            this.pictureBox_trapezoid_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_trapezoid_start.Name = "pictureBox_trapezoid_start";
            this.pictureBox_trapezoid_start.TabStop = false;
            this.pictureBox_trapezoid_start.Click += new System.EventHandler(this.pictureBox_trapezoid_start_Click);
            this.pictureBox_trapezoid_start.MouseLeave += new System.EventHandler(this.pictureBox_trapezoid_start_MouseLeave);
            this.pictureBox_trapezoid_start.MouseHover += new System.EventHandler(this.pictureBox_trapezoid_start_MouseHover);
            // 
            // label_start_trapezoid
            // 
            resources.ApplyResources(this.label_start_trapezoid, "label_start_trapezoid");
            this.label_start_trapezoid.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_start_trapezoid.Name = "label_start_trapezoid";
            // 
            // groupBox_trapezoid_step_4
            // 
            this.groupBox_trapezoid_step_4.Controls.Add(this.label_trapzoid_uploading);
            this.groupBox_trapezoid_step_4.Controls.Add(this.button_trapezoid_load);
            resources.ApplyResources(this.groupBox_trapezoid_step_4, "groupBox_trapezoid_step_4");
            this.groupBox_trapezoid_step_4.Name = "groupBox_trapezoid_step_4";
            this.groupBox_trapezoid_step_4.TabStop = false;
            // 
            // label_trapzoid_uploading
            // 
            resources.ApplyResources(this.label_trapzoid_uploading, "label_trapzoid_uploading");
            this.label_trapzoid_uploading.BackColor = System.Drawing.Color.Transparent;
            this.label_trapzoid_uploading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_trapzoid_uploading.Name = "label_trapzoid_uploading";
            // 
            // button_trapezoid_load
            // 
            this.button_trapezoid_load.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_trapezoid_load.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_trapezoid_load, "button_trapezoid_load");
            this.button_trapezoid_load.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_trapezoid_load.Name = "button_trapezoid_load";
            this.button_trapezoid_load.UseVisualStyleBackColor = false;
            this.button_trapezoid_load.Click += new System.EventHandler(this.button_trapezoid_load_Click);
            this.button_trapezoid_load.MouseHover += new System.EventHandler(this.button_trapezoid_load_MouseHover);
            // 
            // groupBox_trapezoid_step_3
            // 
            this.groupBox_trapezoid_step_3.Controls.Add(this.button_show_graph_trapezoid);
            resources.ApplyResources(this.groupBox_trapezoid_step_3, "groupBox_trapezoid_step_3");
            this.groupBox_trapezoid_step_3.Name = "groupBox_trapezoid_step_3";
            this.groupBox_trapezoid_step_3.TabStop = false;
            // 
            // button_show_graph_trapezoid
            // 
            resources.ApplyResources(this.button_show_graph_trapezoid, "button_show_graph_trapezoid");
            this.button_show_graph_trapezoid.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_show_graph_trapezoid.Name = "button_show_graph_trapezoid";
            this.button_show_graph_trapezoid.UseVisualStyleBackColor = true;
            this.button_show_graph_trapezoid.Click += new System.EventHandler(this.button_show_graph_trapezoid_Click);
            // 
            // groupBox_trapezoid_step_2
            // 
            this.groupBox_trapezoid_step_2.Controls.Add(this.panel_trapezoid_step_2);
            resources.ApplyResources(this.groupBox_trapezoid_step_2, "groupBox_trapezoid_step_2");
            this.groupBox_trapezoid_step_2.ForeColor = System.Drawing.SystemColors.MenuText;
            this.groupBox_trapezoid_step_2.Name = "groupBox_trapezoid_step_2";
            this.groupBox_trapezoid_step_2.TabStop = false;
            // 
            // panel_trapezoid_step_2
            // 
            this.panel_trapezoid_step_2.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_max_time_4);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_max_time_3);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_max_time_2);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_max_time_1);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_offset_range);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_amp_range);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_time4_ms);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_time1_ms);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_time2_ms);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_time3_ms);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_time4);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_time3);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_time2);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_time1);
            this.panel_trapezoid_step_2.Controls.Add(this.textBox_trapezoid_time4);
            this.panel_trapezoid_step_2.Controls.Add(this.textBox_trapezoid_time3);
            this.panel_trapezoid_step_2.Controls.Add(this.textBox_trapezoid_time2);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_amp_min_max);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_offset_min_max);
            this.panel_trapezoid_step_2.Controls.Add(this.textBox_trapezoid_time1);
            this.panel_trapezoid_step_2.Controls.Add(this.textBox_trapezoid_offset);
            this.panel_trapezoid_step_2.Controls.Add(this.textBox_trapezoid_amplitude);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_amplitude);
            this.panel_trapezoid_step_2.Controls.Add(this.label_trapezoid_offset);
            resources.ApplyResources(this.panel_trapezoid_step_2, "panel_trapezoid_step_2");
            this.panel_trapezoid_step_2.Name = "panel_trapezoid_step_2";
            // 
            // label_trapezoid_max_time_4
            // 
            resources.ApplyResources(this.label_trapezoid_max_time_4, "label_trapezoid_max_time_4");
            this.label_trapezoid_max_time_4.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_max_time_4.Name = "label_trapezoid_max_time_4";
            // 
            // label_trapezoid_max_time_3
            // 
            resources.ApplyResources(this.label_trapezoid_max_time_3, "label_trapezoid_max_time_3");
            this.label_trapezoid_max_time_3.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_max_time_3.Name = "label_trapezoid_max_time_3";
            // 
            // label_trapezoid_max_time_2
            // 
            resources.ApplyResources(this.label_trapezoid_max_time_2, "label_trapezoid_max_time_2");
            this.label_trapezoid_max_time_2.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_max_time_2.Name = "label_trapezoid_max_time_2";
            // 
            // label_trapezoid_max_time_1
            // 
            resources.ApplyResources(this.label_trapezoid_max_time_1, "label_trapezoid_max_time_1");
            this.label_trapezoid_max_time_1.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_max_time_1.Name = "label_trapezoid_max_time_1";
            // 
            // label_trapezoid_offset_range
            // 
            resources.ApplyResources(this.label_trapezoid_offset_range, "label_trapezoid_offset_range");
            this.label_trapezoid_offset_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_offset_range.Name = "label_trapezoid_offset_range";
            // 
            // label_trapezoid_amp_range
            // 
            resources.ApplyResources(this.label_trapezoid_amp_range, "label_trapezoid_amp_range");
            this.label_trapezoid_amp_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_amp_range.Name = "label_trapezoid_amp_range";
            // 
            // label_trapezoid_time4_ms
            // 
            resources.ApplyResources(this.label_trapezoid_time4_ms, "label_trapezoid_time4_ms");
            this.label_trapezoid_time4_ms.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_time4_ms.Name = "label_trapezoid_time4_ms";
            // 
            // label_trapezoid_time1_ms
            // 
            resources.ApplyResources(this.label_trapezoid_time1_ms, "label_trapezoid_time1_ms");
            this.label_trapezoid_time1_ms.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_time1_ms.Name = "label_trapezoid_time1_ms";
            // 
            // label_trapezoid_time2_ms
            // 
            resources.ApplyResources(this.label_trapezoid_time2_ms, "label_trapezoid_time2_ms");
            this.label_trapezoid_time2_ms.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_time2_ms.Name = "label_trapezoid_time2_ms";
            // 
            // label_trapezoid_time3_ms
            // 
            resources.ApplyResources(this.label_trapezoid_time3_ms, "label_trapezoid_time3_ms");
            this.label_trapezoid_time3_ms.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_time3_ms.Name = "label_trapezoid_time3_ms";
            // 
            // label_trapezoid_time4
            // 
            resources.ApplyResources(this.label_trapezoid_time4, "label_trapezoid_time4");
            this.label_trapezoid_time4.BackColor = System.Drawing.Color.Transparent;
            this.label_trapezoid_time4.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_time4.Name = "label_trapezoid_time4";
            // 
            // label_trapezoid_time3
            // 
            resources.ApplyResources(this.label_trapezoid_time3, "label_trapezoid_time3");
            this.label_trapezoid_time3.BackColor = System.Drawing.Color.Transparent;
            this.label_trapezoid_time3.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_time3.Name = "label_trapezoid_time3";
            // 
            // label_trapezoid_time2
            // 
            resources.ApplyResources(this.label_trapezoid_time2, "label_trapezoid_time2");
            this.label_trapezoid_time2.BackColor = System.Drawing.Color.Transparent;
            this.label_trapezoid_time2.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_time2.Name = "label_trapezoid_time2";
            // 
            // label_trapezoid_time1
            // 
            resources.ApplyResources(this.label_trapezoid_time1, "label_trapezoid_time1");
            this.label_trapezoid_time1.BackColor = System.Drawing.Color.Transparent;
            this.label_trapezoid_time1.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_time1.Name = "label_trapezoid_time1";
            // 
            // textBox_trapezoid_time4
            // 
            this.textBox_trapezoid_time4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_trapezoid_time4, "textBox_trapezoid_time4");
            this.textBox_trapezoid_time4.Name = "textBox_trapezoid_time4";
            this.textBox_trapezoid_time4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_trapezoid_time4_KeyDown);
            this.textBox_trapezoid_time4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_trapezoid_time4.Leave += new System.EventHandler(this.textBox_trapezoid_time4_Leave);
            // 
            // textBox_trapezoid_time3
            // 
            this.textBox_trapezoid_time3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_trapezoid_time3, "textBox_trapezoid_time3");
            this.textBox_trapezoid_time3.Name = "textBox_trapezoid_time3";
            this.textBox_trapezoid_time3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_trapezoid_time3_KeyDown);
            this.textBox_trapezoid_time3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_trapezoid_time3.Leave += new System.EventHandler(this.textBox_trapezoid_time3_Leave);
            // 
            // textBox_trapezoid_time2
            // 
            this.textBox_trapezoid_time2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_trapezoid_time2, "textBox_trapezoid_time2");
            this.textBox_trapezoid_time2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_trapezoid_time2.Name = "textBox_trapezoid_time2";
            this.textBox_trapezoid_time2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_trapezoid_time2_KeyDown);
            this.textBox_trapezoid_time2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_trapezoid_time2.Leave += new System.EventHandler(this.textBox_trapezoid_time2_Leave);
            // 
            // label_trapezoid_amp_min_max
            // 
            resources.ApplyResources(this.label_trapezoid_amp_min_max, "label_trapezoid_amp_min_max");
            this.label_trapezoid_amp_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_amp_min_max.Name = "label_trapezoid_amp_min_max";
            // 
            // label_trapezoid_offset_min_max
            // 
            resources.ApplyResources(this.label_trapezoid_offset_min_max, "label_trapezoid_offset_min_max");
            this.label_trapezoid_offset_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_offset_min_max.Name = "label_trapezoid_offset_min_max";
            // 
            // textBox_trapezoid_time1
            // 
            this.textBox_trapezoid_time1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_trapezoid_time1, "textBox_trapezoid_time1");
            this.textBox_trapezoid_time1.Name = "textBox_trapezoid_time1";
            this.textBox_trapezoid_time1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_trapezoid_time1_KeyDown);
            this.textBox_trapezoid_time1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_trapezoid_time1.Leave += new System.EventHandler(this.textBox_trapezoid_time1_Leave);
            // 
            // textBox_trapezoid_offset
            // 
            this.textBox_trapezoid_offset.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_trapezoid_offset, "textBox_trapezoid_offset");
            this.textBox_trapezoid_offset.Name = "textBox_trapezoid_offset";
            this.textBox_trapezoid_offset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_trapezoid_offset_KeyDown);
            this.textBox_trapezoid_offset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_trapezoid_offset_KeyPress);
            this.textBox_trapezoid_offset.Leave += new System.EventHandler(this.textBox_trapezoid_offset_Leave);
            // 
            // textBox_trapezoid_amplitude
            // 
            this.textBox_trapezoid_amplitude.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_trapezoid_amplitude, "textBox_trapezoid_amplitude");
            this.textBox_trapezoid_amplitude.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_trapezoid_amplitude.Name = "textBox_trapezoid_amplitude";
            this.textBox_trapezoid_amplitude.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_trapezoid_amplitude_KeyDown);
            this.textBox_trapezoid_amplitude.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_trapezoid_amplitude.Leave += new System.EventHandler(this.textBox_trapezoid_amplitude_Leave);
            // 
            // label_trapezoid_amplitude
            // 
            resources.ApplyResources(this.label_trapezoid_amplitude, "label_trapezoid_amplitude");
            this.label_trapezoid_amplitude.BackColor = System.Drawing.Color.Transparent;
            this.label_trapezoid_amplitude.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_amplitude.Name = "label_trapezoid_amplitude";
            // 
            // label_trapezoid_offset
            // 
            resources.ApplyResources(this.label_trapezoid_offset, "label_trapezoid_offset");
            this.label_trapezoid_offset.BackColor = System.Drawing.Color.Transparent;
            this.label_trapezoid_offset.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_trapezoid_offset.Name = "label_trapezoid_offset";
            // 
            // groupBox_trapezoid_step_1
            // 
            this.groupBox_trapezoid_step_1.Controls.Add(this.panel_trapezoid_step_1);
            resources.ApplyResources(this.groupBox_trapezoid_step_1, "groupBox_trapezoid_step_1");
            this.groupBox_trapezoid_step_1.Name = "groupBox_trapezoid_step_1";
            this.groupBox_trapezoid_step_1.TabStop = false;
            // 
            // panel_trapezoid_step_1
            // 
            this.panel_trapezoid_step_1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_trapezoid_step_1.Controls.Add(this.radioBtn_trapezoid_mode_U);
            this.panel_trapezoid_step_1.Controls.Add(this.radioBtn_trapezoid_mode_I);
            resources.ApplyResources(this.panel_trapezoid_step_1, "panel_trapezoid_step_1");
            this.panel_trapezoid_step_1.Name = "panel_trapezoid_step_1";
            // 
            // radioBtn_trapezoid_mode_U
            // 
            resources.ApplyResources(this.radioBtn_trapezoid_mode_U, "radioBtn_trapezoid_mode_U");
            this.radioBtn_trapezoid_mode_U.Checked = true;
            this.radioBtn_trapezoid_mode_U.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioBtn_trapezoid_mode_U.Name = "radioBtn_trapezoid_mode_U";
            this.radioBtn_trapezoid_mode_U.TabStop = true;
            this.radioBtn_trapezoid_mode_U.UseVisualStyleBackColor = true;
            this.radioBtn_trapezoid_mode_U.CheckedChanged += new System.EventHandler(this.radioBtn_trapezoid_mode_U_CheckedChanged);
            // 
            // radioBtn_trapezoid_mode_I
            // 
            resources.ApplyResources(this.radioBtn_trapezoid_mode_I, "radioBtn_trapezoid_mode_I");
            this.radioBtn_trapezoid_mode_I.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioBtn_trapezoid_mode_I.Name = "radioBtn_trapezoid_mode_I";
            this.radioBtn_trapezoid_mode_I.UseVisualStyleBackColor = true;
            this.radioBtn_trapezoid_mode_I.CheckedChanged += new System.EventHandler(this.radioBtn_trapezoid_mode_I_CheckedChanged);
            // 
            // pictureBox_trapezoid
            // 
            this.pictureBox_trapezoid.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_trapezoid, "pictureBox_trapezoid");
            this.pictureBox_trapezoid.Image = global::Easy_Power.Properties.Resources.FG_Trap_Pic1;
            this.pictureBox_trapezoid.Name = "pictureBox_trapezoid";
            this.pictureBox_trapezoid.TabStop = false;
            // 
            // tabPage_din40839
            // 
            this.tabPage_din40839.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_din40839.Controls.Add(this.groupBox_din_step_5);
            this.tabPage_din40839.Controls.Add(this.groupBox_din_step_4);
            this.tabPage_din40839.Controls.Add(this.groupBox_din_step_3);
            this.tabPage_din40839.Controls.Add(this.groupBox_din_step_2);
            this.tabPage_din40839.Controls.Add(this.groupBox_din_step_1);
            this.tabPage_din40839.Controls.Add(this.pictureBox_din);
            resources.ApplyResources(this.tabPage_din40839, "tabPage_din40839");
            this.tabPage_din40839.Name = "tabPage_din40839";
            // 
            // groupBox_din_step_5
            // 
            this.groupBox_din_step_5.Controls.Add(this.label_stop_din);
            this.groupBox_din_step_5.Controls.Add(this.pictureBox_din_stop);
            this.groupBox_din_step_5.Controls.Add(this.pictureBox_din_start);
            this.groupBox_din_step_5.Controls.Add(this.label_start_din);
            resources.ApplyResources(this.groupBox_din_step_5, "groupBox_din_step_5");
            this.groupBox_din_step_5.Name = "groupBox_din_step_5";
            this.groupBox_din_step_5.TabStop = false;
            // 
            // label_stop_din
            // 
            resources.ApplyResources(this.label_stop_din, "label_stop_din");
            this.label_stop_din.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_stop_din.Name = "label_stop_din";
            // 
            // pictureBox_din_stop
            // 
            this.pictureBox_din_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_din_stop, "pictureBox_din_stop");
            this.pictureBox_din_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_din_stop.Name = "pictureBox_din_stop";
            this.pictureBox_din_stop.TabStop = false;
            this.pictureBox_din_stop.Click += new System.EventHandler(this.pictureBox_din_stop_Click);
            this.pictureBox_din_stop.MouseLeave += new System.EventHandler(this.pictureBox_din_stop_MouseLeave);
            this.pictureBox_din_stop.MouseHover += new System.EventHandler(this.pictureBox_din_stop_MouseHover);
            // 
            // pictureBox_din_start
            // 
            this.pictureBox_din_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_din_start, "pictureBox_din_start");
            this.pictureBox_din_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_din_start.Name = "pictureBox_din_start";
            this.pictureBox_din_start.TabStop = false;
            this.pictureBox_din_start.Click += new System.EventHandler(this.pictureBox_din_start_Click);
            this.pictureBox_din_start.MouseLeave += new System.EventHandler(this.pictureBox_din_start_MouseLeave);
            this.pictureBox_din_start.MouseHover += new System.EventHandler(this.pictureBox_din_start_MouseHover);
            // 
            // label_start_din
            // 
            resources.ApplyResources(this.label_start_din, "label_start_din");
            this.label_start_din.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_start_din.Name = "label_start_din";
            // 
            // groupBox_din_step_4
            // 
            this.groupBox_din_step_4.Controls.Add(this.label_din_uploading);
            this.groupBox_din_step_4.Controls.Add(this.button_din_load);
            resources.ApplyResources(this.groupBox_din_step_4, "groupBox_din_step_4");
            this.groupBox_din_step_4.Name = "groupBox_din_step_4";
            this.groupBox_din_step_4.TabStop = false;
            // 
            // label_din_uploading
            // 
            resources.ApplyResources(this.label_din_uploading, "label_din_uploading");
            this.label_din_uploading.BackColor = System.Drawing.Color.Transparent;
            this.label_din_uploading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_din_uploading.Name = "label_din_uploading";
            // 
            // button_din_load
            // 
            this.button_din_load.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_load.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_din_load, "button_din_load");
            this.button_din_load.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_load.Name = "button_din_load";
            this.button_din_load.UseVisualStyleBackColor = false;
            this.button_din_load.Click += new System.EventHandler(this.button_din_load_Click);
            this.button_din_load.MouseHover += new System.EventHandler(this.button_din_load_MouseHover);
            // 
            // groupBox_din_step_3
            // 
            this.groupBox_din_step_3.Controls.Add(this.button_show_graph_din);
            this.groupBox_din_step_3.Controls.Add(this.panel_din_step_3);
            resources.ApplyResources(this.groupBox_din_step_3, "groupBox_din_step_3");
            this.groupBox_din_step_3.Name = "groupBox_din_step_3";
            this.groupBox_din_step_3.TabStop = false;
            // 
            // button_show_graph_din
            // 
            resources.ApplyResources(this.button_show_graph_din, "button_show_graph_din");
            this.button_show_graph_din.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_show_graph_din.Name = "button_show_graph_din";
            this.button_show_graph_din.UseVisualStyleBackColor = true;
            this.button_show_graph_din.Click += new System.EventHandler(this.button_show_graph_din_Click);
            // 
            // panel_din_step_3
            // 
            this.panel_din_step_3.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_step_3.Controls.Add(this.label_din_end_time_range);
            this.panel_din_step_3.Controls.Add(this.label_din_endTime_ms);
            this.panel_din_step_3.Controls.Add(this.textBox_din_endTime);
            this.panel_din_step_3.Controls.Add(this.label_din_cycle_range);
            this.panel_din_step_3.Controls.Add(this.textBox_din_cycle);
            this.panel_din_step_3.Controls.Add(this.label_din_cycle);
            this.panel_din_step_3.Controls.Add(this.label_din_endTime);
            resources.ApplyResources(this.panel_din_step_3, "panel_din_step_3");
            this.panel_din_step_3.Name = "panel_din_step_3";
            // 
            // label_din_end_time_range
            // 
            resources.ApplyResources(this.label_din_end_time_range, "label_din_end_time_range");
            this.label_din_end_time_range.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_din_end_time_range.Name = "label_din_end_time_range";
            // 
            // label_din_endTime_ms
            // 
            resources.ApplyResources(this.label_din_endTime_ms, "label_din_endTime_ms");
            this.label_din_endTime_ms.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_din_endTime_ms.Name = "label_din_endTime_ms";
            // 
            // textBox_din_endTime
            // 
            this.textBox_din_endTime.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_endTime, "textBox_din_endTime");
            this.textBox_din_endTime.Name = "textBox_din_endTime";
            this.textBox_din_endTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_endTime_KeyDown);
            this.textBox_din_endTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_endTime.Leave += new System.EventHandler(this.textBox_din_endTime_Leave);
            // 
            // label_din_cycle_range
            // 
            resources.ApplyResources(this.label_din_cycle_range, "label_din_cycle_range");
            this.label_din_cycle_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_din_cycle_range.Name = "label_din_cycle_range";
            // 
            // textBox_din_cycle
            // 
            this.textBox_din_cycle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_cycle, "textBox_din_cycle");
            this.textBox_din_cycle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_din_cycle.Name = "textBox_din_cycle";
            this.textBox_din_cycle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_cycle_KeyDown);
            this.textBox_din_cycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_cycle.Leave += new System.EventHandler(this.textBox_din_cycle_Leave);
            // 
            // label_din_cycle
            // 
            resources.ApplyResources(this.label_din_cycle, "label_din_cycle");
            this.label_din_cycle.BackColor = System.Drawing.Color.Transparent;
            this.label_din_cycle.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_din_cycle.Name = "label_din_cycle";
            // 
            // label_din_endTime
            // 
            resources.ApplyResources(this.label_din_endTime, "label_din_endTime");
            this.label_din_endTime.BackColor = System.Drawing.Color.Transparent;
            this.label_din_endTime.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_din_endTime.Name = "label_din_endTime";
            // 
            // groupBox_din_step_2
            // 
            this.groupBox_din_step_2.Controls.Add(this.panel_din_step_2);
            this.groupBox_din_step_2.Controls.Add(this.numericUpDown_din_sequence);
            this.groupBox_din_step_2.Controls.Add(this.label_din_sequence);
            resources.ApplyResources(this.groupBox_din_step_2, "groupBox_din_step_2");
            this.groupBox_din_step_2.Name = "groupBox_din_step_2";
            this.groupBox_din_step_2.TabStop = false;
            // 
            // panel_din_step_2
            // 
            this.panel_din_step_2.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_step_2.Controls.Add(this.label_din_max_time);
            this.panel_din_step_2.Controls.Add(this.label_din_end_range);
            this.panel_din_step_2.Controls.Add(this.label_din_start_range);
            this.panel_din_step_2.Controls.Add(this.label_din_start);
            this.panel_din_step_2.Controls.Add(this.textBox_din_time);
            this.panel_din_step_2.Controls.Add(this.textBox_din_offset_end);
            this.panel_din_step_2.Controls.Add(this.textBox_din_offset_start);
            this.panel_din_step_2.Controls.Add(this.label_din_end);
            this.panel_din_step_2.Controls.Add(this.label_din_time_ms);
            this.panel_din_step_2.Controls.Add(this.label_din_offset_start);
            this.panel_din_step_2.Controls.Add(this.label_din_time);
            this.panel_din_step_2.Controls.Add(this.label_din_offset_end);
            resources.ApplyResources(this.panel_din_step_2, "panel_din_step_2");
            this.panel_din_step_2.Name = "panel_din_step_2";
            // 
            // label_din_max_time
            // 
            resources.ApplyResources(this.label_din_max_time, "label_din_max_time");
            this.label_din_max_time.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_din_max_time.Name = "label_din_max_time";
            // 
            // label_din_end_range
            // 
            resources.ApplyResources(this.label_din_end_range, "label_din_end_range");
            this.label_din_end_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_din_end_range.Name = "label_din_end_range";
            // 
            // label_din_start_range
            // 
            resources.ApplyResources(this.label_din_start_range, "label_din_start_range");
            this.label_din_start_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_din_start_range.Name = "label_din_start_range";
            // 
            // label_din_start
            // 
            resources.ApplyResources(this.label_din_start, "label_din_start");
            this.label_din_start.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_din_start.Name = "label_din_start";
            // 
            // textBox_din_time
            // 
            this.textBox_din_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_time, "textBox_din_time");
            this.textBox_din_time.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_din_time.Name = "textBox_din_time";
            this.textBox_din_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_time_KeyDown);
            this.textBox_din_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_time.Leave += new System.EventHandler(this.textBox_din_time_Leave);
            // 
            // textBox_din_offset_end
            // 
            this.textBox_din_offset_end.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_offset_end, "textBox_din_offset_end");
            this.textBox_din_offset_end.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_din_offset_end.Name = "textBox_din_offset_end";
            this.textBox_din_offset_end.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_offset_end_KeyDown);
            this.textBox_din_offset_end.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_offset_end.Leave += new System.EventHandler(this.textBox_din_offset_end_Leave);
            // 
            // textBox_din_offset_start
            // 
            this.textBox_din_offset_start.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_offset_start, "textBox_din_offset_start");
            this.textBox_din_offset_start.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_din_offset_start.Name = "textBox_din_offset_start";
            this.textBox_din_offset_start.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_offset_start_KeyDown);
            this.textBox_din_offset_start.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_offset_start.Leave += new System.EventHandler(this.textBox_din_offset_start_Leave);
            // 
            // label_din_end
            // 
            resources.ApplyResources(this.label_din_end, "label_din_end");
            this.label_din_end.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_din_end.Name = "label_din_end";
            // 
            // label_din_time_ms
            // 
            resources.ApplyResources(this.label_din_time_ms, "label_din_time_ms");
            this.label_din_time_ms.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_din_time_ms.Name = "label_din_time_ms";
            // 
            // label_din_offset_start
            // 
            resources.ApplyResources(this.label_din_offset_start, "label_din_offset_start");
            this.label_din_offset_start.BackColor = System.Drawing.Color.Transparent;
            this.label_din_offset_start.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_din_offset_start.Name = "label_din_offset_start";
            // 
            // label_din_time
            // 
            resources.ApplyResources(this.label_din_time, "label_din_time");
            this.label_din_time.BackColor = System.Drawing.Color.Transparent;
            this.label_din_time.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_din_time.Name = "label_din_time";
            // 
            // label_din_offset_end
            // 
            resources.ApplyResources(this.label_din_offset_end, "label_din_offset_end");
            this.label_din_offset_end.BackColor = System.Drawing.Color.Transparent;
            this.label_din_offset_end.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_din_offset_end.Name = "label_din_offset_end";
            // 
            // numericUpDown_din_sequence
            // 
            resources.ApplyResources(this.numericUpDown_din_sequence, "numericUpDown_din_sequence");
            this.numericUpDown_din_sequence.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_din_sequence.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_din_sequence.Name = "numericUpDown_din_sequence";
            this.numericUpDown_din_sequence.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_din_sequence.ValueChanged += new System.EventHandler(this.numericUpDown_din_sequence_ValueChanged);
            // 
            // label_din_sequence
            // 
            resources.ApplyResources(this.label_din_sequence, "label_din_sequence");
            this.label_din_sequence.BackColor = System.Drawing.Color.Transparent;
            this.label_din_sequence.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_din_sequence.Name = "label_din_sequence";
            // 
            // groupBox_din_step_1
            // 
            this.groupBox_din_step_1.Controls.Add(this.panel_din_step_1);
            resources.ApplyResources(this.groupBox_din_step_1, "groupBox_din_step_1");
            this.groupBox_din_step_1.Name = "groupBox_din_step_1";
            this.groupBox_din_step_1.TabStop = false;
            // 
            // panel_din_step_1
            // 
            this.panel_din_step_1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_din_step_1.Controls.Add(this.radioBtn_din_mode_U);
            this.panel_din_step_1.Controls.Add(this.radioBtn_din_mode_I);
            resources.ApplyResources(this.panel_din_step_1, "panel_din_step_1");
            this.panel_din_step_1.Name = "panel_din_step_1";
            // 
            // radioBtn_din_mode_U
            // 
            resources.ApplyResources(this.radioBtn_din_mode_U, "radioBtn_din_mode_U");
            this.radioBtn_din_mode_U.Checked = true;
            this.radioBtn_din_mode_U.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioBtn_din_mode_U.Name = "radioBtn_din_mode_U";
            this.radioBtn_din_mode_U.TabStop = true;
            this.radioBtn_din_mode_U.UseVisualStyleBackColor = true;
            // 
            // radioBtn_din_mode_I
            // 
            resources.ApplyResources(this.radioBtn_din_mode_I, "radioBtn_din_mode_I");
            this.radioBtn_din_mode_I.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioBtn_din_mode_I.Name = "radioBtn_din_mode_I";
            this.radioBtn_din_mode_I.UseVisualStyleBackColor = true;
            // 
            // pictureBox_din
            // 
            this.pictureBox_din.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_din, "pictureBox_din");
            this.pictureBox_din.Image = global::Easy_Power.Properties.Resources.FG_DIN_Pic1;
            this.pictureBox_din.Name = "pictureBox_din";
            this.pictureBox_din.TabStop = false;
            // 
            // tabPage_arbitrary
            // 
            this.tabPage_arbitrary.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_arbitrary.Controls.Add(this.groupBox_arbitrary_step_5);
            this.tabPage_arbitrary.Controls.Add(this.groupBox_arbitrary_step_4);
            this.tabPage_arbitrary.Controls.Add(this.groupBox_arbitrary_step_3);
            this.tabPage_arbitrary.Controls.Add(this.groupBox_arbitrary_step_2);
            this.tabPage_arbitrary.Controls.Add(this.groupBox_arbitrary_step_1);
            this.tabPage_arbitrary.Controls.Add(this.pictureBox_arbitrary);
            this.tabPage_arbitrary.ForeColor = System.Drawing.SystemColors.MenuText;
            resources.ApplyResources(this.tabPage_arbitrary, "tabPage_arbitrary");
            this.tabPage_arbitrary.Name = "tabPage_arbitrary";
            // 
            // groupBox_arbitrary_step_5
            // 
            this.groupBox_arbitrary_step_5.Controls.Add(this.label_stop_arbitrary);
            this.groupBox_arbitrary_step_5.Controls.Add(this.pictureBox_arbitrary_stop);
            this.groupBox_arbitrary_step_5.Controls.Add(this.pictureBox_arbitrary_start);
            this.groupBox_arbitrary_step_5.Controls.Add(this.label_start_arbitrary);
            resources.ApplyResources(this.groupBox_arbitrary_step_5, "groupBox_arbitrary_step_5");
            this.groupBox_arbitrary_step_5.Name = "groupBox_arbitrary_step_5";
            this.groupBox_arbitrary_step_5.TabStop = false;
            // 
            // label_stop_arbitrary
            // 
            resources.ApplyResources(this.label_stop_arbitrary, "label_stop_arbitrary");
            this.label_stop_arbitrary.Name = "label_stop_arbitrary";
            // 
            // pictureBox_arbitrary_stop
            // 
            this.pictureBox_arbitrary_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_arbitrary_stop, "pictureBox_arbitrary_stop");
            this.pictureBox_arbitrary_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_arbitrary_stop.Name = "pictureBox_arbitrary_stop";
            this.pictureBox_arbitrary_stop.TabStop = false;
            this.pictureBox_arbitrary_stop.Click += new System.EventHandler(this.pictureBox_arbitrary_stop_Click);
            this.pictureBox_arbitrary_stop.MouseLeave += new System.EventHandler(this.pictureBox_arbitrary_stop_MouseLeave);
            this.pictureBox_arbitrary_stop.MouseHover += new System.EventHandler(this.pictureBox_arbitrary_stop_MouseHover);
            // 
            // pictureBox_arbitrary_start
            // 
            this.pictureBox_arbitrary_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_arbitrary_start, "pictureBox_arbitrary_start");
            this.pictureBox_arbitrary_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_arbitrary_start.Name = "pictureBox_arbitrary_start";
            this.pictureBox_arbitrary_start.TabStop = false;
            this.pictureBox_arbitrary_start.Click += new System.EventHandler(this.pictureBox_arbitrary_start_Click);
            this.pictureBox_arbitrary_start.MouseLeave += new System.EventHandler(this.pictureBox_arbitrary_start_MouseLeave);
            this.pictureBox_arbitrary_start.MouseHover += new System.EventHandler(this.pictureBox_arbitrary_start_MouseHover);
            // 
            // label_start_arbitrary
            // 
            resources.ApplyResources(this.label_start_arbitrary, "label_start_arbitrary");
            this.label_start_arbitrary.Name = "label_start_arbitrary";
            // 
            // groupBox_arbitrary_step_4
            // 
            this.groupBox_arbitrary_step_4.Controls.Add(this.label_arbitrary_uploading);
            this.groupBox_arbitrary_step_4.Controls.Add(this.button_arbitrary_load);
            resources.ApplyResources(this.groupBox_arbitrary_step_4, "groupBox_arbitrary_step_4");
            this.groupBox_arbitrary_step_4.Name = "groupBox_arbitrary_step_4";
            this.groupBox_arbitrary_step_4.TabStop = false;
            // 
            // label_arbitrary_uploading
            // 
            resources.ApplyResources(this.label_arbitrary_uploading, "label_arbitrary_uploading");
            this.label_arbitrary_uploading.BackColor = System.Drawing.Color.Transparent;
            this.label_arbitrary_uploading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_arbitrary_uploading.Name = "label_arbitrary_uploading";
            // 
            // button_arbitrary_load
            // 
            this.button_arbitrary_load.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_arbitrary_load.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_arbitrary_load, "button_arbitrary_load");
            this.button_arbitrary_load.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_arbitrary_load.Name = "button_arbitrary_load";
            this.button_arbitrary_load.UseVisualStyleBackColor = false;
            this.button_arbitrary_load.Click += new System.EventHandler(this.button_arbitrary_load_Click);
            this.button_arbitrary_load.MouseHover += new System.EventHandler(this.button_arbitrary_load_MouseHover);
            // 
            // groupBox_arbitrary_step_3
            // 
            this.groupBox_arbitrary_step_3.Controls.Add(this.button_show_graph_arbitrary);
            this.groupBox_arbitrary_step_3.Controls.Add(this.panel_arbitrary_step_3);
            resources.ApplyResources(this.groupBox_arbitrary_step_3, "groupBox_arbitrary_step_3");
            this.groupBox_arbitrary_step_3.Name = "groupBox_arbitrary_step_3";
            this.groupBox_arbitrary_step_3.TabStop = false;
            // 
            // button_show_graph_arbitrary
            // 
            resources.ApplyResources(this.button_show_graph_arbitrary, "button_show_graph_arbitrary");
            this.button_show_graph_arbitrary.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_show_graph_arbitrary.Name = "button_show_graph_arbitrary";
            this.button_show_graph_arbitrary.UseVisualStyleBackColor = true;
            this.button_show_graph_arbitrary.Click += new System.EventHandler(this.button_show_graph_arbitrary_Click);
            // 
            // panel_arbitrary_step_3
            // 
            this.panel_arbitrary_step_3.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_arbitrary_step_3.Controls.Add(this.textBox_arbitrary_endSequence);
            this.panel_arbitrary_step_3.Controls.Add(this.textBox_arbitrary_startSequence);
            this.panel_arbitrary_step_3.Controls.Add(this.label_arbitrary_cycle_range);
            this.panel_arbitrary_step_3.Controls.Add(this.textBox_arbitrary_cycle);
            this.panel_arbitrary_step_3.Controls.Add(this.label_arbitrary_cycle);
            this.panel_arbitrary_step_3.Controls.Add(this.label_arbitrary_startSequence);
            this.panel_arbitrary_step_3.Controls.Add(this.label_arbitrary_endSequence);
            resources.ApplyResources(this.panel_arbitrary_step_3, "panel_arbitrary_step_3");
            this.panel_arbitrary_step_3.ForeColor = System.Drawing.SystemColors.MenuText;
            this.panel_arbitrary_step_3.Name = "panel_arbitrary_step_3";
            // 
            // textBox_arbitrary_endSequence
            // 
            this.textBox_arbitrary_endSequence.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_arbitrary_endSequence, "textBox_arbitrary_endSequence");
            this.textBox_arbitrary_endSequence.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_arbitrary_endSequence.Name = "textBox_arbitrary_endSequence";
            this.textBox_arbitrary_endSequence.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_arbitrary_endSequence_KeyDown);
            this.textBox_arbitrary_endSequence.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_arbitrary_endSequence.Leave += new System.EventHandler(this.textBox_arbitrary_endSequence_Leave);
            // 
            // textBox_arbitrary_startSequence
            // 
            this.textBox_arbitrary_startSequence.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_arbitrary_startSequence, "textBox_arbitrary_startSequence");
            this.textBox_arbitrary_startSequence.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_arbitrary_startSequence.Name = "textBox_arbitrary_startSequence";
            this.textBox_arbitrary_startSequence.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_arbitrary_startSequence_KeyDown);
            this.textBox_arbitrary_startSequence.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_arbitrary_startSequence.Leave += new System.EventHandler(this.textBox_arbitrary_startSequence_Leave);
            // 
            // label_arbitrary_cycle_range
            // 
            resources.ApplyResources(this.label_arbitrary_cycle_range, "label_arbitrary_cycle_range");
            this.label_arbitrary_cycle_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_cycle_range.Name = "label_arbitrary_cycle_range";
            // 
            // textBox_arbitrary_cycle
            // 
            this.textBox_arbitrary_cycle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_arbitrary_cycle, "textBox_arbitrary_cycle");
            this.textBox_arbitrary_cycle.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_arbitrary_cycle.Name = "textBox_arbitrary_cycle";
            this.textBox_arbitrary_cycle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_arbitrary_cycle_KeyDown);
            this.textBox_arbitrary_cycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_arbitrary_cycle.Leave += new System.EventHandler(this.textBox_arbitrary_cycle_Leave);
            // 
            // label_arbitrary_cycle
            // 
            resources.ApplyResources(this.label_arbitrary_cycle, "label_arbitrary_cycle");
            this.label_arbitrary_cycle.BackColor = System.Drawing.Color.Transparent;
            this.label_arbitrary_cycle.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_cycle.Name = "label_arbitrary_cycle";
            // 
            // label_arbitrary_startSequence
            // 
            resources.ApplyResources(this.label_arbitrary_startSequence, "label_arbitrary_startSequence");
            this.label_arbitrary_startSequence.BackColor = System.Drawing.Color.Transparent;
            this.label_arbitrary_startSequence.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_startSequence.Name = "label_arbitrary_startSequence";
            // 
            // label_arbitrary_endSequence
            // 
            resources.ApplyResources(this.label_arbitrary_endSequence, "label_arbitrary_endSequence");
            this.label_arbitrary_endSequence.BackColor = System.Drawing.Color.Transparent;
            this.label_arbitrary_endSequence.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_endSequence.Name = "label_arbitrary_endSequence";
            // 
            // groupBox_arbitrary_step_2
            // 
            this.groupBox_arbitrary_step_2.Controls.Add(this.button_clear);
            this.groupBox_arbitrary_step_2.Controls.Add(this.button_save_to_file);
            this.groupBox_arbitrary_step_2.Controls.Add(this.button_load_from_file);
            this.groupBox_arbitrary_step_2.Controls.Add(this.button_get_device_data);
            this.groupBox_arbitrary_step_2.Controls.Add(this.panel_arbitrary_step_2);
            this.groupBox_arbitrary_step_2.Controls.Add(this.numericUpDown_arbitrary_sequence);
            this.groupBox_arbitrary_step_2.Controls.Add(this.label_arbitrary_sequence);
            resources.ApplyResources(this.groupBox_arbitrary_step_2, "groupBox_arbitrary_step_2");
            this.groupBox_arbitrary_step_2.Name = "groupBox_arbitrary_step_2";
            this.groupBox_arbitrary_step_2.TabStop = false;
            // 
            // button_clear
            // 
            resources.ApplyResources(this.button_clear, "button_clear");
            this.button_clear.Name = "button_clear";
            this.button_clear.UseVisualStyleBackColor = true;
            this.button_clear.Click += new System.EventHandler(this.button_clear_Click);
            // 
            // button_save_to_file
            // 
            this.button_save_to_file.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_save_to_file.BackgroundImage = global::Easy_Power.Properties.Resources.Save_Data_WIN;
            resources.ApplyResources(this.button_save_to_file, "button_save_to_file");
            this.button_save_to_file.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_save_to_file.Name = "button_save_to_file";
            this.button_save_to_file.UseVisualStyleBackColor = false;
            this.button_save_to_file.Click += new System.EventHandler(this.button_save_to_file_Click);
            this.button_save_to_file.MouseHover += new System.EventHandler(this.button_save_to_file_MouseHover);
            // 
            // button_load_from_file
            // 
            this.button_load_from_file.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_load_from_file.BackgroundImage = global::Easy_Power.Properties.Resources.Open_Icon_WIN;
            resources.ApplyResources(this.button_load_from_file, "button_load_from_file");
            this.button_load_from_file.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_load_from_file.Name = "button_load_from_file";
            this.button_load_from_file.UseVisualStyleBackColor = false;
            this.button_load_from_file.Click += new System.EventHandler(this.button_load_from_file_Click);
            this.button_load_from_file.MouseHover += new System.EventHandler(this.button_load_from_file_MouseHover);
            // 
            // button_get_device_data
            // 
            this.button_get_device_data.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_get_device_data.BackgroundImage = global::Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_get_device_data, "button_get_device_data");
            this.button_get_device_data.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_get_device_data.Name = "button_get_device_data";
            this.button_get_device_data.UseVisualStyleBackColor = false;
            this.button_get_device_data.Click += new System.EventHandler(this.button_get_device_data_Click);
            this.button_get_device_data.MouseHover += new System.EventHandler(this.button_get_device_data_MouseHover);
            // 
            // panel_arbitrary_step_2
            // 
            this.panel_arbitrary_step_2.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_max_time);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_phase_degree);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_endFrequency_hz);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_startFrequency_hz);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_end_dc_range);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_start_dc_range);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_end_ac_range);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_start_ac_range);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_endFrequency_range);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arb_startOffset_min_max);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arb_endOffset_min_max);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_time_ms);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_time);
            this.panel_arbitrary_step_2.Controls.Add(this.textBox_arbitrary_time);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_phase_range);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_phase);
            this.panel_arbitrary_step_2.Controls.Add(this.textBox_arbitrary_phase);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_startFrequency_range);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_endFrequency);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_startFrequency);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_endDcOffset);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_startDcOffset);
            this.panel_arbitrary_step_2.Controls.Add(this.textBox_arbitrary_endFrequency);
            this.panel_arbitrary_step_2.Controls.Add(this.textBox_arbitrary_startFrequency);
            this.panel_arbitrary_step_2.Controls.Add(this.textBox_arbitrary_endDcOffset);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arb_startAmp_min_max);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arb_endAmp_min_max);
            this.panel_arbitrary_step_2.Controls.Add(this.textBox_arbitrary_startDcOffset);
            this.panel_arbitrary_step_2.Controls.Add(this.textBox_arbitrary_endAmplitude);
            this.panel_arbitrary_step_2.Controls.Add(this.textBox_arbitrary_startAmplitude);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_startAmplitude);
            this.panel_arbitrary_step_2.Controls.Add(this.label_arbitrary_endAmplitude);
            resources.ApplyResources(this.panel_arbitrary_step_2, "panel_arbitrary_step_2");
            this.panel_arbitrary_step_2.ForeColor = System.Drawing.SystemColors.MenuText;
            this.panel_arbitrary_step_2.Name = "panel_arbitrary_step_2";
            // 
            // label_arbitrary_max_time
            // 
            resources.ApplyResources(this.label_arbitrary_max_time, "label_arbitrary_max_time");
            this.label_arbitrary_max_time.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_max_time.Name = "label_arbitrary_max_time";
            // 
            // label_arbitrary_phase_degree
            // 
            resources.ApplyResources(this.label_arbitrary_phase_degree, "label_arbitrary_phase_degree");
            this.label_arbitrary_phase_degree.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_phase_degree.Name = "label_arbitrary_phase_degree";
            // 
            // label_arbitrary_endFrequency_hz
            // 
            resources.ApplyResources(this.label_arbitrary_endFrequency_hz, "label_arbitrary_endFrequency_hz");
            this.label_arbitrary_endFrequency_hz.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_endFrequency_hz.Name = "label_arbitrary_endFrequency_hz";
            // 
            // label_arbitrary_startFrequency_hz
            // 
            resources.ApplyResources(this.label_arbitrary_startFrequency_hz, "label_arbitrary_startFrequency_hz");
            this.label_arbitrary_startFrequency_hz.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_startFrequency_hz.Name = "label_arbitrary_startFrequency_hz";
            // 
            // label_arbitrary_end_dc_range
            // 
            resources.ApplyResources(this.label_arbitrary_end_dc_range, "label_arbitrary_end_dc_range");
            this.label_arbitrary_end_dc_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_end_dc_range.Name = "label_arbitrary_end_dc_range";
            // 
            // label_arbitrary_start_dc_range
            // 
            resources.ApplyResources(this.label_arbitrary_start_dc_range, "label_arbitrary_start_dc_range");
            this.label_arbitrary_start_dc_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_start_dc_range.Name = "label_arbitrary_start_dc_range";
            // 
            // label_arbitrary_end_ac_range
            // 
            resources.ApplyResources(this.label_arbitrary_end_ac_range, "label_arbitrary_end_ac_range");
            this.label_arbitrary_end_ac_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_end_ac_range.Name = "label_arbitrary_end_ac_range";
            // 
            // label_arbitrary_start_ac_range
            // 
            resources.ApplyResources(this.label_arbitrary_start_ac_range, "label_arbitrary_start_ac_range");
            this.label_arbitrary_start_ac_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_start_ac_range.Name = "label_arbitrary_start_ac_range";
            // 
            // label_arbitrary_endFrequency_range
            // 
            resources.ApplyResources(this.label_arbitrary_endFrequency_range, "label_arbitrary_endFrequency_range");
            this.label_arbitrary_endFrequency_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_endFrequency_range.Name = "label_arbitrary_endFrequency_range";
            // 
            // label_arb_startOffset_min_max
            // 
            resources.ApplyResources(this.label_arb_startOffset_min_max, "label_arb_startOffset_min_max");
            this.label_arb_startOffset_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arb_startOffset_min_max.Name = "label_arb_startOffset_min_max";
            // 
            // label_arb_endOffset_min_max
            // 
            resources.ApplyResources(this.label_arb_endOffset_min_max, "label_arb_endOffset_min_max");
            this.label_arb_endOffset_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arb_endOffset_min_max.Name = "label_arb_endOffset_min_max";
            // 
            // label_arbitrary_time_ms
            // 
            resources.ApplyResources(this.label_arbitrary_time_ms, "label_arbitrary_time_ms");
            this.label_arbitrary_time_ms.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_time_ms.Name = "label_arbitrary_time_ms";
            // 
            // label_arbitrary_time
            // 
            resources.ApplyResources(this.label_arbitrary_time, "label_arbitrary_time");
            this.label_arbitrary_time.BackColor = System.Drawing.Color.Transparent;
            this.label_arbitrary_time.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_time.Name = "label_arbitrary_time";
            // 
            // textBox_arbitrary_time
            // 
            this.textBox_arbitrary_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_arbitrary_time, "textBox_arbitrary_time");
            this.textBox_arbitrary_time.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_arbitrary_time.Name = "textBox_arbitrary_time";
            this.textBox_arbitrary_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_arbitrary_time_KeyDown);
            this.textBox_arbitrary_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_arbitrary_time.Leave += new System.EventHandler(this.textBox_arbitrary_time_Leave);
            // 
            // label_arbitrary_phase_range
            // 
            resources.ApplyResources(this.label_arbitrary_phase_range, "label_arbitrary_phase_range");
            this.label_arbitrary_phase_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_phase_range.Name = "label_arbitrary_phase_range";
            // 
            // label_arbitrary_phase
            // 
            resources.ApplyResources(this.label_arbitrary_phase, "label_arbitrary_phase");
            this.label_arbitrary_phase.BackColor = System.Drawing.Color.Transparent;
            this.label_arbitrary_phase.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_phase.Name = "label_arbitrary_phase";
            // 
            // textBox_arbitrary_phase
            // 
            this.textBox_arbitrary_phase.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_arbitrary_phase, "textBox_arbitrary_phase");
            this.textBox_arbitrary_phase.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_arbitrary_phase.Name = "textBox_arbitrary_phase";
            this.textBox_arbitrary_phase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_arbitrary_phase_KeyDown);
            this.textBox_arbitrary_phase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_arbitrary_phase.Leave += new System.EventHandler(this.textBox_arbitrary_phase_Leave);
            // 
            // label_arbitrary_startFrequency_range
            // 
            resources.ApplyResources(this.label_arbitrary_startFrequency_range, "label_arbitrary_startFrequency_range");
            this.label_arbitrary_startFrequency_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_startFrequency_range.Name = "label_arbitrary_startFrequency_range";
            // 
            // label_arbitrary_endFrequency
            // 
            resources.ApplyResources(this.label_arbitrary_endFrequency, "label_arbitrary_endFrequency");
            this.label_arbitrary_endFrequency.BackColor = System.Drawing.Color.Transparent;
            this.label_arbitrary_endFrequency.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_endFrequency.Name = "label_arbitrary_endFrequency";
            // 
            // label_arbitrary_startFrequency
            // 
            resources.ApplyResources(this.label_arbitrary_startFrequency, "label_arbitrary_startFrequency");
            this.label_arbitrary_startFrequency.BackColor = System.Drawing.Color.Transparent;
            this.label_arbitrary_startFrequency.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_startFrequency.Name = "label_arbitrary_startFrequency";
            // 
            // label_arbitrary_endDcOffset
            // 
            resources.ApplyResources(this.label_arbitrary_endDcOffset, "label_arbitrary_endDcOffset");
            this.label_arbitrary_endDcOffset.BackColor = System.Drawing.Color.Transparent;
            this.label_arbitrary_endDcOffset.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_endDcOffset.Name = "label_arbitrary_endDcOffset";
            // 
            // label_arbitrary_startDcOffset
            // 
            resources.ApplyResources(this.label_arbitrary_startDcOffset, "label_arbitrary_startDcOffset");
            this.label_arbitrary_startDcOffset.BackColor = System.Drawing.Color.Transparent;
            this.label_arbitrary_startDcOffset.ForeColor = System.Drawing.SystemColors.MenuText;
        }
    }
}
