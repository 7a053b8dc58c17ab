/*
 * Part of the multi-device control form that saves the function-generator XY table and sequence
 * setup to text files and edits the MPPT mode 1 to 3 parameters for the devices ticked in
 * dataGridView_multi. A textbox commits its value on Return or on losing focus. set_user_input
 * then parses the text, checks it against the nominal ratings, stores it in the matching parameter
 * struct and rewrites the box. When the value is accepted, set_one_parameter sends that one field
 * to each device. Every grid walk applies the same filter: it stops at the first row without a
 * Tag, skips index 9999 and disconnected devices, and acts only on rows whose column 0 is true.
 * fg_is_running and fg_mppt_mode decide which tab may be shown and which inputs are editable.
 */
using System.Windows.Forms;
namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// One tooltip instance is shared by the hover handlers, so showing one hint replaces the
        /// previous one.
        /// </summary>
        private ToolTip tt_fg_load = new ToolTip();

        /// <summary>
        /// This code only reads it: while true, the MPPT tab is forced back to the running mode and
        /// the editable controls are disabled.
        /// </summary>
        private bool fg_is_running;
        /// <summary>
        /// While true, tabControl_mppt_SelectedIndexChanged returns at once, so neither the mode
        /// change nor the device update happens.
        /// </summary>
        private bool multi_timer_first_tick = true;
        /// <summary>
        /// The nominal ratings are the upper reference for the MPPT checks and decide how many
        /// decimals the display strings get.
        /// </summary>
        private float multi_nominal_voltage;
        private float multi_nominal_current;
        private float multi_nominal_power;

        /// <summary>
        /// A value of 1 keeps all four MPPT load buttons disabled whether or not the generator is
        /// running.
        /// </summary>
        private int multi_access_mode;

        /// <summary>
        /// Last XY table path chosen in the save dialog; an empty string means none yet, and the
        /// value seeds the dialog's folder and name.
        /// </summary>
        private string fg_xyTable_file_name = "";
        /// <summary>
        /// Must hold at least 4096 values when the XY save runs, because the writer reads indices 0
        /// to 4095.
        /// </summary>
        private float[] fg_xyTable_data_temp;

        /// <summary>
        /// One string per sequence step; the save writes all 100 entries as 100 lines.
        /// </summary>
        private string[] arraySequenceSeqSetupString = new string[100];
        private string fg_sequence_file_name = "";

        /// <summary>
        /// These structs hold the values the MPPT textboxes display; each device push receives the
        /// whole struct plus the id of the field that changed.
        /// </summary>
        private FgMppt1Parameters fg_mppt1_struct = new FgMppt1Parameters();
        private FgMppt2Parameters fg_mppt2_struct = new FgMppt2Parameters();
        private FgMppt3Parameters fg_mppt3_struct = new FgMppt3Parameters();

        /// <summary>
        /// 1 to 4 select the MPPT tab of the same number, and 5 marks the options tab; 1 matches
        /// the tab shown first.
        /// </summary>
        private int fg_mppt_mode = 1;



        /// <summary>
        /// Asks for a target file, records its name on the devices, then writes the XY table as
        /// plain text with one value per line.
        /// </summary>
        private void button_xyTable_save_to_file_Click(object sender, System.EventArgs e)
        {
            try
            {
                string writeData = "";

                // Chooses where the dialog opens: with no earlier name it opens in the public
                // documents folder; if the file still exists, in its folder with its name; if the
                // file is gone, in its folder with an empty name.
                if (fg_xyTable_file_name == "")
                {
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

                // Only an OK result continues; Cancel leaves the file name and the devices
                // untouched.
                if (DialogResult.OK == saveFileDialog_arbitrary.ShowDialog())
                {
                    System.IO.Stream streamCheck;
                    // OpenFile opens the chosen file and it is closed again at once, as a probe; a
                    // null result is only logged and the save goes on.
                    if ((streamCheck = saveFileDialog_arbitrary.OpenFile()) != null)
                        streamCheck.Close();
                    else
                        System.Diagnostics.Debug.WriteLine("### Multi ### XY table save file error!");

                    // Everything is okay. Open the file and save data
                    fg_xyTable_file_name = saveFileDialog_arbitrary.FileName;   // Record the file name
                    // Sends the file name to the checked devices as the FILE_NAME field of the XY
                    // table settings, before the data is written.
                    fg_xy_table_set_one_sequence_parameter(GlobalVar.XyTableUserInputType.FILE_NAME);

                    // Create followed by Dispose leaves an empty file and releases its handle, so
                    // the StreamWriter can open the same path next.
                    System.IO.File.Create(saveFileDialog_arbitrary.FileName).Dispose();
                    using (System.IO.TextWriter write_string = new System.IO.StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // Writes exactly 4096 lines; float.ToString() follows the current culture,
                        // so the decimal separator in the file matches the system setting.
                        for (int i = 0; i < 4096; i++)
                        {
                            writeData = fg_xyTable_data_temp[i].ToString();
                            write_string.WriteLine(writeData);
                        }
                        write_string.Close();
                    }
                }
            }
            catch
            {
                // Any failure, such as an array shorter than 4096 or an IO error, ends up here; it
                // is only logged and the user sees nothing.
                System.Diagnostics.Debug.WriteLine("### Multi ### button_xyTable_save_to_file_Click() exception!");
            }
        }

        private void button_xyTable_save_to_file_MouseHover(object sender, System.EventArgs e)
        {
            // Shows the localized save hint on the shared tooltip, anchored to the XY save button.
            tt_fg_load.Show(GlobalVar.language_fg_save_data_to_file, button_xyTable_save_to_file);
        }

        /// <summary>
        /// Follows the same dialog, probe and record steps as the XY save, but writes the 100
        /// sequence setup strings instead.
        /// </summary>
        private void button_sequence_save_file_Click(object sender, System.EventArgs e)
        {
            string writeData = "";

            try
            {
                // Same folder and name seeding as the XY save, based on the last sequence file
                // name.
                if (fg_sequence_file_name == "")
                {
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

                if (DialogResult.OK == saveFileDialog_arbitrary.ShowDialog())
                {
                    System.IO.Stream streamCheck;
                    // Probe open and close; a null stream is only logged and does not stop the
                    // save.
                    if ((streamCheck = saveFileDialog_arbitrary.OpenFile()) != null)
                        streamCheck.Close();
                    else
                        System.Diagnostics.Debug.WriteLine("### Multi ### Save csv file error!");

                    fg_sequence_file_name = saveFileDialog_arbitrary.FileName;   // Record the file name
                    // Rebuilds arraySequenceSeqSetupString from the setup data so the file
                    // reflects the current settings rather than the last save.
                    fg_sequence_read_setupStructArray_to_string_array();

                    System.IO.File.Create(saveFileDialog_arbitrary.FileName).Dispose();
                    using (System.IO.TextWriter write_string = new System.IO.StreamWriter(saveFileDialog_arbitrary.FileName))
                    {
                        // Always 100 lines; a null entry is written as an empty line, because
                        // TextWriter.WriteLine writes only the line end for a null string.
                        for (int i = 0; i < 100; i++)
                        {
                            writeData = arraySequenceSeqSetupString[i];
                            write_string.WriteLine(writeData);
                        }
                        write_string.Close();
                    }
                }
            }
            catch
            {
                // Exceptions are logged only; lines already written before the failure remain in
                // the file.
                System.Diagnostics.Debug.WriteLine("### Multi ### button_sequence_save_file_Click() exception!");
            }
        }

        private void button_sequence_save_file_MouseHover(object sender, System.EventArgs e)
        {
            // Same shared tooltip and text as the XY save button.
            tt_fg_load.Show(GlobalVar.language_fg_save_data_to_file, button_sequence_save_file);
        }

        /// <summary>
        /// Sends one MPPT 1 field from fg_mppt1_struct to every ticked, connected, non-virtual
        /// device in grid order.
        /// </summary>
        private void fg_mppt1_set_one_parameter(GlobalVar.Mppt1UserInputType type)
        {
            try
            {
                int deviceIndex = 0;

                foreach (DataGridViewRow curRow in dataGridView_multi.Rows)    // Nothing to do if the dataGridView is empty, foreach won't run
                {
                    // Rows after the first untagged row are never visited, even if they are
                    // ticked.
                    if (curRow.Tag == null)  // Searching is done.
                    {
                        break;
                    }

                    // The Tag must be a boxed int; any other type throws, and the catch ends the
                    // walk for all rows that are left.
                    deviceIndex = (int)curRow.Tag;       // Take out the device index.

                    if (deviceIndex == 9999)       // Don't do anything if this is a virtual device.
                    {
                        continue;
                    }

                    // Disconnected devices are skipped silently; they keep their old value until
                    // the next push.
                    if (GlobalVar.mDeviceInfo.getDisconnect(deviceIndex))
                    {
                        continue;
                    }

                    // Column 0 holds the tick box; Convert.ToBoolean returns false for a null
                    // cell, so an untouched row is treated as unticked.
                    if (System.Convert.ToBoolean(curRow.Cells[0].Value))
                    {
                        // The int cast of the enum tells the device layer which struct field to
                        // send; the other fields ride along unchanged.
                        GlobalVar.mDeviceInfo.fg_mppt1_set_one_parameter(deviceIndex, (int)type, fg_mppt1_struct);
                    }
                }
            }
            catch
            {
                // An exception on one device ends the walk, so the devices after it keep their old
                // value.
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_mppt1_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// Commits one MPPT 1 textbox: it parses the text, validates it, stores it when valid,
        /// always rewrites the box, marks the start button as stale after a real change, and then
        /// pushes the field.
        /// </summary>
        private void fg_mppt1_set_user_input(GlobalVar.Mppt1UserInputType type)
        {

            string stringValue = "";
            string stringValueComma = "";
            float inputValue = 0f;
            string stringDisplay;

            byte[] readBuffer = new byte[512];    // Used for reading data back when write data is done.
            float floatTemp = 0f;
            double doubleTemp = 0f;

            // data_not_changed marks a re-commit of the stored value, and value_pass starts true
            // so only a failed range check blocks the push.
            bool data_not_changed = false;
            bool value_pass = true;


            // Get user inputs from textbox.
            try
            {
                switch (type)
                {

                    case GlobalVar.Mppt1UserInputType.UOC:

                        stringValueComma = textBox_mppt1_uoc.Text;
                        // The decimal separator is normalized through the two GlobalVar strings
                        // before parsing, so both separators are accepted.
                        stringValue = stringValueComma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // The double is narrowed to float so the equality test below compares
                            // against the float stored in the struct.
                            inputValue = (float)System.Convert.ToDouble(stringValue);
                        }
                        catch
                        {
                            // On a parse failure the box is reset to the stored value and the
                            // method returns: nothing is pushed and the start button is left
                            // alone.
                            stringDisplay = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt1_struct.uoc);
                            textBox_mppt1_uoc.Text = stringDisplay;
                            return;
                        }

                        // Exact float equality: typing "40.0" when 40 is stored counts as
                        // unchanged, while 40.001 counts as a change.
                        if (inputValue == fg_mppt1_struct.uoc)
                            data_not_changed = true;
                        // The voltage is checked against multi_nominal_voltage; a rejected value
                        // leaves the struct as it was.
                        value_pass = GlobalVar.fg_mppt_check_voltage(inputValue, multi_nominal_voltage);
                        if (value_pass)
                            fg_mppt1_struct.uoc = inputValue;

                        // The box is always rewritten from the struct, so an accepted value
                        // appears in the standard format and a rejected one reverts to the
                        // previous value.
                        stringDisplay = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt1_struct.uoc);
                        textBox_mppt1_uoc.Text = stringDisplay;

                        break;

                    case GlobalVar.Mppt1UserInputType.ISC:

                        stringValueComma = textBox_mppt1_isc.Text;
                        stringValue = stringValueComma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Same parse-and-revert path as Uoc, with the current rating used for
                            // the display format.
                            inputValue = (float)System.Convert.ToDouble(stringValue);
                        }
                        catch
                        {
                            stringDisplay = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_mppt1_struct.isc);
                            textBox_mppt1_isc.Text = stringDisplay;
                            return;
                        }

                        if (inputValue == fg_mppt1_struct.isc)
                            data_not_changed = true;
                        // The current check uses multi_nominal_current; rejection keeps the old
                        // Isc.
                        value_pass = GlobalVar.fg_mppt_check_current(inputValue, multi_nominal_current);
                        if (value_pass)
                            fg_mppt1_struct.isc = inputValue;

                        stringDisplay = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_mppt1_struct.isc);
                        textBox_mppt1_isc.Text = stringDisplay;

                        break;

                    case GlobalVar.Mppt1UserInputType.INTERVAL:

                        stringValueComma = textBox_mppt1_interval.Text;
                        stringValue = stringValueComma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // The interval is parsed twice: the float is what is stored and
                            // compared, and the double is what the range check sees.
                            floatTemp = System.Convert.ToSingle(stringValue);
                            doubleTemp = System.Convert.ToDouble(stringValue);
                        }
                        catch
                        {
                            // Unlike the voltage and current boxes, a bad interval also raises a
                            // localized message box before the box reverts.
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            stringDisplay = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt1_struct.interval, 0);
                            textBox_mppt1_interval.Text = stringDisplay;
                            return;
                        }

                        // Compares the float form, so "1" and "1.0" both count as unchanged when 1
                        // is stored.
                        if (floatTemp == fg_mppt1_struct.interval)
                            data_not_changed = true;
                        value_pass = GlobalVar.fg_mppt_check_interval_double(doubleTemp);
                        if (value_pass)
                            fg_mppt1_struct.interval = floatTemp;

                        // Shows the stored interval again, so a value outside the range snaps back
                        // to the last accepted one.
                        stringDisplay = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt1_struct.interval, 0);
                        textBox_mppt1_interval.Text = stringDisplay;

                        break;

                    default:
                        // An unknown type only logs here; the checks below still run with
                        // value_pass true.
                        System.Diagnostics.Debug.WriteLine("### Multi ### Multi_mppt1_set_user_input() error!");
                        break;
                }

                // Check if there is a change.
                // If the changed violates the device specification, disable play button.
                if (value_pass && !data_not_changed)
                {
                    // A real, accepted change greys out the play button; nothing here turns it
                    // back on, so starting has to wait until other code restores it.
                    pictureBox_mppt1_start.Enabled = false;
                    pictureBox_mppt1_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                }

                // The push happens even when the value is unchanged, for example when Return is
                // followed by Leave, which commits twice; a rejected value is never sent.
                if (value_pass)
                    fg_mppt1_set_one_parameter(type);
            }
            catch
            {
                // This catch covers the push and the button update; the parse failures are handled
                // by the inner catches.
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_mppt1_set_user_input() exception!");
            }
        }

        private void textBox_mppt1_uoc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Return commits; the other keys go on to the textbox as usual.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Handled and SuppressKeyPress keep the Return key from reaching the textbox, so
                // it is not inserted or beeped.
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt1_set_user_input(GlobalVar.Mppt1UserInputType.UOC);
            }
        }

        /// <summary>
        /// Leaving the box commits too, so a value is sent even if Return was never pressed.
        /// </summary>
        private void textBox_mppt1_uoc_Leave(object sender, System.EventArgs e)
        {
            fg_mppt1_set_user_input(GlobalVar.Mppt1UserInputType.UOC);
        }

        /// <summary>
        /// Same Return handling as the Uoc box, for the short-circuit current.
        /// </summary>
        private void textBox_mppt1_isc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt1_set_user_input(GlobalVar.Mppt1UserInputType.ISC);
            }
        }

        /// <summary>
        /// Focus loss commits Isc.
        /// </summary>
        private void textBox_mppt1_isc_Leave(object sender, System.EventArgs e)
        {
            fg_mppt1_set_user_input(GlobalVar.Mppt1UserInputType.ISC);
        }

        /// <summary>
        /// Same Return handling, for the step interval.
        /// </summary>
        private void textBox_mppt1_interval_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt1_set_user_input(GlobalVar.Mppt1UserInputType.INTERVAL);
            }
        }

        /// <summary>
        /// Focus loss commits the interval, which may show the message box if the text does not
        /// parse.
        /// </summary>
        private void textBox_mppt1_interval_Leave(object sender, System.EventArgs e)
        {
            fg_mppt1_set_user_input(GlobalVar.Mppt1UserInputType.INTERVAL);
        }

        /// <summary>
        /// Sends a raw command to every ticked, connected, non-virtual device and reports true only
        /// if every reply passes the check.
        /// </summary>
        private bool multi_fg_send_cmd_to_all_checked_devices_bytes(byte[] cmdBuffer)
        {
            byte[] readBuffer = null;    // Used for reading data back when write data is done.
            int deviceIndex = 0;

            try
            {
                foreach (DataGridViewRow curRow in dataGridView_multi.Rows)    // Nothing to do if the dataGridView is empty, foreach won't run
                {
                    if (curRow.Tag == null)  // Searching is done.
                    {
                        break;
                    }

                    deviceIndex = (int)curRow.Tag;       // Take out the device index.

                    if (deviceIndex == 9999)       // Don't do anything if this is a virtual device.
                    {
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(deviceIndex))
                    {
                        continue;
                    }

                    // Devices are handled one at a time in grid order, and each send waits for its
                    // reply.
                    if (System.Convert.ToBoolean(curRow.Cells[0].Value))
                    {
                        readBuffer = GlobalVar.mDeviceInfo.sendMOBUSCommand(deviceIndex, cmdBuffer);
                        // A missing reply or a second reply byte above 16 counts as a failure; a
                        // reply shorter than two bytes throws and is caught below.
                        if ((null == readBuffer) || (readBuffer[1] > 16))
                        {
                            System.Diagnostics.Debug.WriteLine("### Multi ### Send bytes cmd reply error!");
                            // Returns at the first failure, so the ticked devices after it receive
                            // no command.
                            return false;
                        }
                    }
                }

                // An empty grid, or one with no ticked rows, also gives true.
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_fg_send_cmd_to_all_checked_devices_bytes() exception!");
                return false;
            }
        }

        /// <summary>
        /// Sends the given remote on or off value to every ticked, connected, non-virtual device.
        /// </summary>
        private bool multi_remote_on_off_for_all_checked_devices(ushort data)
        {
            int deviceIndex = 0;
            bool result = true;

            try
            {
                foreach (DataGridViewRow curRow in dataGridView_multi.Rows)    // Nothing to do if the dataGridView is empty, foreach won't run
                {
                    if (curRow.Tag == null)  // Searching is done.
                    {
                        break;
                    }

                    deviceIndex = (int)curRow.Tag;       // Take out the device index.

                    if (deviceIndex == 9999)       // Don't do anything if this is a virtual device.
                    {
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(deviceIndex))
                    {
                        continue;
                    }

                    if (System.Convert.ToBoolean(curRow.Cells[0].Value))
                    {
                        // Each device's result replaces the previous one; one device failing does
                        // not stop the walk.
                        result = GlobalVar.send_remote_command(deviceIndex, data);
                    }
                }

                // true means the walk completed; false comes only from an exception such as a Tag
                // that is not an int.
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_remote_on_off_for_all_checked_devices() exception!");
                return false;
            }
        }

        /// <summary>
        /// Same walk as the remote command, sending the output on or off value to each ticked
        /// device instead.
        /// </summary>
        private bool multi_output_on_off_for_all_checked_devices(ushort data)
        {
            int deviceIndex = 0;
            bool result = true;

            try
            {
                foreach (DataGridViewRow curRow in dataGridView_multi.Rows)    // Nothing to do if the dataGridView is empty, foreach won't run
                {
                    if (curRow.Tag == null)  // Searching is done.
                    {
                        break;
                    }

                    deviceIndex = (int)curRow.Tag;       // Take out the device index.

                    if (deviceIndex == 9999)       // Don't do anything if this is a virtual device.
                    {
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(deviceIndex))
                    {
                        continue;
                    }

                    if (System.Convert.ToBoolean(curRow.Cells[0].Value))
                    {
                        // The per-device result is not checked, so a failed device does not stop
                        // the devices after it.
                        result = GlobalVar.send_output_command(deviceIndex, data);
                    }
                }

                // Returns true whenever the loop completes, whatever the devices replied.
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_output_on_off_for_all_checked_devices() exception!");
                return false;
            }
        }

        private void pictureBox_mppt1_start_Click(object sender, System.EventArgs e)
        {
            // Starting is shared with the other MPPT start buttons through one handler.
            multi_start_handler();
        }

        /// <summary>
        /// Locks the editable MPPT controls while the generator runs and unlocks them when it
        /// stops; only the active mode's textboxes are touched.
        /// </summary>
        private void fg_mppt_set_tabPage_button_textbox_enable()
        {
            bool enable = !fg_is_running;

            // Access mode 1 overrides the running state and keeps every load button disabled.
            if (multi_access_mode == 1)
            {
                button_load_mppt1.Enabled = false;
                button_load_mppt2.Enabled = false;
                button_load_mppt3.Enabled = false;
                button_load_mppt4.Enabled = false;
            }
            else
            {
                button_load_mppt1.Enabled = enable;
                button_load_mppt2.Enabled = enable;
                button_load_mppt3.Enabled = enable;
                button_load_mppt4.Enabled = enable;
            }

            // Only the current mode's boxes change, so the other tabs keep whatever state they
            // had; mode 5 falls into default and only logs.
            switch (fg_mppt_mode)
            {
                case 1:
                    textBox_mppt1_uoc.Enabled = enable;
                    textBox_mppt1_isc.Enabled = enable;
                    textBox_mppt1_interval.Enabled = enable;
                    break;

                case 2:
                    textBox_mppt2_uoc.Enabled = enable;
                    textBox_mppt2_isc.Enabled = enable;
                    textBox_mppt2_interval.Enabled = enable;
                    textBox_mppt2_delta_p.Enabled = enable;
                    break;

                case 3:
                    textBox_mppt3_uoc.Enabled = enable;
                    textBox_mppt3_umpp.Enabled = enable;
                    textBox_mppt3_pmpp.Enabled = enable;
                    textBox_mppt3_isc.Enabled = enable;
                    textBox_mppt3_interval.Enabled = enable;
                    textBox_mppt3_delta_p.Enabled = enable;
                    break;

                case 4:
                    textBox_mppt4_voltage.Enabled = enable;
                    textBox_mppt4_interval.Enabled = enable;
                    textBox_mppt4_start.Enabled = enable;
                    textBox_mppt4_end.Enabled = enable;
                    textBox_mppt4_repetition.Enabled = enable;
                    break;

                default:
                    System.Diagnostics.Debug.WriteLine("### Multi ### Multi_mppt_set_tabPage_button_textbox_enable() MPPT mode error!");
                    break;
            }

        }

        /// <summary>
        /// Switches the MPPT mode to match the selected tab and sends it to the ticked devices,
        /// unless a run is active.
        /// </summary>
        private void tabControl_mppt_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int deviceIndex = 0;

            if (multi_timer_first_tick)    // This is an ugly fix. Do not remove.
                return;


            // During a run the tab is forced back to the page of the running mode; that assignment
            // can raise this event again, and the next pass selects the same page.
            if (fg_is_running)
            {
                if (1 == fg_mppt_mode)
                    tabControl_mppt.SelectedTab = tabControl_mppt.TabPages["tabPage_mppt1"];
                else if (2 == fg_mppt_mode)
                    tabControl_mppt.SelectedTab = tabControl_mppt.TabPages["tabPage_mppt2"];
                else if (3 == fg_mppt_mode)
                    tabControl_mppt.SelectedTab = tabControl_mppt.TabPages["tabPage_mppt3"];
                else if (4 == fg_mppt_mode)
                    tabControl_mppt.SelectedTab = tabControl_mppt.TabPages["tabPage_mppt4"];
            }
            else
            {
                // The options page maps to mode 5, and that value is also sent to the devices
                // below.
                if (tabControl_mppt.SelectedTab == tabControl_mppt.TabPages["tabPage_mppt1"])
                    fg_mppt_mode = 1;
                else if (tabControl_mppt.SelectedTab == tabControl_mppt.TabPages["tabPage_mppt2"])
                    fg_mppt_mode = 2;
                else if (tabControl_mppt.SelectedTab == tabControl_mppt.TabPages["tabPage_mppt3"])
                    fg_mppt_mode = 3;
                else if (tabControl_mppt.SelectedTab == tabControl_mppt.TabPages["tabPage_mppt4"])
                    fg_mppt_mode = 4;
                else if (tabControl_mppt.SelectedTab == tabControl_mppt.TabPages["tabPage_mppt_options"])
                    fg_mppt_mode = 5;
                else
                    System.Diagnostics.Debug.WriteLine("### Multi ### tabControl_mppt_SelectedIndexChanged() MPPT mode error!");

                // Update the MPPT mode to all the checked devices.


                foreach (DataGridViewRow curRow in dataGridView_multi.Rows)    // Nothing to do if the dataGridView is empty, foreach won't run
                {
                    // The same first-untagged-row stop as the other grid walks.
                    if (curRow.Tag == null)  // Searching is done.
                    {
                        break;
                    }

                    deviceIndex = (int)curRow.Tag;       // Take out the device index.

                    if (deviceIndex == 9999)       // Don't do anything if this is a virtual device.
                    {
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(deviceIndex))
                    {
                        continue;
                    }

                    // Only ticked rows receive the new mode; unticked devices keep the mode they
                    // had.
                    if (System.Convert.ToBoolean(curRow.Cells[0].Value))
                    {
                        // Sent right away on every idle tab change, even when the previous mode
                        // was the same.
                        GlobalVar.mDeviceInfo.set_fg_mppt_mode(deviceIndex, fg_mppt_mode);
                    }
                }
            }
        }

        private void pictureBox_mppt1_stop_Click(object sender, System.EventArgs e)
        {
            // Stopping is shared with the other MPPT stop buttons through one handler.
            multi_stop_handler();
        }
        /// <summary>
        /// Same device walk as the MPPT 1 push, sending one field of fg_mppt2_struct with the MPPT
        /// 2 field id.
        /// </summary>
        private void fg_mppt2_set_one_parameter(GlobalVar.Mppt2UserInputType type)
        {
            try
            {
                int deviceIndex = 0;

                foreach (DataGridViewRow curRow in dataGridView_multi.Rows)    // Nothing to do if the dataGridView is empty, foreach won't run
                {
                    if (curRow.Tag == null)  // Searching is done.
                    {
                        break;
                    }

                    deviceIndex = (int)curRow.Tag;       // Take out the device index.

                    if (deviceIndex == 9999)       // Don't do anything if this is a virtual device.
                    {
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(deviceIndex))
                    {
                        continue;
                    }

                    if (System.Convert.ToBoolean(curRow.Cells[0].Value))
                    {
                        // The whole MPPT 2 struct goes along; the type argument picks the field.
                        GlobalVar.mDeviceInfo.fg_mppt2_set_one_parameter(deviceIndex, (int)type, fg_mppt2_struct);
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_mppt2_set_one_parameter() exception!");
            }
        }
        /// <summary>
        /// Commits one MPPT 2 textbox through the same parse, check, store, redisplay and push
        /// steps as MPPT 1, plus a delta-P field.
        /// </summary>
        private void fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType type)
        {
            string stringValue = "";
            string stringValueComma = "";
            float inputValue = 0f;
            string stringDisplay;
            byte[] readBuffer = new byte[512];    // Used for reading data back when write data is done.
            bool value_pass = true;

            float floatTemp = 0f;
            double doubleTemp = 0f;

            bool data_not_changed = false;

            // Get user inputs from textbox.
            try
            {
                switch (type)
                {

                    case GlobalVar.Mppt2UserInputType.UOC:

                        stringValueComma = textBox_mppt2_uoc.Text;
                        // Both decimal separators are accepted, as in MPPT 1.
                        stringValue = stringValueComma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            inputValue = (float)System.Convert.ToDouble(stringValue);
                        }
                        catch
                        {
                            // A parse failure restores the stored Uoc and returns without pushing.
                            stringDisplay = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt2_struct.uoc);
                            textBox_mppt2_uoc.Text = stringDisplay;
                            return;
                        }

                        if (inputValue == fg_mppt2_struct.uoc)
                            data_not_changed = true;
                        // Uses the same voltage check as MPPT 1; the MPPT 1 and MPPT 2 values are
                        // stored apart and do not affect each other.
                        value_pass = GlobalVar.fg_mppt_check_voltage(inputValue, multi_nominal_voltage);
                        if (value_pass)
                            fg_mppt2_struct.uoc = inputValue;

                        stringDisplay = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_mppt2_struct.uoc);
                        textBox_mppt2_uoc.Text = stringDisplay;

                        break;

                    case GlobalVar.Mppt2UserInputType.ISC:

                        stringValueComma = textBox_mppt2_isc.Text;
                        stringValue = stringValueComma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            inputValue = (float)System.Convert.ToDouble(stringValue);
                        }
                        catch
                        {
                            stringDisplay = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_mppt2_struct.isc);
                            textBox_mppt2_isc.Text = stringDisplay;
                            return;
                        }

                        if (inputValue == fg_mppt2_struct.isc)
                            data_not_changed = true;
                        // The current check uses the same nominal rating as MPPT 1.
                        value_pass = GlobalVar.fg_mppt_check_current(inputValue, multi_nominal_current);
                        if (value_pass)
                            fg_mppt2_struct.isc = inputValue;

                        stringDisplay = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_mppt2_struct.isc);
                        textBox_mppt2_isc.Text = stringDisplay;

                        break;

                    case GlobalVar.Mppt2UserInputType.INTERVAL:

                        stringValueComma = textBox_mppt2_interval.Text;
                        stringValue = stringValueComma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Float for storage, double for the range check, as in MPPT 1.
                            floatTemp = System.Convert.ToSingle(stringValue);
                            doubleTemp = System.Convert.ToDouble(stringValue);
                        }
                        catch
                        {
                            // A bad interval shows the same message box as MPPT 1.
                            MessageBox.Show(GlobalVar.language_fg_integerErr);
                            stringDisplay = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt2_struct.interval, 0);
                            textBox_mppt2_interval.Text = stringDisplay;
                            return;
                        }

                        if (floatTemp == fg_mppt2_struct.interval)
                            data_not_changed = true;
                        value_pass = GlobalVar.fg_mppt_check_interval_double(doubleTemp);
                        if (value_pass)
                            fg_mppt2_struct.interval = floatTemp;

                        stringDisplay = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, fg_mppt2_struct.interval, 0);
                        textBox_mppt2_interval.Text = stringDisplay;

                        break;

                    case GlobalVar.Mppt2UserInputType.DELTA_P:

                        stringValueComma = textBox_mppt2_delta_p.Text;
                        stringValue = stringValueComma.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try
                        {
                            // Delta-P is parsed like the other numeric fields.
                            inputValue = (float)System.Convert.ToDouble(stringValue);
                        }
                        catch
                        {
                            // Delta-P is displayed with the power rating's format.
                            stringDisplay = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_mppt2_struct.delta_p);
                            textBox_mppt2_delta_p.Text = stringDisplay;
                            return;
                        }

                        if (inputValue == fg_mppt2_struct.delta_p)
                            data_not_changed = true;
                        // Delta-P is checked on its own value only; the nominal power is used just
                        // for formatting.
                        value_pass = GlobalVar.fg_mppt_check_delta_p(inputValue);
                        if (value_pass)
                            fg_mppt2_struct.delta_p = inputValue;

                        // Rewrites the box from the struct, so a rejected delta-P reverts.
                        stringDisplay = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_mppt2_struct.delta_p);
                        textBox_mppt2_delta_p.Text = stringDisplay;

                        break;

                    default:
                        // An unknown type only logs; value_pass stays true for the checks below.
                        System.Diagnostics.Debug.WriteLine("### Multi ### Multi_mppt2_set_user_input() error!");
                        break;
                }

                // Check if there is a change.
                // If the changed violates the device specification, disable play button.
                if (value_pass && !data_not_changed)
                {
                    // Greys out only the MPPT 2 play button; the MPPT 1 button is left unchanged.
                    pictureBox_mppt2_start.Enabled = false;
                    pictureBox_mppt2_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                }

                // Unchanged but valid values are still pushed, as in MPPT 1.
                if (value_pass)
                    fg_mppt2_set_one_parameter(type);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_mppt2_set_user_input() exception!");
            }
        }

        private void textBox_mppt2_uoc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return commits Uoc and is suppressed so the textbox does not receive it.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.UOC);
            }
        }

        private void textBox_mppt2_uoc_Leave(object sender, System.EventArgs e)
        {
            // Focus loss commits Uoc as well.
            fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.UOC);
        }

        private void textBox_mppt2_isc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return commits Isc.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.ISC);
            }
        }

        private void textBox_mppt2_isc_Leave(object sender, System.EventArgs e)
        {
            // Focus loss commits Isc.
            fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.ISC);
        }

        private void textBox_mppt2_interval_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return commits the interval.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.INTERVAL);
            }
        }

        private void textBox_mppt2_interval_Leave(object sender, System.EventArgs e)
        {
            // Focus loss commits the interval.
            fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.INTERVAL);
        }

        private void textBox_mppt2_delta_p_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return commits delta-P.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.DELTA_P);
            }
        }

        private void textBox_mppt2_delta_p_Leave(object sender, System.EventArgs e)
        {
            // Focus loss commits delta-P.
            fg_mppt2_set_user_input(GlobalVar.Mppt2UserInputType.DELTA_P);
        }

        private void pictureBox_mppt2_start_Click(object sender, System.EventArgs e)
        {
            // Uses the same start handler as MPPT 1.
            multi_start_handler();
        }

        private void pictureBox_mppt2_stop_Click(object sender, System.EventArgs e)
        {
            // Uses the same stop handler as MPPT 1.
            multi_stop_handler();
        }
        /// <summary>
        /// Sends one field of fg_mppt3_struct to every ticked, connected, non-virtual device,
        /// following the MPPT 1 and 2 walks.
        /// </summary>
        private void fg_mppt3_set_one_parameter(GlobalVar.Mppt3UserInputType type)
        {
            try
            {
                int deviceIndex = 0;

                foreach (DataGridViewRow curRow in dataGridView_multi.Rows)    // Nothing to do if the dataGridView is empty, foreach won't run
                {
                    if (curRow.Tag == null)  // Searching is done.
                    {
                        break;
                    }

                    deviceIndex = (int)curRow.Tag;       // Take out the device index.

                    if (deviceIndex == 9999)       // Don't do anything if this is a virtual device.
                    {
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(deviceIndex))
                    {
                        continue;
                    }

                    // Only ticked rows receive the field; Convert.ToBoolean treats an empty cell
                    // as unticked.
                    if (System.Convert.ToBoolean(curRow.Cells[0].Value))
                    {
                        // The int cast of the MPPT 3 enum picks the field, and the whole struct is
                        // passed.
                        GlobalVar.mDeviceInfo.fg_mppt3_set_one_parameter(deviceIndex, (int)type, fg_mppt3_struct);
                    }
                }
            }
            catch
            {
                // An exception stops the walk, and only the devices already reached hold the new
                // value.
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_mppt3_set_one_parameter() exception!");
            }
        }
    }
}
