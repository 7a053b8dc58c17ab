/*
 * Handles the preset-entry side of the calibration form: the Next button that runs the current PSB
 * 9k calibration stage, the measured-value text box, the numeric up/down preset controls,
 * restoring calibration from the default file, and setting up the automatic offset search. Each
 * preset ValueChanged handler records the caret position and calls
 * calibration_numericUpDown_event_handler. That handler works out whether the change was an up
 * click, a down click or typed text, computes and clamps the new value, and passes it to
 * textbox_send_command. textbox_send_command converts the value to a percentage of the nominal
 * value, writes it to one MODBUS register, and then redraws the control from the stored device
 * info. The field calibration_psb_negative_support chooses throughout between the five PSB
 * controls (types 7 to 11) and the three plain ones (types 0 to 2), while
 * calibration_numeric_value_change_busy blocks re-entry while a handler is rewriting a control.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class Calibration : Form
    {
        /// <summary>
        /// Runs the handler for the current stage in calibration_psb9k_type_index; some stages
        /// share a handler in pairs, for example indices 1 and 2 both go to the vmon handler and 8
        /// and 9 to the cmon handler. Only when that handler succeeds and calibration is still
        /// running does the method go on to start the auto search, update controls and instruction
        /// text, wait, and refresh the preset text.
        /// </summary>
        private void button_psb9k_next_Click(object sender, EventArgs e)
        {
            // Starts true, so an unknown type index, which only logs in the default branch, still
            // lets the UI refresh below run.
            bool bSuccess = true;
            try
            {
                switch (calibration_psb9k_type_index)
                {
                    case 0:
                        bSuccess = calibration_psb9k_next_handler_for_Cal_I_Zero_PWM();
                        break;
                    case 1:
                    case 2:
                        bSuccess = calibration_psb9k_next_handler_for_vmon();
                        break;
                    case 3:
                    case 4:
                        bSuccess = calibration_psb9k_next_handler_for_vsel();
                        break;
                    case 5:
                    case 6:
                        bSuccess = calibration_psb9k_next_handler_for_csel();
                        break;
                    case 7:
                        bSuccess = calibration_psb9k_next_handler_for_imon_null();
                        break;
                    case 8:
                    case 9:
                        bSuccess = calibration_psb9k_next_handler_for_cmon();
                        break;
                    case 10:
                        bSuccess = calibration_psb9k_next_handler_for_psel();
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### button_psb9k_next_Click() type error!");
                        break;
                }

                // No next step
                if (false == bSuccess || false == calibration_running)
                {
                    // A failed step, or a calibration that is no longer running after the stage
                    // handler, leaves the buttons, plus/minus controls and instruction text as
                    // they were.
                    return;
                }

                // Auto search for vmon, imon null and psel
                switch (calibration_psb9k_type_index)
                {
                    // The auto search starts only on step 1 of stages 1, 2, 7 and 10, the same
                    // four stages for which calibration_psb_auto_search_start sets search
                    // registers and a start offset; every other stage goes straight to the UI
                    // update.
                    case 1:
                    case 2:
                    case 7:
                    case 10:
                        if (1 == calibration_psb9k_step_index)
                            calibration_psb_auto_search_start();
                        break;

                    default:
                        break;
                }

                // The enter and plus/minus controls are shown or hidden for the new step first,
                // then the Next button is enabled and the instruction text for that step is set.
                calibration_psb9k_show_hide_enter_plus_minus();
                calibration_psb9k_enable_buttons((int)Calibration_Button.ENABLE_NEXT);
                calibration_psb9k_next_set_instruction();

                // Waits through GlobalVar.sleep_with_doevent before refreshing the preset text, so
                // the refresh comes after the step's changes above.
                GlobalVar.sleep_with_doevent(100, 50);

                calibration_refresh_preset_value_text();
            }
            catch
            {
                // Any exception from a stage handler or from the UI updates is logged and
                // swallowed, so the form stays in whatever state it had reached when the exception
                // was thrown.
                Debug.WriteLine("### Calibration ### button_psb9k_next_Click() exception!");
            }
        }

        /// <summary>
        /// Filters single keystrokes: control keys, digits, '.', ',' and '-' pass through, and any
        /// other character is marked handled so it never reaches the text. Each character is
        /// checked on its own, not by its position in the text.
        /// </summary>
        private void textBox_psb9k_measured_value_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) == false &&
                char.IsDigit(e.KeyChar) == false &&
                e.KeyChar != '.' && e.KeyChar != ',' &&
                e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        private void textBox_psb9k_measured_value_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the measured value at once; setting Handled and SuppressKeyPress keeps
            // the Enter keystroke itself out of the text box.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                calibration_set_input(CalibrationInputType.MEASURED_VALUE_PSB9K);
            }
        }

        /// <summary>
        /// Leaving the box commits through the same call as Enter, so pressing Enter and then
        /// moving focus away submits the value twice.
        /// </summary>
        private void textBox_psb9k_measured_value_Leave(object sender, EventArgs e)
        {
            calibration_set_input(CalibrationInputType.MEASURED_VALUE_PSB9K);
        }

        private void button_psb9k_save_Click(object sender, EventArgs e)
        {
            calibration_save_handler();
        }

        /// <summary>
        /// Ignored while calibration_first_timer_tick is set; after that, every resize reapplies
        /// the input mode from the remote state and status.
        /// </summary>
        private void Calibration_SizeChanged(object sender, EventArgs e)
        {
            if (calibration_first_timer_tick) return;
            calibration_set_input_mode_by_remote_and_status();
        }

        /// <summary>
        /// Redraws one preset control from the value stored in GlobalVar.mDeviceInfo for
        /// device_index, with the numeric up/down events disabled so that setting Value does not
        /// re-enter the ValueChanged handlers. The control is picked by type inside the set chosen
        /// by calibration_psb_negative_support; a type from the other set only logs.
        /// </summary>
        private void show_new_preset_protection(int type, float new_value)
        {
            try
            {
                fg_numericupdown_event_disable();

                if (calibration_psb_negative_support)
                {
                    switch (type)
                    {
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_7:
                            numericUpDown_preset_voltage_psb.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_8:
                            numericUpDown_preset_current_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_9:
                            numericUpDown_preset_current_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index);
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_10:
                            numericUpDown_preset_power_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(device_index);
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_11:
                            numericUpDown_preset_power_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower_sink(device_index);
                            break;
                        default:
                            Debug.WriteLine("### Calibration ### show_new_preset_protection(PSB) error");
                            break;
                    }
                }
                else
                {
                    switch (type)
                    {
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_0:
                            numericUpDown_preset_voltage.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_1:
                            numericUpDown_preset_current.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_2:
                            numericUpDown_preset_power.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(device_index);
                            break;
                        default:
                            Debug.WriteLine("### Calibration ### show_new_preset_protection() error");
                            break;
                    }
                }

                // Events are re-enabled both here and in the catch, so an exception in a Value
                // assignment does not leave them disabled. NumericUpDown throws when Value is set
                // outside its Minimum and Maximum.
                fg_numericupdown_event_enable();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### show_new_preset_protection() exception!");
                fg_numericupdown_event_enable();
            }
        }

        /// <summary>
        /// Uses the same control lookup and event suppression as show_new_preset_protection.
        /// textbox_send_command calls it to set a control back to the device's stored preset when
        /// the type is unknown, when the entered value fails to parse, or when the reply's second
        /// byte is above 16.
        /// </summary>
        private void show_original_preset_protection(int type)
        {
            try
            {
                fg_numericupdown_event_disable();

                if (calibration_psb_negative_support)
                {
                    switch (type)
                    {
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_7:
                            numericUpDown_preset_voltage_psb.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_8:
                            numericUpDown_preset_current_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_9:
                            numericUpDown_preset_current_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index);
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_10:
                            numericUpDown_preset_power_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(device_index);
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_11:
                            numericUpDown_preset_power_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower_sink(device_index);
                            break;
                        default:
                            Debug.WriteLine("### Calibration ### Error show_original_preset_protection(PSB)");
                            break;
                    }
                }
                else
                {
                    switch (type)
                    {
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_0:
                            numericUpDown_preset_voltage.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_1:
                            numericUpDown_preset_current.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_2:
                            numericUpDown_preset_power.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(device_index);
                            break;
                        default:
                            Debug.WriteLine("### Calibration ### Error show_original_preset_protection()");
                            break;
                    }
                }

                fg_numericupdown_event_enable();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### show_original_preset_protection() exception!");
                fg_numericupdown_event_enable();
            }
        }

        /// <summary>
        /// Sends calibration_numeric_next_value for one preset type to the device. It picks the
        /// nominal value and register by type, returns early for some types on classes 24 and 16,
        /// remaps the register for class 24, normalises the decimal point and parses the value,
        /// runs the limit check, writes the value as a percentage of nominal, and finally redraws
        /// the control according to the reply.
        /// </summary>
        private void textbox_send_command(int type, bool focus_disable)
        {
            ushort reg = 0;
            // Scratch buffer that createMOBUSCommand fills; it returns how many bytes form the
            // command, and only those bytes are copied into CMD before sending.
            byte[] data = new byte[512];
            string measured_value = "";
            float nominal_value = 0;

            // Registers by type: voltage 500, source current 501 and source power 502 in both
            // sets, plus sink current 499 and sink power 498 in the PSB set. Sink and source of
            // the same quantity share one nominal value, so both are scaled against it.
            if (calibration_psb_negative_support)
            {
                switch (type)
                {
                    case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_7:
                        measured_value = calibration_numeric_next_value.ToString();
                        nominal_value = calibration_nominal_voltage;
                        reg = 500;
                        if ("" == measured_value) measured_value = "0";
                        break;
                    case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_8:
                        measured_value = calibration_numeric_next_value.ToString();
                        nominal_value = calibration_nominal_current;
                        reg = 501;
                        if ("" == measured_value) measured_value = "0";
                        break;
                    case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_9:
                        measured_value = calibration_numeric_next_value.ToString();
                        nominal_value = calibration_nominal_current;
                        reg = 499;
                        if ("" == measured_value) measured_value = "0";
                        break;
                    case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_10:
                        measured_value = calibration_numeric_next_value.ToString();
                        nominal_value = calibration_nominal_power;
                        reg = 502;
                        if ("" == measured_value) measured_value = "0";
                        break;
                    case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_11:
                        measured_value = calibration_numeric_next_value.ToString();
                        nominal_value = calibration_nominal_power;
                        reg = 498;
                        if ("" == measured_value) measured_value = "0";
                        break;
                    // A type outside 7 to 11 in the PSB set logs, asks
                    // show_original_preset_protection to redraw (which also lands in its default
                    // branch), and sends nothing.
                    default:
                        Debug.WriteLine("### Calibration ### textbox_send_command() Error 1!");
                        show_original_preset_protection(type);
                        return;
                }
            }
            else
            {
                switch (type)
                {
                    case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_0:
                        measured_value = calibration_numeric_next_value.ToString();
                        nominal_value = calibration_nominal_voltage;
                        reg = 500;
                        if ("" == measured_value) measured_value = "0";
                        break;
                    case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_1:
                        measured_value = calibration_numeric_next_value.ToString();
                        nominal_value = calibration_nominal_current;
                        reg = 501;
                        if ("" == measured_value) measured_value = "0";
                        break;
                    case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_2:
                        measured_value = calibration_numeric_next_value.ToString();
                        nominal_value = calibration_nominal_power;
                        reg = 502;
                        if ("" == measured_value) measured_value = "0";
                        break;

                    // A type outside 0 to 2 in the plain set ends the same way: log, redraw
                    // attempt, no send.
                    default:
                        Debug.WriteLine("### Calibration ### textbox_send_command() Error 2!");
                        show_original_preset_protection(type);
                        return;
                }
            }

            // For device classes 24 and 16, type values 2 and 6 end here without a write and
            // without redrawing the control.
            if ((24 == calibration_class_id) ||
                (16 == calibration_class_id))
            {
                if (2 == type) return;
                if (6 == type) return;
            }

            // Device class 24 has two sets of regs. get the right reg by type.
            if ((24 == calibration_class_id) &&
                (false == calibration_output_select))
            {
                // Replaces the register chosen in the switch with the one
                // GlobalVar.convert_modbus_address_for_2000 returns for this type; when
                // calibration_output_select is true the switch register is kept.
                reg = GlobalVar.convert_modbus_address_for_2000(type);
            }

            measured_value = measured_value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
            if ("" == measured_value) measured_value = "0";

            // A parse failure sets the control back to the stored preset and returns without
            // sending anything.
            float next_enter_value = 0;
            try
            {
                next_enter_value = (float)Convert.ToDouble(measured_value);
            }
            catch
            {
                Debug.WriteLine("### Calibration ### User enter value exception!");
                show_original_preset_protection(type);
                return;
            }

            // Checks the entered value against the limits for this type and device before anything
            // is sent; in demo mode the value is then also stored through
            // demo_mode_set_preset_value, and the MODBUS path below still runs.
            GlobalVar.multi_check_limit_for_new_enter_value(type, next_enter_value, device_index);

            // For demo mode
            if (GlobalVar.boolDemoMode)
                GlobalVar.demo_mode_set_preset_value(type, next_enter_value, device_index);

            try
            {
                // Converts the real value into a ushort percentage of nominal_value, builds a
                // function-code-6 command for reg into the buffer, and sends only the bytes the
                // builder reported.
                ushort percendValue = GlobalVar.RealValueToPercentValue(next_enter_value, nominal_value);
                int length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 6, reg, percendValue, data);
                byte[] CMD = new byte[length];
                Array.Copy(data, 0, CMD, 0, length);
                byte[] byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, CMD);

                // A null reply returns without any redraw, so the control keeps the value the user
                // stepped or typed. A reply whose second byte is above 16 sets the control back to
                // the stored preset; any other reply redraws it from the device info.
                if (null == byteReceive)
                {
                    Debug.WriteLine("### Calibration ### textbox_send_command() byteReceive = null!");
                    return;
                }
                else if (byteReceive[1] > 16)
                    show_original_preset_protection(type);
                else
                    show_new_preset_protection(type, next_enter_value);
            }
            catch {
                // Exceptions from conversion, command building or sending are only logged, and the
                // control is not redrawn.
                Debug.WriteLine("### Calibration ### textbox_send_command() exception!");
            }
        }

        /// <summary>
        /// Works out what the user did to a preset NumericUpDown by comparing its Value with its
        /// Text. The logic relies on Text still showing the previous number when an arrow click has
        /// already changed Value, so Value greater than Text means up, smaller means down, and
        /// equal means typed text. The new value is the old text value plus or minus an increment
        /// chosen by caret position, clamped to the control's Minimum and Maximum, then stored in
        /// calibration_numeric_next_value and sent through textbox_send_command.
        /// </summary>
        private void calibration_numericUpDown_event_handler(int type)
        {
            try
            {
                string next_value = "";
                decimal increment_value = 0;
                decimal next_value_dec = 0;
                decimal text_value_dec = 0;
                decimal num_value = 0;
                decimal up_limit = 0;
                decimal low_limit = 0;

                // Start Event Handling for Numeric Up Down
                if (false == calibration_remote_on)
                    return;

                // An unknown type leaves next_value empty, so Convert.ToDecimal below throws and
                // the catch ends the handler without sending.
                if (calibration_psb_negative_support)
                {
                    switch (type)
                    {
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_7:
                            next_value = numericUpDown_preset_voltage_psb.Text;
                            num_value = numericUpDown_preset_voltage_psb.Value;
                            up_limit = numericUpDown_preset_voltage_psb.Maximum;
                            low_limit = numericUpDown_preset_voltage_psb.Minimum;
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_8:
                            next_value = numericUpDown_preset_current_psb_source.Text;
                            num_value = numericUpDown_preset_current_psb_source.Value;
                            up_limit = numericUpDown_preset_current_psb_source.Maximum;
                            low_limit = numericUpDown_preset_current_psb_source.Minimum;
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_9:
                            next_value = numericUpDown_preset_current_psb_sink.Text;
                            num_value = numericUpDown_preset_current_psb_sink.Value;
                            up_limit = numericUpDown_preset_current_psb_sink.Maximum;
                            low_limit = numericUpDown_preset_current_psb_sink.Minimum;
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_10:
                            next_value = numericUpDown_preset_power_psb_source.Text;
                            num_value = numericUpDown_preset_power_psb_source.Value;
                            up_limit = numericUpDown_preset_power_psb_source.Maximum;
                            low_limit = numericUpDown_preset_power_psb_source.Minimum;
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_11:
                            next_value = numericUpDown_preset_power_psb_sink.Text;
                            num_value = numericUpDown_preset_power_psb_sink.Value;
                            up_limit = numericUpDown_preset_power_psb_sink.Maximum;
                            low_limit = numericUpDown_preset_power_psb_sink.Minimum;
                            break;
                        default:
                            Debug.WriteLine("### Calibration ### calibration_numericUpDown_event_handler() type error 1 psb");
                            break;
                    }
                }
                else
                {
                    switch (type)
                    {
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_0:
                            next_value = numericUpDown_preset_voltage.Text;
                            num_value = numericUpDown_preset_voltage.Value;
                            up_limit = numericUpDown_preset_voltage.Maximum;
                            low_limit = numericUpDown_preset_voltage.Minimum;
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_1:
                            next_value = numericUpDown_preset_current.Text;
                            num_value = numericUpDown_preset_current.Value;
                            up_limit = numericUpDown_preset_current.Maximum;
                            low_limit = numericUpDown_preset_current.Minimum;
                            break;
                        case (int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_2:
                            next_value = numericUpDown_preset_power.Text;
                            num_value = numericUpDown_preset_power.Value;
                            up_limit = numericUpDown_preset_power.Maximum;
                            low_limit = numericUpDown_preset_power.Minimum;
                            break;
                        default:
                            Debug.WriteLine("### Calibration ### calibration_numericUpDown_event_handler() type error 1");
                            break;
                    }
                }

                // If the text still contains GlobalVar.os_wrong_decimal_point, the user is treated
                // as typing: the event is forced to Enter_text even when Value and the converted
                // Text differ, and no increment is applied.
                bool fast_use_dot = false;
                if (next_value.Contains(GlobalVar.os_wrong_decimal_point))
                {
                    fast_use_dot = true;
                }
                next_value = next_value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                text_value_dec = Convert.ToDecimal(next_value);

                // Mouse and Key click up, set next_value = text value + increment_value
                if (num_value > text_value_dec)
                    calibration_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Up;

                // Mouse and Key click down, set next_value = text value - increment_value
                if (num_value < text_value_dec)
                    calibration_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Down;

                // Text change, do nothing.
                if (num_value == text_value_dec)
                    calibration_numeric_event_type = GlobalVar.Up_Down_Event_Type.Enter_text;

                if (fast_use_dot == true)
                    calibration_numeric_event_type = GlobalVar.Up_Down_Event_Type.Enter_text;

                // Up: the increment comes from numeric_get_up_down_increment for the text and
                // caret position, is added to the old text value, and the sum is capped at
                // Maximum. When numeric_up_down_digit_increase returns true for the old and new
                // values, the caret moves right by one place, or by two from position 0. For
                // example, 9.50 stepped up by 1 gives 10.50, with one more integer digit.
                if (calibration_numeric_event_type == GlobalVar.Up_Down_Event_Type.Click_Up)
                {
                    increment_value = GlobalVar.numeric_get_up_down_increment(next_value, calibration_numeric_caret_position);
                    next_value_dec = (text_value_dec + increment_value);
                    if (next_value_dec > up_limit) next_value_dec = up_limit;
                    calibration_numeric_next_value = next_value_dec;

                    bool b_moved_to_left = GlobalVar.numeric_up_down_digit_increase(text_value_dec, next_value_dec);
                    if (b_moved_to_left) // Point moved left, decimal points not change
                    {
                        if (0 == calibration_numeric_caret_position)
                            calibration_numeric_caret_position += 2; // skip the decimal point
                        else
                            calibration_numeric_caret_position += 1;
                    }

                }
                else if (GlobalVar.Up_Down_Event_Type.Click_Down == calibration_numeric_event_type)
                {
                    // Down mirrors up, floored at Minimum. A caret at position 0 is never moved;
                    // otherwise it moves left by one when numeric_up_down_digit_decrease returns
                    // true, for example 10.50 stepped down by 1 to 9.50.
                    increment_value = GlobalVar.numeric_get_up_down_increment(next_value, calibration_numeric_caret_position);
                    next_value_dec = (text_value_dec - increment_value);
                    if (next_value_dec < low_limit) next_value_dec = low_limit;
                    calibration_numeric_next_value = next_value_dec;

                    if (calibration_numeric_caret_position > 0)
                    {
                        bool b_moved_to_right = GlobalVar.numeric_up_down_digit_decrease(text_value_dec, next_value_dec);
                        if (b_moved_to_right) // Point moved right, decimal points not change
                            calibration_numeric_caret_position -= 1;
                    }
                }
                // Text change, do nothing.
                else if (GlobalVar.Up_Down_Event_Type.Enter_text == calibration_numeric_event_type)
                {
                    // Typed text is passed on as the parsed value itself; no Minimum or Maximum
                    // clamp is applied on this path.
                    calibration_numeric_next_value = text_value_dec;
                }

                // Called for every event type; textbox_send_command reads
                // calibration_numeric_next_value, so that field must be set before this call.
                textbox_send_command(type, true);
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_numericUpDown_event_handler() exception!");
            }
        }

        /// <summary>
        /// Skipped while calibration_first_timer_tick is set. It is also skipped while
        /// calibration_numeric_value_change_busy is set, which stops re-entry when changes made
        /// during handling raise ValueChanged again.
        /// </summary>
        private void numericUpDown_preset_voltage_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (calibration_first_timer_tick)
                    return;

                if (calibration_numeric_value_change_busy)
                    return;

                calibration_numeric_value_change_busy = true;

                NumericUpDown numUD = sender as NumericUpDown;
                // Controls[1] is taken to be the control's edit box, and its SelectionStart, the
                // caret, decides which digit an up/down step changes.
                TextBoxBase textbox = numUD.Controls[1] as TextBoxBase;
                calibration_numeric_caret_position = textbox.SelectionStart;
                calibration_numericUpDown_event_handler((int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_0);

                // Refresh text_box control
                numUD.DecimalPlaces = numUD.DecimalPlaces;
                // Puts the caret back at the position the handler may have shifted, with an empty
                // selection, so repeated clicks keep stepping the same digit.
                numUD.Select(calibration_numeric_caret_position, 0);

                // Cleared on both the normal and the exception path. All eight preset handlers
                // share this flag, so leaving it set would make every later change to any preset
                // control be ignored.
                calibration_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### numericUpDown_preset_voltage_ValueChanged() exception!");
                calibration_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Same flow as the voltage handler, for the plain current preset, NUMERIC_UP_DOWN_TYPE_1.
        /// </summary>
        private void numericUpDown_preset_current_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (calibration_first_timer_tick)
                    return;

                if (calibration_numeric_value_change_busy)
                    return;

                calibration_numeric_value_change_busy = true;

                NumericUpDown numUD = sender as NumericUpDown;
                TextBoxBase textbox = numUD.Controls[1] as TextBoxBase;
                calibration_numeric_caret_position = textbox.SelectionStart;
                calibration_numericUpDown_event_handler((int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_1);

                numUD.DecimalPlaces = numUD.DecimalPlaces;
                numUD.Select(calibration_numeric_caret_position, 0);

                calibration_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### numericUpDown_preset_current_ValueChanged() exception!");
                calibration_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Same flow as the voltage handler, for the plain power preset, NUMERIC_UP_DOWN_TYPE_2.
        /// </summary>
        private void numericUpDown_preset_power_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (calibration_first_timer_tick)
                    return;

                if (calibration_numeric_value_change_busy)
                    return;

                calibration_numeric_value_change_busy = true;

                NumericUpDown numUD = sender as NumericUpDown;
                TextBoxBase textbox = numUD.Controls[1] as TextBoxBase;
                calibration_numeric_caret_position = textbox.SelectionStart;
                calibration_numericUpDown_event_handler((int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_2);

                numUD.DecimalPlaces = numUD.DecimalPlaces;
                numUD.Select(calibration_numeric_caret_position, 0);

                calibration_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### numericUpDown_preset_power_ValueChanged() exception!");
                calibration_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Same flow as the voltage handler, for the PSB voltage preset, NUMERIC_UP_DOWN_TYPE_7.
        /// </summary>
        private void numericUpDown_preset_voltage_psb_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (calibration_first_timer_tick)
                    return;

                if (calibration_numeric_value_change_busy)
                    return;

                calibration_numeric_value_change_busy = true;

                NumericUpDown numUD = sender as NumericUpDown;
                TextBoxBase textbox = numUD.Controls[1] as TextBoxBase;
                calibration_numeric_caret_position = textbox.SelectionStart;
                calibration_numericUpDown_event_handler((int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_7);

                // Refresh text_box control
                numUD.DecimalPlaces = numUD.DecimalPlaces;
                numUD.Select(calibration_numeric_caret_position, 0);

                calibration_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### numericUpDown_preset_voltage_psb_ValueChanged() exception!");
                calibration_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Same flow as the voltage handler, for the PSB source current preset,
        /// NUMERIC_UP_DOWN_TYPE_8.
        /// </summary>
        private void numericUpDown_preset_current_psb_source_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (calibration_first_timer_tick)
                    return;

                if (calibration_numeric_value_change_busy)
                    return;

                calibration_numeric_value_change_busy = true;

                NumericUpDown numUD = sender as NumericUpDown;
                TextBoxBase textbox = numUD.Controls[1] as TextBoxBase;
                calibration_numeric_caret_position = textbox.SelectionStart;
                calibration_numericUpDown_event_handler((int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_8);

                numUD.DecimalPlaces = numUD.DecimalPlaces;
                numUD.Select(calibration_numeric_caret_position, 0);

                calibration_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### numericUpDown_preset_current_psb_source_ValueChanged() exception!");
                calibration_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Same flow as the voltage handler, for the PSB sink current preset,
        /// NUMERIC_UP_DOWN_TYPE_9.
        /// </summary>
        private void numericUpDown_preset_current_psb_sink_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (calibration_first_timer_tick)
                    return;

                if (calibration_numeric_value_change_busy)
                    return;

                calibration_numeric_value_change_busy = true;

                NumericUpDown numUD = sender as NumericUpDown;
                TextBoxBase textbox = numUD.Controls[1] as TextBoxBase;
                calibration_numeric_caret_position = textbox.SelectionStart;
                calibration_numericUpDown_event_handler((int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_9);

                numUD.DecimalPlaces = numUD.DecimalPlaces;
                numUD.Select(calibration_numeric_caret_position, 0);

                calibration_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### numericUpDown_preset_current_psb_sink_ValueChanged() exception!");
                calibration_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Same flow as the voltage handler, for the PSB source power preset,
        /// NUMERIC_UP_DOWN_TYPE_10.
        /// </summary>
        private void numericUpDown_preset_power_psb_source_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (calibration_first_timer_tick)
                    return;

                if (calibration_numeric_value_change_busy)
                    return;

                calibration_numeric_value_change_busy = true;

                NumericUpDown numUD = sender as NumericUpDown;
                TextBoxBase textbox = numUD.Controls[1] as TextBoxBase;
                calibration_numeric_caret_position = textbox.SelectionStart;
                calibration_numericUpDown_event_handler((int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_10);

                numUD.DecimalPlaces = numUD.DecimalPlaces;
                numUD.Select(calibration_numeric_caret_position, 0);

                calibration_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### numericUpDown_preset_power_psb_source_ValueChanged() exception!");
                calibration_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Same flow as the voltage handler, for the PSB sink power preset,
        /// NUMERIC_UP_DOWN_TYPE_11.
        /// </summary>
        private void numericUpDown_preset_power_psb_sink_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (calibration_first_timer_tick)
                    return;

                if (calibration_numeric_value_change_busy)
                    return;

                calibration_numeric_value_change_busy = true;

                NumericUpDown numUD = sender as NumericUpDown;
                TextBoxBase textbox = numUD.Controls[1] as TextBoxBase;
                calibration_numeric_caret_position = textbox.SelectionStart;
                calibration_numericUpDown_event_handler((int)GlobalVar.numeric_up_down_type.NUMERIC_UP_DOWN_TYPE_11);

                numUD.DecimalPlaces = numUD.DecimalPlaces;
                numUD.Select(calibration_numeric_caret_position, 0);

                calibration_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### numericUpDown_preset_power_psb_sink_ValueChanged() exception!");
                calibration_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// The default file is a zip with a .cal extension, protected with the password the .cal
        /// writer uses (GlobalVar.UNZIP_PSWD). It is copied to a
        /// .zip file next to it, extracted into a temporary folder, and the first extracted file is
        /// read as the calibration ini.
        /// </summary>
        private bool calibration_read_data_from_golden_default_file()
        {
            // Any exception returns false, for example a missing source file, or an empty extract
            // folder that makes fileEntries[0] throw. The copied .zip and the temporary folder are
            // deleted only when unzipping succeeds and reading does not throw.
            bool bSucess = false;
            try
            {
                // Replace changes every ".cal" in the whole path, not only the extension; Copy is
                // called with overwrite true, so an existing .zip of that name is replaced.
                string zip_file = GlobalVar.calibration_golden_default_file_name.Replace(".cal", ".zip");
                System.IO.File.Copy(GlobalVar.calibration_golden_default_file_name, zip_file, true);

                // Fixed folder name beside the zip; Directory.Delete with recursive true removes
                // it together with everything extracted into it.
                string extract_to_folder_path = System.IO.Path.GetDirectoryName(zip_file) + @"\cal_temp_unzip_folder_xxx";
                bool bSucess_unzip = GlobalVar.ExtractZipFile(
                    zip_file,
                    GlobalVar.UNZIP_PSWD,
                    extract_to_folder_path);

                if (false == bSucess_unzip)
                {
                    Debug.WriteLine("### Calibration ### Unzip fail!");
                    bSucess = false;
                }
                else
                {
                    // Reads whichever file Directory.GetFiles lists first in the extract folder.
                    string[] fileEntries = Directory.GetFiles(extract_to_folder_path);
                    string calib_ini_file_path = fileEntries[0];
                    bSucess = read_setting_from_calibration_data_ini(calib_ini_file_path);
                    if (bSucess)
                        GlobalVar.calib_save_open_path = openFileDialog_calibration.FileName;
                    else
                        Debug.WriteLine("### Calibration ### Read calib file error!");
                    System.IO.File.Delete(zip_file);
                    System.IO.Directory.Delete(extract_to_folder_path, true);
                }
                return bSucess;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_read_data_from_golden_default_file() exception!");
                return false;
            }
        }

        /// <summary>
        /// The restore runs in order: switch the device to remote, read the default file, then
        /// upload. Each failure stops the later steps; a remote failure shows its message inside
        /// the helper, and read and upload failures show their own localized messages here.
        /// </summary>
        private void button_trouble_restore_Click(object sender, EventArgs e)
        {
            bool bSucess_Read = true;
            bool bSucess_Write = true;

            try
            {
                bool bSucess_Remote = calibration_remote_on_with_error_message();
                if (false == bSucess_Remote) return;

                bSucess_Read = calibration_read_data_from_golden_default_file();
                if (bSucess_Read)
                {
                    bSucess_Write = calibration_upload_data_to_device();
                    if (bSucess_Write)
                        MessageBox.Show(GlobalVar.language_calib_restore_complete);
                    else
                        MessageBox.Show(GlobalVar.language_calib_can_not_upload_data);
                }
                else
                    MessageBox.Show(GlobalVar.language_calib_can_not_read_data);
            }
            catch
            {
                Debug.WriteLine("### Calibration ### button_trouble_restore_Click() exception!");
            }
        }

        /// <summary>
        /// In demo mode it returns true without touching the device. Otherwise it waits 20 ms,
        /// sends the remote command with 0xFF00 for device_index, and shows a message if that
        /// fails. An exception returns false without a message.
        /// </summary>
        private bool calibration_remote_on_with_error_message()
        {
            try
            {
                if (GlobalVar.boolDemoMode) return true;

                Thread.Sleep(20);
                bool bSuccess = GlobalVar.send_remote_command(
                        device_index,
                        0xFF00);

                if (!bSuccess)
                    MessageBox.Show(GlobalVar.language_terminal_can_not_set_remote);
                return bSuccess;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_remote_on_with_error_message() exception!");
                return false;
            }
        }

        /// <summary>
        /// Maps step index 0, 1 or 2 to a scaler step for the current PSB 9k stage: stages 1 and 2
        /// use 10, 5 and 1, stage 7 uses 50, 10 and 1, and stage 10 uses 100, 10 and 1. Any other
        /// step index, another stage, or another tab leaves the previous step size unchanged.
        /// </summary>
        private void calibration_psb_auto_search_set_step_size(int step_size)
        {
            try
            {
                if (tabControl_calibration.SelectedTab == tabControl_calibration.TabPages[calib_tabPage_name_psb9k])
                {
                    switch (calibration_psb9k_type_index)
                    {
                        case 1:
                        case 2:
                            if (0 == step_size) calibration_psb9k_scaler_step_size = 10;
                            else if (1 == step_size) calibration_psb9k_scaler_step_size = 5;
                            else if (2 == step_size) calibration_psb9k_scaler_step_size = 1;
                            break;
                        case 7:
                            if (0 == step_size) calibration_psb9k_scaler_step_size = 50;
                            else if (1 == step_size) calibration_psb9k_scaler_step_size = 10;
                            else if (2 == step_size) calibration_psb9k_scaler_step_size = 1;
                            break;
                        case 10:
                            if (0 == step_size) calibration_psb9k_scaler_step_size = 100;
                            else if (1 == step_size) calibration_psb9k_scaler_step_size = 10;
                            else if (2 == step_size) calibration_psb9k_scaler_step_size = 1;
                            break;
                        default:
                            Debug.WriteLine("### Calibration ### calibration_psb_auto_search_set_step_size() PSB9k type error!");
                            break;
                    }
                }
                else if (tabControl_calibration.SelectedTab == tabControl_calibration.TabPages[calib_tabPage_name_psb10k])
                {
                    Debug.WriteLine("### Calibration ### calibration_psb_auto_search_set_step_size() No auto search for device 10K!");
                }
                else
                {
                    Debug.WriteLine("### Calibration ### calibration_psb_auto_search_set_step_size() tabpage error!");
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb_auto_search_set_step_size() exception!");
            }
        }

        /// <summary>
        /// Prepares the search for the current PSB 9k stage and then enables timer_auto_search.
        /// Stages 1, 2 and 10 set a small and a large offset register and a start offset; stage 7
        /// sets a single register, a start offset of 32500 and the imon-zero flag.
        /// </summary>
        private void calibration_psb_auto_search_start()
        {
            try
            {
                // Reset first, so stage 7 is the only one that leaves the imon-zero flag set.
                calibration_search_imon_zero = false;

                if (tabControl_calibration.SelectedTab == tabControl_calibration.TabPages[calib_tabPage_name_psb9k])
                {
                    switch (calibration_psb9k_type_index)
                    {
                        case 1: // VMON_LOW
                            {
                                calibration_search_reg_offset_small = 716;
                                calibration_search_reg_offset_large = 717;
                                calibration_search_offset_value = -2500;
                            }
                            break;
                        case 2: // VMON_HIGH
                            {
                                calibration_search_reg_offset_small = 721;
                                calibration_search_reg_offset_large = 722;
                                calibration_search_offset_value = -2500;
                            }
                            break;
                        case 7:
                            {
                                calibration_search_reg = 786;
                                calibration_search_offset_value = 32500;
                                calibration_search_imon_zero = true;
                            }
                            break;
                        case 10:
                            {
                                calibration_search_reg_offset_small = 741;
                                calibration_search_reg_offset_large = 742;
                                calibration_search_offset_value = 500;
                            }
                            break;
                        default:
                            Debug.WriteLine("### Calibration ### calibration_psb_auto_search_start() PSB9k type error!");
                            break;
                    }
                }
                else if (tabControl_calibration.SelectedTab == tabControl_calibration.TabPages[calib_tabPage_name_psb10k])
                {
                    Debug.WriteLine("### Calibration ### calibration_psb_auto_search_start() No auto search for device 10K!");
                }
                else
                {
                    Debug.WriteLine("### Calibration ### calibration_psb_auto_search_start() tabpage error!");
                }

                // This shared reset runs for every tab and stage, including after the logging
                // branches: step index 0, state 0, direction true, write toggle true, empty read
                // and offset lists, and a zero timeout counter, all set before the timer is
                // enabled.
                calibration_psb_auto_search_set_step_size(0);
                calibration_search_state = 0;
                calibration_search_direction = true;
                calibration_search_write_toggle = true;

                calibration_search_read_value_list.Clear();
                calibration_search_send_offset_list.Clear();
                calibration_search_timeout_counter = 0;
                timer_auto_search.Enabled = true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb_auto_search_start() exception!");
            }
        }

        /// <summary>
        /// Checks that one more step in calibration_search_direction keeps the offset within short
        /// range, -32768 to 32767. For example, 32500 plus a step of 50 gives 32550, which is
        /// allowed, while 32760 plus 10 would give 32770 and returns false.
        /// </summary>
        private bool calibration_auto_search_offset_check_max_min()
        {
            try
            {
                if (calibration_search_direction)
                {
                    if (calibration_search_offset_value + calibration_psb9k_scaler_step_size > short.MaxValue)
                    {
                        Debug.WriteLine("### Calibration ### offset check greater than maximum: offset_now ={0}, step_size ={1}, maximum ={2}",
                            calibration_search_offset_value,
                            calibration_psb9k_scaler_step_size,
                            short.MaxValue);
                        return false;
                    }
                }
                else
                {
                    if (calibration_search_offset_value - calibration_psb9k_scaler_step_size < short.MinValue)
                    {
                        Debug.WriteLine("### Calibration ### offset check smaller than minimum: offset_now ={0}, step_size ={1}, minimum ={2}",
                            calibration_search_offset_value,
                            calibration_psb9k_scaler_step_size,
                            short.MinValue);
                        return false;
                    }
                }
                return true;
            }
            catch { Debug.WriteLine("### Calibration ### calibration_auto_search_offset_check_maximum() exception!"); return false; }
        }

        /// <summary>
        /// Same test against the maximum and minimum the caller passes in, but the direction still
        /// comes from calibration_search_direction rather than a parameter. For example, offset_now
        /// 95, step 10 and maximum 100 with the direction true gives 105, so the method returns
        /// false.
        /// </summary>
        private bool calibration_button_plus_minus_offset_check_max_min(int offset_now, int step_size, int maximum, int minimum)
        {
            try
            {
                if (calibration_search_direction)
                {
                    if (offset_now + step_size > maximum)
                    {
                        Debug.WriteLine("### Calibration ### button offset check greater than maximum: offset_now ={0}, step_size ={1}, maximum ={2}",
                            offset_now,
                            step_size,
                            maximum);
                        return false;
                    }
                }
                else
                {
                    if (offset_now - step_size < minimum)
                    {
                        Debug.WriteLine("### Calibration ### button offset check smaller than minimum: offset_now ={0}, step_size ={1}, minimum ={2}",
                            offset_now,
                            step_size,
                            minimum);
                        return false;
                    }
                }
                return true;
            }
            catch { Debug.WriteLine("### Calibration ### calibration_button_plus_minus_offset_check_max_min() exception!"); return false; }
        }
    }
}
