namespace Easy_Power
{
    using System;
    using Easy_Power;

    public partial class MultiControl : System.Windows.Forms.Form
    {
        private void InitializeComponentPart9()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiControl));

            this.tabPage_sequence.Controls.Add(this.groupBox_sequence_step_4);
            this.tabPage_sequence.Controls.Add(this.groupBox_sequence_step_3);

            this.tabPage_sequence.Controls.Add(this.groupBox_sequence_step_2);
            this.tabPage_sequence.Controls.Add(this.groupBox_sequence_step_1);
            this.tabPage_sequence.Controls.Add(this.pictureBox_sequence);
            resources.ApplyResources(this.tabPage_sequence, "tabPage_sequence");
            this.tabPage_sequence.ForeColor = System.Drawing.SystemColors.MenuText;
            this.tabPage_sequence.Name = "tabPage_sequence";
            this.groupBox_sequence_step_5.Controls.Add(this.label_stop_sequence);
            this.groupBox_sequence_step_5.Controls.Add(this.pictureBox_sequence_start);
            this.groupBox_sequence_step_5.Controls.Add(this.label_start_sequence);
            this.groupBox_sequence_step_5.Controls.Add(this.pictureBox_sequence_stop);
            resources.ApplyResources(this.groupBox_sequence_step_5, "groupBox_sequence_step_5");
            this.groupBox_sequence_step_5.Name = "groupBox_sequence_step_5";
            this.groupBox_sequence_step_5.TabStop = false;
            // 
            // label_stop_sequence
            // 
            resources.ApplyResources(this.label_stop_sequence, "label_stop_sequence");
            this.label_stop_sequence.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_stop_sequence.Name = "label_stop_sequence";
            // 
            // pictureBox_sequence_start
            // 
            this.pictureBox_sequence_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_sequence_start, "pictureBox_sequence_start");
            this.pictureBox_sequence_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_sequence_start.Name = "pictureBox_sequence_start";
            this.pictureBox_sequence_start.TabStop = false;
            this.pictureBox_sequence_start.Click += new System.EventHandler(this.pictureBox_sequence_start_Click);
            this.pictureBox_sequence_start.MouseLeave += new System.EventHandler(this.pictureBox_sequence_start_MouseLeave);
            this.pictureBox_sequence_start.MouseHover += new System.EventHandler(this.pictureBox_sequence_start_MouseHover);
            // 
            // label_start_sequence
            // 
            resources.ApplyResources(this.label_start_sequence, "label_start_sequence");
            this.label_start_sequence.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_start_sequence.Name = "label_start_sequence";
            // 
            // pictureBox_sequence_stop
            // 
            this.pictureBox_sequence_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_sequence_stop, "pictureBox_sequence_stop");
            this.pictureBox_sequence_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_sequence_stop.Name = "pictureBox_sequence_stop";
            this.pictureBox_sequence_stop.TabStop = false;
            this.pictureBox_sequence_stop.Click += new System.EventHandler(this.pictureBox_sequence_stop_Click);
            this.pictureBox_sequence_stop.MouseLeave += new System.EventHandler(this.pictureBox_sequence_stop_MouseLeave);
            this.pictureBox_sequence_stop.MouseHover += new System.EventHandler(this.pictureBox_sequence_stop_MouseHover);
            // 
            // groupBox_sequence_step_4
            // 
            this.groupBox_sequence_step_4.Controls.Add(this.label_sequence_uploading);
            this.groupBox_sequence_step_4.Controls.Add(this.button_sequence_load);
            resources.ApplyResources(this.groupBox_sequence_step_4, "groupBox_sequence_step_4");
            this.groupBox_sequence_step_4.Name = "groupBox_sequence_step_4";
            this.groupBox_sequence_step_4.TabStop = false;
            // 
            // label_sequence_uploading
            // 
            resources.ApplyResources(this.label_sequence_uploading, "label_sequence_uploading");
            this.label_sequence_uploading.BackColor = System.Drawing.Color.Transparent;
            this.label_sequence_uploading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_sequence_uploading.Name = "label_sequence_uploading";
            // 
            // button_sequence_load
            // 
            this.button_sequence_load.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_sequence_load.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_sequence_load, "button_sequence_load");
            this.button_sequence_load.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_sequence_load.Name = "button_sequence_load";
            this.button_sequence_load.UseVisualStyleBackColor = false;
            this.button_sequence_load.Click += new System.EventHandler(this.button_sequence_load_Click);
            this.button_sequence_load.MouseHover += new System.EventHandler(this.button_sequence_load_MouseHover);
            // 
            // groupBox_sequence_step_3
            // 
            this.groupBox_sequence_step_3.Controls.Add(this.button_show_graph_sequence);
            this.groupBox_sequence_step_3.Controls.Add(this.panel_sequence_step_3);
            resources.ApplyResources(this.groupBox_sequence_step_3, "groupBox_sequence_step_3");
            this.groupBox_sequence_step_3.Name = "groupBox_sequence_step_3";
            this.groupBox_sequence_step_3.TabStop = false;
            // 
            // button_show_graph_sequence
            // 
            resources.ApplyResources(this.button_show_graph_sequence, "button_show_graph_sequence");
            this.button_show_graph_sequence.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_show_graph_sequence.Name = "button_show_graph_sequence";
            this.button_show_graph_sequence.UseVisualStyleBackColor = true;
            this.button_show_graph_sequence.Click += new System.EventHandler(this.button_show_graph_sequence_Click);
            // 
            // panel_sequence_step_3
            // 
            this.panel_sequence_step_3.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_sequence_step_3.Controls.Add(this.textBox_sequence_endSequence);
            this.panel_sequence_step_3.Controls.Add(this.textBox_sequence_startSequence);
            this.panel_sequence_step_3.Controls.Add(this.label_sequence_cycle_range);
            this.panel_sequence_step_3.Controls.Add(this.textBox_sequence_cycle);
            this.panel_sequence_step_3.Controls.Add(this.label_sequence_cycle);
            this.panel_sequence_step_3.Controls.Add(this.label_sequence_startSequence);
            this.panel_sequence_step_3.Controls.Add(this.label_sequence_endSequence);
            resources.ApplyResources(this.panel_sequence_step_3, "panel_sequence_step_3");
            this.panel_sequence_step_3.ForeColor = System.Drawing.SystemColors.MenuText;
            this.panel_sequence_step_3.Name = "panel_sequence_step_3";
            // 
            // textBox_sequence_endSequence
            // 
            this.textBox_sequence_endSequence.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sequence_endSequence, "textBox_sequence_endSequence");
            this.textBox_sequence_endSequence.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_sequence_endSequence.Name = "textBox_sequence_endSequence";
            this.textBox_sequence_endSequence.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sequence_endSequence_KeyDown);
            this.textBox_sequence_endSequence.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_sequence_endSequence.Leave += new System.EventHandler(this.textBox_sequence_endSequence_Leave);
            // 
            // textBox_sequence_startSequence
            // 
            this.textBox_sequence_startSequence.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sequence_startSequence, "textBox_sequence_startSequence");
            this.textBox_sequence_startSequence.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_sequence_startSequence.Name = "textBox_sequence_startSequence";
            this.textBox_sequence_startSequence.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sequence_startSequence_KeyDown);
            this.textBox_sequence_startSequence.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_sequence_startSequence.Leave += new System.EventHandler(this.textBox_sequence_startSequence_Leave);
            // 
            // label_sequence_cycle_range
            // 
            resources.ApplyResources(this.label_sequence_cycle_range, "label_sequence_cycle_range");
            this.label_sequence_cycle_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_cycle_range.Name = "label_sequence_cycle_range";
            // 
            // textBox_sequence_cycle
            // 
            this.textBox_sequence_cycle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sequence_cycle, "textBox_sequence_cycle");
            this.textBox_sequence_cycle.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_sequence_cycle.Name = "textBox_sequence_cycle";
            this.textBox_sequence_cycle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sequence_cycle_KeyDown);
            this.textBox_sequence_cycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_sequence_cycle.Leave += new System.EventHandler(this.textBox_sequence_cycle_Leave);
            // 
            // label_sequence_cycle
            // 
            resources.ApplyResources(this.label_sequence_cycle, "label_sequence_cycle");
            this.label_sequence_cycle.BackColor = System.Drawing.Color.Transparent;
            this.label_sequence_cycle.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_cycle.Name = "label_sequence_cycle";
            // 
            // label_sequence_startSequence
            // 
            resources.ApplyResources(this.label_sequence_startSequence, "label_sequence_startSequence");
            this.label_sequence_startSequence.BackColor = System.Drawing.Color.Transparent;
            this.label_sequence_startSequence.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_startSequence.Name = "label_sequence_startSequence";
            // 
            // label_sequence_endSequence
            // 
            resources.ApplyResources(this.label_sequence_endSequence, "label_sequence_endSequence");
            this.label_sequence_endSequence.BackColor = System.Drawing.Color.Transparent;
            this.label_sequence_endSequence.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_endSequence.Name = "label_sequence_endSequence";
            // 
            // groupBox_sequence_step_2
            // 
            this.groupBox_sequence_step_2.Controls.Add(this.button_sequence_save_file);
            this.groupBox_sequence_step_2.Controls.Add(this.button_sequence_load_file);
            this.groupBox_sequence_step_2.Controls.Add(this.button_sequence_get_device_data);
            this.groupBox_sequence_step_2.Controls.Add(this.panel_sequence_step_2);
            this.groupBox_sequence_step_2.Controls.Add(this.numericUpDown_sequence_sequenceNum);
            this.groupBox_sequence_step_2.Controls.Add(this.label112);
            resources.ApplyResources(this.groupBox_sequence_step_2, "groupBox_sequence_step_2");
            this.groupBox_sequence_step_2.ForeColor = System.Drawing.SystemColors.MenuText;
            this.groupBox_sequence_step_2.Name = "groupBox_sequence_step_2";
            this.groupBox_sequence_step_2.TabStop = false;
            // 
            // button_sequence_save_file
            // 
            this.button_sequence_save_file.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_sequence_save_file.BackgroundImage = global::Easy_Power.Properties.Resources.Save_Data_WIN;
            resources.ApplyResources(this.button_sequence_save_file, "button_sequence_save_file");
            this.button_sequence_save_file.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_sequence_save_file.Name = "button_sequence_save_file";
            this.button_sequence_save_file.UseVisualStyleBackColor = false;
            this.button_sequence_save_file.Click += new System.EventHandler(this.button_sequence_save_file_Click);
            this.button_sequence_save_file.MouseHover += new System.EventHandler(this.button_sequence_save_file_MouseHover);
            // 
            // button_sequence_load_file
            // 
            this.button_sequence_load_file.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_sequence_load_file.BackgroundImage = global::Easy_Power.Properties.Resources.Open_Icon_WIN;
            resources.ApplyResources(this.button_sequence_load_file, "button_sequence_load_file");
            this.button_sequence_load_file.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_sequence_load_file.Name = "button_sequence_load_file";
            this.button_sequence_load_file.UseVisualStyleBackColor = false;
            this.button_sequence_load_file.Click += new System.EventHandler(this.button_sequence_load_file_Click);
            this.button_sequence_load_file.MouseHover += new System.EventHandler(this.button_sequence_load_file_MouseHover);
            // 
            // button_sequence_get_device_data
            // 
            this.button_sequence_get_device_data.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_sequence_get_device_data.BackgroundImage = global::Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_sequence_get_device_data, "button_sequence_get_device_data");
            this.button_sequence_get_device_data.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_sequence_get_device_data.Name = "button_sequence_get_device_data";
            this.button_sequence_get_device_data.UseVisualStyleBackColor = false;
            this.button_sequence_get_device_data.Click += new System.EventHandler(this.button_sequence_get_device_data_Click);
            this.button_sequence_get_device_data.MouseHover += new System.EventHandler(this.button_sequence_get_device_data_MouseHover);
            // 
            // panel_sequence_step_2
            // 
            this.panel_sequence_step_2.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_sequence_step_2.Controls.Add(this.label_sequence_time_range);
            this.panel_sequence_step_2.Controls.Add(this.label_sequence_power_W);
            this.panel_sequence_step_2.Controls.Add(this.label_sequence_current_range);
            this.panel_sequence_step_2.Controls.Add(this.label_sequence_voltage_range);
            this.panel_sequence_step_2.Controls.Add(this.label_sequence_W_min_max);
            this.panel_sequence_step_2.Controls.Add(this.label_sequence_time_ms);
            this.panel_sequence_step_2.Controls.Add(this.label_sequence_time);
            this.panel_sequence_step_2.Controls.Add(this.label_sequence_power);
            this.panel_sequence_step_2.Controls.Add(this.textBox_sequence_time);
            this.panel_sequence_step_2.Controls.Add(this.label_sequence_V_min_max);
            this.panel_sequence_step_2.Controls.Add(this.label_sequence_A_min_max);
            this.panel_sequence_step_2.Controls.Add(this.textBox_sequence_power);
            this.panel_sequence_step_2.Controls.Add(this.textBox_sequence_current);
            this.panel_sequence_step_2.Controls.Add(this.textBox_sequence_voltage);
            this.panel_sequence_step_2.Controls.Add(this.label_sequence_voltage);
            this.panel_sequence_step_2.Controls.Add(this.label_sequence_current);
            resources.ApplyResources(this.panel_sequence_step_2, "panel_sequence_step_2");
            this.panel_sequence_step_2.ForeColor = System.Drawing.SystemColors.MenuText;
            this.panel_sequence_step_2.Name = "panel_sequence_step_2";
            // 
            // label_sequence_time_range
            // 
            resources.ApplyResources(this.label_sequence_time_range, "label_sequence_time_range");
            this.label_sequence_time_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_time_range.Name = "label_sequence_time_range";
            // 
            // label_sequence_power_W
            // 
            resources.ApplyResources(this.label_sequence_power_W, "label_sequence_power_W");
            this.label_sequence_power_W.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_power_W.Name = "label_sequence_power_W";
            // 
            // label_sequence_current_range
            // 
            resources.ApplyResources(this.label_sequence_current_range, "label_sequence_current_range");
            this.label_sequence_current_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_current_range.Name = "label_sequence_current_range";
            // 
            // label_sequence_voltage_range
            // 
            resources.ApplyResources(this.label_sequence_voltage_range, "label_sequence_voltage_range");
            this.label_sequence_voltage_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_voltage_range.Name = "label_sequence_voltage_range";
            // 
            // label_sequence_W_min_max
            // 
            resources.ApplyResources(this.label_sequence_W_min_max, "label_sequence_W_min_max");
            this.label_sequence_W_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_W_min_max.Name = "label_sequence_W_min_max";
            // 
            // label_sequence_time_ms
            // 
            resources.ApplyResources(this.label_sequence_time_ms, "label_sequence_time_ms");
            this.label_sequence_time_ms.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_time_ms.Name = "label_sequence_time_ms";
            // 
            // label_sequence_time
            // 
            resources.ApplyResources(this.label_sequence_time, "label_sequence_time");
            this.label_sequence_time.BackColor = System.Drawing.Color.Transparent;
            this.label_sequence_time.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_time.Name = "label_sequence_time";
            // 
            // label_sequence_power
            // 
            resources.ApplyResources(this.label_sequence_power, "label_sequence_power");
            this.label_sequence_power.BackColor = System.Drawing.Color.Transparent;
            this.label_sequence_power.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_power.Name = "label_sequence_power";
            // 
            // textBox_sequence_time
            // 
            this.textBox_sequence_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sequence_time, "textBox_sequence_time");
            this.textBox_sequence_time.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_sequence_time.Name = "textBox_sequence_time";
            this.textBox_sequence_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sequence_time_KeyDown);
            this.textBox_sequence_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_sequence_time.Leave += new System.EventHandler(this.textBox_sequence_time_Leave);
            // 
            // label_sequence_V_min_max
            // 
            resources.ApplyResources(this.label_sequence_V_min_max, "label_sequence_V_min_max");
            this.label_sequence_V_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_V_min_max.Name = "label_sequence_V_min_max";
            // 
            // label_sequence_A_min_max
            // 
            resources.ApplyResources(this.label_sequence_A_min_max, "label_sequence_A_min_max");
            this.label_sequence_A_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_A_min_max.Name = "label_sequence_A_min_max";
            // 
            // textBox_sequence_power
            // 
            this.textBox_sequence_power.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sequence_power, "textBox_sequence_power");
            this.textBox_sequence_power.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_sequence_power.Name = "textBox_sequence_power";
            this.textBox_sequence_power.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sequence_power_KeyDown);
            this.textBox_sequence_power.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_sequence_power.Leave += new System.EventHandler(this.textBox_sequence_power_Leave);
            // 
            // textBox_sequence_current
            // 
            this.textBox_sequence_current.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sequence_current, "textBox_sequence_current");
            this.textBox_sequence_current.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_sequence_current.Name = "textBox_sequence_current";
            this.textBox_sequence_current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sequence_current_KeyDown);
            this.textBox_sequence_current.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_sequence_current.Leave += new System.EventHandler(this.textBox_sequence_current_Leave);
            // 
            // textBox_sequence_voltage
            // 
            this.textBox_sequence_voltage.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_sequence_voltage, "textBox_sequence_voltage");
            this.textBox_sequence_voltage.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_sequence_voltage.Name = "textBox_sequence_voltage";
            this.textBox_sequence_voltage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sequence_voltage_KeyDown);
            this.textBox_sequence_voltage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_sequence_voltage.Leave += new System.EventHandler(this.textBox_sequence_voltage_Leave);
            // 
            // label_sequence_voltage
            // 
            resources.ApplyResources(this.label_sequence_voltage, "label_sequence_voltage");
            this.label_sequence_voltage.BackColor = System.Drawing.Color.Transparent;
            this.label_sequence_voltage.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_voltage.Name = "label_sequence_voltage";
            // 
            // label_sequence_current
            // 
            resources.ApplyResources(this.label_sequence_current, "label_sequence_current");
            this.label_sequence_current.BackColor = System.Drawing.Color.Transparent;
            this.label_sequence_current.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_sequence_current.Name = "label_sequence_current";
            // 
            // numericUpDown_sequence_sequenceNum
            // 
            resources.ApplyResources(this.numericUpDown_sequence_sequenceNum, "numericUpDown_sequence_sequenceNum");
            this.numericUpDown_sequence_sequenceNum.ForeColor = System.Drawing.SystemColors.MenuText;
            this.numericUpDown_sequence_sequenceNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_sequence_sequenceNum.Name = "numericUpDown_sequence_sequenceNum";
            this.numericUpDown_sequence_sequenceNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_sequence_sequenceNum.ValueChanged += new System.EventHandler(this.numericUpDown_sequence_sequenceNum_ValueChanged);
            // 
            // label112
            // 
            resources.ApplyResources(this.label112, "label112");
            this.label112.BackColor = System.Drawing.Color.Transparent;
            this.label112.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label112.Name = "label112";
            // 
            // groupBox_sequence_step_1
            // 
            this.groupBox_sequence_step_1.Controls.Add(this.panel_sequence_step_1);
            resources.ApplyResources(this.groupBox_sequence_step_1, "groupBox_sequence_step_1");
            this.groupBox_sequence_step_1.Name = "groupBox_sequence_step_1";
            this.groupBox_sequence_step_1.TabStop = false;
            // 
            // panel_sequence_step_1
            // 
            this.panel_sequence_step_1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_sequence_step_1.Controls.Add(this.radioButton_sequence_voltage);
            this.panel_sequence_step_1.Controls.Add(this.radioButton_sequence_current);
            resources.ApplyResources(this.panel_sequence_step_1, "panel_sequence_step_1");
            this.panel_sequence_step_1.Name = "panel_sequence_step_1";
            // 
            // radioButton_sequence_voltage
            // 
            resources.ApplyResources(this.radioButton_sequence_voltage, "radioButton_sequence_voltage");
            this.radioButton_sequence_voltage.Checked = true;
            this.radioButton_sequence_voltage.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioButton_sequence_voltage.Name = "radioButton_sequence_voltage";
            this.radioButton_sequence_voltage.TabStop = true;
            this.radioButton_sequence_voltage.UseVisualStyleBackColor = true;
            // 
            // radioButton_sequence_current
            // 
            resources.ApplyResources(this.radioButton_sequence_current, "radioButton_sequence_current");
            this.radioButton_sequence_current.ForeColor = System.Drawing.SystemColors.MenuText;
            this.radioButton_sequence_current.Name = "radioButton_sequence_current";
            this.radioButton_sequence_current.UseVisualStyleBackColor = true;
            // 
            // pictureBox_sequence
            // 
            this.pictureBox_sequence.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_sequence, "pictureBox_sequence");
            this.pictureBox_sequence.Image = global::Easy_Power.Properties.Resources.FG_Simple_Seq_Pic1;
            this.pictureBox_sequence.Name = "pictureBox_sequence";
            this.pictureBox_sequence.TabStop = false;
            // 
            // tabPage_mppt
            // 
            this.tabPage_mppt.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_mppt.Controls.Add(this.tabControl_mppt);
            resources.ApplyResources(this.tabPage_mppt, "tabPage_mppt");
            this.tabPage_mppt.Name = "tabPage_mppt";
            // 
            // tabControl_mppt
            // 
            this.tabControl_mppt.Controls.Add(this.tabPage_mppt1);
            this.tabControl_mppt.Controls.Add(this.tabPage_mppt2);
            this.tabControl_mppt.Controls.Add(this.tabPage_mppt3);
            this.tabControl_mppt.Controls.Add(this.tabPage_mppt4);
            this.tabControl_mppt.Controls.Add(this.tabPage_mppt_options);
            resources.ApplyResources(this.tabControl_mppt, "tabControl_mppt");
            this.tabControl_mppt.Name = "tabControl_mppt";
            this.tabControl_mppt.SelectedIndex = 0;
            this.tabControl_mppt.SelectedIndexChanged += new System.EventHandler(this.tabControl_mppt_SelectedIndexChanged);
            // 
            // tabPage_mppt1
            // 
            this.tabPage_mppt1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_mppt1.Controls.Add(this.groupBox_mppt1_step_2);
            this.tabPage_mppt1.Controls.Add(this.groupBox_mppt1_step_3);
            this.tabPage_mppt1.Controls.Add(this.groupBox_mppt1_step_1);
            this.tabPage_mppt1.Controls.Add(this.pictureBox_mppt1);
            resources.ApplyResources(this.tabPage_mppt1, "tabPage_mppt1");
            this.tabPage_mppt1.Name = "tabPage_mppt1";
            // 
            // groupBox_mppt1_step_2
            // 
            this.groupBox_mppt1_step_2.Controls.Add(this.button_load_mppt1);
            resources.ApplyResources(this.groupBox_mppt1_step_2, "groupBox_mppt1_step_2");
            this.groupBox_mppt1_step_2.Name = "groupBox_mppt1_step_2";
            this.groupBox_mppt1_step_2.TabStop = false;
            // 
            // button_load_mppt1
            // 
            this.button_load_mppt1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_load_mppt1.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_load_mppt1, "button_load_mppt1");
            this.button_load_mppt1.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_load_mppt1.Name = "button_load_mppt1";
            this.button_load_mppt1.UseVisualStyleBackColor = false;
            this.button_load_mppt1.Click += new System.EventHandler(this.button_load_mppt1_Click);
            this.button_load_mppt1.MouseHover += new System.EventHandler(this.button_load_mppt1_MouseHover);
            // 
            // groupBox_mppt1_step_3
            // 
            this.groupBox_mppt1_step_3.Controls.Add(this.label_mppt1_pmpp_W);
            this.groupBox_mppt1_step_3.Controls.Add(this.label_mppt1_impp_A);
            this.groupBox_mppt1_step_3.Controls.Add(this.label_mppt1_umpp_V);
            this.groupBox_mppt1_step_3.Controls.Add(this.label_mppt1_umpp);
            this.groupBox_mppt1_step_3.Controls.Add(this.pictureBox_mppt1_stop);
            this.groupBox_mppt1_step_3.Controls.Add(this.label_mppt1_umpp_title);
            this.groupBox_mppt1_step_3.Controls.Add(this.label_mppt1_impp_title);
            this.groupBox_mppt1_step_3.Controls.Add(this.label_stop_mppt1);
            this.groupBox_mppt1_step_3.Controls.Add(this.label_mppt1_impp);
            this.groupBox_mppt1_step_3.Controls.Add(this.pictureBox_mppt1_start);
            this.groupBox_mppt1_step_3.Controls.Add(this.label_mppt1_pmpp_title);
            this.groupBox_mppt1_step_3.Controls.Add(this.label_start_mppt1);
            this.groupBox_mppt1_step_3.Controls.Add(this.label_mppt1_pmpp);
            resources.ApplyResources(this.groupBox_mppt1_step_3, "groupBox_mppt1_step_3");
            this.groupBox_mppt1_step_3.Name = "groupBox_mppt1_step_3";
            this.groupBox_mppt1_step_3.TabStop = false;
            // 
            // label_mppt1_pmpp_W
            // 
            resources.ApplyResources(this.label_mppt1_pmpp_W, "label_mppt1_pmpp_W");
            this.label_mppt1_pmpp_W.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_pmpp_W.Name = "label_mppt1_pmpp_W";
            // 
            // label_mppt1_impp_A
            // 
            resources.ApplyResources(this.label_mppt1_impp_A, "label_mppt1_impp_A");
            this.label_mppt1_impp_A.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_impp_A.Name = "label_mppt1_impp_A";
            // 
            // label_mppt1_umpp_V
            // 
            resources.ApplyResources(this.label_mppt1_umpp_V, "label_mppt1_umpp_V");
            this.label_mppt1_umpp_V.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_umpp_V.Name = "label_mppt1_umpp_V";
            // 
            // label_mppt1_umpp
            // 
            resources.ApplyResources(this.label_mppt1_umpp, "label_mppt1_umpp");
            this.label_mppt1_umpp.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt1_umpp.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_umpp.Name = "label_mppt1_umpp";
            // 
            // pictureBox_mppt1_stop
            // 
            this.pictureBox_mppt1_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_mppt1_stop, "pictureBox_mppt1_stop");
            this.pictureBox_mppt1_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_mppt1_stop.Name = "pictureBox_mppt1_stop";
            this.pictureBox_mppt1_stop.TabStop = false;
            this.pictureBox_mppt1_stop.Click += new System.EventHandler(this.pictureBox_mppt1_stop_Click);
            this.pictureBox_mppt1_stop.MouseLeave += new System.EventHandler(this.pictureBox_mppt1_stop_MouseLeave);
            this.pictureBox_mppt1_stop.MouseHover += new System.EventHandler(this.pictureBox_mppt1_stop_MouseHover);
            // 
            // label_mppt1_umpp_title
            // 
            resources.ApplyResources(this.label_mppt1_umpp_title, "label_mppt1_umpp_title");
            this.label_mppt1_umpp_title.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt1_umpp_title.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_umpp_title.Name = "label_mppt1_umpp_title";
            // 
            // label_mppt1_impp_title
            // 
            resources.ApplyResources(this.label_mppt1_impp_title, "label_mppt1_impp_title");
            this.label_mppt1_impp_title.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt1_impp_title.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_impp_title.Name = "label_mppt1_impp_title";
            // 
            // label_stop_mppt1
            // 
            resources.ApplyResources(this.label_stop_mppt1, "label_stop_mppt1");
            this.label_stop_mppt1.BackColor = System.Drawing.Color.Transparent;
            this.label_stop_mppt1.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_stop_mppt1.Name = "label_stop_mppt1";
            // 
            // label_mppt1_impp
            // 
            resources.ApplyResources(this.label_mppt1_impp, "label_mppt1_impp");
            this.label_mppt1_impp.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt1_impp.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_impp.Name = "label_mppt1_impp";
            // 
            // pictureBox_mppt1_start
            // 
            this.pictureBox_mppt1_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_mppt1_start, "pictureBox_mppt1_start");
            this.pictureBox_mppt1_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_mppt1_start.Name = "pictureBox_mppt1_start";
            this.pictureBox_mppt1_start.TabStop = false;
            this.pictureBox_mppt1_start.Click += new System.EventHandler(this.pictureBox_mppt1_start_Click);
            this.pictureBox_mppt1_start.MouseLeave += new System.EventHandler(this.pictureBox_mppt1_start_MouseLeave);
            this.pictureBox_mppt1_start.MouseHover += new System.EventHandler(this.pictureBox_mppt1_start_MouseHover);
            // 
            // label_mppt1_pmpp_title
            // 
            resources.ApplyResources(this.label_mppt1_pmpp_title, "label_mppt1_pmpp_title");
            this.label_mppt1_pmpp_title.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt1_pmpp_title.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_pmpp_title.Name = "label_mppt1_pmpp_title";
            // 
            // label_start_mppt1
            // 
            resources.ApplyResources(this.label_start_mppt1, "label_start_mppt1");
            this.label_start_mppt1.BackColor = System.Drawing.Color.Transparent;
            this.label_start_mppt1.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_start_mppt1.Name = "label_start_mppt1";
            // 
            // label_mppt1_pmpp
            // 
            resources.ApplyResources(this.label_mppt1_pmpp, "label_mppt1_pmpp");
            this.label_mppt1_pmpp.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt1_pmpp.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_pmpp.Name = "label_mppt1_pmpp";
            // 
            // groupBox_mppt1_step_1
            // 
            this.groupBox_mppt1_step_1.Controls.Add(this.label_mppt1_isc_A);
            this.groupBox_mppt1_step_1.Controls.Add(this.label_mppt1_isc_min_max);
            this.groupBox_mppt1_step_1.Controls.Add(this.label_mppt1_uoc);
            this.groupBox_mppt1_step_1.Controls.Add(this.textBox_mppt1_isc);
            this.groupBox_mppt1_step_1.Controls.Add(this.textBox_mppt1_interval);
            this.groupBox_mppt1_step_1.Controls.Add(this.label_mppt1_isc);
            this.groupBox_mppt1_step_1.Controls.Add(this.label_mppt1_interval);
            this.groupBox_mppt1_step_1.Controls.Add(this.label_mppt1_uoc_V);
            this.groupBox_mppt1_step_1.Controls.Add(this.label_mppt1_interval_ms);
            this.groupBox_mppt1_step_1.Controls.Add(this.label_mppt1_uoc_min_max);
            this.groupBox_mppt1_step_1.Controls.Add(this.label_mppt1_interval_range);
            this.groupBox_mppt1_step_1.Controls.Add(this.textBox_mppt1_uoc);
            resources.ApplyResources(this.groupBox_mppt1_step_1, "groupBox_mppt1_step_1");
            this.groupBox_mppt1_step_1.Name = "groupBox_mppt1_step_1";
            this.groupBox_mppt1_step_1.TabStop = false;
            // 
            // label_mppt1_isc_A
            // 
            resources.ApplyResources(this.label_mppt1_isc_A, "label_mppt1_isc_A");
            this.label_mppt1_isc_A.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_isc_A.Name = "label_mppt1_isc_A";
            // 
            // label_mppt1_isc_min_max
            // 
            resources.ApplyResources(this.label_mppt1_isc_min_max, "label_mppt1_isc_min_max");
            this.label_mppt1_isc_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_isc_min_max.Name = "label_mppt1_isc_min_max";
            // 
            // label_mppt1_uoc
            // 
            resources.ApplyResources(this.label_mppt1_uoc, "label_mppt1_uoc");
            this.label_mppt1_uoc.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt1_uoc.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_uoc.Name = "label_mppt1_uoc";
            // 
            // textBox_mppt1_isc
            // 
            this.textBox_mppt1_isc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_mppt1_isc, "textBox_mppt1_isc");
            this.textBox_mppt1_isc.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_mppt1_isc.Name = "textBox_mppt1_isc";
            this.textBox_mppt1_isc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt1_isc_KeyDown);
            this.textBox_mppt1_isc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_mppt1_isc.Leave += new System.EventHandler(this.textBox_mppt1_isc_Leave);
            // 
            // textBox_mppt1_interval
            // 
            this.textBox_mppt1_interval.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_mppt1_interval, "textBox_mppt1_interval");
            this.textBox_mppt1_interval.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_mppt1_interval.Name = "textBox_mppt1_interval";
            this.textBox_mppt1_interval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt1_interval_KeyDown);
            this.textBox_mppt1_interval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_mppt1_interval.Leave += new System.EventHandler(this.textBox_mppt1_interval_Leave);
            // 
            // label_mppt1_isc
            // 
            resources.ApplyResources(this.label_mppt1_isc, "label_mppt1_isc");
            this.label_mppt1_isc.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt1_isc.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_isc.Name = "label_mppt1_isc";
            // 
            // label_mppt1_interval
            // 
            resources.ApplyResources(this.label_mppt1_interval, "label_mppt1_interval");
            this.label_mppt1_interval.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt1_interval.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_interval.Name = "label_mppt1_interval";
            // 
            // label_mppt1_uoc_V
            // 
            resources.ApplyResources(this.label_mppt1_uoc_V, "label_mppt1_uoc_V");
            this.label_mppt1_uoc_V.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_uoc_V.Name = "label_mppt1_uoc_V";
            // 
            // label_mppt1_interval_ms
            // 
            resources.ApplyResources(this.label_mppt1_interval_ms, "label_mppt1_interval_ms");
            this.label_mppt1_interval_ms.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_interval_ms.Name = "label_mppt1_interval_ms";
            // 
            // label_mppt1_uoc_min_max
            // 
            resources.ApplyResources(this.label_mppt1_uoc_min_max, "label_mppt1_uoc_min_max");
            this.label_mppt1_uoc_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_uoc_min_max.Name = "label_mppt1_uoc_min_max";
            // 
            // label_mppt1_interval_range
            // 
            resources.ApplyResources(this.label_mppt1_interval_range, "label_mppt1_interval_range");
            this.label_mppt1_interval_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt1_interval_range.Name = "label_mppt1_interval_range";
            // 
            // textBox_mppt1_uoc
            // 
            this.textBox_mppt1_uoc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_mppt1_uoc, "textBox_mppt1_uoc");
            this.textBox_mppt1_uoc.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_mppt1_uoc.Name = "textBox_mppt1_uoc";
            this.textBox_mppt1_uoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt1_uoc_KeyDown);
            this.textBox_mppt1_uoc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_mppt1_uoc.Leave += new System.EventHandler(this.textBox_mppt1_uoc_Leave);
            // 
            // pictureBox_mppt1
            // 
            this.pictureBox_mppt1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_mppt1, "pictureBox_mppt1");
            this.pictureBox_mppt1.Image = global::Easy_Power.Properties.Resources.MPP_1_pic2;
            this.pictureBox_mppt1.Name = "pictureBox_mppt1";
            this.pictureBox_mppt1.TabStop = false;
            // 
            // tabPage_mppt2
            // 
            this.tabPage_mppt2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_mppt2.Controls.Add(this.groupBox_mppt2_step_2);
            this.tabPage_mppt2.Controls.Add(this.groupBox_mppt2_step_3);
            this.tabPage_mppt2.Controls.Add(this.groupBox_mppt2_step_1);
            this.tabPage_mppt2.Controls.Add(this.pictureBox_mppt2);
            resources.ApplyResources(this.tabPage_mppt2, "tabPage_mppt2");
            this.tabPage_mppt2.Name = "tabPage_mppt2";
            // 
            // groupBox_mppt2_step_2
            // 
            this.groupBox_mppt2_step_2.Controls.Add(this.button_load_mppt2);
            resources.ApplyResources(this.groupBox_mppt2_step_2, "groupBox_mppt2_step_2");
            this.groupBox_mppt2_step_2.Name = "groupBox_mppt2_step_2";
            this.groupBox_mppt2_step_2.TabStop = false;
            // 
            // button_load_mppt2
            // 
            this.button_load_mppt2.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_load_mppt2.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_load_mppt2, "button_load_mppt2");
            this.button_load_mppt2.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_load_mppt2.Name = "button_load_mppt2";
            this.button_load_mppt2.UseVisualStyleBackColor = false;
            this.button_load_mppt2.Click += new System.EventHandler(this.button_load_mppt2_Click);
            this.button_load_mppt2.MouseHover += new System.EventHandler(this.button_load_mppt2_MouseHover);
            // 
            // groupBox_mppt2_step_3
            // 
            this.groupBox_mppt2_step_3.Controls.Add(this.label_mppt2_pmpp_W);
            this.groupBox_mppt2_step_3.Controls.Add(this.label_mppt2_impp_A);
            this.groupBox_mppt2_step_3.Controls.Add(this.label_mppt2_umpp_V);
            this.groupBox_mppt2_step_3.Controls.Add(this.label_mppt2_umpp);
            this.groupBox_mppt2_step_3.Controls.Add(this.pictureBox_mppt2_stop);
            this.groupBox_mppt2_step_3.Controls.Add(this.label_mppt2_umpp_title);
            this.groupBox_mppt2_step_3.Controls.Add(this.label_mppt2_impp_title);
            this.groupBox_mppt2_step_3.Controls.Add(this.label_stop_mppt2);
            this.groupBox_mppt2_step_3.Controls.Add(this.label_mppt2_impp);
            this.groupBox_mppt2_step_3.Controls.Add(this.pictureBox_mppt2_start);
            this.groupBox_mppt2_step_3.Controls.Add(this.label_mppt2_pmpp_title);
            this.groupBox_mppt2_step_3.Controls.Add(this.label_start_mppt2);
            this.groupBox_mppt2_step_3.Controls.Add(this.label_mppt2_pmpp);
            resources.ApplyResources(this.groupBox_mppt2_step_3, "groupBox_mppt2_step_3");
            this.groupBox_mppt2_step_3.Name = "groupBox_mppt2_step_3";
            this.groupBox_mppt2_step_3.TabStop = false;
            // 
            // label_mppt2_pmpp_W
            // 
            resources.ApplyResources(this.label_mppt2_pmpp_W, "label_mppt2_pmpp_W");
            this.label_mppt2_pmpp_W.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_pmpp_W.Name = "label_mppt2_pmpp_W";
            // 
            // label_mppt2_impp_A
            // 
            resources.ApplyResources(this.label_mppt2_impp_A, "label_mppt2_impp_A");
            this.label_mppt2_impp_A.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_impp_A.Name = "label_mppt2_impp_A";
            // 
            // label_mppt2_umpp_V
            // 
            resources.ApplyResources(this.label_mppt2_umpp_V, "label_mppt2_umpp_V");
            this.label_mppt2_umpp_V.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_umpp_V.Name = "label_mppt2_umpp_V";
            // 
            // label_mppt2_umpp
            // 
            resources.ApplyResources(this.label_mppt2_umpp, "label_mppt2_umpp");
            this.label_mppt2_umpp.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt2_umpp.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_umpp.Name = "label_mppt2_umpp";
            // 
            // pictureBox_mppt2_stop
            // 
            this.pictureBox_mppt2_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_mppt2_stop, "pictureBox_mppt2_stop");
            this.pictureBox_mppt2_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_mppt2_stop.Name = "pictureBox_mppt2_stop";
            this.pictureBox_mppt2_stop.TabStop = false;
            this.pictureBox_mppt2_stop.Click += new System.EventHandler(this.pictureBox_mppt2_stop_Click);
            this.pictureBox_mppt2_stop.MouseLeave += new System.EventHandler(this.pictureBox_mppt2_stop_MouseLeave);
            this.pictureBox_mppt2_stop.MouseHover += new System.EventHandler(this.pictureBox_mppt2_stop_MouseHover);
            // 
            // label_mppt2_umpp_title
            // 
            resources.ApplyResources(this.label_mppt2_umpp_title, "label_mppt2_umpp_title");
            this.label_mppt2_umpp_title.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt2_umpp_title.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_umpp_title.Name = "label_mppt2_umpp_title";
            // 
            // label_mppt2_impp_title
            // 
            resources.ApplyResources(this.label_mppt2_impp_title, "label_mppt2_impp_title");
            this.label_mppt2_impp_title.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt2_impp_title.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_impp_title.Name = "label_mppt2_impp_title";
            // 
            // label_stop_mppt2
            // 
            resources.ApplyResources(this.label_stop_mppt2, "label_stop_mppt2");
            this.label_stop_mppt2.BackColor = System.Drawing.Color.Transparent;
            this.label_stop_mppt2.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_stop_mppt2.Name = "label_stop_mppt2";
            // 
            // label_mppt2_impp
            // 
            resources.ApplyResources(this.label_mppt2_impp, "label_mppt2_impp");
            this.label_mppt2_impp.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt2_impp.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_impp.Name = "label_mppt2_impp";
            // 
            // pictureBox_mppt2_start
            // 
            this.pictureBox_mppt2_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_mppt2_start, "pictureBox_mppt2_start");
            this.pictureBox_mppt2_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_mppt2_start.Name = "pictureBox_mppt2_start";
            this.pictureBox_mppt2_start.TabStop = false;
            this.pictureBox_mppt2_start.Click += new System.EventHandler(this.pictureBox_mppt2_start_Click);
            this.pictureBox_mppt2_start.MouseLeave += new System.EventHandler(this.pictureBox_mppt2_start_MouseLeave);
            this.pictureBox_mppt2_start.MouseHover += new System.EventHandler(this.pictureBox_mppt2_start_MouseHover);
            // 
            // label_mppt2_pmpp_title
            // 
            resources.ApplyResources(this.label_mppt2_pmpp_title, "label_mppt2_pmpp_title");
            this.label_mppt2_pmpp_title.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt2_pmpp_title.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_pmpp_title.Name = "label_mppt2_pmpp_title";
            // 
            // label_start_mppt2
            // 
            resources.ApplyResources(this.label_start_mppt2, "label_start_mppt2");
            this.label_start_mppt2.BackColor = System.Drawing.Color.Transparent;
            this.label_start_mppt2.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_start_mppt2.Name = "label_start_mppt2";
            // 
            // label_mppt2_pmpp
            // 
            resources.ApplyResources(this.label_mppt2_pmpp, "label_mppt2_pmpp");
            this.label_mppt2_pmpp.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt2_pmpp.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_pmpp.Name = "label_mppt2_pmpp";
            // 
            // groupBox_mppt2_step_1
            // 
            this.groupBox_mppt2_step_1.Controls.Add(this.label_mppt2_delta_p_W);
            this.groupBox_mppt2_step_1.Controls.Add(this.label_mppt2_delta_p_range);
            this.groupBox_mppt2_step_1.Controls.Add(this.label_mppt2_uoc);
            this.groupBox_mppt2_step_1.Controls.Add(this.textBox_mppt2_delta_p);
            this.groupBox_mppt2_step_1.Controls.Add(this.textBox_mppt2_interval);
            this.groupBox_mppt2_step_1.Controls.Add(this.label_mppt2_delta_p);
            this.groupBox_mppt2_step_1.Controls.Add(this.label_mppt2_interval);
            this.groupBox_mppt2_step_1.Controls.Add(this.label_mppt2_isc_A);
            this.groupBox_mppt2_step_1.Controls.Add(this.label_mppt2_interval_ms);
            this.groupBox_mppt2_step_1.Controls.Add(this.label_mppt2_isc_min_max);
            this.groupBox_mppt2_step_1.Controls.Add(this.label_mppt2_interval_range);
            this.groupBox_mppt2_step_1.Controls.Add(this.textBox_mppt2_isc);
            this.groupBox_mppt2_step_1.Controls.Add(this.textBox_mppt2_uoc);
            this.groupBox_mppt2_step_1.Controls.Add(this.label_mppt2_isc);
            this.groupBox_mppt2_step_1.Controls.Add(this.label_mppt2_uoc_min_max);
            this.groupBox_mppt2_step_1.Controls.Add(this.label_mppt2_uoc_V);
            resources.ApplyResources(this.groupBox_mppt2_step_1, "groupBox_mppt2_step_1");
            this.groupBox_mppt2_step_1.Name = "groupBox_mppt2_step_1";
            this.groupBox_mppt2_step_1.TabStop = false;
            // 
            // label_mppt2_delta_p_W
            // 
            resources.ApplyResources(this.label_mppt2_delta_p_W, "label_mppt2_delta_p_W");
            this.label_mppt2_delta_p_W.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_delta_p_W.Name = "label_mppt2_delta_p_W";
            // 
            // label_mppt2_delta_p_range
            // 
            resources.ApplyResources(this.label_mppt2_delta_p_range, "label_mppt2_delta_p_range");
            this.label_mppt2_delta_p_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_delta_p_range.Name = "label_mppt2_delta_p_range";
            // 
            // label_mppt2_uoc
            // 
            resources.ApplyResources(this.label_mppt2_uoc, "label_mppt2_uoc");
            this.label_mppt2_uoc.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt2_uoc.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_uoc.Name = "label_mppt2_uoc";
            // 
            // textBox_mppt2_delta_p
            // 
            this.textBox_mppt2_delta_p.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_mppt2_delta_p, "textBox_mppt2_delta_p");
            this.textBox_mppt2_delta_p.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_mppt2_delta_p.Name = "textBox_mppt2_delta_p";
            this.textBox_mppt2_delta_p.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt2_delta_p_KeyDown);
            this.textBox_mppt2_delta_p.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_mppt2_delta_p.Leave += new System.EventHandler(this.textBox_mppt2_delta_p_Leave);
            // 
            // textBox_mppt2_interval
            // 
            this.textBox_mppt2_interval.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_mppt2_interval, "textBox_mppt2_interval");
            this.textBox_mppt2_interval.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_mppt2_interval.Name = "textBox_mppt2_interval";
            this.textBox_mppt2_interval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt2_interval_KeyDown);
            this.textBox_mppt2_interval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_mppt2_interval.Leave += new System.EventHandler(this.textBox_mppt2_interval_Leave);
            // 
            // label_mppt2_delta_p
            // 
            resources.ApplyResources(this.label_mppt2_delta_p, "label_mppt2_delta_p");
            this.label_mppt2_delta_p.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt2_delta_p.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_delta_p.Name = "label_mppt2_delta_p";
            // 
            // label_mppt2_interval
            // 
            resources.ApplyResources(this.label_mppt2_interval, "label_mppt2_interval");
            this.label_mppt2_interval.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt2_interval.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_interval.Name = "label_mppt2_interval";
            // 
            // label_mppt2_isc_A
            // 
            resources.ApplyResources(this.label_mppt2_isc_A, "label_mppt2_isc_A");
            this.label_mppt2_isc_A.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_isc_A.Name = "label_mppt2_isc_A";
            // 
            // label_mppt2_interval_ms
            // 
            resources.ApplyResources(this.label_mppt2_interval_ms, "label_mppt2_interval_ms");
            this.label_mppt2_interval_ms.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_interval_ms.Name = "label_mppt2_interval_ms";
            // 
            // label_mppt2_isc_min_max
            // 
            resources.ApplyResources(this.label_mppt2_isc_min_max, "label_mppt2_isc_min_max");
            this.label_mppt2_isc_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_isc_min_max.Name = "label_mppt2_isc_min_max";
            // 
            // label_mppt2_interval_range
            // 
            resources.ApplyResources(this.label_mppt2_interval_range, "label_mppt2_interval_range");
            this.label_mppt2_interval_range.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_interval_range.Name = "label_mppt2_interval_range";
            // 
            // textBox_mppt2_isc
            // 
            this.textBox_mppt2_isc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_mppt2_isc, "textBox_mppt2_isc");
            this.textBox_mppt2_isc.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_mppt2_isc.Name = "textBox_mppt2_isc";
            this.textBox_mppt2_isc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt2_isc_KeyDown);
            this.textBox_mppt2_isc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_mppt2_isc.Leave += new System.EventHandler(this.textBox_mppt2_isc_Leave);
            // 
            // textBox_mppt2_uoc
            // 
            this.textBox_mppt2_uoc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_mppt2_uoc, "textBox_mppt2_uoc");
            this.textBox_mppt2_uoc.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_mppt2_uoc.Name = "textBox_mppt2_uoc";
            this.textBox_mppt2_uoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt2_uoc_KeyDown);
            this.textBox_mppt2_uoc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_mppt2_uoc.Leave += new System.EventHandler(this.textBox_mppt2_uoc_Leave);
            // 
            // label_mppt2_isc
            // 
            resources.ApplyResources(this.label_mppt2_isc, "label_mppt2_isc");
            this.label_mppt2_isc.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt2_isc.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_isc.Name = "label_mppt2_isc";
            // 
            // label_mppt2_uoc_min_max
            // 
            resources.ApplyResources(this.label_mppt2_uoc_min_max, "label_mppt2_uoc_min_max");
            this.label_mppt2_uoc_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_uoc_min_max.Name = "label_mppt2_uoc_min_max";
            // 
            // label_mppt2_uoc_V
            // 
            resources.ApplyResources(this.label_mppt2_uoc_V, "label_mppt2_uoc_V");
            this.label_mppt2_uoc_V.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt2_uoc_V.Name = "label_mppt2_uoc_V";
            // 
            // pictureBox_mppt2
            // 
            this.pictureBox_mppt2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_mppt2, "pictureBox_mppt2");
            this.pictureBox_mppt2.Image = global::Easy_Power.Properties.Resources.MPP_2_pic1;
            this.pictureBox_mppt2.Name = "pictureBox_mppt2";
            this.pictureBox_mppt2.TabStop = false;
            // 
            // tabPage_mppt3
            // 
            this.tabPage_mppt3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_mppt3.Controls.Add(this.groupBox_mppt3_step_2);
            this.tabPage_mppt3.Controls.Add(this.groupBox_mppt3_step_3);
            this.tabPage_mppt3.Controls.Add(this.groupBox_mppt3_step_1);
            this.tabPage_mppt3.Controls.Add(this.pictureBox_mppt3);
            resources.ApplyResources(this.tabPage_mppt3, "tabPage_mppt3");
            this.tabPage_mppt3.Name = "tabPage_mppt3";
            // 
            // groupBox_mppt3_step_2
            // 
            this.groupBox_mppt3_step_2.Controls.Add(this.button_load_mppt3);
            resources.ApplyResources(this.groupBox_mppt3_step_2, "groupBox_mppt3_step_2");
            this.groupBox_mppt3_step_2.Name = "groupBox_mppt3_step_2";
            this.groupBox_mppt3_step_2.TabStop = false;
            // 
            // button_load_mppt3
            // 
            this.button_load_mppt3.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_load_mppt3.BackgroundImage = global::Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_load_mppt3, "button_load_mppt3");
            this.button_load_mppt3.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_load_mppt3.Name = "button_load_mppt3";
            this.button_load_mppt3.UseVisualStyleBackColor = false;
            this.button_load_mppt3.Click += new System.EventHandler(this.button_load_mppt3_Click);
            this.button_load_mppt3.MouseHover += new System.EventHandler(this.button_load_mppt3_MouseHover);
            // 
            // groupBox_mppt3_step_3
            // 
            this.groupBox_mppt3_step_3.Controls.Add(this.pictureBox_mppt3_stop);
            this.groupBox_mppt3_step_3.Controls.Add(this.label_stop_mppt3);
            this.groupBox_mppt3_step_3.Controls.Add(this.pictureBox_mppt3_start);
            this.groupBox_mppt3_step_3.Controls.Add(this.label_start_mppt3);
            resources.ApplyResources(this.groupBox_mppt3_step_3, "groupBox_mppt3_step_3");
            this.groupBox_mppt3_step_3.Name = "groupBox_mppt3_step_3";
            this.groupBox_mppt3_step_3.TabStop = false;
            // 
            // pictureBox_mppt3_stop
            // 
            this.pictureBox_mppt3_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_mppt3_stop, "pictureBox_mppt3_stop");
            this.pictureBox_mppt3_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_mppt3_stop.Name = "pictureBox_mppt3_stop";
            this.pictureBox_mppt3_stop.TabStop = false;
            this.pictureBox_mppt3_stop.Click += new System.EventHandler(this.pictureBox_mppt3_stop_Click);
            this.pictureBox_mppt3_stop.MouseLeave += new System.EventHandler(this.pictureBox_mppt3_stop_MouseLeave);
            this.pictureBox_mppt3_stop.MouseHover += new System.EventHandler(this.pictureBox_mppt3_stop_MouseHover);
            // 
            // label_stop_mppt3
            // 
            resources.ApplyResources(this.label_stop_mppt3, "label_stop_mppt3");
            this.label_stop_mppt3.BackColor = System.Drawing.Color.Transparent;
            this.label_stop_mppt3.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_stop_mppt3.Name = "label_stop_mppt3";
            // 
            // pictureBox_mppt3_start
            // 
            this.pictureBox_mppt3_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_mppt3_start, "pictureBox_mppt3_start");
            this.pictureBox_mppt3_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_mppt3_start.Name = "pictureBox_mppt3_start";
            this.pictureBox_mppt3_start.TabStop = false;
            this.pictureBox_mppt3_start.Click += new System.EventHandler(this.pictureBox_mppt3_start_Click);
            this.pictureBox_mppt3_start.MouseLeave += new System.EventHandler(this.pictureBox_mppt3_start_MouseLeave);
            this.pictureBox_mppt3_start.MouseHover += new System.EventHandler(this.pictureBox_mppt3_start_MouseHover);
            // 
            // label_start_mppt3
            // 
            resources.ApplyResources(this.label_start_mppt3, "label_start_mppt3");
            this.label_start_mppt3.BackColor = System.Drawing.Color.Transparent;
            this.label_start_mppt3.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_start_mppt3.Name = "label_start_mppt3";
            // 
            // groupBox_mppt3_step_1
            // 
            this.groupBox_mppt3_step_1.Controls.Add(this.label_multi_fg_mppt3_uoc);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_uoc);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_pmpp);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_uoc_min_max);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_umpp_V);
            this.groupBox_mppt3_step_1.Controls.Add(this.textBox_mppt3_pmpp);
            this.groupBox_mppt3_step_1.Controls.Add(this.textBox_mppt3_uoc);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_umpp_min_max);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_pmpp_min_max);
            this.groupBox_mppt3_step_1.Controls.Add(this.textBox_mppt3_umpp);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_isc_A);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_pmpp_W);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_umpp);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_isc_min_max);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_delta_p);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_interval_range);
            this.groupBox_mppt3_step_1.Controls.Add(this.textBox_mppt3_isc);
            this.groupBox_mppt3_step_1.Controls.Add(this.textBox_mppt3_delta_p);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_interval_ms);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_isc);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_delta_p_range);
            this.groupBox_mppt3_step_1.Controls.Add(this.textBox_mppt3_interval);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_interval);
            this.groupBox_mppt3_step_1.Controls.Add(this.label_mppt3_delta_p_W);
            resources.ApplyResources(this.groupBox_mppt3_step_1, "groupBox_mppt3_step_1");
            this.groupBox_mppt3_step_1.Name = "groupBox_mppt3_step_1";
            this.groupBox_mppt3_step_1.TabStop = false;
            // 
            // label_multi_fg_mppt3_uoc
            // 
            resources.ApplyResources(this.label_multi_fg_mppt3_uoc, "label_multi_fg_mppt3_uoc");
            this.label_multi_fg_mppt3_uoc.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_multi_fg_mppt3_uoc.Name = "label_multi_fg_mppt3_uoc";
            // 
            // label_mppt3_uoc
            // 
            resources.ApplyResources(this.label_mppt3_uoc, "label_mppt3_uoc");
            this.label_mppt3_uoc.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt3_uoc.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt3_uoc.Name = "label_mppt3_uoc";
            // 
            // label_mppt3_pmpp
            // 
            resources.ApplyResources(this.label_mppt3_pmpp, "label_mppt3_pmpp");
            this.label_mppt3_pmpp.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt3_pmpp.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt3_pmpp.Name = "label_mppt3_pmpp";
            // 
            // label_mppt3_uoc_min_max
            // 
            resources.ApplyResources(this.label_mppt3_uoc_min_max, "label_mppt3_uoc_min_max");
            this.label_mppt3_uoc_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt3_uoc_min_max.Name = "label_mppt3_uoc_min_max";
            // 
            // label_mppt3_umpp_V
            // 
            resources.ApplyResources(this.label_mppt3_umpp_V, "label_mppt3_umpp_V");
            this.label_mppt3_umpp_V.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt3_umpp_V.Name = "label_mppt3_umpp_V";
            // 
            // textBox_mppt3_pmpp
            // 
            this.textBox_mppt3_pmpp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_mppt3_pmpp, "textBox_mppt3_pmpp");
            this.textBox_mppt3_pmpp.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_mppt3_pmpp.Name = "textBox_mppt3_pmpp";
            this.textBox_mppt3_pmpp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt3_pmpp_KeyDown);
            this.textBox_mppt3_pmpp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_mppt3_pmpp.Leave += new System.EventHandler(this.textBox_mppt3_pmpp_Leave);
            // 
            // textBox_mppt3_uoc
            // 
            this.textBox_mppt3_uoc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_mppt3_uoc, "textBox_mppt3_uoc");
            this.textBox_mppt3_uoc.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_mppt3_uoc.Name = "textBox_mppt3_uoc";
            this.textBox_mppt3_uoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt3_uoc_KeyDown);
            this.textBox_mppt3_uoc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_mppt3_uoc.Leave += new System.EventHandler(this.textBox_mppt3_uoc_Leave);
            // 
            // label_mppt3_umpp_min_max
            // 
            resources.ApplyResources(this.label_mppt3_umpp_min_max, "label_mppt3_umpp_min_max");
            this.label_mppt3_umpp_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt3_umpp_min_max.Name = "label_mppt3_umpp_min_max";
            // 
            // label_mppt3_pmpp_min_max
            // 
            resources.ApplyResources(this.label_mppt3_pmpp_min_max, "label_mppt3_pmpp_min_max");
            this.label_mppt3_pmpp_min_max.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt3_pmpp_min_max.Name = "label_mppt3_pmpp_min_max";
            // 
            // textBox_mppt3_umpp
            // 
            this.textBox_mppt3_umpp.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_mppt3_umpp, "textBox_mppt3_umpp");
            this.textBox_mppt3_umpp.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_mppt3_umpp.Name = "textBox_mppt3_umpp";
            this.textBox_mppt3_umpp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt3_umpp_KeyDown);
            this.textBox_mppt3_umpp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_mppt3_umpp.Leave += new System.EventHandler(this.textBox_mppt3_umpp_Leave);
            // 
            // label_mppt3_isc_A
            // 
            resources.ApplyResources(this.label_mppt3_isc_A, "label_mppt3_isc_A");
            this.label_mppt3_isc_A.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_mppt3_isc_A.Name = "label_mppt3_isc_A";
            // 
            // label_mppt3_pmpp_W
            // 
            resources.ApplyResources(this.label_mppt3_pmpp_W, "label_mppt3_pmpp_W");
        }
    }
}
