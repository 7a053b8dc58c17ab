/*
 * Handles the plus and minus buttons of a stepwise device calibration and moves the run from one
 * calibration type to the next. calibration_psb9k_type_index selects the type. The two click
 * handlers set calibration_search_direction and pass control to a per-type handler. That handler
 * moves a shared offset field by calibration_psb9k_scaler_step_size within fixed limits and writes
 * it to the device, as a register or as calibration data at type-specific addresses.
 * calibration_psb9k_move_to_next_type resets the step counter and advances the type, and
 * calibration_psb9k_complete_handler ends the run. The two *_calculate_send methods turn three
 * points into a two-segment linear correction and write it as five consecutive calibration words.
 */
using System;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Calibration : Form
    {
        /// <summary>
        /// Steps the IMON_NULL offset up for type 7. The helper receives the current offset, the
        /// step and the Int16 limits 32767 and -32768. When it returns true the step is added;
        /// otherwise the offset is set to the upper limit 32767.
        /// </summary>
        private void calibration_psb9k_plus_handler_for_imon_null_8()    // type 7
        {
            try
            {
                bool have_forward = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_imon_null_offset, calibration_psb9k_scaler_step_size, 32767, -32768);

                // The sum is computed as int and narrowed back to Int16 by the explicit cast
                // before it is stored.
                if (have_forward) calibration_psb9k_imon_null_offset = (Int16)(calibration_psb9k_imon_null_offset + calibration_psb9k_scaler_step_size);
                else calibration_psb9k_imon_null_offset = 32767;
                System.Diagnostics.Debug.WriteLine("### Calibration ### IMON_NULL: calibration_psb9k_imon_null = {0}", calibration_psb9k_imon_null_offset);
                // This type uses a single calibration address, 786, and the IMON_NULL minus
                // handler writes the same address.
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 786, calibration_psb9k_imon_null_offset);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_plus_handler_for_imon_null_8() exception!");
            }
        }

        /// <summary>
        /// Follows the IMON_NULL plus scheme with the same limits, but the resulting PSEL offset is
        /// written to both 741 and 742, the pair the PSEL minus handler also writes.
        /// </summary>
        private void calibration_psb9k_plus_handler_for_psel_11()        // type 10
        {
            try
            {
                bool have_forward = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_psel_offset, calibration_psb9k_scaler_step_size, 32767, -32768);

                if (have_forward) calibration_psb9k_psel_offset = (Int16)(calibration_psb9k_psel_offset + calibration_psb9k_scaler_step_size);
                else calibration_psb9k_psel_offset = 32767;
                System.Diagnostics.Debug.WriteLine("### Calibration ### PSEL Plus: calibration_psb9k_psel_offset = {0}", calibration_psb9k_psel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 741, calibration_psb9k_psel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 742, calibration_psb9k_psel_offset);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_plus_handler_for_psel_11() exception!");
            }
        }

        /// <summary>
        /// The upward direction is stored in calibration_search_direction before dispatch, so the
        /// flag is already set while the chosen handler runs. Index n selects the handler whose
        /// name ends in n+1; for example, index 7 reaches the IMON_NULL handler.
        /// </summary>
        private void button_psb9k_plus_Click(object sender, EventArgs e)
        {
            try
            {
                calibration_search_direction = true;
                switch (calibration_psb9k_type_index)
                {
                    case 0: calibration_psb9k_plus_handler_for_Cal_I_Zero_PWM_1(); break;
                    case 1: calibration_psb9k_plus_handler_for_vmon_2(); break;
                    case 2: calibration_psb9k_plus_handler_for_vmon_sense_3(); break;
                    case 3: calibration_psb9k_plus_handler_for_vsel_4(); break;
                    case 4: calibration_psb9k_plus_handler_for_vsel_sense_5(); break;
                    case 5: calibration_psb9k_plus_handler_for_csel_ps_6(); break;
                    case 6: calibration_psb9k_plus_handler_for_csel_el_7(); break;
                    case 7: calibration_psb9k_plus_handler_for_imon_null_8(); break;
                    // Indexes 8 and 9 have no plus handler and only log. Any value outside 0 to 10
                    // falls to default, which also only logs.
                    case 8:
                    case 9: System.Diagnostics.Debug.WriteLine("### Calibration ### button_psb9k_plus_Click() CMON: Not supposed to see this!"); break;
                    case 10: calibration_psb9k_plus_handler_for_psel_11(); break;
                    default: System.Diagnostics.Debug.WriteLine("### Calibration ### button_psb9k_plus_Click() type error!"); break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### button_psb9k_plus_Click() exception!");
            }
        }

        /// <summary>
        /// Mirrors the plus click. calibration_search_direction is set to false, and the same index
        /// table selects the minus handlers.
        /// </summary>
        private void button_psb9k_minus_Click(object sender, EventArgs e)
        {
            try
            {
                calibration_search_direction = false;
                switch (calibration_psb9k_type_index)
                {
                    case 0: calibration_psb9k_minus_handler_for_Cal_I_Zero_PWM_1(); break;
                    case 1: calibration_psb9k_minus_handler_for_vmon_2(); break;
                    case 2: calibration_psb9k_minus_handler_for_vmon_sense_3(); break;
                    case 3: calibration_psb9k_minus_handler_for_vsel_4(); break;
                    case 4: calibration_psb9k_minus_handler_for_vsel_sense_5(); break;
                    case 5: calibration_psb9k_minus_handler_for_csel_ps_6(); break;
                    case 6: calibration_psb9k_minus_handler_for_csel_el_7(); break;
                    case 7: calibration_psb9k_minus_handler_for_imon_null_8(); break;
                    case 8:
                    case 9: System.Diagnostics.Debug.WriteLine("### Calibration ### button_psb9k_minus_Click() CMON: Not supposed to see this!"); break;
                    case 10: calibration_psb9k_minus_handler_for_psel_11(); break;
                    default: System.Diagnostics.Debug.WriteLine("### Calibration ### button_psb9k_minus_Click() type error!"); break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### button_psb9k_minus_Click() exception!");
            }
        }

        /// <summary>
        /// Type 0 is the only handler here that passes the unsigned limits 65535 and 0, and on a
        /// false helper result the value is pinned to 0. Unlike the other types, it sends the value
        /// with write_single_register to register 775 rather than as calibration data.
        /// </summary>
        private void calibration_psb9k_minus_handler_for_Cal_I_Zero_PWM_1()  // type 0
        {
            try
            {
                bool have_forward = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_zero_current_offset, calibration_psb9k_scaler_step_size, 65535, 0);

                if (have_forward) calibration_psb9k_zero_current_offset -= calibration_psb9k_scaler_step_size;
                else calibration_psb9k_zero_current_offset = 0;
                bool ret = GlobalVar.write_single_register(device_index, calibration_psb9k_zero_current_offset, 775);
                // The log line comes after the register write, so it records the value that was
                // just sent.
                System.Diagnostics.Debug.WriteLine("### Calibration ### Cal_I_Zero_PWM Minus: Set 0_CURRENT_SET_VALUE to {0}", calibration_psb9k_zero_current_offset);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_minus_handler_for_Cal_I_Zero_PWM_1() exception!");
            }
        }

        /// <summary>
        /// Steps the VMON offset down for type 1, pinning it to -32768 when the helper returns
        /// false. Addresses 716 and 717 are base+1 and base+2 of the block at 715 that
        /// calibration_psb9k_vmon_calculate_send fills, so this writes both offset slots of that
        /// block.
        /// </summary>
        private void calibration_psb9k_minus_handler_for_vmon_2()            // type 1
        {
            try
            {
                bool have_forward = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_vmon_offset, calibration_psb9k_scaler_step_size, 32767, -32768);

                if (have_forward) calibration_psb9k_vmon_offset = (Int16)(calibration_psb9k_vmon_offset - calibration_psb9k_scaler_step_size);
                else calibration_psb9k_vmon_offset = -32768;
                System.Diagnostics.Debug.WriteLine("### Calibration ### VMON Minus: calibration_psb9k_vmon_offset = {0}", calibration_psb9k_vmon_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 716, calibration_psb9k_vmon_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 717, calibration_psb9k_vmon_offset);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_minus_handler_for_vmon_2() exception!");
            }
        }

        /// <summary>
        /// Uses the same field, calibration_psb9k_vmon_offset, as type 1 rather than a field of its
        /// own. It writes 721 and 722, the two offset slots of the block at 720.
        /// </summary>
        private void calibration_psb9k_minus_handler_for_vmon_sense_3()      // type 2
        {
            try
            {
                bool have_forward = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_vmon_offset, calibration_psb9k_scaler_step_size, 32767, -32768);

                if (have_forward) calibration_psb9k_vmon_offset = (Int16)(calibration_psb9k_vmon_offset - calibration_psb9k_scaler_step_size);
                else calibration_psb9k_vmon_offset = -32768;
                System.Diagnostics.Debug.WriteLine("### Calibration ### VMON_SENSE Minus: calibration_psb9k_vmon_offset = {0}", calibration_psb9k_vmon_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 721, calibration_psb9k_vmon_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 722, calibration_psb9k_vmon_offset);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_minus_handler_for_vmon_sense_3() exception!");
            }
        }

        /// <summary>
        /// Steps the VSEL offset down for type 3 with the Int16 limits. 731 and 732 are the offset
        /// slots of the block at 730 written by calibration_psb9k_vsel_calculate_send.
        /// </summary>
        private void calibration_psb9k_minus_handler_for_vsel_4()            // type 3
        {
            try
            {
                bool have_forward = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_vsel_offset, calibration_psb9k_scaler_step_size, 32767, -32768);

                if (have_forward) calibration_psb9k_vsel_offset = (Int16)(calibration_psb9k_vsel_offset - calibration_psb9k_scaler_step_size);
                else calibration_psb9k_vsel_offset = -32768;
                System.Diagnostics.Debug.WriteLine("### Calibration ### VSEL Minus: calibration_psb9k_vsel_offset = {0}", calibration_psb9k_vsel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 731, calibration_psb9k_vsel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 732, calibration_psb9k_vsel_offset);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_minus_handler_for_vsel_4() exception!");
            }
        }

        /// <summary>
        /// Shares calibration_psb9k_vsel_offset with type 3 and writes 736 and 737, the offset
        /// slots of the block at 735.
        /// </summary>
        private void calibration_psb9k_minus_handler_for_vsel_sense_5()      // type 4
        {
            try
            {
                bool have_forward = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_vsel_offset, calibration_psb9k_scaler_step_size, 32767, -32768);

                if (have_forward) calibration_psb9k_vsel_offset = (Int16)(calibration_psb9k_vsel_offset - calibration_psb9k_scaler_step_size);
                else calibration_psb9k_vsel_offset = -32768;
                System.Diagnostics.Debug.WriteLine("### Calibration ### VSEL_SENSE Minus: calibration_psb9k_vsel_offset = {0}", calibration_psb9k_vsel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 736, calibration_psb9k_vsel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 737, calibration_psb9k_vsel_offset);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_minus_handler_for_vsel_sense_5() exception!");
            }
        }

        /// <summary>
        /// Steps the CSEL offset down for type 5, pinning it at -32768 on a false helper result,
        /// and writes the same value to 726 and 727.
        /// </summary>
        private void calibration_psb9k_minus_handler_for_csel_ps_6()         // type 5
        {
            try
            {
                bool have_forward = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_csel_offset, calibration_psb9k_scaler_step_size, 32767, -32768);

                if (have_forward) calibration_psb9k_csel_offset = (Int16)(calibration_psb9k_csel_offset - calibration_psb9k_scaler_step_size);
                else calibration_psb9k_csel_offset = -32768;
                System.Diagnostics.Debug.WriteLine("### Calibration ### CSEL_PS Minus: calibration_psb9k_csel_offset = {0}", calibration_psb9k_csel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 726, calibration_psb9k_csel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 727, calibration_psb9k_csel_offset);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_minus_handler_for_csel_ps_6() exception!");
            }
        }

        /// <summary>
        /// Uses the same calibration_psb9k_csel_offset field as type 5 but writes to a different
        /// address pair, 782 and 783.
        /// </summary>
        private void calibration_psb9k_minus_handler_for_csel_el_7()         // type 6
        {
            try
            {
                bool have_forward = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_csel_offset, calibration_psb9k_scaler_step_size, 32767, -32768);

                if (have_forward) calibration_psb9k_csel_offset = (Int16)(calibration_psb9k_csel_offset - calibration_psb9k_scaler_step_size);
                else calibration_psb9k_csel_offset = -32768;
                System.Diagnostics.Debug.WriteLine("### Calibration ### CSEL_EL Minus: calibration_psb9k_csel_offset = {0}", calibration_psb9k_csel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 782, calibration_psb9k_csel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 783, calibration_psb9k_csel_offset);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_minus_handler_for_csel_el_7() exception!");
            }
        }

        /// <summary>
        /// Minus counterpart of the type 7 plus handler. A false helper result pins the offset at
        /// -32768 instead of 32767, and only address 786 is written.
        /// </summary>
        private void calibration_psb9k_minus_handler_for_imon_null_8()       // type 7
        {
            try
            {
                bool have_forward = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_imon_null_offset, calibration_psb9k_scaler_step_size, 32767, -32768);

                if (have_forward) calibration_psb9k_imon_null_offset = (Int16)(calibration_psb9k_imon_null_offset - calibration_psb9k_scaler_step_size);
                else calibration_psb9k_imon_null_offset = -32768;
                System.Diagnostics.Debug.WriteLine("### Calibration ### IMON_NULL: calibration_psb9k_imon_null = {0}", calibration_psb9k_imon_null_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 786, calibration_psb9k_imon_null_offset);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_minus_handler_for_imon_null_8() exception!");
            }
        }

        /// <summary>
        /// Minus counterpart of the PSEL plus handler. The offset is pinned at -32768 on a false
        /// helper result, and the value is written to 741 and 742.
        /// </summary>
        private void calibration_psb9k_minus_handler_for_psel_11()           // type 10
        {
            try
            {
                bool have_forward = calibration_button_plus_minus_offset_check_max_min(calibration_psb9k_psel_offset, calibration_psb9k_scaler_step_size, 32767, -32768);

                if (have_forward) calibration_psb9k_psel_offset = (Int16)(calibration_psb9k_psel_offset - calibration_psb9k_scaler_step_size);
                else calibration_psb9k_psel_offset = -32768;
                System.Diagnostics.Debug.WriteLine("### Calibration ### PSEL Minus: calibration_psb9k_psel_offset = {0}", calibration_psb9k_psel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 741, calibration_psb9k_psel_offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, 742, calibration_psb9k_psel_offset);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_minus_handler_for_psel_11() exception!");
            }
        }

        /// <summary>
        /// Ends a calibration run. Output command 0 is sent first. Then the enter/plus/minus
        /// controls are updated, the buttons are set with mode 3 and calibration_running is
        /// cleared, all before the modal completion message opens, so that state is already in
        /// place while the box is shown.
        /// </summary>
        private void calibration_psb9k_complete_handler()
        {
            try
            {
                GlobalVar.send_output_command(device_index, 0);
                calibration_psb9k_show_hide_enter_plus_minus();
                calibration_psb9k_enable_buttons(3);
                calibration_running = false;
                System.Windows.Forms.MessageBox.Show(GlobalVar.language_calib_complete); 
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_complete_handler() exception!");
            }
        }

        /// <summary>
        /// Called when a type is finished. It sends output command 0, writes 0 to registers 500 and
        /// 501, and resets calibration_psb9k_step_index so the next type's handler starts at its
        /// step 0.
        /// </summary>
        private void calibration_psb9k_move_to_next_type()
        {
            bool do_ret = true;
            try
            {
                GlobalVar.send_output_command(device_index, 0);
                do_ret = GlobalVar.write_single_register(device_index, 0, 500);
                do_ret = GlobalVar.write_single_register(device_index, 0, 501);
                calibration_psb9k_step_index = 0;
                // Voltage-sense-only mode skips types 1 and 3. Index 0 goes to 2, 2 goes to 4, and
                // any other index increments, giving 0, 2, 4, 5, 6 and so on instead of 0, 1, 2,
                // 3.
                if (GlobalVar.calib_psb9k_voltage_sense_only)
                {
                    if (calibration_psb9k_type_index == 0) calibration_psb9k_type_index = 2;
                    else if (2 == calibration_psb9k_type_index) calibration_psb9k_type_index = 4;
                    else calibration_psb9k_type_index++;
                }
                else
                {
                    calibration_psb9k_type_index++;
                }
                System.Diagnostics.Debug.WriteLine("### Calibration ### -------> calibration_psb9k_move_to_next_type() move to type {0}", calibration_psb9k_type_index);
            }
            catch
            {
                // If a write throws, the remaining statements are skipped, so the step and type
                // indexes may be left unchanged.
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_move_to_next_type() exception!");
            }
        }

        /// <summary>
        /// Next-button step for type 0. At step 0 it calls calibration_psb9k_start_new_type and
        /// returns false if that fails. At step 2 it clears coil 774, sends the alarm acknowledge
        /// command with 0xFF00 and advances to the next type. Any other step, including 1, only
        /// logs and still returns true. False comes only from a failed start or an exception.
        /// </summary>
        private bool calibration_psb9k_next_handler_for_Cal_I_Zero_PWM()     // type 0
        {
            bool ret = true;
            UInt16 value = 0;
            try
            {
                if (calibration_psb9k_step_index == 0)
                {
                    ret = calibration_psb9k_start_new_type();
                    if (ret == false) return false;
                }
                else if (2 == calibration_psb9k_step_index)
                {
                    value = 0;
                    ret = GlobalVar.write_single_coil(device_index, value, 774);
                    GlobalVar.send_ack_alarm_command(device_index, 0xFF00);
                    // This call comes last in the branch because it resets
                    // calibration_psb9k_step_index and changes calibration_psb9k_type_index, which
                    // later dispatch reads.
                    calibration_psb9k_move_to_next_type();
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_next_handler_for_Cal_I_Zero_PWM() step number error!");
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_next_handler_for_Cal_I_Zero_PWM() exception!");
                return false;
            }
        }

        /// <summary>
        /// Builds the two-segment VMON correction for types 1 and 2 from a zero point and two
        /// reference points. Values are scaled so that 1.25 times calibration_nominal_voltage maps
        /// to 32768. The actual values form the y side and the measured values the x side, and
        /// every y is shifted by half the current VMON offset.
        /// </summary>
        private void calibration_psb9k_vmon_calculate_send()
        {
            try
            {
                // Example: with a nominal value of 100, the full scale is 125. An actual step2 of
                // 10 gives 10 / 125 * 32768 = 2621.44, and an actual step3 of 90 gives 23592.96.
                float help_var_yb = calibration_psb9k_actual_step2 / (calibration_nominal_voltage * 1.25f) * 32768;
                float help_var_yc = calibration_psb9k_actual_step3 / (calibration_nominal_voltage * 1.25f) * 32768;

                System.Diagnostics.Debug.WriteLine("### Calibration ### vmon: help_var_yb = {0}", help_var_yb);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vmon: help_var_yc = {0}", help_var_yc);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vmon: calibration_psb9k_vmon_offset = {0}", calibration_psb9k_vmon_offset);

                // Point a is fixed at x = 0. With a zero offset, y_a is also 0, so the first
                // segment starts at the origin.
                calibration_psb9k_x_a = 0;
                calibration_psb9k_x_b = calibration_psb9k_measured_step2 / (calibration_nominal_voltage * 1.25f) * 32768f;
                calibration_psb9k_x_c = calibration_psb9k_measured_step3 / (calibration_nominal_voltage * 1.25f) * 32768f;
                calibration_psb9k_y_a = 0 - calibration_psb9k_vmon_offset / 2;
                calibration_psb9k_y_b = help_var_yb - calibration_psb9k_vmon_offset / 2;
                calibration_psb9k_y_c = help_var_yc - calibration_psb9k_vmon_offset / 2;

                System.Diagnostics.Debug.WriteLine("### Calibration ### vmon: calibration_psb9k_x_a = {0}", calibration_psb9k_x_a);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vmon: calibration_psb9k_x_b = {0}", calibration_psb9k_x_b);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vmon: calibration_psb9k_x_c = {0}", calibration_psb9k_x_c);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vmon: calibration_psb9k_y_a = {0}", calibration_psb9k_y_a);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vmon: calibration_psb9k_y_b = {0}", calibration_psb9k_y_b);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vmon: calibration_psb9k_y_c = {0}", calibration_psb9k_y_c);

                // Each segment a-b and b-c is the line x = gain * y + offset, and threshold y_b
                // separates the two segments. The offset is the line's x at y = 0, computed as
                // (x1*y2 - x2*y1) / (y2 - y1), and here it is doubled. The gain is the slope
                // scaled so that 1.0 becomes 32768.
                calibration_psb9k_threshold = calibration_psb9k_y_b;
                // Example with nominal 100, offset 0, actual 10 and 90, and measured 10.1 and
                // 90.9: x_b ≈ 2647.65 and x_c ≈ 23828.89. Both slopes are 1.01, so both gains ≈
                // 33095.68, both offsets are 0 and the threshold becomes 2621. If y_b equals y_a,
                // the float division yields infinity or NaN rather than throwing.
                calibration_psb9k_offset_small = ((calibration_psb9k_x_a * calibration_psb9k_y_b - calibration_psb9k_x_b * calibration_psb9k_y_a) / (calibration_psb9k_y_b - calibration_psb9k_y_a)) * 2f;
                calibration_psb9k_offset_large = ((calibration_psb9k_x_b * calibration_psb9k_y_c - calibration_psb9k_x_c * calibration_psb9k_y_b) / (calibration_psb9k_y_c - calibration_psb9k_y_b)) * 2f;
                calibration_psb9k_gain_small = ((calibration_psb9k_x_b - calibration_psb9k_x_a) / (calibration_psb9k_y_b - calibration_psb9k_y_a)) * 32768f;
                calibration_psb9k_gain_large = ((calibration_psb9k_x_c - calibration_psb9k_x_b) / (calibration_psb9k_y_c - calibration_psb9k_y_b)) * 32768f;

                // The casts truncate toward zero. The offsets are stored signed, and the threshold
                // and gains unsigned.
                UInt16 this_threshold = (UInt16)calibration_psb9k_threshold;
                Int16 this_offset_small = (Int16)calibration_psb9k_offset_small;
                Int16 this_offset_large = (Int16)calibration_psb9k_offset_large;
                UInt16 this_gain_small = (UInt16)calibration_psb9k_gain_small;
                UInt16 this_gain_large = (UInt16)calibration_psb9k_gain_large;
                System.Diagnostics.Debug.WriteLine("### Calibration ### vmon this_threshold = {0}", this_threshold);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vmon this_offset_small = {0}", this_offset_small);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vmon this_offset_large = {0}", this_offset_large);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vmon this_gain_small = {0}", this_gain_small);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vmon this_gain_large = {0}", this_gain_large);
                // The gains are normalised back to a factor near 1.0. A factor outside 0.9 to 1.1
                // is only logged, and the values are still written below.
                calibration_psb9k_gain_small_norm = calibration_psb9k_gain_small / 32768;
                calibration_psb9k_gain_large_norm = calibration_psb9k_gain_large / 32768;
                System.Diagnostics.Debug.WriteLine("### Calibration ### vmon: gain_small_norm = {0}, gain_large_norm = {1}", calibration_psb9k_gain_small_norm, calibration_psb9k_gain_large_norm);
                if (calibration_psb9k_gain_small_norm < 0.9f || calibration_psb9k_gain_small_norm > 1.1f) System.Diagnostics.Debug.WriteLine("### Calibration ### vmon: gain_small_norm error!!!");
                if (calibration_psb9k_gain_large_norm < 0.9f || calibration_psb9k_gain_large_norm > 1.1f) System.Diagnostics.Debug.WriteLine("### Calibration ### vmon: gain_large_norm error!!!");

                // Type 1 writes its block at 715 and type 2 at 720; for any other type the base
                // stays 0 after the log line. The word order is threshold, offset_small,
                // offset_large, gain_small, gain_large at base+0 to base+4.
                UInt16 EEPROM_base_address = 0;
                if (1 == calibration_psb9k_type_index) EEPROM_base_address = 715;
                else if (2 == calibration_psb9k_type_index) EEPROM_base_address = 720;
                else System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_vmon_calculate_send() type error!");
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, EEPROM_base_address, this_threshold);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(EEPROM_base_address + 1), this_offset_small);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(EEPROM_base_address + 2), this_offset_large);
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(EEPROM_base_address + 3), this_gain_small);
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(EEPROM_base_address + 4), this_gain_large);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_vmon_calculate_send() exception!");
            }
        }

        /// <summary>
        /// Applies the same two-segment fit to the VSEL types 3 and 4. Here x holds three commanded
        /// points, equal to the current VSEL offset plus 0, 262.144 and 26214.4. The y side holds
        /// the measured steps 2 to 4, scaled so that the nominal voltage maps to 0.8 * 32768 =
        /// 26214.4. No actual values are used, and the offsets are not doubled.
        /// </summary>
        private void calibration_psb9k_vsel_calculate_send()
        {
            try
            {
                calibration_psb9k_x_a = calibration_psb9k_vsel_offset;
                calibration_psb9k_x_b = 262.144f + calibration_psb9k_vsel_offset;
                calibration_psb9k_x_c = 26214.4f + calibration_psb9k_vsel_offset;
                // Example with nominal 100 and offset 0: measured values of 0, 1.0 and 100.0 give
                // y = 0, 262.144 and 26214.4, which match the x points. This gives both gains ≈
                // 32768, both offsets 0 and a threshold of 262.
                calibration_psb9k_y_a = calibration_psb9k_measured_step2 / calibration_nominal_voltage * 0.8f * 32768;
                calibration_psb9k_y_b = calibration_psb9k_measured_step3 / calibration_nominal_voltage * 0.8f * 32768;
                calibration_psb9k_y_c = calibration_psb9k_measured_step4 / calibration_nominal_voltage * 0.8f * 32768;

                System.Diagnostics.Debug.WriteLine("### Calibration ### vsel: calibration_psb9k_x_a = {0}", calibration_psb9k_x_a);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vsel: calibration_psb9k_x_b = {0}", calibration_psb9k_x_b);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vsel: calibration_psb9k_x_c = {0}", calibration_psb9k_x_c);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vsel: calibration_psb9k_y_a = {0}", calibration_psb9k_y_a);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vsel: calibration_psb9k_y_b = {0}", calibration_psb9k_y_b);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vsel: calibration_psb9k_y_c = {0}", calibration_psb9k_y_c);

                // Threshold, offsets and gains use the same formulas as the VMON fit. An equal
                // pair of y values again yields infinity or NaN rather than an exception.
                calibration_psb9k_threshold = calibration_psb9k_y_b;
                calibration_psb9k_offset_small = ((calibration_psb9k_x_a * calibration_psb9k_y_b - calibration_psb9k_x_b * calibration_psb9k_y_a) / ((calibration_psb9k_y_b - calibration_psb9k_y_a)));
                calibration_psb9k_offset_large = ((calibration_psb9k_x_b * calibration_psb9k_y_c - calibration_psb9k_x_c * calibration_psb9k_y_b) / ((calibration_psb9k_y_c - calibration_psb9k_y_b)));
                calibration_psb9k_gain_small = ((calibration_psb9k_x_b - calibration_psb9k_x_a) / ((calibration_psb9k_y_b - calibration_psb9k_y_a))) * 32768f;
                calibration_psb9k_gain_large = ((calibration_psb9k_x_c - calibration_psb9k_x_b) / ((calibration_psb9k_y_c - calibration_psb9k_y_b))) * 32768f;

                UInt16 this_threshold = (UInt16)calibration_psb9k_threshold;
                Int16 this_offset_small = (Int16)calibration_psb9k_offset_small;
                Int16 this_offset_large = (Int16)calibration_psb9k_offset_large;
                UInt16 this_gain_small = (UInt16)calibration_psb9k_gain_small;
                UInt16 this_gain_large = (UInt16)calibration_psb9k_gain_large;
                System.Diagnostics.Debug.WriteLine("### Calibration ### vsel: this_threshold = {0}", this_threshold);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vsel: this_offset_small = {0}", this_offset_small);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vsel: this_offset_large = {0}", this_offset_large);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vsel: this_gain_small = {0}", this_gain_small);
                System.Diagnostics.Debug.WriteLine("### Calibration ### vsel: this_gain_large = {0}", this_gain_large);
                // The normalised gains are checked against 0.9 to 1.1 for logging only;
                // out-of-range values are still written.
                calibration_psb9k_gain_small_norm = calibration_psb9k_gain_small / 32768;
                calibration_psb9k_gain_large_norm = calibration_psb9k_gain_large / 32768;
                System.Diagnostics.Debug.WriteLine("### Calibration ### vsel: gain_small_norm = {0}, gain_large_norm = {1}", calibration_psb9k_gain_small_norm, calibration_psb9k_gain_large_norm);
                if (calibration_psb9k_gain_small_norm < 0.9f || calibration_psb9k_gain_small_norm > 1.1f) System.Diagnostics.Debug.WriteLine("### Calibration ### vsel: gain_small_norm error!!!");
                if (calibration_psb9k_gain_large_norm < 0.9f || calibration_psb9k_gain_large_norm > 1.1f) System.Diagnostics.Debug.WriteLine("### Calibration ### vsel: gain_large_norm error!!!");

                UInt16 EEPROM_base_address = 0;
                // Type 3 writes its block at 730 and type 4 at 735, with the same five-word layout
                // as the VMON blocks. Any other type leaves the base at 0 after logging.
                if (3 == calibration_psb9k_type_index) EEPROM_base_address = 730;
                else if (4 == calibration_psb9k_type_index) EEPROM_base_address = 735;
                else System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_vsel_calculate_send() type error!");
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, EEPROM_base_address, this_threshold);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(EEPROM_base_address + 1), this_offset_small);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, (UInt16)(EEPROM_base_address + 2), this_offset_large);
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(EEPROM_base_address + 3), this_gain_small);
                GlobalVar.mDeviceInfo.write_one_calib_data_uint16(device_index, (UInt16)(EEPROM_base_address + 4), this_gain_large);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_psb9k_vsel_calculate_send() exception!");
            }
        }
    }
}
