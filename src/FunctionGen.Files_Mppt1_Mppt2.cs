/*
 * Handles the function-generator form's file loads and saves, the device read of sequence setups,
 * and the first two MPPT input tabs. Load buttons prime a shared open dialog from the last
 * remembered path, parse the chosen file into an in-memory setup array, and refresh the display;
 * arbitrary setups are then pushed to the driver sequence by sequence. Save buttons flatten the
 * current data into text and write one line per entry. The MPPT1 and MPPT2 text boxes commit on
 * Enter or on focus loss through one setter per mode that parses, range-checks, stores into the
 * mode struct, redraws the box and sends the parameter to the device, while the tab control and
 * the enable helper both follow fg_mppt_mode and fg_is_running. Defining DEBUG here keeps the
 * Debug.WriteLine calls in this file compiled in.
 */
#define DEBUG                       // Do not remove this line!!!

using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using Easy_Power;
using Easy_Power.Properties;


namespace Easy_Power
{
	public partial class FunctionGen : Form
	{
        /// <summary>
        /// Reads the sequence setup from the device into the setup array, passes the result to the
        /// message helper either way, and redraws the sequence grid only when the read reports
        /// success.
        /// </summary>
        private void button_sequence_get_device_data_Click(object sender, EventArgs e)
        {
            // In demo mode nothing is read and the button state is left untouched.
            if (GlobalVar.boolDemoMode) return;
            // The button stays disabled for the whole synchronous read, so a second click cannot
            // start an overlapping read; it is turned back on after the display step.
            button_sequence_get_device_data.Enabled = false;

            // read data from driver level and convert to string array
            bool ret = fg_sequence_read_sequence_setup_from_device_to_setupStructArray();
            fg_show_message_after_downloading(ret);
            if (ret) fg_sequence_refresh_sequence_setup_data_display();

            button_sequence_get_device_data.Enabled = true;
        }
        /// <summary>
        /// Shows the download tooltip over the device-read button while the pointer rests on it.
        /// </summary>
        private void button_sequence_get_device_data_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_download_data_from_device, button_sequence_get_device_data);
        }

        /// <summary>
        /// Loads an arbitrary-waveform setup file chosen by the user. A file reported as locked is
        /// refused before any parsing. On a successful parse the grid, the U/I maximum display and
        /// the max-time display are refreshed and every sequence is sent to the driver level. The
        /// chosen path is remembered even when parsing fails, so the next dialog opens there, and
        /// any exception is only logged.
        /// </summary>
        private void button_load_from_file_Click(object sender, EventArgs e)
        {
            try
            {
                // setup the initial directory: file name is empty, single file, file name is a directory, file name is an error directory
                if (fg_arbitrary_file_name == "")
                {
                    // No previous file: start in the shared public documents folder with an empty
                    // name.
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else if (System.IO.File.Exists(fg_arbitrary_file_name))
                {
                    // Remembered file still exists: reopen its folder with that file preselected.
                    openFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_arbitrary_file_name);
                    openFileDialog_arbitrary.FileName = System.IO.Path.GetFileName(fg_arbitrary_file_name);
                }
                else
                {
                    // Remembered path no longer names an existing file: reuse its folder but clear
                    // the name so nothing missing is preselected.
                    openFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_arbitrary_file_name);
                    openFileDialog_arbitrary.FileName = "";
                }
                // user select directory and file name
                if (openFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    // If file is already open, can not open this file
                    FileInfo fi = new FileInfo(openFileDialog_arbitrary.FileName);
                    // A locked file gets a message asking the user to close it; the return skips
                    // loading and leaves the remembered path unchanged.
                    if (GlobalVar.IsFileLocked(fi))
                    {
                        MessageBox.Show(GlobalVar.language_general_please_close_file);
                        return;
                    }

                    // load the file to setup data array
                    bool ret = fg_arbitrary_load_setup_from_file_to_setupStructArray(openFileDialog_arbitrary.FileName);

                    // refresh data display and change control status
                    if (ret == true)
                    {
                        // setup data is valid, refresh data display
                        fg_arbitrary_refresh_sequence_setup_data_display();
                        // These display refreshes run before the driver sync, so the screen shows
                        // the loaded file even if the sync below logs an exception.
                        fg_arbitrary_change_U_I_maximum_dispaly();
                        fg_show_max_time();

                        // Sends all 99 sequences of the loaded setup to the driver level, one
                        // parameter at a time.
                        fg_arbitrary_sync_settings_to_driver_level();
                    }

                    // save current file name for next file browser open
                    fg_arbitrary_file_name = openFileDialog_arbitrary.FileName;
                }
            }
            catch
            {
                // Any failure in the dialog, lock check, load or sync ends here and is only
                // logged; the remembered name is not updated if the exception came before its
                // assignment.
                System.Diagnostics.Debug.WriteLine("### FG ### button_load_from_file_Click() exception!");
            }
        }

        /// <summary>
        /// Pushes sequences 1 to 99 to the driver by retargeting element 0 of the temp array. In
        /// each pass its sequence_number is set to i and sent as SEQUENCE_NUMBER, then the eight
        /// value parameters (start and end amplitude, offset and frequency, plus phase and time)
        /// are sent, each call passing the whole array. When the loop ends, the original sequence
        /// number is put back and sent again.
        /// </summary>
        private void fg_arbitrary_sync_settings_to_driver_level()
        {
            try
            {
                // Saved because the loop below overwrites this field 99 times.
                int temp_number = arrayArbSeqSetupStruct_temp[0].sequence_number;

                for (int i = 1; i <= 99; ++i)
                {
                    // Each pass sends the sequence number first, ahead of its eight value
                    // parameters, the same order the restore step uses afterwards.
                    arrayArbSeqSetupStruct_temp[0].sequence_number = i;
                    GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, (int)GlobalVar.ArbUserInputType.SEQUENCE_NUMBER, arrayArbSeqSetupStruct_temp);
                    GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, (int)GlobalVar.ArbitraryUserInputType.START_AMPLITUDE, arrayArbSeqSetupStruct_temp);
                    GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, (int)GlobalVar.ArbitraryUserInputType.END_AMPLITUDE, arrayArbSeqSetupStruct_temp);
                    GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, (int)GlobalVar.ArbitraryUserInputType.START_OFFSET, arrayArbSeqSetupStruct_temp);
                    GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, (int)GlobalVar.ArbitraryUserInputType.END_OFFSET, arrayArbSeqSetupStruct_temp);
                    GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, (int)GlobalVar.ArbitraryUserInputType.START_FREQUENCY, arrayArbSeqSetupStruct_temp);
                    GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, (int)GlobalVar.ArbitraryUserInputType.END_FREQUENCY, arrayArbSeqSetupStruct_temp);
                    GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, (int)GlobalVar.ArbitraryUserInputType.PHASE, arrayArbSeqSetupStruct_temp);
                    GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, (int)GlobalVar.ArbitraryUserInputType.TIME, arrayArbSeqSetupStruct_temp);
                }

                // Restore and resend the saved number, so element 0 ends on the number it had
                // before rather than 99, and that number is the last SEQUENCE_NUMBER sent.
                arrayArbSeqSetupStruct_temp[0].sequence_number = temp_number;
                GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(device_index, (int)GlobalVar.ArbUserInputType.SEQUENCE_NUMBER, arrayArbSeqSetupStruct_temp);
            }
            catch
            {
                // An exception stops the remaining passes and the restore step; it is only logged.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_arbitrary_sync_settings_to_driver_level() exception!");
            }
        }

        /// <summary>
        /// Loads an XY table file into the data array. Unlike the arbitrary load, the path is
        /// remembered only after a successful parse, and it is then sent to the device as the
        /// FILE_NAME parameter. The open dialog is the same object the arbitrary and sequence loads
        /// use, so its directory and name are overwritten here every time.
        /// </summary>
        private void button_xyTable_load_from_file_Click(object sender, EventArgs e)
        {
            try
            {
                // setup the initial directory: file name is empty, single file, file name is a directory, file name is an error directory
                if (fg_xyTable_file_name == "")
                {
                    // Same three-way priming as the arbitrary load, keyed on the XY table path:
                    // empty name, existing file, or a path whose file is gone.
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else if (System.IO.File.Exists(fg_xyTable_file_name))
                {
                    openFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_xyTable_file_name);
                    openFileDialog_arbitrary.FileName = System.IO.Path.GetFileName(fg_xyTable_file_name);
                }
                else
                {
                    openFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_xyTable_file_name);
                    openFileDialog_arbitrary.FileName = "";
                }
                // user select directory and file name
                if (openFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    // load the file to setup data array
                    bool ret = fg_xyTable_load_table_from_file_to_dataArray(openFileDialog_arbitrary.FileName);

                    // refresh data display and change control status
                    if (ret == true)
                    {
                        // setup data is valid, refresh data display
                        fg_xyTable_refresh_datagridview();
                        // The show button is enabled only on this success path, after the table
                        // has been loaded and drawn.
                        btn_xyTable_show.Enabled = true;

                        fg_xyTable_file_name = openFileDialog_arbitrary.FileName;
                        // Sends the FILE_NAME parameter through the XY table setter once
                        // fg_xyTable_file_name holds the new path.
                        fg_xy_table_set_one_sequence_parameter(GlobalVar.XyTableUserInputType.FILE_NAME);
                    }
                }
            }
            catch
            {
                // A failed dialog, parse or send is only logged; nothing is shown to the user.
                System.Diagnostics.Debug.WriteLine("### FG ### button_xyTable_load_from_file_Click() exception!");
            }
        }
        /// <summary>
        /// Shows the load-from-file tooltip over the XY table load button.
        /// </summary>
        private void button_xyTable_load_from_file_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_load_data_from_file, button_xyTable_load_from_file);
        }

        /// <summary>
        /// Loads a sequence setup file and redraws the sequence grid on success. Unlike the
        /// arbitrary load there is no lock check and no driver sync here, and the chosen path is
        /// remembered whether or not the parse succeeded.
        /// </summary>
        private void button_sequence_load_file_Click(object sender, EventArgs e)
        {
            try
            {
                // setup the initial directory: file name is empty, single file, file name is a directory, file name is an error directory
                if (fg_sequence_file_name == "")
                {
                    // Same three-way priming as the other loads, keyed on the sequence path.
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else if (System.IO.File.Exists(fg_sequence_file_name))
                {
                    openFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_sequence_file_name);
                    openFileDialog_arbitrary.FileName = System.IO.Path.GetFileName(fg_sequence_file_name);
                }
                else
                {
                    openFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_sequence_file_name);
                    openFileDialog_arbitrary.FileName = "";
                }
                // user select directory and file name
                if (openFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    // load the file to setup data array
                    bool ret = fg_sequence_load_setup_from_file_to_setupStructArray(openFileDialog_arbitrary.FileName);

                    // refresh data display and change control status
                    if (ret == true) fg_sequence_refresh_sequence_setup_data_display();

                    // save current file name for next file browser open
                    fg_sequence_file_name = openFileDialog_arbitrary.FileName;
                }
            }
            catch
            {
                // Failures are only logged.
                System.Diagnostics.Debug.WriteLine("### FG ### button_sequence_load_file_Click() exception!");
            }
        }

        /// <summary>
        /// Shows the load-from-file tooltip over the sequence load button.
        /// </summary>
        private void button_sequence_load_file_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_load_data_from_file, button_sequence_load_file);
        }

        /// <summary>
        /// Saves the arbitrary setup as text, one line per sequence for 99 sequences. The struct
        /// array is first converted into arrayArbSeqSetupString, then those strings are written as
        /// they stand. This is the only save here that shows the exception text to the user and
        /// rolls back the remembered path on failure.
        /// </summary>
        private void button_save_to_file_Click(object sender, EventArgs e)
        {
            string save_string = "";
            // Captured before the try so the catch can undo the path update if the save fails.
            string previous_file_name = fg_arbitrary_file_name;

            try
            {
                // setup the initial directory: file name is empty, single file, file name is a directory, file name is an error directory
                if (fg_arbitrary_file_name == "")
                {
                    // Three-way priming of the save dialog, as in the loads: public documents, the
                    // existing file, or the folder of a missing one.
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (System.IO.File.Exists(fg_arbitrary_file_name))
                {
                    saveFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_arbitrary_file_name);
                    saveFileDialog_arbitrary.FileName = System.IO.Path.GetFileName(fg_arbitrary_file_name);
                }
                else
                {
                    saveFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_arbitrary_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }
                
                // user select directory and file name
                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    // 第一次创建 csv 文件后，你必须设置如下参数来允许以后的写入操作
                    Stream fileStream;
                    // OpenFile opens the chosen file and the stream is closed at once, releasing
                    // the handle before the writer below opens the same path; a null stream is
                    // only logged and the save goes on.
                    if ((fileStream = saveFileDialog_arbitrary.OpenFile()) != null)
                        fileStream.Close();
                    else
                        System.Diagnostics.Debug.WriteLine("### FG ### Save csv file error!");

                    // save current file name for next file saver open
                    fg_arbitrary_file_name = saveFileDialog_arbitrary.FileName;

                    // read setup from setupStructArray to string array
                    fg_arbitrary_read_setupStructArray_to_string_array();

                    // 在真正向 csv 文件里写数据时??这通常是我们的用法
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose(); // file already exist? cover it
                    // File.Create just before this line empties any existing file, and its Dispose
                    // frees the handle so this writer can open the path from zero length.
                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // Writes exactly 99 lines, entries 0 to 98 of the string array filled just
                        // above.
                        for (int i = 0; i < 99; i++)
                        {
                            save_string = arrayArbSeqSetupString[i];
                            tw.WriteLine(save_string);
                        }
                        tw.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The remembered path goes back to its value from before the dialog, so the next
                // dialog opens at the last location that was not part of a failed save.
                System.Diagnostics.Debug.WriteLine("### FG ### button_save_to_file_Click() exception!");
                fg_arbitrary_file_name = previous_file_name;
                // The failure reason is shown to the user here, while the other saves only log it.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the save-to-file tooltip over the arbitrary save button.
        /// </summary>
        private void button_save_to_file_MouseHover(object sender, EventArgs e)
        {
            tt_fg_load.Show(GlobalVar.language_fg_save_data_to_file, button_save_to_file);
        }

        /// <summary>
        /// Saves the XY table as 4096 lines, one value per line. The chosen path is remembered and
        /// sent as FILE_NAME before the data is written, so the device gets the new name even if
        /// writing then fails. Failures are only logged.
        /// </summary>
        private void button_xyTable_save_to_file_Click(object sender, EventArgs e)
        {
            try
            {
                string save_string = "";
                
                // setup the initial directory: file name is empty, single file, file name is a directory, file name is an error directory
                if (fg_xyTable_file_name == "")
                {
                    // Three-way priming keyed on the XY table path, as in the XY load.
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (System.IO.File.Exists(fg_xyTable_file_name))
                {
                    saveFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_xyTable_file_name);
                    saveFileDialog_arbitrary.FileName = System.IO.Path.GetFileName(fg_xyTable_file_name);
                }
                else
                {
                    saveFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_xyTable_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }
                
                // Only an OK result writes anything; Cancel leaves the remembered path untouched.
                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    // 第一次创建 csv 文件后，你必须设置如下参数来允许以后的写入操作
                    Stream fileStream;
                    // Creates or opens the file and releases it at once; a null stream is only
                    // logged.
                    if ((fileStream = saveFileDialog_arbitrary.OpenFile()) != null)
                        fileStream.Close();
                    else
                        System.Diagnostics.Debug.WriteLine("### FG ### XY table save file error!");

                    // save current file name for next file saver open
                    fg_xyTable_file_name = saveFileDialog_arbitrary.FileName;
                    // The FILE_NAME parameter is sent before the file body is written.
                    fg_xy_table_set_one_sequence_parameter(GlobalVar.XyTableUserInputType.FILE_NAME);

                    // 在真正向 csv 文件里写数据时??这通常是我们的用法
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose(); // file already exist? cover it
                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // The count is fixed at 4096, indexes 0 to 4095 of fg_xyTable_data_temp,
                        // whatever the loaded table held.
                        for (int i = 0; i < 4096; i++)
                        {
                            save_string = fg_xyTable_data_temp[i].ToString();
                            // ToString follows the current culture, so the configured wrong
                            // decimal point is swapped for the right one; if those were ',' and
                            // '.', a value shown as 1,5 is written as 1.5.
                            save_string = save_string.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                            tw.WriteLine(save_string);
                        }
                        tw.Close();
                    }
                }
            }
            catch
            {
                // Only logged; the path may already have been updated and sent by then.
                System.Diagnostics.Debug.WriteLine("### FG ### button_xyTable_save_to_file_Click() exception!");
            }
        }
        private void button_xyTable_save_to_file_MouseHover(object sender, EventArgs e)
        {
            // Shows the save-to-file tooltip over the XY table save button.
            tt_fg_load.Show(GlobalVar.language_fg_save_data_to_file, button_xyTable_save_to_file);
        }

        /// <summary>
        /// Saves the sequence setup as 100 lines, taken from the string array rebuilt from the
        /// setup structs just before writing. Failures are only logged and the remembered path is
        /// not rolled back.
        /// </summary>
        private void button_sequence_save_file_Click(object sender, EventArgs e)
        {
            string save_string = "";

            try
            {
                // setup the initial directory: file name is empty, single file, file name is a directory, file name is an error directory
                if (fg_sequence_file_name == "")
                {
                    // Three-way priming keyed on the sequence path.
                    saveFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_arbitrary.FileName = "";
                }
                else if (System.IO.File.Exists(fg_sequence_file_name))
                {
                    saveFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_sequence_file_name);
                    saveFileDialog_arbitrary.FileName = System.IO.Path.GetFileName(fg_sequence_file_name);
                }
                else
                {
                    saveFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_sequence_file_name);
                    saveFileDialog_arbitrary.FileName = "";
                }

                // user select directory and file name
                if (saveFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    // 第一次创建 csv 文件后，你必须设置如下参数来允许以后的写入操作
                    Stream fileStream;
                    // Creates or opens the file and releases it at once; a null stream is only
                    // logged.
                    if ((fileStream = saveFileDialog_arbitrary.OpenFile()) != null)
                        fileStream.Close();
                    else
                        System.Diagnostics.Debug.WriteLine("### FG ### Save csv file error!");

                    // save current file name for next file saver open
                    fg_sequence_file_name = saveFileDialog_arbitrary.FileName;

                    // read setup from setupStructArray to string array
                    fg_sequence_read_setupStructArray_to_string_array();

                    // 在真正向 csv 文件里写数据时??这通常是我们的用法
                    File.Create(saveFileDialog_arbitrary.FileName).Dispose(); // file already exist? cover it
                    // The earlier File.Create has emptied the file and released it, so this writer
                    // starts from zero length.
                    using (TextWriter tw = new StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // The count is fixed at 100 here, one more than the arbitrary save writes.
                        for (int i = 0; i < 100; i++)
                        {
                            save_string = arraySequenceSeqSetupString[i];
                            tw.WriteLine(save_string);
                        }
                        tw.Close();
                    }
                }
            }
            catch
            {
                // Failures are only logged.
                System.Diagnostics.Debug.WriteLine("### FG ### button_sequence_save_file_Click() exception!");
            }
        }
        private void button_sequence_save_file_MouseHover(object sender, EventArgs e)
        {
            // Shows the save-to-file tooltip over the sequence save button.
            tt_fg_load.Show(GlobalVar.language_fg_save_data_to_file, button_sequence_save_file);
        }

        // run mode: temp variables for MPPT function
        private void fg_mppt1_set_user_input(GlobalVar.Mppt1UserInputType type)
        {
            // Commits one MPPT1 field. The box text has its wrong decimal point replaced and is
            // parsed; on a parse failure the box is redrawn from the stored struct value and the
            // method returns without sending. Otherwise the value is range-checked, stored only if
            // accepted, and the box is always redrawn from the struct, so a rejected entry reverts
            // on screen. An accepted value is sent to the device even when unchanged.
            bool flag = true;
            // same marks an entry equal to the stored value; it stops the start button from being
            // greyed but does not stop the device send.
            bool same = false;
            string setupString_locale = "";
            string setupString_os = "";
            float setupFloat_temp = 0;
            string sc_str = "";
            byte[] arraySetupInfo = new byte[512];
            float set_interval_float = 0;
            double set_interval_double = 0;

            try
            {
                switch (type)
                {
                    case GlobalVar.Mppt1UserInputType.UOC:
                        setupString_locale = textBox_mppt1_uoc.Text;
                        // Replacing the separator lets an entry typed with the other decimal point
                        // still parse under the current culture.
                        setupString_os = setupString_locale.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            setupFloat_temp = (float)Convert.ToDouble(setupString_os);
                        }
                        catch
                        {
                            // exception, set the old value
                            sc_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_mppt1_struct.uoc);
                            // Redraws the last accepted value; the return skips both the greying
                            // and the device send.
                            textBox_mppt1_uoc.Text = sc_str;
                            return;
                        }
                        // Exact float comparison: a retyped value counts as unchanged only if it
                        // parses back to the same float.
                        if (setupFloat_temp == fg_mppt1_struct.uoc) same = true;    // flag

                        // The check gets the nominal voltage, so the accepted range follows the
                        // device rating; false leaves uoc as it was and later blocks the send.
                        flag = GlobalVar.fg_mppt_check_voltage(setupFloat_temp, fg_nominal_voltage);
                        // check setting and send to device
                        if (flag) fg_mppt1_struct.uoc = setupFloat_temp;
                        // Always redrawn from the struct, so a rejected value shows the previous
                        // one and an accepted one appears in the standard format.
                        sc_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_mppt1_struct.uoc);
                        textBox_mppt1_uoc.Text = sc_str;
                        break;
                    case GlobalVar.Mppt1UserInputType.ISC:
                        setupString_locale = textBox_mppt1_isc.Text;
                        setupString_os = setupString_locale.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            setupFloat_temp = (float)Convert.ToDouble(setupString_os);
                        }
                        catch
                        {
                            // exception, set the old value
                            sc_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_mppt1_struct.isc);
                            textBox_mppt1_isc.Text = sc_str;
                            return;
                        }
                        // Same flow as UOC, with the check and the formatting based on the nominal
                        // current.
                        if (setupFloat_temp == fg_mppt1_struct.isc) same = true;    // flag

                        flag = GlobalVar.fg_mppt_check_current(setupFloat_temp, fg_nominal_current);
                        // check setting and send to device
                        if (flag) fg_mppt1_struct.isc = setupFloat_temp;
                        sc_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_mppt1_struct.isc);
                        textBox_mppt1_isc.Text = sc_str;
                        break;
                    case GlobalVar.Mppt1UserInputType.INTERVAL:
                        setupString_locale = textBox_mppt1_interval.Text;
                        setupString_os = setupString_locale.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // The interval is parsed twice: the double goes to the range check and
                            // the float is what gets stored and compared.
                            set_interval_float = Convert.ToSingle(setupString_os);
                            set_interval_double = Convert.ToDouble(setupString_os);
                        }
                        catch
                        {
                            // Only the interval field shows a message on unparsable input; UOC and
                            // ISC silently revert.
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            set_interval_double = (double)fg_mppt1_struct.interval;

                            // exception, set the old value
                            sc_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)set_interval_double, 0);
                            textBox_mppt1_interval.Text = sc_str;
                            return;
                        }
                        // Compared as float against the stored interval, the same precision that
                        // is stored.
                        if (set_interval_float == fg_mppt1_struct.interval) same = true;    // flag

                        flag = GlobalVar.fg_mppt_check_interval_double(set_interval_double);
                        // check setting and send to device
                        if (flag) fg_mppt1_struct.interval = set_interval_float;
                        // The box is redrawn from the stored float widened to double, so a
                        // rejected interval reverts like the other fields.
                        set_interval_double = (double)fg_mppt1_struct.interval;
                        sc_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)set_interval_double, 0);
                        textBox_mppt1_interval.Text = sc_str;
                        break;
                    default:
                        // An unknown type matches no field, so flag keeps its true default.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_mppt1_set_user_input() error!");
                        break;
                }
                // config opitmize function
                if (flag && !same)
                {
                    // An accepted, changed value disables the start picture box and shows the grey
                    // play image; an unchanged or rejected value leaves it as it was. The device
                    // send that follows depends on flag alone.
                    pictureBox_mppt1_start.Enabled = false;
                    pictureBox_mppt1_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                }
                // send to device
                if (flag) GlobalVar.mDeviceInfo.fg_mppt1_set_one_parameter(device_index, (int)type, fg_mppt1_struct);
            }
            catch
            {
                // Any exception from the formatting, check or send is only logged.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_mppt1_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Enter commits the UOC entry; marking the key handled and suppressed keeps it from
        /// reaching the text box as a key press.
        /// </summary>
        private void textBox_mppt1_uoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_mppt1_set_user_input(GlobalVar.Mppt1UserInputType.UOC);
            }
        }
        /// <summary>
        /// Leaving the box also commits, so Enter followed by a focus change runs the setter twice;
        /// the second run sees an unchanged value and only resends it.
        /// </summary>
        private void textBox_mppt1_uoc_Leave(object sender, EventArgs e)
        {
            fg_mppt1_set_user_input(GlobalVar.Mppt1UserInputType.UOC);
        }

        /// <summary>
        /// Enter commits the ISC entry without passing the key on to the box.
        /// </summary>
        private void textBox_mppt1_isc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_mppt1_set_user_input(GlobalVar.Mppt1UserInputType.ISC);
            }
        }
        /// <summary>
        /// Focus loss commits ISC as well.
        /// </summary>
        private void textBox_mppt1_isc_Leave(object sender, EventArgs e)
        {
            fg_mppt1_set_user_input(GlobalVar.Mppt1UserInputType.ISC);
        }

        /// <summary>
        /// Enter commits the interval entry without passing the key on to the box.
        /// </summary>
        private void textBox_mppt1_interval_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_mppt1_set_user_input(GlobalVar.Mppt1UserInputType.INTERVAL);
            }
        }
        /// <summary>
        /// Focus loss commits the interval as well; an unparsable entry shows the error message on
        /// this path too.
        /// </summary>
        private void textBox_mppt1_interval_Leave(object sender, EventArgs e)
        {
            fg_mppt1_set_user_input(GlobalVar.Mppt1UserInputType.INTERVAL);
        }


        /// <summary>
        /// The MPPT1 start picture box uses the shared start handler.
        /// </summary>
        private void pictureBox_mppt1_start_Click(object sender, EventArgs e)
        {
            fg_start_handler();
        }

        /// <summary>
        /// Enables the MPPT inputs only while the generator is not running. The load buttons of all
        /// four modes follow that rule, except in remote access mode, where they stay disabled.
        /// Text boxes are set only on the tab of the current mode, and boxes on the other tabs keep
        /// whatever state they had.
        /// </summary>
        private void fg_mppt_set_tabPage_button_textbox_enable()
        {
            bool flag_enable = !fg_is_running;

            if (fg_access_mode == (int)GlobalVar.AccessMode.REMOTE)
            {
                button_load_mppt1.Enabled = false;
                button_load_mppt2.Enabled = false;
                button_load_mppt3.Enabled = false;
                button_load_mppt4.Enabled = false;
            }
            else
            {
                button_load_mppt1.Enabled = flag_enable;
                button_load_mppt2.Enabled = flag_enable;
                button_load_mppt3.Enabled = flag_enable;
                button_load_mppt4.Enabled = flag_enable;
            }

            // fg_mppt_mode is expected to be 1 to 4; any other value is logged and no text box is
            // changed.
            switch (fg_mppt_mode)
            {
                case 1: // mppt mode 1
                    textBox_mppt1_uoc.Enabled = flag_enable;
                    textBox_mppt1_isc.Enabled = flag_enable;
                    textBox_mppt1_interval.Enabled = flag_enable;
                    break;
                case 2: // mppt mode 2
                    textBox_mppt2_uoc.Enabled = flag_enable;
                    textBox_mppt2_isc.Enabled = flag_enable;
                    textBox_mppt2_interval.Enabled = flag_enable;
                    textBox_mppt2_delta_p.Enabled = flag_enable;
                    break;
                case 3: // mppt mode 3
                    textBox_mppt3_uoc.Enabled = flag_enable;
                    textBox_mppt3_umpp.Enabled = flag_enable;
                    textBox_mppt3_pmpp.Enabled = flag_enable;
                    textBox_mppt3_isc.Enabled = flag_enable;
                    textBox_mppt3_interval.Enabled = flag_enable;
                    textBox_mppt3_delta_p.Enabled = flag_enable;
                    break;
                case 4: // mppt mode 4
                    textBox_mppt4_voltage.Enabled = flag_enable;
                    textBox_mppt4_interval.Enabled = flag_enable;
                    textBox_mppt4_start.Enabled = flag_enable;
                    textBox_mppt4_end.Enabled = flag_enable;
                    textBox_mppt4_repetition.Enabled = flag_enable;
                    break;
                default:
                    System.Diagnostics.Debug.WriteLine("### FG ### fg_mppt_set_tabPage_button_textbox_enable() MPPT mode error!");
                    break;
            }
        }
        /// <summary>
        /// Keeps the selected tab and fg_mppt_mode in step. While running, the selection is forced
        /// back to the active mode's tab so the mode cannot change mid-run; otherwise the new tab
        /// sets the mode, which is then sent to the device.
        /// </summary>
        private void tabControl_mppt_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // While timer1_first_tick is set, selection changes neither change the mode nor
                // reach the device.
                if (timer1_first_tick) return;

                // handle tab index change action
                if (fg_is_running)
                {
                    // Selecting the active tab again raises this event once more, which takes this
                    // same branch and picks the same tab, so no further change follows.
                    if (fg_mppt_mode == 1) tabControl_mppt.SelectedTab = tabControl_mppt.TabPages["tabPage_mppt1"];
                    else if (fg_mppt_mode == 2) tabControl_mppt.SelectedTab = tabControl_mppt.TabPages["tabPage_mppt2"];
                    else if (fg_mppt_mode == 3) tabControl_mppt.SelectedTab = tabControl_mppt.TabPages["tabPage_mppt3"];
                    else if (fg_mppt_mode == 4) tabControl_mppt.SelectedTab = tabControl_mppt.TabPages["tabPage_mppt4"];
                    else { }
                    // Returning here keeps the refused tab from changing the mode or reaching the
                    // device.
                    return;
                }
                else
                {
                    // The tab is matched by page name; for example, selecting "tabPage_mppt3" sets
                    // the mode to 3.
                    if (tabControl_mppt.SelectedTab == tabControl_mppt.TabPages["tabPage_mppt1"]) fg_mppt_mode = 1;
                    else if (tabControl_mppt.SelectedTab == tabControl_mppt.TabPages["tabPage_mppt2"]) fg_mppt_mode = 2;
                    else if (tabControl_mppt.SelectedTab == tabControl_mppt.TabPages["tabPage_mppt3"]) fg_mppt_mode = 3;
                    else if (tabControl_mppt.SelectedTab == tabControl_mppt.TabPages["tabPage_mppt4"]) fg_mppt_mode = 4;
                    else System.Diagnostics.Debug.WriteLine("### FG ### tabControl_mppt_SelectedIndexChanged() MPPT mode error!");
                    // Sent even when no tab matched, in which case the previous mode is sent again
                    // unchanged.
                    GlobalVar.mDeviceInfo.set_fg_mppt_mode(device_index, fg_mppt_mode);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### tabControl_mppt_SelectedIndexChanged() exception!");
            }
        }

        private void pictureBox_mppt1_stop_Click(object sender, EventArgs e)
        {
            // The MPPT1 stop picture box uses the shared stop handler.
            fg_stop_handler();
        }

        /// <summary>
        /// MPPT2 counterpart of the MPPT1 setter, with the same parse, check, store, redraw and
        /// send steps, plus a DELTA_P field. It writes to fg_mppt2_struct, its own text boxes and
        /// its own start picture box.
        /// </summary>
        private void fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType type)
        {
            bool flag = true;
            bool same = false;
            string setupString_locale = "";
            string setupString_os = "";
            float setupFloat_temp = 0;
            string sc_str = "";
            byte[] arraySetupInfo = new byte[512];
            float set_interval_float = 0;
            double set_interval_double = 0;

            try
            {
                switch (type)
                {
                    case GlobalVar.Mppt2UserInputType.UOC:
                        setupString_locale = textBox_mppt2_uoc.Text;
                        setupString_os = setupString_locale.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            setupFloat_temp = (float)Convert.ToDouble(setupString_os);
                        }
                        catch
                        {
                            // exception, set the old value
                            sc_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_mppt2_struct.uoc);
                            textBox_mppt2_uoc.Text = sc_str;
                            return;
                        }
                        // Exact float comparison against the stored uoc decides whether the start
                        // button is greyed.
                        if (setupFloat_temp == fg_mppt2_struct.uoc) same = true;    // flag

                        // Checked against the nominal voltage; a rejected value keeps the stored
                        // uoc and blocks the send.
                        flag = GlobalVar.fg_mppt_check_voltage(setupFloat_temp, fg_nominal_voltage);
                        // check setting and send to device
                        if (flag) fg_mppt2_struct.uoc = setupFloat_temp;
                        sc_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, fg_nominal_voltage, fg_mppt2_struct.uoc);
                        textBox_mppt2_uoc.Text = sc_str;
                        break;
                    case GlobalVar.Mppt2UserInputType.ISC:
                        setupString_locale = textBox_mppt2_isc.Text;
                        setupString_os = setupString_locale.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            setupFloat_temp = (float)Convert.ToDouble(setupString_os);
                        }
                        catch
                        {
                            // exception, set the old value
                            sc_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_mppt2_struct.isc);
                            textBox_mppt2_isc.Text = sc_str;
                            return;
                        }
                        // Same unchanged test for the current field.
                        if (setupFloat_temp == fg_mppt2_struct.isc) same = true;    // flag

                        // Checked against the nominal current, as in MPPT1.
                        flag = GlobalVar.fg_mppt_check_current(setupFloat_temp, fg_nominal_current);
                        // check setting and send to device
                        if (flag) fg_mppt2_struct.isc = setupFloat_temp;
                        sc_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, fg_nominal_current, fg_mppt2_struct.isc);
                        textBox_mppt2_isc.Text = sc_str;
                        break;
                    case GlobalVar.Mppt2UserInputType.INTERVAL:
                        setupString_locale = textBox_mppt2_interval.Text;
                        setupString_os = setupString_locale.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // As in MPPT1, the double feeds the range check and the float is
                            // stored.
                            set_interval_float = Convert.ToSingle(setupString_os);
                            set_interval_double = Convert.ToDouble(setupString_os);
                        }
                        catch
                        {
                            // The interval is the only MPPT2 field whose parse failure shows a
                            // message.
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            set_interval_double = (double)fg_mppt2_struct.interval;

                            // exception, set the old value
                            sc_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)set_interval_double, 0);
                            textBox_mppt2_interval.Text = sc_str;
                            return;
                        }
                        if (set_interval_float == fg_mppt2_struct.interval) same = true;    // flag

                        flag = GlobalVar.fg_mppt_check_interval_double(set_interval_double);
                        // check setting and send to device
                        if (flag) fg_mppt2_struct.interval = set_interval_float;
                        // Redrawn from the stored float, so a rejected interval reverts.
                        set_interval_double = (double)fg_mppt2_struct.interval;
                        sc_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)set_interval_double, 0);
                        textBox_mppt2_interval.Text = sc_str;
                        break;
                    case GlobalVar.Mppt2UserInputType.DELTA_P:
                        setupString_locale = textBox_mppt2_delta_p.Text;
                        setupString_os = setupString_locale.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            setupFloat_temp = (float)Convert.ToDouble(setupString_os);
                        }
                        catch
                        {
                            // exception, set the old value
                            sc_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_mppt2_struct.delta_p);
                            textBox_mppt2_delta_p.Text = sc_str;
                            return;
                        }
                        // Exact float comparison against the stored delta_p.
                        if (setupFloat_temp == fg_mppt2_struct.delta_p) same = true;    // flag

                        // delta P is range-checked without a nominal value, unlike voltage and
                        // current, but it is redrawn with nominal-power formatting.
                        flag = GlobalVar.fg_mppt_check_delta_p(setupFloat_temp);
                        // check setting and send to device
                        if (flag) fg_mppt2_struct.delta_p = setupFloat_temp;
                        // Always redrawn from the struct, so a rejected delta P shows the previous
                        // value.
                        sc_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, fg_nominal_power, fg_mppt2_struct.delta_p);
                        textBox_mppt2_delta_p.Text = sc_str;
                        break;
                    default:
                        // An unknown type matches no field, so flag keeps its true default.
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_mppt2_set_user_input() error!");
                        break;
                }
                // config opitmize function
                if (flag && !same)
                {
                    // Greys and disables the MPPT2 start picture box only for an accepted, changed
                    // value.
                    pictureBox_mppt2_start.Enabled = false;
                    pictureBox_mppt2_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                }
                // send to device
                if (flag) GlobalVar.mDeviceInfo.fg_mppt2_set_one_parameter(device_index, (int)type, fg_mppt2_struct);
            }
            catch
            {
                // Any exception from the formatting, check or send is only logged.
                System.Diagnostics.Debug.WriteLine("### FG ### fg_mppt2_set_user_input() exception!");
            }
        }

        /// <summary>
        /// Enter commits the MPPT2 UOC entry without passing the key on to the box.
        /// </summary>
        private void textBox_mppt2_uoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.UOC);
            }
        }
        /// <summary>
        /// Focus loss commits UOC too, so Enter and then leaving the box sends the value twice.
        /// </summary>
        private void textBox_mppt2_uoc_Leave(object sender, EventArgs e)
        {
            fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.UOC);
        }

        /// <summary>
        /// Enter commits the MPPT2 ISC entry without passing the key on to the box.
        /// </summary>
        private void textBox_mppt2_isc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.ISC);
            }
        }
        /// <summary>
        /// Focus loss commits ISC too.
        /// </summary>
        private void textBox_mppt2_isc_Leave(object sender, EventArgs e)
        {
            fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.ISC);
        }

        /// <summary>
        /// Enter commits the MPPT2 interval entry without passing the key on to the box.
        /// </summary>
        private void textBox_mppt2_interval_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.INTERVAL);
            }
        }
        /// <summary>
        /// Focus loss commits the interval too.
        /// </summary>
        private void textBox_mppt2_interval_Leave(object sender, EventArgs e)
        {
            fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.INTERVAL);
        }

        /// <summary>
        /// Enter commits the delta P entry without passing the key on to the box.
        /// </summary>
        private void textBox_mppt2_delta_p_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.DELTA_P);
            }
        }
        /// <summary>
        /// Focus loss commits delta P too.
        /// </summary>
        private void textBox_mppt2_delta_p_Leave(object sender, EventArgs e)
        {
            fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.DELTA_P);
        }

        /// <summary>
        /// The MPPT2 start picture box uses the same shared start handler as MPPT1.
        /// </summary>
        private void pictureBox_mppt2_start_Click(object sender, EventArgs e)
        {
            fg_start_handler();
        }

        /// <summary>
        /// The MPPT2 stop picture box uses the same shared stop handler as MPPT1.
        /// </summary>
        private void pictureBox_mppt2_stop_Click(object sender, EventArgs e)
        {
            fg_stop_handler();
        }

    }
}
