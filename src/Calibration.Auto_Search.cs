/*
 * Runs an automatic offset search for a calibration register and sets up device 10K calibration on
 * this form. A timer drives the search as a state machine. Write ticks send the current offset and
 * step it, and read ticks sample the actual value. Sent offsets and readings go into two parallel
 * lists, so entry i of each describes one write/read pair. The search first finds the step
 * direction, then makes three passes with different step sizes, each ending when the reading
 * rises, reaches zero or stalls, and finally writes the chosen offset back. The device 10K code
 * sends the start sequence, shows instructions for model and mode, and sets which buttons are
 * usable, while the save and text box handlers commit data to the device.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using System.Threading;

namespace Easy_Power
{
    public partial class Calibration : Form
    {
        #region List of auto search functions
        /// <summary>
        /// Write tick of the search. It sends the current offset, records it, then moves the offset
        /// by the current step size in the search direction, so the next write tick tests the next
        /// value.
        /// </summary>
        private void calibration_auto_search_write_register()
        {
            bool status = true;
            try
            {
                // With calibration_search_imon_zero set, only calibration_search_reg gets the
                // value; otherwise the same value goes to both the small and the large offset
                // registers. The final write in state 4 makes the same choice.
                if (calibration_search_imon_zero)
                {
                    GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, calibration_search_reg, calibration_search_offset_value);
                    Debug.WriteLine("### Calibration ### Write reg = {0}, offset = {1}", calibration_search_reg, calibration_search_offset_value);
                }
                else
                {
                    GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, calibration_search_reg_offset_small, calibration_search_offset_value);
                    GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, calibration_search_reg_offset_large, calibration_search_offset_value);
                    Debug.WriteLine("### Calibration ### Write reg small = {0}, reg large = {1}, offset = {2}", calibration_search_reg_offset_small, calibration_search_reg_offset_large, calibration_search_offset_value);
                }
                // Recorded before the range check so the send list stays index-aligned with the
                // read list that the following read tick fills.
                calibration_search_send_offset_list.Add(calibration_search_offset_value);

                // When the range check fails, the offset is pinned to the Int16 limit in the
                // search direction: 0x7fff going up, 0x8000 (-32768) going down. The step and the
                // pause are then skipped.
                status = calibration_auto_search_offset_check_max_min();
                if (status == false)
                {
                    if (calibration_search_direction)
                        calibration_search_offset_value = 0x7fff;
                    else
                        calibration_search_offset_value = unchecked((Int16)0x8000);
                    return;
                }

                // Example: offset 100 with a step size of 16 becomes 116 going up or 84 going
                // down. The Int16 cast narrows the int sum back to the register width.
                if (calibration_search_direction)
                    calibration_search_offset_value = (Int16)(calibration_search_offset_value + calibration_psb9k_scaler_step_size);
                else
                    calibration_search_offset_value = (Int16)(calibration_search_offset_value - calibration_psb9k_scaler_step_size);

                // Gives the device time after the write before the next tick reads the actual
                // value. The pause blocks the UI thread for that time.
                Thread.Sleep(100);
            }
            catch
            { Debug.WriteLine("### Calibration ### calibration_auto_search_write_register() exception!"); }
        }

        /// <summary>
        /// Read tick of the search. It appends the new reading and decides whether the current pass
        /// is finished. It returns true when the last three readings are equal, or when the newest
        /// reading is above the one before it or exactly zero; it then picks the offset to continue
        /// from, clears both lists and makes the next tick a write. It returns false while fewer
        /// than two readings exist, while the readings keep falling or staying level, and on any
        /// exception.
        /// </summary>
        private bool calibration_auto_search_read_actual()
        {
            float this_actual = 0;
            float last_actual = 0;
            float previous_actual = 0;

            try
            {
                // Uses the unrounded reading so that small differences between steps can still be
                // compared.
                this_actual = calibration_psb_read_actual_value_no_rounding();
                calibration_search_read_value_list.Add(this_actual);
              
                Debug.WriteLine("### Calibration ### this_actual = {0}", this_actual);
                // Example: readings 5.2, 4.8, 4.9 give last 4.9 > previous 4.8, so the offset
                // returns to send-list entry 1, which produced 4.8. That is the lowest reading of
                // the pass, because any earlier rise would already have ended it.
                if (calibration_search_read_value_list.Count >= 2)
                {
                    calibration_search_list_last_index = calibration_search_read_value_list.Count - 1;
                    calibration_search_list_previous_index = calibration_search_list_last_index - 1;
                    last_actual = calibration_search_read_value_list[calibration_search_list_last_index];
                    previous_actual = calibration_search_read_value_list[calibration_search_list_previous_index];
                    // The stall check runs before the rise check. Three identical readings mean
                    // the steps no longer change the output, so the earliest of the three offsets
                    // is kept. The offset is looked up with a read-list index, which relies on
                    // both lists having equal length.
                    if (calibration_search_read_value_list.Count >= 3)
                    {
                        int last_3_index_3 = calibration_search_read_value_list.Count - 1;
                        int last_3_index_2 = last_3_index_3 - 1;
                        int last_3_index_1 = last_3_index_2 - 1;
                        float last_3_index_3_actual = calibration_search_read_value_list[last_3_index_3];
                        float last_3_index_2_actual = calibration_search_read_value_list[last_3_index_2];
                        float last_3_index_1_actual = calibration_search_read_value_list[last_3_index_1];

                        if(last_3_index_3_actual == last_3_index_2_actual)
                        {
                        if(last_3_index_2_actual == last_3_index_1_actual)
                            {
                               // Setting the toggle makes the caller's next tick a write of the
                               // chosen offset, because the caller returns before its own flip.
                               calibration_search_write_toggle = true;
                               // Example: readings 1.20, 1.20, 1.20 keep the offset that was sent
                               // for the first of the three.
                               calibration_search_offset_value = calibration_search_send_offset_list[last_3_index_1];
                               calibration_search_read_value_list.Clear();
                               calibration_search_send_offset_list.Clear();
                            return true;
                            }  
                        }
                    }
                    // A reading of exactly zero also ends the pass, keeping the offset sent before
                    // the one that gave zero.
                    if (last_actual > previous_actual || 0 == last_actual)
                    {
                        calibration_search_write_toggle = true;
                        calibration_search_offset_value = calibration_search_send_offset_list[calibration_search_list_previous_index];
                        calibration_search_read_value_list.Clear();
                        calibration_search_send_offset_list.Clear();
                        return true;
                    }
                }

                return false;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_auto_search_read_actual() exception!");
                return false;
            }
        }

 
        /// <summary>
        /// Each tick advances the search by one step, and ticks do nothing in demo mode. States 0
        /// to 3 alternate write and read ticks through calibration_search_write_toggle. State 4
        /// applies the result, 5 and 6 report an error, and the Next button reflects whether a
        /// search is still running.
        /// </summary>
        private void timer_auto_search_Tick(object sender, EventArgs e)
        {
            float v_actual = 0;

            if (GlobalVar.boolDemoMode)
                return;

            // The counter rises on every tick in every state and is not reset in this method. Once
            // it reaches CALIBRATION_SEARCH_TIMEOUT_MAX, the state is forced to 6 on that tick,
            // overriding whatever state was pending.
            calibration_search_timeout_counter++;
            if (calibration_search_timeout_counter >= CALIBRATION_SEARCH_TIMEOUT_MAX)
                calibration_search_state = 6;

            try
            {
                switch (calibration_search_state)
                {
                    // Finds the direction from two write/read pairs sent in the direction the
                    // search already had. Example: the first offset reads 3.0 and the stepped one
                    // reads 2.5; since 2.5 <= 3.0 the direction becomes true, which makes later
                    // write ticks add the step.
                    case 0:
                        Debug.WriteLine("### Calibration ### -------> Auto search state: FIND_DIR");
                        if (calibration_search_write_toggle == true)
                        {
                            calibration_auto_search_write_register();
                        }
                        else
                        {
                            // Read half of the probe. With fewer than two readings the case falls
                            // through to the flip and waits for another write.
                            v_actual = calibration_psb_read_actual_value_no_rounding();
                            calibration_search_read_value_list.Add(v_actual);
                            if (calibration_search_read_value_list.Count >= 2)
                            {
                                // The indices are fixed at 1 and 0 because the check runs after
                                // every read, so the list holds exactly two readings here.
                                calibration_search_list_last_index = 1;
                                calibration_search_list_previous_index = 0;
                                if (calibration_search_read_value_list[1] <= calibration_search_read_value_list[0])
                                    calibration_search_direction = true;
                                else
                                    calibration_search_direction = false;
                                calibration_search_write_toggle = true;
                                // The offset goes back to the first value sent, so the stepping
                                // passes start from the same point. The toggle stays true because
                                // the method returns before the flip at the end of the case.
                                calibration_search_offset_value = calibration_search_send_offset_list[0];
                                calibration_search_state = 1;

                                // Step size index 0 serves state 1, 1 serves state 2 and 2 serves
                                // state 3; each is set at the moment its state is entered.
                                calibration_psb_auto_search_set_step_size(0);
                                Debug.WriteLine("### Calibration ### actual 0 = {0}, actual 1 = {1}", calibration_search_read_value_list[0], calibration_search_read_value_list[1]);
                                Debug.WriteLine("### Calibration ### Find direction = {0}, set offset = {1}", calibration_search_direction, calibration_search_offset_value);
                                calibration_search_read_value_list.Clear();
                                calibration_search_send_offset_list.Clear();
                                return;
                            }
                        }
                        // Alternates so the next tick performs the other half of the write/read
                        // pair.
                        calibration_search_write_toggle = !(calibration_search_write_toggle);
                        break;

                    case 1:
                        Debug.WriteLine("### Calibration ### -------> Auto search state: STEP_MAX");
                        if (calibration_search_write_toggle == true)
                        {
                            calibration_auto_search_write_register();
                        }
                        else
                        {
                            // On completion, the offset chosen by
                            // calibration_auto_search_read_actual becomes the starting point of
                            // the next pass with the next step size.
                            bool done = calibration_auto_search_read_actual();
                            if (done == true)
                            {
                                calibration_search_state = 2;
                                calibration_psb_auto_search_set_step_size(1);
                                return;
                            }
                        }
                        calibration_search_write_toggle = !(calibration_search_write_toggle);
                        break;

                    case 2:
                        Debug.WriteLine("### Calibration ### -------> Auto search state: STEP_MID");                   
                        if (calibration_search_write_toggle == true)
                        {
                            calibration_auto_search_write_register();
                        }
                        else
                        {
                            bool done = calibration_auto_search_read_actual();
                            if (done == true)
                            {
                                calibration_search_state = 3;
                                calibration_psb_auto_search_set_step_size(2);
                                return;
                            }
                        }
                        calibration_search_write_toggle = !(calibration_search_write_toggle);
                        break;

                    case 3:
                        Debug.WriteLine("### Calibration ### -------> Auto search state: STEP_MIN");                     
                        if (calibration_search_write_toggle == true)
                        {
                            calibration_auto_search_write_register();
                        }
                        else
                        {
                            // The last pass sets no new step size; state 4 writes its result.
                            bool done = calibration_auto_search_read_actual();
                            if (done == true)
                            {
                                calibration_search_state = 4;
                                return;
                            }
                        }
                        calibration_search_write_toggle = !(calibration_search_write_toggle);
                        break;

                    // Writes the chosen offset to the same register or register pair the search
                    // used. It then stores the offset in the psb9k field for the type being
                    // calibrated: types 1 and 2 share the vmon offset, 7 uses the imon null offset
                    // and 10 the psel offset. Other types and the 10K tab are only logged.
                    case 4:
                        Debug.WriteLine("### Calibration ### -------> Auto search state: COMPLETE");                  
                        if (calibration_search_imon_zero)
                        {
                            GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, calibration_search_reg, calibration_search_offset_value);
                            Debug.WriteLine("### Calibration ### Final Write reg = {0}, offset = {1}", calibration_search_reg, calibration_search_offset_value);
                        }
                        else
                        {
                            GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, calibration_search_reg_offset_small, calibration_search_offset_value);
                            GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, calibration_search_reg_offset_large, calibration_search_offset_value);
                            Debug.WriteLine("### Calibration ### Final Write reg small = {0}, reg large = {1}, offset = {2}", calibration_search_reg_offset_small, calibration_search_reg_offset_large, calibration_search_offset_value);
                        }


                        if (tabControl_calibration.SelectedTab == tabControl_calibration.TabPages[calib_tabPage_name_psb9k])
                        {
                            switch (calibration_psb9k_type_index)
                            {
                                case 1:
                                    calibration_psb9k_vmon_offset = calibration_search_offset_value;
                                    Debug.WriteLine("### Calibration ### Final VMON_2 calibration_psb9k_vmon_offset = {0}", calibration_psb9k_vmon_offset);
                                    break;
                                case 2:
                                    calibration_psb9k_vmon_offset = calibration_search_offset_value;
                                    Debug.WriteLine("### Calibration ### Final VMON_Sense_3 calibration_psb9k_vmon_offset = {0}", calibration_psb9k_vmon_offset);
                                    break;
                                case 7:
                                    calibration_psb9k_imon_null_offset = calibration_search_offset_value;
                                    Debug.WriteLine("### Calibration ### Final IMON_ZERO_POINT_8 calibration_psb9k_imon_null_offset = {0}", calibration_psb9k_imon_null_offset);
                                    break;
                                case 10:
                                    calibration_psb9k_psel_offset = calibration_search_offset_value;
                                    Debug.WriteLine("### Calibration ### Final PSEL_11 calibration_psb9k_psel_offset = {0}", calibration_psb9k_psel_offset);
                                    break;
                                default:
                                    Debug.WriteLine("### Calibration ### timer_auto_search_Tick() 9k type error!");
                                    break;
                            }
                        }
                        else if (tabControl_calibration.SelectedTab == tabControl_calibration.TabPages[calib_tabPage_name_psb10k])
                        {
                            Debug.WriteLine("### Calibration ### timer_auto_search_Tick() No auto search for device 10K!");
                        }
                        else
                            Debug.WriteLine("### Calibration ### timer_auto_search_Tick() tabpage error!");

                        // The timer is stopped before the message box because a Windows Forms
                        // timer keeps ticking while a modal dialog pumps messages, which would
                        // repeat this final write.
                        timer_auto_search.Enabled = false;
                        MessageBox.Show(GlobalVar.language_calib_auto_search_ok);
                        break;

                    // States 5 and 6 end the search the same way and show the same error text;
                    // only the log line tells them apart.
                    case 5:
                        Debug.WriteLine("### Calibration ### -------> Auto search state: ERROR");
                        timer_auto_search.Enabled = false;
                        MessageBox.Show(GlobalVar.language_calib_error_auto_search);
                        break;
                    case 6:
                        Debug.WriteLine("### Calibration ### -------> Auto search state: TIMEOUT");
                        timer_auto_search.Enabled = false;
                        MessageBox.Show(GlobalVar.language_calib_error_auto_search);
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### timer_auto_search_Tick() state error!");
                        break;
                }
                // Next stays disabled while the search runs (states 0 to 3) and is enabled once it
                // ends. An unknown state keeps the initial true.
                bool b_search_button_enable = true;
                switch (calibration_search_state)
                {
                    case 0:
                        b_search_button_enable = false;
                        break;
                    case 1:
                        b_search_button_enable = false;
                        break;
                    case 2:
                        b_search_button_enable = false;
                        break;
                    case 3:
                        b_search_button_enable = false;
                        break;
                    case 4:
                        b_search_button_enable = true;
                        break;
                    case 5:
                        b_search_button_enable = true;
                        break;
                    case 6:
                        b_search_button_enable = true;
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### timer_auto_search_Tick() 2 state error!");
                        break;
                }
                button_psb9k_next.Enabled = b_search_button_enable;
            }
            catch { Debug.WriteLine("### Calibration ### timer_auto_search_Tick() exception!"); }
        }
        #endregion
        #region List of device 10k calibration functions
        /// <summary>
        /// Sets the device 10K buttons and mode combo box for a step of the procedure. Event 0
        /// (start) and 2 (next) leave Next and Stop usable, 1 (end) enables Start and the mode
        /// choice, and 3 enables Start, Save and the mode choice. Everything starts disabled, so an
        /// unknown event_type disables all of them.
        /// </summary>
        private void calibration_device_10k_enable_buttons(int event_type)
        {
            bool button_start_enable = false;
            bool button_stop_enable = false;
            bool button_next_enable = false;
            bool button_save_enable = false;
            bool button_mode_chx_enable = false;

            try
            {
                switch (event_type)
                {
                    case 0: //start
                        button_next_enable = true;
                        button_stop_enable = true;
                        break;
                    case 2: //next
                        button_next_enable = true;
                        button_stop_enable = true;
                        break;
                    case 1: //end
                        button_start_enable = true;
                        button_mode_chx_enable = true;
                        break;
                    case 3: //input issue
                        button_start_enable = true;
                        button_save_enable = true;
                        button_mode_chx_enable = true;
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_device_10k_enable_buttons() event_type error!");
                        break;
                }

                button_device_10k_start.Enabled = button_start_enable;
                button_device_10k_stop.Enabled = button_stop_enable;
                button_device_10k_next.Enabled = button_next_enable;
                button_device_10k_save.Enabled = button_save_enable;
                comboBox_device_10k_select_mode.Enabled = button_mode_chx_enable;

                // Model type 1 (PSI in calibration_device_10k_get_model_type) never allows a mode
                // change, whatever the event.
                if (1 == calibration_device_10k_model_type)
                    comboBox_device_10k_select_mode.Enabled = false;
            }
            catch
            { Debug.WriteLine("### Calibration ### calibration_device_10k_enable_buttons() exception!"); }
        }
        #endregion
        #region List of calibration form button control functions
        /// <summary>
        /// Saves the calibration on the device and optionally to a file. Nothing happens in demo
        /// mode or when remote control cannot be turned on. Otherwise config mode is set, two coil
        /// writes are sent, all three save buttons are disabled, and the user is asked whether to
        /// export.
        /// </summary>
        private void calibration_save_handler()
        {
            bool status = true;
            ushort reg = 0;
            try
            {
                if (GlobalVar.boolDemoMode)
                    return;

                status = calibration_remote_on_with_error_message();
                if (status == false)
                    return;

                GlobalVar.set_config_mode(device_index, true);

                reg = 65280;
                status = GlobalVar.write_single_coil(device_index, reg, 415);

                status = GlobalVar.write_single_coil(device_index, 65280, 707);

                // Disabling the save buttons on all three tabs blocks a second save until another
                // step enables them again.
                button_basic_save.Enabled = false;
                button_psb9k_save.Enabled = false;
                button_device_10k_save.Enabled = false;

                mMessageOkCancal = new MessageOkCancal(GlobalVar.language_calib_save_result_to_file);
                DialogResult result = mMessageOkCancal.ShowDialog();

                // The file is written only from data freshly read back from the device. If that
                // read fails, the user gets an error and no file is written.
                if (result == DialogResult.Yes)
                {
                    bool b_read = GlobalVar.mDeviceInfo.read_calibration_data_from_device(device_index);
                    if (b_read)
                        save_calibration_data_to_cal_file();
                    else
                        MessageBox.Show(GlobalVar.language_calib_error_can_not_read_data);
                }
               
            }
            catch
            { Debug.WriteLine("### Calibration ### button_basic_save_Click() exception!"); }
        }
        #endregion

        #region List of calibration form control functions
        /// <summary>
        /// Enter commits the 786 value at once, and Handled plus SuppressKeyPress keep the key from
        /// also reaching KeyPress handling. Leaving the box commits the value as well, so both
        /// paths go through the same input method.
        /// </summary>
        private void textBox_calib_786_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_786);
            }
        }
        private void textBox_calib_786_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_786);
        }
        private void textBox_calib_798_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_798);
            }
        }
        private void textBox_calib_798_Leave(object sender, EventArgs e)
        {
            calibration_set_calibration_data_input(GlobalVar.CalibDataType.Addr_798);
        }
        /// <summary>
        /// Same Enter and Leave pattern for the user text, routed through
        /// calibration_set_data_input with the USER_TEXT type.
        /// </summary>
        private void textBox_user_text_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_data_input(CalibrationDataInputType.USER_TEXT);
            }
        }
        private void textBox_user_text_Leave(object sender, EventArgs e)
        {
            calibration_set_data_input(CalibrationDataInputType.USER_TEXT);
        }

        /// <summary>
        /// Ignored while calibration_first_timer_tick is set. Index 0 maps to true and any other
        /// index to false. The choice is sent to the device and then flagged as changed.
        /// </summary>
        private void comboBox_output_select_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (calibration_first_timer_tick) //Meaningless call
                return;

            if (comboBox_output_select.SelectedIndex == 0)
                calibration_output_select = true;
            else
                calibration_output_select = false;

            GlobalVar.mDeviceInfo.setOutputSelect(device_index, calibration_output_select);
            calibration_output_left_right_change = true;
        }

        /// <summary>
        /// Turns the preset power spinner into a read-only display. Controls[0] of a NumericUpDown
        /// holds its up/down buttons, and hiding then showing the control again redraws it without
        /// them.
        /// </summary>
        private void set_preset_power_as_remote_off_for_ps2000()
        {
            numericUpDown_preset_power.Controls[0].Visible = false;
            numericUpDown_preset_power.Visible = false;
            numericUpDown_preset_power.Visible = true;
            numericUpDown_preset_power.ReadOnly = true;
            numericUpDown_preset_power.BackColor = Color.FromArgb(0, 190, 66);
            numericUpDown_preset_power.ForeColor = Color.White;
        }
        #endregion

        /// <summary>
        /// Opens the 10K error code PDF from the calibration folder under the public documents path
        /// through Process.Start when the file exists. A missing file or a failed start is only
        /// logged.
        /// </summary>
        private void linkLabel_calib_device_10k_Click(object sender, EventArgs e)
        {
            try
            {
                string strFilename = "calibration_10k_error_codes_en.pdf";
                string GC_URL = GlobalVar.USER_PUBLIC_DOC + "\\" + "calibration" + "\\" + strFilename;
                if (File.Exists(GC_URL))
                    Process.Start(GC_URL);
                else
                    Debug.WriteLine("### Calib ### calibration_10k_error_codes_en does not exist!");
            }
            catch { Debug.WriteLine("### Calib ### linkLabel_calib_device_10k_Click() exception!"); }
        }

        /// <summary>
        /// Sends the device 10K start sequence and returns whether every checked step succeeded.
        /// The sequence is remote on, writing 0 to register 692, writing the user mode to register
        /// 708, then writing coil 406. The step counter is reset to 0 on success. In demo mode the
        /// steps are only logged and true is returned whatever the remote-on call gives.
        /// </summary>
        private bool calibration_device_10k_start_setup()
        {
            bool status = true;
            try
            {
                if (GlobalVar.boolDemoMode)
                {
                    status = calibration_remote_on_with_error_message();
                    Debug.WriteLine("### Calib ### -------> Device 10K: Procedure 1: Remote on");
                    Debug.WriteLine("### Calib ### -------> Device 10K: Procedure 2: User select mode = {0}", calibration_device_10k_mode_user_select);
                    Debug.WriteLine("### Calib ### -------> Device 10K: Procedure 3: Start calibration");
                    Debug.WriteLine("### Calib ### -------> Device 10K: Procedure 4: User setup AUX");
                    calibration_device_10k_step_num = 0;
                    return true;
                }
                status = calibration_remote_on_with_error_message();
                if (status == false)
                    return false;
                Debug.WriteLine("### Calib ### -------> Device 10K: Procedure 1: Remote on");

                // Short pauses separate consecutive writes to the device.
                Thread.Sleep(20);
                // The displayed error code is reset together with the register so an old code is
                // not shown. The result of this write is not checked.
                GlobalVar.write_single_register(device_index, 0, 692);
                label_device_10k_error_code_value.Text = "0";

                Thread.Sleep(20);
                ushort calib_mode = calibration_device_10k_mode_user_select;
                status = GlobalVar.write_single_register(device_index, calib_mode, 708);
                if (false == status)
                {
                    Debug.WriteLine("### Calib ### Device 10K Set calibration mode error!");
                    return false;
                }
                Debug.WriteLine("### Calib ### -------> Device 10K: Procedure 2: User select mode = {0}", calibration_device_10k_mode_user_select);

                Thread.Sleep(20);
                calib_mode = 17217;
                status = GlobalVar.write_single_coil(device_index, calib_mode, 406);
                if (false == status)
                {
                    Debug.WriteLine("### Calib ### Device 10K Start calibration error!");
                    return false;
                }
                Debug.WriteLine("### Calib ### -------> Device 10K: Procedure 3: Start calibration");
                Debug.WriteLine("### Calib ### -------> Device 10K: Procedure 4: User setup AUX");
                calibration_device_10k_step_num = 0;
                // Any exception in the sequence returns false, so the caller reads and shows the
                // device error code.
                return status;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_device_10k_start_setup() exception!");
                return false;
            }
        }
        /// <summary>
        /// Fills the instruction text for model type (0 PSB, 1 PSI, 2 ELR) and user mode. Modes 0
        /// and 1 share the mode-1 text, and unknown combinations leave the text empty. The step
        /// label prefix comes from calibration_device_10k_mode_system: 1 is actual voltage, 2 is
        /// sense voltage and 3 is current. The measured-value panel is then cleared.
        /// </summary>
        private void calibration_device_10k_start_set_instruction()
        {
            string str_instruction = "";
            try
            {
                switch (calibration_device_10k_model_type)
                {
                    case 0:
                        switch (calibration_device_10k_mode_user_select)
                        {
                            case 0:
                            case 1:
                                str_instruction = calibration_instruct_device_10k_PSB_mode_1_start;
                                break;

                            case 2:
                                str_instruction = calibration_instruct_device_10k_PSB_mode_2_start_only;
                                break;

                            case 3:
                                str_instruction = calibration_instruct_device_10k_PSB_mode_3_start;
                                break;
                            default:
                                Debug.WriteLine("### Calibration ### PSB start instruction calibration_device_10k_mode_user_select error!");
                                break;
                        }
                        break;
                    case 1:
                        switch (calibration_device_10k_mode_user_select)
                        {
                            case 0:
                            case 1:
                                str_instruction = calibration_instruct_device_10k_PSI_mode_1_start;
                                break;

                            case 2:
                                str_instruction = calibration_instruct_device_10k_PSI_mode_2_start_only;
                                break;

                            case 3:
                                str_instruction = calibration_instruct_device_10k_PSI_mode_3_start;
                                break;
                            default:
                                Debug.WriteLine("### Calibration ### PSI start instruction calibration_device_10k_mode_user_select error!");
                                break;
                        }
                        break;
                    case 2:
                        switch (calibration_device_10k_mode_user_select)
                        {
                            case 0:
                            case 1:
                                str_instruction = calibration_instruct_device_10k_ELR_mode_1_start;
                                break;

                            case 2:
                                str_instruction = calibration_instruct_device_10k_ELR_mode_2_start_only;
                                break;

                            case 3:
                                str_instruction = calibration_instruct_device_10k_ELR_mode_3_start;
                                break;
                            default:
                                Debug.WriteLine("### Calibration ### ELR start instruction calibration_device_10k_mode_user_select error!");
                                break;
                        }
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_device_10k_start_set_instruction() calibration_device_10k_model_type error!");
                        break;
                }
                richTextBox_device_10k_instruction.Text = str_instruction;
                // Example: the mode combo box turns user mode 0 into system mode 1, so it gets the
                // actual voltage label just like mode 1. An unknown mode keeps the label string
                // from before.
                switch (calibration_device_10k_mode_system)
                {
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
                        Debug.WriteLine("### Calibration ### calibration_device_10k_start_set_instruction() mode error!");
                        break;
                }
                label_device_10k_step.Text = calibration_device_10k_mode_string + ": ";
                calibration_device_10k_clear_hide_measure_panel();
            }
            catch
            { Debug.WriteLine("### Calibration ### calibration_device_10k_start_set_instruction() exception!"); }
        }
        /// <summary>
        /// Hides the panel and clears both the typed value and the entered flag, so a value from an
        /// earlier step is not taken for the new one.
        /// </summary>
        private void calibration_device_10k_clear_hide_measure_panel()
        {
            textBox_device_10k_measured_value.Text = "";
            panel_device_10k_enter_measure.Visible = false;
            panel_device_10k_enter_measure.Enabled = false;
            calib_enter_measured_flag_10K = false;
        }

        /// <summary>
        /// Maps calibration_class_id to model type 0 (PSB), 1 (PSI) or 2 (ELR) and sets the
        /// matching display string; for example, class id 73 gives 1, PSI. An unknown id is logged
        /// and falls back to 0, so it is handled as PSB.
        /// </summary>
        private int calibration_device_10k_get_model_type()
        {
            int model_type = 0;
            try
            {
                if (66 == calibration_class_id) model_type = 0;
                else if (69 == calibration_class_id) model_type = 0;
                else if (70 == calibration_class_id) model_type = 0;
                else if (71 == calibration_class_id) model_type = 0;
                else if (68 == calibration_class_id) model_type = 1;
                else if (73 == calibration_class_id) model_type = 1;
                else if (75 == calibration_class_id) model_type = 1;
                else if (67 == calibration_class_id) model_type = 2;
                else if (72 == calibration_class_id) model_type = 2;
                else if (78 == calibration_class_id) model_type = 2;
                else if (79 == calibration_class_id) model_type = 1;
                else if (80 == calibration_class_id) model_type = 0;
                else if (81 == calibration_class_id) model_type = 2;
                else if (82 == calibration_class_id) model_type = 1;
                else if (83 == calibration_class_id) model_type = 0;
                else if (84 == calibration_class_id) model_type = 0;
                else if (85 == calibration_class_id) model_type = 1;
                else
                    Debug.WriteLine("### Calibration ### calibration_device_10k_get_model_type() calibration_class_id error!");
            }
            catch { Debug.WriteLine("### Calibration ### calibration_device_10k_get_model_type() exception!"); }

            switch (model_type)
            {
                case 0: calibration_device_10k_model_type_string = "PSB"; break;
                case 1: calibration_device_10k_model_type_string = "PSI"; break;
                case 2: calibration_device_10k_model_type_string = "ELR"; break;
                default:
                    Debug.WriteLine("### Calibration ### calibration_set_initial_instruction() calibration_device_10k_model_type error!");
                    break;
            }
            return model_type;
        }
        #region List of calibration form button control functions

        /// <summary>
        /// Runs the start sequence. On failure the device error code is read and shown and nothing
        /// else changes. On success the buttons switch to the start set, instructions are shown,
        /// calibration_running is set, and after a short wait that keeps processing events the
        /// preset texts are refreshed.
        /// </summary>
        private void button_device_10k_start_Click(object sender, EventArgs e)
        {

            try
            {
                bool status = true;
                status = calibration_device_10k_start_setup();
                if (status == false)
                {
                    calibration_device_10k_error_code_read_display();
                    return;
                }
                calibration_device_10k_enable_buttons(0);
                calibration_device_10k_start_set_instruction();			 
                calibration_running = true;
                GlobalVar.sleep_with_doevent(100, 50);
                calibration_refresh_preset_value_text();
            }
            catch
            { Debug.WriteLine("### Calibration ### button_device_10k_start_Click() exception!"); }
        }

        /// <summary>
        /// Stores the combo index as the user mode and derives the system mode from it. Index 0
        /// becomes system mode 1, and other indexes are used unchanged, so index 3 gives 3.
        /// </summary>
        private void comboBox_device_10k_select_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            calibration_device_10k_mode_user_select = (ushort)comboBox_device_10k_select_mode.SelectedIndex;
            if (calibration_device_10k_mode_user_select == 0) // USERSELECT = MONITOROUT
            {
                calibration_device_10k_mode_system = 1; //CALIBMODE = VMON
            }
            else
                calibration_device_10k_mode_system = calibration_device_10k_mode_user_select;
        }

        #endregion
    }
}
