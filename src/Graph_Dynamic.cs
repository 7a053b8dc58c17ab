/*
 * Runs a live trend chart for one device. A Windows Forms timer polls set and actual voltage,
 * current and power from GlobalVar.mDeviceInfo. Each reading goes into fixed-size parallel arrays
 * for plotting and into unbounded lists for CSV export, and the min, max and average labels are
 * updated as it arrives. Start, pause and stop requests from the buttons, the sampler and the
 * device selector all pass through graph_start_stop_pause_handler, which moves graph_state between
 * STOPPED, RUNNING and PAUSED. drawChart rebuilds a ChartDirector XYChart from the slice of data
 * inside the viewport. A second 300 ms timer draws the deferred track line, redraws after resizes
 * and watches master/slave changes, while user settings are read from and written back to cmd.ini
 * one key at a time.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using ChartDirector;

namespace Easy_Power
{
    public partial class Graph_Dynamic : System.Windows.Forms.Form
    {
        /// <summary>
        /// Signature of CloseEvent: subscribers receive this form as sender and the CloseEventArgs
        /// built in Graph_Dynamic_FormClosing.
        /// </summary>
        public delegate void CloseEventHandler(object sender, CloseEventArgs e);

        /// <summary>
        /// Raised from Graph_Dynamic_FormClosing with graph_close set to true, so whoever opened
        /// this graph window learns that it is closing.
        /// </summary>
        public event CloseEventHandler CloseEvent;

        /// <summary>
        /// Invokes CloseEvent with this form as sender. The null check turns the call into a no-op
        /// when nobody has subscribed.
        /// </summary>
        public void Close_Event(CloseEventArgs result)
        {
            if (CloseEvent != null)
            {
                CloseEvent(this, result);
            }
        }

        /// <summary>
        /// Capacity of every plotting array below. When currentIndex reaches it, the samplers keep
        /// only the newest 95 percent, so the chart never holds more than 20000 points while the
        /// export lists keep growing.
        /// </summary>
        private const int sampleSize = 20000;
        /// <summary>
        /// Time axis of the chart. Index i of this array and of each dataSeries array belongs to
        /// the same sample, and only the first currentIndex entries are valid.
        /// </summary>
        private DateTime[] timeStamps = new DateTime[sampleSize];
        private double[] dataSeriesVoltageActual = new double[sampleSize];
        private double[] dataSeriesCurrentActual = new double[sampleSize];
        private double[] dataSeriesPowerActual = new double[sampleSize];
        private double[] dataSeriesVoltageSet = new double[sampleSize];
        private double[] dataSeriesCurrentSet = new double[sampleSize];
        private double[] dataSeriesPowerSet = new double[sampleSize];
        /// <summary>
        /// The sink preset arrays are written, shifted and cleared only when
        /// graph_psb_negative_support is true. Otherwise they are left untouched.
        /// </summary>
        private double[] dataSeriesCurrentSet_sink = new double[sampleSize];
        private double[] dataSeriesPowerSet_sink = new double[sampleSize];
        /// <summary>
        /// Number of valid samples in the arrays, which is also the slot the next sample goes into.
        /// drawChart treats zero as no data, and the viewport code reads timeStamps[currentIndex -
        /// 1] as the newest time.
        /// </summary>
        private int currentIndex = 0;
        /// <summary>
        /// Synthetic time stamp for the next sample. reset_graph_data rounds it down to a whole
        /// second, and each stored sample advances it by dataRateTimer.Interval, so stamps are
        /// evenly spaced instead of being read from the clock at sampling time.
        /// </summary>
        private DateTime nextDataTime;
        /// <summary>
        /// Minimum width in seconds of the x-axis full range. With 10 s of data the axis still
        /// spans 60 s from the first sample.
        /// </summary>
        private int initialFullRange = 60;
        /// <summary>
        /// Smallest viewport width in seconds that the user can zoom into. It is turned into a
        /// ratio of the full range when ZoomInWidthLimit is set.
        /// </summary>
        private int zoomInLimit = 1;

        // Global
        private int device_index = 0;

        // Graph Configuration
        private const int CHART_UPDATE_INTERVAL_MIN = 100;
        /// <summary>
        /// Passed as the symbol size of every scatter layer in drawChart when a series uses the DOT
        /// plot type.
        /// </summary>
        private const int GRAPH_SCALE_MAXIMUM = 10;

        // For general user
        private bool show_actual_voltage = true;
        /// <summary>
        /// These flags mirror the series check boxes. drawChart slices and plots only the series
        /// whose flag is true, and each change is saved to cmd.ini.
        /// </summary>
        private bool show_actual_current = true;
        private bool show_actual_power = true;
        private bool show_set_voltage = true;
        private bool show_set_current = true;
        private bool show_set_power = true;
        private bool show_set_current_sink = true;
        private bool show_set_power_sink = true;
        /// <summary>
        /// Running extremes of the actual values shown in the min and max labels. The first sample
        /// after a reset overwrites both sides, so the starting values of 0 and 1000 never reach
        /// the labels through sampling.
        /// </summary>
        private float max_actual_voltage = 0, max_actual_current = 0, max_actual_power = 0;
        private float min_actual_voltage = 1000, min_actual_current = 1000, min_actual_power = 1000;
        private float avg_actual_voltage = 0, avg_actual_current = 0, avg_actual_power = 0;
        /// <summary>
        /// Sums are kept as double and divided by sum_data_count on each sample. For two voltage
        /// readings of 12.0 and 12.2, the average becomes 24.2 / 2 = 12.1.
        /// </summary>
        private double sum_actual_voltage = 0, sum_actual_current = 0, sum_actual_power = 0;
        private int sum_data_count = 0;

        // For threshold
        private bool trigger_voltage_enable = false;
        /// <summary>
        /// Threshold stop settings. A channel takes part in meet_trigger_condition only when its
        /// enable flag is true and its value is not zero.
        /// </summary>
        private bool trigger_current_enable = false;
        private bool trigger_power_enable = false;
        private float trigger_voltage_value = 0;
        private float trigger_current_value = 0;
        private float trigger_power_value = 0;

        // For sample time setting
        private bool clear_data_before_running = true;
        /// <summary>
        /// When true, sampling uses CHART_UPDATE_INTERVAL_MIN instead of the interval built from
        /// the hour, minute, second and millisecond fields.
        /// </summary>
        private bool minimum_interval_enable = false;
        /// <summary>
        /// Parts of the user sample interval, mirrored by the four spinners.
        /// get_user_setup_interval combines them into the timer interval in milliseconds.
        /// </summary>
        private int chart_update_interval_hour = 0;
        private int chart_update_interval_min = 0;
        private int chart_update_interval_sec = 0;
        private int chart_update_interval_ms = 500;
        /// <summary>
        /// Full sample history for CSV export. Unlike the arrays, these lists are never trimmed:
        /// they are cleared only on the first sample after reset_graph_data. The same index in
        /// every list refers to the same sample.
        /// </summary>
        private List<float> list_actual_V = new List<float>();
        private List<float> list_actual_A = new List<float>();
        private List<float> list_actual_W = new List<float>();
        private List<float> list_set_V = new List<float>();
        private List<float> list_set_A = new List<float>();
        private List<float> list_set_W = new List<float>();
        /// <summary>
        /// The sink preset lists get entries only for PSB-capable devices, and
        /// button_save_data_Click reads them only under the same condition.
        /// </summary>
        private List<float> list_set_A_sink = new List<float>();
        private List<float> list_set_W_sink = new List<float>();
        /// <summary>
        /// Time stamps matching the list entries above; the export formats them as HH:mm:ss.fff.
        /// </summary>
        private List<DateTime> list_time = new List<DateTime>();

        // Graph option
        private int graph_color_background = 0xFFFFFF;
        /// <summary>
        /// Colors are 0xRRGGBB integers, as ChartDirector expects. The background and time-stamp
        /// colors are swapped as a pair between white-on-black and black-on-white.
        /// </summary>
        private int graph_color_time_stamp = 0x000000;
        private int graph_color_actual_voltage = 0x004DA3;
        private int graph_color_actual_current = 0xC50000;
        private int graph_color_actual_power = 0x00BE42;
        private int graph_color_set_voltage = 0x004DA3;
        private int graph_color_set_current = 0xC50000;
        private int graph_color_set_power = 0x00BE42;
        private int graph_color_set_current_sink = 0xFF0000;
        private int graph_color_set_power_sink = 0x00FF42;
        /// <summary>
        /// Layer data names are given to each layer in drawChart. They also serve as keys in
        /// trackLineLabel, which compares them with each data set's name to decide whether to draw
        /// its value label.
        /// </summary>
        private string layer_data_name_preset_V = GlobalVar.language_general_preset_voltage;
        private string layer_data_name_preset_A = GlobalVar.language_general_preset_current;
        private string layer_data_name_preset_W = GlobalVar.language_general_preset_power;
        private string layer_data_name_preset_A_sink = GlobalVar.language_general_preset_current_sink;
        private string layer_data_name_preset_W_sink = GlobalVar.language_general_preset_power_sink;
        private string layer_data_name_actual_V = GlobalVar.language_general_actual_voltage;
        private string layer_data_name_actual_A = GlobalVar.language_general_actual_current;
        private string layer_data_name_actual_W = GlobalVar.language_general_actual_power;
        /// <summary>
        /// Per-series switches for the value labels drawn next to the track line, toggled from the
        /// right-click menu.
        /// </summary>
        private bool graph_show_label_set_V = true;
        private bool graph_show_label_set_A = true;
        private bool graph_show_label_set_W = true;
        private bool graph_show_label_actual_V = true;
        private bool graph_show_label_actual_A = true;
        private bool graph_show_label_actual_W = true;
        private bool graph_show_label_set_A_sink = true;
        private bool graph_show_label_set_W_sink = true;
        /// <summary>
        /// When true, only horizontal zoom is allowed and ChartDirector picks the y ranges. When
        /// false, the y axes follow the viewport within a range derived from the nominal ratings.
        /// </summary>
        private bool graph_auto_scale_y = true;
        /// <summary>
        /// True draws a white plot background with black axis text; false reverses both.
        /// </summary>
        private bool graph_back_ground_white = true;

        /// <summary>
        /// Plot styles that can be chosen per series. They are stored as int in cmd.ini, so the
        /// order LINE = 0, DOT = 1, CURVE_FIT = 2 must stay fixed for saved settings to load as
        /// before.
        /// </summary>
        enum GraphPlotType
        {
            LINE,
            DOT,
            CURVE_FIT,
        } ;
        /// <summary>
        /// Each series keeps its plot style as an int. drawChart switches on it and logs values it
        /// does not know.
        /// </summary>
        private int graph_plot_type_set_V = (int)GraphPlotType.LINE;
        private int graph_plot_type_set_A = (int)GraphPlotType.LINE;
        private int graph_plot_type_set_W = (int)GraphPlotType.LINE;
        private int graph_plot_type_actual_V = (int)GraphPlotType.LINE;
        private int graph_plot_type_actual_A = (int)GraphPlotType.LINE;
        private int graph_plot_type_actual_W = (int)GraphPlotType.LINE;
        private int graph_plot_type_set_A_sink = (int)GraphPlotType.LINE;
        private int graph_plot_type_set_W_sink = (int)GraphPlotType.LINE;

        // Keys of the stored graph settings
        enum GraphSettingType
        {
            /// <summary>
            /// Each member selects one key under section GRAPH in
            /// graph_write_user_setting_to_ini_file, and the member name matches the key text. The
            /// sink color, label and plot type keys are read at load but have no member here.
            /// </summary>
            SHOW_SET_V,
            SHOW_SET_A,
            SHOW_SET_W,
            SHOW_ACTUAL_V,
            SHOW_ACTUAL_A,
            SHOW_ACTUAL_W,
            TRIGGER_EN_V,
            TRIGGER_EN_A,
            TRIGGER_EN_W,
            TRIGGER_VALUE_V,
            TRIGGER_VALUE_A,
            TRIGGER_VALUE_W,
            INTERVAL_MIN_EN,
            INTERVAL_HOUR,
            INTERVAL_MINUTE,
            INTERVAL_SEC,
            INTERVAL_MS,
            AUTO_SCALE_EN,
            BACK_COLOR,
            PLOT_COLOR_SET_V,
            PLOT_COLOR_SET_A,
            PLOT_COLOR_SET_W,
            PLOT_COLOR_ACTUAL_V,
            PLOT_COLOR_ACTUAL_A,
            PLOT_COLOR_ACTUAL_W,
            SHOW_LABEL_SET_V,
            SHOW_LABEL_SET_A,
            SHOW_LABEL_SET_W,
            SHOW_LABEL_ACTUAL_V,
            SHOW_LABEL_ACTUAL_A,
            SHOW_LABEL_ACTUAL_W,
            PLOT_TYPE_SET_V,
            PLOT_TYPE_SET_A,
            PLOT_TYPE_SET_W,
            PLOT_TYPE_ACTUAL_V,
            PLOT_TYPE_ACTUAL_A,
            PLOT_TYPE_ACTUAL_W,
            DATA_PATH,
            SHOW_SET_A_SINK,
            SHOW_SET_W_SINK,
        } ;

        /// <summary>
        /// Y-axis headroom factor used when auto scale is off: a 60 V nominal rating gives a
        /// voltage axis from 0 to 66 V.
        /// </summary>
        private float graph_y_axis_nominal_scaler = 1.1f;
        /// <summary>
        /// Axis titles also act as the axis identifiers passed to syncLinearAxisWithViewPort and
        /// updateFullRangeV, so each title must be distinct.
        /// </summary>
        private string graph_voltage_title = GlobalVar.language_general_voltage + " (" + GlobalVar.language_general_v + ")";      //U(V)
        private string graph_current_title = GlobalVar.language_general_current + " (A)";      //I(A)
        private string graph_power_title = GlobalVar.language_general_power + " (" + GlobalVar.language_general_w + ")";      //P(W)

        /// <summary>
        /// Folder last used for CSV export, loaded from and saved to the DATA_PATH key. Empty means
        /// the save dialog starts in the public documents folder.
        /// </summary>
        private string graph_data_path = "";
        /// <summary>
        /// Opened in Graph_Dynamic_Load and used by radioBtn_graph_full_CheckedChanged to store the
        /// view mode under SETUP.
        /// </summary>
        private INIHelper iniReader;

        /// <summary>
        /// Size in pixels of the chart that drawChart builds; the plot area inside is derived from
        /// it.
        /// </summary>
        private int CHART_WIDTH = 820;
        private int CHART_HEIGHT = 360;
        /// <summary>
        /// Form size and control positions captured at load. graph_relocate_items_with_form_size
        /// and drawEmptyChart add the difference between the current size and these initial values.
        /// </summary>
        private int init_form_width = 0;
        private int init_form_height = 0;
        private int init_scroll_bar_locationY = 0;
        private int init_scroll_bar_width = 0;
        private int init_drag_button_locationY = 0;
        private int init_play_button_locationY = 0;
        private int init_save_button_locationY = 0;
        private int init_start_label_locationY = 0;

        // Graph events
        enum GraphEvent
        {
            /// <summary>
            /// Request handed to graph_start_stop_pause_handler through graph_event. Which
            /// transition it causes depends on graph_state.
            /// </summary>
            USER_START,
            USER_STOP,
            USER_PAUSE,
            THRESHOLD_TRIGGER,
            DEVICE_ERROR
        } ;
        /// <summary>
        /// Last request set before calling graph_start_stop_pause_handler; every caller in this
        /// class assigns it first.
        /// </summary>
        private GraphEvent graph_event = GraphEvent.USER_STOP;

        enum GraphState
        {
            /// <summary>
            /// STOPPED means the timer is off. RUNNING means the timer is on and the viewport
            /// follows new data. PAUSED means the timer stays on and samples keep being stored, but
            /// the sampler skips the viewport update.
            /// </summary>
            STOPPED,
            RUNNING,
            PAUSED
        } ;
        private GraphState graph_state = GraphState.STOPPED;
        /// <summary>
        /// Set by the plot-area mouse-move and resize handlers and consumed by
        /// timer_track_line_Tick, which does the drawing at its own pace.
        /// </summary>
        private bool event_MouseMovePlotArea = false;
        private bool event_SizeChanged = false;
        /// <summary>
        /// Viewer that raised the last plot-area mouse move. It is cast back to WinChartViewer on
        /// the next track-line tick.
        /// </summary>
        private Object sender_MouseMovePlotArea = null;
        /// <summary>
        /// Nominal ratings of the device shown. They choose the displayed digits and the manual y
        /// ranges, and are reloaded on a device switch and on master/slave changes.
        /// </summary>
        private float graph_nominal_voltage = 0;
        private float graph_nominal_current = 0;
        private float graph_nominal_power = 0;
        /// <summary>
        /// True for devices whose support flags report psb_negative. It enables the sink series and
        /// the sink columns in the export, and it negates actual current and power in sink mode.
        /// </summary>
        private bool graph_psb_negative_support = false;

        // For multi plot
        private bool graph_open_by_multi = false;
        /// <summary>
        /// Device currently plotted in multi mode; a combo selection equal to it is ignored.
        /// </summary>
        private int graph_previous_device_index = 0;
        /// <summary>
        /// Device index for each combo box entry, in the same order as the entries.
        /// </summary>
        private List<int> graph_multi_combobox_device_index = new List<int>();
        /// <summary>
        /// Read from the device support flags at load. timer_track_line_Tick polls master/slave
        /// state only when it is true.
        /// </summary>
        private bool graph_master_slave_adv_support = false;
        /// <summary>
        /// Reentrancy guard for drawChart, cleared at the end of a draw and in its catch block.
        /// </summary>
        private bool graph_is_drawing_now = false;
        /// <summary>
        /// Current and last-seen master/slave enable and mode. A difference between the two pairs
        /// makes the track-line tick refresh the device data.
        /// </summary>
        private bool graph_ms_enable = false;
        private bool graph_ms_enable_previous = false;
        private bool graph_ms_mode = false;
        private bool graph_ms_mode_previous = false;
        /// <summary>
        /// timer_first_tick seeds the previous master/slave values so the first tick sees no
        /// change. first_data_tick tells the samplers to restart min and max and to clear the
        /// export lists.
        /// </summary>
        private bool timer_first_tick = true;
        private bool first_data_tick = true;

        // GUI
        private bool graph_view_mode_full = true;
        /// <summary>
        /// Original x positions and form width, captured at load so compact mode shifts from fixed
        /// values instead of adding offsets on every switch.
        /// </summary>
        private int graph_control_location_x_original = 0;
        private int graph_switch_location_x_original = 0;
        private int graph_width_original = 0;

        // C++ Style Constructor 
        public Graph_Dynamic()
        {
            // device_index stays 0 and the multi-device selector is not set up.
            InitializeComponent();
        }

        public Graph_Dynamic(int index)
        {
            // Plots the device at this index in GlobalVar.mDeviceInfo; the index is set before
            // InitializeComponent runs.
            device_index = index;
            InitializeComponent();
        }

        public Graph_Dynamic(int index, bool open_by_multi)
        {
            device_index = index;
            // In multi mode Graph_Dynamic_Load fills the device combo box. Recording the index as
            // previous makes a first selection of that same device return early.
            graph_open_by_multi = open_by_multi;
            graph_previous_device_index = index;
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. The nominal values come first for formatting, and the initial sizes
        /// are captured before any resize. The support flags are read before
        /// graph_read_user_setting_from_ini_file, because the sink keys are read only for PSB
        /// devices.
        /// </summary>
        private void Graph_Dynamic_Load(object sender, System.EventArgs e)
        {
            try
            {
                string spec_title;
                // Window title made of the application name, build version, optional beta number,
                // graph caption and production-mode suffix.
                string version_title = " - V" + GlobalVar.build_version;
                if (GlobalVar.beta_release == true) version_title += " - B" + GlobalVar.beta_version;
                spec_title = GlobalVar.language_general_graph;
                this.Text = GlobalVar.APP_NAME + version_title + " - " + spec_title;
                if (GlobalVar.update_production_mode == true) this.Text = this.Text + " - " + GlobalVar.language_production_mode;

                graph_refresh_nominal_related_value();

                labDevice.Text = GlobalVar.get_header_device_info(device_index);
                labSpec.Text = GlobalVar.get_header_device_spec(device_index);

                // Baselines for graph_relocate_items_with_form_size and drawEmptyChart, taken
                // before the view mode can change the width.
                init_form_width = this.Size.Width;
                init_form_height = this.Size.Height;
                init_scroll_bar_locationY = hScrollBar1.Location.Y;
                init_scroll_bar_width = hScrollBar1.Width;
                init_drag_button_locationY = pointerPB.Location.Y;
                init_play_button_locationY = pictureBox_play.Location.Y;
                init_save_button_locationY = savePB.Location.Y;
                init_start_label_locationY = label_start.Location.Y;

                ChartDirector.Chart.setLicenseCode("XXXX-XXXX-XXXX-XXXX-XXXX-XXXX");


                // Checks pointerPB, whose CheckedChanged handler puts the viewer into
                // drag-to-scroll mode.
                initChartViewer(this.winChartViewer1);

                // psb_negative and master_slave_advance shape the set of series and the track-line
                // polling. psb_negative is read again on a device switch.
                DeviceSupportFlag mDeviceSupport = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
                graph_psb_negative_support = mDeviceSupport.psb_negative;
                graph_master_slave_adv_support = mDeviceSupport.master_slave_advance;

                // Without sink support the EL check boxes are hidden. With it, the source and sink
                // presets get PS and EL suffixes to tell them apart.
                if (graph_psb_negative_support == false)
                {
                    checkBox_set_current_sink.Visible = false;
                    checkBox_set_current_sink.Enabled = false;
                    checkBox_set_power_sink.Visible = false;
                    checkBox_set_power_sink.Enabled = false;
                }
                else
                {
                    // The suffixes are appended to the texts set in InitializeComponent. A device
                    // switch later rebuilds these texts from language strings instead.
                    checkBox_set_current.Text = checkBox_set_current.Text + " (PS)";
                    checkBox_set_power.Text = checkBox_set_power.Text + " (PS)";
                    checkBox_set_current_sink.Text = checkBox_set_current_sink.Text + " (EL)";
                    checkBox_set_power_sink.Text = checkBox_set_power_sink.Text + " (EL)";
                }

                // Setting the controls from the loaded values fires their Changed handlers, which
                // redraw and write the same values back to cmd.ini.
                graph_read_user_setting_from_ini_file();
                graph_refresh_setting_display();
                // Draws the axes and titles without data, so the chart area is not blank before
                // the first run.
                drawEmptyChart(winChartViewer1);

                // When GlobalVar.enumLanguage is 1,
                // graph_dynamic_set_smaller_font_size_for_chinese replaces the fonts.
                if (GlobalVar.enumLanguage == 1) graph_dynamic_set_smaller_font_size_for_chinese();

                if (graph_open_by_multi == true) graph_multi_init_select_device_combobox();

                // Captured after the multi-device setup and before the view mode is applied, so
                // these values describe the full layout.
                graph_width_original = this.Width;
                graph_control_location_x_original = panel_graph_control.Location.X;
                graph_switch_location_x_original = panel_graph_switch.Location.X;

                // Load view mode
                iniReader = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
                // Any text other than "1" selects compact mode. Setting the radio button to false
                // fires its handler, which resizes. The explicit call below covers full mode,
                // where Checked does not change and no event fires.
                if (iniReader.Read("SETUP", "GRAPH_FULL").Equals("1") == true) graph_view_mode_full = true; else graph_view_mode_full = false;
                radioBtn_graph_full.Checked = graph_view_mode_full;
                graph_resize_for_full_compact();
            }
            catch
            {
                // Any exception skips the rest of the setup; only a debug line is written.
                Debug.WriteLine("### Graph_Dynamic ### Graph_Dynamic_Load() exception!");
            }

        }

        /// <summary>
        /// Reads the three nominal ratings as float. If a getter throws, the values read before it
        /// are kept and the others keep their previous values.
        /// </summary>
        private void graph_refresh_nominal_related_value()
        {
            try
            {
                graph_nominal_voltage = (float)GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
                graph_nominal_current = (float)GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
                graph_nominal_power = (float)GlobalVar.mDeviceInfo.getNominalPower(device_index);
            }
            catch
            {
                Debug.WriteLine("### Graph_Dynamic ### graph_refresh_nominal_related_value() exception!");
            }
        }

        /// <summary>
        /// Lists the checked devices of the multi view as model name / user text. The list position
        /// is later mapped to its device through graph_multi_combobox_device_index.
        /// </summary>
        private void graph_multi_init_select_device_combobox()
        {
            int multi_checked_device_index;
            string string_serial_number = "";
            string string_user_text_10 = "";
            string string_model_name = "";
            string string_combobox_item = "";
            try
            {
                // Both lists are rebuilt together, so combo position i maps to
                // graph_multi_combobox_device_index[i].
                comboBox_graph_select_device.Items.Clear();
                graph_multi_combobox_device_index.Clear();
                for (int i = 0; i < GlobalVar.multi_checked_device_count; i++)
                {
                    // Get index
                    multi_checked_device_index = GlobalVar.multi_checked_device_index_array[i];

                    // Skip device that has been disconnected
                    if (multi_checked_device_index == 9999) continue;
                    // Entries equal to 9999 and devices reported as disconnected get no combo
                    // entry, so combo positions can differ from positions in
                    // multi_checked_device_index_array.
                    if (GlobalVar.mDeviceInfo.getDisconnect(multi_checked_device_index) == true) continue;

                    string_model_name = GlobalVar.mDeviceInfo.getModelName(multi_checked_device_index);
                    string_serial_number = GlobalVar.mDeviceInfo.getSerialNumber(multi_checked_device_index);
                    string_user_text_10 = GlobalVar.get_user_text_10(multi_checked_device_index);
                    // The entry text is the model name and the user text joined by " / ".
                    string_combobox_item = string_model_name + " / " + string_user_text_10;
                    graph_multi_combobox_device_index.Add(multi_checked_device_index);
                    comboBox_graph_select_device.Items.Add(string_combobox_item);

                }
                // Selecting the first entry fires SelectedIndexChanged. With no entries this
                // assignment throws, the catch logs it, and the lines that show the combo box and
                // its label are skipped.
                comboBox_graph_select_device.SelectedIndex = 0;
                comboBox_graph_select_device.Visible = true;
                comboBox_graph_select_device.Enabled = true;
                label_plot_switch.Visible = true;
                label_plot_switch.Enabled = true;

            }
            catch
            {
                Debug.WriteLine("### Graph_Dynamic ### graph_multi_init_select_device_combobox() exception!");
            }
        }

        /// <summary>
        /// Replaces the font of the form's controls, their children and their grandchildren with
        /// Calibri 9. Controls nested deeper keep their font.
        /// </summary>
        private void graph_dynamic_set_smaller_font_size_for_chinese()
        {
            Debug.WriteLine("### Graph_Dynamic ### -------> Apply smaller font with Chinese");
            try
            {
                foreach (Control C in this.Controls)
                {
                    C.Font = new System.Drawing.Font("Calibri", (float)(9));
                    foreach (Control Cc in C.Controls)
                    {
                        Cc.Font = new System.Drawing.Font("Calibri", (float)(9));
                        foreach (Control Ccc in Cc.Controls)
                        {
                            Ccc.Font = new System.Drawing.Font("Calibri", (float)(9));
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Graph_Dynamic ### graph_dynamic_set_smaller_font_size_for_chinese() exception!");
            }
        }

        /// <summary>
        /// Prepares the viewer's mouse behaviour; called at load and again after a device switch.
        /// </summary>
        private void initChartViewer(WinChartViewer viewer)
        {
            // Enable mouse wheel zooming by setting the zoom ratio to 1.1 per wheel event
            viewer.MouseWheelZoomRatio = 1.1;
            // Setting Checked raises pointerPB_CheckedChanged, which selects ScrollOnDrag. If the
            // button was already checked, no event fires and the mode stays as it is.
            pointerPB.Checked = true;

        }

        // Handler for DataRateTimer
        private void dataRateTimer_Tick(Object sender, EventArgs e)
        {
            // Collect samples until the next sample time lies in the future.
            do
            {
                // Get preset/actual value
                float preset_voltage = GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                // Each pass fetches fresh values. When the loop catches up after a late tick,
                // passes run back to back and store readings taken at almost the same moment under
                // stamps spaced by the interval.
                float preset_current = GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                float preset_power = GlobalVar.mDeviceInfo.getPresetPower(device_index);
                float actual_voltage = GlobalVar.mDeviceInfo.getActualVoltage(device_index);
                float actual_current = GlobalVar.mDeviceInfo.getActualCurrent(device_index);
                float actual_power = GlobalVar.mDeviceInfo.getActualPower(device_index);
                // Sink presets stay 0 for devices without sink support, and in that case they are
                // not stored anywhere.
                float preset_current_sink = 0.0f;
                float preset_power_sink = 0.0f;
                string string_value = "";

                // For psb_negative_support device show correct sign
                if (graph_psb_negative_support == true)
                {
                    // In sink mode current and power are negated, so a reading of 5 A is stored
                    // and shown as -5 A, and min, max and average work on the signed value.
                    bool operation_mode_sink = GlobalVar.mDeviceInfo.getOperation_Mode_sink(device_index);
                    if (operation_mode_sink == true)
                    {
                        actual_current *= -1;
                        actual_power *= -1;
                    }
                    // Sink presets are read only for sink-capable devices, after the sign
                    // handling.
                    preset_current_sink = GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index);
                    preset_power_sink = GlobalVar.mDeviceInfo.getPresetPower_sink(device_index);
                }

                /* ----- Calculate min/max ----- */
                if (first_data_tick == true)
                {
                    // The first sample after reset_graph_data seeds min and max with itself,
                    // replacing the 0 and 1000 starting values. It also empties the export lists
                    // so they match the cleared arrays.
                    first_data_tick = false;
                    min_actual_voltage = actual_voltage;
                    min_actual_current = actual_current;
                    min_actual_power = actual_power;
                    max_actual_voltage = actual_voltage;
                    max_actual_current = actual_current;
                    max_actual_power = actual_power;

                    // Clear these list when first enter
                    list_time.Clear();
                    list_actual_V.Clear();
                    list_actual_A.Clear();
                    list_actual_W.Clear();
                    list_set_V.Clear();
                    list_set_A.Clear();
                    list_set_W.Clear();
                    if (graph_psb_negative_support == true)
                    {
                        list_set_A_sink.Clear();
                        list_set_W_sink.Clear();
                    }
                }

                // Add all actual values to list
                list_actual_V.Add(actual_voltage);
                // Every list gets one entry per stored sample, which keeps the lists the same
                // length for export. The sink lists grow only for PSB devices.
                list_actual_A.Add(actual_current);
                list_actual_W.Add(actual_power);
                list_set_V.Add(preset_voltage);
                list_set_A.Add(preset_current);
                list_set_W.Add(preset_power);
                if (graph_psb_negative_support == true)
                {
                    list_set_A_sink.Add(preset_current_sink);
                    list_set_W_sink.Add(preset_power_sink);
                }

                // The min and max labels are reformatted on every pass, with the digits chosen by
                // get_string_with_right_digit_point from the nominal rating.
                if (actual_voltage < min_actual_voltage) min_actual_voltage = actual_voltage;
                if (actual_current < min_actual_current) min_actual_current = actual_current;
                if (actual_power < min_actual_power) min_actual_power = actual_power;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, min_actual_voltage);
                label_min_voltage.Text = string_value;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, min_actual_current);
                label_min_current.Text = string_value;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, min_actual_power);
                label_min_power.Text = string_value;

                if (actual_voltage > max_actual_voltage) max_actual_voltage = actual_voltage;
                if (actual_current > max_actual_current) max_actual_current = actual_current;
                if (actual_power > max_actual_power) max_actual_power = actual_power;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, max_actual_voltage);
                label_max_voltage.Text = string_value;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, max_actual_current);
                label_max_current.Text = string_value;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, max_actual_power);
                label_max_power.Text = string_value;

                sum_actual_voltage += actual_voltage;
                sum_actual_current += actual_current;
                sum_actual_power += actual_power;
                sum_data_count++;
                // The count is incremented before dividing, so the division never sees zero.
                avg_actual_voltage = (float)(sum_actual_voltage / sum_data_count);
                avg_actual_current = (float)(sum_actual_current / sum_data_count);
                avg_actual_power = (float)(sum_actual_power / sum_data_count);

                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, avg_actual_voltage);
                label_avg_voltage.Text = string_value;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, avg_actual_current);
                label_avg_current.Text = string_value;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, avg_actual_power);
                label_avg_power.Text = string_value;

                // If the buffer is full, discard the oldest 5% of the data.
                if (currentIndex >= timeStamps.Length)
                {
                    // Worked example: at 20000 samples the index drops to 19000, and each i from 0
                    // to 18999 copies from i + 1000, discarding the oldest 1000 samples. The new
                    // sample then goes into slot 19000. The export lists are not trimmed.
                    currentIndex = (int)(((float)sampleSize) * 0.95f);
                    for (int i = 0; i < currentIndex; ++i)
                    {
                        // The source index runs ahead of the destination, so copying upward in i
                        // never overwrites a value before it is read.
                        int srcIndex = i + sampleSize - currentIndex;
                        timeStamps[i] = timeStamps[srcIndex];
                        dataSeriesVoltageActual[i] = dataSeriesVoltageActual[srcIndex];
                        dataSeriesCurrentActual[i] = dataSeriesCurrentActual[srcIndex];
                        dataSeriesPowerActual[i] = dataSeriesPowerActual[srcIndex];
                        dataSeriesVoltageSet[i] = dataSeriesVoltageSet[srcIndex];
                        dataSeriesCurrentSet[i] = dataSeriesCurrentSet[srcIndex];
                        dataSeriesPowerSet[i] = dataSeriesPowerSet[srcIndex];
                        if (graph_psb_negative_support == true)
                        {
                            dataSeriesCurrentSet_sink[i] = dataSeriesCurrentSet_sink[srcIndex];
                            dataSeriesPowerSet_sink[i] = dataSeriesPowerSet_sink[srcIndex];
                        }
                    }
                }

                // Get the data into current arrays
                list_time.Add(nextDataTime);
                // The array stamp and the list stamp are the same synthetic nextDataTime, so the
                // chart and the export agree on time.
                timeStamps[currentIndex] = nextDataTime;
                dataSeriesVoltageActual[currentIndex] = actual_voltage;
                dataSeriesCurrentActual[currentIndex] = actual_current;
                dataSeriesPowerActual[currentIndex] = actual_power;
                dataSeriesVoltageSet[currentIndex] = preset_voltage;
                dataSeriesCurrentSet[currentIndex] = preset_current;
                dataSeriesPowerSet[currentIndex] = preset_power;
                if (graph_psb_negative_support == true)
                {
                    dataSeriesCurrentSet_sink[currentIndex] = preset_current_sink;
                    dataSeriesPowerSet_sink[currentIndex] = preset_power_sink;
                }
                ++currentIndex;

                // Time of the next sample
                nextDataTime = nextDataTime.AddMilliseconds(dataRateTimer.Interval);

                // stop by threshold event
                if (meet_trigger_condition(actual_voltage, actual_current, actual_power) == true)
                {
                    // A threshold hit stops sampling through the handler, which in RUNNING state
                    // also shows the threshold message. The return skips the rest of the loop and
                    // the viewport update for this tick.
                    graph_event = GraphEvent.THRESHOLD_TRIGGER;
                    graph_start_stop_pause_handler();
                    return;
                }
                // Stop by device disconnect event
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index) == true)
                {
                    // Disabling play after the handler matters: the handler re-enables play for a
                    // stopped timer, and the lines below override that so play stays grey.
                    Debug.WriteLine("### Graph_Dynamic ### Stop by device disconnect!");
                    graph_event = GraphEvent.DEVICE_ERROR;
                    graph_start_stop_pause_handler();
                    pictureBox_play.Enabled = false;
                    pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                    return;
                }
            } while (nextDataTime < DateTime.Now);

            // While paused, the samples above are still stored, but the axis and viewport stay
            // where they are.
            if (graph_state == GraphState.RUNNING)
            {
                // Update the chart axis range and update the viewport.
                WinChartViewer c = winChartViewer1;
                // The full x range runs from the oldest kept sample to the newest. After a trim,
                // the oldest is the first sample still in the arrays.
                DateTime beginDate = timeStamps[0];
                // currentIndex is at least 1 here, because the loop stored a sample before
                // reaching this point.
                DateTime endDate = timeStamps[currentIndex - 1];

                // Keep scrolling the viewport as new data are added, unless the user has moved away from the
                // latest data. The full range covers at least initialFullRange seconds.
                double diff = endDate.Subtract(beginDate).TotalSeconds;
                // With less than initialFullRange seconds of data, the end is pushed to 60 s after
                // the first sample, so a few points are not stretched across the whole width.
                if (diff < initialFullRange)
                    endDate = beginDate.AddSeconds(initialFullRange);

                int updateType = Chart.ScrollWithMax;
                // A right edge below 0.999 of the full range means the user scrolled or zoomed
                // away from the newest data. KeepVisibleRange then leaves that view in place
                // instead of scrolling it.
                if (c.ViewPortLeft + c.ViewPortWidth < 0.999)
                {
                    // Scrolling only occurs when the existing viewport is showing the most recent data.
                    updateType = Chart.KeepVisibleRange;
                }

                // Returns true when the full range changed the axis. ZoomInWidthLimit is
                // zoomInLimit divided by the full range in seconds, so with a 60 s range the view
                // can shrink to 1/60 of it, which is one second.
                bool axisScaled = c.updateFullRangeH("x", beginDate, endDate, updateType);
                // Set the zoom in limit as a ratio to the full range (that is, how many times can user zoom in)
                c.ZoomInWidthLimit = zoomInLimit / (c.getValueAtViewPort("x", 1)
                    - c.getValueAtViewPort("x", 0));

                // Trigger viewPortChanged event if axis is scaled.
                if (axisScaled || (diff < initialFullRange))
                {
                    // updateViewPort raises ViewPortChanged, which syncs the scroll bar and calls
                    // drawChart. During the first 60 s it runs on every tick, because diff stays
                    // below initialFullRange.
                    c.updateViewPort(true, false);
                }
            }

        }

        // Takes samples like the DataRateTimer handler, called directly
        private void graph_datarate_timer_call_back()
        {
            // Collect samples until the next sample time lies in the future.
            do
            {
                // Called right after play and after a device-switch restart, so the first sample
                // appears without waiting a full timer interval. Apart from the disconnect branch,
                // the body matches dataRateTimer_Tick step for step, so sampling changes have to
                // be made in both.
                float preset_voltage = GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                float preset_current = GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                float preset_power = GlobalVar.mDeviceInfo.getPresetPower(device_index);
                float actual_voltage = GlobalVar.mDeviceInfo.getActualVoltage(device_index);
                float actual_current = GlobalVar.mDeviceInfo.getActualCurrent(device_index);
                float actual_power = GlobalVar.mDeviceInfo.getActualPower(device_index);
                float preset_current_sink = 0.0f;
                float preset_power_sink = 0.0f;
                string string_value = "";

                if (graph_psb_negative_support == true)
                {
                    // Sink-mode sign handling is the same as in the timer path. Both paths must
                    // negate the same values, or a series would change sign between samples taken
                    // by one path and the other.
                    bool operation_mode_sink = GlobalVar.mDeviceInfo.getOperation_Mode_sink(device_index);
                    if (operation_mode_sink == true)
                    {
                        actual_current *= -1;
                        actual_power *= -1;
                    }
                    preset_current_sink = GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index);
                    preset_power_sink = GlobalVar.mDeviceInfo.getPresetPower_sink(device_index);
                }

                /* ----- Calculate min/max ----- */
                if (first_data_tick == true)
                {
                    // On play after a stop, reset_graph_data has just set first_data_tick, so this
                    // call is the one that clears the export lists.
                    first_data_tick = false;
                    min_actual_voltage = actual_voltage;
                    min_actual_current = actual_current;
                    min_actual_power = actual_power;
                    max_actual_voltage = actual_voltage;
                    max_actual_current = actual_current;
                    max_actual_power = actual_power;

                    // Clear these list when first enter
                    list_time.Clear();
                    list_actual_V.Clear();
                    list_actual_A.Clear();
                    list_actual_W.Clear();
                    list_set_V.Clear();
                    list_set_A.Clear();
                    list_set_W.Clear();
                    if (graph_psb_negative_support == true)
                    {
                        list_set_A_sink.Clear();
                        list_set_W_sink.Clear();
                    }
                }

                // Add all actual values to list
                list_actual_V.Add(actual_voltage);
                list_actual_A.Add(actual_current);
                list_actual_W.Add(actual_power);
                list_set_V.Add(preset_voltage);
                list_set_A.Add(preset_current);
                list_set_W.Add(preset_power);
                if (graph_psb_negative_support == true)
                {
                    list_set_A_sink.Add(preset_current_sink);
                    list_set_W_sink.Add(preset_power_sink);
                }

                // The min, max and average labels are updated here as well, so they show values as
                // soon as play is pressed.
                if (actual_voltage < min_actual_voltage) min_actual_voltage = actual_voltage;
                if (actual_current < min_actual_current) min_actual_current = actual_current;
                if (actual_power < min_actual_power) min_actual_power = actual_power;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, min_actual_voltage);
                label_min_voltage.Text = string_value;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, min_actual_current);
                label_min_current.Text = string_value;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, min_actual_power);
                label_min_power.Text = string_value;

                if (actual_voltage > max_actual_voltage) max_actual_voltage = actual_voltage;
                if (actual_current > max_actual_current) max_actual_current = actual_current;
                if (actual_power > max_actual_power) max_actual_power = actual_power;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, max_actual_voltage);
                label_max_voltage.Text = string_value;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, max_actual_current);
                label_max_current.Text = string_value;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, max_actual_power);
                label_max_power.Text = string_value;

                sum_actual_voltage += actual_voltage;
                sum_actual_current += actual_current;
                sum_actual_power += actual_power;
                sum_data_count++;
                avg_actual_voltage = (float)(sum_actual_voltage / sum_data_count);
                avg_actual_current = (float)(sum_actual_current / sum_data_count);
                avg_actual_power = (float)(sum_actual_power / sum_data_count);

                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, avg_actual_voltage);
                label_avg_voltage.Text = string_value;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, avg_actual_current);
                label_avg_current.Text = string_value;
                string_value = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, avg_actual_power);
                label_avg_power.Text = string_value;


                // If the buffer is full, discard the oldest 5% of the data.
                if (currentIndex >= timeStamps.Length)
                {
                    // Same 95 percent trim as in the timer path: 20000 samples shrink to 19000
                    // before this sample is stored.
                    currentIndex = (int)(((float)sampleSize) * 0.95f);
                    for (int i = 0; i < currentIndex; ++i)
                    {
                        int srcIndex = i + sampleSize - currentIndex;
                        timeStamps[i] = timeStamps[srcIndex];
                        dataSeriesVoltageActual[i] = dataSeriesVoltageActual[srcIndex];
                        dataSeriesCurrentActual[i] = dataSeriesCurrentActual[srcIndex];
                        dataSeriesPowerActual[i] = dataSeriesPowerActual[srcIndex];
                        dataSeriesVoltageSet[i] = dataSeriesVoltageSet[srcIndex];
                        dataSeriesCurrentSet[i] = dataSeriesCurrentSet[srcIndex];
                        dataSeriesPowerSet[i] = dataSeriesPowerSet[srcIndex];
                        if (graph_psb_negative_support == true)
                        {
                            dataSeriesCurrentSet_sink[i] = dataSeriesCurrentSet_sink[srcIndex];
                            dataSeriesPowerSet_sink[i] = dataSeriesPowerSet_sink[srcIndex];
                        }
                    }
                }

                // Get the data into current arrays
                list_time.Add(nextDataTime);
                // Storing at currentIndex and incrementing afterwards keeps currentIndex equal to
                // the number of valid samples.
                timeStamps[currentIndex] = nextDataTime;
                dataSeriesVoltageActual[currentIndex] = actual_voltage;
                dataSeriesCurrentActual[currentIndex] = actual_current;
                dataSeriesPowerActual[currentIndex] = actual_power;
                dataSeriesVoltageSet[currentIndex] = preset_voltage;
                dataSeriesCurrentSet[currentIndex] = preset_current;
                dataSeriesPowerSet[currentIndex] = preset_power;
                if (graph_psb_negative_support == true)
                {
                    dataSeriesCurrentSet_sink[currentIndex] = preset_current_sink;
                    dataSeriesPowerSet_sink[currentIndex] = preset_power_sink;
                }
                ++currentIndex;

                // Time of the next sample
                nextDataTime = nextDataTime.AddMilliseconds(dataRateTimer.Interval);

                // stop by threshold event
                if (meet_trigger_condition(actual_voltage, actual_current, actual_power) == true)
                {
                    // A first sample that is already above a threshold stops the graph on this
                    // call, before the timer ticks even once.
                    graph_event = GraphEvent.THRESHOLD_TRIGGER;
                    graph_start_stop_pause_handler();
                    return;
                }
                // Stop by device disconnect event
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index) == true)
                {
                    // Unlike the timer path, this branch leaves the play button as the handler set
                    // it.
                    Debug.WriteLine("### Graph_Dynamic ### Stop by device disconnect!");
                    graph_event = GraphEvent.DEVICE_ERROR;
                    graph_start_stop_pause_handler();
                    return;
                }
            } while (nextDataTime < DateTime.Now);

            // The viewport update mirrors the timer path. On a fresh start, diff is 0, below the
            // 60 s minimum range, so updateViewPort runs here.
            if (graph_state == GraphState.RUNNING)
            {
                // Update the chart axis range and update the viewport.
                WinChartViewer c = winChartViewer1;
                DateTime beginDate = timeStamps[0];
                DateTime endDate = timeStamps[currentIndex - 1];

                // Keep scrolling the viewport as new data are added, unless the user has moved away from the
                // latest data. The full range covers at least initialFullRange seconds.
                double diff = endDate.Subtract(beginDate).TotalSeconds;
                if (diff < initialFullRange)
                    endDate = beginDate.AddSeconds(initialFullRange);

                // Same scroll rule: the newest data stays in view only if the viewport already
                // reaches the right end.
                int updateType = Chart.ScrollWithMax;
                if (c.ViewPortLeft + c.ViewPortWidth < 0.999)
                {
                    // Scrolling only occurs when the existing viewport is showing the most recent data.
                    updateType = Chart.KeepVisibleRange;
                }

                bool axisScaled = c.updateFullRangeH("x", beginDate, endDate, updateType);
                // Set the zoom in limit as a ratio to the full range (that is, how many times can user zoom in)
                c.ZoomInWidthLimit = zoomInLimit / (c.getValueAtViewPort("x", 1)
                    - c.getValueAtViewPort("x", 0));

                // Trigger viewPortChanged event if axis is scaled.
                if (axisScaled || (diff < initialFullRange))
                {
                    // Redraws through ViewPortChanged, which also syncs the scroll bar.
                    c.updateViewPort(true, false);
                }
            }
        }

        /* ----- Graph control ----- */
        private bool meet_trigger_condition(float this_voltage, float this_current, float this_power)
        {
            // Checks voltage, then current, then power, and returns at the first hit. Only
            // strictly greater values trigger: with a 12 V threshold, 12.0 V does not stop the
            // graph but 12.01 V does. A threshold of 0 turns the check off even when enabled, and
            // negative sink readings never exceed a positive threshold.
            if (trigger_voltage_enable == true && trigger_voltage_value != 0.0f)
            {
                if (this_voltage > trigger_voltage_value) return true;
            }
            if (trigger_current_enable == true && trigger_current_value != 0.0f)
            {
                if (this_current > trigger_current_value) return true;
            }
            if (trigger_power_enable == true && trigger_power_value != 0.0f)
            {
                if (this_power > trigger_power_value) return true;
            }
            return false;
        }

        // Updates the chart when the viewport has changed
        private void winChartViewer1_ViewPortChanged(Object sender, WinViewPortEventArgs e)
        {
            // Update the scroll bar to reflect the view port position and width
            updateControls(winChartViewer1);

            // Update the chart if necessary
            if (e.NeedUpdateChart) drawChart(winChartViewer1);
        }

        // Update the scroll bar to match the viewport
        private void updateControls(WinChartViewer viewer)
        {
            // The scroll bar is only needed when the chart is zoomed in
            hScrollBar1.Enabled = winChartViewer1.ViewPortWidth < 1;
            // Worked example with the scroll bar range 0 to 1,000,000,000 set in
            // InitializeComponent. A viewport width of 0.25 gives LargeChange 250,000,000 and
            // SmallChange 25,000,000, and a left edge of 0.5 gives Value 500,000,000. Setting
            // Value raises ValueChanged, which hScrollBar1_ValueChanged ignores because the viewer
            // is inside its ViewPortChanged event.
            hScrollBar1.LargeChange = (int)Math.Ceiling(winChartViewer1.ViewPortWidth *
                (hScrollBar1.Maximum - hScrollBar1.Minimum));
            hScrollBar1.SmallChange = (int)Math.Ceiling(hScrollBar1.LargeChange * 0.1);
            hScrollBar1.Value = (int)Math.Round(winChartViewer1.ViewPortLeft *
                (hScrollBar1.Maximum - hScrollBar1.Minimum)) + hScrollBar1.Minimum;
        }

        // Updates the chart after the scroll bar position has changed.
        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            // Check if the scroll bar is changed due to user scrolling or by program code.
            if (!winChartViewer1.IsInViewPortChangedEvent)
            {
                // Update the viewport (which will trigger ViewPortChanged event) to match the new scroll bar
                // position.
                winChartViewer1.ViewPortLeft = (((double)(hScrollBar1.Value - hScrollBar1.Minimum)) /
                    (hScrollBar1.Maximum - hScrollBar1.Minimum));
                // A Value of 750,000,000 becomes ViewPortLeft 0.75. updateViewPort then raises
                // ViewPortChanged, which redraws and writes the same position back to the scroll
                // bar.
                winChartViewer1.updateViewPort(true, false);
            }
        }

        // Update the chart if the mouse is on a plot area
        private void winChartViewer1_MouseMovePlotArea(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only records the sender and sets a flag. timer_track_line_Tick draws the track line,
            // so rapid mouse moves cost at most one track-line draw per 300 ms tick.
            sender_MouseMovePlotArea = sender;
            event_MouseMovePlotArea = true;
        }

        // Pointer (drag to scroll) mode
        private void pointerPB_CheckedChanged(Object sender, EventArgs e)
        {
            // Radio buttons raise CheckedChanged when they are unchecked too. Acting only on the
            // checked one keeps the newly selected mode.
            if (((RadioButton)(sender)).Checked) winChartViewer1.MouseUsage = WinChartMouseUsage.ScrollOnDrag;
        }

        // Zoom In mode
        private void zoomInPB_CheckedChanged(Object sender, EventArgs e)
        {
            if (((RadioButton)(sender)).Checked) winChartViewer1.MouseUsage = WinChartMouseUsage.ZoomIn;
        }

        // Zoom Out mode
        private void zoomOutPB_CheckedChanged(Object sender, EventArgs e)
        {
            if (((RadioButton)(sender)).Checked) winChartViewer1.MouseUsage = WinChartMouseUsage.ZoomOut;
        }

        // Save chart
        private void savePB_Click(Object sender, EventArgs e)
        {
            // makeChart picks the image format from the extension of the chosen file name. The
            // default name is the device serial number followed by _graph.
            SaveFileDialog fileDlg = new SaveFileDialog();
            fileDlg.Filter = "PNG (*.png)|*.png|JPG (*.jpg)|*.jpg|GIF (*.gif)|*.gif|BMP (*.bmp)|*.bmp|SVG (*.svg)|*.svg|PDF (*.pdf)|*.pdf";
            fileDlg.FileName = GlobalVar.mDeviceInfo.getSerialNumber(device_index) + "_graph";
            if (fileDlg.ShowDialog() != DialogResult.OK) return;
            // Nothing is written if no chart has been drawn yet.
            if (winChartViewer1.Chart != null) winChartViewer1.Chart.makeChart(fileDlg.FileName);
        }

        private void reset_graph_data()
        {
            // Ticks are 100 ns, so dividing and multiplying by 10,000,000 drops the fractional
            // second: 12:00:03.750 becomes 12:00:03.000. The next sample then lies up to a second
            // in the past, and the catch-up loop fills the gap. At 500 ms it stores samples
            // stamped .000 and .500 before the next stamp passes the clock.
            nextDataTime = new DateTime(DateTime.Now.Ticks / 10000000 * 10000000);
            // Array.Clear zeroes the values and sets the time stamps to DateTime.MinValue; setting
            // currentIndex to 0 below is what marks them as empty.
            Array.Clear(timeStamps, 0, timeStamps.Length);
            Array.Clear(dataSeriesVoltageActual, 0, dataSeriesVoltageActual.Length);
            Array.Clear(dataSeriesCurrentActual, 0, dataSeriesCurrentActual.Length);
            Array.Clear(dataSeriesPowerActual, 0, dataSeriesPowerActual.Length);
            Array.Clear(dataSeriesVoltageSet, 0, dataSeriesVoltageSet.Length);
            Array.Clear(dataSeriesCurrentSet, 0, dataSeriesCurrentSet.Length);
            Array.Clear(dataSeriesPowerSet, 0, dataSeriesPowerSet.Length);
            // The sink arrays are cleared only for sink-capable devices, which is also the only
            // case in which they are written.
            if (graph_psb_negative_support == true)
            {
                Array.Clear(dataSeriesCurrentSet_sink, 0, dataSeriesCurrentSet_sink.Length);
                Array.Clear(dataSeriesPowerSet_sink, 0, dataSeriesPowerSet_sink.Length);
            }
            currentIndex = 0;

            // Statistics start from neutral values. The first sample replaces min and max anyway,
            // because first_data_tick is set below.
            max_actual_voltage = 0; max_actual_current = 0; max_actual_power = 0;
            min_actual_voltage = 1000; min_actual_current = 1000; min_actual_power = 1000;
            avg_actual_voltage = 0; avg_actual_current = 0; avg_actual_power = 0;
            sum_actual_voltage = 0; sum_actual_current = 0; sum_actual_power = 0;
            sum_data_count = 0;

            // Set to true for first data tick handle
            first_data_tick = true;

        }

        // Setting - Checkbox, Parameter

        private void graph_read_user_setting_from_ini_file()
        {
            string string_value = "";
            try
            {
                // Reads every setting from section GRAPH. Flags are true only for the exact text
                // "1". Numbers go through int.Parse and float.Parse, so the first missing or
                // malformed number throws and leaves that setting and every later one at its
                // current value.
                INIHelper initFile = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");

                // Display data or not
                show_set_voltage = initFile.Read("GRAPH", "SHOW_SET_V").Equals("1");
                show_set_current = initFile.Read("GRAPH", "SHOW_SET_A").Equals("1");
                show_set_power = initFile.Read("GRAPH", "SHOW_SET_W").Equals("1");
                show_actual_voltage = initFile.Read("GRAPH", "SHOW_ACTUAL_V").Equals("1");
                show_actual_current = initFile.Read("GRAPH", "SHOW_ACTUAL_A").Equals("1");
                show_actual_power = initFile.Read("GRAPH", "SHOW_ACTUAL_W").Equals("1");
                // The sink keys are read only for PSB devices, which is why Graph_Dynamic_Load
                // reads the support flags before calling this method.
                if (graph_psb_negative_support == true)
                {
                    show_set_current_sink = initFile.Read("GRAPH", "SHOW_SET_A_SINK").Equals("1");
                    show_set_power_sink = initFile.Read("GRAPH", "SHOW_SET_W_SINK").Equals("1");
                }

                // Threshold trigger
                trigger_voltage_enable = initFile.Read("GRAPH", "TRIGGER_EN_V").Equals("1");
                // Trigger enables are read before their values, so if a value fails to parse, the
                // enable flags already read stay in effect.
                trigger_current_enable = initFile.Read("GRAPH", "TRIGGER_EN_A").Equals("1");
                trigger_power_enable = initFile.Read("GRAPH", "TRIGGER_EN_W").Equals("1");
                string_value = initFile.Read("GRAPH", "TRIGGER_VALUE_V");
                // float.Parse uses the current culture, matching the ToString() calls in the
                // writer, so a value saved on this machine reads back the same.
                trigger_voltage_value = float.Parse(string_value);
                string_value = initFile.Read("GRAPH", "TRIGGER_VALUE_A");
                trigger_current_value = float.Parse(string_value);
                string_value = initFile.Read("GRAPH", "TRIGGER_VALUE_W");
                trigger_power_value = float.Parse(string_value);

                // Sample time
                minimum_interval_enable = initFile.Read("GRAPH", "INTERVAL_MIN_EN").Equals("1");
                string_value = initFile.Read("GRAPH", "INTERVAL_HOUR");
                // graph_refresh_setting_display copies the interval parts into the spinners. A
                // stored value above a spinner's Maximum (24 hours, 59 minutes or seconds, 900 ms)
                // makes that assignment throw.
                chart_update_interval_hour = int.Parse(string_value);
                string_value = initFile.Read("GRAPH", "INTERVAL_MINUTE");
                chart_update_interval_min = int.Parse(string_value);
                string_value = initFile.Read("GRAPH", "INTERVAL_SEC");
                chart_update_interval_sec = int.Parse(string_value);
                string_value = initFile.Read("GRAPH", "INTERVAL_MS");
                chart_update_interval_ms = int.Parse(string_value);

                // More settings
                graph_auto_scale_y = initFile.Read("GRAPH", "AUTO_SCALE_EN").Equals("1");
                // BACK_COLOR "1" means a white background.
                graph_back_ground_white = initFile.Read("GRAPH", "BACK_COLOR").Equals("1");
                string_value = initFile.Read("GRAPH", "PLOT_COLOR_SET_V");
                // Colors are stored as the decimal value of 0xRRGGBB, so 0x004DA3 is stored as
                // 19875.
                graph_color_set_voltage = int.Parse(string_value);
                string_value = initFile.Read("GRAPH", "PLOT_COLOR_SET_A");
                graph_color_set_current = int.Parse(string_value);
                string_value = initFile.Read("GRAPH", "PLOT_COLOR_SET_W");
                graph_color_set_power = int.Parse(string_value);
                string_value = initFile.Read("GRAPH", "PLOT_COLOR_ACTUAL_V");
                graph_color_actual_voltage = int.Parse(string_value);
                string_value = initFile.Read("GRAPH", "PLOT_COLOR_ACTUAL_A");
                graph_color_actual_current = int.Parse(string_value);
                string_value = initFile.Read("GRAPH", "PLOT_COLOR_ACTUAL_W");
                graph_color_actual_power = int.Parse(string_value);
                if (graph_psb_negative_support == true)
                {
                    string_value = initFile.Read("GRAPH", "PLOT_COLOR_SET_A_SINK");
                    graph_color_set_current_sink = int.Parse(string_value);
                    string_value = initFile.Read("GRAPH", "PLOT_COLOR_SET_W_SINK");
                    graph_color_set_power_sink = int.Parse(string_value);
                }
                graph_show_label_set_V = initFile.Read("GRAPH", "SHOW_LABEL_SET_V").Equals("1");
                graph_show_label_set_A = initFile.Read("GRAPH", "SHOW_LABEL_SET_A").Equals("1");
                graph_show_label_set_W = initFile.Read("GRAPH", "SHOW_LABEL_SET_W").Equals("1");
                graph_show_label_actual_V = initFile.Read("GRAPH", "SHOW_LABEL_ACTUAL_V").Equals("1");
                graph_show_label_actual_A = initFile.Read("GRAPH", "SHOW_LABEL_ACTUAL_A").Equals("1");
                graph_show_label_actual_W = initFile.Read("GRAPH", "SHOW_LABEL_ACTUAL_W").Equals("1");
                if (graph_psb_negative_support == true)
                {
                    graph_show_label_set_A_sink = initFile.Read("GRAPH", "SHOW_LABEL_SET_A_SINK").Equals("1");
                    graph_show_label_set_W_sink = initFile.Read("GRAPH", "SHOW_LABEL_SET_W_SINK").Equals("1");
                }
                string_value = initFile.Read("GRAPH", "PLOT_TYPE_SET_V");
                // Plot types are GraphPlotType numbers; a number outside 0 to 2 sends drawChart to
                // its default branch for that series.
                graph_plot_type_set_V = int.Parse(string_value);
                string_value = initFile.Read("GRAPH", "PLOT_TYPE_SET_A");
                graph_plot_type_set_A = int.Parse(string_value);
                string_value = initFile.Read("GRAPH", "PLOT_TYPE_SET_W");
                graph_plot_type_set_W = int.Parse(string_value);
                string_value = initFile.Read("GRAPH", "PLOT_TYPE_ACTUAL_V");
                graph_plot_type_actual_V = int.Parse(string_value);
                string_value = initFile.Read("GRAPH", "PLOT_TYPE_ACTUAL_A");
                graph_plot_type_actual_A = int.Parse(string_value);
                string_value = initFile.Read("GRAPH", "PLOT_TYPE_ACTUAL_W");
                graph_plot_type_actual_W = int.Parse(string_value);
                if (graph_psb_negative_support == true)
                {
                    string_value = initFile.Read("GRAPH", "PLOT_TYPE_SET_A_SINK");
                    graph_plot_type_set_A_sink = int.Parse(string_value);
                    string_value = initFile.Read("GRAPH", "PLOT_TYPE_SET_W_SINK");
                    graph_plot_type_set_W_sink = int.Parse(string_value);
                }

                // Data save path
                graph_data_path = initFile.Read("GRAPH", "DATA_PATH");
            }
            catch
            {
                // A failed read leaves only a debug line, and the form carries on with whatever
                // was loaded.
                Debug.WriteLine("### Graph_Dynamic #### graph_read_user_setting_from_ini_file() exception!");
            }
        }

        private void graph_refresh_setting_display()
        {

            try
            {
                // Display data or not
                checkBox_actual_voltage.Checked = show_actual_voltage;
                // Each assignment that changes Checked raises that box's CheckedChanged handler,
                // which updates the matching flag, calls drawChart and writes the flag back to
                // cmd.ini.
                checkBox_actual_current.Checked = show_actual_current;
                checkBox_actual_power.Checked = show_actual_power;
                checkBox_set_voltage.Checked = show_set_voltage;
                checkBox_set_current.Checked = show_set_current;
                checkBox_set_power.Checked = show_set_power;
                if (graph_psb_negative_support == true)
                {
                    checkBox_set_current_sink.Checked = show_set_current_sink;
                    // Sink boxes are synced only for PSB devices; otherwise they stay hidden.
                    checkBox_set_power_sink.Checked = show_set_power_sink;
                }

                // Threshold trigger
                checkBox_trigger_voltage.Checked = trigger_voltage_enable;
                checkBox_trigger_current.Checked = trigger_current_enable;
                checkBox_trigger_power.Checked = trigger_power_enable;
                // Thresholds are shown with the digit count chosen from the device's nominal
                // rating.
                textBox_trigger_voltage.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, trigger_voltage_value);
                textBox_trigger_current.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, trigger_current_value);
                textBox_trigger_power.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, trigger_power_value);

                // Sample time
                checkBox_minimum.Checked = minimum_interval_enable;
                // Spinner assignments raise ValueChanged, whose handlers apply
                // check_interval_minimum, set the timer interval and save. The lines below then
                // set the interval that finally applies, taking the minimum check box into
                // account.
                numericUpDown_hour.Value = chart_update_interval_hour;
                numericUpDown_min.Value = chart_update_interval_min;
                numericUpDown_sec.Value = chart_update_interval_sec;
                numericUpDown_ms.Value = chart_update_interval_ms;
                if (minimum_interval_enable == true)
                    dataRateTimer.Interval = CHART_UPDATE_INTERVAL_MIN;
                else
                    dataRateTimer.Interval = get_user_setup_interval();

                // More settings
                if (graph_back_ground_white == true)
                {
                    // The background and time-stamp colors are derived from the single BACK_COLOR
                    // flag, not stored separately.
                    graph_color_background = 0xFFFFFF;
                    graph_color_time_stamp = 0x000000;
                }
                else
                {
                    graph_color_background = 0x000000;
                    graph_color_time_stamp = 0xFFFFFF;
                }

                // Plot color
                checkBox_set_voltage.ForeColor = Color.FromArgb(graph_color_set_voltage);
                // The check boxes take the plot colors, so their text works as a color key for the
                // chart series.
                checkBox_set_current.ForeColor = Color.FromArgb(graph_color_set_current);
                checkBox_set_power.ForeColor = Color.FromArgb(graph_color_set_power);
                checkBox_actual_voltage.ForeColor = Color.FromArgb(graph_color_actual_voltage);
                checkBox_actual_current.ForeColor = Color.FromArgb(graph_color_actual_current);
                checkBox_actual_power.ForeColor = Color.FromArgb(graph_color_actual_power);
                if (graph_psb_negative_support == true)
                {
                    checkBox_set_current_sink.ForeColor = Color.FromArgb(graph_color_set_current_sink);
                    checkBox_set_power_sink.ForeColor = Color.FromArgb(graph_color_set_power_sink);
                }
            }
            catch
            {
                Debug.WriteLine("### Graph_Dynamic #### graph_refresh_setting_display() exception!");
            }
        }

        private void graph_write_user_setting_to_ini_file(GraphSettingType type)
        {
            // Writes one key per call to section GRAPH, opening cmd.ini through a new INIHelper
            // each time. Booleans become "1" or "0"; the reader treats anything other than "1" as
            // false.
            INIHelper initFile = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
            string string_value = "";
            int int_value = 0;

            switch (type)
            {
                case GraphSettingType.SHOW_SET_V:
                    if (show_set_voltage == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "SHOW_SET_V", string_value);
                    break;
                case GraphSettingType.SHOW_SET_A:
                    if (show_set_current == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "SHOW_SET_A", string_value);
                    break;
                case GraphSettingType.SHOW_SET_W:
                    if (show_set_power == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "SHOW_SET_W", string_value);
                    break;
                // The sink visibility keys are written for any device, while the reader asks for
                // them only on PSB devices.
                case GraphSettingType.SHOW_SET_A_SINK:
                    if (show_set_current_sink == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "SHOW_SET_A_SINK", string_value);
                    break;
                case GraphSettingType.SHOW_SET_W_SINK:
                    if (show_set_power_sink == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "SHOW_SET_W_SINK", string_value);
                    break;
                case GraphSettingType.SHOW_ACTUAL_V:
                    if (show_actual_voltage == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "SHOW_ACTUAL_V", string_value);
                    break;
                case GraphSettingType.SHOW_ACTUAL_A:
                    if (show_actual_current == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "SHOW_ACTUAL_A", string_value);
                    break;
                case GraphSettingType.SHOW_ACTUAL_W:
                    if (show_actual_power == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "SHOW_ACTUAL_W", string_value);
                    break;
                case GraphSettingType.TRIGGER_EN_V:
                    if (trigger_voltage_enable == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "TRIGGER_EN_V", string_value);
                    break;
                case GraphSettingType.TRIGGER_EN_A:
                    if (trigger_current_enable == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "TRIGGER_EN_A", string_value);
                    break;
                case GraphSettingType.TRIGGER_EN_W:
                    if (trigger_power_enable == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "TRIGGER_EN_W", string_value);
                    break;
                case GraphSettingType.TRIGGER_VALUE_V:
                    // Floats are written with ToString(), using the current culture's decimal
                    // separator that float.Parse in the reader expects.
                    string_value = trigger_voltage_value.ToString();
                    initFile.Write("GRAPH", "TRIGGER_VALUE_V", string_value);
                    break;
                case GraphSettingType.TRIGGER_VALUE_A:
                    string_value = trigger_current_value.ToString();
                    initFile.Write("GRAPH", "TRIGGER_VALUE_A", string_value);
                    break;
                case GraphSettingType.TRIGGER_VALUE_W:
                    string_value = trigger_power_value.ToString();
                    initFile.Write("GRAPH", "TRIGGER_VALUE_W", string_value);
                    break;
                case GraphSettingType.INTERVAL_MIN_EN:
                    if (minimum_interval_enable == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "INTERVAL_MIN_EN", string_value);
                    break;
                case GraphSettingType.INTERVAL_HOUR:
                    string_value = chart_update_interval_hour.ToString();
                    initFile.Write("GRAPH", "INTERVAL_HOUR", string_value);
                    break;
                case GraphSettingType.INTERVAL_MINUTE:
                    string_value = chart_update_interval_min.ToString();
                    initFile.Write("GRAPH", "INTERVAL_MINUTE", string_value);
                    break;
                case GraphSettingType.INTERVAL_SEC:
                    string_value = chart_update_interval_sec.ToString();
                    initFile.Write("GRAPH", "INTERVAL_SEC", string_value);
                    break;
                case GraphSettingType.INTERVAL_MS:
                    string_value = chart_update_interval_ms.ToString();
                    initFile.Write("GRAPH", "INTERVAL_MS", string_value);
                    break;
                case GraphSettingType.AUTO_SCALE_EN:
                    if (graph_auto_scale_y == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "AUTO_SCALE_EN", string_value);
                    break;
                // BACK_COLOR stores the white-background flag, and both colors are rebuilt from it
                // at load.
                case GraphSettingType.BACK_COLOR:
                    if (graph_back_ground_white == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "BACK_COLOR", string_value);
                    break;
                case GraphSettingType.PLOT_COLOR_SET_V:
                    string_value = graph_color_set_voltage.ToString();
                    initFile.Write("GRAPH", "PLOT_COLOR_SET_V", string_value);
                    break;
                case GraphSettingType.PLOT_COLOR_SET_A:
                    string_value = graph_color_set_current.ToString();
                    initFile.Write("GRAPH", "PLOT_COLOR_SET_A", string_value);
                    break;
                case GraphSettingType.PLOT_COLOR_SET_W:
                    string_value = graph_color_set_power.ToString();
                    initFile.Write("GRAPH", "PLOT_COLOR_SET_W", string_value);
                    break;
                case GraphSettingType.PLOT_COLOR_ACTUAL_V:
                    string_value = graph_color_actual_voltage.ToString();
                    initFile.Write("GRAPH", "PLOT_COLOR_ACTUAL_V", string_value);
                    break;
                case GraphSettingType.PLOT_COLOR_ACTUAL_A:
                    string_value = graph_color_actual_current.ToString();
                    initFile.Write("GRAPH", "PLOT_COLOR_ACTUAL_A", string_value);
                    break;
                case GraphSettingType.PLOT_COLOR_ACTUAL_W:
                    string_value = graph_color_actual_power.ToString();
                    initFile.Write("GRAPH", "PLOT_COLOR_ACTUAL_W", string_value);
                    break;
                case GraphSettingType.SHOW_LABEL_SET_V:
                    if (graph_show_label_set_V == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "SHOW_LABEL_SET_V", string_value);
                    break;
                case GraphSettingType.SHOW_LABEL_SET_A:
                    if (graph_show_label_set_A == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "SHOW_LABEL_SET_A", string_value);
                    break;
                case GraphSettingType.SHOW_LABEL_SET_W:
                    if (graph_show_label_set_W == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "SHOW_LABEL_SET_W", string_value);
                    break;
                case GraphSettingType.SHOW_LABEL_ACTUAL_V:
                    if (graph_show_label_actual_V == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "SHOW_LABEL_ACTUAL_V", string_value);
                    break;
                case GraphSettingType.SHOW_LABEL_ACTUAL_A:
                    if (graph_show_label_actual_A == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "SHOW_LABEL_ACTUAL_A", string_value);
                    break;
                case GraphSettingType.SHOW_LABEL_ACTUAL_W:
                    if (graph_show_label_actual_W == true) string_value = "1"; else string_value = "0";
                    initFile.Write("GRAPH", "SHOW_LABEL_ACTUAL_W", string_value);
                    break;
                case GraphSettingType.PLOT_TYPE_SET_V:
                    // Plot types are written as their GraphPlotType numbers, so CURVE_FIT is
                    // written as 2.
                    int_value = graph_plot_type_set_V;
                    string_value = int_value.ToString();
                    initFile.Write("GRAPH", "PLOT_TYPE_SET_V", string_value);
                    break;
                case GraphSettingType.PLOT_TYPE_SET_A:
                    int_value = graph_plot_type_set_A;
                    string_value = int_value.ToString();
                    initFile.Write("GRAPH", "PLOT_TYPE_SET_A", string_value);
                    break;
                case GraphSettingType.PLOT_TYPE_SET_W:
                    int_value = graph_plot_type_set_W;
                    string_value = int_value.ToString();
                    initFile.Write("GRAPH", "PLOT_TYPE_SET_W", string_value);
                    break;
                case GraphSettingType.PLOT_TYPE_ACTUAL_V:
                    int_value = graph_plot_type_actual_V;
                    string_value = int_value.ToString();
                    initFile.Write("GRAPH", "PLOT_TYPE_ACTUAL_V", string_value);
                    break;
                case GraphSettingType.PLOT_TYPE_ACTUAL_A:
                    int_value = graph_plot_type_actual_A;
                    string_value = int_value.ToString();
                    initFile.Write("GRAPH", "PLOT_TYPE_ACTUAL_A", string_value);
                    break;
                case GraphSettingType.PLOT_TYPE_ACTUAL_W:
                    int_value = graph_plot_type_actual_W;
                    string_value = int_value.ToString();
                    initFile.Write("GRAPH", "PLOT_TYPE_ACTUAL_W", string_value);
                    break;
                case GraphSettingType.DATA_PATH:
                    // The path is written as it is, and an empty path is stored as an empty value.
                    initFile.Write("GRAPH", "DATA_PATH", graph_data_path);
                    break;
                default:
                    // Reached only for a value outside the enum's members, in which case the file
                    // is left unchanged.
                    Debug.WriteLine("### Graph_Dynamic ### graph_write_setting_to_ini_file() type error");
                    break;
            }
        }

        // - Basic

        private void checkBox_actual_voltage_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each series check box follows the same order: update the flag, redraw so the series
            // appears or vanishes at once, then save the choice.
            show_actual_voltage = checkBox_actual_voltage.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_ACTUAL_V);
        }

        private void checkBox_actual_current_CheckedChanged(object sender, System.EventArgs e)
        {
            show_actual_current = checkBox_actual_current.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_ACTUAL_A);
        }

        private void checkBox_actual_power_CheckedChanged(object sender, System.EventArgs e)
        {
            show_actual_power = checkBox_actual_power.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_ACTUAL_W);
        }

        private void checkBox_set_voltage_CheckedChanged(object sender, System.EventArgs e)
        {
            show_set_voltage = checkBox_set_voltage.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_SET_V);
        }

        private void checkBox_set_current_CheckedChanged(object sender, System.EventArgs e)
        {
            show_set_current = checkBox_set_current.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_SET_A);
        }

        private void checkBox_set_power_CheckedChanged(object sender, System.EventArgs e)
        {
            show_set_power = checkBox_set_power.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_SET_W);
        }

        private void checkBox_trigger_voltage_CheckedChanged(object sender, System.EventArgs e)
        {
            // The threshold text box is editable only while its check box is on. The threshold
            // value itself is kept when the box is turned off.
            trigger_voltage_enable = checkBox_trigger_voltage.Checked;
            textBox_trigger_voltage.Enabled = trigger_voltage_enable;
            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_EN_V);
        }

        private void checkBox_trigger_current_CheckedChanged(object sender, System.EventArgs e)
        {
            trigger_current_enable = checkBox_trigger_current.Checked;
            textBox_trigger_current.Enabled = trigger_current_enable;
            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_EN_A);
        }

        private void checkBox_trigger_power_CheckedChanged(object sender, System.EventArgs e)
        {
            trigger_power_enable = checkBox_trigger_power.Checked;
            textBox_trigger_power.Enabled = trigger_power_enable;
            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_EN_W);
        }

        private void textBox_trigger_voltage_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the typed value. SuppressKeyPress stops the key from also reaching
            // KeyPress and the text box.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_set_trigger_value(GlobalVar.Output_Type.Voltage);
            }
        }

        private void textBox_trigger_voltage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Set textBox to receive only numeric keys.
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.'
                && e.KeyChar != ',')
            {
                // Rejects every character except digits, '.', ',' and control keys such as
                // Backspace. Input like "1.2.3" still gets through and is rejected later by the
                // parser in textbox_set_trigger_value.
                e.Handled = true;
            }
        }

        private void textBox_trigger_voltage_Leave(Object sender, EventArgs e)
        {
            // Leaving the box commits the value, so clicking elsewhere works like pressing Enter.
            textbox_set_trigger_value(GlobalVar.Output_Type.Voltage);
        }

        private void textBox_trigger_current_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // Current uses the same commit path as voltage, routed by Output_Type.Current.
                textbox_set_trigger_value(GlobalVar.Output_Type.Current);
            }
        }

        private void textBox_trigger_current_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Set textBox to receive only numeric keys.
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.'
                && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        private void textBox_trigger_current_Leave(Object sender, EventArgs e)
        {
            textbox_set_trigger_value(GlobalVar.Output_Type.Current);
        }

        private void textBox_trigger_power_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // Power uses the same commit path, routed by Output_Type.Power.
                textbox_set_trigger_value(GlobalVar.Output_Type.Power);
            }
        }

        private void textBox_trigger_power_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Set textBox to receive only numeric keys.
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.'
                && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        private void textBox_trigger_power_Leave(Object sender, EventArgs e)
        {
            textbox_set_trigger_value(GlobalVar.Output_Type.Power);
        }

        private void textbox_set_trigger_value(GlobalVar.Output_Type type)
        {
            string strValue = "";
            float fValue = 0;
            try
            {
                switch (type)
                {
                    case GlobalVar.Output_Type.Voltage:
                        strValue = textBox_trigger_voltage.Text;
                        break;
                    case GlobalVar.Output_Type.Current:
                        strValue = textBox_trigger_current.Text;
                        break;
                    case GlobalVar.Output_Type.Power:
                        strValue = textBox_trigger_power.Text;
                        break;
                    default:
                        // An unknown type leaves strValue empty, so the parse below throws and
                        // nothing is stored.
                        Debug.WriteLine("### Graph_Dynamic ### Type Error 1");
                        break;
                }

                // Use the decimal point of the system
                strValue = strValue.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                fValue = (float)(Convert.ToDouble(strValue));
                switch (type)
                {
                    case GlobalVar.Output_Type.Voltage:
                        trigger_voltage_value = fValue;
                        // Writing the formatted value back turns what the user typed into the same
                        // display format used for the other values.
                        textBox_trigger_voltage.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, fValue);
                        graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_VALUE_V);
                        break;
                    case GlobalVar.Output_Type.Current:
                        trigger_current_value = fValue;
                        textBox_trigger_current.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, fValue);
                        graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_VALUE_A);
                        break;
                    case GlobalVar.Output_Type.Power:
                        trigger_power_value = fValue;
                        textBox_trigger_power.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, fValue);
                        graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_VALUE_W);
                        break;
                    default:
                        Debug.WriteLine("### Graph_Dynamic ### Type Error 2");
                        break;
                }
                Debug.WriteLine("### Graph_Dynamic ### Trigger type = {0}, value = {1}", (int)type, fValue);
            }
            catch
            {
                Debug.WriteLine("### Graph_Dynamic ### textbox_set_trigger_value() exception!");
            }
        }

        private void set_button_enable_and_image()
        {
            // Sets the three transport buttons and the save-data button from dataRateTimer.Enabled
            // alone. A running timer allows pause and stop and blocks export; a stopped timer
            // allows play and export. The PAUSED state, where the timer is still on, is handled by
            // graph_pause_set_button_textbox_enable instead.
            bool timer_state = dataRateTimer.Enabled;
            if (timer_state == true)
            {
                // Enable pause & stop button
                pictureBox_play.Enabled = false;
                pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                pictureBox_pause.Enabled = true;
                pictureBox_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;
                pictureBox_stop.Enabled = true;
                pictureBox_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;

                // Disable save data button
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

                // Enable save data button
                button_save_data.Enabled = true;
            }
        }

        private void pictureBox_play_Click(object sender, EventArgs e)
        {
            // The immediate sample fills the chart without waiting one interval. On a start after
            // a stop the data were just reset, so this becomes the first stored sample.
            graph_event = GraphEvent.USER_START;
            graph_start_stop_pause_handler();

            graph_datarate_timer_call_back();
        }

        private void pictureBox_pause_Click(object sender, EventArgs e)
        {
            // Pausing only changes the state; the timer keeps sampling.
            graph_event = GraphEvent.USER_PAUSE;
            graph_start_stop_pause_handler();
        }

        private void pictureBox_stop_Click(object sender, EventArgs e)
        {
            // Stop also marks the data for clearing at the next start. The existing data stay on
            // screen and can still be exported.
            graph_event = GraphEvent.USER_STOP;
            graph_start_stop_pause_handler();
        }

        /* ----- Chart update interval ----- */
        private void enable_minimum_time(bool en)
        {
            // True enables the four spinners. checkBox_minimum_CheckedChanged passes the negated
            // minimum flag, so the spinners are locked while the 100 ms minimum is in use.
            numericUpDown_hour.Enabled = en;
            numericUpDown_min.Enabled = en;
            numericUpDown_sec.Enabled = en;
            numericUpDown_ms.Enabled = en;
        }

        private void checkBox_minimum_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the minimum on locks the spinners and samples every
            // CHART_UPDATE_INTERVAL_MIN (100 ms). Turning it off brings back the spinner interval.
            // A running timer takes the new interval at once.
            minimum_interval_enable = checkBox_minimum.Checked;

            // Enable digit selection
            enable_minimum_time(!minimum_interval_enable);

            // Reset time
            if (minimum_interval_enable == true)
                dataRateTimer.Interval = CHART_UPDATE_INTERVAL_MIN;
            else
                dataRateTimer.Interval = get_user_setup_interval();

            // Write file
            graph_write_user_setting_to_ini_file(GraphSettingType.INTERVAL_MIN_EN);
        }

        private int get_user_setup_interval()
        {
            int interval = 0;
            // Leaves the conversion of hours, minutes, seconds and milliseconds to
            // GlobalVar.calculate_time_in_ms. The result is used directly as the timer interval
            // and as the spacing of the sample time stamps.
            interval = GlobalVar.calculate_time_in_ms(chart_update_interval_hour, chart_update_interval_min, chart_update_interval_sec, chart_update_interval_ms);
            return interval;
        }

        private void numericUpDown_hour_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by all four spinners: only digits and control keys pass, so neither a sign
            // nor a decimal point can be typed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }
        private void numericUpDown_hour_ValueChanged(object sender, EventArgs e)
        {
            // Each spinner handler stores its part, enforces the 100 ms floor, applies the
            // combined interval and saves its own key.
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
            // Enforces at least 100 ms when hours, minutes and seconds are all zero, so 0 h 0 min
            // 0 s 50 ms becomes 100 ms. Setting the spinner raises its ValueChanged again, which
            // finds 100 and passes.
            if (chart_update_interval_hour == 0 && chart_update_interval_min == 0 && chart_update_interval_sec == 0)
            {
                if (chart_update_interval_ms < CHART_UPDATE_INTERVAL_MIN)
                {
                    numericUpDown_ms.Value = CHART_UPDATE_INTERVAL_MIN;
                    chart_update_interval_ms = CHART_UPDATE_INTERVAL_MIN;
                }
            }
        }

        /// <summary>
        /// The solid green image appears only while the timer is off, which is when play can be
        /// used.
        /// </summary>
        private void pictureBox_play_MouseHover(object sender, EventArgs e)
        {
            bool dataRateTimer_state = dataRateTimer.Enabled;
            if (dataRateTimer_state == true)
            { }
            else
                pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        private void pictureBox_play_MouseLeave(object sender, EventArgs e)
        {
            // Leaving restores the light image only when play can be used; while running, play
            // keeps its grey image.
            bool dataRateTimer_state = dataRateTimer.Enabled;
            if (dataRateTimer_state == true)
            { }
            else
                pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        private void pictureBox_pause_MouseHover(object sender, EventArgs e)
        {
            // In PAUSED the timer is still on. Without this early return, hovering would swap the
            // pause image although pause is disabled.
            if (GraphState.PAUSED == graph_state) return;

            bool dataRateTimer_state = dataRateTimer.Enabled;
            if (dataRateTimer_state == false)
            { }
            else
                pictureBox_pause.Image = Easy_Power.Properties.Resources.button_pause_black_x48;
        }

        private void pictureBox_pause_MouseLeave(object sender, EventArgs e)
        {
            if (GraphState.PAUSED == graph_state) return;

            bool dataRateTimer_state = dataRateTimer.Enabled;
            if (dataRateTimer_state == false)
            { }
            else
                pictureBox_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;
        }

        private void pictureBox_stop_MouseHover(object sender, EventArgs e)
        {
            // Stop can be used while running and while paused, so the hover image changes in both
            // states.
            if (dataRateTimer.Enabled == true || GraphState.PAUSED == graph_state)
                pictureBox_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        private void pictureBox_stop_MouseLeave(object sender, EventArgs e)
        {
            // Leaving stop restores the light red image in the same two states; when stopped, the
            // solid grey image set elsewhere is kept.
            if (dataRateTimer.Enabled == true || GraphState.PAUSED == graph_state)
                pictureBox_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }

        /* ------------------------------
         *  - Save all data
         * ------------------------------ */
        private void button_save_data_Click(object sender, EventArgs e)
        {
            string strV = "";
            string strV_Actual = "";
            string strA = "";
            string strA_Actual = "";
            string strW = "";
            string strW_Actual = "";
            string strA_sink = "";
            string strW_sink = "";
            string strTime = "";
            string strData = "";

            try
            {
                // The actual-voltage list stands in for all lists, since they grow together sample
                // by sample.
                if (list_actual_V.Count == 0)
                {
                    // Shown when nothing has been sampled since the last reset, in which case no
                    // dialog opens.
                    MessageBox.Show(GlobalVar.language_graph_no_data_to_save);
                    return;
                }

                // Specify save location
                if (graph_data_path == "")
                    saveFileDialog_log.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                else
                    saveFileDialog_log.InitialDirectory = graph_data_path;

                // Clearing the name makes the dialog open without a previous file name.
                saveFileDialog_log.FileName = "";                

                // Create
                if (saveFileDialog_log.ShowDialog() == DialogResult.OK)
                {
                    Stream fileStream;
                    // OpenFile creates the chosen file, which is closed at once; the content is
                    // written later through a StreamWriter.
                    if ((fileStream = saveFileDialog_log.OpenFile()) != null)
                    {
                        fileStream.Close();
                    }
                    else
                        Debug.WriteLine("### SeqLog ### Create log file error!");

                    // Save data path
                    graph_data_path = Path.GetDirectoryName(saveFileDialog_log.FileName);
                    // The folder of the chosen file becomes the next starting folder and is saved
                    // under DATA_PATH.
                    graph_write_user_setting_to_ini_file(GraphSettingType.DATA_PATH);

                    // File.Create truncates an existing file, and the StreamWriter below opens it
                    // again for writing.
                    File.Create(saveFileDialog_log.FileName).Dispose();
                    string tmpHeader = "";
                    // In PSB mode the sink (EL) column comes before the source (PS) column for
                    // current and for power, the same order used when each row is built.
                    if (graph_psb_negative_support == true)
                        tmpHeader = "U set(V);I set(A)(EL);I set(A)(PS);P set(W)(EL);P set(W)(PS);U actual(V);I actual(A);P actual(W);Time";
                    else
                        tmpHeader = "U set(V);I set(A);P set(W);U actual(V);I actual(A);P actual(W);Time";
                    // Only a configured separator of "," replaces ";"; any other setting leaves
                    // the semicolons in place.
                    if (GlobalVar.config_separate_symbol == ",") tmpHeader = tmpHeader.Replace(";", ",");
                    // StreamWriter overwrites the file using its default UTF-8 encoding. The using
                    // block disposes it even if a row throws.
                    using (TextWriter writer = new StreamWriter(saveFileDialog_log.FileName))
                    {
                        writer.WriteLine(tmpHeader);
                        
                        // An empty line separates the header from the data rows.
                        writer.WriteLine("");

                        // Rows follow list order, oldest first, and cover every sample since the
                        // last reset, even when the chart buffer was trimmed.
                        for (int i = 0; i < list_actual_V.Count; i++)
                        {
                            strData = "";
                            // Get each data
                            strV = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, list_set_V[i]);
                            // Values are formatted with the device's nominal-based digit count,
                            // the same format the on-screen labels use.
                            strV_Actual = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, list_actual_V[i]);
                            strA = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, list_set_A[i]);
                            strA_Actual = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, list_actual_A[i]);
                            strW = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, list_set_W[i]);
                            strW_Actual = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, list_actual_W[i]);
                            if (graph_psb_negative_support == true)
                            {
                                strA_sink = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, list_set_A_sink[i]);
                                strW_sink = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, list_set_W_sink[i]);
                            }

                            // Optional unit suffixes: "A" is fixed text, while volts and watts use
                            // the language strings.
                            if (GlobalVar.config_unit_show == true)
                            { // For file easily to be read in MS Excel software
                                strV += GlobalVar.language_general_v;
                                strV_Actual += GlobalVar.language_general_v;
                                strA += "A";
                                strA_Actual += "A";
                                strW += GlobalVar.language_general_w;
                                strW_Actual += GlobalVar.language_general_w;
                                if (graph_psb_negative_support == true)
                                {
                                    strA_sink += "A";
                                    strW_sink += GlobalVar.language_general_w;
                                }
                            }
                            // HH:mm:ss.fff gives a 24-hour time with milliseconds and no date, so
                            // a run that crosses midnight continues from 00:00.
                            strTime = list_time[i].ToString("HH:mm:ss.fff");

                            // Use the configured decimal point
                            strV = strV.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                            strV_Actual = strV_Actual.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                            strA = strA.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                            strA_Actual = strA_Actual.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                            strW = strW.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                            strW_Actual = strW_Actual.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                            if (graph_psb_negative_support == true)
                            {
                                strA_sink = strA_sink.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                                strW_sink = strW_sink.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                            }
                            // The decimal-point swap also runs on the time text, whose
                            // milliseconds follow a '.' in the format above.
                            strTime = strTime.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                            // For PSB devices a row is set voltage, sink current, source current,
                            // sink power and source power, followed by the actual values and the
                            // time. For other devices the sink fields are left out.
                            strData += strV + ";";
                            if (graph_psb_negative_support == true) strData += strA_sink + ";";
                            strData += strA + ";";
                            if (graph_psb_negative_support == true) strData += strW_sink + ";";
                            strData += strW + ";";
                            strData += strV_Actual + ";";
                            strData += strA_Actual + ";";
                            strData += strW_Actual + ";";
                            strData += strTime;
                            // The row is assembled with ";" and converted in one step, following
                            // the same rule as the header.
                            if (GlobalVar.config_separate_symbol == ",") strData = strData.Replace(";", ",");
                            writer.WriteLine(strData);
                        }
                        writer.Close();
                    }
                }
            }
            catch
            {
                // Any failure while writing ends the export with only a debug line; the user sees
                // no message.
                Debug.WriteLine("### Graph Dynamic ### button_save_data_Click() exception!");
            }
        }

        /* ----- Right mouse menu ----- */
        private void item_background_black_Click(Object sender, EventArgs e)
        {
            // Changes the background and time-stamp colors together, saves the BACK_COLOR flag and
            // redraws.
            graph_color_background = 0x000000;
            graph_color_time_stamp = 0xFFFFFF;
            graph_back_ground_white = false;
            graph_write_user_setting_to_ini_file(GraphSettingType.BACK_COLOR);
            drawChart(winChartViewer1);
        }

        private void item_background_white_Click(Object sender, EventArgs e)
        {
            graph_color_background = 0xFFFFFF;
            graph_color_time_stamp = 0x000000;
            graph_back_ground_white = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.BACK_COLOR);
            drawChart(winChartViewer1);
        }

        private void item_select_color_actual_V_Click(Object sender, EventArgs e)
        {
            // Open color dialog
            ColorDialog colorDialog = new ColorDialog();
            // AllowFullOpen lets the user open the custom color section, and ShowHelp adds a Help
            // button to the dialog.
            colorDialog.AllowFullOpen = true;
            colorDialog.ShowHelp = true;

            // Preset color inside dialog
            colorDialog.Color = checkBox_actual_voltage.ForeColor;

            // If the user clicked OK in the dialog, use the selected color for the plot.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                checkBox_actual_voltage.ForeColor = colorDialog.Color;
                // ToArgb returns 0xAARRGGBB. Masking with 0x00FFFFFF drops the alpha byte and
                // leaves the 0xRRGGBB integer that ChartDirector uses, so opaque red 0xFFFF0000
                // becomes 0xFF0000.
                graph_color_actual_voltage = (int)colorDialog.Color.ToArgb() & 0x00FFFFFF;

                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_ACTUAL_V);
                drawChart(winChartViewer1);
            }
        }

        private void item_select_color_actual_A_Click(Object sender, EventArgs e)
        {
            // Open color dialog
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.ShowHelp = true;

            // Preset color inside dialog
            colorDialog.Color = checkBox_actual_current.ForeColor;

            // If the user clicked OK in the dialog, use the selected color for the plot.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                checkBox_actual_current.ForeColor = colorDialog.Color;
                graph_color_actual_current = (int)colorDialog.Color.ToArgb() & 0x00FFFFFF;

                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_ACTUAL_A);
                drawChart(winChartViewer1);
            }
        }

        private void item_select_color_actual_W_Click(Object sender, EventArgs e)
        {
            // Open color dialog
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.ShowHelp = true;

            // Preset color inside dialog
            colorDialog.Color = checkBox_actual_power.ForeColor;

            // If the user clicked OK in the dialog, use the selected color for the plot.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                checkBox_actual_power.ForeColor = colorDialog.Color;
                // Same pattern for actual power: the check box shows the new color at once, and
                // the plot shows it after the redraw.
                graph_color_actual_power = (int)colorDialog.Color.ToArgb() & 0x00FFFFFF;

                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_ACTUAL_W);
                drawChart(winChartViewer1);
            }
        }

        private void item_select_color_set_V_Click(Object sender, EventArgs e)
        {
            // Open color dialog
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.ShowHelp = true;

            // Preset color inside dialog
            colorDialog.Color = checkBox_set_voltage.ForeColor;

            // If the user clicked OK in the dialog, use the selected color for the plot.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                checkBox_set_voltage.ForeColor = colorDialog.Color;
                graph_color_set_voltage = (int)colorDialog.Color.ToArgb() & 0x00FFFFFF;

                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_SET_V);
                drawChart(winChartViewer1);
            }
        }

        private void item_select_color_set_A_Click(Object sender, EventArgs e)
        {
            // Open color dialog
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.ShowHelp = true;

            // Preset color inside dialog
            colorDialog.Color = checkBox_set_current.ForeColor;

            // If the user clicked OK in the dialog, use the selected color for the plot.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                checkBox_set_current.ForeColor = colorDialog.Color;
                graph_color_set_current = (int)colorDialog.Color.ToArgb() & 0x00FFFFFF;

                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_SET_A);
                drawChart(winChartViewer1);
            }
        }

        private void item_select_color_set_W_Click(Object sender, EventArgs e)
        {
            // Open color dialog
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.ShowHelp = true;

            // Preset color inside dialog
            colorDialog.Color = checkBox_set_power.ForeColor;

            // If the user clicked OK in the dialog, use the selected color for the plot.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                checkBox_set_power.ForeColor = colorDialog.Color;
                graph_color_set_power = (int)colorDialog.Color.ToArgb() & 0x00FFFFFF;

                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_SET_W);
                drawChart(winChartViewer1);
            }
        }

        private void item_auto_scale_y_Click(Object sender, EventArgs e)
        {
            // Toggles auto scale. drawChart then switches the viewer between horizontal-only and
            // two-direction zoom to match.
            if (graph_auto_scale_y == true) graph_auto_scale_y = false; else graph_auto_scale_y = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.AUTO_SCALE_EN);
            drawChart(winChartViewer1);
        }

        private void item_clear_plot_Click(Object sender, EventArgs e)
        {
            // Clears the arrays and statistics but not clear_data_before_running, so a running
            // graph keeps sampling into the emptied buffer.
            reset_graph_data();
            drawChart(winChartViewer1);
        }

        private void item_show_label_set_V_Click(Object sender, EventArgs e)
        {
            // Each label toggle flips its flag, saves it and redraws, so trackLineLabel sees the
            // new setting.
            if (graph_show_label_set_V == true) graph_show_label_set_V = false; else graph_show_label_set_V = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_SET_V);
            drawChart(winChartViewer1);
        }

        private void item_show_label_set_A_Click(Object sender, EventArgs e)
        {
            if (graph_show_label_set_A == true) graph_show_label_set_A = false; else graph_show_label_set_A = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_SET_A);
            drawChart(winChartViewer1);
        }

        private void item_show_label_set_W_Click(Object sender, EventArgs e)
        {
            if (graph_show_label_set_W == true) graph_show_label_set_W = false; else graph_show_label_set_W = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_SET_W);
            drawChart(winChartViewer1);
        }

        private void item_show_label_actual_V_Click(Object sender, EventArgs e)
        {
            if (graph_show_label_actual_V == true) graph_show_label_actual_V = false; else graph_show_label_actual_V = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_ACTUAL_V);
            drawChart(winChartViewer1);
        }

        private void item_show_label_actual_A_Click(Object sender, EventArgs e)
        {
            if (graph_show_label_actual_A == true) graph_show_label_actual_A = false; else graph_show_label_actual_A = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_ACTUAL_A);
            drawChart(winChartViewer1);
        }

        private void item_show_label_actual_W_Click(Object sender, EventArgs e)
        {
            if (graph_show_label_actual_W == true) graph_show_label_actual_W = false; else graph_show_label_actual_W = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_ACTUAL_W);
            drawChart(winChartViewer1);
        }

        private void item_actual_V_line_Click(Object sender, EventArgs e)
        {
            // Plot-type handlers store the GraphPlotType number, save it and redraw. drawChart
            // then builds a line, scatter or spline layer for that series.
            graph_plot_type_actual_V = (int)GraphPlotType.LINE;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_V);
            drawChart(winChartViewer1);
        }

        private void item_actual_V_dot_Click(Object sender, EventArgs e)
        {
            graph_plot_type_actual_V = (int)GraphPlotType.DOT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_V);
            drawChart(winChartViewer1);
        }

        private void item_actual_V_curve_fit_Click(Object sender, EventArgs e)
        {
            graph_plot_type_actual_V = (int)GraphPlotType.CURVE_FIT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_V);
            drawChart(winChartViewer1);
        }

        private void item_actual_A_line_Click(Object sender, EventArgs e)
        {
            graph_plot_type_actual_A = (int)GraphPlotType.LINE;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_A);
            drawChart(winChartViewer1);
        }

        private void item_actual_A_dot_Click(Object sender, EventArgs e)
        {
            graph_plot_type_actual_A = (int)GraphPlotType.DOT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_A);
            drawChart(winChartViewer1);
        }

        private void item_actual_A_curve_fit_Click(Object sender, EventArgs e)
        {
            graph_plot_type_actual_A = (int)GraphPlotType.CURVE_FIT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_A);
            drawChart(winChartViewer1);
        }

        private void item_actual_W_line_Click(Object sender, EventArgs e)
        {
            graph_plot_type_actual_W = (int)GraphPlotType.LINE;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_W);
            drawChart(winChartViewer1);
        }

        private void item_actual_W_dot_Click(Object sender, EventArgs e)
        {
            graph_plot_type_actual_W = (int)GraphPlotType.DOT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_W);
            drawChart(winChartViewer1);
        }

        private void item_actual_W_curve_fit_Click(Object sender, EventArgs e)
        {
            graph_plot_type_actual_W = (int)GraphPlotType.CURVE_FIT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_W);
            drawChart(winChartViewer1);
        }

        private void item_set_V_line_Click(Object sender, EventArgs e)
        {
            // The set-value series offer the same three styles as the actual series.
            graph_plot_type_set_V = (int)GraphPlotType.LINE;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_V);
            drawChart(winChartViewer1);
        }

        private void item_set_V_dot_Click(Object sender, EventArgs e)
        {
            graph_plot_type_set_V = (int)GraphPlotType.DOT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_V);
            drawChart(winChartViewer1);
        }

        private void item_set_V_curve_fit_Click(Object sender, EventArgs e)
        {
            graph_plot_type_set_V = (int)GraphPlotType.CURVE_FIT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_V);
            drawChart(winChartViewer1);
        }

        private void item_set_A_line_Click(Object sender, EventArgs e)
        {
            graph_plot_type_set_A = (int)GraphPlotType.LINE;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_A);
            drawChart(winChartViewer1);
        }

        private void item_set_A_dot_Click(Object sender, EventArgs e)
        {
            graph_plot_type_set_A = (int)GraphPlotType.DOT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_A);
            drawChart(winChartViewer1);
        }

        private void item_set_A_curve_fit_Click(Object sender, EventArgs e)
        {
            graph_plot_type_set_A = (int)GraphPlotType.CURVE_FIT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_A);
            drawChart(winChartViewer1);
        }

        private void item_set_W_line_Click(Object sender, EventArgs e)
        {
            graph_plot_type_set_W = (int)GraphPlotType.LINE;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_W);
            drawChart(winChartViewer1);
        }

        private void item_set_W_dot_Click(Object sender, EventArgs e)
        {
            graph_plot_type_set_W = (int)GraphPlotType.DOT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_W);
            drawChart(winChartViewer1);
        }

        private void item_set_W_curve_fit_Click(Object sender, EventArgs e)
        {
            graph_plot_type_set_W = (int)GraphPlotType.CURVE_FIT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_W);
            drawChart(winChartViewer1);
        }

        // Shows the context menu when the chart is right-clicked.
        private void winChartViewer1_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // The menu is rebuilt on every right click, so the check marks reflect the current
                // flags. Handlers are attached to the new items each time.
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    ContextMenuStrip menu = new ContextMenuStrip();

                    ToolStripMenuItem item_auto_scale_y = new ToolStripMenuItem(GlobalVar.language_graph_auto_scale_y);
                    item_auto_scale_y.Click += new System.EventHandler(item_auto_scale_y_Click);
                    // The auto scale item is checked while automatic y scaling is on.
                    if (graph_auto_scale_y == true) item_auto_scale_y.Checked = true;
                    menu.Items.Add(item_auto_scale_y);

                    // Clear plot has no check state; it resets the data at once.
                    ToolStripMenuItem item_clear_plot = new ToolStripMenuItem(GlobalVar.language_graph_clear_plot);
                    item_clear_plot.Click += new System.EventHandler(item_clear_plot_Click);
                    menu.Items.Add(item_clear_plot);

                    ToolStripMenuItem item_background_color = new ToolStripMenuItem(GlobalVar.language_graph_select_back_color);
                    ToolStripMenuItem item_background_black = new ToolStripMenuItem() { Text = GlobalVar.language_graph_black };
                    ToolStripMenuItem item_background_white = new ToolStripMenuItem() { Text = GlobalVar.language_graph_white };
                    item_background_color.DropDownItems.Add(item_background_black);
                    item_background_color.DropDownItems.Add(item_background_white);
                    item_background_black.Click += new System.EventHandler(item_background_black_Click);
                    item_background_white.Click += new System.EventHandler(item_background_white_Click);
                    // Exactly one of the two background items is checked, mirroring
                    // graph_back_ground_white.
                    if (graph_back_ground_white == true)
                        item_background_white.Checked = true;
                    else
                        item_background_black.Checked = true;
                    menu.Items.Add(item_background_color);

                    ToolStripMenuItem item_select_color = new ToolStripMenuItem(GlobalVar.language_graph_select_plot_color);

                    // The color choices cover the six source series; the sink series have no
                    // entries here.
                    ToolStripMenuItem item_select_color_actual_V = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_voltage };
                    ToolStripMenuItem item_select_color_actual_A = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_current };
                    ToolStripMenuItem item_select_color_actual_W = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_power };
                    ToolStripMenuItem item_select_color_set_V = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_voltage };
                    ToolStripMenuItem item_select_color_set_A = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_current };
                    ToolStripMenuItem item_select_color_set_W = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_power };

                    item_select_color.DropDownItems.Add(item_select_color_actual_V);
                    item_select_color.DropDownItems.Add(item_select_color_actual_A);
                    item_select_color.DropDownItems.Add(item_select_color_actual_W);
                    item_select_color.DropDownItems.Add(item_select_color_set_V);
                    item_select_color.DropDownItems.Add(item_select_color_set_A);
                    item_select_color.DropDownItems.Add(item_select_color_set_W);

                    item_select_color_actual_V.Click += new System.EventHandler(item_select_color_actual_V_Click);
                    item_select_color_actual_A.Click += new System.EventHandler(item_select_color_actual_A_Click);
                    item_select_color_actual_W.Click += new System.EventHandler(item_select_color_actual_W_Click);
                    item_select_color_set_V.Click += new System.EventHandler(item_select_color_set_V_Click);
                    item_select_color_set_A.Click += new System.EventHandler(item_select_color_set_A_Click);
                    item_select_color_set_W.Click += new System.EventHandler(item_select_color_set_W_Click);

                    menu.Items.Add(item_select_color);


                    // Show value labels offers one toggle per source series.
                    ToolStripMenuItem item_show_label = new ToolStripMenuItem(GlobalVar.language_graph_show_current_value);

                    ToolStripMenuItem item_show_label_actual_V = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_voltage };
                    ToolStripMenuItem item_show_label_actual_A = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_current };
                    ToolStripMenuItem item_show_label_actual_W = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_power };
                    ToolStripMenuItem item_show_label_set_V = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_voltage };
                    ToolStripMenuItem item_show_label_set_A = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_current };
                    ToolStripMenuItem item_show_label_set_W = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_power };

                    item_show_label.DropDownItems.Add(item_show_label_actual_V);
                    item_show_label.DropDownItems.Add(item_show_label_actual_A);
                    item_show_label.DropDownItems.Add(item_show_label_actual_W);
                    item_show_label.DropDownItems.Add(item_show_label_set_V);
                    item_show_label.DropDownItems.Add(item_show_label_set_A);
                    item_show_label.DropDownItems.Add(item_show_label_set_W);

                    item_show_label_actual_V.Click += new System.EventHandler(item_show_label_actual_V_Click);
                    item_show_label_actual_A.Click += new System.EventHandler(item_show_label_actual_A_Click);
                    item_show_label_actual_W.Click += new System.EventHandler(item_show_label_actual_W_Click);
                    item_show_label_set_V.Click += new System.EventHandler(item_show_label_set_V_Click);
                    item_show_label_set_A.Click += new System.EventHandler(item_show_label_set_A_Click);
                    item_show_label_set_W.Click += new System.EventHandler(item_show_label_set_W_Click);

                    // Check marks show which series currently draw a value label.
                    if (graph_show_label_actual_V == true) item_show_label_actual_V.Checked = true;
                    if (graph_show_label_actual_A == true) item_show_label_actual_A.Checked = true;
                    if (graph_show_label_actual_W == true) item_show_label_actual_W.Checked = true;
                    if (graph_show_label_set_V == true) item_show_label_set_V.Checked = true;
                    if (graph_show_label_set_A == true) item_show_label_set_A.Checked = true;
                    if (graph_show_label_set_W == true) item_show_label_set_W.Checked = true;

                    menu.Items.Add(item_show_label);


                    // The plot type submenu lists each series, and each series item opens a second
                    // level with line, dot and curve fit.
                    ToolStripMenuItem item_select_plot_type = new ToolStripMenuItem(GlobalVar.language_graph_select_plot_type);

                    ToolStripMenuItem item_plot_type_actual_V = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_voltage };
                    ToolStripMenuItem item_plot_type_actual_A = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_current };
                    ToolStripMenuItem item_plot_type_actual_W = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_power };
                    ToolStripMenuItem item_plot_type_set_V = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_voltage };
                    ToolStripMenuItem item_plot_type_set_A = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_current };
                    ToolStripMenuItem item_plot_type_set_W = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_power };

                    item_select_plot_type.DropDownItems.Add(item_plot_type_actual_V);
                    item_select_plot_type.DropDownItems.Add(item_plot_type_actual_A);
                    item_select_plot_type.DropDownItems.Add(item_plot_type_actual_W);
                    item_select_plot_type.DropDownItems.Add(item_plot_type_set_V);
                    item_select_plot_type.DropDownItems.Add(item_plot_type_set_A);
                    item_select_plot_type.DropDownItems.Add(item_plot_type_set_W);

                    // Each series gets its own three style items with shared icons; their handlers
                    // differ only in which series they change.
                    ToolStripMenuItem item_plot_type_actual_V1 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_line };
                    ToolStripMenuItem item_plot_type_actual_V2 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_dot };
                    ToolStripMenuItem item_plot_type_actual_V3 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_curve_fit };
                    item_plot_type_actual_V1.Image = Easy_Power.Properties.Resources.Line_Data_WIN;
                    item_plot_type_actual_V2.Image = Easy_Power.Properties.Resources.Dots_Data_WIN;
                    item_plot_type_actual_V3.Image = Easy_Power.Properties.Resources.Curved_Data_WIN;
                    item_plot_type_actual_V.DropDownItems.Add(item_plot_type_actual_V1);
                    item_plot_type_actual_V.DropDownItems.Add(item_plot_type_actual_V2);
                    item_plot_type_actual_V.DropDownItems.Add(item_plot_type_actual_V3);
                    item_plot_type_actual_V1.Click += new System.EventHandler(item_actual_V_line_Click);
                    item_plot_type_actual_V2.Click += new System.EventHandler(item_actual_V_dot_Click);
                    item_plot_type_actual_V3.Click += new System.EventHandler(item_actual_V_curve_fit_Click);

                    ToolStripMenuItem item_plot_type_actual_A1 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_line };
                    ToolStripMenuItem item_plot_type_actual_A2 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_dot };
                    ToolStripMenuItem item_plot_type_actual_A3 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_curve_fit };
                    item_plot_type_actual_A1.Image = Easy_Power.Properties.Resources.Line_Data_WIN;
                    item_plot_type_actual_A2.Image = Easy_Power.Properties.Resources.Dots_Data_WIN;
                    item_plot_type_actual_A3.Image = Easy_Power.Properties.Resources.Curved_Data_WIN;
                    item_plot_type_actual_A.DropDownItems.Add(item_plot_type_actual_A1);
                    item_plot_type_actual_A.DropDownItems.Add(item_plot_type_actual_A2);
                    item_plot_type_actual_A.DropDownItems.Add(item_plot_type_actual_A3);
                    item_plot_type_actual_A1.Click += new System.EventHandler(item_actual_A_line_Click);
                    item_plot_type_actual_A2.Click += new System.EventHandler(item_actual_A_dot_Click);
                    item_plot_type_actual_A3.Click += new System.EventHandler(item_actual_A_curve_fit_Click);

                    ToolStripMenuItem item_plot_type_actual_W1 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_line };
                    ToolStripMenuItem item_plot_type_actual_W2 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_dot };
                    ToolStripMenuItem item_plot_type_actual_W3 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_curve_fit };
                    item_plot_type_actual_W1.Image = Easy_Power.Properties.Resources.Line_Data_WIN;
                    item_plot_type_actual_W2.Image = Easy_Power.Properties.Resources.Dots_Data_WIN;
                    item_plot_type_actual_W3.Image = Easy_Power.Properties.Resources.Curved_Data_WIN;
                    item_plot_type_actual_W.DropDownItems.Add(item_plot_type_actual_W1);
                    item_plot_type_actual_W.DropDownItems.Add(item_plot_type_actual_W2);
                    item_plot_type_actual_W.DropDownItems.Add(item_plot_type_actual_W3);
                    item_plot_type_actual_W1.Click += new System.EventHandler(item_actual_W_line_Click);
                    item_plot_type_actual_W2.Click += new System.EventHandler(item_actual_W_dot_Click);
                    item_plot_type_actual_W3.Click += new System.EventHandler(item_actual_W_curve_fit_Click);

                    ToolStripMenuItem item_plot_type_set_V1 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_line };
                    ToolStripMenuItem item_plot_type_set_V2 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_dot };
                    ToolStripMenuItem item_plot_type_set_V3 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_curve_fit };
                    item_plot_type_set_V1.Image = Easy_Power.Properties.Resources.Line_Data_WIN;
                    item_plot_type_set_V2.Image = Easy_Power.Properties.Resources.Dots_Data_WIN;
                    item_plot_type_set_V3.Image = Easy_Power.Properties.Resources.Curved_Data_WIN;
                    item_plot_type_set_V.DropDownItems.Add(item_plot_type_set_V1);
                    item_plot_type_set_V.DropDownItems.Add(item_plot_type_set_V2);
                    item_plot_type_set_V.DropDownItems.Add(item_plot_type_set_V3);
                    item_plot_type_set_V1.Click += new System.EventHandler(item_set_V_line_Click);
                    item_plot_type_set_V2.Click += new System.EventHandler(item_set_V_dot_Click);
                    item_plot_type_set_V3.Click += new System.EventHandler(item_set_V_curve_fit_Click);

                    ToolStripMenuItem item_plot_type_set_A1 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_line };
                    ToolStripMenuItem item_plot_type_set_A2 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_dot };
                    ToolStripMenuItem item_plot_type_set_A3 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_curve_fit };
                    item_plot_type_set_A1.Image = Easy_Power.Properties.Resources.Line_Data_WIN;
                    item_plot_type_set_A2.Image = Easy_Power.Properties.Resources.Dots_Data_WIN;
                    item_plot_type_set_A3.Image = Easy_Power.Properties.Resources.Curved_Data_WIN;
                    item_plot_type_set_A.DropDownItems.Add(item_plot_type_set_A1);
                    item_plot_type_set_A.DropDownItems.Add(item_plot_type_set_A2);
                    item_plot_type_set_A.DropDownItems.Add(item_plot_type_set_A3);
                    item_plot_type_set_A1.Click += new System.EventHandler(item_set_A_line_Click);
                    item_plot_type_set_A2.Click += new System.EventHandler(item_set_A_dot_Click);
                    item_plot_type_set_A3.Click += new System.EventHandler(item_set_A_curve_fit_Click);


                    ToolStripMenuItem item_plot_type_set_W1 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_line };
                    ToolStripMenuItem item_plot_type_set_W2 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_dot };
                    ToolStripMenuItem item_plot_type_set_W3 = new ToolStripMenuItem() { Text = GlobalVar.language_graph_curve_fit };
                    item_plot_type_set_W1.Image = Easy_Power.Properties.Resources.Line_Data_WIN;
                    item_plot_type_set_W2.Image = Easy_Power.Properties.Resources.Dots_Data_WIN;
                    item_plot_type_set_W3.Image = Easy_Power.Properties.Resources.Curved_Data_WIN;
                    item_plot_type_set_W.DropDownItems.Add(item_plot_type_set_W1);
                    item_plot_type_set_W.DropDownItems.Add(item_plot_type_set_W2);
                    item_plot_type_set_W.DropDownItems.Add(item_plot_type_set_W3);
                    item_plot_type_set_W1.Click += new System.EventHandler(item_set_W_line_Click);
                    item_plot_type_set_W2.Click += new System.EventHandler(item_set_W_dot_Click);
                    item_plot_type_set_W3.Click += new System.EventHandler(item_set_W_curve_fit_Click);

                    menu.Items.Add(item_select_plot_type);

                    // Control.MousePosition is in screen coordinates, and PointToClient converts
                    // it so the menu opens at the cursor relative to this form.
                    menu.Show(this, this.PointToClient(Control.MousePosition));
                }
            }
            catch
            {
                Debug.WriteLine("### Graph Dynamic ### winChartViewer1_MouseUp() exception!");
            }
        }

        private void Graph_Dynamic_SizeChanged(object sender, EventArgs e)
        {
            // Only flags the resize. timer_track_line_Tick redraws on its next tick, so a burst of
            // size changes leads to at most one redraw per 300 ms.
            event_SizeChanged = true;
        }

        private void graph_relocate_items_with_form_size()
        {
            try
            {
                // Moves the bottom controls down by the height change and widens the scroll bar by
                // the width change. A form 100 px wider and 50 px taller gives a scroll bar 100 px
                // wider, with every listed control 50 px lower than at load. X positions are left
                // as they are.
                int curr_width = Size.Width;
                int curr_height = Size.Height;
                int gap_width = curr_width - init_form_width;
                int gap_height = curr_height - init_form_height;

                hScrollBar1.Width = init_scroll_bar_width + gap_width;
                hScrollBar1.Location = new Point(hScrollBar1.Location.X, init_scroll_bar_locationY + gap_height);
                pointerPB.Location = new Point(pointerPB.Location.X, init_drag_button_locationY + gap_height);
                zoomInPB.Location = new Point(zoomInPB.Location.X, init_drag_button_locationY + gap_height);
                zoomOutPB.Location = new Point(zoomOutPB.Location.X, init_drag_button_locationY + gap_height);
                pictureBox_play.Location = new Point(pictureBox_play.Location.X, init_play_button_locationY + gap_height);
                pictureBox_pause.Location = new Point(pictureBox_pause.Location.X, init_play_button_locationY + gap_height);
                pictureBox_stop.Location = new Point(pictureBox_stop.Location.X, init_play_button_locationY + gap_height);
                label_start.Location = new Point(label_start.Location.X, init_start_label_locationY + gap_height);
                label_pause.Location = new Point(label_pause.Location.X, init_start_label_locationY + gap_height);
                label_stop.Location = new Point(label_stop.Location.X, init_start_label_locationY + gap_height);
                savePB.Location = new Point(savePB.Location.X, init_save_button_locationY + gap_height);
                button_save_data.Location = new Point(button_save_data.Location.X, init_save_button_locationY + gap_height);
            }
            catch
            {
                Debug.WriteLine("### Graph_Dynamic #### graph_relocate_items_with_form_size() exception!");
            }
        }

        /* ----- Graph event handler ----- */
        // Func, START -> CLEAR PLOT -> REAL PLAY
        private void graph_start_stop_pause_handler()
        {
            try
            {
                // Transition table: STOPPED accepts only USER_START. RUNNING accepts pause, stop,
                // threshold and device error, and the last three all stop. PAUSED accepts start
                // and stop. Any other pair only writes a debug line, so a threshold or disconnect
                // reported while paused does not stop the timer.
                switch (graph_state)
                {
                    case GraphState.STOPPED:
                        switch (graph_event)
                        {
                            // Only a start leaves STOPPED.
                            case GraphEvent.USER_START:
                                graph_start_handler();
                                break;
                            default:
                                Debug.WriteLine("### Graph_Dynamic ### Graph state STOPPED event error!");
                                break;
                        }
                        break;
                    case GraphState.RUNNING:
                        switch (graph_event)
                        {
                            case GraphEvent.USER_PAUSE:
                                graph_pause_handler();
                                break;
                            case GraphEvent.USER_STOP:
                                graph_stop_handler();
                                break;
                            case GraphEvent.THRESHOLD_TRIGGER:
                                graph_stop_handler();
                                // The modal message appears after the timer is stopped, so no
                                // samples pile up while it is open.
                                MessageBox.Show(GlobalVar.language_graph_stop_by_threshold);
                                break;
                            case GraphEvent.DEVICE_ERROR:
                                graph_stop_handler();
                                break;
                            default:
                                Debug.WriteLine("### Graph_Dynamic ### Graph state RUNNING event error!");
                                break;
                        }
                        break;
                    case GraphState.PAUSED:
                        switch (graph_event)
                        {
                            // Resuming from pause goes through graph_start_handler, which skips
                            // the reset because clear_data_before_running is still false.
                            case GraphEvent.USER_START:
                                graph_start_handler();
                                break;
                            case GraphEvent.USER_STOP:
                                graph_stop_handler();
                                break;
                            default:
                                Debug.WriteLine("### Graph_Dynamic ### Graph state PAUSED event error!");
                                break;
                        }
                        break;
                    default:
                        Debug.WriteLine("### Graph_Dynamic ### Graph state error!");
                        break;
                }

                // PAUSED needs its own button layout, because the timer is still on and would
                // otherwise produce the running layout.
                if (GraphState.PAUSED == graph_state)
                    graph_pause_set_button_textbox_enable();
                else
                    graph_set_button_textbox_enable();
            }
            catch
            {
                Debug.WriteLine("### Graph_Dynamic #### graph_start_stop_pause_handler() exception!");
            }

        }

        private void graph_start_handler()
        {
            // Data are reset only on the first start after a stop, so resuming from pause keeps
            // them.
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
            // Marks the next start to clear the data; what is on screen stays available for
            // viewing and export.
            dataRateTimer.Stop();
            clear_data_before_running = true;
            graph_state = GraphState.STOPPED;
        }

        private void graph_pause_handler()
        {
            // Pause leaves dataRateTimer running, so samples keep arriving; only the state
            // changes.
            graph_state = GraphState.PAUSED;
        }

        private void graph_pause_set_button_textbox_enable()
        {
            // Enable play & stop button
            pictureBox_play.Enabled = true;
            // In PAUSED, play resumes and stop ends the run, pause is greyed out and export is
            // allowed.
            pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
            pictureBox_pause.Enabled = false;
            pictureBox_pause.Image = Easy_Power.Properties.Resources.button_pause_grey_x48;
            pictureBox_stop.Enabled = true;
            pictureBox_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;

            // Enable save data button
            button_save_data.Enabled = true;
        }

        private void graph_set_button_textbox_enable()
        {
            try
            {
                // Same layout rules as set_button_enable_and_image, wrapped in a try block.
                bool timer_state = dataRateTimer.Enabled;
                if (timer_state == true)
                {
                    // Enable pause & stop button
                    pictureBox_play.Enabled = false;
                    pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                    pictureBox_pause.Enabled = true;
                    pictureBox_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;
                    pictureBox_stop.Enabled = true;
                    pictureBox_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;

                    // Disable save data button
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

                    // Enable save data button
                    button_save_data.Enabled = true;
                }
            }
            catch
            {
                Debug.WriteLine("### Graph_Dynamic #### graph_set_button_textbox_enable() exception!");
            }
        }

        // Tool tips
        private void groupBox3_MouseHover(object sender, EventArgs e)
        {

        }

        private void checkBox_trigger_voltage_MouseHover(object sender, EventArgs e)
        {

        }

        private void checkBox_trigger_current_MouseHover(object sender, EventArgs e)
        {

        }

        private void checkBox_trigger_power_MouseHover(object sender, EventArgs e)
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

        private void drawChart(WinChartViewer viewer)
        {
            try
            {
                /* ----- Avoid redundant calling ----- */
                if (graph_is_drawing_now == true) return;
                // Returns at once when a draw is already under way further up the call stack, and
                // sets the guard for the rest of this run.
                graph_is_drawing_now = true;

                //////////////////////////////////////////////////////////////////////////
                // Get the start date and end date that are visible on the chart.
                //////////////////////////////////////////////////////////////////////////
                DateTime viewPortStartDate = Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft));
                // Viewport edges are ratios of the full x range. getValueAtViewPort turns them
                // into chart time, and NTime turns that into DateTime.
                DateTime viewPortEndDate = Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft + viewer.ViewPortWidth));

                //////////////////////////////////////////////////////////////////////////
                // Extract the part of the data arrays that are visible.
                //////////////////////////////////////////////////////////////////////////
                DateTime[] viewPortTimeStamps = null;
                double[] viewPortDataSeriesVoltageSet = null;
                double[] viewPortDataSeriesCurrentSet = null;
                double[] viewPortDataSeriesPowerSet = null;
                double[] viewPortDataSeriesVoltageActual = null;
                double[] viewPortDataSeriesCurrentActual = null;
                double[] viewPortDataSeriesPowerActual = null;
                double[] viewPortDataSeriesCurrentSet_sink = null;
                double[] viewPortDataSeriesPowerSet_sink = null;

                // With no samples every slice stays null, and only the empty axes are drawn.
                if (currentIndex > 0)
                {
                    // Get the array indexes that corresponds to the visible start and end dates
                    int startIndex = (int)Math.Floor(Chart.bSearch2(timeStamps, 0, currentIndex, viewPortStartDate));
                    // bSearch2 returns a fractional index. Flooring the start and ceiling the end
                    // keeps one point beyond each edge, so lines reach the plot border. For 3.4
                    // and 10.2 this gives indexes 3 to 11, which is 9 points.
                    int endIndex = (int)Math.Ceiling(Chart.bSearch2(timeStamps, 0, currentIndex, viewPortEndDate));
                    int noOfPoints = endIndex - startIndex + 1;

                    // Extract the visible part of the data arrays
                    {
                        // arraySlice copies noOfPoints entries starting at startIndex. Time stamps
                        // are sliced whenever there is data, because every layer needs them.
                        viewPortTimeStamps = (DateTime[])(object)Chart.arraySlice(timeStamps, startIndex, noOfPoints);
                        // Hidden series are not sliced, and their arrays stay null.
                        if (show_set_voltage == true)
                            viewPortDataSeriesVoltageSet = (double[])(object)Chart.arraySlice(dataSeriesVoltageSet, startIndex, noOfPoints);
                        if (show_set_current == true)
                            viewPortDataSeriesCurrentSet = (double[])(object)Chart.arraySlice(dataSeriesCurrentSet, startIndex, noOfPoints);
                        if (show_set_power == true)
                            viewPortDataSeriesPowerSet = (double[])(object)Chart.arraySlice(dataSeriesPowerSet, startIndex, noOfPoints);
                        if (show_actual_voltage == true)
                            viewPortDataSeriesVoltageActual = (double[])(object)Chart.arraySlice(dataSeriesVoltageActual, startIndex, noOfPoints);
                        if (show_actual_current == true)
                            viewPortDataSeriesCurrentActual = (double[])(object)Chart.arraySlice(dataSeriesCurrentActual, startIndex, noOfPoints);
                        if (show_actual_power == true)
                            viewPortDataSeriesPowerActual = (double[])(object)Chart.arraySlice(dataSeriesPowerActual, startIndex, noOfPoints);
                        if (graph_psb_negative_support == true)
                        {
                            if (show_set_current_sink == true)
                                viewPortDataSeriesCurrentSet_sink = (double[])(object)Chart.arraySlice(dataSeriesCurrentSet_sink, startIndex, noOfPoints);
                            if (show_set_power_sink == true)
                                viewPortDataSeriesPowerSet_sink = (double[])(object)Chart.arraySlice(dataSeriesPowerSet_sink, startIndex, noOfPoints);
                        }
                    }
                }

                //////////////////////////////////////////////////////////////////////////
                // Create the chart for the visible data range using XYChart
                //////////////////////////////////////////////////////////////////////////
                int chart_width = CHART_WIDTH;
                int chart_height = CHART_HEIGHT;
                // The chart image is CHART_WIDTH by CHART_HEIGHT, 820 by 360 pixels.
                XYChart c = new XYChart(chart_width, chart_height);

                // Set the plot area with the selected background color and dark grey grid lines. Set
                // clipping mode to clip the data lines to the plot area.
                c.setPlotArea(95, 25, c.getWidth() - 285, c.getHeight() - 80, graph_color_background, -1, 0x333333, 0x333333, 0x333333);

                // With the 820 x 360 chart, the plot area starts at (95, 25) and is 535 by 280
                // pixels, which leaves 190 pixels on the right for the current and power axes. A
                // white background uses the default palette; any other color uses the
                // white-on-black palette.
                if (graph_color_background == 0xFFFFFF)
                    c.setColors(Chart.defaultPalette);
                else
                    c.setColors(Chart.whiteOnBlackPalette);
                // Clipping keeps lines and symbols inside the plot area when the view is zoomed.
                c.setClipping();

                // x-axis color
                c.xAxis().setColors(graph_color_time_stamp);
                // x-axis label color
                c.xAxis().setLabelStyle("Arial", 10, graph_color_time_stamp);

                // Each data set is plotted in its own layer.
                LineLayer actual_voltage_layer = null;
                LineLayer actual_current_layer = null;
                LineLayer actual_power_layer = null;
                LineLayer set_voltage_layer = null;
                LineLayer set_current_layer = null;
                LineLayer set_power_layer = null;
                LineLayer set_current_sink_layer = null;
                LineLayer set_power_sink_layer = null;

                // Add an extra axis on the right for power
                Axis a2 = c.addAxis(Chart.Right, 60);

                // The first y-axis on the left is used for voltage.
                c.yAxis().setColors(Chart.Transparent);
                // y-axis label color
                c.yAxis().setLabelStyle("Arial", 10);
                // An axis title is blanked when none of its series are shown, while the axis
                // itself stays.
                if (show_actual_voltage == false && show_set_voltage == false)
                    // y-axis title color
                    c.yAxis().setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                else
                    c.yAxis().setTitle(graph_voltage_title, "Arial Bold", 10, graph_color_time_stamp);

                // For PSB devices the sink series are part of the checks, so the current or power
                // title stays as long as any of its three series is shown.
                if (graph_psb_negative_support == true)
                {
                    // The second y-axis on the right is used for current.
                    c.yAxis2().setColors(Chart.Transparent);
                    // y-axis label color
                    c.yAxis2().setLabelStyle("Arial", 10);
                    if (show_actual_current == false && show_set_current == false && show_set_current_sink == false)
                        // y-axis title color
                        c.yAxis2().setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                    else
                        c.yAxis2().setTitle(graph_current_title, "Arial Bold", 10, graph_color_time_stamp);

                    // The extra axis is used for power.
                    a2.setColors(Chart.Transparent);
                    a2.setLabelStyle("Arial", 10);
                    if (show_actual_power == false && show_set_power == false && show_set_power_sink == false)
                        a2.setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                    else
                        a2.setTitle(graph_power_title, "Arial Bold", 10, graph_color_time_stamp);
                }
                else
                {
                    // The second y-axis on the right is used for current.
                    c.yAxis2().setColors(Chart.Transparent);
                    c.yAxis2().setLabelStyle("Arial", 10);
                    if (show_actual_current == false && show_set_current == false)
                        c.yAxis2().setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                    else
                        c.yAxis2().setTitle(graph_current_title, "Arial Bold", 10, graph_color_time_stamp);

                    // The extra axis is used for power.
                    a2.setColors(Chart.Transparent);
                    a2.setLabelStyle("Arial", 10);
                    if (show_actual_power == false && show_set_power == false)
                        a2.setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                    else
                        a2.setTitle(graph_power_title, "Arial Bold", 10, graph_color_time_stamp);
                }

                // Add preset_V line plot
                if (show_set_voltage == true)
                {
                    // LINE uses fast line mode with width 2. DOT adds a scatter layer with no x
                    // data here, because setXData below supplies it. CURVE_FIT draws a spline of
                    // width 2.
                    switch (graph_plot_type_set_V)
                    {
                        case (int)GraphPlotType.LINE:
                            set_voltage_layer = c.addLineLayer(viewPortDataSeriesVoltageSet, graph_color_set_voltage, layer_data_name_preset_V);
                            set_voltage_layer.setLineWidth(2);
                            set_voltage_layer.setFastLineMode();
                            break;
                        case (int)GraphPlotType.DOT:
                            set_voltage_layer = c.addScatterLayer(null, viewPortDataSeriesVoltageSet, layer_data_name_preset_V, 2, GRAPH_SCALE_MAXIMUM, graph_color_set_voltage);
                            break;
                        case (int)GraphPlotType.CURVE_FIT:
                            set_voltage_layer = c.addSplineLayer(viewPortDataSeriesVoltageSet, graph_color_set_voltage, layer_data_name_preset_V);
                            set_voltage_layer.setLineWidth(2);
                            break;
                        default:
                            Debug.WriteLine("### Graph_Dynamic ### graph_set_V_plot_type Error");
                            break;
                    }

                    // Every layer takes its x values from the same sliced time stamps, so all
                    // series line up in time.
                    set_voltage_layer.setXData(viewPortTimeStamps);
                }

                // Add preset_A line plot
                if (show_set_current == true)
                {
                    // Set current offers the same three styles as set voltage; only the data,
                    // color and name differ.
                    switch (graph_plot_type_set_A)
                    {
                        case (int)GraphPlotType.LINE:
                            set_current_layer = c.addLineLayer(viewPortDataSeriesCurrentSet, graph_color_set_current, layer_data_name_preset_A);
                            set_current_layer.setLineWidth(2);
                            set_current_layer.setFastLineMode();
                            break;
                        case (int)GraphPlotType.DOT:
                            set_current_layer = c.addScatterLayer(null, viewPortDataSeriesCurrentSet, layer_data_name_preset_A, 2, GRAPH_SCALE_MAXIMUM, graph_color_set_current);
                            break;
                        case (int)GraphPlotType.CURVE_FIT:
                            set_current_layer = c.addSplineLayer(viewPortDataSeriesCurrentSet, graph_color_set_current, layer_data_name_preset_A);
                            set_current_layer.setLineWidth(2);
                            break;
                        default:
                            Debug.WriteLine("### Graph_Dynamic ### graph_set_A_plot_type Error");
                            break;
                    }

                    set_current_layer.setXData(viewPortTimeStamps);
                    // Current series use the right-hand y axis and power series use the extra axis
                    // a2, while voltage keeps the left axis.
                    set_current_layer.setUseYAxis2();
                }

                // Add preset_W line plot
                if (show_set_power == true)
                {
                    switch (graph_plot_type_set_W)
                    {
                        case (int)GraphPlotType.LINE:
                            set_power_layer = c.addLineLayer(viewPortDataSeriesPowerSet, graph_color_set_power, layer_data_name_preset_W);
                            set_power_layer.setLineWidth(2);
                            set_power_layer.setFastLineMode();
                            break;
                        case (int)GraphPlotType.DOT:
                            set_power_layer = c.addScatterLayer(null, viewPortDataSeriesPowerSet, layer_data_name_preset_W, 2, GRAPH_SCALE_MAXIMUM, graph_color_set_power);
                            break;
                        case (int)GraphPlotType.CURVE_FIT:
                            set_power_layer = c.addSplineLayer(viewPortDataSeriesPowerSet, graph_color_set_power, layer_data_name_preset_W);
                            set_power_layer.setLineWidth(2);
                            break;
                        default:
                            Debug.WriteLine("### Graph_Dynamic ### graph_set_W_plot_type Error");
                            break;
                    }

                    set_power_layer.setXData(viewPortTimeStamps);
                    set_power_layer.setUseYAxis(a2);    // The layer uses the power axis.
                }

                // Add preset sink_A line plot
                if (show_set_current_sink == true)
                {
                    switch (graph_plot_type_set_A_sink)
                    {
                        case (int)GraphPlotType.LINE:
                            set_current_sink_layer = c.addLineLayer(viewPortDataSeriesCurrentSet_sink, graph_color_set_current_sink, layer_data_name_preset_A_sink);
                            set_current_sink_layer.setLineWidth(2);
                            set_current_sink_layer.setFastLineMode();
                            break;
                        case (int)GraphPlotType.DOT:
                            set_current_sink_layer = c.addScatterLayer(null, viewPortDataSeriesCurrentSet_sink, layer_data_name_preset_A_sink, 2, GRAPH_SCALE_MAXIMUM, graph_color_set_current_sink);
                            break;
                        case (int)GraphPlotType.CURVE_FIT:
                            set_current_sink_layer = c.addSplineLayer(viewPortDataSeriesCurrentSet_sink, graph_color_set_current_sink, layer_data_name_preset_A_sink);
                            set_current_sink_layer.setLineWidth(2);
                            break;
                        default:
                            Debug.WriteLine("### Graph_Dynamic ### graph_plot_type_set_A_sink Error");
                            break;
                    }

                    set_current_sink_layer.setXData(viewPortTimeStamps);
                    set_current_sink_layer.setUseYAxis2();
                }

                // Add preset sink_W line plot
                if (show_set_power_sink == true)
                {
                    switch (graph_plot_type_set_W_sink)
                    {
                        case (int)GraphPlotType.LINE:
                            set_power_sink_layer = c.addLineLayer(viewPortDataSeriesPowerSet_sink, graph_color_set_power_sink, layer_data_name_preset_W_sink);
                            set_power_sink_layer.setLineWidth(2);
                            set_power_sink_layer.setFastLineMode();
                            break;
                        case (int)GraphPlotType.DOT:
                            set_power_sink_layer = c.addScatterLayer(null, viewPortDataSeriesPowerSet_sink, layer_data_name_preset_W_sink, 2, GRAPH_SCALE_MAXIMUM, graph_color_set_power_sink);
                            break;
                        case (int)GraphPlotType.CURVE_FIT:
                            set_power_sink_layer = c.addSplineLayer(viewPortDataSeriesPowerSet_sink, graph_color_set_power_sink, layer_data_name_preset_W_sink);
                            set_power_sink_layer.setLineWidth(2);
                            break;
                        default:
                            Debug.WriteLine("### Graph_Dynamic ### graph_plot_type_set_W_sink Error");
                            break;
                    }

                    set_power_sink_layer.setXData(viewPortTimeStamps);
                    set_power_sink_layer.setUseYAxis(a2);    // The layer uses the power axis.
                }

                // Add actual_V line plot
                if (show_actual_voltage == true)
                {
                    switch (graph_plot_type_actual_V)
                    {
                        case (int)GraphPlotType.LINE:
                            actual_voltage_layer = c.addLineLayer(viewPortDataSeriesVoltageActual, graph_color_actual_voltage, layer_data_name_actual_V);
                            actual_voltage_layer.setLineWidth(2);
                            actual_voltage_layer.setFastLineMode();
                            break;
                        case (int)GraphPlotType.DOT:
                            actual_voltage_layer = c.addScatterLayer(null, viewPortDataSeriesVoltageActual, layer_data_name_actual_V, 2, GRAPH_SCALE_MAXIMUM, graph_color_actual_voltage);
                            break;
                        case (int)GraphPlotType.CURVE_FIT:
                            actual_voltage_layer = c.addSplineLayer(viewPortDataSeriesVoltageActual, graph_color_actual_voltage, layer_data_name_actual_V);
                            actual_voltage_layer.setLineWidth(2);
                            break;
                        default:
                            Debug.WriteLine("### Graph_Dynamic ### graph_actual_V_plot_type Error");
                            break;
                    }

                    actual_voltage_layer.setXData(viewPortTimeStamps);
                }

                // Add actual_A line plot
                if (show_actual_current == true)
                {
                    switch (graph_plot_type_actual_A)
                    {
                        case (int)GraphPlotType.LINE:
                            actual_current_layer = c.addLineLayer(viewPortDataSeriesCurrentActual, graph_color_actual_current, layer_data_name_actual_A);
                            actual_current_layer.setLineWidth(2);
                            actual_current_layer.setFastLineMode();
                            break;
                        case (int)GraphPlotType.DOT:
                            actual_current_layer = c.addScatterLayer(null, viewPortDataSeriesCurrentActual, layer_data_name_actual_A, 2, GRAPH_SCALE_MAXIMUM, graph_color_actual_current);
                            break;
                        case (int)GraphPlotType.CURVE_FIT:
                            actual_current_layer = c.addSplineLayer(viewPortDataSeriesCurrentActual, graph_color_actual_current, layer_data_name_actual_A);
                            actual_current_layer.setLineWidth(2);
                            break;
                        default:
                            Debug.WriteLine("### Graph_Dynamic ### graph_actual_A_plot_type Error");
                            break;
                    }

                    actual_current_layer.setXData(viewPortTimeStamps);
                    actual_current_layer.setUseYAxis2();
                }

                // Add actual_W line plot
                if (show_actual_power == true)
                {
                    switch (graph_plot_type_actual_W)
                    {
                        case (int)GraphPlotType.LINE:
                            actual_power_layer = c.addLineLayer(viewPortDataSeriesPowerActual, graph_color_actual_power, layer_data_name_actual_W);
                            actual_power_layer.setLineWidth(2);
                            actual_power_layer.setFastLineMode();
                            break;
                        case (int)GraphPlotType.DOT:
                            actual_power_layer = c.addScatterLayer(null, viewPortDataSeriesPowerActual, layer_data_name_actual_W, 2, GRAPH_SCALE_MAXIMUM, graph_color_actual_power);
                            break;
                        case (int)GraphPlotType.CURVE_FIT:
                            actual_power_layer = c.addSplineLayer(viewPortDataSeriesPowerActual, graph_color_actual_power, layer_data_name_actual_W);
                            actual_power_layer.setLineWidth(2);
                            break;
                        default:
                            Debug.WriteLine("### Graph_Dynamic ### graph_actual_W_plot_type Error");
                            break;
                    }

                    actual_power_layer.setXData(viewPortTimeStamps);
                    actual_power_layer.setUseYAxis(a2);    // The layer uses the power axis.
                }

                // Set the x-axis to the visible date range.
                if (currentIndex > 0) c.xAxis().setDateScale(viewPortStartDate, viewPortEndDate);

                // Set major tick density
                c.xAxis().setTickDensity(75);
                // Tick density is given in pixels: x ticks about every 75 pixels, y ticks about
                // every 30.
                c.yAxis().setTickDensity(30);
                c.yAxis2().setTickDensity(30);
                a2.setTickDensity(30);

                // Set the x-axis label format
                c.xAxis().setFormatCondition("align", 31104000);
                // Label formats are chosen by how the ticks align. Steps of 360 days (31,104,000
                // s) show the year, 30-day steps (2,592,000 s) show month names, and day steps
                // (86,400 s) show day numbers. Hour (3,600 s) and minute (60 s) steps show hh:nn,
                // and anything finer shows hh:nn:ss.
                c.xAxis().setLabelFormat("{value|yyyy}");

                c.xAxis().setFormatCondition("align", 2592000);
                c.xAxis().setMultiFormat(Chart.StartOfYearFilter(), "<*font=bold*>{value|mmm yyyy}",
                    Chart.AllPassFilter(), "{value|mmm}");

                c.xAxis().setFormatCondition("align", 86400);
                c.xAxis().setMultiFormat(Chart.StartOfYearFilter(), "<*block,halign=left*><*font=bold*>{value|mmm dd<*br*>yyyy}",
                    Chart.StartOfMonthFilter(), "<*font=bold*>{value|mmm dd}");
                c.xAxis().setMultiFormat2(Chart.AllPassFilter(), "{value|dd}");

                c.xAxis().setFormatCondition("align", 3600);
                c.xAxis().setMultiFormat(Chart.StartOfDayFilter(), "<*font=bold*>{value|hh:nn<*br*>mmm dd}",
                    Chart.AllPassFilter(), "{value|hh:nn}");

                c.xAxis().setFormatCondition("align", 60);
                c.xAxis().setLabelFormat("{value|hh:nn}");

                c.xAxis().setFormatCondition("else");
                c.xAxis().setLabelFormat("{value|hh:nn:ss}");

                // No tick step is smaller than one second, so labels never repeat the same
                // hh:nn:ss.
                c.xAxis().setMinTickInc(1);

                if (graph_auto_scale_y == true)
                {
                    // In auto scale mode, zoom and scroll work only along time, and ChartDirector
                    // scales each y axis from the visible data.
                    viewer.ZoomDirection = WinChartDirection.Horizontal;
                    viewer.ScrollDirection = WinChartDirection.Horizontal;
                    // When every visible value of a quantity is zero, the axis is fixed at 0 to 10
                    // in steps of 2 instead of being scaled around a flat zero series.
                    if (new ArrayMath(viewPortDataSeriesVoltageActual).abs().sum() == 0 && new ArrayMath(viewPortDataSeriesVoltageSet).abs().sum() == 0)
                    {
                        if (show_actual_voltage == true || show_set_voltage == true)
                            c.yAxis().setLinearScale(0, 10, 2);
                    }
                    if (new ArrayMath(viewPortDataSeriesCurrentActual).abs().sum() == 0 && new ArrayMath(viewPortDataSeriesCurrentSet).abs().sum() == 0)
                    {
                        if (show_actual_current == true || show_set_current == true)
                            c.yAxis2().setLinearScale(0, 10, 2);
                    }
                    if (new ArrayMath(viewPortDataSeriesPowerActual).abs().sum() == 0 && new ArrayMath(viewPortDataSeriesPowerSet).abs().sum() == 0)
                    {
                        if (show_actual_power == true || show_set_power == true)
                            a2.setLinearScale(0, 10, 2);
                    }
                }
                else
                {
                    // Manual mode allows zoom and scroll in both directions, and each y axis
                    // follows the viewport, identified by its title.
                    viewer.ZoomDirection = WinChartDirection.HorizontalVertical;
                    viewer.ScrollDirection = WinChartDirection.HorizontalVertical;
                    viewer.syncLinearAxisWithViewPort(graph_voltage_title, c.yAxis());
                    viewer.syncLinearAxisWithViewPort(graph_current_title, c.yAxis2());
                    viewer.syncLinearAxisWithViewPort(graph_power_title, a2);
                    if (graph_psb_negative_support == true)
                    {
                        // PSB current and power axes are symmetric around zero so sink values fit:
                        // a 60 A rating gives -66 to 66 A. Voltage still starts at 0.
                        float y_axis_voltage_upper = graph_nominal_voltage * graph_y_axis_nominal_scaler;
                        float y_axis_current_upper = graph_nominal_current * graph_y_axis_nominal_scaler;
                        float y_axis_power_upper = graph_nominal_power * graph_y_axis_nominal_scaler;
                        viewer.updateFullRangeV(graph_voltage_title, 0, y_axis_voltage_upper, Chart.Max);
                        viewer.updateFullRangeV(graph_current_title, y_axis_current_upper * (-1.0f), y_axis_current_upper, Chart.Max);
                        viewer.updateFullRangeV(graph_power_title, y_axis_power_upper * (-1.0f), y_axis_power_upper, Chart.Max);
                    }
                    else
                    {
                        // Without PSB every axis spans 0 to 1.1 times the rating, for example 0 to
                        // 88 V for an 80 V device.
                        viewer.updateFullRangeV(graph_voltage_title, 0, graph_nominal_voltage * graph_y_axis_nominal_scaler, Chart.Max);
                        viewer.updateFullRangeV(graph_current_title, 0, graph_nominal_current * graph_y_axis_nominal_scaler, Chart.Max);
                        viewer.updateFullRangeV(graph_power_title, 0, graph_nominal_power * graph_y_axis_nominal_scaler, Chart.Max);
                    }

                }

                // Add track line
                if (winChartViewer1.IsInMouseMoveEvent == false)
                    trackLineLabel(c, viewer.IsMouseOnPlotArea == false ? c.getWidth() : viewer.PlotAreaMouseX);

                // Put the chart to WinChartViewer
                viewer.Chart = c;

                // Release re-calling
                graph_is_drawing_now = false;
            }
            catch
            {
                // The guard is cleared on failure too; otherwise every later drawChart call would
                // return at once.
                graph_is_drawing_now = false;
                Debug.WriteLine("### Graph Dynamic ### drawChart() exception!");
            }
        }

        private void drawEmptyChart(WinChartViewer viewer)
        {
            try
            {
                //////////////////////////////////////////////////////////////////////////
                // Get the start date and end date that are visible on the chart.
                //////////////////////////////////////////////////////////////////////////
                DateTime viewPortStartDate = Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft));
                // Builds the same background and axis titles as drawChart but adds no layers, so
                // the chart area shows empty axes at load.
                DateTime viewPortEndDate = Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft + viewer.ViewPortWidth));

                //////////////////////////////////////////////////////////////////////////
                // Create the chart for the visible data range using XYChart
                //////////////////////////////////////////////////////////////////////////
                int chart_width = CHART_WIDTH + (Size.Width - init_form_width);
                // The size grows with the difference between the current and initial form size; at
                // load the difference is zero, giving 820 by 360.
                int chart_height = CHART_HEIGHT + (Size.Height - init_form_height);
                XYChart c = new XYChart(chart_width, chart_height);


                // Set the plot area with the selected background color and dark grey grid lines. Set
                // clipping mode to clip the data lines to the plot area.
                c.setPlotArea(95, 25, c.getWidth() - 285, c.getHeight() - 80, graph_color_background, -1, 0x333333, 0x333333, 0x333333);

                if (graph_color_background == 0xFFFFFF)
                    c.setColors(Chart.defaultPalette);
                else
                    c.setColors(Chart.whiteOnBlackPalette);
                c.setClipping();

                // x-axis color
                c.xAxis().setColors(graph_color_time_stamp);
                // x-axis label color
                c.xAxis().setLabelStyle("Arial", 10, graph_color_time_stamp);

                // Add an extra axis on the right for power
                Axis a2 = c.addAxis(Chart.Right, 60);

                // The first y-axis on the left is used for voltage.
                c.yAxis().setColors(Chart.Transparent);
                // y-axis label color
                c.yAxis().setLabelStyle("Arial", 10);
                if (show_actual_voltage == false && show_set_voltage == false)
                    // y-axis title color
                    c.yAxis().setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                else
                    c.yAxis().setTitle(graph_voltage_title, "Arial Bold", 10, graph_color_time_stamp);

                if (graph_psb_negative_support == true)
                {
                    // The second y-axis on the right is used for current.
                    c.yAxis2().setColors(Chart.Transparent);
                    // y-axis label color
                    c.yAxis2().setLabelStyle("Arial", 10);
                    if (show_actual_current == false && show_set_current == false && show_set_current_sink == false)
                        // y-axis title color
                        c.yAxis2().setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                    else
                        c.yAxis2().setTitle(graph_current_title, "Arial Bold", 10, graph_color_time_stamp);

                    // The extra axis is used for power.
                    a2.setColors(Chart.Transparent);
                    a2.setLabelStyle("Arial", 10);
                    if (show_actual_power == false && show_set_power == false && show_set_power_sink == false)
                        a2.setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                    else
                        a2.setTitle(graph_power_title, "Arial Bold", 10, graph_color_time_stamp);
                }
                else
                {
                    // The second y-axis on the right is used for current.
                    c.yAxis2().setColors(Chart.Transparent);
                    c.yAxis2().setLabelStyle("Arial", 10);
                    if (show_actual_current == false && show_set_current == false)
                        // y-axis title color
                        c.yAxis2().setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                    else
                        c.yAxis2().setTitle(graph_current_title, "Arial Bold", 10, graph_color_time_stamp);

                    // The extra axis is used for power.
                    a2.setColors(Chart.Transparent);
                    a2.setLabelStyle("Arial", 10);
                    if (show_actual_power == false && show_set_power == false)
                        a2.setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                    else
                        a2.setTitle(graph_power_title, "Arial Bold", 10, graph_color_time_stamp);
                }

                // Assigning Chart displays the empty chart; the viewport is not updated.
                viewer.Chart = c;
            }
            catch
            {
                Debug.WriteLine("### Graph Dynamic ### drawEmptyChart() exception!");
            }
        }

        // Draw track cursor when mouse is moving over plotarea
        private void trackLineLabel(XYChart c, int mouseX)
        {
            try
            {
                // Returns early when all six source-series labels are off; the sink label flags
                // are not part of this check.
                if (graph_show_label_set_V == false && graph_show_label_set_A == false && graph_show_label_set_W == false)
                {
                    if (graph_show_label_actual_V == false && graph_show_label_actual_A == false && graph_show_label_actual_W == false)
                    {
                        return;
                    }
                }

                // The dynamic layer draws over the finished chart image, so the cursor line can be
                // redrawn without rebuilding the chart.
                DrawArea d = c.initDynamicLayer();

                // Get the data x-value that is nearest to the mouse, and find its pixel coordinate.
                PlotArea plotArea = c.getPlotArea();
                // Snaps to the x value of the nearest data point. A point left of the plot area
                // means there is nothing to mark.
                double xValue = c.getNearestXValue(mouseX);
                int xCoor = c.getXCoor(xValue);
                if (xCoor < plotArea.getLeftX())
                    return;

                // X-position
                d.vline(plotArea.getTopY(), plotArea.getBottomY(), xCoor, 0x888888);

                // Draw the time label on top of the cross hair.
                string label = "<*font,bgColor=000000*> " + c.xAxis().getFormattedLabel(xValue, "hh:nn:ss.ff") +
                    " <*/font*>";
                // The time label shows the snapped x value down to hundredths of a second.
                TTFText t = d.text(label, "Arial Bold", 10);

                // Restrict the X-pixel position of the label to make sure it stays inside the chart image.
                int xLabelPos = Math.Max(0, Math.Min(xCoor - t.getWidth() / 2, c.getWidth() - t.getWidth()));
                // The label is centred on the line but clamped inside the chart. With a chart 820
                // wide and a label 80 wide, xCoor 100 gives 60 and xCoor 800 gives 740. The label
                // sits 20 pixels above the plot area.
                t.draw(xLabelPos, plotArea.getTopY() - 20, 0xffffff);
                // Iterate through all layers to draw the data labels
                for (int i = 0; i < c.getLayerCount(); ++i)
                {
                    // Layers are visited in z order, and getXIndexOf gives the index of the
                    // snapped x value within that layer's data.
                    Layer layer = c.getLayerByZ(i);
                    // The data array index of the x-value
                    int xIndex = layer.getXIndexOf(xValue);

                    // Iterate through all the data sets in the layer
                    for (int j = 0; j < layer.getDataSetCount(); ++j)
                    {
                        DataSet dataSet = layer.getDataSetByZ(j);
                        string dataName = dataSet.getDataName();
                        // A data set whose name matches a series with its label turned off ends
                        // the loop over this layer's data sets.
                        if (layer_data_name_preset_V == dataName && graph_show_label_set_V == false)
                        {
                            break;
                        }
                        else if (layer_data_name_preset_A == dataName && graph_show_label_set_A == false)
                        {
                            break;
                        }
                        else if (layer_data_name_preset_W == dataName && graph_show_label_set_W == false)
                        {
                            break;
                        }
                        else if (layer_data_name_actual_V == dataName && graph_show_label_actual_V == false)
                        {
                            break;
                        }
                        else if (layer_data_name_actual_A == dataName && graph_show_label_actual_A == false)
                        {
                            break;
                        }
                        else if (layer_data_name_actual_W == dataName && graph_show_label_actual_W == false)
                        {
                            break;
                        }
                        else if (graph_psb_negative_support == true)
                        {
                            // The sink label flags are checked only for PSB devices.
                            if (layer_data_name_preset_A_sink == dataName && graph_show_label_set_A_sink == false)
                            {
                                break;
                            }
                            else if (layer_data_name_preset_W_sink == dataName && graph_show_label_set_W_sink == false)
                            {
                                break;
                            }
                        }



                        /* ----- Get the color, and position of the data label ----- */
                        int color = dataSet.getDataColor();
                        // The dot and value are drawn only when the point lies vertically inside
                        // the plot area, its color is not transparent and the data set has a name.
                        int yCoor = c.getYCoor(dataSet.getPosition(xIndex), dataSet.getUseYAxis());

                        // Draw the tick mark if the data point is within the plot area 
                        if (yCoor >= plotArea.getTopY() && yCoor <= plotArea.getBottomY()
                            && color != Chart.Transparent && !string.IsNullOrEmpty(dataSet.getDataName()))
                        {
                            d.circle(xCoor, yCoor, 4, 4, color, color);

                            // Draw the label on the right side of the dot if the mouse is on the left side the
                            // chart, and vice versa.
                            label = "<*font,bgColor=" + color.ToString("x") + "*> " +
                            c.formatValue(dataSet.getValue(xIndex), "{value|P4}") + " <*/font*>";
                            // The value uses {value|P4}, four significant digits, on a background
                            // in the series color. It goes to the right of the line in the left
                            // half of the plot and to the left in the right half; with the plot
                            // running from 95 to 630, the switch point is x 362.
                            t = d.text(label, "Arial Bold", 10);
                            if (xCoor <= (plotArea.getLeftX() + plotArea.getRightX()) / 2)
                                t.draw(xCoor + 5, yCoor, 0xffffff, Chart.Left);
                            else
                                t.draw(xCoor - 5, yCoor, 0xffffff, Chart.Right);
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Graph Dynamic ### trackLineLabel() exception!");
            }
        }

        private void Graph_Dynamic_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Notifies subscribers first, then drops the data arrays and lists and turns off
                // both timers, so no further tick runs against the released data.
                CloseEventArgs closeParameter = new CloseEventArgs();
                closeParameter.graph_close = true;
                Close_Event(closeParameter);

                timeStamps = null;
                dataSeriesVoltageActual = null;
                dataSeriesCurrentActual = null;
                dataSeriesPowerActual = null;
                dataSeriesVoltageSet = null;
                dataSeriesCurrentSet = null;
                dataSeriesPowerSet = null;
                dataSeriesCurrentSet_sink = null;
                dataSeriesPowerSet_sink = null;
                list_actual_V = null;
                list_actual_A = null;
                list_actual_W = null;
                list_set_V = null;
                list_set_A = null;
                list_set_W = null;
                list_set_A_sink = null;
                list_set_W_sink = null;

                dataRateTimer.Enabled = false; // Pause streaming of graph data
                timer_track_line.Enabled = false;
            }
            catch
            {
                Debug.WriteLine("### Graph_Dynamic #### Graph_Dynamic_FormClosing() exception!");
            }
        }

        private void timer_track_line_Tick(object sender, EventArgs e)
        {
            try
            {
                // First tick only
                if (timer_first_tick == true)
                {
                    // Seeds the previous master/slave values on the first tick, so the comparison
                    // below cannot report a change that did not happen.
                    timer_first_tick = false;
                    if (graph_master_slave_adv_support == true)
                    {
                        graph_ms_enable = GlobalVar.mDeviceInfo.getMaster_Slave_Enable(device_index);
                        graph_ms_mode = GlobalVar.mDeviceInfo.getMaster_Slave(device_index);
                        graph_ms_enable_previous = graph_ms_enable;
                        graph_ms_mode_previous = graph_ms_mode;
                    }
                }

                // Check master/slave exist
                if (graph_master_slave_adv_support == true)
                {
                    // Polls master/slave enable and mode on every 300 ms tick. A change re-reads
                    // the device status, refreshes the header and reloads the nominal values that
                    // drive formatting and the manual y ranges.
                    graph_ms_enable = GlobalVar.mDeviceInfo.getMaster_Slave_Enable(device_index);
                    graph_ms_mode = GlobalVar.mDeviceInfo.getMaster_Slave(device_index);

                    // If ms related condition has been changed
                    if (graph_ms_enable != graph_ms_enable_previous || graph_ms_mode != graph_ms_mode_previous)
                    {
                        // A change into master mode with enable on first goes through
                        // GlobalVar.check_master_init_ready before the device status is re-read.
                        Debug.WriteLine("### Graph_Dynamic ### -------> MS mode change");
                        // Check master ready
                        if (graph_ms_enable == true && graph_ms_mode == true)
                            GlobalVar.check_master_init_ready(device_index);

                        // Update slave device setting
                        GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                        GlobalVar.mDeviceInfo.read_all_device_status(device_index);

                        // Update header
                        labSpec.Text = GlobalVar.get_header_device_spec(device_index);

                        // Refresh related value
                        graph_refresh_nominal_related_value();
                    }
                    // The previous values are updated on every tick, so one change triggers one
                    // refresh.
                    graph_ms_enable_previous = graph_ms_enable;
                    graph_ms_mode_previous = graph_ms_mode;
                }

                if (event_MouseMovePlotArea == true)
                {
                    // The track line is drawn onto the current chart's dynamic layer and pushed to
                    // the screen with updateDisplay, without rebuilding the chart.
                    event_MouseMovePlotArea = false;

                    WinChartViewer viewer = (WinChartViewer)sender_MouseMovePlotArea;
                    trackLineLabel((XYChart)viewer.Chart, viewer.PlotAreaMouseX);
                    viewer.updateDisplay();
                }

                if (event_SizeChanged == true)
                {
                    // A pending resize is handled with one full redraw.
                    event_SizeChanged = false;
                    drawChart(winChartViewer1);
                }
            }
            catch
            {
                Debug.WriteLine("### Graph_Dynamic #### timer_track_line_Tick() exception!");
            }
        }

        private void checkBox_set_current_sink_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the other series boxes, wrapped in a try block; the box is
                // visible only for PSB devices.
                show_set_current_sink = checkBox_set_current_sink.Checked;
                drawChart(winChartViewer1);
                graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_SET_A_SINK);
            }
            catch
            {
                Debug.WriteLine("### Graph_Dynamic #### checkBox_set_current_sink_CheckedChanged() exception!");
            }
        }

        private void checkBox_set_power_sink_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                show_set_power_sink = checkBox_set_power_sink.Checked;
                drawChart(winChartViewer1);
                graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_SET_W_SINK);
            }
            catch
            {
                Debug.WriteLine("### Graph_Dynamic #### checkBox_set_power_sink_CheckedChanged() exception!");
            }
        }

        /// <summary>
        /// Multiple device usage :: Will only count multi_checked_device_index_array[]
        /// </summary>
        private void comboBox_graph_select_device_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the combo position back through graph_multi_combobox_device_index. Selecting the
            // device already shown returns at once.
            try
            {
                device_index = graph_multi_combobox_device_index[comboBox_graph_select_device.SelectedIndex];
                if (graph_previous_device_index == device_index)
                {
                    Debug.WriteLine("### Graph_Dynamic #### Select same device.");
                    return;
                }
                graph_previous_device_index = device_index;
                /* ----- Stop device if running ----- */
                bool current_device_is_running = false;
                // A running graph is stopped first, which also marks the data for clearing, so the
                // restart below begins an empty chart for the new device.
                if (graph_state == GraphState.RUNNING)
                {
                    graph_event = GraphEvent.USER_STOP;
                    graph_start_stop_pause_handler();
                    current_device_is_running = true;
                }

                /* ----- Reset related value ----- */
                graph_nominal_voltage = (float)GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
                graph_nominal_current = (float)GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
                graph_nominal_power = (float)GlobalVar.mDeviceInfo.getNominalPower(device_index);
                labDevice.Text = GlobalVar.get_header_device_info(device_index);
                labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                // initChartViewer re-selects pointer mode, so a zoom mode chosen for the previous
                // device is dropped.
                initChartViewer(winChartViewer1);

                DeviceSupportFlag mDeviceSupport = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
                graph_psb_negative_support = mDeviceSupport.psb_negative;
                // The check box texts are rebuilt from the language strings instead of being
                // appended to, so switching back and forth never stacks suffixes.
                if (graph_psb_negative_support == false)
                {
                    checkBox_set_current.Text = GlobalVar.language_general_current;
                    checkBox_set_power.Text = GlobalVar.language_general_power;
                    checkBox_set_current_sink.Text = GlobalVar.language_general_current;
                    checkBox_set_power_sink.Text = GlobalVar.language_general_power;
                }
                else
                {
                    checkBox_set_current.Text = GlobalVar.language_general_current + " (PS)";
                    checkBox_set_power.Text = GlobalVar.language_general_power + " (PS)";
                    checkBox_set_current_sink.Text = GlobalVar.language_general_current + " (EL)";
                    checkBox_set_power_sink.Text = GlobalVar.language_general_power + " (EL)";
                }
                // The sink boxes are shown and enabled exactly when the new device supports sink
                // mode.
                checkBox_set_current_sink.Visible = graph_psb_negative_support;
                checkBox_set_current_sink.Enabled = graph_psb_negative_support;
                checkBox_set_power_sink.Visible = graph_psb_negative_support;
                checkBox_set_power_sink.Enabled = graph_psb_negative_support;

                /* ----- Restart timer if needed ----- */
                if (current_device_is_running == true)
                {
                    // Waits through GlobalVar.sleep_with_doevent before restarting, then takes an
                    // immediate sample the same way the play button does.
                    GlobalVar.sleep_with_doevent(CHART_UPDATE_INTERVAL_MIN, 50);
                    graph_event = GraphEvent.USER_START;
                    graph_start_stop_pause_handler();
                    graph_datarate_timer_call_back();
                }
            }
            catch
            {
                Debug.WriteLine("### Graph Dynamic ### comboBox_graph_select_device_SelectedIndexChanged() exception!");
            }
        }

        private void radioBtn_graph_full_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Save setting
                graph_view_mode_full = radioBtn_graph_full.Checked;
                // Only the full button has a handler, so clicking compact unchecks full and lands
                // here as well. Setting compact explicitly keeps the pair consistent when full is
                // changed from code, as in Graph_Dynamic_Load.
                radioBtn_graph_compact.Checked = !radioBtn_graph_full.Checked;
                graph_resize_for_full_compact();

                // Saved under SETUP as GRAPH_FULL "1" or "0"; load treats anything other than "1"
                // as compact.
                if (graph_view_mode_full == true)
                    iniReader.Write("SETUP", "GRAPH_FULL", "1");
                else
                    iniReader.Write("SETUP", "GRAPH_FULL", "0");

            }
            catch
            {
                Debug.WriteLine("### Graph Dynamic ### radioBtn_graph_full_CheckedChanged() exception!");
            }

        }

        private void graph_resize_for_full_compact()
        {
            try
            {
                // Starts from the original positions and width on every call, so switching modes
                // repeatedly does not drift. Compact hides the parameter panel and shifts the
                // control and device-switch panels left by the width of groupBox_stop_plots.
                int para_width = groupBox_stop_plots.Width;
                int control_location_x = graph_control_location_x_original;
                int control_location_y = panel_graph_control.Location.Y;
                int switch_location_x = graph_switch_location_x_original;
                int switch_location_y = panel_graph_switch.Location.Y;
                int width = graph_width_original;

                if (graph_view_mode_full == true)
                {
                    // Parameter panel
                    panel_graph_para.Visible = true;
                }
                else
                {
                    // Parameter panel
                    panel_graph_para.Visible = false;

                    control_location_x -= para_width;
                    switch_location_x -= para_width;
                    width = graph_width_original - para_width;
                }
                panel_graph_control.Location = new System.Drawing.Point(control_location_x, control_location_y);
                panel_graph_switch.Location = new System.Drawing.Point(switch_location_x, switch_location_y);

                // Setting the minimum and maximum size to the target fixes the form at that size.
                // With an original width of 1200 and a group box 250 wide, compact mode locks the
                // width at 950, and the height stays fixed at its current value.
                this.MaximumSize = new Size(width, this.Height);
                this.MinimumSize = new Size(width, this.Height);
                Size = new Size(width, this.Height);
            }
            catch
            {
                Debug.WriteLine("### Graph Dynamic ### graph_resize_for_full_compact() exception!");
            }
        }
    }
}
