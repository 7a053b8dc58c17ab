/*
 * Runs a firmware update by copying a .bin file onto a USB bootloader drive that the device
 * exposes, then watching for the device to reboot. The Load handler reads the class id and sets up
 * the labels. The first timer_unplug tick runs replace_bin_file, which sends the update commands,
 * finds the drive, copies the file and, for class 24 or 16, also copies ENTER_REBOOT.txt. After
 * that, timer_unplug polls until the drive disappears and timer_plug polls until device_comport is
 * listed again. The result goes to UpdCompleteEventBIN subscribers before the form closes;
 * device_drive_name and cable_toggle are shared between these steps.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Update_Process_BIN : Form
    {
        /// <summary>
        /// Subscribers get complete_ok false on a copy failure or a plug timeout, and true when the
        /// serial port reappears; in each case the form closes right after.
        /// </summary>
        public event UpdEventHandlerBIN UpdCompleteEventBIN;
        public Update_Main mUpdate_Main;
        
        /// <summary>
        /// Selects the device for every GlobalVar.mDeviceInfo and command call; the parameterless
        /// constructor leaves it at 0.
        /// </summary>
        int device_index = 0;
        /// <summary>
        /// Set by replace_bin_file to the drive's root folder, or empty when no drive was found;
        /// timer_unplug_Tick later polls it to see when the drive goes away.
        /// </summary>
        string device_drive_name = "";
        /// <summary>
        /// Compared exactly against SerialPort.GetPortNames in timer_plug_Tick; seeing it listed
        /// again is what counts as success.
        /// </summary>
        string device_comport = "";
        /// <summary>
        /// Blink phase shared by timer1 and timer_plug: on 0 the next tick blanks the label, on 1
        /// it shows the message.
        /// </summary>
        int cable_toggle = 0;
        /// <summary>
        /// Read in the Load handler; 24 and 16 switch the coil sequence, the drive search and the
        /// ENTER_REBOOT.txt copy, except for the LT type, where only 24 does.
        /// </summary>
        int update_class_id = 0;
        /// <summary>
        /// Makes only the first timer_unplug tick run the copy; later ticks only poll the drive.
        /// </summary>
        bool first_timer_tick = true;
        /// <summary>
        /// At the 500 ms timer_plug interval, this passes 60 on the 61st tick, which is about 30.5
        /// s.
        /// </summary>
        int timer_plug_tick_count = 0;

        public delegate void UpdEventHandlerBIN(object sender, CompleteUpdatedEventArgs e);
        public Update_Process_BIN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// index picks the device to command; comport is the port name expected to reappear once
        /// the new firmware runs.
        /// </summary>
        public Update_Process_BIN(int index, string comport)
        {
            InitializeComponent();
            device_index = index;
            device_comport = comport;
        }

        /// <summary>
        /// The null check skips raising when nothing is subscribed.
        /// </summary>
        public void Update_Complete_EventBIN(CompleteUpdatedEventArgs complete_result)
        {

            if (this.UpdCompleteEventBIN != null)
            {
                //Raise an event to MainProgram Form
                this.UpdCompleteEventBIN(this, complete_result);
            }
        }

        /// <summary>
        /// Returns true only after the bin file, and for class 24 or 16 the ENTER_REBOOT.txt file,
        /// are written to the drive. Only the open, copy and reboot-file failures set up_progress
        /// to "Error" with codes 22, 48 and 45. The other false returns leave both values
        /// unchanged.
        /// </summary>
        private bool replace_bin_file()
        {
            // Only the last coil write in each branch below is assigned here, so the earlier
            // writes never affect the result.
            bool do_result = true;

            try
            {
                bool did_open = GlobalVar.mDeviceInfo.openDevice(device_index);

                // One retry: close, wait 200 ms, then open again; a second failure gives error 22.
                if (did_open == false)
                {
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    Thread.Sleep(200);
                    did_open = GlobalVar.mDeviceInfo.openDevice(device_index);
                    if (did_open == false)
                    {
                        Debug.WriteLine("### Update Bin ### replace_bin_file() can not open device!");
                        GlobalVar.up_progress = "Error";
                        GlobalVar.update_error_code = 22; //Error Code 22: can not open device
                        return false;
                    }
                }

                if (GlobalVar.check_update_state(device_index) == false)
                {
                    Debug.WriteLine("### Update Bin ### replace_bin_file() update status error!");
                    return false;
                }

                // Both are sent before the update coil is written, and neither return value is
                // checked.
                GlobalVar.send_remote_command(device_index, 0xff00);
                GlobalVar.send_output_command(device_index, 0);

                Debug.WriteLine("### Update Bin ### set update state OK");

                // The coil address depends on the update type and class id. For example, KE with
                // class 24 writes 0xff00 to 402, 0 to 405, then 7989 to 419, while KE with any
                // other class writes 7989 to 420. HMI swaps these two: 420 for class 24 or 16, 419
                // otherwise.
                switch (GlobalVar.fw_update_type)
                {
                    case GlobalVar.Update_Type.Update_KE:
                        if ((update_class_id == 24) || (update_class_id == 16))
                        {
                            //For KE11x series
                            GlobalVar.write_single_coil(device_index, 0xff00, 402);
                            GlobalVar.write_single_coil(device_index, 0, 405);
                            do_result = GlobalVar.write_single_coil(device_index, 7989, 419);
                            Debug.WriteLine("### Update Bin ### Send MOD_ADDR_UPDATE_2000_DR0");
                        }
                        else
                        {
                            //For KE04/KE03 series
                            do_result = GlobalVar.write_single_coil(device_index, 7989, 420);
                            Debug.WriteLine("### Update Bin ### Send MOD_ADDR_UPDATE_KE");
                        }
                        break;
                    // Unlike KE and HMI, class 16 takes the else branch here; both branches end by
                    // writing 7989 to 421, and class 24 first writes 452 and 455.
                    case GlobalVar.Update_Type.Update_LT:
                        if (update_class_id == 24)
                        {
                            //For KE11x series
                            GlobalVar.write_single_coil(device_index, 0xff00, 452);
                            GlobalVar.write_single_coil(device_index, 0, 455);
                            do_result = GlobalVar.write_single_coil(device_index, 7989, 421);
                            Debug.WriteLine("### Update Bin ### Send MOD_ADDR_UPDATE_2000_DR1");
                        }
                        else
                        {
                            do_result = GlobalVar.write_single_coil(device_index, 7989, 421);
                            Debug.WriteLine("### Update Bin ### Send MOD_ADDR_UPDATE_DR");
                        }
                        break;
                    case GlobalVar.Update_Type.Update_HMI:
                        if ((update_class_id == 24) || (update_class_id == 16))
                        {
                            //For KE11x series
                            GlobalVar.write_single_coil(device_index, 0xff00, 402);
                            GlobalVar.write_single_coil(device_index, 0, 405);
                            do_result = GlobalVar.write_single_coil(device_index, 7989, 420);
                            Debug.WriteLine("### Update Bin ### Send MOD_ADDR_UPDATE_2000_HMI");
                        }
                        else
                        {
                            do_result = GlobalVar.write_single_coil(device_index, 7989, 419);
                            Debug.WriteLine("### Update Bin ### Send MOD_ADDR_UPDATE_HMI");
                        }
                        break;
                    // Unknown update types fail without setting an error code.
                    default:
                        Debug.WriteLine("### Update Bin ### do_update() Type Error!");
                        return false;
                }

                if (do_result == false)
                {
                    Debug.WriteLine("### Update Bin ### Update CMD reply error!");
                    return false;
                }
                // The device is closed before the drive search, and the 4000 ms wait passes before
                // scanning starts.
                GlobalVar.mDeviceInfo.closeDevice(device_index);
                GlobalVar.sleep_with_doevent(4000, 50);
                // Class 24 or 16 does a single scan with no further wait; other classes poll for
                // up to 30 s.
                if ((update_class_id == 24) || (update_class_id == 16))
                    device_drive_name = wait_fw_update_drive_2000();
                else
                    device_drive_name = wait_fw_update_drive();
                
                Debug.WriteLine("### Update Bin ### device_drive_name = " + device_drive_name);
                // An empty name fails the update without setting an error code.
                if (device_drive_name == "")
                {
                    Debug.WriteLine("### Update Bin ### BIN update can not find drive name!");
                    return false;
                }

                // The copy keeps the source file name in the drive root; for example, a source
                // ending in fw.bin and a drive "E:\" give "E:\fw.bin".
                string sourceFile = GlobalVar.update_filename_current;
                string CopyFile = Path.GetFileName(sourceFile);
                

                string sourceSourceFile = GlobalVar.update_filename_current;
                string destFile = System.IO.Path.Combine(device_drive_name, CopyFile);
                
                
                Debug.WriteLine("### Update Bin ### before copying bin file");
                Debug.WriteLine("### Update Bin ### sourceFile = " + sourceSourceFile);
                Debug.WriteLine("### Update Bin ### destFile = " + destFile);
                try
                {
                    // File.Create overwrites any existing file; the whole source is read into
                    // memory and written in one call through a write-through stream, then flushed.
                    using (FileStream file =
                        File.Create(destFile, 512, FileOptions.WriteThrough))
                    {
                        Byte[] bytes = File.ReadAllBytes(sourceSourceFile);
                        file.Write(bytes, 0, bytes.Length);
                        file.Flush();
                        file.Close();
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine (ex.ToString());
                    Debug.WriteLine("### Update Bin KE11/KE04/KE03/HMI2K ### Copy FW bin file exception!");
                    GlobalVar.up_progress = "Error";
                    GlobalVar.update_error_code = 48; //Error Code 48: In copy KE11/KE04/KE03/HMI2K BIN
                    return false;
                }
                // The 3000 ms pause comes after the bin copy and before the ENTER_REBOOT.txt copy.
                GlobalVar.sleep_with_doevent(3000, 50);

                Debug.WriteLine("### Update Bin ### Copy the bin from " + sourceSourceFile);
                Debug.WriteLine("### Update Bin ### to " + destFile);

                //KE11 needs ENTER_REBOOT.txt copied to the USB bootloader drive to enter boot mode for the update
                if ((update_class_id == 24) || (update_class_id == 16))
                {
                    // The source comes from Update_files under USER_PUBLIC_DOC, and the copy
                    // overwrites any existing file on the drive.
                    string manual_file = GlobalVar.USER_PUBLIC_DOC + @"\Update_files\" + "ENTER_REBOOT.txt";
                    string destFile3 = System.IO.Path.Combine(device_drive_name, "ENTER_REBOOT.txt");
                    try
                    {
                        System.IO.File.Copy(manual_file, destFile3, true);
                    }
                    catch
                    {
                        Debug.WriteLine("### Update Bin ### Copy KE11 ENTER_REBOOT.txt exception!");
                        GlobalVar.up_progress = "Error";
                        GlobalVar.update_error_code = 45; //Error Code 45: In copy KE11 ENTER_REBOOT.txt
                        return false;
                    }

                    Debug.WriteLine("### Update Bin ### Copy ENTER_REBOOT.txt success");
                }


                return true;
            }
            catch (Exception ex)
            {
                // Unexpected exceptions return false; up_progress and the error code keep whatever
                // they held before.
                Debug.WriteLine("### Update Bin ### replace_bin_file() exception!" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Snapshots the drive count, then every 500 ms checks whether the count has changed. After
        /// a change, it scans every drive for a top-level firmware.bin on each pass until one is
        /// found or the budget runs out. The 30000 ms budget drops by 500 per pass whatever the
        /// scan took, so real time can run longer. It returns "" on timeout.
        /// </summary>
        private string wait_fw_update_drive()
        {
            string fw_path = "";

            int timeout = 1000 * 30;         //30 second of total time out (for 1 file size > 700 KB + > 1000KB
            DriveInfo[] drives_org = DriveInfo.GetDrives();
            int drive_num_org = drives_org.Length;


            while (timeout > 0)
            {
                DriveInfo[] drives_new = DriveInfo.GetDrives();

                // Only the count is compared, so one drive removed and another added between polls
                // looks like no change.
                if (drives_new.Length == drives_org.Length)
                {
                    timeout = timeout - 500;
                    GlobalVar.sleep_with_doevent(500, 50);
                    continue;
                }

                // Reversing scans the drives last-listed first.
                Array.Reverse(drives_new);
                string searchPattern = "firmware.bin";
                foreach (var drv in drives_new)
                {
                    try
                    {
                        // Drives that throw here, such as unready ones, are logged by the catch
                        // and skipped.
                        string[] dirs = Directory.GetFiles(drv.Name, searchPattern, SearchOption.TopDirectoryOnly);

                        if ((dirs == null) || (dirs.Length == 0))
                        {
                            Debug.WriteLine("### Update Bin ### Find no firmware.bin this time. ");
                            continue;
                        }
                        else
                        {
                            foreach (string foundfile in dirs)
                            {
                                Debug.WriteLine("### Update Bin ### Wait 3 more second ...");
                                GlobalVar.sleep_with_doevent(3000, 50);
                                // After the 3 s wait the found firmware.bin is deleted, so the
                                // returned drive no longer holds it; the first match returns at
                                // once.
                                File.Delete(foundfile);
                                Debug.WriteLine("### Update Bin ### Delete " + foundfile);
                                // For a file in a drive root, GetDirectoryName gives the root
                                // itself, such as "E:\".
                                fw_path = Path.GetDirectoryName(foundfile);
                                Debug.WriteLine("### Update Bin ### See the drive : " + fw_path);
                                return fw_path;
                            }
                        }
                    }
                    catch
                    {
                        Debug.WriteLine("### Update Bin ### wait_fw_update_drive() exception! ");
                    }
                }
                timeout = timeout - 500;
                GlobalVar.sleep_with_doevent(500, 50);
            }
            return fw_path;
        }

        /// <summary>
        /// Same search as wait_fw_update_drive but a single pass with no polling, relying on the
        /// caller's earlier 4000 ms wait. It returns "" if no drive has firmware.bin at that
        /// moment.
        /// </summary>
        private string wait_fw_update_drive_2000()
        {
            string fw_path = "";

            DriveInfo[] drives_new = DriveInfo.GetDrives();
            Array.Reverse(drives_new);
            string searchPattern = "firmware.bin";
            foreach (var drv in drives_new)
            {
                try
                {
                    string[] dirs = Directory.GetFiles(drv.Name, searchPattern, SearchOption.TopDirectoryOnly);

                    if ((dirs == null) || (dirs.Length == 0))
                    {
                        continue;
                    }
                    else
                    {
                        foreach (string foundfile in dirs)
                        {
                            Debug.WriteLine("### Update Bin ### Wait 3 more second ...");
                            GlobalVar.sleep_with_doevent(3000, 50);
                            File.Delete(foundfile);
                            Debug.WriteLine("### Update Bin ### Delete " + foundfile);
                            fw_path = Path.GetDirectoryName(foundfile);
                            Debug.WriteLine("### Update Bin ### See the drive : " + fw_path);
                            return fw_path;
                        }
                    }
                }
                catch
                {
                    Debug.WriteLine("### Update Bin ### wait_fw_update_drive_2000() exception! ");
                }
            }
            return fw_path;
        }

        /// <summary>
        /// Every 500 ms, alternates between a blank label and the unplug message; enabled only once
        /// the copy has succeeded.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (cable_toggle == 0)
            {
                cable_toggle = 1;
                label_usb_cable.Text = "";
            }
            else
            {
                cable_toggle = 0;
                label_usb_cable.Text = GlobalVar.language_update_unplug_usb;
            }
        }

        /// <summary>
        /// timer_unplug starts enabled with no interval set, so it uses the WinForms default of 100
        /// ms. The first tick turns it off before the long copy, so no further ticks arrive while
        /// the copy runs. Later ticks only check whether the drive folder still exists.
        /// </summary>
        private void timer_unplug_Tick(object sender, EventArgs e)
        {
            if (first_timer_tick == true)
            {
                //replace the bin file to device bootloader and wait the device fw ready to go!
                first_timer_tick = false;
                timer_unplug.Enabled = false;
                if (replace_bin_file() == false)
                {
                    Debug.WriteLine("### Update Bin ### Replace bin file fail!!!");
                    CompleteUpdatedEventArgs cupdate_result = new CompleteUpdatedEventArgs();
                    cupdate_result.complete_ok = false;
                    Update_Complete_EventBIN (cupdate_result);
                    this.Close();
                }
                else
                {
                    
                    // On success the bar jumps to 95 and leaves Marquee style; turning
                    // timer_unplug back on starts the drive polling branch.
                    progressBar_BIN.Value = 95;
                    label_percent.Text = "95";
                    progressBar_BIN.Style = ProgressBarStyle.Blocks;
                    timer1.Enabled = true;
                    timer_unplug.Enabled = true;
                    Debug.WriteLine("### Update Bin ### Set 95% and enable timer1");
                }
            }
            else
            {
                // When the drive folder disappears, the form stops blinking the unplug message,
                // shows the plug message and hands over to timer_plug.
                if (Directory.Exists(device_drive_name) == false)
                {
                    Debug.WriteLine("### Update Bin ### Device drive does not exist! Show (Plug USB again!)");
                    label_usb_cable.Text = GlobalVar.language_update_plug_usb;
                    timer_unplug.Enabled = false;
                    timer1.Enabled = false;
                    timer_plug.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Blinks the plug message like timer1 and checks the serial ports on each tick until the
        /// port appears or the tick limit passes.
        /// </summary>
        private void timer_plug_Tick(object sender, EventArgs e)
        {
            if (cable_toggle == 0)
            {
                cable_toggle = 1;
                label_usb_cable.Text = "";
            }
            else
            {
                cable_toggle = 0;
                label_usb_cable.Text = GlobalVar.language_update_plug_usb;
            }
            timer_plug_tick_count = timer_plug_tick_count + 1;
            // Timeout after about 30 s reports failure.
            if (timer_plug_tick_count > 60)
            {
                timer_plug.Enabled = false;
                Debug.WriteLine("### Update Bin ### Plug USB timeout!");
                CompleteUpdatedEventArgs cupdate_result = new CompleteUpdatedEventArgs();
                cupdate_result.complete_ok = false;
                Update_Complete_EventBIN (cupdate_result);
                this.Close();
            }
            else
            {
                // A match sets 100%, a zero remaining time, and reports success.
                string[] ports = SerialPort.GetPortNames();
                for (int i = 0; i < ports.Length; i++)
                {
                    //Successful update and COM port connected return complete update event
                    if (ports[i] == device_comport)
                    {
                        progressBar_BIN.Value = progressBar_BIN.Maximum;
                        label_time_left.Text = GlobalVar.FormatDurationSeconds(0);
                        label_percent.Text = "100";
                        timer_plug.Enabled = false;
                        CompleteUpdatedEventArgs cupdate_result = new CompleteUpdatedEventArgs();
                        cupdate_result.complete_ok = true;
                        Update_Complete_EventBIN(cupdate_result);
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the title, reads the class id and sets the starting label texts. If getClassID
        /// throws, the exception is only logged and update_class_id stays 0, so later steps take
        /// the paths for other classes.
        /// </summary>
        private void Update_Process_BIN_Load(object sender, EventArgs e)
        {
            try
            {
                string up_general_title = GlobalVar.language_general_update;

                this.Text = "Power Control - " + up_general_title;
                if (GlobalVar.update_production_mode == true)
                    this.Text = this.Text + " - " + GlobalVar.language_production_mode;

                string up_ea_str = "KE ";
                update_class_id = GlobalVar.mDeviceInfo.getClassID(device_index);
                // For class 24 or 16 with the HMI type, the label says "HMI" and the cable label
                // is hidden, so its blinking messages are never seen.
                if ((update_class_id == 24) || (update_class_id == 16))
                {
                    if (GlobalVar.fw_update_type == GlobalVar.Update_Type.Update_HMI)
                    {
                        up_ea_str = "HMI ";
                        label_usb_cable.Visible = false;
                    }
                }
                label_update_type.Text = up_ea_str + GlobalVar.language_update_in_progress + " ...";
                label_time_left.Text = GlobalVar.language_update_remian_time + ": 0:00:00";
                // Marquee animates until replace_bin_file succeeds and timer_unplug_Tick switches
                // to Blocks at 95%.
                progressBar_BIN.Style = ProgressBarStyle.Marquee; 
            }
            catch
            {
                Debug.WriteLine("### Update_Process_BIN ### Update_Process_BIN_Load() exception!");
            }
        }
    }
}
