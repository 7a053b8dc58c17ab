/*
 * Moves DIN EN 50530 day U/P simulation points between the device, the form's point arrays and
 * semicolon-separated files, and refreshes the form around those transfers. The download handler
 * puts the device in remote mode and asks it for a point count. For each point it then writes a
 * 1-based index to register 12008 and polls a read command until the reply echoes that index,
 * decoding voltage, current and time into both the day UP and day UI arrays. The file loader fills
 * the same two arrays from columns 1 to 3 of each line, and the save handler writes the UP array
 * back in that layout. Both transfers share fg_en50530_struct sizes, the loading-index and cancel
 * fields mirrored in GlobalVar.mDeviceInfo, and the remembered file name.
 */
using System;
using System.Threading;

using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        /* # INPUT 4cu7nz #. */
        private void fg_din_en_50530_input_up_refresh_ui()
        {
            // Shows the stored Umpp and Impp inputs in their text boxes, each formatted by
            // GlobalVar.get_string_with_right_digit_point against the nominal voltage or current.
            // An exception is only logged, which can leave the first box updated and the second
            // not.
            try
            {
                string prompt = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage,
                                                        fg_nominal_voltage, fg_en50530_struct.input_umpp);
                textBox_din_en_50530_input_umpp.Text = prompt;

                prompt = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current,
                fg_nominal_current, fg_en50530_struct.input_impp);
                textBox_din_en_50530_input_impp.Text = prompt;
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_din_en_50530_input_up_refresh_ui() exception!");
                return;
            }
        }

        private void textBox_din_en_50530_simulation_up_umpp_KeyDown(object sender, KeyEventArgs e)
        {
            // Return commits the value the same way as leaving the box does; marking the event
            // handled and suppressing the key press keeps the Enter character from reaching the
            // text box.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_up_umpp);
            }
        }

        private void textBox_din_en_50530_simulation_up_umpp_Leave(object sender, EventArgs e)
        {
            // Losing focus also commits the Umpp value, so a typed value is applied whether the
            // user presses Enter or moves to another control.
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_up_umpp);
        }

        /// <summary>
        /// Runs after a setup load finishes and handles three outcomes in order. A failed load
        /// shows the error and stops. A cancelled load clears the cancel flag, rereads from the
        /// device info how far loading got and trims the upload size to it. Otherwise it reports
        /// success, enables the start button of the active feature and rereads the device presets.
        /// </summary>
        private void fg_refresh_ui_after_loading(bool result)
        {
            try
            {
                if (false == result)
                {
                    MessageBox.Show(GlobalVar.language_fg_load_setup_err);
                    return;
                }

                // The cancel flag is shared with the loading loops, so it is cleared here first;
                // otherwise the next load would start out already cancelled.
                if (fg_din_en_50530_loading_cancel)
                {
					fg_din_en_50530_loading_cancel = false; //reset to false when quit!
                    int selected_index = 0;
                    // The progress index is taken from the list that matches the simulation mode.
                    // For example, a stored UP index of 37 gives selected_index 37, which becomes
                    // the new upload size and appears in the message. An unknown mode leaves
                    // selected_index at 0.
                    switch(fg_en50530_struct.simulation_mode)
                    {
                        case (int)GlobalVar.DinEn50530SimulationType.Simulation_et:
                            fg_din_en_50530_day_et_data_loading_index = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_et_data_loading_index(device_index);
                            selected_index = fg_din_en_50530_day_et_data_loading_index;
                            break;
                        case (int)GlobalVar.DinEn50530SimulationType.Simulation_ui:
                            fg_din_en_50530_day_ui_data_loading_index = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_ui_data_loading_index(device_index);
                            selected_index = fg_din_en_50530_day_ui_data_loading_index;
                            break;
                        case (int)GlobalVar.DinEn50530SimulationType.Simulation_up:
                            fg_din_en_50530_day_up_data_loading_index = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_up_data_loading_index(device_index);
                            selected_index = fg_din_en_50530_day_up_data_loading_index;
                            break;
                        default:
                            Debug.WriteLine("### FG ### fg_refresh_ui_after_loading() fg_din_en_50530_simulation_mode error!");
                            break;
                    }

                    fg_din_en_50530_reset_cycles_set_upload_size(selected_index);

                    MessageBox.Show(GlobalVar.language_general_data_load_cancel + " "
                        + selected_index.ToString()
                        + " " + GlobalVar.language_general_index_written + ".");
                    return;
                }

                MessageBox.Show(GlobalVar.language_fg_load_data_success);
                // Only the start button of the feature whose data was loaded is enabled and given
                // the green play image. BATTERY, SAS and LOGGING enable nothing here, and MPPT
                // picks one of four buttons by fg_mppt_mode values 1 to 4.
                switch (fg_feature_type)
                {
                    case GlobalVar.FgFeatureType.SINE:
                        pictureBox_sin_start.Enabled = true;
                        pictureBox_sin_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;

                    case GlobalVar.FgFeatureType.TRIANGLE:
                        pictureBox_triangle_start.Enabled = true;
                        pictureBox_triangle_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;

                    case GlobalVar.FgFeatureType.RECTANGLE:
                        pictureBox_rectangle_start.Enabled = true;
                        pictureBox_rectangle_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;

                    case GlobalVar.FgFeatureType.TRAPEZOID:
                        pictureBox_trapezoid_start.Enabled = true;
                        pictureBox_trapezoid_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;

                    case GlobalVar.FgFeatureType.DIN40839:
                        pictureBox_din_start.Enabled = true;
                        pictureBox_din_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;

                    case GlobalVar.FgFeatureType.ARBITRARY:
                        pictureBox_arbitrary_start.Enabled = true;
                        pictureBox_arbitrary_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;

                    case GlobalVar.FgFeatureType.RAMP:
                        pictureBox_ramp_start.Enabled = true;
                        pictureBox_ramp_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;

                    case GlobalVar.FgFeatureType.XY_TABLE:
                        pictureBox_xyTable_start.Enabled = true;
                        pictureBox_xyTable_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;

                    case GlobalVar.FgFeatureType.PV_TABLE:
                        pictureBox_pvTable_start.Enabled = true;
                        pictureBox_pvTable_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;

                    case GlobalVar.FgFeatureType.FC_TABLE:
                        pictureBox_fcTable_start.Enabled = true;
                        pictureBox_fcTable_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;

                    case GlobalVar.FgFeatureType.BATTERY:
                        break;

                    case GlobalVar.FgFeatureType.SEQUENCE:
                        pictureBox_sequence_start.Enabled = true;
                        pictureBox_sequence_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;

                    case GlobalVar.FgFeatureType.MPPT:
                        switch (fg_mppt_mode)
                        {
                            case 1:
                                pictureBox_mppt1_start.Enabled = true;
                                pictureBox_mppt1_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                                break;
                            case 2:
                                pictureBox_mppt2_start.Enabled = true;
                                pictureBox_mppt2_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                                break;
                            case 3:
                                pictureBox_mppt3_start.Enabled = true;
                                pictureBox_mppt3_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                                break;
                            case 4:
                                pictureBox_mppt4_start.Enabled = true;
                                pictureBox_mppt4_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                                break;
                            default:
                                Debug.WriteLine("### FG ### fg_refresh_ui_after_loading fg_mppt_mode error!");
                                break;
                        }
                        break;

                    case GlobalVar.FgFeatureType.DIN_EN_50530:
                        pictureBox_din_en_50530_start.Enabled = true;
                        pictureBox_din_en_50530_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;

                    case GlobalVar.FgFeatureType.SANDIA:
                        pictureBox_sandia_start.Enabled = true;
                        pictureBox_sandia_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;

                    case GlobalVar.FgFeatureType.SAS:
                        break;

                    case GlobalVar.FgFeatureType.LOGGING:
                        break;

                    case GlobalVar.FgFeatureType.AUTOMOTIVE:
                        pictureBox_auto_start.Enabled = true;
                        pictureBox_auto_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;

                    default:
                        Debug.WriteLine("### FG ### fg_refresh_ui_after_loading() fg_feature_type error!");
                        break;
                }

                // Every successful load ends by reading the device preset back and refreshing the
                // preset text from it, so the shown presets follow the device's state after the
                // load.
                GlobalVar.mDeviceInfo.read_device_preset(device_index);
                fg_refresh_preset_value_text();
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_refresh_ui_after_loading() exception!");
                return;
            }
        }

        private void fg_show_message_after_downloading(bool result)
        {
            try
            {
                // The success text is the default and is replaced by the setup error text when the
                // download failed.
                String str = GlobalVar.language_fg_download_data_success;
                if (false == result)
                    str = GlobalVar.language_fg_download_setup_err;
                MessageBox.Show(str);
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_show_message_after_downloading() exception!");
                return;
            }
        }
        /*### #INPUT END# ### */



        /* # UP 6pbsdg # */
        private void button_din_en_50530_simulation_day_up_download_Click(object sender, EventArgs e)
        {
            // Downloads the day UP curve from the device into both the UP and UI arrays. In demo
            // mode nothing happens. If remote control cannot be obtained, the handler returns
            // before any array is touched.
            if (GlobalVar.boolDemoMode) return;

            byte[] send_byte = null;
            byte[] receive_byte = null;
            byte[] seg = null;

            bool result = true;
            bool breakCmd = false;
            uint readSetupIndex = 0;

            uint device_setup_time = 0;

            ushort device_ia = 0;
            ushort device_u = 0;
            double answerA = 0;
            double answerV = 0;
            float write_i = 0, write_u = 0;
            uint reply_index = 0;

            try
            {
                bool remote_on_ok = fg_set_remote_on();
                if (false == remote_on_ok)
                {
                    return;
                }
                Thread.Sleep(10);

                // Puts the device's PV day trend into read mode before the count query and the
                // indexed reads that follow.
                GlobalVar.set_pv_day_trend_mode_to_read(device_index);

                /*Get pv day ui trend data count. */
                send_byte = GlobalVar.ArabicNumStrToHexValue("00 03 2F 17 00 02 7D 0A"); //GET_FG_PV_DAY_DATA_COUNT
                receive_byte = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, send_byte);

                // A missing reply, or one whose function code byte is above 0x10, is treated as an
                // error, and the download stops before anything is cleared.
                if (receive_byte == null || receive_byte[1] > 0x10)
                {
                    Debug.WriteLine("### FG ### button_din_en_50530_simulation_day_up_download_Click" +
                        "(GET_FG_PV_DAY_DATA_COUNT) reply error!");
                    return;
                }
                // The count is the four bytes after the reply header, most significant first.
                // Reversing them lets BitConverter read them on a little-endian host; for example
                // 00 00 01 2C becomes 300 points.
                byte[] u = new byte[4];
                for (int i = 0; i < 4; i++) u[i] = receive_byte[3 + i];
                Array.Reverse(u);
                fg_din_en_50530_simulation_day_up_data_download_size = BitConverter.ToInt32(u, 0);
                // With no points on the device, the current arrays are kept and no loading window
                // is opened.
                if (0 == fg_din_en_50530_simulation_day_up_data_download_size)
                {
                    Debug.WriteLine("### FG ### DAY_UP There is no day UI data in device!");
                    return;
                }

                // The arrays are cleared only once a non-zero count is known. The loading index
                // and the cancel flag are then reset both locally and in mDeviceInfo, so anything
                // reading them sees a fresh download.
                fg_din_en_50530_clear_day_data();

                fg_din_en_50530_day_up_loading = true;
                fg_din_en_50530_day_up_data_loading_index = 0;
                GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_up_data_loading_index(
                    device_index, fg_din_en_50530_day_up_data_loading_index);

                fg_din_en_50530_loading_cancel = false; //if User abort, loading_cancel is set to true.
                GlobalVar.mDeviceInfo.fg_set_din_en_50530_loading_cancel(device_index, fg_din_en_50530_loading_cancel);

                /* Enable LOADING form. */
                fg_pv_show_loading_window(true, (uint)fg_din_en_50530_simulation_day_up_data_download_size);

                // Device points are numbered from 1, so pass readCount requests point readCount +
                // 1 and stores it in array slot readCount.
                for (uint readCount = 0; readCount < fg_din_en_50530_simulation_day_up_data_download_size; readCount++)
                {
                    Thread.Sleep(10);
                    readSetupIndex = readCount + 1;
                    /* Write download index. */
                    result = GlobalVar.write_multiple_register_data_uint32(device_index, readSetupIndex,
                                                    12008);

                    // A failed index write stops the loop with result false, which later trims the
                    // upload size to the points before this one.
                    if (result == false)
                    {
                        Debug.WriteLine("### FG ### DAY_UP Set MOD_ADDR_PV_DAY_TREND_INDEX error!");
                        MessageBox.Show(GlobalVar.language_fg_err_set_index);
                        break;
                    }
                    // Progress is recorded after each successful index write, locally and in
                    // mDeviceInfo, so the stored index always names the last requested point.
                    fg_din_en_50530_day_up_data_loading_index = (int)readSetupIndex;
                    GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_up_data_loading_index(
                        device_index, fg_din_en_50530_day_up_data_loading_index);

                    // Pumps pending window messages so the loading window stays responsive and a
                    // user abort can set fg_din_en_50530_loading_cancel before the next read.
                    Application.DoEvents();

                    // Cancel is checked after the index is written but before its point is read,
                    // so the message counts readSetupIndex - 1 points as read.
                    if (fg_din_en_50530_loading_cancel)
                    {
                        Debug.WriteLine("### FG ### User abort day trend UI data downloading!");
                        MessageBox.Show(GlobalVar.language_general_data_load_cancel
                            + " " + (readSetupIndex - 1).ToString() + " " + GlobalVar.language_general_index_read + ".");
                        break;
                    }

                    send_byte = GlobalVar.ArabicNumStrToHexValue("00 03 2E EA 00 06 EC C5");
                    receive_byte = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, send_byte);
                    // A null reply or a function code above 0x10 counts as an error reply. The
                    // command is then resent up to 100 times, 10 ms apart, until the echoed index
                    // matches readSetupIndex; so is a first reply that echoes another index.
                    if (receive_byte == null || receive_byte[1] > 0x10
                        || ((uint)((receive_byte[3] << 24) | (receive_byte[4] << 16) | (receive_byte[5] << 8) | receive_byte[6]) != readSetupIndex))
                    {
                        for (uint retryCount = 0; retryCount < 100; retryCount++)
                        {
                            Thread.Sleep(10);
                            receive_byte = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, send_byte);
                            // Error replies during retries only use up attempts; only a valid
                            // reply with a wrong index can lead to the timeout abort.
                            if (receive_byte == null || receive_byte[1] > 0x10)
                            {
                                Debug.WriteLine("### FG ### day_up_download retry count = {0}!", retryCount);
                                continue;
                            }
                            else
                            {
                                // The 12 payload bytes are reversed so that seg[8..11] hold the
                                // echoed index in host order, which lets a retry reply be matched
                                // to the point that was requested.
                                seg = new byte[12];
                                for (int i = 0; i < 12; i++) seg[i] = receive_byte[3 + i];
                                Array.Reverse(seg);
                                reply_index = BitConverter.ToUInt32(seg, 8);
                                // On a match the retries end with receive_byte holding this reply,
                                // and the code below decodes it.
                                if (readSetupIndex == reply_index)
                                {
                                    break;
                                }
                                else
                                {
                                    // The download is abandoned with a timeout message only when
                                    // the last of the 100 retries still echoes another index;
                                    // breakCmd then stops the outer loop too.
                                    if (99 == retryCount)
                                    {
                                        breakCmd = true;
                                        MessageBox.Show(GlobalVar.language_fg_err_read_data_timeout);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (breakCmd == true)
                    {
                        break;
                    }
                    // Payload layout traced through the reversal: reply bytes 3-6 hold the index,
                    // 7-8 the voltage, 9-10 the current and 11-14 the time, each most significant
                    // first. After reversing, the time sits at seg[0], the current at seg[4], the
                    // voltage at seg[6] and the index at seg[8].
                    seg = new byte[12];
                    for (int i = 0; i < 12; i++) seg[i] = receive_byte[3 + i];
                    Array.Reverse(seg);

                    device_setup_time = BitConverter.ToUInt32(seg, 0);
                    device_ia = BitConverter.ToUInt16(seg, 4);
                    device_u = BitConverter.ToUInt16(seg, 6);

                    // The raw current and voltage are scaled against the nominal ranges by
                    // GlobalVar.PercentValueToRealValue. Each is then passed through
                    // GlobalVar.get_value_with_right_digit_point for its output type and nominal
                    // value.
                    answerA = GlobalVar.PercentValueToRealValue(device_ia, fg_nominal_current);
                    write_i = GlobalVar.get_value_with_right_digit_point(
                        GlobalVar.Output_Type.Current, fg_nominal_current, (float)answerA);
                    answerV = GlobalVar.PercentValueToRealValue(device_u, fg_nominal_voltage);
                    write_u = GlobalVar.get_value_with_right_digit_point(
                        GlobalVar.Output_Type.Voltage, fg_nominal_voltage, (float)answerV);

                    reply_index = BitConverter.ToUInt32(seg, 8);

                    // Each point fills both arrays with the same time: the UP entry keeps voltage
                    // and power, and the UI entry keeps voltage and current. For example, 400 V
                    // and 5 A give p = 2000 in the UP entry and i = 5 in the UI entry.
                    array_fg_din_en_50530_simulation_day_up[readSetupIndex - 1].u = write_u;
                    array_fg_din_en_50530_simulation_day_up[readSetupIndex - 1].p = write_u * write_i;
                    array_fg_din_en_50530_simulation_day_up[readSetupIndex - 1].time = (float)device_setup_time;

                    array_fg_din_en_50530_simulation_day_ui[readSetupIndex - 1].u = write_u;
                    array_fg_din_en_50530_simulation_day_ui[readSetupIndex - 1].i = write_i;
                    array_fg_din_en_50530_simulation_day_ui[readSetupIndex - 1].time = (float)device_setup_time;
                }

                // The loading window is closed on every path that leaves the loop, whether the
                // download finished, was cancelled or broke off.
                fg_pv_show_loading_window(false, (uint)fg_din_en_50530_simulation_day_up_data_download_size);

                // A full run leaves readSetupIndex equal to the number of points read. An abort
                // or a failed index write or read leaves it one past the last point read, hence the - 1.
                if (false == fg_din_en_50530_loading_cancel && result && !breakCmd)
                {
                    // The form's upload size and the device-level copy of the day settings are
                    // both set from the number of points actually read.
                    fg_din_en_50530_reset_cycles_set_upload_size((int)readSetupIndex);
					fg_en50530_copy_day_setting_to_device_level_after_download((int)readSetupIndex);
                    MessageBox.Show(GlobalVar.language_fg_download_data_success);
                }
                else
                {
                    fg_din_en_50530_reset_cycles_set_upload_size((int)readSetupIndex - 1);
					fg_en50530_copy_day_setting_to_device_level_after_download((int)readSetupIndex - 1);
                }
                // The day UP loading flag is cleared on both the finished and the interrupted
                // paths; the catch below clears it as well.
                fg_din_en_50530_day_up_loading = false;
            }
            catch
            {
                // Any exception, for example from a reply too short for the indexing above, ends
                // the download with the timeout message. It closes the loading window and clears
                // the loading flag, but leaves the upload size and the partly filled arrays as
                // they are.
                Debug.WriteLine("### FG ### button_din_en_50530_simulation_day_up_download_Click() exception!");
                MessageBox.Show(GlobalVar.language_fg_err_read_data_timeout);
                fg_pv_show_loading_window(false, (uint)fg_din_en_50530_simulation_day_up_data_download_size);
                fg_din_en_50530_day_up_loading = false;
                return;
            }
        }

        /// <summary>
        /// Reads a day UP setup file line by line into the UP and UI arrays. Returns true only if
        /// every line passes the range check and the resulting line count suits the cycle setting.
        /// The upload size counts lines and also gives the 1-based slot of the current line.
        /// </summary>
        private bool fg_din_en_50530_simulation_day_up_load_setup_from_file(string file_name)
        {
            float voltage = 0;
            float current = 0;
            float time = 0;

            string one_line_up_setup_str = "";
            string fileType = "";

            // The size is reset before the file is read, so a load that fails leaves it at the
            // number of lines read so far rather than the previous value.
            fg_en50530_struct.simulation_day_up_upload_size = 0;

            StreamReader srd = new StreamReader(
                    (Stream)File.OpenRead(file_name));

            try
            {
                fg_din_en_50530_clear_day_data();

                while (!srd.EndOfStream)
                {
                    // Incremented before parsing, so line n of the file goes to array slot n - 1.
                    // Column 0 of each line is ignored; columns 1 to 3 hold the voltage, the value
                    // stored as p, and the time.
                    fg_en50530_struct.simulation_day_up_upload_size++;
                    one_line_up_setup_str = srd.ReadLine();

                    // The separator is chosen for each line: ',' when
                    // GlobalVar.get_config_file_format accepts the line, otherwise ';', which is
                    // the separator the save handler writes.
                    if (true == GlobalVar.get_config_file_format(one_line_up_setup_str))
                        fileType = ",";
                    else
                        fileType = ";";

                    // A line with fewer than four fields throws on the field access below, and the
                    // catch then reports a file error.
                    string[] one_line_array = one_line_up_setup_str.Split(fileType.ToCharArray());

                    // The OS's wrong decimal point is replaced by the right one in each field, so
                    // float.Parse, which uses the current culture, sees the decimal point it
                    // expects.
                    one_line_array[1] = one_line_array[1].Replace(GlobalVar.os_wrong_decimal_point,
                                                                        GlobalVar.os_right_decimal_point);
                    one_line_array[2] = one_line_array[2].Replace(GlobalVar.os_wrong_decimal_point,
                                                                        GlobalVar.os_right_decimal_point);
                    one_line_array[3] = one_line_array[3].Replace(GlobalVar.os_wrong_decimal_point,
                                                                        GlobalVar.os_right_decimal_point);

                    voltage = float.Parse(one_line_array[1]);
                    current = float.Parse(one_line_array[2]);
                    time = float.Parse(one_line_array[3]);

                    float current_ispc = 0;

                    // The UI current is p divided by voltage; for example, 400 and 2000 give 5. A
                    // zero in either value gives 0 instead of a division.
                    if ((0 == voltage) || (0 == current))
                        current_ispc = 0; //Umpp=0 or Impp=0, no need to devide each other.
                    else
                        current_ispc = current / voltage;

                    // The range check sees the raw time, before the lower bound below is applied.
                    // A failing line aborts the whole load and closes the file.
                    bool check_result = GlobalVar.fg_din_en_50530_check_simulation_day_up_load(
                        voltage, current, time, fg_en50530_struct, device_index);
                    if (false == check_result)
                    {
                        srd.Close();
                        return false;
                    }

                    // Times under 500 are raised to 500, so a line with 120 is stored with time
                    // 500.
                    if (time < 500) time = 500;

                    if (0 == voltage && 0 == current && 0 == time)
                    {
                        Debug.WriteLine("### FG ### DAY_UP: All data are 0 in this setup line {0}!",
                            fg_en50530_struct.simulation_day_up_upload_size);
                    }
                    else
                    {
                        array_fg_din_en_50530_simulation_day_up[fg_en50530_struct.simulation_day_up_upload_size - 1].u = voltage;
                        array_fg_din_en_50530_simulation_day_up[fg_en50530_struct.simulation_day_up_upload_size - 1].p = current;
                        array_fg_din_en_50530_simulation_day_up[fg_en50530_struct.simulation_day_up_upload_size - 1].time = time;

                        array_fg_din_en_50530_simulation_day_ui[fg_en50530_struct.simulation_day_up_upload_size - 1].u = voltage;
                        array_fg_din_en_50530_simulation_day_ui[fg_en50530_struct.simulation_day_up_upload_size - 1].i = current_ispc;
                        array_fg_din_en_50530_simulation_day_ui[fg_en50530_struct.simulation_day_up_upload_size - 1].time = time;
                    }
                }
                // The reader is closed before the size checks, because those checks no longer read
                // the file.
                srd.Close();

                // The return value reflects only whether the line count suits
                // simulation_day_up_cycle. The graph button is updated from the size whether that
                // check passes or not.
                bool retBool = GlobalVar.fg_din_en_50530_check_simulation_upload_size_cycle(
                    fg_en50530_struct.simulation_day_up_upload_size, fg_en50530_struct.simulation_day_up_cycle);

                fg_din_en_50530_check_data_size_enable_graph_button(
                    fg_en50530_struct.simulation_day_up_upload_size);

                return retBool;
            }
            catch
            {
                // A parse or format error shows the load-file error, closes the reader and returns
                // false. The arrays stay partly filled and the size stays at the failing line.
                Debug.WriteLine("### FG ### fg_din_en_50530_simulation_day_up_load_setup_from_file() exception!");
                MessageBox.Show(GlobalVar.language_fg_load_file_err);
                srd.Close();
                return false;
            }
        }

        /// <summary>
        /// Opens a day UP file through the shared arbitrary-file dialog. The dialog starts at the
        /// last used file if it still exists, at that file's folder if it does not, and at the
        /// public documents folder if no file has been used yet.
        /// </summary>
        private void button_din_en_50530_simulation_day_up_open_Click(object sender, EventArgs e)
        {
            try
            {
                if (fg_din_en_50530_simulation_day_up_file_name == "")
                {
                    //Set the default path
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_din_en_50530_simulation_day_up_file_name))
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_up_file_name);
                    openFileDialog_arbitrary.FileName = Path.GetFileName(fg_din_en_50530_simulation_day_up_file_name);
                }
                else
                {
                    openFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_up_file_name);
                    openFileDialog_arbitrary.FileName = "";
                }

                if (openFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    // Only a load that passes both checks refreshes the display, remembers the
                    // file name and pushes the new size and points to mDeviceInfo. A failed load
                    // keeps the old name, although the arrays have already been cleared and partly
                    // refilled.
                    bool fileLoadResult = fg_din_en_50530_simulation_day_up_load_setup_from_file(openFileDialog_arbitrary.FileName);

                    if (fileLoadResult == true)
                    {
                        fg_refresh_data_display_for_simulation_day_up();
                        fg_din_en_50530_simulation_day_up_file_name = openFileDialog_arbitrary.FileName;
                        textBox_din_en_50530_simulation_day_up_data_upload_size.Text = fg_en50530_struct.simulation_day_up_upload_size.ToString();
                        // The download size is set equal to the new upload size and stored through
                        // fg_en50530_set_one_parameter with selector 42, and then the UP points
                        // are copied to device level.
                        fg_en50530_struct.simulation_day_up_download_size = fg_en50530_struct.simulation_day_up_upload_size;
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, 42, fg_en50530_struct);
						
						GlobalVar.mDeviceInfo.fg_en50530_copy_day_up_setting_to_device_level_when_download(device_index, array_fg_din_en_50530_simulation_day_up);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### button_din_en_50530_simulation_day_up_open_Click() exception!");
                return;
            }
        }

        /// <summary>
        /// Formats the first simulation_day_up_upload_size UP points as "index;voltage;p;time;"
        /// lines with a 1-based index. For example, slot 0 holding 400, 2000 and 500 becomes
        /// "1;400;2000;500;". Returns false if anything in the loop throws.
        /// </summary>
        private bool fg_din_en_50530_simulation_day_up_read_setupStructArray_to_string_array()
        {
            float voltage = 0;
            float current = 0;
            float time = 0;
            string one_line_day_up_setup_str = "";

            try
            {
                for (int index = 0; index < fg_en50530_struct.simulation_day_up_upload_size; index++)
                {
                    voltage = array_fg_din_en_50530_simulation_day_up[index].u;
                    current = array_fg_din_en_50530_simulation_day_up[index].p;
                    time = array_fg_din_en_50530_simulation_day_up[index].time;

                    string index_str = (index + 1).ToString();
                    string voltage_str = voltage.ToString();
                    string current_str = current.ToString();
                    string time_str = time.ToString();

                    // ToString follows the current culture, so each number has its decimal point
                    // swapped to GlobalVar.config_right_decimal_point, whatever the culture
                    // produced.
                    voltage_str = voltage_str.Replace(GlobalVar.config_wrong_decimal_point,
                                                        GlobalVar.config_right_decimal_point);
                    current_str = current_str.Replace(GlobalVar.config_wrong_decimal_point,
                                                        GlobalVar.config_right_decimal_point);
                    time_str = time_str.Replace(GlobalVar.config_wrong_decimal_point,
                                                        GlobalVar.config_right_decimal_point);

                    one_line_day_up_setup_str = index_str + ";";
                    one_line_day_up_setup_str = one_line_day_up_setup_str + voltage_str + ";";
                    one_line_day_up_setup_str = one_line_day_up_setup_str + current_str + ";";
                    one_line_day_up_setup_str = one_line_day_up_setup_str + time_str + ";";

                    array_din_en_50530_simulation_day_up_setup_string[index] = one_line_day_up_setup_str;

                }
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_din_en_50530_simulation_day_up_read_setupStructArray_to_string_array() exception!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves the UP points to a file chosen through the shared save dialog, which starts at a
        /// location chosen the same way as in the open handler.
        /// </summary>
        private void button_din_en_50530_simulation_day_up_save_Click(object sender, EventArgs e)
        {
            try
            {
                if (fg_din_en_50530_simulation_day_up_file_name == "")
                {
                    //Set the default path
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (File.Exists(fg_din_en_50530_simulation_day_up_file_name))
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_up_file_name);
                    saveFileDialog_arbitrary.FileName = Path.GetFileName(fg_din_en_50530_simulation_day_up_file_name);
                }
                else
                {
                    saveFileDialog_arbitrary.InitialDirectory = Path.GetDirectoryName(fg_din_en_50530_simulation_day_up_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }

                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    Stream projectFileStream;
                    // OpenFile creates or truncates the chosen file. The stream is closed at once
                    // so the file is free for the writes below.
                    if ((projectFileStream = saveFileDialog_arbitrary.OpenFile()) != null)
                        projectFileStream.Close();
                    else
                        Debug.WriteLine("### FG ### button_din_en_50530_simulation_day_up_save_Click() error!");

                    // The file name is remembered before the lines are built and written, so it is
                    // kept even if writing throws.
                    fg_din_en_50530_simulation_day_up_file_name = saveFileDialog_arbitrary.FileName;

                    fg_din_en_50530_simulation_day_up_read_setupStructArray_to_string_array();

                    // File.Create empties the file again, and the StreamWriter then writes one
                    // line per point up to the upload size, in the order built above.
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose();
                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        for (int i = 0; i < fg_en50530_struct.simulation_day_up_upload_size; i++)
                            tw.WriteLine(array_din_en_50530_simulation_day_up_setup_string[i]);
                        tw.Close();
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### button_din_en_50530_simulation_day_up_save_Click() exception!");
                return;
            }
        }

        /// <summary>
        /// The save, open and download buttons share the tt_fg_load tooltip, and each hover shows
        /// the matching language string.
        /// </summary>
        private void button_din_en_50530_simulation_day_up_save_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_save_data_to_file, button_din_en_50530_simulation_day_up_save);
        }

        private void button_din_en_50530_simulation_day_up_open_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_load_data_from_file, button_din_en_50530_simulation_day_up_open);
        }

        private void button_din_en_50530_simulation_day_up_download_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_download_data_from_device, button_din_en_50530_simulation_day_up_download);
        }
        /* # UP END # */


        private void fg_set_config_setting_to_device()
        {
            // Applies the config selection and presets to the device. It selects the tab and
            // feature type matching fg_50530_config_selected_tabpage and records the type in
            // mDeviceInfo. It then writes each preset as a percentage of its nominal value. A
            // failed register write is only logged, and the remaining writes are still sent.
            byte[] send_byte = new byte[512];

            float fg_max_temp_value = 0;
            ushort fg_write_addr = 0;
            ushort fg_write_value = 0;

            try
            {
                // An unknown tab value leaves both the selected tab and fg_feature_type unchanged,
                // but the current type is still written to mDeviceInfo below.
                switch (fg_50530_config_selected_tabpage)
                {
                    case (int)GlobalVar.FgFeatureType.SINE:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_sine"];
                        fg_feature_type = GlobalVar.FgFeatureType.SINE;
                        break;

                    case (int)GlobalVar.FgFeatureType.TRIANGLE:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_triangle"];
                        fg_feature_type = GlobalVar.FgFeatureType.TRIANGLE;
                        break;

                    case (int)GlobalVar.FgFeatureType.RECTANGLE:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_rectangle"];
                        fg_feature_type = GlobalVar.FgFeatureType.RECTANGLE;
                        break;

                    case (int)GlobalVar.FgFeatureType.TRAPEZOID:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_trapezoid"];
                        fg_feature_type = GlobalVar.FgFeatureType.TRAPEZOID;
                        break;

                    case (int)GlobalVar.FgFeatureType.DIN40839:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_din40839"];
                        fg_feature_type = GlobalVar.FgFeatureType.DIN40839;
                        break;

                    case (int)GlobalVar.FgFeatureType.DIN_EN_50530:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_din_en_50530"];
                        fg_feature_type = GlobalVar.FgFeatureType.DIN_EN_50530;
                        break;

                    case (int)GlobalVar.FgFeatureType.ARBITRARY:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_arbitrary"];
                        fg_feature_type = GlobalVar.FgFeatureType.ARBITRARY;
                        break;

                    case (int)GlobalVar.FgFeatureType.RAMP:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_ramp"];
                        fg_feature_type = GlobalVar.FgFeatureType.RAMP;
                        break;

                    case (int)GlobalVar.FgFeatureType.XY_TABLE:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_xyTable"];
                        fg_feature_type = GlobalVar.FgFeatureType.XY_TABLE;
                        break;

                    case (int)GlobalVar.FgFeatureType.PV_TABLE:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_pvTable"];
                        fg_feature_type = GlobalVar.FgFeatureType.PV_TABLE;
                        break;

                    case (int)GlobalVar.FgFeatureType.FC_TABLE:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_fcTable"];
                        fg_feature_type = GlobalVar.FgFeatureType.FC_TABLE;
                        break;

                    case (int)GlobalVar.FgFeatureType.BATTERY:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_battery"];
                        fg_feature_type = GlobalVar.FgFeatureType.BATTERY;
                        break;

                    case (int)GlobalVar.FgFeatureType.SEQUENCE:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_sequence"];
                        fg_feature_type = GlobalVar.FgFeatureType.SEQUENCE;
                        break;

                    case (int)GlobalVar.FgFeatureType.MPPT:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_mppt"];
                        fg_feature_type = GlobalVar.FgFeatureType.MPPT;
                        break;
                        
                    case (int)GlobalVar.FgFeatureType.LOGGING:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_logging"];
                        fg_feature_type = GlobalVar.FgFeatureType.LOGGING;
                        break;

                    case (int)GlobalVar.FgFeatureType.SANDIA:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_sandia"];
                        fg_feature_type = GlobalVar.FgFeatureType.SANDIA;
                        break;

                    case (int)GlobalVar.FgFeatureType.SAS:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_sas"];
                        fg_feature_type = GlobalVar.FgFeatureType.SAS;
                        break;

                    case (int)GlobalVar.FgFeatureType.AUTOMOTIVE:
                        tabControl1.SelectedTab = tabControl1.TabPages["tabPage_automotive"];
                        fg_feature_type = GlobalVar.FgFeatureType.AUTOMOTIVE;
                        break;

                    default:
                        Debug.WriteLine("### FG ### tabControl1_SelectedIndexChanged() fg_feature_type error 1!");
                        break;
                }
                GlobalVar.mDeviceInfo.set_fg_feature_type(device_index, (int)fg_feature_type);

                // Remote command 0xFF00 is sent before the register writes and command 0 after
                // them, with a 20 ms pause before the first write.
                GlobalVar.send_remote_command(device_index, 0xFF00);

                Thread.Sleep(20);

                fg_max_temp_value = (float)fg_nominal_voltage;
                fg_write_addr = 500;
                // Each preset is converted by GlobalVar.RealValueToPercentValue against the
                // nominal value of its quantity. Voltage goes to register 500, and the source
                // current, power and resistance go to 501 to 503.
                fg_write_value = GlobalVar.RealValueToPercentValue(fg_50530_config_preset_v, fg_max_temp_value);
                bool result = GlobalVar.write_single_register(device_index, fg_write_value, fg_write_addr);
                if (false == result) Debug.WriteLine("### FG ### fg_read_setting_from_config_file() MOD_ADDR_SET_VOL reply error!");

                fg_max_temp_value = (float)fg_nominal_current;
                fg_write_addr = 501;
                fg_write_value = GlobalVar.RealValueToPercentValue(fg_50530_config_preset_a_ps, fg_max_temp_value);
                result = GlobalVar.write_single_register(device_index, fg_write_value, fg_write_addr);
                if (false == result) Debug.WriteLine("### FG ### fg_read_setting_from_config_file() MOD_ADDR_SET_CUR reply error!");

                fg_max_temp_value = (float)fg_nominal_power;
                fg_write_addr = 502;
                fg_write_value = GlobalVar.RealValueToPercentValue(fg_50530_config_preset_w_ps, fg_max_temp_value);
                result = GlobalVar.write_single_register(device_index, fg_write_value, fg_write_addr);
                if (false == result) Debug.WriteLine("### FG ### fg_read_setting_from_config_file() MOD_ADDR_SET_POW reply error!");

                fg_max_temp_value = (float)fg_nominal_resistance;
                fg_write_addr = 503;
                fg_write_value = GlobalVar.RealValueToPercentValue(fg_50530_config_preset_r_ps, fg_max_temp_value);
                result = GlobalVar.write_single_register(device_index, fg_write_value, fg_write_addr);
                if (false == result) Debug.WriteLine("### FG ### fg_read_setting_from_config_file() MOD_ADDR_SET_RES reply error!");

                // Only devices with fg_psb_negative_support get the sink current, power and
                // resistance presets, written to registers 499, 498 and 504 against the same
                // nominal values.
                if (fg_psb_negative_support)
                {
                    fg_max_temp_value = (float)fg_nominal_current;
                    fg_write_addr = 499;
                    fg_write_value = GlobalVar.RealValueToPercentValue(fg_50530_config_preset_a_el, fg_max_temp_value);
                    result = GlobalVar.write_single_register(device_index, fg_write_value, fg_write_addr);
                    if (false == result) Debug.WriteLine("### FG ### fg_read_setting_from_config_file() MOD_ADDR_SET_CUR_SINK reply error!");

                    fg_max_temp_value = (float)fg_nominal_power;
                    fg_write_addr = 498;
                    fg_write_value = GlobalVar.RealValueToPercentValue(fg_50530_config_preset_w_el, fg_max_temp_value);
                    result = GlobalVar.write_single_register(device_index, fg_write_value, fg_write_addr);
                    if (false == result) Debug.WriteLine("### FG ### fg_read_setting_from_config_file() MOD_ADDR_SET_POW_SINK reply error!");

                    fg_max_temp_value = (float)fg_nominal_resistance;
                    fg_write_addr = 504;
                    fg_write_value = GlobalVar.RealValueToPercentValue(fg_50530_config_preset_r_el, fg_max_temp_value);
                    result = GlobalVar.write_single_register(device_index, fg_write_value, fg_write_addr);
                    if (false == result) Debug.WriteLine("### FG ### fg_read_setting_from_config_file() MOD_ADDR_SET_RES_SINK reply error!");

                }

                GlobalVar.send_remote_command(device_index, 0);
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_set_config_setting_to_device() exception!");
                return;
            }
        }

        /// <summary>
        /// Lets through control keys such as Backspace, digits, '.', ',' and '-'. Any other
        /// character is dropped by marking the event handled.
        /// </summary>
        private void textBox_din_en_50530_simulation_t_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != ',') && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }
        /* # 2q1h8a # EN50530 END*/
    }
}
