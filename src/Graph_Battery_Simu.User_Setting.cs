/*
 * Draws the battery-simulation chart's mouse track line and value labels, handles the chart's
 * scroll, mouse-mode and save controls, and keeps the graph's user settings in fields shared
 * across the form. Mouse movement over the plot is only recorded by its handler; trackLineLabel
 * later draws on the chart's dynamic layer a vertical line, a time label and one label per visible
 * series. Settings flow in three steps: graph_read_user_setting_from_ini_file fills the fields
 * from the GRAPH section of cmd.ini, graph_set_proper_trigger_value replaces zero trigger values
 * with defaults and clamps resistance, and graph_refresh_setting_display copies the fields into
 * the controls and the data timer. The display refresh only mirrors the fields, so it shows stored
 * values only after the read has run. Each control handler then changes its field, redraws when
 * series visibility changed, and writes back just the one key it touched.
 */
using ChartDirector;
using System;
using System.Windows.Forms;


namespace Easy_Power
{
    public partial class Graph_Battery_Simu : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws the track line at the data point nearest to mouseX, a time label above the plot,
        /// and a dot with a value label for each series whose label flag is on; everything goes on
        /// the dynamic layer, so the static chart image is never redrawn.
        /// </summary>
        private void trackLineLabel(ChartDirector.XYChart c, int mouseX)
        {
            // The two nested tests together leave only when all six graph_show_label_* flags are
            // off; if any one is on, the whole track line is drawn.
            if (!graph_show_label_actual_V && !graph_show_label_actual_A && !graph_show_label_actual_W)
            {
                if (!graph_show_label_soc && !graph_show_label_temperature && !graph_show_label_resistance) return;
            }

            // Get the data x-value that is nearest to the mouse, and find its pixel coordinate.
            ChartDirector.DrawArea d = c.initDynamicLayer();
            // The plot area bounds are used for the vertical extent of the line, the left cut-off
            // test, the vertical range check of each dot and the left/right side choice of each
            // label.
            ChartDirector.PlotArea plotArea = c.getPlotArea();
            // The x value snaps to the nearest existing data point, so the line and labels sit on
            // real samples rather than at the raw mouse position.
            double xValue = c.getNearestXValue(mouseX);
            // Converts the snapped data value back to a pixel column; this can differ from mouseX
            // by up to half the spacing between samples.
            int xCoor = c.getXCoor(xValue);
            // The dynamic layer has already been initialised above, so returning here still leaves
            // the layer empty; any track line drawn on an earlier mouse move is gone when the
            // nearest point is left of the plot.
            if (xCoor < plotArea.getLeftX())
            {
                return;
            }

            // A gray line spans exactly the plot area's height at the snapped pixel column.
            d.vline(plotArea.getTopY(), plotArea.getBottomY(), xCoor, 0x888888);
            // The time of the nearest sample is wrapped in markup that gives it a black
            // background, so the white text stays readable on either chart background.
            string xlabel = "<*font,bgColor=000000*> " + c.xAxis().getFormattedLabel(xValue, "hh:nn:ss.ff") + " <*/font*>";

            // The text object is created first so its width can be measured before it is placed.
            ChartDirector.TTFText t = d.text(xlabel, "Arial Bold", 10);
            
            // Draw a label on the x-axis to show the track line position.
            int xLabelPos = Math.Max(0, Math.Min(xCoor - t.getWidth() / 2, c.getWidth() - t.getWidth()));
            // Centres the label on the line but keeps it inside the image: with xCoor 10 and a
            // label 80 px wide, 10 - 40 = -30, which Math.Max raises to 0; near the right edge
            // Math.Min holds the label at chart width minus 80. It is drawn 20 px above the plot
            // top.
            t.draw(xLabelPos, plotArea.getTopY() - 20, 0xFFFFFF);

            // Iterate through all layers to draw the data labels
            for (int i = 0; i < c.getLayerCount(); ++i)
            {
                // Layers are walked by z-order, and within each layer the x value is turned into a
                // data array index used for every data set of that layer.
                ChartDirector.Layer layer = c.getLayerByZ(i);

                // The data array index of the x-value
                int xIndex = layer.getXIndexOf(xValue);

                // Iterate through all the data sets in the layer
                for (int j = 0; j < layer.getDataSetCount(); ++j)
                {
                    ChartDirector.DataSet dataSet = layer.getDataSetByZ(j);
                    // A data set is recognised only by its data name, compared with the stored
                    // layer_data_name_* strings; the matching graph_show_label_* flag decides
                    // whether its label is drawn.
                    string name = dataSet.getDataName();

                    // The same name-and-flag test is repeated for each of the six series: voltage,
                    // current, power, SOC, temperature and resistance.
                    if (layer_data_name_actual_V == name && !graph_show_label_actual_V)
                    {
                        break;
                    }

                    if (layer_data_name_actual_A == name && !graph_show_label_actual_A)
                    {
                        break;
                    }

                    if (layer_data_name_actual_W == name && !graph_show_label_actual_W)
                    {
                        break;
                    }

                    if (layer_data_name_soc == name && !graph_show_label_soc)
                    {
                        break;
                    }

                    if (layer_data_name_temperature == name && !graph_show_label_temperature)
                    {
                        break;
                    }

                    if (layer_data_name_resistance == name && !graph_show_label_resistance)
                    {
                        break;
                    }

                    // The series colour is used for the dot, its fill and the label background, so
                    // each label visibly belongs to its line.
                    int color = dataSet.getDataColor();
                    // getPosition and getUseYAxis map the value through the y-axis this data set
                    // is bound to, so series on a secondary axis land at the right height.
                    int yCoor = c.getYCoor(dataSet.getPosition(xIndex), dataSet.getUseYAxis());
                    // A label is drawn only when the point lies vertically inside the plot, the
                    // series is not transparent and it has a non-empty name; points scrolled above
                    // or below the visible range are skipped.
                    if ((yCoor >= plotArea.getTopY()) && (yCoor <= plotArea.getBottomY()) && (color != Chart.Transparent) &&
                                !string.IsNullOrEmpty(dataSet.getDataName()))
                    {
                        // A dot of radius 4 px marks the sample where the track line crosses the
                        // series.
                        d.circle(xCoor, yCoor, 4, 4, color, color);

                        // The colour is written as lowercase hex into the markup, and the sample
                        // value at xIndex is formatted with the chart's own formatter.
                        string label = "<*font,bgColor=" + color.ToString("x") + "*> " +
                                    c.formatValue(dataSet.getValue(xIndex), "{value|P4}") + " <*/font*>";

                        // Draw the label on the right side of the dot if the mouse is on the left side the
                        // chart, and vice versa. This ensures the label will not go outside the chart image.
                        t = d.text(label, "Arial Bold", 10);

                        // The plot midpoint decides the side: with left 50 and right 750 the
                        // midpoint is 400, so at xCoor 300 the label is left-aligned at 305, and
                        // at xCoor 500 it is right-aligned ending at 495.
                        if (xCoor <= ((plotArea.getLeftX() + plotArea.getRightX()) / 2))
                            t.draw(xCoor + 5, yCoor, 0xFFFFFF, Chart.Left);
                        else
                            t.draw(xCoor - 5, yCoor, 0xFFFFFF, Chart.Right);
                    }
                }
            }
        }

        /// <summary>
        /// Event handling method for the hScrollBar1.ValueChanged event. Updates the ViewPortLeft property of
        /// the WinChartViewer and redraws the chart.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void hScrollBar1_ValueChanged(object sender, System.EventArgs e)
        {
            // The guard skips the update while the viewer is itself raising its viewport-changed
            // event, which is when the scroll bar value is being set from the viewport; without it
            // the two would keep updating each other.
            if (!winChartViewer1.IsInViewPortChangedEvent)
            {
                // Maps the scroll position to a 0..1 fraction: with Minimum 0, Maximum 1000 and
                // Value 250 the left edge becomes 0.25 of the full data range.
                winChartViewer1.ViewPortLeft = (double)(hScrollBar1.Value - hScrollBar1.Minimum) /
                    (hScrollBar1.Maximum - hScrollBar1.Minimum);
                // The first argument asks the viewer to rebuild the chart for the new viewport.
                winChartViewer1.updateViewPort(true, false);
            }
        }

        /// <summary>
        /// Event handling method for the WinChartViewer.MouseMovePlotArea event. Remembers the sender and
        /// flags the event so the track line can be drawn later.
        /// </summary>
        /// <param name="sender">the chart viewer</param>
        /// <param name="e">not used</param>
        private void winChartViewer1_MouseMovePlotArea(object sender, MouseEventArgs e)
        {
            // Only the latest sender is kept, so several mouse moves before the flag is acted on
            // collapse into one pending track-line draw.
            sender_MouseMovePlotArea = sender;
            // The handler does no drawing itself; whatever reads this flag calls the drawing later
            // with the stored sender.
            event_MouseMovePlotArea = true;
        }

        /// <summary>
        /// Event handling method called when the user clicks on the pointerPB (Pointer Mode) Radio Button.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void pointerPB_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires for the button being cleared as well as the one being set; the
            // Checked test lets only the newly selected button change the mouse mode.
            if (((RadioButton)sender).Checked)
                winChartViewer1.MouseUsage = ChartDirector.WinChartMouseUsage.ScrollOnDrag;
        }

        /// <summary>
        /// Event handling method called when the user clicks on the zoomInPB (Zoom-In Mode) Radio Button.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void zoomInPB_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same rule as pointer mode: only the button that became checked sets zoom-in.
            if (((RadioButton)sender).Checked)
                winChartViewer1.MouseUsage = ChartDirector.WinChartMouseUsage.ZoomIn;
        }

        /// <summary>
        /// Event handling method called when the user clicks on the zoomOutPB (Zoom-Out Mode) Radio Button.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void zoomOutPB_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the button that became checked sets zoom-out.
            if (((RadioButton)sender).Checked)
                winChartViewer1.MouseUsage = ChartDirector.WinChartMouseUsage.ZoomOut;
        }

        /// <summary>
        /// Event handling method for the savePB (Save) button. Saves the current chart to a file.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void savePB_Click(object sender, System.EventArgs e)
        {
            // The dialog offers six image and document formats; the chosen file name, with the
            // extension of the selected filter, is handed to the chart for output.
            System.Windows.Forms.SaveFileDialog fileDlg = new System.Windows.Forms.SaveFileDialog();
            fileDlg.Filter =
                "PNG (*.png)|*.png|" +
                "JPG (*.jpg)|*.jpg|" +
                "GIF (*.gif)|*.gif|" +
                "BMP (*.bmp)|*.bmp|" +
                "SVG (*.svg)|*.svg|" +
                "PDF (*.pdf)|*.pdf";

            // The suggested name starts with the serial number of the device this graph window is
            // bound to, read through device_index.
            fileDlg.FileName = GlobalVar.mDeviceInfo.getSerialNumber(device_index) + "_graph";
            // Cancelling the dialog leaves without writing anything.
            if (fileDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            // If no chart has been built yet, an accepted dialog still produces no file.
            if (winChartViewer1.Chart != null)
                winChartViewer1.Chart.makeChart(fileDlg.FileName);
        }

        /// <summary>
        /// Starts a fresh recording: aligns the next sample time, clears all seven sample arrays,
        /// rewinds the write index and resets every running statistic.
        /// </summary>
        private void reset_graph_data()
        {
            // Ticks / 10,000,000 gives whole seconds and multiplying back drops the fraction, so
            // sampling starts on a whole second; for example ticks ending in 12,345,678 become
            // ticks ending in 10,000,000.
            nextDataTime = new DateTime(DateTime.Now.Ticks / 1000 / 1000 / 10 * 1000 * 1000 * 10);
            // Array.Clear zeroes values without resizing, so every array keeps its length and any
            // chart bound to it sees zeros.
            Array.Clear(timeStamps, 0, timeStamps.Length);
            Array.Clear(dataSeriesVoltageActual, 0, dataSeriesVoltageActual.Length);
            Array.Clear(dataSeriesCurrentActual, 0, dataSeriesCurrentActual.Length);
            Array.Clear(dataSeriesPowerActual, 0, dataSeriesPowerActual.Length);
            Array.Clear(dataSeriesSoc, 0, dataSeriesSoc.Length);
            Array.Clear(dataSeriesTemperature, 0, dataSeriesTemperature.Length);
            Array.Clear(dataSeriesResistance, 0, dataSeriesResistance.Length);
            // Writing restarts at the first slot, together with the cleared arrays.
            currentIndex = 0;

            // Max starts at 0 and min at 1000, so a first sample between 0 and 1000 replaces both;
            // values at or above 1000 never lower the minimum, and negative values never raise the
            // maximum.
            max_actual_voltage = 0;
            max_actual_current = 0;
            max_actual_power = 0;
            min_actual_voltage = 1000;
            min_actual_current = 1000;
            min_actual_power = 1000;
            // Averages and sums restart at zero; sum_data_count is the divisor shared by all the
            // averages.
            avg_actual_voltage = 0;
            avg_actual_current = 0;
            avg_actual_power = 0;
            sum_actual_voltage = 0;
            sum_actual_current = 0;
            sum_actual_power = 0;
            sum_data_count = 0;

            // The SOC, temperature and resistance statistics use the same 0 and 1000 starting
            // points as the electrical ones.
            max_soc = 0;
            max_temperature = 0;
            max_resistance = 0;
            min_soc = 1000;
            min_temperature = 1000;
            min_resistance = 1000;
            avg_soc = 0;
            avg_temperature = 0;
            avg_resistance = 0;
            sum_soc = 0;
            sum_temperature = 0;
            sum_resistance = 0;

            // Filter the First Data. For GUI Version might not use because it can't take so precisely
            first_data_tick = true;
        }

        /// <summary>
        /// Read the user data from file to get the last user setting
        /// </summary>
        private void graph_read_user_setting_from_ini_file()
        {
            // tempValue holds each raw string before parsing, one key at a time.
            string tempValue = "";
            try
            {

                //Read ini file
                INIHelper ini = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");

                // Only the exact string "1" counts as true; "0", an empty value or any other text
                // reads as false.
                show_actual_voltage = ini.Read("GRAPH", "SHOW_ACTUAL_V").Equals("1");
                show_actual_current = ini.Read("GRAPH", "SHOW_ACTUAL_A").Equals("1");
                show_actual_power = ini.Read("GRAPH", "SHOW_ACTUAL_W").Equals("1");
                show_soc = ini.Read("GRAPH", "SHOW_SOC").Equals("1");
                show_temperature = ini.Read("GRAPH", "SHOW_TEMPERATURE").Equals("1");
                show_resistance = ini.Read("GRAPH", "SHOW_RESISTANCE").Equals("1");


                // Trigger enables are kept separately from trigger values, so a trigger can be off
                // yet keep its value.
                trigger_voltage_enable = ini.Read("GRAPH", "TRIGGER_EN_V").Equals("1");
                trigger_current_enable = ini.Read("GRAPH", "TRIGGER_EN_A").Equals("1");
                trigger_power_enable = ini.Read("GRAPH", "TRIGGER_EN_W").Equals("1");

                // float.Parse uses the current culture, matching the plain ToString used when the
                // value is written; an empty or malformed value throws, and the catch below leaves
                // this and every later field with its previous value.
                tempValue = ini.Read("GRAPH", "TRIGGER_VALUE_V");
                trigger_voltage_value = float.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "TRIGGER_VALUE_A");
                trigger_current_value = float.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "TRIGGER_VALUE_W");
                trigger_power_value = float.Parse(tempValue);

                // The three battery-specific trigger enables follow the same "1" rule as the
                // electrical ones.
                trigger_soc_enable = ini.Read("GRAPH", "TRIGGER_EN_SOC").Equals("1");
                trigger_temperature_enable = ini.Read("GRAPH", "TRIGGER_EN_TEMPERATURE").Equals("1");
                trigger_resistance_enable = ini.Read("GRAPH", "TRIGGER_EN_RESISTANCE").Equals("1");

                // SOC, temperature and resistance trigger values parse like the electrical ones,
                // and a failure here also skips the default-setting step below.
                tempValue = ini.Read("GRAPH", "TRIGGER_VALUE_SOC");
                trigger_soc_value = float.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "TRIGGER_VALUE_TEMPERATURE");
                trigger_temperature_value = float.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "TRIGGER_VALUE_RESISTANCE");
                trigger_resistance_value = float.Parse(tempValue);

                // Runs only after all six trigger values parsed; it reads graph_nominal_* and
                // battery_type, so those must already be set for the defaults and clamping to be
                // right.
                graph_set_proper_trigger_value();

                // The minimum-interval flag and the four interval parts are loaded together;
                // int.Parse throws on empty or non-integer text.
                minimum_interval_enable = ini.Read("GRAPH", "INTERVAL_MIN_EN").Equals("1");
                tempValue = ini.Read("GRAPH", "INTERVAL_HOUR");
                // Hours, minutes, seconds and milliseconds are stored separately and combined
                // elsewhere into the timer interval.
                chart_update_interval_hour = int.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "INTERVAL_MINUTE");
                chart_update_interval_min = int.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "INTERVAL_SEC");
                chart_update_interval_sec = int.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "INTERVAL_MS");
                chart_update_interval_ms = int.Parse(tempValue);

                // The back colour flag is true for a white background, as
                // graph_refresh_setting_display applies it.
                graph_auto_scale_y = ini.Read("GRAPH", "AUTO_SCALE_EN").Equals("1");
                graph_back_ground_white = ini.Read("GRAPH", "BACK_COLOR").Equals("1");

                // Colours are stored as decimal integers and later passed to Color.FromArgb and to
                // the chart.
                tempValue = ini.Read("GRAPH", "PLOT_COLOR_ACTUAL_V");
                graph_color_actual_voltage = int.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "PLOT_COLOR_ACTUAL_A");
                graph_color_actual_current = int.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "PLOT_COLOR_ACTUAL_W");
                graph_color_actual_power = int.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "PLOT_COLOR_SOC");
                graph_color_soc = int.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "PLOT_COLOR_TEMPERATURE");
                graph_color_temperature = int.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "PLOT_COLOR_RESISTANCE");
                graph_color_resistance = int.Parse(tempValue);

                // Label flags feed trackLineLabel; all six false turns the track line off
                // entirely.
                graph_show_label_actual_V = ini.Read("GRAPH", "SHOW_LABEL_ACTUAL_V").Equals("1");
                graph_show_label_actual_A = ini.Read("GRAPH", "SHOW_LABEL_ACTUAL_A").Equals("1");
                graph_show_label_actual_W = ini.Read("GRAPH", "SHOW_LABEL_ACTUAL_W").Equals("1");
                graph_show_label_soc = ini.Read("GRAPH", "SHOW_LABEL_SOC").Equals("1");
                graph_show_label_temperature = ini.Read("GRAPH", "SHOW_LABEL_TEMPERATURE").Equals("1");
                graph_show_label_resistance = ini.Read("GRAPH", "SHOW_LABEL_RESISTANCE").Equals("1");

                // Plot types are stored as integers with no range check here.
                tempValue = ini.Read("GRAPH", "PLOT_TYPE_ACTUAL_V");
                graph_plot_type_actual_V = int.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "PLOT_TYPE_ACTUAL_A");
                graph_plot_type_actual_A = int.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "PLOT_TYPE_ACTUAL_W");
                graph_plot_type_actual_W = int.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "PLOT_TYPE_SOC");
                graph_plot_type_soc = int.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "PLOT_TYPE_TEMPERATURE");
                graph_plot_type_temperature = int.Parse(tempValue);
                tempValue = ini.Read("GRAPH", "PLOT_TYPE_RESISTANCE");
                graph_plot_type_resistance = int.Parse(tempValue);

                // The data path is taken as read, with no parsing, so it cannot throw on content.
                graph_data_path = ini.Read("GRAPH", "DATA_PATH");
            }
            catch
            {
                // Any failure only writes a debug line; the method does not retry, and fields
                // already read keep their new values while later ones keep their old ones.
                System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### graph_read_user_setting_from_ini_file() exception!");
            }
        }

        /// <summary>
        /// A stored trigger value of exactly 0 means "not set" and is replaced by a default;
        /// resistance is also clamped to a per-battery range when it was set.
        /// </summary>
        private void graph_set_proper_trigger_value()
        {
            try
            {
                // Voltage, current and power fall back to the device's nominal values, so a zero
                // trigger becomes full scale.
                if (0.0f == trigger_voltage_value)
                {
                    trigger_voltage_value = graph_nominal_voltage;
                }

                if (0.0f == trigger_current_value)
                {
                    trigger_current_value = graph_nominal_current;
                }

                if (0.0f == trigger_power_value)
                {
                    trigger_power_value = graph_nominal_power;
                }

                // SOC falls back to 100.
                if (0.0f == trigger_soc_value)
                {
                    trigger_soc_value = 100.0f;
                }

                // The default is 50 in Celsius or 122 in Fahrenheit, the same temperature in
                // either unit (50 × 9/5 + 32 = 122).
                if (0.0f == trigger_temperature_value)
                {
                    if (GlobalVar.temperature_unit_degree_c)
                        trigger_temperature_value = 50.0f;
                    else
                        trigger_temperature_value = 122.0f;
                }

                // An unset resistance becomes the top of the battery type's range, 2000 for
                // lead-acid and 6000 for lithium.
                if (0.0f == trigger_resistance_value)
                {
                    switch (battery_type)
                    {
                        case (int)GlobalVar.Battery_Type.Lead_Acid:
                            trigger_resistance_value = 2000;  // (mohm) for 12V battery
                            break;

                        case (int)GlobalVar.Battery_Type.Lithium:
                            trigger_resistance_value = 6000;  // (mohm) for 12.8V battery                          
                            break;

                        // An unrecognised battery type only logs, so a zero resistance stays zero.
                        default:
                            System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### graph_set_proper_trigger_value() type error R 1!");
                            break;
                    }
                }
                else
                {
                    // A set resistance is clamped into the range of its battery type; for example
                    // 2500 on a lithium battery becomes 3000, and 2500 on lead-acid becomes 2000.
                    switch (battery_type)
                    {
                        case (int)GlobalVar.Battery_Type.Lead_Acid:
                            // 12V: 1000 ~ 2000 mohm
                            if (trigger_resistance_value < 1000.0f) trigger_resistance_value = 1000;
                            // Upper bound for lead-acid; together with the line above, any value
                            // ends in 1000..2000.
                            if (trigger_resistance_value > 2000.0f) trigger_resistance_value = 2000;
                            break;

                        case (int)GlobalVar.Battery_Type.Lithium:
                            // 12.8V: 3000 ~ 6000 mohm
                            if (trigger_resistance_value < 3000.0f) trigger_resistance_value = 3000;
                            // Upper bound for lithium; any value ends in 3000..6000.
                            if (trigger_resistance_value > 6000.0f) trigger_resistance_value = 6000;
                            break;

                        // Unknown battery type: the set value is left unclamped and only a debug
                        // line is written.
                        default:
                            System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### graph_set_proper_trigger_value() type error R 2!");
                            break;
                    }
                }
            }
            catch
            {
                // Any exception only writes a debug line, leaving the values set before it
                // changed.
                System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### graph_set_proper_trigger_value() exception!");
            }
        }
        /// <summary>
        /// Refresh the local setting to right side selection display
        /// </summary>
        private void graph_refresh_setting_display()
        {
            // Setting a control's Checked or Value can raise its change handler; for the series
            // check boxes that redraws the chart and rewrites the same value to cmd.ini.
            try
            {
                // The six series check boxes mirror the show_* fields.
                checkBox_actual_voltage.Checked = show_actual_voltage;
                checkBox_actual_current.Checked = show_actual_current;
                checkBox_actual_power.Checked = show_actual_power;
                checkBox_soc.Checked = show_soc;
                checkBox_temperature.Checked = show_temperature;
                checkBox_resistance.Checked = show_resistance;

                // The trigger enable boxes are set before the value boxes; their handlers also set
                // each text box's Enabled state.
                checkBox_trigger_voltage.Checked = trigger_voltage_enable;
                checkBox_trigger_current.Checked = trigger_current_enable;
                checkBox_trigger_power.Checked = trigger_power_enable;

                // Values are formatted with the nominal value of each output, so the number of
                // decimal places matches that output's range.
                textBox_trigger_voltage.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, trigger_voltage_value);
                textBox_trigger_current.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, trigger_current_value);
                textBox_trigger_power.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, trigger_power_value);

                // The SOC, temperature and resistance trigger boxes follow the same order: enable
                // first, then value.
                checkBox_trigger_soc.Checked = trigger_soc_enable;
                checkBox_trigger_temperature.Checked = trigger_temperature_enable;
                checkBox_trigger_resistance.Checked = trigger_resistance_enable;

                // These three are formatted with a nominal value of 0.
                textBox_trigger_soc.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, trigger_soc_value);
                textBox_trigger_temperature.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, trigger_temperature_value);
                textBox_trigger_resistance.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance_Battery, 0, trigger_resistance_value);

                // numericUpDown.Value throws when the stored number is outside the control's
                // limits; the catch then skips the timer, background and colour steps below.
                checkBox_minimum.Checked = minimum_interval_enable;
                numericUpDown_hour.Value = chart_update_interval_hour;
                numericUpDown_min.Value = chart_update_interval_min;
                numericUpDown_sec.Value = chart_update_interval_sec;
                numericUpDown_ms.Value = chart_update_interval_ms;
                // With the minimum interval on, the data timer runs at CHART_UPDATE_INTERVAL_MIN
                // and the four user parts are ignored; otherwise the interval comes from
                // get_user_setup_interval.
                if (minimum_interval_enable) dataRateTimer.Interval = CHART_UPDATE_INTERVAL_MIN;
                else dataRateTimer.Interval = get_user_setup_interval();

                // The time-stamp colour is always the opposite of the background, black on white
                // or white on black.
                if (graph_back_ground_white)
                {
                    graph_color_background = 0xffffff;
                    graph_color_time_stamp = 0x000000;
                }
                else
                {
                    graph_color_background = 0x000000;
                    graph_color_time_stamp = 0xffffff;
                }

                // Each series check box takes its plot colour, so the selection list acts as the
                // chart legend.
                checkBox_actual_voltage.ForeColor = System.Drawing.Color.FromArgb(graph_color_actual_voltage);
                checkBox_actual_current.ForeColor = System.Drawing.Color.FromArgb(graph_color_actual_current);
                checkBox_actual_power.ForeColor = System.Drawing.Color.FromArgb(graph_color_actual_power);
                checkBox_soc.ForeColor = System.Drawing.Color.FromArgb(graph_color_soc);
                checkBox_temperature.ForeColor = System.Drawing.Color.FromArgb(graph_color_temperature);
                checkBox_resistance.ForeColor = System.Drawing.Color.FromArgb(graph_color_resistance);

            }
            catch
            {
                // Any failure only writes a debug line, and controls set before it keep their new
                // state.
                System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### graph_refresh_setting_display() exception!");
            }
        }

        /// <summary>
        /// Write the user data to file to get the last user setting
        /// </summary>
        private void graph_write_user_setting_to_ini_file(GraphSettingType type)
        {
            // Writes exactly one key, chosen by type, to the GRAPH section of the same cmd.ini the
            // read uses; there is no try/catch, so an INIHelper failure reaches the calling event
            // handler.
            INIHelper ini = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");

            // Flags are written as "1" or "0", the only form the read treats as true being "1".
            string writeToIni = "";
            int tempValue = 0;
            // Each case writes the current value of its field, so the field must be updated before
            // this call, as the check box handlers do.
            switch (type)
            {
                case GraphSettingType.SHOW_ACTUAL_V:
                    if (show_actual_voltage) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "SHOW_ACTUAL_V", writeToIni);
                    break;

                case GraphSettingType.SHOW_ACTUAL_A:
                    if (show_actual_current) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "SHOW_ACTUAL_A", writeToIni);
                    break;

                case GraphSettingType.SHOW_ACTUAL_W:
                    if (show_actual_power) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "SHOW_ACTUAL_W", writeToIni);
                    break;

                case GraphSettingType.SHOW_SOC:
                    if (show_soc) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "SHOW_SOC", writeToIni);
                    break;

                case GraphSettingType.SHOW_TEMPERATURE:
                    if (show_temperature) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "SHOW_TEMPERATURE", writeToIni);
                    break;

                case GraphSettingType.SHOW_RESISTANCE:
                    if (show_resistance) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "SHOW_RESISTANCE", writeToIni);
                    break;

                case GraphSettingType.TRIGGER_EN_V:
                    if (trigger_voltage_enable) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "TRIGGER_EN_V", writeToIni);
                    break;

                case GraphSettingType.TRIGGER_EN_A:
                    if (trigger_current_enable) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "TRIGGER_EN_A", writeToIni);
                    break;

                case GraphSettingType.TRIGGER_EN_W:
                    if (trigger_power_enable) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "TRIGGER_EN_W", writeToIni);
                    break;

                case GraphSettingType.TRIGGER_VALUE_V:
                    // Trigger values use plain ToString with the current culture, which
                    // float.Parse in the read also uses.
                    writeToIni = trigger_voltage_value.ToString();
                    ini.Write("GRAPH", "TRIGGER_VALUE_V", writeToIni);
                    break;

                case GraphSettingType.TRIGGER_VALUE_A:
                    writeToIni = trigger_current_value.ToString();
                    ini.Write("GRAPH", "TRIGGER_VALUE_A", writeToIni);
                    break;

                case GraphSettingType.TRIGGER_VALUE_W:
                    writeToIni = trigger_power_value.ToString();
                    ini.Write("GRAPH", "TRIGGER_VALUE_W", writeToIni);
                    break;

                case GraphSettingType.TRIGGER_EN_SOC:
                    if (trigger_soc_enable) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "TRIGGER_EN_SOC", writeToIni);
                    break;

                case GraphSettingType.TRIGGER_EN_TEMPERATURE:
                    if (trigger_temperature_enable) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "TRIGGER_EN_TEMPERATURE", writeToIni);
                    break;

                case GraphSettingType.TRIGGER_EN_RESISTANCE:
                    if (trigger_resistance_enable) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "TRIGGER_EN_RESISTANCE", writeToIni);
                    break;

                case GraphSettingType.TRIGGER_VALUE_SOC:
                    writeToIni = trigger_soc_value.ToString();
                    ini.Write("GRAPH", "TRIGGER_VALUE_SOC", writeToIni);
                    break;

                case GraphSettingType.TRIGGER_VALUE_TEMPERATURE:
                    writeToIni = trigger_temperature_value.ToString();
                    ini.Write("GRAPH", "TRIGGER_VALUE_TEMPERATURE", writeToIni);
                    break;

                case GraphSettingType.TRIGGER_VALUE_RESISTANCE:
                    writeToIni = trigger_resistance_value.ToString();
                    ini.Write("GRAPH", "TRIGGER_VALUE_RESISTANCE", writeToIni);
                    break;

                case GraphSettingType.INTERVAL_MIN_EN:
                    if (minimum_interval_enable) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "INTERVAL_MIN_EN", writeToIni);
                    break;

                case GraphSettingType.INTERVAL_HOUR:
                    // Interval parts are written as plain integers, read back by int.Parse.
                    writeToIni = chart_update_interval_hour.ToString();
                    ini.Write("GRAPH", "INTERVAL_HOUR", writeToIni);
                    break;

                case GraphSettingType.INTERVAL_MINUTE:
                    writeToIni = chart_update_interval_min.ToString();
                    ini.Write("GRAPH", "INTERVAL_MINUTE", writeToIni);
                    break;

                case GraphSettingType.INTERVAL_SEC:
                    writeToIni = chart_update_interval_sec.ToString();
                    ini.Write("GRAPH", "INTERVAL_SEC", writeToIni);
                    break;

                case GraphSettingType.INTERVAL_MS:
                    writeToIni = chart_update_interval_ms.ToString();
                    ini.Write("GRAPH", "INTERVAL_MS", writeToIni);
                    break;

                case GraphSettingType.AUTO_SCALE_EN:
                    if (graph_auto_scale_y) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "AUTO_SCALE_EN", writeToIni);
                    break;

                case GraphSettingType.BACK_COLOR:
                    if (graph_back_ground_white) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "BACK_COLOR", writeToIni);
                    break;

                // Colours are written as decimal integers, the form int.Parse expects on reading.
                case GraphSettingType.PLOT_COLOR_ACTUAL_V:
                    writeToIni = graph_color_actual_voltage.ToString();
                    ini.Write("GRAPH", "PLOT_COLOR_ACTUAL_V", writeToIni);
                    break;

                case GraphSettingType.PLOT_COLOR_ACTUAL_A:
                    writeToIni = graph_color_actual_current.ToString();
                    ini.Write("GRAPH", "PLOT_COLOR_ACTUAL_A", writeToIni);
                    break;

                case GraphSettingType.PLOT_COLOR_ACTUAL_W:
                    writeToIni = graph_color_actual_power.ToString();
                    ini.Write("GRAPH", "PLOT_COLOR_ACTUAL_W", writeToIni);
                    break;

                case GraphSettingType.PLOT_COLOR_SOC:
                    writeToIni = graph_color_soc.ToString();
                    ini.Write("GRAPH", "PLOT_COLOR_SOC", writeToIni);
                    break;

                case GraphSettingType.PLOT_COLOR_TEMPERATURE:
                    writeToIni = graph_color_temperature.ToString();
                    ini.Write("GRAPH", "PLOT_COLOR_TEMPERATURE", writeToIni);
                    break;

                case GraphSettingType.PLOT_COLOR_RESISTANCE:
                    writeToIni = graph_color_resistance.ToString();
                    ini.Write("GRAPH", "PLOT_COLOR_RESISTANCE", writeToIni);
                    break;

                case GraphSettingType.SHOW_LABEL_ACTUAL_V:
                    if (graph_show_label_actual_V) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "SHOW_LABEL_ACTUAL_V", writeToIni);
                    break;

                case GraphSettingType.SHOW_LABEL_ACTUAL_A:
                    if (graph_show_label_actual_A) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "SHOW_LABEL_ACTUAL_A", writeToIni);
                    break;

                case GraphSettingType.SHOW_LABEL_ACTUAL_W:
                    if (graph_show_label_actual_W) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "SHOW_LABEL_ACTUAL_W", writeToIni);
                    break;

                case GraphSettingType.SHOW_LABEL_SOC:
                    if (graph_show_label_soc) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "SHOW_LABEL_SOC", writeToIni);
                    break;

                case GraphSettingType.SHOW_LABEL_TEMPERATURE:
                    if (graph_show_label_temperature) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "SHOW_LABEL_TEMPERATURE", writeToIni);
                    break;

                case GraphSettingType.SHOW_LABEL_RESISTANCE:
                    if (graph_show_label_resistance) writeToIni = "1";
                    else writeToIni = "0";
                    ini.Write("GRAPH", "SHOW_LABEL_RESISTANCE", writeToIni);
                    break;

                // tempValue only carries the plot type into its string form.
                case GraphSettingType.PLOT_TYPE_ACTUAL_V:
                    tempValue = graph_plot_type_actual_V;
                    writeToIni = tempValue.ToString();
                    ini.Write("GRAPH", "PLOT_TYPE_ACTUAL_V", writeToIni);
                    break;

                case GraphSettingType.PLOT_TYPE_ACTUAL_A:
                    tempValue = graph_plot_type_actual_A;
                    writeToIni = tempValue.ToString();
                    ini.Write("GRAPH", "PLOT_TYPE_ACTUAL_A", writeToIni);
                    break;

                case GraphSettingType.PLOT_TYPE_ACTUAL_W:
                    tempValue = graph_plot_type_actual_W;
                    writeToIni = tempValue.ToString();
                    ini.Write("GRAPH", "PLOT_TYPE_ACTUAL_W", writeToIni);
                    break;

                case GraphSettingType.PLOT_TYPE_SOC:
                    tempValue = graph_plot_type_soc;
                    writeToIni = tempValue.ToString();
                    ini.Write("GRAPH", "PLOT_TYPE_SOC", writeToIni);
                    break;

                case GraphSettingType.PLOT_TYPE_TEMPERATURE:
                    tempValue = graph_plot_type_temperature;
                    writeToIni = tempValue.ToString();
                    ini.Write("GRAPH", "PLOT_TYPE_TEMPERATURE", writeToIni);
                    break;

                case GraphSettingType.PLOT_TYPE_RESISTANCE:
                    tempValue = graph_plot_type_resistance;
                    writeToIni = tempValue.ToString();
                    ini.Write("GRAPH", "PLOT_TYPE_RESISTANCE", writeToIni);
                    break;

                // The data path is written as stored, with no conversion.
                case GraphSettingType.DATA_PATH:
                    ini.Write("GRAPH", "DATA_PATH", graph_data_path);
                    break;

                default:
                    // An unlisted setting type writes nothing and only logs.
                    System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### graph_write_setting_to_ini_file() type error");
                    break;
            }

        }

        /// <summary>
        /// The user setting button handle
        /// </summary>
        private void checkBox_actual_voltage_CheckedChanged(object sender, EventArgs e)
        {
            // Each series check box follows the same order: update the field, redraw so the series
            // appears or disappears, then save the one key.
            show_actual_voltage = checkBox_actual_voltage.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_ACTUAL_V);
        }
        /// <summary>
        /// Same order for current: field, redraw, save.
        /// </summary>
        private void checkBox_actual_current_CheckedChanged(object sender, EventArgs e)
        {
            show_actual_current = checkBox_actual_current.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_ACTUAL_A);
        }
        /// <summary>
        /// Same order for power: field, redraw, save.
        /// </summary>
        private void checkBox_actual_power_CheckedChanged(object sender, EventArgs e)
        {
            show_actual_power = checkBox_actual_power.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_ACTUAL_W);
        }

        /// <summary>
        /// Enabling a trigger also enables its value box, so a value can only be typed while its
        /// trigger is on; no redraw is needed.
        /// </summary>
        private void checkBox_trigger_voltage_CheckedChanged(object sender, EventArgs e)
        {
            trigger_voltage_enable = checkBox_trigger_voltage.Checked;
            textBox_trigger_voltage.Enabled = trigger_voltage_enable;
            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_EN_V);
        }
        /// <summary>
        /// Same rule for the current trigger.
        /// </summary>
        private void checkBox_trigger_current_CheckedChanged(object sender, EventArgs e)
        {
            trigger_current_enable = checkBox_trigger_current.Checked;
            textBox_trigger_current.Enabled = trigger_current_enable;
            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_EN_A);
        }
        /// <summary>
        /// Same rule for the power trigger.
        /// </summary>
        private void checkBox_trigger_power_CheckedChanged(object sender, EventArgs e)
        {
            trigger_power_enable = checkBox_trigger_power.Checked;
            textBox_trigger_power.Enabled = trigger_power_enable;
            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_EN_W);
        }

        /// <summary>
        /// Return commits the typed value at once; Handled and SuppressKeyPress stop the key from
        /// reaching the text box.
        /// </summary>
        private void textBox_trigger_voltage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_set_trigger_value(GlobalVar.Trigger_Type.Actual_Voltage);
            }
        }

        private void textBox_trigger_voltage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through control keys such as backspace, digits and both '.' and ',' as decimal
            // separators; every other typed character, including a minus sign, is dropped.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the box also commits the value, so tabbing or clicking away does not lose what
        /// was typed.
        /// </summary>
        private void textBox_trigger_voltage_Leave(object sender, EventArgs e)
        {
            textbox_set_trigger_value(GlobalVar.Trigger_Type.Actual_Voltage);
        }

        /// <summary>
        /// Return commits the current trigger value, with the key kept from the text box.
        /// </summary>
        private void textBox_trigger_current_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_set_trigger_value(GlobalVar.Trigger_Type.Actual_Current);
            }
        }

        /// <summary>
        /// Same typed-character filter as the voltage box.
        /// </summary>
        private void textBox_trigger_current_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Focus loss commits the current trigger value.
        /// </summary>
        private void textBox_trigger_current_Leave(object sender, EventArgs e)
        {
            textbox_set_trigger_value(GlobalVar.Trigger_Type.Actual_Current);
        }

        /// <summary>
        /// Return commits the power trigger value, with the key kept from the text box.
        /// </summary>
        private void textBox_trigger_power_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_set_trigger_value(GlobalVar.Trigger_Type.Actual_Power);
            }
        }

    }
}
