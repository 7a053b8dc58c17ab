/*
 * Lays out calibration tab pages, nesting controls, applying resource-based layout and wiring
 * event handlers.
 */
using System.Windows.Forms;


namespace Easy_Power
{
    public partial class Calibration : Form
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calibration));
            //
            // richTextBox_basic_instruction
            //
            this.richTextBox_basic_instruction.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.richTextBox_basic_instruction, "richTextBox_basic_instruction");
            this.richTextBox_basic_instruction.Name = "richTextBox_basic_instruction";
            this.richTextBox_basic_instruction.ReadOnly = true;
            //
            // panel_basic_enter_measure
            //
            this.panel_basic_enter_measure.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel_basic_enter_measure.Controls.Add(this.button_basic_stop);
            this.panel_basic_enter_measure.Controls.Add(this.label_basic_actual);
            this.panel_basic_enter_measure.Controls.Add(this.label_basic_point);
            this.panel_basic_enter_measure.Controls.Add(this.button_basic_next);
            this.panel_basic_enter_measure.Controls.Add(this.label_basic_measured_value);
            this.panel_basic_enter_measure.Controls.Add(this.textBox_basic_measured_value);
            resources.ApplyResources(this.panel_basic_enter_measure, "panel_basic_enter_measure");
            this.panel_basic_enter_measure.Name = "panel_basic_enter_measure";
            //
            // button_basic_stop
            //
            this.button_basic_stop.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_basic_stop, "button_basic_stop");
            this.button_basic_stop.Name = "button_basic_stop";
            this.button_basic_stop.UseVisualStyleBackColor = false;
            this.button_basic_stop.Click += new System.EventHandler(this.button_basic_stop_Click);
            //
            // label_basic_actual
            //
            resources.ApplyResources(this.label_basic_actual, "label_basic_actual");
            this.label_basic_actual.Name = "label_basic_actual";
            //
            // label_basic_point
            //
            resources.ApplyResources(this.label_basic_point, "label_basic_point");
            this.label_basic_point.Name = "label_basic_point";
            //
            // button_basic_next
            //
            this.button_basic_next.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_basic_next, "button_basic_next");
            this.button_basic_next.Name = "button_basic_next";
            this.button_basic_next.UseVisualStyleBackColor = false;
            this.button_basic_next.Click += new System.EventHandler(this.button_basic_next_Click);
            //
            // label_basic_measured_value
            //
            resources.ApplyResources(this.label_basic_measured_value, "label_basic_measured_value");
            this.label_basic_measured_value.Name = "label_basic_measured_value";
            //
            // textBox_basic_measured_value
            //
            this.textBox_basic_measured_value.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_basic_measured_value, "textBox_basic_measured_value");
            this.textBox_basic_measured_value.Name = "textBox_basic_measured_value";
            this.textBox_basic_measured_value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_basic_measured_value_KeyDown);
            this.textBox_basic_measured_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_basic_measured_value_KeyPress);
            this.textBox_basic_measured_value.Leave += new System.EventHandler(this.textBox_basic_measured_value_Leave);
            //
            // button_basic_start
            //
            this.button_basic_start.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_basic_start, "button_basic_start");
            this.button_basic_start.Name = "button_basic_start";
            this.button_basic_start.UseVisualStyleBackColor = false;
            this.button_basic_start.Click += new System.EventHandler(this.button_basic_start_Click);
            //
            // groupBox_basic_instruction
            //
            this.groupBox_basic_instruction.Controls.Add(this.richTextBox_basic_instruction_before_start);
            resources.ApplyResources(this.groupBox_basic_instruction, "groupBox_basic_instruction");
            this.groupBox_basic_instruction.Name = "groupBox_basic_instruction";
            this.groupBox_basic_instruction.TabStop = false;
            //
            // richTextBox_basic_instruction_before_start
            //
            this.richTextBox_basic_instruction_before_start.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.richTextBox_basic_instruction_before_start, "richTextBox_basic_instruction_before_start");
            this.richTextBox_basic_instruction_before_start.Name = "richTextBox_basic_instruction_before_start";
            this.richTextBox_basic_instruction_before_start.ReadOnly = true;
            //
            // groupBox_basic_select_type
            //
            this.groupBox_basic_select_type.Controls.Add(this.button_basic_preset_power);
            this.groupBox_basic_select_type.Controls.Add(this.button_basic_preset_voltage);
            this.groupBox_basic_select_type.Controls.Add(this.button_basic_actual_voltage);
            this.groupBox_basic_select_type.Controls.Add(this.button_basic_actual_voltage_sense);
            this.groupBox_basic_select_type.Controls.Add(this.button_basic_preset_current);
            this.groupBox_basic_select_type.Controls.Add(this.button_basic_actual_current);
            this.groupBox_basic_select_type.Controls.Add(this.button_basic_preset_voltage_sense);
            resources.ApplyResources(this.groupBox_basic_select_type, "groupBox_basic_select_type");
            this.groupBox_basic_select_type.Name = "groupBox_basic_select_type";
            this.groupBox_basic_select_type.TabStop = false;
            //
            // button_basic_preset_power
            //
            this.button_basic_preset_power.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_basic_preset_power, "button_basic_preset_power");
            this.button_basic_preset_power.Name = "button_basic_preset_power";
            this.button_basic_preset_power.UseVisualStyleBackColor = false;
            this.button_basic_preset_power.Click += new System.EventHandler(this.button_basic_preset_power_Click);
            //
            // button_basic_preset_voltage
            //
            this.button_basic_preset_voltage.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_basic_preset_voltage, "button_basic_preset_voltage");
            this.button_basic_preset_voltage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_basic_preset_voltage.Name = "button_basic_preset_voltage";
            this.button_basic_preset_voltage.UseVisualStyleBackColor = false;
            this.button_basic_preset_voltage.Click += new System.EventHandler(this.button_basic_preset_voltage_Click);
            //
            // button_basic_actual_voltage
            //
            this.button_basic_actual_voltage.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_basic_actual_voltage, "button_basic_actual_voltage");
            this.button_basic_actual_voltage.Name = "button_basic_actual_voltage";
            this.button_basic_actual_voltage.UseVisualStyleBackColor = false;
            this.button_basic_actual_voltage.Click += new System.EventHandler(this.button_basic_actual_voltage_Click);
            //
            // button_basic_actual_voltage_sense
            //
            this.button_basic_actual_voltage_sense.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_basic_actual_voltage_sense, "button_basic_actual_voltage_sense");
            this.button_basic_actual_voltage_sense.Name = "button_basic_actual_voltage_sense";
            this.button_basic_actual_voltage_sense.UseVisualStyleBackColor = false;
            this.button_basic_actual_voltage_sense.Click += new System.EventHandler(this.button_basic_actual_voltage_sense_Click);
            //
            // button_basic_preset_current
            //
            this.button_basic_preset_current.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_basic_preset_current, "button_basic_preset_current");
            this.button_basic_preset_current.Name = "button_basic_preset_current";
            this.button_basic_preset_current.UseVisualStyleBackColor = false;
            this.button_basic_preset_current.Click += new System.EventHandler(this.button_basic_preset_current_Click);
            //
            // button_basic_actual_current
            //
            this.button_basic_actual_current.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_basic_actual_current, "button_basic_actual_current");
            this.button_basic_actual_current.Name = "button_basic_actual_current";
            this.button_basic_actual_current.UseVisualStyleBackColor = false;
            this.button_basic_actual_current.Click += new System.EventHandler(this.button_basic_actual_current_Click);
            //
            // button_basic_preset_voltage_sense
            //
            this.button_basic_preset_voltage_sense.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_basic_preset_voltage_sense, "button_basic_preset_voltage_sense");
            this.button_basic_preset_voltage_sense.Name = "button_basic_preset_voltage_sense";
            this.button_basic_preset_voltage_sense.UseVisualStyleBackColor = false;
            this.button_basic_preset_voltage_sense.Click += new System.EventHandler(this.button_basic_preset_voltage_sense_Click);
            //
            // tabPage_calibration_psb_9k
            //
            this.tabPage_calibration_psb_9k.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tabPage_calibration_psb_9k.Controls.Add(this.groupBox_psb9k_calibration);
            this.tabPage_calibration_psb_9k.Controls.Add(this.groupBox_psb9k_instruction);
            this.tabPage_calibration_psb_9k.Controls.Add(this.button_psb9k_save);
            resources.ApplyResources(this.tabPage_calibration_psb_9k, calib_tabPage_name_psb9k);
            this.tabPage_calibration_psb_9k.Name = calib_tabPage_name_psb9k;
            //
            // groupBox_psb9k_calibration
            //
            this.groupBox_psb9k_calibration.Controls.Add(this.label_psb9k_calib_headline);
            this.groupBox_psb9k_calibration.Controls.Add(this.panel_psb9k_plus_minus);
            this.groupBox_psb9k_calibration.Controls.Add(this.panel_psb9k_enter_measure);
            this.groupBox_psb9k_calibration.Controls.Add(this.button_psb9k_next);
            resources.ApplyResources(this.groupBox_psb9k_calibration, "groupBox_psb9k_calibration");
            this.groupBox_psb9k_calibration.Name = "groupBox_psb9k_calibration";
            this.groupBox_psb9k_calibration.TabStop = false;
            //
            // label_psb9k_calib_headline
            //
            resources.ApplyResources(this.label_psb9k_calib_headline, "label_psb9k_calib_headline");
            this.label_psb9k_calib_headline.Name = "label_psb9k_calib_headline";
            //
            // panel_psb9k_plus_minus
            //
            this.panel_psb9k_plus_minus.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel_psb9k_plus_minus.Controls.Add(this.label_psb9k_adjust);
            this.panel_psb9k_plus_minus.Controls.Add(this.label_psb9k_actual_value);
            this.panel_psb9k_plus_minus.Controls.Add(this.comboBox_psb9k_scaler);
            this.panel_psb9k_plus_minus.Controls.Add(this.label_psb9k_step_size);
            this.panel_psb9k_plus_minus.Controls.Add(this.label_psb9k_actual);
            this.panel_psb9k_plus_minus.Controls.Add(this.button_psb9k_minus);
            this.panel_psb9k_plus_minus.Controls.Add(this.button_psb9k_plus);
            resources.ApplyResources(this.panel_psb9k_plus_minus, "panel_psb9k_plus_minus");
            this.panel_psb9k_plus_minus.Name = "panel_psb9k_plus_minus";
            //
            // label_psb9k_adjust
            //
            resources.ApplyResources(this.label_psb9k_adjust, "label_psb9k_adjust");
            this.label_psb9k_adjust.Name = "label_psb9k_adjust";
            //
            // label_psb9k_actual_value
            //
            resources.ApplyResources(this.label_psb9k_actual_value, "label_psb9k_actual_value");
            this.label_psb9k_actual_value.Name = "label_psb9k_actual_value";
            //
            // comboBox_psb9k_scaler
            //
            this.comboBox_psb9k_scaler.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_psb9k_scaler, "comboBox_psb9k_scaler");
            this.comboBox_psb9k_scaler.FormattingEnabled = true;
            this.comboBox_psb9k_scaler.Items.AddRange(new object[] {
            resources.GetString("comboBox_psb9k_scaler.Items"),
            resources.GetString("comboBox_psb9k_scaler.Items1"),
            resources.GetString("comboBox_psb9k_scaler.Items2")});
            this.comboBox_psb9k_scaler.Name = "comboBox_psb9k_scaler";
            this.comboBox_psb9k_scaler.SelectedIndexChanged += new System.EventHandler(this.comboBox_psb9k_scaler_SelectedIndexChanged);
            //
            // label_psb9k_step_size
            //
            resources.ApplyResources(this.label_psb9k_step_size, "label_psb9k_step_size");
            this.label_psb9k_step_size.Name = "label_psb9k_step_size";
            //
            // label_psb9k_actual
            //
            resources.ApplyResources(this.label_psb9k_actual, "label_psb9k_actual");
            this.label_psb9k_actual.Name = "label_psb9k_actual";
            //
            // button_psb9k_minus
            //
            this.button_psb9k_minus.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.button_psb9k_minus, "button_psb9k_minus");
            this.button_psb9k_minus.FlatAppearance.BorderSize = 0;
            this.button_psb9k_minus.Image = global::Easy_Power.Properties.Resources.button_minus;
            this.button_psb9k_minus.Name = "button_psb9k_minus";
            this.button_psb9k_minus.UseVisualStyleBackColor = false;
            this.button_psb9k_minus.Click += new System.EventHandler(this.button_psb9k_minus_Click);
            //
            // button_psb9k_plus
            //
            this.button_psb9k_plus.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.button_psb9k_plus, "button_psb9k_plus");
            this.button_psb9k_plus.FlatAppearance.BorderSize = 0;
            this.button_psb9k_plus.Image = global::Easy_Power.Properties.Resources.button_plus;
            this.button_psb9k_plus.Name = "button_psb9k_plus";
            this.button_psb9k_plus.UseVisualStyleBackColor = false;
            this.button_psb9k_plus.Click += new System.EventHandler(this.button_psb9k_plus_Click);
            //
            // panel_psb9k_enter_measure
            //
            this.panel_psb9k_enter_measure.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel_psb9k_enter_measure.Controls.Add(this.label_psb9k_step);
            this.panel_psb9k_enter_measure.Controls.Add(this.label_psb9k_please_enter);
            this.panel_psb9k_enter_measure.Controls.Add(this.textBox_psb9k_measured_value);
            resources.ApplyResources(this.panel_psb9k_enter_measure, "panel_psb9k_enter_measure");
            this.panel_psb9k_enter_measure.Name = "panel_psb9k_enter_measure";
            //
            // label_psb9k_step
            //
            resources.ApplyResources(this.label_psb9k_step, "label_psb9k_step");
            this.label_psb9k_step.Name = "label_psb9k_step";
            //
            // label_psb9k_please_enter
            //
            resources.ApplyResources(this.label_psb9k_please_enter, "label_psb9k_please_enter");
            this.label_psb9k_please_enter.Name = "label_psb9k_please_enter";
            //
            // textBox_psb9k_measured_value
            //
            this.textBox_psb9k_measured_value.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_psb9k_measured_value, "textBox_psb9k_measured_value");
            this.textBox_psb9k_measured_value.Name = "textBox_psb9k_measured_value";
            this.textBox_psb9k_measured_value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_psb9k_measured_value_KeyDown);
            this.textBox_psb9k_measured_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_psb9k_measured_value_KeyPress);
            this.textBox_psb9k_measured_value.Leave += new System.EventHandler(this.textBox_psb9k_measured_value_Leave);
            //
            // button_psb9k_next
            //
            this.button_psb9k_next.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_psb9k_next, "button_psb9k_next");
            this.button_psb9k_next.Name = "button_psb9k_next";
            this.button_psb9k_next.UseVisualStyleBackColor = false;
            this.button_psb9k_next.Click += new System.EventHandler(this.button_psb9k_next_Click);
            //
            // groupBox_psb9k_instruction
            //
            this.groupBox_psb9k_instruction.Controls.Add(this.button_psb9k_stop);
            this.groupBox_psb9k_instruction.Controls.Add(this.richTextBox_psb9k_instruction);
            this.groupBox_psb9k_instruction.Controls.Add(this.button_psb9k_start);
            resources.ApplyResources(this.groupBox_psb9k_instruction, "groupBox_psb9k_instruction");
            this.groupBox_psb9k_instruction.Name = "groupBox_psb9k_instruction";
            this.groupBox_psb9k_instruction.TabStop = false;
            //
            // button_psb9k_stop
            //
            this.button_psb9k_stop.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_psb9k_stop, "button_psb9k_stop");
            this.button_psb9k_stop.Name = "button_psb9k_stop";
            this.button_psb9k_stop.UseVisualStyleBackColor = false;
            this.button_psb9k_stop.Click += new System.EventHandler(this.button_psb9k_stop_Click);
            //
            // richTextBox_psb9k_instruction
            //
            this.richTextBox_psb9k_instruction.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.richTextBox_psb9k_instruction, "richTextBox_psb9k_instruction");
            this.richTextBox_psb9k_instruction.Name = "richTextBox_psb9k_instruction";
            this.richTextBox_psb9k_instruction.ReadOnly = true;
            //
            // button_psb9k_start
            //
            this.button_psb9k_start.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_psb9k_start, "button_psb9k_start");
            this.button_psb9k_start.Name = "button_psb9k_start";
            this.button_psb9k_start.UseVisualStyleBackColor = false;
            this.button_psb9k_start.Click += new System.EventHandler(this.button_psb9k_start_Click);
            //
            // button_psb9k_save
            //
            this.button_psb9k_save.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_psb9k_save, "button_psb9k_save");
            this.button_psb9k_save.Name = "button_psb9k_save";
            this.button_psb9k_save.UseVisualStyleBackColor = false;
            this.button_psb9k_save.Click += new System.EventHandler(this.button_psb9k_save_Click);
            //
            // tabPage_calibration_device_10k
            //
            this.tabPage_calibration_device_10k.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tabPage_calibration_device_10k.Controls.Add(this.button_device_10k_save);
            this.tabPage_calibration_device_10k.Controls.Add(this.groupBox_device_10k_calibration);
            this.tabPage_calibration_device_10k.Controls.Add(this.groupBox_device_10k_instruction);
            resources.ApplyResources(this.tabPage_calibration_device_10k, calib_tabPage_name_psb10k);
            this.tabPage_calibration_device_10k.Name = calib_tabPage_name_psb10k;
            //
            // button_device_10k_save
            //
            this.button_device_10k_save.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_device_10k_save, "button_device_10k_save");
            this.button_device_10k_save.Name = "button_device_10k_save";
            this.button_device_10k_save.UseVisualStyleBackColor = false;
            this.button_device_10k_save.Click += new System.EventHandler(this.button_device_10k_save_Click);
            //
            // groupBox_device_10k_calibration
            //
            this.groupBox_device_10k_calibration.Controls.Add(this.label_device_10k_error_code_value);
            this.groupBox_device_10k_calibration.Controls.Add(this.linkLabel_calib_device_10k);
            this.groupBox_device_10k_calibration.Controls.Add(this.label_device_10k_error_code);
            this.groupBox_device_10k_calibration.Controls.Add(this.panel_device_10k_error_handle);
            this.groupBox_device_10k_calibration.Controls.Add(this.button_device_10k_stop);
            this.groupBox_device_10k_calibration.Controls.Add(this.comboBox_device_10k_select_mode);
            this.groupBox_device_10k_calibration.Controls.Add(this.button_device_10k_next);
            this.groupBox_device_10k_calibration.Controls.Add(this.button_device_10k_start);
            this.groupBox_device_10k_calibration.Controls.Add(this.label_device_10k_select_mode);
            this.groupBox_device_10k_calibration.Controls.Add(this.panel_device_10k_enter_measure);
            resources.ApplyResources(this.groupBox_device_10k_calibration, "groupBox_device_10k_calibration");
            this.groupBox_device_10k_calibration.Name = "groupBox_device_10k_calibration";
            this.groupBox_device_10k_calibration.TabStop = false;
            //
            // label_device_10k_error_code_value
            //
            resources.ApplyResources(this.label_device_10k_error_code_value, "label_device_10k_error_code_value");
            this.label_device_10k_error_code_value.Name = "label_device_10k_error_code_value";
            //
            // linkLabel_calib_device_10k
            //
            resources.ApplyResources(this.linkLabel_calib_device_10k, "linkLabel_calib_device_10k");
            this.linkLabel_calib_device_10k.Name = "linkLabel_calib_device_10k";
            this.linkLabel_calib_device_10k.TabStop = true;
            this.linkLabel_calib_device_10k.Click += new System.EventHandler(this.linkLabel_calib_device_10k_Click);
            //
            // label_device_10k_error_code
            //
            resources.ApplyResources(this.label_device_10k_error_code, "label_device_10k_error_code");
            this.label_device_10k_error_code.Name = "label_device_10k_error_code";
            //
            // panel_device_10k_error_handle
            //
            this.panel_device_10k_error_handle.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel_device_10k_error_handle.Controls.Add(this.button_device_10k_clear_error);
            this.panel_device_10k_error_handle.Controls.Add(this.button_device_10k_read_error);
            resources.ApplyResources(this.panel_device_10k_error_handle, "panel_device_10k_error_handle");
            this.panel_device_10k_error_handle.Name = "panel_device_10k_error_handle";
            //
            // button_device_10k_clear_error
            //
            this.button_device_10k_clear_error.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_device_10k_clear_error, "button_device_10k_clear_error");
            this.button_device_10k_clear_error.Name = "button_device_10k_clear_error";
            this.button_device_10k_clear_error.UseVisualStyleBackColor = false;
            this.button_device_10k_clear_error.Click += new System.EventHandler(this.button_device_10k_clear_error_Click);
            //
            // button_device_10k_read_error
            //
            this.button_device_10k_read_error.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_device_10k_read_error, "button_device_10k_read_error");
            this.button_device_10k_read_error.Name = "button_device_10k_read_error";
            this.button_device_10k_read_error.UseVisualStyleBackColor = false;
            this.button_device_10k_read_error.Click += new System.EventHandler(this.button_device_10k_read_error_Click);
            //
            // button_device_10k_stop
            //
            this.button_device_10k_stop.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_device_10k_stop, "button_device_10k_stop");
            this.button_device_10k_stop.Name = "button_device_10k_stop";
            this.button_device_10k_stop.UseVisualStyleBackColor = false;
            this.button_device_10k_stop.Click += new System.EventHandler(this.button_device_10k_stop_Click);
            //
            // comboBox_device_10k_select_mode
            //
            this.comboBox_device_10k_select_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_device_10k_select_mode, "comboBox_device_10k_select_mode");
            this.comboBox_device_10k_select_mode.FormattingEnabled = true;
            this.comboBox_device_10k_select_mode.Items.AddRange(new object[] {
            resources.GetString("comboBox_device_10k_select_mode.Items"),
            resources.GetString("comboBox_device_10k_select_mode.Items1"),
            resources.GetString("comboBox_device_10k_select_mode.Items2"),
            resources.GetString("comboBox_device_10k_select_mode.Items3")});
            this.comboBox_device_10k_select_mode.Name = "comboBox_device_10k_select_mode";
            this.comboBox_device_10k_select_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_device_10k_select_mode_SelectedIndexChanged);
            //
            // button_device_10k_next
            //
            this.button_device_10k_next.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_device_10k_next, "button_device_10k_next");
            this.button_device_10k_next.Name = "button_device_10k_next";
            this.button_device_10k_next.UseVisualStyleBackColor = false;
            this.button_device_10k_next.Click += new System.EventHandler(this.button_device_10k_next_Click);
            //
            // button_device_10k_start
            //
            this.button_device_10k_start.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_device_10k_start, "button_device_10k_start");
            this.button_device_10k_start.Name = "button_device_10k_start";
            this.button_device_10k_start.UseVisualStyleBackColor = false;
            this.button_device_10k_start.Click += new System.EventHandler(this.button_device_10k_start_Click);
            //
            // label_device_10k_select_mode
            //
            resources.ApplyResources(this.label_device_10k_select_mode, "label_device_10k_select_mode");
            this.label_device_10k_select_mode.Name = "label_device_10k_select_mode";
            //
            // panel_device_10k_enter_measure
            //
            this.panel_device_10k_enter_measure.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel_device_10k_enter_measure.Controls.Add(this.label_device_10k_step);
            this.panel_device_10k_enter_measure.Controls.Add(this.label_device_10k_please_enter);
            this.panel_device_10k_enter_measure.Controls.Add(this.textBox_device_10k_measured_value);
            resources.ApplyResources(this.panel_device_10k_enter_measure, "panel_device_10k_enter_measure");
            this.panel_device_10k_enter_measure.Name = "panel_device_10k_enter_measure";
            //
            // label_device_10k_step
            //
            resources.ApplyResources(this.label_device_10k_step, "label_device_10k_step");
            this.label_device_10k_step.Name = "label_device_10k_step";
            //
            // label_device_10k_please_enter
            //
            resources.ApplyResources(this.label_device_10k_please_enter, "label_device_10k_please_enter");
            this.label_device_10k_please_enter.Name = "label_device_10k_please_enter";
            //
            // textBox_device_10k_measured_value
            //
            this.textBox_device_10k_measured_value.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_device_10k_measured_value, "textBox_device_10k_measured_value");
            this.textBox_device_10k_measured_value.Name = "textBox_device_10k_measured_value";
            this.textBox_device_10k_measured_value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_device_10k_measured_value_KeyDown);
            this.textBox_device_10k_measured_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_device_10k_measured_value_KeyPress);
            this.textBox_device_10k_measured_value.Leave += new System.EventHandler(this.textBox_device_10k_measured_value_Leave);
            //
            // groupBox_device_10k_instruction
            //
            this.groupBox_device_10k_instruction.Controls.Add(this.richTextBox_device_10k_instruction);
            resources.ApplyResources(this.groupBox_device_10k_instruction, "groupBox_device_10k_instruction");
            this.groupBox_device_10k_instruction.Name = "groupBox_device_10k_instruction";
            this.groupBox_device_10k_instruction.TabStop = false;
            //
            // richTextBox_device_10k_instruction
            //
            this.richTextBox_device_10k_instruction.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.richTextBox_device_10k_instruction, "richTextBox_device_10k_instruction");
            this.richTextBox_device_10k_instruction.Name = "richTextBox_device_10k_instruction";
            this.richTextBox_device_10k_instruction.ReadOnly = true;
            //
            // tabPage_calibration_trouble_shoot
            //
            this.tabPage_calibration_trouble_shoot.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tabPage_calibration_trouble_shoot.Controls.Add(this.label_calibration_count_value);
            this.tabPage_calibration_trouble_shoot.Controls.Add(this.label_trouble_restore);
            this.tabPage_calibration_trouble_shoot.Controls.Add(this.button_basic_previous);
            this.tabPage_calibration_trouble_shoot.Controls.Add(this.button_trouble_restore);
            this.tabPage_calibration_trouble_shoot.Controls.Add(this.label_calibration_count);
            this.tabPage_calibration_trouble_shoot.Controls.Add(this.comboBox_basic_level);
            this.tabPage_calibration_trouble_shoot.Controls.Add(this.label_level);
            resources.ApplyResources(this.tabPage_calibration_trouble_shoot, calib_tabPage_name_trouble_shoot);
            this.tabPage_calibration_trouble_shoot.Name = calib_tabPage_name_trouble_shoot;
            //
            // label_trouble_restore
            //
            resources.ApplyResources(this.label_trouble_restore, "label_trouble_restore");
            this.label_trouble_restore.Name = "label_trouble_restore";
            //
            // button_basic_previous
            //
            this.button_basic_previous.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_basic_previous, "button_basic_previous");
            this.button_basic_previous.Name = "button_basic_previous";
            this.button_basic_previous.UseVisualStyleBackColor = false;
            this.button_basic_previous.Click += new System.EventHandler(this.button_basic_previous_Click);
            //
            // button_trouble_restore
            //
            this.button_trouble_restore.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_trouble_restore, "button_trouble_restore");
            this.button_trouble_restore.Name = "button_trouble_restore";
            this.button_trouble_restore.UseVisualStyleBackColor = false;
            this.button_trouble_restore.Click += new System.EventHandler(this.button_trouble_restore_Click);
            //
            // comboBox_basic_level
            //
            this.comboBox_basic_level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_basic_level, "comboBox_basic_level");
            this.comboBox_basic_level.FormattingEnabled = true;
            this.comboBox_basic_level.Items.AddRange(new object[] {
            resources.GetString("comboBox_basic_level.Items"),
            resources.GetString("comboBox_basic_level.Items1"),
            resources.GetString("comboBox_basic_level.Items2"),
            resources.GetString("comboBox_basic_level.Items3")});
            this.comboBox_basic_level.Name = "comboBox_basic_level";
            this.comboBox_basic_level.SelectedIndexChanged += new System.EventHandler(this.comboBox_basic_level_SelectedIndexChanged);
            //
            // label_level
            //
            resources.ApplyResources(this.label_level, "label_level");
            this.label_level.Name = "label_level";
            //
            // tabPage_calibration_data
            //
            this.tabPage_calibration_data.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tabPage_calibration_data.Controls.Add(this.panel_others);
            this.tabPage_calibration_data.Controls.Add(this.panel_c_control_sink);
            this.tabPage_calibration_data.Controls.Add(this.panel_c_control_supply);
            this.tabPage_calibration_data.Controls.Add(this.panel_preset_current_dc);
            this.tabPage_calibration_data.Controls.Add(this.panel_actual_current_dc);
            this.tabPage_calibration_data.Controls.Add(this.panel_power_select);
            this.tabPage_calibration_data.Controls.Add(this.panel_voltage_select_se);
            this.tabPage_calibration_data.Controls.Add(this.panel_voltage_select);
            this.tabPage_calibration_data.Controls.Add(this.panel_current_select);
            this.tabPage_calibration_data.Controls.Add(this.panel_voltage_monitor_se);
            this.tabPage_calibration_data.Controls.Add(this.panel_voltage_monitor);
            this.tabPage_calibration_data.Controls.Add(this.panel_current_monitor);
            this.tabPage_calibration_data.Controls.Add(this.label_calibration_data_open);
            this.tabPage_calibration_data.Controls.Add(this.button_calibration_data_open);
            this.tabPage_calibration_data.Controls.Add(this.label_calibration_data_upload);
            this.tabPage_calibration_data.Controls.Add(this.button_calibration_data_upload);
            this.tabPage_calibration_data.Controls.Add(this.label_calibration_data_save);
            this.tabPage_calibration_data.Controls.Add(this.button_calibration_data_save);
            this.tabPage_calibration_data.Controls.Add(this.label_calibration_data_download);
            this.tabPage_calibration_data.Controls.Add(this.button_calibration_data_download);
            resources.ApplyResources(this.tabPage_calibration_data, calib_tabPage_name_data);
            this.tabPage_calibration_data.Name = calib_tabPage_name_data;
            //
            // panel_others
            //
            this.panel_others.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_others.Controls.Add(this.label_zero_current_775);
            this.panel_others.Controls.Add(this.textBox_calib_775);
            this.panel_others.Controls.Add(this.label_others);
            this.panel_others.Controls.Add(this.textBox_calib_786);
            this.panel_others.Controls.Add(this.label_i_monitor_786);
            this.panel_others.Controls.Add(this.textBox_calib_798);
            this.panel_others.Controls.Add(this.label_c_control_798);
            resources.ApplyResources(this.panel_others, "panel_others");
            this.panel_others.Name = "panel_others";
            //
            // label_zero_current_775
            //
            resources.ApplyResources(this.label_zero_current_775, "label_zero_current_775");
            this.label_zero_current_775.Name = "label_zero_current_775";
            //
            // textBox_calib_775
            //
            this.textBox_calib_775.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_775, "textBox_calib_775");
            this.textBox_calib_775.Name = "textBox_calib_775";
            this.textBox_calib_775.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_775_KeyDown);
            this.textBox_calib_775.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_775.Leave += new System.EventHandler(this.textBox_calib_775_Leave);
            //
            // label_others
            //
            resources.ApplyResources(this.label_others, "label_others");
            this.label_others.Name = "label_others";
            //
            // textBox_calib_786
            //
            this.textBox_calib_786.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_786, "textBox_calib_786");
            this.textBox_calib_786.Name = "textBox_calib_786";
            this.textBox_calib_786.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_786_KeyDown);
            this.textBox_calib_786.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_786.Leave += new System.EventHandler(this.textBox_calib_786_Leave);
            //
            // label_i_monitor_786
            //
            resources.ApplyResources(this.label_i_monitor_786, "label_i_monitor_786");
            this.label_i_monitor_786.Name = "label_i_monitor_786";
            //
            // textBox_calib_798
            //
            this.textBox_calib_798.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_798, "textBox_calib_798");
            this.textBox_calib_798.Name = "textBox_calib_798";
            this.textBox_calib_798.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_798_KeyDown);
            this.textBox_calib_798.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_798.Leave += new System.EventHandler(this.textBox_calib_798_Leave);
            //
            // label_c_control_798
            //
            resources.ApplyResources(this.label_c_control_798, "label_c_control_798");
            this.label_c_control_798.Name = "label_c_control_798";
            //
            // panel_c_control_sink
            //
            this.panel_c_control_sink.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_c_control_sink.Controls.Add(this.label_c_control_sink);
            this.panel_c_control_sink.Controls.Add(this.textBox_calib_793);
            this.panel_c_control_sink.Controls.Add(this.label_threshold_793);
            this.panel_c_control_sink.Controls.Add(this.textBox_calib_794);
            this.panel_c_control_sink.Controls.Add(this.label_offset_small_794);
            this.panel_c_control_sink.Controls.Add(this.label_offset_large_795);
            this.panel_c_control_sink.Controls.Add(this.label_gain_small_796);
            this.panel_c_control_sink.Controls.Add(this.label_gain_large_797);
            this.panel_c_control_sink.Controls.Add(this.textBox_calib_795);
            this.panel_c_control_sink.Controls.Add(this.textBox_calib_797);
            this.panel_c_control_sink.Controls.Add(this.textBox_calib_796);
            resources.ApplyResources(this.panel_c_control_sink, "panel_c_control_sink");
            this.panel_c_control_sink.Name = "panel_c_control_sink";
            //
            // label_c_control_sink
            //
            resources.ApplyResources(this.label_c_control_sink, "label_c_control_sink");
            this.label_c_control_sink.Name = "label_c_control_sink";
            //
            // textBox_calib_793
            //
            this.textBox_calib_793.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_793, "textBox_calib_793");
            this.textBox_calib_793.Name = "textBox_calib_793";
            this.textBox_calib_793.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_793_KeyDown);
            this.textBox_calib_793.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_793.Leave += new System.EventHandler(this.textBox_calib_793_Leave);
            //
            // label_threshold_793
            //
            resources.ApplyResources(this.label_threshold_793, "label_threshold_793");
            this.label_threshold_793.Name = "label_threshold_793";
            //
            // textBox_calib_794
            //
            this.textBox_calib_794.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_794, "textBox_calib_794");
            this.textBox_calib_794.Name = "textBox_calib_794";
            this.textBox_calib_794.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_794_KeyDown);
            this.textBox_calib_794.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_794.Leave += new System.EventHandler(this.textBox_calib_794_Leave);
            //
            // label_offset_small_794
            //
            resources.ApplyResources(this.label_offset_small_794, "label_offset_small_794");
            this.label_offset_small_794.Name = "label_offset_small_794";
            //
            // label_offset_large_795
            //
            resources.ApplyResources(this.label_offset_large_795, "label_offset_large_795");
            this.label_offset_large_795.Name = "label_offset_large_795";
            //
            // label_gain_small_796
            //
            resources.ApplyResources(this.label_gain_small_796, "label_gain_small_796");
            this.label_gain_small_796.Name = "label_gain_small_796";
            //
            // label_gain_large_797
            //
            resources.ApplyResources(this.label_gain_large_797, "label_gain_large_797");
            this.label_gain_large_797.Name = "label_gain_large_797";
            //
            // textBox_calib_795
            //
            this.textBox_calib_795.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_795, "textBox_calib_795");
            this.textBox_calib_795.Name = "textBox_calib_795";
            this.textBox_calib_795.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_795_KeyDown);
            this.textBox_calib_795.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_795.Leave += new System.EventHandler(this.textBox_calib_795_Leave);
            //
            // textBox_calib_797
            //
            this.textBox_calib_797.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_797, "textBox_calib_797");
            this.textBox_calib_797.Name = "textBox_calib_797";
            this.textBox_calib_797.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_797_KeyDown);
            this.textBox_calib_797.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_797.Leave += new System.EventHandler(this.textBox_calib_797_Leave);
            //
            // textBox_calib_796
            //
            this.textBox_calib_796.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_796, "textBox_calib_796");
            this.textBox_calib_796.Name = "textBox_calib_796";
            this.textBox_calib_796.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_796_KeyDown);
            this.textBox_calib_796.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_796.Leave += new System.EventHandler(this.textBox_calib_796_Leave);
            //
            // panel_c_control_supply
            //
            this.panel_c_control_supply.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_c_control_supply.Controls.Add(this.label_c_control_supply);
            this.panel_c_control_supply.Controls.Add(this.textBox_calib_788);
            this.panel_c_control_supply.Controls.Add(this.label_threshold_788);
            this.panel_c_control_supply.Controls.Add(this.textBox_calib_789);
            this.panel_c_control_supply.Controls.Add(this.label_offset_small_789);
            this.panel_c_control_supply.Controls.Add(this.label_offset_large_790);
            this.panel_c_control_supply.Controls.Add(this.label_gain_small_791);
            this.panel_c_control_supply.Controls.Add(this.label_gain_large_792);
            this.panel_c_control_supply.Controls.Add(this.textBox_calib_790);
            this.panel_c_control_supply.Controls.Add(this.textBox_calib_792);
            this.panel_c_control_supply.Controls.Add(this.textBox_calib_791);
            resources.ApplyResources(this.panel_c_control_supply, "panel_c_control_supply");
            this.panel_c_control_supply.Name = "panel_c_control_supply";
            //
            // label_c_control_supply
            //
            resources.ApplyResources(this.label_c_control_supply, "label_c_control_supply");
            this.label_c_control_supply.Name = "label_c_control_supply";
            //
            // textBox_calib_788
            //
            this.textBox_calib_788.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_788, "textBox_calib_788");
            this.textBox_calib_788.Name = "textBox_calib_788";
            this.textBox_calib_788.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_788_KeyDown);
            this.textBox_calib_788.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_788.Leave += new System.EventHandler(this.textBox_calib_788_Leave);
            //
            // label_threshold_788
            //
            resources.ApplyResources(this.label_threshold_788, "label_threshold_788");
            this.label_threshold_788.Name = "label_threshold_788";
            //
            // textBox_calib_789
            //
            this.textBox_calib_789.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_789, "textBox_calib_789");
            this.textBox_calib_789.Name = "textBox_calib_789";
            this.textBox_calib_789.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_789_KeyDown);
            this.textBox_calib_789.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_789.Leave += new System.EventHandler(this.textBox_calib_789_Leave);
            //
            // label_offset_small_789
            //
            resources.ApplyResources(this.label_offset_small_789, "label_offset_small_789");
            this.label_offset_small_789.Name = "label_offset_small_789";
            //
            // label_offset_large_790
            //
            resources.ApplyResources(this.label_offset_large_790, "label_offset_large_790");
            this.label_offset_large_790.Name = "label_offset_large_790";
            //
            // label_gain_small_791
            //
            resources.ApplyResources(this.label_gain_small_791, "label_gain_small_791");
            this.label_gain_small_791.Name = "label_gain_small_791";
            //
            // label_gain_large_792
            //
            resources.ApplyResources(this.label_gain_large_792, "label_gain_large_792");
            this.label_gain_large_792.Name = "label_gain_large_792";
            //
            // textBox_calib_790
            //
            this.textBox_calib_790.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_790, "textBox_calib_790");
            this.textBox_calib_790.Name = "textBox_calib_790";
            this.textBox_calib_790.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_790_KeyDown);
            this.textBox_calib_790.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_790.Leave += new System.EventHandler(this.textBox_calib_790_Leave);
            //
            // textBox_calib_792
            //
            this.textBox_calib_792.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_792, "textBox_calib_792");
            this.textBox_calib_792.Name = "textBox_calib_792";
            this.textBox_calib_792.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_792_KeyDown);
            this.textBox_calib_792.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_792.Leave += new System.EventHandler(this.textBox_calib_792_Leave);
            //
            // textBox_calib_791
            //
            this.textBox_calib_791.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_791, "textBox_calib_791");
            this.textBox_calib_791.Name = "textBox_calib_791";
            this.textBox_calib_791.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_791_KeyDown);
            this.textBox_calib_791.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_791.Leave += new System.EventHandler(this.textBox_calib_791_Leave);
            //
            // panel_preset_current_dc
            //
            this.panel_preset_current_dc.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_preset_current_dc.Controls.Add(this.label_preset_current_dc);
            this.panel_preset_current_dc.Controls.Add(this.textBox_calib_781);
            this.panel_preset_current_dc.Controls.Add(this.label_threshold_781);
            this.panel_preset_current_dc.Controls.Add(this.textBox_calib_782);
            this.panel_preset_current_dc.Controls.Add(this.label_offset_small_782);
            this.panel_preset_current_dc.Controls.Add(this.label_offset_large_783);
            this.panel_preset_current_dc.Controls.Add(this.label_gain_small_784);
            this.panel_preset_current_dc.Controls.Add(this.label_gain_large_785);
            this.panel_preset_current_dc.Controls.Add(this.textBox_calib_783);
            this.panel_preset_current_dc.Controls.Add(this.textBox_calib_785);
            this.panel_preset_current_dc.Controls.Add(this.textBox_calib_784);
            resources.ApplyResources(this.panel_preset_current_dc, "panel_preset_current_dc");
            this.panel_preset_current_dc.Name = "panel_preset_current_dc";
            //
            // label_preset_current_dc
            //
            resources.ApplyResources(this.label_preset_current_dc, "label_preset_current_dc");
            this.label_preset_current_dc.Name = "label_preset_current_dc";
            //
            // textBox_calib_781
            //
            this.textBox_calib_781.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_781, "textBox_calib_781");
            this.textBox_calib_781.Name = "textBox_calib_781";
            this.textBox_calib_781.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_781_KeyDown);
            this.textBox_calib_781.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_781.Leave += new System.EventHandler(this.textBox_calib_781_Leave);
            //
            // label_threshold_781
            //
            resources.ApplyResources(this.label_threshold_781, "label_threshold_781");
            this.label_threshold_781.Name = "label_threshold_781";
            //
            // textBox_calib_782
            //
            this.textBox_calib_782.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_782, "textBox_calib_782");
            this.textBox_calib_782.Name = "textBox_calib_782";
            this.textBox_calib_782.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_782_KeyDown);
            this.textBox_calib_782.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_782.Leave += new System.EventHandler(this.textBox_calib_782_Leave);
            //
            // label_offset_small_782
            //
            resources.ApplyResources(this.label_offset_small_782, "label_offset_small_782");
            this.label_offset_small_782.Name = "label_offset_small_782";
            //
            // label_offset_large_783
            //
            resources.ApplyResources(this.label_offset_large_783, "label_offset_large_783");
            this.label_offset_large_783.Name = "label_offset_large_783";
            //
            // label_gain_small_784
            //
            resources.ApplyResources(this.label_gain_small_784, "label_gain_small_784");
            this.label_gain_small_784.Name = "label_gain_small_784";
            //
            // label_gain_large_785
            //
            resources.ApplyResources(this.label_gain_large_785, "label_gain_large_785");
            this.label_gain_large_785.Name = "label_gain_large_785";
            //
            // textBox_calib_783
            //
            this.textBox_calib_783.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_783, "textBox_calib_783");
            this.textBox_calib_783.Name = "textBox_calib_783";
            this.textBox_calib_783.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_783_KeyDown);
            this.textBox_calib_783.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_783.Leave += new System.EventHandler(this.textBox_calib_783_Leave);
            //
            // textBox_calib_785
            //
            this.textBox_calib_785.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_785, "textBox_calib_785");
            this.textBox_calib_785.Name = "textBox_calib_785";
            this.textBox_calib_785.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_785_KeyDown);
            this.textBox_calib_785.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_785.Leave += new System.EventHandler(this.textBox_calib_785_Leave);
            //
            // textBox_calib_784
            //
            this.textBox_calib_784.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_784, "textBox_calib_784");
            this.textBox_calib_784.Name = "textBox_calib_784";
            this.textBox_calib_784.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_784_KeyDown);
            this.textBox_calib_784.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_784.Leave += new System.EventHandler(this.textBox_calib_784_Leave);
            //
            // panel_actual_current_dc
            //
            this.panel_actual_current_dc.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_actual_current_dc.Controls.Add(this.label_actual_current_dc);
            this.panel_actual_current_dc.Controls.Add(this.textBox_calib_776);
            this.panel_actual_current_dc.Controls.Add(this.label_threshold_776);
            this.panel_actual_current_dc.Controls.Add(this.textBox_calib_777);
            this.panel_actual_current_dc.Controls.Add(this.label_offset_small_777);
            this.panel_actual_current_dc.Controls.Add(this.label_offset_large_778);
            this.panel_actual_current_dc.Controls.Add(this.label_gain_small_779);
            this.panel_actual_current_dc.Controls.Add(this.label_gain_large_780);
            this.panel_actual_current_dc.Controls.Add(this.textBox_calib_778);
            this.panel_actual_current_dc.Controls.Add(this.textBox_calib_780);
            this.panel_actual_current_dc.Controls.Add(this.textBox_calib_779);
            resources.ApplyResources(this.panel_actual_current_dc, "panel_actual_current_dc");
            this.panel_actual_current_dc.Name = "panel_actual_current_dc";
            //
            // label_actual_current_dc
            //
            resources.ApplyResources(this.label_actual_current_dc, "label_actual_current_dc");
            this.label_actual_current_dc.Name = "label_actual_current_dc";
            //
            // textBox_calib_776
            //
            this.textBox_calib_776.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_776, "textBox_calib_776");
            this.textBox_calib_776.Name = "textBox_calib_776";
            this.textBox_calib_776.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_776_KeyDown);
            this.textBox_calib_776.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_776.Leave += new System.EventHandler(this.textBox_calib_776_Leave);
            //
            // label_threshold_776
            //
            resources.ApplyResources(this.label_threshold_776, "label_threshold_776");
            this.label_threshold_776.Name = "label_threshold_776";
            //
            // textBox_calib_777
            //
            this.textBox_calib_777.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_777, "textBox_calib_777");
            this.textBox_calib_777.Name = "textBox_calib_777";
            this.textBox_calib_777.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_777_KeyDown);
            this.textBox_calib_777.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_777.Leave += new System.EventHandler(this.textBox_calib_777_Leave);
            //
            // label_offset_small_777
            //
            resources.ApplyResources(this.label_offset_small_777, "label_offset_small_777");
            this.label_offset_small_777.Name = "label_offset_small_777";
            //
            // label_offset_large_778
            //
            resources.ApplyResources(this.label_offset_large_778, "label_offset_large_778");
            this.label_offset_large_778.Name = "label_offset_large_778";
            //
            // label_gain_small_779
            //
            resources.ApplyResources(this.label_gain_small_779, "label_gain_small_779");
            this.label_gain_small_779.Name = "label_gain_small_779";
            //
            // label_gain_large_780
            //
            resources.ApplyResources(this.label_gain_large_780, "label_gain_large_780");
            this.label_gain_large_780.Name = "label_gain_large_780";
            //
            // textBox_calib_778
            //
            this.textBox_calib_778.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_778, "textBox_calib_778");
            this.textBox_calib_778.Name = "textBox_calib_778";
            this.textBox_calib_778.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_778_KeyDown);
            this.textBox_calib_778.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_778.Leave += new System.EventHandler(this.textBox_calib_778_Leave);
            //
            // textBox_calib_780
            //
            this.textBox_calib_780.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_780, "textBox_calib_780");
            this.textBox_calib_780.Name = "textBox_calib_780";
            this.textBox_calib_780.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_780_KeyDown);
            this.textBox_calib_780.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_780.Leave += new System.EventHandler(this.textBox_calib_780_Leave);
            //
            // textBox_calib_779
            //
            this.textBox_calib_779.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_779, "textBox_calib_779");
            this.textBox_calib_779.Name = "textBox_calib_779";
            this.textBox_calib_779.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_779_KeyDown);
            this.textBox_calib_779.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_779.Leave += new System.EventHandler(this.textBox_calib_779_Leave);
            //
            // panel_power_select
            //
            this.panel_power_select.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_power_select.Controls.Add(this.label_power_select);
            this.panel_power_select.Controls.Add(this.textBox_calib_740);
            this.panel_power_select.Controls.Add(this.label_threshold_740);
            this.panel_power_select.Controls.Add(this.textBox_calib_741);
            this.panel_power_select.Controls.Add(this.label_offset_small_741);
            this.panel_power_select.Controls.Add(this.label_offset_large_742);
            this.panel_power_select.Controls.Add(this.label_gain_small_743);
            this.panel_power_select.Controls.Add(this.label_gain_large_744);
            this.panel_power_select.Controls.Add(this.textBox_calib_742);
            this.panel_power_select.Controls.Add(this.textBox_calib_744);
            this.panel_power_select.Controls.Add(this.textBox_calib_743);
            resources.ApplyResources(this.panel_power_select, "panel_power_select");
            this.panel_power_select.Name = "panel_power_select";
            //
            // label_power_select
            //
            resources.ApplyResources(this.label_power_select, "label_power_select");
            this.label_power_select.Name = "label_power_select";
            //
            // textBox_calib_740
            //
            this.textBox_calib_740.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_740, "textBox_calib_740");
            this.textBox_calib_740.Name = "textBox_calib_740";
            this.textBox_calib_740.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_740_KeyDown);
            this.textBox_calib_740.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_740.Leave += new System.EventHandler(this.textBox_calib_740_Leave);
            //
            // label_threshold_740
            //
            resources.ApplyResources(this.label_threshold_740, "label_threshold_740");
            this.label_threshold_740.Name = "label_threshold_740";
            //
            // textBox_calib_741
            //
            this.textBox_calib_741.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_741, "textBox_calib_741");
            this.textBox_calib_741.Name = "textBox_calib_741";
            this.textBox_calib_741.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_741_KeyDown);
            this.textBox_calib_741.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_741.Leave += new System.EventHandler(this.textBox_calib_741_Leave);
            //
            // label_offset_small_741
            //
            resources.ApplyResources(this.label_offset_small_741, "label_offset_small_741");
            this.label_offset_small_741.Name = "label_offset_small_741";
            //
            // label_offset_large_742
            //
            resources.ApplyResources(this.label_offset_large_742, "label_offset_large_742");
            this.label_offset_large_742.Name = "label_offset_large_742";
            //
            // label_gain_small_743
            //
            resources.ApplyResources(this.label_gain_small_743, "label_gain_small_743");
            this.label_gain_small_743.Name = "label_gain_small_743";
            //
            // label_gain_large_744
            //
            resources.ApplyResources(this.label_gain_large_744, "label_gain_large_744");
            this.label_gain_large_744.Name = "label_gain_large_744";
            //
            // textBox_calib_742
            //
            this.textBox_calib_742.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_742, "textBox_calib_742");
            this.textBox_calib_742.Name = "textBox_calib_742";
            this.textBox_calib_742.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_742_KeyDown);
            this.textBox_calib_742.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_742.Leave += new System.EventHandler(this.textBox_calib_742_Leave);
            //
            // textBox_calib_744
            //
            this.textBox_calib_744.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_744, "textBox_calib_744");
            this.textBox_calib_744.Name = "textBox_calib_744";
            this.textBox_calib_744.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_744_KeyDown);
            this.textBox_calib_744.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_744.Leave += new System.EventHandler(this.textBox_calib_744_Leave);
            //
            // textBox_calib_743
            //
            this.textBox_calib_743.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_743, "textBox_calib_743");
            this.textBox_calib_743.Name = "textBox_calib_743";
            this.textBox_calib_743.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_743_KeyDown);
            this.textBox_calib_743.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_743.Leave += new System.EventHandler(this.textBox_calib_743_Leave);
            //
            // panel_voltage_select_se
            //
            this.panel_voltage_select_se.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_voltage_select_se.Controls.Add(this.label_voltage_select_se);
            this.panel_voltage_select_se.Controls.Add(this.textBox_calib_735);
            this.panel_voltage_select_se.Controls.Add(this.label_threshold_735);
            this.panel_voltage_select_se.Controls.Add(this.textBox_calib_736);
            this.panel_voltage_select_se.Controls.Add(this.label_offset_small_736);
            this.panel_voltage_select_se.Controls.Add(this.label_offset_large_737);
            this.panel_voltage_select_se.Controls.Add(this.label_gain_small_738);
            this.panel_voltage_select_se.Controls.Add(this.label_gain_large_739);
            this.panel_voltage_select_se.Controls.Add(this.textBox_calib_739);
            this.panel_voltage_select_se.Controls.Add(this.textBox_calib_737);
            this.panel_voltage_select_se.Controls.Add(this.textBox_calib_738);
            resources.ApplyResources(this.panel_voltage_select_se, "panel_voltage_select_se");
            this.panel_voltage_select_se.Name = "panel_voltage_select_se";
            //
            // label_voltage_select_se
            //
            resources.ApplyResources(this.label_voltage_select_se, "label_voltage_select_se");
            this.label_voltage_select_se.Name = "label_voltage_select_se";
            //
            // textBox_calib_735
            //
            this.textBox_calib_735.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_735, "textBox_calib_735");
            this.textBox_calib_735.Name = "textBox_calib_735";
            this.textBox_calib_735.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_735_KeyDown);
            this.textBox_calib_735.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_735.Leave += new System.EventHandler(this.textBox_calib_735_Leave);
            //
            // label_threshold_735
            //
            resources.ApplyResources(this.label_threshold_735, "label_threshold_735");
            this.label_threshold_735.Name = "label_threshold_735";
            //
            // textBox_calib_736
            //
            this.textBox_calib_736.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_736, "textBox_calib_736");
            this.textBox_calib_736.Name = "textBox_calib_736";
            this.textBox_calib_736.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_736_KeyDown);
            this.textBox_calib_736.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_736.Leave += new System.EventHandler(this.textBox_calib_736_Leave);
            //
            // label_offset_small_736
            //
            resources.ApplyResources(this.label_offset_small_736, "label_offset_small_736");
            this.label_offset_small_736.Name = "label_offset_small_736";
            //
            // label_offset_large_737
            //
            resources.ApplyResources(this.label_offset_large_737, "label_offset_large_737");
            this.label_offset_large_737.Name = "label_offset_large_737";
            //
            // label_gain_small_738
            //
            resources.ApplyResources(this.label_gain_small_738, "label_gain_small_738");
            this.label_gain_small_738.Name = "label_gain_small_738";
            //
            // label_gain_large_739
            //
            resources.ApplyResources(this.label_gain_large_739, "label_gain_large_739");
            this.label_gain_large_739.Name = "label_gain_large_739";
            //
            // textBox_calib_739
            //
            this.textBox_calib_739.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_739, "textBox_calib_739");
            this.textBox_calib_739.Name = "textBox_calib_739";
            this.textBox_calib_739.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_739_KeyDown);
            this.textBox_calib_739.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_739.Leave += new System.EventHandler(this.textBox_calib_739_Leave);
            //
            // textBox_calib_737
            //
            this.textBox_calib_737.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_737, "textBox_calib_737");
            this.textBox_calib_737.Name = "textBox_calib_737";
            this.textBox_calib_737.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_737_KeyDown);
            this.textBox_calib_737.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_737.Leave += new System.EventHandler(this.textBox_calib_737_Leave);
            //
            // textBox_calib_738
            //
            this.textBox_calib_738.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_738, "textBox_calib_738");
            this.textBox_calib_738.Name = "textBox_calib_738";
            this.textBox_calib_738.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_738_KeyDown);
            this.textBox_calib_738.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_738.Leave += new System.EventHandler(this.textBox_calib_738_Leave);
            //
            // panel_voltage_select
            //
            this.panel_voltage_select.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_voltage_select.Controls.Add(this.label_voltage_select);
            this.panel_voltage_select.Controls.Add(this.textBox_calib_730);
            this.panel_voltage_select.Controls.Add(this.label_threshold_730);
            this.panel_voltage_select.Controls.Add(this.textBox_calib_731);
            this.panel_voltage_select.Controls.Add(this.label_offset_small_731);
            this.panel_voltage_select.Controls.Add(this.label_offset_large_732);
            this.panel_voltage_select.Controls.Add(this.label_gain_small_733);
            this.panel_voltage_select.Controls.Add(this.label_gain_large_734);
            this.panel_voltage_select.Controls.Add(this.textBox_calib_732);
            this.panel_voltage_select.Controls.Add(this.textBox_calib_733);
            this.panel_voltage_select.Controls.Add(this.textBox_calib_734);
            resources.ApplyResources(this.panel_voltage_select, "panel_voltage_select");
            this.panel_voltage_select.Name = "panel_voltage_select";
            //
            // label_voltage_select
            //
            resources.ApplyResources(this.label_voltage_select, "label_voltage_select");
            this.label_voltage_select.Name = "label_voltage_select";
            //
            // textBox_calib_730
            //
            this.textBox_calib_730.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_730, "textBox_calib_730");
            this.textBox_calib_730.Name = "textBox_calib_730";
            this.textBox_calib_730.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_730_KeyDown);
            this.textBox_calib_730.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_730.Leave += new System.EventHandler(this.textBox_calib_730_Leave);
            //
            // label_threshold_730
            //
            resources.ApplyResources(this.label_threshold_730, "label_threshold_730");
            this.label_threshold_730.Name = "label_threshold_730";
            //
            // textBox_calib_731
            //
            this.textBox_calib_731.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_731, "textBox_calib_731");
            this.textBox_calib_731.Name = "textBox_calib_731";
            this.textBox_calib_731.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_731_KeyDown);
            this.textBox_calib_731.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_731.Leave += new System.EventHandler(this.textBox_calib_731_Leave);
            //
            // label_offset_small_731
            //
            resources.ApplyResources(this.label_offset_small_731, "label_offset_small_731");
            this.label_offset_small_731.Name = "label_offset_small_731";
            //
            // label_offset_large_732
            //
            resources.ApplyResources(this.label_offset_large_732, "label_offset_large_732");
            this.label_offset_large_732.Name = "label_offset_large_732";
            //
            // label_gain_small_733
            //
            resources.ApplyResources(this.label_gain_small_733, "label_gain_small_733");
            this.label_gain_small_733.Name = "label_gain_small_733";
            //
            // label_gain_large_734
            //
            resources.ApplyResources(this.label_gain_large_734, "label_gain_large_734");
            this.label_gain_large_734.Name = "label_gain_large_734";
            //
            // textBox_calib_732
            //
            this.textBox_calib_732.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_732, "textBox_calib_732");
            this.textBox_calib_732.Name = "textBox_calib_732";
            this.textBox_calib_732.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_732_KeyDown);
            this.textBox_calib_732.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_716_KeyPress);
            this.textBox_calib_732.Leave += new System.EventHandler(this.textBox_calib_732_Leave);
            //
            // textBox_calib_733
            //
            this.textBox_calib_733.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_733, "textBox_calib_733");
            this.textBox_calib_733.Name = "textBox_calib_733";
            this.textBox_calib_733.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_733_KeyDown);
            this.textBox_calib_733.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_733.Leave += new System.EventHandler(this.textBox_calib_733_Leave);
            //
            // textBox_calib_734
            //
            this.textBox_calib_734.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_calib_734, "textBox_calib_734");
            this.textBox_calib_734.Name = "textBox_calib_734";
            this.textBox_calib_734.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_calib_734_KeyDown);
            this.textBox_calib_734.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_calib_715_KeyPress);
            this.textBox_calib_734.Leave += new System.EventHandler(this.textBox_calib_734_Leave);
            //
            // panel_current_select
            //
            this.panel_current_select.BackColor = System.Drawing.SystemColors.HighlightText;
            this.panel_current_select.Controls.Add(this.label_current_select);
        }
    }
}
