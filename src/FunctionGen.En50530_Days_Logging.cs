/*
 * Keeps the EN50530 simulation-day settings for the UI, ET and UP modes in step across three
 * places: fg_en50530_struct, the device (through GlobalVar.mDeviceInfo) and the form's text boxes
 * and labels. It also handles the logging options, which are saved to the sequence-log INI file
 * and pushed with seqlog_set_one_parameter. fg_en50530_struct.simulation_mode picks which of three
 * parallel sets of fields, data arrays and controls each day method reads or writes. The
 * timer1_first_tick flag makes the logging handlers ignore control changes while it is true. Every
 * method catches any exception and only writes a Debug line, so a failure can leave controls
 * partly updated.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

//===========================================================================================================
namespace Easy_Power
{
    public partial class FunctionGen : System.Windows.Forms.Form
    {

        //
        // START SECTION --- Set simulation day UI, ET, and UP time unit. //
        //
        //---------------------------------------------------------------------------------------------------
        // Refresh FG EN50530 simulation day time unit.
        //---------------------------------------------------------------------------------------------------
        private void fg_en50530_simulation_refresh_day_time_unit()
        {
            // Any exception here is swallowed and only reported on the Debug output, so a label
            // may already have changed when its text box has not.
            try
            {
                // The unit text defaults to the language's millisecond string, because the stored
                // day times are in milliseconds. Only a set seconds flag changes the unit to "s"
                // and scales the value.
                string unit = GlobalVar.language_general_ms;
                float light_time_float = 0;
                // Only the branch for the current mode updates its own text box and unit label;
                // the other two modes' controls stay as they were. An unknown mode changes nothing
                // and logs nothing.
                switch (fg_en50530_struct.simulation_mode)
                {
                    case (int)GlobalVar.SimulationMode.Simulation_Day_UI:
                        light_time_float = (float)fg_en50530_struct.simulation_day_ui_time;
                        if (fg_en50530_struct.simulation_day_ui_time_unit_sec)
                        {
                            unit = "s";
                            // Converts milliseconds to seconds for display; for example, a stored
                            // 2500 with the seconds flag set shows as 2.5 with the unit "s", while
                            // with the flag clear it shows as 2500 with the millisecond unit.
                            light_time_float = light_time_float / 1000;
                        }
                        // Formatting is left to the shared GlobalVar helper with the Time output
                        // type, so the digits shown follow that helper's rules and not a local
                        // format string.
                        textBox_din_en_50530_simulation_day_ui_time.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, light_time_float, 0);
                        label_simulation_day_ui_ms.Text = unit;
                        break;

                    case (int)GlobalVar.SimulationMode.Simulation_Day_ET:
                        light_time_float = (float)fg_en50530_struct.simulation_day_et_time;
                        if (fg_en50530_struct.simulation_day_et_time_unit_sec)
                        {
                            unit = "s";
                            light_time_float = light_time_float / 1000;
                        }
                        textBox_din_en_50530_simulation_day_et_time.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, light_time_float, 0);
                        label_simulation_day_et_ms.Text = unit;
                        break;

                    case (int)GlobalVar.SimulationMode.Simulation_Day_UP:
                        light_time_float = (float)fg_en50530_struct.simulation_day_up_time;
                        if (fg_en50530_struct.simulation_day_up_time_unit_sec)
                        {
                            unit = "s";
                            light_time_float = light_time_float / 1000;
                        }
                        textBox_din_en_50530_simulation_day_up_time.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, light_time_float, 0);
                        label_simulation_day_up_ms.Text = unit;
                        break;

                    default:
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_en50530_simulation_refresh_day_time_unit() exception!");
            }

        }

        //---------------------------------------------------------------------------------------------------
        // Check if ui, et, or up data upload size, enable or disable "Show" button.
        //---------------------------------------------------------------------------------------------------
        private void fg_din_en_50530_check_data_size_enable_graph_button(int data_size)
        {
            try
            {
                // One Show button serves all three modes, so the caller passes the upload size of
                // whichever mode is active.
                bool graph_flag = false;
                // Any nonzero size enables the button, a negative one included; only exactly zero
                // disables it.
                if (0 != data_size)
                    graph_flag = true;
                button_din_en_50530_simulation_show.Enabled = graph_flag;
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_din_en_50530_check_data_size_enable_graph_button() exception!");
            }
        }

        //---------------------------------------------------------------------------------------------------
        // Show ui, et, or up simulation day data index.
        //---------------------------------------------------------------------------------------------------
        private void button_din_en_50530_simulation_show_day_index_Click(object sender, EventArgs e)
        {
            try
            {
                // The data array and upload size opened come from the current simulation mode; an
                // unknown mode opens nothing.
                switch (fg_en50530_struct.simulation_mode)
                {
                    case (int)GlobalVar.SimulationMode.Simulation_Day_UI:
                        // With no uploaded points the click writes only a Debug message, so the
                        // user sees no window and no error.
                        if (0 == fg_en50530_struct.simulation_day_ui_upload_size)
                        {
                            Debug.WriteLine("### FG ### ui upload size = 0!");
                        }
                        else
                        {
                            // A new non-modal index window is created on each click, so several
                            // can be open at once; it gets the device index, the mode's data array
                            // and the mode's upload size cast to uint.
                            FunctionGen_Index ui_day_uniform_index_form = new FunctionGen_Index(device_index, array_fg_din_en_50530_simulation_day_ui, (uint)fg_en50530_struct.simulation_day_ui_upload_size);
                            ui_day_uniform_index_form.Show();
                        }
                        break;

                    case (int)GlobalVar.SimulationMode.Simulation_Day_ET:
                        if (0 == fg_en50530_struct.simulation_day_et_upload_size)
                        {
                            Debug.WriteLine("### FG ### et upload size = 0!");
                        }
                        else
                        {
                            FunctionGen_Index et_day_uniform_index_form = new FunctionGen_Index(device_index, array_fg_din_en_50530_simulation_day_et, (uint)fg_en50530_struct.simulation_day_et_upload_size);
                            et_day_uniform_index_form.Show();
                        }
                        break;

                    case (int)GlobalVar.SimulationMode.Simulation_Day_UP:
                        if (0 == fg_en50530_struct.simulation_day_up_upload_size)
                        {
                            Debug.WriteLine("### FG ### up upload size = 0!");
                        }
                        else
                        {
                            FunctionGen_Index up_day_uniform_index_form = new FunctionGen_Index(device_index, array_fg_din_en_50530_simulation_day_up, (uint)fg_en50530_struct.simulation_day_up_upload_size);
                            up_day_uniform_index_form.Show();
                        }
                        break;

                    default:
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### FG ### button_din_en_50530_simulation_show_day_index_Click() exception!");
            }

        }

        //---------------------------------------------------------------------------------------------------
        // Reset cycles to 1 and set upload size.
        //---------------------------------------------------------------------------------------------------
        private void fg_din_en_50530_reset_cycles_set_upload_size(int upload_size)
        {
            try
            {
                // In each branch the cycle count is reset before the upload size is stored. Each
                // struct field is assigned before its set_one_parameter call, because that call
                // receives the whole struct and a parameter type naming which field to send.
                switch (fg_en50530_struct.simulation_mode)
                {
                    case (int)GlobalVar.SimulationMode.Simulation_Day_UI:
                        // Forces the cycle count back to 1 whenever new data is loaded. For
                        // example, a UI run set to 5 cycles becomes 1, is sent to the device, and
                        // the cycle text box then shows "1".
                        fg_en50530_struct.simulation_day_ui_cycle = 1;
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.FgEn50530ParaType.Set_Day_UI_Cycle, fg_en50530_struct);
                        textBox_din_en_50530_simulation_day_ui_cycle.Text = fg_en50530_struct.simulation_day_ui_cycle.ToString();
                        // The upload size is stored and sent only after the cycle reset has gone
                        // out, and its text box is refreshed from the struct rather than from the
                        // argument.
                        fg_en50530_struct.simulation_day_ui_upload_size = upload_size;
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.FgEn50530ParaType.Set_Day_UI_Upload_Size, fg_en50530_struct);
                        textBox_din_en_50530_simulation_day_ui_data_upload_size.Text = fg_en50530_struct.simulation_day_ui_upload_size.ToString();
                        break;

                    case (int)GlobalVar.SimulationMode.Simulation_Day_ET:
                        fg_en50530_struct.simulation_day_et_cycle = 1;
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.FgEn50530ParaType.Set_Day_ET_Cycle, fg_en50530_struct);
                        textBox_din_en_50530_simulation_day_et_cycle.Text = fg_en50530_struct.simulation_day_et_cycle.ToString();
                        fg_en50530_struct.simulation_day_et_upload_size = upload_size;
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.FgEn50530ParaType.Set_Day_ET_Upload_Size, fg_en50530_struct);
                        textBox_din_en_50530_simulation_day_et_data_upload_size.Text = fg_en50530_struct.simulation_day_et_upload_size.ToString();
                        break;

                    case (int)GlobalVar.SimulationMode.Simulation_Day_UP:
                        fg_en50530_struct.simulation_day_up_cycle = 1;
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.FgEn50530ParaType.Set_Day_UP_Cycle, fg_en50530_struct);
                        textBox_din_en_50530_simulation_day_up_cycle.Text = fg_en50530_struct.simulation_day_up_cycle.ToString();
                        fg_en50530_struct.simulation_day_up_upload_size = upload_size;
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.FgEn50530ParaType.Set_Day_UP_Upload_Size, fg_en50530_struct);
                        textBox_din_en_50530_simulation_day_up_data_upload_size.Text = fg_en50530_struct.simulation_day_up_upload_size.ToString();
                        break;

                    default:
                        break;
                }

            }
            catch
            {
                Debug.WriteLine("### FG ### fg_din_en_50530_reset_cycles_set_upload_size() exception!");
            }
        }

        //---------------------------------------------------------------------------------------------------
        // Copy day setting to device level after downloading.
        //---------------------------------------------------------------------------------------------------
        private void fg_en50530_copy_day_setting_to_device_level_after_download(int size)
        {
            try
            {
                // Only the active mode's download size, device copy and display refresh run; the
                // other modes keep their previous download sizes.
                switch (fg_en50530_struct.simulation_mode)
                {
                    case (int)GlobalVar.SimulationMode.Simulation_Day_UI:
                        // The download size must be set in the struct before the set_one_parameter
                        // call, which reads it from the struct passed in.
                        fg_en50530_struct.simulation_day_ui_download_size = size;
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.FgEn50530ParaType.Set_Day_UI_Download_Size, fg_en50530_struct);
                        // Passes the mode's day data array so the device-level copy matches what
                        // was downloaded.
                        GlobalVar.mDeviceInfo.fg_en50530_copy_day_ui_setting_to_device_level_when_download(device_index, array_fg_din_en_50530_simulation_day_ui);
                        // Refreshes the mode's display last, after both the size and the copied
                        // setting are in place, so it shows the state that follows the download.
                        fg_refresh_data_display_for_simulation_day_ui();
                        break;

                    case (int)GlobalVar.SimulationMode.Simulation_Day_ET:
                        fg_en50530_struct.simulation_day_et_download_size = size;
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.FgEn50530ParaType.Set_Day_ET_Download_Size, fg_en50530_struct);
                        GlobalVar.mDeviceInfo.fg_en50530_copy_day_et_setting_to_device_level_when_download(device_index, array_fg_din_en_50530_simulation_day_et);
                        fg_refresh_data_display_for_simulation_day_et();
                        break;

                    case (int)GlobalVar.SimulationMode.Simulation_Day_UP:
                        fg_en50530_struct.simulation_day_up_download_size = size;
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.FgEn50530ParaType.Set_Day_UP_Download_Size, fg_en50530_struct);
                        GlobalVar.mDeviceInfo.fg_en50530_copy_day_up_setting_to_device_level_when_download(device_index, array_fg_din_en_50530_simulation_day_up);
                        fg_refresh_data_display_for_simulation_day_up();
                        break;

                    default:
                        // Unlike the other day methods, an unexpected mode here is reported on the
                        // Debug output before doing nothing.
                        Debug.WriteLine("### FG ### fg_en50530_copy_day_setting_to_device_level_after_download() simulation_mode error!");
                        break;
                }


            }
            catch
            {
                Debug.WriteLine("### FG ### fg_en50530_copy_day_setting_to_device_level_after_download() exception!");
            }

        }
        //
        // END SECTION --- Set simulation day UI, ET, and UP time unit. //
        //

        //---------------------------------------------------------------------------------------------------
        private void checkBox_start_log_with_fg_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // While timer1_first_tick is true the handler returns at once, so setting the
                // checkbox in code writes nothing to the INI file or the device.
                if (true == timer1_first_tick)
                    return;
                // The field is updated before the INI write and the device call, because
                // seqlog_set_one_parameter is given only the parameter type and not the new value.
                logging_start_with_fg = checkBox_start_log_with_fg.Checked;

                // The option is stored in the INI file as "1" for checked and "0" for unchecked.
                string start_or_not = "";
                if (true == logging_start_with_fg)
                    start_or_not = "1";
                else
                    start_or_not = "0";

                // A new INIHelper is created on each change and writes key Start_Log_With_Fg in
                // section Logging of seqlog_ini_file_name.
                INIHelper log_file_IniReadWrite = new INIHelper(seqlog_ini_file_name);
                log_file_IniReadWrite.Write("Logging", "Start_Log_With_Fg", start_or_not);

                // The device is updated only after the INI write; if that write throws, this call
                // is skipped and the exception is only logged.
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Start_With_Fg);
            }
            catch
            {
                Debug.WriteLine("### FG ### checkBox_start_log_with_fg_CheckedChanged() exception!");
            }
        }

        //---------------------------------------------------------------------------------------------------
        private void checkBox_stop_log_with_fg_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same start-up guard as the start option: no change is saved or sent while
                // timer1_first_tick is true.
                if (true == timer1_first_tick)
                    return;
                logging_stop_with_fg = checkBox_stop_log_with_fg.Checked;

                // Saved under key Stop_Log_With_Fg as "1" or "0", mirroring the start option's
                // format.
                string stop_or_not = "";
                if (true == logging_stop_with_fg)
                    stop_or_not = "1";
                else
                    stop_or_not = "0";

                INIHelper log_file_IniReadWrite = new INIHelper(seqlog_ini_file_name);
                log_file_IniReadWrite.Write("Logging", "Stop_Log_With_Fg", stop_or_not);

                // As with the start option, the device learns the value from the updated field,
                // not from an argument.
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_With_Fg);
            }
            catch
            {
                Debug.WriteLine("### FG ### checkBox_stop_log_with_fg_CheckedChanged() exception!");
            }
        }

        //---------------------------------------------------------------------------------------------------
        private void button_load_from_file_MouseHover(object sender, EventArgs e)
        {
            // The tooltip text comes from the language strings and is shown anchored to
            // button_get_device_data.
            tt_fg_load.Show(GlobalVar.language_fg_load_data_from_file, button_get_device_data);
        }

        //---------------------------------------------------------------------------------------------------
        // Refresh FG logging setting.
        //---------------------------------------------------------------------------------------------------
        private void fg_logging_setting_refresh()
        {
            try
            {
                // Reads the device's current sequence-log structure once and copies its values
                // into the form's logging fields.
                SeqLogParameter seqlog_struct = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);

                logging_file_name = seqlog_struct.log_file_name;
                logging_stop_on_error = seqlog_struct.log_stop_on_error;
                logging_file_overwrite = seqlog_struct.log_file_overwrite;
                logging_interval = seqlog_struct.log_interval;
                // The interval is passed to set_hour_min_sec_ms right after it is stored, so the
                // interval parts match the copied value.
                set_hour_min_sec_ms(logging_interval);
                logging_time_stamp_format = seqlog_struct.log_time_stamp_format;

                bool start_log_fg = false;
                // The empty-string test short-circuits before File.Exists. A name that is not
                // empty but points to a missing file also leaves the flag false.
                if ("" != logging_file_name && File.Exists(logging_file_name))
                    start_log_fg = true;

                // Start and View share the same flag, so both are enabled only when the logging
                // file already exists.
                button_start_log.Enabled = start_log_fg;
                button_view_log.Enabled = start_log_fg;
            }
            catch
            {
                Debug.WriteLine("### FG ### fg_logging_setting_refresh() exception!");
            }
        }

        /// <summary>
        /// Changing the time stamp format updates, in order, the field, the device, the example
        /// label and the INI file; an exception at any step skips the steps after it.
        /// </summary>
        private void comboBox_log_time_stamp_format_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // During start-up population the handler returns early, so the initial selection
                // is neither sent nor saved.
                if (true == timer1_first_tick)
                    return;

                // The combo box's selected index itself is used as the format code, so the order
                // of its items must match the codes the device and GlobalVar expect.
                logging_time_stamp_format = comboBox_log_time_stamp_format.SelectedIndex;
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Time_Stamp_Format);

                // The example label is built from the same format code, so it follows the current
                // selection.
                label_log_time_stamp_format_example.Text = GlobalVar.get_log_time_stamp_format_example(logging_time_stamp_format);

                INIHelper log_file_IniReadWrite = new INIHelper(seqlog_ini_file_name);
                // The code is stored as its integer text under key Logging_Time_Stamp_Format.
                log_file_IniReadWrite.Write("Logging", "Logging_Time_Stamp_Format", logging_time_stamp_format.ToString());
            }
            catch
            {
                Debug.WriteLine("### FG ### comboBox_log_time_stamp_format_SelectedIndexChanged() exception!");
            }
        }

        //---------------------------------------------------------------------------------------------------
        // Clean up any resources being used.
        //---------------------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit dispose, not from a
            // finalizer, before the base Form cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
