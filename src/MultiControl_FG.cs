/*
 * Drives the function-generator side of the multi-device form. It turns the selected tab into the
 * active waveform or test feature, sends that choice and the arbitrary-waveform parameters to the
 * device rows, and keeps the arbitrary editor's fields, limit labels and start button in step.
 * Every loop over dataGridView_multi walks it the same way: stop at the first row with a null Tag,
 * skip Tag 9999, skip disconnected devices, and act only where the Cells[0] checkbox is set.
 * fg_feature_type is the shared state most methods switch on, so it must be set before the button,
 * tab-enable and max-time helpers run. In arrayArbSeqSetupStruct_temp, element 0 holds the shared
 * settings, and the selected sequence number picks the element whose values are shown and checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using System.Text;
using System.Drawing.Imaging;



using System.Management;
using System.Data;
using System.Resources;
using Microsoft.Win32;


namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Computes a transition time as the absolute difference between the two levels, divided by
        /// a slew rate proportional to multi_nominal, then times 1000. Example: multi_nominal 100
        /// gives a rate of 0.0725, so start 10 and end 20 give 10 / 0.0725 * 1000 ≈ 137931. If
        /// multi_nominal is 0 and the levels differ, float division yields positive infinity rather
        /// than throwing, so the catch does not see that case.
        /// </summary>
        private float fg_get_max_time_by_start_end(float start_f, float end_f)
        {
            float minus_value = 0;
            float slew_rate = multi_nominal * (float)0.000725;
            float result = 0;
            try
            {
                // Equal levels return 0 before any division, whatever the slew rate is.
                if (start_f == end_f) return (float)0;

                // The difference is taken as absolute, so a falling 20 to 10 step gets the same
                // time as a rising 10 to 20 step.
                if (start_f > end_f) minus_value = start_f - end_f;
                else minus_value = end_f - start_f;

                result = (minus_value / slew_rate) * 1000;  //Multi_nominal為rated current or rated voltage
                return result;
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_get_max_time_by_start_end() exception!");
                return (float)0;
            }
        }

        /// <summary>
        /// Uses the same absolute-difference calculation as above, but divides by the fixed 9.3
        /// instead of a nominal-based rate, so the result does not depend on multi_nominal.
        /// Example: start 50 and end 60 give 10 / 9.3 * 1000 ≈ 1075.3.
        /// </summary>
        private float fg_get_max_time_by_start_end_frequency(float start_f, float end_f)
        {
            float minus_value = 0;
            float slew_rate = multi_nominal * (float)0.000725;
            float result = 0;
            try
            {
                if (start_f == end_f) return (float)0;

                if (start_f > end_f) minus_value = start_f - end_f;
                else minus_value = end_f - start_f;

                result = (minus_value / (float)9.3) * 1000;
                return result;
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_get_max_time_by_start_end_frequency() exception!");
                return (float)0;
            }
        }

        /// <summary>
        /// Greys out and disables only the play button of the tab that matches fg_feature_type, so
        /// the caller must set fg_feature_type first. The battery, MPPT and SAS cases leave their
        /// buttons as they are, and an unknown type only writes a debug line.
        /// </summary>
        private void fg_disable_start_button()
        {
            switch (fg_feature_type)
            {
                case GlobalVar.FgFeatureType.SINE:
                    pictureBox_sin_start.Enabled = false;
                    pictureBox_sin_start.Image = Properties.Resources.button_play_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.TRIANGLE:
                    pictureBox_triangle_start.Enabled = false;
                    pictureBox_triangle_start.Image = Properties.Resources.button_play_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.RECTANGLE:
                    pictureBox_rectangle_start.Enabled = false;
                    pictureBox_rectangle_start.Image = Properties.Resources.button_play_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.TRAPEZOID:
                    pictureBox_trapezoid_start.Enabled = false;
                    pictureBox_trapezoid_start.Image = Properties.Resources.button_play_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.ARBITRARY:
                    pictureBox_arbitrary_start.Enabled = false;
                    pictureBox_arbitrary_start.Image = Properties.Resources.button_play_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.RAMP:
                    pictureBox_ramp_start.Enabled = false;
                    pictureBox_ramp_start.Image = Properties.Resources.button_play_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.DIN40839:
                    pictureBox_din_start.Enabled = false;
                    pictureBox_din_start.Image = Properties.Resources.button_play_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.DIN_EN_50530:
                    pictureBox_din_en_50530_start.Enabled = false;
                    pictureBox_din_en_50530_start.Image = Properties.Resources.button_play_grey_x48;
                    break;

                case GlobalVar.FgFeatureType.XY_TABLE:
                    pictureBox_xyTable_start.Enabled = false;
                    pictureBox_xyTable_start.Image = Properties.Resources.button_play_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.PV_TABLE:
                    pictureBox_pvTable_start.Enabled = false;
                    pictureBox_pvTable_start.Image = Properties.Resources.button_play_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.SANDIA:
                    pictureBox_sandia_start.Enabled = false;
                    pictureBox_sandia_start.Image = Properties.Resources.button_play_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.FC_TABLE:
                    pictureBox_fcTable_start.Enabled = false;
                    pictureBox_fcTable_start.Image = Properties.Resources.button_play_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.BATTERY:
                    break;  // Nothing...  Battery tests don't need to disable the start button.
                case GlobalVar.FgFeatureType.SEQUENCE:
                    pictureBox_sequence_start.Enabled = false;
                    pictureBox_sequence_start.Image = Properties.Resources.button_play_grey_x48;
                    break;
                case GlobalVar.FgFeatureType.MPPT:
                    break;  // Nothing...  Mppt tests don't need to disable the start button.
                case GlobalVar.FgFeatureType.SAS:
                    break;  // Nothing...  SAS tests don't need to disable the start button.
                case GlobalVar.FgFeatureType.AUTOMOTIVE:
                    pictureBox_auto_start.Enabled = false;
                    pictureBox_auto_start.Image = Properties.Resources.button_play_grey_x48;
                    break;
                default:
                    Debug.WriteLine("### Multi ### Multi_disable_start_button() error");
                    break;
            }
        }

        /// <summary>
        /// Reads the MPP voltage, current and power of the device at selected_device_index and
        /// formats each one against its own nominal rating. The results go into the label set
        /// chosen by fg_mppt_mode.
        /// </summary>
        private void fg_mppt_refresh_xmpp_status()
        {
            string temp_string = "";
            float this_umpp = GlobalVar.mDeviceInfo.getMpptUmpp(selected_device_index);
            float this_impp = GlobalVar.mDeviceInfo.getMpptImpp(selected_device_index);
            float this_pmpp = GlobalVar.mDeviceInfo.getMpptPmpp(selected_device_index);

            // Only modes 1, 2 and 4 have label sets; any other mode value still reads the three
            // values but updates no label.
            if (1 == fg_mppt_mode)
            {
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, this_umpp);
                label_mppt1_umpp.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, this_impp);
                label_mppt1_impp.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, this_pmpp);
                label_mppt1_pmpp.Text = temp_string;
            }
            else if (2 == fg_mppt_mode)
            {
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, this_umpp);
                label_mppt2_umpp.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, this_impp);
                label_mppt2_impp.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, this_pmpp);
                label_mppt2_pmpp.Text = temp_string;
            }
            else if (4 == fg_mppt_mode)
            {
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, this_umpp);
                label_mppt4_umpp.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, this_impp);
                label_mppt4_impp.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, this_pmpp);
                label_mppt4_pmpp.Text = temp_string;
            }
        }

        #region Функция
        /// <summary>
        /// Runs on every tab change. While a run is active, it forces the selection back to the
        /// running feature's page. Otherwise it turns the new page into fg_feature_type and
        /// fg_mode_u, pushes them to the checked devices, and refreshes the buttons, max time and
        /// the page's enabled state.
        /// </summary>
        private void tabControl_FG_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int data_index = 0;

                // Ignored during the first timer tick, so tab selection made while the form is
                // still being set up pushes nothing to the devices.
                if (multi_timer_first_tick) return;

                // Setting SelectedTab to another page raises this handler again. Because
                // fg_is_running is still true, the handler selects the same page once more; that
                // is no change and raises no further event, so the re-entry stops after one level.
                if (fg_is_running == true)
                {
                    switch (fg_feature_type)
                    {
                        case GlobalVar.FgFeatureType.SINE:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_sine"];
                            break;
                        case GlobalVar.FgFeatureType.TRIANGLE:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_triangle"];
                            break;
                        case GlobalVar.FgFeatureType.RECTANGLE:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_rectangle"];
                            break;
                        case GlobalVar.FgFeatureType.TRAPEZOID:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_trapezoid"];
                            break;
                        case GlobalVar.FgFeatureType.DIN40839:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_din40839"];
                            break;
                        case GlobalVar.FgFeatureType.DIN_EN_50530:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_din_en_50530"];
                            break;
                        case GlobalVar.FgFeatureType.ARBITRARY:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_arbitrary"];
                            break;
                        case GlobalVar.FgFeatureType.RAMP:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_ramp"];
                            break;

                        case GlobalVar.FgFeatureType.XY_TABLE:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_xyTable"];
                            break;
                        case GlobalVar.FgFeatureType.PV_TABLE:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_pvTable"];
                            break;
                        case GlobalVar.FgFeatureType.SANDIA:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_sandia"];
                            break;
                        case GlobalVar.FgFeatureType.FC_TABLE:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_fcTable"];
                            break;
                        case GlobalVar.FgFeatureType.BATTERY:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_battery"];
                            break;
                        case GlobalVar.FgFeatureType.SEQUENCE:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_sequence"];
                            break;
                        case GlobalVar.FgFeatureType.MPPT:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_mppt"];
                            break;
                        case GlobalVar.FgFeatureType.SAS:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_sas"];
                            break;
                        case GlobalVar.FgFeatureType.AUTOMOTIVE:
                            tabControl_FG.SelectedTab = tabControl_FG.TabPages["tabPage_automotive"];
                            break;
                        default:
                            Debug.WriteLine("### Multi ### tabControl1_SelectedIndexChanged() fg_feature_type error!");
                            break;
                    }
                    // Returning here leaves fg_feature_type and every device setting untouched for
                    // the whole run.
                    return;
                }

                bool this_operation_mode = true;

                // Before the new feature is chosen, each checked, connected device whose operation
                // mode reads true gets fg_set_UIR_enable(false). The battery case below can turn
                // this back on.
                foreach (DataGridViewRow Row in dataGridView_multi.Rows)
                {
                    if (Row.Tag == null) //If tag = "null", this is the last index and break this "foreach".
                    {
                        break;
                    }

                    data_index = ((int)Row.Tag); //data_index会被传回去(用于UI处理不同的指令)。
                    if (data_index == 9999) //如果tag值为9999,此行为GUI上强制加上去的(方便导出Report), 直接skip
                    {
                        continue;
                    }

                    // Disconnected devices are skipped in every row loop of this file, so they
                    // never receive settings.
                    if (GlobalVar.mDeviceInfo.getDisconnect(data_index)) continue;

                    if (Convert.ToBoolean(Row.Cells[0].Value))
                    {
                        this_operation_mode = GlobalVar.mDeviceInfo.getOperation_Mode(data_index);
                        if (this_operation_mode) fg_set_UIR_enable(false, data_index);
                    }
                }

                // Each waveform page copies fg_mode_u from element 0 of its own setup array, where
                // the shared mode flag is kept, and then calls its own structPointer helper.
                if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_sine"])
                {
                    fg_feature_type = GlobalVar.FgFeatureType.SINE;
                    fg_mode_u = SinSeqSetupStruct_temp.mode_u;    //允许輸出Frequency
                    fg_sin_set_outputType_nominal_structPointer();
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_triangle"])
                {
                    fg_feature_type = GlobalVar.FgFeatureType.TRIANGLE;
                    fg_mode_u = arrayTriangleSeqSetupStruct_temp[0].mode_u;    //允许輸出Frequency
                    fg_triangle_set_outputType_nominal_structPointer();
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_rectangle"])
                {
                    fg_feature_type = GlobalVar.FgFeatureType.RECTANGLE;
                    fg_mode_u = arrayRectangleSeqSetupStruct_temp[0].mode_u;    //允许輸出Frequency
                    fg_rectangle_set_outputType_nominal_structPointer();
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_trapezoid"])
                {
                    fg_feature_type = GlobalVar.FgFeatureType.TRAPEZOID;
                    fg_mode_u = arrayTrapezoidSeqSetupStruct_temp[0].mode_u;    //允许輸出Frequency
                    fg_trapezoid_set_outputType_nominal_structPointer();
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_din40839"])
                {
                    fg_feature_type = GlobalVar.FgFeatureType.DIN40839;
                    fg_mode_u = arrayDinSeqSetupStruct_temp[0].mode_u;    //允许輸出Frequency
                    fg_din_set_outputType_nominal_structPointer();
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_din_en_50530"])
                {
                    // The DIN EN 50530, PV table, Sandia, FC table and SAS pages force fg_mode_u
                    // to false and call no structPointer helper.
                    fg_feature_type = GlobalVar.FgFeatureType.DIN_EN_50530;
                    fg_mode_u = false;
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_arbitrary"])
                {
                    fg_feature_type = GlobalVar.FgFeatureType.ARBITRARY;
                    fg_mode_u = arrayArbSeqSetupStruct_temp[0].mode_u;    //允许輸出Frequency
                    fg_arbitrary_set_outputType_nominal_structPointer();
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_ramp"])
                {
                    fg_feature_type = GlobalVar.FgFeatureType.RAMP;
                    fg_mode_u = arrayRampSeqSetupStruct_temp[0].mode_u;    //允许輸出Frequency
                    fg_ramp_set_outputType_nominal_structPointer();
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_xyTable"])
                {
                    fg_feature_type = GlobalVar.FgFeatureType.XY_TABLE;
                    // The XY table takes its mode from fg_xyTable_mode_ui rather than from a setup
                    // array.
                    fg_mode_u = fg_xyTable_mode_ui;
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_pvTable"])
                {
                    fg_feature_type = GlobalVar.FgFeatureType.PV_TABLE;
                    fg_mode_u = false;       //允許輸出Frequency
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_sandia"])
                {
                    fg_feature_type = GlobalVar.FgFeatureType.SANDIA;
                    fg_mode_u = false;       //允許輸出Frequency
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_fcTable"])
                {
                    fg_feature_type = GlobalVar.FgFeatureType.FC_TABLE;
                    fg_mode_u = false;       //允許輸出Frequency
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_battery"])
                {
                    fg_feature_type = GlobalVar.FgFeatureType.BATTERY;

                    // fg_bat_test_mode selects extra work. In mode 0, UIR is re-enabled on the
                    // checked devices when the static discharge setup has enable_cr set, which
                    // undoes the earlier disable. Mode 1 forces fg_mode_u to false, modes 2 and 3
                    // add nothing, and any other value only logs.
                    switch (fg_bat_test_mode)
                    {
                        case 0:
                            if (fg_bat_static_discharge_struct.enable_cr)
                            {
                                // This loop re-enables UIR on every checked, connected row,
                                // without looking at the operation mode the earlier loop checked.
                                foreach (DataGridViewRow Row in dataGridView_multi.Rows)
                                {
                                    if (Row.Tag == null) //If tag = "null", this is the last index and break this "foreach".
                                    {
                                        break;
                                    }

                                    data_index = ((int)Row.Tag); //data_index会被传回去(用于UI处理不同的指令)。
                                    if (data_index == 9999) //如果tag值为9999,此行为GUI上强制加上去的(方便导出Report), 直接skip
                                    {
                                        continue;
                                    }

                                    if (GlobalVar.mDeviceInfo.getDisconnect(data_index)) continue;

                                    if (Convert.ToBoolean(Row.Cells[0].Value))
                                    {
                                        fg_set_UIR_enable(true, data_index);
                                    }
                                }
                            }
                            break;
                        case 1:
                            fg_mode_u = false;
                            break;
                        case 2:
                        case 3:
                            break;
                        default:
                            Debug.WriteLine("### Multi ### tabControl1_SelectedIndexChanged() fg_is_running mode error!");
                            break;
                    }

                    // Every checked, connected device receives the current battery test mode,
                    // whichever case ran above.
                    foreach (DataGridViewRow Row in dataGridView_multi.Rows)
                    {
                        if (Row.Tag == null) //If tag = "null", this is the last index and break this "foreach".
                        {
                            break;
                        }

                        data_index = ((int)Row.Tag); //data_index会被传回去(用于UI处理不同的指令)。
                        if (data_index == 9999) //如果tag值为9999,此行为GUI上强制加上去的(方便导出Report), 直接skip
                        {
                            continue;
                        }

                        if (GlobalVar.mDeviceInfo.getDisconnect(data_index)) continue;

                        if (Convert.ToBoolean(Row.Cells[0].Value))
                        {
                            GlobalVar.mDeviceInfo.set_fg_bat_test_mode(data_index, fg_bat_test_mode);
                        }
                    }
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_sequence"])
                {
                    // The sequence and MPPT pages keep whatever fg_mode_u was left from the
                    // previous page.
                    fg_feature_type = GlobalVar.FgFeatureType.SEQUENCE;
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_mppt"])
                {
                    fg_feature_type = GlobalVar.FgFeatureType.MPPT;
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_sas"])
                {
                    fg_feature_type = GlobalVar.FgFeatureType.SAS;
                    fg_mode_u = false;       //允许輸出Frequency
                }
                else if (tabControl_FG.SelectedTab == tabControl_FG.TabPages["tabPage_automotive"])
                {
                    fg_feature_type = GlobalVar.FgFeatureType.AUTOMOTIVE;
                    // The automotive page reads its mode from element 0 of the U setup array
                    // rather than from a _temp array.
                    fg_mode_u = arrayAutoSetupStruct_U[0].mode_u;
                }
                else
                {
                    // An unrecognised page leaves fg_feature_type unchanged, so the loop below
                    // sends the previous feature type again.
                    Debug.WriteLine("### Multi ### tabControl1_SelectedIndexChanged() error!");
                }

                // Sends the chosen feature type, as its int value, to each checked, connected
                // device.
                foreach (DataGridViewRow Row in dataGridView_multi.Rows)
                {
                    if (Row.Tag == null) //If tag = "null", this is the last index and break this "foreach".
                    {
                        break;
                    }

                    data_index = ((int)Row.Tag); //data_index会被传回去(用于UI处理不同的指令)。
                    if (data_index == 9999) //如果tag值为9999,此行为GUI上强制加上去的(方便导出Report), 直接skip
                    {
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(data_index)) continue;

                    if (Convert.ToBoolean(Row.Cells[0].Value))
                    {
                        GlobalVar.mDeviceInfo.set_fg_feature_type(data_index, (int)fg_feature_type);
                    }
                }

                // These two calls come after fg_feature_type is set, so they work with the newly
                // selected feature.
                fg_disable_start_stop_button();
                fg_show_max_time();

                // Enable/Disable selected tabpage according to device.
                bool this_valid = multi_fg_check_device_valid_and_support();
                // The validity check decides whether the newly selected page stays usable.
                // multi_enable_selected_fg_tabpage switches on the fg_feature_type set above, so
                // this call has to come last.
                multi_enable_selected_fg_tabpage(this_valid);
            }
            catch
            {
                // An exception skips the remaining steps, so some devices may have received
                // settings while others did not; only a debug line records it.
                Debug.WriteLine("### Multi ### tabControl_FG_SelectedIndexChanged() exception!");
            }
        }

        /// <summary>
        /// Sets Enabled on the one page that matches fg_feature_type and leaves every other page as
        /// it is; an unknown type only logs. If the page name is not found, the TabPages string
        /// indexer returns null and the Enabled write throws, which the catch reports.
        /// </summary>
        private void multi_enable_selected_fg_tabpage(bool enable)
        {
            try
            {
                switch (fg_feature_type)
                {
                    case GlobalVar.FgFeatureType.SINE:
                        tabControl_FG.TabPages["tabPage_sine"].Enabled = enable;
                        break;
                    case GlobalVar.FgFeatureType.TRIANGLE:
                        tabControl_FG.TabPages["tabPage_triangle"].Enabled = enable;
                        break;
                    case GlobalVar.FgFeatureType.RECTANGLE:
                        tabControl_FG.TabPages["tabPage_rectangle"].Enabled = enable;
                        break;
                    case GlobalVar.FgFeatureType.TRAPEZOID:
                        tabControl_FG.TabPages["tabPage_trapezoid"].Enabled = enable;
                        break;
                    case GlobalVar.FgFeatureType.DIN40839:
                        tabControl_FG.TabPages["tabPage_din40839"].Enabled = enable;
                        break;
                    case GlobalVar.FgFeatureType.DIN_EN_50530:
                        tabControl_FG.TabPages["tabPage_din_en_50530"].Enabled = enable;
                        break;
                    case GlobalVar.FgFeatureType.ARBITRARY:
                        tabControl_FG.TabPages["tabPage_arbitrary"].Enabled = enable;
                        break;
                    case GlobalVar.FgFeatureType.RAMP:
                        tabControl_FG.TabPages["tabPage_ramp"].Enabled = enable;
                        break;

                    case GlobalVar.FgFeatureType.XY_TABLE:
                        tabControl_FG.TabPages["tabPage_xyTable"].Enabled = enable;
                        break;
                    case GlobalVar.FgFeatureType.PV_TABLE:
                        tabControl_FG.TabPages["tabPage_pvTable"].Enabled = enable;
                        break;
                    case GlobalVar.FgFeatureType.FC_TABLE:
                        tabControl_FG.TabPages["tabPage_fcTable"].Enabled = enable;
                        break;
                    case GlobalVar.FgFeatureType.BATTERY:
                        tabControl_FG.TabPages["tabPage_battery"].Enabled = enable;
                        break;
                    case GlobalVar.FgFeatureType.SEQUENCE:
                        tabControl_FG.TabPages["tabPage_sequence"].Enabled = enable;
                        break;
                    case GlobalVar.FgFeatureType.MPPT:
                        tabControl_FG.TabPages["tabPage_mppt"].Enabled = enable;
                        break;
                    case GlobalVar.FgFeatureType.SANDIA:
                        tabControl_FG.TabPages["tabPage_sandia"].Enabled = enable;
                        break;
                    case GlobalVar.FgFeatureType.SAS:
                        tabControl_FG.TabPages["tabPage_sas"].Enabled = enable;
                        break;
                    case GlobalVar.FgFeatureType.AUTOMOTIVE:
                        tabControl_FG.TabPages["tabPage_automotive"].Enabled = enable;
                        break;
                    default:
                        Debug.WriteLine("### Multi ### multi_enable_specific_fg_tabpage() fg_feature_type error!");
                        break;
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_enable_specific_fg_tabpage() exception!");
            }
        }

        /// <summary>
        /// Refreshes the unit labels and the allowed amplitude and offset ranges for the selected
        /// arbitrary sequence, using multi_nominal as full scale.
        /// </summary>
        private void fg_arbitrary_change_U_I_maximum_dispaly()
        {
            try
            {
                string unit = "";
                float normal_volt = 0;   // Normal Fg/Load hardware max voltage       

                // The unit comes from the shared mode flag in element 0: the language's voltage
                // string in voltage mode, and A otherwise.
                if (arrayArbSeqSetupStruct_temp[0].mode_u) unit = GlobalVar.language_general_v;
                else unit = "A";

                label_arbitrary_start_ac_range.Text = unit;
                label_arbitrary_end_ac_range.Text = unit;
                label_arbitrary_start_dc_range.Text = unit;
                label_arbitrary_end_dc_range.Text = unit;

                // Half of multi_nominal; in the unipolar branch below, this is the ceiling on
                // amplitude.
                normal_volt = multi_nominal / 2;

                float this_max_start_amp = 0;
                float this_max_end_amp = 0;
                float this_min_start_offset = 0, this_max_start_offset = 0;
                float this_min_end_offset = 0, this_max_end_offset = 0;
                float this_max_value = 0;

                // Sequence numbers start at 1 and map to array index number minus 1, so 0 or a
                // negative number falls back to the first element. A number past the array length
                // throws IndexOutOfRangeException; the catch logs it after the unit labels have
                // already been updated.
                int temp_i = arrayArbSeqSetupStruct_temp[0].sequence_number;
                if (temp_i < 1) temp_i = 1;
                int final_i = temp_i - 1;

                // The bipolar limits apply only when negative output is supported and the mode is
                // current. Example with multi_nominal 100: a startOffset of -20 gives a maximum
                // amplitude of 100 + (-20) = 80, and a startAmplitude of 30 allows offsets from
                // -70 to 70.
                if ((fg_psb_negative_support == true) && (arrayArbSeqSetupStruct_temp[0].mode_u == false))
                {
                    if (arrayArbSeqSetupStruct_temp[final_i].startOffset < 0) this_max_start_amp = multi_nominal + arrayArbSeqSetupStruct_temp[final_i].startOffset;
                    else this_max_start_amp = multi_nominal - arrayArbSeqSetupStruct_temp[final_i].startOffset;
                    this_min_start_offset = -multi_nominal + arrayArbSeqSetupStruct_temp[final_i].startAmplitude;
                    this_max_start_offset = multi_nominal - arrayArbSeqSetupStruct_temp[final_i].startAmplitude;


                    if (arrayArbSeqSetupStruct_temp[final_i].endOffset < 0) this_max_end_amp = multi_nominal + arrayArbSeqSetupStruct_temp[final_i].endOffset;
                    else this_max_end_amp = multi_nominal - arrayArbSeqSetupStruct_temp[final_i].endOffset;
                    this_min_end_offset = -multi_nominal + arrayArbSeqSetupStruct_temp[final_i].endAmplitude;
                    this_max_end_offset = multi_nominal - arrayArbSeqSetupStruct_temp[final_i].endAmplitude;
                }
                else
                {
                    // Otherwise the amplitude is capped by the room left above the offset and also
                    // by half of nominal. With multi_nominal 100, an offset of 20 leaves 80, which
                    // is capped to 50; an offset of 60 leaves 40, which is kept.
                    this_max_value = multi_nominal - arrayArbSeqSetupStruct_temp[final_i].startOffset;
                    if (this_max_value >= normal_volt) this_max_start_amp = normal_volt;
                    else this_max_start_amp = this_max_value;

                    this_max_value = multi_nominal - arrayArbSeqSetupStruct_temp[final_i].endOffset;
                    if (this_max_value >= normal_volt) this_max_end_amp = normal_volt;
                    else this_max_end_amp = this_max_value;

                    //負極性可此2行註解掉，暫時設置零軸
                    this_min_start_offset = arrayArbSeqSetupStruct_temp[final_i].startAmplitude;
                    // In this branch the offset range runs from the amplitude up to nominal minus
                    // the amplitude; amplitude 30 with nominal 100 gives 30 to 70.
                    this_max_start_offset = multi_nominal - arrayArbSeqSetupStruct_temp[final_i].startAmplitude;

                    this_min_end_offset = arrayArbSeqSetupStruct_temp[final_i].endAmplitude;
                    this_max_end_offset = multi_nominal - arrayArbSeqSetupStruct_temp[final_i].endAmplitude;
                }

                // The amplitude ranges always start at 0, and these limits use the default float
                // ToString rather than the digit formatting used for the text boxes.
                label_arb_startAmp_min_max.Text = "(0 - " + this_max_start_amp.ToString() + ")";
                label_arb_endAmp_min_max.Text = "(0 - " + this_max_end_amp.ToString() + ")";
                label_arb_startOffset_min_max.Text = "(" + this_min_start_offset.ToString() + " - " + this_max_start_offset.ToString() + ")";
                label_arb_endOffset_min_max.Text = "(" + this_min_end_offset.ToString() + " - " + this_max_end_offset.ToString() + ")";
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_arbitrary_change_U_I_maximum_dispaly() exception!");
            }
        }

        private void radioBtn_arbitrary_mode_U_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;

            arrayArbSeqSetupStruct_U[0].mode_u = radioBtn_arbitrary_mode_U.Checked;
            arrayArbSeqSetupStruct_I[0].mode_u = radioBtn_arbitrary_mode_U.Checked;
            fg_mode_u = radioBtn_arbitrary_mode_U.Checked;      //两个地方都需修改此处的值
            radioBtn_arbitrary_mode_I.Checked = !radioBtn_arbitrary_mode_U.Checked;

            fg_arbitrary_refresh_sequence_setup_data_display();

            // The start button is disabled after a mode change and is not re-enabled by this
            // handler.
            pictureBox_arbitrary_start.Enabled = false;
            pictureBox_arbitrary_start.Image = Properties.Resources.button_play_grey_x48;

            // MODE_U tells each checked device which input changed; the whole temp array is sent
            // along with it.
            fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.MODE_U);
            return;
        }

        private void radioBtn_arbitrary_mode_I_CheckedChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;

            arrayArbSeqSetupStruct_temp[0].mode_u = !radioBtn_arbitrary_mode_I.Checked;
            radioBtn_arbitrary_mode_U.Checked = !radioBtn_arbitrary_mode_I.Checked;
            return;
        }

        private void numericUpDown_arbitrary_sequence_ValueChanged(object sender, EventArgs e)
        {
            //(更改Sequence numb时, 所有参数改变)
            //[1]更改Sequence Num. 
            //[2]刷新当前Sequence数据 
            //[3]设置设备
            //[4]显示最大时间
            if (multi_timer_first_tick) return;

            // The new number must be stored in element 0 first, because the refresh, the device
            // push and the limit calculation all read the selected sequence from there. The
            // refresh writes the same value back into this control, which raises no ValueChanged
            // because the value has not changed.
            arrayArbSeqSetupStruct_temp[0].sequence_number = (int)numericUpDown_arbitrary_sequence.Value;
            fg_arbitrary_refresh_sequence_setup_data_display();
            fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType.SEQUENCE_NUM);
            fg_arbitrary_change_U_I_maximum_dispaly();
            fg_show_max_time();

            return;
        }

        /// <summary>
        /// Fills the arbitrary editor from arrayArbSeqSetupStruct_temp. Per-sequence fields come
        /// from the selected element, while mode, sequence number, cycles and the start and end
        /// sequence come from element 0.
        /// </summary>
        private void fg_arbitrary_refresh_sequence_setup_data_display()
        {
            try
            {
                fg_arbitrary_set_outputType_nominal_structPointer();

                //因起始值為零
                int temp_i = arrayArbSeqSetupStruct_temp[0].sequence_number;
                if (temp_i < 1) temp_i = 1;
                int final_i = temp_i - 1;

                string this_string = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, multi_nominal, arrayArbSeqSetupStruct_temp[final_i].startAmplitude);
                textBox_arbitrary_startAmplitude.Text = this_string;

                this_string = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, multi_nominal, arrayArbSeqSetupStruct_temp[final_i].endAmplitude);
                textBox_arbitrary_endAmplitude.Text = this_string;

                this_string = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, multi_nominal, arrayArbSeqSetupStruct_temp[final_i].startOffset);
                textBox_arbitrary_startDcOffset.Text = this_string;

                this_string = GlobalVar.get_string_with_right_digit_point(fg_arbitrary_output_type, multi_nominal, arrayArbSeqSetupStruct_temp[final_i].endOffset);
                textBox_arbitrary_endDcOffset.Text = this_string;
                textBox_arbitrary_startFrequency.Text = (arrayArbSeqSetupStruct_temp[final_i].startFrequency).ToString();
                textBox_arbitrary_endFrequency.Text = (arrayArbSeqSetupStruct_temp[final_i].endFrequency).ToString();
                textBox_arbitrary_phase.Text = (arrayArbSeqSetupStruct_temp[final_i].phase).ToString();

                // Time is stored as a double and narrowed to float for formatting with the Time
                // output type.
                double this_double = arrayArbSeqSetupStruct_temp[final_i].time;
                string time_output_format = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Time, (float)this_double, (float)0);
                textBox_arbitrary_time.Text = time_output_format;

                fg_arbitrary_change_U_I_maximum_dispaly();
                fg_show_max_time();

                // If the stored mode differs from the buttons, setting them raises their
                // CheckedChanged handlers. Outside the first timer tick, that pushes a MODE_U
                // change to the devices from inside this refresh.
                radioBtn_arbitrary_mode_U.Checked = arrayArbSeqSetupStruct_temp[0].mode_u;
                radioBtn_arbitrary_mode_I.Checked = !arrayArbSeqSetupStruct_temp[0].mode_u;
                // A stored number outside the control's Minimum to Maximum range makes the Value
                // setter throw, and the catch then skips the cycle and sequence fields below. A
                // different in-range number raises numericUpDown_arbitrary_sequence_ValueChanged,
                // which refreshes again.
                numericUpDown_arbitrary_sequence.Value = (decimal)arrayArbSeqSetupStruct_temp[0].sequence_number;
                textBox_arbitrary_cycle.Text = (arrayArbSeqSetupStruct_temp[0].cycles).ToString();
                textBox_arbitrary_startSequence.Text = (arrayArbSeqSetupStruct_temp[0].start_sequence_num).ToString();
                textBox_arbitrary_endSequence.Text = (arrayArbSeqSetupStruct_temp[0].end_sequence_num).ToString();
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_arbitrary_refresh_sequence_setup_data_display() exception!");
            }
        }

        /// <summary>
        /// Writes the four bytes of a float into buffer starting at current_index, in the reverse
        /// of BitConverter's byte order. On a little-endian machine this gives big-endian order, so
        /// 1.0f becomes 3F 80 00 00. There is no bounds check or catch: the buffer needs at least
        /// current_index + 4 bytes, or an IndexOutOfRangeException reaches the caller.
        /// </summary>
        private void fg_make_setup_data_buffer(float this_data, int current_index, byte[] buffer)
        {
            int data_length = 4;
            byte[] tempdata1 = System.BitConverter.GetBytes(this_data);
            Array.Reverse(tempdata1);
            for (int i = 0; i < data_length; i++) buffer[i + current_index] = tempdata1[i];
        }

        /// <summary>
        /// Sends the whole arbitrary setup array, tagged with the kind of user input that changed,
        /// to each checked, connected device. An exception for one device ends the loop, so later
        /// rows receive nothing and only a debug line records it.
        /// </summary>
        private void fg_arbitrary_set_one_sequence_parameter(GlobalVar.ArbitraryUserInputType type)
        {
            try
            {
                int data_index = 0;
                foreach (DataGridViewRow Row in dataGridView_multi.Rows)
                {
                    if (Row.Tag == null) //If tag = "null", this is the last index and break this "foreach".
                    {
                        break;
                    }

                    data_index = ((int)Row.Tag); //data_index会被传回去(用于UI处理不同的指令)。
                    if (data_index == 9999) //如果tag值为9999,此行为GUI上强制加上去的(方便导出Report), 直接skip
                    {
                        continue;
                    }

                    if (GlobalVar.mDeviceInfo.getDisconnect(data_index)) continue;

                    if (Convert.ToBoolean(Row.Cells[0].Value)) //Row.Cells[0] 即checkbox
                    {
                        GlobalVar.mDeviceInfo.fg_arbitrary_set_one_sequence_parameter(data_index, (int)type, arrayArbSeqSetupStruct_temp);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_arbitrary_set_one_sequence_parameter() exception!");
            }
        }
        #endregion
    }
}
