/*
 * Keeps the FunctionGen form's preset spin boxes, protection text boxes and measured-value labels
 * matched to the device at device_index. It has two layouts, chosen by fg_psb_negative_support: a
 * standard one with one box per quantity, and a PSB one with separate source and sink boxes. Each
 * preset box's ValueChanged handler stores the caret position and calls
 * fg_numericUpDown_event_handler with a fixed type code. That method decides whether the change
 * was an up click, a down click or typed text, sets fg_numeric_next_value and calls
 * textbox_send_command. Refreshing presets from device data detaches those handlers first and
 * reattaches them afterwards. fg_set_input_mode_by_remote_and_status makes the presets editable
 * only while fg_remote_on is true.
 */
using System;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Turns a ValueChanged on the box picked by type into a value to send. Codes 7 to 13 are
        /// handled only in the PSB layout and 0 to 3 only in the standard one, so a code from the
        /// other layout falls to default. It needs fg_numeric_caret_position set by the caller
        /// first. It writes fg_numeric_event_type and fg_numeric_next_value, then calls
        /// textbox_send_command with the same type. Any exception, including a parse failure, is
        /// caught and only logged, and nothing is sent in that case.
        /// </summary>
        private void fg_numericUpDown_event_handler(int type)
        {
            try
            {
                // Spin step; both click branches overwrite this starting 1 with a caret-dependent
                // value.
                decimal step = 1;
                decimal ret = 0;
                // Value, text and range are copied here from whichever box the switch selects, so
                // the code after the switch works the same for every box.
                decimal current_value = 0;
                string current_text = "";
                decimal number_max = 0;
                decimal number_min = 0;
                decimal number_original_value = 0;
                // Holds the typed resistance for the lower-limit check; the non-resistance cases
                // leave it at 0.
                decimal pre_number_limit = 0;

                // Presets are processed only while remote control is on. With it off the boxes are
                // read-only and nothing is sent from here.
                if (fg_remote_on == false) return;


                if (fg_psb_negative_support == true)//PSB
                {
                    // PSB layout codes: 7 voltage, 8 and 9 source and sink current, 10 and 11
                    // source and sink power, 12 and 13 source and sink resistance. They match the
                    // PSB handlers at the end of the class.
                    switch (type)
                    {
                        case 7:
                            current_text = numericUpDown_preset_voltage_psb.Text;
                            current_value = numericUpDown_preset_voltage_psb.Value;
                            number_max = numericUpDown_preset_voltage_psb.Maximum;
                            number_min = numericUpDown_preset_voltage_psb.Minimum;
                            break;
                        case 8:
                            current_text = numericUpDown_preset_current_psb_source.Text;
                            current_value = numericUpDown_preset_current_psb_source.Value;
                            number_max = numericUpDown_preset_current_psb_source.Maximum;
                            number_min = numericUpDown_preset_current_psb_source.Minimum;
                            break;
                        case 9:
                            current_text = numericUpDown_preset_current_psb_sink.Text;
                            current_value = numericUpDown_preset_current_psb_sink.Value;
                            number_max = numericUpDown_preset_current_psb_sink.Maximum;
                            number_min = numericUpDown_preset_current_psb_sink.Minimum;
                            break;
                        case 10:
                            current_text = numericUpDown_preset_power_psb_source.Text;
                            current_value = numericUpDown_preset_power_psb_source.Value;
                            number_max = numericUpDown_preset_power_psb_source.Maximum;
                            number_min = numericUpDown_preset_power_psb_source.Minimum;
                            break;
                        case 11:
                            current_text = numericUpDown_preset_power_psb_sink.Text;
                            current_value = numericUpDown_preset_power_psb_sink.Value;
                            number_max = numericUpDown_preset_power_psb_sink.Maximum;
                            number_min = numericUpDown_preset_power_psb_sink.Minimum;
                            break;
                        case 12:
                            current_text = numericUpDown_preset_resistance_psb_src.Text;
                            current_value = numericUpDown_preset_resistance_psb_src.Value;
                            number_max = numericUpDown_preset_resistance_psb_src.Maximum;
                            number_min = numericUpDown_preset_resistance_psb_src.Minimum;
                            // Resistance text is parsed, with the decimal separator normalised,
                            // and compared with Minimum before anything else. A value below it
                            // restores the displayed values through
                            // show_original_preset_protection, shows the error and returns without
                            // sending. Example: with Minimum 0.5 and typed 0.2, the check trips.
                            pre_number_limit = decimal.Parse(current_text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point));
                            if (pre_number_limit < number_min)
                            {
                                show_original_preset_protection(type);
                                MessageBox.Show(GlobalVar.language_general_error_smaller_limit_min);
                                return;
                            }
                            break;
                        case 13:
                            current_text = numericUpDown_preset_resistance_psb_sink.Text;
                            current_value = numericUpDown_preset_resistance_psb_sink.Value;
                            number_max = numericUpDown_preset_resistance_psb_sink.Maximum;
                            number_min = numericUpDown_preset_resistance_psb_sink.Minimum;
                            pre_number_limit = decimal.Parse(current_text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point));
                            if (pre_number_limit < number_min)
                            {
                                show_original_preset_protection(type);
                                MessageBox.Show(GlobalVar.language_general_error_smaller_limit_min);
                                return;
                            }
                            break;
                        default:
                            // An unknown code only logs here. current_text stays empty, so
                            // Convert.ToDecimal below throws and the catch ends the call without
                            // sending.
                            System.Diagnostics.Debug.WriteLine("### FG ### fg_numericUpDown_event_handler() type error 1 psb");
                            break;
                    }

                }
                else
                {
                    // Standard layout codes: 0 voltage, 1 current, 2 power, 3 resistance, matching
                    // the first four handlers below.
                    switch (type)
                    {
                        case 0:
                            current_text = numericUpDown_preset_voltage.Text;
                            current_value = numericUpDown_preset_voltage.Value;
                            number_max = numericUpDown_preset_voltage.Maximum;
                            number_min = numericUpDown_preset_voltage.Minimum;
                            break;
                        case 1:
                            current_text = numericUpDown_preset_current.Text;
                            current_value = numericUpDown_preset_current.Value;
                            number_max = numericUpDown_preset_current.Maximum;
                            number_min = numericUpDown_preset_current.Minimum;
                            break;
                        case 2:
                            current_text = numericUpDown_preset_power.Text;
                            current_value = numericUpDown_preset_power.Value;
                            number_max = numericUpDown_preset_power.Maximum;
                            number_min = numericUpDown_preset_power.Minimum;
                            break;
                        case 3:
                            current_text = numericUpDown_preset_resistance.Text;
                            current_value = numericUpDown_preset_resistance.Value;
                            number_max = numericUpDown_preset_resistance.Maximum;
                            number_min = numericUpDown_preset_resistance.Minimum;
                            // Same lower-limit check as the PSB resistance cases. Values above
                            // Maximum are not checked here and go on to the clamping below.
                            pre_number_limit = decimal.Parse(current_text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point));
                            if (pre_number_limit < number_min)
                            {
                                show_original_preset_protection(type);
                                MessageBox.Show(GlobalVar.language_general_error_smaller_limit_min);
                                return;
                            }
                            break;
                        default:
                            System.Diagnostics.Debug.WriteLine("### FG ### fg_numericUpDown_event_handler() type error 1");
                            break;
                    }
                }

                // Text containing the other decimal separator is always treated as typed input. It
                // is normalised so Convert.ToDecimal can read it; non-numeric text makes the
                // conversion throw into the catch.
                bool wrong_point = current_text.Contains(GlobalVar.os_wrong_decimal_point);
                current_text = current_text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                number_original_value = Convert.ToDecimal(current_text);

                // The number parsed from Text is taken as the value before the change, and Value
                // as the value after it, so their comparison gives the direction. Value 5.1
                // against text 5.0 counts as an up click, 4.9 as a down click, and equal values as
                // typed text. The separator check runs last, so it overrides any click result.
                if (current_value > number_original_value) fg_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Up;
                if (current_value < number_original_value) fg_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Down;
                if (current_value == number_original_value) fg_numeric_event_type = GlobalVar.Up_Down_Event_Type.Enter_text;
                if (wrong_point == true) fg_numeric_event_type = GlobalVar.Up_Down_Event_Type.Enter_text;

                if (fg_numeric_event_type == GlobalVar.Up_Down_Event_Type.Click_Up)
                {

                    // The step comes from the text and caret position, so the amount added depends
                    // on which digit the caret is in. The sum is capped at Maximum. Example: text
                    // 9.5, step 1 and Maximum 10 give 10.5, then 10.
                    step = GlobalVar.numeric_get_up_down_increment(current_text, fg_numeric_caret_position);
                    ret = number_original_value + step;
                    if (ret > number_max) ret = number_max;
                    fg_numeric_next_value = ret;
                    // When the increase adds a digit, the caret moves right so it stays on the
                    // same place value in the longer text. From position 0 it moves by two,
                    // otherwise by one.
                    bool go_next_digit = GlobalVar.numeric_up_down_digit_increase(number_original_value, ret);
                    if (go_next_digit == true)
                    {
                        if (fg_numeric_caret_position == 0) fg_numeric_caret_position += 2; else fg_numeric_caret_position++;
                    }

                }
                else if (GlobalVar.Up_Down_Event_Type.Click_Down == fg_numeric_event_type)
                {

                    // Mirror of the up branch: subtract the caret-dependent step and floor at
                    // Minimum. Example: text 0.3, step 1 and Minimum 0 give -0.7, then 0.
                    step = GlobalVar.numeric_get_up_down_increment(current_text, fg_numeric_caret_position);
                    ret = number_original_value - step;
                    if (ret < number_min) ret = number_min;
                    fg_numeric_next_value = ret;
                    // The caret moves left only when it is not already at the start, so it never
                    // goes below 0.
                    if (fg_numeric_caret_position > 0)
                    {
                        bool go_next_digit = GlobalVar.numeric_up_down_digit_decrease(number_original_value, ret);
                        if (go_next_digit == true) fg_numeric_caret_position--;
                    }

                }
                else if (GlobalVar.Up_Down_Event_Type.Enter_text == fg_numeric_event_type)
                {
                    // Typed text is sent as parsed, with no step and no clamping to Minimum or
                    // Maximum in this method.
                    fg_numeric_next_value = number_original_value;
                }
                // Reached for all three event types, but not after a lower-limit rejection or an
                // exception.
                textbox_send_command(type, true);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_numericUpDown_event_handler() exception!");
            }
        }
        /// <summary>
        /// Sets editability and colors of the preset and protection boxes from fg_remote_on. With
        /// remote off, presets are read-only with spin buttons hidden and colored backgrounds, and
        /// protection boxes are read-only on light gray. With remote on, presets are editable in
        /// black on white, and protection boxes are editable on white. Resistance boxes become
        /// editable only when remote is on and GlobalVar.resistance_support_and_UIR is true for the
        /// device. Exceptions are only logged and can leave the controls partly updated.
        /// </summary>
        private void fg_set_input_mode_by_remote_and_status()
        {
            try
            {
                bool remote_on = fg_remote_on;
                // Remote-off colors: blue, red and green backgrounds with white text for voltage,
                // current and power.
                System.Drawing.Color c_v_set = System.Drawing.Color.FromArgb(0, 77, 163);
                System.Drawing.Color c_c_set = System.Drawing.Color.FromArgb(197, 0, 0);
                System.Drawing.Color c_w_set = System.Drawing.Color.FromArgb(0, 190, 66);
                System.Drawing.Color f_c_v_c_w_set = System.Drawing.Color.White;
                // Brown background with white text for resistance; it stays this way whenever
                // have_resistance remains false.
                System.Drawing.Color c_r_set = System.Drawing.Color.FromArgb(173, 113, 49);//Brown
                System.Drawing.Color f_c_c_r = System.Drawing.Color.White;
                bool have_resistance = false;
                // Protection boxes get ReadOnly = !protection_setting_read_only, so they are
                // editable exactly when remote is on.
                bool protection_setting_read_only = fg_remote_on;
                System.Drawing.Color protection_color = System.Drawing.Color.LightGray;

                if (fg_remote_on == true)
                {
                    c_v_set = System.Drawing.Color.White;
                    c_c_set = System.Drawing.Color.White;
                    c_w_set = System.Drawing.Color.White;
                    f_c_v_c_w_set = System.Drawing.Color.Black;
                    protection_color = System.Drawing.Color.White;

                    // have_resistance can only become true inside the remote-on branch, so
                    // resistance boxes are read-only whenever remote is off.
                    if (GlobalVar.resistance_support_and_UIR(device_index))//LD self have no resistance.
                    {
                        c_r_set = System.Drawing.Color.White;
                        f_c_c_r = System.Drawing.Color.Black;
                        have_resistance = true;
                    }
                }

                // The PSB layout sets only the PSB boxes; the standard boxes keep whatever state
                // they had.
                if (fg_psb_negative_support == true)//PSB
                {
                    numericUpDown_preset_voltage_psb.ReadOnly = !remote_on;
                    numericUpDown_preset_current_psb_source.ReadOnly = !remote_on;
                    numericUpDown_preset_current_psb_sink.ReadOnly = !remote_on;
                    numericUpDown_preset_power_psb_source.ReadOnly = !remote_on;
                    numericUpDown_preset_power_psb_sink.ReadOnly = !remote_on;

                    // Controls[0] of a NumericUpDown is its spin-button part, shown only while
                    // remote is on. Hiding and showing the whole control forces it to redraw.
                    numericUpDown_preset_voltage_psb.Controls[0].Visible = remote_on;
                    numericUpDown_preset_voltage_psb.Visible = false;
                    numericUpDown_preset_voltage_psb.Visible = true;

                    numericUpDown_preset_current_psb_source.Controls[0].Visible = remote_on;
                    numericUpDown_preset_current_psb_source.Visible = false;
                    numericUpDown_preset_current_psb_source.Visible = true;

                    numericUpDown_preset_current_psb_sink.Controls[0].Visible = remote_on;
                    numericUpDown_preset_current_psb_sink.Visible = false;
                    numericUpDown_preset_current_psb_sink.Visible = true;

                    numericUpDown_preset_power_psb_source.Controls[0].Visible = remote_on;
                    numericUpDown_preset_power_psb_source.Visible = false;
                    numericUpDown_preset_power_psb_source.Visible = true;

                    numericUpDown_preset_power_psb_sink.Controls[0].Visible = remote_on;
                    numericUpDown_preset_power_psb_sink.Visible = false;
                    numericUpDown_preset_power_psb_sink.Visible = true;

                    numericUpDown_preset_voltage_psb.BackColor = c_v_set;
                    numericUpDown_preset_current_psb_source.BackColor = c_c_set;
                    numericUpDown_preset_current_psb_sink.BackColor = c_c_set;
                    numericUpDown_preset_power_psb_source.BackColor = c_w_set;
                    numericUpDown_preset_power_psb_sink.BackColor = c_w_set;

                    numericUpDown_preset_voltage_psb.ForeColor = f_c_v_c_w_set;
                    numericUpDown_preset_current_psb_source.ForeColor = f_c_v_c_w_set;
                    numericUpDown_preset_current_psb_sink.ForeColor = f_c_v_c_w_set;
                    numericUpDown_preset_power_psb_source.ForeColor = f_c_v_c_w_set;
                    numericUpDown_preset_power_psb_sink.ForeColor = f_c_v_c_w_set;

                    // Resistance boxes follow have_resistance rather than remote_on, so a device
                    // without resistance support keeps them read-only even under remote control.
                    numericUpDown_preset_resistance_psb_src.ReadOnly = !have_resistance;
                    numericUpDown_preset_resistance_psb_sink.ReadOnly = !have_resistance;

                    numericUpDown_preset_resistance_psb_src.Controls[0].Visible = have_resistance;
                    numericUpDown_preset_resistance_psb_src.Visible = false;
                    numericUpDown_preset_resistance_psb_src.Visible = true;

                    numericUpDown_preset_resistance_psb_sink.Controls[0].Visible = have_resistance;
                    numericUpDown_preset_resistance_psb_sink.Visible = false;
                    numericUpDown_preset_resistance_psb_sink.Visible = true;

                    numericUpDown_preset_resistance_psb_src.BackColor = c_r_set;
                    numericUpDown_preset_resistance_psb_sink.BackColor = c_r_set;

                    numericUpDown_preset_resistance_psb_src.ForeColor = f_c_c_r;
                    numericUpDown_preset_resistance_psb_sink.ForeColor = f_c_c_r;

                    // Source and sink protection boxes share one read-only state and one color.
                    textBox_OVP_psb.ReadOnly = !protection_setting_read_only;
                    textBox_OCP_source_psb.ReadOnly = !protection_setting_read_only;
                    textBox_OPP_source_psb.ReadOnly = !protection_setting_read_only;
                    textBox_OCP_sink_psb.ReadOnly = !protection_setting_read_only;
                    textBox_OPP_sink_psb.ReadOnly = !protection_setting_read_only;
                    textBox_OVP_psb.BackColor = protection_color;
                    textBox_OCP_source_psb.BackColor = protection_color;
                    textBox_OPP_source_psb.BackColor = protection_color;
                    textBox_OCP_sink_psb.BackColor = protection_color;
                    textBox_OPP_sink_psb.BackColor = protection_color;
                }
                else
                {
                    // Standard layout: the same rules as the PSB branch, applied to one box per
                    // quantity.
                    numericUpDown_preset_voltage.ReadOnly = !remote_on;
                    numericUpDown_preset_current.ReadOnly = !remote_on;
                    numericUpDown_preset_power.ReadOnly = !remote_on;
                    //4.1.24 force refresh numberic up down display, otherwise some turn display may fault
                    numericUpDown_preset_voltage.Controls[0].Visible = remote_on;
                    numericUpDown_preset_voltage.Visible = false;
                    numericUpDown_preset_voltage.Visible = true;

                    numericUpDown_preset_current.Controls[0].Visible = remote_on;
                    numericUpDown_preset_current.Visible = false;
                    numericUpDown_preset_current.Visible = true;

                    numericUpDown_preset_power.Controls[0].Visible = remote_on;
                    numericUpDown_preset_power.Visible = false;
                    numericUpDown_preset_power.Visible = true;

                    numericUpDown_preset_voltage.BackColor = c_v_set;
                    numericUpDown_preset_current.BackColor = c_c_set;
                    numericUpDown_preset_power.BackColor = c_w_set;

                    numericUpDown_preset_voltage.ForeColor = f_c_v_c_w_set;
                    numericUpDown_preset_current.ForeColor = f_c_v_c_w_set;
                    numericUpDown_preset_power.ForeColor = f_c_v_c_w_set;


                    numericUpDown_preset_resistance.ReadOnly = !have_resistance;

                    //4.1.24 force refresh numberic up down display, otherwise some turn display may fault
                    numericUpDown_preset_resistance.Controls[0].Visible = have_resistance;
                    numericUpDown_preset_resistance.Visible = false;
                    numericUpDown_preset_resistance.Visible = true;



                    numericUpDown_preset_resistance.BackColor = c_r_set;


                    numericUpDown_preset_resistance.ForeColor = f_c_c_r;


                    // The three protection boxes become editable only while remote is on, like the
                    // preset boxes above them.
                    textBox_OVP.ReadOnly = !protection_setting_read_only;
                    textBox_OCP.ReadOnly = !protection_setting_read_only;
                    textBox_OPP.ReadOnly = !protection_setting_read_only;
                    textBox_OVP.BackColor = protection_color;
                    textBox_OCP.BackColor = protection_color;
                    textBox_OPP.BackColor = protection_color;
                }

                // Queried again here because resistance field visibility must be set in both
                // remote states, not only in the remote-on branch above.
                bool u_i_r_mode = GlobalVar.resistance_support_and_UIR(device_index);
                fg_numericUpDown_set_resistance_text_visible(u_i_r_mode);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_set_input_mode_by_remote_and_status() exception!");
            }
        }

        /// <summary>
        /// Refreshes measured values and presets unconditionally, for callers that must overwrite
        /// the presets even while remote is on.
        /// </summary>
        private void fg_refresh_value_text_without_checking_remote()
        {
            fg_refresh_actual_value_text();
            fg_refresh_preset_value_text();
        }

        /// <summary>
        /// Measured values are always refreshed. Presets are refreshed only while remote is off, so
        /// values the user is editing are not replaced by device data.
        /// </summary>
        private void fg_refresh_value_text()
        {
            fg_refresh_actual_value_text();

            if (fg_remote_on == false) fg_refresh_preset_value_text();
        }

        /// <summary>
        /// Writes the measured voltage, current and power strings into the labels of the active
        /// layout. The PSB layout uses the PSB getters for current and power but the same voltage
        /// getter. The resistance label is written only when fg_resistance_actual_support is true.
        /// </summary>
        private void fg_refresh_actual_value_text()
        {
            try
            {
                if (fg_psb_negative_support == true)//PSB
                {
                    labActualVoltage_psb.Text = GlobalVar.get_actual_voltage_string(device_index);
                    labActualCurrent_psb.Text = GlobalVar.get_actual_current_psb_string(device_index);
                    labActualPower_psb.Text = GlobalVar.get_actual_power_psb_string(device_index);
                }
                else
                {
                    labActualVoltage.Text = GlobalVar.get_actual_voltage_string(device_index);
                    labActualCurrent.Text = GlobalVar.get_actual_current_string(device_index);
                    labActualPower.Text = GlobalVar.get_actual_power_string(device_index);
                }

                if (fg_resistance_actual_support == true)
                {
                    if (fg_psb_negative_support == true)//PSB
                        labActualResistance_psb.Text = GlobalVar.get_actual_resistance_psb_string(device_index);
                    else
                        labActualResistance.Text = GlobalVar.get_actual_resistance_string(device_index);

                }




            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_refresh_actual_value_text() exception!");
            }
        }
        /// <summary>
        /// Detaches the ValueChanged handlers of the active layout's boxes. Removing a handler that
        /// is not attached does nothing, but each enable call adds a subscription. Calls must
        /// therefore come in pairs, or a handler runs once per extra subscription.
        /// </summary>
        private void fg_numericupdown_event_disable()
        {
            try
            {
                if (fg_psb_negative_support == true)//PSB
                {
                    numericUpDown_preset_voltage_psb.ValueChanged -= new System.EventHandler(numericUpDown_preset_voltage_psb_ValueChanged);
                    numericUpDown_preset_current_psb_source.ValueChanged -= new System.EventHandler(numericUpDown_preset_current_psb_source_ValueChanged);
                    numericUpDown_preset_current_psb_sink.ValueChanged -= new System.EventHandler(numericUpDown_preset_current_psb_sink_ValueChanged);
                    numericUpDown_preset_power_psb_source.ValueChanged -= new System.EventHandler(numericUpDown_preset_power_psb_source_ValueChanged);
                    numericUpDown_preset_power_psb_sink.ValueChanged -= new System.EventHandler(numericUpDown_preset_power_psb_sink_ValueChanged);
                    numericUpDown_preset_resistance_psb_src.ValueChanged -= new System.EventHandler(numericUpDown_preset_resistance_psb_src_ValueChanged);
                    numericUpDown_preset_resistance_psb_sink.ValueChanged -= new System.EventHandler(numericUpDown_preset_resistance_psb_sink_ValueChanged);
                }
                else
                {
                    numericUpDown_preset_voltage.ValueChanged -= new System.EventHandler(numericUpDown_preset_voltage_ValueChanged);
                    numericUpDown_preset_current.ValueChanged -= new System.EventHandler(numericUpDown_preset_current_ValueChanged);
                    numericUpDown_preset_power.ValueChanged -= new System.EventHandler(numericUpDown_preset_power_ValueChanged);
                    numericUpDown_preset_resistance.ValueChanged -= new System.EventHandler(numericUpDown_preset_resistance_ValueChanged);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_numericupdown_event_disable() exception!");
            }
        }
        /// <summary>
        /// Reattaches the handlers for the layout given by fg_psb_negative_support at call time.
        /// That flag must not change between the disable and enable calls, or one layout keeps
        /// detached handlers.
        /// </summary>
        private void fg_numericupdown_event_enable()
        {
            try
            {
                if (fg_psb_negative_support == true)//PSB
                {
                    numericUpDown_preset_voltage_psb.ValueChanged += new System.EventHandler(numericUpDown_preset_voltage_psb_ValueChanged);
                    numericUpDown_preset_current_psb_source.ValueChanged += new System.EventHandler(numericUpDown_preset_current_psb_source_ValueChanged);
                    numericUpDown_preset_current_psb_sink.ValueChanged += new System.EventHandler(numericUpDown_preset_current_psb_sink_ValueChanged);
                    numericUpDown_preset_power_psb_source.ValueChanged += new System.EventHandler(numericUpDown_preset_power_psb_source_ValueChanged);
                    numericUpDown_preset_power_psb_sink.ValueChanged += new System.EventHandler(numericUpDown_preset_power_psb_sink_ValueChanged);
                    numericUpDown_preset_resistance_psb_src.ValueChanged += new System.EventHandler(numericUpDown_preset_resistance_psb_src_ValueChanged);
                    numericUpDown_preset_resistance_psb_sink.ValueChanged += new System.EventHandler(numericUpDown_preset_resistance_psb_sink_ValueChanged);
                }
                else
                {
                    numericUpDown_preset_voltage.ValueChanged += new System.EventHandler(numericUpDown_preset_voltage_ValueChanged);
                    numericUpDown_preset_current.ValueChanged += new System.EventHandler(numericUpDown_preset_current_ValueChanged);
                    numericUpDown_preset_power.ValueChanged += new System.EventHandler(numericUpDown_preset_power_ValueChanged);
                    numericUpDown_preset_resistance.ValueChanged += new System.EventHandler(numericUpDown_preset_resistance_ValueChanged);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_numericupdown_event_enable() exception!");
            }
        }
        /// <summary>
        /// Loads preset values and protection limits for device_index from GlobalVar.mDeviceInfo
        /// into the active layout's boxes.
        /// </summary>
        private void fg_refresh_preset_value_text()
        {
            try
            {
                // Handlers are detached first so that setting Value below does not raise
                // ValueChanged and send the loaded values back.
                fg_numericupdown_event_disable();

                if (fg_psb_negative_support == true)//PSB
                {
                    // Device values are cast to decimal. A Value outside the box's Minimum to
                    // Maximum range throws ArgumentOutOfRangeException, and the catch then skips
                    // the remaining fields.
                    numericUpDown_preset_voltage_psb.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                    numericUpDown_preset_current_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                    numericUpDown_preset_current_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index);
                    numericUpDown_preset_power_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(device_index);
                    numericUpDown_preset_power_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower_sink(device_index);
                    numericUpDown_preset_resistance_psb_src.Value = (decimal)GlobalVar.mDeviceInfo.getPresetResistance(device_index);
                    numericUpDown_preset_resistance_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetResistance_sink(device_index);

                    // Each limit is formatted by GlobalVar.get_string_with_right_digit_point from
                    // its quantity type and nominal rating. Sink OCP and OPP use the same nominal
                    // current and power as source. The one string variable is reused for every
                    // limit.
                    string str_get_ocp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, GlobalVar.mDeviceInfo.getOVP(device_index));
                    textBox_OVP_psb.Text = str_get_ocp;
                    str_get_ocp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, GlobalVar.mDeviceInfo.getOCP(device_index));
                    textBox_OCP_source_psb.Text = str_get_ocp;
                    str_get_ocp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, GlobalVar.mDeviceInfo.getOPP(device_index));
                    textBox_OPP_source_psb.Text = str_get_ocp;
                    str_get_ocp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, GlobalVar.mDeviceInfo.getOCP_sink(device_index));
                    textBox_OCP_sink_psb.Text = str_get_ocp;
                    str_get_ocp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, GlobalVar.mDeviceInfo.getOPP_sink(device_index));
                    textBox_OPP_sink_psb.Text = str_get_ocp;
                }
                else
                {
                    numericUpDown_preset_voltage.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                    numericUpDown_preset_current.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                    numericUpDown_preset_power.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(device_index);
                    numericUpDown_preset_resistance.Value = (decimal)GlobalVar.mDeviceInfo.getPresetResistance(device_index);

                    // Standard layout writes only OVP, OCP and OPP, with the same formatting as
                    // the PSB branch.
                    string str_get_ocp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, GlobalVar.mDeviceInfo.getOVP(device_index));
                    textBox_OVP.Text = str_get_ocp;
                    str_get_ocp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, GlobalVar.mDeviceInfo.getOCP(device_index));
                    textBox_OCP.Text = str_get_ocp;
                    str_get_ocp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, GlobalVar.mDeviceInfo.getOPP(device_index));
                    textBox_OPP.Text = str_get_ocp;
                }

                fg_numericupdown_event_enable();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_refresh_preset_value_text() exception!");

                // Handlers are reattached on failure too, so the boxes still react to user input
                // after a bad device value.
                fg_numericupdown_event_enable();
            }
        }


        /// <summary>
        /// Voltage preset, type 0. It does nothing during the first timer tick. The busy flag is
        /// shared by every preset handler, so a ValueChanged on any box while another is being
        /// handled returns at once.
        /// </summary>
        private void numericUpDown_preset_voltage_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick == true) return;//UI Grammar BUG
                if (fg_numeric_value_change_busy == true) return;//event handler busy
                fg_numeric_value_change_busy = true;//start

                // Controls[1] is the text part of the box. Its SelectionStart is saved before the
                // shared handler runs, because the step size and caret moves depend on it. A
                // sender that is not a NumericUpDown gives null here and ends in the catch.
                NumericUpDown NUD = sender as NumericUpDown;
                TextBoxBase textbox = (TextBoxBase)NUD.Controls[1];
                fg_numeric_caret_position = textbox.SelectionStart;//record caret position

                fg_numericUpDown_event_handler(0);

                // After the shared handler, the text is re-rendered and the caret is put back from
                // fg_numeric_caret_position, which the click branches may have moved by one or two
                // places.
                NUD.DecimalPlaces = NUD.DecimalPlaces;//hack up down re arrange
                NUD.Select(fg_numeric_caret_position, 0);//reset caret position
                // Cleared only after the re-render and caret reset, so any ValueChanged those
                // raise is ignored.
                fg_numeric_value_change_busy = false;

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### numericUpDown_preset_voltage_ValueChanged() exception!");
                // Cleared on failure too; otherwise every later change on every preset box would
                // be ignored.
                fg_numeric_value_change_busy = false;
            }
        }
        /// <summary>
        /// Current preset, type 1, with the same guard, caret capture and caret restore as the
        /// voltage handler.
        /// </summary>
        private void numericUpDown_preset_current_ValueChanged(object sender, EventArgs e)
        {
            try
            {

                if (timer1_first_tick == true) return;//UI Grammar BUG

                if (fg_numeric_value_change_busy == true) return;//event handler busy
                fg_numeric_value_change_busy = true;//start

                NumericUpDown NUD = sender as NumericUpDown;
                TextBoxBase textbox = (TextBoxBase)NUD.Controls[1];
                fg_numeric_caret_position = textbox.SelectionStart;//record caret position

                // Type 1 selects numericUpDown_preset_current in the shared handler's
                // standard-layout switch.
                fg_numericUpDown_event_handler(1);

                NUD.DecimalPlaces = NUD.DecimalPlaces;//hack up down re arrange
                NUD.Select(fg_numeric_caret_position, 0);//reset caret position
                fg_numeric_value_change_busy = false;

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### numericUpDown_preset_current_ValueChanged() exception!");
                fg_numeric_value_change_busy = false;
            }
        }
        /// <summary>
        /// Power preset, type 2, with the same sequence as the voltage handler.
        /// </summary>
        private void numericUpDown_preset_power_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick == true) return;//UI Grammar BUG


                if (fg_numeric_value_change_busy == true) return;//event handler busy
                fg_numeric_value_change_busy = true;//start

                NumericUpDown NUD = sender as NumericUpDown;
                TextBoxBase textbox = (TextBoxBase)NUD.Controls[1];
                fg_numeric_caret_position = textbox.SelectionStart;//record caret position

                // Type 2 selects numericUpDown_preset_power in the standard-layout switch.
                fg_numericUpDown_event_handler(2);

                NUD.DecimalPlaces = NUD.DecimalPlaces;//hack up down re arrange
                NUD.Select(fg_numeric_caret_position, 0);//reset caret position
                fg_numeric_value_change_busy = false;

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### numericUpDown_preset_power_ValueChanged() exception!");
                fg_numeric_value_change_busy = false;
            }
        }
        /// <summary>
        /// Resistance preset, type 3. In the shared handler, a typed value below Minimum is
        /// rejected before anything is sent.
        /// </summary>
        private void numericUpDown_preset_resistance_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick == true) return;//UI Grammar BUG

                if (fg_numeric_value_change_busy == true) return;//event handler busy
                fg_numeric_value_change_busy = true;//start

                NumericUpDown NUD = sender as NumericUpDown;
                TextBoxBase textbox = (TextBoxBase)NUD.Controls[1];
                fg_numeric_caret_position = textbox.SelectionStart;//record caret position

                // On that rejection the shared handler returns early, but the caret restore and
                // flag reset below still run.
                fg_numericUpDown_event_handler(3);

                NUD.DecimalPlaces = NUD.DecimalPlaces;//hack up down re arrange
                NUD.Select(fg_numeric_caret_position, 0);//reset caret position
                fg_numeric_value_change_busy = false;

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### numericUpDown_preset_resistance_ValueChanged() exception!");
                fg_numeric_value_change_busy = false;
            }
        }
        /// <summary>
        /// PSB voltage preset, type 7, handled only when fg_psb_negative_support is true.
        /// </summary>
        private void numericUpDown_preset_voltage_psb_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick == true) return;//UI Grammar BUG
                if (fg_numeric_value_change_busy == true) return;//event handler busy
                fg_numeric_value_change_busy = true;//start

                NumericUpDown NUD = sender as NumericUpDown;
                TextBoxBase textbox = (TextBoxBase)NUD.Controls[1];
                fg_numeric_caret_position = textbox.SelectionStart;//record caret position

                // Type 7 selects numericUpDown_preset_voltage_psb in the PSB switch.
                fg_numericUpDown_event_handler(7);

                NUD.DecimalPlaces = NUD.DecimalPlaces;//hack up down re arrange
                NUD.Select(fg_numeric_caret_position, 0);//reset caret position
                fg_numeric_value_change_busy = false;

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### numericUpDown_preset_voltage_psb_ValueChanged() exception!");
                fg_numeric_value_change_busy = false;
            }
        }
        /// <summary>
        /// PSB source current preset, type 8, with the same sequence as the voltage handler.
        /// </summary>
        private void numericUpDown_preset_current_psb_source_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick == true) return;//UI Grammar BUG

                if (fg_numeric_value_change_busy == true) return;//event handler busy
                fg_numeric_value_change_busy = true;//start

                NumericUpDown NUD = sender as NumericUpDown;
                TextBoxBase textbox = (TextBoxBase)NUD.Controls[1];
                fg_numeric_caret_position = textbox.SelectionStart;//record caret position

                // Type 8 selects numericUpDown_preset_current_psb_source in the PSB switch.
                fg_numericUpDown_event_handler(8);

                NUD.DecimalPlaces = NUD.DecimalPlaces;//hack up down re arrange
                NUD.Select(fg_numeric_caret_position, 0);//reset caret position
                fg_numeric_value_change_busy = false;

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### numericUpDown_preset_current_psb_source_ValueChanged() exception!");
                fg_numeric_value_change_busy = false;
            }
        }
        /// <summary>
        /// PSB sink current preset, type 9, with the same sequence as the voltage handler.
        /// </summary>
        private void numericUpDown_preset_current_psb_sink_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick == true) return;//UI Grammar BUG

                if (fg_numeric_value_change_busy == true) return;//event handler busy
                fg_numeric_value_change_busy = true;//start

                NumericUpDown NUD = sender as NumericUpDown;
                TextBoxBase textbox = (TextBoxBase)NUD.Controls[1];
                fg_numeric_caret_position = textbox.SelectionStart;//record caret position

                // Type 9 selects numericUpDown_preset_current_psb_sink in the PSB switch.
                fg_numericUpDown_event_handler(9);

                NUD.DecimalPlaces = NUD.DecimalPlaces;//hack up down re arrange
                NUD.Select(fg_numeric_caret_position, 0);//reset caret position
                fg_numeric_value_change_busy = false;

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### numericUpDown_preset_current_psb_sink_ValueChanged() exception!");
                fg_numeric_value_change_busy = false;
            }
        }
        /// <summary>
        /// PSB source power preset, type 10, with the same sequence as the voltage handler.
        /// </summary>
        private void numericUpDown_preset_power_psb_source_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick == true) return;//UI Grammar BUG


                if (fg_numeric_value_change_busy == true) return;//event handler busy
                fg_numeric_value_change_busy = true;//start

                NumericUpDown NUD = sender as NumericUpDown;
                TextBoxBase textbox = (TextBoxBase)NUD.Controls[1];
                fg_numeric_caret_position = textbox.SelectionStart;//record caret position

                // Type 10 selects numericUpDown_preset_power_psb_source in the PSB switch.
                fg_numericUpDown_event_handler(10);

                NUD.DecimalPlaces = NUD.DecimalPlaces;//hack up down re arrange
                NUD.Select(fg_numeric_caret_position, 0);//reset caret position
                fg_numeric_value_change_busy = false;

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### numericUpDown_preset_power_psb_source_ValueChanged() exception!");
                fg_numeric_value_change_busy = false;
            }
        }
        /// <summary>
        /// PSB sink power preset, type 11, with the same sequence as the voltage handler.
        /// </summary>
        private void numericUpDown_preset_power_psb_sink_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick == true) return;//UI Grammar BUG


                if (fg_numeric_value_change_busy == true) return;//event handler busy
                fg_numeric_value_change_busy = true;//start

                NumericUpDown NUD = sender as NumericUpDown;
                TextBoxBase textbox = (TextBoxBase)NUD.Controls[1];
                fg_numeric_caret_position = textbox.SelectionStart;//record caret position

                // Type 11 selects numericUpDown_preset_power_psb_sink in the PSB switch.
                fg_numericUpDown_event_handler(11);

                NUD.DecimalPlaces = NUD.DecimalPlaces;//hack up down re arrange
                NUD.Select(fg_numeric_caret_position, 0);//reset caret position
                fg_numeric_value_change_busy = false;

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### numericUpDown_preset_power_psb_sink_ValueChanged() exception!");
                fg_numeric_value_change_busy = false;
            }
        }
        /// <summary>
        /// PSB source resistance preset, type 12. It goes through the same lower-limit check as
        /// type 3.
        /// </summary>
        private void numericUpDown_preset_resistance_psb_src_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick == true) return;//UI Grammar BUG

                if (fg_numeric_value_change_busy == true) return;//event handler busy
                fg_numeric_value_change_busy = true;//start

                NumericUpDown NUD = sender as NumericUpDown;
                TextBoxBase textbox = (TextBoxBase)NUD.Controls[1];
                fg_numeric_caret_position = textbox.SelectionStart;//record caret position

                // Type 12 selects numericUpDown_preset_resistance_psb_src; text below its Minimum
                // is rejected with a message.
                fg_numericUpDown_event_handler(12);

                NUD.DecimalPlaces = NUD.DecimalPlaces;//hack up down re arrange
                NUD.Select(fg_numeric_caret_position, 0);//reset caret position
                fg_numeric_value_change_busy = false;

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### numericUpDown_preset_resistance_psb_src_ValueChanged() exception!");
                fg_numeric_value_change_busy = false;
            }
        }
        /// <summary>
        /// PSB sink resistance preset, type 13. It goes through the same lower-limit check as type
        /// 3.
        /// </summary>
        private void numericUpDown_preset_resistance_psb_sink_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick == true) return;//UI Grammar BUG


                if (fg_numeric_value_change_busy == true) return;//event handler busy
                fg_numeric_value_change_busy = true;//start

                NumericUpDown NUD = sender as NumericUpDown;
                TextBoxBase textbox = (TextBoxBase)NUD.Controls[1];
                fg_numeric_caret_position = textbox.SelectionStart;//record caret position

                // Type 13 selects numericUpDown_preset_resistance_psb_sink; text below its Minimum
                // is rejected with a message.
                fg_numericUpDown_event_handler(13);

                NUD.DecimalPlaces = NUD.DecimalPlaces;//hack up down re arrange
                NUD.Select(fg_numeric_caret_position, 0);//reset caret position
                fg_numeric_value_change_busy = false;

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### numericUpDown_preset_resistance_psb_sink_ValueChanged() exception!");
                fg_numeric_value_change_busy = false;
            }
        }
    }
}
