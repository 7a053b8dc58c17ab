/*
 * Keeps the preset spin boxes of the terminal form in step with the remote state and with user
 * edits. Each ValueChanged handler captures the caret, calls terminal_numericUpDown_event_handler
 * with a fixed type id, then reformats the box and restores the caret. The busy flag
 * terminal_numeric_value_change_busy stops nested ValueChanged events from re-entering that path.
 * The shared event handler works out whether the change came from the up button, the down button
 * or typed text, and leaves the next value in terminal_numeric_next_value and the caret in
 * terminal_numeric_caret_position before calling textbox_send_command. The other methods set
 * read-only state and colours from terminal_remote_on, refresh actual and preset value text, and
 * attach or detach the ValueChanged handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Terminal : Form
    {
        /// <summary>
        /// Takes a type id (0 to 3 for the standard layout, 7 to 13 for the PSB layout) and reads
        /// the matching box's Text, Value, Maximum and Minimum. It compares Value with the parsed
        /// Text to classify the edit, works out the next value with clamping, moves the caret if
        /// needed, and then calls textbox_send_command. It reads and writes the form fields
        /// terminal_numeric_caret_position, terminal_numeric_event_type and
        /// terminal_numeric_next_value, so the caller must set the caret field before calling it.
        /// </summary>
        void terminal_numericUpDown_event_handler(int type)
        {
            try
            {
                string current_Digit_String = "";
                decimal current_Digit = 0;
                decimal resulting_Digit_working = 0;
                decimal current_value = 0;
                decimal max_value = 0;
                decimal min_value = 0;
                decimal current_value_result = 0;

                // With remote control off the boxes are read-only, so any change is ignored and
                // nothing is sent.
                if (terminal_remote_on == false)
                    return;

                // terminal_psb_negative_support picks the control set, so a type id from the other
                // set falls through to the default branch here.
                if (terminal_psb_negative_support)
                {
                    switch (type)
                    {
                        case 7: current_Digit_String = numericUpDown_preset_voltage_psb.Text; current_value = numericUpDown_preset_voltage_psb.Value; max_value = numericUpDown_preset_voltage_psb.Maximum; min_value = numericUpDown_preset_voltage_psb.Minimum;  break;         // voltage source
                        case 8: current_Digit_String = numericUpDown_preset_current_psb_source.Text; current_value = numericUpDown_preset_current_psb_source.Value; max_value = numericUpDown_preset_current_psb_source.Maximum; min_value = numericUpDown_preset_current_psb_source.Minimum; break;  // current source
                        case 9: current_Digit_String = numericUpDown_preset_current_psb_sink.Text; current_value = numericUpDown_preset_current_psb_sink.Value; max_value = numericUpDown_preset_current_psb_sink.Maximum; min_value = numericUpDown_preset_current_psb_sink.Minimum; break;      // current_sink
                        case 10: current_Digit_String = numericUpDown_preset_power_psb_source.Text; current_value = numericUpDown_preset_power_psb_source.Value; max_value = numericUpDown_preset_power_psb_source.Maximum; min_value = numericUpDown_preset_power_psb_source.Minimum; break;    // source
                        case 11: current_Digit_String = numericUpDown_preset_power_psb_sink.Text; current_value = numericUpDown_preset_power_psb_sink.Value; max_value = numericUpDown_preset_power_psb_sink.Maximum; min_value = numericUpDown_preset_power_psb_sink.Minimum; break;     // sink
                        // Only the resistance boxes get a lower-bound check on the raw text. A
                        // value below Minimum restores the shown preset through
                        // show_original_preset_protection, shows the localized error and stops
                        // before anything is sent.
                        case 12: current_Digit_String = numericUpDown_preset_resistance_psb_src.Text; current_value = numericUpDown_preset_resistance_psb_src.Value; max_value = numericUpDown_preset_resistance_psb_src.Maximum; min_value = numericUpDown_preset_resistance_psb_src.Minimum;
                            current_value_result = decimal.Parse(current_Digit_String);
                            if (current_value_result < min_value)
                            {
                                show_original_preset_protection(type);
                                MessageBox.Show(GlobalVar.language_general_error_smaller_limit_min);
                                return;
                            }
                            break;           // resistancs
                        // Applies the same minimum check as type 12, but to the PSB sink
                        // resistance box.
                        case 13: current_Digit_String = numericUpDown_preset_resistance_psb_sink.Text; current_value = numericUpDown_preset_resistance_psb_sink.Value; max_value = numericUpDown_preset_resistance_psb_sink.Maximum; min_value = numericUpDown_preset_resistance_psb_sink.Minimum;
                            current_value_result = decimal.Parse(current_Digit_String);
                            if (current_value_result < min_value)
                            {
                                show_original_preset_protection(type);
                                MessageBox.Show(GlobalVar.language_general_error_smaller_limit_min);
                                return;
                            }
                            break;           // resistancs
                        // An unknown id leaves current_Digit_String empty, and the conversion
                        // further down then throws into the catch, so no command is sent.
                        default: System.Diagnostics.Debug.WriteLine("### Terminal ### terminal_numericUpDown_event_handler() type error 1 psb"); break;
                    }
                }
                else
                {
                    switch (type)
                    {
                        case 0: current_Digit_String = numericUpDown_preset_voltage.Text; current_value = numericUpDown_preset_voltage.Value; max_value = numericUpDown_preset_voltage.Maximum; min_value = numericUpDown_preset_voltage.Minimum; break;
                        case 1: current_Digit_String = numericUpDown_preset_current.Text; current_value = numericUpDown_preset_current.Value; max_value = numericUpDown_preset_current.Maximum; min_value = numericUpDown_preset_current.Minimum; break;
                        case 2: current_Digit_String = numericUpDown_preset_power.Text; current_value = numericUpDown_preset_power.Value; max_value = numericUpDown_preset_power.Maximum; min_value = numericUpDown_preset_power.Minimum; break;
                        // The standard-layout resistance box gets the same minimum check as the
                        // PSB resistance boxes.
                        case 3: current_Digit_String = numericUpDown_preset_resistance.Text; current_value = numericUpDown_preset_resistance.Value; max_value = numericUpDown_preset_resistance.Maximum; min_value = numericUpDown_preset_resistance.Minimum;
                            current_value_result = decimal.Parse(current_Digit_String);
                            if (current_value_result < min_value)
                            {
                                show_original_preset_protection(type);
                                MessageBox.Show(GlobalVar.language_general_error_smaller_limit_min);
                                return;
                            }
                            break;           // resistancs
                        default: System.Diagnostics.Debug.WriteLine("### Terminal ### terminal_numericUpDown_event_handler() type error 1"); break;
                    }
                }

                // Records whether the text used the other decimal separator before normalising it.
                // A corrected separator marks the edit as typed text, whatever the value
                // comparison says.
                Boolean flag_point_changed = current_Digit_String.Contains(GlobalVar.os_wrong_decimal_point);
                current_Digit_String = current_Digit_String.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                // Text can still hold the previously shown number while Value already holds the
                // new one, so comparing the two shows which way the change went.
                current_Digit = Convert.ToDecimal(current_Digit_String);
                // Example: text "5.00" with Value 5.10 gives Value > text, so the change is
                // treated as an up-click. Value 4.90 gives a down-click, and equal values count as
                // entered text.
                if (current_value > current_Digit) terminal_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Up;
                if (current_value < current_Digit) terminal_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Down;
                if (current_value == current_Digit) terminal_numeric_event_type = GlobalVar.Up_Down_Event_Type.Enter_text;
                // This override must run after the three comparisons, because it replaces whatever
                // they set.
                if (flag_point_changed) terminal_numeric_event_type = GlobalVar.Up_Down_Event_Type.Enter_text;

                if (terminal_numeric_event_type == GlobalVar.Up_Down_Event_Type.Click_Up)
                {
                    decimal increment_temp = 0;
                    // The step size comes from the digit at the caret in the text, so the caret
                    // position captured by the ValueChanged handler decides how much is added.
                    increment_temp = GlobalVar.numeric_get_up_down_increment(current_Digit_String, terminal_numeric_caret_position);
                    resulting_Digit_working = current_Digit + increment_temp;
                    // Clamps to Maximum rather than rejecting. For example, 9.5 plus a step of 1
                    // with a Maximum of 10 gives 10.
                    if (resulting_Digit_working > max_value) resulting_Digit_working = max_value;
                    terminal_numeric_next_value = resulting_Digit_working;
                    // When the helper reports that the value gained a digit, the caret moves right
                    // so it stays on the same decimal place.
                    bool add_caret_temp = GlobalVar.numeric_up_down_digit_increase(current_Digit, resulting_Digit_working);
                    if (add_caret_temp)
                    {
                        // A caret at position 0 moves two places instead of one.
                        if (terminal_numeric_caret_position == 0) terminal_numeric_caret_position += 2;
                        else terminal_numeric_caret_position++;
                    }
                }
                else if (GlobalVar.Up_Down_Event_Type.Click_Down == terminal_numeric_event_type)
                {
                    decimal increment_temp = 0;
                    increment_temp = GlobalVar.numeric_get_up_down_increment(current_Digit_String, terminal_numeric_caret_position);
                    // The down path mirrors the up path: subtract the caret-digit step, then clamp
                    // at Minimum instead of going below it.
                    resulting_Digit_working = current_Digit - increment_temp;
                    if (resulting_Digit_working < min_value) resulting_Digit_working = min_value;
                    terminal_numeric_next_value = resulting_Digit_working;
                    // The caret only moves left when it is past position 0, so it never becomes
                    // negative.
                    if (terminal_numeric_caret_position > 0)
                    {
                        bool add_caret_temp = GlobalVar.numeric_up_down_digit_decrease(current_Digit, resulting_Digit_working);
                        if (add_caret_temp) terminal_numeric_caret_position--;
                    }
                }
                else if (GlobalVar.Up_Down_Event_Type.Enter_text == terminal_numeric_event_type)
                {
                    // Typed text is taken as it is, with no Maximum or Minimum clamp here. Only
                    // the resistance types checked Minimum earlier.
                    terminal_numeric_next_value = current_Digit;
                }
                // Passes the type id on with true; terminal_numeric_next_value and
                // terminal_numeric_event_type have been set just above.
                textbox_send_command(type, true);
            }
            catch
            {
                // Any parse, conversion or control error ends here with only a debug message, and
                // no command is sent.
                System.Diagnostics.Debug.WriteLine("### Terminal ### terminal_numericUpDown_event_handler() exception!");
            }
        }

        /// <summary>
        /// Handles the standard voltage box (type 0). Every ValueChanged handler below follows the
        /// same steps and differs only in the type id it passes.
        /// </summary>
        private void numericUpDown_preset_voltage_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes raised during the first timer tick are ignored, so loading values into
                // the boxes does not send commands.
                if (timer1_first_tick) return;
                // The busy flag blocks re-entry: a ValueChanged raised while this handler runs,
                // for example by the reformat below, returns here at once.
                if (terminal_numeric_value_change_busy) return;
                terminal_numeric_value_change_busy = true;

                NumericUpDown ud = sender as NumericUpDown;

                // Controls[1] of a NumericUpDown is its inner edit box; its SelectionStart is the
                // caret position that sets the step size.
                TextBoxBase tb = (TextBoxBase)ud.Controls[1];
                terminal_numeric_caret_position = tb.SelectionStart;
                terminal_numericUpDown_event_handler(0);

                // Assigning DecimalPlaces to itself makes the control regenerate its text from
                // Value, so the box shows the new value with its usual formatting.
                ud.DecimalPlaces = ud.DecimalPlaces;
                // Regenerating the text moves the caret, so it is put back at the position the
                // shared handler may have adjusted.
                ud.Select(terminal_numeric_caret_position, 0);

                terminal_numeric_value_change_busy = false;
            
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### numericUpDown_preset_voltage_ValueChanged() exception!");
                // Clears the busy flag on failure too; otherwise every later ValueChanged would be
                // ignored. A sender that is not a NumericUpDown also ends here.
                terminal_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles the standard current box and passes type 1.
        /// </summary>
        private void numericUpDown_preset_current_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick) return;
                if (terminal_numeric_value_change_busy) return;
                terminal_numeric_value_change_busy = true;

                NumericUpDown ud = sender as NumericUpDown;

                TextBoxBase tb = (TextBoxBase)ud.Controls[1];
                terminal_numeric_caret_position = tb.SelectionStart;
                terminal_numericUpDown_event_handler(1);
            
                ud.DecimalPlaces = ud.DecimalPlaces;
                ud.Select(terminal_numeric_caret_position, 0);

                terminal_numeric_value_change_busy = false;
            
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### numericUpDown_preset_current_ValueChanged() exception!");
                terminal_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles the standard power box and passes type 2.
        /// </summary>
        private void numericUpDown_preset_power_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick) return;
                if (terminal_numeric_value_change_busy) return;
                terminal_numeric_value_change_busy = true;

                NumericUpDown ud = sender as NumericUpDown;

                TextBoxBase tb = (TextBoxBase)ud.Controls[1];
                terminal_numeric_caret_position = tb.SelectionStart;
                terminal_numericUpDown_event_handler(2);
                
                ud.DecimalPlaces = ud.DecimalPlaces;
                ud.Select(terminal_numeric_caret_position, 0);

                terminal_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### numericUpDown_preset_power_ValueChanged() exception!");
                terminal_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles the standard resistance box and passes type 3, which gets the minimum check in
        /// the shared handler.
        /// </summary>
        private void numericUpDown_preset_resistance_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick) return;
                if (terminal_numeric_value_change_busy) return;
                terminal_numeric_value_change_busy = true;

                NumericUpDown ud = sender as NumericUpDown;
                TextBoxBase tb = (TextBoxBase)ud.Controls[1];
                terminal_numeric_caret_position = tb.SelectionStart;

                terminal_numericUpDown_event_handler(3);

                ud.DecimalPlaces = ud.DecimalPlaces;
                ud.Select(terminal_numeric_caret_position, 0);

                terminal_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### numericUpDown_preset_resistance_ValueChanged() exception!");
                terminal_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles the PSB voltage box and passes type 7.
        /// </summary>
        private void numericUpDown_preset_voltage_psb_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick) return;
                if (terminal_numeric_value_change_busy) return;
                terminal_numeric_value_change_busy = true;

                NumericUpDown ud = sender as NumericUpDown;
                TextBoxBase tb = (TextBoxBase)ud.Controls[1];
                terminal_numeric_caret_position = tb.SelectionStart;

                terminal_numericUpDown_event_handler(7);
                ud.DecimalPlaces = ud.DecimalPlaces;
                ud.Select(terminal_numeric_caret_position, 0);

                terminal_numeric_value_change_busy = false;
            
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### numericUpDown_preset_voltage_psb_ValueChanged() exception!");
                terminal_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles the PSB source current box and passes type 8.
        /// </summary>
        private void numericUpDown_preset_current_psb_source_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick) return;
                if (terminal_numeric_value_change_busy) return;
                terminal_numeric_value_change_busy = true;

                NumericUpDown ud = sender as NumericUpDown;

                TextBoxBase tb = (TextBoxBase)ud.Controls[1];
                terminal_numeric_caret_position = tb.SelectionStart;

                terminal_numericUpDown_event_handler(8);
                
                ud.DecimalPlaces = ud.DecimalPlaces;
                ud.Select(terminal_numeric_caret_position, 0);

                terminal_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### numericUpDown_preset_current_psb_source_ValueChanged() exception!");
                terminal_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles the PSB sink current box and passes type 9.
        /// </summary>
        private void numericUpDown_preset_current_psb_sink_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick) return;
                if (terminal_numeric_value_change_busy) return;
                terminal_numeric_value_change_busy = true;

                NumericUpDown ud = sender as NumericUpDown;

                TextBoxBase tb = (TextBoxBase)ud.Controls[1];
                terminal_numeric_caret_position = tb.SelectionStart;

                terminal_numericUpDown_event_handler(9);
                
                ud.DecimalPlaces = ud.DecimalPlaces;
                ud.Select(terminal_numeric_caret_position, 0);

                terminal_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### numericUpDown_preset_current_psb_sink_ValueChanged() exception!");
                terminal_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles the PSB source power box and passes type 10.
        /// </summary>
        private void numericUpDown_preset_power_psb_source_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick) return;
                if (terminal_numeric_value_change_busy) return;
                terminal_numeric_value_change_busy = true;

                NumericUpDown ud = sender as NumericUpDown;

                TextBoxBase tb = (TextBoxBase)ud.Controls[1];
                terminal_numeric_caret_position = tb.SelectionStart;

                terminal_numericUpDown_event_handler(10);
                
                ud.DecimalPlaces = ud.DecimalPlaces;
                ud.Select(terminal_numeric_caret_position, 0);

                terminal_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### numericUpDown_preset_power_psb_source_ValueChanged() exception!");
                terminal_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles the PSB sink power box and passes type 11.
        /// </summary>
        private void numericUpDown_preset_power_psb_sink_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick) return;
                if (terminal_numeric_value_change_busy) return;
                terminal_numeric_value_change_busy = true;

                NumericUpDown ud = sender as NumericUpDown;

                TextBoxBase tb = (TextBoxBase)ud.Controls[1];
                terminal_numeric_caret_position = tb.SelectionStart;

                terminal_numericUpDown_event_handler(11);
                
                ud.DecimalPlaces = ud.DecimalPlaces;
                ud.Select(terminal_numeric_caret_position, 0);

                terminal_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### numericUpDown_preset_power_psb_sink_ValueChanged() exception!");
                terminal_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles the PSB sink resistance box and passes type 13, not 12; the source box below
        /// uses 12.
        /// </summary>
        private void numericUpDown_preset_resistance_psb_sink_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick) return;
                if (terminal_numeric_value_change_busy) return;
                terminal_numeric_value_change_busy = true;

                NumericUpDown ud = sender as NumericUpDown;
                TextBoxBase tb = (TextBoxBase)ud.Controls[1];
                terminal_numeric_caret_position = tb.SelectionStart;

                terminal_numericUpDown_event_handler(13);
                
                ud.DecimalPlaces = ud.DecimalPlaces;
                ud.Select(terminal_numeric_caret_position, 0);

                terminal_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### numericUpDown_preset_resistance_psb_sink_ValueChanged() exception!");
                terminal_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles the PSB source resistance box and passes type 12, which gets the minimum check
        /// in the shared handler.
        /// </summary>
        private void numericUpDown_preset_resistance_psb_src_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick) return;
                if (terminal_numeric_value_change_busy) return;
                terminal_numeric_value_change_busy = true;

                NumericUpDown ud = sender as NumericUpDown;

                TextBoxBase tb = (TextBoxBase)ud.Controls[1];
                terminal_numeric_caret_position = tb.SelectionStart;

                terminal_numericUpDown_event_handler(12);
                
                ud.DecimalPlaces = ud.DecimalPlaces;
                ud.Select(terminal_numeric_caret_position, 0);

                terminal_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### numericUpDown_preset_resistance_psb_src_ValueChanged() exception!");
                terminal_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Sets read-only state, spinner visibility and colours of the preset boxes and the
        /// protection text boxes from terminal_remote_on. Only the control set chosen by
        /// terminal_psb_negative_support is touched. It ends by setting the resistance text
        /// visibility from the device's resistance support.
        /// </summary>
        private void terminal_set_input_mode_by_remote_and_status()
        {
            try
            {
                // Both input-mode flags copy terminal_remote_on. The preset boxes and the
                // protection text boxes follow the same state but are driven by separate
                // variables.
                bool flag_input_mode_temp = terminal_remote_on;
                // These colours are the remote-off look: coloured backgrounds with white text and
                // light-gray protection boxes.
                Color backColor_normal = System.Drawing.Color.FromArgb(0, 77, 163);
                Color backColor_psb_current = System.Drawing.Color.FromArgb(197, 0, 0);
                Color backColor_psb_power = System.Drawing.Color.FromArgb(0, 190, 66);
                Color foreColor_normal = System.Drawing.Color.White;
                Color backColor_resistance = System.Drawing.Color.FromArgb(173, 113, 49);
                Color foreColor_resistance = System.Drawing.Color.White;
                bool resistance_support = false;

                bool flag_input_mode_PSB_temp = terminal_remote_on;
                Color p_backColor_normal = Color.LightGray;

                // With remote on, every editable field switches to a white background with black
                // text.
                if (terminal_remote_on)
                {
                    backColor_normal = Color.White;
                    backColor_psb_current = Color.White;
                    backColor_psb_power = Color.White;
                    foreColor_normal = Color.Black;
                    p_backColor_normal = Color.White;

                    // Resistance editing needs both remote on and device support. If either is
                    // missing, the resistance boxes keep their coloured look and stay read-only.
                    if (GlobalVar.resistance_support_and_UIR(device_index))
                    {
                        backColor_resistance = Color.White;
                        foreColor_resistance = Color.Black;
                        resistance_support = true;
                    }
                }

                // PSB layout: five preset boxes plus separate source and sink resistance boxes and
                // five protection text boxes.
                if (terminal_psb_negative_support)
                {
                    numericUpDown_preset_voltage_psb.ReadOnly = !flag_input_mode_temp;
                    numericUpDown_preset_current_psb_source.ReadOnly = !flag_input_mode_temp;
                    numericUpDown_preset_current_psb_sink.ReadOnly = !flag_input_mode_temp;
                    numericUpDown_preset_power_psb_source.ReadOnly = !flag_input_mode_temp;
                    numericUpDown_preset_power_psb_sink.ReadOnly = !flag_input_mode_temp;

                    // Controls[0] is the spinner button part of each box, so it is hidden whenever
                    // the box is read-only. Toggling Visible off and on again re-shows the box
                    // after that change.
                    numericUpDown_preset_voltage_psb.Controls[0].Visible = flag_input_mode_temp; numericUpDown_preset_voltage_psb.Visible = false; numericUpDown_preset_voltage_psb.Visible = true;
                    numericUpDown_preset_current_psb_source.Controls[0].Visible = flag_input_mode_temp; numericUpDown_preset_current_psb_source.Visible = false; numericUpDown_preset_current_psb_source.Visible = true;
                    numericUpDown_preset_current_psb_sink.Controls[0].Visible = flag_input_mode_temp; numericUpDown_preset_current_psb_sink.Visible = false; numericUpDown_preset_current_psb_sink.Visible = true;
                    numericUpDown_preset_power_psb_source.Controls[0].Visible = flag_input_mode_temp; numericUpDown_preset_power_psb_source.Visible = false; numericUpDown_preset_power_psb_source.Visible = true;
                    numericUpDown_preset_power_psb_sink.Controls[0].Visible = flag_input_mode_temp; numericUpDown_preset_power_psb_sink.Visible = false; numericUpDown_preset_power_psb_sink.Visible = true;

                    numericUpDown_preset_voltage_psb.BackColor = backColor_normal;
                    numericUpDown_preset_current_psb_source.BackColor = backColor_psb_current;
                    numericUpDown_preset_current_psb_sink.BackColor = backColor_psb_current;
                    numericUpDown_preset_power_psb_source.BackColor = backColor_psb_power;
                    numericUpDown_preset_power_psb_sink.BackColor = backColor_psb_power;
                    numericUpDown_preset_voltage_psb.ForeColor = foreColor_normal;
                    numericUpDown_preset_current_psb_source.ForeColor = foreColor_normal;
                    numericUpDown_preset_current_psb_sink.ForeColor = foreColor_normal;
                    numericUpDown_preset_power_psb_source.ForeColor = foreColor_normal;
                    numericUpDown_preset_power_psb_sink.ForeColor = foreColor_normal;

                    // Resistance boxes follow resistance_support, not the remote flag, so they can
                    // stay read-only while remote is on.
                    numericUpDown_preset_resistance_psb_src.ReadOnly = !resistance_support;
                    numericUpDown_preset_resistance_psb_sink.ReadOnly = !resistance_support;

                    numericUpDown_preset_resistance_psb_src.Controls[0].Visible = resistance_support; numericUpDown_preset_resistance_psb_src.Visible = false; numericUpDown_preset_resistance_psb_src.Visible = true;
                    numericUpDown_preset_resistance_psb_sink.Controls[0].Visible = resistance_support; numericUpDown_preset_resistance_psb_sink.Visible = false; numericUpDown_preset_resistance_psb_sink.Visible = true;
                    numericUpDown_preset_resistance_psb_src.BackColor = backColor_resistance;
                    numericUpDown_preset_resistance_psb_sink.BackColor = backColor_resistance;
                    numericUpDown_preset_resistance_psb_src.ForeColor = foreColor_resistance;
                    numericUpDown_preset_resistance_psb_sink.ForeColor = foreColor_resistance;

                    // Protection text boxes are editable only under remote control and are light
                    // gray when they are not.
                    textBox_OVP_psb.ReadOnly = !flag_input_mode_PSB_temp;
                    textBox_OCP_source_psb.ReadOnly = !flag_input_mode_PSB_temp;
                    textBox_OPP_source_psb.ReadOnly = !flag_input_mode_PSB_temp;
                    textBox_OCP_sink_psb.ReadOnly = !flag_input_mode_PSB_temp;
                    textBox_OPP_sink_psb.ReadOnly = !flag_input_mode_PSB_temp;

                    textBox_OVP_psb.BackColor = p_backColor_normal;
                    textBox_OCP_source_psb.BackColor = p_backColor_normal;
                    textBox_OPP_source_psb.BackColor = p_backColor_normal;
                    textBox_OCP_sink_psb.BackColor = p_backColor_normal;
                    textBox_OPP_sink_psb.BackColor = p_backColor_normal;
                }
                else
                {
                    // Standard layout: three preset boxes, one resistance box and three protection
                    // text boxes, handled the same way as the PSB set.
                    numericUpDown_preset_voltage.ReadOnly = !flag_input_mode_temp;
                    numericUpDown_preset_current.ReadOnly = !flag_input_mode_temp;
                    numericUpDown_preset_power.ReadOnly = !flag_input_mode_temp;

                    numericUpDown_preset_voltage.Controls[0].Visible = flag_input_mode_temp; numericUpDown_preset_voltage.Visible = false; numericUpDown_preset_voltage.Visible = true;
                    numericUpDown_preset_current.Controls[0].Visible = flag_input_mode_temp; numericUpDown_preset_current.Visible = false; numericUpDown_preset_current.Visible = true;
                    numericUpDown_preset_power.Controls[0].Visible = flag_input_mode_temp; numericUpDown_preset_power.Visible = false; numericUpDown_preset_power.Visible = true;


                    numericUpDown_preset_voltage.BackColor = backColor_normal;
                    numericUpDown_preset_current.BackColor = backColor_psb_current;
                    numericUpDown_preset_power.BackColor = backColor_psb_power;
                    numericUpDown_preset_voltage.ForeColor = foreColor_normal;
                    numericUpDown_preset_current.ForeColor = foreColor_normal;
                    numericUpDown_preset_power.ForeColor = foreColor_normal;

                    numericUpDown_preset_resistance.ReadOnly = !resistance_support;
                    numericUpDown_preset_resistance.Controls[0].Visible = resistance_support; numericUpDown_preset_resistance.Visible = false; numericUpDown_preset_resistance.Visible = true;
                    numericUpDown_preset_resistance.BackColor = backColor_resistance;
                    numericUpDown_preset_resistance.ForeColor = foreColor_resistance;

                    textBox_OVP.ReadOnly = !flag_input_mode_PSB_temp;
                    textBox_OCP.ReadOnly = !flag_input_mode_PSB_temp;
                    textBox_OPP.ReadOnly = !flag_input_mode_PSB_temp;

                    textBox_OVP.BackColor = p_backColor_normal;
                    textBox_OCP.BackColor = p_backColor_normal;
                    textBox_OPP.BackColor = p_backColor_normal;

                    // For device class ids 24 and 16, the power preset is then passed to
                    // set_preset_power_as_remote_off_for_ps2000, after the settings above have
                    // been applied.
                    if (24 == terminal_class_id || 16 == terminal_class_id)
                        set_preset_power_as_remote_off_for_ps2000();
                }

                // Queried again here, so the resistance text visibility follows device support
                // whether remote is on or off.
                bool resistance_support_temp = GlobalVar.resistance_support_and_UIR(device_index);
                terminal_numericUpDown_set_resistance_text_visible(resistance_support_temp);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### terminal_set_input_mode_by_remote_and_status() exception!");
            }
        }

        /// <summary>
        /// Actual values are refreshed every time. Preset text is refreshed only when remote is
        /// off, so device values do not overwrite what the user is editing.
        /// </summary>
        private void terminal_refresh_value_text()
        {
            terminal_refresh_actual_value_text();

            if (terminal_remote_on == false)
                terminal_refresh_preset_value_text();
            else
            {
                // With remote on, only class id 24 refreshes presets, and only once after
                // terminal_output_left_right_change has been set.
                if(24 == terminal_class_id)
                {
                    if(terminal_output_left_right_change)
                    {
                        // The flag is cleared before the device read, so a single change triggers
                        // a single re-read and preset refresh.
                        terminal_output_left_right_change = false;
                        GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                        terminal_refresh_preset_value_text();
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes actual and preset text without regard to remote state, for callers that need
        /// the presets redrawn even under remote control.
        /// </summary>
        private void terminal_refresh_value_text_without_checking_remote()
        {
            terminal_refresh_actual_value_text();
            terminal_refresh_preset_value_text();
        }
        /// <summary>
        /// Writes the device's actual values into the labels of the active layout; the resistance
        /// label is written only when terminal_resistance_actual_support is set.
        /// </summary>
        private void terminal_refresh_actual_value_text()
        {
            try
            {
                // The PSB labels use the PSB-specific current and power strings, while the voltage
                // string comes from the same getter in both layouts.
                if (terminal_psb_negative_support)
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

                // Without actual-resistance support the resistance labels are left unchanged.
                if (terminal_resistance_actual_support)
                {
                    if (terminal_psb_negative_support)
                    {
                        labActualResistance_psb.Text = GlobalVar.get_actual_resistance_psb_string(device_index);
                    }
                    else
                    {
                        labActualResistance.Text = GlobalVar.get_actual_resistance_string(device_index);
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### terminal_refresh_actual_value_text() exception!");
            }
        }

        /// <summary>
        /// Detaches the ValueChanged handlers of the active layout so that setting Value from code
        /// sends no commands. Call it paired with fg_numericupdown_event_enable while
        /// terminal_psb_negative_support keeps the same value.
        /// </summary>
        private void fg_numericupdown_event_disable()
        {
            try
            {
                if (terminal_psb_negative_support)
                {
                    // Removing a newly created delegate works because delegates compare equal by
                    // target and method. Removing one that was never attached has no effect.
                    numericUpDown_preset_voltage_psb.ValueChanged -= new EventHandler(numericUpDown_preset_voltage_psb_ValueChanged);
                    numericUpDown_preset_current_psb_source.ValueChanged -= new EventHandler(numericUpDown_preset_current_psb_source_ValueChanged);
                    numericUpDown_preset_current_psb_sink.ValueChanged -= new EventHandler(numericUpDown_preset_current_psb_sink_ValueChanged);
                    numericUpDown_preset_power_psb_source.ValueChanged -= new EventHandler(numericUpDown_preset_power_psb_source_ValueChanged);
                    numericUpDown_preset_power_psb_sink.ValueChanged -= new EventHandler(numericUpDown_preset_power_psb_sink_ValueChanged);
                    numericUpDown_preset_resistance_psb_src.ValueChanged -= new EventHandler(numericUpDown_preset_resistance_psb_src_ValueChanged);
                    numericUpDown_preset_resistance_psb_sink.ValueChanged -= new EventHandler(numericUpDown_preset_resistance_psb_sink_ValueChanged);
                }
                else
                {
                    numericUpDown_preset_voltage.ValueChanged -= new EventHandler(numericUpDown_preset_voltage_ValueChanged);
                    numericUpDown_preset_current.ValueChanged -= new EventHandler(numericUpDown_preset_current_ValueChanged);
                    numericUpDown_preset_power.ValueChanged -= new EventHandler(numericUpDown_preset_power_ValueChanged);
                    numericUpDown_preset_resistance.ValueChanged -= new EventHandler(numericUpDown_preset_resistance_ValueChanged);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### fg_numericupdown_event_disable() exception!");
            }
        }

        /// <summary>
        /// Re-attaches the handlers removed by fg_numericupdown_event_disable. Calling it without a
        /// matching disable adds the handlers a second time, so each change would then run the
        /// handler and send its command twice.
        /// </summary>
        private void fg_numericupdown_event_enable()
        {
            try
            {
                // The layout is chosen from terminal_psb_negative_support at call time, so it must
                // match the set detached earlier.
                if (terminal_psb_negative_support)
                {
                    numericUpDown_preset_voltage_psb.ValueChanged += new EventHandler(numericUpDown_preset_voltage_psb_ValueChanged);
                    numericUpDown_preset_current_psb_source.ValueChanged += new EventHandler(numericUpDown_preset_current_psb_source_ValueChanged);
                    numericUpDown_preset_current_psb_sink.ValueChanged += new EventHandler(numericUpDown_preset_current_psb_sink_ValueChanged);
                    numericUpDown_preset_power_psb_source.ValueChanged += new EventHandler(numericUpDown_preset_power_psb_source_ValueChanged);
                    numericUpDown_preset_power_psb_sink.ValueChanged += new EventHandler(numericUpDown_preset_power_psb_sink_ValueChanged);
                    numericUpDown_preset_resistance_psb_src.ValueChanged += new EventHandler(numericUpDown_preset_resistance_psb_src_ValueChanged);
                    numericUpDown_preset_resistance_psb_sink.ValueChanged += new EventHandler(numericUpDown_preset_resistance_psb_sink_ValueChanged);
                }
                else
                {
                    numericUpDown_preset_voltage.ValueChanged += new EventHandler(numericUpDown_preset_voltage_ValueChanged);
                    numericUpDown_preset_current.ValueChanged += new EventHandler(numericUpDown_preset_current_ValueChanged);
                    numericUpDown_preset_power.ValueChanged += new EventHandler(numericUpDown_preset_power_ValueChanged);
                    numericUpDown_preset_resistance.ValueChanged += new EventHandler(numericUpDown_preset_resistance_ValueChanged);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Terminal ### fg_numericupdown_event_enable() exception!");
            }
        }
    }
}
