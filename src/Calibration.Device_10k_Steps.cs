/*
 * Runs the step-by-step device calibration inside the Calibration form for three model types (0
 * PSB, 1 PSI, 2 ELR in the switch comments) and three modes held in
 * calibration_device_10k_mode_system (1 actual voltage, 2 actual voltage sense, 3 current). The
 * next-handlers advance calibration_device_10k_step_num and, for the step they reach, write level
 * numbers to register 706 and user-entered measured values to register 690 through GlobalVar
 * helpers. The instruction method maps the same model type, mode and step to the instruction text,
 * the step label and the state of the measured-value panel. A value typed while one step is shown
 * is sent by the handler of the following step. At the end of a mode the handler either moves
 * mode_system on and resets step_num to 0, or calls the stop handler, depending on
 * calibration_device_10k_mode_user_select.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Calibration : Form
    {
        /// <summary>
        /// Set the calibration instruction.
        /// </summary>
        private void calibration_device_10k_next_set_instruction()
        {
            // Per-call reset: the percent part of the label starts empty and the measure flag
            // starts false. Any step branch that does not set them therefore shows no percent and
            // does not reopen the measure panel.
            string instruction = "";
            calibration_device_10k_percent_string = "";
            calib_enter_measured_flag_10K = false;

            // Runs before the switch, so every step starts from the cleared state. The panel is
            // switched back on further down only when a branch below sets
            // calib_enter_measured_flag_10K.
            calibration_device_10k_clear_hide_measure_panel();

            try
            {
                // The outer switch picks the model type and the inner switch picks the mode, and
                // each branch maps step_num to one instruction string. A step number with no
                // branch leaves instruction as the empty string, so the instruction box is cleared
                // without any log.
                switch (calibration_device_10k_model_type)
                {
                    case 0:     // PSB
                        switch (calibration_device_10k_mode_system)
                        {
                            // Mode 1 covers steps 0 to 3. Steps 1 and 2 ask for a measured value
                            // at the two percent strings. The value entered at step 1 is sent by
                            // the actual-voltage handler when it moves to step 2, and the step 2
                            // value when it moves to step 3.
                            case 1:
                                if (calibration_device_10k_step_num == 0)
                                {
                                    instruction = calibration_instruct_device_10k_PSB_mode_1_start;
                                }
                                else if (1 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_001;
                                    instruction = calibration_instruct_device_10k_PSB_mode_1_step1;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (2 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_100;
                                    instruction = calibration_instruct_device_10k_PSB_mode_1_step2;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (3 == calibration_device_10k_step_num)
                                {
                                    // Step 3 closes mode 1. With user select 1 the handler leaves
                                    // mode 1 at step 3 and calls the stop handler, so this branch
                                    // shows the completion text. Otherwise the mode 2 start text
                                    // appears, which is the same text mode 2 shows at step 0.
                                    instruction = calibration_instruct_device_10k_PSB_mode_2_start;
                                    if (1 == calibration_device_10k_mode_user_select)
                                        instruction = calibration_instruct_device_10k_complete;
                                }
                                break;

                            // Mode 2 mirrors mode 1 with its own texts. Here user select 2, not 1,
                            // turns step 3 into the completion text, matching the value the sense
                            // handler uses to stop after this mode.
                            case 2:
                                if (calibration_device_10k_step_num == 0)
                                {
                                    instruction = calibration_instruct_device_10k_PSB_mode_2_start;
                                }
                                else if (1 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_001;
                                    instruction = calibration_instruct_device_10k_PSB_mode_2_step1;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (2 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_100;
                                    instruction = calibration_instruct_device_10k_PSB_mode_2_step2;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (3 == calibration_device_10k_step_num)
                                {
                                    instruction = calibration_instruct_device_10k_PSB_mode_3_start;
                                    if (2 == calibration_device_10k_mode_user_select)
                                        instruction = calibration_instruct_device_10k_complete;
                                }
                                break;

                            // Mode 3 has two measuring pairs split by instruction-only steps.
                            // Steps 2/3 and 5/6 ask for values, while steps 1 and 4 only show
                            // text. The current handler sends each entered value one step later,
                            // e.g. the step 5 value at step 6 just before level 6.
                            case 3:
                                if (calibration_device_10k_step_num == 0)
                                {
                                    instruction = calibration_instruct_device_10k_PSB_mode_3_start;
                                }
                                else if (1 == calibration_device_10k_step_num)
                                {
                                    instruction = calibration_instruct_device_10k_PSB_mode_3_step1;
                                }
                                else if (2 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_001;
                                    instruction = calibration_instruct_device_10k_PSB_mode_3_step2;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (3 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_100;
                                    instruction = calibration_instruct_device_10k_PSB_mode_3_step3;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (4 == calibration_device_10k_step_num)
                                {
                                    // Step 4 asks for no value, so the percent part stays empty
                                    // and the label ends right after the colon.
                                    calibration_device_10k_percent_string = "";
                                    instruction = calibration_instruct_device_10k_PSB_mode_3_step4;
                                }
                                else if (5 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_001;
                                    instruction = calibration_instruct_device_10k_PSB_mode_3_step5;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (6 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_100;
                                    instruction = calibration_instruct_device_10k_PSB_mode_3_step6;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (7 == calibration_device_10k_step_num)
                                {
                                    // Step 7 is where the current handler ends. It sends the step
                                    // 6 value and level 7 there and then calls the stop handler,
                                    // so the completion text belongs to this step.
                                    instruction = calibration_instruct_device_10k_complete;
                                }
                                break;

                            // An unknown mode only writes a debug line. Instruction stays empty
                            // and the code after the switch still runs.
                            default:
                                Debug.WriteLine("### Calibration ### PSB next instruction calibration_device_10k_mode error!");
                                break;
                        }
                        break;

                    // PSI uses the same step layout as PSB in modes 1 and 2, including user select
                    // 1 and 2 as the values that end the run after those modes. Its mode 3 is
                    // shorter, as shown below.
                    case 1:     // PSI
                        switch (calibration_device_10k_mode_system)
                        {
                            case 1:
                                if (calibration_device_10k_step_num == 0)
                                {
                                    instruction = calibration_instruct_device_10k_PSI_mode_1_start;
                                }
                                else if (1 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_001;
                                    instruction = calibration_instruct_device_10k_PSI_mode_1_step1;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (2 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_100;
                                    instruction = calibration_instruct_device_10k_PSI_mode_1_step2;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (3 == calibration_device_10k_step_num)
                                {
                                    instruction = calibration_instruct_device_10k_PSI_mode_2_start;
                                    // Same rule as PSB mode 1: user select 1 ends the run here and
                                    // shows the completion text instead of the mode 2 start text.
                                    if (1 == calibration_device_10k_mode_user_select)
                                        instruction = calibration_instruct_device_10k_complete;
                                }
                                break;

                            case 2:
                                if (calibration_device_10k_step_num == 0)
                                {
                                    instruction = calibration_instruct_device_10k_PSI_mode_2_start;
                                }
                                else if (1 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_001;
                                    instruction = calibration_instruct_device_10k_PSI_mode_2_step1;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (2 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_100;
                                    instruction = calibration_instruct_device_10k_PSI_mode_2_step2;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (3 == calibration_device_10k_step_num)
                                {
                                    instruction = calibration_instruct_device_10k_PSI_mode_3_start;
                                    // User select 2 ends the PSI run after the sense mode. Any
                                    // other value shows the start text of the current mode.
                                    if (2 == calibration_device_10k_mode_user_select)
                                        instruction = calibration_instruct_device_10k_complete;
                                }
                                break;

                            // PSI mode 3 has one instruction-only step (1), one measuring pair
                            // (steps 2 and 3 at the two percent strings) and the completion text
                            // at step 4.
                            case 3:
                                if (calibration_device_10k_step_num == 0)
                                {
                                    instruction = calibration_instruct_device_10k_PSI_mode_3_start;
                                }
                                else if (1 == calibration_device_10k_step_num)
                                {
                                    instruction = calibration_instruct_device_10k_PSI_mode_3_step1;
                                }
                                else if (2 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_001;
                                    instruction = calibration_instruct_device_10k_PSI_mode_3_step2;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (3 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_100;
                                    instruction = calibration_instruct_device_10k_PSI_mode_3_step3;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (4 == calibration_device_10k_step_num)
                                {
                                    instruction = calibration_instruct_device_10k_complete;
                                }
                                break;

                            default:
                                Debug.WriteLine("### Calibration ### PSI next instruction calibration_device_10k_mode error!");
                                break;
                        }
                        break;

                    // ELR modes 1 and 2 repeat the PSB/PSI pattern. In mode 3, steps 1 and 2 are
                    // both instruction-only, the measuring pair is steps 3 and 4, and step 5 shows
                    // completion.
                    case 2:     // ELR
                        switch (calibration_device_10k_mode_system)
                        {
                            case 1:
                                if (calibration_device_10k_step_num == 0)
                                {
                                    instruction = calibration_instruct_device_10k_ELR_mode_1_start;
                                }
                                else if (1 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_001;
                                    instruction = calibration_instruct_device_10k_ELR_mode_1_step1;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (2 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_100;
                                    instruction = calibration_instruct_device_10k_ELR_mode_1_step2;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (3 == calibration_device_10k_step_num)
                                {
                                    instruction = calibration_instruct_device_10k_ELR_mode_2_start;
                                    // User select 1 ends the ELR run after mode 1, just as for the
                                    // other model types.
                                    if (1 == calibration_device_10k_mode_user_select)
                                        instruction = calibration_instruct_device_10k_complete;
                                }
                                break;

                            case 2:
                                if (calibration_device_10k_step_num == 0)
                                {
                                    instruction = calibration_instruct_device_10k_ELR_mode_2_start;
                                }
                                else if (1 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_001;
                                    instruction = calibration_instruct_device_10k_ELR_mode_2_step1;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (2 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_100;
                                    instruction = calibration_instruct_device_10k_ELR_mode_2_step2;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (3 == calibration_device_10k_step_num)
                                {
                                    instruction = calibration_instruct_device_10k_ELR_mode_3_start;
                                    // User select 2 ends the ELR run after mode 2. Otherwise the
                                    // mode 3 start text is shown.
                                    if (2 == calibration_device_10k_mode_user_select)
                                        instruction = calibration_instruct_device_10k_complete;
                                }
                                break;

                            case 3:
                                if (calibration_device_10k_step_num == 0)
                                {
                                    instruction = calibration_instruct_device_10k_ELR_mode_3_start;
                                }
                                else if (1 == calibration_device_10k_step_num)
                                {
                                    instruction = calibration_instruct_device_10k_ELR_mode_3_step1;
                                }
                                else if (2 == calibration_device_10k_step_num)
                                {
                                    instruction = calibration_instruct_device_10k_ELR_mode_3_step2;
                                }
                                else if (3 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_001;
                                    instruction = calibration_instruct_device_10k_ELR_mode_3_step3;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (4 == calibration_device_10k_step_num)
                                {
                                    calibration_device_10k_percent_string = calib_device_10k_percent_100;
                                    instruction = calibration_instruct_device_10k_ELR_mode_3_step4;
                                    calib_enter_measured_flag_10K = true;
                                }
                                else if (5 == calibration_device_10k_step_num)
                                {
                                    instruction = calibration_instruct_device_10k_complete;
                                }
                                break;

                            default:
                                Debug.WriteLine("### Calibration ### ELR next instruction calibration_device_10k_mode error!");
                                break;
                        }
                        break;

                    // An unknown model type logs and leaves instruction empty. The value box, the
                    // measured value and both labels are still updated below.
                    default:
                        Debug.WriteLine("### Calibration ### calibration_device_10k_next_set_instruction() calibration_device_10k_model_type error!");
                        break;
                }

                // The entry box and the stored value are cleared on every step, so the value for a
                // measuring step has to be entered while that step is shown. If the field is not
                // set again before the next handler call, that handler sends 0.0f.
                textBox_device_10k_measured_value.Text = "";
                // Reset together with the text box so the stored float and the visible entry match
                // at the start of each step.
                calibration_device_10k_measured_value = 0.0f;

                // Show the measure panel when a measured value is needed.
                if (calib_enter_measured_flag_10K == true)
                {
                    // Visible and Enabled are both set so the panel can take input. Steps without
                    // the flag leave the panel as the clear call at the top left it.
                    panel_device_10k_enter_measure.Visible = true;
                    panel_device_10k_enter_measure.Enabled = true;
                }

                // Assign instruction.
                richTextBox_device_10k_instruction.Text = instruction;

                // Assign mode.
                switch (calibration_device_10k_mode_system)
                {
                    // The mode text depends only on mode_system, not on the model type, so PSB,
                    // PSI and ELR share these three language strings.
                    case 1:
                        calibration_device_10k_mode_string = GlobalVar.language_general_actual_voltage;
                        break;
                
                    case 2:
                        calibration_device_10k_mode_string = GlobalVar.language_calib_basic_actual_voltage_sense;
                        break;
                
                    case 3:
                        calibration_device_10k_mode_string = GlobalVar.language_general_current;
                        break;
                
                    default:
                        // On an unknown mode, calibration_device_10k_mode_string keeps whatever it
                        // held before, so the label repeats the previous mode text.
                        Debug.WriteLine("### Calibration ### calibration_device_10k_start_set_instruction() mode error!");
                        break;
                }

                // The label is the mode text, a colon and a space, then the percent text. For
                // example, PSB mode 3 step 2 gives the current text followed by ": " and
                // calib_device_10k_percent_001, while mode 3 step 4 gives the current text
                // followed only by ": ".
                label_device_10k_step.Text = calibration_device_10k_mode_string + ": " + calibration_device_10k_percent_string;
            }
            catch
            {
                // Any exception ends the update at the point where it happened. Controls already
                // changed stay changed, and the exception is only logged, not rethrown.
                Debug.WriteLine("### Calibration ### calibration_device_10k_next_set_instruction() exception!");
            }
        }

        /// <summary>
        /// Send the calibration level cmd.
        /// </summary>
        /// <param name="calib_level">calibration level</param>
        private bool calibration_device_10k_send_level_cmd(ushort calib_level)
        {
            // Makes one attempt with no retry and no wait window. The result of the register write
            // is returned directly: true on success, false on a failed write or an exception.
            bool send_state = true;

            try
            {
                // Delay before sending.
                System.Threading.Thread.Sleep(20);

                // Send the level.
                send_state = GlobalVar.write_single_register(device_index, calib_level, 706);

                // If the send fails -> not_recieve
                if (send_state == false)
                {
                    // calib_level is passed as the format argument, so the log names the level
                    // whose write failed.
                    Debug.WriteLine("### Calibration ### Device 10K CMD level {0} reply error!", calib_level);
                    return false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_device_10k_send_level_cmd() exception!");
                // An exception is reported the same way as a failed write, so callers cannot tell
                // the two apart.
                return false;
            }
        }

        /// <summary>
        /// Send the level, when it's ready, continue sending, if no answer, error.
        /// If not ready, must delay a period of time, start checking if is ready
        /// </summary>
        /// <param name="calib_level">calibration level</param>
        private bool calibration_device_10k_wait_level_cmd_ready(ushort calib_level)
        {
            // Each pass waits first and then writes the level to register 706. The loop ends on
            // the first write that reports success, so one successful attempt is enough.
            bool send_state = true;
            // Counts write attempts, including the one that succeeds, and is compared against
            // check_times after every write.
            int check_wait_counter = 0;
            int check_times = 20;       // 500 ms * 20 = 10 s -> telegram delay and EA10000 wait about 2 sec.

            try
            {
                // Show the waiting window while the device processes the level.
                Calibration_Wait_10k instance = new Calibration_Wait_10k(GlobalVar.language_calib_instruct_device_10k_in_progress);
                // Opened with Show, which does not block, so the loop below runs while the window
                // is up. It is closed on both the success path and the timeout path.
                instance.Show();

                // Send the command and wait for the response.
                send_state = false;
                // send_state is forced to false just above, so the body runs at least once even
                // though the variable was initialised to true.
                while (send_state == false)
                {
                    // Wait before sending.
                    GlobalVar.sleep_with_doevent(500, 50);

                    // Send the level.
                    send_state = GlobalVar.write_single_register(device_index, calib_level, 706);

                    // If not writes successfully (no response), then increments and waits.
                    check_wait_counter++;

                    // Give up after too many attempts.
                    if (check_wait_counter >= check_times)
                    {
                        // Reached after the twentieth attempt. The wait window is closed before
                        // returning false, and the calling handler then returns false without
                        // sending any later commands of its step.
                        Debug.WriteLine("### Calibration ### calibration_device_10k_wait_level_cmd_ready() timeout!");
                        instance.Close();
                        return false;
                    }
                }

                // The write succeeded, so the window is closed and the caller can move on to its
                // next command.
                instance.Close();
                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_device_10k_wait_level_cmd_ready() exception!");
                // On an exception the method returns false here without calling Close on the wait
                // window.
                return false;
            }
        }

        /// <summary>
        /// Send calibration Measured Value
        /// </summary>
        /// <param name="measured_value">measured_value</param>
        private bool calibration_device_10k_send_measured_value(float measured_value)
        {
            bool send_state = true;

            try
            {
                // In demo mode nothing is converted or written and success is reported, so the
                // measured-value part of each handler step always passes.
                if (GlobalVar.boolDemoMode == true)
                    return true;

                // Delay before sending.
                System.Threading.Thread.Sleep(20);

                // Convert and send the value.
                uint temp_value = GlobalVar.convert_float_to_uint32(measured_value);
                // The float is converted by GlobalVar.convert_float_to_uint32 and written to
                // register address 690 with the multiple-register uint32 helper. Every handler
                // sends its entered values through this one address.
                send_state = GlobalVar.write_multiple_register_data_uint32(device_index, temp_value, 690);

                // Failed to send
                if (send_state == false)
                {
                    // One retry after a 30 ms pause, reusing the same converted value. A second
                    // failure logs the original float and returns false, which makes the calling
                    // handler return false before its level command.
                    System.Threading.Thread.Sleep(30);
                    send_state = GlobalVar.write_multiple_register_data_uint32(device_index, temp_value, 690);
                    if (send_state == false)
                    {
                        Debug.WriteLine("### Calibration ### calibration_device_10k_send_measured_value() reply error! measured_value = {0}", measured_value);
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_device_10k_send_measured_value() exception!");
                // An exception reports false just like a failed write, so the calling handler
                // stops at the same point.
                return false;
            }
        }

        #region Mode PSB

        /// <summary>
        /// Mode PSB, Actual Voltage, Determine the next step.
        /// </summary>
        private bool calibration_device_10k_PSB_next_handler_actual_voltage()
        {
            // Holds the result of each send in turn. Every send is checked immediately, so no
            // later command of the step goes out after a failure.
            bool send_state = false;

            // Determine the next step.
            try
            {
                // step_num is advanced before any command is sent. A false return therefore leaves
                // step_num at the new value even though not all of that step's commands went
                // through.
                calibration_device_10k_step_num++;
                // Step 1 sends levels 1 and 2 back to back, each through the wait-and-retry
                // method. If level 1 times out, level 2 is not sent.
                if (1 == calibration_device_10k_step_num)
                {
                    // Send the corresponding level cmd.
                    // Wait for the response.
                    calibration_device_10k_level = 1;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 5: Set level 1");

                    // Send the corresponding level cmd.
                    // Wait for the response.
                    calibration_device_10k_level = 2;
                    // Level 2 goes out only after level 1 was written successfully. This pairing
                    // matches step 1 of the instruction, which then asks for the first measured
                    // value.
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 6: Set level 2");
                }
                else if (2 == calibration_device_10k_step_num)
                {
                    // Send the measured value.
                    // Valid response is checked.
                    send_state = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    // The value sent here was entered while the step 1 instruction (first percent
                    // string) was shown. If it is not accepted, the method returns before level 3.
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 7: Send measured value {0}", calibration_device_10k_measured_value);

                    // Send the corresponding level cmd.
                    const ushort level = 3;
                    // The level is stored in the shared calibration_device_10k_level field before
                    // sending, so that field reflects the last level attempted, not only the last
                    // one that succeeded.
                    calibration_device_10k_level = level;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 8: Set level 3");
                }
                else if (3 == calibration_device_10k_step_num)
                {
                    // Send the measured value.
                    // Valid response is checked.
                    send_state = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    // This is the value entered at step 2 (second percent string). Level 4 follows
                    // it and closes the actual-voltage part.
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 9: Send measured value {0}", calibration_device_10k_measured_value);

                    // Send the corresponding level cmd.
                    const ushort level = 4;
                    calibration_device_10k_level = level;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 10: Set level 4. End of Actual voltage calibration");

                    // Determine the next mode based on the user selection.
                    // User select on screen.
                    if (calibration_device_10k_mode_user_select == 0)
                    {
                        // With user select 0 the run continues: mode_system goes from 1 to 2 and
                        // step_num to 0. The instruction method maps that state to the start text
                        // of the sense mode.
                        calibration_device_10k_mode_system++;
                        calibration_device_10k_step_num = 0;
                        Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 11: Connect DUT remote sense");
                    }
                    else if (calibration_device_10k_mode_user_select == 1)
                    {
                        // User select 1 ends the run after this mode. step_num stays at 3, which
                        // the instruction method maps to the completion text for mode 1.
                        Debug.WriteLine("### Calibration ### 10K PSB Actual_Voltage calibration complete.");
                        calibration_device_10k_stop_handler();
                    }
                    else
                        Debug.WriteLine("### Calibration ### 10K PSB Actual_Voltage calibration_device_10k_mode_user_select error!");
                }
                else
                {
                    // Step numbers above 3 only log, and the method still returns true, so callers
                    // see success even though nothing was sent.
                    Debug.WriteLine("### Calibration ### 10K PSB Actual_Voltage step num error, step num = {0}", calibration_device_10k_step_num);
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_device_10k_PSB_next_handler_actual_voltage() exception!");
                // An exception returns false, the same result as a failed send.
                return false;
            }
        }

        /// <summary>
        /// Mode PSB, Actual Voltage Sense, Determine the next step.
        /// </summary>
        private bool calibration_device_10k_PSB_next_handler_actual_voltage_sense()
        {
            bool send_state = false;

            // Determine the next step.
            try
            {
                // Same step layout and levels 1 to 4 as the actual-voltage handler. The
                // differences are the log procedure numbers and the user select value that ends
                // the run.
                calibration_device_10k_step_num++;
                if (1 == calibration_device_10k_step_num)
                {
                    // Send the corresponding level cmd.
                    // Wait for the response.
                    calibration_device_10k_level = 1;
                    // Step 1 of the sense mode again sends levels 1 and 2 in order, each waiting
                    // for a successful write. A timeout on level 1 returns false before level 2.
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 12: Set level 1");

                    // Send the corresponding level cmd.
                    // Wait for the response.
                    calibration_device_10k_level = 2;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 13: Set level 2");
                }
                else if (2 == calibration_device_10k_step_num)
                {
                    // Send the measured value.
                    // Valid response is checked.
                    send_state = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    // Value entered at step 1 of the sense mode (first percent string). Level 3 is
                    // sent only after this value is accepted.
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 14: Send measured value {0}", calibration_device_10k_measured_value);

                    // Send the corresponding level cmd.
                    const ushort level = 3;
                    calibration_device_10k_level = level;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 15: Set level 3");
                }
                else if (3 == calibration_device_10k_step_num)
                {
                    // Send the measured value.
                    // Valid response is checked.
                    send_state = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    // Value entered at step 2 of the sense mode (second percent string), followed
                    // by level 4, which ends the sense steps.
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 16: Send measured value {0}", calibration_device_10k_measured_value);

                    // Send the corresponding level cmd.
                    const ushort level = 4;
                    calibration_device_10k_level = level;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 17: Set level 4");

                    // Determine the next mode based on the user selection.
                    // User select on screen.
                    if (calibration_device_10k_mode_user_select == 0)
                    {
                        // With user select 0 the run continues into mode 3 (current) at step 0,
                        // whose instruction is the mode 3 start text.
                        calibration_device_10k_mode_system++;
                        calibration_device_10k_step_num = 0;
                        Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 18: Setup AUX");
                    }
                    else if (2 == calibration_device_10k_mode_user_select)
                    {
                        // Here the stopping value is 2. A user select of 1 falls through to the
                        // error log below and leaves the state at mode 2 step 3.
                        Debug.WriteLine("### Calibration ### 10K PSB Actual_Voltage_Sense calibration complete.");
                        calibration_device_10k_stop_handler();
                    }
                    else
                        Debug.WriteLine("### Calibration ### 10K PSB Actual_Voltage_Sense calibration_device_10k_mode_user_select error!");
                }
                else
                {
                    // Step numbers above 3 only log and still return true.
                    Debug.WriteLine("### Calibration ### 10K PSB Actual_Voltage_Sense step num error, step num = {0}", calibration_device_10k_step_num);
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_device_10k_PSB_next_handler_actual_voltage_sense() exception!");
                return false;
            }
        }

        /// <summary>
        /// Mode PSB, Current, Determine the next step.
        /// </summary>
        private bool calibration_device_10k_PSB_next_handler_current()
        {
            bool send_state = false;

            // Determine the next step.
            try
            {
                // The current mode runs steps 1 to 7 and sends each entered value one step after
                // the step that asked for it. Step 3 sends the step 2 value, step 4 the step 3
                // value, step 6 the step 5 value and step 7 the step 6 value.
                calibration_device_10k_step_num++;
                if (1 == calibration_device_10k_step_num)
                {
                    // Send the corresponding level cmd.
                    // Wait for the response.
                    calibration_device_10k_level = 1;
                    // Step 1 sends only level 1, matching the step 1 instruction, which asks for
                    // no measurement.
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 19: Set level 1");
                    // This second log line has no command of its own in this method. Level 1 is
                    // the only write in step 1.
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 20: Set AUX output ON");
                }
                else if (2 == calibration_device_10k_step_num)
                {
                    // Send the corresponding level cmd.
                    // Wait for the response.
                    calibration_device_10k_level = 2;
                    // Step 2 sends levels 2 and 3 in order. Level 3 is skipped if level 2 times
                    // out.
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 21: Set level 2");

                    // Send the corresponding level cmd.
                    // Wait for the response.
                    calibration_device_10k_level = 3;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 22: Set level 3");
                }
                else if (3 == calibration_device_10k_step_num)
                {
                    // Send the measured value.
                    // Valid response is checked.
                    send_state = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    // Step 3 sends the value entered at step 2 (first percent string) and then
                    // level 4.
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 23: Send measured value {0}", calibration_device_10k_measured_value);

                    // Send the corresponding level cmd.
                    const ushort level = 4;
                    calibration_device_10k_level = level;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 24: Set level 4");
                }
                else if (4 == calibration_device_10k_step_num)
                {
                    // Send the measured value.
                    // Valid response is checked.
                    // NO send the level, NO wait.
                    send_state = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    // Step 4 sends only the value entered at step 3 (second percent string). No
                    // level is written and no wait window appears, so this step finishes after the
                    // single register write and its possible retry.
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 25: Send measured value {0}", calibration_device_10k_measured_value);
                }
                else if (5 == calibration_device_10k_step_num)
                {
                    // Send the corresponding level cmd.
                    // Wait for the response.
                    calibration_device_10k_level = 5;
                    // Step 5 sends only level 5. The step 5 instruction then asks for the next
                    // first-percent value.
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 26: Set level 5");
                }
                else if (6 == calibration_device_10k_step_num)
                {
                    // Send the measured value.
                    // Valid response is checked.
                    send_state = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    // Step 6 sends the value entered at step 5, then level 6.
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 27: Send measured value {0}", calibration_device_10k_measured_value);

                    // Send the corresponding level cmd.
                    const ushort level = 6;
                    calibration_device_10k_level = level;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 28: Set level 6");
                }
                else if (7 == calibration_device_10k_step_num)
                {
                    // Send the measured value.
                    // Valid response is checked.
                    send_state = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    // Step 7 sends the value entered at step 6, then the final level 7.
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 29: Send measured value {0}", calibration_device_10k_measured_value);

                    // Send the corresponding level cmd.
                    const ushort level = 7;
                    calibration_device_10k_level = level;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSB 10K: Procedure 30: Set level 7");

                    // Give the device time to finish.
                    GlobalVar.sleep_with_doevent(1000, 50);
                    
                    // Unlike the two voltage handlers, this mode has no user-select check, so
                    // reaching step 7 with all writes accepted always ends the run. The stop
                    // handler runs first, then the remote command with 0.
                    Debug.WriteLine("### Calibration ### 10K PSB Current calibration complete.");
                    calibration_device_10k_stop_handler();

                    // Device go to the working state
                    GlobalVar.send_remote_command(device_index, 0);
                }
                else
                {
                    // Steps beyond 7 only log and return true.
                    Debug.WriteLine("### Calibration ### 10K PSB Current step num error, step num = {0}", calibration_device_10k_step_num);
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_device_10k_PSB_next_handler_current() exception!");
                // An exception returns false, the same result as a failed send in any step.
                return false;
            }
        }

        #endregion
        #region Mode PSI

        /// <summary>
        /// Mode PSI, Actual Voltage, Determine the next step.
        /// </summary>
        private bool calibration_device_10k_PSI_next_handler_actual_voltage()
        {
            bool send_state = false;

            // Determine the next step.
            try
            {
                // PSI actual voltage uses the same steps and levels as the PSB version. Step 1
                // writes levels 1 and 2, step 2 writes a value and level 3, and step 3 writes a
                // value and level 4. step_num is advanced before any send.
                calibration_device_10k_step_num++;
                if (1 == calibration_device_10k_step_num)
                {
                    // Send the corresponding level cmd.
                    // Wait for the response.
                    calibration_device_10k_level = 1;
                    // Level 1 is followed by level 2 only if its write succeeded within the wait
                    // loop.
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 5: Set level 1");

                    // Send the corresponding level cmd.
                    // Wait for the response.
                    calibration_device_10k_level = 2;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 6: Set level 2");
                }
                else if (2 == calibration_device_10k_step_num)
                {
                    // Send the measured value.
                    // Valid response is checked.
                    send_state = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    // Sends the value entered at step 1 (first percent string). A failure returns
                    // before level 3.
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 7: Send measured value {0}", calibration_device_10k_measured_value);

                    // Send the corresponding level cmd.
                    const ushort level = 3;
                    calibration_device_10k_level = level;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 8: Set level 3");
                }
                else if (3 == calibration_device_10k_step_num)
                {
                    // Send the measured value.
                    // Valid response is checked.
                    send_state = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    // Sends the value entered at step 2 (second percent string), then level 4,
                    // which ends the PSI actual-voltage part.
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 9: Send measured value {0}", calibration_device_10k_measured_value);

                    // Send the corresponding level cmd.
                    const ushort level = 4;
                    calibration_device_10k_level = level;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 10: Set level 4. End of Actual voltage calibration");

                    // Determine the next mode based on the user selection.
                    // User select on screen.
                    if (calibration_device_10k_mode_user_select == 0)
                    {
                        // User select 0 moves to mode 2 at step 0, which shows the PSI sense-mode
                        // start text.
                        calibration_device_10k_mode_system++;
                        calibration_device_10k_step_num = 0;
                        Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 11: Connect DUT remote sense");
                    }
                    else if (calibration_device_10k_mode_user_select == 1)
                    {
                        // User select 1 stops here. step_num stays at 3, which maps to the PSI
                        // completion text for mode 1.
                        Debug.WriteLine("### Calibration ### 10K PSI Actual_Voltage calibration complete.");
                        calibration_device_10k_stop_handler();
                    }
                    else
                        Debug.WriteLine("### Calibration ### 10K PSI Actual_Voltage calibration_device_10k_mode_user_select error!");
                }
                else
                {
                    // Out-of-range steps only log and still return true.
                    Debug.WriteLine("### Calibration ### 10K PSI Actual_Voltage step num error, step num = {0}", calibration_device_10k_step_num);
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_device_10k_PSI_next_handler_actual_voltage() exception!");
                return false;
            }
        }

        /// <summary>
        /// Mode PSI, Actual Voltage Sense, Determine the next step.
        /// </summary>
        private bool calibration_device_10k_PSI_next_handler_actual_voltage_sense()
        {
            bool send_state = false;

            // Determine the next step.
            try
            {
                // PSI sense mode repeats the PSB sense sequence: levels 1 and 2 at step 1, value
                // plus level 3 at step 2, value plus level 4 at step 3.
                calibration_device_10k_step_num++;
                if (1 == calibration_device_10k_step_num)
                {
                    // Send the corresponding level cmd.
                    // Wait for the response.
                    calibration_device_10k_level = 1;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 12: Set level 1");

                    // Send the corresponding level cmd.
                    // Wait for the response.
                    calibration_device_10k_level = 2;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 13: Set level 2");
                }
                else if (2 == calibration_device_10k_step_num)
                {
                    // Send the measured value.
                    // Valid response is checked.
                    send_state = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    // The value entered at step 1 goes out first. A failure returns before level 3
                    // is attempted.
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 14: Send measured value {0}", calibration_device_10k_measured_value);

                    // Send the corresponding level cmd.
                    const ushort level = 3;
                    calibration_device_10k_level = level;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 15: Set level 3");
                }
                else if (3 == calibration_device_10k_step_num)
                {
                    // Send the measured value.
                    // Valid response is checked.
                    send_state = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    // The value entered at step 2 goes out, then level 4, before the user select
                    // decides what follows.
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 16: Send measured value {0}", calibration_device_10k_measured_value);

                    // Send the corresponding level cmd.
                    const ushort level = 4;
                    calibration_device_10k_level = level;
                    send_state = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (send_state == false)
                        return false;
                    Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 17: Set level 4");

                    // Determine the next mode based on the user selection.
                    // User select on screen.
                    if (calibration_device_10k_mode_user_select == 0)
                    {
                        // User select 0 advances to mode 3 at step 0, where the PSI current-mode
                        // start text is shown.
                        calibration_device_10k_mode_system++;
                        calibration_device_10k_step_num = 0;
                        Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 18: Setup AUX");
                    }
                    else if (2 == calibration_device_10k_mode_user_select)
                    {
                        // User select 2 ends the PSI run after the sense mode. Any other value
                        // logs below and leaves mode 2 at step 3.
                        Debug.WriteLine("### Calibration ### 10K PSI Actual_Voltage_Sense calibration complete.");
                        calibration_device_10k_stop_handler();
                    }
                    else
                        Debug.WriteLine("### Calibration ### 10K PSI Actual_Voltage_Sense calibration_device_10k_mode_user_select error!");
                }
                else
                {
                    // Step numbers above 3 only log and still return true.
                    Debug.WriteLine("### Calibration ### 10K PSI Actual_Voltage_Sense step num error, step num = {0}", calibration_device_10k_step_num);
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_device_10k_PSI_next_handler_actual_voltage_sense() exception!");
                // An exception returns false, the same result as a failed send.
                return false;
            }
        }

        #endregion
    }
}
