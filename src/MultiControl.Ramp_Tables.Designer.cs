namespace Easy_Power {
    public partial class MultiControl : System.Windows.Forms.Form {

        /// <summary>
        /// Lays out the function generator pages; the sequence selector accepts 1 to 99.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Easy_Power.MultiControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();

            //
            // label_arbitrary_startDcOffset
            // 
            this.label_arbitrary_startDcOffset.Name = "label_arbitrary_startDcOffset";
            // 
            // textBox_arbitrary_endFrequency
            // 
            this.textBox_arbitrary_endFrequency.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_arbitrary_endFrequency, "textBox_arbitrary_endFrequency");
            this.textBox_arbitrary_endFrequency.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_arbitrary_endFrequency.Name = "textBox_arbitrary_endFrequency";
            this.textBox_arbitrary_endFrequency.KeyDown
                += new System.Windows.Forms.KeyEventHandler(this.textBox_arbitrary_endFrequency_KeyDown);
            this.textBox_arbitrary_endFrequency.KeyPress
                += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_arbitrary_endFrequency.Leave
                += new System.EventHandler(this.textBox_arbitrary_endFrequency_Leave);
            // 
            // textBox_arbitrary_startFrequency
            // 
            this.textBox_arbitrary_startFrequency.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_arbitrary_startFrequency, "textBox_arbitrary_startFrequency");
            this.textBox_arbitrary_startFrequency.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_arbitrary_startFrequency.Name = "textBox_arbitrary_startFrequency";
            this.textBox_arbitrary_startFrequency.KeyDown
                += new System.Windows.Forms.KeyEventHandler(this.textBox_arbitrary_startFrequency_KeyDown);
            this.textBox_arbitrary_startFrequency.KeyPress
                += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_arbitrary_startFrequency.Leave
                += new System.EventHandler(this.textBox_arbitrary_startFrequency_Leave);
            // 
            // textBox_arbitrary_endDcOffset
            // 
            this.textBox_arbitrary_endDcOffset.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_arbitrary_endDcOffset, "textBox_arbitrary_endDcOffset");
            this.textBox_arbitrary_endDcOffset.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_arbitrary_endDcOffset.Name = "textBox_arbitrary_endDcOffset";
            this.textBox_arbitrary_endDcOffset.KeyDown
                += new System.Windows.Forms.KeyEventHandler(this.textBox_arbitrary_endDcOffset_KeyDown);
            this.textBox_arbitrary_endDcOffset.KeyPress
                += new System.Windows.Forms.KeyPressEventHandler(this.textBox_arbitrary_endDcOffset_KeyPress);
            this.textBox_arbitrary_endDcOffset.Leave
                += new System.EventHandler(this.textBox_arbitrary_endDcOffset_Leave);
            // 
            // label_arb_startAmp_min_max
            // 
            resources.ApplyResources(this.label_arb_startAmp_min_max, "label_arb_startAmp_min_max");
            this.label_arb_startAmp_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arb_startAmp_min_max.Name = "label_arb_startAmp_min_max";
            // 
            // label_arb_endAmp_min_max
            // 
            resources.ApplyResources(this.label_arb_endAmp_min_max, "label_arb_endAmp_min_max");
            this.label_arb_endAmp_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arb_endAmp_min_max.Name = "label_arb_endAmp_min_max";
            // 
            // textBox_arbitrary_startDcOffset
            // 
            this.textBox_arbitrary_startDcOffset.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_arbitrary_startDcOffset, "textBox_arbitrary_startDcOffset");
            this.textBox_arbitrary_startDcOffset.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_arbitrary_startDcOffset.Name = "textBox_arbitrary_startDcOffset";
            this.textBox_arbitrary_startDcOffset.KeyDown
                += new System.Windows.Forms.KeyEventHandler(this.textBox_arbitrary_startDcOffset_KeyDown);
            this.textBox_arbitrary_startDcOffset.KeyPress
                += new System.Windows.Forms.KeyPressEventHandler(this.textBox_arbitrary_startDcOffset_KeyPress);
            this.textBox_arbitrary_startDcOffset.Leave
                += new System.EventHandler(this.textBox_arbitrary_startDcOffset_Leave);
            // 
            // textBox_arbitrary_endAmplitude
            // 
            this.textBox_arbitrary_endAmplitude.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_arbitrary_endAmplitude, "textBox_arbitrary_endAmplitude");
            this.textBox_arbitrary_endAmplitude.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_arbitrary_endAmplitude.Name = "textBox_arbitrary_endAmplitude";
            this.textBox_arbitrary_endAmplitude.KeyDown
                += new System.Windows.Forms.KeyEventHandler(this.textBox_arbitrary_endAmplitude_KeyDown);
            this.textBox_arbitrary_endAmplitude.KeyPress
                += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_arbitrary_endAmplitude.Leave
                += new System.EventHandler(this.textBox_arbitrary_endAmplitude_Leave);
            // 
            // textBox_arbitrary_startAmplitude
            // 
            this.textBox_arbitrary_startAmplitude.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_arbitrary_startAmplitude, "textBox_arbitrary_startAmplitude");
            this.textBox_arbitrary_startAmplitude.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_arbitrary_startAmplitude.Name = "textBox_arbitrary_startAmplitude";
            this.textBox_arbitrary_startAmplitude.KeyDown
                += new System.Windows.Forms.KeyEventHandler(this.textBox_arbitrary_startAmplitude_KeyDown);
            this.textBox_arbitrary_startAmplitude.KeyPress
                += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_arbitrary_startAmplitude.Leave
                += new System.EventHandler(this.textBox_arbitrary_startAmplitude_Leave);
            // 
            // label_arbitrary_startAmplitude
            // 
            resources.ApplyResources(this.label_arbitrary_startAmplitude, "label_arbitrary_startAmplitude");
            this.label_arbitrary_startAmplitude.BackColor = System.Drawing.Color.Transparent;
            this.label_arbitrary_startAmplitude.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_startAmplitude.Name = "label_arbitrary_startAmplitude";
            // 
            // label_arbitrary_endAmplitude
            // 
            resources.ApplyResources(this.label_arbitrary_endAmplitude, "label_arbitrary_endAmplitude");
            this.label_arbitrary_endAmplitude.BackColor = System.Drawing.Color.Transparent;
            this.label_arbitrary_endAmplitude.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_endAmplitude.Name = "label_arbitrary_endAmplitude";
            // 
            // numericUpDown_arbitrary_sequence
            // 
            resources.ApplyResources(this.numericUpDown_arbitrary_sequence, "numericUpDown_arbitrary_sequence");
            this.numericUpDown_arbitrary_sequence.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDown_arbitrary_sequence.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_arbitrary_sequence.Name = "numericUpDown_arbitrary_sequence";
            this.numericUpDown_arbitrary_sequence.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_arbitrary_sequence.ValueChanged
                += new System.EventHandler(this.numericUpDown_arbitrary_sequence_ValueChanged);
            // 
            // label_arbitrary_sequence
            // 
            resources.ApplyResources(this.label_arbitrary_sequence, "label_arbitrary_sequence");
            this.label_arbitrary_sequence.BackColor = System.Drawing.Color.Transparent;
            this.label_arbitrary_sequence.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_arbitrary_sequence.Name = "label_arbitrary_sequence";
            // 
            // groupBox_arbitrary_step_1
            // 
            this.groupBox_arbitrary_step_1.Controls.Add(this.panel_arbitrary_step_1);
            resources.ApplyResources(this.groupBox_arbitrary_step_1, "groupBox_arbitrary_step_1");
            this.groupBox_arbitrary_step_1.Name = "groupBox_arbitrary_step_1";
            this.groupBox_arbitrary_step_1.TabStop = false;
            // 
            // panel_arbitrary_step_1
            // 
            this.panel_arbitrary_step_1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_arbitrary_step_1.Controls.Add(this.radioBtn_arbitrary_mode_U);
            this.panel_arbitrary_step_1.Controls.Add(this.radioBtn_arbitrary_mode_I);
            resources.ApplyResources(this.panel_arbitrary_step_1, "panel_arbitrary_step_1");
            this.panel_arbitrary_step_1.Name = "panel_arbitrary_step_1";
            // 
            // radioBtn_arbitrary_mode_U
            // 
            resources.ApplyResources(this.radioBtn_arbitrary_mode_U, "radioBtn_arbitrary_mode_U");
            this.radioBtn_arbitrary_mode_U.Checked = true;
            this.radioBtn_arbitrary_mode_U.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioBtn_arbitrary_mode_U.Name = "radioBtn_arbitrary_mode_U";
            this.radioBtn_arbitrary_mode_U.TabStop = true;
            this.radioBtn_arbitrary_mode_U.UseVisualStyleBackColor = true;
            this.radioBtn_arbitrary_mode_U.CheckedChanged
                += new System.EventHandler(this.radioBtn_arbitrary_mode_U_CheckedChanged);
            // 
            // radioBtn_arbitrary_mode_I
            // 
            resources.ApplyResources(this.radioBtn_arbitrary_mode_I, "radioBtn_arbitrary_mode_I");
            this.radioBtn_arbitrary_mode_I.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioBtn_arbitrary_mode_I.Name = "radioBtn_arbitrary_mode_I";
            this.radioBtn_arbitrary_mode_I.UseVisualStyleBackColor = true;
            this.radioBtn_arbitrary_mode_I.CheckedChanged
                += new System.EventHandler(this.radioBtn_arbitrary_mode_I_CheckedChanged);
            // 
            // pictureBox_arbitrary
            // 
            this.pictureBox_arbitrary.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_arbitrary, "pictureBox_arbitrary");
            this.pictureBox_arbitrary.Image = global::Easy_Power.Properties.Resources.FG_Arb_Pic2;
            this.pictureBox_arbitrary.Name = "pictureBox_arbitrary";
            this.pictureBox_arbitrary.TabStop = false;
            // 
            // tabPage_ramp
            // 
            this.tabPage_ramp.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_ramp.Controls.Add(this.groupBox_ramp_step_5);
            this.tabPage_ramp.Controls.Add(this.groupBox_ramp_step_4);
            this.tabPage_ramp.Controls.Add(this.groupBox_ramp_step_3);
            this.tabPage_ramp.Controls.Add(this.groupBox_ramp_step_2);
            this.tabPage_ramp.Controls.Add(this.groupBox_ramp_step_1);
            this.tabPage_ramp.Controls.Add(this.pictureBox_ramp);
            resources.ApplyResources(this.tabPage_ramp, "tabPage_ramp");
            this.tabPage_ramp.ForeColor = System.Drawing.SystemColors.MenuText;
            this.tabPage_ramp.Name = "tabPage_ramp";
            // 
            // groupBox_ramp_step_5
            // 
            this.groupBox_ramp_step_5.Controls.Add(this.label_stop_ramp);
            this.groupBox_ramp_step_5.Controls.Add(this.pictureBox_ramp_start);
            this.groupBox_ramp_step_5.Controls.Add(this.label_start_ramp);
            this.groupBox_ramp_step_5.Controls.Add(this.pictureBox_ramp_stop);
            resources.ApplyResources(this.groupBox_ramp_step_5, "groupBox_ramp_step_5");
            this.groupBox_ramp_step_5.Name = "groupBox_ramp_step_5";
            this.groupBox_ramp_step_5.TabStop = false;
            // 
            // label_stop_ramp
            // 
            resources.ApplyResources(this.label_stop_ramp, "label_stop_ramp");
            this.label_stop_ramp.Name = "label_stop_ramp";
            // 
            // pictureBox_ramp_start
            // 
            this.pictureBox_ramp_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_ramp_start, "pictureBox_ramp_start");
            this.pictureBox_ramp_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_ramp_start.Name = "pictureBox_ramp_start";
            this.pictureBox_ramp_start.TabStop = false;
            this.pictureBox_ramp_start.Click
                += new System.EventHandler(this.pictureBox_ramp_start_Click);
            this.pictureBox_ramp_start.MouseLeave
                += new System.EventHandler(this.pictureBox_ramp_start_MouseLeave);
            this.pictureBox_ramp_start.MouseHover
                += new System.EventHandler(this.pictureBox_ramp_start_MouseHover);
            // 
            // label_start_ramp
            // 
            resources.ApplyResources(this.label_start_ramp, "label_start_ramp");
            this.label_start_ramp.Name = "label_start_ramp";
            // 
            // pictureBox_ramp_stop
            // 
            this.pictureBox_ramp_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_ramp_stop, "pictureBox_ramp_stop");
            this.pictureBox_ramp_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_ramp_stop.Name = "pictureBox_ramp_stop";
            this.pictureBox_ramp_stop.TabStop = false;
            this.pictureBox_ramp_stop.Click
                += new System.EventHandler(this.pictureBox_ramp_stop_Click);
            this.pictureBox_ramp_stop.MouseLeave
                += new System.EventHandler(this.pictureBox_ramp_stop_MouseLeave);
            this.pictureBox_ramp_stop.MouseHover
                += new System.EventHandler(this.pictureBox_ramp_stop_MouseHover);
            // 
            // groupBox_ramp_step_4
            // 
            this.groupBox_ramp_step_4.Controls.Add(this.label_ramp_uploading);
            this.groupBox_ramp_step_4.Controls.Add(this.button_ramp_load);
            resources.ApplyResources(this.groupBox_ramp_step_4, "groupBox_ramp_step_4");
            this.groupBox_ramp_step_4.Name = "groupBox_ramp_step_4";
            this.groupBox_ramp_step_4.TabStop = false;
            // 
            // label_ramp_uploading
            // 
            resources.ApplyResources(this.label_ramp_uploading, "label_ramp_uploading");
            this.label_ramp_uploading.BackColor = System.Drawing.Color.Transparent;
            this.label_ramp_uploading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_ramp_uploading.Name = "label_ramp_uploading";
            // 
            // button_ramp_load
            // 
            this.button_ramp_load.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_ramp_load.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_ramp_load, "button_ramp_load");
            this.button_ramp_load.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_ramp_load.Name = "button_ramp_load";
            this.button_ramp_load.UseVisualStyleBackColor = false;
            this.button_ramp_load.Click += new System.EventHandler(this.button_ramp_load_Click);
            this.button_ramp_load.MouseHover
                += new System.EventHandler(this.button_ramp_load_MouseHover);
            // 
            // groupBox_ramp_step_3
            // 
            this.groupBox_ramp_step_3.Controls.Add(this.button_show_graph_ramp);
            resources.ApplyResources(this.groupBox_ramp_step_3, "groupBox_ramp_step_3");
            this.groupBox_ramp_step_3.Name = "groupBox_ramp_step_3";
            this.groupBox_ramp_step_3.TabStop = false;
            // 
            // button_show_graph_ramp
            // 
            resources.ApplyResources(this.button_show_graph_ramp, "button_show_graph_ramp");
            this.button_show_graph_ramp.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_show_graph_ramp.Name = "button_show_graph_ramp";
            this.button_show_graph_ramp.UseVisualStyleBackColor = true;
            this.button_show_graph_ramp.Click
                += new System.EventHandler(this.button_show_graph_ramp_Click);
            // 
            // groupBox_ramp_step_2
            // 
            this.groupBox_ramp_step_2.Controls.Add(this.panel_ramp_step_2);
            resources.ApplyResources(this.groupBox_ramp_step_2, "groupBox_ramp_step_2");
            this.groupBox_ramp_step_2.Name = "groupBox_ramp_step_2";
            this.groupBox_ramp_step_2.TabStop = false;
            // 
            // panel_ramp_step_2
            // 
            this.panel_ramp_step_2.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_ramp_step_2.Controls.Add(this.label_ramp_max_time_2);
            this.panel_ramp_step_2.Controls.Add(this.label_ramp_max_time_1);
            this.panel_ramp_step_2.Controls.Add(this.label_ramp_end_dc_range);
            this.panel_ramp_step_2.Controls.Add(this.label_ramp_start_dc_range);
            this.panel_ramp_step_2.Controls.Add(this.label_ramp_endDcOffset_title);
            this.panel_ramp_step_2.Controls.Add(this.label_ramp_time1_ms);
            this.panel_ramp_step_2.Controls.Add(this.label_ramp_time2_ms);
            this.panel_ramp_step_2.Controls.Add(this.label_ramp_startDcOffset_title);
            this.panel_ramp_step_2.Controls.Add(this.label_ramp_time2_title);
            this.panel_ramp_step_2.Controls.Add(this.label_ramp_time1_title);
            this.panel_ramp_step_2.Controls.Add(this.textBox_ramp_time2);
            this.panel_ramp_step_2.Controls.Add(this.label_ramp_dc_start_min_max);
            this.panel_ramp_step_2.Controls.Add(this.label_ramp_dc_end_min_max);
            this.panel_ramp_step_2.Controls.Add(this.textBox_ramp_time1);
            this.panel_ramp_step_2.Controls.Add(this.textBox_ramp_endDcOffset);
            this.panel_ramp_step_2.Controls.Add(this.textBox_ramp_startDcOffset);
            resources.ApplyResources(this.panel_ramp_step_2, "panel_ramp_step_2");
            this.panel_ramp_step_2.ForeColor = System.Drawing.SystemColors.MenuText;
            this.panel_ramp_step_2.Name = "panel_ramp_step_2";
            // 
            // label_ramp_max_time_2
            // 
            resources.ApplyResources(this.label_ramp_max_time_2, "label_ramp_max_time_2");
            this.label_ramp_max_time_2.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_ramp_max_time_2.Name = "label_ramp_max_time_2";
            // 
            // label_ramp_max_time_1
            // 
            resources.ApplyResources(this.label_ramp_max_time_1, "label_ramp_max_time_1");
            this.label_ramp_max_time_1.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_ramp_max_time_1.Name = "label_ramp_max_time_1";
            // 
            // label_ramp_end_dc_range
            // 
            resources.ApplyResources(this.label_ramp_end_dc_range, "label_ramp_end_dc_range");
            this.label_ramp_end_dc_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_ramp_end_dc_range.Name = "label_ramp_end_dc_range";
            // 
            // label_ramp_start_dc_range
            // 
            resources.ApplyResources(this.label_ramp_start_dc_range, "label_ramp_start_dc_range");
            this.label_ramp_start_dc_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_ramp_start_dc_range.Name = "label_ramp_start_dc_range";
            // 
            // label_ramp_endDcOffset_title
            // 
            resources.ApplyResources(this.label_ramp_endDcOffset_title, "label_ramp_endDcOffset_title");
            this.label_ramp_endDcOffset_title.BackColor = System.Drawing.Color.Transparent;
            this.label_ramp_endDcOffset_title.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_ramp_endDcOffset_title.Name = "label_ramp_endDcOffset_title";
            // 
            // label_ramp_time1_ms
            // 
            resources.ApplyResources(this.label_ramp_time1_ms, "label_ramp_time1_ms");
            this.label_ramp_time1_ms.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_ramp_time1_ms.Name = "label_ramp_time1_ms";
            // 
            // label_ramp_time2_ms
            // 
            resources.ApplyResources(this.label_ramp_time2_ms, "label_ramp_time2_ms");
            this.label_ramp_time2_ms.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_ramp_time2_ms.Name = "label_ramp_time2_ms";
            // 
            // label_ramp_startDcOffset_title
            // 
            resources.ApplyResources(this.label_ramp_startDcOffset_title, "label_ramp_startDcOffset_title");
            this.label_ramp_startDcOffset_title.BackColor = System.Drawing.Color.Transparent;
            this.label_ramp_startDcOffset_title.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_ramp_startDcOffset_title.Name = "label_ramp_startDcOffset_title";
            // 
            // label_ramp_time2_title
            // 
            resources.ApplyResources(this.label_ramp_time2_title, "label_ramp_time2_title");
            this.label_ramp_time2_title.BackColor = System.Drawing.Color.Transparent;
            this.label_ramp_time2_title.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_ramp_time2_title.Name = "label_ramp_time2_title";
            // 
            // label_ramp_time1_title
            // 
            resources.ApplyResources(this.label_ramp_time1_title, "label_ramp_time1_title");
            this.label_ramp_time1_title.BackColor = System.Drawing.Color.Transparent;
            this.label_ramp_time1_title.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_ramp_time1_title.Name = "label_ramp_time1_title";
            // 
            // textBox_ramp_time2
            // 
            this.textBox_ramp_time2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_ramp_time2, "textBox_ramp_time2");
            this.textBox_ramp_time2.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_ramp_time2.Name = "textBox_ramp_time2";
            this.textBox_ramp_time2.KeyDown
                += new System.Windows.Forms.KeyEventHandler(this.textBox_ramp_time2_KeyDown);
            this.textBox_ramp_time2.KeyPress
                += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_ramp_time2.Leave
                += new System.EventHandler(this.textBox_ramp_time2_Leave);
            // 
            // label_ramp_dc_start_min_max
            // 
            resources.ApplyResources(this.label_ramp_dc_start_min_max, "label_ramp_dc_start_min_max");
            this.label_ramp_dc_start_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_ramp_dc_start_min_max.Name = "label_ramp_dc_start_min_max";
            // 
            // label_ramp_dc_end_min_max
            // 
            resources.ApplyResources(this.label_ramp_dc_end_min_max, "label_ramp_dc_end_min_max");
            this.label_ramp_dc_end_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_ramp_dc_end_min_max.Name = "label_ramp_dc_end_min_max";
            // 
            // textBox_ramp_time1
            // 
            this.textBox_ramp_time1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_ramp_time1, "textBox_ramp_time1");
            this.textBox_ramp_time1.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_ramp_time1.Name = "textBox_ramp_time1";
            this.textBox_ramp_time1.KeyDown
                += new System.Windows.Forms.KeyEventHandler(this.textBox_ramp_time1_KeyDown);
            this.textBox_ramp_time1.KeyPress
                += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_ramp_time1.Leave
                += new System.EventHandler(this.textBox_ramp_time1_Leave);
            // 
            // textBox_ramp_endDcOffset
            // 
            this.textBox_ramp_endDcOffset.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_ramp_endDcOffset, "textBox_ramp_endDcOffset");
            this.textBox_ramp_endDcOffset.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_ramp_endDcOffset.Name = "textBox_ramp_endDcOffset";
            this.textBox_ramp_endDcOffset.KeyDown
                += new System.Windows.Forms.KeyEventHandler(this.textBox_ramp_endDcOffset_KeyDown);
            this.textBox_ramp_endDcOffset.KeyPress
                += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ramp_endDcOffset_KeyPress);
            this.textBox_ramp_endDcOffset.Leave
                += new System.EventHandler(this.textBox_ramp_endDcOffset_Leave);
            // 
            // textBox_ramp_startDcOffset
            // 
            this.textBox_ramp_startDcOffset.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_ramp_startDcOffset, "textBox_ramp_startDcOffset");
            this.textBox_ramp_startDcOffset.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_ramp_startDcOffset.Name = "textBox_ramp_startDcOffset";
            this.textBox_ramp_startDcOffset.KeyDown
                += new System.Windows.Forms.KeyEventHandler(this.textBox_ramp_startDcOffset_KeyDown);
            this.textBox_ramp_startDcOffset.KeyPress
                += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ramp_startDcOffset_KeyPress);
            this.textBox_ramp_startDcOffset.Leave
                += new System.EventHandler(this.textBox_ramp_startDcOffset_Leave);
            // 
            // groupBox_ramp_step_1
            // 
            this.groupBox_ramp_step_1.Controls.Add(this.panel_ramp);
            resources.ApplyResources(this.groupBox_ramp_step_1, "groupBox_ramp_step_1");
            this.groupBox_ramp_step_1.Name = "groupBox_ramp_step_1";
            this.groupBox_ramp_step_1.TabStop = false;
            // 
            // panel_ramp
            // 
            this.panel_ramp.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_ramp.Controls.Add(this.radioBtn_ramp_mode_U);
            this.panel_ramp.Controls.Add(this.radioBtn_ramp_mode_I);
            resources.ApplyResources(this.panel_ramp, "panel_ramp");
            this.panel_ramp.Name = "panel_ramp";
            // 
            // radioBtn_ramp_mode_U
            // 
            resources.ApplyResources(this.radioBtn_ramp_mode_U, "radioBtn_ramp_mode_U");
            this.radioBtn_ramp_mode_U.Checked = true;
            this.radioBtn_ramp_mode_U.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioBtn_ramp_mode_U.Name = "radioBtn_ramp_mode_U";
            this.radioBtn_ramp_mode_U.TabStop = true;
            this.radioBtn_ramp_mode_U.UseVisualStyleBackColor = true;
            this.radioBtn_ramp_mode_U.CheckedChanged
                += new System.EventHandler(this.radioBtn_ramp_mode_U_CheckedChanged);
            // 
            // radioBtn_ramp_mode_I
            // 
            resources.ApplyResources(this.radioBtn_ramp_mode_I, "radioBtn_ramp_mode_I");
            this.radioBtn_ramp_mode_I.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioBtn_ramp_mode_I.Name = "radioBtn_ramp_mode_I";
            this.radioBtn_ramp_mode_I.UseVisualStyleBackColor = true;
            this.radioBtn_ramp_mode_I.CheckedChanged
                += new System.EventHandler(this.radioBtn_ramp_mode_I_CheckedChanged);
            // 
            // pictureBox_ramp
            // 
            this.pictureBox_ramp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_ramp, "pictureBox_ramp");
            this.pictureBox_ramp.Image = global::Easy_Power.Properties.Resources.FG_Ramp_Pic1;
            this.pictureBox_ramp.Name = "pictureBox_ramp";
            this.pictureBox_ramp.TabStop = false;
            // 
            // tabPage_xyTable
            // 
            this.tabPage_xyTable.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_xyTable.Controls.Add(this.groupBox_xyTable_step_5);
            this.tabPage_xyTable.Controls.Add(this.groupBox_xyTable_step_4);
            this.tabPage_xyTable.Controls.Add(this.groupBox_xyTable_step_3);
            this.tabPage_xyTable.Controls.Add(this.groupBox_xyTable_step_2);
            this.tabPage_xyTable.Controls.Add(this.groupBox_xyTable_step_1);
            this.tabPage_xyTable.Controls.Add(this.pictureBox_xyTable);
            resources.ApplyResources(this.tabPage_xyTable, "tabPage_xyTable");
            this.tabPage_xyTable.Name = "tabPage_xyTable";
            // 
            // groupBox_xyTable_step_5
            // 
            this.groupBox_xyTable_step_5.Controls.Add(this.label_stop_xyTable);
            this.groupBox_xyTable_step_5.Controls.Add(this.pictureBox_xyTable_stop);
            this.groupBox_xyTable_step_5.Controls.Add(this.pictureBox_xyTable_start);
            this.groupBox_xyTable_step_5.Controls.Add(this.label_start_xyTable);
            resources.ApplyResources(this.groupBox_xyTable_step_5, "groupBox_xyTable_step_5");
            this.groupBox_xyTable_step_5.Name = "groupBox_xyTable_step_5";
            this.groupBox_xyTable_step_5.TabStop = false;
            // 
            // label_stop_xyTable
            // 
            resources.ApplyResources(this.label_stop_xyTable, "label_stop_xyTable");
            this.label_stop_xyTable.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_stop_xyTable.Name = "label_stop_xyTable";
            // 
            // pictureBox_xyTable_stop
            // 
            this.pictureBox_xyTable_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_xyTable_stop, "pictureBox_xyTable_stop");
            this.pictureBox_xyTable_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_xyTable_stop.Name = "pictureBox_xyTable_stop";
            this.pictureBox_xyTable_stop.TabStop = false;
            this.pictureBox_xyTable_stop.Click
                += new System.EventHandler(this.pictureBox_xyTable_stop_Click);
            this.pictureBox_xyTable_stop.MouseLeave
                += new System.EventHandler(this.pictureBox_xyTable_stop_MouseLeave);
            this.pictureBox_xyTable_stop.MouseHover
                += new System.EventHandler(this.pictureBox_xyTable_stop_MouseHover);
            // 
            // pictureBox_xyTable_start
            // 
            this.pictureBox_xyTable_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_xyTable_start, "pictureBox_xyTable_start");
            this.pictureBox_xyTable_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_xyTable_start.Name = "pictureBox_xyTable_start";
            this.pictureBox_xyTable_start.TabStop = false;
            this.pictureBox_xyTable_start.Click
                += new System.EventHandler(this.pictureBox_xyTable_start_Click);
            this.pictureBox_xyTable_start.MouseLeave
                += new System.EventHandler(this.pictureBox_xyTable_start_MouseLeave);
            this.pictureBox_xyTable_start.MouseHover
                += new System.EventHandler(this.pictureBox_xyTable_start_MouseHover);
            // 
            // label_start_xyTable
            // 
            resources.ApplyResources(this.label_start_xyTable, "label_start_xyTable");
            this.label_start_xyTable.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_start_xyTable.Name = "label_start_xyTable";
            // 
            // groupBox_xyTable_step_4
            // 
            this.groupBox_xyTable_step_4.Controls.Add(this.label_xyTable_uploading);
            this.groupBox_xyTable_step_4.Controls.Add(this.button_xyTable_load);
            resources.ApplyResources(this.groupBox_xyTable_step_4, "groupBox_xyTable_step_4");
            this.groupBox_xyTable_step_4.Name = "groupBox_xyTable_step_4";
            this.groupBox_xyTable_step_4.TabStop = false;
            // 
            // label_xyTable_uploading
            // 
            resources.ApplyResources(this.label_xyTable_uploading, "label_xyTable_uploading");
            this.label_xyTable_uploading.BackColor = System.Drawing.Color.Transparent;
            this.label_xyTable_uploading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_xyTable_uploading.Name = "label_xyTable_uploading";
            // 
            // button_xyTable_load
            // 
            this.button_xyTable_load.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_xyTable_load.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_xyTable_load, "button_xyTable_load");
            this.button_xyTable_load.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_xyTable_load.Name = "button_xyTable_load";
            this.button_xyTable_load.UseVisualStyleBackColor = false;
            this.button_xyTable_load.Click += new System.EventHandler(this.button_xyTable_load_Click);
            this.button_xyTable_load.MouseHover
                += new System.EventHandler(this.button_xyTable_load_MouseHover);
            // 
            // groupBox_xyTable_step_3
            // 
            this.groupBox_xyTable_step_3.Controls.Add(this.label_xyTable_show_table);
            this.groupBox_xyTable_step_3.Controls.Add(this.btn_xyTable_show);
            resources.ApplyResources(this.groupBox_xyTable_step_3, "groupBox_xyTable_step_3");
            this.groupBox_xyTable_step_3.Name = "groupBox_xyTable_step_3";
            this.groupBox_xyTable_step_3.TabStop = false;
            // 
            // label_xyTable_show_table
            // 
            resources.ApplyResources(this.label_xyTable_show_table, "label_xyTable_show_table");
            this.label_xyTable_show_table.BackColor = System.Drawing.Color.Transparent;
            this.label_xyTable_show_table.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_xyTable_show_table.Name = "label_xyTable_show_table";
            // 
            // btn_xyTable_show
            // 
            resources.ApplyResources(this.btn_xyTable_show, "btn_xyTable_show");
            this.btn_xyTable_show.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btn_xyTable_show.Name = "btn_xyTable_show";
            this.btn_xyTable_show.UseVisualStyleBackColor = true;
            this.btn_xyTable_show.Click += new System.EventHandler(this.btn_xyTable_show_Click);
            // 
            // groupBox_xyTable_step_2
            // 
            this.groupBox_xyTable_step_2.Controls.Add(this.button_xyTable_save_to_file);
            this.groupBox_xyTable_step_2.Controls.Add(this.dataGridView_xyTable);
            this.groupBox_xyTable_step_2.Controls.Add(this.button_xyTable_load_from_file);
            this.groupBox_xyTable_step_2.Controls.Add(this.button_xyTable_get_device_data);
            resources.ApplyResources(this.groupBox_xyTable_step_2, "groupBox_xyTable_step_2");
            this.groupBox_xyTable_step_2.Name = "groupBox_xyTable_step_2";
            this.groupBox_xyTable_step_2.TabStop = false;
            // 
            // button_xyTable_save_to_file
            // 
            this.button_xyTable_save_to_file.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_xyTable_save_to_file.BackgroundImage = global::Easy_Power.Properties.Resources.Save_Data_WIN;
            resources.ApplyResources(this.button_xyTable_save_to_file, "button_xyTable_save_to_file");
            this.button_xyTable_save_to_file.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_xyTable_save_to_file.Name = "button_xyTable_save_to_file";
            this.button_xyTable_save_to_file.UseVisualStyleBackColor = false;
            this.button_xyTable_save_to_file.Click += new System.EventHandler(this.button_xyTable_save_to_file_Click);
            this.button_xyTable_save_to_file.MouseHover += new System.EventHandler(this.button_xyTable_save_to_file_MouseHover);
            // 
            // dataGridView_xyTable
            // 
            this.dataGridView_xyTable.AllowUserToAddRows = false;
            this.dataGridView_xyTable.AllowUserToResizeColumns = false;
            this.dataGridView_xyTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_xyTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_xyTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_xyTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Column_Value,
            this.Column_Unit,
            this.Dummy});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_xyTable.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridView_xyTable, "dataGridView_xyTable");
            this.dataGridView_xyTable.MultiSelect = false;
            this.dataGridView_xyTable.Name = "dataGridView_xyTable";
            this.dataGridView_xyTable.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_xyTable.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_xyTable.RowTemplate.Height = BIT_POSI_UVD;
            this.dataGridView_xyTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_xyTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_xyTable_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Value
            // 
            resources.ApplyResources(this.Column_Value, "Column_Value");
            this.Column_Value.Name = "Column_Value";
            this.Column_Value.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Unit
            // 
            resources.ApplyResources(this.Column_Unit, "Column_Unit");
            this.Column_Unit.Name = "Column_Unit";
            this.Column_Unit.ReadOnly = true;
            this.Column_Unit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Dummy
            // 
            resources.ApplyResources(this.Dummy, "Dummy");
            this.Dummy.Name = "Dummy";
            // 
            // button_xyTable_load_from_file
            // 
            this.button_xyTable_load_from_file.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_xyTable_load_from_file.BackgroundImage = global::Easy_Power.Properties.Resources.Open_Icon_WIN;
            resources.ApplyResources(this.button_xyTable_load_from_file, "button_xyTable_load_from_file");
            this.button_xyTable_load_from_file.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_xyTable_load_from_file.Name = "button_xyTable_load_from_file";
            this.button_xyTable_load_from_file.UseVisualStyleBackColor = false;
            this.button_xyTable_load_from_file.Click += new System.EventHandler(this.button_xyTable_load_from_file_Click);
            this.button_xyTable_load_from_file.MouseHover += new System.EventHandler(this.button_xyTable_load_from_file_MouseHover);
            // 
            // button_xyTable_get_device_data
            // 
            this.button_xyTable_get_device_data.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_xyTable_get_device_data.BackgroundImage = global::Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_xyTable_get_device_data, "button_xyTable_get_device_data");
            this.button_xyTable_get_device_data.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_xyTable_get_device_data.Name = "button_xyTable_get_device_data";
            this.button_xyTable_get_device_data.UseVisualStyleBackColor = false;
            this.button_xyTable_get_device_data.Click += new System.EventHandler(this.button_xyTable_get_device_data_Click);
            this.button_xyTable_get_device_data.MouseHover += new System.EventHandler(this.button_xyTable_get_device_data_MouseHover);
            // 
            // groupBox_xyTable_step_1
            // 
            this.groupBox_xyTable_step_1.Controls.Add(this.panel_iu_source_sink);
            this.groupBox_xyTable_step_1.Controls.Add(this.panel_ui_table);
            resources.ApplyResources(this.groupBox_xyTable_step_1, "groupBox_xyTable_step_1");
            this.groupBox_xyTable_step_1.Name = "groupBox_xyTable_step_1";
            this.groupBox_xyTable_step_1.TabStop = false;
            // 
            // panel_iu_source_sink
            // 
            this.panel_iu_source_sink.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_iu_source_sink.Controls.Add(this.radioButton_iu_source);
            this.panel_iu_source_sink.Controls.Add(this.radioButton_iu_sink);
            resources.ApplyResources(this.panel_iu_source_sink, "panel_iu_source_sink");
            this.panel_iu_source_sink.Name = "panel_iu_source_sink";
            // 
            // radioButton_iu_source
            // 
            resources.ApplyResources(this.radioButton_iu_source, "radioButton_iu_source");
            this.radioButton_iu_source.Checked = true;
            this.radioButton_iu_source.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioButton_iu_source.Name = "radioButton_iu_source";
            this.radioButton_iu_source.TabStop = true;
            this.radioButton_iu_source.UseVisualStyleBackColor = true;
            this.radioButton_iu_source.CheckedChanged += new System.EventHandler(this.radioButton_iu_source_CheckedChanged);
            // 
            // radioButton_iu_sink
            // 
            resources.ApplyResources(this.radioButton_iu_sink, "radioButton_iu_sink");
            this.radioButton_iu_sink.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioButton_iu_sink.Name = "radioButton_iu_sink";
            this.radioButton_iu_sink.UseVisualStyleBackColor = true;
            this.radioButton_iu_sink.CheckedChanged += new System.EventHandler(this.radioButton_iu_sink_CheckedChanged);
            // 
            // panel_ui_table
            // 
            this.panel_ui_table.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_ui_table.Controls.Add(this.radioBtn_xyTable_ui);
            this.panel_ui_table.Controls.Add(this.radioBtn_xyTable_iu);
            resources.ApplyResources(this.panel_ui_table, "panel_ui_table");
            this.panel_ui_table.Name = "panel_ui_table";
            // 
            // radioBtn_xyTable_ui
            // 
            resources.ApplyResources(this.radioBtn_xyTable_ui, "radioBtn_xyTable_ui");
            this.radioBtn_xyTable_ui.Checked = true;
            this.radioBtn_xyTable_ui.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioBtn_xyTable_ui.Name = "radioBtn_xyTable_ui";
            this.radioBtn_xyTable_ui.TabStop = true;
            this.radioBtn_xyTable_ui.UseVisualStyleBackColor = true;
            this.radioBtn_xyTable_ui.CheckedChanged += new System.EventHandler(this.radioBtn_xyTable_ui_CheckedChanged);
            // 
            // radioBtn_xyTable_iu
            // 
            resources.ApplyResources(this.radioBtn_xyTable_iu, "radioBtn_xyTable_iu");
            this.radioBtn_xyTable_iu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioBtn_xyTable_iu.Name = "radioBtn_xyTable_iu";
            this.radioBtn_xyTable_iu.UseVisualStyleBackColor = true;
            this.radioBtn_xyTable_iu.CheckedChanged += new System.EventHandler(this.radioBtn_xyTable_iu_CheckedChanged);
            // 
            // pictureBox_xyTable
            // 
            this.pictureBox_xyTable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_xyTable, "pictureBox_xyTable");
            this.pictureBox_xyTable.Image = global::Easy_Power.Properties.Resources.FG_XY_Pic1;
            this.pictureBox_xyTable.Name = "pictureBox_xyTable";
            this.pictureBox_xyTable.TabStop = false;
            // 
            // tabPage_pvTable
            // 
            this.tabPage_pvTable.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_pvTable.Controls.Add(this.groupBox_pvTable_step_4);
            this.tabPage_pvTable.Controls.Add(this.groupBox_pvTable_step_3);
            this.tabPage_pvTable.Controls.Add(this.groupBox_pvTable_step_2);
            this.tabPage_pvTable.Controls.Add(this.groupBox_pvTable_step_1);
            this.tabPage_pvTable.Controls.Add(this.pictureBox_pvTable);
            resources.ApplyResources(this.tabPage_pvTable, "tabPage_pvTable");
            this.tabPage_pvTable.ForeColor = System.Drawing.SystemColors.MenuText;
            this.tabPage_pvTable.Name = "tabPage_pvTable";
            // 
            // groupBox_pvTable_step_4
            // 
            this.groupBox_pvTable_step_4.Controls.Add(this.panel15);
            this.groupBox_pvTable_step_4.Controls.Add(this.pictureBox_pvTable_start);
            this.groupBox_pvTable_step_4.Controls.Add(this.pictureBox_pvTable_stop);
            this.groupBox_pvTable_step_4.Controls.Add(this.label_pvTable_irrandiance);
            this.groupBox_pvTable_step_4.Controls.Add(this.label_stop_pvTable);
            this.groupBox_pvTable_step_4.Controls.Add(this.label_start_pvTable);
            resources.ApplyResources(this.groupBox_pvTable_step_4, "groupBox_pvTable_step_4");
            this.groupBox_pvTable_step_4.Name = "groupBox_pvTable_step_4";
            this.groupBox_pvTable_step_4.TabStop = false;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel15.Controls.Add(this.numericUpDown_pvTable_irradiance);
            this.panel15.Controls.Add(this.label_pvTable_percentage);
            this.panel15.Controls.Add(this.label_pvTable_irrandiance_title);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // numericUpDown_pvTable_irradiance
            // 
            resources.ApplyResources(this.numericUpDown_pvTable_irradiance, "numericUpDown_pvTable_irradiance");
            this.numericUpDown_pvTable_irradiance.Name = "numericUpDown_pvTable_irradiance";
            this.numericUpDown_pvTable_irradiance.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_pvTable_irradiance.ValueChanged += new System.EventHandler(this.numericUpDown_pvTable_irradiance_ValueChanged);
            // 
            // label_pvTable_percentage
            // 
            resources.ApplyResources(this.label_pvTable_percentage, "label_pvTable_percentage");
            this.label_pvTable_percentage.Name = "label_pvTable_percentage";
            // 
            // label_pvTable_irrandiance_title
            // 
            resources.ApplyResources(this.label_pvTable_irrandiance_title, "label_pvTable_irrandiance_title");
            this.label_pvTable_irrandiance_title.BackColor = System.Drawing.Color.Transparent;
            this.label_pvTable_irrandiance_title.Name = "label_pvTable_irrandiance_title";
            // 
            // pictureBox_pvTable_start
            // 
            this.pictureBox_pvTable_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_pvTable_start, "pictureBox_pvTable_start");
            this.pictureBox_pvTable_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_pvTable_start.Name = "pictureBox_pvTable_start";
            this.pictureBox_pvTable_start.TabStop = false;
            this.pictureBox_pvTable_start.Click += new System.EventHandler(this.pictureBox_pvTable_start_Click);
            this.pictureBox_pvTable_start.MouseLeave += new System.EventHandler(this.pictureBox_pvTable_start_MouseLeave);
            this.pictureBox_pvTable_start.MouseHover += new System.EventHandler(this.pictureBox_pvTable_start_MouseHover);
            // 
            // pictureBox_pvTable_stop
            // 
            this.pictureBox_pvTable_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_pvTable_stop, "pictureBox_pvTable_stop");
            this.pictureBox_pvTable_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_pvTable_stop.Name = "pictureBox_pvTable_stop";
            this.pictureBox_pvTable_stop.TabStop = false;
            this.pictureBox_pvTable_stop.Click += new System.EventHandler(this.pictureBox_pvTable_stop_Click);
            this.pictureBox_pvTable_stop.MouseLeave += new System.EventHandler(this.pictureBox_pvTable_stop_MouseLeave);
            this.pictureBox_pvTable_stop.MouseHover += new System.EventHandler(this.pictureBox_pvTable_stop_MouseHover);
            // 
            // label_pvTable_irrandiance
            // 
            resources.ApplyResources(this.label_pvTable_irrandiance, "label_pvTable_irrandiance");
            this.label_pvTable_irrandiance.BackColor = System.Drawing.Color.Transparent;
            this.label_pvTable_irrandiance.Name = "label_pvTable_irrandiance";
            // 
            // label_stop_pvTable
            // 
            resources.ApplyResources(this.label_stop_pvTable, "label_stop_pvTable");
            this.label_stop_pvTable.Name = "label_stop_pvTable";
            // 
            // label_start_pvTable
            // 
            resources.ApplyResources(this.label_start_pvTable, "label_start_pvTable");
            this.label_start_pvTable.Name = "label_start_pvTable";
            // 
            // groupBox_pvTable_step_3
            // 
            this.groupBox_pvTable_step_3.Controls.Add(this.label_pvTable_uploading);
            this.groupBox_pvTable_step_3.Controls.Add(this.button_pvTable_load);
            resources.ApplyResources(this.groupBox_pvTable_step_3, "groupBox_pvTable_step_3");
            this.groupBox_pvTable_step_3.Name = "groupBox_pvTable_step_3";
            this.groupBox_pvTable_step_3.TabStop = false;
            // 
            // label_pvTable_uploading
            // 
            resources.ApplyResources(this.label_pvTable_uploading, "label_pvTable_uploading");
            this.label_pvTable_uploading.BackColor = System.Drawing.Color.Transparent;
            this.label_pvTable_uploading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_pvTable_uploading.Name = "label_pvTable_uploading";
            // 
            // button_pvTable_load
            // 
            this.button_pvTable_load.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_pvTable_load.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_pvTable_load, "button_pvTable_load");
            this.button_pvTable_load.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_pvTable_load.Name = "button_pvTable_load";
            this.button_pvTable_load.UseVisualStyleBackColor = false;
            this.button_pvTable_load.Click += new System.EventHandler(this.button_pvTable_load_Click);
            this.button_pvTable_load.MouseHover += new System.EventHandler(this.button_pvTable_load_MouseHover);
            // 
            // groupBox_pvTable_step_2
            // 
            this.groupBox_pvTable_step_2.Controls.Add(this.label_pvTable_show_table);
            this.groupBox_pvTable_step_2.Controls.Add(this.btn_pvTable_show);
            resources.ApplyResources(this.groupBox_pvTable_step_2, "groupBox_pvTable_step_2");
            this.groupBox_pvTable_step_2.Name = "groupBox_pvTable_step_2";
            this.groupBox_pvTable_step_2.TabStop = false;
            // 
            // label_pvTable_show_table
            // 
            resources.ApplyResources(this.label_pvTable_show_table, "label_pvTable_show_table");
            this.label_pvTable_show_table.BackColor = System.Drawing.Color.Transparent;
            this.label_pvTable_show_table.Name = "label_pvTable_show_table";
            // 
            // btn_pvTable_show
            // 
            resources.ApplyResources(this.btn_pvTable_show, "btn_pvTable_show");
            this.btn_pvTable_show.Name = "btn_pvTable_show";
            this.btn_pvTable_show.UseVisualStyleBackColor = true;
            this.btn_pvTable_show.Click += new System.EventHandler(this.btn_pvTable_show_Click);
            // 
            // groupBox_pvTable_step_1
            // 
            this.groupBox_pvTable_step_1.Controls.Add(this.label_pvTable_calculate_table);
            this.groupBox_pvTable_step_1.Controls.Add(this.label_efficiency_value);
            this.groupBox_pvTable_step_1.Controls.Add(this.label_pvTable_save_calculate);
            this.groupBox_pvTable_step_1.Controls.Add(this.label_efficiency);
            this.groupBox_pvTable_step_1.Controls.Add(this.btn_pvTable_save_to_file);
            this.groupBox_pvTable_step_1.Controls.Add(this.label_character);
            this.groupBox_pvTable_step_1.Controls.Add(this.panel_pv_table_step_1);
            this.groupBox_pvTable_step_1.Controls.Add(this.btn_pvTable_calculate_table);
            resources.ApplyResources(this.groupBox_pvTable_step_1, "groupBox_pvTable_step_1");
            this.groupBox_pvTable_step_1.Name = "groupBox_pvTable_step_1";
            this.groupBox_pvTable_step_1.TabStop = false;
            // 
            // label_pvTable_calculate_table
            // 
            this.label_pvTable_calculate_table.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_pvTable_calculate_table, "label_pvTable_calculate_table");
            this.label_pvTable_calculate_table.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_pvTable_calculate_table.Name = "label_pvTable_calculate_table";
            // 
            // label_efficiency_value
            // 
            resources.ApplyResources(this.label_efficiency_value, "label_efficiency_value");
            this.label_efficiency_value.BackColor = System.Drawing.Color.Transparent;
            this.label_efficiency_value.Name = "label_efficiency_value";
            // 
            // label_pvTable_save_calculate
            // 
            this.label_pvTable_save_calculate.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_pvTable_save_calculate, "label_pvTable_save_calculate");
            this.label_pvTable_save_calculate.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_pvTable_save_calculate.Name = "label_pvTable_save_calculate";
            // 
            // label_efficiency
            // 
            resources.ApplyResources(this.label_efficiency, "label_efficiency");
            this.label_efficiency.BackColor = System.Drawing.Color.Transparent;
            this.label_efficiency.Name = "label_efficiency";
            // 
            // btn_pvTable_save_to_file
            // 
            resources.ApplyResources(this.btn_pvTable_save_to_file, "btn_pvTable_save_to_file");
            this.btn_pvTable_save_to_file.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btn_pvTable_save_to_file.Name = "btn_pvTable_save_to_file";
            this.btn_pvTable_save_to_file.UseVisualStyleBackColor = true;
            this.btn_pvTable_save_to_file.Click += new System.EventHandler(this.btn_pvTable_save_to_file_Click);
            // 
            // label_character
            // 
            resources.ApplyResources(this.label_character, "label_character");
            this.label_character.BackColor = System.Drawing.Color.Transparent;
            this.label_character.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_character.Name = "label_character";
            // 
            // panel_pv_table_step_1
            // 
            this.panel_pv_table_step_1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_pv_table_step_1.Controls.Add(this.label_pvTable_UMPP_V);
            this.panel_pv_table_step_1.Controls.Add(this.label_pvTable_IMPP_A);
            this.panel_pv_table_step_1.Controls.Add(this.label_pvTable_IMPP);
            this.panel_pv_table_step_1.Controls.Add(this.label_pvTable_UMPP);
            this.panel_pv_table_step_1.Controls.Add(this.textBox_pvTable_IMPP);
            this.panel_pv_table_step_1.Controls.Add(this.label_pvTable_UOC_V);
            this.panel_pv_table_step_1.Controls.Add(this.label_pvTable_ISC_A);
            this.panel_pv_table_step_1.Controls.Add(this.textBox_pvTable_UMPP);
            this.panel_pv_table_step_1.Controls.Add(this.textBox_pvTable_ISC);
            this.panel_pv_table_step_1.Controls.Add(this.textBox_pvTable_UOC);
            this.panel_pv_table_step_1.Controls.Add(this.label_pvTable_UOC);
            this.panel_pv_table_step_1.Controls.Add(this.label_pvTable_ISC);
            resources.ApplyResources(this.panel_pv_table_step_1, "panel_pv_table_step_1");
            this.panel_pv_table_step_1.ForeColor = System.Drawing.SystemColors.MenuText;
            this.panel_pv_table_step_1.Name = "panel_pv_table_step_1";
            // 
            // label_pvTable_UMPP_V
            // 
            resources.ApplyResources(this.label_pvTable_UMPP_V, "label_pvTable_UMPP_V");
            this.label_pvTable_UMPP_V.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_pvTable_UMPP_V.Name = "label_pvTable_UMPP_V";
            // 
            // label_pvTable_IMPP_A
            // 
            resources.ApplyResources(this.label_pvTable_IMPP_A, "label_pvTable_IMPP_A");
            this.label_pvTable_IMPP_A.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_pvTable_IMPP_A.Name = "label_pvTable_IMPP_A";
            // 
            // label_pvTable_IMPP
            // 
            resources.ApplyResources(this.label_pvTable_IMPP, "label_pvTable_IMPP");
            this.label_pvTable_IMPP.BackColor = System.Drawing.Color.Transparent;
            this.label_pvTable_IMPP.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_pvTable_IMPP.Name = "label_pvTable_IMPP";
            // 
            // label_pvTable_UMPP
            // 
            resources.ApplyResources(this.label_pvTable_UMPP, "label_pvTable_UMPP");
            this.label_pvTable_UMPP.BackColor = System.Drawing.Color.Transparent;
            this.label_pvTable_UMPP.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_pvTable_UMPP.Name = "label_pvTable_UMPP";
            // 
            // textBox_pvTable_IMPP
            // 
            this.textBox_pvTable_IMPP.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_pvTable_IMPP, "textBox_pvTable_IMPP");
            this.textBox_pvTable_IMPP.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_pvTable_IMPP.Name = "textBox_pvTable_IMPP";
            this.textBox_pvTable_IMPP.KeyDown
                += new System.Windows.Forms.KeyEventHandler(this.textBox_pvTable_IMPP_KeyDown);
            this.textBox_pvTable_IMPP.KeyPress
                += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_pvTable_IMPP.Leave
                += new System.EventHandler(this.textBox_pvTable_IMPP_Leave);
            // 
            // label_pvTable_UOC_V
            // 
            resources.ApplyResources(this.label_pvTable_UOC_V, "label_pvTable_UOC_V");
            this.label_pvTable_UOC_V.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_pvTable_UOC_V.Name = "label_pvTable_UOC_V";
            // 
            // label_pvTable_ISC_A
            // 
            resources.ApplyResources(this.label_pvTable_ISC_A, "label_pvTable_ISC_A");
            this.label_pvTable_ISC_A.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_pvTable_ISC_A.Name = "label_pvTable_ISC_A";
            // 
            // textBox_pvTable_UMPP
            // 
            this.textBox_pvTable_UMPP.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_pvTable_UMPP, "textBox_pvTable_UMPP");
            this.textBox_pvTable_UMPP.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_pvTable_UMPP.Name = "textBox_pvTable_UMPP";
            this.textBox_pvTable_UMPP.KeyDown
                += new System.Windows.Forms.KeyEventHandler(this.textBox_pvTable_UMPP_KeyDown);
            this.textBox_pvTable_UMPP.KeyPress
                += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_pvTable_UMPP.Leave
                += new System.EventHandler(this.textBox_pvTable_UMPP_Leave);
            // 
            // textBox_pvTable_ISC
            // 
            this.textBox_pvTable_ISC.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_pvTable_ISC, "textBox_pvTable_ISC");
            this.textBox_pvTable_ISC.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_pvTable_ISC.Name = "textBox_pvTable_ISC";
            this.textBox_pvTable_ISC.KeyDown
                += new System.Windows.Forms.KeyEventHandler(this.textBox_pvTable_ISC_KeyDown);
            this.textBox_pvTable_ISC.KeyPress
                += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_pvTable_ISC.Leave
                += new System.EventHandler(this.textBox_pvTable_ISC_Leave);
            // 
            // textBox_pvTable_UOC
            // 
            this.textBox_pvTable_UOC.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_pvTable_UOC, "textBox_pvTable_UOC");
            this.textBox_pvTable_UOC.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_pvTable_UOC.Name = "textBox_pvTable_UOC";
            this.textBox_pvTable_UOC.KeyDown
                += new System.Windows.Forms.KeyEventHandler(this.textBox_pvTable_UOC_KeyDown);
            this.textBox_pvTable_UOC.KeyPress
                += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_pvTable_UOC.Leave
                += new System.EventHandler(this.textBox_pvTable_UOC_Leave);
            // 
            // label_pvTable_UOC
            // 
            resources.ApplyResources(this.label_pvTable_UOC, "label_pvTable_UOC");
            this.label_pvTable_UOC.BackColor = System.Drawing.Color.Transparent;
            this.label_pvTable_UOC.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_pvTable_UOC.Name = "label_pvTable_UOC";
            // 
            // label_pvTable_ISC
            // 
            resources.ApplyResources(this.label_pvTable_ISC, "label_pvTable_ISC");
            this.label_pvTable_ISC.BackColor = System.Drawing.Color.Transparent;
            this.label_pvTable_ISC.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_pvTable_ISC.Name = "label_pvTable_ISC";
            // 
            // btn_pvTable_calculate_table
            // 
            resources.ApplyResources(this.btn_pvTable_calculate_table, "btn_pvTable_calculate_table");
            this.btn_pvTable_calculate_table.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btn_pvTable_calculate_table.Name = "btn_pvTable_calculate_table";
            this.btn_pvTable_calculate_table.UseVisualStyleBackColor = true;
            this.btn_pvTable_calculate_table.Click += new System.EventHandler(this.btn_pvTable_calculate_table_Click);
            // 
            // pictureBox_pvTable
            // 
            this.pictureBox_pvTable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_pvTable, "pictureBox_pvTable");
            this.pictureBox_pvTable.Image = global::Easy_Power.Properties.Resources.FG_PV_Pic1;
            this.pictureBox_pvTable.Name = "pictureBox_pvTable";
            this.pictureBox_pvTable.TabStop = false;
            // 
            // tabPage_fcTable
            // 
            this.tabPage_fcTable.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_fcTable.Controls.Add(this.groupBox_fcTable_step_4);
            this.tabPage_fcTable.Controls.Add(this.groupBox_fcTable_step_3);
            this.tabPage_fcTable.Controls.Add(this.groupBox_fcTable_step_2);
            this.tabPage_fcTable.Controls.Add(this.groupBox_fcTable_step_1);
            this.tabPage_fcTable.Controls.Add(this.pictureBox_fcTable);
            resources.ApplyResources(this.tabPage_fcTable, "tabPage_fcTable");
            this.tabPage_fcTable.Name = "tabPage_fcTable";
            // 
            // groupBox_fcTable_step_4
            // 
            this.groupBox_fcTable_step_4.Controls.Add(this.pictureBox_fcTable_start);
            this.groupBox_fcTable_step_4.Controls.Add(this.label_start_fcTable);
            this.groupBox_fcTable_step_4.Controls.Add(this.pictureBox_fcTable_stop);
            this.groupBox_fcTable_step_4.Controls.Add(this.label_stop_fcTable);
            resources.ApplyResources(this.groupBox_fcTable_step_4, "groupBox_fcTable_step_4");
            this.groupBox_fcTable_step_4.Name = "groupBox_fcTable_step_4";
            this.groupBox_fcTable_step_4.TabStop = false;
            // 
            // pictureBox_fcTable_start
            // 
            this.pictureBox_fcTable_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_fcTable_start, "pictureBox_fcTable_start");
            this.pictureBox_fcTable_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_fcTable_start.Name = "pictureBox_fcTable_start";
            this.pictureBox_fcTable_start.TabStop = false;
            this.pictureBox_fcTable_start.Click += new System.EventHandler(this.pictureBox_fcTable_start_Click);
            this.pictureBox_fcTable_start.MouseLeave += new System.EventHandler(this.pictureBox_fcTable_start_MouseLeave);
            this.pictureBox_fcTable_start.MouseHover += new System.EventHandler(this.pictureBox_fcTable_start_MouseHover);
            // 
            // label_start_fcTable
            // 
            resources.ApplyResources(this.label_start_fcTable, "label_start_fcTable");
            this.label_start_fcTable.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_start_fcTable.Name = "label_start_fcTable";
            // 
            // pictureBox_fcTable_stop
            // 
            this.pictureBox_fcTable_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_fcTable_stop, "pictureBox_fcTable_stop");
            this.pictureBox_fcTable_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_fcTable_stop.Name = "pictureBox_fcTable_stop";
            this.pictureBox_fcTable_stop.TabStop = false;
            this.pictureBox_fcTable_stop.Click += new System.EventHandler(this.pictureBox_fcTable_stop_Click);
            this.pictureBox_fcTable_stop.MouseLeave += new System.EventHandler(this.pictureBox_fcTable_stop_MouseLeave);
            this.pictureBox_fcTable_stop.MouseHover += new System.EventHandler(this.pictureBox_fcTable_stop_MouseHover);
            // 
            // label_stop_fcTable
            // 
            resources.ApplyResources(this.label_stop_fcTable, "label_stop_fcTable");
            this.label_stop_fcTable.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_stop_fcTable.Name = "label_stop_fcTable";
            // 
            // groupBox_fcTable_step_3
            // 
            this.groupBox_fcTable_step_3.Controls.Add(this.label_fcTable_uploading);
            this.groupBox_fcTable_step_3.Controls.Add(this.button_fcTable_load);
            resources.ApplyResources(this.groupBox_fcTable_step_3, "groupBox_fcTable_step_3");
            this.groupBox_fcTable_step_3.Name = "groupBox_fcTable_step_3";
            this.groupBox_fcTable_step_3.TabStop = false;
            // 
            // label_fcTable_uploading
            // 
            resources.ApplyResources(this.label_fcTable_uploading, "label_fcTable_uploading");
            this.label_fcTable_uploading.BackColor = System.Drawing.Color.Transparent;
            this.label_fcTable_uploading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_fcTable_uploading.Name = "label_fcTable_uploading";
            // 
            // button_fcTable_load
            // 
            this.button_fcTable_load.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_fcTable_load.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_fcTable_load, "button_fcTable_load");
            this.button_fcTable_load.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_fcTable_load.Name = "button_fcTable_load";
            this.button_fcTable_load.UseVisualStyleBackColor = false;
            this.button_fcTable_load.Click += new System.EventHandler(this.button_fcTable_load_Click);
            this.button_fcTable_load.MouseHover += new System.EventHandler(this.button_fcTable_load_MouseHover);
            // 
            // groupBox_fcTable_step_2
            // 
            this.groupBox_fcTable_step_2.Controls.Add(this.label_fcTable_show_table);
            this.groupBox_fcTable_step_2.Controls.Add(this.label_fcTable_save_calculate);
            this.groupBox_fcTable_step_2.Controls.Add(this.btn_fcTable_save_to_file);
            this.groupBox_fcTable_step_2.Controls.Add(this.btn_fcTable_show);
            resources.ApplyResources(this.groupBox_fcTable_step_2, "groupBox_fcTable_step_2");
            this.groupBox_fcTable_step_2.ForeColor = System.Drawing.SystemColors.MenuText;
            this.groupBox_fcTable_step_2.Name = "groupBox_fcTable_step_2";
            this.groupBox_fcTable_step_2.TabStop = false;
            // 
            // label_fcTable_show_table
            // 
            resources.ApplyResources(this.label_fcTable_show_table, "label_fcTable_show_table");
            this.label_fcTable_show_table.BackColor = System.Drawing.Color.Transparent;
            this.label_fcTable_show_table.Name = "label_fcTable_show_table";
            // 
            // label_fcTable_save_calculate
            // 
            resources.ApplyResources(this.label_fcTable_save_calculate, "label_fcTable_save_calculate");
            this.label_fcTable_save_calculate.BackColor = System.Drawing.Color.Transparent;
            this.label_fcTable_save_calculate.Name = "label_fcTable_save_calculate";
            // 
            // btn_fcTable_save_to_file
            // 
            resources.ApplyResources(this.btn_fcTable_save_to_file, "btn_fcTable_save_to_file");
            this.btn_fcTable_save_to_file.Name = "btn_fcTable_save_to_file";
            this.btn_fcTable_save_to_file.UseVisualStyleBackColor = true;
            this.btn_fcTable_save_to_file.Click += new System.EventHandler(this.btn_fcTable_save_to_file_Click);
            // 
            // btn_fcTable_show
            // 
            resources.ApplyResources(this.btn_fcTable_show, "btn_fcTable_show");
            this.btn_fcTable_show.Name = "btn_fcTable_show";
            this.btn_fcTable_show.UseVisualStyleBackColor = true;
            this.btn_fcTable_show.Click += new System.EventHandler(this.btn_fcTable_show_Click);
            // 
            // groupBox_fcTable_step_1
            // 
            this.groupBox_fcTable_step_1.Controls.Add(this.label_fcTable_calculate_table);
        }
    }
}
