using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// The firmware update window of one device (main_call_update). The user picks a .upd file; it is
    /// unzipped into USER_PUBLIC_DOC\Update_files and each part of the device (HMI, KE, DR) whose
    /// image is there is updated in turn, with the flow its update type needs. The part fields
    /// (GlobalVar.ClassInfo_HMI/KE/LT, set by main_win IsDeviceSupported) are "flash device:in_ex:
    /// image name:external flash". Images in Update_files, by image name N:
    ///   N.bin               USB drive bootloader (Update_Process_BIN);
    ///   N_INT.bin, N_EXT.bin KE13 two-image update (Update_Process_BIN_KE13);
    ///   N.hex               serial bootloader (Update_Process), with N_EXT.hex and its bootloader
    ///                       N_BL.hex when in_ex is not "0", or the TI kernel encoding.txt for the
    ///                       power stage of a 10k device; Ethernet (class 41, Update_Process_ELR5000).
    /// </summary>
    public partial class Update_Main : Form
    {
        // The password of the .upd archives, as main_win opens them for an update retry.
        private const string UPD_ZIP_PSWD = "PRODUCTION_PASSWORD_PLACEHOLDER";
        private const string ETH_UDP_TX_DELAY = "0";
        private const int CLASS_ID_ETHERNET_UPDATE = 41;

        private int device_index = 0;
        private int class_id = 0;
        private string upd_file = "";
        private bool update_running = false;
        private bool bin_complete_ok = false;

        public Update_Main(int index)
        {
            InitializeComponent();
            device_index = index;
        }

        private static string update_files_path()
        {
            return GlobalVar.USER_PUBLIC_DOC + @"\Update_files";
        }

        private static string update_file(string name)
        {
            return update_files_path() + @"\" + name;
        }

        private static string part_name(GlobalVar.Update_Type part)
        {
            if (part == GlobalVar.Update_Type.Update_KE) return "KE";
            if (part == GlobalVar.Update_Type.Update_LT) return "DR";
            return "HMI";
        }

        private static string[] part_info(GlobalVar.Update_Type part)
        {
            if (part == GlobalVar.Update_Type.Update_KE) return GlobalVar.ClassInfo_KE;
            if (part == GlobalVar.Update_Type.Update_LT) return GlobalVar.ClassInfo_LT;
            return GlobalVar.ClassInfo_HMI;
        }

        /// <summary>
        /// The part's image name, or "" when the class has no such part or its image is not in the
        /// unzipped .upd.
        /// </summary>
        private string part_image(GlobalVar.Update_Type part)
        {
            string[] info = part_info(part);
            if (info == null || info.Length < 3 || info[2] == "" || info[2] == "0") return "";
            string image = info[2];
            if (File.Exists(update_file(image + ".bin")) || File.Exists(update_file(image + "_INT.bin")) || File.Exists(update_file(image + ".hex")))
                return image;
            return "";
        }

        private void Update_Main_Load(object sender, EventArgs e)
        {
            try
            {
                GlobalVar.update_is_open = true;
                try
                {
                    File.Create(GlobalVar.update_open_file).Dispose();
                }
                catch
                {
                    Debug.WriteLine("### Update Main ### create update_open_file exception!");
                }
                GlobalVar.mDeviceInfo.setIsShow(device_index, true);

                this.Text = "Power Control - " + GlobalVar.language_general_update;
                if (GlobalVar.update_production_mode == true)
                    this.Text = this.Text + " - " + GlobalVar.language_production_mode;

                class_id = GlobalVar.mDeviceInfo.getClassID(device_index);
                label_device.Text = GlobalVar.get_header_device_info(device_index);
                label_version.Text = "HMI " + GlobalVar.mDeviceInfo.getFWVersion_HMI(device_index) +
                    "    KE " + GlobalVar.mDeviceInfo.getFWVersion_KE(device_index) +
                    "    DR " + GlobalVar.mDeviceInfo.getFWVersion_LT(device_index);
                label_info.Text = GlobalVar.language_update_click_browse;
                button_update.Enabled = false;
            }
            catch
            {
                Debug.WriteLine("### Update Main ### Update_Main_Load() exception!");
            }
        }

        private void button_browse_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog_upd.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                if (!string.IsNullOrEmpty(GlobalVar.update_fw_path) && Directory.Exists(Path.GetDirectoryName(GlobalVar.update_fw_path)))
                    openFileDialog_upd.InitialDirectory = Path.GetDirectoryName(GlobalVar.update_fw_path);
                openFileDialog_upd.FileName = "";

                if (openFileDialog_upd.ShowDialog() == DialogResult.OK)
                {
                    upd_file = openFileDialog_upd.FileName;
                    textBox_file.Text = upd_file;
                    button_update.Enabled = true;
                }
            }
            catch
            {
                Debug.WriteLine("### Update Main ### button_browse_Click() exception!");
            }
        }

        private void button_update_Click(object sender, EventArgs e)
        {
            if (update_running) return;

            update_running = true;
            button_update.Enabled = false;
            button_browse.Enabled = false;
            button_close.Enabled = false;
            try
            {
                do_update();
            }
            catch (Exception ex)
            {
                Debug.WriteLine("### Update Main ### do_update() exception! " + ex.Message);
            }
            update_running = false;
            button_update.Enabled = true;
            button_browse.Enabled = true;
            button_close.Enabled = true;
        }

        private void do_update()
        {
            label_info.Text = GlobalVar.language_update_unzip_file_wait;
            Application.DoEvents();

            GlobalVar.delete_all_update_files();
            // ExtractZipFile tells the user itself when the file is no .upd of this password.
            if (!GlobalVar.ExtractZipFile(upd_file, UPD_ZIP_PSWD, update_files_path()))
            {
                label_info.Text = "";
                return;
            }

            List<GlobalVar.Update_Type> parts = new List<GlobalVar.Update_Type>();
            foreach (GlobalVar.Update_Type part in new[] { GlobalVar.Update_Type.Update_HMI, GlobalVar.Update_Type.Update_KE, GlobalVar.Update_Type.Update_LT })
            {
                if (part_image(part) != "") parts.Add(part);
            }
            if (parts.Count == 0)
            {
                label_info.Text = "";
                GlobalVar.delete_all_update_files();
                MessageBox.Show(GlobalVar.language_update_err_fw_missing);
                return;
            }

            label_info.Text = (class_id == CLASS_ID_ETHERNET_UPDATE) ? GlobalVar.language_update_do_not_remove_lan : GlobalVar.language_update_do_not_remove_usb;

            string result = "File: " + upd_file;
            bool update_ok = true;
            GlobalVar.Update_Type failed_part = parts[0];
            for (int i = 0; i < parts.Count; i++)
            {
                // Between two parts the user may stop, and a USB device is waited for until it is
                // back from its restart.
                if (i > 0)
                {
                    Update_Continue_1 update_continue = new Update_Continue_1();
                    DialogResult go_on = update_continue.ShowDialog();
                    update_continue.Dispose();
                    if (go_on != DialogResult.OK) break;

                    if (class_id != CLASS_ID_ETHERNET_UPDATE)
                    {
                        Update_Again_Wait again_wait = new Update_Again_Wait(device_index);
                        DialogResult ready = again_wait.ShowDialog();
                        again_wait.Dispose();
                        if (ready != DialogResult.OK)
                        {
                            update_ok = false;
                            failed_part = parts[i];
                            result += ";" + part_name(parts[i]) + ": Error (device not ready)";
                            break;
                        }
                    }
                }

                GlobalVar.update_error_code = 0;
                bool part_ok = update_part(parts[i]);
                result += ";" + part_name(parts[i]) + ": " + (part_ok ? "complete" : "Error " + GlobalVar.update_error_code);
                if (!part_ok)
                {
                    update_ok = false;
                    failed_part = parts[i];
                    break;
                }
            }

            GlobalVar.update_fw_version_refresh = true;
            GlobalVar.write_update_result_to_file(device_index, result);
            GlobalVar.delete_all_update_files();
            label_info.Text = "";

            if (update_ok)
            {
                MessageBox.Show(GlobalVar.language_update_complete);
            }
            else
            {
                string fail_text = GlobalVar.language_update_fail_hmi;
                if (failed_part == GlobalVar.Update_Type.Update_KE) fail_text = GlobalVar.language_update_fail_ke;
                else if (failed_part == GlobalVar.Update_Type.Update_LT) fail_text = GlobalVar.language_update_fail_dr;
                MessageBox.Show(fail_text + Environment.NewLine + GlobalVar.language_update_err_code + " " + GlobalVar.update_error_code);
            }
        }

        private bool update_part(GlobalVar.Update_Type part)
        {
            string[] info = part_info(part);
            string image = part_image(part);
            DeviceSupportFlag support = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);

            GlobalVar.fw_update_type = part;
            GlobalVar.up_progress = "0%";
            Debug.WriteLine("### Update Main ### update " + part_name(part) + " with " + image);

            if (class_id == CLASS_ID_ETHERNET_UPDATE)
                return update_part_ethernet(part, info[0], image + ".hex");

            if (part == GlobalVar.Update_Type.Update_KE && support.update_type_ke == (int)GlobalVar.Update_Type_Ke.KE13)
            {
                GlobalVar.update_filename_current = update_file(image + "_INT.bin");
                Update_Process_BIN_KE13 process_ke13 = new Update_Process_BIN_KE13(device_index, GlobalVar.mDeviceInfo.getCOMPort(device_index));
                process_ke13.mUpdate_Main = this;
                process_ke13.UpdCompleteEventBIN += update_complete_bin;
                bin_complete_ok = false;
                process_ke13.ShowDialog();
                process_ke13.Dispose();
                return bin_complete_ok;
            }

            if (File.Exists(update_file(image + ".bin")))
            {
                GlobalVar.update_filename_current = update_file(image + ".bin");
                Update_Process_BIN process_bin = new Update_Process_BIN(device_index, GlobalVar.mDeviceInfo.getCOMPort(device_index));
                process_bin.mUpdate_Main = this;
                process_bin.UpdCompleteEventBIN += update_complete_bin;
                bin_complete_ok = false;
                process_bin.ShowDialog();
                process_bin.Dispose();
                return bin_complete_ok;
            }

            bool ti = (part == GlobalVar.Update_Type.Update_LT && support.update_type_dr == (int)GlobalVar.Update_Type_Dr.Device_10K);
            string loader = ti ? update_file("encoding.txt") : update_file(image + "_BL.hex");
            Update_Process process = new Update_Process(device_index, update_file(image + ".hex"), info[0], info[1], update_file(image + "_EXT.hex"), loader, ti);
            bool ok = process.ShowDialog() == DialogResult.OK;
            process.Dispose();
            return ok;
        }

        private void update_complete_bin(object sender, CompleteUpdatedEventArgs e)
        {
            bin_complete_ok = e.complete_ok;
        }

        /// <summary>
        /// Class 41 is updated over Ethernet. Its update\error file is written first and deleted by
        /// Update_Process_ELR5000 on success, so a failed update can be redone at the next start.
        /// </summary>
        private bool update_part_ethernet(GlobalVar.Update_Type part, string flash_device, string hex_name)
        {
            IPAddress ip_addr;
            string ip = GlobalVar.mDeviceInfo.getIpAddrSearch(device_index);
            if (ip == null || !IPAddress.TryParse(ip, out ip_addr))
            {
                Debug.WriteLine("### Update Main ### Ethernet update: no IP address!");
                return false;
            }
            string ip_hex = "";
            foreach (byte b in ip_addr.GetAddressBytes())
                ip_hex += b.ToString("X2");

            string mac = GlobalVar.mDeviceInfo.getMAC(device_index);
            string mac_hex = (mac ?? "").Replace("-", "").ToUpper();
            string hmi_lt = (part == GlobalVar.Update_Type.Update_HMI) ? "1" : "0";
            string[] id_array = { flash_device, ip_hex, hex_name, mac_hex, ETH_UDP_TX_DELAY, hmi_lt };
            string serial = GlobalVar.mDeviceInfo.getSerialNumber(device_index);
            string model = GlobalVar.mDeviceInfo.getModelName(device_index);

            try
            {
                string error_path = GlobalVar.USER_PUBLIC_DOC + @"\update\error";
                Directory.CreateDirectory(error_path);
                string error_file = error_path + @"\" + serial + "_" + part_name(part) + ".txt";
                // Lines as main_win check_fw_update_again (1-5) and Update_Error_List (4, 7) read them.
                File.WriteAllLines(error_file, new[] { ip, upd_file, string.Join(" ", id_array), serial, model, GlobalVar.get_date_time(), mac });
                GlobalVar.update_error_info_file_name = error_file;
            }
            catch
            {
                Debug.WriteLine("### Update Main ### write update error file exception!");
            }

            if (!Update_Process.enter_bootloader(device_index))
                return false;

            Update_Process_ELR5000 process = new Update_Process_ELR5000(id_array, serial, model);
            bool ok = process.ShowDialog() == DialogResult.OK;
            process.Dispose();
            return ok;
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Update_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (update_running)
            {
                e.Cancel = true;
                return;
            }

            try
            {
                GlobalVar.update_is_open = false;
                if (File.Exists(GlobalVar.update_open_file))
                    File.Delete(GlobalVar.update_open_file);
                GlobalVar.mDeviceInfo.closeDevice(device_index);
                GlobalVar.mDeviceInfo.setIsShow(device_index, false);
            }
            catch
            {
                Debug.WriteLine("### Update Main ### Update_Main_FormClosing() exception!");
            }
        }
    }
}
