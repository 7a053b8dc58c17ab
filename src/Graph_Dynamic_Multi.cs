/*
 * Records and plots live readings from several devices in one window. A timer samples each listed
 * device's preset and actual voltage, current and power. Each sample goes into fixed 20000-slot
 * arrays, which the ChartDirector viewer reads, and into unbounded lists, which the CSV export
 * reads. drawChart slices the visible time range out of the arrays and builds one layer per
 * device, quantity and kind on three y axes. A small state machine (stopped, running, paused)
 * starts and stops the sampling timer and reacts to threshold and disconnect stops. Display,
 * trigger and interval settings go to the GRAPH section of an ini file, and mouse-tracking and
 * resize redraws are deferred to a 300 ms timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using ChartDirector;

namespace Easy_Power
{
    public partial class Graph_Dynamic_Multi : Form
    {
        //List of times
        private DateTime[] timeStamps = new DateTime[sampleSize];
        // Time of every sample since the run started, kept in step with the unbounded CSV lists.
        private List<DateTime> list_time_stamps = new List<DateTime>();
        /// <summary>
        /// Capacity of timeStamps and of every per-device data series array. When it fills, the
        /// sampling code shifts the newest samples to the front so sampling can continue. The field
        /// initialisers above can use this constant even though it is declared after them, because
        /// it is a compile-time constant.
        /// </summary>
        private const int sampleSize = 20000;
        /// <summary>
        /// One entry per device taken from the device list view at load time. Each entry holds that
        /// device's index, its fixed-size chart series and its unbounded CSV lists. It is null
        /// until Graph_Dynamic_Load runs, so handlers that touch it before then land in their catch
        /// blocks.
        /// </summary>
        List<Device_Graph_Info> device_graph_info_list = null;
        /// <summary>
        /// Number of valid samples at the front of timeStamps and the data series. drawChart
        /// searches only indexes 0..currentIndex. The sampling code writes the next sample at this
        /// index and then increments it, and reset_graph_data sets it back to 0.
        /// </summary>
        int currentIndex = 0;
        /// <summary>
        /// Time stamp given to the next sample. reset_graph_data rounds it down to a whole second.
        /// Each pass of the sampling loop then advances it by the timer interval instead of reading
        /// the clock, so samples are evenly spaced even when ticks arrive late.
        /// </summary>
        DateTime nextDataTime;

        /// <summary>
        /// Minimum x-axis span in seconds while running. With less data than this, the sampling
        /// code stretches the axis end to start + 60 s, so the first points don't fill the whole
        /// width.
        /// </summary>
        int initialFullRange = 60;
        /// <summary>
        /// Narrowest view port width the user may zoom to, in seconds. The sampling code divides it
        /// by the full axis range to get the viewer's ZoomInWidthLimit fraction.
        /// </summary>
        int zoomInLimit = 1;

        /// <summary>
        /// Inputs to graph_start_stop_pause_handler. Callers set graph_event first and then call
        /// the handler, which reads it together with graph_state.
        /// </summary>
        enum GraphEvent { USER_START, USER_STOP, USER_PAUSE, THRESHOLD_TRIGGER, DEVICE_ERROR };
        /// <summary>
        /// Last event handed to the state machine. It only has meaning during the
        /// graph_start_stop_pause_handler call that follows the assignment.
        /// </summary>
        private GraphEvent graph_event = GraphEvent.USER_STOP;

        /// <summary>
        /// Sampling state. RUNNING and PAUSED differ only in whether the sampling code keeps the
        /// view port locked to the newest data. The pause handler does not stop dataRateTimer.
        /// </summary>
        enum GraphState { STOPPED, RUNNING, PAUSED };
        /// <summary>
        /// Starts STOPPED, so the only event the state machine accepts at first is USER_START.
        /// </summary>
        private GraphState graph_state = GraphState.STOPPED;

        /// <summary>
        /// Colours as 0xRRGGBB integers, the form ChartDirector takes. They carry no alpha byte,
        /// which is why the colour dialogs mask ToArgb with COLOR_WHITE before storing.
        /// </summary>
        private const int COLOR_RED = 0xc50000;
        private const int COLOR_GREEN = 0x00be42;
        private const int COLOR_BLUE = 0x004da3;
        private const int COLOR_WHITE = 0xffffff;
        private const int COLOR_BLACK = 0x000000;
        private const int COLOR_GREY = 0x333333;

        /// <summary>
        /// Which of the six series kinds drawChart slices and plots. Each is mirrored by one of the
        /// six plot checkboxes and saved under the matching SHOW_ ini key.
        /// </summary>
        private bool show_actual_voltage = true;
        private bool show_actual_current = true;
        private bool show_actual_power = true;
        private bool show_set_voltage = true;
        private bool show_set_current = true;
        private bool show_set_power = true;

        /// <summary>
        /// Per-quantity enables for the stop-on-threshold check in meet_trigger_condition. The
        /// trigger checkboxes set them and also enable or disable the matching text box.
        /// </summary>
        private bool trigger_voltage_enable = false;
        private bool trigger_current_enable = false;
        private bool trigger_power_enable = false;
        /// <summary>
        /// Threshold values parsed from the trigger text boxes. A value of 0 switches that check
        /// off even when its enable flag is set.
        /// </summary>
        private float trigger_voltage_value = 0;
        private float trigger_current_value = 0;
        private float trigger_power_value = 0;
        /// <summary>
        /// True when the next start must wipe the chart data. It starts true, graph_stop_handler
        /// sets it back to true, and graph_start_handler clears it. So resuming from pause keeps
        /// the data, while starting after a stop begins a fresh run.
        /// </summary>
        private bool clear_data_before_running = true;

        /// <summary>
        /// When set, dataRateTimer runs at CHART_UPDATE_INTERVAL_MIN and the four interval spinners
        /// are disabled. Otherwise the interval comes from the hour, minute, second and millisecond
        /// fields below.
        /// </summary>
        private bool minimum_interval_enable = false;
        private int chart_update_interval_hour = 0;
        private int chart_update_interval_min = 0;
        private int chart_update_interval_sec = 0;
        /// <summary>
        /// The default of 500 ms matches the designer's initial spinner value and dataRateTimer
        /// interval.
        /// </summary>
        private int chart_update_interval_ms = 500;
        /// <summary>
        /// Floor for the sampling interval in milliseconds. check_interval_minimum enforces it when
        /// hour, minute and second are all 0, and minimum mode uses it directly.
        /// </summary>
        private const int CHART_UPDATE_INTERVAL_MIN = 100;

        /// <summary>
        /// Plot area fill and the colour for the time-axis text and axis titles. The two are always
        /// set as a pair, white on black or black on white, from graph_back_ground_white.
        /// </summary>
        private int graph_color_background = COLOR_WHITE;
        /// <summary>
        /// Despite its name, this colour is also used for every axis title, not only the time
        /// labels.
        /// </summary>
        private int graph_color_time_stamp = COLOR_BLACK;
        private int graph_color_actual_voltage = COLOR_BLUE;
        private int graph_color_actual_current = COLOR_RED;
        private int graph_color_actual_power = COLOR_GREEN;
        private int graph_color_set_voltage = COLOR_BLUE;
        private int graph_color_set_current = COLOR_RED;
        private int graph_color_set_power = COLOR_GREEN;

        /// <summary>
        /// The six layer names start as localized captions, but drawChart overwrites each with "
        /// (user text)" of the device being drawn. That name shows in the track-line value labels.
        /// </summary>
        string layer_data_name_preset_V = GlobalVar.language_general_preset_voltage;
        string layer_data_name_preset_A = GlobalVar.language_general_preset_current;
        string layer_data_name_preset_W = GlobalVar.language_general_preset_power;
        string layer_data_name_actual_V = GlobalVar.language_general_actual_voltage;
        string layer_data_name_actual_A = GlobalVar.language_general_actual_current;
        string layer_data_name_actual_W = GlobalVar.language_general_actual_power;

        /// <summary>
        /// Flags from the "show current value" context menu. trackLineLabel reads them only to skip
        /// drawing when all six are off.
        /// </summary>
        private bool graph_show_label_set_V = true;
        private bool graph_show_label_set_A = true;
        private bool graph_show_label_set_W = true;
        private bool graph_show_label_actual_V = true;
        private bool graph_show_label_actual_A = true;
        private bool graph_show_label_actual_W = true;
        /// <summary>
        /// True restricts zoom and scroll to the x axis and lets ChartDirector scale the y axes.
        /// False enables vertical zoom and fixes each y range to 0..nominal × 1.1.
        /// </summary>
        private bool graph_auto_scale_y = true;
        /// <summary>
        /// Persisted form of the background choice. graph_refresh_setting_display and the two
        /// background menu items turn it into the two colour fields.
        /// </summary>
        private bool graph_back_ground_white = true;

        /// <summary>
        /// Largest nominal rating across all devices in the list, filled by set_maximum_nominal.
        /// These values set the manual y-axis range and the decimal formatting of trigger values
        /// and CSV output.
        /// </summary>
        private float graph_nominal_voltage = 0;
        private float graph_nominal_current = 0;
        private float graph_nominal_power = 0;

        /// <summary>
        /// Chart size in pixels at the form's designed size. drawChart and drawEmptyChart add the
        /// form's growth since load to these values.
        /// </summary>
        int CHART_WIDTH = 840;
        int CHART_HEIGHT = 360;

        /// <summary>
        /// Form size and control positions recorded at load. graph_relocate_items_with_form_size
        /// and the chart-size formula work from deltas against them, so these must be captured
        /// before any resize.
        /// </summary>
        int init_form_width = 0;
        int init_form_height = 0;
        int init_scroll_bar_locationY = 0;
        int init_scroll_bar_width = 0;
        int init_drag_button_locationY = 0;
        int init_play_button_locationY = 0;
        int init_save_button_locationY = 0;
        int init_start_label_locationY = 0;

        /// <summary>
        /// Axis titles, also used as the viewer's axis ids in syncLinearAxisWithViewPort and
        /// updateFullRangeV. Changing a title changes the id it is registered under.
        /// </summary>
        string graph_voltage_title = GlobalVar.language_general_voltage + " (" + GlobalVar.language_general_v + ")";
        string graph_current_title = GlobalVar.language_general_current + " (A)";
        string graph_power_title = GlobalVar.language_general_power + " (" + GlobalVar.language_general_w + ")";

        /// <summary>
        /// Stored as int rather than GraphPlotType because they round-trip through the ini file
        /// with int.Parse. drawChart switches on them against the enum values 0, 1 and 2.
        /// </summary>
        private int graph_plot_type_set_V = (int)GraphPlotType.LINE;
        private int graph_plot_type_set_A = (int)GraphPlotType.LINE;
        private int graph_plot_type_set_W = (int)GraphPlotType.LINE;
        private int graph_plot_type_actual_V = (int)GraphPlotType.LINE;
        private int graph_plot_type_actual_A = (int)GraphPlotType.LINE;
        private int graph_plot_type_actual_W = (int)GraphPlotType.LINE;

        /// <summary>
        /// Headroom above the largest nominal value in manual y scaling. For example, a 60 V
        /// nominal gives a voltage axis of 0..66 V.
        /// </summary>
        private float graph_y_axis_nominal_scaler = 1.1f;
        /// <summary>
        /// Used as the diamond symbol size for DOT plots. It has no other use in this code.
        /// </summary>
        private const int GRAPH_SCALE_MAXIMUM = 10;

        /// <summary>
        /// Folder of the last CSV export, stored in the ini file. An empty value makes the save
        /// dialog start in the public documents folder instead.
        /// </summary>
        string graph_data_path = "";
        /// <summary>
        /// Set by the mouse-move handler and consumed by timer_track_line_Tick, so the track line
        /// is redrawn at most once per 300 ms tick rather than on every mouse event.
        /// </summary>
        bool event_MouseMovePlotArea = false;
        /// <summary>
        /// Set by the resize handler and consumed by timer_track_line_Tick, which then redraws the
        /// chart and moves the bottom controls.
        /// </summary>
        bool event_SizeChanged = false;
        /// <summary>
        /// Viewer that raised the last plot-area mouse move. The timer casts it back to
        /// WinChartViewer to redraw the track line.
        /// </summary>
        object sender_MouseMovePlotArea = null;
        /// <summary>
        /// Values 0 to 2 are what PLOT_TYPE_ ini keys hold and what drawChart switches on.
        /// </summary>
        enum GraphPlotType { LINE, DOT, CURVE_FIT };
        /// <summary>
        /// One member per persisted setting. graph_write_user_setting_to_ini_file writes the GRAPH
        /// key of the same name for each one.
        /// </summary>
        enum GraphSettingType
        {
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
        };

        /// <summary>
        /// Raised from FormClosing so the owner can react to this window closing.
        /// </summary>
        public delegate void CloseEventHandler(object sender, CloseEventArgs e);
        public event CloseEventHandler CloseEvent;

        /// <summary>
        /// Raises CloseEvent when at least one handler is subscribed, passing this form as sender.
        /// </summary>
        public void Close_Event(CloseEventArgs result)
        {
            if (CloseEvent != null)
            {
                CloseEvent(this, result);
            }
        }

        bool multi_graph_load_ok = false;   // Do not draw any chart if this graph form load fail or incompleted
        bool graph_is_drawing_now = false;  // false: No other drawChart() is not now.  true: Other drawChart() is now.
        /// <summary>
        /// True until the first complete sampling pass after a reset. During that pass the sampling
        /// code empties the CSV lists and the time-stamp list before adding the first values.
        /// </summary>
        bool first_data_tick = true;

        /// <summary>
        /// Builds the designer controls. Device list, settings and chart set-up happen later in
        /// Graph_Dynamic_Load.
        /// </summary>
        public Graph_Dynamic_Multi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set-up order matters here. Control positions are captured first, then the viewer is
        /// initialised and ini settings are read and pushed into the controls. Only then is the
        /// device list built, nominal maxima computed and multi_graph_load_ok set. Checkbox and
        /// spinner handlers fired by the settings refresh call drawChart, which returns at once
        /// while the flag is still false. Any exception leaves the flag false, so later draw
        /// requests are refused.
        /// </summary>
        void Graph_Dynamic_Load(Object sender, EventArgs e)
        {
            try
            {
                // Builds the window caption from localized text, with extra suffixes when the beta
                // and production-mode flags are set.
                string graph_title = GlobalVar.language_general_graph;
                string sw_version = " - V2.25";
                if (GlobalVar.beta_release)
                    sw_version = sw_version + " - B012";
                this.Text = "DRASANEX Power Control" + sw_version + " - " + graph_title;
                if (GlobalVar.update_production_mode)
                    this.Text = this.Text + " - " + GlobalVar.language_production_mode;

                // Baseline sizes and positions for the resize logic. Everything later is computed
                // as a delta from these values.
                init_form_width = this.Size.Width;
                init_form_height = this.Size.Height;
                init_scroll_bar_locationY = hScrollBar1.Location.Y;
                init_scroll_bar_width = hScrollBar1.Width;
                init_drag_button_locationY = pointerPB.Location.Y;
                init_play_button_locationY = pictureBox_play.Location.Y;
                init_save_button_locationY = savePB.Location.Y;
                init_start_label_locationY = label_start.Location.Y;

                //Register the chart library license
                Chart.setLicenseCode("XXXX-XXXX-XXXX-XXXX-XXXX-XXXX");

                //Initialize the viewer
                initChartViewer(winChartViewer1);

                //This reads any user setting for this graph
                graph_read_user_setting_from_ini_file();
                // Runs before set_maximum_nominal, so the trigger text boxes are first formatted
                // against nominal values of 0. Setting checkboxes and spinners here also fires
                // their changed handlers, which write the same values back to the ini file.
                graph_refresh_setting_display();

                //graph_info_list is the list of info of every graph, init all the list
                device_graph_info_list = new List<Device_Graph_Info>();
                
                //Foreach selected device.
                for (int i = 1; i < GlobalVar.listView_device_g.Items.Count; i++)
                {
                    // The loop reads rows from index 1 of the global device list view, so row 0 is
                    // never added. Past max_device_number rows it stops, so at most that many
                    // devices are taken. Each row's Tag is cast to int and used as the device
                    // index.
                    if (i > GlobalVar.max_device_number)
                    {
                        Debug.WriteLine("### Graph Multi ### SW can only support up to {0} devices!", GlobalVar.max_device_number);
                        break;
                    }
                    else
                    {
                        //Store the index
                        int index = (int)GlobalVar.listView_device_g.Items[i].Tag;
                        //do not select this graph if the device is in use by another APP
                        if (GlobalVar.mDeviceInfo.getConnectType(index) == 0)
                        {
                            // This branch is taken when the device's connect type is 0. The device
                            // is left out of the list.
                            Debug.WriteLine("### Graph Multi ### Device with index {0} is in use by another APP! Do not add it to list!", index);
                        }
                        else if (GlobalVar.mDeviceInfo.getDisconnect(index))
                        {
                            // Devices already flagged as disconnected are also left out. Only the
                            // remaining devices get a Device_Graph_Info with sampleSize-long
                            // series.
                            Debug.WriteLine("### Graph Multi ### device dsconnected. i = {0}", i);
                        }

                        else
                        {
                            //Create Device_Graph_Info for this new device
                            Device_Graph_Info tmp_graph_info = new Device_Graph_Info(index, sampleSize);
                            //Add it into graph_info_link list
                            device_graph_info_list.Add(tmp_graph_info);
                        }
                    }
                }

                // Needs the finished device list, because it takes the maximum nominal values over
                // exactly these devices.
                set_maximum_nominal();
                
                // From here on drawChart is allowed to render.
                multi_graph_load_ok = true;

                // Shows titled axes with no data until the first sample exists.
                drawEmptyChart(winChartViewer1);

                //Use smaller font with lang_chinese can fit the graph design.
                if (1 == GlobalVar.enumLanguage)
                    graph_multi_set_smaller_font_size_for_chinese();
            }
            catch
            {
                Debug.WriteLine("### Graph_Dynamic ### Graph_Dynamic_Load() exception!");
            }
        }

        /// <summary>
        /// Switches every control up to three levels deep (form children, their children, and
        /// grandchildren) to Calibri 9 pt. Controls nested deeper keep their font.
        /// </summary>
        void graph_multi_set_smaller_font_size_for_chinese()
        {
            Debug.WriteLine("### Graph Multi ### -------> Apply smaller font with Chinese");
            try
            {
                foreach (Control f in this.Controls)
                {
                    f.Font = new System.Drawing.Font("Calibri", 9F);

                    foreach (Control f1 in f.Controls)
                    {
                        f1.Font = new System.Drawing.Font("Calibri", 9F);

                        foreach (Control f2 in f1.Controls)
                        {
                            f2.Font = new System.Drawing.Font("Calibri", 9F);
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Graph Multi ### graph_multi_set_smaller_font_size_for_chinese() exception!");
                return;
            }

        }

        /// <summary>
        /// Finds the highest nominal voltage, current and power among the listed devices. Each is
        /// tracked on its own, so the three maxima can come from different devices. With an empty
        /// list the fields stay at 0.
        /// </summary>
        void set_maximum_nominal()
        {
            int index = 0;
            float tmp_voltage_max_nominal = 0;
            float tmp_current_max_nominal = 0;
            float tmp_power_max_nominal = 0;

            float tmp_nominal_voltage = 0;
            float tmp_nominal_current = 0;
            float tmp_nominal_power = 0;

            // Keeps the earlier values, normally the 0 initialisers, when no device was added.
            if (device_graph_info_list.Count == 0)
                return;
            // Find the maximum of the nominal for all graphs
            for (int j = 0; j < device_graph_info_list.Count; j++)
            {
                // device_index is the global index used by every mDeviceInfo accessor. It differs
                // from j, the position in this list.
                index = device_graph_info_list[j].device_index;

                tmp_nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(index);
                tmp_nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(index);
                tmp_nominal_power = GlobalVar.mDeviceInfo.getNominalPower(index);

                if (tmp_nominal_voltage > tmp_voltage_max_nominal)
                    tmp_voltage_max_nominal = tmp_nominal_voltage;

                if (tmp_nominal_current > tmp_current_max_nominal)
                    tmp_current_max_nominal = tmp_nominal_current;

                if (tmp_nominal_power > tmp_power_max_nominal)
                    tmp_power_max_nominal = tmp_nominal_power;
            }

            // Starting the maxima at 0 means a device reporting a negative or zero nominal value
            // never lowers them.
            graph_nominal_voltage = tmp_voltage_max_nominal;
            graph_nominal_current = tmp_current_max_nominal;
            graph_nominal_power = tmp_power_max_nominal;

        }

        /// <summary>
        /// Sets wheel zoom to 10 % per notch. Checking pointerPB fires pointerPB_CheckedChanged,
        /// which puts the viewer into drag-to-scroll mode.
        /// </summary>
        void initChartViewer(WinChartViewer viewer)
        {
            //Set the mouse wheel zoom ratio
            viewer.MouseWheelZoomRatio = 1.1;

            //Set the default mouse usage
            pointerPB.Checked = true; // default is pan & zoom
        }



        /// <summary>
        /// Handler for dataRateTimer. Each pass of the do-while takes one sample from every
        /// connected device and stores it at currentIndex. Passes repeat until nextDataTime catches
        /// up with the clock. For example, with a 500 ms interval, nextDataTime at 12:00:05.0 and
        /// the clock at 12:00:06.2, it records samples stamped 05.0, 05.5 and 06.0, all holding the
        /// current readings, and stops when nextDataTime reaches 06.5.
        /// </summary>
        void dataRateTimer_Tick(object sender, EventArgs e)
        {
            int device_index1 = 0;

            // Get the actual time when the new data should arrive
            float preset_voltage1 = 0;
            float preset_current1 = 0;
            float preset_power1 = 0;

            float actual_voltage1 = 0;
            float actual_current1 = 0;
            float actual_power1 = 0;

            try
            {
                // Each loop pass is one time slot. The disconnect skip, the threshold stop and the
                // disconnect stop are all inside the per-device loop.
                do
                {
                    // With no devices there is nothing to sample. The break still reaches the view
                    // port update below with the current currentIndex.
                    if (device_graph_info_list.Count == 0)
                    {
                        Debug.WriteLine("### Graph Multi ### 0 == device_graph_info_list.Count!");
                        break;
                    }
                    // Make sure all device get new data and then update the chart
                    for (int j = 0; j < device_graph_info_list.Count; j++)
                    {
                        // j is the list position and device_index1 the global device index. All
                        // reads below use the global index.
                        device_index1 = device_graph_info_list[j].device_index;

                        // Do not get data and draw for that disconnect device. The next FormUpdateTimer_Tick() will stop the test.
                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index1))
                            continue;
                        // Reads the six current values from the shared device info. Both the chart
                        // arrays and the CSV lists get these same numbers.
                        preset_voltage1 = GlobalVar.mDeviceInfo.getPresetVoltage(device_index1);
                        preset_current1 = GlobalVar.mDeviceInfo.getPresetCurrent(device_index1);
                        preset_power1 = GlobalVar.mDeviceInfo.getPresetPower(device_index1);
                        actual_voltage1 = GlobalVar.mDeviceInfo.getActualVoltage(device_index1);
                        actual_current1 = GlobalVar.mDeviceInfo.getActualCurrent(device_index1);
                        actual_power1 = GlobalVar.mDeviceInfo.getActualPower(device_index1);

                        // On the first pass after a reset, each device's CSV lists are emptied.
                        // The shared time list is emptied again for every device, and the count
                        // check below then adds exactly one stamp back.
                        if (first_data_tick)
                        {
                            list_time_stamps.Clear();
                            device_graph_info_list[j].list_actual_V.Clear();
                            device_graph_info_list[j].list_actual_A.Clear();
                            device_graph_info_list[j].list_actual_W.Clear();
                            device_graph_info_list[j].list_set_V.Clear();
                            device_graph_info_list[j].list_set_A.Clear();
                            device_graph_info_list[j].list_set_W.Clear();
                        }

                        // The CSV lists grow without limit for the whole run. Unlike the chart
                        // arrays, they are never shifted or trimmed.
                        device_graph_info_list[j].list_actual_V.Add(actual_voltage1);
                        device_graph_info_list[j].list_actual_A.Add(actual_current1);
                        device_graph_info_list[j].list_actual_W.Add(actual_power1);
                        device_graph_info_list[j].list_set_V.Add(preset_voltage1);
                        device_graph_info_list[j].list_set_A.Add(preset_current1);
                        device_graph_info_list[j].list_set_W.Add(preset_power1);

                        // Adds one time stamp per slot even with several devices. For two devices
                        // on the first pass, device 0 makes its count 1 > 0 and adds a stamp,
                        // while device 1 sees 1 > 1 false and adds nothing.
                        if (device_graph_info_list[j].list_actual_V.Count > list_time_stamps.Count)
                            list_time_stamps.Add(nextDataTime);

                        // Shift the chart to left by 20000-19000 sample if it is full
                        if (currentIndex >= timeStamps.Length)
                        {
                            // Reached when all 20000 slots are used. currentIndex becomes 18999,
                            // and the loop copies slots 1001..19999 down to 0..18998 for every
                            // device, dropping the oldest 1001 samples. Because currentIndex drops
                            // below the array length, this happens at most once per slot even with
                            // several devices.
                            currentIndex = sampleSize - 1000 - 1;
                            for (int i = 0; i < currentIndex; ++i)
                            {
                                // delta = i + 20000 - 18999 = i + 1001. For i = 0 the source is
                                // slot 1001, and for the last i = 18998 it is slot 19999.
                                int delta = (i + sampleSize - currentIndex);
                                timeStamps[i] = timeStamps[delta];
                                foreach (Device_Graph_Info dgi in device_graph_info_list)
                                {
                                    dgi.dataSeriesVoltageActual[i] = dgi.dataSeriesVoltageActual[delta];
                                    dgi.dataSeriesCurrentActual[i] = dgi.dataSeriesCurrentActual[delta];
                                    dgi.dataSeriesPowerActual[i] = dgi.dataSeriesPowerActual[delta];
                                    dgi.dataSeriesVoltageSet[i] = dgi.dataSeriesVoltageSet[delta];
                                    dgi.dataSeriesCurrentSet[i] = dgi.dataSeriesCurrentSet[delta];
                                    dgi.dataSeriesPowerSet[i] = dgi.dataSeriesPowerSet[delta];
                                }
                            }
                        }

                        // Compute the next data value
                        timeStamps[currentIndex] = nextDataTime;
                        // Writes this device's values into the chart arrays at the same index as
                        // the shared time stamp, so every series stays aligned with timeStamps.
                        device_graph_info_list[j].dataSeriesVoltageActual[currentIndex] = actual_voltage1;
                        device_graph_info_list[j].dataSeriesCurrentActual[currentIndex] = actual_current1;
                        device_graph_info_list[j].dataSeriesPowerActual[currentIndex] = actual_power1;
                        device_graph_info_list[j].dataSeriesVoltageSet[currentIndex] = preset_voltage1;
                        device_graph_info_list[j].dataSeriesCurrentSet[currentIndex] = preset_current1;
                        device_graph_info_list[j].dataSeriesPowerSet[currentIndex] = preset_power1;

                        // Stop by threshold?
                        if (meet_trigger_condition(actual_voltage1, actual_current1, actual_power1))
                        {
                            // An actual value above an enabled, non-zero threshold stops the run
                            // through the state machine. The return leaves currentIndex and
                            // first_data_tick as they were for this pass.
                            graph_event = GraphEvent.THRESHOLD_TRIGGER;
                            graph_start_stop_pause_handler();
                            return;
                        }

                        // Stop by device disconnect
                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index1))
                        {
                            // The device went offline between the top-of-loop check and now. The
                            // stop goes through the state machine as DEVICE_ERROR, which is only
                            // handled in the RUNNING state.
                            Debug.WriteLine("### Graph ### Stop by device disconnect!");
                            graph_event = GraphEvent.DEVICE_ERROR;
                            graph_start_stop_pause_handler();

                            // Disable the play, pause, stop buttons
                            pictureBox_play.Enabled = false;
                            // Leaves the play button disabled and grey after the state machine has
                            // set the buttons, so a run cannot be restarted with this device gone.
                            pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_grey_x48;
                            return;
                        }
                    }
                    
                    // Cleared only after every device has been sampled in the slot, so each
                    // device's CSV lists are emptied exactly once on the first slot.
                    first_data_tick = false;

                    // Can provide a maximum of 20000-1000 = 19000 points for the chart
                    currentIndex = currentIndex + 1;

                    // The data pump stops at this time to avoid using too much CPU power
                    nextDataTime = nextDataTime.AddMilliseconds(dataRateTimer.Interval);
                    // Repeat if there are lost data due to system heavily loaded
                } while (nextDataTime < DateTime.Now);
                
                // Automatically start locking the view port to the latest data if the graph is running
                if (GraphState.RUNNING == graph_state)
                {
                    // Set the axis upper limit to the current time
                    WinChartViewer viewer = winChartViewer1;
                    // The full x range runs from the oldest kept sample to the newest one, which
                    // sits at currentIndex - 1 after the increment above.
                    DateTime viewPortStartDate = timeStamps[0];
                    // This reads currentIndex - 1, so it relies on at least one increment having
                    // happened since the last reset.
                    DateTime viewPortEndDate = timeStamps[currentIndex - 1];

                    // If the axis range is less than the nominal graph range, consider the value is 0.
                    double axisRange = viewPortEndDate.Subtract(viewPortStartDate).TotalSeconds;
                    // Example: with 10 s of data, axisRange is 10 < 60, so the end becomes start +
                    // 60 s and the trace fills only the left sixth of the axis.
                    if (axisRange < initialFullRange)
                        viewPortEndDate = viewPortStartDate.AddSeconds(initialFullRange);

                    // The update mode passed to updateFullRangeH depends on where the view port
                    // is. It is 2 when the view port reaches the right edge (left + width ≥ 0.999)
                    // and 1 when the user has scrolled or zoomed away from the newest data.
                    int ratio_tag = 2;
                    if ((viewer.ViewPortLeft + viewer.ViewPortWidth) < 0.999)
                        ratio_tag = 1;
                    // Returns true when the full range actually changed. The redraw below depends
                    // on this value.
                    bool range_change = viewer.updateFullRangeH("x", viewPortStartDate, viewPortEndDate, ratio_tag);
                    // Converts the one-second limit into a fraction of the full range, measured in
                    // chart seconds. For example, a 600 s range gives 1/600, so the view port
                    // can't be narrowed below one second.
                    viewer.ZoomInWidthLimit = zoomInLimit / (viewer.getValueAtViewPort("x", 1) - viewer.getValueAtViewPort("x", 0));

                    // Update the display range. For whole-range scrolling, this is 
                    // done in the viewPortChanged event handler. For other scroll modes, this
                    // is done in the dataChart_Tick event.
                    if (range_change || (axisRange < initialFullRange))
                        viewer.updateViewPort(true, false);
                }
            }
            catch
            {
                Debug.WriteLine("### Graph Multi ### dataRateTimer_Tick() exception!");
            }
        }

        /// <summary>
        /// Performs the same sampling, ring-shift and view-port update as dataRateTimer_Tick. The
        /// play button calls it right after starting so a sample exists before the first tick.
        /// Unlike the tick, its disconnect branch leaves the play button image and state to the
        /// state machine.
        /// </summary>
        void graph_datarate_timer_call_back()
        {
            int device_index1 = 0;

            // Get the actual time when the new data should arrive
            float preset_voltage1 = 0;
            float preset_current1 = 0;
            float preset_power1 = 0;

            float actual_voltage1 = 0;
            float actual_current1 = 0;
            float actual_power1 = 0;

            // The loop body matches the tick handler step for step. A change to one usually has to
            // be made in the other as well.
            try
            {
                do
                {
                    if (device_graph_info_list.Count == 0)
                    {
                        Debug.WriteLine("### Graph Multi ### graph_datarate_timer_call_back(): 0 == device_graph_info_list.Count!");
                        break;
                    }
                    // Make sure all device get new data and then update the chart
                    for (int j = 0; j < device_graph_info_list.Count; j++)
                    {
                        device_index1 = device_graph_info_list[j].device_index;

                        // Do not get data and draw for that disconnect device. The next FormUpdateTimer_Tick() will stop the test.
                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index1))
                            continue;
                        preset_voltage1 = GlobalVar.mDeviceInfo.getPresetVoltage(device_index1);
                        preset_current1 = GlobalVar.mDeviceInfo.getPresetCurrent(device_index1);
                        preset_power1 = GlobalVar.mDeviceInfo.getPresetPower(device_index1);
                        actual_voltage1 = GlobalVar.mDeviceInfo.getActualVoltage(device_index1);
                        actual_current1 = GlobalVar.mDeviceInfo.getActualCurrent(device_index1);
                        actual_power1 = GlobalVar.mDeviceInfo.getActualPower(device_index1);

                        if (first_data_tick)
                        {
                            list_time_stamps.Clear();
                            device_graph_info_list[j].list_actual_V.Clear();
                            device_graph_info_list[j].list_actual_A.Clear();
                            device_graph_info_list[j].list_actual_W.Clear();
                            device_graph_info_list[j].list_set_V.Clear();
                            device_graph_info_list[j].list_set_A.Clear();
                            device_graph_info_list[j].list_set_W.Clear();
                        }

                        device_graph_info_list[j].list_actual_V.Add(actual_voltage1);
                        device_graph_info_list[j].list_actual_A.Add(actual_current1);
                        device_graph_info_list[j].list_actual_W.Add(actual_power1);
                        device_graph_info_list[j].list_set_V.Add(preset_voltage1);
                        device_graph_info_list[j].list_set_A.Add(preset_current1);
                        device_graph_info_list[j].list_set_W.Add(preset_power1);

                        // One time stamp per slot, added by the first device whose CSV count
                        // exceeds the time list count.
                        if (device_graph_info_list[j].list_actual_V.Count > list_time_stamps.Count)
                            list_time_stamps.Add(nextDataTime);

                        // Shift the chart to left by 20000-19000 sample if it is full
                        if (currentIndex >= timeStamps.Length)
                        {
                            // Same shift as in the tick handler: keeps the newest 18999 samples
                            // and writes the new one at slot 18999.
                            currentIndex = sampleSize - 1000 - 1;
                            for (int i = 0; i < currentIndex; ++i)
                            {
                                int delta = (i + sampleSize - currentIndex);
                                timeStamps[i] = timeStamps[delta];
                                foreach (Device_Graph_Info dgi in device_graph_info_list)
                                {
                                    dgi.dataSeriesVoltageActual[i] = dgi.dataSeriesVoltageActual[delta];
                                    dgi.dataSeriesCurrentActual[i] = dgi.dataSeriesCurrentActual[delta];
                                    dgi.dataSeriesPowerActual[i] = dgi.dataSeriesPowerActual[delta];
                                    dgi.dataSeriesVoltageSet[i] = dgi.dataSeriesVoltageSet[delta];
                                    dgi.dataSeriesCurrentSet[i] = dgi.dataSeriesCurrentSet[delta];
                                    dgi.dataSeriesPowerSet[i] = dgi.dataSeriesPowerSet[delta];
                                }
                            }
                        }

                        // Compute the next data value
                        timeStamps[currentIndex] = nextDataTime;
                        device_graph_info_list[j].dataSeriesVoltageActual[currentIndex] = actual_voltage1;
                        device_graph_info_list[j].dataSeriesCurrentActual[currentIndex] = actual_current1;
                        device_graph_info_list[j].dataSeriesPowerActual[currentIndex] = actual_power1;
                        device_graph_info_list[j].dataSeriesVoltageSet[currentIndex] = preset_voltage1;
                        device_graph_info_list[j].dataSeriesCurrentSet[currentIndex] = preset_current1;
                        device_graph_info_list[j].dataSeriesPowerSet[currentIndex] = preset_power1;

                        // Stop by threshold?
                        if (meet_trigger_condition(actual_voltage1, actual_current1, actual_power1))
                        {
                            graph_event = GraphEvent.THRESHOLD_TRIGGER;
                            graph_start_stop_pause_handler();
                            return;
                        }

                        // Stop by device disconnect
                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index1))
                        {
                            Debug.WriteLine("### Graph Multi ### graph_datarate_timer_call_back(): Stop by device disconnect!");
                            graph_event = GraphEvent.DEVICE_ERROR;
                            graph_start_stop_pause_handler();
                            // Returns before the view port update. Because graph_stop_handler has
                            // run, graph_state is no longer RUNNING anyway.
                            return;
                        }
                    }

                    first_data_tick = false;

                    // Can provide a maximum of 20000-1000 = 19000 points for the chart
                    currentIndex = currentIndex + 1;

                    // The data pump stops at this time to avoid using too much CPU power
                    nextDataTime = nextDataTime.AddMilliseconds(dataRateTimer.Interval);
                    // Repeat if there are lost data due to system heavily loaded
                } while (nextDataTime < DateTime.Now);

                // Automatically start locking the view port to the latest data if the graph is running
                if (GraphState.RUNNING == graph_state)
                {
                    // Set the axis upper limit to the current time
                    WinChartViewer viewer = winChartViewer1;
                    DateTime viewPortStartDate = timeStamps[0];
                    DateTime viewPortEndDate = timeStamps[currentIndex - 1];

                    // If the axis range is less than the nominal graph range, consider the value is 0.
                    double axisRange = viewPortEndDate.Subtract(viewPortStartDate).TotalSeconds;
                    if (axisRange < initialFullRange)
                        viewPortEndDate = viewPortStartDate.AddSeconds(initialFullRange);

                    int ratio_tag = 2;
                    if ((viewer.ViewPortLeft + viewer.ViewPortWidth) < 0.999)
                        ratio_tag = 1;
                    bool range_change = viewer.updateFullRangeH("x", viewPortStartDate, viewPortEndDate, ratio_tag);
                    viewer.ZoomInWidthLimit = zoomInLimit / (viewer.getValueAtViewPort("x", 1) - viewer.getValueAtViewPort("x", 0));

                    // Update the display range. For whole-range scrolling, this is 
                    // done in the viewPortChanged event handler. For other scroll modes, this
                    // is done in the dataChart_Tick event.
                    if (range_change || (axisRange < initialFullRange))
                        viewer.updateViewPort(true, false);
                }
            }
            catch
            {
                Debug.WriteLine("### Graph Multi ### graph_datarate_timer_call_back() exception!");
            }
        }

        /// <summary>
        /// Returns true as soon as one enabled, non-zero threshold is strictly exceeded. Checks go
        /// voltage, then current, then power. Example: with a 12.0 V threshold, 12.0 V does not
        /// trigger but 12.01 V does.
        /// </summary>
        private bool meet_trigger_condition(float this_voltage, float this_current, float this_power)
        {
            // A threshold of 0 disables this check even when its checkbox is ticked, so a reading
            // above 0 cannot stop the run.
            if (trigger_voltage_enable && (0 != trigger_voltage_value))
            {
                if (this_voltage > trigger_voltage_value)
                    return true;
            }
            if (trigger_current_enable && (0 != trigger_current_value))
            {
                // The comparison is strictly greater-than; equality does not trigger.
                if (this_current > trigger_current_value)
                    return true;
            }
            if (trigger_power_enable && (0 != trigger_power_value))
            {
                if (this_power > trigger_power_value)
                    return true;
            }
            // Also the result when all three checks are disabled.
            return false;
        }

        /// <summary>
        /// Called by the viewer whenever the view port moves, whether from dragging, zooming,
        /// scrolling or updateViewPort. The scroll bar is updated first, and a redraw only happens
        /// when the viewer reports the chart needs one.
        /// </summary>
        void winChartViewer1_ViewPortChanged(object sender, WinViewPortEventArgs e)
        {
            // Update controls
            updateControls(winChartViewer1);
            // Update chart if necessary
            if (e.NeedUpdateChart)
                drawChart(winChartViewer1);
        }

        /// <summary>
        /// Maps the view port onto the 0..1,000,000,000 scroll range. The bar is disabled when the
        /// whole range is visible.
        /// </summary>
        void updateControls(WinChartViewer viewer)
        {
            // The scroll bar reflects the view port position and width
            hScrollBar1.Enabled = (winChartViewer1.ViewPortWidth < 1);
            // Example: a view port width of 0.25 gives LargeChange 250,000,000, SmallChange
            // 25,000,000, and with ViewPortLeft 0.5 a Value of 500,000,000. Setting Value raises
            // ValueChanged, which hScrollBar1_ValueChanged ignores while inside the view-port
            // event.
            hScrollBar1.LargeChange = (int)Math.Ceiling(winChartViewer1.ViewPortWidth *
                (hScrollBar1.Maximum - hScrollBar1.Minimum));
            // One arrow click moves the view by a tenth of its own width.
            hScrollBar1.SmallChange = (int)Math.Ceiling(hScrollBar1.LargeChange * 0.1);
            // Rounded rather than truncated so the thumb lands on the nearest position.
            hScrollBar1.Value = (int)Math.Round(winChartViewer1.ViewPortLeft *
                (hScrollBar1.Maximum - hScrollBar1.Minimum)) + hScrollBar1.Minimum;
        }

        /// <summary>
        /// Rebuilds the whole chart for the current view port. It slices the visible part of each
        /// series, adds one layer per graph-selected device and shown kind, sets axis formats and
        /// the scaling mode, draws the track line, and hands the chart to the viewer. The busy flag
        /// turns away nested calls, and every exit path clears it.
        /// </summary>
        void drawChart(WinChartViewer viewer)
        {
            int index = 0;
            // Blocks drawing until Graph_Dynamic_Load has finished. This covers the changed
            // handlers that fire while settings are being applied.
            if (false == multi_graph_load_ok)
            {
                Debug.WriteLine("### Graph Multi ### drawChart(): false == multi_graph_load_ok!");
                return;
            }
            // A second call while one is in progress is dropped, not queued. The next event or
            // tick draws again.
            if (graph_is_drawing_now)
            {
                Debug.WriteLine("### Graph Multi ### drawChart() is busy...");
                return;
            }
            // Set before the try, and cleared on each return inside the try and in the catch.
            graph_is_drawing_now = true;

            // Get the start date and end date that are visible on the chart.
            DateTime viewPortStartDate = Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft));
            // View port fractions are turned into chart time and then into DateTime for the binary
            // search over timeStamps.
            DateTime viewPortEndDate = Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft +
                viewer.ViewPortWidth));

            // Stays null when there are no samples. The layer blocks are then skipped because all
            // the slice lists are empty.
            DateTime[] viewPortTimeStamps = null;
            // One slice per device in list order, added without checking graph selection. This
            // keeps index j lined up with device_graph_info_list[j] in the layer loop.
            List<double[]> tmp_viewPort_V_Actual = new List<double[]>();
            List<double[]> tmp_viewPort_A_Actual = new List<double[]>();
            List<double[]> tmp_viewPort_W_Actual = new List<double[]>();
            List<double[]> tmp_viewPort_V_Set = new List<double[]>();
            List<double[]> tmp_viewPort_A_Set = new List<double[]>();
            List<double[]> tmp_viewPort_W_Set = new List<double[]>();

            try
            {
                // Get the array indexes that corresponds to the visible start and end dates
                if (0 < currentIndex)
                {
                    // bSearch2 returns a fractional position. Floor here and ceiling below widen
                    // the slice to include the points just outside the view. Example: 3.4 and 7.2
                    // give indexes 3 and 8, so noOfPoints is 6.
                    int startIndex = (int)Math.Floor(Chart.bSearch2(timeStamps, 0, currentIndex, viewPortStartDate));
                    
                    // Searching only 0..currentIndex keeps unwritten and stale slots out of the
                    // slice.
                    int endIndex = (int)Math.Ceiling(Chart.bSearch2(timeStamps, 0, currentIndex, viewPortEndDate));
                    
                    // Inclusive count: end − start + 1.
                    int noOfPoints = endIndex - startIndex + 1;

                    // Extract the part of the data arrays that are visible.
                    viewPortTimeStamps = (DateTime[])Chart.arraySlice(timeStamps, startIndex, noOfPoints);

                    // Every return path clears the busy flag before leaving.
                    if (device_graph_info_list.Count == 0)
                    {
                        Debug.WriteLine("### Graph Multi ### drawChart(): 0 == device_graph_info_list.Count!");
                        graph_is_drawing_now = false;
                        return;
                    }

                    // Only the kinds switched on are sliced, so a hidden kind's list stays empty
                    // and its layer block below is skipped.
                    for (int j = 0; j < device_graph_info_list.Count; j++)
                    {
                        index = device_graph_info_list[j].device_index;

                        if (show_actual_voltage)
                            tmp_viewPort_V_Actual.Add((double[])Chart.arraySlice(device_graph_info_list[j].dataSeriesVoltageActual, startIndex, noOfPoints));

                        if (show_actual_current)
                            tmp_viewPort_A_Actual.Add((double[])Chart.arraySlice(device_graph_info_list[j].dataSeriesCurrentActual, startIndex, noOfPoints));

                        if (show_actual_power)
                            tmp_viewPort_W_Actual.Add((double[])Chart.arraySlice(device_graph_info_list[j].dataSeriesPowerActual, startIndex, noOfPoints));

                        if (show_set_voltage)
                            tmp_viewPort_V_Set.Add((double[])Chart.arraySlice(device_graph_info_list[j].dataSeriesVoltageSet, startIndex, noOfPoints));

                        if (show_set_current)
                            tmp_viewPort_A_Set.Add((double[])Chart.arraySlice(device_graph_info_list[j].dataSeriesCurrentSet, startIndex, noOfPoints));

                        if (show_set_power)
                            tmp_viewPort_W_Set.Add((double[])Chart.arraySlice(device_graph_info_list[j].dataSeriesPowerSet, startIndex, noOfPoints));
                    }
                }

                ///////////////////////////////////////////////////////////////////////////
                // Chart

                // Create a XYChart object that follows the form size
                int chart_width = CHART_WIDTH + (this.Size.Width - init_form_width);
                // The chart grows with the form. Example: a form 200 px wider than at load gives a
                // 1040 px chart and a plot area 1040 − 285 = 755 px wide.
                int chart_height = CHART_HEIGHT + (this.Size.Height - init_form_height);
                // The plot area starts at (105, 25) and leaves 285 px on the right for the second
                // and third y axes.
                XYChart c = new XYChart(chart_width, chart_height);
                
                // Set the plotarea at (105, 25) and of size (width-285) x (height-80) pixels, with grey border
                // and grey grid lines.
                c.setPlotArea(105, 25, c.getWidth() - 285, c.getHeight() - 80,
                    graph_color_background, -1, COLOR_GREY, COLOR_GREY, COLOR_GREY);

                // Palette follows the background so default text and grid colours stay readable.
                if (COLOR_WHITE == graph_color_background)
                    c.setColors(Chart.defaultPalette);
                else
                    c.setColors(Chart.whiteOnBlackPalette);

                // Turn on clipping to define a nonrectangular plot area. The areas outside the plot
                // area will not be drawn.
                c.setClipping();

                // Set x-axis label and area color
                c.xAxis().setColors(graph_color_time_stamp);
                // The time labels use the colour that contrasts with the background.
                c.xAxis().setLabelStyle("Arial", 10, graph_color_time_stamp);

                // Set the 2nd y axis
                Axis right_axis2 = c.addAxis(Chart.Right, 60);

                // Set y-axis label and area color
                c.yAxis().setColors(Chart.Transparent);
                c.yAxis().setLabelStyle("Arial", 10);

                // An axis whose two kinds are both hidden gets an empty title. Its labels are
                // still drawn.
                if ((false == show_actual_voltage) && (false == show_set_voltage))
                    c.yAxis().setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                else
                    c.yAxis().setTitle(graph_voltage_title, "Arial Bold", 10, graph_color_time_stamp);

                // Current goes on the built-in second y axis, on the right.
                c.yAxis2().setColors(Chart.Transparent);
                c.yAxis2().setLabelStyle("Arial", 10);

                if ((false == show_actual_current) && (false == show_set_current))
                    c.yAxis2().setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                else
                    c.yAxis2().setTitle(graph_current_title, "Arial Bold", 10, graph_color_time_stamp);

                // Power goes on the extra axis added 60 px further right, which is why the plot
                // area leaves room on that side.
                right_axis2.setColors(Chart.Transparent);
                right_axis2.setLabelStyle("Arial", 10);

                if ((false == show_actual_power) && (false == show_set_power))
                    right_axis2.setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                else
                    right_axis2.setTitle(graph_power_title, "Arial Bold", 10, graph_color_time_stamp);

                // Checked again because the earlier check only runs when there are samples.
                if (device_graph_info_list.Count == 0)
                {
                    Debug.WriteLine("### Graph Multi ### drawChart(): 0 == device_graph_info_list.Count!");
                    graph_is_drawing_now = false;
                    return;
                }
                
                // Layers are added in the order preset V, A, W, then actual V, A, W for each
                // device. trackLineLabel walks them in that same order.
                for (int j = 0; j < device_graph_info_list.Count; j++)
                {
                    index = device_graph_info_list[j].device_index;

                    // Devices deselected in the device selection dialog get no layers, although
                    // their data keeps being recorded.
                    if (false == GlobalVar.mDeviceInfo.get_graph_select(index))
                        continue;
                    // The device name is read but not used in the layer names.
                    string device_name = GlobalVar.mDeviceInfo.getDeviceName(index);
                    string user_text = GlobalVar.mDeviceInfo.getUserText(index);
                    string user_text_full = " (" + user_text + ")";

                    // Add a preset voltage line layer using the given data
                    if (show_set_voltage && (0 != tmp_viewPort_V_Set.Count))
                    {
                        LineLayer layer_ptr1 = null;
                        // All layers of all devices use " (user text)" as their name. This is the
                        // text shown after the value in the track-line labels.
                        layer_data_name_preset_V = user_text_full;
                        // LINE draws 2 px fast lines, DOT draws diamonds of size 10, CURVE_FIT
                        // draws 2 px splines.
                        switch (graph_plot_type_set_V)
                        {
                            case (int)GraphPlotType.LINE:
                                // tmp_viewPort_V_Set[j] is device j's visible slice, which the
                                // slice loop added in the same device order.
                                layer_ptr1 = c.addLineLayer(tmp_viewPort_V_Set[j], graph_color_set_voltage, layer_data_name_preset_V);
                                layer_ptr1.setLineWidth(2);
                                layer_ptr1.setFastLineMode();
                                break;
                            case (int)GraphPlotType.DOT:
                                layer_ptr1 = c.addScatterLayer(null, tmp_viewPort_V_Set[j], layer_data_name_preset_V, Chart.DiamondSymbol, GRAPH_SCALE_MAXIMUM, graph_color_set_voltage);
                                break;
                            case (int)GraphPlotType.CURVE_FIT:
                                layer_ptr1 = c.addSplineLayer(tmp_viewPort_V_Set[j], graph_color_set_voltage, layer_data_name_preset_V);
                                layer_ptr1.setLineWidth(2);
                                break;
                            default:
                                Debug.WriteLine("### Graph Multi ### graph_set_V_plot_type Error");
                                break;
                        }
                        // X values come from the shared visible time stamps, so all layers line up
                        // on the date axis.
                        layer_ptr1.setXData(viewPortTimeStamps);
                    }

                    // Add a preset current line layer using the given data
                    if (show_set_current && (0 != tmp_viewPort_A_Set.Count))
                    {
                        LineLayer layer_ptr2 = null;
                        layer_data_name_preset_A = user_text_full;
                        switch (graph_plot_type_set_A)
                        {
                            case (int)GraphPlotType.LINE:
                                layer_ptr2 = c.addLineLayer(tmp_viewPort_A_Set[j], graph_color_set_current, layer_data_name_preset_A);
                                layer_ptr2.setLineWidth(2);
                                layer_ptr2.setFastLineMode();
                                break;
                            case (int)GraphPlotType.DOT:
                                layer_ptr2 = c.addScatterLayer(null, tmp_viewPort_A_Set[j], layer_data_name_preset_A, Chart.DiamondSymbol, GRAPH_SCALE_MAXIMUM, graph_color_set_current);
                                break;
                            case (int)GraphPlotType.CURVE_FIT:
                                layer_ptr2 = c.addSplineLayer(tmp_viewPort_A_Set[j], graph_color_set_current, layer_data_name_preset_A);
                                layer_ptr2.setLineWidth(2);
                                break;
                            default:
                                Debug.WriteLine("### Graph Multi ### graph_set_A_plot_type Error");
                                break;
                        }
                        // Preset current uses the same visible time stamps before being moved to
                        // the second y axis.
                        layer_ptr2.setXData(viewPortTimeStamps);

                        // The Layer is associated with the second y axis.
                        layer_ptr2.setUseYAxis2();
                    }

                    // Add a preset power line layer using the given data
                    if (show_set_power && (0 != tmp_viewPort_W_Set.Count))
                    {
                        LineLayer layer_ptr3 = null;
                        // Preset power layers go on the extra right axis so their scale is
                        // separate from voltage and current.
                        layer_data_name_preset_W = user_text_full;
                        switch (graph_plot_type_set_W)
                        {
                            case (int)GraphPlotType.LINE:
                                layer_ptr3 = c.addLineLayer(tmp_viewPort_W_Set[j], graph_color_set_power, layer_data_name_preset_W);
                                layer_ptr3.setLineWidth(2);
                                layer_ptr3.setFastLineMode();
                                break;
                            case (int)GraphPlotType.DOT:
                                layer_ptr3 = c.addScatterLayer(null, tmp_viewPort_W_Set[j], layer_data_name_preset_W, Chart.DiamondSymbol, GRAPH_SCALE_MAXIMUM, graph_color_set_power);
                                break;
                            case (int)GraphPlotType.CURVE_FIT:
                                layer_ptr3 = c.addSplineLayer(tmp_viewPort_W_Set[j], graph_color_set_power, layer_data_name_preset_W);
                                layer_ptr3.setLineWidth(2);
                                break;
                            default:
                                Debug.WriteLine("### Graph Multi ### graph_set_W_plot_type Error");
                                break;
                        }
                        // Power layers get the same x data and are then bound to right_axis2.
                        layer_ptr3.setXData(viewPortTimeStamps);
                        // The Layer is associated with the additional right axis.
                        layer_ptr3.setUseYAxis(right_axis2);
                    }

                    // Add a actual line layer using the given data
                    if (show_actual_voltage && (0 != tmp_viewPort_V_Actual.Count))
                    {
                        LineLayer layer_ptr4 = null;
                        // Actual voltage stays on the primary left axis, sharing its scale with
                        // preset voltage.
                        layer_data_name_actual_V = user_text_full;
                        switch (graph_plot_type_actual_V)
                        {
                            case (int)GraphPlotType.LINE:
                                layer_ptr4 = c.addLineLayer(tmp_viewPort_V_Actual[j], graph_color_actual_voltage, layer_data_name_actual_V);
                                layer_ptr4.setLineWidth(2);
                                layer_ptr4.setFastLineMode();
                                break;
                            case (int)GraphPlotType.DOT:
                                layer_ptr4 = c.addScatterLayer(null, tmp_viewPort_V_Actual[j], layer_data_name_actual_V, Chart.DiamondSymbol, GRAPH_SCALE_MAXIMUM, graph_color_actual_voltage);
                                break;
                            case (int)GraphPlotType.CURVE_FIT:
                                layer_ptr4 = c.addSplineLayer(tmp_viewPort_V_Actual[j], graph_color_actual_voltage, layer_data_name_actual_V);
                                layer_ptr4.setLineWidth(2);
                                break;
                            default:
                                Debug.WriteLine("### Graph Multi ### graph_actual_V_plot_type Error");
                                break;
                        }
                        layer_ptr4.setXData(viewPortTimeStamps);
                    }

                    // Add a actual line layer using the given data
                    if (show_actual_current && (0 != tmp_viewPort_A_Actual.Count))
                    {
                        LineLayer layer_ptr5 = null;
                        // Actual current shares the second y axis with preset current.
                        layer_data_name_actual_A = user_text_full;
                        switch (graph_plot_type_actual_A)
                        {
                            case (int)GraphPlotType.LINE:
                                layer_ptr5 = c.addLineLayer(tmp_viewPort_A_Actual[j], graph_color_actual_current, layer_data_name_actual_A);
                                layer_ptr5.setLineWidth(2);
                                layer_ptr5.setFastLineMode();
                                break;
                            case (int)GraphPlotType.DOT:
                                layer_ptr5 = c.addScatterLayer(null, tmp_viewPort_A_Actual[j], layer_data_name_actual_A, Chart.DiamondSymbol, GRAPH_SCALE_MAXIMUM, graph_color_actual_current);
                                break;
                            case (int)GraphPlotType.CURVE_FIT:
                                layer_ptr5 = c.addSplineLayer(tmp_viewPort_A_Actual[j], graph_color_actual_current, layer_data_name_actual_A);
                                layer_ptr5.setLineWidth(2);
                                break;
                            default:
                                Debug.WriteLine("### Graph Multi ### graph_actual_A_plot_type Error");
                                break;
                        }
                        layer_ptr5.setXData(viewPortTimeStamps);
                        // The Layer is associated with the second y axis.
                        layer_ptr5.setUseYAxis2();
                    }

                    // Add a actual line layer using the given data
                    if (show_actual_power && (0 != tmp_viewPort_W_Actual.Count))
                    {
                        LineLayer layer_ptr6 = null;
                        // Actual power shares the extra right axis with preset power.
                        layer_data_name_actual_W = user_text_full;
                        switch (graph_plot_type_actual_W)
                        {
                            case (int)GraphPlotType.LINE:
                                layer_ptr6 = c.addLineLayer(tmp_viewPort_W_Actual[j], graph_color_actual_power, layer_data_name_actual_W);
                                layer_ptr6.setLineWidth(2);
                                layer_ptr6.setFastLineMode();
                                break;
                            case (int)GraphPlotType.DOT:
                                layer_ptr6 = c.addScatterLayer(null, tmp_viewPort_W_Actual[j], layer_data_name_actual_W, Chart.DiamondSymbol, GRAPH_SCALE_MAXIMUM, graph_color_actual_power);
                                break;
                            case (int)GraphPlotType.CURVE_FIT:
                                layer_ptr6 = c.addSplineLayer(tmp_viewPort_W_Actual[j], graph_color_actual_power, layer_data_name_actual_W);
                                layer_ptr6.setLineWidth(2);
                                break;
                            default:
                                Debug.WriteLine("### Graph Multi ### graph_actual_W_plot_type Error");
                                break;
                        }
                        layer_ptr6.setXData(viewPortTimeStamps);
                        // The Layer is associated with the additional right axis.
                        layer_ptr6.setUseYAxis(right_axis2);
                    }
                }
                
                
                        // Tick density is 75 pixels for x-axis
                        if (0 < currentIndex)
                            c.xAxis().setDateScale(viewPortStartDate, viewPortEndDate);
                        // setDateScale is skipped when no sample exists, so the empty axis keeps
                        // its automatic range.
                        c.xAxis().setTickDensity(75);
                        // Tick density is 30 pixels for y-axis
                        c.yAxis().setTickDensity(30);
                        // Both right-hand axes use the same 30 px tick density as the left axis.
                        c.yAxis2().setTickDensity(30);
                        right_axis2.setTickDensity(30);

                        // ChartDirector decides the date/time format automatically to
                        // fit the underlying tick interval. If all ticks are at midnight exactly, it will
                        // display as dates only. Otherwise, it will display as date + time. When ticks are
                        // not aligned with days, it may not be what you want. For example, if the ticks are
                        // at 6 hour intervals, it may display mostly the time (as they are aligned with days),
                        // with the date displayed at midnight only, and this can be a bit confusing. You may
                        // set the date/time format to what suits you best:
                        c.xAxis().setFormatCondition("align", 360 * 86400);
                        // Format conditions are picked by tick spacing in seconds. A year or more
                        // shows the year, 30 days or more shows months, a day or more shows days,
                        // an hour or more shows hh:nn with the date at midnight, a minute or more
                        // shows hh:nn, and anything smaller shows hh:nn:ss.
                        c.xAxis().setLabelFormat("{value|yyyy}");
                        c.xAxis().setFormatCondition("align", 30 * 86400);
                        c.xAxis().setMultiFormat(Chart.StartOfYearFilter(), "<*font=bold*>{value|mmm yyyy}", Chart.AllPassFilter(), "{value|mmm}");
                        c.xAxis().setFormatCondition("align", 86400);
                        c.xAxis().setMultiFormat(Chart.StartOfYearFilter(), "<*block,halign=left*><*font=bold*>{value|mmm dd<*br*>yyyy}",
                                Chart.StartOfMonthFilter(), "<*font=bold*>{value|mmm dd}");
                        c.xAxis().setMultiFormat2(Chart.AllPassFilter(), "{value|dd}");
                        c.xAxis().setFormatCondition("align", 3600);
                        c.xAxis().setMultiFormat(Chart.StartOfDayFilter(), "<*font=bold*>{value|hh:nn<*br*>mmm dd}",
                                Chart.AllPassFilter(), "{value|hh:nn}");
                        c.xAxis().setFormatCondition("align", 60);
                        // Tick spacing of at least one minute but below an hour.
                        c.xAxis().setLabelFormat("{value|hh:nn}");
                        c.xAxis().setFormatCondition("else");
                        // Any tick spacing below a minute, down to the one-second minimum set
                        // next.
                        c.xAxis().setLabelFormat("{value|hh:nn:ss}");
                        // Do not use tick increments smaller than 1 second
                        c.xAxis().setMinTickInc(1);

                        // Auto-scaling
                        if (graph_auto_scale_y)
                        {
                            // In auto mode only the x axis zooms and scrolls, and ChartDirector
                            // scales each y axis to the visible data.
                            viewer.ZoomDirection = WinChartDirection.Horizontal;
                            viewer.ScrollDirection = WinChartDirection.Horizontal;
                        }
                        // Manual scaling
                        else
                        {
                            // In manual mode the viewer also controls the y axes. Each axis is
                            // synced to the view port under its title as id, and its full range is
                            // set from 0 to nominal × 1.1.
                            viewer.ZoomDirection = WinChartDirection.HorizontalVertical;
                            viewer.ScrollDirection = WinChartDirection.HorizontalVertical;
                            // The axis title strings double as viewer axis ids.
                            viewer.syncLinearAxisWithViewPort(graph_voltage_title, c.yAxis());
                            viewer.syncLinearAxisWithViewPort(graph_current_title, c.yAxis2());
                            viewer.syncLinearAxisWithViewPort(graph_power_title, right_axis2);
                            // With no devices the nominal values are 0, so this full range becomes
                            // 0..0.
                            viewer.updateFullRangeV(graph_voltage_title, 0, (graph_nominal_voltage * graph_y_axis_nominal_scaler), 1);
                            viewer.updateFullRangeV(graph_current_title, 0, (graph_nominal_current * graph_y_axis_nominal_scaler), 1);
                            viewer.updateFullRangeV(graph_power_title, 0, (graph_nominal_power * graph_y_axis_nominal_scaler), 1);
                        }

                        //Output the chart
                        //////////////////////////////////////////////////////////////////////////////////////////
                        // If mouse is movng, it means the chart will be updated later. This is for freezing the
                        // screen while mouse moving. THIS LINE MUST BE PUT HERE BEFORE set viewer.Chart = c !!!
                        if (winChartViewer1.IsInMouseMoveEvent == false)
                        {
                            // When the mouse is off the plot area, passing the chart width makes
                            // the track line snap to the right-most x value, so the newest values
                            // get labels.
                            trackLineLabel(c, viewer.IsMouseOnPlotArea ? viewer.PlotAreaMouseX : c.getWidth());
                        }
                        // Handing over the chart displays it. The track line was drawn onto this
                        // chart's dynamic layer first.
                        viewer.Chart = c;
                        //////////////////////////////////////////////////////////////////////////////////////////

                graph_is_drawing_now = false;
            }
            catch
            {
                // Any ChartDirector or indexing exception abandons this redraw and frees the busy
                // flag for the next one.
                Debug.WriteLine("### Graph Multi ### drawChart() exception!");
                graph_is_drawing_now = false;
                return;
            }
        }

        /// <summary>
        /// Draws the same sized plot area, palette and three titled axes as drawChart, but with no
        /// layers or date scale. Load uses it for the first display.
        /// </summary>
        void drawEmptyChart(WinChartViewer viewer)
        {
            try
            {
                // Get the start date and end date that are visible on the chart.
                DateTime viewPortStartDate = Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft));
                // The axis set-up below mirrors drawChart, so a change to one usually belongs in
                // both.
                DateTime viewPortEndDate = Chart.NTime(viewer.getValueAtViewPort("x", viewer.ViewPortLeft + viewer.ViewPortWidth));

                ///////////////////////////////////////////////////////////////////////////
                // Chart

                // Create a XYChart object that follows the form size
                int chart_width = CHART_WIDTH + (this.Size.Width - init_form_width);
                int chart_height = CHART_HEIGHT + (this.Size.Height - init_form_height);
                // Uses the same size formula as drawChart so the empty chart matches later ones.
                XYChart c = new XYChart(chart_width, chart_height);

                // Set the plotarea at (105, 25) and of size (width-285) x (height-80) pixels, with grey border
                // and grey grid lines.
                c.setPlotArea(105, 25, c.getWidth() - 285, c.getHeight() - 80,
                    graph_color_background, -1, COLOR_GREY, COLOR_GREY, COLOR_GREY);

                if (COLOR_WHITE == graph_color_background)
                    c.setColors(Chart.defaultPalette);
                else
                    c.setColors(Chart.whiteOnBlackPalette);

                // Turn on clipping to define a nonrectangular plot area. The areas outside the plot
                // area will not be drawn.
                c.setClipping();

                // Set x-axis label and area color
                c.xAxis().setColors(graph_color_time_stamp);
                c.xAxis().setLabelStyle("Arial", 10, graph_color_time_stamp);

                // Set the 2nd y axis
                Axis right_axis2 = c.addAxis(Chart.Right, 60);

                // Set y-axis label and area color
                c.yAxis().setColors(Chart.Transparent);
                c.yAxis().setLabelStyle("Arial", 10);

                if ((false == show_actual_voltage) && (false == show_set_voltage))
                    c.yAxis().setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                else   
                    c.yAxis().setTitle(graph_voltage_title, "Arial Bold", 10, graph_color_time_stamp);

                c.yAxis2().setColors(Chart.Transparent);
                c.yAxis2().setLabelStyle("Arial", 10);

                if ((false == show_actual_current) && (false == show_set_current))
                    c.yAxis2().setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                else
                    c.yAxis2().setTitle(graph_current_title, "Arial Bold", 10, graph_color_time_stamp);

                right_axis2.setColors(Chart.Transparent);
                right_axis2.setLabelStyle("Arial", 10);

                if ((false == show_actual_power) && (false == show_set_power))
                    right_axis2.setTitle("", "Arial Bold", 10, graph_color_time_stamp);
                else
                    right_axis2.setTitle(graph_power_title, "Arial Bold", 10, graph_color_time_stamp);

                //Output the chart
                viewer.Chart = c;
            }
            catch
            {
                Debug.WriteLine("### Graph Multi ### drawEmptyChart() exception!");
            }
        }

        // Draw the track line with the time label and the value labels of all layers
        void trackLineLabel(XYChart c, int mouseX)
        {
            // Draws on the chart's dynamic layer. It is called both just before a new chart is
            // handed to the viewer and from the 300 ms timer for the chart already shown.
            try
            {
                // Nothing to draw if no label is enabled
                if ((false == graph_show_label_set_V) && (false == graph_show_label_set_A) && (false == graph_show_label_set_W))
                {
                    // Drawing is skipped only when all six label flags are off. The individual
                    // flags are not consulted any further.
                    if ((false == graph_show_label_actual_V) && (false == graph_show_label_actual_A) && (false == graph_show_label_actual_W))
                        return;
                }

                // Clear the dynamic layer and get the area to draw on
                DrawArea d = c.initDynamicLayer();
                // initDynamicLayer also clears the previous track line from this chart.
                PlotArea plotArea = c.getPlotArea();

                // The data point nearest to the mouse
                double xValue = c.getNearestXValue(mouseX);
                // Snaps to the nearest data x value, so the line always sits on a real sample.
                int xCoor = c.getXCoor(xValue);
                // Nothing is drawn when the snapped point lies left of the plot area.
                if (xCoor < plotArea.getLeftX())
                    return;

                // Vertical track line
                d.vline(plotArea.getTopY(), plotArea.getBottomY(), xCoor, 0x888888);

                // Time label on top of the track line
                string time_label = "<*font,bgColor=000000*> " + c.xAxis().getFormattedLabel(xValue, "hh:nn:ss.ff") + " <*/font*>";
                // The time label shows hundredths of a second, white on a black box above the plot
                // area.
                TTFText text_box = d.text(time_label, "Arial Bold", 10);
                // Centres the label on the line but clamps it into the chart. Example: xCoor 20
                // with an 80 px label gives −20, clamped to 0. xCoor 830 on an 840 px chart gives
                // 790, clamped to 760.
                int label_x = Math.Max(0, Math.Min(xCoor - text_box.getWidth() / 2, c.getWidth() - text_box.getWidth()));
                // Drawn 20 px above the plot area's top edge.
                text_box.draw(label_x, plotArea.getTopY() - 20, COLOR_WHITE);

                // Value labels for every data set at the track line position
                for (int i = 0; i < c.getLayerCount(); i++)
                {
                    // Layers are visited in z order. Each has one data set here, because every
                    // layer is added with a single series.
                    Layer layer = c.getLayerByZ(i);
                    // Index of the sample at the snapped x value within this layer's data, reused
                    // for both the position and the value.
                    int xIndex = layer.getXIndexOf(xValue);
                    for (int j = 0; j < layer.getDataSetCount(); j++)
                    {
                        ChartDirector.DataSet data_set = layer.getDataSetByZ(j);
                        // The data colour doubles as the label background.
                        int data_color = data_set.getDataColor();
                        // Uses the y axis the data set is bound to, so current and power points
                        // land on their own scales.
                        int yCoor = c.getYCoor(data_set.getPosition(xIndex), data_set.getUseYAxis());
                        // Points outside the visible y range, transparent series and unnamed data
                        // sets get no marker or label.
                        if ((yCoor >= plotArea.getTopY()) && (yCoor <= plotArea.getBottomY()) && (data_color != Chart.Transparent) && !String.IsNullOrEmpty(data_set.getDataName()))
                        {
                            d.circle(xCoor, yCoor, 4, 4, data_color, data_color);
                            // The colour goes in as lowercase hex for the bgColor tag. The value
                            // is followed by the layer name, which is the device's " (user text)".
                            string value_label = "<*font,bgColor=" + data_color.ToString("x") + "*> " + c.formatValue(data_set.getValue(xIndex), "{value|P4}") + data_set.getDataName() + " <*/font*>";
                            text_box = d.text(value_label, "Arial Bold", 10);
                            // Put the label on the right side of the track line in the left half of the plot area
                            if (xCoor <= (plotArea.getLeftX() + plotArea.getRightX()) / 2)
                                text_box.draw(xCoor + 5, yCoor, COLOR_WHITE, Chart.Left);
                            else
                                text_box.draw(xCoor - 5, yCoor, COLOR_WHITE, Chart.Right);
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Graph Multi ### trackLineLabel() exception!");
            }
        }

        // Scroll the view port with the scroll bar
        void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            // Ignore the change if it is caused by the view port itself
            if (!winChartViewer1.IsInViewPortChangedEvent)
            {
                // Inverse of updateControls. Example: Value 500,000,000 of 1,000,000,000 gives
                // ViewPortLeft 0.5.
                winChartViewer1.ViewPortLeft = ((double)(hScrollBar1.Value - hScrollBar1.Minimum)) / (hScrollBar1.Maximum - hScrollBar1.Minimum);
                // Fires ViewPortChanged, which syncs the bar and redraws.
                winChartViewer1.updateViewPort(true, false);
            }
        }

        //Draw track cursor when mouse is moving over plotarea
        void winChartViewer1_MouseMovePlotArea(Object sender, MouseEventArgs e)
        {
            // Only records the event. timer_track_line_Tick does the drawing so rapid mouse moves
            // do not each trigger a redraw.
            event_MouseMovePlotArea = true;
            sender_MouseMovePlotArea = sender;
        }

        // Pointer (Drag to Scroll) Mode
        void pointerPB_CheckedChanged(Object sender, EventArgs e)
        {
            // CheckedChanged fires for both the newly checked and the unchecked radio button, so
            // only the checked one sets the mode. The same applies to the two zoom handlers.
            if (((RadioButton)sender).Checked)
                winChartViewer1.MouseUsage = WinChartMouseUsage.ScrollOnDrag;
        }

        // Zoom In Mode
        void zoomInPB_CheckedChanged(Object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                winChartViewer1.MouseUsage = WinChartMouseUsage.ZoomIn;
        }

        // Zoom Out Mode
        void zoomOutPB_CheckedChanged(Object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                winChartViewer1.MouseUsage = WinChartMouseUsage.ZoomOut;
        }

        // Save Button
        void savePB_Click(Object sender, EventArgs e)
        {
            // The standard Save File dialog
            SaveFileDialog fileDlg = new SaveFileDialog();
            // The file extension chosen here decides the output format, because makeChart writes
            // the format named by the extension.
            fileDlg.Filter = "PNG (*.png)|*.png|JPG (*.jpg)|*.jpg|GIF (*.gif)|*.gif|BMP (*.bmp)|*.bmp|SVG (*.svg)|*.svg|PDF (*.pdf)|*.pdf";
            fileDlg.FileName = "multi_graph";
            // Cancelling leaves the chart unsaved.
            if (fileDlg.ShowDialog() != DialogResult.OK)
                return;

            // Save the chart in the format given by the file extension
            if (null != winChartViewer1.Chart)
                winChartViewer1.Chart.makeChart(fileDlg.FileName);
        }

        /// <summary>
        /// Prepares a fresh run. It rounds the next time stamp to a whole second and zeroes the
        /// time array and every connected device's series. It resets currentIndex and arms
        /// first_data_tick so the CSV lists are emptied on the next sample.
        /// </summary>
        void reset_graph_data()
        {
            // A tick is 100 ns, so dividing by 10,000,000 and multiplying back drops the fraction
            // of a second. 12:00:05.734 becomes 12:00:05.000.
            nextDataTime = new DateTime(DateTime.Now.Ticks / 10000000L * 10000000L);

            // The CSV lists are not cleared here; the first sample after this clears them.
            Array.Clear(timeStamps, 0, timeStamps.Length);

            int index = 0;

            // With an empty device list, currentIndex and first_data_tick are left as they were.
            if (device_graph_info_list.Count == 0)
            {
                Debug.WriteLine("### Graph Multi ### reset_graph_data(): 0 == device_graph_info_list.Count!");
            }
            else
            {

                for (int j = 0; j < device_graph_info_list.Count; j++)
                {
                    index = device_graph_info_list[j].device_index;

                    // Disconnected devices keep their old series values, but currentIndex still
                    // goes to 0, so those values are not read.
                    if (GlobalVar.mDeviceInfo.getDisconnect(index))
                        continue;
                    Array.Clear(device_graph_info_list[j].dataSeriesVoltageActual, 0, device_graph_info_list[j].dataSeriesVoltageActual.Length);
                    Array.Clear(device_graph_info_list[j].dataSeriesCurrentActual, 0, device_graph_info_list[j].dataSeriesCurrentActual.Length);
                    Array.Clear(device_graph_info_list[j].dataSeriesPowerActual, 0, device_graph_info_list[j].dataSeriesPowerActual.Length);
                    Array.Clear(device_graph_info_list[j].dataSeriesVoltageSet, 0, device_graph_info_list[j].dataSeriesVoltageSet.Length);
                    Array.Clear(device_graph_info_list[j].dataSeriesCurrentSet, 0, device_graph_info_list[j].dataSeriesCurrentSet.Length);
                    Array.Clear(device_graph_info_list[j].dataSeriesPowerSet, 0, device_graph_info_list[j].dataSeriesPowerSet.Length);
                }
                // From now on drawChart sees no samples until the next tick writes one.
                currentIndex = 0;
                first_data_tick = true;
            }
        }

        /// <summary>
        /// Loads every GRAPH setting from cmd.ini under the public documents folder. Flags are true
        /// only for the exact string "1". Numbers go through float.Parse or int.Parse, which use
        /// the current culture.
        /// </summary>
        void graph_read_user_setting_from_ini_file()
        {
            String s0 = "";
            // The first parse that throws ends the method. Settings read before it keep their new
            // values and the rest keep their defaults.
            try
            {
                // Create an INI file handler
                INIHelper iniHelper = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");

                // Get the Graph setting
                show_set_voltage = iniHelper.Read("GRAPH", "SHOW_SET_V").Equals("1");
                // Any value other than "1", including an empty or missing one, reads as false.
                show_set_current = iniHelper.Read("GRAPH", "SHOW_SET_A").Equals("1");
                show_set_power = iniHelper.Read("GRAPH", "SHOW_SET_W").Equals("1");
                show_actual_voltage = iniHelper.Read("GRAPH", "SHOW_ACTUAL_V").Equals("1");
                show_actual_current = iniHelper.Read("GRAPH", "SHOW_ACTUAL_A").Equals("1");
                show_actual_power = iniHelper.Read("GRAPH", "SHOW_ACTUAL_W").Equals("1");
                trigger_voltage_enable = iniHelper.Read("GRAPH", "TRIGGER_EN_V").Equals("1");
                trigger_current_enable = iniHelper.Read("GRAPH", "TRIGGER_EN_A").Equals("1");
                trigger_power_enable = iniHelper.Read("GRAPH", "TRIGGER_EN_W").Equals("1");

                // Trigger values were written with the current culture's float ToString, so this
                // Parse reads them back under the same culture.
                s0 = iniHelper.Read("GRAPH", "TRIGGER_VALUE_V");
                trigger_voltage_value = float.Parse(s0);
                s0 = iniHelper.Read("GRAPH", "TRIGGER_VALUE_A");
                trigger_current_value = float.Parse(s0);
                s0 = iniHelper.Read("GRAPH", "TRIGGER_VALUE_W");
                trigger_power_value = float.Parse(s0);

                // The interval fields are read as whole numbers. Their ranges are only enforced
                // later, when graph_refresh_setting_display assigns them to the spinners.
                minimum_interval_enable = iniHelper.Read("GRAPH", "INTERVAL_MIN_EN").Equals("1");
                s0 = iniHelper.Read("GRAPH", "INTERVAL_HOUR");
                chart_update_interval_hour = int.Parse(s0);
                s0 = iniHelper.Read("GRAPH", "INTERVAL_MINUTE");
                chart_update_interval_min = int.Parse(s0);
                s0 = iniHelper.Read("GRAPH", "INTERVAL_SEC");
                chart_update_interval_sec = int.Parse(s0);
                s0 = iniHelper.Read("GRAPH", "INTERVAL_MS");
                chart_update_interval_ms = int.Parse(s0);

                // BACK_COLOR holds "1" for white. graph_refresh_setting_display turns it into the
                // two colour fields.
                graph_auto_scale_y = iniHelper.Read("GRAPH", "AUTO_SCALE_EN").Equals("1");
                graph_back_ground_white = iniHelper.Read("GRAPH", "BACK_COLOR").Equals("1");

                // Colours are decimal integers of 0xRRGGBB values, as written by the colour menu
                // handlers.
                s0 = iniHelper.Read("GRAPH", "PLOT_COLOR_SET_V");
                graph_color_set_voltage = int.Parse(s0);
                s0 = iniHelper.Read("GRAPH", "PLOT_COLOR_SET_A");
                graph_color_set_current = int.Parse(s0);
                s0 = iniHelper.Read("GRAPH", "PLOT_COLOR_SET_W");
                graph_color_set_power = int.Parse(s0);
                s0 = iniHelper.Read("GRAPH", "PLOT_COLOR_ACTUAL_V");
                graph_color_actual_voltage = int.Parse(s0);
                s0 = iniHelper.Read("GRAPH", "PLOT_COLOR_ACTUAL_A");
                graph_color_actual_current = int.Parse(s0);
                s0 = iniHelper.Read("GRAPH", "PLOT_COLOR_ACTUAL_W");
                graph_color_actual_power = int.Parse(s0);

                graph_show_label_set_V = iniHelper.Read("GRAPH", "SHOW_LABEL_SET_V").Equals("1");
                graph_show_label_set_A = iniHelper.Read("GRAPH", "SHOW_LABEL_SET_A").Equals("1");
                graph_show_label_set_W = iniHelper.Read("GRAPH", "SHOW_LABEL_SET_W").Equals("1");
                graph_show_label_actual_V = iniHelper.Read("GRAPH", "SHOW_LABEL_ACTUAL_V").Equals("1");
                graph_show_label_actual_A = iniHelper.Read("GRAPH", "SHOW_LABEL_ACTUAL_A").Equals("1");
                graph_show_label_actual_W = iniHelper.Read("GRAPH", "SHOW_LABEL_ACTUAL_W").Equals("1");

                // Plot types are the integers 0, 1 or 2 of GraphPlotType.
                s0 = iniHelper.Read("GRAPH", "PLOT_TYPE_SET_V");
                graph_plot_type_set_V = int.Parse(s0);
                s0 = iniHelper.Read("GRAPH", "PLOT_TYPE_SET_A");
                graph_plot_type_set_A = int.Parse(s0);
                s0 = iniHelper.Read("GRAPH", "PLOT_TYPE_SET_W");
                graph_plot_type_set_W = int.Parse(s0);
                s0 = iniHelper.Read("GRAPH", "PLOT_TYPE_ACTUAL_V");
                graph_plot_type_actual_V = int.Parse(s0);
                s0 = iniHelper.Read("GRAPH", "PLOT_TYPE_ACTUAL_A");
                graph_plot_type_actual_A = int.Parse(s0);
                s0 = iniHelper.Read("GRAPH", "PLOT_TYPE_ACTUAL_W");
                graph_plot_type_actual_W = int.Parse(s0);

                // Read last, so a parse failure above leaves the data path empty.
                graph_data_path = iniHelper.Read("GRAPH", "DATA_PATH");
            }
            catch
            {
                // The exception is swallowed, and load continues with the partly loaded settings.
                Debug.WriteLine("### Graph #### graph_read_user_setting_from_ini_file() exception!");
                return;
            }
        }

        /// <summary>
        /// Pushes the loaded settings into the controls and derived fields. Checkbox and spinner
        /// assignments fire their changed handlers only when a value actually changes, and those
        /// handlers write the value back to the ini file.
        /// </summary>
        void graph_refresh_setting_display()
        {
            try
            {
                // These fire the plot checkbox handlers. At load their drawChart calls return at
                // once because multi_graph_load_ok is still false.
                checkBox_actual_voltage.Checked = show_actual_voltage;
                checkBox_actual_current.Checked = show_actual_current;
                checkBox_actual_power.Checked = show_actual_power;
                checkBox_set_voltage.Checked = show_set_voltage;
                checkBox_set_current.Checked = show_set_current;
                checkBox_set_power.Checked = show_set_power;

                // The trigger checkbox handlers also enable or disable the matching text box.
                checkBox_trigger_voltage.Checked = trigger_voltage_enable;
                checkBox_trigger_current.Checked = trigger_current_enable;
                checkBox_trigger_power.Checked = trigger_power_enable;
                // Formats each trigger value with the number of decimals chosen for the nominal
                // value. At load the nominal fields are still 0.
                textBox_trigger_voltage.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, trigger_voltage_value);
                textBox_trigger_current.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, trigger_current_value);
                textBox_trigger_power.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, trigger_power_value);

                // Fires checkBox_minimum_CheckedChanged on a change, which disables the spinners
                // when minimum mode is on.
                checkBox_minimum.Checked = minimum_interval_enable;
                // A value outside a spinner's range (hour 0–24, minute and second 0–59, ms 0–900)
                // throws here. The catch then skips the remaining steps, including the background
                // colour set-up.
                numericUpDown_hour.Value = (Decimal)chart_update_interval_hour;
                numericUpDown_min.Value = (Decimal)chart_update_interval_min;
                numericUpDown_sec.Value = (Decimal)chart_update_interval_sec;
                // Each spinner change fires its ValueChanged handler, which sets
                // dataRateTimer.Interval to the user interval.
                numericUpDown_ms.Value = (Decimal)chart_update_interval_ms;
                // Comes after the spinner assignments, so minimum mode wins over the interval
                // those handlers just set.
                if (minimum_interval_enable)
                    dataRateTimer.Interval = CHART_UPDATE_INTERVAL_MIN;
                else
                    dataRateTimer.Interval = get_user_setup_interval();

                // Time labels and titles take the colour opposite the background.
                if (graph_back_ground_white)
                {
                    graph_color_background = COLOR_WHITE;
                    graph_color_time_stamp = COLOR_BLACK;
                }
                else
                {
                    graph_color_background = COLOR_BLACK;
                    graph_color_time_stamp = COLOR_WHITE;
                }

                // Color.FromArgb(int) reads the stored 0xRRGGBB as the colour of the checkbox
                // caption, with the top byte as alpha.
                checkBox_set_voltage.ForeColor = Color.FromArgb(graph_color_set_voltage);
                checkBox_set_current.ForeColor = Color.FromArgb(graph_color_set_current);
                checkBox_set_power.ForeColor = Color.FromArgb(graph_color_set_power);
                checkBox_actual_voltage.ForeColor = Color.FromArgb(graph_color_actual_voltage);
                checkBox_actual_current.ForeColor = Color.FromArgb(graph_color_actual_current);
                checkBox_actual_power.ForeColor = Color.FromArgb(graph_color_actual_power);
            }
            catch
            {
                Debug.WriteLine("### Graph #### graph_refresh_setting_display() exception!");
            }
        }

        /// <summary>
        /// Writes the single GRAPH key named by type with its current field value. Flags are
        /// written as "1" or "0", numbers with the current culture's ToString, and the data path as
        /// it is. Each call opens the ini file through a new INIHelper.
        /// </summary>
        void graph_write_user_setting_to_ini_file(GraphSettingType type)
        {
            // Create an INI file handler
            INIHelper iniHelper = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
            // Holds the string to write for the chosen key.
            String tmp_str = "";
            int tmp_type = 0;

            // Each case reads the field at call time, so callers must update the field before
            // calling.
            switch (type)
            {
                case GraphSettingType.SHOW_SET_V:
                    if (show_set_voltage)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "SHOW_SET_V", tmp_str);
                    break;
                case GraphSettingType.SHOW_SET_A:
                    if (show_set_current)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "SHOW_SET_A", tmp_str);
                    break;
                case GraphSettingType.SHOW_SET_W:
                    if (show_set_power)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "SHOW_SET_W", tmp_str);
                    break;
                case GraphSettingType.SHOW_ACTUAL_V:
                    if (show_actual_voltage)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "SHOW_ACTUAL_V", tmp_str);
                    break;
                case GraphSettingType.SHOW_ACTUAL_A:
                    if (show_actual_current)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "SHOW_ACTUAL_A", tmp_str);
                    break;
                case GraphSettingType.SHOW_ACTUAL_W:
                    if (show_actual_power)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "SHOW_ACTUAL_W", tmp_str);
                    break;
                case GraphSettingType.TRIGGER_EN_V:
                    if (trigger_voltage_enable)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "TRIGGER_EN_V", tmp_str);
                    break;
                case GraphSettingType.TRIGGER_EN_A:
                    if (trigger_current_enable)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "TRIGGER_EN_A", tmp_str);
                    break;
                case GraphSettingType.TRIGGER_EN_W:
                    if (trigger_power_enable)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "TRIGGER_EN_W", tmp_str);
                    break;
                case GraphSettingType.TRIGGER_VALUE_V:
                    // Written with the current culture's decimal separator, matching the
                    // float.Parse used on reading.
                    tmp_str = trigger_voltage_value.ToString();
                    iniHelper.Write("GRAPH", "TRIGGER_VALUE_V", tmp_str);
                    break;
                case GraphSettingType.TRIGGER_VALUE_A:
                    tmp_str = trigger_current_value.ToString();
                    iniHelper.Write("GRAPH", "TRIGGER_VALUE_A", tmp_str);
                    break;
                case GraphSettingType.TRIGGER_VALUE_W:
                    tmp_str = trigger_power_value.ToString();
                    iniHelper.Write("GRAPH", "TRIGGER_VALUE_W", tmp_str);
                    break;
                case GraphSettingType.INTERVAL_MIN_EN:
                    if (minimum_interval_enable)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "INTERVAL_MIN_EN", tmp_str);
                    break;
                case GraphSettingType.INTERVAL_HOUR:
                    tmp_str = chart_update_interval_hour.ToString();
                    iniHelper.Write("GRAPH", "INTERVAL_HOUR", tmp_str);
                    break;
                case GraphSettingType.INTERVAL_MINUTE:
                    tmp_str = chart_update_interval_min.ToString();
                    iniHelper.Write("GRAPH", "INTERVAL_MINUTE", tmp_str);
                    break;
                case GraphSettingType.INTERVAL_SEC:
                    tmp_str = chart_update_interval_sec.ToString();
                    iniHelper.Write("GRAPH", "INTERVAL_SEC", tmp_str);
                    break;
                case GraphSettingType.INTERVAL_MS:
                    tmp_str = chart_update_interval_ms.ToString();
                    iniHelper.Write("GRAPH", "INTERVAL_MS", tmp_str);
                    break;
                case GraphSettingType.AUTO_SCALE_EN:
                    if (graph_auto_scale_y)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "AUTO_SCALE_EN", tmp_str);
                    break;
                case GraphSettingType.BACK_COLOR:
                    if (graph_back_ground_white)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "BACK_COLOR", tmp_str);
                    break;
                case GraphSettingType.PLOT_COLOR_SET_V:
                    tmp_str = graph_color_set_voltage.ToString();
                    iniHelper.Write("GRAPH", "PLOT_COLOR_SET_V", tmp_str);
                    break;
                case GraphSettingType.PLOT_COLOR_SET_A:
                    tmp_str = graph_color_set_current.ToString();
                    iniHelper.Write("GRAPH", "PLOT_COLOR_SET_A", tmp_str);
                    break;
                case GraphSettingType.PLOT_COLOR_SET_W:
                    tmp_str = graph_color_set_power.ToString();
                    iniHelper.Write("GRAPH", "PLOT_COLOR_SET_W", tmp_str);
                    break;
                case GraphSettingType.PLOT_COLOR_ACTUAL_V:
                    tmp_str = graph_color_actual_voltage.ToString();
                    iniHelper.Write("GRAPH", "PLOT_COLOR_ACTUAL_V", tmp_str);
                    break;
                case GraphSettingType.PLOT_COLOR_ACTUAL_A:
                    tmp_str = graph_color_actual_current.ToString();
                    iniHelper.Write("GRAPH", "PLOT_COLOR_ACTUAL_A", tmp_str);
                    break;
                case GraphSettingType.PLOT_COLOR_ACTUAL_W:
                    tmp_str = graph_color_actual_power.ToString();
                    iniHelper.Write("GRAPH", "PLOT_COLOR_ACTUAL_W", tmp_str);
                    break;
                case GraphSettingType.SHOW_LABEL_SET_V:
                    if (graph_show_label_set_V)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "SHOW_LABEL_SET_V", tmp_str);
                    break;
                case GraphSettingType.SHOW_LABEL_SET_A:
                    if (graph_show_label_set_A)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "SHOW_LABEL_SET_A", tmp_str);
                    break;
                case GraphSettingType.SHOW_LABEL_SET_W:
                    if (graph_show_label_set_W)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "SHOW_LABEL_SET_W", tmp_str);
                    break;
                case GraphSettingType.SHOW_LABEL_ACTUAL_V:
                    if (graph_show_label_actual_V)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "SHOW_LABEL_ACTUAL_V", tmp_str);
                    break;
                case GraphSettingType.SHOW_LABEL_ACTUAL_A:
                    if (graph_show_label_actual_A)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "SHOW_LABEL_ACTUAL_A", tmp_str);
                    break;
                case GraphSettingType.SHOW_LABEL_ACTUAL_W:
                    if (graph_show_label_actual_W)
                        tmp_str = "1";
                    else
                        tmp_str = "0";
                    iniHelper.Write("GRAPH", "SHOW_LABEL_ACTUAL_W", tmp_str);
                    break;
                case GraphSettingType.PLOT_TYPE_SET_V:
                    tmp_type = graph_plot_type_set_V;
                    tmp_str = tmp_type.ToString();
                    iniHelper.Write("GRAPH", "PLOT_TYPE_SET_V", tmp_str);
                    break;
                case GraphSettingType.PLOT_TYPE_SET_A:
                    tmp_type = graph_plot_type_set_A;
                    tmp_str = tmp_type.ToString();
                    iniHelper.Write("GRAPH", "PLOT_TYPE_SET_A", tmp_str);
                    break;
                case GraphSettingType.PLOT_TYPE_SET_W:
                    tmp_type = graph_plot_type_set_W;
                    tmp_str = tmp_type.ToString();
                    iniHelper.Write("GRAPH", "PLOT_TYPE_SET_W", tmp_str);
                    break;
                case GraphSettingType.PLOT_TYPE_ACTUAL_V:
                    tmp_type = graph_plot_type_actual_V;
                    tmp_str = tmp_type.ToString();
                    iniHelper.Write("GRAPH", "PLOT_TYPE_ACTUAL_V", tmp_str);
                    break;
                case GraphSettingType.PLOT_TYPE_ACTUAL_A:
                    tmp_type = graph_plot_type_actual_A;
                    tmp_str = tmp_type.ToString();
                    iniHelper.Write("GRAPH", "PLOT_TYPE_ACTUAL_A", tmp_str);
                    break;
                case GraphSettingType.PLOT_TYPE_ACTUAL_W:
                    tmp_type = graph_plot_type_actual_W;
                    tmp_str = tmp_type.ToString();
                    iniHelper.Write("GRAPH", "PLOT_TYPE_ACTUAL_W", tmp_str);
                    break;
                // May be written empty, which makes the next save dialog start in the public
                // documents folder.
                case GraphSettingType.DATA_PATH:
                    iniHelper.Write("GRAPH", "DATA_PATH", graph_data_path);
                    break;
                default:
                    Debug.WriteLine("### Graph ### graph_write_setting_to_ini_file() type error");
                    break;
            }
        }

        /// <summary>
        /// Each plot checkbox handler stores the flag, redraws so the layers and axis title follow,
        /// then saves the flag to the ini file.
        /// </summary>
        void checkBox_actual_voltage_CheckedChanged(object sender, EventArgs e)
        {
            // Reads the checkbox rather than the sender, so the handler is tied to this one
            // control.
            show_actual_voltage = checkBox_actual_voltage.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_ACTUAL_V);
        }

        void checkBox_actual_current_CheckedChanged(object sender, EventArgs e)
        {
            show_actual_current = checkBox_actual_current.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_ACTUAL_A);
        }

        void checkBox_actual_power_CheckedChanged(object sender, EventArgs e)
        {
            show_actual_power = checkBox_actual_power.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_ACTUAL_W);
        }

        void checkBox_set_voltage_CheckedChanged(object sender, EventArgs e)
        {
            show_set_voltage = checkBox_set_voltage.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_SET_V);
        }

        void checkBox_set_current_CheckedChanged(object sender, EventArgs e)
        {
            show_set_current = checkBox_set_current.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_SET_A);
        }

        void checkBox_set_power_CheckedChanged(object sender, EventArgs e)
        {
            show_set_power = checkBox_set_power.Checked;
            drawChart(winChartViewer1);
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_SET_W);
        }

        /// <summary>
        /// Ticking a trigger enables its text box; unticking disables it and switches off that
        /// check in meet_trigger_condition.
        /// </summary>
        void checkBox_trigger_voltage_CheckedChanged(object sender, EventArgs e)
        {
            trigger_voltage_enable = checkBox_trigger_voltage.Checked;
            // The stored threshold is kept while disabled and is used again when the box is
            // ticked.
            textBox_trigger_voltage.Enabled = trigger_voltage_enable;
            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_EN_V);
        }

        void checkBox_trigger_current_CheckedChanged(object sender, EventArgs e)
        {
            trigger_current_enable = checkBox_trigger_current.Checked;
            textBox_trigger_current.Enabled = trigger_current_enable;
            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_EN_A);
        }

        void checkBox_trigger_power_CheckedChanged(object sender, EventArgs e)
        {
            trigger_power_enable = checkBox_trigger_power.Checked;
            textBox_trigger_power.Enabled = trigger_power_enable;
            graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_EN_W);
        }

        /// <summary>
        /// Enter commits the typed value, the same as leaving the box.
        /// </summary>
        void textBox_trigger_voltage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // To avoid loud system warning alarm sound
                e.Handled = true;
                e.SuppressKeyPress = true;

                textbox_set_trigger_value(GlobalVar.Output_Type.Voltage);
            }
        }

        void textBox_trigger_voltage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, '.', ',' and control keys such as Backspace. Pasted text is not
            // filtered here.
            if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == ','))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the box commits the value, so a value committed with Enter is parsed again on
        /// focus loss.
        /// </summary>
        void textBox_trigger_voltage_Leave(object sender, EventArgs e)
        {
            textbox_set_trigger_value(GlobalVar.Output_Type.Voltage);
        }

        void textBox_trigger_current_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // To avoid loud system warning alarm sound
                e.Handled = true;
                e.SuppressKeyPress = true;

                textbox_set_trigger_value(GlobalVar.Output_Type.Current);
            }
        }

        void textBox_trigger_current_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == ','))
            {
                e.Handled = true;
            }
        }

        void textBox_trigger_current_Leave(object sender, EventArgs e)
        {
            textbox_set_trigger_value(GlobalVar.Output_Type.Current);
        }

        void textBox_trigger_power_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // To avoid loud system warning alarm sound
                e.Handled = true;
                e.SuppressKeyPress = true;

                textbox_set_trigger_value(GlobalVar.Output_Type.Power);
            }
        }

        void textBox_trigger_power_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == ','))
            {
                e.Handled = true;
            }
        }

        void textBox_trigger_power_Leave(object sender, EventArgs e)
        {
            textbox_set_trigger_value(GlobalVar.Output_Type.Power);
        }

        /// <summary>
        /// Parses one trigger text box, stores the value, rewrites the box in the standard decimal
        /// format and saves it to the ini file. A parse failure is caught: the stored value stays
        /// as it was and the typed text stays unformatted.
        /// </summary>
        void textbox_set_trigger_value(GlobalVar.Output_Type type)
        {
            string tmp_str = "";
            float tmp_f = 0;

            try
            {
                switch (type)
                {
                    case GlobalVar.Output_Type.Voltage:
                        tmp_str = textBox_trigger_voltage.Text;
                        break;
                    case GlobalVar.Output_Type.Current:
                        tmp_str = textBox_trigger_current.Text;
                        break;
                    case GlobalVar.Output_Type.Power:
                        tmp_str = textBox_trigger_power.Text;
                        break;
                    default:
                        Debug.WriteLine("### Graph ### Type Error 1");
                        break;
                }

                // Swaps the separator that the OS does not use for the one it does, so both '.'
                // and ',' input parse under the current culture.
                tmp_str = tmp_str.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                tmp_f = (float)Convert.ToDouble(tmp_str);
                switch (type)
                {
                    case GlobalVar.Output_Type.Voltage:
                        // The new threshold takes effect at the next sample.
                        trigger_voltage_value = tmp_f;
                        textBox_trigger_voltage.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, tmp_f);
                        graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_VALUE_V);
                        break;
                    case GlobalVar.Output_Type.Current:
                        trigger_current_value = tmp_f;
                        textBox_trigger_current.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, tmp_f);
                        graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_VALUE_A);
                        break;
                    case GlobalVar.Output_Type.Power:
                        trigger_power_value = tmp_f;
                        textBox_trigger_power.Text = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, tmp_f);
                        graph_write_user_setting_to_ini_file(GraphSettingType.TRIGGER_VALUE_W);
                        break;
                    default:
                        Debug.WriteLine("### Graph ### Type Error 2");
                        break;
                }

                // Logs the Output_Type as its integer value together with the parsed number.
                Debug.WriteLine("### Graph ### Trigger type = {0}, value = {1}", (int)type, tmp_f);
            }
            catch
            {
                // Invalid input is dropped without telling the user.
                Debug.WriteLine("### Graph ### textbox_set_trigger_value() exception!");
            }
        }

        /// <summary>
        /// Sets the play, pause and stop buttons and the data-save button from whether
        /// dataRateTimer is running. While sampling, only pause and stop are usable and CSV export
        /// is blocked.
        /// </summary>
        void set_button_enable_and_image()
        {
            bool dataseries_should_update = dataRateTimer.Enabled;
            if (dataseries_should_update)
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

        /// <summary>
        /// Sends USER_START through the state machine, then takes one sample at once so the chart
        /// and CSV have a first point before the timer's first tick.
        /// </summary>
        void pictureBox_play_Click(object sender, EventArgs e)
        {
            // Valid from STOPPED and PAUSED. Starting from STOPPED resets the data first.
            graph_event = GraphEvent.USER_START;
            graph_start_stop_pause_handler();

            // need to call once to avoid show 0 entry for data
            graph_datarate_timer_call_back();
        }

        /// <summary>
        /// Pause switches the state to PAUSED. The timer keeps running and keeps recording, but the
        /// view port stops following the newest data.
        /// </summary>
        void pictureBox_pause_Click(object sender, EventArgs e)
        {
            graph_event = GraphEvent.USER_PAUSE;
            graph_start_stop_pause_handler();
        }
        void pictureBox_stop_Click(object sender, EventArgs e)
        {
            graph_event = GraphEvent.USER_STOP;
            graph_start_stop_pause_handler();
        }

        /// <summary>
        /// Enables or disables the four interval spinners together.
        /// </summary>
        void enable_minimum_time(bool en)
        {
            numericUpDown_hour.Enabled = en;
            numericUpDown_min.Enabled = en;
            numericUpDown_sec.Enabled = en;
            numericUpDown_ms.Enabled = en;
        }

        /// <summary>
        /// Minimum mode fixes the interval at 100 ms and locks the spinners. Turning it off
        /// restores the interval from the spinner fields.
        /// </summary>
        void checkBox_minimum_CheckedChanged(object sender, EventArgs e)
        {
            minimum_interval_enable = checkBox_minimum.Checked;
            // The spinners are enabled exactly when minimum mode is off.
            enable_minimum_time(!minimum_interval_enable);
            // Changing Interval on a running Windows Forms timer takes effect at once, so sampling
            // speed can change mid-run.
            if (minimum_interval_enable)
                dataRateTimer.Interval = CHART_UPDATE_INTERVAL_MIN;
            else
                dataRateTimer.Interval = get_user_setup_interval();
            graph_write_user_setting_to_ini_file(GraphSettingType.INTERVAL_MIN_EN);
        }

        /// <summary>
        /// Converts the hour, minute, second and millisecond fields into a single interval in
        /// milliseconds using the shared helper.
        /// </summary>
        int get_user_setup_interval()
        {
            int return_code;

            // The result is assigned straight to a Timer interval, which must be positive.
            // check_interval_minimum keeps an all-zero setting at 100 ms or more.
            return_code = GlobalVar.calculate_time_in_ms(chart_update_interval_hour, chart_update_interval_min, chart_update_interval_sec, chart_update_interval_ms);

            return return_code;
        }

        /// <summary>
        /// Shared KeyPress filter for all four spinners. It allows digits and control keys only, so
        /// decimals and signs cannot be typed.
        /// </summary>
        void numericUpDown_hour_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key handled drops it before the spinner sees it.
            if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar)))
                e.Handled = true;
        }

        /// <summary>
        /// Each spinner handler stores its field, enforces the 100 ms floor, applies the combined
        /// interval and saves the field. This runs even in minimum mode, but the spinners are
        /// disabled there.
        /// </summary>
        void numericUpDown_hour_ValueChanged(object sender, EventArgs e)
        {
            chart_update_interval_hour = (int)numericUpDown_hour.Value;
            // Must run before get_user_setup_interval so an all-zero setting becomes 100 ms, not
            // 0.
            check_interval_minimum();
            // This replaces any minimum-mode interval with the combined spinner value.
            dataRateTimer.Interval = get_user_setup_interval();
            graph_write_user_setting_to_ini_file(GraphSettingType.INTERVAL_HOUR);
        }

        void numericUpDown_min_ValueChanged(object sender, EventArgs e)
        {
            chart_update_interval_min = (int)numericUpDown_min.Value;
            check_interval_minimum();
            dataRateTimer.Interval = get_user_setup_interval();
            graph_write_user_setting_to_ini_file(GraphSettingType.INTERVAL_MINUTE);
        }

        void numericUpDown_sec_ValueChanged(object sender, EventArgs e)
        {
            chart_update_interval_sec = (int)numericUpDown_sec.Value;
            check_interval_minimum();
            dataRateTimer.Interval = get_user_setup_interval();
            graph_write_user_setting_to_ini_file(GraphSettingType.INTERVAL_SEC);
        }

        void numericUpDown_ms_ValueChanged(object sender, EventArgs e)
        {
            chart_update_interval_ms = (int)numericUpDown_ms.Value;
            check_interval_minimum();
            dataRateTimer.Interval = get_user_setup_interval();
            graph_write_user_setting_to_ini_file(GraphSettingType.INTERVAL_MS);
        }

        /// <summary>
        /// Keeps the interval at 100 ms or more when hour, minute and second are all 0. Example: 0
        /// h 0 m 0 s 0 ms becomes 0 ms → 100 ms. Any non-zero larger unit leaves the milliseconds
        /// alone, so 0 h 0 m 1 s 0 ms stays at 1000 ms.
        /// </summary>
        void check_interval_minimum()
        {
            // Only an all-zero larger part can produce an interval below the floor.
            if ((0 == chart_update_interval_hour) && (0 == chart_update_interval_min) && (0 == chart_update_interval_sec))
            {
                if (chart_update_interval_ms < CHART_UPDATE_INTERVAL_MIN)
                {
                    // Setting the spinner fires numericUpDown_ms_ValueChanged again. On that call
                    // the value is already 100, so the check passes and the call ends without
                    // looping.
                    numericUpDown_ms.Value = CHART_UPDATE_INTERVAL_MIN;
                    chart_update_interval_ms = CHART_UPDATE_INTERVAL_MIN;
                }
            }
        }

        /// <summary>
        /// Hover and leave swap the play icon between solid and light green only while the timer is
        /// off, which is when play is enabled.
        /// </summary>
        void pictureBox_play_MouseHover(object sender, EventArgs e)
        {
            bool tmp_enable = dataRateTimer.Enabled;
            if (tmp_enable)
            {
            }
            else
                pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_solid_green_x48;
        }

        void pictureBox_play_MouseLeave(object sender, EventArgs e)
        {
            bool tmp_enable = dataRateTimer.Enabled;
            if (tmp_enable)
            {
            }
            else
                pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
        }

        /// <summary>
        /// In PAUSED the pause button is disabled, so hovering changes nothing.
        /// </summary>
        void pictureBox_pause_MouseHover(object sender, EventArgs e)
        {
            // Returns before the timer test, because the timer keeps running during a pause.
            if (GraphState.PAUSED == graph_state)
                return;

            bool tmp_enable = dataRateTimer.Enabled;
            if (!tmp_enable)
            {
            }
            else
                pictureBox_pause.Image = Easy_Power.Properties.Resources.button_pause_black_x48;
        }

        void pictureBox_pause_MouseLeave(object sender, EventArgs e)
        {
            if (GraphState.PAUSED == graph_state)
                return;

            bool tmp_enable = dataRateTimer.Enabled;
            if (!tmp_enable)
            {
            }
            else
                pictureBox_pause.Image = Easy_Power.Properties.Resources.button_pause_light_black_x48;
        }

        /// <summary>
        /// Stop is active while the timer runs or while paused, so its hover effect applies in both
        /// cases.
        /// </summary>
        void pictureBox_stop_MouseHover(object sender, EventArgs e)
        {
            if (dataRateTimer.Enabled || (GraphState.PAUSED == graph_state))
                pictureBox_stop.Image = Easy_Power.Properties.Resources.button_stop_solid_red_x48;
        }

        void pictureBox_stop_MouseLeave(object sender, EventArgs e)
        {
            if (dataRateTimer.Enabled || (GraphState.PAUSED == graph_state))
                pictureBox_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;
        }

        /// <summary>
        /// Writes the CSV lists of every graph-selected device to a user-chosen file. The file has
        /// a header row, a blank line, a date/time line, a blank line, and then for each sample one
        /// row per device followed by a blank line. Columns follow the header order: preset V, A,
        /// W, actual V, A, W, time, serial, user text.
        /// </summary>
        void button_save_data_Click(object sender, EventArgs e)
        {
            string s0 = "";
            string s1 = "";

            string s2 = "";
            string s3 = "";
            string s4 = "";
            string s5 = "";
            string s6 = "";

            string tmp_str = "";
            int device_index1 = 0;
            string serial_number1 = "";
            string user_text1 = "";

            try
            {
                // Chech graph_info exist or not
                if (device_graph_info_list.Count == 0)
                {
                    // With no devices there is nothing to export.
                    Debug.WriteLine("### Graph Multi ### button_save_data_Click(): 0 == device_graph_info_list.Count!");
                    return;
                }

                // Starts in the last export folder, or in the public documents folder the first
                // time.
                if ("" == graph_data_path)
                    saveFileDialog_log.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                else
                    saveFileDialog_log.InitialDirectory = graph_data_path;
                // Clears the previous name so the user must type a new one each time.
                saveFileDialog_log.FileName = "";

                // Cancelling ends the export with nothing written.
                if (saveFileDialog_log.ShowDialog() != DialogResult.OK)
                    return;
                Stream test_stream;
                // OpenFile creates or opens the chosen file. A null stream aborts before any
                // settings change, and a thrown exception lands in the catch.
                if ((test_stream = saveFileDialog_log.OpenFile()) != null)
                {
                    test_stream.Close();
                }
                else
                {
                    Debug.WriteLine("### Graph Multi ### Create data file error!");
                    return;
                }

                // Remembers the folder and saves it to the ini file before the rows are written.
                graph_data_path = Path.GetDirectoryName(saveFileDialog_log.FileName);
                graph_write_user_setting_to_ini_file(GraphSettingType.DATA_PATH);

                // First close
                File.Create(saveFileDialog_log.FileName).Dispose();

                string tmp_string = "U set;I set;P set;U actual;I actual;P actual;Time;Serial;UserText";                
                // The header uses ';' by default and switches to ',' when that is the configured
                // separator.
                if (0 == String.Compare(GlobalVar.config_separate_symbol, ","))
                    tmp_string = tmp_string.Replace(";", ",");

                using (TextWriter tw = new StreamWriter(saveFileDialog_log.FileName))
                {
                    // Title
                    String date_time = GlobalVar.get_date_time();
                    // The header comes first, then a blank line, the export date and time, and
                    // another blank line.
                    tw.WriteLine(tmp_string);
                    tw.WriteLine("");
                    tw.WriteLine(date_time);
                    tw.WriteLine("");

                    // Rows are counted by the first device's actual-voltage list. This relies on
                    // every device's lists, and the time list, having the same length.
                    for (int k = 0; k < device_graph_info_list[0].list_actual_V.Count; k++)
                    {
                        // Each sample index gives one row per selected device, in list order.
                        for (int j = 0; j < device_graph_info_list.Count; j++)
                        {
                            device_index1 = device_graph_info_list[j].device_index;

                            // If this graph is not select, do not include this data
                            if (false == GlobalVar.mDeviceInfo.get_graph_select(device_index1))
                                continue;

                            // Serial and user text are read for each row and added as the last two
                            // columns.
                            serial_number1 = GlobalVar.mDeviceInfo.getSerialNumber(device_index1);
                            user_text1 = GlobalVar.mDeviceInfo.getUserText(device_index1);
                            tmp_str = "";

                            // s0/s1 are preset/actual voltage, s2/s3 preset/actual current, s4/s5
                            // preset/actual power. Each is formatted with the decimals chosen for
                            // the largest nominal value of its quantity.
                            s0 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, device_graph_info_list[j].list_set_V[k]);
                            s1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, graph_nominal_voltage, device_graph_info_list[j].list_actual_V[k]);
                            s2 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, device_graph_info_list[j].list_set_A[k]);
                            s3 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, graph_nominal_current, device_graph_info_list[j].list_actual_A[k]);
                            s4 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, device_graph_info_list[j].list_set_W[k]);
                            s5 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, graph_nominal_power, device_graph_info_list[j].list_actual_W[k]);

                            // When unit display is on, the localized V and W symbols or "A" are
                            // appended after each number.
                            if (GlobalVar.config_unit_show)
                            {
                                s0 = s0 + GlobalVar.language_general_v;
                                s1 = s1 + GlobalVar.language_general_v;
                                s2 = s2 + "A";
                                s3 = s3 + "A";
                                s4 = s4 + GlobalVar.language_general_w;
                                s5 = s5 + GlobalVar.language_general_w;
                            }

                            // The time is written as 24-hour time with milliseconds and no date.
                            s6 = list_time_stamps[k].ToString("HH:mm:ss.fff");
                            // Replaces the separator that the configured format does not use with
                            // the configured decimal point in every number and in the time string.
                            s0 = s0.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                            s1 = s1.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                            s2 = s2.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                            s3 = s3.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                            s4 = s4.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                            s5 = s5.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                            s6 = s6.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);

                            // Assembled in header order: all three preset values, then all three
                            // actual values.
                            tmp_str = tmp_str + s0 + ";";
                            tmp_str = tmp_str + s2 + ";";
                            tmp_str = tmp_str + s4 + ";";
                            tmp_str = tmp_str + s1 + ";";
                            tmp_str = tmp_str + s3 + ";";
                            tmp_str = tmp_str + s5 + ";";
                            tmp_str = tmp_str + s6 + ";";
                            tmp_str = tmp_str + serial_number1 + ";";
                            tmp_str = tmp_str + user_text1;

                            // Switches to ',' when configured. A user text containing ';' is also
                            // changed by this replace.
                            if (0 == String.Compare(GlobalVar.config_separate_symbol, ","))
                                tmp_str = tmp_str.Replace(";", ",");

                            tw.WriteLine(tmp_str);
                        }
                        // A blank line separates the group of rows for each sample index.
                        tw.WriteLine("");
                    }
                    tw.Close();
                }
            }
            catch
            {
                Debug.WriteLine("### Graph Dynamic ### button_save_data_Click() exception!");
            }
        }

        /// <summary>
        /// The two background items set both colour fields and the persisted flag, save the flag,
        /// then redraw.
        /// </summary>
        void item_background_black_Click(object sender, EventArgs e)
        {
            graph_color_background = COLOR_BLACK;
            graph_color_time_stamp = COLOR_WHITE;
            graph_back_ground_white = false;
            graph_write_user_setting_to_ini_file(GraphSettingType.BACK_COLOR);
            drawChart(winChartViewer1);
        }

        void item_background_white_Click(object sender, EventArgs e)
        {
            graph_color_background = COLOR_WHITE;
            graph_color_time_stamp = COLOR_BLACK;
            graph_back_ground_white = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.BACK_COLOR);
            drawChart(winChartViewer1);
        }

        /// <summary>
        /// Opens a colour dialog seeded with the checkbox's current caption colour. On OK it
        /// recolours the caption, stores the plot colour, saves it and redraws. The other five
        /// colour items work the same way for their series.
        /// </summary>
        void item_select_color_actual_V_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.AllowFullOpen = true;
            cd.ShowHelp = true;
            cd.Color = checkBox_actual_voltage.ForeColor;

            if (cd.ShowDialog() == DialogResult.OK)
            {
                checkBox_actual_voltage.ForeColor = cd.Color;
                // Masking with 0xFFFFFF drops the alpha byte from ToArgb, leaving the 0xRRGGBB
                // form ChartDirector uses. Opaque red 0xFFFF0000 becomes 0xFF0000.
                graph_color_actual_voltage = (int)(cd.Color.ToArgb() & COLOR_WHITE);
                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_ACTUAL_V);
                drawChart(winChartViewer1);
            }
        }

        void item_select_color_actual_A_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.AllowFullOpen = true;
            cd.ShowHelp = true;
            cd.Color = checkBox_actual_current.ForeColor;

            if (cd.ShowDialog() == DialogResult.OK)
            {
                checkBox_actual_current.ForeColor = cd.Color;
                graph_color_actual_current = (int)(cd.Color.ToArgb() & COLOR_WHITE);
                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_ACTUAL_A);
                drawChart(winChartViewer1);
            }
        }

        void item_select_color_actual_W_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.AllowFullOpen = true;
            cd.ShowHelp = true;
            cd.Color = checkBox_actual_power.ForeColor;

            if (cd.ShowDialog() == DialogResult.OK)
            {
                checkBox_actual_power.ForeColor = cd.Color;
                graph_color_actual_power = (int)(cd.Color.ToArgb() & COLOR_WHITE);
                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_ACTUAL_W);
                drawChart(winChartViewer1);
            }
        }

        void item_select_color_set_V_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.AllowFullOpen = true;
            cd.ShowHelp = true;
            cd.Color = checkBox_set_voltage.ForeColor;

            if (cd.ShowDialog() == DialogResult.OK)
            {
                checkBox_set_voltage.ForeColor = cd.Color;
                graph_color_set_voltage = (int)(cd.Color.ToArgb() & COLOR_WHITE);
                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_SET_V);
                drawChart(winChartViewer1);
            }
        }

        void item_select_color_set_A_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.AllowFullOpen = true;
            cd.ShowHelp = true;
            cd.Color = checkBox_set_current.ForeColor;

            if (cd.ShowDialog() == DialogResult.OK)
            {
                checkBox_set_current.ForeColor = cd.Color;
                graph_color_set_current = (int)(cd.Color.ToArgb() & COLOR_WHITE);
                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_SET_A);
                drawChart(winChartViewer1);
            }
        }

        void item_select_color_set_W_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.AllowFullOpen = true;
            cd.ShowHelp = true;
            cd.Color = checkBox_set_power.ForeColor;

            if (cd.ShowDialog() == DialogResult.OK)
            {
                checkBox_set_power.ForeColor = cd.Color;
                graph_color_set_power = (int)(cd.Color.ToArgb() & COLOR_WHITE);
                graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_COLOR_SET_W);
                drawChart(winChartViewer1);
            }
        }

        /// <summary>
        /// Toggles between auto y scaling (x-only zoom) and fixed nominal ranges with vertical
        /// zoom. The redraw applies the new viewer mode.
        /// </summary>
        void item_auto_scale_y_Click(object sender, EventArgs e)
        {
            if (graph_auto_scale_y)
                graph_auto_scale_y = false;
            else
                graph_auto_scale_y = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.AUTO_SCALE_EN);
            drawChart(winChartViewer1);
        }

        /// <summary>
        /// Clears the chart arrays and index but not the running state. If sampling continues, the
        /// next sample starts again at index 0.
        /// </summary>
        void item_clear_plot_Click(object sender, EventArgs e)
        {
            reset_graph_data();
            drawChart(winChartViewer1);
        }

        /// <summary>
        /// Each label item flips its flag, saves it and redraws. trackLineLabel only checks whether
        /// all six are off.
        /// </summary>
        void item_show_label_set_V_Click(object sender, EventArgs e)
        {
            if (graph_show_label_set_V)
                graph_show_label_set_V = false;
            else
                graph_show_label_set_V = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_SET_V);
            drawChart(winChartViewer1);
        }

        void item_show_label_set_A_Click(object sender, EventArgs e)
        {
            if (graph_show_label_set_A)
                graph_show_label_set_A = false;
            else
                graph_show_label_set_A = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_SET_A);
            drawChart(winChartViewer1);
        }

        void item_show_label_set_W_Click(object sender, EventArgs e)
        {
            if (graph_show_label_set_W)
                graph_show_label_set_W = false;
            else
                graph_show_label_set_W = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_SET_W);
            drawChart(winChartViewer1);
        }

        void item_show_label_actual_V_Click(object sender, EventArgs e)
        {
            if (graph_show_label_actual_V)
                graph_show_label_actual_V = false;
            else
                graph_show_label_actual_V = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_ACTUAL_V);
            drawChart(winChartViewer1);
        }

        void item_show_label_actual_A_Click(object sender, EventArgs e)
        {
            if (graph_show_label_actual_A)
                graph_show_label_actual_A = false;
            else
                graph_show_label_actual_A = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_ACTUAL_A);
            drawChart(winChartViewer1);
        }

        void item_show_label_actual_W_Click(object sender, EventArgs e)
        {
            if (graph_show_label_actual_W)
                graph_show_label_actual_W = false;
            else
                graph_show_label_actual_W = true;
            graph_write_user_setting_to_ini_file(GraphSettingType.SHOW_LABEL_ACTUAL_W);
            drawChart(winChartViewer1);
        }

        /// <summary>
        /// Each plot-type item stores LINE, DOT or CURVE_FIT for one series kind, saves it and
        /// redraws.
        /// </summary>
        void item_actual_V_line_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_V = (int)GraphPlotType.LINE;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_V);
            drawChart(winChartViewer1);
        }

        void item_actual_V_dot_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_V = (int)GraphPlotType.DOT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_V);
            drawChart(winChartViewer1);
        }

        void item_actual_V_curve_fit_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_V = (int)GraphPlotType.CURVE_FIT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_V);
            drawChart(winChartViewer1);
        }

        void item_actual_A_line_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_A = (int)GraphPlotType.LINE;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_A);
            drawChart(winChartViewer1);
        }

        void item_actual_A_dot_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_A = (int)GraphPlotType.DOT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_A);
            drawChart(winChartViewer1);
        }

        void item_actual_A_curve_fit_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_A = (int)GraphPlotType.CURVE_FIT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_A);
            drawChart(winChartViewer1);
        }

        void item_actual_W_line_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_W = (int)GraphPlotType.LINE;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_W);
            drawChart(winChartViewer1);
        }

        void item_actual_W_dot_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_W = (int)GraphPlotType.DOT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_W);
            drawChart(winChartViewer1);
        }

        void item_actual_W_curve_fit_Click(object sender, EventArgs e)
        {
            graph_plot_type_actual_W = (int)GraphPlotType.CURVE_FIT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_ACTUAL_W);
            drawChart(winChartViewer1);
        }

        void item_set_V_line_Click(object sender, EventArgs e)
        {
            graph_plot_type_set_V = (int)GraphPlotType.LINE;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_V);
            drawChart(winChartViewer1);
        }
        void item_set_V_dot_Click(object sender, EventArgs e)
        {
            graph_plot_type_set_V = (int)GraphPlotType.DOT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_V);
            drawChart(winChartViewer1);
        }

        void item_set_V_curve_fit_Click(object sender, EventArgs e)
        {
            graph_plot_type_set_V = (int)GraphPlotType.CURVE_FIT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_V);
            drawChart(winChartViewer1);
        }

        void item_set_A_line_Click(object sender, EventArgs e)
        {
            graph_plot_type_set_A = (int)GraphPlotType.LINE;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_A);
            drawChart(winChartViewer1);
        }

        void item_set_A_dot_Click(object sender, EventArgs e)
        {
            graph_plot_type_set_A = (int)GraphPlotType.DOT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_A);
            drawChart(winChartViewer1);
        }

        void item_set_A_curve_fit_Click(object sender, EventArgs e)
        {
            graph_plot_type_set_A = (int)GraphPlotType.CURVE_FIT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_A);
            drawChart(winChartViewer1);
        }

        void item_set_W_line_Click(object sender, EventArgs e)
        {
            graph_plot_type_set_W = (int)GraphPlotType.LINE;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_W);
            drawChart(winChartViewer1);
        }
        void item_set_W_dot_Click(object sender, EventArgs e)
        {
            graph_plot_type_set_W = (int)GraphPlotType.DOT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_W);
            drawChart(winChartViewer1);
        }

        void item_set_W_curve_fit_Click(object sender, EventArgs e)
        {
            graph_plot_type_set_W = (int)GraphPlotType.CURVE_FIT;
            graph_write_user_setting_to_ini_file(GraphSettingType.PLOT_TYPE_SET_W);
            drawChart(winChartViewer1);
        }

        /// <summary>
        /// On right mouse release, builds a new context menu holding the current auto-scale,
        /// background, colour, label and plot-type choices, and shows it at the cursor.
        /// </summary>
        private void winChartViewer1_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Other buttons are ignored; dragging and zooming are handled by the viewer
                // itself.
                if (e.Button == MouseButtons.Right)
                {
                    // The menu is rebuilt on every click, so its check marks always show the
                    // current field values.
                    ContextMenuStrip cms = new ContextMenuStrip();

                    // Add Graph auto scale option
                    ToolStripMenuItem auto_scale = new ToolStripMenuItem(GlobalVar.language_graph_auto_scale_y);
                    auto_scale.Click += new EventHandler(item_auto_scale_y_Click);
                    // The auto-scale item is ticked when auto scaling is on.
                    if (graph_auto_scale_y)
                        auto_scale.Checked = true;
                    cms.Items.Add(auto_scale);

                    // Add Graph clear option
                    ToolStripMenuItem clear_plot = new ToolStripMenuItem(GlobalVar.language_graph_clear_plot);
                    clear_plot.Click += new EventHandler(item_clear_plot_Click);
                    cms.Items.Add(clear_plot);

                    // Add Graph background white/black option
                    ToolStripMenuItem back_color = new ToolStripMenuItem(GlobalVar.language_graph_select_back_color);
                    ToolStripMenuItem back_black = new ToolStripMenuItem() { Text = GlobalVar.language_graph_black };
                    ToolStripMenuItem back_white = new ToolStripMenuItem() { Text = GlobalVar.language_graph_white };
                    back_color.DropDownItems.Add(back_black);
                    back_color.DropDownItems.Add(back_white);
                    back_black.Click += item_background_black_Click;
                    back_white.Click += item_background_white_Click;
                    // Exactly one of the two background items is ticked.
                    if (graph_back_ground_white)
                        back_white.Checked = true;
                    else
                        back_black.Checked = true;
                    cms.Items.Add(back_color);

                    // Add duty color option
                    ToolStripMenuItem plot_color = new ToolStripMenuItem(GlobalVar.language_graph_select_plot_color);
                    ToolStripMenuItem actual_V = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_voltage };
                    ToolStripMenuItem actual_A = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_current };
                    ToolStripMenuItem actual_W = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_power };
                    ToolStripMenuItem set_V = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_voltage };
                    ToolStripMenuItem set_A = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_current };
                    ToolStripMenuItem set_W = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_power };
                    plot_color.DropDownItems.Add(actual_V);
                    plot_color.DropDownItems.Add(actual_A);
                    plot_color.DropDownItems.Add(actual_W);
                    plot_color.DropDownItems.Add(set_V);
                    plot_color.DropDownItems.Add(set_A);
                    plot_color.DropDownItems.Add(set_W);
                    actual_V.Click += item_select_color_actual_V_Click;
                    actual_A.Click += item_select_color_actual_A_Click;
                    actual_W.Click += item_select_color_actual_W_Click;
                    set_V.Click += item_select_color_set_V_Click;
                    set_A.Click += item_select_color_set_A_Click;
                    set_W.Click += item_select_color_set_W_Click;
                    cms.Items.Add(plot_color);

                    // Show on chart in the latest value
                    ToolStripMenuItem show_latest_value = new ToolStripMenuItem(GlobalVar.language_graph_show_current_value);
                    ToolStripMenuItem label_actual_V = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_voltage };
                    ToolStripMenuItem label_actual_A = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_current };
                    ToolStripMenuItem label_actual_W = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_power };
                    ToolStripMenuItem label_set_V = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_voltage };
                    ToolStripMenuItem label_set_A = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_current };
                    ToolStripMenuItem label_set_W = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_power };
                    show_latest_value.DropDownItems.Add(label_actual_V);
                    show_latest_value.DropDownItems.Add(label_actual_A);
                    show_latest_value.DropDownItems.Add(label_actual_W);
                    show_latest_value.DropDownItems.Add(label_set_V);
                    show_latest_value.DropDownItems.Add(label_set_A);
                    show_latest_value.DropDownItems.Add(label_set_W);
                    label_actual_V.Click += item_show_label_actual_V_Click;
                    label_actual_A.Click += item_show_label_actual_A_Click;
                    label_actual_W.Click += item_show_label_actual_W_Click;
                    label_set_V.Click += item_show_label_set_V_Click;
                    label_set_A.Click += item_show_label_set_A_Click;
                    label_set_W.Click += item_show_label_set_W_Click;
                    // A label item is ticked for each label flag that is on.
                    if (graph_show_label_actual_V)
                        label_actual_V.Checked = true;
                    if (graph_show_label_actual_A)
                        label_actual_A.Checked = true;
                    if (graph_show_label_actual_W)
                        label_actual_W.Checked = true;
                    if (graph_show_label_set_V)
                        label_set_V.Checked = true;
                    if (graph_show_label_set_A)
                        label_set_A.Checked = true;
                    if (graph_show_label_set_W)
                        label_set_W.Checked = true;
                    cms.Items.Add(show_latest_value);

                    // Add data type option
                    ToolStripMenuItem data_type = new ToolStripMenuItem(GlobalVar.language_graph_select_plot_type);
                    ToolStripMenuItem type_actual_V = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_voltage };
                    ToolStripMenuItem type_actual_A = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_current };
                    ToolStripMenuItem type_actual_W = new ToolStripMenuItem() { Text = GlobalVar.language_graph_actual_power };
                    ToolStripMenuItem type_set_V = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_voltage };
                    ToolStripMenuItem type_set_A = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_current };
                    ToolStripMenuItem type_set_W = new ToolStripMenuItem() { Text = GlobalVar.language_graph_set_power };
                    data_type.DropDownItems.Add(type_actual_V);
                    data_type.DropDownItems.Add(type_actual_A);
                    data_type.DropDownItems.Add(type_actual_W);
                    data_type.DropDownItems.Add(type_set_V);
                    data_type.DropDownItems.Add(type_set_A);
                    data_type.DropDownItems.Add(type_set_W);

                    // Each kind gets its own Line, Dot and Curve items, each wired to the handler
                    // that stores that plot type for that kind.
                    ToolStripMenuItem type_actual_V_line = new ToolStripMenuItem() { Text = GlobalVar.language_graph_line };
                    ToolStripMenuItem type_actual_V_dot = new ToolStripMenuItem() { Text = GlobalVar.language_graph_dot };
                    ToolStripMenuItem type_actual_V_curve_fit = new ToolStripMenuItem() { Text = GlobalVar.language_graph_curve_fit };
                    type_actual_V_line.Image = Easy_Power.Properties.Resources.Line_Data_WIN;
                    type_actual_V_dot.Image = Easy_Power.Properties.Resources.Dots_Data_WIN;
                    type_actual_V_curve_fit.Image = Easy_Power.Properties.Resources.Curved_Data_WIN;
                    type_actual_V.DropDownItems.Add(type_actual_V_line);
                    type_actual_V.DropDownItems.Add(type_actual_V_dot);
                    type_actual_V.DropDownItems.Add(type_actual_V_curve_fit);
                    type_actual_V_line.Click += item_actual_V_line_Click;
                    type_actual_V_dot.Click += item_actual_V_dot_Click;
                    type_actual_V_curve_fit.Click += item_actual_V_curve_fit_Click;

                    ToolStripMenuItem type_actual_A_line = new ToolStripMenuItem() { Text = GlobalVar.language_graph_line };
                    ToolStripMenuItem type_actual_A_dot = new ToolStripMenuItem() { Text = GlobalVar.language_graph_dot };
                    ToolStripMenuItem type_actual_A_curve_fit = new ToolStripMenuItem() { Text = GlobalVar.language_graph_curve_fit }; 
                    type_actual_A_line.Image = Easy_Power.Properties.Resources.Line_Data_WIN;
                    type_actual_A_dot.Image = Easy_Power.Properties.Resources.Dots_Data_WIN;
                    type_actual_A_curve_fit.Image = Easy_Power.Properties.Resources.Curved_Data_WIN;
                    type_actual_A.DropDownItems.Add(type_actual_A_line);
                    type_actual_A.DropDownItems.Add(type_actual_A_dot);
                    type_actual_A.DropDownItems.Add(type_actual_A_curve_fit);
                    type_actual_A_line.Click += item_actual_A_line_Click;
                    type_actual_A_dot.Click += item_actual_A_dot_Click;
                    type_actual_A_curve_fit.Click += item_actual_A_curve_fit_Click;

                    ToolStripMenuItem type_actual_W_line = new ToolStripMenuItem() { Text = GlobalVar.language_graph_line };
                    ToolStripMenuItem type_actual_W_dot = new ToolStripMenuItem() { Text = GlobalVar.language_graph_dot };
                    ToolStripMenuItem type_actual_W_curve_fit = new ToolStripMenuItem() { Text = GlobalVar.language_graph_curve_fit }; 
                    type_actual_W_line.Image = Easy_Power.Properties.Resources.Line_Data_WIN;
                    type_actual_W_dot.Image = Easy_Power.Properties.Resources.Dots_Data_WIN;
                    type_actual_W_curve_fit.Image = Easy_Power.Properties.Resources.Curved_Data_WIN;
                    type_actual_W.DropDownItems.Add(type_actual_W_line);
                    type_actual_W.DropDownItems.Add(type_actual_W_dot);
                    type_actual_W.DropDownItems.Add(type_actual_W_curve_fit);
                    type_actual_W_line.Click += item_actual_W_line_Click;
                    type_actual_W_dot.Click += item_actual_W_dot_Click;
                    type_actual_W_curve_fit.Click += item_actual_W_curve_fit_Click;

                    ToolStripMenuItem type_set_V_line = new ToolStripMenuItem() { Text = GlobalVar.language_graph_line };
                    ToolStripMenuItem type_set_V_dot = new ToolStripMenuItem() { Text = GlobalVar.language_graph_dot };
                    ToolStripMenuItem type_set_V_curve_fit = new ToolStripMenuItem() { Text = GlobalVar.language_graph_curve_fit };
                    type_set_V_line.Image = Easy_Power.Properties.Resources.Line_Data_WIN;
                    type_set_V_dot.Image = Easy_Power.Properties.Resources.Dots_Data_WIN;
                    type_set_V_curve_fit.Image = Easy_Power.Properties.Resources.Curved_Data_WIN;
                    type_set_V.DropDownItems.Add(type_set_V_line);
                    type_set_V.DropDownItems.Add(type_set_V_dot);
                    type_set_V.DropDownItems.Add(type_set_V_curve_fit);
                    type_set_V_line.Click += item_set_V_line_Click;
                    type_set_V_dot.Click += item_set_V_dot_Click;
                    type_set_V_curve_fit.Click += item_set_V_curve_fit_Click;

                    ToolStripMenuItem type_set_A_line = new ToolStripMenuItem() { Text = GlobalVar.language_graph_line };
                    ToolStripMenuItem type_set_A_dot = new ToolStripMenuItem() { Text = GlobalVar.language_graph_dot };
                    ToolStripMenuItem type_set_A_curve_fit = new ToolStripMenuItem() { Text = GlobalVar.language_graph_curve_fit };
                    type_set_A_line.Image = Easy_Power.Properties.Resources.Line_Data_WIN;
                    type_set_A_dot.Image = Easy_Power.Properties.Resources.Dots_Data_WIN;
                    type_set_A_curve_fit.Image = Easy_Power.Properties.Resources.Curved_Data_WIN;
                    type_set_A.DropDownItems.Add(type_set_A_line);
                    type_set_A.DropDownItems.Add(type_set_A_dot);
                    type_set_A.DropDownItems.Add(type_set_A_curve_fit);
                    type_set_A_line.Click += item_set_A_line_Click;
                    type_set_A_dot.Click += item_set_A_dot_Click;
                    type_set_A_curve_fit.Click += item_set_A_curve_fit_Click;

                    ToolStripMenuItem type_set_W_line = new ToolStripMenuItem() { Text = GlobalVar.language_graph_line };
                    ToolStripMenuItem type_set_W_dot = new ToolStripMenuItem() { Text = GlobalVar.language_graph_dot };
                    ToolStripMenuItem type_set_W_curve_fit = new ToolStripMenuItem() { Text = GlobalVar.language_graph_curve_fit };
                    type_set_W_line.Image = Easy_Power.Properties.Resources.Line_Data_WIN;
                    type_set_W_dot.Image = Easy_Power.Properties.Resources.Dots_Data_WIN;
                    type_set_W_curve_fit.Image = Easy_Power.Properties.Resources.Curved_Data_WIN;
                    type_set_W.DropDownItems.Add(type_set_W_line);
                    type_set_W.DropDownItems.Add(type_set_W_dot);
                    type_set_W.DropDownItems.Add(type_set_W_curve_fit);
                    type_set_W_line.Click += item_set_W_line_Click;
                    type_set_W_dot.Click += item_set_W_dot_Click;
                    type_set_W_curve_fit.Click += item_set_W_curve_fit_Click;

                    // The plot-type submenu is added last. The Show call that follows converts the
                    // screen cursor position into form coordinates.
                    cms.Items.Add(data_type);

                    // Set context menu position
                    cms.Show(this, PointToClient(Cursor.Position));
                }
            }
            catch
            {
                Debug.WriteLine("### Graph Multi ### winChartViewer1_MouseUp() exception!");
            }
        }

        /// <summary>
        /// Only flags the resize. The 300 ms timer redraws and moves the controls so a drag-resize
        /// doesn't redraw on every step.
        /// </summary>
        void Graph_Dynamic_SizeChanged(object sender, EventArgs e)
        {
            event_SizeChanged = true;
        }

        /// <summary>
        /// Moves the bottom row of controls down by the form's height growth and widens the scroll
        /// bar by its width growth. X positions are left as they are.
        /// </summary>
        void graph_relocate_items_with_form_size()
        {
            // The deltas are measured from the size captured at load, so repeated calls give the
            // same layout for the same form size.
            int delta_height = this.Size.Height - init_form_height;
            int delta_width = this.Size.Width - init_form_width;

            // Scroll bar
            hScrollBar1.Width = init_scroll_bar_width + delta_width;
            // Only the vertical position moves. Horizontal growth goes into the bar's width
            // instead.
            hScrollBar1.Location = new System.Drawing.Point(hScrollBar1.Location.X, init_scroll_bar_locationY + delta_height);

            // Drag and zoom button
            pointerPB.Location = new System.Drawing.Point(pointerPB.Location.X, init_drag_button_locationY + delta_height);
            zoomInPB.Location = new System.Drawing.Point(zoomInPB.Location.X, init_drag_button_locationY + delta_height);
            zoomOutPB.Location = new System.Drawing.Point(zoomOutPB.Location.X, init_drag_button_locationY + delta_height);

            // Play, pause, stop button
            pictureBox_play.Location = new System.Drawing.Point(pictureBox_play.Location.X, init_play_button_locationY + delta_height);
            pictureBox_pause.Location = new System.Drawing.Point(pictureBox_pause.Location.X, init_play_button_locationY + delta_height);
            pictureBox_stop.Location = new System.Drawing.Point(pictureBox_stop.Location.X, init_play_button_locationY + delta_height);

            label_start.Location = new System.Drawing.Point(label_start.Location.X, init_start_label_locationY + delta_height);
            label_pause.Location = new System.Drawing.Point(label_pause.Location.X, init_start_label_locationY + delta_height);
            label_stop.Location = new System.Drawing.Point(label_stop.Location.X, init_start_label_locationY + delta_height);

            // Save button
            savePB.Location = new System.Drawing.Point(savePB.Location.X, init_save_button_locationY + delta_height);
            button_save_data.Location = new System.Drawing.Point(button_save_data.Location.X, init_save_button_locationY + delta_height);
        }

        /// <summary>
        /// Applies graph_event to graph_state and then refreshes the buttons. STOPPED accepts only
        /// USER_START. RUNNING accepts pause, user stop, device error and threshold stop. PAUSED
        /// accepts start and user stop. Any other pairing is only logged.
        /// </summary>
        void graph_start_stop_pause_handler()
        {
            // The current state picks which events are accepted.
            switch (graph_state)
            {
                case GraphState.STOPPED:
                    switch (graph_event)
                    {
                        case GraphEvent.USER_START:
                            graph_start_handler();
                            break;
                        default:
                            Debug.WriteLine("### Graph Multi ### Graph state STOPPED event error!");
                            break;
                    }
                    break;
                // Threshold and device-error stops are handled only from RUNNING.
                case GraphState.RUNNING:
                    switch (graph_event)
                    {
                        case GraphEvent.USER_PAUSE:
                            graph_pause_handler();
                            break;
                        case GraphEvent.USER_STOP:
                        case GraphEvent.DEVICE_ERROR:
                            graph_stop_handler();
                            break;
                        // Stops first, so the timer is already off while the message box waits for
                        // the user.
                        case GraphEvent.THRESHOLD_TRIGGER:
                            graph_stop_handler();
                            MessageBox.Show(GlobalVar.language_graph_stop_by_threshold);
                            break;
                        default:
                            Debug.WriteLine("### Graph Multi ### Graph state RUNNING event error!");
                            break;
                    }
                    break;
                // A paused run can be resumed without clearing data, or stopped.
                case GraphState.PAUSED:
                    switch (graph_event)
                    {
                        case GraphEvent.USER_START:
                            graph_start_handler();
                            break;
                        case GraphEvent.USER_STOP:
                            graph_stop_handler();
                            break;
                        default:
                            Debug.WriteLine("### Graph Multi ### Graph state PAUSED event error!");
                            break;
                    }
                    break;
                default:
                    Debug.WriteLine("### Graph Multi ### Graph state error!");
                    break;
            }

            // The paused button layout is fixed. Every other state takes its layout from whether
            // the timer is running.
            if (GraphState.PAUSED == graph_state)
                graph_pause_set_button_textbox_enable();
            else
                graph_set_button_textbox_enable();
        }

        /// <summary>
        /// Starts or resumes sampling. Data is cleared only for the first start after a stop.
        /// </summary>
        void graph_start_handler()
        {
            // True on the first start and after every stop. A pause leaves it false, so resuming
            // keeps the recorded data.
            if (clear_data_before_running)
            {
                clear_data_before_running = false;
                reset_graph_data();
            }
            // Starting an already running timer has no extra effect, so resuming from PAUSED,
            // where the timer never stopped, just flips the state.
            dataRateTimer.Start();
            graph_state = GraphState.RUNNING;
        }

        /// <summary>
        /// Stops sampling and arms the data reset for the next start. Recorded data stays in place
        /// for viewing and CSV export.
        /// </summary>
        void graph_stop_handler()
        {
            dataRateTimer.Stop();
            // The next start calls reset_graph_data.
            clear_data_before_running = true;
            graph_state = GraphState.STOPPED;
        }

        /// <summary>
        /// Changes only the state. The sampling code then stops moving the view port, while
        /// dataRateTimer keeps recording.
        /// </summary>
        void graph_pause_handler()
        {
            graph_state = GraphState.PAUSED;
        }

        /// <summary>
        /// Paused layout: play and stop enabled, pause disabled, CSV export allowed.
        /// </summary>
        void graph_pause_set_button_textbox_enable()
        {
            pictureBox_play.Enabled = true;
            pictureBox_play.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;
            pictureBox_pause.Enabled = false;
            pictureBox_pause.Image = Easy_Power.Properties.Resources.button_pause_grey_x48;
            pictureBox_stop.Enabled = true;
            pictureBox_stop.Image = Easy_Power.Properties.Resources.button_stop_light_red_x48;

            button_save_data.Enabled = true;
        }

        /// <summary>
        /// Same logic as set_button_enable_and_image. The stop button is disabled whenever the
        /// timer is off.
        /// </summary>
        void graph_set_button_textbox_enable()
        {
            bool dataseries_should_update = dataRateTimer.Enabled;
            if (dataseries_should_update)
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

        /// <summary>
        /// These hover handlers are wired to the trigger group's controls in the designer and have
        /// empty bodies.
        /// </summary>
        void groupBox3_MouseHover(object sender, EventArgs e)
        {
        }

        void checkBox_trigger_voltage_MouseHover(object sender, EventArgs e)
        {
        }

        void checkBox_trigger_current_MouseHover(object sender, EventArgs e)
        {
        }

        void checkBox_trigger_power_MouseHover(object sender, EventArgs e)
        {
        }


        void textBox_trigger_voltage_MouseHover(object sender, EventArgs e)
        {
        }

        void textBox_trigger_current_MouseHover(object sender, EventArgs e)
        {
        }

        void textBox_trigger_power_MouseHover(object sender, EventArgs e)
        {
        }

        //Close the multi graph window
        void Graph_Dynamic_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Tells the subscriber that the graph window is closing.
            CloseEventArgs result = new CloseEventArgs();
            //Set grach to close
            result.graph_close = true;

            // Raised during FormClosing, before the form is closed.
            Close_Event(result);
        }

        /// <summary>
        /// Runs every 300 ms from load onward. It handles mouse-move and resize events deferred by
        /// their handlers, so each is processed at most once per tick.
        /// </summary>
        private void timer_track_line_Tick(object sender, EventArgs e)
        {
            // The flag is cleared before drawing, so a move during the redraw sets it again for
            // the next tick.
            if (event_MouseMovePlotArea)
            {
                event_MouseMovePlotArea = false;
                // The viewer comes from the stored sender. The flag can only be set after the
                // viewer has raised a plot-area move.
                WinChartViewer viewer = (WinChartViewer)sender_MouseMovePlotArea;
                // Redraws the track line on the chart already shown, then asks the viewer to
                // repaint it without rebuilding the chart.
                trackLineLabel((XYChart)(viewer.Chart), viewer.PlotAreaMouseX);
                viewer.updateDisplay();
            }

            // A resize redraws at the new size and then moves the bottom controls.
            if (event_SizeChanged)
            {
                event_SizeChanged = false;
                // The chart size is taken from the form's current size inside drawChart.
                drawChart(winChartViewer1);
                graph_relocate_items_with_form_size();
            }
        }

        /// <summary>
        /// Opens the device selection dialog modally. Its choices are read back through
        /// get_graph_select, which drawChart uses to pick which devices get layers and the CSV
        /// export uses to pick which devices get rows.
        /// </summary>
        private void button_devices_Click(object sender, EventArgs e)
        {
            Graph_Select_Device g_device = null;
            g_device = new Graph_Select_Device();
            // Blocks until the dialog closes. The chart shows the new selection at its next
            // redraw.
            g_device.ShowDialog();
        }
    }
}
