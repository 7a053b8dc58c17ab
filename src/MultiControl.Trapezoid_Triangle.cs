/*
 * Handles the trapezoid and triangle function-generator tabs of the multi-device form, plus
 * display helpers for the rectangle tab. Each value box's Return key and Leave event call a
 * set_user_input method. That method parses the text, checks it against nominal and slope limits,
 * commits it to the working sequence array, rewrites the box from the committed value and then
 * passes the parameter to a set_one_sequence_parameter call. The triangle and rectangle
 * set_outputType methods pick the voltage or current array and the shared multi_nominal from
 * mode_u of the working array's first entry, so that selection must run before those fields are
 * read. The enable methods lock the inputs while fg_is_running is set.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Security.AccessControl;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class MultiControl : System.Windows.Forms.Form
    {
        #region "fg_trapezoid_set_user_input"
        /// <summary>
        /// Parses, checks and commits one trapezoid input chosen by type, then rewrites the text
        /// box from the stored value, so a rejected entry snaps back to the last accepted one. A
        /// parse failure returns before the start-button and send steps. A value that parses but
        /// fails a check still reaches them with pass false, so nothing is sent.
        /// </summary>
        private void fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType type)
        {
            // pass gates the commit, the start-button change and the device send; same records
            // that the parsed value equals the stored one, so only a real change greys out the
            // start button.
            bool pass = true;
            bool same = false;

            string parameter_string = "";
            string parameter_buf = "";
            float fg_amplitude = 0;
            float fg_offset = 0;
            float fg_timeBuf = 0;
            double fg_timeBuf2 = 0.0;
            string send_string = "";


            // Runs outside the try and before any case reads arrayTrapezoidSeqSetupStruct_temp,
            // multi_nominal or fg_trapezoid_output_type, so all checks and formatting below use
            // the state it leaves; an exception thrown here is not caught by this method.
            fg_trapezoid_set_outputType_nominal_structPointer();
            try
            {
                switch (type)
                {
                    case GlobalVar.ArbitraryUserInputType.START_AMPLITUDE:
                        parameter_buf = textBox_trapezoid_amplitude.Text;
                        parameter_string = parameter_buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Empty or non-numeric text throws FormatException and an out-of-range
                            // number OverflowException; both land in the catch below. The double
                            // is narrowed to float to match the stored fields.
                            fg_amplitude = (float)Convert.ToDouble(parameter_string);
                        }
                        catch
                        {
                            // Restores the box from fg_trapezoid_amplitude and returns without a
                            // message, skipping the start-button and device steps, so a typo
                            // changes nothing.
                            send_string = GlobalVar.get_string_with_right_digit_point(fg_trapezoid_output_type, multi_nominal, fg_trapezoid_amplitude);
                            textBox_trapezoid_amplitude.Text = send_string;
                            return;
                        }

                        // Exact float comparison: retyping 5 as 5.0 parses to the same float and
                        // counts as unchanged.
                        if (fg_amplitude == fg_trapezoid_amplitude) same = true;   // Amplitude message not change.

                        // The amplitude is first checked together with the first entry's start
                        // offset. Its swing from the amplitude down to 0 is then checked against
                        // the durations of the first and third entries. Each later check runs only
                        // if the earlier one passed.
                        pass = GlobalVar.fg_trapezoid_check_amplitude_offset(fg_amplitude, arrayTrapezoidSeqSetupStruct_temp[0].startOffset, multi_nominal, fg_psb_negative_support, arrayTrapezoidSeqSetupStruct_temp[0].mode_u);
                        if (pass) pass = GlobalVar.fg_check_slope_start_end_with_time(fg_amplitude, 0, arrayTrapezoidSeqSetupStruct_temp[0].time, multi_nominal, selected_device_index);
                        if (pass) pass = GlobalVar.fg_check_slope_start_end_with_time(fg_amplitude, 0, arrayTrapezoidSeqSetupStruct_temp[2].time, multi_nominal, selected_device_index);

                        if (pass)
                        {
                            // Only an accepted amplitude reaches the stored field and the first
                            // sequence entry; a rejected one leaves both untouched and the rest of
                            // the sequence as it was.
                            fg_trapezoid_amplitude = fg_amplitude;
                            arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude = fg_amplitude;
                            fg_trapezoid_set_struct_array_for_amplitude_change();
                            fg_trapezoid_change_U_I_maximum_dispaly();
                            fg_show_max_time();
                        }

                        // Runs whether or not the checks passed: after a rejection
                        // fg_trapezoid_amplitude still holds the old value, so the box reverts;
                        // after acceptance it shows the new value as formatted for this output
                        // type and nominal.
                        send_string = GlobalVar.get_string_with_right_digit_point(fg_trapezoid_output_type, multi_nominal, fg_trapezoid_amplitude);
                        textBox_trapezoid_amplitude.Text = send_string;
                        break;

                    case GlobalVar.ArbitraryUserInputType.START_OFFSET:
                        parameter_buf = textBox_trapezoid_offset.Text;
                        parameter_string = parameter_buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            fg_offset = (float)Convert.ToDouble(parameter_string);
                        }
                        catch
                        {
                            send_string = GlobalVar.get_string_with_right_digit_point(fg_trapezoid_output_type, multi_nominal, fg_trapezoid_offset);
                            textBox_trapezoid_offset.Text = send_string;
                            return;
                        }

                        if (fg_offset == fg_trapezoid_offset) same = true;   // Offset message not change.

                        // An offset is checked together with the current stored amplitude, so the
                        // pair is validated as a whole; no slope check runs here, since the slope
                        // checks above take only the amplitude and a segment time.
                        pass = GlobalVar.fg_trapezoid_check_amplitude_offset(fg_trapezoid_amplitude, fg_offset, multi_nominal, fg_psb_negative_support, arrayTrapezoidSeqSetupStruct_temp[0].mode_u);
                        if (pass)
                        {
                            fg_trapezoid_offset = fg_offset;
                            arrayTrapezoidSeqSetupStruct_temp[0].startOffset = fg_offset;
                            fg_trapezoid_set_struct_array_for_offset_change();
                            fg_trapezoid_change_U_I_maximum_dispaly();
                        }
                        send_string = GlobalVar.get_string_with_right_digit_point(fg_trapezoid_output_type, multi_nominal, fg_trapezoid_offset);
                        textBox_trapezoid_offset.Text = send_string;
                        break;

                    case GlobalVar.ArbitraryUserInputType.TIME1:
                        parameter_buf = textBox_trapezoid_time1.Text;
                        parameter_string = parameter_buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // The same text is parsed twice: the float is what gets compared and
                            // stored, the double is what the sequence-time check receives.
                            fg_timeBuf = Convert.ToSingle(parameter_string);
                            fg_timeBuf2 = Convert.ToDouble(parameter_string);
                        }
                        catch
                        {
                            // Unlike amplitude and offset, a bad time shows the
                            // language_fg_integerErr message before the box is restored from the
                            // first entry's time.
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            send_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[0].time, 0);
                            textBox_trapezoid_time1.Text = send_string;
                            return;
                        }

                        if (fg_timeBuf == arrayTrapezoidSeqSetupStruct_temp[0].time) same = true;   // Time message not change.

                        // Position 1 pairs with entry 0, as 2, 3 and 4 pair with entries 1 to 3
                        // below; the check also receives the whole working array, and only on pass
                        // is the float written into the entry.
                        pass = GlobalVar.fg_trapezoid_check_sequence_time(fg_timeBuf2, 1, fg_minimum_time_ms, multi_nominal, selected_device_index, arrayTrapezoidSeqSetupStruct_temp);
                        if (pass) arrayTrapezoidSeqSetupStruct_temp[0].time = fg_timeBuf;

                        // Redisplays from the entry itself, so a rejected time reverts to the
                        // stored one.
                        send_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[0].time, 0);
                        textBox_trapezoid_time1.Text = send_string;
                        break;

                    // TIME2 to TIME4 repeat the TIME1 steps, each with its own text box, position
                    // 2, 3 or 4 and the entry index one lower.
                    case GlobalVar.ArbitraryUserInputType.TIME2:
                        parameter_buf = textBox_trapezoid_time2.Text;
                        parameter_string = parameter_buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            fg_timeBuf = Convert.ToSingle(parameter_string);
                            fg_timeBuf2 = Convert.ToDouble(parameter_string);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            send_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[1].time, 0);
                            textBox_trapezoid_time2.Text = send_string;
                            return;
                        }

                        if (fg_timeBuf == arrayTrapezoidSeqSetupStruct_temp[1].time) same = true;   // Time message not change.

                        pass = GlobalVar.fg_trapezoid_check_sequence_time(fg_timeBuf2, 2, fg_minimum_time_ms, multi_nominal, selected_device_index, arrayTrapezoidSeqSetupStruct_temp);
                        if (pass) arrayTrapezoidSeqSetupStruct_temp[1].time = fg_timeBuf;

                        send_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[1].time, 0);
                        textBox_trapezoid_time2.Text = send_string;
                        break;

                    case GlobalVar.ArbitraryUserInputType.TIME3:
                        parameter_buf = textBox_trapezoid_time3.Text;
                        parameter_string = parameter_buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            fg_timeBuf = Convert.ToSingle(parameter_string);
                            fg_timeBuf2 = Convert.ToDouble(parameter_string);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            send_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[2].time, 0);
                            textBox_trapezoid_time3.Text = send_string;
                            return;
                        }

                        if (fg_timeBuf == arrayTrapezoidSeqSetupStruct_temp[2].time) same = true;   // Time message not change.

                        pass = GlobalVar.fg_trapezoid_check_sequence_time(fg_timeBuf2, 3, fg_minimum_time_ms, multi_nominal, selected_device_index, arrayTrapezoidSeqSetupStruct_temp);
                        if (pass) arrayTrapezoidSeqSetupStruct_temp[2].time = fg_timeBuf;

                        send_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[2].time, 0);
                        textBox_trapezoid_time3.Text = send_string;
                        break;

                    case GlobalVar.ArbitraryUserInputType.TIME4:
                        parameter_buf = textBox_trapezoid_time4.Text;
                        parameter_string = parameter_buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            fg_timeBuf = Convert.ToSingle(parameter_string);
                            fg_timeBuf2 = Convert.ToDouble(parameter_string);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            send_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[3].time, 0);
                            textBox_trapezoid_time4.Text = send_string;
                            return;
                        }

                        if (fg_timeBuf == arrayTrapezoidSeqSetupStruct_temp[3].time) same = true;   // Time message not change.

                        pass = GlobalVar.fg_trapezoid_check_sequence_time(fg_timeBuf2, 4, fg_minimum_time_ms, multi_nominal, selected_device_index, arrayTrapezoidSeqSetupStruct_temp);
                        if (pass) arrayTrapezoidSeqSetupStruct_temp[3].time = fg_timeBuf;

                        send_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTrapezoidSeqSetupStruct_temp[3].time, 0);
                        textBox_trapezoid_time4.Text = send_string;
                        break;

                    // An unexpected type only logs; pass stays true and same false, so the code
                    // after the switch still greys the start button and passes the type on.
                    default:
                        System.Diagnostics.Debug.WriteLine("### Multi ### Multi_trapezoid_set_user_input() error!");
                        break;
                }

                // Only a changed, accepted value disables and greys the start picture box; an
                // unchanged one leaves it as it was. Nothing in this method enables it again.
                if (pass && (same == false))
                {
                    pictureBox_trapezoid_start.Enabled = false;
                    pictureBox_trapezoid_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                }
                // Sending depends on pass alone, not on same, so re-entering an identical accepted
                // value sends it again, while a rejected value is never sent.
                if (pass) fg_trapezoid_set_one_sequence_parameter(type);
            }
            catch
            {
                // Any exception from the checks, the commit calls or the send is only logged;
                // fields already assigned before the throw keep their new values.
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_trapezoid_set_user_input() exception!");
            }
        }
        #endregion

        #region "Event"

        private void textBox_trapezoid_amplitude_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Handled and SuppressKeyPress stop the Return key from going on to the text box
                // as a KeyPress, so committing with Return adds no character to the box.
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
            }
        }

        /// <summary>
        /// Leaving the box also commits, so Return followed by a focus change runs the handler
        /// twice. The second run finds the value unchanged and leaves the start button alone. If
        /// the checks pass again, it still sends the parameter once more.
        /// </summary>
        private void textBox_trapezoid_amplitude_Leave(object sender, EventArgs e)
        {
            fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
        }

        /// <summary>
        /// Offset and the four time boxes follow the same Return and Leave pairing, each passing
        /// its own input type.
        /// </summary>
        private void textBox_trapezoid_offset_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
            }
        }

        private void textBox_trapezoid_offset_Leave(object sender, EventArgs e)
        {
            fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
        }

        private void textBox_trapezoid_time1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME1);
            }
        }

        private void textBox_trapezoid_time1_Leave(object sender, EventArgs e)
        {
            fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME1);
        }

        private void textBox_trapezoid_time2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME2);
            }
        }

        private void textBox_trapezoid_time2_Leave(object sender, EventArgs e)
        {
            fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME2);
        }

        private void textBox_trapezoid_time3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME3);
            }
        }

        private void textBox_trapezoid_time3_Leave(object sender, EventArgs e)
        {
            fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME3);
        }

        private void textBox_trapezoid_time4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME4);
            }
        }

        private void textBox_trapezoid_time4_Leave(object sender, EventArgs e)
        {
            fg_trapezoid_set_user_input(GlobalVar.ArbitraryUserInputType.TIME4);
        }
        #endregion

        #region "fg_trapezoid_control_buttons_enable"
        /// <summary>
        /// Locks the trapezoid mode radio buttons and all six value boxes while fg_is_running is
        /// set, and unlocks them when it is cleared.
        /// </summary>
        private void fg_trapezoid_set_tabPage_button_textbox_enable()
        {
            bool enable_status;

            enable_status = (fg_is_running == false);

            radioBtn_trapezoid_mode_U.Enabled = enable_status;
            radioBtn_trapezoid_mode_I.Enabled = enable_status;

            textBox_trapezoid_amplitude.Enabled = enable_status;
            textBox_trapezoid_offset.Enabled = enable_status;
            textBox_trapezoid_time1.Enabled = enable_status;
            textBox_trapezoid_time2.Enabled = enable_status;
            textBox_trapezoid_time3.Enabled = enable_status;
            textBox_trapezoid_time4.Enabled = enable_status;

            // When multi_access_mode is 1 the load button stays disabled whether or not a run is
            // active; otherwise it follows the same running state as the other controls.
            if (multi_access_mode == 1)
                button_trapezoid_load.Enabled = false;
            else
                button_trapezoid_load.Enabled = enable_status;
        }
        #endregion

        #region "fg_triangle_change_setting"
        /// <summary>
        /// Full triangle mode switch, run when the U button's state changes. It writes the flag,
        /// re-selects the working array, redraws the tab, greys the start button and sends the mode
        /// to the devices.
        /// </summary>
        private void radioBtn_triangle_mode_U_CheckedChanged(object sender, EventArgs e)
        {
            // While multi_timer_first_tick is set the handler returns before touching anything, so
            // check changes at that point neither alter the arrays nor reach the devices.
            if (multi_timer_first_tick) return;
            // The flag goes into the first entry of both the voltage and current arrays, so
            // whichever array set_outputType then picks agrees with the radio button.
            arrayTriangleSeqSetupStruct_U[0].mode_u = radioBtn_triangle_mode_U.Checked;
            arrayTriangleSeqSetupStruct_I[0].mode_u = radioBtn_triangle_mode_U.Checked;
            fg_mode_u = radioBtn_triangle_mode_U.Checked;
            radioBtn_triangle_mode_I.Checked = !radioBtn_triangle_mode_U.Checked;
            // The refresh re-selects the working array and nominal for the new mode before
            // redrawing, and it must run before the send so arrayTriangleSeqSetupStruct_temp
            // already points at the new mode's array.
            fg_triangle_refresh_sequence_setup_data_display();
            pictureBox_triangle_start.Enabled = false;
            pictureBox_triangle_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;

            // Sends the mode change, with the newly selected array, to the checked and connected
            // device rows.
            fg_triangle_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.MODE_U);
        }

        /// <summary>
        /// Records the flag on the current working array and mirrors its state onto the U button.
        /// When that changes the U button's state, the U handler then performs the full mode
        /// switch.
        /// </summary>
        private void radioBtn_triangle_mode_I_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;
            arrayTriangleSeqSetupStruct_temp[0].mode_u = !radioBtn_triangle_mode_I.Checked;
            radioBtn_triangle_mode_U.Checked = !radioBtn_triangle_mode_I.Checked;
        }
        #endregion


        #region "fg_triangle_update_arbParameter"
        /// <summary>
        /// Selects the working array from mode_u of the current working array's first entry: true
        /// aliases the voltage array, false the current array, and the output type and
        /// multi_nominal follow. Only the array reference is assigned, so later writes through
        /// arrayTriangleSeqSetupStruct_temp land in the chosen array.
        /// </summary>
        private void fg_triangle_set_outputType_nominal_structPointer()
        {
            if (arrayTriangleSeqSetupStruct_temp[0].mode_u)
            {
                arrayTriangleSeqSetupStruct_temp = arrayTriangleSeqSetupStruct_U;
                fg_triangle_output_type = GlobalVar.Output_Type.Voltage;
                // multi_nominal is one field also written by the rectangle selection below, so it
                // holds whatever mode was selected last by either tab.
                multi_nominal = multi_nominal_voltage;
            }
            else
            {
                arrayTriangleSeqSetupStruct_temp = arrayTriangleSeqSetupStruct_I;
                fg_triangle_output_type = GlobalVar.Output_Type.Current;
                multi_nominal = multi_nominal_current;
            }
        }

        /// <summary>
        /// Redraws the triangle tab from the selected array by deriving the amplitude, filling the
        /// four boxes, then refreshing the limit labels and the max-time display. Exceptions are
        /// only logged, which can leave the boxes partly filled.
        /// </summary>
        private void fg_triangle_refresh_sequence_setup_data_display()
        {
            try
            {
                fg_triangle_set_outputType_nominal_structPointer();

                // The amplitude is rebuilt as the peak minus the start: endOffset 5 and
                // startOffset 1 give startAmplitude 4.
                arrayTriangleSeqSetupStruct_temp[0].startAmplitude = arrayTriangleSeqSetupStruct_temp[0].endOffset - arrayTriangleSeqSetupStruct_temp[0].startOffset;

                String parameter_buf;
                parameter_buf = GlobalVar.get_string_with_right_digit_point(fg_triangle_output_type, multi_nominal, arrayTriangleSeqSetupStruct_temp[0].startAmplitude);
                textBox_triangle_amplitude.Text = parameter_buf;
                parameter_buf = GlobalVar.get_string_with_right_digit_point(fg_triangle_output_type, multi_nominal, arrayTriangleSeqSetupStruct_temp[0].startOffset);
                textBox_triangle_offset.Text = parameter_buf;

                // Time boxes use the Time output type with a nominal of 0; entry 0 is the segment
                // from the offset up to the peak and entry 1 the segment back down, per the
                // offsets set in the struct-array methods below.
                parameter_buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTriangleSeqSetupStruct_temp[0].time, 0);
                textBox_triangle_time1.Text = parameter_buf;
                parameter_buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTriangleSeqSetupStruct_temp[1].time, 0);
                textBox_triangle_time2.Text = parameter_buf;

                fg_triangle_change_U_I_maximum_dispaly();
                fg_show_max_time();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_triangle_refresh_sequence_setup_data_display() exception!");
            }
        }

        /// <summary>
        /// Shows the unit and the allowed ranges for amplitude and offset. Each maximum is the
        /// nominal minus the other value, so the labels keep amplitude plus offset within the
        /// nominal.
        /// </summary>
        private void fg_triangle_change_U_I_maximum_dispaly()
        {
            string buf = "";
            float fg_amp_max = 0;
            float fg_offset_max = 0;

            // Voltage mode takes its unit text from language_general_v; current mode shows A.
            if (arrayTriangleSeqSetupStruct_temp[0].mode_u) buf = GlobalVar.language_general_v;
            else buf = "A";
            label_triangle_amp_range.Text = buf;
            label_triangle_offset_range.Text = buf;

            // Only current mode with fg_psb_negative_support set gets a negative offset floor of
            // minus the nominal; voltage mode or no support keeps the floor at 0. The maxima are
            // computed the same way in both branches.
            if (fg_psb_negative_support && (arrayTriangleSeqSetupStruct_temp[0].mode_u == false))
            {
                float fg_offset_min = 0;
                // Example: nominal 10, startOffset 2 and startAmplitude 5 give amplitude range (0
                // - 8) and offset range (0 - 5), or (-10 - 5) in this negative-current branch.
                fg_amp_max = multi_nominal - arrayTriangleSeqSetupStruct_temp[0].startOffset;
                fg_offset_max = multi_nominal - arrayTriangleSeqSetupStruct_temp[0].startAmplitude;
                fg_offset_min = -multi_nominal;
                label_triangle_amp_min_max.Text = "(0 - " + fg_amp_max.ToString() + ")";
                label_triangle_offset_min_max.Text = "(" + fg_offset_min.ToString() + " - " + fg_offset_max.ToString() + ")";
            }
            else
            {
                fg_amp_max = multi_nominal - arrayTriangleSeqSetupStruct_temp[0].startOffset;
                fg_offset_max = multi_nominal - arrayTriangleSeqSetupStruct_temp[0].startAmplitude;
                label_triangle_amp_min_max.Text = "(0 - " + fg_amp_max.ToString() + ")";
                label_triangle_offset_min_max.Text = "(0 - " + fg_offset_max.ToString() + ")";
            }
        }

        /// <summary>
        /// Moves the peak after an amplitude change. The end of entry 0 and the start of entry 1
        /// both become offset plus amplitude, so offset 1 and amplitude 4 give 5. The start of
        /// entry 0 and the end of entry 1 stay at the offset. It reads the fields, so they must be
        /// committed first.
        /// </summary>
        private void fg_triangle_set_struct_array_for_amplitude_change()
        {
            arrayTriangleSeqSetupStruct_temp[0].endOffset = fg_triangle_offset + fg_triangle_amplitude;
            arrayTriangleSeqSetupStruct_temp[1].startOffset = fg_triangle_offset + fg_triangle_amplitude;
        }

        /// <summary>
        /// An offset change rewrites all four ends: with offset 1 and amplitude 4, entry 0 runs
        /// from 1 to 5 and entry 1 from 5 back to 1.
        /// </summary>
        private void fg_triangle_set_struct_array_for_offset_change()
        {
            arrayTriangleSeqSetupStruct_temp[0].startOffset = fg_triangle_offset;
            arrayTriangleSeqSetupStruct_temp[0].endOffset = fg_triangle_offset + fg_triangle_amplitude;
            arrayTriangleSeqSetupStruct_temp[1].startOffset = fg_triangle_offset + fg_triangle_amplitude;
            arrayTriangleSeqSetupStruct_temp[1].endOffset = fg_triangle_offset;
        }
        #endregion

        #region "fg_triangle_set"
        /// <summary>
        /// Sends one triangle parameter, passed as the int value of type, together with the whole
        /// working array to each device row whose first cell is ticked.
        /// </summary>
        private void fg_triangle_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType type)
        {
            try
            {
                int deviceID = 0;

                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    // A row without a Tag ends the scan, so rows below it are never visited.
                    if (row.Tag == null)
                    {
                        break;
                    }

                    // A Tag that is not a boxed int makes this cast throw; the catch only logs it
                    // and the remaining rows get no send.
                    deviceID = (int)row.Tag;
                    // A row tagged 9999 is passed over without a send.
                    if (deviceID == 9999)
                    {
                        continue;
                    }

                    //## This device is disconnect
                    if (GlobalVar.mDeviceInfo.getDisconnect(deviceID))
                    {
                        continue;
                    }

                    // Convert.ToBoolean returns false for a null cell value, so rows never ticked
                    // are skipped just like unticked ones.
                    if (Convert.ToBoolean(row.Cells[0].Value) == true)
                    {
                        GlobalVar.mDeviceInfo.fg_triangle_set_one_sequence_parameter(deviceID, (int)type, arrayTriangleSeqSetupStruct_temp);
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_triangle_set_one_sequence_parameter() exception!");
            }
        }

        /// <summary>
        /// Triangle counterpart of the input handler, with the same parse, check, commit, redisplay
        /// and send flow and two time entries instead of four. The amplitude check here uses the
        /// fg_triangle_offset field rather than the first entry's startOffset.
        /// </summary>
        private void fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType type)
        {
            bool pass = true;
            bool same = false;

            string parameter_string = "";
            string parameter_buf = "";
            float fg_amplitude = 0;
            float fg_offset = 0;
            float fg_timeBuf = 0;
            double fg_timeBuf2 = 0.0;
            string send_string = "";

            fg_triangle_set_outputType_nominal_structPointer();
            try
            {
                switch (type)
                {
                    case GlobalVar.ArbitraryUserInputType.START_AMPLITUDE:
                        parameter_buf = textBox_triangle_amplitude.Text;
                        parameter_string = parameter_buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            fg_amplitude = (float)Convert.ToDouble(parameter_string);
                        }
                        catch
                        {
                            send_string = GlobalVar.get_string_with_right_digit_point(fg_triangle_output_type, multi_nominal, fg_triangle_amplitude);
                            textBox_triangle_amplitude.Text = send_string;
                            return;
                        }

                        if (fg_amplitude == fg_triangle_amplitude) same = true;   // Amplitude message not change.

                        pass = GlobalVar.fg_triangle_check_amplitude_offset(fg_amplitude, fg_triangle_offset, multi_nominal, fg_psb_negative_support, arrayTriangleSeqSetupStruct_temp[0].mode_u);
                        // The swing from amplitude to 0 is checked against both entry times, since
                        // each triangle segment spans the full amplitude between offset and peak.
                        if (pass) pass = GlobalVar.fg_check_slope_start_end_with_time(fg_amplitude, 0, arrayTriangleSeqSetupStruct_temp[0].time, multi_nominal, selected_device_index);
                        if (pass) pass = GlobalVar.fg_check_slope_start_end_with_time(fg_amplitude, 0, arrayTriangleSeqSetupStruct_temp[1].time, multi_nominal, selected_device_index);

                        if (pass)
                        {
                            // The field is written before set_struct_array_for_amplitude_change,
                            // which builds the peak from fg_triangle_amplitude; in the other order
                            // the peak would be placed with the old amplitude.
                            fg_triangle_amplitude = fg_amplitude;
                            arrayTriangleSeqSetupStruct_temp[0].startAmplitude = fg_amplitude;
                            fg_triangle_set_struct_array_for_amplitude_change();
                            fg_triangle_change_U_I_maximum_dispaly();
                            fg_show_max_time();
                        }

                        send_string = GlobalVar.get_string_with_right_digit_point(fg_triangle_output_type, multi_nominal, fg_triangle_amplitude);
                        textBox_triangle_amplitude.Text = send_string;
                        break;

                    case GlobalVar.ArbitraryUserInputType.START_OFFSET:
                        parameter_buf = textBox_triangle_offset.Text;
                        parameter_string = parameter_buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            fg_offset = (float)Convert.ToDouble(parameter_string);
                        }
                        catch
                        {
                            send_string = GlobalVar.get_string_with_right_digit_point(fg_triangle_output_type, multi_nominal, fg_triangle_offset);
                            textBox_triangle_offset.Text = send_string;
                            return;
                        }

                        if (fg_offset == fg_triangle_offset) same = true;   // Offset message not change.

                        pass = GlobalVar.fg_triangle_check_amplitude_offset(fg_triangle_amplitude, fg_offset, multi_nominal, fg_psb_negative_support, arrayTriangleSeqSetupStruct_temp[0].mode_u);
                        if (pass)
                        {
                            // Likewise fg_triangle_offset must be set before
                            // set_struct_array_for_offset_change, which rewrites all four offsets
                            // from it.
                            fg_triangle_offset = fg_offset;
                            arrayTriangleSeqSetupStruct_temp[0].startOffset = fg_offset;
                            fg_triangle_set_struct_array_for_offset_change();
                            fg_triangle_change_U_I_maximum_dispaly();
                        }
                        send_string = GlobalVar.get_string_with_right_digit_point(fg_triangle_output_type, multi_nominal, fg_triangle_offset);
                        textBox_triangle_offset.Text = send_string;
                        break;

                    case GlobalVar.ArbitraryUserInputType.TIME1:
                        parameter_buf = textBox_triangle_time1.Text;
                        parameter_string = parameter_buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // The double is parsed once and narrowed to float, giving the same
                            // pair of values that TIME2 gets by parsing twice.
                            fg_timeBuf2 = Convert.ToDouble(parameter_string);
                            fg_timeBuf = (float)fg_timeBuf2;
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            send_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTriangleSeqSetupStruct_temp[0].time, 0);
                            textBox_triangle_time1.Text = send_string;
                            return;
                        }

                        if (fg_timeBuf == arrayTriangleSeqSetupStruct_temp[0].time) same = true;   // Time message not change.

                        // Position 1 refers to entry 0; the check receives the whole two-entry
                        // array, and the float is stored only when it passes.
                        pass = GlobalVar.fg_triangle_check_sequence_time(fg_timeBuf2, 1, multi_nominal, fg_minimum_time_ms, selected_device_index, arrayTriangleSeqSetupStruct_temp);
                        if (pass == true) arrayTriangleSeqSetupStruct_temp[0].time = fg_timeBuf;

                        send_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTriangleSeqSetupStruct_temp[0].time, 0);
                        textBox_triangle_time1.Text = send_string;
                        break;

                    case GlobalVar.ArbitraryUserInputType.TIME2:
                        parameter_buf = textBox_triangle_time2.Text;
                        parameter_string = parameter_buf.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            fg_timeBuf = Convert.ToSingle(parameter_string);
                            fg_timeBuf2 = Convert.ToDouble(parameter_string);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            send_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTriangleSeqSetupStruct_temp[1].time, 0);
                            textBox_triangle_time2.Text = send_string;
                            return;
                        }

                        if (fg_timeBuf == arrayTriangleSeqSetupStruct_temp[1].time) same = true;   // Time message not change.

                        pass = GlobalVar.fg_triangle_check_sequence_time(fg_timeBuf2, 2, multi_nominal, fg_minimum_time_ms, selected_device_index, arrayTriangleSeqSetupStruct_temp);
                        if (pass == true) arrayTriangleSeqSetupStruct_temp[1].time = fg_timeBuf;

                        send_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayTriangleSeqSetupStruct_temp[1].time, 0);
                        textBox_triangle_time2.Text = send_string;
                        break;

                    default:
                        System.Diagnostics.Debug.WriteLine("### Multi ### Multi_triangle_set_user_input() error!");
                        break;
                }

                // As in the trapezoid handler, only a changed accepted value greys the triangle
                // start button, while any accepted value, changed or not, is sent to the devices.
                if (pass && (same == false))
                {
                    pictureBox_triangle_start.Enabled = false;
                    pictureBox_triangle_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
                }
                if (pass == true) fg_triangle_set_one_sequence_parameter(type);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_triangle_set_user_input() exception!");
            }
        }
        #endregion

        #region "fg_triangle_event"
        /// <summary>
        /// Return and Leave on the triangle boxes drive the same handler with their own input type;
        /// Return is also suppressed so it goes no further.
        /// </summary>
        private void textBox_triangle_amplitude_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
            }
        }

        private void textBox_triangle_amplitude_Leave(object sender, EventArgs e)
        {
            fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.START_AMPLITUDE);
        }

        private void textBox_triangle_offset_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
            }
        }

        private void textBox_triangle_offset_Leave(object sender, EventArgs e)
        {
            fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.START_OFFSET);
        }

        private void textBox_triangle_time1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.TIME1);
            }
        }

        private void textBox_triangle_time1_Leave(object sender, EventArgs e)
        {
            fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.TIME1);
        }

        private void textBox_triangle_time2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.TIME2);
            }
        }

        private void textBox_triangle_time2_Leave(object sender, EventArgs e)
        {
            fg_triangle_set_user_input(GlobalVar.ArbitraryUserInputType.TIME2);
        }
        #endregion

        #region "fg_triangle_set_tabPage_button_textbox_enable"
        /// <summary>
        /// Same lock rule as the trapezoid tab, applied to the triangle controls. They are editable
        /// only while fg_is_running is false, and the load button is forced off when
        /// multi_access_mode is 1.
        /// </summary>
        private void fg_triangle_set_tabPage_button_textbox_enable()
        {
            bool enable_status;

            enable_status = (fg_is_running == false);

            radioBtn_triangle_mode_U.Enabled = enable_status;
            radioBtn_triangle_mode_I.Enabled = enable_status;

            textBox_triangle_amplitude.Enabled = enable_status;
            textBox_triangle_offset.Enabled = enable_status;
            textBox_triangle_time1.Enabled = enable_status;
            textBox_triangle_time2.Enabled = enable_status;

            if (multi_access_mode == 1)
                button_triangle_load.Enabled = false;
            else
                button_triangle_load.Enabled = enable_status;
        }
        #endregion

        #region "fg_rectangle_update_arbParameter"
        /// <summary>
        /// Rectangle limits take entry 1's startOffset as the offset and entry 0's startAmplitude
        /// as the amplitude. With nominal 10, offset 3 and amplitude 4, the labels read (0 - 7) and
        /// (0 - 6), with a floor of -10 in negative-supporting current mode.
        /// </summary>
        private void fg_rectangle_change_U_I_maximum_dispaly()
        {
            string buf = "";
            if (arrayRectangleSeqSetupStruct_temp[0].mode_u) buf = GlobalVar.language_general_v;
            else buf = "A";
            label_rectangle_amp_range.Text = buf;
            label_rectangle_offset_range.Text = buf;

            float fg_amp_max = 0;
            float fg_offset_max = 0;

            if (fg_psb_negative_support && (arrayRectangleSeqSetupStruct_temp[0].mode_u == false))
            {
                float fg_offset_min = 0;
                fg_amp_max = multi_nominal - arrayRectangleSeqSetupStruct_temp[1].startOffset;
                fg_offset_max = multi_nominal - arrayRectangleSeqSetupStruct_temp[0].startAmplitude;
                fg_offset_min = -multi_nominal;
                label_rectangle_amp_min_max.Text = "(0 - " + fg_amp_max.ToString() + ")";
                label_rectangle_offset_min_max.Text = "(" + fg_offset_min.ToString() + " - " + fg_offset_max.ToString() + ")";
            }
            else
            {
                fg_amp_max = multi_nominal - arrayRectangleSeqSetupStruct_temp[1].startOffset;
                fg_offset_max = multi_nominal - arrayRectangleSeqSetupStruct_temp[0].startAmplitude;
                label_rectangle_amp_min_max.Text = "(0 - " + fg_amp_max.ToString() + ")";
                label_rectangle_offset_min_max.Text = "(0 - " + fg_offset_max.ToString() + ")";
            }
        }

        /// <summary>
        /// Same selection as the triangle version, keyed on mode_u of the rectangle working array's
        /// first entry; it also overwrites the shared multi_nominal.
        /// </summary>
        private void fg_rectangle_set_outputType_nominal_structPointer()
        {
            if (arrayRectangleSeqSetupStruct_temp[0].mode_u)
            {
                arrayRectangleSeqSetupStruct_temp = arrayRectangleSeqSetupStruct_U;
                fg_rectangle_output_type = GlobalVar.Output_Type.Voltage;
                multi_nominal = multi_nominal_voltage;
            }
            else
            {
                arrayRectangleSeqSetupStruct_temp = arrayRectangleSeqSetupStruct_I;
                fg_rectangle_output_type = GlobalVar.Output_Type.Current;
                multi_nominal = multi_nominal_current;
            }
        }

        /// <summary>
        /// Rebuilds the rectangle amplitude and offset fields from the selected array before
        /// filling the boxes, so those fields match what is shown.
        /// </summary>
        private void fg_rectangle_refresh_sequence_setup_data_display()
        {
            try
            {
                fg_rectangle_set_outputType_nominal_structPointer();
                // The amplitude is entry 0's endOffset minus entry 1's startOffset: endOffset 7
                // and startOffset 2 give 5, and 2 becomes the offset.
                arrayRectangleSeqSetupStruct_temp[0].startAmplitude = arrayRectangleSeqSetupStruct_temp[0].endOffset - arrayRectangleSeqSetupStruct_temp[1].startOffset;
                fg_rectangle_amplitude = arrayRectangleSeqSetupStruct_temp[0].startAmplitude;
                fg_rectangle_offset = arrayRectangleSeqSetupStruct_temp[1].startOffset;

                String parameter_buf;
                parameter_buf = GlobalVar.get_string_with_right_digit_point(fg_rectangle_output_type, multi_nominal, arrayRectangleSeqSetupStruct_temp[0].startAmplitude);
                textBox_rectangle_amplitude.Text = parameter_buf;
                parameter_buf = GlobalVar.get_string_with_right_digit_point(fg_rectangle_output_type, multi_nominal, arrayRectangleSeqSetupStruct_temp[1].startOffset);
                textBox_rectangle_offset.Text = parameter_buf;

                parameter_buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayRectangleSeqSetupStruct_temp[0].time, 0);
                textBox_rectangle_time1.Text = parameter_buf;
                parameter_buf = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, arrayRectangleSeqSetupStruct_temp[1].time, 0);
                textBox_rectangle_time2.Text = parameter_buf;

                // Runs after startAmplitude is recomputed, because the offset limit is derived
                // from it.
                fg_rectangle_change_U_I_maximum_dispaly();
                fg_show_max_time();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_rectangle_refresh_sequence_setup_data_display() exception!");
            }
        }
        #endregion
    }
}
