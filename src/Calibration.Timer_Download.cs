/*
 * Drives the calibration window's periodic status polling, its device reads and its backup and
 * save files. timer1_Tick does the work: on its first pass it initializes the UI, writes the daily
 * and golden-default calibration backups if they are missing, and shows an optional warning. On
 * every pass it then polls remote, access, operation mode and state values from
 * GlobalVar.mDeviceInfo. calibration_refresh_ui_by_status_change compares these against the
 * *_previous fields, and the tick copies the current values into those fields only after that
 * refresh. The download handlers send fixed command strings through small register readers that
 * return a default value when a reply fails.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class Calibration : Form
    {
        /// <summary>
        /// Updates only the controls whose driving value changed since the last tick, by comparing
        /// each current field with its *_previous copy. For that reason it must run before
        /// timer1_Tick overwrites the *_previous fields. The value text and the actual value are
        /// refreshed at the end of every call, whether or not anything changed.
        /// </summary>
        private void calibration_refresh_ui_by_status_change()
        {
            try
            {
                // A disconnected device sets the mode label to off, shows a message and returns at
                // once. All later comparisons and the value refreshes are skipped for this pass.
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    label_Mode.Text = GlobalVar.language_general_off;
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_general_detect_disconnect);
                    return;
                }

                if (calibration_device_state_previous != calibration_device_state)
                {
                    // Any set bit under the mask sends the display to the alarm path. For example,
                    // a state of 0x00008000 ANDed with 0x3FFF8000 is nonzero, while a state of
                    // 0x00007FFF gives zero and goes straight to the on/off display.
                    if ((calibration_device_state & 0x3FFF8000u) != 0)
                    {
                        // The alarm display without the LED is used only when detection alarms are
                        // set for this device. Otherwise the plain on/off LED display is kept even
                        // though state bits are set.
                        if (GlobalVar.is_alarm_set_for_detection(device_index))
                        {
                            show_ack_alarm_without_led();
                        }
                        else
                        {
                            show_on_off_with_led();
                        }
                    }
                    else
                    {
                        show_on_off_with_led();
                    }
                    label_Mode.Text = GlobalVar.get_device_mode(device_index);
                    label_Error.Text = GlobalVar.get_device_error(device_index);
                }

                // Devices with this flag also report a second state word and the semi_f47 flag,
                // and both are checked the same way as the first state word.
                if (calibration_device_10000_support)
                {
                    if (calibration_device_state_2_previous != calibration_device_state_2)
                    {
                        // Only the two lowest bits of the second state word are tested. A value of
                        // 4, for example, gives 0 and shows the on/off LED display.
                        if ((calibration_device_state_2 & 3u) != 0)
                        {
                            if (GlobalVar.is_alarm_set_for_detection(device_index))
                            {
                                show_ack_alarm_without_led();
                            }
                            else
                            {
                                show_on_off_with_led();
                            }
                        }
                        else
                        {
                            show_on_off_with_led();
                        }
                        label_Mode.Text = GlobalVar.get_device_mode(device_index);
                        label_Error.Text = GlobalVar.get_device_error(device_index);
                    }
                    // A change of the semi_f47 flag in either direction re-reads all nominal
                    // values and warns the user. The message box blocks the tick until it is
                    // dismissed.
                    if (calib_semi_f47_active_previous != calib_semi_f47_active)
                    {
                        GlobalVar.mDeviceInfo.read_all_nominal_values(device_index);
                        System.Windows.Forms.MessageBox.Show(GlobalVar.language_general_warning_semi_power_rating_change);
                    }
                }

                if (calibration_accessMode_previous != calibration_accessMode)
                {
                    // Leaving the Buffered_Analogue access mode turns the remote button back on,
                    // because that mode disables it further below.
                    if (calibration_accessMode_previous == (int)GlobalVar.Device_Access_Mode.Buffered_Analogue)
                    {
                        button_remote.Enabled = true;
                    }
                    label_Access.Text = GlobalVar.get_access_string(calibration_accessMode);
                }

                // The preset fields are editable only while remote is on and no calibration runs.
                if (calibration_remote_on_previous != calibration_remote_on || calibration_running_previous != calibration_running)
                    calibration_set_input_mode_by_remote_and_status();

                // When remote changes, the access mode is read again directly from the device
                // rather than taken from the polled field. The same tick may therefore see a newer
                // access mode than the one compared above.
                if (calibration_remote_on_previous != calibration_remote_on)
                {
                    calibration_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                    label_Access.Text = GlobalVar.get_access_string(calibration_accessMode);

                    // The button text names the opposite action: with remote on it offers remote
                    // off, and with remote off it offers remote on.
                    if (calibration_remote_on)
                    {
                        button_remote.Text = GlobalVar.language_terminal_remote_off;
                    }
                    else
                    {
                        button_remote.Text = GlobalVar.language_terminal_remote_on;
                    }

                    if (calibration_accessMode == (int)GlobalVar.Device_Access_Mode.Buffered_Analogue)
                    {
                        button_remote.Enabled = false;
                    }
                    else
                    {
                        button_remote.Enabled = true;
                    }

                    // The output on/off button and both LED pictures accept input only while
                    // remote is on.
                    button_OnOff.Enabled = calibration_remote_on;
                    pictureBox_on_green.Enabled = calibration_remote_on;
                    pictureBox_off_red.Enabled = calibration_remote_on;
                }

                calibration_refresh_value_text();
                calibration_refresh_actual_value();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_refresh_ui_by_status_change() exception!");
            }
        }

        /// <summary>
        /// Shows a live measured value only while a calibration is running. Which value appears
        /// depends on the selected tab and, on the PSB9k tab, on the calibration type and step.
        /// When calibration is not running nothing is read or changed.
        /// </summary>
        private void calibration_refresh_actual_value()
        {
            try
            {
                float actual_value = 0;
                bool auto_show_res_event = false;

                if (calibration_running)
                {
                    if (tabControl_calibration.SelectedTab == tabControl_calibration.TabPages[calib_tabPage_name_basic])
                    {
                        // On the basic tab a value is read and shown only when the preset-actual
                        // setting equals 1. It is shown unrounded through float.ToString.
                        if (1 == calibration_device_calib_preset_actual)
                        {
                            actual_value = calibration_basic_read_actual_value_no_rounding();
                            textBox_basic_measured_value.Text = actual_value.ToString();
                        }
                    }
                    else if (tabControl_calibration.SelectedTab == tabControl_calibration.TabPages[calib_tabPage_name_psb9k])
                    {
                        switch (calibration_psb9k_type_index)
                        {
                            case PSB9k_Calibration_index.uout_uset:
                            case PSB9k_Calibration_index.uout_rmax:
                            case PSB9k_Calibration_index.u_in_out:
                            case PSB9k_Calibration_index.res_vref:
                                // For these four types the value is shown only at step_1. The flag
                                // stays false at any other step, so the label keeps its previous
                                // text.
                                if (PSB9k_calibration_step_index.step_1 == calibration_psb9k_step_index)
                                {
                                    auto_show_res_event = true;
                                }
                                break;
                            // These types never show a live value here. They are listed so that
                            // the default branch logs only indexes that appear in no list.
                            case PSB9k_Calibration_index.uint_off:
                            case PSB9k_Calibration_index.iint_off:
                            case PSB9k_Calibration_index.iout_low:
                            case PSB9k_Calibration_index.iout_high:
                            case PSB9k_Calibration_index.pout:
                            case PSB9k_Calibration_index.i_in_out:
                            case PSB9k_Calibration_index.res_recip:
                                break;
                            default:
                                Debug.WriteLine("### Calibration ### calibration_refresh_actual_value() psb9k type error!");
                                break;
                        }
                        if (auto_show_res_event)
                        {
                            actual_value = calibration_psb_read_actual_value_no_rounding();
                            string actual_value_string = "";
                            // Each of the three accepted V_A_W values formats the reading as a
                            // voltage with the digits of the nominal voltage. Any other value
                            // leaves actual_value_string empty, so the label is cleared.
                            if (calibration_device_calib_V_A_W == 0)
                            {
                                actual_value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, calibration_nominal_voltage, actual_value);
                            }
                            else if (1 == calibration_device_calib_V_A_W)
                            {
                                actual_value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, calibration_nominal_voltage, actual_value);
                            }
                            else if (2 == calibration_device_calib_V_A_W)
                            {
                                actual_value_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, calibration_nominal_voltage, actual_value);
                            }
                            label_psb9k_actual_value.Text = actual_value_string;
                        }
                        // The plus/minus adjustment panel can be used only while the automatic
                        // search timer is stopped, and this is re-evaluated on every pass in which
                        // calibration is running on this tab.
                        panel_psb9k_plus_minus.Enabled = !timer_auto_search.Enabled;
                    }
                    else
                    {
                        // The PSB10k tab has no live value in this method. A selected tab that
                        // matches none of the three names is only logged.
                        if (tabControl_calibration.SelectedTab != tabControl_calibration.TabPages[calib_tabPage_name_psb10k])
                        {
                            System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_refresh_actual_value() tabpage error!");
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_refresh_actual_value() exception!");
            }
        }

        /// <summary>
        /// Prepares the UI without touching the device. It forces remote off, sets the operation
        /// mode to true and clears both state words, then runs the full refresh with these fixed
        /// values.
        /// </summary>
        private void calibration_init_ui_for_demo_mode()
        {
            try
            {
                calibration_remote_on = false;
                calibration_op_mode = true;
                calibration_device_state = 0;
                calibration_device_state_2 = 0;
                calibration_refresh_ui_by_status();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_init_ui_for_demo_mode() exception!");
            }
        }

        /// <summary>
        /// Seeds the current fields from the device and runs the full refresh. The second state
        /// word is read only for devices with the 10000 flag. The *_previous fields are not set
        /// here; timer1_Tick sets them after its change-based refresh.
        /// </summary>
        private void calibration_init_ui()
        {
            try
            {
                calibration_remote_on = GlobalVar.get_remote_on(device_index);
                calibration_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                calibration_op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);
                calibration_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);

                if (calibration_device_10000_support)
                {
                    calibration_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);
                }
                calibration_refresh_ui_by_status();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_init_ui() exception!");
            }
        }

        /// <summary>
        /// Polls the device once per tick. The timer is switched off at the start of the work and
        /// switched back on only at the end of a completed pass, so a pass never overlaps the next.
        /// Early returns and exceptions leave the timer off.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // While a device search with open function is running, the tick does nothing. The
                // timer remains enabled, so it tries again on the next tick.
                if (GlobalVar.search_with_open_function)
                {
                    return;
                }

                bool ke_ver_support = false;

                // For devices with the 10000 flag, the firmware version is compared against 208
                // through KE_ver_greater_than_set_version. If that check fails, the start button
                // is disabled, a warning is shown and the form closes. The timer stays off in that
                // case.
                if (calibration_device_10000_support)
                {
                    timer1.Enabled = false;
                    ke_ver_support = GlobalVar.KE_ver_greater_than_set_version(208, device_index);
                    if (!ke_ver_support)
                    {
                        button_device_10k_start.Enabled = false;
                        System.Windows.Forms.MessageBox.Show(GlobalVar.language_calib_warning_ke_ver);
                        this.Close();
                        return;
                    }
                }

                timer1.Enabled = false;

                // First-pass work runs once per form instance and is guarded by
                // calibration_first_timer_tick, which is cleared immediately so that a later
                // exception cannot repeat it.
                if (calibration_first_timer_tick)
                {
                    calibration_first_timer_tick = false;
                    if (calibration_device_10000_support)
                    {
                        calibration_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);
                    }
                    calibration_init_ui();

                    // Sends the remote command value 65280 to the device once, after the UI has
                    // been initialized.
                    GlobalVar.send_remote_command(device_index, 65280);

                    string date_string;
                    date_string = GlobalVar.calibration_get_daily_backup_file_name(device_index);
                    // The daily backup path is stored globally, so other code that reads
                    // calibration_daily_backup_file_name sees the name built here under the public
                    // documents calibration folder.
                    GlobalVar.calibration_daily_backup_file_name = GlobalVar.USER_PUBLIC_DOC + "\\calibration\\" + date_string;

                    try
                    {
                        string saveto_path = GlobalVar.USER_PUBLIC_DOC + "\\calibration";
                        if (!System.IO.Directory.Exists(saveto_path))
                        {
                            DirectoryInfo l_DirectoryInfo = System.IO.Directory.CreateDirectory(saveto_path);
                        }
                        // A backup is written only when no file with the .cal name exists yet, so
                        // at most one daily backup is created per generated name. It is written as
                        // an .ini file, with the name produced by replacing ".cal", and then
                        // converted to the .cal file. A failed device read writes nothing and only
                        // logs.
                        if (!System.IO.File.Exists(GlobalVar.calibration_daily_backup_file_name))
                        {
                            bool bret = GlobalVar.mDeviceInfo.read_calibration_data_from_device(device_index);
                            if (!bret)
                            {
                                System.Diagnostics.Debug.WriteLine("### Calibration ### Read calibration data from device error 1!");
                            }
                            else 
                            {
                                String outputFilePath = GlobalVar.calibration_daily_backup_file_name.Replace(".cal", ".ini");
                                // File.Create followed by Dispose creates an empty file, or
                                // truncates an existing one, and releases the handle before
                                // calibration_write_data_to_ini opens the path.
                                System.IO.File.Create(outputFilePath).Dispose();
                                GlobalVar.mDeviceInfo.calibration_write_data_to_ini(device_index, outputFilePath);
                                GlobalVar.calibration_create_cal_file_from_ini(outputFilePath);
                            }
                        }
                    }
                    catch
                    {
                        System.Diagnostics.Debug.WriteLine("### Calibration Timer ### Create calibration daily backup file exception!");
                    }

                    string date_string_2;
                    date_string_2 = GlobalVar.calibration_get_golden_default_file_name(device_index);
                    GlobalVar.calibration_golden_default_file_name = GlobalVar.USER_PUBLIC_DOC + "\\calibration\\" + date_string_2;

                    // The golden-default backup has its own try block, so a failure in the daily
                    // backup does not prevent it, and the reverse. It repeats the same existence
                    // check, device read, .ini write and .cal conversion for the golden-default
                    // name.
                    try
                    {
                        string saveto_path = GlobalVar.USER_PUBLIC_DOC + "\\calibration";
                        if (!System.IO.Directory.Exists(saveto_path))
                        {
                            DirectoryInfo l_DirectoryInfo = System.IO.Directory.CreateDirectory(saveto_path);
                        }
                        if (!System.IO.File.Exists(GlobalVar.calibration_golden_default_file_name))
                        {
                            bool bret = GlobalVar.mDeviceInfo.read_calibration_data_from_device(device_index);
                            if (!bret)
                            {
                                System.Diagnostics.Debug.WriteLine("### Calibration ### Read calibration data from device error 2!");
                            }
                            else
                            {
                                String outputFilePath = GlobalVar.calibration_golden_default_file_name.Replace(".cal", ".ini");
                                System.IO.File.Create(outputFilePath).Dispose();
                                GlobalVar.mDeviceInfo.calibration_write_data_to_ini(device_index, outputFilePath);
                                GlobalVar.calibration_create_cal_file_from_ini(outputFilePath);
                            }
                        }
                    }
                    catch
                    {
                        System.Diagnostics.Debug.WriteLine("### Calibration Timer ### Create calibration golden default file exception!");
                    }

                    // The warning dialog is modal. The rest of the first pass, including raising
                    // the protection limit detection to maximum, waits until the user closes it.
                    if (GlobalVar.show_calibration_warning)
                    {
                        this.mCalibration_Warning = new Calibration_Warning();
                        System.Windows.Forms.DialogResult tdresult = this.mCalibration_Warning.ShowDialog();
                    }

                    GlobalVar.mDeviceInfo.set_protect_limit_detect_to_max(device_index);

                    calibration_set_input_mode_by_remote_and_status();
                }

                // These fields are polled on every tick. The semi_f47 flag and the second state
                // word are read only for devices with the 10000 flag; otherwise they keep the
                // values they were last given.
                calibration_remote_on = GlobalVar.get_remote_on(device_index);
                calibration_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                calibration_op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);
                calibration_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
                if (calibration_device_10000_support)
                {
                    calibration_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);
                    calib_semi_f47_active = GlobalVar.mDeviceInfo.get_semi_f47_active(device_index);
                }
                
                calibration_refresh_ui_by_status_change();

                // The disconnect check follows the refresh, so the disconnect message is shown
                // first and the form then closes. Closing leads to FormClosing, which takes the
                // disconnected branch.
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    this.Close();
                    return;
                }

                // The current values become the baseline for the next tick's comparisons. Moving
                // this block above the refresh call would make every comparison see equal values,
                // and no change would ever be shown.
                calibration_remote_on_previous = calibration_remote_on;
                calibration_op_mode_previous = calibration_op_mode;
                calibration_device_state_previous = calibration_device_state;
                calibration_running_previous = calibration_running;
                calibration_accessMode_previous = calibration_accessMode;
                if (calibration_device_10000_support)
                {
                    calibration_device_state_2_previous = calibration_device_state_2;
                    calib_semi_f47_active_previous = calib_semi_f47_active;
                }


                // The remote output panel is visible and enabled only when the device reports an
                // error or the production update mode is on. Otherwise it is hidden again on each
                // tick.
                bool show_panels = false;
                if (GlobalVar.is_device_error(device_index))
                {
                    show_panels = true;
                }
                if (GlobalVar.update_production_mode)
                {
                    show_panels = true;
                }

                panel_remote_output.Visible = show_panels;
                panel_remote_output.Enabled = show_panels;
                timer1.Enabled = true;
            }
            catch
            {
                Debug.WriteLine("### Calibration Timer ### status update exception!");
            }
        }

        /// <summary>
        /// Releases the device and resets the window counters when the form closes. If the device
        /// is already disconnected, it decrements the open counter, clears the show flag and sets
        /// the active function to 9999, but skips closeDevice and the running-calibration prompt.
        /// </summary>
        private void Calibration_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    GlobalVar.calibration_is_open--;
                    GlobalVar.mDeviceInfo.setIsShow(device_index, false);
                    GlobalVar.mDeviceInfo.setActiveFunction(device_index, 9999);
                    return;
                }
                // While a calibration is running, any answer other than Yes cancels the close and
                // leaves all device state untouched.
                if (calibration_running)
                {
                    this.mMessageOkCancal = new MessageOkCancal(GlobalVar.language_calib_cancal_without_saving);
                    System.Windows.Forms.DialogResult result = this.mMessageOkCancal.ShowDialog();
                    if (result != System.Windows.Forms.DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                // calibration_is_open is decremented exactly once on each path that lets the form
                // close.
                GlobalVar.calibration_is_open--;
                GlobalVar.mDeviceInfo.setIsShow(device_index, false);
                GlobalVar.mDeviceInfo.closeDevice(device_index);
                GlobalVar.mDeviceInfo.setActiveFunction(device_index, 9999);
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_FormClosing() exception!");
            }
        }

        /// <summary>
        /// Accepts control keys such as backspace, digits, and both '.' and ',' as decimal
        /// separators, and swallows every other keystroke. Text that is pasted does not pass
        /// through this key filter.
        /// </summary>
        private void textBox_PresetVoltage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sends the given command string and decodes the reply as UTF-8 text. The text starts at
        /// byte 3 and ends before the index returned by find_zero_byte_index. If that index is 10,
        /// for example, bytes 3 to 9 become a 7-character string. Any exception, including a null
        /// reply or an index below 3, yields an empty string.
        /// </summary>
        private string calibration_read_holding_reg_ascii_string(string command_string)
        {
            string output_string = "";
            const int string_start_index = 3;
            try
            {
                byte[] sendCMD = GlobalVar.ArabicNumStrToHexValue(command_string);
                byte[] readback = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, sendCMD);
                int string_length = GlobalVar.find_zero_byte_index(readback);
                output_string = System.Text.Encoding.UTF8.GetString(readback, string_start_index, string_length - string_start_index);
                return output_string;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_read_holding_reg_ascii_string() exception! " + command_string);
                return output_string;
            }
        }

        /// <summary>
        /// Unlike the reader above, this one takes the text length from reply byte 2 and does not
        /// stop at a zero byte. With readback[2] equal to 10, bytes 3 to 12 are decoded, so any
        /// zero bytes inside that range stay in the string. A short reply throws and returns an
        /// empty string.
        /// </summary>
        private string calibration_read_holding_reg_ascii_string_date(string command_string)
        {
            string output_string = "";
            const int string_start_index = 3;
            int string_length = 0;

            try
            {
                byte[] sendCMD = GlobalVar.ArabicNumStrToHexValue(command_string);
                byte[] readback = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, sendCMD);

                string_length = readback[2];

                output_string = System.Text.Encoding.UTF8.GetString(readback, string_start_index, string_length);
                return output_string;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_read_holding_reg_ascii_string_date() exception! " + command_string);
                return output_string;
            }
        }

        /// <summary>
        /// Reads a 32-bit float from reply bytes 3 to 6. For the resistance type it returns 0
        /// without sending anything when the device class does not support resistance. Any
        /// exception also yields 0.
        /// </summary>
        private float calibration_read_nominal_float(GlobalVar.Output_Type type, string command_string)
        {
            float get_float = 0;
            try
            {
                if (GlobalVar.Output_Type.Resistance == type)
                {
                    if (!GlobalVar.get_is_function_support(GlobalVar.Function_Type.Typ_Resistance, calibration_class_id))
                    {
                        System.Diagnostics.Debug.WriteLine("### Calibration ### calibration_read_nominal_float() not support resistance." + command_string);
                        return get_float;
                    }
                }

                byte[] sendCMD = GlobalVar.ArabicNumStrToHexValue(command_string);
                byte[] readback = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, sendCMD);
                byte[] _TempBytes = new byte[4];
                for (int i = 0; i < 4; i++)
                    _TempBytes[i] = readback[3 + i];
                // The reply holds the most significant byte first, and reversing it suits
                // BitConverter on a little-endian machine. For example, reply bytes 41 20 00 00
                // become 00 00 20 41 and decode to 10.0.
                Array.Reverse(_TempBytes);
                get_float = BitConverter.ToSingle(_TempBytes, 0);
                return get_float;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_read_nominal_float() exception! " + command_string);
                return get_float;
            }
        }

        /// <summary>
        /// Formats reply bytes 3 to 8 as lowercase two-digit hex values joined by dashes. For
        /// example, bytes 0A FF 00 01 02 03 give "0a-ff-00-01-02-03". On an exception the partial
        /// result is not kept and an empty string is returned.
        /// </summary>
        private string calibration_read_mac_address(string command_string)
        {
            byte[] sendCMD = null;
            byte[] readback = null;
            string macAddress = "";

            try
            {
                sendCMD = GlobalVar.ArabicNumStrToHexValue(command_string);
                readback = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, sendCMD);

                byte[] _TempBytes = new byte[6];
                for (int i = 0; i < 6; i++)
                {
                    _TempBytes[i] = readback[3 + i];
                }
                var hex = new StringBuilder(_TempBytes.Length * 2);
                foreach (byte b in _TempBytes)
                {
                    hex.AppendFormat("{0:x2}", b);
                    hex.AppendFormat("-");
                }
                macAddress = hex.ToString();
                // Each byte appends a trailing dash, so the last character is removed. Six bytes
                // therefore give 17 characters.
                macAddress = macAddress.Remove(macAddress.Length - 1);
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_read_mac_address() exception!");
            }
            return macAddress;
        }

        /// <summary>
        /// Returns 0 when the reply is null, when its second byte is greater than 16, or when any
        /// exception occurs. A valid zero register and a failed read therefore look the same to the
        /// caller.
        /// </summary>
        private ushort calibration_read_holding_reg_uint16(string command_string)
        {
            byte[] sendCMD = null;
            byte[] _TempBytes = null;

            ushort output_ushort = 0;

            try
            {
                sendCMD = GlobalVar.ArabicNumStrToHexValue(command_string);
                _TempBytes = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, sendCMD);

                if ((_TempBytes == null) || ( _TempBytes[1] > 16))
                {
                    Debug.WriteLine("### Calibration ### calibration_read_holding_reg_uint16() reply error! " + command_string);
                    return output_ushort;
                }

                output_ushort = GlobalVar.get_ushort_value(_TempBytes);
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_read_holding_reg_uint16() exception!");
            }
            return output_ushort;
        }

        /// <summary>
        /// Reads identity, nominal and filter values from the device and copies them into text
        /// boxes. Remote must be on; otherwise the helper shows its own message and nothing is
        /// read. Each reader returns a default when its read fails, so one bad reply does not stop
        /// the rest. The fields are assigned before any text box is written.
        /// </summary>
        private void button_data_download_Click(object sender, EventArgs e)
        {
            try
            {
                bool remote = calibration_remote_on_with_error_message();
                if (!remote)
                {
                    return;
                }

                calibration_device_class = calibration_read_holding_reg_uint16("00 03 00 00 00 01 85 db");
                calibration_device_type = calibration_read_holding_reg_ascii_string("00 03 00 01 00 14 15 d4");
                calibration_manufacturer = calibration_read_holding_reg_ascii_string("00 03 00 15 00 14 55 d0");
                calibration_manufacturer_address = calibration_read_holding_reg_ascii_string("00 03 00 29 00 14 95 DC");
                calibration_manufacturer_zip = calibration_read_holding_reg_ascii_string("00 03 00 3D 00 14 D5 D8");
                calibration_manufacturer_phone = calibration_read_holding_reg_ascii_string("00 03 00 51 00 14 15 C5");
                calibration_manufacturer_website = calibration_read_holding_reg_ascii_string("00 03 00 65 00 14 54 0B");
                // Nominal voltage, current and power are read as floats. The two resistance reads
                // return 0 for device classes without resistance support.
                calibration_nominal_voltage = calibration_read_nominal_float(GlobalVar.Output_Type.Voltage, "00 03 00 79 00 02 14 03");
                calibration_nominal_current = calibration_read_nominal_float(GlobalVar.Output_Type.Current, "00 03 00 7b 00 02 b5 c3");
                calibration_nominal_power = calibration_read_nominal_float(GlobalVar.Output_Type.Power, "00 03 00 7d 00 02 55 c2");
                calibration_nominal_resistance_max = calibration_read_nominal_float(GlobalVar.Output_Type.Resistance, "00 03 00 7f 00 02 f4 02");
                calibration_nominal_resistance_min = calibration_read_nominal_float(GlobalVar.Output_Type.Resistance, "00 03 00 81 00 02 95 f2");
                calibration_article_number = calibration_read_holding_reg_ascii_string("00 03 00 83 00 14 B5 FC");
                calibration_serial_number = calibration_read_holding_reg_ascii_string("00 03 00 97 00 14 f5 f8");
                calibration_user_text = calibration_read_holding_reg_ascii_string("00 03 00 ab 00 14 35 f4");
                calibration_DR_current_select_filter = calibration_read_holding_reg_uint16("00 03 01 01 00 01 D5 E7");
                calibration_DR_voltage_select_filter = calibration_read_holding_reg_uint16("00 03 01 02 00 01 25 E7");
                calibration_DR_power_select_filter = calibration_read_holding_reg_uint16("00 03 01 03 00 01 74 27");
                calibration_OVP_adjust_time = calibration_read_holding_reg_uint16("00 03 02 28 00 01 04 6B");
                calibration_OCP_adjust_time = calibration_read_holding_reg_uint16("00 03 02 2B 00 01 F4 6B");
                calibration_OPP_adjust_time = calibration_read_holding_reg_uint16("00 03 02 2E 00 01 E4 6A");
                // The MAC address reader expects at least six data bytes starting at reply offset
                // 3.
                calibration_mac_address = calibration_read_mac_address("00 03 29 47 00 03 bc 53");

                textBox_device_class.Text = calibration_device_class.ToString();
                textBox_device_type.Text = calibration_device_type;
                textBox_manufacturer.Text = calibration_manufacturer;
                textBox_manufacturer_address.Text = calibration_manufacturer_address;
                textBox_manufacturer_zipcode.Text = calibration_manufacturer_zip;
                textBox_manufacturer_phone_number.Text = calibration_manufacturer_phone;
                textBox_manufacturer_website.Text = calibration_manufacturer_website;
                // Each nominal value is formatted by get_string_with_right_digit_point and is
                // passed both as the reference value and as the value to print.
                string nv = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, calibration_nominal_voltage, calibration_nominal_voltage);
                string nc = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, calibration_nominal_current, calibration_nominal_current);
                string np = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, calibration_nominal_power, calibration_nominal_power);
                string nrmax = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, calibration_nominal_resistance_max, calibration_nominal_resistance_max);
                string nrmin = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, calibration_nominal_resistance_max, calibration_nominal_resistance_min);
                textBox_nominal_voltage.Text = nv;
                textBox_nominal_current.Text = nc;
                textBox_nominal_power.Text = np;
                textBox_max_internal_resistance.Text = nrmax;
                textBox_min_internal_resistance.Text = nrmin;
                textBox_article_number.Text = calibration_article_number;
                textBox_serial_number.Text = calibration_serial_number;
                textBox_user_text.Text = calibration_user_text;
                textBox_dr_current_select_filter.Text = calibration_DR_current_select_filter.ToString();
                textBox_dr_voltage_select_filter.Text = calibration_DR_voltage_select_filter.ToString();
                textBox_dr_power_select_filter.Text = calibration_DR_power_select_filter.ToString();
                textBox_adjustable_ovp_time.Text = calibration_OVP_adjust_time.ToString();
                textBox_adjustable_ocp_time.Text = calibration_OCP_adjust_time.ToString();
                textBox_adjustable_opp_time.Text = calibration_OPP_adjust_time.ToString();
                textBox_lan_mac_address.Text = calibration_mac_address;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### button_data_download_Click() exception!");
            }
        }

        /// <summary>
        /// Lets the user choose a .cal file in the calibration folder, with the daily backup name
        /// as the default. Cancel does nothing. On OK the path is stored in calib_save_open_path,
        /// then written to cmd.ini, and the device's calibration data is written to an .ini file
        /// that is converted into the .cal file.
        /// </summary>
        private void save_calibration_data_to_cal_file()
        {
            try
            {
                saveFileDialog_calibration.InitialDirectory = GlobalVar.USER_PUBLIC_DOC + "\\calibration";
                saveFileDialog_calibration.FileName = GlobalVar.calibration_get_daily_backup_file_name(device_index);
                if (saveFileDialog_calibration.ShowDialog() == DialogResult.OK)
                {
                    GlobalVar.calib_save_open_path = saveFileDialog_calibration.FileName;

                    // Replace changes every ".cal" in the full path. A chosen name without ".cal"
                    // gives an .ini path equal to the chosen path.
                    String outputFilePath = saveFileDialog_calibration.FileName.Replace(".cal", ".ini");
                    System.IO.File.Create(outputFilePath).Dispose();

                    // The save path must be stored in calib_save_open_path before this call,
                    // because calibration_write_path_to_cmd_ini writes that global value.
                    calibration_write_path_to_cmd_ini();
                    GlobalVar.mDeviceInfo.calibration_write_data_to_ini(device_index, outputFilePath);
                    GlobalVar.calibration_create_cal_file_from_ini(outputFilePath);
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### save_calibration_data_to_cal_file() exception!");
            }
        }

        /// <summary>
        /// Copies the values cached by the last read_calibration_data_from_device into the form's
        /// fields, one group at a time. A group is copied only when its support flag is set, so
        /// fields of unsupported groups keep whatever they held before. Returns false only on an
        /// exception.
        /// </summary>
        private bool refresh_calibration_data_from_device()
        {
            try
            {
                CalibDataValue tCalibDataValue = GlobalVar.mDeviceInfo.calib_get_data_value_struct(device_index);

                // Each flag covers five consecutive addresses. For example, the 710 flag covers
                // 710 to 714, and 776 covers 776 to 780.
                if (calibration_reg_support_710)
                {
                    calibration_calib_data_710 = tCalibDataValue.addr_710;
                    calibration_calib_data_711 = tCalibDataValue.addr_711;
                    calibration_calib_data_712 = tCalibDataValue.addr_712;
                    calibration_calib_data_713 = tCalibDataValue.addr_713;
                    calibration_calib_data_714 = tCalibDataValue.addr_714;
                }
                
                if (calibration_reg_support_715)
                {
                    calibration_calib_data_715 = tCalibDataValue.addr_715;
                    calibration_calib_data_716 = tCalibDataValue.addr_716;
                    calibration_calib_data_717 = tCalibDataValue.addr_717;
                    calibration_calib_data_718 = tCalibDataValue.addr_718;
                    calibration_calib_data_719 = tCalibDataValue.addr_719;
                }

                if (calibration_reg_support_720)
                {
                    calibration_calib_data_720 = tCalibDataValue.addr_720;
                    calibration_calib_data_721 = tCalibDataValue.addr_721;
                    calibration_calib_data_722 = tCalibDataValue.addr_722;
                    calibration_calib_data_723 = tCalibDataValue.addr_723;
                    calibration_calib_data_724 = tCalibDataValue.addr_724;
                }

                if (calibration_reg_support_725)
                {
                    calibration_calib_data_725 = tCalibDataValue.addr_725;
                    calibration_calib_data_726 = tCalibDataValue.addr_726;
                    calibration_calib_data_727 = tCalibDataValue.addr_727;
                    calibration_calib_data_728 = tCalibDataValue.addr_728;
                    calibration_calib_data_729 = tCalibDataValue.addr_729;
                }

                if (calibration_reg_support_730)
                {
                    calibration_calib_data_730 = tCalibDataValue.addr_730;
                    calibration_calib_data_731 = tCalibDataValue.addr_731;
                    calibration_calib_data_732 = tCalibDataValue.addr_732;
                    calibration_calib_data_733 = tCalibDataValue.addr_733;
                    calibration_calib_data_734 = tCalibDataValue.addr_734;
                }

                if (calibration_reg_support_735)
                {
                    calibration_calib_data_735 = tCalibDataValue.addr_735;
                    calibration_calib_data_736 = tCalibDataValue.addr_736;
                    calibration_calib_data_737 = tCalibDataValue.addr_737;
                    calibration_calib_data_738 = tCalibDataValue.addr_738;
                    calibration_calib_data_739 = tCalibDataValue.addr_739;
                }

                if (calibration_reg_support_740)
                {
                    calibration_calib_data_740 = tCalibDataValue.addr_740;
                    calibration_calib_data_741 = tCalibDataValue.addr_741;
                    calibration_calib_data_742 = tCalibDataValue.addr_742;
                    calibration_calib_data_743 = tCalibDataValue.addr_743;
                    calibration_calib_data_744 = tCalibDataValue.addr_744;
                }

                if (calibration_reg_support_776)
                {
                    calibration_calib_data_776 = tCalibDataValue.addr_776;
                    calibration_calib_data_777 = tCalibDataValue.addr_777;
                    calibration_calib_data_778 = tCalibDataValue.addr_778;
                    calibration_calib_data_779 = tCalibDataValue.addr_779;
                    calibration_calib_data_780 = tCalibDataValue.addr_780;
                }

                if (calibration_reg_support_781)
                {
                    calibration_calib_data_781 = tCalibDataValue.addr_781;
                    calibration_calib_data_782 = tCalibDataValue.addr_782;
                    calibration_calib_data_783 = tCalibDataValue.addr_783;
                    calibration_calib_data_784 = tCalibDataValue.addr_784;
                    calibration_calib_data_785 = tCalibDataValue.addr_785;
                }

                if (calibration_reg_support_788)
                {
                    calibration_calib_data_788 = tCalibDataValue.addr_788;
                    calibration_calib_data_789 = tCalibDataValue.addr_789;
                    calibration_calib_data_790 = tCalibDataValue.addr_790;
                    calibration_calib_data_791 = tCalibDataValue.addr_791;
                    calibration_calib_data_792 = tCalibDataValue.addr_792;
                }

                if (calibration_reg_support_793)
                {
                    calibration_calib_data_793 = tCalibDataValue.addr_793;
                    calibration_calib_data_794 = tCalibDataValue.addr_794;
                    calibration_calib_data_795 = tCalibDataValue.addr_795;
                    calibration_calib_data_796 = tCalibDataValue.addr_796;
                    calibration_calib_data_797 = tCalibDataValue.addr_797;
                }

                // Addresses 775, 786 and 798 each have their own flag and are copied alone.
                if (calibration_reg_support_775)
                {
                    calibration_calib_data_775 = tCalibDataValue.addr_775;
                }

                if (calibration_reg_support_786)
                {
                    calibration_calib_data_786 = tCalibDataValue.addr_786;
                }

                if (calibration_reg_support_798)
                {
                    calibration_calib_data_798 = tCalibDataValue.addr_798;
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### refresh_calibration_data_from_device() exception!");
                return false;
            }
        }

        /// <summary>
        /// Requires remote on, reads the calibration data from the device, copies it into the
        /// fields and shows it. After a successful read the upload button is enabled. A failed read
        /// only shows an error, and the displayed values are left unchanged.
        /// </summary>
        private void button_calibration_data_download_Click(object sender, EventArgs e)
        {
            try
            {
                bool remote = calibration_remote_on_with_error_message();
                if (!remote)
                {
                    return;
                }

                bool bRet = GlobalVar.mDeviceInfo.read_calibration_data_from_device(device_index);
                if (bRet)
                {
                    // The return value is not checked here, so the fields are shown even if the
                    // copy stopped partway.
                    refresh_calibration_data_from_device();
                    calibration_show_current_data_on_ui();
                    button_calibration_data_upload.Enabled = true;
                }
                else
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_calib_error_can_not_read_data);
            }
            catch
            {
                Debug.WriteLine("### Calibration ### button_calibration_data_download_Click() exception!");
            }
        }

        /// <summary>
        /// Records the last save or open path under section CALIBRATION, key SAVE_OPEN_PATH, in
        /// cmd.ini inside the device_info folder of the public documents path. Errors are only
        /// logged.
        /// </summary>
        private void calibration_write_path_to_cmd_ini()
        {
            try
            {
                INIHelper mCmdINI = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
                mCmdINI.Write("CALIBRATION", "SAVE_OPEN_PATH", GlobalVar.calib_save_open_path);
            }
            catch
            {
                Debug.WriteLine("### Calibration ### write_calibration_path_to_cmd_ini() exception!");
            }
        }
    }
}
