/*
 * Handles the form's events for the EN 50530 efficiency run and its day-simulation data. It starts
 * or stops efficiency on each checked, connected device row, turns hour, minute and second inputs
 * into a total in seconds, and shows or resizes the day arrays for the active simulation mode.
 * Setting changes are written into the shared fg_en50530_struct and then pushed through
 * fg_din_en_50530_set_one_sequence_parameter or GlobalVar.mDeviceInfo for selected_device_index.
 * The value-change handlers do nothing while multi_timer_first_tick is set, so setting up the
 * controls does not write values back. Most methods wrap their work in a catch-all that only
 * writes a debug line.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing.Printing;


namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        #region Windows event

        /// <summary>
        /// Releases designer-created components only on explicit disposal; the base call runs in
        /// both cases so the form still frees its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void button_din_en_50530_start_eff_Click(object sender, EventArgs e)
        {
            // In demo mode the button does nothing, so no device commands are sent.
            if (GlobalVar.boolDemoMode)
            {
                return;
            }
            try
            {
                bool busy = GlobalVar.mDeviceInfo.getFgIsReadingRecords(selected_device_index);
                if (busy)
                {
                    // A device that is reading records blocks only a start request: the check
                    // compares the button text with the start label, so a stop request goes ahead
                    // even while the device is busy.
                    if (GlobalVar.language_general_start == button_din_en_50530_start_eff.Text)
                    {
                        MessageBox.Show(GlobalVar.language_fg_read_records_start_later);
                        return;
                    }
                }
                // The running flag is read once from the selected device, and that single value
                // decides stop or start for every checked row, so all rows are switched in the
                // same direction.
                FgEn50530RecordResult pv_record_result = GlobalVar.mDeviceInfo.fg_get_pv_record_result_structure(selected_device_index);
                fg_50530_efficiency_running = pv_record_result.efficiency_running;
                int row_index = 0;
                foreach (DataGridViewRow dataGridViewRow in dataGridView_multi.Rows)
                {
                    // The first row without a Tag ends the loop, so rows after it are never
                    // started or stopped.
                    if (dataGridViewRow.Tag == null)
                    {
                        break;
                    }
                    row_index = (int)dataGridViewRow.Tag;
                    // Rows tagged 9999 are passed over, but scanning continues with the next row.
                    if (9999 == row_index)
                    {
                        continue;
                    }
                    if (GlobalVar.mDeviceInfo.getDisconnect(row_index))
                    {
                        //this row is not usable, just skip
                        continue;
                    }
                    // Convert.ToBoolean returns false for a null cell value, so rows whose first
                    // cell was never set count as unchecked.
                    if (System.Convert.ToBoolean(dataGridViewRow.Cells[0].Value))
                    {
                        if (fg_50530_efficiency_running)
                            GlobalVar.mDeviceInfo.device_stop_en50530_efficiency(row_index);
                        else
                            GlobalVar.mDeviceInfo.device_start_en50530_efficiency(row_index);
                    }
                }
                // Refreshes the button's enabled state and text after all commands are sent; an
                // exception inside the loop skips this refresh.
                fg_en50530_efficiency_set_item_enable_and_text();
            }
            catch
            {
                Debug.WriteLine("### SeqLog ### button_din_en_50530_start_eff_Click() exception!");
            }
        }

        private void numericUpDown_50530_efficiency_hour_ValueChanged(object sender, EventArgs e)
        {
            // Skips the update while the form is still filling its controls, so the initial value
            // is not sent as a user change.
            if (multi_timer_first_tick)
            {
                return;
            }
            // NumericUpDown.Value is a decimal; the cast drops any fraction.
            fg_50530_efficiency_hour = (int)numericUpDown_50530_efficiency_hour.Value;
            fg_50530_efficiency_calculate_total_time();
        }

        private void numericUpDown_50530_efficiency_min_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
            {
                return;
            }
            // Only the minutes field changes here; the total reuses the stored hour and second
            // fields.
            fg_50530_efficiency_min = (int)numericUpDown_50530_efficiency_min.Value;
            fg_50530_efficiency_calculate_total_time();
        }

        private void numericUpDown_50530_efficiency_sec_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
            {
                return;
            }
            fg_50530_efficiency_sec = (int)numericUpDown_50530_efficiency_sec.Value;
            fg_50530_efficiency_calculate_total_time();
        }

        /// <summary>
        /// Builds the total from the three stored fields, not from the controls. For example, 1 h,
        /// 2 min and 3 s give 3600 + 120 + 3 = 3723 seconds. The result is correct only if the
        /// other two fields already hold their controls' values.
        /// </summary>
        private void fg_50530_efficiency_calculate_total_time()
        {
            try
            {
                int eff_time_total = 0;
                eff_time_total = fg_50530_efficiency_hour * 60 * 60;
                eff_time_total += fg_50530_efficiency_min * 60;
                eff_time_total += fg_50530_efficiency_sec;
                fg_en50530_struct.efficiency_time_total = eff_time_total;
                // Pushes only the efficiency_time_total parameter, not the whole structure.
                fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Efficiency_time_total);
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_50530_efficiency_calculate_total_time() exception!");
            }
        }


        private void fg_din_en_50530_check_data_size_enable_graph_button(int data_size)
        {
            try
            {
                bool enable_graph = false;
                // Any non-zero size, including a negative one, enables the graph button; only zero
                // disables it.
                if (data_size != 0)
                    enable_graph = true;
                button_din_en_50530_simulation_show.Enabled = enable_graph;
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_din_en_50530_check_data_size_enable_graph_button() exception!");
            }
        }

        private void button_din_en_50530_simulation_show_day_index_Click(object sender, EventArgs e)
        {
            try
            {
                // Simulation mode 3 opens the ui array, 2 the et array and 5 the up array; any
                // other mode does nothing.
                if (3 == fg_en50530_struct.simulation_mode)
                {
                    // A zero upload size only writes a debug line, so no window opens for an empty
                    // array.
                    if (fg_en50530_struct.simulation_day_ui_upload_size == 0)
                        Debug.WriteLine("### Multi ### ui upload size = 0!");
                    else
                    {
                        // The window receives the array and the upload size converted to uint, and
                        // is shown without blocking this form.
                        FunctionGen_Index Form1reference = new FunctionGen_Index(selected_device_index, array_fg_din_en_50530_simulation_day_ui, (uint)fg_en50530_struct.simulation_day_ui_upload_size);
                        Form1reference.Show();
                    }
                }
                else if (2 == fg_en50530_struct.simulation_mode)
                {
                    if (fg_en50530_struct.simulation_day_et_upload_size == 0)
                        Debug.WriteLine("### Multi ### et upload size = 0!");
                    else
                    {
                        FunctionGen_Index Form1reference = new FunctionGen_Index(selected_device_index, array_fg_din_en_50530_simulation_day_et, (uint)fg_en50530_struct.simulation_day_et_upload_size);
                        Form1reference.Show();
                    }
                }
                else if (5 == fg_en50530_struct.simulation_mode)
                {
                    if (fg_en50530_struct.simulation_day_up_upload_size == 0)
                        Debug.WriteLine("### Multi ### up upload size = 0!");
                    else
                    {
                        FunctionGen_Index Form1reference = new FunctionGen_Index(selected_device_index, array_fg_din_en_50530_simulation_day_up, (uint)fg_en50530_struct.simulation_day_up_upload_size);
                        Form1reference.Show();
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_din_en_50530_simulation_show_day_index_Click() exception!");
            }
        }

        /// <summary>
        /// For the active mode, resets the cycle count to 1 and stores the new upload size. Each
        /// value is pushed right after it is set and then mirrored into its text box. Other modes
        /// change nothing.
        /// </summary>
        private void fg_din_en_50530_reset_cycles_set_upload_size(int upload_size)
        {
            try
            {
                if (3 == fg_en50530_struct.simulation_mode)
                {
                    fg_en50530_struct.simulation_day_ui_cycle = 1;
                    fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_cycle);
                    textBox_din_en_50530_simulation_day_ui_cycle.Text = fg_en50530_struct.simulation_day_ui_cycle.ToString();
                    // The cycle count is reset before the size is stored, so the device sees a
                    // cycle count of 1 before it gets the new size.
                    fg_en50530_struct.simulation_day_ui_upload_size = upload_size;
                    fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_ui_upload_size);
                    textBox_din_en_50530_simulation_day_ui_data_upload_size.Text = fg_en50530_struct.simulation_day_ui_upload_size.ToString();
                }
                else if (2 == fg_en50530_struct.simulation_mode)
                {
                    fg_en50530_struct.simulation_day_et_cycle = 1;
                    fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_et_cycle);
                    textBox_din_en_50530_simulation_day_et_cycle.Text = fg_en50530_struct.simulation_day_et_cycle.ToString();
                    fg_en50530_struct.simulation_day_et_upload_size = upload_size;
                    fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_et_upload_size);
                    textBox_din_en_50530_simulation_day_et_data_upload_size.Text = fg_en50530_struct.simulation_day_et_upload_size.ToString();
                }
                else if (5 == fg_en50530_struct.simulation_mode)
                {
                    fg_en50530_struct.simulation_day_up_cycle = 1;
                    fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_up_cycle);
                    textBox_din_en_50530_simulation_day_up_cycle.Text = fg_en50530_struct.simulation_day_up_cycle.ToString();
                    fg_en50530_struct.simulation_day_up_upload_size = upload_size;
                    fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_day_up_upload_size);
                    textBox_din_en_50530_simulation_day_up_data_upload_size.Text = fg_en50530_struct.simulation_day_up_upload_size.ToString();
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_din_en_50530_reset_cycles_set_upload_size() exception!");
            }
        }

        /// <summary>
        /// For the active mode, stores the downloaded size, sends the whole structure with a
        /// mode-specific selector, copies that mode's day array to the device level, then refreshes
        /// the display.
        /// </summary>
        private void fg_en50530_copy_day_setting_to_device_level_after_download(int size)
        {
            try
            {
                if (3 == fg_en50530_struct.simulation_mode)
                {
                    // The size must be written into the structure before it is sent, or the device
                    // would receive the old download size.
                    fg_en50530_struct.simulation_day_ui_download_size = size;
                    // The ui branch passes BIT_POSI_OPD as the selector, while the et and up
                    // branches pass the literals 35 and 42.
                    GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(selected_device_index, BIT_POSI_OPD, fg_en50530_struct);
                    GlobalVar.mDeviceInfo.fg_en50530_copy_day_ui_setting_to_device_level_when_download(selected_device_index, array_fg_din_en_50530_simulation_day_ui);

                    fg_refresh_data_display_for_simulation_day_ui();
                }
                else if (2 == fg_en50530_struct.simulation_mode)
                {
                    fg_en50530_struct.simulation_day_et_download_size = size;
                    GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(selected_device_index, 35, fg_en50530_struct);
                    GlobalVar.mDeviceInfo.fg_en50530_copy_day_et_setting_to_device_level_when_download(selected_device_index, array_fg_din_en_50530_simulation_day_et);
                    fg_refresh_data_display_for_simulation_day_et();
                }
                else if (5 == fg_en50530_struct.simulation_mode)
                {
                    fg_en50530_struct.simulation_day_up_download_size = size;
                    GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(selected_device_index, 42, fg_en50530_struct);
                    GlobalVar.mDeviceInfo.fg_en50530_copy_day_up_setting_to_device_level_when_download(selected_device_index, array_fg_din_en_50530_simulation_day_up);
                    fg_refresh_data_display_for_simulation_day_up();
                }
                else
                    Debug.WriteLine("### Multi ### fg_en50530_copy_day_setting_to_device_level_after_download() simulation_mode error!");
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_en50530_copy_day_setting_to_device_level_after_download() exception!");
            }
        }

        private void comboBox_log_time_stamp_format_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick)     //avoid the function to be kicked off by the UI initialization.
                    return;
                // SelectedIndex is used directly as the format number, and is -1 when nothing is
                // selected.
                logging_time_stamp_format = comboBox_log_time_stamp_format.SelectedIndex;
                // The new format is applied first, then the example label is updated, then it is
                // saved; an exception at any step skips the steps after it.
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Time_Stamp_Format);
                label_log_time_stamp_format_example.Text = GlobalVar.get_log_time_stamp_format_example(logging_time_stamp_format);
                // Saves the format to the seqlog INI file under key Logging_Time_Stamp_Format in
                // section Logging.
                INIHelper ini = new INIHelper(seqlog_ini_file_name);
                ini.Write("Logging", "Logging_Time_Stamp_Format", logging_time_stamp_format.ToString());
            }
            catch
            {
                Debug.WriteLine("### Multi ### comboBox_log_time_stamp_format_SelectedIndexChanged() exception!");
            }
        }
        #endregion Windows event
    }
}
