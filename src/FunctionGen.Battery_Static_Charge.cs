/*
 * Saves the Sandia table to a text file. Resets the Sandia advanced parameters and sends them to
 * the device. Enables or disables the form's controls according to whether the generator is
 * running and which feature is selected. It also holds the event handlers for the battery static
 * charge test. Those handlers write each edited value into fg_bat_static_charge_struct and then
 * push one parameter at a time through GlobalVar.mDeviceInfo for device_index. The checkbox and
 * spinner handlers do nothing while timer1_first_tick is set. Start, pause and stop go through
 * shared battery test handlers, and start first commits every textbox value.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Easy_Power
{
    #region FunctionGen class definition

    /// <summary>
    /// FunctionGen class define
    /// </summary>
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Writes GlobalVar.dTable_sandia to a user-chosen file, one formatted value per line.
        /// Every failure is caught and only written to debug output, so the user gets no error
        /// message and any lines already written stay in the file.
        /// </summary>
        private void btn_sandia_save_Click(object sender, EventArgs e)
        {
            try
            {
                // 如果是演示版,不允许保存  
                // If this is a demo, do not allow saving.
                if (GlobalVar.boolDemoMode) return;

                string temp_str = "";

                // Picks the dialog's start location. With no earlier file, it opens the public
                // documents folder with a blank name. If the earlier file still exists, it reopens
                // that folder and file name. If the earlier file is gone, it keeps the folder but
                // clears the name.
                if ("" == fg_sandia_user_save_csv_file_name)
                {
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_sandia_user_save_csv_file_name))
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_sandia_user_save_csv_file_name);
                    saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_sandia_user_save_csv_file_name);
                }
                else
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_sandia_user_save_csv_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }

                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    Stream sFileToWrite;

                    // OpenFile creates the chosen file and the stream is closed at once, so
                    // nothing holds the file open while it is rewritten below.
                    if ((sFileToWrite = saveFileDialog_arbitrary.OpenFile()) != null)
                    {
                        sFileToWrite.Close();
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("### FG ### Sandia save file error!");
                    }

                    // Remembering the path here makes the next save start in the same folder with
                    // the same name.
                    fg_sandia_user_save_csv_file_name = saveFileDialog_arbitrary.FileName;

                    // Creates or empties the file and releases the handle before the writer opens
                    // the same path.
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();

                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // Exactly 4096 rows are written. If dTable_sandia has fewer entries, the
                        // index error lands in the outer catch, and the using block still flushes
                        // the rows already written.
                        for (Int32 i = 0; i < 4096; i++)
                        {
                            // Each double is narrowed to float and formatted as a current, with
                            // fg_nominal_current passed to the helper that decides the digits
                            // shown.
                            temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                                                                                   fg_nominal_current,
                                                                                   (float)GlobalVar.dTable_sandia[i]);

                            tw.WriteLine(temp_str);
                        }

                        tw.Close();
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### btn_sandia_save_Click() exception!");
            }
        }

        #region Function Gen internal function zone

        /// <summary>
        /// Sets control availability in two passes. The first pass locks or unlocks the general
        /// buttons and every tab page from fg_is_running. The second re-enables the tab of the
        /// current fg_feature_type and lets that feature's helper set its own buttons and
        /// textboxes. The order matters: running the blanket loop after the switch would disable
        /// the active tab again.
        /// </summary>
        private void fg_enable_ui_items_by_fg_and_remote_status()
        {
            try
            {
                if (fg_is_running)
                {
                    button_remote.Enabled = false;
                    checkBox_fg_load_config.Enabled = false;
                    button_save_config.Enabled = false;
                    button_load_config.Enabled = false;

                    foreach (TabPage tp in tabControl1.TabPages)
                    {
                        tp.Enabled = false;
                    }

                    label_func_gen_state.Text = GlobalVar.language_fg_running;
                    // While running, the logging tab is switched back on after the loop, so it
                    // stays usable while the other tabs are locked.
                    tabControl1.TabPages["tabPage_logging"].Enabled = true;
                }
                else
                {
                    button_remote.Enabled = true;
                    checkBox_fg_load_config.Enabled = true;
                    button_save_config.Enabled = true;
                    button_load_config.Enabled = true;

                    foreach (TabPage tp in tabControl1.TabPages)
                    {
                        tp.Enabled = true;
                    }

                    label_func_gen_state.Text = GlobalVar.language_fg_stopped;
                }

                // When stopped, every tab is already enabled, so this switch then only matters for
                // the per-feature helpers. When running, it unlocks just the active feature's tab.
                switch (fg_feature_type)
                {
                    case GlobalVar.FgFeatureType.SINE:
                        tabControl1.TabPages["tabPage_sine"].Enabled = true;

                        fg_sine_set_tabPage_button_textbox_enable();
                        break;
                    case GlobalVar.FgFeatureType.TRIANGLE:
                        tabControl1.TabPages["tabPage_triangle"].Enabled = true;

                        fg_triangle_set_tabPage_button_textbox_enable();
                        break;
                    case GlobalVar.FgFeatureType.RECTANGLE:
                        tabControl1.TabPages["tabPage_rectangle"].Enabled = true;

                        fg_rectangle_set_tabPage_button_textbox_enable();
                        break;
                    case GlobalVar.FgFeatureType.TRAPEZOID:
                        tabControl1.TabPages["tabPage_trapezoid"].Enabled = true;

                        fg_trapezoid_set_tabPage_button_textbox_enable();
                        break;
                    case GlobalVar.FgFeatureType.ARBITRARY:
                        tabControl1.TabPages["tabPage_arbitrary"].Enabled = true;

                        fg_arbitrary_set_tabPage_button_textbox_enable();
                        break;
                    case GlobalVar.FgFeatureType.RAMP:
                        tabControl1.TabPages["tabPage_ramp"].Enabled = true;

                        fg_ramp_set_tabPage_button_textbox_enable();
                        break;
                    case GlobalVar.FgFeatureType.DIN40839:
                        tabControl1.TabPages["tabPage_din40839"].Enabled = true;

                        fg_din_set_tabPage_button_textbox_enable();
                        break;
                    case GlobalVar.FgFeatureType.DIN_EN_50530:
                        tabControl1.TabPages["tabPage_din_en_50530"].Enabled = true;

                        fg_din_en_50530_set_tabPage_button_textbox_enable();
                        break;                        
                    case GlobalVar.FgFeatureType.XY_TABLE:
                        tabControl1.TabPages["tabPage_xyTable"].Enabled = true;

                        fg_xyTable_set_tabPage_button_textbox_enable();
                        break;
                    case GlobalVar.FgFeatureType.PV_TABLE:
                        tabControl1.TabPages["tabPage_pvTable"].Enabled = true;

                        fg_pvTable_set_tabPage_button_textbox_enable();
                        break;
                    case GlobalVar.FgFeatureType.SANDIA:
                        tabControl1.TabPages["tabPage_sandia"].Enabled = true;

                        fg_sandia_set_tabPage_button_textbox_enable();
                        break;
                    case GlobalVar.FgFeatureType.FC_TABLE:
                        tabControl1.TabPages["tabPage_fcTable"].Enabled = true;

                        fg_fcTable_set_tabPage_button_textbox_enable();
                        break;
                    case GlobalVar.FgFeatureType.BATTERY:
                        tabControl1.TabPages["tabPage_battery"].Enabled = true;

                        // Battery uses its own helper that sets the start, pause and stop buttons,
                        // instead of a tabPage_..._enable helper.
                        fg_battery_test_set_start_pause_stop_buttons();
                        break;
                    case GlobalVar.FgFeatureType.SEQUENCE:
                        tabControl1.TabPages["tabPage_sequence"].Enabled = true;

                        fg_sequence_set_tabPage_button_textbox_enable();
                        break;
                    case GlobalVar.FgFeatureType.MPPT:
                        tabControl1.TabPages["tabPage_mppt"].Enabled = true;

                        fg_mppt_set_tabPage_button_textbox_enable();
                        break;
                    // Logging changes no tab here; its tab state comes only from the code above.
                    case GlobalVar.FgFeatureType.LOGGING:

                        break;
                    case GlobalVar.FgFeatureType.AUTOMOTIVE:
                        tabControl1.TabPages["tabPage_automotive"].Enabled = true;
                        fg_auto_set_tabPage_button_textbox_enable();
                        break;
                    // An unknown feature type is only logged, so after the first pass every tab
                    // stays disabled while running.
                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_enable_ui_items_by_fg_and_remote_status() fg_feature_type error!");
                        break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_enable_ui_items_by_fg_and_remote_status() exception!");
            }
        }

        /// <summary>
        /// Sandia Array advanced parameters
        /// </summary>
        private void button_sandia_advanced_reset_Click(object sender, EventArgs e)
        {
            // Restores the default values: reference and actual irradiance 1000, reference and
            // actual temperature 25, and beta -0.38. The struct is filled first because both the
            // textbox refresh and the device calls below read from it.
            fg_sandia_struct.irradiance_ref = 1000.0f;
            fg_sandia_struct.irradiance = 1000.0f;
            fg_sandia_struct.temperature_ref = 25.0f;
            fg_sandia_struct.temperature = 25.0f;
            fg_sandia_struct.beta = -0.38f;

            string temp_str = "";

            // Irradiance is formatted with the Energy output type and temperatures with the
            // Temperature type, both with a nominal value of 0. Beta is shown with a fixed 7
            // decimals.
            temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy,
                                                                   0,
                                                                   fg_sandia_struct.irradiance_ref);
            textBox_sandia_irradiance_ref.Text = temp_str;
            temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy,
                                                                   0,
                                                                   fg_sandia_struct.irradiance);
            textBox_sandia_irradiance.Text = temp_str;
            temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature,
                                                                   0,
                                                                   fg_sandia_struct.temperature_ref);
            textBox_sandia_temperature_ref.Text = temp_str;
            temp_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature,
                                                                   0,
                                                                   fg_sandia_struct.temperature);
            textBox_sandia_temperature.Text = temp_str;
            temp_str = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.beta);
            textBox_sandia_beta.Text = temp_str;

            // Five separate calls, each passing the whole struct with a type that selects which
            // field is sent. The reference values go before the actual irradiance and temperature.
            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index,
                                                                       GlobalVar.SandiaProgParameterType.SANDIA_IRRADIANCE_REF,
                                                                       fg_sandia_struct);
            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index,
                                                                       GlobalVar.SandiaProgParameterType.SANDIA_TEMPERATURE_REF,
                                                                       fg_sandia_struct);
            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index,
                                                                       GlobalVar.SandiaProgParameterType.SANDIA_BETA,
                                                                       fg_sandia_struct);
            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index,
                                                                       GlobalVar.SandiaProgParameterType.SANDIA_IRRADIANCE,
                                                                       fg_sandia_struct);
            GlobalVar.mDeviceInfo.fg_sandia_set_one_sequence_parameter(device_index,
                                                                       GlobalVar.SandiaProgParameterType.SANDIA_TEMPERATURE,
                                                                       fg_sandia_struct);
        }

        // Battery Static Charge Test

        #region Battery Static Charge Test
        /// <summary>
        /// 此处限制textbox只能输入数字和小数点
        /// This limits the textbox to only numbers and decimal points
        /// </summary>
        private void textBox_bat_static_charge_voltage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through control characters such as Backspace, digits, '.' and ','. Every other
            // key is swallowed. The number of separators is not checked, so text like "1..2" still
            // passes this filter.
            if (!char.IsControl(e.KeyChar)
            && !char.IsDigit(e.KeyChar)
            && (e.KeyChar != '.') && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }

        private void textBox_bat_static_charge_voltage_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the voltage. Setting Handled and SuppressKeyPress keeps the key from
            // reaching the single-line textbox, which would otherwise sound the default beep.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_VOLTAGE);
            }
        }

        private void textBox_bat_static_charge_voltage_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits the same value as Enter, so pressing Enter and then tabbing
            // away sends the voltage twice.
            fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_VOLTAGE);
        }

        /// <summary>
        /// The current, end current and capacity boxes follow the same Enter-or-Leave commit
        /// pattern, each with its own input type.
        /// </summary>
        private void textBox_bat_static_charge_current_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CURRENT);
            }
        }

        private void textBox_bat_static_charge_current_Leave(object sender, EventArgs e)
        {
            fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CURRENT);
        }

        private void textBox_bat_static_charge_end_current_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_END_CURRENT);
            }
        }

        private void textBox_bat_static_charge_end_current_Leave(object sender, EventArgs e)
        {
            fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_END_CURRENT);
        }

        private void textBox_bat_static_charge_capacity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CAPACITY);
            }
        }

        private void textBox_bat_static_charge_capacity_Leave(object sender, EventArgs e)
        {
            fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CAPACITY);
        }

        private void checkBox_bat_static_charge_enableLog_CheckedChanged(object sender, EventArgs e)
        {
            // While timer1_first_tick is set, changes are ignored, so values assigned to the
            // checkbox in that phase are not written to the struct or the device.
            if (timer1_first_tick) return;

            fg_bat_static_charge_struct.enable_log = checkBox_bat_static_charge_enableLog.Checked ? true : false;
            // The log options button is only usable while logging is turned on.
            button_bat_static_charge_options.Enabled = checkBox_bat_static_charge_enableLog.Checked;

            GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(device_index,
                                                                    GlobalVar.BatteryParameterType.PAR_ENABLE_LOG,
                                                                    fg_bat_static_charge_struct);
        }

        private void button_bat_static_charge_options_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the log options dialog modally for this device, with the options ini file
                // name and the argument 2. The update event is subscribed before ShowDialog, so
                // changes made inside the dialog reach BatteryOptionsUpdateEvent. The dialog is
                // disposed once it closes.
                Battery_Log_Options bat_options = new Battery_Log_Options(device_index,
                                                                          fg_battery_log_options_ini_file_name,
                                                                          2);
                bat_options.OptionsUpdateEvent += new Battery_Log_Options.OptionsUpdateEventHandler(BatteryOptionsUpdateEvent);
                bat_options.ShowDialog();
                bat_options.Dispose();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### button_bat_static_charge_options_Click() exception!");
            }
        }

        private void checkBox_bat_static_charge_AhLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;

            // The capacity textbox is only editable while the Ah limit is on. Its value stays in
            // the struct when the limit is turned off.
            fg_bat_static_charge_struct.enable_ah_limit = checkBox_bat_static_charge_AhLimit.Checked ? true : false;
            textBox_bat_static_charge_capacity.Enabled = checkBox_bat_static_charge_AhLimit.Checked;

            GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(device_index,
                                                                    GlobalVar.BatteryParameterType.PAR_ENABLE_AH_LIMIT,
                                                                    fg_bat_static_charge_struct);
        }

        private void checkBox_bat_static_charge_timeLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;

            // All three time spinners follow the checkbox. Turning the limit on does not recompute
            // time_total; the device keeps whatever total the spinners last produced.
            fg_bat_static_charge_struct.enable_time_limit = checkBox_bat_static_charge_timeLimit.Checked ? true : false;
            numericUpDown_bat_static_charge_hour.Enabled = checkBox_bat_static_charge_timeLimit.Checked;
            numericUpDown_bat_static_charge_min.Enabled = checkBox_bat_static_charge_timeLimit.Checked;
            numericUpDown_bat_static_charge_sec.Enabled = checkBox_bat_static_charge_timeLimit.Checked;

            GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(device_index,
                                                                    GlobalVar.BatteryParameterType.PAR_ENABLE_TOTAL_TIME_LIMIT,
                                                                    fg_bat_static_charge_struct);
        }

        /// <summary>
        /// Converts the stored hour, minute and second into one count of seconds and sends it as
        /// PAR_TOTAL_TIME. For example, 2 h 30 min 15 s gives 7200 + 1800 + 15 = 9015.
        /// </summary>
        private void fg_battery_static_calculate_total_charge_time()
        {
            try
            {
                Int32 ihour = 0;
                Int32 iminute = 0;
                Int32 isecond = 0;
                Int32 isecond_union = 0;

                ihour = fg_bat_static_charge_struct.hour;
                iminute = fg_bat_static_charge_struct.minute;
                isecond = fg_bat_static_charge_struct.second;

                isecond_union = ihour * 60 * 60;
                isecond_union += iminute * 60;
                isecond_union += isecond;
                fg_bat_static_charge_struct.time_total = isecond_union;

                GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(device_index,
                                                                    GlobalVar.BatteryParameterType.PAR_TOTAL_TIME,
                                                                    fg_bat_static_charge_struct);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_battery_static_calculate_total_charge_time() exception!");
            }
        }

        private void numericUpDown_bat_static_charge_hour_ValueChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;

            // Each spinner updates only its own field and then recomputes the whole total, so the
            // other two fields must already hold their current values.
            fg_bat_static_charge_struct.hour = (Int32)numericUpDown_bat_static_charge_hour.Value;
            fg_battery_static_calculate_total_charge_time();
        }

        private void numericUpDown_bat_static_charge_min_ValueChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;

            fg_bat_static_charge_struct.minute = (Int32)numericUpDown_bat_static_charge_min.Value;
            fg_battery_static_calculate_total_charge_time();
        }

        private void numericUpDown_bat_static_charge_sec_ValueChanged(object sender, EventArgs e)
        {
            if (timer1_first_tick) return;

            fg_bat_static_charge_struct.second = (Int32)numericUpDown_bat_static_charge_sec.Value;
            fg_battery_static_calculate_total_charge_time();
        }

        /// <summary>
        /// Commits all four textbox values in a fixed order: voltage, current, end current, then
        /// capacity.
        /// </summary>
        private void refresh_bat_static_charge_settings()
        {
            fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_VOLTAGE);
            fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CURRENT);
            fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_END_CURRENT);
            fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CAPACITY);
        }

        private void pictureBox_bat_static_charge_start_Click(object sender, EventArgs e)
        {
            // Clicking a PictureBox does not take focus from the textbox, so its Leave handler may
            // not have run. Committing every box first makes sure the test starts with the text
            // currently shown.
            refresh_bat_static_charge_settings();
            fg_battery_test_start_click_handler();
        }

        private void pictureBox_bat_static_charge_start_MouseHover(object sender, EventArgs e)
        {
            // The start icon only changes while the generator is stopped: solid green on hover,
            // light green on leave.
            if (!fg_is_running)
            {
                pictureBox_bat_static_charge_start.Image = Properties.Resources.button_play_solid_green_x48;
            }
        }

        private void pictureBox_bat_static_charge_start_MouseLeave(object sender, EventArgs e)
        {
            if (!fg_is_running)
            {
                pictureBox_bat_static_charge_start.Image = Properties.Resources.button_play_light_green_x48;
            }
        }

        private void pictureBox_bat_static_charge_pause_Click(object sender, EventArgs e)
        {
            fg_battery_test_pause_click_handler();
        }

        private void pictureBox_bat_static_charge_pause_MouseHover(object sender, EventArgs e)
        {
            // The pause icon reacts only while running, switching between solid and light black.
            if (fg_is_running)
            {
                pictureBox_bat_static_charge_pause.Image = Properties.Resources.button_pause_black_x48;
            }
        }

        private void pictureBox_bat_static_charge_pause_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running)
            {
                pictureBox_bat_static_charge_pause.Image = Properties.Resources.button_pause_light_black_x48;
            }
        }

        private void pictureBox_bat_static_charge_stop_Click(object sender, EventArgs e)
        {
            fg_battery_test_stop_click_handler();
        }

        private void pictureBox_bat_static_charge_stop_MouseHover(object sender, EventArgs e)
        {
            // The stop icon reacts while running or when fg_battery_test_running_status equals 5.
            // Otherwise it keeps whatever image it already has.
            if (fg_is_running || (5 == fg_battery_test_running_status))
            {
                pictureBox_bat_static_charge_stop.Image = Properties.Resources.button_stop_solid_red_x48;
            }
        }

        private void pictureBox_bat_static_charge_stop_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running || (5 == fg_battery_test_running_status))
            {
                pictureBox_bat_static_charge_stop.Image = Properties.Resources.button_stop_light_red_x48;
            }
        }

        private void textBox_bat_dynamic_test_charge_end_current_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digits-and-separators filter as the static charge voltage box, applied to the
            // dynamic test end current box.
            if (!char.IsControl(e.KeyChar)
            && !char.IsDigit(e.KeyChar)
            && (e.KeyChar != '.') && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }

        #endregion

        #endregion
    }

    #endregion Function Gen class definition
}
