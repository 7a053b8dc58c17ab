/*
 * Samples battery-simulation readings on each data-rate timer tick, keeps running minimum, maximum
 * and average statistics in form labels, and appends each sample to fixed-length arrays that shift
 * their contents once full. After a catch-up loop of samples, the code checks threshold triggers
 * and device disconnect and can end sampling through graph_start_stop_pause_handler with a
 * graph_event reason. When running, it then widens the chart viewer's full x range and can raise a
 * view port change. That event syncs the scroll bar and calls drawChart, which slices the visible
 * part of the arrays into a ChartDirector XYChart with six y axes; drawEmptyChart builds the same
 * frame with no data.
 */
using System;
using ChartDirector;

namespace Easy_Power
{
    public partial class Graph_Battery_Simu : System.Windows.Forms.Form
    {
        // Graph "timer" event delegation
        private void graph_datarate_timer_call_back()
        {
            // The loop catches up when the timer fires late: each pass stores one sample stamped
            // nextDataTime and advances it by the timer interval, so with a 100 ms interval and a
            // tick arriving 250 ms after nextDataTime, passes at T, T+100 and T+200 run and the
            // loop stops at T+300. Every pass reads the device again rather than reusing one
            // reading.
            do
            {
                // get all the values
                float this_actual_voltage = GlobalVar.mDeviceInfo.getActualVoltage(device_index);

                // Voltage, current and power are stored unrounded; only SOC, temperature and
                // resistance are rounded below.
                float this_actual_current = GlobalVar.mDeviceInfo.getActualCurrent(device_index);

                float this_actual_power = GlobalVar.mDeviceInfo.getActualPower(device_index);

                // A DLL value of 0.734 becomes 73.4 here, and after rounding to two decimals it is
                // stored and plotted on the 0 to 100 percent scale.
                float this_soc = GlobalVar.mDeviceInfo.getBatterySimuSocFromDll(device_index) * 100; // convert 0 to 1 back to 0 to 100 for graph display
                
                // Temperature is converted before rounding, so the stored, plotted, compared and
                // trigger-tested values all use the unit the user selected.
                float this_temperature = GlobalVar.mDeviceInfo.getBatterySimuTemperatureFromDll(device_index);
                // With Fahrenheit selected, every statistic and the temperature trigger see the
                // converted value, so trigger_temperature_value is compared in that same unit.
                if (GlobalVar.temperature_unit_degree_c == false) { this_temperature = GlobalVar.battery_simu_temperature_unit_convert_c_to_f(this_temperature); }
                
                // Resistance is later rounded to one decimal, so a reading of 2345.67 is stored as
                // 2345.7.
                float this_resistance = GlobalVar.mDeviceInfo.getBatterySimuInternalResistanceFromDll(device_index);

                // speed data rate will have high digit point number (n.nnnnnn), need round it
                this_soc = (float)Math.Round((Double)this_soc, 2);
                // Rounding happens before min, max, sum and storage, so the statistics match the
                // values shown on the chart.
                this_temperature = (float)Math.Round((Double)this_temperature, 2);
                // One decimal for resistance, two for SOC and temperature; changing these changes
                // the trigger comparison too, since the rounded values are passed to
                // meet_trigger_condition.
                this_resistance = (float)Math.Round((Double)this_resistance, 1);

                // first_data_tick seeds every min and max from the first reading, so the
                // comparisons below start from a real value instead of a leftover one, and the
                // value lists are emptied for the new run.
                if (first_data_tick == true)
                {
                    // Cleared at once so only the first sample of a run reseeds the statistics;
                    // the flag is expected to be set back to true elsewhere before the next run.
                    first_data_tick = false;
                    min_actual_voltage = this_actual_voltage;
                    min_actual_current = this_actual_current;
                    min_actual_power = this_actual_power;
                    max_actual_voltage = this_actual_voltage;
                    max_actual_current = this_actual_current;
                    max_actual_power = this_actual_power;

                    min_soc = this_soc;
                    min_temperature = this_temperature;
                    min_resistance = this_resistance;
                    max_soc = this_soc;
                    max_temperature = this_temperature;
                    max_resistance = this_resistance;

                    // The lists are cleared before the first Add below, so after the first tick
                    // each list holds exactly the current run's samples; list_time is filled later
                    // in this same pass.
                    list_time.Clear();
                    list_actual_V.Clear();
                    list_actual_A.Clear();
                    list_actual_W.Clear();
                    list_soc.Clear();
                    list_temperature.Clear();
                    list_resistance.Clear();
                }

                // These lists grow by one entry per loop pass without a cap, unlike the
                // fixed-length arrays used for drawing.
                list_actual_V.Add(this_actual_voltage);
                list_actual_A.Add(this_actual_current);
                list_actual_W.Add(this_actual_power);
                
                // SOC here is already scaled to 0 to 100 and rounded.
                list_soc.Add(this_soc);
                list_temperature.Add(this_temperature);
                list_resistance.Add(this_resistance);
                
                // Update statistics for voltage, current, power
                if (this_actual_voltage < min_actual_voltage) { min_actual_voltage = this_actual_voltage; }
                // Each min is updated before its label is formatted so the label shows the value
                // that includes this sample.
                if (this_actual_current < min_actual_current) { min_actual_current = this_actual_current; }
                if (this_actual_power < min_actual_power) { min_actual_power = this_actual_power; }

                // get_string_with_right_digit_point formats with an Output_Type and a nominal
                // value, so voltage, current and power labels use the graph's nominal ratings for
                // their digit count.
                String temp_min_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Voltage, graph_nominal_voltage, min_actual_voltage);
                label_min_voltage.Text = temp_min_v;

                temp_min_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Current, graph_nominal_current, min_actual_current);
                label_min_current.Text = temp_min_v;

                temp_min_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Power, graph_nominal_power, min_actual_power);
                label_min_power.Text = temp_min_v;
                
                // Update statistics for soc, temperature, resistance
                if (this_soc < min_soc) { min_soc = this_soc; }
                if (this_temperature < min_temperature) { min_temperature = this_temperature; }
                if (this_resistance < min_resistance) { min_resistance = this_resistance; }

                // SOC and temperature labels both pass Output_Type.Temperature with a nominal of
                // 0, so SOC shares the temperature digit format; resistance uses
                // Resistance_Battery.
                temp_min_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Temperature, 0f, min_soc);
                label_min_soc.Text = temp_min_v;

                temp_min_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Temperature, 0f, min_temperature);
                label_min_temperature.Text = temp_min_v;

                temp_min_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Resistance_Battery, 0f, min_resistance);
                label_min_resistance.Text = temp_min_v;


                // Max
                if (this_actual_voltage > max_actual_voltage) { max_actual_voltage = this_actual_voltage; }
                // Max is tracked independently of min, so a single sample can update both on the
                // first tick without effect since both were seeded from it.
                if (this_actual_current > max_actual_current) { max_actual_current = this_actual_current; }
                if (this_actual_power > max_actual_power) { max_actual_power = this_actual_power; }

                String temp_max_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Voltage, graph_nominal_voltage, max_actual_voltage);
                label_max_voltage.Text = temp_max_v;

                temp_max_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Current, graph_nominal_current, max_actual_current);
                label_max_current.Text = temp_max_v;

                temp_max_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Power, graph_nominal_power, max_actual_power);
                label_max_power.Text = temp_max_v;

                // Max
                if (this_soc > max_soc) { max_soc = this_soc; }
                if (this_temperature > max_temperature) { max_temperature = this_temperature; }
                if (this_resistance > max_resistance) { max_resistance = this_resistance; }

                temp_max_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Temperature, 0f, max_soc);
                label_max_soc.Text = temp_max_v;

                temp_max_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Temperature, 0f, max_temperature);
                label_max_temperature.Text = temp_max_v;

                temp_max_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Resistance_Battery, 0f, max_resistance);
                label_max_resistance.Text = temp_max_v;


                // Average
                sum_data_count++;
                // sum_data_count is incremented before the divisions, so it is at least 1 and no
                // division by zero occurs; the sums are not cleared in the first-tick block above.
                sum_actual_voltage += this_actual_voltage;
                sum_actual_current += this_actual_current;
                sum_actual_power += this_actual_power;
                // The average is the cumulative sum over the count, for example voltage readings
                // 12.0 and 12.4 give 24.4 / 2 = 12.2.
                avg_actual_voltage = (float)(sum_actual_voltage / sum_data_count);
                avg_actual_current = (float)(sum_actual_current / sum_data_count);
                avg_actual_power = (float)(sum_actual_power / sum_data_count);

                String temp_avg_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Voltage, graph_nominal_voltage, avg_actual_voltage);
                label_avg_voltage.Text = temp_avg_v;

                temp_avg_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Current, graph_nominal_current, avg_actual_current);
                label_avg_current.Text = temp_avg_v;

                temp_avg_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Power, graph_nominal_power, avg_actual_power);
                label_avg_power.Text = temp_avg_v;

                // Average
                sum_soc += this_soc;
                sum_temperature += this_temperature;
                sum_resistance += this_resistance;
                // SOC, temperature and resistance averages reuse sum_data_count already
                // incremented for this sample, so all six averages share one count.
                avg_soc = (float)(sum_soc / sum_data_count);
                avg_temperature = (float)(sum_temperature / sum_data_count);
                avg_resistance = (float)(sum_resistance / sum_data_count);

                temp_avg_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Temperature, 0f, avg_soc);
                label_avg_soc.Text = temp_avg_v;

                temp_avg_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Temperature, 0f, avg_temperature);
                label_avg_temperature.Text = temp_avg_v;

                temp_avg_v = GlobalVar.get_string_with_right_digit_point(
                    GlobalVar.Output_Type.Resistance_Battery, 0f, avg_resistance);
                label_avg_resistance.Text = temp_avg_v;



                // store samples
                if (currentIndex >= timeStamps.Length)
                {
                    // Remove the earliest samples, making space for new samples
                    currentIndex = 18999;
                    // When the arrays are full, currentIndex is reset to 18999 and elements are
                    // shifted down: element j receives the one at j + sampleSize - 18999, so the
                    // block of 18999 samples starting at sampleSize - 18999 moves to indexes 0 to
                    // 18998, and the new sample then lands at index 18999.
                    for (int j = 0; j < currentIndex; ++j)
                    {
                        // For j = 0 the source is sampleSize - 18999 and for j = 18998 it is
                        // sampleSize - 1, so the copy reads upward while writing lower indexes and
                        // never overwrites a value before it has been read.
                        int srcIndex = j + sampleSize - currentIndex;
                        timeStamps[j] = timeStamps[srcIndex];
                        dataSeriesVoltageActual[j] = dataSeriesVoltageActual[srcIndex];
                        dataSeriesCurrentActual[j] = dataSeriesCurrentActual[srcIndex];
                        dataSeriesPowerActual[j] = dataSeriesPowerActual[srcIndex];
                        dataSeriesSoc[j] = dataSeriesSoc[srcIndex];
                        dataSeriesTemperature[j] = dataSeriesTemperature[srcIndex];
                        dataSeriesResistance[j] = dataSeriesResistance[srcIndex];
                    }
                }

                // list_time gets the same timestamp as the array slot, and it is added after the
                // shift so the arrays and the lists stay aligned per sample.
                list_time.Add(nextDataTime);
                timeStamps[currentIndex] = nextDataTime;
                dataSeriesVoltageActual[currentIndex] = this_actual_voltage;
                dataSeriesCurrentActual[currentIndex] = this_actual_current;
                dataSeriesPowerActual[currentIndex] = this_actual_power;
                dataSeriesSoc[currentIndex] = this_soc;
                dataSeriesTemperature[currentIndex] = this_temperature;
                dataSeriesResistance[currentIndex] = this_resistance;

                // currentIndex is the count of valid samples in the arrays, so drawChart and the
                // range update read only indexes below it.
                currentIndex = currentIndex + 1;
                // Time advances by the configured interval, not by the wall clock, so timestamps
                // stay evenly spaced even when several samples are taken in one tick.
                nextDataTime = nextDataTime.AddMilliseconds(dataRateTimer.Interval);

                // The trigger is checked after the sample is stored, so the reading that crosses
                // the threshold is the last point on the chart.
                if (meet_trigger_condition(
                    this_actual_voltage, this_actual_current, this_actual_power, this_soc, 
                    this_temperature, this_resistance) == true)
                {
                    // graph_event is set before calling the handler so the handler can tell a
                    // threshold stop from a device error.
                    graph_event = GraphEvent.THRESHOLD_TRIGGER;
                    graph_start_stop_pause_handler();

                    // Returning leaves the catch-up loop and also skips the chart range update
                    // below for this tick.
                    return;
                }

                // The disconnect check comes after the trigger check, so when both apply the stop
                // is reported as a threshold trigger.
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### Stop by device disconnect!");
                    graph_event = GraphEvent.DEVICE_ERROR;
                    graph_start_stop_pause_handler();
                    return;
                }

            }
            while (nextDataTime < DateTime.Now);

            // Update the chart and the full range if the chart is being actively updated
            if (graph_state == GraphState.RUNNING)
            {
                // Set the full x range to be the duration since the start
                DateTime startDate = timeStamps[0];
                // currentIndex is at least 1 here because the loop body stores a sample before
                // reaching this point.
                DateTime endDate = timeStamps[currentIndex - 1];
                double totalDuration = endDate.Subtract(startDate).TotalSeconds;
                // If less data than initialFullRange exists, the axis end is pushed out to start +
                // initialFullRange, so with 10 s of data and a 60 s initialFullRange the axis
                // spans 60 s and new points fill in from the left.
                if (totalDuration < initialFullRange)
                {
                    endDate = startDate.AddSeconds(initialFullRange);
                }

                // Keep the visible range if the view port is not at the latest data
                int updateType = Chart.ScrollWithMax;
                // View port coordinates run from 0 to 1 over the full range; a right edge below
                // 0.999 means the user has scrolled or zoomed away from the newest data, so the
                // visible window is kept instead of following the latest sample.
                if (winChartViewer1.ViewPortLeft + winChartViewer1.ViewPortWidth < 0.999)
                {
                    updateType = Chart.KeepVisibleRange;
                }
                // updateFullRangeH returns true when the x axis scale changed, which decides below
                // whether a redraw is requested.
                bool axisScaleHasChanged = winChartViewer1.updateFullRangeH("x", startDate, endDate, updateType);

                // getValueAtViewPort returns chart time values in seconds, so dividing zoomInLimit
                // by the full span in seconds gives the narrowest allowed width as a fraction of
                // the full range; a zoomInLimit of 10 over a 1000 s span gives 0.01.
                winChartViewer1.ZoomInWidthLimit = zoomInLimit / (winChartViewer1.getValueAtViewPort("x", 1)
                    - winChartViewer1.getValueAtViewPort("x", 0));

                // Trigger the viewPortChanged event to update the display if the axis scale has changed
                // or if new data are added to the existing axis.
                if (axisScaleHasChanged || (totalDuration < initialFullRange))
                {
                    // updateViewPort raises ViewPortChanged, which leads to drawChart; while the
                    // axis is still padded to initialFullRange the scale does not change, so the
                    // second condition forces the redraw anyway.
                    winChartViewer1.updateViewPort(true, false);
                }
            }
        }

        // Threshold Trigger
        private bool meet_trigger_condition(
            float this_voltage, float this_current, float this_power,
            float this_soc, float this_temperature, float this_resistance)
        {
            // Each trigger needs its enable flag and a non-zero value, so a value of 0 turns the
            // trigger off even when enabled; the checks run in a fixed order and the first match
            // writes trigger_type_and_value and returns.
            if ((trigger_voltage_enable == true) && (trigger_voltage_value != 0))
            {
                if (this_voltage >= trigger_voltage_value)
                {
                    GlobalVar.trigger_type_and_value = " " + GlobalVar.language_general_voltage + ": "
                        + trigger_voltage_value.ToString();
                    return true;
                }
            }

            if ((trigger_current_enable == true) && (trigger_current_value != 0))
            {
                if (this_current >= trigger_current_value)
                {
                    GlobalVar.trigger_type_and_value = " " + GlobalVar.language_general_current + ": "
                        + trigger_current_value.ToString();
                    return true;
                }
            }

            if ((trigger_power_enable == true) && (trigger_power_value != 0))
            {
                if (this_power >= trigger_power_value)
                {
                    GlobalVar.trigger_type_and_value = " " + GlobalVar.language_general_power + ": "
                        + trigger_power_value.ToString();
                    return true;
                }
            }

            // SOC is the only trigger with a direction: while charging it fires at or above the
            // value, otherwise at or below it, so a 20 percent trigger during discharge fires when
            // SOC falls to 20.00.
            if ((trigger_soc_enable == true) && (trigger_soc_value != 0))
            {
                // Charging state is read from the device at the moment of the check, so the
                // direction follows the simulator's current mode.
                Boolean charging = GlobalVar.mDeviceInfo.getBatterySimuCharging(device_index);

                if (charging == true)
                {
                    if (this_soc >= trigger_soc_value)
                    {
                        GlobalVar.trigger_type_and_value = " " + GlobalVar.language_graph_soc + ": "
                            + trigger_soc_value.ToString();
                        return true;
                    }
                }
                else
                {
                    // An SOC of exactly the trigger value fires in either direction because both
                    // comparisons include equality.
                    if (this_soc <= trigger_soc_value)
                    {
                        GlobalVar.trigger_type_and_value = " " + GlobalVar.language_graph_soc + ": "
                            + trigger_soc_value.ToString();
                        return true;
                    }
                }
            }

            if ((trigger_temperature_enable == true) && (trigger_temperature_value != 0))
            {
                if (this_temperature >= trigger_temperature_value)
                {
                    GlobalVar.trigger_type_and_value = " " + GlobalVar.language_general_temperature + ": "
                        + trigger_temperature_value.ToString();
                    return true;
                }
            }

            if ((this.trigger_resistance_enable == true) && (trigger_resistance_value != 0))
            {
                if (this_resistance >= trigger_resistance_value)
                {
                    GlobalVar.trigger_type_and_value = " " + GlobalVar.language_general_resistance + ": "
                        + trigger_resistance_value.ToString();
                    return true;
                }
            }

            // No trigger matched, so trigger_type_and_value keeps whatever it held before.
            return false;
        }

        // On viewport change, check if we need to update the chart. The chart may not need updating if the
        // axis scales have not changed (in which case there is no need to update the chart again.)
        /// <summary>
        /// Called when the view port changes due to zoom/scroll
        /// </summary>
        private void winChartViewer1_ViewPortChanged(Object sender, WinViewPortEventArgs e)
        {
            // The scroll bar is synced on every view port change, even when no chart redraw is
            // needed.
            updateControls(winChartViewer1);

            // Update chart if necessary
            if (e.NeedUpdateChart)
        #pragma warning disable CS0618 // Type or member is obsolete
                drawChart(winChartViewer1);
        #pragma warning restore CS0618 // Type or member is obsolete
        }

        /// <summary>
        /// Maps the viewer's 0 to 1 view port onto the scroll bar's integer range; with Minimum 0,
        /// Maximum 1000, ViewPortWidth 0.25 and ViewPortLeft 0.5, LargeChange is 250, SmallChange
        /// 25 and Value 500.
        /// </summary>
        private void updateControls(WinChartViewer viewer)
        {
            // The horizontal scroll bar is only enabled if the full x-range is greater than the visible range
            // (viewPortWidth < 1).

            hScrollBar1.Enabled = winChartViewer1.ViewPortWidth < 1;

            // Set the scroll bar steps and position to match the visible range
            hScrollBar1.LargeChange = (int)Math.Ceiling(winChartViewer1.ViewPortWidth 
                * (hScrollBar1.Maximum - hScrollBar1.Minimum));
            // Ceiling keeps SmallChange at 1 or more whenever LargeChange is positive, so arrow
            // clicks always move the bar.
            hScrollBar1.SmallChange = (int)Math.Ceiling(hScrollBar1.LargeChange * 0.1);
            // Value is rounded rather than truncated so the thumb lands on the nearest step to the
            // view port's left edge.
            hScrollBar1.Value = (int)Math.Round(winChartViewer1.ViewPortLeft * (hScrollBar1.Maximum - hScrollBar1.Minimum))
                + hScrollBar1.Minimum;
        }

        #region Drawing
#pragma warning disable CS0618 // Type or member is obsolete
        /// <summary>
        /// Builds the whole chart from scratch on each call and hands it to the viewer; the view
        /// port decides which slice of the stored samples is drawn.
        /// </summary>
        private void drawChart(WinChartViewer viewer)
#pragma warning restore CS0618 // Type or member is obsolete
        {
            // Avoid multi put in this drawChart function at the same time,
            // because updateViewPort will call it
            if (graph_is_drawing_now == true) { return; }
            // updateViewPort can lead back into this method through ViewPortChanged, so the flag
            // makes a nested call return at once; it is cleared only at the very end.
            graph_is_drawing_now = true;
            
            
            // Get the start date and end date that are visible on the chart.
            DateTime viewPortStartDate = Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft));
            // Chart.NTime turns the chart's numeric time values at the view port edges into
            // DateTime values for the search and the date scale.
            DateTime viewPortEndDate = Chart.NTime(viewer.getValueAtViewPort("x",
                viewer.ViewPortLeft + viewer.ViewPortWidth));

            // The data series must have data, otherwise use a empty array
            DateTime[] viewPortTimeStamps = null;
            double[] viewPortVoltageActual = null;
            double[] viewPortCurrentActual = null;
            double[] viewPortPowerActual = null;
            double[] viewPortSOC = null;
            double[] viewPortTemperature = null;
            double[] viewPortResistance = null;

            // With no samples the arrays stay null, so the layers get no data and the x date scale
            // is left unset further down.
            if (currentIndex > 0)
            {
                // Get the array indexes that corresponds to the visible start and end dates
                int startIndex = (int)Math.Floor(Chart.bSearch2(timeStamps, 0, currentIndex, viewPortStartDate));
                // bSearch2 returns a fractional index for a date between samples; flooring the
                // start and ceiling the end widen the slice by one point on each side, so a start
                // at 4.3 and an end at 9.6 give indexes 4 to 10 and 7 points, letting lines reach
                // the plot edges.
                int endIndex = (int)Math.Ceiling(Chart.bSearch2(timeStamps, 0, currentIndex, viewPortEndDate));
                int noOfPoints = endIndex - startIndex + 1;

                // Extract the part of the data array that are visible.
                viewPortTimeStamps = (DateTime[])Chart.arraySlice(timeStamps, startIndex, noOfPoints);

                // Only shown series are sliced; hidden ones stay null.
                if (show_actual_voltage == true)
                    viewPortVoltageActual = (double[])Chart.arraySlice(dataSeriesVoltageActual, startIndex, noOfPoints);

                if (show_actual_current == true)
                    viewPortCurrentActual = (double[])Chart.arraySlice(dataSeriesCurrentActual, startIndex, noOfPoints);

                if (show_actual_power == true)
                    viewPortPowerActual = (double[])Chart.arraySlice(dataSeriesPowerActual, startIndex, noOfPoints);

                if (show_soc == true)
                    viewPortSOC = (double[])Chart.arraySlice(dataSeriesSoc, startIndex, noOfPoints);

                if (show_temperature == true)
                    viewPortTemperature = (double[])Chart.arraySlice(dataSeriesTemperature, startIndex, noOfPoints);

                if (show_resistance == true)
                    viewPortResistance = (double[])Chart.arraySlice(dataSeriesResistance, startIndex, noOfPoints);
            }
            // Create a XYChart object
            XYChart c = new XYChart(CHART_WIDTH, CHART_HEIGHT);

            // Set the plotarea with the configured background color.
            // Turn on both horizontal and vertical grid lines with dark grey color (0x333333)
            c.setPlotArea(
                PLOT_AREA_OFFSET_X, PLOT_AREA_OFFSET_Y, PLOT_AREA_WIDTH, PLOT_AREA_HEIGHT, graph_color_background, -1,
                0x333333, 0x333333, 0x333333);
            

            // Set theme color for detail, 16777215: Graph background color for white graph
            if (16777215 == (int)graph_color_background)
            {
                // A pure white background uses the default palette; any other background colour
                // gets the white-on-black palette for text and detail.
                c.setColors(Chart.defaultPalette);
            }
            else
            {
                // Grid lines stay dark grey from setPlotArea in either case.
                c.setColors(Chart.whiteOnBlackPalette);
            }
                
            // Clip the data lines to the plot area
            c.setClipping();

            // Set x axis
            c.xAxis().setColors(graph_color_time_stamp);
            // The x axis line and labels share graph_color_time_stamp, which is also used for
            // every y axis title below.
            c.xAxis().setLabelStyle("Arial", 10, graph_color_time_stamp);

            // Add 4 extra Y axes for power, resistance, soc and temperature
            Axis yAxisP1 = c.addAxis(6, 60);
            // In ChartDirector alignment 6 is the right side and 4 the left, so power and
            // resistance stack outside the right y2 axis at 60 and 120 pixels, and SOC and
            // temperature outside the left y axis.
            Axis yAxisP2 = c.addAxis(6, 120);
            Axis yAxisS1 = c.addAxis(4, 60);
            Axis yAxisS2 = c.addAxis(4, 120);

            // Set y axis
            c.yAxis().setColors(Chart.Transparent);
            // Every y axis line is transparent so only labels and titles show; a hidden series
            // gets an empty title instead of removing its axis.
            c.yAxis().setLabelStyle("Arial", 10);
            
            // The same title strings also serve as axis ids for syncLinearAxisWithViewPort further
            // down, so they must be set whenever the series is shown.
            if (show_actual_voltage == false)
            {
                c.yAxis().setTitle("", "Arial Bold", 10, graph_color_time_stamp);
            }
            else
            {                
                c.yAxis().setTitle(graph_voltage_title, "Arial Bold", 10, graph_color_time_stamp);
            }
            
            // set y2 axis
            c.yAxis2().setColors(Chart.Transparent);
            c.yAxis2().setLabelStyle("Arial", 10);

            if (show_actual_current == false)
            {
                c.yAxis2().setTitle("", "Arial Bold", 10, graph_color_time_stamp);
            }
            else
            {
                c.yAxis2().setTitle(graph_current_title, "Arial Bold", 10, graph_color_time_stamp);
            }

            // set p1 axis
            yAxisP1.setColors(Chart.Transparent);
            yAxisP1.setLabelStyle("Arial", 10);

            if (show_actual_power == false)
            {
                yAxisP1.setTitle("", "Arial Bold", 10, graph_color_time_stamp);
            }
            else
            {
                yAxisP1.setTitle(graph_power_title, "Arial Bold", 10, graph_color_time_stamp);
            }

            // set s1 axis
            yAxisS1.setColors(Chart.Transparent);
            yAxisS1.setLabelStyle("Arial", 10);

            if (show_soc == false)
            {
                yAxisS1.setTitle("", "Arial Bold", 10, graph_color_time_stamp);
            }
            else
            {
                yAxisS1.setTitle(graph_soc_title, "Arial Bold", 10, graph_color_time_stamp);
            }

            // set s2 axis
            yAxisS2.setColors(Chart.Transparent);
            yAxisS2.setLabelStyle("Arial", 10);

            if (show_temperature == false)
            {
                yAxisS2.setTitle("", "Arial Bold", 10, graph_color_time_stamp);
            }
            else
            {
                yAxisS2.setTitle(graph_temperature_title, "Arial Bold", 10, graph_color_time_stamp);
            }

            // set p2 axis
            yAxisP2.setColors(Chart.Transparent);
            yAxisP2.setLabelStyle("Arial", 10);

            if (show_resistance == false)
            {
                yAxisP2.setTitle("", "Arial Bold", 10, graph_color_time_stamp);
            }
            else
            {
                yAxisP2.setTitle(graph_resistance_title, "Arial Bold", 10, graph_color_time_stamp);
            }

            // Add actual voltage to Y Axis Left
            if (show_actual_voltage == true)
            {                
                // Each series uses the same pattern: plot type 0 is a 2 px line in fast line mode,
                // 1 is diamond scatter points sized GRAPH_SCALE_MAXIMUM, 2 is a 2 px spline;
                // scatter and spline layers are kept in a LineLayer variable because ChartDirector
                // derives them from it.
                LineLayer layer = null;
                // The plot type enum is cast to int, so the case numbers must match its underlying
                // values.
                switch ((int)graph_plot_type_actual_V)
                {
                    // Fast line mode suits the large number of points a full view can hold.
                    case 0:
                        layer = c.addLineLayer(viewPortVoltageActual, graph_color_actual_voltage,
                            layer_data_name_actual_V);
                        layer.setLineWidth(2);
                        layer.setFastLineMode();
                        break;
                    // Passing null as x data here is fine because setXData below supplies the
                    // timestamps for every plot type.
                    case 1:
                        layer = c.addScatterLayer(null, viewPortVoltageActual, layer_data_name_actual_V,
                            Chart.DiamondSymbol, GRAPH_SCALE_MAXIMUM, graph_color_actual_voltage);
                        break;
                    case 2:
                        layer = c.addSplineLayer(viewPortVoltageActual, graph_color_actual_voltage, 
                            layer_data_name_actual_V);
                        layer.setLineWidth(2);
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### graph_actual_V_plot_type Error");
                        break;
                }
                // The x data is the sliced timestamps, so layer points line up with the date scale
                // set later.
                layer.setXData(viewPortTimeStamps);                
            }

            // Add actual current to Y Axis Right
            if (show_actual_current == true)
            {
                LineLayer layer = null;
                switch ((int)graph_plot_type_actual_A)
                {
                    case 0:
                        layer = c.addLineLayer(viewPortCurrentActual, graph_color_actual_current,
                            layer_data_name_actual_A);
                        layer.setLineWidth(2);
                        layer.setFastLineMode();
                        break;
                    case 1:
                        layer = c.addScatterLayer(null, viewPortCurrentActual, layer_data_name_actual_A,
                            Chart.DiamondSymbol, GRAPH_SCALE_MAXIMUM, graph_color_actual_current);
                        break;
                    case 2:
                        layer = c.addSplineLayer(viewPortCurrentActual, graph_color_actual_current,
                            layer_data_name_actual_A);
                        layer.setLineWidth(2);
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Graph ### graph_actual_A_plot_type Error");
                        break;
                }
                layer.setXData(viewPortTimeStamps);
                // Current plots on the built-in right y2 axis; every other extra series is tied to
                // one of the added axes.
                layer.setUseYAxis2();
            }

            // Add actual power to Y Axis P1
            if (show_actual_power == true)
            {
                LineLayer layer = null;
                switch ((int)graph_plot_type_actual_W)
                {
                    case 0:
                        layer = c.addLineLayer(viewPortPowerActual, graph_color_actual_power, 
                            layer_data_name_actual_W);
                        layer.setLineWidth(2);
                        layer.setFastLineMode();
                        break;
                    case 1:
                        layer = c.addScatterLayer(null, viewPortPowerActual, layer_data_name_actual_W,
                            Chart.DiamondSymbol, GRAPH_SCALE_MAXIMUM, graph_color_actual_power);
                        break;
                    case 2:
                        layer = c.addSplineLayer(viewPortPowerActual, graph_color_actual_power, 
                            layer_data_name_actual_W);
                        layer.setLineWidth(2);
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### graph_actual_W_plot_type Error");
                        break;
                }
                layer.setXData(viewPortTimeStamps);
                // Power is bound to the right-side axis 60 pixels out.
                layer.setUseYAxis(yAxisP1);
            }

            // Add soc
            if (show_soc == true)
            {
                LineLayer layer = null;
                switch ((int)graph_plot_type_soc)
                {
                    case 0:
                        layer = c.addLineLayer(viewPortSOC, graph_color_soc, layer_data_name_soc);
                        layer.setLineWidth(2);
                        layer.setFastLineMode();
                        break;
                    case 1:
                        layer = c.addScatterLayer(null, viewPortSOC, layer_data_name_soc,
                            Chart.DiamondSymbol, GRAPH_SCALE_MAXIMUM, graph_color_soc);
                        break;
                    case 2:
                        layer = c.addSplineLayer(viewPortSOC, graph_color_soc, layer_data_name_soc);
                        layer.setLineWidth(2);
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### graph_plot_type_soc Error");
                        break;
                }
                layer.setXData(viewPortTimeStamps);
                layer.setUseYAxis(yAxisS1);
            }

            // Add temperature
            if (show_temperature == true)
            {
                LineLayer layer = null;
                switch ((int)graph_plot_type_temperature)
                {
                    case 0:
                        layer = c.addLineLayer(viewPortTemperature, graph_color_temperature, layer_data_name_temperature);
                        layer.setLineWidth(2);
                        layer.setFastLineMode();
                        break;
                    case 1:
                        layer = c.addScatterLayer(null, viewPortTemperature, layer_data_name_temperature,
                            Chart.DiamondSymbol, GRAPH_SCALE_MAXIMUM, graph_color_temperature);
                        break;
                    case 2:
                        layer = c.addSplineLayer(viewPortTemperature, graph_color_temperature, 
                            layer_data_name_temperature);
                        layer.setLineWidth(2);
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### graph_plot_type_temperature Error");
                        break;
                }
                layer.setXData(viewPortTimeStamps);
                layer.setUseYAxis(yAxisS2);
            }

            // Add resistance
            if (show_resistance == true)
            {
                LineLayer layer = null;
                switch ((int)graph_plot_type_resistance)
                {
                    case 0:
                        layer = c.addLineLayer(viewPortResistance, graph_color_resistance, layer_data_name_resistance);
                        layer.setLineWidth(2);
                        layer.setFastLineMode();
                        break;
                    case 1:
                        layer = c.addScatterLayer(null, viewPortResistance, layer_data_name_resistance,
                            Chart.DiamondSymbol, GRAPH_SCALE_MAXIMUM, graph_color_resistance);
                        break;
                    case 2:
                        layer = c.addSplineLayer(viewPortResistance, graph_color_resistance, 
                            layer_data_name_resistance);
                        layer.setLineWidth(2);
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### graph_plot_type_resistance Error");
                        break;
                }
                layer.setXData(viewPortTimeStamps);
                layer.setUseYAxis(yAxisP2);
            }
            
            // The date scale is pinned to the view port edges rather than to the slice, since the
            // slice was widened by one point on each side.
            if (currentIndex > 0)
            {
                // Set the x-axis to show the dates as set in the data
                c.xAxis().setDateScale(viewPortStartDate, viewPortEndDate);
            }
            
            // Set the major Tick Density (pixels per label) to 75
            c.xAxis().setTickDensity(75);

            // Set the Y Axis Tick Density to 30
            c.yAxis().setTickDensity(30);
            // Both built-in and added y axes use 30 pixels per label, versus 75 for the x axis.
            c.yAxis2().setTickDensity(30);

            yAxisP1.setTickDensity(30);
            yAxisP2.setTickDensity(30);

            yAxisS1.setTickDensity(30);
            yAxisS2.setTickDensity(30);

            // Set the labels on the axis to show minute format at the first second of the minute
            c.xAxis().setFormatCondition("align", 31104000);
            // Format conditions are evaluated in order on the tick spacing in seconds: multiples
            // of 31104000 (360 days) show the year, 2592000 (30 days) months, 86400 days, 3600
            // hours, 60 minutes, and anything finer falls through to hh:nn:ss.
            c.xAxis().setLabelFormat("{value|yyyy}");
            c.xAxis().setFormatCondition("align", 2592000);
            c.xAxis().setMultiFormat(Chart.StartOfYearFilter(), "<*font=bold*>{value|mmm yyyy}",
                    Chart.AllPassFilter(), "{value|mmm}");
            // At day spacing the first tick of a year shows month, day and year, the first of a
            // month shows bold month and day, and setMultiFormat2 gives every other tick just the
            // day number.
            c.xAxis().setFormatCondition("align", 86400);
            c.xAxis().setMultiFormat(Chart.StartOfYearFilter(), "<*block,halign=left*><*font=bold*>{value|mmm dd<*br*>yyyy}",
                Chart.StartOfMonthFilter(), "<*font=bold*>{value|mmm dd}");
            c.xAxis().setMultiFormat2(Chart.AllPassFilter(), "{value|dd}");
            // Hourly ticks show the date under the time only on the first tick of each day.
            c.xAxis().setFormatCondition("align", 3600);
            c.xAxis().setMultiFormat(Chart.StartOfDayFilter(), "<*font=bold*>{value|hh:nn<*br*>mmm dd}",
                    Chart.AllPassFilter(), "{value|hh:nn}");
            c.xAxis().setFormatCondition("align", 60);
            c.xAxis().setLabelFormat("{value|hh:nn}");

            // The else branch covers spacings below a minute, which is the usual case for short
            // sampling runs.
            c.xAxis().setFormatCondition("else");
            c.xAxis().setLabelFormat("{value|hh:nn:ss}");

            // We require no less than 1 second resolution minor ticks
            c.xAxis().setMinTickInc(1);


            // Auto scale lets ChartDirector size each y axis from the data and restricts zoom and
            // scroll to the x direction; the default branch instead gives each shown axis a fixed
            // full range that the user can zoom vertically.
            if (graph_auto_scale_y == true)
            {
                // Zoom and scroll direction are set on each redraw, so switching
                // graph_auto_scale_y takes effect on the next draw.
                viewer.ZoomDirection = WinChartDirection.Horizontal;
                viewer.ScrollDirection = WinChartDirection.Horizontal;

                // Use a fixed scale for an axis whose visible data are all zero
                if ((new ArrayMath(viewPortVoltageActual)).abs().sum() == 0)
                {
                    if (show_actual_voltage == true)
                    {
                        // A shown series whose visible values are all zero gets a fixed 0 to 10
                        // scale with steps of 2, instead of being left to auto scaling with no
                        // spread in the data.
                        c.yAxis().setLinearScale(0, 10, 2);
                    }
                }

                if ((new ArrayMath(viewPortCurrentActual)).abs().sum() == 0)
                {
                    if (show_actual_current == true)
                    {
                        c.yAxis2().setLinearScale(0, 10, 2);
                    }
                }

                if ((new ArrayMath(viewPortPowerActual)).abs().sum() == 0)
                {
                    if (show_actual_power == true)
                    {
                        yAxisP1.setLinearScale(0, 10, 2);
                    }
                }

                // SOC falls back to 0 to 100 in steps of 10, matching the percent scaling done
                // when sampling.
                if ((new ArrayMath(viewPortSOC)).abs().sum() == 0)
                {
                    if (show_soc == true) 
                    { yAxisS1.setLinearScale(0, 100, 10); }
                }

                // Temperature falls back to the global min to max range in steps of 10.
                if ((new ArrayMath(viewPortTemperature)).abs().sum() == 0)
                {
                    if (show_temperature == true) 
                    { yAxisS2.setLinearScale(GlobalVar.temperature_min, GlobalVar.temperature_max, 10); }
                }

                if ((new ArrayMath(viewPortResistance)).abs().sum() == 0)
                {
                    // Resistance falls back to 1000 to 10000 in steps of 1000, the same range the
                    // default branch uses.
                    if (show_resistance == true) 
                    { yAxisP2.setLinearScale(1000, 10000, 1000); }
                }
            }
            else // which is default
            {
                // Both directions are enabled here so each axis can be zoomed within its fixed
                // full range.
                viewer.ZoomDirection = WinChartDirection.HorizontalVertical;
                viewer.ScrollDirection = WinChartDirection.HorizontalVertical;

                // Voltage 0 ~ (nominal * graph_y_axis_nominal_scaler)
                // Current ±(nominal * graph_y_axis_nominal_scaler)
                // Power ±(nominal * graph_y_axis_nominal_scaler)
                // SOC 0 ~ 120
                // Temperature (Min, Max)
                // Resistance 1000 ~ 10000

                float temp_y_v = graph_nominal_voltage * graph_y_axis_nominal_scaler;
                // Full ranges scale the nominal rating by graph_y_axis_nominal_scaler, so a 20 V
                // nominal with a scaler of 1.5 gives a voltage range of 0 to 30 and a 5 A nominal
                // gives current from -7.5 to 7.5.
                float temp_y_a = graph_nominal_current * graph_y_axis_nominal_scaler;
                float temp_y_w = graph_nominal_power * graph_y_axis_nominal_scaler;
                // SOC gets 0 to 120, leaving headroom above 100 percent.
                float temp_y_soc = 120;

                // syncLinearAxisWithViewPort ties the axis scale to the vertical view port under
                // the title string as id, and updateFullRangeV sets that id's full range while
                // keeping the user's visible portion.
                if (show_actual_voltage == true)
                {
                    viewer.syncLinearAxisWithViewPort(graph_voltage_title, c.yAxis());
                    viewer.updateFullRangeV(graph_voltage_title, 0, temp_y_v, Chart.KeepVisibleRange);
                }

                if (show_actual_current == true)
                {                    
                    viewer.syncLinearAxisWithViewPort(graph_current_title, c.yAxis2());
                    // Current and power ranges are symmetric about zero so negative values stay on
                    // the chart; voltage starts at 0.
                    viewer.updateFullRangeV(graph_current_title, -temp_y_a, temp_y_a, Chart.KeepVisibleRange);
                }

                if (show_actual_power == true)
                {
                    viewer.syncLinearAxisWithViewPort(graph_power_title, yAxisP1);
                    viewer.updateFullRangeV(graph_power_title, -temp_y_w, temp_y_w, Chart.KeepVisibleRange);
                }

                
                if (show_soc == true)
                {
                    viewer.syncLinearAxisWithViewPort(graph_soc_title, yAxisS1);
                    viewer.updateFullRangeV(graph_soc_title, 0, temp_y_soc, Chart.KeepVisibleRange);
                }

                if (show_temperature == true)
                {
                    viewer.syncLinearAxisWithViewPort(graph_temperature_title, yAxisS2);
                    viewer.updateFullRangeV(graph_temperature_title, GlobalVar.temperature_min,
                        GlobalVar.temperature_max, Chart.KeepVisibleRange);
                }

                if (show_resistance == true)
                {
                    viewer.syncLinearAxisWithViewPort(graph_resistance_title, yAxisP2);
                    viewer.updateFullRangeV(graph_resistance_title, 1000, 10000, Chart.KeepVisibleRange);
                }
            }
                
            // During a mouse move the track line is drawn by the mouse handler, so it is only
            // added here on other redraws; off the plot area the chart width is passed, placing it
            // at the right edge.
            if (winChartViewer1.IsInMouseMoveEvent == false) 
            {
                // Set the track line to follow mouse
                trackLineLabel(c, viewer.IsMouseOnPlotArea ? viewer.PlotAreaMouseX : c.getWidth());
            }

            // Set the chart image to the WinChartViewer
            viewer.Chart = c;

            // The flag is cleared only after viewer.Chart is set, so any nested draw triggered
            // before then is dropped.
            graph_is_drawing_now = false;
        }
        #endregion

        #region picture box clear
#pragma warning disable CS0618 // Type or member is obsolete
        /// <summary>
        /// Builds the same sized frame, palette, axes and titles as drawChart but adds no layers,
        /// no date scale and no y ranges, leaving a blank plot area.
        /// </summary>
        private void drawEmptyChart(WinChartViewer viewer)
#pragma warning restore CS0618 // Type or member is obsolete
        {
            // Get the start date and end date that are visible on the chart.
            DateTime viewPortStartDate = Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft));
            // These edge dates are computed in the same way as in drawChart but are not used by
            // the rest of this method.
            DateTime viewPortEndDate = Chart.NTime(viewer.getValueAtViewPort("x",
                viewer.ViewPortLeft + viewer.ViewPortWidth));

            // Create a XYChart object
            XYChart c = new XYChart(CHART_WIDTH, CHART_HEIGHT);

            // Set the plotarea with the configured background color.
            // Turn on both horizontal and vertical grid lines with dark grey color (0x333333)
            c.setPlotArea(
                PLOT_AREA_OFFSET_X, PLOT_AREA_OFFSET_Y, PLOT_AREA_WIDTH, PLOT_AREA_HEIGHT, graph_color_background, 
                -1, 0x333333, 0x333333, 0x333333);

            // Set theme color for detail
            if (16777215 == (int)graph_color_background)
            {
                c.setColors(Chart.defaultPalette);
            }
            else
            {
                c.setColors(Chart.whiteOnBlackPalette);
            }

            // Clip the data lines to the plot area
            c.setClipping();

            // Set x axis
            c.xAxis().setColors(graph_color_time_stamp);
            c.xAxis().setLabelStyle("Arial", 10, graph_color_time_stamp);

            // Add 4 extra Y axes for power, soc, temperature and resistance
            Axis yAxisP1 = c.addAxis(6, 60);
            // The axes are added in a different order than in drawChart, but each keeps the same
            // side and offset, so the empty frame matches the data chart's layout.
            Axis yAxisS1 = c.addAxis(4, 60);
            Axis yAxisS2 = c.addAxis(4, 120);
            Axis yAxisP2 = c.addAxis(6, 120);

            // Set y axis
            c.yAxis().setColors(Chart.Transparent);
            c.yAxis().setLabelStyle("Arial", 10);

            if (show_actual_voltage == false)
            {
                c.yAxis().setTitle("", "Arial Bold", 10, graph_color_time_stamp);
            }
            else
            {
                c.yAxis().setTitle(graph_voltage_title, "Arial Bold", 10, graph_color_time_stamp);
            }

            // set y2 axis
            c.yAxis2().setColors(Chart.Transparent);
            c.yAxis2().setLabelStyle("Arial", 10);

            if (show_actual_current == false)
            {
                c.yAxis2().setTitle("", "Arial Bold", 10, graph_color_time_stamp);
            }
            else
            {
                c.yAxis2().setTitle(graph_current_title, "Arial Bold", 10, graph_color_time_stamp);
            }

            // set p1 axis
            yAxisP1.setColors(Chart.Transparent);
            yAxisP1.setLabelStyle("Arial", 10);

            if (show_actual_power == false)
            {
                yAxisP1.setTitle("", "Arial Bold", 10, graph_color_time_stamp);
            }
            else
            {
                yAxisP1.setTitle(graph_power_title, "Arial Bold", 10, graph_color_time_stamp);
            }

            // set s1 axis
            yAxisS1.setColors(Chart.Transparent);
            yAxisS1.setLabelStyle("Arial", 10);

            if (show_soc == false)
            {
                yAxisS1.setTitle("", "Arial Bold", 10, graph_color_time_stamp);
            }
            else
            {
                yAxisS1.setTitle(graph_soc_title, "Arial Bold", 10, graph_color_time_stamp);
            }

            // set s2 axis
            yAxisS2.setColors(Chart.Transparent);
            yAxisS2.setLabelStyle("Arial", 10);

            if (show_temperature == false)
            {
                yAxisS2.setTitle("", "Arial Bold", 10, graph_color_time_stamp);
            }
            else
            {
                yAxisS2.setTitle(graph_temperature_title, "Arial Bold", 10, graph_color_time_stamp);
            }

            // set p2 axis
            yAxisP2.setColors(Chart.Transparent);
            yAxisP2.setLabelStyle("Arial", 10);

            if (show_resistance == false)
            {
                yAxisP2.setTitle("", "Arial Bold", 10, graph_color_time_stamp);
            }
            else
            {
                yAxisP2.setTitle(graph_resistance_title, "Arial Bold", 10, graph_color_time_stamp);
            }            

            // Set the chart image to the WinChartViewer
            viewer.Chart = c;
        }
        #endregion
    }
}
