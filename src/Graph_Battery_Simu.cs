/*
 * Shows a live chart and running statistics for one device running a battery simulation, reading
 * voltage, current, power, state of charge, temperature and internal resistance through
 * GlobalVar.mDeviceInfo. Load pulls localized strings, nominal ratings and the device's support
 * flags, then sets up the ChartDirector viewer, applies saved settings and draws once. Each
 * dataRateTimer tick samples the device, refreshes the min, max and average labels, and appends
 * the sample both to growing lists and to fixed 20000-slot arrays that back the chart. It then
 * checks trigger thresholds and disconnection, and either one hands control to
 * graph_start_stop_pause_handler. While graph_state is RUNNING, the tick finally widens the
 * viewer's full time range so the chart follows new samples.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Graph_Battery_Simu : Form
    {
        /// <summary>
        /// Leaves device_index and battery_type at 0, so Load and the timer read device 0.
        /// </summary>
        public Graph_Battery_Simu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the device index before InitializeComponent. Load later uses it for the nominal
        /// ratings, header labels and support flags, and each tick uses it for every device read.
        /// </summary>
        public Graph_Battery_Simu(int index)
        {
            device_index = index;

            InitializeComponent();
        }

        /// <summary>
        /// Also stores battery_type alongside the device index.
        /// </summary>
        public Graph_Battery_Simu(int index, int type)
        {
            device_index = index;

            battery_type = type;

            InitializeComponent();
        }

        /// <summary>
        /// Subscribers receive this form as sender and the CloseEventArgs passed to Close_Event.
        /// </summary>
        public event CloseEventHandler CloseEvent;
        /// <summary>
        /// Raises CloseEvent with the given arguments. The null check skips the call when no
        /// handler is attached, which would otherwise throw a NullReferenceException.
        /// </summary>
        public void Close_Event(CloseEventArgs result)
        {
            if (CloseEvent != null)
                CloseEvent(this, result);

        }

        // controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label labSpec;
        private System.Windows.Forms.Label labDevice;
        /// <summary>
        /// ChartDirector viewer that hosts the plot. Load configures it through initChartViewer,
        /// and the tick adjusts its horizontal full range and zoom limit.
        /// </summary>
        private ChartDirector.WinChartViewer winChartViewer1;
        private System.Windows.Forms.GroupBox groupBox_show_plots;
        private System.Windows.Forms.CheckBox checkBox_actual_power;
        private System.Windows.Forms.CheckBox checkBox_actual_voltage;
        private System.Windows.Forms.CheckBox checkBox_actual_current;
        private System.Windows.Forms.GroupBox groupBox_measure_values;
        private System.Windows.Forms.Label label_avg_power;
        private System.Windows.Forms.Label label_measure_min;
        private System.Windows.Forms.Label label_avg_current;
        private System.Windows.Forms.Label label_measure_max;
        private System.Windows.Forms.Label label_avg_voltage;
        private System.Windows.Forms.Label label_measure_average;
        private System.Windows.Forms.Label label_max_power;
        private System.Windows.Forms.Label label_min_voltage;
        private System.Windows.Forms.Label label_max_current;
        private System.Windows.Forms.Label label_min_current;
        private System.Windows.Forms.Label label_max_voltage;
        private System.Windows.Forms.Label label_min_power;
        private System.Windows.Forms.GroupBox groupBox_trigger_threshold;
        private System.Windows.Forms.Label label_trigger_power_unit;
        private System.Windows.Forms.CheckBox checkBox_trigger_voltage;
        private System.Windows.Forms.Label label_trigger_current_unit;
        private System.Windows.Forms.TextBox textBox_trigger_voltage;
        private System.Windows.Forms.Label label_trigger_voltage_unit;
        private System.Windows.Forms.TextBox textBox_trigger_current;
        private System.Windows.Forms.CheckBox checkBox_trigger_power;
        private System.Windows.Forms.TextBox textBox_trigger_power;
        private System.Windows.Forms.CheckBox checkBox_trigger_current;
        private System.Windows.Forms.GroupBox groupBox_sample_interval;
        private System.Windows.Forms.CheckBox checkBox_minimum;
        private System.Windows.Forms.Label label_mili_sec;
        private System.Windows.Forms.NumericUpDown numericUpDown_ms;
        private System.Windows.Forms.NumericUpDown numericUpDown_hour;
        private System.Windows.Forms.Label label_sec;
        private System.Windows.Forms.Label label_hour;
        private System.Windows.Forms.NumericUpDown numericUpDown_sec;
        private System.Windows.Forms.NumericUpDown numericUpDown_min;
        private System.Windows.Forms.Label label_minute;
        private System.Windows.Forms.PictureBox pictureBox_play;
        private System.Windows.Forms.Label label_start;
        private System.Windows.Forms.Label label_pause;
        private System.Windows.Forms.PictureBox pictureBox_pause;
        private System.Windows.Forms.Label label_stop;
        private System.Windows.Forms.PictureBox pictureBox_stop;
        /// <summary>
        /// Mouse-mode radio buttons; initChartViewer checks pointerPB when the viewer is set up.
        /// </summary>
        private System.Windows.Forms.RadioButton pointerPB;
        private System.Windows.Forms.RadioButton zoomInPB;
        private System.Windows.Forms.RadioButton zoomOutPB;
        private System.Windows.Forms.Button savePB;
        /// <summary>
        /// Drives sampling: each Tick runs dataRateTimer_Tick, and its Interval also sets the
        /// spacing between successive sample timestamps.
        /// </summary>
        internal System.Windows.Forms.Timer dataRateTimer;
        /// <summary>
        /// Its Y position and width are saved in Load from the designer layout.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.Button button_save_data;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_log;
        private System.Windows.Forms.CheckBox checkBox_resistance;
        private System.Windows.Forms.CheckBox checkBox_soc;
        private System.Windows.Forms.CheckBox checkBox_temperature;
        private System.Windows.Forms.Timer timer_track_line;
        private System.Windows.Forms.Label label_measure_power;
        private System.Windows.Forms.Label label_measure_current;
        private System.Windows.Forms.Label label_measure_voltage;
        private System.Windows.Forms.Label label_measure_resistance;
        private System.Windows.Forms.Label label_measure_temperature;
        private System.Windows.Forms.Label label_measure_soc;
        private System.Windows.Forms.Label label_avg_resistance;
        private System.Windows.Forms.Label label_avg_temperature;
        private System.Windows.Forms.Label label_avg_soc;
        private System.Windows.Forms.Label label_max_resistance;
        private System.Windows.Forms.Label label_min_soc;
        private System.Windows.Forms.Label label_max_temperature;
        private System.Windows.Forms.Label label_min_temperature;
        private System.Windows.Forms.Label label_max_soc;
        private System.Windows.Forms.Label label_min_resistance;
        private System.Windows.Forms.Label label_trigger_resistance_unit;
        private System.Windows.Forms.CheckBox checkBox_trigger_soc;
        private System.Windows.Forms.Label label_trigger_temperature_unit;
        private System.Windows.Forms.TextBox textBox_trigger_soc;
        private System.Windows.Forms.Label label_trigger_soc_unit;
        private System.Windows.Forms.TextBox textBox_trigger_temperature;
        private System.Windows.Forms.CheckBox checkBox_trigger_resistance;
        private System.Windows.Forms.TextBox textBox_trigger_resistance;
        private System.Windows.Forms.CheckBox checkBox_trigger_temperature;

        // graph control variables
        DateTime[] timeStamps = new DateTime[sampleSize];
        /// <summary>
        /// Parallel to timeStamps: slot i in each array belongs to the same sample, and only slots
        /// below currentIndex hold data.
        /// </summary>
        double[] dataSeriesVoltageActual = new double[sampleSize];
        double[] dataSeriesCurrentActual = new double[sampleSize];
        double[] dataSeriesPowerActual = new double[sampleSize];

        double[] dataSeriesSoc = new double[sampleSize];
        double[] dataSeriesTemperature = new double[sampleSize];
        double[] dataSeriesResistance = new double[sampleSize];

        /// <summary>
        /// Number of filled slots and also the next slot to write. It stays between 0 and
        /// sampleSize and is pulled back to 18999 when the arrays fill.
        /// </summary>
        int currentIndex = 0;

        /// <summary>
        /// Timestamp given to the next sample. Each pass of the tick advances it by the timer
        /// interval instead of reading the clock, and it holds DateTime's default value until
        /// something sets it.
        /// </summary>
        DateTime nextDataTime;

        // initial viewport by second
        int initialFullRange = 60;

        /// <summary>
        /// Smallest visible time span the tick allows, in x-axis units. Dividing it by the full
        /// range gives the viewer's ZoomInWidthLimit; for example, 1 over a 120-unit range is about
        /// 0.0083 of the width.
        /// </summary>
        int zoomInLimit = 1; // 1, 10, 60

        /// <summary>
        /// Capacity of every chart array. Because it is const, it is available to the array
        /// initializers declared above it.
        /// </summary>
        private const int sampleSize = 20000;

        // device related
        int device_index = 0;
        int battery_type = 0;

        private const int CHART_UPDATE_INTERVAL_MIN = 100;

        // so chart width is 890 pixels => ok for 1024x768
        private const int CHART_WIDTH = 890;

        // chart height is 360 pixels
        private const int CHART_HEIGHT = 360;

        // the chart area (background area excluding the borders and controls) has an offset of 200 pixels from the left side of chart window
        #region plot area
        private const int PLOT_AREA_OFFSET_X = 200;

        // the chart area (background area excluding the borders and controls) has an offset of 35 pixels from the top of the chart window.
        private const int PLOT_AREA_OFFSET_Y = 35;

        // the  width in pixels from left to right of the chart area with colored background
        private const int PLOT_AREA_WIDTH = 480;

        // the height in pixels from top to bottom of the chart area with colored background
        private const int PLOT_AREA_HEIGHT = 280;

        // Y-axis locations are 60 (first Y axis which is also inner axis) and 60 + 60 = 120 (second nested Y-axis which is also outer left axis). Similarly for right-side axes.
        private const int AXIS_OFFSET_RIGHT_1 = 60;
        private const int AXIS_OFFSET_RIGHT_2 = 120;
        private const int AXIS_OFFSET_LEFT_1 = 60;
        private const int AXIS_OFFSET_LEFT_2 = 120;
        #endregion

        // tick increase
        private const float SOC_TICK_INCREASE = 10.0f;
        private const float TEMPERATURE_TICK_INCREASE = 10.0f;
        private const float RESISTANCE_MIN = 1000.0f;
        private const float RESISTANCE_MAX = 10000.0f;
        private const float RESISTANCE_TICK_INCREASE = 1000.0f;

        private const int GRAPH_SCALE_MAXIMUM = 10;

        // initial value, updated by the first data tick
        float max_actual_voltage = 0;
        float max_actual_current = 0;
        float max_actual_power = 0;

        /// <summary>
        /// These start values are only placeholders: the first tick overwrites all min and max
        /// fields with the first sample before any label is written.
        /// </summary>
        float min_actual_voltage = 1000;
        float min_actual_current = 1000;
        float min_actual_power = 1000;

        float avg_actual_voltage = 0;
        float avg_actual_current = 0;
        float avg_actual_power = 0;

        /// <summary>
        /// Running sums are doubles, so thousands of float additions keep more precision before
        /// they are divided by sum_data_count.
        /// </summary>
        double sum_actual_voltage = 0;
        double sum_actual_current = 0;
        double sum_actual_power = 0;

        /// <summary>
        /// Number of samples added to the sums. It grows by one per pass of the tick and is the
        /// divisor for every average.
        /// </summary>
        int sum_data_count = 0;

        // trigger
        bool trigger_voltage_enable = false;
        bool trigger_current_enable = false;
        bool trigger_power_enable = false;

        float trigger_voltage_value = 0;
        float trigger_current_value = 0;
        float trigger_power_value = 0;

        bool show_actual_voltage = true;
        bool show_actual_current = true;
        bool show_actual_power = true;

        //battery
        bool show_soc = true;
        bool show_temperature = true;
        bool show_resistance = true;

        float max_soc = 0;
        float max_temperature = 0;
        float max_resistance = 0;

        float min_soc = 1000;
        float min_temperature = 0;
        float min_resistance = 0;

        float avg_soc = 0;
        float avg_temperature = 0;
        float avg_resistance = 0;

        double sum_soc = 0;
        double sum_temperature = 0;
        double sum_resistance = 0;

        // trigger
        bool trigger_soc_enable = false;
        bool trigger_temperature_enable = false;
        bool trigger_resistance_enable = false;

        float trigger_soc_value = 0;
        float trigger_temperature_value = 0;
        float trigger_resistance_value = 0;

        bool clear_data_before_running = true;

        bool minimum_interval_enable = false;

        // record initial location
        int init_scroll_bar_locationY = 0;
        /// <summary>
        /// Positions and width captured in Load from the designer layout, before the form is
        /// resized.
        /// </summary>
        int init_scroll_bar_width = 0;
        int init_drag_button_locationY = 0;
        int init_play_button_locationY = 0;
        int init_save_button_locationY = 0;
        int init_start_label_locationY = 0;

        // trigger begin at when
        GraphEvent graph_event = GraphEvent.USER_STOP;

        // to avoid starting the graphing timer multiple times
        GraphState graph_state = GraphState.STOPPED;

        // auto scale
        bool graph_auto_scale_y = true;

        // white or black
        bool graph_back_ground_white = true;

        // layer name
        string layer_data_name_actual_V = GlobalVar.language_graph_actual_voltage;
        /// <summary>
        /// These names are read from GlobalVar when the form is constructed, before Load assigns
        /// the resource strings. They therefore hold whatever GlobalVar contained at that time.
        /// </summary>
        string layer_data_name_actual_A = GlobalVar.language_graph_actual_current;
        string layer_data_name_actual_W = GlobalVar.language_graph_actual_power;

        string layer_data_name_soc = "SOC";
        string layer_data_name_temperature = GlobalVar.language_general_temperature;
        string layer_data_name_resistance = GlobalVar.language_general_resistance;

        // layer color
        int graph_color_background = 0xffffff;
        /// <summary>
        /// Colors are 0xRRGGBB integers as ChartDirector expects; the time-stamp color starts black
        /// against the white background.
        /// </summary>
        int graph_color_time_stamp = 0x000000;
        int graph_color_actual_voltage = 0x004da3;
        int graph_color_actual_current = 0xc50000;
        int graph_color_actual_power = 0x00be42;

        int graph_color_soc = 0xff1493;
        int graph_color_temperature = 0xff5800;
        int graph_color_resistance = 0xb200ff;

        bool graph_show_label_actual_V = true;
        bool graph_show_label_actual_A = true;
        bool graph_show_label_actual_W = true;

        bool graph_show_label_soc = true;
        bool graph_show_label_temperature = true;
        bool graph_show_label_resistance = true;

        int graph_plot_type_actual_V = 0;
        int graph_plot_type_actual_A = 0;
        int graph_plot_type_actual_W = 0;

        int graph_plot_type_soc = 0;
        int graph_plot_type_temperature = 0;
        int graph_plot_type_resistance = 0;

        float graph_nominal_voltage = 0;
        float graph_nominal_current = 0;
        float graph_nominal_power = 0;

        float graph_y_axis_nominal_scaler = 1.1f;

        /// <summary>
        /// Per-sample logs that grow on every pass of the tick. Unlike the fixed-size chart arrays,
        /// which drop old samples, the tick clears these only on the first data tick.
        /// </summary>
        private List<float> list_actual_V = new List<float>();
        private List<float> list_actual_A = new List<float>();
        private List<float> list_actual_W = new List<float>();

        private List<float> list_soc = new List<float>();
        private List<float> list_temperature = new List<float>();
        private List<float> list_resistance = new List<float>();
        private List<DateTime> list_time = new List<DateTime>();

        /// <summary>
        /// Default sample interval of 500 ms, split into hour, minute, second and millisecond parts
        /// like the four numeric inputs.
        /// </summary>
        int chart_update_interval_hour = 0;
        int chart_update_interval_min = 0;
        int chart_update_interval_sec = 0;
        int chart_update_interval_ms = 500;

        /// <summary>
        /// Axis titles with units appended, built once from GlobalVar at construction.
        /// </summary>
        string graph_voltage_title = GlobalVar.language_general_voltage + " (" + GlobalVar.language_general_v + ")";
        string graph_current_title = GlobalVar.language_general_current + " (A)";
        string graph_power_title = GlobalVar.language_general_power + " (" + GlobalVar.language_general_w + ")";

        string graph_soc_title = GlobalVar.language_graph_soc + " (%)";
        string graph_temperature_title = GlobalVar.language_general_temperature + " (" + GlobalVar.temperature_unit_string + ")";
        string graph_resistance_title = GlobalVar.language_general_resistance + " (μΩ)";

        string graph_data_path = "";
        bool event_MouseMovePlotArea = false;
        bool event_SizeChanged = false;
        
        object sender_MouseMovePlotArea = null; //sender can be presistent because it is the same chart always

        bool graph_psb_negative_support = false;

        bool graph_is_drawing_now = false;

        /// <summary>
        /// Set in Load from GlobalVar.is_it_german_decimal; the default true holds only until then.
        /// </summary>
        bool german_decimal_local = true;

        /// <summary>
        /// Decimal separator pair chosen in Load. With German decimals the comma is the right
        /// separator and the dot the wrong one; otherwise it is the reverse.
        /// </summary>
        string wrong_dot_local = "";
        string right_dot_local = "";

        /// <summary>
        /// True until the first sample arrives. The tick then seeds all min and max values from
        /// that sample and empties the logging lists.
        /// </summary>
        bool first_data_tick = true;

        /// <summary>
        /// Runs when the form first loads. It sets localized text, reads device ratings and
        /// capabilities, records control positions and prepares the chart viewer. It then applies
        /// saved user settings and draws the chart once, so the chart reflects which controls are
        /// visible.
        /// </summary>
        private void Graph_Battery_Simu_Load(object sender, EventArgs e)
        {


            System.Resources.ResourceManager res_man;
            // Resource lookups use the MessageStrings table in this assembly; the current UI
            // culture decides which translation GetString returns.
            res_man = new System.Resources.ResourceManager("Easy_Power.MessageStrings", typeof(Graph_Battery_Simu).Assembly);

            string str_graph = res_man.GetString("StringGeneralGraph");
            this.Text = "Power Control - " + str_graph;

            // Localized graph strings are stored in GlobalVar for shared use. They are written
            // here, after this form's field initializers have already run.
            GlobalVar.language_graph_stop_drawing_when_trigger = res_man.GetString("StringGraphStopDrawingWhenTrigger");
            GlobalVar.language_graph_auto_scale_y = res_man.GetString("StringGraphAutoScaleY");
            GlobalVar.language_graph_clear_plot = res_man.GetString("StringGraphClearPlot");
            GlobalVar.language_graph_show_current_value = res_man.GetString("StringGraphShowCurrentValue");

            GlobalVar.language_graph_black = res_man.GetString("StringGraphBlack");
            GlobalVar.language_graph_white = res_man.GetString("StringGraphWhite");
            GlobalVar.language_graph_select_back_color = res_man.GetString("StringGraphSelectBackColor");
            GlobalVar.language_graph_select_plot_color = res_man.GetString("StringGraphSelectPlotColor");

            GlobalVar.language_graph_actual_voltage = res_man.GetString("StringGraphActualVoltage");
            GlobalVar.language_graph_actual_current = res_man.GetString("StringGraphActualCurrent");
            GlobalVar.language_graph_actual_power = res_man.GetString("StringGraphActualPower");

            GlobalVar.language_graph_select_plot_type = res_man.GetString("StringGraphSelectPlotType");

            GlobalVar.language_graph_line = res_man.GetString("StringGraphLine");
            GlobalVar.language_graph_dot = res_man.GetString("StringGraphDot");
            GlobalVar.language_graph_curve_fit = res_man.GetString("StringGraphCurveFit");

            GlobalVar.language_graph_stop_by_threshold = res_man.GetString("StringGraphStopByThreshold");

            german_decimal_local = GlobalVar.is_it_german_decimal();
            if (german_decimal_local == true)
            {
                wrong_dot_local = ".";
                right_dot_local = ",";
            }
            else
            {
                wrong_dot_local = ",";
                right_dot_local = ".";
            }

            // get voltage, current, power nominal values
            graph_nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
            // These nominal ratings are passed to get_string_with_right_digit_point in the tick
            // when the voltage, current and power labels are formatted.
            graph_nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
            graph_nominal_power = GlobalVar.mDeviceInfo.getNominalPower(device_index);

            //get upper label
            labDevice.Text = GlobalVar.get_header_device_info(device_index);
            labSpec.Text = GlobalVar.get_header_device_spec(device_index);

            // record initial location
            init_scroll_bar_locationY = hScrollBar1.Location.Y;
            // Captured from the designer layout, before the form has been resized.
            init_scroll_bar_width = hScrollBar1.Width;
            init_drag_button_locationY = pointerPB.Location.Y;
            init_play_button_locationY = pictureBox_play.Location.Y;
            init_save_button_locationY = savePB.Location.Y;
            init_start_label_locationY = label_start.Location.Y;

            // open chart
            ChartDirector.Chart.setLicenseCode("XXXX-XXXX-XXXX-XXXX-XXXX-XXXX");

            // Sets wheel zoom and the pointer mode before the settings are read and the first draw
            // happens.
            initChartViewer(winChartViewer1);

            // check feature
            DeviceSupportFlag flags = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
            // When this flag is set, the tick negates current and power while the device is in
            // sink mode, so those values plot below zero.
            graph_psb_negative_support = flags.psb_negative;

            // initialize graph parameters
            graph_read_user_setting_from_ini_file();
            // Reads the saved settings first, then shows them on the controls.
            graph_refresh_setting_display();

            // unit
            label_trigger_temperature_unit.Text = GlobalVar.temperature_unit_string;
            // Temperature labels use the unit chosen in GlobalVar, which matches the Fahrenheit
            // conversion applied in the tick.
            label_measure_temperature.Text = GlobalVar.language_general_temperature + " (" + GlobalVar.temperature_unit_string + ")";

            //redraw again based on the controls' visibility
            drawChart(winChartViewer1);

        }

        ///<SUMMARY>
        /// Initialize the winChartViewer
        /// </SUMMARY>
        private void initChartViewer(ChartDirector.WinChartViewer viewer)
        {
            // Each mouse-wheel step zooms by a factor of 1.1.
            viewer.MouseWheelZoomRatio = 1.1;

            // Selects the pointer mode radio button by default.
            pointerPB.Checked = true;
        }

        /// <summary>
        /// Samples the device once per pass and repeats while the next timestamp is still behind
        /// the clock, so a late tick catches up with several samples. Example with a 500 ms
        /// interval, nextDataTime at T and the clock at T+1.6 s: the passes stamp T, T+0.5, T+1.0
        /// and T+1.5 s. At that point nextDataTime is T+2.0 s, no longer behind the clock, and the
        /// loop ends. The chart range is adjusted once, after the loop.
        /// </summary>
        private void dataRateTimer_Tick(object sender, EventArgs e)
        {
            do
            {

                // Each catch-up pass takes a fresh reading, even though its timestamp is computed
                // rather than measured.
                float actual_voltage_float = GlobalVar.mDeviceInfo.getActualVoltage(device_index);
                float actual_current_float = GlobalVar.mDeviceInfo.getActualCurrent(device_index);
                float actual_power_float = GlobalVar.mDeviceInfo.getActualPower(device_index);

                // convert back to negative values if operation mode is in sink.
                if (graph_psb_negative_support == true)
                {
                    // Consulted only when the device supports negative values. In sink mode
                    // current and power are flipped, for example 5.0 A becomes -5.0 A, while
                    // voltage keeps its sign.
                    Boolean is_operation_mode_sink = GlobalVar.mDeviceInfo.getOperation_Mode_sink(device_index);
                    if (is_operation_mode_sink == true)
                    {
                        actual_current_float = actual_current_float * (-1);
                        actual_power_float = actual_power_float * (-1);
                    }
                }

                // battery
                float actual_soc_float = GlobalVar.mDeviceInfo.getBatterySimuSocFromDll(device_index) * 100;
                // The SOC reading is multiplied by 100 above, so a reading of 0.5 becomes 50, in
                // line with the percent unit in graph_soc_title.
                float actual_temperature_float = GlobalVar.mDeviceInfo.getBatterySimuTemperatureFromDll(device_index);

                // Temperature is converted to Fahrenheit when the user unit is not Celsius.
                // Statistics, buffers and the trigger check therefore all work in the displayed
                // unit.
                if (GlobalVar.temperature_unit_degree_c == false) // F
                {
                    actual_temperature_float = GlobalVar.battery_simu_temperature_unit_convert_c_to_f(actual_temperature_float);
                }

                float actual_resistance_float = GlobalVar.mDeviceInfo.getBatterySimuInternalResistanceFromDll(device_index);

                // round the floating numbers
                double num_double = Math.Round(actual_soc_float, 2);
                // Rounding happens before statistics and storage, so min, max, average and the
                // plot all see the rounded value. For example, 53.4567 becomes 53.46 for SOC or
                // temperature, while resistance keeps one decimal.
                actual_soc_float = (float)num_double;

                num_double = Math.Round(actual_temperature_float, 2);
                actual_temperature_float = (float)num_double;

                num_double = Math.Round(actual_resistance_float, 1);
                actual_resistance_float = (float)num_double;

                // The first sample seeds min and max directly, so the start values in the field
                // declarations never compete with real data. The logging lists are emptied here
                // too, so the log starts fresh.
                if (first_data_tick == true)
                {
                    first_data_tick = false;

                    min_actual_voltage = actual_voltage_float;
                    min_actual_current = actual_current_float;
                    min_actual_power = actual_power_float;

                    max_actual_voltage = actual_voltage_float;
                    max_actual_current = actual_current_float;
                    max_actual_power = actual_power_float;

                    min_soc = actual_soc_float;
                    min_temperature = actual_temperature_float;
                    min_resistance = actual_resistance_float;

                    max_soc = actual_soc_float;
                    max_temperature = actual_temperature_float;
                    max_resistance = actual_resistance_float;

                    list_time.Clear();
                    list_actual_V.Clear();
                    list_actual_A.Clear();
                    list_actual_W.Clear();

                    list_soc.Clear();
                    list_temperature.Clear();
                    list_resistance.Clear();
                }

                // Appended before the range checks; these lists keep every sample since they were
                // last cleared.
                list_actual_V.Add(actual_voltage_float);
                list_actual_A.Add(actual_current_float);
                list_actual_W.Add(actual_power_float);

                list_soc.Add(actual_soc_float);
                list_temperature.Add(actual_temperature_float);
                list_resistance.Add(actual_resistance_float);

                // The min labels are refreshed on every pass, even when no minimum changed.
                if (actual_voltage_float < min_actual_voltage) min_actual_voltage = actual_voltage_float;
                if (actual_current_float < min_actual_current) min_actual_current = actual_current_float;
                if (actual_power_float < min_actual_power) min_actual_power = actual_power_float;

                string temp_string;
                // Voltage, current and power are formatted against their nominal ratings; the
                // battery values below pass 0 instead.
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, min_actual_voltage);
                label_min_voltage.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, min_actual_current);
                label_min_current.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, min_actual_power);
                label_min_power.Text = temp_string;

                // battery
                if (actual_soc_float < min_soc) min_soc = actual_soc_float;
                if (actual_temperature_float < min_temperature) min_temperature = actual_temperature_float;
                if (actual_resistance_float < min_resistance) min_resistance = actual_resistance_float;

                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, min_soc);
                label_min_soc.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, min_temperature);
                label_min_temperature.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance_Battery, 0, min_resistance);
                label_min_resistance.Text = temp_string;

                if (actual_voltage_float > max_actual_voltage) max_actual_voltage = actual_voltage_float;
                if (actual_current_float > max_actual_current) max_actual_current = actual_current_float;
                if (actual_power_float > max_actual_power) max_actual_power = actual_power_float;

                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, max_actual_voltage);
                label_max_voltage.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, max_actual_current);
                label_max_current.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, max_actual_power);
                label_max_power.Text = temp_string;

                // battery
                if (actual_soc_float > max_soc) max_soc = actual_soc_float;
                if (actual_temperature_float > max_temperature) max_temperature = actual_temperature_float;
                if (actual_resistance_float > max_resistance) max_resistance = actual_resistance_float;

                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, max_soc);
                label_max_soc.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, max_temperature);
                label_max_temperature.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance_Battery, 0, max_resistance);
                label_max_resistance.Text = temp_string;

                // Incremented before the divisions below, so the divisor is at least 1 and no
                // division by zero occurs.
                sum_data_count++;

                sum_actual_voltage = sum_actual_voltage + actual_voltage_float;
                sum_actual_current = sum_actual_current + actual_current_float;
                sum_actual_power = sum_actual_power + actual_power_float;

                // Example: voltage sums of 36.0 over 3 samples give an average of 12.0.
                avg_actual_voltage = (float)(sum_actual_voltage / sum_data_count);
                avg_actual_current = (float)(sum_actual_current / sum_data_count);
                avg_actual_power = (float)(sum_actual_power / sum_data_count);

                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, avg_actual_voltage);
                label_avg_voltage.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, avg_actual_current);
                label_avg_current.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, avg_actual_power);
                label_avg_power.Text = temp_string;

                // battery
                sum_soc = sum_soc + actual_soc_float;
                sum_temperature = sum_temperature + actual_temperature_float;
                sum_resistance = sum_resistance + actual_resistance_float;

                // Battery averages share sum_data_count with the electrical ones, so all six
                // averages cover the same samples.
                avg_soc = (float)(sum_soc / sum_data_count);
                avg_temperature = (float)(sum_temperature / sum_data_count);
                avg_resistance = (float)(sum_resistance / sum_data_count);

                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, avg_soc);
                label_avg_soc.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, avg_temperature);
                label_avg_temperature.Text = temp_string;
                temp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance_Battery, 0, avg_resistance);
                label_avg_resistance.Text = temp_string;

                // When all sampleSize slots are used, the arrays are compacted in place rather
                // than treated as a ring. This keeps timeStamps in time order from slot 0 upward.
                if (currentIndex >= timeStamps.Length)
                {
                    // With sampleSize 20000 this is 20000 * 95 / 100 - 1 = 18999, the number of
                    // newest samples kept.
                    currentIndex = sampleSize * 95 / 100 - 1;

                    // shift the buffer so that the last slots from index = currentIndex on are free
                    for (int i = 0; i < currentIndex; ++i)
                    {
                        // With currentIndex at 18999, j = i + 1001. Slots 1001 to 19999 move down
                        // to 0 to 18998, the oldest 1001 samples are dropped, and the new sample
                        // goes into slot 18999.
                        int j = i + sampleSize - currentIndex ;
                        timeStamps[i] = timeStamps[j];
                        dataSeriesVoltageActual[i] = dataSeriesVoltageActual[j];
                        dataSeriesCurrentActual[i] = dataSeriesCurrentActual[j];
                        dataSeriesPowerActual[i] = dataSeriesPowerActual[j];

                        dataSeriesSoc[i] = dataSeriesSoc[j];
                        dataSeriesTemperature[i] = dataSeriesTemperature[j];
                        dataSeriesResistance[i] = dataSeriesResistance[j];
                    }
                }

                // The same timestamp goes to the growing log and to the chart array slot, so both
                // stay aligned in time.
                list_time.Add(nextDataTime);
                timeStamps[currentIndex] = nextDataTime;
                dataSeriesVoltageActual[currentIndex] = actual_voltage_float;
                dataSeriesCurrentActual[currentIndex] = actual_current_float;
                dataSeriesPowerActual[currentIndex] = actual_power_float;

                dataSeriesSoc[currentIndex] = actual_soc_float;
                dataSeriesTemperature[currentIndex] = actual_temperature_float;
                dataSeriesResistance[currentIndex] = actual_resistance_float;


                // Advanced after the write, so currentIndex always counts the filled slots and is
                // at least 1 after any full pass.
                ++currentIndex;
                // Uses the timer's Interval rather than the clock, so timestamps stay evenly
                // spaced even when ticks arrive late.
                nextDataTime = nextDataTime.AddMilliseconds(dataRateTimer.Interval);


                // Checked after the sample is stored, so the reading that meets a trigger is
                // already in the buffers and statistics. meet_trigger_condition receives all six
                // rounded and converted readings.
                if (meet_trigger_condition(
                    actual_voltage_float,
                    actual_current_float,
                    actual_power_float,
                    actual_soc_float,
                    actual_temperature_float,
                    actual_resistance_float
                    ))
                {
                    // graph_event is set before the handler is called, so the handler runs with
                    // the threshold cause already recorded.
                    graph_event = GraphEvent.THRESHOLD_TRIGGER;
                    graph_start_stop_pause_handler();

                    // Returning skips any remaining catch-up passes and the chart range update
                    // below.
                    return;
                }

                // check device disconnect
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index) == true)
                {
                    System.Diagnostics.Debug.WriteLine("### Graph FENDAREX ### Stop by device disconnect!");
                    // Disconnection is tested after the trigger check, so a pass that meets a
                    // threshold is reported as THRESHOLD_TRIGGER even if the device has also
                    // disconnected.
                    graph_event = GraphEvent.DEVICE_ERROR;
                    graph_start_stop_pause_handler();

                    // The play button is disabled and greyed out after the handler runs, so it
                    // cannot be clicked to restart sampling on that device.
                    pictureBox_play.Enabled = false;
                    pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_grey_x48;

                    // Like the trigger case, this skips the remaining catch-up passes and the
                    // range update.
                    return;
                }

            } while (nextDataTime < System.DateTime.Now);

            // The range update runs once per tick, after the loop, and only while graph_state is
            // RUNNING.
            if (graph_state == GraphState.RUNNING)
            {
                ChartDirector.WinChartViewer winChartViewer = winChartViewer1;

                // timeStamps[0] is the oldest kept sample, also after compaction, and currentIndex
                // - 1 is the newest. currentIndex is at least 1 here because every completed pass
                // wrote a sample.
                DateTime start_time = timeStamps[0];
                DateTime end_time = timeStamps[currentIndex - 1];

                double full_range_end_minus_start = end_time.Subtract(start_time).TotalSeconds;
                
                // Short runs are padded to a full initialFullRange window. With 20 s of data the
                // end becomes start + 60 s, so the plot fills from the left instead of stretching
                // 20 s across the width.
                if (full_range_end_minus_start < initialFullRange)
                {
                    end_time = timeStamps[0].AddSeconds(initialFullRange);
                }

                // Set Full Range
                int extraRangeScrollBar = 2;

                // Should be 1 once user triggers time navigation
                if ((winChartViewer.ViewPortLeft + winChartViewer.ViewPortWidth) < 0.999)
                {
                    // A right viewport edge below 0.999 means the view is not showing the newest
                    // data, and in that case a different extra-range value is passed to
                    // updateFullRangeH.
                    extraRangeScrollBar = 1;
                }

                // need to update view port too, if we see a huge gap on the right
                bool need_update = winChartViewer.updateFullRangeH("x", start_time, end_time, extraRangeScrollBar);

                // Reset the zoom-in limit on the new range
                winChartViewer.ZoomInWidthLimit = this.zoomInLimit /
                    (winChartViewer.getValueAtViewPort("x", 1) - winChartViewer.getValueAtViewPort("x", 0));

                // The viewport is refreshed when updateFullRangeH reports it is needed. It is also
                // always refreshed while the data spans less than initialFullRange, so the padded
                // window redraws every tick.
                if (need_update == true || full_range_end_minus_start < initialFullRange)
                {
                    // Trigger the viewPortChanged event to update the chart, but not the image map
                    winChartViewer.updateViewPort(true, false);
                }
            }
        }
    }
}
