using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Every auto-sequence and protection text box shares the textBox_OVP_KeyPress handler.
        /// </summary>
        private void InitializeComponentPart14()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiControl));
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
            this.label_auto_time_range.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_time_range.Name = "label_auto_time_range";
            // 
            // label_auto_phase_unit
            // 
            resources.ApplyResources(this.label_auto_phase_unit, "label_auto_phase_unit");
            this.label_auto_phase_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_phase_unit.Name = "label_auto_phase_unit";
            // 
            // label_auto_end_freq_unit
            // 
            resources.ApplyResources(this.label_auto_end_freq_unit, "label_auto_end_freq_unit");
            this.label_auto_end_freq_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_end_freq_unit.Name = "label_auto_end_freq_unit";
            // 
            // label_auto_start_freq_unit
            // 
            resources.ApplyResources(this.label_auto_start_freq_unit, "label_auto_start_freq_unit");
            this.label_auto_start_freq_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_start_freq_unit.Name = "label_auto_start_freq_unit";
            // 
            // label_auto_end_dc_unit
            // 
            resources.ApplyResources(this.label_auto_end_dc_unit, "label_auto_end_dc_unit");
            this.label_auto_end_dc_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_end_dc_unit.Name = "label_auto_end_dc_unit";
            // 
            // label_auto_start_dc_unit
            // 
            resources.ApplyResources(this.label_auto_start_dc_unit, "label_auto_start_dc_unit");
            this.label_auto_start_dc_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_start_dc_unit.Name = "label_auto_start_dc_unit";
            // 
            // label_auto_end_ac_unit
            // 
            resources.ApplyResources(this.label_auto_end_ac_unit, "label_auto_end_ac_unit");
            this.label_auto_end_ac_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_end_ac_unit.Name = "label_auto_end_ac_unit";
            // 
            // label_auto_start_ac_unit
            // 
            resources.ApplyResources(this.label_auto_start_ac_unit, "label_auto_start_ac_unit");
            this.label_auto_start_ac_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_start_ac_unit.Name = "label_auto_start_ac_unit";
            // 
            // label_auto_end_freq_range
            // 
            resources.ApplyResources(this.label_auto_end_freq_range, "label_auto_end_freq_range");
            this.label_auto_end_freq_range.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_end_freq_range.Name = "label_auto_end_freq_range";
            // 
            // label_auto_start_dc_range
            // 
            resources.ApplyResources(this.label_auto_start_dc_range, "label_auto_start_dc_range");
            this.label_auto_start_dc_range.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_start_dc_range.Name = "label_auto_start_dc_range";
            // 
            // label_auto_end_dc_range
            // 
            resources.ApplyResources(this.label_auto_end_dc_range, "label_auto_end_dc_range");
            this.label_auto_end_dc_range.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_end_dc_range.Name = "label_auto_end_dc_range";
            // 
            // label_auto_time_unit
            // 
            resources.ApplyResources(this.label_auto_time_unit, "label_auto_time_unit");
            this.label_auto_time_unit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_time_unit.Name = "label_auto_time_unit";
            // 
            // label_auto_time
            // 
            resources.ApplyResources(this.label_auto_time, "label_auto_time");
            this.label_auto_time.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_time.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_time.Name = "label_auto_time";
            // 
            // textBox_auto_time
            // 
            this.textBox_auto_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_time, "textBox_auto_time");
            this.textBox_auto_time.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_auto_time.Name = "textBox_auto_time";
            this.textBox_auto_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_time_KeyDown);
            this.textBox_auto_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_time.Leave += new System.EventHandler(this.textBox_auto_time_Leave);
            // 
            // label_auto_phase_range
            // 
            resources.ApplyResources(this.label_auto_phase_range, "label_auto_phase_range");
            this.label_auto_phase_range.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_phase_range.Name = "label_auto_phase_range";
            // 
            // label_auto_phase
            // 
            resources.ApplyResources(this.label_auto_phase, "label_auto_phase");
            this.label_auto_phase.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_phase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_phase.Name = "label_auto_phase";
            // 
            // textBox_auto_phase
            // 
            this.textBox_auto_phase.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_phase, "textBox_auto_phase");
            this.textBox_auto_phase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_auto_phase.Name = "textBox_auto_phase";
            this.textBox_auto_phase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_phase_KeyDown);
            this.textBox_auto_phase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_phase.Leave += new System.EventHandler(this.textBox_auto_phase_Leave);
            // 
            // label_auto_start_freq_range
            // 
            resources.ApplyResources(this.label_auto_start_freq_range, "label_auto_start_freq_range");
            this.label_auto_start_freq_range.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_start_freq_range.Name = "label_auto_start_freq_range";
            // 
            // label_auto_end_freq
            // 
            resources.ApplyResources(this.label_auto_end_freq, "label_auto_end_freq");
            this.label_auto_end_freq.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_end_freq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_end_freq.Name = "label_auto_end_freq";
            // 
            // label_auto_start_freq
            // 
            resources.ApplyResources(this.label_auto_start_freq, "label_auto_start_freq");
            this.label_auto_start_freq.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_start_freq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_start_freq.Name = "label_auto_start_freq";
            // 
            // label_auto_end_dc
            // 
            resources.ApplyResources(this.label_auto_end_dc, "label_auto_end_dc");
            this.label_auto_end_dc.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_end_dc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_end_dc.Name = "label_auto_end_dc";
            // 
            // label_auto_start_dc
            // 
            resources.ApplyResources(this.label_auto_start_dc, "label_auto_start_dc");
            this.label_auto_start_dc.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_start_dc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_start_dc.Name = "label_auto_start_dc";
            // 
            // textBox_auto_end_freq
            // 
            this.textBox_auto_end_freq.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_end_freq, "textBox_auto_end_freq");
            this.textBox_auto_end_freq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_auto_end_freq.Name = "textBox_auto_end_freq";
            this.textBox_auto_end_freq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_end_freq_KeyDown);
            this.textBox_auto_end_freq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_end_freq.Leave += new System.EventHandler(this.textBox_auto_end_freq_Leave);
            // 
            // textBox_auto_start_freq
            // 
            this.textBox_auto_start_freq.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_start_freq, "textBox_auto_start_freq");
            this.textBox_auto_start_freq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_auto_start_freq.Name = "textBox_auto_start_freq";
            this.textBox_auto_start_freq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_start_freq_KeyDown);
            this.textBox_auto_start_freq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_start_freq.Leave += new System.EventHandler(this.textBox_auto_start_freq_Leave);
            // 
            // textBox_auto_end_dc
            // 
            this.textBox_auto_end_dc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_end_dc, "textBox_auto_end_dc");
            this.textBox_auto_end_dc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_auto_end_dc.Name = "textBox_auto_end_dc";
            this.textBox_auto_end_dc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_end_dc_KeyDown);
            this.textBox_auto_end_dc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_end_dc.Leave += new System.EventHandler(this.textBox_auto_end_dc_Leave);
            // 
            // label_auto_start_ac_range
            // 
            resources.ApplyResources(this.label_auto_start_ac_range, "label_auto_start_ac_range");
            this.label_auto_start_ac_range.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_start_ac_range.Name = "label_auto_start_ac_range";
            // 
            // label_auto_end_ac_range
            // 
            resources.ApplyResources(this.label_auto_end_ac_range, "label_auto_end_ac_range");
            this.label_auto_end_ac_range.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_end_ac_range.Name = "label_auto_end_ac_range";
            // 
            // textBox_auto_start_dc
            // 
            this.textBox_auto_start_dc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_start_dc, "textBox_auto_start_dc");
            this.textBox_auto_start_dc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_auto_start_dc.Name = "textBox_auto_start_dc";
            this.textBox_auto_start_dc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_start_dc_KeyDown);
            this.textBox_auto_start_dc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_start_dc.Leave += new System.EventHandler(this.textBox_auto_start_dc_Leave);
            // 
            // textBox_auto_end_ac
            // 
            this.textBox_auto_end_ac.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_end_ac, "textBox_auto_end_ac");
            this.textBox_auto_end_ac.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_auto_end_ac.Name = "textBox_auto_end_ac";
            this.textBox_auto_end_ac.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_end_ac_KeyDown);
            this.textBox_auto_end_ac.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_end_ac.Leave += new System.EventHandler(this.textBox_auto_end_ac_Leave);
            // 
            // textBox_auto_start_ac
            // 
            this.textBox_auto_start_ac.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_auto_start_ac, "textBox_auto_start_ac");
            this.textBox_auto_start_ac.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_auto_start_ac.Name = "textBox_auto_start_ac";
            this.textBox_auto_start_ac.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_auto_start_ac_KeyDown);
            this.textBox_auto_start_ac.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_auto_start_ac.Leave += new System.EventHandler(this.textBox_auto_start_ac_Leave);
            // 
            // label_auto_start_ac
            // 
            resources.ApplyResources(this.label_auto_start_ac, "label_auto_start_ac");
            this.label_auto_start_ac.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_start_ac.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_start_ac.Name = "label_auto_start_ac";
            // 
            // label_auto_end_ac
            // 
            resources.ApplyResources(this.label_auto_end_ac, "label_auto_end_ac");
            this.label_auto_end_ac.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_end_ac.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_end_ac.Name = "label_auto_end_ac";
            // 
            // numericUpDown_auto_sequence
            // 
            resources.ApplyResources(this.numericUpDown_auto_sequence, "numericUpDown_auto_sequence");
            this.numericUpDown_auto_sequence.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.label_auto_sequence.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.button_auto_calculate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_auto_calculate.Name = "button_auto_calculate";
            this.button_auto_calculate.UseVisualStyleBackColor = true;
            this.button_auto_calculate.Click += new System.EventHandler(this.button_auto_calculate_Click);
            // 
            // comboBox_auto_voltage_range
            // 
            this.comboBox_auto_voltage_range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_auto_voltage_range, "comboBox_auto_voltage_range");
            this.comboBox_auto_voltage_range.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.label_auto_voltage_range.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_voltage_range.Name = "label_auto_voltage_range";
            // 
            // comboBox_auto_test
            // 
            this.comboBox_auto_test.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_auto_test, "comboBox_auto_test");
            this.comboBox_auto_test.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.label_auto_test.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_test.Name = "label_auto_test";
            // 
            // label_auto_mode
            // 
            resources.ApplyResources(this.label_auto_mode, "label_auto_mode");
            this.label_auto_mode.BackColor = System.Drawing.Color.Transparent;
            this.label_auto_mode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_auto_mode.Name = "label_auto_mode";
            // 
            // comboBox_auto_mode
            // 
            this.comboBox_auto_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_auto_mode, "comboBox_auto_mode");
            this.comboBox_auto_mode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBox_auto_mode.FormattingEnabled = true;
            this.comboBox_auto_mode.Items.AddRange(new object[] {
            resources.GetString("comboBox_auto_mode.Items"),
            resources.GetString("comboBox_auto_mode.Items1"),
            resources.GetString("comboBox_auto_mode.Items2")});
            this.comboBox_auto_mode.Name = "comboBox_auto_mode";
            this.comboBox_auto_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_auto_mode_SelectedIndexChanged);
            // 
            // label_func_gen_state
            // 
            this.label_func_gen_state.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_func_gen_state, "label_func_gen_state");
            this.label_func_gen_state.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_func_gen_state.Name = "label_func_gen_state";
            // 
            // panel_header
            // 
            this.panel_header.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_header.Controls.Add(this.label_graph);
            this.panel_header.Controls.Add(this.pictureBox_graph);
            this.panel_header.Controls.Add(this.labSpec);
            this.panel_header.Controls.Add(this.labDevice);
            resources.ApplyResources(this.panel_header, "panel_header");
            this.panel_header.Name = "panel_header";
            // 
            // label_graph
            // 
            this.label_graph.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_graph, "label_graph");
            this.label_graph.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label_graph.Name = "label_graph";
            // 
            // pictureBox_graph
            // 
            this.pictureBox_graph.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_graph, "pictureBox_graph");
            this.pictureBox_graph.Image = global::Easy_Power.Properties.Resources.Graph_2;
            this.pictureBox_graph.Name = "pictureBox_graph";
            this.pictureBox_graph.TabStop = false;
            this.pictureBox_graph.Click += new System.EventHandler(this.pictureBox_graph_Click);
            // 
            // labSpec
            // 
            resources.ApplyResources(this.labSpec, "labSpec");
            this.labSpec.BackColor = System.Drawing.Color.Transparent;
            this.labSpec.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labSpec.Name = "labSpec";
            // 
            // labDevice
            // 
            resources.ApplyResources(this.labDevice, "labDevice");
            this.labDevice.BackColor = System.Drawing.Color.Transparent;
            this.labDevice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labDevice.Name = "labDevice";
            // 
            // panel_preset_psb
            // 
            this.panel_preset_psb.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_preset_psb.Controls.Add(this.panel_preset_resistance_psb);
            this.panel_preset_psb.Controls.Add(this.panel_preset_power_psb);
            this.panel_preset_psb.Controls.Add(this.panel_preset_current_psb);
            this.panel_preset_psb.Controls.Add(this.panel_preset_voltage_psb);
            this.panel_preset_psb.Controls.Add(this.label_resistance_name_psb);
            this.panel_preset_psb.Controls.Add(this.label_power_name_psb);
            this.panel_preset_psb.Controls.Add(this.label_current_name_psb);
            this.panel_preset_psb.Controls.Add(this.label_voltage_name_psb);
            resources.ApplyResources(this.panel_preset_psb, "panel_preset_psb");
            this.panel_preset_psb.Name = "panel_preset_psb";


            // 
            // panel_preset_resistance_psb
            // 
            this.panel_preset_resistance_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(113)))), ((int)(((byte)(49)))));
            this.panel_preset_resistance_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_preset_resistance_psb.Controls.Add(this.numericUpDown_preset_resistance_psb_src);
            this.panel_preset_resistance_psb.Controls.Add(this.numericUpDown_preset_resistance_psb_sink);
            this.panel_preset_resistance_psb.Controls.Add(this.label_set_resistance_psb);
            this.panel_preset_resistance_psb.Controls.Add(this.label_set_resistance_psb_sink);
            this.panel_preset_resistance_psb.Controls.Add(this.label_Om_preset_psb);
            this.panel_preset_resistance_psb.Controls.Add(this.label_Om_preset_psb_sink);
            this.panel_preset_resistance_psb.Controls.Add(this.label_Om_actual_psb);
            this.panel_preset_resistance_psb.Controls.Add(this.labActualResistance_psb);
            resources.ApplyResources(this.panel_preset_resistance_psb, "panel_preset_resistance_psb");
            this.panel_preset_resistance_psb.Name = "panel_preset_resistance_psb";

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
            // label_set_resistance_psb
            // 
            this.label_set_resistance_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_resistance_psb, "label_set_resistance_psb");
            this.label_set_resistance_psb.ForeColor = System.Drawing.Color.White;
            this.label_set_resistance_psb.Name = "label_set_resistance_psb";

            // 
            // label_set_resistance_psb_sink
            // 
            this.label_set_resistance_psb_sink.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_resistance_psb_sink, "label_set_resistance_psb_sink");
            this.label_set_resistance_psb_sink.ForeColor = System.Drawing.Color.White;
            this.label_set_resistance_psb_sink.Name = "label_set_resistance_psb_sink";

            // 
            // label_Om_preset_psb
            // 
            this.label_Om_preset_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Om_preset_psb, "label_Om_preset_psb");
            this.label_Om_preset_psb.ForeColor = System.Drawing.Color.White;
            this.label_Om_preset_psb.Name = "label_Om_preset_psb";

            // 
            // label_Om_preset_psb_sink
            // 
            this.label_Om_preset_psb_sink.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Om_preset_psb_sink, "label_Om_preset_psb_sink");
            this.label_Om_preset_psb_sink.ForeColor = System.Drawing.Color.White;
            this.label_Om_preset_psb_sink.Name = "label_Om_preset_psb_sink";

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
            // panel_preset_power_psb
            // 
            this.panel_preset_power_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.panel_preset_power_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_preset_power_psb.Controls.Add(this.numericUpDown_preset_power_psb_source);
            this.panel_preset_power_psb.Controls.Add(this.numericUpDown_preset_power_psb_sink);
            this.panel_preset_power_psb.Controls.Add(this.label_set_power_psb);
            this.panel_preset_power_psb.Controls.Add(this.label_set_power_psb_sink);
            this.panel_preset_power_psb.Controls.Add(this.label_W_preset_psb);
            this.panel_preset_power_psb.Controls.Add(this.label_W_preset_psb_sink);
            this.panel_preset_power_psb.Controls.Add(this.label_W_actual_psb);
            this.panel_preset_power_psb.Controls.Add(this.labActualPower_psb);
            resources.ApplyResources(this.panel_preset_power_psb, "panel_preset_power_psb");
            this.panel_preset_power_psb.Name = "panel_preset_power_psb";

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
            // label_set_power_psb
            // 
            this.label_set_power_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_power_psb, "label_set_power_psb");
            this.label_set_power_psb.ForeColor = System.Drawing.Color.White;
            this.label_set_power_psb.Name = "label_set_power_psb";

            // 
            // label_set_power_psb_sink
            // 
            this.label_set_power_psb_sink.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_power_psb_sink, "label_set_power_psb_sink");
            this.label_set_power_psb_sink.ForeColor = System.Drawing.Color.White;
            this.label_set_power_psb_sink.Name = "label_set_power_psb_sink";

            // 
            // label_W_preset_psb
            // 
            this.label_W_preset_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_preset_psb, "label_W_preset_psb");
            this.label_W_preset_psb.ForeColor = System.Drawing.Color.White;
            this.label_W_preset_psb.Name = "label_W_preset_psb";

            // 
            // label_W_preset_psb_sink
            // 
            this.label_W_preset_psb_sink.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_preset_psb_sink, "label_W_preset_psb_sink");
            this.label_W_preset_psb_sink.ForeColor = System.Drawing.Color.White;
            this.label_W_preset_psb_sink.Name = "label_W_preset_psb_sink";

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
            // panel_preset_current_psb
            // 
            this.panel_preset_current_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel_preset_current_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_preset_current_psb.Controls.Add(this.numericUpDown_preset_current_psb_source);
            this.panel_preset_current_psb.Controls.Add(this.numericUpDown_preset_current_psb_sink);
            this.panel_preset_current_psb.Controls.Add(this.label_set_current_psb);
            this.panel_preset_current_psb.Controls.Add(this.label_set_current_psb_sink);
            this.panel_preset_current_psb.Controls.Add(this.label_A_preset_psb);
            this.panel_preset_current_psb.Controls.Add(this.label_A_preset_psb_sink);
            this.panel_preset_current_psb.Controls.Add(this.label_A_actual_psb);
            this.panel_preset_current_psb.Controls.Add(this.labActualCurrent_psb);
            resources.ApplyResources(this.panel_preset_current_psb, "panel_preset_current_psb");
            this.panel_preset_current_psb.Name = "panel_preset_current_psb";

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
            // label_set_current_psb
            // 
            this.label_set_current_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_current_psb, "label_set_current_psb");
            this.label_set_current_psb.ForeColor = System.Drawing.Color.White;
            this.label_set_current_psb.Name = "label_set_current_psb";

            // 
            // label_set_current_psb_sink
            // 
            this.label_set_current_psb_sink.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_current_psb_sink, "label_set_current_psb_sink");
            this.label_set_current_psb_sink.ForeColor = System.Drawing.Color.White;
            this.label_set_current_psb_sink.Name = "label_set_current_psb_sink";

            // 
            // label_A_preset_psb
            // 
            this.label_A_preset_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_preset_psb, "label_A_preset_psb");
            this.label_A_preset_psb.ForeColor = System.Drawing.Color.White;
            this.label_A_preset_psb.Name = "label_A_preset_psb";

            // 
            // label_A_preset_psb_sink
            // 
            this.label_A_preset_psb_sink.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_preset_psb_sink, "label_A_preset_psb_sink");
            this.label_A_preset_psb_sink.ForeColor = System.Drawing.Color.White;
            this.label_A_preset_psb_sink.Name = "label_A_preset_psb_sink";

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
            // panel_preset_voltage_psb
            // 
            this.panel_preset_voltage_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.panel_preset_voltage_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_preset_voltage_psb.Controls.Add(this.numericUpDown_preset_voltage_psb);
            this.panel_preset_voltage_psb.Controls.Add(this.label_V_preset_psb);
            this.panel_preset_voltage_psb.Controls.Add(this.label_V_actual_psb);
            this.panel_preset_voltage_psb.Controls.Add(this.labActualVoltage_psb);
            resources.ApplyResources(this.panel_preset_voltage_psb, "panel_preset_voltage_psb");
            this.panel_preset_voltage_psb.Name = "panel_preset_voltage_psb";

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
            this.label_V_actual_psb.ForeColor = System.Drawing.Color.White;
            this.label_V_actual_psb.Name = "label_V_actual_psb";

            // 
            // labActualVoltage_psb
            // 
            this.labActualVoltage_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualVoltage_psb, "labActualVoltage_psb");
            this.labActualVoltage_psb.ForeColor = System.Drawing.Color.White;
            this.labActualVoltage_psb.Name = "labActualVoltage_psb";

            // 
            // label_resistance_name_psb
            // 
            this.label_resistance_name_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_resistance_name_psb, "label_resistance_name_psb");
            this.label_resistance_name_psb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_resistance_name_psb.Name = "label_resistance_name_psb";

            // 
            // label_power_name_psb
            // 
            this.label_power_name_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_power_name_psb, "label_power_name_psb");
            this.label_power_name_psb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_power_name_psb.Name = "label_power_name_psb";

            // 
            // label_current_name_psb
            // 
            this.label_current_name_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_current_name_psb, "label_current_name_psb");
            this.label_current_name_psb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_current_name_psb.Name = "label_current_name_psb";

            // 
            // label_voltage_name_psb
            // 
            this.label_voltage_name_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_voltage_name_psb, "label_voltage_name_psb");
            this.label_voltage_name_psb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_voltage_name_psb.Name = "label_voltage_name_psb";
            // 
            // panel_preset
            // 
            this.panel_preset.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_preset.Controls.Add(this.panel_resistance);
            this.panel_preset.Controls.Add(this.panel_power);
            this.panel_preset.Controls.Add(this.panel_current);
            this.panel_preset.Controls.Add(this.panel_voltage);
            this.panel_preset.Controls.Add(this.label_resistance_name);
            this.panel_preset.Controls.Add(this.label_power_name);
            this.panel_preset.Controls.Add(this.label_current_name);
            this.panel_preset.Controls.Add(this.label_voltage_name);
            resources.ApplyResources(this.panel_preset, "panel_preset");
            this.panel_preset.Name = "panel_preset";
            // 
            // panel_resistance
            // 
            this.panel_resistance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(113)))), ((int)(((byte)(49)))));
            this.panel_resistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_resistance.Controls.Add(this.comboBox_output_select);
            this.panel_resistance.Controls.Add(this.numericUpDown_preset_resistance);
            this.panel_resistance.Controls.Add(this.label_Om_preset);
            this.panel_resistance.Controls.Add(this.label_Om_actual);
            this.panel_resistance.Controls.Add(this.labActualResistance);
            resources.ApplyResources(this.panel_resistance, "panel_resistance");
            this.panel_resistance.Name = "panel_resistance";
            // 
            // comboBox_output_select
            // 
            this.comboBox_output_select.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_output_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_output_select, "comboBox_output_select");
            this.comboBox_output_select.FormattingEnabled = true;
            this.comboBox_output_select.Items.AddRange(new object[] {
            resources.GetString("comboBox_output_select.Items"),
            resources.GetString("comboBox_output_select.Items1")});
            this.comboBox_output_select.Name = "comboBox_output_select";
            this.comboBox_output_select.SelectedIndexChanged += new System.EventHandler(this.comboBox_output_select_SelectedIndexChanged);

            // 
            // numericUpDown_preset_resistance
            // 
            this.numericUpDown_preset_resistance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(113)))), ((int)(((byte)(49)))));
            this.numericUpDown_preset_resistance.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_resistance, "numericUpDown_preset_resistance");
            this.numericUpDown_preset_resistance.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_resistance.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_resistance.Name = "numericUpDown_preset_resistance";
            this.numericUpDown_preset_resistance.Tag = "";
            this.numericUpDown_preset_resistance.ValueChanged += new System.EventHandler(this.numericUpDown_preset_resistance_ValueChanged);
            // 
            // label_Om_preset
            // 
            this.label_Om_preset.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Om_preset, "label_Om_preset");
            this.label_Om_preset.ForeColor = System.Drawing.Color.White;
            this.label_Om_preset.Name = "label_Om_preset";
            // 
            // label_Om_actual
            // 
            this.label_Om_actual.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Om_actual, "label_Om_actual");
            this.label_Om_actual.ForeColor = System.Drawing.Color.White;
            this.label_Om_actual.Name = "label_Om_actual";
            // 
            // labActualResistance
            // 
            this.labActualResistance.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualResistance, "labActualResistance");
            this.labActualResistance.ForeColor = System.Drawing.Color.White;
            this.labActualResistance.Name = "labActualResistance";
            // 
            // panel_power
            // 
            this.panel_power.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.panel_power.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_power.Controls.Add(this.numericUpDown_preset_power);
            this.panel_power.Controls.Add(this.label_W_preset);
            this.panel_power.Controls.Add(this.label_W_actual);
            this.panel_power.Controls.Add(this.labActualPower);
            resources.ApplyResources(this.panel_power, "panel_power");
            this.panel_power.Name = "panel_power";
            // 
            // numericUpDown_preset_power
            // 
            this.numericUpDown_preset_power.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.numericUpDown_preset_power.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_power, "numericUpDown_preset_power");
            this.numericUpDown_preset_power.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_power.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_power.Name = "numericUpDown_preset_power";
            this.numericUpDown_preset_power.Tag = "";
            this.numericUpDown_preset_power.ValueChanged += new System.EventHandler(this.numericUpDown_preset_power_ValueChanged);
            // 
            // label_W_preset
            // 
            this.label_W_preset.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_preset, "label_W_preset");
            this.label_W_preset.ForeColor = System.Drawing.Color.White;
            this.label_W_preset.Name = "label_W_preset";
            // 
            // label_W_actual
            // 
            this.label_W_actual.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_actual, "label_W_actual");
            this.label_W_actual.ForeColor = System.Drawing.Color.White;
            this.label_W_actual.Name = "label_W_actual";
            // 
            // labActualPower
            // 
            this.labActualPower.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualPower, "labActualPower");
            this.labActualPower.ForeColor = System.Drawing.Color.White;
            this.labActualPower.Name = "labActualPower";
            // 
            // panel_current
            // 
            this.panel_current.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel_current.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_current.Controls.Add(this.numericUpDown_preset_current);
            this.panel_current.Controls.Add(this.label_A_preset);
            this.panel_current.Controls.Add(this.label_A_actual);
            this.panel_current.Controls.Add(this.labActualCurrent);
            resources.ApplyResources(this.panel_current, "panel_current");
            this.panel_current.Name = "panel_current";
            // 
            // numericUpDown_preset_current
            // 
            this.numericUpDown_preset_current.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.numericUpDown_preset_current.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_current, "numericUpDown_preset_current");
            this.numericUpDown_preset_current.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_current.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_current.Name = "numericUpDown_preset_current";
            this.numericUpDown_preset_current.Tag = "";
            this.numericUpDown_preset_current.ValueChanged += new System.EventHandler(this.numericUpDown_preset_current_ValueChanged);
            // 
            // label_A_preset
            // 
            this.label_A_preset.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_preset, "label_A_preset");
            this.label_A_preset.ForeColor = System.Drawing.Color.White;
            this.label_A_preset.Name = "label_A_preset";
            // 
            // label_A_actual
            // 
            this.label_A_actual.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_actual, "label_A_actual");
            this.label_A_actual.ForeColor = System.Drawing.Color.White;
            this.label_A_actual.Name = "label_A_actual";
            // 
            // labActualCurrent
            // 
            this.labActualCurrent.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualCurrent, "labActualCurrent");
            this.labActualCurrent.ForeColor = System.Drawing.Color.White;
            this.labActualCurrent.Name = "labActualCurrent";
            // 
            // panel_voltage
            // 
            this.panel_voltage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.panel_voltage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_voltage.Controls.Add(this.numericUpDown_preset_voltage);
            this.panel_voltage.Controls.Add(this.label_V_preset);
            this.panel_voltage.Controls.Add(this.label_V_actual);
            this.panel_voltage.Controls.Add(this.labActualVoltage);
            resources.ApplyResources(this.panel_voltage, "panel_voltage");
            this.panel_voltage.Name = "panel_voltage";
            // 
            // numericUpDown_preset_voltage
            // 
            this.numericUpDown_preset_voltage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.numericUpDown_preset_voltage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_voltage, "numericUpDown_preset_voltage");
            this.numericUpDown_preset_voltage.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_voltage.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_voltage.Name = "numericUpDown_preset_voltage";
            this.numericUpDown_preset_voltage.Tag = "";
            this.numericUpDown_preset_voltage.ValueChanged += new System.EventHandler(this.numericUpDown_preset_voltage_ValueChanged);
            // 
            // label_V_preset
            // 
            this.label_V_preset.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_V_preset, "label_V_preset");
            this.label_V_preset.ForeColor = System.Drawing.Color.White;
            this.label_V_preset.Name = "label_V_preset";
            // 
            // label_V_actual
            // 
            this.label_V_actual.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_V_actual, "label_V_actual");
            this.label_V_actual.ForeColor = System.Drawing.Color.White;
            this.label_V_actual.Name = "label_V_actual";
            // 
            // labActualVoltage
            // 
            this.labActualVoltage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualVoltage, "labActualVoltage");
            this.labActualVoltage.ForeColor = System.Drawing.Color.White;
            this.labActualVoltage.Name = "labActualVoltage";
            // 
            // label_resistance_name
            // 
            this.label_resistance_name.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_resistance_name, "label_resistance_name");
            this.label_resistance_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_resistance_name.Name = "label_resistance_name";
            // 
            // label_power_name
            // 
            this.label_power_name.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_power_name, "label_power_name");
            this.label_power_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_power_name.Name = "label_power_name";
            // 
            // label_current_name
            // 
            this.label_current_name.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_current_name, "label_current_name");
            this.label_current_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_current_name.Name = "label_current_name";
            // 
            // label_voltage_name
            // 
            this.label_voltage_name.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_voltage_name, "label_voltage_name");
            this.label_voltage_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_voltage_name.Name = "label_voltage_name";
            // 
            // panel_status
            // 
            this.panel_status.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_status.Controls.Add(this.label_ms_mode_name);
            this.panel_status.Controls.Add(this.label_MS_Mode);
            this.panel_status.Controls.Add(this.label_op_mode_name);
            this.panel_status.Controls.Add(this.label_OP_Mode);
            this.panel_status.Controls.Add(this.label_Error);
            this.panel_status.Controls.Add(this.label_mode_name);
            this.panel_status.Controls.Add(this.label_Access);
            this.panel_status.Controls.Add(this.label_access_name);
            this.panel_status.Controls.Add(this.label_Mode);
            this.panel_status.Controls.Add(this.label_alarm_name);
            this.panel_status.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.panel_status, "panel_status");
            this.panel_status.Name = "panel_status";
            // 
            // label_ms_mode_name
            // 
            resources.ApplyResources(this.label_ms_mode_name, "label_ms_mode_name");
            this.label_ms_mode_name.BackColor = System.Drawing.Color.Transparent;
            this.label_ms_mode_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_ms_mode_name.Name = "label_ms_mode_name";
            // 
            // label_MS_Mode
            // 
            resources.ApplyResources(this.label_MS_Mode, "label_MS_Mode");
            this.label_MS_Mode.BackColor = System.Drawing.Color.Transparent;
            this.label_MS_Mode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_MS_Mode.Name = "label_MS_Mode";
            // 
            // label_op_mode_name
            // 
            resources.ApplyResources(this.label_op_mode_name, "label_op_mode_name");
            this.label_op_mode_name.BackColor = System.Drawing.Color.Transparent;
            this.label_op_mode_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_op_mode_name.Name = "label_op_mode_name";
            // 
            // label_OP_Mode
            // 
            resources.ApplyResources(this.label_OP_Mode, "label_OP_Mode");
            this.label_OP_Mode.BackColor = System.Drawing.Color.Transparent;
            this.label_OP_Mode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_OP_Mode.Name = "label_OP_Mode";
            // 
            // label_Error
            // 
            resources.ApplyResources(this.label_Error, "label_Error");
            this.label_Error.BackColor = System.Drawing.Color.Transparent;
            this.label_Error.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Error.Name = "label_Error";
            // 
            // label_mode_name
            // 
            resources.ApplyResources(this.label_mode_name, "label_mode_name");
            this.label_mode_name.BackColor = System.Drawing.Color.Transparent;
            this.label_mode_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_mode_name.Name = "label_mode_name";
            // 
            // label_Access
            // 
            resources.ApplyResources(this.label_Access, "label_Access");
            this.label_Access.BackColor = System.Drawing.Color.Transparent;
            this.label_Access.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Access.Name = "label_Access";
            // 
            // label_access_name
            // 
            resources.ApplyResources(this.label_access_name, "label_access_name");
            this.label_access_name.BackColor = System.Drawing.Color.Transparent;
            this.label_access_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_access_name.Name = "label_access_name";
            // 
            // label_Mode
            // 
            resources.ApplyResources(this.label_Mode, "label_Mode");
            this.label_Mode.BackColor = System.Drawing.Color.Transparent;
            this.label_Mode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Mode.Name = "label_Mode";
            // 
            // label_alarm_name
            // 
            resources.ApplyResources(this.label_alarm_name, "label_alarm_name");
            this.label_alarm_name.BackColor = System.Drawing.Color.Transparent;
            this.label_alarm_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_alarm_name.Name = "label_alarm_name";
            // 
            // panel_protection
            // 
            this.panel_protection.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_protection.Controls.Add(this.label_V_ovp);
            this.panel_protection.Controls.Add(this.label_A_ocp);
            this.panel_protection.Controls.Add(this.label_W_opp);
            this.panel_protection.Controls.Add(this.textBox_OPP);
            this.panel_protection.Controls.Add(this.label_opp);
            this.panel_protection.Controls.Add(this.textBox_OCP);
            this.panel_protection.Controls.Add(this.label_ocp);
            this.panel_protection.Controls.Add(this.textBox_OVP);
            this.panel_protection.Controls.Add(this.label_ovp);
            resources.ApplyResources(this.panel_protection, "panel_protection");
            this.panel_protection.Name = "panel_protection";
            // 
            // label_V_ovp
            // 
            resources.ApplyResources(this.label_V_ovp, "label_V_ovp");
            this.label_V_ovp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_V_ovp.Name = "label_V_ovp";
            // 
            // label_A_ocp
            // 
            resources.ApplyResources(this.label_A_ocp, "label_A_ocp");
            this.label_A_ocp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_A_ocp.Name = "label_A_ocp";
            // 
            // label_W_opp
            // 
            resources.ApplyResources(this.label_W_opp, "label_W_opp");
            this.label_W_opp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_W_opp.Name = "label_W_opp";
            // 
            // textBox_OPP
            // 
            this.textBox_OPP.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OPP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OPP, "textBox_OPP");
            this.textBox_OPP.ForeColor = System.Drawing.Color.Black;
            this.textBox_OPP.Name = "textBox_OPP";
            this.textBox_OPP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OPP_KeyDown);
            this.textBox_OPP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OPP.Leave += new System.EventHandler(this.textBox_OPP_Leave);
            // 
            // label_opp
            // 
            resources.ApplyResources(this.label_opp, "label_opp");
            this.label_opp.BackColor = System.Drawing.Color.Transparent;
            this.label_opp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_opp.Name = "label_opp";
            // 
            // textBox_OCP
            // 
            this.textBox_OCP.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OCP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OCP, "textBox_OCP");
            this.textBox_OCP.ForeColor = System.Drawing.Color.Black;
            this.textBox_OCP.Name = "textBox_OCP";
            this.textBox_OCP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OCP_KeyDown);
            this.textBox_OCP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OCP.Leave += new System.EventHandler(this.textBox_OCP_Leave);
            // 
            // label_ocp
            // 
            resources.ApplyResources(this.label_ocp, "label_ocp");
            this.label_ocp.BackColor = System.Drawing.Color.Transparent;
            this.label_ocp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_ocp.Name = "label_ocp";
            // 
            // textBox_OVP
            // 
            this.textBox_OVP.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OVP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OVP, "textBox_OVP");
            this.textBox_OVP.ForeColor = System.Drawing.Color.Black;
            this.textBox_OVP.Name = "textBox_OVP";
            this.textBox_OVP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OVP_KeyDown);
            this.textBox_OVP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OVP.Leave += new System.EventHandler(this.textBox_OVP_Leave);
            // 
            // label_ovp
            // 
            resources.ApplyResources(this.label_ovp, "label_ovp");
            this.label_ovp.BackColor = System.Drawing.Color.Transparent;
            this.label_ovp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_ovp.Name = "label_ovp";
            // 
            // button_OnOff
            // 
            this.button_OnOff.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_OnOff, "button_OnOff");
            this.button_OnOff.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_OnOff.Name = "button_OnOff";
            this.button_OnOff.UseVisualStyleBackColor = false;
            this.button_OnOff.Click += new System.EventHandler(this.button_OnOff_Click);
            // 
            // button_remote
            // 
            this.button_remote.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_remote, "button_remote");
            this.button_remote.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_remote.Name = "button_remote";
            this.button_remote.UseVisualStyleBackColor = false;
            this.button_remote.Click += new System.EventHandler(this.button_remote_Click);
            // 
            // panel_group
            // 
            this.panel_group.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_group.Controls.Add(this.textBox_group4);
            this.panel_group.Controls.Add(this.textBox_group3);
            this.panel_group.Controls.Add(this.textBox_group2);
            this.panel_group.Controls.Add(this.button_group4);
            this.panel_group.Controls.Add(this.textBox_group1);
            this.panel_group.Controls.Add(this.button_reset);
            this.panel_group.Controls.Add(this.button_group3);
            this.panel_group.Controls.Add(this.button_group2);
            this.panel_group.Controls.Add(this.button_group1);
            this.panel_group.Controls.Add(this.label_group_select);
            resources.ApplyResources(this.panel_group, "panel_group");
            this.panel_group.Name = "panel_group";
            // 
            // textBox_group4
            // 
            this.textBox_group4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox_group4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_group4, "textBox_group4");
            this.textBox_group4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_group4.Name = "textBox_group4";
            this.textBox_group4.ReadOnly = true;
            this.textBox_group4.ShortcutsEnabled = false;
            this.textBox_group4.DoubleClick += new System.EventHandler(this.textBox_group4_DoubleClick);
            this.textBox_group4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_group4_KeyDown);
            this.textBox_group4.Leave += new System.EventHandler(this.textBox_group4_Leave);
            this.textBox_group4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_group4_MouseUp);
            // 
            // textBox_group3
            // 
            this.textBox_group3.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox_group3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_group3, "textBox_group3");
            this.textBox_group3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_group3.Name = "textBox_group3";
            this.textBox_group3.ReadOnly = true;
        }
    }
}
