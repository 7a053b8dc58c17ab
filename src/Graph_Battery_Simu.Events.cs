using System;
using System.Diagnostics;
using System.Windows.Forms;
using ChartDirector;

namespace Easy_Power
{
    public partial class Graph_Battery_Simu : Form
    {
        /* ----- Graph event handler ----- */
        // Func, START -> CLEAR PLOT -> REAL PLAY
        private void graph_start_stop_pause_handler()
        {
            // STOPPED + USER_START -> RUNNING; RUNNING + USER_PAUSE -> PAUSED; RUNNING + USER_STOP,
            // THRESHOLD_TRIGGER or DEVICE_ERROR -> STOPPED; PAUSED + USER_START -> RUNNING;
            // PAUSED + USER_STOP -> STOPPED. Any other pair is only logged.
            try
            {
                switch (graph_state)
                {
                    case GraphState.STOPPED:
                        if (graph_event == GraphEvent.USER_START)
                            graph_start_handler();
                        else
                            Debug.WriteLine("### Graph FENDAREX ### Graph state STOPPED event error!");
                        break;
                    case GraphState.RUNNING:
                        switch (graph_event)
                        {
                            case GraphEvent.USER_PAUSE:
                                graph_state = GraphState.PAUSED;
                                break;
                            case GraphEvent.USER_STOP:
                            case GraphEvent.DEVICE_ERROR:
                                graph_stop_handler();
                                break;
                            case GraphEvent.THRESHOLD_TRIGGER:
                                graph_stop_handler();
                                MessageBox.Show(GlobalVar.language_graph_stop_by_threshold + GlobalVar.trigger_type_and_value);
                                break;
                            default:
                                Debug.WriteLine("### Graph FENDAREX ### Graph state RUNNING event error!");
                                break;
                        }
                        break;
                    case GraphState.PAUSED:
                        if (graph_event == GraphEvent.USER_START)
                            graph_start_handler();
                        else if (graph_event == GraphEvent.USER_STOP)
                            graph_stop_handler();
                        else
                            Debug.WriteLine("### Graph FENDAREX ### Graph state PAUSED event error!");
                        break;
                }

                // While paused the timer keeps sampling, so the buttons cannot be read from it.
                if (GraphState.PAUSED == graph_state)
                {
                    pictureBox_play.Enabled = true;
                    pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
                    pictureBox_pause.Enabled = false;
                    pictureBox_pause.Image = Easy_Power.Properties.Resources.button_pause_grey_x48;
                    pictureBox_stop.Enabled = true;
                    pictureBox_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
                    button_save_data.Enabled = true;
                }
                else
                    set_button_enable_and_image();
            }
            catch
            {
                Debug.WriteLine("### Graph FENDAREX ### graph_start_stop_pause_handler() exception!");
            }
        }

        /// <summary>
        /// Data is cleared only when starting after a stop; resuming from a pause keeps it.
        /// </summary>
        private void graph_start_handler()
        {
            if (clear_data_before_running == true)
            {
                clear_data_before_running = false;
                reset_graph_data();
            }
            dataRateTimer.Start();
            graph_state = GraphState.RUNNING;
        }

        private void graph_stop_handler()
        {
            dataRateTimer.Stop();
            clear_data_before_running = true;
            graph_state = GraphState.STOPPED;
        }

        private void Graph_Battery_Simu_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Lets Battery_Simulator open a new graph window.
                CloseEventArgs closeParameter = new CloseEventArgs();
                closeParameter.graph_close = true;
                Close_Event(closeParameter);

                dataRateTimer.Enabled = false;
                timer_track_line.Enabled = false;
            }
            catch
            {
                Debug.WriteLine("### Graph FENDAREX ### Graph_Battery_Simu_FormClosing() exception!");
            }
        }

        private void Graph_Battery_Simu_SizeChanged(object sender, EventArgs e)
        {
            // The chart is redrawn on the next timer_track_line tick.
            event_SizeChanged = true;
        }

        /// <summary>
        /// Draws the track line of a mouse move and the redraw of a size change, at most once per tick.
        /// </summary>
        private void timer_track_line_Tick(object sender, EventArgs e)
        {
            try
            {
                if (event_MouseMovePlotArea == true)
                {
                    event_MouseMovePlotArea = false;
                    WinChartViewer viewer = (WinChartViewer)sender_MouseMovePlotArea;
                    trackLineLabel((XYChart)viewer.Chart, viewer.PlotAreaMouseX);
                    viewer.updateDisplay();
                }

                if (event_SizeChanged == true)
                {
                    event_SizeChanged = false;
                    drawChart(winChartViewer1);
                }
            }
            catch
            {
                Debug.WriteLine("### Graph FENDAREX ### timer_track_line_Tick() exception!");
            }
        }

        // Shows the context menu when the chart is right-clicked.
        private void winChartViewer1_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Right) return;

                ContextMenuStrip menu = new ContextMenuStrip();

                ToolStripMenuItem item_auto_scale_y = new ToolStripMenuItem(GlobalVar.language_graph_auto_scale_y);
                item_auto_scale_y.Click += new System.EventHandler(item_auto_scale_y_Click);
                item_auto_scale_y.Checked = graph_auto_scale_y;
                menu.Items.Add(item_auto_scale_y);

                ToolStripMenuItem item_clear_plot = new ToolStripMenuItem(GlobalVar.language_graph_clear_plot);
                item_clear_plot.Click += new System.EventHandler(item_clear_plot_Click);
                menu.Items.Add(item_clear_plot);

                ToolStripMenuItem item_background_color = new ToolStripMenuItem(GlobalVar.language_graph_select_back_color);
                ToolStripMenuItem item_background_black = new ToolStripMenuItem() { Text = GlobalVar.language_graph_black };
                ToolStripMenuItem item_background_white = new ToolStripMenuItem() { Text = GlobalVar.language_graph_white };
                item_background_black.Click += new System.EventHandler(item_background_black_Click);
                item_background_white.Click += new System.EventHandler(item_background_white_Click);
                item_background_white.Checked = graph_back_ground_white;
                item_background_black.Checked = !graph_back_ground_white;
                item_background_color.DropDownItems.Add(item_background_black);
                item_background_color.DropDownItems.Add(item_background_white);
                menu.Items.Add(item_background_color);

                // one entry per series in each of the three sub menus
                string[] names = { GlobalVar.language_graph_actual_voltage, GlobalVar.language_graph_actual_current, GlobalVar.language_graph_actual_power,
                    layer_data_name_soc, layer_data_name_temperature, layer_data_name_resistance };
                EventHandler[] color_click = { item_select_color_actual_V_Click, item_select_color_actual_A_Click, item_select_color_actual_W_Click,
                    item_select_color_soc_Click, item_select_color_temperature_Click, item_select_color_resistance_Click };
                EventHandler[] label_click = { item_show_label_actual_V_Click, item_show_label_actual_A_Click, item_show_label_actual_W_Click,
                    item_show_label_soc_Click, item_show_label_temperature_Click, item_show_label_resistance_Click };
                bool[] label_shown = { graph_show_label_actual_V, graph_show_label_actual_A, graph_show_label_actual_W,
                    graph_show_label_soc, graph_show_label_temperature, graph_show_label_resistance };
                EventHandler[,] plot_type_click = {
                    { item_actual_V_line_Click, item_actual_V_dot_Click, item_actual_V_curve_fit_Click },
                    { item_actual_A_line_Click, item_actual_A_dot_Click, item_actual_A_curve_fit_Click },
                    { item_actual_W_line_Click, item_actual_W_dot_Click, item_actual_W_curve_fit_Click },
                    { item_soc_line_Click, item_soc_dot_Click, item_soc_curve_fit_Click },
                    { item_temperature_line_Click, item_temperature_dot_Click, item_temperature_curve_fit_Click },
                    { item_resistance_line_Click, item_resistance_dot_Click, item_resistance_curve_fit_Click } };

                ToolStripMenuItem item_select_color = new ToolStripMenuItem(GlobalVar.language_graph_select_plot_color);
                ToolStripMenuItem item_show_label = new ToolStripMenuItem(GlobalVar.language_graph_show_current_value);
                ToolStripMenuItem item_select_plot_type = new ToolStripMenuItem(GlobalVar.language_graph_select_plot_type);
                for (int i = 0; i < names.Length; i++)
                {
                    ToolStripMenuItem item_color = new ToolStripMenuItem() { Text = names[i] };
                    item_color.Click += color_click[i];
                    item_select_color.DropDownItems.Add(item_color);

                    ToolStripMenuItem item_label = new ToolStripMenuItem() { Text = names[i], Checked = label_shown[i] };
                    item_label.Click += label_click[i];
                    item_show_label.DropDownItems.Add(item_label);

                    ToolStripMenuItem item_plot_type = new ToolStripMenuItem() { Text = names[i] };
                    ToolStripMenuItem item_line = new ToolStripMenuItem() { Text = GlobalVar.language_graph_line };
                    ToolStripMenuItem item_dot = new ToolStripMenuItem() { Text = GlobalVar.language_graph_dot };
                    ToolStripMenuItem item_curve_fit = new ToolStripMenuItem() { Text = GlobalVar.language_graph_curve_fit };
                    item_line.Image = Easy_Power.Properties.Resources.Line_Data_WIN;
                    item_dot.Image = Easy_Power.Properties.Resources.Dots_Data_WIN;
                    item_curve_fit.Image = Easy_Power.Properties.Resources.Curved_Data_WIN;
                    item_line.Click += plot_type_click[i, 0];
                    item_dot.Click += plot_type_click[i, 1];
                    item_curve_fit.Click += plot_type_click[i, 2];
                    item_plot_type.DropDownItems.Add(item_line);
                    item_plot_type.DropDownItems.Add(item_dot);
                    item_plot_type.DropDownItems.Add(item_curve_fit);
                    item_select_plot_type.DropDownItems.Add(item_plot_type);
                }
                menu.Items.Add(item_select_color);
                menu.Items.Add(item_show_label);
                menu.Items.Add(item_select_plot_type);

                menu.Show(this, this.PointToClient(Control.MousePosition));
            }
            catch
            {
                Debug.WriteLine("### Graph FENDAREX ### winChartViewer1_MouseUp() exception!");
            }
        }

        /// <summary>
        /// Battery series on/off
        /// </summary>
        private void checkBox_soc_CheckedChanged(object sender, EventArgs e)
        {
            show_soc = checkBox_soc.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_SOC);
        }
        private void checkBox_temperature_CheckedChanged(object sender, EventArgs e)
        {
            show_temperature = checkBox_temperature.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_TEMPERATURE);
        }
        private void checkBox_resistance_CheckedChanged(object sender, EventArgs e)
        {
            show_resistance = checkBox_resistance.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_RESISTANCE);
        }

        /// <summary>
        /// Battery triggers on/off
        /// </summary>
        private void checkBox_trigger_soc_CheckedChanged(object sender, EventArgs e)
        {
            trigger_soc_enable = checkBox_trigger_soc.Checked;
            textBox_trigger_soc.Enabled = trigger_soc_enable;
            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_EN_SOC);
        }
        private void checkBox_trigger_temperature_CheckedChanged(object sender, EventArgs e)
        {
            trigger_temperature_enable = checkBox_trigger_temperature.Checked;
            textBox_trigger_temperature.Enabled = trigger_temperature_enable;
            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_EN_TEMPERATURE);
        }
        private void checkBox_trigger_resistance_CheckedChanged(object sender, EventArgs e)
        {
            trigger_resistance_enable = checkBox_trigger_resistance.Checked;
            textBox_trigger_resistance.Enabled = trigger_resistance_enable;
            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_EN_RESISTANCE);
        }

        /// <summary>
        /// Battery trigger values: Enter or leaving the box commits, only digits and decimal points are typed.
        /// </summary>
        private void textBox_trigger_soc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_set_trigger_value(GlobalVar.Trigger_Type.Soc);
            }
        }
        private void textBox_trigger_soc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }
        private void textBox_trigger_soc_Leave(object sender, EventArgs e)
        {
            textbox_set_trigger_value(GlobalVar.Trigger_Type.Soc);
        }

        private void textBox_trigger_temperature_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_set_trigger_value(GlobalVar.Trigger_Type.Temperature);
            }
        }
        private void textBox_trigger_temperature_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A temperature in degrees F or C may be below zero.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }
        }
        private void textBox_trigger_temperature_Leave(object sender, EventArgs e)
        {
            textbox_set_trigger_value(GlobalVar.Trigger_Type.Temperature);
        }

        private void textBox_trigger_resistance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_set_trigger_value(GlobalVar.Trigger_Type.Resistance);
            }
        }
        private void textBox_trigger_resistance_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }
        private void textBox_trigger_resistance_Leave(object sender, EventArgs e)
        {
            textbox_set_trigger_value(GlobalVar.Trigger_Type.Resistance);
        }

        // Tool tips
        private void groupBox3_MouseHover(object sender, EventArgs e)
        {

        }

        private void checkBox_trigger_current_MouseHover(object sender, EventArgs e)
        {

        }

        private void checkBox_trigger_power_MouseHover(object sender, EventArgs e)
        {

        }

        private void checkBox_trigger_soc_MouseHover(object sender, EventArgs e)
        {

        }

        private void checkBox_trigger_temperature_MouseHover(object sender, EventArgs e)
        {

        }

        private void checkBox_trigger_resistance_MouseHover(object sender, EventArgs e)
        {

        }

        private void textBox_trigger_voltage_MouseHover(object sender, EventArgs e)
        {

        }

        private void textBox_trigger_current_MouseHover(object sender, EventArgs e)
        {

        }

        private void textBox_trigger_power_MouseHover(object sender, EventArgs e)
        {

        }

        private void textBox_trigger_soc_MouseHover(object sender, EventArgs e)
        {

        }

        private void textBox_trigger_temperature_MouseHover(object sender, EventArgs e)
        {

        }

        private void textBox_trigger_resistance_MouseHover(object sender, EventArgs e)
        {

        }
    }
}
