/*
 * Drives the PSB9k calibration wizard one Next click at a time. Each next_handler method reads the
 * shared calibration_psb9k_step_index within the current calibration_psb9k_type_index. Depending
 * on the step it starts the type, checks that a measured value was typed, or writes a fixed value
 * to a register, and then moves the counter on. On its final step a handler calls a calculate_send
 * method and then calibration_psb9k_move_to_next_type or calibration_psb9k_complete_handler. The
 * csel, cmon and psel calculations share one scheme: three points fitted by two line segments,
 * giving a threshold, two offsets and two gains written to five consecutive calibration registers.
 */
using System.Diagnostics;
using System.Windows.Forms;



namespace Easy_Power
{
    public partial class Calibration : Form
    {

        /// <summary>
        /// Handles one Next click for the vmon type, which has steps 0 to 3. It returns false to
        /// keep the wizard where it is: when starting the type fails, when no measured value is
        /// entered, or when an exception occurs. It returns true otherwise, including for step
        /// numbers it does not recognise.
        /// </summary>
        private bool calibration_psb9k_next_handler_for_vmon()
        {
            // result gates the counter increment at the end. Step 3 never sets it, so the last
            // step does not increment the counter here, and the step position after it comes from
            // calibration_psb9k_move_to_next_type.
            bool result = false;
            bool isMove2NextStep = false;
            try
            {
                // If calibration_psb9k_start_new_type fails, returning before the increment leaves
                // the index at 0, so the next click tries the start again.
                if (calibration_psb9k_step_index == 0)  // at beginning of this type, send cmds and readback for calibration
                {
                    isMove2NextStep = calibration_psb9k_start_new_type();
                    if (!isMove2NextStep) return false;
                    result = true;
                }
                else if (calibration_psb9k_step_index == 1) // step 1
                {
                    // Step 1 does no device work and requires no typed value; it only moves the
                    // counter on.
                    result = true;

                }
                else if (calibration_psb9k_step_index == 2) // step 2
                {
                    // Returning false before the increment keeps the user on step 2 until the
                    // measured value text box has content.
                    isMove2NextStep = calibration_psb9k_is_measured_value_entered();
                    if (!isMove2NextStep) return false;
                    result = true;
                }
                else if (calibration_psb9k_step_index == 3) // step 3, calculate the offset and gain. 
                {
                    isMove2NextStep = calibration_psb9k_is_measured_value_entered();
                    if (!isMove2NextStep) return false;
                    // Step 3 is the last vmon step: it checks for a value, computes and sends the
                    // calibration values, then hands over to the next type.
                    calibration_psb9k_vmon_calculate_send();
                    calibration_psb9k_move_to_next_type();
                }
                // A step index above 3 matches no branch, leaves result false and changes nothing,
                // yet the method still returns true.
                if (result)
                {
                    calibration_psb9k_step_index++;
                    // The label shows the index after the increment. For example, a click on step
                    // 1 shows the localized step word followed by 2.
                    label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
                    Debug.WriteLine("### Calibration ### -------> PSB9k Next to type {0}, step {1}", calibration_psb9k_type_index, calibration_psb9k_step_index);
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_next_handler_for_vmon() exception!");
                return false;
            }
        }

        /// <summary>
        /// Handles one Next click for the vsel type, which has steps 0 to 4. Steps 2 and 3 each
        /// require a typed value and then write 500 to a register: 520 + 4 at step 2 and 52428 at
        /// step 3. Step 4 calculates, sends the results and ends the type.
        /// </summary>
        private bool calibration_psb9k_next_handler_for_vsel()
        {
            // result holds the success of each call in turn, while isMove2NextStep alone decides
            // whether the counter advances.
            bool result = true;
            bool isMove2NextStep = false;
            try
            {
                if (calibration_psb9k_step_index == 0)  // at beginning of this type, send cmds and readback for calibration
                {
                    result = calibration_psb9k_start_new_type();
                    if (!result) return false;
                    isMove2NextStep = true;
                }
                else if (calibration_psb9k_step_index == 1) // step 1, 
                {
                    // do nothing
                    isMove2NextStep = true;

                }
                else if (calibration_psb9k_step_index == 2) // step 2
                {
                    result = calibration_psb9k_is_measured_value_entered();
                    if (!result) return false;
                    // isMove2NextStep is set before the write, but a failed write returns false
                    // before the increment. The step therefore stays at 2, and the next click
                    // repeats both the value check and the write.
                    isMove2NextStep = true;
                    // power output
                    result = GlobalVar.write_single_register(device_index, 520 + 4, 500);
                    if (!result) return false;
                }
                else if (calibration_psb9k_step_index == 3) // step 3
                {
                    result = calibration_psb9k_is_measured_value_entered();
                    if (!result) return false;
                    isMove2NextStep = true;
                    // power output
                    result = GlobalVar.write_single_register(device_index, 52428, 500);
                    if (!result) return false;
                }
                else if (calibration_psb9k_step_index == 4) // step 4, calculate the offset and gain. 
                {
                    result = calibration_psb9k_is_measured_value_entered();
                    if (!result) return false;
                    // Step 4 leaves isMove2NextStep false, so the counter is not incremented here.
                    calibration_psb9k_vsel_calculate_send();
                    // check if only update psb9k_voltage_sense of USB
                    if (GlobalVar.calib_psb9k_voltage_sense_only)
                    {
                        // With GlobalVar.calib_psb9k_voltage_sense_only set, type index 4 is
                        // treated as the final type, and the complete handler ends the run. Any
                        // other type, or a clear flag, goes on to the next type.
                        if(calibration_psb9k_type_index == 4)   // the last spot. PSB 10000
                            calibration_psb9k_complete_handler();
                        else
                            calibration_psb9k_move_to_next_type();
                    }
                    else
                        calibration_psb9k_move_to_next_type();
                }
                if (isMove2NextStep)
                {
                    calibration_psb9k_step_index++;
                    label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
                    Debug.WriteLine("### Calibration ### -------> PSB9k Next to type {0}, step {1}", calibration_psb9k_type_index, calibration_psb9k_step_index);
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_next_handler_for_vsel() exception!");
                return false;
            }
        }

        /// <summary>
        /// Handles one Next click for the csel types, indices 5 and 6. The steps match vsel, but
        /// the value written at steps 2 and 3 depends on the type index.
        /// </summary>
        private bool calibration_psb9k_next_handler_for_csel()
        {
            // Stays 0 unless the type index is 5 or 6.
            ushort power_output = 0;
            bool result = true;
            bool isMove2NextStep = false;
            try
            {
                // Type 5 selects 501 and type 6 selects 499. Any other type only logs, and steps 2
                // and 3 then write 0.
                if (calibration_psb9k_type_index == 5) power_output = 501;  // for PSB 2400
                else if (calibration_psb9k_type_index == 6) power_output = 499;  // for PSB 10000
                else Debug.WriteLine("### Calibration ### calibration_psb9k_next_handler_for_csel() type error!");
                if (calibration_psb9k_step_index == 0)  // at beginning of this type, send cmds and readback for calibration
                {
                    result = calibration_psb9k_start_new_type();
                    if (!result) return false;
                    isMove2NextStep = true;
                }
                else if (calibration_psb9k_step_index == 1) // step 1, 
                {
                    // do nothing
                    isMove2NextStep = true;

                }
                else if (calibration_psb9k_step_index == 2) // step 2
                {
                    result = calibration_psb9k_is_measured_value_entered();
                    if (!result) return false;
                    isMove2NextStep = true;
                    // power output
                    result = GlobalVar.write_single_register(device_index, 520 + 4, power_output);
                    if (!result) return false;
                }
                else if (calibration_psb9k_step_index == 3) // step 3
                {
                    result = calibration_psb9k_is_measured_value_entered();
                    if (!result) return false;
                    isMove2NextStep = true;
                    // power output
                    result = GlobalVar.write_single_register(device_index, 52428, power_output);
                    if (!result) return false;
                }
                else if (calibration_psb9k_step_index == 4) // step 4, calculate the offset and gain. 
                {
                    result = calibration_psb9k_is_measured_value_entered();
                    if (!result) return false;
                    // csel_calculate_send picks its register block and the sink change from
                    // calibration_psb9k_type_index, so it is called while the index still names
                    // this type.
                    calibration_psb9k_csel_calculate_send();
                    calibration_psb9k_move_to_next_type();
                }
                if (isMove2NextStep)
                {
                    calibration_psb9k_step_index++;
                    label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
                    Debug.WriteLine("### Calibration ### -------> PSB9k Next to type {0}, step {1}", calibration_psb9k_type_index, calibration_psb9k_step_index);
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_next_handler_for_csel() exception!");
                return false;
            }
        }

        /// <summary>
        /// Handles one Next click for the imon_null type, which has only steps 0 and 1. This type
        /// takes no measurement and runs no calculation.
        /// </summary>
        private bool calibration_psb9k_next_handler_for_imon_null()
        {
            bool result = false;
            bool isMove2NextStep = false;
            try
            {
                if (calibration_psb9k_step_index == 0) // at beginning of this type, send cmds and readback for calibration
                {
                    isMove2NextStep = calibration_psb9k_start_new_type();
                    if (!isMove2NextStep) return false;
                    result = true;
                }
                else if (calibration_psb9k_step_index == 1) // step 1
                {
                    // Step 1 leaves result false, so the counter is not incremented here. The type
                    // is left without any calibration values being written.
                    calibration_psb9k_move_to_next_type();  // no real calibration in this case. just zero offset
                }
                else
                {
                    // Any step other than 0 or 1 only logs. The method still returns true, so the
                    // caller sees no failure.
                    Debug.WriteLine("### Calibration ### calibration_psb9k_next_handler_for_imon_null() step number error!");
                }

                if (result)
                {
                    calibration_psb9k_step_index++;
                    label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
                    Debug.WriteLine("### Calibration ### -------> PSB9k Next to type {0}, step {1}", calibration_psb9k_type_index, calibration_psb9k_step_index);
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_next_handler_for_imon_null() exception!");
                return false;
            }
        }

        /// <summary>
        /// Handles one Next click for the cmon types, indices 8 and 9, which have steps 0 to 2. It
        /// takes one measured point with a register write, then calculates and sends the results.
        /// </summary>
        private bool calibration_psb9k_next_handler_for_cmon()
        {
            ushort power_output = 0;
            bool result = true;
            bool isMove2NextStep = false;
            try
            {
                // Type 8 selects 501 and type 9 selects 499. Any other type logs and leaves 0 to
                // be written at step 1.
                if (calibration_psb9k_type_index == 8) power_output = 501;  // for PSB 2400
                else if (calibration_psb9k_type_index == 9) power_output = 499;  // for PSB 10000
                else Debug.WriteLine("### Calibration ### calibration_psb9k_next_handler_for_cmon() type error!");
                if (calibration_psb9k_step_index == 0)  // at beginning of this type, send cmds and readback for calibration
                {
                    result = calibration_psb9k_start_new_type();
                    if (!result) return false;
                    isMove2NextStep = true;
                }
                else if (calibration_psb9k_step_index == 1) // step 1, 
                {
                    // Unlike csel, a typed value is already required at step 1. There is no write
                    // to register 520 + 4; only register 52428 is written.
                    result = calibration_psb9k_is_measured_value_entered();
                    if (!result) return false;
                    isMove2NextStep = true;
                    // power output
                    result = GlobalVar.write_single_register(device_index, 52428, power_output);
                    if (!result) return false;
                }
                else if (calibration_psb9k_step_index == 2) // step 2
                {
                    result = calibration_psb9k_is_measured_value_entered();
                    if (!result) return false;
                    // cmon_calculate_send chooses its register block from type 8 or 9, so it runs
                    // before the type changes.
                    calibration_psb9k_cmon_calculate_send();
                    calibration_psb9k_move_to_next_type();
                }
                if (isMove2NextStep)
                {
                    calibration_psb9k_step_index++;
                    label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
                    Debug.WriteLine("### Calibration ### -------> PSB9k Next to type {0}, step {1}", calibration_psb9k_type_index, calibration_psb9k_step_index);
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_next_handler_for_cmon() exception!");
                return false;
            }
        }

        /// <summary>
        /// Handles one Next click for the psel type. All three points come from device power
        /// readings rather than the text box, so no measured-value check is made. Step 3 ends the
        /// whole run through the complete handler instead of moving to another type.
        /// </summary>
        private bool calibration_psb9k_next_handler_for_psel()
        {
            bool result = true;
            bool isMove2NextStep = false;
            try
            {
                if (calibration_psb9k_step_index == 0)  // at beginning of this type, send cmds and readback for calibration
                {
                    result = calibration_psb9k_start_new_type();
                    if (!result) return false;
                    isMove2NextStep = true;
                }
                else if (calibration_psb9k_step_index == 1) // step 2
                {
                    // The first reading is taken after step 0 started the type and before this
                    // handler writes any setpoint. psel_calculate_send later scales it into y_a.
                    calibration_psb9k_actual_step1 = GlobalVar.mDeviceInfo.getActualPower_no_rounding(device_index);
                    Debug.WriteLine("### Calibration ### PSEL: calibration_psb9k_actual_step1 = {0}", calibration_psb9k_actual_step1);
                    // power output
                    isMove2NextStep = true;
                    // After the reading, 502 is written to register 520 + 4. The next click reads
                    // calibration_psb9k_actual_step2 under that setting.
                    result = GlobalVar.write_single_register(device_index, 520 + 4, 502);
                    if (!result) return false;
                }
                else if (calibration_psb9k_step_index == 2) // step 3
                {
                    calibration_psb9k_actual_step2 = GlobalVar.mDeviceInfo.getActualPower_no_rounding(device_index);
                    Debug.WriteLine("### Calibration ### PSEL: calibration_psb9k_actual_step2 = {0}", calibration_psb9k_actual_step2);
                    // power output
                    isMove2NextStep = true;
                    // 502 is now written to register 52428, and the next click reads
                    // calibration_psb9k_actual_step3.
                    result = GlobalVar.write_single_register(device_index, 52428, 502);
                    if (!result) return false;
                }
                else if (calibration_psb9k_step_index == 3) // step 4, calculate the offset and gain. 
                {
                    calibration_psb9k_actual_step3 = GlobalVar.mDeviceInfo.getActualPower_no_rounding(device_index);
                    Debug.WriteLine("### Calibration ### PSEL: calibration_psb9k_actual_step3 = {0}", calibration_psb9k_actual_step3);
                    calibration_psb9k_psel_calculate_send();
                    // The step 3 branch leaves isMove2NextStep false, so only the calculation and
                    // the complete handler run, with no increment.
                    calibration_psb9k_complete_handler();
                }
                if (isMove2NextStep)
                {
                    calibration_psb9k_step_index++;
                    label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
                    Debug.WriteLine("### Calibration ### -------> PSB9k Next to type {0}, step {1}", calibration_psb9k_type_index, calibration_psb9k_step_index);
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_next_handler_for_psel() exception!");
                return false;
            }
        }

        /// <summary>
        /// Only an exactly empty string fails, so text such as a single space passes. On failure
        /// the user gets a modal localized prompt, and false tells the handlers to stay on the
        /// current step.
        /// </summary>
        private bool calibration_psb9k_is_measured_value_entered()
        {
            if ("" == textBox_psb9k_measured_value.Text)
            {
                Debug.WriteLine("### Calibration ### PSB 9k: No measured value is entered!");
                System.Windows.Forms.MessageBox.Show(GlobalVar.language_calib_please_enter_measure);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Sets the instruction box from the current type and step. For step 0 of each type, the
        /// click-next prompt is appended on a new line.
        /// </summary>
        private void calibration_psb9k_next_set_instruction()
        {
            // Starts empty, so any type and step pair without a matching branch writes an empty
            // string, which clears the box.
            string strInstruct = "";
            try
            {
                // The instruction fields are numbered one above the type index: type index 0 uses
                // the type1 texts, and type index 10 uses the type11 texts.
                if (0 == calibration_psb9k_type_index)
                {
                    if (calibration_psb9k_step_index == 0)
                        strInstruct = calibration_instruct_psb9k_type1 + "\n" + GlobalVar.language_calib_click_next_to_continue;
                    // The step 0 test is a separate if rather than part of the else-if chain.
                    // Because the step values exclude each other, the chosen text is the same
                    // either way.
                    if (calibration_psb9k_step_index == 1)
                        strInstruct = calibration_instruct_psb9k_type1_step1;
                }
                else if (1 == calibration_psb9k_type_index)
                {
                    // Type indices 1 and 2 have texts for steps 0 to 3, indices 3 to 6 for steps 0
                    // to 4, 7 for steps 0 and 1, 8 and 9 for steps 0 to 2, and 10 for steps 0 to
                    // 3.
                    if (calibration_psb9k_step_index == 0)
                        strInstruct = calibration_instruct_psb9k_type2 + "\n" + GlobalVar.language_calib_click_next_to_continue;
                    if (calibration_psb9k_step_index == 1)
                        strInstruct = calibration_instruct_psb9k_type2_step1;
                    else if (calibration_psb9k_step_index == 2)
                        strInstruct = calibration_instruct_psb9k_type2_step2;
                    else if (calibration_psb9k_step_index == 3)
                        strInstruct = calibration_instruct_psb9k_type2_step3;
                }
                else if (2 == calibration_psb9k_type_index)
                {
                    if (calibration_psb9k_step_index == 0)
                        strInstruct = calibration_instruct_psb9k_type3 + "\n" + GlobalVar.language_calib_click_next_to_continue;
                    if (calibration_psb9k_step_index == 1)
                        strInstruct = calibration_instruct_psb9k_type3_step1;
                    else if (calibration_psb9k_step_index == 2)
                        strInstruct = calibration_instruct_psb9k_type3_step2;
                    else if (calibration_psb9k_step_index == 3)
                        strInstruct = calibration_instruct_psb9k_type3_step3;
                }
                else if (3 == calibration_psb9k_type_index)
                {
                    if (calibration_psb9k_step_index == 0)
                        strInstruct = calibration_instruct_psb9k_type4 + "\n" + GlobalVar.language_calib_click_next_to_continue;
                    if (calibration_psb9k_step_index == 1)
                        strInstruct = calibration_instruct_psb9k_type4_step1;
                    else if (calibration_psb9k_step_index == 2)
                        strInstruct = calibration_instruct_psb9k_type4_step2;
                    else if (calibration_psb9k_step_index == 3)
                        strInstruct = calibration_instruct_psb9k_type4_step3;
                    else if (calibration_psb9k_step_index == 4)
                        strInstruct = calibration_instruct_psb9k_type4_step4;
                }
                else if (4 == calibration_psb9k_type_index)
                {
                    if (calibration_psb9k_step_index == 0)
                        strInstruct = calibration_instruct_psb9k_type5 + "\n" + GlobalVar.language_calib_click_next_to_continue;
                    if (calibration_psb9k_step_index == 1)
                        strInstruct = calibration_instruct_psb9k_type5_step1;
                    else if (calibration_psb9k_step_index == 2)
                        strInstruct = calibration_instruct_psb9k_type5_step2;
                    else if (calibration_psb9k_step_index == 3)
                        strInstruct = calibration_instruct_psb9k_type5_step3;
                    else if (calibration_psb9k_step_index == 4)
                        strInstruct = calibration_instruct_psb9k_type5_step4;
                }
                else if (5 == calibration_psb9k_type_index)
                {
                    if (calibration_psb9k_step_index == 0)
                        strInstruct = calibration_instruct_psb9k_type6 + "\n" + GlobalVar.language_calib_click_next_to_continue;
                    if (calibration_psb9k_step_index == 1)
                        strInstruct = calibration_instruct_psb9k_type6_step1;
                    else if (calibration_psb9k_step_index == 2)
                        strInstruct = calibration_instruct_psb9k_type6_step2;
                    else if (calibration_psb9k_step_index == 3)
                        strInstruct = calibration_instruct_psb9k_type6_step3;
                    else if (calibration_psb9k_step_index == 4)
                        strInstruct = calibration_instruct_psb9k_type6_step4;
                }
                else if (6 == calibration_psb9k_type_index)
                {
                    if (calibration_psb9k_step_index == 0)
                        strInstruct = calibration_instruct_psb9k_type7 + "\n" + GlobalVar.language_calib_click_next_to_continue;
                    if (calibration_psb9k_step_index == 1)
                        strInstruct = calibration_instruct_psb9k_type7_step1;
                    else if (calibration_psb9k_step_index == 2)
                        strInstruct = calibration_instruct_psb9k_type7_step2;
                    else if (calibration_psb9k_step_index == 3)
                        strInstruct = calibration_instruct_psb9k_type7_step3;
                    else if (calibration_psb9k_step_index == 4)
                        strInstruct = calibration_instruct_psb9k_type7_step4;
                }
                else if (7 == calibration_psb9k_type_index)
                {
                    if (calibration_psb9k_step_index == 0)
                        strInstruct = calibration_instruct_psb9k_type8 + "\n" + GlobalVar.language_calib_click_next_to_continue;
                    else if (calibration_psb9k_step_index == 1)
                        strInstruct = calibration_instruct_psb9k_type8_step1;
                }
                else if (8 == calibration_psb9k_type_index)
                {
                    if (calibration_psb9k_step_index == 0)
                        strInstruct = calibration_instruct_psb9k_type9 + "\n" + GlobalVar.language_calib_click_next_to_continue;
                    else if (calibration_psb9k_step_index == 1)
                        strInstruct = calibration_instruct_psb9k_type9_step1;
                    else if (calibration_psb9k_step_index == 2)
                        strInstruct = calibration_instruct_psb9k_type9_step2;
                }
                else if (9 == calibration_psb9k_type_index)
                {
                    if (calibration_psb9k_step_index == 0)
                        strInstruct = calibration_instruct_psb9k_type10 + "\n" + GlobalVar.language_calib_click_next_to_continue;
                    else if (calibration_psb9k_step_index == 1)
                        strInstruct = calibration_instruct_psb9k_type10_step1;
                    else if (calibration_psb9k_step_index == 2)
                        strInstruct = calibration_instruct_psb9k_type10_step2;
                }
                else if (10 == calibration_psb9k_type_index)
                {
                    if (calibration_psb9k_step_index == 0)
                        strInstruct = calibration_instruct_psb9k_type11 + "\n" + GlobalVar.language_calib_click_next_to_continue;
                    else if (calibration_psb9k_step_index == 1)
                        strInstruct = calibration_instruct_psb9k_type11_step1;
                    else if (calibration_psb9k_step_index == 2)
                        strInstruct = calibration_instruct_psb9k_type11_step2;
                    else if (calibration_psb9k_step_index == 3)
                        strInstruct = calibration_instruct_psb9k_type11_step3;
                }
                else
                {
                    // An unknown type index logs here, and the empty string then clears the box.
                    Debug.WriteLine("### Calibration ### calibration_psb9k_next_set_instruction() type error!");
                }
                // Assigned even when no text matched, so a stale instruction never stays visible.
                richTextBox_psb9k_instruction.Text = strInstruct;
            }
            catch
            {
                // An exception is only logged; the box keeps whatever text it had.
                Debug.WriteLine("### Calibration ### calibration_psb9k_next_set_instruction() exception!");
            }
        }

        /// <summary>
        /// Computes the csel calibration from three points. Each point is a setpoint x in device
        /// counts paired with the measured current y on the same scale. Two line segments split at
        /// the middle measurement give a threshold, offsets and gains, which are written as
        /// integers to a five-register block chosen by type index.
        /// </summary>
        private void calibration_psb9k_csel_calculate_send()
        {
            try
            {
                // 26214.4 is 0.8 × 32768, the same scale applied to the measurements below, so x_c
                // stands for full nominal current and x_b for 1% of it. All three points are
                // shifted by calibration_psb9k_csel_offset.
                calibration_psb9k_x_a = calibration_psb9k_csel_offset;

                calibration_psb9k_x_b = 262.144f + calibration_psb9k_csel_offset;
                calibration_psb9k_x_c = 26214.4f + calibration_psb9k_csel_offset;
                // Each measurement is scaled as measured / nominal × 0.8 × 32768. For example,
                // with nominal current 100, readings 0, 1.0 and 100 give 0, 262.144 and 26214.4. A
                // nominal current of 0 gives Infinity instead of an exception.
                calibration_psb9k_y_a = calibration_psb9k_measured_step2 / calibration_nominal_current * 0.8f * 32768f;
                calibration_psb9k_y_b = calibration_psb9k_measured_step3 / calibration_nominal_current * 0.8f * 32768f;
                calibration_psb9k_y_c = calibration_psb9k_measured_step4 / calibration_nominal_current * 0.8f * 32768f;
                Debug.WriteLine("### Calibration ### csel: calibration_psb9k_x_a = {0}", calibration_psb9k_x_a);
                Debug.WriteLine("### Calibration ### csel: calibration_psb9k_x_b = {0}", calibration_psb9k_x_b);
                Debug.WriteLine("### Calibration ### csel: calibration_psb9k_x_c = {0}", calibration_psb9k_x_c);
                Debug.WriteLine("### Calibration ### csel: calibration_psb9k_y_a = {0}", calibration_psb9k_y_a);
                Debug.WriteLine("### Calibration ### csel: calibration_psb9k_y_b = {0}", calibration_psb9k_y_b);
                Debug.WriteLine("### Calibration ### csel: calibration_psb9k_y_c = {0}", calibration_psb9k_y_c);
                // The middle scaled measurement is the boundary between the small and large
                // segments.
                calibration_psb9k_threshold = (float)(calibration_psb9k_y_b);
                // The offset is the x value where the line through two points meets y = 0, which
                // equals x_a − slope × y_a rearranged. With zero csel offset and the readings
                // above, it is (0 × 262.144 − 262.144 × 0) / 262.144 = 0.
                calibration_psb9k_offset_small = (float)(calibration_psb9k_x_a * calibration_psb9k_y_b - calibration_psb9k_x_b * calibration_psb9k_y_a) / (float)(calibration_psb9k_y_b - calibration_psb9k_y_a);
                calibration_psb9k_offset_large = (float)(calibration_psb9k_x_b * calibration_psb9k_y_c - calibration_psb9k_x_c * calibration_psb9k_y_b) / (float)(calibration_psb9k_y_c - calibration_psb9k_y_b);
                // The gain is the slope Δx / Δy, scaled so that 1.0 becomes 32768; the example
                // points give exactly 32768. Two equal measurements make the float division return
                // Infinity or NaN, with no exception to reach the catch.
                calibration_psb9k_gain_small = (float)(calibration_psb9k_x_b - calibration_psb9k_x_a) / (float)(calibration_psb9k_y_b - calibration_psb9k_y_a) * 32768f;
                calibration_psb9k_gain_large = (float)(calibration_psb9k_x_c - calibration_psb9k_x_b) / (float)(calibration_psb9k_y_c - calibration_psb9k_y_b) * 32768f;
                // convert to int.
                ushort this_threshold = (ushort)(calibration_psb9k_threshold);
                short this_offset_small = (short)(calibration_psb9k_offset_small);
                short this_offset_large = (short)(calibration_psb9k_offset_large);
                ushort this_gain_small = (ushort)(calibration_psb9k_gain_small);
                ushort this_gain_large = (ushort)(calibration_psb9k_gain_large);
                Debug.WriteLine("### Calibration ### csel: this_threshold = {0}", this_threshold);
                Debug.WriteLine("### Calibration ### csel: this_offset_small = {0}", this_offset_small);
                Debug.WriteLine("### Calibration ### csel: this_offset_large = {0}", this_offset_large);
                Debug.WriteLine("### Calibration ### csel: this_gain_small = {0}", this_gain_small);
                Debug.WriteLine("### Calibration ### csel: this_gain_large = {0}", this_gain_large);
                // validate the gain
                calibration_psb9k_gain_small_norm = calibration_psb9k_gain_small / 32768f;
                calibration_psb9k_gain_large_norm = calibration_psb9k_gain_large / 32768f;
                Debug.WriteLine("### Calibration ### csel: gain_small_norm = {0}, gain_large_norm = {1}", calibration_psb9k_gain_small_norm, calibration_psb9k_gain_large_norm);
                if (calibration_psb9k_gain_small_norm < 0.9f || calibration_psb9k_gain_small_norm > 1.1f) Debug.WriteLine("### Calibration ### csel: gain_small_norm error!!!");
                if (calibration_psb9k_gain_large_norm < 0.9f || calibration_psb9k_gain_large_norm > 1.1f) Debug.WriteLine("### Calibration ### csel: gain_large_norm error!!!");
                // write the register one by one
                ushort reg_addr = 0;
                // Type 5 selects block 0x02D5 and type 6 selects 0x030D. Any other type leaves
                // reg_addr 0, so the five writes go to addresses 0 to 4.
                if (5 == calibration_psb9k_type_index)
                    reg_addr = 0x02D5; // 725
                else if (6 == calibration_psb9k_type_index)
                    reg_addr = 0x030D; // 781
                else
                    Debug.WriteLine("### Calibration ### calibration_psb9k_csel_calculate_send() type error!");
                // The block layout is threshold, small offset, large offset, small gain, large
                // gain. The offsets are written as signed values and the rest as unsigned. Write
                // results are not checked, and an exception in any write skips the remaining
                // writes and the sink change.
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (ushort)(reg_addr), this_threshold);

                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (ushort)(reg_addr + 1), this_offset_small);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (ushort)(reg_addr + 2), this_offset_large);
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (ushort)(reg_addr + 3), this_gain_small);
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (ushort)(reg_addr + 4), this_gain_large);
                // disable CSEL Sink for 10k to avoid excess time consumption
                if (6 == calibration_psb9k_type_index)
                {
                    // Only type 6 turns the CSEL sink off after its block is written; type 5
                    // leaves it unchanged.
                    calibration_psb_CSEL_Sink_enable(false);
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_csel_calculate_send() exception!");
            }
        }

        /// <summary>
        /// Computes the cmon calibration. The x values come from the typed measurements, and the y
        /// values come from the device readings in calibration_psb9k_actual_step1 and
        /// calibration_psb9k_actual_step2, minus half the cmon offset. The first point is fixed at
        /// the origin, and the results go to a five-register block chosen by type index 8 or 9.
        /// </summary>
        private void calibration_psb9k_cmon_calculate_send()
        {
            try
            {
                // Theoretical values
                float calibration_psb9k_cmon_execute_step1 = calibration_psb9k_actual_step1 / (calibration_nominal_current * 1.25f) * 32768f;
                float calibration_psb9k_cmon_execute_step2 = calibration_psb9k_actual_step2 / (calibration_nominal_current * 1.25f) * 32768f;
                // Caliration values
                calibration_psb9k_x_a = 0;
                calibration_psb9k_x_b = calibration_psb9k_measured_step1 / (calibration_nominal_current * 1.25f) * 32768f;
                calibration_psb9k_x_c = calibration_psb9k_measured_step2 / (calibration_nominal_current * 1.25f) * 32768f;
                calibration_psb9k_y_a = 0;
                // Half of calibration_psb9k_cmon_offset is taken off each device-side point before
                // fitting, while the measured side is left unshifted.
                calibration_psb9k_y_b = calibration_psb9k_cmon_execute_step1 - calibration_psb9k_cmon_offset / 2;
                calibration_psb9k_y_c = calibration_psb9k_cmon_execute_step2 - calibration_psb9k_cmon_offset / 2;
                Debug.WriteLine("### Calibration ### cmon: calibration_psb9k_x_a = {0}", calibration_psb9k_x_a);
                Debug.WriteLine("### Calibration ### cmon: calibration_psb9k_x_b = {0}", calibration_psb9k_x_b);
                Debug.WriteLine("### Calibration ### cmon: calibration_psb9k_x_c = {0}", calibration_psb9k_x_c);
                Debug.WriteLine("### Calibration ### cmon: calibration_psb9k_y_a = {0}", calibration_psb9k_y_a);
                Debug.WriteLine("### Calibration ### cmon: calibration_psb9k_y_b = {0}", calibration_psb9k_y_b);
                Debug.WriteLine("### Calibration ### cmon: calibration_psb9k_y_c = {0}", calibration_psb9k_y_c);
                calibration_psb9k_threshold = (float)(calibration_psb9k_y_b);
                // The large offset is the doubled y = 0 intercept of the line through the middle
                // and upper points.
                calibration_psb9k_offset_small = (float)(calibration_psb9k_x_a * calibration_psb9k_y_b - calibration_psb9k_x_b * calibration_psb9k_y_a) / (float)(calibration_psb9k_y_b - calibration_psb9k_y_a) * 2;  // multiple 2 for amplified +/-2%Inom cables
                calibration_psb9k_offset_large = (float)(calibration_psb9k_x_b * calibration_psb9k_y_c - calibration_psb9k_x_c * calibration_psb9k_y_b) / (float)(calibration_psb9k_y_c - calibration_psb9k_y_b) * 2;   // multiple 2 for amplified +/-2%Inom cables
                // Example: with x_b 262.144 and a device reading 1% high, y_b is 264.765, so the
                // gain is 262.144 / 264.765 × 32768 ≈ 32443.6, stored as 32443.
                calibration_psb9k_gain_small = (float)(calibration_psb9k_x_b - calibration_psb9k_x_a) / (float)(calibration_psb9k_y_b - calibration_psb9k_y_a) * 32768f;
                calibration_psb9k_gain_large = (float)(calibration_psb9k_x_c - calibration_psb9k_x_b) / (float)(calibration_psb9k_y_c - calibration_psb9k_y_b) * 32768f;
                // convert to int.
                ushort this_threshold = (ushort)(calibration_psb9k_threshold);
                short this_offset_small = (short)(calibration_psb9k_offset_small);
                short this_offset_large = (short)(calibration_psb9k_offset_large);
                ushort this_gain_small = (ushort)(calibration_psb9k_gain_small);
                ushort this_gain_large = (ushort)(calibration_psb9k_gain_large);
                Debug.WriteLine("### Calibration ### cmon: this_threshold = {0}", this_threshold);
                Debug.WriteLine("### Calibration ### cmon: this_offset_small = {0}", this_offset_small);
                Debug.WriteLine("### Calibration ### cmon: this_offset_large = {0}", this_offset_large);
                Debug.WriteLine("### Calibration ### cmon: this_gain_small = {0}", this_gain_small);
                Debug.WriteLine("### Calibration ### cmon: this_gain_large = {0}", this_gain_large);
                // validate the gain
                calibration_psb9k_gain_small_norm = calibration_psb9k_gain_small / 32768f;
                calibration_psb9k_gain_large_norm = calibration_psb9k_gain_large / 32768f;
                Debug.WriteLine("### Calibration ### cmon: gain_small_norm = {0}, gain_large_norm = {1}", calibration_psb9k_gain_small_norm, calibration_psb9k_gain_large_norm);
                // Gains outside 0.9 to 1.1 of unity are only logged; the write still happens.
                if (calibration_psb9k_gain_small_norm < 0.9f || calibration_psb9k_gain_small_norm > 1.1f) Debug.WriteLine("### Calibration ### cmon: gain_small_norm error!!!");
                if (calibration_psb9k_gain_large_norm < 0.9f || calibration_psb9k_gain_large_norm > 1.1f) Debug.WriteLine("### Calibration ### cmon: gain_large_norm error!!!");
                // write the register one by one
                ushort reg_addr = 0;
                // Type 8 selects block 0x02C6 and type 9 selects 0x0308. Any other type leaves
                // reg_addr 0, so the writes land at addresses 0 to 4.
                if (8 == calibration_psb9k_type_index)
                    reg_addr = 0x02C6; // 710
                else if (9 == calibration_psb9k_type_index)
                    reg_addr = 0x0308; // 776
                else
                    Debug.WriteLine("### Calibration ### calibration_psb9k_cmon_calculate_send() type error!");
                // This uses the same five-register layout and order as csel. There is no sink
                // change for cmon.
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (ushort)(reg_addr), this_threshold);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (ushort)(reg_addr + 1), this_offset_small);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (ushort)(reg_addr + 2), this_offset_large);
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (ushort)(reg_addr + 3), this_gain_small);
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (ushort)(reg_addr + 4), this_gain_large);
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_cmon_calculate_send() exception!");
            }

        }

        /// <summary>
        /// Computes the psel calibration from three device power readings against setpoints known
        /// from the nominal ratings. The results are written to one fixed register block, whatever
        /// the type index.
        /// </summary>
        private void calibration_psb9k_psel_calculate_send()
        {
            try
            {
                // Theoretical values
                float power_ref = calibration_nominal_voltage * calibration_nominal_current;
                // Caliration values
                Debug.WriteLine("### Calibration ### psel: calibration_psb9k_psel_offset = {0}", calibration_psb9k_psel_offset);
                calibration_psb9k_x_a = calibration_psb9k_psel_offset;
                calibration_psb9k_x_b = calibration_nominal_power * 0.01f / power_ref * 0.64f * 32768f + calibration_psb9k_psel_offset;
                calibration_psb9k_x_c = calibration_nominal_power * 1f / power_ref * 0.64f * 32768f + calibration_psb9k_psel_offset;
                // The three readings captured by the psel handler at steps 1 to 3 use the same
                // scale. With the example ratings, a reading of 100 W gives 209.7152.
                calibration_psb9k_y_a = calibration_psb9k_actual_step1 * 1f / power_ref * 0.64f * 32768f;
                calibration_psb9k_y_b = calibration_psb9k_actual_step2 * 1f / power_ref * 0.64f * 32768f;
                calibration_psb9k_y_c = calibration_psb9k_actual_step3 * 1f / power_ref * 0.64f * 32768f;
                Debug.WriteLine("### Calibration ### psel: calibration_psb9k_x_a = {0}", calibration_psb9k_x_a);
                Debug.WriteLine("### Calibration ### psel: calibration_psb9k_x_b = {0}", calibration_psb9k_x_b);
                Debug.WriteLine("### Calibration ### psel: calibration_psb9k_x_c = {0}", calibration_psb9k_x_c);
                Debug.WriteLine("### Calibration ### psel: calibration_psb9k_y_a = {0}", calibration_psb9k_y_a);
                Debug.WriteLine("### Calibration ### psel: calibration_psb9k_y_b = {0}", calibration_psb9k_y_b);
                Debug.WriteLine("### Calibration ### psel: calibration_psb9k_y_c = {0}", calibration_psb9k_y_c);
                // The threshold is the scaled reading from step 2, which splits the two fitted
                // segments.
                calibration_psb9k_threshold = (float)(calibration_psb9k_y_b);
                calibration_psb9k_offset_small = (float)(calibration_psb9k_x_a * calibration_psb9k_y_b - calibration_psb9k_x_b * calibration_psb9k_y_a) / (float)(calibration_psb9k_y_b - calibration_psb9k_y_a);
                calibration_psb9k_offset_large = (float)(calibration_psb9k_x_b * calibration_psb9k_y_c - calibration_psb9k_x_c * calibration_psb9k_y_b) / (float)(calibration_psb9k_y_c - calibration_psb9k_y_b);
                calibration_psb9k_gain_small = (float)(calibration_psb9k_x_b - calibration_psb9k_x_a) / (float)(calibration_psb9k_y_b - calibration_psb9k_y_a) * 32768f;
                calibration_psb9k_gain_large = (float)(calibration_psb9k_x_c - calibration_psb9k_x_b) / (float)(calibration_psb9k_y_c - calibration_psb9k_y_b) * 32768f;
                // convert to int.
                ushort this_threshold = (ushort)(calibration_psb9k_threshold);
                short this_offset_small = (short)(calibration_psb9k_offset_small);
                short this_offset_large = (short)(calibration_psb9k_offset_large);
                ushort this_gain_small = (ushort)(calibration_psb9k_gain_small);
                ushort this_gain_large = (ushort)(calibration_psb9k_gain_large);
                Debug.WriteLine("### Calibration ### psel: this_threshold = {0}", this_threshold);
                Debug.WriteLine("### Calibration ### psel: this_offset_small = {0}", this_offset_small);
                Debug.WriteLine("### Calibration ### psel: this_offset_large = {0}", this_offset_large);
                Debug.WriteLine("### Calibration ### psel: this_gain_small = {0}", this_gain_small);
                Debug.WriteLine("### Calibration ### psel: this_gain_large = {0}", this_gain_large);
                // validate the gain
                calibration_psb9k_gain_small_norm = calibration_psb9k_gain_small / 32768f;
                calibration_psb9k_gain_large_norm = calibration_psb9k_gain_large / 32768f;
                Debug.WriteLine("### Calibration ### psel: gain_small_norm = {0}, gain_large_norm = {1}", calibration_psb9k_gain_small_norm, calibration_psb9k_gain_large_norm);
                // The tolerance band here, 0.8 to 1.2, is wider than the 0.9 to 1.1 used for csel
                // and cmon. A gain outside it is still only logged.
                if (calibration_psb9k_gain_small_norm < 0.8f || calibration_psb9k_gain_small_norm > 1.2f) Debug.WriteLine("### Calibration ### psel: gain_small_norm error!!!");
                if (calibration_psb9k_gain_large_norm < 0.8f || calibration_psb9k_gain_large_norm > 1.2f) Debug.WriteLine("### Calibration ### psel: gain_large_norm error!!!");
                // write the register one by one
                ushort reg_addr = 0x02E4;   // 740
                // This uses the same layout as the other blocks: threshold, two signed offsets,
                // then two unsigned gains. No write result is checked.
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (ushort)(reg_addr), this_threshold);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (ushort)(reg_addr + 1), this_offset_small);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (ushort)(reg_addr + 2), this_offset_large);
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (ushort)(reg_addr + 3), this_gain_small);
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (ushort)(reg_addr + 4), this_gain_large);
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_psel_calculate_send() exception!");
            }
        }
    }
}
