/*
 * Builds part of the form's layout: it applies localized resource settings to the MPPT and EN
 * 50530 controls, places them in group boxes and panels, and hooks up their event handlers.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Management;
using System.Windows;
#pragma warning disable 618

namespace Easy_Power
{
    public partial class FunctionGen : System.Windows.Forms.Form
    {
        /// <summary>
        /// The spinners cap the timer at 999 hours, 59 minutes and 59 seconds, and the day-profile
        /// index runs from 1 to 100000.
        /// </summary>
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionGen));
            //
            // label_mppt4_repetition
            //
            resources.ApplyResources(this.label_mppt4_repetition, "label_mppt4_repetition");
            this.label_mppt4_repetition.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt4_repetition.Name = "label_mppt4_repetition";
            //
            // label_mppt4_interval_ms
            //
            resources.ApplyResources(this.label_mppt4_interval_ms, "label_mppt4_interval_ms");
            this.label_mppt4_interval_ms.Name = "label_mppt4_interval_ms";
            //
            // label_mppt4_end_range
            //
            resources.ApplyResources(this.label_mppt4_end_range, "label_mppt4_end_range");
            this.label_mppt4_end_range.Name = "label_mppt4_end_range";
            //
            // label_mppt4_interval_range
            //
            resources.ApplyResources(this.label_mppt4_interval_range, "label_mppt4_interval_range");
            this.label_mppt4_interval_range.Name = "label_mppt4_interval_range";
            //
            // textBox_mppt4_end
            //
            this.textBox_mppt4_end.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_mppt4_end, "textBox_mppt4_end");
            this.textBox_mppt4_end.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_mppt4_end.Name = "textBox_mppt4_end";
            this.textBox_mppt4_end.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt4_end_KeyDown);
            this.textBox_mppt4_end.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_mppt4_end.Leave += new System.EventHandler(this.textBox_mppt4_end_Leave);
            //
            // label_mppt4_start
            //
            resources.ApplyResources(this.label_mppt4_start, "label_mppt4_start");
            this.label_mppt4_start.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt4_start.Name = "label_mppt4_start";
            //
            // label_mppt4_end
            //
            resources.ApplyResources(this.label_mppt4_end, "label_mppt4_end");
            this.label_mppt4_end.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt4_end.Name = "label_mppt4_end";
            //
            // textBox_mppt4_start
            //
            this.textBox_mppt4_start.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_mppt4_start, "textBox_mppt4_start");
            this.textBox_mppt4_start.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_mppt4_start.Name = "textBox_mppt4_start";
            this.textBox_mppt4_start.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt4_start_KeyDown);
            this.textBox_mppt4_start.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_mppt4_start.Leave += new System.EventHandler(this.textBox_mppt4_start_Leave);
            //
            // label_mppt4_start_range
            //
            resources.ApplyResources(this.label_mppt4_start_range, "label_mppt4_start_range");
            this.label_mppt4_start_range.Name = "label_mppt4_start_range";
            //
            // groupBox_mppt4_step3
            //
            this.groupBox_mppt4_step3.Controls.Add(this.button_load_mppt4);
            resources.ApplyResources(this.groupBox_mppt4_step3, "groupBox_mppt4_step3");
            this.groupBox_mppt4_step3.Name = "groupBox_mppt4_step3";
            this.groupBox_mppt4_step3.TabStop = false;
            //
            // button_load_mppt4
            //
            this.button_load_mppt4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_load_mppt4.BackgroundImage = Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_load_mppt4, "button_load_mppt4");
            this.button_load_mppt4.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_load_mppt4.Name = "button_load_mppt4";
            this.button_load_mppt4.UseVisualStyleBackColor = false;
            this.button_load_mppt4.Click += new System.EventHandler(this.button_load_mppt4_Click);
            this.button_load_mppt4.MouseHover += new System.EventHandler(this.button_load_mppt4_MouseHover);
            //
            // groupBox_mppt4_step4
            //
            this.groupBox_mppt4_step4.Controls.Add(this.label_mppt4_pmpp_W);
            this.groupBox_mppt4_step4.Controls.Add(this.pictureBox_mppt4_stop);
            this.groupBox_mppt4_step4.Controls.Add(this.label_mppt4_umpp_name);
            this.groupBox_mppt4_step4.Controls.Add(this.label_mppt4_impp_A);
            this.groupBox_mppt4_step4.Controls.Add(this.label_stop_mppt4);
            this.groupBox_mppt4_step4.Controls.Add(this.pictureBox_mppt4_start);
            this.groupBox_mppt4_step4.Controls.Add(this.label_mppt4_pmpp);
            this.groupBox_mppt4_step4.Controls.Add(this.label_start_mppt4);
            this.groupBox_mppt4_step4.Controls.Add(this.button_mppt4_save);
            this.groupBox_mppt4_step4.Controls.Add(this.label_mppt4_umpp_V);
            this.groupBox_mppt4_step4.Controls.Add(this.label_mppt4_umpp);
            this.groupBox_mppt4_step4.Controls.Add(this.label_mppt4_save);
            this.groupBox_mppt4_step4.Controls.Add(this.label_mppt4_pmpp_name);
            this.groupBox_mppt4_step4.Controls.Add(this.label_mppt4_impp_name);
            this.groupBox_mppt4_step4.Controls.Add(this.button_mppt4_show);
            this.groupBox_mppt4_step4.Controls.Add(this.label_mppt4_show);
            this.groupBox_mppt4_step4.Controls.Add(this.label_mppt4_impp);
            resources.ApplyResources(this.groupBox_mppt4_step4, "groupBox_mppt4_step4");
            this.groupBox_mppt4_step4.Name = "groupBox_mppt4_step4";
            this.groupBox_mppt4_step4.TabStop = false;
            //
            // label_mppt4_pmpp_W
            //
            resources.ApplyResources(this.label_mppt4_pmpp_W, "label_mppt4_pmpp_W");
            this.label_mppt4_pmpp_W.Name = "label_mppt4_pmpp_W";
            //
            // pictureBox_mppt4_stop
            //
            this.pictureBox_mppt4_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_mppt4_stop, "pictureBox_mppt4_stop");
            this.pictureBox_mppt4_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_mppt4_stop.Name = "pictureBox_mppt4_stop";
            this.pictureBox_mppt4_stop.TabStop = false;
            this.pictureBox_mppt4_stop.Click += new System.EventHandler(this.pictureBox_mppt4_stop_Click);
            this.pictureBox_mppt4_stop.MouseLeave += new System.EventHandler(this.pictureBox_mppt4_stop_MouseLeave);
            this.pictureBox_mppt4_stop.MouseHover += new System.EventHandler(this.pictureBox_mppt4_stop_MouseHover);
            //
            // label_mppt4_umpp_name
            //
            resources.ApplyResources(this.label_mppt4_umpp_name, "label_mppt4_umpp_name");
            this.label_mppt4_umpp_name.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt4_umpp_name.Name = "label_mppt4_umpp_name";
            //
            // label_mppt4_impp_A
            //
            resources.ApplyResources(this.label_mppt4_impp_A, "label_mppt4_impp_A");
            this.label_mppt4_impp_A.Name = "label_mppt4_impp_A";
            //
            // label_stop_mppt4
            //
            resources.ApplyResources(this.label_stop_mppt4, "label_stop_mppt4");
            this.label_stop_mppt4.BackColor = System.Drawing.Color.Transparent;
            this.label_stop_mppt4.Name = "label_stop_mppt4";
            //
            // pictureBox_mppt4_start
            //
            this.pictureBox_mppt4_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_mppt4_start, "pictureBox_mppt4_start");
            this.pictureBox_mppt4_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_mppt4_start.Name = "pictureBox_mppt4_start";
            this.pictureBox_mppt4_start.TabStop = false;
            this.pictureBox_mppt4_start.Click += new System.EventHandler(this.pictureBox_mppt4_start_Click);
            this.pictureBox_mppt4_start.MouseLeave += new System.EventHandler(this.pictureBox_mppt4_start_MouseLeave);
            this.pictureBox_mppt4_start.MouseHover += new System.EventHandler(this.pictureBox_mppt4_start_MouseHover);
            //
            // label_mppt4_pmpp
            //
            resources.ApplyResources(this.label_mppt4_pmpp, "label_mppt4_pmpp");
            this.label_mppt4_pmpp.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt4_pmpp.Name = "label_mppt4_pmpp";
            //
            // label_start_mppt4
            //
            resources.ApplyResources(this.label_start_mppt4, "label_start_mppt4");
            this.label_start_mppt4.BackColor = System.Drawing.Color.Transparent;
            this.label_start_mppt4.Name = "label_start_mppt4";
            //
            // button_mppt4_save
            //
            resources.ApplyResources(this.button_mppt4_save, "button_mppt4_save");
            this.button_mppt4_save.Name = "button_mppt4_save";
            this.button_mppt4_save.UseVisualStyleBackColor = true;
            this.button_mppt4_save.Click += new System.EventHandler(this.button_mppt4_save_Click);
            //
            // label_mppt4_umpp_V
            //
            resources.ApplyResources(this.label_mppt4_umpp_V, "label_mppt4_umpp_V");
            this.label_mppt4_umpp_V.Name = "label_mppt4_umpp_V";
            //
            // label_mppt4_umpp
            //
            resources.ApplyResources(this.label_mppt4_umpp, "label_mppt4_umpp");
            this.label_mppt4_umpp.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt4_umpp.Name = "label_mppt4_umpp";
            //
            // label_mppt4_save
            //
            resources.ApplyResources(this.label_mppt4_save, "label_mppt4_save");
            this.label_mppt4_save.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt4_save.Name = "label_mppt4_save";
            //
            // label_mppt4_pmpp_name
            //
            resources.ApplyResources(this.label_mppt4_pmpp_name, "label_mppt4_pmpp_name");
            this.label_mppt4_pmpp_name.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt4_pmpp_name.Name = "label_mppt4_pmpp_name";
            //
            // label_mppt4_impp_name
            //
            resources.ApplyResources(this.label_mppt4_impp_name, "label_mppt4_impp_name");
            this.label_mppt4_impp_name.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt4_impp_name.Name = "label_mppt4_impp_name";
            //
            // button_mppt4_show
            //
            resources.ApplyResources(this.button_mppt4_show, "button_mppt4_show");
            this.button_mppt4_show.Name = "button_mppt4_show";
            this.button_mppt4_show.UseVisualStyleBackColor = true;
            this.button_mppt4_show.Click += new System.EventHandler(this.button_mppt4_show_Click);
            //
            // label_mppt4_show
            //
            resources.ApplyResources(this.label_mppt4_show, "label_mppt4_show");
            this.label_mppt4_show.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt4_show.Name = "label_mppt4_show";
            //
            // label_mppt4_impp
            //
            resources.ApplyResources(this.label_mppt4_impp, "label_mppt4_impp");
            this.label_mppt4_impp.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt4_impp.Name = "label_mppt4_impp";
            //
            // groupBox_mppt4_step1
            //
            this.groupBox_mppt4_step1.Controls.Add(this.label_mppt4_colon);
            this.groupBox_mppt4_step1.Controls.Add(this.button_mppt4_save_to_file);
            this.groupBox_mppt4_step1.Controls.Add(this.numericUpDown_mppt4);
            this.groupBox_mppt4_step1.Controls.Add(this.button_mppt4_load_from_file);
            this.groupBox_mppt4_step1.Controls.Add(this.label_mppt4_voltage_V);
            this.groupBox_mppt4_step1.Controls.Add(this.button_mppt4_get_device_data);
            this.groupBox_mppt4_step1.Controls.Add(this.label_mppt4_voltage_range);
            this.groupBox_mppt4_step1.Controls.Add(this.label_mppt4_voltage_U);
            this.groupBox_mppt4_step1.Controls.Add(this.textBox_mppt4_voltage);
            resources.ApplyResources(this.groupBox_mppt4_step1, "groupBox_mppt4_step1");
            this.groupBox_mppt4_step1.Name = "groupBox_mppt4_step1";
            this.groupBox_mppt4_step1.TabStop = false;
            //
            // label_mppt4_colon
            //
            resources.ApplyResources(this.label_mppt4_colon, "label_mppt4_colon");
            this.label_mppt4_colon.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt4_colon.Name = "label_mppt4_colon";
            //
            // button_mppt4_save_to_file
            //
            this.button_mppt4_save_to_file.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_mppt4_save_to_file.BackgroundImage = Easy_Power.Properties.Resources.Save_Data_WIN;
            resources.ApplyResources(this.button_mppt4_save_to_file, "button_mppt4_save_to_file");
            this.button_mppt4_save_to_file.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_mppt4_save_to_file.Name = "button_mppt4_save_to_file";
            this.button_mppt4_save_to_file.UseVisualStyleBackColor = false;
            this.button_mppt4_save_to_file.Click += new System.EventHandler(this.button_mppt4_save_to_file_Click);
            this.button_mppt4_save_to_file.MouseHover += new System.EventHandler(this.button_mppt4_save_to_file_MouseHover);
            //
            // numericUpDown_mppt4
            //
            resources.ApplyResources(this.numericUpDown_mppt4, "numericUpDown_mppt4");
            this.numericUpDown_mppt4.Minimum = 1;
            this.numericUpDown_mppt4.Name = "numericUpDown_mppt4";
            this.numericUpDown_mppt4.Value = 1;
            this.numericUpDown_mppt4.ValueChanged += new System.EventHandler(this.numericUpDown_mppt4_ValueChanged);
            //
            // button_mppt4_load_from_file
            //
            this.button_mppt4_load_from_file.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_mppt4_load_from_file.BackgroundImage = Easy_Power.Properties.Resources.Open_Icon_WIN;
            resources.ApplyResources(this.button_mppt4_load_from_file, "button_mppt4_load_from_file");
            this.button_mppt4_load_from_file.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_mppt4_load_from_file.Name = "button_mppt4_load_from_file";
            this.button_mppt4_load_from_file.UseVisualStyleBackColor = false;
            this.button_mppt4_load_from_file.Click += new System.EventHandler(this.button_mppt4_load_from_file_Click);
            this.button_mppt4_load_from_file.MouseHover += new System.EventHandler(this.button_mppt4_load_from_file_MouseHover);
            //
            // label_mppt4_voltage_V
            //
            resources.ApplyResources(this.label_mppt4_voltage_V, "label_mppt4_voltage_V");
            this.label_mppt4_voltage_V.Name = "label_mppt4_voltage_V";
            //
            // button_mppt4_get_device_data
            //
            this.button_mppt4_get_device_data.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_mppt4_get_device_data.BackgroundImage = Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_mppt4_get_device_data, "button_mppt4_get_device_data");
            this.button_mppt4_get_device_data.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_mppt4_get_device_data.Name = "button_mppt4_get_device_data";
            this.button_mppt4_get_device_data.UseVisualStyleBackColor = false;
            this.button_mppt4_get_device_data.Click += new System.EventHandler(this.button_mppt4_get_device_data_Click);
            this.button_mppt4_get_device_data.MouseHover += new System.EventHandler(this.button_mppt4_get_device_data_MouseHover);
            //
            // label_mppt4_voltage_range
            //
            resources.ApplyResources(this.label_mppt4_voltage_range, "label_mppt4_voltage_range");
            this.label_mppt4_voltage_range.Name = "label_mppt4_voltage_range";
            //
            // label_mppt4_voltage_U
            //
            resources.ApplyResources(this.label_mppt4_voltage_U, "label_mppt4_voltage_U");
            this.label_mppt4_voltage_U.BackColor = System.Drawing.Color.Transparent;
            this.label_mppt4_voltage_U.Name = "label_mppt4_voltage_U";
            //
            // textBox_mppt4_voltage
            //
            this.textBox_mppt4_voltage.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_mppt4_voltage, "textBox_mppt4_voltage");
            this.textBox_mppt4_voltage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_mppt4_voltage.Name = "textBox_mppt4_voltage";
            this.textBox_mppt4_voltage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mppt4_voltage_KeyDown);
            this.textBox_mppt4_voltage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_mppt4_voltage.Leave += new System.EventHandler(this.textBox_mppt4_voltage_Leave);
            //
            // pictureBox_mppt4
            //
            this.pictureBox_mppt4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_mppt4, "pictureBox_mppt4");
            this.pictureBox_mppt4.Image = Easy_Power.Properties.Resources.MPP_4_pic1;
            this.pictureBox_mppt4.Name = "pictureBox_mppt4";
            this.pictureBox_mppt4.TabStop = false;
            //
            // tabPage_din_en_50530
            //
            this.tabPage_din_en_50530.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_din_en_50530.Controls.Add(this.button_din_en_50530_simulation_show_day_index);
            this.tabPage_din_en_50530.Controls.Add(this.groupBox_en50530_result);
            this.tabPage_din_en_50530.Controls.Add(this.button_din_en_50530_show_pv);
            this.tabPage_din_en_50530.Controls.Add(this.groupBox_din_en_step5);
            this.tabPage_din_en_50530.Controls.Add(this.button_din_en_50530_show_vi);
            this.tabPage_din_en_50530.Controls.Add(this.groupBox_din_en_step4);
            this.tabPage_din_en_50530.Controls.Add(this.groupBox_din_en_step6);
            this.tabPage_din_en_50530.Controls.Add(this.groupBox_din_en_step3);
            this.tabPage_din_en_50530.Controls.Add(this.groupBox_din_en_step2);
            this.tabPage_din_en_50530.Controls.Add(this.groupBox_din_en_step1);
            resources.ApplyResources(this.tabPage_din_en_50530, "tabPage_din_en_50530");
            this.tabPage_din_en_50530.Name = "tabPage_din_en_50530";
            //
            // button_din_en_50530_simulation_show_day_index
            //
            resources.ApplyResources(this.button_din_en_50530_simulation_show_day_index, "button_din_en_50530_simulation_show_day_index");
            this.button_din_en_50530_simulation_show_day_index.Name = "button_din_en_50530_simulation_show_day_index";
            this.button_din_en_50530_simulation_show_day_index.UseVisualStyleBackColor = true;
            this.button_din_en_50530_simulation_show_day_index.Click += new System.EventHandler(this.button_din_en_50530_simulation_show_day_index_Click);
            //
            // groupBox_en50530_result
            //
            this.groupBox_en50530_result.Controls.Add(this.button_din_en_50530_start_eff);
            this.groupBox_en50530_result.Controls.Add(this.panel_en50530_efficiency_time);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_E_unit);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_W_unit);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_A_unit);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_V_unit);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_E_value);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_W_value);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_A_value);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_V_value);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_E);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_W);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_A);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_calculate_V);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_efficiency_unit);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_E_unit);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_W_unit);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_A_unit);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_V_unit);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_efficiency_value);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_E_value);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_W_value);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_A_value);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_V_value);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_efficiency);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_E);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_W);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_A);
            this.groupBox_en50530_result.Controls.Add(this.label_en50530_measure_V);
            resources.ApplyResources(this.groupBox_en50530_result, "groupBox_en50530_result");
            this.groupBox_en50530_result.Name = "groupBox_en50530_result";
            this.groupBox_en50530_result.TabStop = false;
            //
            // button_din_en_50530_start_eff
            //
            resources.ApplyResources(this.button_din_en_50530_start_eff, "button_din_en_50530_start_eff");
            this.button_din_en_50530_start_eff.Name = "button_din_en_50530_start_eff";
            this.button_din_en_50530_start_eff.UseVisualStyleBackColor = true;
            this.button_din_en_50530_start_eff.Click += new System.EventHandler(this.button_din_en_50530_start_eff_Click);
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
            this.numericUpDown_50530_efficiency_min.Maximum = 59;
            this.numericUpDown_50530_efficiency_min.Name = "numericUpDown_50530_efficiency_min";
            this.numericUpDown_50530_efficiency_min.ValueChanged += new System.EventHandler(this.numericUpDown_50530_efficiency_min_ValueChanged);
            //
            // numericUpDown_50530_efficiency_hour
            //
            resources.ApplyResources(this.numericUpDown_50530_efficiency_hour, "numericUpDown_50530_efficiency_hour");
            this.numericUpDown_50530_efficiency_hour.Maximum = 999;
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
            this.numericUpDown_50530_efficiency_sec.Maximum = 59;
            this.numericUpDown_50530_efficiency_sec.Name = "numericUpDown_50530_efficiency_sec";
            this.numericUpDown_50530_efficiency_sec.ValueChanged += new System.EventHandler(this.numericUpDown_50530_efficiency_sec_ValueChanged);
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
            // label_en50530_efficiency_unit
            //
            resources.ApplyResources(this.label_en50530_efficiency_unit, "label_en50530_efficiency_unit");
            this.label_en50530_efficiency_unit.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label_en50530_efficiency_unit.Name = "label_en50530_efficiency_unit";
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
            // label_en50530_efficiency_value
            //
            resources.ApplyResources(this.label_en50530_efficiency_value, "label_en50530_efficiency_value");
            this.label_en50530_efficiency_value.BackColor = System.Drawing.Color.Transparent;
            this.label_en50530_efficiency_value.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_en50530_efficiency_value.Name = "label_en50530_efficiency_value";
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
            this.label_en50530_measure_V_value.Name = "label_en50530_measure_V_value";
            //
            // label_en50530_efficiency
            //
            this.label_en50530_efficiency.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_en50530_efficiency, "label_en50530_efficiency");
            this.label_en50530_efficiency.ForeColor = System.Drawing.Color.Black;
            this.label_en50530_efficiency.Name = "label_en50530_efficiency";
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
            // groupBox_din_en_step5
            //
            this.groupBox_din_en_step5.Controls.Add(this.pictureBox_din_en_50530_stop);
            this.groupBox_din_en_step5.Controls.Add(this.checkBox_start_stop_efficiency_by_user);
            this.groupBox_din_en_step5.Controls.Add(this.pictureBox_din_en_50530_start);
            this.groupBox_din_en_step5.Controls.Add(this.label_start_din_en_50530);
            this.groupBox_din_en_step5.Controls.Add(this.label_stop_din_en_50530);
            resources.ApplyResources(this.groupBox_din_en_step5, "groupBox_din_en_step5");
            this.groupBox_din_en_step5.Name = "groupBox_din_en_step5";
            this.groupBox_din_en_step5.TabStop = false;
            //
            // pictureBox_din_en_50530_stop
            //
            this.pictureBox_din_en_50530_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_din_en_50530_stop, "pictureBox_din_en_50530_stop");
            this.pictureBox_din_en_50530_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_din_en_50530_stop.Name = "pictureBox_din_en_50530_stop";
            this.pictureBox_din_en_50530_stop.TabStop = false;
            this.pictureBox_din_en_50530_stop.Click += new System.EventHandler(this.pictureBox_din_en_50530_stop_Click);
            this.pictureBox_din_en_50530_stop.MouseLeave += new System.EventHandler(this.pictureBox_din_en_50530_stop_MouseLeave);
            this.pictureBox_din_en_50530_stop.MouseHover += new System.EventHandler(this.pictureBox_din_en_50530_stop_MouseHover);
            //
            // checkBox_start_stop_efficiency_by_user
            //
            resources.ApplyResources(this.checkBox_start_stop_efficiency_by_user, "checkBox_start_stop_efficiency_by_user");
            this.checkBox_start_stop_efficiency_by_user.Name = "checkBox_start_stop_efficiency_by_user";
            this.checkBox_start_stop_efficiency_by_user.UseVisualStyleBackColor = true;
            this.checkBox_start_stop_efficiency_by_user.CheckedChanged += new System.EventHandler(this.checkBox_start_stop_efficiency_by_user_CheckedChanged);
            //
            // pictureBox_din_en_50530_start
            //
            this.pictureBox_din_en_50530_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_din_en_50530_start, "pictureBox_din_en_50530_start");
            this.pictureBox_din_en_50530_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
            this.pictureBox_din_en_50530_start.Name = "pictureBox_din_en_50530_start";
            this.pictureBox_din_en_50530_start.TabStop = false;
            this.pictureBox_din_en_50530_start.Click += new System.EventHandler(this.pictureBox_din_en_50530_start_Click);
            this.pictureBox_din_en_50530_start.MouseLeave += new System.EventHandler(this.pictureBox_din_en_50530_start_MouseLeave);
            this.pictureBox_din_en_50530_start.MouseHover += new System.EventHandler(this.pictureBox_din_en_50530_start_MouseHover);
            //
            // label_start_din_en_50530
            //
            resources.ApplyResources(this.label_start_din_en_50530, "label_start_din_en_50530");
            this.label_start_din_en_50530.Name = "label_start_din_en_50530";
            //
            // label_stop_din_en_50530
            //
            resources.ApplyResources(this.label_stop_din_en_50530, "label_stop_din_en_50530");
            this.label_stop_din_en_50530.Name = "label_stop_din_en_50530";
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
            // groupBox_din_en_step4
            //
            this.groupBox_din_en_step4.Controls.Add(this.checkBox_din_en_50530_enable_interpolation);
            this.groupBox_din_en_step4.Controls.Add(this.button_din_en_50530_load);
            resources.ApplyResources(this.groupBox_din_en_step4, "groupBox_din_en_step4");
            this.groupBox_din_en_step4.Name = "groupBox_din_en_step4";
            this.groupBox_din_en_step4.TabStop = false;
            //
            // checkBox_din_en_50530_enable_interpolation
            //
            resources.ApplyResources(this.checkBox_din_en_50530_enable_interpolation, "checkBox_din_en_50530_enable_interpolation");
            this.checkBox_din_en_50530_enable_interpolation.Name = "checkBox_din_en_50530_enable_interpolation";
            this.checkBox_din_en_50530_enable_interpolation.UseVisualStyleBackColor = true;
            this.checkBox_din_en_50530_enable_interpolation.CheckedChanged += new System.EventHandler(this.checkBox_din_en_50530_enable_interpolation_CheckedChanged);
            //
            // button_din_en_50530_load
            //
            this.button_din_en_50530_load.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_load.BackgroundImage = Easy_Power.Properties.Resources.Upload_Data_WIN;
            resources.ApplyResources(this.button_din_en_50530_load, "button_din_en_50530_load");
            this.button_din_en_50530_load.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_load.Name = "button_din_en_50530_load";
            this.button_din_en_50530_load.UseVisualStyleBackColor = false;
            this.button_din_en_50530_load.Click += new System.EventHandler(this.button_din_en_50530_load_Click);
            this.button_din_en_50530_load.MouseHover += new System.EventHandler(this.button_din_en_50530_load_MouseHover);
            //
            // groupBox_din_en_step6
            //
            this.groupBox_din_en_step6.Controls.Add(this.label_device_counter_number);
            this.groupBox_din_en_step6.Controls.Add(this.label_device_counter);
            this.groupBox_din_en_step6.Controls.Add(this.label_en50530_elapsed_time_value);
            this.groupBox_din_en_step6.Controls.Add(this.label_en50530_elapsed_time);
            this.groupBox_din_en_step6.Controls.Add(this.label_record_counter_number);
            this.groupBox_din_en_step6.Controls.Add(this.label_record_counter);
            this.groupBox_din_en_step6.Controls.Add(this.label_control_setup_save);
            this.groupBox_din_en_step6.Controls.Add(this.button_din_en_50530_save);
            this.groupBox_din_en_step6.Controls.Add(this.label_control_setup_show);
            this.groupBox_din_en_step6.Controls.Add(this.button_din_en_50530_show);
            resources.ApplyResources(this.groupBox_din_en_step6, "groupBox_din_en_step6");
            this.groupBox_din_en_step6.Name = "groupBox_din_en_step6";
            this.groupBox_din_en_step6.TabStop = false;
            //
            // label_device_counter_number
            //
            resources.ApplyResources(this.label_device_counter_number, "label_device_counter_number");
            this.label_device_counter_number.BackColor = System.Drawing.Color.Transparent;
            this.label_device_counter_number.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_device_counter_number.Name = "label_device_counter_number";
            //
            // label_device_counter
            //
            resources.ApplyResources(this.label_device_counter, "label_device_counter");
            this.label_device_counter.BackColor = System.Drawing.Color.Transparent;
            this.label_device_counter.ForeColor = System.Drawing.Color.Black;
            this.label_device_counter.Name = "label_device_counter";
            //
            // label_en50530_elapsed_time_value
            //
            this.label_en50530_elapsed_time_value.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_en50530_elapsed_time_value, "label_en50530_elapsed_time_value");
            this.label_en50530_elapsed_time_value.Name = "label_en50530_elapsed_time_value";
            //
            // label_en50530_elapsed_time
            //
            resources.ApplyResources(this.label_en50530_elapsed_time, "label_en50530_elapsed_time");
            this.label_en50530_elapsed_time.BackColor = System.Drawing.Color.Transparent;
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
            this.label_control_setup_save.Name = "label_control_setup_save";
            //
            // button_din_en_50530_save
            //
            resources.ApplyResources(this.button_din_en_50530_save, "button_din_en_50530_save");
            this.button_din_en_50530_save.Name = "button_din_en_50530_save";
            this.button_din_en_50530_save.UseVisualStyleBackColor = true;
            this.button_din_en_50530_save.Click += new System.EventHandler(this.button_din_en_50530_save_Click);
            //
            // label_control_setup_show
            //
            resources.ApplyResources(this.label_control_setup_show, "label_control_setup_show");
            this.label_control_setup_show.BackColor = System.Drawing.Color.Transparent;
            this.label_control_setup_show.Name = "label_control_setup_show";
            //
            // button_din_en_50530_show
            //
            resources.ApplyResources(this.button_din_en_50530_show, "button_din_en_50530_show");
            this.button_din_en_50530_show.Name = "button_din_en_50530_show";
            this.button_din_en_50530_show.UseVisualStyleBackColor = true;
            this.button_din_en_50530_show.Click += new System.EventHandler(this.button_din_en_50530_show_Click);
            //
            // groupBox_din_en_step3
            //
            this.groupBox_din_en_step3.Controls.Add(this.button_din_en_50530_simulation_apply);
            this.groupBox_din_en_step3.Controls.Add(this.panel_din_en_50530_simulation_day_ui);
            this.groupBox_din_en_step3.Controls.Add(this.button_din_en_50530_simulation_show);
            this.groupBox_din_en_step3.Controls.Add(this.panel_din_en_50530_simulation_day_et);
            this.groupBox_din_en_step3.Controls.Add(this.comboBox_din_en_50530_simulation);
            this.groupBox_din_en_step3.Controls.Add(this.panel_din_en_50530_simulation_day_up);
            this.groupBox_din_en_step3.Controls.Add(this.panel_din_en_50530_simulation_up);
            this.groupBox_din_en_step3.Controls.Add(this.panel_din_en_50530_simulation_et);
            this.groupBox_din_en_step3.Controls.Add(this.panel_din_en_50530_simulation_ui);
            resources.ApplyResources(this.groupBox_din_en_step3, "groupBox_din_en_step3");
            this.groupBox_din_en_step3.Name = "groupBox_din_en_step3";
            this.groupBox_din_en_step3.TabStop = false;
            //
            // button_din_en_50530_simulation_apply
            //
            resources.ApplyResources(this.button_din_en_50530_simulation_apply, "button_din_en_50530_simulation_apply");
            this.button_din_en_50530_simulation_apply.Name = "button_din_en_50530_simulation_apply";
            this.button_din_en_50530_simulation_apply.UseVisualStyleBackColor = true;
            this.button_din_en_50530_simulation_apply.Click += new System.EventHandler(this.button_din_en_50530_simulation_apply_Click);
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
            this.checkBox_day_ui_time_unit_sec.Name = "checkBox_day_ui_time_unit_sec";
            this.checkBox_day_ui_time_unit_sec.UseVisualStyleBackColor = true;
            this.checkBox_day_ui_time_unit_sec.CheckedChanged += new System.EventHandler(this.checkBox_day_ui_time_unit_sec_CheckedChanged);
            //
            // textBox_din_en_50530_simulation_day_ui_cycle
            //
            this.textBox_din_en_50530_simulation_day_ui_cycle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_ui_cycle, "textBox_din_en_50530_simulation_day_ui_cycle");
            this.textBox_din_en_50530_simulation_day_ui_cycle.Name = "textBox_din_en_50530_simulation_day_ui_cycle";
            toolTip_number_of_index_upload.SetToolTip(this.textBox_din_en_50530_simulation_day_ui_cycle, resources.GetString("textBox_din_en_50530_simulation_day_ui_cycle.ToolTip"));
            this.textBox_din_en_50530_simulation_day_ui_cycle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_ui_cycle_KeyDown);
            this.textBox_din_en_50530_simulation_day_ui_cycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_ui_cycle.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_ui_cycle_Leave);
            //
            // label_simulation_day_ui_cycle
            //
            resources.ApplyResources(this.label_simulation_day_ui_cycle, "label_simulation_day_ui_cycle");
            this.label_simulation_day_ui_cycle.Name = "label_simulation_day_ui_cycle";
            //
            // button_din_en_50530_simulation_day_ui_download
            //
            this.button_din_en_50530_simulation_day_ui_download.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_ui_download.BackgroundImage = Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_ui_download, "button_din_en_50530_simulation_day_ui_download");
            this.button_din_en_50530_simulation_day_ui_download.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_ui_download.Name = "button_din_en_50530_simulation_day_ui_download";
            this.button_din_en_50530_simulation_day_ui_download.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_ui_download.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_ui_download_Click);
            this.button_din_en_50530_simulation_day_ui_download.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_ui_download_MouseHover);
            //
            // textBox_din_en_50530_simulation_day_ui_data_upload_size
            //
            this.textBox_din_en_50530_simulation_day_ui_data_upload_size.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_ui_data_upload_size, "textBox_din_en_50530_simulation_day_ui_data_upload_size");
            this.textBox_din_en_50530_simulation_day_ui_data_upload_size.Name = "textBox_din_en_50530_simulation_day_ui_data_upload_size";
            toolTip_number_of_index_upload.SetToolTip(this.textBox_din_en_50530_simulation_day_ui_data_upload_size, resources.GetString("textBox_din_en_50530_simulation_day_ui_data_upload_size.ToolTip"));
            this.textBox_din_en_50530_simulation_day_ui_data_upload_size.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_ui_data_upload_size_KeyDown);
            this.textBox_din_en_50530_simulation_day_ui_data_upload_size.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_ui_data_upload_size.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_ui_data_upload_size_Leave);
            //
            // label_simulation_day_ui_index
            //
            resources.ApplyResources(this.label_simulation_day_ui_index, "label_simulation_day_ui_index");
            this.label_simulation_day_ui_index.Name = "label_simulation_day_ui_index";
            //
            // button_din_en_50530_simulation_day_ui_save
            //
            this.button_din_en_50530_simulation_day_ui_save.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_ui_save.BackgroundImage = Easy_Power.Properties.Resources.Save_Data_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_ui_save, "button_din_en_50530_simulation_day_ui_save");
            this.button_din_en_50530_simulation_day_ui_save.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_ui_save.Name = "button_din_en_50530_simulation_day_ui_save";
            this.button_din_en_50530_simulation_day_ui_save.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_ui_save.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_ui_save_Click);
            this.button_din_en_50530_simulation_day_ui_save.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_ui_save_MouseHover);
            //
            // label_simulation_day_ui_A
            //
            resources.ApplyResources(this.label_simulation_day_ui_A, "label_simulation_day_ui_A");
            this.label_simulation_day_ui_A.Name = "label_simulation_day_ui_A";
            //
            // button_din_en_50530_simulation_day_ui_open
            //
            this.button_din_en_50530_simulation_day_ui_open.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_ui_open.BackgroundImage = Easy_Power.Properties.Resources.Open_Icon_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_ui_open, "button_din_en_50530_simulation_day_ui_open");
            this.button_din_en_50530_simulation_day_ui_open.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_ui_open.Name = "button_din_en_50530_simulation_day_ui_open";
            this.button_din_en_50530_simulation_day_ui_open.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_ui_open.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_ui_open_Click);
            this.button_din_en_50530_simulation_day_ui_open.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_ui_open_MouseHover);
            //
            // label_simulation_day_ui_V
            //
            resources.ApplyResources(this.label_simulation_day_ui_V, "label_simulation_day_ui_V");
            this.label_simulation_day_ui_V.Name = "label_simulation_day_ui_V";
            //
            // label_simulation_day_ui_ms
            //
            resources.ApplyResources(this.label_simulation_day_ui_ms, "label_simulation_day_ui_ms");
            this.label_simulation_day_ui_ms.Name = "label_simulation_day_ui_ms";
            //
            // textBox_din_en_50530_simulation_day_ui_time
            //
            this.textBox_din_en_50530_simulation_day_ui_time.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_ui_time, "textBox_din_en_50530_simulation_day_ui_time");
            this.textBox_din_en_50530_simulation_day_ui_time.Name = "textBox_din_en_50530_simulation_day_ui_time";
            this.textBox_din_en_50530_simulation_day_ui_time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_ui_time_KeyDown);
            this.textBox_din_en_50530_simulation_day_ui_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_ui_time.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_ui_time_Leave);
            //
            // textBox_din_en_50530_simulation_day_ui_u
            //
            this.textBox_din_en_50530_simulation_day_ui_u.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_ui_u, "textBox_din_en_50530_simulation_day_ui_u");
            this.textBox_din_en_50530_simulation_day_ui_u.Name = "textBox_din_en_50530_simulation_day_ui_u";
            this.textBox_din_en_50530_simulation_day_ui_u.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_ui_u_KeyDown);
            this.textBox_din_en_50530_simulation_day_ui_u.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_ui_u.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_ui_u_Leave);
            //
            // textBox_din_en_50530_simulation_day_ui_i
            //
            this.textBox_din_en_50530_simulation_day_ui_i.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_ui_i, "textBox_din_en_50530_simulation_day_ui_i");
            this.textBox_din_en_50530_simulation_day_ui_i.Name = "textBox_din_en_50530_simulation_day_ui_i";
            this.textBox_din_en_50530_simulation_day_ui_i.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_ui_i_KeyDown);
            this.textBox_din_en_50530_simulation_day_ui_i.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_ui_i.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_ui_i_Leave);
            //
            // numericUpDown_din_en_50530_simulation_day_ui_index
            //
            resources.ApplyResources(this.numericUpDown_din_en_50530_simulation_day_ui_index, "numericUpDown_din_en_50530_simulation_day_ui_index");
            this.numericUpDown_din_en_50530_simulation_day_ui_index.Maximum = 100000;
            this.numericUpDown_din_en_50530_simulation_day_ui_index.Minimum = 1;
            this.numericUpDown_din_en_50530_simulation_day_ui_index.Name = "numericUpDown_din_en_50530_simulation_day_ui_index";
            this.numericUpDown_din_en_50530_simulation_day_ui_index.Value = 1;
            this.numericUpDown_din_en_50530_simulation_day_ui_index.ValueChanged += new System.EventHandler(this.numericUpDown_din_en_50530_simulation_day_ui_index_ValueChanged);
            //
            // button_din_en_50530_simulation_show
            //
            resources.ApplyResources(this.button_din_en_50530_simulation_show, "button_din_en_50530_simulation_show");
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
            this.checkBox_day_et_time_unit_sec.Name = "checkBox_day_et_time_unit_sec";
            this.checkBox_day_et_time_unit_sec.UseVisualStyleBackColor = true;
            this.checkBox_day_et_time_unit_sec.CheckedChanged += new System.EventHandler(this.checkBox_day_et_time_unit_sec_CheckedChanged);
            //
            // textBox_din_en_50530_simulation_day_et_cycle
            //
            this.textBox_din_en_50530_simulation_day_et_cycle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_et_cycle, "textBox_din_en_50530_simulation_day_et_cycle");
            this.textBox_din_en_50530_simulation_day_et_cycle.Name = "textBox_din_en_50530_simulation_day_et_cycle";
            toolTip_number_of_index_upload.SetToolTip(this.textBox_din_en_50530_simulation_day_et_cycle, resources.GetString("textBox_din_en_50530_simulation_day_et_cycle.ToolTip"));
            this.textBox_din_en_50530_simulation_day_et_cycle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_et_cycle_KeyDown);
            this.textBox_din_en_50530_simulation_day_et_cycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_et_cycle.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_et_cycle_Leave);
            //
            // label_simulation_day_et_cycle
            //
            resources.ApplyResources(this.label_simulation_day_et_cycle, "label_simulation_day_et_cycle");
            this.label_simulation_day_et_cycle.Name = "label_simulation_day_et_cycle";
            //
            // button_din_en_50530_simulation_day_et_download
            //
            this.button_din_en_50530_simulation_day_et_download.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_et_download.BackgroundImage = Easy_Power.Properties.Resources.Download_Data_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_et_download, "button_din_en_50530_simulation_day_et_download");
            this.button_din_en_50530_simulation_day_et_download.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_et_download.Name = "button_din_en_50530_simulation_day_et_download";
            this.button_din_en_50530_simulation_day_et_download.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_et_download.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_et_download_Click);
            this.button_din_en_50530_simulation_day_et_download.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_et_download_MouseHover);
            //
            // textBox_din_en_50530_simulation_day_et_data_upload_size
            //
            this.textBox_din_en_50530_simulation_day_et_data_upload_size.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_din_en_50530_simulation_day_et_data_upload_size, "textBox_din_en_50530_simulation_day_et_data_upload_size");
            this.textBox_din_en_50530_simulation_day_et_data_upload_size.Name = "textBox_din_en_50530_simulation_day_et_data_upload_size";
            toolTip_number_of_index_upload.SetToolTip(this.textBox_din_en_50530_simulation_day_et_data_upload_size, resources.GetString("textBox_din_en_50530_simulation_day_et_data_upload_size.ToolTip"));
            this.textBox_din_en_50530_simulation_day_et_data_upload_size.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_din_en_50530_simulation_day_et_data_upload_size_KeyDown);
            this.textBox_din_en_50530_simulation_day_et_data_upload_size.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_din_en_50530_simulation_day_et_data_upload_size.Leave += new System.EventHandler(this.textBox_din_en_50530_simulation_day_et_data_upload_size_Leave);
            //
            // label_simulation_day_et_index
            //
            resources.ApplyResources(this.label_simulation_day_et_index, "label_simulation_day_et_index");
            this.label_simulation_day_et_index.Name = "label_simulation_day_et_index";
            //
            // label_simulation_day_et_W
            //
            resources.ApplyResources(this.label_simulation_day_et_W, "label_simulation_day_et_W");
            this.label_simulation_day_et_W.BackColor = System.Drawing.Color.Transparent;
            this.label_simulation_day_et_W.Name = "label_simulation_day_et_W";
            //
            // button_din_en_50530_simulation_day_et_save
            //
            this.button_din_en_50530_simulation_day_et_save.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_et_save.BackgroundImage = Easy_Power.Properties.Resources.Save_Data_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_et_save, "button_din_en_50530_simulation_day_et_save");
            this.button_din_en_50530_simulation_day_et_save.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_et_save.Name = "button_din_en_50530_simulation_day_et_save";
            this.button_din_en_50530_simulation_day_et_save.UseVisualStyleBackColor = false;
            this.button_din_en_50530_simulation_day_et_save.Click += new System.EventHandler(this.button_din_en_50530_simulation_day_et_save_Click);
            this.button_din_en_50530_simulation_day_et_save.MouseHover += new System.EventHandler(this.button_din_en_50530_simulation_day_et_save_MouseHover);
            //
            // label_simulation_day_et_C
            //
            resources.ApplyResources(this.label_simulation_day_et_C, "label_simulation_day_et_C");
            this.label_simulation_day_et_C.Name = "label_simulation_day_et_C";
            //
            // button_din_en_50530_simulation_day_et_open
            //
            this.button_din_en_50530_simulation_day_et_open.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_din_en_50530_simulation_day_et_open.BackgroundImage = Easy_Power.Properties.Resources.Open_Icon_WIN;
            resources.ApplyResources(this.button_din_en_50530_simulation_day_et_open, "button_din_en_50530_simulation_day_et_open");
        }
    }
}
