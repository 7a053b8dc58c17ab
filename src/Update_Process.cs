using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// Progress window of a HEX image update over the device's COM port. The first tick starts the
    /// bootloader of the part in GlobalVar.fw_update_type, then flashThread flashes the image: Flash
    /// Magic (FlashUSB, plus ExtFlashUSB for a part with external flash, in_ex not "0") or, for the
    /// power stage of a 10k device, the TI serial bootloader (FlashProgramer). The window follows
    /// GlobalVar.up_progress and closes with DialogResult OK when it reads "complete", else Abort.
    /// </summary>
    public partial class Update_Process : Form
    {
        public static Thread flashThread;
        private Thread extFlashThread;

        private const int TI_BAUDRATE = 9600;
        // Error codes of the TI flow, next to the codes the other flows use (15-17, 22, 40-50).
        private const int ERROR_CODE_TI_BOOTLOADER = 51;
        private const int ERROR_CODE_TI_PROGRAM = 52;

        private int device_index = 0;
        private string hex_file = "";
        private string flash_device = "";
        private string in_ex = "0";
        private string ext_hex_file = "";
        private string loader_file = "";
        private bool ti_bootloader = false;
        private bool first_timer_tick = true;
        private bool starting = false;

        public Update_Process()
        {
            InitializeComponent();
        }

        /// <summary>
        /// hex: the image; device, in_ex: the part's Flash Magic device number and internal/external
        /// flag; ext_hex, loader: the external flash image and its bootloader, or (ti) the TI kernel
        /// text file.
        /// </summary>
        public Update_Process(int index, string hex, string device, string in_ex, string ext_hex, string loader, bool ti)
        {
            InitializeComponent();
            device_index = index;
            hex_file = hex;
            flash_device = device;
            this.in_ex = in_ex;
            ext_hex_file = ext_hex;
            loader_file = loader;
            ti_bootloader = ti;
        }

        /// <summary>
        /// Puts the device into remote, output off, and writes 7989 to the update coil of the part in
        /// GlobalVar.fw_update_type (HMI 419, KE 420, DR 421), as Update_Process_BIN does. The device
        /// is closed afterwards so its bootloader can take the port.
        /// </summary>
        public static bool enter_bootloader(int device_index)
        {
            try
            {
                bool did_open = GlobalVar.mDeviceInfo.openDevice(device_index);
                if (did_open == false)
                {
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    Thread.Sleep(200);
                    did_open = GlobalVar.mDeviceInfo.openDevice(device_index);
                    if (did_open == false)
                    {
                        Debug.WriteLine("### Update Process ### enter_bootloader() can not open device!");
                        GlobalVar.up_progress = "Error";
                        GlobalVar.update_error_code = 22; //Error Code 22: can not open device
                        return false;
                    }
                }

                if (GlobalVar.check_update_state(device_index) == false)
                {
                    Debug.WriteLine("### Update Process ### enter_bootloader() update status error!");
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    return false;
                }

                GlobalVar.send_remote_command(device_index, 0xff00);
                GlobalVar.send_output_command(device_index, 0);

                ushort coil;
                switch (GlobalVar.fw_update_type)
                {
                    case GlobalVar.Update_Type.Update_HMI: coil = 419; break;
                    case GlobalVar.Update_Type.Update_KE: coil = 420; break;
                    case GlobalVar.Update_Type.Update_LT: coil = 421; break;
                    default:
                        Debug.WriteLine("### Update Process ### enter_bootloader() Type Error!");
                        GlobalVar.mDeviceInfo.closeDevice(device_index);
                        return false;
                }
                bool do_result = GlobalVar.write_single_coil(device_index, 7989, coil);
                GlobalVar.mDeviceInfo.closeDevice(device_index);
                if (do_result == false)
                {
                    Debug.WriteLine("### Update Process ### Update CMD reply error!");
                    return false;
                }
                GlobalVar.sleep_with_doevent(4000, 50);
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("### Update Process ### enter_bootloader() exception! " + ex.Message);
                return false;
            }
        }

        private void start_flash()
        {
            string port = GlobalVar.mDeviceInfo.getCOMPort(device_index);
            // Flash Magic takes the port number and builds "COM" + number itself.
            string port_number = port.StartsWith("COM", StringComparison.OrdinalIgnoreCase) ? port.Substring(3) : port;

            GlobalVar.up_progress = "0%";
            if (ti_bootloader)
            {
                flashThread = new Thread(() => program_ti(port));
            }
            else
            {
                FlashUSB flash_usb = new FlashUSB();
                flash_usb.SetOptions(flash_device, in_ex, port_number);
                flash_usb.SetPath(hex_file);
                flashThread = new Thread(flash_usb.flash);

                if (in_ex != "0")
                {
                    ExtFlashUSB ext_flash_usb = new ExtFlashUSB();
                    ext_flash_usb.SetOptions(flash_device, port_number, loader_file);
                    ext_flash_usb.SetPath(ext_hex_file);
                    // The external image follows only an internal image that did not fail.
                    extFlashThread = new Thread(() =>
                    {
                        flashThread.Join();
                        if (GlobalVar.up_progress != "Error") ext_flash_usb.flash();
                    });
                    extFlashThread.IsBackground = true;
                }
            }
            flashThread.IsBackground = true;
            flashThread.Start();
            if (extFlashThread != null) extFlashThread.Start();
        }

        private void program_ti(string port)
        {
            FlashProgramer programer = new FlashProgramer();
            try
            {
                programer.SetPort(port, TI_BAUDRATE, Parity.None);
                programer.OpenPort();
                programer.DownloadBootloader(loader_file);
                if (!programer.download_booloader_ok)
                {
                    GlobalVar.update_error_code = ERROR_CODE_TI_BOOTLOADER;
                    GlobalVar.up_progress = "Error";
                    return;
                }
                GlobalVar.up_progress = "10%";
                programer.ProgramFirmware(hex_file);
                if (!programer.program_fw_ok)
                {
                    GlobalVar.update_error_code = ERROR_CODE_TI_PROGRAM;
                    GlobalVar.up_progress = "Error";
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("### Update Process ### program_ti() exception! " + ex.Message);
                GlobalVar.update_error_code = ERROR_CODE_TI_BOOTLOADER;
                GlobalVar.up_progress = "Error";
            }
            finally
            {
                try { programer.ClosePort(); } catch { }
            }
        }

        private bool flash_running()
        {
            return (flashThread != null && flashThread.IsAlive) || (extFlashThread != null && extFlashThread.IsAlive);
        }

        private void timer_update_Tick(object sender, EventArgs e)
        {
            if (first_timer_tick)
            {
                first_timer_tick = false;
                timer_update.Enabled = false;
                starting = true;
                bool started = false;
                try
                {
                    started = enter_bootloader(device_index);
                    if (started) start_flash();
                }
                catch (Exception ex)
                {
                    // For example a part device field that is no Flash Magic device number.
                    Debug.WriteLine("### Update Process ### start_flash() exception! " + ex.Message);
                    GlobalVar.update_error_code = 17;
                    started = false;
                }
                starting = false;
                if (!started)
                {
                    finish(false);
                    return;
                }
                timer_update.Enabled = true;
                return;
            }

            string progress = GlobalVar.up_progress;
            int percent;
            if (progress != null && progress.EndsWith("%") && int.TryParse(progress.TrimEnd('%'), out percent))
            {
                percent = Math.Max(0, Math.Min(100, percent));
                progressBar_update.Value = percent;
                label_percent.Text = percent.ToString();
            }

            if (!flash_running())
            {
                timer_update.Enabled = false;
                finish(GlobalVar.up_progress == "complete");
            }
        }

        private void finish(bool complete_ok)
        {
            if (complete_ok)
            {
                progressBar_update.Value = progressBar_update.Maximum;
                label_percent.Text = "100";
            }
            else
            {
                GlobalVar.up_progress = "Error";
            }
            this.DialogResult = complete_ok ? DialogResult.OK : DialogResult.Abort;
            this.Close();
        }

        private void Update_Process_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "Power Control - " + GlobalVar.language_general_update;
                if (GlobalVar.update_production_mode == true)
                    this.Text = this.Text + " - " + GlobalVar.language_production_mode;

                string part = "HMI ";
                if (GlobalVar.fw_update_type == GlobalVar.Update_Type.Update_KE) part = "KE ";
                else if (GlobalVar.fw_update_type == GlobalVar.Update_Type.Update_LT) part = "DR ";
                label_update_type.Text = part + GlobalVar.language_update_in_progress + " ...";
                label_usb_cable.Text = GlobalVar.language_update_do_not_remove_usb;
                label_percent.Text = "0";
            }
            catch
            {
                Debug.WriteLine("### Update_Process ### Update_Process_Load() exception!");
            }
        }

        private void Update_Process_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window stays while the image is being written.
            if (e.CloseReason == CloseReason.UserClosing && (starting || flash_running())) e.Cancel = true;
        }
    }
}
