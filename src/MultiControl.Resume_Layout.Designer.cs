using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;      
using System.Management;


namespace Easy_Power
{
    public partial class MultiControl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Run last: it resumes layout and ends initialization for every form control.
        /// </summary>
        private void InitializeComponentPart15()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiControl));
            this.textBox_group3.ShortcutsEnabled = false;
            this.textBox_group3.DoubleClick += new System.EventHandler(this.textBox_group3_DoubleClick);
            this.textBox_group3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_group3_KeyDown);
            this.textBox_group3.Leave += new System.EventHandler(this.textBox_group3_Leave);
            this.textBox_group3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_group3_MouseUp);
            // 
            // textBox_group2
            // 
            this.textBox_group2.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox_group2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_group2, "textBox_group2");
            this.textBox_group2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_group2.Name = "textBox_group2";
            this.textBox_group2.ReadOnly = true;
            this.textBox_group2.ShortcutsEnabled = false;
            this.textBox_group2.DoubleClick += new System.EventHandler(this.textBox_group2_DoubleClick);
            this.textBox_group2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_group2_KeyDown);
            this.textBox_group2.Leave += new System.EventHandler(this.textBox_group2_Leave);
            this.textBox_group2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_group2_MouseUp);
            // 
            // button_group4
            // 
            this.button_group4.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_group4, "button_group4");
            this.button_group4.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_group4.Name = "button_group4";
            this.button_group4.UseVisualStyleBackColor = false;
            this.button_group4.Click += new System.EventHandler(this.button_group4_Click);
            // 
            // textBox_group1
            // 
            this.textBox_group1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox_group1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_group1, "textBox_group1");
            this.textBox_group1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_group1.Name = "textBox_group1";
            this.textBox_group1.ReadOnly = true;
            this.textBox_group1.ShortcutsEnabled = false;
            this.textBox_group1.DoubleClick += new System.EventHandler(this.textBox_group1_DoubleClick);
            this.textBox_group1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_group1_KeyDown);
            this.textBox_group1.Leave += new System.EventHandler(this.textBox_group1_Leave);
            this.textBox_group1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_group1_MouseUp);
            // 
            // button_reset
            // 
            this.button_reset.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_reset, "button_reset");
            this.button_reset.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_reset.Name = "button_reset";
            this.button_reset.UseVisualStyleBackColor = false;
            this.button_reset.Click += new System.EventHandler(this.button_reset_Click);
            // 
            // button_group3
            // 
            this.button_group3.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_group3, "button_group3");
            this.button_group3.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_group3.Name = "button_group3";
            this.button_group3.UseVisualStyleBackColor = false;
            this.button_group3.Click += new System.EventHandler(this.button_group3_Click);
            // 
            // button_group2
            // 
            this.button_group2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_group2, "button_group2");
            this.button_group2.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_group2.Name = "button_group2";
            this.button_group2.UseVisualStyleBackColor = false;
            this.button_group2.Click += new System.EventHandler(this.button_group2_Click);
            // 
            // button_group1
            // 
            this.button_group1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_group1, "button_group1");
            this.button_group1.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_group1.Name = "button_group1";
            this.button_group1.UseVisualStyleBackColor = false;
            this.button_group1.Click += new System.EventHandler(this.button_group1_Click);
            // 
            // label_group_select
            // 
            resources.ApplyResources(this.label_group_select, "label_group_select");
            this.label_group_select.BackColor = System.Drawing.Color.Transparent;
            this.label_group_select.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_group_select.Name = "label_group_select";
            // 
            // panel_config
            // 
            this.panel_config.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_config.Controls.Add(this.checkBox_load_config);
            this.panel_config.Controls.Add(this.button_config_load);
            this.panel_config.Controls.Add(this.button_config_save);
            this.panel_config.Controls.Add(this.label_configuration);
            resources.ApplyResources(this.panel_config, "panel_config");
            this.panel_config.Name = "panel_config";
            // 
            // checkBox_load_config
            // 
            resources.ApplyResources(this.checkBox_load_config, "checkBox_load_config");
            this.checkBox_load_config.ForeColor = System.Drawing.SystemColors.InfoText;
            this.checkBox_load_config.Name = "checkBox_load_config";
            this.checkBox_load_config.UseVisualStyleBackColor = true;
            this.checkBox_load_config.CheckedChanged += new System.EventHandler(this.checkBox_load_config_CheckedChanged);
            // 
            // button_config_load
            // 
            this.button_config_load.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_config_load, "button_config_load");
            this.button_config_load.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_config_load.Name = "button_config_load";
            this.button_config_load.UseVisualStyleBackColor = false;
            this.button_config_load.Click += new System.EventHandler(this.button_config_load_Click);
            // 
            // button_config_save
            // 
            this.button_config_save.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_config_save, "button_config_save");
            this.button_config_save.ForeColor = System.Drawing.SystemColors.MenuText;
            this.button_config_save.Name = "button_config_save";
            this.button_config_save.UseVisualStyleBackColor = false;
            this.button_config_save.Click += new System.EventHandler(this.button_config_save_Click);
            // 
            // label_configuration
            // 
            resources.ApplyResources(this.label_configuration, "label_configuration");
            this.label_configuration.BackColor = System.Drawing.Color.Transparent;
            this.label_configuration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_configuration.Name = "label_configuration";
            // 
            // dataGridViewImageColumn1
            // 
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Image = global::Easy_Power.Properties.Resources.delete_16x16;
            this.dataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // pictureBox_on_green
            // 
            this.pictureBox_on_green.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_on_green.Image = global::Easy_Power.Properties.Resources.Green_Light_Icon;
            resources.ApplyResources(this.pictureBox_on_green, "pictureBox_on_green");
            this.pictureBox_on_green.Name = "pictureBox_on_green";
            this.pictureBox_on_green.TabStop = false;
            this.pictureBox_on_green.Click += new System.EventHandler(this.pictureBox_on_green_Click);
            // 
            // pictureBox_off_red
            // 
            this.pictureBox_off_red.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_off_red.Image = global::Easy_Power.Properties.Resources.Red_Light_Icon;
            resources.ApplyResources(this.pictureBox_off_red, "pictureBox_off_red");
            this.pictureBox_off_red.Name = "pictureBox_off_red";
            this.pictureBox_off_red.TabStop = false;
            this.pictureBox_off_red.Click += new System.EventHandler(this.pictureBox_off_red_Click);
            // 
            // saveFileDialog_save_config
            // 
            resources.ApplyResources(this.saveFileDialog_save_config, "saveFileDialog_save_config");
            // 
            // openFileDialog_load_config
            // 
            resources.ApplyResources(this.openFileDialog_load_config, "openFileDialog_load_config");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // openFileDialog_seq
            // 
            this.openFileDialog_seq.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog_seq, "openFileDialog_seq");
            // 
            // saveFileDialog_log
            // 
            this.saveFileDialog_log.DefaultExt = "csv";
            resources.ApplyResources(this.saveFileDialog_log, "saveFileDialog_log");
            this.saveFileDialog_log.FilterIndex = 2;
            this.saveFileDialog_log.RestoreDirectory = true;
            // 
            // openFileDialog_log
            // 
            resources.ApplyResources(this.openFileDialog_log, "openFileDialog_log");
            // 
            // folderBrowserDialog_log
            // 
            this.folderBrowserDialog_log.ShowNewFolderButton = false;
            // 
            // saveFileDialog_arbitrary
            // 
            resources.ApplyResources(this.saveFileDialog_arbitrary, "saveFileDialog_arbitrary");
            // 
            // openFileDialog_arbitrary
            // 
            resources.ApplyResources(this.openFileDialog_arbitrary, "openFileDialog_arbitrary");
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // openFileDialog_user_file
            // 
            resources.ApplyResources(this.openFileDialog_user_file, "openFileDialog_user_file");
            // 
            // saveFileDialog_user_file
            // 
            this.saveFileDialog_user_file.DefaultExt = "csv";
            resources.ApplyResources(this.saveFileDialog_user_file, "saveFileDialog_user_file");
            this.saveFileDialog_user_file.FilterIndex = 2;
            this.saveFileDialog_user_file.RestoreDirectory = true;
            // 
            // panel_protection_psb
            // 
            this.panel_protection_psb.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_protection_psb.Controls.Add(this.label_A_ocp_psb);
            this.panel_protection_psb.Controls.Add(this.label_W_opp_psb);
            this.panel_protection_psb.Controls.Add(this.textBox_OPP_psb);
            this.panel_protection_psb.Controls.Add(this.label_opp_psb);
            this.panel_protection_psb.Controls.Add(this.textBox_OCP_psb);
            this.panel_protection_psb.Controls.Add(this.label_ocp_psb);
            this.panel_protection_psb.Controls.Add(this.label_V_ovp_psb);
            this.panel_protection_psb.Controls.Add(this.label_A_ocp_psb_sink);
            this.panel_protection_psb.Controls.Add(this.label_W_opp_psb_sink);
            this.panel_protection_psb.Controls.Add(this.textBox_OPP_psb_sink);
            this.panel_protection_psb.Controls.Add(this.label_opp_psb_sink);
            this.panel_protection_psb.Controls.Add(this.textBox_OCP_psb_sink);
            this.panel_protection_psb.Controls.Add(this.label_ocp_psb_sink);
            this.panel_protection_psb.Controls.Add(this.textBox_OVP_psb);
            this.panel_protection_psb.Controls.Add(this.label_ovp_psb);
            resources.ApplyResources(this.panel_protection_psb, "panel_protection_psb");
            this.panel_protection_psb.Name = "panel_protection_psb";
            // 
            // label_A_ocp_psb
            // 
            resources.ApplyResources(this.label_A_ocp_psb, "label_A_ocp_psb");
            this.label_A_ocp_psb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_A_ocp_psb.Name = "label_A_ocp_psb";
            // 
            // label_W_opp_psb
            // 
            resources.ApplyResources(this.label_W_opp_psb, "label_W_opp_psb");
            this.label_W_opp_psb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_W_opp_psb.Name = "label_W_opp_psb";
            // 
            // textBox_OPP_psb
            // 
            this.textBox_OPP_psb.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OPP_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OPP_psb, "textBox_OPP_psb");
            this.textBox_OPP_psb.ForeColor = System.Drawing.Color.Black;
            this.textBox_OPP_psb.Name = "textBox_OPP_psb";
            this.textBox_OPP_psb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OPP_psb_KeyDown);
            this.textBox_OPP_psb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OPP_psb.Leave += new System.EventHandler(this.textBox_OPP_psb_Leave);
            // 
            // label_opp_psb
            // 
            resources.ApplyResources(this.label_opp_psb, "label_opp_psb");
            this.label_opp_psb.BackColor = System.Drawing.Color.Transparent;
            this.label_opp_psb.ForeColor = System.Drawing.Color.Black;
            this.label_opp_psb.Name = "label_opp_psb";
            // 
            // textBox_OCP_psb
            // 
            this.textBox_OCP_psb.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OCP_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OCP_psb, "textBox_OCP_psb");
            this.textBox_OCP_psb.ForeColor = System.Drawing.Color.Black;
            this.textBox_OCP_psb.Name = "textBox_OCP_psb";
            this.textBox_OCP_psb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OCP_psb_KeyDown);
            this.textBox_OCP_psb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OCP_psb.Leave += new System.EventHandler(this.textBox_OCP_psb_Leave);
            // 
            // label_ocp_psb
            // 
            resources.ApplyResources(this.label_ocp_psb, "label_ocp_psb");
            this.label_ocp_psb.BackColor = System.Drawing.Color.Transparent;
            this.label_ocp_psb.ForeColor = System.Drawing.Color.Black;
            this.label_ocp_psb.Name = "label_ocp_psb";
            // 
            // label_V_ovp_psb
            // 
            resources.ApplyResources(this.label_V_ovp_psb, "label_V_ovp_psb");
            this.label_V_ovp_psb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_V_ovp_psb.Name = "label_V_ovp_psb";
            // 
            // label_A_ocp_psb_sink
            // 
            resources.ApplyResources(this.label_A_ocp_psb_sink, "label_A_ocp_psb_sink");
            this.label_A_ocp_psb_sink.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_A_ocp_psb_sink.Name = "label_A_ocp_psb_sink";
            // 
            // label_W_opp_psb_sink
            // 
            resources.ApplyResources(this.label_W_opp_psb_sink, "label_W_opp_psb_sink");
            this.label_W_opp_psb_sink.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_W_opp_psb_sink.Name = "label_W_opp_psb_sink";
            // 
            // textBox_OPP_psb_sink
            // 
            this.textBox_OPP_psb_sink.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OPP_psb_sink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OPP_psb_sink, "textBox_OPP_psb_sink");
            this.textBox_OPP_psb_sink.ForeColor = System.Drawing.Color.Black;
            this.textBox_OPP_psb_sink.Name = "textBox_OPP_psb_sink";
            this.textBox_OPP_psb_sink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OPP_psb_sink_KeyDown);
            this.textBox_OPP_psb_sink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OPP_psb_sink.Leave += new System.EventHandler(this.textBox_OPP_psb_sink_Leave);
            // 
            // label_opp_psb_sink
            // 
            resources.ApplyResources(this.label_opp_psb_sink, "label_opp_psb_sink");
            this.label_opp_psb_sink.BackColor = System.Drawing.Color.Transparent;
            this.label_opp_psb_sink.ForeColor = System.Drawing.Color.Black;
            this.label_opp_psb_sink.Name = "label_opp_psb_sink";
            // 
            // textBox_OCP_psb_sink
            // 
            this.textBox_OCP_psb_sink.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OCP_psb_sink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OCP_psb_sink, "textBox_OCP_psb_sink");
            this.textBox_OCP_psb_sink.ForeColor = System.Drawing.Color.Black;
            this.textBox_OCP_psb_sink.Name = "textBox_OCP_psb_sink";
            this.textBox_OCP_psb_sink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OCP_psb_sink_KeyDown);
            this.textBox_OCP_psb_sink.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OCP_psb_sink.Leave += new System.EventHandler(this.textBox_OCP_psb_sink_Leave);
            // 
            // label_ocp_psb_sink
            // 
            resources.ApplyResources(this.label_ocp_psb_sink, "label_ocp_psb_sink");
            this.label_ocp_psb_sink.BackColor = System.Drawing.Color.Transparent;
            this.label_ocp_psb_sink.ForeColor = System.Drawing.Color.Black;
            this.label_ocp_psb_sink.Name = "label_ocp_psb_sink";
            // 
            // textBox_OVP_psb
            // 
            this.textBox_OVP_psb.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OVP_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OVP_psb, "textBox_OVP_psb");
            this.textBox_OVP_psb.ForeColor = System.Drawing.Color.Black;
            this.textBox_OVP_psb.Name = "textBox_OVP_psb";
            this.textBox_OVP_psb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OVP_psb_KeyDown);
            this.textBox_OVP_psb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OVP_psb.Leave += new System.EventHandler(this.textBox_OVP_psb_Leave);
            // 
            // label_ovp_psb
            // 
            resources.ApplyResources(this.label_ovp_psb, "label_ovp_psb");
            this.label_ovp_psb.BackColor = System.Drawing.Color.Transparent;
            this.label_ovp_psb.ForeColor = System.Drawing.Color.Black;
            this.label_ovp_psb.Name = "label_ovp_psb";
            // 
            // MultiControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.panel_preset_psb);
            this.Controls.Add(this.panel_protection_psb);
            this.Controls.Add(this.panel_config);
            this.Controls.Add(this.panel_group);
            this.Controls.Add(this.pictureBox_on_green);
            this.Controls.Add(this.pictureBox_off_red);
            this.Controls.Add(this.button_OnOff);
            this.Controls.Add(this.button_remote);
            this.Controls.Add(this.panel_protection);
            this.Controls.Add(this.panel_status);
            this.Controls.Add(this.panel_preset);
            this.Controls.Add(this.panel_header);
            this.Controls.Add(this.tabControl_multi);
            this.ForeColor = System.Drawing.SystemColors.Window;
            this.MaximizeBox = false;
            this.Name = "MultiControl";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MultiControl_FormClosing);
            this.Load += new System.EventHandler(this.MultiControl_Load);
            this.SizeChanged += new System.EventHandler(this.MultiControl_SizeChanged);
            this.tabControl_multi.ResumeLayout(false);
            this.tabPage_Devices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_multi)).EndInit();
            this.tabPage_Commands.ResumeLayout(false);
            this.panel_send_command.ResumeLayout(false);
            this.panel_send_command.PerformLayout();
            this.tabLog.ResumeLayout(false);
            this.ASCII.ResumeLayout(false);
            this.Hex.ResumeLayout(false);
            this.Tab_USB.ResumeLayout(false);
            this.tabPage_SCPI.ResumeLayout(false);
            this.tabPage_MOD.ResumeLayout(false);
            this.tabControl_cmd.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage_custom_cmd.ResumeLayout(false);
            this.tabPage_custom_cmd.PerformLayout();
            this.tabPage_UserFile.ResumeLayout(false);
            this.groupBox_script_control.ResumeLayout(false);
            this.groupBox_script_control.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_user_file_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_user_file_next)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_user_file_pause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_user_file_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_user_file_delay)).EndInit();
            this.groupBox_file.ResumeLayout(false);
            this.groupBox_file.PerformLayout();
            this.tabPage_Sequencing.ResumeLayout(false);
            this.tabPage_Sequencing.PerformLayout();
            this.panel_seq_options.ResumeLayout(false);
            this.panel_seq_options.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_repeat)).EndInit();
            this.panel_sequence_row_psb.ResumeLayout(false);
            this.panel_sequence_row.ResumeLayout(false);
            this.tabPage_Logging.ResumeLayout(false);
            this.panel_log_options.ResumeLayout(false);
            this.panel_log_options.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hour)).EndInit();
            this.groupBox_file_mode.ResumeLayout(false);
            this.groupBox_file_mode.PerformLayout();
            this.groupBox_file_action.ResumeLayout(false);
            this.groupBox_file_action.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_min)).EndInit();
            this.tabPage_FG.ResumeLayout(false);
            this.tabControl_FG.ResumeLayout(false);
            this.tabPage_sine.ResumeLayout(false);
            this.groupBox_sin_step_5.ResumeLayout(false);
            this.groupBox_sin_step_5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sin_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sin_start)).EndInit();
            this.groupBox_sin_step_4.ResumeLayout(false);
            this.groupBox_sin_step_4.PerformLayout();
            this.groupBox_sin_step_3.ResumeLayout(false);
            this.groupBox_sin_step_2.ResumeLayout(false);
            this.panel_sine_step2.ResumeLayout(false);
            this.panel_sine_step2.PerformLayout();
            this.groupBox_sin_step_1.ResumeLayout(false);
            this.panel_sine_step_1.ResumeLayout(false);
            this.panel_sine_step_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sine)).EndInit();
            this.tabPage_triangle.ResumeLayout(false);
            this.groupBox_triangle_step_5.ResumeLayout(false);
            this.groupBox_triangle_step_5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_triangle_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_triangle_start)).EndInit();
            this.groupBox_triangle_step_4.ResumeLayout(false);
            this.groupBox_triangle_step_4.PerformLayout();
            this.groupBox_triangle_step_3.ResumeLayout(false);
            this.groupBox_triangle_step_2.ResumeLayout(false);
            this.panel_triangle_step_2.ResumeLayout(false);
            this.panel_triangle_step_2.PerformLayout();
            this.groupBox_triangle_step_1.ResumeLayout(false);
            this.panel_triangle_step_1.ResumeLayout(false);
            this.panel_triangle_step_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_triangle)).EndInit();
            this.tabPage_rectangle.ResumeLayout(false);
            this.groupBox_rectangle_step_5.ResumeLayout(false);
            this.groupBox_rectangle_step_5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_rectangle_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_rectangle_start)).EndInit();
            this.groupBox_rectangle_step_4.ResumeLayout(false);
            this.groupBox_rectangle_step_4.PerformLayout();
            this.groupBox_rectangle_step_3.ResumeLayout(false);
            this.groupBox_rectangle_step_2.ResumeLayout(false);
            this.panel_rectangle_step_2.ResumeLayout(false);
            this.panel_rectangle_step_2.PerformLayout();
            this.groupBox_rectangle_step_1.ResumeLayout(false);
            this.panel_rectangle_step_1.ResumeLayout(false);
            this.panel_rectangle_step_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_rectangle)).EndInit();
            this.tabPage_trapezoid.ResumeLayout(false);
            this.groupBox_trapezoid_step_5.ResumeLayout(false);
            this.groupBox_trapezoid_step_5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_trapezoid_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_trapezoid_start)).EndInit();
            this.groupBox_trapezoid_step_4.ResumeLayout(false);
            this.groupBox_trapezoid_step_4.PerformLayout();
            this.groupBox_trapezoid_step_3.ResumeLayout(false);
            this.groupBox_trapezoid_step_2.ResumeLayout(false);
            this.panel_trapezoid_step_2.ResumeLayout(false);
            this.panel_trapezoid_step_2.PerformLayout();
            this.groupBox_trapezoid_step_1.ResumeLayout(false);
            this.panel_trapezoid_step_1.ResumeLayout(false);
            this.panel_trapezoid_step_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_trapezoid)).EndInit();
            this.tabPage_din40839.ResumeLayout(false);
            this.groupBox_din_step_5.ResumeLayout(false);
            this.groupBox_din_step_5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_din_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_din_start)).EndInit();
            this.groupBox_din_step_4.ResumeLayout(false);
            this.groupBox_din_step_4.PerformLayout();
            this.groupBox_din_step_3.ResumeLayout(false);
            this.panel_din_step_3.ResumeLayout(false);
            this.panel_din_step_3.PerformLayout();
            this.groupBox_din_step_2.ResumeLayout(false);
            this.groupBox_din_step_2.PerformLayout();
            this.panel_din_step_2.ResumeLayout(false);
            this.panel_din_step_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_din_sequence)).EndInit();
            this.groupBox_din_step_1.ResumeLayout(false);
            this.panel_din_step_1.ResumeLayout(false);
            this.panel_din_step_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_din)).EndInit();
            this.tabPage_arbitrary.ResumeLayout(false);
            this.groupBox_arbitrary_step_5.ResumeLayout(false);
            this.groupBox_arbitrary_step_5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_arbitrary_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_arbitrary_start)).EndInit();
            this.groupBox_arbitrary_step_4.ResumeLayout(false);
            this.groupBox_arbitrary_step_4.PerformLayout();
            this.groupBox_arbitrary_step_3.ResumeLayout(false);
            this.panel_arbitrary_step_3.ResumeLayout(false);
            this.panel_arbitrary_step_3.PerformLayout();
            this.groupBox_arbitrary_step_2.ResumeLayout(false);
            this.groupBox_arbitrary_step_2.PerformLayout();
            this.panel_arbitrary_step_2.ResumeLayout(false);
            this.panel_arbitrary_step_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_arbitrary_sequence)).EndInit();
            this.groupBox_arbitrary_step_1.ResumeLayout(false);
            this.panel_arbitrary_step_1.ResumeLayout(false);
            this.panel_arbitrary_step_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_arbitrary)).EndInit();
            this.tabPage_ramp.ResumeLayout(false);
            this.groupBox_ramp_step_5.ResumeLayout(false);
            this.groupBox_ramp_step_5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ramp_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ramp_stop)).EndInit();
            this.groupBox_ramp_step_4.ResumeLayout(false);
            this.groupBox_ramp_step_4.PerformLayout();
            this.groupBox_ramp_step_3.ResumeLayout(false);
            this.groupBox_ramp_step_2.ResumeLayout(false);
            this.panel_ramp_step_2.ResumeLayout(false);
            this.panel_ramp_step_2.PerformLayout();
            this.groupBox_ramp_step_1.ResumeLayout(false);
            this.panel_ramp.ResumeLayout(false);
            this.panel_ramp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ramp)).EndInit();
            this.tabPage_xyTable.ResumeLayout(false);
            this.groupBox_xyTable_step_5.ResumeLayout(false);
            this.groupBox_xyTable_step_5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_xyTable_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_xyTable_start)).EndInit();
            this.groupBox_xyTable_step_4.ResumeLayout(false);
            this.groupBox_xyTable_step_4.PerformLayout();
            this.groupBox_xyTable_step_3.ResumeLayout(false);
            this.groupBox_xyTable_step_3.PerformLayout();
            this.groupBox_xyTable_step_2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_xyTable)).EndInit();
            this.groupBox_xyTable_step_1.ResumeLayout(false);
            this.panel_iu_source_sink.ResumeLayout(false);
            this.panel_iu_source_sink.PerformLayout();
            this.panel_ui_table.ResumeLayout(false);
            this.panel_ui_table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_xyTable)).EndInit();
            this.tabPage_pvTable.ResumeLayout(false);
            this.groupBox_pvTable_step_4.ResumeLayout(false);
            this.groupBox_pvTable_step_4.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pvTable_irradiance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pvTable_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pvTable_stop)).EndInit();
            this.groupBox_pvTable_step_3.ResumeLayout(false);
            this.groupBox_pvTable_step_3.PerformLayout();
            this.groupBox_pvTable_step_2.ResumeLayout(false);
            this.groupBox_pvTable_step_2.PerformLayout();
            this.groupBox_pvTable_step_1.ResumeLayout(false);
            this.groupBox_pvTable_step_1.PerformLayout();
            this.panel_pv_table_step_1.ResumeLayout(false);
            this.panel_pv_table_step_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_pvTable)).EndInit();
            this.tabPage_fcTable.ResumeLayout(false);
            this.groupBox_fcTable_step_4.ResumeLayout(false);
            this.groupBox_fcTable_step_4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_fcTable_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_fcTable_stop)).EndInit();
            this.groupBox_fcTable_step_3.ResumeLayout(false);
            this.groupBox_fcTable_step_3.PerformLayout();
            this.groupBox_fcTable_step_2.ResumeLayout(false);
            this.groupBox_fcTable_step_2.PerformLayout();
            this.groupBox_fcTable_step_1.ResumeLayout(false);
            this.groupBox_fcTable_step_1.PerformLayout();
            this.panel_fcTable_step_1.ResumeLayout(false);
            this.panel_fcTable_step_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_fcTable)).EndInit();
            this.tabPage_battery.ResumeLayout(false);
            this.tabControl_battery.ResumeLayout(false);
            this.tabPage_battery_static_discharge.ResumeLayout(false);
            this.groupBox_bat_static_step4.ResumeLayout(false);
            this.groupBox_bat_static_step4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_pause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_start)).EndInit();
            this.groupBox_bat_static_step3.ResumeLayout(false);
            this.groupBox_bat_static_step3.PerformLayout();
            this.panel_bat_static_discharge_step3.ResumeLayout(false);
            this.panel_bat_static_discharge_step3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_static_sec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_static_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_static_min)).EndInit();
            this.groupBox_bat_static_step2.ResumeLayout(false);
            this.groupBox_bat_static_step2.PerformLayout();
            this.groupBox_bat_static_step1.ResumeLayout(false);
            this.groupBox_bat_static_step1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_discharge)).EndInit();
            this.tabPage_battery_dynamic_discharge.ResumeLayout(false);
            this.groupBox_bat_dynamic_step4.ResumeLayout(false);
            this.groupBox_bat_dynamic_step4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_pause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_start)).EndInit();
            this.groupBox_bat_dynamic_step3.ResumeLayout(false);
            this.groupBox_bat_dynamic_step3.PerformLayout();
            this.panel_bat_dynamic_discharge_step3.ResumeLayout(false);
            this.panel_bat_dynamic_discharge_step3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_dynamic_sec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_dynamic_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_dynamic_min)).EndInit();
            this.groupBox_bat_dynamic_step2.ResumeLayout(false);
            this.groupBox_bat_dynamic_step2.PerformLayout();
            this.groupBox_bat_dynamic_step1.ResumeLayout(false);
            this.groupBox_bat_dynamic_step1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_discharge)).EndInit();
            this.tabPage_battery_static_charge.ResumeLayout(false);
            this.groupBox_bat_static_charge_step4.ResumeLayout(false);
            this.groupBox_bat_static_charge_step4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_charge_pause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_charge_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_charge_start)).EndInit();
            this.groupBox_bat_static_charge_step3.ResumeLayout(false);
            this.groupBox_bat_static_charge_step3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_static_charge_sec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_static_charge_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_static_charge_hour)).EndInit();
            this.groupBox_bat_static_charge_step2.ResumeLayout(false);
            this.groupBox_bat_static_charge_step2.PerformLayout();
            this.groupBox_bat_static_charge_step1.ResumeLayout(false);
            this.groupBox_bat_static_charge_step1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_static_charge)).EndInit();
            this.tabPage_battery_dynamic_test.ResumeLayout(false);
            this.groupBox_bat_dynamic_test_step2.ResumeLayout(false);
            this.groupBox_bat_dynamic_test_step2.PerformLayout();
            this.groupBox_bat_dynamic_test_step4.ResumeLayout(false);
            this.groupBox_bat_dynamic_test_step4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_test_pause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_test_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_test_start)).EndInit();
            this.groupBox_bat_dynamic_test_step3.ResumeLayout(false);
            this.groupBox_bat_dynamic_test_step3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_dynamic_test_sec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_dynamic_test_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bat_dynamic_test_hour)).EndInit();
            this.groupBox_bat_dynamic_test_step1.ResumeLayout(false);
            this.tabControl_battery_dynamic_config.ResumeLayout(false);
            this.tabPage_charging.ResumeLayout(false);
            this.tabPage_charging.PerformLayout();
            this.tabPage_discharging.ResumeLayout(false);
            this.tabPage_discharging.PerformLayout();
            this.tabPage_general.ResumeLayout(false);
            this.tabPage_general.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bat_dynamic_test)).EndInit();
            this.tabPage_sequence.ResumeLayout(false);
            this.groupBox_sequence_step_5.ResumeLayout(false);
            this.groupBox_sequence_step_5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sequence_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sequence_stop)).EndInit();
            this.groupBox_sequence_step_4.ResumeLayout(false);
            this.groupBox_sequence_step_4.PerformLayout();
            this.groupBox_sequence_step_3.ResumeLayout(false);
            this.panel_sequence_step_3.ResumeLayout(false);
            this.panel_sequence_step_3.PerformLayout();
            this.groupBox_sequence_step_2.ResumeLayout(false);
            this.groupBox_sequence_step_2.PerformLayout();
            this.panel_sequence_step_2.ResumeLayout(false);
            this.panel_sequence_step_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sequence_sequenceNum)).EndInit();
            this.groupBox_sequence_step_1.ResumeLayout(false);
            this.panel_sequence_step_1.ResumeLayout(false);
            this.panel_sequence_step_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sequence)).EndInit();
            this.tabPage_mppt.ResumeLayout(false);
            this.tabControl_mppt.ResumeLayout(false);
            this.tabPage_mppt1.ResumeLayout(false);
            this.groupBox_mppt1_step_2.ResumeLayout(false);
            this.groupBox_mppt1_step_3.ResumeLayout(false);
            this.groupBox_mppt1_step_3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt1_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt1_start)).EndInit();
            this.groupBox_mppt1_step_1.ResumeLayout(false);
            this.groupBox_mppt1_step_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt1)).EndInit();
            this.tabPage_mppt2.ResumeLayout(false);
            this.groupBox_mppt2_step_2.ResumeLayout(false);
            this.groupBox_mppt2_step_3.ResumeLayout(false);
            this.groupBox_mppt2_step_3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt2_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt2_start)).EndInit();
            this.groupBox_mppt2_step_1.ResumeLayout(false);
            this.groupBox_mppt2_step_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt2)).EndInit();
            this.tabPage_mppt3.ResumeLayout(false);
            this.groupBox_mppt3_step_2.ResumeLayout(false);
            this.groupBox_mppt3_step_3.ResumeLayout(false);
            this.groupBox_mppt3_step_3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt3_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt3_start)).EndInit();
            this.groupBox_mppt3_step_1.ResumeLayout(false);
            this.groupBox_mppt3_step_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt3)).EndInit();
            this.tabPage_mppt4.ResumeLayout(false);
            this.groupBox_mppt4_step_3.ResumeLayout(false);
            this.groupBox_mppt4_step_2.ResumeLayout(false);
            this.groupBox_mppt4_step_2.PerformLayout();
            this.groupBox_mppt4_step_1.ResumeLayout(false);
            this.groupBox_mppt4_step_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mppt4)).EndInit();
            this.groupBox_mppt4_step_4.ResumeLayout(false);
            this.groupBox_mppt4_step_4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt4_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt4_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mppt4)).EndInit();
            this.tabPage_mppt_options.ResumeLayout(false);
            this.groupBox_mppt_options_part_2.ResumeLayout(false);
            this.groupBox_mppt_options_part_2.PerformLayout();
            this.groupBox_mppt_options_part_1.ResumeLayout(false);
            this.groupBox_mppt_options_part_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mppt_options_start_time_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mppt_options_mode1_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mppt_options_start_time_minute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mppt_options_stop_time_minute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mppt_options_mode1_minute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mppt_options_stop_time_hour)).EndInit();
            this.tabPage_din_en_50530.ResumeLayout(false);
            this.groupBox_control.ResumeLayout(false);
            this.groupBox_control.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_din_en_50530_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_din_en_50530_start)).EndInit();
            this.groupBox_en50530_result.ResumeLayout(false);
            this.groupBox_en50530_result.PerformLayout();
            this.panel_en50530_efficiency_time.ResumeLayout(false);
            this.panel_en50530_efficiency_time.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_50530_efficiency_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_50530_efficiency_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_50530_efficiency_sec)).EndInit();
            this.groupBox_upload_data.ResumeLayout(false);
            this.groupBox_upload_data.PerformLayout();
            this.groupBox_technology_mode.ResumeLayout(false);
            this.groupBox_control_setup.ResumeLayout(false);
            this.groupBox_control_setup.PerformLayout();
            this.groupBox_simulation_mode.ResumeLayout(false);
            this.panel_din_en_50530_simulation_day_up.ResumeLayout(false);
            this.panel_din_en_50530_simulation_day_up.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_din_en_50530_simulation_day_up_index)).EndInit();
            this.panel_din_en_50530_simulation_day_ui.ResumeLayout(false);
            this.panel_din_en_50530_simulation_day_ui.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_din_en_50530_simulation_day_ui_index)).EndInit();
            this.panel_din_en_50530_simulation_day_et.ResumeLayout(false);
            this.panel_din_en_50530_simulation_day_et.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_din_en_50530_simulation_day_et_index)).EndInit();
            this.panel_din_en_50530_simulation_up.ResumeLayout(false);
            this.panel_din_en_50530_simulation_up.PerformLayout();
            this.panel_din_en_50530_simulation_ui.ResumeLayout(false);
            this.panel_din_en_50530_simulation_ui.PerformLayout();
            this.panel_din_en_50530_simulation_et.ResumeLayout(false);
            this.panel_din_en_50530_simulation_et.PerformLayout();
            this.groupBox_input_mode.ResumeLayout(false);
            this.panel_din_en_50530_input_ulik.ResumeLayout(false);
            this.panel_din_en_50530_input_ulik.PerformLayout();
            this.panel_din_en_50530_input_mpp_up.ResumeLayout(false);
            this.panel_din_en_50530_input_mpp_up.PerformLayout();
            this.panel_din_en_50530_input_mpp.ResumeLayout(false);
            this.panel_din_en_50530_input_mpp.PerformLayout();
            this.tabPage_sandia.ResumeLayout(false);
            this.groupBox_sandia_step4.ResumeLayout(false);
            this.groupBox_sandia_step4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sandia_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sandia_start)).EndInit();
            this.groupBox_sandia_step3.ResumeLayout(false);
            this.groupBox_sandia_step2.ResumeLayout(false);
            this.groupBox_sandia_step2.PerformLayout();
            this.groupBox_sandia_step1.ResumeLayout(false);
            this.tabControl_sandia.ResumeLayout(false);
            this.tabPage_sandia_basic.ResumeLayout(false);
            this.tabPage_sandia_basic.PerformLayout();
            this.tabPage_sandia_advanced.ResumeLayout(false);
            this.tabPage_sandia_advanced.PerformLayout();
            this.tabPage_sandia_calculated.ResumeLayout(false);
            this.tabPage_sandia_calculated.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sandia)).EndInit();
            this.tabPage_sas.ResumeLayout(false);
            this.groupBox_sas_control.ResumeLayout(false);
            this.groupBox_sas_control.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sas_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sas_stop)).EndInit();
            this.groupBox_sas_result.ResumeLayout(false);
            this.groupBox_sas_result.PerformLayout();
            this.groupBox_sas_status.ResumeLayout(false);
            this.groupBox_sas_status.PerformLayout();
            this.tabControl_sas.ResumeLayout(false);
            this.tabPage_sas_static.ResumeLayout(false);
            this.tabPage_sas_static.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_sas_static)).EndInit();
            this.tabPage_sas_dynamic.ResumeLayout(false);
            this.tabPage_sas_dynamic.PerformLayout();
            this.groupBox74.ResumeLayout(false);
            this.groupBox74.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_sas_dynamic)).EndInit();
            this.tabPage_sas_options.ResumeLayout(false);
            this.tabPage_sas_options.PerformLayout();
            this.tabPage_automotive.ResumeLayout(false);
            this.groupBox_auto_step5.ResumeLayout(false);
            this.groupBox_auto_step5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_auto_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_auto_start)).EndInit();
            this.groupBox_auto_step4.ResumeLayout(false);
            this.groupBox_auto_step3.ResumeLayout(false);
            this.panel_auto_step3.ResumeLayout(false);
            this.panel_auto_step3.PerformLayout();
            this.groupBox_auto_step2.ResumeLayout(false);
            this.groupBox_auto_step2.PerformLayout();
            this.panel_auto_step2.ResumeLayout(false);
            this.panel_auto_step2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_auto_sequence)).EndInit();
            this.groupBox_auto_step1.ResumeLayout(false);
            this.groupBox_auto_step1.PerformLayout();
            this.panel_header.ResumeLayout(false);
            this.panel_header.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_graph)).EndInit();
            this.panel_preset_psb.ResumeLayout(false);
            this.panel_preset_resistance_psb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_resistance_psb_src)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_resistance_psb_sink)).EndInit();
            this.panel_preset_power_psb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_sink)).EndInit();
            this.panel_preset_current_psb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_sink)).EndInit();
            this.panel_preset_voltage_psb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_voltage_psb)).EndInit();
            this.panel_preset.ResumeLayout(false);
            this.panel_resistance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_resistance)).EndInit();
            this.panel_power.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power)).EndInit();
            this.panel_current.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current)).EndInit();
            this.panel_voltage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_voltage)).EndInit();
            this.panel_status.ResumeLayout(false);
            this.panel_status.PerformLayout();
            this.panel_protection.ResumeLayout(false);
            this.panel_protection.PerformLayout();
            this.panel_group.ResumeLayout(false);
            this.panel_group.PerformLayout();
            this.panel_config.ResumeLayout(false);
            this.panel_config.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_on_green)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_off_red)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel_protection_psb.ResumeLayout(false);
            this.panel_protection_psb.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
