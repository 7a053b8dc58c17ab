/*
 * Runs a two-stage firmware copy onto a device that shows up as a USB drive, then reports the
 * result to whoever subscribed to UpdCompleteEventBIN. timer_unplug is enabled when the form is
 * built and its first tick calls replace_bin_file on the UI thread. That call opens the device and
 * puts it into update mode through GlobalVar, then waits for a drive holding fw_int.bin, writes
 * the internal image and ENTER_EXTROM.txt to it. It then waits for a drive holding fw_ext.bin and
 * writes the external image and ENTER_REBOOT.txt. On failure, GlobalVar.up_progress and
 * GlobalVar.update_error_code record the cause, and every path that raises the event also closes
 * the form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace Easy_Power
{
    /// <summary>
    /// Progress window for one device, identified by device_index for GlobalVar calls and
    /// device_comport for serial-port matching.
    /// </summary>
    public class Update_Process_BIN_KE13 : Form
    {
        public Update_Main mUpdate_Main;

        private Label label_time_left;
        private Label label_update_type;
        private Label label_percentage_symbol;
        private Label label_percent;
        private ProgressBar progressBar_BIN;
        private Label label_usb_cable;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer_unplug;
        private System.Windows.Forms.Timer timer_plug;

        /// <summary>
        /// Index handed to every GlobalVar device call; 0 unless the two-argument constructor sets
        /// it.
        /// </summary>
        private int device_index = 0;
        /// <summary>
        /// Root of the mass-storage drive found by the wait methods. It is overwritten by the
        /// external-stage search, so after that it points at the second drive.
        /// </summary>
        private string device_drive_name = "";
        /// <summary>
        /// Serial port name that timer_plug_Tick compares against SerialPort.GetPortNames(); an
        /// exact, case-sensitive string match is required.
        /// </summary>
        private string device_comport = "";

        /// <summary>
        /// Blink phase shared by timer1 and timer_plug, so the cable hint text alternates between
        /// empty and the prompt on each tick.
        /// </summary>
        private int cable_toggle = 0;
        /// <summary>
        /// Makes timer_unplug_Tick run the update sequence only once, even if another tick arrives.
        /// </summary>
        private bool first_timer_tick = true;

        /// <summary>
        /// Counts timer_plug ticks. At 500 ms per tick, the 61st tick (about 30.5 s) ends the wait
        /// as a failure.
        /// </summary>
        private int timer_plug_tick_count = 0;

        private System.ComponentModel.IContainer components = null;

        public delegate void UpdEventHandlerBIN(object sender, CompleteUpdatedEventArgs e);

        /// <summary>
        /// Raised once per run with complete_ok true or false, just before the form closes.
        /// </summary>
        public event UpdEventHandlerBIN UpdCompleteEventBIN;

        public Update_Process_BIN_KE13()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Device index and COM port must be given here, or device_index stays 0 and device_comport
        /// stays empty.
        /// </summary>
        public Update_Process_BIN_KE13(int index, string comport)
        {
            this.InitializeComponent();
            device_index = index;
            device_comport = comport;
        }

        /// <summary>
        /// Raises the completion event only when at least one handler is attached; otherwise the
        /// result is dropped.
        /// </summary>
        public void Update_Complete_EventBIN(CompleteUpdatedEventArgs complete_result)
        {
            if (UpdCompleteEventBIN != null)
            {
                UpdCompleteEventBIN(this, complete_result);
            }
        }

        /// <summary>
        /// Returns true only if every step succeeds. Each failing step returns at once, and most
        /// set up_progress to "Error" with its own update_error_code (22, 40–44, 46, 47, 49, 50),
        /// so the code tells which stage stopped. The device is closed before the drive search
        /// begins.
        /// </summary>
        private bool replace_bin_file()
        {
            try
            {
                // If the first open fails, the device is closed, and after 200 ms one more open is
                // tried before giving up with code 22.
                bool open_success = GlobalVar.mDeviceInfo.openDevice(device_index);
                if (open_success == false)
                {
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    Thread.Sleep(200);
                    open_success = GlobalVar.mDeviceInfo.openDevice(device_index);
                    if (open_success == false)
                    {
                        Debug.WriteLine("### Update Bin KE13 ### replace_bin_file() can not open device!");
                        GlobalVar.up_progress = "Error";
                        GlobalVar.update_error_code = 22;
                        return false;
                    }
                }

                // A false state returns without setting up_progress or an error code here.
                if (GlobalVar.check_update_state(device_index) == false)
                {
                    Debug.WriteLine("### Update Bin KE13 ### replace_bin_file() update status error!");
                    return false;
                }

                // The remote command and then the output command are sent before the mode switch,
                // in this order.
                GlobalVar.send_remote_command(device_index, 0xFF00);

                GlobalVar.send_output_command(device_index, 0);

                Debug.WriteLine("### Update Bin KE13 ### set update state OK");

                // Only Update_KE writes the coil that enters firmware update mode. HMI and LT pass
                // through without it. Any other type returns false without setting an error code.
                switch (GlobalVar.fw_update_type)
                {
                    case GlobalVar.Update_Type.Update_KE:                     //entering FW updating mode
                        GlobalVar.write_single_coil(device_index, 7989, 420);
                        break;
                    case GlobalVar.Update_Type.Update_HMI:
                    case GlobalVar.Update_Type.Update_LT:
                        break;
                    default:
                        Debug.WriteLine("### Update Bin KE13 ### do_update() Type Error!");
                        return false;
                }
                Debug.WriteLine("### Update Bin KE13 ### send UPDATE_CMD OK");

                GlobalVar.mDeviceInfo.closeDevice(device_index); //Add this to avoid "Update can not find firmware.bin drive!"

                // This blocking wait runs before the drive search, which itself polls for up to
                // about 20 s more.
                GlobalVar.sleep_with_doevent(10000, 50); //wait 10s for KE13 jump to boot area

                // An empty result means no drive exposed fw_int.bin in time; that maps to code 40.
                device_drive_name = wait_fw_update_drive_FW_INT_UPD();
                if ("" == device_drive_name)
                {
                    Debug.WriteLine("### Update Bin KE13 ### INT BIN update can not find drive name!");
                    GlobalVar.up_progress = "Error";
                    GlobalVar.update_error_code = 40;
                    return false;
                }

                // The source path and the file to copy are the same value. The destination keeps
                // the source file name at the root of the found drive, e.g. "E:\" plus
                // "KE13_INT.bin" gives "E:\KE13_INT.bin".
                string src_file = GlobalVar.update_filename_current;
                string dst_file_name = Path.GetFileName(src_file);
                string src_2_copy_file = GlobalVar.update_filename_current;

                string dst_2_copy_path = Path.Combine(device_drive_name, dst_file_name);

                if (!File.Exists(src_2_copy_file))
                {
                    Debug.WriteLine("### Update ### Can not find internal bin file in the unzip .upd folder!");
                    GlobalVar.up_progress = "Error";
                    GlobalVar.update_error_code = 41;
                    return false;
                }

                try
                {
                    byte[] src_data;
                    // File.Create replaces any existing file of that name. WriteThrough asks the
                    // OS to write straight to the device rather than hold the data in cache, so
                    // the image is on the drive before the marker file is copied. The whole source
                    // file is read into memory and written in one call.
                    using (FileStream SourceStream = File.Create(dst_2_copy_path, 512, FileOptions.WriteThrough))
                    {
                        src_data = File.ReadAllBytes(src_2_copy_file);
                        SourceStream.Write(src_data, 0, src_data.Length);
                        SourceStream.Flush();
                        SourceStream.Close();
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                    Debug.WriteLine("### Update Bin KE13 ### Copy FW bin file exception!");
                    GlobalVar.up_progress = "Error";
                    GlobalVar.update_error_code = 47;
                    return false;
                }

                // Pause after the image write before the marker file is placed.
                GlobalVar.sleep_with_doevent(3000, 50);
                Debug.WriteLine("### Update Bin KE13 ### Copy internal bin success");


                //Copy ENTER_EXTROM.txt into drive.
                string src_text_file = GlobalVar.USER_PUBLIC_DOC + "\\Update_files\\ENTER_EXTROM.txt";
                string dst_text_file = Path.Combine(device_drive_name, "ENTER_EXTROM.txt");

                try
                {
                    // Putting this marker file on the drive is the step after which the code waits
                    // for the device to reappear with fw_ext.bin.
                    File.Copy(src_text_file, dst_text_file, true); // Copy the file and overwrite the dest file !
                }
                catch
                {
                    Debug.WriteLine("### Update Bin KE13 ### Copy ENTER_EXTROM.txt exception!");
                    GlobalVar.up_progress = "Error";
                    GlobalVar.update_error_code = 42;
                    return false;
                }
                Debug.WriteLine("### Update Bin KE13 ### Enter external ROM success");

                //Wait for Enter external ROM process
                GlobalVar.sleep_with_doevent(10000, 50);

                // A second search for a different drive, one exposing fw_ext.bin; a miss maps to
                // code 43.
                device_drive_name = wait_fw_update_drive_FW_EXT_UPD();
                if ("" == device_drive_name)
                {
                    Debug.WriteLine("### Update Bin KE13 ### BIN update can not find EXT drive name!");
                    GlobalVar.up_progress = "Error";
                    GlobalVar.update_error_code = 43;
                    return false;
                }

                Debug.WriteLine("### Update Bin KE13 ### EXT device_drive_name = " + (device_drive_name));

                //The external bin file name starts with EXT instead of INT
                src_file = GlobalVar.update_filename_current;
                src_file = src_file.Replace("INT", "EXT");

                dst_file_name = Path.GetFileName(src_file);
                src_2_copy_file = src_file;

                dst_2_copy_path = Path.Combine(device_drive_name, dst_file_name);

                // A missing external image maps to code 44, separate from the internal image's
                // code 41.
                if (!File.Exists(src_2_copy_file))
                {
                    Debug.WriteLine("### Update ### Can not find external bin file in the unzip .upd folder!");
                    GlobalVar.up_progress = "Error";
                    GlobalVar.update_error_code = 44;
                    return false;
                }

                try
                {
                    byte[] src_data;
                    using (FileStream SourceStream = File.Create(dst_2_copy_path, 512, FileOptions.WriteThrough))
                    {
                        src_data = File.ReadAllBytes(src_2_copy_file);
                        SourceStream.Write(src_data, 0, src_data.Length);
                        SourceStream.Flush();
                        SourceStream.Close();
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                    Debug.WriteLine("### Update Bin KE13 ### Copy FW bin file exception!");
                    GlobalVar.up_progress = "Error";
                    GlobalVar.update_error_code = 49;
                    return false;
                }

                GlobalVar.sleep_with_doevent(3000, 50);
                Debug.WriteLine("### Update Bin KE13 ### Copy the external bin success");

                //Copy ENTER_REBOOT.txt into drive.
                src_text_file = GlobalVar.USER_PUBLIC_DOC + "\\Update_files\\ENTER_REBOOT.txt";
                dst_text_file = Path.Combine(device_drive_name, "ENTER_REBOOT.txt");

                try
                {
                    // ENTER_REBOOT.txt is the last file written; success here is the only way the
                    // method returns true.
                    File.Copy(src_text_file, dst_text_file, true); // Copy the file and overwrite the dest file !
                }
                catch
                {
                    Debug.WriteLine("### Update Bin KE13 ### Copy external bin ENTER_REBOOT.txt exception!");
                    GlobalVar.up_progress = "Error";
                    GlobalVar.update_error_code = 50;
                    return false;
                }
                Debug.WriteLine("### Update Bin KE13 ### Copy ENTER_REBOOT.txt success");

                return true;
            }
            catch (Exception ex)
            {
                // Catches anything not handled by the inner try blocks, such as a failing
                // GlobalVar call, and reports it as code 46.
                Debug.WriteLine("### Update Bin KE13 ### replace_bin_file() exception!" + ex.Message);
                GlobalVar.up_progress = "Error";
                GlobalVar.update_error_code = 46;
                return false;
            }
        }

        /// <summary>
        /// Polls all drives for a top-level fw_int.bin. count starts at 20000 and drops by 500 per
        /// pass, giving 40 passes of at least 500 ms each, so about 20 s plus scan time. It returns
        /// the drive root, or "" if none is found.
        /// </summary>
        private string wait_fw_update_drive_FW_INT_UPD()
        {
            string result_drive_name = "";
            int count = 20000;

            while (count > 0)
            {
                DriveInfo[] di_after_plug = DriveInfo.GetDrives();

                // Reversing the drive list makes later drive letters get checked first.
                Array.Reverse(di_after_plug);
                string extn_name = "fw_int.bin";
                foreach (DriveInfo di in di_after_plug)
                {
                    //debug shows, DVD Drive will output here too
                    try
                    {
                        // Drives that are not ready, such as an empty optical drive, throw here.
                        // The catch skips them and moves on to the next drive.
                        String[] allfiles = Directory.GetFiles(di.Name, extn_name, SearchOption.TopDirectoryOnly);
                        if ((null == allfiles) || (allfiles.Length == 0))
                        {
                            continue;
                        }
                        //here is the true location(178, 1-0.0.18, might be the case that OS get 2 USB driver, second with drive ROM, and 
                        // might get KE15 and XLS_Driver, but might need few second to jump into boot area to find FW.bin
                        foreach (var file in allfiles)
                        {
                            // On the first match it waits 3 s, deletes that fw_int.bin, and
                            // returns its folder. Because the search is top-level only, that
                            // folder is the drive root, e.g. "E:\fw_int.bin" gives "E:\".
                            GlobalVar.sleep_with_doevent(3000, 50);

                            File.Delete(file);
                            Debug.WriteLine("### Update Bin KE13 ### Delete " + file);
                            result_drive_name = Path.GetDirectoryName(file);
                            Debug.WriteLine("### Update Bin KE13 ### See the drive : " + result_drive_name);
                            return result_drive_name;
                        }
                    }
                    catch
                    {
                        Debug.WriteLine("### Update Bin KE13 ### wait_fw_update_drive_FW_INT_UPD() exception! ");
                        continue;
                    }
                }

                count -= 500;
                GlobalVar.sleep_with_doevent(500, 50); //Sleep 500 then my jump out while loop for 500ms
            }

            return result_drive_name; //=="" fail
        }

        /// <summary>
        /// Same polling as the internal search, with the same 40-pass limit, but it looks for
        /// fw_ext.bin and deletes the one it finds before returning that drive's root.
        /// </summary>
        private string wait_fw_update_drive_FW_EXT_UPD()
        {
            string result_drive_name = "";
            int count = 20000;

            while (count > 0)
            {
                DriveInfo[] di_after_plug = DriveInfo.GetDrives();

                Array.Reverse(di_after_plug);

                string extn_name = "fw_ext.bin";
                foreach (DriveInfo di in di_after_plug)
                {
                    //debug shows, DVD Drive will output here too
                    try
                    {
                        String[] allfiles = Directory.GetFiles(di.Name, extn_name, SearchOption.TopDirectoryOnly);
                        if ((null == allfiles) || (allfiles.Length == 0))
                        {
                            continue;
                        }

                        //here is the true location(178, 1-0.0.18, might be the case that OS get 2 USB driver, second with drive ROM, and 
                        // might get KE15 and XLS_Driver, but might need few second to jump into boot area to find FW.bin
                        foreach (var file in allfiles)
                        {
                            // The 3 s wait comes before the delete and return, as in the internal
                            // search.
                            GlobalVar.sleep_with_doevent(3000, 50);

                            File.Delete(file);
                            Debug.WriteLine("### Update Bin KE13 ### Delete " + file);
                            result_drive_name = Path.GetDirectoryName(file);
                            Debug.WriteLine("### Update Bin KE13 ### See the drive : " + result_drive_name);
                            return result_drive_name;
                        }
                    }
                    catch
                    {
                        Debug.WriteLine("### Update Bin KE13 ### wait_fw_update_drive_FW_EXT_UPD() exception! ");
                        continue;
                    }
                }

                count -= 500;
                GlobalVar.sleep_with_doevent(500, 50); //Sleep 500 then my jump out while loop for 500ms
            }

            return result_drive_name; //=="" fail
        }

        /// <summary>
        /// Every 500 ms, swaps the cable label between empty and the unplug prompt to make it
        /// blink.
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
        /// timer_unplug is enabled at design time with the default interval, so this fires soon
        /// after the form shows. All later ticks do nothing because of first_timer_tick.
        /// </summary>
        private void timer_unplug_Tick(object sender, EventArgs e)
        {
            CompleteUpdatedEventArgs e_result = new CompleteUpdatedEventArgs();
            if (true == first_timer_tick)
            {
                first_timer_tick = false;
                // Turning the timer off before the long synchronous update keeps further ticks
                // from queueing during it.
                timer_unplug.Enabled = false;

                if (false == replace_bin_file())
                {
                    Debug.WriteLine("### Update Bin KE13 ### Replace bin file fail!!!");

                    e_result.complete_ok = false;
                    Update_Complete_EventBIN(e_result);
                    this.Close();
                    return;
                }

                // On success the bar is set full and switched from marquee to blocks before the
                // completion event is raised.
                progressBar_BIN.Value = 100;
                label_percent.Text = "100";
                progressBar_BIN.Style = ProgressBarStyle.Blocks;
                label_time_left.Text = GlobalVar.FormatDurationSeconds(0);


                // timer_plug is turned off so its COM-port polling cannot raise a second
                // completion event after this one.
                timer_plug.Enabled = false;

                e_result.complete_ok = true;
                Update_Complete_EventBIN(e_result);

                this.Close();
            }


        }

        /// <summary>
        /// When enabled, blinks the plug prompt and checks on each 500 ms tick whether
        /// device_comport has reappeared. It ends with failure on timeout or with success on a
        /// match.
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
            timer_plug_tick_count++;
            // The count is checked before the port scan, so the 61st tick fails even if the port
            // is present by then.
            if (timer_plug_tick_count > 60)
            {
                timer_plug.Enabled = false;
                Debug.WriteLine("### Update Bin KE13 ### Plug USB timeout!");

                CompleteUpdatedEventArgs e_result = new CompleteUpdatedEventArgs();
                e_result.complete_ok = false;
                Update_Complete_EventBIN(e_result);
                this.Close();
                return;
            }

            // The loop does not stop after a match, so every entry equal to device_comport raises
            // a completion event.
            string[] cur_COMPortList = System.IO.Ports.SerialPort.GetPortNames();
            for (int i = 0; i < cur_COMPortList.Length; i++)
            {
                Debug.WriteLine("### Update Bin KE13 ### cur_COMPortList[i] = " + cur_COMPortList[i] + ". device_comport = " + device_comport);
                if (cur_COMPortList[i] == device_comport)
                {
                    progressBar_BIN.Value = progressBar_BIN.Maximum;
                    label_time_left.Text = GlobalVar.FormatDurationSeconds(0);
                    label_percent.Text = "100";
                    timer_plug.Enabled = false;

                    CompleteUpdatedEventArgs e_result = new CompleteUpdatedEventArgs(); //here complete the F/W update
                    e_result.complete_ok = true; //True
                    Update_Complete_EventBIN(e_result);
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Sets the window title, with a production-mode suffix when GlobalVar says so, and starts
        /// the marquee. Any exception here is only logged, and the form stays open.
        /// </summary>
        private void Update_Process_BIN_KE13_Load(object sender, EventArgs e)
        {
            try
            {
                string gen_up_txt = GlobalVar.language_general_update;
                this.Text = "Contoso Power Control - " + gen_up_txt;

                if (GlobalVar.update_production_mode == true) this.Text = this.Text + " - " + GlobalVar.language_production_mode;

                // The remaining-time label shows a fixed zero; nothing in this form counts it down
                // while the marquee runs.
                label_update_type.Text = "KE " + GlobalVar.language_update_in_progress + " ...";
                label_time_left.Text = GlobalVar.language_update_remian_time + ": 0:00:00";
                progressBar_BIN.Style = ProgressBarStyle.Marquee;
            }
            catch
            {
                Debug.WriteLine("### Update_Process_BIN_KE13 ### Update_Process_BIN_KE13_Load() exception!");
            }
        }

        /// <summary>
        /// The timers were created with the components container, so disposing it here also
        /// disposes all three timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// timer1 and timer_plug have a 500 ms interval and start disabled. timer_unplug is the
        /// only timer enabled here, and it keeps the default interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Update_Process_BIN_KE13));
            this.label_time_left = new Label();
            this.label_update_type = new Label();
            this.label_percentage_symbol = new Label();
            this.label_percent = new Label();
            this.progressBar_BIN = new ProgressBar();
            this.label_usb_cable = new Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer_unplug = new System.Windows.Forms.Timer(this.components);
            this.timer_plug = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label_time_left
            // 
            this.label_time_left.BackColor = Color.Transparent;
            resources.ApplyResources(this.label_time_left, "label_time_left");
            this.label_time_left.ForeColor = SystemColors.ButtonHighlight;
            this.label_time_left.Name = "label_time_left";
            // 
            // label_update_type
            // 
            this.label_update_type.BackColor = Color.Transparent;
            resources.ApplyResources(this.label_update_type, "label_update_type");
            this.label_update_type.ForeColor = SystemColors.ButtonHighlight;
            this.label_update_type.Name = "label_update_type";
            // 
            // label_percentage_symbol
            // 
            resources.ApplyResources(this.label_percentage_symbol, "label_percentage_symbol");
            this.label_percentage_symbol.BackColor = Color.Transparent;
            this.label_percentage_symbol.ForeColor = SystemColors.ButtonHighlight;
            this.label_percentage_symbol.Name = "label_percentage_symbol";
            // 
            // label_percent
            // 
            resources.ApplyResources(this.label_percent, "label_percent");
            this.label_percent.BackColor = Color.Transparent;
            this.label_percent.ForeColor = SystemColors.ButtonHighlight;
            this.label_percent.Name = "label_percent";
            // 
            // progressBar_BIN
            // 
            resources.ApplyResources(this.progressBar_BIN, "progressBar_BIN");
            this.progressBar_BIN.Name = "progressBar_BIN";
            // 
            // label_usb_cable
            // 
            this.label_usb_cable.BackColor = Color.Transparent;
            resources.ApplyResources(this.label_usb_cable, "label_usb_cable");
            this.label_usb_cable.ForeColor = SystemColors.ButtonHighlight;
            this.label_usb_cable.Name = "label_usb_cable";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // timer_unplug
            // 
            this.timer_unplug.Enabled = true;
            this.timer_unplug.Tick += new EventHandler(this.timer_unplug_Tick);
            // 
            // timer_plug
            // 
            this.timer_plug.Interval = 500;
            this.timer_plug.Tick += new EventHandler(this.timer_plug_Tick);
            // 
            // Update_Process_BIN_KE13
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Easy_Power.Properties.Resources.FwUpdate_Background;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label_usb_cable);
            this.Controls.Add(this.label_time_left);
            this.Controls.Add(this.label_update_type);
            this.Controls.Add(this.label_percentage_symbol);
            this.Controls.Add(this.label_percent);
            this.Controls.Add(this.progressBar_BIN);
            this.Cursor = Cursors.Arrow;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Update_Process_BIN_KE13";
            this.Load += new EventHandler(this.Update_Process_BIN_KE13_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
