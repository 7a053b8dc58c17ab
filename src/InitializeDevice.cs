using System;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// Shown modeless by Main_Win_Load. Runs the start-up search that cmd.ini asks for
    /// (USB_SEARCH_STARTUP, NET_SEARCH_STARTUP), fills the device list of mMain_Win on the UI thread,
    /// then sets init_search_thread_done and closes. Main_Win_Load waits for that flag.
    /// </summary>
    public partial class InitializeDevice : Form
    {
        public Main_Win mMain_Win;
        public bool init_search_thread_done = false;

        private bool search_thread_done = false;
        private bool search_thread_first_tick = true;
        private System.Threading.Thread search_thread = null;

        private ushort counter = 0;
        private const ushort counter_max = 4;
        private string[] DotsArray = new string[] { "...", "....", ".....", "......" };

        public InitializeDevice()
        {
            InitializeComponent();
        }

        private void search_thread_function()
        {
            try
            {
                SearchForDevice mSearchForDevice = new SearchForDevice();
                mSearchForDevice.clearDeviceInfo();

                if (GlobalVar.boolUSBEnable && GlobalVar.boolUSBSeatchStartUp) mSearchForDevice.USBSearch();
                if (GlobalVar.boolNETEnable && GlobalVar.boolNETSeatchStartUp) mSearchForDevice.NETSearch();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### InitializeDevice ### search_thread_function() exception!");
            }
            search_thread_done = true;
        }

        /// <summary>
        /// The first tick starts the search, so it runs once Main_Win_Load has read the class list and
        /// the port (ticks come while Load waits in its DoEvents loop).
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (search_thread_first_tick)
            {
                search_thread_first_tick = false;
                search_thread = new System.Threading.Thread(this.search_thread_function);
                search_thread.IsBackground = true;
                search_thread.Start();
            }

            if (search_thread_done)
            {
                timer1.Enabled = false;
                label_dot.Text = "";
                label_search.Text = "Search done!";
                label_search.Refresh();
                mMain_Win.add_device_to_listview();
                init_search_thread_done = true;
                this.Close();
                return;
            }

            if (counter == counter_max) counter = 0;
            label_dot.Text = DotsArray[counter++];
        }

        private void InitializeDevice_Load(object sender, EventArgs e)
        {
            try
            {
                label_search.Text = GlobalVar.language_general_search;
                label_search.Left = (this.ClientSize.Width - label_search.Size.Width) / 2;
                label_dot.Left = label_search.Left + label_search.Width;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### InitializeDevice ### InitializeDevice_Load() exception!");
            }
        }
    }
}
