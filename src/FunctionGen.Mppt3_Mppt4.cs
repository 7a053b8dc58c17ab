/*
 * Handles the MPPT3 and MPPT4 panels of the function-generator form, plus the load, save and
 * read-back buttons for the MPPT modes. Each text box commits on Enter or when focus leaves it,
 * and both routes go into one of two per-mode setters. A setter parses the text, range-checks it
 * through GlobalVar, stores it in fg_mppt3_struct or fg_mppt4_struct, redraws the box from the
 * stored value and, when the check passes, sends that parameter through GlobalVar.mDeviceInfo.
 * MPPT4 also keeps one voltage per sequence step in fg_mppt4_voltage. The step selected in
 * numericUpDown_mppt4 decides which slot is shown and edited, and the whole array is copied down
 * only when the MPPT4 load button is pressed. Result curves and step voltages are read back over
 * Modbus in fixed register blocks, and results can then be written to a text file the user picks.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using Easy_Power.Properties;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        #region function for mppt3 widget

        /// <summary>
        /// Commits one MPPT3 field, chosen by type, and is called from both the KeyDown and the
        /// Leave handler of that field's text box. Every case follows the same order: read the
        /// text, normalise the decimal point, parse, compare with the stored value, range-check,
        /// store only if accepted, then rewrite the box from the stored value. Because the box is
        /// rewritten from the struct, a rejected entry snaps back to the last accepted value. A
        /// parse failure returns at once, so neither the start button nor the device is touched.
        /// </summary>
        private void fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType type)
        {
            // Each case overwrites this with the result of its own range check; only the default
            // case leaves it at its starting true.
            bool check_result = true;
            // Becomes true only when the parsed value equals the value already stored, and stays
            // false for any other value.
            bool is_new_value = false;
            string str_temp = "";
            string user_input_str = "";
            float user_input_value=0;
            string display_str;

            byte[] rx_data_buffer = new byte[512];
            float user_input_float=0;
            double user_input_double=0;

            try
            {
                // Set MPPT 3 , UOC
                switch (type)
                {
                    case GlobalVar.Mppt3UserInputType.UOC:
                        user_input_str = textBox_mppt3_uoc.Text;
                        // Replaces GlobalVar.os_wrong_decimal_point with os_right_decimal_point so
                        // the text takes the separator the parse below is given.
                        str_temp = user_input_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            user_input_value = (float)Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            // For unparsable text the box is restored from the stored uoc, with no
                            // message box, and the method returns before any device write.
                            display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.fg_nominal_voltage, fg_mppt3_struct.uoc);
                            textBox_mppt3_uoc.Text = display_str;
                            return;
                        }

                        // Exact float equality: if the stored uoc is 30 and the user types "30.0",
                        // the parsed value is equal, so is_new_value becomes true and the start
                        // button is left as it is.
                        if (user_input_value == fg_mppt3_struct.uoc)
                            is_new_value = true;

                        // The voltage limit is judged against fg_nominal_voltage; the rule itself
                        // lives in GlobalVar.
                        check_result = GlobalVar.fg_mppt_check_voltage(user_input_value, this.fg_nominal_voltage);

                        // When the check fails the struct keeps its old value, and the redraw
                        // below then puts that old value back in the box.
                        if (check_result == true)
                            fg_mppt3_struct.uoc = user_input_value;

                        // Formats with the voltage digit rules for this nominal voltage, so the
                        // box shows the stored value in the device's resolution rather than the
                        // text as typed.
                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.fg_nominal_voltage, this.fg_mppt3_struct.uoc);
                        textBox_mppt3_uoc.Text = display_str;
                        break;

                    // Set MPPT 3 , UMPP
                    case GlobalVar.Mppt3UserInputType.UMPP:
                        // Same parse, check, store and redraw steps as UOC, applied to umpp and
                        // limited by the same voltage check.
                        user_input_str = textBox_mppt3_umpp.Text;
                        str_temp = user_input_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            user_input_value = (float)Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.fg_nominal_voltage, fg_mppt3_struct.umpp);
                            textBox_mppt3_umpp.Text = display_str;
                            return;
                        }

                        if (user_input_value == fg_mppt3_struct.umpp)
                            is_new_value = true;

                        check_result = GlobalVar.fg_mppt_check_voltage(user_input_value, this.fg_nominal_voltage);

                        if (check_result == true)
                            fg_mppt3_struct.umpp = user_input_value;

                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.fg_nominal_voltage, this.fg_mppt3_struct.umpp);
                        textBox_mppt3_umpp.Text = display_str;
                        break;

                    // Set MPPT 3 , PMPP
                    case GlobalVar.Mppt3UserInputType.PMPP:
                        // PMPP is formatted as power and checked with fg_mppt_check_power against
                        // fg_nominal_power, not against the voltage limit.
                        user_input_str = textBox_mppt3_pmpp.Text;
                        str_temp = user_input_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            user_input_value = (float)Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, this.fg_nominal_power, fg_mppt3_struct.pmpp);
                            textBox_mppt3_pmpp.Text = display_str;
                            return;
                        }

                        if (user_input_value == fg_mppt3_struct.pmpp)
                            is_new_value = true;

                        check_result = GlobalVar.fg_mppt_check_power(user_input_value, this.fg_nominal_power);

                        if (check_result == true)
                            fg_mppt3_struct.pmpp = user_input_value;

                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, this.fg_nominal_power, this.fg_mppt3_struct.pmpp);
                        textBox_mppt3_pmpp.Text = display_str;
                        break;

                    // Set MPPT 3 , ISC 
                    case GlobalVar.Mppt3UserInputType.ISC:
                        // ISC is formatted as current and checked with fg_mppt_check_current
                        // against fg_nominal_current.
                        user_input_str = textBox_mppt3_isc.Text;
                        str_temp = user_input_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            user_input_value = (float)Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, this.fg_nominal_current, fg_mppt3_struct.isc);
                            textBox_mppt3_isc.Text = display_str;
                            return;
                        }

                        if (user_input_value == fg_mppt3_struct.isc)
                            is_new_value = true;

                        check_result = GlobalVar.fg_mppt_check_current(user_input_value, this.fg_nominal_current);

                        if (check_result == true)
                            fg_mppt3_struct.isc = user_input_value;

                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, this.fg_nominal_current, this.fg_mppt3_struct.isc);
                        textBox_mppt3_isc.Text = display_str;
                        break;

                    // Set MPPT 3 , time interval
                    case GlobalVar.Mppt3UserInputType.INTERVAL:
                        // The interval is parsed twice: as a float, which is what gets stored and
                        // compared, and as a double, which is what the range check sees.
                        user_input_str = textBox_mppt3_interval.Text;
                        str_temp = user_input_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            // "0.1" becomes 0.1f here and 0.1 in double below; these differ
                            // slightly, so the check and the stored value do not see exactly the
                            // same number.
                            user_input_float = Convert.ToSingle(str_temp);    // still set this device to float type variable
                            user_input_double = Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            // Unlike the numeric cases above, a bad interval raises a message box
                            // before the stored value is restored.
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            user_input_double = fg_mppt3_struct.interval;
                            // For Time the interval goes into the second argument and 0 into the
                            // third, the reverse of the voltage, power and current cases.
                            display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)user_input_double, 0);
                            textBox_mppt3_interval.Text = display_str;
                            return;
                        }

                        // Compares the float form with the stored interval, so the same equality
                        // rule as the other cases decides is_new_value.
                        if (user_input_float == fg_mppt3_struct.interval)
                            is_new_value = true;

                        // Only the double parse is range-checked; the float is stored only if this
                        // passes.
                        check_result = GlobalVar.fg_mppt_check_interval_double(user_input_double);

                        if (check_result == true)
                            fg_mppt3_struct.interval = user_input_float;

                        // Read back from the struct so the box shows the accepted value, or the
                        // previous one if the check failed.
                        user_input_double = fg_mppt3_struct.interval;
                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)user_input_double, 0);
                        textBox_mppt3_interval.Text = display_str;
                        break;

                    // Set MPPT 3 , delta p
                    case GlobalVar.Mppt3UserInputType.DELTA_P:
                        // DELTA_P is formatted with the Delta_Power rules for fg_nominal_power,
                        // but its check gets only the value, with no nominal limit passed.
                        user_input_str = textBox_mppt3_delta_p.Text;
                        str_temp = user_input_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            user_input_value = (float)Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Delta_Power, this.fg_nominal_power, fg_mppt3_struct.delta_p);
                            textBox_mppt3_delta_p.Text = display_str;
                            return;
                        }

                        if (user_input_value == fg_mppt3_struct.delta_p)
                            is_new_value = true;

                        check_result = GlobalVar.fg_mppt_check_delta_p(user_input_value);

                        if (check_result == true)
                            fg_mppt3_struct.delta_p = user_input_value;

                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Delta_Power, this.fg_nominal_power, this.fg_mppt3_struct.delta_p);
                        textBox_mppt3_delta_p.Text = display_str;
                        break;

                    // Only writes a debug line; none of the handlers in this file pass a type that
                    // reaches it.
                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_mppt3_set_user_input() error!");
                        break;
                }

                // Greys the start button when a value passed its check and differs from the stored
                // one. For example, changing umpp from 30 to 32 greys it, while re-entering 30
                // leaves it unchanged.
                if ((check_result == true) && (is_new_value == false))
                {
                    pictureBox_mppt3_start.Enabled = false;
                    pictureBox_mppt3_start.Image = Resources.button_play_grey_x48;
                }

                // The parameter goes to the device only after its check passes. The int-cast type
                // tells fg_mppt3_set_one_parameter which field changed, and the whole struct is
                // passed with it.
                if (check_result == true)
                {
                    // important! save user input data to fg control
                    GlobalVar.mDeviceInfo.fg_mppt3_set_one_parameter(this.device_index, (int)type, this.fg_mppt3_struct);
                }
            }
            catch
            {
                // Any exception outside the inner parse blocks is only logged, so a failure
                // part-way can leave the box redrawn while nothing was sent.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_mppt3_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Enter commits the field. Handled and SuppressKeyPress stop the key from also reaching
        /// the text box as a keystroke. Pressing Enter and then leaving the box runs the setter
        /// twice: the second run finds an equal value, so it does not grey the start button but
        /// still sends the parameter again.
        /// </summary>
        private void textBox_mppt3_umpp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.UMPP);
            }
        }

        /// <summary>
        /// Leaving the box commits as well, so tabbing away without Enter still applies or reverts
        /// the typed value.
        /// </summary>
        private void textBox_mppt3_umpp_Leave(object sender, EventArgs e)
        {
            fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.UMPP);
        }

        /// <summary>
        /// Enter commits PMPP through the shared setter, with the key suppressed as in the other
        /// boxes.
        /// </summary>
        private void textBox_mppt3_pmpp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.PMPP);
            }
        }

        private void textBox_mppt3_pmpp_Leave(object sender, EventArgs e)
        {
            fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.PMPP);
        }

        /// <summary>
        /// Enter commits ISC through the shared setter.
        /// </summary>
        private void textBox_mppt3_isc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.ISC);
            }
        }

        private void textBox_mppt3_isc_Leave(object sender, EventArgs e)
        {
            fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.ISC);
        }

        /// <summary>
        /// Enter commits the interval; a bad entry here pops the integer-error message from the
        /// setter.
        /// </summary>
        private void textBox_mppt3_interval_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.INTERVAL);
            }
        }

        private void textBox_mppt3_interval_Leave(object sender, EventArgs e)
        {
            fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.INTERVAL);
        }

        /// <summary>
        /// Enter commits delta_p through the shared setter.
        /// </summary>
        private void textBox_mppt3_delta_p_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.DELTA_P);
            }
        }

        private void textBox_mppt3_delta_p_Leave(object sender, EventArgs e)
        {
            fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.DELTA_P);
        }

        /// <summary>
        /// Start and stop both go through the form-wide fg_start_handler and fg_stop_handler; the
        /// MPPT4 picture buttons call the same pair.
        /// </summary>
        private void pictureBox_mppt3_start_Click(object sender, EventArgs e)
        {
            fg_start_handler();
        }

        private void pictureBox_mppt3_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }

        #endregion


        #region function for mppt4 widget

        /// <summary>
        /// Commits one MPPT4 field, using the same parse, check, store, redraw and send steps as
        /// the MPPT3 setter. Voltage is kept per sequence step. START, END and REPEAT are integers
        /// parsed with Convert.ToInt32, and each of them shows the integer-error message on bad
        /// text.
        /// </summary>
        private void fg_mppt4_set_user_input(GlobalVar.Mppt4UserInputType type)
        {
            string str_temp = "";
            string user_input_str = "";
            string display_str;
            float user_input_value = 0;
            byte[] rx_data_buffer = new byte[512];

            bool check_result = true;
            bool is_new_value = false;

            float user_input_float=0;
            double user_input_double=0;

            try
            {
                // A sequence_num below 1 is treated as 1, so the index derived below is never
                // negative. For example, 0 gives index 0 and 5 gives index 4.
                int temp_number = fg_mppt4_struct.sequence_num;
                if (temp_number < 1)
                    temp_number = 1;
                // Only the lower end is clamped; an index past the end of fg_mppt4_voltage throws,
                // and the outer catch logs it.
                int temp_index = temp_number - 1;

                switch (type)
                {
                    // set MPPT4 voltage
                    case GlobalVar.Mppt4UserInputType.VOLTAGE:
                        user_input_str = textBox_mppt4_voltage.Text;
                        str_temp = user_input_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            user_input_value = (float)Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.fg_nominal_voltage, fg_mppt4_struct.voltage);
                            textBox_mppt4_voltage.Text = display_str;
                            return;
                        }

                        if (user_input_value == fg_mppt4_struct.voltage)
                            is_new_value = true;

                        // Uses the same voltage check as MPPT3, against fg_nominal_voltage.
                        check_result = GlobalVar.fg_mppt_check_voltage(user_input_value, this.fg_nominal_voltage);
                        if (check_result == true)
                        {
                            fg_mppt4_struct.voltage = user_input_value;
                            // The accepted voltage is also written into the current step's slot,
                            // so it survives switching steps and is what the MPPT4 load button
                            // later copies to the device.
                            fg_mppt4_voltage[temp_index] = fg_mppt4_struct.voltage;
                        }

                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.fg_nominal_voltage, fg_mppt4_struct.voltage);
                        textBox_mppt4_voltage.Text = display_str;
                        break;

                    // Set MPPT 4 time interval
                    case GlobalVar.Mppt4UserInputType.INTERVAL:
                        user_input_str = textBox_mppt4_interval.Text;
                        str_temp = user_input_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            // As in MPPT3, the float is stored and compared while the double is
                            // range-checked.
                            user_input_float = Convert.ToSingle(str_temp);    // still set this device to float type variable
                            user_input_double = Convert.ToDouble(str_temp);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            user_input_double = fg_mppt4_struct.interval;
                            display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)user_input_double, 0);
                            textBox_mppt4_interval.Text = display_str;
                            return;
                        }

                        if (user_input_float == fg_mppt4_struct.interval)
                            is_new_value = true;

                        check_result = GlobalVar.fg_mppt_check_interval_double(user_input_double);

                        if (check_result == true)
                            fg_mppt4_struct.interval = user_input_float;

                        user_input_double = fg_mppt4_struct.interval;
                        display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)user_input_double, 0);
                        textBox_mppt4_interval.Text = display_str;
                        break;

                    // Set MPPT 4 start index
                    case GlobalVar.Mppt4UserInputType.START:
                        int user_input_start = 0;
                        user_input_str = textBox_mppt4_start.Text;
                        str_temp = user_input_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            // Convert.ToInt32 rejects decimals, so "2.5" falls into the catch,
                            // shows the message and restores the stored start.
                            user_input_start = Convert.ToInt32(str_temp);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_mppt4_start.Text = fg_mppt4_struct.start.ToString();
                            return;
                        }

                        if (user_input_start == fg_mppt4_struct.start)
                            is_new_value = true;

                        // The typed start is checked together with the stored end, so the two
                        // bounds are judged as a pair.
                        check_result = GlobalVar.fg_check_start_end_sequence_number(user_input_start, fg_mppt4_struct.end);
                        if (check_result == true)
                            fg_mppt4_struct.start = user_input_start;

                        // Redrawn from the struct, so a rejected start reverts to the stored
                        // number.
                        textBox_mppt4_start.Text = fg_mppt4_struct.start.ToString();
                        break;

                    // Set MPPT 4 end index
                    case GlobalVar.Mppt4UserInputType.END:
                        int user_input_end = 0;
                        user_input_str = textBox_mppt4_end.Text;
                        str_temp = user_input_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            user_input_end = Convert.ToInt32(str_temp);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_mppt4_end.Text = fg_mppt4_struct.end.ToString();
                            return;
                        }

                        if (user_input_end == fg_mppt4_struct.end)
                            is_new_value = true;

                        // Here the pair is the stored start with the typed end, the mirror of the
                        // START case.
                        check_result = GlobalVar.fg_check_start_end_sequence_number(fg_mppt4_struct.start, user_input_end);
                        if (check_result == true)
                            fg_mppt4_struct.end = user_input_end;

                        textBox_mppt4_end.Text = fg_mppt4_struct.end.ToString();
                        break;

                    // Set MPPT 4 repeat
                    case GlobalVar.Mppt4UserInputType.REPEAT:
                        int user_input_repeat = 0;
                        user_input_str = textBox_mppt4_repetition.Text;
                        str_temp = user_input_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            user_input_repeat = Convert.ToInt32(str_temp);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_mppt4_repetition.Text = fg_mppt4_struct.repeat.ToString();
                            return;
                        }

                        if (user_input_repeat == fg_mppt4_struct.repeat)
                            is_new_value = true;

                        // Repeat is checked alone with fg_mppt_check_repetition; no other field
                        // takes part.
                        check_result = GlobalVar.fg_mppt_check_repetition(user_input_repeat);
                        if (check_result == true)
                            fg_mppt4_struct.repeat = user_input_repeat;

                        textBox_mppt4_repetition.Text = fg_mppt4_struct.repeat.ToString();
                        break;

                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_mppt4_set_user_input() error!");
                        break;
                }

                // Same start-button rule as MPPT3: a valid value that differs from the stored one
                // greys the button.
                if ((check_result == true) && (is_new_value == false))
                {
                    pictureBox_mppt4_start.Enabled = false;
                    pictureBox_mppt4_start.Image = Resources.button_play_grey_x48;
                }

                // Sends the changed field, identified by the int-cast type, together with the
                // whole MPPT4 struct.
                if (check_result == true)
                {
                    // important! save user input data to fg control
                    GlobalVar.mDeviceInfo.fg_mppt4_set_one_parameter(this.device_index, (int)type, this.fg_mppt4_struct);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_mppt4_set_user_input() exception!");
            }
        }

        // Set Sequence data display after mod->TextChanged event
        private void fg_mppt4_refresh_sequence_setup_data_display()
        {
            // Shows the voltage of the step now selected, after sequence_num has changed.
            try
            {
                // Same clamp as the setter: below 1 becomes 1, then minus one gives the array
                // index.
                int temp_number = this.fg_mppt4_struct.sequence_num;
                if (temp_number < 1)
                    temp_number = 1;
                int temp_index = temp_number - 1;

                // Voltage refresh
                fg_mppt4_struct.voltage = fg_mppt4_voltage[temp_index];
                // The step's saved voltage is first copied into fg_mppt4_struct.voltage, so a
                // later Enter in the box compares against that step's value and not the previous
                // step's.
                string display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.fg_nominal_voltage, this.fg_mppt4_struct.voltage);
                textBox_mppt4_voltage.Text = display_str;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_mppt4_refresh_sequence_setup_data_display() exception!");
            }
        }

        /// <summary>
        /// Switching steps in the up-down reloads that step's voltage and tells the device the new
        /// sequence number.
        /// </summary>
        private void numericUpDown_mppt4_ValueChanged(object sender, EventArgs e)
        {
            // NOT do anything at first tick
            if (timer1_first_tick == true)
                return;

            // The decimal Value is cast to int; this is the only place in this file that writes
            // sequence_num.
            this.fg_mppt4_struct.sequence_num = (int)numericUpDown_mppt4.Value;
            // Refreshes before sending, so fg_mppt4_struct.voltage already holds the new step's
            // voltage when the struct goes out.
            fg_mppt4_refresh_sequence_setup_data_display();

            // Sent without any range check, with type SEQUENCE_NUM as the changed field.
            GlobalVar.mDeviceInfo.fg_mppt4_set_one_parameter(this.device_index, (int)GlobalVar.Mppt4UserInputType.SEQUENCE_NUM, this.fg_mppt4_struct);
        }

        /// <summary>
        /// Enter commits the current step's voltage.
        /// </summary>
        private void textBox_mppt4_voltage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt4_set_user_input(GlobalVar.Mppt4UserInputType.VOLTAGE);
            }
        }

        private void textBox_mppt4_voltage_Leave(object sender, EventArgs e)
        {
            fg_mppt4_set_user_input(GlobalVar.Mppt4UserInputType.VOLTAGE);
        }

        private void textBox_mppt4_interval_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt4_set_user_input(GlobalVar.Mppt4UserInputType.INTERVAL);
            }
        }

        private void textBox_mppt4_interval_Leave(object sender, EventArgs e)
        {
            fg_mppt4_set_user_input(GlobalVar.Mppt4UserInputType.INTERVAL);
        }

        /// <summary>
        /// Enter commits the start index; start and end are each checked against the other's stored
        /// value.
        /// </summary>
        private void textBox_mppt4_start_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt4_set_user_input(GlobalVar.Mppt4UserInputType.START);
            }
        }

        private void textBox_mppt4_start_Leave(object sender, EventArgs e)
        {
            fg_mppt4_set_user_input(GlobalVar.Mppt4UserInputType.START);
        }

        private void textBox_mppt4_end_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt4_set_user_input(GlobalVar.Mppt4UserInputType.END);
            }
        }

        private void textBox_mppt4_end_Leave(object sender, EventArgs e)
        {
            fg_mppt4_set_user_input(GlobalVar.Mppt4UserInputType.END);
        }

        private void textBox_mppt4_repetition_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt4_set_user_input(GlobalVar.Mppt4UserInputType.REPEAT);
            }
        }

        private void textBox_mppt4_repetition_Leave(object sender, EventArgs e)
        {
            fg_mppt4_set_user_input(GlobalVar.Mppt4UserInputType.REPEAT);
        }

        private void pictureBox_mppt4_start_Click(object sender, EventArgs e)
        {
            fg_start_handler();
        }

        private void pictureBox_mppt4_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }

        /// <summary>
        /// The button is disabled around the blocking load so a second click cannot start another
        /// load. The result flag goes to fg_refresh_ui_after_loading before the button comes back.
        /// </summary>
        private void button_load_mppt1_Click(object sender, EventArgs e)
        {
            button_load_mppt1.Enabled = false;

            bool ret = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            fg_refresh_ui_after_loading(ret);

            button_load_mppt1.Enabled = true;
        }

        private void button_load_mppt2_Click(object sender, EventArgs e)
        {
            button_load_mppt2.Enabled = false;

            bool ret = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            fg_refresh_ui_after_loading(ret);

            button_load_mppt2.Enabled = true;
        }

        private void button_load_mppt3_Click(object sender, EventArgs e)
        {
            button_load_mppt3.Enabled = false;

            bool ret = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            fg_refresh_ui_after_loading(ret);

            button_load_mppt3.Enabled = true;
        }

        /// <summary>
        /// The MPPT4 load differs from the other three only in the step-voltage copy done first.
        /// </summary>
        private void button_load_mppt4_Click(object sender, EventArgs e)
        {
            button_load_mppt4.Enabled = false;

            // Hands the locally edited per-step voltages to the device layer before the load, so
            // edits made since the last load are included in it.
            GlobalVar.mDeviceInfo.fg_mppt4_copy_voltage_data_to_device_level(device_index, fg_mppt4_voltage);

            bool ret = GlobalVar.mDeviceInfo.fg_load_setup_to_device(device_index);
            fg_refresh_ui_after_loading(ret);

            button_load_mppt4.Enabled = true;
        }

        /// <summary>
        /// Each load button shows the same localized tooltip through tt_fg_load.
        /// </summary>
        private void button_load_mppt1_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, this.button_load_mppt1);
        }

        private void button_load_mppt2_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, this.button_load_mppt2);
        }

        private void button_load_mppt3_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, this.button_load_mppt3);
        }

        private void button_load_mppt4_MouseHover(object sender, EventArgs e)
        {
            this.tt_fg_load.Show(GlobalVar.language_fg_upload_data_to_device, this.button_load_mppt4);
        }

        /// <summary>
        /// Reads 100 result points, each made of voltage, current and power, from the device. It
        /// sends 10 Modbus read-holding-register requests of 30 registers each, converts each raw
        /// register with the nominal values and stores the points in the fg_mppt4_user_curve_result
        /// arrays. It returns false on the first bad reply or on any exception; points already
        /// stored from earlier blocks stay in the arrays.
        /// </summary>
        private bool fg_mppt4_read_user_curve_result()
        {
            byte[] cmd_buffer = new byte[512];
            int command_length = 0;
            int rx_range_n = 0;

            byte[] send_buffer;
            byte[] recv_buffer;

            // Used as the register count per request: 30 registers cover 10 points of 3 registers
            // each.
            ushort start_addr = 30;
            // Starts 30 below 11200 so that the first increment in the loop yields 11200.
            ushort mod_addr = (ushort)(11200 - start_addr);
            // Each register is two bytes, so one reply carries 60 data bytes.
            int recv_cnt = start_addr * 2;

            byte[] temp_array = new byte[recv_cnt];
            byte[] buf_voltage = new byte[2];
            byte[] buf_current = new byte[2];
            byte[] buf_power = new byte[2];

            float voltage_temp = 0;
            float current_temp = 0;
            float power_temp = 0;

            ushort temp_int = 0;
            double db_temp = 0;

            try
            {
                // range_cnt is the index of the block's first point: 0, 10, … 90, giving 10 blocks
                // and 100 points.
                for (int range_cnt=0; range_cnt<100; range_cnt+=10)
                {
                    // Request addresses run 11200, 11230, … 11470.
                    mod_addr += start_addr;

                    command_length = GlobalVar.create_modbus_read_command(GlobalVar.MODBUS_CMD_03, mod_addr, start_addr, cmd_buffer);

                    // save command in array
                    send_buffer = new byte[command_length];
                    Array.Copy(cmd_buffer, 0, send_buffer, 0, command_length);

                    recv_buffer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, send_buffer);

                    // Byte 1 of a Modbus reply is the function code. A value above 16 is taken as
                    // failure, which covers exception replies, whose code has the high bit set.
                    if ((recv_buffer == null) || (recv_buffer[1] > 16))
                    {
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_mppt4_read_user_curve_result() reply error!");
                        return false;
                    }

                    // Register data starts at offset 3, after the slave address, function code and
                    // byte count.
                    for (int i = 0; i < recv_cnt; i++)                    
                        temp_array[i] = recv_buffer[3 + i];

                    // Reversing the whole block turns each big-endian register into the
                    // little-endian order BitConverter reads on a little-endian host. It also puts
                    // the last register first, which is why points are decoded from 9 down to 0.
                    Array.Reverse(temp_array);
                    rx_range_n = 0;

                    // After the reversal the first six bytes are the last three registers of the
                    // block. For range_cnt 10 these are registers 11259, 11258 and 11257, and they
                    // fill point 19.
                    for (int i = 9; i >= 0; i -= 1)
                    {
                        // Within each triple the bytes reached first go to power, then current,
                        // then voltage, the reverse of their register order.
                        Array.Copy(temp_array, rx_range_n, buf_power, 0, 2);
                        rx_range_n += 2;
                        Array.Copy(temp_array, rx_range_n, buf_current, 0, 2);
                        rx_range_n += 2;
                        Array.Copy(temp_array, rx_range_n, buf_voltage, 0, 2);
                        rx_range_n += 2;

                        // power
                        temp_int = BitConverter.ToUInt16(buf_power, 0);
                        // The raw register is scaled against the nominal power by
                        // PercentValueToRealValue and then rounded to the power display
                        // resolution.
                        db_temp = GlobalVar.PercentValueToRealValue(temp_int, this.fg_nominal_power);
                        power_temp = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Power, this.fg_nominal_power, (float)db_temp);

                        // current
                        temp_int = BitConverter.ToUInt16(buf_current, 0);
                        db_temp = GlobalVar.PercentValueToRealValue(temp_int, this.fg_nominal_current);
                        current_temp = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Current, this.fg_nominal_current, (float)db_temp);

                        // voltage
                        temp_int = BitConverter.ToUInt16(buf_voltage, 0);
                        db_temp = GlobalVar.PercentValueToRealValue(temp_int, this.fg_nominal_voltage);
                        voltage_temp = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.fg_nominal_voltage, (float)db_temp);

                        // save result to buffer(not display here, display result after saving to file)
                        fg_mppt4_user_curve_result_p[i + range_cnt] = power_temp;
                        fg_mppt4_user_curve_result_i[i + range_cnt] = current_temp;
                        fg_mppt4_user_curve_result_u[i + range_cnt] = voltage_temp;
                    }
                }

                // Reached only after all 10 blocks were decoded.
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_mppt4_read_user_curve_result() exception!");
                return false;
            }
        }

        /// <summary>
        /// Writes the 100 stored result points to a file the user picks. The first line is a
        /// timestamp, followed by one row per point. Nothing is written if the dialog is cancelled,
        /// and any exception is only logged.
        /// </summary>
        private void fg_mppt4_save_user_curve_result_to_file()
        {
            try
            {
                string str_comma = "";
                string temp_str = "";
                string v_str = "";
                string a_str = "";
                string w_str = "";

                // With no earlier name the dialog opens in the public documents folder. If the
                // earlier file still exists, its folder and name are offered. Otherwise only its
                // folder is offered.
                if ("" == fg_mppt4_user_curve_result_file_name)
                {
                    this.saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    this.saveFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_mppt4_user_curve_result_file_name))
                {
                    this.saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_mppt4_user_curve_result_file_name);
                    this.saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_mppt4_user_curve_result_file_name);
                }
                else
                {
                    this.saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_mppt4_user_curve_result_file_name);
                    this.saveFileDialog_arbitrary.FileName = "";
                }

                // Cancelling the dialog skips all writing and leaves the saved file name
                // unchanged.
                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    System.IO.Stream fileStream;
                    // OpenFile creates or opens the chosen file; the stream is closed at once,
                    // since the writing below goes through the path.
                    if ((fileStream = this.saveFileDialog_arbitrary.OpenFile()) != null)
                        fileStream.Close();
                    else
                        System.Diagnostics.Debug.WriteLine("### FG ### MPPT 4 save file error!");

                    // front line is delete all content before save file
                    fg_mppt4_user_curve_result_file_name = this.saveFileDialog_arbitrary.FileName;
                    // Creating and disposing the file truncates any existing content before the
                    // writer opens it.
                    File.Create(this.saveFileDialog_arbitrary.FileName).Dispose();
                    using (TextWriter tw = new StreamWriter(this.saveFileDialog_arbitrary.FileName))
                    {
                        // The timestamp line comes first, so data rows start on the second line.
                        tw.WriteLine(GlobalVar.get_date_time());

                        // read buffer and display data
                        for (int i = 0; i < 100; i++)
                        {
                            // Each value is formatted with the digit rules for its nominal value,
                            // so rows match the form's display resolution.
                            v_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.fg_nominal_voltage, fg_mppt4_user_curve_result_u[i] );
                            a_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, this.fg_nominal_current, fg_mppt4_user_curve_result_i[i] );
                            w_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, this.fg_nominal_power, fg_mppt4_user_curve_result_p[i] );

                            string v_unit = "";
                            string a_unit = "";
                            string w_unit = "";

                            // Unit suffixes are added only when GlobalVar.config_unit_show is
                            // true; the current unit is always the literal "A".
                            if (GlobalVar.config_unit_show == true)
                            {
                                v_unit = GlobalVar.language_general_v;
                                a_unit = "A";
                                w_unit = GlobalVar.language_general_w;
                            }

                            // Every field ends with ";", including the last, so a row reads like
                            // "12.5V;1.2A;15.0W;" with units, or "12.5;1.2;15.0;" without.
                            temp_str = v_str + v_unit + ";" + a_str + a_unit + ";" + w_str + w_unit + ";";
                            // When the configured separator is "," every ";" is swapped, giving
                            // "12.5,1.2,15.0," for the example above.
                            if (GlobalVar.config_separate_symbol == ",")
                            {
                                str_comma = temp_str.Replace(";", ",");
                                temp_str = str_comma;
                            }
                            tw.WriteLine(temp_str);
                        }

                        // Explicit close inside the using block; disposing the writer at the end
                        // of the block closes it as well.
                        tw.Close();
                    }
                }

            }
            catch
            {
                // Failures in the dialog or while writing are only logged, and the user sees no
                // message.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_mppt4_save_user_curve_result_to_file() exception!");
            }
        }

        /// <summary>
        /// The device-layer loading flag is held only while the result registers are read. It is
        /// cleared before the save dialog opens, so it is not held while the user picks a file.
        /// </summary>
        private void button_mppt4_save_Click(object sender, EventArgs e)
        {
            GlobalVar.mDeviceInfo.setFgIsLoadingCmd(device_index, true);
            // Waits 50 ms after raising the flag before the first request is sent.
            Thread.Sleep(50);
            // The file is written only when every result block was read.
            bool read_ok = fg_mppt4_read_user_curve_result();
            GlobalVar.mDeviceInfo.setFgIsLoadingCmd(device_index, false);

            // A failed read shows the download-failure message and opens no save dialog.
            if (read_ok == true)
                fg_mppt4_save_user_curve_result_to_file();
            else
                fg_show_message_after_downloading(false);
        }

        /// <summary>
        /// Reads the 100 per-step voltages from the device into fg_mppt4_voltage. It sends five
        /// Modbus reads of 20 registers each and converts every register with the nominal voltage.
        /// It returns false on the first bad reply or on any exception; blocks read before that
        /// have already overwritten their slots.
        /// </summary>
        private bool fg_mppt4_read_user_curve_voltage_from_device()
        {
            ushort start_addr = 0;
            // 20 registers per request; five requests cover all 100 steps.
            ushort start_range = 20;

            int command_length = 0;
            byte[] cmd_buffer = new byte[512];

            byte[] send_buffer=null;
            byte[] recv_buffer=null;

            int receive_data_length = start_range * 2;
            int uuid_end_n=0;
            int rx_length=0;
            byte[] voltage_read_buffer = new byte[2];
            ushort voltage_read_value=0;
            int voltage_cnt=0;
            double double_temp = 0;

            try
            {
                // Called once before any register is read.
                fg_xyTable_set_outputType_nominal_dataPointer();

                // for 100 user setting, read 20 at a time
                for (int i=0; i<5; i++)
                {
                    // Block addresses are 11100, 11120, 11140, 11160 and 11180.
                    start_addr = (ushort)(11100 + (i * start_range));

                    command_length = GlobalVar.create_modbus_read_command(GlobalVar.MODBUS_CMD_03, start_addr, start_range, cmd_buffer);

                    // save command in array
                    send_buffer = new byte[command_length];
                    Array.Copy(cmd_buffer, 0, send_buffer, 0, command_length);

                    recv_buffer = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, send_buffer);

                    // A failed block is logged and aborts the read; the method then returns false.
                    if ((recv_buffer == null) || (recv_buffer[1] > 16))
                    {
                        System.Diagnostics.Debug.WriteLine("### FG ### Read MOD_ADDR_MPPT_4_USER_CURVE error!");
                        return false;
                    }
                    else
                    {
                        // 40 data bytes, two per register, copied from offset 3 of the reply.
                        byte[] temp_array = new byte[receive_data_length];

                        // move received data in command to data array
                        uuid_end_n = 5;
                        rx_length = receive_data_length + uuid_end_n;
                        for (int j = 0; j < receive_data_length; j++)
                            temp_array[j] = recv_buffer[3 + j];

                        // reverse this array, so can analys it from 0
                        Array.Reverse(temp_array);

                        for (int loop_n = 0; loop_n < start_range; loop_n++)
                        {
                            // Because the block was reversed, loop_n 0 is the block's last
                            // register. For block i = 2, loop_n 0 maps to step 59 (register
                            // 11159), and loop_n 19 maps to step 40.
                            voltage_cnt = (i * start_range) + (start_range - loop_n - 1);
                    
                            // voltage
                            voltage_read_buffer[0] = temp_array[loop_n * 2];
                            voltage_read_buffer[1] = temp_array[loop_n * 2 + 1];
                            // The reversal also swapped each register's two bytes, so this
                            // little-endian read gives the register value on a little-endian host.
                            voltage_read_value = BitConverter.ToUInt16(voltage_read_buffer, 0);
                            double_temp = GlobalVar.PercentValueToRealValue(voltage_read_value, this.fg_nominal_voltage);
                            // Scaled against the nominal voltage, then rounded to the voltage
                            // display resolution before it is stored.
                            fg_mppt4_voltage[voltage_cnt] = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.fg_nominal_voltage, (float)double_temp);
                        }
                    }
                }

                // True only after all five blocks were stored.
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_mppt4_read_user_curve_voltage_from_device() exception!");
                return false;
            }
        }

        /// <summary>
        /// Reloads the selected step's voltage into the struct and the text box, the same steps as
        /// fg_mppt4_refresh_sequence_setup_data_display, and is used after a read-back from the
        /// device.
        /// </summary>
        private void fg_mppt4_refresh_user_curve_voltage_display()
        {
            try
            {
                // Same clamp: a sequence number below 1 maps to index 0.
                int temp_number = this.fg_mppt4_struct.sequence_num;
                if (temp_number < 1)
                    temp_number = 1;

                int temp_index = temp_number - 1;

                // Voltage refresh
                fg_mppt4_struct.voltage = fg_mppt4_voltage[temp_index];
                string display_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.fg_nominal_voltage, this.fg_mppt4_struct.voltage);
                textBox_mppt4_voltage.Text = display_str;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_mppt4_refresh_user_curve_voltage_display() exception!");
            }
        }

        /// <summary>
        /// Pulls the per-step voltages from the device and, on success, shows the selected step's
        /// value. In demo mode it returns before the button is touched.
        /// </summary>
        private void button_mppt4_get_device_data_Click(object sender, EventArgs e)
        {
            try
            {
                bool result = false;

                if (GlobalVar.boolDemoMode == true)
                    return;

                // disable button
                button_mppt4_get_device_data.Enabled = false;

                result = fg_mppt4_read_user_curve_voltage_from_device();
                // The download message is shown for both outcomes, with the result flag choosing
                // which one.
                fg_show_message_after_downloading(result);

                // The box is refreshed only on success; after a failure, slots from blocks read
                // before it may still have been overwritten.
                if (result == true)
                    fg_mppt4_refresh_user_curve_voltage_display();

                // enable button
                button_mppt4_get_device_data.Enabled = true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### button_mppt4_get_device_data_Click() exception!");
            }
        }

        #endregion
    }
}
