
/*
 * Finishes building the form: fills the PSB panels, wires event handlers, then resumes layout.
 */
namespace Easy_Power
{
    public partial class Calibration : System.Windows.Forms.Form
    {

        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calibration));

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
            this.label_V_actual_psb.ForeColor = System.Drawing.Color.White;
            this.label_V_actual_psb.Name = "label_V_actual_psb";
            // 
            // labActualVoltage_psb
            // 
            this.labActualVoltage_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualVoltage_psb, "labActualVoltage_psb");
            this.labActualVoltage_psb.ForeColor = System.Drawing.Color.White;
            this.labActualVoltage_psb.Name = "labActualVoltage_psb";

            this.label_voltage_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_voltage_psb, "label_voltage_psb");
            this.label_voltage_psb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_voltage_psb.Name = "label_voltage_psb";
            // 
            // label_current_psb
            // 
            this.label_current_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_current_psb, "label_current_psb");
            this.label_current_psb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_current_psb.Name = "label_current_psb";
            // 
            // timer_auto_search
            // 
            this.timer_auto_search.Tick += new System.EventHandler(this.timer_auto_search_Tick);

            this.groupBox_calib_data.Controls.Add(this.button_save);
            this.groupBox_calib_data.Controls.Add(this.label_save);
            this.groupBox_calib_data.Controls.Add(this.label_open);
            this.groupBox_calib_data.Controls.Add(this.button_open);
            resources.ApplyResources(this.groupBox_calib_data, "groupBox_calib_data");
            this.groupBox_calib_data.Name = "groupBox_calib_data";
            this.groupBox_calib_data.TabStop = false;
            // 
            // panel_remote_output
            // 
            this.panel_remote_output.Controls.Add(this.pictureBox_off_red);
            this.panel_remote_output.Controls.Add(this.button_remote);
            this.panel_remote_output.Controls.Add(this.pictureBox_on_green);
            this.panel_remote_output.Controls.Add(this.button_OnOff);
            resources.ApplyResources(this.panel_remote_output, "panel_remote_output");
            this.panel_remote_output.Name = "panel_remote_output";
            // 
            // Calibration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panel_remote_output);
            this.Controls.Add(this.groupBox_calib_data);
            this.Controls.Add(this.panel_set_actual);
            this.Controls.Add(this.panel_set_actual_psb);
            this.Controls.Add(this.tabControl_calibration);
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.panel_status);
            this.MaximizeBox = false;
            this.Name = "Calibration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Calibration_FormClosing);
            this.Load += new System.EventHandler(this.Calibration_Load);
            this.SizeChanged += new System.EventHandler(this.Calibration_SizeChanged);

            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel_status.ResumeLayout(false);
            this.panel_status.PerformLayout();
            this.tabControl_calibration.ResumeLayout(false);
            this.tabPage_calibration_basic.ResumeLayout(false);
            this.groupBox_basic_save.ResumeLayout(false);
            this.groupBox_basic_calibration.ResumeLayout(false);
            this.groupBox_basic_calibration.PerformLayout();
            this.panel_basic_enter_measure.ResumeLayout(false);
            this.panel_basic_enter_measure.PerformLayout();
            this.groupBox_basic_instruction.ResumeLayout(false);
            this.groupBox_basic_select_type.ResumeLayout(false);

            this.tabPage_calibration_psb_9k.ResumeLayout(false);
            this.groupBox_psb9k_calibration.ResumeLayout(false);
            this.groupBox_psb9k_calibration.PerformLayout();
            this.panel_psb9k_plus_minus.ResumeLayout(false);
            this.panel_psb9k_plus_minus.PerformLayout();
            this.panel_psb9k_enter_measure.ResumeLayout(false);
            this.panel_psb9k_enter_measure.PerformLayout();
            this.groupBox_psb9k_instruction.ResumeLayout(false);

            this.tabPage_calibration_device_10k.ResumeLayout(false);
            this.groupBox_device_10k_calibration.ResumeLayout(false);
            this.groupBox_device_10k_calibration.PerformLayout();
            this.panel_device_10k_error_handle.ResumeLayout(false);
            this.panel_device_10k_enter_measure.ResumeLayout(false);
            this.panel_device_10k_enter_measure.PerformLayout();
            this.groupBox_device_10k_instruction.ResumeLayout(false);
            this.tabPage_calibration_trouble_shoot.ResumeLayout(false);
            this.tabPage_calibration_trouble_shoot.PerformLayout();

            this.tabPage_calibration_data.ResumeLayout(false);
            this.panel_others.ResumeLayout(false);
            this.panel_others.PerformLayout();
            this.panel_c_control_sink.ResumeLayout(false);
            this.panel_c_control_sink.PerformLayout();
            this.panel_c_control_supply.ResumeLayout(false);
            this.panel_c_control_supply.PerformLayout();
            this.panel_preset_current_dc.ResumeLayout(false);
            this.panel_preset_current_dc.PerformLayout();
            this.panel_actual_current_dc.ResumeLayout(false);
            this.panel_actual_current_dc.PerformLayout();
            this.panel_power_select.ResumeLayout(false);
            this.panel_power_select.PerformLayout();
            this.panel_voltage_select_se.ResumeLayout(false);
            this.panel_voltage_select_se.PerformLayout();
            this.panel_voltage_select.ResumeLayout(false);
            this.panel_voltage_select.PerformLayout();
            this.panel_current_select.ResumeLayout(false);
            this.panel_current_select.PerformLayout();
            this.panel_voltage_monitor_se.ResumeLayout(false);
            this.panel_voltage_monitor_se.PerformLayout();
            this.panel_voltage_monitor.ResumeLayout(false);
            this.panel_voltage_monitor.PerformLayout();
            this.panel_current_monitor.ResumeLayout(false);
            this.panel_current_monitor.PerformLayout();
            this.tabPage_calibration_device_data.ResumeLayout(false);
            this.tabPage_calibration_device_data.PerformLayout();

            this.tabPage_calibration_analog.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();

            this.tabPage_variant_data.ResumeLayout(false);
            this.tabPage_variant_data.PerformLayout();
            this.tabPage_debug.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_systemEvents)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage_setup.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();

            this.tabPage_state.ResumeLayout(false);
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tabPage_Com.ResumeLayout(false);
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.panel_set_actual.ResumeLayout(false);
            this.panel_power.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power)).EndInit();
            this.panel_current.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current)).EndInit();
            this.panel_voltage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_voltage)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_on_green)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_off_red)).EndInit();

            this.panel_set_actual_psb.ResumeLayout(false);
            this.panel_power_psb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_sink)).EndInit();
            this.panel_current_psb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_sink)).EndInit();
            this.panel_voltage_psb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_voltage_psb)).EndInit();
            this.groupBox_calib_data.ResumeLayout(false);
            this.panel_remote_output.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
