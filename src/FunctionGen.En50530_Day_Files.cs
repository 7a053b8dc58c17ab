/*
 * Commits edits from the DIN EN 50530 tab's text boxes, on Return or when focus leaves a box, by
 * passing each box's own input type to fg_din_en_50530_set_user_input. It also saves and loads two
 * parallel day-simulation tables, one holding u, i and time per row and one holding e, t and time.
 * Saving formats each row into a string array and writes it line by line; loading parses,
 * validates and bounds each line into the row array. After a successful open the selected row is
 * shown, the row count becomes the download size, and the array is handed to
 * GlobalVar.mDeviceInfo. State is shared through fg_en50530_struct (indexes, counts, cycles and
 * unit flags) and through the per-table file names that set where the file dialogs start.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Commits the Input_umpp box when Return is pressed; any other key is left to the text box
        /// as usual.
        /// </summary>
        private void textBox_din_en_50530_input_umpp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled and suppressing KeyPress stops the text box from acting
                // on Return itself once the value has been committed.
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_umpp);
            }
        }

        /// <summary>
        /// Leaving the box commits the same input type, so an entry is applied even without Return.
        /// Pressing Return and then leaving the box commits twice.
        /// </summary>
        private void textBox_din_en_50530_input_umpp_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_umpp);
        }

        /// <summary>
        /// Same Return/leave pair as Input_umpp, routed to Input_impp.
        /// </summary>
        private void textBox_din_en_50530_input_impp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_impp);
            }
        }

        private void textBox_din_en_50530_input_impp_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_impp);
        }

        /// <summary>
        /// Same pattern for the Simulation_up_percent box.
        /// </summary>
        private void textBox_simulation_up_percent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_up_percent);
            }
        }

        private void textBox_simulation_up_percent_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_up_percent);
        }

        /// <summary>
        /// Same pattern for Input_uoc.
        /// </summary>
        private void textBox_din_en_50530_input_uoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_uoc);
            }
        }

        private void textBox_din_en_50530_input_uoc_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_uoc);
        }

        /// <summary>
        /// Same pattern for Input_isc.
        /// </summary>
        private void textBox_din_en_50530_input_isc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_isc);
            }
        }

        private void textBox_din_en_50530_input_isc_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Input_isc);
        }

        /// <summary>
        /// Same pattern for Simulation_umpp.
        /// </summary>
        private void textBox_din_en_50530_simulation_umpp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_umpp);
            }
        }

        private void textBox_din_en_50530_simulation_umpp_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_umpp);
        }

        /// <summary>
        /// Same pattern for Simulation_impp.
        /// </summary>
        private void textBox_din_en_50530_simulation_impp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_impp);
            }
        }

        private void textBox_din_en_50530_simulation_impp_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_impp);
        }

        /// <summary>
        /// Same pattern for Simulation_e.
        /// </summary>
        private void textBox_din_en_50530_simulation_e_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_e);
            }
        }

        private void textBox_din_en_50530_simulation_e_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_e);
        }

        /// <summary>
        /// Same pattern for Simulation_t.
        /// </summary>
        private void textBox_din_en_50530_simulation_t_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_t);
            }
        }

        private void textBox_din_en_50530_simulation_t_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_t);
        }

        /// <summary>
        /// Same pattern for the u field of the selected ui day row.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_ui_u_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_u);
            }
        }

        private void textBox_din_en_50530_simulation_day_ui_u_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_u);
        }

        /// <summary>
        /// Same pattern for the i field of the selected ui day row.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_ui_i_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_i);
            }
        }

        private void textBox_din_en_50530_simulation_day_ui_i_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_i);
        }

        /// <summary>
        /// Same pattern for the time field of the selected ui day row.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_ui_time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_time);
            }
        }

        private void textBox_din_en_50530_simulation_day_ui_time_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_time);
        }

        /// <summary>
        /// Same pattern for the e field of the selected et day row.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_et_e_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_e);
            }
        }

        private void textBox_din_en_50530_simulation_day_et_e_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_e);
        }

        /// <summary>
        /// Same pattern for the t field of the selected et day row.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_et_t_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_t);
            }
        }

        private void textBox_din_en_50530_simulation_day_et_t_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_t);
        }

        /// <summary>
        /// Same pattern for the time field of the selected et day row.
        /// </summary>
        private void textBox_din_en_50530_simulation_day_et_time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_time);
            }
        }

        private void textBox_din_en_50530_simulation_day_et_time_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_day_et_time);
        }

        /// <summary>
        /// Copies the selected ui row into fg_en50530_struct, then writes it to the three text
        /// boxes. simulation_day_ui_index is 1-based, so index 1 reads element 0. An index of 0 or
        /// one past the array throws on the first read, before anything is assigned. The catch logs
        /// that error, and the struct and boxes keep their earlier values.
        /// </summary>
        void fg_refresh_data_display_for_simulation_day_ui()
        {
            try
            {
                int index = fg_en50530_struct.simulation_day_ui_index - 1;

                fg_en50530_struct.simulation_day_ui_u = array_fg_din_en_50530_simulation_day_ui[index].u;
                fg_en50530_struct.simulation_day_ui_i = array_fg_din_en_50530_simulation_day_ui[index].i;
                fg_en50530_struct.simulation_day_ui_time = array_fg_din_en_50530_simulation_day_ui[index].time;

                // For u and i the nominal value goes in the second argument and the row value in
                // the third. For Time, further down, the value itself goes second and 0 third.
                string str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_en50530_struct.simulation_day_ui_u);
                textBox_din_en_50530_simulation_day_ui_u.Text = str;
                str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_en50530_struct.simulation_day_ui_i);
                textBox_din_en_50530_simulation_day_ui_i.Text = str;
                // The time text is first formatted from the stored value. When
                // simulation_day_ui_time_unit_sec is set, it is reformatted from the value divided
                // by 1000, so a stored 2500 shows as 2.5.
                str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_ui_time, 0);
                if (fg_en50530_struct.simulation_day_ui_time_unit_sec)
                    str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_ui_time / 1000f, 0);
                textBox_din_en_50530_simulation_day_ui_time.Text = str;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_refresh_data_display_for_simulation_day_ui() exception!");
            }
        }

        /// <summary>
        /// Selects which ui row is shown and sends the new index to the device.
        /// </summary>
        private void numericUpDown_din_en_50530_simulation_day_ui_index_ValueChanged(object sender, EventArgs e)
        {
            // While timer1_first_tick is true, changes are ignored: nothing is sent and the
            // display is left alone.
            if (true == timer1_first_tick)
            {
                return;
            }

            // The control's decimal Value is cast to int, giving the 1-based row index that the
            // refresh turns into index - 1.
            fg_en50530_struct.simulation_day_ui_index = (int)numericUpDown_din_en_50530_simulation_day_ui_index.Value;
            // The parameter is sent before the refresh. At that moment the struct carries the new
            // index together with the u, i and time values copied at the previous refresh.
            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, GlobalVar.FG_EN50530_PARA.Simulation_day_ui_setup_all, fg_en50530_struct);

            fg_refresh_data_display_for_simulation_day_ui();
        }

        /// <summary>
        /// Works like the ui refresh, using the same 1-based index and the same exception handling.
        /// Here e and t are formatted with 0 as the second argument instead of a nominal value.
        /// </summary>
        void fg_refresh_data_display_for_simulation_day_et()
        {
            try
            {
                int index = fg_en50530_struct.simulation_day_et_index - 1;

                fg_en50530_struct.simulation_day_et_e = array_fg_din_en_50530_simulation_day_et[index].e;
                fg_en50530_struct.simulation_day_et_t = array_fg_din_en_50530_simulation_day_et[index].t;
                fg_en50530_struct.simulation_day_et_time = array_fg_din_en_50530_simulation_day_et[index].time;

                string str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_en50530_struct.simulation_day_et_e);
                textBox_din_en_50530_simulation_day_et_e.Text = str;
                str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_day_et_t);
                textBox_din_en_50530_simulation_day_et_t.Text = str;
                str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_et_time, 0);
                // Uses the same seconds rule as the ui table: with simulation_day_et_time_unit_sec
                // set, a stored 1500 shows as 1.5.
                if (fg_en50530_struct.simulation_day_et_time_unit_sec)
                    str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_en50530_struct.simulation_day_et_time / 1000f, 0);
                textBox_din_en_50530_simulation_day_et_time.Text = str;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_refresh_data_display_for_simulation_day_et() exception!");
            }
        }

        /// <summary>
        /// Selects the shown et row. It has the same first-tick guard and the same
        /// send-then-refresh order as the ui selector.
        /// </summary>
        private void numericUpDown_din_en_50530_simulation_day_et_index_ValueChanged(object sender, EventArgs e)
        {
            if (true == timer1_first_tick)
            {
                return;
            }

            fg_en50530_struct.simulation_day_et_index = (int)numericUpDown_din_en_50530_simulation_day_et_index.Value;
            GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, GlobalVar.FG_EN50530_PARA.Simulation_day_et_setup_all, fg_en50530_struct);

            fg_refresh_data_display_for_simulation_day_et();
        }

        /// <summary>
        /// Turns the ui row array into one save line per row and returns false if any row fails.
        /// </summary>
        bool fg_din_en_50530_simulation_day_ui_read_setupStructArray_to_string_array()
        {
            float temp_voltage = 0;
            float temp_current = 0;
            float temp_time = 0;

            string contentstring = "";

            try
            {
                // Only the first simulation_day_ui_upload_size rows are formatted. Strings past
                // that in the string array keep whatever they held before.
                for (int i = 0; i < fg_en50530_struct.simulation_day_ui_upload_size; i++)
                {

                    // Munching first and then bundling to contentstring
                    temp_voltage = array_fg_din_en_50530_simulation_day_ui[i].u;
                    temp_current = array_fg_din_en_50530_simulation_day_ui[i].i;
                    temp_time = array_fg_din_en_50530_simulation_day_ui[i].time;

                    // Each line reads index;u;i;time; with a 1-based index and a trailing
                    // semicolon. For example, element 0 with u 30, i 8 and time 1000 becomes
                    // "1;30;8;1000;".
                    string temp1 = (i + 1).ToString();

                    string temp2 = temp_voltage.ToString();
                    string temp3 = temp_current.ToString();
                    string temp4 = temp_time.ToString();

                    // float.ToString uses the current culture. Each number has
                    // config_wrong_decimal_point replaced by config_right_decimal_point before it
                    // is joined into the line.
                    temp2 = temp2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    temp3 = temp3.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    temp4 = temp4.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    contentstring = temp1 + ";";
                    contentstring += temp2 + ";";
                    contentstring += temp3 + ";";
                    contentstring += temp4 + ";";

                    // If the string array is shorter than the upload size, this write throws. The
                    // catch logs it and returns false, with the earlier strings already replaced.
                    array_din_en_50530_simulation_day_ui_setup_string[i] = contentstring;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_din_en_50530_simulation_day_ui_read_setupStructArray_to_string_array() exception!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks for a target file and writes the ui table to it, one line per row, in the format
        /// built above.
        /// </summary>
        private void button_din_en_50530_simulation_day_ui_save_Click(object sender, EventArgs e)
        {
            try
            {
                // Picks the dialog's starting point in one of three ways. With no remembered name
                // it starts in GlobalVar.USER_PUBLIC_DOC with a blank name. With a remembered
                // existing file it starts in that file's folder with that name. With a remembered
                // path that no longer exists it starts in that folder with a blank name.
                if ("" == fg_din_en_50530_simulation_day_ui_file_name)
                {
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_din_en_50530_simulation_day_ui_file_name))
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_ui_file_name);
                    saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_din_en_50530_simulation_day_ui_file_name);
                }
                else // In this case: have values in textbox(es), but save it the first time; textbox file name should be empty!
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_ui_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }

                // Nothing is written unless the dialog returns OK.
                if (DialogResult.OK == saveFileDialog_arbitrary.ShowDialog())
                {
                    Stream stream;
                    // OpenFile creates or opens the chosen file and the stream is closed at once.
                    // A null stream is only logged and the save carries on.
                    if ((stream = saveFileDialog_arbitrary.OpenFile()) != null)
                        stream.Close();
                    else
                        System.Diagnostics.Debug.WriteLine("### FG ### button_din_en_50530_simulation_day_ui_save_Click() error!");


                    // The path is stored before writing, so the next Save or Open starts from it
                    // even if the write below fails.
                    fg_din_en_50530_simulation_day_ui_file_name = saveFileDialog_arbitrary.FileName;


                    // The string array is rebuilt from the row array right before writing, so the
                    // file holds the rows as they are at this moment.
                    fg_din_en_50530_simulation_day_ui_read_setupStructArray_to_string_array();


                    // File.Create empties the file and is disposed immediately, which releases the
                    // handle before StreamWriter opens the same path.
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();
                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // Writes one line per row up to simulation_day_ui_upload_size; an upload
                        // size of 0 leaves the file empty.
                        for (int i = 0; i < fg_en50530_struct.simulation_day_ui_upload_size; i++)
                        {
                            tw.WriteLine(array_din_en_50530_simulation_day_ui_setup_string[i]);
                        }

                        tw.Close();
                    }
                }
            }
            catch
            {
                // Any I/O error is only logged, with no message to the user.
                System.Diagnostics.Debug.WriteLine("### FG ### button_din_en_50530_simulation_day_ui_save_Click() exception!");
            }
        }

        /// <summary>
        /// Reads a ui table file into array_fg_din_en_50530_simulation_day_ui. It returns true only
        /// if every line parses and passes the range checks and the final row count agrees with
        /// simulation_day_ui_cycle.
        /// </summary>
        bool fg_din_en_50530_simulation_day_ui_load_setup_from_file(string file_name)
        {
            float temp_voltage = 0;
            float temp_current = 0;
            float temp_time = 0;

            string contentstring = "";
            string csv_seperator = "";

            // The count is reset first, so it reads 0 even if opening the file throws.
            fg_en50530_struct.simulation_day_ui_upload_size = 0;

            // The reader is created outside the try. A missing or locked file therefore throws
            // straight to the caller without the load-error message, and the open handler's catch
            // logs it.
            System.IO.StreamReader sStreamReader = new System.IO.StreamReader(System.IO.File.OpenRead(file_name));

            try
            {
                // fg_din_en_50530_clear_day_data runs before the first line is parsed. Anything it
                // resets stays reset even if the file is rejected later.
                fg_din_en_50530_clear_day_data();

                while (!(sStreamReader.EndOfStream))
                {
                    // The count rises once per line read, so line n is stored at element n - 1 and
                    // the count equals the number of lines seen so far.
                    fg_en50530_struct.simulation_day_ui_upload_size += 1;

                    contentstring = sStreamReader.ReadLine();

                    // The separator is decided per line: a comma when get_config_file_format
                    // returns true for that line, otherwise a semicolon.
                    if (true == GlobalVar.get_config_file_format(contentstring))
                        csv_seperator = ",";
                    else
                        csv_seperator = ";";

                    // Field 0, the row number, is ignored. Fields 1 to 3 are u, i and time, and
                    // anything after field 3 is ignored, such as the empty text after a trailing
                    // semicolon. A line with fewer than four fields throws and ends in the catch.
                    string[] contentarray = contentstring.Split(csv_seperator.ToCharArray());

                    // The os_ decimal pair is applied before float.Parse, which reads with the
                    // current culture. A value that still does not parse throws FormatException
                    // and ends in the catch.
                    contentarray[1] = contentarray[1].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    contentarray[2] = contentarray[2].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    contentarray[3] = contentarray[3].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                    temp_voltage = float.Parse(contentarray[1]);
                    temp_current = float.Parse(contentarray[2]);
                    temp_time = float.Parse(contentarray[3]);

                    // The values are checked in the order u, i, time. The first failure returns
                    // false at once, with no message box, and the finally block closes the reader.
                    bool result = GlobalVar.fg_din_en_50530_check_simulation(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_u, temp_voltage, fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                    if (false == result)
                    {
                        return false;
                    }

                    result = GlobalVar.fg_din_en_50530_check_simulation(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_i, temp_current, fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                    if (false == result)
                    {
                        return false;
                    }

                    // The time check uses the table's seconds flag and runs before the lower bound
                    // below. A time the check accepts can therefore still be raised.
                    result = GlobalVar.fg_din_en_50530_check_simulation_day_time(temp_time, fg_en50530_struct.simulation_day_ui_time_unit_sec);
                    if (false == result)
                    {
                        return false;
                    }

                    // Times below 500 are stored as 500; for example, a line time of 200 is kept
                    // as 500.
                    if (temp_time < 500)
                    {
                        temp_time = 500;
                    }

                    // A line whose three values are all 0 is only logged, with its 1-based line
                    // number, and its element is left as it was.
                    if ((0 == temp_voltage) && (0 == temp_current) && (0 == temp_time))
                    {
                        System.Diagnostics.Debug.WriteLine("### FG ### All data are 0 in this setup line {0}!", fg_en50530_struct.simulation_day_ui_upload_size);
                    }
                    else
                    {
                        array_fg_din_en_50530_simulation_day_ui[fg_en50530_struct.simulation_day_ui_upload_size - 1].u = temp_voltage;
                        array_fg_din_en_50530_simulation_day_ui[fg_en50530_struct.simulation_day_ui_upload_size - 1].i = temp_current;
                        array_fg_din_en_50530_simulation_day_ui[fg_en50530_struct.simulation_day_ui_upload_size - 1].time = temp_time;
                    }
                }

                sStreamReader.Close();

                // Once every line has passed, the row count is checked against
                // simulation_day_ui_cycle. The graph button follows the count whatever that check
                // returns, and the check's result becomes the method's result.
                bool resultSizeCycle = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle(fg_en50530_struct.simulation_day_ui_upload_size, fg_en50530_struct.simulation_day_ui_cycle);

                fg_din_en_50530_check_data_size_enable_graph_button(fg_en50530_struct.simulation_day_ui_upload_size);

                return resultSizeCycle;
            }
            catch
            {
                // Parse, split and index errors end here: the user sees language_fg_load_file_err
                // and the load returns false. The reader is closed here and again in finally;
                // closing an already closed StreamReader has no further effect.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_din_en_50530_simulation_day_ui_load_setup_from_file() exception!");
                MessageBox.Show(GlobalVar.language_fg_load_file_err);
                sStreamReader.Close();
                return false;
            }
            finally
            {
                sStreamReader.Close();
            }
        }

        /// <summary>
        /// Asks for a ui table file, loads it, and on success shows the selected row and passes the
        /// table and its size to the device.
        /// </summary>
        private void button_din_en_50530_simulation_day_ui_open_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same three-way choice of starting folder and file name as the save
                // handler.
                if ("" == fg_din_en_50530_simulation_day_ui_file_name)
                {
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_din_en_50530_simulation_day_ui_file_name))
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_ui_file_name);
                    openFileDialog_arbitrary.FileName = Path.GetFileName(fg_din_en_50530_simulation_day_ui_file_name);
                }
                else // In this case: have values in textbox(es), but open it the first time; textbox file name should be empty!
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_ui_file_name);
                    openFileDialog_arbitrary.FileName = "";
                }

                if (DialogResult.OK == openFileDialog_arbitrary.ShowDialog())
                {
                    // Only a true load result updates the display, the remembered name and the
                    // device. On false the remembered file name stays as it was.
                    bool result = fg_din_en_50530_simulation_day_ui_load_setup_from_file(openFileDialog_arbitrary.FileName);
                    if (true == result)
                    {
                        // The refresh reads the row at the current selector index from the freshly
                        // loaded array. If that index is past the new row count, it shows whatever
                        // that element holds.
                        fg_refresh_data_display_for_simulation_day_ui();

                        fg_din_en_50530_simulation_day_ui_file_name = openFileDialog_arbitrary.FileName;

                        // The loaded row count is shown, stored as the download size and sent to
                        // the device as Simulation_day_ui_download_size. Only then is the whole
                        // row array handed over.
                        textBox_din_en_50530_simulation_day_ui_data_upload_size.Text = fg_en50530_struct.simulation_day_ui_upload_size.ToString();
                        fg_en50530_struct.simulation_day_ui_download_size = fg_en50530_struct.simulation_day_ui_upload_size;
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, GlobalVar.FG_EN50530_PARA.Simulation_day_ui_download_size, fg_en50530_struct);

                        GlobalVar.mDeviceInfo.fg_en50530_copy_day_ui_setting_to_device_level_when_download(device_index, array_fg_din_en_50530_simulation_day_ui);
                    }
                }
            }
            catch
            {
                // Failures from opening the file, including the ones the loader lets through, are
                // only logged here.
                System.Diagnostics.Debug.WriteLine("### FG ### button_din_en_50530_simulation_day_ui_save_Click() exception!");
            }
        }

        /// <summary>
        /// Builds the et save lines the same way as the ui builder. Here temp_voltage and
        /// temp_current hold e and t, and each line reads index;e;t;time;, for example
        /// "2;800;25;1000;" for element 1.
        /// </summary>
        bool fg_din_en_50530_simulation_day_et_read_setupStructArray_to_string_array()
        {
            float temp_voltage = 0;
            float temp_current = 0;
            float temp_time = 0;

            string contentstring = "";

            try
            {
                for (int i = 0; i < fg_en50530_struct.simulation_day_et_upload_size; i++)
                {

                    // Munching first and then bundling to contentstring
                    temp_voltage = array_fg_din_en_50530_simulation_day_et[i].e;
                    temp_current = array_fg_din_en_50530_simulation_day_et[i].t;
                    temp_time = array_fg_din_en_50530_simulation_day_et[i].time;

                    string temp1 = (i + 1).ToString();

                    string temp2 = temp_voltage.ToString();
                    string temp3 = temp_current.ToString();
                    string temp4 = temp_time.ToString();

                    temp2 = temp2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    temp3 = temp3.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                    temp4 = temp4.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                    contentstring = temp1 + ";";
                    contentstring += temp2 + ";";
                    contentstring += temp3 + ";";
                    contentstring += temp4 + ";";

                    array_din_en_50530_simulation_day_et_setup_string[i] = contentstring;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_din_en_50530_simulation_day_et_read_setupStructArray_to_string_array() exception!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the et table. It follows the ui save: the same three-way dialog setup, the name
        /// stored before writing, the string array rebuilt, the file emptied and then rewritten.
        /// </summary>
        private void button_din_en_50530_simulation_day_et_save_Click(object sender, EventArgs e)
        {
            try
            {
                if ("" == fg_din_en_50530_simulation_day_et_file_name)
                {
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_din_en_50530_simulation_day_et_file_name))
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_et_file_name);
                    saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_din_en_50530_simulation_day_et_file_name);
                }
                else
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_et_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }

                if (DialogResult.OK == saveFileDialog_arbitrary.ShowDialog())
                {
                    Stream stream;
                    // A null stream is only logged, and the save continues.
                    if ((stream = saveFileDialog_arbitrary.OpenFile()) != null)
                        stream.Close();
                    else
                        System.Diagnostics.Debug.WriteLine("### FG ### button_din_en_50530_simulation_day_ui_save_Click() error!");


                    fg_din_en_50530_simulation_day_et_file_name = saveFileDialog_arbitrary.FileName;


                    fg_din_en_50530_simulation_day_et_read_setupStructArray_to_string_array();


                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();
                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // Writes one line per et row up to simulation_day_et_upload_size.
                        for (int i = 0; i < fg_en50530_struct.simulation_day_et_upload_size; i++)
                        {
                            tw.WriteLine(array_din_en_50530_simulation_day_et_setup_string[i]);
                        }

                        tw.Close();
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### button_din_en_50530_simulation_day_et_save_Click() exception!");
            }
        }

        /// <summary>
        /// Loads an et table file. It follows the ui loader line for line, including the per-line
        /// separator choice, the 1-based row placement, the 500 lower bound on time and the reader
        /// opened outside the try. The row count is checked against simulation_day_et_cycle.
        /// </summary>
        bool fg_din_en_50530_simulation_day_et_load_setup_from_file(string file_name)
        {
            float temp_voltage = 0;
            float temp_current = 0;
            float temp_time = 0;

            string contentstring = "";
            string csv_seperator = "";

            fg_en50530_struct.simulation_day_et_upload_size = 0;

            System.IO.StreamReader sStreamReader = new System.IO.StreamReader(System.IO.File.OpenRead(file_name));

            try
            {
                // The same clear step runs for this table, before any line is read.
                fg_din_en_50530_clear_day_data();

                while (!(sStreamReader.EndOfStream))
                {
                    fg_en50530_struct.simulation_day_et_upload_size += 1;

                    contentstring = sStreamReader.ReadLine();

                    if (true == GlobalVar.get_config_file_format(contentstring))
                        csv_seperator = ",";
                    else
                        csv_seperator = ";";

                    // Fields 1 to 3 are e, t and time. A short line throws into the catch, as in
                    // the ui loader.
                    string[] contentarray = contentstring.Split(csv_seperator.ToCharArray());

                    contentarray[1] = contentarray[1].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    contentarray[2] = contentarray[2].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    contentarray[3] = contentarray[3].Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                    temp_voltage = float.Parse(contentarray[1]);
                    temp_current = float.Parse(contentarray[2]);
                    temp_time = float.Parse(contentarray[3]);

                    // e and t are validated with the same ffu, ffi and device_index as the ui
                    // table, under the et input types. The first failure returns false without a
                    // message.
                    bool result = GlobalVar.fg_din_en_50530_check_simulation(GlobalVar.DinEn50530UserInputType.Simulation_day_et_e, temp_voltage, fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                    if (false == result)
                    {
                        return false;
                    }

                    result = GlobalVar.fg_din_en_50530_check_simulation(GlobalVar.DinEn50530UserInputType.Simulation_day_et_t, temp_current, fg_en50530_struct.ffu, fg_en50530_struct.ffi, device_index);
                    if (false == result)
                    {
                        return false;
                    }

                    // The time check uses simulation_day_et_time_unit_sec and runs before values
                    // below 500 are raised to 500.
                    result = GlobalVar.fg_din_en_50530_check_simulation_day_time(temp_time, fg_en50530_struct.simulation_day_et_time_unit_sec);
                    if (false == result)
                    {
                        return false;
                    }

                    if (temp_time < 500)
                    {
                        temp_time = 500;
                    }

                    if ((0 == temp_voltage) && (0 == temp_current) && (0 == temp_time))
                    {
                        System.Diagnostics.Debug.WriteLine("### FG ### All data are 0 in this setup line {0}!", fg_en50530_struct.simulation_day_et_upload_size);
                    }
                    else
                    {
                        // Line n fills element n - 1 of the et array.
                        array_fg_din_en_50530_simulation_day_et[fg_en50530_struct.simulation_day_et_upload_size - 1].e = temp_voltage;
                        array_fg_din_en_50530_simulation_day_et[fg_en50530_struct.simulation_day_et_upload_size - 1].t = temp_current;
                        array_fg_din_en_50530_simulation_day_et[fg_en50530_struct.simulation_day_et_upload_size - 1].time = temp_time;
                    }
                }

                sStreamReader.Close();

                // The et row count is checked against simulation_day_et_cycle. The graph button is
                // updated from the count regardless of that result.
                bool resultSizeCycle = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle(fg_en50530_struct.simulation_day_et_upload_size, fg_en50530_struct.simulation_day_et_cycle);

                fg_din_en_50530_check_data_size_enable_graph_button(fg_en50530_struct.simulation_day_et_upload_size);

                return resultSizeCycle;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_din_en_50530_simulation_day_et_load_setup_from_file() exception!");
                MessageBox.Show(GlobalVar.language_fg_load_file_err);
                sStreamReader.Close();
                return false;
            }
            finally
            {
                sStreamReader.Close();
            }
        }

        /// <summary>
        /// Opens an et table file. On success it refreshes the et row display, remembers the path,
        /// and sends the download size before the row array.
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
                else if (File.Exists(fg_din_en_50530_simulation_day_et_file_name))
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_et_file_name);
                    openFileDialog_arbitrary.FileName = Path.GetFileName(fg_din_en_50530_simulation_day_et_file_name);
                }
                else
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_et_file_name);
                    openFileDialog_arbitrary.FileName = "";
                }

                if (DialogResult.OK == openFileDialog_arbitrary.ShowDialog())
                {
                    bool result = fg_din_en_50530_simulation_day_et_load_setup_from_file(openFileDialog_arbitrary.FileName);
                    if (true == result)
                    {
                        fg_refresh_data_display_for_simulation_day_et();

                        fg_din_en_50530_simulation_day_et_file_name = openFileDialog_arbitrary.FileName;

                        // The download size follows the loaded row count and is sent to the device
                        // before the array copy.
                        textBox_din_en_50530_simulation_day_et_data_upload_size.Text = fg_en50530_struct.simulation_day_et_upload_size.ToString();
                        fg_en50530_struct.simulation_day_et_download_size = fg_en50530_struct.simulation_day_et_upload_size;
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, GlobalVar.FG_EN50530_PARA.Simulation_day_et_download_size, fg_en50530_struct);

                        GlobalVar.mDeviceInfo.fg_en50530_copy_day_et_setting_to_device_level_when_download(device_index, array_fg_din_en_50530_simulation_day_et);
                    }

                }
            }
            catch
            {
                // Errors from opening the file, which the loader does not catch, are logged here.
                System.Diagnostics.Debug.WriteLine("### FG ### button_din_en_50530_simulation_day_et_open_Click() exception!");
            }
        }

        /// <summary>
        /// Locks the tab's selectors, input boxes, day-simulation panels and buttons while
        /// fg_is_running is true and unlocks them otherwise. Disabling a panel also disables every
        /// control inside it.
        /// </summary>
        void fg_din_en_50530_set_tabPage_button_textbox_enable()
        {
            bool enable = !fg_is_running;

            comboBox_din_en_50530_technology.Enabled = enable;
            comboBox_din_en_50530_input.Enabled = enable;
            comboBox_din_en_50530_simulation.Enabled = enable;

            textBox_din_en_50530_input_umpp.Enabled = enable;
            textBox_din_en_50530_input_impp.Enabled = enable;
            textBox_din_en_50530_input_uoc.Enabled = enable;
            textBox_din_en_50530_input_isc.Enabled = enable;

            textBox_din_en_50530_input_umpp_up.Enabled = enable;
            textBox_din_en_50530_input_pmpp_up.Enabled = enable;

            panel_din_en_50530_simulation_day_ui.Enabled = enable;
            panel_din_en_50530_simulation_day_et.Enabled = enable;
            panel_din_en_50530_simulation_day_up.Enabled = enable;

            button_din_en_50530_show.Enabled = enable;
            button_din_en_50530_save.Enabled = enable;
            // When fg_access_mode is 1 the load button stays disabled even when stopped; every
            // other control here follows the running state alone.
            if (1 == fg_access_mode)
                button_din_en_50530_load.Enabled = false;
            else
                button_din_en_50530_load.Enabled = enable;
            checkBox_start_stop_efficiency_by_user.Enabled = enable;
        }
    }
}
