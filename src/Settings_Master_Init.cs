/*
 * Shows a waiting dialog while polling one device over Modbus until it reports that master init
 * has finished, then closes itself. The 500 ms timer, enabled in the designer, drives all the
 * work. Each tick stops the timer, sends a fixed read command for device_index through
 * GlobalVar.mDeviceInfo, and closes the form when the decoded value is 0xFFFF. Otherwise the tick
 * advances the dots animation and re-arms the timer. After more than 20 ticks, failed ticks
 * included, it shows the localized failure message and closes.
 */
using System;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Settings_Master_Init : Form
    {
        /// <summary>
        /// Matches the length of DotsArray; counter wraps to 0 on reaching it, so the index runs 0,
        /// 1, 2, 3, 0 and so on.
        /// </summary>
        private const ushort counter_max = 4;
        private const ushort CycelCntMax = 2;

        private int device_index;
        private ushort counter = 0;
        private string[] DotsArray = new string[] { "...", "....", ".....", "......" };
        private int timer_tick_count = 0;

        public Settings_Master_Init(int index)
        {
            InitializeComponent();
            device_index = index;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                ushort value = 0;
                // Stopping the timer first keeps ticks from stacking while the command blocks;
                // every path that keeps polling re-enables it.
                timer1.Enabled = false;

                if (GlobalVar.boolDemoMode)
                {
                    GlobalVar.sleep_with_doevent(1000, 50);
                    Close();
                    return;
                }

                byte[] reply = null;
                reply = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, "00 03 02 8F 00 01 B5 88");
                if (reply == null || reply[1] > 0x10)
                    System.Diagnostics.Debug.WriteLine("### Settings Master Init ### Master init cmd with error reply!");
                else
                    value = GlobalVar.get_ushort_value(reply);

                // A null or error reply leaves value at 0, so it counts as not finished and
                // polling goes on.
                if (value == 0xFFFF)
                {
                    Close();
                    return;
                }

                if (counter == counter_max)
                    counter = 0;
                Dots.Text = DotsArray[counter++];

                timer_tick_count++;
                // The check follows the increment, so the 21st tick gives up, about ten seconds of
                // 500 ms intervals plus command time.
                if (timer_tick_count > 20)
                {
                    timer1.Enabled = false;
                    MessageBox.Show(GlobalVar.language_settings_master_init_ng);
                    Close();
                    return;
                }

                timer1.Enabled = true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings Master Init ### timer1_Tick() exception!");
                // Exceptions share the same tick budget, so a device that keeps failing still ends
                // the dialog.
                if (++timer_tick_count > 20)
                {
                    MessageBox.Show(GlobalVar.language_settings_master_init_ng);
                    Close();
                }
                else
                    timer1.Enabled = true;
            }
        }

        private void Settings_Master_Init_Load(object sender, EventArgs e)
        {
            this.Text = "Voltrix Power Control - " + GlobalVar.language_general_settings;
        }
    }
}
