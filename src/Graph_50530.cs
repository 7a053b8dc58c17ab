using System;
using System.Windows.Forms;

using System.Diagnostics;

using ChartDirector;

namespace Easy_Power
{
    public partial class Graph_50530 : Form
    {

        //
        // The Chart and Image sizes
        //
        private const int PLOT_WIDTH = 410;
        private const int PLOT_HEIGHT = 290;

        /// <summary>
        /// The plot area sits 60 px from the left and 30 px from the top of the 410 x 290 chart, so
        /// its right edge is at 60 + 320 = 380, the x coordinate used to anchor the legend in
        /// drawChart.
        /// </summary>
        private const int GRAPH_WIDTH = 320;
        private const int GRAPH_HEIGHT = 220;
        private const int GRAPH_OFFSET_X = 60;
        private const int GRAPH_OFFSET_Y = 30;

        #region chart control

        #region chart
        private ChartDirector.WinChartViewer winChartViewer1;
        #endregion

        #region timer
        private System.Windows.Forms.Timer timer_day_ui_et_now;
        #endregion

        #region Graph
        /// <summary>
        /// Curve currently plotted: X is always the voltage table and Y is the current or power
        /// table, 4096 points each, rebuilt on every call to graph_50530_create_xy_data.
        /// </summary>
        private double[] graph_dataX = null;
        private double[] graph_dataY = null; 

        /// <summary>
        /// Curve drawn as the previous-data layer; it is replaced only when a rebuild finds the new
        /// curve differs from the one it replaced.
        /// </summary>
        private double[] graph_dataX_previous = null;
        private double[] graph_dataY_previous = null;

        /// <summary>
        /// Copy of graph_dataX/Y taken at the start of a non-initial rebuild, so the old curve can
        /// be compared with the new one and promoted to previous.
        /// </summary>
        private double[] graph_dataX_before_calculation = null;
        private double[] graph_dataY_before_calculation = null;
        /// <summary>
        /// Theoretical MPP current carried along with the previous curve; in current mode drawChart
        /// uses it to keep the y axis tall enough for the older curve.
        /// </summary>
        private double throretical_mpp_i_previous = 0;
        private double throretical_mpp_i_before_calculation = 0;

        /// <summary>
        /// One-point arrays holding the measured operating point (actual voltage with actual
        /// current or power) drawn as its own scatter layer.
        /// </summary>
        private double[] graph_dataX_vi_mpp_point = null;
        private double[] graph_dataY_vi_mpp_point = null;

        /// <summary>
        /// Maximum-power point found by the voltage sweep in graph_50530_calculate_pv; if no sweep
        /// point has positive power it keeps umpp, impp and their product.
        /// </summary>
        private double throretical_mpp_u = 0;
        private double throretical_mpp_i = 0;
        private double throretical_mpp_p = 0;
        private double[] graph_dataX_vi_mpp_point_theoretical = null;
        private double[] graph_dataY_vi_mpp_point_theoretical = null;

        /// <summary>
        /// Latest measured output readings from the device, refreshed together with the curve
        /// parameters.
        /// </summary>
        private float graph_50530_actual_voltage = 0;
        private float graph_50530_actual_current = 0;
        private float graph_50530_actual_power = 0;
        #endregion

        #endregion


        #region User Table data reference
        /// <summary>
        /// Lookup tables filled index by index in graph_50530_calculate_pv: voltage, current and
        /// power for the same sweep step share an index.
        /// </summary>
        private double[] ui_Table_data_I_d = new double[4096];
        private double[] up_Table_data_P_d = new double[4096];
        private double[] uip_Table_data_U_d = new double[4096];
        #endregion
        

        #region Graph pramater
        float device_nominal = 0;
        string title_X = "";
        string title_Y = "";
        string table_name = "";
        float graph_50530_nominal_voltage = 0;
        float graph_50530_nominal_current = 0;
        float graph_50530_nominal_power = 0;

        //#########################################################
        // Parameters
        SasGraphParameters graph_50530_params = new SasGraphParameters();
        //#########################################################

        string IV_info = "";
        string IV_info_theoretival = "";

        #endregion


        #region private
        /// <summary>
        /// Baseline MPP values captured on the first data build only; drawChart never lets the axis
        /// maximum fall below a value derived from them.
        /// </summary>
        float init_umpp = 0;
        float init_impp = 0;
        float init_pmpp = 0;
        /// <summary>
        /// Read once on load; 15 selects the SAS parameter refresh and 13 the EN 50530 refresh,
        /// while any other value leaves the parameters as passed to the constructor.
        /// </summary>
        int graph_fg_feature_type = 0;
        /// <summary>
        /// Legend label of the measured point; it stays "MPP" for the initial build and switches to
        /// an "actual" label on the first timer rebuild.
        /// </summary>
        string mpp_point_title = "MPP";

        #endregion



        #region Graph 50530
        /// <summary>
        /// Leaves graph_50530_params at a default SasGraphParameters instance.
        /// </summary>
        public Graph_50530()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Graph50530
        /// </summary>
        /// <param name="graph_params"></param>
        public Graph_50530(SasGraphParameters graph_params)
        {
            // Stored before InitializeComponent so the parameters are in place when the Load
            // handler reads the device index and graph type.
            this.graph_50530_params = graph_params;
            InitializeComponent();
        }
        #endregion


        #region Graph_50530_Load
        /// <summary>
        /// Builds the first chart and starts the refresh timer; any exception skips every remaining
        /// step, so a failure before the timer line leaves the chart static.
        /// </summary>
        private void Graph_50530_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "DRASANEX Power Control - " + GlobalVar.language_general_graph;
                string graph_str = GlobalVar.language_general_efficiency;
                if (this.graph_50530_params.graph_type == 0)
                {
                    graph_str = "UI";
                }
                else if (1 == this.graph_50530_params.graph_type)
                {
                    graph_str = "UP";
                }
                else
                {
                    Debug.WriteLine("### Graph 50530 ### Graph50530Type error 1!!!");
                }

                string model_str = GlobalVar.mDeviceInfo.getModelName(graph_50530_params.device_index);
                string user_text_str = GlobalVar.get_user_text_10(graph_50530_params.device_index);

                string device_str = model_str + " / " + user_text_str;

                ChartDirector.Chart.setLicenseCode(
                    "YOUR-CHARTDIRECTOR-LICENSE-CODE");

                #region Init Graph_50530

                // Nominal ratings are later passed to the string formatter to pick the number of
                // decimals for the legend values.
                graph_50530_nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(graph_50530_params.device_index);
                graph_50530_nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(graph_50530_params.device_index);
                graph_50530_nominal_power = GlobalVar.mDeviceInfo.getNominalPower(graph_50530_params.device_index);

                graph_fg_feature_type = GlobalVar.mDeviceInfo.get_fg_feature_type(graph_50530_params.device_index);

                // Parameters must be refreshed first because graph_50530_calculate_pv reads umpp,
                // impp, the fill factors and the coefficients from graph_50530_params.
                if (15 == graph_fg_feature_type)
                {
                    graph_refresh_pv_parameters_sas();
                }
                else if (13 == graph_fg_feature_type)
                {
                    graph_refresh_pv_parameters_en50530();
                }

                // The sweep must run before the data build: it fills the tables and the
                // theoretical MPP that graph_50530_create_xy_data copies into the plotted arrays.
                graph_50530_calculate_pv();

                // Passing true allocates the previous and before-calculation arrays; later
                // rebuilds with false depend on them existing.
                graph_50530_create_xy_data(true);

                //#### update ChartDirection
                winChartViewer1.updateViewPort(true, true);

                // Output Control - FG Mode Day - UI curve timer
                timer_day_ui_et_now.Enabled = true;

                // First draw; later draws come from the timer tick.
                drawChart(winChartViewer1);
                #endregion

                // Shared counter across all graph windows, so each newly loaded graph gets the
                // next number in its title.
                GlobalVar.graph_index_number++;
                this.Text = this.Text + " - " + GlobalVar.language_graph_number + ": " + GlobalVar.graph_index_number.ToString();
            }
            catch
            {
                Debug.WriteLine("### Graph 50530 ### Graph_50530_Load() exception!");
            }
        }
        #endregion


        #region graph_50530_create_xy_data
        /// <summary>
        /// Rebuilds the plotted arrays from the tables filled by graph_50530_calculate_pv. With
        /// init true it allocates zeroed previous and before-calculation arrays and records the
        /// baseline MPP. With false it first snapshots the current curve, then moves that snapshot
        /// into previous only when the new curve differs.
        /// </summary>
        private void graph_50530_create_xy_data(bool init)
        {
            try
            {
                float x_v, y_a, z_p;
                float x_v_for_info, y_a_for_info, z_p_for_info;
                string s_x_v, s_x_v_theoretical;

                if (init)
                {
                    #region init previous and X
                    // Zero-filled previous arrays mean the previous-data layer is drawn as points
                    // at the origin until the first detected change replaces them.
                    graph_dataX_previous = new double[4096];
                    graph_dataY_previous = new double[4096];

                    graph_dataX_before_calculation = new double[4096];
                    graph_dataY_before_calculation = new double[4096];

                    for (int i = 0; i < 4096; i++)
                    {
                        graph_dataX_previous[i] = 0;
                        graph_dataY_previous[i] = 0;

                        graph_dataX_before_calculation[i] = 0;
                        graph_dataY_before_calculation[i] = 0;
                    }
                    #endregion
                }
                else
                {
                    // Snapshot taken before graph_dataX/Y are replaced below; without it there
                    // would be nothing to compare the new curve against.
                    for (int i = 0; i < 4096; i++)
                    {
                        // save old data to check graph diff let data bottom
                        graph_dataX_before_calculation[i] = graph_dataX[i];
                        graph_dataY_before_calculation[i] = graph_dataY[i];
                    }
                }

                // New arrays each call, so the snapshot above keeps its own copy of the old
                // values.
                graph_dataX = new double[4096];
                graph_dataY = new double[4096];

                #region init Y Array
                device_nominal = GlobalVar.mDeviceInfo.getNominalVoltage(graph_50530_params.device_index);

                for (int i = 0; i < 4096; i++)
                {
                    // Graph type 1 plots the power table and 0 the current table; any other value
                    // leaves Y at zero and only logs.
                    if (1 == graph_50530_params.graph_type)
                    {
                        graph_dataY[i] = up_Table_data_P_d[i];
                    }
                    else if (graph_50530_params.graph_type == 0)
                    {
                        graph_dataY[i] = ui_Table_data_I_d[i];
                    }
                    else
                    {
                        Debug.WriteLine("### Graph 50530 ### Graph50530Type error 2!!!");
                    }
                }
                #endregion

                #region init X Array and First Point
                for (int i = 0; i < 4096; i++)
                {
                    graph_dataX[i] = uip_Table_data_U_d[i];
                }

                graph_dataX_vi_mpp_point = new double[1];
                graph_dataY_vi_mpp_point = new double[1];
                graph_dataX_vi_mpp_point_theoretical = new double[1];
                graph_dataY_vi_mpp_point_theoretical = new double[1];

                // Theoretical values are narrowed to float for the markers and formatting; the
                // fields themselves stay double.
                x_v = (float)this.throretical_mpp_u;
                y_a = (float)this.throretical_mpp_i;
                z_p = (float)this.throretical_mpp_p;
                x_v_for_info = 0;
                y_a_for_info = 0;
                z_p_for_info = 0;

                if (graph_50530_params.graph_type == 0)
                {
                    this.title_X = GlobalVar.language_general_voltage;
                    this.title_Y = GlobalVar.language_general_current;

                    // Only the first build records the baseline MPP; later builds keep it and
                    // rename the measured-point legend.
                    if (init)
                    {
                        this.init_umpp = graph_50530_params.umpp;
                        this.init_impp = graph_50530_params.impp;
                    }
                    else
                    {
                        this.mpp_point_title = "Actual";
                    }

                    // The measured point uses the live actual readings, not the theoretical MPP,
                    // which goes into the separate theoretical marker.
                    x_v_for_info = graph_50530_actual_voltage;
                    y_a_for_info = graph_50530_actual_current;

                    graph_dataX_vi_mpp_point[0] = x_v_for_info;
                    graph_dataY_vi_mpp_point[0] = y_a_for_info;

                    graph_dataX_vi_mpp_point_theoretical[0] = x_v;
                    graph_dataY_vi_mpp_point_theoretical[0] = y_a;
                }
                else if (1 == graph_50530_params.graph_type)
                {
                    this.title_X = GlobalVar.language_general_voltage;
                    this.title_Y = GlobalVar.language_general_power;

                    if (init)
                    {
                        this.init_umpp = graph_50530_params.umpp;
                        // Baseline power is the product of the parameter MPP values, e.g. umpp 30
                        // and impp 8 give 240.
                        this.init_pmpp = graph_50530_params.umpp * graph_50530_params.impp;
                    }
                    else
                    {
                        this.mpp_point_title = GlobalVar.language_general_actual;
                    }

                    x_v_for_info = graph_50530_actual_voltage;
                    z_p_for_info = graph_50530_actual_power;

                    graph_dataX_vi_mpp_point[0] = x_v_for_info;
                    graph_dataY_vi_mpp_point[0] = z_p_for_info;

                    graph_dataX_vi_mpp_point_theoretical[0] = x_v;
                    graph_dataY_vi_mpp_point_theoretical[0] = z_p;
                }
                else
                {
                    Debug.WriteLine("### Graph 50530 ### Graph50530Type error 3!!!");
                }

                // Both voltage strings use the nominal voltage so measured and calculated values
                // show the same number of decimals.
                s_x_v = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.graph_50530_nominal_voltage, x_v_for_info);
                s_x_v_theoretical = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this.graph_50530_nominal_voltage, x_v);

                if (graph_50530_params.graph_type == 0)
                {
                    string s_y_a = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_50530_nominal_current, y_a_for_info);

                    // Legend suffix for the measured point; the calculated variant below is built
                    // the same way from the theoretical values.
                    IV_info = " - " + GlobalVar.language_general_v + ":" + s_x_v + ", A:" + s_y_a;

                    string s_y_a_theoretical = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_50530_nominal_current, y_a);

                    IV_info_theoretival = " - " + GlobalVar.language_general_v + ":" + s_x_v_theoretical + ", A:" + s_y_a_theoretical;
                }
                else if (1 == graph_50530_params.graph_type)
                {
                    string s_z_p = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_50530_nominal_power, z_p_for_info);

                    IV_info = " - " + GlobalVar.language_general_v + ":" + s_x_v + ", " + GlobalVar.language_general_w + ":" + s_z_p;

                    string s_z_p_theoretical = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_50530_nominal_power, z_p);

                    IV_info_theoretival = " - " + GlobalVar.language_general_v + ":" + s_x_v_theoretical + ", " + GlobalVar.language_general_w + ":" + s_z_p_theoretical;
                }
                else
                {
                    Debug.WriteLine("### Graph 50530 ### Graph50530Type error 4!!!");
                }

                // Promotion happens only on real change, so during a steady run the previous layer
                // keeps showing the last curve that differed instead of becoming identical to the
                // current one.
                if (!init)
                {
                    if (check_if_graph_data_change())
                    {
                        for (int i = 0; i < 4096; i++)
                        {
                            graph_dataX_previous[i] = graph_dataX_before_calculation[i];
                            graph_dataY_previous[i] = graph_dataY_before_calculation[i];
                        }
                        // The previous MPP current moves together with the previous curve so the
                        // y-axis scaling in drawChart stays consistent with what is drawn.
                        throretical_mpp_i_previous = throretical_mpp_i_before_calculation;
                    }
                }
                #endregion
            }
            catch
            {
                Debug.WriteLine("### Graph 50530 ### graph_50530_create_xy_data() exception!");
            }
        }
        #endregion


        #region check_if_graph_data_change
        /// <summary>
        /// Samples every 100th index (0, 100, ..., 4000, i.e. 41 points) and returns true at the
        /// first point where either the X*Y product or Y differs from the snapshot; exact
        /// floating-point comparison is used, so any recomputed difference counts.
        /// </summary>
        private bool check_if_graph_data_change()
        {
            for (int i = 0; i < 4096; i += 100)
            {
                if (graph_dataX[i] * graph_dataY[i] !=
                    graph_dataX_before_calculation[i] * graph_dataY_before_calculation[i])
                {
                    return true;
                }
                else if (graph_dataY[i] !=
                    graph_dataY_before_calculation[i])
                {
                    return true;
                }
            }
            return false;
        }
        #endregion


        #region winChartViewer1_ViewPortChanged
            /// <summary>
            /// Redraws the chart and rebuilds the tooltip map only when the viewer flags the
            /// corresponding need.
            /// </summary>
            private void winChartViewer1_ViewPortChanged(object sender, WinViewPortEventArgs e)
            {
                if (e.NeedUpdateChart)
                    drawChart(winChartViewer1);
                if (e.NeedUpdateImageMap)
                    updateImageMap(winChartViewer1);
            }
        #endregion


        #region updateControls
            private void updateControls(WinChartViewer viewer)
            {
            }
        #endregion


        #region drawChart
        /// <summary>
        /// Draw the zoom in chart and synchronize the zoom out chart
        /// </summary>
        /// <param name="viewer"></param>
        private void drawChart(WinChartViewer viewer)
        {
            // Builds a new XYChart on every call and hands it to the viewer; the axis ranges are
            // recomputed from the current state each time, so the zoom extent follows the data.
            try
            {
                //
                // Create the chart object
                //
                XYChart c = new XYChart(PLOT_WIDTH, PLOT_HEIGHT,
                    ChartDirector.Chart.CColor(this.BackColor));

                //
                // Set up the plot area
                //
                c.setPlotArea(GRAPH_OFFSET_X, GRAPH_OFFSET_Y, GRAPH_WIDTH, GRAPH_HEIGHT,
                    0xffffff, -1, 0xc0c0c0, 0xc0c0c0, -1);

                //
                // Set the chart to clip to the plot area so markers, zones, etc., will
                // all be clipped to within the plot area.
                //
                c.setClipping();

                //
                // Add and position the legend to the top-right corner of the chart
                //
                LegendBox legend = c.addLegend(380, 0, true, "Arial Bold", 8);
                // Aligning the legend box top-right at x = 380 puts its right edge on the plot
                // area's right edge.
                legend.setAlignment(ChartDirector.Chart.TopRight);
                // The alpha byte in this color makes the legend background semi-transparent over
                // the plot.
                legend.setBackground(0x40dddddd);

                //
                // Add the x/y axis titles
                //
                c.xAxis().setTitle(title_X);
                c.yAxis().setTitle(title_Y);
                c.xAxis().setWidth(2);
                c.yAxis().setWidth(2);

                #region axis
                // Tick spacing is given in pixels (major, minor), so the number of ticks depends
                // on the plot size, not on the data range.
                c.xAxis().setTickDensity(50, 25);
                c.yAxis().setTickDensity(50, 25);
                #endregion

                #region scale
                // The y maximum is taken from the larger of the theoretical and baseline values,
                // then raised again if the measured value exceeds it.
                double max_y_scale = 0;

                if (this.graph_50530_params.graph_type == 0)
                {
                    // Current mode with 50% headroom: e.g. baseline impp 8, theoretical 8.5 and
                    // previous 9 give 9 * 1.5 = 13.5; a measured current of 14 then exceeds it and
                    // gives 14 * 1.5 = 21.
                    if ((float)throretical_mpp_i > init_impp)
                    {
                        // The previous MPP current is considered only when the theoretical current
                        // already exceeds the baseline.
                        if (throretical_mpp_i_previous > throretical_mpp_i)
                        {
                            max_y_scale = (float)throretical_mpp_i_previous * 15 / 10;
                        }
                        else
                        {
                            max_y_scale = (float)throretical_mpp_i * 15 / 10;
                        }
                    }
                    else
                    {
                        max_y_scale = this.init_impp * 15 / 10;
                    }

                    if (this.graph_50530_actual_current > max_y_scale)
                    {
                        max_y_scale = this.graph_50530_actual_current * 15 / 10;
                    }
                }
                else if (1 == this.graph_50530_params.graph_type)
                {
                    // Power mode uses 40% headroom, e.g. a theoretical MPP of 250 W above a 240 W
                    // baseline gives 350.
                    if ((float)throretical_mpp_p > init_pmpp)
                    {
                        max_y_scale = (float)throretical_mpp_p * 14 / 10;
                    }
                    else
                    {
                        max_y_scale = this.init_pmpp * 14 / 10;
                    }

                    if (this.graph_50530_actual_power > max_y_scale)
                    {
                        max_y_scale = this.graph_50530_actual_power * 14 / 10;
                    }
                }
                else
                {
                    Debug.WriteLine("### Graph 50530 ### Graph50530Type error 5!!!");
                }



                int max_x_scale = 0;
                // The x maximum starts from the baseline MPP voltage and rises to the theoretical
                // MPP voltage or the measured voltage, whichever is largest.
                float x_scale_max = init_umpp;

                if (throretical_mpp_u > x_scale_max)
                {
                    x_scale_max = (float)throretical_mpp_u;
                }

                if (this.graph_50530_actual_voltage > x_scale_max)
                {
                    x_scale_max = this.graph_50530_actual_voltage;
                }

                // The cast applies before the multiply and the arithmetic is integer, e.g. 37.6
                // becomes 37, then 37 * 18 / 10 = 666 / 10 = 66.
                max_x_scale = (int)x_scale_max * 18 / 10;

                // Full ranges are set on the viewer before syncing the axes below, so the axes
                // show the viewport slice of these ranges.
                viewer.setFullRange("x", 0, max_x_scale);
                viewer.updateFullRangeV("y", 0, max_y_scale, 0);
                #endregion


                #region add data
                // Four scatter layers: the calculated MPP marker, the measured point, the
                // 4096-point curve and the previous curve; each legend entry carries its name plus
                // the value suffix built in graph_50530_create_xy_data.
                c.addScatterLayer(graph_dataX_vi_mpp_point_theoretical,
                    graph_dataY_vi_mpp_point_theoretical, GlobalVar.language_general_calculated + " MPP" + IV_info_theoretival,
                    2, 11, 0x33ff33);

                c.addScatterLayer(graph_dataX_vi_mpp_point,
                    graph_dataY_vi_mpp_point, this.mpp_point_title + IV_info,
                    3, 11, 0xff3333);

                c.addScatterLayer(graph_dataX, graph_dataY, this.table_name,
                    ChartDirector.Chart.Cross2Shape(), 5, 0x3333ff);

                // The previous arrays are null only before the first data build or after the form
                // closes.
                if (graph_dataY_previous != null)
                {
                    c.addScatterLayer(this.graph_dataX_previous, this.graph_dataY_previous,
                        GlobalVar.language_general_previous_data, 1, 2, 0x33ff33);
                }
                #endregion


                //
                // Synchronize the zoom out chart
                //
                viewer.syncLinearAxisWithViewPort("x", c.xAxis());
                // Axes are synced from the viewport before the chart is assigned, so the image is
                // rendered with the zoomed scales.
                viewer.syncLinearAxisWithViewPort("y", c.yAxis());

                //
                // Set the chart image to the WinChartViewer
                //
                viewer.Chart = c;
            }
            catch
            {
                Debug.WriteLine("### Graph 50530 ### drawChart() exception!");
            }
        }
        #endregion


        #region updateImageMap
        /// <summary>
        /// Add the tool tips to the chart
        /// </summary>
        /// <param name="viewer"></param>
        private void updateImageMap(WinChartViewer viewer)
        {

            // The tooltip map is built only when none exists; later calls keep the first map.
            try
            {
                //
                // Include tool tip for the chart
                //
                if (viewer.ImageMap == null)
                {
                    // The map is generated from the chart already assigned to the viewer, so this
                    // must run after drawChart.
                    viewer.ImageMap = viewer.Chart.getHTMLImageMap("clickable", "",
                        "title='[{dataSetName}] Voltage = {x}, Current = {value}'");
                }
            }
            catch
            {
                Debug.WriteLine("### Graph 50530 ### updateImageMap() exception!");
            }
        }
        #endregion


        #region timer_day_ui_et_now
        /// <summary>
        /// Runs every 1000 ms (interval set in the designer) and repeats the load sequence with
        /// init false; when the device is not running nothing is refreshed and the chart keeps its
        /// last state.
        /// </summary>
        private void timer_day_ui_et_now_Tick(object sender, EventArgs e)
        {
            try
            {
                // Device state is polled each tick; a stopped device leaves the measured readings,
                // tables and theoretical MPP unchanged.
                bool b_is_running = GlobalVar.mDeviceInfo.getFgIsRunning(graph_50530_params.device_index);

                if (b_is_running)
                {
                    if (15 == graph_fg_feature_type)
                    {
                        graph_refresh_pv_parameters_sas();
                    }
                    else if (13 == graph_fg_feature_type)
                    {
                        graph_refresh_pv_parameters_en50530();
                    }
                    graph_50530_calculate_pv();

                    // Non-initial build: snapshots the old curve and may promote it to previous
                    // before drawing.
                    graph_50530_create_xy_data(false);
                    drawChart(winChartViewer1);
                }
            }
            catch
            {
                Debug.WriteLine("### Graph 50530 ### timer_day_ui_et_now_Tick() exception!");
            }
        }
        #endregion


        #region graph_refresh_pv_parameters_en50530
        /// <summary>
        /// Copies the EN 50530 calculation structure of this device into graph_50530_params,
        /// mapping input_umpp/input_impp to umpp/impp and the simulation values to irradiation and
        /// temperature, then reads the actual output.
        /// </summary>
        private void graph_refresh_pv_parameters_en50530()
        {
            try
            {
                FgEn50530Parameters par_en50530 = GlobalVar.mDeviceInfo.fg_en50530_get_efficiency_calculate_struct(graph_50530_params.device_index);
                graph_50530_params.ffu = par_en50530.ffu;
                graph_50530_params.ffi = par_en50530.ffi;
                graph_50530_params.cu = par_en50530.cu;
                graph_50530_params.cr = par_en50530.cr;
                graph_50530_params.cg = par_en50530.cg;
                graph_50530_params.alpha = par_en50530.alpha;
                graph_50530_params.beta = par_en50530.beta;
                graph_50530_params.umpp = par_en50530.input_umpp;
                graph_50530_params.impp = par_en50530.input_impp;
                graph_50530_params.irradiation = par_en50530.simulation_e;
                graph_50530_params.temperature = par_en50530.simulation_t;

                // Actual readings are taken in the same call as the parameters, so the measured
                // point and the recomputed curve come from the same tick.
                this.graph_50530_actual_voltage = GlobalVar.mDeviceInfo.getActualVoltage(graph_50530_params.device_index);
                this.graph_50530_actual_current = GlobalVar.mDeviceInfo.getActualCurrent(graph_50530_params.device_index);
                this.graph_50530_actual_power = GlobalVar.mDeviceInfo.getActualPower(graph_50530_params.device_index);
            }
            catch
            {
                Debug.WriteLine("### Graph 50530 ### graph_refresh_pv_parameters_en50530() exception!");
            }
        }
        #endregion


        #region graph_refresh_pv_parameters_sas
        /// <summary>
        /// Like the EN 50530 refresh, but the SAS structure holds static and dynamic parameter sets
        /// and user_select_static chooses which one fills the curve parameters.
        /// </summary>
        private void graph_refresh_pv_parameters_sas()
        {
            try
            {
                FgSasParameters par_sas = GlobalVar.mDeviceInfo.fg_sas_get_parameter_structure(graph_50530_params.device_index);

                bool b_user_select_static = par_sas.user_select_static;
                if (b_user_select_static)
                {
                    graph_50530_params.ffu = par_sas.ffu_static;
                    graph_50530_params.ffi = par_sas.ffi_static;
                    graph_50530_params.cu = par_sas.cu_static;
                    graph_50530_params.cr = par_sas.cr_static;
                    graph_50530_params.cg = par_sas.cg_static;
                    graph_50530_params.alpha = par_sas.alpha_static;
                    graph_50530_params.beta = par_sas.beta_static;
                    graph_50530_params.umpp = par_sas.umpp_static;
                    graph_50530_params.impp = par_sas.impp_static;
                }
                else
                {
                    graph_50530_params.ffu = par_sas.ffu_dynamic;
                    graph_50530_params.ffi = par_sas.ffi_dynamic;
                    graph_50530_params.cu = par_sas.cu_dynamic;
                    graph_50530_params.cr = par_sas.cr_dynamic;
                    graph_50530_params.cg = par_sas.cg_dynamic;
                    graph_50530_params.alpha = par_sas.alpha_dynamic;
                    graph_50530_params.beta = par_sas.beta_dynamic;
                    graph_50530_params.umpp = par_sas.umpp_dynamic;
                    graph_50530_params.impp = par_sas.impp_dynamic;
                }

                // Irradiation and temperature come from the test-status structure rather than from
                // the selected parameter set.
                FgSasTestStatus par_sas_test_state = GlobalVar.mDeviceInfo.fg_sas_get_test_status_struct(graph_50530_params.device_index);
                graph_50530_params.irradiation = par_sas_test_state.irradiation;
                graph_50530_params.temperature = par_sas_test_state.temperature;

                this.graph_50530_actual_voltage = GlobalVar.mDeviceInfo.getActualVoltage(graph_50530_params.device_index);
                this.graph_50530_actual_current = GlobalVar.mDeviceInfo.getActualCurrent(graph_50530_params.device_index);
                this.graph_50530_actual_power = GlobalVar.mDeviceInfo.getActualPower(graph_50530_params.device_index);
            }
            catch
            {
                Debug.WriteLine("### Graph 50530 ### graph_refresh_pv_parameters_sas() exception!");
            }
        }
        #endregion


        #region graph_50530_calculate_pv
        /// <summary>
        /// Sweeps 4096 voltage steps from 0 up to just under 1.25 * Uoc, evaluates an exponential
        /// current model at each step, clamps the current, and records voltage, current and power
        /// in the tables. The maximum-power point is tracked during the sweep. A failure anywhere
        /// is only logged and leaves the tables partly updated.
        /// </summary>
        private void graph_50530_calculate_pv()
        {
            try
            {
                #region reference from FGControl_V5.cs
                double power_max = 0;
                double u, i0, p;
                #region parameter
                double ffu = graph_50530_params.ffu;
                double ffi = graph_50530_params.ffi;
                double alpha = graph_50530_params.alpha;
                double beta = graph_50530_params.beta;
                double cg = graph_50530_params.cg;
                double cu = graph_50530_params.cu;
                double cr = graph_50530_params.cr;
                // Reference irradiance and temperature: with irradiation 1000 and temperature 25
                // the correction terms vanish, so iswtch equals isc.
                double ee = 1000;
                double tt = 25;
                double et = graph_50530_params.irradiation;
                double tt_irratiation = graph_50530_params.temperature;
                // Open-circuit voltage and short-circuit current are derived from the MPP values
                // and fill factors, e.g. umpp 30 with ffu 0.8 gives uoc 37.5, and impp 8 with ffi
                // 0.9 gives isc of about 8.89.
                double uoc = graph_50530_params.umpp / ffu;
                double isc = graph_50530_params.impp / ffi;
                // With ffi 0.9 and ffu 0.8 at irradiation 1000 this is isc * 0.1^5, about
                // 0.0000889, the scale of the exponential term.
                double imax = isc * Math.Pow((1 - ffi), 1 / (1 - ffu)) * et / ee;
                double iswtch = isc * (et / ee) * (1 + alpha * (tt_irratiation - tt));
                // Voltage scale of the exponential, adjusted for temperature by beta and for
                // irradiation by the logarithmic cg/cu term and the linear cr term.
                double uswtch = uoc * (1 + beta * (tt_irratiation - tt)) * ((Math.Log((et / cg) + 1) * cu) - (cr * et));
                // With ffu 0.8 and ffi 0.9 this is -0.2 / ln(0.1), about 0.0869.
                double fill_fact = (ffu - 1) / Math.Log(1 - ffi);
                #endregion

                // Saved before the sweep overwrites it so graph_50530_create_xy_data can carry the
                // old value into throretical_mpp_i_previous.
                throretical_mpp_i_before_calculation = throretical_mpp_i;

                // Seed values; they remain only if no sweep point produces positive power, since
                // power_max starts at 0 and the first step (u = 0) gives p = 0.
                this.throretical_mpp_p = graph_50530_params.umpp * graph_50530_params.impp;
                this.throretical_mpp_u = graph_50530_params.umpp;
                this.throretical_mpp_i = graph_50530_params.impp;

                for (int i = 0; i < 4096; i++)
                {
                    // Step size is 1.25 * uoc / 4096; with uoc 37.5 that is about 0.01144, so the
                    // last step at i = 4095 is about 46.86.
                    u = 1.25 * uoc / 4096 * i;
                    // The cast to float rounds the current to single precision before clamping.
                    i0 = (float)(iswtch - imax * (Math.Exp(u / (uswtch * fill_fact)) - 1));
                    // Current never exceeds isc; values near or below zero beyond open-circuit are
                    // replaced by a small positive floor proportional to isc, so the power stays
                    // positive after Uoc.
                    if (i0 > isc)
                    { i0 = isc; }
                    else if (i0 < isc * 0.0022)
                    { i0 = isc * 0.0023; }
                    p = u * i0;

                    // Strictly greater, so on equal power the lower-voltage point is kept as MPP.
                    if (p > power_max)
                    {
                        power_max = p;
                        throretical_mpp_p = (double)p;
                        throretical_mpp_u = (double)u;
                        throretical_mpp_i = (double)i0;
                    }
                    uip_Table_data_U_d[i] = (double)u;
                    ui_Table_data_I_d[i] = (double)i0;
                    up_Table_data_P_d[i] = (double)p;
                }
                #endregion
            }

            catch
            {
                Debug.WriteLine("### Graph 50530 ### graph_50530_calculate_pv() exception!");
            }
        }
        #endregion



        #region Graph_50530_FormClosing
        /// <summary>
        /// Drops references to all data arrays and tables and stops the refresh timer. The timer
        /// tick and this handler both run on the UI thread, so no tick interleaves with these
        /// assignments.
        /// </summary>
        private void Graph_50530_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                graph_dataX = null;
                graph_dataY = null;

                graph_dataX_previous = null;
                graph_dataY_previous = null;

                graph_dataX_before_calculation = null;
                graph_dataY_before_calculation = null;

                graph_dataX_vi_mpp_point = null;
                graph_dataY_vi_mpp_point = null;

                graph_dataX_vi_mpp_point_theoretical = null;
                graph_dataY_vi_mpp_point_theoretical = null;

                ui_Table_data_I_d = null;
                up_Table_data_P_d = null;
                uip_Table_data_U_d = null;

                timer_day_ui_et_now.Enabled = false;
            }
            catch
            {
                Debug.WriteLine("### Graph 50530 ### Graph_50530_FormClosing() exception!");
            }
        }
        #endregion
    }
}
