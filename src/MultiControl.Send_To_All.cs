/*
 * Sends the function-generator workflow to the devices in dataGridView_multi and shows the results
 * in the form. Every bulk operation walks the grid the same way: it stops at the first row with no
 * Tag, skips rows tagged 9999 and disconnected devices, and acts only on rows whose check column
 * converts to true. Several operations run separate passes, so a check that fails on any device
 * aborts before any device is changed. Presets are written as registers between two remote calls,
 * setups are loaded, started or stopped per device, and the shared fields fg_feature_type and
 * fg_is_running record what was chosen and whether a run is active. The DIN EN 50530 helpers read
 * the selected device's record into fields that a second method formats into labels, and the SAS
 * helpers push one parameter to one or all devices and copy the working settings into a backup.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;


namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Selects the tab page and feature type given by fg_50530_config_selected_tabpage and
        /// stores that feature type on each eligible checked device. It then writes the configured
        /// presets into that device's registers, between two calls to
        /// multi_remote_on_off_for_all_checked_devices.
        /// </summary>
        private void fg_set_config_setting_to_device()
        {
            byte[] WrtBuf = new byte[512];
            UInt16 startaddress = 0;
            float vol = 0;
            float cur = 0;
            float pow = 0;
            float res = 0;
            // Holds the current row's Tag, used as the device index in every mDeviceInfo and
            // register call of both grid passes.
            int row_tag = 0;

            try
            {
                // An unmatched value only logs. In that case fg_feature_type and the selected tab
                // keep their previous values, and that old feature type is what the loops below
                // store on the devices.
                switch (fg_50530_config_selected_tabpage)
                {
                    // Each case pairs a tab page looked up by string key with the matching feature
                    // type. The keys must equal the Name of the pages in tabControl_FG.
                    case (int)GlobalVar.FG_Selected_TabPage.SINE:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_sine"];
                        fg_feature_type = GlobalVar.FgFeatureType.SINE;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.TRIANGLE:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_triangle"];
                        fg_feature_type = GlobalVar.FgFeatureType.TRIANGLE;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.RECTANGLE:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_rectangle"];
                        fg_feature_type = GlobalVar.FgFeatureType.RECTANGLE;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.TRAPEZOID:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_trapezoid"];
                        fg_feature_type = GlobalVar.FgFeatureType.TRAPEZOID;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.DIN:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_din40839"];
                        fg_feature_type = GlobalVar.FgFeatureType.DIN40839;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.DIN_EN_50530:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_din_en_50530"];
                        fg_feature_type = GlobalVar.FgFeatureType.DIN_EN_50530;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.ARBITRARY:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_arbitrary"];
                        fg_feature_type = GlobalVar.FgFeatureType.ARBITRARY;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.RAMP:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_ramp"];
                        fg_feature_type = GlobalVar.FgFeatureType.RAMP;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.XY_TABLE:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_xyTable"];
                        fg_feature_type = GlobalVar.FgFeatureType.XY_TABLE;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.PV_TABLE:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_pvTable"];
                        fg_feature_type = GlobalVar.FgFeatureType.PV_TABLE;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.FC_TABLE:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_fcTable"];
                        fg_feature_type = GlobalVar.FgFeatureType.FC_TABLE;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.BATTERY:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_battery"];
                        fg_feature_type = GlobalVar.FgFeatureType.BATTERY;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.SEQUENCE:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_sequence"];
                        fg_feature_type = GlobalVar.FgFeatureType.SEQUENCE;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.MPPT:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_mppt"];
                        fg_feature_type = GlobalVar.FgFeatureType.MPPT;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.LOGGING:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_logging"];
                        fg_feature_type = GlobalVar.FgFeatureType.LOGGING;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.SANDIA:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_sandia"];
                        fg_feature_type = GlobalVar.FgFeatureType.SANDIA;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.SAS:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_sas"];
                        fg_feature_type = GlobalVar.FgFeatureType.SAS;
                        break;
                    case (int)GlobalVar.FG_Selected_TabPage.AUTOMOTIVE:
                        tabControl_FG.SelectedTab = this.tabControl_FG.TabPages["tabPage_automotive"];
                        fg_feature_type = GlobalVar.FgFeatureType.AUTOMOTIVE;
                        break;
                    default:
                        Debug.WriteLine("### Multi ### tabControl1_SelectedIndexChanged() fg_feature_type error 1!");
                        break;
                }
                // First pass: stamps the chosen feature type on each eligible device before the
                // first remote call.
                foreach (DataGridViewRow r in dataGridView_multi.Rows)
                {
                    // A null Tag ends the walk with break, not continue, so any rows below the
                    // first untagged row are never visited.
                    if (r.Tag == null)
                    {
                        break;
                    }
                    // Unboxing with (int) throws InvalidCastException if a Tag holds anything
                    // other than an int. The catch below then logs, and the whole operation ends.
                    row_tag = (int)r.Tag;
                    // Rows tagged 9999 are passed over, so no device call is ever made with that
                    // tag.
                    if (9999 == row_tag)
                    {
                        continue;
                    }
                    // Disconnected devices are skipped before their check box is read.
                    if (GlobalVar.mDeviceInfo.getDisconnect(row_tag)) continue;
                    // Convert.ToBoolean turns the check cell into the selection. A null cell value
                    // converts to false, so a box that was never touched counts as unticked.
                    if (Convert.ToBoolean(r.Cells[(int)GlobalVar.DataGridViewMulti.DataGridViewMulti_Check].Value))
                    {
                        GlobalVar.mDeviceInfo.set_fg_feature_type(row_tag, (int)fg_feature_type);
                    }
                }
                // The register writes below sit between this call with 0xFF00 and the closing call
                // with 0. The writes go ahead whatever this call returns.
                bool remote_result = multi_remote_on_off_for_all_checked_devices(0xFF00);
                // A 20 ms pause on the calling thread separates the remote call from the first
                // register write.
                Thread.Sleep(20);
                foreach (DataGridViewRow r in dataGridView_multi.Rows)
                {
                    if (r.Tag == null)
                    {
                        break;
                    }
                    row_tag = (int)r.Tag;
                    if (9999 == row_tag)
                    {
                        continue;
                    }
                    if (GlobalVar.mDeviceInfo.getDisconnect(row_tag)) continue;
                    if (Convert.ToBoolean(r.Cells[(int)GlobalVar.DataGridViewMulti.DataGridViewMulti_Check].Value))
                    {
                        GlobalVar.mDeviceInfo.set_fg_feature_type(row_tag, (int)fg_feature_type);
                        // This device's nominal ratings are the reference that each configured
                        // preset is converted against. The same preset can therefore give a
                        // different register value on devices with different ratings.
                        vol = GlobalVar.mDeviceInfo.getNominalVoltage(row_tag);
                        cur = GlobalVar.mDeviceInfo.getNominalCurrent(row_tag);
                        pow = GlobalVar.mDeviceInfo.getNominalPower(row_tag);
                        res = GlobalVar.mDeviceInfo.getNominalResistanceMax(row_tag);

                        // Source-side presets go to four consecutive addresses: voltage to 500,
                        // current to 501, power to 502 and resistance to 503. Each value is
                        // converted with RealValueToPercentValue against the matching nominal
                        // value.
                        startaddress = 500;
                        UInt16 tmp = GlobalVar.RealValueToPercentValue(fg_50530_config_preset_v, vol);
                        bool result = GlobalVar.write_single_register(row_tag, tmp, startaddress);    //start address = 500
                        // A failed write is only logged. The remaining registers and devices are
                        // still written.
                        if (!result) Debug.WriteLine("### Multi ### fg_read_setting_from_config_file() MOD_ADDR_SET_VOL reply error!");
                        startaddress = 501;
                        tmp = GlobalVar.RealValueToPercentValue(fg_50530_config_preset_a_ps, cur);

                        result = GlobalVar.write_single_register(row_tag, tmp, startaddress);    //start address = 501
                        if (!result) Debug.WriteLine("### Multi ### fg_read_setting_from_config_file() MOD_ADDR_SET_CUR reply error!");
                        startaddress = 502;
                        tmp = GlobalVar.RealValueToPercentValue(fg_50530_config_preset_w_ps, pow);

                        result = GlobalVar.write_single_register(row_tag, tmp, startaddress);    //start address = 502
                        if (!result) Debug.WriteLine("### Multi ### fg_read_setting_from_config_file() MOD_ADDR_SET_POW reply error!");
                        startaddress = 503;
                        tmp = GlobalVar.RealValueToPercentValue(fg_50530_config_preset_r_ps, res);

                        result = GlobalVar.write_single_register(row_tag, tmp, startaddress);    //start address = 503
                        if (!result) Debug.WriteLine("### Multi ### fg_read_setting_from_config_file() MOD_ADDR_SET_RES reply error!");

                        // fg_psb_negative_support is a single form field, so either every checked
                        // device also gets the _el presets or none does. These are current at 499,
                        // power at 498 and resistance at 504, converted against the same nominal
                        // current, power and resistance as the source values.
                        if (fg_psb_negative_support)
                        {
                            startaddress = 499;
                            tmp = GlobalVar.RealValueToPercentValue(fg_50530_config_preset_a_el, cur);

                            result = GlobalVar.write_single_register(row_tag, tmp, startaddress);    //start address = 499
                            if (!result) Debug.WriteLine("### Multi ### fg_read_setting_from_config_file() MOD_ADDR_SET_CUR_SINK reply error!");
                            startaddress = 498;
                            tmp = GlobalVar.RealValueToPercentValue(fg_50530_config_preset_w_el, pow);

                            result = GlobalVar.write_single_register(row_tag, tmp, startaddress);    //start address = 498
                            if (!result) Debug.WriteLine("### Multi ### fg_read_setting_from_config_file() MOD_ADDR_SET_POW_SINK reply error!");
                            startaddress = 504;
                            tmp = GlobalVar.RealValueToPercentValue(fg_50530_config_preset_r_el, res);

                            result = GlobalVar.write_single_register(row_tag, tmp, startaddress);    //start address = 504
                            if (!result) Debug.WriteLine("### Multi ### fg_read_setting_from_config_file() MOD_ADDR_SET_RES_SINK reply error!");
                        }
                    }
                }
                // This closing call with 0 runs once every device has been written. If an
                // exception escapes earlier, the catch only logs, this call is skipped, and later
                // devices stay unwritten.
                remote_result = multi_remote_on_off_for_all_checked_devices(0);
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_set_config_setting_to_device() exception!");
            }
        }

        /// <summary>
        /// Copies the selected device's EN 50530 record into the form's result fields and updates
        /// the record counter label. While a run is active, the measured and MPP values come from
        /// the _sw record instead. Efficiency, record count, data array and efficiency_running
        /// always come from the first record.
        /// </summary>
        private void fg_en50530_refresh_device_measurements()
        {
            try
            {
                // Everything is read from the device at selected_device_index. Other checked
                // devices in the grid are not read.
                FgEn50530RecordResult r = GlobalVar.mDeviceInfo.fg_get_pv_record_result_structure(selected_device_index);
                fg_50530_result_measure_voltage = r.u_ist;
                fg_50530_result_measure_current = r.i_ist;
                fg_50530_result_measure_power = r.p_ist;
                fg_50530_result_measure_energy = r.energy_ist;
                fg_50530_result_calculate_voltage = r.u_mpp;
                fg_50530_result_calculate_current = r.i_mpp;
                fg_50530_result_calculate_power = r.p_mpp;
                fg_50530_result_calculate_energy = r.energy_mpp;
                fg_50530_result_efficiency = r.efficiency;
                fg_pv_record_count_total = r.pv_record_read_ok_count_total;
                fg_pv_record_data_array = r.pv_record_data_array;
                fg_50530_efficiency_running = r.efficiency_running;
                // fg_is_running is set by multi_send_start_to_all and cleared by
                // multi_send_stop_to_all. While it is true, the eight measured and MPP fields are
                // overwritten from fg_get_pv_record_result_structure_sw for the same device.
                if (fg_is_running)
                {
                    FgEn50530RecordResult r_sw = GlobalVar.mDeviceInfo.fg_get_pv_record_result_structure_sw(selected_device_index);
                    fg_50530_result_measure_voltage = r_sw.u_ist;
                    fg_50530_result_measure_current = r_sw.i_ist;
                    fg_50530_result_measure_power = r_sw.p_ist;
                    fg_50530_result_measure_energy = r_sw.energy_ist;
                    fg_50530_result_calculate_voltage = r_sw.u_mpp;
                    fg_50530_result_calculate_current = r_sw.i_mpp;
                    fg_50530_result_calculate_power = r_sw.p_mpp;
                    fg_50530_result_calculate_energy = r_sw.energy_mpp;
                }
                // Only the counter label is set here. The value labels are filled by
                // fg_en50530_refresh_device_measurements_ui from the fields just assigned.
                label_record_counter_number.Text = fg_pv_record_count_total.ToString();
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_en50530_refresh_device_measurements() exception!");
            }
        }

        /// <summary>
        /// Formats the result fields into the measured, calculated and efficiency labels. Voltage,
        /// current and power use the multi_nominal_* values for formatting, while energy and
        /// efficiency pass 0 as the nominal.
        /// </summary>
        private void fg_en50530_refresh_device_measurements_ui()
        {
            try
            {
                // Measured values come first, then the calculated MPP values with the same output
                // types and nominal references.
                label_en50530_measure_V_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_50530_result_measure_voltage);
                label_en50530_measure_A_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_50530_result_measure_current);
                label_en50530_measure_W_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_50530_result_measure_power);
                label_en50530_measure_E_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_50530_result_measure_energy);

                label_en50530_calculate_V_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_50530_result_calculate_voltage);
                label_en50530_calculate_A_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_50530_result_calculate_current);
                label_en50530_calculate_W_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_50530_result_calculate_power);
                label_en50530_calculate_E_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_50530_result_calculate_energy);

                // Efficiency is formatted with the Energy output type and a nominal of 0, the same
                // way as the two energy labels.
                label_en50530_efficiency_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_50530_result_efficiency);
                // Edge detection: fg_en50530_efficiency_set_item_enable_and_text runs only when
                // efficiency_running differs from the value seen on the previous call. For
                // example, false then true triggers it once, and further true refreshes do not.
                if (fg_50530_efficiency_running != fg_50530_efficiency_running_previous)
                {
                    fg_en50530_efficiency_set_item_enable_and_text();
                }
                // Updated after the comparison on every call, so the next refresh compares against
                // this one. Moving it above the if would stop the trigger from ever firing.
                fg_50530_efficiency_running_previous = fg_50530_efficiency_running;
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_en50530_refresh_device_measurements_ui() exception!");
            }
        }

        /// <summary>
        /// In UMPP simulation mode only, derives the rated Pmpp from the input Umpp and Impp, then
        /// the actual Pmpp and current at the set percentage. It also copies the input Umpp into
        /// the simulation field and its text box.
        /// </summary>
        private void fg_din_en_50530_calculate_refresh_up_mode_setting()
        {
            try
            {
                // Any other simulation mode returns with no field or control changed.
                if ((int)GlobalVar.DinEn50530SimulationMode.UMPP != fg_en50530_struct.simulation_mode)
                    return;
                // Rated Pmpp is Umpp times Impp. For example, 30 V and 8 A give 240 W, which is
                // shown in the rated label.
                fg_en50530_struct.input_pmpp = fg_en50530_struct.input_umpp * fg_en50530_struct.input_impp;
                label_simulation_up_rated_pmpp_value.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_en50530_struct.input_pmpp);
                // Actual Pmpp scales rated Pmpp by simulation_up_percent, so 240 W at 50 shows 120
                // W. Dividing by 100f forces floating-point division even if the percent is an
                // integer.
                string text1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_en50530_struct.input_pmpp * (fg_en50530_struct.simulation_up_percent / 100f));
                label_simulation_up_actual_pmpp_value.Text = text1;
                // Guards the division. A zero Umpp would divide by zero, and a zero Pmpp gives
                // zero current anyway, so both cases store 0. Otherwise Impp at the set percentage
                // is actual Pmpp over Umpp, for example 120 W / 30 V = 4 A.
                if (0 == fg_en50530_struct.input_umpp || 0 == fg_en50530_struct.input_pmpp)
                    fg_en50530_struct.simulation_up_percent_impp = 0;
                else
                    fg_en50530_struct.simulation_up_percent_impp = (fg_en50530_struct.input_pmpp * (fg_en50530_struct.simulation_up_percent / 100f)) / fg_en50530_struct.input_umpp;
                // The simulated Umpp simply follows the input Umpp. Only the current is scaled by
                // the percentage.
                fg_en50530_struct.simulation_up_umpp = fg_en50530_struct.input_umpp;
                text1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_up_umpp);
                textBox_din_en_50530_simulation_up_umpp.Text = text1;
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_din_en_50530_calculate_refresh_up_mode_setting() exception!");
            }
        }

        /// <summary>
        /// Writes the input Umpp and Impp back into their text boxes, formatted against the nominal
        /// voltage and current.
        /// </summary>
        private void fg_din_en_50530_input_up_refresh_ui()
        {
            try
            {
                string text1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.input_umpp);
                textBox_din_en_50530_input_umpp.Text = text1;
                text1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.input_impp);
                textBox_din_en_50530_input_impp.Text = text1;
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_din_en_50530_input_up_refresh_ui() exception!");
            }
        }

        /// <summary>
        /// Enter commits the Umpp text through fg_din_en_50530_set_user_input. Handled and
        /// SuppressKeyPress stop the key from being processed further by the text box.
        /// </summary>
        private void textBox_din_en_50530_simulation_up_umpp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_up_umpp);
            }
        }

        /// <summary>
        /// Leaving the box commits the same input, so a value typed without pressing Enter is still
        /// applied. After an Enter, leaving focus applies the value a second time.
        /// </summary>
        private void textBox_din_en_50530_simulation_up_umpp_Leave(object sender, EventArgs e)
        {
            fg_din_en_50530_set_user_input(GlobalVar.DinEn50530UserInputType.Simulation_up_umpp);
        }

        /// <summary>
        /// Shows the load-success message, enables the start button of the current fg_feature_type
        /// and sets its play image. It then rereads the selected device's preset and refreshes the
        /// preset text.
        /// </summary>
        private void fg_refresh_ui_after_loading(bool result)
        {
            try
            {
                MessageBox.Show(GlobalVar.language_fg_load_data_success);
                // BATTERY, LOGGING and SAS change no start button here. Unknown values only log,
                // but the preset is still reread afterwards.
                switch ((int)fg_feature_type)
                {
                    case (int)GlobalVar.FgFeatureType.SINE:
                        pictureBox_sin_start.Enabled = true;
                        pictureBox_sin_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;
                    case (int)GlobalVar.FgFeatureType.TRIANGLE:
                        pictureBox_triangle_start.Enabled = true;
                        pictureBox_triangle_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;
                    case (int)GlobalVar.FgFeatureType.RECTANGLE:
                        pictureBox_rectangle_start.Enabled = true;
                        pictureBox_rectangle_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;
                    case (int)GlobalVar.FgFeatureType.TRAPEZOID:
                        pictureBox_trapezoid_start.Enabled = true;
                        pictureBox_trapezoid_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;
                    case (int)GlobalVar.FgFeatureType.DIN40839:
                        pictureBox_din_start.Enabled = true;
                        pictureBox_din_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;
                    case (int)GlobalVar.FgFeatureType.ARBITRARY:
                        pictureBox_arbitrary_start.Enabled = true;
                        pictureBox_arbitrary_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;
                    case (int)GlobalVar.FgFeatureType.RAMP:
                        pictureBox_ramp_start.Enabled = true;
                        pictureBox_ramp_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break; 
                    case (int)GlobalVar.FgFeatureType.XY_TABLE:
                        pictureBox_xyTable_start.Enabled = true;
                        pictureBox_xyTable_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;
                    case (int)GlobalVar.FgFeatureType.PV_TABLE:
                        pictureBox_pvTable_start.Enabled = true;
                        pictureBox_pvTable_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;
                    case (int)GlobalVar.FgFeatureType.FC_TABLE:
                        pictureBox_fcTable_start.Enabled = true;
                        pictureBox_fcTable_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;
                    case (int)GlobalVar.FgFeatureType.BATTERY:
                        break;
                    case (int)GlobalVar.FgFeatureType.SEQUENCE:
                        pictureBox_sequence_start.Enabled = true;
                        pictureBox_sequence_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;
                    case (int)GlobalVar.FgFeatureType.MPPT:
                        // MPPT has four start buttons. fg_mppt_mode 1 to 4 picks one of them, and
                        // any other value logs and enables none.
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
                                Debug.WriteLine("### Multi ### fg_refresh_ui_after_loading fg_mppt_mode error!");
                                break;
                        }
                        break;
                    case (int)GlobalVar.FgFeatureType.LOGGING:
                        break;
                    case (int)GlobalVar.FgFeatureType.DIN_EN_50530:
                        pictureBox_din_en_50530_start.Enabled = true;
                        pictureBox_din_en_50530_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;
                    case (int)GlobalVar.FgFeatureType.SANDIA:
                        pictureBox_sandia_start.Enabled = true;
                        pictureBox_sandia_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;
                    case (int)GlobalVar.FgFeatureType.SAS:
                        break;
                    case (int)GlobalVar.FgFeatureType.AUTOMOTIVE:
                        pictureBox_auto_start.Enabled = true;
                        pictureBox_auto_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                        break;
                    default:
                        Debug.WriteLine("### Multi ### fg_refresh_ui_after_loading() fg_feature_type error!");
                        break;
                }
                // Only selected_device_index is reread, so the preset text reflects that one
                // device even when several were loaded.
                GlobalVar.mDeviceInfo.read_device_preset(selected_device_index);
                fg_refresh_preset_value_text();
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_refresh_ui_after_loading() exception!");
            }
        }

        /// <summary>
        /// Picks the download-success text or the setup-error text from result and shows it in a
        /// message box.
        /// </summary>
        private void fg_show_message_after_downloading(bool result)
        {
            try
            {
                string result_msg = result ? GlobalVar.language_fg_download_data_success : GlobalVar.language_fg_download_setup_err;
                MessageBox.Show(result_msg);
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_show_message_after_downloading() exception!");
            }
        }

        /// <summary>
        /// Applies one SAS parameter, chosen by type, from fg_sas_struct. It goes either to every
        /// device listed in comboBox_sas_select_device or to device_index_this alone.
        /// </summary>
        private void multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType type, int device_index_this)
        {
            try
            {
                // With same_setting, combo box position i maps to a device through
                // multi_50530_sas_device_index_array[i], and device_index_this plays no part. An
                // array shorter than the item count throws, and the catch logs after the earlier
                // devices have already been set.
                if (fg_sas_struct.same_setting)
                {
                    int device_index;
                    for (int i = 0; i < comboBox_sas_select_device.Items.Count; i++)
                    {
                        device_index = multi_50530_sas_device_index_array[i];
                        GlobalVar.mDeviceInfo.fg_sas_set_one_sequence_parameter(device_index, (int)type, fg_sas_struct);
                    }
                }
                else
                {
                    GlobalVar.mDeviceInfo.fg_sas_set_one_sequence_parameter(device_index_this, (int)type, fg_sas_struct);
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_sas_set_one_parameter() exception!");
            }
        }

        /// <summary>
        /// Loads the current setup into every eligible checked device. Returns true only if every
        /// load succeeds and no cancel was flagged.
        /// </summary>
        private bool multi_load_setup_to_all()
        {
            bool result = true;
            int row_tag = 0;
            try
            {
                // The first pass only checks. If any checked device does not support the selected
                // feature, the user is told and nothing is loaded to any device.
                foreach (DataGridViewRow r in dataGridView_multi.Rows)
                {
                    if (r.Tag == null)
                    {
                        break;
                    }
                    row_tag = (int)r.Tag;
                    if (9999 == row_tag)
                    {
                        continue;
                    }
                    if (GlobalVar.mDeviceInfo.getDisconnect(row_tag)) continue;
                    if (Convert.ToBoolean(r.Cells[(int)GlobalVar.DataGridViewMulti.DataGridViewMulti_Check].Value))
                    {
                        result = multi_check_selected_device_support_selected_feature(row_tag);
                        if(!result)
                        {
                            MessageBox.Show(GlobalVar.language_fg_err_selected_not_support);
                            return false;
                        }
                    }
                }

                // The second pass loads device by device. The first failure shows an error and
                // returns, leaving devices higher in the grid already loaded and lower ones
                // untouched.
                foreach (DataGridViewRow r in dataGridView_multi.Rows)
                {
                    if (r.Tag == null)
                    {
                        break;
                    }
                    row_tag = (int)r.Tag;
                    if (9999 == row_tag)
                    {
                        continue;
                    }
                    if (GlobalVar.mDeviceInfo.getDisconnect(row_tag)) continue;
                    if (Convert.ToBoolean(r.Cells[(int)GlobalVar.DataGridViewMulti.DataGridViewMulti_Check].Value))
                    {
                        result = GlobalVar.mDeviceInfo.fg_load_setup_to_device(row_tag);
                        if (!result)
                        {
                            MessageBox.Show(GlobalVar.language_fg_load_setup_err);
                            return false;
                        }
                    }
                }
                // fg_din_en_50530_loading_cancel is reset before the partial-load handling, so the
                // next call starts without it.
                if (fg_din_en_50530_loading_cancel)
                {
                    fg_din_en_50530_loading_cancel = false;
                    int len = 0;
                    // The written count is the loading index of selected_device_index for the
                    // current curve type. An unknown simulation_mode leaves len at 0.
                    switch (fg_en50530_struct.simulation_mode)
                    {
                        case (int)GlobalVar.DinEn50530SimulationMode.ET_KURVE:
                            fg_din_en_50530_day_et_data_loading_index = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_et_data_loading_index(selected_device_index);
                            len = fg_din_en_50530_day_et_data_loading_index;
                            break;
                        case (int)GlobalVar.DinEn50530SimulationMode.UI_KURVE:
                            fg_din_en_50530_day_ui_data_loading_index = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_ui_data_loading_index(selected_device_index);
                            len = fg_din_en_50530_day_ui_data_loading_index;
                            break;
                        case (int)GlobalVar.DinEn50530SimulationMode.UP_KURVE:
                            fg_din_en_50530_day_up_data_loading_index = GlobalVar.mDeviceInfo.fg_get_din_en_50530_day_up_data_loading_index(selected_device_index);
                            len = fg_din_en_50530_day_up_data_loading_index;
                            break;
                        default:
                            Debug.WriteLine("### Multi ### multi_load_setup_to_all() fg_din_en_50530_simulation_mode error!");
                            break;
                    }
                    // len becomes the upload size and is shown to the user. For example, 120
                    // produces the cancel text, then 120, then the index-written text. The method
                    // then returns false without refreshing the start buttons.
                    fg_din_en_50530_reset_cycles_set_upload_size(len);
                    MessageBox.Show(GlobalVar.language_general_data_load_cancel + " " + len.ToString() + " " + GlobalVar.language_general_index_written + ".");
                    return false;
                }
                // Reached only when every load succeeded or no device was checked, so result is
                // true here.
                fg_refresh_ui_after_loading(result);
                return result;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_load_setup_to_all() exception!");
                return false;
            }
        }

        /// <summary>
        /// Starts the function generator on eligible checked devices after two checks that can
        /// abort, counting attempts and successes.
        /// </summary>
        private bool multi_send_start_to_all()
        {
            try
            {

                // counter1 counts devices that started, and counter2 counts devices a start was
                // sent to.
                int counter1 = 0;
                int counter2 = 0;
                int row_tag = 0;
                bool result = true;
                bool first_check_ok = true;
                // Pass one: an alarm on any checked device shows a message and aborts before any
                // device is started.
                foreach (DataGridViewRow r in dataGridView_multi.Rows)
                {
                    if (r.Tag == null)
                    {
                        break;
                    }
                    row_tag = (int)r.Tag;
                    if (9999 == row_tag)
                    {
                        continue;
                    }
                    if (GlobalVar.mDeviceInfo.getDisconnect(row_tag)) continue;
                    if (Convert.ToBoolean(r.Cells[(int)GlobalVar.DataGridViewMulti.DataGridViewMulti_Check].Value))
                    {
                        if (GlobalVar.is_alarm_set_for_detection(row_tag))
                        {
                            MessageBox.Show(GlobalVar.language_fg_clear_alarm_then_start);
                            return false;
                        }
                    }
                }

                // Pass two: when fg_voltage_current_mode_check_preset_zero returns false, a
                // confirmation dialog opens for that device. A Yes answer returns false before any
                // start, and any other answer moves on to the next device.
                foreach (DataGridViewRow r in dataGridView_multi.Rows)
                {
                    if (r.Tag == null)
                    {
                        break;
                    }
                    row_tag = (int)r.Tag;
                    if (9999 == row_tag)
                    {
                        continue;
                    }
                    if (GlobalVar.mDeviceInfo.getDisconnect(row_tag)) continue;
                    if (Convert.ToBoolean(r.Cells[(int)GlobalVar.DataGridViewMulti.DataGridViewMulti_Check].Value))
                    {
                        first_check_ok = GlobalVar.mDeviceInfo.fg_voltage_current_mode_check_preset_zero(row_tag);
                        if(!first_check_ok)
                        {
                            MessageOkCancal mocb = new MessageOkCancal(GlobalVar.language_fg_question_preset_zero);
                            DialogResult result_dialog = mocb.ShowDialog();
                            if (result_dialog == DialogResult.Yes)
                                return false;
                        }
                    }
                }


                // Pass three sends the start to each device and keeps going after a failure.
                foreach (DataGridViewRow r in dataGridView_multi.Rows)
                {
                    if (r.Tag == null)
                    {
                        break;
                    }
                    row_tag = (int)r.Tag;
                    if (9999 == row_tag)
                    {
                        continue;
                    }
                    if (GlobalVar.mDeviceInfo.getDisconnect(row_tag)) continue;
                    if (Convert.ToBoolean(r.Cells[(int)GlobalVar.DataGridViewMulti.DataGridViewMulti_Check].Value))
                    {
                        // result is overwritten for each device, so after the loop it holds only
                        // the outcome of the last device a start was sent to.
                        result = GlobalVar.mDeviceInfo.fg_start(row_tag);
                        if (result) counter1++;
                        counter2++;
                    }
                }
                // fg_is_running becomes true if at least one device started. It is left unchanged
                // if none did.
                if(counter1 > 0) fg_is_running = true;
                // Any mismatch means at least one start failed, and one general error is shown.
                // Example: with three devices and the second failing, counter1 is 2 and counter2
                // is 3, so the message appears, fg_is_running is true, and the method returns true
                // from the last device.
                if (counter2 > counter1)
                    MessageBox.Show(GlobalVar.language_general_start_error);
                return result;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_send_start_to_all() exception!");
                return false;
            }
        }

        /// <summary>
        /// Sends a stop to each eligible checked device. Returns false if any stop failed.
        /// </summary>
        private bool multi_send_stop_to_all()
        {
            try
            {
                bool result = true;
                int row_tag = 0;
                foreach (DataGridViewRow r in dataGridView_multi.Rows)
                {
                    if (r.Tag == null)
                    {
                        break;
                    }
                    row_tag = (int)r.Tag;
                    if (9999 == row_tag)
                    {
                        continue;
                    }
                    if (GlobalVar.mDeviceInfo.getDisconnect(row_tag)) continue;
                    if (Convert.ToBoolean(r.Cells[(int)GlobalVar.DataGridViewMulti.DataGridViewMulti_Check].Value))
                    {
                        // Stops the checked devices one by one. A failure is logged and the
                        // devices further down the grid are still sent a stop.
                        if (!GlobalVar.mDeviceInfo.fg_stop(row_tag))
                        {
                            Debug.WriteLine("### Multi ### multi_send_stop_to_all() error!");
                            result = false;
                        }
                    }
                }
                // fg_is_running is cleared even when some stops failed. An exception skips this
                // line and leaves the flag as it was.
                fg_is_running = false;
                return result;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_send_stop_to_all() exception!");
                return false;
            }
        }

        /// <summary>
        /// Copies the static, dynamic and general SAS settings listed below from fg_sas_struct into
        /// fg_sas_struct_backup, field by field.
        /// </summary>
        private void multi_sas_save_backup_settings()
        {
            try
            {
                fg_sas_struct_backup.user_select_static = fg_sas_struct.user_select_static;
                fg_sas_struct_backup.pv_tech_static = fg_sas_struct.pv_tech_static;
                fg_sas_struct_backup.ffu_static = fg_sas_struct.ffu_static;
                fg_sas_struct_backup.ffi_static = fg_sas_struct.ffi_static;
                fg_sas_struct_backup.cu_static = fg_sas_struct.cu_static;
                fg_sas_struct_backup.cr_static = fg_sas_struct.cr_static;
                fg_sas_struct_backup.cg_static = fg_sas_struct.cg_static;
                fg_sas_struct_backup.alpha_static = fg_sas_struct.alpha_static;
                fg_sas_struct_backup.beta_static = fg_sas_struct.beta_static;
                fg_sas_struct_backup.umpp_nom_static = fg_sas_struct.umpp_nom_static;
                fg_sas_struct_backup.impp_static = fg_sas_struct.impp_static;
                fg_sas_struct_backup.pmpp_static = fg_sas_struct.pmpp_static;
                fg_sas_struct_backup.umpp_max_static = fg_sas_struct.umpp_max_static;
                fg_sas_struct_backup.umpp_min_static = fg_sas_struct.umpp_min_static;
                fg_sas_struct_backup.enable_umpp_max_static = fg_sas_struct.enable_umpp_max_static;
                fg_sas_struct_backup.enable_umpp_nom_static = fg_sas_struct.enable_umpp_nom_static;
                fg_sas_struct_backup.enable_umpp_min_static = fg_sas_struct.enable_umpp_min_static;
                fg_sas_struct_backup.settle_time_static = fg_sas_struct.settle_time_static;
                fg_sas_struct_backup.test_time_static = fg_sas_struct.test_time_static;

                // Array contents are copied element by element into the backup's own arrays rather
                // than by assigning the array. Those arrays must already hold at least 8 entries
                // here, or an exception is logged and the backup is left partly updated.
                for (int i = 0; i < 8; i++)
                    fg_sas_struct_backup.enable_percent_static[i] = fg_sas_struct.enable_percent_static[i];

                fg_sas_struct_backup.pv_tech_dynamic = fg_sas_struct.pv_tech_dynamic;
                fg_sas_struct_backup.ffu_dynamic = fg_sas_struct.ffu_dynamic;
                fg_sas_struct_backup.ffi_dynamic = fg_sas_struct.ffi_dynamic;
                fg_sas_struct_backup.cu_dynamic = fg_sas_struct.cu_dynamic;
                fg_sas_struct_backup.cr_dynamic = fg_sas_struct.cr_dynamic;
                fg_sas_struct_backup.cg_dynamic = fg_sas_struct.cg_dynamic;
                fg_sas_struct_backup.alpha_dynamic = fg_sas_struct.alpha_dynamic;
                fg_sas_struct_backup.beta_dynamic = fg_sas_struct.beta_dynamic;
                fg_sas_struct_backup.umpp_dynamic = fg_sas_struct.umpp_dynamic;
                fg_sas_struct_backup.impp_dynamic = fg_sas_struct.impp_dynamic;
                fg_sas_struct_backup.settle_time_dynamic = fg_sas_struct.settle_time_dynamic;
                fg_sas_struct_backup.setting_file_name_dynamic = fg_sas_struct.setting_file_name_dynamic;
                // The three dynamic test arrays are copied for entries 0 to 49, so both sides need
                // at least 50 entries each.
                for (int i = 0; i < 50; i++) 
                    fg_sas_struct_backup.enable_test_dynamic[i] = fg_sas_struct.enable_test_dynamic[i];
                for (int i = 0; i < 50; i++)
                    fg_sas_struct_backup.test_from_dynamic[i] = fg_sas_struct.test_from_dynamic[i];
                for (int i = 0; i < 50; i++)
                    fg_sas_struct_backup.test_duration_dynamic[i] = fg_sas_struct.test_duration_dynamic[i];

                // The general run options include same_setting, which
                // multi_50530_sas_set_one_parameter reads to choose between all devices and one.
                fg_sas_struct_backup.stop_test_by_error = fg_sas_struct.stop_test_by_error;
                fg_sas_struct_backup.save_raw_data = fg_sas_struct.save_raw_data;
                fg_sas_struct_backup.same_setting = fg_sas_struct.same_setting;
                fg_sas_struct_backup.run_static_in_ui_mode = fg_sas_struct.run_static_in_ui_mode;
                fg_sas_struct_backup.run_static_in_power_mode = fg_sas_struct.run_static_in_power_mode;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_sas_save_backup_settings() exception!");
            }
        }
    }
}
