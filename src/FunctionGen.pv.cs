/*
 * Handles the PV simulation tab: entry of the panel points UOC, ISC, UMPP and IMPP plus an
 * irradiance value, calculation of the table, saving it to a text file, and enabling the tab's
 * controls. Text entries follow one path, from a KeyDown or Leave handler into
 * fg_pvTable_set_user_input. That method parses the text, range-checks it against the other three
 * points and the nominal voltage and current, stores it into PvTableSeqSetupStruct and passes the
 * struct to mDeviceInfo. Irradiance comes from a numeric up-down and, besides being stored, is
 * written straight to a device register. The calculate button passes u16Table_pv and dTable_pv to
 * the calculation, and the save button writes dTable_pv out one value per line.
 */
using System.IO;
using System.Windows.Forms;
using System;
using System.Diagnostics;//for Debug

namespace Easy_Power
{
    /// <summary>
    /// This part is to process the "PV SIMULATION".
    /// The user can set the parameters of PV panel.
    /// Then the PV characteristic curve is generated and sent to the instrument.
    /// </summary>
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Follows the same flow as the FC version, but with four points and a check taking uoc,
        /// isc, umpp, impp, nominal voltage and nominal current, plus an IRRADIANCE case that skips
        /// parsing and checking. For example, with isc stored as 8 and 9 typed: a passing check
        /// stores 9, shows it formatted as a current, greys the start button and sends the struct
        /// with the ISC index. A failing check restores 8 in the box and sends nothing.
        /// </summary>
        private void fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType type)
        {
            bool parameter_OK = true;
            bool is_same_value = false;
            string text = "";
            string text_noComma = "";
            float user_input_value = 0;
            string string_with_right_digit = "";

            try
            {
                switch (type)
                {
                    case GlobalVar.PVtableUserInputType.UOC:
                        {
                            text = textBox_pvTable_UOC.Text;
                            // Either decimal separator is accepted, because os_wrong_decimal_point
                            // is swapped for os_right_decimal_point before parsing.
                            text_noComma = text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                            try
                            {
                                user_input_value = (float)Convert.ToDouble(text_noComma);
                            } 
                            catch 
                            {
                                // Unparsable text, including an empty box, reverts to the stored
                                // uoc and returns before any check or device update.
                                string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, PvTableSeqSetupStruct.uoc);
                                textBox_pvTable_UOC.Text = string_with_right_digit;
                                return;
                            }

                            // Exact float equality, so 30 and 30.00 count as unchanged.
                            if (user_input_value == PvTableSeqSetupStruct.uoc)
                                is_same_value = true;

                            // The candidate goes into the first slot and the three other points
                            // come from the struct, so the check judges the full set.
                            parameter_OK = GlobalVar.fg_pvTable_check_user_input(user_input_value, PvTableSeqSetupStruct.isc, PvTableSeqSetupStruct.umpp, PvTableSeqSetupStruct.impp, fg_nominal_voltage, fg_nominal_current);
                            if (parameter_OK)
                                PvTableSeqSetupStruct.uoc = user_input_value;
                            // Refilled from the struct, so a rejected entry shows the previous
                            // value again.
                            string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, PvTableSeqSetupStruct.uoc);
                            textBox_pvTable_UOC.Text = string_with_right_digit;
                        }
                        break;

                    case GlobalVar.PVtableUserInputType.ISC:
                        {
                            text = textBox_pvTable_ISC.Text;
                            text_noComma = text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                            try
                            {
                                user_input_value = (float)Convert.ToDouble(text_noComma);
                            }
                            catch 
                            {
                                string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, PvTableSeqSetupStruct.isc);
                                textBox_pvTable_ISC.Text = string_with_right_digit;
                                return;
                            }

                            if (user_input_value == PvTableSeqSetupStruct.isc)
                                is_same_value = true;

                            // The candidate goes into the second slot, the isc position.
                            parameter_OK = GlobalVar.fg_pvTable_check_user_input(PvTableSeqSetupStruct.uoc, user_input_value, PvTableSeqSetupStruct.umpp, PvTableSeqSetupStruct.impp, fg_nominal_voltage, fg_nominal_current);
                            if (parameter_OK)
                                PvTableSeqSetupStruct.isc = user_input_value;
                            string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, PvTableSeqSetupStruct.isc);
                            textBox_pvTable_ISC.Text = string_with_right_digit;
                        }
                        break;

                    case GlobalVar.PVtableUserInputType.UMPP:
                        {
                            text = textBox_pvTable_UMPP.Text;
                            text_noComma = text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                            try
                            {
                                user_input_value = (float)Convert.ToDouble(text_noComma);
                            }
                            catch 
                            {
                                string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, PvTableSeqSetupStruct.umpp);
                                textBox_pvTable_UMPP.Text = string_with_right_digit;
                                return;
                            }

                            if (user_input_value == PvTableSeqSetupStruct.umpp)
                                is_same_value = true;

                            parameter_OK = GlobalVar.fg_pvTable_check_user_input(PvTableSeqSetupStruct.uoc, PvTableSeqSetupStruct.isc, user_input_value, PvTableSeqSetupStruct.impp, fg_nominal_voltage, fg_nominal_current);
                            if (parameter_OK)
                                PvTableSeqSetupStruct.umpp = user_input_value;
                            string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, PvTableSeqSetupStruct.umpp);
                            textBox_pvTable_UMPP.Text = string_with_right_digit;
                        }
                        break;

                    case GlobalVar.PVtableUserInputType.IMPP:
                        {
                            text = textBox_pvTable_IMPP.Text;
                            text_noComma = text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                            try
                            {
                                user_input_value = (float)Convert.ToDouble(text_noComma);
                            }
                            catch
                            {
                                string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, PvTableSeqSetupStruct.impp);
                                textBox_pvTable_IMPP.Text = string_with_right_digit;
                                return;
                            }

                            if (user_input_value == PvTableSeqSetupStruct.impp)
                                is_same_value = true;

                            parameter_OK = GlobalVar.fg_pvTable_check_user_input(PvTableSeqSetupStruct.uoc, PvTableSeqSetupStruct.isc, PvTableSeqSetupStruct.umpp, user_input_value, fg_nominal_voltage, fg_nominal_current);
                            if (parameter_OK)
                                PvTableSeqSetupStruct.impp = user_input_value;
                            string_with_right_digit = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, PvTableSeqSetupStruct.impp);
                            textBox_pvTable_IMPP.Text = string_with_right_digit;
                        }
                        break;

                    case GlobalVar.PVtableUserInputType.IRRADIANCE:
                        {
                            // The up-down's decimal Value is cast to int, which drops any
                            // fractional part, so 850.7 becomes 850; no range check runs for
                            // irradiance.
                            PvTableSeqSetupStruct.irradiance = (int)numericUpDown_pvTable_irradiance.Value;
                            // Forced true so an irradiance change never greys out the start
                            // button, while parameter_OK stays true and the struct is still sent
                            // below.
                            is_same_value = true;
                        }
                        break;

                    default:
                        Debug.WriteLine("### FG ### fg_pvTable_set_user_input() error!");
                        break;
                }

                // Only a changed, accepted text point disables the start picture box and swaps in
                // the grey play image.
                if (parameter_OK && (!is_same_value))
                {
                    pictureBox_pvTable_start.Enabled = false;
                    pictureBox_pvTable_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                }

                // Sent for unchanged values as well; the enum value cast to int is passed as the
                // field index.
                if(parameter_OK)
                    GlobalVar.mDeviceInfo.fg_pv_table_set_one_sequence_parameter(device_index, (int)type, PvTableSeqSetupStruct);
            }
            catch
            {
                // Unexpected exceptions end up only in the debug output.
                Debug.WriteLine("### FG ### fg_pvTable_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Enter commits the UOC entry immediately, and suppressing the key press keeps the Return
        /// from reaching the textbox.
        /// </summary>
        private void textBox_pvTable_UOC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.UOC);
            }
        }

        /// <summary>
        /// Leaving the box runs the same commit, so a value typed without Enter is still checked
        /// and stored.
        /// </summary>
        private void textBox_pvTable_UOC_Leave(object sender, EventArgs e)
        {
            fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.UOC);
        }

        /// <summary>
        /// ISC, UMPP and IMPP below use the same Enter and Leave pair, each with its own enum
        /// value.
        /// </summary>
        private void textBox_pvTable_ISC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.ISC);
            }
        }

        private void textBox_pvTable_ISC_Leave(object sender, EventArgs e)
        {
            fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.ISC);
        }

        private void textBox_pvTable_UMPP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.UMPP);
            }
        }

        private void textBox_pvTable_UMPP_Leave(object sender, EventArgs e)
        {
            fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.UMPP);
        }

        private void textBox_pvTable_IMPP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.IMPP);
            }
        }

        private void textBox_pvTable_IMPP_Leave(object sender, EventArgs e)
        {
            fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.IMPP);
        }

        /// <summary>
        /// Writes the stored irradiance to the single device register at start_address, after
        /// GlobalVar.RealValueToPercentValue_100 converts it. A failed write is only logged,
        /// leaving the struct updated while the register is not.
        /// </summary>
        private void fg_pvTable_send_irradiance_cmd()
        {
            byte[] send_buffer = new byte[512];
            ushort start_address = 501;
            ushort irradiance_percent = GlobalVar.RealValueToPercentValue_100(PvTableSeqSetupStruct.irradiance);
            bool send_OK;
            
            send_OK = GlobalVar.write_single_register(device_index, irradiance_percent, start_address);
            if (!send_OK)
                Debug.WriteLine("### FG ### fg_pvTable_send_irradiance_cmd() reply error!");
        }

        /// <summary>
        /// The order matters. The struct is updated first, because fg_pvTable_send_irradiance_cmd
        /// reads PvTableSeqSetupStruct.irradiance. Then the register write goes out. Finally
        /// mDeviceInfo gets the struct again under FG_DATA_PV_IRRADIANCE, in addition to the update
        /// made inside fg_pvTable_set_user_input.
        /// </summary>
        private void numericUpDown_pvTable_irradiance_ValueChanged(object sender, EventArgs e)
        {
            // Changes made while timer1_first_tick is still set are ignored entirely: they are
            // neither stored nor sent.
            if (timer1_first_tick)//don't do it when program starts
                return;


            //process user input first 
            fg_pvTable_set_user_input(GlobalVar.PVtableUserInputType.IRRADIANCE);

            //send cmd
            fg_pvTable_send_irradiance_cmd();

            GlobalVar.mDeviceInfo.fg_pv_table_set_one_sequence_parameter(device_index, Global_Constants.FG_DATA_PV_IRRADIANCE, PvTableSeqSetupStruct);
        }

        /// <summary>
        /// Toggles save, show and load as one group; the calculate handler uses it around the
        /// calculation.
        /// </summary>
        private void fg_pvTable_enable_save_show_load(Boolean enable)
        {
            btn_pvTable_save_to_file.Enabled = enable;
            btn_pvTable_show.Enabled = enable;
            button_pvTable_load.Enabled = enable;
        }

        /// <summary>
        /// Runs the table calculation synchronously through mDeviceInfo, passing u16Table_pv and
        /// dTable_pv, and keeps the outcome in fg_table_calculate_OK_pv.
        /// </summary>
        private void btn_pvTable_calculate_table_Click(object sender, EventArgs e)
        {
            // Save, show and load stay disabled during the calculation and while the modal result
            // message is open, and are re-enabled whatever the result.
            fg_pvTable_enable_save_show_load(false);
            fg_table_calculate_OK_pv = GlobalVar.mDeviceInfo.fg_pv_table_do_calculation(device_index, u16Table_pv, dTable_pv);
            if(!fg_table_calculate_OK_pv)
                MessageBox.Show(GlobalVar.language_fg_table_calculate_err);
            else
                MessageBox.Show(GlobalVar.language_fg_table_calculate_success);
            fg_pvTable_enable_save_show_load(true);
        }

        private void btn_pvTable_save_to_file_Click(object sender, EventArgs e)
        {
            try
            { 
                // In demo mode the click does nothing.
                if(GlobalVar.boolDemoMode)//this button in DEMO MODE can't let user save file
                    return;

                string str_string = "";

                // Sets the dialog's starting point. With no earlier file it opens USER_PUBLIC_DOC
                // with an empty name; an earlier file that still exists is preselected; for one
                // that has since been deleted, only its folder is kept.
                if ("" == fg_pvTable_file_name)
                {
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_pvTable_file_name))
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_pvTable_file_name);
                    saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_pvTable_file_name);
                }
                else
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_pvTable_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }

                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    Stream stream;
                    // OpenFile creates or opens the chosen file, and the stream is closed at once
                    // so the file is not held open during the writes below.
                    if ((stream = saveFileDialog_arbitrary.OpenFile()) != null)
                        stream.Close();
                    else
                        Debug.WriteLine("### FG ### PV table save file error!");

                    // The chosen path is remembered before writing, so the next save starts from
                    // it even if the writing then fails.
                    fg_pvTable_file_name = saveFileDialog_arbitrary.FileName;
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();//remove the already opened file
                    using (TextWriter twWrite = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // Writes NUM_OF_POINT_OF_TABLE lines, one per dTable_pv entry, each
                        // narrowed to float and formatted as a current for fg_nominal_current.
                        for (int i = 0; i < Global_Constants.NUM_OF_POINT_OF_TABLE; i++)
                        {
                            str_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, (float)dTable_pv[i]);
                            twWrite.WriteLine(str_string);
                        }

                        twWrite.Close();
                    }
                }////if (saveFileDialog.ShowDialog() == DialogResult.OK)
            }
            catch
            {
                // Exceptions, for example from an unwritable file, are only logged; the user sees
                // no message.
                Debug.WriteLine("### FG ### btn_pvTable_save_to_file_Click() exception!");
            }

        }

        /// <summary>
        /// Enable or disable buttons and textboxes
        /// </summary>
        private void fg_pvTable_set_tabPage_button_textbox_enable()
        {
            // While the function generator runs, the point textboxes and the calculate, save and
            // show buttons are disabled; the irradiance up-down is not touched here.
            bool enable = !fg_is_running;

            textBox_pvTable_UOC.Enabled = enable;
            textBox_pvTable_ISC.Enabled = enable;
            textBox_pvTable_UMPP.Enabled = enable;
            textBox_pvTable_IMPP.Enabled = enable;
            btn_pvTable_calculate_table.Enabled = enable;
            btn_pvTable_save_to_file.Enabled = enable;
            btn_pvTable_show.Enabled = enable;

            // In ACCESS_MODE_ANA the load button is disabled whether or not anything runs;
            // otherwise it follows enable.
            if (Global_Constants.ACCESS_MODE_ANA == fg_access_mode)//ana access
                button_pvTable_load.Enabled = false;
            else
                button_pvTable_load.Enabled = enable;
        }
    }
}
