/*
 * Runs a one-shot recovery sequence for a device whose update must be redone, while a wait message
 * is shown. The designer enables timer1 at 500, so its first tick starts the work. The tick waits
 * for the device's COM port to be listed, closes the device, has devcon restart the matching USB
 * devices, reopens the device, sends the command logged as UPDATE_STOP, reopens it again and polls
 * GlobalVar.check_update_state. The caller reads DialogResult: OK once the state check passes, No
 * on any timeout or exception.
 */
using System;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Update_Again_Wait : Form
    {
        /// <summary>
        /// Index into GlobalVar.mDeviceInfo, passed unchanged to every getCOMPort, openDevice,
        /// closeDevice and sendMOBUSCommand call and to check_update_state.
        /// </summary>
        private int device_index;
        /// <summary>
        /// Shared by all three retry loops in timer1_Tick; each loop resets it to 0 before use.
        /// </summary>
        private int ready_timeout_count = 0;
        
        public Update_Again_Wait(int index)
        {
            InitializeComponent();
            device_index = index;
        }

        private void Update_Again_Wait_Load(object sender, EventArgs e)
        {
            string title = GlobalVar.language_general_update;
            this.Text = "Voltaris Power Control - " + title;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping the timer first makes the sequence run once; otherwise a later tick
                // could start it again while it is still in progress.
                timer1.Enabled = false;

                string[] idx_Am = System.IO.Ports.SerialPort.GetPortNames();

                string port_name = GlobalVar.mDeviceInfo.getCOMPort(device_index);
                int wait_count = 0;
                bool detect = false;

                // Rescans the port list after each wait. wait_count is bumped after each failed
                // scan, and the loop breaks when it reaches 16, so there are at most 16 scans.
                // After that the code goes on whether or not the port was found, because detect is
                // not checked again.
                while (true)
                {
                    for (int i = 0; i < idx_Am.Length; i++)
                    {
                        if (port_name == idx_Am[i])
                        {
                            System.Diagnostics.Debug.WriteLine("### Update_Again_Wait ### Find comport: " + port_name);
                            detect = true;
                            break;
                        }
                    }

                    if (detect)
                    {
                        break;
                    }
                                       
                    System.Diagnostics.Debug.WriteLine("### Update_Again_Wait ### Wait comport ready ...");

                    GlobalVar.sleep_with_doevent(1000, 50);

                    wait_count++;
                    if (wait_count > 15) // = 15 seconden, anders gaan we door
                    {
                        break;
                    }

                    idx_Am = System.IO.Ports.SerialPort.GetPortNames();

                }

                // Closes the device before the restart; it is opened again only by the loops
                // below.
                GlobalVar.mDeviceInfo.closeDevice(device_index);
                GlobalVar.sleep_with_doevent(1000, 50);

                //Restart com port
                try
                {
                    System.Diagnostics.Process p = new System.Diagnostics.Process();

                    System.Diagnostics.ProcessStartInfo startInfo = new
                        System.Diagnostics.ProcessStartInfo("devcon.exe", "restart *USB\\VID_232E*");

                    startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    // The runas verb only takes effect with UseShellExecute true, and it raises an
                    // elevation prompt. Start returns without waiting for devcon to exit, so only
                    // the following sleep separates the restart from the reopen.
                    startInfo.UseShellExecute = true;
                    startInfo.Verb = "runas";//UAC
                    p.StartInfo = startInfo;
                    p.Start();
                    System.Diagnostics.Debug.WriteLine("### Update_Again_Wait ### Restart com port OK");
                }

                catch (Exception ex)
                {
                    // Reached when Start throws, for example when the elevation prompt is declined
                    // or devcon.exe cannot be found. The message is shown and the sequence still
                    // goes on to the reopen.
                    System.Diagnostics.Debug.WriteLine("### Update_Again_Wait ### Der Vorgang wurde durch den Benutzer abgebrochen");
                    MessageBox.Show(ex.Message.ToString());
                }

                GlobalVar.sleep_with_doevent(2000, 50);

                //Open device
                ready_timeout_count = 0;
                // The limit is checked before the increment, so each of the first 31 failed opens
                // is followed by closeDevice and a wait. The 32nd failure ends the form with No.
                while (!GlobalVar.mDeviceInfo.openDevice(device_index))
                {
                    if (ready_timeout_count > 30)
                    {
                        ready_timeout_count = 0;
                        System.Diagnostics.Debug.WriteLine("### Update_Again_Wait ### openDevice() timeout 1!");
                        this.DialogResult = DialogResult.No;
                        this.Close();
                        return;
                    }
                    ready_timeout_count++;
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                   
                    System.Diagnostics.Debug.WriteLine("### Update_Again_Wait ### Wait openDevice() ready ... 1");
                    GlobalVar.sleep_with_doevent(500, 50);
                }

                GlobalVar.sleep_with_doevent(1000, 50);

                // Sent on a fresh open; the device is then closed and opened again before its
                // state is checked.
                System.Diagnostics.Debug.WriteLine("### Update_Again_Wait ### Send UPDATE_STOP");
                byte[] rb1 = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, "53 74 6f 70");

                GlobalVar.mDeviceInfo.closeDevice(device_index);
                GlobalVar.sleep_with_doevent(1000, 50);

                //Open device
                ready_timeout_count = 0;
                // Same 32-failure limit as the first open loop; on success the device stays open
                // for the state check below.
                while (!GlobalVar.mDeviceInfo.openDevice(device_index))
                {
                    if (ready_timeout_count > 30)
                    {
                        ready_timeout_count = 0;
                        System.Diagnostics.Debug.WriteLine("### Update_Again_Wait ### openDevice() timeout 2!");
                        this.DialogResult = DialogResult.No;
                        this.Close();
                        return;
                    }
                    ready_timeout_count++;
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    
                    System.Diagnostics.Debug.WriteLine("### Update_Again_Wait ### Wait openDevice() ready ... 2");
                    GlobalVar.sleep_with_doevent(500, 50);
                }

                ready_timeout_count = 0;
                // Polls check_update_state with the same limit, without closing the device between
                // attempts.
                while (!GlobalVar.check_update_state(device_index))
                {
                    if (ready_timeout_count > 30)
                    {
                        ready_timeout_count = 0;
                        System.Diagnostics.Debug.WriteLine("### Update_Again_Wait ### check_update_state() timeout!");
                        this.DialogResult = DialogResult.No;
                        this.Close();
                        return;
                    }
                    ready_timeout_count++;
                    System.Diagnostics.Debug.WriteLine("### Update_Again_Wait ### Wait check_update_state() ready ...");
                    GlobalVar.sleep_with_doevent(500, 50);
                }
                // Closes the device before reporting OK, so on success the caller gets it closed.
                GlobalVar.mDeviceInfo.closeDevice(device_index);
                GlobalVar.sleep_with_doevent(1000, 50);

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch
            {
                // Any exception in the sequence ends the form with No, the same result as a
                // timeout.
                System.Diagnostics.Debug.WriteLine("### Update_Again_Wait ### timer1_Tick() exception!");
                this.DialogResult = DialogResult.No;
                this.Close();
            }
        }
    }
}
