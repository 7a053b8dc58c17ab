/*
 * Forwards user edits from the multi-device form to the device layer and keeps its displayed
 * values in step. Most setting handlers first store the value in a shared options struct, then
 * call a helper that walks dataGridView_multi and sends that one parameter to every checked,
 * connected device row. The protection boxes send a command on Enter and, on Leave, show the
 * device's stored limit again. KeyPress handlers limit offset and battery boxes to number
 * characters. The refresh helpers rewrite the actual and preset labels, and the event
 * enable/disable pair detaches the preset NumericUpDown handlers so that code can set values
 * without firing them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO.Ports;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Opens a zoomable chart of the uploaded EN 50530 simulation data for the selected device,
        /// choosing the buffer and its length from simulation_mode.
        /// </summary>
        private void button_din_en_50530_simulation_show_Click(object sender, EventArgs e)
        {
            try
            {
                FrmXYZoomScroll mForm = null;

                // Modes 0, 1 and 4 return without a window. Mode 2 uses the "et" buffer, 3 the
                // "ui" buffer and 5 the "up" buffer. Any other value is only logged, so mForm
                // stays null and nothing opens.
                switch (fg_en50530_struct.simulation_mode)
                {
                    case 0:
                    case 1:
                    case 4:
                        return;
                    case 2:
                        // An upload size of 0 means there is nothing to plot, so the handler logs
                        // and returns before building the form.
                        if (fg_en50530_struct.simulation_day_et_upload_size == 0)
                        {
                            Debug.WriteLine("### Multi ### Multi_pv_day_et_data_upload_size = 0!");
                            return;
                        }
                        mForm = new FrmXYZoomScroll(selected_device_index, array_fg_din_en_50530_simulation_day_et, (uint)fg_en50530_struct.simulation_day_et_upload_size, true);
                        break;
                    case 3:
                        if (fg_en50530_struct.simulation_day_ui_upload_size == 0)
                        {
                            Debug.WriteLine("### Multi ### Multi_pv_day_ui_data_upload_size = 0!");
                            return;
                        }
                        mForm = new FrmXYZoomScroll(selected_device_index, array_fg_din_en_50530_simulation_day_ui, (uint)fg_en50530_struct.simulation_day_ui_upload_size, true);
                        break;
                    case 5:
                        if (fg_en50530_struct.simulation_day_up_upload_size == 0)
                        {
                            Debug.WriteLine("### Multi ### fg_din_en_50530_simulation_day_up_data_upload_size = 0!");
                            return;
                        }
                        mForm = new FrmXYZoomScroll(selected_device_index, array_fg_din_en_50530_simulation_day_up, (uint)fg_en50530_struct.simulation_day_up_upload_size, true);
                        break;
                    default:
                        Debug.WriteLine("### Multi ### button_din_en_50530_simulation_show_Click() mode error!");
                        break;
                }

                if (mForm != null)
                {
                    // Setting Owner ties the chart window to this form, so WinForms minimizes and
                    // closes it together with its owner.
                    mForm.Owner = this;
                    mForm.Show();
                }
            }
            catch
            {
                // Every error while building or showing the chart is swallowed here and only
                // written to the debug output.
                Debug.WriteLine("### Multi ### button_din_en_50530_simulation_show_Click() exception!");
            }
        }

        #region PV Additional Feature
        /// <summary>
        /// Copies the checkbox into the options struct and pushes only DISABLE_LOG_MPP4 to the
        /// checked devices.
        /// </summary>
        private void checkBox_disable_logging_when_mppt4_CheckedChanged(object sender, EventArgs e)
        {
            // While multi_timer_first_tick is set the handler returns at once, so neither the
            // struct nor any device is changed.
            if (multi_timer_first_tick)
                return;
            fg_mppt_options_struct.disable_log_mpp4 = checkBox_disable_logging_when_mppt4.Checked;
            fg_mppt_options_set_one_parameter(GlobalVar.MpptOptionsUserInputType.DISABLE_LOG_MPP4);
        }

        /// <summary>
        /// Accepts a time in milliseconds only if it does not exceed step1_period converted from
        /// minutes. For example, step1_period 5 gives 5*60*1000 = 300000, so 300000 passes and
        /// 300001 shows the out-of-range message and returns false.
        /// </summary>
        private bool fg_mppt_option_check_time(int time)
        {
            int max_time = (fg_mppt_options_struct.step1_period) * 60 * 1000;   //ms
            if (time > max_time)
            {
                System.Windows.Forms.MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sends one MPPT option, chosen by type, from fg_mppt_options_struct to each device whose
        /// grid row is checked. Every option handler in this region ends here.
        /// </summary>
        private void fg_mppt_options_set_one_parameter(GlobalVar.MpptOptionsUserInputType type)
        {
            try
            {
                int index = 0;
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    // The loop stops at the first row whose Tag is null. Rows after it are never
                    // visited, even if they are tagged.
                    if (row.Tag == null)
                        break;

                    index = (int)row.Tag;

                    // Rows tagged 9999 carry no device index to send to, so the empty branch skips
                    // them.
                    if (index == 9999)
                    { }
                    else
                    {
                        // Disconnected devices are skipped without stopping the loop, so the
                        // remaining rows still get the parameter.
                        if (GlobalVar.mDeviceInfo.getDisconnect(index))
                        {
                            continue;
                        }

                        // Cell 0 holds the row's selection state. Convert.ToBoolean turns a null
                        // cell into false, so unset rows are not sent.
                        if (Convert.ToBoolean(row.Cells[0].Value))
                            GlobalVar.mDeviceInfo.fg_mppt_options_set_one_parameter(index, (int)type, fg_mppt_options_struct);
                    }
                }
            }
            catch
            {
                // An exception, for example from a Tag that is not an int, ends the whole loop.
                // Devices already handled keep the new value and the rest do not get it.
                Debug.WriteLine("### Multi ### fg_mppt_options_set_one_parameter() exception!");
            }
        }
        /// <summary>
        /// Parses, range-checks and stores the text-box value for the given option type, then sends
        /// it to the devices. It returns early on a parse error. A failed range check stops the
        /// send but still rewrites the text box.
        /// </summary>
        private void fg_mppt_option_set_user_input(GlobalVar.MpptOptionsUserInputType type)
        {
            // fg_ok starts true, so a type that reaches the default case is still passed on to
            // fg_mppt_options_set_one_parameter with whatever the struct already holds.
            bool fg_ok = true;
            string decimal_num = "";
            string comma_trans = "";
            int int_32 = 0;

            try
            {
                switch (type)
                {
                    case GlobalVar.MpptOptionsUserInputType.DELAY_BEFORE_LOG:
                        {
                            comma_trans = textBox_delay_before_log.Text;
                            // The decimal separator is swapped to the one the OS expects before
                            // parsing. A value such as "12.5" still fails Convert.ToInt32, because
                            // only whole numbers are accepted.
                            decimal_num = comma_trans.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                            try
                            {
                                // Empty or non-integer text throws here. The catch shows the
                                // integer error, puts the stored value back in the box and returns
                                // before anything is sent.
                                int_32 = Convert.ToInt32(decimal_num);
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(GlobalVar.language_fg_integerErr);
                                textBox_delay_before_log.Text = fg_mppt_options_struct.delay_before_log.ToString();
                                return;
                            }

                            // The value is written to the struct only if it fits within
                            // step1_period.
                            fg_ok = fg_mppt_option_check_time(int_32);
                            if (fg_ok)
                                fg_mppt_options_struct.delay_before_log = int_32;
                            // The box is always rewritten from the struct, so a rejected value is
                            // replaced by the last accepted one and an accepted one is shown in
                            // its normalized integer form.
                            textBox_delay_before_log.Text = (fg_mppt_options_struct.delay_before_log).ToString();
                        }
                        break;

                    default:
                        Debug.WriteLine("### Multi ### fg_mppt_option_set_user_input() error!");
                        break;
                }

                if (fg_ok)
                    fg_mppt_options_set_one_parameter(type);
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_mppt_option_set_user_input() exception!");
            }
        }
        /// <summary>
        /// Enter applies the delay value. Marking the key handled and suppressing KeyPress keeps
        /// the Enter keystroke from reaching the TextBox itself.
        /// </summary>
        private void textBox_delay_before_log_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt_option_set_user_input(GlobalVar.MpptOptionsUserInputType.DELAY_BEFORE_LOG);
            }
        }

        /// <summary>
        /// Leaving the box applies the value through the same path, so a value confirmed with Enter
        /// is validated and sent again when focus moves away.
        /// </summary>
        private void textBox_delay_before_log_Leave(object sender, EventArgs e)
        {
            fg_mppt_option_set_user_input(GlobalVar.MpptOptionsUserInputType.DELAY_BEFORE_LOG);
        }
        /// <summary>
        /// Stores the night-shift checkbox as pause_flow_control and sends only that option. The
        /// first-tick guard skips both steps.
        /// </summary>
        private void checkBox_enable_night_shift_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;
            fg_mppt_options_struct.pause_flow_control = checkBox_enable_night_shift.Checked;
            fg_mppt_options_set_one_parameter(GlobalVar.MpptOptionsUserInputType.PAUSE_FLOW_CONTROL);
        }
        /// <summary>
        /// Clamps the hour box to its Maximum after a key is released, before the new value is
        /// used.
        /// </summary>
        private void numericUpDown_mppt_options_stop_time_hour_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_mppt_options_stop_time_hour.Value > numericUpDown_mppt_options_stop_time_hour.Maximum)
            {
                numericUpDown_mppt_options_stop_time_hour.Value = numericUpDown_mppt_options_stop_time_hour.Maximum;
            }
        }

        /// <summary>
        /// Both the hour and the minute handlers rebuild pause_at from both boxes as minutes after
        /// midnight. For example, 18 h and 30 min give 18*60+30 = 1110, and that is sent as
        /// PAUSE_AT.
        /// </summary>
        private void numericUpDown_mppt_options_stop_time_hour_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;
            int hrs = (int)numericUpDown_mppt_options_stop_time_hour.Value;
            int mins = (int)numericUpDown_mppt_options_stop_time_minute.Value;
            fg_mppt_options_struct.pause_at = hrs * 60 + mins;
            fg_mppt_options_set_one_parameter(GlobalVar.MpptOptionsUserInputType.PAUSE_AT);
        }

        /// <summary>
        /// Same clamp as for the hour box, applied to the pause minute.
        /// </summary>
        private void numericUpDown_mppt_options_stop_time_minute_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_mppt_options_stop_time_minute.Value > numericUpDown_mppt_options_stop_time_minute.Maximum)
            {
                numericUpDown_mppt_options_stop_time_minute.Value = numericUpDown_mppt_options_stop_time_minute.Maximum;
            }
        }

        /// <summary>
        /// Recomputes pause_at from both boxes, so changing only the minute still keeps the current
        /// hour.
        /// </summary>
        private void numericUpDown_mppt_options_stop_time_minute_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;
            int hrs = (int)numericUpDown_mppt_options_stop_time_hour.Value;
            int mins = (int)numericUpDown_mppt_options_stop_time_minute.Value;
            fg_mppt_options_struct.pause_at = hrs * 60 + mins;
            fg_mppt_options_set_one_parameter(GlobalVar.MpptOptionsUserInputType.PAUSE_AT);
        }

        /// <summary>
        /// Same clamp, applied to the resume hour box.
        /// </summary>
        private void numericUpDown_mppt_options_start_time_hour_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_mppt_options_start_time_hour.Value > numericUpDown_mppt_options_start_time_hour.Maximum)
            {
                numericUpDown_mppt_options_start_time_hour.Value = numericUpDown_mppt_options_start_time_hour.Maximum;
            }
        }

        /// <summary>
        /// resume_at uses the same minutes-after-midnight encoding as pause_at. For example, 6 h 15
        /// min gives 375, which is sent as RESUME_AT.
        /// </summary>
        private void numericUpDown_mppt_options_start_time_hour_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;
            int hrs = (int)numericUpDown_mppt_options_start_time_hour.Value;
            int mins = (int)numericUpDown_mppt_options_start_time_minute.Value;
            fg_mppt_options_struct.resume_at = hrs * 60 + mins;
            fg_mppt_options_set_one_parameter(GlobalVar.MpptOptionsUserInputType.RESUME_AT);
        }

        /// <summary>
        /// Same clamp, applied to the resume minute box.
        /// </summary>
        private void numericUpDown_mppt_options_start_time_minute_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_mppt_options_start_time_minute.Value > numericUpDown_mppt_options_start_time_minute.Maximum)
            {
                numericUpDown_mppt_options_start_time_minute.Value = numericUpDown_mppt_options_start_time_minute.Maximum;
            }
        }

        /// <summary>
        /// Rebuilds resume_at from both resume boxes, so the stored time stays whole when only the
        /// minute changes.
        /// </summary>
        private void numericUpDown_mppt_options_start_time_minute_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;
            int hrs = (int)numericUpDown_mppt_options_start_time_hour.Value;
            int mins = (int)numericUpDown_mppt_options_start_time_minute.Value;
            fg_mppt_options_struct.resume_at = hrs * 60 + mins;
            fg_mppt_options_set_one_parameter(GlobalVar.MpptOptionsUserInputType.RESUME_AT);
        }
        #endregion

        #region PSB OVP, OCP, OPP Protections
        /// <summary>
        /// A read-only box ignores keys. Enter sends the over-voltage setting through
        /// textbox_send_command with code 0x0E, flagged as user input, and focus is put back on the
        /// box after any key.
        /// </summary>
        private void textBox_OVP_psb_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_OVP_psb.ReadOnly)
                return;
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(0x0E, true/*user_input*/);
            }
            textBox_OVP_psb.Focus();
        }

        /// <summary>
        /// When focus leaves, the box is overwritten with the selected device's stored OVP,
        /// formatted with the digits that fit the nominal voltage. Text that was typed but never
        /// sent with Enter is discarded.
        /// </summary>
        private void textBox_OVP_psb_Leave(object sender, EventArgs e)
        {
            string value;
            value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, GlobalVar.mDeviceInfo.getOVP(selected_device_index));
            textBox_OVP_psb.Text = value;
        }

        /// <summary>
        /// Same Enter-to-send pattern for the source over-current limit, using command code 0x0F.
        /// </summary>
        private void textBox_OCP_psb_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_OCP_psb.ReadOnly)
                return;
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(0x0F, true/*user_input*/);
            }
            textBox_OCP_psb.Focus();
        }

        /// <summary>
        /// Restores the selected device's stored OCP, formatted for the nominal current, so unsent
        /// edits do not stay on screen.
        /// </summary>
        private void textBox_OCP_psb_Leave(object sender, EventArgs e)
        {
            string value;
            value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, GlobalVar.mDeviceInfo.getOCP(selected_device_index));
            textBox_OCP_psb.Text = value;
        }

        /// <summary>
        /// The sink-side over-current box sends with the BIT_POSI_OCP code rather than a literal
        /// code.
        /// </summary>
        private void textBox_OCP_psb_sink_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_OCP_psb_sink.ReadOnly)
                return;
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(BIT_POSI_OCP, true/*user_input*/);
            }
            textBox_OCP_psb_sink.Focus();
        }

        /// <summary>
        /// Shows the device's stored sink OCP, using the same current formatting as the source box.
        /// </summary>
        private void textBox_OCP_psb_sink_Leave(object sender, EventArgs e)
        {
            string value;
            value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, GlobalVar.mDeviceInfo.getOCP_sink(selected_device_index));
            textBox_OCP_psb_sink.Text = value;
        }

        /// <summary>
        /// Same pattern for the source over-power limit, using command code 0x10.
        /// </summary>
        private void textBox_OPP_psb_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_OPP_psb.ReadOnly)
                return;
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(0x10, true/*user_input*/);
            }
            textBox_OPP_psb.Focus();
        }

        /// <summary>
        /// Restores the stored source OPP, formatted for the nominal power.
        /// </summary>
        private void textBox_OPP_psb_Leave(object sender, EventArgs e)
        {
            string value;
            value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, GlobalVar.mDeviceInfo.getOPP(selected_device_index));
            textBox_OPP_psb.Text = value;
        }

        /// <summary>
        /// The sink-side over-power box sends with the BIT_POSI_OPP code.
        /// </summary>
        private void textBox_OPP_psb_sink_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_OPP_psb_sink.ReadOnly)
                return;
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(BIT_POSI_OPP, true/*user_input*/);
            }
            textBox_OPP_psb_sink.Focus();
        }

        /// <summary>
        /// Shows the device's stored sink OPP again when focus leaves.
        /// </summary>
        private void textBox_OPP_psb_sink_Leave(object sender, EventArgs e)
        {
            string value;
            value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, GlobalVar.mDeviceInfo.getOPP_sink(selected_device_index));
            textBox_OPP_psb_sink.Text = value;
        }
        #endregion

        #region Function Generator - Sine Sequence
        /// <summary>
        /// Allows control keys, digits and both '.' and ','. A minus sign is allowed only when
        /// negative values are supported and the sine setup's mode_u flag is false. The filter
        /// checks single characters only, so the position and count of signs and separators are
        /// left to later parsing.
        /// </summary>
        private void textBox_sin_offset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (fg_psb_negative_support && !(SinSeqSetupStruct_temp.mode_u))
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }
        #endregion

        #region Function Generator - Triangular Sequence
        /// <summary>
        /// Same character filter as the sine offset, but keyed on the mode_u flag of element 0 of
        /// the triangle setup array.
        /// </summary>
        private void textBox_triangle_offset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (fg_psb_negative_support && !(arrayTriangleSeqSetupStruct_temp[0].mode_u))
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter, with the minus sign depending on element 0 of the rectangle setup array.
        /// </summary>
        private void textBox_rectangle_offset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (fg_psb_negative_support && !(arrayRectangleSeqSetupStruct_temp[0].mode_u))
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter, with the minus sign depending on element 0 of the trapezoid setup array.
        /// </summary>
        private void textBox_trapezoid_offset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (fg_psb_negative_support && !(arrayTrapezoidSeqSetupStruct_temp[0].mode_u))
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }
        #endregion

        #region Function Generator - Arbitrary Sequence
        /// <summary>
        /// Start offset of the arbitrary sequence. The minus sign depends on
        /// arrayArbSeqSetupStruct_temp[0].mode_u, which the reset below sets to true, so after a
        /// reset '-' is refused.
        /// </summary>
        private void textBox_arbitrary_startDcOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (fg_psb_negative_support && !(arrayArbSeqSetupStruct_temp[0].mode_u))
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// End offset uses exactly the same rule as the start offset, so both boxes accept the same
        /// characters.
        /// </summary>
        private void textBox_arbitrary_endDcOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (fg_psb_negative_support && !(arrayArbSeqSetupStruct_temp[0].mode_u))
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// The clear button resets the arbitrary sequence setup both locally and on the devices.
        /// </summary>
        private void button_clear_Click(object sender, EventArgs e)
        {
            fg_arbitrary_reset_sequence_setup_setting();
        }
        private void fg_arbitrary_reset_sequence_setup_setting()
        {
            int index = 0;

            try
            {
                fg_arbitrary_clear_parameter_data_struct();
                arrayArbSeqSetupStruct_U[0].cycles = 0;
                arrayArbSeqSetupStruct_U[0].sequence_number = 1;
                arrayArbSeqSetupStruct_U[0].start_sequence_num = 1;
                arrayArbSeqSetupStruct_U[0].end_sequence_num = 1;

                arrayArbSeqSetupStruct_I[0].cycles = 0;
                arrayArbSeqSetupStruct_I[0].sequence_number = 1;
                arrayArbSeqSetupStruct_I[0].start_sequence_num = 1;
                arrayArbSeqSetupStruct_I[0].end_sequence_num = 1;

                // Arrays are references, so temp now aliases arrayArbSeqSetupStruct_U. Setting
                // mode_u through temp therefore also sets it on arrayArbSeqSetupStruct_U[0].
                arrayArbSeqSetupStruct_temp = arrayArbSeqSetupStruct_U; //redundancy
                arrayArbSeqSetupStruct_temp[0].mode_u = true;           //redundancy

                // Same row walk as the MPPT sender. It stops at a null Tag, skips 9999 and
                // disconnected devices, and acts only on rows whose cell 0 is checked.
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                        break;

                    index = (int)row.Tag;

                    if (index == 9999)
                    { }
                    else
                    {
                        if (GlobalVar.mDeviceInfo.getDisconnect(index))
                        {
                            continue;
                        }

                        if (Convert.ToBoolean(row.Cells[0].Value))
                        {
                            GlobalVar.mDeviceInfo.fg_reset_sequence_setup_arbitrary(index);
                        }
                    }
                }

                // Runs only if no exception came first. A failure inside the loop skips the
                // display refresh, and the error is only logged.
                fg_arbitrary_refresh_sequence_setup_data_display();
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_arbitrary_reset_sequence_setup_setting() exception!");
            }
        }
        #endregion

        #region Function Generator - Ramp Sequence
        private void textBox_ramp_startDcOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (fg_psb_negative_support && !(arrayRampSeqSetupStruct_temp[0].mode_u))
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }

        private void textBox_ramp_endDcOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (fg_psb_negative_support && !(arrayRampSeqSetupStruct_temp[0].mode_u))
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }
        #endregion

        #region Battery Functions & Features - Static Discharge Current
        private void textBox_bat_static_discharge_current_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (fg_psb_negative_support)
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }
        #endregion

        #region Battery Functions & Features - Dynamic Power Limit
        private void textBox_bat_dynamic_power_limit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (fg_psb_negative_support)
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
                    e.Handled = true;
            }
            else
            {
                if (!(char.IsControl(e.KeyChar))
                && !(char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.') && (e.KeyChar != ','))
                    e.Handled = true;
            }
        }
        #endregion


        /// <summary>
        /// Works out decimal places for voltage, current, power and resistance from the nominal
        /// values, keeps them in fields, and applies them only to the preset boxes of the active
        /// layout: either the seven PSB source/sink boxes or the four standard boxes.
        /// </summary>
        void multi_numericUpDown_set_decimal_places()
        {
            try
            {
                decimal_point_voltage = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage);
                decimal_point_current = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Current, multi_nominal_current);
                decimal_point_power = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Power, multi_nominal_power);
                decimal_point_resistance = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Resistance, multi_nominal_resistance);
                if (fg_psb_negative_support)
                {
                    numericUpDown_preset_voltage_psb.DecimalPlaces = decimal_point_voltage;
                    numericUpDown_preset_current_psb_source.DecimalPlaces = decimal_point_current;
                    numericUpDown_preset_current_psb_sink.DecimalPlaces = decimal_point_current;
                    numericUpDown_preset_power_psb_source.DecimalPlaces = decimal_point_power;
                    numericUpDown_preset_power_psb_sink.DecimalPlaces = decimal_point_power;
                    numericUpDown_preset_resistance_psb_src.DecimalPlaces = decimal_point_resistance;
                    numericUpDown_preset_resistance_psb_sink.DecimalPlaces = decimal_point_resistance;
                }
                else
                {
                    numericUpDown_preset_voltage.DecimalPlaces = decimal_point_voltage;
                    numericUpDown_preset_current.DecimalPlaces = decimal_point_current;
                    numericUpDown_preset_power.DecimalPlaces = decimal_point_power;
                    numericUpDown_preset_resistance.DecimalPlaces = decimal_point_resistance;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_numericUpDown_set_decimal_places() exception!");
            }
        }
       
        /// <summary>
        /// Refreshes both actual and preset labels, whatever the remote state is.
        /// </summary>
        void fg_refresh_value_text_without_checking_remote()
        {
            fg_refresh_actual_value_text();
            fg_refresh_preset_value_text();
        }

        /// <summary>
        /// Actual values are refreshed on every call. Presets are refreshed directly only when
        /// remote is off. When remote is on, they are refreshed only for the BIT_POSI_UVD class and
        /// only after a left/right output change.
        /// </summary>
        void multi_refresh_value_text()
        {
            fg_refresh_actual_value_text();
            if (!multi_remote_on)
                fg_refresh_preset_value_text();
            else if ((int)BIT_POSI_UVD == multi_class_id)
            {
                if (multi_output_left_right_change)
                {
                    // The flag is cleared before the device read, so the preset read and refresh
                    // run once per change and not on every later call.
                    multi_output_left_right_change = false;
                    // Preset and actual status are read from the selected device before the preset
                    // labels are rebuilt, so the labels reflect the device after the change.
                    GlobalVar.mDeviceInfo.read_device_status_preset_actual(selected_device_index);
                    fg_refresh_preset_value_text();
                }
            }
        }

        /// <summary>
        /// Fills the actual-value labels of the active layout from the selected device. In the PSB
        /// layout resistance is shown only when fg_resistance_actual_support is set, while the
        /// standard layout always shows it.
        /// </summary>
        void fg_refresh_actual_value_text()
        {
            try
            {
                if (fg_psb_negative_support)
                {
                    labActualVoltage_psb.Text = GlobalVar.get_actual_voltage_string(selected_device_index);
                    labActualCurrent_psb.Text = GlobalVar.get_actual_current_psb_string(selected_device_index);
                    labActualPower_psb.Text = GlobalVar.get_actual_power_psb_string(selected_device_index);
                    if (fg_resistance_actual_support)
                        labActualResistance_psb.Text = GlobalVar.get_actual_resistance_psb_string(selected_device_index);
                }
                else
                {
                    labActualVoltage.Text = GlobalVar.get_actual_voltage_string(selected_device_index);
                    labActualCurrent.Text = GlobalVar.get_actual_current_string(selected_device_index);
                    labActualPower.Text = GlobalVar.get_actual_power_string(selected_device_index);
                    labActualResistance.Text = GlobalVar.get_actual_resistance_string(selected_device_index);
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_refresh_actual_value_text() exception!");
            }
        }

        /// <summary>
        /// Detaches the ValueChanged handlers of the preset boxes in the active layout, so code can
        /// set Value without firing them. Removing a new delegate works because delegates compare
        /// equal when target and method match.
        /// </summary>
        private void fg_numericupdown_event_disable()
        {
            try
            {
                // The same fg_psb_negative_support value must be in effect when the matching
                // enable call runs. Otherwise the other layout's handlers are reattached and these
                // stay detached.
                if (fg_psb_negative_support)
                {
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
                Debug.WriteLine("### Multi ### fg_numericupdown_event_disable() exception!");
            }
        }

        /// <summary>
        /// Reattaches the handlers removed by the disable call. Each += adds one subscription, so
        /// enabling twice without disabling in between makes each handler run twice per change.
        /// </summary>
        private void fg_numericupdown_event_enable()
        {
            try
            {
                if (fg_psb_negative_support)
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
                // A failure part way through is only logged, which can leave some boxes attached
                // and others not.
                Debug.WriteLine("### Multi ### fg_numericupdown_event_enable() exception!");
            }
        }
    }
}
