/*
 * Handles the day-simulation part of the DIN EN 50530 tab on the multi-device form. Text boxes for
 * the input and simulation values commit their text through fg_din_en_50530_set_user_input, either
 * on Enter or when focus leaves the box. Two numeric index controls pick one row of the day_ui or
 * day_et table and copy it into fg_en50530_struct for display. Each table is an array of structs
 * whose used length is the upload size kept in fg_en50530_struct. Save handlers turn the rows into
 * semicolon-separated lines and write them to a chosen file. Open handlers parse such a file back,
 * check each value, and on success push the table to every checked, connected device listed in
 * dataGridView_multi.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Management;
using System.Linq.Expressions;


namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        #region DIN EN 50530

#region USER INPUT CHANGED

        /// <summary>
        /// Filters keystrokes for the day_et_t box. Any character that is not a control key, a
        /// digit, '.', ',' or '-' is marked handled and never reaches the text. Control keys pass,
        /// so Backspace and other editing keys keep working. Both '.' and ',' pass, so either
        /// decimal mark can be typed. The filter checks neither position nor count, so text such as
        /// "--1" or "1.,2" can still be entered.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_et_t_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                  (e.KeyChar != '.') && (e.KeyChar != ',') && !(e.KeyChar == '-'))
            { e.Handled = true; }
        }

        /// <summary>
        /// Same character filter as the day_et_t box, applied to the simulation_t box, with the
        /// same leniency about order and repetition.
        /// </summary>
        private void textBox_din_en_50530_simulation_t_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                  (e.KeyChar != '.') && (e.KeyChar != ',') && !(e.KeyChar == '-'))
            { e.Handled = true; }
        }

        /// <summary>
        /// Enter commits the input_umpp box. Handled together with SuppressKeyPress stops the key
        /// from going on as a KeyPress to the text box.
        /// </summary>
        private void textBox_din_en_50530_input_umpp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key handled before the commit keeps the Enter from reaching the
                // control whatever the commit does.
                e.Handled = true;
                e.SuppressKeyPress = true;
                // The enum value tells fg_din_en_50530_set_user_input which field is being
                // committed; the same method serves every box in this region.
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_umpp);
            }
        }

        /// <summary>
        /// Leaving the box commits the same field, so a value typed without pressing Enter is still
        /// applied. Pressing Enter and then tabbing away commits the same text twice.
        /// </summary>
        private void textBox_din_en_50530_input_umpp_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_umpp);
        }

        /// <summary>
        /// Same Enter and Leave pair as the input_umpp box, here passing Input_impp.
        /// </summary>
        private void textBox_din_en_50530_input_impp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_impp);
            }
        }

        /// <summary>
        /// Focus leaving the input_impp box commits it as well.
        /// </summary>
        private void textBox_din_en_50530_input_impp_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_impp);
        }

        /// <summary>
        /// Enter commits the input_uoc box through the shared commit method.
        /// </summary>
        private void textBox_din_en_50530_input_uoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_uoc);
            }
        }

        /// <summary>
        /// Leave commits input_uoc so both ways of finishing an edit apply the value.
        /// </summary>
        private void textBox_din_en_50530_input_uoc_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_uoc);
        }

        /// <summary>
        /// Enter commits the input_isc box through the shared commit method.
        /// </summary>
        private void textBox_din_en_50530_input_isc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_isc);
            }
        }

        /// <summary>
        /// Leave commits input_isc.
        /// </summary>
        private void textBox_din_en_50530_input_isc_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_isc);
        }

        /// <summary>
        /// The simulation_* boxes follow the same pattern as the input_* boxes, each passing its
        /// own Simulation_* enum member.
        /// </summary>
        private void textBox_din_en_50530_simulation_umpp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_umpp);
            }
        }

        /// <summary>
        /// Leave commits simulation_umpp.
        /// </summary>
        private void textBox_din_en_50530_simulation_umpp_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_umpp);
        }

        /// <summary>
        /// Enter commits simulation_impp.
        /// </summary>
        private void textBox_din_en_50530_simulation_impp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_impp);
            }
        }

        /// <summary>
        /// Leave commits simulation_impp.
        /// </summary>
        private void textBox_din_en_50530_simulation_impp_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_impp);
        }

        /// <summary>
        /// Enter commits simulation_e.
        /// </summary>
        private void textBox_din_en_50530_simulation_e_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_e);
            }
        }

        /// <summary>
        /// Leave commits simulation_e.
        /// </summary>
        private void textBox_din_en_50530_simulation_e_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_e);
        }

        /// <summary>
        /// Enter commits simulation_t. This box also has the KeyPress filter above, so only digits,
        /// separators and '-' can be in its text.
        /// </summary>
        private void textBox_din_en_50530_simulation_t_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_t);
            }
        }

        /// <summary>
        /// Leave commits simulation_t.
        /// </summary>
        private void textBox_din_en_50530_simulation_t_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_t);
        }


        /// <summary>
        /// The day_ui boxes show the row chosen by the day_ui index control. Committing one of them
        /// goes through the same method with a Simulation_day_ui_* member.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_ui_u_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_u);
            }
        }

        /// <summary>
        /// Leave commits the day_ui u value.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_ui_u_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_u);
        }

        /// <summary>
        /// Enter commits the day_ui i value.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_ui_i_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_i);
            }
        }

        /// <summary>
        /// Leave commits the day_ui i value.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_ui_i_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_i);
        }

        /// <summary>
        /// Enter commits the day_ui time value.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_ui_time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_time);
            }
        }

        /// <summary>
        /// Leave commits the day_ui time value.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_ui_time_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_time);
        }

        /// <summary>
        /// The day_et boxes mirror the day_ui ones for the day_et table.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_et_e_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_e);
            }
        }

        /// <summary>
        /// Leave commits the day_et e value.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_et_e_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_e);
        }

        /// <summary>
        /// Enter commits the day_et t value. This box is also filtered by the KeyPress handler
        /// above.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_et_t_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_t);
            }
        }

        /// <summary>
        /// Leave commits the day_et t value.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_et_t_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_t);
        }

        /// <summary>
        /// Enter commits the day_et time value.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_et_time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_time);
            }
        }

        /// <summary>
        /// Leave commits the day_et time value.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_et_time_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_time);
        }

#endregion

        /// <summary>
        /// Copies the day_ui row selected by fg_en50530_struct.simulation_day_ui_index into the
        /// struct's single-value fields, then formats those fields into the three day_ui text
        /// boxes. The index must already be stored in the struct before this runs.
        /// </summary>
        private void fg_refresh_data_display_for_simulation_day_ui()
        {
            try
            {
                // The stored index is 1-based: index 1 reads slot 0. Index 0 gives -1, so the
                // array access throws before anything is changed, and the exception is caught
                // below.
                int ii = fg_en50530_struct.simulation_day_ui_index - 1;

                // After these three assignments the struct holds the values of the row now shown,
                // not just the boxes.
                fg_en50530_struct.simulation_day_ui_u = array_fg_din_en_50530_simulation_day_ui[ii].u;
                fg_en50530_struct.simulation_day_ui_i = array_fg_din_en_50530_simulation_day_ui[ii].i;
                fg_en50530_struct.simulation_day_ui_time = array_fg_din_en_50530_simulation_day_ui[ii].time;

                string this_string;

                // The voltage call passes multi_nominal_voltage as the second argument and the
                // value as the third. The current call does the same with multi_nominal_current.
                this_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_day_ui_u);
                textBox_din_en_50530_simulation_day_ui_u.Text = this_string;

                this_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.simulation_day_ui_i);
                textBox_din_en_50530_simulation_day_ui_i.Text = this_string;

                // The time string is first built from the raw stored time. It is replaced when the
                // seconds flag is set: a stored 2500 is then formatted from 2500 / 1000 = 2.5. The
                // time calls put the value second and 0 third, the reverse of the voltage and
                // current calls.
                this_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_ui_time, 0);
                if (true == fg_en50530_struct.simulation_day_ui_time_unit_sec)
                    this_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_ui_time / 1000, 0);
                textBox_din_en_50530_simulation_day_ui_time.Text = this_string;

            }
            catch
            {
                // Any failure here, such as an index past the array end, is only written to the
                // debug output. Boxes already filled keep their new text and the rest keep their
                // old text.
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_refresh_data_display_for_simulation_day_ui() exception!");
            }
        }

        /// <summary>
        /// While multi_timer_first_tick is true the handler returns at once, so a change to the
        /// control is neither stored, sent nor shown.
        /// </summary>
        private void numericUpDown_din_en_50530_simulation_day_ui_index_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick == true)
                return;

            // The index is stored first because fg_refresh_data_display_for_simulation_day_ui
            // reads it back from the struct, not from the control.
            fg_en50530_struct.simulation_day_ui_index = (int)numericUpDown_din_en_50530_simulation_day_ui_index.Value;
            // Passes the new index on through fg_din_en_50530_set_one_sequence_parameter before
            // the display is refreshed.
            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_index);
            fg_refresh_data_display_for_simulation_day_ui();
        }


        /// <summary>
        /// Same as the day_ui refresh, but for the day_et table: it copies the selected row's e, t
        /// and time into the struct and formats them into the day_et boxes.
        /// </summary>
        private void fg_refresh_data_display_for_simulation_day_et()
        {
            try
            {
                // 1-based index to array slot, with the same out-of-range behaviour as the day_ui
                // refresh.
                int ii = fg_en50530_struct.simulation_day_et_index - 1;

                // Loads the struct fields from the chosen row before formatting, so the struct and
                // the boxes show the same row.
                fg_en50530_struct.simulation_day_et_e = array_fg_din_en_50530_simulation_day_et[ii].e;
                fg_en50530_struct.simulation_day_et_t = array_fg_din_en_50530_simulation_day_et[ii].t;
                fg_en50530_struct.simulation_day_et_time = array_fg_din_en_50530_simulation_day_et[ii].time;

                string this_string;

                // Energy and temperature pass 0 as the second argument, where voltage and current
                // passed their nominal values.
                this_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_en50530_struct.simulation_day_et_e);
                textBox_din_en_50530_simulation_day_et_e.Text = this_string;

                this_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_day_et_t);
                textBox_din_en_50530_simulation_day_et_t.Text = this_string;

                // As with day_ui, the time is shown divided by 1000 when
                // simulation_day_et_time_unit_sec is true, otherwise as stored.
                this_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_et_time, 0);
                if (true == fg_en50530_struct.simulation_day_et_time_unit_sec)
                    this_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_et_time / 1000, 0);
                textBox_din_en_50530_simulation_day_et_time.Text = this_string;

            }
            catch
            {
                // Failures are only logged, and the boxes may be left partly updated.
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_refresh_data_display_for_simulation_day_et() exception!");
            }
        }

        /// <summary>
        /// Ignored during the first timer tick, as for the day_ui index control.
        /// </summary>
        private void numericUpDown_din_en_50530_simulation_day_et_index_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick == true)
                return;

            // Stored before the send and the refresh, since the refresh reads the index from the
            // struct.
            fg_en50530_struct.simulation_day_et_index = (int)numericUpDown_din_en_50530_simulation_day_et_index.Value;
            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_et_index);
            // Shows the newly selected day_et row.
            fg_refresh_data_display_for_simulation_day_et();
        }


        /*
         * simulation_day_ui
         */
        private bool fg_din_en_50530_simulation_day_ui_read_setupStructArray_to_string_array()
        {

            // Builds the text form of each day_ui row in
            // array_din_en_50530_simulation_day_ui_setup_string. The save handler writes these
            // strings to the file.
            float this_u;
            float this_i;
            float this_time;

            string this_string;

            try
            {
                // Rows 0 to simulation_day_ui_upload_size - 1 are converted. Rows past the upload
                // size are left untouched in the string array.
                for (int ii = 0; ii < (fg_en50530_struct.simulation_day_ui_upload_size); ii++)
                {
                    this_u = array_fg_din_en_50530_simulation_day_ui[ii].u;
                    this_i = array_fg_din_en_50530_simulation_day_ui[ii].i;
                    this_time = array_fg_din_en_50530_simulation_day_ui[ii].time;

                    // The written index is 1-based. For example, slot 0 with u 12.5, i 3 and time
                    // 1000 becomes "1;12.5;3;1000;" when the current culture already uses '.' as
                    // its decimal mark.
                    string str_data_index = (ii + 1).ToString();
                    string str_data_u = this_u.ToString();
                    string str_data_i = this_i.ToString();
                    string str_data_time = this_time.ToString();

                    // float.ToString follows the current culture. Each number then has
                    // config_wrong_decimal_point replaced by config_right_decimal_point, so the
                    // decimal mark in the file is the configured one.
                    str_data_u = str_data_u.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    str_data_i = str_data_i.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    str_data_time = str_data_time.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    // Every field, including the last, is followed by ';'. A saved line therefore
                    // splits into five parts, the last of them empty.
                    this_string = str_data_index + ";";
                    this_string += str_data_u + ";";
                    this_string += str_data_i + ";";
                    this_string += str_data_time + ";";

                    // The string array needs at least upload_size entries. A shorter array throws
                    // here, so the method returns false with the earlier entries already replaced.
                    array_din_en_50530_simulation_day_ui_setup_string[ii] = this_string;
                }
            }
            catch
            {
                // Conversion failures end here. The method then reports false.
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_din_en_50530_simulation_day_ui_read_setupStructArray_to_string_array() exception!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks for a target file and writes the day_ui table to it as text, one line per row.
        /// </summary>
        private void button_din_en_50530_simulation_day_ui_save_Click(object sender, EventArgs e)
        {
            try
            {
                // Picks where the dialog starts. With no remembered file it opens the public
                // documents folder with an empty name. With an existing remembered file it opens
                // that file's folder and name. With a remembered path that no longer exists it
                // opens only the folder.
                if ("" == fg_din_en_50530_simulation_day_ui_file_name)
                {
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else
                {
                    if (File.Exists(fg_din_en_50530_simulation_day_ui_file_name))
                    {
                        saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_ui_file_name);
                        saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_din_en_50530_simulation_day_ui_file_name);
                    }
                    else
                    {
                        saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_ui_file_name);
                        saveFileDialog_arbitrary.FileName = "";
                    }
                }

                // Nothing is written unless the user confirms the dialog.
                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    {
                        Stream stream;
                        // OpenFile creates or opens the chosen file and the stream is closed at
                        // once. A null stream is only logged, and writing still goes ahead.
                        if ((stream = saveFileDialog_arbitrary.OpenFile()) != null)
                            stream.Close();
                        else
                            System.Diagnostics.Debug.WriteLine("### Multi ### button_din_en_50530_simulation_day_ui_save_Click() error!");
                    }
                    // The name is remembered before writing, so the next save or open dialog
                    // starts at this file even if the write below fails.
                    fg_din_en_50530_simulation_day_ui_file_name = saveFileDialog_arbitrary.FileName;

                    // Refreshes the string array from the current struct array so the lines
                    // written match the table.
                    fg_din_en_50530_simulation_day_ui_read_setupStructArray_to_string_array();

                    // File.Create empties any existing file, and its handle is released at once so
                    // the StreamWriter can open the same path.
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();
                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // Writes exactly simulation_day_ui_upload_size lines. With an upload size
                        // of 0 the file ends up empty.
                        for (int i = 0; i < (fg_en50530_struct.simulation_day_ui_upload_size); i++)
                            tw.WriteLine(array_din_en_50530_simulation_day_ui_setup_string[i]);

                        // Close is called inside the using block. The using block disposes the
                        // writer again on exit, including after an exception.
                        tw.Close();
                    }
                }
            }
            catch
            {
                // Dialog and write errors are only logged; no message is shown, unlike a failed
                // load.
                System.Diagnostics.Debug.WriteLine("### Multi ### button_din_en_50530_simulation_day_ui_save_Click() exception!");
            }
        }

        /// <summary>
        /// Reads a day_ui setup file into array_fg_din_en_50530_simulation_day_ui, one row per line
        /// in file order. It returns true only if every line parses and passes its checks and the
        /// final upload-size and cycle check passes. On any failure it stops at that line and
        /// returns false.
        /// </summary>
        private bool fg_din_en_50530_simulation_day_ui_load_setup_from_file(string file_name)
        {
            float this_u;
            float this_i;
            float this_time;

            string this_string;
            string this_string_separator = "";

            //clear upload size
            fg_en50530_struct.simulation_day_ui_upload_size = 0;

            // open file with streamreader
            StreamReader file = new StreamReader(File.OpenRead(file_name));
            // File.OpenRead runs before the try, so a missing or locked file throws to the caller
            // instead of reaching this catch.
            try
            {
                // fg_din_en_50530_clear_day_data runs before the first row is stored, so it also
                // runs when the file later fails a check.
                fg_din_en_50530_clear_day_data();

                // Reads until the end of the stream. An empty file never enters the loop and
                // leaves the upload size at 0.
                while (file.EndOfStream == false)
                {
                    // The counter is raised before the line is read, so it equals the 1-based line
                    // number and upload_size - 1 is the target slot: the third line gives size 3
                    // and slot 2. All-zero lines are counted too.
                    ++(fg_en50530_struct.simulation_day_ui_upload_size);

                    // The separator is chosen per line by GlobalVar.get_config_file_format, so
                    // each line is split on its own result, either ',' or ';'.
                    this_string = file.ReadLine();
                    // check file format
                    if (GlobalVar.get_config_file_format(this_string))
                        this_string_separator = ",";
                    else
                        this_string_separator = ";";

                    // Only parts 1 to 3 are used. Part 0, the written index, is ignored, so rows
                    // are placed by line order. A line with fewer than four parts throws
                    // IndexOutOfRangeException, which is caught below.
                    string[] line1 = this_string.Split(this_string_separator.ToCharArray());

                    // Each field has os_wrong_decimal_point replaced by os_right_decimal_point
                    // before float.Parse, which reads using the current culture.
                    line1[1] = line1[1].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    line1[2] = line1[2].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    line1[3] = line1[3].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                    // A field that is not a number throws FormatException. That ends the load
                    // through the catch, with a message box.
                    this_u = float.Parse(line1[1]);
                    this_i = float.Parse(line1[2]);
                    this_time = float.Parse(line1[3]);

                    // check simulation value (u, i)
                    bool bres;

                    // u is checked by fg_din_en_50530_check_simulation against ffu, ffi and
                    // selected_device_index. The first failing value closes the file and returns
                    // false without a message. Slots filled from earlier lines stay in the array.
                    bres = GlobalVar.fg_din_en_50530_check_simulation(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_u, this_u
                                                                    , fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);
                    if (bres == false) // invalid
                    {
                        file.Close();
                        return false;
                    }

                    // i gets the same check with its own enum member.
                    bres = GlobalVar.fg_din_en_50530_check_simulation(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_i, this_i
                                                                    , fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);
                    if (bres == false) // invalid
                    {
                        file.Close();
                        return false;
                    }

                    // The time is checked with the table's seconds flag, so the same number can
                    // pass or fail depending on that flag.
                    bres = GlobalVar.fg_din_en_50530_check_simulation_day_time(this_time, fg_en50530_struct.simulation_day_ui_time_unit_sec);
                    if (bres == false) // invalid
                    {
                        file.Close();
                        return false;
                    }

                    // The clamp comes after the check, so a time of 120 that passed is stored as
                    // 500. Values of 500 and above are kept as read.
                    if (this_time < 500)
                        this_time = 500;

                    // A row whose u, i and time are all zero is only logged with its line number.
                    // Its slot is not written and keeps whatever it held.
                    if (0 == this_u && 0 == this_i && 0 == this_time)
                    {
                        System.Diagnostics.Debug.WriteLine("### Multi ### All data are 0 in this setup line {0}!", fg_en50530_struct.simulation_day_ui_upload_size);
                    }
                    else
                    {
                        // Writes to slot upload_size - 1. A file with more lines than the array
                        // has slots throws, which is caught below.
                        array_fg_din_en_50530_simulation_day_ui[(fg_en50530_struct.simulation_day_ui_upload_size - 1)].u = this_u;
                        array_fg_din_en_50530_simulation_day_ui[(fg_en50530_struct.simulation_day_ui_upload_size - 1)].i = this_i;
                        array_fg_din_en_50530_simulation_day_ui[(fg_en50530_struct.simulation_day_ui_upload_size - 1)].time = this_time;
                    }
                }

                //close file
                file.Close();

                // The upload size and cycle check decides the return value once every line has
                // been read.
                bool bret;
                //check simulation upload_size and cycle
                bret = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle(fg_en50530_struct.simulation_day_ui_upload_size, fg_en50530_struct.simulation_day_ui_cycle);

                // The graph button state is updated from the new upload size whatever the size and
                // cycle check returned.
                fg_din_en_50530_check_data_size_enable_graph_button(fg_en50530_struct.simulation_day_ui_upload_size);

                return bret;
            }
            catch
            {
                // Parse, split and array-bound errors end here. The user gets a message box, the
                // reader is closed and false is returned. The upload size stays at the line count
                // reached.
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_din_en_50530_simulation_day_ui_load_setup_from_file() exception!");

                MessageBox.Show(GlobalVar.language_fg_load_file_err);

                file.Close();
                return false;
            }
        }

        /// <summary>
        /// Asks for a day_ui setup file, loads it, and on success updates the display and sends the
        /// table to the selected devices.
        /// </summary>
        private void button_din_en_50530_simulation_day_ui_open_Click(object sender, EventArgs e)
        {
            try
            {
                // Chooses the dialog's starting folder and name the same way as the save handler.
                if ("" == fg_din_en_50530_simulation_day_ui_file_name)
                {
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else
                {
                    if (File.Exists(fg_din_en_50530_simulation_day_ui_file_name))
                    {
                        openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_ui_file_name);
                        openFileDialog_arbitrary.FileName = Path.GetFileName(fg_din_en_50530_simulation_day_ui_file_name);
                    }
                    else
                    {
                        openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_ui_file_name);
                        openFileDialog_arbitrary.FileName = "";
                    }
                }

                if (openFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    // On a false result nothing below runs. The remembered file name, the boxes,
                    // the sizes and the devices keep their earlier state, while the array may
                    // already hold rows from the rejected file.
                    bool bres = fg_din_en_50530_simulation_day_ui_load_setup_from_file(openFileDialog_arbitrary.FileName);
                    if (bres == true)
                    {
                        // The refresh reads the row at the current index, so the boxes show that
                        // row of the newly loaded data.
                        fg_refresh_data_display_for_simulation_day_ui();
                        fg_din_en_50530_simulation_day_ui_file_name = openFileDialog_arbitrary.FileName;
                        textBox_din_en_50530_simulation_day_ui_data_upload_size.Text = fg_en50530_struct.simulation_day_ui_upload_size.ToString();
                        // The download size is set equal to the number of lines just loaded.
                        fg_en50530_struct.simulation_day_ui_download_size = fg_en50530_struct.simulation_day_ui_upload_size;

                        // Each grid row's Tag holds the device password as an int, which
                        // identifies the device in the GlobalVar.mDeviceInfo calls.
                        int password = 0;
                        foreach (DataGridViewRow _row in dataGridView_multi.Rows)
                        {
                            // The first row without a Tag ends the loop, so rows after it are
                            // never visited even if they have tags.
                            if (_row.Tag == null)
                            {
                                // 装置パスワードがまだ入っていない場合
                                break;
                            }
                            else
                                password = (int)_row.Tag;

                            // Rows tagged 9999 are skipped.
                            if (password == 9999)
                                continue;

                            // Devices that GlobalVar.mDeviceInfo reports as disconnected are
                            // skipped.
                            if (GlobalVar.mDeviceInfo.getDisconnect(password) == true)
                                continue;


                            // Only rows whose first cell converts to true receive the data.
                            // Convert.ToBoolean returns false for a null cell value, so an empty
                            // cell counts as unchecked.
                            if (Convert.ToBoolean(_row.Cells[0].Value) == true)
                            {
                                // Sends the struct parameter selected by BIT_POSI_OPD, then copies
                                // the whole day_ui array to the device.
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(password, BIT_POSI_OPD, fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_copy_day_ui_setting_to_device_level_when_download(password, array_fg_din_en_50530_simulation_day_ui);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Dialog, open and device errors are only logged. A missing file therefore shows
                // no message.
                System.Diagnostics.Debug.WriteLine("### Multi ### button_din_en_50530_simulation_day_ui_open_Click() exception!");
            }
        }


        /*
         * simulation_day_et
         */
        private bool fg_din_en_50530_simulation_day_et_read_setupStructArray_to_string_array()
        {

            // Same conversion as the day_ui table, applied to e, t and time.
            float this_e;
            float this_t;
            float this_time;

            string this_string;

            try
            {
                // Converts rows 0 to simulation_day_et_upload_size - 1 only.
                for (int ii = 0; ii < (fg_en50530_struct.simulation_day_et_upload_size); ii++)
                {
                    this_e = array_fg_din_en_50530_simulation_day_et[ii].e;
                    this_t = array_fg_din_en_50530_simulation_day_et[ii].t;
                    this_time = array_fg_din_en_50530_simulation_day_et[ii].time;

                    // Produces lines of the form "index;e;t;time;" with a 1-based index and a
                    // trailing ';', which the et loader splits and reads back.
                    string str_data_index = (ii + 1).ToString();
                    string str_data_e = this_e.ToString();
                    string str_data_t = this_t.ToString();
                    string str_data_time = this_time.ToString();

                    // Applies the same config decimal-mark replacement as the day_ui conversion.
                    str_data_e = str_data_e.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    str_data_t = str_data_t.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    str_data_time = str_data_time.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    this_string = str_data_index + ";";
                    this_string += str_data_e + ";";
                    this_string += str_data_t + ";";
                    this_string += str_data_time + ";";

                    // Throws when the string array is shorter than the upload size, and the method
                    // then returns false.
                    array_din_en_50530_simulation_day_et_setup_string[ii] = this_string;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_din_en_50530_simulation_day_et_read_setupStructArray_to_string_array() exception!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the day_et table to a chosen file, following the same steps as the day_ui save.
        /// </summary>
        private void button_din_en_50530_simulation_day_et_save_Click(object sender, EventArgs e)
        {
            try
            {
                // Dialog start folder and name come from the remembered day_et file name, in the
                // same three cases as the day_ui save.
                if ("" == fg_din_en_50530_simulation_day_et_file_name)
                {
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else
                {
                    if (File.Exists(fg_din_en_50530_simulation_day_et_file_name))
                    {
                        saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_et_file_name);
                        saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_din_en_50530_simulation_day_et_file_name);
                    }
                    else
                    {
                        saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_et_file_name);
                        saveFileDialog_arbitrary.FileName = "";
                    }
                }

                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    {
                        Stream stream;
                        // Creates or opens the chosen file and closes it at once. A null stream is
                        // only logged.
                        if ((stream = saveFileDialog_arbitrary.OpenFile()) != null)
                            stream.Close();
                        else
                            System.Diagnostics.Debug.WriteLine("### Multi ### button_din_en_50530_simulation_day_ui_save_Click() error!");
                    }
                    // Remembers the path before writing, so later dialogs start there.
                    fg_din_en_50530_simulation_day_et_file_name = saveFileDialog_arbitrary.FileName;

                    // Rebuilds the line strings from the struct array first.
                    fg_din_en_50530_simulation_day_et_read_setupStructArray_to_string_array();

                    // Empties any existing file and releases the handle before the writer reopens
                    // the path.
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();
                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // One line per row up to simulation_day_et_upload_size, and an empty file
                        // when the size is 0.
                        for (int i = 0; i < (fg_en50530_struct.simulation_day_et_upload_size); i++)
                            tw.WriteLine(array_din_en_50530_simulation_day_et_setup_string[i]);

                        tw.Close();
                    }
                }
            }
            catch
            {
                // Save errors are only logged.
                System.Diagnostics.Debug.WriteLine("### Multi ### button_din_en_50530_simulation_day_et_save_Click() exception!");
            }
        }

        /// <summary>
        /// Loads a day_et setup file the same way as the day_ui loader, checking e and t as
        /// simulation values and the time with the day_et seconds flag. Rows go to
        /// array_fg_din_en_50530_simulation_day_et in line order.
        /// </summary>
        private bool fg_din_en_50530_simulation_day_et_load_setup_from_file(string file_name)
        {
            float this_e;
            float this_t;
            float this_time;

            string this_string;
            string this_string_separator = "";

            //clear upload size
            fg_en50530_struct.simulation_day_et_upload_size = 0;

            // open file with streamreader
            StreamReader file = new StreamReader(File.OpenRead(file_name));
            // The reader is created above the try, so an open failure is left to the caller's
            // catch.
            try
            {
                // Called before any row is stored, as in the day_ui loader.
                fg_din_en_50530_clear_day_data();

                while (file.EndOfStream == false)
                {
                    // Counts lines before reading each one, so upload_size - 1 is the slot for the
                    // current line.
                    ++(fg_en50530_struct.simulation_day_et_upload_size);

                    this_string = file.ReadLine();
                    // check file format
                    if (GlobalVar.get_config_file_format(this_string))
                        this_string_separator = ",";
                    else
                        this_string_separator = ";";

                    // The separator is chosen per line, and parts 1 to 3 must exist or the catch
                    // below is taken.
                    string[] line1 = this_string.Split(this_string_separator.ToCharArray());

                    line1[1] = line1[1].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    line1[2] = line1[2].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    line1[3] = line1[3].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                    // The current culture governs these parses after the os decimal-mark
                    // replacement.
                    this_e = float.Parse(line1[1]);
                    this_t = float.Parse(line1[2]);
                    this_time = float.Parse(line1[3]);

                    // check simulation value (e, t)
                    bool bres;

                    // e and then t are checked with their own enum members. The first failure
                    // closes the file and returns false without a message.
                    bres = GlobalVar.fg_din_en_50530_check_simulation(GlobalVar.DinEn50530UserInputType.Simulation_day_et_e, this_e
                                                                    , fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);
                    if (bres == false) // invalid
                    {
                        file.Close();
                        return false;
                    }

                    bres = GlobalVar.fg_din_en_50530_check_simulation(GlobalVar.DinEn50530UserInputType.Simulation_day_et_t, this_t
                                                                    , fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);
                    if (bres == false) // invalid
                    {
                        file.Close();
                        return false;
                    }

                    // The time is checked with simulation_day_et_time_unit_sec.
                    bres = GlobalVar.fg_din_en_50530_check_simulation_day_time(this_time, fg_en50530_struct.simulation_day_et_time_unit_sec);
                    if (bres == false) // invalid
                    {
                        file.Close();
                        return false;
                    }

                    // Times that passed the check but are below 500 are stored as 500.
                    if (this_time < 500)
                        this_time = 500;

                    // Rows with e, t and time all zero are logged and left unwritten, but still
                    // counted in the upload size.
                    if (0 == this_e && 0 == this_t && 0 == this_time)
                    {
                        System.Diagnostics.Debug.WriteLine("### Multi ### All data are 0 in this setup line {0}!", fg_en50530_struct.simulation_day_et_upload_size);
                    }
                    else
                    { 
                        // The slot index comes from the line counter. Too many lines for the array
                        // throws into the catch.
                        array_fg_din_en_50530_simulation_day_et[(fg_en50530_struct.simulation_day_et_upload_size - 1)].e = this_e;
                        array_fg_din_en_50530_simulation_day_et[(fg_en50530_struct.simulation_day_et_upload_size - 1)].t = this_t;
                        array_fg_din_en_50530_simulation_day_et[(fg_en50530_struct.simulation_day_et_upload_size - 1)].time = this_time;
                    }
                }

                //close file
                file.Close();

                bool bret;
                //check simulation upload_size and cycle
                bret = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle(fg_en50530_struct.simulation_day_et_upload_size, fg_en50530_struct.simulation_day_et_cycle);

                fg_din_en_50530_check_data_size_enable_graph_button(fg_en50530_struct.simulation_day_et_upload_size);

                return bret;
            }
            catch
            {
                // Load errors show GlobalVar.language_fg_load_file_err, close the reader and
                // return false.
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_din_en_50530_simulation_day_et_load_setup_from_file() exception!");

                MessageBox.Show(GlobalVar.language_fg_load_file_err);

                file.Close();
                return false;
            }
        }

        /// <summary>
        /// Opens a day_et setup file and, on a successful load, shows it and sends it to the
        /// selected devices.
        /// </summary>
        private void button_din_en_50530_simulation_day_et_open_Click(object sender, EventArgs e)
        {
            try
            {
                if ("" == fg_din_en_50530_simulation_day_et_file_name)
                {
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else
                {
                    if (File.Exists(fg_din_en_50530_simulation_day_et_file_name))
                    {
                        openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_et_file_name);
                        openFileDialog_arbitrary.FileName = Path.GetFileName(fg_din_en_50530_simulation_day_et_file_name);
                    }
                    else
                    {
                        openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_et_file_name);
                        openFileDialog_arbitrary.FileName = "";
                    }
                }

                if (openFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    // A failed load leaves the file name, the boxes, the sizes and the devices as
                    // they were.
                    bool bres = fg_din_en_50530_simulation_day_et_load_setup_from_file(openFileDialog_arbitrary.FileName);
                    if (bres == true)
                    {
                        // Shows the row at the current day_et index from the new data.
                        fg_refresh_data_display_for_simulation_day_et();
                        fg_din_en_50530_simulation_day_et_file_name = openFileDialog_arbitrary.FileName;
                        textBox_din_en_50530_simulation_day_et_data_upload_size.Text = fg_en50530_struct.simulation_day_et_upload_size.ToString();
                        // Matches the download size to the loaded line count.
                        fg_en50530_struct.simulation_day_et_download_size = fg_en50530_struct.simulation_day_et_upload_size;

                        // Visits the grid rows in order, taking each row's Tag as the device
                        // password.
                        int password = 0;
                        foreach (DataGridViewRow _row in dataGridView_multi.Rows)
                        {
                            // Stops at the first untagged row.
                            if (_row.Tag == null)
                            {
                                // 装置パスワードがまだ入っていない場合
                                break;
                            }
                            else
                                password = (int)_row.Tag;

                            // Skips rows tagged 9999.
                            if (password == 9999)
                                continue;

                            // Skips disconnected devices.
                            if (GlobalVar.mDeviceInfo.getDisconnect(password) == true)
                                continue;


                            // Only checked rows get the table.
                            if (Convert.ToBoolean(_row.Cells[0].Value) == true)
                            {
                                // Sends parameter 35 from the struct, where the day_ui path passes
                                // BIT_POSI_OPD, then copies the whole day_et array to the device.
                                GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(password, 35, fg_en50530_struct);
                                GlobalVar.mDeviceInfo.fg_en50530_copy_day_et_setting_to_device_level_when_download(password, array_fg_din_en_50530_simulation_day_et);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Open and device errors are only logged.
                System.Diagnostics.Debug.WriteLine("### Multi ### button_din_en_50530_simulation_day_et_open_Click() exception!");
            }
        }
        #endregion
    }
}
