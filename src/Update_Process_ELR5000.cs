using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// Progress window of an Ethernet update (class 41, ELR 5000) through FlashEth, also used to redo
    /// a failed one from its file in update\error (main_win check_fw_update_again). The id fields are
    /// those of the file's third line: Flash Magic device number, IP address as hex, image file name
    /// in Update_files, MAC as 12 hex digits, UDP delay and the HMI flag ("1" = HMI). serial and
    /// model are the file's lines 4 and 5. On "complete" the error file named by
    /// GlobalVar.update_error_info_file_name is deleted and the window closes with OK, else Abort.
    /// </summary>
    public partial class Update_Process_ELR5000 : Form
    {
        private Thread flashEthThread;
        private string[] id_fields;
        private string serial_number = "";
        private string model_name = "";
        private bool first_timer_tick = true;

        public Update_Process_ELR5000(string[] id_array, string serial, string model)
        {
            InitializeComponent();
            id_fields = id_array;
            serial_number = serial;
            model_name = model;
        }

        private void timer_update_Tick(object sender, EventArgs e)
        {
            if (first_timer_tick)
            {
                first_timer_tick = false;
                try
                {
                    FlashEth flash_eth = new FlashEth();
                    flash_eth.SetOptions(id_fields[0], id_fields[1], id_fields[3], id_fields[4], id_fields[5]);
                    flash_eth.SetPath(GlobalVar.USER_PUBLIC_DOC + @"\Update_files\" + id_fields[2]);
                    GlobalVar.up_progress = "0%";
                    flashEthThread = new Thread(flash_eth.flash);
                    flashEthThread.IsBackground = true;
                    flashEthThread.Start();
                }
                catch (Exception ex)
                {
                    // A missing or malformed field of the error file.
                    Debug.WriteLine("### Update ELR5000 ### start exception! " + ex.Message);
                    GlobalVar.up_progress = "Error";
                    GlobalVar.update_error_code = 0x10;
                    finish(false);
                }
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

            if (!flashEthThread.IsAlive)
                finish(GlobalVar.up_progress == "complete");
        }

        private void finish(bool complete_ok)
        {
            timer_update.Enabled = false;
            if (complete_ok)
            {
                progressBar_update.Value = progressBar_update.Maximum;
                label_percent.Text = "100";
                try
                {
                    if (!string.IsNullOrEmpty(GlobalVar.update_error_info_file_name) && File.Exists(GlobalVar.update_error_info_file_name))
                        File.Delete(GlobalVar.update_error_info_file_name);
                }
                catch
                {
                    Debug.WriteLine("### Update ELR5000 ### delete error file exception!");
                }
            }
            this.DialogResult = complete_ok ? DialogResult.OK : DialogResult.Abort;
            this.Close();
        }

        private void Update_Process_ELR5000_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "Power Control - " + GlobalVar.language_general_update;
                if (GlobalVar.update_production_mode == true)
                    this.Text = this.Text + " - " + GlobalVar.language_production_mode;

                label_device.Text = model_name + " - " + serial_number;
                string part = (id_fields.Length > 5 && id_fields[5] == "1") ? "HMI " : "DR ";
                label_update_type.Text = part + GlobalVar.language_update_in_progress + " ...";
                label_lan.Text = GlobalVar.language_update_do_not_remove_lan;
                label_percent.Text = "0";
            }
            catch
            {
                Debug.WriteLine("### Update ELR5000 ### Update_Process_ELR5000_Load() exception!");
            }
        }

        private void Update_Process_ELR5000_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && flashEthThread != null && flashEthThread.IsAlive) e.Cancel = true;
        }
    }
}
