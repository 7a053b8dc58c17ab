/*
 * Sets up the calibration window when it loads. It reads the selected device's support flags and
 * nominal ratings, picks one of four calibration models, sets the decimal places and limits of the
 * preset inputs, and fills the first instruction text. It then opens the device connection, reads
 * the serial number and user text, and starts timer1. Order matters:
 * calibration_set_initial_instruction reads calibration_model and
 * calibration_device_10k_model_type, so both must be chosen before it is called. Each method
 * catches its own exceptions and only writes a line to debug output.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Calibration : Form
    {
        /*--------------- Init. calibration form & variable ---------------*/
        private void Calibration_Load(object sender, EventArgs e)
        {
            // The open counter is raised as the first step, so it is counted even when the device
            // later fails to open. Any exception skips every later step, including the device open
            // and the timer start, and is only reported by the catch below.
            try
            {
                // ++
                GlobalVar.calibration_is_open++;

                //Program version display
                string version_string = GlobalVar.language_general_calibration;
                // The title is the fixed name, this suffix and the localized calibration text.
                string version_string_add = " - V2.25";

                // A beta build appends its build tag to the suffix before the title is composed.
                if (GlobalVar.beta_release)
                    version_string_add += " - B012";

                //Program version display
                this.Text = "EA Power Control" + version_string_add + " - " + version_string;

                // Production mode appends its label after the full title has been built.
                if (GlobalVar.update_production_mode)
                    this.Text = this.Text + " - " + GlobalVar.language_production_mode;

                // Check device info. from device list
                DeviceSupportFlag device_info_support_flag = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
                // These four flags steer the rest of loading: which calibration model is chosen,
                // which set of preset inputs is configured, and which instruction text is shown.
                calibration_source_sink = device_info_support_flag.calib_source_sink;
                calibration_device_10000_support = device_info_support_flag.device_10k;
                calibration_psb_negative_support = device_info_support_flag.psb_negative;
                calibration_limit_support = device_info_support_flag.limit;

                // Both voltage labels get the same localized unit text.
                label_V_actual.Text = GlobalVar.language_general_v;
                label_V_preset.Text = GlobalVar.language_general_v;

                // Each rating is cast to float. The 102% limits below are derived from these
                // values.
                calibration_nominal_voltage = (float)GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
                calibration_nominal_current = (float)GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
                calibration_nominal_power = (float)GlobalVar.mDeviceInfo.getNominalPower(device_index);
                calibration_nominal_resistance_max = (float)GlobalVar.mDeviceInfo.getNominalResistanceMax(device_index);
                calibration_nominal_resistance_min = (float)GlobalVar.mDeviceInfo.getNominalResistanceMin(device_index);

                // Each 102% value later becomes the upper bound of a preset input. For example, a
                // nominal voltage of 80 V gives 80 * 102 / 100 = 81.6 V. Current, power and
                // maximum resistance follow the same rule. The minimum resistance has no 102%
                // counterpart.
                calibration_nominal_voltage_102 = calibration_nominal_voltage * 102F / 100F;
                calibration_nominal_current_102 = calibration_nominal_current * 102F / 100F;
                calibration_nominal_power_102 = calibration_nominal_power * 102F / 100F;
                calibration_nominal_resistance_max_102 = calibration_nominal_resistance_max * 102F / 100F;

                labDevice.Text = GlobalVar.get_header_device_info(device_index);
                labSpec.Text = GlobalVar.get_header_device_spec(device_index);

                // The class ID is tested twice: once to choose model 3 and once to show the
                // output-select combo box.
                calibration_class_id = GlobalVar.mDeviceInfo.getClassID(device_index);
                calibration_output_select = GlobalVar.mDeviceInfo.getOutputSelect(device_index);

                // Check if device is 10k type, and device mode of "auto", "psb", "psi", or "elr"
                if (calibration_device_10000_support)
                    calibration_device_10k_model_type = calibration_device_10k_get_model_type();

                // After this call the model is chosen in priority order. A device flagged both 10k
                // and PSB negative gets model 2. Class IDs 24 and 16 are only checked when neither
                // flag is set, and everything else falls to model 0.
                calibration_set_register_support_flags();

                // Set model type
                if (calibration_device_10000_support)
                    calibration_model = 2;              //2 denotes 10k series, which calibration consists of many techniques
                else if (calibration_psb_negative_support)
                    calibration_model = 1;              //1 denotes PSB-9000, which calibration reverses the load and source.
                else if ((calibration_class_id == 24) | (calibration_class_id == 16))
                    calibration_model = 3;              //3 denotes 4.1k series
                else
                    calibration_model = 0;              //0 denotes standard PSB, PSI, or ELR such as 1.6k, 2k, 3.4k.


                // Set decimal point
                decimal_point_voltage = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Voltage, calibration_nominal_voltage);
                // Decimal places come from the nominal values. Resistance uses the maximum rating,
                // so a wide resistance range is formatted by its top end.
                decimal_point_current = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Current, calibration_nominal_current);
                decimal_point_power = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Power, calibration_nominal_power);
                decimal_point_resistance = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Resistance, calibration_nominal_resistance_max);

                // Only one set of preset inputs is configured. The PSB set has separate source and
                // sink current and power inputs. The other set has a single voltage, current and
                // power input.
                if (calibration_psb_negative_support)
                {
                    numericUpDown_preset_voltage_psb.DecimalPlaces = decimal_point_voltage;
                    numericUpDown_preset_current_psb_source.DecimalPlaces = decimal_point_current;
                    numericUpDown_preset_current_psb_sink.DecimalPlaces = decimal_point_current;
                    numericUpDown_preset_power_psb_source.DecimalPlaces = decimal_point_power;
                    numericUpDown_preset_power_psb_sink.DecimalPlaces = decimal_point_power;
                }
                else
                {
                    numericUpDown_preset_voltage.DecimalPlaces = decimal_point_voltage;
                    numericUpDown_preset_current.DecimalPlaces = decimal_point_current;
                    numericUpDown_preset_power.DecimalPlaces = decimal_point_power;
                }

                // The UI is arranged for the device type before the instruction texts are written
                // into its controls.
                calibration_init_ui_by_device_type();

                calibration_set_real_uip_value_in_instruction();

                // Needs calibration_model and, for model 2, calibration_device_10k_model_type,
                // both set above.
                calibration_set_initial_instruction();

                // only for Chinese, correct some bugs due to GUI adjustment
                if (GlobalVar.enumLanguage == 1)
                    calibration_set_smaller_font_size_for_chinese();

                // Open COM port to device
                if (!GlobalVar.mDeviceInfo.openDevice(device_index))
                {
                    // If the open fails, the device entry is closed, the form closes and a message
                    // is shown. Returning here skips setIsShow, the status read, the register
                    // reads and the timer start.
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    Close();
                    System.Diagnostics.Debug.WriteLine("### Calibration ### Can not open device! Close terminal window!");
                    MessageBox.Show(GlobalVar.language_multi_can_not_connect);
                    return;
                }

                // The device is marked as shown and its full status is read before any holding
                // registers are requested over the open connection.
                GlobalVar.mDeviceInfo.setIsShow(device_index, true);
                GlobalVar.mDeviceInfo.read_all_device_status(device_index);

                // Set input maximum and minimum
                // The maximum voltage value should be by the given No-Load-Volt (normally nominal*1.02)
                decimal default_preset_voltage_min = (decimal)0;
                // Every lower bound is 0 and every upper bound is the 102% value computed from the
                // nominal rating.
                decimal default_preset_voltage_max = (decimal)calibration_nominal_voltage_102;         // set maximum value to 102%

                decimal default_preset_current_psb_source_min = (decimal)0;
                decimal default_preset_current_psb_source_max = (decimal)calibration_nominal_current_102;
                decimal default_preset_current_psb_sink_min = (decimal)0;
                decimal default_preset_current_psb_sink_max = (decimal)calibration_nominal_current_102;

                decimal default_preset_power_psb_source_max = (decimal)calibration_nominal_power_102;
                decimal default_preset_power_psb_sink_max = (decimal)calibration_nominal_power_102;

                decimal default_preset_current_min = (decimal)0;
                decimal default_preset_current_max = (decimal)calibration_nominal_current_102;

                decimal default_preset_power_max = (decimal)calibration_nominal_power_102;

                decimal default_preset_resistance_min = (decimal)0;
                decimal default_preset_resistance_max = (decimal)calibration_nominal_resistance_max_102;

                // Limits go to the same input set whose decimal places were configured above.
                // Power inputs receive only a maximum, so their minimum stays as designed.
                if (calibration_psb_negative_support)
                {
                    numericUpDown_preset_voltage_psb.Maximum = default_preset_voltage_max;
                    numericUpDown_preset_voltage_psb.Minimum = default_preset_voltage_min;

                    numericUpDown_preset_current_psb_source.Maximum = default_preset_current_psb_source_max;
                    numericUpDown_preset_current_psb_source.Minimum = default_preset_current_psb_source_min;

                    numericUpDown_preset_current_psb_sink.Maximum = default_preset_current_psb_sink_max;
                    numericUpDown_preset_current_psb_sink.Minimum = default_preset_current_psb_sink_min;

                    numericUpDown_preset_power_psb_source.Maximum = default_preset_power_psb_source_max;
                    numericUpDown_preset_power_psb_sink.Maximum = default_preset_power_psb_sink_max;
                }
                else
                {
                    numericUpDown_preset_voltage.Maximum = default_preset_voltage_max;
                    numericUpDown_preset_voltage.Minimum = default_preset_voltage_min;

                    numericUpDown_preset_current.Maximum = default_preset_current_max;
                    numericUpDown_preset_current.Minimum = default_preset_current_min;

                    numericUpDown_preset_power.Maximum = default_preset_power_max;
                }

                //get Serial_Number
                calibration_serial_number = calibration_read_holding_reg_ascii_string("00 03 00 97 00 14 f5 f8");
                // The per-device data file name is the serial number followed by this suffix. For
                // example, serial 123 gives "123_device_data.ini".
                calibration_file_name_device_data = calibration_serial_number + "_device_data.ini";

                //get USER_TEXT
                calibration_user_text = calibration_read_holding_reg_ascii_string("00 03 00 ab 00 14 35 f4");

                // The output-select combo box is made visible and enabled only for class ID 24. A
                // true output select chooses index 0, and false chooses index 1.
                if (calibration_class_id == 24)
                {
                    comboBox_output_select.Enabled = true;
                    comboBox_output_select.Visible = true;

                    calibration_output_select = GlobalVar.mDeviceInfo.getOutputSelect(device_index);

                    if (calibration_output_select)
                        comboBox_output_select.SelectedIndex = 0; //"0-30V/0-5A"
                    else
                        comboBox_output_select.SelectedIndex = 1; //"1-60V/0-2.5A"
                }

                // The mode combo box shows the stored user selection. For the 10k model type
                // handled next, the user cannot change it.
                comboBox_device_10k_select_mode.SelectedIndex = calibration_device_10k_mode_user_select;

                //Disable user seletion, if device type is PSI.
                if (calibration_device_10k_model_type == 1)
                    comboBox_device_10k_select_mode.Enabled = false;

                // The previous value starts equal to the current one, so a later comparison of the
                // two sees no difference until the device reports a change.
                calib_semi_f47_active = GlobalVar.mDeviceInfo.get_semi_f47_active(device_index);
                calib_semi_f47_active_previous = calib_semi_f47_active;

                // The timer is started last, only after the device is open and every control has
                // been configured.
                timer1.Enabled = true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_Load() exception!");
            }
        }

        /// <summary>
        /// Resizes fonts for the Chinese UI. It runs only when the language value is 1. Exceptions
        /// are logged and any remaining controls keep their font.
        /// </summary>
        private void calibration_set_smaller_font_size_for_chinese()
        {
            try
            {
                // Walks the form's control tree five levels deep and sets each control to Calibri
                // 9 pt. Controls nested deeper keep their designed font.
                foreach (Control con in this.Controls)
                {
                    con.Font = new Font("Calibri", 9.0f);

                    foreach (Control con1 in con.Controls)
                    {
                        con1.Font = new Font("Calibri", 9.0f);

                        foreach (Control con2 in con1.Controls)
                        {
                            con2.Font = new Font("Calibri", 9.0f);

                            foreach (Control con3 in con2.Controls)
                            {
                                con3.Font = new Font("Calibri", 9.0f);

                                foreach (Control con4 in con3.Controls)
                                {
                                    con4.Font = new Font("Calibri", 9.0f);
                                }
                            }
                        }
                    }
                }

                // The two set/actual panels are then walked three levels deep at Calibri 10 pt.
                // Because this runs after the first pass, controls reached by both passes end at
                // 10 pt.
                foreach (Control con in panel_set_actual.Controls)
                {
                    con.Font = new Font("Calibri", 10.0f);

                    foreach (Control con1 in con.Controls)
                    {
                        con1.Font = new Font("Calibri", 10.0f);

                        foreach (Control con2 in con1.Controls)
                        {
                            con2.Font = new Font("Calibri", 10.0f);
                        }
                    }
                }

                foreach (Control con in panel_set_actual_psb.Controls)
                {
                    con.Font = new Font("Calibri", 10.0f);

                    foreach (Control con1 in con.Controls)
                    {
                        con1.Font = new Font("Calibri", 10.0f);

                        foreach (Control con2 in con1.Controls)
                        {
                            con2.Font = new Font("Calibri", 10.0f);
                        }
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_set_smaller_font_size_for_chinese() exception!");
            }
        }

        /// <summary>
        /// Writes the opening instruction text for the chosen calibration model into that model's
        /// own text box. Unknown model values are only logged.
        /// </summary>
        private void calibration_set_initial_instruction()
        {
            try
            {
                switch (calibration_model)
                {
                    // Standard power load
                    case 0:
                        string setup_setting_temp = "";

                        // A source/sink value of 0 picks the PSI setup text and 1 picks the ELR
                        // text. Any other value leaves the text box empty.
                        if (calibration_source_sink == 0)
                            setup_setting_temp = calibration_instruct_basic_setup_psi;
                        else if (calibration_source_sink == 1)
                            setup_setting_temp = calibration_instruct_basic_setup_elr;

                        richTextBox_basic_instruction_before_start.Text = setup_setting_temp;
                        break;

                    // Power supply
                    case 1: // Power supply
                        // Model 1 also sets its headline label alongside the instruction text.
                        richTextBox_psb9k_instruction.Text = calibration_instruct_psb9k_type1;
                        label_psb9k_calib_headline.Text = GlobalVar.language_calib_headline_psb9k_type1;
                        break;

                    // 10k series
                    case 2: // Universal load/ source device (PSB, PSI, and ELR)
                        string setup_setting_temp_1 = "";

                        // Model types 0, 1 and 2 pick the PSB, PSI and ELR texts. Any other value
                        // is logged and the box is filled with an empty string.
                        switch (calibration_device_10k_model_type)
                        {
                            case 0:
                                setup_setting_temp_1 = calibration_instruct_device_10k_PSB_initial;
                                break;
                            case 1:
                                setup_setting_temp_1 = calibration_instruct_device_10k_PSI_initial;
                                break;
                            case 2:
                                setup_setting_temp_1 = calibration_instruct_device_10k_ELR_initial;
                                break;
                            default:
                                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_set_initial_instruction() calibration_device_10k_model_type error!");
                                break;
                        }

                        richTextBox_device_10k_instruction.Text = setup_setting_temp_1;
                        // The step label starts blank before any calibration step has run.
                        label_device_10k_step.Text = "";
                        break;

                    // Semi-smart load
                    case 3: // Semi-smart load
                        // Model 3 leaves all instruction controls unchanged.
                        break;

                    default:
                        System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_set_initial_instruction() calibration_model error!");
                        break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_set_initial_instruction() exception!");
            }
        }
    }
}
