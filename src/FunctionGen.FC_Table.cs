/*
 * Validates and commits the six points of the FC characteristic curve that the user types into the
 * FC table tab: UOC, ISC, U2, I2, U3 and I3. Each point's textbox sends both its Enter key and its
 * Leave event into fg_fcTable_set_user_input with the matching enum value, so the same parse,
 * range check and commit run whichever way the user finishes typing. Accepted values are stored in
 * FcTableSeqSetupStruct, and the whole struct is handed to mDeviceInfo together with the index of
 * the edited field. A changed value also greys out the start button.
 * fg_fcTable_enable_save_show_load toggles the save, show and load buttons as one group.
 */
using System.Windows.Forms;
using System;
using System.Diagnostics;//for Debug

namespace Easy_Power
{
    /// <summary>
    /// This part is to process the "FC SIMULATION".
    /// The user can set the points of the FC characteristic curve.
    /// </summary>
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Reads the textbox selected by type, parses it, and lets
        /// GlobalVar.fg_fcTable_check_user_input judge the candidate together with the five stored
        /// points and the nominal voltage and current. For example, with uoc stored as 40: typing
        /// 45 that passes the check sets uoc to 45, rewrites the box from 45, greys the start
        /// button and sends the struct. Typing 45 that fails leaves uoc at 40, rewrites the box
        /// with 40 and sends nothing. Typing 40 again sends the struct but leaves the start button
        /// alone.
        /// </summary>
        private void fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType type)
        {
            // Only the range check can turn this false; it gates both the greying of the start
            // button and the update sent to mDeviceInfo after the switch.
            bool parameter_OK = true;
            // Marks an unchanged entry, which is still sent after the switch but does not disable
            // the start button.
            bool is_same_value = false;
            string text = "";
            string text_noComma = "";
            float user_input_value = 0;
            string string_with_right_digit = "";

            try
            {
                switch (type)
                {
                    case GlobalVar.FCtableUserInputType.UOC:
                        {
                            text = textBox_fcTable_UOC.Text;
                            text_noComma = text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                            try
                            {
                                user_input_value = (float)Convert.ToDouble(text_noComma);
                            }
                            catch
                            {
                                // On unparsable text the box is reset to the stored uoc and the
                                // method returns at once, so no check runs, the start button keeps
                                // its state and mDeviceInfo gets nothing.
                                string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, FcTableSeqSetupStruct.uoc);
                                textBox_fcTable_UOC.Text = string_with_right_digit;
                                return;
                            }

                            // Exact float equality, so retyping the stored number in another form,
                            // such as 40.0 for 40, counts as unchanged.
                            if (user_input_value == FcTableSeqSetupStruct.uoc)
                                is_same_value = true;

                            // The candidate takes the first argument, the uoc slot; the other five
                            // come from the struct in the order isc, u2, i2, u3, i3, followed by
                            // the nominal voltage and current.
                            parameter_OK = GlobalVar.fg_fcTable_check_user_input(user_input_value, FcTableSeqSetupStruct.isc, FcTableSeqSetupStruct.u2, FcTableSeqSetupStruct.i2, FcTableSeqSetupStruct.u3, FcTableSeqSetupStruct.i3, fg_nominal_voltage, fg_nominal_current);
                            if (parameter_OK)
                                FcTableSeqSetupStruct.uoc = user_input_value;
                            // The box is refilled from the struct, not from the typed text, so a
                            // rejected value reverts to the stored one and an accepted one is
                            // shown in the voltage format that get_string_with_right_digit_point
                            // gives for fg_nominal_voltage.
                            string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, FcTableSeqSetupStruct.uoc);
                            textBox_fcTable_UOC.Text = string_with_right_digit;
                        }
                        break;

                    case GlobalVar.FCtableUserInputType.U2:
                        {
                            text = textBox_fcTable_U2.Text;
                            text_noComma = text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                            try
                            {
                                user_input_value = (float)Convert.ToDouble(text_noComma);
                            }
                            catch
                            {
                                string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, FcTableSeqSetupStruct.u2);
                                textBox_fcTable_U2.Text = string_with_right_digit;
                                return;
                            }

                            if (user_input_value == FcTableSeqSetupStruct.u2)
                                is_same_value = true;

                            // The candidate goes into the third argument, the u2 slot.
                            parameter_OK = GlobalVar.fg_fcTable_check_user_input(FcTableSeqSetupStruct.uoc, FcTableSeqSetupStruct.isc, user_input_value, FcTableSeqSetupStruct.i2, FcTableSeqSetupStruct.u3, FcTableSeqSetupStruct.i3, fg_nominal_voltage, fg_nominal_current);
                            if (parameter_OK)
                                FcTableSeqSetupStruct.u2 = user_input_value;
                            string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, FcTableSeqSetupStruct.u2);
                            textBox_fcTable_U2.Text = string_with_right_digit;
                        }
                        break;

                    case GlobalVar.FCtableUserInputType.I2:
                        {
                            text = textBox_fcTable_I2.Text;
                            text_noComma = text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                            try
                            {
                                user_input_value = (float)Convert.ToDouble(text_noComma);
                            }
                            catch
                            {
                                // Current fields fall back to and display with Output_Type.Current
                                // and fg_nominal_current instead of the voltage pair.
                                string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, FcTableSeqSetupStruct.i2);
                                textBox_fcTable_I2.Text = string_with_right_digit;
                                return;
                            }

                            if (user_input_value == FcTableSeqSetupStruct.i2)
                                is_same_value = true;

                            parameter_OK = GlobalVar.fg_fcTable_check_user_input(FcTableSeqSetupStruct.uoc, FcTableSeqSetupStruct.isc, FcTableSeqSetupStruct.u2, user_input_value, FcTableSeqSetupStruct.u3, FcTableSeqSetupStruct.i3, fg_nominal_voltage, fg_nominal_current);
                            if (parameter_OK)
                                FcTableSeqSetupStruct.i2 = user_input_value;
                            string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, FcTableSeqSetupStruct.i2);
                            textBox_fcTable_I2.Text = string_with_right_digit;
                        }
                        break;

                    case GlobalVar.FCtableUserInputType.U3:
                        {
                            text = textBox_fcTable_U3.Text;
                            text_noComma = text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                            try
                            {
                                user_input_value = (float)Convert.ToDouble(text_noComma);
                            }
                            catch
                            {
                                string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, FcTableSeqSetupStruct.u3);
                                textBox_fcTable_U3.Text = string_with_right_digit;
                                return;
                            }

                            if (user_input_value == FcTableSeqSetupStruct.u3)
                                is_same_value = true;

                            parameter_OK = GlobalVar.fg_fcTable_check_user_input(FcTableSeqSetupStruct.uoc, FcTableSeqSetupStruct.isc, FcTableSeqSetupStruct.u2, FcTableSeqSetupStruct.i2, user_input_value, FcTableSeqSetupStruct.i3, fg_nominal_voltage, fg_nominal_current);
                            if (parameter_OK)
                                FcTableSeqSetupStruct.u3 = user_input_value;
                            string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, FcTableSeqSetupStruct.u3);
                            textBox_fcTable_U3.Text = string_with_right_digit;
                        }
                        break;

                    case GlobalVar.FCtableUserInputType.I3:
                        {
                            text = textBox_fcTable_I3.Text;
                            text_noComma = text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                            try
                            {
                                user_input_value = (float)Convert.ToDouble(text_noComma);
                            }
                            catch
                            {
                                string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, FcTableSeqSetupStruct.i3);
                                textBox_fcTable_I3.Text = string_with_right_digit;
                                return;
                            }

                            if (user_input_value == FcTableSeqSetupStruct.i3)
                                is_same_value = true;

                            parameter_OK = GlobalVar.fg_fcTable_check_user_input(FcTableSeqSetupStruct.uoc, FcTableSeqSetupStruct.isc, FcTableSeqSetupStruct.u2, FcTableSeqSetupStruct.i2, FcTableSeqSetupStruct.u3, user_input_value, fg_nominal_voltage, fg_nominal_current);
                            // Only a passing check overwrites i3; on failure the struct keeps the
                            // earlier point and the box below shows it again.
                            if (parameter_OK)
                                FcTableSeqSetupStruct.i3 = user_input_value;
                            string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, FcTableSeqSetupStruct.i3);
                            textBox_fcTable_I3.Text = string_with_right_digit;
                        }
                        break;

                    case GlobalVar.FCtableUserInputType.ISC:
                        {
                            text = textBox_fcTable_ISC.Text;
                            text_noComma = text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                            try
                            {
                                user_input_value = (float)Convert.ToDouble(text_noComma);
                            }
                            catch
                            {
                                string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, FcTableSeqSetupStruct.isc);
                                textBox_fcTable_ISC.Text = string_with_right_digit;
                                return;
                            }

                            if (user_input_value == FcTableSeqSetupStruct.isc)
                                is_same_value = true;

                            // Although ISC is handled last, its candidate goes into the second
                            // argument, right after uoc, matching the check's argument order.
                            parameter_OK = GlobalVar.fg_fcTable_check_user_input(FcTableSeqSetupStruct.uoc, user_input_value, FcTableSeqSetupStruct.u2, FcTableSeqSetupStruct.i2, FcTableSeqSetupStruct.u3, FcTableSeqSetupStruct.i3, fg_nominal_voltage, fg_nominal_current);
                            if (parameter_OK)
                                FcTableSeqSetupStruct.isc = user_input_value;
                            string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, FcTableSeqSetupStruct.isc);
                            textBox_fcTable_ISC.Text = string_with_right_digit;
                        }
                        break;


                    default:
                        // An unknown type only logs here; no textbox is read or rewritten.
                        Debug.WriteLine("### FG ### fg_fcTable_set_user_input() error!");
                        break;
                }

                // A real change that passed the check disables the start picture box and shows the
                // grey play image; an unchanged value leaves the button as it is.
                if (parameter_OK && (!is_same_value))
                {
                    pictureBox_fcTable_start.Enabled = false;
                    pictureBox_fcTable_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                }

                // This runs for unchanged values too, so pressing Enter and then leaving the box
                // sends the same struct twice. The enum value cast to int is passed as the field
                // index.
                if (parameter_OK)
                    GlobalVar.mDeviceInfo.fg_fc_table_set_one_sequence_parameter(device_index, (int)type, FcTableSeqSetupStruct);
            }
            catch
            {
                // Any other exception is only written to the debug output; the user gets no
                // message.
                Debug.WriteLine("### FG ### fg_fcTable_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Enter commits the UOC entry at once, without waiting for focus to leave the box.
        /// </summary>
        private void textBox_fcTable_UOC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled and suppressing its key press keeps the Return from
                // being passed on to the textbox as typed input.
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.UOC);
            }
        }

        /// <summary>
        /// Leaving the box commits whatever was typed, so tabbing or clicking away behaves like
        /// pressing Enter; after an Enter, this second run finds the value unchanged.
        /// </summary>
        private void textBox_fcTable_UOC_Leave(object sender, EventArgs e)
        {
            fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.UOC);
        }

        /// <summary>
        /// Same Enter handling for U2; the remaining KeyDown and Leave pairs below differ only in
        /// the enum value they pass.
        /// </summary>
        private void textBox_fcTable_U2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.U2);
            }
        }

        private void textBox_fcTable_U2_Leave(object sender, EventArgs e)
        {
            fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.U2);
        }

        private void textBox_fcTable_I2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.I2);
            }
        }

        private void textBox_fcTable_I2_Leave(object sender, EventArgs e)
        {
            fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.I2);
        }

        private void textBox_fcTable_U3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.U3);
            }
        }

        private void textBox_fcTable_U3_Leave(object sender, EventArgs e)
        {
            fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.U3);
        }

        private void textBox_fcTable_I3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.I3);
            }
        }

        private void textBox_fcTable_I3_Leave(object sender, EventArgs e)
        {
            fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.I3);
        }

        private void textBox_fcTable_ISC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.ISC);
            }
        }

        private void textBox_fcTable_ISC_Leave(object sender, EventArgs e)
        {
            fg_fcTable_set_user_input(GlobalVar.FCtableUserInputType.ISC);
        }

        /// <summary>
        /// Sets the save, show and load buttons of the FC tab to the same state, so the three
        /// always change together.
        /// </summary>
        private void fg_fcTable_enable_save_show_load(Boolean enable)
        {
            btn_fcTable_save_to_file.Enabled = enable;
            btn_fcTable_show.Enabled = enable;
            button_fcTable_load.Enabled = enable;
        }
    }
}
