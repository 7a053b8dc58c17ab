/*
 * Lays out the sequence and MPPT tabs, applying localized resources and attaching event handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Easy_Power.Properties;

namespace Easy_Power {
    public partial class FunctionGen : Form {
        private void InitializeComponentPart7() {
            var resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FunctionGen));
            pictureBox_bat_dynamic_test.Image = Resources.psb9000_manual_graphics_battery_curve_3_en;
            pictureBox_bat_dynamic_test.Name = "pictureBox_bat_dynamic_test";
            pictureBox_bat_dynamic_test.TabStop = false;
            tabPage_sequence.BackColor = SystemColors.Control;
            tabPage_sequence.Controls.Add(groupBox_sequence_step5);
            tabPage_sequence.Controls.Add(groupBox_sequence_step4);
            tabPage_sequence.Controls.Add(groupBox_sequence_step3);
            tabPage_sequence.Controls.Add(groupBox_sequence_step2);
            tabPage_sequence.Controls.Add(groupBox_sequence_step1);
            tabPage_sequence.Controls.Add(pictureBox_sequence);
            resourceManager.ApplyResources(tabPage_sequence, "tabPage_sequence");
            tabPage_sequence.Name = "tabPage_sequence";
            // 
            // groupBox_sequence_step5
            // 
            groupBox_sequence_step5.Controls.Add(label_stop_sequence);
            groupBox_sequence_step5.Controls.Add(pictureBox_sequence_start);
            groupBox_sequence_step5.Controls.Add(label_start_sequence);
            groupBox_sequence_step5.Controls.Add(pictureBox_sequence_stop);
            resourceManager.ApplyResources(groupBox_sequence_step5, "groupBox_sequence_step5");
            groupBox_sequence_step5.Name = "groupBox_sequence_step5";
            groupBox_sequence_step5.TabStop = false;
            // 
            // label_stop_sequence
            // 
            resourceManager.ApplyResources(label_stop_sequence, "label_stop_sequence");
            label_stop_sequence.Name = "label_stop_sequence";
            // 
            // pictureBox_sequence_start
            // 
            pictureBox_sequence_start.BackColor = Color.Transparent;
            resourceManager.ApplyResources(pictureBox_sequence_start, "pictureBox_sequence_start");
            pictureBox_sequence_start.Image = Resources.button_play_grey_x48;
            pictureBox_sequence_start.Name = "pictureBox_sequence_start";
            pictureBox_sequence_start.TabStop = false;
            pictureBox_sequence_start.Click += new System.EventHandler(this.pictureBox_sequence_start_Click);
            pictureBox_sequence_start.MouseLeave += new System.EventHandler(this.pictureBox_sequence_start_MouseLeave);
            pictureBox_sequence_start.MouseHover += new System.EventHandler(this.pictureBox_sequence_start_MouseHover);
            // 
            // label_start_sequence
            // 
            resourceManager.ApplyResources(label_start_sequence, "label_start_sequence");
            label_start_sequence.Name = "label_start_sequence";
            // 
            // pictureBox_sequence_stop
            // 
            pictureBox_sequence_stop.BackColor = Color.Transparent;
            resourceManager.ApplyResources(pictureBox_sequence_stop, "pictureBox_sequence_stop");
            pictureBox_sequence_stop.Image = Resources.button_stop_solid_grey_x48;
            pictureBox_sequence_stop.Name = "pictureBox_sequence_stop";
            pictureBox_sequence_stop.TabStop = false;
            pictureBox_sequence_stop.Click += new System.EventHandler(this.pictureBox_sequence_stop_Click);
            pictureBox_sequence_stop.MouseLeave += new System.EventHandler(this.pictureBox_sequence_stop_MouseLeave);
            pictureBox_sequence_stop.MouseHover += new System.EventHandler(this.pictureBox_sequence_stop_MouseHover);
            // 
            // groupBox_sequence_step4
            // 
            groupBox_sequence_step4.Controls.Add(button_sequence_load);
            resourceManager.ApplyResources(groupBox_sequence_step4, "groupBox_sequence_step4");
            groupBox_sequence_step4.Name = "groupBox_sequence_step4";
            groupBox_sequence_step4.TabStop = false;
            // 
            // button_sequence_load
            // 
            button_sequence_load.BackColor = SystemColors.ScrollBar;
            button_sequence_load.BackgroundImage = Resources.Upload_Data_WIN;
            resourceManager.ApplyResources(button_sequence_load, "button_sequence_load");
            button_sequence_load.FlatAppearance.BorderColor = SystemColors.ScrollBar;
            button_sequence_load.Name = "button_sequence_load";
            button_sequence_load.UseVisualStyleBackColor = false;
            button_sequence_load.Click += new System.EventHandler(this.button_sequence_load_Click);
            button_sequence_load.MouseHover += new System.EventHandler(this.button_sequence_load_MouseHover);
            // 
            // groupBox_sequence_step3
            // 
            groupBox_sequence_step3.Controls.Add(button_show_graph_sequence);
            groupBox_sequence_step3.Controls.Add(panel_sequence_step3);
            resourceManager.ApplyResources(groupBox_sequence_step3, "groupBox_sequence_step3");
            groupBox_sequence_step3.Name = "groupBox_sequence_step3";
            groupBox_sequence_step3.TabStop = false;
            // 
            // button_show_graph_sequence
            // 
            resourceManager.ApplyResources(button_show_graph_sequence, "button_show_graph_sequence");
            button_show_graph_sequence.Name = "button_show_graph_sequence";
            button_show_graph_sequence.UseVisualStyleBackColor = true;
            button_show_graph_sequence.Click += new System.EventHandler(this.button_show_graph_sequence_Click);
            // 
            // panel_sequence_step3
            // 
            panel_sequence_step3.BackColor = SystemColors.HighlightText;
            panel_sequence_step3.Controls.Add(textBox_sequence_endSequence);
            panel_sequence_step3.Controls.Add(textBox_sequence_startSequence);
            panel_sequence_step3.Controls.Add(label_sequence_cycle_range);
            panel_sequence_step3.Controls.Add(textBox_sequence_cycle);
            panel_sequence_step3.Controls.Add(label_sequence_cycle);
            panel_sequence_step3.Controls.Add(label_sequence_startSequence);
            panel_sequence_step3.Controls.Add(label_sequence_endSequence);
            resourceManager.ApplyResources(panel_sequence_step3, "panel_sequence_step3");
            panel_sequence_step3.Name = "panel_sequence_step3";
            // 
            // textBox_sequence_endSequence
            // 
            textBox_sequence_endSequence.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_sequence_endSequence, "textBox_sequence_endSequence");
            textBox_sequence_endSequence.Name = "textBox_sequence_endSequence";
            textBox_sequence_endSequence.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sequence_endSequence_KeyDown);
            textBox_sequence_endSequence.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_sequence_endSequence.Leave += new System.EventHandler(this.textBox_sequence_endSequence_Leave);
            // 
            // textBox_sequence_startSequence
            // 
            textBox_sequence_startSequence.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_sequence_startSequence, "textBox_sequence_startSequence");
            textBox_sequence_startSequence.Name = "textBox_sequence_startSequence";
            textBox_sequence_startSequence.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sequence_startSequence_KeyDown);
            textBox_sequence_startSequence.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_sequence_startSequence.Leave += new System.EventHandler(this.textBox_sequence_startSequence_Leave);
            // 
            // label_sequence_cycle_range
            // 
            resourceManager.ApplyResources(label_sequence_cycle_range, "label_sequence_cycle_range");
            label_sequence_cycle_range.Name = "label_sequence_cycle_range";
            // 
            // textBox_sequence_cycle
            // 
            textBox_sequence_cycle.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_sequence_cycle, "textBox_sequence_cycle");
            textBox_sequence_cycle.ForeColor = SystemColors.WindowText;
            textBox_sequence_cycle.Name = "textBox_sequence_cycle";
            textBox_sequence_cycle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sequence_cycle_KeyDown);
            textBox_sequence_cycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_sequence_cycle.Leave += new System.EventHandler(this.textBox_sequence_cycle_Leave);
            // 
            // label_sequence_cycle
            // 
            resourceManager.ApplyResources(label_sequence_cycle, "label_sequence_cycle");
            label_sequence_cycle.BackColor = Color.Transparent;
            label_sequence_cycle.Name = "label_sequence_cycle";
            // 
            // label_sequence_startSequence
            // 
            resourceManager.ApplyResources(label_sequence_startSequence, "label_sequence_startSequence");
            label_sequence_startSequence.BackColor = Color.Transparent;
            label_sequence_startSequence.Name = "label_sequence_startSequence";
            // 
            // label_sequence_endSequence
            // 
            resourceManager.ApplyResources(label_sequence_endSequence, "label_sequence_endSequence");
            label_sequence_endSequence.BackColor = Color.Transparent;
            label_sequence_endSequence.Name = "label_sequence_endSequence";
            // 
            // groupBox_sequence_step2
            // 
            groupBox_sequence_step2.Controls.Add(button_sequence_save_file);
            groupBox_sequence_step2.Controls.Add(button_sequence_load_file);
            groupBox_sequence_step2.Controls.Add(button_sequence_get_device_data);
            groupBox_sequence_step2.Controls.Add(panel_sequence_step2);
            groupBox_sequence_step2.Controls.Add(numericUpDown_sequence_sequenceNum);
            groupBox_sequence_step2.Controls.Add(label_sequence_sequenceNum);
            resourceManager.ApplyResources(groupBox_sequence_step2, "groupBox_sequence_step2");
            groupBox_sequence_step2.Name = "groupBox_sequence_step2";
            groupBox_sequence_step2.TabStop = false;
            // 
            // button_sequence_save_file
            // 
            button_sequence_save_file.BackColor = SystemColors.ScrollBar;
            button_sequence_save_file.BackgroundImage = Resources.Save_Data_WIN;
            resourceManager.ApplyResources(button_sequence_save_file, "button_sequence_save_file");
            button_sequence_save_file.FlatAppearance.BorderColor = SystemColors.ScrollBar;
            button_sequence_save_file.Name = "button_sequence_save_file";
            button_sequence_save_file.UseVisualStyleBackColor = false;
            button_sequence_save_file.Click += new System.EventHandler(this.button_sequence_save_file_Click);
            button_sequence_save_file.MouseHover += new System.EventHandler(this.button_sequence_save_file_MouseHover);
            // 
            // button_sequence_load_file
            // 
            button_sequence_load_file.BackColor = SystemColors.ScrollBar;
            button_sequence_load_file.BackgroundImage = Resources.Open_Icon_WIN;
            resourceManager.ApplyResources(button_sequence_load_file, "button_sequence_load_file");
            button_sequence_load_file.FlatAppearance.BorderColor = SystemColors.ScrollBar;
            button_sequence_load_file.Name = "button_sequence_load_file";
            button_sequence_load_file.UseVisualStyleBackColor = false;
            button_sequence_load_file.Click += new System.EventHandler(this.button_sequence_load_file_Click);
            button_sequence_load_file.MouseHover += new System.EventHandler(this.button_sequence_load_file_MouseHover);
            // 
            // button_sequence_get_device_data
            // 
            button_sequence_get_device_data.BackColor = SystemColors.ScrollBar;
            button_sequence_get_device_data.BackgroundImage = Resources.Download_Data_WIN;
            resourceManager.ApplyResources(button_sequence_get_device_data, "button_sequence_get_device_data");
            button_sequence_get_device_data.FlatAppearance.BorderColor = SystemColors.ScrollBar;
            button_sequence_get_device_data.Name = "button_sequence_get_device_data";
            button_sequence_get_device_data.UseVisualStyleBackColor = false;
            button_sequence_get_device_data.Click += new System.EventHandler(this.button_sequence_get_device_data_Click);
            button_sequence_get_device_data.MouseHover += new System.EventHandler(this.button_sequence_get_device_data_MouseHover);
            // 
            // panel_sequence_step2
            // 
            panel_sequence_step2.BackColor = SystemColors.HighlightText;
            panel_sequence_step2.Controls.Add(label_sequence_time_range);
            panel_sequence_step2.Controls.Add(label_sequence_power_W);
            panel_sequence_step2.Controls.Add(label_sequence_current_range);
            panel_sequence_step2.Controls.Add(label_sequence_voltage_range);
            panel_sequence_step2.Controls.Add(label_sequence_W_min_max);
            panel_sequence_step2.Controls.Add(label_sequence_time_ms);
            panel_sequence_step2.Controls.Add(label_sequence_time);
            panel_sequence_step2.Controls.Add(label_sequence_power);
            panel_sequence_step2.Controls.Add(textBox_sequence_time);
            panel_sequence_step2.Controls.Add(label_sequence_V_min_max);
            panel_sequence_step2.Controls.Add(label_sequence_A_min_max);
            panel_sequence_step2.Controls.Add(textBox_sequence_power);
            panel_sequence_step2.Controls.Add(textBox_sequence_current);
            panel_sequence_step2.Controls.Add(textBox_sequence_voltage);
            panel_sequence_step2.Controls.Add(label_sequence_voltage);
            panel_sequence_step2.Controls.Add(label_sequence_current);
            resourceManager.ApplyResources(panel_sequence_step2, "panel_sequence_step2");
            panel_sequence_step2.Name = "panel_sequence_step2";
            // 
            // label_sequence_time_range
            // 
            resourceManager.ApplyResources(label_sequence_time_range, "label_sequence_time_range");
            label_sequence_time_range.Name = "label_sequence_time_range";
            // 
            // label_sequence_power_W
            // 
            resourceManager.ApplyResources(label_sequence_power_W, "label_sequence_power_W");
            label_sequence_power_W.Name = "label_sequence_power_W";
            // 
            // label_sequence_current_range
            // 
            resourceManager.ApplyResources(label_sequence_current_range, "label_sequence_current_range");
            label_sequence_current_range.Name = "label_sequence_current_range";
            // 
            // label_sequence_voltage_range
            // 
            resourceManager.ApplyResources(label_sequence_voltage_range, "label_sequence_voltage_range");
            label_sequence_voltage_range.Name = "label_sequence_voltage_range";
            // 
            // label_sequence_W_min_max
            // 
            resourceManager.ApplyResources(label_sequence_W_min_max, "label_sequence_W_min_max");
            label_sequence_W_min_max.Name = "label_sequence_W_min_max";
            // 
            // label_sequence_time_ms
            // 
            resourceManager.ApplyResources(label_sequence_time_ms, "label_sequence_time_ms");
            label_sequence_time_ms.Name = "label_sequence_time_ms";
            // 
            // label_sequence_time
            // 
            resourceManager.ApplyResources(label_sequence_time, "label_sequence_time");
            label_sequence_time.BackColor = Color.Transparent;
            label_sequence_time.Name = "label_sequence_time";
            // 
            // label_sequence_power
            // 
            resourceManager.ApplyResources(label_sequence_power, "label_sequence_power");
            label_sequence_power.BackColor = Color.Transparent;
            label_sequence_power.Name = "label_sequence_power";
            // 
            // textBox_sequence_time
            // 
            textBox_sequence_time.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_sequence_time, "textBox_sequence_time");
            textBox_sequence_time.ForeColor = SystemColors.WindowText;
            textBox_sequence_time.Name = "textBox_sequence_time";
            textBox_sequence_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sequence_time_KeyDown);
            textBox_sequence_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_sequence_time.Leave += new System.EventHandler(this.textBox_sequence_time_Leave);
            // 
            // label_sequence_V_min_max
            // 
            resourceManager.ApplyResources(label_sequence_V_min_max, "label_sequence_V_min_max");
            label_sequence_V_min_max.Name = "label_sequence_V_min_max";
            // 
            // label_sequence_A_min_max
            // 
            resourceManager.ApplyResources(label_sequence_A_min_max, "label_sequence_A_min_max");
            label_sequence_A_min_max.Name = "label_sequence_A_min_max";
            // 
            // textBox_sequence_power
            // 
            textBox_sequence_power.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_sequence_power, "textBox_sequence_power");
            textBox_sequence_power.Name = "textBox_sequence_power";
            textBox_sequence_power.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sequence_power_KeyDown);
            textBox_sequence_power.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_sequence_power.Leave += new System.EventHandler(this.textBox_sequence_power_Leave);
            // 
            // textBox_sequence_current
            // 
            textBox_sequence_current.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_sequence_current, "textBox_sequence_current");
            textBox_sequence_current.Name = "textBox_sequence_current";
            textBox_sequence_current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sequence_current_KeyDown);
            textBox_sequence_current.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_sequence_current.Leave += new System.EventHandler(this.textBox_sequence_current_Leave);
            // 
            // textBox_sequence_voltage
            // 
            textBox_sequence_voltage.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_sequence_voltage, "textBox_sequence_voltage");
            textBox_sequence_voltage.ForeColor = SystemColors.WindowText;
            textBox_sequence_voltage.Name = "textBox_sequence_voltage";
            textBox_sequence_voltage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_sequence_voltage_KeyDown);
            textBox_sequence_voltage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_sequence_voltage.Leave += new System.EventHandler(this.textBox_sequence_voltage_Leave);
            // 
            // label_sequence_voltage
            // 
            resourceManager.ApplyResources(label_sequence_voltage, "label_sequence_voltage");
            label_sequence_voltage.BackColor = Color.Transparent;
            label_sequence_voltage.Name = "label_sequence_voltage";
            // 
            // label_sequence_current
            // 
            resourceManager.ApplyResources(label_sequence_current, "label_sequence_current");
            label_sequence_current.BackColor = Color.Transparent;
            label_sequence_current.Name = "label_sequence_current";
            // 
            // numericUpDown_sequence_sequenceNum
            // 
            resourceManager.ApplyResources(numericUpDown_sequence_sequenceNum, "numericUpDown_sequence_sequenceNum");
            numericUpDown_sequence_sequenceNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDown_sequence_sequenceNum.Name = "numericUpDown_sequence_sequenceNum";
            numericUpDown_sequence_sequenceNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDown_sequence_sequenceNum.ValueChanged += new System.EventHandler(this.numericUpDown_sequence_sequenceNum_ValueChanged);
            // 
            // label_sequence_sequenceNum
            // 
            resourceManager.ApplyResources(label_sequence_sequenceNum, "label_sequence_sequenceNum");
            label_sequence_sequenceNum.BackColor = Color.Transparent;
            label_sequence_sequenceNum.Name = "label_sequence_sequenceNum";
            // 
            // groupBox_sequence_step1
            // 
            groupBox_sequence_step1.Controls.Add(panel_sequence_step1);
            resourceManager.ApplyResources(groupBox_sequence_step1, "groupBox_sequence_step1");
            groupBox_sequence_step1.Name = "groupBox_sequence_step1";
            groupBox_sequence_step1.TabStop = false;
            // 
            // panel_sequence_step1
            // 
            panel_sequence_step1.BackColor = SystemColors.HighlightText;
            panel_sequence_step1.Controls.Add(radioButton1);
            panel_sequence_step1.Controls.Add(radioButton2);
            resourceManager.ApplyResources(panel_sequence_step1, "panel_sequence_step1");
            panel_sequence_step1.Name = "panel_sequence_step1";
            // 
            // radioButton1
            // 
            resourceManager.ApplyResources(radioButton1, "radioButton1");
            radioButton1.Checked = true;
            radioButton1.Name = "radioButton1";
            radioButton1.TabStop = true;
            radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            resourceManager.ApplyResources(radioButton2, "radioButton2");
            radioButton2.Name = "radioButton2";
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // pictureBox_sequence
            // 
            pictureBox_sequence.BackColor = Color.Transparent;
            resourceManager.ApplyResources(pictureBox_sequence, "pictureBox_sequence");
            pictureBox_sequence.Image = Resources.FG_Simple_Seq_Pic1;
            pictureBox_sequence.Name = "pictureBox_sequence";
            pictureBox_sequence.TabStop = false;
            // 
            // tabPage_mppt
            // 
            tabPage_mppt.BackColor = SystemColors.Control;
            tabPage_mppt.Controls.Add(tabControl_mppt);
            resourceManager.ApplyResources(tabPage_mppt, "tabPage_mppt");
            tabPage_mppt.Name = "tabPage_mppt";
            // 
            // tabControl_mppt
            // 
            tabControl_mppt.Controls.Add(tabPage_mppt1);
            tabControl_mppt.Controls.Add(tabPage_mppt2);
            tabControl_mppt.Controls.Add(tabPage_mppt3);
            tabControl_mppt.Controls.Add(tabPage_mppt4);
            resourceManager.ApplyResources(tabControl_mppt, "tabControl_mppt");
            tabControl_mppt.Name = "tabControl_mppt";
            tabControl_mppt.SelectedIndex = 0;
            tabControl_mppt.SelectedIndexChanged += new System.EventHandler(this.tabControl_mppt_SelectedIndexChanged);
            // 
            // tabPage_mppt1
            // 
            tabPage_mppt1.BackColor = SystemColors.Control;
            tabPage_mppt1.Controls.Add(groupBox_mppt1_step2);
            tabPage_mppt1.Controls.Add(groupBox_mppt1_step3);
            tabPage_mppt1.Controls.Add(groupBox_mppt1_step1);
            tabPage_mppt1.Controls.Add(pictureBox_mppt1);
            resourceManager.ApplyResources(tabPage_mppt1, "tabPage_mppt1");
            tabPage_mppt1.Name = "tabPage_mppt1";
            // 
            // groupBox_mppt1_step2
            // 
            groupBox_mppt1_step2.Controls.Add(button_load_mppt1);
            resourceManager.ApplyResources(groupBox_mppt1_step2, "groupBox_mppt1_step2");
            groupBox_mppt1_step2.Name = "groupBox_mppt1_step2";
            groupBox_mppt1_step2.TabStop = false;
            // 
            // button_load_mppt1
            // 
            button_load_mppt1.BackColor = SystemColors.ScrollBar;
            button_load_mppt1.BackgroundImage = Resources.Upload_Data_WIN;
            resourceManager.ApplyResources(button_load_mppt1, "button_load_mppt1");
            button_load_mppt1.FlatAppearance.BorderColor = SystemColors.ScrollBar;
            button_load_mppt1.Name = "button_load_mppt1";
            button_load_mppt1.UseVisualStyleBackColor = false;
            button_load_mppt1.Click += new System.EventHandler(this.button_load_mppt1_Click);
            button_load_mppt1.MouseHover += new System.EventHandler(this.button_load_mppt1_MouseHover);
            // 
            // groupBox_mppt1_step3
            // 
            groupBox_mppt1_step3.Controls.Add(label_mppt1_pmpp_W);
            groupBox_mppt1_step3.Controls.Add(pictureBox_mppt1_start);
            groupBox_mppt1_step3.Controls.Add(label_start_mppt1);
            groupBox_mppt1_step3.Controls.Add(label_mppt1_impp_A);
            groupBox_mppt1_step3.Controls.Add(pictureBox_mppt1_stop);
            groupBox_mppt1_step3.Controls.Add(label_mppt1_umpp_V);
            groupBox_mppt1_step3.Controls.Add(label_stop_mppt1);
            groupBox_mppt1_step3.Controls.Add(label_mppt1_umpp);
            groupBox_mppt1_step3.Controls.Add(label_mppt1_umpp_name);
            groupBox_mppt1_step3.Controls.Add(label_mppt1_impp_name);
            groupBox_mppt1_step3.Controls.Add(label_mppt1_impp);
            groupBox_mppt1_step3.Controls.Add(label_mppt1_pmpp_name);
            groupBox_mppt1_step3.Controls.Add(label_mppt1_pmpp);
            resourceManager.ApplyResources(groupBox_mppt1_step3, "groupBox_mppt1_step3");
            groupBox_mppt1_step3.Name = "groupBox_mppt1_step3";
            groupBox_mppt1_step3.TabStop = false;
            // 
            // label_mppt1_pmpp_W
            // 
            resourceManager.ApplyResources(label_mppt1_pmpp_W, "label_mppt1_pmpp_W");
            label_mppt1_pmpp_W.Name = "label_mppt1_pmpp_W";
            // 
            // pictureBox_mppt1_start
            // 
            pictureBox_mppt1_start.BackColor = Color.Transparent;
            resourceManager.ApplyResources(pictureBox_mppt1_start, "pictureBox_mppt1_start");
            pictureBox_mppt1_start.Image = Resources.button_play_grey_x48;
            pictureBox_mppt1_start.Name = "pictureBox_mppt1_start";
            pictureBox_mppt1_start.TabStop = false;
            pictureBox_mppt1_start.Click += new System.EventHandler(this.pictureBox_mppt1_start_Click);
            pictureBox_mppt1_start.MouseLeave += new System.EventHandler(this.pictureBox_mppt1_start_MouseLeave);
            pictureBox_mppt1_start.MouseHover += new System.EventHandler(this.pictureBox_mppt1_start_MouseHover);
            // 
            // label_start_mppt1
            // 
            resourceManager.ApplyResources(label_start_mppt1, "label_start_mppt1");
            label_start_mppt1.BackColor = Color.Transparent;
            label_start_mppt1.Name = "label_start_mppt1";
            // 
            // label_mppt1_impp_A
            // 
            resourceManager.ApplyResources(label_mppt1_impp_A, "label_mppt1_impp_A");
            label_mppt1_impp_A.Name = "label_mppt1_impp_A";
            // 
            // pictureBox_mppt1_stop
            // 
            pictureBox_mppt1_stop.BackColor = Color.Transparent;
            resourceManager.ApplyResources(pictureBox_mppt1_stop, "pictureBox_mppt1_stop");
            pictureBox_mppt1_stop.Image = Resources.button_stop_solid_grey_x48;
            pictureBox_mppt1_stop.Name = "pictureBox_mppt1_stop";
            pictureBox_mppt1_stop.TabStop = false;
            pictureBox_mppt1_stop.Click += new System.EventHandler(this.pictureBox_mppt1_stop_Click);
            pictureBox_mppt1_stop.MouseLeave += new System.EventHandler(this.pictureBox_mppt1_stop_MouseLeave);
            pictureBox_mppt1_stop.MouseHover += new System.EventHandler(this.pictureBox_mppt1_stop_MouseHover);
            // 
            // label_mppt1_umpp_V
            // 
            resourceManager.ApplyResources(label_mppt1_umpp_V, "label_mppt1_umpp_V");
            label_mppt1_umpp_V.Name = "label_mppt1_umpp_V";
            // 
            // label_stop_mppt1
            // 
            resourceManager.ApplyResources(label_stop_mppt1, "label_stop_mppt1");
            label_stop_mppt1.BackColor = Color.Transparent;
            label_stop_mppt1.Name = "label_stop_mppt1";
            // 
            // label_mppt1_umpp
            // 
            resourceManager.ApplyResources(label_mppt1_umpp, "label_mppt1_umpp");
            label_mppt1_umpp.BackColor = Color.Transparent;
            label_mppt1_umpp.Name = "label_mppt1_umpp";
            // 
            // label_mppt1_umpp_name
            // 
            resourceManager.ApplyResources(label_mppt1_umpp_name, "label_mppt1_umpp_name");
            label_mppt1_umpp_name.BackColor = Color.Transparent;
            label_mppt1_umpp_name.Name = "label_mppt1_umpp_name";
            // 
            // label_mppt1_impp_name
            // 
            resourceManager.ApplyResources(label_mppt1_impp_name, "label_mppt1_impp_name");
            label_mppt1_impp_name.BackColor = Color.Transparent;
            label_mppt1_impp_name.Name = "label_mppt1_impp_name";
            // 
            // label_mppt1_impp
            // 
            resourceManager.ApplyResources(label_mppt1_impp, "label_mppt1_impp");
            label_mppt1_impp.BackColor = Color.Transparent;
            label_mppt1_impp.Name = "label_mppt1_impp";
            // 
            // label_mppt1_pmpp_name
            // 
            resourceManager.ApplyResources(label_mppt1_pmpp_name, "label_mppt1_pmpp_name");
            label_mppt1_pmpp_name.BackColor = Color.Transparent;
            label_mppt1_pmpp_name.Name = "label_mppt1_pmpp_name";
            // 
            // label_mppt1_pmpp
            // 
            resourceManager.ApplyResources(label_mppt1_pmpp, "label_mppt1_pmpp");
            label_mppt1_pmpp.BackColor = Color.Transparent;
            label_mppt1_pmpp.Name = "label_mppt1_pmpp";
            // 
            // groupBox_mppt1_step1
            // 
            groupBox_mppt1_step1.Controls.Add(label_mppt1_isc_A);
            groupBox_mppt1_step1.Controls.Add(label_mppt1_uoc);
            groupBox_mppt1_step1.Controls.Add(label_mppt1_isc_min_max);
            groupBox_mppt1_step1.Controls.Add(textBox_mppt1_interval);
            groupBox_mppt1_step1.Controls.Add(textBox_mppt1_isc);
            groupBox_mppt1_step1.Controls.Add(label_mppt1_interval);
            groupBox_mppt1_step1.Controls.Add(label_mppt1_isc);
            groupBox_mppt1_step1.Controls.Add(label_mppt1_interval_ms);
            groupBox_mppt1_step1.Controls.Add(label_mppt1_uoc_v);
            groupBox_mppt1_step1.Controls.Add(label_mppt1_interval_range);
            groupBox_mppt1_step1.Controls.Add(label_mppt1_uoc_min_max);
            groupBox_mppt1_step1.Controls.Add(textBox_mppt1_uoc);
            resourceManager.ApplyResources(groupBox_mppt1_step1, "groupBox_mppt1_step1");
            groupBox_mppt1_step1.Name = "groupBox_mppt1_step1";
            groupBox_mppt1_step1.TabStop = false;
            // 
            // label_mppt1_isc_A
            // 
            resourceManager.ApplyResources(label_mppt1_isc_A, "label_mppt1_isc_A");
            label_mppt1_isc_A.Name = "label_mppt1_isc_A";
            // 
            // label_mppt1_uoc
            // 
            resourceManager.ApplyResources(label_mppt1_uoc, "label_mppt1_uoc");
            label_mppt1_uoc.BackColor = Color.Transparent;
            label_mppt1_uoc.Name = "label_mppt1_uoc";
            // 
            // label_mppt1_isc_min_max
            // 
            resourceManager.ApplyResources(label_mppt1_isc_min_max, "label_mppt1_isc_min_max");
            label_mppt1_isc_min_max.Name = "label_mppt1_isc_min_max";
            // 
            // textBox_mppt1_interval
            // 
            textBox_mppt1_interval.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_mppt1_interval, "textBox_mppt1_interval");
            textBox_mppt1_interval.Name = "textBox_mppt1_interval";
            textBox_mppt1_interval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt1_interval_KeyDown);
            textBox_mppt1_interval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_mppt1_interval.Leave += new System.EventHandler(this.textBox_mppt1_interval_Leave);
            // 
            // textBox_mppt1_isc
            // 
            textBox_mppt1_isc.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_mppt1_isc, "textBox_mppt1_isc");
            textBox_mppt1_isc.ForeColor = SystemColors.WindowText;
            textBox_mppt1_isc.Name = "textBox_mppt1_isc";
            textBox_mppt1_isc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt1_isc_KeyDown);
            textBox_mppt1_isc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_mppt1_isc.Leave += new System.EventHandler(this.textBox_mppt1_isc_Leave);
            // 
            // label_mppt1_interval
            // 
            resourceManager.ApplyResources(label_mppt1_interval, "label_mppt1_interval");
            label_mppt1_interval.BackColor = Color.Transparent;
            label_mppt1_interval.Name = "label_mppt1_interval";
            // 
            // label_mppt1_isc
            // 
            resourceManager.ApplyResources(label_mppt1_isc, "label_mppt1_isc");
            label_mppt1_isc.BackColor = Color.Transparent;
            label_mppt1_isc.Name = "label_mppt1_isc";
            // 
            // label_mppt1_interval_ms
            // 
            resourceManager.ApplyResources(label_mppt1_interval_ms, "label_mppt1_interval_ms");
            label_mppt1_interval_ms.Name = "label_mppt1_interval_ms";
            // 
            // label_mppt1_uoc_v
            // 
            resourceManager.ApplyResources(label_mppt1_uoc_v, "label_mppt1_uoc_v");
            label_mppt1_uoc_v.Name = "label_mppt1_uoc_v";
            // 
            // label_mppt1_interval_range
            // 
            resourceManager.ApplyResources(label_mppt1_interval_range, "label_mppt1_interval_range");
            label_mppt1_interval_range.Name = "label_mppt1_interval_range";
            // 
            // label_mppt1_uoc_min_max
            // 
            resourceManager.ApplyResources(label_mppt1_uoc_min_max, "label_mppt1_uoc_min_max");
            label_mppt1_uoc_min_max.Name = "label_mppt1_uoc_min_max";
            // 
            // textBox_mppt1_uoc
            // 
            textBox_mppt1_uoc.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_mppt1_uoc, "textBox_mppt1_uoc");
            textBox_mppt1_uoc.ForeColor = SystemColors.WindowText;
            textBox_mppt1_uoc.Name = "textBox_mppt1_uoc";
            textBox_mppt1_uoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt1_uoc_KeyDown);
            textBox_mppt1_uoc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_mppt1_uoc.Leave += new System.EventHandler(this.textBox_mppt1_uoc_Leave);
            // 
            // pictureBox_mppt1
            // 
            pictureBox_mppt1.BackColor = Color.Transparent;
            resourceManager.ApplyResources(pictureBox_mppt1, "pictureBox_mppt1");
            pictureBox_mppt1.Image = Resources.MPP_1_pic2;
            pictureBox_mppt1.Name = "pictureBox_mppt1";
            pictureBox_mppt1.TabStop = false;
            // 
            // tabPage_mppt2
            // 
            tabPage_mppt2.BackColor = SystemColors.Control;
            tabPage_mppt2.Controls.Add(groupBox_mppt2_step2);
            tabPage_mppt2.Controls.Add(groupBox_mppt2_step3);
            tabPage_mppt2.Controls.Add(groupBox_mppt2_step1);
            tabPage_mppt2.Controls.Add(pictureBox_mppt2);
            resourceManager.ApplyResources(tabPage_mppt2, "tabPage_mppt2");
            tabPage_mppt2.Name = "tabPage_mppt2";
            // 
            // groupBox_mppt2_step2
            // 
            groupBox_mppt2_step2.Controls.Add(button_load_mppt2);
            resourceManager.ApplyResources(groupBox_mppt2_step2, "groupBox_mppt2_step2");
            groupBox_mppt2_step2.Name = "groupBox_mppt2_step2";
            groupBox_mppt2_step2.TabStop = false;
            // 
            // button_load_mppt2
            // 
            button_load_mppt2.BackColor = SystemColors.ScrollBar;
            button_load_mppt2.BackgroundImage = Resources.Upload_Data_WIN;
            resourceManager.ApplyResources(button_load_mppt2, "button_load_mppt2");
            button_load_mppt2.FlatAppearance.BorderColor = SystemColors.ScrollBar;
            button_load_mppt2.Name = "button_load_mppt2";
            button_load_mppt2.UseVisualStyleBackColor = false;
            button_load_mppt2.Click += new System.EventHandler(this.button_load_mppt2_Click);
            button_load_mppt2.MouseHover += new System.EventHandler(this.button_load_mppt2_MouseHover);
            // 
            // groupBox_mppt2_step3
            // 
            groupBox_mppt2_step3.Controls.Add(label_mppt2_pmpp_W);
            groupBox_mppt2_step3.Controls.Add(label_mppt2_impp_A);
            groupBox_mppt2_step3.Controls.Add(label_mppt2_umpp_V);
            groupBox_mppt2_step3.Controls.Add(pictureBox_mppt2_stop);
            groupBox_mppt2_step3.Controls.Add(label_mppt2_umpp);
            groupBox_mppt2_step3.Controls.Add(label_stop_mppt2);
            groupBox_mppt2_step3.Controls.Add(label_mppt2_umpp_name);
            groupBox_mppt2_step3.Controls.Add(label_mppt2_impp_name);
            groupBox_mppt2_step3.Controls.Add(pictureBox_mppt2_start);
            groupBox_mppt2_step3.Controls.Add(label_mppt2_impp);
            groupBox_mppt2_step3.Controls.Add(label_start_mppt2);
            groupBox_mppt2_step3.Controls.Add(label_mppt2_pmpp_name);
            groupBox_mppt2_step3.Controls.Add(label_mppt2_pmpp);
            resourceManager.ApplyResources(groupBox_mppt2_step3, "groupBox_mppt2_step3");
            groupBox_mppt2_step3.Name = "groupBox_mppt2_step3";
            groupBox_mppt2_step3.TabStop = false;
            // 
            // label_mppt2_pmpp_W
            // 
            resourceManager.ApplyResources(label_mppt2_pmpp_W, "label_mppt2_pmpp_W");
            label_mppt2_pmpp_W.Name = "label_mppt2_pmpp_W";
            // 
            // label_mppt2_impp_A
            // 
            resourceManager.ApplyResources(label_mppt2_impp_A, "label_mppt2_impp_A");
            label_mppt2_impp_A.Name = "label_mppt2_impp_A";
            // 
            // label_mppt2_umpp_V
            // 
            resourceManager.ApplyResources(label_mppt2_umpp_V, "label_mppt2_umpp_V");
            label_mppt2_umpp_V.Name = "label_mppt2_umpp_V";
            // 
            // pictureBox_mppt2_stop
            // 
            pictureBox_mppt2_stop.BackColor = Color.Transparent;
            resourceManager.ApplyResources(pictureBox_mppt2_stop, "pictureBox_mppt2_stop");
            pictureBox_mppt2_stop.Image = Resources.button_stop_solid_grey_x48;
            pictureBox_mppt2_stop.Name = "pictureBox_mppt2_stop";
            pictureBox_mppt2_stop.TabStop = false;
            pictureBox_mppt2_stop.Click += new System.EventHandler(this.pictureBox_mppt2_stop_Click);
            pictureBox_mppt2_stop.MouseLeave += new System.EventHandler(this.pictureBox_mppt2_stop_MouseLeave);
            pictureBox_mppt2_stop.MouseHover += new System.EventHandler(this.pictureBox_mppt2_stop_MouseHover);
            // 
            // label_mppt2_umpp
            // 
            resourceManager.ApplyResources(label_mppt2_umpp, "label_mppt2_umpp");
            label_mppt2_umpp.BackColor = Color.Transparent;
            label_mppt2_umpp.Name = "label_mppt2_umpp";
            // 
            // label_stop_mppt2
            // 
            resourceManager.ApplyResources(label_stop_mppt2, "label_stop_mppt2");
            label_stop_mppt2.BackColor = Color.Transparent;
            label_stop_mppt2.Name = "label_stop_mppt2";
            // 
            // label_mppt2_umpp_name
            // 
            resourceManager.ApplyResources(label_mppt2_umpp_name, "label_mppt2_umpp_name");
            label_mppt2_umpp_name.BackColor = Color.Transparent;
            label_mppt2_umpp_name.Name = "label_mppt2_umpp_name";
            // 
            // label_mppt2_impp_name
            // 
            resourceManager.ApplyResources(label_mppt2_impp_name, "label_mppt2_impp_name");
            label_mppt2_impp_name.BackColor = Color.Transparent;
            label_mppt2_impp_name.Name = "label_mppt2_impp_name";
            // 
            // pictureBox_mppt2_start
            // 
            pictureBox_mppt2_start.BackColor = Color.Transparent;
            resourceManager.ApplyResources(pictureBox_mppt2_start, "pictureBox_mppt2_start");
            pictureBox_mppt2_start.Image = Resources.button_play_grey_x48;
            pictureBox_mppt2_start.Name = "pictureBox_mppt2_start";
            pictureBox_mppt2_start.TabStop = false;
            pictureBox_mppt2_start.Click += new System.EventHandler(this.pictureBox_mppt2_start_Click);
            pictureBox_mppt2_start.MouseLeave += new System.EventHandler(this.pictureBox_mppt2_start_MouseLeave);
            pictureBox_mppt2_start.MouseHover += new System.EventHandler(this.pictureBox_mppt2_start_MouseHover);
            // 
            // label_mppt2_impp
            // 
            resourceManager.ApplyResources(label_mppt2_impp, "label_mppt2_impp");
            label_mppt2_impp.BackColor = Color.Transparent;
            label_mppt2_impp.Name = "label_mppt2_impp";
            // 
            // label_start_mppt2
            // 
            resourceManager.ApplyResources(label_start_mppt2, "label_start_mppt2");
            label_start_mppt2.BackColor = Color.Transparent;
            label_start_mppt2.Name = "label_start_mppt2";
            // 
            // label_mppt2_pmpp_name
            // 
            resourceManager.ApplyResources(label_mppt2_pmpp_name, "label_mppt2_pmpp_name");
            label_mppt2_pmpp_name.BackColor = Color.Transparent;
            label_mppt2_pmpp_name.Name = "label_mppt2_pmpp_name";
            // 
            // label_mppt2_pmpp
            // 
            resourceManager.ApplyResources(label_mppt2_pmpp, "label_mppt2_pmpp");
            label_mppt2_pmpp.BackColor = Color.Transparent;
            label_mppt2_pmpp.Name = "label_mppt2_pmpp";
            // 
            // groupBox_mppt2_step1
            // 
            groupBox_mppt2_step1.Controls.Add(label_mppt2_delta_p_W);
            groupBox_mppt2_step1.Controls.Add(label_mppt2_uoc);
            groupBox_mppt2_step1.Controls.Add(label_mppt2_delta_p_range);
            groupBox_mppt2_step1.Controls.Add(textBox_mppt2_interval);
            groupBox_mppt2_step1.Controls.Add(textBox_mppt2_delta_p);
            groupBox_mppt2_step1.Controls.Add(label_mppt2_interval);
            groupBox_mppt2_step1.Controls.Add(label_mppt2_delta_p);
            groupBox_mppt2_step1.Controls.Add(label_mppt2_interval_ms);
            groupBox_mppt2_step1.Controls.Add(label_mppt2_isc_A);
            groupBox_mppt2_step1.Controls.Add(label_mppt2_interval_range);
            groupBox_mppt2_step1.Controls.Add(label_mppt2_isc_min_max);
            groupBox_mppt2_step1.Controls.Add(textBox_mppt2_uoc);
            groupBox_mppt2_step1.Controls.Add(textBox_mppt2_isc);
            groupBox_mppt2_step1.Controls.Add(label_mppt2_uoc_min_max);
            groupBox_mppt2_step1.Controls.Add(label_mppt2_isc);
            groupBox_mppt2_step1.Controls.Add(label_mppt2_uoc_V);
            resourceManager.ApplyResources(groupBox_mppt2_step1, "groupBox_mppt2_step1");
            groupBox_mppt2_step1.Name = "groupBox_mppt2_step1";
            groupBox_mppt2_step1.TabStop = false;
            // 
            // label_mppt2_delta_p_W
            // 
            resourceManager.ApplyResources(label_mppt2_delta_p_W, "label_mppt2_delta_p_W");
            label_mppt2_delta_p_W.Name = "label_mppt2_delta_p_W";
            // 
            // label_mppt2_uoc
            // 
            resourceManager.ApplyResources(label_mppt2_uoc, "label_mppt2_uoc");
            label_mppt2_uoc.BackColor = Color.Transparent;
            label_mppt2_uoc.Name = "label_mppt2_uoc";
            // 
            // label_mppt2_delta_p_range
            // 
            resourceManager.ApplyResources(label_mppt2_delta_p_range, "label_mppt2_delta_p_range");
            label_mppt2_delta_p_range.Name = "label_mppt2_delta_p_range";
            // 
            // textBox_mppt2_interval
            // 
            textBox_mppt2_interval.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_mppt2_interval, "textBox_mppt2_interval");
            textBox_mppt2_interval.Name = "textBox_mppt2_interval";
            textBox_mppt2_interval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt2_interval_KeyDown);
            textBox_mppt2_interval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_mppt2_interval.Leave += new System.EventHandler(this.textBox_mppt2_interval_Leave);
            // 
            // textBox_mppt2_delta_p
            // 
            textBox_mppt2_delta_p.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_mppt2_delta_p, "textBox_mppt2_delta_p");
            textBox_mppt2_delta_p.ForeColor = SystemColors.WindowText;
            textBox_mppt2_delta_p.Name = "textBox_mppt2_delta_p";
            textBox_mppt2_delta_p.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt2_delta_p_KeyDown);
            textBox_mppt2_delta_p.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_mppt2_delta_p.Leave += new System.EventHandler(this.textBox_mppt2_delta_p_Leave);
            // 
            // label_mppt2_interval
            // 
            resourceManager.ApplyResources(label_mppt2_interval, "label_mppt2_interval");
            label_mppt2_interval.BackColor = Color.Transparent;
            label_mppt2_interval.Name = "label_mppt2_interval";
            // 
            // label_mppt2_delta_p
            // 
            resourceManager.ApplyResources(label_mppt2_delta_p, "label_mppt2_delta_p");
            label_mppt2_delta_p.BackColor = Color.Transparent;
            label_mppt2_delta_p.Name = "label_mppt2_delta_p";
            // 
            // label_mppt2_interval_ms
            // 
            resourceManager.ApplyResources(label_mppt2_interval_ms, "label_mppt2_interval_ms");
            label_mppt2_interval_ms.Name = "label_mppt2_interval_ms";
            // 
            // label_mppt2_isc_A
            // 
            resourceManager.ApplyResources(label_mppt2_isc_A, "label_mppt2_isc_A");
            label_mppt2_isc_A.Name = "label_mppt2_isc_A";
            // 
            // label_mppt2_interval_range
            // 
            resourceManager.ApplyResources(label_mppt2_interval_range, "label_mppt2_interval_range");
            label_mppt2_interval_range.Name = "label_mppt2_interval_range";
            // 
            // label_mppt2_isc_min_max
            // 
            resourceManager.ApplyResources(label_mppt2_isc_min_max, "label_mppt2_isc_min_max");
            label_mppt2_isc_min_max.Name = "label_mppt2_isc_min_max";
            // 
            // textBox_mppt2_uoc
            // 
            textBox_mppt2_uoc.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_mppt2_uoc, "textBox_mppt2_uoc");
            textBox_mppt2_uoc.ForeColor = SystemColors.WindowText;
            textBox_mppt2_uoc.Name = "textBox_mppt2_uoc";
            textBox_mppt2_uoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt2_uoc_KeyDown);
            textBox_mppt2_uoc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_mppt2_uoc.Leave += new System.EventHandler(this.textBox_mppt2_uoc_Leave);
            // 
            // textBox_mppt2_isc
            // 
            textBox_mppt2_isc.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_mppt2_isc, "textBox_mppt2_isc");
            textBox_mppt2_isc.ForeColor = SystemColors.WindowText;
            textBox_mppt2_isc.Name = "textBox_mppt2_isc";
            textBox_mppt2_isc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt2_isc_KeyDown);
            textBox_mppt2_isc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_mppt2_isc.Leave += new System.EventHandler(this.textBox_mppt2_isc_Leave);
            // 
            // label_mppt2_uoc_min_max
            // 
            resourceManager.ApplyResources(label_mppt2_uoc_min_max, "label_mppt2_uoc_min_max");
            label_mppt2_uoc_min_max.Name = "label_mppt2_uoc_min_max";
            // 
            // label_mppt2_isc
            // 
            resourceManager.ApplyResources(label_mppt2_isc, "label_mppt2_isc");
            label_mppt2_isc.BackColor = Color.Transparent;
            label_mppt2_isc.Name = "label_mppt2_isc";
            // 
            // label_mppt2_uoc_V
            // 
            resourceManager.ApplyResources(label_mppt2_uoc_V, "label_mppt2_uoc_V");
            label_mppt2_uoc_V.Name = "label_mppt2_uoc_V";
            // 
            // pictureBox_mppt2
            // 
            pictureBox_mppt2.BackColor = Color.Transparent;
            resourceManager.ApplyResources(pictureBox_mppt2, "pictureBox_mppt2");
            pictureBox_mppt2.Image = Resources.MPP_2_pic1;
            pictureBox_mppt2.Name = "pictureBox_mppt2";
            pictureBox_mppt2.TabStop = false;
            // 
            // tabPage_mppt3
            // 
            tabPage_mppt3.BackColor = SystemColors.Control;
            tabPage_mppt3.Controls.Add(groupBox_mppt3_step2);
            tabPage_mppt3.Controls.Add(groupBox_mppt3_step3);
            tabPage_mppt3.Controls.Add(groupBox_mppt3_step1);
            tabPage_mppt3.Controls.Add(pictureBox_mppt3);
            resourceManager.ApplyResources(tabPage_mppt3, "tabPage_mppt3");
            tabPage_mppt3.Name = "tabPage_mppt3";
            // 
            // groupBox_mppt3_step2
            // 
            groupBox_mppt3_step2.Controls.Add(button_load_mppt3);
            resourceManager.ApplyResources(groupBox_mppt3_step2, "groupBox_mppt3_step2");
            groupBox_mppt3_step2.Name = "groupBox_mppt3_step2";
            groupBox_mppt3_step2.TabStop = false;
            // 
            // button_load_mppt3
            // 
            button_load_mppt3.BackColor = SystemColors.ScrollBar;
            button_load_mppt3.BackgroundImage = Resources.Upload_Data_WIN;
            resourceManager.ApplyResources(button_load_mppt3, "button_load_mppt3");
            button_load_mppt3.FlatAppearance.BorderColor = SystemColors.ScrollBar;
            button_load_mppt3.Name = "button_load_mppt3";
            button_load_mppt3.UseVisualStyleBackColor = false;
            button_load_mppt3.Click += new System.EventHandler(this.button_load_mppt3_Click);
            button_load_mppt3.MouseHover += new System.EventHandler(this.button_load_mppt3_MouseHover);
            // 
            // groupBox_mppt3_step3
            // 
            groupBox_mppt3_step3.Controls.Add(pictureBox_mppt3_stop);
            groupBox_mppt3_step3.Controls.Add(label_stop_mppt3);
            groupBox_mppt3_step3.Controls.Add(pictureBox_mppt3_start);
            groupBox_mppt3_step3.Controls.Add(label_start_mppt3);
            resourceManager.ApplyResources(groupBox_mppt3_step3, "groupBox_mppt3_step3");
            groupBox_mppt3_step3.Name = "groupBox_mppt3_step3";
            groupBox_mppt3_step3.TabStop = false;
            // 
            // pictureBox_mppt3_stop
            // 
            pictureBox_mppt3_stop.BackColor = Color.Transparent;
            resourceManager.ApplyResources(pictureBox_mppt3_stop, "pictureBox_mppt3_stop");
            pictureBox_mppt3_stop.Image = Resources.button_stop_solid_grey_x48;
            pictureBox_mppt3_stop.Name = "pictureBox_mppt3_stop";
            pictureBox_mppt3_stop.TabStop = false;
            pictureBox_mppt3_stop.Click += new System.EventHandler(this.pictureBox_mppt3_stop_Click);
            pictureBox_mppt3_stop.MouseLeave += new System.EventHandler(this.pictureBox_mppt3_stop_MouseLeave);
            pictureBox_mppt3_stop.MouseHover += new System.EventHandler(this.pictureBox_mppt3_stop_MouseHover);
            // 
            // label_stop_mppt3
            // 
            resourceManager.ApplyResources(label_stop_mppt3, "label_stop_mppt3");
            label_stop_mppt3.BackColor = Color.Transparent;
            label_stop_mppt3.Name = "label_stop_mppt3";
            // 
            // pictureBox_mppt3_start
            // 
            pictureBox_mppt3_start.BackColor = Color.Transparent;
            resourceManager.ApplyResources(pictureBox_mppt3_start, "pictureBox_mppt3_start");
            pictureBox_mppt3_start.Image = Resources.button_play_grey_x48;
            pictureBox_mppt3_start.Name = "pictureBox_mppt3_start";
            pictureBox_mppt3_start.TabStop = false;
            pictureBox_mppt3_start.Click += new System.EventHandler(this.pictureBox_mppt3_start_Click);
            pictureBox_mppt3_start.MouseLeave += new System.EventHandler(this.pictureBox_mppt3_start_MouseLeave);
            pictureBox_mppt3_start.MouseHover += new System.EventHandler(this.pictureBox_mppt3_start_MouseHover);
            // 
            // label_start_mppt3
            // 
            resourceManager.ApplyResources(label_start_mppt3, "label_start_mppt3");
            label_start_mppt3.BackColor = Color.Transparent;
            label_start_mppt3.Name = "label_start_mppt3";
            // 
            // groupBox_mppt3_step1
            // 
            groupBox_mppt3_step1.Controls.Add(label_mppt3_uoc_V);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_uoc);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_uoc_min_max);
            groupBox_mppt3_step1.Controls.Add(textBox_mppt3_interval);
            groupBox_mppt3_step1.Controls.Add(textBox_mppt3_uoc);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_interval);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_interval_ms);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_isc_A);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_interval_range);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_isc_min_max);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_umpp);
            groupBox_mppt3_step1.Controls.Add(textBox_mppt3_isc);
            groupBox_mppt3_step1.Controls.Add(textBox_mppt3_umpp);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_isc);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_umpp_min_max);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_delta_p_W);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_umpp_V);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_delta_p_range);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_pmpp);
            groupBox_mppt3_step1.Controls.Add(textBox_mppt3_delta_p);
            groupBox_mppt3_step1.Controls.Add(textBox_mppt3_pmpp);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_delta_p);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_pmpp_min_max);
            groupBox_mppt3_step1.Controls.Add(label_mppt3_pmpp_W);
            resourceManager.ApplyResources(groupBox_mppt3_step1, "groupBox_mppt3_step1");
            groupBox_mppt3_step1.Name = "groupBox_mppt3_step1";
            groupBox_mppt3_step1.TabStop = false;
            // 
            // label_mppt3_uoc_V
            // 
            resourceManager.ApplyResources(label_mppt3_uoc_V, "label_mppt3_uoc_V");
            label_mppt3_uoc_V.Name = "label_mppt3_uoc_V";
            // 
            // label_mppt3_uoc
            // 
            resourceManager.ApplyResources(label_mppt3_uoc, "label_mppt3_uoc");
            label_mppt3_uoc.BackColor = Color.Transparent;
            label_mppt3_uoc.Name = "label_mppt3_uoc";
            // 
            // label_mppt3_uoc_min_max
            // 
            resourceManager.ApplyResources(label_mppt3_uoc_min_max, "label_mppt3_uoc_min_max");
            label_mppt3_uoc_min_max.Name = "label_mppt3_uoc_min_max";
            // 
            // textBox_mppt3_interval
            // 
            textBox_mppt3_interval.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_mppt3_interval, "textBox_mppt3_interval");
            textBox_mppt3_interval.Name = "textBox_mppt3_interval";
            textBox_mppt3_interval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt3_interval_KeyDown);
            textBox_mppt3_interval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_mppt3_interval.Leave += new System.EventHandler(this.textBox_mppt3_interval_Leave);
            // 
            // textBox_mppt3_uoc
            // 
            textBox_mppt3_uoc.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_mppt3_uoc, "textBox_mppt3_uoc");
            textBox_mppt3_uoc.ForeColor = SystemColors.WindowText;
            textBox_mppt3_uoc.Name = "textBox_mppt3_uoc";
            textBox_mppt3_uoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt3_uoc_KeyDown);
            textBox_mppt3_uoc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_mppt3_uoc.Leave += new System.EventHandler(this.textBox_mppt3_uoc_Leave);
            // 
            // label_mppt3_interval
            // 
            resourceManager.ApplyResources(label_mppt3_interval, "label_mppt3_interval");
            label_mppt3_interval.BackColor = Color.Transparent;
            label_mppt3_interval.Name = "label_mppt3_interval";
            // 
            // label_mppt3_interval_ms
            // 
            resourceManager.ApplyResources(label_mppt3_interval_ms, "label_mppt3_interval_ms");
            label_mppt3_interval_ms.Name = "label_mppt3_interval_ms";
            // 
            // label_mppt3_isc_A
            // 
            resourceManager.ApplyResources(label_mppt3_isc_A, "label_mppt3_isc_A");
            label_mppt3_isc_A.Name = "label_mppt3_isc_A";
            // 
            // label_mppt3_interval_range
            // 
            resourceManager.ApplyResources(label_mppt3_interval_range, "label_mppt3_interval_range");
            label_mppt3_interval_range.Name = "label_mppt3_interval_range";
            // 
            // label_mppt3_isc_min_max
            // 
            resourceManager.ApplyResources(label_mppt3_isc_min_max, "label_mppt3_isc_min_max");
            label_mppt3_isc_min_max.Name = "label_mppt3_isc_min_max";
            // 
            // label_mppt3_umpp
            // 
            resourceManager.ApplyResources(label_mppt3_umpp, "label_mppt3_umpp");
            label_mppt3_umpp.BackColor = Color.Transparent;
            label_mppt3_umpp.Name = "label_mppt3_umpp";
            // 
            // textBox_mppt3_isc
            // 
            textBox_mppt3_isc.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_mppt3_isc, "textBox_mppt3_isc");
            textBox_mppt3_isc.ForeColor = SystemColors.WindowText;
            textBox_mppt3_isc.Name = "textBox_mppt3_isc";
            textBox_mppt3_isc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt3_isc_KeyDown);
            textBox_mppt3_isc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_mppt3_isc.Leave += new System.EventHandler(this.textBox_mppt3_isc_Leave);
            // 
            // textBox_mppt3_umpp
            // 
            textBox_mppt3_umpp.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_mppt3_umpp, "textBox_mppt3_umpp");
            textBox_mppt3_umpp.ForeColor = SystemColors.WindowText;
            textBox_mppt3_umpp.Name = "textBox_mppt3_umpp";
            textBox_mppt3_umpp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt3_umpp_KeyDown);
            textBox_mppt3_umpp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_mppt3_umpp.Leave += new System.EventHandler(this.textBox_mppt3_umpp_Leave);
            // 
            // label_mppt3_isc
            // 
            resourceManager.ApplyResources(label_mppt3_isc, "label_mppt3_isc");
            label_mppt3_isc.BackColor = Color.Transparent;
            label_mppt3_isc.Name = "label_mppt3_isc";
            // 
            // label_mppt3_umpp_min_max
            // 
            resourceManager.ApplyResources(label_mppt3_umpp_min_max, "label_mppt3_umpp_min_max");
            label_mppt3_umpp_min_max.Name = "label_mppt3_umpp_min_max";
            // 
            // label_mppt3_delta_p_W
            // 
            resourceManager.ApplyResources(label_mppt3_delta_p_W, "label_mppt3_delta_p_W");
            label_mppt3_delta_p_W.Name = "label_mppt3_delta_p_W";
            // 
            // label_mppt3_umpp_V
            // 
            resourceManager.ApplyResources(label_mppt3_umpp_V, "label_mppt3_umpp_V");
            label_mppt3_umpp_V.Name = "label_mppt3_umpp_V";
            // 
            // label_mppt3_delta_p_range
            // 
            resourceManager.ApplyResources(label_mppt3_delta_p_range, "label_mppt3_delta_p_range");
            label_mppt3_delta_p_range.Name = "label_mppt3_delta_p_range";
            // 
            // label_mppt3_pmpp
            // 
            resourceManager.ApplyResources(label_mppt3_pmpp, "label_mppt3_pmpp");
            label_mppt3_pmpp.BackColor = Color.Transparent;
            label_mppt3_pmpp.Name = "label_mppt3_pmpp";
            // 
            // textBox_mppt3_delta_p
            // 
            textBox_mppt3_delta_p.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_mppt3_delta_p, "textBox_mppt3_delta_p");
            textBox_mppt3_delta_p.ForeColor = SystemColors.WindowText;
            textBox_mppt3_delta_p.Name = "textBox_mppt3_delta_p";
            textBox_mppt3_delta_p.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt3_delta_p_KeyDown);
            textBox_mppt3_delta_p.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_mppt3_delta_p.Leave += new System.EventHandler(this.textBox_mppt3_delta_p_Leave);
            // 
            // textBox_mppt3_pmpp
            // 
            textBox_mppt3_pmpp.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_mppt3_pmpp, "textBox_mppt3_pmpp");
            textBox_mppt3_pmpp.ForeColor = SystemColors.WindowText;
            textBox_mppt3_pmpp.Name = "textBox_mppt3_pmpp";
            textBox_mppt3_pmpp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt3_pmpp_KeyDown);
            textBox_mppt3_pmpp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_mppt3_pmpp.Leave += new System.EventHandler(this.textBox_mppt3_pmpp_Leave);
            // 
            // label_mppt3_delta_p
            // 
            resourceManager.ApplyResources(label_mppt3_delta_p, "label_mppt3_delta_p");
            label_mppt3_delta_p.BackColor = Color.Transparent;
            label_mppt3_delta_p.Name = "label_mppt3_delta_p";
            // 
            // label_mppt3_pmpp_min_max
            // 
            resourceManager.ApplyResources(label_mppt3_pmpp_min_max, "label_mppt3_pmpp_min_max");
            label_mppt3_pmpp_min_max.Name = "label_mppt3_pmpp_min_max";
            // 
            // label_mppt3_pmpp_W
            // 
            resourceManager.ApplyResources(label_mppt3_pmpp_W, "label_mppt3_pmpp_W");
            label_mppt3_pmpp_W.Name = "label_mppt3_pmpp_W";
            // 
            // pictureBox_mppt3
            // 
            pictureBox_mppt3.BackColor = Color.Transparent;
            resourceManager.ApplyResources(pictureBox_mppt3, "pictureBox_mppt3");
            pictureBox_mppt3.Image = Resources.MPP_3_pic1;
            pictureBox_mppt3.Name = "pictureBox_mppt3";
            pictureBox_mppt3.TabStop = false;
            // 
            // tabPage_mppt4
            // 
            tabPage_mppt4.BackColor = SystemColors.Control;
            tabPage_mppt4.Controls.Add(groupBox_mppt4_step2);
            tabPage_mppt4.Controls.Add(groupBox_mppt4_step3);
            tabPage_mppt4.Controls.Add(groupBox_mppt4_step4);
            tabPage_mppt4.Controls.Add(groupBox_mppt4_step1);
            tabPage_mppt4.Controls.Add(pictureBox_mppt4);
            resourceManager.ApplyResources(tabPage_mppt4, "tabPage_mppt4");
            tabPage_mppt4.Name = "tabPage_mppt4";
            // 
            // groupBox_mppt4_step2
            // 
            groupBox_mppt4_step2.Controls.Add(label_mppt4_repetition_range);
            groupBox_mppt4_step2.Controls.Add(label_mppt4_interval);
            groupBox_mppt4_step2.Controls.Add(textBox_mppt4_repetition);
            groupBox_mppt4_step2.Controls.Add(textBox_mppt4_interval);
            groupBox_mppt4_step2.Controls.Add(label_mppt4_repetition);
            groupBox_mppt4_step2.Controls.Add(label_mppt4_interval_ms);
            groupBox_mppt4_step2.Controls.Add(label_mppt4_end_range);
            groupBox_mppt4_step2.Controls.Add(label_mppt4_interval_range);
            groupBox_mppt4_step2.Controls.Add(textBox_mppt4_end);
            groupBox_mppt4_step2.Controls.Add(label_mppt4_start);
            groupBox_mppt4_step2.Controls.Add(label_mppt4_end);
            groupBox_mppt4_step2.Controls.Add(textBox_mppt4_start);
            groupBox_mppt4_step2.Controls.Add(label_mppt4_start_range);
            resourceManager.ApplyResources(groupBox_mppt4_step2, "groupBox_mppt4_step2");
            groupBox_mppt4_step2.Name = "groupBox_mppt4_step2";
            groupBox_mppt4_step2.TabStop = false;
            // 
            // label_mppt4_repetition_range
            // 
            resourceManager.ApplyResources(label_mppt4_repetition_range, "label_mppt4_repetition_range");
            label_mppt4_repetition_range.Name = "label_mppt4_repetition_range";
            // 
            // label_mppt4_interval
            // 
            resourceManager.ApplyResources(label_mppt4_interval, "label_mppt4_interval");
            label_mppt4_interval.BackColor = Color.Transparent;
            label_mppt4_interval.Name = "label_mppt4_interval";
            // 
            // textBox_mppt4_repetition
            // 
            textBox_mppt4_repetition.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_mppt4_repetition, "textBox_mppt4_repetition");
            textBox_mppt4_repetition.ForeColor = SystemColors.WindowText;
            textBox_mppt4_repetition.Name = "textBox_mppt4_repetition";
            textBox_mppt4_repetition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt4_repetition_KeyDown);
            textBox_mppt4_repetition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_mppt4_repetition.Leave += new System.EventHandler(this.textBox_mppt4_repetition_Leave);
            // 
            // textBox_mppt4_interval
            // 
            textBox_mppt4_interval.BackColor = Color.White;
            resourceManager.ApplyResources(textBox_mppt4_interval, "textBox_mppt4_interval");
            textBox_mppt4_interval.Name = "textBox_mppt4_interval";
            textBox_mppt4_interval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt4_interval_KeyDown);
            textBox_mppt4_interval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            textBox_mppt4_interval.Leave += new System.EventHandler(this.textBox_mppt4_interval_Leave);
        }
    }
}
