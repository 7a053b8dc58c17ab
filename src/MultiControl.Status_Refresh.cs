/*
 * Keeps the multi-device window in step with device state. multi_refresh_ui_by_status_change is
 * the change-driven pass: it compares each multi_* field with its *_previous counterpart and
 * rewrites labels, buttons and fg panels only when they differ, then always rewrites the device
 * grid and panel values. multi_refresh_ui_by_status redraws the same items unconditionally. Both
 * use multi_refresh_text_on_the_device_list to fill the grid rows from GlobalVar.mDeviceInfo, and
 * multi_set_button_on_off_enable to tie the on/off controls to remote mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Reads the *_previous fields but never assigns them, so each edge block below runs on
        /// every call for as long as the current and previous values differ.
        /// </summary>
        private void multi_refresh_ui_by_status_change()
        {
            int tag = 0;

            try
            {
                // A disconnected selected device ends the pass early. Only fg items and input mode
                // are updated, the mode label shows off, and the device grid is not refreshed on
                // this call.
                if (GlobalVar.mDeviceInfo.getDisconnect(selected_device_index))
                {
                    // ###( 8 )### 
                    fg_enable_ui_items_by_fg_and_remote_status();
                    fg_set_input_mode_by_remote_and_status();
                    label_Mode.Text = GlobalVar.language_general_off;
                    return;
                }

                // The fresh access mode is stored in the form field, which step 10 compares with
                // multi_access_mode_previous.
                multi_access_mode = GlobalVar.mDeviceInfo.getAccessMode(selected_device_index);
                label_Access.Text = GlobalVar.get_access_string(multi_access_mode);
                // Access mode 1 disables the remote button; every other value enables it.
                if (multi_access_mode == 1) button_remote.Enabled = false;
                else button_remote.Enabled = true;

                // ###[ 2 ]### 
                if (fg_master_slave_adv_support)
                {
                    bool fg_send_read_all_nominal_values_cmd = false;
                    bool multi_slave_count_change = false;

                    // A slave count change triggers one nominal value read. The flag is then
                    // cleared, so the next pass does not read again unless the count changes
                    // again.
                    multi_slave_count_change = GlobalVar.mDeviceInfo.getSlaveCountChange(selected_device_index);

                    if (multi_slave_count_change)
                    {
                        fg_send_read_all_nominal_values_cmd = true;
                    }

                    if (fg_send_read_all_nominal_values_cmd)
                    {
                        GlobalVar.mDeviceInfo.read_all_nominal_values(selected_device_index);
                        GlobalVar.mDeviceInfo.setSlaveCountChange(selected_device_index, false);
                        labSpec.Text = GlobalVar.get_header_device_spec(selected_device_index);
                    }

                    // ###( 2.1 )### 
                    if ((multi_ms_enable != multi_ms_enable_previous) || (multi_ms_mode != multi_ms_mode_previous))
                    {
                        if (multi_ms_enable && multi_ms_mode)
                        {
                            GlobalVar.check_master_init_ready(selected_device_index);
                        }

                        GlobalVar.mDeviceInfo.read_device_status_preset_actual(selected_device_index);

                        // L and Slave status update
                        GlobalVar.mDeviceInfo.read_all_device_status(selected_device_index);

                        labSpec.Text = GlobalVar.get_header_device_spec(selected_device_index);

                        multi_refresh_nominal_related_value();
                        multi_refresh_master_slave_status();
                    }
                }
                else label_MS_Mode.Text = "N/A";

                // ###[ 3 ]### 
                if (multi_remote_on_previous != multi_remote_on)
                {
                    // The button shows the opposite action: remote off text while remote is on,
                    // and remote on text while it is off.
                    if (multi_remote_on) button_remote.Text = GlobalVar.language_terminal_remote_off;
                    else button_remote.Text = GlobalVar.language_terminal_remote_on;

                    // The on/off controls follow remote mode, so they are re-evaluated whenever
                    // remote changes.
                    multi_set_button_on_off_enable();

                    fg_enable_ui_items_by_fg_and_remote_status();
                    fg_set_input_mode_by_remote_and_status();
                }
                // ###[ 4 ]### 
                if (multi_op_mode_previous != multi_op_mode)
                {
                    // When op mode is true, the label shows UIR and the R mode button shows off.
                    // When it is false, the label shows UIP and the button shows on.
                    if (multi_op_mode) label_OP_Mode.Text = GlobalVar.language_general_uir;
                    else label_OP_Mode.Text = GlobalVar.language_general_uip;

                    fg_set_input_mode_by_remote_and_status();

                    if (multi_op_mode) button_Rmode_onoff.Text = GlobalVar.language_general_off;
                    else button_Rmode_onoff.Text = GlobalVar.language_general_on;
                }

                // ###[ 5 ]### 
                if (multi_device_state_previous != multi_device_state)
                {
                    // If any bit of this mask is set and alarm detection is configured, the
                    // acknowledge alarm view without LED is shown; otherwise the normal on/off LED
                    // view is used. The mode and error labels are rewritten on every state change.
                    if ((multi_device_state & 0x3FFF8000u) != 0)
                    {
                        if (GlobalVar.is_alarm_set_for_detection(selected_device_index)) show_ack_alarm_without_led();
                        else show_on_off_with_led();
                    }
                    else show_on_off_with_led();

                    label_Mode.Text = GlobalVar.get_device_mode(selected_device_index);
                    label_Error.Text = GlobalVar.get_device_error(selected_device_index);
                }

                // ###[ 5_2 ]### 
                if (fg_device_10000_support)
                {
                    if (multi_device_state_2_previous != multi_device_state_2)
                    {
                        // For devices with 10000 support, the two low bits of the second state
                        // word drive the same choice between alarm view and LED view.
                        if ((multi_device_state_2 & 3u) != 0)
                        {
                            if (GlobalVar.is_alarm_set_for_detection(selected_device_index)) show_ack_alarm_without_led();
                            else show_on_off_with_led();
                        }
                        else show_on_off_with_led();

                        label_Mode.Text = GlobalVar.get_device_mode(selected_device_index);
                        label_Error.Text = GlobalVar.get_device_error(selected_device_index);
                    }
                }

                // ###[ 9 ]### 
                // ###( 9.2 )### auto rating support 
                #region auto rating
                int id = 0;
                // These are locals reloaded for each row from mDeviceInfo, not form fields.
                bool multi_semi_f47_active = false;
                bool multi_semi_f47_active_previous = false;
                DeviceSupportFlag deviceStruct = null;

                foreach (DataGridViewRow dr in dataGridView_multi.Rows)
                {
                    if (dr.Tag == null) { break; }
                    id = (int)dr.Tag;

                    if (id == 9999) continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(id) == true) continue;

                    deviceStruct = GlobalVar.mDeviceInfo.device_get_support_structure(id);

                    // Only device_10k rows are checked. When a device's semi_f47 active flag
                    // differs from its previous value, its nominal values are reread, a warning is
                    // shown and the loop breaks, so at most one device is handled per pass.
                    if (deviceStruct.device_10k)
                    {
                        // ###( a4 )### semi 47 active
                        multi_semi_f47_active = GlobalVar.mDeviceInfo.multi_get_semi_f47_active(id);
                        multi_semi_f47_active_previous = GlobalVar.mDeviceInfo.multi_get_semi_f47_active_previous(id);
                        if (multi_semi_f47_active != multi_semi_f47_active_previous)
                        {
                            GlobalVar.mDeviceInfo.read_all_nominal_values(id);

                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_general_warning_semi_power_rating_change);
                            break;
                        }
                    }
                }
                #endregion

                // ###[10]### 
                if (multi_access_mode_previous != multi_access_mode)
                {
                    // Access modes 1 and 0 both disable the fg start button. Leaving mode 1
                    // re-enables the remote button.
                    if (multi_access_mode == 1) fg_disable_start_button();
                    if (multi_access_mode == 0) fg_disable_start_button();
                    if (multi_access_mode_previous == 1) button_remote.Enabled = true;

                    multi_refresh_master_slave_status();
                    label_Access.Text = GlobalVar.get_access_string(multi_access_mode);
                }

                // ###[15]### 
                if (fg_is_running)
                {
                    // ###( a2 )### counter
                    counter++;
                    // counter cycles through 0, 1 and 2: from 2 it increments to 3 and resets to
                    // 0. DotsArray is therefore indexed only at 0 to 2, provided counter starts
                    // below 3.
                    if (counter == 3) counter = 0;
                    label_func_gen_state.Text = GlobalVar.language_fg_running + DotsArray[counter];

                    // ###( a1 )### one time 
                    if (!fg_is_running_previous)
                    {
                        // Runs only on the first pass after fg starts, because
                        // fg_is_running_previous is still false at that point.
                        fg_hide_preset_for_specific_feature_while_running();
                    }

                    // ###[ 15 ]### refresh actual related values when fg is running

                    if (GlobalVar.FgFeatureType.PV_TABLE == fg_feature_type)
                    {
                    }
                    else if (GlobalVar.FgFeatureType.MPPT == fg_feature_type)
                    {
                        // ###( 19.1 )### 
                        fg_mppt_refresh_xmpp_status();
                    }
                    else if (GlobalVar.FgFeatureType.DIN_EN_50530 == fg_feature_type)
                    {
                        // ###( 18.1 )### 
                        fg_en50530_refresh_device_measurements();

                        // Measurements are read first and then rendered, so the UI shows this
                        // pass's values.
                        fg_en50530_refresh_device_measurements_ui();

                        // ###( 18.1.2 )### 18.1.2 
                        TimeSpan ts = stopWatch_en_50530.Elapsed;
                        // ts.Hours is only the hours component, so an elapsed time of 1 day 2 h 3
                        // min 4.005 s displays as 02:03:04.005.
                        string str_time_50530 = String.Format("{0:00}:{1:00}:{2:00}.{3:000}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
                        label_en50530_elapsed_time_value.Text = str_time_50530;

                        // ###( 18.2.1 )### 18.2.1 EN50530 simulation apply 
                        bool fg_din_50530_mode_day = false;
                        // The apply button is enabled and visible only for simulation modes NONE,
                        // UI and PV; any other mode hides it.
                        if (GlobalVar.FgModeEnum.NONE == fg_en50530_struct.simulation_mode)
                        {
                            fg_din_50530_mode_day = true;
                        }
                        else if (GlobalVar.FgModeEnum.UI == fg_en50530_struct.simulation_mode)
                        {
                            fg_din_50530_mode_day = true;
                        }
                        else if (GlobalVar.FgModeEnum.PV == fg_en50530_struct.simulation_mode)
                        {
                            fg_din_50530_mode_day = true;
                        }
                        button_din_en_50530_simulation_apply.Enabled = fg_din_50530_mode_day;
                        button_din_en_50530_simulation_apply.Visible = fg_din_50530_mode_day;

                        // ###( new )### EN50530 button for the opening day.
                        bool fg_show_hide_button_din50530_day = false;
                        bool fg_din50530_day = false;
                        // For ET, MPPT and UP modes, the day index button appears only when the
                        // matching day index query returns false; tag is 0 here. Every other mode
                        // leaves the button hidden.
                        if (GlobalVar.FgModeEnum.ET == fg_en50530_struct.simulation_mode)
                        {
                            fg_din50530_day = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_ui_index_form_open(tag);
                            if (!fg_din50530_day) fg_show_hide_button_din50530_day = true;
                        }
                        else if (GlobalVar.FgModeEnum.MPPT == fg_en50530_struct.simulation_mode)
                        {
                            fg_din50530_day = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_et_index_form_open(tag);
                            if (!fg_din50530_day) fg_show_hide_button_din50530_day = true;
                        }
                        else if (GlobalVar.FgModeEnum.UP == fg_en50530_struct.simulation_mode)
                        {
                            fg_din50530_day = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_up_index_form_open(tag);
                            if (!fg_din50530_day) fg_show_hide_button_din50530_day = true;
                        }
                        button_din_en_50530_simulation_show_day_index.Enabled = fg_show_hide_button_din50530_day;
                        button_din_en_50530_simulation_show_day_index.Visible = fg_show_hide_button_din50530_day;
                    }
                    else if (GlobalVar.FgFeatureType.SAS == fg_feature_type)
                    {
                        // ###( 22.1 )### SAS parameters
                        multi_50530_sas_refresh_device_status_parameters();

                        // ###( 22.2 )### SAS ui
                        multi_50530_sas_refresh_device_status_ui();

                        // ###( 22.5 )### SAS set active row
                        multi_sas_set_active_row();

                        // ###( 22.3 )### SAS loading winform
                        multi_sas_show_hide_loading_winform();
                    }
                    else if (GlobalVar.FgFeatureType.BATTERY == fg_feature_type)
                    {
                        // ###( 21.1 )### 
                        fg_battery_test_refresh_status();
                    }
                } // ### end of ### if (fg_is_running) ###] 

                // ###( 15.8 )### while fg is NOT running #############################
                else
                {
                    // ###( 15.6 )### 
                    if (fg_is_running_previous)
                    {
                        // ###( 16.1.1.5 )### 
                        fg_show_preset_when_stop_running();

                        // ###( 16.1.1.2 )### 
                        if (GlobalVar.FgFeatureType.MPPT == fg_feature_type)
                        {
                            // On the stop edge, MPPT refreshes the xmpp status only in RAMP mode,
                            // then rereads the device presets and shows them again.
                            if (fg_mppt_mode == GlobalVar.MpptEnum.RAMP)
                                fg_mppt_refresh_xmpp_status();

                            // ###( 16.1.1.2.1 )### 
                            GlobalVar.mDeviceInfo.read_device_preset(selected_device_index);
                            fg_refresh_preset_value_text();
                        }
                        else if (GlobalVar.FgFeatureType.SAS == fg_feature_type)
                        {
                            // ###( 16.1.1.4.3 )### 
                            multi_50530_sas_refresh_device_status_parameters();

                            // ###( 16.1.1.4.5 )### 
                            multi_50530_sas_refresh_device_status_ui();
                        }
                        else if (GlobalVar.FgFeatureType.DIN_EN_50530 == fg_feature_type)
                        {
                            // ###( 16.1.1.3 )### EN50530 hide apply button
                            button_din_en_50530_simulation_apply.Enabled = false;
                            // On the stop edge both EN50530 buttons are hidden. The stopwatch is
                            // reset rather than just stopped, so the next run's elapsed time
                            // starts again from zero.
                            button_din_en_50530_simulation_apply.Visible = false;

                            // ###( new )### day index window
                            button_din_en_50530_simulation_show_day_index.Enabled = false;
                            button_din_en_50530_simulation_show_day_index.Visible = false;

                            // ###( 18.3.2 )### STOP: 18.3.2 EN50530 stop timer
                            stopWatch_en_50530.Reset();
                        }
                        else if (GlobalVar.FgFeatureType.BATTERY == fg_feature_type)
                        {
                            // ###( 16.1.1.6 )### 
                            fg_battery_test_refresh_status();
                        }
                    }

                    // ###( 15.10 )### handle flag after simulation finished 
                    if (GlobalVar.FgFeatureType.DIN_EN_50530 == fg_feature_type)
                    {
                        // The efficiency complete flag is consumed: it is cleared first, then the
                        // measurements and their UI are refreshed once. Later passes do nothing
                        // here until the flag is set again.
                        bool en50530_efficiency_complete = GlobalVar.mDeviceInfo.fg_get_en50530_efficiency_complete(selected_device_index);
                        if (en50530_efficiency_complete)
                        {
                            // ###( 15.10.1 )### 
                            GlobalVar.mDeviceInfo.fg_set_en50530_efficiency_complete(selected_device_index, false);

                            System.Diagnostics.Debug.WriteLine("### Multi ### -------> en50530_efficiency_complete.");

                            // ###( 15.10.2 )### 
                            fg_en50530_refresh_device_measurements();

                            // ###( 15.10.3 )### 
                            fg_en50530_refresh_device_measurements_ui();
                        }
                    }
                }

                // ###[16]### 
                if (fg_is_running_previous && !fg_is_running)
                    button_sas_create_report.Enabled = true;

                // ###( 17 )### 
                if (fg_is_running_previous != fg_is_running)
                {
                    // Any start or stop edge re-evaluates which fg items are enabled and the start
                    // button image.
                    fg_enable_ui_items_by_fg_and_remote_status();
                    fg_set_button_enable_and_image();
                }

                // ###[ 2 ]### text use MULTI_MODE to refresh all devices
                multi_refresh_text_on_the_device_list();

                // ###[ 7 ]### refresh the nominals on the panel
                multi_refresh_value_text();

                // While a sequence or fg run is active, the group panel, the header checkbox and
                // the checkmark column are locked, so checkmarks cannot be edited during the run.
                if (multi_check_sequence_running() || multi_check_fg_running())
                {
                    panel_group.Enabled = false;
                    cbHeader.Enabled = false;
                    dataGridView_multi.Columns[0].ReadOnly = true;
                }
                else
                {
                    panel_group.Enabled = true;
                    cbHeader.Enabled = true;
                    dataGridView_multi.Columns[0].ReadOnly = false;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_refresh_ui_by_status_change() exception!");
                return;
            }
        }

        /// <summary>
        /// Fills columns 7 to 13 of each grid row, and column 6 for disconnected rows. Rows tagged
        /// 9999 or reported disconnected are greyed out with N/A values. Other enabled rows get
        /// access, mode and error text, then voltage, current, power and resistance cells, each
        /// holding the actual value above the preset values.
        /// </summary>
        private void multi_refresh_text_on_the_device_list()
        {
            bool multi_psb_negative = false;
            bool multi_resistance = false;
            bool multi_op_mode_local = false;

            int access_mode = 0;
            int id = 0; // loop used

            try
            {
                // ###( 18.1.1 )### local 
                float nominal_voltage = 0;
                float nominal_current = 0, nominal_power = 0;
                float nominal_resistance_max = 0;

                // text
                string actual_string = "";
                string preset_string = "";
                string actual_string2 = "";
                string preset_string2 = "";
                string preset_string_3 = "";
                string preset_sink_string = "";

                // 
                foreach (DataGridViewRow dr in dataGridView_multi.Rows)
                {
                    // Rows after the first untagged row are not visited.
                    if (dr.Tag == null) { break; }
                    id = (int)dr.Tag;

                    // The NONE_OPEN check runs before the 9999 check, and a row it skips keeps
                    // whatever text it already shows.
                    if ((GlobalVar.mDeviceInfo.getConnectType(id) == GlobalVar.ConnectType.NONE_OPEN)) continue;

                    // disconnect
                    if (id == 9999)
                    {
                        dr.DefaultCellStyle.ForeColor = Color.Gray;
                        dr.Cells[6].Value = GlobalVar.language_multi_disconnected;

                        dr.Cells[7].Value = "N/A";
                        dr.Cells[8].Value = "N/A";
                        dr.Cells[9].Value = "N/A";
                        dr.Cells[10].Value = "N/A";
                        dr.Cells[11].Value = "N/A";
                        dr.Cells[12].Value = "N/A";
                        dr.Cells[13].Value = "N/A";
                    }
                    else
                    {
                        if ((GlobalVar.mDeviceInfo.getDisconnect(id)))
                        {
                            // Column 6 doubles as a marker: the disconnect message thread starts
                            // only when the cell does not already hold the disconnected text, so
                            // each disconnection starts one thread rather than one per pass.
                            if ((string)dr.Cells[6].Value != GlobalVar.language_multi_disconnected)
                            {
                                ParameterizedThreadStart ParStart = new ParameterizedThreadStart(GlobalVar.show_disconnect_message_thread);
                                Thread T1 = new Thread(ParStart);
                                T1.Start(id);
                            }

                            dr.DefaultCellStyle.ForeColor = Color.Gray;
                            dr.DefaultCellStyle.BackColor = Color.White;
                            dr.Cells[6].Value = GlobalVar.language_multi_disconnected;

                            dr.Cells[7].Value = "N/A";
                            dr.Cells[8].Value = "N/A";
                            dr.Cells[9].Value = "N/A";
                            dr.Cells[10].Value = "N/A";
                            dr.Cells[11].Value = "N/A";
                            dr.Cells[12].Value = "N/A";
                            dr.Cells[13].Value = "N/A";
                        }
                        else
                        {
                            // Disabled devices, and devices still loading fg commands, keep their
                            // previous cell text.
                            if (GlobalVar.mDeviceInfo.getEnable(id) == false) continue;
                            if (GlobalVar.mDeviceInfo.getFgIsLoadingCmd(id)) continue;

                            DeviceSupportFlag deviceSupportFlag = GlobalVar.mDeviceInfo.device_get_support_structure(id);

                            multi_psb_negative = deviceSupportFlag.psb_negative;
                            multi_resistance = deviceSupportFlag.resistance;

                            // get access mode
                            access_mode = GlobalVar.mDeviceInfo.getAccessMode(id);
                            dr.Cells[7].Value = GlobalVar.get_access_string(access_mode);

                            dr.Cells[8].Value = GlobalVar.get_device_mode(id);
                            dr.Cells[9].Value = GlobalVar.get_device_error(id);

                            // Error rows turn red, and other rows are set back to white, so a
                            // cleared error also clears the colour.
                            if (GlobalVar.is_device_error(id)) dr.DefaultCellStyle.BackColor = Color.Red;
                            else dr.DefaultCellStyle.BackColor = Color.White;

                            nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(id);
                            nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(id);
                            nominal_power = GlobalVar.mDeviceInfo.getNominalPower(id);
                            nominal_resistance_max = GlobalVar.mDeviceInfo.getNominalResistanceMax(id);

                            // These are reset for every row, so the N/A check below looks only at
                            // this device's resistance text.
                            actual_string2 = "N/A";
                            preset_string2 = "N/A";
                            preset_string_3 = "N/A";

                            // set text
                            if (multi_psb_negative)
                            {
                                // refresh voltage
                                actual_string = GlobalVar.get_actual_voltage_string(id);
                                preset_string = GlobalVar.get_preset_voltage_string(id);
                                // For a checked row whose preset control is hidden while fg runs,
                                // the preset line is replaced by a blank one, keeping the cell's
                                // line count. Otherwise the cell shows the actual value above the
                                // preset, both followed by the voltage unit text.
                                if ((Convert.ToBoolean(dr.Cells[0].Value)) && (numericUpDown_preset_voltage_psb.Visible == false) && (fg_is_running == true))
                                {
                                    dr.Cells[10].Value = actual_string + " " + GlobalVar.language_general_v + "\n" + " ";
                                }
                                else
                                    dr.Cells[10].Value = string.Format("{0} {1}\n{2} {1}", actual_string, GlobalVar.language_general_v, preset_string);

                                // refresh current
                                actual_string = GlobalVar.get_actual_current_psb_string(id);
                                preset_string = GlobalVar.get_preset_current_string(id);
                                preset_sink_string = GlobalVar.get_preset_current_psb_sink_string(id);

                                if ((Convert.ToBoolean(dr.Cells[0].Value)) && (numericUpDown_preset_current_psb_source.Visible == false) && (fg_is_running == true))
                                {
                                    // PSB negative devices use three lines: the actual value, the
                                    // sink preset marked EL and the source preset marked PS. The
                                    // blanked form also keeps three lines.
                                    dr.Cells[11].Value = actual_string + " A\n" + " \n" + " ";
                                }
                                else
                                    dr.Cells[11].Value = string.Format("{0} A\n{1} A (EL)\n{2} A (PS)", actual_string, preset_sink_string, preset_string);

                                // refresh power
                                actual_string = GlobalVar.get_actual_power_psb_string(id);
                                preset_string = GlobalVar.get_preset_power_string(id);
                                preset_sink_string = GlobalVar.get_preset_power_psb_sink_string(id);

                                if ((Convert.ToBoolean(dr.Cells[0].Value)) && (numericUpDown_preset_power_psb_source.Visible == false) && (fg_is_running == true))
                                {
                                    dr.Cells[12].Value = actual_string + " " + GlobalVar.language_general_w + "\n" + " " + "\n" + " ";
                                }
                                else
                                    dr.Cells[12].Value = string.Format("{0} {1}\n{2} {1} (EL)\n{3} {1} (PS)", actual_string, GlobalVar.language_general_w, preset_sink_string, preset_string);

                                // refresh resistance
                                preset_string2 = GlobalVar.get_preset_resistance_string(id);
                                preset_string_3 = GlobalVar.get_preset_resistance_psb_sink_string(id);
                                actual_string2 = GlobalVar.get_actual_resistance_psb_string(id);

                                if ((Convert.ToBoolean(dr.Cells[0].Value)) && (numericUpDown_preset_resistance_psb_src.Visible == false) && (fg_is_running == true))
                                {
                                    // Resistance uses the same three-line layout, with the psb
                                    // sink resistance preset on the EL line.
                                    dr.Cells[13].Value = actual_string2 + " Ω\n" + " \n" + " ";
                                }
                                else
                                    dr.Cells[13].Value = string.Format("{0} Ω\n{1} Ω (EL)\n{2} Ω (PS)", actual_string2, preset_string_3, preset_string2);
                            }
                            else
                            {
                                // refresh voltage
                                actual_string = GlobalVar.get_actual_voltage_string(id);
                                preset_string = GlobalVar.get_preset_voltage_string(id);

                                if ((Convert.ToBoolean(dr.Cells[0].Value)) && (numericUpDown_preset_voltage.Visible == false) && (fg_is_running == true))
                                {
                                    dr.Cells[10].Value = actual_string + " " + GlobalVar.language_general_v + "\n" + " ";
                                }
                                else
                                    dr.Cells[10].Value = string.Format("{0} {1}\n{2} {1}", actual_string, GlobalVar.language_general_v, preset_string);

                                // refresh current
                                actual_string = GlobalVar.get_actual_current_string(id);
                                preset_string = GlobalVar.get_preset_current_string(id);

                                if ((Convert.ToBoolean(dr.Cells[0].Value)) && (numericUpDown_preset_current.Visible == false) && (fg_is_running == true))
                                {
                                    // Devices that are not PSB negative use two lines, actual and
                                    // preset, and blank only the preset line when it is hidden
                                    // during an fg run.
                                    dr.Cells[11].Value = actual_string + " A\n" + " ";
                                }
                                else
                                    dr.Cells[11].Value = string.Format("{0} A\n{1} A", actual_string, preset_string);

                                // refresh power
                                actual_string = GlobalVar.get_actual_power_string(id);
                                preset_string = GlobalVar.get_preset_power_string(id);

                                if ((Convert.ToBoolean(dr.Cells[0].Value)) && (numericUpDown_preset_power.Visible == false) && (fg_is_running == true))
                                {
                                    dr.Cells[12].Value = actual_string + " " + GlobalVar.language_general_w + "\n" + " ";
                                }
                                else
                                    dr.Cells[12].Value = string.Format("{0} {1}\n{2} {1}", actual_string, GlobalVar.language_general_w, preset_string);

                                // refresh resistance
                                preset_string2 = GlobalVar.get_preset_resistance_string(id);
                                actual_string2 = GlobalVar.get_actual_resistance_string(id);

                                if ((Convert.ToBoolean(dr.Cells[0].Value)) && (numericUpDown_preset_resistance.Visible == false) && (fg_is_running == true))
                                {
                                    dr.Cells[13].Value = actual_string2 + " Ω\n" + " ";
                                }
                                else
                                    dr.Cells[13].Value = string.Format("{0} Ω\n{1} Ω", actual_string2, preset_string2);
                            }

                            // If the actual resistance text is N/A, the whole resistance cell
                            // becomes N/A lines matching the row's layout: three for PSB negative
                            // devices and two otherwise.
                            if ("N/A" == actual_string2)
                            {
                                if (multi_psb_negative)
                                    dr.Cells[13].Value = "N/A\nN/A\nN/A";
                                else
                                    dr.Cells[13].Value = "N/A\nN/A";
                            }


                            // For devices with resistance support whose operation mode is false,
                            // the resistance cell shows the disabled text on every line, replacing
                            // whatever was written above.
                            if (multi_resistance)
                            {
                                multi_op_mode_local = GlobalVar.mDeviceInfo.getOperation_Mode(id);
                                if (multi_op_mode_local == false)
                                {
                                    string str_disabled = GlobalVar.language_general_disabled;

                                    if (multi_psb_negative)
                                        dr.Cells[13].Value = str_disabled + "\n" +
                                                             str_disabled + "\n" +
                                                             str_disabled;
                                    else
                                        dr.Cells[13].Value = str_disabled + "\n" + 
                                                             str_disabled;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_refresh_text_on_the_device_list() exception!");
                return;
            }
        }

        /// <summary>
        /// Redraws the selected device panel and the grid without comparing against previous
        /// values. Input mode is set only when no sequence runs, and the last step refreshes the
        /// values without the remote check.
        /// </summary>
        private void multi_refresh_ui_by_status()
        {
            try
            {
                multi_refresh_master_slave_status();

                if (multi_op_mode) label_OP_Mode.Text = GlobalVar.language_general_uir;
                else label_OP_Mode.Text = GlobalVar.language_general_uip;

                if (multi_op_mode) button_Rmode_onoff.Text = GlobalVar.language_general_off;
                else button_Rmode_onoff.Text = GlobalVar.language_general_on;

                show_on_off_with_led();

                label_Mode.Text = GlobalVar.get_device_mode(selected_device_index);
                label_Error.Text = GlobalVar.get_device_error(selected_device_index);

                multi_access_mode = GlobalVar.mDeviceInfo.getAccessMode(selected_device_index);
                label_Access.Text = GlobalVar.get_access_string(multi_access_mode);

                if (multi_remote_on) button_remote.Text = GlobalVar.language_terminal_remote_off;
                else button_remote.Text = GlobalVar.language_terminal_remote_on;

                if (multi_access_mode == 1) button_remote.Enabled = false;
                else button_remote.Enabled = true;

                multi_set_button_on_off_enable();

                // Access mode 0 or 1 disables the start button; any other mode leaves it as it is
                // here.
                if (multi_access_mode == 1) fg_disable_start_button();
                if (multi_access_mode == 0) fg_disable_start_button();

                // The grid text is rewritten after the panel labels, using the same per-row rules
                // as the change-driven pass.
                multi_refresh_text_on_the_device_list();

                sequence_is_running = multi_check_sequence_running();
                if (!sequence_is_running) fg_set_input_mode_by_remote_and_status();

                fg_refresh_value_text_without_checking_remote();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_refresh_ui_by_status() exception!");
            }
        }

        /// <summary>
        /// The on/off button and both LED pictures are clickable only while multi_remote_on is
        /// true. This method is called from both refresh passes whenever remote mode is
        /// re-evaluated.
        /// </summary>
        private void multi_set_button_on_off_enable()
        {
            button_OnOff.Enabled = multi_remote_on;
            pictureBox_on_green.Enabled = multi_remote_on;
            pictureBox_off_red.Enabled = multi_remote_on;
        }
    }
}
