using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Resource keys must match control names; time limits cap at 99:59:59.
        /// </summary>
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiControl));
            this.textBox_bat_dynamic_discharge_current2.Leave += new System.EventHandler(this.textBox_bat_dynamic_discharge_current2_Leave);
            this.textBox_bat_dynamic_time1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_dynamic_time1, "textBox_bat_dynamic_time1");
            this.textBox_bat_dynamic_time1.ForeColor = System.Drawing.SystemColors.MenuText;
            this.textBox_bat_dynamic_time1.Name = "textBox_bat_dynamic_time1";
            this.textBox_bat_dynamic_time1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_dynamic_time1_KeyDown);
            this.textBox_bat_dynamic_time1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_bat_dynamic_time1.Leave += new System.EventHandler(this.textBox_bat_dynamic_time1_Leave);
            //
            // pictureBox_bat_dynamic_discharge
            //
            this.pictureBox_bat_dynamic_discharge.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_bat_dynamic_discharge, "pictureBox_bat_dynamic_discharge");
            this.pictureBox_bat_dynamic_discharge.Image = global::Easy_Power.Properties.Resources.FG_Bat_pic2;
            this.pictureBox_bat_dynamic_discharge.Name = "pictureBox_bat_dynamic_discharge";
            this.pictureBox_bat_dynamic_discharge.TabStop = false;
            //
            // tabPage_battery_static_charge
            //
            this.tabPage_battery_static_charge.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_battery_static_charge.Controls.Add(this.groupBox_bat_static_charge_step4);
            this.tabPage_battery_static_charge.Controls.Add(this.groupBox_bat_static_charge_step3);
            this.tabPage_battery_static_charge.Controls.Add(this.groupBox_bat_static_charge_step2);
            this.tabPage_battery_static_charge.Controls.Add(this.groupBox_bat_static_charge_step1);
            this.tabPage_battery_static_charge.Controls.Add(this.pictureBox_bat_static_charge);
            resources.ApplyResources(this.tabPage_battery_static_charge, "tabPage_battery_static_charge");
            this.tabPage_battery_static_charge.Name = "tabPage_battery_static_charge";
            //
            // groupBox_bat_static_charge_step4
            //
            this.groupBox_bat_static_charge_step4.Controls.Add(this.label_bat_static_charge_energy_counter_unit);
            this.groupBox_bat_static_charge_step4.Controls.Add(this.label_bat_static_charge_capacity_counter_unit);
            this.groupBox_bat_static_charge_step4.Controls.Add(this.pictureBox_bat_static_charge_pause);
            this.groupBox_bat_static_charge_step4.Controls.Add(this.pictureBox_bat_static_charge_stop);
            this.groupBox_bat_static_charge_step4.Controls.Add(this.label_bat_static_charge_stop);
            this.groupBox_bat_static_charge_step4.Controls.Add(this.pictureBox_bat_static_charge_start);
            this.groupBox_bat_static_charge_step4.Controls.Add(this.label_bat_static_charge_pause);
            this.groupBox_bat_static_charge_step4.Controls.Add(this.label_bat_static_charge_start);
            this.groupBox_bat_static_charge_step4.Controls.Add(this.label_bat_static_charge_elapse_time);
            this.groupBox_bat_static_charge_step4.Controls.Add(this.label_bat_static_charge_elapse_time_name);
            this.groupBox_bat_static_charge_step4.Controls.Add(this.label_bat_static_charge_energy_counter);
            this.groupBox_bat_static_charge_step4.Controls.Add(this.label_bat_static_charge_energy_counter_name);
            this.groupBox_bat_static_charge_step4.Controls.Add(this.label_bat_static_charge_capacity_counter);
            this.groupBox_bat_static_charge_step4.Controls.Add(this.label_bat_static_charge_capacity_counter_name);
            resources.ApplyResources(this.groupBox_bat_static_charge_step4, "groupBox_bat_static_charge_step4");
            this.groupBox_bat_static_charge_step4.Name = "groupBox_bat_static_charge_step4";
            this.groupBox_bat_static_charge_step4.TabStop = false;
            //
            // label_bat_static_charge_energy_counter_unit
            //
            resources.ApplyResources(this.label_bat_static_charge_energy_counter_unit, "label_bat_static_charge_energy_counter_unit");
            this.label_bat_static_charge_energy_counter_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_energy_counter_unit.Name = "label_bat_static_charge_energy_counter_unit";
            //
            // label_bat_static_charge_capacity_counter_unit
            //
            resources.ApplyResources(this.label_bat_static_charge_capacity_counter_unit, "label_bat_static_charge_capacity_counter_unit");
            this.label_bat_static_charge_capacity_counter_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_capacity_counter_unit.Name = "label_bat_static_charge_capacity_counter_unit";
            //
            // pictureBox_bat_static_charge_pause
            //
            this.pictureBox_bat_static_charge_pause.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_bat_static_charge_pause, "pictureBox_bat_static_charge_pause");
            this.pictureBox_bat_static_charge_pause.Image = global::Easy_Power.Properties.Resources.button_pause_grey_x48;
            this.pictureBox_bat_static_charge_pause.Name = "pictureBox_bat_static_charge_pause";
            this.pictureBox_bat_static_charge_pause.TabStop = false;
            this.pictureBox_bat_static_charge_pause.Click += new System.EventHandler(this.pictureBox_bat_static_charge_pause_Click);
            this.pictureBox_bat_static_charge_pause.MouseLeave += new System.EventHandler(this.pictureBox_bat_static_charge_pause_MouseLeave);
            this.pictureBox_bat_static_charge_pause.MouseHover += new System.EventHandler(this.pictureBox_bat_static_charge_pause_MouseHover);
            //
            // pictureBox_bat_static_charge_stop
            //
            this.pictureBox_bat_static_charge_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_bat_static_charge_stop, "pictureBox_bat_static_charge_stop");
            this.pictureBox_bat_static_charge_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_bat_static_charge_stop.Name = "pictureBox_bat_static_charge_stop";
            this.pictureBox_bat_static_charge_stop.TabStop = false;
            this.pictureBox_bat_static_charge_stop.Click += new System.EventHandler(this.pictureBox_bat_static_charge_stop_Click);
            this.pictureBox_bat_static_charge_stop.MouseLeave += new System.EventHandler(this.pictureBox_bat_static_charge_stop_MouseLeave);
            this.pictureBox_bat_static_charge_stop.MouseHover += new System.EventHandler(this.pictureBox_bat_static_charge_stop_MouseHover);
            //
            // label_bat_static_charge_stop
            //
            resources.ApplyResources(this.label_bat_static_charge_stop, "label_bat_static_charge_stop");
            this.label_bat_static_charge_stop.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_stop.Name = "label_bat_static_charge_stop";
            //
            // pictureBox_bat_static_charge_start
            //
            this.pictureBox_bat_static_charge_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_bat_static_charge_start, "pictureBox_bat_static_charge_start");
            this.pictureBox_bat_static_charge_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
            this.pictureBox_bat_static_charge_start.Name = "pictureBox_bat_static_charge_start";
            this.pictureBox_bat_static_charge_start.TabStop = false;
            this.pictureBox_bat_static_charge_start.Click += new System.EventHandler(this.pictureBox_bat_static_charge_start_Click);
            this.pictureBox_bat_static_charge_start.MouseLeave += new System.EventHandler(this.pictureBox_bat_static_charge_start_MouseLeave);
            this.pictureBox_bat_static_charge_start.MouseHover += new System.EventHandler(this.pictureBox_bat_static_charge_start_MouseHover);
            //
            // label_bat_static_charge_pause
            //
            resources.ApplyResources(this.label_bat_static_charge_pause, "label_bat_static_charge_pause");
            this.label_bat_static_charge_pause.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_pause.Name = "label_bat_static_charge_pause";
            //
            // label_bat_static_charge_start
            //
            resources.ApplyResources(this.label_bat_static_charge_start, "label_bat_static_charge_start");
            this.label_bat_static_charge_start.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_start.Name = "label_bat_static_charge_start";
            //
            // label_bat_static_charge_elapse_time
            //
            resources.ApplyResources(this.label_bat_static_charge_elapse_time, "label_bat_static_charge_elapse_time");
            this.label_bat_static_charge_elapse_time.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_elapse_time.Name = "label_bat_static_charge_elapse_time";
            //
            // label_bat_static_charge_elapse_time_name
            //
            resources.ApplyResources(this.label_bat_static_charge_elapse_time_name, "label_bat_static_charge_elapse_time_name");
            this.label_bat_static_charge_elapse_time_name.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_elapse_time_name.Name = "label_bat_static_charge_elapse_time_name";
            //
            // label_bat_static_charge_energy_counter
            //
            resources.ApplyResources(this.label_bat_static_charge_energy_counter, "label_bat_static_charge_energy_counter");
            this.label_bat_static_charge_energy_counter.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_energy_counter.Name = "label_bat_static_charge_energy_counter";
            //
            // label_bat_static_charge_energy_counter_name
            //
            resources.ApplyResources(this.label_bat_static_charge_energy_counter_name, "label_bat_static_charge_energy_counter_name");
            this.label_bat_static_charge_energy_counter_name.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_energy_counter_name.Name = "label_bat_static_charge_energy_counter_name";
            //
            // label_bat_static_charge_capacity_counter
            //
            resources.ApplyResources(this.label_bat_static_charge_capacity_counter, "label_bat_static_charge_capacity_counter");
            this.label_bat_static_charge_capacity_counter.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_capacity_counter.Name = "label_bat_static_charge_capacity_counter";
            //
            // label_bat_static_charge_capacity_counter_name
            //
            resources.ApplyResources(this.label_bat_static_charge_capacity_counter_name, "label_bat_static_charge_capacity_counter_name");
            this.label_bat_static_charge_capacity_counter_name.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_capacity_counter_name.Name = "label_bat_static_charge_capacity_counter_name";
            //
            // groupBox_bat_static_charge_step3
            //
            this.groupBox_bat_static_charge_step3.Controls.Add(this.label_bat_static_charge_sec_unit);
            this.groupBox_bat_static_charge_step3.Controls.Add(this.checkBox_bat_static_charge_AhLimit);
            this.groupBox_bat_static_charge_step3.Controls.Add(this.numericUpDown_bat_static_charge_sec);
            this.groupBox_bat_static_charge_step3.Controls.Add(this.label_bat_static_charge_capacity);
            this.groupBox_bat_static_charge_step3.Controls.Add(this.label_bat_static_charge_min_unit);
            this.groupBox_bat_static_charge_step3.Controls.Add(this.label_bat_static_charge_end_current_unit);
            this.groupBox_bat_static_charge_step3.Controls.Add(this.label_bat_static_charge_capacity_unit);
            this.groupBox_bat_static_charge_step3.Controls.Add(this.numericUpDown_bat_static_charge_min);
            this.groupBox_bat_static_charge_step3.Controls.Add(this.textBox_bat_static_charge_end_current);
            this.groupBox_bat_static_charge_step3.Controls.Add(this.textBox_bat_static_charge_capacity);
            this.groupBox_bat_static_charge_step3.Controls.Add(this.label_bat_static_charge_end_current);
            this.groupBox_bat_static_charge_step3.Controls.Add(this.label_bat_static_charge_hour_unit);
            this.groupBox_bat_static_charge_step3.Controls.Add(this.checkBox_bat_static_charge_timeLimit);
            this.groupBox_bat_static_charge_step3.Controls.Add(this.numericUpDown_bat_static_charge_hour);
            this.groupBox_bat_static_charge_step3.Controls.Add(this.label_bat_static_charge_time);
            resources.ApplyResources(this.groupBox_bat_static_charge_step3, "groupBox_bat_static_charge_step3");
            this.groupBox_bat_static_charge_step3.Name = "groupBox_bat_static_charge_step3";
            this.groupBox_bat_static_charge_step3.TabStop = false;
            //
            // label_bat_static_charge_sec_unit
            //
            resources.ApplyResources(this.label_bat_static_charge_sec_unit, "label_bat_static_charge_sec_unit");
            this.label_bat_static_charge_sec_unit.Name = "label_bat_static_charge_sec_unit";
            //
            // checkBox_bat_static_charge_AhLimit
            //
            resources.ApplyResources(this.checkBox_bat_static_charge_AhLimit, "checkBox_bat_static_charge_AhLimit");
            this.checkBox_bat_static_charge_AhLimit.Name = "checkBox_bat_static_charge_AhLimit";
            this.checkBox_bat_static_charge_AhLimit.UseVisualStyleBackColor = true;
            this.checkBox_bat_static_charge_AhLimit.CheckedChanged += new System.EventHandler(this.checkBox_bat_static_charge_AhLimit_CheckedChanged);
            //
            // numericUpDown_bat_static_charge_sec
            //
            resources.ApplyResources(this.numericUpDown_bat_static_charge_sec, "numericUpDown_bat_static_charge_sec");
            this.numericUpDown_bat_static_charge_sec.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown_bat_static_charge_sec.Name = "numericUpDown_bat_static_charge_sec";
            this.numericUpDown_bat_static_charge_sec.ValueChanged += new System.EventHandler(this.numericUpDown_bat_static_charge_sec_ValueChanged);
            //
            // label_bat_static_charge_capacity
            //
            resources.ApplyResources(this.label_bat_static_charge_capacity, "label_bat_static_charge_capacity");
            this.label_bat_static_charge_capacity.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_capacity.Name = "label_bat_static_charge_capacity";
            //
            // label_bat_static_charge_min_unit
            //
            resources.ApplyResources(this.label_bat_static_charge_min_unit, "label_bat_static_charge_min_unit");
            this.label_bat_static_charge_min_unit.Name = "label_bat_static_charge_min_unit";
            //
            // label_bat_static_charge_end_current_unit
            //
            resources.ApplyResources(this.label_bat_static_charge_end_current_unit, "label_bat_static_charge_end_current_unit");
            this.label_bat_static_charge_end_current_unit.Name = "label_bat_static_charge_end_current_unit";
            //
            // label_bat_static_charge_capacity_unit
            //
            resources.ApplyResources(this.label_bat_static_charge_capacity_unit, "label_bat_static_charge_capacity_unit");
            this.label_bat_static_charge_capacity_unit.Name = "label_bat_static_charge_capacity_unit";
            //
            // numericUpDown_bat_static_charge_min
            //
            resources.ApplyResources(this.numericUpDown_bat_static_charge_min, "numericUpDown_bat_static_charge_min");
            this.numericUpDown_bat_static_charge_min.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown_bat_static_charge_min.Name = "numericUpDown_bat_static_charge_min";
            this.numericUpDown_bat_static_charge_min.ValueChanged += new System.EventHandler(this.numericUpDown_bat_static_charge_min_ValueChanged);
            //
            // textBox_bat_static_charge_end_current
            //
            this.textBox_bat_static_charge_end_current.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_static_charge_end_current, "textBox_bat_static_charge_end_current");
            this.textBox_bat_static_charge_end_current.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_bat_static_charge_end_current.Name = "textBox_bat_static_charge_end_current";
            this.textBox_bat_static_charge_end_current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_static_charge_end_current_KeyDown);
            this.textBox_bat_static_charge_end_current.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_static_charge_voltage_KeyPress);
            this.textBox_bat_static_charge_end_current.Leave += new System.EventHandler(this.textBox_bat_static_charge_end_current_Leave);
            //
            // textBox_bat_static_charge_capacity
            //
            this.textBox_bat_static_charge_capacity.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_static_charge_capacity, "textBox_bat_static_charge_capacity");
            this.textBox_bat_static_charge_capacity.Name = "textBox_bat_static_charge_capacity";
            this.textBox_bat_static_charge_capacity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_static_charge_capacity_KeyDown);
            this.textBox_bat_static_charge_capacity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_static_charge_voltage_KeyPress);
            this.textBox_bat_static_charge_capacity.Leave += new System.EventHandler(this.textBox_bat_static_charge_capacity_Leave);
            //
            // label_bat_static_charge_end_current
            //
            resources.ApplyResources(this.label_bat_static_charge_end_current, "label_bat_static_charge_end_current");
            this.label_bat_static_charge_end_current.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_end_current.Name = "label_bat_static_charge_end_current";
            //
            // label_bat_static_charge_hour_unit
            //
            resources.ApplyResources(this.label_bat_static_charge_hour_unit, "label_bat_static_charge_hour_unit");
            this.label_bat_static_charge_hour_unit.Name = "label_bat_static_charge_hour_unit";
            //
            // checkBox_bat_static_charge_timeLimit
            //
            resources.ApplyResources(this.checkBox_bat_static_charge_timeLimit, "checkBox_bat_static_charge_timeLimit");
            this.checkBox_bat_static_charge_timeLimit.Name = "checkBox_bat_static_charge_timeLimit";
            this.checkBox_bat_static_charge_timeLimit.UseVisualStyleBackColor = true;
            this.checkBox_bat_static_charge_timeLimit.CheckedChanged += new System.EventHandler(this.checkBox_bat_static_charge_timeLimit_CheckedChanged);
            //
            // numericUpDown_bat_static_charge_hour
            //
            resources.ApplyResources(this.numericUpDown_bat_static_charge_hour, "numericUpDown_bat_static_charge_hour");
            this.numericUpDown_bat_static_charge_hour.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDown_bat_static_charge_hour.Name = "numericUpDown_bat_static_charge_hour";
            this.numericUpDown_bat_static_charge_hour.ValueChanged += new System.EventHandler(this.numericUpDown_bat_static_charge_hour_ValueChanged);
            //
            // label_bat_static_charge_time
            //
            resources.ApplyResources(this.label_bat_static_charge_time, "label_bat_static_charge_time");
            this.label_bat_static_charge_time.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_time.Name = "label_bat_static_charge_time";
            //
            // groupBox_bat_static_charge_step2
            //
            this.groupBox_bat_static_charge_step2.Controls.Add(this.button_bat_static_charge_options);
            this.groupBox_bat_static_charge_step2.Controls.Add(this.checkBox_bat_static_charge_enableLog);
            resources.ApplyResources(this.groupBox_bat_static_charge_step2, "groupBox_bat_static_charge_step2");
            this.groupBox_bat_static_charge_step2.Name = "groupBox_bat_static_charge_step2";
            this.groupBox_bat_static_charge_step2.TabStop = false;
            //
            // button_bat_static_charge_options
            //
            resources.ApplyResources(this.button_bat_static_charge_options, "button_bat_static_charge_options");
            this.button_bat_static_charge_options.Name = "button_bat_static_charge_options";
            this.button_bat_static_charge_options.UseVisualStyleBackColor = true;
            this.button_bat_static_charge_options.Click += new System.EventHandler(this.button_bat_static_charge_options_Click);
            //
            // checkBox_bat_static_charge_enableLog
            //
            resources.ApplyResources(this.checkBox_bat_static_charge_enableLog, "checkBox_bat_static_charge_enableLog");
            this.checkBox_bat_static_charge_enableLog.Name = "checkBox_bat_static_charge_enableLog";
            this.checkBox_bat_static_charge_enableLog.UseVisualStyleBackColor = true;
            this.checkBox_bat_static_charge_enableLog.CheckedChanged += new System.EventHandler(this.checkBox_bat_static_charge_enableLog_CheckedChanged);
            //
            // groupBox_bat_static_charge_step1
            //
            this.groupBox_bat_static_charge_step1.Controls.Add(this.textBox_bat_static_charge_voltage);
            this.groupBox_bat_static_charge_step1.Controls.Add(this.label_bat_static_charge_voltage);
            this.groupBox_bat_static_charge_step1.Controls.Add(this.label_bat_static_charge_voltage_unit);
            this.groupBox_bat_static_charge_step1.Controls.Add(this.label_bat_static_charge_current);
            this.groupBox_bat_static_charge_step1.Controls.Add(this.textBox_bat_static_charge_current);
            this.groupBox_bat_static_charge_step1.Controls.Add(this.label_bat_static_charge_current_unit);
            resources.ApplyResources(this.groupBox_bat_static_charge_step1, "groupBox_bat_static_charge_step1");
            this.groupBox_bat_static_charge_step1.Name = "groupBox_bat_static_charge_step1";
            this.groupBox_bat_static_charge_step1.TabStop = false;
            //
            // textBox_bat_static_charge_voltage
            //
            this.textBox_bat_static_charge_voltage.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_static_charge_voltage, "textBox_bat_static_charge_voltage");
            this.textBox_bat_static_charge_voltage.Name = "textBox_bat_static_charge_voltage";
            this.textBox_bat_static_charge_voltage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_static_charge_voltage_KeyDown);
            this.textBox_bat_static_charge_voltage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_static_charge_voltage_KeyPress);
            this.textBox_bat_static_charge_voltage.Leave += new System.EventHandler(this.textBox_bat_static_charge_voltage_Leave);
            //
            // label_bat_static_charge_voltage
            //
            resources.ApplyResources(this.label_bat_static_charge_voltage, "label_bat_static_charge_voltage");
            this.label_bat_static_charge_voltage.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_voltage.Name = "label_bat_static_charge_voltage";
            //
            // label_bat_static_charge_voltage_unit
            //
            resources.ApplyResources(this.label_bat_static_charge_voltage_unit, "label_bat_static_charge_voltage_unit");
            this.label_bat_static_charge_voltage_unit.Name = "label_bat_static_charge_voltage_unit";
            //
            // label_bat_static_charge_current
            //
            resources.ApplyResources(this.label_bat_static_charge_current, "label_bat_static_charge_current");
            this.label_bat_static_charge_current.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_static_charge_current.Name = "label_bat_static_charge_current";
            //
            // textBox_bat_static_charge_current
            //
            this.textBox_bat_static_charge_current.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_static_charge_current, "textBox_bat_static_charge_current");
            this.textBox_bat_static_charge_current.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_bat_static_charge_current.Name = "textBox_bat_static_charge_current";
            this.textBox_bat_static_charge_current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_static_charge_current_KeyDown);
            this.textBox_bat_static_charge_current.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_static_charge_voltage_KeyPress);
            this.textBox_bat_static_charge_current.Leave += new System.EventHandler(this.textBox_bat_static_charge_current_Leave);
            //
            // label_bat_static_charge_current_unit
            //
            resources.ApplyResources(this.label_bat_static_charge_current_unit, "label_bat_static_charge_current_unit");
            this.label_bat_static_charge_current_unit.Name = "label_bat_static_charge_current_unit";
            //
            // pictureBox_bat_static_charge
            //
            this.pictureBox_bat_static_charge.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_bat_static_charge, "pictureBox_bat_static_charge");
            this.pictureBox_bat_static_charge.Image = global::Easy_Power.Properties.Resources.FG_Bat_Static_Charge;
            this.pictureBox_bat_static_charge.Name = "pictureBox_bat_static_charge";
            this.pictureBox_bat_static_charge.TabStop = false;
            //
            // tabPage_battery_dynamic_test
            //
            this.tabPage_battery_dynamic_test.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_battery_dynamic_test.Controls.Add(this.groupBox_bat_dynamic_test_step2);
            this.tabPage_battery_dynamic_test.Controls.Add(this.groupBox_bat_dynamic_test_step4);
            this.tabPage_battery_dynamic_test.Controls.Add(this.groupBox_bat_dynamic_test_step3);
            this.tabPage_battery_dynamic_test.Controls.Add(this.groupBox_bat_dynamic_test_step1);
            this.tabPage_battery_dynamic_test.Controls.Add(this.pictureBox_bat_dynamic_test);
            resources.ApplyResources(this.tabPage_battery_dynamic_test, "tabPage_battery_dynamic_test");
            this.tabPage_battery_dynamic_test.Name = "tabPage_battery_dynamic_test";
            //
            // groupBox_bat_dynamic_test_step2
            //
            this.groupBox_bat_dynamic_test_step2.Controls.Add(this.button_bat_dynamic_test_options);
            this.groupBox_bat_dynamic_test_step2.Controls.Add(this.checkBox_bat_dynamic_test_enableLog);
            resources.ApplyResources(this.groupBox_bat_dynamic_test_step2, "groupBox_bat_dynamic_test_step2");
            this.groupBox_bat_dynamic_test_step2.Name = "groupBox_bat_dynamic_test_step2";
            this.groupBox_bat_dynamic_test_step2.TabStop = false;
            //
            // button_bat_dynamic_test_options
            //
            resources.ApplyResources(this.button_bat_dynamic_test_options, "button_bat_dynamic_test_options");
            this.button_bat_dynamic_test_options.Name = "button_bat_dynamic_test_options";
            this.button_bat_dynamic_test_options.UseVisualStyleBackColor = true;
            this.button_bat_dynamic_test_options.Click += new System.EventHandler(this.button_bat_dynamic_test_options_Click);
            //
            // checkBox_bat_dynamic_test_enableLog
            //
            resources.ApplyResources(this.checkBox_bat_dynamic_test_enableLog, "checkBox_bat_dynamic_test_enableLog");
            this.checkBox_bat_dynamic_test_enableLog.Name = "checkBox_bat_dynamic_test_enableLog";
            this.checkBox_bat_dynamic_test_enableLog.UseVisualStyleBackColor = true;
            this.checkBox_bat_dynamic_test_enableLog.CheckedChanged += new System.EventHandler(this.checkBox_bat_dynamic_test_enableLog_CheckedChanged);
            //
            // groupBox_bat_dynamic_test_step4
            //
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.label_bat_dynamic_test_status);
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.label_bat_dynamic_test_current_cycle);
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.label_bat_dynamic_test_energy_counter_unit);
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.label_bat_dynamic_test_capacity_counter_unit);
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.pictureBox_bat_dynamic_test_pause);
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.pictureBox_bat_dynamic_test_stop);
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.pictureBox_bat_dynamic_test_start);
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.label_bat_dynamic_test_stop);
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.label_bat_dynamic_test_pause);
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.label_bat_dynamic_test_start);
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.label_bat_dynamic_test_elapse_time);
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.label_bat_dynamic_test_elapse_time_name);
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.label_bat_dynamic_test_energy_counter);
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.label_bat_dynamic_test_energy_counter_name);
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.label_bat_dynamic_test_capacity_counter);
            this.groupBox_bat_dynamic_test_step4.Controls.Add(this.label_bat_dynamic_test_capacity_counter_name);
            resources.ApplyResources(this.groupBox_bat_dynamic_test_step4, "groupBox_bat_dynamic_test_step4");
            this.groupBox_bat_dynamic_test_step4.Name = "groupBox_bat_dynamic_test_step4";
            this.groupBox_bat_dynamic_test_step4.TabStop = false;
            //
            // label_bat_dynamic_test_status
            //
            resources.ApplyResources(this.label_bat_dynamic_test_status, "label_bat_dynamic_test_status");
            this.label_bat_dynamic_test_status.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_status.Name = "label_bat_dynamic_test_status";
            //
            // label_bat_dynamic_test_current_cycle
            //
            resources.ApplyResources(this.label_bat_dynamic_test_current_cycle, "label_bat_dynamic_test_current_cycle");
            this.label_bat_dynamic_test_current_cycle.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_current_cycle.Name = "label_bat_dynamic_test_current_cycle";
            //
            // label_bat_dynamic_test_energy_counter_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_energy_counter_unit, "label_bat_dynamic_test_energy_counter_unit");
            this.label_bat_dynamic_test_energy_counter_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_energy_counter_unit.Name = "label_bat_dynamic_test_energy_counter_unit";
            //
            // label_bat_dynamic_test_capacity_counter_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_capacity_counter_unit, "label_bat_dynamic_test_capacity_counter_unit");
            this.label_bat_dynamic_test_capacity_counter_unit.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_capacity_counter_unit.Name = "label_bat_dynamic_test_capacity_counter_unit";
            //
            // pictureBox_bat_dynamic_test_pause
            //
            this.pictureBox_bat_dynamic_test_pause.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_bat_dynamic_test_pause, "pictureBox_bat_dynamic_test_pause");
            this.pictureBox_bat_dynamic_test_pause.Image = global::Easy_Power.Properties.Resources.button_pause_grey_x48;
            this.pictureBox_bat_dynamic_test_pause.Name = "pictureBox_bat_dynamic_test_pause";
            this.pictureBox_bat_dynamic_test_pause.TabStop = false;
            this.pictureBox_bat_dynamic_test_pause.Click += new System.EventHandler(this.pictureBox_bat_dynamic_test_pause_Click);
            this.pictureBox_bat_dynamic_test_pause.MouseLeave += new System.EventHandler(this.pictureBox_bat_dynamic_test_pause_MouseLeave);
            this.pictureBox_bat_dynamic_test_pause.MouseHover += new System.EventHandler(this.pictureBox_bat_dynamic_test_pause_MouseHover);
            //
            // pictureBox_bat_dynamic_test_stop
            //
            this.pictureBox_bat_dynamic_test_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_bat_dynamic_test_stop, "pictureBox_bat_dynamic_test_stop");
            this.pictureBox_bat_dynamic_test_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_bat_dynamic_test_stop.Name = "pictureBox_bat_dynamic_test_stop";
            this.pictureBox_bat_dynamic_test_stop.TabStop = false;
            this.pictureBox_bat_dynamic_test_stop.Click += new System.EventHandler(this.pictureBox_bat_dynamic_test_stop_Click);
            this.pictureBox_bat_dynamic_test_stop.MouseLeave += new System.EventHandler(this.pictureBox_bat_dynamic_test_stop_MouseLeave);
            this.pictureBox_bat_dynamic_test_stop.MouseHover += new System.EventHandler(this.pictureBox_bat_dynamic_test_stop_MouseHover);
            //
            // pictureBox_bat_dynamic_test_start
            //
            this.pictureBox_bat_dynamic_test_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_bat_dynamic_test_start, "pictureBox_bat_dynamic_test_start");
            this.pictureBox_bat_dynamic_test_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
            this.pictureBox_bat_dynamic_test_start.Name = "pictureBox_bat_dynamic_test_start";
            this.pictureBox_bat_dynamic_test_start.TabStop = false;
            this.pictureBox_bat_dynamic_test_start.Click += new System.EventHandler(this.pictureBox_bat_dynamic_test_start_Click);
            this.pictureBox_bat_dynamic_test_start.MouseLeave += new System.EventHandler(this.pictureBox_bat_dynamic_test_start_MouseLeave);
            this.pictureBox_bat_dynamic_test_start.MouseHover += new System.EventHandler(this.pictureBox_bat_dynamic_test_start_MouseHover);
            //
            // label_bat_dynamic_test_stop
            //
            resources.ApplyResources(this.label_bat_dynamic_test_stop, "label_bat_dynamic_test_stop");
            this.label_bat_dynamic_test_stop.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_stop.Name = "label_bat_dynamic_test_stop";
            //
            // label_bat_dynamic_test_pause
            //
            resources.ApplyResources(this.label_bat_dynamic_test_pause, "label_bat_dynamic_test_pause");
            this.label_bat_dynamic_test_pause.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_pause.Name = "label_bat_dynamic_test_pause";
            //
            // label_bat_dynamic_test_start
            //
            resources.ApplyResources(this.label_bat_dynamic_test_start, "label_bat_dynamic_test_start");
            this.label_bat_dynamic_test_start.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_start.Name = "label_bat_dynamic_test_start";
            //
            // label_bat_dynamic_test_elapse_time
            //
            resources.ApplyResources(this.label_bat_dynamic_test_elapse_time, "label_bat_dynamic_test_elapse_time");
            this.label_bat_dynamic_test_elapse_time.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_elapse_time.Name = "label_bat_dynamic_test_elapse_time";
            //
            // label_bat_dynamic_test_elapse_time_name
            //
            resources.ApplyResources(this.label_bat_dynamic_test_elapse_time_name, "label_bat_dynamic_test_elapse_time_name");
            this.label_bat_dynamic_test_elapse_time_name.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_elapse_time_name.Name = "label_bat_dynamic_test_elapse_time_name";
            //
            // label_bat_dynamic_test_energy_counter
            //
            resources.ApplyResources(this.label_bat_dynamic_test_energy_counter, "label_bat_dynamic_test_energy_counter");
            this.label_bat_dynamic_test_energy_counter.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_energy_counter.Name = "label_bat_dynamic_test_energy_counter";
            //
            // label_bat_dynamic_test_energy_counter_name
            //
            resources.ApplyResources(this.label_bat_dynamic_test_energy_counter_name, "label_bat_dynamic_test_energy_counter_name");
            this.label_bat_dynamic_test_energy_counter_name.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_energy_counter_name.Name = "label_bat_dynamic_test_energy_counter_name";
            //
            // label_bat_dynamic_test_capacity_counter
            //
            resources.ApplyResources(this.label_bat_dynamic_test_capacity_counter, "label_bat_dynamic_test_capacity_counter");
            this.label_bat_dynamic_test_capacity_counter.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_capacity_counter.Name = "label_bat_dynamic_test_capacity_counter";
            //
            // label_bat_dynamic_test_capacity_counter_name
            //
            resources.ApplyResources(this.label_bat_dynamic_test_capacity_counter_name, "label_bat_dynamic_test_capacity_counter_name");
            this.label_bat_dynamic_test_capacity_counter_name.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_capacity_counter_name.Name = "label_bat_dynamic_test_capacity_counter_name";
            //
            // groupBox_bat_dynamic_test_step3
            //
            this.groupBox_bat_dynamic_test_step3.Controls.Add(this.label_bat_dynamic_test_sec_unit);
            this.groupBox_bat_dynamic_test_step3.Controls.Add(this.checkBox_bat_dynamic_test_AhLimit);
            this.groupBox_bat_dynamic_test_step3.Controls.Add(this.numericUpDown_bat_dynamic_test_sec);
            this.groupBox_bat_dynamic_test_step3.Controls.Add(this.label_bat_dynamic_test_capacity);
            this.groupBox_bat_dynamic_test_step3.Controls.Add(this.label_bat_dynamic_test_min_unit);
            this.groupBox_bat_dynamic_test_step3.Controls.Add(this.label_bat_dynamic_test_capacity_unit);
            this.groupBox_bat_dynamic_test_step3.Controls.Add(this.numericUpDown_bat_dynamic_test_min);
            this.groupBox_bat_dynamic_test_step3.Controls.Add(this.textBox_bat_dynamic_test_capacity);
            this.groupBox_bat_dynamic_test_step3.Controls.Add(this.label_bat_dynamic_test_hour_unit);
            this.groupBox_bat_dynamic_test_step3.Controls.Add(this.checkBox_bat_dynamic_test_timeLimit);
            this.groupBox_bat_dynamic_test_step3.Controls.Add(this.numericUpDown_bat_dynamic_test_hour);
            this.groupBox_bat_dynamic_test_step3.Controls.Add(this.label_bat_dynamic_test_time);
            resources.ApplyResources(this.groupBox_bat_dynamic_test_step3, "groupBox_bat_dynamic_test_step3");
            this.groupBox_bat_dynamic_test_step3.Name = "groupBox_bat_dynamic_test_step3";
            this.groupBox_bat_dynamic_test_step3.TabStop = false;
            //
            // label_bat_dynamic_test_sec_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_sec_unit, "label_bat_dynamic_test_sec_unit");
            this.label_bat_dynamic_test_sec_unit.Name = "label_bat_dynamic_test_sec_unit";
            //
            // checkBox_bat_dynamic_test_AhLimit
            //
            resources.ApplyResources(this.checkBox_bat_dynamic_test_AhLimit, "checkBox_bat_dynamic_test_AhLimit");
            this.checkBox_bat_dynamic_test_AhLimit.Name = "checkBox_bat_dynamic_test_AhLimit";
            this.checkBox_bat_dynamic_test_AhLimit.UseVisualStyleBackColor = true;
            this.checkBox_bat_dynamic_test_AhLimit.CheckedChanged += new System.EventHandler(this.checkBox_bat_dynamic_test_AhLimit_CheckedChanged);
            //
            // numericUpDown_bat_dynamic_test_sec
            //
            resources.ApplyResources(this.numericUpDown_bat_dynamic_test_sec, "numericUpDown_bat_dynamic_test_sec");
            this.numericUpDown_bat_dynamic_test_sec.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown_bat_dynamic_test_sec.Name = "numericUpDown_bat_dynamic_test_sec";
            this.numericUpDown_bat_dynamic_test_sec.ValueChanged += new System.EventHandler(this.numericUpDown_bat_dynamic_test_sec_ValueChanged);
            //
            // label_bat_dynamic_test_capacity
            //
            resources.ApplyResources(this.label_bat_dynamic_test_capacity, "label_bat_dynamic_test_capacity");
            this.label_bat_dynamic_test_capacity.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_capacity.Name = "label_bat_dynamic_test_capacity";
            //
            // label_bat_dynamic_test_min_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_min_unit, "label_bat_dynamic_test_min_unit");
            this.label_bat_dynamic_test_min_unit.Name = "label_bat_dynamic_test_min_unit";
            //
            // label_bat_dynamic_test_capacity_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_capacity_unit, "label_bat_dynamic_test_capacity_unit");
            this.label_bat_dynamic_test_capacity_unit.Name = "label_bat_dynamic_test_capacity_unit";
            //
            // numericUpDown_bat_dynamic_test_min
            //
            resources.ApplyResources(this.numericUpDown_bat_dynamic_test_min, "numericUpDown_bat_dynamic_test_min");
            this.numericUpDown_bat_dynamic_test_min.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown_bat_dynamic_test_min.Name = "numericUpDown_bat_dynamic_test_min";
            this.numericUpDown_bat_dynamic_test_min.ValueChanged += new System.EventHandler(this.numericUpDown_bat_dynamic_test_min_ValueChanged);
            //
            // textBox_bat_dynamic_test_capacity
            //
            this.textBox_bat_dynamic_test_capacity.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_dynamic_test_capacity, "textBox_bat_dynamic_test_capacity");
            this.textBox_bat_dynamic_test_capacity.Name = "textBox_bat_dynamic_test_capacity";
            this.textBox_bat_dynamic_test_capacity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_dynamic_test_capacity_KeyDown);
            this.textBox_bat_dynamic_test_capacity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_dynamic_test_charge_end_current_KeyPress);
            this.textBox_bat_dynamic_test_capacity.Leave += new System.EventHandler(this.textBox_bat_dynamic_test_capacity_Leave);
            //
            // label_bat_dynamic_test_hour_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_hour_unit, "label_bat_dynamic_test_hour_unit");
            this.label_bat_dynamic_test_hour_unit.Name = "label_bat_dynamic_test_hour_unit";
            //
            // checkBox_bat_dynamic_test_timeLimit
            //
            resources.ApplyResources(this.checkBox_bat_dynamic_test_timeLimit, "checkBox_bat_dynamic_test_timeLimit");
            this.checkBox_bat_dynamic_test_timeLimit.Name = "checkBox_bat_dynamic_test_timeLimit";
            this.checkBox_bat_dynamic_test_timeLimit.UseVisualStyleBackColor = true;
            this.checkBox_bat_dynamic_test_timeLimit.CheckedChanged += new System.EventHandler(this.checkBox_bat_dynamic_test_timeLimit_CheckedChanged);
            //
            // numericUpDown_bat_dynamic_test_hour
            //
            resources.ApplyResources(this.numericUpDown_bat_dynamic_test_hour, "numericUpDown_bat_dynamic_test_hour");
            this.numericUpDown_bat_dynamic_test_hour.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDown_bat_dynamic_test_hour.Name = "numericUpDown_bat_dynamic_test_hour";
            this.numericUpDown_bat_dynamic_test_hour.ValueChanged += new System.EventHandler(this.numericUpDown_bat_dynamic_test_hour_ValueChanged);
            //
            // label_bat_dynamic_test_time
            //
            resources.ApplyResources(this.label_bat_dynamic_test_time, "label_bat_dynamic_test_time");
            this.label_bat_dynamic_test_time.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_time.Name = "label_bat_dynamic_test_time";
            //
            // groupBox_bat_dynamic_test_step1
            //
            this.groupBox_bat_dynamic_test_step1.Controls.Add(this.tabControl_battery_dynamic_config);
            resources.ApplyResources(this.groupBox_bat_dynamic_test_step1, "groupBox_bat_dynamic_test_step1");
            this.groupBox_bat_dynamic_test_step1.Name = "groupBox_bat_dynamic_test_step1";
            this.groupBox_bat_dynamic_test_step1.TabStop = false;
            //
            // tabControl_battery_dynamic_config
            //
            this.tabControl_battery_dynamic_config.Controls.Add(this.tabPage_charging);
            this.tabControl_battery_dynamic_config.Controls.Add(this.tabPage_discharging);
            this.tabControl_battery_dynamic_config.Controls.Add(this.tabPage_general);
            resources.ApplyResources(this.tabControl_battery_dynamic_config, "tabControl_battery_dynamic_config");
            this.tabControl_battery_dynamic_config.Name = "tabControl_battery_dynamic_config";
            this.tabControl_battery_dynamic_config.SelectedIndex = 0;
            //
            // tabPage_charging
            //
            this.tabPage_charging.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_charging.Controls.Add(this.label_bat_dynamic_test_charge_power);
            this.tabPage_charging.Controls.Add(this.label_bat_dynamic_test_charge_power_unit);
            this.tabPage_charging.Controls.Add(this.textBox_bat_dynamic_test_charge_power);
            this.tabPage_charging.Controls.Add(this.checkBox_bat_dynamic_test_charge_cp_enable);
            this.tabPage_charging.Controls.Add(this.textBox_bat_dynamic_test_charge_end_current);
            this.tabPage_charging.Controls.Add(this.textBox_bat_dynamic_test_charge_voltage);
            this.tabPage_charging.Controls.Add(this.label_bat_dynamic_test_charge_end_current);
            this.tabPage_charging.Controls.Add(this.label_bat_dynamic_test_charge_end_current_unit);
            this.tabPage_charging.Controls.Add(this.label_bat_dynamic_test_charge_voltage_unit);
            this.tabPage_charging.Controls.Add(this.textBox_bat_dynamic_test_charge_time1);
            this.tabPage_charging.Controls.Add(this.label_bat_dynamic_test_charge_time1_unit);
            this.tabPage_charging.Controls.Add(this.label_bat_dynamic_test_charge_time1);
            this.tabPage_charging.Controls.Add(this.label_bat_dynamic_test_charge_current);
            this.tabPage_charging.Controls.Add(this.label_bat_dynamic_test_charge_voltage);
            this.tabPage_charging.Controls.Add(this.label_bat_dynamic_test_charge_current_unit);
            this.tabPage_charging.Controls.Add(this.textBox_bat_dynamic_test_charge_current);
            resources.ApplyResources(this.tabPage_charging, "tabPage_charging");
            this.tabPage_charging.Name = "tabPage_charging";
            //
            // label_bat_dynamic_test_charge_power
            //
            resources.ApplyResources(this.label_bat_dynamic_test_charge_power, "label_bat_dynamic_test_charge_power");
            this.label_bat_dynamic_test_charge_power.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_charge_power.Name = "label_bat_dynamic_test_charge_power";
            //
            // label_bat_dynamic_test_charge_power_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_charge_power_unit, "label_bat_dynamic_test_charge_power_unit");
            this.label_bat_dynamic_test_charge_power_unit.Name = "label_bat_dynamic_test_charge_power_unit";
            //
            // textBox_bat_dynamic_test_charge_power
            //
            this.textBox_bat_dynamic_test_charge_power.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_dynamic_test_charge_power, "textBox_bat_dynamic_test_charge_power");
            this.textBox_bat_dynamic_test_charge_power.Name = "textBox_bat_dynamic_test_charge_power";
            this.textBox_bat_dynamic_test_charge_power.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_dynamic_test_charge_power_KeyDown);
            this.textBox_bat_dynamic_test_charge_power.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_dynamic_test_charge_end_current_KeyPress);
            this.textBox_bat_dynamic_test_charge_power.Leave += new System.EventHandler(this.textBox_bat_dynamic_test_charge_power_Leave);
            //
            // checkBox_bat_dynamic_test_charge_cp_enable
            //
            resources.ApplyResources(this.checkBox_bat_dynamic_test_charge_cp_enable, "checkBox_bat_dynamic_test_charge_cp_enable");
            this.checkBox_bat_dynamic_test_charge_cp_enable.Name = "checkBox_bat_dynamic_test_charge_cp_enable";
            this.checkBox_bat_dynamic_test_charge_cp_enable.UseVisualStyleBackColor = true;
            this.checkBox_bat_dynamic_test_charge_cp_enable.CheckedChanged += new System.EventHandler(this.checkBox_bat_dynamic_test_charge_cp_enable_CheckedChanged);
            //
            // textBox_bat_dynamic_test_charge_end_current
            //
            this.textBox_bat_dynamic_test_charge_end_current.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_dynamic_test_charge_end_current, "textBox_bat_dynamic_test_charge_end_current");
            this.textBox_bat_dynamic_test_charge_end_current.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_bat_dynamic_test_charge_end_current.Name = "textBox_bat_dynamic_test_charge_end_current";
            this.textBox_bat_dynamic_test_charge_end_current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_dynamic_test_charge_end_current_KeyDown);
            this.textBox_bat_dynamic_test_charge_end_current.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_dynamic_test_charge_end_current_KeyPress);
            this.textBox_bat_dynamic_test_charge_end_current.Leave += new System.EventHandler(this.textBox_bat_dynamic_test_charge_end_current_Leave);
            //
            // textBox_bat_dynamic_test_charge_voltage
            //
            this.textBox_bat_dynamic_test_charge_voltage.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_dynamic_test_charge_voltage, "textBox_bat_dynamic_test_charge_voltage");
            this.textBox_bat_dynamic_test_charge_voltage.Name = "textBox_bat_dynamic_test_charge_voltage";
            this.textBox_bat_dynamic_test_charge_voltage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_dynamic_test_charge_voltage_KeyDown);
            this.textBox_bat_dynamic_test_charge_voltage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_dynamic_test_charge_end_current_KeyPress);
            this.textBox_bat_dynamic_test_charge_voltage.Leave += new System.EventHandler(this.textBox_bat_dynamic_test_charge_voltage_Leave);
            //
            // label_bat_dynamic_test_charge_end_current
            //
            resources.ApplyResources(this.label_bat_dynamic_test_charge_end_current, "label_bat_dynamic_test_charge_end_current");
            this.label_bat_dynamic_test_charge_end_current.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_charge_end_current.Name = "label_bat_dynamic_test_charge_end_current";
            //
            // label_bat_dynamic_test_charge_end_current_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_charge_end_current_unit, "label_bat_dynamic_test_charge_end_current_unit");
            this.label_bat_dynamic_test_charge_end_current_unit.Name = "label_bat_dynamic_test_charge_end_current_unit";
            //
            // label_bat_dynamic_test_charge_voltage_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_charge_voltage_unit, "label_bat_dynamic_test_charge_voltage_unit");
            this.label_bat_dynamic_test_charge_voltage_unit.Name = "label_bat_dynamic_test_charge_voltage_unit";
            //
            // textBox_bat_dynamic_test_charge_time1
            //
            this.textBox_bat_dynamic_test_charge_time1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_dynamic_test_charge_time1, "textBox_bat_dynamic_test_charge_time1");
            this.textBox_bat_dynamic_test_charge_time1.Name = "textBox_bat_dynamic_test_charge_time1";
            this.textBox_bat_dynamic_test_charge_time1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_dynamic_test_charge_time1_KeyDown);
            this.textBox_bat_dynamic_test_charge_time1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_dynamic_test_charge_end_current_KeyPress);
            this.textBox_bat_dynamic_test_charge_time1.Leave += new System.EventHandler(this.textBox_bat_dynamic_test_charge_time1_Leave);
            //
            // label_bat_dynamic_test_charge_time1_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_charge_time1_unit, "label_bat_dynamic_test_charge_time1_unit");
            this.label_bat_dynamic_test_charge_time1_unit.Name = "label_bat_dynamic_test_charge_time1_unit";
            //
            // label_bat_dynamic_test_charge_time1
            //
            resources.ApplyResources(this.label_bat_dynamic_test_charge_time1, "label_bat_dynamic_test_charge_time1");
            this.label_bat_dynamic_test_charge_time1.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_charge_time1.Name = "label_bat_dynamic_test_charge_time1";
            //
            // label_bat_dynamic_test_charge_current
            //
            resources.ApplyResources(this.label_bat_dynamic_test_charge_current, "label_bat_dynamic_test_charge_current");
            this.label_bat_dynamic_test_charge_current.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_charge_current.Name = "label_bat_dynamic_test_charge_current";
            //
            // label_bat_dynamic_test_charge_voltage
            //
            resources.ApplyResources(this.label_bat_dynamic_test_charge_voltage, "label_bat_dynamic_test_charge_voltage");
            this.label_bat_dynamic_test_charge_voltage.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_charge_voltage.Name = "label_bat_dynamic_test_charge_voltage";
            //
            // label_bat_dynamic_test_charge_current_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_charge_current_unit, "label_bat_dynamic_test_charge_current_unit");
            this.label_bat_dynamic_test_charge_current_unit.Name = "label_bat_dynamic_test_charge_current_unit";
            //
            // textBox_bat_dynamic_test_charge_current
            //
            this.textBox_bat_dynamic_test_charge_current.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_dynamic_test_charge_current, "textBox_bat_dynamic_test_charge_current");
            this.textBox_bat_dynamic_test_charge_current.Name = "textBox_bat_dynamic_test_charge_current";
            this.textBox_bat_dynamic_test_charge_current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_dynamic_test_charge_current_KeyDown);
            this.textBox_bat_dynamic_test_charge_current.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_dynamic_test_charge_end_current_KeyPress);
            this.textBox_bat_dynamic_test_charge_current.Leave += new System.EventHandler(this.textBox_bat_dynamic_test_charge_current_Leave);
            //
            // tabPage_discharging
            //
            this.tabPage_discharging.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_discharging.Controls.Add(this.label_bat_dynamic_test_discharge_power);
            this.tabPage_discharging.Controls.Add(this.label_bat_dynamic_test_discharge_power_unit);
            this.tabPage_discharging.Controls.Add(this.textBox_bat_dynamic_test_discharge_power);
            this.tabPage_discharging.Controls.Add(this.checkBox_bat_dynamic_test_discharge_cp_enable);
            this.tabPage_discharging.Controls.Add(this.textBox_bat_dynamic_test_discharge_current);
            this.tabPage_discharging.Controls.Add(this.label_bat_dynamic_test_discharge_time2);
            this.tabPage_discharging.Controls.Add(this.label_bat_dynamic_test_discharge_time2_unit);
            this.tabPage_discharging.Controls.Add(this.textBox_bat_dynamic_test_discharge_time2);
            this.tabPage_discharging.Controls.Add(this.label_bat_dynamic_test_discharge_current);
            this.tabPage_discharging.Controls.Add(this.label_bat_dynamic_test_discharge_current_unit);
            this.tabPage_discharging.Controls.Add(this.textBox_bat_dynamic_test_discharge_end_voltage);
            this.tabPage_discharging.Controls.Add(this.label_bat_dynamic_test_discharge_end_voltage);
            this.tabPage_discharging.Controls.Add(this.label_bat_dynamic_test_discharge_end_voltage_unit);
            resources.ApplyResources(this.tabPage_discharging, "tabPage_discharging");
            this.tabPage_discharging.Name = "tabPage_discharging";
            //
            // label_bat_dynamic_test_discharge_power
            //
            resources.ApplyResources(this.label_bat_dynamic_test_discharge_power, "label_bat_dynamic_test_discharge_power");
            this.label_bat_dynamic_test_discharge_power.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_discharge_power.Name = "label_bat_dynamic_test_discharge_power";
            //
            // label_bat_dynamic_test_discharge_power_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_discharge_power_unit, "label_bat_dynamic_test_discharge_power_unit");
            this.label_bat_dynamic_test_discharge_power_unit.Name = "label_bat_dynamic_test_discharge_power_unit";
            //
            // textBox_bat_dynamic_test_discharge_power
            //
            this.textBox_bat_dynamic_test_discharge_power.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_dynamic_test_discharge_power, "textBox_bat_dynamic_test_discharge_power");
            this.textBox_bat_dynamic_test_discharge_power.Name = "textBox_bat_dynamic_test_discharge_power";
            this.textBox_bat_dynamic_test_discharge_power.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_dynamic_test_discharge_power_KeyDown);
            this.textBox_bat_dynamic_test_discharge_power.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_dynamic_test_charge_end_current_KeyPress);
            this.textBox_bat_dynamic_test_discharge_power.Leave += new System.EventHandler(this.textBox_bat_dynamic_test_discharge_power_Leave);
            //
            // checkBox_bat_dynamic_test_discharge_cp_enable
            //
            resources.ApplyResources(this.checkBox_bat_dynamic_test_discharge_cp_enable, "checkBox_bat_dynamic_test_discharge_cp_enable");
            this.checkBox_bat_dynamic_test_discharge_cp_enable.Name = "checkBox_bat_dynamic_test_discharge_cp_enable";
            this.checkBox_bat_dynamic_test_discharge_cp_enable.UseVisualStyleBackColor = true;
            this.checkBox_bat_dynamic_test_discharge_cp_enable.Click += new System.EventHandler(this.checkBox_bat_dynamic_test_discharge_cp_enable_Click);
            //
            // textBox_bat_dynamic_test_discharge_current
            //
            this.textBox_bat_dynamic_test_discharge_current.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_dynamic_test_discharge_current, "textBox_bat_dynamic_test_discharge_current");
            this.textBox_bat_dynamic_test_discharge_current.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_bat_dynamic_test_discharge_current.Name = "textBox_bat_dynamic_test_discharge_current";
            this.textBox_bat_dynamic_test_discharge_current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_dynamic_test_discharge_current_KeyDown);
            this.textBox_bat_dynamic_test_discharge_current.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_dynamic_test_charge_end_current_KeyPress);
            this.textBox_bat_dynamic_test_discharge_current.Leave += new System.EventHandler(this.textBox_bat_dynamic_test_discharge_current_Leave);
            //
            // label_bat_dynamic_test_discharge_time2
            //
            resources.ApplyResources(this.label_bat_dynamic_test_discharge_time2, "label_bat_dynamic_test_discharge_time2");
            this.label_bat_dynamic_test_discharge_time2.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_discharge_time2.Name = "label_bat_dynamic_test_discharge_time2";
            //
            // label_bat_dynamic_test_discharge_time2_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_discharge_time2_unit, "label_bat_dynamic_test_discharge_time2_unit");
            this.label_bat_dynamic_test_discharge_time2_unit.Name = "label_bat_dynamic_test_discharge_time2_unit";
            //
            // textBox_bat_dynamic_test_discharge_time2
            //
            this.textBox_bat_dynamic_test_discharge_time2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_dynamic_test_discharge_time2, "textBox_bat_dynamic_test_discharge_time2");
            this.textBox_bat_dynamic_test_discharge_time2.Name = "textBox_bat_dynamic_test_discharge_time2";
            this.textBox_bat_dynamic_test_discharge_time2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_dynamic_test_discharge_time2_KeyDown);
            this.textBox_bat_dynamic_test_discharge_time2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_dynamic_test_charge_end_current_KeyPress);
            this.textBox_bat_dynamic_test_discharge_time2.Leave += new System.EventHandler(this.textBox_bat_dynamic_test_discharge_time2_Leave);
            //
            // label_bat_dynamic_test_discharge_current
            //
            resources.ApplyResources(this.label_bat_dynamic_test_discharge_current, "label_bat_dynamic_test_discharge_current");
            this.label_bat_dynamic_test_discharge_current.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_discharge_current.Name = "label_bat_dynamic_test_discharge_current";
            //
            // label_bat_dynamic_test_discharge_current_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_discharge_current_unit, "label_bat_dynamic_test_discharge_current_unit");
            this.label_bat_dynamic_test_discharge_current_unit.Name = "label_bat_dynamic_test_discharge_current_unit";
            //
            // textBox_bat_dynamic_test_discharge_end_voltage
            //
            this.textBox_bat_dynamic_test_discharge_end_voltage.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_dynamic_test_discharge_end_voltage, "textBox_bat_dynamic_test_discharge_end_voltage");
            this.textBox_bat_dynamic_test_discharge_end_voltage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_bat_dynamic_test_discharge_end_voltage.Name = "textBox_bat_dynamic_test_discharge_end_voltage";
            this.textBox_bat_dynamic_test_discharge_end_voltage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_dynamic_test_discharge_end_voltage_KeyDown);
            this.textBox_bat_dynamic_test_discharge_end_voltage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_dynamic_test_charge_end_current_KeyPress);
            this.textBox_bat_dynamic_test_discharge_end_voltage.Leave += new System.EventHandler(this.textBox_bat_dynamic_test_discharge_end_voltage_Leave);
            //
            // label_bat_dynamic_test_discharge_end_voltage
            //
            resources.ApplyResources(this.label_bat_dynamic_test_discharge_end_voltage, "label_bat_dynamic_test_discharge_end_voltage");
            this.label_bat_dynamic_test_discharge_end_voltage.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_discharge_end_voltage.Name = "label_bat_dynamic_test_discharge_end_voltage";
            //
            // label_bat_dynamic_test_discharge_end_voltage_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_discharge_end_voltage_unit, "label_bat_dynamic_test_discharge_end_voltage_unit");
            this.label_bat_dynamic_test_discharge_end_voltage_unit.Name = "label_bat_dynamic_test_discharge_end_voltage_unit";
            //
            // tabPage_general
            //
            this.tabPage_general.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_general.Controls.Add(this.label_bat_dynamic_test_rest_time2);
            this.tabPage_general.Controls.Add(this.label_bat_dynamic_test_rest_time2_unit);
            this.tabPage_general.Controls.Add(this.textBox_bat_dynamic_test_rest_time2);
            this.tabPage_general.Controls.Add(this.textBox_bat_dynamic_test_rest_time1);
            this.tabPage_general.Controls.Add(this.label_bat_dynamic_test_rest_time1_unit);
            this.tabPage_general.Controls.Add(this.label_bat_dynamic_test_rest_time1);
            this.tabPage_general.Controls.Add(this.comboBox_bat_dynamic_test_start_with_charge);
            this.tabPage_general.Controls.Add(this.textBox_bat_dynamic_test_cycles);
            this.tabPage_general.Controls.Add(this.label_bat_dynamic_test_cycles);
            resources.ApplyResources(this.tabPage_general, "tabPage_general");
            this.tabPage_general.Name = "tabPage_general";
            //
            // label_bat_dynamic_test_rest_time2
            //
            resources.ApplyResources(this.label_bat_dynamic_test_rest_time2, "label_bat_dynamic_test_rest_time2");
            this.label_bat_dynamic_test_rest_time2.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_rest_time2.Name = "label_bat_dynamic_test_rest_time2";
            //
            // label_bat_dynamic_test_rest_time2_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_rest_time2_unit, "label_bat_dynamic_test_rest_time2_unit");
            this.label_bat_dynamic_test_rest_time2_unit.Name = "label_bat_dynamic_test_rest_time2_unit";
            //
            // textBox_bat_dynamic_test_rest_time2
            //
            this.textBox_bat_dynamic_test_rest_time2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_dynamic_test_rest_time2, "textBox_bat_dynamic_test_rest_time2");
            this.textBox_bat_dynamic_test_rest_time2.Name = "textBox_bat_dynamic_test_rest_time2";
            this.textBox_bat_dynamic_test_rest_time2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_dynamic_test_rest_time2_KeyDown);
            this.textBox_bat_dynamic_test_rest_time2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_dynamic_test_charge_end_current_KeyPress);
            this.textBox_bat_dynamic_test_rest_time2.Leave += new System.EventHandler(this.textBox_bat_dynamic_test_rest_time2_Leave);
            //
            // textBox_bat_dynamic_test_rest_time1
            //
            this.textBox_bat_dynamic_test_rest_time1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_dynamic_test_rest_time1, "textBox_bat_dynamic_test_rest_time1");
            this.textBox_bat_dynamic_test_rest_time1.Name = "textBox_bat_dynamic_test_rest_time1";
            this.textBox_bat_dynamic_test_rest_time1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_dynamic_test_rest_time1_KeyDown);
            this.textBox_bat_dynamic_test_rest_time1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_dynamic_test_charge_end_current_KeyPress);
            this.textBox_bat_dynamic_test_rest_time1.Leave += new System.EventHandler(this.textBox_bat_dynamic_test_rest_time1_Leave);
            //
            // label_bat_dynamic_test_rest_time1_unit
            //
            resources.ApplyResources(this.label_bat_dynamic_test_rest_time1_unit, "label_bat_dynamic_test_rest_time1_unit");
            this.label_bat_dynamic_test_rest_time1_unit.Name = "label_bat_dynamic_test_rest_time1_unit";
            //
            // label_bat_dynamic_test_rest_time1
            //
            resources.ApplyResources(this.label_bat_dynamic_test_rest_time1, "label_bat_dynamic_test_rest_time1");
            this.label_bat_dynamic_test_rest_time1.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_rest_time1.Name = "label_bat_dynamic_test_rest_time1";
            //
            // comboBox_bat_dynamic_test_start_with_charge
            //
            this.comboBox_bat_dynamic_test_start_with_charge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_bat_dynamic_test_start_with_charge, "comboBox_bat_dynamic_test_start_with_charge");
            this.comboBox_bat_dynamic_test_start_with_charge.FormattingEnabled = true;
            this.comboBox_bat_dynamic_test_start_with_charge.Items.AddRange(new object[] {
            resources.GetString("comboBox_bat_dynamic_test_start_with_charge.Items"),
            resources.GetString("comboBox_bat_dynamic_test_start_with_charge.Items1")});
            this.comboBox_bat_dynamic_test_start_with_charge.Name = "comboBox_bat_dynamic_test_start_with_charge";
            this.comboBox_bat_dynamic_test_start_with_charge.SelectedIndexChanged += new System.EventHandler(this.comboBox_bat_dynamic_test_start_with_charge_SelectedIndexChanged);
            //
            // textBox_bat_dynamic_test_cycles
            //
            this.textBox_bat_dynamic_test_cycles.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_bat_dynamic_test_cycles, "textBox_bat_dynamic_test_cycles");
            this.textBox_bat_dynamic_test_cycles.Name = "textBox_bat_dynamic_test_cycles";
            this.textBox_bat_dynamic_test_cycles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_bat_dynamic_test_cycles_KeyDown);
            this.textBox_bat_dynamic_test_cycles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_bat_dynamic_test_charge_end_current_KeyPress);
            this.textBox_bat_dynamic_test_cycles.Leave += new System.EventHandler(this.textBox_bat_dynamic_test_cycles_Leave);
            //
            // label_bat_dynamic_test_cycles
            //
            resources.ApplyResources(this.label_bat_dynamic_test_cycles, "label_bat_dynamic_test_cycles");
            this.label_bat_dynamic_test_cycles.BackColor = System.Drawing.Color.Transparent;
            this.label_bat_dynamic_test_cycles.Name = "label_bat_dynamic_test_cycles";
            //
            // pictureBox_bat_dynamic_test
            //
            this.pictureBox_bat_dynamic_test.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_bat_dynamic_test, "pictureBox_bat_dynamic_test");
            this.pictureBox_bat_dynamic_test.Image = global::Easy_Power.Properties.Resources.psb9000_manual_graphics_battery_curve_3_en;
            this.pictureBox_bat_dynamic_test.Name = "pictureBox_bat_dynamic_test";
            this.pictureBox_bat_dynamic_test.TabStop = false;
            //
            // tabPage_sequence
            //
            this.tabPage_sequence.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_sequence.Controls.Add(this.groupBox_sequence_step_5);
        }
    }
}
