/*
 * Handles one multi-device form's inputs for Sandia PV curves (reset, calculate, view, save,
 * load), DIN EN 50530 and battery dynamic-test inputs, output-mode selection, the script run log,
 * master/slave status and bulk preset writes. Text boxes commit their value through the
 * fg_*_set_user_input or set_one_parameter helpers, either on Enter or when focus leaves the box.
 * Handlers share form fields such as fg_sandia_struct, fg_en50530_struct and
 * selected_device_index, and reach devices through GlobalVar.mDeviceInfo and GlobalVar write
 * helpers. The preset writers walk dataGridView_multi and send to each connected row whose
 * Slave_Select cell is checked, then reread and redraw only the selected device's presets. Most
 * methods catch exceptions and only write a Debug line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Diagnostics;     // for Debug
using System.Resources;
using System.Threading.Tasks; // for Task
using Microsoft.Win32;

namespace Easy_Power
{
    // Inherits from the Form class
    public partial class MultiControl : Form
    {       
        // reset button (*** Multi - Sandia ***)
        private void button_sandia_advanced_reset_Click(object sender, EventArgs e)
        {
            // Restores the five Sandia inputs to fixed defaults: 1000 for both irradiance fields,
            // 25 for both temperatures and -0.38 for beta. The struct is written first, so the
            // textboxes and the pushes below all use the same values.
            fg_sandia_struct.irradiance_ref = 1000f;
            fg_sandia_struct.irradiance = 1000f;
            fg_sandia_struct.temperature_ref = 25f;
            fg_sandia_struct.temperature = 25f;
            fg_sandia_struct.beta = -0.38f;

            string str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0f, fg_sandia_struct.irradiance_ref);
            textBox_sandia_irradiance_ref.Text = str;

            str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0f, fg_sandia_struct.irradiance);
            textBox_sandia_irradiance.Text = str;

            str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0f, fg_sandia_struct.temperature_ref);
            textBox_sandia_temperature_ref.Text = str;

            str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0f, fg_sandia_struct.temperature);
            textBox_sandia_temperature.Text = str;

            // 7 decimal places
            str = GlobalVar.get_string_with_specific_decimal_point(7, fg_sandia_struct.beta);
            // Beta is shown with a fixed 7 decimals rather than the type-based rule used for the
            // other fields, so -0.38 is displayed as -0.3800000.
            textBox_sandia_beta.Text = str;

            // *** save to global var ***
            fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.BETA);
            // Pushes each restored value one parameter at a time, in this order: BETA, the
            // irradiance pair, then the temperature pair. Leaving out a call would reset that
            // value on screen and in fg_sandia_struct, but it would not be applied through
            // fg_sandia_set_one_parameter.
            fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.IRRAD_REF);
            fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.IRRAD);
            fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.TEMPERA_REF);
            fg_sandia_set_one_parameter(GlobalVar.FgSandiaUserInputType.TEMPERA);
        }

        // calculate button (*** Multi - Sandia ***)
        private void btn_sandia_calculate_Click(object sender, EventArgs e)
        {
            // The calculation runs synchronously inside the click handler, so the form does not
            // respond until it returns.
            try
            {
                // The caption is saved so it can be put back afterwards; meanwhile the button
                // shows the localized calculating word followed by "...".
                string strForBtn = btn_sandia_calculate.Text;
                btn_sandia_calculate.Text = GlobalVar.language_general_calculating + "...";

                // The result is kept in GlobalVar.fg_table_calculate_OK_sandia rather than in a
                // local variable, so it outlives this handler.
                GlobalVar.fg_table_calculate_OK_sandia = GlobalVar.mDeviceInfo.fg_sandia_do_calculation(selected_device_index);

                if (GlobalVar.fg_table_calculate_OK_sandia)
                {
                    // Show and Save are enabled only after a successful calculation, since both
                    // read GlobalVar.dTable_sandia.
                    btn_sandia_show.Enabled = true;
                    btn_sandia_save.Enabled = true;
                    
                    // read Uoc and Isc
                    if (fg_sandia_struct.use_ff)
                        fg_sandia_get_uoc_isc_from_csv_file();
                    
                    // When use_ff is set, Uoc and Isc are read from a CSV first. The result CSV is
                    // then read using the form's nominal current. A failed read is only logged;
                    // the code still copies the calculated values and reports success.
                    bool ret = GlobalVar.fg_sandia_read_csv_file_for_data(GlobalVar.fg_sandia_calculate_result_csv_file_name, multi_nominal_current);
                    if (!ret)
                        Debug.WriteLine("### Multi ### fg_sandia_read_csv_file_for_data() error!");
                    
                    // The four calculated operating points in fg_sandia_struct become the global
                    // PV table values. They are copied even when the CSV read above failed.
                    GlobalVar.g_fg_pvTable_UMPP = fg_sandia_struct.calculated_umpp;
                    GlobalVar.g_fg_pvTable_IMPP = fg_sandia_struct.calculated_impp;
                    GlobalVar.g_fg_pvTable_UOC = fg_sandia_struct.calculated_uoc;
                    GlobalVar.g_fg_pvTable_ISC = fg_sandia_struct.calculated_isc;

                    MessageBox.Show(GlobalVar.language_fg_table_calculate_success);
                }
                else
                    MessageBox.Show(GlobalVar.language_fg_error_parameter);

                // The original caption is restored on both the success and the error-message path.
                btn_sandia_calculate.Text = strForBtn;
            }
            catch
            {
                Debug.WriteLine("### Multi ### btn_sandia_calculate_Click() exception!");
            }
        }

        // show button (*** Multi - Sandia ***)
        private void btn_sandia_show_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a modeless chart window for the selected device over
                // GlobalVar.dTable_sandia. Setting Owner keeps it above this form and closes it
                // together with this form.
                FrmXYZoomScroll fFrmXYZoomScroll_multi = new FrmXYZoomScroll(selected_device_index, false, GlobalVar.dTable_sandia);
                fFrmXYZoomScroll_multi.Owner = this;
                fFrmXYZoomScroll_multi.Show();
            }
            catch
            {
                Debug.WriteLine("### Multi ### btn_sandia_show_Click() exception!");
            }
        }

        // Save button (*** Multi - Sandia ***)
        private void btn_sandia_save_Click(object sender, EventArgs e)
        {
            try
            {
                // In demo mode nothing is saved and no dialog appears.
                if (GlobalVar.boolDemoMode) return;

                string str = "";

                // The dialog starts from the last saved path. If there is none, it opens the
                // public documents folder. If that file still exists, it opens its folder with its
                // file name. If the file is gone, it opens only its folder.
                if ("" == fg_sandia_user_save_csv_file_name)
                {
                    // set saveFileDialog_arbitrary's InitialDirectory
                    this.saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    this.saveFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_sandia_user_save_csv_file_name))
                {
                    this.saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_sandia_user_save_csv_file_name);
                    this.saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_sandia_user_save_csv_file_name);
                }
                else
                {
                    this.saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_sandia_user_save_csv_file_name);
                    this.saveFileDialog_arbitrary.FileName = "";
                }
               
                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    Stream Sandia_stream;
                    // For a save dialog, OpenFile creates or truncates the chosen file. The stream
                    // is closed at once, and the data is written separately below.
                    if ((Sandia_stream = saveFileDialog_arbitrary.OpenFile()) != null)
                    {
                        Sandia_stream.Close();
                    }
                    else
                    {
                        Debug.WriteLine("### Multi ### Sandia save file error!");
                    }

                    // different name for inner data structure
                    fg_sandia_user_save_csv_file_name = saveFileDialog_arbitrary.FileName;

                    // The chosen path is remembered first so the next Save starts there.
                    // File.Create then empties the file again before the writer opens it.
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();

                    // Writes one formatted current value per line, 4096 lines for table indices 0
                    // to 4095, each scaled by multi_nominal_current. dTable_sandia is expected to
                    // hold at least 4096 entries; otherwise the catch below only logs.
                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        for (int i = 0; i <= 4095; i++)
                        {
                            str = GlobalVar.get_string_with_right_digit_point(
                                                                GlobalVar.Output_Type.Current,
                                                                multi_nominal_current,
                                                                (float)GlobalVar.dTable_sandia[i]);
                            tw.WriteLine(str);
                        }

                        tw.Close();
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### btn_sandia_save_Click() exception!");
            }
        }

        // start button (*** Multi - Sandia ***)
        private void pictureBox_sandia_start_Click(object sender, EventArgs e)
        {

            multi_start_handler();
        }

        // stop button (*** Multi - Sandia ***)
        private void pictureBox_sandia_stop_Click(object sender, EventArgs e)
        {

            multi_stop_handler();
        }

        // load button (*** Multi - Sandia ***)
        private void btn_sandia_load_Click(object sender, EventArgs e)
        {
            // The button stays disabled for the whole load and is re-enabled at the end, whatever
            // the outcome.
            btn_sandia_load.Enabled = false;
            
            bool loadOK = multi_load_setup_to_all();

            // Only after a successful load is the Sandia Uoc written as the voltage preset to
            // every selected device.
            if (loadOK)
                fg_set_preset_voltage(fg_sandia_struct.uoc); // send Uoc to all

            btn_sandia_load.Enabled = true;
        }

        /*** par value changed ***/

        // (*** Multi - Sim ***)
        private void textBox_simulation_up_percent_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the value. Handled and SuppressKeyPress keep the key from reaching the
            // textbox, so no newline is inserted and no beep sounds.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_up_percent);
            }
        }

        // (*** Multi - Sim ***)
        private void textBox_simulation_up_percent_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits as well, so a value confirmed with Enter is submitted a
            // second time when focus moves on.
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_up_percent);
        }

        // Battery dynamic test (*** Multi - Bat-Dyn ***)
        private void textBox_bat_dynamic_test_rest_time1_KeyDown(object sender, KeyEventArgs e)
        {
            // The rest-time and power boxes below follow the same pattern: Enter and Leave both
            // commit through fg_battery_dynamic_test_set_user_input, each with its own input type.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.REST_TIME1);
            }
        }

        // Battery dynamic test (*** Multi - Bat-Dyn ***)
        private void textBox_bat_dynamic_test_rest_time1_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.REST_TIME1);
        }

        // Battery dynamic test (*** Multi - Bat-Dyn ***)
        private void textBox_bat_dynamic_test_rest_time2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.REST_TIME2);
            }
        }

        // Battery dynamic test (*** Multi - Bat-Dyn ***)
        private void textBox_bat_dynamic_test_rest_time2_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.REST_TIME2);
        }

        // (*** Multi - Bat-Dyn ***)
        private void checkBox_bat_dynamic_test_charge_cp_enable_CheckedChanged(object sender, EventArgs e)
        {
            // While multi_timer_first_tick is set, checkbox changes are ignored and nothing is
            // written back.
            if (multi_timer_first_tick) return;

            // The struct flag, the charge-power box's enabled state and the pushed parameter all
            // follow the checkbox. Charge power can therefore be typed only while constant-power
            // charge is on.
            fg_bat_dynamic_test_struct.charge_enable_cp = checkBox_bat_dynamic_test_charge_cp_enable.Checked;

            textBox_bat_dynamic_test_charge_power.Enabled = checkBox_bat_dynamic_test_charge_cp_enable.Checked;

            fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_ENABLE_CP);
        }

        // (*** Multi - Bat-Dyn ***)
        private void checkBox_bat_dynamic_test_discharge_cp_enable_Click(object sender, EventArgs e)
        {
            // This handler is wired to Click rather than CheckedChanged. It runs on user clicks
            // only and has no first-tick guard, because setting Checked from code does not raise
            // Click.
            fg_bat_dynamic_test_struct.discharge_enable_cp = checkBox_bat_dynamic_test_discharge_cp_enable.Checked;

            textBox_bat_dynamic_test_discharge_power.Enabled = checkBox_bat_dynamic_test_discharge_cp_enable.Checked;

            fg_battery_dynamic_test_set_one_parameter(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_ENABLE_CP);
        }

        // Battery dynamic test - charge power textbox (*** Multi - Bat-Dyn ***)
        private void textBox_bat_dynamic_test_charge_power_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_POWER);
            }
        }

        // (*** Multi - Bat-Dyn ***)
        private void textBox_bat_dynamic_test_charge_power_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.CHARGE_POWER);
        }

        // Battery dynamic test - discharge power textbox (*** Multi - Bat-Dyn ***)
        private void textBox_bat_dynamic_test_discharge_power_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_POWER);
            }
        }

        // (*** Multi - Bat-Dyn ***)
        private void textBox_bat_dynamic_test_discharge_power_Leave(object sender, EventArgs e)
        {
            fg_battery_dynamic_test_set_user_input(GlobalVar.BatteryDynamicTestUserInputType.DISCHARGE_POWER);
        }
        // *** Multi - Bat-Dyn end ***

        // *** Multi - EN ***
        private void checkBox_din_en_50530_enable_interpolation_CheckedChanged(object sender, EventArgs e)
        {
            // The same first-tick guard as the charge checkbox: nothing is stored or sent while
            // multi_timer_first_tick is set.
            if (multi_timer_first_tick) return;

            try
            {
                // Stores the new flag and pushes it as a sequence parameter before the device
                // commands below.
                fg_en50530_struct.enable_interpolation = checkBox_din_en_50530_enable_interpolation.Checked;

                fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Enable_interpolation);

                // remote on
                bool sndCmdOK = multi_remote_on_off_for_all_checked_devices(0xFF00);
                // Remote mode is first switched on (0xFF00) for all checked devices. A failure is
                // only logged, and the interpolation command is still sent.
                if (!sndCmdOK)
                    Debug.WriteLine("### Multi ### checkBox_din_en_50530_enable_interpolation_CheckedChanged() Remote on NG!");

                // The command is built in a 1024-byte scratch buffer. The builder returns the
                // frame length, and only that many bytes are copied out, so the send gets an
                // exact-length frame. The value is 0xFF00 when interpolation is enabled and 0
                // otherwise.
                byte[] request = new byte[1024];
                ushort ena_ip = 0; // disable
                if (fg_en50530_struct.enable_interpolation)
                    ena_ip = 0xFF00;

                int reqLen = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 5,
                                                                        12005, ena_ip, request);
                byte[] cmd = new byte[reqLen];
                Array.Copy(request, 0, cmd, 0, reqLen);
                sndCmdOK = multi_fg_send_cmd_to_all_checked_devices_bytes(cmd);
                if (!sndCmdOK)
                    Debug.WriteLine("### Multi ### checkBox_din_en_50530_enable_interpolation_CheckedChanged() MOD_ADDR_PV_INTERPOLATION_ON NG!");
            }
            catch
            {
                Debug.WriteLine("### Multi ### checkBox_din_en_50530_enable_interpolation_CheckedChanged() exception!");
            }
        }
        // *** Multi - EN end ***

        // *** Multi - Combo Box UI ***
        private void comboBox_output_select_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;

            // Index 0 selects simulation mode (true); any other index selects EL mode (false).
            if (comboBox_output_select.SelectedIndex == 0)
                multi_output_select = true; // simulation mode
            else
                multi_output_select = false; // EL mode

            // Global_V / Global var synchronization
            GlobalVar.mDeviceInfo.setOutputSelect(selected_device_index, multi_output_select);

            // The change is only flagged here; no layout is redrawn in this handler.
            multi_output_left_right_change = true;
        }

        void set_preset_power_as_remote_off_for_ps2000()
        {
            // Hides the spin buttons, which are the numeric box's first child control, and turns
            // Visible off and on so the box repaints without them. The box becomes read-only with
            // white text on green. The OPP box becomes read-only on a light grey background.
            numericUpDown_preset_power.Controls[0].Visible = false;  // set 1 - make the up/down displayed - disappear
            numericUpDown_preset_power.Visible = false;              // set 2 - make the up/down displayed - disappear
            numericUpDown_preset_power.Visible = true;               // make the numericUpDown_preset_power visible again
            numericUpDown_preset_power.ReadOnly = true;
            numericUpDown_preset_power.BackColor = Color.FromArgb(0, 190, 66);
            numericUpDown_preset_power.ForeColor = Color.White;

            textBox_OPP.ReadOnly = true;
            textBox_OPP.BackColor = Color.WhiteSmoke;
        }
        // *** Multi - Combo Box UI end ***

        // *** Multi - Log ***
        void script_refresh_ui() // single ver. - for 1 channel devices
        {
            // Starts as true so that, for an unrecognised state, the file and delay controls stay
            // enabled.
            bool is_stop_or_finish = true;

            try
            {
                // Reads the current state and command type from device info. The event to react to
                // comes from script_start_stop_event, which this method reads but does not change.
                script_start_stop_state = GlobalVar.mDeviceInfo.getScriptStartStopState(selected_device_index);               
                script_cmd_type = GlobalVar.mDeviceInfo.getScriptCmdType(selected_device_index);

                switch (script_start_stop_event)
                {
                    // START and STOP_FINISH both pick the log tab by command type: type 0 shows
                    // tab 1, any other type shows tab 0. PAUSE, NEXT and STOP_FINISH reread the
                    // device's status, preset and actual values and refresh the value text without
                    // the remote check.
                    case (int)GlobalVar.Script_Start_Stop_Event.START:
                        {
                            if (script_cmd_type == 0) tabLog.SelectedIndex = 1;
                            else tabLog.SelectedIndex = 0;

                            break;
                        }
                    case (int)GlobalVar.Script_Start_Stop_Event.PAUSE:
                        {
                            GlobalVar.mDeviceInfo.read_device_status_preset_actual(selected_device_index);
                            fg_refresh_value_text_without_checking_remote();
                            break;
                        }
                    case (int)GlobalVar.Script_Start_Stop_Event.NEXT:
                        {
                            GlobalVar.mDeviceInfo.read_device_status_preset_actual(selected_device_index);
                            fg_refresh_value_text_without_checking_remote();
                            break;
                        }
                    case (int)GlobalVar.Script_Start_Stop_Event.STOP_FINISH:
                        {
                            if (script_cmd_type == 0) tabLog.SelectedIndex = 1;
                            else tabLog.SelectedIndex = 0;

                            GlobalVar.mDeviceInfo.read_device_status_preset_actual(selected_device_index);
                            fg_refresh_value_text_without_checking_remote();
                            break;
                        }
                    default:
                        Debug.WriteLine("### Multi ### Script event error!");
                        break;
                }


                // The state decides which of start, pause, stop and next can be clicked, each with
                // a matching coloured or grey image. Only RUNNING clears is_stop_or_finish.
                switch (script_start_stop_state)
                {
                    case (int)GlobalVar.Script_Start_Stop_State.READY:
                        {
                            pictureBox_user_file_start.Enabled = true;
                            pictureBox_user_file_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;

                            pictureBox_user_file_pause.Enabled = false; // v1.19 - set false
                            pictureBox_user_file_pause.Image = Easy_Power.Properties.Resources.button_pause_grey_x48;

                            pictureBox_user_file_stop.Enabled = false;
                            pictureBox_user_file_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_grey_x48;

                            pictureBox_user_file_next.Enabled = true; // v1.19 - set true
                            pictureBox_user_file_next.Image = Easy_Power.Properties.Resources.next_black_x48;

                            is_stop_or_finish = true;

                            break;
                        }
                    case (int)GlobalVar.Script_Start_Stop_State.RUNNING:
                        {
                            // While running, only pause and stop can be clicked.
                            pictureBox_user_file_start.Enabled = false;
                            pictureBox_user_file_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;

                            pictureBox_user_file_pause.Enabled = true;
                            pictureBox_user_file_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;

                            pictureBox_user_file_stop.Enabled = true;
                            pictureBox_user_file_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;

                            pictureBox_user_file_next.Enabled = false;// v1.19 - set false
                            pictureBox_user_file_next.Image = Easy_Power.Properties.Resources.next_grey_x48;

                            is_stop_or_finish = false; // v1.19

                            break;
                        }
                    case (int)GlobalVar.Script_Start_Stop_State.PAUSE:
                        {
                            // PAUSE enables the same buttons as READY, start and next, so a paused
                            // script can be resumed or stepped.
                            pictureBox_user_file_start.Enabled = true;
                            pictureBox_user_file_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;

                            pictureBox_user_file_pause.Enabled = false;
                            pictureBox_user_file_pause.Image = Easy_Power.Properties.Resources.button_pause_grey_x48;

                            pictureBox_user_file_stop.Enabled = false;
                            pictureBox_user_file_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_grey_x48;

                            pictureBox_user_file_next.Enabled = true; // v1.19 - set true
                            pictureBox_user_file_next.Image = Easy_Power.Properties.Resources.next_black_x48;

                            is_stop_or_finish = true;

                            break;
                        }
                    case (int)GlobalVar.Script_Start_Stop_State.FINISH:
                        {
                            // FINISH disables all four buttons.
                            pictureBox_user_file_start.Enabled = false;
                            pictureBox_user_file_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;

                            pictureBox_user_file_pause.Enabled = false;
                            pictureBox_user_file_pause.Image = Easy_Power.Properties.Resources.button_pause_grey_x48;

                            pictureBox_user_file_stop.Enabled = false;
                            pictureBox_user_file_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_grey_x48;

                            pictureBox_user_file_next.Enabled = false;// v1.19 - set false
                            pictureBox_user_file_next.Image = Easy_Power.Properties.Resources.button_stop_solid_grey_x48;

                            is_stop_or_finish = true;

                            break;
                        }
                    default:
                        Debug.WriteLine("### Multi ### Script state error!");
                        break;
                }


                // File open, edit, delay and stop-refresh are usable only when no script is
                // running, so the script and its timing cannot be changed mid-run.
                button_user_file_open.Enabled = is_stop_or_finish;
                button_user_file_edit.Enabled = is_stop_or_finish;
                numericUpDown_user_file_delay.Enabled = is_stop_or_finish;

                checkBox_stop_refresh.Enabled = is_stop_or_finish;


                // Scrollbars are hidden while running and restored otherwise. Each log refresh
                // clears both boxes and scrolls them to the end.
                if ((int)GlobalVar.Script_Start_Stop_State.RUNNING == script_start_stop_state)
                {
                    richTextBox_ASCII.ScrollBars = RichTextBoxScrollBars.None;
                    richTextBox_Hex.ScrollBars = RichTextBoxScrollBars.None;
                }
                else
                {
                    richTextBox_ASCII.ScrollBars = RichTextBoxScrollBars.Both;
                    richTextBox_Hex.ScrollBars = RichTextBoxScrollBars.Both;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### script_refresh_ui() exception!");
            }
        }

        void script_show_cmd_log(bool show_all) // single ver.
        {
            string str = "";
            string str1 = "";
            string str4 = "";
            string str2 = "";
            string str3 = "";
            string str5 = "";
            string[] strSplitArr = null;

            // Markers used to split a log entry into its direction prefix and its payload.
            string txSymbolStr = "[TX] - ";
            string rxSymbolStr = "[RX] - ";

            try
            {
                // Reloads the script counters for the selected device from device info. This also
                // refreshes script_start_stop_state, which script_refresh_ui reads.
                script_total_cmd_line_num = GlobalVar.mDeviceInfo.getScriptTotalCmdLineNum(selected_device_index);
                script_loop_forever = GlobalVar.mDeviceInfo.getScriptLoopForever(selected_device_index);
                script_start_stop_state = GlobalVar.mDeviceInfo.getScriptStartStopState(selected_device_index);
                script_cmd_index = GlobalVar.mDeviceInfo.getScriptCmdIndex(selected_device_index);

                label_user_file_current_value.Text = script_cmd_index.ToString();
                // A command index of 0 is shown as the total line count when the event is
                // STOP_FINISH, or when it is START with loop-forever set. For example, a 12-line
                // script that has just finished shows 12 instead of 0.
                if (script_cmd_index == 0)
                {
                    bool autoMax = false;

                    if ((int)GlobalVar.Script_Start_Stop_Event.STOP_FINISH == script_start_stop_event)
                        autoMax = true;
                    else if ((int)GlobalVar.Script_Start_Stop_Event.START == script_start_stop_event)
                    {
                        if (script_loop_forever)
                            autoMax = true;
                    }

                    if (autoMax)
                        label_user_file_current_value.Text = script_total_cmd_line_num.ToString();
                }
                
                // Both boxes are cleared and rebuilt from the device's log lists on every call.
                richTextBox_Hex.Clear();
                richTextBox_ASCII.Clear();

                // --- prepare modbus log start - just for speed up ---
                int log_start_index = 0;
                int log_last_index = 0;
                List<string> lst_modbus_cmd_log = GlobalVar.mDeviceInfo.getCmdLogModbus(selected_device_index);
                List<string> lst_scpi_cmd_log = GlobalVar.mDeviceInfo.getCmdLogScpi(selected_device_index);

                // Normally only the last 30 entries are drawn: with 45 entries that is indices 15
                // to 44, and with 30 or fewer it is all of them. show_all overrides this and draws
                // the whole list.
                if (lst_modbus_cmd_log.Count > 30)
                {
                    log_start_index = lst_modbus_cmd_log.Count - 30;
                    log_last_index = lst_modbus_cmd_log.Count;
                }
                else
                {
                    log_start_index = 0;
                    log_last_index = lst_modbus_cmd_log.Count;
                }

                if (show_all)
                {
                    log_start_index = 0;
                    log_last_index = lst_modbus_cmd_log.Count;
                }

                for (int i = log_start_index; i < log_last_index; i++)
                {
                    str = lst_modbus_cmd_log[i];

                    // Entries containing WAIT, wait or Wait are drawn whole in green. Other
                    // entries are split at the TX or RX marker: the text before it plus the marker
                    // is green, and the payload after it is blue for TX or red for RX. Only the
                    // text up to any second marker is shown. An entry with neither marker is
                    // skipped and logged. Entries are appended as they are, so line breaks must
                    // come from the entries themselves.
                    if (str.Contains("WAIT") || str.Contains("wait") || str.Contains("Wait"))
                    {
                        str5 = str;
                        richTextBox_Hex.SelectionColor = Color.Green;
                        richTextBox_Hex.AppendText(str5);
                    }
                    else if (str.Contains(txSymbolStr))
                    {
                        strSplitArr = str.Split(new[] { txSymbolStr }, StringSplitOptions.None);

                        str1 = strSplitArr[0] + txSymbolStr;
                        str2 = strSplitArr[1];

                        richTextBox_Hex.SelectionColor = Color.Green;
                        richTextBox_Hex.AppendText(str1);

                        richTextBox_Hex.SelectionColor = Color.Blue;
                        richTextBox_Hex.AppendText(str2);
                    }
                    else if (str.Contains(rxSymbolStr))
                    {
                        strSplitArr = str.Split(new[] { rxSymbolStr }, StringSplitOptions.None);

                        str4 = strSplitArr[0] + rxSymbolStr;
                        str3 = strSplitArr[1];

                        richTextBox_Hex.SelectionColor = Color.Green;
                        richTextBox_Hex.AppendText(str4);

                        richTextBox_Hex.SelectionColor = Color.Red;
                        richTextBox_Hex.AppendText(str3);
                    }
                    else
                        Debug.WriteLine("### Multi ### Script modbus log error!");
                }

                // Places the caret at the end and scrolls there so the newest entry is visible.
                // Math.Max keeps the index at 0 for an empty box.
                richTextBox_Hex.SelectionStart = Math.Max(0, richTextBox_Hex.TextLength - 1);
                richTextBox_Hex.ScrollToCaret();
                // --- prepare modbus log end - just for speed up ---

                // --- prepare scpi log start - just for speed up ---
                log_start_index = 0;
                log_last_index = 0;

                // The SCPI list uses the same 30-entry window and show_all rule as the Modbus
                // list, and is drawn into the ASCII box.
                if (lst_scpi_cmd_log.Count > 30)
                {
                    log_start_index = lst_scpi_cmd_log.Count - 30;
                    log_last_index = lst_scpi_cmd_log.Count;
                }
                else
                {
                    log_start_index = 0;
                    log_last_index = lst_scpi_cmd_log.Count;
                }

                if (show_all)
                {
                    log_start_index = 0;
                    log_last_index = lst_scpi_cmd_log.Count;
                }

                for (int i = log_start_index; i < log_last_index; i++)
                {
                    str = lst_scpi_cmd_log[i];

                    // The same colouring rules as in the Modbus loop above.
                    if (str.Contains("WAIT") || str.Contains("wait") || str.Contains("Wait"))
                    {
                        str5 = str;
                        richTextBox_ASCII.SelectionColor = Color.Green;
                        richTextBox_ASCII.AppendText(str5);
                    }
                    else if (str.Contains(txSymbolStr))
                    {
                        strSplitArr = str.Split(new[] { txSymbolStr }, StringSplitOptions.None);

                        str1 = strSplitArr[0] + txSymbolStr;
                        str2 = strSplitArr[1];

                        richTextBox_ASCII.SelectionColor = Color.Green;
                        richTextBox_ASCII.AppendText(str1);

                        richTextBox_ASCII.SelectionColor = Color.Blue;
                        richTextBox_ASCII.AppendText(str2);
                    }
                    else if (str.Contains(rxSymbolStr))
                    {
                        strSplitArr = str.Split(new[] { rxSymbolStr }, StringSplitOptions.None);

                        str4 = strSplitArr[0] + rxSymbolStr;
                        str3 = strSplitArr[1];
                        
                        richTextBox_ASCII.SelectionColor = Color.Green;
                        richTextBox_ASCII.AppendText(str4);

                        richTextBox_ASCII.SelectionColor = Color.Red;
                        richTextBox_ASCII.AppendText(str3);
                    }
                    else
                        Debug.WriteLine("### Multi ### Script scpi log error!");
                }

                richTextBox_ASCII.SelectionStart = Math.Max(0, richTextBox_ASCII.TextLength - 1);
                richTextBox_ASCII.ScrollToCaret();
                // --- prepare scpi log end - just for speed up ---
            }
            catch
            {
                Debug.WriteLine("### Multi ### script_show_cmd_log() exception!");
            }
        }
        // *** Multi - Log end ***

        // *** Multi - Master / Slave ***
        void multi_refresh_master_slave_status()
        {
            try
            {
                // The label shows N/A when advanced master/slave is not supported, and the
                // localized off text when master/slave is disabled. In master mode it shows the
                // master text; otherwise it shows the slave text plus the device's address, such
                // as the slave word followed by " 3" for address 3.
                if (fg_master_slave_adv_support)
                {
                    if (multi_ms_enable)
                    {
                        if (multi_ms_mode) // master
                            label_MS_Mode.Text = GlobalVar.language_general_master;
                        else
                        {
                            int s_addr = GlobalVar.mDeviceInfo.getMaster_Slave_Addr(selected_device_index);
                            string s_addr_str = s_addr.ToString();
                            label_MS_Mode.Text = GlobalVar.language_general_slave + " " + s_addr_str; // slave
                        }
                    }
                    else
                        label_MS_Mode.Text = GlobalVar.language_general_off;
                }
                else
                {
                    label_MS_Mode.Text = "N/A";
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_refresh_master_slave_status() exception!");
            }

        }

        void fg_set_preset_voltage(float uoc)
        {
            // presetV_type is the target passed to write_single_register. The current,
            // sink-current and sink-power writers below differ mainly in this number and in which
            // nominal value they scale by.
            ushort presetV_type = 500;
            ushort percent_value = 0;
            bool ret = true;
            float nominalValue = 0f;

            int device_idx = 0;

            try
            {
                // Walks the device grid in row order and stops at the first row without a Tag, so
                // rows after it are never written.
                foreach (DataGridViewRow rw in dataGridView_multi.Rows)
                {
                    if (rw.Tag == null)
                    {
                        break;
                    }

                    device_idx = (int)rw.Tag;

                    // Rows tagged 9999 and disconnected devices are skipped, but they do not end
                    // the loop.
                    if (9999 == device_idx)
                    {
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(device_idx))
                    {
                        continue;
                    }

                    // Only rows whose Slave_Select cell is checked are written; a null cell value
                    // converts to false.
                    if (Convert.ToBoolean(rw.Cells[(int)GlobalVar.Selected_Item_Index.Slave_Select].Value))
                    {
                        // If remote mode is not already on, each device gets its own remote-on
                        // command (0xFF00) before the write, with a 20 ms pause. Here the pause
                        // comes before the command, whereas the other writers pause after it. Each
                        // pause blocks the UI thread.
                        if (!multi_remote_on)
                        {
                            Thread.Sleep(20);
                            GlobalVar.send_remote_command(device_idx, 0xFF00);
                        }
                        //*******************************//
                        //    write value to instrus     //
                        //*******************************//
                        nominalValue = GlobalVar.mDeviceInfo.getNominalVoltage(device_idx);
                        Thread.Sleep(20);

                        // The real value is converted to a percent of each device's own nominal
                        // voltage, so devices with different ratings receive different raw numbers
                        // for the same Uoc. A failed write is logged and the loop continues.
                        percent_value = GlobalVar.RealValueToPercentValue(uoc, nominalValue);
                        ret = GlobalVar.write_single_register(device_idx, percent_value, presetV_type);

                        if (!ret)
                        {
                            System.Diagnostics.Debug.WriteLine("### Multi ### fg_set_preset_voltage() reply error!");
                        }
                    }
                } // end foreach

                // refresh ui
                GlobalVar.mDeviceInfo.read_device_preset(selected_device_index);
                // Only the selected device's presets are reread and shown, regardless of which
                // devices were written.
                fg_refresh_preset_value_text();

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_set_preset_voltage() exception!");
            }
        } // end fg_set_preset_voltage

        void fg_set_preset_current(float isc)
        {

            // The same walk as fg_set_preset_voltage, but scaled by nominal current, with the 20
            // ms pause after the remote-on command.
            ushort presetC_type = 501;
            ushort percent_value = 0;
            bool ret = true;
            float nominalValue = 0f;

            int device_idx = 0;

            try
            {
                foreach (DataGridViewRow rw in dataGridView_multi.Rows)
                {
                    if (rw.Tag == null)
                    {
                        break;
                    }

                    device_idx = (int)rw.Tag;

                    if (9999 == device_idx)
                    {
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(device_idx))
                    {
                        continue;
                    }

                    if (Convert.ToBoolean(rw.Cells[(int)GlobalVar.Selected_Item_Index.Slave_Select].Value))
                    {
                        if (!multi_remote_on)
                        {
                            GlobalVar.send_remote_command(device_idx, 0xFF00);
                            Thread.Sleep(20);
                        }

                        nominalValue = GlobalVar.mDeviceInfo.getNominalCurrent(device_idx);

                        percent_value = GlobalVar.RealValueToPercentValue(isc, nominalValue);
                        ret = GlobalVar.write_single_register(device_idx, percent_value, presetC_type);

                        if (!ret)
                        {
                            System.Diagnostics.Debug.WriteLine("### Multi ### fg_set_preset_current() reply error!");
                        }
                    }
                } // end foreach

                // refresh ui
                GlobalVar.mDeviceInfo.read_device_preset(selected_device_index);
                fg_refresh_preset_value_text();

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_set_preset_current() exception!");
            }
        } // end fg_set_preset_current

        void fg_set_preset_current_sink(float isc)
        {

            // Sink current is scaled by nominal current like fg_set_preset_current, but it is
            // written to a different target.
            ushort presetC_type = 499;
            ushort percent_value = 0;
            bool ret = true;
            float nominalValue = 0f;

            int device_idx = 0;

            try
            {
                foreach (DataGridViewRow rw in dataGridView_multi.Rows)
                {
                    if (rw.Tag == null)
                    {
                        break;
                    }

                    device_idx = (int)rw.Tag;

                    if (9999 == device_idx)
                    {
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(device_idx))
                    {
                        continue;
                    }

                    if (Convert.ToBoolean(rw.Cells[(int)GlobalVar.Selected_Item_Index.Slave_Select].Value))
                    {
                        if (!multi_remote_on)
                        {
                            GlobalVar.send_remote_command(device_idx, 0xFF00);
                            Thread.Sleep(20);
                        }

                        nominalValue = GlobalVar.mDeviceInfo.getNominalCurrent(device_idx);

                        percent_value = GlobalVar.RealValueToPercentValue(isc, nominalValue);
                        ret = GlobalVar.write_single_register(device_idx, percent_value, presetC_type);

                        if (!ret)
                        {
                            System.Diagnostics.Debug.WriteLine("### Multi ### fg_set_preset_current_sink() reply error!");
                        }
                    }
                } // end foreach

                // refresh ui
                GlobalVar.mDeviceInfo.read_device_preset(selected_device_index);
                fg_refresh_preset_value_text();

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_set_preset_current_sink() exception!");
            }
        } // end fg_set_preset_current_sink

        void fg_set_preset_power_sink(float power)
        {

            // Sink power is scaled by each device's nominal power; otherwise the walk matches the
            // current writers.
            ushort presetC_type = 498;
            ushort percent_value = 0;
            bool ret = true;
            float nominalValue = 0f;

            int device_idx = 0;

            try
            {
                foreach (DataGridViewRow rw in dataGridView_multi.Rows)
                {
                    if (rw.Tag == null)
                    {
                        break;
                    }

                    device_idx = (int)rw.Tag;

                    if (9999 == device_idx)
                    {
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(device_idx))
                    {
                        continue;
                    }

                    if (Convert.ToBoolean(rw.Cells[(int)GlobalVar.Selected_Item_Index.Slave_Select].Value))
                    {
                        if (!multi_remote_on)
                        {
                            GlobalVar.send_remote_command(device_idx, 0xFF00);
                            Thread.Sleep(20);
                        }

                        nominalValue = GlobalVar.mDeviceInfo.getNominalPower(device_idx);

                        percent_value = GlobalVar.RealValueToPercentValue(power, nominalValue);
                        ret = GlobalVar.write_single_register(device_idx, percent_value, presetC_type);

                        if (!ret)
                        {
                            System.Diagnostics.Debug.WriteLine("### Multi ### fg_set_preset_power_sink() reply error!");
                        }
                    }
                } // end foreach

                // refresh ui
                GlobalVar.mDeviceInfo.read_device_preset(selected_device_index);
                fg_refresh_preset_value_text();

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_set_preset_power_sink() exception!");
            }
        } // fg_set_preset_power_sink

        void multi_din_en_50530_sync_uoc_umpp_isc_impp(GlobalVar.DinEn50530UserInputType type, float value_f)
        {
            string strForTB = "";
            float umpp_f = 0f;
            float impp_f = 0f;

            float ffu = 0f;
            float ffi = 0f;

            try
            {
                // Derives an MPP value from an open-circuit or short-circuit input using a fill
                // factor chosen by technology. Technology 0 uses the user's ffu or ffi from
                // fg_en50530_struct; 1 uses 0.8 for voltage and 0.9 for current; 2 uses 0.72 and
                // 0.8. Any other technology leaves the factor at 0, so the result is 0.
                switch (type)
                {
                    case (GlobalVar.DinEn50530UserInputType.Input_uoc):
                        {
                            if (fg_en50530_struct.technology == 0)
                                ffu = fg_en50530_struct.ffu;
                            else if (1 == fg_en50530_struct.technology)
                                ffu = 0.8f;
                            else if (2 == fg_en50530_struct.technology)
                                ffu = 0.72f;

                            // For example, Uoc 40 V with technology 1 gives Umpp 40 × 0.8 = 32 V.
                            // The value is stored, passed with the input type to
                            // fg_din_en_50530_sync_umpp_impp, and shown in the Umpp box formatted
                            // against the nominal voltage.
                            umpp_f = value_f * ffu;
                            fg_en50530_struct.simulation_umpp = umpp_f;
                            fg_en50530_struct.simulation_umpp = umpp_f; // sync to global

                            fg_din_en_50530_sync_umpp_impp(type, umpp_f);

                            strForTB = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_umpp);
                            textBox_din_en_50530_simulation_umpp.Text = strForTB;

                            break;
                        }
                    case (GlobalVar.DinEn50530UserInputType.Input_isc):
                        {
                            if (fg_en50530_struct.technology == 0)
                                ffi = fg_en50530_struct.ffi;
                            else if (1 == fg_en50530_struct.technology)
                                ffi = 0.9f;
                            else if (2 == fg_en50530_struct.technology)
                                ffi = 0.8f;

                            // For example, Isc 10 A with technology 2 gives Impp 10 × 0.8 = 8 A,
                            // which is stored, synced and shown formatted against the form's
                            // nominal current.
                            impp_f = value_f * ffi;
                            fg_en50530_struct.simulation_impp = impp_f;
                            fg_en50530_struct.simulation_impp = impp_f; // sync to global

                            fg_din_en_50530_sync_umpp_impp(type, impp_f);

                            strForTB = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.simulation_impp);
                            textBox_din_en_50530_simulation_impp.Text = strForTB;

                            break;
                        }

                    // Any input type other than Uoc or Isc changes nothing and is only logged.
                    default:
                        Debug.WriteLine("### Multi ### multi_din_en_50530_sync_uoc_umpp_isc_impp() type error!");
                        break;
                }

            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_din_en_50530_sync_uoc_umpp_isc_impp() exception!");
            }
        }


    } // end class MultiControl
} // end namespace Easy_Power
