/*
 * Drives the sas test panel of the form. It copies device status and result fields into labels, a
 * progress bar and two result grids, and it builds the device selector from the checked, connected
 * rows of dataGridView_multi. Text boxes, checkboxes, combo boxes, the static grid and tab changes
 * write into fg_sas_struct, and each change is then sent to the selected device through
 * multi_50530_sas_set_one_parameter. The start click validates the inputs, may copy settings to
 * the other listed devices, and then calls multi_start_handler. The stop click calls
 * multi_stop_handler and polls until the device stops. Most handlers return early while
 * multi_timer_first_tick is set, so values filled in from code are not written back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class MultiControl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only reads fields and writes controls; no device is touched. The fields must already be
        /// current, which is why the stop handler calls
        /// multi_50530_sas_refresh_device_status_parameters just before this. Any exception ends
        /// the refresh at that point, leaving later controls with their old values.
        /// </summary>
        private void multi_50530_sas_refresh_device_status_ui()
        {
            try
            {
                string device_status_string = "";

                if (multi_50530_sas_status_running)
                    device_status_string = GlobalVar.language_fg_running;
                else
                    device_status_string = GlobalVar.language_fg_stopped;

                // Seconds become a TimeSpan shown as hh:mm:ss. For example, 3725 s gives 01:02:05.
                // The hh part holds only the hours within a day, so 90000 s shows as 01:00:00.
                TimeSpan t = TimeSpan.FromSeconds(multi_50530_sas_estimated_seconds_for_all_tests);

                label_sas_estimated_time_value.Text = t.ToString(@"hh\:mm\:ss");

                t = TimeSpan.FromSeconds(multi_50530_sas_elapsed_seconds_for_all_tests);

                label_sas_elapsed_time_value.Text = t.ToString(@"hh\:mm\:ss");

                label_sas_status_value.Text = device_status_string;

                // ProgressBar.Value throws if the value is outside Minimum..Maximum. The catch
                // below then skips every label and grid update that follows.
                progressBar_sas.Value = multi_50530_sas_status_progress;

                // indication V A W E
                label_sas_measure_V_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_50530_sas_nominal_voltage, multi_50530_sas_result_measure_voltage);
                label_sas_measure_A_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_50530_sas_nominal_current, multi_50530_sas_result_measure_current);
                label_sas_measure_W_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_50530_sas_nominal_power, multi_50530_sas_result_measure_power);
                // Energy passes 0 as the nominal argument, while V, A and W pass their nominal
                // ratings.
                label_sas_measure_E_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, multi_50530_sas_result_measure_energy);

                // Each calculated value uses the same output type and nominal as its measured
                // counterpart, so both values in a pair go through the same formatting call.
                label_sas_calculate_V_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_50530_sas_nominal_voltage, multi_50530_sas_result_calculate_voltage);
                label_sas_calculate_A_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_50530_sas_nominal_current, multi_50530_sas_result_calculate_current);
                label_sas_calculate_W_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_50530_sas_nominal_power, multi_50530_sas_result_calculate_power);
                label_sas_calculate_E_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, multi_50530_sas_result_calculate_energy);

                // Efficiency is formatted with the Energy type and a nominal of 0, the same call
                // used for the energy values.
                label_sas_efficiency_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, multi_50530_sas_result_efficiency);

                // indication static result
                for (int i = 0; i < 8; i++)
                {
                    // Eight static rows by three result columns. Through k = j + 2, result j lands
                    // in grid column 2, 3 or 4, because column 0 holds the enable checkbox and
                    // column 1 the percentage label written by
                    // multi_50530_sas_init_static_dataGridView.
                    for (int j = 0; j < 3; j++)
                    {
                        int temp = i;
                        int k = j + 2;
                        // Rows[temp] requires that the static grid already holds eight rows; with
                        // fewer, the indexer throws and the catch ends the refresh.
                        DataGridViewRow r = dataGridView_sas_static.Rows[temp];

                        float f_temp = multi_50530_sas_static_test_result_efficiency_array[i, j];

                        // 999.999f marks a missing result. Exact float equality matches only when
                        // the array holds exactly this literal, so a slightly different value is
                        // shown as a number.
                        if (f_temp == 999.999f) // N/A
                        {
                            r.Cells[k].Value = "N/A";
                        }
                        else
                        {
                            string temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, f_temp);

                            // Static results get a " %" suffix; the dynamic cells below are
                            // written without it.
                            r.Cells[k].Value = temp_string + " %";
                        }

                    }
                }

                // indication dynamic result
                for (int l = 0; l < multi_50530_sas_dynamic_csv_file_total_line_number; l++)
                {
                    // Row l of the dynamic grid pairs with entry l of both dynamic result arrays,
                    // for l from 0 to multi_50530_sas_dynamic_csv_file_total_line_number - 1. The
                    // grid must hold at least that many rows and the arrays that many entries, or
                    // indexing throws. Column 8 gets the efficiency and column 9 the energy.
                    DataGridViewRow r = dataGridView_sas_dynamic.Rows[l];

                    float f_temp = multi_50530_sas_dynamic_test_result_efficiency_array[l];

                    if (f_temp == 999.999f) // N/A
                    {
                        r.Cells[8].Value = "N/A";
                    }
                    else
                    {
                        string temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, f_temp);

                        r.Cells[8].Value = temp_string;
                    }

                    // The energy array uses the same 999.999f marker for a missing value as the
                    // efficiency array.
                    f_temp = multi_50530_sas_dynamic_test_result_energy_array[l];

                    if (f_temp == 999.999f) // N/A
                    {
                        r.Cells[9].Value = "N/A";
                    }
                    else
                    {
                        string temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, f_temp);

                        r.Cells[9].Value = temp_string;
                    }
                }

            }
            catch
            {
                // The failure is only written to debug output; the user sees the partially
                // refreshed panel.
                Debug.WriteLine("### Multi ### multi_50530_sas_refresh_device_status_ui() exception!");
                return;
            }
        }

        /// <summary>
        /// Lists each usable device as "model / user text". Scanning stops at the first row of
        /// dataGridView_multi without a Tag. Rows tagged 9999 are skipped, as are disconnected
        /// devices, devices whose support flags lack fg_xy_table, and rows whose checkbox is
        /// cleared. Combo item n pairs with multi_50530_sas_device_index_array[n], and the
        /// device-running check and the same-setting copy rely on that pairing.
        /// </summary>
        private void multi_50530_sas_refresh_select_device_combobox()
        {
            bool fg_is_xy_supported = true;
            int index = 0;
            string serial_number_string = "";
            string user_text_10 = "";
            string model_name = "";
            string combobox_item_name = "";

            try
            {
                // Only the items are cleared. Entries of multi_50530_sas_device_index_array beyond
                // the new item count keep older indexes, but the loops in this class that read the
                // array stop at Items.Count.
                comboBox_sas_select_device.Items.Clear();

                foreach (DataGridViewRow r in dataGridView_multi.Rows)
                {
                    // break rather than continue, so any rows after the first untagged row are
                    // never examined.
                    if (r.Tag == null) break;

                    // The Tag holds the device index used by every GlobalVar.mDeviceInfo lookup; a
                    // non-int Tag makes the cast throw, which the catch logs.
                    index = (int)r.Tag;

                    if (index == 9999) continue; // empty

                    // skip disconnected device
                    if (GlobalVar.mDeviceInfo.getDisconnect(index)) continue;

                    DeviceSupportFlag dsf = GlobalVar.mDeviceInfo.device_get_support_structure(index);
                    fg_is_xy_supported = dsf.fg_xy_table;

                    if (false == fg_is_xy_supported) continue;

                    if (Convert.ToBoolean(r.Cells[0].Value)) // check if checkBox is selected or not. 0 is selected
                    {
                        model_name = GlobalVar.mDeviceInfo.getModelName(index);
                        serial_number_string = GlobalVar.mDeviceInfo.getSerialNumber(index);
                        user_text_10 = GlobalVar.get_user_text_10(index);
                        combobox_item_name = model_name + " / " + user_text_10;

                        // The index is stored at Items.Count - 1 right after Add, so the array
                        // slot always matches the position of the new combo item.
                        comboBox_sas_select_device.Items.Add(combobox_item_name);

                        // save the index
                        multi_50530_sas_device_index_array[comboBox_sas_select_device.Items.Count - 1] = index;
                    }
                }

                // Setting SelectedIndex to 0 raises SelectedIndexChanged when the index actually
                // changes. With no usable devices the box stays empty and nothing is selected.
                if (comboBox_sas_select_device.Items.Count != 0) comboBox_sas_select_device.SelectedIndex = 0;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_refresh_select_device_combobox() exception!");
                return;
            }
        }

        /// <summary>
        /// Stores the chosen list position in pv_tech_static and sends only that parameter to the
        /// device currently selected in the sas panel.
        /// </summary>
        private void comboBox_sas_static_pvtech_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // While the first timer tick is filling the controls, selection changes come from
                // code, so nothing is stored or sent.
                if (multi_timer_first_tick) return;

                fg_sas_struct.pv_tech_static = comboBox_sas_static_pvtech.SelectedIndex;

                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.PV_TECH_STATIC, multi_50530_sas_selected_device_index);
            }
            catch
            {
                Debug.WriteLine("### Multi ### comboBox_sas_static_pvtech_SelectedIndexChanged() exception!");
                return;
            }
        }

        /// <summary>
        /// Lets through control keys such as Backspace, digits, '.' and ','. Setting Handled drops
        /// any other character before it reaches the box. Both separators are allowed because the
        /// setters replace GlobalVar.os_wrong_decimal_point with os_right_decimal_point before
        /// parsing, as the dynamic setter below does.
        /// </summary>
        private void textBox_sas_static_imp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '.') && (e.KeyChar != ','))
                e.Handled = true;
        }

        /// <summary>
        /// Enter commits the value. Handled together with SuppressKeyPress stops the key from being
        /// passed on to the text box.
        /// </summary>
        private void textBox_sas_static_imp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                multi_50530_sas_static_set_user_input(GlobalVar.FgSasUserInputType.IMPP_STATIC);
            }

        }

        /// <summary>
        /// Leaving the box commits it as well, so a value confirmed with Enter is applied again
        /// when focus moves on.
        /// </summary>
        private void textBox_sas_static_imp_Leave(object sender, EventArgs e)
        {
            multi_50530_sas_static_set_user_input(GlobalVar.FgSasUserInputType.IMPP_STATIC);
        }

        /// <summary>
        /// Same Enter-to-commit pattern for the Pmpp box.
        /// </summary>
        private void textBox_sas_static_pmp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                multi_50530_sas_static_set_user_input(GlobalVar.FgSasUserInputType.PMPP_STATIC);
            }
        }

        /// <summary>
        /// Same character filter as the Impp box.
        /// </summary>
        private void textBox_sas_static_pmp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '.') && (e.KeyChar != ','))
                e.Handled = true;
        }

        /// <summary>
        /// Commits Pmpp when focus leaves the box.
        /// </summary>
        private void textBox_sas_static_pmp_Leave(object sender, EventArgs e)
        {
            multi_50530_sas_static_set_user_input(GlobalVar.FgSasUserInputType.PMPP_STATIC);
        }

        /// <summary>
        /// Enter commits the maximum Umpp value; Leave below commits it again.
        /// </summary>
        private void textBox_sas_static_ump_max_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                multi_50530_sas_static_set_user_input(GlobalVar.FgSasUserInputType.UMPP_MAX_STATIC);
            }
        }

        private void textBox_sas_static_ump_max_Leave(object sender, EventArgs e)
        {
            multi_50530_sas_static_set_user_input(GlobalVar.FgSasUserInputType.UMPP_MAX_STATIC);
        }

        /// <summary>
        /// Enter commits the nominal Umpp value.
        /// </summary>
        private void textBox_sas_static_ump_nom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                multi_50530_sas_static_set_user_input(GlobalVar.FgSasUserInputType.UMPP_NOM_STATIC);
            }
        }

        private void textBox_sas_static_ump_nom_Leave(object sender, EventArgs e)
        {
            multi_50530_sas_static_set_user_input(GlobalVar.FgSasUserInputType.UMPP_NOM_STATIC);
        }

        /// <summary>
        /// Enter commits the minimum Umpp value.
        /// </summary>
        private void textBox_sas_static_ump_min_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                multi_50530_sas_static_set_user_input(GlobalVar.FgSasUserInputType.UMPP_MIN_STATIC);
            }
        }

        private void textBox_sas_static_ump_min_Leave(object sender, EventArgs e)
        {
            multi_50530_sas_static_set_user_input(GlobalVar.FgSasUserInputType.UMPP_MIN_STATIC);
        }

        /// <summary>
        /// Enter commits the static settle time.
        /// </summary>
        private void textBox_sas_static_setup_time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                multi_50530_sas_static_set_user_input(GlobalVar.FgSasUserInputType.SETTLE_TIME_STATIC);
            }
        }

        private void textBox_sas_static_setup_time_Leave(object sender, EventArgs e)
        {
            multi_50530_sas_static_set_user_input(GlobalVar.FgSasUserInputType.SETTLE_TIME_STATIC);
        }

        /// <summary>
        /// Enter commits the static test time, which multi_sas_is_user_input_ok requires to be
        /// nonzero in static mode.
        /// </summary>
        private void textBox_sas_static_testing_time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                multi_50530_sas_static_set_user_input(GlobalVar.FgSasUserInputType.TEST_TIME_STATIC);
            }
        }

        private void textBox_sas_static_testing_time_Leave(object sender, EventArgs e)
        {
            multi_50530_sas_static_set_user_input(GlobalVar.FgSasUserInputType.TEST_TIME_STATIC);
        }

        /// <summary>
        /// Each of the three Umpp enable checkboxes copies its state into fg_sas_struct and sends
        /// that single flag to the selected device. At least one of them must be on for a static
        /// test to count in multi_50530_sas_at_least_one_test_item_checked.
        /// </summary>
        private void checkBox_sas_static_enable_ump_max_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;

            fg_sas_struct.enable_umpp_max_static = checkBox_sas_static_enable_ump_max.Checked;

            multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_UMPP_MAX_STATIC, multi_50530_sas_selected_device_index);
        }

        private void checkBox_sas_static_enable_ump_nom_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;

            fg_sas_struct.enable_umpp_nom_static = checkBox_sas_static_enable_ump_nom.Checked;

            multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_UMPP_NOM_STATIC, multi_50530_sas_selected_device_index);
        }

        private void checkBox_sas_static_enable_ump_min_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;

            fg_sas_struct.enable_umpp_min_static = checkBox_sas_static_enable_ump_min.Checked;

            multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_UMPP_MIN_STATIC, multi_50530_sas_selected_device_index);
        }

        /// <summary>
        /// Rebuilds the static grid as eight rows. Each row holds the enable flag from
        /// fg_sas_struct.enable_percent_static[i], the percentage label from
        /// GlobalVar.multi_50530_sas_static_percentage_array[i], and N/A in all three result
        /// columns.
        /// </summary>
        private void multi_50530_sas_init_static_dataGridView()
        {
            try
            {
                dataGridView_sas_static.Rows.Clear();
                dataGridView_sas_static.Refresh();

                // After Clear, Rows[0] exists only as the new-row placeholder while
                // AllowUserToAddRows is true. It is switched on so the placeholder can be cloned
                // as a template, then switched off again so users cannot add rows.
                dataGridView_sas_static.AllowUserToAddRows = true;

                int i = 0;

                for (i = 0; i < 8; i++)
                {
                    DataGridViewRow row = (DataGridViewRow)dataGridView_sas_static.Rows[0].Clone();

                    row.Cells[0].Value = fg_sas_struct.enable_percent_static[i];
                    row.Cells[1].Value = GlobalVar.multi_50530_sas_static_percentage_array[i] + " %";
                    row.Cells[2].Value = "N/A";
                    row.Cells[3].Value = "N/A";
                    row.Cells[4].Value = "N/A";

                    dataGridView_sas_static.Rows.Add(row);
                }

                dataGridView_sas_static.AllowUserToAddRows = false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_init_static_dataGridView() exception!");
                return;
            }
        }

        /// <summary>
        /// Replaces each of the 50 entries of GlobalVar.multi_50530_sas_dynamic_et_para_list_array
        /// with a new empty list, one per dynamic test slot. The grid itself is not changed here.
        /// Any lists held before are dropped.
        /// </summary>
        private void multi_50530_sas_init_dynamic_dataGridView()
        {
            try
            {
                for (int i = 0; i < 50; i++)
                {
                    GlobalVar.multi_50530_sas_dynamic_et_para_list_array[i] = new List<SasDynamicEtParameters>();
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_init_dynamic_dataGridView() exception!");
                return;
            }
        }

        /// <summary>
        /// Writes the checkbox state into column 0 of every static row. Each write raises
        /// CellValueChanged, so dataGridView_sas_static_CellValueChanged updates
        /// enable_percent_static and sends ENABLE_PERCENT_STATIC once for each row, eight sends in
        /// all.
        /// </summary>
        private void checkBox_sas_static_select_all_percentage_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick) return;

                foreach (DataGridViewRow r in dataGridView_sas_static.Rows)
                {
                    r.Cells[0].Value = checkBox_sas_static_select_all_percentage.Checked;
                }

                // RefreshEdit redraws a cell that is being edited, so it shows the value set above
                // instead of its pending edit.
                dataGridView_sas_static.RefreshEdit();
            }
            catch
            {
                Debug.WriteLine("### Multi ### checkBox_sas_static_select_all_percentage_CheckedChanged() exception!");
                return;
            }
        }

        /// <summary>
        /// Only column 0, the enable checkbox, is mapped back into fg_sas_struct. Edits to other
        /// columns are ignored.
        /// </summary>
        private void dataGridView_sas_static_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //  while doing timer loop, return
            if (multi_timer_first_tick) return;

            try
            {
                if (e.ColumnIndex == 0)
                {
                    bool fg_temp = false;

                    // The cast requires a bool value; a null or other type throws, and the catch
                    // only logs it.
                    if ((bool)dataGridView_sas_static[e.ColumnIndex, e.RowIndex].Value) fg_temp = true;
                    else fg_temp = false;

                    // The row index is used directly as the percentage slot, which relies on the
                    // grid rows staying in the order built by
                    // multi_50530_sas_init_static_dataGridView.
                    int t = e.RowIndex;

                    fg_sas_struct.enable_percent_static[t] = fg_temp;
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_PERCENT_STATIC, multi_50530_sas_selected_device_index);
                }

            }
            catch
            {
                Debug.WriteLine("### Multi ### dataGridView_sas_static_CellValueChanged() exception!");
                return;
            }
        }

        /// <summary>
        /// A checkbox click only marks the cell dirty. Committing here makes CellValueChanged fire
        /// at the click instead of when the cell loses focus.
        /// </summary>
        private void dataGridView_sas_static_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;

            dataGridView_sas_static.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Sets the enabled state of the report button, the three tabs and the start and stop
        /// picture buttons from fg_is_running. While a test runs, only stop is active. When idle,
        /// stop is off and start is active unless multi_access_mode is READ_ONLY.
        /// </summary>
        private void multi_50530_sas_set_tabPage_button_textbox_enable()
        {
            button_sas_create_report.Enabled = !fg_is_running;

            // disable tabcontrol change
            tabControl_sas.TabPages["tabPage_sas_static"].Enabled = !fg_is_running;
            tabControl_sas.TabPages["tabPage_sas_dynamic"].Enabled = !fg_is_running;
            tabControl_sas.TabPages["tabPage_sas_options"].Enabled = !fg_is_running;

            // disable button
            if (fg_is_running)
            {
                pictureBox_sas_start.Enabled = false;
                pictureBox_sas_start.Image = Properties.Resources.button_play_grey_x48;
                pictureBox_sas_stop.Enabled = true;
                pictureBox_sas_stop.Image = Properties.Resources.button_stop_light_red_x48;
            }
            else
            {
                if (multi_access_mode == (int)GlobalVar.Multi_Winform_Access_Control.READ_ONLY)
                {
                    pictureBox_sas_start.Enabled = false;
                    pictureBox_sas_start.Image = Properties.Resources.button_play_grey_x48;
                }
                else
                {
                    pictureBox_sas_start.Enabled = true;
                    pictureBox_sas_start.Image = Properties.Resources.button_play_light_green_x48;
                }

                pictureBox_sas_stop.Enabled = false;
                pictureBox_sas_stop.Image = Properties.Resources.button_stop_solid_grey_x48;
            }
        }

        /// <summary>
        /// The static tab selects static mode and the dynamic tab selects dynamic mode; any other
        /// tab, such as options, counts as static. The result is sent as USER_SELECT_STATIC to the
        /// selected device.
        /// </summary>
        private void tabControl_sas_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;

            if (tabControl_sas.SelectedTab == tabControl_sas.TabPages["tabPage_sas_static"])
                fg_sas_struct.user_select_static = true;
            else if (tabControl_sas.SelectedTab == tabControl_sas.TabPages["tabPage_sas_dynamic"])
                fg_sas_struct.user_select_static = false;
            else
                fg_sas_struct.user_select_static = true;

            multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.USER_SELECT_STATIC, multi_50530_sas_selected_device_index);
        }

        /// <summary>
        /// Dynamic counterpart of the static pv-tech selector: stores the index in pv_tech_dynamic
        /// and sends that one parameter.
        /// </summary>
        private void comboBox_sas_dynamic_pvtech_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick) return;

                fg_sas_struct.pv_tech_dynamic = comboBox_sas_dynamic_pvtech.SelectedIndex;

                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.PV_TECH_DYNAMIC, multi_50530_sas_selected_device_index);
            }
            catch
            {
                Debug.WriteLine("### Multi ### comboBox_sas_dynamic_pvtech_SelectedIndexChanged() exception!");
                return;
            }
        }

        /// <summary>
        /// Returns false, after showing an out-of-range message, when the fill-factor check for
        /// Impp or Umpp rejects the value. Any other type is logged and accepted with true. An
        /// exception returns false without any message.
        /// </summary>
        private bool multi_50530_sas_dynamic_check_input(GlobalVar.FgSasUserInputType type, float value, int setup_time)
        {
            try
            {
                bool r;

                switch (type)
                {
                    case GlobalVar.FgSasUserInputType.IMPP_DYNAMIC:
                        r = multi_50530_sas_dynamic_check_imp_with_fill_factor(value);

                        if (!r)
                        {
                            string str = GlobalVar.language_general_error_value_out_of_range;

                            MessageBox.Show(str);

                            return false;
                        }

                        break;

                    case GlobalVar.FgSasUserInputType.UMPP_DYNAMIC:
                        r = multi_50530_sas_dynamic_check_ump_with_fill_factor(value);

                        if (!r)
                        {
                            string str = GlobalVar.language_general_error_value_out_of_range;

                            MessageBox.Show(str);

                            return false;
                        }

                        break;

                    default:
                        Debug.WriteLine("### Multi ### multi_50530_sas_dynamic_check_input() error!");
                        break;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_dynamic_check_input() exception!");
                return false;
            }
        }

        /// <summary>
        /// Shared commit path for the dynamic Impp, Umpp and settle-time boxes. The text is
        /// normalized and parsed, then stored in fg_sas_struct, and the box is rewritten from the
        /// stored value. Only a value that passes is sent to the selected device. If the wrong
        /// separator is ',' and the right one '.', typing 12,5 parses as 12.5.
        /// </summary>
        private void multi_50530_sas_dynamic_set_user_input(GlobalVar.FgSasUserInputType type)
        {
            string local_str_temp = "";
            string local_str_origin = "";
            bool ok = true;
            string str_temp = "";
            float f_temp = 0;

            try
            {
                switch (type)
                {
                    case GlobalVar.FgSasUserInputType.IMPP_DYNAMIC:
                        local_str_origin = textBox_sas_dynamic_imp.Text;
                        local_str_temp = local_str_origin.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            f_temp = (float)Convert.ToDouble(local_str_temp);
                        }
                        catch
                        {
                            str_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_50530_sas_nominal_current, fg_sas_struct.impp_dynamic);
                            textBox_sas_dynamic_imp.Text = str_temp;

                            return;
                        }

                        ok = multi_50530_sas_dynamic_check_input(type, f_temp, 0);

                        // On a rejected value the field keeps its old value, the box is reset to
                        // it, and ok stays false, so the send at the end is skipped.
                        if (ok) fg_sas_struct.impp_dynamic = f_temp;

                        str_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_50530_sas_nominal_current, fg_sas_struct.impp_dynamic);
                        textBox_sas_dynamic_imp.Text = str_temp;

                        break;

                    case GlobalVar.FgSasUserInputType.UMPP_DYNAMIC:
                        local_str_origin = textBox_sas_dynamic_ump.Text;
                        local_str_temp = local_str_origin.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);

                        try
                        {
                            f_temp = (float)Convert.ToDouble(local_str_temp);
                        }
                        catch
                        {
                            str_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_50530_sas_nominal_voltage, fg_sas_struct.umpp_dynamic);
                            textBox_sas_dynamic_ump.Text = str_temp;

                            return;
                        }

                        ok = multi_50530_sas_dynamic_check_input(type, f_temp, 0);

                        if (ok) fg_sas_struct.umpp_dynamic = f_temp;

                        str_temp = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_50530_sas_nominal_voltage, fg_sas_struct.umpp_dynamic);
                        textBox_sas_dynamic_ump.Text = str_temp;

                        break;

                    // The settle time must parse as an integer. After separator replacement, text
                    // such as 5.0 or an empty box still fails Convert.ToInt32, which shows the
                    // integer error and restores the old value. No range check is applied, so a
                    // negative number is stored.
                    case GlobalVar.FgSasUserInputType.SETTLE_TIME_DYNAMIC:
                        int i_temp = 0;
                        local_str_origin = textBox_sas_dynamic_setup_time.Text;
                        local_str_temp = local_str_origin.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);


                        try
                        {
                            i_temp = Convert.ToInt32(local_str_temp);
                        }
                        catch
                        {
                            MessageBox.Show(GlobalVar.language_fg_integerErr);

                            textBox_sas_dynamic_setup_time.Text = fg_sas_struct.settle_time_dynamic.ToString();

                            return;
                        }

                        fg_sas_struct.settle_time_dynamic = i_temp;

                        // When the dynamic setting file exists, it is read again with the new
                        // settle time already stored. The box is filled afterwards, so it shows
                        // the field as it stands after that read.
                        if (File.Exists(fg_sas_struct.setting_file_name_dynamic)) multi_50530_sas_dynamic_read_setting_file_for_settle_time(fg_sas_struct.setting_file_name_dynamic);

                        textBox_sas_dynamic_setup_time.Text = fg_sas_struct.settle_time_dynamic.ToString();

                        break;

                    default:
                        Debug.WriteLine("### Multi ### multi_50530_sas_dynamic_set_user_input() error!");
                        break;
                }

                // ok is true for settle time and for unknown types as well, so those paths always
                // send the parameter.
                if (ok) multi_50530_sas_set_one_parameter(type, multi_50530_sas_selected_device_index);

            }
            catch
            {
                // The logged name differs from this method's name, so search for both when tracing
                // this message.
                Debug.WriteLine("### Multi ### multi_50530_sas_static_set_user_input() exception!");
                return;
            }
        }

        /// <summary>
        /// Enter commits the dynamic Impp value through the shared setter; Leave below commits it
        /// again.
        /// </summary>
        private void textBox_sas_dynamic_imp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                multi_50530_sas_dynamic_set_user_input(GlobalVar.FgSasUserInputType.IMPP_DYNAMIC);
            }
        }

        private void textBox_sas_dynamic_imp_Leave(object sender, EventArgs e)
        {
            multi_50530_sas_dynamic_set_user_input(GlobalVar.FgSasUserInputType.IMPP_DYNAMIC);
        }

        /// <summary>
        /// Enter commits the dynamic Umpp value.
        /// </summary>
        private void textBox_sas_dynamic_ump_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                multi_50530_sas_dynamic_set_user_input(GlobalVar.FgSasUserInputType.UMPP_DYNAMIC);
            }
        }

        private void textBox_sas_dynamic_ump_Leave(object sender, EventArgs e)
        {
            multi_50530_sas_dynamic_set_user_input(GlobalVar.FgSasUserInputType.UMPP_DYNAMIC);
        }

        /// <summary>
        /// Enter commits the dynamic settle time.
        /// </summary>
        private void textBox_sas_dynamic_setup_time_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                multi_50530_sas_dynamic_set_user_input(GlobalVar.FgSasUserInputType.SETTLE_TIME_DYNAMIC);
            }
        }

        private void textBox_sas_dynamic_setup_time_Leave(object sender, EventArgs e)
        {
            multi_50530_sas_dynamic_set_user_input(GlobalVar.FgSasUserInputType.SETTLE_TIME_DYNAMIC);
        }

        /// <summary>
        /// Checks whether there is anything to test and also sets the test mode on every checked,
        /// connected device. Static takes priority: any enabled percentage with at least one Umpp
        /// enable on sets user_select_static to true for those devices and returns true. Only after
        /// that fails are the 50 dynamic flags checked, and the first enabled one sets dynamic
        /// mode. If neither applies, it returns false.
        /// </summary>
        private bool multi_50530_sas_at_least_one_test_item_checked()
        {
            int index = 0;

            try
            {
                for (int i = 0; i < 8; i++)
                {
                    if (fg_sas_struct.enable_percent_static[i])
                    {
                        // The condition does not depend on i. If all three Umpp enables are off,
                        // every enabled percentage is passed over, and the dynamic tests are
                        // checked even when the static tab is selected.
                        if (fg_sas_struct.enable_umpp_max_static || fg_sas_struct.enable_umpp_nom_static || fg_sas_struct.enable_umpp_min_static)
                        {
                            foreach (DataGridViewRow r in dataGridView_multi.Rows)
                            {
                                if (r.Tag == null) break;

                                index = (int)r.Tag;

                                if (index == 9999) continue; // empty

                                // skip disconnected device
                                if (GlobalVar.mDeviceInfo.getDisconnect(index)) continue;

                                if (Convert.ToBoolean(r.Cells[0].Value)) // check if checkBox is selected or not. 0 is selected
                                {
                                    // This overwrites the mode chosen by tab selection, so the
                                    // mode actually sent follows the enabled items and not the tab
                                    // shown.
                                    fg_sas_struct.user_select_static = true;
                                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.USER_SELECT_STATIC, index);
                                }
                            }

                            return true;
                        }
                    }
                }

                for (int k = 0; k < 50; k++)
                {
                    if (fg_sas_struct.enable_test_dynamic[k])
                    {
                        foreach (DataGridViewRow r in dataGridView_multi.Rows)
                        {
                            if (r.Tag == null) break;

                            index = (int)r.Tag;

                            if (index == 9999) continue; // empty

                            // skip disconnected device
                            if (GlobalVar.mDeviceInfo.getDisconnect(index)) continue;

                            if (Convert.ToBoolean(r.Cells[0].Value)) // check if checkBox is selected or not. 0 is selected
                            {
                                fg_sas_struct.user_select_static = false;
                                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.USER_SELECT_STATIC, index);
                            }
                        }

                        return true;
                    }
                }
            }
            catch
            {
                // The logged name differs from this method's name; the failure returns false,
                // which the start handler reports as no test item checked.
                Debug.WriteLine("### Multi ### multi_50530_sas_static_set_user_input() exception!");
                return false;
            }

            return false;
        }

        /// <summary>
        /// Checks only for zero values, using the mode in user_select_static. Static mode needs a
        /// nonzero Impp and test time, at least one nonzero Umpp, and a nonzero value for each
        /// enabled Umpp. Dynamic mode needs nonzero Impp and Umpp. Negative values pass. If an
        /// exception occurs, whatever result was reached so far is returned.
        /// </summary>
        private bool multi_sas_is_user_input_ok()
        {
            bool success = true;

            try
            {

                if (fg_sas_struct.user_select_static)
                {
                    if (0.0f == fg_sas_struct.impp_static) success = false;

                    if (0.0f == fg_sas_struct.umpp_max_static && 0.0f == fg_sas_struct.umpp_nom_static && 0.0f == fg_sas_struct.umpp_min_static) success = false;

                    if (fg_sas_struct.test_time_static == 0) success = false;

                    if (fg_sas_struct.enable_umpp_max_static && 0.0f == fg_sas_struct.umpp_max_static) success = false;

                    if (fg_sas_struct.enable_umpp_nom_static && 0.0f == fg_sas_struct.umpp_nom_static) success = false;

                    if (fg_sas_struct.enable_umpp_min_static && 0.0f == fg_sas_struct.umpp_min_static) success = false;
                }
                else
                {
                    if (0.0f == fg_sas_struct.impp_dynamic) success = false;
                    if (0.0f == fg_sas_struct.umpp_dynamic) success = false;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_sas_is_user_input_ok() exception!");
            }

            return success;
        }

        /// <summary>
        /// Order matters. First the zero check, then the focus moves that commit pending text, then
        /// the item check that also sets each device's mode, then the optional copy to all devices,
        /// and finally the nominal check. Any failed check shows its message and returns before
        /// multi_start_handler runs.
        /// </summary>
        private void pictureBox_sas_start_Click(object sender, EventArgs e)
        {
            bool success = multi_sas_is_user_input_ok();

            if (!success)
            {
                MessageBox.Show(GlobalVar.language_fg_err_mpp_input_zero);
                return;
            }

            // move forcus from textbox at first
            textBox_sas_static_testing_time.Focus();
            // Moving focus raises Leave on the control losing it. That runs the box's commit
            // handler, so typed text not yet confirmed with Enter is applied before the item and
            // nominal checks.
            textBox_sas_static_setup_time.Focus();
            pictureBox_sas_start.Focus();

            success = multi_50530_sas_at_least_one_test_item_checked();

            if (!success)
            {
                MessageBox.Show(GlobalVar.language_multi_sas_check_at_least_one);
                return;
            }

            // The copy happens before the nominal check, so the other devices already hold the new
            // settings even if that check then fails.
            if (fg_sas_struct.same_setting) multi_50530_sas_apply_same_setting_to_all_devices();

            // compare new input Imax and Pnenn to original setting, if too large for device, pop-up error and return.
            success = multi_50530_sas_check_input_nominal();

            if (!success)
            {
                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                return;
            }

            multi_sas_previous_row_index = 999; // 999 is for init index

            multi_start_handler();


            // The three chart buttons are enabled once multi_start_handler returns and stay
            // enabled after stop.
            button_sas_show_vi.Enabled = true;
            button_sas_show_pv.Enabled = true;
            button_sas_show_efficiency.Enabled = true;
        }

        /// <summary>
        /// After multi_stop_handler, the running status of the selected device is read up to ten
        /// times, each time after GlobalVar.sleep_with_doevent(100, 50), and the loop ends as soon
        /// as it reports stopped. Only the selected device is polled. If it still reports running
        /// after ten reads, the refresh and loading-window steps run anyway.
        /// </summary>
        private void pictureBox_sas_stop_Click(object sender, EventArgs e)
        {
            try
            {
                multi_stop_handler();

                // confirm the selected machine is stopped, then close the loading winform
                for (int i = 0; i < 10; i++)
                {
                    GlobalVar.sleep_with_doevent(100, 50);

                    FgSasTestStatus sasTestStatus_local = GlobalVar.mDeviceInfo.fg_sas_get_test_status_struct(multi_50530_sas_selected_device_index);
                    multi_50530_sas_status_running = sasTestStatus_local.running;

                    if (!multi_50530_sas_status_running) break;
                }

                multi_50530_sas_refresh_device_status_parameters();
                multi_50530_sas_refresh_device_status_ui();
                multi_sas_show_hide_loading_winform();
            }
            catch
            {
                Debug.WriteLine("### Multi ### pictureBox_sas_stop_Click() exception!");
                return;
            }
        }

        /// <summary>
        /// Walks the devices in combo order through multi_50530_sas_device_index_array and returns
        /// true at the first one reporting running. With an empty list it returns false, and an
        /// exception also yields false.
        /// </summary>
        private bool multi_50530_sas_at_least_one_device_running()
        {
            bool running = false;

            try
            {
                for (int i = 0; i < comboBox_sas_select_device.Items.Count; i++)
                {
                    FgSasTestStatus sasTestStatus_local = GlobalVar.mDeviceInfo.fg_sas_get_test_status_struct(multi_50530_sas_device_index_array[i]);
                    running = sasTestStatus_local.running;

                    if (running)
                        return true;
                }

                return false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_at_least_one_device_running() exception!");
                return false;
            }
        }

        /// <summary>
        /// Writes the current panel settings to every device in the selector except the selected
        /// one. An exception ends the loop, so devices later in the list are left unchanged.
        /// </summary>
        private void multi_50530_sas_apply_same_setting_to_all_devices()
        {
            try
            {
                int device_index = 0;

                for (int i = 0; i < comboBox_sas_select_device.Items.Count; i++)
                {
                    device_index = multi_50530_sas_device_index_array[i];

                    if (device_index == multi_50530_sas_selected_device_index) continue;

                    multi_50530_sas_write_current_setting_to_specific_device(device_index);
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_50530_sas_apply_same_setting_to_all_devices() exception!");
                return;
            }
        }

        /// <summary>
        /// Returns the largest of the three static Umpp values whether or not each one is enabled.
        /// For example, max 40, nom 32 and min 45 give 45. A value replaces the running result only
        /// when it is strictly greater.
        /// </summary>
        private float multi_sas_get_max_static_ump()
        {
            float f_temp = fg_sas_struct.umpp_max_static;
            if (fg_sas_struct.umpp_nom_static > f_temp) f_temp = fg_sas_struct.umpp_nom_static;
            if (fg_sas_struct.umpp_min_static > f_temp) f_temp = fg_sas_struct.umpp_min_static;

            return f_temp;
        }

    }
}
