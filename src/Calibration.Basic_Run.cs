/*
 * Runs the basic calibration of a power device from this form and also handles typed values for
 * the PSB 9k and 10k tabs. Starting a run writes a fixed set of coils and registers to the device.
 * The user then steps through calibration points P1 to P6, stored as levels 0 to 5 in
 * calibration_basic_point_level, either typing a measured value or taking the device's own reading
 * at each point. Each Next click checks the output and regulation mode, range-checks and sends the
 * value, may read it back, and then either writes the next level to register 706 or finishes the
 * run. Most methods share calibration_device_calib_V_A_W (0 voltage, 1 current, 2 power) and
 * calibration_device_calib_preset_actual (0 typed, 1 device reading), which pick the nominal
 * value, labels, units and readings.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class Calibration : Form
    {
        /// <summary>
        /// Prepares the device for a basic run and arms the UI. Remote control must come on first;
        /// if it does not, the method returns before anything is written. The setpoint registers
        /// are written next, then the type index and the point level, and the UI is unlocked last.
        /// An exception only logs, so any writes and UI changes made before it stay in effect.
        /// </summary>
        void calibration_basic_start()
        {
            bool breturn = true;
            try
            {
                // calibration_remote_on_with_error_message shows its own message on failure, so
                // this method just returns here.
                breturn = calibration_remote_on_with_error_message();
                if (false == breturn)
                {
                    return;
                }
                breturn = GlobalVar.write_single_coil(device_index, 0x4341, 406);
                // brake at
                ushort brake_at_value = 0;
                // The brake-at coil 698 gets 0 in normal runs and 0x4155 when
                // calibration_basic_disable_range_check is set, the same flag that makes
                // calibration_basic_measured_value_range_check accept every value.
                if (calibration_basic_disable_range_check)
                {
                    brake_at_value = 0x4155;
                }
                breturn = GlobalVar.write_single_coil(device_index, brake_at_value, 698);
                // Mode 0 zeroes register 500 and puts 0x147A into 501. Mode 1 zeroes 501 and sets
                // 500 to 0 for a sink or 0x147A otherwise. Mode 2 puts 0xCCCC into 501 and sets
                // 500 to 0 for a sink or 0xCCCC otherwise. A mode outside 0 to 2 writes neither
                // register.
                if (0 == this.calibration_device_calib_V_A_W)
                {
                    GlobalVar.write_single_register(device_index, 0, 500);
                    GlobalVar.write_single_register(device_index, 0x147A, 501);
                }
                else if (1 == this.calibration_device_calib_V_A_W)
                {
                    GlobalVar.write_single_register(device_index, 0, 501);
                    ushort volt_value = 0;
                    // The voltage setpoint depends on direction. A sink gets 0 so that it draws
                    // current, while a source gets the same value as the other setpoint register.
                    if ((int)Power_Type.Power_Sink == calibration_source_sink)
                    {
                        volt_value = 0;
                    }
                    else
                    {
                        volt_value = 0x147A;
                    }
                    GlobalVar.write_single_register(device_index, volt_value, 500);
                }
                else if (2 == this.calibration_device_calib_V_A_W)
                {
                    GlobalVar.write_single_register(device_index, 0xCCCC, 501);
                    ushort volt_value = 0;
                    if ((int)Power_Type.Power_Sink == calibration_source_sink)
                    {
                        volt_value = 0;
                    }
                    else
                    {
                        volt_value = 0xCCCC;
                    }
                    GlobalVar.write_single_register(device_index, volt_value, 500);
                }
                // Register 502 gets 0xCCCC in every mode, including mode values outside 0 to 2
                // that skipped both setpoint branches.
                GlobalVar.write_single_register(device_index, 0xCCCC, 502);

                // set sink mode
                breturn = GlobalVar.write_single_coil(device_index, 0xFF00, 405);

                // The type index goes to register 708 before the level.
                // calibration_basic_set_level_by_user_select then refreshes
                // calibration_basic_point_level from the combo box, so register 706 receives the
                // level currently selected. For example, combo index 2 gives level 4, which is P5.
                breturn = GlobalVar.write_single_register(device_index, calibration_basic_type_index, 708);
                calibration_basic_set_level_by_user_select();
                breturn = GlobalVar.write_single_register(device_index, calibration_basic_point_level, 706);
                // calibration_running is set and Start is disabled only after every write has been
                // issued. calibration_basic_restart_handler and calibration_basic_complete_handler
                // both undo these two settings.
                calibration_running = true;
                button_basic_start.Enabled = false;
                calibration_basic_start_set_instruction();
                GlobalVar.sleep_with_doevent(100, 50);
                calibration_refresh_preset_value_text();
                // The measured-entry panel is enabled last, after the instructions, a short pause
                // and the preset text refresh, so it only becomes usable once the setup sequence
                // has run through.
                panel_basic_enter_measure.Enabled = true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_basic_start() exception!");
            }
        }

        /// <summary>
        /// This is not the only way into calibration_basic_start. button_basic_next_Click also
        /// calls it again when sending a measured value fails. That reruns the whole setup and
        /// resets the level to the combo-box choice.
        /// </summary>
        private void button_basic_start_Click(object sender, EventArgs e)
        {
            calibration_basic_start();
        }

        /// <summary>
        /// Get point setup tolerance percentage.
        /// </summary>
        /// <param name="point_num"> [index 0,1,2,3,4,5] = [p1,p2,p3,p4,p5,p6]</param>
        /// <returns></returns>
        float calibration_basic_get_point_tolerance_percentage(int point_num)
        {
            // Returns the allowed deviation as a percentage of the point's target value. P4 (index
            // 3) is held to 2 percent and every other point to 50 percent. An index outside 0 to 5
            // logs and returns the initial 5 percent.
            float fReturn = 5.0f;
            try
            {
                switch (point_num)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 4:
                    case 5:
                        fReturn = 50.0f;
                        break;
                    case 3: // p4
                        fReturn = 2.0f;
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_basic_get_point_tolerance_percentage() number error!");
                        break;
                }

                return fReturn;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_basic_get_point_tolerance_percentage() exception!");
                return fReturn;
            }
        }

        float calibration_basic_get_point_percentage(int point_num)
        {
            // Returns each point's target as a percentage of the nominal value: 0.5 for P1, 1 for
            // P2, P3, P5 and P6, and 100 for P4. An unknown index logs and returns 0.5, the same
            // as P1.
            float fReturn = 0.5f;
            try
            {
                switch (point_num)
                {
                    case 0: // P1
                        fReturn = 0.5f;
                        break;
                    case 1: // P2
                    case 2: // P3
                        fReturn = 1f;
                        break;
                    case 3: // P4
                        fReturn = 100.0f;
                        break;
                    case 4: // P5
                    case 5: // P6
                        fReturn = 1f;
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_basic_get_point_percentage() number error!");
                        break;
                }
                return fReturn;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_basic_get_point_percentage() exception!");
                return fReturn;
            }
        }

        /// <summary>
        /// Returns true when this_value lies inside the window around the current point's target.
        /// Otherwise it shows the allowed range in a message box and returns false. Demo mode and
        /// calibration_basic_disable_range_check skip the check and accept any value. An exception
        /// returns false, which rejects the value.
        /// </summary>
        bool calibration_basic_measured_value_range_check(ushort calib_type, float this_value)
        {
            bool breturn = true;
            float norminal_value = 0;
            float calibration_point_percentage = 0;
            float calibration_tolerance_percentage = 0;
            float calibration_tolerance_value = 0;
            float max_value, min_value;
            string item_unit = string.Empty;
            if (GlobalVar.boolDemoMode)
            {
                return true;
            }
            if (this.calibration_basic_disable_range_check)
            {
                return true;
            }
            try
            {
                // calib_type picks the nominal value and unit, while the message formatting
                // further down follows calibration_device_calib_V_A_W. Both callers in this file
                // pass that same field as calib_type, so the two agree. An unknown type leaves the
                // nominal at 0, which collapses the window to 0 to 0 and rejects any nonzero
                // value.
                switch (calib_type)
                {
                    case 0:
                        norminal_value = calibration_nominal_voltage;
                        item_unit = GlobalVar.language_general_v;
                        break;
                    case 1:
                        norminal_value = calibration_nominal_current;
                        item_unit = "A";
                        break;
                    case 2:
                        norminal_value = calibration_nominal_power;
                        item_unit = GlobalVar.language_general_w;
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_basic_measured_value_range_check() type error!");
                        break;
                }
                // The point level is read from the field, not passed in, so the window always
                // belongs to the point currently shown in the UI.
                calibration_point_percentage = calibration_basic_get_point_percentage(this.calibration_basic_point_level);
                calibration_tolerance_percentage = calibration_basic_get_point_tolerance_percentage(this.calibration_basic_point_level);
                // The target is nominal × point% / 100, and the tolerance is target × tolerance% /
                // 100. With an 80 V nominal at P1 (level 0): target 80 × 0.5 / 100 = 0.4 V,
                // tolerance 0.4 × 50 / 100 = 0.2 V, window 0.2 to 0.6 V. At P4 (level 3): target
                // 80 V, tolerance 1.6 V, window 78.4 to 81.6 V.
                calibration_tolerance_value = norminal_value * calibration_point_percentage / 100.0f;
                calibration_tolerance_value = calibration_tolerance_value * calibration_tolerance_percentage / 100.0f;
                max_value = (norminal_value * calibration_point_percentage / 100.0f) + calibration_tolerance_value;
                min_value = (norminal_value * calibration_point_percentage / 100.0f) - calibration_tolerance_value;
                // Both limits are inclusive; only a value strictly above max_value or below
                // min_value fails.
                if ((this_value > max_value) || (this_value < min_value))
                {
                    // Out of range
                    string str_min = "";
                    string str_max = "";
                    if (this.calibration_device_calib_V_A_W == 0)
                    {
                        // The limits are formatted by get_string_with_right_digit_point using the
                        // output type and nominal of the active mode. A mode outside 0 to 2 leaves
                        // both strings empty, so the message shows only the dash and the unit.
                        str_min = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.calibration_nominal_voltage, min_value);
                        str_max = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.calibration_nominal_voltage, max_value);
                    }
                    else if (1 == this.calibration_device_calib_V_A_W)
                    {
                        str_min = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, this.calibration_nominal_current, min_value);
                        str_max = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, this.calibration_nominal_current, max_value);
                    }
                    else if (2 == this.calibration_device_calib_V_A_W)
                    {
                        str_min = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, this.calibration_nominal_power, min_value);
                        str_max = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, this.calibration_nominal_power, max_value);
                    }
                    string tmp = str_min + " - " + str_max + " " + item_unit;
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range + ": " + tmp + "!");
                    breturn = false;
                }

                return breturn;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_basic_measured_value_range_check() exception!");
                return false;
            }
        }
        /// <summary>
        /// use textbox to set measured value.
        /// </summary>
        /// <param name="type">device type</param>
        void calibration_set_input(CalibrationInputType type)
        {
            // Parses the text box belonging to type into a float, stores it in that tab's
            // measured-value field and writes the parsed value back to the box. An empty basic box
            // prompts the user, while empty PSB boxes only log. An unparsable entry clears its box
            // and shows an error. Rating_value is derived from the mode before the switch.
            bool bIsVoltageInRange = false;
            string checkString = "";
            string temp_string = "";
            float temp_value = 0;
            float Rating_value = 0;
            if (this.calibration_device_calib_V_A_W == 0)
            {
                Rating_value = this.calibration_nominal_voltage;
            }
            else if (1 == calibration_device_calib_V_A_W)
            {
                Rating_value = this.calibration_nominal_current;
            }
            else if (2 == calibration_device_calib_V_A_W)
            {
                Rating_value = this.calibration_nominal_power;
            }
            try
            {
                switch (type)
                {
                    case CalibrationInputType.MEASURED_VALUE_BASIC:
                        if ("" == textBox_basic_measured_value.Text)
                        {
                            MessageBox.Show(GlobalVar.language_calib_please_enter_measure);
                            return;
                        }
                        temp_string = textBox_basic_measured_value.Text;
                        checkString = temp_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_value = (float)Convert.ToDouble(checkString);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_terminal_enter_correct_data);
                            textBox_basic_measured_value.Text = "";
                            return;
                        }
                        // Only the basic case applies the range check. A rejected value has
                        // already shown its own message. The box is then cleared, and
                        // calibration_basic_measured_value keeps its previous accepted value.
                        bIsVoltageInRange = calibration_basic_measured_value_range_check(calibration_device_calib_V_A_W, temp_value);
                        if (true == bIsVoltageInRange)
                        {
                            calibration_basic_measured_value = temp_value;
                            // Writing the float back normalises the text to the float's ToString
                            // form. For example, an entry of 2.500 is shown again as 2.5 or 2,5,
                            // depending on the current culture.
                            textBox_basic_measured_value.Text = calibration_basic_measured_value.ToString();
                        }
                        else
                        {
                            textBox_basic_measured_value.Text = "";
                        }
                        break;
                    // PSB 9k values are not range-checked. After storing the value,
                    // calibration_psb9k_set_measure_by_type_step files it into the slot for the
                    // current type and step.
                    case CalibrationInputType.MEASURED_VALUE_PSB9K:
                        if ("" == textBox_psb9k_measured_value.Text)
                        {
                            Debug.WriteLine("### Calibration ### Nothing in enter value! PSB 9k");
                            return;
                        }
                        temp_string = textBox_psb9k_measured_value.Text;
                        checkString = temp_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_value = (float)Convert.ToDouble(checkString);
                        }
                        catch
                        {
                            textBox_psb9k_measured_value.Text = "";
                            MessageBox.Show(GlobalVar.language_terminal_enter_correct_data);
                            return;
                        }
                        calibration_psb9k_measured_value = temp_value;
                        textBox_psb9k_measured_value.Text = calibration_psb9k_measured_value.ToString();
                        calibration_psb9k_set_measure_by_type_step();
                        break;
                    // PSB 10k values are parsed, stored in calibration_device_10k_measured_value
                    // and logged. Nothing further happens here.
                    case CalibrationInputType.MEASURED_VALUE_DEVICE_10K:
                        if ("" == textBox_device_10k_measured_value.Text)
                        {
                            Debug.WriteLine("### Calibration ### PSB 10K: Nothing in enter value!");
                            return;
                        }
                        temp_string = textBox_device_10k_measured_value.Text;
                        checkString = temp_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            temp_value = (float)Convert.ToDouble(checkString);
                        }
                        catch
                        {
                            textBox_device_10k_measured_value.Text = "";
                            MessageBox.Show(GlobalVar.language_terminal_enter_correct_data);
                            return;
                        }
                        calibration_device_10k_measured_value = temp_value;
                        textBox_device_10k_measured_value.Text = calibration_device_10k_measured_value.ToString();
                        Debug.WriteLine("### Calibration ### PSB 10K: Enter measured value : {0}", calibration_device_10k_measured_value);
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_set_device_calibration_input() type error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_set_device_calibration_input() exception!");
            }
        }

        /// <summary>
        /// Copies calibration_psb9k_measured_value into a step slot chosen by
        /// calibration_psb9k_type_index and calibration_psb9k_step_index. Monitor types (VMON,
        /// I_MON and their HS forms) also capture the device's unrounded actual reading at the same
        /// moment, so each step holds both the meter value and the device value. Selection types
        /// (V_SEL, C_SEL) store only the measured value. Types and steps that need no entry just
        /// log, and the stored step values stay as they were.
        /// </summary>
        void calibration_psb9k_set_measure_by_type_step()
        {
            try
            {
                switch (calibration_psb9k_type_index)
                {
                    case 0: //[0] = Cal_I_Zero_PWM_1
                        Debug.WriteLine("### Calibration ### Cal_I_Zero_PWM_1: No need to enter measure value!");
                        break;
                    case 1: //[1] = VMON
                    case 2: //[2] = VMON_HS
                        // VMON keeps steps 2 and 3 only. For step 2 with a meter value of 12.03,
                        // measured_step2 becomes 12.03 and actual_step2 takes whatever
                        // getActualVoltage_no_rounding returns at that instant.
                        if (1 == calibration_psb9k_step_index)
                        {
                            Debug.WriteLine("### Calibration ### VMON: Step 1: No need to enter value!");
                        }
                        else if (2 == calibration_psb9k_step_index)
                        {
                            calibration_psb9k_measured_step2 = calibration_psb9k_measured_value;
                            Debug.WriteLine("### Calibration ### VMON: calibration_psb9k_measured_step2 = {0}", calibration_psb9k_measured_step2);
                            calibration_psb9k_actual_step2 = GlobalVar.mDeviceInfo.getActualVoltage_no_rounding(device_index);
                            Debug.WriteLine("### Calibration ### VMON: calibration_psb9k_actual_step2 = {0}", calibration_psb9k_actual_step2);
                        }
                        else if (3 == calibration_psb9k_step_index)
                        {
                            calibration_psb9k_measured_step3 = calibration_psb9k_measured_value;
                            Debug.WriteLine("### Calibration ### VMON: calibration_psb9k_measured_step3 = {0}", calibration_psb9k_measured_step3);
                            calibration_psb9k_actual_step3 = GlobalVar.mDeviceInfo.getActualVoltage_no_rounding(device_index);
                            Debug.WriteLine("### Calibration ### VMON: calibration_psb9k_actual_step3 = {0}", calibration_psb9k_actual_step3);
                        }
                        else if (4 == calibration_psb9k_step_index)
                        {
                            Debug.WriteLine("### Calibration ### VMON: Step 4: No need to enter value!");
                        }
                        break;
                    case 3: //[3] = V_SEL
                    case 4: //[4] = V_SEL_HS
                        // V_SEL keeps steps 2, 3 and 4 without any device reading; steps 1 and 5
                        // only log.
                        if (1 == calibration_psb9k_step_index)
                        {
                            Debug.WriteLine("### Calibration ### VSEL: Step 1: No need to enter value!");
                        }
                        else if (2 == calibration_psb9k_step_index)
                        {
                            calibration_psb9k_measured_step2 = calibration_psb9k_measured_value;
                            Debug.WriteLine("### Calibration ### VSEL: calibration_psb9k_measured_step2 = {0}", calibration_psb9k_measured_step2);
                        }
                        else if (3 == calibration_psb9k_step_index)
                        {
                            calibration_psb9k_measured_step3 = calibration_psb9k_measured_value;
                            Debug.WriteLine("### Calibration ### VSEL: calibration_psb9k_measured_step3 = {0}", calibration_psb9k_measured_step3);
                        }
                        else if (4 == calibration_psb9k_step_index)
                        {
                            calibration_psb9k_measured_step4 = calibration_psb9k_measured_value;
                            Debug.WriteLine("### Calibration ### VSEL: calibration_psb9k_measured_step4 = {0}", calibration_psb9k_measured_step4);
                        }
                        else if (5 == calibration_psb9k_step_index)
                        {
                            Debug.WriteLine("### Calibration ### VSEL: Step 5: No need to enter value");
                        }
                        break;
                    case 5: //[5] = C_SEL
                    case 6: //[6] = C_SEL_HS
                        // C_SEL keeps steps 2 to 4. Step 1 only logs, and any other step stores
                        // nothing.
                        if (1 == calibration_psb9k_step_index)
                        {
                            Debug.WriteLine("### Calibration ### CSEL: Step 1: No need to enter value!");
                        }
                        if (2 == calibration_psb9k_step_index)
                        {
                            calibration_psb9k_measured_step2 = calibration_psb9k_measured_value;
                            Debug.WriteLine("### Calibration ### CSEL: calibration_psb9k_measured_step2 = {0}", calibration_psb9k_measured_step2);
                        }
                        else if (3 == calibration_psb9k_step_index)
                        {
                            calibration_psb9k_measured_step3 = calibration_psb9k_measured_value;
                            Debug.WriteLine("### Calibration ### CSEL: calibration_psb9k_measured_step3 = {0}", calibration_psb9k_measured_step3);
                        }
                        else if (4 == calibration_psb9k_step_index)
                        {
                            calibration_psb9k_measured_step4 = calibration_psb9k_measured_value;
                            Debug.WriteLine("### Calibration ### CSEL: calibration_psb9k_measured_step4 = {0}", calibration_psb9k_measured_step4);
                        }
                        break;
                    case 7: //[7] = I_ZERO_POINT
                        Debug.WriteLine("### Calibration ### IMON_ZERO_POINT_8: No need to enter measured value.");
                        break;
                    case 8: //[8] = I_MON
                    case 9: //[9] = I_MON_HS
                        // I_MON keeps steps 1 and 2, each paired with the unrounded actual
                        // current; step 3 needs no entry.
                        if (1 == calibration_psb9k_step_index)
                        {
                            calibration_psb9k_measured_step1 = calibration_psb9k_measured_value;
                            Debug.WriteLine("### Calibration ### CMON: calibration_psb9k_measured_step1 = {0}", calibration_psb9k_measured_step1);
                            calibration_psb9k_actual_step1 = GlobalVar.mDeviceInfo.getActualCurrent_no_rounding(device_index);
                            Debug.WriteLine("### Calibration ### CMON: calibration_psb9k_actual_step1 = {0}", calibration_psb9k_actual_step1);
                        }
                        else if (2 == calibration_psb9k_step_index)
                        {
                            calibration_psb9k_measured_step2 = calibration_psb9k_measured_value;
                            Debug.WriteLine("### Calibration ### CMON: calibration_psb9k_measured_step2 = {0}", calibration_psb9k_measured_step2);
                            calibration_psb9k_actual_step2 = GlobalVar.mDeviceInfo.getActualCurrent_no_rounding(device_index);
                            Debug.WriteLine("### Calibration ### CMON: calibration_psb9k_actual_step2 = {0}", calibration_psb9k_actual_step2);
                        }
                        else if (3 == calibration_psb9k_step_index)
                        {
                            Debug.WriteLine("### Calibration ### CMON: No need to enter value");
                        }
                        break;
                    case 10: //[10] = PMON or PSEL
                        Debug.WriteLine("### Calibration ### PSEL_11: No need to enter measured value.");
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_psb9k_set_measure_by_type_step() type error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_set_measure_by_type_step() exception!");
            }
        }

        /// <summary>
        /// Rebuilds the three basic-tab labels from the type string, the current point level and
        /// the mode. The point text indexes CalibrationBasicPointPercentage with
        /// calibration_basic_point_level, which calibration_basic_set_voltage_level_and_refresh_ui
        /// keeps at 5 or below before calling here. A mode outside 0 to 2 leaves the unit tag and
        /// the actual-value label empty.
        /// </summary>
        void calibration_basic_set_text_by_type_point()
        {
            try
            {
                // Set Text of Calibration Point Level
                label_basic_point.Text = this.calibration_basic_type_string + " : " + CalibrationBasicPointPercentage[(int)this.calibration_basic_point_level];
                string add_tag = "";
                if (this.calibration_device_calib_V_A_W == 0)
                {
                    add_tag = " " + GlobalVar.language_general_voltage_value + " (" + GlobalVar.language_general_v + ")";
                }
                if (1 == this.calibration_device_calib_V_A_W)
                {
                    add_tag = " " + GlobalVar.language_general_current_value + " (A)";
                }
                if (2 == this.calibration_device_calib_V_A_W)
                {
                    add_tag = " " + GlobalVar.language_general_power_value + " (" + GlobalVar.language_general_w + ")";
                }
                label_basic_measured_value.Text = GlobalVar.language_general_please_enter + add_tag;
                string tmp = "";
                if (this.calibration_device_calib_V_A_W == 0)
                {
                    tmp = GlobalVar.language_general_actual_voltage_value + " (" + GlobalVar.language_general_v + ")";
                }
                if (1 == this.calibration_device_calib_V_A_W)
                {
                    tmp = GlobalVar.language_general_actual_current_value + " (A)";
                }
                if (2 == this.calibration_device_calib_V_A_W)
                {
                    tmp = GlobalVar.language_general_actual_power_value + " (" + GlobalVar.language_general_w + ")";
                }
                label_basic_actual.Text = tmp;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_basic_set_text_by_type_point() exception!");
            }
        }

        /// <summary>
        /// Stores a new point level and refreshes the labels. A value above 5 is rejected with a
        /// log, and the old level and labels stay. This method does not write register 706. The
        /// previous and next buttons write it first and call here only on success; start writes it
        /// afterwards; the combo-box handler never writes it.
        /// </summary>
        void calibration_basic_set_voltage_level_and_refresh_ui(ushort new_level)
        {
            try
            {
                if (new_level > 5)
                {
                    Debug.WriteLine("### Calibration ### Basic calibration level error!");
                    return;
                }
                this.calibration_basic_point_level = new_level;
                calibration_basic_set_text_by_type_point();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_basic_set_voltage_level_and_refresh_ui() exception!");
            }
        }

        /// <summary>
        /// Maps the four combo-box entries to start levels: index 0 → level 0 (P1), 1 → 2 (P3), 2 →
        /// 4 (P5), 3 → 5 (P6). Any other index, such as -1 when nothing is selected, logs and uses
        /// level 0.
        /// </summary>
        void calibration_basic_set_level_by_user_select()
        {
            ushort level_sel = 0;
            if (this.comboBox_basic_level.SelectedIndex == 0)
            {
                level_sel = 0;
            }
            else if (1 == this.comboBox_basic_level.SelectedIndex)
            {
                level_sel = 2;
            }
            else if (2 == this.comboBox_basic_level.SelectedIndex)
            {
                level_sel = 4;
            }
            else if (3 == this.comboBox_basic_level.SelectedIndex)
            {
                level_sel = 5;
            }
            else
            {
                Debug.WriteLine("### Calibration ### calibration_basic_set_level_by_user_select() index error!");
            }
            calibration_basic_set_voltage_level_and_refresh_ui(level_sel);
        }

        private void comboBox_basic_level_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While calibration_first_timer_tick is true, selection changes are ignored. After
            // that a change only updates the level field and labels; the device learns the level
            // when Start writes register 706.
            if (true == this.calibration_first_timer_tick)
            {
                return;
            }
            calibration_basic_set_level_by_user_select();
        }

        /// <summary>
        /// Blocks every key except control keys, digits, '.' and ','. Both separators are allowed
        /// because calibration_set_input swaps the wrong one before parsing. Text such as 1.2.3, or
        /// a pasted value, still gets past this handler and is rejected by the parse.
        /// </summary>
        private void textBox_basic_measured_value_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows input only for numbers and decimal separators
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && (e.KeyChar != '.')
                && !(e.KeyChar == ','))
            {
                e.Handled = true;
            }
        }

        private void textBox_basic_measured_value_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the value. SuppressKeyPress also stops the Enter character from
            // reaching KeyPress and the box.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true; // Suppress the Beep.
                calibration_set_input(CalibrationInputType.MEASURED_VALUE_BASIC);
            }
        }

        private void textBox_basic_measured_value_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits the value too, so a typed value is parsed, range-checked and
            // normalised even without Enter. After Enter, this second pass parses the already
            // normalised text.
            calibration_set_input(CalibrationInputType.MEASURED_VALUE_BASIC);
        }

        /// <summary>
        /// Steps back one point and tells the device through register 706. Levels 0 (P1), 4 (P5)
        /// and 5 (P6) cannot go back. Level 2 (P3) goes to 0 rather than 1, so level 1 → 0, level 2
        /// → 0 and level 3 → 2. The UI level changes only if the register write succeeds.
        /// </summary>
        private void button_basic_previous_Click(object sender, EventArgs e)
        {
            try
            {
                bool BIsLevelError = false;
                if (0 == this.calibration_basic_point_level)
                {
                    BIsLevelError = true;
                }
                if (4 == this.calibration_basic_point_level)
                {
                    BIsLevelError = true;
                }
                if (5 == this.calibration_basic_point_level)
                {
                    BIsLevelError = true;
                }
                if (BIsLevelError)
                {
                    Debug.WriteLine("### Calibration ### Can not go to previous level for level P{0}!", this.calibration_basic_point_level + 1);
                    return;
                }
                // Level 0 has already returned above, so this subtraction cannot wrap around the
                // ushort range.
                ushort previous_level = (ushort)(this.calibration_basic_point_level - 1);
                if (2 == this.calibration_basic_point_level)
                {
                    Debug.WriteLine("### Calibration ### Set previous level P1 for P3!");
                    previous_level = 0;
                }
                Debug.WriteLine("### Calibration ### Go back to previous level P{0}, value = {1}", previous_level + 1, previous_level);
                bool breturn = GlobalVar.write_single_register(device_index, previous_level, 706);
                if (true == breturn)
                {
                    calibration_basic_set_voltage_level_and_refresh_ui(previous_level);
                }
                else
                {
                    Debug.WriteLine("### Calibration ### Go back to previous level error! previous_level = {0}", previous_level);
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### button_basic_previous_Click() exception!");
            }
        }

        /// <summary>
        /// Reads the device's unrounded actual value for the active mode; a mode outside 0 to 2
        /// returns 0.
        /// </summary>
        float calibration_basic_read_actual_value_no_rounding()
        {
            float measured_actual_value = 0;
            if (this.calibration_device_calib_V_A_W == 0)
            {
                measured_actual_value = GlobalVar.mDeviceInfo.getActualVoltage_no_rounding(device_index);
            }
            else if (1 == this.calibration_device_calib_V_A_W)
            {
                measured_actual_value = GlobalVar.mDeviceInfo.getActualCurrent_no_rounding(device_index);
            }
            else if (2 == this.calibration_device_calib_V_A_W)
            {
                measured_actual_value = GlobalVar.mDeviceInfo.getActualPower_no_rounding(device_index);
            }
            return measured_actual_value;
        }
        /// <summary>
        /// On the PSB 9k tab, picks the reading by calibration_psb9k_type_index: voltage for types
        /// 1 to 4, current for types 0 and 5 to 9, power for type 10. An unknown type logs and
        /// returns 0. On the PSB 10k tab it returns 0 without a message; on any other tab it logs
        /// and returns 0.
        /// </summary>
        float calibration_psb_read_actual_value_no_rounding()
        {
            float measured_actual_value = 0;
            if (this.tabControl_calibration.SelectedTab == this.tabControl_calibration.TabPages[calib_tabPage_name_psb9k])
            {
                switch (calibration_psb9k_type_index)
                {
                    case 1: //[1] = VMON
                    case 2: //[2] = VMON_HS
                    case 3: //[3] = V_SEL
                    case 4: //[4] = V_SEL_HS
                        measured_actual_value = GlobalVar.mDeviceInfo.getActualVoltage_no_rounding(device_index);
                        break;
                    case 0: //[0] = Cal_I_Zero_PWM_1
                    case 5: //[5] = C_SEL
                    case 6: //[6] = C_SEL_HS
                    case 7: //[7] = I_ZERO_POINT
                    case 8: //[8] = I_MON
                    case 9: //[9] = I_MON_HS
                        measured_actual_value = GlobalVar.mDeviceInfo.getActualCurrent_no_rounding(device_index);
                        break;
                    case 10: //[10] = PMON or PSEL
                        measured_actual_value = GlobalVar.mDeviceInfo.getActualPower_no_rounding(device_index);
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_psb_read_actual_value_no_rounding() type error!");
                        break;
                }
            }
            else if (this.tabControl_calibration.SelectedTab != this.tabControl_calibration.TabPages[calib_tabPage_name_psb10k])
            {
                Debug.WriteLine("### Calibration ### calibration_psb_read_actual_value_no_rounding() tabpage error!");
            }
            return measured_actual_value;
        }

        /// <summary>
        /// Ends a basic run without marking it done. It switches the output off, locks measured
        /// entry, clears the running flag and instructions, and re-enables Start. Unlike
        /// calibration_basic_complete_handler, it sets no done flag, leaves the Save button alone
        /// and shows no message.
        /// </summary>
        void calibration_basic_restart_handler()
        {
            try
            {
                GlobalVar.send_output_command(device_index, 0); // [0] = OFF
                panel_basic_enter_measure.Enabled = false;
                calibration_running = false;
                button_basic_start.Enabled = true;
                richTextBox_basic_instruction.Text = "";
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_basic_complete_handler() exception!");
            }
        }

        /// <summary>
        /// Commits the current point. A failure in the output check or the mode check shows a
        /// message and changes nothing. The value then comes either from the text box
        /// (preset_actual 0, range-checked) or from the device's unrounded actual reading
        /// (preset_actual 1, not range-checked). It is sent to register 690 as 32 bits and may be
        /// read back. Finally the level advances or the run completes.
        /// </summary>
        private void button_basic_next_Click(object sender, EventArgs e)
        {
            bool bIsTextWrong = false;
            // Safty check if Output switch was turned off by user
            try
            {
                // Output Switch
                bool output_status = GlobalVar.mDeviceInfo.getOutput(device_index);
                if (false == output_status)
                {
                    MessageBox.Show(GlobalVar.language_calib_please_make_sure_output_on);
                    return;
                }
                string mode_content = "";
                if (this.calibration_device_calib_V_A_W == 0)
                {
                    mode_content = "CV";
                }
                else if (1 == this.calibration_device_calib_V_A_W)
                {
                    mode_content = "CC";
                }
                else if (2 == this.calibration_device_calib_V_A_W)
                {
                    mode_content = "CP";
                }
                // The mode check compares exactly against label_Mode's text, which must read CV,
                // CC or CP for modes 0, 1 and 2. A mode outside 0 to 2 gives an empty string,
                // which only an empty label would match.
                if (mode_content != label_Mode.Text)
                {
                    // Mode is wrong!
                    string tmp = GlobalVar.language_calib_please_make_sure_mode + " " + mode_content;
                    MessageBox.Show(tmp);
                    return;
                }
                bool bIsVoltageInRange = true;
                float measured_value = 0;
                if (this.calibration_device_calib_preset_actual == 0)
                {
                    float temp_measured_value = 0;
                    string temp_string = String.Empty;
                    // The text is read fresh here rather than taken from
                    // calibration_basic_measured_value. A value typed without Enter or leaving the
                    // box is therefore still used.
                    string do_it_text_box_basic_measured_value = textBox_basic_measured_value.Text;
                    if ("" == do_it_text_box_basic_measured_value)
                    {
                        MessageBox.Show(GlobalVar.language_calib_please_enter_measure);
                        return;
                    }
                    temp_string = do_it_text_box_basic_measured_value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    try
                    {
                        temp_measured_value = (float)Convert.ToDouble(temp_string);
                        measured_value = temp_measured_value;
                    }
                    catch
                    {
                        textBox_basic_measured_value.Text = this.calibration_basic_measured_value.ToString();
                        Debug.WriteLine("### Calibration ### Basic next button convert measured value exception!");
                        // On a parse failure, measured_value stays 0, so the range check below
                        // runs on 0. bIsTextWrong then makes the step stop, and the box is
                        // cleared.
                        bIsTextWrong = true;
                    }
                    bIsVoltageInRange = calibration_basic_measured_value_range_check(calibration_device_calib_V_A_W, measured_value);
                }
                else
                {
                    // Device readings skip the range check entirely and go straight to the send.
                    measured_value = calibration_basic_read_actual_value_no_rounding();
                }
                // Either kind of failure clears the box and returns before anything reaches the
                // device.
                if (!bIsVoltageInRange || bIsTextWrong)
                {
                    Debug.WriteLine("### Calibration ### Basic measured value is out of range!");
                    textBox_basic_measured_value.Text = "";
                    return;
                }
                Debug.WriteLine("### Calibration ### Basic send measured value {0} to device", measured_value);
                // convert_float_to_uint32 turns the float into one 32-bit value that
                // write_multiple_register_data_uint32 sends starting at register 690. If that
                // write fails, the user is told and calibration_basic_start reruns the full setup.
                uint measured_value_uint32 = GlobalVar.convert_float_to_uint32(measured_value);
                bool breturn = GlobalVar.write_multiple_register_data_uint32(device_index, measured_value_uint32, 690);
                if (false == breturn)
                {
                    Debug.WriteLine("### Calibration ### Basic set measured value to device failed 1!");
                    MessageBox.Show(GlobalVar.language_calib_error_send_measure_value);
                    calibration_basic_start();
                    return;
                }
                // The read-back runs only when calibration_read_measured_value is set, and never
                // for P5 and P6 (levels 4 and 5).
                if (calibration_read_measured_value)
                {
                    if (4 == this.calibration_basic_point_level || 5 == this.calibration_basic_point_level) // p5 p6
                    {
                        // p5 and p6 are not read back
                    }
                    else
                    {
                        // Wait for instrument is ready
                        GlobalVar.sleep_with_doevent(100, 50);
                        // Read measured value from device and compare
                        byte[] send_buffer = null;
                        byte[] receive_buffer = null;
                        // The fixed request frame is sent as-is. The four bytes of the value are
                        // taken from the reply starting after its first three bytes. A missing or
                        // short reply throws, and the catch below only logs.
                        send_buffer = GlobalVar.ArabicNumStrToHexValue("00 03 02 B2 00 02 64 45"); // Read Actual 2 registers
                        receive_buffer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, send_buffer);
                        byte[] buffer = new byte[4];
                        for (int i = 0; i < 4; i++)
                        {
                            buffer[i] = receive_buffer[3 + i];
                        }
                        // Array.Reverse turns the big-endian register bytes into the order
                        // BitConverter.ToSingle expects on a little-endian machine.
                        Array.Reverse(buffer);
                        float measured_actual_value = BitConverter.ToSingle(buffer, 0);
                        Debug.WriteLine("### Calibration ### Basic read measured {0} from device", measured_actual_value);
                        // The comparison is exact, so the device must return the same float that
                        // was sent. A mismatch shows an error and returns without advancing,
                        // leaving the level as it was.
                        if (measured_value != measured_actual_value)
                        {
                            Debug.WriteLine("### Calibration ### Basic set measured value to device failed 2!");
                            MessageBox.Show(GlobalVar.language_calib_error_cmd_measured_value);
                            return;
                        }
                    }
                }
                // After P2, P4 and P5 (levels 1, 3 and 4), the type index is written to register
                // 708 again before the level changes.
                bool bShowNext = false;
                if (1 == this.calibration_basic_point_level) bShowNext = true;
                if (3 == this.calibration_basic_point_level) bShowNext = true;
                if (4 == this.calibration_basic_point_level) bShowNext = true;
                if (bShowNext)
                {
                    breturn = GlobalVar.write_single_register(device_index, this.calibration_basic_type_index, 708);
                }
                bool run_next_step = true;
                // When the run ends depends on the value source. With typed values it completes at
                // P4 or later: starting at P1 the levels go 0 → 1 → 2 → 3 and then complete, and a
                // run started at P5 completes after that single point. With device readings it
                // runs on to P6: starting at P5, the level goes 4 → 5 and then completes.
                if (this.calibration_basic_point_level >= 5)
                {
                    run_next_step = false;
                    Debug.WriteLine("### Calibration ### Basic calibration complete at P6.");
                }
                else if (this.calibration_device_calib_preset_actual == 0)
                {
                    if (this.calibration_basic_point_level >= 3)
                    {
                        run_next_step = false;
                        Debug.WriteLine("### Calibration ### Basic calibration complete at P4.");
                    }
                }

                if (run_next_step)
                {
                    ushort next_level;
                    next_level = (ushort)(this.calibration_basic_point_level + 1);
                    Debug.WriteLine("### Calibration ### Basic set next level to P{0}, value = {1}", next_level + 1, next_level);
                    breturn = GlobalVar.write_single_register(device_index, next_level, 706);
                    // A failed level write shows an error and keeps the old UI level, so the next
                    // Next repeats the same point. The wait below runs either way.
                    if (false == breturn)
                    {
                        Debug.WriteLine("### Calibration ### Basic set next_level error! next_level = {0}", next_level);
                        MessageBox.Show(GlobalVar.language_calib_error_cmd_level);
                    }
                    else
                    {
                        calibration_basic_set_voltage_level_and_refresh_ui(next_level);
                    }
                    calibration_basic_wait_5sec_disable_buttons_set_measured_value();
                }
                else
                {
                    calibration_basic_complete_handler();
                }
                // The box is cleared after every committed step. This includes a device reading
                // that the wait method has just placed in it.
                textBox_basic_measured_value.Text = "";
            }
            catch
            {
                Debug.WriteLine("### Calibration ### button_basic_next_Click() exception!");
            }
        }

        /// <summary>
        /// Sets the global done flag for the finished type; only V_SET, U_SENSE+ and I_SET have
        /// one. Types 1, 3, 5 and 6 complete without a flag, and other indices log but still run
        /// the rest. It then switches the output off, locks measured entry, enables Save,
        /// re-enables Start, clears the instructions and tells the user the run is complete.
        /// </summary>
        void calibration_basic_complete_handler()
        {
            try
            {
                switch (this.calibration_basic_type_index)
                {
                    case 0: //[0] = V_SET
                        GlobalVar.calib_basic_preset_voltage_done = true;
                        break;
                    case 2: //[2] = U_SENSE+, remote sensing
                        GlobalVar.calib_basic_preset_voltage_sense_done = true;
                        break;
                    case 4: //[4] = I_SET
                        GlobalVar.calib_basic_preset_current_done = true;
                        break;
                    case 1:
                    case 3:
                    case 5:
                    case 6:
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_basic_complete_handler() type error!");
                        break;
                }
                GlobalVar.send_output_command(device_index, 0); // [0] = Off
                panel_basic_enter_measure.Enabled = false;
                button_basic_save.Enabled = true;
                calibration_running = false;
                button_basic_start.Enabled = true;
                richTextBox_basic_instruction.Text = "";
                MessageBox.Show(GlobalVar.language_calib_complete);
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_basic_complete_handler() exception!");
            }
        }


        /// <summary>
        /// Pauses after a level change. It refreshes the preset text, locks the measured-entry
        /// panel and shows a Calibration_Wait form, kept in mCalibration_Wait, for the 5*1000 pause
        /// of sleep_with_doevent. It then closes the form and unlocks the panel. The panel stays
        /// locked for the whole pause, so its controls cannot be used meanwhile.
        /// </summary>
        void calibration_basic_wait_5sec_disable_buttons_set_measured_value()
        {
            try
            {
                GlobalVar.sleep_with_doevent(200, 50);
                calibration_refresh_preset_value_text();
                panel_basic_enter_measure.Enabled = false;
                mCalibration_Wait = new Calibration_Wait();
                mCalibration_Wait.Show();
                GlobalVar.sleep_with_doevent(5*1000, 50);
                // Close Message
                mCalibration_Wait.Close();
                // enable buttons
                panel_basic_enter_measure.Enabled = true;
                // In device-reading mode, the box is filled with the unrounded actual value of the
                // active mode once the pause is over.
                if (1 == this.calibration_device_calib_preset_actual)
                {
                    float tmp = calibration_basic_read_actual_value_no_rounding();
                    textBox_basic_measured_value.Text = tmp.ToString();
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_basic_wait_5sec_disable_buttons_set_measured_value() exception!");
            }
        }

    }

}
