/*
 * Drives the Next, Stop, Save and error-code controls of the 10K device calibration panel as a
 * click-by-click state machine. Each Next click is routed by calibration_device_10k_model_type (0,
 * 1 or 2) and calibration_device_10k_mode_system (1 to 3) to one stage handler. That handler
 * advances calibration_device_10k_step_num, sets device levels through
 * calibration_device_10k_wait_level_cmd_ready and sends calibration_device_10k_measured_value. A
 * handler that returns false makes the click do an error stop, while a handler that reaches its
 * last step calls calibration_device_10k_stop_handler itself. The stop handler reads the error
 * code, turns the output off, rewinds mode and step for the next run, reports the outcome and
 * clears the stop flags and calibration_running.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Calibration : Form
    {
        #region Event handlers

        #region 10K Device Calibration

        #region Voltage Calibration Handlers







        #region Current Calibration Handlers
        /// <summary>
        /// Runs the current stage for model type 1 in four Next clicks: step 1 sets level 1, step 2
        /// sets levels 2 then 3, and steps 3 and 4 each send the measured value before setting
        /// level 4 and level 7 respectively. It never checks
        /// calibration_device_10k_mode_user_select, so finishing step 4 always ends the run. It
        /// returns false on the first failed device call or on any exception.
        /// </summary>
        private bool calibration_device_10k_PSI_next_handler_current()
        {
            bool b = false;

            try
            {
                // Incremented before any device call, so a failure leaves the counter already
                // advanced; the error stop path then resets it to 0.
                calibration_device_10k_step_num++;

                if (1 == calibration_device_10k_step_num)
                {
                    calibration_device_10k_level = 1;
                    // A false result aborts this click with false, which
                    // button_device_10k_next_Click turns into an error stop.
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 19: Set level 1");
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 20: Set AUX output ON");
                }
                else if (2 == calibration_device_10k_step_num)
                {
                    calibration_device_10k_level = 2;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 21: Set level 2");

                    calibration_device_10k_level = 3;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 22: Set level 3");
                }
                else if (3 == calibration_device_10k_step_num)
                {
                    // Sends whatever calibration_device_10k_measured_value holds at click time, so
                    // the reading for the level set on the previous click must be entered before
                    // pressing Next.
                    b = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 23: Send measured value {0}", calibration_device_10k_measured_value);

                    calibration_device_10k_level = 4;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 24: Set level 4");
                }
                else if (4 == calibration_device_10k_step_num)
                {
                    b = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 25: Send measured value {0}", calibration_device_10k_measured_value);

                    calibration_device_10k_level = 7;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> PSI 10K: Procedure 26: Set level 7");

                    // Pause before ending the run, through GlobalVar.sleep_with_doevent.
                    GlobalVar.sleep_with_doevent(1000, 50);

                    System.Diagnostics.Debug.WriteLine("### Calibration ### 10K PSI Current calibration complete.");

                    // Neither stop flag is set on this path, so the stop handler skips the coil
                    // write, shows the completion message and calls
                    // calibration_device_10k_enable_buttons(3).
                    calibration_device_10k_stop_handler();
                    // Sent after the stop handler has already sent output command 0.
                    GlobalVar.send_remote_command(device_index, (int)0);
                }
                else
                {
                    // Reached if Next is clicked again after step 4 without a reset; nothing is
                    // sent and the method still returns true.
                    System.Diagnostics.Debug.WriteLine("### Calibration ### 10K PSI Current step num error, step num = {0}", calibration_device_10k_step_num);
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_device_10k_PSI_next_handler_current() exception!");
                return false;
            }
        }
        #endregion
        #endregion

        #endregion







        #endregion

        #region VC++ code

        #region ---------- 10K ELR Calibration ----------

        #region ---------- Voltage Calibration ----------



        #region ---------- ELR Voltage Calibration Handlers ----------
        /// <summary>
        /// Runs the first ELR voltage stage in three clicks. Step 1 sets levels 1 and 2, step 2
        /// sends the measured value and sets level 3, and step 3 sends the next measured value and
        /// sets level 4. What happens after step 3 depends on
        /// calibration_device_10k_mode_user_select: 0 continues the full wizard, and 1 means only
        /// this stage was chosen.
        /// </summary>
        private bool calibration_device_10k_ELR_next_handler_actual_voltage()
        {
            bool b = false;

            try
            {
                calibration_device_10k_step_num++;

                if (1 == calibration_device_10k_step_num)
                {
                    calibration_device_10k_level = 1;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 5: Set level 1");

                    calibration_device_10k_level = 2;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 6: Set level 2");

                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 7: Set AUX voltage to 1% DUT rating");
                }
                else if (2 == calibration_device_10k_step_num)
                {
                    // The value sent is the reading for level 2, set on the previous click; the
                    // same field is read again at step 3 for level 3.
                    b = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 8: Send measured value {0}", calibration_device_10k_measured_value);

                    calibration_device_10k_level = 3;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 9: Set level 3");

                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 10: Set AUX voltage to 100% DUT rating");
                }
                else if (3 == calibration_device_10k_step_num)
                {
                    b = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 11: Send measured value {0}", calibration_device_10k_measured_value);

                    calibration_device_10k_level = 4;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 12: Set level 4. End of Actual voltage calibration");

                    // Full wizard: raising mode_system from 1 to 2 and resetting the step to 0
                    // makes the next click enter step 1 of
                    // calibration_device_10k_ELR_next_handler_actual_voltage_sense. The three
                    // procedure lines are only logged; this code sends nothing for them.
                    if (calibration_device_10k_mode_user_select == (ushort)0) // go to 2nd step of wizard
                    {
                        calibration_device_10k_mode_system++;
                        calibration_device_10k_step_num = (ushort)0;

                        System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 13: Set AUX output off");
                        System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 14: Connect DUT remote sense");
                        System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 15: Set AUX output on");
                    }
                    else if (((int)1) == calibration_device_10k_mode_user_select) // user selected calib wizard 1st step
                    {
                        System.Diagnostics.Debug.WriteLine("### Calibration ### 10K ELR Actual_Voltage calibration complete.");
                        // A single-stage run ends here, with the completion message.
                        calibration_device_10k_stop_handler();
                    }
                    else System.Diagnostics.Debug.WriteLine("### Calibration ### 10K ELR Actual_Voltage calibration_device_10k_mode_user_select error!");

                }
                else
                {
                    // Also reached when step 3 found an unexpected user selection: mode and step
                    // were left unchanged, so the next click arrives here as step 4.
                    System.Diagnostics.Debug.WriteLine("### Calibration ### 10K ELR Actual_Voltage step num error, step num = {0}", calibration_device_10k_step_num);
                }
                
                return true;


            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_device_10k_ELR_next_handler_actual_voltage() exception!");
                return false;
            }
        }

        /// <summary>
        /// Runs wizard stage 2 with the same three-click sequence of levels and measured values as
        /// the actual-voltage stage. After step 3, a full-wizard run (selection 0) moves
        /// mode_system from 2 to 3, so the next click starts
        /// calibration_device_10k_ELR_next_handler_current at step 1. Selection 2 ends the run, and
        /// any other value is only logged.
        /// </summary>
        private bool calibration_device_10k_ELR_next_handler_actual_voltage_sense()
        {
            bool b = false;

            try
            {
                calibration_device_10k_step_num++;

                if (1 == calibration_device_10k_step_num)
                {
                    calibration_device_10k_level = 1;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 16: Set level 1");

                    calibration_device_10k_level = 2;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 17: Set level 2");

                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 18: Set AUX voltage to 1% DUT rating");
                }
                else if (2 == calibration_device_10k_step_num)
                {
                    b = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 19: Send measured value {0}", calibration_device_10k_measured_value);

                    calibration_device_10k_level = 3;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 20: Set level 3");

                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 21: Set AUX voltage to 100% DUT rating");
                }
                else if (3 == calibration_device_10k_step_num)
                {
                    b = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 22: Send measured value {0}", calibration_device_10k_measured_value);

                    calibration_device_10k_level = 4;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 23: Set level 4");

                    if (calibration_device_10k_mode_user_select == (ushort)0) // go to next wizard step
                    {
                        calibration_device_10k_mode_system++;
                        // Reset so the current stage starts at its own step 1 on the next click.
                        calibration_device_10k_step_num = (ushort)0;

                        System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 24: Setup AUX");

                    }
                    else if (2 == (int)calibration_device_10k_mode_user_select) // user selected calib wizard 2nd step
                    {
                        System.Diagnostics.Debug.WriteLine("### Calibration ### 10K ELR Actual_Voltage_Sense calibration complete.");
                        calibration_device_10k_stop_handler();
                    }
                    else System.Diagnostics.Debug.WriteLine("### Calibration ### 10K ELR Actual_Voltage_Sense calibration_device_10k_mode_user_select error!");
                    
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("### Calibration ### 10K ELR Actual_Voltage_Sense step num error, step num = {0}", calibration_device_10k_step_num);
                }
                
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_device_10k_ELR_next_handler_actual_voltage_sense() exception!");
                return false;
            }

        }
        #endregion
        #region ---------- Current Calibration ----------
        /// <summary>
        /// Runs the ELR current stage in five clicks. Steps 1 to 3 set levels 1, 2 and 5, one per
        /// click. Steps 4 and 5 each send the measured value before setting level 6 and level 7.
        /// Step 5 always ends the run, whatever calibration_device_10k_mode_user_select holds.
        /// </summary>
        private bool calibration_device_10k_ELR_next_handler_current()
        {
            bool b = false;
            
            try
            {
                calibration_device_10k_step_num++;

                if (1 == calibration_device_10k_step_num)
                {
                    calibration_device_10k_level = 1;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 25: Set level 1");

                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 27: Set AUX output ON");
                }
                else if (2 == calibration_device_10k_step_num)
                {
                    calibration_device_10k_level = 2;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 26: Set level 2");

                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 28: Set AUX voltage to 1% DUT rating");
                }
                else if (3 == calibration_device_10k_step_num)
                {
                    // Level 5 is set on its own click, with no value sent, before the two steps
                    // that take readings.
                    calibration_device_10k_level = 5;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 29: Set level 5");
                }
                else if (4 == calibration_device_10k_step_num)
                {
                    b = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 30: Send measured value {0}", calibration_device_10k_measured_value);

                    calibration_device_10k_level = 6;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 31: Set level 6");
                }
                else if (5 == calibration_device_10k_step_num)
                {
                    b = calibration_device_10k_send_measured_value(calibration_device_10k_measured_value);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 32: Send measured value {0}", calibration_device_10k_measured_value);

                    calibration_device_10k_level = 7;
                    b = calibration_device_10k_wait_level_cmd_ready(calibration_device_10k_level);
                    if (!b) return false;
                    System.Diagnostics.Debug.WriteLine("### Calib ### -------> ELR 10K: Procedure 33: Set level 7");

                    // Same completion sequence as the PSI current stage: pause, call the stop
                    // handler with no stop flag set, then send remote command 0.
                    GlobalVar.sleep_with_doevent(1000, 50);

                    System.Diagnostics.Debug.WriteLine("### Calibration ### ELR 10K Current calibration complete.");
                    calibration_device_10k_stop_handler();
                    GlobalVar.send_remote_command(device_index, (int)0);
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("### Calibration ### 10K ELR Current step num error, step num = {0}", calibration_device_10k_step_num);
                }
                
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_device_10k_ELR_next_handler_current() exception!");
                return false;
            }
        }
        #endregion
        #endregion


        #endregion


        #region ---------- 10K next ----------
        /// <summary>
        /// Routes one Next press to the handler for the current model type and stage, then either
        /// aborts the run or prepares the next step. The button is disabled before the handler
        /// runs, so clicks made during its device waits are not taken as new steps.
        /// </summary>
        private void button_device_10k_next_Click(object sender, EventArgs e)
        {
            // Starts true, so an unknown model type or stage is only logged and follows the normal
            // continuing path rather than an error stop.
            bool b = true;
            try
            {
                // An empty box is refused only when the current step expects a reading, and the
                // check returns before the button is disabled. The handlers send the field
                // calibration_device_10k_measured_value, not this text; the text box events call
                // calibration_set_input on Enter and on Leave.
                if (calib_enter_measured_flag_10K)
                {
                    if (textBox_device_10k_measured_value.Text == "")
                    {
                        MessageBox.Show(GlobalVar.language_calib_please_enter_measure);
                        return;
                    }
                }

                button_device_10k_next.Enabled = false;
                switch (calibration_device_10k_model_type)
                {
                    case 0:
                        // Stages 1 to 3 are actual voltage, actual voltage with sense, and
                        // current. In full-wizard runs the stage handlers advance mode_system
                        // themselves.
                        switch (calibration_device_10k_mode_system)
                        {
                            case 1:
                                b = calibration_device_10k_PSB_next_handler_actual_voltage();
                                break;
                            case 2:
                                b = calibration_device_10k_PSB_next_handler_actual_voltage_sense();
                                break;
                            case 3:
                                b = calibration_device_10k_PSB_next_handler_current();
                                break;
                            default:
                                System.Diagnostics.Debug.WriteLine("### Calibration ### PSB button_device_10k_next_Click() calibration_device_10k_mode error!");
                                break;
                        }
                        break;

                    case 1:
                        switch (calibration_device_10k_mode_system)
                        {
                            case 1:
                                b = calibration_device_10k_PSI_next_handler_actual_voltage();
                                break;
                            case 2:
                                b = calibration_device_10k_PSI_next_handler_actual_voltage_sense();
                                break;
                            case 3:
                                b = calibration_device_10k_PSI_next_handler_current();
                                break;
                            default:
                                System.Diagnostics.Debug.WriteLine("### Calibration ### PSI button_device_10k_next_Click() calibration_device_10k_mode error!");
                                break;
                        }
                        break;


                        case 2:
                        switch (calibration_device_10k_mode_system)
                        {
                            case 1:
                                b = calibration_device_10k_ELR_next_handler_actual_voltage();
                                break;
                            case 2:
                                b = calibration_device_10k_ELR_next_handler_actual_voltage_sense();
                                break;
                            case 3:
                                b = calibration_device_10k_ELR_next_handler_current();
                                break;
                            default:
                                System.Diagnostics.Debug.WriteLine("### Calibration ### ELR button_device_10k_next_Click() calibration_device_10k_mode error!");
                                break;
                        }
                        break;

                    default:
                        System.Diagnostics.Debug.WriteLine("### Calibration ### button_device_10k_next_Click() calibration_device_10k_model_type error!");
                        break;
                }
                // A false result from any handler, including one caused by a caught exception,
                // marks the stop as an error. The stop handler then writes coil 406 and shows the
                // abort message.
                if (!b)
                {
                    calib_device_10k_stop_by_error = true;
                    calibration_device_10k_stop_handler();
                    return;
                }
                // A handler that finished the run has already called the stop handler, which
                // clears calibration_running, so nothing more is set up. For example, step 4 of
                // the PSI current stage returns true and exits here.
                if (!calibration_running) return;
                calibration_device_10k_enable_buttons(2);
                calibration_device_10k_next_set_instruction();
                // Short wait before the preset value text is refreshed.
                GlobalVar.sleep_with_doevent(100, 50);
                calibration_refresh_preset_value_text();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### button_device_10k_next_Click() exception!");
            }
        }
        #endregion

        #region ---------- 10K text box ----------
        /// <summary>
        /// Lets through only control keys, digits, '.', ',' and '-', so Backspace still works. It
        /// does not limit how many separators or minus signs are typed or where they go; for
        /// example "1-.2," passes the filter.
        /// </summary>
        private void textBox_device_10k_measured_value_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                    && !char.IsDigit(e.KeyChar)
                    && (e.KeyChar != '.')
                    && (e.KeyChar != ',')
                    && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Enter commits the typed value without waiting for focus to leave. SuppressKeyPress stops
        /// the Return key from raising KeyPress and from reaching the box.
        /// </summary>
        private void textBox_device_10k_measured_value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_input(CalibrationInputType.MEASURED_VALUE_DEVICE_10K);
            }
        }
        /// <summary>
        /// Commits the value whenever focus leaves the box, including when the user clicks Next.
        /// </summary>
        private void textBox_device_10k_measured_value_Leave(object sender, EventArgs e)
        {
            calibration_set_input(CalibrationInputType.MEASURED_VALUE_DEVICE_10K);
        }
        #endregion

        #region ---------- 10K STOP ----------
        /// <summary>
        /// Ends a 10K run for all three outcomes, checking calib_device_10k_stop_by_error first,
        /// then calib_device_10k_stop_by_user, and otherwise treating the run as complete. It first
        /// reads and shows the device error code. It writes 0 to coil 406 only for user or error
        /// stops, always sends output command 0, and rewinds mode_system and step_num. Callers must
        /// set a stop flag before calling, because the method clears both flags at its end.
        /// </summary>
        private void calibration_device_10k_stop_handler()
        {
            bool b = true;
            try
            {
                calibration_device_10k_error_code_read_display();

                if (calib_device_10k_stop_by_user || calib_device_10k_stop_by_error)
                {
                    // 20 ms gaps separate the successive device accesses here and in the other
                    // stop paths.
                    Thread.Sleep(20);
                    ushort sof = 0;
                    b = GlobalVar.write_single_coil(device_index, sof, 406);
                    if(!b) System.Diagnostics.Debug.WriteLine("### Calib ### PSB 10K calibration_device_10k_stop_handler() MOD_ADDR_ENABLE_CALIB reply error!");
                }
                Thread.Sleep(20);
                GlobalVar.send_output_command(device_index, (int)0);

                // With selection 0, the next run restarts the wizard at stage 1; otherwise it
                // restarts at the chosen stage, so selection 2 sets mode_system to 2.
                if (calibration_device_10k_mode_user_select == (ushort)0) // go to 2nd step of wizard
                {
                    calibration_device_10k_mode_system = (ushort)1;
                }
                else
                {
                    calibration_device_10k_mode_system = calibration_device_10k_mode_user_select;
                }
                calibration_device_10k_step_num = (ushort)0;

                // Error is tested before user, so if both flags are set the abort message is
                // shown. Both stop kinds give buttons state 1, and normal completion gives state
                // 3.
                if (calib_device_10k_stop_by_error)
                {
                    MessageBox.Show(GlobalVar.language_calib_error_abort_by_unexpected);
                    calibration_device_10k_enable_buttons(1);
                }
                else if (calib_device_10k_stop_by_user)
                {
                    MessageBox.Show(GlobalVar.language_calib_instruct_device_10k_stop_by_user);
                    calibration_device_10k_enable_buttons(1);
                }
                else
                {
                    MessageBox.Show(calibration_instruct_device_10k_complete);
                    calibration_device_10k_enable_buttons(3);
                }

                calibration_set_initial_instruction();
                calibration_device_10k_clear_hide_measure_panel();

                // Cleared after the messages so the next run starts with no stop reason. An
                // exception earlier in this method skips these resets.
                calib_device_10k_stop_by_user = false;
                calib_device_10k_stop_by_error = false;
                calibration_running = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### button_device_10k_next_Click() exception!");
            }
        }
        /// <summary>
        /// Only a No answer cancels. The stop also needs calibration_remote_on_with_error_message
        /// to return true before the user flag is set and the stop handler runs.
        /// </summary>
        private void button_device_10k_stop_Click(object sender, EventArgs e)
        {
            try
            {
                mMessageOkCancal = new MessageOkCancal(GlobalVar.language_calib_stop_confirmation);
                DialogResult res = mMessageOkCancal.ShowDialog();
                if (res == System.Windows.Forms.DialogResult.No) return;


                bool b = calibration_remote_on_with_error_message();
                if (!b) return;
                calib_device_10k_stop_by_user = true;
                calibration_device_10k_stop_handler();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### button_device_10k_stop_Click() exception!");
            }

        }
        /// <summary>
        /// Saving is left to the shared calibration_save_handler.
        /// </summary>
        private void button_device_10k_save_Click(object sender, EventArgs e)
        {
            calibration_save_handler();
        }
        private void button_device_10k_read_error_Click(object sender, EventArgs e)
        {
            calibration_device_10k_error_code_read_display();
        }

        /// <summary>
        /// Writes 0 to register 692 and shows "0" without reading the code back from the device.
        /// </summary>
        private void button_device_10k_clear_error_Click(object sender, EventArgs e)
        {
            GlobalVar.write_single_register(device_index, 0, 692); 
            label_device_10k_error_code_value.Text = "0";
        }
        /// <summary>
        /// Waits 20 ms, then reads the error code by passing a fixed hex request string to
        /// GlobalVar.read_holding_reg_uint16. In demo mode the value shown is forced to 0. Called
        /// at the start of every 10K stop and by the read-error button.
        /// </summary>
        private void calibration_device_10k_error_code_read_display()
        {
            try
            {
                Thread.Sleep(20);
                calib_device_10K_error_code = GlobalVar.read_holding_reg_uint16("00 03 02 B4 00 01 C4 45", device_index);
                if (GlobalVar.boolDemoMode)   calib_device_10K_error_code = (int)0;
                label_device_10k_error_code_value.Text = calib_device_10K_error_code.ToString();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_device_10k_error_code_read_display() exception!");
            }
        }
        #endregion

        #region 10K Basic Calib Stop
        /// <summary>
        /// Stops the basic calibration directly rather than through
        /// calibration_device_10k_stop_handler. After the same confirmation and remote check, it
        /// writes 0 to coil 406, sends output command 0 and zeroes registers 500 and 501. It then
        /// re-enables button_basic_start and disables the measure panel. Unlike the 10K stop
        /// handler, it shows no result message and reads no error code.
        /// </summary>
        private void button_basic_stop_Click(object sender, EventArgs e)
        {
            try
            {
                mMessageOkCancal = new MessageOkCancal(GlobalVar.language_calib_stop_confirmation);
                DialogResult res = mMessageOkCancal.ShowDialog();
                // Only a No answer cancels; any other dialog result continues with the stop.
                if (res == System.Windows.Forms.DialogResult.No) return;


                bool b = calibration_remote_on_with_error_message();
                if (!b) return;

                Thread.Sleep(20);
                ushort sof = 0;
                b = GlobalVar.write_single_coil(device_index, sof, 406);
                if (!b) System.Diagnostics.Debug.WriteLine("### Calib ### PSB 10K calibration_device_10k_stop_handler() MOD_ADDR_ENABLE_CALIB reply error!");
                Thread.Sleep(20);

                GlobalVar.send_output_command(device_index, (int)0);
                Thread.Sleep(20);

                // clear the calib entry to 0
                b = GlobalVar.write_single_register(device_index, 0, 500);
                Thread.Sleep(20);
                b = GlobalVar.write_single_register(device_index, 0, 501);

                // Restores the panel to its pre-start state: Start is usable again and readings
                // can no longer be entered.
                button_basic_start.Enabled = true;
                panel_basic_enter_measure.Enabled = false;
                

                calibration_set_initial_instruction();
                calibration_running = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### button_basic_stop_Click() exception!");
            }
        }
        #endregion



        #endregion

        /// <summary>
        /// Disposes the designer component container only when called from Dispose() rather than
        /// from a finalizer, then lets Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
