/*
 * Shows, in a small top-most window, the day-simulation data index that one function-generator
 * device is at, refreshing it every 500 ms from GlobalVar.mDeviceInfo through timer_index. Each of
 * the three data-carrying constructors picks one simulation kind (U/I, E/T or U/P), stores its
 * data count and marks that kind's index form as open for the device.
 * FunctionGen_Index_FormClosing clears the same flag again. The window closes itself once the
 * device reports it is no longer running, or when the close button is pressed, and its show button
 * opens an owned FrmXYZoomScroll graph for the chosen kind.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class FunctionGen_Index : Form
    {
        /// <summary>
        /// Device slot passed to every GlobalVar.mDeviceInfo call; the parameterless constructor
        /// leaves it at 0.
        /// </summary>
        private int device_index = 0;
        /// <summary>
        /// Prefix put in front of label_index's resource text on load, e.g. "DAY U/I "; it stays
        /// empty with the parameterless constructor, so the label is then unchanged.
        /// </summary>
        private string type_ui_et = "";

        /// <summary>
        /// At most one of the three graph_en_50530_simulation_* flags is true, set by whichever
        /// constructor ran; the show button and FormClosing test them in the order U/I, E/T, U/P.
        /// </summary>
        private bool graph_en_50530_simulation_ui = false;
        /// <summary>
        /// Data count given to the constructor; 0 makes the show button log a message and open
        /// nothing.
        /// </summary>
        private uint en_50530_simulation_ui_data_size = 0;
        /// <summary>
        /// Fixed 100000-slot array created with this form; its elements start as null.
        /// </summary>
        private FgSimulationDayUi[] array_en_50530_day_ui_dummy = new FgSimulationDayUi[100000];

        /// <summary>
        /// Same trio as the U/I fields, for the E/T kind.
        /// </summary>
        private bool graph_en_50530_simulation_et = false;
        private uint en_50530_simulation_et_data_size = 0;
        private FgSimulationDayEt[] array_en_50530_day_et_dummy = new FgSimulationDayEt[100000];

        /// <summary>
        /// Same trio as the U/I fields, for the U/P kind.
        /// </summary>
        private bool graph_en_50530_simulation_up = false;
        private uint en_50530_simulation_up_data_size = 0;
        private FgSimulationDayUp[] array_en_50530_day_up_dummy = new FgSimulationDayUp[100000];

        /// <summary>
        /// With this constructor no simulation kind is set, so the show button opens nothing and
        /// closing clears no open flag.
        /// </summary>
        public FunctionGen_Index()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selects the U/I kind and marks the device's U/I index form open in GlobalVar.mDeviceInfo
        /// before the controls are built; data_len later gates the show button.
        /// </summary>
        public FunctionGen_Index(int index, FgSimulationDayUi[] dummy_array_day_ui, uint data_len)
        {
            this.device_index = index;

            this.graph_en_50530_simulation_ui = true;
            this.en_50530_simulation_ui_data_size = data_len;
            this.type_ui_et = "DAY U/I ";
            GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_ui_index_form_open(this.device_index, true);

            InitializeComponent();
        }

        /// <summary>
        /// E/T counterpart of the U/I constructor, marking the E/T index form open.
        /// </summary>
        public FunctionGen_Index(int index, FgSimulationDayEt[] dummy_array_day_et, uint data_len)
        {
            this.device_index = index;

            this.graph_en_50530_simulation_et = true;
            this.en_50530_simulation_et_data_size = data_len;
            this.type_ui_et = "DAY E/T ";
            GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_et_index_form_open(this.device_index, true);

            InitializeComponent();
        }

        /// <summary>
        /// U/P counterpart of the U/I constructor, marking the U/P index form open.
        /// </summary>
        public FunctionGen_Index(int index, FgSimulationDayUp[] dummy_array_day_up, uint data_len)
        {
            this.device_index = index;

            this.graph_en_50530_simulation_up = true;
            this.en_50530_simulation_up_data_size = data_len;
            this.type_ui_et = "DAY U/P ";
            GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_up_index_form_open(this.device_index, true);

            InitializeComponent();
        }

        /// <summary>
        /// Runs once before first display: sets the title from the active language string and
        /// prefixes label_index with type_ui_et, e.g. "DAY E/T " followed by the resource text.
        /// </summary>
        private void FunctionGen_Index_Load(object sender, EventArgs e)
        {
            string active_language = GlobalVar.language_general_function_gen;

            // window title
            this.Text = this.Text = "DRASANEX Power Control - " + active_language;

            this.label_index.Text = this.type_ui_et + this.label_index.Text;
        }

        /// <summary>
        /// Opens a non-modal graph for the kind chosen at construction; with a zero data count it
        /// logs and returns, and any exception is only written to debug output.
        /// </summary>
        private void button_din_en_50530_simulation_show_Click(object sender, EventArgs e)
        {
            try
            {
                FrmXYZoomScroll frmXYZoomScroll = null;

                if (true == this.graph_en_50530_simulation_ui)
                {
                    if (this.en_50530_simulation_ui_data_size == 0)
                    {
                        Debug.WriteLine("### FuncGen_Index ### en_50530_simulation_ui_data_size = 0!");
                        return;
                    }
                    
                    frmXYZoomScroll = new FrmXYZoomScroll(this.device_index, array_en_50530_day_ui_dummy, en_50530_simulation_ui_data_size, true);
                }
                else if (true == this.graph_en_50530_simulation_et)
                {
                    if (this.en_50530_simulation_et_data_size == 0)
                    {
                        Debug.WriteLine("### FuncGen_Index ### en_50530_simulation_et_data_size = 0!");
                        return;
                    }
                    
                    frmXYZoomScroll = new FrmXYZoomScroll(this.device_index, array_en_50530_day_et_dummy, en_50530_simulation_et_data_size, true);
                }
                else if (true == this.graph_en_50530_simulation_up)
                {
                    if (this.en_50530_simulation_up_data_size == 0)
                    {
                        Debug.WriteLine("### FuncGen_Index ### en_50530_simulation_up_data_size = 0!");
                        return;
                    }
                    
                    frmXYZoomScroll = new FrmXYZoomScroll(this.device_index, array_en_50530_day_up_dummy, en_50530_simulation_up_data_size, true);
                }

                // Null here means the parameterless constructor was used, so nothing is shown.
                if (frmXYZoomScroll != null)
                {
                    // As an owned form the graph stays above this window and WinForms closes it
                    // when this window closes.
                    frmXYZoomScroll.Owner = this;
                    frmXYZoomScroll.Show();
                }
            }
            catch
            {
                Debug.WriteLine("### FuncGen_Index ### button_din_en_50530_simulation_show_Click() exception!");
            }
        }

        /// <summary>
        /// Shows the device's current day-data index as an unsigned decimal, e.g. 1234 becomes
        /// "1234", then closes the window once getFgIsRunning reports false.
        /// </summary>
        private void timer_index_Tick(object sender, EventArgs e)
        {
            try
            {
                uint index = 0;

                index = GlobalVar.mDeviceInfo.get_fg_day_data_index_from_device(this.device_index);
                this.label_index_value.Text = index.ToString();

                bool is_running = GlobalVar.mDeviceInfo.getFgIsRunning(this.device_index);
                if (false == is_running)
                {
                    // The timer is stopped before Close so no further tick can call Close again
                    // while the form shuts down.
                    this.timer_index.Enabled = false;
                    this.Close();
                }
            }
            catch
            {
                Debug.WriteLine("### FuncGen_Index ### timer_index_Tick() exception!");
            }
        }

        /// <summary>
        /// Runs on every close path, whether by timer, close button or otherwise, clearing the open
        /// flag for the same kind the constructor set and then stopping the timer.
        /// </summary>
        private void FunctionGen_Index_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (true == this.graph_en_50530_simulation_ui)
                    GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_ui_index_form_open(this.device_index, false);
                else if (true == this.graph_en_50530_simulation_et)
                    GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_et_index_form_open(this.device_index, false);
                else if (true == this.graph_en_50530_simulation_up)
                    GlobalVar.mDeviceInfo.fg_set_din_en_50530_day_up_index_form_open(this.device_index, false);
                
                this.timer_index.Enabled = false;
            }
            catch
            {
                Debug.WriteLine("### FuncGen_Index ### FunctionGen_Index_FormClosing() exception!");
            }
        }

        /// <summary>
        /// Stops polling first; Close then raises FormClosing, which clears the open flag.
        /// </summary>
        private void button_close_Click(object sender, EventArgs e)
        {
            this.timer_index.Enabled = false;
            this.Close();
        }
    }
}
