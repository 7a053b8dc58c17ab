/*
 * Lets the user edit the two MPPT function-generator pages on a multi-device form and exchange
 * those settings and curve data with the devices. Each text-box edit follows the same path: the
 * Enter key or leaving the box calls a per-page set_user_input method. That method parses and
 * range-checks the text, stores the value in fg_mppt3_struct or fg_mppt4_struct, and writes it
 * back to the box. It then pushes only the changed parameter to every checked, connected row of
 * dataGridView_multi. For the MPPT4 page, the code also reads 100 voltage set points from the
 * selected device, reads 100 U/I/P result points from each checked device, and saves those results
 * to a text file.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        #region FG_MPPT3
        /// <summary>
        /// Handles one MPPT3 field named by type and returns nothing; every outcome is visible in
        /// the text box and in fg_mppt3_struct. Each case follows the same steps. Text that fails
        /// to parse puts the stored value back and returns before any device write. Text that
        /// parses but fails its range check leaves the stored value unchanged and also shows it
        /// again. A value that passes is stored, shown with the device's digit rules, and then sent
        /// to the devices.
        /// </summary>
        private void fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType type)
        {
            String new_value_language = "";
            String new_value_comma = "";
            float new_value_float = 0;
            String show_value = "";
            Byte[] temp = new Byte[512];
            Boolean check_pass = true;

            double my_double;
            Boolean doNothing = false;

            try
            {
                switch (type)
                {
                    case GlobalVar.Mppt3UserInputType.UOC:
                        new_value_comma = textBox_mppt3_uoc.Text;
                        new_value_language = new_value_comma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            new_value_float = (float)Convert.ToDouble(new_value_language);
                        }
                        catch
                        {
                            // A parse failure for voltage, power, current or delta P reverts the
                            // box with no message, unlike the interval case below.
                            show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt3_struct.uoc);
                            textBox_mppt3_uoc.Text = show_value;
                            return;
                        }

                        // An equal value still goes through the range check and is still sent to
                        // the devices. It only skips greying out the start button further down.
                        if (new_value_float == fg_mppt3_struct.uoc) doNothing = true;

                        // The voltage limit is judged against multi_nominal_voltage. A rejected
                        // value leaves fg_mppt3_struct.uoc unchanged, so the redisplay below
                        // overwrites the user's text with the old value.
                        check_pass = GlobalVar.fg_mppt_check_voltage(new_value_float, multi_nominal_voltage);
                        if (check_pass) fg_mppt3_struct.uoc = new_value_float;

                        // The value is written back through the digit-point formatter even when it
                        // was accepted, so the box always shows the stored value in its canonical
                        // precision, not the raw text.
                        show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt3_struct.uoc);
                        textBox_mppt3_uoc.Text = show_value;
                        break;

                    case GlobalVar.Mppt3UserInputType.UMPP:
                        new_value_comma = textBox_mppt3_umpp.Text;
                        new_value_language = new_value_comma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            new_value_float = (float)Convert.ToDouble(new_value_language);
                        }
                        catch
                        {
                            show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt3_struct.umpp);
                            textBox_mppt3_umpp.Text = show_value;
                            return;
                        }

                        if (new_value_float == fg_mppt3_struct.umpp) doNothing = true;

                        check_pass = GlobalVar.fg_mppt_check_voltage(new_value_float, multi_nominal_voltage);
                        if (check_pass) fg_mppt3_struct.umpp = new_value_float;

                        show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt3_struct.umpp);
                        textBox_mppt3_umpp.Text = show_value;
                        break;

                    case GlobalVar.Mppt3UserInputType.PMPP:
                        new_value_comma = textBox_mppt3_pmpp.Text;
                        new_value_language = new_value_comma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            new_value_float = (float)Convert.ToDouble(new_value_language);
                        }
                        catch
                        {
                            show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_mppt3_struct.pmpp);
                            textBox_mppt3_pmpp.Text = show_value;
                            return;
                        }

                        if (new_value_float == fg_mppt3_struct.pmpp) doNothing = true;

                        // Power uses the power check and multi_nominal_power. The current and
                        // voltage cases below use their own check with their own nominal value.
                        check_pass = GlobalVar.fg_mppt_check_power(new_value_float, multi_nominal_power);
                        if (check_pass) fg_mppt3_struct.pmpp = new_value_float;

                        show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_mppt3_struct.pmpp);
                        textBox_mppt3_pmpp.Text = show_value;
                        break;

                    case GlobalVar.Mppt3UserInputType.ISC:
                        new_value_comma = textBox_mppt3_isc.Text;
                        new_value_language = new_value_comma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            new_value_float = (float)Convert.ToDouble(new_value_language);
                        }
                        catch
                        {
                            show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_mppt3_struct.isc);
                            textBox_mppt3_isc.Text = show_value;
                            return;
                        }

                        if (new_value_float == fg_mppt3_struct.isc) doNothing = true;

                        check_pass = GlobalVar.fg_mppt_check_current(new_value_float, multi_nominal_current);
                        if (check_pass) fg_mppt3_struct.isc = new_value_float;

                        show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_mppt3_struct.isc);
                        textBox_mppt3_isc.Text = show_value;
                        break;

                    case GlobalVar.Mppt3UserInputType.INTERVAL:
                        new_value_comma = textBox_mppt3_interval.Text;
                        new_value_language = new_value_comma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // The interval is parsed twice. The float is what gets stored, and the
                            // double is what fg_mppt_check_interval_double validates, so the range
                            // check runs on the double-precision reading of the same text.
                            new_value_float = Convert.ToSingle(new_value_language);
                            my_double = Convert.ToDouble(new_value_language);
                        }
                        catch
                        {
                            // Among the MPPT3 fields, only the interval reports a parse error to
                            // the user before reverting the box.
                            MessageBox.Show(GlobalVar.language_fg_integerErr);

                            show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt3_struct.interval, 0);
                            textBox_mppt3_interval.Text = show_value;
                            return;
                        }

                        if (new_value_float == fg_mppt3_struct.interval) doNothing = true;

                        check_pass = GlobalVar.fg_mppt_check_interval_double(my_double);
                        if (check_pass) fg_mppt3_struct.interval = new_value_float;

                        show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt3_struct.interval, 0);
                        textBox_mppt3_interval.Text = show_value;
                        break;

                    case GlobalVar.Mppt3UserInputType.DELTA_P:
                        new_value_comma = textBox_mppt3_delta_p.Text;
                        new_value_language = new_value_comma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            new_value_float = (float)Convert.ToDouble(new_value_language);
                        }
                        catch
                        {
                            show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Delta_Power, multi_nominal_power, fg_mppt3_struct.delta_p);
                            textBox_mppt3_delta_p.Text = show_value;
                            return;
                        }

                        if (new_value_float == fg_mppt3_struct.delta_p) doNothing = true;

                        // The delta P check takes only the entered value and no nominal value,
                        // unlike the voltage, power and current checks.
                        check_pass = GlobalVar.fg_mppt_check_delta_p(new_value_float);
                        if (check_pass) fg_mppt3_struct.delta_p = new_value_float;

                        show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Delta_Power, multi_nominal_power, fg_mppt3_struct.delta_p);
                        textBox_mppt3_delta_p.Text = show_value;
                        break;

                    // An unknown type matches no case, so check_pass keeps its initial true value.
                    // The code after the switch then still greys the start button and calls
                    // fg_mppt3_set_one_parameter with that type.
                    default:
                        Debug.WriteLine("### Multi ### Multi_mppt3_set_user_input() error!");
                        break;
                }

                // Only a value that passed its check and differs from the stored one disables the
                // start picture box and swaps in the grey play image. After that,
                // fg_mppt3_set_one_parameter sends the single field named by type, and it does so
                // for any value that passed, changed or not.
                if ((check_pass) && (!doNothing))
                {
                    pictureBox_mppt3_start.Enabled = false;
                    pictureBox_mppt3_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                }

                //set only one FG-Parameter for selected Devices!
                if (check_pass) fg_mppt3_set_one_parameter(type);
            }
            catch
            {
                // Any exception that escapes the per-case parse handlers ends up here. It is only
                // written to the debug output, and the text box may keep whatever the user typed.
                Debug.WriteLine("### Multi ### Multi_mppt3_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Enter commits the UMPP box. Setting Handled and SuppressKeyPress keeps the key from
        /// reaching the text box. When Enter is followed by a focus change, the Leave handler
        /// commits a second time; the value is then equal, so the start button is untouched but the
        /// parameter is sent again.
        /// </summary>
        private void textBox_mppt3_umpp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.UMPP);
            }
        }

        /// <summary>
        /// Leaving the box commits it, so the value is applied without pressing Enter.
        /// </summary>
        private void textBox_mppt3_umpp_Leave(object sender, EventArgs e)
        {
            fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.UMPP);
        }

        private void textBox_mppt3_pmpp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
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

        private void textBox_mppt3_isc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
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

        private void textBox_mppt3_interval_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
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

        private void textBox_mppt3_delta_p_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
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
        /// Both MPPT3 picture boxes route to the shared multi-device start and stop handlers, the
        /// same ones the MPPT4 page uses.
        /// </summary>
        private void pictureBox_mppt3_start_Click(object sender, EventArgs e)
        {
            multi_start_handler();
        }

        private void pictureBox_mppt3_stop_Click(object sender, EventArgs e)
        {
            multi_stop_handler();
        }

        #endregion

        #region FG_MPPT4
        /// <summary>
        /// Sends one MPPT4 parameter, chosen by the enum value cast to int, to every device row
        /// that qualifies. The whole fg_mppt4_struct is passed, so the struct must already hold the
        /// new value before this is called. An exception on one row stops the loop, and rows after
        /// it get nothing.
        /// </summary>
        private void fg_mppt4_set_one_parameter(GlobalVar.Mppt4UserInputType type)
        {
            int myIndex = 0;

            try
            {
                // Rows are walked in grid order. The first row with a null Tag ends the walk, so
                // any rows after it are never visited.
                foreach (DataGridViewRow myRow in dataGridView_multi.Rows)
                {
                    //selected device list end
                    if (myRow.Tag == null) break;

                    //device index
                    myIndex = (int)myRow.Tag;

                    // Rows whose Tag is 9999 carry no device to address and are skipped.
                    if (myIndex == 9999)
                    {
                        continue;
                    }

                    //device connected is off
                    if (GlobalVar.mDeviceInfo.getDisconnect(myIndex)) continue;

                    //device selected
                    if (Convert.ToBoolean(myRow.Cells[0].Value))
                    {
                        // Only rows whose first cell converts to true receive the parameter.
                        // Disconnected devices have already been skipped above.
                        GlobalVar.mDeviceInfo.fg_mppt4_set_one_parameter(myIndex, (int)type, fg_mppt4_struct);
                    }
                        
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_mppt4_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// Same parse, check, store, redisplay and send flow as the MPPT3 version, for the MPPT4
        /// fields. Voltage is kept per sequence point. Start, end and repeat are whole numbers with
        /// their own checks.
        /// </summary>
        private void fg_mppt4_set_user_input(GlobalVar.Mppt4UserInputType type)
        {
            Boolean check_pass = true;
            Boolean doNothing = false;

            String new_value_comma = "";
            String new_value = "";

            float new_value_float = 0;
            String show_value = "";
            Byte[] temp = new Byte[512];

            double my_double;
            int my_int;

            try
            {
                // Maps the 1-based sequence number to an array index and clamps anything below 1
                // to the first point. For example, sequence_num 0 or 1 gives index 0, and 5 gives
                // index 4.
                int mySeqNum = fg_mppt4_struct.sequence_num;
                if (mySeqNum < 1) mySeqNum = 1;
                int myIndex = mySeqNum - 1;

                switch (type)
                {
                    case GlobalVar.Mppt4UserInputType.VOLTAGE:
                        new_value_comma = textBox_mppt4_voltage.Text;
                        new_value = new_value_comma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            new_value_float = (float)Convert.ToDouble(new_value);
                        }
                        catch
                        {
                            show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt4_struct.voltage);
                            textBox_mppt4_voltage.Text = show_value;
                            return;
                        }

                        if (new_value_float == fg_mppt4_struct.voltage) doNothing = true;

                        check_pass = GlobalVar.fg_mppt_check_voltage(new_value_float, multi_nominal_voltage);
                        // An accepted voltage is written both to the struct and to
                        // fg_mppt4_voltage at the current sequence index. This keeps the per-point
                        // table in step with what the box shows when the sequence number changes
                        // later.
                        if (check_pass)
                        {
                            fg_mppt4_struct.voltage = new_value_float;
                            fg_mppt4_voltage[myIndex] = new_value_float;
                        }

                        show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt4_struct.voltage);
                        textBox_mppt4_voltage.Text = show_value;
                        break;

                    case GlobalVar.Mppt4UserInputType.INTERVAL:
                        new_value_comma = textBox_mppt4_interval.Text;
                        new_value = new_value_comma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // As with MPPT3, the interval is stored as a float but range-checked
                            // through its double parse.
                            new_value_float = Convert.ToSingle(new_value);
                            my_double = Convert.ToDouble(new_value);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);

                            show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt4_struct.interval, 0);
                            textBox_mppt4_interval.Text = show_value;
                            return;
                        }

                        if (new_value_float == fg_mppt4_struct.interval) doNothing = true;

                        check_pass = GlobalVar.fg_mppt_check_interval_double(my_double);
                        if (check_pass) fg_mppt4_struct.interval = new_value_float;

                        show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt4_struct.interval, 0);
                        textBox_mppt4_interval.Text = show_value;
                        break;

                    //START, END, REPEAT
                    case GlobalVar.Mppt4UserInputType.START:
                        new_value_comma = textBox_mppt4_start.Text;
                        new_value = new_value_comma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Start, end and repeat go through Convert.ToInt32 after the separator
                            // swap. Text with a fractional part, such as 2.5, throws, shows the
                            // integer error message and puts the stored number back.
                            my_int = Convert.ToInt32(new_value);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_mppt4_start.Text = fg_mppt4_struct.start.ToString();
                            return;
                        }

                        if (my_int == fg_mppt4_struct.start) doNothing = true;

                        // A new start is validated against the current end. The END case validates
                        // a new end against the current start, so the pair is always checked with
                        // exactly one side changing.
                        check_pass = GlobalVar.fg_check_start_end_sequence_number(my_int, fg_mppt4_struct.end);
                        if (check_pass) fg_mppt4_struct.start = my_int;

                        textBox_mppt4_start.Text = fg_mppt4_struct.start.ToString();
                        break;

                    case GlobalVar.Mppt4UserInputType.END:
                        new_value_comma = textBox_mppt4_end.Text;
                        new_value = new_value_comma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            my_int = Convert.ToInt32(new_value);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_mppt4_end.Text = fg_mppt4_struct.end.ToString();
                            return;
                        }

                        if (my_int == fg_mppt4_struct.end) doNothing = true;

                        check_pass = GlobalVar.fg_check_start_end_sequence_number(fg_mppt4_struct.start, my_int);
                        if (check_pass) fg_mppt4_struct.end = my_int;

                        textBox_mppt4_end.Text = fg_mppt4_struct.end.ToString();
                        break;

                    case GlobalVar.Mppt4UserInputType.REPEAT:
                        new_value_comma = textBox_mppt4_repetition.Text;
                        new_value = new_value_comma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            my_int = Convert.ToInt32(new_value);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            textBox_mppt4_repetition.Text = fg_mppt4_struct.repeat.ToString();
                            return;
                        }

                        if (my_int == fg_mppt4_struct.repeat) doNothing = true;

                        // Repetition has its own check, which takes only the entered count.
                        check_pass = GlobalVar.fg_mppt_check_repetition(my_int);
                        if (check_pass) fg_mppt4_struct.repeat = my_int;

                        textBox_mppt4_repetition.Text = fg_mppt4_struct.repeat.ToString();
                        break;

                    // As in MPPT3, an unmatched type leaves check_pass true, so the code after the
                    // switch still runs for it.
                    default:
                        Debug.WriteLine("### Multi ### Multi_mppt4_set_user_input() error!");
                        break;
                }

                //stop play
                if ((check_pass) && (!doNothing))
                {
                    // A real, accepted change greys out and disables the MPPT4 start picture box.
                    pictureBox_mppt4_start.Enabled = false;
                    pictureBox_mppt4_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                }

                // Set One parameter on the DEVICE
                if (check_pass) fg_mppt4_set_one_parameter(type);
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_mppt4_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Loads the voltage for the current sequence point from fg_mppt4_voltage into the struct
        /// and the text box. The sequence number is clamped the same way as in set_user_input, so 0
        /// shows point 1. An index past the end of the array throws and is only logged.
        /// </summary>
        void fg_mppt4_refresh_sequence_setup_data_display()
        {
            try
            {
                int mySeqNum = fg_mppt4_struct.sequence_num;
                if (mySeqNum < 1) mySeqNum = 1;
                int myIndex = mySeqNum - 1;

                fg_mppt4_struct.voltage = fg_mppt4_voltage[myIndex];
                String show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt4_struct.voltage);
                textBox_mppt4_voltage.Text = show_value;
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_mppt4_refresh_sequence_setup_data_display() exception!");
            }
        }

        /// <summary>
        /// Moving the sequence selector changes which point is being edited. The order matters: the
        /// number is stored first, then the box is refilled from the per-point table, and then the
        /// new sequence number is sent to the devices.
        /// </summary>
        private void numericUpDown_mppt4_ValueChanged(object sender, EventArgs e)
        {
            // While multi_timer_first_tick is set, value changes are ignored. Neither the display
            // nor the devices are touched.
            if (multi_timer_first_tick) return;

            fg_mppt4_struct.sequence_num = (int)numericUpDown_mppt4.Value;
            fg_mppt4_refresh_sequence_setup_data_display();
            fg_mppt4_set_one_parameter(GlobalVar.Mppt4UserInputType.SEQUENCE_NUM);
        }



        /// <summary>
        /// The MPPT4 Enter and Leave handlers work like the MPPT3 ones. Enter commits with the key
        /// suppressed, and losing focus commits again.
        /// </summary>
        private void textBox_mppt4_voltage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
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
            if (e.KeyCode == Keys.Return)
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

        private void textBox_mppt4_start_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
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
            if (e.KeyCode == Keys.Return)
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
            if (e.KeyCode == Keys.Return)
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
            multi_start_handler();
        }

        private void pictureBox_mppt4_stop_Click(object sender, EventArgs e)
        {
            multi_stop_handler();
        }



        /// <summary>
        /// Reads 100 U/I/P result points from every checked, connected device. It fills one
        /// float[100] per device into each of the three result lists, in the same row order that
        /// the save method walks. For the row whose index equals selected_device_index, it also
        /// copies the points into the *_selected arrays. It returns false on the first bad reply or
        /// on any exception, and true once all rows are done.
        /// </summary>
        private Boolean fg_mppt4_read_user_curve_result()
        {
            Byte[] cmd_temp = new Byte[512];
            int num_cmd_temp = 0;

            int num_temp = 0;
            Byte[] cmd_read = new Byte[512];

            Byte[] reply = null;

            // Each read asks for 30 registers, which is 10 points of three values each. The start
            // address begins one block below 11200 because the loop adds usLen before the first
            // read. The result is reads at 11200, 11230 and so on.
            ushort usLen = 30;
            ushort usRegStartAdd = (ushort)(11200 - usLen);

            // Each register is two bytes, so a 30-register read carries 60 data bytes in
            // read_temp.
            int iByteNum = usLen * 2;
            Byte[] read_temp = new Byte[iByteNum];
            Byte[] read_temp1 = new Byte[2];
            Byte[] read_temp2 = new Byte[2];
            Byte[] read_temp3 = new Byte[2];

            float user_curve_result_u_value = 0;
            float user_curve_result_i_value = 0;
            float user_curve_result_p_value = 0;

            ushort new_value_short = 0;
            double my_double = 0;
            int myIndex = 0;

            // The lists are cleared before any read. After a failure they hold only the devices
            // completed so far, which is why the save button saves only when this method returns
            // true.
            list_fg_mppt4_user_curve_result_u.Clear();
            list_fg_mppt4_user_curve_result_i.Clear();
            list_fg_mppt4_user_curve_result_p.Clear();

            try
            {
                foreach (DataGridViewRow myRow in dataGridView_multi.Rows)
                {
                    //selected device list end
                    if (myRow.Tag == null) break;

                    //device index
                    myIndex = (int)myRow.Tag;

                    if (myIndex == 9999)
                    {
                        continue;
                    }

                    //device connected is off
                    if (GlobalVar.mDeviceInfo.getDisconnect(myIndex)) continue;

                    //device selected
                    if (Convert.ToBoolean(myRow.Cells[0].Value))
                    {
                        // The address is reset for every device, so each device is read from the
                        // same register range.
                        usRegStartAdd = (ushort)(11200 - usLen);
                        float[] user_curve_result_u = new float[100];
                        float[] user_curve_result_i = new float[100];
                        float[] user_curve_result_p = new float[100];

                        
                        // j counts points and advances by usLen / 3 = 10 per read. It takes the
                        // values 0, 10, …, 90, which means 10 reads per device and 100 points in
                        // total.
                        for (int j = 0; j < 100; j += usLen / 3)
                        {
                            //read points list!
                            usRegStartAdd = (ushort)(usRegStartAdd + usLen);

                            num_cmd_temp = GlobalVar.create_modbus_read_command(3, usRegStartAdd, usLen, cmd_temp);
                            cmd_read = new Byte[num_cmd_temp];
                            Array.Copy(cmd_temp, 0, cmd_read, 0, num_cmd_temp);

                            //send Modbus command and get reply!
                            reply = GlobalVar.mDeviceInfo.sendMOBUSCommand(myIndex, cmd_read);

                            // reply[1] is the function-code byte. Modbus exception replies set its
                            // top bit, which puts them above 0x10, so both a missing reply and an
                            // exception abort the whole read.
                            if ((reply == null) || reply[1] > 0x10)
                            {
                                Debug.WriteLine("### Multi ### Multi_mppt4_read_user_curve_result() reply error!");
                                return false;
                            }

                            //read every point data!
                            for (int i = 0; i < iByteNum; i++) read_temp[i] = reply[3 + i]; //+3 = skip Slave_ID + Function_Code + Length
                            // Reversing the whole payload does two things at once. It turns each
                            // big-endian Modbus register into the little-endian order that
                            // BitConverter expects on a little-endian machine. It also reverses
                            // the register order, so the last point of the block comes first, with
                            // its values in P, I, U order.
                            Array.Reverse(read_temp);

                            num_temp = 0;
                            // Because the block is reversed, the loop counts t down from 9. The
                            // first triple lands at index j + 9 and the last at j + 0. For
                            // example, in the read with j = 20, the first triple goes to index 29,
                            // which restores the device's point order.
                            for (int t = (usLen / 3) - 1; t >= 0; t--) //usLen / 3, 10 points per read!
                            {
                                Array.Copy(read_temp, num_temp, read_temp1, 0, 2); num_temp += 2; //P
                                Array.Copy(read_temp, num_temp, read_temp2, 0, 2); num_temp += 2; //I
                                Array.Copy(read_temp, num_temp, read_temp3, 0, 2); num_temp += 2; //U

                                new_value_short = BitConverter.ToUInt16(read_temp1, 0);
                                // Each raw register is a percent-style value.
                                // PercentValueToRealValue scales it by the matching nominal power,
                                // current or voltage. get_value_with_right_digit_point then rounds
                                // it to the precision used for display.
                                my_double = GlobalVar.PercentValueToRealValue(new_value_short, multi_nominal_power);
                                user_curve_result_p_value = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, (float)my_double);

                                new_value_short = BitConverter.ToUInt16(read_temp2, 0);
                                my_double = GlobalVar.PercentValueToRealValue(new_value_short, multi_nominal_current);
                                user_curve_result_i_value = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, (float)my_double);

                                new_value_short = BitConverter.ToUInt16(read_temp3, 0);
                                my_double = GlobalVar.PercentValueToRealValue(new_value_short, multi_nominal_voltage);
                                user_curve_result_u_value = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, (float)my_double);

                                user_curve_result_p[t+j] = user_curve_result_p_value;
                                user_curve_result_i[t+j] = user_curve_result_i_value;
                                user_curve_result_u[t+j] = user_curve_result_u_value;

                                // When the current row is the device selected on the form, the
                                // same values are also kept in the *_selected arrays, separately
                                // from the per-device lists.
                                if (selected_device_index == myIndex)
                                {
                                    fg_mppt4_user_curve_result_p_selected[t + j] = user_curve_result_p_value;
                                    fg_mppt4_user_curve_result_i_selected[t + j] = user_curve_result_i_value;
                                    fg_mppt4_user_curve_result_u_selected[t + j] = user_curve_result_u_value;
                                }
                            }
                            //read every point data END!
                        }

                        // The arrays are added only after all 10 reads for this device have
                        // succeeded. A device that fails partway is never added, because the
                        // method returns first.
                        list_fg_mppt4_user_curve_result_u.Add(user_curve_result_u);
                        list_fg_mppt4_user_curve_result_i.Add(user_curve_result_i);
                        list_fg_mppt4_user_curve_result_p.Add(user_curve_result_p);
                    }
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_mppt4_read_user_curve_result() exception!");
                return false;
            }
        }

        /// <summary>
        /// Asks for a file name and writes the result lists as text. The file has a timestamp line,
        /// then, for each device, a blank line, a header with the serial number and user text, and
        /// 100 lines of voltage, current and power. It depends on fg_mppt4_read_user_curve_result
        /// having just filled the lists in the same row order.
        /// </summary>
        private void fg_mppt4_save_user_curve_result_to_file()
        {
            try
            {
                String str = "";
                String str_temp_u = "";
                String str_temp_i = "";
                String str_temp_p = "";
                String comma_symbol = GlobalVar.config_separate_symbol;
                

                //default file path!
                if ("" == fg_mppt4_user_curve_result_file_name)
                {
                    // With no file saved yet, the dialog opens in the public documents folder with
                    // an empty name.
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else
                {
                    // If the last saved file still exists, the dialog opens on it. If it is gone,
                    // the dialog keeps only its folder and clears the name.
                    if (File.Exists(fg_mppt4_user_curve_result_file_name))
                    {
                        saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_mppt4_user_curve_result_file_name);
                        saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_mppt4_user_curve_result_file_name);
                    }
                    else
                    {
                        saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_mppt4_user_curve_result_file_name);
                        saveFileDialog_arbitrary.FileName = "";
                    }
                }

                // Cancelling the dialog writes nothing and keeps the remembered file name.
                if (saveFileDialog_arbitrary.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Stream fileStream;
                    // OpenFile creates or opens the chosen file, and the stream is closed straight
                    // away so that the writer below can open the same path.
                    if ((fileStream = saveFileDialog_arbitrary.OpenFile()) != null) fileStream.Close();
                    else Debug.WriteLine("### Multi ### MPPT 4 save file error!");

                    // The chosen path is remembered so that the next save opens the dialog on it.
                    fg_mppt4_user_curve_result_file_name = saveFileDialog_arbitrary.FileName;

                    // File.Create empties or creates the file, and Dispose releases the handle
                    // before the StreamWriter opens the path.
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();
                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        tw.WriteLine(GlobalVar.get_date_time());

                        String serial_temp = "";
                        int device_index = 0;
                        int result_device_num = 0;

                        // The rows are filtered exactly as in the read method: stop at a null Tag,
                        // skip 9999 and disconnected devices, and keep only checked rows. This
                        // keeps result_device_num pointing at the matching entry in the result
                        // lists. If the checks or connection state change between the read and the
                        // save, the indexes can shift or run past the end of the lists, and that
                        // exception is only logged.
                        foreach (DataGridViewRow myRow in dataGridView_multi.Rows)
                        {
                            //selected device list end
                            if (myRow.Tag == null) break;

                            //device index
                            device_index = (int)myRow.Tag;

                            if (device_index == 9999)
                            {
                                continue;
                            }

                            //device connected is off
                            if (GlobalVar.mDeviceInfo.getDisconnect(device_index)) continue;

                            //device selected
                            if (Convert.ToBoolean(myRow.Cells[0].Value))
                            {
                                //save app data header
                                serial_temp = GlobalVar.mDeviceInfo.getSerialNumber(device_index) + comma_symbol + 
                                    GlobalVar.get_user_text_for_app_header(device_index);

                                // A blank line separates the device blocks. Each block then starts
                                // with the serial number and the user header text, joined by the
                                // configured separator.
                                tw.WriteLine("");
                                tw.WriteLine(serial_temp);

                                // Writes all 100 points, using the same digit-point formatting as
                                // the text boxes.
                                for (int k = 0; k < 100; k++)
                                {
                                    str_temp_u = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, 
                                        list_fg_mppt4_user_curve_result_u[result_device_num][k]);
                                    str_temp_i = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, 
                                        list_fg_mppt4_user_curve_result_i[result_device_num][k]);
                                    str_temp_p = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, 
                                        list_fg_mppt4_user_curve_result_p[result_device_num][k]);



                                    String str_unit_U = "";
                                    String str_unit_I = "";
                                    String str_unit_P = "";
                                    // Units are appended only when config_unit_show is set. The
                                    // voltage and power units come from the language strings,
                                    // while the current unit is the literal "A".
                                    if (GlobalVar.config_unit_show)
                                    {
                                        str_unit_U = GlobalVar.language_general_v;
                                        str_unit_I = "A";
                                        str_unit_P = GlobalVar.language_general_w;
                                    }



                                    // Each line ends with a trailing separator. For example, with
                                    // ";" as the separator and units shown, a line reads like
                                    // "12.00V;1.500A;18.00W;".
                                    str = str_temp_u + str_unit_U + comma_symbol + str_temp_i + str_unit_I + comma_symbol + str_temp_p + str_unit_P + comma_symbol;
                                    tw.WriteLine(str);
                                }
                                // Advances to the next device's entry in the result lists, but
                                // only for rows that actually wrote a block.
                                result_device_num++;
                            }
                        }

                        tw.Close();
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_mppt4_save_user_curve_result_to_file() exception!");
            }
        }

        /// <summary>
        /// Sets the loading command on, waits 50 ms, reads every device's results, and turns the
        /// loading command off again. This happens before the save dialog opens, so the dialog
        /// never appears while the loading flag is set. Nothing is saved if the read failed.
        /// </summary>
        private void button_mppt4_save_Click(object sender, EventArgs e)
        {
            multi_set_fg_is_loading_cmd(true); Thread.Sleep(50);

            Boolean temp = fg_mppt4_read_user_curve_result();

            multi_set_fg_is_loading_cmd(false);

            if (temp) fg_mppt4_save_user_curve_result_to_file();
        }



        /// <summary>
        /// Reads the 100 MPPT4 voltage set points from the device at selected_device_index into
        /// fg_mppt4_voltage. It does this in 5 reads of 20 registers, at 11100, 11120, 11140, 11160
        /// and 11180. A failed block or an exception returns false, and the blocks already read
        /// stay in the array.
        /// </summary>
        private Boolean fg_mppt4_read_user_curve_voltage_from_device()
        {
            ushort usRegStartAdd = 0;
            ushort usLen = 20;
            int num_temp = 0;
            Byte[] cmd_temp = new Byte[512];
            Byte[] reply = null;
            Byte[] cmd_read = null;

            int iByteNum = usLen * 2;
            int iStart = 0;
            int iEnd = 0;
            Byte[] read_temp = new Byte[2];
            ushort new_value_short = 0;
            int temp_num = 0;
            double my_double;

            try
            {
                // fg_xyTable_set_outputType_nominal_dataPointer is called before any register is
                // read.
                fg_xyTable_set_outputType_nominal_dataPointer();

                for (int i = 0; i < 5; i++)
                {
                    //read points list!
                    usRegStartAdd = (ushort)(11100 + i * usLen);

                    num_temp = GlobalVar.create_modbus_read_command(3, usRegStartAdd, usLen, cmd_temp);
                    cmd_read = new Byte[num_temp];
                    Array.Copy(cmd_temp, 0, cmd_read, 0, num_temp);

                    //send Modbus command and get reply!
                    reply = GlobalVar.mDeviceInfo.sendMOBUSCommand(selected_device_index, cmd_read);

                    // The reply is checked the same way as in the result read. A null reply or a
                    // function-code byte above 0x10 counts as failure.
                    if ((reply == null) || reply[1] > 0x10)
                    {
                        Debug.WriteLine("### Multi ### Read MOD_ADDR_MPPT_4_USER_CURVE error!");
                        // A failed block ends the read, and the method returns false.
                        return false;
                    }

                    //read every point data!
                    Byte[] reply_temp = new Byte[iByteNum];
                    iStart = 5;
                    iEnd = iByteNum + iStart;
                    for (int k = 0; k < iByteNum; k++)
                    {
                        reply_temp[k] = reply[3 + k]; //+3 = skip Slave_ID + Function_Code + Length
                    }
                    // The same whole-payload reverse as in the result read. It makes each register
                    // little-endian for BitConverter and puts the block's last register first.
                    Array.Reverse(reply_temp);

                    for (int j = 0; j < usLen; j++)
                    {
                        // The reversed data runs backwards, so reversed register j is original
                        // register usLen - 1 - j. For example, in block i = 2, j = 0 writes index
                        // 2 * 20 + 19 = 59, and j = 19 writes index 40.
                        temp_num = i * usLen + (usLen - j - 1);

                        read_temp[0] = reply_temp[j * 2];
                        read_temp[1] = reply_temp[j * 2 + 1];

                        new_value_short = BitConverter.ToUInt16(read_temp, 0);
                        // Each raw value is scaled by multi_nominal_voltage and rounded to display
                        // precision, just like the voltages in the result read.
                        my_double = GlobalVar.PercentValueToRealValue(new_value_short, multi_nominal_voltage);
                        fg_mppt4_voltage[temp_num] = GlobalVar.get_value_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, (float)my_double);
                    }
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_mppt4_read_user_curve_voltage_from_device() exception!");
                return false;
            }
        }

        /// <summary>
        /// Does the same as fg_mppt4_refresh_sequence_setup_data_display. It loads the current
        /// sequence point's voltage, with the sequence number clamped to at least 1, into the
        /// struct and the voltage box.
        /// </summary>
        void fg_mppt4_refresh_user_curve_voltage_display()
        {
            try
            {
                int mySeqNum = fg_mppt4_struct.sequence_num;
                if (mySeqNum < 1) mySeqNum = 1;
                int myIndex = mySeqNum - 1;

                fg_mppt4_struct.voltage = fg_mppt4_voltage[myIndex];
                String show_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt4_struct.voltage);
                textBox_mppt4_voltage.Text = show_value;
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_mppt4_refresh_user_curve_voltage_display() exception!");
            }
        }

        /// <summary>
        /// Downloads the voltage table from the selected device and shows the current point.
        /// Nothing happens in demo mode. The button is disabled while the read runs, so it cannot
        /// be clicked again during the download.
        /// </summary>
        private void button_mppt4_get_device_data_Click(object sender, EventArgs e)
        {
            if (GlobalVar.boolDemoMode) return;

            Boolean temp = false;
            button_mppt4_get_device_data.Enabled = false;

            temp = fg_mppt4_read_user_curve_voltage_from_device();
            // The success or failure message is shown either way. The voltage box is refreshed
            // only after a successful read, but a failed read may already have changed some table
            // entries.
            fg_show_message_after_downloading(temp);

            if (temp) fg_mppt4_refresh_user_curve_voltage_display();
            button_mppt4_get_device_data.Enabled = true;
        }
        #endregion

    }
}
