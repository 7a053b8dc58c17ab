/*
 * Runs the sequencing and logging tabs of the multi-device form: starting and stopping a sequence
 * on every checked device row, choosing and checking a sequence file, choosing a log file or
 * folder, and keeping buttons, labels and the progress bar in step with the run state. Display
 * values for progress and the current step are read only from the device at selected_device_index,
 * while start and stop commands and log setup go over the grid rows. The row loops share one
 * convention: a row with a null Tag ends the walk, Tag 9999 or a disconnected device is skipped,
 * and cell 0 holds the row's checkbox. Option handlers copy a control's state into a form field
 * and then push that one parameter with seqlog_set_one_parameter, except while
 * multi_timer_first_tick is set. Cached flags such as logging_is_running and sequence_is_running
 * are refreshed by update_button_and_status and read by the start and stop paths.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        // Sequencing
        private void start_sequencing()
        {
            // Starts a sequence on all checked devices and then fills the progress and
            // current-step display. It does nothing unless the loaded sequence file passed its
            // check. Any exception is only logged, so a failure partway through can leave devices
            // switched but the display not refreshed.
            try
            {
                // sequence_file_check_result is only set to true by button_seq_open_Click, when
                // the file check returns 0 or 6.
                if (sequence_file_check_result)
                {
                    bool ret_bol;
                    // The 0xFF00 value is sent first; if that call fails, the method returns
                    // before the log header is written or any counters are reset.
                    ret_bol = multi_remote_on_off_for_all_checked_devices(0xFF00);
                    if (ret_bol == false)
                    {
                        return;
                    }

                    // Multi mode seq log
                    if (logging_start_with_seq)  // write header
                        mult_logging_in_one_file_write_header();

                    // Resets the per-device sequence receive error counters. Unlike the other row
                    // loops in this file, this one does not skip unchecked rows or rows tagged
                    // 9999; it only stops at the first row without a Tag.
                    int dev_index = 0;
                    foreach (DataGridViewRow dgr in dataGridView_multi.Rows)
                    {
                        if (dgr.Tag == null)
                            break;

                        dev_index = (int)dgr.Tag;
                        GlobalVar.mDeviceInfo.setMultiSeqRxErrCount(dev_index, 0);
                    }
                    // Fixed 20 ms pauses put the error-counter reset, the call with value 0 and
                    // the sequence start into a timed order.
                    Thread.Sleep(20);
                    ret_bol = multi_remote_on_off_for_all_checked_devices(0);
                    Thread.Sleep(20);
                    // The elapsed stopwatch runs only in endless-loop mode, where no finite
                    // remaining time is shown.
                    if (sequence_endless_loop)
                        stopWatch_sequence_elapsed.Start();

                    // Multi Start ...
                    // a,set v,i,t. then refresh actual value
                    bool ret = false;
                    // Sends the set values and starts the sequence; on failure the method returns
                    // with the old progress display and button state left in place.
                    ret = multi_start_sequencing();
                    if (ret == false)  
                    {
                        return;
                    }

                    // Initial display
                    SeqLogParameter seqlog_info;
                    // Counts, the current index, the repeat number and the remaining time for the
                    // whole display all come from the selected device alone, even when several
                    // devices run.
                    seqlog_info = GlobalVar.mDeviceInfo.device_get_seqlog_structure(selected_device_index);
                    sequence_file_total_cmd_count = seqlog_info.seq_file_total_cmd_count;
                    sequence_file_with_R          = seqlog_info.seq_file_with_R;
                    sequence_current_cmd_index    = seqlog_info.seq_current_cmd_index;
                    sequence_current_repeat_num   = seqlog_info.seq_current_repeat_number;
                    sequence_remaining_time_ms    = seqlog_info.seq_remain_time_ms;

                    // Value is reset before Maximum is set to the command count, so each command
                    // index maps to one bar step. For example, with 10 commands, index 4 is 4 of
                    // 10 steps.
                    progressBar_sequence.Value        = 0;
                    progressBar_sequence.Maximum      = sequence_file_total_cmd_count;
                    label_progress_percent.Text       = "0";
                    label_repeat_now.Text             = "0";


                    // seqlog display
                    multi_comm_error_is_showed = false;
                    // Remaining time is shown as infinite only when both repeat and endless loop
                    // are on; endless without repeat still shows the time from the device.
                    if (sequence_repeat && sequence_endless_loop)
                        label_remain_time.Text = GlobalVar.language_general_infinite;
                    else
                        label_remain_time.Text = GlobalVar.convert_ms_to_time_string(sequence_remaining_time_ms);

                    // Progress is drawn first, then the step's set values, then the buttons and
                    // status, which also re-reads the running state from the devices.
                    update_sequencing_actual_status();
                    update_actual_sequence_row_only();

                    update_button_and_status();
                }
                else
                {
                    Debug.WriteLine("### Multi ### Sequence file error when start!");
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### start_sequencing() exception!");
            }
        }

        private void update_actual_sequence_row_only()
        {
            // Shows the set values of the step at sequence_current_cmd_index, read from the
            // selected device's parsed sequence lists. When the index has reached the total, as at
            // the end of a run, nothing is written and the labels keep the last step's values.
            // Every list must hold an entry at the index; a short list throws, and the exception
            // is only logged.
            try
            {
                if (sequence_current_cmd_index < sequence_file_total_cmd_count)
                {
                    List<float> v_list;
                    List<float> i_list;
                    List<float> p_list;
                    v_list = GlobalVar.mDeviceInfo.getSequenceVoltageList(selected_device_index);
                    i_list = GlobalVar.mDeviceInfo.getSequenceCurrentList(selected_device_index);
                    p_list = GlobalVar.mDeviceInfo.getSequencePowerList(selected_device_index);

                    float set_v = (float)v_list[sequence_current_cmd_index];
                    float set_i = (float)i_list[sequence_current_cmd_index];
                    float set_p = (float)p_list[sequence_current_cmd_index];

                    // Each value is formatted against the multi-mode nominal voltage, current or
                    // power, which sets how many decimals the label shows.
                    string set_v_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, set_v);
                    string set_i_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, set_i);
                    string set_p_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, set_p);

                    List<string> desc_list = GlobalVar.mDeviceInfo.getSequenceDescriptList(selected_device_index);
                    List<string> outp_list = GlobalVar.mDeviceInfo.getSequenceOutputList(selected_device_index);
                    List<string> time_list = GlobalVar.mDeviceInfo.getSequenceTimeList(selected_device_index);

                    // Devices with negative (sink) support use a separate label set that also
                    // holds sink current and power; all other devices use the plain labels below.
                    if (fg_psb_negative_support)
                    {
                        List<float> i_sink_list;
                        List<float> p_sink_list;
                        i_sink_list = GlobalVar.mDeviceInfo.getSequenceCurrentSinkList(selected_device_index);
                        p_sink_list = GlobalVar.mDeviceInfo.getSequencePowerSinkList(selected_device_index);

                        float set_i_sink = (float)i_sink_list[sequence_current_cmd_index];
                        float set_p_sink = (float)p_sink_list[sequence_current_cmd_index];

                        string set_i_sink_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, set_i_sink);
                        string set_p_sink_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, set_p_sink);

                        // The step label is 1-based: index 0 shows "1" and the last index of a
                        // 10-command file shows "10".
                        label_seq_step_psb.Text = ((int)(sequence_current_cmd_index + 1)).ToString();
                        label_seq_Uset_psb.Text   = set_v_str;
                        label_seq_Iset_psb.Text   = set_i_str;
                        label_seq_Pset_psb.Text   = set_p_str;
                        label_seq_output_psb.Text = outp_list[sequence_current_cmd_index];
                        label_seq_time_psb.Text   = time_list[sequence_current_cmd_index];
                        label_seq_Iset_sink_psb.Text   = set_i_sink_str;
                        label_seq_Pset_sink_psb.Text = set_p_sink_str;

                        // Resistance columns are shown only when the form supports them and the
                        // loaded file has R values; otherwise both the source and sink R labels
                        // read "N/A".
                        if (seqlog_resistance_support && sequence_file_with_R)
                        {
                            List<float> r_list;
                            List<float> r_sink_list;
                            List<string> outpR_list;
                            r_list = GlobalVar.mDeviceInfo.getSequenceResistanceList(selected_device_index);
                            r_sink_list = GlobalVar.mDeviceInfo.getSequenceResistanceSinkList(selected_device_index);
                            outpR_list = GlobalVar.mDeviceInfo.getSequenceOutputRList(selected_device_index);
                            float set_r = (float)r_list[sequence_current_cmd_index];
                            string set_r_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, multi_nominal_resistance, set_r);
                            float set_r_sink = (float)r_sink_list[sequence_current_cmd_index];
                            string set_r_sink_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, multi_nominal_resistance, set_r_sink);
                            label_seq_Rset_psb.Text = set_r_str;
                            label_seq_Rset_sink_psb.Text = set_r_sink_str;
                            label_seq_Rmode_psb.Text = outpR_list[sequence_current_cmd_index];

                        }
                        else
                        {
                            label_seq_Rset_psb.Text   = "N/A";
                            label_seq_Rset_sink_psb.Text = "N/A";
                            label_seq_Rmode_psb.Text  = "N/A";
                        }
                    }
                    else
                    {
                        label_seq_step.Text   = ((int)(sequence_current_cmd_index + 1)).ToString();
                        label_seq_Uset.Text   = set_v_str;
                        label_seq_Iset.Text   = set_i_str;
                        label_seq_Pset.Text   = set_p_str;
                        label_seq_output.Text = outp_list[sequence_current_cmd_index];
                        label_seq_time.Text   = time_list[sequence_current_cmd_index];

                        // Same rule as the sink branch: R values only when supported and present
                        // in the file, else "N/A".
                        if (seqlog_resistance_support && sequence_file_with_R)
                        {
                            List<float> r_list;
                            List<string> outpR_list;
                            r_list = GlobalVar.mDeviceInfo.getSequenceResistanceList(selected_device_index);
                            outpR_list = GlobalVar.mDeviceInfo.getSequenceOutputRList(selected_device_index);
                            float set_r = (float)r_list[sequence_current_cmd_index];
                            string set_r_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, multi_nominal_resistance, set_r);
                            label_seq_Rset.Text = set_r_str;
                            label_seq_Rmode.Text = outpR_list[sequence_current_cmd_index];

                        }
                        else
                        {
                            label_seq_Rset.Text   = "N/A";
                            label_seq_Rmode.Text  = "N/A";
                        }
                    }

                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### update_actual_sequence_row_only() exception!");
            }
        }

        private void multi_show_comm_error_only_once()
        {
            // Shows the communication error box at most once until start_sequencing clears the
            // flag again, so repeated failures do not stack message boxes.
            if (!multi_comm_error_is_showed)
            {
                multi_comm_error_is_showed = true;
                MessageBox.Show(GlobalVar.language_seq_communicate_err);
            }
        }

        private void update_button_and_status()
        {
            // Re-reads the sequence and logging run state from the devices and derives the button
            // texts, the combined status line and the enabled state of the option panels. The two
            // option flags start true, and each is cleared only while its own function runs.
            bool panel_option_en = true;
            bool logging_option_en = true;
            string seq_status = "";
            string logging_status = "";
            try
            {
                // These cached flags are read elsewhere, for example by start_logging and by the
                // tab change handler, so this call also refreshes them.
                sequence_is_running = multi_check_sequence_running();
                logging_is_running = multi_check_logging_running();

                if (!sequence_is_running)
                {
                    seq_status = GlobalVar.language_seq_stopped;
                    button_start_seq.Text = GlobalVar.language_seq_start;
                }
                else
                {
                    seq_status = GlobalVar.language_seq_is_running;
                    button_start_seq.Text = GlobalVar.language_seq_stop;
                    // While a sequence runs, the sequence options and the edit button are disabled
                    // so the file and repeat settings cannot change mid-run.
                    panel_option_en = false;
                }

                if (!logging_is_running)
                {
                    logging_status = GlobalVar.language_log_stopped;
                    button_start_log.Text = GlobalVar.language_log_start;
                }
                else
                {
                    logging_status = GlobalVar.language_log_is_running;
                    button_start_log.Text = GlobalVar.language_log_stop;
            
                    logging_option_en = false;
                }

                // The status reads, for example, "<seq running> <and> <log stopped>", using the
                // language strings for each part.
                label_seq_log_status.Text = seq_status + " " + GlobalVar.language_seq_log_and + " " + logging_status;

                panel_seq_options.Enabled = panel_option_en;
                button_edit_seq.Enabled = panel_option_en;

                panel_log_options.Enabled = logging_option_en;
                button_view_log.Enabled = logging_option_en;
            }
            catch
            {
                Debug.WriteLine("### Multi ### update_button_and_status() exception!");
            }
        }

        private void stop_sequencing()
        {
            try
            {
                // Stops the sequence on the devices first, then updates the buttons and status
                // from the re-read run state.
                multi_stop_sequencing();

                update_button_and_status();
            }
            catch
            {
                Debug.WriteLine("### Multi ### stop_sequencing() exception!");
            }
        }


        private void update_sequencing_actual_status()
        {
            // Refreshes the repeat count, remaining time and progress from the form's sequence
            // fields. Only the remaining time is fetched from the selected device here; the index
            // and repeat number must already have been updated by the caller.
            try
            {
                label_repeat_now.Text = sequence_current_repeat_num.ToString();

                if (sequence_repeat && sequence_endless_loop)
                    label_remain_time.Text = GlobalVar.language_general_infinite;
                else
                {
                    SeqLogParameter seqlog_info;
                    seqlog_info = GlobalVar.mDeviceInfo.device_get_seqlog_structure(selected_device_index);
                    sequence_remaining_time_ms = seqlog_info.seq_remain_time_ms;
                    label_remain_time.Text = GlobalVar.convert_ms_to_time_string(sequence_remaining_time_ms);
                }

                // In repeat-plus-endless mode the index wraps to 0 at the end of each pass. If the
                // previous index was nonzero, previous+1 is shown instead of 0, so the bar reaches
                // full rather than dropping back. For example, with 10 commands, previous 9 and
                // current 0 gives cmd_index 10, a full bar; the next update, with previous 0,
                // shows 0.
                int cmd_index = sequence_current_cmd_index;
                if (sequence_repeat && sequence_endless_loop)
                {
                    if (sequence_current_cmd_index == 0)
                    {
                        if (sequence_current_cmd_index_previous != 0)
                        {
                            cmd_index = sequence_current_cmd_index_previous + 1;
                        }
                    }
                }

                // The percent comes from a GlobalVar helper given the shown index and the total
                // command count; the bar gets the same index.
                int progress_percent = GlobalVar.sequencing_calculate_progress_percent(cmd_index, sequence_file_total_cmd_count);
                label_progress_percent.Text = progress_percent.ToString();
                SetProgressNoAnimation(cmd_index);
            }
            catch
            {
                Debug.WriteLine("### Multi ### update_sequencing_actual_status() exception!");
            }
        }

        private void SetProgressNoAnimation(int value)
        {
            // Sets the progress bar so it jumps without the Windows growth animation. The control
            // animates moves upward but redraws moves downward at once, so the value is first set
            // one step higher and then set back.
            try
            {
                // At or above Maximum there is no higher value to step back from. So the value is
                // clamped to Maximum, Maximum is raised by one, Value is set to it, and Maximum is
                // set back, which pulls Value down to Maximum. For example, with Maximum 10 and
                // value 12: value becomes 10, Maximum 11, Value 11, Maximum 10, and Value ends at
                // 10.
                if (value >= progressBar_sequence.Maximum)
                {
                    value = progressBar_sequence.Maximum;
                    // To make it not generate error.
                    progressBar_sequence.Maximum = value + 1; //setting maximum a higher value forexample
                    progressBar_sequence.Value = value + 1;
                    progressBar_sequence.Maximum = value; //then setting back will effectively generates  max value
                }
                else
                {
                    progressBar_sequence.Value = value + 1;
                }

                // This final set is the downward step that draws without animation in both
                // branches.
                progressBar_sequence.Value = value;
            }
            catch
            {
                Debug.WriteLine("### Multi ### SetProgressNoAnimation() exception!");
            }
        }


        // Sub-tab Preparation ///////////////////////////////////////////
        private void button_seq_open_Click(object sender, System.EventArgs e)
        {
            // Lets the user pick a sequence file, then checks it and records whether sequencing
            // may start. The dialog opens in the public documents seqlog folder when no file is
            // set yet, or else in the folder of the current file, even if that file no longer
            // exists.
            try
            {
                if ("" == sequence_file_name)
                {
                    openFileDialog_seq.InitialDirectory = GlobalVar.USER_PUBLIC_DOC + "\\seqlog";
                    openFileDialog_seq.FileName = "";
                }
                else
                {
                    if (System.IO.File.Exists(sequence_file_name))
                    {
                        openFileDialog_seq.InitialDirectory = System.IO.Path.GetDirectoryName(sequence_file_name);
                        openFileDialog_seq.FileName = System.IO.Path.GetFileName(sequence_file_name);
                    }
                    else
                    {
                        openFileDialog_seq.InitialDirectory = System.IO.Path.GetDirectoryName(sequence_file_name);
                        openFileDialog_seq.FileName = "";
                    }
                }

                // FileName is cleared again after both branches, so the dialog always opens with
                // an empty name box; only the InitialDirectory chosen above takes effect.
                openFileDialog_seq.FileName = "";
                if (openFileDialog_seq.ShowDialog() == DialogResult.OK)
                {
                    // The new path is stored before the check, so an invalid file stays selected
                    // and shown, with the start button disabled by show_sequence_check_result.
                    label_seq_file_path.Text = openFileDialog_seq.FileName;
                    sequence_file_name = openFileDialog_seq.FileName;

                    label_Seq_file_check_result.Text = "";
                    // Return 0 and 6 both count as valid; the inline comment marks 6 as a file
                    // with a power limitation. Any other code fails the file.
                    int ret = multi_check_sequence_file(sequence_file_name);
                    if (ret == 0)
                        sequence_file_check_result = true;
                    else if (ret == 6) // With Power limitation
                        sequence_file_check_result = true;
                    else
                        sequence_file_check_result = false;

                    show_sequence_check_result(sequence_file_check_result);
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_seq_open_Click() exception!");
            }
        }

        private void show_sequence_check_result(bool pass)
        {
            // With no file name, the label shows a black prompt and the start button keeps its
            // current state. Otherwise the label shows a blue valid or red invalid message, and
            // the start button is enabled only on pass.
            if ("" == sequence_file_name)
            {
                label_Seq_file_check_result.Text = GlobalVar.language_multi_no_seq_file_select;
                label_Seq_file_check_result.ForeColor = Color.Black;
            }
            else
            {
                if (pass)
                {
                    label_Seq_file_check_result.Text = GlobalVar.language_seq_file_valid;
                    label_Seq_file_check_result.ForeColor = Color.Blue;
                }
                else
                {
                    label_Seq_file_check_result.Text = GlobalVar.language_seq_file_not_valid;
                    label_Seq_file_check_result.ForeColor = Color.Red;
                }

                button_start_seq.Enabled = pass;
            }
        }

        private void checkBox_seq_repeat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // While multi_timer_first_tick is set, the handler returns at once, so control
                // changes made in that phase are neither copied to fields nor sent with
                // seqlog_set_one_parameter.
                if (multi_timer_first_tick)
                    return;

                sequence_repeat = checkBox_seq_repeat.Checked;
                // Endless loop can only be toggled while repeat is on. The repeat count is
                // editable only when repeat is on and endless is off. Endless checked disables the
                // count even if repeat is on.
                checkBox_endless_loop.Enabled = checkBox_seq_repeat.Checked;

                if (checkBox_endless_loop.Checked)
                    numericUpDown_repeat.Enabled = false;
                else
                    numericUpDown_repeat.Enabled = checkBox_seq_repeat.Checked;

                if (sequence_repeat)
                    show_repeat_info(true);
                else
                    show_repeat_info(false);

                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Repeat);
            }
            catch
            {
                Debug.WriteLine("### Multi ### checkBox_seq_repeat_CheckedChanged() exception!");
            }
        }

        private void numericUpDown_repeat_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick)
                    return;

                // The decimal spinner value is truncated to int for the repeat count, then the
                // repeat info is refreshed and the number is sent to the devices.
                sequence_repeat_num = (int)numericUpDown_repeat.Value;
                show_repeat_info(true);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Repeat_Number);
            }
            catch
            {
                Debug.WriteLine("### Multi ### numericUpDown_repeat_ValueChanged() exception!");
            }
        }

        private void checkBox_endless_loop_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick)
                    return;

                sequence_endless_loop = checkBox_endless_loop.Checked;
                // Endless loop and a fixed repeat count exclude each other, so the count spinner
                // is disabled while endless is checked.
                numericUpDown_repeat.Enabled = !checkBox_endless_loop.Checked;
                show_repeat_info(true);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Endless_Loop);
            }
            catch
            {
                Debug.WriteLine("### Multi ### checkBox_endless_loop_CheckedChanged() exception!");
            }
        }

        private void button_edit_seq_Click(object sender, System.EventArgs e)
        {
            // Opens the sequence file with the program the shell links to its file type; with no
            // file, or a missing one, only a prompt is shown.
            if ("" != sequence_file_name && System.IO.File.Exists(sequence_file_name))
            {
                Process.Start(sequence_file_name);
            }
            else
                MessageBox.Show(GlobalVar.language_seq_select_seq_file);
        }

        private void checkBox_load_config_CheckedChanged(object sender, EventArgs e)
        {
            // The guard comes before the global flag changes, so no setting is changed or written
            // to the INI file during the first-tick phase.
            if (multi_timer_first_tick)
                return;

            string v_ip;
            // The in-memory flag is set before the INI write, so it keeps the new value for this
            // session even if the write throws and is only logged.
            GlobalVar.load_config_when_start_multi = checkBox_load_config.Checked;
            if (GlobalVar.load_config_when_start_multi)
                v_ip = "1";
            else
                v_ip = "0";
            try
            {
                // Stored as "1" or "0" under key LOAD_WHEN_START in section MULTI of cmd.ini in
                // the public documents device_info folder.
                INIHelper IniClass = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\cmd.ini");
                IniClass.Write("MULTI", "LOAD_WHEN_START", v_ip);
            }
            catch
            {
                Debug.WriteLine("### Multi ### checkBox_load_config_CheckedChanged() exception!");
            }
        }

        private void tabControl_multi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reapplies the tab rules each time the selected tab changes. The FG tab set is
            // enabled only if a valid device is checked. All pages are re-enabled first, so only
            // the page chosen in this call can end up disabled.
            try
            {
                if (multi_timer_first_tick)
                    return;

                if (is_any_valid_device_checked() == false)
                {
                    tabControl_FG.Enabled = false;
                }
                else
                {
                    tabControl_FG.Enabled = true;
                }

                // Enalbe all tag at first
                tabControl_multi.TabPages[multi_tabPage_name_Devices].Enabled = true;
                tabControl_multi.TabPages[multi_tabPage_name_Commands].Enabled = true;
                tabControl_multi.TabPages[multi_tabPage_name_Sequencing].Enabled = true;
                tabControl_multi.TabPages[multi_tabPage_name_Logging].Enabled = true;
                tabControl_multi.TabPages[multi_tabPage_name_FG].Enabled = true;

                // While the FG function runs, whichever of the first three pages is selected
                // becomes disabled, which blocks its controls but not the tab switch itself.
                if (fg_is_running)
                {
                    if (tabControl_multi.SelectedIndex == 0)
                        tabControl_multi.TabPages[multi_tabPage_name_Devices].Enabled = false;

                    if (1 == tabControl_multi.SelectedIndex)
                        tabControl_multi.TabPages[multi_tabPage_name_Commands].Enabled = false;

                    if (2 == tabControl_multi.SelectedIndex)
                        tabControl_multi.TabPages[multi_tabPage_name_Sequencing].Enabled = false;
                }

                // Sequencing
                sequence_is_running = multi_check_sequence_running();

                // While a sequence runs, choosing the FG tab (index 4) is undone by selecting the
                // Sequencing tab (index 2). Setting SelectedIndex raises this handler again for
                // index 2, and both calls return here before the FG setup and the CR checkbox
                // update.
                if (sequence_is_running)
                {
                    if (4 == tabControl_multi.SelectedIndex) // FG
                        tabControl_multi.SelectedIndex = 2;

                    return;
                }

                if (4 == tabControl_multi.SelectedIndex)
                {
                    // Entering the FG tab refreshes its sequence display. MPPT values are read
                    // only when the selected device has hardware MPPT; otherwise all nine MPPT
                    // labels show "0".
                    fg_init_sequence_setup_data_display();

                    DeviceSupportFlag dsf = GlobalVar.mDeviceInfo.device_get_support_structure(selected_device_index);
                    bool hardware_mppt = dsf.fg_mppt;

                    if (hardware_mppt)
                    {
                        fg_mppt_refresh_xmpp_status();
                    }
                    else
                    {
                        string v_str_null = "0";
                        label_mppt1_umpp.Text = v_str_null;
                        label_mppt1_impp.Text = v_str_null;
                        label_mppt1_pmpp.Text = v_str_null;
                        label_mppt2_umpp.Text = v_str_null;
                        label_mppt2_impp.Text = v_str_null;
                        label_mppt2_pmpp.Text = v_str_null;
                        label_mppt4_umpp.Text = v_str_null;
                        label_mppt4_impp.Text = v_str_null;
                        label_mppt4_pmpp.Text = v_str_null;
                    }

                    // FG pages are enabled only if the checked devices are valid and support FG,
                    // as judged by multi_fg_check_device_valid_and_support.
                    bool ret_bol = multi_fg_check_device_valid_and_support();
                    multi_enable_selected_fg_tabpage(ret_bol);
                }

                set_CR_Mode_Active_checkbox_enable_by_selected_devices();
            }
            catch
            {
                Debug.WriteLine("### Multi ### tabControl_multi_SelectedIndexChanged() exception!");
            }

        }

        private void set_CR_Mode_Active_checkbox_enable_by_selected_devices()
        {
            // The CR mode checkbox is enabled only if every checked, connected row's device
            // supports resistance. The first device without support disables it and ends the walk.
            // With no checked devices support_res stays true, so the box is enabled.
            bool support_res = true;
            try
            {
                foreach (DataGridViewRow dgr in dataGridView_multi.Rows)
                {
                    if (dgr.Tag == null)
                        break;

                    int dev_index = (int)dgr.Tag;
                    if (dev_index == 9999)   // disconnect device
                        continue;

                    if (GlobalVar.mDeviceInfo.getDisconnect(dev_index))
                        continue;

                    if (Convert.ToBoolean(dgr.Cells[0].Value))
                    {
                        DeviceSupportFlag temp_dsf = GlobalVar.mDeviceInfo.device_get_support_structure(dev_index);
                        support_res = temp_dsf.resistance;
                        if (support_res == false)
                        {
                            checkBox_bat_static_CRmode.Enabled = false;
                            break;
                        }
                    }
                }

                if(support_res)
                    checkBox_bat_static_CRmode.Enabled = true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### set_CR_Mode_Active_checkbox_enable_by_selected_devices() exception!");
            }
        }

        // Sub-tab Logging ///////////////////////////////////////////
        private void mult_logging_in_one_file_write_header()
        {
            // Writes the column header line or lines for the shared log file; it does nothing in
            // per-device folder mode. After the file has rolled over (oversize index above 0) the
            // header goes to the oversize file name instead of the base name. start_logging resets
            // that index to 0 first, so a fresh start always writes to the base file.
            try
            {
                int dev_index = 0;
                string logging_filename_with_index = logging_file_name;

                if (logging_oversize_index > 0)
                {
                    logging_filename_with_index = logging_filename_oversize_one_file_for_all;
                }

                DeviceSupportFlag temp_dsf = null;
                bool temp_psb_neg = false;
                bool has_psb_negative_dev = false;
                bool has_only_psu_dev = false;

                if (logging_one_file_for_all)
                {
                    if (logging_file_overwrite)
                    {
                        // In overwrite mode the file is emptied, or created if missing, before the
                        // headers are appended; in append mode the new headers follow the old
                        // content.
                        System.IO.File.WriteAllText(logging_filename_with_index, string.Empty);  //Clean old data
                    }

                    foreach (DataGridViewRow dgr in dataGridView_multi.Rows)
                    {
                        if (dgr.Tag == null)
                            break;

                        dev_index = (int)dgr.Tag;
                        if (dev_index == 9999)   // disconnect device
                            continue;

                        if (GlobalVar.mDeviceInfo.getDisconnect(dev_index))
                            continue;

                        // Sorts the checked, connected devices into devices with negative support
                        // and plain devices, which decides which header layouts are needed.
                        if (Convert.ToBoolean(dgr.Cells[0].Value))
                        {
                            temp_dsf = GlobalVar.mDeviceInfo.device_get_support_structure(dev_index);
                            temp_psb_neg = temp_dsf.psb_negative;
                            if (temp_psb_neg)
                                has_psb_negative_dev = true;
                            else
                                has_only_psu_dev = true;
                        }
                    }

                    // header1 is the plain layout; header2 splits the set current, power and R
                    // columns into EL and PS columns for devices with negative support. Both
                    // contain no commas, so the plain Replace swaps every separator.
                    string header1 = "U set;U actual;I set;I actual;P set;P actual;R set;R actual;R mode;Output/Input;Device mode;Error;Time;Serial;UserText";
                    string header2 = "U set;U actual;I set (EL);I set (PS);I actual;P set (EL);P set (PS);P actual;R set (EL);R set (PS);R actual;R mode;Output/Input;Device mode;Error;Time;Serial;UserText";
                    if (GlobalVar.config_separate_symbol == ",")
                    {
                        header1 = header1.Replace(";", ",");
                        header2 = header2.Replace(";", ",");
                    }

                    // If both kinds of device are checked, both headers are written, plain first.
                    // If no device is checked, neither is written, though an overwrite has already
                    // emptied the file.
                    if (has_only_psu_dev)
                    {
                        // AppendText creates the file if it does not exist; the using block
                        // disposes the writer even though Close is also called.
                        using (System.IO.StreamWriter file = System.IO.File.AppendText(logging_filename_with_index))
                        {
                            file.WriteLine(header1);
                            file.Close();
                        }
                    }

                    if (has_psb_negative_dev)
                    {
                        using (System.IO.StreamWriter file = System.IO.File.AppendText(logging_filename_with_index))
                        {
                            file.WriteLine(header2);
                            file.Close();
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### mult_logging_in_one_file_write_header() exception!");
            }
        }

        private void button_start_log_Click(object sender, System.EventArgs e)
        {
            // Toggles logging after checking preconditions. In one-file mode, the log file must
            // exist and must not be locked by another program. In folder mode, the folder must
            // exist. Every failure shows a message and returns without changing the run state.
            try
            {
                if (is_any_valid_device_checked() == false)
                {
                    MessageBox.Show(GlobalVar.language_multi_put_checkmark);
                    return;
                }

                if (logging_one_file_for_all)
                {
                    if (System.IO.File.Exists(logging_file_name))
                    {
                        System.IO.FileInfo info_file = new System.IO.FileInfo(logging_file_name);
                        if (GlobalVar.IsFileLocked(info_file))
                        {
                            MessageBox.Show(GlobalVar.language_seq_close_log_file);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalVar.language_seq_select_log_file);
                        return;
                    }
                }
                else
                {
                    if (!System.IO.Directory.Exists(logging_folder_name))
                    {
                        MessageBox.Show(GlobalVar.language_seq_select_log_folder);
                        return;
                    }
                }

                //Check device error
                logging_is_running = multi_check_logging_running();
                int dev_index = 0;
                foreach (DataGridViewRow dgr in dataGridView_multi.Rows)
                {
                    if (dgr.Tag == null)
                        break;

                    dev_index = (int)dgr.Tag;
                    if (dev_index == 9999)   // disconnect device
                        continue;

                    if (GlobalVar.mDeviceInfo.getDisconnect(dev_index))
                        continue;

                    // Start checkbox
                    if (Convert.ToBoolean(dgr.Cells[0].Value))
                    {
                        // The device error check applies only when starting. A checked device in
                        // error blocks the start unless is_detection_error_without_alarm_set
                        // returns true for it; stopping is never blocked.
                        if (!logging_is_running && GlobalVar.is_device_error(dev_index))
                        {
                            bool ret_bol = GlobalVar.is_detection_error_without_alarm_set(dev_index);

                            if (!ret_bol)
                            {
                                MessageBox.Show(GlobalVar.language_log_quit_by_device_err);
                                return;
                            }
                        }
                    }
                }

                // The running state is read again right before the toggle, so the decision uses
                // the devices' current state.
                logging_is_running = multi_check_logging_running();
                if (!logging_is_running) // Start it
                    start_logging();
                else
                    stop_logging();
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_start_log_Click() exception!");
            }
        }

        private void start_logging()
        {
            // Starts logging on the devices after three guards: not already running per the cached
            // flag, the start button enabled (set only when a file or folder is chosen), and an
            // interval of at least 100. Each refusal is only written to the debug output.
            try
            {
                if (logging_is_running)
                {
                    Debug.WriteLine("### Multi ### Logging is already runnung!");
                    return;
                }

                if (!button_start_log.Enabled)
                {
                    Debug.WriteLine("### Multi ### Logging function is not available!");
                    return;
                }

                if (logging_interval < 100)
                {
                    Debug.WriteLine("### Multi ### Logging interval is smaller than minimum!");
                    return;
                }

                // The line counter and oversize index are reset before the header, so the header
                // goes to the base log file and counting starts fresh.
                logging_line_number_one_file_for_all = 0;
                logging_oversize_index = 0;
                mult_logging_in_one_file_write_header();

                // If the devices do not start, the header has already been written and the buttons
                // are left unchanged.
                bool ret = multi_start_logging();  // Real start
                if (ret == false)
                {
                    return;
                }

                update_button_and_status();
            }
            catch
            {
                Debug.WriteLine("### Multi ### start_logging() exception!");
            }
        }

        private void stop_logging()
        {
            try
            {
                multi_stop_logging(); // Real stop
                // The cached flag is cleared directly, and update_button_and_status then re-reads
                // it from the devices.
                logging_is_running = false;

                update_button_and_status();
            }
            catch
            {
                Debug.WriteLine("### Multi ### stop_logging() exception!");
            }
        }

        private void checkBox_start_log_with_seq_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick)
                    return;

                // Read by start_sequencing to decide whether to write the one-file log header when
                // a sequence starts.
                logging_start_with_seq = checkBox_start_log_with_seq.Checked;
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Start_With_Seq);
            }
            catch
            {
                Debug.WriteLine("### Multi ### checkBox_start_log_with_seq_CheckedChanged() exception!");
            }
        }

        private void checkBox_stop_log_with_seq_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick)
                    return;

                logging_stop_with_seq = checkBox_stop_log_with_seq.Checked;
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_With_Seq);
            }
            catch
            {
                Debug.WriteLine("### Multi ### checkBox_stop_log_with_seq_CheckedChanged() exception!");
            }
        }

        private void checkBox_stop_log_on_error_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick)
                    return;

                logging_stop_on_error = checkBox_stop_log_on_error.Checked;
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_On_Error);
            }
            catch
            {
                Debug.WriteLine("### Multi ### checkBox_stop_log_on_error_CheckedChanged() exception!");
            }
        }

        private void button_log_new_Click(object sender, EventArgs e)
        {
            // Picks the log target for the current mode. In one-file mode, a save dialog picks or
            // creates the file. In folder mode, a folder browser picks the folder, and per-device
            // file names are then built. Each dialog starts at the current target's folder when
            // known, or else at the public documents folder.
            try
            {
                if (logging_one_file_for_all)
                {
                    if ("" == logging_file_name)
                    {
                        saveFileDialog_log.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                        saveFileDialog_log.FileName = "";
                    }
                    else
                    {
                        if (System.IO.File.Exists(logging_file_name))
                        {
                            saveFileDialog_log.InitialDirectory = System.IO.Path.GetDirectoryName(logging_file_name);
                            saveFileDialog_log.FileName = System.IO.Path.GetFileName(logging_file_name);
                        }
                        else
                        {
                            saveFileDialog_log.InitialDirectory = System.IO.Path.GetDirectoryName(logging_file_name);
                            saveFileDialog_log.FileName = "";
                        }
                    }

                    if (saveFileDialog_log.ShowDialog() == DialogResult.OK)
                    {
                        System.IO.Stream stream_open_file;
                        // Opening the file through the save dialog creates it, or truncates an
                        // existing one, so that the existence checks in set_logging_file_name and
                        // button_start_log_Click pass.
                        if ((stream_open_file = saveFileDialog_log.OpenFile()) != null)
                            stream_open_file.Close();
                        else
                            Debug.WriteLine("### Multi ### Creaet log file error!");

                        set_logging_file_name(saveFileDialog_log.FileName);
                    }
                }
                else  // Folder
                {
                    // The new-folder button is shown only while this dialog is open and is turned
                    // off again afterwards.
                    folderBrowserDialog_log.ShowNewFolderButton = true;
                    if (System.IO.Directory.Exists(logging_folder_name))
                        folderBrowserDialog_log.SelectedPath = logging_folder_name;
                    else
                        folderBrowserDialog_log.SelectedPath = GlobalVar.USER_PUBLIC_DOC;

                    DialogResult result = folderBrowserDialog_log.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        set_logging_folder_name(folderBrowserDialog_log.SelectedPath);
                    }

                    folderBrowserDialog_log.ShowNewFolderButton = false;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_log_new_Click() exception!");
            }
        }

        private void set_logging_file_name(string file_name)
        {
            try
            {
                label_log_file_path.Text = file_name;
                logging_file_name = file_name;
                // Start is enabled here and then recomputed below from whether the file exists.
                // The parameter is sent to the devices either way; only the buttons and the file
                // name label depend on the file existing.
                button_start_log.Enabled = true;

                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Name);

                bool b_log_file = false;
                if ("" != logging_file_name)
                {
                    if (System.IO.File.Exists(logging_file_name))
                        b_log_file = true;
                }

                button_start_log.Enabled = b_log_file;
                button_view_log.Enabled = b_log_file;
                if (b_log_file)
                    label_log_file_name.Text = logging_file_name;
            }
            catch
            {
                Debug.WriteLine("### Multi ### set_logging_file_name() exception!");
            }
        }

        private void set_logging_folder_name(string folder_name)
        {
            // Folder mode enables start without checking the folder. The folder is checked when
            // logging starts, and also by multi_create_logging_file_name_for_each_device, which
            // does nothing if the folder is missing.
            label_log_file_path.Text = folder_name;
            logging_folder_name = folder_name;
            button_start_log.Enabled = true;

            seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Folder_Name);

            multi_create_logging_file_name_for_each_device();
        }

        private void multi_create_logging_file_name_for_each_device()
        {
            // Gives each checked, connected device its own log path, "<folder>\<serial>_<user
            // text>_log.csv". For example, serial 123 and user text A give folder\123_A_log.csv.
            // The shared seqlog_struct is reused, with only log_file_name changed before each
            // device's parameter is set.
            int dev_index = 0;
            string str_user_text;
            string str_serial;
            string str_file_name;
            string str_log_full_path;

            try
            {
                if (!System.IO.Directory.Exists(logging_folder_name))
                {
                    Debug.WriteLine("### Multi ### logging folder does not exist! " + logging_folder_name);
                    return;
                }

                foreach (DataGridViewRow dgr in dataGridView_multi.Rows)
                {
                    if (dgr.Tag == null)
                        break;

                    dev_index = (int)dgr.Tag;
                    if (dev_index == 9999)   // disconnect device
                        continue;

                    if (GlobalVar.mDeviceInfo.getDisconnect(dev_index))
                        continue;

                    if (!Convert.ToBoolean(dgr.Cells[0].Value)) // Check box  is_checked?
                        continue;

                    str_user_text = GlobalVar.get_user_text_for_app_header(dev_index);
                    str_serial = GlobalVar.mDeviceInfo.getSerialNumber(dev_index);
                    str_file_name = str_serial + "_" + str_user_text + "_log.csv";
                    str_log_full_path = logging_folder_name + "\\" + str_file_name;

                    seqlog_struct.log_file_name = str_log_full_path;

                    GlobalVar.mDeviceInfo.seqlog_set_one_parameter(dev_index, (int)GlobalVar.SeqLogParaType.Log_File_Name, seqlog_struct);
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_create_logging_file_name_for_each_device() exception!");
            }

        }

        private void button_view_log_Click(object sender, EventArgs e)
        {
            // Opens only the one-file log path with the shell's program for its type; in folder
            // mode this depends on logging_file_name still holding an earlier file.
            if ("" != logging_file_name && System.IO.File.Exists(logging_file_name))
                Process.Start(logging_file_name);
            else
                MessageBox.Show(GlobalVar.language_seq_select_log_file);
        }

        private void checkBox_log_overW_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick)
                    return;

                // Overwrite and attach are kept opposite. Changing attach here raises its handler,
                // which sets overwrite to the value it already has, so no further event fires.
                // Only this handler sends the overwrite parameter to the devices, including when
                // the user clicks attach, because attach's handler changes this box.
                checkBox_log_attach.Checked = !checkBox_log_overW.Checked;
                logging_file_overwrite = checkBox_log_overW.Checked;
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Overwrite);
            }
            catch
            {
                Debug.WriteLine("### Multi ### checkBox_log_overW_CheckedChanged() exception!");
            }
        }

        private void checkBox_log_attach_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            // Mirrors the overwrite box. Setting overW raises its handler, which stores
            // logging_file_overwrite and sends the parameter.
            checkBox_log_overW.Checked = !checkBox_log_attach.Checked;
            logging_file_overwrite = checkBox_log_overW.Checked;
        }

        private void numericUpDown_hour_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Allows only digits and control keys such as Backspace; any other key is marked
            // handled and never reaches the box. The minute, second and millisecond handlers below
            // apply the same filter.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void numericUpDown_min_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void numericUpDown_sec_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void numericUpDown_ms_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }
    }
}
