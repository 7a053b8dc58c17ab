using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace Easy_Power
{
    public partial class Graph_Battery_Simu : Form
    {
        #region setting menu event and function
#if true
        /// <summary>
        /// Power trigger value event and function
        /// </summary>
        private void textBox_trigger_power_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) &&
                (e.KeyChar != '.') && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }
        private void textBox_trigger_power_Leave(object sender, EventArgs e)
        {
            textbox_set_trigger_value(GlobalVar.Trigger_Type.Actual_Power);
        }
        private void textbox_set_trigger_value(GlobalVar.Trigger_Type type)
        {
            string value = "";
            Boolean should_update = true;
            float tmp_value = 0;
            try
            {
                switch (type)
                {
                    case GlobalVar.Trigger_Type.Actual_Voltage:
                        value = textBox_trigger_voltage.Text;
                        break;
                    case GlobalVar.Trigger_Type.Actual_Current:
                        value = textBox_trigger_current.Text;
                        break;
                    case GlobalVar.Trigger_Type.Actual_Power:
                        value = textBox_trigger_power.Text;
                        break;
                    case GlobalVar.Trigger_Type.Soc:
                        value = textBox_trigger_soc.Text;
                        break;
                    case GlobalVar.Trigger_Type.Temperature:
                        value = textBox_trigger_temperature.Text;
                        break;
                    case GlobalVar.Trigger_Type.Resistance:
                        value = textBox_trigger_resistance.Text;
                        break;
                    default:
                        Debug.WriteLine("### Graph FENDAREX ### Type Error 1");
                        break;
                }
                value = value.Replace(wrong_dot_local, right_dot_local);
                tmp_value = (float)Convert.ToDouble(value);
                switch (type)
                {
                    case GlobalVar.Trigger_Type.Actual_Voltage:
                        should_update = graph_battery_simu_check_trigger(type, tmp_value);
                        if (should_update)
                        {
                            trigger_voltage_value = tmp_value;
                            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_VALUE_V);
                        }
                        textBox_trigger_voltage.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, trigger_voltage_value);
                        break;
                    case GlobalVar.Trigger_Type.Actual_Current:
                        should_update = graph_battery_simu_check_trigger(type, tmp_value);
                        if (should_update)
                        {
                            trigger_current_value = tmp_value;
                            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_VALUE_A);
                        }
                        textBox_trigger_current.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, trigger_current_value);
                        break;
                    case GlobalVar.Trigger_Type.Actual_Power:
                        should_update = graph_battery_simu_check_trigger(type, tmp_value);
                        if (should_update)
                        {
                            trigger_power_value = tmp_value;
                            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_VALUE_W);
                        }
                        textBox_trigger_power.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, trigger_power_value);
                        break;
                    case GlobalVar.Trigger_Type.Soc:
                        should_update = graph_battery_simu_check_trigger(type, tmp_value);
                        if (should_update)
                        {
                            trigger_soc_value = tmp_value;
                            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_VALUE_SOC);
                        }
                        textBox_trigger_soc.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, trigger_soc_value);
                        break;
                    case GlobalVar.Trigger_Type.Temperature:
                        should_update = graph_battery_simu_check_trigger(type, tmp_value);
                        if (should_update)
                        {
                            trigger_temperature_value = tmp_value;
                            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_VALUE_TEMPERATURE);
                        }
                        textBox_trigger_temperature.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, trigger_temperature_value);
                        break;
                    case GlobalVar.Trigger_Type.Resistance:
                        should_update = graph_battery_simu_check_trigger(type, tmp_value);
                        if (should_update)
                        {
                            trigger_resistance_value = tmp_value;
                            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_VALUE_RESISTANCE);
                        }
                        textBox_trigger_resistance.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance_Battery, 0, trigger_resistance_value);
                        break;
                    default:
                        Debug.WriteLine("### Graph FENDAREX ### Type Error 2");
                        break;
                }
                Debug.WriteLine("### Graph FENDAREX ### Trigger type = {0}, value = {1}", (int)type, tmp_value);
            }
            catch
            {
                Debug.WriteLine("### Graph ### textbox_set_trigger_value() exception!");
            }
        }
#endif
        #endregion setting menu

        /// <summary>
        /// pictureBox_pause
        /// Stop and pause
        /// </summary>
        #region Stop/pause control

        private void set_button_enable_and_image()
        {
            if (dataRateTimer.Enabled)
            {
                pictureBox_play.Enabled = false;
                pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                pictureBox_pause.Enabled = true;
                pictureBox_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;
                pictureBox_stop.Enabled = true;
                pictureBox_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
                button_save_data.Enabled = false;
            }
            else
            {
                pictureBox_play.Enabled = true;
                pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                pictureBox_pause.Enabled = false;
                pictureBox_pause.Image = Easy_Power.Properties.Resources.button_pause_grey_x48;
                pictureBox_stop.Enabled = false;
                pictureBox_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
                button_save_data.Enabled = true;
            }
        }

        private void pictureBox_play_Click(object sender, EventArgs e)
        {
            graph_event = GraphEvent.USER_START;
            graph_start_stop_pause_handler();
            graph_datarate_timer_call_back();
        }

        private void pictureBox_pause_Click(object sender, EventArgs e)
        {
            graph_event = GraphEvent.USER_PAUSE;
            graph_start_stop_pause_handler();
        }

        private void pictureBox_stop_Click(object sender, EventArgs e)
        {
            graph_event = GraphEvent.USER_STOP;
            graph_start_stop_pause_handler();
        }
        #endregion
        #region Update interval control
        private void enable_minimum_time(bool en)
        {
            numericUpDown_hour.Enabled = en;
            numericUpDown_min.Enabled = en;
            numericUpDown_sec.Enabled = en;
            numericUpDown_ms.Enabled = en;
        }

        private void checkBox_minimum_CheckedChanged(object sender, EventArgs e)
        {
            minimum_interval_enable = checkBox_minimum.Checked;
            enable_minimum_time(!minimum_interval_enable);
            if (minimum_interval_enable)
                dataRateTimer.Interval = CHART_UPDATE_INTERVAL_MIN;
            else
                dataRateTimer.Interval = get_user_setup_interval();
            graph_write_user_setting_to_ini_file(GraphSettingType.INTERVAL_MIN_EN);
        }

        private int get_user_setup_interval()
        {
            int interval = 0;
            interval = GlobalVar.calculate_time_in_ms(chart_update_interval_hour, chart_update_interval_min, chart_update_interval_sec, chart_update_interval_ms);
            return interval;
        }

        private void numericUpDown_hour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void numericUpDown_hour_ValueChanged(object sender, EventArgs e)
        {
            chart_update_interval_hour = (int)numericUpDown_hour.Value;
            check_interval_minimum();
            dataRateTimer.Interval = get_user_setup_interval();
            graph_write_user_setting_to_ini_file(GraphSettingType.INTERVAL_HOUR);
        }

        private void numericUpDown_min_ValueChanged(object sender, EventArgs e)
        {
            chart_update_interval_min = (int)numericUpDown_min.Value;
            check_interval_minimum();
            dataRateTimer.Interval = get_user_setup_interval();
            graph_write_user_setting_to_ini_file(GraphSettingType.INTERVAL_MINUTE);
        }

        private void numericUpDown_sec_ValueChanged(object sender, EventArgs e)
        {
            chart_update_interval_sec = (int)numericUpDown_sec.Value;
            check_interval_minimum();
            dataRateTimer.Interval = get_user_setup_interval();
            graph_write_user_setting_to_ini_file(GraphSettingType.INTERVAL_SEC);
        }

        private void numericUpDown_ms_ValueChanged(object sender, EventArgs e)
        {
            chart_update_interval_ms = (int)numericUpDown_ms.Value;
            check_interval_minimum();
            dataRateTimer.Interval = get_user_setup_interval();
            graph_write_user_setting_to_ini_file(GraphSettingType.INTERVAL_MS);
        }

        private void check_interval_minimum()
        {
            if (chart_update_interval_hour == 0 && chart_update_interval_min == 0 && chart_update_interval_sec == 0)
            {
                if (chart_update_interval_ms < CHART_UPDATE_INTERVAL_MIN)
                {
                    numericUpDown_ms.Value = CHART_UPDATE_INTERVAL_MIN;
                    chart_update_interval_ms = CHART_UPDATE_INTERVAL_MIN;
                }
            }
        }
        #endregion
        #region play pause stop icon hover & leave
        /// <summary>
        /// update picture while hover and leave
        /// </summary>
        private void pictureBox_play_MouseHover(object sender, EventArgs e)
        {
            if (dataRateTimer.Enabled)
            {
            }
            else
                pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_play_MouseLeave(object sender, EventArgs e)
        {
            if (dataRateTimer.Enabled)
            {
            }
            else
                pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        private void pictureBox_pause_MouseHover(object sender, EventArgs e)
        {
            if (GraphState.PAUSED == graph_state)
                return;
            if (!dataRateTimer.Enabled)
            {
            }
            else
                pictureBox_pause.Image = Easy_Power.Properties.Resources.button_pause_black_x48;
        }

        private void pictureBox_pause_MouseLeave(object sender, EventArgs e)
        {
            if (GraphState.PAUSED == graph_state)
                return;
            if (!dataRateTimer.Enabled)
            {
            }
            else
                pictureBox_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;
        }

        private void pictureBox_stop_MouseHover(object sender, EventArgs e)
        {
            if (dataRateTimer.Enabled || GraphState.PAUSED == graph_state)
                pictureBox_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_stop_MouseLeave(object sender, EventArgs e)
        {
            if (dataRateTimer.Enabled || GraphState.PAUSED == graph_state)
                pictureBox_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }
        #endregion

        #region Save data
        private void button_save_data_Click(object sender, EventArgs e)
        {
            try
            {
                if (list_actual_V.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_graph_no_data_to_save);
                    return;
                }
                if ("" == graph_data_path)
                    saveFileDialog_log.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                else
                    saveFileDialog_log.InitialDirectory = graph_data_path;
                saveFileDialog_log.FileName = "";
                if (saveFileDialog_log.ShowDialog() == DialogResult.OK)
                {
                    Stream fileStrem;
                    if ((fileStrem = saveFileDialog_log.OpenFile()) != null)
                    {
                        fileStrem.Close();
                    }
                    else
                    {
                        Debug.WriteLine("### Graph FENDAREX ### Create log file error!");
                    }

                    graph_data_path = Path.GetDirectoryName(saveFileDialog_log.FileName);
                    graph_write_user_setting_to_ini_file(GraphSettingType.DATA_PATH);

                    File.Create(saveFileDialog_log.FileName).Dispose();

                    using (TextWriter tw = new StreamWriter(saveFileDialog_log.FileName))
                    {
                        if (GlobalVar.temperature_unit_degree_c)
                            tw.WriteLine("U actual(V);I actual(A);P actual(W);SOC(%);Temperature(Celsius);Internal Resistance(micro Ohm);Time".Replace(";", GlobalVar.config_separate_symbol));
                        else
                            tw.WriteLine("U actual(V);I actual(A);P actual(W);SOC(%);Temperature(Fahrenheit);Internal Resistance(micro Ohm);Time".Replace(";", GlobalVar.config_separate_symbol));
                        string string_to_write = "";
                        for (int loop = 0; loop < list_actual_V.Count; loop++)
                        {
                            string_to_write = "";
                            string string_V = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, list_actual_V[loop]);
                            string string_A = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, list_actual_A[loop]);
                            string string_W = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, list_actual_W[loop]);
                            string string_soc = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, list_soc[loop]);
                            string string_temperature = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, list_temperature[loop]);
                            string string_resistance = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, list_resistance[loop]);

                            string_V = string_V.Replace(wrong_dot_local, right_dot_local);
                            string_A = string_A.Replace(wrong_dot_local, right_dot_local);
                            string_W = string_W.Replace(wrong_dot_local, right_dot_local);
                            string_soc = string_soc.Replace(wrong_dot_local, right_dot_local);
                            string_temperature = string_temperature.Replace(wrong_dot_local, right_dot_local);
                            string_resistance = string_resistance.Replace(wrong_dot_local, right_dot_local);

                            string_to_write = string_to_write + string_V + ";";
                            string_to_write = string_to_write + string_A + ";";
                            string_to_write = string_to_write + string_W + ";";
                            string_to_write = string_to_write + string_soc + ";";
                            string_to_write = string_to_write + string_temperature + ";";
                            string_to_write = string_to_write + string_resistance + ";";
                            string_to_write += list_time[loop].ToString("HH:mm:ss.fff");

                            if (GlobalVar.config_separate_symbol == ",")
                                string_to_write = string_to_write.Replace(";", ",");
                            tw.WriteLine(string_to_write);
                        }
                        tw.Close();
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Graph FENDAREX ### button_save_data_Click() exception!");
            }
        }
        #endregion

        #region graph contect menu function
        private void item_background_black_Click(object sender, EventArgs e)
        {
            graph_color_background = 0;
            graph_color_time_stamp = 0xffffff;
            graph_back_ground_white = false;
            graph_write_user_setting_to_ini_file(GraphSettingType.BACK_COLOR);
            drawChart(winChartViewer1);
        }

        private void item_background_white_Click(object sender, EventArgs e)
        {
            graph_color_background = 0xffffff;
            graph_color_time_stamp = 0;
            graph_back_ground_white = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.BACK_COLOR);
            drawChart(winChartViewer1);
        }

        private void item_select_color_actual_V_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog pickColor = new System.Windows.Forms.ColorDialog();
            pickColor.AllowFullOpen = true;
            pickColor.ShowHelp = true;
            pickColor.Color = checkBox_actual_voltage.ForeColor;
            if (pickColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Set the ForeColor of the check box to the Color selected by the user.
                checkBox_actual_voltage.ForeColor = pickColor.Color;
                graph_color_actual_voltage = pickColor.Color.ToArgb() & 0xffffff;
                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_ACTUAL_V);
                drawChart(winChartViewer1);
            }
        }
        private void item_select_color_actual_A_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog pickColor = new System.Windows.Forms.ColorDialog();
            pickColor.AllowFullOpen = true;
            pickColor.ShowHelp = true;
            pickColor.Color = checkBox_actual_current.ForeColor;
            if (pickColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Set the ForeColor of the check box to the Color selected by the user.
                checkBox_actual_current.ForeColor = pickColor.Color;
                graph_color_actual_current = pickColor.Color.ToArgb() & 0xffffff;
                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_ACTUAL_A);
                drawChart(winChartViewer1);
            }
        }
        private void item_select_color_actual_W_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog pickColor = new System.Windows.Forms.ColorDialog();
            pickColor.AllowFullOpen = true;
            pickColor.ShowHelp = true;
            pickColor.Color = checkBox_actual_power.ForeColor;
            if (pickColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Set the ForeColor of the check box to the Color selected by the user.
                checkBox_actual_power.ForeColor = pickColor.Color;
                graph_color_actual_power = pickColor.Color.ToArgb() & 0xffffff;
                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_ACTUAL_W);
                drawChart(winChartViewer1);
            }
        }
        private void item_select_color_soc_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog pickColor = new System.Windows.Forms.ColorDialog();
            pickColor.AllowFullOpen = true;
            pickColor.ShowHelp = true;
            pickColor.Color = checkBox_soc.ForeColor;
            if (pickColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Set the ForeColor of the check box to the Color selected by the user.
                checkBox_soc.ForeColor = pickColor.Color;
                graph_color_soc = pickColor.Color.ToArgb() & 0xffffff;
                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_SOC);
                drawChart(winChartViewer1);
            }
        }

        private void item_select_color_temperature_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog pickColor = new System.Windows.Forms.ColorDialog();
            pickColor.AllowFullOpen = true;
            pickColor.ShowHelp = true;
            pickColor.Color = checkBox_temperature.ForeColor;
            if (pickColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Set the ForeColor of the check box to the Color selected by the user.
                checkBox_temperature.ForeColor = pickColor.Color;
                graph_color_temperature = pickColor.Color.ToArgb() & 0xffffff;
                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_TEMPERATURE);
                drawChart(winChartViewer1);
            }
        }

        private void item_select_color_resistance_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog pickColor = new System.Windows.Forms.ColorDialog();
            pickColor.AllowFullOpen = true;
            pickColor.ShowHelp = true;
            pickColor.Color = checkBox_resistance.ForeColor;
            if (pickColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Set the ForeColor of the check box to the Color selected by the user.
                checkBox_resistance.ForeColor = pickColor.Color;
                graph_color_resistance = pickColor.Color.ToArgb() & 0xffffff;
                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_RESISTANCE);
                drawChart(winChartViewer1);
            }
        }

        private void item_auto_scale_y_Click(object sender, EventArgs e)
        {
            if (graph_auto_scale_y)
                graph_auto_scale_y = false;
            else
                graph_auto_scale_y = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.AUTO_SCALE_EN);
            drawChart(winChartViewer1);
        }

        private void item_clear_plot_Click(object sender, EventArgs e)
        {
            reset_graph_data();
            drawChart(winChartViewer1);
        }

        private void item_show_label_actual_V_Click(object sender, EventArgs e)
        {
            if (graph_show_label_actual_V)
                graph_show_label_actual_V = false;
            else
                graph_show_label_actual_V = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_ACTUAL_V);
            drawChart(winChartViewer1);
        }

        private void item_show_label_actual_A_Click(object sender, EventArgs e)
        {
            if (graph_show_label_actual_A)
                graph_show_label_actual_A = false;
            else
                graph_show_label_actual_A = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_ACTUAL_A);
            drawChart(winChartViewer1);
        }

        private void item_show_label_actual_W_Click(object sender, EventArgs e)
        {
            if (graph_show_label_actual_W)
                graph_show_label_actual_W = false;
            else
                graph_show_label_actual_W = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_ACTUAL_W);
            drawChart(winChartViewer1);
        }

        private void item_show_label_soc_Click(object sender, EventArgs e)
        {
            if (graph_show_label_soc)
                graph_show_label_soc = false;
            else
                graph_show_label_soc = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_SOC);
            drawChart(winChartViewer1);
        }

        private void item_show_label_temperature_Click(object sender, EventArgs e)
        {
            if (graph_show_label_temperature)
                graph_show_label_temperature = false;
            else
                graph_show_label_temperature = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_TEMPERATURE);
            drawChart(winChartViewer1);
        }

        private void item_show_label_resistance_Click(object sender, EventArgs e)
        {
            if (graph_show_label_resistance)
                graph_show_label_resistance = false;
            else
                graph_show_label_resistance = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_RESISTANCE);
            drawChart(winChartViewer1);
        }

        private void item_actual_V_line_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_V = 0;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_V);
            drawChart(winChartViewer1);
        }

        private void item_actual_V_dot_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_V = 1;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_V);
            drawChart(winChartViewer1);
        }

        private void item_actual_V_curve_fit_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_V = 2;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_V);
            drawChart(winChartViewer1);
        }

        private void item_actual_A_line_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_A = 0;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_A);
            drawChart(winChartViewer1);
        }

        private void item_actual_A_dot_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_A = 1;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_A);
            drawChart(winChartViewer1);
        }

        private void item_actual_A_curve_fit_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_A = 2;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_A);
            drawChart(winChartViewer1);
        }

        private void item_actual_W_line_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_W = 0;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_W);
            drawChart(winChartViewer1);
        }

        private void item_actual_W_dot_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_W = 1;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_W);
            drawChart(winChartViewer1);
        }

        private void item_actual_W_curve_fit_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_W = 2;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_W);
            drawChart(winChartViewer1);
        }

        private void item_soc_line_Click(object sender, EventArgs e)
        {
            graph_plot_type_soc = 0;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SOC);
            drawChart(winChartViewer1);
        }

        private void item_soc_dot_Click(object sender, EventArgs e)
        {
            graph_plot_type_soc = 1;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SOC);
            drawChart(winChartViewer1);
        }

        private void item_soc_curve_fit_Click(object sender, EventArgs e)
        {
            graph_plot_type_soc = 2;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SOC);
            drawChart(winChartViewer1);
        }

        private void item_temperature_line_Click(object sender, EventArgs e)
        {
            graph_plot_type_temperature = 0;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_TEMPERATURE);
            drawChart(winChartViewer1);
        }

        private void item_temperature_dot_Click(object sender, EventArgs e)
        {
            graph_plot_type_temperature = 1;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_TEMPERATURE);
            drawChart(winChartViewer1);
        }

        private void item_temperature_curve_fit_Click(object sender, EventArgs e)
        {
            graph_plot_type_temperature = 2;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_TEMPERATURE);
            drawChart(winChartViewer1);
        }

        private void item_resistance_line_Click(object sender, EventArgs e)
        {
            graph_plot_type_resistance = 0;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_RESISTANCE);
            drawChart(winChartViewer1);
        }

        private void item_resistance_dot_Click(object sender, EventArgs e)
        {
            graph_plot_type_resistance = 1;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_RESISTANCE);
            drawChart(winChartViewer1);
        }

        private void item_resistance_curve_fit_Click(object sender, EventArgs e)
        {
            graph_plot_type_resistance = 2;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_RESISTANCE);
            drawChart(winChartViewer1);
        }
        #endregion
    }
}
