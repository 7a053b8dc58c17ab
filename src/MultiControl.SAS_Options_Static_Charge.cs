/*
 * Lets a multi-device form load a dynamic SAS settings file, edit its per-row enable flags, push
 * SAS option checkboxes to every listed device, open efficiency and EN 50530 curve windows, and
 * lock or unlock the UI by run state and feature. Battery static-charge text boxes are parsed,
 * range-checked, stored in fg_bat_static_charge_struct and sent to every checked, connected device
 * row of dataGridView_multi. SAS settings live in fg_sas_struct and curve inputs in
 * fg_en50530_struct. Most change handlers return at once while multi_timer_first_tick is set, so
 * setting control values during that phase sends nothing to devices.
 */
using System;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Opens a file dialog that starts at the last loaded dynamic settings file when there is
        /// one, then loads the chosen file into the grid and the devices.
        /// </summary>
        private void button_sas_dynamic_upload_Click(object sender, EventArgs e)
        {
            try
            {
                // With no remembered file name, the dialog starts in the public documents folder
                // with an empty name box.
                if ("" == fg_sas_struct.setting_file_name_dynamic)
                {
                    openFileDialog_arbitrary.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_arbitrary.FileName = "";
                }
                else if (System.IO.File.Exists(fg_sas_struct.setting_file_name_dynamic))
                {
                    openFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_sas_struct.setting_file_name_dynamic);
                    openFileDialog_arbitrary.FileName = System.IO.Path.GetFileName(fg_sas_struct.setting_file_name_dynamic);
                }
                else
                {  // 这种情况是这个file已经被删除了
                    // Only the folder of the missing file is reused; the name is cleared so the
                    // dialog does not preselect a file that is gone.
                    openFileDialog_arbitrary.InitialDirectory = System.IO.Path.GetDirectoryName(fg_sas_struct.setting_file_name_dynamic);
                    openFileDialog_arbitrary.FileName = "";
                }

                if (openFileDialog_arbitrary.ShowDialog() == DialogResult.OK)
                {
                    multi_50530_sas_dynamic_read_setting_file_init_struct_refresh_ui(openFileDialog_arbitrary.FileName);
                    // CheckedChanged fires only if the box was checked before; it then writes
                    // false into every row's check cell, which in turn clears each enable flag
                    // through CellValueChanged.
                    checkBox_sas_dynamic_select_all.Checked = false;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### button_sas_dynamic_upload_Click() exception!");
            }
        }
        
        /// <summary>
        /// Order: parse the file, build settings from the CSV, clear the grid, write the settings
        /// to all devices, clear the dynamic enable flags and send them, rebuild the grid, and only
        /// then remember the file name so the next dialog opens there.
        /// </summary>
        private void multi_50530_sas_dynamic_read_setting_file_init_struct_refresh_ui(string file_name)
        {
            try
            {
                bool ret = multi_50530_sas_dynamic_read_setting_from_file(file_name);
                if (ret)
                {
                    ret = multi_50530_sas_dynamic_generate_setting_from_csv();
                    // The grid is cleared before the CSV result is checked, so a CSV that fails to
                    // produce settings leaves the grid empty and nothing is sent.
                    dataGridView_sas_dynamic.Rows.Clear();
                    dataGridView_sas_dynamic.Refresh();
                    if (!ret) return;

                    multi_50530_sas_write_dynamic_file_setting_to_all_devices();

                    // Clears the first 50 enable flags; the grid check column maps onto this same
                    // array by row index.
                    for (int i = 0; i < 50; i++)
                        fg_sas_struct.enable_test_dynamic[i] = false;
                    // Enable flags go only to the currently selected SAS device, unlike the option
                    // checkboxes below, which go to every device.
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_TEST_DYNAMIC, multi_50530_sas_selected_device_index);

                    multi_50530_sas_refresh_user_setting_ui_dynamic_datagridview();

                    // Stored only after a successful load, so a failed file never becomes the
                    // dialog's starting point.
                    fg_sas_struct.setting_file_name_dynamic = file_name;
                    fg_set_button_enable_and_image();
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("### Multi #### multi_50530_sas_dynamic_read_setting_from_file() error!");
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi #### multi_50530_sas_dynamic_read_setting_file_init_struct_refresh_ui() exception!");
            }
        }

        /// <summary>
        /// Reload path that keeps the current enable flags and the remembered file name; it differs
        /// from the method above in that the grid is cleared only after CSV generation succeeds.
        /// </summary>
        private void multi_50530_sas_dynamic_read_setting_file_for_settle_time(string file_name)
        {
            try
            {
                bool ret = multi_50530_sas_dynamic_read_setting_from_file(file_name);
                if (ret)
                {
                    ret = multi_50530_sas_dynamic_generate_setting_from_csv();                    
                    if (!ret) return;

                    dataGridView_sas_dynamic.Rows.Clear();
                    dataGridView_sas_dynamic.Refresh();

                    multi_50530_sas_write_dynamic_file_setting_to_all_devices();


                    multi_50530_sas_refresh_user_setting_ui_dynamic_datagridview();

                    fg_set_button_enable_and_image();
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("### Multi #### multi_50530_sas_dynamic_read_setting_file_for_settle_time() error!");
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi #### multi_50530_sas_dynamic_read_setting_file_for_settle_time() exception!");
            }
        }

        private void checkBox_sas_dynamic_select_all_CheckedChanged(object sender, EventArgs e)
        {
            
            try {                    
                // Skipped while multi_timer_first_tick is set, so the initial checkbox state does
                // not overwrite row values.
                if (multi_timer_first_tick) return;

                foreach (DataGridViewRow row in dataGridView_sas_dynamic.Rows)
                {
                    // Column 0 is the enable check column that CellValueChanged watches, so each
                    // write here also updates fg_sas_struct and is sent.
                    row.Cells[0].Value = checkBox_sas_dynamic_select_all.Checked;
                }

                // Reloads the current cell from its value, so a cell in edit mode shows the new
                // state instead of the old edit.
                dataGridView_sas_dynamic.RefreshEdit();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### checkBox_sas_dynamic_select_all_CheckedChanged() exception!");
            }
            
        }
        private void dataGridView_sas_dynamic_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;
            // Committing on the dirty state makes a check-cell click raise CellValueChanged at
            // once, not only when the cell loses focus.
            dataGridView_sas_dynamic.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dataGridView_sas_dynamic_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (multi_timer_first_tick) return;
            try
            {                
                if (e.ColumnIndex == 0)
                {
                    bool tmp = false;
                    // A cell whose Value is null fails this cast; the exception is caught below
                    // and the flag is left unchanged.
                    if((bool)dataGridView_sas_dynamic[e.ColumnIndex,e.RowIndex].Value)
                        tmp = true;                                 
                    else
                        tmp = false;

                    // The row index is used directly as the array index, so grid row order must
                    // match enable_test_dynamic.
                    fg_sas_struct.enable_test_dynamic[e.RowIndex] = tmp;
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_TEST_DYNAMIC, multi_50530_sas_selected_device_index);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### dataGridView_sas_static_CellValueChanged() exception!");
            }
        }

        private void checkBox_sas_stop_on_error_CheckedChanged(object sender, EventArgs e)
        {
            // Like the other option checkboxes below: copy the state into fg_sas_struct, then send
            // that one parameter to every device.
            if (multi_timer_first_tick) return;

            fg_sas_struct.stop_test_by_error = checkBox_sas_stop_on_error.Checked;

            int i = 0;
            // The combo box position j maps to a device index through
            // multi_50530_sas_device_index_array, which must have at least Items.Count entries.
            for (int j = 0; j < comboBox_sas_select_device.Items.Count; j++)
            {
                i = multi_50530_sas_device_index_array[j];
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.STOP_BY_ERROR, i);
            }
        }

        private void checkBox_sas_save_raw_data_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;
            fg_sas_struct.save_raw_data = checkBox_sas_save_raw_data.Checked;
            int i = 0;
            for (int j = 0; j < comboBox_sas_select_device.Items.Count; j++)
            {
                i = multi_50530_sas_device_index_array[j];
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.SAVE_RAW_DATA, i);
            }
        }

        private void checkBox_sas_same_settings_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;
            fg_sas_struct.same_setting = checkBox_sas_same_settings.Checked;
            int i = 0;
            for (int j = 0; j < comboBox_sas_select_device.Items.Count; j++)
            {
                i = multi_50530_sas_device_index_array[j];
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.SAME_SETTING, i);
            }
        }

        private void checkBox_sas_static_ui_mode_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;
            fg_sas_struct.run_static_in_ui_mode = checkBox_sas_static_ui_mode.Checked;
            int i = 0;
            for (int j = 0; j < comboBox_sas_select_device.Items.Count; j++)
            {
                i = multi_50530_sas_device_index_array[j];
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.STATIC_UI_MODE, i);
            }

        }

        /// <summary>
        /// Power mode and current mode share the same send pattern; the two text boxes below are
        /// then toggled so exactly one of them is editable.
        /// </summary>
        private void checkBox_sas_static_power_mode_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;
            fg_sas_struct.run_static_in_power_mode = checkBox_sas_static_power_mode.Checked;

            int i = 0;
            for (int j = 0; j < comboBox_sas_select_device.Items.Count; j++)
            {
                i = multi_50530_sas_device_index_array[j];
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.STATIC_POWER_MODE, i);
            }

            // In power mode the pmp box is editable and the imp box is locked; otherwise the
            // reverse.
            textBox_sas_static_pmp.Enabled = fg_sas_struct.run_static_in_power_mode;
            textBox_sas_static_imp.Enabled = !fg_sas_struct.run_static_in_power_mode;

        }

        private void button_sas_show_efficiency_Click(object sender, EventArgs e)
        {
            try
            {
                // Non-modal window for the selected SAS device; several can be open at once.
                Graph_50530_Efficiency mdlg = new Graph_50530_Efficiency(multi_50530_sas_selected_device_index);
                mdlg.Owner = this;// 必加，否则graph界面graph.activate() 会把当前界面带到前台
                  mdlg.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### button_sas_show_efficiency_Click() exception!");
            }
        }

        private void MultiControl_SizeChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;
            // Only a restore to Normal does work; minimized and maximized states leave the UI
            // untouched.
            if (WindowState == FormWindowState.Minimized)
            {
                //no tray icon for multiple units
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                // Re-applies the input mode, then, while a run is active, hides presets again.
                fg_set_input_mode_by_remote_and_status();
                
                if(this.fg_is_running)
                    fg_hide_preset_for_specific_feature_while_running();
            }
            else if (WindowState == FormWindowState.Maximized)
            {
            }
        }
        private void button_din_en_50530_show_vi_Click(object sender, EventArgs e)
        {
            try
            {
                // The curve window opens only when the umpp/impp check on fg_en50530_struct
                // passes; otherwise the click does nothing.
                bool ret = GlobalVar.fg_en50530_check_umpp_impp_for_graph(fg_en50530_struct);
                if (ret)
                    multi_din_en_50530_show_graph(0);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### button_din_en_50530_show_vi_Click() exception!");
            }
        }

        private void button_din_en_50530_show_pv_Click(object sender, EventArgs e)
        {
            try
            {
                bool ret = GlobalVar.fg_en50530_check_umpp_impp_for_graph(fg_en50530_struct);
                if (ret)
                    multi_din_en_50530_show_graph(1);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### button_din_en_50530_show_pv_Click() exception!");
            }
        }


        private void multi_din_en_50530_show_graph(int graph_type) // 0 -- V/I,  1 -- P/V
        {
            // All coefficients start at 0, so a technology value other than 0, 1 or 2 draws with
            // zero fill factors and coefficients.
            float umpp, impp, ffu, ffi, cu, cr, cg, alpha, beta;
            umpp = impp = ffu = ffi = cu = cr = cg = alpha = beta = 0;

            try
            {
                int pv_tech;
                pv_tech = fg_en50530_struct.technology;

                // Technology 0 takes every coefficient from the user's struct; 1 and 2 use the
                // fixed coefficient sets below.
                if (fg_en50530_struct.technology == 0)
                {
                    ffu = fg_en50530_struct.ffu;
                    ffi = fg_en50530_struct.ffi;
                    cu = fg_en50530_struct.cu;
                    cr = fg_en50530_struct.cr;
                    cg = fg_en50530_struct.cg;
                    alpha = fg_en50530_struct.alpha;
                    beta = fg_en50530_struct.beta;
                }
                else if (1 == fg_en50530_struct.technology)
                {
                    ffu = 0.8f;
                    ffi = 0.9f;
                    cu = 0.08593f;
                    cr = 0.0001088f;
                    cg = 0.002514f;
                    alpha = 0.0004f;
                    beta = -0.004f;
                }
                else if (2 == fg_en50530_struct.technology)
                {
                    ffu = 0.72f;
                    ffi = 0.8f;
                    cu = 0.08419f;
                    cr = 0.0001476f;
                    cg = 0.001252f;
                    alpha = 0.0002f;
                    beta = -0.002f;
                }
                // Input modes 0 and 2 take the MPP values as entered; any other mode derives them
                // from input_uoc and input_isc times the fill factors, e.g. technology 1 with
                // input_uoc 40 and input_isc 10 gives umpp 32 and impp 9.
                if (fg_en50530_struct.input_mode == 0 || 2 == fg_en50530_struct.input_mode)
                {
                    impp = fg_en50530_struct.input_impp;
                    umpp = fg_en50530_struct.input_umpp;
                }
                else
                {
                    impp = fg_en50530_struct.input_isc * ffi;
                    umpp = fg_en50530_struct.input_uoc * ffu;
                }
                // Simulation mode 4 replaces whichever impp was chosen above with
                // simulation_up_percent_impp.
                if (4 == fg_en50530_struct.simulation_mode)
                {
                    impp = fg_en50530_struct.simulation_up_percent_impp;
                }


                SasGraphParameters graph_param = new SasGraphParameters();
                // Uses selected_device_index, not the SAS selection index used by the efficiency
                // window.
                graph_param.device_index = selected_device_index;
                graph_param.graph_type = graph_type;// last selected way (i-v or p-v) 
                graph_param.pv_tech = pv_tech;
                graph_param.umpp = umpp;
                graph_param.impp = impp;
                graph_param.ffu = ffu;
                graph_param.ffi = ffi;
                graph_param.cu = cu;
                graph_param.cr = cr;
                graph_param.cg = cg;
                graph_param.alpha = alpha;
                graph_param.beta = beta;
                // Irradiation and temperature come from the simulation fields, not from the input
                // fields.
                graph_param.irradiation = fg_en50530_struct.simulation_e;
                graph_param.temperature = fg_en50530_struct.simulation_t;

                Graph_50530 mdlg = new Graph_50530(graph_param);
                mdlg.Owner = this;// 必加，否则graph界面graph.activate() 会把当前界面带到前台

                mdlg.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_din_en_50530_show_graph() exception!");
            }
        }
    
  /// <summary>
  /// First enables or disables the whole UI by run state, then the switch re-enables the tab of the
  /// current feature and lets its own helper set its buttons, so that tab stays usable while
  /// running.
  /// </summary>
  private void fg_enable_ui_items_by_fg_and_remote_status()
{
    try
    {
        // While running, grouping, remote, config load/save and every function tab are locked.
        if (fg_is_running)
        {
            panel_group.Enabled = false;
            button_remote.Enabled = false;
            button_config_save.Enabled = false;
            button_config_load.Enabled = false;
            checkBox_load_config.Enabled = false;

            foreach (TabPage tp in tabControl_FG.TabPages)
                tp.Enabled = false;

            label_func_gen_state.Text = GlobalVar.language_fg_running;
            // The devices tab is locked during a run so the device set cannot change mid-run.
            tabControl_multi.TabPages[multi_tabPage_name_Devices].Enabled = false;
        }
        else
        {//fg_not_running
            panel_group.Enabled = true;
            button_remote.Enabled = true;
            button_config_save.Enabled = true;
            button_config_load.Enabled = true;
            checkBox_load_config.Enabled = true;

            foreach (TabPage tp in tabControl_FG.TabPages)
                tp.Enabled = true;

            label_func_gen_state.Text = GlobalVar.language_fg_stopped;

            tabControl_multi.TabPages[multi_tabPage_name_Devices].Enabled = true;
        }
      
        // Runs after the blanket enable or disable above; without it the active feature's tab
        // would stay disabled while running.
        switch (fg_feature_type)
        {
            case GlobalVar.FgFeatureType.SINE:
                tabControl_FG.TabPages["tabPage_sine"].Enabled = true;
                fg_sine_set_tabPage_button_textbox_enable();
                break;
            case GlobalVar.FgFeatureType.TRIANGLE:
                tabControl_FG.TabPages["tabPage_triangle"].Enabled = true;
                fg_triangle_set_tabPage_button_textbox_enable();
                break;
            case GlobalVar.FgFeatureType.RECTANGLE:
                tabControl_FG.TabPages["tabPage_rectangle"].Enabled = true;
                fg_rectangle_set_tabPage_button_textbox_enable();
                break;
            case GlobalVar.FgFeatureType.TRAPEZOID:
                tabControl_FG.TabPages["tabPage_trapezoid"].Enabled = true;
                fg_trapezoid_set_tabPage_button_textbox_enable();
                break;
            case GlobalVar.FgFeatureType.ARBITRARY:
                tabControl_FG.TabPages["tabPage_arbitrary"].Enabled = true;
                fg_arbitrary_set_tabPage_button_textbox_enable();
                break;
            case GlobalVar.FgFeatureType.RAMP:
                tabControl_FG.TabPages["tabPage_ramp"].Enabled = true;
                fg_ramp_set_tabPage_button_textbox_enable();
                break;
            case GlobalVar.FgFeatureType.DIN40839:
                tabControl_FG.TabPages["tabPage_din40839"].Enabled = true;
                fg_din_set_tabPage_button_textbox_enable();
                break;
            case GlobalVar.FgFeatureType.DIN_EN_50530:
                tabControl_FG.TabPages["tabPage_din_en_50530"].Enabled = true;
                fg_din_en_50530_set_tabPage_button_textbox_enable();
                break;
            case GlobalVar.FgFeatureType.XY_TABLE:
                tabControl_FG.TabPages["tabPage_xyTable"].Enabled = true;
                fg_xyTable_set_tabPage_button_textbox_enable();
                break;
            case GlobalVar.FgFeatureType.PV_TABLE:
                tabControl_FG.TabPages["tabPage_pvTable"].Enabled = true;
                fg_pvTable_set_tabPage_button_textbox_enable();
                break;
            case GlobalVar.FgFeatureType.FC_TABLE:
                tabControl_FG.TabPages["tabPage_fcTable"].Enabled = true;
                fg_fcTable_set_tabPage_button_textbox_enable();
                break;
            // Battery uses its start/pause/stop button helper instead of a text-box enable helper.
            case GlobalVar.FgFeatureType.BATTERY:
                tabControl_FG.TabPages["tabPage_battery"].Enabled = true;
                fg_battery_test_set_start_pause_stop_buttons();
                break;
            case GlobalVar.FgFeatureType.SEQUENCE:
                tabControl_FG.TabPages["tabPage_sequence"].Enabled = true;
                fg_sequence_set_tabPage_button_textbox_enable();
                break;
            case GlobalVar.FgFeatureType.MPPT:
                tabControl_FG.TabPages["tabPage_mppt"].Enabled = true;
                fg_mppt_set_tabPage_button_textbox_enable();
                break;
            case GlobalVar.FgFeatureType.SAS:
                tabControl_FG.TabPages["tabPage_sas"].Enabled = true;
                multi_50530_sas_set_tabPage_button_textbox_enable();
                break;
            case GlobalVar.FgFeatureType.SANDIA:
                tabControl_FG.TabPages["tabPage_sandia"].Enabled = true;
                fg_sandia_set_tabPage_button_textbox_enable();
                break;
            case GlobalVar.FgFeatureType.AUTOMOTIVE:
                tabControl_FG.TabPages["tabPage_automotive"].Enabled = true;
                fg_auto_set_tabPage_button_textbox_enable();
                break;
            // An unmatched feature type only logs; the tabs keep the state set above.
            default:
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_enable_ui_items_by_fg_and_remote_status() error");
                break;
        }//switch
    }
    catch
    {
        System.Diagnostics.Debug.WriteLine("### Multi ### fg_enable_ui_items_by_fg_and_remote_status() exception!");
    }
}

        /// <summary>
        /// Sends one static-charge parameter, with the whole fg_bat_static_charge_struct, to each
        /// device row of dataGridView_multi whose column 0 is checked.
        /// </summary>
        private void fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType type)
        {
            try
            {
                int i = 0;
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    // A row without a Tag ends the loop, so rows after the first untagged row are
                    // never visited.
                    if (row.Tag == null)
                    {      
                        break;
                    }
                    else
                    {
                        // The row Tag holds the device index; rows tagged 9999 are skipped.
                        i = (int)(row.Tag);
                        if (i == 9999)
                            continue;
                    }

                    // Disconnected devices are skipped even when their row is checked.
                    if (GlobalVar.mDeviceInfo.getDisconnect(i))
                        continue;

                    // Convert.ToBoolean turns a null cell value into false, so an unset check cell
                    // counts as unchecked.
                    if (Convert.ToBoolean(row.Cells[0].Value))
                        GlobalVar.mDeviceInfo.fg_battery_static_charge_set_one_parameter(i, (int)type, fg_bat_static_charge_struct);
                }               
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_battery_static_charge_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// For each field: normalize the decimal point, parse, return without sending on a parse
        /// error or an unchanged value, range-check, store only valid values, and always rewrite
        /// the box from the stored value so a rejected entry reverts.
        /// </summary>
        private void fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType type)
        {
            string reviewed_textbox_text = "";
            string textbox_string = "";
            float temp_float = 0;
            double temp_double = 0;


            string str_display_user_setting = "";
            // Starts true, so the capacity case, which has no range check, still reaches the send
            // at the end.
            bool check_value_valid = true;

            try
            {
                switch (type)
                {
                    case GlobalVar.BatteryStaticChargeUserInputType.CHARGE_VOLTAGE:
                        textbox_string = textBox_bat_static_charge_voltage.Text;
                        // Example: if os_wrong_decimal_point is a comma, "13,5" becomes "13.5"
                        // before parsing.
                        reviewed_textbox_text = textbox_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { temp_float = (float)Convert.ToDouble(reviewed_textbox_text); }
                        catch
                        {
                            // On a parse error the box shows the stored value again and nothing is
                            // sent.
                            str_display_user_setting = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_static_charge_struct.voltage);
                            textBox_bat_static_charge_voltage.Text = str_display_user_setting;
                            return;
                        }
                        // An unchanged value returns early, so pressing Enter and then leaving the
                        // box sends the value only once.
                        if (temp_float == fg_bat_static_charge_struct.voltage)
                        {
                            str_display_user_setting = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_static_charge_struct.voltage);
                            textBox_bat_static_charge_voltage.Text = str_display_user_setting;
                            return;
                        }

                        // The voltage is range-checked against the device's nominal voltage.
                        check_value_valid = GlobalVar.fg_battery_check_voltage(temp_float, multi_nominal_voltage);

                        if (check_value_valid)
                            fg_bat_static_charge_struct.voltage = temp_float;

                        // Formatted from the stored value, so after an invalid entry the box shows
                        // the old value.
                        str_display_user_setting = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_static_charge_struct.voltage);
                        textBox_bat_static_charge_voltage.Text = str_display_user_setting;
                        break;
                    case GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CURRENT:
                        textbox_string = textBox_bat_static_charge_current.Text;
                        reviewed_textbox_text = textbox_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { temp_float = (float)Convert.ToDouble(reviewed_textbox_text); }
                        catch
                        {
                            str_display_user_setting = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_charge_struct.current);
                            textBox_bat_static_charge_current.Text = str_display_user_setting;
                            return;
                        }
                        if (temp_float == fg_bat_static_charge_struct.current)
                        {
                            str_display_user_setting = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_charge_struct.current);
                            textBox_bat_static_charge_current.Text = str_display_user_setting;
                            return;
                        }
                        // The current check also depends on fg_psb_negative_support.
                        check_value_valid = GlobalVar.fg_battery_check_current(temp_float, multi_nominal_current, fg_psb_negative_support);
                        if (check_value_valid)
                        {
                            fg_bat_static_charge_struct.current = temp_float;
                            // A valid charge current also becomes the preset current.
                            fg_set_preset_current(fg_bat_static_charge_struct.current);
                        }
                        str_display_user_setting = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_charge_struct.current);
                        textBox_bat_static_charge_current.Text = str_display_user_setting;
                        break;
                    case GlobalVar.BatteryStaticChargeUserInputType.CHARGE_END_CURRENT:
                        textbox_string = textBox_bat_static_charge_end_current.Text;
                        reviewed_textbox_text = textbox_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { temp_float = (float)Convert.ToDouble(reviewed_textbox_text); }
                        catch
                        {
                            str_display_user_setting = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_charge_struct.end_current);
                            textBox_bat_static_charge_end_current.Text = str_display_user_setting;
                            return;
                        }
                        if (temp_float == fg_bat_static_charge_struct.end_current)
                        {
                            str_display_user_setting = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_charge_struct.end_current);
                            textBox_bat_static_charge_end_current.Text = str_display_user_setting;
                            return;
                        }

                        // The end current is checked against the stored charge current, so the
                        // charge current should be set first.
                        check_value_valid = GlobalVar.fg_battery_check_charge_end_current(temp_float, multi_nominal_current, fg_bat_static_charge_struct.current, fg_psb_negative_support);
                        if (check_value_valid)
                            fg_bat_static_charge_struct.end_current = temp_float;

                        str_display_user_setting = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_charge_struct.end_current);
                        textBox_bat_static_charge_end_current.Text = str_display_user_setting;
                        break;
                    case GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CAPACITY:
                        textbox_string = textBox_bat_static_charge_capacity.Text;
                        reviewed_textbox_text = textbox_string.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            temp_double = Convert.ToDouble(reviewed_textbox_text);
                        }
                        catch
                        {
                            // Capacity is shown with two decimals, e.g. 12.3 displays as "12.30".
                            textBox_bat_static_charge_capacity.Text = fg_bat_static_charge_struct.capacity.ToString("f2");
                            System.Diagnostics.Debug.WriteLine("### Multi ### Parsing static CHARGE_CAPACITY exception! input = " + reviewed_textbox_text);
                            return;
                        }
                        // Capacity has no range check; any value that parses is stored and sent.
                        fg_bat_static_charge_struct.capacity = (float)temp_double;
                        textBox_bat_static_charge_capacity.Text = fg_bat_static_charge_struct.capacity.ToString("f2");
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Multi ### Multi_battery_static_charge_set_user_input() error!");
                        break;

                }
                // Invalid range checks skip the send; the struct and the box already hold the
                // previous value.
                if (check_value_valid)
                    fg_battery_static_charge_set_one_parameter(type);//send packets to all checked devices
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_battery_static_charge_set_user_input() exception!");
            }
        }
        /// <summary>
        /// Enter commits the value; suppressing the key press stops it from reaching the text box.
        /// </summary>
        private void textBox_bat_static_charge_voltage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_VOLTAGE);
            }
        }
        
        private void textBox_bat_static_charge_voltage_KeyPress(object sender, KeyPressEventArgs e)
        {

              // Only control keys, digits, '.' and ',' get through; either decimal mark is
              // accepted because input is normalized before parsing.
              if (!char.IsControl(e.KeyChar)
                 && !char.IsDigit(e.KeyChar)
                  && (e.KeyChar != '.') && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Leaving the box also commits, so a value typed without Enter is not lost.
        /// </summary>
        private void textBox_bat_static_charge_voltage_Leave(object sender, EventArgs e)
        {
            fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_VOLTAGE);
        }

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
            fg_battery_static_charge_set_user_input(
                    GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CURRENT);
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
            fg_battery_static_charge_set_user_input(
                    GlobalVar.BatteryStaticChargeUserInputType.CHARGE_END_CURRENT);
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
            fg_battery_static_charge_set_user_input(
                    GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CAPACITY);
        }

        /// <summary>
        /// The log options button is usable only while logging is enabled.
        /// </summary>
        private void checkBox_bat_static_charge_enableLog_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;

            fg_bat_static_charge_struct.enable_log = checkBox_bat_static_charge_enableLog.Checked;
            button_bat_static_charge_options.Enabled = checkBox_bat_static_charge_enableLog.Checked;

            fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType.ENABLE_LOG);
            
        }
        private void button_bat_static_charge_options_Click(object sender, EventArgs e)
        {
            try
            {
                // Modal options dialog; updates come back through BatteryOptionsUpdateEvent, and
                // the dialog is disposed once closed.
                Battery_Log_Options mdlg = new Battery_Log_Options(
                    selected_device_index,
                    fg_battery_log_options_ini_file_name, 2);
                mdlg.OptionsUpdateEvent += new Battery_Log_Options.OptionsUpdateEventHandler(this.BatteryOptionsUpdateEvent);
                mdlg.ShowDialog();
                mdlg.Dispose();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### button_bat_static_charge_options_Click() exception!");
            }

        }

        /// <summary>
        /// The capacity box is editable only while the Ah limit is on.
        /// </summary>
        private void checkBox_bat_static_charge_AhLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;

            fg_bat_static_charge_struct.enable_ah_limit = checkBox_bat_static_charge_AhLimit.Checked;
            textBox_bat_static_charge_capacity.Enabled = checkBox_bat_static_charge_AhLimit.Checked;
            fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType.ENABLE_AH_LIMIT);
        }
        /// <summary>
        /// The three time spinners are editable only while the time limit is on.
        /// </summary>
        private void checkBox_bat_static_charge_timeLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;
            fg_bat_static_charge_struct.enable_time_limit = checkBox_bat_static_charge_timeLimit.Checked;
            numericUpDown_bat_static_charge_hour.Enabled = checkBox_bat_static_charge_timeLimit.Checked;
            numericUpDown_bat_static_charge_min.Enabled = checkBox_bat_static_charge_timeLimit.Checked;
            numericUpDown_bat_static_charge_sec.Enabled = checkBox_bat_static_charge_timeLimit.Checked;            
            fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType.ENABLE_TIME_LIMIT);
        }

        /// <summary>
        /// Re-parses all four boxes in this order; end current follows charge current because its
        /// check uses the stored charge current.
        /// </summary>
        private void refresh_bat_static_charge_settings()
        {
            fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_VOLTAGE);
            fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CURRENT);
            fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_END_CURRENT);
            fg_battery_static_charge_set_user_input(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_CAPACITY);
        }

        /// <summary>
        /// Converts the stored hour, minute and second into one total, e.g. 1 h 30 min 15 s gives
        /// 3600 + 1800 + 15 = 5415, and sends it.
        /// </summary>
        private void fg_battery_static_calculate_total_charge_time()
        {
            try
            {                

                int seconds_total = 0;
                int hour, min, sec;

                hour = fg_bat_static_charge_struct.hour;
                min = fg_bat_static_charge_struct.minute;
                sec = fg_bat_static_charge_struct.second;

                seconds_total = hour * 60 * 60;
                seconds_total += min * 60;
                seconds_total += sec;

                fg_bat_static_charge_struct.time_total = seconds_total;

                fg_battery_static_charge_set_one_parameter(GlobalVar.BatteryStaticChargeUserInputType.CHARGE_TIME_TOTAL);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_battery_static_calculate_total_charge_time() exception!");
            }
        }
        /// <summary>
        /// Each spinner stores its part and recomputes and sends the whole total.
        /// </summary>
        private void numericUpDown_bat_static_charge_hour_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;
            fg_bat_static_charge_struct.hour = (int)numericUpDown_bat_static_charge_hour.Value; 
            fg_battery_static_calculate_total_charge_time();
        }

        private void numericUpDown_bat_static_charge_min_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;
            fg_bat_static_charge_struct.minute = (int)numericUpDown_bat_static_charge_min.Value;             
            fg_battery_static_calculate_total_charge_time();
        }

        private void numericUpDown_bat_static_charge_sec_ValueChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;
            fg_bat_static_charge_struct.second = (int)numericUpDown_bat_static_charge_sec.Value;            
            fg_battery_static_calculate_total_charge_time();
        }

        /// <summary>
        /// Checks the devices, re-reads every box, checks the inputs against nominal values, then
        /// sets remote and output on the checked devices before starting the battery test.
        /// </summary>
        private void pictureBox_bat_static_charge_start_Click(object sender, EventArgs e)// contain stop
        {
            
            bool ret = multi_fg_check_device_valid_and_support();
            if (!ret)
                return;

            //check ui user inputs
            refresh_bat_static_charge_settings();
            //check with nominal
            ret = multi_fg_check_input_with_nominal();
            if (!ret) return;
            

            // The results of these two calls are not checked before the test starts.
            bool loadRet = multi_remote_on_off_for_all_checked_devices(65280);
            bool outRet = multi_output_on_off_for_all_checked_devices(0);

            fg_battery_test_start_click_handler();
        }

        /// <summary>
        /// The hover icon changes only when no run is active; while running the current icon stays.
        /// </summary>
        private void pictureBox_bat_static_charge_start_MouseHover(object sender, EventArgs e)
        {
            if (fg_is_running)  //use run icon
            {
            }
            else
                pictureBox_bat_static_charge_start.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        /// <summary>
        /// Restores the light play icon after hover, again only when no run is active.
        /// </summary>
        private void pictureBox_bat_static_charge_start_MouseLeave(object sender, EventArgs e)
        {
            if (fg_is_running) //use run icon
            {
            }
            else
                pictureBox_bat_static_charge_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        
    }  
    
    
}
