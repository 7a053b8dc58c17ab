/*
 * Shows a live scatter chart of energy and efficiency samples for one device, updated once per
 * second. On load the form builds its captions and axis titles from GlobalVar language strings,
 * starts the timer and draws a chart with axes but no data. Each timer tick copies the device's
 * per-second arrays from GlobalVar.mDeviceInfo into local double arrays. The chart is rebuilt only
 * when the sample count has changed, with energy on the left axis and efficiency on an extra right
 * axis. Closing the form drops the arrays and stops the timer.
 */
using System;
using System.Windows.Forms;
using ChartDirector;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class Graph_50530_Efficiency : Form
    {
        /// <summary>
        /// Leaves device_index at 0, so every device query reads device 0.
        /// </summary>
        public Graph_50530_Efficiency()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The index picks which device every GlobalVar.mDeviceInfo and GlobalVar query in this
        /// form reads from.
        /// </summary>
        public Graph_50530_Efficiency(int index)
        {
            device_index = index;
            InitializeComponent();
        }

        #region "Private Variables And Objects"
        int device_index = 0;
        string title_X = "";
        string title_Y = "";

        /// <summary>
        /// Full x range in seconds: the estimated test length plus 10%. It stays 0 until the first
        /// refresh, so the empty chart starts with an x range of 0 to 0.
        /// </summary>
        int efficiency_data_size_total = 0;
        /// <summary>
        /// Sample count reported by the device on the latest refresh.
        /// </summary>
        int efficiency_data_size_now = 0;
        /// <summary>
        /// Sample count at the last rebuild of the arrays; an equal count on the next tick skips
        /// the redraw.
        /// </summary>
        int efficiency_data_size_previous = 0;

        /// <summary>
        /// X values are the sample indexes 0..n-1, plotted as seconds.
        /// </summary>
        double[] graph_dataX = null;

        double[] graph_sas_energy_data = null;
        double[] graph_sas_efficiency_data = null;

        /// <summary>
        /// Last element of each array, shown in the legend text of drawChart.
        /// </summary>
        double graph_sas_energy_data_latest = 0;
        double graph_sas_efficiency_data_latest = 0;
        #endregion

        #region "Graph"
        /// <summary>
        /// title_X and title_Y are set before drawEmptyChart runs, because that method reads them.
        /// Any exception is only written to debug output, and the form stays open.
        /// </summary>
        private void Graph_50530_Efficiency_Load(object sender, EventArgs e)		//OK
        {
            try
            {
                this.Text = "DRASANEX Power Control - " + GlobalVar.language_general_graph;

                string Model_Name = GlobalVar.mDeviceInfo.getModelName(device_index);
                string user_text = GlobalVar.get_user_text_10(device_index);
                string title = Model_Name + " / " + user_text;

                //**** License For ChartDirector ****
                ChartDirector.Chart.setLicenseCode("YOUR-CHARTDIRECTOR-LICENSE-CODE");

                title_X = GlobalVar.language_general_time + " (" + GlobalVar.language_general_seconds + ")";
                title_Y = GlobalVar.language_general_energy + " / " + GlobalVar.language_general_efficiency;

                //**** Initialize WinChartViewer ****
                this.winChartViewer1.updateViewPort(true, true);
                // Starts the per-second polling; the first data can show only after a tick finds
                // samples.
                this.timer_sas_efficiency.Enabled = true;
                this.drawEmptyChart(winChartViewer1);

                // Shared counter, raised once per loaded graph form, that gives each window a
                // running number in its caption.
                GlobalVar.graph_index_number++;
                this.Text = this.Text + " - " + GlobalVar.language_graph_number + ": " + GlobalVar.graph_index_number;

                if (GlobalVar.update_production_mode)
                    this.Text = this.Text + " - " + GlobalVar.language_production_mode;
            }
            catch
            {
                Debug.WriteLine("### Graph_50530_Efficiency ### Graph_50530_Efficiency_Load() exception!");
            }
        }

        /// <summary>
        /// Rebuilds the full chart from the current arrays whenever the viewer reports that a
        /// viewport change needs a redraw.
        /// </summary>
        private void winChartViewer1_ViewPortChanged(object sender, WinViewPortEventArgs e)		//OK
        {
            if (e.NeedUpdateChart) drawChart(winChartViewer1);
        }

        /// <summary>
        /// Uses the same layout as drawChart but adds no layers. Energy gets a fixed 0–5 Wh scale
        /// in steps of 0.5, and efficiency a fixed 0–110 % scale in steps of 10.
        /// </summary>
        private void drawEmptyChart(WinChartViewer viewer)		//OK
        {
            try
            {
                int WIDTH = winChartViewer1.Width;
                int HEIGHT = winChartViewer1.Height;

                //**** Create Chart Object ****
                XYChart c = new XYChart(WIDTH, HEIGHT, ChartDirector.Chart.CColor(this.BackColor));

                int Length_PlotArea = 450;
                int Height_PlotArea = 400;
                int Length_Offset = 60;
                int Height_Offset = 30;
                // Plot area starts 60 px from the left and 30 px from the top, and is 450 px wide
                // and 400 px tall.
                c.setPlotArea(Length_Offset, Height_Offset, Length_PlotArea, Height_PlotArea, 0xffffff, -1, 0xc0c0c0, 0xc0c0c0, -1);
                // Hides data drawn outside the plot area when the view is zoomed or scrolled.
                c.setClipping();

                LegendBox legendBox = c.addLegend(530, 30, true, "Arial Bold", 8);
                legendBox.setAlignment(ChartDirector.Chart.TopRight);
                legendBox.setBackground(0x40dddddd);

                c.xAxis().setTitle(title_X);
                c.yAxis().setTitle(title_Y);

                c.xAxis().setWidth(2);
                c.yAxis().setWidth(2);

                c.xAxis().setTickDensity(50, 25);
                c.yAxis().setTickDensity(50, 25);

                // Extra axis on the right, 10 px out from the plot area, that carries the
                // efficiency scale.
                Axis eachEfficiency = c.addAxis(ChartDirector.Chart.Right, 10);         //OK, for Efficiency

                // Replaces the combined title_Y title with an energy-only title in Wh.
                c.yAxis().setTitle(GlobalVar.language_general_energy + " (Wh)", "Arial Bold", 8, 0x004da3);
                double max = 5;
                double step = max / 10;
                c.yAxis().setLinearScale(0, max, step);

                // Only the axis line is made transparent; labels and the title keep their own
                // styles.
                eachEfficiency.setColors(ChartDirector.Chart.Transparent);
                eachEfficiency.setLabelStyle("Arial", 8);
                eachEfficiency.setTitle(GlobalVar.language_general_efficiency + " (%)", "Arial Bold", 8, 0xc50000);
                eachEfficiency.setTickDensity(50, 25);
                eachEfficiency.setLinearScale(0, 110, 10);

                // Full x range runs from 0 to the estimated test length. KeepVisibleRange keeps
                // the current zoom while the y range is updated.
                viewer.setFullRange("x", 0, efficiency_data_size_total);
                viewer.updateFullRangeV("y", 0, max, Chart.KeepVisibleRange);

                // Binds both axes to the viewport, so zoom and scroll show the matching slice of
                // the data.
                viewer.syncLinearAxisWithViewPort("x", c.xAxis());
                viewer.syncLinearAxisWithViewPort("y", c.yAxis());

                viewer.Chart = c;
            }
            catch
            {
                Debug.WriteLine("### Graph_50530_Efficiency ### drawEmptyChart() exception!");
            }
        }

        /// <summary>
        /// Rebuilds the chart from the arrays filled by graph_50530_refresh_efficiency_data, so it
        /// plots whatever the last successful refresh stored.
        /// </summary>
        private void drawChart(WinChartViewer viewer)		//OK
        {
            try
            {
                int WIDTH = winChartViewer1.Width;
                int HEIGHT = winChartViewer1.Height;

                //**** Create Chart Object ****
                XYChart c = new XYChart(WIDTH, HEIGHT, ChartDirector.Chart.CColor(this.BackColor));

                int Length_PlotArea = 480;
                int Height_PlotArea = 400;
                int Length_Offset = 60;
                int Height_Offset = 30;
                c.setPlotArea(Length_Offset, Height_Offset, Length_PlotArea, Height_PlotArea, 0xffffff, -1, 0xc0c0c0, 0xc0c0c0, -1);
                c.setClipping();

                LegendBox legendBox = c.addLegend(530, 30, true, "Arial Bold", 8);
                legendBox.setAlignment(ChartDirector.Chart.TopRight);
                legendBox.setBackground(0x40dddddd);

                c.xAxis().setTitle(title_X);
                c.yAxis().setTitle(title_Y);

                c.xAxis().setWidth(2);
                c.yAxis().setWidth(2);

                c.xAxis().setTickDensity(50, 25);
                c.yAxis().setTickDensity(50, 25);

                //*************************************************************
                Axis eachEfficiency = c.addAxis(ChartDirector.Chart.Right, 10);         //OK, for Efficiency
                //*************************************************************

                LineLayer Layer_energy = null;
                LineLayer Layer_efficiency = null;

                //**** Add each line ****
                c.yAxis().setTitle(GlobalVar.language_general_energy + " (Wh)", "Arial Bold", 8, 0x004da3);
                // The energy scale comes from energy_ist in the record result, not from the
                // per-second array.
                FgEn50530RecordResult SAS_Query_Record_Total = GlobalVar.mDeviceInfo.fg_get_pv_record_result_structure(device_index);
                double energy = SAS_Query_Record_Total.energy_ist;

                // Doubles max and step until energy fits on the scale. For example, energy 12
                // gives 5→10→20 with step 0.5→1→2, so the scale is 0–20 in steps of 2.
                double max = 5.0;
                double step = 0.5;
                while (energy > max)
                {
                    max = max * 2;
                    step = step * 2;
                }
                c.yAxis().setLinearScale(0, max, step);

                eachEfficiency.setColors(ChartDirector.Chart.Transparent);
                eachEfficiency.setLabelStyle("Arial", 8);
                eachEfficiency.setTitle(GlobalVar.language_general_efficiency + " (%)", "Arial Bold", 8, 0xc50000);
                eachEfficiency.setTickDensity(50, 25);
                eachEfficiency.setLinearScale(0, 110, 10);

                // Legend labels carry the latest value, formatted by the shared GlobalVar helper.
                string graph_sas_efficiency_data_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0f, (float)graph_sas_efficiency_data_latest);
                string graph_sas_energy_data_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0f, (float)graph_sas_energy_data_latest);

                string data_string_efficiency = GlobalVar.language_general_efficiency + ": " + graph_sas_efficiency_data_string + " %";
                string data_string_energy = GlobalVar.language_general_energy + ": " + graph_sas_energy_data_string + " Wh";

                // Both layers share graph_dataX as x values, so the index i of each array is
                // second i.
                Layer_efficiency = c.addScatterLayer(graph_dataX, graph_sas_efficiency_data, data_string_efficiency, Chart.Cross2Shape(), 5, 0xc50000);		//efficiency
                Layer_energy = c.addScatterLayer(graph_dataX, graph_sas_energy_data, data_string_energy, Chart.Cross2Shape(), 5, 0x004da3);                //energy

                // Moves the efficiency points onto the right axis, so percent values use the 0–110
                // scale instead of the energy scale.
                Layer_efficiency.setUseYAxis(eachEfficiency);                             //OK

                // Set again on every redraw because efficiency_data_size_total can change between
                // refreshes.
                viewer.setFullRange("x", 0, efficiency_data_size_total);
                viewer.updateFullRangeV("y", 0, max, Chart.KeepVisibleRange);

                viewer.syncLinearAxisWithViewPort("x", c.xAxis());
                viewer.syncLinearAxisWithViewPort("y", c.yAxis());

                viewer.Chart = c;
            }
            catch
            {
                Debug.WriteLine("### Graph_50530_Efficiency ### drawChart() exception!");
            }
        }

        /// <summary>
        /// Returns true only when the device reports a new, non-zero sample count and the copy
        /// succeeds. Otherwise the caller skips the redraw.
        /// </summary>
        private bool graph_50530_refresh_efficiency_data()		//OK
        {
            try
            {
                FgSasTestStatus sas_read_struct = GlobalVar.mDeviceInfo.fg_sas_get_test_status_struct(device_index);
                efficiency_data_size_now = sas_read_struct.efficiency_every_sec_count;
                efficiency_data_size_total = sas_read_struct.estimated_seconds_for_current_test;
                // Integer math adds 10% headroom and rounds down: 100 gives 110, 95 gives 1045/10
                // = 104.
                efficiency_data_size_total = efficiency_data_size_total * 11 / 10;

                // With no samples, the arrays are not built, so the last-element reads below never
                // see index -1.
                if (efficiency_data_size_now == 0) return false; 
                if (efficiency_data_size_previous == efficiency_data_size_now) return false;

                efficiency_data_size_previous = efficiency_data_size_now;
                float[] energy_data_array = sas_read_struct.energy_every_sec_array;
                float[] efficiency_data_array = sas_read_struct.efficiency_every_sec_array;

                // New arrays are sized to the current count on each refresh, and drawChart reads
                // them later.
                graph_dataX = new double[efficiency_data_size_now];
                graph_sas_energy_data = new double[efficiency_data_size_now];
                graph_sas_efficiency_data = new double[efficiency_data_size_now];
                // Copies float values to double for ChartDirector. If a source array is shorter
                // than the count, the indexing throws and the catch returns false.
                for (uint loop = 0; loop < efficiency_data_size_now; loop++)
                {
                    graph_dataX[loop] = (double)loop;
                    graph_sas_energy_data[loop] = energy_data_array[loop];
                    graph_sas_efficiency_data[loop] = efficiency_data_array[loop];
                }

                // Safe index because the count was checked to be above zero.
                graph_sas_efficiency_data_latest = graph_sas_efficiency_data[efficiency_data_size_now - 1];
                graph_sas_energy_data_latest = graph_sas_energy_data[efficiency_data_size_now - 1];

                return true;
            }
            catch
            {
                Debug.WriteLine("### Graph_50530_Efficiency ### graph_50530_refresh_efficiency_data() exception!");
                return false;
            }
        }

        /// <summary>
        /// Polls the device every tick but redraws only when new samples were copied.
        /// </summary>
        private void timer_sas_efficiency_Tick(object sender, EventArgs e)		//OK
        {
            try
            {
                bool success = graph_50530_refresh_efficiency_data();
                if (success) drawChart(winChartViewer1);
            }
            catch
            {
                Debug.WriteLine("### Graph_50530_Efficiency ### timer_sas_efficiency_Tick() exception!");
            }
        }

        private void Graph_50530_Efficiency_FormClosing(object sender, FormClosingEventArgs e)		//OK
        {
            try
            {
                // Dropping the arrays and disabling the timer stops further ticks from refreshing
                // or drawing into the closing form.
                graph_dataX = null;
                graph_sas_energy_data = null;
                graph_sas_efficiency_data = null;

                this.timer_sas_efficiency.Enabled = false;
            }
            catch
            {
                Debug.WriteLine("### Graph_50530_Efficiency ### Graph_50530_Efficiency_FormClosing() exception!");
            }
        }
        #endregion
    }
}
